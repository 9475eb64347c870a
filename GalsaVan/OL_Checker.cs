/*
 * Validates one DataRow of heat-exchanger input and reports problems as ResultChecker objects in
 * an ArrayList. Each entry carries a numeric Code, an optional translated DetailedError and the
 * names of the fields to highlight. CheckFor and CheckFor3 first call RestoreBalance or
 * RestoreAirBalance, which check units and ranges and fill in whichever of Q, the four
 * temperatures and the two flows the row leaves empty. Their later checks then read those restored
 * values back from the returned checker. The other public checks validate other row layouts
 * directly, and several stop at the first failure. Physical properties come from fresh
 * PhisicFeatureManager instances, where a second argument of 0 selects the hot side and 1 the cold
 * side.
 */
using System;
using System.Linq;
using System.Collections;
using System.Data;
using TalveNex;
using Utility;
using PhisicsDependency;


namespace GalsaVan {
	/// <summary>
	/// Holds no state apart from the shared translator. Every member is static, each check builds
	/// its own managers and solver, and results travel only through return values, the ref error
	/// lists and the ResultChecker passed in.
	/// </summary>
	public class OL_Checker {
		/// <summary>
		/// One translator shared by all checks. Every user-facing message goes through
		/// GetTranslate, or through GetStringOf5Elem, which is passed three text pieces and two
		/// values to combine into one sentence.
		/// </summary>
		private static TranslateErrors m_tr = new TranslateErrors();

		/// <summary>
		/// Converts a volume-based flow to a mass flow per second: Gv times the medium's density,
		/// divided by 1000 and by 3.6. With a density of 1000, a Gv of 3600 gives 1000. The density
		/// is read for the medium identified by Env at temperature T, with side argument 0 for
		/// HeSide.Hot and 1 otherwise. CheckFor5 calls it for water at 32.
		/// </summary>
		private static double GetGV(double Gv, Guid Env, double T, HeSide heSide) {
			PhisicsDependency.PhisicFeatureManager mgr = new PhisicFeatureManager();
			// The index from GetIndexByGuid goes straight into the manager's indexer with no range
			// test, so Env must name a medium the manager knows.
			int EnvInd = mgr.GetIndexByGuid(Env);
			double _ro = mgr[EnvInd].Ro(T, (heSide == HeSide.Hot) ? 0 : 1);
			return Gv * _ro / 1000 / 3.6;
		}


		/// <summary>
		/// Counts how many more values the user must enter for the balance to be solvable, and
		/// marks the empty fields on resultChecker. Each side has three values of its own (T1, T2,
		/// G1 hot; T3, T4, G2 cold) and shares Q. A side with n of its three values empty needs n -
		/// 1 more when n exceeds 1. One extra value is needed when neither Q nor a complete side
		/// supplies the heat load.
		/// </summary>
		private static int FillTB(DataRow drIn, ref ResultChecker resultChecker) {
			int ret = 0;
			int NullNumInHot = 0;
			int NullNumInCold = 0;
			bool bMix = false;

			if (drIn["T1"] == DBNull.Value) NullNumInHot++;
			if (drIn["T2"] == DBNull.Value) NullNumInHot++;
			if (drIn["G1"] == DBNull.Value) NullNumInHot++;
			// bMix becomes true when Q is present or either side has all three values, that is,
			// when some source of the heat load already exists. The counts still include a missing
			// Q, so a side with one own gap and no Q counts as underfilled and gets its fields
			// marked.
			if (NullNumInHot == 0) bMix = true;
			if (drIn["Q"] == DBNull.Value) NullNumInHot++; else bMix = true;

			if (drIn["T3"] == DBNull.Value) NullNumInCold++;
			if (drIn["T4"] == DBNull.Value) NullNumInCold++;
			if (drIn["G2"] == DBNull.Value) NullNumInCold++;
			if (NullNumInCold == 0) bMix = true;
			if (drIn["Q"] == DBNull.Value) NullNumInCold++; else bMix = true;

			bool bIsAdded = false;
			if (NullNumInHot > 1) {
				if (drIn["T1"] == DBNull.Value) resultChecker.AddField("T1");
				if (drIn["T2"] == DBNull.Value) resultChecker.AddField("T2");
				if (drIn["G1"] == DBNull.Value) resultChecker.AddField("G1");
				// Q is highlighted only when nothing supplies the load, and bIsAdded keeps the
				// cold-side block from adding it a second time.
				if (!bMix && drIn["Q"] == DBNull.Value) { resultChecker.AddField("Q"); bIsAdded = true; }
			}
			if (NullNumInCold > 1) {
				if (drIn["T3"] == DBNull.Value) resultChecker.AddField("T3");
				if (drIn["T4"] == DBNull.Value) resultChecker.AddField("T4");
				if (drIn["G2"] == DBNull.Value) resultChecker.AddField("G2");
				if (!bMix && drIn["Q"] == DBNull.Value && !bIsAdded) resultChecker.AddField("Q");
			}

			// Both branches recount the three side values without Q. They differ only in the extra
			// 1 added when no load source exists.
			if (bMix) {
				NullNumInHot = 0;
				if (drIn["T1"] == DBNull.Value) NullNumInHot++;
				if (drIn["T2"] == DBNull.Value) NullNumInHot++;
				if (drIn["G1"] == DBNull.Value) NullNumInHot++;
				if (NullNumInHot > 1) ret = ret + NullNumInHot - 1;

				NullNumInCold = 0;
				if (drIn["T3"] == DBNull.Value) NullNumInCold++;
				if (drIn["T4"] == DBNull.Value) NullNumInCold++;
				if (drIn["G2"] == DBNull.Value) NullNumInCold++;
				if (NullNumInCold > 1) ret = ret + NullNumInCold - 1;
			}
			else {
				NullNumInHot = 0;
				if (drIn["T1"] == DBNull.Value) NullNumInHot++;
				if (drIn["T2"] == DBNull.Value) NullNumInHot++;
				if (drIn["G1"] == DBNull.Value) NullNumInHot++;
				if (NullNumInHot > 1) ret = ret + NullNumInHot - 1;

				NullNumInCold = 0;
				if (drIn["T3"] == DBNull.Value) NullNumInCold++;
				if (drIn["T4"] == DBNull.Value) NullNumInCold++;
				if (drIn["G2"] == DBNull.Value) NullNumInCold++;
				if (NullNumInCold > 1) ret = ret + NullNumInCold - 1;

				// Example: Q, T1, T2 and G2 empty; G1, T3 and T4 given. The hot count is 2 plus Q
				// and the cold count is 1 plus Q, so both exceed 1 and bMix stays false, and T1,
				// T2, Q and G2 are marked. The recount gives hot 2 (adds 1) and cold 1 (adds 0),
				// and this line adds 1, returning 2.
				ret = ret + 1;
			}


			return ret;
		}


		/// <summary>
		/// Checks the fouling margin X under code 56. The minimum is 5 by default. When T1 is
		/// given, the minimum is 5 for T1 above 30 and 0 otherwise, so T1 = 25 accepts X = 0 while
		/// T1 = 40 rejects X = 4. A missing X adds a code 56 entry without detailed text.
		/// </summary>
		private static void ZFactor(DataRow dr, ref ArrayList errorList) {
			string sConst1 = m_tr.GetTranslate("");

			if (dr["X"] != DBNull.Value) {
				double X = (double)dr["X"];
				double fMinX = 5.0;

				if (dr["T1"] != DBNull.Value) {
					double T1 = (double)dr["T1"];
					fMinX = (T1 > 30.0) ? 5 : 0;
				}

				// The error text appends fMinX in its default number format, so the user sees 5 or
				// 0.
				if (X < fMinX) {
					ResultChecker checker = new ResultChecker();
					checker.Code = 56;
					checker.DetailedError = string.Format(m_tr.GetTranslate("Запас поверхности на загрязнение для данного температурного режима должен больше или равен ") + fMinX);
					checker.AddField("X");
					errorList.Add(checker);
				}
			}
			else {
				ResultChecker checker = new ResultChecker();
				checker.Code = 56;
				checker.AddField("X");
				errorList.Add(checker);
			}
		}//ZFactor


		/// <summary>
		/// Looks up the medium index for the Guid stored in column Shell, returning -2 when the
		/// column holds DBNull. With bWeb the fresh manager first receives AddMediumWeb, so the
		/// lookup also covers those added media. Callers either stop on a negative index or fall
		/// back to index 0.
		/// </summary>
		public static int GetShellIndex(DataRow drIn, string Shell, bool bWeb = false) {
			if (drIn[Shell] != DBNull.Value) {
				System.Guid Env = (System.Guid)drIn[Shell];
				PhisicsDependency.PhisicFeatureManager mgr = new PhisicFeatureManager();
				if (bWeb) {
					mgr.AddMediumWeb();
				}
				// The index is relative to this manager's list. Callers that passed bWeb must also
				// call AddMediumWeb on the manager they index with, as CheckFor2Core and CheckFor6
				// do.
				return mgr.GetIndexByGuid(Env);
			}
			return -2;
		}


		/// <summary>
		/// Solves for the hot-side outlet temperature below the saturation temperature ts by Newton
		/// iteration. dh = Q/G is the specific heat the hot stream gives up. right is the part
		/// taken by cooling from t1 down to ts, using air Cp at the mean temperature, plus AirDH at
		/// ts. temp = dh - right is the part left for the liquid between ts and the unknown outlet
		/// temperature.
		/// </summary>
		private static double SolveHotEquation(int ShellHotIndex, double G, double Q, double t1, double ts, double to) {
			double dh = Q / G;
			CombineFeature oCombine = new PhisicFeatureManager().GetCombineFeature(ShellHotIndex);
			PhisicFeature airPh = oCombine.Air;
			PrimaryFeature liquidPh = oCombine.Liquid;
			double right = airPh.Cp((t1 + ts) / 2, 0) * (t1 - ts) + oCombine.AirDH(ts, 1, 0);
			double temp = dh - right;
			double to_old = to;
			double to_new;
			double righ;
			double cpLiquid;
			double po;
			// Each step solves f(to) = Cp((ts + to)/2) * (ts - to) - temp = 0. The derivative with
			// respect to to is Dif_Cp/2 * (ts - to) - Cp, which is cpLiquid. Iteration stops when
			// a step moves less than 0.001 or after 10 steps, and the latest estimate is returned
			// either way. Both callers start at ts - 1.
			for (int i = 0; i < 10; i++) {
				po = (ts + to_old) / 2;
				righ = liquidPh.Cp(po, 0) * (ts - to_old) - temp;
				cpLiquid = (liquidPh.Dif_Cp(po, 0) * (ts - to_old) / 2) - liquidPh.Cp(po, 0);
				to_new = to_old - righ / cpLiquid;
				if (Math.Abs(to_new - to_old) < 0.001) {
					to_old = to_new;
					break;
				}
				else
					to_old = to_new;
			}

			return to_old;
		}

		/// <summary>
		/// Checks the order of inlet and outlet temperatures and stops at the first broken rule,
		/// returning false with its translated message in Error. T1 &gt; T2 and T4 &gt; T3 always
		/// apply. With bForwardFlow, outlets and inlets are compared pairwise (T2 &gt; T4, T1 &gt;
		/// T3). Otherwise each hot temperature is compared with the opposite cold end (T2 &gt; T3,
		/// T1 &gt; T4). Equal values fail every rule.
		/// </summary>
		private static bool Parallelogram(double T1, double T2, double T3, double T4, bool bForwardFlow, out string Error) {
			bool ret = true;
			Error = "";
			ret = ret && T1 > T2;
			if (!ret) {
				Error = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода.");
				return false;
			}
			ret = ret && T4 > T3;
			if (!ret) {
				Error = m_tr.GetTranslate("Температура выхода по холодной стороне должна быть больше чем температура входа.");
				return false;
			}
			// Example: T1 = 90, T2 = 50, T3 = 40, T4 = 60 passes the counter branch (50 > 40, 90 >
			// 60), but the forward branch rejects it because 50 > 60 is false.
			if (bForwardFlow) {
				ret = ret && T2 > T4;
				if (!ret) {
					Error = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
					return false;
				}
				ret = ret && T1 > T3;
				if (!ret) {
					Error = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура входа по холодной стороне.");
					return false;
				}
			}
			else {
				ret = ret && T2 > T3;
				if (!ret) {
					Error = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.");
					return false;
				}
				ret = ret && T1 > T4;
				if (!ret) {
					Error = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
					return false;
				}
			}

			return ret;
		}

		private static bool AirParallelogram(double T1, double T2, double T3, double T4, out string Error) {
			bool ret = true;
			Error = "";

			ret = ret && T1 >= T2;
			if (!ret) {
				Error = m_tr.GetTranslate("Температура входа по горячей стороне должна быть не меньше чем температура выхода.");
				return ret;
			}

			ret = ret && T4 > T3;
			if (!ret) {
				Error = m_tr.GetTranslate("Температура выхода по холодной стороне должна быть больше чем температура входа.");
				return ret;
			}

			ret = ret && T2 > T3;
			if (!ret) {
				Error = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.");
				return ret;
			}

			ret = ret && T1 > T4;
			if (!ret) {
				Error = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
				return ret;
			}

			ret = true;
			return ret;
		}

		/// <summary>
		/// Checks the two pressure losses R1 (code 3) and R2 (code 4) against a range chosen by the
		/// unit Guid in RMeasureId. A missing value adds an entry with no detailed text. A value
		/// whose unit Guid matches none of the branches is accepted unchecked. Both values use the
		/// same unit column and both are always examined, so one call can add two entries.
		/// </summary>
		private static void Pressure(DataRow drIn, ref ArrayList errorList) {
			double mmOfWater_Min = 0.1;
			double mmOfWater_Max = 16;
			// All limits derive from the mmOfWater range of 0.1 to 16. Dividing by 10 gives 0.01
			// to 1.6, and multiplying that by 98067/1000 gives about 0.98067 to 156.9 for the last
			// branch.
			double atm_Min = mmOfWater_Min / 10;
			double atm_Max = mmOfWater_Max / 10;
			double kpa_Min = mmOfWater_Min / 10 * 98067.0 / 1000.0;
			double kpa_Max = mmOfWater_Max / 10 * 98067.0 / 1000.0;

			//Проверка первого давления
			if (drIn["R1"] == DBNull.Value) {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 3;
				resultChecker.AddField("R1");
				errorList.Add(resultChecker);
			}
			else {
				double dP1 = (double)drIn["R1"];
				// RMeasureId is cast without a DBNull test, so it must be filled whenever R1 or R2
				// is.
				Guid RMeasure = (Guid)drIn["RMeasureId"];
				if (RMeasure == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee")) {
					if (dP1 < mmOfWater_Min || dP1 > mmOfWater_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 3;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " м. вод. ст.", mmOfWater_Min, mmOfWater_Max);
						resultChecker.AddField("R1");
						errorList.Add(resultChecker);
					}
				}
				else if (RMeasure == new Guid("c9842a92-38e1-40ef-aded-b7d157e6a8d8") || RMeasure == new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b")) {
					// Two Guids share the atm_ range, and the next branch reuses that same numeric
					// range under a different unit label in its message.
					if (dP1 < atm_Min || dP1 > atm_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 3;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " атм.", atm_Min, atm_Max);
						resultChecker.AddField("R1");
						errorList.Add(resultChecker);
					}
				}
				else if (RMeasure == new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c")) {
					if (dP1 < atm_Min || dP1 > atm_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 3;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " бар.", atm_Min, atm_Max);
						resultChecker.AddField("R1");
						errorList.Add(resultChecker);
					}
				}
				else if (RMeasure == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec")) {
					if (dP1 < kpa_Min || dP1 > kpa_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 3;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " кПа.", kpa_Min, kpa_Max);
						resultChecker.AddField("R1");
						errorList.Add(resultChecker);
					}
				}
			}


			//Проверка второго давления
			if (drIn["R2"] == DBNull.Value) {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 4;
				resultChecker.AddField("R2");
				errorList.Add(resultChecker);
			}
			else {
				// The second loss goes through the same unit dispatch and ranges as the first;
				// only the code and the highlighted field differ.
				double dP2 = (double)drIn["R2"];
				Guid RMeasure = (Guid)drIn["RMeasureId"];

				if (RMeasure == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee")) {
					if (dP2 < mmOfWater_Min || dP2 > mmOfWater_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 4;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " м. вод. ст.", mmOfWater_Min, mmOfWater_Max);
						resultChecker.AddField("R2");
						errorList.Add(resultChecker);
					}
				}
				else if (RMeasure == new Guid("c9842a92-38e1-40ef-aded-b7d157e6a8d8") || RMeasure == new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b")) {
					if (dP2 < atm_Min || dP2 > atm_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 4;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " атм.", atm_Min, atm_Max);
						resultChecker.AddField("R2");
						errorList.Add(resultChecker);
					}
				}
				else if (RMeasure == new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c")) {
					if (dP2 < atm_Min || dP2 > atm_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 4;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " бар.", atm_Min, atm_Max);
						resultChecker.AddField("R2");
						errorList.Add(resultChecker);
					}
				}
				else if (RMeasure == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec")) {
					if (dP2 < kpa_Min || dP2 > kpa_Max) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 4;
						resultChecker.DetailedError = m_tr.GetStringOf5Elem("Потери давления должны находиться в пределах от ", " до ", " кПа.", kpa_Min, kpa_Max);
						resultChecker.AddField("R2");
						errorList.Add(resultChecker);
					}
				}
			}
		}


		private static ResultChecker MaxT(DataRow drIn, ResultChecker resultchecker) {
			ResultChecker retValue = new ResultChecker();
			double T1 = 0;
			if (drIn["T1"] != DBNull.Value) {
				T1 = (double)drIn["T1"];
			}
			else {
				T1 = resultchecker.T1;
			}
			if (T1 > 200) resultchecker.Code = 7;

			return retValue;
		}

		/// <summary>
		/// Same bound checks as TemperatureMode, but the hot-side limits come from combine feature
		/// 0 instead of the row's hot medium. Only EnvironmentColdId is looked up, and a negative
		/// cold index ends the method without adding anything. Violations use code 8 for T1 and T2
		/// and code 9 for T3 and T4, and all of them accumulate.
		/// </summary>
		private static void AirTemperatureMode(DataRow drIn, ref ArrayList errorList, ResultChecker resultchecker) {
			double T1;
			// Each temperature is taken from the row when filled, otherwise from the value
			// RestoreAirBalance stored in resultchecker.
			if (drIn["T1"] != DBNull.Value) {
				T1 = (double)drIn["T1"];
			}
			else {
				T1 = resultchecker.T1;
			}

			double T2;
			if (drIn["T2"] != DBNull.Value) {
				T2 = (double)drIn["T2"];
			}
			else {
				T2 = resultchecker.T2;
			}

			double T3;
			if (drIn["T3"] != DBNull.Value) {
				T3 = (double)drIn["T3"];
			}
			else {
				T3 = resultchecker.T3;
			}

			double T4;
			if (drIn["T4"] != DBNull.Value) {
				T4 = (double)drIn["T4"];
			}
			else {
				T4 = resultchecker.T4;
			}

			int ProcCold = 50;

			int ShellHotIndex = 0;
			int ShellColdIndex = 0;
			ShellHotIndex = 0;
			ShellColdIndex = GetShellIndex(drIn, "EnvironmentColdId", false);
			if (ShellColdIndex < 0) return;

			PhisicFeatureManager mgr = new PhisicFeatureManager();
			CombineFeature Combine = mgr.GetCombineFeature(ShellHotIndex);
			PrimaryFeature ShellHot = Combine.Air;
			PrimaryFeature ShellCold = mgr.GetPrimaryFeature(ShellColdIndex);
			// For a mixed cold medium the percentage is set on the feature before its MinT and
			// MaxT are read, defaulting to 50 when PercentCold is empty. The double is truncated
			// to int, so 45.9 becomes 45.
			if (ShellCold.Mixed) {
				if (drIn["PercentCold"] != DBNull.Value) {
					ProcCold = (int)((double)drIn["PercentCold"]);
				}
				ShellCold.ProcCold = ProcCold;
			}

			//Проверка T1
			if (!resultchecker.T1Restored) {
				if (drIn["T1"] != DBNull.Value && T1 > Combine.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " не может превышать ", " градусов. ", Combine.Name, Combine.MaxT);
					resultChecker.DetailedError = detailedError;
					resultChecker.AddField("T1");
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T1 > Combine.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", Combine.Name, ShellHot.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T1Restored) {
				if (drIn["T1"] != DBNull.Value && T1 < Combine.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " не может быть меньше чем ", " градусов.", Combine.Name, Combine.MinT);
					resultChecker.AddField("T1");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T1 < Combine.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", Combine.Name, Combine.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			//Проверка T2
			if (!resultchecker.T2Restored) {
				if (drIn["T2"] != DBNull.Value && T2 > Combine.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " не может превышать ", " градусов. ", Combine.Name, Combine.MaxT);
					resultChecker.AddField("T2");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T2 > Combine.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", Combine.Name, Combine.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T2Restored) {
				if (drIn["T2"] != DBNull.Value && T2 < Combine.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " не может быть меньше чем ", " градусов. ", Combine.Name, Combine.MinT);
					resultChecker.AddField("T2");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T2 < Combine.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", Combine.Name, Combine.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			//Проверка T3
			if (!resultchecker.T3Restored) {
				if (drIn["T3"] != DBNull.Value && T3 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " не может превышать ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					resultChecker.AddField("T3");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T3 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T3Restored) {
				if (drIn["T3"] != DBNull.Value && T3 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " не может быть меньше чем ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					resultChecker.AddField("T3");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T3 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			//Проверка T4
			if (!resultchecker.T4Restored) {
				if (drIn["T4"] != DBNull.Value && T4 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " не может превышать ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					resultChecker.AddField("T4");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T4 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T4Restored) {
				if (drIn["T4"] != DBNull.Value && T4 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " не может быть меньше чем ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					resultChecker.AddField("T4");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T4 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
		}


		/// <summary>
		/// Checks each of T1..T4 against the MinT and MaxT of its side's medium. Hot-side
		/// violations (T1, T2) get code 8 and cold-side ones (T3, T4) code 9. It runs after
		/// RestoreBalance, so resultchecker supplies the restored values and the TnRestored flags.
		/// Errors accumulate in errorList, and only a missing medium ends the method early.
		/// </summary>
		private static void TemperatureMode(DataRow drIn, ref ArrayList errorList, ResultChecker resultchecker) {
			double T1;
			if (drIn["T1"] != DBNull.Value) {
				T1 = (double)drIn["T1"];
			}
			else {
				T1 = resultchecker.T1;
			}

			double T2;
			if (drIn["T2"] != DBNull.Value) {
				T2 = (double)drIn["T2"];
			}
			else {
				T2 = resultchecker.T2;
			}

			double T3;
			if (drIn["T3"] != DBNull.Value) {
				T3 = (double)drIn["T3"];
			}
			else {
				T3 = resultchecker.T3;
			}

			double T4;
			if (drIn["T4"] != DBNull.Value) {
				T4 = (double)drIn["T4"];
			}
			else {
				T4 = resultchecker.T4;
			}

			int ProcHot = 50;
			int ProcCold = 50;

			int ShellHotIndex = 0;
			int ShellColdIndex = 0;
			// A negative index, such as the -2 that GetShellIndex returns for an empty column,
			// ends the check without adding an error.
			ShellHotIndex = GetShellIndex(drIn, "EnvironmentHotId", false);
			if (ShellHotIndex < 0) return;
			ShellColdIndex = GetShellIndex(drIn, "EnvironmentColdId", false);
			if (ShellColdIndex < 0) return;

			PhisicFeatureManager mgr = new PhisicFeatureManager();
			PrimaryFeature ShellHot = mgr.GetPrimaryFeature(ShellHotIndex);
			PrimaryFeature ShellCold = mgr.GetPrimaryFeature(ShellColdIndex);
			// Mixed media get their percentage before any limit is read, because MinT and MaxT are
			// taken from the same feature instances. An empty percentage leaves the default of 50.
			// The value is truncated to int.
			if (ShellHot.Mixed) {
				if (drIn["PercentHot"] != DBNull.Value) {
					ProcHot = (int)((double)drIn["PercentHot"]);
				}
				ShellHot.ProcHot = ProcHot;
			}
			if (ShellCold.Mixed) {
				if (drIn["PercentCold"] != DBNull.Value) {
					ProcCold = (int)((double)drIn["PercentCold"]);
				}
				ShellCold.ProcCold = ProcCold;
			}

			//Проверка T1
			if (!resultchecker.T1Restored) {
				if (drIn["T1"] != DBNull.Value && T1 > ShellHot.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " не может превышать ", " градусов. ", ShellHot.Name, ShellHot.MaxT);
					resultChecker.DetailedError = detailedError;
					resultChecker.AddField("T1");
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T1 > ShellHot.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", ShellHot.Name, ShellHot.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T1Restored) {
				if (drIn["T1"] != DBNull.Value && T1 < ShellHot.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " не может быть меньше чем ", " градусов. ", ShellHot.Name, ShellHot.MinT);
					resultChecker.AddField("T1");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T1 < ShellHot.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по горячей стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", ShellHot.Name, ShellHot.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			//Проверка T2
			if (!resultchecker.T2Restored) {
				if (drIn["T2"] != DBNull.Value && T2 > ShellHot.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " не может превышать ", " градусов. ", ShellHot.Name, ShellHot.MaxT);
					resultChecker.AddField("T2");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T2 > ShellHot.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", ShellHot.Name, ShellHot.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T2Restored) {
				if (drIn["T2"] != DBNull.Value && T2 < ShellHot.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " не может быть меньше чем ", " градусов. ", ShellHot.Name, ShellHot.MinT);
					resultChecker.AddField("T2");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T2 < ShellHot.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 8;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по горячей стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", ShellHot.Name, ShellHot.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			//Проверка T3
			if (!resultchecker.T3Restored) {
				if (drIn["T3"] != DBNull.Value && T3 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " не может превышать ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					resultChecker.AddField("T3");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T3 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T3Restored) {
				if (drIn["T3"] != DBNull.Value && T3 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " не может быть меньше чем ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					resultChecker.AddField("T3");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T3 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура входа по холодной стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			//Проверка T4
			if (!resultchecker.T4Restored) {
				if (drIn["T4"] != DBNull.Value && T4 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " не может превышать ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					resultChecker.AddField("T4");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T4 > ShellCold.MaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " градусов. ", ShellCold.Name, ShellCold.MaxT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}

			if (!resultchecker.T4Restored) {
				if (drIn["T4"] != DBNull.Value && T4 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " не может быть меньше чем ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					resultChecker.AddField("T4");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (T4 < ShellCold.MinT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 9;
					string detailedError = m_tr.GetStringOf5Elem("Температура выхода по холодной стороне для среды: ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " градусов. ", ShellCold.Name, ShellCold.MinT);
					detailedError += m_tr.GetTranslate(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					resultChecker.DetailedError = detailedError;
					errorList.Add(resultChecker);
				}
			}
		}


		/// <summary>
		/// Checks the design temperature T and that the inlet temperature T1 does not exceed it. T
		/// must lie in 0..200, or in 0..400 when the row's table has a Joint column holding true. A
		/// missing T adds code 60 and stops, since the T1 comparison needs it.
		/// </summary>
		private static void SolutionT(DataRow dr, ref ArrayList errorList, ResultChecker resultchecker) {
			//Проверка второго расчетного температурного напора
			double T = 0;
			if (dr["T"] != DBNull.Value) {
				T = (double)dr["T"];
				double fMinT = 0;
				double fMaxT = 200;

				string sColumnJointName = "Joint";
				// The column test comes first because indexing a DataRow by a column name the
				// table lacks throws. Rows from tables without Joint keep the 200 limit.
				if (dr.Table.Columns[sColumnJointName] != null
					&& dr[sColumnJointName] != DBNull.Value
					&& (bool)dr[sColumnJointName]) {
					fMaxT = 400;
				}

				if (T < fMinT || T > fMaxT) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 60;
					resultChecker.DetailedError = m_tr.GetStringOf5Elem("Расчетная температура должна находиться в переделах от ",
						" до ", " градусов. ", fMinT, fMaxT);
					resultChecker.AddField("T");
					errorList.Add(resultChecker);
				}

			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 60;
				resultChecker.AddField("T");
				errorList.Add(resultChecker);
				return;
			}

			// If T1 was restored, it is read from the checker and the code 61 entry names no
			// field. An entered T1 above T gives code 62, highlighting both T and T1. Example: T =
			// 150 with an entered T1 of 160 yields code 62, while an equal value passes.
			if (resultchecker.T1Restored) {
				if (resultchecker.T1 > T) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 61;
					errorList.Add(resultChecker);
				}
			}
			else {
				if (dr["T1"] != DBNull.Value && (double)dr["T1"] > T) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 62;
					resultChecker.AddField("T");
					resultChecker.AddField("T1");
					errorList.Add(resultChecker);
				}
			}
		}


		/// <summary>
		/// Checks the design temperature against the chosen gasket's MaxT, using code 102. Returns
		/// true and adds nothing when T or GasketMaterialId is empty, or when GetWrapper returns
		/// null. CheckFor2Core and CheckFor6 return at once on false.
		/// </summary>
		private static bool CheckWrapper(DataRow dr, ref ArrayList errorList) {
			bool ret = true;
			if (dr["T"] != DBNull.Value && dr["GasketMaterialId"] != DBNull.Value) {
				double T = (double)(dr["T"]);
				Guid assGuid = (Guid)(dr["GasketMaterialId"]);

				WrapperManager mgr = new WrapperManager();
				Wrapper wrap = mgr.GetWrapper(assGuid);
				if (wrap != null) {

					// T equal to MaxT passes; only a strictly higher T fails.
					ret = T <= wrap.MaxT;
					if (!ret) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 102;
						resultChecker.DetailedError = string.Format(m_tr.GetTranslate("Максимальная расчетная температура для прокладки ")
							+ wrap + wrap.MaxT + m_tr.GetTranslate(" градусов. "));
						resultChecker.AddField("T");
						resultChecker.AddField("GasketMaterialId");
						errorList.Add(resultChecker);
					}

				}//if (wrap != null)
			}
			return ret;
		}

		/// <summary>
		/// Returns the name of the chosen gasket, not its id, or an empty string when no gasket is
		/// chosen. CheckException compares this text with KitConstant names, so an empty result
		/// matches neither of its cases.
		/// </summary>
		private static string GetGasketMaterialId(DataRow dr) {
			if (dr["GasketMaterialId"] == DBNull.Value) return "";
			Guid GasketMaterialId = (Guid)dr["GasketMaterialId"];
			Assortment ass = (new WrapperManager()).GetWrapper(GasketMaterialId);
			return ass.name;
		}

		/// <summary>
		/// Rejects T1 above 50 when the plate material's name equals KitConstant.AISI_304: T1 = 50
		/// passes and 50.1 fails. When PlateMaterialId or T1 is empty, nothing is checked and true
		/// is returned. The material is looked up through a PlaneManager constructed with true.
		/// </summary>
		private static bool Check_AISI304(DataRow dr, ref ArrayList errorList) {
			bool ret = true;
			if (dr["PlateMaterialId"] != DBNull.Value) {
				Guid PlateMaterial = (Guid)dr["PlateMaterialId"];
				Assortment ass = (new PlaneManager(true)).GetPlane(PlateMaterial);
				if ((ass.name == KitConstant.AISI_304)
					&& (dr["T1"] != DBNull.Value)
					&& ((double)dr["T1"]) > 50) {
					ResultChecker resultChecker = new ResultChecker(m_tr.GetStringOf5Elem("Температура входа по греющей стороне при использовании материала ",
						" не должна превышать ", " градусов. ", KitConstant.AISI_304, 50.0), "T1");
					errorList.Add(resultChecker);
					ret = false;
				}
			}
			return ret;
		}


		/// <summary>
		/// Divides the column value by 3.6. Callers multiply by 3.6 again before comparing, so 4500
		/// becomes 1250 and then 4500 again against the 4000 limit.
		/// </summary>
		private static double GetGfromRow(DataRow dr, string field) {
			return (double)dr[field] / 3.6;
		}

		/// <summary>
		/// Builds a new Solver on every call with the given connection string and runs AddWebList
		/// before returning it. Callers index its HotExchangerList with a row's ptoIndex, so stored
		/// indexes must refer to the list as populated here.
		/// </summary>
		private static Solver_Base GetSolverInstance(string connectionString) {
			Solver s = new Solver() { connectionToDbString = connectionString };
			s.AddWebList();
			return s;
		}

		/// <summary>
		/// Rejects two gasket, exchanger and pressure combinations. One is the
		/// KitConstant.NITRIL_140 gasket on exchanger StandartName.HH_62 when GetMaxPowerIndex(P)
		/// is 0. The other is the KitConstant.VITON_200 gasket on HH_42 when that index is 1. Other
		/// gaskets never create a solver. Both callers return the list right after this call
		/// whatever it returns.
		/// </summary>
		private static bool CheckException(DataRow dr, ref ArrayList errorList, string connectionString) {
			bool ret = true;
			string GasketStr = GetGasketMaterialId(dr);
			if (GasketStr == KitConstant.NITRIL_140) {
				Solver_Base solver = GetSolverInstance(connectionString);
				int ptoIndex = (int)dr["ptoIndex"];
				HotExchanger pto = solver.HotExchangerList[ptoIndex] as HotExchanger;
				StandartName standartName = new StandartName();

				if (pto.Name == standartName.HH_62) {
					// P and ptoIndex are read only inside the matched gasket branch, so they need
					// to be filled only for these gasket names.
					double P = (double)dr["P"];

					if (solver.GetMaxPowerIndex(P) == 0) {
						ret = false;
						string error = string.Format(m_tr.GetTranslate("Недопустимо использование теплообменника ") + pto + m_tr.GetTranslate(" c прокладкой ") + GasketStr + m_tr.GetTranslate(" при давлении ") + P + m_tr.GetTranslate(" атм."));
						errorList.Add(new ResultChecker(error));
					}

				}

			}
			else if (GasketStr == KitConstant.VITON_200) {
				Solver_Base solver = GetSolverInstance(connectionString);
				int ptoIndex = (int)dr["ptoIndex"];
				HotExchanger pto = solver.HotExchangerList[ptoIndex] as HotExchanger;
				StandartName standartName = new StandartName();

				if (pto.Name == standartName.HH_42) {
					double P = (double)dr["P"];

					if (solver.GetMaxPowerIndex(P) == 1) {
						ret = false;
						string error = string.Format(m_tr.GetTranslate("Недопустимо использование теплообменника ") + pto + m_tr.GetTranslate(" c прокладкой ") + GasketStr + m_tr.GetTranslate(" при давлении ") + P + m_tr.GetTranslate(" атм."));
						errorList.Add(new ResultChecker(error));
					}

				}
			}
			return ret;
		}


		/// <summary>
		/// Air-side variant of RestoreBalance, where the hot stream passes through saturation. Its
		/// balance is Q = G1 * (cpHot * (T1 - Ts) + dh + cpCold * (Ts - T2)), using the Air and
		/// Liquid parts of combine feature 0, with Ts the saturation temperature. It returns at the
		/// first failure with Code 2 or a specific code. On success it returns Code 1 after storing
		/// the restored values in the checker. The hot medium index stays 0 throughout.
		/// </summary>
		public static ResultChecker RestoreAirBalance(DataRow drIn) {
			ResultChecker resultChecker = new ResultChecker();
			double Q = 0;
			double T1 = 0;
			double T2 = 0;
			double T3 = 0;
			double T4 = 0;
			double G1 = 0;
			double G2 = 0;
			bool bQRestored = false;
			bool bT1Restored = false;
			bool bT2Restored = false;
			bool bT3Restored = false;
			bool bT4Restored = false;
			bool bG1Restored = false;
			bool bG2Restored = false;
			int QMeasureIndex = 0;
			int GMeasureIndex = 0;
			int ShellHotIndex = 0;
			int ShellColdIndex = 0;
			// ProcCold defaults to 50, but a mixed cold medium must still have PercentCold filled,
			// as checked below.
			int ProcCold = 50;

			// Ts and ps are the saturation temperature and pressure; one is taken from the row and
			// the other is derived from it. bTsIsMine records that the user gave Ts, which decides
			// the codes and fields of the saturation errors.
			double Ts = 0;
			double ps = 0;
			bool bTsIsMine = false;


			//Проверка единиц измерения нагрузки, а также 
			//проверка на то существует тепловая нагрузка 
			Utility.QMeasureManager qMeasureMan = new QMeasureManager();
			// QMeasureId is cast without a DBNull test, so it is required even when Q is empty; a
			// restored Q is converted back into this unit.
			Guid gQMeasure = (Guid)drIn["QMeasureId"];
			QMeasureIndex = qMeasureMan.GetIndexByGuid(gQMeasure);

			if (drIn["Q"] != DBNull.Value) {
				Q = (double)drIn["Q"];
				// The limits are defined once and derived for the other units. 0.00086..86 in the
				// case-3 unit gives 1..100000 for case 0, 0.001..100 for case 1 and
				// 860..86,000,000 for case 2.
				double fMinQVisibleGcalh = 0.00086;
				double fMaxQVisibleGcalh = 86;
				double fMinQVisiblekWth = fMinQVisibleGcalh / 860 * 1000000;
				double fMaxQVisiblekWth = fMaxQVisibleGcalh / 860 * 1000000;
				double fMinQVisibleMWth = fMinQVisibleGcalh / 860 * 1000;
				double fMaxQVisibleMWth = fMaxQVisibleGcalh / 860 * 1000;
				double fMinQVisibleKcalh = fMinQVisibleGcalh * 1000000;
				double fMaxQVisibleKcalh = fMaxQVisibleGcalh * 1000000;
				// Each case range-checks and then converts Q to watts. Case 3 multiplies by
				// 1e9/860, so 1 becomes about 1,162,790.7. Case 0 multiplies by 1000, case 1 by
				// 1e6, and case 2 by 1000/860. Any other index leaves Q as entered and skips the
				// range check.
				switch (QMeasureIndex) {
					case 3: //Гкал/ч
						if (Q < fMinQVisibleGcalh || Q > fMaxQVisibleGcalh) {
							resultChecker.Code = 2;
							resultChecker.DetailedError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " Гкал/ч.", fMinQVisibleGcalh, fMaxQVisibleGcalh);
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q = (Q / 860) * Math.Pow(10, 9);
						break;
					case 0: //кВт
						if (Q < fMinQVisiblekWth || Q > fMaxQVisiblekWth) {
							resultChecker.Code = 2;
							resultChecker.DetailedError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " кВт.", Math.Round(fMinQVisiblekWth, 1), Math.Round(fMaxQVisiblekWth, 1));
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q *= 1000;
						break;
					case 1: //МВт
						if (Q < fMinQVisibleMWth || Q > fMaxQVisibleMWth) {
							resultChecker.Code = 2;
							resultChecker.DetailedError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " МВт.", Math.Round(fMinQVisibleMWth, 1), Math.Round(fMaxQVisibleMWth, 1));
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q *= 1000000;
						break;
					case 2: //ккал/ч
						if (Q < fMinQVisibleKcalh || Q > fMaxQVisibleKcalh) {
							resultChecker.Code = 2;
							resultChecker.DetailedError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " ккал/ч.", fMinQVisibleKcalh, fMaxQVisibleKcalh);
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q = (Q / 860) * 1000;
						break;
					default:
						break;
				}

				// From here on, bQRestored means Q is known, whether entered or later computed.
				bQRestored = true;
			}

			//проверка на столько значений на температур?
			int dCount1 = 0, dCount2 = 0;
			// dCount1 counts known hot-side values and dCount2 cold-side ones. The flows G1 and G2
			// are added later, so a count reaches 3 only when its side is complete. Each
			// bTnRestored flag here means the value is known, first from entry and later from
			// solving.
			if (drIn["T1"] != DBNull.Value) {
				T1 = (double)drIn["T1"];
				bT1Restored = true;
				dCount1++;
			}

			if (drIn["T2"] != DBNull.Value) {
				T2 = (double)drIn["T2"];
				bT2Restored = true;
				dCount1++;
			}

			if (drIn["T3"] != DBNull.Value) {
				T3 = (double)drIn["T3"];
				bT3Restored = true;
				dCount2++;
			}

			if (drIn["T4"] != DBNull.Value) {
				T4 = (double)drIn["T4"];
				bT4Restored = true;
				dCount2++;
			}

			//Проверка порядка температур
			if (bT1Restored && bT2Restored && bT3Restored && bT4Restored) {
				// With all four temperatures present, the rules are tested in order and only the
				// first failure is reported, with the pair involved highlighted. T1 equal to T2 is
				// accepted here, unlike in RestoreBalance; all other comparisons are strict.
				string er = "";
				bool b = true;
				b = b && T1 >= T2;
				if (!b) {
					er = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода.");
					resultChecker.AddField("T1");
					resultChecker.AddField("T2");
				}
				else {
					b = b && T4 > T3;
					if (!b) {
						er = m_tr.GetTranslate("Температура выхода по холодной стороне должна быть больше чем температура входа.");
						resultChecker.AddField("T3");
						resultChecker.AddField("T4");
					}
					else {
						b = b && T2 > T3;
						if (!b) {
							er = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.");
							resultChecker.AddField("T2");
							resultChecker.AddField("T3");
						}
						else {
							b = b && T1 > T4;
							if (!b) {
								er = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
								resultChecker.AddField("T1");
								resultChecker.AddField("T4");
							}
						}
					}
				}

				if (!b) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = er;
					return resultChecker;
				}

			}
			else { //if (bT1Restored && bT2Restored && bT3Restored && bT4Restored)  

				// With some temperatures missing, only pairs where both values are known are
				// compared, and these tests are looser. T2 may equal T1 and T3 may equal T2, while
				// T3 must stay below T4. Example: T1 = 150, T2 = 150, T3 empty and T4 = 90 passes.
				if (bT1Restored && bT2Restored && T2 > T1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Невозможно свести баланс, температура входа по горячей стороне должна быть не меньше чем температура выхода.");
					resultChecker.AddField("T1");
					resultChecker.AddField("T2");
					return resultChecker;
				}

				if (bT2Restored && bT3Restored && T3 > T2) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.");
					resultChecker.AddField("T2");
					resultChecker.AddField("T3");
					return resultChecker;
				}

				if (bT3Restored && bT4Restored && T3 >= T4) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Невозможно свести баланс, температура выхода по холодной стороне должна быть больше чем температура входа.");
					resultChecker.AddField("T3");
					resultChecker.AddField("T4");
					return resultChecker;
				}

				if (bT1Restored && bT4Restored && T4 > T1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
					resultChecker.AddField("T1");
					resultChecker.AddField("T4");
					return resultChecker;
				}
			}


			//GMeasureIndex
			Guid gGMeasure = (Guid)drIn["GMeasureId"];
			// GMeasureId (required) selects how flows are converted. The first Guid gives index 0
			// (divide by 3.6), the second index 1 (times density, /1000, /3.6), and the third
			// index 3 (used as is). Any other Guid gives index 2 (times density, /3,600,000).
			if (gGMeasure == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd")) {
				GMeasureIndex = 0;
			}
			else if (gGMeasure == new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4")) {
				GMeasureIndex = 1;
			}
			else if (gGMeasure == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38")) {
				GMeasureIndex = 3;
			}
			else {
				GMeasureIndex = 2; //кг/ч
			}


			ShellColdIndex = 0;
			// A missing or unknown cold medium falls back to index 0 instead of failing.
			ShellColdIndex = GetShellIndex(drIn, "EnvironmentColdId", false);
			if (ShellColdIndex < 0) {
				ShellColdIndex = 0;
			}

			PhisicFeatureManager mgr = new PhisicFeatureManager();
			PrimaryFeature Liquid = mgr.GetPrimaryFeature(ShellColdIndex);
			// For a mixed cold medium, PercentCold is required (code 11) and must lie within the
			// feature's MinProc..MaxProc after truncation to int. The value is set on this
			// instance and again on each cold feature fetched later.
			if (Liquid.Mixed) {
				if (drIn["PercentCold"] != DBNull.Value) {
					ProcCold = (int)((double)drIn["PercentCold"]);
					if (ProcCold > Liquid.MaxProc || ProcCold < Liquid.MinProc) {
						resultChecker.Code = 11;
						resultChecker.DetailedError = m_tr.GetTranslate("Процентное содержание для среды ") + Liquid + m_tr.GetTranslate(" находится в пределах от ") + Liquid.MinProc + m_tr.GetTranslate(" до ") + Liquid.MaxProc + " %.";
						resultChecker.AddField("PercentCold");
						return resultChecker;
					}
					Liquid.ProcCold = ProcCold;
				}
				else {
					resultChecker.Code = 11;
					resultChecker.AddField("PercentCold");
					return resultChecker;
				}
			}

			//Проверка давления
			double P = 0;
			// P is required (code 63) whatever else is given, because the saturation checks below
			// compare it with ps.
			if (drIn["P"] != DBNull.Value) {
				P = (double)drIn["P"];
			}
			else {
				resultChecker.Code = 63;
				resultChecker.AddField("P");
				return resultChecker;
			}

			//Перевод в кгс см2
			if (drIn.Table.Columns["SaturationTemp"] != null
				&& drIn["SaturationTemp"] != DBNull.Value) {
				// A given SaturationTemp must lie in 90..200 (code 64). The saturation pressure ps
				// is then derived from it with AirPs of combine feature 0.
				CombineFeature cf = mgr.GetCombineFeature(0);
				Ts = (double)drIn["SaturationTemp"];
				bTsIsMine = true;
				if (Ts < 90 || Ts > 200) {
					resultChecker.Code = 64;
					resultChecker.AddField("SaturationTemp");
					return resultChecker;
				}
				ps = cf.AirPs(Ts);

				string sStreamPressColumnName = "PMeasureId";
				// After every branch P is divided by 98067. Net effect per unit: the first Guid
				// gives P * 1000 / 98067, the second gives P / 10, and every other Guid leaves P
				// unchanged.
				if (drIn.Table.Columns[sStreamPressColumnName] != null
					&& drIn[sStreamPressColumnName] != DBNull.Value) {
					Guid gPressMeasure = (Guid)drIn[sStreamPressColumnName];
					Guid Mpa = new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");
					Guid At = new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee");
					Guid Bar = new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c");
					Guid Ati = new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2");
					// Example under the first Guid: P = 600 becomes 600000, and after the shared
					// division about 6.12.
					if (Mpa == gPressMeasure) {
						P = P * 1000; //from KPa to Pa
					}
					else if (At == gPressMeasure) {
						P = (P / 10) * 98067; //from mmWater to Pa
					}
					else if (Ati == gPressMeasure) {
						P = (P) * 98067;   //from Atm to Pa
					}
					else if (Bar == gPressMeasure) {
						P = (P) * 98067;   //from Bar to Pa
					}
					else {
						P = P * 98067;   //from konST to Pa
					}
					P = P / 98067;   //from Pa to  konST
				}

				// After conversion P must lie in 1..40, and ps derived from Ts may not exceed it
				// (code 65).
				if (P < 1.0 || P > 40.0) {
					resultChecker.Code = 63;
					resultChecker.DetailedError = m_tr.GetTranslate("Расчетное давление должно находиться в пределах от 1 до 40 кгс/см2");
					resultChecker.AddField("P");
					return resultChecker;
				}

				if (ps > P) {
					resultChecker.Code = 65;
					return resultChecker;
				}
			}
			else if (drIn.Table.Columns["StreamPress"] != null
				&& drIn["StreamPress"] != DBNull.Value) {
				// Otherwise a given StreamPress is taken as ps, and Ts is derived from it with
				// AirTs. A ps above P fails with code 66.
				CombineFeature cf = mgr.GetCombineFeature(0);
				ps = (double)drIn["StreamPress"];
				bTsIsMine = false;
				Ts = cf.AirTs(ps);

				if (ps > P) {
					resultChecker.Code = 66;
					return resultChecker;
				}
			}
			else {
				// With neither SaturationTemp nor StreamPress filled the balance cannot proceed,
				// and code 15 highlights both. A table lacking one of these columns is treated as
				// if the column were empty.
				resultChecker.Code = 15;
				resultChecker.AddField("SaturationTemp");
				resultChecker.AddField("StreamPress");
				return resultChecker;
			}

			// Ts is rounded with Convert.ToInt32 (to nearest, halves to even) before comparing.
			// For example, Ts = 133.6 becomes 134, so an entered T1 of 133.8 is rejected with code
			// 16, or code 18 when Ts came from ps.
			if (bT1Restored && Convert.ToInt32(Ts) > T1) {
				if (bTsIsMine) {
					resultChecker.Code = 16;
					resultChecker.AddField("T1");
					resultChecker.AddField("SaturationTemp");
				}
				else {
					resultChecker.Code = 18;
					resultChecker.AddField("T1");
					resultChecker.AddField("StreamPress");
				}
				return resultChecker;
			}

			// An entered T2 may not exceed the rounded Ts either, giving code 17 or 19 depending
			// on where Ts came from.
			if (bT2Restored && T2 > Convert.ToInt32(Ts)) {
				if (bTsIsMine) {
					resultChecker.Code = 17;
					resultChecker.AddField("T1");
					resultChecker.AddField("SaturationTemp");
				}
				else {
					resultChecker.Code = 19;
					resultChecker.AddField("T1");
					resultChecker.AddField("StreamPress");
				}
				return resultChecker;
			}

			//G1 check begin
			if (drIn["G1"] != DBNull.Value) {
				// G1 is converted according to GMeasureIndex. For indexes 1 and 2 the density
				// comes from the Air density function at (T1 + Ts)/2, with T1 still 0 when it was
				// not entered. A WaterAirRo function first gets its P set to ps.
				G1 = (double)drIn["G1"];

				if (GMeasureIndex == 0) {
					G1 = G1 / 3.6; //from кг/ч to кг/с
				}
				else if (GMeasureIndex == 1) {
					IDependency roFunc = mgr.GetCombineFeature(0).Air.GetRo();
					if (roFunc is WaterAirRo) {
						(roFunc as WaterAirRo).P = ps;
					}

					double roS = roFunc.Value((T1 + Ts) / 2);
					G1 = G1 * roS / 1000 / 3.6; //from л/ч to кг/с
				}
				else if (GMeasureIndex == 2) {
					IDependency roFunc = mgr.GetCombineFeature(0).Air.GetRo();
					if (roFunc is WaterAirRo) {
						(roFunc as WaterAirRo).P = ps;
					}

					double roS = roFunc.Value((T1 + Ts) / 2);
					G1 = G1 * roS / 3600000; //from м3/ч to кг/с					
				}

				// The range 0.1..52 is tested on G1 * 3.6, which for index 0 is the value as
				// entered and for the other indexes is the converted flow times 3.6. Example:
				// index 0 with G1 = 60 gives 16.67 internally and 60 for the check, failing the 52
				// limit.
				double fMinG1 = 0.1;
				double fMaxG1 = 52;
				double fMinG1Visible = G1 * 3.6;

				if (fMinG1Visible < fMinG1 || fMinG1Visible > fMaxG1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetStringOf5Elem("Расход пара должен находиться в пределах от ", " до ", " т/ч.", fMinG1, fMaxG1);
					resultChecker.AddField("G1");
					return resultChecker;
				}
				bG1Restored = true;
				dCount1++;
			}

			//G2 check begin
			if (drIn["G2"] != DBNull.Value) {
				G2 = (double)drIn["G2"];

				if (GMeasureIndex == 0) {
					G2 = G2 / 3.6; //from кг/ч to кг/с
				}
				else if (GMeasureIndex == 1) {
					// Cold-side density uses the cold medium at (T3 + T4)/2 with side argument 1,
					// after ProcCold is set on this fresh instance. Missing temperatures enter
					// that mean as 0.
					PrimaryFeature liq = mgr.GetPrimaryFeature(ShellColdIndex);
					liq.ProcCold = ProcCold;
					double roV = liq.Ro((T3 + T4) / 2, 1);
					G2 = G2 * roV / 1000 / 3.6; //from л/ч to кг/с
				}
				else if (GMeasureIndex == 2) {
					PrimaryFeature liq = mgr.GetPrimaryFeature(ShellColdIndex);
					liq.ProcCold = ProcCold;
					double roV = liq.Ro((T3 + T4) / 2, 1);
					G2 = G2 * roV / 3600000; //from м3/ч to кг/с
				}

				// Cold flow must lie in 0.25..4000 on the same times-3.6 scale. Passing counts G2
				// as known.
				double fMinG2 = 0.25;
				double fMaxG2 = 4000;
				double fMinG2Visible = G2 * 3.6;

				if (fMinG2Visible < fMinG2 || fMinG2Visible > fMaxG2) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetStringOf5Elem("Расход теплоносителя должен находиться в пределах от ", " до ", " т/ч.", fMinG2, fMaxG2);
					resultChecker.AddField("G2");
					return resultChecker;
				}
				bG2Restored = true;
				dCount2++;
			}

			// Case one means the hot side is determinable. When Q is given and the hot side is
			// complete, the given values must agree within 1 percent, that is 100 * |side balance
			// - Q| / Q < 1, or code 2 is returned.
			bool bIsCheckedCaseOne = false;
			if (bQRestored && dCount1 == 3) {
				CombineFeature cf = mgr.GetCombineFeature(0);
				PrimaryFeature liq = cf.Liquid;
				PhisicFeature air = cf.Air;
				double tHot1 = T1;
				double tHot2 = T2;
				double tCold2 = Ts;

				double cpHot = air.Cp((tHot1 + tCold2) / 2, 0);
				double cpCold = liq.Cp((tCold2 + tHot2) / 2, 0);

				double dh = cf.AirDH(Ts, 1, 0);
				// Example: with Q = 100000, a computed side of 100800 is 0.8 percent off and
				// accepted, while 101500 is 1.5 percent off and rejected.
				double left = Math.Abs(G1 * (cpHot * (tHot1 - tCold2) + dh + cpCold * (tCold2 - tHot2)) - Q);
				if (100 * left / Q < 1) {
					bIsCheckedCaseOne = true;
				}
				else {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по горячему контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}
			} //if (bQRestored && dCount1 == 3) Здесь обсчитывается случай теплового баланса, когда констатируется Q

			// Otherwise the hot side counts as solvable if it is complete, or if it has two of its
			// three values and the load is known from Q or from a complete cold side.
			if (!bIsCheckedCaseOne) bIsCheckedCaseOne = (dCount1 == 3
				|| ((bQRestored || dCount2 == 3) && dCount1 == 2));

			if (!bIsCheckedCaseOne) {
				resultChecker.Code = 2;
				// FillTB marks the empty fields on the same checker and returns how many more
				// values are needed; that number goes into the message.
				int n = FillTB(drIn, ref resultChecker);
				string detailedError = string.Format(m_tr.GetTranslate("Необходимо заполнить как минимум ") + n + m_tr.GetTranslate(" значения (-ие, -ий) в выделенных полях."));
				resultChecker.DetailedError = detailedError;
				return resultChecker;
			}

			bool bIsCheckedCaseTwo = false;
			// Case two is the cold-side counterpart, with balance Q = Cp((T3 + T4)/2) * G2 * (T4 -
			// T3) and the same 1 percent test when both Q and a complete cold side are given.
			if (bQRestored && dCount2 == 3) {
				double left = Math.Abs(mgr.GetPrimaryFeature(ShellColdIndex).Cp((T3 + T4) / 2, 1) * G2 * (T4 - T3) - Q);
				if (100 * left / Q < 1) {
					bIsCheckedCaseTwo = true;
				}
				else {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по холодному контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}
			}

			if (!bIsCheckedCaseTwo) bIsCheckedCaseTwo = (dCount2 == 3 ||
				((bQRestored || dCount1 == 3) && dCount2 == 2));

			if (!bIsCheckedCaseTwo) {
				resultChecker.Code = 2;
				int n = FillTB(drIn, ref resultChecker);
				string detailedError = string.Format(m_tr.GetTranslate("Необходимо заполнить как минимум ") + n + m_tr.GetTranslate(" значения (-ие, -ий) в выделенных полях."));
				resultChecker.DetailedError = detailedError;
				return resultChecker;
			}


			//Восстановление теплового баланса
			if (!bQRestored) {
				// Q is computed from whichever side is complete. When the hot side is not
				// complete, the case tests above guarantee a complete cold side, so the else
				// branch always has T3, T4 and G2.
				if (dCount1 == 3) {
					CombineFeature cf = mgr.GetCombineFeature(0);
					PrimaryFeature liq = cf.Liquid;
					PhisicFeature air = cf.Air;
					double tHot1 = T1;
					double tHot2 = T2;
					double tCold2 = Ts;

					double cpHot = air.Cp((tHot1 + tCold2) / 2, 0);
					double cpCold = liq.Cp((tCold2 + tHot2) / 2, 0);

					double dh = cf.AirDH(Ts, 1, 0);
					Q = G1 * (cpHot * (tHot1 - tCold2) + dh + cpCold * (tCold2 - tHot2));
				}
				else {
					Q = mgr.GetPrimaryFeature(ShellColdIndex).Cp((T3 + T4) / 2, 1) * G2 * (T4 - T3);
				}

				//Перевод Q в заданную величину
				if (QMeasureIndex == 0) {
					// The restored Q is converted back to the row's unit: index 0 divides by 1000,
					// index 1 by 1e6, index 2 multiplies by 0.86, and anything else by 860/1e9.
					// For example, 100000 W becomes 100 for index 0 and 86000 for index 2.
					resultChecker.Q = Q / 1000.0; //от Вт до кВт
				}
				else if (QMeasureIndex == 1) {
					resultChecker.Q = Q / 1000000.0; //от Вт до МВт
				}
				else if (QMeasureIndex == 2) {
					resultChecker.Q = Q * 0.86;//from Вт to ккал/ч
				}
				else {
					resultChecker.Q = Q * 860.0 / Math.Pow(10, 9);
				}
				resultChecker.QRestored = true;
				bQRestored = true;
			}

			//Восстановление G1 и G2
			if (bIsCheckedCaseOne) {
				// At most one of G1, T1 and T2 is missing here, since case one needs at least two
				// of them. G1 is Q divided by the per-kilogram heat of the hot side, and it is
				// stored without converting back to the row's flow unit.
				if (!bG1Restored) {
					CombineFeature cf = new PhisicFeatureManager().GetCombineFeature(0);
					PrimaryFeature liq = cf.Liquid;
					PhisicFeature air = cf.Air;
					double tHot1 = T1;
					double tHot2 = T2;
					double tCold2 = Ts;

					double cpHot = air.Cp((tHot1 + tCold2) / 2, 0);
					double cpCold = liq.Cp((tCold2 + tHot2) / 2, 0);

					double dh = cf.AirDH(Ts, 1, 0);
					G1 = Q / (cpHot * (tHot1 - tCold2) + dh + cpCold * (tCold2 - tHot2));
					resultChecker.G1 = G1;
					resultChecker.G1Restored = true;
					bG1Restored = true;
				}

				// T1 is found by Newton iteration on Cp_air((t1 + Ts)/2) * (t1 - Ts) = Q/G1 -
				// (liquid heat from Ts to T2 + AirDH). It starts at Ts + 1 and runs at most 10
				// steps with a 0.001 tolerance. The derivative cpAir is Dif_Cp/2 * (t1 - Ts) + Cp.
				if (!bT1Restored) {
					CombineFeature cf = new PhisicFeatureManager().GetCombineFeature(0);
					PhisicFeature liq = cf.Liquid;
					PrimaryFeature air = cf.Air;
					double tCold2 = Ts;
					double rightPart = Q / G1;
					double next = (liq.Cp((tCold2 + T2) / 2, 0) * (tCold2 - T2)) + cf.AirDH(tCold2, 1, 0);
					double temp = rightPart - next;
					double t1_temp = tCold2 + 1;
					for (int i = 0; i < 10; i++) {
						double po = (t1_temp + tCold2) / 2;
						double righ = air.Cp(po, 0) * (t1_temp - tCold2) - temp;
						double cpAir = (air.Dif_Cp(po, 0) * (t1_temp - tCold2) / 2) + air.Cp(po, 0);
						double t1_new = t1_temp - righ / cpAir;
						if (Math.Abs(t1_new - t1_temp) < 0.001) {
							t1_temp = t1_new;
							break;
						}
						else
							t1_temp = t1_new;
					}

					T1 = t1_temp;
					resultChecker.T1 = T1;
					resultChecker.T1Restored = true;
					bT1Restored = true;
				}

				if (!bT2Restored) {
					// T2 comes from SolveHotEquation, starting at Ts - 1 and using the T1 that was
					// entered or just solved.
					T2 = SolveHotEquation(ShellHotIndex, G1, Q, T1, Ts, Ts - 1);
					resultChecker.T2 = T2;
					resultChecker.T2Restored = true;
					bT2Restored = true;
				}
			}


			if (bIsCheckedCaseTwo) {
				if (!bG2Restored) {
					// G2 is Q divided by Cp times the cold temperature rise, evaluated at the mean
					// of the known T3 and T4.
					double cpCold = mgr.GetPrimaryFeature(ShellColdIndex).Cp((T3 + T4) / 2, 1);
					G2 = Q / (cpCold * (T4 - T3));
					resultChecker.G2 = G2;
					resultChecker.G2Restored = true;
					bG2Restored = true;
				}

				// T3 is refined by five fixed-point rounds of T3 = T4 - Q/(cp * G2), re-reading cp
				// at the new mean each time and starting with cp at T4. Example: Q = 100000, G2 =
				// 2 and cp = 4190 give a rise of about 11.93, so T4 = 70 yields T3 of about 58.07
				// before cp is refreshed near 64.
				if (!bT3Restored) {
					PrimaryFeature oPrim = mgr.GetPrimaryFeature(ShellColdIndex);
					double cpCold = oPrim.Cp(T4, 1);

					for (int i = 0; i < 5; i++) {
						T3 = T4 - Q / (cpCold * G2);
						cpCold = oPrim.Cp((T3 + T4) / 2, 1);
					}
					resultChecker.T3 = T3;
					resultChecker.T3Restored = true;
					bT3Restored = true;
				}

				if (!bT4Restored) {
					PrimaryFeature oPrim = mgr.GetPrimaryFeature(ShellColdIndex);
					// T4 uses the mirror of the T3 loop, starting with cp at T3.
					double cpCold = oPrim.Cp(T3, 1);

					for (int i = 0; i < 5; i++) {
						T4 = (Q / (cpCold * G2)) + T3;
						cpCold = oPrim.Cp((T3 + T4) / 2, 1);
					}
					resultChecker.T4 = T4;
					resultChecker.T4Restored = true;
					bT4Restored = true;
				}
			}

			//Check all results
			if (bIsCheckedCaseOne && bIsCheckedCaseTwo) {
				// With both sides solvable, both balances are recomputed from the final values. A
				// result that misses the 1 percent tolerance, for example after the fixed
				// iterations above, is reported here with code 2.
				double leftPart = Math.Abs(mgr.GetPrimaryFeature(ShellColdIndex).Cp((T3 + T4) / 2, 1) * G2 * (T4 - T3) - Q);
				if (100 * leftPart / Q >= 1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по холодному контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}

				CombineFeature cf = mgr.GetCombineFeature(0);
				PrimaryFeature liq = cf.Liquid;
				PhisicFeature air = cf.Air;
				double tHot1 = T1;
				double tHot2 = T2;
				double tCold2 = Ts;

				double cpHot = air.Cp((tHot1 + tCold2) / 2, 0);
				double cpCold = liq.Cp((tCold2 + tHot2) / 2, 0);
				double dh = cf.AirDH(Ts, 1, 0);

				leftPart = Math.Abs(G1 * (cpHot * (tHot1 - tCold2) + dh + cpCold * (tCold2 - tHot2)) - Q);
				if (100 * leftPart / Q >= 1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по горячему контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}
			}

			if (bIsCheckedCaseOne && !bIsCheckedCaseTwo && dCount2 == 2) {//Конкретно холодный контур рестарт
				PrimaryFeature liq = mgr.GetPrimaryFeature(ShellColdIndex);
				liq.ProcCold = ProcCold;
				double cpCold = liq.Cp((T3 + T4) / 2, 1);

				if (!bG2Restored) {
					G2 = Q / (cpCold * (T4 - T3));

					if (GMeasureIndex == 0) {
						resultChecker.G2 = G2 * 3.6;
					}
					else if (GMeasureIndex == 1) {
						double ro = liq.Ro((T1 + T2) / 2, 0);
						resultChecker.G2 = G2 / ro * 3600;
					}
					else if (GMeasureIndex == 2) {
						double ro = liq.Ro((T1 + T2) / 2, 0);
						resultChecker.G2 = G2 / ro * 3600000;
					}
					else {
						resultChecker.G2 = G2;
					}
					resultChecker.G2Restored = true;
				}

				if (!bT3Restored) {
					for (int i = 0; i < 5; i++) {
						T3 = T4 - Q / (cpCold * G2);
						cpCold = liq.Cp((T3 + T4) / 2, 1);
					}

					resultChecker.T3 = T3;
					resultChecker.T3Restored = true;
				}

				if (!bT4Restored) {
					for (int i = 0; i < 5; i++) {
						T4 = (Q / (cpCold * G2)) + T3;
						cpCold = liq.Cp((T3 + T4) / 2, 1);
					}

					resultChecker.T4 = T4;
					resultChecker.T4Restored = true;
				}

			}

			if (!bIsCheckedCaseOne && dCount1 == 2 && bIsCheckedCaseTwo) {//Конкретно горячий контур рестарт

				CombineFeature cf = mgr.GetCombineFeature(0);
				PrimaryFeature liq = cf.Liquid;
				PrimaryFeature air = cf.Air;
				double tHot1 = T1;
				double tHot2 = T2;
				double tCold2 = Ts;

				double cpHot = air.Cp((tHot1 + tCold2) / 2, 0);
				double cpCold = liq.Cp((tCold2 + tHot2) / 2, 0);
				double dH = cf.AirDH(Ts, 1, 0);

				if (!bG1Restored) {
					G1 = Q / (cpHot * (tHot1 - tCold2) + dH + cpCold * (tCold2 - tHot2));

					if (GMeasureIndex == 0) {
						resultChecker.G1 = G1 * 3.6;
					}
					else if (GMeasureIndex == 1) {
						IDependency roFunc = air.GetRo();
						if (roFunc is WaterAirRo) {
							(roFunc as WaterAirRo).P = ps;
						}

						double roAir = roFunc.Value((T1 + Ts) / 2);
						resultChecker.G1 = G1 / roAir * 3600;
					}
					else if (GMeasureIndex == 2) {
						IDependency roFunc = air.GetRo();
						if (roFunc is WaterAirRo) {
							(roFunc as WaterAirRo).P = ps;
						}

						double roAir = roFunc.Value((T1 + Ts) / 2);
						resultChecker.G1 = G1 / roAir * 3600000;
					}
					else {
						resultChecker.G1 = G1;
					}

					resultChecker.G1Restored = true;
				}

				if (!bT1Restored) {
					cf = mgr.GetCombineFeature(0);
					PhisicFeature oLiq = cf.Liquid;
					PrimaryFeature oAir = cf.Air;
					double tCold2_TS = Ts;
					double rightPart_TS = Q / G1;
					double next_TS = (oLiq.Cp((tCold2_TS + tHot2) / 2, 0) * (tCold2_TS - tHot2)) + cf.AirDH(tCold2_TS, 1, 0);
					double temp_TS = rightPart_TS - next_TS;
					double t1_temp = tCold2_TS + 1;
					for (int i = 0; i < 10; i++) {
						double po = (t1_temp + tCold2_TS) / 2;
						double righ = oAir.Cp(po, 0) * (t1_temp - tCold2_TS) - temp_TS;
						double cpAir = (oAir.Dif_Cp(po, 0) * (t1_temp - tCold2_TS) / 2) + oAir.Cp(po, 0);
						double t1_new = t1_temp - righ / cpAir;
						if (Math.Abs(t1_new - t1_temp) < 0.001) {
							t1_temp = t1_new;
							break;
						}
						else
							t1_temp = t1_new;
					}

					T1 = t1_temp;
					resultChecker.T1 = T1;
					resultChecker.T1Restored = true;
				}

				if (!bT2Restored) {
					T2 = SolveHotEquation(ShellHotIndex, G1, Q, T1, Ts, Ts - 1);
					resultChecker.T2 = T2;
					resultChecker.T2Restored = true;
				}
			}

			// Final order rules on known and restored values, reporting only the first failure: T1
			// > T2, then T1 >= rounded Ts >= T2, then T4 > T3, T2 > T3 and T1 > T4. No field is
			// highlighted, since a restored value may be involved.
			string error = "";
			bool code = true;
			code = T1 > T2;
			if (!code) {
				error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
			}
			else {
				code = T1 >= Convert.ToInt32(Ts);
				if (!code) {
					error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура входа по горячей стороне стала меньше чем температура насыщения пара. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
				}
				else {
					code = Convert.ToInt32(Ts) >= T2;
					if (!code) {
						error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура насыщения пара. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					}
					else {
						code = T4 > T3;
						if (!code) {
							error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по холодной стороне стала меньше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
						}
						else {
							code = T2 > T3;
							if (!code) {
								error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура входа по холодной стороне стала больше чем температура выхода по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
							}
							else {
								code = T1 > T4;
								if (!code) {
									error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по холодной стороне стала больше чем температура входа по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
								}
							}
						}
					}
				}
			}

			if (!code) {
				resultChecker.Code = 2;
				resultChecker.DetailedError = error;
				return resultChecker;
			}

			// Code 1 marks success, and callers treat any Code above 1 as failure.
			resultChecker.Code = 1;
			return resultChecker;
		}


		/// <summary>
		/// Checks the heat-balance inputs for two single-phase sides and fills in what is missing.
		/// The hot side uses Q = Cp_hot((T1 + T2)/2) * G1 * (T1 - T2) and the cold side Q =
		/// Cp_cold((T3 + T4)/2) * G2 * (T4 - T3), with Cp taken from the row's media after mixing
		/// percentages are applied. Each failure returns at once. Restored temperatures and flows
		/// are stored as computed, while Q is converted back to the row's unit.
		/// </summary>
		public static ResultChecker RestoreBalance(DataRow drIn) {
			ResultChecker resultChecker = new ResultChecker();
			double Q = 0;
			double T1 = 0;
			double T2 = 0;
			double T3 = 0;
			double T4 = 0;
			double G1 = 0;
			double G2 = 0;
			bool bT1Restored = false;
			bool bT2Restored = false;
			bool bT3Restored = false;
			bool bT4Restored = false;
			bool bQRestored = false;
			bool bG1Restored = false;
			bool bG2Restored = false;
			int QMeasureIndex = 0;
			int GMeasureIndex = 0;
			int ShellHotIndex = 0;
			int ShellColdIndex = 0;
			// Both percentages default to 50, but mixed media still require theirs to be filled.
			int ProcHot = 50;
			int ProcCold = 50;

			//check 4 temperature
			int dCount1 = 0;
			// dCount1 and dCount2 count the known hot and cold values. They include the flows once
			// those pass their checks, so 3 means a complete side.
			int dCount2 = 0;
			if (drIn["T1"] != DBNull.Value) {
				T1 = (double)drIn["T1"];
				bT1Restored = true;
				dCount1++;
			}

			if (drIn["T2"] != DBNull.Value) {
				T2 = (double)drIn["T2"];
				bT2Restored = true;
				dCount1++;
			}

			if (drIn["T3"] != DBNull.Value) {
				T3 = (double)drIn["T3"];
				bT3Restored = true;
				dCount2++;
			}

			if (drIn["T4"] != DBNull.Value) {
				T4 = (double)drIn["T4"];
				bT4Restored = true;
				dCount2++;
			}

			//Проверка порядка температур
			if (bT1Restored && bT2Restored && bT3Restored && bT4Restored) {
				string er = "";
				bool b = true;
				// Here T1 must be strictly above T2, unlike in the air variant.
				b = b && T1 > T2;
				if (!b) {
					er = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода.");
					resultChecker.AddField("T1");
					resultChecker.AddField("T2");
				}
				else {
					b = b && T4 > T3;
					if (!b) {
						er = m_tr.GetTranslate("Температура выхода по холодной стороне должна быть больше чем температура входа.");
						resultChecker.AddField("T3");
						resultChecker.AddField("T4");
					}
					else {
						b = b && T2 > T3;
						if (!b) {
							er = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.");
							resultChecker.AddField("T2");
							resultChecker.AddField("T3");
						}
						else {
							b = b && T1 > T4;
							if (!b) {
								er = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
								resultChecker.AddField("T1");
								resultChecker.AddField("T4");
							}
						}
					}
				}

				if (!b) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = er;
					return resultChecker;
				}

			}
			else { //if (bT1Restored && bT2Restored && bT3Restored && bT4Restored)  

				// In the partial checks, T2 equal to T1 fails here, while T3 may equal T2.
				if (bT1Restored && bT2Restored && T2 >= T1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода.");
					resultChecker.AddField("T1");
					resultChecker.AddField("T2");
					return resultChecker;
				}

				if (bT2Restored && bT3Restored && T3 > T2) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.");
					resultChecker.AddField("T2");
					resultChecker.AddField("T3");
					return resultChecker;
				}

				if (bT3Restored && bT4Restored && T3 >= T4) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Температура выхода по холодной стороне должна быть больше чем температура входа.");
					resultChecker.AddField("T3");
					resultChecker.AddField("T4");
					return resultChecker;
				}

				if (bT1Restored && bT4Restored && T4 > T1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.");
					resultChecker.AddField("T1");
					resultChecker.AddField("T4");
					return resultChecker;
				}
			}

			//Проверка давления
			if (drIn["P"] == DBNull.Value) {
				resultChecker.Code = 63;
				resultChecker.AddField("P");
				return resultChecker;
			}

			// P is converted by PMeasureId to a common scale before the 1..40 check. Under the
			// first Guid, 500 becomes about 5.10. Under the second, 60 becomes 6. Under any other
			// Guid, or without the column, P stays as entered.
			double P = (double)drIn["P"];

			//Перевод в кгс см2
			string sStreamPressColumnName = "PMeasureId";
			if (drIn.Table.Columns[sStreamPressColumnName] != null
				&& drIn[sStreamPressColumnName] != DBNull.Value) {
				Guid gPressMeasure = (Guid)drIn[sStreamPressColumnName];
				Guid Mpa = new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");
				Guid At = new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee");
				Guid Bar = new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c");
				Guid Ati = new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2");
				if (Mpa == gPressMeasure) {
					P = P * 1000; //from KPa to Pa
				}
				else if (At == gPressMeasure) {
					P = (P / 10) * 98067; //from mmWater to Pa
				}
				else if (Ati == gPressMeasure) {
					P = (P) * 98067;   //from Atm to Pa
				}
				else if (Bar == gPressMeasure) {
					P = (P) * 98067;   //from Bar to Pa
				}
				else {
					P = P * 98067;   //from konST to Pa
				}
				P = P / 98067;   //from Pa to  konST
			}

			if (P < 1.0 || P > 40.0) {
				resultChecker.Code = 63;
				resultChecker.DetailedError = m_tr.GetTranslate("Расчетное давление должно находиться в пределах от 1 до 40 кгс/см2");
				resultChecker.AddField("P");
				return resultChecker;
			}


			//Проверка единиц измерения нагрузки, а также 
			//проверка на то существует тепловая нагрузка 
			Utility.QMeasureManager qMeasureMan = new QMeasureManager();
			// QMeasureId is required even without Q, because a restored Q is converted back into
			// it.
			Guid gQMeasure = (Guid)drIn["QMeasureId"];
			QMeasureIndex = qMeasureMan.GetIndexByGuid(gQMeasure);
			if (drIn["Q"] != DBNull.Value) {
				Q = (double)drIn["Q"];
				double fMinQVisibleGcalh = 0.00086;
				double fMaxQVisibleGcalh = 86;
				double fMinQVisiblekWth = fMinQVisibleGcalh / 860 * 1000000;
				double fMaxQVisiblekWth = fMaxQVisibleGcalh / 860 * 1000000;
				double fMinQVisibleMWth = fMinQVisibleGcalh / 860 * 1000;
				double fMaxQVisibleMWth = fMaxQVisibleGcalh / 860 * 1000;
				// Unlike the air variant, index 1 and any unlisted index fall into the default
				// branch with the case-1 limits. The case-2 branch only requires Q >= 5 and
				// converts with Q / 0.86, so 860 becomes 1000 W.
				switch (QMeasureIndex) {
					case 3: //Гкал/ч
						if (Q < fMinQVisibleGcalh || Q > fMaxQVisibleGcalh) {
							resultChecker.Code = 2;
							string sError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " Гкал/ч.", fMinQVisibleGcalh, fMaxQVisibleGcalh);
							resultChecker.DetailedError = sError;
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q = (Q / 860) * Math.Pow(10, 9);
						break;
					case 0: //кВт
						if (Q < fMinQVisiblekWth || Q > fMaxQVisiblekWth) {
							resultChecker.Code = 2;
							string sError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " кВт.", Math.Round(fMinQVisiblekWth, 1), Math.Round(fMaxQVisiblekWth, 1));
							resultChecker.DetailedError = sError;
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q *= 1000;
						break;
					default: //МВт
						if (Q < fMinQVisibleMWth || Q > fMaxQVisibleMWth) {
							resultChecker.Code = 2;
							// The minimum is rounded to four places, so 0.001 is not displayed as
							// 0.
							string sError = m_tr.GetStringOf5Elem("Тепловая нагрузка должна лежать в пределах от ", " до ", " МВт.", Math.Round(fMinQVisibleMWth, 4), Math.Round(fMaxQVisibleMWth, 1));
							resultChecker.DetailedError = sError;
							resultChecker.AddField("Q");
							return resultChecker;
						}
						Q *= 1000000;
						break;
					case 2: //ккал/ч
						{
							double minQKcal = 5.0;
							if (Q < minQKcal) {
								resultChecker.Code = 2;
								resultChecker.DetailedError = m_tr.GetTranslate("Тепловая нагрузка должна быть больше чем ") + minQKcal + m_tr.GetTranslate(" ккал/ч.");
								resultChecker.AddField("Q");
								return resultChecker;
							}

							Q = Q / 0.86; // Перевод из Kкал/ч в Вт
						}
						break;
				}

				bQRestored = true;
			}

			//GMeasureIndex
			Guid gGMeasure = (Guid)drIn["GMeasureId"];
			// Same Guid-to-index mapping as in RestoreAirBalance: index 0 divides by 3.6, indexes
			// 1 and 2 go through density, and index 3 is used as is.
			if (gGMeasure == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd")) {
				GMeasureIndex = 0;
			}
			else if (gGMeasure == new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4")) {
				GMeasureIndex = 1;
			}
			else if (gGMeasure == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38")) {
				GMeasureIndex = 3;
			}
			else {
				GMeasureIndex = 2; //кг/ч
			}

			//Get shells index
			ShellHotIndex = GetShellIndex(drIn, "EnvironmentHotId", false);
			// Missing or unknown media fall back to index 0 instead of failing.
			if (ShellHotIndex < 0) {
				ShellHotIndex = 0;
			}

			ShellColdIndex = GetShellIndex(drIn, "EnvironmentColdId", false);
			if (ShellColdIndex < 0) ShellColdIndex = 0;

			//Получение среды и количество процентов 
			PhisicFeatureManager mgr = new PhisicFeatureManager();
			PrimaryFeature ShellHot = mgr.GetPrimaryFeature(ShellHotIndex);
			PrimaryFeature ShellCold = mgr.GetPrimaryFeature(ShellColdIndex);

			// Mixed media require a percentage within the feature's MinProc..MaxProc (code 10 hot,
			// 11 cold). The checked value is not stored on these instances; each later calculation
			// fetches a fresh feature and sets ProcHot or ProcCold on it again.
			if (ShellHot.Mixed) {
				if (drIn["PercentHot"] != DBNull.Value) {
					ProcHot = (int)((double)drIn["PercentHot"]);
					if (ProcHot > ShellHot.MaxProc || ProcHot < ShellHot.MinProc) {
						resultChecker.Code = 10;
						resultChecker.DetailedError = m_tr.GetTranslate("Процентное содержание для среды ") + ShellHot.Name + m_tr.GetTranslate(" находится в пределах от ") + ShellHot.MinProc + m_tr.GetTranslate(" до ") + ShellHot.MaxProc + " %.";
						resultChecker.AddField("PercentHot");
						return resultChecker;
					}

				}
				else {
					resultChecker.Code = 10;
					resultChecker.AddField("PercentHot");
					return resultChecker;
				}
			}

			if (ShellCold.Mixed) {
				if (drIn["PercentCold"] != DBNull.Value) {
					ProcCold = (int)((double)drIn["PercentCold"]);
					if (ProcCold > ShellCold.MaxProc || ProcCold < ShellCold.MinProc) {
						resultChecker.Code = 11;
						resultChecker.DetailedError = m_tr.GetTranslate("Процентное содержание для среды ") + ShellCold.Name + m_tr.GetTranslate(" находится в пределах от ") + ShellCold.MinProc + m_tr.GetTranslate(" до ") + ShellCold.MaxProc + " %.";
						resultChecker.AddField("PercentCold");
						return resultChecker;
					}

				}
				else {
					resultChecker.Code = 11;
					resultChecker.AddField("PercentCold");
					return resultChecker;
				}
			}


			//G1 check begin
			if (drIn["G1"] != DBNull.Value) {
				// The hot flow is converted as in the air variant, but the density comes from the
				// hot medium at (T1 + T2)/2 with side argument 0. An empty T1 or T2 counts as 0 in
				// that mean.
				G1 = (double)drIn["G1"];
				if (GMeasureIndex == 0) {
					G1 = G1 / 3.6; //from кг/ч to кг/с
				}
				else if (GMeasureIndex == 1) {
					PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellHotIndex);
					liq.ProcHot = ProcHot;
					double roV = liq.Ro((T1 + T2) / 2, 0);
					G1 = G1 * roV / 1000 / 3.6; //from л/ч to кг/с
				}
				else if (GMeasureIndex == 2) {
					PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellHotIndex);
					liq.ProcHot = ProcHot;
					double roV = liq.Ro((T1 + T2) / 2, 0);
					G1 = G1 * roV / 3600000; //from м3/ч to кг/с
				}

				// Both flows must lie in 0.25..4000 on the times-3.6 scale, so with index 0 the
				// limits apply to the value as entered.
				double fMinG1 = 0.25;
				double fMaxG1 = 4000;
				double fMinG1Visible = G1 * 3.6;

				if (fMinG1Visible < fMinG1 || fMinG1Visible > fMaxG1) {
					resultChecker.Code = 2;
					string sError = m_tr.GetStringOf5Elem("Расход теплоносителя должен находиться в пределах от ", " до ", " т/ч.", fMinG1, fMaxG1);
					resultChecker.DetailedError = sError;
					resultChecker.AddField("G1");
					return resultChecker;
				}
				bG1Restored = true;
				dCount1++;
			}

			//G2 check begin
			if (drIn["G2"] != DBNull.Value) {
				G2 = (double)drIn["G2"];

				if (GMeasureIndex == 0) {
					G2 = G2 / 3.6; //from кг/ч to кг/с
				}
				else if (GMeasureIndex == 1) {
					PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellColdIndex);
					liq.ProcCold = ProcCold;
					double roV = liq.Ro((T3 + T4) / 2, 1);
					G2 = G2 * roV / 1000 / 3.6; //from л/ч to кг/с
				}
				else if (GMeasureIndex == 2) {
					PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellColdIndex);
					liq.ProcCold = ProcCold;
					double roV = liq.Ro((T3 + T4) / 2, 1);
					G2 = G2 * roV / 3600000; //from м3/ч to кг/с
				}

				double fMinG2 = 0.25;
				double fMaxG2 = 4000;
				double fMinG2Visible = G2 * 3.6;

				if (fMinG2Visible < fMinG2 || fMinG2Visible > fMaxG2) {
					resultChecker.Code = 2;
					string sError = m_tr.GetStringOf5Elem("Расход теплоносителя должен находиться в пределах от ", " до ", " т/ч.", fMinG2, fMaxG2);
					resultChecker.DetailedError = sError;
					resultChecker.AddField("G2");
					return resultChecker;
				}
				bG2Restored = true;
				dCount2++;
			}

			bool bIsCheckedCaseOne = false;
			// Hot-side consistency when Q and the whole hot side are given. Example: cp = 4190, G1
			// = 2 and T1 - T2 = 12 give 100560 against Q = 100000, which is 0.56 percent off and
			// accepted.
			if (bQRestored && dCount1 == 3) {
				PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellHotIndex);
				liq.ProcHot = ProcHot;
				double cpHot = liq.Cp((T1 + T2) / 2, 0);
				double left = Math.Abs(cpHot * G1 * (T1 - T2) - Q);
				if (100 * left / Q < 1) {
					bIsCheckedCaseOne = true;
				}
				else {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по горячему контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}
			}

			// Solvable means the side is complete, or it has two of its three values while the
			// load comes from Q or from a complete cold side.
			if (!bIsCheckedCaseOne) bIsCheckedCaseOne = (dCount1 == 3 || ((bQRestored || dCount2 == 3) && dCount1 == 2));

			if (!bIsCheckedCaseOne) {
				resultChecker.Code = 2;
				int n = FillTB(drIn, ref resultChecker);
				string detailedError = string.Format(m_tr.GetTranslate("Необходимо заполнить как минимум ") + n + m_tr.GetTranslate(" значения (-ие, -ий) в выделенных полях."));
				resultChecker.DetailedError = detailedError;
				return resultChecker;
			}

			bool bIsCheckedCaseTwo = false;
			if (bQRestored && dCount2 == 3) {
				PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellColdIndex);
				liq.ProcCold = ProcCold;
				double cpCold = liq.Cp((T3 + T4) / 2, 1);

				double left = Math.Abs(cpCold * G2 * (T4 - T3) - Q);

				if (100 * left / Q < 1) {
					bIsCheckedCaseTwo = true;
				}
				else {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по холодному контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}
			}

			if (!bIsCheckedCaseTwo) bIsCheckedCaseTwo = (dCount2 == 3 || ((bQRestored || dCount1 == 3) && dCount2 == 2));

			if (!bIsCheckedCaseTwo) {
				resultChecker.Code = 2;
				int n = FillTB(drIn, ref resultChecker);
				string detailedError = string.Format(m_tr.GetTranslate("Необходимо заполнить как минимум ") + n + m_tr.GetTranslate(" значения (-ие, -ий) в выделенных полях."));
				resultChecker.DetailedError = detailedError;
				return resultChecker;
			}


			//Восстановление теплового баланса
			if (!bQRestored) {
				// As in the air variant, an incomplete hot side here implies a complete cold side,
				// so the else branch has all cold values.
				if (dCount1 == 3) {
					PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellHotIndex);
					liq.ProcHot = ProcHot;
					Q = liq.Cp((T1 + T2) / 2, 0) * (T1 - T2) * G1;
				}
				else {
					PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellColdIndex);
					liq.ProcCold = ProcCold;
					Q = liq.Cp((T3 + T4) / 2, 1) * (T4 - T3) * G2;
				}

				//Перевод Q в заданную величину
				if (QMeasureIndex == 0) {
					resultChecker.Q = Q / 1000.0; //от Вт до кВт
				}
				else if (QMeasureIndex == 1) {
					resultChecker.Q = Q / 1000000.0; //от Вт до МВт
				}
				else if (QMeasureIndex == 2) {
					resultChecker.Q = Q * 0.86;//from Вт to ккал/ч
				}
				else {
					resultChecker.Q = Q * 860.0 / Math.Pow(10, 9);
				}
				resultChecker.QRestored = true;
				bQRestored = true;
			}

			//Восстановление G1 и G2
			if (bIsCheckedCaseOne) {
				// Cp is read at the mean of the current T1 and T2. A missing one is still 0 at
				// this point, so the first estimate is rough and the loops below refine it.
				PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellHotIndex);
				liq.ProcHot = ProcHot;
				double cpHot = liq.Cp((T1 + T2) / 2, 0);

				if (!bG1Restored) {
					// G1 is stored as computed, without converting back to the row's flow unit.
					G1 = Q / (cpHot * (T1 - T2));
					resultChecker.G1 = G1;
					resultChecker.G1Restored = true;
				}

				// Five rounds of T1 = T2 + Q/(cp * G1), re-reading cp each round. Example: Q =
				// 100000, G1 = 2, cp about 4190 and T2 = 60 give T1 of about 71.93.
				if (!bT1Restored) {
					for (int i = 0; i < 5; i++) {
						T1 = Q / (cpHot * G1) + T2;
						cpHot = liq.Cp((T1 + T2) / 2, 0);
					}

					resultChecker.T1 = T1;
					resultChecker.T1Restored = true;
				}

				if (!bT2Restored) {
					for (int i = 0; i < 5; i++) {
						// The mirror loop solves T2 = T1 - Q/(cp * G1), again with five cp
						// refreshes.
						T2 = T1 - Q / (cpHot * G1);
						cpHot = liq.Cp((T1 + T2) / 2, 0);
					}

					resultChecker.T2 = T2;
					resultChecker.T2Restored = true;
				}
			}



			// The cold side follows the same pattern, with cp starting at the mean of the known or
			// zero T3 and T4 and refined by the loops.
			if (bIsCheckedCaseTwo) {
				PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellColdIndex);
				liq.ProcCold = ProcCold;
				double cpCold = liq.Cp((T3 + T4) / 2, 1);

				if (!bG2Restored) {
					G2 = Q / (cpCold * (T4 - T3));
					resultChecker.G2 = G2;
					resultChecker.G2Restored = true;
				}

				if (!bT3Restored) {
					for (int i = 0; i < 5; i++) {
						T3 = T4 - Q / (cpCold * G2);
						cpCold = liq.Cp((T3 + T4) / 2, 1);
					}

					resultChecker.T3 = T3;
					resultChecker.T3Restored = true;
				}

				if (!bT4Restored) {
					for (int i = 0; i < 5; i++) {
						T4 = (Q / (cpCold * G2)) + T3;
						cpCold = liq.Cp((T3 + T4) / 2, 1);
					}

					resultChecker.T4 = T4;
					resultChecker.T4Restored = true;
				}
			}



			//Check all results
			if (bIsCheckedCaseOne && bIsCheckedCaseTwo) {
				// Both balances are rechecked on the final values with fresh features, so a
				// restored value that drifted beyond 1 percent is caught before success is
				// reported.
				PhisicFeatureManager mgrCheck = new PhisicFeatureManager();
				PrimaryFeature liqCold = mgrCheck.GetPrimaryFeature(ShellColdIndex);
				liqCold.ProcCold = ProcCold;
				double leftPart = Math.Abs(liqCold.Cp((T3 + T4) / 2, 1) * G2 * (T4 - T3) - Q);
				if (100 * leftPart / Q >= 1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по холодному контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}

				PrimaryFeature liqHot = mgrCheck.GetPrimaryFeature(ShellHotIndex);
				liqHot.ProcHot = ProcHot;
				leftPart = Math.Abs(liqHot.Cp((T1 + T2) / 2, 0) * G1 * (T1 - T2) - Q);
				if (100 * leftPart / Q >= 1) {
					resultChecker.Code = 2;
					resultChecker.DetailedError = m_tr.GetTranslate("Данные по горячему контуру не удовлетворяют уравнению теплового баланса.");
					return resultChecker;
				}
			}



			if (bIsCheckedCaseOne && !bIsCheckedCaseTwo && dCount2 == 2) {//Конкретно холодный контур рестарт
				PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellColdIndex);
				liq.ProcCold = ProcCold;
				double cpCold = liq.Cp((T3 + T4) / 2, 1);

				if (!bG2Restored) {
					G2 = Q / (cpCold * (T4 - T3));
					if (GMeasureIndex == 0) {
						resultChecker.G2 = G2 * 3.6;
					}
					else if (GMeasureIndex == 1) {
						double ro = liq.Ro((T1 + T2) / 2, 0);
						resultChecker.G2 = G2 / ro * 3600;
					}
					else if (GMeasureIndex == 2) {
						double ro = liq.Ro((T1 + T2) / 2, 0);
						resultChecker.G2 = G2 / ro * 3600000;
					}
					else {
						resultChecker.G2 = G2;
					}
					resultChecker.G2Restored = true;
				}

				if (!bT3Restored) {
					for (int i = 0; i < 5; i++) {
						T3 = T4 - Q / (cpCold * G2);
						cpCold = liq.Cp((T3 + T4) / 2, 1);
					}

					resultChecker.T3 = T3;
					resultChecker.T3Restored = true;
				}

				if (!bT4Restored) {
					for (int i = 0; i < 5; i++) {
						T4 = (Q / (cpCold * G2)) + T3;
						cpCold = liq.Cp((T3 + T4) / 2, 1);
					}

					resultChecker.T4 = T4;
					resultChecker.T4Restored = true;
				}

			}

			if (!bIsCheckedCaseOne && dCount1 == 2 && bIsCheckedCaseTwo) {//Конкретно горячий контур рестарт
				PrimaryFeature liq = new PhisicFeatureManager().GetPrimaryFeature(ShellHotIndex);
				liq.ProcHot = ProcHot;
				double cpHot1 = liq.Cp((T1 + T2) / 2, 0);

				if (!bG1Restored) {
					G1 = Q / (cpHot1 * (T1 - T2));

					if (GMeasureIndex == 0) {
						resultChecker.G1 = G1 * 3.6;
					}
					else if (GMeasureIndex == 1) {
						double ro = liq.Ro((T1 + T2) / 2, 0);
						resultChecker.G1 = G1 / ro * 3600;
					}
					else if (GMeasureIndex == 2) {
						double ro = liq.Ro((T1 + T2) / 2, 0);
						resultChecker.G1 = G1 / ro * 3600000;
					}
					else {
						resultChecker.G1 = G1;
					}

					resultChecker.G1Restored = true;
				}

				if (!bT1Restored) {
					for (int i = 0; i < 5; i++) {
						T1 = Q / (cpHot1 * G1) + T2;
						cpHot1 = liq.Cp((T1 + T2) / 2, 0);
					}

					resultChecker.T1 = T1;
					resultChecker.T1Restored = true;
				}

				if (!bT2Restored) {
					for (int i = 0; i < 5; i++) {
						T2 = T1 - Q / (cpHot1 * G1);
						cpHot1 = liq.Cp((T1 + T2) / 2, 0);
					}

					resultChecker.T2 = T2;
					resultChecker.T2Restored = true;
				}
			}

			// Final order rules on entered and restored values alike, first failure only: T1 > T2,
			// T4 > T3, T2 > T3, T1 > T4.
			string error = "";
			bool code = true;
			code = T1 > T2;
			if (!code) {
				error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
			}
			else {
				code = T4 > T3;
				if (!code) {
					error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по холодной стороне стала меньше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
				}
				else {
					code = T2 > T3;
					if (!code) {
						error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура входа по холодной стороне стала больше чем температура выхода по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
					}
					else {
						code = T1 > T4;
						if (!code) {
							error = m_tr.GetTranslate("В результате восстановления теплового баланса, температура выхода по холодной стороне стала больше чем температура входа по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.");
						}
					}
				}
			}

			if (!code) {
				resultChecker.Code = 2;
				resultChecker.DetailedError = error;
				return resultChecker;
			}

			resultChecker.Code = 1;
			return resultChecker;
		}


		//2014.07.05 
		private static ArrayList CheckFor2Core(DataRow drIn, USER_ROL userStatus, string connectionString) {
			// Validates a row for checking a chosen exchanger rather than for balancing. The
			// checks cover exchanger limits, plate count, temperatures, flows, fouling margin,
			// media percentages, gasket, plate material and the CheckException combinations. Each
			// check returns the list as soon as it adds an error, so the result holds at most one
			// entry. Highlighted names are form control names such as TextBox1 rather than column
			// names.
			ArrayList errorList = new ArrayList();

			Solver_Base solver = GetSolverInstance(connectionString);
			// The role is set on the solver before it is asked for the pressure class.
			solver.userRol = userStatus;

			int ptoIndex = (int)drIn["ptoIndex"];
			HotExchanger pto = solver.HotExchangerList[ptoIndex] as HotExchanger;

			double P = (double)drIn["P"];
			// Index is the pressure class from GetMaxPowerIndex, which selects the maximum channel
			// count below.
			int Index = solver.GetMaxPowerIndex(P);

			//Проверка корректности введенных данных
			BigSizeName standart = new BigSizeName();
			// Exchangers named BigSizeName HH_201 or HH_210 are limited to P at most 10, code 100.
			if (pto.Name == standart.HH_201 || pto.Name == standart.HH_210) {
				if (drIn["P"] != DBNull.Value && P > 10) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 100;
					errorList.Add(resultChecker);
					return errorList;
				}
			}


			// For PTOType 0, the plate count must lie in MinChannels + 1 .. GetMaxChannels(Index)
			// + 1, one more plate than channels. For example, MinChannels 4 and 100 maximum
			// channels allow 5..101 plates. A missing count gives code 98 with no text.
			if (pto.PTOType == 0) {//Для пластинчатых
				if (drIn["PlatesNum"] != DBNull.Value) {
					int PlateNumValue = (int)drIn["PlatesNum"];
					int minPTO = pto.MinChannels + 1;
					int maxPTO = pto.GetMaxChannels(Index) + 1;
					if (PlateNumValue < minPTO || PlateNumValue > maxPTO) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 98;
						string detailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
							+ minPTO + m_tr.GetTranslate(" до ") + maxPTO + ".");
						resultChecker.DetailedError = detailedError;
						resultChecker.AddField("TextBoxPlates");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
				else {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 98;
					resultChecker.AddField("TextBoxPlates");
					errorList.Add(resultChecker);
					return errorList;
				}

				// ProcVisible, a required boolean, switches on the Percent check, which must be
				// 1..99 (code 99).
				if ((bool)drIn["ProcVisible"]) {
					if (drIn["Percent"] != DBNull.Value) {
						int ProcValue = (int)drIn["Percent"];
						if (ProcValue < 1 || ProcValue > 99) {
							ResultChecker resultChecker = new ResultChecker();
							resultChecker.Code = 99;
							resultChecker.AddField("TextBoxProc");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
					else {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 99;
						resultChecker.AddField("TextBoxProc");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
			}

			//Проверка первой температуры
			if (drIn["T1"] != DBNull.Value) {
				double T1 = (double)drIn["T1"];
				// T1 above 200 fails with code 7. T1 above the design temperature T then fails
				// with code 62.
				if (T1 > 200.0) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 7;
					resultChecker.AddField("TextBox1");
					errorList.Add(resultChecker);
					return errorList;
				}

				// T1 may not exceed the design temperature T, which must be filled whenever T1 is.
				if (T1 > (double)drIn["T"]) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 62;
					resultChecker.AddField("TextBox1");
					errorList.Add(resultChecker);
					return errorList;
				}
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				// A missing T1 fails with code 8 and stops the checks.
				resultChecker.Code = 8;
				resultChecker.AddField("TextBox1");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка третьей температуры
			double T3;
			if (drIn["T3"] != DBNull.Value) {
				T3 = (double)drIn["T3"];
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 9;
				resultChecker.AddField("TextBox2");
				errorList.Add(resultChecker);
				return errorList;
			}


			//Общая проверка температуры
			if (drIn["T1"] != DBNull.Value && drIn["T3"] != DBNull.Value) {
				double T1 = (double)drIn["T1"];
				T3 = (double)drIn["T3"];
				// Both values are known here, since missing ones returned above. T1 must be
				// strictly above T3, so equal values give code 12.
				if (T1 <= T3) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 12;
					resultChecker.AddField("TextBox1");
					resultChecker.AddField("TextBox2");
					errorList.Add(resultChecker);
					return errorList;
				}
			}

			//Проверка G1
			if (drIn["G1"] != DBNull.Value) {
				// Each flow must be present and strictly positive (code 13 for G1, 14 for G2).
				if ((double)drIn["G1"] <= 0) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 13;
					resultChecker.AddField("TextG1");
					errorList.Add(resultChecker);
					return errorList;
				}
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 13;
				resultChecker.AddField("TextG1");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка G2
			if (drIn["G2"] != DBNull.Value) {
				if ((double)drIn["G2"] <= 0) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 14;
					resultChecker.AddField("TextG2");
					errorList.Add(resultChecker);
					return errorList;
				}
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 14;
				resultChecker.AddField("TextG2");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка X
			if (drIn["X"] != DBNull.Value) {
				// Here X only needs to be at least 0, unlike ZFactor's minimum of 5 or 0.
				if ((double)drIn["X"] < 0) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 56;
					resultChecker.DetailedError = m_tr.GetTranslate("Запас поверхности на загрязнение должен больше или равен 0.");
					resultChecker.AddField("TextBoxZ");
					errorList.Add(resultChecker);
					return errorList;
				}
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 56;
				resultChecker.AddField("TextBoxZ");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка смешанных жидкостей
			int ShellHotIndex = GetShellIndex(drIn, "EnvironmentHotId", true);
			int ShellColdIndex = GetShellIndex(drIn, "EnvironmentColdId", true);

			if (ShellHotIndex < 0) ShellHotIndex = 0;
			if (ShellColdIndex < 0) ShellColdIndex = 0;

			// This manager also gets AddMediumWeb before indexing, so the indexes found with web
			// media match its list. Missing media fall back to index 0.
			PhisicFeatureManager mgr = new PhisicFeatureManager();
			mgr.AddMediumWeb();
			PrimaryFeature ShellHot = mgr[ShellHotIndex];
			PrimaryFeature ShellCold = mgr[ShellColdIndex];
			// For a mixed medium the percentage is required, truncated to int and checked against
			// MinProc..MaxProc. On success it is set on the feature instance.
			if (ShellHot.Mixed) {
				int ProcValue = 0;
				if (drIn["PercentHot"] != DBNull.Value) {
					ProcValue = (int)((double)(drIn["PercentHot"]));
				}
				else {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 10;
					resultChecker.AddField("TextBoxHotProc");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (ProcValue > ShellHot.MaxProc || ProcValue < ShellHot.MinProc) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 10;
					resultChecker.DetailedError = string.Format(m_tr.GetTranslate("Процентное содержание для среды ") + ShellHot.Name + m_tr.GetTranslate(" находится в пределах от ") + ShellHot.MinProc + m_tr.GetTranslate(" до ") + ShellHot.MaxProc + ".");
					resultChecker.AddField("TextBoxHotProc");
					errorList.Add(resultChecker);
					return errorList;
				}
				else {
					ShellHot.ProcHot = ProcValue;
				}
			}

			if (ShellCold.Mixed) {
				int ProcValue = 0;
				if (drIn["PercentCold"] != DBNull.Value) {
					ProcValue = (int)((double)(drIn["PercentCold"]));
				}
				else {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 11;
					resultChecker.AddField("TextBoxColdProc");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (ProcValue > ShellCold.MaxProc || ProcValue < ShellCold.MinProc) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 11;
					resultChecker.DetailedError = string.Format(m_tr.GetTranslate("Процентное содержание для среды ") + ShellCold.Name + m_tr.GetTranslate(" находится в пределах от ") + ShellCold.MinProc + m_tr.GetTranslate(" до ") + ShellCold.MaxProc + ".");
					resultChecker.AddField("TextBoxColdProc");
					errorList.Add(resultChecker);
					return errorList;
				}
				else {
					ShellCold.ProcCold = ProcValue;
				}
			}

			//Проверка прокладки
			if (!CheckWrapper(drIn, ref errorList)) {
				return errorList;
			}

			//Проверка материла пластин, если ПТО содержит пластины AISI 304
			if (!Check_AISI304(drIn, ref errorList)) {
				return errorList;
			}

			//Проверка исключений
			CheckException(drIn, ref errorList, connectionString);

			return errorList;
		}

		public static ArrayList CheckFor2(DataRow drIn, string connectionString) {
			// Runs the core checks with the role USER_ROL.SimpleUser.
			return CheckFor2Core(drIn, USER_ROL.SimpleUser, connectionString);
		}

		//2014.07.05
		public static ArrayList CheckFor2(DataRow drIn, USER_ROL userStatus, string connectionString) {
			// Passes the caller's role through to the solver used for the pressure class.
			return CheckFor2Core(drIn, userStatus, connectionString);
		}

		/// <summary>
		/// Entry point for the single-phase case. RestoreBalance must run first because SolutionT
		/// and TemperatureMode read restored temperatures and flags from its checker. If it fails,
		/// its checker is the only entry. Otherwise all later checks run and their errors
		/// accumulate.
		/// </summary>
		public static ArrayList CheckFor(DataRow dr) {
			ArrayList errorList = new ArrayList();

			ResultChecker resultChecker = RestoreBalance(dr); //Проверка и восстановление теплового баланса
			if (resultChecker.Code > 1) {
				errorList.Add(resultChecker);
				return errorList;
			}

			ZFactor(dr, ref errorList);	//Проверка и восстановление запаса поверхности

			//Проверка и восстановление значения второй расчетной температуры
			SolutionT(dr, ref errorList, resultChecker);

			//Проверка корректности введенных температурных режимов
			TemperatureMode(dr, ref errorList, resultChecker);

			//Проверка прокладки
			CheckWrapper(dr, ref errorList);

			//Проверка материла пластин, если ПТО содержит пластины AISI 304
			Check_AISI304(dr, ref errorList);

			//Проверка давлений
			Pressure(dr, ref errorList);

			return errorList;
		}

		/// <summary>
		/// Same sequence as CheckFor, but with RestoreAirBalance and AirTemperatureMode, so the
		/// temperature limits for the hot side come from combine feature 0.
		/// </summary>
		public static ArrayList CheckFor3(DataRow dr) {
			ArrayList errorList = new ArrayList();

			ResultChecker resultChecker = RestoreAirBalance(dr); //Проверка и восстановление теплового баланса
			if (resultChecker.Code > 1) {
				errorList.Add(resultChecker);
				return errorList;
			}

			ZFactor(dr, ref errorList);	//Проверка и восстановление запаса поверхности

			//Проверка и восстановление значения второй расчетной температуры
			SolutionT(dr, ref errorList, resultChecker);

			//Проверка корректности введенных температурных режимов
			AirTemperatureMode(dr, ref errorList, resultChecker);

			//Проверка прокладки
			CheckWrapper(dr, ref errorList);

			//Проверка материла пластин, если ПТО содержит пластины AISI 304
			Check_AISI304(dr, ref errorList);

			//Проверка давлений
			Pressure(dr, ref errorList);

			return errorList;
		}


		public static ArrayList CheckFor5(DataRow dr) {

			// Validates a two-stage layout in a fixed order. Most failures return at once, but the
			// load split, QDevideManual and the two fouling margins only add entries. Those
			// entries stay in the list if a later check returns early.
			ArrayList errorList = new ArrayList();

			double T = 0;
			if (dr["T"] != DBNull.Value) {
				T = (double)dr["T"];
				// T must be above 0 and at most 160, so 0 itself fails.
				if (T <= 0 || T > 160) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 60;
					errorResult.DetailedError = m_tr.GetStringOf5Elem("Расчетная температура должна находиться в пределах от ", " до ", " градусов. ", 0, 160);
					errorResult.AddField("T");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 60;
				errorResult.AddField("T");
				errorList.Add(errorResult);
				return errorList;
			}

			if (dr["P"] != DBNull.Value) {
				double P = (double)dr["P"];
				int MinP = 1;
				int MaxP = 16;
				// The maximum working pressure must lie in 1..16 (code 72).
				if (P < MinP || P > MaxP) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 72;
					errorResult.DetailedError = m_tr.GetStringOf5Elem("Mаксимальное рабочее давление должно находиться в пределах от ", " до ", " кгс/см2.", MinP, MaxP);
					errorResult.AddField("P");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 72;
				errorResult.AddField("P");
				errorList.Add(errorResult);
				return errorList;
			}

			bool P1_valid = (dr["R1"] != DBNull.Value);
			bool P2_valid = (dr["R2"] != DBNull.Value);
			bool P3_valid = (dr["R3"] != DBNull.Value);
			bool P4_valid = (dr["R4"] != DBNull.Value);

			// R1..R4 must each be present and strictly positive, with codes 93..96, checked in
			// order and stopping at the first failure.
			if (P1_valid) {
				if (((double)(dr["R1"])) <= 0.0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 93;
					errorResult.AddField("R1");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 93;
				errorResult.AddField("R1");
				errorList.Add(errorResult);
				return errorList;
			}

			if (P2_valid) {
				if (((double)(dr["R2"])) <= 0.0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 94;
					errorResult.AddField("R2");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 94;
				errorResult.AddField("R2");
				errorList.Add(errorResult);
				return errorList;
			}

			if (P3_valid) {
				if (((double)(dr["R3"])) <= 0.0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 95;
					errorResult.AddField("R3");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 95;
				errorResult.AddField("R3");
				errorList.Add(errorResult);
				return errorList;
			}

			if (P4_valid) {
				if (((double)(dr["R4"])) <= 0.0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 96;
					errorResult.AddField("R4");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 96;
				errorResult.AddField("R4");
				errorList.Add(errorResult);
				return errorList;
			}

			bool bQ_valid = (dr["Q"] != DBNull.Value);
			bool bQ1_valid = (dr["Q1"] != DBNull.Value);
			bool bG11_valid = (dr["G11"] != DBNull.Value);
			bool bT11_valid = (dr["T11"] != DBNull.Value);
			bool bT21_valid = (dr["T21"] != DBNull.Value);
			bool bT1_valid = (dr["T1"] != DBNull.Value);
			bool bT2_valid = (dr["T2"] != DBNull.Value);
			bool bT3_valid = (dr["T3"] != DBNull.Value);
			bool bT4_valid = (dr["T4"] != DBNull.Value);
			bool bGco_valid = (dr["Gco"] != DBNull.Value);
			bool bTco_valid = (dr["Tco"] != DBNull.Value);

			// Exactly one of Q and G11 must be given; both or neither gives code 2 with both
			// highlighted. The same rule applies to Q1 and Gco below.
			if ((bQ_valid && bG11_valid) || (!bQ_valid && !(bG11_valid))) {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 2;
				string error = m_tr.GetTranslate("Для восстановления теплового баланса необходимо полностью задать одну из следующих комбинаций:") + Environment.NewLine;
				error += m_tr.GetTranslate("1) Тепловая нагрузка системы ГВС, температура холодной воды, температура нагретой воды ГВС (Т3)") + Environment.NewLine;
				error += m_tr.GetTranslate("2) Расход воды ГВС, температура холодной воды, температура нагретой воды ГВС (Т3)");
				errorResult.DetailedError = error;
				errorResult.AddField("G11");
				errorResult.AddField("Q");
				errorList.Add(errorResult);
				return errorList;
			}

			if ((bQ1_valid && bGco_valid) || (!bQ1_valid && (!bGco_valid))) {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 2;
				string error = m_tr.GetTranslate("Для восстановления теплового баланса необходимо полностью задать одну из следующих комбинаций:") + Environment.NewLine;
				error += m_tr.GetTranslate("1) Тепловая нагрузка системы отопления") + Environment.NewLine;
				error += m_tr.GetTranslate("2) Расход воды системы отопления");
				errorResult.DetailedError = error;
				errorResult.AddField("Gco");
				errorResult.AddField("Q1");
				errorList.Add(errorResult);
				return errorList;
			}

			// This manager is constructed with 1 and used only for ConvertToSI on the flow values.
			Utility.AssortmentMeasureManager gMeasureMan = new Utility.GMeasureManager(1);

			PhisicsDependency.PhisicFeatureManager phisicFeatureMan = new PhisicsDependency.PhisicFeatureManager();
			Guid water = new Guid(phisicFeatureMan.water.guid);

			// Gco is range-checked only when it is the given member of its pair. The Guid tested
			// here is the one that GMeasureIndex 1 maps elsewhere (Guid parsing ignores case), and
			// GetGV applies the same density, /1000, /3.6 formula for water at 32. The result
			// times 3.6 must lie in 0..4000 (code 42).
			if (!(bQ1_valid)) {
				double GcoValue;
				Guid convertfrom = (Guid)dr["GMeasureId"];
				if (convertfrom == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4")) {
					GcoValue = GetGV((double)dr["Gco"], water, 32, HeSide.Hot);
				}
				else {
					GcoValue = gMeasureMan.ConvertToSI((double)dr["Gco"], convertfrom);
				}

				double mingco = 0.0;
				double maxgco = 4000.0;
				GcoValue *= 3.6;
				if (GcoValue < mingco || GcoValue > maxgco) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 42;
					errorResult.DetailedError = m_tr.GetStringOf5Elem("Расход системы отопления должен находиться в пределах от ", " до ", " т/ч.", mingco, maxgco);
					errorResult.AddField("Gco");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			// Tco must be present and strictly positive (code 97).
			if (bTco_valid) {
				if (((double)(dr["Tco"])) <= 0.0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 97;
					errorResult.DetailedError = m_tr.GetTranslate("Температура обратной теплосетевой воды должна больше 0.");
					errorResult.AddField("Tco");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 97;
				errorResult.AddField("Tco");
				errorList.Add(errorResult);
				return errorList;
			}


			//Проверка корректности разбиения нагрузки на ступени
			if (dr["QDevideManual"] != DBNull.Value) {
				// With QDevideManual true, Q_1 and Q_2 must each be present and within 1..99. Both
				// are checked before returning, so both can be reported at once.
				if ((bool)dr["QDevideManual"]) {
					if (dr["Q_1"] != DBNull.Value) {
						double minQ1 = 1;
						double maxQ1 = 99;
						double val1 = (double)dr["Q_1"];
						if (val1 < minQ1 || val1 > maxQ1) {
							ResultChecker errorResult = new ResultChecker();
							errorResult.Code = 83;
							errorResult.DetailedError = string.Format(m_tr.GetTranslate("Процент разбиение нагрузки должен находиться в пределах от ") + minQ1 + m_tr.GetTranslate(" до ") + maxQ1 + " %.");
							errorResult.AddField("Q_1");
							errorList.Add(errorResult);
						}
					}
					else {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 83;
						errorResult.DetailedError = m_tr.GetTranslate("Разбиение нагрузки для 1-ой ступени не задано.");
						errorResult.AddField("Q_1");
						errorList.Add(errorResult);
					}

					if (dr["Q_2"] != DBNull.Value) {
						double minQ2 = 1;
						double maxQ2 = 99;
						double val2 = (double)dr["Q_2"];
						if (val2 < minQ2 || val2 > maxQ2) {
							ResultChecker errorResult = new ResultChecker();
							errorResult.Code = 83;
							errorResult.DetailedError = string.Format(m_tr.GetTranslate("Процент разбиение нагрузки должен находиться в пределах от ") + minQ2 + m_tr.GetTranslate(" до ") + maxQ2 + " %.");
							errorResult.AddField("Q_2");
							errorList.Add(errorResult);
						}
					}
					else {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 83;
						errorResult.DetailedError = m_tr.GetTranslate("Разбиение нагрузки для 2-ой ступени не задано.");
						errorResult.AddField("Q_2");
						errorList.Add(errorResult);
					}

					// Only the split checks can have added entries at this point, because every
					// earlier failure returned. Any such entry stops the method before the sum
					// test.
					if (errorList.Count > 0) {
						return errorList;
					}

					if (dr["Q_1"] != DBNull.Value && dr["Q_2"] != DBNull.Value) {
						double q1 = (double)dr["Q_1"];
						double q2 = (double)dr["Q_2"];
						// The sum is compared exactly: 40.5 + 59.5 passes, while 33.3 + 66.6
						// fails.
						if (q1 + q2 != 100.0) {
							ResultChecker errorResult = new ResultChecker();
							errorResult.Code = 83;
							errorResult.DetailedError = m_tr.GetTranslate("Проценты разбиения нагрузки должны в сумме давать 100 %");
							errorResult.AddField("Q_1");
							errorResult.AddField("Q_2");
							errorList.Add(errorResult);
						}
					}
				}
			}
			else {
				// A missing QDevideManual adds code 87 but does not stop the checks.
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 87;
				errorResult.AddField("QDevideManual");
				errorList.Add(errorResult);
			}

			//Проверка запасов поверхности
			if (dr["X_1"] != DBNull.Value) {
				// Margins X_1 and X_2 must each be at least 7 (codes 85 and 86). These errors
				// accumulate and are still in the list if a later check returns early.
				double fMinX = (double)dr["X_1"];
				int X_true = 7;
				if (fMinX < X_true) {
					ResultChecker checker = new ResultChecker();
					checker.Code = 85;
					checker.DetailedError = m_tr.GetTranslate("Запас поверхности на загрязнение должен больше или равен ") + X_true.ToString() + ".";
					checker.AddField("X_1");
					errorList.Add(checker);
				}
			}
			else {
				ResultChecker checker = new ResultChecker();
				checker.Code = 85;
				checker.AddField("X_1");
				errorList.Add(checker);
			}

			//Проверка запасов поверхности
			if (dr["X_2"] != DBNull.Value) {
				double fMinX = (double)dr["X_2"];
				int X_true = 7;
				if (fMinX < X_true) {
					ResultChecker checker = new ResultChecker();
					checker.Code = 86;
					checker.DetailedError = m_tr.GetTranslate("Запас поверхности на загрязнение должен больше или равен ") + X_true.ToString() + ".";
					checker.AddField("X_2");
					errorList.Add(checker);
				}
			}
			else {
				ResultChecker checker = new ResultChecker();
				checker.Code = 86;
				checker.AddField("X_2");
				errorList.Add(checker);
			}

			//Проверка корректности введенных температурных режимов
			if (bT1_valid) {
				// Temperatures must lie in 0..160. Out-of-range values (codes 30..35) and missing
				// values (codes 74..79) use separate codes. T11 and T21 are required only when Q1
				// is given.
				double T1 = (double)dr["T1"];
				if (T1 > 160 || T1 < 0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 30;
					errorResult.AddField("T1");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 74;
				errorResult.AddField("T1");
				errorList.Add(errorResult);
				return errorList;
			}

			if (bT2_valid) {
				double T2 = (double)dr["T2"];
				if (T2 > 160 || T2 < 0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 31;
					errorResult.AddField("T2");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 75;
				errorResult.AddField("T2");
				errorList.Add(errorResult);
				return errorList;
			}

			if (bQ1_valid) {
				if (bT11_valid) {
					double T11 = (double)dr["T11"];
					if (T11 > 160 || T11 < 0) {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 32;
						errorResult.AddField("T11");
						errorList.Add(errorResult);
						return errorList;
					}
				}
				else {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 76;
					errorResult.AddField("T11");
					errorList.Add(errorResult);
					return errorList;
				}

				if (bT21_valid) {
					double T21 = (double)dr["T21"];
					if (T21 > 160 || T21 < 0) {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 33;
						errorResult.AddField("T21");
						errorList.Add(errorResult);
						return errorList;
					}
				}
				else {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 77;
					errorResult.AddField("T21");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			if (bT3_valid) {
				double T3 = (double)dr["T3"];
				if (T3 > 160 || T3 < 0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 34;
					errorResult.AddField("T3");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 78;
				errorResult.AddField("T3");
				errorList.Add(errorResult);
				return errorList;
			}

			if (bT4_valid) {
				double T4 = (double)dr["T4"];
				if (T4 > 160 || T4 < 0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 35;
					errorResult.AddField("T4");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker();
				errorResult.Code = 79;
				errorResult.AddField("T4");
				errorList.Add(errorResult);
				return errorList;
			}

			// All required temperatures are known here, so the order rules run: T3 < T4 (73), T2 <
			// T1 (43), T21 < T11 when Q1 is given (43), and T3 < T2 (91). Equal values fail each
			// rule.
			if (bT3_valid && bT4_valid) {
				double T3 = (double)dr["T3"];
				double T4 = (double)dr["T4"];
				if (T3 >= T4) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 73;
					errorResult.AddField("T3");
					errorResult.AddField("T4");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			if (bT1_valid && bT2_valid) {
				double T1 = (double)dr["T1"];
				double T2 = (double)dr["T2"];
				if (T2 >= T1) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 43;
					errorResult.AddField("T1");
					errorResult.AddField("T2");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			if (bQ1_valid && bT11_valid && bT21_valid) {
				double T11 = (double)dr["T11"];
				double T21 = (double)dr["T21"];
				if (T21 >= T11) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 43;
					errorResult.AddField("T11");
					errorResult.AddField("T21");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			if (bT2_valid && bT3_valid) {
				double T3 = (double)dr["T3"];
				double T2 = (double)dr["T2"];
				if (T3 >= T2) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 91;
					errorResult.AddField("T3");
					errorResult.AddField("T2");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			//Проверка температур теплообменника на температуры ниже греющей
			string[] sColumnTempNames = { "T11", "T21", "T1", "T2", "T3", "T4" };
			// No filled temperature may exceed the design temperature T. The first column that
			// does, in the listed order, is reported together with T (code 92). Equal values pass.
			foreach (string sName in sColumnTempNames) {
				if (dr[sName] != DBNull.Value) {
					double val = (double)dr[sName];
					if (T < val) {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 92;
						errorResult.AddField("T");
						errorResult.AddField(sName);
						errorList.Add(errorResult);
						return errorList;
					}
				}
			}

			// At least one of _2pto, mono and calcPTOWithLowReturn must be true. Empty columns
			// count as false, and failure highlights all three (code 40).
			bool bAnyPto = false;
			if (dr["_2pto"] != DBNull.Value) {
				bool b2PTO = (bool)dr["_2pto"];
				bAnyPto = bAnyPto || b2PTO;
			}

			if (dr["mono"] != DBNull.Value) {
				bool bMono = (bool)dr["mono"];
				bAnyPto = bAnyPto || bMono;
			}

			if (dr["calcPTOWithLowReturn"] != DBNull.Value) {
				bool bCalcLowerRet = (bool)dr["calcPTOWithLowReturn"];
				bAnyPto = bAnyPto || bCalcLowerRet;
			}

			if (!bAnyPto) {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 40;
				resultChecker.AddField("_2pto");
				resultChecker.AddField("mono");
				resultChecker.AddField("calcPTOWithLowReturn");
				errorList.Add(resultChecker);
				return errorList;
			}

			double GviewValue = 0;
			// G11 is converted like Gco above and must lie in 0..4000 on the times-3.6 scale.
			if (bG11_valid) {
				Guid convertfrom = (Guid)dr["GMeasureId"];
				if (convertfrom == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4")) {
					GviewValue = GetGV((double)dr["G11"], water, 32, HeSide.Hot);
				}
				else {
					GviewValue = gMeasureMan.ConvertToSI((double)dr["G11"], convertfrom);
				}

				double minG1 = 0.0;
				double maxG1 = 4000.0;
				GviewValue *= 3.6;
				if (GviewValue < minG1 || GviewValue > maxG1) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 42;
					errorResult.DetailedError = m_tr.GetStringOf5Elem("Расход теплоносителя должен находиться в пределах от ", " до ", " т/ч.", minG1, maxG1);
					errorResult.AddField("G11");
					errorList.Add(errorResult);
					return errorList;
				}
			}

			// A positive cyclePersent must be at most 100 (code 80) and then requires T9 in 1..60
			// (codes 81 and 82). Zero or empty skips this part.
			if (dr["cyclePersent"] != DBNull.Value) {
				double fpecent = (double)dr["cyclePersent"];
				if (fpecent > 0.0) {
					if (fpecent > 100) {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 80;
						errorResult.AddField("cyclePersent");
						errorList.Add(errorResult);
						return errorList;
					}

					if (dr["T9"] != DBNull.Value) {
						double T9val = (double)dr["T9"];
						double minT9 = 1.0;
						double maxT9 = 60.0;
						if (T9val < minT9 || T9val > maxT9) {
							ResultChecker errorResult = new ResultChecker();
							errorResult.Code = 82;
							errorResult.AddField("T9");
							errorList.Add(errorResult);
							return errorList;
						}
					}
					else {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 81;
						errorResult.AddField("T9");
						errorList.Add(errorResult);
						return errorList;
					}
				}
			}


			return errorList;
		}

		/// <summary>
		/// Validates a coefficient-matrix form whose row holds arrays for ten test rows plus
		/// exchanger geometry. Any entry equal to exactly zero is reported, and nothing returns
		/// early, so all problems accumulate. The arrays must have at least ten elements, and the
		/// name columns must hold strings.
		/// </summary>
		public static ArrayList CheckForCoeffMatrix(DataRow dr) {
			string ChannelNameError = m_tr.GetTranslate("Название канала задано некорректно");
			string ChannleWidthError = m_tr.GetTranslate("Ширина канала задана некорректно");
			string ChannelLengthError = m_tr.GetTranslate("Длина канала задана некорректно");
			string ChannelDeltaError = m_tr.GetTranslate("Расстояние между пластинами задано некорректно");

			string PheNameError = m_tr.GetTranslate("Название ПТО задано некорректно");
			string PlateDeltaError = m_tr.GetTranslate("Толщина пластины задана некорректно");
			string PlateSquareError = m_tr.GetTranslate("Эффективная площадь пластины задана некорректно");
			string PheDyError = m_tr.GetTranslate("Диаметр порта задан некорректно");

			ArrayList errorList = new ArrayList();
			double[] dT1 = dr["T1"] as double[];
			double[] dT3 = dr["T3"] as double[];
			double[] dG = dr["G"] as double[];
			double[] dQ = dr["Q"] as double[];
			double[] dDPport1 = dr["dpPort"] as double[];
			double[] dDPchannel = dr["dpChannel"] as double[];
			int[] iPlates = dr["plateCount"] as int[];
			for (int i = 0; i < 10; i++) {
				// Field names use the 1-based row number, so the third T1 value is reported on
				// txtT1_3.
				int num = i + 1;
				if (dT1[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Значение температуры T1 в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtT1_{0}", num)));
				}

				if (dT3[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Значение температуры T3 в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtT3_{0}", num)));
				}

				if (dG[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Значение расхода G в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtG1_{0}", num)));
				}

				if (dQ[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Значение нагрузки Q в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtQ_{0}", num)));
				}

				if (dDPport1[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Значение потерь давления в портах в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtDPport_{0}", num)));
				}

				if (dDPchannel[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Значение потерь давления в каналах в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtDChannel_{0}", num)));
				}

				if (iPlates[i] == 0) {
					errorList.Add(new ResultChecker(m_tr.GetTranslate("Количество пластин в строке ") + num + m_tr.GetTranslate(" задано некорректно"), string.Format("txtPlates_{0}", num)));
				}
			}

			// An empty name is flagged. The geometry values below are compared with exact zero, so
			// any nonzero value, including a negative one, passes.
			if ((dr["PheName"] as string).Length < 1) {
				errorList.Add(new ResultChecker(PheNameError, "txtPheName"));
			}

			if ((dr["ChannelName"] as string).Length < 1) {
				errorList.Add(new ResultChecker(ChannelNameError, "txtChannelName"));
			}

			if ((double)(dr["ChannelLength"]) == 0) {
				errorList.Add(new ResultChecker(ChannelLengthError, "txtChannelLength"));
			}

			if ((double)(dr["ChannelWidth"]) == 0) {
				errorList.Add(new ResultChecker(ChannleWidthError, "txtChannelWidth"));
			}

			if ((double)(dr["ChannelDelta"]) == 0) {
				errorList.Add(new ResultChecker(ChannelDeltaError, "txtChannelDelta"));
			}

			if ((double)(dr["PlateDelta"]) == 0) {
				errorList.Add(new ResultChecker(PlateDeltaError, "txtPlateDelta"));
			}

			if ((double)(dr["PlateSquare"]) == 0) {
				errorList.Add(new ResultChecker(PlateSquareError, "txtPlateSquare"));
			}

			if ((double)(dr["PheDy"]) == 0) {
				errorList.Add(new ResultChecker(PheDyError, "txtPheDy"));
			}

			return errorList;
		}//CheckForCoeffMatrix(DataRow dr)


		//2015.03.23
		public static ArrayList CheckFor6(DataRow drIn, string connectionString) {
			// Validates a row for a chosen exchanger with all four temperatures and Q required.
			// Exchanger limits, plates and percentages are checked as in CheckFor2Core. Then come
			// T1..T4 presence, their order by Parallelogram with counter-current rules, Q presence
			// (code 101), media percentages, and the gasket, plate and exception checks.
			// Highlighted names here are column names.
			ArrayList errorList = new ArrayList();

			Solver_Base solver = GetSolverInstance(connectionString);

			int ptoIndex = (int)drIn["ptoIndex"];
			HotExchanger pto = solver.HotExchangerList[ptoIndex] as HotExchanger;

			// P is rounded to an integer before both uses: 10.4 becomes 10 and passes the P > 10
			// limit, while 10.6 becomes 11 and fails it.
			double P = Convert.ToInt32((double)drIn["P"]);
			int Index = solver.GetMaxPowerIndex(P);

			//Проверка корректности введенных данных
			BigSizeName standart = new BigSizeName();
			if (pto.Name == standart.HH_201 || pto.Name == standart.HH_210) {
				if (drIn["P"] != DBNull.Value && P > 10) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 100;
					errorList.Add(resultChecker);
					return errorList;
				}
			}


			if (pto.PTOType == 0) {//Для пластинчатых
				if (drIn["PlatesNum"] != DBNull.Value) {
					int PlateNumValue = (int)drIn["PlatesNum"];
					int minPTO = pto.MinChannels + 1;
					int maxPTO = pto.GetMaxChannels(Index) + 1;
					if (PlateNumValue < minPTO || PlateNumValue > maxPTO) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 98;
						string detailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
							+ minPTO + m_tr.GetTranslate(" до ") + maxPTO + ".");
						resultChecker.DetailedError = detailedError;
						resultChecker.AddField("PlatesNum");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
				else {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 98;
					resultChecker.AddField("PlatesNum");
					errorList.Add(resultChecker);
					return errorList;
				}

				if ((bool)drIn["ProcVisible"]) {
					if (drIn["Percent"] != DBNull.Value) {
						int ProcValue = (int)drIn["Percent"];
						if (ProcValue < 1 || ProcValue > 99) {
							ResultChecker resultChecker = new ResultChecker();
							resultChecker.Code = 99;
							resultChecker.AddField("Percent");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
					else {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 99;
						resultChecker.AddField("Percent");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
			}

			//Проверка первой температуры
			double T1;
			// T1 must be at most 200 (code 7) and not above the design temperature T (code 62); a
			// missing T1 gives code 8.
			if (drIn["T1"] != DBNull.Value) {
				T1 = (double)drIn["T1"];
				if (T1 > 200.0) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 7;
					resultChecker.AddField("T1");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (T1 > (double)drIn["T"]) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 62;
					resultChecker.AddField("T1");
					errorList.Add(resultChecker);
					return errorList;
				}
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 8;
				resultChecker.AddField("T1");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка второй, третьей и четвертой температур
			double T2, T3, T4;
			if (drIn["T2"] != DBNull.Value) {
				T2 = (double)drIn["T2"];
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 8;
				resultChecker.AddField("T2");
				errorList.Add(resultChecker);
				return errorList;
			}

			if (drIn["T3"] != DBNull.Value) {
				T3 = (double)drIn["T3"];
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 9;
				resultChecker.AddField("T3");
				errorList.Add(resultChecker);
				return errorList;
			}

			if (drIn["T4"] != DBNull.Value) {
				T4 = (double)drIn["T4"];
			}
			else {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 9;
				resultChecker.AddField("T4");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка порядка температур
			string sError = string.Empty;
			// An order failure is added with all four temperatures highlighted but does not stop
			// the method, so later errors can follow it in the list.
			if (!Parallelogram(T1, T2, T3, T4, false, out sError)) {
				ResultChecker resultChecker = new ResultChecker(sError, new string[] { "T1", "T2", "T3", "T4" });
				errorList.Add(resultChecker);
			}

			if (drIn["Q"] == DBNull.Value) {
				ResultChecker resultChecker = new ResultChecker();
				resultChecker.Code = 101;
				resultChecker.AddField("Q");
				errorList.Add(resultChecker);
				return errorList;
			}

			//Проверка смешанных жидкостей
			int ShellHotIndex = GetShellIndex(drIn, "EnvironmentHotId", true);
			int ShellColdIndex = GetShellIndex(drIn, "EnvironmentColdId", true);

			if (ShellHotIndex < 0) ShellHotIndex = 0;
			if (ShellColdIndex < 0) ShellColdIndex = 0;

			// This manager gets AddMediumWeb so that the web-aware indexes from GetShellIndex
			// refer to its list.
			PhisicFeatureManager mgr = new PhisicFeatureManager();
			mgr.AddMediumWeb();
			PrimaryFeature ShellHot = mgr.GetPrimaryFeature(ShellHotIndex);
			PrimaryFeature ShellCold = mgr.GetPrimaryFeature(ShellColdIndex);
			if (ShellHot.Mixed) {
				int ProcValue = 0;
				if (drIn["PercentHot"] != DBNull.Value) {
					ProcValue = (int)((double)(drIn["PercentHot"]));
				}
				else {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 10;
					resultChecker.AddField("PercentHot");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (ProcValue > ShellHot.MaxProc || ProcValue < ShellHot.MinProc) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 10;
					resultChecker.DetailedError = string.Format(m_tr.GetTranslate("Процентное содержание для среды ") + ShellHot.Name + m_tr.GetTranslate(" находится в пределах от ") + ShellHot.MinProc + m_tr.GetTranslate(" до ") + ShellHot.MaxProc + ".");
					resultChecker.AddField("PercentHot");
					errorList.Add(resultChecker);
					return errorList;
				}
				else {
					ShellHot.ProcHot = ProcValue;
				}
			}

			if (ShellCold.Mixed) {
				int ProcValue = 0;
				if (drIn["PercentCold"] != DBNull.Value) {
					ProcValue = (int)((double)(drIn["PercentCold"]));
				}
				else {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 11;
					resultChecker.AddField("PercentCold");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (ProcValue > ShellCold.MaxProc || ProcValue < ShellCold.MinProc) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 11;
					resultChecker.DetailedError = string.Format(m_tr.GetTranslate("Процентное содержание для среды ") + ShellCold.Name + m_tr.GetTranslate(" находится в пределах от ") + ShellCold.MinProc + m_tr.GetTranslate(" до ") + ShellCold.MaxProc + ".");
					resultChecker.AddField("PercentCold");
					errorList.Add(resultChecker);
					return errorList;
				}
				else {
					ShellCold.ProcCold = ProcValue;
				}
			}

			//Проверка прокладки
			if (!CheckWrapper(drIn, ref errorList)) {
				return errorList;
			}

			//Проверка материла пластин, если ПТО содержит пластины AISI 304
			if (!Check_AISI304(drIn, ref errorList)) {
				return errorList;
			}

			//Проверка исключений
			CheckException(drIn, ref errorList, connectionString);

			return errorList;

		}//CheckFor6

		public static ArrayList CheckForGVS2_Val(DataRow dr, string connectionString) {

			// Validates a layout with one heating flow and two exchanger stages, which are either
			// a monoblock or two separate exchangers. Most checks return at the first failure, but
			// the two fouling margins only add entries. The exchanger checks need a solver built
			// from connectionString, and the pressure selects which channel limit applies.
			ArrayList errorList = new ArrayList();

			double T = 0;
			if (dr["T"] != DBNull.Value) {
				T = (double)dr["T"];
				double minHourTemp = 0;
				double maxHourTemp = 160;
				// T must be above 0 and at most 160, so 0 fails.
				if (T <= minHourTemp || T > maxHourTemp) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 60;
					errorResult.DetailedError = m_tr.GetTranslate("Расчетная температура должна находиться в пределах от ") + minHourTemp + m_tr.GetTranslate(" до ") + maxHourTemp;
					errorResult.AddField("T");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(60, "T");
				errorList.Add(errorResult);
				return errorList;
			}

			if (dr["P"] != DBNull.Value) {
				double dP = (double)dr["P"];
				int MinP = 1;
				int MaxP = 16;
				if (dP < MinP || dP > MaxP) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 72;
					errorResult.DetailedError = m_tr.GetStringOf5Elem("Mаксимальное рабочее давление должно находиться в пределах от ", " до ", " кгс/см2.", MinP, MaxP);
					errorResult.AddField("P");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(72, "P");
				errorList.Add(errorResult);
				return errorList;
			}

			bool bGViewFromUserValid = (dr["G11"] != DBNull.Value);
			bool bGHeatFromUserValid = (dr["G1"] != DBNull.Value);
			bool bT1Valid = (dr["T1"] != DBNull.Value);
			bool bT3Valid = (dr["T3"] != DBNull.Value);
			bool bGcoValid = (dr["Gco"] != DBNull.Value);
			bool bTcoValid = (dr["Tco"] != DBNull.Value);
			double maxg = 4000;

			// G1 is required, and the value as entered may not exceed 4000, since GetGfromRow
			// divides by 3.6 and the check multiplies back.
			if (bGHeatFromUserValid) {
				if (GetGfromRow(dr, "G1") * 3.6 > maxg) {
					ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Расход греющего теплоносителя не должнен быть больше ") + maxg + m_tr.GetTranslate(" т/ч."), "G1");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Расход греющего теплоносителя задан некорректно"), "G1");
				errorList.Add(errorResult);
				return errorList;
			}

			// T1 is required and must lie in 0..160.
			if (bT1Valid) {
				double T1 = (double)dr["T1"];
				if (T1 > 160 || T1 < 0) {
					ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Температура греющего теплоносителя должна находиться в пределах от ") + 0 + m_tr.GetTranslate(" до ") + 160 + " C", "T1");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Температура греющего теплоносителя задана некорректно"), "T1");
				errorList.Add(errorResult);
				return errorList;
			}

			if (bGcoValid) {
				if (GetGfromRow(dr, "Gco") * 3.6 > maxg) {
					ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Расход системы отопления не должнен быть больше ") + maxg + m_tr.GetTranslate(" т/ч."), "Gco");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Расход системы отопления задан некорректно"), "Gco");
				errorList.Add(errorResult);
				return errorList;
			}

			if (bTcoValid) {
				if (((double)(dr["Tco"])) <= 0.0) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 97;
					errorResult.DetailedError = m_tr.GetTranslate("Температура обратной теплосетевой воды должна больше 0.");
					errorResult.AddField("Tco");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(97, "Tco");
				errorList.Add(errorResult);
				return errorList;
			}

			// Both margins must be at least 7 (codes 85 and 86); these errors accumulate without
			// returning.
			int minX = 7;
			if (dr["X_1"] != DBNull.Value) {
				if ((double)(dr["X_1"]) < minX) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 85;
					errorResult.DetailedError = m_tr.GetTranslate("Запас поверхности на загрязнение должен больше или равен ") + minX + ".";
					errorResult.AddField("X_1");
					errorList.Add(errorResult);
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(85, "X_1");
				errorList.Add(errorResult);
			}

			if (dr["X_2"] != DBNull.Value) {
				if ((double)(dr["X_2"]) < minX) {
					ResultChecker errorResult = new ResultChecker();
					errorResult.Code = 86;
					errorResult.DetailedError = m_tr.GetTranslate("Запас поверхности на загрязнение должен больше или равен ") + minX + ".";
					errorResult.AddField("X_2");
					errorList.Add(errorResult);
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(86, "X_2");
				errorList.Add(errorResult);
			}

			if (bT3Valid) {
				double T3 = (double)dr["T3"];
				if (T3 > 160 || T3 < 0) {
					ResultChecker errorResult = new ResultChecker(34, "T3");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(78, "T3");
				errorList.Add(errorResult);
				return errorList;
			}

			//Проверка температур теплообменника на температуры ниже греющей
			string[] sColumnTempNames = { "T1", "Tco", "T3" };
			// T1, Tco and T3 may not exceed the design temperature T and are reported in that
			// order with code 92.
			foreach (string sName in sColumnTempNames) {
				if (dr[sName] != DBNull.Value) {
					double val = (double)dr[sName];
					if (T < val) {
						ResultChecker errorResult = new ResultChecker();
						errorResult.Code = 92;
						errorResult.AddField("T");
						errorResult.AddField(sName);
						errorList.Add(errorResult);
						return errorList;
					}
				}
			}

			// G11 is required and may not exceed 4000 on the entered scale.
			if (bGViewFromUserValid) {
				if (GetGfromRow(dr, "G11") * 3.6 > maxg) {
					ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Расход теплоносителя не должнен быть больше ") + maxg + m_tr.GetTranslate(" т/ч."), "G11");
					errorList.Add(errorResult);
					return errorList;
				}
			}
			else {
				ResultChecker errorResult = new ResultChecker(m_tr.GetTranslate("Расход теплоносителя задан некорректно"), "G11");
				errorList.Add(errorResult);
				return errorList;
			}

			// A positive cyclePersent must be at most 100 and then needs T9 in 1..60.
			if (dr["cyclePersent"] != DBNull.Value) {
				double fpecent = (double)dr["cyclePersent"];
				if (fpecent > 0.0) {
					if (fpecent > 100) {
						ResultChecker errorResult = new ResultChecker(80, "cyclePersent");
						errorList.Add(errorResult);
						return errorList;
					}

					if (dr["T9"] != DBNull.Value) {
						double T9val = (double)dr["T9"];
						double minT9 = 1.0;
						double maxT9 = 60.0;
						if (T9val < minT9 || T9val > maxT9) {
							ResultChecker errorResult = new ResultChecker(82, "T9");
							errorList.Add(errorResult);
							return errorList;
						}
					}
					else {
						ResultChecker errorResult = new ResultChecker(81, "T9");
						errorList.Add(errorResult);
						return errorList;
					}
				}
			}

			bool bMonoblock = false;
			if (dr["mono"] != DBNull.Value) {
				bMonoblock = (bool)dr["mono"];
			}

			// P, already checked to lie in 1..16, is rounded and matched against
			// KitConstant.KitMaxPower. Its position selects the channel limit, and 1 is used when
			// no element matches.
			int P = Convert.ToInt32((double)dr["P"]);
			int[] kitMax = KitConstant.KitMaxPower;
			int choiceElem = 1;
			for (int i = 0; i < kitMax.Length; i++) {
				if (P == kitMax[i]) {
					choiceElem = i;
					break;
				}
			}

			Solver_Base solver = GetSolverInstance(connectionString);
			BigSizeName standart = new BigSizeName();
			// For a monoblock, both stages are checked against the exchanger returned for
			// ptoIndex1_mono. Each plate count and their sum must fit that exchanger's plate
			// range.
			if (bMonoblock) {
				int ptoIndex1 = (int)dr["ptoIndex1_mono"];
				int ptoIndex2 = (int)dr["ptoIndex2_mono"];
				HotExchanger pto1 = solver.GetMonoblock(ptoIndex1);
				HotExchanger pto2 = pto1;
				if (pto1.Name == standart.HH_201 && P > 10) {
					ResultChecker resultChecker = new ResultChecker(100, "ptoIndex1_mono");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (pto2.Name == standart.HH_210 && P > 10) {
					ResultChecker resultChecker = new ResultChecker(100, "ptoIndex2_mono");
					errorList.Add(resultChecker);
					return errorList;
				}
				int plateNum1 = 0;
				int plateNum2 = 0;
				int minPTO = pto1.MinChannels + 1;
				int maxPTO = pto1.GetMaxChannels(choiceElem) + 1;

				if (dr["PlatesNum1_mono"] != DBNull.Value) {
					plateNum1 = (int)dr["PlatesNum1_mono"];
					if (plateNum1 < minPTO || plateNum1 > maxPTO) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 98;
						string detailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
							+ minPTO + m_tr.GetTranslate(" до ") + maxPTO + ".");
						resultChecker.DetailedError = detailedError;
						resultChecker.AddField("PlatesNum1_mono");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
				else {
					ResultChecker resultChecker = new ResultChecker(98, "PlatesNum1_mono");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (dr["PlatesNum2_mono"] != DBNull.Value) {
					plateNum2 = (int)dr["PlatesNum2_mono"];
					if (plateNum2 < minPTO || plateNum2 > maxPTO) {
						ResultChecker resultChecker = new ResultChecker();
						resultChecker.Code = 98;
						string detailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
							+ minPTO + m_tr.GetTranslate(" до ") + maxPTO + ".");
						resultChecker.DetailedError = detailedError;
						resultChecker.AddField("PlatesNum2_mono");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
				else {
					ResultChecker resultChecker = new ResultChecker(98, "PlatesNum2_mono");
					errorList.Add(resultChecker);
					return errorList;
				}

				// Example: a range of 5..101 accepts 40 and 50, both separately and as the sum 90,
				// but 60 and 50 sum to 110 and fail.
				int plateNumtotal = plateNum1 + plateNum2;
				if (plateNumtotal < minPTO || plateNumtotal > maxPTO) {
					ResultChecker resultChecker = new ResultChecker();
					resultChecker.Code = 98;
					string detailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
						+ minPTO + m_tr.GetTranslate(" до ") + maxPTO + ".");
					resultChecker.DetailedError = detailedError;
					resultChecker.AddField("PlatesNum1_mono");
					resultChecker.AddField("PlatesNum2_mono");
					errorList.Add(resultChecker);
					return errorList;
				}

				// ProcVisible1 and ProcVisible2 are required booleans that switch on the matching
				// percentage check, 1..99.
				if ((bool)dr["ProcVisible1"]) {
					if (dr["Percent1_mono"] != DBNull.Value) {
						int ProcValue = (int)dr["Percent1_mono"];
						if (ProcValue < 1 || ProcValue > 99) {
							ResultChecker resultChecker = new ResultChecker();
							resultChecker.Code = 99;
							resultChecker.AddField("Percent1_mono");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
					else {
						ResultChecker resultChecker = new ResultChecker(99, "Percent1_mono");
						errorList.Add(resultChecker);
						return errorList;
					}
				}

				if ((bool)dr["ProcVisible2"]) {
					if (dr["Percent2_mono"] != DBNull.Value) {
						int ProcValue = (int)dr["Percent2_mono"];
						if (ProcValue < 1 || ProcValue > 99) {
							ResultChecker resultChecker = new ResultChecker(99, "Percent2_mono");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
					else {
						ResultChecker resultChecker = new ResultChecker(99, "Percent2_mono");
						errorList.Add(resultChecker);
						return errorList;
					}
				}
			}
			else {
				// Separate exchangers are taken from HotExchangerList. The P > 10 rule tests
				// HH_201 for the first and HH_210 for the second, and plate and percentage limits
				// apply per exchanger only when its PTOType is 0.
				int ptoIndex1 = (int)dr["ptoIndex1"];
				int ptoIndex2 = (int)dr["ptoIndex2"];
				HotExchanger pto1 = solver.HotExchangerList[ptoIndex1] as HotExchanger;
				HotExchanger pto2 = solver.HotExchangerList[ptoIndex2] as HotExchanger;
				if (pto1.Name == standart.HH_201 && P > 10) {
					ResultChecker resultChecker = new ResultChecker(100, "ptoIndex1");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (pto2.Name == standart.HH_210 && P > 10) {
					ResultChecker resultChecker = new ResultChecker(100, "ptoIndex2");
					errorList.Add(resultChecker);
					return errorList;
				}

				if (pto1.PTOType == 0) {
					if (dr["PlatesNum1"] != DBNull.Value) {
						int PlateNumValue = (int)dr["PlatesNum1"];
						int minPTO = pto1.MinChannels + 1;
						int maxPTO = pto1.GetMaxChannels(choiceElem) + 1;
						if (PlateNumValue < minPTO || PlateNumValue > maxPTO) {
							ResultChecker resultChecker = new ResultChecker();
							resultChecker.Code = 98;
							string detailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
								+ minPTO + m_tr.GetTranslate(" до ") + maxPTO + ".");
							resultChecker.DetailedError = detailedError;
							resultChecker.AddField("PlatesNum1");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
					else {
						ResultChecker resultChecker = new ResultChecker(98, "PlatesNum1");
						errorList.Add(resultChecker);
						return errorList;
					}

					if ((bool)dr["ProcVisible1"]) {
						if (dr["Percent1"] != DBNull.Value) {
							int ProcValue = (int)dr["Percent1"];
							if (ProcValue < 1 || ProcValue > 99) {
								ResultChecker resultChecker = new ResultChecker(99, "Percent1");
								errorList.Add(resultChecker);
								return errorList;
							}
						}
						else {
							ResultChecker resultChecker = new ResultChecker(99, "Percent1");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
				}

				if (pto2.PTOType == 0) {
					if (dr["PlatesNum2"] != DBNull.Value) {
						int PlateNumValue = (int)dr["PlatesNum2"];
						int minPTO = pto2.MinChannels + 1;
						int maxPTO = pto2.GetMaxChannels(choiceElem) + 1;
						if (PlateNumValue < minPTO || PlateNumValue > maxPTO) {
							ResultChecker resultChecker = new ResultChecker();
							resultChecker.Code = 98;
							resultChecker.DetailedError = string.Format(m_tr.GetTranslate("Количество пластин для данного ПТО должно находиться в пределах от ")
							+ minPTO + m_tr.GetTranslate(" до ") + maxPTO);
							resultChecker.AddField("PlatesNum2");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
					else {
						ResultChecker resultChecker = new ResultChecker(98, "PlatesNum2");
						errorList.Add(resultChecker);
						return errorList;
					}

					if ((bool)dr["ProcVisible2"]) {
						if (dr["Percent2"] != DBNull.Value) {
							int ProcValue = (int)dr["Percent2"];
							if (ProcValue < 1 || ProcValue > 99) {
								ResultChecker resultChecker = new ResultChecker(99, "Percent2");
								errorList.Add(resultChecker);
								return errorList;
							}
						}
						else {
							ResultChecker resultChecker = new ResultChecker(99, "Percent2");
							errorList.Add(resultChecker);
							return errorList;
						}
					}
				}
			}

			// An empty list means every check passed; margin errors may be the only entries.
			return errorList;
		}//CheckForGVS2_Val
	} //OL_Checker
} //GalsaVan
