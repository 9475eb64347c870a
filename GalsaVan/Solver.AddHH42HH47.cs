/*
 * Builds two fully configured Un_1.HotExchanger entries, one in Add_HH_42 and one in Add_HH_47,
 * and appends each to m_list. Both methods follow the same order: create the exchanger, rebuild
 * the shared m_dictionaryPlateMaterial field, fill in hot records, flange arrays and weight, price
 * and delivery Furniture tables, then set the frame ranges and complect data for the 10, 16 and 25
 * variants. The flags m_bOldParam, m_bWeightXML and m_bLongFrame choose between alternative
 * literal sets. Because both methods overwrite m_dictionaryPlateMaterial, they must run one after
 * the other, not at the same time.
 */
using System;
using System.Xml.Serialization;


using Un_1 = TalveNex;




using System.Resources;

namespace GalsaVan
{
	public partial class Solver : TalveNex.Solver_Base
	{
		/// <summary>
		/// Builds the HH_42 entry. Every per-complect array here has six entries, matching
		/// VarComplectSize.
		/// </summary>
		private void Add_HH_42()
		{
			Un_1.HotExchanger he = CreateHotExchanger();


			// Replaces the shared dictionary before Create_HH_42 runs, so no keys from an earlier
			// entry carry over into this exchanger.
			m_dictionaryPlateMaterial = new Un_1.SerializableDictionary<Un_1.PlateMaterialAndGasketKeys, string>();
			Create_HH_42();


			Un_1.HotFeatures hf = CreateHotFeatures();
			Un_1.Furniture f = null;

			// Assigned after Create_HH_42 returns, so the exchanger gets whatever that call left
			// in the field.
			he.PlateMaterialDictionary = m_dictionaryPlateMaterial;

			he.UseInROL = true;
			he.UseOfflineSolvotro = true;
			he.UseOfflineDorrevia = true;
			he.UseInCRM = true;
			he.UseInWebAPI = true;
			he.WebAdress = "http://www.catalog.example/products/catalog-rpto/teploobmennik-nn-42";
			he.components = allComponents;
			
			// The two branches differ only in the third argument of each record: 0.00375 when
			// m_bOldParam is true, 0.0038 otherwise. The other seven numbers per channel are the
			// same in both.
			if (m_bOldParam == true)
            {
				he.AddHotRecord(Un_1.Channel.TL, 0.752, 0.43, 0.00375, 0.452, 0.924, 0.13, 9.759, -0.111);
				he.AddHotRecord(Un_1.Channel.TM, 0.685, 0.43, 0.00375, 0.452, 0.924, 0.138, 3.462, -0.109);
				he.AddHotRecord(Un_1.Channel.TK, 0.688, 0.43, 0.00375, 0.452, 0.924, 0.088, 1.547, -0.151);
			}
			else
            {
				he.AddHotRecord(Un_1.Channel.TL, 0.752, 0.43, 0.0038, 0.452, 0.924, 0.13, 9.759, -0.111);
				he.AddHotRecord(Un_1.Channel.TM, 0.685, 0.43, 0.0038, 0.452, 0.924, 0.138, 3.462, -0.109);
				he.AddHotRecord(Un_1.Channel.TK, 0.688, 0.43, 0.0038, 0.452, 0.924, 0.088, 1.547, -0.151);
			}



			// The first value, 0.15, is repeated in DyHot1, DyCold1 and Dns[0]. Change them
			// together.
			he.SetInvariantValues(m_standartNames.HH_42, 0.15, 0.46);
			he.DyHot1 = he.DyCold1 = 0.15;
			he.crmName = m_crmNames.HH_42;
			he.guid = new Guid("5792a6c3-921d-4ebf-bb93-38ee34bf29ee");

			// Dns[0] repeats DyHot1 (0.15). The remaining five values rise from 0.05 to 0.125.
			he.Dns = new double[] { 0.15, 0.05, 0.065, 0.08, 0.1, 0.125 };

			SetFlanceAllPrice(he);
			// Each of the three wrapper slots uses the same key in price, delivery and weight:
			// slots 0 and 1 use Component_134, slot 2 uses Component_132.
			he.FlanceWrapperPrice = new double[] {
                    GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
					GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
					GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_132))
			};
			
			SetFlanceAllDelivery(he);
			he.FlanceWrapperDelivery = new int[] {
                    GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
					GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
					GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_132))
			};

			// When m_bWeightXML is false, weights come from the literals below instead of XML
			// lookups. Those literals do not follow changes in the XML data.
			if (m_bWeightXML == true)
			{
				SetFlanceAllWeight(he);
				he.FlanceWrapperWeight = new double[] {
                    GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
					GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
					GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_132))
				};
			}
			else
			{
				he.FlanceWeight = FlancePrice(6.62, 7.81, 9.4);
				he.FlanceWrapperWeight = FlancePrice(0.066, 0.066, 0.075);
			}

			// Each kit gets three delta values. AISI_304 passes -1.0 in its third position, where
			// the other kits pass a positive value.
			he.AddKeyValue(Utility.KitConstant.AISI_316, GetDeltaArray(4.0, 5.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.SMO_254, GetDeltaArray(5.0, 5.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.Titan, GetDeltaArray(5.0, 6.0, 7.0));
			he.AddKeyValue(Utility.KitConstant.AISI_304, GetDeltaArray(4.0, 5.0, -1.0));

			// A new Furniture is made for each of FWeight, FPrice and FDelivery. If f were reused
			// without new, all three properties would share one object and later writes would
			// overwrite earlier tables.
			f = new Un_1.Furniture();
			if (m_bWeightXML == true)
			{
				SetAisi316(GetWeightFromXML, f);
				// In this weight branch, both AISI304 entries read Component_4, and the third
				// entry is a fixed 0.
				f.AISI304 = new double[] {
                        GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)),
                        GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)), 0
                };

				f.SMO = new double[] {
					GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_7)),
					GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_7)),
					GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_6)),
				};

				SetTitanAll(GetWeightFromXML, f);
				SetWrappersAll(GetWeightFromXML, f);
			}
			else
			{
				// AISI304, SMO and Titan are assigned the same array instance as AISI. Writing one
				// element, for example f.SMO[0] = 2, changes all four tables.
				f.AISI = new double[] { 1.87, 1.87, 1.87 };
				f.AISI304 = f.AISI;
				f.SMO = f.AISI;
				f.Titan = f.AISI;
				f.Wrappers = new double[] { 0.223, 0.245, 0.400 };
			}
			he.FWeight = f;
			
			
			f = new Un_1.Furniture();
			SetAisi316(GetPriceFromXML, f);

			// The price tables are always read from XML, whatever m_bWeightXML is set to.
			f.AISI304 = new double[] {
                    GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_5)),
                    GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)), 0
			};

			f.SMO = new double[] {
                GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_7)),
                GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_7)),
                GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_6))
			};

			SetTitanAll(GetPriceFromXML, f);
			SetWrappersAll(GetPriceFromXML, f);

			// Each plate dictionary takes four positional values. A literal 0 is passed in any
			// slot where no component is read: for AISI316, slot 3; for SMO254, slots 0 and 3; for
			// Titan, slot 0; for AISI304, slots 2 and 3.
			FillDictPlate(f.dicPlateAISI316,
                new double[] { GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_12)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_13)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_14)), 0 }

			);
            FillDictPlate(f.dicPlateSMO254,
                        new double[] { 0, GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_21)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_22)), 0 }
            );
            FillDictPlate(f.dicPlateTitan,
                        new double[] { 0, GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_25)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_26)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_27)) }
            );
            FillDictPlate(f.dicPlateAISI304,
                        new double[] { GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_16)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_17)), 0, 0 }
            );
			he.FPrice = f;
			
			
			// GetDeliveryFromXML returns values that are stored in int[] for the flange wrappers.
			// Here they go into double[] arrays, so C# widens them to double implicitly.
			f = new Un_1.Furniture();
			SetAisi316(GetDeliveryFromXML, f);
			f.AISI304 = new double[] {
				GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_5)),
				GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)), 0
			};

			f.SMO = new double[] {
					GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_7)),
					GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_7)),
					GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_6))
			};

			// The delivery table uses SetTitan and SetWrappers, while the weight and price tables
			// above use SetTitanAll and SetWrappersAll.
			SetTitan(GetDeliveryFromXML, f);
			SetWrappers(GetDeliveryFromXML, f);

			FillDictPlate(f.dicPlateAISI316,
							new double[] { GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_12)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_13)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_14)), 0 }

			);
			FillDictPlate(f.dicPlateSMO254,
						new double[] { 0, GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_21)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_22)), 0 }
			);
			FillDictPlate(f.dicPlateTitan,
						new double[] { 0, GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_25)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_26)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_27)) }
			);
			FillDictPlate(f.dicPlateAISI304,
						new double[] { GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_16)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_17)), 0, 0 }
			);
			he.FDelivery = f;



			// This count must equal the length of each per-complect array below: the
			// LowFrame/HighFrame pairs, sPriceGuid, the SetComplect value arrays and the hf.L
			// arrays. All of them have six entries here.
			he.VarComplectSize = 6;
			// LowFrame10[i] and HighFrame10[i] form inclusive bands that follow on without gaps:
			// 0–55, 56–93, 94–165 and so on. For example, 100 falls in the third band, 94–165.
			// Each new low bound must be the previous high bound plus one.
			he.LowFrame10 = new int[] { 0, 56, 94, 166, 241, 313 };
			// Only the last upper bound depends on m_bLongFrame: 420 when it is true, 385
			// otherwise.
			he.HighFrame10 = new int[] { 55, 93, 165, 240, 312,
					(m_bLongFrame == true) ? 420 : 385
			};
			string sGuid = "561A65D2-E955-4772-8FB3-1E5C7CF7A36C";
			string[] sPriceGuid = new string[] {
				"14423414-C08C-486E-B628-BCA4BCC79002"
				, "825B7BAE-CA96-40A6-BAAE-A98CAF586B11"
				, "09E9D13B-B029-4C76-9084-1875CF0C42A7"
				, "866035C5-C997-4C9C-8D38-56DECEA382E2"
				, "7F120013-30F0-4C1A-A000-D56EB1C41BDB"
				, "89303958-E4B4-4D1E-A631-709B94C86190"
			};
			// The six price keys and the six values in the array go together by index, in the same
			// order as the frame bands above.
			SetComplect10(he,
                sGuid,
                sPriceGuid,
                512.03,
				new double[] { 50.75, 83.33, 117.83, 163.23, 206.33, 250.53 }
			);

			// Each L16 value is the matching L10 value plus 5 (805 becomes 810), and each L25
			// value is L10 plus 77 (805 becomes 882).
			hf.L10 = new int[] { 805, 1205, 1705, 2205, 2705, 3205 };

			// The 16 variant uses the same bands as the 10 variant, including the m_bLongFrame
			// choice for the last upper bound.
			he.LowFrame16 = new int[] { 0, 56, 94, 166, 241, 313 };
			he.HighFrame16 = new int[] { 55, 93, 165, 240, 312,
					(m_bLongFrame == true) ? 420 : 385
			};
			sGuid = "A60EBFBD-5F80-47FE-82D7-5521FBF0301B";
			sPriceGuid = new string[]{
				"d4f66cd5-0a81-4e86-95d0-0e8e44ac72b0"
				, "1f8c1755-79a4-4efa-bb8e-de2fea7a3134"
				, "8df458ae-0c16-4c0b-86d7-10940ef8ebf6"
				, "fbedf069-32ea-4021-ace9-cfbc388e0611"
				, "caef2f21-5ae0-4da4-82c8-cd5db8f2d539"
				, "c6cefeef-23fd-4c38-ae67-bfcc9cddf7fd"
			};
			SetComplect16(he, sGuid, sPriceGuid
								, 552.16
								, new double[] { 53.51, 86.09, 120.59, 161.49, 209.09, 253.29 }
			);

			hf.L16 = new int[] { 810, 1210, 1710, 2210, 2710, 3210 };

			// The 25 variant has its own bands with a fixed last upper bound of 379. m_bLongFrame
			// does not affect it.
			he.LowFrame25 = new int[] { 0, 51, 94, 166, 237, 309 };
			he.HighFrame25 = new int[] { 50, 93, 165, 236, 308, 379 };
			sGuid = "153a0a1a-c72c-46e2-ab57-aedeeeb765af";
			sPriceGuid = new string[]{
				"147e046a-b717-410d-b154-07c824d6c6b1"
				, "7e96b5f3-b35a-438a-8452-b0eccde3feee"
				, "2471e753-62f9-4926-ac8f-8e2354bed1e6"
				, "6f04cb4d-6985-44e0-8fb8-6f62732863b7"
				, "6ed74703-b40d-4f02-9dda-bf94cd7e99a1"
				, "66890fff-66b0-442a-8e27-a7e5d8f19882"
			};
			SetComplect25(he, sGuid, sPriceGuid
								, 796.05
								, new double[] { 62.35, 98.13, 135.83, 189.83, 240.33, 292.53 }
			);

			hf.L25 = new int[] { 882, 1282, 1782, 2282, 2782, 3282 };

			// These five dimensions differ between HH_42 and HH_47, and both pass them unchanged
			// into the HotFeatures object.
			hf.A = 608;
			hf.B = 1546;
			hf.C = 296;
			hf.D = 890;
			hf.E = 275;
			he.FrameType = Utility.FrameComposition.TC;
			he.Features = hf;

			// The hot and cold channel volumes are set to one shared value.
			he.ChannelVolumeHot = he.ChannelVolumeCold = 0.0016;
			// Called only after every table, frame range and feature is set, just before the entry
			// is added to m_list.
			he.SetMaxChannels();
			m_list.Add(he);
		}
		
		/// <summary>
		/// Builds the HH_47 entry in the same order as Add_HH_42. Here every per-complect array has
		/// four entries, and most literals differ.
		/// </summary>
		private void Add_HH_47()
		{
			Un_1.HotExchanger he = CreateHotExchanger();


			// Rebuilt here as well, which discards the dictionary that Add_HH_42 handed to its
			// exchanger as the field value.
			m_dictionaryPlateMaterial = new Un_1.SerializableDictionary<Un_1.PlateMaterialAndGasketKeys, string>();
			Create_HH_47();


			Un_1.HotFeatures hf = CreateHotFeatures();
			Un_1.Furniture f = null;

			he.PlateMaterialDictionary = m_dictionaryPlateMaterial;

			he.UseInROL = true;
			he.UseOfflineSolvotro = true;
			he.UseOfflineDorrevia = true;
			he.UseInCRM = true;
			he.UseInWebAPI = true;
			he.WebAdress = "http://www.catalog.example/products/catalog-rpto/teploobmennik-nn-47-du-100";
			he.components = allComponents;

			// As in HH_42, only the third argument depends on m_bOldParam: 0.00245 when it is
			// true, 0.0026 otherwise.
			if (m_bOldParam == true)
			{
				he.AddHotRecord(Un_1.Channel.TL, 0.752, 0.43, 0.00245, 0.3455, 1.283, 0.16, 13.87, -0.16);
				he.AddHotRecord(Un_1.Channel.TM, 0.743, 0.43, 0.00245, 0.3455, 1.283, 0.12, 5.52, -0.16);
				he.AddHotRecord(Un_1.Channel.TK, 0.71, 0.43, 0.00245, 0.3455, 1.283, 0.084, 1.87, -0.203);
			}
			else
            {
				he.AddHotRecord(Un_1.Channel.TL, 0.752, 0.43, 0.0026, 0.3455, 1.283, 0.16, 13.87, -0.16);
				he.AddHotRecord(Un_1.Channel.TM, 0.743, 0.43, 0.0026, 0.3455, 1.283, 0.12, 5.52, -0.16);
				he.AddHotRecord(Un_1.Channel.TK, 0.71, 0.43, 0.0026, 0.3455, 1.283, 0.084, 1.87, -0.203);
			}

			// The value 0.1 is repeated in DyHot1, DyCold1 and Dns[0].
			he.SetInvariantValues(m_standartNames.HH_47, 0.1, 0.51);
			he.DyHot1 = he.DyCold1 = 0.1;
			he.crmName = m_crmNames.HH_47;
			he.guid = new Guid("ea0f4534-74a5-4d25-b2ac-b1429788fdbd");

			// Four entries: Dns[0] repeats DyHot1, followed by 0.05, 0.065 and 0.080.
			he.Dns = new double[] { 0.1, 0.05, 0.065, 0.080 };

			SetFlanceAllPrice(he);
			he.FlanceWrapperPrice = new double[] {
						GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
						GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
						GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_132))
			};

			SetFlanceAllDelivery(he);
			he.FlanceWrapperDelivery = new int[] {
						GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
						GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
						GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_132))
			};

			// The XML and literal branches work as in HH_42, with literal weights for this size.
			if (m_bWeightXML == true)
			{
				SetFlanceAllWeight(he);
					
				he.FlanceWrapperWeight = new double[] {
						GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
						GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_134)),
						GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_132))
				};
			}
			else
			{
				he.FlanceWeight = FlancePrice(3.81, 4.55, 5.8);
				he.FlanceWrapperWeight = FlancePrice(0.047, 0.047, 0.052);
			}

			he.AddKeyValue(Utility.KitConstant.AISI_316, GetDeltaArray(4.0, 5.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.SMO_254, GetDeltaArray(5.0, 5.0, 6.0));
			he.AddKeyValue(Utility.KitConstant.Titan, GetDeltaArray(5.0, 6.0, 7.0));
			he.AddKeyValue(Utility.KitConstant.AISI_304, GetDeltaArray(4.0, 5.0, -1.0));

			f = new Un_1.Furniture();
			if (m_bWeightXML == true)
			{
				SetAisi316(GetWeightFromXML, f);

				// Unlike the HH_42 weight table, the AISI304 entries read Component_5 and then
				// Component_4. SMO is filled by SetSmoAll instead of an explicit array.
				f.AISI304 = new double[] {
						GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_5)),
						GetWeightFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)), 0
				};
				SetSmoAll(GetWeightFromXML, f);
				SetTitanAll(GetWeightFromXML, f);
				SetWrappersAll(GetWeightFromXML, f);
			}
			else
			{
				// AISI304 gets its own array here, so only SMO and Titan share the AISI instance.
				// Changing f.AISI[0] also changes SMO and Titan, but not AISI304.
				f.AISI = new double[] { 2.14, 2.14, 2.14 };
				f.AISI304 = new double[] { 1.1, 1.2, 1.2 };
				f.SMO = f.AISI;
				f.Titan = f.AISI;
				f.Wrappers = new double[] { 0.143, 0.135, 0.2 };
			}
			he.FWeight = f;
			
			
			f = new Un_1.Furniture();
			SetAisi316(GetPriceFromXML, f);
			f.AISI304 = new double[] {
                    GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_5)),
                    GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)), 0
			};

			SetSmoAll(GetPriceFromXML, f);
			SetTitanAll(GetPriceFromXML, f);
			SetWrappersAll(GetPriceFromXML, f);


			// Here the AISI316 plate dictionary reads a fourth key, Component_15. In HH_42 that
			// slot is a fixed 0. The other three dictionaries keep the same zero slots as in
			// HH_42.
			FillDictPlate(f.dicPlateAISI316,
						new double[] { GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_12)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_13)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_14)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_15)) }
			);
			FillDictPlate(f.dicPlateSMO254,
						new double[] { 0, GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_21)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_22)), 0 }
			);
			FillDictPlate(f.dicPlateTitan,
						new double[] { 0, GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_25)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_26)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_27)) }
			);
			FillDictPlate(f.dicPlateAISI304,
						new double[] { GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_16)), GetPriceFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_17)), 0, 0 }
			);

			he.FPrice = f;


			f = new Un_1.Furniture();
			SetAisi316(GetDeliveryFromXML, f);

			f.AISI304 = new double[] {
						GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_5)),
						GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_4)), 0
			};

			// The delivery table uses SetSmo, SetTitan and SetWrappers, while the weight and price
			// tables use the ...All variants.
			SetSmo(GetDeliveryFromXML, f);
			SetTitan(GetDeliveryFromXML, f);
			SetWrappers(GetDeliveryFromXML, f);

			FillDictPlate(f.dicPlateAISI316,
						new double[] { GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_12)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_13)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_14)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_15)) }
			);
			FillDictPlate(f.dicPlateSMO254,
						new double[] { 0, GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_21)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_22)), 0 }
			);
			FillDictPlate(f.dicPlateTitan,
						new double[] { 0, GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_25)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_26)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_27)) }
			);
			FillDictPlate(f.dicPlateAISI304,
						new double[] { GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_16)), GetDeliveryFromXML(GetValue(Un_1.PlateMaterialAndGasketKeys.Component_17)), 0, 0 }
			);

			he.FDelivery = f;


			// Four complects, so every array below must have four entries.
			he.VarComplectSize = 4;


			// The bands are 0–50, 51–105, 106–178, then 179 up to 510 when m_bLongFrame is true,
			// or 232 otherwise.
			he.LowFrame10 = new int[] { 0, 51, 106, 179 };
			he.HighFrame10 = new int[] { 50, 105, 178,
					(m_bLongFrame == true) ? 510 : 232
			};

			string sGuid = "6D4F2BC2-BEE3-41D3-9F36-DF0C5E384DA4";
			string[] sPriceGuid = new string[]{
				"DA543028-E0AE-48F1-B66C-36AB72AEB55B"
				, "A1ED1619-9305-491E-B759-204B1EEB2663"
				, "85A13CEC-78FA-4F48-8A51-C3C1258AB045"
				, "2F655EF0-8475-4D3C-BFB3-212DB60754F8"
			};
			SetComplect10(he,
				sGuid,
				sPriceGuid,
				405.71,
				new double[] { 25.14, 40.34, 59.34, 72.94 }
			);

			// Each L16 value is the matching L10 value plus 5 (700 becomes 705), and each L25
			// value is L10 minus 15 (700 becomes 685).
			hf.L10 = new int[] { 700, 1000, 1400, 1700 };

			he.LowFrame16 = new int[] { 0, 51, 106, 179 };
			he.HighFrame16 = new int[] { 50, 105, 178,
					(m_bLongFrame == true) ? 510 : 232
			};

			sGuid = "49EE5941-D272-4D30-8014-4D9E908E99C2";
			sPriceGuid = new string[]{
				"3DF859D3-7700-4EF3-93EF-55F7E4B3738E"
				, "6953ACE5-EB2F-462A-B3A4-41CC7D649BF3"
				, "D53807D9-D094-4F05-89AB-3FAC32265CE0"
				, "DC490F6C-B42B-4FAC-84AC-1B73558287CA"
			};
			SetComplect16(he, sGuid, sPriceGuid
									, 436.58
									, new double[] { 43.1, 65.5, 98.5, 120.9 }
			);

			hf.L16 = new int[] { 705, 1005, 1405, 1705 };
			// The 25 variant bands are 0–47, 48–100, 101–172, 173–225, with no m_bLongFrame
			// choice.
			he.LowFrame25 = new int[] { 0, 48, 101, 173 };
			he.HighFrame25 = new int[] { 47, 100, 172, 225 };
			sGuid = "ee68d995-2e71-42d0-95b0-e1bef578df8e";
			// This key list and the value array passed to SetComplect25 are the same as those
			// passed to SetComplect16. Only the group key and the 590.56 base value differ.
			sPriceGuid = new string[]{
				"3DF859D3-7700-4EF3-93EF-55F7E4B3738E"
				, "6953ACE5-EB2F-462A-B3A4-41CC7D649BF3"
				, "D53807D9-D094-4F05-89AB-3FAC32265CE0"
				, "DC490F6C-B42B-4FAC-84AC-1B73558287CA"
			};
			SetComplect25(he, sGuid, sPriceGuid
									, 590.56
									, new double[] { 43.1, 65.5, 98.5, 120.9 }
			);

			hf.L25 = new int[] { 685, 985, 1385, 1685 };

			hf.A = 460;
			hf.B = 1764;
			hf.C = 225;
			hf.D = 1365;
			hf.E = 196;
			he.FrameType = Utility.FrameComposition.TC;
			he.Features = hf;

			// The shared channel volume for this size is 0.00115, compared with 0.0016 for HH_42.
			he.ChannelVolumeHot = he.ChannelVolumeCold = 0.00115;
			he.SetMaxChannels();
			m_list.Add(he);
		}
	}
}
