/*
 * Supplies fixed values to the rest of the program through static properties and a few static
 * helpers: default part identifiers keyed by size and material, database connection strings,
 * numeric limits, channel and material labels, localized captions and the preset lists that fill
 * search choices. Each getter builds its value again on every read. Localized captions and most
 * preset lists go through the single static m_languageSwitcher, so a language change made through
 * languageCode shows up on their next read. GetN12, GetQ12, GetPlates and GetPlateThickness
 * compute from their arguments alone, while GetGasketMaterial also builds name objects to test the
 * model name. Besides languageCode, only isMixedForXGM holds state that callers can change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using LanguageSwitcher;
using Utility.Properties;
using System.Globalization;
using System.Data.SqlClient;

namespace Utility
{
	/// <summary>
	/// Shared constants, default part identifiers, localized labels and search presets. Every
	/// property builds its value when it is read, and nothing is cached.
	/// </summary>
	public class KitConstant
	{
		//default values
		public static Dictionary<Int32, string> dictionaryDefaultWrapperFlange
		{
			// Maps a diameter to an identifier string for eight diameters, from 50 to 400.
			// Diameters 80, 125 and 500 have entries in dictionaryDefaultFlange but not here, so
			// the indexer throws KeyNotFoundException for them. Callers that may pass such sizes
			// need TryGetValue or ContainsKey.
			get
			{
				// A new dictionary on every read, so a caller that adds or removes entries changes
				// only its own copy.
				Dictionary<Int32, string> dictionary = new Dictionary<Int32, string>();
				dictionary.Add(50, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
				dictionary.Add(65, "4d08a212-d35b-44c1-b37a-57972261ef15");
				dictionary.Add(100, "b2e7c283-94e7-42be-b0d7-edbd93755e9b");
				dictionary.Add(150, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");
				dictionary.Add(200, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");
				dictionary.Add(250, "910c5443-44ad-4fa8-9625-9fb50baf5e2a");
				dictionary.Add(300, "b849a7ec-5074-4cc2-8be6-b66b3e0b2306");
				dictionary.Add(400, "c9f08648-b3d9-4358-ac31-99f48607529c");

				return dictionary;
			}
		}

		/// <summary>
		/// The key is "&lt;diameter&gt;-&lt;variant 0..2&gt;-&lt;material name from
		/// FlangeAssortment&gt;", for example 65 + "-1-" + the black material name. An empty value
		/// means there is no default part for that combination, so callers must check for empty
		/// before parsing a Guid. Adding a duplicate key throws ArgumentException on every read.
		/// </summary>
		public static Dictionary<string, string> dictionaryDefaultFlange
		{
			get
			{
				Dictionary<string, string> flangeDictionary = new Dictionary<String, string>();
				// The material names come from this new FlangeAssortment instance and are built
				// into every key. If black and stainless ever returned the same string, the
				// stainless Add calls for a diameter would repeat the black keys, and the getter
				// would throw.
				FlangeAssortment flangeAssortment = new FlangeAssortment();

				// Чугунный фланец
				flangeDictionary.Add(50 + "-0-" + flangeAssortment.black,
				                     "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
				// For diameter 50, all three variants of a material share one identifier, so the
				// variant number does not change the result at this size.
				flangeDictionary.Add(50 + "-1-" + flangeAssortment.black,
				                     "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
				flangeDictionary.Add(50 + "-2-" + flangeAssortment.black,
				                     "9e7ceb0e-8c46-431f-b445-a9567a144dbb");

				//Нержавеющий фланец
				flangeDictionary.Add(50 + "-0-" + flangeAssortment.stainless,
				                     "d77bf908-8125-4ede-80f2-3c7f815f341f");
				flangeDictionary.Add(50 + "-1-" + flangeAssortment.stainless,
				                     "d77bf908-8125-4ede-80f2-3c7f815f341f");
				flangeDictionary.Add(50 + "-2-" + flangeAssortment.stainless,
				                     "d77bf908-8125-4ede-80f2-3c7f815f341f");


				// From 65 on, each variant has its own identifier, apart from the empty entries
				// noted below.
				flangeDictionary.Add(65 + "-0-" + flangeAssortment.black,
				                     "a3ab03bf-9fe8-436e-ae94-9e161995878d");
				flangeDictionary.Add(65 + "-1-" + flangeAssortment.black,
				                     "919a120f-26ee-455c-8782-c41e288103e0");
				flangeDictionary.Add(65 + "-2-" + flangeAssortment.black,
				                     "586467f2-92d1-447e-9645-e6ce286835bd");

				flangeDictionary.Add(65 + "-0-" + flangeAssortment.stainless,
									"11ee5e80-111c-4343-8cef-5bd7a7eb382a");
				flangeDictionary.Add(65 + "-1-" + flangeAssortment.stainless,
									"1fde4b3c-b59f-4330-91fe-35787709f766");
				// An empty value here means a lookup of 65-2 with the stainless name succeeds but
				// returns an empty string, unlike a key that is missing altogether.
				flangeDictionary.Add(65 + "-2-" + flangeAssortment.stainless,
									string.Empty);

				flangeDictionary.Add(100 + "-0-" + flangeAssortment.black,
				                     "483d50fd-920a-4d99-a45b-3c5446bf000e");
				flangeDictionary.Add(100 + "-1-" + flangeAssortment.black,
				                     "5a756aa5-d13a-45d2-89e2-711bbf2a6984");
				flangeDictionary.Add(100 + "-2-" + flangeAssortment.black,
				                     "afd0b03a-3239-460d-98ad-d59c0ca81c64");

				flangeDictionary.Add(100 + "-0-" + flangeAssortment.stainless,
									 "66597618-61aa-44d4-9470-4406a92119c8");
				flangeDictionary.Add(100 + "-1-" + flangeAssortment.stainless,
									 "46e3606a-6148-4a25-8718-552c85dbfa97");
				flangeDictionary.Add(100 + "-2-" + flangeAssortment.stainless,
									 "d29d3e8c-cd6b-44ef-935e-9b95468d124b");


				flangeDictionary.Add(150 + "-0-" + flangeAssortment.black,
				                     "d2296e4f-5a05-4203-abac-a82ccc83df7b");
				flangeDictionary.Add(150 + "-1-" + flangeAssortment.black,
				                     "d3c7de21-cd4f-4d37-92f1-66f3ef5983fb");
				flangeDictionary.Add(150 + "-2-" + flangeAssortment.black,
				                     "2a4b54da-b3f6-4327-9fb0-4c00f5ec0404");

				flangeDictionary.Add(150 + "-0-" + flangeAssortment.stainless,
				                     "b4b1c1f9-544d-4c22-b8ee-3ee422f41787");
				flangeDictionary.Add(150 + "-1-" + flangeAssortment.stainless,
				                     "f90d6a06-b74e-497a-a206-733efd0ddfd1");
				flangeDictionary.Add(150 + "-2-" + flangeAssortment.stainless,
				                     "822afb4a-f748-49ce-9087-8abf61bf8f1e");


				flangeDictionary.Add(200 + "-0-" + flangeAssortment.black,
				                     "623ff83f-530c-4f9c-b16a-50c305997d62");
				flangeDictionary.Add(200 + "-1-" + flangeAssortment.black,
				                     "269296e9-c6ab-49f5-845a-4cfc36e28477");
				flangeDictionary.Add(200 + "-2-" + flangeAssortment.black,
				                     "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");

				flangeDictionary.Add(200 + "-0-" + flangeAssortment.stainless,
				                     "53b46f39-83a8-4b83-9a57-d1601a35d969");
				flangeDictionary.Add(200 + "-1-" + flangeAssortment.stainless,
				                     "a3bb15b3-265c-48c9-960f-d2866a81a245");
				flangeDictionary.Add(200 + "-2-" + flangeAssortment.stainless,
				                     String.Empty);

				flangeDictionary.Add(250 + "-0-" + flangeAssortment.black,
				                     "37f0290d-31b0-40b5-824d-a3e2a366547a");
				flangeDictionary.Add(250 + "-1-" + flangeAssortment.black,
				                     "154ce61b-5467-4274-b2d7-083d24ec41c1");
				flangeDictionary.Add(250 + "-2-" + flangeAssortment.black,
				                     "aa63a4fb-4216-4d2e-9f24-635b3d1dcce9");

				flangeDictionary.Add(250 + "-0-" + flangeAssortment.stainless,
				                     "21e22317-48c0-4a39-90ed-38bcb15e28a3");
				flangeDictionary.Add(250 + "-1-" + flangeAssortment.stainless,
				                     "36bb4cce-ba56-41fe-921d-78c3513a9029");
				flangeDictionary.Add(250 + "-2-" + flangeAssortment.stainless,
				                     String.Empty);

				flangeDictionary.Add(300 + "-0-" + flangeAssortment.black,
				                     "ba6778a1-437f-4d89-bca6-49ddfaadd3f6");
				flangeDictionary.Add(300 + "-1-" + flangeAssortment.black,
				                     "a3a0494e-45cf-4ca4-b7ca-3370c1d5aa82");
				flangeDictionary.Add(300 + "-2-" + flangeAssortment.black,
				                     "b6129d50-c698-4922-a82b-89d084ef6cad");

				flangeDictionary.Add(300 + "-0-" + flangeAssortment.stainless,
				                     "7bb932b2-4d0d-4a47-96ac-941a287649b6");
				flangeDictionary.Add(300 + "-1-" + flangeAssortment.stainless,
				                     "1b7b68ea-c285-4968-a94b-95eaadcc569a");
				flangeDictionary.Add(300 + "-2-" + flangeAssortment.stainless,
				                     String.Empty);

				flangeDictionary.Add(400 + "-0-" + flangeAssortment.black,
				                     "d4efadf6-8831-46c1-8ac8-881754036a76");
				flangeDictionary.Add(400 + "-1-" + flangeAssortment.black,
				                     "9e0202db-6c76-4a5e-abe4-abc1ccd801be");
				flangeDictionary.Add(400 + "-2-" + flangeAssortment.black,
				                     "bcebbca0-be5f-4cf2-80f4-426dc6070d6d");

				flangeDictionary.Add(400 + "-0-" + flangeAssortment.stainless,
				                     "3b51c5da-6b1e-464b-b00d-7468c2803af4");
				flangeDictionary.Add(400 + "-1-" + flangeAssortment.stainless,
				                     "4658f09d-50a0-4600-a0bc-44c4680b2bf4");
				flangeDictionary.Add(400 + "-2-" + flangeAssortment.stainless,
				                     String.Empty);


				// For 500, only variant 0 with the black name has an identifier. The other five
				// keys exist and hold empty strings.
				flangeDictionary.Add(500 + "-0-" + flangeAssortment.black,
				                     "bc665dad-e6a8-4f6e-9745-1aedf5f61e17");
				flangeDictionary.Add(500 + "-1-" + flangeAssortment.black,
				                     String.Empty);
				flangeDictionary.Add(500 + "-2-" + flangeAssortment.black,
				                     String.Empty);

				flangeDictionary.Add(500 + "-0-" + flangeAssortment.stainless,
				                     string.Empty);
				flangeDictionary.Add(500 + "-1-" + flangeAssortment.stainless,
				                     string.Empty);
				flangeDictionary.Add(500 + "-2-" + flangeAssortment.stainless,
				                     string.Empty);


				// The order of the Add calls has no effect on lookups. 80 comes after 500 here but
				// is found the same way.
				flangeDictionary.Add(80 + "-0-" + flangeAssortment.black,
				                     "1b94415f-fd42-4bc8-9ad2-ba00afebcbdf");
				flangeDictionary.Add(80 + "-1-" + flangeAssortment.black,
				                     "6f2b7a48-0298-4c90-baed-997f83c4debd");
				flangeDictionary.Add(80 + "-2-" + flangeAssortment.black,
				                     "28fcd59a-0336-444c-a166-4be6ab7b4334");

				flangeDictionary.Add(80 + "-0-" + flangeAssortment.stainless,
				                     String.Empty);
				flangeDictionary.Add(80 + "-1-" + flangeAssortment.stainless, 
                                     String.Empty);
				flangeDictionary.Add(80 + "-2-" + flangeAssortment.stainless, 
                                     String.Empty);

				// Чугунный разьбовой фланец
				flangeDictionary.Add(125 + "-0-" + flangeAssortment.black, "11ebdc7c-67de-4f46-b296-4c29bc0204e7");
				// The 125 entries follow the same key pattern. Variants 0 and 1 with the black
				// name share one identifier, and all three stainless variants are empty.
				flangeDictionary.Add(125 + "-1-" + flangeAssortment.black, "11ebdc7c-67de-4f46-b296-4c29bc0204e7");
				flangeDictionary.Add(125 + "-2-" + flangeAssortment.black, string.Empty);

				// Нержавеющий разьбовой фланец

				flangeDictionary.Add(125 + "-0-" + flangeAssortment.stainless, string.Empty);
				flangeDictionary.Add(125 + "-1-" + flangeAssortment.stainless, string.Empty);
				flangeDictionary.Add(125 + "-2-" + flangeAssortment.stainless, string.Empty);

				// The result holds 66 keys: 11 diameters times 3 variants times 2 material names.
				// A key outside that grid, such as 40-0 with the black name, throws
				// KeyNotFoundException on indexer access.
				return flangeDictionary;
			}
		}

        /// <summary>
        /// Connection strings use Windows integrated security, so access depends on the account the
        /// program runs under.
        /// </summary>
        public static string connectStringToTestDb
        {
            // Returns a fixed string. Nothing here opens a connection, so a wrong server or
            // catalogue only shows up once a SqlConnection built from it is opened.
            get
            {
                return @"Data Source=testdb.example;Initial Catalog=db_scheduler_test;Integrated Security=True;";
            }

        }

        public static string connectStringToWorkDb
        {
            get
            {
                // Differs from the test string in its catalogue and in Application Name, which SQL
                // Server records for each session opened with this string.
                return @"Data Source=workdb.example;Initial Catalog=db_scheduler;Integrated Security=True;Application Name=MultiCalc;";

            }

        }

		public static string connectStringToServiceDb
		{
			get
			{

				// Points at the local server but uses the same catalogue name as the work string.
				// Nothing in this class picks among the three strings.
				return @"Data Source=localhost;Initial Catalog=db_scheduler;Integrated Security=True;";
			}

		}

		public static double defaultEuro
		{
			get { return 70.0; }
		}

		public static double minZBrazed
		{
			get { return 20.0; }
		}


		public static bool pureVersion
		{
			get { return false; }
		}

		//////////////////////////SERVICE CONSTANTS////////////////////////////
		public static int languageCode { get { return m_languageSwitcher.languageCode; } set { m_languageSwitcher.languageCode = value; } }
		public static bool external { get { return true; } }
		public static bool registration { get { return true; } }
		/// <summary>
		/// Upper bound of the loop in PresetMultiPass. Raising it to 3 would add a "3x" entry with
		/// index 3.
		/// </summary>
		public static int maxMultiPass { get { return 2; } }
		public static bool specialEd { get { return false; } }
		public static bool isTestVersion { get { return false; } }
		/// <summary>
		/// The catalogue comes from the in-code builders; no encoded catalogue ships with the project.
		/// </summary>
		public static bool XMLSerialization { get { return false; } }
		/// <summary>
		/// maximumQ, Kmax, HighKmax and the other numeric limits below are used as fixed
		/// thresholds. Any change to them shifts which results are accepted.
		/// </summary>
		public static double maximumQ { get { return 13953490.0; } }
		/// <summary>
		/// A new LangSwitcher(1) is created on every read. This returns true unless that switcher
		/// reports isDorrevia.
		/// </summary>
		public static bool allowOnePtoManyDy
		{
			get
			{
				// Reads isDorrevia from a separate LangSwitcher built with 1, not from the shared
				// m_languageSwitcher built with 0.
				if (!new LangSwitcher(1).isDorrevia)
					return true;
				return false;
			}
		}
		/// <summary>
		/// Splits N channels between the two sides. An even N splits equally. An odd N gives the
		/// extra channel to the cold side, so N 7 gives nCold 4 and nHot 3.
		/// </summary>
		public static void GetN12(Int32 N, out Int32 nHot, out Int32 nCold)
		{
			if (N % 2 == 0)
			{
				nHot = nCold = (int)(N / 2);
				return;
			}
			// Integer division truncates, so N 7 gives (7 + 1) / 2 = 4. For a negative odd N, the
			// C# remainder is -1, so this branch runs too. N -3 gives nCold -1 and nHot -2.
			nCold = (int)((N + 1) / 2);
			nHot = (int)((N - 1) / 2);
		}

		/// <summary>
		/// x1 and x2 are percentages of the total load Q + Qc. For example, x1 30 with Q 900 and Qc
		/// 100 gives Q1 300.
		/// </summary>
		public static void GetQ12(double x1, double x2, double Q, double Qc, out double Q1, out double Q2)
		{
			// x1 and x2 are not checked against each other. x1 60 with x2 60 yields Q1 + Q2 equal
			// to 120 percent of Q + Qc.
			Q1 = x1 * (Q + Qc) / 100.0;
			Q2 = x2 * (Q + Qc) / 100.0;
		}



		/// <summary>
		/// Returns the gasket material label. The name check comes first, so TK, Dorrevia and XB
		/// names always get "Copper" whatever wrapper is passed. Otherwise the wrapper gets a
		/// suffix for the two named big-size models, and the Viton wrapper always becomes "Viton
		/// GF/Steam".
		/// </summary>
		public static string GetGasketMaterial(string heName, string wrapper, string Configure)
		{
			// The three name objects are created on every call and only supply prefixes and the
			// membership test for heName.
			TinkeredName tk = new TinkeredName();
			DorreviaName dk = new DorreviaName();
			XB_Names xbname = new XB_Names();
			string gMat = wrapper;
			// heName must not be null, because StartsWith on a null reference throws
			// NullReferenceException. The single-argument StartsWith compares using the current
			// culture.
			if (heName.StartsWith(tk.Prefix) || heName.StartsWith(dk.Prefix) || xbname.IsIn(heName))
			{
				gMat = "Copper";
			}
			else
			{
				BigSizeName bs = new BigSizeName();
				// Both big-size checks use plain string equality. For example, wrapper "EPDM"
				// becomes "EPDM Glued" for HH_145 and "EPDM S" for HH_113, while any other name
				// keeps the wrapper unchanged.
				if (heName == bs.HH_145)
				{
					if (wrapper == EPDM_160 || wrapper == NITRIL_140)
						gMat = gMat + " Glued";
				}
				if (heName == bs.HH_113)
				{
					if (wrapper == EPDM_160 || wrapper == NITRIL_140)
						gMat = gMat + " S";
				}
				// This test reads wrapper, not gMat, so earlier suffixes cannot affect it. Those
				// suffixes only apply to the EPDM and NITRIL labels anyway.
				if (wrapper == VITON_200)
				{
					gMat = "Viton GF/Steam";
				}
			}
			return gMat;
		}

		public static string TK
		{
			get { return "TK"; }
		}
		public static string TM
		{
			get { return "TM"; }
		}
		public static string TL
		{
			get { return "TL"; }
		}
		public static string TKTM
		{
			get { return "TKTM"; }
		}
		public static string TKTL
		{
			get { return "TKTL"; }
		}
		public static string TMTL
		{
			get { return "TMTL"; }
		}
		public static string L
		{
			get { return "L"; }
		}
		public static string M
		{
			get { return "M"; }
		}
		public static string H
		{
			get { return "H"; }
		}
		/// <summary>
		/// The pair labels are built from the single letters, so ML reads "ML", HM reads "HM" and
		/// HL reads "HL". Changing L, M or H changes the pairs as well.
		/// </summary>
		public static string ML
		{
			get { return M + L; }
		}
		public static string HM
		{
			get { return H + M; }
		}
		public static string HL
		{
			get { return H + L; }
		}



		/// <summary>
		/// Maps channel codes to the L/M/H notation: TK to L, TM to M, TL to H, TKTM to ML and TMTL
		/// to HM. Any other input, TKTL included, is returned unchanged.
		/// </summary>
		public static string ConvertChannelToXGM(string ct)
		{
			string res = ct;
			// The == comparisons are ordinal and case-sensitive, so "tk" is returned unchanged. A
			// null ct matches nothing and comes back as null.
			if (ct == TK)
			{
				res = L;
			}
			else if (ct == TM)
			{
				res = M;
			}
			else if (ct == TL)
			{
				res = H;
			}
			else if (ct == TKTM)
			{
				res = ML;
			}
			else if (ct == TMTL)
			{
				res = HM;
			}
			return res;
		}
		/// <summary>
		/// This label uses the "err" group, whereas the labels below all use "KitConstant".
		/// </summary>
		public static string commonOLerror { get { return m_languageSwitcher.Translate("err", "Ошибка ввода данных"); } }





		/// <summary>
		/// Each read calls Translate again, so the text follows the shared switcher's current
		/// language.
		/// </summary>
		public static string SugarSyrop { get { return m_languageSwitcher.Translate("KitConstant", "Сахарный сироп"); } }

		public static string HeatProp_Density { get { return m_languageSwitcher.Translate("KitConstant", "Плотность"); } }
		public static string HeatProp_Heat { get { return m_languageSwitcher.Translate("KitConstant", "Удельная теплоемкость"); } }
		public static string HeatProp_Thermal_Conductivity { get { return m_languageSwitcher.Translate("KitConstant", "Теплопроводность"); } }
		public static string HeatProp_Viscosity { get { return m_languageSwitcher.Translate("KitConstant", "Динамическая вязкость"); } }

		public static Int32 SortingEdge { get { return 3; } }
		/// <summary>
		/// Each read allocates a new array, so callers may modify it freely.
		/// </summary>
		public static Int32[] KitMaxPower { get { return new ArrayList { 10, 16, 25 }.ToArray(typeof(int)) as Int32[]; } }
		/// <summary>
		/// Built the same way as KitMaxPower: a new array on every read, holding the first two of
		/// its values.
		/// </summary>
		public static Int32[] E_comm_KitMaxPower { get { return new ArrayList { 10, 16 }.ToArray(typeof(int)) as Int32[]; } }
		/// <summary>
		/// A new three-element array on every read. Changing it does not affect later reads.
		/// </summary>
		public static Int32[] TestPressure { get { return new ArrayList { 15, 23, 36 }.ToArray(typeof(int)) as Int32[]; } }
		/// <summary>
		/// HighKmax equals Kmax multiplied by 1.1. Editing one value without the other changes that
		/// ratio.
		/// </summary>
		public static double Kmax { get { return 6976.7441860465115; } }
		public static double HighKmax { get { return 7674.418604651163; } }
		/// <summary>
		/// A unit label that goes through Translate like the other captions.
		/// </summary>
		public static string RotlString { get { return m_languageSwitcher.Translate("KitConstant", "м2К/МВт"); } }


		public static double AirMaxChannelSu { get { return 60.0; } }
		public static double AirMaxChannelWa { get { return 40.0; } }
		/// <summary>
		/// isWeb true gives 80 and false gives 100. GetAirMaxPortWa below gives 60 and 80, so the
		/// web limit is 20 lower in both.
		/// </summary>
		public static double GetAirMaxPortSu(Boolean isWeb) { return isWeb ? 80 : 100; }
		public static double GetAirMaxPortWa(Boolean isWeb) { return isWeb ? 60 : 80; }


		public static double wMax_Ecom { get { return 6.0; } }


		public static int AirNStep { get { return 10; } }

		/// <summary>
		/// These values always use "." as the separator. The PlateThickness_0x properties use the
		/// UI culture separator instead, so under a comma culture the two sets do not compare equal
		/// as strings.
		/// </summary>
		public static string[] plateThicknessesList
		{
			get
			{
				// Seven values from 0.3 to 0.9, while PlateExtThicknesses covers only 0.3 to 0.7.
				return new string[] { "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9" };
			}
		}

        /// <summary>
        /// The separator comes from CurrentUICulture, whereas DigitalProcess formats with
        /// CurrentCulture. The two can differ.
        /// </summary>
        public static string PlateThickness_03
        {
            // The separator is read on every call, so a change to the thread's UI culture takes
            // effect at the next read.
            get { return "0" +
                    System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator +
                    "3"; }
        }

        public static string PlateThickness_04
        {
            get { return "0" +
                    System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator +
                    "4"; }
        }

        public static string PlateThickness_05
        {
            get { return "0" +
                    System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator +
                    "5"; }
        }

        public static string PlateThickness_06
        {
            get { return "0" +
                    System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator +
                    "6"; }
        }

        public static string PlateThickness_07
        {
            get { return "0" +
                    System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator +
                    "7"; }
        }

		/// <summary>
		/// GetGasketMaterial compares wrappers against these labels with ==, so a wrapper of
		/// "viton" in lower case gets none of the Viton handling.
		/// </summary>
		public static string VITON_200 { get { return "VITON"; } }
		public static string EPDM_160 { get { return "EPDM"; } }
		public static string NITRIL_140 { get { return "NITRIL"; } }
		/// <summary>
		/// The default gasket is the EPDM label. GetGasketMaterial compares against these exact
		/// strings.
		/// </summary>
		public static string DefaultWrapper { get { return EPDM_160; } }

		public static String AISI_316 { get { return "AISI316"; } }
		public static String SMO_254 { get { return "SMO254"; } }
		public static String Titan { get { return "TITANIUM"; } }
		public static String AISI_304 { get { return "AISI304"; } }
		/// <summary>
		/// The default plate material resolves to "AISI316".
		/// </summary>
		public static String DefaultPlane { get { return AISI_316; } }
        
        
        
		/// <summary>
		/// Returned as a literal without Translate, so the text is the same in every language.
		/// </summary>
		public static string MessageIC_MaxT { get { return "Вы зарегистрировались как инженер-консультант, Вам не разрешается производить расчеты при максимальной температуре более 150 градусов."; } }
		public static double MinNu { get { return 4.36; } }
		/// <summary>
		/// Uses GetValue with a bare key rather than Translate with a group and a source text.
		/// </summary>
		public static string MediumMask { get { return m_languageSwitcher.GetValue("MediumMask"); } }


		/// <summary>
		/// The Russian and English forms are separate properties. Nothing here chooses between them
		/// by language.
		/// </summary>
		public static string PTOSpecialityO { get { return "Общепромышленное"; } }
		public static string PTOSpecialityS { get { return "Специальное"; } }
		public static string PTOSpecialityO_En { get { return "Industrial"; } }
		public static string PTOSpecialityS_En { get { return "Special"; } }


		public static Int32 NTSCorrect { get { return 4; } }
		public static double E1 { get { return 0.001; } }
		public static Int32 LoopCounter { get { return 100; } }

		public static string PR_AirPhase { get { return m_languageSwitcher.Translate("KitConstant", "Охлаждение пара"); } }
		public static string PR_FullCondense { get { return m_languageSwitcher.Translate("KitConstant", "Полная конденсация (без доохлаждения)"); } }
		public static string PR_NotFullCondense { get { return m_languageSwitcher.Translate("KitConstant", "Неполная коденсация"); } }
		/// <summary>
		/// Unlike the PR_ labels around it, this text does not go through Translate.
		/// </summary>
		public static string PR_Multipass { get { return "Данный ПТО является двухходовым и не может быть расчитан в условиях конденсации"; } }
		public static string PR_Case30 { get { return m_languageSwitcher.Translate("KitConstant", "Полная конденсация с доохлаждением конденсата"); } }
		public static string PR_Stop { get { return m_languageSwitcher.Translate("KitConstant", "Невозможно произвести расчет"); } }
		public static string PR_VeryBigG1 { get { return m_languageSwitcher.Translate("KitConstant", "Слишком большой расход пара"); } }
		public static string Error_MaxPower { get { return m_languageSwitcher.Translate("KitConstant", "Недопустимое значение расчетного давления"); } }

		/// <summary>
		/// Also used as a DataTable column name in DbTable.CreateCrmTable.
		/// </summary>
		public static string PassOn { get { return "_2pass"; } }
		public static String PassNumber { get { return "PassNumber"; } }

		////////////////////
		public static string Prefix_Company { get { return m_languageSwitcher.GetValue("Prefix"); } }
		public static double XoutZero { get { return 0.03; } }
		public static double SquareRelation { get { return 0.05; } }
		public static double MinDQ { get { return 0; } }
		public static double MaxDQ { get { return 450; } }

		/// <summary>
		/// Two fixed counts, 5 and 10. Nothing in this class decides which of them applies.
		/// </summary>
		public static int SolutionCount_SimpleUser { get { return 5; } }
		public static int SolutionCount_Developer { get { return 10; } }


		////////////////////////////ALL---->> TYPE
		public static ArrayList PresetStandart
		{
			get
			{
				ArrayList al = new ArrayList();
				// Each count++ passes the item's position in the list, so the indices are 0, 1 and
				// 2 with isSolvotro, and only 0 without it.
				int count = 0;
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart", "Искать среди всех типов"), PresetKey.All, count++));
				// isSolvotro is read from the shared switcher each time the list is built, so
				// lists built before and after a change can differ in length.
				if (m_languageSwitcher.isSolvotro)
				{
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart", "Разборные ПТО"), PresetKey.Standart, count++));
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart", "Паяные ПТО"), PresetKey.Brazed, count++));
				}

				return al;
			}
		}
		/// <summary>
		/// Index 0 means every pass count. Indices 1 to maxMultiPass stand for the pass counts
		/// themselves.
		/// </summary>
		public static ArrayList PresetMultiPass
		{
			get
			{
				ArrayList al = new ArrayList();
				// This text is not translated. With maxMultiPass 2, the list holds three items:
				// this one with index 0, then "1x" and "2x" with indices 1 and 2.
				al.Add(new PresetItem("Все варианты", Guid.Empty, 0));
				for (int i = 1; i <= maxMultiPass; ++i)
				{
					al.Add(new PresetItem(string.Format("{0}x", i), Guid.Empty, i));
				}
				return al;
			}
		}


		////////////////////////////ONE PHE to MANY Dns
		public static ArrayList PresetStandart_OnePheManyDns
		{
			get
			{
				ArrayList al = new ArrayList();
				int count = 0;
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart_OnePheManyDns", "Искать среди всех типов"), PresetKey.All, count++));
				if (m_languageSwitcher.isSolvotro)
				{
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart_OnePheManyDns", "Разборные ПТО"), PresetKey.Standart, count++));
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart_OnePheManyDns", "Паяные ПТО"), PresetKey.Brazed, count++));

				}
				// The CurrentPhe entry always comes last. Its index is 3 with the isSolvotro
				// entries and 1 without them.
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetStandart_OnePheManyDns", "Выбрать типоразмер..."), PresetKey.CurrentPhe, count++));
				return al;
			}
		}

		////////////////////////////ONE PTO to MANY Dns

		////////
		//ОБЩИЙ
		////////
		public static ArrayList PresetGVS
		{
			get
			{
				ArrayList al = new ArrayList();
				int count = 0;
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS", "Искать среди всех типов"), PresetKey.All, count++));
				if (m_languageSwitcher.isSolvotro)
				{
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS", "Разборные ПТО"), PresetKey.Standart, count++));
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS", "Паяные ПТО"), PresetKey.Brazed, count++));
				}
				// Carving and Flange get the fixed indices 3 and 4 rather than count. Without
				// isSolvotro, the indices are 0, 3 and 4 while the list positions are 0, 1 and 2.
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS", "Искать среди резьбовых ПТО"), PresetKey.Carving, 3));
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS", "Искать среди фланцевых ПТО"), PresetKey.Flange, 4));
				return al;
			}
		}

		public static ArrayList PresetGVS_OnePtoManyDns
		{
			get
			{
				ArrayList al = new ArrayList();
				int count = 0;
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS_OnePtoManyDns", "Искать среди всех типов"), PresetKey.All, count++));
				if (m_languageSwitcher.isSolvotro)
				{
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS_OnePtoManyDns", "Разборные ПТО"), PresetKey.Standart, count++));
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS_OnePtoManyDns", "Паяные ПТО"), PresetKey.Brazed, count++));
					// Here Carving and Flange sit inside the isSolvotro block and use count.
					// Without it, the list holds only All and CurrentPhe, with indices 0 and 1.
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS_OnePtoManyDns", "Искать среди резьбовых ПТО"), PresetKey.Carving, count++));
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS_OnePtoManyDns", "Искать среди фланцевых ПТО"), PresetKey.Flange, count++));
				}
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetGVS_OnePtoManyDns", "Выбрать типоразмер..."), PresetKey.CurrentPhe, count++));

				return al;
			}
		}


		//////////////
		//МОНОБЛОЧНОГО
		//////////////
		public static ArrayList PresetMonoblock
		{
			get
			{
				ArrayList al = new ArrayList();
				int count = 0;
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetMonoblock", "Искать среди всех типов"), PresetKey.All, count++));
				if (m_languageSwitcher.isSolvotro)
				{
					// Unlike PresetGVS, this list has no Standart or Brazed entries, and Carving
					// and Flange depend on isSolvotro.
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetMonoblock", "Искать среди резьбовых ПТО"), PresetKey.Carving, count++));
					al.Add(new PresetItem(m_languageSwitcher.Translate("PresetMonoblock", "Искать среди фланцевых ПТО"), PresetKey.Flange, count++));
				}
				al.Add(new PresetItem(m_languageSwitcher.Translate("PresetMonoblock", "Выбрать типоразмер..."), PresetKey.CurrentPhe, count++));

				return al;
			}
		}

		/// <summary>
		/// Returns the position of the CurrentPhe entry in PresetMonoblock, which is 3 with the
		/// isSolvotro entries and 1 without. It would return 0 if that entry were ever missing. Each
		/// read rebuilds the preset list.
		/// </summary>
		public static Int32 monoShift
		{
			get
			{
				ArrayList al = PresetMonoblock;
				int res = 0;
				// Every element added by PresetMonoblock is a PresetItem, so the as cast here
				// yields a usable reference for each element.
				for (int i = 0; i < al.Count; ++i)
				{
					if ((al[i] as PresetItem).Key == PresetKey.CurrentPhe)
					{
						res = i;
						break;
					}
				}
				return res;
			}
		}


		public static string[] CustomeGVSset
		{
			get
			{
				// A fixed list of five Russian captions in the same order as PresetGVS with
				// isSolvotro. They do not go through Translate.
				return new string[] {
					"Искать среди всех типов",
					"Разборные ПТО",
					"Паяные ПТО",
					"Искать среди резьбовых ПТО",
					"Искать среди фланцевых ПТО"
				};
			}
		}


		/// <summary>
		/// Plate count for the given passes and per-pass count N, equal to pass * (N - 1) + 1. For
		/// example, pass 2 with N 10 gives 19.
		/// </summary>
		public static int GetPlates(int pass, int N)
		{
			// Computed in double and then truncated to int. N 1 gives 1 for any pass, and pass 2
			// with N 0 gives -1, because neither argument is checked.
			return (int)(pass * (N - 1.0) + 1.0);
		}

		public static string[] PlateExtThicknesses
		{
			// Each element reads the UI culture separator, so the five strings match
			// PlateThickness_03 to _07 at the moment of the read.
			get { return new string[] { PlateThickness_03, PlateThickness_04, PlateThickness_05, PlateThickness_06, PlateThickness_07}; }
		}

		public static string[] WebCustomeSet
		{
			// The same three captions as the first three entries of CustomeGVSset.
			get { return new string[] { "Искать среди всех типов", "Разборные ПТО", "Паяные ПТО" }; }
		}

		/// <summary>
		/// power 0 allows 0.4 to 0.7, power 1 allows 0.5 to 0.7, and any other value, negative ones
		/// included, allows 0.6 and 0.7.
		/// </summary>
		public static double[] GetPlateThickness(Int32 power)
		{
			// A new array is returned on every call, so callers may change it without affecting
			// later calls.
			double[] res = null;
			if (power == 0)
			{
				res = new double[] { 0.4, 0.5, 0.6, 0.7 };
			}
			else if (power == 1)
			{
				res = new double[] { 0.5, 0.6, 0.7 };
			}
			else
			{
				res = new double[] { 0.6, 0.7 };
			}
			return res;
		}

		/// <summary>
		/// Each bitmap is read from the project's Resources class on every access.
		/// </summary>
		public static Bitmap Mounted { get { return Resources.he; } }
		public static Bitmap TinkeredHE { get { return Resources.TinkeredHE; } }

		public static Bitmap SL333 { get { return Resources.sl333; } }
		public static Bitmap XB70 { get { return Resources.HE_XB70_4; } }


		/// <summary>
		/// A mutable static field, shared by all code in the process.
		/// </summary>
		public static bool isMixedForXGM = false;

		/// <summary>
		/// A fixed "ru" that does not follow languageCode or the shared switcher.
		/// </summary>
		public static string LanguageId { get { return "ru"; } }

		/// <summary>
		/// The static initializer creates this switcher before any static member of KitConstant is
		/// first used. All localized labels and languageCode go through this one shared instance.
		/// </summary>
		static LangSwitcher m_languageSwitcher = new LangSwitcher(0);
	}
}
