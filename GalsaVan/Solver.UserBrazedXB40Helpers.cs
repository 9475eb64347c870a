/*
 * Registers plate heat exchanger definitions in m_list and fills catalogue-backed price, delivery
 * and weight arrays on exchangers and Furniture objects. Each builder creates a HotExchanger and
 * adds channel records through AddHotRecord. It then fills a TinkeredProperty whose GuidString
 * entries are the keys for GetPriceFromXML, GetDeliveryFromXML and GetWeightFromXML, and attaches
 * HotFeatures with per-size frame lengths. m_bWeightXML chooses between catalogue weights and
 * built-in weight tables. The smaller helpers each write three-element arrays ordered by the 10,
 * 16 and 25 key suffixes, using GetValue to turn a PlateMaterialAndGasketKeys entry into a lookup
 * string.
 */
using System;
using System.Collections.Generic;
using TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Builds one fixed catalogue exchanger with a single TL channel and a single size entry,
        /// then appends it to m_list. Unlike the user-brazed builders, it derives frame length and
        /// channel volume from the plate figures held in the locals below.
        /// </summary>
        private void Add_Dorrevia_40()
        {
            // Used only to supply the XB40 name key for SetInvariantValues.
            DorreviaName dorreviaName = new DorreviaName();
            HotExchanger exchanger = new HotExchanger();
            // These values go to AddHotRecord in the order that method takes them; plateGap,
            // plateWidth and plateLength are reused later to compute the channel volume.
            double coefA = 0.62;
            double coefB = 0.43;
            double plateGap = 0.0023;
            double plateWidth = 0.115;
            double plateLength = 0.623;
            double coefC = 0.689;
            double coefD = 31.708;
            double correction = -0.15;
            double ksi = 0.55;
            double nominalDiameter = 0.025;
            double invariantValue = 0.062;

            // Only the TL channel gets a record here, so this exchanger carries no TK or TM data.
            exchanger.AddHotRecord(Channel.TL, coefA, coefB, plateGap, plateWidth, plateLength, coefC, coefD, correction);

            // The loop below runs over property.Count, so every per-size array allocated later is
            // sized from this object.
            TinkeredProperty property = new TinkeredProperty(1, 1);
            property.deltaP = 0.0003;
            property.GuidString[0] = "3748e4a8-c76c-431d-ab5f-fbb88a6912f4";
            // The split value drives the frame length computed in the loop: with a split of 50, 7
            // + 2.3 * 50 = 122.
            property.SetPlateSplit(0, 50);

            // nominalDiameter is passed here and also assigned to DyHot1 and DyCold1 below, so
            // both diameters stay equal to 0.025.
            exchanger.SetInvariantValues(dorreviaName.XB40, nominalDiameter, invariantValue);
            exchanger.SetMaxChannels();
            exchanger.DyHot1 = exchanger.DyCold1 = nominalDiameter;
            exchanger.PTOType = 1;
            exchanger.FrameType = FrameComposition.BR;
            exchanger.guid = new Guid("48ACF575-96F6-4B08-B7F3-380BA415BACC");
            exchanger.KSI = ksi;
            exchanger.crmName = m_crmNames.Dorrevia_40;
            exchanger.crmPtoType = m_dorreviaCollection.Prefix;
            // Dns receives a copy of DyHot as it stands at this point; changing DyHot later does
            // not update the array.
            exchanger.Dns = new double[] { exchanger.DyHot };
            exchanger.connection = 1;
            exchanger.UseInROL = false;
            exchanger.UseOfflineSolvotro = false;
            exchanger.UseOfflineDorrevia = false;
            exchanger.UseInCRM = true;
            exchanger.UseInWebAPI = false;

            HotFeatures features = new HotFeatures();
            features.A = 118;
            features.B = 630;
            features.C = 65;
            features.D = 571;

            // Both arrays are sized by property.Count, and each index i is filled in the loop from
            // GuidString[i].
            int[] frames = GetFrames(property.Count);
            int[] weights = AllocateWeightMemory(property.Count);
            for (int i = 0; i < property.Count; i++)
            {
                // Convert.ToInt32 rounds to the nearest integer rather than truncating. A split of
                // 51 gives 7 + 117.3 = 124.3, which becomes 124.
                frames[i] = Convert.ToInt32(7d + 2.3 * property.GetPlateSplit(i));
                // Convert.ToInt32 rounds the catalogue weight, whereas the other builders cast
                // with (int), which truncates; a weight of 12.6 becomes 13 here but 12 there.
                weights[i] = Convert.ToInt32(GetWeightFromXML(property.GuidString[i]));
                // This SetPrice overload takes no channel argument, matching the single TL record
                // added above.
                property.SetPrice(i, Convert.ToSingle(GetPriceFromXML(property.GuidString[i])));
                property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i]));
            }

            features.L16 = frames;
            property.Weight = weights;
            exchanger.Features = features;
            exchanger.TP = property;
            // Hot and cold volumes are equal, and each is the product of the plate dimensions:
            // 0.623 * 0.115 * 0.0023 ≈ 0.000164784.
            exchanger.ChannelVolumeHot = exchanger.ChannelVolumeCold = plateLength * plateWidth * plateGap;
            // Entries appear in m_list in the order the builder methods are called.
            m_list.Add(exchanger);
        }

        /// <summary>
        /// Builds a user-created brazed exchanger in which each true flag adds one channel record
        /// and fills that channel's 15-entry block of catalogue keys, prices and deliveries. The
        /// geometry, features, frames and weights that follow do not depend on the flags.
        /// </summary>
        public void CreateUserBrazed(bool TL, bool TK, bool TM)
        {
            int guidIndex = 0;
            HotExchanger exchanger = CreateHotExchanger();
            exchanger.Name = "UnknownBrazedHE";
            exchanger.CreatedByUser = true;
            // All three components are listed whatever the flags are.
            exchanger.components = new string[] { KitConstant.TK, KitConstant.TM, KitConstant.TL };

            // GuidString is laid out in blocks of property.Count entries: TK from 0, TL from
            // Count, TM from 2 * Count. Each block writes exactly 15 literals, so the write and
            // read offsets agree only when Count is 15.
            TinkeredProperty property = CreateTinkeredProperty(15, 3);

            // The TK block fills slots 0 to 14 and is the block that the m_bWeightXML weight
            // lookup reads later.
            if (TK)
            {
                exchanger.AddHotRecord(Channel.TK, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.1, 0.105, 0d);
                guidIndex = 0;
                property.GuidString[guidIndex++] = "01a95ffa-1046-40f5-bac6-9bc251b20a6d";
                property.GuidString[guidIndex++] = "1dc5791a-63bb-4772-8a87-99a895bb80b0";
                property.GuidString[guidIndex++] = "0ac19606-635c-4054-8ff6-93d4004aea73";
                property.GuidString[guidIndex++] = "d9cc7c00-6dae-4a3d-9a3c-fd8f72f0b846";
                property.GuidString[guidIndex++] = "dce9ad81-7ed7-4f92-966d-c67db512cd41";
                property.GuidString[guidIndex++] = "b5c219c8-a191-452b-91ef-218aa9f74597";
                property.GuidString[guidIndex++] = "8e5661c4-4c2f-4258-bdc9-b9b967c1f018";
                property.GuidString[guidIndex++] = "a148a403-eedd-4a5d-a7f6-4fca7ea25115";
                property.GuidString[guidIndex++] = "664a8f61-0ddd-49cd-b347-849f230c3097";
                property.GuidString[guidIndex++] = "5b2f2549-5d9b-4f90-9398-fe14e3ec63e2";
                property.GuidString[guidIndex++] = "f7659bdd-2f7b-4eb9-bd5d-875a48298eb6";
                property.GuidString[guidIndex++] = "20a0d566-196d-4b38-b59a-2c6e8f6c13d3";
                property.GuidString[guidIndex++] = "e60036b7-3372-4c61-ae1d-1fab1c116ab9";
                property.GuidString[guidIndex++] = "3405b2b8-55cd-4f3b-b7aa-7308349e9d94";
                property.GuidString[guidIndex++] = "869dd1d0-aecd-4040-8867-b256aeef72d9";
                // Prices are stored per channel. SetDelivery takes no channel, so every enabled
                // block writes its delivery value to the same index i.
                for (int i = 0; i < property.Count; i++)
                {
                    property.SetPrice(i, Channel.TK, Convert.ToSingle(GetPriceFromXML(property.GuidString[i])));
                    property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i]));
                }
            }

            if (TL)
            {
                exchanger.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.31, 2.94, 0d);
                // With Count at 15, the TL block occupies slots 15 to 29.
                guidIndex = property.Count;
                property.GuidString[guidIndex++] = "6eae1b1d-2fe6-44dd-bb63-5e8d12b57eb9";
                property.GuidString[guidIndex++] = "367773a3-4f99-4165-9515-a22799c7be11";
                property.GuidString[guidIndex++] = "284fbe44-3a66-435a-9ac2-4921b0d18264";
                property.GuidString[guidIndex++] = "6253f454-3303-4bee-9072-9357e72e5c36";
                property.GuidString[guidIndex++] = "b47d048c-0b09-433e-ba2b-e46347dba6f0";
                property.GuidString[guidIndex++] = "edc2716c-53c9-4643-a7f1-43e4450bbbbc";
                property.GuidString[guidIndex++] = "7597eed2-c5c5-4b04-9609-0dc8279fc752";
                property.GuidString[guidIndex++] = "6eb09ba7-17c7-4f95-b54d-a9e0f3b3a700";
                property.GuidString[guidIndex++] = "2349e865-8448-4d74-bb6d-27af1c9c3b48";
                property.GuidString[guidIndex++] = "7a169fc8-7550-4ae4-a89f-d57b9d790861";
                property.GuidString[guidIndex++] = "556bdc76-0516-4b8c-944a-809c6c856db3";
                property.GuidString[guidIndex++] = "5814af65-5392-4e04-9e4d-6c1f2b6b1a3a";
                property.GuidString[guidIndex++] = "6f122367-6dde-4a08-9c97-f4afbca845fc";
                property.GuidString[guidIndex++] = "672d7e87-825e-4b70-a931-058143228635";
                property.GuidString[guidIndex++] = "4c83398d-5d82-4c48-8504-b4d0dde76fa7";
                for (int i = 0; i < property.Count; i++)
                {
                    // The read offset i + property.Count matches the start used by the writes
                    // above.
                    property.SetPrice(i, Channel.TL, Convert.ToSingle(GetPriceFromXML(property.GuidString[i + property.Count])));
                    property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i + property.Count]));
                }
            }

            if (TM)
            {
                exchanger.AddHotRecord(Channel.TM, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.165, 0.5, 0d);
                // With Count at 15, the TM block occupies slots 30 to 44.
                guidIndex = 2 * property.Count;
                property.GuidString[guidIndex++] = "eff2b9fd-1358-4cde-ab6a-bfe8845708a9";
                property.GuidString[guidIndex++] = "2edce845-0de3-4877-844a-485c85720965";
                property.GuidString[guidIndex++] = "4c9cfb32-a4b2-4cad-8090-95e26ce45da5";
                property.GuidString[guidIndex++] = "2928a643-f88b-40b8-a936-c8e8e092e856";
                property.GuidString[guidIndex++] = "2366b3c9-e911-4840-a20d-f44bc1eb1389";
                property.GuidString[guidIndex++] = "98768d03-6143-422d-8eb4-f3ddaa4ff42b";
                property.GuidString[guidIndex++] = "43ff607d-53b7-4937-8a39-af5ef1d30cda";
                property.GuidString[guidIndex++] = "85dd9879-19c8-4d60-86b8-614d9dfddacc";
                property.GuidString[guidIndex++] = "b7245056-6ca7-430e-91b5-d6e09b1bf8b3";
                property.GuidString[guidIndex++] = "9e957787-ab34-48d4-8130-1c95dcc900c3";
                property.GuidString[guidIndex++] = "d61973ad-b1c6-4a0a-befb-ed4b80b1c85d";
                property.GuidString[guidIndex++] = "032dd9c0-3b5e-48ba-9cd8-7d318aa3da6b";
                property.GuidString[guidIndex++] = "66b9b1ad-94c4-4b51-9a4e-694358931103";
                property.GuidString[guidIndex++] = "e01b0262-c390-4dfd-b50c-44ccad004ab0";
                property.GuidString[guidIndex++] = "6a4405ae-3496-41fc-8d00-9b7325dc11b4";
                for (int i = 0; i < property.Count; i++)
                {
                    // The read offset i + 2 * property.Count matches the TM write start.
                    property.SetPrice(i, Channel.TM, Convert.ToSingle(GetPriceFromXML(property.GuidString[i + 2 * property.Count])));
                    property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i + 2 * property.Count]));
                }
            }

            // TP is assigned before the weights are built, and exchanger.TP.Weight is written
            // through this reference further down.
            exchanger.TP = property;
            // The SL_70 invariants and the 0.04 and 0.073 values are applied whichever channels
            // were enabled.
            exchanger.SetInvariantValues(m_tinkeredName.SL_70, 0.04, 0.073);
            exchanger.DyHot1 = exchanger.DyCold1 = 0.033;
            exchanger.PTOType = 1;
            exchanger.FrameType = FrameComposition.BR;
            exchanger.crmName = m_crmNames.SL_70;
            exchanger.crmPtoType = m_tinkeredName.Prefix;
            exchanger.guid = new Guid("c48458c5-fe05-43a8-b9b1-483307128a4e");
            // Dns copies DyHot as it is at this point, which is a different member from the DyHot1
            // assigned above.
            exchanger.Dns = new double[] { exchanger.DyHot };
            exchanger.connection = 1;

            HotFeatures features = CreateHotFeatures();
            features.A = 115;
            features.B = 496;
            features.C = 65;
            features.D = 446;

            // Frame lengths grow in steps of 28: 28, 56, 84 and so on up to 420 for the 15th size.
            int[] frames = GetFrames(property.Count);
            for (int i = 0; i < property.Count; i++)
            {
                frames[i] = (i + 1) * 28;
            }
            features.L16 = frames;
            exchanger.Features = features;

            int[] weights = AllocateWeightMemory(property.Count);
            // With m_bWeightXML set, weights come from the catalogue, keyed by the first block's
            // entries.
            if (m_bWeightXML)
            {
                for (int i = 0; i < property.Count; i++)
                {
                    // The (int) cast truncates toward zero, so 12.9 becomes 12. When TK is false,
                    // this method writes nothing into slots 0 to 14.
                    weights[i] = (int)GetWeightFromXML(property.GuidString[i]);
                }
            }
            else
            {
                // The copy loop runs over defaultWeights.Length, which is 15, so the array
                // returned by AllocateWeightMemory must hold at least 15 entries.
                int[] defaultWeights = { 4, 6, 8, 10, 12, 14, 16, 18, 21, 23, 25, 27, 29, 31, 33 };
                for (int i = 0; i < defaultWeights.Length; i++)
                {
                    weights[i] = defaultWeights[i];
                }
                // Only the first property.Count entries are reduced, so with 15 entries the table
                // becomes 3, 5, 7 up to 32.
                for (int i = 0; i < property.Count; i++)
                {
                    weights[i]--;
                }
            }
            exchanger.TP.Weight = weights;
            // This is a fixed value rather than the product of the plate dimensions used in
            // Add_Dorrevia_40.
            exchanger.ChannelVolumeHot = exchanger.ChannelVolumeCold = 0.00012;
            // Called only after TP and Features are assigned, unlike Add_Dorrevia_40, which calls
            // it before.
            exchanger.SetMaxChannels();
            m_list.Add(exchanger);
        }

        /// <summary>
        /// Does the same as CreateUserBrazed with all three flags true, except that the channel
        /// records are added in TL, TM, TK order instead of TK, TL, TM.
        /// </summary>
        public void CreateUserTLKMBrazed()
        {
            // guidIndex is never reset, so the writes run from 0 through 44. The reads use i + k *
            // Count, and the two agree only when Count is 15.
            int guidIndex = 0;
            HotExchanger exchanger = CreateHotExchanger();
            exchanger.Name = "UnknownBrazedHE";
            exchanger.CreatedByUser = true;
            exchanger.components = new string[] { KitConstant.TK, KitConstant.TM, KitConstant.TL };
            exchanger.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.31, 2.94, 0d);
            exchanger.AddHotRecord(Channel.TM, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.165, 0.5, 0d);
            exchanger.AddHotRecord(Channel.TK, 0.663, 0.33, 0.0024, 0.065, 0.446, 0.1, 0.105, 0d);

            TinkeredProperty property = CreateTinkeredProperty(15, 3);

            property.GuidString[guidIndex++] = "01a95ffa-1046-40f5-bac6-9bc251b20a6d";
            property.GuidString[guidIndex++] = "1dc5791a-63bb-4772-8a87-99a895bb80b0";
            property.GuidString[guidIndex++] = "0ac19606-635c-4054-8ff6-93d4004aea73";
            property.GuidString[guidIndex++] = "d9cc7c00-6dae-4a3d-9a3c-fd8f72f0b846";
            property.GuidString[guidIndex++] = "dce9ad81-7ed7-4f92-966d-c67db512cd41";
            property.GuidString[guidIndex++] = "b5c219c8-a191-452b-91ef-218aa9f74597";
            property.GuidString[guidIndex++] = "8e5661c4-4c2f-4258-bdc9-b9b967c1f018";
            property.GuidString[guidIndex++] = "a148a403-eedd-4a5d-a7f6-4fca7ea25115";
            property.GuidString[guidIndex++] = "664a8f61-0ddd-49cd-b347-849f230c3097";
            property.GuidString[guidIndex++] = "5b2f2549-5d9b-4f90-9398-fe14e3ec63e2";
            property.GuidString[guidIndex++] = "f7659bdd-2f7b-4eb9-bd5d-875a48298eb6";
            property.GuidString[guidIndex++] = "20a0d566-196d-4b38-b59a-2c6e8f6c13d3";
            property.GuidString[guidIndex++] = "e60036b7-3372-4c61-ae1d-1fab1c116ab9";
            property.GuidString[guidIndex++] = "3405b2b8-55cd-4f3b-b7aa-7308349e9d94";
            property.GuidString[guidIndex++] = "869dd1d0-aecd-4040-8867-b256aeef72d9";
            // Reads slots 0 to Count - 1, which the first run of assignments filled with the TK
            // keys.
            for (int i = 0; i < property.Count; i++)
            {
                property.SetPrice(i, Channel.TK, Convert.ToSingle(GetPriceFromXML(property.GuidString[i])));
                property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i]));
            }

            // guidIndex continues from 15, so the TL keys land where the TL loop reads them at i +
            // property.Count.
            property.GuidString[guidIndex++] = "6eae1b1d-2fe6-44dd-bb63-5e8d12b57eb9";
            property.GuidString[guidIndex++] = "367773a3-4f99-4165-9515-a22799c7be11";
            property.GuidString[guidIndex++] = "284fbe44-3a66-435a-9ac2-4921b0d18264";
            property.GuidString[guidIndex++] = "6253f454-3303-4bee-9072-9357e72e5c36";
            property.GuidString[guidIndex++] = "b47d048c-0b09-433e-ba2b-e46347dba6f0";
            property.GuidString[guidIndex++] = "edc2716c-53c9-4643-a7f1-43e4450bbbbc";
            property.GuidString[guidIndex++] = "7597eed2-c5c5-4b04-9609-0dc8279fc752";
            property.GuidString[guidIndex++] = "6eb09ba7-17c7-4f95-b54d-a9e0f3b3a700";
            property.GuidString[guidIndex++] = "2349e865-8448-4d74-bb6d-27af1c9c3b48";
            property.GuidString[guidIndex++] = "7a169fc8-7550-4ae4-a89f-d57b9d790861";
            property.GuidString[guidIndex++] = "556bdc76-0516-4b8c-944a-809c6c856db3";
            property.GuidString[guidIndex++] = "5814af65-5392-4e04-9e4d-6c1f2b6b1a3a";
            property.GuidString[guidIndex++] = "6f122367-6dde-4a08-9c97-f4afbca845fc";
            property.GuidString[guidIndex++] = "672d7e87-825e-4b70-a931-058143228635";
            property.GuidString[guidIndex++] = "4c83398d-5d82-4c48-8504-b4d0dde76fa7";
            for (int i = 0; i < property.Count; i++)
            {
                property.SetPrice(i, Channel.TL, Convert.ToSingle(GetPriceFromXML(property.GuidString[i + property.Count])));
                property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i + property.Count]));
            }

            // guidIndex continues from 30, matching the i + 2 * property.Count reads in the TM
            // loop.
            property.GuidString[guidIndex++] = "eff2b9fd-1358-4cde-ab6a-bfe8845708a9";
            property.GuidString[guidIndex++] = "2edce845-0de3-4877-844a-485c85720965";
            property.GuidString[guidIndex++] = "4c9cfb32-a4b2-4cad-8090-95e26ce45da5";
            property.GuidString[guidIndex++] = "2928a643-f88b-40b8-a936-c8e8e092e856";
            property.GuidString[guidIndex++] = "2366b3c9-e911-4840-a20d-f44bc1eb1389";
            property.GuidString[guidIndex++] = "98768d03-6143-422d-8eb4-f3ddaa4ff42b";
            property.GuidString[guidIndex++] = "43ff607d-53b7-4937-8a39-af5ef1d30cda";
            property.GuidString[guidIndex++] = "85dd9879-19c8-4d60-86b8-614d9dfddacc";
            property.GuidString[guidIndex++] = "b7245056-6ca7-430e-91b5-d6e09b1bf8b3";
            property.GuidString[guidIndex++] = "9e957787-ab34-48d4-8130-1c95dcc900c3";
            property.GuidString[guidIndex++] = "d61973ad-b1c6-4a0a-befb-ed4b80b1c85d";
            property.GuidString[guidIndex++] = "032dd9c0-3b5e-48ba-9cd8-7d318aa3da6b";
            property.GuidString[guidIndex++] = "66b9b1ad-94c4-4b51-9a4e-694358931103";
            property.GuidString[guidIndex++] = "e01b0262-c390-4dfd-b50c-44ccad004ab0";
            property.GuidString[guidIndex++] = "6a4405ae-3496-41fc-8d00-9b7325dc11b4";
            for (int i = 0; i < property.Count; i++)
            {
                property.SetPrice(i, Channel.TM, Convert.ToSingle(GetPriceFromXML(property.GuidString[i + 2 * property.Count])));
                property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i + 2 * property.Count]));
            }

            // From here on the code matches the tail of CreateUserBrazed, so both builders produce
            // the same geometry, guid and features.
            exchanger.TP = property;
            exchanger.SetInvariantValues(m_tinkeredName.SL_70, 0.04, 0.073);
            exchanger.DyHot1 = exchanger.DyCold1 = 0.033;
            exchanger.PTOType = 1;
            exchanger.FrameType = FrameComposition.BR;
            exchanger.crmName = m_crmNames.SL_70;
            exchanger.crmPtoType = m_tinkeredName.Prefix;
            exchanger.guid = new Guid("c48458c5-fe05-43a8-b9b1-483307128a4e");
            exchanger.Dns = new double[] { exchanger.DyHot };
            exchanger.connection = 1;

            HotFeatures features = CreateHotFeatures();
            features.A = 115;
            features.B = 496;
            features.C = 65;
            features.D = 446;

            int[] frames = GetFrames(property.Count);
            for (int i = 0; i < property.Count; i++)
            {
                frames[i] = (i + 1) * 28;
            }
            features.L16 = frames;
            exchanger.Features = features;

            int[] weights = AllocateWeightMemory(property.Count);
            // With m_bWeightXML set, weights are keyed by slots 0 to 14, which here always hold
            // the TK keys.
            if (m_bWeightXML)
            {
                for (int i = 0; i < property.Count; i++)
                {
                    weights[i] = (int)GetWeightFromXML(property.GuidString[i]);
                }
            }
            else
            {
                int[] defaultWeights = { 4, 6, 8, 10, 12, 14, 16, 18, 21, 23, 25, 27, 29, 31, 33 };
                for (int i = 0; i < defaultWeights.Length; i++)
                {
                    weights[i] = defaultWeights[i];
                }
                // This turns the table into 3, 5, 7 up to 32, as in CreateUserBrazed.
                for (int i = 0; i < property.Count; i++)
                {
                    weights[i]--;
                }
            }
            exchanger.TP.Weight = weights;
            exchanger.ChannelVolumeHot = exchanger.ChannelVolumeCold = 0.00012;
            // Called after TP and Features are assigned, the same order as in CreateUserBrazed.
            exchanger.SetMaxChannels();
            m_list.Add(exchanger);
        }

        /// <summary>
        /// Builds a smaller user-created brazed exchanger with a single TL channel and five sizes,
        /// using the SL_23 invariants and a 21-unit frame step.
        /// </summary>
        public void CreateUserTLBrazed()
        {
            int guidIndex = 0;
            HotExchanger exchanger = CreateHotExchanger();
            exchanger.AddHotRecord(Channel.TL, 0.663, 0.33, 0.0017, 0.04, 0.278, 0.34, 7.2, -0.0735);
            exchanger.Name = "UnknownBrazedHE";
            exchanger.CreatedByUser = true;

            // One block of five entries, so GuidString[i] maps directly to size i without an
            // offset.
            TinkeredProperty property = CreateTinkeredProperty(5, 1);
            property.GuidString[guidIndex++] = "fbc08870-7384-4bc8-81d3-775295d118f8";
            property.GuidString[guidIndex++] = "d3f4aff5-eed6-4db1-99a6-75d871f5e4ee";
            property.GuidString[guidIndex++] = "23987f00-15c2-4060-af9b-b0882f3f8cce";
            property.GuidString[guidIndex++] = "d2755bd9-5b45-4a38-9376-86083f1d3f49";
            property.GuidString[guidIndex++] = "8367ec44-5f97-48e2-a60b-46d668bfeef4";
            for (int i = 0; i < property.Count; i++)
            {
                // This is the channel-less SetPrice overload, as in Add_Dorrevia_40, which fits
                // the single channel record.
                property.SetPrice(i, Convert.ToSingle(GetPriceFromXML(property.GuidString[i])));
                property.SetDelivery(i, GetDeliveryFromXML(property.GuidString[i]));
            }

            exchanger.TP = property;
            exchanger.SetInvariantValues(m_tinkeredName.SL_23, 0.02, 0.024);
            exchanger.DyHot1 = exchanger.DyCold1 = 0.022;
            exchanger.PTOType = 1;
            exchanger.FrameType = FrameComposition.BR;
            exchanger.crmName = m_crmNames.SL_23;
            exchanger.crmPtoType = m_tinkeredName.Prefix;
            exchanger.guid = new Guid("bd5d4890-e820-4899-8c4a-06063f279ff3");
            exchanger.Dns = new double[] { exchanger.DyHot };
            exchanger.connection = 1;

            HotFeatures features = CreateHotFeatures();
            features.A = 76;
            features.B = 312;
            features.C = 40;
            features.D = 278;

            int[] frames = GetFrames(property.Count);
            for (int i = 0; i < property.Count; i++)
            {
                // Frame lengths are 21, 42, 63, 84 and 105 for the five sizes.
                frames[i] = (i + 1) * 21;
            }
            features.L16 = frames;
            exchanger.Features = features;

            int[] weights = AllocateWeightMemory(property.Count);
            if (m_bWeightXML)
            {
                for (int i = 0; i < property.Count; i++)
                {
                    weights[i] = (int)GetWeightFromXML(property.GuidString[i]);
                }
            }
            else
            {
                // The fallback weights are simply 1 to 5, with no table and no decrement.
                for (int i = 0; i < property.Count; i++)
                {
                    weights[i] = i + 1;
                }
            }
            exchanger.TP.Weight = weights;
            // Hot and cold volumes share this fixed value.
            exchanger.ChannelVolumeHot = exchanger.ChannelVolumeCold = 4e-05;
            exchanger.SetMaxChannels();
            m_list.Add(exchanger);
        }

        /// <summary>
        /// Maps keys 4, 5, 6 and 7 to the four values in order. Dictionary.Add throws
        /// ArgumentException if any of these keys is already present, so dic must not already hold
        /// them.
        /// </summary>
        private void FillDictPlate(Dictionary<int, double> dic, double val4, double val5, double val6, double val7)
        {
            dic.Add(4, val4);
            dic.Add(5, val5);
            dic.Add(6, val6);
            dic.Add(7, val7);
        }

        /// <summary>
        /// value[0] to value[3] go to keys 4 to 7. An array with fewer than four elements throws
        /// IndexOutOfRangeException, and any elements beyond the fourth are ignored.
        /// </summary>
        private void FillDictPlate(Dictionary<int, double> dic, double[] value)
        {
            dic.Add(4, value[0]);
            dic.Add(5, value[1]);
            dic.Add(6, value[2]);
            dic.Add(7, value[3]);
        }

        /// <summary>
        /// Stores the Flance prices as a three-element array in 10, 16, 25 order. Each key is
        /// turned into a lookup string by GetValue and then passed to GetPriceFromXML.
        /// </summary>
        private void SetFlanceAllPrice(HotExchanger h)
        {
            h.FlancePrice = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_10)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_16)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_25))
            };
        }

        /// <summary>
        /// Same pattern as SetFlanceAllPrice, but it reads the FlanceWrapper keys and stores the
        /// result in FlanceWrapperPrice.
        /// </summary>
        private void SetFlanceWrapperAllPrice(HotExchanger h)
        {
            h.FlanceWrapperPrice = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_10)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_16)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_25))
            };
        }

        /// <summary>
        /// Delivery values for the three Flance keys go into an int array in the same 10, 16, 25
        /// order as the price array.
        /// </summary>
        private void SetFlanceAllDelivery(HotExchanger h)
        {
            h.FlanceDelivery = new int[]
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_10)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_16)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_25))
            };
        }

        /// <summary>
        /// Stores FlanceWrapper deliveries in 10, 16, 25 order, so index k lines up with
        /// FlanceWrapperPrice[k].
        /// </summary>
        private void SetFlanceWrapperAllDelivery(HotExchanger h)
        {
            h.FlanceWrapperDelivery = new int[]
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_10)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_16)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_25))
            };
        }

        /// <summary>
        /// Stores catalogue weights for the three Flance keys, with the same index order as
        /// FlancePrice and FlanceDelivery.
        /// </summary>
        private void SetFlanceAllWeight(HotExchanger h)
        {
            h.FlanceWeight = new double[]
            {
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_10)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_16)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Flance_25))
            };
        }

        /// <summary>
        /// Stores FlanceWrapper weights in 10, 16, 25 order, matching the other FlanceWrapper
        /// arrays.
        /// </summary>
        private void SetFlanceWrapperWeightAll(HotExchanger h)
        {
            h.FlanceWrapperWeight = new double[]
            {
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_10)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_16)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_25))
            };
        }

        /// <summary>
        /// Fills the 25-suffixed complect price, delivery and weight fields on h from one constant
        /// key and a list of variable keys. Weights come from the catalogue unless an explicit
        /// non-zero constWeight is supplied and neither catalogue condition holds.
        /// </summary>
        private void SetComplect25(HotExchanger h, string constCGuid, string[] varCGuid, double constWeight = 0d, params double[] varWeight)
        {
            XGM_Names xgmNames = new XGM_Names();
            h.ConstComplectSetString(constCGuid);
            h.ConstComplectPrice25 = GetPriceFromXML(constCGuid);
            h.ConstComplectDelivery25 = GetDeliveryFromXML(constCGuid);
            // The price array comes from GetPrices sized by VarComplectSize, while the delivery
            // array is a plain int array of the same requested size.
            h.VarComplectPrice25 = GetPrices(h.VarComplectSize);
            h.VarComplectDelivery25 = new int[h.VarComplectSize];
            // The second argument is 3 here, 2 in SetComplect16 and 1 in SetComplect10.
            h.VarComplectSetString(varCGuid, 3);
            // varCGuid must have at least VarComplectSize entries, or indexing it throws
            // IndexOutOfRangeException.
            for (int i = 0; i < h.VarComplectSize; i++)
            {
                h.VarComplectPrice25[i] = GetPriceFromXML(varCGuid[i]);
                h.VarComplectDelivery25[i] = GetDeliveryFromXML(varCGuid[i]);
            }

            // Catalogue weights win when m_bWeightXML is set, when h.Name is in XGM_Names, or when
            // constWeight is left at 0. A call with constWeight 0 and varWeight 1.5, 2.0 therefore
            // ignores both supplied numbers.
            if (m_bWeightXML || xgmNames.IsIn(h.Name) || constWeight == 0d)
            {
                h.ConstComplectWeight25 = GetWeightFromXML(constCGuid);
                // The weight array is allocated through the same GetPrices call used for the price
                // array.
                h.VarComplectWeight25 = GetPrices(h.VarComplectSize);
                for (int i = 0; i < h.VarComplectSize; i++)
                {
                    h.VarComplectWeight25[i] = GetWeightFromXML(varCGuid[i]);
                }
                // Returning here keeps the explicit-weight branch below from overwriting the
                // catalogue weights.
                return;
            }

            h.ConstComplectWeight25 = constWeight;
            h.VarComplectWeight25 = GetPrices(h.VarComplectSize);
            // The loop is bounded by the array's length, so varWeight must supply at least that
            // many values.
            for (int i = 0; i < h.VarComplectWeight25.Length; i++)
            {
                h.VarComplectWeight25[i] = varWeight[i];
            }
        }

        /// <summary>
        /// Same flow as SetComplect25, writing the 16-suffixed fields and passing 2 to
        /// VarComplectSetString.
        /// </summary>
        private void SetComplect16(HotExchanger h, string constCGuid, string[] varCGuid, double constWeight = 0d, params double[] varWeight)
        {
            XGM_Names xgmNames = new XGM_Names();
            h.ConstComplectSetString(constCGuid);
            h.ConstComplectPrice16 = GetPriceFromXML(constCGuid);
            h.ConstComplectDelivery16 = GetDeliveryFromXML(constCGuid);
            h.VarComplectPrice16 = GetPrices(h.VarComplectSize);
            h.VarComplectDelivery16 = new int[h.VarComplectSize];
            h.VarComplectSetString(varCGuid, 2);
            for (int i = 0; i < h.VarComplectSize; i++)
            {
                h.VarComplectPrice16[i] = GetPriceFromXML(varCGuid[i]);
                h.VarComplectDelivery16[i] = GetDeliveryFromXML(varCGuid[i]);
            }

            // The same three conditions as in SetComplect25 choose catalogue weights over
            // constWeight and varWeight.
            if (m_bWeightXML || xgmNames.IsIn(h.Name) || constWeight == 0d)
            {
                h.ConstComplectWeight16 = GetWeightFromXML(constCGuid);
                h.VarComplectWeight16 = GetPrices(h.VarComplectSize);
                for (int i = 0; i < h.VarComplectSize; i++)
                {
                    h.VarComplectWeight16[i] = GetWeightFromXML(varCGuid[i]);
                }
                return;
            }

            h.ConstComplectWeight16 = constWeight;
            h.VarComplectWeight16 = GetPrices(h.VarComplectSize);
            for (int i = 0; i < h.VarComplectWeight16.Length; i++)
            {
                h.VarComplectWeight16[i] = varWeight[i];
            }
        }

        /// <summary>
        /// Same flow as SetComplect25, writing the 10-suffixed fields and passing 1 to
        /// VarComplectSetString.
        /// </summary>
        private void SetComplect10(HotExchanger h, string constCGuid, string[] varCGuid, double constWeight = 0d, params double[] varWeight)
        {
            XGM_Names xgmNames = new XGM_Names();
            h.ConstComplectSetString(constCGuid);
            h.ConstComplectPrice10 = GetPriceFromXML(constCGuid);
            h.ConstComplectDelivery10 = GetDeliveryFromXML(constCGuid);
            h.VarComplectPrice10 = GetPrices(h.VarComplectSize);
            h.VarComplectDelivery10 = new int[h.VarComplectSize];
            h.VarComplectSetString(varCGuid, 1);
            for (int i = 0; i < h.VarComplectSize; i++)
            {
                h.VarComplectPrice10[i] = GetPriceFromXML(varCGuid[i]);
                h.VarComplectDelivery10[i] = GetDeliveryFromXML(varCGuid[i]);
            }

            // The same three conditions as in SetComplect25 choose catalogue weights over
            // constWeight and varWeight.
            if (m_bWeightXML || xgmNames.IsIn(h.Name) || constWeight == 0d)
            {
                h.ConstComplectWeight10 = GetWeightFromXML(constCGuid);
                h.VarComplectWeight10 = GetPrices(h.VarComplectSize);
                for (int i = 0; i < h.VarComplectSize; i++)
                {
                    h.VarComplectWeight10[i] = GetWeightFromXML(varCGuid[i]);
                }
                return;
            }

            h.ConstComplectWeight10 = constWeight;
            h.VarComplectWeight10 = GetPrices(h.VarComplectSize);
            for (int i = 0; i < h.VarComplectWeight10.Length; i++)
            {
                h.VarComplectWeight10[i] = varWeight[i];
            }
        }

        /// <summary>
        /// Applies the caller's delegate to the three Aisi316 keys in 10, 16, 25 order, so the
        /// delegate passed in decides which kind of catalogue value ends up in f.AISI.
        /// </summary>
        private void SetAisi316(StringToDouble function, Furniture f)
        {
            f.AISI = new double[]
            {
                function(GetValue(PlateMaterialAndGasketKeys.Aisi316_10)),
                function(GetValue(PlateMaterialAndGasketKeys.Aisi316_16)),
                function(GetValue(PlateMaterialAndGasketKeys.Aisi316_25))
            };
        }

        /// <summary>
        /// Same as SetAisi316, but it reads the Aisi304 keys and stores the result in f.AISI304.
        /// </summary>
        private void SetAisi304(StringToDouble function, Furniture f)
        {
            f.AISI304 = new double[]
            {
                function(GetValue(PlateMaterialAndGasketKeys.Aisi304_10)),
                function(GetValue(PlateMaterialAndGasketKeys.Aisi304_16)),
                function(GetValue(PlateMaterialAndGasketKeys.Aisi304_25))
            };
        }

        /// <summary>
        /// Same delegate pattern as SetAisi316, applied to the three Titan keys and stored in
        /// f.Titan.
        /// </summary>
        private void SetTitanAll(StringToDouble function, Furniture f)
        {
            f.Titan = new double[]
            {
                function(GetValue(PlateMaterialAndGasketKeys.Titan_10)),
                function(GetValue(PlateMaterialAndGasketKeys.Titan_16)),
                function(GetValue(PlateMaterialAndGasketKeys.Titan_25))
            };
        }
    }
}
