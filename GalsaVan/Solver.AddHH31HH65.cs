/*
 * Builds two plate heat exchanger catalogue entries, HH 65 and HH 31, and appends each to m_list
 * as a configured HotExchanger. Each method starts with a fresh m_dictionaryPlateMaterial and
 * calls Create_HH_xx before its first GetValue lookup. It then fills channel records, flange and
 * furniture costs, delivery and weight tables, and frame data through GetPriceFromXML,
 * GetDeliveryFromXML and GetWeightFromXML, keyed by PlateMaterialAndGasketKeys. The m_bWeightXML
 * flag chooses between XML weights and literal ones, and for HH 65 m_bOldParam chooses between two
 * channel record sets. Each method ends by calling SetMaxChannels and then adds the entry.
 */
using System;
using TalveNex;
using Utility;
namespace GalsaVan
{
    /// <summary>
    /// Класс пластинчатого теплообменника
    /// </summary>
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Добавить ПТО НН 65
        /// </summary>
        private void Add_HH_65()
        {
            // Every block below writes into this one object, and it becomes visible to the rest of
            // the solver only at the final m_list.Add.
            HotExchanger hot = this.CreateHotExchanger();
            // A new dictionary is made for each model. Because the exchanger stores a reference to
            // this instance, replacing the field when the next model is built leaves this model's
            // map unchanged.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            #region GaskedAndPlate
            // Runs after the field holds the new empty dictionary and before any GetValue lookup
            // in this method.
            Create_HH_65();
            #endregion
            // id and bolding are reused for all three frame variants and are overwritten before
            // each SetComplect call.
            string id;
            string[] bolding;

            // hFeatures collects the L10, L16 and L25 lengths and the A to E dimensions, and is
            // attached to the exchanger only after all of them are set.
            HotFeatures hFeatures = this.CreateHotFeatures();
            Furniture f = null;
            hot.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            hot.components = this.allComponents;
            // These five flags are all true for HH 65, while HH 31 sets every one of them to
            // false.
            hot.UseInROL = true;
            hot.UseOfflineSolvotro = true;
            hot.UseOfflineDorrevia = true;
            hot.UseInCRM = true;
            hot.UseInWebAPI = true;
            hot.WebAdress = "http://www.hexvendor.example/products/catalog-rpto/teploobmennik-nn-65";
            #region ParamHH_65
            if (m_bOldParam) {
                // There is one record per channel type. TL, TM and TK each get their own
                // coefficients, while the second, fourth and fifth arguments are the same for all
                // three.
                hot.AddHotRecord(Channel.TL, .753, .43, .0025, 0.696, 1.142, 0.16, 8.71, -0.126);
                hot.AddHotRecord(Channel.TM, .714, .43, .0025, 0.696, 1.142, 0.15, 3.478, -0.126);
                hot.AddHotRecord(Channel.TK, .725, .43, .0025, 0.696, 1.142, 0.095, 2.19, -0.187);
            }
            else {
                // The non-old branch differs from the old one only in the third argument, .0026
                // instead of .0025; every other coefficient is identical.
                hot.AddHotRecord(Channel.TL, .753, .43, .0026, 0.696, 1.142, 0.16, 8.71, -0.126);
                hot.AddHotRecord(Channel.TM, .714, .43, .0026, 0.696, 1.142, 0.15, 3.478, -0.126);
                hot.AddHotRecord(Channel.TK, .725, .43, .0026, 0.696, 1.142, 0.095, 2.19, -0.187);
            }
            // The size name comes from m_bigSize here, whereas HH 31 takes its name from
            // m_standartNames.
            hot.SetInvariantValues(m_bigSize.HH_65, .200, 0.68);
            // The chained assignment gives the hot and cold sides the same .212 value.
            hot.DyHot1 = hot.DyCold1 = .212;
            hot.crmName = m_crmNames.HH_65; 
            hot.guid = new System.Guid("65a0ea14-fb38-480d-8f49-e3535ba11d9b");
            hot.Dns = new double[] { .2, .1, .125, .15 };
            #endregion
            #region FlanceParametr
            #region Price
            // SetFlanceAllPrice fills the flange prices, then the wrapper prices are set directly.
            // The NBR key is read twice, so slots 0 and 1 hold the same price and only slot 2 uses
            // HNBR.
            SetFlanceAllPrice(hot);
            hot.FlanceWrapperPrice = new double[] { 
                this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)), 
                this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)), 
                this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.HNBR)), };
            #endregion
            #region Delivery
            // This follows the same pattern as the prices: NBR fills the first two delivery slots
            // and HNBR fills the third.
            SetFlanceAllDelivery(hot);
            hot.FlanceWrapperDelivery = new int[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.HNBR))};
            #endregion
            #region Weight
            // With m_bWeightXML on, flange weights come from the XML helpers. Otherwise
            // FlancePrice builds the weight arrays from literal triples, such as 8.05, 10.1 and
            // 13.34.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hot);
                SetFlanceWrapperWeightAll(hot);
            }
            else
            {
                hot.FlanceWeight = FlancePrice(8.05, 10.1, 13.34);
                hot.FlanceWrapperWeight = FlancePrice(.086, .086, .105);
            }
            #endregion
            #endregion
            #region ParamDeltaPlastinState
            // Each material gets three values from GetDeltaArray. AISI_304 passes -1 in the third
            // position, where the other materials pass a number.
            hot.AddKeyValue(KitConstant.AISI_316, this.GetDeltaArray(5, 6, 7));
            hot.AddKeyValue(KitConstant.SMO_254, this.GetDeltaArray(5, 6, 7));
            hot.AddKeyValue(KitConstant.Titan, this.GetDeltaArray(6, 7, 8));
            hot.AddKeyValue(KitConstant.AISI_304, this.GetDeltaArray(5, 6, -1));
            #endregion
            #region Furniture
            // f is reused for three separate Furniture objects (weight, price and delivery). Each
            // one is a new instance, so reassigning f after hot.FWeight = f does not change what
            // the exchanger holds.
            f = new Furniture();
            #region weightXML
            if (m_bWeightXML)
            {
                // Wrapping GetWeightFromXML in a StringToDouble delegate lets SetAisi316,
                // SetTitanAll and SetWrappersAll serve both weights and prices. AISI304 and SMO
                // are built inline as anchor plate, plate and a trailing 0.
                SetAisi316(new StringToDouble(GetWeightFromXML), f);
                f.AISI304 = new double[] {
                    this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AnchorPlate)),
                    this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_Plate)), 0};
                f.SMO = new double[] {
                    this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_AnchorPlate)),
                    this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_Plate)), 0 };
                SetTitanAll(new StringToDouble(GetWeightFromXML), f);
                SetWrappersAll(new StringToDouble(GetWeightFromXML), f);
            }
            else
            {
                // f.SMO and f.Titan are assigned the same array object as f.AISI, so writing one
                // element through any of the three changes all of them.
                f.AISI = new double[] { 3.6, 3.6, 3.6 };
                f.AISI304 = new double[] { 3.4, 3.5, 3.6 };
                f.SMO = f.AISI;
                f.Titan = f.AISI;
                f.Wrappers = new double[] { .185, .195, .330 };
            }
            hot.FWeight = f;
            #endregion 
            #region Price
            f = new Furniture();
            // Prices are always read from XML, whatever the value of m_bWeightXML.
            SetAisi316(new StringToDouble(GetPriceFromXML), f);
            f.AISI304 = new double[] {
                    this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AnchorPlate)),
                    this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_Plate)), 0};
            f.SMO = new double[] {
                    this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_AnchorPlate)),
                    this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_Plate)), 0 };
            SetTitanAll(new StringToDouble(GetPriceFromXML), f);
            SetWrappersAll(new StringToDouble(GetPriceFromXML), f);

            #region Plate
            // FillDictPlate takes four values in the order anchor plate, accum plate, internal
            // anchor plate and internal plate, matching the AISI316 keys.
            FillDictPlate(f.dicPlateAISI316, new double[] {
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AccumPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_INTERNAL_AnchorPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_INTERNAL_Plate))});
            // SMO254 and Titan have no anchor plate entry, so their first slot is 0.
            FillDictPlate(f.dicPlateSMO254, new double[] {
                0, 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_AccumPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_INTERNAL_AnchorPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_INTERNAL_Plate))});
            FillDictPlate(f.dicPlateTitan, new double[] {
                0, 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_Plate))});
            // For AISI304 the first and last slots are 0, and the third slot is read from the
            // AISI304_INTERNAL_Plate key.
            FillDictPlate(f.dicPlateAISI304, new double[] {
                0, 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumPlate)),             
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_INTERNAL_Plate)),
                0});
            #endregion

            hot.FPrice = f;
            #endregion
            #region Delivery
            f = new Furniture();
            // Delivery uses StringToInt delegates. The int results are widened into the double
            // arrays of Furniture, and Titan and wrappers go through SetTitan and SetWrappers
            // rather than the All variants.
            SetAisi316(new StringToInt(GetDeliveryFromXML), f);
            f.AISI304 = new double[] {
                    GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AnchorPlate)),
                    GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_Plate)), 0};
            f.SMO = new double[] {
                    GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_AnchorPlate)),
                    GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_Plate)), 0 };
            SetTitan(new StringToInt(GetDeliveryFromXML), f);
            SetWrappers(new StringToInt(GetDeliveryFromXML), f);

            #region Plate
            FillDictPlate(f.dicPlateAISI316, new double[] {
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AccumPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_INTERNAL_AnchorPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_INTERNAL_Plate))});
            FillDictPlate(f.dicPlateSMO254, new double[] {
                0, 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_AccumPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_INTERNAL_AnchorPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.SMO254_INTERNAL_Plate))});
            FillDictPlate(f.dicPlateTitan, new double[] {
                0, 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_Plate))});
            FillDictPlate(f.dicPlateAISI304, new double[] {
                0, 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumPlate)),             
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_INTERNAL_Plate)),
                0});
            #endregion

            hot.FDelivery = f;
            #endregion
            #endregion
            #region FramePlate
            // The 7 here matches the seven entries in each LowFrame, HighFrame, bolding and L
            // array, and the seven numbers that follow the first price in each SetComplect call.
            hot.VarComplectSize = 7;
            // Paired by index, these arrays form contiguous inclusive ranges: 0–65, 66–140,
            // 141–231 and so on up to 505–686. Each lower bound is the previous upper bound plus
            // one.
            hot.LowFrame10 = new int[] { 0, 66, 141, 232, 323, 414, 505 };
            hot.HighFrame10 = new int[] { 65, 140, 231, 322, 413, 504, 686 };

            id = "AFC217F0-AFBB-4A22-818C-3993FBA59A8E";
            bolding = new string[] { 
                                "8420378E-93D0-4488-8B7A-AC5E9B11A3D8", 
                                "3FF3D8E2-D8AD-4735-B6F7-58D87F858EEE", 
                                "72F7BC7D-CCA4-4BC9-8101-AB900AC5854E", 
                                "7EC83987-1C29-46BD-A7D2-58739AEDF1CB", 
                                "DA926FDC-99BC-4B95-A770-53117ED7709D", 
                                "D5179820-34B5-46CF-8956-5DC066B9592A", 
                                "9BF66E9A-0B1F-4432-A3AD-6E698E460AB8"};
            // The first number is passed separately, followed by one number for each of the seven
            // ranges.
            this.SetComplect10(hot, id, bolding, 836.27, 66.17, 106.47, 151.49, 206.19, 261.00, 315.49, 400.79);
            // Each of the seven lengths belongs to one range. They grow by 400, then by 500 four
            // times, then by 1000 (815, 1215, 1715 … 3215, 4215).
            hFeatures.L10 = new int[] { 815, 1215, 1715, 2215, 2715, 3215, 4215 };

            // These ranges are also contiguous (0–65, 66–137, 138–226 …) but end at 673 instead of
            // 686.
            hot.LowFrame16 = new int[] { 0, 66, 138, 227, 317, 406, 495 };
            hot.HighFrame16 = new int[] { 65, 137, 226, 316, 405, 494, 673 };
            id = "0A5123E5-A8B2-4077-B473-C5A67DF722BB";
            bolding = new string[] { 
                                "8420378E-93D0-4488-8B7A-AC5E9B11A3D8", 
                                "3FF3D8E2-D8AD-4735-B6F7-58D87F858EEE", 
                                "72F7BC7D-CCA4-4BC9-8101-AB900AC5854E", 
                                "7EC83987-1C29-46BD-A7D2-58739AEDF1CB", 
                                "DA926FDC-99BC-4B95-A770-53117ED7709D", 
                                "D5179820-34B5-46CF-8956-5DC066B9592A", 
                                "9BF66E9A-0B1F-4432-A3AD-6E698E460AB8"};
            // Only the first number differs from frame 10 (1026.28 instead of 836.27); the seven
            // per-range numbers are the same.
            this.SetComplect16(hot, id, bolding, 1026.28, 
                66.17, 106.47, 151.49, 206.19, 261.00, 315.49, 400.79);
            // Each value is the matching L10 value plus 10, for example 815 + 10 = 825.
            hFeatures.L16 = new int[] { 825, 1225, 1725, 2225, 2725, 3225, 4225 };

            // The ranges here are 0–59, 60–129 and so on up to 481–656, and each lower bound again
            // follows the previous upper bound.
            hot.LowFrame25 = new int[] { 0, 60, 130, 218, 306, 393, 481 };
            hot.HighFrame25 = new int[] { 59, 129, 217, 305, 392, 480, 656 };
            id = "0A5123E5-A8B2-4077-B473-C5A67DF722BB";
            bolding = new string[] { 
                                "8420378E-93D0-4488-8B7A-AC5E9B11A3D8", 
                                "3FF3D8E2-D8AD-4735-B6F7-58D87F858EEE", 
                                "72F7BC7D-CCA4-4BC9-8101-AB900AC5854E", 
                                "7EC83987-1C29-46BD-A7D2-58739AEDF1CB", 
                                "DA926FDC-99BC-4B95-A770-53117ED7709D", 
                                "D5179820-34B5-46CF-8956-5DC066B9592A", 
                                "9BF66E9A-0B1F-4432-A3AD-6E698E460AB8"};
            // This frame has its own first number and a different set of seven per-range numbers.
            this.SetComplect25(hot, id, bolding, 1553.61, 
                83.84, 106.47, 185.15, 255.85, 326.65, 397.15, 498.45);

            // Each value is the matching L10 value plus 23, for example 815 + 23 = 838.
            hFeatures.L25 = new int[] { 838, 1238, 1738, 2238, 2738, 3238, 4238 };
            // HH 65 uses the TC frame composition, while HH 31 uses TO.
            hot.FrameType = FrameComposition.TC; 
            #endregion
            #region Features
            hFeatures.A = 770;
            hFeatures.B = 1797;
            hFeatures.C = 395;
            hFeatures.D = 1091;
            hFeatures.E = 314;
            hot.Features = hFeatures;
            #endregion
            // The hot and cold sides share one channel volume. SetMaxChannels is the last
            // configuration call, made after the volumes and frame ranges are assigned.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = 0.0017;
            hot.SetMaxChannels();
            // If any earlier lookup throws, execution never reaches this line, so no partially
            // built entry is added.
            m_list.Add(hot);
        }
        /// <summary>
        /// Добавить ПТО НН 31 
        /// </summary>
        private void Add_HH_31()
        {
            // This method follows the same sequence as Add_HH_65, but sets more values inline
            // instead of through the SetFlance and SetXxxAll helpers.
            HotExchanger hot = this.CreateHotExchanger();
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            #region GaskedAndPlate
            Create_HH_31();
            #endregion
            string id;
            string[] bolding;

            HotFeatures hFeatures = this.CreateHotFeatures();
            Furniture f = null;
            hot.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            hot.UseInROL = false ;
            hot.UseOfflineSolvotro = false;
            hot.UseOfflineDorrevia = false;
            hot.UseInCRM = false;
            hot.UseInWebAPI = false;
            hot.WebAdress = "http://www.hexvendor.example/products/catalog-rpto/teploobmennik-nn-31";
            hot.components = this.allComponents;
            #region ParamHH_31
            // Only one record set is used, with no m_bOldParam branch. The third argument is fixed
            // at .0023, and the fourth and fifth arguments are the same for all three channels.
            hot.AddHotRecord(Channel.TL, .73, .43, .0023, 0.226, 1.0395, 0.215, 5.448, -0.1);
            hot.AddHotRecord(Channel.TM, .7, .43, .0023, 0.226, 1.0395, 0.165, 4.142, -0.2);
            hot.AddHotRecord(Channel.TK, .72, .43, .0023, 0.226, 1.0395, 0.088, 0.629, -0.1);
            hot.SetInvariantValues(m_standartNames.HH_31, .065, 0.33);
            hot.DyHot1 = hot.DyCold1 = .065;
            // KM, KP and KSI are set explicitly for this model, while Add_HH_65 leaves them as
            // CreateHotExchanger returned them.
            hot.KM = 1;
            hot.KP = 1;
            hot.KSI = 1.114;
            hot.crmName = m_crmNames.HH_31;
            hot.guid = new System.Guid("AA897B63-A715-490C-AB5C-D9768B25149F");
            // A single diameter value is given, equal to DyHot1 and DyCold1.
            hot.Dns = new double[] { .065};
            hot.UseInCRM = false;
            hot.UseInWebAPI = false;
            #endregion
            #region FlanceParametr
            // The flange arrays have three slots: NBR, EPDM, and a third slot fixed at 0, where HH
            // 65 uses HNBR for its wrappers.
            hot.FlancePrice = new double[] {
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Flance_NBR)),
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Flance_EPDM)),
                0
            };
            hot.FlanceWrapperPrice = new double[] { 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.NBR)), 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.EPDM)), 
                0
            };
            hot.FlanceDelivery = new int[] {
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Flance_NBR)), 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Flance_EPDM)), 
                0
            };
            hot.FlanceWrapperDelivery = new int[] {
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.NBR)),
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.EPDM)), 
                0
            };
            // With XML weights on, both flange weight arrays are zero triples. Otherwise literal
            // values are used, again with 0 in the third slot.
            if (m_bWeightXML)
            {
                hot.FlanceWeight = FlancePrice(0, 0, 0);
                hot.FlanceWrapperWeight = FlancePrice(0, 0, 0);
            }
            else
            {
                hot.FlanceWeight = FlancePrice(2.8, 3.42, 0);
                hot.FlanceWrapperWeight = FlancePrice(.033, .033, 0);
            }
            #endregion
            #region ParamDeltaPlastinState
            // SMO_254 gets -1 in all three positions, and the other materials get -1 only in the
            // third.
            hot.AddKeyValue(KitConstant.AISI_316, this.GetDeltaArray(4, 4, -1));
            hot.AddKeyValue(KitConstant.SMO_254, this.GetDeltaArray(-1, -1, -1));
            hot.AddKeyValue(KitConstant.Titan, this.GetDeltaArray(5, 6, -1));
            hot.AddKeyValue(KitConstant.AISI_304, this.GetDeltaArray(4, 4, -1));
            #endregion
            #region Furniture
            f = new Furniture();
            #region weightXML
            if (m_bWeightXML)
            {
                // The AnchorPlate key is read twice, so both AISI slots hold the same weight;
                // AISI304 does the same with AccumAnchorPlate. SMO is a three-element array of
                // zeros.
                f.AISI = new double[] { 
                this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)),
                this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)), 
                0};
                f.AISI304 = new double[] {
                this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)),
                this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)), 
                0};
                f.SMO = new double[3];
                f.Titan = new double[] { 
                this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)), 
                this.GetWeightFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)),
                 0};
                SetWrappersAll(new StringToDouble(GetWeightFromXML), f);
            }
            else
            {
                // f.AISI304, f.SMO and f.Titan all refer to the one f.AISI array, so all four
                // materials share the 1.03 triple as a single object.
                f.AISI = new double[] { 1.03, 1.03, 1.03 };
                f.AISI304 = f.AISI;
                f.SMO = f.AISI;
                f.Titan = f.AISI;
                f.Wrappers = new double[] { .096, .094, .158 };
            }
            hot.FWeight = f;
            #endregion 
            #region Price
            f = new Furniture();
            // The price arrays reuse the key pairs of the XML weight branch, so the two AISI price
            // slots are equal, as are the two AISI304 slots.
            f.AISI = new double[] { 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)),
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)), 
                0};
            f.AISI304 = new double[] {
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)),
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)), 
                0};
            f.SMO = new double[3];
            f.Titan = new double[] { 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)), 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)),
                 0};
            SetWrappersAll(new StringToDouble(GetPriceFromXML), f);
            #region Plate
            // AISI316 and AISI304 fill only the first two of the four plate slots, and SMO254 gets
            // a four-element array of zeros.
            FillDictPlate(f.dicPlateAISI316, new double[] { 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)), 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AccumPlate)), 
                0, 0});
            FillDictPlate(f.dicPlateSMO254, new double[4]);
            FillDictPlate(f.dicPlateTitan, new double[] { 
                0,
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)), 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)), 
                0});
            FillDictPlate(f.dicPlateAISI304, new double[] { 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)), 
                this.GetPriceFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumPlate)), 
                0, 0});
            #endregion
            hot.FPrice = f;
            #endregion
            #region Delivery
            // The delivery values come from GetDeliveryFromXML as ints and are stored in double
            // arrays; wrappers are filled by SetWrappers through a StringToInt delegate.
            f = new Furniture();
            f.AISI = new double[] { 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)),
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AccumPlate)), 
                0, 0};
            f.AISI304 = new double[] {
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)),
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)), 
                1};
            f.SMO = new double[4];
            f.Titan = new double[] { 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)), 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)),
                 1};
            SetWrappers(new StringToInt(GetDeliveryFromXML), f);
            #region Plate
            FillDictPlate(f.dicPlateAISI316, new double[] { 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AnchorPlate)), 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI316_AccumPlate)), 
                0, 0});
            FillDictPlate(f.dicPlateSMO254, new double[4]);
            FillDictPlate(f.dicPlateTitan, new double[] { 
                0, 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_AccumPlate)), 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.Titan_INTERNAL_AnchorPlate)), 
                0});
            FillDictPlate(f.dicPlateAISI304, new double[] { 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumAnchorPlate)), 
                GetDeliveryFromXML(this.GetValue(PlateMaterialAndGasketKeys.AISI304_AccumPlate)), 
                0, 0});
            #endregion
            hot.FDelivery = f;
            #endregion
            #endregion
            #region FramePlate
            // Five ranges (11–35, 36–55, 56–75, 76–105 and 106–155) are used here. They are
            // contiguous, start at 11 rather than 0, and are repeated unchanged for frames 16 and
            // 25.
            hot.VarComplectSize = 5;
            hot.LowFrame10 = new int[] { 11, 36, 56, 76, 106 };
            hot.HighFrame10 = new int[] { 35, 55, 75, 105, 155 };
            id = "3c0172cf-3ae1-45fb-a52a-53be27529df5";
            bolding = new string[] { 
                "7bc32225-9812-494d-bd77-d87f2cad9d5b", 
                "76434dc1-c5a2-4c88-b449-3676b4035556", 
                "0f1d8e3d-2610-4c48-811b-4d63e84101b1", 
                "b5bbca53-757b-424e-bad1-214f88eb49ae",
                "e2036a0d-97ac-4a29-a705-de68cb16aced"};
            // 169.38 is passed separately, followed by five per-range numbers that match the five
            // bolding ids.
            this.SetComplect10(hot, id, bolding, 169.38, 12.79, 15.59, 19, 22.39, 29.19);
            hFeatures.L10 = new int[] { 535, 635, 735, 885, 1135 };

            hot.LowFrame16 = new int[] { 11, 36, 56, 76, 106 };
            hot.HighFrame16 = new int[] { 35, 55, 75, 105, 155 };
            id = "370f7da3-b487-4177-b06d-300437f6f911";
            bolding = new string[] { 
                "241264bf-09d9-4c23-9f43-8c0a854f948a", 
                "7fa71a7e-dbfd-41e5-8eb8-f0833ad86ba1", 
                "90abbd7d-c7c9-4c43-bd78-3d40f8662ec4", 
                "f5d7976c-1c5b-427d-aa70-62d4e2b443db",
                "adc41dc7-ed4c-434a-aa0c-41c9886c6a11"};
            // Frames 16 and 25 use the same id, the same bolding list and the same numbers, so the
            // two variants are configured identically apart from the method called.
            this.SetComplect16(hot, id, bolding, 199.55, 
                15.59, 20.79, 25, 29.19, 37.59);

            // L16 and L25 are identical, and each value is the matching L10 value plus 5, for
            // example 535 + 5 = 540.
            hFeatures.L16 = new int[] { 540, 640, 740, 890, 1140 };

            hot.LowFrame25 = new int[] { 11, 36, 56, 76, 106 };
            hot.HighFrame25 = new int[] { 35, 55, 75, 105, 155 };
            id = "370f7da3-b487-4177-b06d-300437f6f911";
            bolding = new string[] { 
                "241264bf-09d9-4c23-9f43-8c0a854f948a", 
                "7fa71a7e-dbfd-41e5-8eb8-f0833ad86ba1", 
                "90abbd7d-c7c9-4c43-bd78-3d40f8662ec4", 
                "f5d7976c-1c5b-427d-aa70-62d4e2b443db",
                "adc41dc7-ed4c-434a-aa0c-41c9886c6a11"};
            this.SetComplect25(hot, id, bolding, 199.55, 
                15.59, 20.79, 25, 29.19, 37.59);

            hFeatures.L25 = new int[] { 540, 640, 740, 890, 1140 };

            #endregion
            #region Features
            hFeatures.A = 395;
            hFeatures.B = 1310;
            hFeatures.C = 192;
            hFeatures.D = 1050;
            hFeatures.E = 142;
            hot.FrameType = FrameComposition.TO;
            hot.Features = hFeatures;
            #endregion
            // The channel volume is set before SetMaxChannels on the same line, so that call comes
            // after every other property is configured.
            hot.ChannelVolumeHot = hot.ChannelVolumeCold = 0.0006;            hot.SetMaxChannels();
            // This adds the fully configured HH 31 entry after the HH 65 pattern, and nothing is
            // added if an earlier lookup failed.
            m_list.Add(hot);
        }

    }
}
