/*
 * Checks the string fields of a calculation request and collects one translated message per bad
 * field in a dictionary keyed by field name. It parses the accepted strings into the class's
 * numeric fields and converts flows, power and pressure drops to SI. It then completes a heat
 * balance Q = Cp·G·ΔT between the hot side (G1, T1→T2) and the cold side (G2, T3→T4). An empty
 * balance input becomes positive infinity, which RestoreBalance reads as "not given" and fills by
 * direct algebra or by a Newton iteration on temperature. Fluid properties come from the feature
 * manager at each side's mean temperature; the second argument is 0 for the hot side and 1 for the
 * cold side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Utility;
using PhisicsDependency;
using TalveNex;
namespace GalsaVan
{
	public partial class Solver:
		Solver_Base
	{
		/// <summary>
		/// Looks up plate and gasket materials by their GUID strings and stores their names and
		/// LambdaP. It maps the pressure string to MaxPowerIndex and stores maxT. When a number
		/// does not parse, TryParse leaves val at 0, so GetMaxPowerIndex gets 0 and maxT becomes 0
		/// without any error. A malformed GUID string makes the Guid constructor throw.
		/// </summary>
		void FillCommon(CalculateParameters OL)
		{
			PlaneManager m = new PlaneManager(false);
			Plane p = m.GetPlane(new Guid(OL.PlateMaterialID));
			m_plateMaterial = p.name;
			LambdaP = p.LambdaP;
			WrapperManager wm = new WrapperManager();
			Assortment w = wm.GetAssortment(new Guid(OL.GasketMaterialID));
			m_Wrapper = w.name;
			double val;
			double.TryParse(OL.P, out val);
			MaxPowerIndex = GetMaxPowerIndex(val);
			double.TryParse(OL.T, out val);
			maxT = val;
			m_bFlanceInclude = OL.IncludeFlance.ToUpper() == "TRUE"? true:false;
		}
		/// <summary>
		/// Accepts only a strictly positive number. Null, empty, unparsable, zero or negative input
		/// adds one entry under fieldName and returns false; for example "0.5" passes and "0" or
		/// "abc" fails. Dictionary.Add throws if fieldName is already a key, so each field may be
		/// reported only once per dictionary.
		/// </summary>
		bool ErrorCheck(string field,string fieldName,string message,ref Dictionary<string,string> eD)
		{
			double val = 0;
			bool ok = true;
			if (!string.IsNullOrEmpty(field) && double.TryParse(field, out val))
			{
				if (val <= 0)
				{
					eD.Add(fieldName, m_languageSwitcher.Translate("err", message));	
					ok = false;
				}
			}
			else
			{
				eD.Add(fieldName, m_languageSwitcher.Translate("err", message));
				ok = false;
			}
			return ok;
		}
		/// <summary>
		/// Like ErrorCheck, but any parsable number passes, including zero and negatives.
		/// </summary>
		bool ErrorFreeCheck(string field, string fieldName, string message, ref Dictionary<string, string> eD)
		{
			double val = 0;
			if(string.IsNullOrEmpty(field) || !double.TryParse(field,out val))
			{
				eD.Add(fieldName,m_languageSwitcher.Translate("err",message));
				return false;
			}
			return true;
		}
		/// <summary>
		/// An empty value is allowed here because RestoreBalance can derive it. Null is normalised
		/// to "", and an unparsable value is reported but returned unchanged. Callers write the
		/// result back into the request so that ParseDoubleParameter later turns "" into the
		/// positive-infinity marker.
		/// </summary>
		string ErrorCheckCorrectBalance(string field, string fieldName, string message, ref Dictionary<string, string> eD)
		{
			double val = 0;
			if (string.IsNullOrEmpty(field))
				field = "";
			else if(!double.TryParse(field,out val))
				eD.Add(fieldName, m_languageSwitcher.Translate("err",message));
			return field;
		}
		/// <summary>
		/// Checks only that a value is present; its format is not examined.
		/// </summary>
		void MeasureErrorCheck(string param,string fieldName, string message, ref Dictionary<string, string> eD)
		{
            if (string.IsNullOrEmpty(param))
            {
                eD.Add(fieldName, m_languageSwitcher.Translate("err", message));
            }
		}
		/// <summary>
		/// Checks only that a value is present; the GUID format is not checked, so a malformed
		/// value still reaches the Guid constructors later.
		/// </summary>
		void MaterialGuidErrorCheck(string param, string fieldName, string message, ref Dictionary<string, string> eD)
		{
            if (string.IsNullOrEmpty(param))
            {
                eD.Add(fieldName, m_languageSwitcher.Translate("err", message));
            }
		}
		/// <summary>
		/// The index must be an integer in [0, m_list.Count-1]. With 5 entries "4" passes and "5"
		/// or "-1" fails; an empty m_list rejects every index. Errors are always recorded under the
		/// fixed key "PtoIndex".
		/// </summary>
		bool PtoIndexErrorCheck(string param, ref Dictionary<string, string> eD)
		{
			int index = 0;
			bool ok = true;
			if (string.IsNullOrEmpty(param) || !int.TryParse(param, out index) || index < 0 || index > m_list.Count-1)
			{
				eD.Add("PtoIndex", m_languageSwitcher.Translate("err", "Индекс ПТО задан не корректно"));
				ok = false;
			}
			return ok;
		}
		/// <summary>
		/// Takes the entry at PtoIndex (0 if it does not parse) as a HotExchanger, and the
		/// arrangement must index into its components. When GetProcVisible is true for that
		/// arrangement, ArrangementPercent must also be an integer from 1 to 99.
		/// </summary>
		void PtoArrangementErrorCheck(CalculateParameters OL, ref Dictionary<string, string> eD)
		{
			int tp;
			int.TryParse(OL.PtoIndex, out tp);
			HotExchanger hot = m_list[tp] as HotExchanger;
			int arr;
			if (!int.TryParse(OL.ArrangementIndex, out arr) || arr < 0 || arr >= hot.components.Length)
			{
				eD.Add("ArrangementIndex", m_languageSwitcher.Translate("err","Компоновка каналов задана не корректно"));
				// Returning here keeps an out-of-range arr away from GetProcVisible and stops a
				// second Add under the same "ArrangementIndex" key, which would throw.
				return;
			}
			if (hot.GetProcVisible(arr))
			{
				int percent = 0;
				if (!int.TryParse(OL.ArrangementPercent, out percent) || percent < 1 || percent > 99)
				{
					eD.Add("ArrangementIndex", m_languageSwitcher.Translate("err", "Компоновка каналов задана не корректно"));
				}	
			}
		}
		/// <summary>
		/// An exact "" yields positive infinity, the marker for an absent value. Null is not
		/// treated as absent: TryParse fails on it, an error is added, and the result is 0, as for
		/// any unparsable text.
		/// </summary>
		double ParseDoubleParameter(string param,string fieldName, string message, ref Dictionary<string, string> eD)
		{
			double val;
			if (param == "")
				val = double.PositiveInfinity;
			else if(!double.TryParse(param, out val))
				eD.Add(fieldName, m_languageSwitcher.Translate("err", message));
			return val;
		}
		/// <summary>
		/// On failure the error is recorded and the returned value is 0.
		/// </summary>
		int ParseIntParameter(string param, string fieldName, string message, ref Dictionary<string, string> eD)
		{
			int val;
			if (!int.TryParse(param, out val))
				eD.Add(fieldName, m_languageSwitcher.Translate("err", message));
			return val;
		}
		/// <summary>
		/// Splits the plates into four groups. Two plates are taken off the count first, and
		/// hardCold always equals hardHot. The rest is halved, and an odd leftover goes to
		/// softCold. Example: platesNum 25 becomes 23; with hardHot 5 the rest is 13, so softHot is
		/// 6 and softCold is 7.
		/// </summary>
		void FillBlockMix(string fBlockMix,int platesNum,ref int hardHot,ref int softHot,ref int hardCold,ref int softCold,ref Dictionary<string,string> eD)
		{
			platesNum -= 2;
			hardCold = 0;
			softCold = 0;
			hardHot = ParseIntParameter(fBlockMix, "PlatesNumberOfFirstBlock", "Количество пластин в первом пункте для компоновки block-mix задано не корректно", ref eD);
			// eD.Count checks the whole dictionary, so an error recorded earlier by any check also
			// zeroes all four outputs. hardHot must be at least 1 and below half the reduced
			// count: for 23 plates the limit is 23/2 = 11 in integer division.
			if (eD.Count > 0 || hardHot <= 0 || hardHot >= platesNum / 2)
			{
				hardHot = 0;
				softHot = 0;
				hardCold = 0;
				softCold = 0;
				return;
			}
			hardCold = hardHot;
			if ((platesNum - 2 * hardHot) % 2 == 0)
				softCold = softHot = (platesNum - 2 * hardHot) / 2;
			else
			{
				softHot = (platesNum - 2 * hardHot) / 2;
				softCold = softHot + 1;
			}
		}
		/// <summary>
		/// Fills the hot and cold property fields and checks each fluid's temperature range. The
		/// properties are assigned before the range check, so they are already overwritten when
		/// false is returned. The hot side fails if T1 is above MaxT or T2 is below MinT; the cold
		/// side fails if T3 is below MinT or T4 is above MaxT.
		/// </summary>
		bool FillHeatProperties(out string error)
		{
			error = string.Empty;
			double T = (T1 + T2) / 2;
			int hotIndex = m_ShellHotIndex;
			PrimaryFeature pF = m_manager.GetPrimaryFeature(hotIndex);
			ShellHotName = pF.Name;
			// For a mixed fluid the proportion must be set on the feature before any property is
			// read, because the reads below depend on it.
			if (pF.Mixed)
				pF.ProcHot = m_ShellHotProc;
            RoHot = pF.Ro(T, 0);
            LambdaHot = pF.Lambda(T, 0);
            VfHot = pF.Vf(T, 0);
            // Unlike the other properties, VwHot is evaluated at the mean of all four
            // temperatures, not at the side mean.
            VwHot = pF.Vf((T1 + T2+T3+T4) / 4, 0);
            CpHot = pF.Cp(T, 0);
			if (pF.MaxT < T1 || pF.MinT > T2)
			{
				// The message is assembled from separately translated fragments around the fluid
				// name and its limits.
				error = m_languageSwitcher.Translate("err", "Температурный интервал для среды: ") + pF.Name + m_languageSwitcher.Translate("err", " лежит в пределах от ") + pF.MinT + m_languageSwitcher.Translate("err", " до ") + pF.MaxT + m_languageSwitcher.Translate("err", " градусов. Невозможно произвести подбор ПТО.");
                return false;
			}
			T = (T3 + T4) / 2;
			int coldIndex = ShellColdIndex;
			PrimaryFeature pF2 = m_manager.GetPrimaryFeature(coldIndex);
			ShellColdName = pF2.Name;
			if (pF2.Mixed)
				pF2.ProcCold = m_ShellColdProc;
			RoCold = pF2.Ro(T, 1);
			LambdaCold = pF2.Lambda(T, 1);
			VfCold = pF2.Vf(T, 1);
			VwCold = pF2.Vf((T1 + T2+T3+T4) / 4, 1);
            CpCold = pF2.Cp(T, 1);
			if (pF2.MinT > T3 || pF2.MaxT < T4)
			{
				error = m_languageSwitcher.Translate("err", "Температурный интервал для среды: ") + pF2.Name + m_languageSwitcher.Translate("err", " лежит в пределах от ") + pF2.MinT + m_languageSwitcher.Translate("err", " до ") + pF2.MaxT + m_languageSwitcher.Translate("err", " градусов. Невозможно произвести подбор ПТО.");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Gives no result when the gasket lookup returns null. If T does not parse, it is compared
		/// as 0.
		/// </summary>
		private void GasketTemperatureCheck(CalculateParameters OL, ref Dictionary<string, string> eD)
		{
			int SearchProperty;
			int.TryParse(OL.SearchProperty,out SearchProperty);
			WrapperManager wm = new WrapperManager();
			Wrapper wrapper = wm.GetWrapper(new Guid(OL.GasketMaterialID));

			if (wrapper == null)
				return;
			double T;
			double.TryParse(OL.T,out T);
			if (wrapper.MaxT < T)
				eD.Add("GasketMaterialID", "Максимальная температура не соответствует требованиям материала прокладок.");
		}
		/// <summary>
		/// Sorts in place with MySolutionComparer; List.Sort is not stable, so equal solutions may
		/// change order.
		/// </summary>
		public void SortPrimarySolution(ref List<PrimarySolution> list, bool ascending, enSolutionSortType enSST)
		{
            list.Sort(new MySolutionComparer(ascending, enSST));
		}
		//#######################################
		//Стандарт
		//#######################################
		Dictionary<string, string> Validate_Standart(CalculateParameters OL)
		{
			// Pressure drops must be positive. The balance values may be empty, and the normalised
			// strings are written back into the request for later parsing.
			Dictionary<string, string> ErrorDictionary = new Dictionary<string, string>();
			CommonErrors(OL, ref ErrorDictionary);
			ErrorCheck(OL.DeltaPHot, "DeltaPHot", "Потери давления по горячей стороне заданы не корректно", ref ErrorDictionary);
			ErrorCheck(OL.DeltaPCold, "DeltaPCold", "Потери давления по холодной стороне заданы не корректно", ref ErrorDictionary);
			ErrorCheckCorrectBalance(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref ErrorDictionary);
			OL.Q = ErrorCheckCorrectBalance(OL.Q, "Q", "Мощность задана не корректно", ref ErrorDictionary);
			OL.G1 = ErrorCheckCorrectBalance(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref ErrorDictionary);
			OL.G2 = ErrorCheckCorrectBalance(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref ErrorDictionary);
			OL.T1 = ErrorCheckCorrectBalance(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref ErrorDictionary);
			OL.T2 = ErrorCheckCorrectBalance(OL.T2, "T2", "Температура выхода по горячей стороне задана не корректно", ref ErrorDictionary);
			OL.T3 = ErrorCheckCorrectBalance(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref ErrorDictionary);
			OL.T4 = ErrorCheckCorrectBalance(OL.T4, "T4", "Температура выхода по холодной стороне задана не корректно", ref ErrorDictionary);
			return ErrorDictionary;
		}
		/// <summary>
		/// FillCommon runs first, then every value is parsed, with "" becoming positive infinity.
		/// </summary>
		void FillStandartCalculateParameters(CalculateParameters OL, ref Dictionary<string, string> ErrorDictionary)
		{
			FillCommon(OL);
			Q = ParseDoubleParameter(OL.Q, "Q", "Мощность задана не корректно", ref ErrorDictionary);
			G1 = ParseDoubleParameter(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref ErrorDictionary);
			G2 = ParseDoubleParameter(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref ErrorDictionary);
			T1 = ParseDoubleParameter(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref ErrorDictionary);
			T2 = ParseDoubleParameter(OL.T2, "T2", "Температура выхода по горячей стороне задана не корректно", ref ErrorDictionary);
            T3 = ParseDoubleParameter(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref ErrorDictionary);
            T4 = ParseDoubleParameter(OL.T4, "T4", "Температура выхода по холодной стороне задана не корректно", ref ErrorDictionary);
			dQ = ParseDoubleParameter(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref ErrorDictionary);
			DeltaPHot = ParseDoubleParameter(OL.DeltaPHot, "DeltaPHot", "Потери давления по горячей стороне заданы не корректно", ref ErrorDictionary);
			DeltaPCold = ParseDoubleParameter(OL.DeltaPCold, "DeltaPCold", "Потери давления по холодной стороне заданы не корректно", ref ErrorDictionary);
			SearchProperty = ParseIntParameter(OL.SearchProperty, "SearchProperty", "Индекс ПТО задан не корректно", ref ErrorDictionary);
			double Kmax;
			// Overrides m_Kmax only when CalcCoeffLimit parses and exceeds 1000; "500" is ignored
			// and "1500" is used. Standart_RestoreParameters puts the constant back.
			if(double.TryParse(OL.CalcCoeffLimit,out Kmax))
			{
				if (Kmax > 1000)
					m_Kmax = Kmax;
			}
		}
		void Standart_RestoreParameters()
		{
			// Resets the limit so an override from one request does not carry over to the next.
			m_Kmax = KitConstant.Kmax;
		}
		/// <summary>
		/// Converts only Q, both flows and both pressure drops; temperatures and dQ are used as
		/// entered. Both flows share one unit GUID, and both pressure drops share another.
		/// </summary>
		void CastStandartCalculateParameters(CalculateParameters OL)
		{
			QMeasureManager qM = new QMeasureManager();
			GMeasureManager gM = new GMeasureManager(0);
			RMeasureManager rM = new RMeasureManager(0);
			Q = qM.ConvertToSI(Q, new Guid(OL.QMeasureID));
			G1 = gM.ConvertToSI(G1,new Guid(OL.GMeasureID));
			G2 = gM.ConvertToSI(G2,new Guid(OL.GMeasureID));
			DeltaPHot = rM.ConvertToSI(DeltaPHot, new Guid(OL.RMeasureID));
			DeltaPCold = rM.ConvertToSI(DeltaPCold, new Guid(OL.RMeasureID));
		}
		/// <summary>
		/// Each side has three values: flow, inlet and outlet temperature. A side needs at least
		/// two of them, and the missing one is derived from Q = Cp·G·ΔT, with Cp taken at the
		/// side's mean temperature. The first failure adds one entry and returns false. On success
		/// every balance field is finite and the property fields are refreshed.
		/// </summary>
		bool RestoreBalance(Dictionary<string, string> ErrorDict)
		{
			bool hasQ = false;
			bool hasG1 = false;
			bool hasT1 = false;
			bool hasT2 = false;
			bool hasG2 = false;
			bool hasT3 = false;
			bool hasT4 = false;
			// A new manager replaces m_manager, so later property reads in this class use this
			// instance.
			m_manager = new PhisicFeatureManager();
			int hotCount = 0;
			// A value counts as given only if it is not the infinity marker. Q and flows must be
			// positive, and temperatures must lie inside the fluid's limit on the side shown.
			if (Q > 0 && Q != double.PositiveInfinity)
				hasQ = true;
			if (G1 > 0 && G1 != double.PositiveInfinity)
			{
				hotCount++;
				hasG1 = true;
			}
			if (T1 < m_manager[ShellHotIndex].MaxT && T1!=double.PositiveInfinity)
			{
				hotCount++;
				hasT1 = true;
			}
			if (T2 > m_manager[m_ShellHotIndex].MinT && T2 != double.PositiveInfinity)
			{
				hotCount++;
				hasT2 = true;
			}
			// The hot side is judged before cold values are counted, so a hot-side failure is the
			// only message even when the cold side is also short.
			if (hotCount < 2)
			{
				ErrorDict.Add("HotShell", m_languageSwitcher.Translate("err", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса"));
				return false;
			}
			int coldCount = 0;
			if (G2 > 0 && G2!=double.PositiveInfinity)
			{
				coldCount++;
				hasG2 = true;
			}
			if (T3 > m_manager[ShellColdIndex].MinT && T3 != double.PositiveInfinity)
			{
				coldCount++;
				hasT3 = true;
			}
			if (T4 < m_manager[ShellColdIndex].MaxT && T4 != double.PositiveInfinity)
			{
				coldCount++;
				hasT4 = true;
			}
			// Temperature ordering is checked only when all four temperatures are given, and it
			// comes before the cold count check.
			if (hasT1 & hasT2 & hasT3 & hasT4)
			{
				if (!Parallelogram(T1, T2, T3, T4))
				{
					ErrorDict.Add("Cold", m_languageSwitcher.Translate("err", "Невозможно свести баланс, данные по температурам не корректны"));
					return false;
				}
					
			}
				
			if (coldCount < 2)
			{
				ErrorDict.Add("Cold", m_languageSwitcher.Translate("err", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса"));
				return false;
			}
			bool HotComplite = false;
			// With Q and all three hot values given, the side is overdetermined and must match
			// within 1%. Example: Cp 4.19, G1 2, ΔT 30 gives 251.4; against Q 250 the mismatch is
			// 1.4, which is 0.56% and passes.
			if (hasQ && hotCount == 3)
			{
				CpHot = m_manager[ShellHotIndex].Cp((T1 + T2) / 2, 0);
				double delta = Math.Abs(CpHot*G1 * (T1 - T2) - Q);
				if (100*delta / Q >= 1)
				{
					ErrorDict.Add("pr", m_languageSwitcher.Translate("message", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса"));
					return false;
				}
				else
					HotComplite = true;
			}
			// A side is complete when it has all three values, or two values plus Q. Two values
			// without Q cannot yet be solved on their own.
			if (!HotComplite)
				HotComplite = hotCount == 3 || (hasQ && hotCount == 2) ? true : false;
			bool ColdComplite = false;
			if (hasQ && coldCount == 3)
			{
				int index = ShellColdIndex;
				PrimaryFeature cold = m_manager.GetPrimaryFeature(index);
				CpCold = cold.Cp((T3 + T4) / 2, 1);
				double delta = Math.Abs(CpCold*G2 * (T4 - T3) - Q);
				if (100*delta / Q >= 1)
				{
					ErrorDict.Add("pr", m_languageSwitcher.Translate("message", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса"));
					return false;
				}
				else
					ColdComplite = true;
			}
			if (!ColdComplite)
				ColdComplite = coldCount == 3 || (hasQ && coldCount == 2) ? true : false;
			// At least one side must be complete so that Q is known or can be computed.
			if (!(HotComplite || ColdComplite))
			{
				ErrorDict.Add("HotColdValid", m_languageSwitcher.Translate("message", "Введено недостаточное количество данных"));
				return false;
			}
			// Q is computed first when missing, so G1, T1 or T2 can then be solved from it.
			// hotCount is at least 2 here, so at most one of them is missing. The Newton solves
			// start one degree past the known temperature.
			if (HotComplite)
			{
				if (!hasQ)
				{
					CpHot = m_manager[ShellHotIndex].Cp((T1 + T2) / 2, 0);
					Q = CpHot * G1 * (T1 - T2);
					hasQ = true;
				}
				if (!hasG1)
				{
					CpHot = m_manager[ShellHotIndex].Cp((T1 + T2) / 2, 0);
					G1 = Q / (CpHot * (T1 - T2));
				}
				if (!hasT1)
				{
					int index = ShellHotIndex;
					PrimaryFeature hot = m_manager.GetPrimaryFeature(index);
					T1 = SolveHotEquationT1(ref m_manager, index, G1, Q, T2, T2 + 1);
                    CpHot = hot.Cp((T1 + T2) / 2, 0); 
				}
				if (!hasT2)
				{
					int index = ShellHotIndex;
					PrimaryFeature hot = m_manager.GetPrimaryFeature(index);
					T2 = SolveHotEquationT2(ref m_manager, index, G1, Q, T1, T1 - 1);
                    CpHot = hot.Cp((T1 + T2) / 2, 0); 
				}
			}
			// If the hot block already computed Q, hasQ is now true, and the cold side uses that Q
			// instead of recomputing it.
			if (ColdComplite)
			{
				if (!hasQ)
				{
					CpCold = m_manager[ShellColdIndex].Cp((T3 + T4) / 2, 1);
					Q = CpCold * G2 * (T4 - T3);
					hasQ = true;
				}
				if (!hasG2)
				{
					CpCold = m_manager[ShellColdIndex].Cp((T3 + T4) / 2, 1);
					G2 = Q / (CpCold * (T4 - T3));
				}
				if (!hasT3)
				{
					int index = ShellColdIndex;
					PrimaryFeature hot = m_manager.GetPrimaryFeature(index);
					T3 = SolveColdEquationT3(ref m_manager, index, G2, Q, T4, T4 - 1);
					CpCold = hot.Cp((T3 + T4) / 2, 1);

				}
				if (!hasT4)
				{
					int index = ShellColdIndex;
					PrimaryFeature cold = m_manager.GetPrimaryFeature(index);
					T4 = SolveColdEquationT4(ref m_manager, index, G2, Q, T3, T3 + 1);
					CpCold = cold.Cp((T3 + T4) / 2, 1);
				}
			}
			// Rechecks both sides against the final Q. This catches a Q derived from one side that
			// conflicts with three given values on the other.
			if (HotComplite && ColdComplite)
			{
				
				CpCold = m_manager[ShellColdIndex].Cp((T3 + T4) / 2, 1);
				double delta = Math.Abs(CpCold * G2 * (T4 - T3) - Q);
				if (100 * delta / Q >= 1)
				{
					ErrorDict.Add("pr", m_languageSwitcher.Translate("message", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса"));
					return false;
				}
				CpHot = m_manager[ShellHotIndex].Cp((T1 + T2) / 2, 0);
				delta = Math.Abs(CpHot * G1 * (T1 - T2) - Q);
				if (100 * delta / Q >= 1)
				{
					ErrorDict.Add("pr", m_languageSwitcher.Translate("message", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса"));
					return false;
				}
			}
			// ColdComplite was judged with the original hasQ. A cold side with two values and no
			// input Q was therefore incomplete, and it is filled here from the Q that the hot side
			// produced.
			if (HotComplite && !ColdComplite && coldCount == 2)
			{
				if (!hasG2)
				{
					CpCold = m_manager[ShellColdIndex].Cp((T3 + T4) / 2, 1);
					G2 = Q / (CpCold * (T4 - T3));
				}
				if (!hasT3)
				{
					int index = ShellColdIndex;
					PrimaryFeature hot = m_manager.GetPrimaryFeature(index);
					T3 = SolveColdEquationT3(ref m_manager, index, G2, Q, T4, T4 - 1);
					CpCold = hot.Cp((T3 + T4) / 2, 1);

				}
				if (!hasT4)
				{
					int index = ShellColdIndex;
					PrimaryFeature cold = m_manager.GetPrimaryFeature(index);
					T4 = SolveColdEquationT4(ref m_manager, index, G2, Q, T3, T3 + 1);
					CpCold = cold.Cp((T3 + T4) / 2, 1);
				}
			}
			// Mirrors the block above: the hot side's missing value is filled from a Q that the
			// cold side produced.
			if (!HotComplite && ColdComplite && hotCount == 2)
			{
				if (!hasG1)
				{
					CpHot = m_manager[ShellHotIndex].Cp((T1 + T2) / 2, 0);
					G1 = Q / (CpHot * (T1 - T2));
				}
				if (!hasT1)
				{
					int index = ShellHotIndex;
					PrimaryFeature hot = m_manager.GetPrimaryFeature(index);
					T1 = SolveHotEquationT1(ref m_manager, index, G1, Q, T2, T2 + 1);
                    CpHot = hot.Cp((T1 + T2) / 2, 0); 
				}
				if (!hasT2)
				{
					int index = ShellHotIndex;
					PrimaryFeature hot = m_manager.GetPrimaryFeature(index);
					T2 = SolveHotEquationT2(ref m_manager, index, G1, Q, T1, T1 - 1);
                    CpHot = hot.Cp((T1 + T2) / 2, 0); 
				}
				
			}
			// Refreshes the property fields at the final temperatures; the mean for Vw again spans
			// all four temperatures.
			int hotIndex = ShellHotIndex;
			double T = (T1 + T2) / 2;
			int coldIndex = ShellColdIndex;
			PrimaryFeature pF = m_manager.GetPrimaryFeature(hotIndex);
			RoHot = pF.Ro(T, 0);
            LambdaHot = pF.Lambda(T, 0);
            VfHot = pF.Vf(T, 0);
            VwHot = pF.Vf((T1 + T2 + T3 + T4) / 4, 0);
            CpHot = pF.Cp(T, 0);
			T = (T3 + T4) / 2;
			pF = m_manager.GetPrimaryFeature(ShellColdIndex);
			ShellColdIndex = coldIndex;
			RoCold = pF.Ro(T, 1);
			LambdaCold = pF.Lambda(T, 1);
			VfCold = pF.Vf(T, 1);
			VwCold = pF.Vf((T1 + T2+T3+T4) / 4, 1);
            CpCold = pF.Cp(T, 1); 

			return true;
		}
		/// <summary>
		/// The hot side must cool (T1 &gt; T2) and the cold side must heat (T4 &gt; T3). In forward
		/// flow the hot temperature must exceed the cold one at both the inlet pair and the outlet
		/// pair. In counterflow T2 must exceed T3 and T1 must exceed T4. Example: 90/50 hot and
		/// 40/70 cold passes as counterflow but fails forward flow, because 50 is not above 70.
		/// </summary>
		public bool Parallelogram(double T1, double T2, double T3, double T4)
		{
			bool result = true;
			result = result && T1 > T2;
			result = result && T4 > T3;
			if (ForwardFlow)
			{
				result = result && T2 > T4;
				result = result && T1 > T3;
			}
			else
			{
				result = result && T2 > T3;
				result = result && T1 > T4;
			}
			return result;
		}
		/// <summary>
		/// Newton's method on f(t) = Cp((t+t2)/2)·G·(t−t2) − Q, with f′ = G·(Cp + Cp′·(t−t2)/2). It
		/// runs at most 10 steps, stops when a step is under 0.01, and returns the last t even if
		/// it has not converged. Example with constant Cp 4, G 2, Q 240, t2 50: from 51, e = −232
		/// and det = 8, giving 80; the next step is 0, so it returns 80.
		/// </summary>
		double SolveHotEquationT1(ref PhisicFeatureManager manager,int hotIndex, double G, double Q, double t2, double to)
		{
			double e, det;
			double t = to, tc1, tc2;
			const int iter = 10;
			const double eps = 0.01;
			PrimaryFeature hot = manager.GetPrimaryFeature(hotIndex);
			for (int i = 0; i < iter; i++)
			{
				tc2 = (t + t2) / 2;
                e = hot.Cp(tc2, 0) * G * (t - t2) - Q;
                det = G * (hot.Dif_Cp(tc2, 0) * t / 2 + hot.Cp(tc2, 0) - hot.Dif_Cp(tc2, 0) * t2 / 2);
				tc1 = t - e / det;
				if (Math.Abs(tc1 - t) < eps)
					break;
				t = tc1;
			}
			return t;
		}
		/// <summary>
		/// Same iteration for the hot outlet: f(t) = Cp·G·(t1−t) − Q, with f′ = G·(Cp′·(t1−t)/2 −
		/// Cp). It starts just below t1.
		/// </summary>
		double SolveHotEquationT2(ref PhisicFeatureManager manager, int hotIndex, double G, double Q, double t1, double to)
		{
			double e, det;
			double t = to, tc1, tc2;
			const int iter = 10;
			const double eps = 0.01;
			PrimaryFeature hot = manager.GetPrimaryFeature(hotIndex);
			for (int i = 0; i < iter; i++)
			{
				tc2 = (t1 + t) / 2;
                e = hot.Cp(tc2, 0) * G * (t1 - t) - Q;
                det = G * (hot.Dif_Cp(tc2, 0) * t1 / 2 - hot.Dif_Cp(tc2, 0) * t / 2 - hot.Cp(tc2, 0));
				tc1 = t - e / det;
				if (Math.Abs(tc1 - t) < eps)
					break;
				t = tc1;
			}
			return t;
		}
		/// <summary>
		/// Same iteration for the cold inlet: f(t) = Cp·G·(t4−t) − Q. It starts one degree below
		/// t4, and the cold properties are read with side argument 1.
		/// </summary>
		double SolveColdEquationT3(ref PhisicFeatureManager manager, int coldIndex, double G, double Q, double t4, double to)
		{
			double e, det;
			double t = to, tc1, tc2;
			const int iter = 10;
			const double eps = 0.01;
			PrimaryFeature cold = manager.GetPrimaryFeature(coldIndex);
			for (int i = 0; i < iter; i++)
			{
				tc2 = (t + t4) / 2;
				e = cold.Cp(tc2, 1) * G * (t4 - t) - Q;
				det = G * (cold.Dif_Cp(tc2, 1) * t4 / 2 - cold.Dif_Cp(tc2, 1) * t / 2 - cold.Cp(tc2, 1));
				tc1 = t - e / det;
				if (Math.Abs(tc1 - t) < eps)
					break;
				t = tc1;
			}
			return t;
		}
		/// <summary>
		/// Same iteration for the cold outlet: f(t) = Cp·G·(t−t3) − Q. It starts one degree above
		/// t3.
		/// </summary>
		double SolveColdEquationT4(ref PhisicFeatureManager manager, int coldIndex, double G, double Q, double t3, double to)
		{
			double e, det;
			double t = to, tc1, tc2;
			const int iter = 10;
			const double eps = 0.01;
			PrimaryFeature cold = manager.GetPrimaryFeature(coldIndex);
			for (int i = 0; i < iter; i++)
			{
				tc2 = (t3 + t) / 2;
				e = cold.Cp(tc2, 1) * G * (t - t3) - Q;
				det = G * (cold.Dif_Cp(tc2, 1) * t / 2 + cold.Cp(tc2, 1) - cold.Dif_Cp(tc2, 1) * t3 / 2);
				tc1 = t - e / det;
				if (Math.Abs(tc1 - t) < eps)
					break;
				t = tc1;
			}
			return t;
		}
		/// <summary>
		/// A search property below the length of the preset list runs PerformChoosing. Larger
		/// values are shifted into HeatChoose's range: with 3 presets, 5 becomes HeatChoose(2). The
		/// Solution member is returned after the chosen routine runs.
		/// </summary>
		ArrayList StandartSolution(CalculateParameters OL)
		{
			string[] list = KitConstant.WebCustomeSet;
			onePtoManyDn = false;
			if (m_SearchProperty < list.Length)
				PerformChoosing();
			else
			{
				int index = m_SearchProperty - list.Length;
				HeatChoose(index);
			}
			return Solution;
		}
		//#######################################
		//Конденсация
		//#######################################
		Dictionary<string, string> Validate_Condensation(CalculateParameters OL)
		{
			// Same checks as the standard mode: pressure drops must be positive, and the balance
			// fields may be empty and are written back normalised.
			Dictionary<string, string> ErrorDictionary = new Dictionary<string, string>();
			ErrorDictionary.Clear();
			CommonErrors(OL, ref ErrorDictionary);
			ErrorCheck(OL.DeltaPHot, "DeltaPHot", "Потери давления по горячей стороне заданы не корректно", ref ErrorDictionary);
			ErrorCheck(OL.DeltaPCold, "DeltaPCold", "Потери давления по холодной стороне заданы не корректно", ref ErrorDictionary);
			ErrorCheckCorrectBalance(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref ErrorDictionary);
			OL.Q = ErrorCheckCorrectBalance(OL.Q, "Q", "Мощность задана не корректно", ref ErrorDictionary);
			OL.G1 = ErrorCheckCorrectBalance(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref ErrorDictionary);
			OL.G2 = ErrorCheckCorrectBalance(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref ErrorDictionary);
			OL.T1 = ErrorCheckCorrectBalance(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref ErrorDictionary);
			OL.T2 = ErrorCheckCorrectBalance(OL.T2, "T2", "Температура выхода по горячей стороне задана не корректно", ref ErrorDictionary);
			OL.T3 = ErrorCheckCorrectBalance(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref ErrorDictionary);
			OL.T4 = ErrorCheckCorrectBalance(OL.T4, "T4", "Температура выхода по холодной стороне задана не корректно", ref ErrorDictionary);
			return ErrorDictionary;
		}
		/// <summary>
		/// Unlike the standard fill, it does not call FillCommon and does not read a Kmax override.
		/// It parses maxT from T, where "" becomes positive infinity.
		/// </summary>
		void FillCondensationParameters(CalculateParameters OL, ref Dictionary<string, string> ErrorDictionary)
		{
			Q = ParseDoubleParameter(OL.Q, "Q", "Мощность задана не корректно", ref ErrorDictionary);
			G1 = ParseDoubleParameter(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref ErrorDictionary);
			G2 = ParseDoubleParameter(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref ErrorDictionary);
			maxT = ParseDoubleParameter(OL.T, "maxT", "Максимальная температура задана не корректно", ref ErrorDictionary);
			T1 = ParseDoubleParameter(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref ErrorDictionary);
			T2 = ParseDoubleParameter(OL.T2, "T2", "Температура выхода по горячей стороне задана не корректно", ref ErrorDictionary);
			T3 = ParseDoubleParameter(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref ErrorDictionary);
			T4 = ParseDoubleParameter(OL.T4, "T4", "Температура выхода по холодной стороне задана не корректно", ref ErrorDictionary);
			dQ = ParseDoubleParameter(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref ErrorDictionary);
			DeltaPHot = ParseDoubleParameter(OL.DeltaPHot, "DeltaPHot", "Потери давления по горячей стороне заданы не корректно", ref ErrorDictionary);
			DeltaPCold = ParseDoubleParameter(OL.DeltaPCold, "DeltaPCold", "Потери давления по холодной стороне заданы не корректно", ref ErrorDictionary);
			SearchProperty = ParseIntParameter(OL.SearchProperty, "SearchProperty", "Индекс ПТО задан не корректно", ref ErrorDictionary);
		}
		/// <summary>
		/// Does the same SI conversions as the standard mode. It then creates a new manager and
		/// derives Ts from the hot fluid's combined feature at DeltaAirP.
		/// </summary>
		void CastCondensationParameters(CalculateParameters OL)
		{
			QMeasureManager qM = new QMeasureManager();
			GMeasureManager gM = new GMeasureManager(0);
			RMeasureManager rM = new RMeasureManager(0);
			Q = qM.ConvertToSI(Q, new Guid(OL.QMeasureID));
			G1 = gM.ConvertToSI(G1, new Guid(OL.GMeasureID));
			G2 = gM.ConvertToSI(G2, new Guid(OL.GMeasureID));
			DeltaPHot = rM.ConvertToSI(DeltaPHot, new Guid(OL.RMeasureID));
			DeltaPCold = rM.ConvertToSI(DeltaPCold, new Guid(OL.RMeasureID));
            m_manager = new PhisicFeatureManager();
			CombineFeature air = m_manager.GetCombineFeature(ShellHotIndex);
            Ts = air.AirTs(DeltaAirP);
		}
	}
}
