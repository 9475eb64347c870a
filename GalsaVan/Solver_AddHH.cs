/*
 * Builds two heat-exchanger models, HH_44 and HH_36, and appends each to m_list. Each Add method
 * fills one newly created exchanger in a fixed sequence: base flags and hydraulic records,
 * invariant values, flange prices, deliveries and weights, then three separate Furniture tables
 * for plate weight, price and delivery, then five-band kits for frames 10, 16 and 25, and last the
 * dimensions. m_bWeightXML selects between weights read through GetWeightFromXML and fixed
 * constants. Because m_dictionaryPlateMaterial is a shared field, each method replaces it with a
 * new dictionary and runs its Create_ method before any GetValue lookup.
 */
using System;
using TalveNex;
using Utility;
namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region HH

        #region 44

        /// <summary>
        /// Assembles the complete HH_44 exchanger. Every value set below goes into the local
        /// hotExchanger or hotFeatures, and nothing reaches m_list until the final Add call.
        /// </summary>
        private void Add_HH_44()
        {
            // Every later assignment in this method goes to this one object, so the steps below
            // may run in any order until SetMaxChannels and the Add to m_list at the end.
            var hotExchanger = CreateHotExchanger();
            // The field is given a new dictionary rather than cleared. An exchanger built earlier
            // keeps its reference to its own dictionary, so this model's entries cannot leak into
            // it.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            // Runs after the new dictionary exists, and before the exchanger receives that
            // dictionary and before any GetValue lookup further down.
            Create_HH_44();

            string rama;
            string[] gasketArray;
            var hotFeatures = CreateHotFeatures();
            // Three different Furniture objects pass through this one variable: weight, then
            // price, then delivery. Each block creates a new instance, so the three tables never
            // share arrays.
            Furniture furniture = null;

            // base
            hotExchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            // The exchanger starts with all five usage flags off.
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = false;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;

            // Gives the exchanger the shared component collection before the hydraulic records are
            // added.
            hotExchanger.components = allComponents;
            // One record per channel type, with the same argument order in all three. Only the
            // channel type, the last three coefficients and the first one differ between TL,
            // TM and TK.
            hotExchanger.AddHotRecord(Channel.TL, 0.71, 0.43, 0.0023, 0.226, 1.386, 0.248, 9.543, -0.15);
            hotExchanger.AddHotRecord(Channel.TM, 0.69, 0.43, 0.0023, 0.226, 1.386, 0.175, 2.818, -0.15);
            hotExchanger.AddHotRecord(Channel.TK, 0.7, 0.43, 0.0023, 0.226, 1.386, 0.087, 1.403, -0.2);

            // The 0.065 passed here is the same figure used for DyHot1, DyCold1 and Dns just
            // below. If you change one, change the others so they stay the same.
            hotExchanger.SetInvariantValues(m_standartNames.HH_44, 0.065, 0.45);
            // The chained assignment gives the hot side and the cold side the same 0.065.
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = 0.065;
            hotExchanger.KM = 1;
            hotExchanger.KP = 1;
            hotExchanger.KSI = 1.114;
            hotExchanger.crmName = m_crmNames.HH_44;
            // A fixed literal, so the model has the same identity on every run. It must stay
            // different from the GUID used for HH_36.
            hotExchanger.guid = new Guid("9F21D602-1D8A-4487-8ECD-93FA090AB279");
            hotExchanger.Dns = new double[] { 0.065 };

            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;

            // The flange arrays have three slots: AISI304 in slot 0, AISI316 in slot 1, and 0 in
            // the third slot.
            hotExchanger.FlancePrice = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceAisi304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceAisi316)), 0 };
            hotExchanger.FlanceWrapperPrice = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi316)), 0 };

            // Deliveries use the same slot order as the prices, but they are held as int rather
            // than double.
            hotExchanger.FlanceDelivery = new int[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceAisi304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceAisi316)), 0 };
            hotExchanger.FlanceWrapperDelivery = new int[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi316)), 0 };

            // When weights come from XML, both flange weight arrays are left at three zeros,
            // because new double[3] is zero-filled. Otherwise the fixed figures below are used.
            if (m_bWeightXML)
            {
                hotExchanger.FlanceWeight = new double[3];
                hotExchanger.FlanceWrapperWeight = new double[3];
            }
            else
            {
                hotExchanger.FlanceWeight = new double[] { 2.8, 3.42, 0 };
                hotExchanger.FlanceWrapperWeight = new double[] { 0.033, 0.033, 0 };
            }

            // AISI_316 and AISI_304 get the same delta arguments (4, 4, -1), Titan gets (5, 6,
            // -1), and SMO_254 passes -1 in all three positions.
            hotExchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 4, -1));
            hotExchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(-1, -1, -1));
            hotExchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, -1));
            hotExchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(4, 4, -1));

            // вес
            furniture = new Furniture();

            // Chooses where plate weights come from: the XML reader when m_bWeightXML is set,
            // otherwise the constants in the else branch.
            if (m_bWeightXML)
            {
                // Both slots read the WeightPlateAISI316 key, so slot 0 and slot 1 hold equal
                // values, and the third slot is 0.
                furniture.AISI = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 0 };
                furniture.AISI304 = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 0 };

                // SMO weights stay at three zeros in the XML branch.
                furniture.SMO = new double[3];
                furniture.Titan = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 };
                // The reader is passed as a method group, so the wrapper weights are read the same
                // way as the plate weights above.
                SetWrappersAll(GetWeightFromXML, furniture);
            }
            else
            {
                // A single array is shared by reference across AISI, AISI304, SMO and Titan.
                // Writing one element of it changes all four tables.
                furniture.AISI = new double[] { 1.03, 1.03, 1.03 };
                furniture.AISI304 = furniture.AISI;
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[] { 0.096, 0.094, 0.158 };
            }
            // The weight table is complete here. The variable is reassigned on the next step, but
            // the exchanger keeps this instance.
            hotExchanger.FWeight = furniture;

            // цена на пластину начинается здесь
            furniture = new Furniture();
            // The price block reads the same WeightPlate keys as the weight block, but passes them
            // through GetPriceFromXML.
            furniture.AISI = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 0 };
            furniture.AISI304 = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 0 };
            furniture.SMO = new double[3];
            furniture.Titan = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 };
            SetWrappersAll(GetPriceFromXML, furniture);
            // The per-plate dictionaries take four slots, not three. Here the AISI316 entry reads
            // the 316 and 317 keys, while furniture.AISI above reads the 316 key twice.
            FillDictPlate(furniture.dicPlateAISI316, new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 0, 0 });
            // The SMO254 dictionary is filled with four zeros.
            FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            // The Titan dictionary is shifted by one: slot 0 is 0, and the two titan keys fill
            // slots 1 and 2.
            FillDictPlate(furniture.dicPlateTitan, new double[] { 
                0, 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 });
            // The AISI304 dictionary reads the 304 and 304L keys, while furniture.AISI304 above
            // reads the 304 key twice.
            FillDictPlate(furniture.dicPlateAISI304, new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 0, 0 });

            // The price table is complete. A new Furniture is created next for deliveries.
            hotExchanger.FPrice = furniture;
            // цена на пластину заканчивается здесь

            // сроки на пластину начинается здесь
            furniture = new Furniture();
            // In this block, the third slot of the AISI delivery array is 1, while the third slots
            // of AISI304 and Titan are 0.
            furniture.AISI = new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 1 };
            furniture.AISI304 = new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 0 };
            furniture.SMO = new double[3];
            furniture.Titan = new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 };
            // This runs in the delivery block and passes the delivery reader, so the wrapper values
            // stored in FDelivery come from GetDeliveryFromXML.
            SetWrappersAll(x => GetDeliveryFromXML(x), furniture);
            // The delivery dictionaries repeat the key layout of the price dictionaries, with
            // GetDeliveryFromXML as the reader.
            FillDictPlate(furniture.dicPlateAISI316, new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 0, 0 });
            FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            FillDictPlate(furniture.dicPlateTitan, new double[] { 
                0, 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 });
            FillDictPlate(furniture.dicPlateAISI304, new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 0, 0 });

            // The delivery table is complete, so the exchanger now holds three separate Furniture
            // objects.
            hotExchanger.FDelivery = furniture;
            // сроки на пластину заканчиваются здесь
            hotExchanger.VarComplectSize = 5;

            #region Фрейм10
            
            // The low and high arrays pair up by index into five contiguous bands: 11–35, 36–55,
            // 56–75, 76–105 and 106–155. Each high value is one below the next low value. Five
            // bands match the kit size of 5 set just above.
            hotExchanger.LowFrame10 = new [] { 11, 36, 56, 76, 106 };
            hotExchanger.HighFrame10 = new int[] { 35, 55, 75, 105, 155 };

            // Rubber
            rama = "c1b54566-a483-493d-8c50-847ff571f220";

            // Five gasket IDs, one per band. The count must match the five bands and the five
            // values passed to SetComplect10.
            gasketArray = new[]
                              {
                                  "ac8f86fd-43c5-414f-b6a9-e94c5cf9f34c", 
                                  "f7905c73-9495-443a-8ed2-751d6db98c6a", 
                                  "5e926794-f06f-4cd2-8a36-33d5bb29c51a","1a83a6c4-6cd8-456b-8f54-46dc239b71f1", "b3ce7271-6575-4409-90a1-31f7ae9337fd"
                              };

            // Takes the frame ID, the gasket IDs, a single value of 169.38, and a five-element
            // array in band order.
            SetComplect10(hotExchanger, rama, gasketArray, 169.38, new[] { 12.79, 15.59, 19.0, 22.39, 29.19 });

            // One length per band, so this array must also have five entries.
            hotFeatures.L10 = new[] { 540, 640, 740, 890, 1140 };

            #endregion

            #region Фрейм16

            // Frame 16 uses the same five bands as frame 10.
            hotExchanger.LowFrame16 =  new [] { 11, 36, 56, 76, 106 };
            hotExchanger.HighFrame16 = new [] { 35, 55, 75, 105, 155 };

            // Rubber

            rama = "f44aa1a2-d560-4593-97e6-153c447c1d7b";

            // Frames 16 and 25 use the same frame ID and the same gasket list in this model.
            gasketArray = new[]
                              {
                                  "24a4c9ca-1197-4cac-b0f2-63ce11b52eb5"
,                                 "b4cae259-5d21-4164-9a02-0d26a0924a50"
,                                 "30969262-43a5-44d1-856a-0dab921d48b1"
,                                 "65355480-c30e-43dc-ae3c-47ba3fea8f3c"
,                                 "30dffca3-3dbd-4b20-9347-49a2da3a9298"
                              };

            // Frames 16 and 25 both receive 199.55 and the same five-element array.
            SetComplect16(
                hotExchanger, rama, gasketArray, 199.55, new[] { 15.59, 20.79, 25, 29.19, 37.59 });

            // The band lengths match those of frame 10.
            hotFeatures.L16 = new[] { 540
,                                       640, 740, 890, 1140 };

            #endregion

            #region Фрейм25

            // Frame 25 repeats the band limits of frames 10 and 16.
            hotExchanger.LowFrame25 = new[] { 11, 36, 56, 76, 106 };
            hotExchanger.HighFrame25 = new[] { 35, 55, 75, 105, 155 };

            // Rubber

            rama = "f44aa1a2-d560-4593-97e6-153c447c1d7b";

            gasketArray = new[]
                              {
                                  "24a4c9ca-1197-4cac-b0f2-63ce11b52eb5"
,                                 "b4cae259-5d21-4164-9a02-0d26a0924a50"
,                                 "30969262-43a5-44d1-856a-0dab921d48b1"
,                                 "65355480-c30e-43dc-ae3c-47ba3fea8f3c"
,                                 "30dffca3-3dbd-4b20-9347-49a2da3a9298"
                              };

            // These arguments are identical to the SetComplect16 call above.
            SetComplect25(
                hotExchanger, rama, gasketArray, 199.55, new[] { 15.59, 20.79, 25, 29.19, 37.59 });

            // All three frames of HH_44 share one length set.
            hotFeatures.L25 = new[] { 540, 640, 740, 890, 1140 };

            #endregion

            // дополнительные параметры

            hotFeatures.A = 395;
            // Of the five dimensions, B and D differ between HH_44 (1736 and 1400) and HH_36 (1646
            // and 700). A, C and E are the same in both.
            hotFeatures.B = 1736;
            hotFeatures.C = 192;
            hotFeatures.D = 1400;
            hotFeatures.E = 142;

            // Both models use FrameComposition.TO.
            hotExchanger.FrameType = FrameComposition.TO;

            hotExchanger.Features = hotFeatures;
            // The hot and cold channel volumes get the same 0.0006.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.0006;

            // Runs after the bands, features and volumes are all in place, and just before the
            // exchanger enters m_list.
            hotExchanger.SetMaxChannels();
            // Appends without checking, so calling this method twice would add two entries with
            // the same GUID.
            m_list.Add(hotExchanger);
        }

        #endregion

        #region 36

        /// <summary>
        /// Follows the same sequence as Add_HH_44, with these differences: flange prices and
        /// deliveries come from helper calls, wrapper arrays include a titan slot, plate tables
        /// read distinct keys per slot, the delivery tables use 1 in their third slots, and frame
        /// 10 has different band limits.
        /// </summary>
        private void Add_HH_36()
        {
            // Every assignment below goes to this new object, which is added to m_list only at the
            // end.
            var hotExchanger = CreateHotExchanger();
            // The shared field is given a new dictionary so that HH_44's exchanger keeps its own
            // dictionary.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            // Runs after the fresh dictionary exists and before any GetValue lookup below.
            Create_HH_36();

            string rama;
            string[] gasketArray;
            var hotFeatures = CreateHotFeatures();
            Furniture furniture = null;

            // base
            hotExchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = false;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;
            hotExchanger.WebAdress = "http://www.heat-vendor.example/products/catalog-rpto/teploobmennik-nn-36";

            hotExchanger.components = allComponents;
            // The three records share their first five coefficients and differ only in the last
            // three.
            hotExchanger.AddHotRecord(Channel.TL, 0.74, 0.43, 0.0026, 0.345, 1.001, 0.233, 4.639, -0.05);
            hotExchanger.AddHotRecord(Channel.TM, 0.74, 0.43, 0.0026, 0.345, 1.001, 0.156, 1.461, -0.05);
            hotExchanger.AddHotRecord(Channel.TK, 0.74, 0.43, 0.0026, 0.345, 1.001, 0.096, 1.397, -0.1);

            // The 0.1 here matches DyHot1, DyCold1 and Dns below. Keep them in step when you
            // change any of them.
            hotExchanger.SetInvariantValues(m_standartNames.HH_36, 0.1, 0.35);
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = 0.1;
            hotExchanger.KM = 1;
            hotExchanger.KP = 1;
            hotExchanger.KSI = 1.147;
            hotExchanger.crmName = m_crmNames.HH_36;
            // This GUID must stay different from the HH_44 GUID.
            hotExchanger.guid = new Guid("558E7624-6CEA-45CF-BFA9-B12A80252B95");
            hotExchanger.Dns = new double[] { 0.1 };

            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;
            // Flange prices come from SetFlanceAllPrice rather than an inline array. The wrapper
            // prices are then assigned explicitly: both of the first two slots read the AISI304
            // wrapper key, and the third reads the titan key.
            SetFlanceAllPrice(hotExchanger);
            hotExchanger.FlanceWrapperPrice = new Double[] { 
				GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi304)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperTitan))
            };

            // Flange deliveries also come from a helper. The wrapper deliveries use the same
            // three-key layout as the wrapper prices.
            SetFlanceAllDelivery(hotExchanger);

            hotExchanger.FlanceWrapperDelivery = new int[] { 
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperAisi304)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlanceWrapperTitan))
            };

            // As in HH_44, the XML path leaves the flange weights as zero-filled arrays of three.
            if (m_bWeightXML)
            {
                hotExchanger.FlanceWeight = new double[3];
                hotExchanger.FlanceWrapperWeight = new double[3];
            }
            else
            {
                hotExchanger.FlanceWeight = new double[] { 2.8, 3.41, 0 };
                hotExchanger.FlanceWrapperWeight = new double[] { 0.033, 0.033, 0 };
            }

            // The AISI_316 and AISI_304 deltas here are (4, 5, -1), where HH_44 uses (4, 4, -1).
            hotExchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, -1));
            hotExchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(-1, -1, -1));
            hotExchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, -1));
            hotExchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(4, 5, -1));

            // вес
            furniture = new Furniture();

            if (m_bWeightXML)
            {
                // Unlike HH_44, each slot reads its own key: 316 and 317 for AISI, and 304 and
                // 304L for AISI304.
                furniture.AISI = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 0 };
                furniture.AISI304 = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 0 };
                furniture.SMO = new double[3];
                furniture.Titan = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 };
                SetWrappersAll(GetWeightFromXML, furniture);
            }
            else
            {
                // One array is again shared by all four materials, so changing one element changes
                // every material's weight.
                furniture.AISI = new double[] { 1.03, 1.03, 1.03 };
                furniture.AISI304 = furniture.AISI;
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[] { 0.096, 0.094, 0.158 };
            }
            hotExchanger.FWeight = furniture;

            // цена на пластину начинается здесь
            furniture = new Furniture();
            // The price arrays use the same distinct keys as the weight arrays above.
            furniture.AISI = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 0 };
            furniture.AISI304 = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 0 };
            furniture.SMO = new double[3];
            furniture.Titan = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 };
            SetWrappersAll(GetPriceFromXML, furniture);
            // These dictionary entries match the AISI and AISI304 arrays slot for slot, with a
            // fourth slot of 0.
            FillDictPlate(furniture.dicPlateAISI316, new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 0, 0 });
            FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            FillDictPlate(furniture.dicPlateTitan, new double[] { 
                0, 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 });
            FillDictPlate(furniture.dicPlateAISI304, new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 0, 0 });

            hotExchanger.FPrice = furniture;
            // цена на пластину заканчивается здесь

            // сроки на пластину начинается здесь
            furniture = new Furniture();

            // The third slot is 1 for AISI, AISI304 and Titan, and SMO is all ones. In HH_44, SMO
            // is zeros and only AISI carries a 1.
            furniture.AISI = new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 1 };
            furniture.AISI304 = new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 1 };
            furniture.SMO = new double[] { 1, 1, 1 };
            furniture.Titan = new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 1 };
            // This block calls SetWrappers, while every other Furniture block in the document
            // calls SetWrappersAll. The reader is again passed as a method group.
            SetWrappers(GetDeliveryFromXML, furniture);

            FillDictPlate(furniture.dicPlateAISI316, new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI316)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI317)), 0, 0 });
            FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            // The Titan dictionary keeps the shifted layout, with slot 0 left at 0.
            FillDictPlate(furniture.dicPlateTitan, new double[] { 
                0, 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateTitan_316)), 0 });
            FillDictPlate(furniture.dicPlateAISI304, new double[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WeightPlateAISI304L)), 0, 0 });

            // The delivery table is complete, and all three Furniture objects are now attached.
            hotExchanger.FDelivery = furniture;
            // сроки на пластину заканчиваются здесь
            hotExchanger.VarComplectSize = 5;

            #region Фрейм10
            
            // The five contiguous frame-10 bands are 5–35, 36–50, 51–105, 106–178 and 179–232.
            // They differ from frames 16 and 25 below.
            hotExchanger.LowFrame10 = new int[5] { 5, 36, 51, 106, 179 };
            hotExchanger.HighFrame10 = new int[5] { 35, 50, 105, 178, 232 };

            // Rubber
            rama = "b43e4771-1e1a-4194-92b1-29065dbb888b";

            // Five gasket IDs, one per frame-10 band.
            gasketArray = new[]
                              {
                                  "0127a603-109f-454e-b554-5840be590a0e", 
                                  "ceeb2c1c-9cf2-4646-ace1-23cb0ed58dde", 
                                  "ff12fbd9-5897-4876-9f5f-6da9647f857b","1de1b9a3-71a6-402f-8f71-7f14fca9659f", "8f39be97-1048-4151-99be-49a276cd4448"
                              };
               
            // The number 169.38 and the five-element array are the same as in HH_44's frame-10
            // call.
            SetComplect10(hotExchanger, rama, gasketArray, 169.38, new[] { 12.79, 15.59, 19.0, 22.39, 29.19 });

            // These frame-10 lengths, 525 to 1125, are 15 lower per band than HH_44's.
            hotFeatures.L10 = new[] { 525, 625, 725, 875, 1125 };

            #endregion

            #region Фрейм16

            // Frames 16 and 25 share the bands 5–35, 36–55, 56–75, 76–105 and 106–155.
            hotExchanger.LowFrame16 = new[] {5, 36, 56, 76, 106 };
            hotExchanger.HighFrame16 = new[] {35, 55, 75, 105, 155 };

            // Rubber
            rama = "14478382-e60c-4f0a-aa54-53f461d9cf4e";

            // Frames 16 and 25 reuse this frame ID and these gasket IDs.
            gasketArray = new[]
                              {
                                  "046a3b98-a0a1-4bc6-8518-581bd0b05132", 
                                  "00d7c644-57cb-459e-b3ae-495a4341384e", 
                                  "b9262788-bb3b-4ffa-90ea-ee01bc7ae1c4",
                                  "c243bf14-7f57-47cc-a61a-d9d8fa0e8b2e", 
                                  "daa06b0f-84c6-4892-963d-d3b854836f07"
                              };

            SetComplect16(
                hotExchanger, rama, gasketArray, 199.55, new[] { 15.59, 20.79, 25, 29.19, 37.59 });

            // The frame-16 lengths run from 530 to 1130, 10 lower per band than the frame-25
            // lengths below.
            hotFeatures.L16 = new[] {530
,                                       630, 730, 880, 1130 };

            #endregion

            #region Фрейм25

            hotExchanger.LowFrame25 = new[] { 5, 36, 56, 76, 106 };
            hotExchanger.HighFrame25 = new[] { 35, 55, 75, 105, 155 };

            // Rubber
            rama = "14478382-e60c-4f0a-aa54-53f461d9cf4e";

            gasketArray = new[]
                              {
                                  "046a3b98-a0a1-4bc6-8518-581bd0b05132"
,                                 "00d7c644-57cb-459e-b3ae-495a4341384e"
,                                 "b9262788-bb3b-4ffa-90ea-ee01bc7ae1c4"
,                                  "c243bf14-7f57-47cc-a61a-d9d8fa0e8b2e"
,                                 "daa06b0f-84c6-4892-963d-d3b854836f07"
                              };

            SetComplect25(
                hotExchanger, rama, gasketArray, 199.55, new[] { 15.59, 20.79, 25, 29.19, 37.59 });

            // The frame-25 lengths equal HH_44's, while frames 10 and 16 of this model use other
            // values.
            hotFeatures.L25 = new[] { 540, 640, 740, 890, 1140 };

            #endregion

            // дополнительные параметры
            hotFeatures.A = 395;
            // B and D are where this model's dimensions differ from HH_44.
            hotFeatures.B = 1646;
            hotFeatures.C = 192;
            hotFeatures.D = 700;
            hotFeatures.E = 142;
            hotExchanger.FrameType = FrameComposition.TO;

            hotExchanger.Features = hotFeatures;
            // The hot and cold volumes are the same 0.0006 as in HH_44.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.0006;

            // Comes after all frame and feature data is set, and before the exchanger is published
            // to m_list.
            hotExchanger.SetMaxChannels();
            // Appends the finished HH_36 exchanger after the HH_44 one if both methods run in that
            // order.
            m_list.Add(hotExchanger);
        }

        #endregion

        #endregion HH
    }
}
