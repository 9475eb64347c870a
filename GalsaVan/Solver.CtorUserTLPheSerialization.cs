/*
 * Builds, stores and loads the solver's list of plate heat exchanger descriptions, held in m_list,
 * and prices their parts from a price table. CreateUserTLPhe fills one exchanger with geometry,
 * weights, prices, delivery values and frame ranges, then appends it to m_list. The write methods
 * serialize m_list through one shared XmlSerializer: to a plain XML file, to a Huffman-encoded
 * .dat file, or to SQL Server through a stored procedure. The read methods replace m_list with
 * what they deserialize, and some then filter it or apply prices. The file also sizes and stops a
 * worker-thread pool and checks whether two exchangers can form a monoblock.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using HaffmanDotNet;
using MathCore;
using TalveNex;
using Utility;
using enChannel = TalveNex.Channel;

#endregion

namespace GalsaVan
{
	public partial class Solver : Solver_Base
	{
		#region Fields

		/// <summary>
		/// Chooses between two values of the third AddHotRecord argument in CreateUserTLPhe: 0.0023
		/// when true, 0.0025 when false.
		/// </summary>
		private bool m_bOldParam = true;
		/// <summary>
		/// Sets how many worker threads Start creates and Stop signals, one per logical processor
		/// that Environment.ProcessorCount reports.
		/// </summary>
		private int m_processCount = Environment.ProcessorCount;
		/// <summary>
		/// Shared list of exchangers. CreateUserTLPhe appends to it and every writer serializes it.
		/// The readers assign a new instance, so a reference to the old list taken elsewhere will
		/// not see the loaded content.
		/// </summary>
		private ArrayList m_list = new ArrayList();
		private ArrayList m_solution = new ArrayList();
		private MyVector m_SystemSolution = new MyVector();
		private double m_lambdaP = 15;
		private double m_DeltaP = 0.0005;
		private int m_nMaxPowerIndex = 1;
		private string m_ShellHotName = "";
		private string m_ShellColdName = "";
		private double m_KM = 1; // масштабирующий
		private double m_KP = 1; // коэффициент для нормирования цен
		private int m_SearchProperty = 1; // 0 - поиск по требуемой и получаемой мощности,  1 - по минимальной цене
		private double m_Xin = 1;
		private BigSizeName m_bigSize = new BigSizeName();
		private StandartName m_standartNames = new StandartName();
		private NewDorreviaNameCollection m_dorreviaCollection = new NewDorreviaNameCollection();
		private TinkeredName m_tinkeredName = new TinkeredName();
		private CRM_Names m_crmNames = new CRM_Names();
		private XGM_Names m_xgmNames = new XGM_Names();
		private XG_Names m_xgNames = new XG_Names();
		private double m_EURO = KitConstant.defaultEuro;
		private string m_Wrapper = KitConstant.EPDM_160;
		private string m_plateMaterial = KitConstant.AISI_316;
		private double m_Kmax = KitConstant.Kmax;
		private bool m_bK = true;
		private bool m_bFlanceInclude = true;

		#region other

		private LanguageSwitcher.LangSwitcher m_languageSwitcher = new LanguageSwitcher.LangSwitcher(0);

		#endregion

		#region ThreadRoutine

		private string m_connectionToDbString = KitConstant.connectStringToWorkDb;

		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Hot and cold sides get the same blackFlange of one FlangeAssortment, and both plugs take
		/// the value of a single GetDefault call, so both sides start identical.
		/// </summary>
		public Solver()
		{
			FlangeAssortment flangeAssortment = new FlangeAssortment();
			m_flangeHot = flangeAssortment.blackFlange;
			m_flangeCold = flangeAssortment.blackFlange;

			AssortmentManager plugAssortment = new PlugAssortment();
			m_plugHot = m_plugCold = plugAssortment.GetDefault();

			m_onePtoManyDn = KitConstant.allowOnePtoManyDy;
			maxT = 150;
		}

		#endregion

		#region Threads

		/// <summary>
		/// Starts one thread per processor, each running DoWork on its own ThreadRoutine with
		/// command 0. Stop reads the arrays created here, so Start must be called first.
		/// </summary>
		private void Start()
		{
			m_thread = new Thread[m_processCount];
			m_threadRoutine = new ThreadRoutine[m_processCount];
			for (int i = 0; i < m_processCount; i++)
			{
				m_threadRoutine[i] = new ThreadRoutine();
				m_threadRoutine[i].m_Command = 0;
				ThreadStart threadStart = new ThreadStart(m_threadRoutine[i].DoWork);
				m_thread[i] = new Thread(threadStart);
				m_thread[i].Start();
			}
		}

		/// <summary>
		/// The command is set to -1 before ewhStart is signalled, so a worker that wakes on the
		/// signal already sees the stop command. This returns at once and does not wait for the
		/// threads to end.
		/// </summary>
		private void Stop()
		{
			for (int i = 0; i < m_processCount; i++)
			{
				m_threadRoutine[i].m_Command = -1;
				m_threadRoutine[i].ewhStart.Set();
			}
		}

		#endregion

		#region Monoblock

		/// <summary>
		/// Only record 0 of each exchanger is compared. Both must share a Name, and their plate
		/// total may exceed GetMaxChannels(power) by at most one: with a maximum of 50, plates of
		/// 30 and 21 (51) pass and 30 and 22 (52) fail. For the XGM_050 name, a TM channel on
		/// either side also requires both channel types to match.
		/// </summary>
		public static bool IsMonoblockSolutionValid(HotExchanger hex1, HotExchanger hex2, int power)
		{
			if (hex1.Name != hex2.Name) return false;

			HotRecord record1 = hex1.GetRecord(0);
			HotRecord record2 = hex2.GetRecord(0);

			if (record1.plates + record2.plates > hex1.GetMaxChannels(power) + 1) return false;

			// A new XGM_Names is created here because the method is static and cannot reach
			// m_xgmNames.
			if (new XGM_Names().XGM_050 == hex1.Name)
			{
				if (record1.ChannelType == enChannel.TM && record1.ChannelType != record2.ChannelType) return false;
				if (record2.ChannelType == enChannel.TM && record1.ChannelType != record2.ChannelType) return false;
			}

			return true;
		}

		#endregion

		#region Implemetation of interface ITalveNex

		#region CreateUserTLPhe

		/// <summary>
		/// Appends one more user-created exchanger to m_list on each call. It carries the HH_04
		/// geometry under the name UnknownPHE, and every weight, price and delivery value comes
		/// from GetValue keys and GUID lookups or from the fixed fallbacks below.
		/// </summary>
		public void CreateUserTLPhe()
		{
			// заполнение dictionary
			m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
			// The plate material dictionary is recreated before Create_HH_04 runs, and the same
			// instance is attached to hh_04 below, so the GetValue lookups in this method use
			// whatever that call leaves in it.
			Create_HH_04();

			HotExchanger hh_04;
			int[] frameLow;
			int[] frameHigh;
			int[] frameLength10;
			int[] frameLength16;
			int[] frameLength25;
			HotFeatures hh_04Features;
			double raw10;
			double[] varComplectPriceRaw10;
			int deliveryRaw10;
			int[] varComplectDeliveryRaw10;
			double raw16;
			double[] varComplectPriceRaw16;
			int deliveryRaw16;
			int[] varComplectDeliveryRaw16;
			double raw25;
			double[] varComplectPriceRaw25;
			int deliveryRaw25;
			int[] varComplectDeliveryRaw25;
			double weightRaw10;
			double[] varComplectWeightRaw10;
			double weightRaw16;
			double[] varComplectWeightRaw16;
			double weightRaw25;
			double[] varComplectWeightRaw25;


			double furniture_AISI25,
			       furniture_AISI16,
			       furniture_AISI10,
			       furniture_AISI304_25,
			       furniture_AISI304_16,
			       furniture_AISI304_10,
			       furniture_SMO254_25,
			       furniture_SMO254_16,
			       furniture_SMO254_10,
			       furniture_Titan25,
			       furniture_Titan16,
			       furniture_Titan10,
			       furniture_EPDM160,
			       furniture_NITRIL140,
			       furniture_VITON200;

			int delivery_AISI25,
			    delivery_AISI16,
			    delivery_AISI10,
			    delivery_AISI304_25,
			    delivery_AISI304_16,
			    delivery_AISI304_10,
			    delivery_SMO254_25,
			    delivery_SMO254_16,
			    delivery_SMO254_10,
			    delivery_Titan25,
			    delivery_Titan16,
			    delivery_Titan10,
			    delivery_EPDM160,
			    delivery_NITRIL140,
			    delivery_VITON200;

			hh_04 = CreateHotExchanger();
			hh_04.PlateMaterialDictionary = m_dictionaryPlateMaterial;
			hh_04.Name = "UnknownPHE";
			// Each call uses the same Name and the same fixed Guid, so several user exchangers in
			// m_list cannot be told apart by either. The TL record added next differs between
			// m_bOldParam modes only in its third argument.
			hh_04.CreatedByUser = true;
			// установка основных параметров теплообменника

			if (m_bOldParam) hh_04.AddHotRecord(enChannel.TL, 0.719, 0.43, 0.0023, 0.1135, 0.363, 0.192, 6.805, -0.06);
			else hh_04.AddHotRecord(enChannel.TL, 0.719, 0.43, 0.0025, 0.1135, 0.363, 0.192, 6.805, -0.06);
			// HH_04----------
			hh_04.SetInvariantValues(m_standartNames.HH_04, 0.032, 0.042);
			// 0.032 matches the first value passed to SetInvariantValues and the first entry of
			// Dns.
			hh_04.DyHot1 = hh_04.DyCold1 = 0.032;
			hh_04.MinChannels = 4;
			hh_04.crmName = m_crmNames.HH_04;
			hh_04.guid = new Guid("0400ee3b-5daa-4b1c-807e-7437e346e799");
			hh_04.Dns = new double[] {0.032, 0.025};
			hh_04.connection = 1;

			// With m_bWeightXML the weights come from the price source; otherwise fixed constants
			// are used. In both branches the AISI304 entries copy the AISI316 ones, and SMO254 10
			// reuses the SMO254 16 value.
			if (m_bWeightXML)
			{
				furniture_AISI25 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt25));
				furniture_AISI16 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt16));
				furniture_AISI10 = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt10));

				furniture_AISI304_25 = furniture_AISI25;
				furniture_AISI304_16 = furniture_AISI16;
				furniture_AISI304_10 = furniture_AISI10;

				furniture_SMO254_25 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254GasketEPDM160Bolt25));
				furniture_SMO254_16 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254GasketEPDM160Bolt16));
				furniture_SMO254_10 = furniture_SMO254_16;

				furniture_Titan25 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt25));
				furniture_Titan16 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt16));
				furniture_Titan10 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt10));

				furniture_EPDM160 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.GasketEPDM160));
				furniture_NITRIL140 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.GasketNITRIL140));
				furniture_VITON200 =
					GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.GasketVITON200));
			}
			else
			{
				furniture_AISI25 = 0.24;
				furniture_AISI16 = 0.24;
				furniture_AISI10 = 0.24;

				furniture_AISI304_25 = furniture_AISI25;
				furniture_AISI304_16 = furniture_AISI16;
				furniture_AISI304_10 = furniture_AISI10;

				furniture_SMO254_25 = 0.24;
				furniture_SMO254_16 = 0.24;
				furniture_SMO254_10 = furniture_SMO254_16;

				furniture_Titan25 = 0.24;
				furniture_Titan16 = 0.24;
				furniture_Titan10 = 0.24;

				furniture_EPDM160 = 0.038;
				furniture_NITRIL140 = 0.045;
				furniture_VITON200 = 0.062;
			}
			// Unlike the cost and delivery objects further down, this initializer sets the three
			// gasket values directly.
			Furniture furnitureForWeight = new Furniture { AISI_25 = furniture_AISI25,
									       AISI_16 = furniture_AISI16,
									       AISI_10 = furniture_AISI10,
									       AISI_304_25 = furniture_AISI304_25,
									       AISI_304_16 = furniture_AISI304_16,
									       AISI_304_10 = furniture_AISI304_10,
									       SMO_25 = furniture_SMO254_25,
									       SMO_16 = furniture_SMO254_16,
									       SMO_10 = furniture_SMO254_10,
									       Titan_25 = furniture_Titan25,
									       Titan_16 = furniture_Titan16,
									       Titan_10 = furniture_Titan10,
									       EPDM_160 = furniture_EPDM160,
									       NITRIL_140 = furniture_NITRIL140,
									       VITON_200 = furniture_VITON200 };
			// The doubles were copied into furnitureForWeight when it was built, so reusing the
			// furniture_ variables for prices below does not change these weights.
			hh_04.FWeight = furnitureForWeight;

			// накидка для hh-04
			hh_04Features = CreateHotFeatures();
			// hh_04Features is created here but is attached to hh_04 only near the end, after the
			// L10, L16 and L25 frame lengths are filled. AISI_304 gets a delta array of three -1
			// entries.
			hh_04.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
			hh_04.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
			hh_04.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 6));
			hh_04.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));

			// COST !!!!
			furniture_AISI25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt25));
			// Every furniture item gets a price and a delivery value from the same key, so the two
			// lookups for a key always go together.
			delivery_AISI25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt25));
			furniture_AISI16 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt16));
			delivery_AISI16 =
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt16));
			furniture_AISI10 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt10));
			delivery_AISI10 =
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316GasketEPDM160Bolt10));

			// As with the weights, AISI304 copies the AISI316 figures and SMO254 10 reuses SMO254
			// 16, for both price and delivery.
			furniture_AISI304_25 = furniture_AISI25;
			delivery_AISI304_25 = delivery_AISI25;
			furniture_AISI304_16 = furniture_AISI16;
			delivery_AISI304_16 = delivery_AISI16;
			furniture_AISI304_10 = furniture_AISI10;
			delivery_AISI304_10 = delivery_AISI10;

			furniture_SMO254_25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254GasketEPDM160Bolt25));
			delivery_SMO254_25 =
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254GasketEPDM160Bolt25));
			furniture_SMO254_16 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254GasketEPDM160Bolt16));
			delivery_SMO254_16 =
				GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254GasketEPDM160Bolt16));
			furniture_SMO254_10 = furniture_SMO254_16;
			delivery_SMO254_10 = delivery_SMO254_16;

			furniture_Titan25 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt25));
			delivery_Titan25 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt25));
			furniture_Titan16 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt16));
			delivery_Titan16 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt16));
			furniture_Titan10 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt10));
			delivery_Titan10 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanGasketEPDM160Bolt10));

			furniture_EPDM160 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GasketEPDM160));
			delivery_EPDM160 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.GasketEPDM160));
			furniture_NITRIL140 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GasketNITRIL140));
			delivery_NITRIL140 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.GasketNITRIL140));
			furniture_VITON200 = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GasketVITON200));
			delivery_VITON200 = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.GasketVITON200));

			// Gasket prices are left out of the initializer and set after the plate dictionaries
			// are filled.
			Furniture furnitureForCost = new Furniture { AISI_25 = furniture_AISI25,
									     AISI_16 = furniture_AISI16,
									     AISI_10 = furniture_AISI10,
									     AISI_304_25 = furniture_AISI304_25,
									     AISI_304_16 = furniture_AISI304_16,
									     AISI_304_10 = furniture_AISI304_10,
									     SMO_25 = furniture_SMO254_25,
									     SMO_16 = furniture_SMO254_16,
									     SMO_10 = furniture_SMO254_10,
									     Titan_25 = furniture_Titan25,
									     Titan_16 = furniture_Titan16,
									     Titan_10 = furniture_Titan10 };

			// Plate prices are looked up only for the listed material and suffix pairs. The
			// others, including all AISI304 entries, are fixed at 0. FillDictPlate takes the four
			// values in the order 10, 16, 25, 40.
			double plateAisi316G10Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlateGasketEPDM160G10));
			double plateAisi316G16Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlateGasketEPDM160G16));
			double plateAisi316G25Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlateGasketEPDM160G25));
			double plateAisi316G40price = 0;
			double plateSMO254G10Price = 0;
			double plateSMO254G16Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254PlateGasketEPDM160G16));
			double plateSmo254G25Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254PlateGasketEPDM160G25));
			double plateSMO254G40Price = 0;
			double plateTitanG10Price = 0;
			double plateTitanG16Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlateGasketEPDM160G16));
			double plateTitanG25Price = GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlateGasketEPDM160G25));
			double plateTitanG40Price = 0;
			double plateAISI304G10Price = 0;
			double plateAISI304G16Price = 0;
			double plateAISI304G25Price = 0;
			double plateAISI304G40Price = 0;




			// Each call fills one material dictionary of furnitureForCost, so every material gets
			// an entry for all four suffixes, even when the price is 0.
			FillDictPlate(furnitureForCost.dicPlateAISI316,
				      plateAisi316G10Price,
				      plateAisi316G16Price,
				      plateAisi316G25Price,
				      plateAisi316G40price);
			FillDictPlate(furnitureForCost.dicPlateSMO254,
				      plateSMO254G10Price,
				      plateSMO254G16Price,
				      plateSmo254G25Price,
				      plateSMO254G40Price);
			FillDictPlate(furnitureForCost.dicPlateTitan,
				      plateTitanG10Price,
				      plateTitanG16Price,
				      plateTitanG25Price,
				      plateTitanG40Price);
			FillDictPlate(furnitureForCost.dicPlateAISI304,
				      plateAISI304G10Price,
				      plateAISI304G16Price,
				      plateAISI304G25Price,
				      plateAISI304G40Price);

			furnitureForCost.EPDM_160 = furniture_EPDM160;
			furnitureForCost.NITRIL_140 = furniture_NITRIL140;
			furnitureForCost.VITON_200 = furniture_VITON200;

			// FPrice receives the finished object, with plate dictionaries and gasket prices
			// already in place.
			hh_04.FPrice = furnitureForCost;
			// SUMMARY
			// delivery==========================
			Furniture furnitureForDelivery = new Furniture { AISI_25 = delivery_AISI25,
									 AISI_16 = delivery_AISI16,
									 AISI_10 = delivery_AISI10,
									 AISI_304_25 = delivery_AISI304_25,
									 AISI_304_16 = delivery_AISI304_16,
									 AISI_304_10 = delivery_AISI304_10,
									 SMO_25 = delivery_SMO254_25,
									 SMO_16 = delivery_SMO254_16,
									 SMO_10 = delivery_SMO254_10,
									 Titan_25 = delivery_Titan25,
									 Titan_16 = delivery_Titan16,
									 Titan_10 = delivery_Titan10 };

			// These follow the same pattern as the plate prices: the same keys are looked up and
			// the same pairs are fixed at 0.
			double plateAisi316G10Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlateGasketEPDM160G10));
			double plateAisi316G16Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlateGasketEPDM160G16));
			double plateAisi316G25Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI316PlateGasketEPDM160G25));
			double plateAisi316G40Delivery = 0;
			double plateSMO254G10Delivery = 0;
			double plateSMO254G16Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254PlateGasketEPDM160G16));
			double plateSmo254G25Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO254PlateGasketEPDM160G25));
			double plateSMO254G40Delivery = 0;
			double plateTitanG10Delivery = 0;
			double plateTitanG16Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlateGasketEPDM160G16));
			double plateTitanG25Delivery = GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TitanPlateGasketEPDM160G25));
			double plateTitanG40Delivery = 0;
			double plateAISI304G10Delivery = 0;
			double plateAISI304G16Delivery = 0;
			double plateAISI304G25Delivery = 0;
			double plateAISI304G40Delivery = 0;



			FillDictPlate(furnitureForDelivery.dicPlateAISI316,
				      plateAisi316G10Delivery,
				      plateAisi316G16Delivery,
				      plateAisi316G25Delivery,
				      plateAisi316G40Delivery);
			FillDictPlate(furnitureForDelivery.dicPlateSMO254,
				      plateSMO254G10Delivery,
				      plateSMO254G16Delivery,
				      plateSmo254G25Delivery,
				      plateSMO254G40Delivery);
			FillDictPlate(furnitureForDelivery.dicPlateTitan,
				      plateTitanG10Delivery,
				      plateTitanG16Delivery,
				      plateTitanG25Delivery,
				      plateTitanG40Delivery);
			FillDictPlate(furnitureForDelivery.dicPlateAISI304,
				      plateAISI304G10Delivery,
				      plateAISI304G16Delivery,
				      plateAISI304G25Delivery,
				      plateAISI304G40Delivery);

			furnitureForDelivery.EPDM_160 = delivery_EPDM160;
			furnitureForDelivery.NITRIL_140 = delivery_NITRIL140;
			furnitureForDelivery.VITON_200 = delivery_VITON200;

			// FDelivery receives the object only after all its dictionaries and gasket values are
			// set.
			hh_04.FDelivery = furnitureForDelivery;

			// Three variable items and three ranges per section. nCount sizes every array below,
			// and index i of the price, delivery and weight arrays belongs to arrGuids[i].
			int nCount = 3;
			string sguid;
			string[] arrGuids = new string[nCount];

			hh_04.VarComplectSize = nCount;
			// The low and high arrays give contiguous integer ranges 0–34, 35–52 and 53–90, or
			// 53–130 when m_bLongFrame is set. A value of 40, for example, lies in range 1.
			// frameLength10 below holds one length per range, in the same index order.
			frameLow = GetFrames(nCount);
			frameHigh = GetFrames(nCount);
			//------------------------------------------
			frameLow[0] = 0; frameHigh[0] = 34;
			frameLow[1] = 35;
			frameHigh[1] = 52;
			frameLow[2] = 53; frameHigh[2] = (m_bLongFrame) ? 130 : 90;
			//------------------------------------------

			sguid = "91CFE965-7114-4793-8DBD-C438E0B515E2";
			// Each section uses one constant-set GUID: it is registered here and read for price,
			// delivery and, when enabled, weight.
			hh_04.ConstComplectSetString(sguid);
			raw10 = GetPriceFromXML(sguid);
			deliveryRaw10 = GetDeliveryFromXML(sguid);
			varComplectPriceRaw10 = GetPrices(nCount);
			varComplectDeliveryRaw10 = new int[nCount];
			arrGuids[0] = "6C9D1301-1BC6-415B-964C-9225338DCFAD"; // заглушка
			arrGuids[1] = "41B84A19-DAB3-4498-AEF4-48673DD673C2"; // черный
			arrGuids[2] = "532DAB58-EFE7-4D9B-B52E-DEAF0246C011"; // нержевейка

			// The second argument picks the section, 1 for the 10 data here, then 2 and 3 for the
			// 16 and 25 sections.
			hh_04.VarComplectSetString(arrGuids, 1);
			for (int i = 0; i < nCount; i++)
			{
				varComplectPriceRaw10[i] = GetPriceFromXML(arrGuids[i]);
				varComplectDeliveryRaw10[i] = GetDeliveryFromXML(arrGuids[i]);
			}
			hh_04.ConstComplectPrice10 = raw10;
			hh_04.ConstComplectDelivery10 = deliveryRaw10;
			hh_04.VarComplectPrice10 = varComplectPriceRaw10;
			hh_04.VarComplectDelivery10 = varComplectDeliveryRaw10;
			// When weights do not come from XML, the constant set weighs 31.7 and the three
			// variable items 4.44, 6.24 and 8.74.
			if (m_bWeightXML)
			{
				weightRaw10 = GetWeightFromXML(sguid);
				varComplectWeightRaw10 = GetPrices(nCount);
				for (int i = 0; i < nCount; i++)
				{
					varComplectWeightRaw10[i] = GetWeightFromXML(arrGuids[i]);
				}
			}
			else
			{
				weightRaw10 = 31.7;
				varComplectWeightRaw10 = GetPrices(nCount);

				varComplectWeightRaw10[0] = 4.44;
				varComplectWeightRaw10[1] = 6.24;
				varComplectWeightRaw10[2] = 8.74;
			}
			hh_04.ConstComplectWeight10 = weightRaw10;
			hh_04.VarComplectWeight10 = varComplectWeightRaw10;
			hh_04.LowFrame10 = frameLow;
			hh_04.HighFrame10 = frameHigh;

			frameLength10 = GetFrames(nCount);
			frameLength10[0] = 323;
			frameLength10[1] = 403;
			frameLength10[2] = 573;
			hh_04Features.L10 = frameLength10;
			//------------------------------------------
			frameLow = GetFrames(nCount);
			frameHigh = GetFrames(nCount);
			//------------------------------------------
			frameLow[0] = 0; frameHigh[0] = 34;
			frameLow[1] = 35;
			frameHigh[1] = 52;
			frameLow[2] = 53; frameHigh[2] = (m_bLongFrame) ? 130 : 90;
			//------------------------------------------
			// local var
			sguid = "FAE6D864-901A-4B55-A97D-B2365E16F42D";
			// Same GUIDs as the 10 section, written in lower case. Only the constant-set GUID and
			// the fallback weights (37.36 and 3.84 for item 0) differ.
			hh_04.ConstComplectSetString(sguid);
			raw16 = GetPriceFromXML(sguid);
			deliveryRaw16 = GetDeliveryFromXML(sguid);
			varComplectPriceRaw16 = GetPrices(nCount);
			varComplectDeliveryRaw16 = new int[nCount];
			arrGuids[0] = "6c9d1301-1bc6-415b-964c-9225338dcfad"; // заглушка
			arrGuids[1] = "41b84a19-dab3-4498-aef4-48673dd673c2"; // черный
			arrGuids[2] = "532dab58-efe7-4d9b-b52e-deaf0246c011"; // нержевейка

			hh_04.VarComplectSetString(arrGuids, 2);
			for (int i = 0; i < nCount; i++)
			{
				varComplectPriceRaw16[i] = GetPriceFromXML(arrGuids[i]);
				varComplectDeliveryRaw16[i] = GetDeliveryFromXML(arrGuids[i]);
			}
			hh_04.ConstComplectPrice16 = raw16;
			hh_04.ConstComplectDelivery16 = deliveryRaw16;
			hh_04.VarComplectPrice16 = varComplectPriceRaw16;
			hh_04.VarComplectDelivery16 = varComplectDeliveryRaw16;
			if (m_bWeightXML)
			{
				weightRaw16 = GetWeightFromXML(sguid);
				varComplectWeightRaw16 = GetPrices(nCount);
				for (int i = 0; i < nCount; i++)
				{
					varComplectWeightRaw16[i] = GetWeightFromXML(arrGuids[i]);
				}
			}
			else
			{
				weightRaw16 = 37.36;
				varComplectWeightRaw16 = GetPrices(nCount);

				varComplectWeightRaw16[0] = 3.84;
				varComplectWeightRaw16[1] = 6.24;
				varComplectWeightRaw16[2] = 8.74;
			}
			hh_04.ConstComplectWeight16 = weightRaw16;
			hh_04.VarComplectWeight16 = varComplectWeightRaw16;
			hh_04.LowFrame16 = frameLow;
			hh_04.HighFrame16 = frameHigh;

			frameLength16 = GetFrames(nCount);
			frameLength16[0] = 323;
			frameLength16[1] = 403;
			frameLength16[2] = 573;
			hh_04Features.L16 = frameLength16;
			//------------------------------------------
			frameLow = GetFrames(nCount);
			frameHigh = GetFrames(nCount);
			//------------------------------------------
			frameLow[0] = 0; frameHigh[0] = 32;
			frameLow[1] = 33;
			frameHigh[1] = 50;
			frameLow[2] = 51; frameHigh[2] = 87;
			//------------------------------------------
			// local var
			sguid = "dafc59e4-cbcb-455a-a368-9b99a7661611";
			// The 25 section repeats the lookups with its own constant-set GUID. Its fallback
			// constant weight is 41.16.
			hh_04.ConstComplectSetString(sguid);
			raw25 = GetPriceFromXML(sguid);
			deliveryRaw25 = GetDeliveryFromXML(sguid);
			varComplectPriceRaw25 = GetPrices(nCount);
			varComplectDeliveryRaw25 = new int[nCount];
			arrGuids[0] = "6c9d1301-1bc6-415b-964c-9225338dcfad"; // заглушка
			arrGuids[1] = "41b84a19-dab3-4498-aef4-48673dd673c2"; // черный
			arrGuids[2] = "532dab58-efe7-4d9b-b52e-deaf0246c011"; // нержевейка

			hh_04.VarComplectSetString(arrGuids, 3);
			for (int i = 0; i < nCount; i++)
			{
				varComplectPriceRaw25[i] = GetPriceFromXML(arrGuids[i]);
				varComplectDeliveryRaw25[i] = GetDeliveryFromXML(arrGuids[i]);
			}
			hh_04.ConstComplectPrice25 = raw25;
			hh_04.ConstComplectDelivery25 = deliveryRaw25;
			hh_04.VarComplectPrice25 = varComplectPriceRaw25;
			hh_04.VarComplectDelivery25 = varComplectDeliveryRaw25;
			if (m_bWeightXML)
			{
				weightRaw25 = GetWeightFromXML(sguid);
				varComplectWeightRaw25 = GetPrices(nCount);
				for (int i = 0; i < nCount; i++)
				{
					varComplectWeightRaw25[i] = GetWeightFromXML(arrGuids[i]);
				}
			}
			else
			{
				weightRaw25 = 41.16;
				varComplectWeightRaw25 = GetPrices(nCount);

				varComplectWeightRaw25[0] = 3.84;
				varComplectWeightRaw25[1] = 6.24;
				varComplectWeightRaw25[2] = 8.74;
			}
			hh_04.ConstComplectWeight25 = weightRaw25;
			hh_04.VarComplectWeight25 = varComplectWeightRaw25;
			hh_04.LowFrame25 = frameLow;
			hh_04.HighFrame25 = frameHigh;

			frameLength25 = GetFrames(nCount);
			// Each length is 5 more than the matching 10 and 16 length (328 against 323).
			frameLength25[0] = 328;
			frameLength25[1] = 408;
			frameLength25[2] = 578;
			hh_04Features.L25 = frameLength25;
			//------------------------------------------
			hh_04.FrameType = FrameComposition.TO;
			//----------------------------------
			hh_04Features.A = 200;
			hh_04Features.B = 570;
			hh_04Features.C = 70;
			hh_04Features.D = 381;
			hh_04Features.E = 124;
			hh_04.Features = hh_04Features;
			// end
			hh_04.ChannelVolumeHot = hh_04.ChannelVolumeCold = 170.0 / 1000000.0;
			// Called last, after records, frames and features are all assigned to hh_04.
			hh_04.SetMaxChannels();

			// вставка в ArrayList
			m_list.Add(hh_04);
		}

		/// <summary>
		/// Serializes m_list to a temporary _s.xml in pathFolder and reads its text back. It then
		/// Huffman-encodes the file's bytes into nameFile.dat, deletes the temporary file and
		/// returns the uncompressed XML text.
		/// </summary>
		public string WriteToEncodeXml(string pathFolder, string nameFile)
		{
			ArrayList listHot = m_list;
			string xmlString = null;
			string pathXml = pathFolder + "\\" + "_s.xml";

			XmlSerializer hotSerializer = SerializerForHotArrayList();

			// An existing file is deleted first because FileMode.OpenOrCreate does not truncate,
			// and a shorter new document would otherwise leave old bytes at the end.
			if (File.Exists(pathXml)) File.Delete(pathXml);
			using (FileStream fileStreamHot = new FileStream(pathXml, FileMode.OpenOrCreate))
			{
				hotSerializer.Serialize(fileStreamHot, listHot);
			}

			using (var st = new StreamReader(pathXml))
			{
				xmlString = st.ReadToEnd();
			}

			FileStream streamR = new FileStream(pathXml, FileMode.Open);
			FileStream streamW = new FileStream(pathFolder + "\\" + nameFile + ".dat", FileMode.Create);

			byte[] dataDecode = new byte[streamR.Length];
			// The whole file is read in one call. Convert.ToInt32 throws OverflowException for
			// files longer than int.MaxValue bytes.
			streamR.Read(dataDecode, 0, Convert.ToInt32(streamR.Length));

			CThreadHaffman th = new CThreadHaffman();
			th.Encode(ref dataDecode, out var output);
			streamW.Write(output, 0, output.Length);

			streamR.Close();
			streamW.Close();

			File.Delete(pathXml);

			return xmlString;
		}

		/// <summary>
		/// Writes m_list as plain XML, in the form ReadStringFromXML reads back. The existing file
		/// is deleted first for the same truncation reason as above.
		/// </summary>
		public void WriteToXML(string path)
		{
			XmlSerializer hotSerializer = SerializerForHotArrayList();

			if (File.Exists(path)) File.Delete(path);
			using (FileStream fileStreamHot = new FileStream(path, FileMode.OpenOrCreate))
			{
				hotSerializer.Serialize(fileStreamHot, m_list);
			}
		}

		/// <summary>
		/// m_list is cleared before the file check, so a missing file leaves an empty list rather
		/// than the previous content. The file is Huffman-decoded in memory and the result
		/// deserialized, in the form WriteToEncodeXml writes.
		/// </summary>
		public void ReadFromEncodeFile(string path)
		{
			m_list.Clear();

			XmlSerializer hotSerializer = SerializerForHotArrayList();

			if (File.Exists(path))
			{
				FileStream fileStreamHot = new FileStream(path, FileMode.Open, FileAccess.Read);

				byte[] data = new byte[fileStreamHot.Length];
				fileStreamHot.Read(data, 0, Convert.ToInt32(fileStreamHot.Length));

				CThreadHaffman th = new CThreadHaffman();
				th.Decode(ref data, out var output);

				using (Stream hotStream = new MemoryStream(output))
				{
					m_list = hotSerializer.Deserialize(hotStream) as ArrayList;
				}

				fileStreamHot.Close();
			}
		}

		/// <summary>
		/// Loads the encoded file, then passes the enum member's name as a string to
		/// CreateCurrentListFromXML.
		/// </summary>
		public void ReadFromEncodeFile(string path, enTakePhe property)
		{
			ReadFromEncodeFile(path);
			CreateCurrentListFromXML(property.ToString());
		}

		/// <summary>
		/// Reads a plain XML file, as written by WriteToXML, into a string and deserializes it into
		/// a new m_list.
		/// </summary>
		public void ReadStringFromXML(string path)
		{
			m_list.Clear();
			string xmlString = null;

			XmlSerializer hotSerializer = SerializerForHotArrayList();

			using (var st = new StreamReader(path))
			{
				xmlString = st.ReadToEnd();
			}

			using (TextReader hotStream = new StringReader(xmlString))
			{
				m_list = hotSerializer.Deserialize(hotStream) as ArrayList;
			}
		}

		/// <summary>
		/// Serializes m_list in memory and sends the XML text to dbo.p_AddPheXmlRecord with the
		/// comment and the current Windows user name from Environment.UserName.
		/// </summary>
		public void WriteToDataBase(string connectionString, string comment)
		{
			string xmlString = string.Empty;
			XmlSerializer hotSerializer = SerializerForHotArrayList();

			using (MemoryStream ms = new MemoryStream())
			{
				hotSerializer.Serialize(ms, m_list);
				ms.Flush();
				// The stream is rewound after writing; without this, ReadToEnd would start at the
				// end and return an empty string.
				ms.Position = 0;
				StreamReader sr = new StreamReader(ms);
				xmlString = sr.ReadToEnd();
				sr.Close();
			}

			using (var cn = new SqlConnection(connectionString))
			{
				var cm = new SqlCommand("dbo.p_AddPheXmlRecord", cn)
					 { CommandType = CommandType.StoredProcedure };
				cm.Parameters.AddWithValue("@xml_field", xmlString);
				cm.Parameters.AddWithValue("@user", Environment.UserName);
				cm.Parameters.AddWithValue("@com", comment);
				cn.Open();
				cm.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Sends the file at path, not m_list, using connectionToDbString and a fixed comment.
		/// </summary>
		public void WriteToDataBase(string path)
		{
			WriteXmlToDataBase(path, "Storing data from HexEditor");
		}

		/// <summary>
		/// Sends the file's text unchanged, so the stored XML is whatever the file holds, without a
		/// check against the serializer's types.
		/// </summary>
		public void WriteXmlToDataBase(string path, string comment)
		{
			string xmlString = null;
			using (var st = new StreamReader(path))
			{
				xmlString = st.ReadToEnd();
			}

			using (var cn = new SqlConnection(connectionToDbString))
			{
				var cm = new SqlCommand("dbo.p_AddPheXmlRecord", cn);
				cm.CommandType = CommandType.StoredProcedure;
				cm.Parameters.AddWithValue("@xml_field", xmlString);
				cm.Parameters.AddWithValue("@user", Environment.UserName);
				cm.Parameters.AddWithValue("@com", comment);
				cn.Open();
				// Failures of the stored procedure are passed on to the caller.
				cm.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Fetches one XML document from dbo.p_GetTheLastPheXml through an output parameter and
		/// deserializes it into a new m_list.
		/// </summary>
		public void ReadFromDataBase()
		{
			string xmlString = string.Empty;

			XmlSerializer hotSerializer = SerializerForHotArrayList();

			using (var cn = new SqlConnection(connectionToDbString))
			{
				var cm = new SqlCommand("dbo.p_GetTheLastPheXml", cn);
				// Size -1 asks for the Xml output without a length limit.
				SqlParameter myParameter
					= new SqlParameter {
								   ParameterName = "@xml_field",
								   Direction = ParameterDirection.Output,
								   SqlDbType = SqlDbType.Xml,
								   Size = -1
							   };
				cm.CommandType = CommandType.StoredProcedure;
				cm.Parameters.Add(myParameter);
				cn.Open();
				try { cm.ExecuteNonQuery(); }
				catch { }

				xmlString = myParameter.Value as string;
			}

			using (TextReader sr = new StringReader(xmlString))
			{
				m_list = hotSerializer.Deserialize(sr) as ArrayList;
			}
		}

		/// <summary>
		/// After loading and filtering, prices are applied to each element. The foreach casts every
		/// item to HotExchanger, so any other element type throws InvalidCastException.
		/// </summary>
		public void ReadFromDataBase(DataTable prices, enTakePhe property)
		{
			ReadFromDataBase();
			CreateCurrentListFromXML(property.ToString());
			foreach (HotExchanger hex in m_list)
				hex.SetPrices(prices, EURO);

		}

		#endregion

		#region XmlSerializer

		/// <summary>
		/// Every read and write path builds its serializer here, so both directions share one type
		/// list. A type stored in the untyped ArrayList, or nested in HotExchanger, must appear in
		/// this list for XmlSerializer to write it and read it back.
		/// </summary>
		private XmlSerializer SerializerForHotArrayList()
		{
			Type[] hotArrayTypes =
			{
				typeof(HotExchanger),
				typeof(HotFeatures),
				typeof(Guid),
				typeof(HotRecord),
				typeof(enChannel),
				typeof(Furniture),
				typeof(TinkeredProperty),
				typeof(TinkeredType),
				typeof(SerializableDictionary<int, double>),
				typeof(SerializableDictionary<string, double[]>),
				typeof(SerializableDictionary<PlateMaterialAndGasketKeys, string>),
				typeof(PlateMaterialAndGasketKeys),
				typeof(double[]),
				typeof(string[]),
				typeof(int[]),
				typeof(byte[])
			};

			return new XmlSerializer(typeof(ArrayList), hotArrayTypes);
		}

		#endregion

		#endregion

		#region Price table

		/// <summary>
		/// Returns 0 without a table, when no row matches, or when the first row's mass is DBNull.
		/// Otherwise it returns that row's mass, which must be stored as decimal for the cast to
		/// succeed.
		/// </summary>
		private static double GetWeightFromXML(string sguid, DataTable dtPrice)
		{
			if (dtPrice == null) return 0;

			decimal weight = 0;
			string expression = GetQueryExpression(sguid);
			DataRow[] rows = dtPrice.Select(expression);
			if (rows != null && rows.Length != 0 && rows[0]["mass"] != DBNull.Value)
				weight = (decimal)rows[0]["mass"];

			return Convert.ToDouble(weight);
		}

		/// <summary>
		/// Without a table this returns exactly 1, with no multiplier. When no row matches or Price
		/// is DBNull it returns 1 × 1.18 = 1.18. A row priced in the currency with this Guid is
		/// first divided by Euro: 1180 with Euro 100 gives 11.8, then 11.8 × 1.18 = 13.924. In that
		/// case Euro must be nonzero, or the decimal division throws DivideByZeroException.
		/// </summary>
		private static double GetPriceFromXML(string sguid, DataTable dtPrice, double Euro)
		{
			if (dtPrice == null) return 1;

			decimal price = 1;
			string expression = GetQueryExpression(sguid);
			Guid localCurrency = new Guid("bb7c9c08-6a20-4c2c-8cc1-f4d07bb8077f");
			DataRow[] rows = dtPrice.Select(expression);
			if (rows != null && rows.Length != 0 && rows[0]["Price"] != DBNull.Value)
			{
				price = (decimal)rows[0]["Price"];
				string currencyColumn = "typecurrency";
				if (rows[0][currencyColumn] != DBNull.Value && (Guid)rows[0][currencyColumn] == localCurrency)
					price /= Convert.ToDecimal(Euro);
			}

			return Convert.ToDouble(price) * 1.18;
		}

		#endregion
	}
}
