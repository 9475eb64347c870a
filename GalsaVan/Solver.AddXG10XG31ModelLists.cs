/*
 * Builds catalogue entries for two heat-exchanger models and assembles them, together with many
 * other per-model builders, into the shared m_list. Add_XG_10 and Add_XG_31 each start with a
 * fresh plate-material dictionary, call their Create_ method, and set fixed thermal and geometry
 * values on a new HotExchanger. They then fill its weight, price and delivery data by passing keys
 * and component ids to GetValue and the GetWeightFromXML, GetPriceFromXML and GetDeliveryFromXML
 * helpers, and append the finished model to m_list. The public Add* methods call the builders in a
 * fixed order that becomes the list order, with KitConstant and language flags deciding which
 * models are included. AddWebAPI and AddWebList empty the list first, while the other Add* methods
 * append to it. CreateCurrentListFromXML then narrows m_list to the models whose named boolean
 * property is true.
 */
#region using
using System;
using System.Collections;
using System.Collections.Generic;
using TalveNex;
using System.Linq;
using System.Data;
using LanguageSwitcher;
using Utility;
#endregion using

namespace GalsaVan
{
	public partial class Solver : Solver_Base
	{
		/// <summary>
		/// Sets up one model with a single TL hot record and three pressure groups (10, 16, 25),
		/// each with its own component frames, prices, deliveries and weights, and appends it to
		/// m_list.
		/// </summary>
		private void Add_XG_10()
		{	m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
			Create_XG_10();

			int[] L10 = null;
			int[] H10 = null;
			int[] L16 = null;
			int[] H16 = null;
			int[] L25 = null;
			int[] H25 = null;

			double pcc10 = 0.0;

			double[] prcc10 = null;

			int dcc10 = 0;
			int[] dcc10k = null;

			double wcc10 = 0.0;

			double[] wrcc10 = null;

			double pcc16, pcc25;
			int dcc16, dcc25;

			double wcc16 = 0.0, wcc25 = 0.0;

			double[] prcc16 = null;
			double[] wrcc16_01 = null;
			double[] wrcc16_25 = null;

			double fEPDM_160 = 0.0;
			int dEPDM_160 = 0;
			int dNITRIL_140 = 0;
			int dVITON_200 = 0;

			HotFeatures h = null;

			HotExchanger model = new HotExchanger();
			model.PlateMaterialDictionary = m_dictionaryPlateMaterial;

			model.UseInROL = true;
			model.UseOfflineSolvotro = true;
			model.UseOfflineDorrevia = true;
			model.UseInCRM = true;
			model.UseInWebAPI = true;
			model.WebAdress = "http://www.catalog.example/products/catalog-rpto/teploobmennik-xg10";
			const double defaultCoverPitch = 0.73;
			const double defaultConnection = 0.22;
			const double exCoefA = 17.06;
			const double exCoefB = -0.09;
			// Stores one hot record for channel TL; the named constants are passed by value, so
			// later changes to locals cannot alter the stored record.
			model.AddHotRecord(Channel.TL, defaultCoverPitch, 0.43, 0.0021, 0.105, 0.292, defaultConnection, exCoefA, exCoefB);
			model.SetInvariantValues(m_xgNames.XG_10, 0.025, 0.027);
			// The chained assignment gives both DyHot1 and DyCold1 the same 0.031.
			model.DyHot1 = model.DyCold1 = 0.031;
			model.MinChannels = 4;
			const double ksi = 0.615;
			model.KSI = ksi;
			model.KM = 1.0;
			model.KP = 1.0;
			model.crmName = m_crmNames.XG_10;
			model.crmPtoType = m_xgNames.Prefix;
			model.MinChannels = 4;

			// A fixed Guid, so the model keeps the same identity on every run and in every list
			// built from it.
			model.guid = new Guid("884F7128-EBBD-49E1-AC5A-D480B3ADB3A5");
			model.Dns = new double[] { 0.025 };
			model.connection = 1;
			model.components = new string[] { KitConstant.H };

			model.maxT = 160.0;

			//Вес ФАСива
			double wAISI_16 = 0.0;
			double wAISI_10 = 0.0;
			double hEPDM_160 = 0.0;
			double hNITRIL_140 = 0.0;
			double hVITON_200 = 0.0;

			// Weights for the two plate steels and the three gasket materials are looked up by the
			// keys that GetValue resolves, so they need the dictionary filled by Create_XG_10.
			wAISI_16 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316));
			wAISI_10 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304));
			hEPDM_160 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_160));
			hNITRIL_140 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL_140));
			hVITON_200 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.VITON_200));

			// The first of three Furniture objects, holding weights. Price and delivery each get
			// their own instance below, so the three model properties never share one object.
			TalveNex.Furniture fr = new Furniture();
			fr.AllocateFurniturs();
			fr.AISI_16 = wAISI_16;
			fr.AISI_10 = wAISI_10;
			fr.EPDM_160 = hEPDM_160;
			fr.NITRIL_140 = hNITRIL_140;
			fr.VITON_200 = hVITON_200;

			model.FWeight = fr;

			h = new HotFeatures();

			// Only AISI_316 gets 5.0 in its first two slots; every other material, and the third
			// AISI_316 slot, get -1.0.
			model.AddKeyValue(KitConstant.AISI_316,      GetDeltaArray(5.0, 5.0, -1.0));
			model.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(-1.0, -1.0, -1.0));
			model.AddKeyValue(KitConstant.Titan,         GetDeltaArray(-1.0, -1.0, -1.0));
			model.AddKeyValue(KitConstant.AISI_304,      GetDeltaArray(-1.0, -1.0, -1.0));


			//Цены AISI (плита и 2 прокладки стоят одинаково независимо от их расчета)
			pcc16 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316));
			dcc16 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316));
			pcc10 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304));
			dcc10 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304));
			fEPDM_160 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_160));
			dEPDM_160 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_160));
			GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL_140));
			dNITRIL_140 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL_140));
			GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.VITON_200));
			dVITON_200 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.VITON_200));

			// The price Furniture. Its plate dictionaries are zero except the second AISI316 slot,
			// which gets the looked-up AISI_316_05 price.
			fr = new Furniture();
			fr.AllocateFurniturs();
			fr.AISI_16 = pcc16;
			fr.AISI_10 = pcc10;
			const double pcc16k = 0;
			double pPlate = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_05));

			FillDictPlate(fr.dicPlateAISI316, pcc16k, pPlate, pcc16k, pcc16k);
			FillDictPlate(fr.dicPlateSMO254, pcc16k, pcc16k, pcc16k, pcc16k);
			FillDictPlate(fr.dicPlateTitan, pcc16k, pcc16k, pcc16k, pcc16k);
			FillDictPlate(fr.dicPlateAISI304, pcc16k, pcc16k, pcc16k, pcc16k);

			fr.EPDM_160 = fEPDM_160;
			// Prices for NITRIL_140 and VITON_200 are set to 0.0, while the delivery Furniture
			// below carries their looked-up delivery values.
			fr.NITRIL_140 = 0.0;
			fr.VITON_200 = 0.0;

			model.FPrice = fr;

			// The delivery Furniture mirrors the price one, with the AISI_316_05 delivery value in
			// the same second AISI316 slot.
			fr = new Furniture();
			fr.AllocateFurniturs();
			fr.AISI_16 = dcc16;
			fr.AISI_10 = dcc10;
			const double dcc16k = 0;
			double dPlate = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_05));

			FillDictPlate(fr.dicPlateAISI316, dcc16k, dPlate, dcc16k, dcc16k);
			FillDictPlate(fr.dicPlateSMO254, dcc16k, dcc16k, dcc16k, dcc16k);
			FillDictPlate(fr.dicPlateTitan, dcc16k, dcc16k, dcc16k, dcc16k);
			FillDictPlate(fr.dicPlateAISI304, dcc16k, dcc16k, dcc16k, dcc16k);

			fr.EPDM_160 = dEPDM_160;
			fr.NITRIL_140 = dNITRIL_140;
			fr.VITON_200 = dVITON_200;

			model.FDelivery = fr;

			// Each pressure group has three variable components. complectIds is reused by all
			// groups and is rewritten in full before each VarComplectSetString call.
			int length = 3;
			int j = 0;
			string[] complectIds = new string[length];

			// 04
			string complect04 = "7857c54d-0efe-4d29-8e7c-cf4e61801d7c";
			// VarComplectSize must match the length of every per-group frame, price, delivery and
			// weight array assigned below.
			model.VarComplectSize = length;
			// рамки для комплектующих 04
			L10 = GetFrames(length);
			H10 = GetFrames(length);

			// L10[i] and H10[i] pair by index into the ranges 0–30, 31–60 and 61–70, with no gaps
			// between them.
			L10[0] = 0; H10[0] = 30;
			L10[1] = 31; H10[1] = 60;
			L10[2] = 61; H10[2] = 70;
			model.ConstComplectSetString(complect04);

			pcc10 = GetPriceFromXML(complect04);

			dcc10 = GetDeliveryFromXML(complect04);

			prcc10 = GetPrices(length);

			dcc10k = new int[length];

			// j++ fills slots 0, 1 and 2 in order, and j is reset to 0 before the next group.
			complectIds[j++] = "11e8fae5-2531-4f83-9e71-5ebc331f91c8";
			complectIds[j++] = "b6f027f7-2a7f-4ada-b05e-e1883308e729";
			complectIds[j++] = "0da5316b-593a-4a99-a86c-ea57d99c2ea5";
			//attention!!
			model.VarComplectSetString(complectIds, 1);
			j = 0;
			// Fills prices and deliveries index by index, in step with complectIds.
			for (int i = 0; i < length; i++)
			{
				prcc10[i] = GetPriceFromXML(complectIds[i]);
				dcc10k[i] = GetDeliveryFromXML(complectIds[i]);
			}
			model.ConstComplectPrice10 = pcc10;
			model.ConstComplectDelivery10 = dcc10;
			model.VarComplectPrice10 = prcc10;
			model.VarComplectDelivery10 = dcc10k;

			wcc10 = GetWeightFromXML(complect04);

			// The double array from GetPrices is filled with weights here, one per component id.
			wrcc10 = GetPrices(length);

			for (int i = 0; i < length; i++)
				wrcc10[i] = GetWeightFromXML(complectIds[i]);

			model.ConstComplectWeight10 = wcc10;
			model.VarComplectWeight10 = wrcc10;
			model.LowFrame10 = L10;
			model.HighFrame10 = H10;
			// L10 is re-pointed before the writes below. Writing through the old reference would
			// change model.LowFrame10, which holds the same array.
			L10 = GetFrames(length);

			// рамки для углеродистой стали 04
			L10[0] = 292;
			L10[1] = 392;
			L10[2] = 492;

			// h.L10 gets the second array, holding 292, 392 and 492.
			h.L10 = L10;

			// 16
			string complect16 = "7857c54d-0efe-4d29-8e7c-cf4e61801d7c";
			H16 = GetFrames(length);
			L16 = GetFrames(length);
			// рамки для комплектующих 16
			H16[0] = 30; L16[0] = 0;
			H16[1] = 60; L16[1] = 31;
			H16[2] = 70; L16[2] = 61;

			// Same pattern as group 10, using the 16 fields and group index 2.
			model.ConstComplectSetString(complect16);

			pcc16 = GetPriceFromXML(complect16);

			dcc16 = GetDeliveryFromXML(complect16);

			prcc16 = GetPrices(length);
			j = 0;

			// A new delivery array is needed because the previous one is now held by
			// VarComplectDelivery10 and would otherwise be overwritten.
			dcc10k = new int[length];

			complectIds[j++] = "11e8fae5-2531-4f83-9e71-5ebc331f91c8";
			complectIds[j++] = "b6f027f7-2a7f-4ada-b05e-e1883308e729";
			complectIds[j++] = "0da5316b-593a-4a99-a86c-ea57d99c2ea5";
			//attention!!
			model.VarComplectSetString(complectIds, 2);
			j = 0;
			for (int i = 0; i < length; i++)
			{
				prcc16[i] = GetPriceFromXML(complectIds[i]);
				dcc10k[i] = GetDeliveryFromXML(complectIds[i]);
			}
			model.ConstComplectPrice16 = pcc16;
			model.ConstComplectDelivery16 = dcc16;
			model.VarComplectPrice16 = prcc16;
			model.VarComplectDelivery16 = dcc10k;

			wcc16 = GetWeightFromXML(complect16);

			wrcc16_01 = GetPrices(length);

			for (int i = 0; i < length; i++)
				wrcc16_01[i] = GetWeightFromXML(complectIds[i]);

			model.ConstComplectWeight16 = wcc16;
			model.VarComplectWeight16 = wrcc16_01;

			model.LowFrame16 = L16;
			model.HighFrame16 = H16;
			L16 = GetFrames(length);

			// рамки для углеродистой стали 16
			L16[0] = 292;
			L16[1] = 392;
			L16[2] = 492;

			h.L16 = L16;

			// 25
			string complect25 = "dafc59e4-cbcb-455a-a368-9b99a7661611";
			H25 = GetFrames(length);
			L25 = GetFrames(length);
			H25[0] = 30; L25[0] = 0;
			H25[1] = 60; L25[1] = 31;
			H25[2] = 70; L25[2] = 61;

			// Group 25 has its own constant component and its own three variable ids.
			model.ConstComplectSetString(complect25);

			pcc25 = GetPriceFromXML(complect25);

			dcc25 = GetDeliveryFromXML(complect25);

			// prcc16 is re-pointed because the previous array is already stored in
			// VarComplectPrice16, and refilling it would change group 16's prices.
			prcc16 = GetPrices(length);
			j = 0;

			dcc10k = new int[length];

			complectIds[j++] = "6c9d1301-1bc6-415b-964c-9225338dcfad";//h10
			complectIds[j++] = "41b84a19-dab3-4498-aef4-48673dd673c2";//h16
			complectIds[j++] = "532dab58-efe7-4d9b-b52e-deaf0246c011";//h25
			//attention!!
			model.VarComplectSetString(complectIds, 3);
			j = 0;
			for (int i = 0; i < length; i++)
			{
				prcc16[i] = GetPriceFromXML(complectIds[i]);
				dcc10k[i] = GetDeliveryFromXML(complectIds[i]);
			}
			model.ConstComplectPrice25 = pcc25;
			model.ConstComplectDelivery25 = dcc25;
			model.VarComplectPrice25 = prcc16;
			model.VarComplectDelivery25 = dcc10k;

			wcc25 = GetWeightFromXML(complect25);

			wrcc16_25 = GetPrices(length);

			for (int i = 0; i < length; i++)
				wrcc16_25[i] = GetWeightFromXML(complectIds[i]);

			model.ConstComplectWeight25 = wcc25;
			model.VarComplectWeight25 = wrcc16_25;

			model.LowFrame25 = L25;
			model.HighFrame25 = H25;
			L25 = GetFrames(length);

			// рамки для углеродистой стали 25
			L25[0] = 292;
			L25[1] = 392;
			L25[2] = 492;

			h.L25 = L25;

			model.FrameType = FrameComposition.TO;
			h.A = 160;
			h.B = 461;
			h.C = 65;
			h.D = 235;
			h.E = 189;
			model.Features = h;
			// The chained assignment gives both channel volumes the same 0.000045.
			model.ChannelVolumeHot = model.ChannelVolumeCold = 0.000045;

			// Called once every field is set, just before the model joins m_list.
			model.SetMaxChannels();
			m_list.Add(model);
		}
		/// <summary>
		/// Builds a model with two hot records (TK and TL) and only two pressure groups (10 and
		/// 16); it is marked unavailable to the web API, with an empty web address.
		/// </summary>
		private void Add_XG_31()
		{
			m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
			Create_XG_31();

			int[] L10 = null;
			int[] H10 = null;
			int[] L16 = null;
			int[] H16 = null;

			double pcc10 = 0.0;

			double[] prcc10 = null;

			int dcc10 = 0;
			int[] dcc10k = null;

			double wcc10 = 0.0;

			double[] wrcc10 = null;

			double pcc16;
			int dcc16;

			double wcc16 = 0.0;

			double[] prcc16 = null;
			double[] wrcc16 = null;

			double fEPDM_160 = 0.0;
			int dEPDM_160 = 0;
			int dNITRIL_140 = 0;
			int dVITON_200 = 0;

			double ex = 0.48419;
			double hMax = 0.80;
			double hMin = 0.25;
			double L = 0.179;
			double Dh = 0.065;
			double delta = 0.077;
			double oilDelta = 0.0023;
			double coverPitch;
			double hExConst;
			double hExCoef;
			HotFeatures h = null;

			HotExchanger model = new HotExchanger();
			model.PlateMaterialDictionary = m_dictionaryPlateMaterial;

			model.UseInROL = true;
			model.UseOfflineSolvotro = true;
			model.UseOfflineDorrevia = true;
			model.UseInCRM = true;
			model.UseInWebAPI = false;
			model.WebAdress = string.Empty;

			hExConst = 0.162;
			coverPitch = 0.65;
			hExCoef = 5.279596;
			const double hEXCoefB1 = -0.21;
			// Records the TK channel from the current local values, which are passed by value, so
			// the reassignments below only affect the TL record.
			model.AddHotRecord(Channel.TK, coverPitch, 0.43, oilDelta, hMin, hMax, hExConst, hExCoef, hEXCoefB1);
			
			hExConst = 0.2604;
			coverPitch = 0.66;
			hExCoef = 16.109522;
			const double hEXCoefB2 = -0.25;
			model.AddHotRecord(Channel.TL, coverPitch, 0.43, oilDelta, hMin, hMax, hExConst, hExCoef, hEXCoefB2);

			// Dh and L are shared: they feed SetInvariantValues here, and Dh reappears as the
			// single Dns entry.
			model.SetInvariantValues(m_xgNames.XG_31, Dh, L);
			model.DyHot1 = model.DyCold1 = delta;
			model.MinChannels = 10;
			model.KSI = ex;
			model.KM = 1.0;
			model.KP = 1.0;
			model.crmName = m_crmNames.XG_31;
			model.crmPtoType = m_xgNames.Prefix;

			model.guid = new Guid("D00E169B-DB78-42A1-ADD8-804796DB18AA");
			model.Dns = new double[] { 0.065 };
			model.connection = 2;
			model.components = new string[] { KitConstant.L, KitConstant.H };

			model.maxT = 160.0;

			//Вес ФАСива
			double wAISI_16 = 0.0;
			double wAISI_10 = 0.0;
			double hEPDM_160 = 0.0;
			double hNITRIL_140 = 0.0;
			double hVITON_200 = 0.0;
			// CalcMix is set to false only for this model; Add_XG_10 leaves it unset.
			model.CalcMix = false;

			wAISI_16 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316));
			wAISI_10 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304));
			hEPDM_160 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_160));
			hNITRIL_140 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL_140));
			hVITON_200 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.VITON_200));

			TalveNex.Furniture fr = new Furniture();
			fr.AllocateFurniturs();
			fr.AISI_16 = wAISI_16;
			fr.AISI_10 = wAISI_10;
			fr.EPDM_160 = hEPDM_160;
			fr.NITRIL_140 = hNITRIL_140;
			fr.VITON_200 = hVITON_200;

			model.FWeight = fr;

			h = new HotFeatures();

			// The material delta arrays are the same as in Add_XG_10.
			model.AddKeyValue(KitConstant.AISI_316,      GetDeltaArray(5.0, 5.0, -1.0));
			model.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(-1.0, -1.0, -1.0));
			model.AddKeyValue(KitConstant.Titan,         GetDeltaArray(-1.0, -1.0, -1.0));
			model.AddKeyValue(KitConstant.AISI_304,      GetDeltaArray(-1.0, -1.0, -1.0));


			//Цены AISI (плита и 2 прокладки стоят одинаково независимо от их расчета)
			pcc16 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316));
			dcc16 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316));
			pcc10 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304));
			dcc10 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_304));
			fEPDM_160 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_160));
			dEPDM_160 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_160));
			GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL_140));
			dNITRIL_140 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NITRIL_140));
			dVITON_200 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.VITON_200));


			// Price Furniture, built in the same way as in Add_XG_10: zero plate slots except the
			// AISI_316_05 price, and zero prices for NITRIL_140 and VITON_200.
			fr = new Furniture();
			fr.AllocateFurniturs();
			fr.AISI_16 = pcc16;
			fr.AISI_10 = pcc10;
			const double pcc16k = 0;
			double pPlate = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_05));

			FillDictPlate(fr.dicPlateAISI316, pcc16k, pPlate, pcc16k, pcc16k);
			FillDictPlate(fr.dicPlateSMO254, pcc16k, pcc16k, pcc16k, pcc16k);
			FillDictPlate(fr.dicPlateTitan, pcc16k, pcc16k, pcc16k, pcc16k);
			FillDictPlate(fr.dicPlateAISI304, pcc16k, pcc16k, pcc16k, pcc16k);

			fr.EPDM_160 = fEPDM_160;
			fr.NITRIL_140 = 0.0;
			fr.VITON_200 = 0.0;

			model.FPrice = fr;

			// Delivery Furniture with the looked-up delivery values for all three gaskets.
			fr = new Furniture();
			fr.AllocateFurniturs();
			fr.AISI_16 = dcc16;
			fr.AISI_10 = dcc10;
			const double dcc16k = 0;
			double dPlate = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_05));

			FillDictPlate(fr.dicPlateAISI316, dcc16k, dPlate, dcc16k, dcc16k);
			FillDictPlate(fr.dicPlateSMO254, dcc16k, dcc16k, dcc16k, dcc16k);
			FillDictPlate(fr.dicPlateTitan, dcc16k, dcc16k, dcc16k, dcc16k);
			FillDictPlate(fr.dicPlateAISI304, dcc16k, dcc16k, dcc16k, dcc16k);

			fr.EPDM_160 = dEPDM_160;
			fr.NITRIL_140 = dNITRIL_140;
			fr.VITON_200 = dVITON_200;

			model.FDelivery = fr;

			int length = 3;
			int j = 0;
			string[] complectIds = new string[length];

			// 04
			string complect04 = "490b5478-f118-4e0b-b9d5-833a9b6927fc";
			model.VarComplectSize = length;
			// рамки для комплектующих 04
			L10 = GetFrames(length);
			H10 = GetFrames(length);

			// The frame ranges here are 0–50, 51–90 and 91–120.
			L10[0] = 0; H10[0] = 50;
			L10[1] = 51; H10[1] = 90;
			L10[2] = 91; H10[2] = 120;
			model.ConstComplectSetString(complect04);

			pcc10 = GetPriceFromXML(complect04);

			dcc10 = GetDeliveryFromXML(complect04);

			prcc10 = GetPrices(length);

			dcc10k = new int[length];

			complectIds[j++] = "cd22a317-a930-4642-bce1-1f187f0f8474";     //h10
			complectIds[j++] = "9be77c7b-6af4-426d-aa49-45516ce88d28";     //h16
			complectIds[j++] = "f7984fcb-acac-496e-b748-13f15c7aaa0a";    //h25
			//attention!!
			model.VarComplectSetString(complectIds, 1);

			j = 0;
			for (int i = 0; i < length; i++)
			{
				prcc10[i] = GetPriceFromXML(complectIds[i]);
				dcc10k[i] = GetDeliveryFromXML(complectIds[i]);
			}
			model.ConstComplectPrice10 = pcc10;
			model.ConstComplectDelivery10 = dcc10;
			model.VarComplectPrice10 = prcc10;
			model.VarComplectDelivery10 = dcc10k;

			wcc10 = GetWeightFromXML(complect04);

			wrcc10 = GetPrices(length);

			for (int i = 0; i < length; i++)
				wrcc10[i] = GetWeightFromXML(complectIds[i]);

			model.ConstComplectWeight10 = wcc10;
			model.VarComplectWeight10 = wrcc10;
			model.LowFrame10 = L10;
			model.HighFrame10 = H10;
			// Re-pointed for the same reason as in Add_XG_10: model.LowFrame10 already holds the
			// previous array.
			L10 = GetFrames(length);

			// рамки для углеродистой стали 04
			L10[0] = 292;
			L10[1] = 392;
			L10[2] = 492;

			h.L10 = L10;

			// 16
			string complect16 = "490b5478-f118-4e0b-b9d5-833a9b6927fc";
			H16 = GetFrames(length);
			L16 = GetFrames(length);
			// рамки для комплектующих 16
			H16[0] = 50; L16[0] = 0;
			H16[1] = 90; L16[1] = 51;
			H16[2] = 120; L16[2] = 91;

			model.ConstComplectSetString(complect16);

			pcc16 = GetPriceFromXML(complect16);

			dcc16 = GetDeliveryFromXML(complect16);

			prcc16 = GetPrices(length);
			j = 0;

			// A fresh delivery array keeps group 10's stored deliveries from being overwritten.
			dcc10k = new int[length];

			complectIds[j++] = "cd22a317-a930-4642-bce1-1f187f0f8474";
			complectIds[j++] = "9be77c7b-6af4-426d-aa49-45516ce88d28";
			complectIds[j++] = "f7984fcb-acac-496e-b748-13f15c7aaa0a";
			//attention!!
			model.VarComplectSetString(complectIds, 2);
			j = 0;
			for (int i = 0; i < length; i++)
			{
				prcc16[i] = GetPriceFromXML(complectIds[i]);
				dcc10k[i] = GetDeliveryFromXML(complectIds[i]);
			}
			model.ConstComplectPrice16 = pcc16;
			model.ConstComplectDelivery16 = dcc16;
			model.VarComplectPrice16 = prcc16;
			model.VarComplectDelivery16 = dcc10k;

			wcc16 = GetWeightFromXML(complect16);

			wrcc16 = GetPrices(length);

			for (int i = 0; i < length; i++)
				wrcc16[i] = GetWeightFromXML(complectIds[i]);

			model.ConstComplectWeight16 = wcc16;
			model.VarComplectWeight16 = wrcc16;
			model.LowFrame16 = L16;
			model.HighFrame16 = H16;
			// After this, L16 holds the 292, 392 and 492 values for h.L16, while model.LowFrame16
			// keeps 0, 51 and 91.
			L16 = GetFrames(length);

			// рамки для углеродистой стали 16
			L16[0] = 292;
			L16[1] = 392;
			L16[2] = 492;

			h.L16 = L16;

			model.FrameType = FrameComposition.TO;
			h.A = 360;
			h.B = 965;
			h.C = 150;
			h.D = 665;
			h.E = 205;
			model.Features = h;
			// The chained assignment gives both channel volumes the same 0.00037.
			model.ChannelVolumeHot = model.ChannelVolumeCold = 0.00037;
			model.SetMaxChannels();
			m_list.Add(model);
		}
		
		/// <summary>
		/// Appends without clearing, so calling it twice duplicates models. Some models are added
		/// only in the test version or only in the internal build.
		/// </summary>
		public void AddMainList()
		{
			Add_HH_04();
			Add_HH_08();
			Add_HH_07();
			Add_HH_14();
			Add_HH_16();
			Add_HH_20();
			Add_HH_19();
			Add_HH_21();
			Add_HH_22();

			if (KitConstant.isTestVersion)
			{
				Add_HH_31();
				Add_HH_36();
				Add_HH_44();
			}
			
			Add_HH_47();
			Add_HH_41();
			Add_HH_42();
			Add_HH_62();
			// This model is listed only for the Solvotro language and for the internal build.
			if (m_languageSwitcher.isSolvotro && !KitConstant.external)
				Add_HH_63();
			
			if (KitConstant.isTestVersion)
				Add_HH_64();

			Add_HH_43();
			Add_HH_65();

			Add_XGM_032();
			Add_XGM_050();
			Add_XG_10();
			// Фаланги 16-модельного ряда НЕ МОГУТ производиться с горизонтальными патрубками, т.к. патрубки
			// в этом случае будут касаться неподвижной и/или прижимной плиты.
			if (!KitConstant.external)
				Add_XG_31();
		}
		/// <summary>
		/// RemoveAll runs first, so the result holds only the web API set. With XMLSerialization
		/// on, the models come from ReadFromDataBase with m_dtPrice and the UseInWebAPI selector
		/// instead of the builders.
		/// </summary>
		public void AddWebAPI()
		{
			RemoveAll();
			if (!KitConstant.XMLSerialization)
			{
				Add_HH_04();
				Add_HH_08();
				Add_HH_07();
				Add_HH_14();
				Add_HH_20();
				Add_HH_19();
				Add_HH_21();
				Add_HH_22();

				Add_HH_47();
				Add_HH_41();
				Add_HH_42();
				Add_HH_62();
				Add_HH_43();
				Add_HH_65();

				Add_HH_100();
				Add_HH_110();
				Add_HH_130();
				Add_HH_81();
				Add_HH_113();

				Add_XGM_032();
				Add_XGM_050();
				Add_XG_10();

				Add_XB6L();
				Add_XB6H();
				Add_XB12L();
				Add_XB12M();
				Add_XB12H();
				Add_XB37L();
				Add_XB37M();
				Add_XB37H();
				Add_XB51L();
				Add_XB52M();
				Add_XB59M();
				Add_XB61L();
				Add_XB61M();
				Add_XB61H();
				Add_XB70();
			}
			else
			{
				ReadFromDataBase(m_dtPrice, TalveNex.enTakePhe.UseInWebAPI);
			}
		}
		/// <summary>
		/// Appends the XB models only when the language switcher's isSolvotro flag is set;
		/// otherwise the list is left unchanged.
		/// </summary>
		public void AddTinkeredHE()
		{
			if (m_languageSwitcher.isSolvotro)
			{
				Add_XB6L();
				Add_XB6H();
				Add_XB12L();
				Add_XB12M();
				Add_XB12H();
				Add_XB37L();
				Add_XB37M();
				Add_XB37H();
				Add_XB51L();
				Add_XB52M();
				Add_XB59M();
				Add_XB61L();
				Add_XB61M();
				Add_XB61H();
				Add_XB70();
			}
		}
		/// <summary>
		/// Appends the large models. One is skipped in the external build, and one needs both the
		/// isSolvotro flag and the internal build.
		/// </summary>
		public void AddBigSize()
		{
			Add_HH_110();
			Add_HH_113();
			Add_HH_81();
			Add_HH_121();
			Add_HH_188();

			Add_HH_251();
			Add_HH_145();

			Add_HH_210();
			Add_HH_201();
			Add_HH_86();

			if (!KitConstant.external)
				Add_HH_87();

			Add_HH_130();
			Add_HH_100();
			if (m_languageSwitcher.isSolvotro && !KitConstant.external)
				Add_HH_100AD();
			Add_HH_152();
		}
		/// <summary>
		/// Empties m_list with Clear rather than RemoveAll. The database path selects models with
		/// UseInROL instead of UseInWebAPI.
		/// </summary>
		public void AddWebList()
		{
			this.m_list.Clear();
			if (!KitConstant.XMLSerialization)
			{
				Add_HH_04();
				Add_HH_08();
				Add_HH_07();
				Add_HH_14();
				Add_HH_20();
				Add_HH_19();
				Add_HH_21();
				Add_HH_22();
				Add_HH_47();
				Add_HH_41();
				Add_HH_42();
				Add_HH_62();
				Add_HH_43();
				Add_HH_65();
				Add_XGM_032();
				Add_XGM_050();
				Add_XG_10();
				Add_HH_110();
				Add_HH_113();
				Add_HH_81();
				Add_HH_121();
				Add_HH_188();
				Add_HH_86();
				Add_HH_130();
				Add_HH_100();

				Add_HH_152();
				Add_XB6L();
				Add_XB6H();
				Add_XB12L();
				Add_XB12M();
				Add_XB12H();
				Add_XB37L();
				Add_XB37M();
				Add_XB37H();
				Add_XB51L();
				Add_XB52M();
				Add_XB59M();
				Add_XB61L();
				Add_XB61M();
				Add_XB61H();
				Add_XB70();
			} 
			else
			{
				ReadFromDataBase(m_dtPrice, TalveNex.enTakePhe.UseInROL);
			}
		}
		/// <summary>
		/// Appends thirteen models unconditionally, in a fixed order.
		/// </summary>
		public void AddDorrevia()
		{
			Add_Dorrevia_B3_020();
			Add_Dorrevia_B3_027();
			Add_Dorrevia_B3_052();
			Add_Dorrevia_D55();
			Add_Dorrevia_B3_095();
			Add_Dorrevia_XB66();
			Add_Dorrevia_XB70();
			Add_Dorrevia_59();
			Add_Dorrevia_10();
			Add_Dorrevia_20();
			Add_Dorrevia_51L();
			Add_Dorrevia_51H();
			Add_Dorrevia_40();
		}
		/// <summary>
		/// Keeps only the models whose property named hexPropertyName converts to true. The name
		/// must match a public property on every entry, and every entry must be a HotExchanger, or
		/// the reflection call throws.
		/// </summary>
		public void CreateCurrentListFromXML(string hexPropertyName)
		{
			// With a null or empty list the method returns and nothing changes.
			if (m_list == null) return;
			if (m_list.Count == 0) return;

			Func<HotExchanger, string, bool>
				predicate = (h, s) =>
				{
					return
						Convert.ToBoolean(
							h.GetType().GetProperty(hexPropertyName)
							.GetValue(h, null));
				};
			IEnumerable<object>
				selectedModels = m_list.ToArray().Where(h => predicate(h as HotExchanger, hexPropertyName));

			m_list.Clear();

			// The second ToArray is where the filter actually runs, over the snapshot.
			this.m_list.AddRange(selectedModels.ToArray());
		}
		/// <summary>
		/// Appends one model, leaving the existing list in place.
		/// </summary>
		public void AddTempPTO()
		{
			Add_HH_08();
		}
	}
}
