/*
 * Builds two hot-exchanger entries and appends each to m_list. Add_HH_87 and Add_HH_130 each reset
 * m_dictionaryPlateMaterial, run their Create_ method and attach allComponents and that
 * dictionary. Each then adds TL, TM and TK channel records, invariant sizes, flange data, weight,
 * price and delivery tables, and eight-variant frame kits for the 10, 16 and 25 series. Weights
 * come from the XML readers when m_bWeightXML is set and from literal tables otherwise, while
 * prices and delivery always come from the XML readers through GetValue keys. Both methods work on
 * the shared instance fields of the partial Solver class, so the field values at call time decide
 * what each exchanger receives.
 */
using System;
using TalveNex;
using Utility;

/// Краткое описание класса продукции и расчета

/// This class includes 2 heat exchanger models nn-87/130

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Keeps the HH_87 geometry in local variables, so the same plate width, gap and slice
        /// lengths feed all three channel records and the channel volume at the end; the finished
        /// exchanger is appended to m_list.
        /// </summary>
        void Add_HH_87()
        {
            var hh87 = new HotExchanger();
            // A fresh dictionary is assigned before Create_HH_87 runs, and whatever the field
            // holds after that call is what hh87 receives through PlateMaterialDictionary, so this
            // assignment must stay ahead of both.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            Create_HH_87();
            // The features object collects A to E and the L10, L16 and L25 lengths set further
            // down; it is attached to hh87 only near the end.
            var features = CreateHotFeatures();
             
            // allComponents is a shared field read after Create_HH_87 has run; moving this
            // assignment above that call would attach whatever the field held before.
            hh87.components = allComponents;
            hh87.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // Of the five availability flags only UseInCRM is true for this model, whereas
            // Add_HH_130 turns all five on.
            hh87.UseInROL = false;
            hh87.UseOfflineSolvotro = false;
            hh87.UseOfflineDorrevia = false;
            hh87.UseInCRM = true;
            hh87.UseInWebAPI = false;

            // These locals are passed to every AddHotRecord call below and reused for
            // ChannelVolumeHot and ChannelVolumeCold, so changing one alters all three records and
            // the volume together.
            double LShliceHot = 1.844;
            double LShliceCold = 0.446;
            double deltaChannel = 0.0038;

            double DyHot = 0.9;
            double DyCold = 0.15;
            double plateWidth = 0.43;

            double Ksi = 1.114;

            // deltaW, deltaL, hl_hot and hl_cold are reassigned before each record; deltaL stays
            // 0.74 for all three, while deltaW falls from 0.231 to 0.148 to 0.09.
            double deltaL, deltaW;
            deltaW = 0.231;
            deltaL = 0.74;

            var hl_hot = 5.803;
            var hl_cold = -0.0500;
            // Argument order is channel, deltaL, plateWidth, deltaChannel, LShliceCold,
            // LShliceHot, deltaW, hl_hot, hl_cold; Add_HH_130 passes its literals in this same
            // order.
            hh87.AddHotRecord(Channel.TL, deltaL, plateWidth, deltaChannel, LShliceCold, LShliceHot, deltaW, hl_hot, hl_cold);

            deltaW = 0.148;
            deltaL = 0.74;
            hl_hot = 1.178;
            hl_cold = 0.0;
            hh87.AddHotRecord(Channel.TM, deltaL, plateWidth, deltaChannel, LShliceCold, LShliceHot, deltaW, hl_hot, hl_cold);

            deltaW = 0.09;
            deltaL = 0.74;
            hl_hot = 0.706;
            hl_cold = -0.050;
            hh87.AddHotRecord(Channel.TK, deltaL, plateWidth, deltaChannel, LShliceCold, LShliceHot, deltaW, hl_hot, hl_cold);

            // SetInvariantValues receives DyCold (0.15) before DyHot (0.9); DyHot1 and DyCold1 are
            // then both set to the cold value 0.15.
            hh87.SetInvariantValues(m_bigSize.HH_87, DyCold, DyHot);

            hh87.DyHot1 = hh87.DyCold1 = DyCold;
            hh87.KSI = Ksi;

            hh87.crmName = m_crmNames.HH_87;
            hh87.guid = new Guid("0FAD4EB8-7F40-4F02-81E0-E613D8B73DB1");

            // The first Dns entry, 0.15, equals DyCold; the remaining entries run 0.05, 0.065,
            // 0.08, 0.1, 0.125.
            hh87.Dns = new double[] { 0.15, 0.05, 0.065, 0.08, 0.1, 0.125 };
            SetFlanceAllPrice(hh87);
            // Three-slot arrays here and below follow one pattern: the first two slots read the
            // same key (FlanceWrapper_15 here) and the third reads a different one
            // (FlanceWrapper_05).
            hh87.FlanceWrapperPrice = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_05))
            };
            // FlanceWrapperDelivery is an int[], so GetDeliveryFromXML must yield a value
            // assignable to int, while the price reader fills a double[].
            SetFlanceAllDelivery(hh87);
            hh87.FlanceWrapperDelivery = new int[]
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_05))
            };
            // With m_bWeightXML set, flange weights come from SetFlanceAllWeight and the XML
            // reader; otherwise FlanceWeight and FlanceWrapperWeight come from the fixed tables
            // below. Price and delivery above have no such fallback.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hh87);
                hh87.FlanceWrapperWeight = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_05))
                };
            }
            else
            {
                hh87.FlanceWeight = new double[] { 6.62, 7.81, 9.4 };
                hh87.FlanceWrapperWeight = new double[] { 0.066, 0.066, 0.075 };
            }
            
            // GetDeltaArray takes three integers per plate material; Titan is the only material
            // here given -1 in the third position, and its weight and price rows below also carry
            // 0.0 in their third slot.
            hh87.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 5, 6));
            hh87.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
            hh87.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, -1));
            hh87.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 5, 6));

            // One Furniture variable is reused, but a new instance is created at the start of each
            // region, so FWeight, FPrice and FDelivery end up as three separate objects; without
            // the new Furniture() the price and delivery regions would overwrite the weight
            // tables.
            Furniture furniture;
            furniture = new Furniture();

            #region Weight

            if (m_bWeightXML)
            {
                furniture.AISI = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316l)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316l)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316nos)) 
                };
                furniture.AISI304 = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304l)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304l)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304nos)) 
                };
                furniture.SMO = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254ns)) 
                };
                // Titan reads two different keys, Titan_F and Titan_N, where the other materials
                // repeat one key in their first two slots.
                furniture.Titan = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_F)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_N)), 
                    0.0 
                };

                // Wrappers reads two different keys and leaves the third slot 0.0, while the fixed
                // table in the else branch does give a third weight, 0.6.
                furniture.Wrappers = new double[] 
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Wrappers_AISI_316_Titan)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Wrappers_SMO_254)), 
                    0.0 
                };
            }
            else
            {
                furniture.AISI = new double[] { 3.53, 3.53, 4.23 };
                // AISI304 and AISI share one array instance, as do Titan and SMO two lines further
                // on, so writing an element through one field changes the other.
                furniture.AISI304 = furniture.AISI;
                furniture.SMO = new double[] { 3.53, 4.23, 4.23 };
                furniture.Titan = furniture.SMO;
                furniture.Wrappers = new double[] { 0.187, 0.192, 0.6 };
            }
            hh87.FWeight = furniture;
            #endregion

            #region Price

            furniture = new Furniture();


            furniture.AISI = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316l)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316l)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316nos)) 
            };
            furniture.AISI304 = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304l)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304l)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304nos)) 
            };
            furniture.SMO = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254ns)) 
            };
            furniture.Titan = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_F)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_N)), 
                0.0 
            };
            furniture.Wrappers = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Wrappers_AISI_316_Titan)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Wrappers_SMO_254)), 
                0.0 
            };

            // Plate dictionaries take four slots, which by their keys line up with numbers 2, 3, 4
            // and 5; no Number_5 key is read for this model, so the fourth slot is 0.0.
            FillDictPlate(furniture.dicPlateAISI316, new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_2)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_3)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_4)), 
                0.0 
            });
            // new double[4] is four zeros, so no SMO_254 plate values are read for this model,
            // here or in the delivery region.
            FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            FillDictPlate(furniture.dicPlateTitan, new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_2)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_3)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_4)), 
            0.0 
            });
            FillDictPlate(furniture.dicPlateAISI304, new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_2)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_3)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_4)),
                0.0
            });

            hh87.FPrice = furniture;

            #endregion

            #region Delivery

            // Delivery mirrors the price region key for key; the int results of GetDeliveryFromXML
            // are stored in these double arrays by implicit conversion.
            furniture = new Furniture();

            furniture.AISI = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316l)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316l)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316nos)) 
            };
            furniture.AISI304 = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304l)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304l)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304nos))
            };
            furniture.SMO = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254ns)) 
            };
            furniture.Titan = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_F)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_N)),
                0.0 
            };
            furniture.Wrappers = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Wrappers_AISI_316_Titan)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Wrappers_SMO_254)),
                1.0 
            };

            FillDictPlate(furniture.dicPlateAISI316, new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_2)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_4)), 
                0.0 
            });
            FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            FillDictPlate(furniture.dicPlateTitan, new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_2)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_4)),
                0.0 
            });
            FillDictPlate(furniture.dicPlateAISI304, new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_2)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_4)),
                0.0
            });

            hh87.FDelivery = furniture;

            #endregion

            features.A = 608;
            features.B = 2348;
            features.C = 296;
            features.D = 1694;
            features.E = 275;

            // VarComplectSize 8 matches the length of every per-series table that follows: the low
            // and high frame bounds, the eight kit GUIDs, the eight doubles and the eight L
            // values.
            hh87.VarComplectSize = 8;
            // Low and high bounds form contiguous ranges with no gaps or overlaps, since each high
            // bound is one less than the next low bound (40/41, 113/114 … 477/478). A value of
            // 150, for example, lies in the third range, 114 to 168.
            hh87.LowFrame10 = new int[] { 0, 41, 114, 169, 205, 296, 387, 478 };
            // Only the top of the last range depends on m_bLongFrame: 700 when it is set, 659
            // otherwise. The 16 series below keeps 659 fixed.
            hh87.HighFrame10 = new int[] { 40, 113, 168, 204, 295, 386, 477, m_bLongFrame ? 700 : 659 };
            // SetComplect10 receives a sketch GUID, eight kit GUIDs, a 0 and eight doubles. The 16
            // series reuses these same eight GUIDs, and its doubles are these plus 150 (935
            // becomes 1085, 1200 becomes 1350).
            SetComplect10(hh87, "5bd3a6a0-7396-40d4-84e2-a534ec50c04d", new string[] 
            {            
                "0b6a78dc-dca2-4f08-ad08-2d2eacea2250",
                "ce3ae213-8937-4895-8220-10de79fd355c",
                "ee2e7cbe-b324-4f35-b488-685c78dfda03",
                "928b3e5c-4908-4f20-ab82-c0eaf49cc319",
                "10be8c05-c8c3-45ae-8c74-17fab29c7151",
                "fe86b28b-376f-4213-afd5-44de84dd6a03",
                "9d752a25-2904-4025-b138-d193b4d278e6",
                "fef5cff6-a73b-4777-aa29-f4828de31c76" 
           },
            0,
            new double[] { 935, 955, 980, 995, 1035, 1080, 1120, 1200 }
            );
            // Each L entry is a base length from 600 to 4000 plus this offset, so L10 runs 857,
            // 1257, 1557 … 4257. The offset is 257 here, 267 for L16 and 282 for L25.
            int offsetToOutput = 257;
            features.L10 = new int[] 
            { 
                600 + offsetToOutput, 
                1000 + offsetToOutput, 
                1300 + offsetToOutput, 
                1500 + offsetToOutput, 
                2000 + offsetToOutput, 
                2500 + offsetToOutput, 
                3000 + offsetToOutput, 
                4000 + offsetToOutput
            };

            hh87.LowFrame16 = new int[] { 0, 41, 114, 169, 205, 296, 387, 478 };
            hh87.HighFrame16 = new int[] { 40, 113, 168, 204, 295, 386, 477, 659 };
            SetComplect16(hh87, "7d44a999-2257-4266-b043-62b06e0f4bbf", new string[] 
            {            
                "0b6a78dc-dca2-4f08-ad08-2d2eacea2250",
                "ce3ae213-8937-4895-8220-10de79fd355c",
                "ee2e7cbe-b324-4f35-b488-685c78dfda03",
                "928b3e5c-4908-4f20-ab82-c0eaf49cc319",
                "10be8c05-c8c3-45ae-8c74-17fab29c7151",
                "fe86b28b-376f-4213-afd5-44de84dd6a03",
                "9d752a25-2904-4025-b138-d193b4d278e6",
                "fef5cff6-a73b-4777-aa29-f4828de31c76" 
           },
            0,
            new double[] { 1085, 1105, 1130, 1145, 1185, 1230, 1270, 1350 }
            );
            offsetToOutput = 267;
            features.L16 = new int[] 
            { 
                600 + offsetToOutput, 
                1000 + offsetToOutput, 
                1300 + offsetToOutput, 
                1500 + offsetToOutput, 
                2000 + offsetToOutput, 
                2500 + offsetToOutput, 
                3000 + offsetToOutput, 
                4000 + offsetToOutput
            };

            // The 25 series has its own ranges and kit GUIDs but the same eight doubles as the 16
            // series.
            hh87.LowFrame25 = new int[] { 0, 41, 110, 163, 199, 289, 378, 467 };
            hh87.HighFrame25 = new int[] { 40, 109, 162, 198, 288, 377, 466, 645 };
            SetComplect25(hh87, "113d8a95-d5e1-421e-a042-e773ca6443fd", new string[] 
            {            
                "ea28eb96-2c5f-40e4-a16c-d67760f4e736",
                "a0b056d6-5da0-41cb-9820-be878cf71c31",
                "cee4778a-e6af-40ec-9f3c-a19d129fe740",
                "b03b73ef-9184-4458-ab3f-787042a6fd3c",
                "33ef48de-a679-49e4-aa71-4eeb72f05fe5",
                "aa36ef0d-7c65-4f22-8dcf-ec30e0c48e78",
                "ef8e309b-b641-4852-8178-d3682193c815",
                "5daa9d97-514c-4961-9685-ee865df73764" 
            },
            0,
            new double[] { 1085, 1105, 1130, 1145, 1185, 1230, 1270, 1350 }
            );
            offsetToOutput = 282;
            features.L25 = new int[] 
            { 
                600 + offsetToOutput, 
                1000 + offsetToOutput, 
                1300 + offsetToOutput, 
                1500 + offsetToOutput, 
                2000 + offsetToOutput, 
                2500 + offsetToOutput, 
                3000 + offsetToOutput, 
                4000 + offsetToOutput
            };

            features.A = 608;
            features.B = 2348;
            features.C = 296;
            features.D = 1694;
            features.E = 275;

            hh87.FrameType = FrameComposition.TC;
            hh87.Features = features;
            // Channel volume is the product of the two slice lengths and the gap: 1.844 × 0.446 ×
            // 0.0038 ≈ 0.003125. The hot and cold sides get the same value.
            hh87.ChannelVolumeHot = hh87.ChannelVolumeCold = LShliceHot * LShliceCold * deltaChannel;

            // SetMaxChannels runs after the records, frames, features and volumes are all
            // assigned, and the exchanger is added to m_list only after it.
            hh87.SetMaxChannels();

            // m_list is appended to, so entries appear in the order in which the Add_ methods are
            // called.
            m_list.Add(hh87);
        }

        /// <summary>
        /// Follows the same build sequence as Add_HH_87, but channel geometry is passed as
        /// literals, most material rows are filled through helper methods, and the channel gap
        /// depends on m_bOldParam.
        /// </summary>
        void Add_HH_130()
        {
            var hh130 = CreateHotExchanger();
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            Create_HH_130();

            var features = CreateHotFeatures();

            hh130.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            hh130.components = allComponents;

            // All five availability flags are on, and a web address is set, which Add_HH_87 does
            // not do.
            hh130.UseInROL = true;
            hh130.UseOfflineSolvotro = true;
            hh130.UseOfflineDorrevia = true;
            hh130.UseInCRM = true;
            hh130.UseInWebAPI = true;
            hh130.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-130";

            // The two branches differ only in the fourth argument, the channel gap: 0.0025 when
            // m_bOldParam is set, 0.0026 otherwise. Plate width 0.33 and slice lengths 0.595 and
            // 2.091 are the same in both.
            if (m_bOldParam)
            {
                hh130.AddHotRecord(Channel.TL, 0.684, 0.33, 0.0025, 0.595, 2.091, 0.392, 3.4, -0.0575);
                hh130.AddHotRecord(Channel.TM, 0.674, 0.33, 0.0025, 0.595, 2.091, 0.288, 2.55, -0.13);
                hh130.AddHotRecord(Channel.TK, 0.645, 0.33, 0.0025, 0.595, 2.091, 0.252, 1.270, -0.1463);
            }
            else
            {
                hh130.AddHotRecord(Channel.TL, 0.684, 0.33, 0.0026, 0.595, 2.091, 0.392, 3.4, -0.0575);
                hh130.AddHotRecord(Channel.TM, 0.674, 0.33, 0.0026, 0.595, 2.091, 0.288, 2.55, -0.13);
                hh130.AddHotRecord(Channel.TK, 0.645, 0.33, 0.0026, 0.595, 2.091, 0.252, 1.270, -0.1463);
            }
            
            
            // DyCold 0.2 and DyHot 1.33 go in the same order as in Add_HH_87; DyHot1 and DyCold1
            // are then both set to 0.212, a value not passed to SetInvariantValues.
            hh130.SetInvariantValues(m_bigSize.HH_130, 0.2, 1.33);
            hh130.DyHot1 = hh130.DyCold1 = 0.212;
            hh130.KSI = 1.1;

            hh130.crmName = m_crmNames.HH_130;
            hh130.guid = new Guid("f7e18be9-9b7f-466e-b07e-154ea9272c43");

            // The first Dns entry, 0.2, equals the cold diameter passed to SetInvariantValues.
            hh130.Dns = new double[] { 0.2, 0.1, 0.125, 0.15 };
            SetFlanceAllPrice(hh130);
            hh130.FlanceWrapperPrice = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_05)) 
            };
            SetFlanceAllDelivery(hh130);
            hh130.FlanceWrapperDelivery = new int[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_05)) 
            };
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hh130);
                hh130.FlanceWrapperWeight = new double[] 
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_15)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapper_05))
                };
            }
            else
            {
                hh130.FlanceWeight = new double[] { 8.05, 10.1, 13.34 };
                hh130.FlanceWrapperWeight = new double[] { 0.086, 0.086, 0.105 };
            }
            
            // SMO_254 and Titan get -1 in the third position here, while both AISI grades get 7.
            hh130.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            hh130.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, -1));
            hh130.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            hh130.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, 7));

            Furniture furniture;

            #region Weight

            furniture = new Furniture();
            if (m_bWeightXML)
            {
                // The helpers take the XML reader as a StringToDouble or StringToInt delegate, so
                // the same SetAisi316 and SetAisi304 calls fill weight, price or delivery rows
                // depending on which reader is passed in.
                SetAisi316(new StringToDouble(GetWeightFromXML), furniture);
                SetAisi304(new StringToDouble(GetWeightFromXML), furniture);

                // SMO here reads SMO_254f and SMO_254sf and leaves the third slot 0.0, whereas
                // Add_HH_87 reads SMO_254sf twice and SMO_254ns third.
                furniture.SMO = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254f)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                    0.0 
                };
                furniture.Titan = new double[] 
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_F)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_N)), 
                    0.0 
                };

                SetWrappersAll(new StringToDouble(GetWeightFromXML), furniture);
            }
            else
            {
                // One array backs AISI, AISI304, SMO and Titan, so all four report the weights 5,
                // 6, 6 and share any change.
                furniture.AISI = new double[] { 5, 6, 6 };
                furniture.AISI304 = furniture.AISI;
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[] { 0.21, 0.215, 0.328 };
            }
            hh130.FWeight = furniture;
            #endregion

            #region Price

            furniture = new Furniture();
            
            SetAisi316(new StringToDouble(GetPriceFromXML), furniture);
            SetAisi304(new StringToDouble(GetPriceFromXML), furniture);

            furniture.SMO = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254f)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                0.0 
            };
            furniture.Titan = new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_F)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_N)), 
                0.0 
            };

            SetWrappersAll(new StringToDouble(GetPriceFromXML), furniture);

            // Slot one is 0 because no Number_2 key is read for AISI_316, SMO_254 or Titan in this
            // model; only AISI304 fills all four slots, Number_2 to Number_5, and SMO_254 also has
            // 0 in its fourth slot.
            FillDictPlate(furniture.dicPlateAISI316, new double[] 
            {
                0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_3)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_4)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_5)) 
            });
            FillDictPlate(furniture.dicPlateSMO254, new double[] 
            {
                0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_Number_3)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_Number_4)),
                0
            });
            FillDictPlate(furniture.dicPlateTitan, new double[] 
            { 
                0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_3)),                
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_4)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_5)) 
            });
            FillDictPlate(furniture.dicPlateAISI304, new double[] 
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_2)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_3)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_4)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_5)) 
            });

            hh130.FPrice = furniture;

            #endregion

            #region Delivery

            furniture = new Furniture();

            SetAisi316(new StringToInt(GetDeliveryFromXML), furniture);
            SetAisi304(new StringToInt(GetDeliveryFromXML), furniture);

            // Delivery values here are ints from GetDeliveryFromXML stored in double arrays by
            // implicit conversion, as in the plate dictionaries below.
            furniture.SMO = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254f)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254sf)),
                0.0 
            };
            furniture.Titan = new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_F)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_N)), 
                0.0 
            };

            SetWrappers(new StringToInt(GetDeliveryFromXML), furniture);

            FillDictPlate(furniture.dicPlateAISI316, new double[] 
            {
                0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_4)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_Number_5))
            });
            FillDictPlate(furniture.dicPlateSMO254, new double[] 
            {
                0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_Number_4)),
                0
            });
            FillDictPlate(furniture.dicPlateTitan, new double[] 
            {
                0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_4)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan_Number_5)) 
            });
            FillDictPlate(furniture.dicPlateAISI304, new double[] 
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_2)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_3)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_4)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304_Number_5))
            });

            hh130.FDelivery = furniture;

            #endregion

            // As for HH_87, there are eight variants per series and the ranges are contiguous
            // (66/67, 139/140 … 502/503); the top bound of the 10 series is a fixed 684, with no
            // m_bLongFrame switch.
            hh130.VarComplectSize = 8;

            hh130.LowFrame10 = new int[] { 0, 67, 140, 194, 231, 321, 412, 503 };
            hh130.HighFrame10 = new int[] { 66, 139, 193, 230, 320, 411, 502, 684 };
			// guidSketch is reassigned for each series, and the 25 series sets it to the same
			// value as the 16 series.
			var guidSketch="6cab71d8-8e82-4d40-a436-6213cb7ac30e";
			
			SetComplect10(hh130, guidSketch, new string[] 
            {            
                "c7ccb9c5-9862-4be0-bd97-1833a1fed438",
                "8a5239a0-b9f7-45b2-a713-c10139db5838",
                "592a69a3-b0aa-453b-aa40-4faeaa7d896b",
                "f029657d-13f5-4af9-8fc0-42e2b573d735",
                "352b6f8c-51ce-4383-bf6a-b692d5aa3fba",
                "79ab1a05-6ace-4b79-a738-33085978c4e1",
                "d17fcfff-1716-44af-b2e6-aa4eee3ebea6",
                "d91fe7b8-2063-425f-bb56-8c9606886acc" 
            },
            0,
            new double[] 
            {
                1846, 1915, 1968, 2003, 2090, 2177, 2264, 2439
            }
            );
            // With offset 225, L10 runs 825, 1225, 1525 … 4225; L16 uses 235, giving 835 … 4235.
            int offsetToOutput = 225;
            features.L10 = new int[] 
            {
                600 + offsetToOutput, 
                1000 + offsetToOutput, 
                1300 + offsetToOutput, 
                1500 + offsetToOutput, 
                2000 + offsetToOutput, 
                2500 + offsetToOutput, 
                3000 + offsetToOutput, 
                4000 + offsetToOutput
            };

            hh130.LowFrame16 = new int[] { 0, 65, 132, 185, 221, 310, 399, 489 };
            hh130.HighFrame16 = new int[] { 64, 131, 184, 220, 309, 398, 488, 667 };
			guidSketch="457f1460-cfc4-4a20-aa3d-1ff9d0c228f7";
			
			SetComplect16(hh130, guidSketch, new string[] 
            {            
                "11ccc300-a8ec-43c3-b5a2-876e6b46b2f5",
                "fd96f6ca-72e3-47f2-ad3d-fda70a433ad4",
                "edfbfece-a57b-4a97-a144-8c7174400f9b",
                "ab60f475-3fe0-4cd9-817e-0f893094c27a",
                "e83710f8-eb71-427d-b0a7-dd07509db1ec",
                "746cc496-1240-4ea1-a885-7252f28d5004",
                "12da10e3-7902-4975-83bb-70c7268ad655",
                "d4953bbc-3a09-4b42-a83c-60fdfe42af79" 
           },
            0,
            new double[] { 2055, 2090, 2140, 2175, 2240, 2365, 2450, 2295 }
            );
            offsetToOutput = 235;
            features.L16 = new int[] 
            { 
                600 + offsetToOutput, 
                1000 + offsetToOutput, 
                1300 + offsetToOutput, 
                1500 + offsetToOutput, 
                2000 + offsetToOutput, 
                2500 + offsetToOutput, 
                3000 + offsetToOutput, 
                4000 + offsetToOutput
            };

            hh130.LowFrame25 = new int[] { 0, 42, 114, 167, 203, 292, 381, 471 };
            hh130.HighFrame25 = new int[] { 41, 113, 166, 202, 291, 380, 470, 649 };
			guidSketch="457f1460-cfc4-4a20-aa3d-1ff9d0c228f7";
			
			// SetComplect25 receives the same sketch GUID, the same eight kit GUIDs and the same
			// eight doubles as SetComplect16, while its frame ranges above differ.
			SetComplect25(hh130, guidSketch, new string[] 
            {
                "11ccc300-a8ec-43c3-b5a2-876e6b46b2f5",
                "fd96f6ca-72e3-47f2-ad3d-fda70a433ad4",
                "edfbfece-a57b-4a97-a144-8c7174400f9b",
                "ab60f475-3fe0-4cd9-817e-0f893094c27a",
                "e83710f8-eb71-427d-b0a7-dd07509db1ec",
                "746cc496-1240-4ea1-a885-7252f28d5004",
                "12da10e3-7902-4975-83bb-70c7268ad655",
                "d4953bbc-3a09-4b42-a83c-60fdfe42af79"              
            },
            0,
            new double[] 
            { 
                2055, 
                2090, 
                2140, 
                2175, 
                2240, 
                2365, 
                2450, 
                2295 
            }
            );

            // Although written as literals, these equal the same 600 to 4000 bases plus 265 (600 +
            // 265 = 865, 4000 + 265 = 4265), whereas L10 and L16 add an offset variable.
            features.L25 = new int[] 
            { 
                865, 
                1265, 
                1565,
                1765,
                2265,
                2765,
                3265,
                4265 
            };

            hh130.FrameType = FrameComposition.TC;

            features.A = 770;
            features.B = 2697;
            features.C = 395;
            features.D = 1891;
            features.E = 314;

            hh130.Features = features;

            // This is a fixed literal rather than a product of the record arguments as in
            // Add_HH_87, so changing the gap or slice lengths passed above leaves it unchanged.
            hh130.ChannelVolumeHot = hh130.ChannelVolumeCold = 0.00311;

            hh130.SetMaxChannels();

            // As in Add_HH_87, the exchanger is added to m_list only after SetMaxChannels.
            m_list.Add(hh130);
        }
      
    }
}
