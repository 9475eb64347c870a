/*
 * Builds a series of exchanger entries and appends each one to the solver's shared m_list. Every
 * Add_ method follows the same sequence. It creates a HotExchanger, sets its usage flags and one
 * or more channel coefficient records, and builds a TinkeredProperty that holds one GUID and one
 * plate split per variant. It then sets model-wide values such as the Dy values, KSI, CRM names
 * and frame dimensions, and loops over the variants to derive frame lengths and weights and to
 * read price and delivery from the XML lookups keyed by each GUID. Frame lengths, and some
 * weights, come from linear formulas in the plate count that Convert.ToInt32 rounds to the nearest
 * integer, with ties going to even. Add_XB70 produces three entries in one call, each with an
 * extra asymmetric record and prices stored per channel.
 */
namespace GalsaVan
{
    using TalveNex;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Utility;

    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Builds the XB59 entry with 15 variants whose plate splits run from 30 to 200. Unlike the
        /// later Dorrevia entries, its weights come from the XML lookup rather than a formula, and
        /// its channel volume is computed from the channel geometry rather than given as a literal.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Lots of things to set.")]
        private void Add_Dorrevia_59()
        {
            // dorreviaName is used only to read the XB59 name passed to SetInvariantValues.
            DorreviaName dorreviaName = new DorreviaName();
            HotExchanger hotExchanger = new HotExchanger();

            // index walks GuidString while it is filled and is reset to zero before the variant
            // loop reuses it; index2 separately walks the plate split slots.
            int index = 0;
            int index2 = 0;

            // Thermal and hydraulic coefficients for the single TM channel record passed to
            // AddHotRecord. ChannelPitch, ChannelWidth and ChannelCrossSectionArea are also reused
            // below to derive the channel volume.
            double PlateFactor = 0.74;
            double WallFactor = 0.43;
            double ChannelCrossSectionArea = 0.0015;
            double ChannelWidth = 0.18;
            double ChannelPitch = 0.607;
            double HydraulicDiameter = 0.262;
            double PlateArea = 3.472;
            // KSI here is the exponent passed into the TM channel record, not the value later
            // stored in hotExchanger.KSI, which takes DeltaT instead.
            double KSI = -0.1;
            double DeltaT = 0.558;
            double DHotInside = 0.05;
            double DHotOutside = 0.1;

            // Usage flags: the entry is kept out of ROL and offline Dorrevia but enabled for
            // offline Solvotro and CRM.
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.AddHotRecord(Channel.TM, PlateFactor, WallFactor, ChannelCrossSectionArea, ChannelWidth, ChannelPitch, HydraulicDiameter, PlateArea, KSI);

            // Holds one GUID per variant, in the same order as the plate splits below. Position i
            // is read back at index i for weight, price and delivery, so inserting or removing a
            // GUID shifts every later variant's data unless the split list changes with it.
            string[] guidStrings = new string[] {
                    "c2c6495e-6222-48d0-af65-86d0938a11bb",
                    "a403d09e-dfa1-4efa-9c09-055d3b040308",
                    "10652da3-3cbd-407a-9710-26dfb4f1e199",
                    "e1e00bb1-80c3-406b-b83f-d6a418bdfd04",
                    "276c67ec-c571-4208-8276-d421e91416ce",
                    "2a8301a8-4a15-4d08-b676-72209ba9a8c3",
                    "6671bb94-e0a9-44cf-a138-1db0eb20dd55",
                    "9e76e598-135e-4a2c-8ecc-557ef5f7ae24",
                    "49a61077-dbc6-47f1-abb5-82ea74a12453",
                    "0f20c3f8-51e0-40c3-89e9-8bd20e2d7a3e",
                    "4308cd76-b1c0-420d-9776-23586dcbc80c",
                    "504f65fd-7995-477d-bd51-506aa0fa9602",
                    "41406350-d44e-4d94-974a-c165953fb594",
                    "7e5b7c80-8bba-4ad1-bead-d10879327f2f",
                    "c1a45ee9-e16c-46fb-844d-2fc43e7699e7"};

            // The first argument matches the 15 GUIDs and 15 plate splits written below, at
            // indices 0 to 14, so the instance must accept that many entries.
            TinkeredProperty tinkeredProperty = new TinkeredProperty(15, 1);
            tinkeredProperty.deltaP = 0.00025;

            // index ends at 15 after this loop, which is why it is set back to zero before the
            // variant loop.
            foreach (var s in guidStrings)
            {
                tinkeredProperty.GuidString[index++] = s;
            }

            // The splits are ascending, and index2 advances once per call, so split i pairs with
            // GUID i; index2 finishes at 15.
            tinkeredProperty.SetPlateSplit(index2++, 30);
            tinkeredProperty.SetPlateSplit(index2++, 36);
            tinkeredProperty.SetPlateSplit(index2++, 40);
            tinkeredProperty.SetPlateSplit(index2++, 50);
            tinkeredProperty.SetPlateSplit(index2++, 60);
            tinkeredProperty.SetPlateSplit(index2++, 70);
            tinkeredProperty.SetPlateSplit(index2++, 80);
            tinkeredProperty.SetPlateSplit(index2++, 90);
            tinkeredProperty.SetPlateSplit(index2++, 100);
            tinkeredProperty.SetPlateSplit(index2++, 110);
            tinkeredProperty.SetPlateSplit(index2++, 120);
            tinkeredProperty.SetPlateSplit(index2++, 140);
            tinkeredProperty.SetPlateSplit(index2++, 160);
            tinkeredProperty.SetPlateSplit(index2++, 180);
            tinkeredProperty.SetPlateSplit(index2++, 200);

            // SetInvariantValues receives the model name and the two D values and runs before
            // SetMaxChannels. The assignment after them sets DyHot1 and DyCold1 to 0.048, whereas
            // the 10, 20, 51L and 51H entries use DHotInside.
            hotExchanger.SetInvariantValues(dorreviaName.XB59, DHotInside, DHotOutside);
            hotExchanger.SetMaxChannels();
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = 0.048;
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            // hotExchanger.KSI takes DeltaT (0.558), not the record exponent KSI (-0.1).
            hotExchanger.KSI = DeltaT;
            hotExchanger.crmName = this.m_crmNames.Dorrevia_59;
            // crmPtoType comes from the Dorrevia collection's Prefix here, whereas the XB61H and
            // XB70 entries use XB_Names.Prefix.
            hotExchanger.crmPtoType = this.m_dorreviaCollection.Prefix;
            // DyHot is not assigned in this method, so Dns holds whatever DyHot value the earlier
            // calls left.
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };

            hotExchanger.connection = 1;

            // A to D are fixed dimensions for this model; L16 receives the per-variant frame
            // lengths after the loop.
            HotFeatures hotFeatures = new HotFeatures()
            {
                A = 186,
                B = 613,
                C = 92,
                D = 519
            };
            // Features is assigned here, before hotFeatures.L16 is set after the loop, whereas the
            // other entries assign Features after L16.
            hotExchanger.Features = hotFeatures;

            // The loop writes every index below tinkeredProperty.Count into frames and weights, so
            // both arrays need at least that many slots.
            int[] frames = GetFrames(tinkeredProperty.Count);
            int[] weights = AllocateWeightMemory(tinkeredProperty.Count);
            index = 0;
            while (index < tinkeredProperty.Count)
            {
                // Frame length is 11 + 1.75 × plates, rounded to the nearest integer with ties to
                // even. For 30 plates, 11 + 52.5 = 63.5 rounds to 64; for 36 plates, 11 + 63 = 74;
                // for 200 plates, 11 + 350 = 361.
                frames[index] = Convert.ToInt32(11d + (1.75 * tinkeredProperty.GetPlateSplit(index)));
                // Weight is read from the XML by GUID and rounded to an int, unlike the
                // formula-based weights in the Dorrevia 10, 20, 51L and 51H entries.
                weights[index] = Convert.ToInt32(this.GetWeightFromXML(tinkeredProperty.GuidString[index]));
                // The price is narrowed to float before it is stored; the delivery value is passed
                // on as returned.
                tinkeredProperty.SetPrice(index, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[index])));
                tinkeredProperty.SetDelivery(index, GetDeliveryFromXML(tinkeredProperty.GuidString[index]));
                ++index;
            }

            hotFeatures.L16 = frames;
            tinkeredProperty.Weight = weights;
            // Channel volume is pitch × width × cross-section, 0.607 × 0.18 × 0.0015 = 0.00016389,
            // and is used for both the hot and the cold side; the other single-record entries give
            // this value as a literal.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = ChannelPitch * ChannelWidth * ChannelCrossSectionArea;
            hotExchanger.TP = tinkeredProperty;
            // Appending is the last step, after TP, Features and the volumes are set.
            this.m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds the XB10 entry with two variants of 30 and 36 plates, a TL channel record,
        /// formula-based frames and weights, and a fixed channel volume.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Lots of paths.")]
        private void Add_Dorrevia_10()
        {
            DorreviaName dorreviaName = new DorreviaName();

            int index = 0;

            double PlateFactor = 0.72;
            double WallFactor = 0.43;
            double ChannelCrossSectionArea = 0.0023;
            double ChannelWidth = 0.115;
            double ChannelPitch = 0.286;
            double HydraulicDiameter = 0.311;
            double PlateArea = 21.906;
            double KSI = -0.15;
            double DHotInside = 0.031;
            double DHotOutside = 0.03;
            double DeltaT = 0.418;

            HotExchanger hotExchanger = new HotExchanger();
            // AddHotRecord is called here before the usage flags are set, the reverse of the order
            // in the other entries.
            hotExchanger.AddHotRecord(Channel.TL, PlateFactor, WallFactor, ChannelCrossSectionArea, ChannelWidth, ChannelPitch, HydraulicDiameter, PlateArea, KSI);

            // General flags (simply for readibility)
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;

            // A count of 2 matches the two GUIDs and the two plate splits that follow.
            TinkeredProperty tinkeredProperty = CreateTinkeredProperty(2, 1);
            tinkeredProperty.deltaP = 0.0003;
            tinkeredProperty.GuidString[index++] = "af2e34b2-fa59-4a59-b6d6-768cd751fdf9";
            tinkeredProperty.GuidString[index++] = "7da9dfbb-5619-4dea-b5c9-d88b5e3d2174";

            // plateSplitIndex runs separately from index, which already stands at 2 after the GUID
            // writes and is reset before the loop.
            int plateSplitIndex = 0;
            tinkeredProperty.SetPlateSplit(plateSplitIndex++, 30);
            tinkeredProperty.SetPlateSplit(plateSplitIndex++, 36);
            hotExchanger.SetInvariantValues(dorreviaName.XB10, Convert.ToDouble(DHotInside), Convert.ToDouble(DHotOutside));
            hotExchanger.SetMaxChannels();
            // DyHot1 and DyCold1 both take DHotInside, 0.031.
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = Convert.ToDouble(DHotInside);
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            // hotExchanger.KSI takes DeltaT (0.418), while the TL record received KSI (-0.15).
            hotExchanger.KSI = Convert.ToDouble(DeltaT);
            hotExchanger.crmName = this.m_crmNames.Dorrevia_10;
            hotExchanger.crmPtoType = this.m_dorreviaCollection.Prefix;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };

            hotExchanger.connection = 1;

            // Features is assigned only after the loop, together with TP, once L16 holds the frame
            // lengths.
            HotFeatures hotFeatures = new HotFeatures()
            {
                A = 118,
                B = 288,
                C = 65,
                D = 235
            };

            int[] frames = GetFrames(tinkeredProperty.Count);
            int[] weights = AllocateWeightMemory(tinkeredProperty.Count);
            index = 0;
            while (index < tinkeredProperty.Count)
            {
                // Frames are 7 + 2.6 × plates, rounded to the nearest integer: 30 plates gives 85,
                // and 36 plates gives 7 + 93.6 = 100.6, stored as 101.
                frames[index] = Convert.ToInt32(7.0 + (2.6 * (double)tinkeredProperty.GetPlateSplit(index)));
                // Weights are 1.5 + 0.16 × plates − 1: 30 plates gives 5.3, stored as 5, and 36
                // plates gives 6.26, stored as 6.
                weights[index] = Convert.ToInt32(1.5 + (0.16 * tinkeredProperty.GetPlateSplit(index)) - 1.0);

                // Only price and delivery are read from XML for this entry; the weight comes from
                // the formula above.
                tinkeredProperty.SetPrice(index, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[index])));
                tinkeredProperty.SetDelivery(index, GetDeliveryFromXML(tinkeredProperty.GuidString[index]));

                ++index;
            }

            hotFeatures.L16 = frames;
            tinkeredProperty.Weight = weights;
            hotExchanger.TP = tinkeredProperty;
            hotExchanger.Features = hotFeatures;
            // A literal volume is used here rather than the pitch × width × area product computed
            // in the XB59 entry.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.00005;
            this.m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds the XB20 entry: a single 20-plate variant with a TL channel record, a
        /// formula-based frame and weight, and a fixed channel volume.
        /// </summary>
        private void Add_Dorrevia_20()
        {
            DorreviaName dorreviaName = new DorreviaName();

            // channelIndex is used for the plate split slot and later as the loop counter;
            // guidIndex is used only for the GUID write.
            int channelIndex = 0;
            int guidIndex = 0;

            double PlateFactor = 0.74;
            double WallFactor = 0.43;
            double ChannelCrossSectionArea = 0.00230;
            double ChannelWidth = 0.1155;
            double ChannelPitch = 0.3365;
            double HydraulicDiameter = 0.293;
            double PlateArea = 13.998;
            double KSI = -0.05;
            double DHotInside = 0.031;
            double DHotOutside = 0.035;
            double DeltaT = 0.418;

            HotExchanger hotExchanger = new HotExchanger();
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.AddHotRecord(Channel.TL, PlateFactor, WallFactor, ChannelCrossSectionArea, ChannelWidth, ChannelPitch, HydraulicDiameter, PlateArea, KSI);

            // A count of 1 matches the one GUID and the one plate split below.
            TinkeredProperty tinkeredProperty = CreateTinkeredProperty(1, 1);
            tinkeredProperty.deltaP = 0.0003;
            tinkeredProperty.GuidString[guidIndex++] = "32b9d1a7-d1e7-4df9-b6fa-8e0cd8f9764d";
            tinkeredProperty.SetPlateSplit(channelIndex++, 20);

            // DHotInside (0.031) and DHotOutside (0.035) go to SetInvariantValues, and DHotInside
            // also becomes DyHot1 and DyCold1.
            hotExchanger.SetInvariantValues(dorreviaName.XB20, DHotInside, DHotOutside);
            hotExchanger.SetMaxChannels();
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = DHotInside;
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            // The KSI property takes DeltaT (0.418); the record exponent was -0.05.
            hotExchanger.KSI = DeltaT;

            hotExchanger.crmName = this.m_crmNames.Dorrevia_20;
            hotExchanger.crmPtoType = this.m_dorreviaCollection.Prefix;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };

            hotExchanger.connection = 1;

            HotFeatures hotFeatures = new HotFeatures()
            {
                A = 118,
                B = 338,
                C = 65,
                D = 285
            };

            int[] frames = GetFrames(tinkeredProperty.Count);
            int[] weights = AllocateWeightMemory(tinkeredProperty.Count);
            channelIndex = 0;
            while (channelIndex < tinkeredProperty.Count)
            {
                // The split is read once into a double and reused by both formulas.
                double number = tinkeredProperty.GetPlateSplit(channelIndex);

                // For the single 20-plate variant, the frame is 7 + 52 = 59, and the weight is 1.6
                // + 2.8 − 1 = 3.4, stored as 3.
                frames[channelIndex] = Convert.ToInt32(7.0 + (2.6 * number));
                weights[channelIndex] = Convert.ToInt32(1.6 + (0.14 * number) - 1.0);
                tinkeredProperty.SetPrice(channelIndex, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[channelIndex])));
                tinkeredProperty.SetDelivery(channelIndex, GetDeliveryFromXML(tinkeredProperty.GuidString[channelIndex]));
                ++channelIndex;
            }

            hotFeatures.L16 = frames;
            tinkeredProperty.Weight = weights;
            hotExchanger.Features = hotFeatures;

            hotExchanger.TP = tinkeredProperty;
            // The fixed channel volume, 0.00006, is used for both sides.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.00006;
            this.m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds the XB51L entry from an 11-element plates array. Unlike the earlier entries, it
        /// writes the plate splits inside the variant loop rather than before it.
        /// </summary>
        private void Add_Dorrevia_51L()
        {
            DorreviaName dName = new DorreviaName();
            HotExchanger hotExchanger = new HotExchanger();

            int channelIndex = 0;
            int guidIndex = 0;

            double PlateFactor = 0.74;
            double WallFactor = 0.43;
            double ChannelCrossSectionArea = 0.0023;
            double ChannelWidth = 0.25;
            double ChannelPitch = 0.46;
            double HydraulicDiameter = 0.115;
            double PlateArea = 6.706;
            double KSI = -0.15;
            double DeltaT = 0.683;
            double DHotInside = 0.052;
            double DHotOutside = 0.105;

            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            // XB51L takes a TK channel record; XB51H, with the same channel geometry, takes a TL
            // record with a different hydraulic diameter and plate area.
            hotExchanger.AddHotRecord(Channel.TK, PlateFactor, WallFactor, ChannelCrossSectionArea, ChannelWidth, ChannelPitch, HydraulicDiameter, PlateArea, KSI);

            // SplitArray;
            int[] plates = new int[] { 30, 36, 40, 50, 60, 70, 80, 90, 100, 110, 120 };

            // length (11) sizes the TinkeredProperty, and the loop indexes plates up to Count, so
            // the 11 GUIDs below must stay aligned with plates by index.
            int length = plates.Length;

            // w is passed as the second constructor argument, where the other entries pass the
            // literal 1.
            int w = 1;
            TinkeredProperty tinkeredProperty = this.CreateTinkeredProperty(length, w);
            tinkeredProperty.deltaP = 0.0003;
            tinkeredProperty.GuidString[guidIndex++] = "fe5ac64b-45eb-4cba-9f6d-bf997869f2c8";
            tinkeredProperty.GuidString[guidIndex++] = "4b3d453b-0d48-4ad6-a99e-ad514c3c60a7";
            tinkeredProperty.GuidString[guidIndex++] = "d88b0b7b-4188-4e20-a65a-2994e2af80ad";
            tinkeredProperty.GuidString[guidIndex++] = "68763930-c720-47a7-ba85-8b842dc73443";
            tinkeredProperty.GuidString[guidIndex++] = "e358cf66-92f3-4c19-8035-d613a87cec5b";
            tinkeredProperty.GuidString[guidIndex++] = "4a857472-cede-4131-a272-aea168581f02";
            tinkeredProperty.GuidString[guidIndex++] = "5178edf2-852a-4ac9-88c2-e4575446350e";
            tinkeredProperty.GuidString[guidIndex++] = "a73d9f84-a5fe-454b-8718-e08f402107c8";
            tinkeredProperty.GuidString[guidIndex++] = "3fb216af-4ec5-45fe-ba5c-a0499b6888fb";
            tinkeredProperty.GuidString[guidIndex++] = "63f12147-923c-4c17-9441-ddaa1d08945c";
            tinkeredProperty.GuidString[guidIndex++] = "a9667e3e-09a3-4942-8d57-f53fd243e3f8";

            // The D values here, 0.052 and 0.105, are the same as in XB51H.
            hotExchanger.SetInvariantValues(dName.XB51L, DHotInside, DHotOutside);
            hotExchanger.SetMaxChannels();
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = Convert.ToDouble(DHotInside);
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            hotExchanger.KSI = Convert.ToDouble(DeltaT);

            hotExchanger.crmName = this.m_crmNames.Dorrevia_51L;
            hotExchanger.crmPtoType = this.m_dorreviaCollection.Prefix;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            hotExchanger.connection = 1;

            // Now create the hot features
            HotFeatures hotFeatures = new HotFeatures()
            {
                A = 250,
                B = 460,
                C = 170,
                D = 380
            };

            // Frames and weights are allocated before any split is set, since the loop sets each
            // split and reads it back in the same pass.
            int[] frames = GetFrames(tinkeredProperty.Count);
            int[] weights = AllocateWeightMemory(tinkeredProperty.Count);

            channelIndex = 0;
            while (channelIndex < tinkeredProperty.Count)
            {
                // Stores the plate count for this variant from the plates array, before the frame
                // and weight formulas read it back through GetPlateSplit.
                tinkeredProperty.SetPlateSplit(channelIndex, plates[channelIndex]);
                // Frame is 7 + 2.6 × plates: 30 plates gives 85, and 120 plates gives 319.
                frames[channelIndex] = Convert.ToInt32(7.0 + (2.6 * tinkeredProperty.GetPlateSplit(channelIndex)));
                // Weight is 6 + 0.38 × plates − 1: 30 plates gives 16.4, stored as 16, and 120
                // plates gives 50.6, stored as 51.
                weights[channelIndex] = Convert.ToInt32(6.0 + (0.38 * tinkeredProperty.GetPlateSplit(channelIndex)) - 1.0);
                tinkeredProperty.SetPrice(channelIndex, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[channelIndex])));
                tinkeredProperty.SetDelivery(channelIndex, GetDeliveryFromXML(tinkeredProperty.GuidString[channelIndex]));
                ++channelIndex;
            }

            // L16 and Weight are attached only after every index has been filled.
            hotFeatures.L16 = frames;
            tinkeredProperty.Weight = weights;

            hotExchanger.Features = hotFeatures;
            hotExchanger.TP = tinkeredProperty;
            // Uses the same fixed volume, 0.00021, as XB51H.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.00021;

            this.m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds the XB51H entry: a single 60-plate variant with the same frame dimensions and
        /// formulas as XB51L, but with a TL channel record.
        /// </summary>
        private void Add_Dorrevia_51H()
        {
            DorreviaName dorreviaName = new DorreviaName();
            HotExchanger hotExchanger = new HotExchanger();
            // index is the plate split slot and later the loop counter; index2 is the GUID slot.
            int index = 0;
            int index2 = 0;

            double PlateFactor = 0.74;
            double WallFactor = 0.43;
            double ChannelCrossSectionArea = 0.0023;
            double ChannelWidth = 0.25;
            double ChannelPitch = 0.46;
            // HydraulicDiameter 0.311 and PlateArea 21.702 differ from XB51L's 0.115 and 6.706;
            // the rest of the record geometry is the same.
            double HydraulicDiameter = 0.311;
            double PlateArea = 21.702;
            double KSI = -0.15;
            double DeltaT = 0.683;
            double DHotInside = 0.052;
            double DHotOutside = 0.105;

            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.AddHotRecord(Channel.TL, PlateFactor, WallFactor, ChannelCrossSectionArea, ChannelWidth, ChannelPitch, HydraulicDiameter, PlateArea, KSI);

            // A count of 1 for the single 60-plate variant.
            TinkeredProperty tinkeredProperty = CreateTinkeredProperty(1, 1);
            tinkeredProperty.deltaP = 0.0003;
            tinkeredProperty.GuidString[index2++] = "00fe1723-934a-478f-b5bc-bb5bce2bb62a";

            tinkeredProperty.SetPlateSplit(index++, 60);

            hotExchanger.SetInvariantValues(dorreviaName.XB51H, DHotInside, DHotOutside);
            hotExchanger.SetMaxChannels();
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = Convert.ToDouble(DHotInside);
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            hotExchanger.KSI = Convert.ToDouble(DeltaT);
            hotExchanger.crmName = this.m_crmNames.Dorrevia_51H;
            hotExchanger.crmPtoType = this.m_dorreviaCollection.Prefix;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            hotExchanger.connection = 1;

            // CreateHotFeatures is used here instead of new HotFeatures, and A to D are then set
            // one by one to the same values as in XB51L.
            HotFeatures hotFeatures = CreateHotFeatures();

            hotFeatures.A = 250;
            hotFeatures.B = 460;
            hotFeatures.C = 170;
            hotFeatures.D = 380;

            int[] frames = GetFrames(tinkeredProperty.Count);
            int[] weights = AllocateWeightMemory(tinkeredProperty.Count);

            index = 0;
            while (index < tinkeredProperty.Count)
            {
                // Price and delivery are read before the formulas here, the reverse of the order
                // in XB51L's loop.
                tinkeredProperty.SetPrice(index, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[index])));
                tinkeredProperty.SetDelivery(index, GetDeliveryFromXML(tinkeredProperty.GuidString[index]));
                // 60 plates gives a frame of 7 + 156 = 163 and a weight of 6 + 22.8 − 1 = 27.8,
                // stored as 28.
                frames[index] = Convert.ToInt32(7.0 + (2.6 * (double)tinkeredProperty.GetPlateSplit(index)));
                weights[index] = Convert.ToInt32(6.0 + (0.38 * tinkeredProperty.GetPlateSplit(index)) - 1.0);
                ++index;
            }

            hotFeatures.L16 = frames;
            tinkeredProperty.Weight = weights;
            hotExchanger.TP = tinkeredProperty;

            hotExchanger.Features = hotFeatures;

            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.00021;
            this.m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds the XB61H entry with eight variants from 30 to 90 plates. It is the only
        /// single-record entry here enabled for ROL and the web API, and it takes its names from
        /// XB_Names rather than DorreviaName.
        /// </summary>
        private void Add_XB61H()
        {
            XB_Names xBName = new XB_Names();
            HotExchanger hotExchanger = new HotExchanger();

            double PlateFactor = 0.75;
            double WallFactor = 0.43;
            double ChannelCrossSectionArea = 0.0012;
            double ChannelWidth = 0.237;
            double ChannelPitch = 0.519;
            double HydraulicDiameter = 0.16711;
            double PlateArea = 9.50618;
            // KSI (-0.17) is the record exponent; DeltaT (1.14678) becomes the KSI property.
            double KSI = -0.17;
            double DeltaT = 1.14678;

            // DHot and DHot1 go to SetInvariantValues, while DCold sets DyHot1 and DyCold1.
            double DHot = 0.05;
            double DCold = 0.04;
            double DHot1 = 0.117;

            hotExchanger.UseInROL = true;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.UseInWebAPI = true;
            hotExchanger.AddHotRecord(Channel.TL, PlateFactor, WallFactor, ChannelCrossSectionArea, ChannelWidth, ChannelPitch, HydraulicDiameter, PlateArea, KSI);

            // GUIDs and splits are written at fixed indices 0 to 7, so the size of 8 must match
            // them.
            TinkeredProperty tinkeredProperty = new TinkeredProperty(8, 1);
            tinkeredProperty.deltaP = 0.00025;
            tinkeredProperty.GuidString[0] = "488b4da1-1612-4aa5-a562-0f39a1e8a543";
            tinkeredProperty.GuidString[1] = "2cdf2b78-42dd-4265-9402-74ab52082707";
            tinkeredProperty.GuidString[2] = "e96483af-582d-4a66-abaa-b5c7796eb7f9";
            tinkeredProperty.GuidString[3] = "90a324fa-7c22-4dc5-ae36-abd19dbd44e0";
            tinkeredProperty.GuidString[4] = "325a8c32-b441-47ab-a2b6-95f6b5cb6f16";
            tinkeredProperty.GuidString[5] = "75c9fedb-1d56-47db-a31f-129ac825666b";
            tinkeredProperty.GuidString[6] = "738d1aed-0472-4cc0-a323-0105f114ec48";
            tinkeredProperty.GuidString[7] = "97152564-7cbf-481b-86b4-390edeaadc3b";

            tinkeredProperty.SetPlateSplit(0, 30);
            tinkeredProperty.SetPlateSplit(1, 36);
            tinkeredProperty.SetPlateSplit(2, 40);
            tinkeredProperty.SetPlateSplit(3, 50);
            tinkeredProperty.SetPlateSplit(4, 60);
            tinkeredProperty.SetPlateSplit(5, 70);
            tinkeredProperty.SetPlateSplit(6, 80);
            tinkeredProperty.SetPlateSplit(7, 90);

            // The second D argument here is DHot1 (0.117), where the Dorrevia entries pass
            // DHotOutside.
            hotExchanger.SetInvariantValues(xBName.XB61H, DHot, DHot1);
            hotExchanger.SetMaxChannels();

            hotExchanger.DyHot1 = hotExchanger.DyCold1 = DCold;
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            hotExchanger.KSI = DeltaT;
            hotExchanger.crmName = this.m_crmNames.XB61H;
            // crmPtoType comes from XB_Names.Prefix, not from the Dorrevia collection.
            hotExchanger.crmPtoType = xBName.Prefix;

            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            hotExchanger.connection = 1;
            // components holds a single KitConstant.H entry; the Dorrevia entries do not set
            // components.
            hotExchanger.components = new string[] { KitConstant.H };

            HotFeatures hotFeatures = new HotFeatures();

            hotFeatures.A = 243;
            hotFeatures.B = 525;
            hotFeatures.C = 174;
            hotFeatures.D = 456;
            hotExchanger.Features = hotFeatures;

            // The arrays are allocated directly at Count rather than through GetFrames and
            // AllocateWeightMemory.
            int[] frames = new int[tinkeredProperty.Count];
            int[] weights = new int[tinkeredProperty.Count];

            for (int i = 0; i < tinkeredProperty.Count; i++)
            {
                // Frame is 64 + 1.44 × plates: 30 plates gives 107.2, stored as 107, and 90 plates
                // gives 193.6, stored as 194.
                frames[i] = Convert.ToInt32(64.0 + (1.44 * (double)tinkeredProperty.GetPlateSplit(i)));
                // Weight comes from the XML by GUID, as in XB59.
                weights[i] = Convert.ToInt32(this.GetWeightFromXML(tinkeredProperty.GuidString[i]));
                tinkeredProperty.SetPrice(i, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[i])));
                tinkeredProperty.SetDelivery(i, GetDeliveryFromXML(tinkeredProperty.GuidString[i]));
            }

            hotFeatures.L16 = frames;
            tinkeredProperty.Weight = weights;
            // Fixed volume of 0.00014 for both sides.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.00014;
            hotExchanger.TP = tinkeredProperty;

            m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds three entries, XB70L, XB70M and XB70H, that use one plates table, one frame and
        /// weight table, one HotFeatures object and the same Dy, Sp and volume values. They differ
        /// in channel (TK, TM, TL), coefficient records, GUIDs and components. Each adds a hot
        /// record and an asymmetric record, sets Asymm and connection 2, and stores its prices
        /// under its own channel.
        /// </summary>
        private void Add_XB70()
        {
            XB_Names names = new XB_Names();
            int guidIndex = 0;
            // Twelve plate counts; the loop below and all three TinkeredProperty instances use the
            // literal 12, so a change in length must be matched there.
            int[] plates = new int[] { 50, 60, 70, 80, 90, 100, 110, 120, 140, 160, 180, 200 };
            int[] frames = new int[12];
            int[] weights = new int[12];
            for (int i = 0; i < 12; i++)
            {
                // Frame is 10 + 2.7 × plates and weight is 40 + 1.5 × plates, both taken straight
                // from plates rather than from GetPlateSplit: 50 plates gives 145 and 115, and 200
                // plates gives 550 and 340.
                frames[i] = Convert.ToInt32((double)(10.0 + (2.7 * plates[i])));
                weights[i] = Convert.ToInt32((double)(40.0 + (1.5 * plates[i])));
            }
            HotFeatures features = new HotFeatures();
            features.A = 365;
            features.B = 990;
            features.C = 214;
            // D is 0 for this model, whereas every other entry sets a nonzero D.
            features.D = 0;
            features.L16 = frames;
            // ksi is the KSI property; the record exponents use the separate variable exponent.
            double ksi = 1.0;
            double wallFactor = 0.43;
            double channelWidth = 0.355;
            double channelPitch = 0.98;
            double channelCrossSectionArea = 0.0023;
            // dyHot to dyCold1 are assigned directly to the exchangers below, since none of the
            // XB70 entries calls SetInvariantValues.
            double dyHot = 0.065;
            double dyCold = 0.1;
            double dyHot1 = 0.072;
            double dyCold1 = 0.114;
            // deltaP is shared by all three TinkeredProperty instances.
            double deltaP = 0.0004;
            double sp = 0.316;
            double channelVolumeHot = 0.00055;
            double channelVolumeCold = 0.0007;
            HotExchanger hotExchanger = new HotExchanger();
            hotExchanger.UseInROL = true;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.UseInWebAPI = true;
            // These variables are overwritten between records, and each call takes the values they
            // hold at that moment, so a record must be added before its values are reassigned.
            double plateFactor = 0.6;
            double hydraulicDiameter = 0.43149;
            double plateArea = 1.88533;
            double exponent = -0.08;
            hotExchanger.AddHotRecord(Channel.TK, plateFactor, wallFactor, channelCrossSectionArea, channelWidth, channelPitch, hydraulicDiameter, plateArea, exponent);
            // plateFactor and hydraulicDiameter are restated unchanged; plateArea becomes 2.12957
            // and exponent -0.11 for the asymmetric record.
            plateFactor = 0.6;
            hydraulicDiameter = 0.43149;
            plateArea = 2.12957;
            exponent = -0.11;
            hotExchanger.AddAsymmRecord(Channel.TK, plateFactor, wallFactor, channelCrossSectionArea, channelWidth, channelPitch, hydraulicDiameter, plateArea, exponent);
            // Sized 12 to match plates and the 12 GUIDs.
            TinkeredProperty tinkeredProperty = this.CreateTinkeredProperty(12, 1);
            tinkeredProperty.deltaP = deltaP;
            // guidIndex is reset before each of the three GUID blocks.
            guidIndex = 0;
            tinkeredProperty.GuidString[guidIndex++] = "eaee4f18-7647-4019-8b0d-1c4d15d8cc69";
            tinkeredProperty.GuidString[guidIndex++] = "d5605f05-f37e-4f94-b51e-636655e72bb7";
            tinkeredProperty.GuidString[guidIndex++] = "1e1fb369-2c8f-4d5d-bde7-3f22aec20a47";
            tinkeredProperty.GuidString[guidIndex++] = "b756aaa4-ec0f-448a-a424-a0a9395d6bc0";
            tinkeredProperty.GuidString[guidIndex++] = "381d1556-e1e5-4d92-8543-ba6e06a99b6e";
            tinkeredProperty.GuidString[guidIndex++] = "28c3772e-a214-4fe6-ae13-9ebb8b9196cf";
            tinkeredProperty.GuidString[guidIndex++] = "a45d9004-8108-4c2a-ab81-e381bbdf1405";
            tinkeredProperty.GuidString[guidIndex++] = "d548978f-7b79-41f0-9847-d6566a85dd76";
            tinkeredProperty.GuidString[guidIndex++] = "a0b6c789-ea40-4b5d-a15a-77f619692892";
            tinkeredProperty.GuidString[guidIndex++] = "36b70b22-01c1-4662-a25d-88e32bd09223";
            tinkeredProperty.GuidString[guidIndex++] = "b8858326-d9d9-4ef6-a8e0-6043296a6c54";
            tinkeredProperty.GuidString[guidIndex++] = "85fc52fd-5d86-4afd-85a5-d5da6376243c";
            // The price is stored per channel (here TK), unlike the single-channel entries
            // above, which call SetPrice without one.
            for (int j = 0; j < tinkeredProperty.Count; j++)
            {
                tinkeredProperty.SetPrice(j, Channel.TK, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[j])));
                tinkeredProperty.SetDelivery(j, GetDeliveryFromXML(tinkeredProperty.GuidString[j]));
                // The plate split is taken from plates[j] inside the loop, after price and
                // delivery.
                tinkeredProperty.SetPlateSplit(j, plates[j]);
            }
            hotExchanger.TP = tinkeredProperty;
            // Name is set directly here, whereas the single-record entries pass it through
            // SetInvariantValues.
            hotExchanger.Name = names.XB70L;
            hotExchanger.DyHot = dyHot;
            hotExchanger.DyCold = dyCold;
            hotExchanger.DyHot1 = dyHot1;
            hotExchanger.DyCold1 = dyCold1;
            hotExchanger.Sp = sp;
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            // Asymm is set on each XB70 entry, alongside the AddAsymmRecord call made for it.
            hotExchanger.Asymm = true;
            hotExchanger.crmName = this.m_crmNames.XB70L;
            hotExchanger.crmPtoType = names.Prefix;
            // ksi is 1.0 for all three entries; it is reassigned to the same value before each
            // one.
            hotExchanger.KSI = ksi;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            // connection is 2 for the XB70 entries and 1 for every other entry here.
            hotExchanger.connection = 2;
            hotExchanger.components = new string[] { KitConstant.L };
            hotExchanger.Features = features;
            // Weight is set through hotExchanger.TP after TP has been assigned, and the same
            // weights array is passed to all three entries.
            hotExchanger.TP.Weight = weights;
            hotExchanger.TP.tinkeredType = TinkeredType.Elnovex;
            hotExchanger.ChannelVolumeHot = channelVolumeHot;
            hotExchanger.ChannelVolumeCold = channelVolumeCold;
            // SetMaxChannels runs last, after the Dy values, name and records are set, whereas the
            // single-record entries call it right after SetInvariantValues.
            hotExchanger.SetMaxChannels();
            this.m_list.Add(hotExchanger);
            // A fresh HotExchanger for the M variant; the L entry is already in m_list.
            hotExchanger = new HotExchanger();
            hotExchanger.UseInROL = true;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.UseInWebAPI = true;
            // ksi is reset to the same value, 1.0.
            ksi = 1.0;
            plateFactor = 0.63;
            hydraulicDiameter = 0.4186;
            plateArea = 4.17537;
            exponent = -0.1;
            // TM coefficients for the M variant.
            hotExchanger.AddHotRecord(Channel.TM, plateFactor, wallFactor, channelCrossSectionArea, channelWidth, channelPitch, hydraulicDiameter, plateArea, exponent);
            // The asymmetric TM record keeps plateFactor and hydraulicDiameter, with plateArea
            // 5.86499 and exponent -0.16.
            plateFactor = 0.63;
            hydraulicDiameter = 0.4186;
            plateArea = 5.86499;
            exponent = -0.16;
            hotExchanger.AddAsymmRecord(Channel.TM, plateFactor, wallFactor, channelCrossSectionArea, channelWidth, channelPitch, hydraulicDiameter, plateArea, exponent);
            // A new TinkeredProperty of 12 for the M variant, filled the same way with its own
            // GUIDs.
            tinkeredProperty = this.CreateTinkeredProperty(12, 1);
            tinkeredProperty.deltaP = deltaP;
            guidIndex = 0;
            tinkeredProperty.GuidString[guidIndex++] = "b46105ca-5056-4b5f-970a-176d98011770";
            tinkeredProperty.GuidString[guidIndex++] = "caa08d2f-1f78-411e-9be6-0df1edcbd9ec";
            tinkeredProperty.GuidString[guidIndex++] = "1c13f4fe-e87f-4880-87ad-816cbd404e3d";
            tinkeredProperty.GuidString[guidIndex++] = "a96a9e2e-b0b4-4235-b062-ef67a524bb6b";
            tinkeredProperty.GuidString[guidIndex++] = "a9d3aae6-4726-45b1-b4c4-68abd2704dde";
            tinkeredProperty.GuidString[guidIndex++] = "e1dbd9d4-9be5-4f36-8b27-732d1ab9a1a8";
            tinkeredProperty.GuidString[guidIndex++] = "a61e727f-320e-4962-8f67-b799206d350c";
            tinkeredProperty.GuidString[guidIndex++] = "8d5813d8-5dd3-4617-9dd5-1ad2c265eb2b";
            tinkeredProperty.GuidString[guidIndex++] = "82b9be2b-e6ed-4658-9ca7-a322b1e73b87";
            tinkeredProperty.GuidString[guidIndex++] = "c8cb6559-c363-4158-acf9-915fb35d854a";
            tinkeredProperty.GuidString[guidIndex++] = "c4da68b3-6dec-44d4-8207-b72ff906688d";
            tinkeredProperty.GuidString[guidIndex++] = "d186b8a6-f719-4635-82c9-c9f16e29cb23";
            for (int k = 0; k < tinkeredProperty.Count; k++)
            {
                // The price is stored under TM to match this entry's channel record.
                tinkeredProperty.SetPrice(k, Channel.TM, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[k])));
                tinkeredProperty.SetDelivery(k, GetDeliveryFromXML(tinkeredProperty.GuidString[k]));
                tinkeredProperty.SetPlateSplit(k, plates[k]);
            }
            hotExchanger.TP = tinkeredProperty;
            // Name and crmName switch to the M variant; the Dy, Sp and volume values are the same
            // as for L.
            hotExchanger.Name = names.XB70M;
            hotExchanger.DyHot = dyHot;
            hotExchanger.DyCold = dyCold;
            hotExchanger.DyHot1 = dyHot1;
            hotExchanger.DyCold1 = dyCold1;
            hotExchanger.Sp = sp;
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            hotExchanger.Asymm = true;
            hotExchanger.crmName = this.m_crmNames.XB70M;
            hotExchanger.crmPtoType = names.Prefix;
            hotExchanger.KSI = ksi;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            hotExchanger.connection = 2;
            // components is KitConstant.M for this entry.
            hotExchanger.components = new string[] { KitConstant.M };
            // The same features object that was given to the L entry is passed here, so A to D and
            // the L16 frame table match.
            hotExchanger.Features = features;
            hotExchanger.TP.Weight = weights;
            hotExchanger.TP.tinkeredType = TinkeredType.Elnovex;
            hotExchanger.ChannelVolumeHot = channelVolumeHot;
            hotExchanger.ChannelVolumeCold = channelVolumeCold;
            hotExchanger.SetMaxChannels();
            this.m_list.Add(hotExchanger);
            // A new instance for the H variant, which uses TL.
            hotExchanger = new HotExchanger();
            hotExchanger.UseInROL = true;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.UseInWebAPI = true;
            ksi = 1.0;
            // H coefficients: plateFactor 0.66 and hydraulic diameter 0.37477 for the TL hot
            // record.
            plateFactor = 0.66;
            hydraulicDiameter = 0.37477;
            plateArea = 9.17532;
            exponent = -0.12;
            hotExchanger.AddHotRecord(Channel.TL, plateFactor, wallFactor, channelCrossSectionArea, channelWidth, channelPitch, hydraulicDiameter, plateArea, exponent);
            // The asymmetric TL record uses plateArea 10.34433 and exponent -0.15.
            plateFactor = 0.66;
            hydraulicDiameter = 0.37477;
            plateArea = 10.34433;
            exponent = -0.15;
            hotExchanger.AddAsymmRecord(Channel.TL, plateFactor, wallFactor, channelCrossSectionArea, channelWidth, channelPitch, hydraulicDiameter, plateArea, exponent);
            // Sized 12 for the H variant's GUIDs and splits.
            tinkeredProperty = this.CreateTinkeredProperty(12, 1);
            tinkeredProperty.deltaP = deltaP;
            guidIndex = 0;
            tinkeredProperty.GuidString[guidIndex++] = "a853fc75-9c13-4cc6-8bf1-d828fc707918";
            tinkeredProperty.GuidString[guidIndex++] = "8ae89a4d-a97e-4dcb-8f1d-40ed12a93675";
            tinkeredProperty.GuidString[guidIndex++] = "e2370eaa-076a-47c2-9f96-a18a57fd3beb";
            tinkeredProperty.GuidString[guidIndex++] = "951dd9fb-1dab-4578-82ea-be417f721841";
            tinkeredProperty.GuidString[guidIndex++] = "103aa5bd-8fdd-44a8-afdd-1d132d06f6b0";
            tinkeredProperty.GuidString[guidIndex++] = "d4924f6d-cc19-4d37-ad90-8d17cff91ad9";
            tinkeredProperty.GuidString[guidIndex++] = "b2aace16-dc68-4275-9aeb-7897cfaa4048";
            tinkeredProperty.GuidString[guidIndex++] = "1250e7e8-02fc-4383-89b4-2074f72575a4";
            tinkeredProperty.GuidString[guidIndex++] = "418ab515-e772-4a62-a756-4933f4ec3d0a";
            tinkeredProperty.GuidString[guidIndex++] = "0ef5eb83-cab2-4bc4-9422-2a8588badd58";
            tinkeredProperty.GuidString[guidIndex++] = "20e1db01-2188-4aeb-a003-4224e251415a";
            tinkeredProperty.GuidString[guidIndex++] = "0538955a-74c6-435f-a397-87dc8c5de876";
            for (int m = 0; m < tinkeredProperty.Count; m++)
            {
                // The price is stored under TL to match this entry's channel record.
                tinkeredProperty.SetPrice(m, Channel.TL, Convert.ToSingle(this.GetPriceFromXML(tinkeredProperty.GuidString[m])));
                tinkeredProperty.SetDelivery(m, GetDeliveryFromXML(tinkeredProperty.GuidString[m]));
                tinkeredProperty.SetPlateSplit(m, plates[m]);
            }
            hotExchanger.TP = tinkeredProperty;
            // H entry: a TL channel with KitConstant.H components; the other settings match L and
            // M.
            hotExchanger.Name = names.XB70H;
            hotExchanger.DyHot = dyHot;
            hotExchanger.DyCold = dyCold;
            hotExchanger.DyHot1 = dyHot1;
            hotExchanger.DyCold1 = dyCold1;
            hotExchanger.Sp = sp;
            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            hotExchanger.Asymm = true;
            hotExchanger.crmName = this.m_crmNames.XB70H;
            hotExchanger.crmPtoType = names.Prefix;
            hotExchanger.KSI = ksi;
            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            hotExchanger.connection = 2;
            hotExchanger.components = new string[] { KitConstant.H };
            hotExchanger.Features = features;
            hotExchanger.TP.Weight = weights;
            hotExchanger.TP.tinkeredType = TinkeredType.Elnovex;
            hotExchanger.ChannelVolumeHot = channelVolumeHot;
            hotExchanger.ChannelVolumeCold = channelVolumeCold;
            // As for L and M, SetMaxChannels runs after all values are set and just before the
            // entry is appended.
            hotExchanger.SetMaxChannels();
            // The three entries end up in m_list in the order L, M, H.
            this.m_list.Add(hotExchanger);
        }
    }
}
