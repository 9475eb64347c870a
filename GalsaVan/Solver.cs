/*
 * Builds the catalogue of exchanger models that the solver offers, one model per Add_ method, and
 * appends each finished RSB.HotExchanger to m_list. Each builder follows the same order. It
 * creates the exchanger and adds its channel records, then fills a GUID table and reads a price
 * and delivery for every size from it. Next it sets the fixed identifiers and connection sizes,
 * then the feature dimensions and frame lengths, and last the plate weights, before SetMaxChannels
 * runs. m_bWeightXML, the only field declared here that the builders read, chooses between weights
 * looked up by GUID and the built-in tables.
 */
using System;
using System.Threading;
using System.Data;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;

using RSB = TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver : RSB.Solver_Base
    {
        RSB.SerializableDictionary<RSB.PlateMaterialAndGasketKeys, string> m_dictionaryPlateMaterial;
        private bool m_bLongFrame;
        private System.Threading.Thread[] m_thread = null; // Потоки.
        private GalsaVan.ThreadRoutine[] m_threadRoutine = null; // Рутины потоков.
        private PhisicsDependency.PhisicFeatureManager m_manager = null;
        private String[] m_ExcludeList = null;
        private double m_Q, m_outDQ, m_dQ, m_T1, m_T2, m_T3, m_T4, m_Ts, m_G1, m_G2, m_Rotl, m_lambdaHot, m_lambdaCold;
        private double m_RoHot, m_RoCold, m_VfHot, m_VfCold, m_VwHot, m_VwCold, m_CpHot, m_CpCold, m_deltaPHot, m_deltaPCold, m_deltaAirP;
        private RSB.HotExchanger m_CurrentHE = null;
        private double m_Xout;
        private int m_ZFactor; // 1 = Z, 2 = 2Z, 3 = 3Z.
        private Utility.MyDoEvents m_MyDoEvents;
        private bool m_AsyncStop;
        private bool m_bAsync = false; // Признак асинхронного потока.
        private int m_SolutionCounter;
        private bool m_bForwardFlow = false;
        private DataTable m_dtPrice = null;
        private Assortment m_flangeHot = null;
        private Assortment m_flangeCold = null;
        private Assortment m_plugHot = null;
        private Assortment m_plugCold = null;
        private bool m_TechPolitic; // Технологическая политика вариантов (включая препочтения клиентам).
        /// <summary>
        /// Every Add_ method checks this flag. When it is true, each size's weight comes from
        /// GetWeightFromXML for that size's GUID. When it is false, the method's own fixed table is
        /// used.
        /// </summary>
        private bool m_bWeightXML; // Признак считывания веса пластин из веб-презентера.
        private bool m_2x;
        private const double c_cp = 4.200e3; // Теплоёмкость, используется для расчётов.
        int m_plateThicknessIndex;
        private Utility.USER_ROL m_userROL = Utility.USER_ROL.Manager;
        private bool m_onePtoManyDn; // Одна ПТО для многих Ду (Ду от 50 до 200 одна теплопластина).
        private bool m_multyThread;
        private bool m_bIsWeb;
        private int m_ShellHotIndex;  // Выбранный корпус.
        private int m_ShellColdIndex; // Выбранный корпус.
        private int m_ShellHotProc  = 100; // Percent of length.
        private int m_ShellColdProc = 100; // Percent of length.

        /// <summary>
        /// Builds a single-channel model with five sizes and appends it to m_list. Its plain
        /// fallback weights are 1 to 5, with no table and no decrement.
        /// </summary>
        void Add_SL_23()
        {
            RSB.HotExchanger he;
            RSB.TinkeredProperty tp;
            int[] frames;
            int[] weight = null;
            RSB.HotFeatures hotFeature = null;
            int i = 0, n = 0;

            he = CreateHotExchanger();
            // This model has only a TL record. Its fourth and fifth arguments reappear scaled by
            // 1000 as features C and D below (0.040 → 40, 0.278 → 278).
            he.AddHotRecord(RSB.Channel.TL, 0.663, 0.330, 0.0017, 0.040, 0.278, 0.34, 7.2, -0.0735);

            // Every builder in this file sets these five flags to the same values: offline
            // Solvotro and CRM on, and ROL, offline Dorrevia and the web API off.
            he.UseInROL = false;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = false;

            // Five GUID lines follow, one per size. The loops below index GuidString[i] for i <
            // tp.Count, so the number of lines and the first argument must change together. The
            // second argument is 1 here and 3 in the builders that fill three GUID blocks.
            tp = CreateTinkeredProperty(5, 1);

            // n starts at 0 and post-increments, so these lines fill GuidString[0] to
            // GuidString[4] in order.
            tp.GuidString[n++] = "fbc08870-7384-4bc8-81d3-775295d118f8";
            tp.GuidString[n++] = "d3f4aff5-eed6-4db1-99a6-75d871f5e4ee";
            tp.GuidString[n++] = "23987f00-15c2-4060-af9b-b0882f3f8cce";
            tp.GuidString[n++] = "d2755bd9-5b45-4a38-9376-86083f1d3f49";
            tp.GuidString[n++] = "8367ec44-5f97-48e2-a60b-46d668bfeef4";

            // Price and delivery are read by GUID, so size index i always pairs with the i-th GUID
            // written above.
            for (i = 0; i < tp.Count; i++)
            {
                // Convert.ToSingle turns the looked-up price into a float before it is stored for
                // size i.
                tp.SetPrice(i, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            // The weights are later written through he.TP.Weight. That reaches this same tp
            // object, so this assignment has to come before them.
            he.TP = tp;

            he.SetInvariantValues(m_tinkeredName.SL_23, 0.020, 0.024);
            // The chained assignment gives both DyHot1 and DyCold1 the value 0.022.
            he.DyHot1 = he.DyCold1 = 0.022;
            he.PTOType = 1;
            he.FrameType = FrameComposition.BR;
            he.crmName = m_crmNames.SL_23;
            // The explicit cast to PTO_Name is needed to reach Prefix. The result is the same for
            // every builder, because m_tinkeredName does not change between them.
            he.crmPtoType = ((PTO_Name)m_tinkeredName).Prefix; 
            // new Guid parses the literal text into a fixed identifier for this model. Each
            // builder uses its own literal.
            he.guid = new System.Guid("bd5d4890-e820-4899-8c4a-06063f279ff3");
            // Dns holds one element, the value DyHot has at this point. That is why it comes after
            // SetInvariantValues and the DyHot1 line.
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;

            // A to D are whole-number dimensions. Here C and D match the TL record's fourth and
            // fifth arguments times 1000.
            hotFeature = CreateHotFeatures();
            hotFeature.A = 76;
            hotFeature.B = 312;
            hotFeature.C = 40;
            hotFeature.D = 278;

            // frames gets one entry per size, filled with the pitch formula that follows.
            frames = GetFrames(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                // For example, i = 0 gives 21 and i = 4 gives 105, so the lengths grow by 21 for
                // each size step.
                frames[i] = (i + 1) * 21; // Формула рабочей длины пакета от количества пластин.
            }

            hotFeature.L16 = frames;
            he.Features = hotFeature;

            // Расчёт веса. Согласно прайсам.
            weight = AllocateWeightMemory(tp.Count);
            // The XML branch looks each weight up by the size's GUID. The else branch needs no
            // lookup.
            if (m_bWeightXML)
            {
                for (i = 0; i < tp.Count; i++)
                {
                    // If the looked-up weight is floating-point, the (int) cast drops the
                    // fraction, so 12.9 becomes 12.
                    weight[i] = (int)GetWeightFromXML(tp.GuidString[i]);
                }
            }
            else
            {
                for (i = 0; i < tp.Count; i++)
                {
                    // i + 1 gives weights 1, 2, 3, 4 and 5. Unlike the other builders, there is no
                    // table and no decrement here.
                    weight[i] = i + 1;
                }
            }
            he.TP.Weight = weight;
            // The chained assignment sets the hot and cold channel volumes to the same 0.04e-3.
            he.ChannelVolumeHot = he.ChannelVolumeCold = 0.04e-3;

            // SetMaxChannels runs only after TP, Features, the weights and the channel volumes are
            // all set. The finished model is then appended, so each call to an Add_ method adds
            // one more entry to m_list.
            he.SetMaxChannels();
            m_list.Add(he);
        }
        /// <summary>
        /// Single-channel model with ten sizes. It has the same step order as the five-size model;
        /// only the record, dimensions, connection sizes, channel volume and weight table differ.
        /// </summary>
        void Add_SL_32() 
        {
            RSB.HotExchanger he;
            RSB.TinkeredProperty tp;
            int[] frames;
            int[] weight = null;
            RSB.HotFeatures hotFeature = null;
            int i = 0, n = 0;

            he = CreateHotExchanger();
            // The last coefficient here is 0, while the five-size model uses a negative value. As
            // before, 0.050 and 0.250 match C = 50 and D = 250 below.
            he.AddHotRecord(RSB.Channel.TL, 0.663, 0.330, 0.0017, 0.050, 0.250, 0.295, 1.8, 0);

            he.UseInROL = false;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = false;

            // Ten GUID lines follow, filling GuidString[0] to GuidString[9]. That count must match
            // the 10 passed here.
            tp = CreateTinkeredProperty(10, 1);

            tp.GuidString[n++] = "9d4414b5-7706-4dc1-b7d7-49b54a53a909";
            tp.GuidString[n++] = "21ee39ac-306b-4130-b041-62380b1bb1fb";
            tp.GuidString[n++] = "0eef8bca-e0ac-49cf-916a-d36fdf10d3f6";
            tp.GuidString[n++] = "1ecfed10-f070-439b-a0d1-a600a16479b0";
            tp.GuidString[n++] = "ab52c578-f489-4c20-8180-5d463c02fc2f";
            tp.GuidString[n++] = "f138c1d6-6dfb-4bf4-8754-1a6d059d4e1f";
            tp.GuidString[n++] = "cada1cb3-7f9b-421f-bbc2-616966185d37";
            tp.GuidString[n++] = "52d2a853-a744-4f30-a34d-74a2e6805a16";
            tp.GuidString[n++] = "ce704dbc-47a1-4f0f-9b69-9a8659b07f40";
            tp.GuidString[n++] = "42f3e36d-931d-4b55-b9c5-e8903d2267b2";

            for (i = 0; i < tp.Count; i++)
            {
                tp.SetPrice(i, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            he.TP = tp;

            he.SetInvariantValues(m_tinkeredName.SL_32, 0.025, 0.033);
            // The chained assignment sets DyHot1 and DyCold1 to 0.033. Only the first of the two
            // SetInvariantValues figures differs from it.
            he.DyHot1 = he.DyCold1 = 0.033;
            he.PTOType = 1;
            he.FrameType = FrameComposition.BR;
            he.crmName = m_crmNames.SL_32;
            he.crmPtoType = ((PTO_Name)m_tinkeredName).Prefix;
            he.guid = new System.Guid("f643bc8c-87a0-4816-95c0-7f7feccbfe59");
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;

            hotFeature = CreateHotFeatures();
            hotFeature.A = 106;
            hotFeature.B = 306;
            hotFeature.C = 50;
            hotFeature.D = 250;

            frames = GetFrames(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                // Same pitch of 21 per size: size 1 gives 21 and size 10 gives 210.
                frames[i] = (i + 1) * 21; // Формула рабочей длины пакета от количества пластин.
            }

            hotFeature.L16 = frames;
            he.Features = hotFeature;

            // Расчёт веса. Согласно прайсам.
            weight = AllocateWeightMemory(tp.Count);
            if (m_bWeightXML)
            {
                for (i = 0; i < tp.Count; i++)
                {
                    weight[i] = (int)GetWeightFromXML(tp.GuidString[i]);
                }
            }
            else
            {
                // The table lists one more than the weight that is kept, because the loop below
                // subtracts 1 from each entry. The stored weights are 1, 2, 3, 4, 7, 8, 9, 10, 12
                // and 13.
                weight[0] = 2;
                weight[1] = 3;
                weight[2] = 4;
                weight[3] = 5;
                weight[4] = 8;
                weight[5] = 9;
                weight[6] = 10;
                weight[7] = 11;
                weight[8] = 13;
                weight[9] = 14;
                // The decrement runs only in this fallback branch. Weights read from XML are kept
                // as they are.
                for (i = 0; i < tp.Count; i++)
                {
                    weight[i]--;
                }
            }
            he.TP.Weight = weight;
            // Both channel volumes are 0.05e-3, the same as the next ten-size model.
            he.ChannelVolumeHot = he.ChannelVolumeCold = 0.05e-3;

            he.SetMaxChannels();
            m_list.Add(he);
        }
        /// <summary>
        /// Single-channel model with ten sizes, built exactly like the previous one. It differs
        /// only in the record, SetInvariantValues, dimensions A to D and the weight table.
        /// </summary>
        void Add_SL_34() 
        {
            RSB.HotExchanger he;
            RSB.TinkeredProperty tp;
            int[] frames;
            int[] weight = null;
            RSB.HotFeatures hotFeature = null;
            int i = 0, n = 0;

            he = CreateHotExchanger();
            // 0.065 and 0.242 appear again as C = 65 and D = 242 below.
            he.AddHotRecord(RSB.Channel.TL, 0.663, 0.330, 0.0017, 0.065, 0.242, 0.21, 0.954, 0);

            he.UseInROL = false;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = false;

            tp = CreateTinkeredProperty(10, 1);

            tp.GuidString[n++] = "117e0da4-73c6-4b3a-906d-df3e6df76854";
            tp.GuidString[n++] = "cd50a3e0-6a4f-4f58-8b68-77452f7ef8df";
            tp.GuidString[n++] = "f1dfc095-acb6-4f64-9fbe-64edeef21185";
            tp.GuidString[n++] = "b2589483-1fc9-44e5-acc2-2e616262fdd6";
            tp.GuidString[n++] = "3d67f628-83d9-4c6d-902f-c5771acdbd8e";
            tp.GuidString[n++] = "78324c77-147c-4825-9bb0-239a55e54a59";
            tp.GuidString[n++] = "2f4152b5-0d2b-4da8-a60b-764e84ba8e25";
            tp.GuidString[n++] = "5ffc2877-2eee-4ed9-aafc-b4c533c85ba5";
            tp.GuidString[n++] = "3bae6097-19ba-4628-8b9a-4d8b85711f84";
            tp.GuidString[n++] = "ea7b91d7-5c37-4574-abdc-e1e4be14514b";

            for (i = 0; i < tp.Count; i++)
            {
                tp.SetPrice(i, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            he.TP = tp;

            // Unlike the previous model, the second figure here is 0.036, while DyHot1 and DyCold1
            // stay at 0.033.
            he.SetInvariantValues(m_tinkeredName.SL_34, 0.025, 0.036);
            he.DyHot1 = he.DyCold1 = 0.033;
            he.PTOType = 1;
            he.FrameType = FrameComposition.BR;
            he.crmName = m_crmNames.SL_34;
            he.crmPtoType = ((PTO_Name)m_tinkeredName).Prefix;
            he.guid = new System.Guid("a43ed956-3f0f-4256-8732-882cd47bba88");
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;

            hotFeature = CreateHotFeatures();
            hotFeature.A = 115;
            hotFeature.B = 292;
            hotFeature.C = 65;
            hotFeature.D = 242;

            frames = GetFrames(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                frames[i] = (i + 1) * 21; // Формула рабочей длины пакета от количества пластин.
            }

            hotFeature.L16 = frames;
            he.Features = hotFeature;

            // Расчёт веса. Согласно прайсам.
            weight = AllocateWeightMemory(tp.Count);
            if (m_bWeightXML)
            {
                for (i = 0; i < tp.Count; i++)
                {
                    weight[i] = (int)GetWeightFromXML(tp.GuidString[i]);
                }
            }
            else
            {
                // After the decrement below, the stored weights are 1, 3, 4, 5, 7, 8, 9, 10, 12
                // and 13. Only the second entry differs from the previous model's table.
                weight[0] = 2;
                weight[1] = 4;
                weight[2] = 5;
                weight[3] = 6;
                weight[4] = 8;
                weight[5] = 9;
                weight[6] = 10;
                weight[7] = 11;
                weight[8] = 13;
                weight[9] = 14;
                for (i = 0; i < tp.Count; i++)
                {
                    weight[i]--;
                }
            }
            he.TP.Weight = weight;
            he.ChannelVolumeHot = he.ChannelVolumeCold = 0.05e-3;

            he.SetMaxChannels();
            m_list.Add(he);
        }
        /// <summary>
        /// Three-channel model with fifteen sizes. It fills three GUID blocks in turn and prices
        /// the TK, TL and TM channels separately. Weights come only from the first block.
        /// </summary>
        void Add_SL_70()
        {
            RSB.HotExchanger he;
            RSB.TinkeredProperty tp;
            int[] frames;
            int[] weight = null;
            RSB.HotFeatures hotFeature = null;
            int i = 0, n = 0;

            he = CreateHotExchanger();

            he.UseInROL = false;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = false;

            // The components array lists TK, TM, TL, one entry for each record added below.
            he.components = new string[] { KitConstant.TK, KitConstant.TM, KitConstant.TL };
            // The three-channel model needs its components and one record per channel (TL,
            // TM, TK). These records share geometry and differ only in their last two
            // coefficients.
            he.AddHotRecord(RSB.Channel.TL, 0.663, 0.330, 0.0024, 0.0650, 0.446, 0.31, 2.94, 0);
            he.AddHotRecord(RSB.Channel.TM, 0.663, 0.330, 0.0024, 0.0650, 0.446, 0.165, 0.5, 0);
            he.AddHotRecord(RSB.Channel.TK, 0.663, 0.330, 0.0024, 0.0650, 0.446, 0.100, 0.105, 0);

            // The second argument is 3, matching the three records. The GUID table is written in
            // three blocks of tp.Count entries each, 45 in total for 15 sizes.
            tp = CreateTinkeredProperty(15, 3);

            // This is block one, GuidString[0] to [14], used for TK prices and for XML weights.
            tp.GuidString[n++] = "01a95ffa-1046-40f5-bac6-9bc251b20a6d";
            tp.GuidString[n++] = "1dc5791a-63bb-4772-8a87-99a895bb80b0";
            tp.GuidString[n++] = "0ac19606-635c-4054-8ff6-93d4004aea73";
            tp.GuidString[n++] = "d9cc7c00-6dae-4a3d-9a3c-fd8f72f0b846";
            tp.GuidString[n++] = "dce9ad81-7ed7-4f92-966d-c67db512cd41";
            tp.GuidString[n++] = "b5c219c8-a191-452b-91ef-218aa9f74597";
            tp.GuidString[n++] = "8e5661c4-4c2f-4258-bdc9-b9b967c1f018";
            tp.GuidString[n++] = "a148a403-eedd-4a5d-a7f6-4fca7ea25115";
            tp.GuidString[n++] = "664a8f61-0ddd-49cd-b347-849f230c3097";
            tp.GuidString[n++] = "5b2f2549-5d9b-4f90-9398-fe14e3ec63e2";
            tp.GuidString[n++] = "f7659bdd-2f7b-4eb9-bd5d-875a48298eb6";
            tp.GuidString[n++] = "20a0d566-196d-4b38-b59a-2c6e8f6c13d3";
            tp.GuidString[n++] = "e60036b7-3372-4c61-ae1d-1fab1c116ab9";
            tp.GuidString[n++] = "3405b2b8-55cd-4f3b-b7aa-7308349e9d94";
            tp.GuidString[n++] = "869dd1d0-aecd-4040-8867-b256aeef72d9";

            for (i = 0; i < tp.Count; i++)
            {
                // Only the TK block has been filled at this point, so these loops must run after
                // their own block is written and never before.
                tp.SetPrice(i, RSB.Channel.TK, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i])));
                // Delivery takes no channel argument, so each of the three loops sets the same
                // index i again. The TM block, read last, is the value that remains.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            // The GUID table is filled in three consecutive blocks of tp.Count entries each. The
            // TK block sits at 0..14, the TL block at 15..29 and the TM block at 30..44. n
            // keeps running across blocks, so the blocks must stay in this order and each must
            // hold exactly tp.Count entries, or the offsets used below read the wrong prices.
            tp.GuidString[n++] = "6eae1b1d-2fe6-44dd-bb63-5e8d12b57eb9";
            tp.GuidString[n++] = "367773a3-4f99-4165-9515-a22799c7be11";
            tp.GuidString[n++] = "284fbe44-3a66-435a-9ac2-4921b0d18264";
            tp.GuidString[n++] = "6253f454-3303-4bee-9072-9357e72e5c36";
            tp.GuidString[n++] = "b47d048c-0b09-433e-ba2b-e46347dba6f0";
            tp.GuidString[n++] = "edc2716c-53c9-4643-a7f1-43e4450bbbbc";
            tp.GuidString[n++] = "7597eed2-c5c5-4b04-9609-0dc8279fc752";
            tp.GuidString[n++] = "6eb09ba7-17c7-4f95-b54d-a9e0f3b3a700";
            tp.GuidString[n++] = "2349e865-8448-4d74-bb6d-27af1c9c3b48";
            tp.GuidString[n++] = "7a169fc8-7550-4ae4-a89f-d57b9d790861";
            tp.GuidString[n++] = "556bdc76-0516-4b8c-944a-809c6c856db3";
            tp.GuidString[n++] = "5814af65-5392-4e04-9e4d-6c1f2b6b1a3a";
            tp.GuidString[n++] = "6f122367-6dde-4a08-9c97-f4afbca845fc";
            tp.GuidString[n++] = "672d7e87-825e-4b70-a931-058143228635";
            tp.GuidString[n++] = "4c83398d-5d82-4c48-8504-b4d0dde76fa7";

            for (i = 0; i < tp.Count; i++)
            {
                // TL prices are read from the second block, hence the i + tp.Count offset. For
                // example, i = 0 with tp.Count = 15 reads GuidString[15].
                tp.SetPrice(i, RSB.Channel.TL, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i + tp.Count])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }

            tp.GuidString[n++] = "eff2b9fd-1358-4cde-ab6a-bfe8845708a9";
            tp.GuidString[n++] = "2edce845-0de3-4877-844a-485c85720965";
            tp.GuidString[n++] = "4c9cfb32-a4b2-4cad-8090-95e26ce45da5";
            tp.GuidString[n++] = "2928a643-f88b-40b8-a936-c8e8e092e856";
            tp.GuidString[n++] = "2366b3c9-e911-4840-a20d-f44bc1eb1389";
            tp.GuidString[n++] = "98768d03-6143-422d-8eb4-f3ddaa4ff42b";
            tp.GuidString[n++] = "43ff607d-53b7-4937-8a39-af5ef1d30cda";
            tp.GuidString[n++] = "85dd9879-19c8-4d60-86b8-614d9dfddacc";
            tp.GuidString[n++] = "b7245056-6ca7-430e-91b5-d6e09b1bf8b3";
            tp.GuidString[n++] = "9e957787-ab34-48d4-8130-1c95dcc900c3";
            tp.GuidString[n++] = "d61973ad-b1c6-4a0a-befb-ed4b80b1c85d";
            tp.GuidString[n++] = "032dd9c0-3b5e-48ba-9cd8-7d318aa3da6b";
            tp.GuidString[n++] = "66b9b1ad-94c4-4b51-9a4e-694358931103";
            tp.GuidString[n++] = "e01b0262-c390-4dfd-b50c-44ccad004ab0";
            tp.GuidString[n++] = "6a4405ae-3496-41fc-8d00-9b7325dc11b4";

            for (i = 0; i < tp.Count; i++)
            {
                // TM prices are read from the third block at i + 2 * tp.Count. For example, i
                // = 0 with tp.Count = 15 reads GuidString[30].
                tp.SetPrice(i, RSB.Channel.TM, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i + 2 * tp.Count])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + 2 * tp.Count]));
            }

            // tp has now been fully priced for all three channels, so it is attached here, after
            // the last block's loop.
            he.TP = tp;

            // The second figure, 0.073, is about twice that of the single-channel models, while
            // DyHot1 and DyCold1 stay at 0.033.
            he.SetInvariantValues(m_tinkeredName.SL_70, 0.040, 0.073);
            he.DyHot1 = he.DyCold1 = 0.033;
            he.PTOType = 1;
            he.FrameType = FrameComposition.BR;
            he.crmName = m_crmNames.SL_70;
            he.crmPtoType = ((PTO_Name)m_tinkeredName).Prefix;
            he.guid = new System.Guid("c48458c5-fe05-43a8-b9b1-483307128a4e");
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;

            hotFeature = CreateHotFeatures();
            // C = 65 and D = 446 again repeat the shared fourth and fifth record arguments, 0.0650
            // and 0.446.
            hotFeature.A = 115;
            hotFeature.B = 496;
            hotFeature.C = 65;
            hotFeature.D = 446;

            frames = GetFrames(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                // The pitch is 28 per size here, so size 1 gives 28 and size 15 gives 420.
                frames[i] = (i + 1) * 28; // Формула рабочей длины пакета от количества пластин.
            }

            hotFeature.L16 = frames;
            he.Features = hotFeature;

            // Расчёт веса. Согласно прайсам.
            weight = AllocateWeightMemory(tp.Count);
            if (m_bWeightXML)
            {
                for (i = 0; i < tp.Count; i++)
                {
                    // GuidString[i] for i < tp.Count covers only the first block. XML weights
                    // therefore come from the TK GUIDs.
                    weight[i] = (int)GetWeightFromXML(tp.GuidString[i]);
                }
            }
            else
            {
                // After the decrement below, the stored weights run 3, 5, 7, … 17, then 20, 22, …
                // 32. Each step is 2, except 3 between the eighth and ninth sizes.
                weight[0] = 4;
                weight[1] = 6;
                weight[2] = 8;
                weight[3] = 10;
                weight[4] = 12;
                weight[5] = 14;
                weight[6] = 16;
                weight[7] = 18;
                weight[8] = 21;
                weight[9] = 23;
                weight[10] = 25;
                weight[11] = 27;
                weight[12] = 29;
                weight[13] = 31;
                weight[14] = 33;
                for (i = 0; i < tp.Count; i++)
                {
                    weight[i]--;
                }
            }
            he.TP.Weight = weight;
            // Both channel volumes are 0.12e-3, larger than the 0.05e-3 of the ten-size models.
            he.ChannelVolumeHot = he.ChannelVolumeCold = 0.12e-3;

            he.SetMaxChannels();
            m_list.Add(he);
        }
        /// <summary>
        /// Three-channel model with twenty sizes. It uses the same three-block GUID scheme as the
        /// fifteen-size model and a pitch of 28.
        /// </summary>
        void Add_SL_140()
        {
            RSB.HotExchanger he;
            RSB.TinkeredProperty tp;
            int[] frames;
            int[] weight = null;
            RSB.HotFeatures hotFeature = null;
            int i = 0, n = 0;

            he = CreateHotExchanger();

            he.UseInROL = false;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = false;

            he.components = new string[] { KitConstant.TK, KitConstant.TM, KitConstant.TL };

            // L8 and L3 are passed to all three records. They are also the values that reappear as
            // D = 520 and C = 150 below.
            double L8 = 0.52;  // expansion length.
            double L3 = 0.15;  // Connection M.
            // The TM record has no last coefficient: it takes 0, the HotRecord default.
            he.AddHotRecord(RSB.Channel.TL, 0.663, 0.330, 0.0024, L3, L8, 0.285, 1.8, -0.0436);
            he.AddHotRecord(RSB.Channel.TM, 0.663, 0.330, 0.0024, L3, L8, 0.178, 0.282, 0);
            he.AddHotRecord(RSB.Channel.TK, 0.663, 0.330, 0.0024, L3, L8, 0.13, 0.14, -0.0240);

            // Twenty sizes across three channels means sixty GUID lines, in blocks 0..19, 20..39
            // and 40..59.
            tp = CreateTinkeredProperty(20, 3);

            // This is block one, GuidString[0] to [19], read for TK prices and XML weights.
            tp.GuidString[n++] = "295ff0f5-abd2-405f-be6f-53e6ef9053ac";
            tp.GuidString[n++] = "cd5bbd9b-6e80-49e7-bfca-d86f2fecd601";
            tp.GuidString[n++] = "11ca55d5-4177-4176-8601-d5611757a2e9";
            tp.GuidString[n++] = "b9f0c782-7532-4fbc-9466-ce88d398f802";
            tp.GuidString[n++] = "ef184dd0-2b9c-4f2a-8422-71ea6794cff2";
            tp.GuidString[n++] = "c223a8f7-d027-4ead-a2e1-52977252db5d";
            tp.GuidString[n++] = "db0a06ad-de85-43b9-b6e7-19107088cb70";
            tp.GuidString[n++] = "a3fa232d-f51d-4028-977c-32097f0191a7";
            tp.GuidString[n++] = "f06167db-546b-4e9b-a632-c9317d1d0e61";
            tp.GuidString[n++] = "20debf74-7e15-4e02-be8f-85a57ec4ae2a";
            tp.GuidString[n++] = "30d0237e-a4f6-4399-9618-97fa6b3bfd04";
            tp.GuidString[n++] = "7fd6b595-d86d-4e1c-ab59-4d31020e0798";
            tp.GuidString[n++] = "e3ea0422-7f93-41ea-95b0-cf49e4c9040b";
            tp.GuidString[n++] = "e1d9dcfa-170e-401b-b797-cad6edce3179";
            tp.GuidString[n++] = "ee220282-6240-4dd9-8353-dcb8d4911d83";
            tp.GuidString[n++] = "5a6613ed-c9b7-4d21-850b-ed1a5893eb9d";
            tp.GuidString[n++] = "0b5c0d42-6313-4bd0-a99c-f41dffa3533d";
            tp.GuidString[n++] = "5af5d9d5-f28d-4f4c-9525-6fa8f969cb85";
            tp.GuidString[n++] = "0a7f06c1-5852-45fd-be34-d857c0273e85";
            tp.GuidString[n++] = "e8f62f83-2e90-40f4-8da3-38b9246e4bc7";

            for (i = 0; i < tp.Count; i++)
            {
                // This loop reads only indices 0..19, so it may run as soon as the first twenty
                // lines are written.
                tp.SetPrice(i, RSB.Channel.TK, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }

            // This uses the same three-block layout as the three-channel model above. Here
            // tp.Count = 20, so TL lives at 20..39 and TM at 40..59.
            tp.GuidString[n++] = "db523489-d617-49af-a381-3c7e21d4e248";
            tp.GuidString[n++] = "9385b3d6-7c0e-4ff3-84b4-8a03654e5fb4";
            tp.GuidString[n++] = "35816090-6536-4f4f-aacf-afb12e499ee4";
            tp.GuidString[n++] = "02507364-e609-4a1c-b6ec-ba6f9b7b0943";
            tp.GuidString[n++] = "b7eb85eb-3b38-4932-a000-f4555d8e0696";
            tp.GuidString[n++] = "07e9a000-c54b-45d4-91df-ef583eef05ec";
            tp.GuidString[n++] = "cd4b7645-bd27-433f-a69e-d59be108e793";
            tp.GuidString[n++] = "86475705-70a4-4e54-bcf4-9a18227fc3c0";
            tp.GuidString[n++] = "39ba2194-2956-4cf3-8111-e4a4fa9a2efd";
            tp.GuidString[n++] = "2ec5c739-b83a-4f0f-854e-1e3c89625f02";
            tp.GuidString[n++] = "36cb4c6e-2709-4e12-ba44-0ee64cda7259";
            tp.GuidString[n++] = "ca4f38ef-a7ae-4217-b97d-21a21ae1f879";
            tp.GuidString[n++] = "f18c962c-0293-41b6-9233-164c204a8f82";
            tp.GuidString[n++] = "2448245e-fd65-4747-adee-61fabd7113bf";
            tp.GuidString[n++] = "51ba1df9-3488-4cd8-9fb1-c6e2ea5ba749";
            tp.GuidString[n++] = "118eb95a-4dba-4804-9c31-7822fe757e8e";
            tp.GuidString[n++] = "fd5a6ada-4097-4b0c-8987-340fb0ffe0e9";
            tp.GuidString[n++] = "eaeb431d-0650-4cde-8cff-240e9967cbdd";
            tp.GuidString[n++] = "c9129100-4d06-4cc1-bbe6-b8149c5e7364";
            tp.GuidString[n++] = "bc0cc4df-2a5a-469f-91f3-de705407a8c3";

            for (i = 0; i < tp.Count; i++)
            {
                // The TL block is offset by tp.Count. For example, i = 0 reads GuidString[20].
                tp.SetPrice(i, RSB.Channel.TL, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i + tp.Count])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }

            tp.GuidString[n++] = "c51ff79f-957e-4a1e-b23e-a50a849291b5";
            tp.GuidString[n++] = "1a2578e0-b8d0-4cd7-805d-2e8c4cd31bfa";
            tp.GuidString[n++] = "253e7b0a-e632-4e7e-a780-63fd71d1e392";
            tp.GuidString[n++] = "0bed411a-bf1f-4129-8b09-1a3149b6e3aa";
            tp.GuidString[n++] = "d31a2b6c-0880-431a-ad16-41044500b181";
            tp.GuidString[n++] = "fa571655-df0c-4236-a342-7d32e714dcf5";
            tp.GuidString[n++] = "fd84326d-122d-40d3-aead-e7b88e54bd8b";
            tp.GuidString[n++] = "5a345f7f-4612-41b3-824e-709e9a71fe19";
            tp.GuidString[n++] = "f2b41b25-3585-46e3-8d3c-23aad6174604";
            tp.GuidString[n++] = "804dfc50-6de5-4e08-bf9c-8ccfd3f77ea6";
            tp.GuidString[n++] = "45b20218-e315-4e82-9cbd-a855a3a40aa9";
            tp.GuidString[n++] = "2d010675-c5bf-4b13-94f5-ac73dceef611";
            tp.GuidString[n++] = "444d5e7c-4db7-4982-b3d9-5c3d58ddce14";
            tp.GuidString[n++] = "ddd20a2c-2ea0-4ef1-bc90-572f20d6d10c";
            tp.GuidString[n++] = "dd2dfae8-2c58-4e83-9841-c109cd4260cb";
            tp.GuidString[n++] = "a4e653a6-b751-43f5-b742-f692c6063ac3";
            tp.GuidString[n++] = "ad15d8ed-ee13-4e77-9ac0-bc8e244a4126";
            tp.GuidString[n++] = "268a231b-b5a3-41dc-acc6-a37bef2866fd";
            tp.GuidString[n++] = "64642f09-4d4c-42a2-92ce-91e0f680d89f";
            tp.GuidString[n++] = "0cda62a5-4a39-492a-84e6-5ea1ef555413";

            for (i = 0; i < tp.Count; i++)
            {
                // The TM block is offset by 2 * tp.Count. For example, i = 0 reads
                // GuidString[40].
                tp.SetPrice(i, RSB.Channel.TM, Convert.ToSingle(this.GetPriceFromXML(tp.GuidString[i + 2 * tp.Count])));
                // As in the three-channel model, the TM delivery is written last and is the
                // one kept for each index.
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + 2 * tp.Count]));
            }

            // tp is attached after all three channel blocks have been priced.
            he.TP = tp;

            // The two figures here are 0.065 and 0.147. DyHot1 and DyCold1 are set to 0.068,
            // unlike the 0.033 of the smaller models.
            he.SetInvariantValues(m_tinkeredName.SL_140, 0.065, 0.147);
            he.DyHot1 = he.DyCold1 = 0.068;
            he.PTOType = 1;
            he.FrameType = FrameComposition.BR;
            he.crmName = m_crmNames.SL_140;
            he.crmPtoType = ((PTO_Name)m_tinkeredName).Prefix;
            he.guid = new System.Guid("aa00e848-3fe1-47d1-95e6-d48f3ede9c06");
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;

            hotFeature = CreateHotFeatures();
            // C and D are L3 and L8 times 1000 (0.15 → 150, 0.52 → 520). A and B are the largest
            // in this file.
            hotFeature.A = 237;
            hotFeature.B = 607;
            hotFeature.C = 150;
            hotFeature.D = 520;

            frames = GetFrames(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                // Size 1 gives 28 and size 20 gives 560.
                frames[i] = (i + 1) * 28; // Формула рабочей длины пакета от количества пластин.
            }

            hotFeature.L16 = frames;
            he.Features = hotFeature;

            // Расчёт веса. Согласно прайсам.
            weight = AllocateWeightMemory(tp.Count);
            if (m_bWeightXML)
            {
                // The literal bound 20 equals the count passed to CreateTinkeredProperty above. It
                // reads GuidString[0..19], the TK block.
                for (i = 0; i < 20; i++)
                {
                    weight[i] = (int)GetWeightFromXML(tp.GuidString[i]);
                }
            }
            else
            {
                // After the decrement below, the weights run 6, 11, 16, … 41, then 47, 52, … 102.
                // Each step is 5, except 6 between the eighth and ninth sizes.
                weight[0] = 7;
                weight[1] = 12;
                weight[2] = 17;
                weight[3] = 22;
                weight[4] = 27;
                weight[5] = 32;
                weight[6] = 37;
                weight[7] = 42;
                weight[8] = 48;
                weight[9] = 53;
                weight[10] = 58;
                weight[11] = 63;
                weight[12] = 68;
                weight[13] = 73;
                weight[14] = 78;
                weight[15] = 83;
                weight[16] = 88;
                weight[17] = 93;
                weight[18] = 98;
                weight[19] = 103;
                for (i = 0; i < tp.Count; i++)
                {
                    weight[i]--;
                }
            }
            he.TP.Weight = weight;
            // Both channel volumes are 0.32e-3, the largest in this file, set just before
            // SetMaxChannels.
            he.ChannelVolumeHot = he.ChannelVolumeCold = 0.32e-3;

            he.SetMaxChannels();
            m_list.Add(he);
        }
    }
}
