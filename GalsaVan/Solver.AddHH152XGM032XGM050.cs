/*
 * Builds three heat-exchanger catalogue entries, HH_152, XGM_032 and XGM_050, and appends each to
 * m_list. Each builder first replaces the shared field m_dictionaryPlateMaterial with a new
 * dictionary and then calls its own Create_ method, so that call comes before every GetValue
 * lookup that follows. It then sets channel records, usage flags and per-material coefficients on
 * a HotExchanger. It builds three Furniture tables for weight, price and delivery, then sets the
 * frame ranges, kit identifiers and lengths for the 10, 16 and 25 series. SetMaxChannels is called
 * after all of these values are set, and the finished exchanger is added to m_list only after that
 * call.
 */
using System;
using MathCore;
using PhisicsDependency;
using TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver: Solver_Base
    {
        /// <summary>
        /// Builds the HH_152 exchanger with a single TL channel and eight kit variants per frame
        /// series. Unlike the XGM builders, it creates the exchanger and its features through
        /// CreateHotExchanger and CreateHotFeatures, and falls back to fixed weights when
        /// m_bWeightXML is false.
        /// </summary>
        private void Add_HH_152()
        {
            HotExchanger heat = CreateHotExchanger();
            // A new dictionary per exchanger keeps the instance handed to
            // heat.PlateMaterialDictionary from being shared with exchangers added later, because
            // each Add_ method assigns a fresh one to this field.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_152();
            Furniture furnitureHot;
            HotFeatures features = CreateHotFeatures();
            

            heat.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            heat.components = new string[] { KitConstant.TL };
            heat.UseInROL = true;
            heat.UseOfflineSolvotro = true;
            heat.UseOfflineDorrevia = true;
            heat.UseInCRM = true;
            heat.UseInWebAPI = false;
            heat.CalcMix = false;
            heat.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-152";
            // m_bOldParam selects between two TL records that differ only in the third argument,
            // 0.0025 against 0.0026; every other argument is identical.
            if (m_bOldParam)
            {
                heat.AddHotRecord(Channel.TL,   0.644, 0.330, 0.0025, 0.595, 2.391, 0.550, 3.360, -0.0477);
            }
            else
            {
                heat.AddHotRecord(Channel.TL, 0.644, 0.330, 0.0026, 0.595, 2.391, 0.550, 3.360, -0.0477);
            }
            
            // The 0.2 passed here is the same value as the first entry of Dns below.
            heat.SetInvariantValues(m_bigSize.HH_152, 0.2, 1.52);
            heat.DyHot1 = heat.DyCold1 = 0.212;
            heat.KSI = 1.1;
            heat.crmName = m_crmNames.HH_152;
            heat.guid = new Guid("c87ff404-f856-4703-96bd-927d9728639d");

            heat.Dns = new double[] { 0.200, 0.100, 0.125, 0.150 };

            SetFlanceAllPrice(heat);
            // All three wrapper arrays (price, delivery, weight) follow one pattern: the first two
            // slots read the same OBCHIVKA key and the third reads the _08_ZAPAS key.
            heat.FlanceWrapperPrice = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_08_ZAPAS)) };

            SetFlanceAllDelivery(heat);
            heat.FlanceWrapperDelivery = new int[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_08_ZAPAS)) };
            
            
            // m_bWeightXML switches only the weights between XML lookups and the literals in the
            // else branch; prices and delivery are always read from XML whatever the flag.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(heat);
                heat.FlanceWrapperWeight = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_08_ZAPAS)) };
            }
            else
            {
                // Fallback flange weights keep the three-slot layout used by every flange array in
                // this method.
                heat.FlanceWeight = new double[] { 8.05, 10.10, 13.34 };
                heat.FlanceWrapperWeight = new double[] { 0.086, 0.086, 0.105 };
            }

            

            // AISI_316 and SMO_254 get the delta arguments (5, 6, -1), while Titan and AISI_304
            // get -1 in all three places.
            heat.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, -1));
            heat.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, -1));
            heat.AddKeyValue(KitConstant.Titan, GetDeltaArray(-1, -1, -1));
            heat.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));

            furnitureHot = new Furniture();
            if (m_bWeightXML)
            {
                // In the XML branch, the third slot of AISI and SMO is 0.0, Titan stays all zeros
                // from the default array, and only Wrappers has a fixed third value, 0.79.
                furnitureHot.AISI = new double[3] { this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE_AISI_316)), this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE)), 0.0 };
                furnitureHot.SMO = new double[3] { this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE_SMO_254)), this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_02_PLATE_SMO)), 0.0 };
                furnitureHot.Titan = new double[3];
                furnitureHot.Wrappers = new double[3] { this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_02_FRAME)), 0.79 };
            }
            else
            {
                furnitureHot.AISI = new double[] { 6.49, 7.79, 7.79 };
                // SMO and Titan are assigned the same array reference as AISI, not copies, so a
                // later write to one element would change all three materials at once.
                furnitureHot.SMO = furnitureHot.AISI;
                furnitureHot.Titan = furnitureHot.AISI;
                furnitureHot.Wrappers = new double[] { 0.211, 0.215, 0.347 };
            }

            heat.FWeight = furnitureHot;

            // A fresh Furniture is created before each table so that later writes do not alter the
            // one already stored in heat.FWeight.
            furnitureHot = new Furniture();
            furnitureHot.AISI = new double[3] { this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE_AISI_316)), this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE)), 0.0 };
            furnitureHot.SMO = new double[3] { this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE_SMO_254)), this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_02_PLATE_SMO)), 0.0 };
            furnitureHot.Titan = new double[3];
            furnitureHot.Wrappers = new double[3] { this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_02_FRAME)), 0.0 };

            // Each plate dictionary gets four slots; here the first and last are 0 and only the
            // middle two come from the _01_ and _03_ keys, while Titan and AISI304 stay all zero.
            FillDictPlate(furnitureHot.dicPlateAISI316, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_AISI_316)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_AISI_316)), 0.0 });
            FillDictPlate(furnitureHot.dicPlateSMO254, new double[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_SMO)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_SMO)), 0.0 });
            FillDictPlate(furnitureHot.dicPlateTitan, new double[4] { 0, 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateAISI304, new double[4] { 0, 0, 0, 0 });

            heat.FPrice = furnitureHot;

            // The delivery table mirrors the price table key for key; only the reader changes,
            // from GetPriceFromXML to GetDeliveryFromXML.
            furnitureHot = new Furniture();
            furnitureHot.AISI = new double[3] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE_AISI_316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE)), 0.0 };
            furnitureHot.SMO = new double[3] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_PLATE_SMO_254)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_02_PLATE_SMO)), 0.0 };
            furnitureHot.Titan = new double[3];
            furnitureHot.Wrappers = new double[3] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_02_FRAME)), 0.0 };

            FillDictPlate(furnitureHot.dicPlateAISI316, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_AISI_316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_AISI_316)), 0.0 });
            FillDictPlate(furnitureHot.dicPlateSMO254, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_SMO)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_SMO)), 0.0 });
            FillDictPlate(furnitureHot.dicPlateTitan, new double[4] { 0, 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateAISI304, new double[4] { 0, 0, 0, 0 });
            heat.FDelivery = furnitureHot;

            // Every per-series array below must hold VarComplectSize entries: the low and high
            // frame bounds, the variant GUID list, the numbers passed to SetComplect and the L
            // lengths. Changing the variant count means editing all of them together.
            heat.VarComplectSize = 8;
            // Variant i is given bounds LowFrame10[i] and HighFrame10[i]; for example, variant 0
            // gets 0 and 66 and variant 1 starts at 67.
            heat.LowFrame10 = new int[] { 0, 67, 139, 194, 230, 321, 412, 503 };
            heat.HighFrame10 = new int[] { 66, 139, 193, 230, 320, 411, 502, 684 };
            String mypGUID = "41c1ab1f-354d-4dfa-b2be-32f0160a8e4d";
            String[] myGUIDArray = new String[] {"f3336cfa-f0c5-4c71-baac-f5c51ea547c6", "2996285c-ecd7-4d36-8ddc-d19c5f726b72", "481c5f80-e84b-4528-83ba-c37cc6648078", "7b9b7e47-6925-47ce-9dae-e8cbc45b3ab9", "46b70624-2ecb-404b-8572-6ad0969e1bc7", "b24fa88f-549a-496b-b76c-668e83c020eb", "1d011faf-ab1a-4b12-8b4f-8d4cf3527960", "6e890123-4887-4269-84dc-5c722a228dcd" };
            // The parent GUID, the eight variant GUIDs and the eight numbers are passed
            // index-aligned, so reordering one array without the others would pair values with the
            // wrong variant.
            SetComplect10(heat, mypGUID, myGUIDArray, 0, new double[] { 1860, 1885, 1930, 1970, 2020, 2095, 2225, 2355 });
            // LADD is added to each base length, so the series-10 lengths run 825, 1225 … 4225;
            // series 16 uses 245 (845 … 4245) and series 25 uses 255 (855 … 4255).
            int LADD = 225;
            features.L10 = new int[] { 600+ LADD, 1000+ LADD, 1300+ LADD, 1500+ LADD, 2000+ LADD, 2500+ LADD, 3000+ LADD, 4000+ LADD };


            heat.LowFrame16  = new int[] { 0, 65, 135, 189, 225, 314, 403, 492 };
            heat.HighFrame16 = new int[] { 64, 134, 188, 224, 313, 402, 491, 670 }; 
            mypGUID = "7e5cb0d0-357a-4a0f-99a2-db6150f70efa";
            myGUIDArray = new String[] { "f3336cfa-f0c5-4c71-baac-f5c51ea547c6", "2996285c-ecd7-4d36-8ddc-d19c5f726b72", "481c5f80-e84b-4528-83ba-c37cc6648078", "7b9b7e47-6925-47ce-9dae-e8cbc45b3ab9", "46b70624-2ecb-404b-8572-6ad0969e1bc7", "b24fa88f-549a-496b-b76c-668e83c020eb", "1d011faf-ab1a-4b12-8b4f-8d4cf3527960", "6e890123-4887-4269-84dc-5c722a228dcd" };
            // Series 16 and 25 receive the same parent GUID, the same variant GUIDs and the same
            // eight numbers (2320 … 2815); only their frame bounds and LADD differ.
            SetComplect16(heat,mypGUID,myGUIDArray, 0, new double[]{2320, 2345, 2390, 2430, 2480, 2555, 2685, 2815});
            LADD = 245;
            features.L16 = new int[] { 600+ LADD, 1000+ LADD, 1300+ LADD, 1500+ LADD, 2000+ LADD, 2500+ LADD, 3000+ LADD, 4000+ LADD };

            heat.LowFrame25  = new int[] { 0, 61, 129, 182, 217, 305, 393, 480 };
            heat.HighFrame25 = new int[] { 60, 128, 181, 216, 304, 392, 479, 655 };
           
            mypGUID = "7e5cb0d0-357a-4a0f-99a2-db6150f70efa";
            myGUIDArray = new String[] { "f3336cfa-f0c5-4c71-baac-f5c51ea547c6", "2996285c-ecd7-4d36-8ddc-d19c5f726b72", "481c5f80-e84b-4528-83ba-c37cc6648078", "7b9b7e47-6925-47ce-9dae-e8cbc45b3ab9", "46b70624-2ecb-404b-8572-6ad0969e1bc7", "b24fa88f-549a-496b-b76c-668e83c020eb", "1d011faf-ab1a-4b12-8b4f-8d4cf3527960", "6e890123-4887-4269-84dc-5c722a228dcd" };
            
            SetComplect25(heat, mypGUID, myGUIDArray, 0, new double[] { 2320, 2345, 2390, 2430, 2480, 2555, 2685, 2815 });
            LADD = 255;
            features.L25 = new int[] { 600+ LADD, 1000+ LADD, 1300+ LADD, 1500+ LADD, 2000+ LADD, 2500+ LADD, 3000+ LADD, 4000+ LADD };

            // HH_152 uses the TC frame composition, whereas both XGM builders below use TO.
            heat.FrameType = FrameComposition.TC;

            // The A–E dimensions are written into features before it is stored in heat.Features,
            // together with the L arrays filled above.
            features.A = 770;
            features.B = 3000;
            features.C = 395;
            features.D = 2191;
            features.E = 314;
            heat.Features = features;

            // Both sides get the same fixed channel volume, and SetMaxChannels comes after every
            // other assignment, just before the exchanger joins m_list.
            heat.ChannelVolumeHot = heat.ChannelVolumeCold = 0.00356;
            heat.SetMaxChannels();
            m_list.Add(heat);
        }

        /// <summary>
        /// Builds XGM_032 with three channels (TL, TM, TK) that share one plate geometry, and with
        /// components L, M and H. It has no branch on m_bWeightXML; weights always come from XML
        /// through the shared Set helpers.
        /// </summary>
        private void Add_XGM_032()
        {
            HotExchanger heat = new HotExchanger();
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_XGM_032();
            Furniture furnitureHot = new Furniture();
            HotFeatures features = new HotFeatures();

            heat.UseInROL = true;
            heat.UseOfflineSolvotro = true;
            heat.UseOfflineDorrevia = true;
            heat.UseInCRM = true;
            heat.UseInWebAPI = true;
            heat.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            heat.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-xgm032";
            // W, C, L and betttaPlate are shared by all three records, which differ only in b, we,
            // d and the last argument. Dh2 is used both for SetInvariantValues and as the only Dns
            // entry.
            double W = 0.552, C = 0.128, L = 0.002, DH = 0.067, Dh, Dh2 = 0.032, kTeta = 0.995, betttaPlate = 0.43, b, we, d;
            b = 0.344; we = 0.74; d = 84.43380; Dh = 0.032;
            heat.AddHotRecord(Channel.TL, we, betttaPlate, L, C, W, b, d, -0.14);
            b = 0.242; we = 0.73; d = 16.37435; Dh = 0.032;
            heat.AddHotRecord(Channel.TM, we, betttaPlate, L, C, W, b, d, -0.15);
            b = 0.183; we = 0.72; d = 33.628; Dh = 0.032;
            heat.AddHotRecord(Channel.TK, we, betttaPlate, L, C, W, b, d, -0.32);

            heat.SetInvariantValues(m_xgmNames.XGM_032, Dh2, DH);
            // Dh holds its last assigned value here, 0.032, which was set before the TK record.
            heat.DyHot1 = heat.DyCold1 = Dh;
            heat.crmName = m_crmNames.XGM_032;
            heat.crmPtoType = m_xgmNames.Prefix;
            // MinChannels is 4 here and 5 for XGM_050.
            heat.MinChannels = 4;
            heat.guid = new Guid("F3584937-8F80-471D-9B85-15E4EDFF0642");
            heat.KSI = kTeta;
            heat.Dns = new double[] { Dh2 };
            heat.connection = 1;
            heat.CalcMix = false;
            heat.maxT = 160;

            heat.components = new string[] { KitConstant.L, KitConstant.M, KitConstant.H };
            heat.KM = 1;
            heat.KP = 1;
            // The flange arrays are three-slot arrays left at their default zeros for price,
            // delivery and weight alike.
            heat.FlancePrice = new double[3];
            heat.FlanceWrapperPrice = new double[3];
            heat.FlanceDelivery = new int[3];
            heat.FlanceWrapperDelivery = new int[3];
            heat.FlanceWeight = new double[3];
            heat.FlanceWrapperWeight = new double[3];
            #region COEFFICIENTS

            heat.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(3, 4, -1));
            heat.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(-1, -1, -1));
            heat.AddKeyValue(KitConstant.Titan, GetDeltaArray(-1, -1, -1));
            heat.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));
            #endregion

            // The Set helpers take the XML reader as a delegate, so one helper fills the weight,
            // price or delivery table depending on which GetXFromXML method is passed.
            SetAisi316(GetWeightFromXML, furnitureHot);
            // AISI304 is aliased to the AISI array after SetAisi316 has filled it; moving this
            // line above the helper would make it take whatever AISI held before the call.
            furnitureHot.AISI304 = furnitureHot.AISI;
            SetSmoAll(GetWeightFromXML, furnitureHot);
            SetTitanAll(GetWeightFromXML, furnitureHot);
            SetWrappersAll(GetWeightFromXML, furnitureHot);
            heat.FWeight = furnitureHot;

            furnitureHot = new Furniture();
            SetAisi316(GetPriceFromXML, furnitureHot);
            furnitureHot.AISI304 = furnitureHot.AISI;
            SetSmoAll(GetPriceFromXML, furnitureHot);
            SetTitanAll(GetPriceFromXML, furnitureHot);
            // Price wrappers are set directly instead of through SetWrappersAll: only the first
            // slot is read from XML and the other two are 0.
            furnitureHot.Wrappers = new double[3] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), 0, 0 };
            // In the price table, only the first slot of the AISI316 plate dictionary comes from
            // XML; the SMO, Titan and AISI304 dictionaries stay zero.
            FillDictPlate(furnitureHot.dicPlateAISI316, new double[4] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_PLATE_AISI_316)), 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateSMO254, new double[4] { 0, 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateTitan, new double[4] { 0, 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateAISI304, new double[4] { 0, 0, 0, 0 });
            heat.FPrice = furnitureHot;

            furnitureHot = new Furniture();
            SetAisi316(GetDeliveryFromXML, furnitureHot);
            furnitureHot.AISI304 = furnitureHot.AISI;
            // The delivery table uses SetSmo and SetTitan instead of the ...All variants used for
            // weight and price.
            SetSmo(GetDeliveryFromXML, furnitureHot);
            SetTitan(GetDeliveryFromXML, furnitureHot);
            furnitureHot.Wrappers = new double[3] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), 0, 0 };
            FillDictPlate(furnitureHot.dicPlateAISI316, new double[4] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_PLATE_AISI_316)), 0, 0, 0 });
            // Unlike the price table, delivery fills the middle two slots of the SMO and Titan
            // dictionaries from the _01_ and _03_ keys.
            FillDictPlate(furnitureHot.dicPlateSMO254, new double[4] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_SMO)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_SMO)), 0 });
            FillDictPlate(furnitureHot.dicPlateTitan, new double[4] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_01_PLATE_TITAN)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_03_PLATE_TITAN)), 0 });
            FillDictPlate(furnitureHot.dicPlateAISI304, new double[4] { 0, 0, 0, 0 });
            heat.FDelivery = furnitureHot;

            // With three variants, the bounds are 0–40, 41–70 and 71–100, identical for all three
            // series; each high bound is one less than the next low bound.
            heat.VarComplectSize = 3;
            heat.LowFrame10 = new int[] { 0, 41, 71 };
            heat.HighFrame10 = new int[] { 40, 70, 100 };
            String mypGUID = "5c20e47c-c64f-4d78-b4f2-d54418a05ddb";
            String[] myGUIDArray = new String[] { "4e533e0b-2c89-40ef-a527-3b3a26895d6e", "68f79b62-dc07-45cc-8b94-7b0e95fdefff", "8785f762-7aa1-4d6a-9d20-9c6624f785f2" };
            // A null replaces the per-variant numbers that HH_152 passes in this position.
            SetComplect10(heat, mypGUID, myGUIDArray, 0,null);
            // The lengths 276, 376 and 526 are the same for all three series.
            features.L10 = new int[] {276,376,526 };
            heat.LowFrame16 = new int[] { 0, 41, 71 };
            heat.HighFrame16 = new int[] { 40, 70, 100 };
            // Series 10 and 16 share one parent GUID and one variant GUID list, while series 25
            // below has its own set of both.
            mypGUID = "5c20e47c-c64f-4d78-b4f2-d54418a05ddb";
            myGUIDArray = new String[] { "4e533e0b-2c89-40ef-a527-3b3a26895d6e", "68f79b62-dc07-45cc-8b94-7b0e95fdefff", "8785f762-7aa1-4d6a-9d20-9c6624f785f2" };
            SetComplect16(heat, mypGUID, myGUIDArray, 0,null);
            features.L16 = new int[] { 276, 376, 526 };
            heat.LowFrame25 = new int[] { 0, 41, 71 };
            heat.HighFrame25 = new int[] { 40, 70, 100 };
            mypGUID = "5b73452a-25f0-4972-b1e9-384a09c90834";
            myGUIDArray = new String[] { "d76b3731-fafd-49ef-9254-654979c55399", "809b8a65-c01f-4db5-a62b-06a5cbeb9f14", "269a2344-a71a-4209-9cf5-0755134a6a2f" };
            SetComplect25(heat, mypGUID, myGUIDArray, 0,null);
            features.L25 = new int[] { 276, 376, 526 };
            heat.FrameType = FrameComposition.TO;
            features.A = 180;
            features.B = 630;
            features.C = 63;
            features.D = 470;
            features.E = 100;
            heat.Features = features;

            // The volume is derived from the shared geometry: 0.552 × 0.128 × 0.002 = 0.000141312
            // for each side.
            heat.ChannelVolumeHot = heat.ChannelVolumeCold = W * C * L;
            heat.SetMaxChannels();
            m_list.Add(heat);
        }

        /// <summary>
        /// Builds XGM_050 along the same lines as XGM_032. The differences are a wider TK gap, a
        /// CalcMix flag taken from KitConstant, flange weights read from XML, five variants with
        /// computed frame bounds, and a fixed channel volume.
        /// </summary>
        private void Add_XGM_050()
        {
            HotExchanger heat = new HotExchanger();
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_XGM_050();
            Furniture furnitureHot;
            HotFeatures features = new HotFeatures();

            heat.UseInROL = true;
            heat.UseOfflineSolvotro = true;
            heat.UseOfflineDorrevia = true;
            heat.UseInCRM = true;
            heat.UseInWebAPI = true;
            heat.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            heat.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-xgm050";
            // kTeta, 1.0745 here, becomes heat.KSI, and Dh (0.060) sets DyHot1 and DyCold1 further
            // down.
            double W = 0.7, C = 0.243, L = 0.002, DH = 0.119, Dh = 0.060, Dh2 = 0.050, kTeta = 1.0745, betttaPlate = 0.43, b, we, d;
            b = 0.234; we = 0.73; d = 14.45600;
            heat.AddHotRecord(Channel.TL, we, betttaPlate, L, C, W, b, d, -0.15);
            b = 0.169; we = 0.72; d =  8.389;
            heat.AddHotRecord(Channel.TM, we, betttaPlate, L, C, W, b, d, -0.15);

            // The TK channel alone uses a gap of 0.0032. L is overwritten here, so any record
            // added after this line would also get 0.0032 unless L is reassigned first.
            b = 0.22575; we = 0.66; d = 9.837; L = 0.0032;
            heat.AddHotRecord(Channel.TK, we, betttaPlate, L, C, W, b, d, -0.15);

            heat.SetInvariantValues(m_xgmNames.XGM_050, Dh2, DH);
            heat.DyHot1 = heat.DyCold1 = Dh;
            heat.crmName = m_crmNames.XGM_050;
            heat.crmPtoType = m_xgmNames.Prefix;
            heat.MinChannels = 5;
            heat.guid = new Guid("26C63FCF-CAA5-4D51-9677-E97D8C67F6AF");
            heat.KSI = kTeta;
            heat.Dns = new double[] { Dh2 };
            heat.connection = 2;
            // CalcMix follows KitConstant.isMixedForXGM; when it is true, the component list grows
            // from L, M, H to include ML and HM as well.
            heat.CalcMix = KitConstant.isMixedForXGM;
            heat.maxT = 160;
            heat.KM = 1.32;
            heat.KP = 1;
            if (heat.CalcMix)
            {
                heat.components = new string[] { KitConstant.L, KitConstant.M, KitConstant.H, KitConstant.ML, KitConstant.HM };
            }
            else
            {
                heat.components = new string[] { KitConstant.L, KitConstant.M, KitConstant.H };
            }
            // Flange prices and deliveries stay zero. Each weight array repeats one looked-up
            // value three times: the flange weight from the XGM_032_FLANGE key and the wrapper
            // weight from the XGM_010_OBCHIVKA key.
            heat.FlancePrice = new double[3];
            heat.FlanceWrapperPrice = new double[3];
            heat.FlanceDelivery = new int[3];
            heat.FlanceWrapperDelivery = new int[3];
            String xgm050GUID = GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_FLANGE);
            double gd = GetWeightFromXML(xgm050GUID);
            heat.FlanceWeight = new double[3] { gd, gd, gd };
            xgm050GUID = GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_OBCHIVKA);
            gd = GetWeightFromXML(xgm050GUID);
            heat.FlanceWrapperWeight = new double[3] { gd, gd, gd };
            #region COEFFICIENTS
            heat.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 4, -1));
            heat.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(-1, -1, -1));
            heat.AddKeyValue(KitConstant.Titan, GetDeltaArray(-1, -1, -1));
            heat.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));
            #endregion
            //***************** WEIGHTS ***********************
            furnitureHot = new Furniture();
            SetAisi316(GetWeightFromXML, furnitureHot);
            furnitureHot.AISI304 = furnitureHot.AISI;
            SetSmoAll(GetWeightFromXML, furnitureHot);
            SetTitanAll(GetWeightFromXML, furnitureHot);
            SetWrappersAll(GetWeightFromXML, furnitureHot);
            heat.FWeight = furnitureHot;

            //**************** PRICE ********************
            furnitureHot = new Furniture();
            SetAisi316(GetPriceFromXML, furnitureHot);
            furnitureHot.AISI304 = furnitureHot.AISI;
            SetSmoAll(GetPriceFromXML, furnitureHot);
            SetTitanAll(GetPriceFromXML, furnitureHot);

            furnitureHot.Wrappers = new double[3] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), 0, 0 };
            FillDictPlate(furnitureHot.dicPlateAISI316, new double[4] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_PLATE_AISI_316)), 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateSMO254, new double[4] { 0, 0, 0, 0 });
            FillDictPlate(furnitureHot.dicPlateTitan, new double[4] { 0, 0, 0, 0 }); 
            FillDictPlate(furnitureHot.dicPlateAISI304, new double[4] { 0, 0, 0, 0 });
            heat.FPrice = furnitureHot;

            //********************* DELIVERY *************************
            furnitureHot = new Furniture();
            SetAisi316(GetDeliveryFromXML, furnitureHot);
            furnitureHot.AISI304 = furnitureHot.AISI;
            SetSmo(GetDeliveryFromXML, furnitureHot);
            SetTitan(GetDeliveryFromXML, furnitureHot);
            furnitureHot.Wrappers = new double[3] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_FRAME)), 0, 0 };
            // The delivery AISI316 dictionary fills all four slots, the fourth from the XGM_050_07
            // key, whereas the price dictionary above fills only the first.
            FillDictPlate(furnitureHot.dicPlateAISI316, new double[4] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_PLATE_AISI_316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_AISI_316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_AISI_316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_050_07_PLATE_AISI_SMO_316)) });
            FillDictPlate(furnitureHot.dicPlateSMO254, new double[4] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_01_PLATE_SMO)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_010_03_PLATE_SMO)), 0 });
            FillDictPlate(furnitureHot.dicPlateTitan, new double[4] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_01_PLATE_TITAN)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.IZAR_XGM_032_03_PLATE_TITAN)), 0 });
            FillDictPlate(furnitureHot.dicPlateAISI304, new double[4] { 0, 0, 0, 0 });
            heat.FDelivery = furnitureHot;

            heat.VarComplectSize = 5;
            // HHot lists one value per variant and must have VarComplectSize entries, because the
            // loop below indexes it up to VarComplectSize - 1.
            int[] HHot = new int[] { 20, 48, 76, 104, 132 };
            int[] hot1 = GetFrames(heat.VarComplectSize);
            int[] hot2 = GetFrames(heat.VarComplectSize);

            hot1[0] = 0;
            // Math.Truncate makes the scaling round down before Convert.ToInt32, which on its own
            // would round to nearest; for example, 20 × 1.5063 = 30.126 gives 30.
            hot2[0] = Convert.ToInt32(Math.Truncate(HHot[0] * 1.5063));

            // Each low bound is the previous high bound plus one, so the ranges are contiguous
            // without gaps. Traced: highs 30, 72, 114, 156, 198 and lows 0, 31, 73, 115, 157.
            for (int i = 1; i < heat.VarComplectSize; i++)
            {
                hot1[i] = hot2[i - 1] + 1;
                hot2[i] = Convert.ToInt32(Math.Truncate(HHot[i] * 1.5063));
            }

            heat.LowFrame10 = hot1;
            heat.HighFrame10 = hot2;
            String mypGUID = "E1CF2B6E-62B1-45F6-A2E7-C5250C971F41";
            String[] myGUIDArray = new String[] { "6AA5F4AA-A4B8-4DDA-BEAF-A02CA93F76CF", "461BF095-1D85-4D91-BACA-F2A758760112", "9BFF4BF8-26B3-4D38-B7FD-41530440E24C", "66D58532-A2E5-4B88-A2A4-A20C9C66152F", "D670FB56-56DE-4A16-AE6D-ADBC5285BF6D" };
            SetComplect10(heat, mypGUID, myGUIDArray, 0, null);
            features.L10 = new int[] { 425, 575, 725, 875, 1025 };
            // Series 16 receives the very same hot1 and hot2 array instances as series 10, not
            // copies, so a later change to one series' bounds also changes the other.
            heat.LowFrame16 = hot1; 
            heat.HighFrame16 = hot2;
            mypGUID = "E1CF2B6E-62B1-45F6-A2E7-C5250C971F41";
            myGUIDArray = new String[] { "6AA5F4AA-A4B8-4DDA-BEAF-A02CA93F76CF", "461BF095-1D85-4D91-BACA-F2A758760112", "9BFF4BF8-26B3-4D38-B7FD-41530440E24C", "66D58532-A2E5-4B88-A2A4-A20C9C66152F", "D670FB56-56DE-4A16-AE6D-ADBC5285BF6D" };
            SetComplect16(heat, mypGUID, myGUIDArray, 0, null);
            features.L16 = new int[] { 425, 575, 725, 875, 1025 };
            // Series 25 uses the unscaled HHot values: the high bounds equal HHot and each low
            // bound is the previous high plus one.
            heat.LowFrame25 = new int[] { 0, 21, 49, 77, 105 };
            heat.HighFrame25 = new int[] { 20, 48, 76, 104, 132 };
            // This parent GUID is the same one XGM_032 passes for its series 25, while the variant
            // GUIDs repeat those of XGM_050's series 10 and 16.
            mypGUID = "5b73452a-25f0-4972-b1e9-384a09c90834";
            myGUIDArray = new String[] { "6AA5F4AA-A4B8-4DDA-BEAF-A02CA93F76CF", "461BF095-1D85-4D91-BACA-F2A758760112", "9BFF4BF8-26B3-4D38-B7FD-41530440E24C", "66D58532-A2E5-4B88-A2A4-A20C9C66152F", "D670FB56-56DE-4A16-AE6D-ADBC5285BF6D" };
            SetComplect25(heat, mypGUID, myGUIDArray, 0, null);
            features.L25 = new int[] { 425, 575, 725, 875, 1025 };
            heat.FrameType = FrameComposition.TO;
            features.A = 304;
            features.B = 765;
            features.C = 127;
            features.D = 576;
            features.E = 102;
            L = 0.0020;
            heat.Features = features;

            // Unlike XGM_032, the channel volume is a fixed literal and not the product W × C × L.
            heat.ChannelVolumeHot = heat.ChannelVolumeCold = 0.000254;
            heat.SetMaxChannels();
            m_list.Add(heat);
        }
    }
}
