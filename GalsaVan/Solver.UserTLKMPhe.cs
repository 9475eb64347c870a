/*
 * Builds one user-created plate heat exchanger model, fills it with hydraulic records, prices,
 * delivery times, weights and kit data for three pressure classes, and appends it to m_list. Most
 * values come from keys in PlateMaterialAndGasketKeys or literal key strings, passed through
 * GetValue where needed, then read with GetPriceFromXML, GetDeliveryFromXML and GetWeightFromXML.
 * Those results are grouped into Furniture objects or arrays before being assigned to the
 * exchanger. Three instance flags choose the branches: m_bOldParam picks the hydraulic record set,
 * m_bWeightXML picks XML or fixed weights, and m_bLongFrame widens the last frame range of the 1.0
 * and 1.6 classes. The instance field m_dictionaryPlateMaterial is replaced on every call.
 */
using System;
using System.Runtime.InteropServices;

using TalveNex;


namespace GalsaVan
{
    /// <summary>
    /// Содержит методы для доступа к объектам, описанным классами блока описания компании
    /// </summary>
    public partial class Solver :  TalveNex.Solver_Base
    {
        #region Конструктор калькулятора

        /// <summary>
        /// Each call creates a new exchanger and appends it to m_list, so calling it twice adds two
        /// objects that carry the same Guid.
        /// </summary>
        public void CreateUserTLKMPhe()
        {
            // These locals are declared once and refilled in each of the three kit sections (10,
            // 16, 25). Each section requests fresh arrays before filling them.
            int[] arrLowFrames = null;
            int[] arrHighFrames = null;
            int[] arrLSizes = null;
            int[] arrAISISizes = null;
            double fConNeskPrice = 0;
            double[] arrVarPrices = null;
            int iConNeskDelivery = 0;
            int[] arrVarDeliveries = null;
            double fConNeskWeight = 0;
            double[] arrVarWeight = null;


            // A new dictionary replaces any earlier one. Create_HH_07 runs after it exists and
            // before the exchanger is given the same dictionary reference.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_07();


            // The exchanger shares allComponents and the plate-material dictionary by reference.
            // CreatedByUser marks it as user-made.
            HotExchanger he = CreateHotExchanger();
            he.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            he.components = allComponents;
            he.Name = "UnknownPHE";
            he.CreatedByUser = true;

            // Each of the channels TL, TM and TK gets exactly one record. The two branches differ
            // only in the third argument, 0.00245 for m_bOldParam and 0.00255 otherwise.
            if( m_bOldParam )
            {
                he.AddHotRecord( Channel.TL, 0.63, 0.43, 0.00245, 0.201, 0.364, 0.35, 9.25, -0.172);
                he.AddHotRecord( Channel.TM, 0.682, 0.43, 0.00245, 0.201, 0.364, 0.158, 8.894, -0.232);
                he.AddHotRecord( Channel.TK, 0.655, 0.43, 0.00245, 0.201, 0.364, 0.155, 3.75, -0.206);
  
            }
            else
            {
                he.AddHotRecord( Channel.TL, 0.63, 0.43, 0.00255, 0.201, 0.364, 0.35, 9.25, -0.172);
                he.AddHotRecord( Channel.TM, 0.682, 0.43, 0.00255, 0.201, 0.364, 0.158, 8.894, -0.232);
                he.AddHotRecord( Channel.TK, 0.655, 0.43, 0.00255, 0.201, 0.364, 0.155, 3.75, -0.206);
            }

            // The hot and cold values for Dy are set to the same 0.061 through a chained
            // assignment.
            he.SetInvariantValues(m_standartNames.HH_07, 0.05, 0.073);
            he.DyHot1 = he.DyCold1 = 0.061;
            he.crmName = m_crmNames.HH_07;
            he.MinChannels = 4;
            // The Guid is a fixed literal, so every exchanger built here has the same identifier.
            he.guid = new Guid("4eb9eb11-7258-4c30-bffd-4f54a89ed905");
            he.Dns = new double[3] { 0.05, 0.025, 0.032 };
            he.KM = 1.06375;


            // Flange and wrapper data are read for three materials, AISI 316, AISI 304 and SMO
            // 254. Each key is looked up once for the price and once more for the delivery.
            double dFlancePrice316 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316FlancePrice));
            double dFlancePrice304 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI304FlancePrice));
            double dFlancePriceSMO = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254FlancePrice));
            double dWrapperPrice316 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlatePrice));
            double dWrapperPrice304 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI304PlatePrice));
            double dWrapperPriceSMO = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254PlatePrice));

            int iFlanceDelivery316 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316FlancePrice));
            int iFlanceDelivery304 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI304FlancePrice));
            int iFlanceDeliverySMO = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254FlancePrice));
            int iWrapperDelivery316 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlatePrice));
            int iWrapperDelivery304 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI304PlatePrice));
            int iWrapperDeliverySMO = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254PlatePrice));

            // FlancePrice and FlanceDelivery always receive their values in the order 316, 304,
            // SMO, which keeps each material in its own position.
            he.FlancePrice = FlancePrice(dFlancePrice316, dFlancePrice304, dFlancePriceSMO);
            he.FlanceWrapperPrice = FlancePrice(dWrapperPrice316, dWrapperPrice304, dWrapperPriceSMO);
            he.FlanceDelivery = FlanceDelivery(iFlanceDelivery316, iFlanceDelivery304, iFlanceDeliverySMO);
            he.FlanceWrapperDelivery = FlanceDelivery(iWrapperDelivery316, iWrapperDelivery304, iWrapperDeliverySMO);

            // Both weights stay 0 unless m_bWeightXML is set, so without XML weights the flange
            // and wrapper weights are built from zeros. The same value is passed in all three
            // material positions, so every material gets the same weight.
            double fWeightFP = 0;
            double fWeightPP = 0;
            if (m_bWeightXML)
            {
                fWeightFP = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316FlancePrice));
                fWeightPP = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlatePrice));
            }
            he.FlanceWeight = FlancePrice(fWeightFP, fWeightFP, fWeightFP);
            he.FlanceWrapperWeight = FlancePrice(fWeightPP, fWeightPP, fWeightPP);
            

			// Each plate material is registered with a three-value array from GetDeltaArray. AISI
			// 304 receives -1.0 in every position.
			he.AddKeyValue(Utility.KitConstant.AISI_316, GetDeltaArray(4.0, 5.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.SMO_254, GetDeltaArray(5.0, 5.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.Titan, GetDeltaArray(5.0, 6.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.AISI_304, GetDeltaArray(-1.0, -1.0, -1.0));

            // The property suffixes 25, 16 and 10 are paired with keys for 25, 31 and 37_5. For
            // example, AISI_16 reads the AISI31 key.
            Furniture fWeight = new Furniture();

           if(m_bWeightXML)
            {
                fWeight.AISI_25 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI25PlatePrice));
                fWeight.AISI_16 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI31PlatePrice));
                fWeight.AISI_10 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI37_5PlatePrice));
                fWeight.SMO_25 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_25PlatePrice));
                fWeight.SMO_16 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_31PlatePrice));
                fWeight.SMO_10 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_37_5PlatePrice));
                fWeight.Titan_25 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_25));
                fWeight.Titan_16 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_31));
                fWeight.Titan_10 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_37_5));      
                fWeight.EPDM_160 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM));
                fWeight.NITRIL_140 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL));
                fWeight.VITON_200 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.VITON));

            }
            else
            {
                // Without XML weights, every plate weight is 0.39. The three gaskets get 0.065,
                // 0.075 and 0.115.
                fWeight.AISI_25 = 0.39;
                fWeight.AISI_16 = 0.39;
                fWeight.AISI_10 = 0.39;
                fWeight.SMO_25 = 0.39;
                fWeight.SMO_16 = 0.39;
                fWeight.SMO_10 = 0.39;
                fWeight.Titan_25 = 0.39;
                fWeight.Titan_16 = 0.39;
                fWeight.Titan_10 = 0.39;

                fWeight.EPDM_160 = 0.065;
                fWeight.NITRIL_140 = 0.075;
                fWeight.VITON_200 = 0.115;
            }
            // The AISI 304 weights are copied after either branch has run, so they always equal
            // the AISI 316 weights from whichever source was used.
            fWeight.AISI_304_25 = fWeight.AISI_25;
            fWeight.AISI_304_16 = fWeight.AISI_16;
            fWeight.AISI_304_10 = fWeight.AISI_10;

            he.FWeight = fWeight;

            // Устанавливаем данные по материалам и прокладкам

            double dPlatePriceAISI25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI25PlatePrice));
            // The "size" locals hold delivery values read from the same keys as the prices next to
            // them, not sizes.
            int sizeAISI25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI25PlatePrice));
            double dPlatePriceAISI31 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI31PlatePrice));
            int sizeAISI31 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI31PlatePrice));
            double dPlatePriceAISI37_5 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI37_5PlatePrice));
            int sizeAISI37_5 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI37_5PlatePrice));

            // The AISI 304 plate price and delivery are copies of the AISI 316 values for the
            // matching key. These are value types, so they are independent copies.
            double dPlatePriceAISI25_1 = dPlatePriceAISI25;
            int sizeAISI25_1 = sizeAISI25;
            double dPlatePriceAISI31_1 = dPlatePriceAISI31;
            int sizeAISI31_1 = sizeAISI31;
            double dPlatePriceAISI37_5_1 = dPlatePriceAISI37_5;
            int sizeAISI37_5_1 = sizeAISI37_5;

            double dPlatePriceSMO_25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_25PlatePrice));
            int sizeSMO_25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_25PlatePrice));
            double dPlatePriceSMO_31 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_31PlatePrice));
            int sizeSMO_31 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_31PlatePrice));
            double dPlatePriceSMO_37_5 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_37_5PlatePrice));
            int sizeSMO_37_5 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_37_5PlatePrice));

            double dPlatePriceTitan_25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_25));
            int sizeTitan_25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_25));
            double dPlatePriceTitan_31 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_31));
            int sizeTitan_31 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_31));
            double dPlatePriceTitan_37_5 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_37_5));
            int sizeTitan_37_5 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlatePrice_37_5));

            double dPriceEPDM = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM));
            int sizeEPDM = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM));
            double dPriceNITRIL = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL));
            int sizeNITRIL = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL));
            double dPriceVITON = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.VITON));
            int sizeVITON = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.VITON));

			// The plate prices use the same suffix mapping as the weights: 25→25, 31→16 and
			// 37_5→10.
			Furniture fPrice = new Furniture();

			fPrice.AISI_25       = dPlatePriceAISI25;
			fPrice.AISI_16       = dPlatePriceAISI31;
			fPrice.AISI_10       = dPlatePriceAISI37_5;
			fPrice.AISI_304_25   = dPlatePriceAISI25_1;
			fPrice.AISI_304_16   = dPlatePriceAISI31_1;
			fPrice.AISI_304_10   = dPlatePriceAISI37_5_1;
			fPrice.SMO_25        = dPlatePriceSMO_25;
			fPrice.SMO_16        = dPlatePriceSMO_31;
			fPrice.SMO_10        = dPlatePriceSMO_37_5;
			fPrice.Titan_25      = dPlatePriceTitan_25;
			fPrice.Titan_16      = dPlatePriceTitan_31;
			fPrice.Titan_10      = dPlatePriceTitan_37_5;

			// Only the AISI 316 set reads all four keys, including the Rez 25 entry. For SMO and
			// Titan, the 25 and Rez 25 entries are fixed at 0, and every AISI 304 entry is fixed
			// at 0 without any lookup.
			double dPriceAISI316_25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI25Price));
			double dPriceAISI_316_31 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI31Price));
			double dPriceAISI_316_37_5 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI37_5Price));
			double dPriceAISI_316_Rez25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316Rez_25));
			double dPriceSMO25 = 0;
			double dPriceSMO31 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO31Price));
			double dPriceSMO37_5 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO37_5Price));
			double dPriceSMO_Rez25 = 0;
			double dPriceTitan25 = 0;
			double dPriceTitan31 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan31Price));
			double dPriceTitan37_5 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Titan37_5Price));
			double dPriceTitan_Rez25 = 0;
			double dPriceAISIn304_25 = 0;
			double dPriceAISIn304_31 = 0;
			double dPriceAISIn304_37_5 = 0;
			double dPriceAISIn304_Rez25 = 0;
            

            // Each plate dictionary of fPrice receives four values in the order 25, 31, 37_5, Rez
            // 25, matching the delivery calls further down.
            FillDictPlate(fPrice.dicPlateAISI316,dPriceAISI316_25,dPriceAISI_316_31,dPriceAISI_316_37_5,dPriceAISI_316_Rez25);
            FillDictPlate(fPrice.dicPlateSMO254, dPriceSMO25, dPriceSMO31, dPriceSMO37_5, dPriceSMO_Rez25);
            FillDictPlate(fPrice.dicPlateTitan, dPriceTitan25, dPriceTitan31, dPriceTitan37_5, dPriceTitan_Rez25);
            FillDictPlate(fPrice.dicPlateAISI304, dPriceAISIn304_25, dPriceAISIn304_31, dPriceAISIn304_37_5, dPriceAISIn304_Rez25);
            
			// The gasket prices come from the keys read above. They are set after the dictionaries
			// have been filled and before fPrice is handed to the exchanger.
			fPrice.EPDM_160      = dPriceEPDM;
            fPrice.NITRIL_140    = dPriceNITRIL;
            fPrice.VITON_200     = dPriceVITON;

            he.FPrice            = fPrice;

            // Устанавливаем сроки поставки фурнитуры

			Furniture dFurniture = new Furniture();

			// The delivery values are ints and are widened into the double fields of this
			// Furniture object. The AISI 304 fields take the copied AISI 316 values.
			dFurniture.AISI_25 = sizeAISI25;
			dFurniture.AISI_16 = sizeAISI31;
			dFurniture.AISI_10 = sizeAISI37_5;
			dFurniture.AISI_304_25 = sizeAISI25_1;
			dFurniture.AISI_304_16 = sizeAISI31_1;
			dFurniture.AISI_304_10 = sizeAISI37_5_1;
			dFurniture.SMO_25 = sizeSMO_25;
			dFurniture.SMO_16 = sizeSMO_31;
			dFurniture.SMO_10 = sizeSMO_37_5;
			dFurniture.Titan_25 = sizeTitan_25;
			dFurniture.Titan_16 = sizeTitan_31;
			dFurniture.Titan_10 = sizeTitan_37_5;
			dFurniture.EPDM_160 = sizeEPDM;
			dFurniture.NITRIL_140 = sizeNITRIL;
			dFurniture.VITON_200 = sizeVITON;

            // These plate deliveries are stored as doubles, while the price code above stores them
            // as ints. The entries that are 0 match the fixed zero prices.
            double sizeAISI316_25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI25Price));
            double sizeAISI316_31 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI31Price));
            double sizeAISI316_37_5 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI37_5Price));
            double sizeAISI316_Rez25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316Rez_25));
            double sizeSMO25 = 0;
            double sizeSMO31 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO31Price));
            double sizeSMO37_5 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO37_5Price));
            double sizeSMO_Rez25 = 0;
            double sizeTitan25 = 0;
            double sizeTitan31 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan31Price));
            double sizeTitan37_5 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Titan37_5Price));
            double sizeTitan_Rez25 = 0;
            double sizeAISIn304_25 = 0;
            double sizeAISIn304_31 = 0;
            double sizeAISIn304_37_5 = 0;
            double sizeAISIn304_Rez25 = 0;

            // This uses the same four-value order as the price dictionaries, so the price and
            // delivery entries line up position by position.
            FillDictPlate(dFurniture.dicPlateAISI316, sizeAISI316_25, sizeAISI316_31, sizeAISI316_37_5, sizeAISI316_Rez25);
            FillDictPlate(dFurniture.dicPlateSMO254, sizeSMO25, sizeSMO31, sizeSMO37_5, sizeSMO_Rez25);
            FillDictPlate(dFurniture.dicPlateTitan, sizeTitan25, sizeTitan31, sizeTitan37_5, sizeTitan_Rez25);
            FillDictPlate(dFurniture.dicPlateAISI304, sizeAISIn304_25, sizeAISIn304_31, sizeAISIn304_37_5, sizeAISIn304_Rez25);

            he.FDelivery = dFurniture;

			// hotFeatures is filled in across the pressure sections (the lengths L10, L16 and L25,
			// then the dimensions A–E) and is assigned to the exchanger only at the end.
			HotFeatures hotFeatures = CreateHotFeatures();

			// Устанавливаем данные комплектов

            int iComCount = 3;
            // k is the write index into arrComKeys. It is reset to 0 before each section fills the
            // three keys.
            int k = 0;
			string sKey;
            string[] arrComKeys = new string[iComCount];

			// The three frame ranges are contiguous. For example, a value of 50 lies in the second
			// range, 40..75, at index 1. The last range ends at 170 when m_bLongFrame is set and
			// at 111 otherwise.
			he.VarComplectSize = iComCount;
			arrLowFrames = GetFrames(iComCount);
			arrHighFrames = GetFrames(iComCount);
			arrLowFrames[0] = 0;
			arrHighFrames[0] = 39;
			arrLowFrames[1] = 40;
			arrHighFrames[1] = 75;
			arrLowFrames[2] = 76;
			arrHighFrames[2] = m_bLongFrame ? 170 : 111;
			he.LowFrame10 = arrLowFrames;
			he.HighFrame10 = arrHighFrames;
			// The same constant-kit key is used for the kit string, its price, its delivery and,
			// further down, its weight.
			sKey = "EC4AA71B-9901-4BF8-94C0-D37FBA195D71";
			he.ConstComplectSetString(sKey);
			fConNeskPrice = GetPriceFromXML(sKey);
			iConNeskDelivery = GetDeliveryFromXML(sKey);
			// The price array comes from GetPrices, while the delivery array is allocated here
			// with length iComCount. The loop writes indexes 0 to 2 of both.
			arrVarPrices = GetPrices(iComCount);
			arrVarDeliveries = new int[iComCount];
			arrComKeys[k++] = "651CC810-6103-40AB-B216-515671B3CD52";
			arrComKeys[k++] = "21009B0A-4CD6-4537-A713-E67BE4D02DC9";
			arrComKeys[k++] = "80FD017C-66E5-4173-AE10-C712E109A83F";
			// The second argument selects the pressure section. The sections pass 1, 2 and 3 for
			// 10, 16 and 25.
			he.VarComplectSetString(arrComKeys, 1);
            k = 0;
			// Index i of the price and delivery arrays always belongs to arrComKeys[i], so the
			// order of the keys sets the order of the ranges they belong to.
			for (int i = 0; i < iComCount; i++)
			{
				arrVarPrices[i] = GetPriceFromXML(arrComKeys[i]);
				arrVarDeliveries[i] = GetDeliveryFromXML(arrComKeys[i]);
			}
			he.ConstComplectPrice10 = fConNeskPrice;
			he.ConstComplectDelivery10 = iConNeskDelivery;
			he.VarComplectPrice10 = arrVarPrices;
			he.VarComplectDelivery10 = arrVarDeliveries;
            
			// With XML weights, the constant kit and each variable kit get their weight from the
			// same keys used for the prices. Otherwise, fixed values are used: 66.32 for the
			// constant kit and 7, 10.84 and 13.87 for the variable kits.
			if (m_bWeightXML)
			{
				fConNeskWeight = GetWeightFromXML(sKey);
				arrVarWeight = GetPrices(iComCount);
				for (int i = 0; i < iComCount; i++)
				{
					arrVarWeight[i] = GetWeightFromXML(arrComKeys[i]);
				}
			}
			else
			{
				fConNeskWeight = 66.32;
				arrVarWeight = GetPrices(iComCount);
				arrVarWeight[0] = 7; //тут значения были литералами. я их запихнул сюда без гарантии того, что тут есть какая то зависимость, типа 7 = сумма весов пластин + вес рамы
				arrVarWeight[1] = 10.84;
				arrVarWeight[2] = 13.87;
            }

			he.ConstComplectWeight10 = fConNeskWeight;
			he.VarComplectWeight10 = arrVarWeight;

            /*
             Комлекты для 1.0 МПа
             Неск.1	ConstComplectSetString("EC4AA71B-9901-4BF8-94C0-D37FBA195D71");	Верхняя направляющая 60_1.1
             651CC810-6103-40AB-B216-515671B3CD52	Нажимная плита 1.1
             21009B0A-4CD6-4537-A713-E67BE4D02DC9	Задняя рама TO10
             80FD017C-66E5-4173-AE10-C712E109A83F	Нажимная плита TO10

             Комлекты для 1.6 МПа
             Неск.1	ConstComplectSetString("a0b5023f-1376-429d-8f11-952da1b8bb58");	Верхняя направляющая M16
             d76b3731-fafd-49ef-9254-654979c55399	Нажимная плита 1.6
             809b8a65-c01f-4db5-a62b-06a5cbeb9f14	Задняя рама TO16
             269a2344-a71a-4209-9cf5-0755134a6a2f	Нажимная плита TO16

             Комлекты для 2.5 МПа
             Неск.1	ConstComplectSetString("5b73452a-25f0-4972-b1e9-384a09c90834");	Верхняя направляющая M25
             d76b3731-fafd-49ef-9254-654979c55399	Нажимная плита 1.6
             809b8a65-c01f-4db5-a62b-06a5cbeb9f14	Задняя рама TO16
             269a2344-a71a-4209-9cf5-0755134a6a2f	Нажимная плита TO16
             */

            // =========================================================================================================

			arrLSizes = GetFrames(iComCount);

			// There is one length per frame range, and each is 200 more than the previous one:
			// 515, 715, 915.
			arrLSizes[0] = 515;
			arrLSizes[1] = 715;
			arrLSizes[2] = 915;
			hotFeatures.L10 = arrLSizes;

			// Fresh arrays are taken so that the arrays already handed to LowFrame10 and
			// HighFrame10 are not written again. The ranges are the same as for the 10 section,
			// including the m_bLongFrame choice.
			arrLowFrames = GetFrames(iComCount);
			arrHighFrames = GetFrames(iComCount);
			arrLowFrames[0] = 0;
			arrHighFrames[0] = 39;
			arrLowFrames[1] = 40;
			arrHighFrames[1] = 75;
			arrLowFrames[2] = 76;
			arrHighFrames[2] = m_bLongFrame ? 170 : 111;
			he.LowFrame16 = arrLowFrames;
			he.HighFrame16 = arrHighFrames;
			// The 16 and 25 sections use the same three variable kit keys but different constant
			// kit keys.
			sKey = "a0b5023f-1376-429d-8f11-952da1b8bb58";
			he.ConstComplectSetString(sKey);
			fConNeskPrice = GetPriceFromXML(sKey);
			iConNeskDelivery = GetDeliveryFromXML(sKey);
			arrVarPrices = GetPrices(iComCount);
			arrVarDeliveries = new int[iComCount];
            // The key array itself is reused and overwritten here. It is passed to
            // VarComplectSetString again with section index 2.
            k = 0;
			arrComKeys[k++] = "d76b3731-fafd-49ef-9254-654979c55399";
			arrComKeys[k++] = "809b8a65-c01f-4db5-a62b-06a5cbeb9f14";
			arrComKeys[k++] = "269a2344-a71a-4209-9cf5-0755134a6a2f";
			he.VarComplectSetString(arrComKeys, 2);
			k = 0;
			for (int i = 0; i < iComCount; i++)
			{
				arrVarPrices[i] = GetPriceFromXML(arrComKeys[i]);
				arrVarDeliveries[i] = GetDeliveryFromXML(arrComKeys[i]);
			}
			he.ConstComplectPrice16 = fConNeskPrice;
			he.ConstComplectDelivery16 = iConNeskDelivery;
			he.VarComplectPrice16 = arrVarPrices;
			he.VarComplectDelivery16 = arrVarDeliveries;
            
			// Устанавливаем данные комплектов по весу
			if (m_bWeightXML)
			{
				fConNeskWeight = GetWeightFromXML(sKey);
				arrVarWeight = GetPrices(iComCount);
				for (int i = 0; i < iComCount; i++)
				{
					arrVarWeight[i] = GetWeightFromXML(arrComKeys[i]);
				}
			}
			else
			{
				// The fixed fallback weights for the 16 section are 77.52 for the constant kit and
				// 11.2, 16.75 and 23.95 for the variable kits.
				fConNeskWeight = 77.52;
				arrVarWeight = GetPrices(iComCount);

				arrVarWeight[0] = 11.2;//тут значения были литералами. я их запихнул сюда без гарантии того, что тут есть какая то зависимость, типа 7 = сумма весов пластин + вес рамы
				arrVarWeight[1] = 16.75;
				arrVarWeight[2] = 23.95;
			}

			he.ConstComplectWeight16 = fConNeskWeight;
			he.VarComplectWeight16 = arrVarWeight;

            // =========================================================================================================

			arrAISISizes = GetFrames(iComCount);
			// These lengths go to hotFeatures.L16: 520, 720 and 920, again 200 apart.
			arrAISISizes[0] = 520;
			arrAISISizes[1] = 720;
			arrAISISizes[2] = 920;
			hotFeatures.L16 = arrAISISizes;

			// The 25 section has narrower ranges, 0–37, 38–72 and 73–104, and m_bLongFrame does
			// not affect them.
			arrLowFrames = GetFrames(iComCount);
			arrHighFrames = GetFrames(iComCount);
			arrLowFrames[0] = 0;
			arrHighFrames[0] = 37;
			arrLowFrames[1] = 38;
			arrHighFrames[1] = 72;
			arrLowFrames[2] = 73;
			arrHighFrames[2] = 104;
			he.LowFrame25 = arrLowFrames;
			he.HighFrame25 = arrHighFrames;
			sKey = "5b73452a-25f0-4972-b1e9-384a09c90834";
			he.ConstComplectSetString(sKey);
			fConNeskPrice = GetPriceFromXML(sKey);
			iConNeskDelivery = GetDeliveryFromXML(sKey);
			arrVarPrices = GetPrices(iComCount);
			arrVarDeliveries = new int[iComCount];
            k = 0;
			arrComKeys[k++] = "d76b3731-fafd-49ef-9254-654979c55399";
			arrComKeys[k++] = "809b8a65-c01f-4db5-a62b-06a5cbeb9f14";
			arrComKeys[k++] = "269a2344-a71a-4209-9cf5-0755134a6a2f";
			// Section index 3 belongs to the 25 kit set.
			he.VarComplectSetString(arrComKeys, 3);
			k = 0;
			for (int i = 0; i < iComCount; i++)
			{
				arrVarPrices[i] = GetPriceFromXML(arrComKeys[i]);
				arrVarDeliveries[i] = GetDeliveryFromXML(arrComKeys[i]);
			}
			he.ConstComplectPrice25 = fConNeskPrice;
			he.ConstComplectDelivery25 = iConNeskDelivery;
			he.VarComplectPrice25 = arrVarPrices;
			he.VarComplectDelivery25 = arrVarDeliveries;
            
			// Устанавливаем данные комплектов по весу
			if (m_bWeightXML)
			{
				fConNeskWeight = GetWeightFromXML(sKey);
				arrVarWeight = GetPrices(iComCount);
				for (int i = 0; i < iComCount; i++)
				{
					arrVarWeight[i] = GetWeightFromXML(arrComKeys[i]);
				}
			}
			else
			{
				// Only the constant kit weight, 91.73, differs from the 16 fallback. The variable
				// kit weights repeat 11.2, 16.75 and 23.95.
				fConNeskWeight = 91.73;
				arrVarWeight = GetPrices(iComCount);

				arrVarWeight[0] = 11.2;//тут значения были литералами. я их запихнул сюда без гарантии того, что тут есть какая то зависимость, типа 7 = сумма весов пластин + вес рамы
				arrVarWeight[1] = 16.75;
				arrVarWeight[2] = 23.95;
			}

			he.ConstComplectWeight25 = fConNeskWeight;
			he.VarComplectWeight25 = arrVarWeight;

            // =========================================================================================================
			arrLSizes = GetFrames(iComCount);
			// These lengths go to hotFeatures.L25: 525, 725 and 925.
			arrLSizes[0] = 525;
			arrLSizes[1] = 725;
			arrLSizes[2] = 925;
			hotFeatures.L25 = arrLSizes;
            // =========================================================================================================

			he.FrameType = Utility.FrameComposition.TO;

			// The dimensions A through E are fixed literals, the same for every call.
			hotFeatures.A = 300;
			hotFeatures.B = 650;
			hotFeatures.C = 126;
			hotFeatures.D = 394;
			hotFeatures.E = 162;

            he.Features = hotFeatures;

            // The hot and cold channel volumes are both set to 0.0002 through a chained
            // assignment.
            he.ChannelVolumeHot = he.ChannelVolumeCold = 0.0002;

            // SetMaxChannels is called only after every property above has been assigned,
            // including the frame ranges and features.
            he.SetMaxChannels();

            // The exchanger is added to m_list only once it is fully set up, so m_list never holds
            // a partly built object from this method.
            m_list.Add(he);
        }
        #endregion
        
    }
}
