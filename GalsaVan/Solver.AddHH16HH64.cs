/*
 * Builds two heat-exchanger catalogue entries, HH_64 and HH_16, and appends each to m_list. Each
 * builder first creates an exchanger, resets m_dictionaryPlateMaterial and runs its Create_
 * method. It then fills channel records and the flange and furniture weight, price and delivery
 * tables, mostly from XML lookups keyed by PlateMaterialAndGasketKeys. After that come the frame
 * ranges, complect identifiers and lengths for the 10, 16 and 25 sets. Features and channel
 * volumes are assigned before SetMaxChannels, and adding to m_list is the last step.
 */
using System;
using System.Linq;
using TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Builds the HH_64 exchanger from fixed coefficients and XML lookups. When m_bWeightXML is
        /// set, furniture weights are read from XML; otherwise fixed numbers are used. Prices and
        /// delivery values are read from XML in both cases.
        /// </summary>
        private void Add_HH_64()
        {
            HotExchanger hotExchanger = this.CreateHotExchanger();
            // A new dictionary is created before Create_HH_64 runs. The instance later handed to
            // this exchanger as PlateMaterialDictionary is therefore its own, not one left over
            // from a model built earlier by the same Solver.
            this.m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_64();
            HotFeatures features = this.CreateHotFeatures();
            hotExchanger.PlateMaterialDictionary = this.m_dictionaryPlateMaterial;
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = false;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;
            hotExchanger.WebAdress = @"http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-64";
            hotExchanger.components = this.allComponents;
            // Three channel records (TL, TM, TK) share the first five coefficients and differ
            // only in the last three.
            hotExchanger.AddHotRecord(Channel.TL, 0.74, 0.43, 0.0026, 0.345, 1.665, 0.235, 6.4, -0.05);
            // Argument positions match the local names in Add_HH_16: max, 0.43, delta, dx, length,
            // min, aSurf, surfDegree. So TM differs from TL only in min (0.152) and aSurf (2.106),
            // and TK also changes surfDegree to -0.15.
            hotExchanger.AddHotRecord(Channel.TM, 0.74, 0.43, 0.0026, 0.345, 1.665, 0.152, 2.106, -0.05);
            hotExchanger.AddHotRecord(Channel.TK, 0.74, 0.43, 0.0026, 0.345, 1.665, 0.094, 3.034, -0.15);
            hotExchanger.SetInvariantValues(this.m_standartNames.HH_64, 0.1, 0.69);
            // The chained assignment gives DyCold1 and DyHot1 the same 0.1. That is also the
            // single Dns entry and the second argument of SetInvariantValues.
            hotExchanger.DyHot1 = (hotExchanger.DyCold1 = 0.1);
            hotExchanger.KM = 1.0;
            hotExchanger.KP = 1.0;
            hotExchanger.KSI = 1.147;
            hotExchanger.crmName = this.m_crmNames.HH_64;
            hotExchanger.guid = new Guid("7848248F-BED5-4BE5-B478-F57CAC035443");
            hotExchanger.Dns = new double[]
			{
				0.1
			};
            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;
            this.SetFlanceAllPrice(hotExchanger);
            // Three flange-wrapper slots. The first two read the same key T847 and the third reads
            // T845, so the first two prices are always equal.
            hotExchanger.FlanceWrapperPrice = new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T847)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T847)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T845))
			};
            this.SetFlanceAllDelivery(hotExchanger);
            // Delivery follows the same three-key pattern as the prices above, stored as int.
            hotExchanger.FlanceWrapperDelivery = new int[]
			{
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T847)),
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T847)),
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T845))
			};
            // When weights come from XML, both flange weight arrays stay all zero here. Only the
            // fixed-number branch gives them values, with 0 in the third slot.
            if (this.m_bWeightXML)
            {
                hotExchanger.FlanceWeight = new double[3];
                hotExchanger.FlanceWrapperWeight = new double[3];
            }
            else
            {
                hotExchanger.FlanceWeight = new double[]
				{
					2.8,
					3.41,
					0.0
				};
                hotExchanger.FlanceWrapperWeight = new double[]
				{
					0.033,
					0.033,
					0.0
				};
            }
            // Material deltas per slot: AISI_316 and AISI_304 get the same 4, 5, -1, Titan gets 5,
            // 6, -1, and SMO_254 gets -1 in every slot.
            hotExchanger.AddKeyValue(KitConstant.AISI_316, this.GetDeltaArray(4.0, 5.0, -1.0));
            hotExchanger.AddKeyValue(KitConstant.SMO_254, this.GetDeltaArray(-1.0, -1.0, -1.0));
            hotExchanger.AddKeyValue(KitConstant.Titan, this.GetDeltaArray(5.0, 6.0, -1.0));
            hotExchanger.AddKeyValue(KitConstant.AISI_304, this.GetDeltaArray(4.0, 5.0, -1.0));
            Furniture furniture = new Furniture();
            if (this.m_bWeightXML)
            {
                // Each material row takes two XML keys for its first two slots and 0 for the
                // third: T808/T809 for AISI, T810/T811 for AISI304, T817/T818 for Titan. SMO stays
                // all zero. The price and delivery tables below reuse these key pairs.
                furniture.AISI = new double[]
				{
					this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T808)),
					this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T809)),
					0.0
				};
                furniture.AISI304 = new double[]
				{
					this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T810)),
					this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T811)),
					0.0
				};
                furniture.SMO = new double[3];
                furniture.Titan = new double[]
				{
					this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T817)),
					this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T818)),
					0.0
				};
                // The delegate decides what SetWrappersAll reads: weights here, while the price
                // table passes GetPriceFromXML.
                this.SetWrappersAll(new Solver.StringToDouble(this.GetWeightFromXML), furniture);
            }
            else
            {
                furniture.AISI = new double[]
				{
					1.03,
					1.03,
					1.03
				};
                // AISI304, SMO and Titan are given the same array object as AISI, not copies.
                // Changing one element through any of them changes all four rows.
                furniture.AISI304 = furniture.AISI;
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[]
				{
					0.096,
					0.094,
					0.158
				};
            }
            hotExchanger.FWeight = furniture;
            furniture = new Furniture();
            furniture.AISI = new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T808)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T809)),
				0.0
			};
            furniture.AISI304 = new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T810)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T811)),
				0.0
			};
            furniture.SMO = new double[3];
            furniture.Titan = new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T817)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T818)),
				0.0
			};
            this.SetWrappersAll(new Solver.StringToDouble(this.GetPriceFromXML), furniture);
            // Plate dictionaries take four slots. AISI316 and AISI304 put their two keys in slots
            // 0 and 1. Titan puts T817/T818 in slots 1 and 2 with zeros on either side, and SMO254
            // gets four zeros.
            this.FillDictPlate(furniture.dicPlateAISI316, new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T808)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T809)),
				0.0,
				0.0
			});
            this.FillDictPlate(furniture.dicPlateSMO254, new double[4]);
            this.FillDictPlate(furniture.dicPlateTitan, new double[]
			{
				0.0,
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T817)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T818)),
				0.0
			});
            this.FillDictPlate(furniture.dicPlateAISI304, new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T810)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T811)),
				0.0,
				0.0
			});
            hotExchanger.FPrice = furniture;
            furniture = new Furniture();
            // GetDeliveryFromXML returns int, as the StringToInt delegate and the int[] flange
            // deliveries show, so these values are widened to double in the Furniture arrays.
            furniture.AISI = new double[]
			{
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T808)),
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T809)),
				1.0
			};
            furniture.AISI304 = new double[]
			{
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T810)),
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T811)),
				0.0
			};
            furniture.SMO = new double[3];
            furniture.Titan = new double[]
			{
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T817)),
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T818)),
				0.0
			};
            // Delivery uses SetWrappers with a StringToInt delegate, where the weight and price
            // tables use SetWrappersAll with StringToDouble.
            this.SetWrappers(new Solver.StringToInt(this.GetDeliveryFromXML), furniture);
            hotExchanger.FDelivery = furniture;
            // This size matches the five entries in each LowFrame/HighFrame array, assembly-unit
            // list, figure list and L array below.
            hotExchanger.VarComplectSize = 5;
            // LowFrame10 and HighFrame10 pair up by index into contiguous ranges, each low being
            // the previous high plus one: 5–35, 36–50, 51–105, 106–178, 179–232. For example, 60
            // falls in pair 2 (51–105), the same index as the third assembly unit and the L10
            // entry 725.
            hotExchanger.LowFrame10 = new int[]
			{
				5,
				36,
				51,
				106,
				179
			};
            hotExchanger.HighFrame10 = new int[]
			{
				35,
				50,
				105,
				178,
				232
			};
            string complect = "e96f970d-1da0-4ced-8bce-9dbdf1200a79";
            string[] assemblyUnits = new string[]
			{
				"9b553996-1003-4b5c-9f4d-ff571326dc04",
				"52b8f639-5d8e-40f9-b420-ed78f70f8b2c",
				"2826aa22-5e63-495c-b640-9bd6d381899c",
				"772e685c-84ff-4e46-b28b-c1f9adc914db",
				"2030b1d3-f52b-444f-bbb7-14c288b649b6"
			};
            // SetComplect10 receives the complect id, the five assembly units in range order, one
            // figure (169.38) and five per-range figures.
            this.SetComplect10(hotExchanger, complect, assemblyUnits, 169.38000000000002, new double[]
			{
				12.790000000000001,
				15.59,
				19.0,
				22.39,
				29.190000000000001
			});
            features.L10 = new int[]
			{
				525,
				625,
				725,
				875,
				1125
			};
            // The 16 and 25 sets share the ranges 5–35, 36–55, 56–75, 76–105 and 106–155, which
            // top out at 155 instead of the 10 set's 232.
            hotExchanger.LowFrame16 = new int[]
			{
				5,
				36,
				56,
				76,
				106
			};
            hotExchanger.HighFrame16 = new int[]
			{
				35,
				55,
				75,
				105,
				155
			};
            complect = "0b61c27d-b9ba-4c28-88f5-b8aa6351ab0f";
            assemblyUnits = new string[]
			{
				"039db319-0eec-4d44-9c04-64d8eae37e37",
				"102f0a83-4f79-4c54-baeb-9fd8f1203cbd",
				"9ef53151-37dd-4df7-b153-cf372d337c7d",
				"0e5cb67d-0039-44e9-bba6-46f9fc8af882",
				"fe8016b6-dd0f-4f47-8a50-94ea45161388"
			};
            this.SetComplect16(hotExchanger, complect, assemblyUnits, 199.55, new double[]
			{
				15.59,
				20.79,
				25.0,
				29.190000000000001,
				37.590000000000003
			});
            // Each L16 length is the L10 length plus 5, e.g. 525 becomes 530.
            features.L16 = new int[]
			{
				530,
				630,
				730,
				880,
				1130
			};
            hotExchanger.LowFrame25 = new int[]
			{
				5,
				36,
				56,
				76,
				106
			};
            hotExchanger.HighFrame25 = new int[]
			{
				35,
				55,
				75,
				105,
				155
			};
            // The 25 set passes the same complect, assembly units and figures as the 16 set. Only
            // L25 differs, each length 10 more than L16.
            complect = "0b61c27d-b9ba-4c28-88f5-b8aa6351ab0f";
            assemblyUnits = new string[]
			{
				"039db319-0eec-4d44-9c04-64d8eae37e37",
				"102f0a83-4f79-4c54-baeb-9fd8f1203cbd",
				"9ef53151-37dd-4df7-b153-cf372d337c7d",
				"0e5cb67d-0039-44e9-bba6-46f9fc8af882",
				"fe8016b6-dd0f-4f47-8a50-94ea45161388"
			};
            this.SetComplect25(hotExchanger, complect, assemblyUnits, 199.55, new double[]
			{
				15.59,
				20.79,
				25.0,
				29.190000000000001,
				37.590000000000003
			});
            features.L25 = new int[]
			{
				540,
				640,
				740,
				890,
				1140
			};
            features.A = 395;
            features.B = 1646;
            features.C = 192;
            features.D = 700;
            features.E = 142;
            hotExchanger.FrameType = FrameComposition.TO;
            hotExchanger.Features = features;
            // The chained assignment sets hot and cold channel volumes to the same 0.0006.
            hotExchanger.ChannelVolumeHot = (hotExchanger.ChannelVolumeCold = 0.0006);
            // SetMaxChannels runs only after frame ranges, features and channel volumes are all
            // assigned, and the fully populated exchanger enters m_list last.
            hotExchanger.SetMaxChannels();
            this.m_list.Add(hotExchanger);
        }

        /// <summary>
        /// Builds the HH_16 exchanger. Its coefficients are kept as locals so the same delta, dx,
        /// length, dn and dy feed several calls. Unlike Add_HH_64, furniture weights are always
        /// read from XML, and no SMO or Titan row is assigned directly.
        /// </summary>
        private void Add_HH_16()
        {
            HotExchanger hotExchanger = this.CreateHotExchanger();
            this.m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_16();
            Furniture furniture = new Furniture();
            HotFeatures features = new HotFeatures();
            hotExchanger.PlateMaterialDictionary = this.m_dictionaryPlateMaterial;
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = false;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;
            hotExchanger.WebAdress = string.Empty;
            // Components list only TK and TL, matching the two channel records added below.
            hotExchanger.components = new string[2]
			{
				KitConstant.TK,
				KitConstant.TL
			};
            double length = 0.64;
            double dx = 0.14;
            double dx2 = 0.14;
            double dn = 0.05;
            double dy = 0.061;
            double delta = 0.003;
            double C = 1.1327;
            double min = 0.5;
            double max = 0.6;
            double aSurf = 11.0;
            double surfDegree = -0.23;
            // TL gets min 0.5, max 0.6, aSurf 11.0 and surfDegree -0.23. These four locals are
            // overwritten next, so this call must come before the reassignments.
            hotExchanger.AddHotRecord(Channel.TL, max, 0.43, delta, dx, length, min, aSurf, surfDegree);
            // This model has TL and TK records only, no TM.
            min = 0.13;
            max = 0.65;
            aSurf = 0.25219;
            surfDegree = -0.04;
            hotExchanger.AddHotRecord(Channel.TK, max, 0.43, delta, dx, length, min, aSurf, surfDegree);
            // dn (0.05) feeds both SetInvariantValues and the single Dns entry, and dx2 (0.14) is
            // the third argument. dy (0.061) sets both Dy values below.
            hotExchanger.SetInvariantValues(this.m_standartNames.HH_16, dn, dx2);
            hotExchanger.DyHot1 = (hotExchanger.DyCold1 = dy);
            hotExchanger.crmName = this.m_crmNames.HH_16;
            hotExchanger.MinChannels = 10;
            hotExchanger.guid = new Guid("06C55B5E-C064-4B97-BF3F-9CDCDA5B02D8");
            hotExchanger.Dns = new double[]
			{
				dn
			};
            hotExchanger.KSI = C;
            hotExchanger.KM = 1.0;
            hotExchanger.KP = 1.0;
            hotExchanger.UseInCRM = false;
            hotExchanger.CalcMix = false;
            // Flange and flange-wrapper prices and deliveries all come from the Set helpers here,
            // instead of the explicit key arrays used for HH_64.
            this.SetFlanceAllPrice(hotExchanger);
            this.SetFlanceWrapperAllPrice(hotExchanger);
            this.SetFlanceAllDelivery(hotExchanger);
            this.SetFlanceWrapperAllDelivery(hotExchanger);
            // flangeWeight is reused: one XML weight fills all three flange slots, then is replaced by a
            // second key for the wrapper flanges.
            double flangeWeight = this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T844));
            hotExchanger.FlanceWeight = FlancePrice(flangeWeight, flangeWeight, flangeWeight);
            flangeWeight = this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.T847));
            hotExchanger.FlanceWrapperWeight = FlancePrice(flangeWeight, flangeWeight, flangeWeight);
            // Only AISI_316 has values other than -1 (4, 4, -1). The other three materials are -1
            // throughout.
            hotExchanger.AddKeyValue(KitConstant.AISI_316, this.GetDeltaArray(4.0, 4.0, -1.0));
            hotExchanger.AddKeyValue(KitConstant.SMO_254, this.GetDeltaArray(-1.0, -1.0, -1.0));
            hotExchanger.AddKeyValue(KitConstant.Titan, this.GetDeltaArray(-1.0, -1.0, -1.0));
            hotExchanger.AddKeyValue(KitConstant.AISI_304, this.GetDeltaArray(-1.0, -1.0, -1.0));
            // SetAisi316 fills furniture.AISI through the delegate. AISI304 is then pointed at
            // that same array, so both rows share one object in the weight, price and delivery
            // tables alike.
            this.SetAisi316(new Solver.StringToDouble(this.GetWeightFromXML), furniture);
            furniture.AISI304 = furniture.AISI;
            this.SetWrappersAll(new Solver.StringToDouble(this.GetWeightFromXML), furniture);
            hotExchanger.FWeight = furniture;
            furniture = new Furniture();
            this.SetAisi316(new Solver.StringToDouble(this.GetPriceFromXML), furniture);
            furniture.AISI304 = furniture.AISI;
            this.SetWrappersAll(new Solver.StringToDouble(this.GetPriceFromXML), furniture);
            // The AISI316 price dictionary fills all four slots from T808, T809, T823 and T821.
            // The delivery dictionary below fills only the first two and leaves zeros.
            this.FillDictPlate(furniture.dicPlateAISI316, new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T808)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T809)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T823)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T821))
			});
            // Assigned after SetWrappersAll, so this array, with 0 in its third slot, is the
            // Wrappers value FPrice ends up holding.
            furniture.Wrappers = new double[]
			{
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T835)),
				this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T836)),
				0.0
			};
            hotExchanger.FPrice = furniture;
            furniture = new Furniture();
            this.SetAisi316(new Solver.StringToInt(this.GetDeliveryFromXML), furniture);
            furniture.AISI304 = furniture.AISI;
            this.SetWrappers(new Solver.StringToInt(this.GetDeliveryFromXML), furniture);
            this.FillDictPlate(furniture.dicPlateAISI316, new double[]
			{
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T808)),
				this.GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T809)),
				0.0,
				0.0
			});
            hotExchanger.FDelivery = furniture;
            // Four ranges here, so every frame, assembly-unit and L array for this model has four
            // entries.
            hotExchanger.VarComplectSize = 4;
            // The 10, 16 and 25 sets use the same ranges 0–50, 51–70, 71–90, 91–170 and the same
            // lengths 480, 580, 680, 1080. For example, 80 falls in range 2 (71–90), the same
            // index as length 680.
            hotExchanger.LowFrame10 = new int[]
			{
				0,
				51,
				71,
				91
			};
            hotExchanger.HighFrame10 = new int[]
			{
				50,
				70,
				90,
				170
			};
            string complect = "240118c4-c3ba-44c9-9491-1005c14d597e";
            string[] assemblyUnits = new string[]
			{
				"877d007a-1b5e-4bda-a520-58cd510c7127",
				"70b94d29-b7fc-418f-80c2-6d3212c56150",
				"4437941d-484f-416d-9124-23332e78533d",
				"9364f7df-1119-4cce-8790-bacf37df81e4"
			};
            // Unlike HH_64, each SetComplect call here passes 0.0 and null where HH_64 passes a
            // figure and a per-range array.
            this.SetComplect10(hotExchanger, complect, assemblyUnits, 0.0, null);
            features.L10 = new int[]
			{
				480,
				580,
				680,
				1080
			};
            hotExchanger.LowFrame16 = new int[]
			{
				0,
				51,
				71,
				91
			};
            hotExchanger.HighFrame16 = new int[]
			{
				50,
				70,
				90,
				170
			};
            complect = "4afd27d1-8742-45c4-8512-327d585daf78";
            assemblyUnits = new string[]
			{
				"4621c77e-2b6b-4e06-acee-63c307287ecd",
				"bab06d9c-45fb-44f3-b5b5-02749b938a68",
				"477a97f6-65d3-4c1d-85ca-c482330f9ced",
				"0e27dd1f-9c7e-49d9-8fb3-0da7c4089d96"
			};
            this.SetComplect16(hotExchanger, complect, assemblyUnits, 0.0, null);
            features.L16 = new int[]
			{
				480,
				580,
				680,
				1080
			};
            hotExchanger.LowFrame25 = new int[]
			{
				0,
				51,
				71,
				91
			};
            hotExchanger.HighFrame25 = new int[]
			{
				50,
				70,
				90,
				170
			};
            complect = "a0b5023f-1376-429d-8f11-952da1b8bb58";
            assemblyUnits = new string[]
			{
				"d76b3731-fafd-49ef-9254-654979c55399",
				"809b8a65-c01f-4db5-a62b-06a5cbeb9f14",
				"269a2344-a71a-4209-9cf5-0755134a6a2f",
				"269a2344-a71a-4209-9cf5-0755134a6a2f"
			};
            this.SetComplect25(hotExchanger, complect, assemblyUnits, 0.0, null);
            features.L25 = new int[]
			{
				480,
				580,
				680,
				1080
			};
            hotExchanger.FrameType = FrameComposition.TO;
            features.A = 325;
            features.B = 900;
            features.C = 140;
            features.D = 640;
            features.E = 162;
            hotExchanger.Features = features;
            // Channel volume is dx * length * 0.001, e.g. 0.14 * 0.64 * 0.001 = 0.0000896.
            hotExchanger.ChannelVolumeHot = (hotExchanger.ChannelVolumeCold = dx * length * 0.001);
            hotExchanger.SetMaxChannels();
            this.m_list.Add(hotExchanger);
        }
    }
}
