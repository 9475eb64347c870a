/*
 * Builds one user-defined plate heat exchanger of the HH_07 kind and appends it to the solver's
 * m_list. CreateUserPhe first resets the plate-material dictionary and calls Create_HH_07. It then
 * creates a HotExchanger and fills it in a fixed order: hot records for the selected channel
 * flags, fixed geometry and identifiers, then flange and gasket prices, deliveries and weights.
 * Last come three holds, each with frame ranges, constant and variable kit parts, and lengths.
 * Prices and deliveries always come from GetPriceFromXML and GetDeliveryFromXML. Weights come from
 * GetWeightFromXML only when m_bWeightXML is set; otherwise they are fixed numbers written in the
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalsaVan
{
	using TalveNex;
	using Utility;
	/// <summary>
	/// Реализация решения МУПТО HH07
	/// </summary>
	public partial class Solver 
		: TalveNex.Solver_Base
	{
		/// <summary>
		/// Создать расчётный объект МУПТО типа PHE (Plate Heat Exchanger)
		/// </summary>
		/// <param name="TL">холодная пластина</param>
		/// <param name="TK">комбинированная пластина</param>
		/// <param name="TM">горячая пластина</param>
		public void CreateUserPhe(bool TL,bool TK,bool TM)
		{
			m_dictionaryPlateMaterial=new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
			Create_HH_07();
			
			HotExchanger hotPE;
			/////////////////////////////////////////////////////////////////
			int[] frameVar10Low=null,frameVar10High=null;
			int[] frameVar16Low=null,frameVar16High=null;
			int[] frameVar25Low=null,frameVar25High=null;
			int[] length10=null,length16=null,length25=null;

			double[] varPricesComplect10=null;

			int[] varComDelivery10=null;
			/////////////////////////////////////////////////////////////////

			double[] varWeightsComplect = null;
			/////////////////////////////////////////////////////////////////

			///////////////////////////////////////
			double priceFrameStale=0,priceFrameVariable=0,priceComSt=0;
			// Several of these price locals, and the pControlPlate ones, are reused further down
			// to carry weights. Their names therefore do not tell whether they hold a price or a
			// weight at a given point.
			double priceFrameStaleFloating = 0, priceFrameVariableFloating = 0, priceComStFloating = 0;

			// These delivery locals are paired with flange keys out of their suffix order. For
			// example, deliveryFrameStale16 holds the AISI 316 fixed-flange delivery, and
			// deliveryFrameCons10 holds the SMO 254 one.
			int deliveryFrameStale10 = 0, deliveryFrameStale16 = 0, deliveryFrameStale25=0;
			int deliveryFrameCons10 = 0, deliveryFrameCons25 = 0, deliveryFrameCons16 = 0;
			//////////////////////////////////////

			double pCXML = 0;
			double pAXML = 0;
			double pBXML = 0;

			double pcxmlFloating = 0;
			double paxmlFloating = 0;
			double pbxmlFloating = 0;

			double wlcxml = 0;
			double wlaxml = 0;
			double wlbxml = 0;

			int pTrC = 0;
			int pTrA = 0;
			int pTrB = 0;

			double wlcxmlFloating = 0;
			double wlaxmlFloating = 0;
			double wlbxmlFloating = 0;

			int pTrCFloating = 0;
			int pTrAFloating = 0;
			int pTrBFloating = 0;

			int pTrCTitan = 0;
			int pTrATitan = 0;
			int pTrBTitan = 0;

			double priceEpdm = 0, priceNitril = 0, priceViton = 0;
			int prTrEpdm = 0, prTrNitril = 0, prTrViton = 0;

			double priceF1 = 0;
			double priceF2 = 0;
			double priceF3 = 0;
		
			int prTr1=0, prTr2=0, prTr3=0;
			double pControlPlateFrameStale = 0, pControlPlateFrameVariable = 0, pControlPlateComSt = 0;
			double priceScrews_02Murovka_03Prokl = 0, priceCasingShark_07Metiz = 0, prViefa = 0;
			Furniture f_p = null;
			double priceRealKonstr = 0;

			int prTrRealKonstr = 0;

			hotPE = CreateHotExchanger();
			hotPE.PlateMaterialDictionary=m_dictionaryPlateMaterial;
			// The exchanger receives the solver's allComponents reference, not a per-exchanger
			// collection.
			hotPE.components = allComponents;

			hotPE.Name = "UnknownPHE";
			hotPE.CreatedByUser = true;

			#region addHot and other change

			// Each flag independently adds one record. With all three false the exchanger gets no
			// hot record; with all three true it gets three. Within a channel, the other arguments
			// are the same whichever branch m_bOldParam picks.
			if (TL)
			{
				if (m_bOldParam)
				{
					// The third parameter depends on m_bOldParam, 0.00245 or 0.00255. For the TL
					// and TM channels the old set takes 0.00245. For the TK channel the
					// pairing is the other way round, with the old set taking 0.00255.
					hotPE.AddHotRecord(Channel.TL, 0.63, 0.43, 0.00245, 0.201, 0.364, 0.35, 9.25, -0.172);
				}
				else
				{
					hotPE.AddHotRecord(Channel.TL, 0.63, 0.43, 0.00255, 0.201, 0.364, 0.35, 9.25, -0.172);
				}
			}
			if (TK)
			{
				if (m_bOldParam)
				{
					hotPE.AddHotRecord(Channel.TK, 0.655, 0.43, 0.00255, 0.201, 0.364, 0.155, 3.75, -0.206);
				}
				else
				{
					hotPE.AddHotRecord(Channel.TK, 0.655, 0.43, 0.00245, 0.201, 0.364, 0.155, 3.75, -0.206);
				}
			}
			if (TM)
			{
				if (m_bOldParam)
				{
					hotPE.AddHotRecord(Channel.TM, 0.682, 0.43, 0.00245, 0.201, 0.364, 0.158, 8.894, -0.232);
				}
				else
				{
					hotPE.AddHotRecord(Channel.TM, 0.682, 0.43, 0.00255, 0.201, 0.364, 0.158, 8.894, -0.232);
				}
			}

			// - standart name on exchanger
			hotPE.SetInvariantValues(m_standartNames.HH_07, 0.05, 0.073);
			// Chained assignment: both DyHot1 and DyCold1 receive 0.061.
			hotPE.DyHot1 = hotPE.DyCold1 = 0.061;

			hotPE.crmName=m_crmNames.HH_07;
			// min 4 channels
			hotPE.MinChannels=4;
			// set guid from the BD for future identification
			hotPE.guid = new Guid("4eb9eb11-7258-4c30-bffd-4f54a89ed905");
			// diameters for ports
			hotPE.Dns=new double[]{0.05,0.025,0.032};

			// metal for frames
			hotPE.KM=1.06375;
			#endregion

			#region Get price, delivery and weight from  XML
			// FRICE AND DELIVERY 
			#region Flanges AISI,SMO,TITAN

			priceFrameStale = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_AISI316));
			// Each price is looked up through GetValue with a material key. The fixed flanges use
			// the Flange_* keys and the floating ones use FlangeFloating_*. Within each group the
			// order is AISI 316, SMO 254, Titan, which is the argument order FlancePrice receives.
			priceFrameVariable = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_SMO254));
			priceComSt = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_Titan));

			priceFrameStaleFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_AISI316));
			priceFrameVariableFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_SMO254));
			priceComStFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_Titan));

			deliveryFrameStale16 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_AISI316));
			deliveryFrameCons10 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_SMO254));
			deliveryFrameStale25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_Titan));

			deliveryFrameStale10 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_AISI316));
			deliveryFrameCons16 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_SMO254));
			deliveryFrameCons25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_Titan));
			#endregion

			#region Flanges AISI,SMO,TITAN Floating
			hotPE.FlancePrice = FlancePrice(priceFrameStale, priceFrameVariable, priceComSt);
			hotPE.FlanceWrapperPrice = FlancePrice(priceFrameStaleFloating, priceFrameVariableFloating, priceComStFloating);

			hotPE.FlanceDelivery = FlanceDelivery(deliveryFrameStale16, deliveryFrameCons10, deliveryFrameStale25);
			hotPE.FlanceWrapperDelivery = FlanceDelivery(deliveryFrameStale10, deliveryFrameCons16, deliveryFrameCons25);
			#endregion

			#region weight 
			// From XML, the fixed-flange weight is the AISI 316 flange value, copied to all three
			// materials; the floating-flange weight is likewise the AISI 316 floating value.
			// Without XML, every flange weight is 0.
			if (m_bWeightXML)
			{
				priceF1 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Flange_AISI316));
				priceF2 = priceF1;
				priceF3 = priceF1;

				priceFrameStale = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeFloating_AISI316));
				priceFrameVariable = priceFrameStale;
				priceComSt = priceFrameStale;
			}
			else
			{
				priceF1 = 0;
				priceF2 = 0;
				priceF3 = 0;

				priceFrameStale = 0;
				priceFrameVariable = 0;
				priceComSt = 0;
			}
			// FlancePrice is reused here to pack the three weights the same way it packed the
			// three prices.
			hotPE.FlanceWeight = FlancePrice(priceF1, priceF2, priceF3);
			hotPE.FlanceWrapperWeight = FlancePrice(priceFrameStale, priceFrameVariable, priceComSt);
			#endregion

			#region KIT COST
			// Each material key gets a three-entry delta array. AISI 304 gets -1 in all three
			// positions, while the other materials get positive values.
			hotPE.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
			hotPE.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
			hotPE.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 6));
			hotPE.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));
			#endregion

			#region Gasket + Deliivery
			// The three numeric suffixes (25, 16, 10) line up with the Furniture fields of the
			// same suffix. For example, the Gasket_AISI316_25 weight ends up in AISI_25. From XML,
			// the AISI 304 gasket weights are copies of the AISI 316 ones.
			if (m_bWeightXML)
			{
				priceF1 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_25));
				priceF2 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_16));
				priceF3 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_10));

				priceFrameStale = priceF1;
				priceFrameVariable = priceF2;
				priceComSt = priceF3;

				priceFrameStaleFloating = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_25));
				priceFrameVariableFloating = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_16));
				priceComStFloating = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_10));

				pControlPlateFrameStale = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_25));
				pControlPlateFrameVariable = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_16));
				pControlPlateComSt = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_10));

				priceScrews_02Murovka_03Prokl = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_EPDM_160));
				priceCasingShark_07Metiz = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_NITRIL_140));
				prViefa = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_VITON_200));

			}
			else
			{
				// Fallback weights used when m_bWeightXML is off: 0.39 for every flange gasket
				// slot of every material, and 0.065, 0.075 and 0.115 for the EPDM, NITRIL and
				// VITON plate gaskets.
				priceF1 = 0.39;
				priceF2 = 0.39;
				priceF3 = 0.39;

				priceFrameStale = 0.39;
				priceFrameVariable = 0.39;
				priceComSt = 0.39;

				priceFrameStaleFloating = 0.39;
				priceFrameVariableFloating = 0.39;
				priceComStFloating = 0.39;

				pControlPlateFrameStale = 0.39;
				pControlPlateFrameVariable = 0.39;
				pControlPlateComSt = 0.39;

				priceScrews_02Murovka_03Prokl = 0.065;
				priceCasingShark_07Metiz = 0.075;
				prViefa = 0.115;
			}
			f_p = new Furniture();
			f_p.AISI_25 = priceF1;
			f_p.AISI_16 = priceF2;
			f_p.AISI_10 = priceF3;

			f_p.AISI_304_25 = priceFrameStale;
			f_p.AISI_304_16 = priceFrameVariable;
			f_p.AISI_304_10 = priceComSt;

			f_p.SMO_25 = priceFrameStaleFloating;
			f_p.SMO_16 = priceFrameVariableFloating;
			f_p.SMO_10 = priceComStFloating;

			f_p.Titan_25 = pControlPlateFrameStale;
			f_p.Titan_16 = pControlPlateFrameVariable;
			f_p.Titan_10 = pControlPlateComSt;

			f_p.EPDM_160 = priceScrews_02Murovka_03Prokl;
			f_p.NITRIL_140 = priceCasingShark_07Metiz;
			f_p.VITON_200 = prViefa;
			hotPE.FWeight = f_p;
			// End weight

			// prices and delivery: AISI 316
			pCXML = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_25));
			// Each key is read twice, once for price and once for delivery, with the same GetValue
			// lookup.
			pTrC = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_25));
			pAXML = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_16));
			pTrA = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_16));
			pBXML = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_10));
			pTrB = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_AISI316_10));

			// AISI 304 takes the AISI 316 values
			wlcxml = pCXML;
			// No separate AISI 304 keys are read; the AISI 304 gasket price and delivery simply
			// mirror AISI 316 for each of the 25, 16 and 10 slots.
			prTr1 = pTrC;
			wlaxml = pAXML;
			prTr2 = pTrA;
			wlbxml = pBXML;
			prTr3 = pTrB;

			// SMO 254
			pcxmlFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_25));
			pTrCFloating = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_25));
			paxmlFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_16));
			pTrAFloating = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_16));
			pbxmlFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_10));
			pTrBFloating = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_SMO254_10));

			// Titan
			wlcxmlFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_25));
			pTrCTitan = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_25));
			wlaxmlFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_16));
			pTrATitan = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_16));
			wlbxmlFloating = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_10));
			pTrBTitan = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket_Titan_10));

			// plate gaskets
			priceEpdm = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_EPDM_160));
			prTrEpdm = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_EPDM_160));
			priceNitril = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_NITRIL_140));
			prTrNitril = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_NITRIL_140));
			priceViton = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_VITON_200));
			prTrViton = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateGasket_VITON_200));

			// prices
			f_p = new Furniture();
			f_p.AISI_25 = pCXML;
			f_p.AISI_16 = pAXML;
			f_p.AISI_10 = pBXML;

			f_p.AISI_304_25 = wlcxml;
			f_p.AISI_304_16 = wlaxml;
			f_p.AISI_304_10 = wlbxml;

			f_p.SMO_25 = pcxmlFloating;
			f_p.SMO_16 = paxmlFloating;
			f_p.SMO_10 = pbxmlFloating;

			f_p.Titan_25 = wlcxmlFloating;
			f_p.Titan_16 = wlaxmlFloating;
			f_p.Titan_10 = wlbxmlFloating;

			// Plate prices are read for AISI 316 positions 1 to 4. SMO 254 and Titan are read only
			// for positions 2 and 3.
			double pricePlateAisi316_1 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_1));
			double pricePlateAisi316_2 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_2));
			double pricePlateAisi316_3 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_3));
			double pricePlateAisi316_4 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_4));
			double pricePlateSmo254_2 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_SMO254_2));
			double pricePlateSmo254_3 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_SMO254_3));
			double pricePlateTitan_2 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_Titan_2));
			double pricePlateTitan_3 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_Titan_3));

			// The cast requires each dicPlate* property to hold an actual Dictionary<int, double>
			// instance; otherwise it throws InvalidCastException.
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateAISI316, pricePlateAisi316_1, pricePlateAisi316_2, pricePlateAisi316_3, pricePlateAisi316_4);
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateSMO254, 0, pricePlateSmo254_2, pricePlateSmo254_3, 0);
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateTitan, 0, pricePlateTitan_2, pricePlateTitan_3, 0);
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateAISI304, 0, 0, 0, 0);

			f_p.EPDM_160 = priceEpdm;
			f_p.NITRIL_140 = priceNitril;
			f_p.VITON_200 = priceViton;
			hotPE.FPrice = f_p;

			// delivery
			f_p = new Furniture();

			// Integer delivery values are stored into the same Furniture fields that hold doubles
			// in the price and weight instances.
			f_p.AISI_25 = pTrC;
			f_p.AISI_16 = pTrA;
			f_p.AISI_10 = pTrB;

			f_p.AISI_304_25 = prTr1;
			f_p.AISI_304_16 = prTr2;
			f_p.AISI_304_10 = prTr3;

			f_p.SMO_25 = pTrCFloating;
			f_p.SMO_16 = pTrAFloating;
			f_p.SMO_10 = pTrBFloating;

			f_p.Titan_25 = pTrCTitan;
			f_p.Titan_16 = pTrATitan;
			f_p.Titan_10 = pTrBTitan;

			f_p.EPDM_160 = prTrEpdm;
			f_p.NITRIL_140 = prTrNitril;
			f_p.VITON_200 = prTrViton;

			// GetDeliveryFromXML results are widened from int to double here so they fit the
			// double arguments FillDictPlate takes.
			double deliveryPlateAisi316_1 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_1));
			double deliveryPlateAisi316_2 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_2));
			double deliveryPlateAisi316_3 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_3));
			double deliveryPlateAisi316_4 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_AISI316_4));
			double deliveryPlateSmo254_2 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_SMO254_2));
			double deliveryPlateSmo254_3 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_SMO254_3));
			double deliveryPlateTitan_2 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_Titan_2));
			double deliveryPlateTitan_3 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Plate_Titan_3));

			// Same layout as the price dictionaries: AISI 316 fills all four positions, SMO 254
			// and Titan fill positions 2 and 3 only, and AISI 304 is all zeros.
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateAISI316, deliveryPlateAisi316_1, deliveryPlateAisi316_2, deliveryPlateAisi316_3, deliveryPlateAisi316_4);
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateSMO254, 0, deliveryPlateSmo254_2, deliveryPlateSmo254_3, 0);
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateTitan, 0, deliveryPlateTitan_2, deliveryPlateTitan_3, 0);
			FillDictPlate((Dictionary<int, double>)f_p.dicPlateAISI304, 0, 0, 0, 0);

			// end delivery
			/////////////////////////////////////////////////////////////////

			hotPE.FDelivery = f_p;

			#endregion
			#endregion
			/////////////////////////////////////////////////////////////
			// 1
			HotFeatures c_p1 = CreateHotFeatures();

			// var is the number of holds and also the length used for every per-hold array below.
			// Indexes 0 to 2 are written directly, so the arrays must hold at least three entries.
			int var = 3;
			int i = 0;

			///////////////////////////////////////
			string prKonstr;
			// This name array is allocated once and refilled by each of the three holds. The
			// counter i must be back at 0 before each fill.
			string[] nameRealOther_Kon_Podv = new string[var];

			// var==colichestvo hold
			hotPE.VarComplectSize=var;
			/// 
			/// hold1
			/// 
			#region Hold1
			#region Будет список каналов При 15% - 10% 1.0 Mpa 

			frameVar10Low = GetFrames(var);
			frameVar10High = GetFrames(var);

			// The three ranges are contiguous and do not overlap: 0–39, 40–75, then 76–111, or
			// 76–170 when m_bLongFrame is set. For example, 60 falls in index 1.
			frameVar10Low[0] = 0;
			frameVar10High[0] = 39;

			frameVar10Low[1] = 40;
			frameVar10High[1] = 75;

			frameVar10Low[2] = 76;
			frameVar10High[2] = m_bLongFrame?170:111;

			hotPE.LowFrame10 = frameVar10Low;
			hotPE.HighFrame10 = frameVar10High;

			#endregion
			#region Будет постоянная комплектация of frames == 400
			// Each hold passes its own constant-kit identifier string to ConstComplectSetString,
			// then uses the same string as the key for its price, delivery and weight lookups.
			prKonstr="EC4AA71B-9901-4BF8-94C0-D37FBA195D71";
			hotPE.ConstComplectSetString(prKonstr);
			priceRealKonstr = GetPriceFromXML(prKonstr);
			prTrRealKonstr = GetDeliveryFromXML(prKonstr);
			#endregion
			#region Будет варьируемая комплектация из "Подвижной плиты" + "SubvodpipRealPrice"

			// New arrays are allocated for every hold. The arrays already assigned to
			// VarComplectPrice10 and VarComplectDelivery10 are therefore not overwritten when
			// holds 2 and 3 refill these locals.
			varPricesComplect10=GetPrices(var);
			varComDelivery10 = new int[var];

			// The post-increment writes indexes 0, 1 and 2 and leaves i at 3.
			nameRealOther_Kon_Podv[i++]="651CC810-6103-40AB-B216-515671B3CD52";
			nameRealOther_Kon_Podv[i++]="21009B0A-4CD6-4537-A713-E67BE4D02DC9";
			nameRealOther_Kon_Podv[i++]="80FD017C-66E5-4173-AE10-C712E109A83F";

			// The second argument numbers the hold; the three holds pass 1, 2 and 3 in turn.
			hotPE.VarComplectSetString(nameRealOther_Kon_Podv, 1);

			i = 0;
			for (int j = 0; j < var; j++)
			{
				varPricesComplect10[j]=GetPriceFromXML(nameRealOther_Kon_Podv[j]);

				varComDelivery10[j] = GetDeliveryFromXML(nameRealOther_Kon_Podv[j]);
			}

			hotPE.ConstComplectPrice10 = priceRealKonstr;
			hotPE.ConstComplectDelivery10 = prTrRealKonstr;

			hotPE.VarComplectPrice10 = varPricesComplect10;
			hotPE.VarComplectDelivery10 = varComDelivery10;

			///////////

			if (m_bWeightXML)
			{
				// From XML, the constant kit and each of the three variable parts get their weight
				// by the same identifiers used for prices.
				priceRealKonstr = GetWeightFromXML(prKonstr);

				varWeightsComplect = GetPrices(var);
				for (int j = 0; j < var; j++)
				{
					varWeightsComplect[j] = GetWeightFromXML(nameRealOther_Kon_Podv[j]);
				}
			}
			else
			{

				// Fallback weights for hold 1: 66.32 for the constant kit and 7, 10.84 and 13.87
				// for the three variable parts. varWeightsComplect is freshly allocated so hold
				// 1's array stays intact later.
				priceRealKonstr = 66.32;
				varWeightsComplect = GetPrices(var);
				varWeightsComplect[0] = 7;
				varWeightsComplect[1] = 10.84;
				varWeightsComplect[2] = 13.87;
			}

			hotPE.ConstComplectWeight10 = priceRealKonstr;
			hotPE.VarComplectWeight10 = varWeightsComplect;
			#endregion

			#region Length 			

			// Lengths grow by 200 per index: 515, 715, 915. Holds 2 and 3 repeat the pattern
			// shifted by 5 each, starting at 520 and 525.
			length10 = GetFrames(var);

			length10[0] = 515;
			length10[1] = 715;
			length10[2] = 915;

			c_p1.L10 = length10;
			#endregion




			/// 
			/// hold2
			/// 
			#endregion
			#region Hold2
			#region Будет список каналов При 25% - 16% 1.6 Mpa 

			frameVar16Low=GetFrames(var);
			frameVar16High=GetFrames(var);

			// Hold 2 uses the same three ranges as hold 1, including the m_bLongFrame choice of
			// 111 or 170 as the last upper bound.
			frameVar16Low[0] = 0;
			frameVar16High[0] = 39;

			frameVar16Low[1] = 40;
			frameVar16High[1] = 75;

			frameVar16Low[2] = 76;
			frameVar16High[2] = m_bLongFrame?170:111;

			hotPE.LowFrame16 = frameVar16Low;
			hotPE.HighFrame16 = frameVar16High;

			#endregion
			#region Будет постоянная комплектация of frames == 400
			// Hold 2's constant-kit identifier. Its price and delivery are read right after
			// registration, as in hold 1.
			prKonstr="a0b5023f-1376-429d-8f11-952da1b8bb58";
			hotPE.ConstComplectSetString(prKonstr);

			priceRealKonstr = GetPriceFromXML(prKonstr);

			prTrRealKonstr = GetDeliveryFromXML(prKonstr);
			#endregion
			#region Будет варьируемая комплектация из "Подвижной плиты" + "SubvodpipRealPrice"

			varPricesComplect10 = GetPrices(var);
			varComDelivery10 = new int[var];

			nameRealOther_Kon_Podv[i++]="d76b3731-fafd-49ef-9254-654979c55399";
			nameRealOther_Kon_Podv[i++]="809b8a65-c01f-4db5-a62b-06a5cbeb9f14";
			nameRealOther_Kon_Podv[i++]="269a2344-a71a-4209-9cf5-0755134a6a2f";

			hotPE.VarComplectSetString(nameRealOther_Kon_Podv, 2);

			i = 0;
			for (int j = 0; j < var; j++)
			{
				varPricesComplect10[j]=GetPriceFromXML(nameRealOther_Kon_Podv[j]);

				varComDelivery10[j] = GetDeliveryFromXML(nameRealOther_Kon_Podv[j]);
			}

			// These go into the *16 properties, while hold 1 filled *10 and hold 3 fills *25.
			hotPE.ConstComplectPrice16 = priceRealKonstr;
			hotPE.ConstComplectDelivery16 = prTrRealKonstr;

			hotPE.VarComplectPrice16 = varPricesComplect10;
			hotPE.VarComplectDelivery16 = varComDelivery10;

			///////////

			if (m_bWeightXML)
			{
				priceRealKonstr = GetWeightFromXML(prKonstr);

				varWeightsComplect = GetPrices(var);
				for (int j = 0; j < var; j++)
				{
					varWeightsComplect[j] = GetWeightFromXML(nameRealOther_Kon_Podv[j]);
				}
			}
			else
			{
				// Fallback weights for hold 2: 77.52 for the constant kit and 11.2, 16.75 and
				// 23.95 for the variable parts.
				priceRealKonstr = 77.52;
				varWeightsComplect = GetPrices(var);
				varWeightsComplect[0] = 11.2;
				varWeightsComplect[1] = 16.75;
				varWeightsComplect[2] = 23.95;
			}
			hotPE.ConstComplectWeight16 = priceRealKonstr;
			hotPE.VarComplectWeight16 = varWeightsComplect;
			#endregion

			#region Length
			length16 = GetFrames(var);
			length16[0] = 520;
			length16[1] = 720;
			length16[2] = 920;
			c_p1.L16 = length16;
			#endregion


			/// 
			/// hold3
			/// 
			#endregion
			#region Hold3
			#region Будет список каналов При 25% - 25% 2.5 Mpa 

			frameVar25Low = GetFrames(var);
			frameVar25High = GetFrames(var);

			// Hold 3's ranges are narrower and do not depend on m_bLongFrame: 0–37, 38–72, 73–104.
			frameVar25Low[0] = 0;
			frameVar25High[0] = 37;

			frameVar25Low[1] = 38;
			frameVar25High[1] = 72;

			frameVar25Low[2] = 73;
			frameVar25High[2] = 104;
			hotPE.LowFrame25 = frameVar25Low;
			hotPE.HighFrame25 = frameVar25High;
			#endregion
			#region Будет постоянная комплектация of frames == 400
			prKonstr="5b73452a-25f0-4972-b1e9-384a09c90834";
			hotPE.ConstComplectSetString(prKonstr);

			priceRealKonstr = GetPriceFromXML(prKonstr);

			prTrRealKonstr = GetDeliveryFromXML(prKonstr);
			#endregion
			#region Будет варьируемая комплектация из "Подвижной плиты" + "SubvodpipRealPrice"

			varPricesComplect10 = GetPrices(var);
			varComDelivery10 = new int[var];

			nameRealOther_Kon_Podv[i++]="d76b3731-fafd-49ef-9254-654979c55399";
			nameRealOther_Kon_Podv[i++]="809b8a65-c01f-4db5-a62b-06a5cbeb9f14";
			nameRealOther_Kon_Podv[i++]="269a2344-a71a-4209-9cf5-0755134a6a2f";

			hotPE.VarComplectSetString(nameRealOther_Kon_Podv, 3);

			i = 0;
			for (int j = 0; j < var; j++)
			{
				varPricesComplect10[j]=GetPriceFromXML(nameRealOther_Kon_Podv[j]);

				varComDelivery10[j] = GetDeliveryFromXML(nameRealOther_Kon_Podv[j]);
			}

			hotPE.ConstComplectPrice25 = priceRealKonstr;
			hotPE.ConstComplectDelivery25 = prTrRealKonstr;

			hotPE.VarComplectPrice25 = varPricesComplect10;
			hotPE.VarComplectDelivery25 = varComDelivery10;

			///////////
			if (m_bWeightXML)
			{
				priceRealKonstr = GetWeightFromXML(prKonstr);

				varWeightsComplect = GetPrices(var);
				for (int j = 0; j < var; j++)
				{
					varWeightsComplect[j] = GetWeightFromXML(nameRealOther_Kon_Podv[j]);
				}
			}
			else
			{
				// Fallback weights for hold 3: 91.73 for the constant kit; the variable parts
				// reuse hold 2's 11.2, 16.75 and 23.95.
				priceRealKonstr = 91.73;
				varWeightsComplect = GetPrices(var);
				varWeightsComplect[0] = 11.2;
				varWeightsComplect[1] = 16.75;
				varWeightsComplect[2] = 23.95;
			}
			hotPE.ConstComplectWeight25 = priceRealKonstr;
			hotPE.VarComplectWeight25 = varWeightsComplect;
			#endregion

			#region Length 
			length25 = GetFrames(var);
			length25[0] = 525;
			length25[1] = 725;
			length25[2] = 925;
			c_p1.L25 = length25;
			#endregion

			// All Hold == over
			hotPE.FrameType = FrameComposition.TO;

			#endregion
			/////////////////////
			c_p1.A = 300;
			c_p1.B = 650;
			c_p1.C = 126;
			c_p1.D = 394;
			c_p1.E = 162;


			// The features object now carries L10, L16, L25 and the A–E values.
			hotPE.Features = c_p1;

			// Global connection
			hotPE.ChannelVolumeHot = hotPE.ChannelVolumeCold = 0.0002;
			// Called after the frame ranges, features and channel volumes have all been assigned.
			hotPE.SetMaxChannels();
			// Each call appends one new exchanger, so calling CreateUserPhe twice adds two
			// entries.
			m_list.Add(hotPE);
		}
	}
}
