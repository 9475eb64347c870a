/*
 * Builds the catalog entries for two plate heat exchanger models, each in its own method that
 * fills one HotExchanger and appends it to m_list. Both methods follow the same sequence. They
 * create the exchanger, give the shared m_dictionaryPlateMaterial field a new dictionary before
 * calling the model's Create_ method, and then set hydraulic records, flange kits, three Furniture
 * tables for weight, price and delivery, eight-step frame ranges with their GUIDs, and the
 * HotFeatures dimensions. Values are read through GetValue with a PlateMaterialAndGasketKeys
 * member, passed to GetPriceFromXML, GetWeightFromXML or GetDeliveryFromXML, and the m_bWeightXML
 * flag chooses between XML weights and literal figures. SetMaxChannels runs after every field is
 * set, and the finished object is added to m_list last.
 */
#region Using directives

using System;

using TalveNex;
using Utility;
using MathCore;
using PhisicsDependency;

#endregion

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region Add Fix
        /// <summary>
        /// Builds the HH_110 entry; unlike Add_HH_113 it reads m_bOldParam to choose the hydraulic
        /// records, lists six flange diameters and ends with frame type TO.
        /// </summary>
        private void Add_HH_110()
        {
            HotExchanger hot = CreateHotExchanger();

            // A new dictionary is created before Create_HH_110 runs and is handed to the exchanger
            // afterwards, so the exchanger keeps whatever the field holds after that call,
            // separate from the one Add_HH_113 creates.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_110();
            HotFeatures features = CreateHotFeatures();

            hot.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            hot.components = allComponents;

            #region Self recognized
            hot.UseInROL = true;
            hot.UseOfflineSolvotro = true;
            hot.UseOfflineDorrevia = true;
            hot.UseInCRM = true;
            hot.UseInWebAPI = true;
            hot.WebAdress = "http://www.heatexchangers.example/products/catalog-rpto/teploobmennik-nn-110";
            #endregion

            #region EXCHANGER PART
            // The two branches differ only in the fourth argument of each record, 0.00245 with
            // m_bOldParam set and 0.00260 otherwise; the other seven values for TL, TM and TK are
            // identical in both.
            if (m_bOldParam)
            {
                hot.AddHotRecord(Channel.TL, 0.7573, 0.33, 0.00245, 0.446, 2.244, 0.2496, 5.8, -0.0710);
                hot.AddHotRecord(Channel.TM, 0.7389, 0.33, 0.00245, 0.446, 2.244, 0.1790, 1.499, -0.0710);
                hot.AddHotRecord(Channel.TK, 0.7577, 0.33, 0.00245, 0.446, 2.244, 0.0890, 1.0100, -0.0985);
            }
            else
            {
                hot.AddHotRecord(Channel.TL, 0.7573, 0.33, 0.00260, 0.446, 2.244, 0.2496, 5.8, -0.0710);
                hot.AddHotRecord(Channel.TM, 0.7389, 0.33, 0.00260, 0.446, 2.244, 0.1790, 1.499, -0.0710);
                hot.AddHotRecord(Channel.TK, 0.7577, 0.33, 0.00260, 0.446, 2.244, 0.0890, 1.0100, -0.0985);
            }

            // The second argument, 0.15, is the same value given to DyHot1 and DyCold1 on the next
            // line, so change both together to keep them consistent.
            hot.SetInvariantValues(m_bigSize.HH_110, 0.15, 1.2);
            hot.DyHot1 = hot.DyCold1 = 0.15;
            hot.KSI = 1.1;

            hot.crmName = m_crmNames.HH_110;
            // new Guid(string) throws FormatException if this text is not a valid GUID, which
            // would stop the method before the exchanger reaches m_list.
            hot.guid = new Guid("c9d70337-da0a-4fdb-8348-71c242c46d09");
            #endregion

            #region DEFAULT KITS
            hot.Dns = new double[] { 0.150, 0.050, 0.065, 0.08, 0.100, 0.125 };
            // SetFlanceAllPrice receives the exchanger itself, while the wrapper prices are built
            // here from two keys: the first two entries share the 15x37 key and the third reads
            // steel_18_0.
            SetFlanceAllPrice(hot);
            hot.FlanceWrapperPrice = new double[] 
			{ 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)),
				GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)), //ДУ 50
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_18_0)) //ДУ 65
			};

            // Same key pattern as the prices above, read through GetDeliveryFromXML, whose results
            // are the ints that FlanceWrapperDelivery stores.
            SetFlanceAllDelivery(hot);
            hot.FlanceWrapperDelivery = new int[]
			{ 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)),
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)), //ДУ 50
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_18_0)) //ДУ 65
			};

            // With m_bWeightXML set, both flange and wrapper weights come from XML; otherwise
            // FlanceWeight and FlanceWrapperWeight are literal three-entry arrays and
            // SetFlanceAllWeight is not called.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hot);
                hot.FlanceWrapperWeight = new double[] 
				{ 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)),
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)), //ДУ 50
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_18_0)) //ДУ 65
				};
            }
            else
            {
                hot.FlanceWeight = new double[] { 6.62, 7.81, 9.40 };
                hot.FlanceWrapperWeight = new double[] { 0.066, 0.066, 0.075 };
            }

            // GetDeltaArray takes three integers per material; only AISI_316 gets a third value
            // other than -1 (6), and Titan alone has 6 instead of 5 in the second position.
            hot.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 5, 6));
            hot.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, -1));
            hot.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, -1));
            hot.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 5, -1));
            #endregion

            // One local is reused for three separate Furniture objects; each is stored in FWeight,
            // FPrice or FDelivery before new Furniture() replaces it, so the three tables never
            // share an object.
            Furniture f;

            #region WEIGHT - СЕРИЙНЫЕ КОМПЛЕКТЫ

            f = new Furniture();

            if (m_bWeightXML)
            {
                f.AISI = new double[] {    
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_04x68)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_04x68)), //ДУ 50
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_04x60)) //ДУ 65 
                };

                // Array assignment copies the reference, so AISI304 and AISI are the same array
                // and a change to one element shows in both.
                f.AISI304 = f.AISI;

                // SMO and Titan read their first two entries from XML and fix the third at 0;
                // Titan reads two distinct keys, titan_0pt5 and titan_05.
                f.SMO = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x72)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x72)), 0 };
                f.Titan = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt5)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.titan_05)), 0 };

                // Only the third wrapper weight, 0.380, is literal in this branch, and it is the
                // same figure the literal branch uses.
                f.Wrappers = new double[] 
                { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_02)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_01)),
                    0.380 
                };
            }
            else
            {
                // AISI304, SMO and Titan all alias this one array, so the four materials share
                // identical weights and editing one element changes all four.
                f.AISI = new double[] { 4.200, 5.040, 5.040 };
                f.AISI304 = f.AISI;
                f.SMO = f.AISI;
                f.Titan = f.AISI;
                f.Wrappers = new double[] { 0.211, 0.216, 0.380 };
            }
            
            hot.FWeight = f;

            #endregion

            #region DOLLAR PRICE - СЕРИЙНЫЕ КОМПЛЕКТЫ

            f = new Furniture();
            // Wrapping GetPriceFromXML in a StringToDouble delegate lets the shared SetAisi316
            // helper fill prices here; the same helper receives the weight or delivery reader in
            // the other blocks.
            SetAisi316(new StringToDouble(GetPriceFromXML), f);

            f.AISI304 = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.aisi_d1_04x45x557)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.aisi_d1_04x45x557)), 0 };
            // The two SMO price entries come from different keys, smo_05 and
            // steel_1Cr18Ni9Ti_05x72, and the third is 0.
            f.SMO = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.smo_05)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x72)), 0 };

            f.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt5)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_05)), 0 };

            // This block fills Wrappers through SetWrappersAll, while the delivery block below
            // uses SetWrappers for the same field.
            SetWrappersAll(new StringToDouble(GetPriceFromXML), f);

            // Each FillDictPlate call takes four values per material, with a literal 0 where no
            // key is read: AISI 316 has 0 first and then the 05x84, 06x90 and 07x97 keys, while
            // AISI 304 fills only the first two slots.
            FillDictPlate(f.dicPlateAISI316, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x84)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x90)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x97)) });
            FillDictPlate(f.dicPlateSMO254, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x86)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x94)), 0 });
            FillDictPlate(f.dicPlateTitan, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt6)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_07)), 0 });
            FillDictPlate(f.dicPlateAISI304, new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x98)), 0, 0 });

            hot.FPrice = f;
            #endregion

            #region DELIVERY - СЕРИЙНЫЕ КОМПЛЕКТЫ

            f = new Furniture();
            // StringToInt wraps the delivery reader so the same SetAisi316 helper fills integer
            // delivery figures; in the explicit arrays below the int results widen implicitly to
            // double.
            SetAisi316(new StringToInt(GetDeliveryFromXML), f);

            f.AISI304 = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.aisi_d1_04x45x557)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.aisi_d1_04x45x557)), 0 };
            f.SMO = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.smo_05)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x72)), 0 };
            f.Titan = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt5)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_05)), 0 };
            
            SetWrappers(new StringToInt(GetDeliveryFromXML), f);

            // The keys and 0 positions match the price dictionaries above slot for slot.
            FillDictPlate(f.dicPlateAISI316, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x84)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x90)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x97)) });
            FillDictPlate(f.dicPlateSMO254, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x86)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x94)), 0 });
            FillDictPlate(f.dicPlateTitan, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt6)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_07)), 0 });
            FillDictPlate(f.dicPlateAISI304, new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x98)), 0, 0 });

            hot.FDelivery = f;
            #endregion

            #region VECTOR POINTS - СЕРИЙНЫЕ КОМПЛЕКТЫ

            // Eight matches the length of every frame range, GUID array, value array and L array
            // set in the three blocks below.
            hot.VarComplectSize = 8;

            #region ДЛЯ КОМПЛЕКТОВ ДО 168 ПЛАСТИН
            // Low and high bounds pair by index into contiguous, non-overlapping ranges, each low
            // being the previous high plus one: 0–40, 41–113, 114–168 and so on up to 478–659.
            hot.LowFrame10 = new int[] { 0, 41, 114, 169, 205, 296, 387, 478 };
            hot.HighFrame10 = new int[] { 40, 113, 168, 204, 295, 386, 477, 659 };
            string guid1 = "479c27e7-f9ed-4799-b4d8-bc7430d9e724";
            string[] guidLow = new string[] { "17980fc4-487f-4196-a2cf-2f434531e639", "e9120979-5744-428c-b5d5-a85d0f849a69", "6974089d-1469-40d1-97eb-8ba36552f409", "a8684dcf-e90f-4493-b8f2-af79dfdf439a", "e9e9fa6a-f8a9-4a85-b3db-b566c30afdd6",
                                              "94506f8b-f8a2-4f98-ae28-1ebd21b03901", "40b2bb74-3d62-48f8-bcf5-fa3fd17c7e21", "ee60baf8-eade-48b9-a05a-27dce3f166ba" };
            // SetComplect10 receives the group GUID, the eight per-range GUIDs, 0, and eight
            // values rising from 1120 to 1425, one per range.
            SetComplect10(hot, guid1, guidLow, 0, new double[] { 1120, 1125, 1160, 1190, 1230, 1285, 1340, 1425 });

            // len is a fixed offset added to each of eight base lengths; with 225 the L10 entries
            // run 825, 1225, 1525, 1725, 2225, 2725, 3225 and 4225.
            int len = 225;
            features.L10 = new int[] { 600 + len, 1000 + len, 1300 + len, 1500 + len, 2000 + len, 2500 + len, 3000 + len, 4000 + len };
            #endregion

            #region ДЛЯ КОМПЛЕКТОВ ДО 210 ПЛАСТИН
            // These ranges are identical to LowFrame10 and HighFrame10 above.
            hot.LowFrame16 = new int[] { 0, 41, 114, 169, 205, 296, 387, 478 };
            hot.HighFrame16 = new int[] { 40, 113, 168, 204, 295, 386, 477, 659 };
            string guid2 = "53bfd6af-ca52-49e9-98cf-a3c512ab7ff2";
            string[] guidHigh = new string[] { "9396773d-a65a-46a3-9f32-f16a7b199e1b", "82fe0744-0fc9-4b64-a717-3165183d1b82", "7cfdd9f1-900d-42cb-b40b-9d6ad0db3a13", "8aa443a1-8624-47fe-a325-82b0c3c6a692", "846b73a6-8727-41e4-891e-4715912a6a93",
                                               "7a86651f-a347-432d-a866-4070ccb29480", "d8bbfe85-6137-4a77-8cda-a2bb49884572", "f43ac9f5-c79b-4fec-858d-71651e39ee9e" };
            // These eight values are passed again unchanged to SetComplect25 below.
            SetComplect16(hot, guid2, guidHigh, 0, new double[] { 1380, 1400, 1430, 1465, 1510, 1575, 1635, 1735 });

            // The offset rises to 235, so L16 runs from 835 to 4235.
            len = 235;
            features.L16 = new int[] { 600 + len, 1000 + len, 1300 + len, 1500 + len, 2000 + len, 2500 + len, 3000 + len, 4000 + len };
            #endregion

            #region ДЛЯ КОМПЛЕКТОВ ДО 246 ПЛАСТИН
            // This set diverges from the third range on (0–40, 41–109, 110–162, up to 467–645) but
            // stays contiguous.
            hot.LowFrame25 = new int[] { 0, 41, 110, 163, 199, 289, 378, 467 };
            hot.HighFrame25 = new int[] { 40, 109, 162, 198, 288, 377, 466, 645 };
            string guid3 = "75cf4a48-531d-4341-bc07-eb83ce9a2629";
            string[] guidHigh25 = new string[] { "61095aeb-6200-485c-aba2-06e8b89dbed9", "4b54a9b3-a29c-4ba9-8446-6ae734f3be4d", "e226d09c-ef6c-47f0-af1e-b243340ddfd4", "4cf41a58-cc36-4559-b89e-879e2c4d4348", "bc98abc1-52c0-438c-aa36-2279d8479473",
                                                 "23d7ecc7-9fb4-4ac6-b085-92be67ee7dd3", "b78bf7ea-9532-4a14-bc44-b49b635b9a18", "8a3e4c35-7fd7-44cb-bc62-24368268fba0"};

            SetComplect25(hot, guid3, guidHigh25, 0, new double[] { 1380, 1400, 1430, 1465, 1510, 1575, 1635, 1735 });

            // 282 gives L25 values from 882 to 4282.
            len = 282;
            features.L25 = new int[] { 600 + len, 1000 + len, 1300 + len, 1500 + len, 2000 + len, 2500 + len, 3000 + len, 4000 + len };
            #endregion

            // A to E are fixed dimensions written into the features object, which is attached to
            // the exchanger only after all L arrays and these values are filled.
            features.A = 608;
            features.B = 2748;
            features.C = 296;

            features.D = 2094;
            features.E = 275;

            hot.FrameType = Utility.FrameComposition.TO;
            hot.Features = features;

            #endregion

            #region ДОБАВЛЕНИЕ НОВЫХ ПОЛЕЙ
            // Both channel volumes receive 0.0032 through one chained assignment.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = 0.0032;
            // In this method SetMaxChannels comes after every other field has been assigned.
            hot.SetMaxChannels();
            #endregion

            // The entry is appended with no check for an existing entry with the same guid, so
            // each call adds another object.
            m_list.Add(hot);
        }

        /// <summary>
        /// Builds the HH_113 entry in the same order as Add_HH_110, but with one fixed set of
        /// hydraulic records, three flange diameters, the SetAisi304 and SetSmo helpers in place of
        /// explicit arrays, nonzero fourth arguments to the SetComplect calls and frame type TC.
        /// </summary>
        private void Add_HH_113()
        {
            HotExchanger hot = CreateHotExchanger();

            // The field again gets a new dictionary here, separate from the one Add_HH_110
            // created.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_113();
            HotFeatures features = CreateHotFeatures();

            hot.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            hot.components = allComponents;
            #region Self recognized
            hot.UseInROL = true;
            hot.UseOfflineSolvotro = true;
            hot.UseOfflineDorrevia = true;
            hot.UseInCRM = true;
            hot.UseInWebAPI = true;
            hot.WebAdress = "http://www.heatexchangers.example/products/catalog-rpto/teploobmennik-nn-113";
            #endregion

            #region EXCHANGER PART
            // There is no m_bOldParam branch: the fourth argument is always 0.00275, and the three
            // channels also share the second, fifth and sixth values.
            hot.AddHotRecord(Channel.TL, 0.5880, 0.33, 0.00275, 0.698, 1.777, 0.8300, 24.02, -0.3414);
            hot.AddHotRecord(Channel.TM, 0.6120, 0.33, 0.00275, 0.698, 1.777, 0.5200, 11.39, -0.3342);
            hot.AddHotRecord(Channel.TK, 0.6321, 0.33, 0.00275, 0.698, 1.777, 0.2800, 5.7940, -0.3409);

            // 0.25 again matches DyHot1 and DyCold1 on the next line.
            hot.SetInvariantValues(m_bigSize.HH_113, 0.25, 1.13);
            hot.DyHot1 = hot.DyCold1 = 0.25;
            hot.KSI = 1.1;

            hot.crmName = m_crmNames.HH_113;
            hot.guid = new Guid("06b3430e-7a71-406a-b45d-596b0c6952c0");
            #endregion

            #region DEFAULT KITS
            // The trailing comments below mark the second and third wrapper entries as ДУ 150 and
            // ДУ 200, matching 0.150 and 0.200 at the same positions here.
            hot.Dns = new double[] { 0.250, 0.150, 0.200 };
            SetFlanceAllPrice(hot);
            hot.FlanceWrapperPrice = new double[] 
			{ 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)),
				GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)), //ДУ 150
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_18_0)) //ДУ 200
			};

            SetFlanceAllDelivery(hot);
            hot.FlanceWrapperDelivery = new int[]
			{ 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)),
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)), //ДУ 150
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_18_0)) //ДУ 200
			};

            // Same switch as in Add_HH_110; the literal flange fallbacks are 10.650, 14.500 and
            // 18.900.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hot);
                hot.FlanceWrapperWeight = new double[] 
				{ 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)),
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_09Cr18Ni10Ti_15x37)), //ДУ 150
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.steel_18_0)) //ДУ 200
				};
            }
            else
            {
                hot.FlanceWeight = new double[] { 10.650, 14.500, 18.900 };
                hot.FlanceWrapperWeight = new double[] { 0.120, 0.120, 0.143 };
            }

            // Titan alone gets (6, 7, -1); the other three materials share (5, 6, 7).
            hot.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            hot.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, 7));
            hot.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            hot.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, 7));
            #endregion

            Furniture f;

            #region WEIGHT - СЕРИЙНЫЕ КОМПЛЕКТЫ

            f = new Furniture();

            // With XML weights, SetAisi316, SetAisi304 and SetSmoAll fill those materials through
            // the weight reader, and only Titan and Wrappers are written out here.
            if (m_bWeightXML)
            {
                SetAisi316(new StringToDouble(GetWeightFromXML), f);
                SetAisi304(new StringToDouble(GetWeightFromXML), f);
                SetSmoAll(new StringToDouble(GetWeightFromXML), f);

                f.Titan = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt5)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.titan_05)), 0 };
                f.Wrappers = new double[] 
                { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_02)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_01)),
                    0.320 
                };
            }
            else
            {
                // AISI304 has its own array with 6.00 in the middle, while SMO and Titan alias
                // AISI and so share 5.43, 6.52, 6.52.
                f.AISI = new double[] { 5.43, 6.52, 6.52 };
                f.AISI304 = new double[] { 5.43, 6.00, 6.52 };
                f.SMO = f.AISI;
                f.Titan = f.AISI;
                f.Wrappers = new double[] { 0.293, 0.300, 0.320 };
            }

            hot.FWeight = f;

            #endregion

            #region DOLLAR PRICE - СЕРИЙНЫЕ КОМПЛЕКТЫ

            f = new Furniture();
            SetAisi316(new StringToDouble(GetPriceFromXML), f);
            SetAisi304(new StringToDouble(GetPriceFromXML), f);
            // Unlike Add_HH_110, the SMO prices come from SetSmoAll rather than an explicit array.
            SetSmoAll(new StringToDouble(GetPriceFromXML), f);

            f.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt5)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_05)), 0 };
            // The third wrapper price is 0, whereas the delivery block below puts a literal 18 in
            // the same slot.
            f.Wrappers = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_02)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_01)), 0 };

            FillDictPlate(f.dicPlateAISI316, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x84)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x90)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x97)) });
            // Every material here leaves only the first slot at 0, and the fourth slot reads keys
            // such as 07x100, 08x110 and titan_08 where Add_HH_110 has 0 for several materials.
            FillDictPlate(f.dicPlateAISI304, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x98)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x105)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x100)) });
            FillDictPlate(f.dicPlateSMO254, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x86)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x94)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_08x110)) });
            FillDictPlate(f.dicPlateTitan, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt6)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_07)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.titan_08)) });

            hot.FPrice = f;
            #endregion

            #region DELIVERY - СЕРИЙНЫЕ КОМПЛЕКТЫ

            f = new Furniture();
            SetAisi316(new StringToInt(GetDeliveryFromXML), f);
            SetAisi304(new StringToInt(GetDeliveryFromXML), f);
            // Delivery fills SMO through SetSmo, not the SetSmoAll used for weight and price.
            SetSmo(new StringToInt(GetDeliveryFromXML), f);

            f.Titan = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt5)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_05)), 0 };
            f.Wrappers = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_02)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.rubber_clo_for_01)), 18 };

            FillDictPlate(f.dicPlateAISI316, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x84)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x90)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x97)) });
            FillDictPlate(f.dicPlateAISI304, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_05x98)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x105)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x100)) });
            FillDictPlate(f.dicPlateSMO254, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_06x86)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_07x94)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.steel_1Cr18Ni9Ti_08x110)) });
            FillDictPlate(f.dicPlateTitan, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_0pt6)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_07)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.titan_08)) });

            hot.FDelivery = f;

            #endregion

            #region VECTOR POINTS - СЕРИЙНЫЕ КОМПЛЕКТЫ

            // Same eight-range layout as Add_HH_110, with different bounds.
            hot.VarComplectSize = 8;

            #region ДЛЯ КОМПЛЕКТОВ ДО 168 ПЛАСТИН
            //LOW FRAME

            hot.LowFrame10 = new int[] { 0, 37, 108, 164, 199, 290, 381, 471 };
            // Ranges run 0–36, 37–107, 108–163 and on to 471–652, each low one above the previous
            // high.
            hot.HighFrame10 = new int[] { 36, 107, 163, 198, 289, 380, 470, 652 };

            string guid1 = "6b356a10-263b-41f4-9c07-7f703f583c45";
            string[] guidLow = new string[] { 
                "9ccaf42c-5ac6-4129-80ec-15c430320fa9", "2d572894-7e7f-4c7f-ab6c-aba0e9204376", "37ef4eea-a242-4952-9a1b-2f661d23b046", "7ba90647-45bd-405b-b75a-d7633237a250",
                "eb034a67-c861-4db1-9282-260ce1cd783d", "eb9139be-c6a4-4787-9440-25f113ac9ff0", "c5e6a461-314d-469b-baa4-e762433eb035", "48d94fd5-591b-4ae8-822a-6319b71a8671" };
            // Unlike Add_HH_110, the fourth argument is 1611.28 and the eight values rise from
            // 127.24 to 541.00; SetComplect16 below reuses these eight values with 1636.35.
            SetComplect10(hot, guid1, guidLow, 1611.28, new double[] { 127.24, 145.28, 176.58, 207.88, 251.38, 314.18, 376.88, 541.00 });

            // q plays the part len has in Add_HH_110: 235 gives L10 values 835 through 4235.
            int q = 235;
            features.L10 = new int[] { 600 + q, 1000 + q, 1300 + q, 1500 + q, 2000 + q, 2500 + q, 3000 + q, 4000 + q };
            #endregion

            #region ДЛЯ КОМПЛЕКТОВ ДО 210 ПЛАСТИН
            // These bounds differ from the L10 set: 0–34, 35–105 and so on up to 470–650.
            hot.LowFrame16 = new int[] { 0, 35, 106, 162, 197, 288, 379, 470 };
            hot.HighFrame16 = new int[] { 34, 105, 161, 196, 287, 378, 469, 650 };

            string guid2 = "49f1091c-f3d1-4cf2-8a77-5d6b7e79237d";
            string[] guidHigh = new string[] { 
                "8e36d37f-391d-4e01-9a69-6ec0643474af", "18817f4b-c126-4076-8a4d-2fea6848dd60", "395c1f35-0db8-48c0-9bea-b4b95985fe4f", "d423d5bb-4b94-440a-b403-6db556c0e068",
                "46a96ed0-918d-44fe-a1ef-938b7a97b75a", "dbce9177-f96d-44f8-9a5c-c944cb02bc14", "7f2ce863-3a0a-4512-8c74-0ef5a9348975", "f57dc111-7ba7-4a78-8df1-2b9668924aad"};

            SetComplect16(hot, guid2, guidHigh, 1636.35, new double[] { 127.24, 145.28, 176.58, 207.88, 251.38, 314.18, 376.88, 541.00 });

            // 245 gives L16 values 845 through 4245.
            q = 245;
            features.L16 = new int[] { 600 + q, 1000 + q, 1300 + q, 1500 + q, 2000 + q, 2500 + q, 3000 + q, 4000 + q };
            #endregion

            #region ДЛЯ КОМПЛЕКТОВ ДО 246 ПЛАСТИН

            // Ranges run 0–34, 35–98, 99–150 and on to 450–625.
            hot.LowFrame25 = new int[] { 0, 35, 99, 151, 187, 274, 362, 450 };
            hot.HighFrame25 = new int[] { 34, 98, 150, 186, 273, 361, 449, 625 };

            string guid3 = "9feaeb0b-8499-444c-8ef7-684aefda292d";
            string[] guidHigh25 = new string[] { 
                "780b0dc3-ca2e-42d4-8487-0ec1ae927a94", "a1a072d7-839c-43f6-8514-a7fb7f985cb4", "d4b080d9-6205-46cc-9690-0189f7632d39", "fcbe9847-1446-446e-8908-98e0de11c1fa",
                "47f854fe-41f1-4d81-a228-f8e9453bc675", "4c21c85e-d65e-422c-8aa0-73d22b21431b", "65d48a57-2940-4d6c-870c-b359ed3ae54a", "46543bdc-7101-4b2c-8c3b-4e661bf68b6a" };

            // This block has its own figures: 2516.81 and eight values from 187.50 to 809.20.
            SetComplect25(hot, guid3, guidHigh25, 2516.81, new double[] { 187.50, 211.87, 262.37, 314.47, 383.57, 486.37, 589.07, 809.20 });

            // 275 gives L25 values 875 through 4275.
            q = 275;
            features.L25 = new int[] { 600 + q, 1000 + q, 1300 + q, 1500 + q, 2000 + q, 2500 + q, 3000 + q, 4000 + q };
            #endregion

            // TC here, against TO in Add_HH_110.
            hot.FrameType = Utility.FrameComposition.TC;

            features.A = 875;
            features.B = 2416;
            features.C = 448;
            features.D = 1527;
            features.E = 362;
            hot.Features = features;

            #endregion

            #region ДОБАВЛЕНИЕ НОВЫХ ПОЛЕЙ
            // Both channels receive 0.00341, set just before SetMaxChannels as in Add_HH_110.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = 0.00341;
            hot.SetMaxChannels();
            #endregion

            m_list.Add(hot);
        }

        #endregion
    }
}
