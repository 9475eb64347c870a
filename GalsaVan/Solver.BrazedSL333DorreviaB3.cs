/*
 * Builds four heat-exchanger models and appends each to m_list. Each Add_ method follows the same
 * path: it creates a HotExchanger and adds one hot record per channel. It then fills a
 * TinkeredProperty with GUID keys, prices and delivery values looked up from XML, plus weights.
 * Next it attaches a HotFeatures with frame lengths, and finally calls SetMaxChannels before the
 * exchanger is added. GUID strings are written through a running cursor, so each block lands after
 * the previous one, and each price loop reads its block at an offset that is a multiple of
 * tp.Count. SL_333 has three priced channels and a fixed channel volume; the three Dorrevia B3
 * models have two channels, a KSI value, connection 1 and a channel volume computed from their
 * record parameters.
 */
using System;
using TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        /// <summary>
        /// GalsaVan.SL_333
        /// </summary>
        private void Add_SL_333()
        {
            #region Оброботка входных данных

            // Holds the GUID keys, per-channel prices, delivery values and weights; it is attached
            // to the exchanger as hot.TP.
            TinkeredProperty tp;
            HotExchanger hot;

            // Both arrays are filled in full further down and handed over by reference to
            // hotFeat.L16 and hot.TP.Weight.
            int[]
                frames = null,
                weights = null;
            HotFeatures
                hotFeat = null;

            // Reused as the loop index by every pricing, frame and weight loop in this method.
            int i = 0;
            // Write cursor into tp.GuidString. It is never reset between the three GUID blocks, so
            // the second block starts where the first ended and the third after the second.
            int n = 0;
            #endregion

            // Every later setting is applied to this instance, which is added to m_list only at
            // the very end, once it is fully configured.
            hot = CreateHotExchanger();

            // These five flags are assigned only in this method; the Dorrevia methods below leave
            // them as CreateHotExchanger returns them.
            hot.UseInROL = false;

            hot.UseOfflineSolvotro = true;
            hot.UseOfflineDorrevia = false;
            hot.UseInCRM = true;
            hot.UseInWebAPI = false;

            // Lists the same three channels that receive hot records below; the Dorrevia methods
            // set no components array.
            hot.components = new string[]{
                KitConstant.TK,
                KitConstant.TM,
                KitConstant.TL
            };
            // Добавляем параметры для горячей воды
            hot.AddHotRecord(
                        Channel.TL, // На самом деле подсчет ведется по наилучшей стороне.
                        0.663,            // rho
                        0.33,             // mu
                        0.002,            // step
                        0.24,           // mawk
                        0.862,            // mathet
                        0.32,            // gamma
                        1.67,            // R
                        -0.0516);        // n

            // параметры для холодной воды
            hot.AddHotRecord(
                        Channel.TM,
                        0.663,
                        0.33,
                        0.002,
                        0.24,
                        0.862,
                        0.23,
                        1.4,
                        -0.1322);

            // Параметры для холодной воды
            hot.AddHotRecord(
                        Channel.TK,
                        0.663,
                        0.33,
                        0.002,
                        0.24,
                        0.862,
                        0.157,
                        0.85,
                        -0.168);

            #region Добавляем Тарелки для SL_333

            // Three GUID blocks follow, each with 36 entries, filled in the order A, B, C. The
            // price loops size each block by tp.Count, so they line up with these blocks only
            // while tp.Count equals the per-block length.
            tp = CreateTinkeredProperty(
                36,
                3);

            //storonaA
            tp.GuidString[n++] = "f25a61e8-1074-4441-93ca-c381593306d5";
            tp.GuidString[n++] = "14609477-989e-43b0-8e11-063e3a81a094";
            tp.GuidString[n++] = "884d044e-4047-4754-a057-416e64cff48c";
            tp.GuidString[n++] = "b55b112f-451a-4fbe-8828-e13252559d96";
            tp.GuidString[n++] = "ab6534ea-b3d4-4d0d-9788-8fe761378b15";
            tp.GuidString[n++] = "b25c3a2e-f1af-4899-a7d7-844921f33974";
            tp.GuidString[n++] = "2ce0a82e-3431-4474-9685-1c7689cf8e0b";
            tp.GuidString[n++] = "d9106de0-5cc2-460c-8194-199b9b7f6913";
            tp.GuidString[n++] = "a235f198-cae1-4ced-b1a7-d0840185220d";
            tp.GuidString[n++] = "e9c8d9f1-c516-45e1-92b4-e630c408c7e1";
            tp.GuidString[n++] = "778703bc-58de-461a-8bb2-78f88d038a25";
            tp.GuidString[n++] = "32993d3e-3152-4be5-9b5a-b08fa00cb69e";
            tp.GuidString[n++] = "a39f1d14-23ee-417b-a88b-104de3c2eb30";
            tp.GuidString[n++] = "6c6d67ae-4416-4c77-965e-d97dc71d1171";
            tp.GuidString[n++] = "ef3c4de2-2a27-468b-af0d-b515a112a2b9";
            tp.GuidString[n++] = "09f2af31-dd4d-4ef1-a631-5a6d4e86634c";
            tp.GuidString[n++] = "ff3d431e-3a86-4508-98be-dcee8bf22ab6";
            tp.GuidString[n++] = "453d20a7-aab5-4f08-969d-863b29880fa7";
            tp.GuidString[n++] = "980000c5-fa5e-43e1-aafe-4ce92b37df28";
            tp.GuidString[n++] = "9dd029eb-33f4-4906-b0c8-bc6db53ad074";
            tp.GuidString[n++] = "a11ce0a9-5159-4542-a5c8-655af7395d3f";
            tp.GuidString[n++] = "57a3c1d2-60bc-4284-9a8a-f188f5b039ab";
            tp.GuidString[n++] = "885d163a-8f61-41f4-ab97-e71145ebb7fa";
            tp.GuidString[n++] = "aa134b03-c044-4b6f-88c7-72b5f530dd3b";
            tp.GuidString[n++] = "1d1cb1db-e9cd-4481-b7f3-d3aa0d080a5e";
            tp.GuidString[n++] = "0f026d6b-d2a7-44d1-a46e-89e43414a057";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            tp.GuidString[n++] = "fc557e7a-396b-4b66-9e88-df5dfa54ce30";
            //END storonaA

            #region Цены для третьей стороны

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // The first block, at indices 0 to tp.Count-1, prices channel TK; the XML price is
                // narrowed with Convert.ToSingle before it is stored.
                tp.SetPrice(i, Channel.TK,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));

                // SetDelivery takes no channel, so all three loops call it for the same indices 0
                // to tp.Count-1. The call from the C-block loop is the last one made for each
                // index.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            #endregion

            #region Цены и доставка для второй стороны

            //storonaB
            tp.GuidString[n++] = "a7e83058-92d1-46cc-bb64-817e5bd82b11";
            // The cursor continues from the first block, so with 36 entries per block these
            // strings occupy indices 36 to 71.
            tp.GuidString[n++] = "633f6134-a07f-4d46-8e4e-f81351477d63";
            tp.GuidString[n++] = "993cc0ca-3c60-4475-8d5c-58329799b4cd";
            tp.GuidString[n++] = "a4f2e145-91f9-4800-9c57-fc64f190ed44";
            tp.GuidString[n++] = "d0cff9bb-2099-4f6c-ac70-1630f3d0ef77";
            tp.GuidString[n++] = "e2887f73-25b0-4c4d-8d20-15e176bb0029";
            tp.GuidString[n++] = "33ea42cf-c2fb-494e-859f-8f6b5ad9a6f6";
            tp.GuidString[n++] = "51eadb4e-0578-4f91-b2aa-b2d62fa1ddfd";
            tp.GuidString[n++] = "acf6515a-23c2-4c03-82c8-50027ee04730";
            tp.GuidString[n++] = "529c9d23-0a89-4616-904a-e527444cd72e";
            tp.GuidString[n++] = "c821bbfa-cf8f-4bd5-8893-0f4490080fc1";
            tp.GuidString[n++] = "04c9759b-99f2-4d55-8fae-cd136ace9291";
            tp.GuidString[n++] = "01877a91-042b-4324-a84e-58cff7ee3493";
            tp.GuidString[n++] = "c1feb39e-01ab-4147-bd54-6bdbc3d14a67";
            tp.GuidString[n++] = "1b8ae4f8-f726-4be6-aa9c-ea3f69506b29";
            tp.GuidString[n++] = "59eb7d9a-f2dd-41ae-90f0-3776d3d226cf";
            tp.GuidString[n++] = "3052467d-da11-49d5-908d-f1624b80f43a";
            tp.GuidString[n++] = "8408a6c1-7dbe-4b33-9dc6-36b510857c73";
            tp.GuidString[n++] = "96b8fe24-8080-42c6-ac55-03aec80ec297";
            tp.GuidString[n++] = "1290dfd2-c759-4b95-a041-fd36c96e9ddc";
            tp.GuidString[n++] = "21828f5e-94c6-41b2-82d8-acf893acf908";
            tp.GuidString[n++] = "8e49298b-d8ca-43a6-903e-224bb612ed62";
            tp.GuidString[n++] = "a777605f-6091-4314-839e-93b25c66c767";
            tp.GuidString[n++] = "e51528f6-159c-4b8f-8b0c-4ce60738fb67";
            tp.GuidString[n++] = "c2fcb6b9-f5eb-4793-89fc-b986f9f03efa";
            tp.GuidString[n++] = "1aec0ecd-364d-4658-87ef-8748799ab534";
            tp.GuidString[n++] = "029e09ef-e25a-4e6c-bebe-857d75a5e3fe";
            tp.GuidString[n++] = "1297eab8-2bd1-4451-bd29-0197c773746c";
            tp.GuidString[n++] = "c0b80d4c-1607-48bf-a61a-804bbc75457f";
            tp.GuidString[n++] = "48327578-bf4b-48a5-ad3b-a8c0e054ab9d";
            tp.GuidString[n++] = "f09f52cd-7bec-466d-8fa4-68116f1b91aa";
            tp.GuidString[n++] = "d37b9da4-46ff-4213-a59b-d7bb0c25e9c4";
            tp.GuidString[n++] = "9e881302-4976-43bd-8c7a-96f82bcc631e";
            tp.GuidString[n++] = "68483fed-430f-43e9-b289-74da057769d3";
            tp.GuidString[n++] = "a01bc290-7727-4ebd-b3b6-f7eedc846827";
            tp.GuidString[n++] = "891c0349-08a4-422f-a44e-78e3df3d7cba";
            //END storonaB

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // The second block prices channel TL at offset tp.Count; with a count of 36, i = 0
                // reads index 36 and i = 35 reads index 71.
                tp.SetPrice(i, Channel.TL,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + tp.Count])));

                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }

            #endregion

            #region Цены и доставка для первой стороны

            //storonaC
            tp.GuidString[n++] = "a0a26417-553c-4acb-bd65-0103ac611104";
            // The third block follows at indices 72 to 107, again continuing the same cursor.
            tp.GuidString[n++] = "c4b76da6-8359-4b7e-8f34-d4db2cb8f0ba";
            tp.GuidString[n++] = "f84dcca0-2432-4726-abc9-1bbb117c8c63";
            tp.GuidString[n++] = "de5629c0-a64f-4561-8d26-017a38c792e1";
            tp.GuidString[n++] = "299669d0-c3ff-4015-a8b5-ef4a62ccf804";
            tp.GuidString[n++] = "c61b44ab-d8d4-4fa7-b1a9-71166c1c8fa6";
            tp.GuidString[n++] = "513b6589-1fc3-4766-80a2-68f8b372f976";
            tp.GuidString[n++] = "32549297-d888-42ce-90d7-ddafc2008f78";
            tp.GuidString[n++] = "e89425ba-a5f1-4289-b812-4bd3c12f35c9";
            tp.GuidString[n++] = "19c6bb2f-3571-4710-8fea-9b615141552c";
            tp.GuidString[n++] = "ef619f2a-d116-4a17-a7f3-f185e28a09f0";
            tp.GuidString[n++] = "55b2a79e-cd2d-4931-8d8f-3ecee5252b92";
            tp.GuidString[n++] = "1d6becf6-a850-406a-8ab3-920e4f761033";
            tp.GuidString[n++] = "a1db8038-19df-4750-96d0-a8262c9ebd3d";
            tp.GuidString[n++] = "08418905-e72b-4f1a-a43c-c8ac0c782dac";
            tp.GuidString[n++] = "5c65e826-031a-4640-a689-1ffd7cedaded";
            tp.GuidString[n++] = "8edf9a6c-d1bd-49d5-bef6-c3a7334f27c4";
            tp.GuidString[n++] = "61491668-bbbf-427d-89ea-034c8fd7c259";
            tp.GuidString[n++] = "2e890670-e2ba-4444-b7b1-8307fc8f98c0";
            tp.GuidString[n++] = "107b0784-34a3-46ca-b0cb-8a3ba404bd6f";
            tp.GuidString[n++] = "ed805298-68a2-475d-83b6-c09fa663fd70";
            tp.GuidString[n++] = "f5826ad1-16d4-4b36-8f8a-892808d6d713";
            tp.GuidString[n++] = "3620ab90-f089-44d5-9dea-8a3144ea7813";
            tp.GuidString[n++] = "7e069b73-0448-42b1-b800-d4544eec371c";
            tp.GuidString[n++] = "e253b9b8-d897-4a25-9600-0b8079faece9";
            tp.GuidString[n++] = "edcbc1aa-ff22-4c23-b243-ba99f47d44c5";
            tp.GuidString[n++] = "b25b0876-a802-42ec-bade-a365bb871df4";
            tp.GuidString[n++] = "50ad784d-c435-4e95-bdb5-f993cdd57573";
            tp.GuidString[n++] = "0847c10c-dfb4-4cf6-8706-5c0bbde58983";
            tp.GuidString[n++] = "d03efc4c-6236-498b-b17c-cfe5f4069f06";
            tp.GuidString[n++] = "1467c9eb-32fe-4b08-b0e2-5b93afc586cd";
            tp.GuidString[n++] = "bd823683-4193-42ec-aed7-a306ba1d3335";
            tp.GuidString[n++] = "7c0d0ca8-2797-4dd3-8a13-417dbea965e3";
            tp.GuidString[n++] = "92986e1c-601e-42aa-aabf-198f3be246f2";
            tp.GuidString[n++] = "5e9715d6-e83e-4091-a7f2-ea7e80e2c708";
            tp.GuidString[n++] = "e4d71337-d88c-4255-8f41-2a03f46fd848";
            //END storonaC

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // The offset is 2 * tp.Count; with 36 per block, i = 0 reads index 72 and i = 35
                // reads index 107, pricing channel TM.
                tp.SetPrice(i, Channel.TM,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + 2 * tp.Count])));

                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + 2 * tp.Count]));
            }

            #endregion

            #endregion

            //Добавляем ТП
            hot.TP = tp;

            // Устанавливаем неизменные размеры теплообменника
            hot.SetInvariantValues(
                m_tinkeredName.SL_333,
                0.1,
                0.347);

            // Задаем расстояния между каналом и рамой
            hot.DyHot1 = hot.DyCold1 = 0.1;

            // Задаем тип ПТО
            hot.PTOType = 1;

            // Тип рамы
            hot.FrameType = FrameComposition.BR;

            // The CRM name and prefix come from the shared name tables. The fixed Guid is set only
            // for this model, not for the Dorrevia ones.
            hot.crmName = m_crmNames.SL_333;
            hot.crmPtoType = m_tinkeredName.Prefix;
            hot.guid = new Guid("d4c158dc-6909-4bbe-b600-74402e8395f7");
            // Captures the current value of hot.DyHot into a new array. It therefore has to come
            // after SetInvariantValues and the DyHot1 assignment, or it would hold whatever DyHot
            // was before them.
            hot.Dns = new double[] { hot.DyHot };

            // A fresh HotFeatures receives the fixed per-model values A to D and the frame-length
            // table before it is attached as hot.Features.
            hotFeat = CreateHotFeatures();

            // These four values are fixed for this model and are copied as given.
            hotFeat.A = 474;
            hotFeat.B = 1180;
            hotFeat.C = 239;
            hotFeat.D = 862;

            // Добавляем длинны каналов
            frames = GetFrames(tp.Count);
            // The first 20 frame lengths rise in steps of 28, so the loop bound assumes tp.Count
            // is at least 20.
            for (i = 0; i < 20; i++)
            {
                // For example, i = 0 gives 28, i = 1 gives 56 and i = 19 gives 560.
                frames[i] = (i + 1) * 28;
            }

            // From index 20 onward the step becomes 30, continuing from the 560 reached at index
            // 19.
            for (i = 20; i < tp.Count; i++)
            {
                // For example, i = 20 gives 560 + 1*30 = 590 and i = 35 gives 560 + 16*30 = 1040.
                frames[i] = 560 + ((i - 19) * 30);
            }

            // The array is assigned by reference, so L16 and frames are the same array.
            hotFeat.L16 = frames;

            // This attaches the finished features to the exchanger; the frame table was already
            // complete before this assignment.
            hot.Features = hotFeat;


            // Добавляем брутто веса
            weights = AllocateWeightMemory(tp.Count);

            #region Значения весов

            // Chooses where the first 20 weights come from. Either way, indices 20 and above
            // follow the linear 13-per-step formula, and the final values agree at those indices.
            if (m_bWeightXML)
            {
                for (i = 0; i < 20; i++)
                {
                    // Only the first 20 weights are looked up, using the A-block GUIDs. The (int)
                    // cast drops any fractional part of the returned value.
                    weights[i] = (int)GetWeightFromXML(tp.GuidString[i]);
                }


                for (i = 20; i < tp.Count; i++)
                {
                    // The trailing -1 matches the decrement applied in the other branch. For
                    // example, i = 20 gives 307 + 13 - 1 = 319, the same as 320 decremented.
                    weights[i] = 307 + ((i - 19) * 13) - 1;
                }
            }
            else
            {
                // The fixed table is used when XML weights are off; every entry here is reduced by
                // one in the loop below, so index 0 ends as 62.
                weights[0] = 63;
                weights[1] = 76;
                weights[2] = 89;
                weights[3] = 101;
                weights[4] = 114;
                weights[5] = 127;
                weights[6] = 140;
                weights[7] = 153;
                weights[8] = 166;
                weights[9] = 178;
                weights[10] = 191;
                weights[11] = 204;
                weights[12] = 217;
                weights[13] = 230;
                weights[14] = 242;
                weights[15] = 255;
                weights[16] = 268;
                weights[17] = 281;
                weights[18] = 294;
                // Index 19 holds 307, which is exactly the formula below evaluated at i = 19, so
                // the table and the formula meet without a jump.
                weights[19] = 307;

                for (i = 20; i < tp.Count; i++)
                {
                    // For example, i = 20 gives 320 and i = 35 gives 307 + 16*13 = 515, before the
                    // decrement.
                    weights[i] = 307 + ((i - 19) * 13);
                }

                // This pass runs over every index, including the fixed table. For example, 63
                // becomes 62 and 515 becomes 514, which matches the XML branch at indices 20 and
                // above.
                for (i = 0; i < tp.Count; i++)
                {
                    weights[i]--;
                }
            }

            #endregion

            // The weights array is written through hot.TP, which is the tp built above.
            hot.TP.Weight = weights;

            // SL_333 uses a fixed channel volume, unlike the Dorrevia models, which derive it from
            // mathet * mawk * step.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = 0.00122;

            //Пересчитываем максимальное кол-во каналов
            hot.SetMaxChannels();

            // Добавяем в общий список
            m_list.Add(hot);
        }

        /// <summary>
        /// GalsaVan.Dorrevia_B3_020
        /// </summary>
        private void Add_Dorrevia_B3_020()
        {
            #region Оброботка входных данных

            // This model uses two channels, TL and TK, and only two GUID blocks, each with six
            // entries.
            TinkeredProperty tp;
            HotExchanger hot;

            int[]
                frames = null,
                weights = null;
            HotFeatures
                hotFeat = null;

            // Loop index shared by the two price loops; it is not used for frames or weights,
            // which are set by literal index.
            int i = 0;
            // Cursor into tp.GuidString; the second block continues from where the first stopped.
            int n = 0;

            #endregion

            // All configuration below is applied to this instance, which is appended to m_list
            // once it is fully set up.
            hot = CreateHotExchanger();

            // The exponent is named n_exp because n is already the GUID cursor. he later receives
            // the channel volume computed from these parameters.
            double rho, mu, step, mawk, mathet, gamma, R, n_exp, he;
            // H and b are passed to SetInvariantValues as this model's fixed dimensions.
            double H = 0.016;
            double b = 0.02;

            // These values feed the TL record. They are reassigned before the TK record, so each
            // AddHotRecord call receives the values current at that call.
            rho = 0.663; mu = 0.33; step = 0.002; mawk = 0.06764; mathet = 0.3105;
            gamma = 0.4627; R = 11.704; n_exp = -0.0735;

            // Добавляем параметры для горячей воды
            hot.AddHotRecord(
                        Channel.TL, // На самом деле подсчет ведется по наилучшей стороне.
                        rho,            // rho
                        mu,             // mu
                        step,           // step
                        mawk,           // mawk
                        mathet,            // mathet
                        gamma,            // gamma
                        R,            // R
                        n_exp);          // n


            // Only gamma and R differ from the TL record. mawk, mathet and step stay the same, so
            // he computed later is the same whichever record's values it uses.
            rho = 0.663; mu = 0.33; step = 0.002; mawk = 0.06764; mathet = 0.3105;
            gamma = 0.1885; R = 1.32; n_exp = -0.0735;

            // Параметры для холодной воды
            hot.AddHotRecord(
                        Channel.TK,
                        rho,
                        mu,
                        step,
                        mawk,
                        mathet,
                        gamma,
                        R,
                        n_exp);
            #region Добавляем Тарелки для B3_020

            // Two GUID blocks of six follow, and the price loops use tp.Count as the block length.
            tp = CreateTinkeredProperty(
                6,
                2);


            // Unlike SL_333, tp is attached to the exchanger before its GUIDs, prices and weights
            // are filled in.
            hot.TP = tp;

            // Устанавливаем неизменные размеры теплообменника
            hot.SetInvariantValues(
                m_dorreviaCollection.B3_020,
                H,
                b);

            // Задаем расстояния между каналом и рамой
            hot.DyHot1 = hot.DyCold1 = 0.02;

            // Задаем тип ПТО
            hot.PTOType = 1;

            // Тип рамы
            hot.FrameType = FrameComposition.BR;

            // Задаем коэфициэт сопротивления
            hot.KSI = 2.55;          // KSI – 2.55

            // The CRM name comes from the shared table and the prefix comes from the Dorrevia
            // collection. No fixed Guid is assigned for this model.
            hot.crmName = m_crmNames.Dorrevia_20;
            hot.crmPtoType = m_dorreviaCollection.Prefix;
            // Built after SetInvariantValues and the DyHot1 assignment, so it captures the DyHot
            // value current at that point.
            hot.Dns = new double[] { hot.DyHot };

            // Connection 1 is set for all three Dorrevia models and not for SL_333.
            hot.connection = 1;




            //storonaA
            tp.GuidString[n++] = "f7baed4c-ad74-4c12-ab73-c75edaba394c";
            // This first block occupies indices 0 to 5 of GuidString.
            tp.GuidString[n++] = "cfc0cc60-b634-4af2-aa42-b1a95ad74e7e";
            tp.GuidString[n++] = "4e6c0435-483c-407a-8a74-4555f6747f02";
            tp.GuidString[n++] = "212e0de3-1f80-4fc0-b5c5-338e47cc67f4";
            tp.GuidString[n++] = "60716712-c27b-48b9-bd05-67ce26af9b66";
            tp.GuidString[n++] = "569ccb7c-6cda-4fe2-a3d1-b95a6284bbdf";

            #region Цены для третьей стороны

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // For Dorrevia models the first block prices the TL channel and the second
                // prices TK; no TM prices are set.
                tp.SetPrice(i, Channel.TL,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));

                // Delivery is set per index without a channel, and the second loop calls it again
                // for the same indices.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            //END storonaA
            #endregion

            //storonaB
            tp.GuidString[n++] = "35a181c3-60ec-42df-b14c-13e8cbf332e5";
            // The cursor continues at 6, so these strings occupy indices 6 to 11.
            tp.GuidString[n++] = "ede658a7-3d59-471e-b338-c6179ac38c09";
            tp.GuidString[n++] = "80983451-f992-42c3-b4f1-4e5726adf590";
            tp.GuidString[n++] = "50e67415-345e-4388-9414-5d02435f6b46";
            tp.GuidString[n++] = "e529bd94-a504-4dc9-8a07-54a15f702d48";
            tp.GuidString[n++] = "e8cd0621-cf80-451c-bdb3-b1d8cd8b938e";
            #region Цены и доставка для второй стороны

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // Reads at offset tp.Count; with six per block, i = 0 reads index 6 and i = 5
                // reads index 11.
                tp.SetPrice(i, Channel.TK,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + tp.Count])));

                // This is the second delivery call for each index 0 to 5, made after the one in
                // the first loop.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }

            //END storonaB
            #endregion

            #endregion



            he = mathet * mawk * step;

            // The features receive fixed values A to D and a six-entry frame table.
            hotFeat = CreateHotFeatures();

            // These four values are fixed for this model and are copied as given.
            hotFeat.A = 72;
            hotFeat.B = 314;
            hotFeat.C = 42;
            hotFeat.D = 278;

            // The array is sized by tp.Count, and indices 0 to 5 are then set by literal, so
            // tp.Count must be at least 6.
            frames = GetFrames(tp.Count);
            frames[0] = 30;
            frames[1] = 52;
            frames[2] = 75;
            frames[3] = 97;
            frames[4] = 120;
            frames[5] = 143;

            // The frame table is handed over by reference.
            hotFeat.L16 = frames;

            // Attaches the finished features to the exchanger.
            hot.Features = hotFeat;


            // Добавляем брутто веса
            weights = AllocateWeightMemory(tp.Count);
            // Unlike B3_027, B3_052 and SL_333, these weights are stored as written, with no
            // decrement pass afterward.
            weights[0] = 1;
            weights[1] = 1;
            weights[2] = 2;
            weights[3] = 3;
            weights[4] = 4;
            weights[5] = 4;

            // The weights are written through hot.TP, which already refers to tp.
            hot.TP.Weight = weights;

            // The type is marked Dorrevia here; SL_333 sets no tinkeredType.
            hot.TP.tinkeredType = TinkeredType.Dorrevia;

            // he = 0.3105 * 0.06764 * 0.002, which is about 0.000042, applied to both sides.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = he;

            //Пересчитываем максимальное кол-во каналов
            hot.SetMaxChannels();

            // Добавяем в общий список
            m_list.Add(hot);
        }

        /// <summary>
        /// GalsaVan.Dorrevia_B3_027
        /// </summary>
        private void Add_Dorrevia_B3_027()
        {
            #region Оброботка входных данных

            // Same structure as B3_020, with two channels and two GUID blocks, but ten entries per
            // block.
            TinkeredProperty tp;
            HotExchanger hot;

            int[]
                frames = null,
                weights = null;
            HotFeatures
                hotFeat = null;

            int i = 0;
            // GUID cursor; it ends at 20 after both blocks and is then reset to 0 to index the
            // frame and weight tables.
            int n = 0;

            #endregion

            // The instance is configured step by step and appended to m_list at the end.
            hot = CreateHotExchanger();

            // The exponent is named n_exp because n is already the cursor; he receives the
            // computed channel volume.
            double rho, mu, step, mawk, mathet, gamma, R, n_exp, he;
            double H = 0.023;
            double b = 0.025;

            // n_exp is 0 for both records of this model, while mawk, mathet and step are shared by
            // both records.
            rho = 0.663; mu = 0.33; step = 0.002; mawk = 0.1; mathet = 0.3;
            gamma = 0.4477; R = 6.2964; n_exp = 0;

            // Добавляем параметры для горячей воды
            hot.AddHotRecord(
                        Channel.TL, // На самом деле подсчет ведется по наилучшей стороне.
                        rho,            // rho
                        mu,             // mu
                        step,           // step
                        mawk,           // mawk
                        mathet,            // mathet
                        gamma,            // gamma
                        R,            // R
                        n_exp);          // n

            // Only gamma and R change for the TK record, so he is unaffected by which record's
            // values it uses.
            rho = 0.663; mu = 0.33; step = 0.002; mawk = 0.1; mathet = 0.3;
            gamma = 0.1883; R = 0.72; n_exp = 0;

            // Параметры для холодной воды
            hot.AddHotRecord(
                        Channel.TK,
                        rho,
                        mu,
                        step,
                        mawk,
                        mathet,
                        gamma,
                        R,
                        n_exp);

            #region Добавляем Тарелки для B3_027

            // Two blocks of ten GUIDs follow, and the price loops rely on tp.Count equalling 10
            // per block.
            tp = CreateTinkeredProperty(10, 2);

            // tp is attached before its contents are filled in, and everything later is written
            // through tp or hot.TP.
            hot.TP = tp;

            // Устанавливаем неизменные размеры теплообменника
            hot.SetInvariantValues(
                m_dorreviaCollection.B3_027,
                H,
                b);

            // Задаем расстояния между каналом и рамой
            hot.DyHot1 = hot.DyCold1 = 0.035;

            // Задаем тип ПТО
            hot.PTOType = 1;

            // Тип рамы
            hot.FrameType = FrameComposition.BR;

            // Задаем коэфициэт сопротивления
            hot.KSI = 2.55;

            // The CRM name and prefix come from the shared tables; no fixed Guid is assigned.
            hot.crmName = m_crmNames.Dorrevia_27;
            hot.crmPtoType = m_dorreviaCollection.Prefix;
            // Captures DyHot after SetInvariantValues and the DyHot1 assignment.
            hot.Dns = new double[] { hot.DyHot };

            // Connection 1, as in the other Dorrevia models.
            hot.connection = 1;

            //storonaA
            tp.GuidString[n++] = "9b2c74b4-12b1-48b7-b589-f4e6e8582d56";
            // The first block occupies indices 0 to 9.
            tp.GuidString[n++] = "fa50c045-46ae-4ee4-ae9e-94a70baa68f3";
            tp.GuidString[n++] = "e6e2167a-ca85-4359-8e20-0c1aed8f6f2d";
            tp.GuidString[n++] = "ff7ad25f-7ed4-475a-a5fa-079c1b8eecb7";
            tp.GuidString[n++] = "d48db377-b41a-457c-92d3-b6040dec6256";
            tp.GuidString[n++] = "85dd7ded-9408-4e45-b265-65c80d934e6a";
            tp.GuidString[n++] = "f06deee6-9001-48da-8834-596e262f8a8b";
            tp.GuidString[n++] = "cec642f3-981b-4cba-ae70-0e8a2da140b2";
            tp.GuidString[n++] = "23a87fb9-fa8f-4e1b-b914-af364ca28a6b";
            tp.GuidString[n++] = "791157ed-5e06-480c-80eb-4217f8369327";
            #region Цены для третьей стороны

            // Прописываем цены для тарелок
             for (i = 0; i < tp.Count; i++)
            {
                // Prices channel TL from the first block, narrowed to float.
                tp.SetPrice(i, Channel.TL,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));

                // The same indices receive a second SetDelivery call from the TK loop below.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            //END storonaA
            #endregion

            //storonaB
            tp.GuidString[n++] = "c1cd122c-497c-4c37-9cc6-c64d76beb89f";
            // The cursor continues at 10, so these strings occupy indices 10 to 19.
            tp.GuidString[n++] = "10eea4e3-7599-47c9-a2a3-69c61062ac8c";
            tp.GuidString[n++] = "28cce820-34bd-4a1b-ac5c-711e17dd73a5";
            tp.GuidString[n++] = "a7f80094-c673-402e-8a39-aedaa2a6e35f";
            tp.GuidString[n++] = "cf48d37a-5069-4ac6-850b-8bbc25b7e521";
            tp.GuidString[n++] = "b0f46091-92f5-4a4b-b5f2-19697f5bf8b5";
            tp.GuidString[n++] = "677ce78b-d5f5-4381-b9bf-9b29e94eb481";
            tp.GuidString[n++] = "be0b1f1b-022f-4e3f-ad78-f7a6e76aca2a";
            tp.GuidString[n++] = "f12e93b8-78a7-4e50-9282-c7ff2c20b6be";
            tp.GuidString[n++] = "e778e50e-cc4c-4489-92aa-d9686a42ed69";
            #region Цены и доставка для второй стороны

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // With tp.Count equal to 10, i = 0 reads index 10 and i = 9 reads index 19.
                tp.SetPrice(i, Channel.TK,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + tp.Count])));

                // This call comes after the first loop's call for the same index.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }

            //END storonaB
            #endregion

            #endregion



            he = mathet * mawk * step;

            // The features receive fixed values A to D and a ten-entry frame table.
            hotFeat = CreateHotFeatures();

            // These four values are fixed for this model and are copied as given.
            hotFeat.A = 111;
            hotFeat.B = 311;
            hotFeat.C = 50;
            hotFeat.D = 250;

            // The array is sized by tp.Count, and ten literal entries follow, so it must hold at
            // least ten.
            frames = GetFrames(tp.Count);
            // The cursor is left at 20 after the GUID blocks, so resetting it makes the frame
            // entries start at index 0 rather than overrun the array.
            n = 0;
            frames[n++] = 33;
            frames[n++] = 56;
            frames[n++] = 80;
            frames[n++] = 103;
            frames[n++] = 127;
            frames[n++] = 151;
            frames[n++] = 174;
            frames[n++] = 198;
            frames[n++] = 221;
            frames[n++] = 245;

            // The frame table is handed over by reference.
            hotFeat.L16 = frames;

            // Attaches the finished features.
            hot.Features = hotFeat;

            // Добавляем брутто веса
            weights = AllocateWeightMemory(tp.Count);

            // The cursor is reset again so the weights also start at index 0.
            n = 0;
            weights[n++] = 3;
            weights[n++] = 4;
            weights[n++] = 5;
            weights[n++] = 7;
            weights[n++] = 8;
            weights[n++] = 9;
            weights[n++] = 11;
            weights[n++] = 12;
            weights[n++] = 13;
            weights[n++] = 15;

            // Every weight is reduced by one, so 3 becomes 2 and 15 becomes 14; the stored weights
            // run from 2 to 14.
            for (i = 0; i < weights.Length; i++)
            {
                weights[i]--;
            }

            // The adjusted weights are stored through hot.TP.
            hot.TP.Weight = weights;

            // Marks the property as a Dorrevia type.
            hot.TP.tinkeredType = TinkeredType.Dorrevia;

            // he = 0.3 * 0.1 * 0.002 = 0.00006, applied to both sides.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = he;

            //Пересчитываем максимальное кол-во каналов
            hot.SetMaxChannels();


            // Добавяем в общий список
            m_list.Add(hot);
        }

        /// <summary>
        /// GalsaVan.Dorrevia_B3_052
        /// </summary>
        private void Add_Dorrevia_B3_052()
        {
            #region Оброботка входных данных

            // Same structure as B3_027, with two blocks of ten GUIDs, but here tp is attached
            // after pricing.
            TinkeredProperty tp;
            HotExchanger hot;

            int[]
                frames = null,
                weights = null;
            HotFeatures
                hotFeat = null;

            int i = 0;
            // GUID cursor; it is reset to 0 before the frame and weight tables are filled.
            int n = 0;
            #endregion

            // The exchanger is appended to m_list only after every setting below has been applied.
            hot = CreateHotExchanger();

            // The exponent is named n_exp because n is already the cursor; he receives the
            // computed channel volume.
            double rho, mu, step, mawk, mathet, gamma, R, n_exp, he;
            double H = 0.023;
            double b = 0.051;

            // Shares H with B3_027, with a wider b and a larger mathet; n_exp is 0.
            rho = 0.663; mu = 0.33; step = 0.002; mawk = 0.1; mathet = 0.5163;
            gamma = 0.4597; R = 6.7; n_exp = 0;

            // Добавляем параметры для горячей воды
            hot.AddHotRecord(
                        Channel.TL, // На самом деле подсчет ведется по наилучшей стороне.
                        rho,            // rho
                        mu,             // mu
                        step,           // step
                        mawk,           // mawk
                        mathet,            // mathet
                        gamma,            // gamma
                        R,            // R
                        n_exp);          // n


            // Only gamma and R change for TK, so the later product for he is the same for either
            // record's values.
            rho = 0.663; mu = 0.33; step = 0.002; mawk = 0.1; mathet = 0.5163;
            gamma = 0.344; R = 1.8544; n_exp = 0;

            // Параметры для холодной воды
            hot.AddHotRecord(
                        Channel.TK,
                        rho,
                        mu,
                        step,
                        mawk,
                        mathet,
                        gamma,
                        R,
                        n_exp);
            #region Добавляем Тарелки для B3_052

            // Two blocks of ten GUIDs follow, and the loops take the block length from tp.Count.
            tp = CreateTinkeredProperty(
                10,
                2);

            //storonaA
            tp.GuidString[n++] = "e3b0ca2c-ff83-447d-a1b3-e94838873e92";
            // The first block occupies indices 0 to 9.
            tp.GuidString[n++] = "d3558fae-0e76-4945-b798-7faa4bac9442";
            tp.GuidString[n++] = "df7b31f5-061e-4632-b87d-b64d59f88c7a";
            tp.GuidString[n++] = "8e5fed71-a80e-49c8-96fd-b838b1b2c4d7";
            tp.GuidString[n++] = "9f2ce297-e0d2-4d93-bd71-66e0211b5d56";
            tp.GuidString[n++] = "adc0970c-2bca-4c89-843f-ac9793c3844e";
            tp.GuidString[n++] = "61281fbb-24ec-4fdc-a9b9-d3a1d1526044";
            tp.GuidString[n++] = "d5c80fad-fb16-4bb4-b840-d83ab727dbb3";
            tp.GuidString[n++] = "533c2930-18ef-4c70-8ed4-4fbc9a08a17c";
            tp.GuidString[n++] = "87740af8-e362-4119-8bcb-67a9e2f7e5e3";
            #region Цены для третьей стороны

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // The first block prices the TL channel, and the second below prices TK.
                tp.SetPrice(i, Channel.TL,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));

                // Each index later gets a second delivery call from the TK loop.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            //END storonaA
            #endregion

            //storonaB
            tp.GuidString[n++] = "f662d533-2937-4a92-9afc-aad2fea09f4b";
            // The cursor continues at 10, so these strings occupy indices 10 to 19.
            tp.GuidString[n++] = "265e0b03-9b97-4894-8b3e-813b040f7055";
            tp.GuidString[n++] = "7afee97a-e2dc-4623-9ea8-a0e9456aef2c";
            tp.GuidString[n++] = "0dbaa48a-3fe9-49eb-8118-7482c179a80f";
            tp.GuidString[n++] = "220a0caa-4a74-42b1-911c-640cf8e5f560";
            tp.GuidString[n++] = "06791722-c6cf-44fb-8199-ee70a6f664d7";
            tp.GuidString[n++] = "4b7f9c86-eb6c-4b5e-be5a-081fb1ae9427";
            tp.GuidString[n++] = "9ef5a38d-e1c2-49b7-8727-208f37d447b2";
            tp.GuidString[n++] = "06e9d51a-ac73-4730-8bde-a360df9d458d";
            tp.GuidString[n++] = "cc60f9da-a57e-4bae-9ecd-9970eeb506da";

            #region Цены и доставка для второй стороны

            // Прописываем цены для тарелок
            for (i = 0; i < tp.Count; i++)
            {
                // With tp.Count equal to 10, i = 0 reads index 10 and i = 9 reads index 19.
                tp.SetPrice(i, Channel.TK,
                    Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + tp.Count])));

                // This call follows the first loop's call for the same index.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }

            //END storonaB
            #endregion

            #endregion

            hot.TP = tp;

            // Устанавливаем неизменные размеры теплообменника
            hot.SetInvariantValues(
                m_dorreviaCollection.B3_052,
                H,
                b);

            // Задаем расстояния между каналом и рамой
            hot.DyHot1 = hot.DyCold1 = 0.035;

            // Задаем тип ПТО
            hot.PTOType = 1;

            // Тип рамы
            hot.FrameType = FrameComposition.BR;

            // Задаем коэфициэт сопротивления
            hot.KSI = 1.14;
            // The CRM name and prefix come from the shared tables; no fixed Guid is assigned.
            hot.crmName = m_crmNames.Dorrevia_52;
            hot.crmPtoType = m_dorreviaCollection.Prefix;
            // Comes after SetInvariantValues and the DyHot1 assignment, so it captures the DyHot
            // set by them.
            hot.Dns = new double[] { hot.DyHot };

            // Connection 1, as in the other Dorrevia models.
            hot.connection = 1;

            // he = 0.5163 * 0.1 * 0.002 = 0.00010326; it is stored as the channel volume further
            // down.
            he = mathet * mawk * step;

            // A and C match B3_027 while B and D differ, and the frame table below has the same
            // values as in B3_027.
            hotFeat = CreateHotFeatures();

            // These four values are fixed for this model and are copied as given.
            hotFeat.A = 111;
            hotFeat.B = 527;
            hotFeat.C = 50;
            hotFeat.D = 446;

            // Sized with the literal 10, the same value given to CreateTinkeredProperty, rather
            // than tp.Count.
            frames = GetFrames(10);
            // The cursor stood at 20 after the GUID blocks; resetting it starts the frame entries
            // at index 0.
            n = 0;
            frames[n++] = 33;
            frames[n++] = 56;
            frames[n++] = 80;
            frames[n++] = 103;
            frames[n++] = 127;
            frames[n++] = 151;
            frames[n++] = 174;
            frames[n++] = 198;
            frames[n++] = 221;
            frames[n++] = 245;

            // The frame table is handed over by reference.
            hotFeat.L16 = frames;

            // Attaches the finished features.
            hot.Features = hotFeat;

            //Добавляем брутто веса
            weights = AllocateWeightMemory(10);

            // The cursor is reset so the weights start at index 0.
            n = 0;
            weights[n++] = 5;
            weights[n++] = 7;
            weights[n++] = 9;
            weights[n++] = 11;
            weights[n++] = 14;
            weights[n++] = 16;
            weights[n++] = 18;
            weights[n++] = 21;
            weights[n++] = 23;
            weights[n++] = 25;

            // Every weight is reduced by one, so 5 becomes 4 and 25 becomes 24.
            for (i = 0; i < weights.Length; i++)
            {
                weights[i]--;
            }

            // hot.TP is the tp attached after pricing above.
            hot.TP.Weight = weights;

            // Marks the property as a Dorrevia type.
            hot.TP.tinkeredType = TinkeredType.Dorrevia;

            // Both sides receive the volume computed above, about 0.000103.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = he;

            //Пересчитываем максимальное кол-во каналов
            hot.SetMaxChannels();

            // Добавяем в общий список
            m_list.Add(hot);
        }
    }
}
