/*
 * Helpers of the Solver partial class for an exchanger whose hot medium loses dryness between Xin
 * and Xout while the cold side only changes temperature. RestoreBalanceAir checks the entered
 * flows, temperatures and heat load, fills in the ones that are missing from each side's heat
 * balance, rejects data whose sides differ by 1 % or more, and then stores mean-temperature
 * properties of both media on the instance. The other methods serve the output stage: they convert
 * flows to mass form, filter and price-sort the candidate exchanger list, and write results into
 * DataRows in the units that GUIDs in the input row select. CreateCommonTable defines columns
 * matching those results. GetGV, GetAirGV and FillG build a fresh PhisicFeatureManager instead of
 * using m_manager.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using Utility;
using MathCore;
using PhisicsDependency;
using TalveNex;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Returns true once G1, T1, T2, G2, T3, T4 and Q are all known and consistent; on failure
        /// it adds a "message" entry to ErrorDict and returns false. Dictionary.Add throws on a
        /// duplicate key, so ErrorDict must not already hold "message". A value counts as given by
        /// its range: Q when non-negative, G1 and G2 when positive, T1 and T3 when at most the
        /// medium's MaxT, T2 and T4 when at least its MinT; anything else is treated as unknown and
        /// computed.
        /// </summary>
        bool RestoreBalanceAir(Dictionary<string, string> ErrorDict)
        {
            // DeltaAirP must be strictly positive; zero is rejected as well.
            if (DeltaAirP <= 0)
            {
                ErrorDict.Add("message", "Давление пара задано некорректно");
                return false;
            }

            // Xin must be in (0, 1], Xout in [0, 1), and Xin strictly above Xout, so the medium
            // must lose dryness across the exchanger; Xin = Xout = 0.5 fails here.
            if (!(Xin > 0 && Xin <= 1 && (Xout >= 0 && Xout < 1) && Xin > Xout))
            {
                ErrorDict.Add("message", "Сухость пара задана некорректно");
                return false;
            }

            // These flags record which inputs were given and later decide which values get
            // overwritten by computed ones; cnt counts the hot ones, not including Q.
            bool IsG1 = false;
            bool IsHotTmin = false;
            bool IsHotTmax = false;
            bool IsCoolTmin = false;

            bool IsQ = false;
            bool IsG2 = false;
            bool IsCoolTmax = false;

            int cnt = 0;

            // A negative Q marks the load as unknown; zero counts as given.
            if (this.Q >= 0)
            {
                IsQ = true;
            }

            if (this.G1 > 0)
            {
                cnt++;
                IsG1 = true;
            }

            if (this.T1 <= m_manager[ShellHotIndex].MaxT)
            {
                cnt++;
                IsHotTmin = true;
            }

            if (this.T2 >= m_manager[ShellHotIndex].MinT)
            {
                cnt++;
                IsHotTmax = true;
            }

            // The hot side needs at least two of G1, T1, T2 whether or not Q is given, so G1 plus
            // Q alone is rejected here.
            if (cnt < 2)
            {
                ErrorDict.Add("message", "Данных по горячему контуру недостаточно");
                return false;
            }
            int cnt1 = 0;

            m_manager.GetCombineFeature(ShellColdIndex);
            if (this.G2 > 0)
            {
                cnt1++;
                IsG2 = true;
            }

            if (this.T3 <= m_manager[ShellColdIndex].MaxT)
            {
                cnt1++;
                IsCoolTmin = true;
            }

            if (this.T4 >= m_manager[ShellColdIndex].MinT)
            {
                cnt1++;
                IsCoolTmax = true;
            }

            // Temperature order is checked on the values as held, before any missing one is
            // solved. It runs before the cold-side count check, so with bad temperatures this
            // message is the one reported.
            if (!(T1 >= Ts && Ts >= T2 && T4 > T3))
            {
                ErrorDict.Add("message", "Температурный режим задан некорректно");
                return false;
            }

            if (cnt1 < 2)
            {
                ErrorDict.Add("message", "Данных по холодному контуру недостаточно");
                return false;
            }

            bool isGRS = false;
            bool isGVS = false;

            // With Q and all three hot values given, the hot balance is checked first. Hot heat is
            // G1 times three parts: cooling the Air phase from T1 to Ts with Cp at their mean, the
            // phase-change term AirDH between Xin and Xout at Ts, and cooling the Liquid phase
            // from Ts to T2 with Cp at their mean.
            if (IsQ && cnt == 3)
            {
                CombineFeature feature = m_manager.GetCombineFeature(ShellHotIndex);

                PrimaryFeature feature2 = feature.Liquid;
                double CpAv0 = ((feature.Air) as PrimaryFeature).Cp((T1 + Ts) / 2, 0);
                double CpV = feature2.Cp((Ts + T2) / 2, 0);
                double AirDH = feature.AirDH(Ts, Xin, Xout);

                double dTmp1 = Math.Abs(G1 * (CpAv0 * (T1 - Ts) + AirDH + CpV * (Ts - T2)) - Q);
                // A mismatch of 1 % of Q or more fails: with Q = 1000 a computed 1008 passes (0.8
                // %) and 1012 fails (1.2 %). With Q of zero, any nonzero mismatch gives infinity
                // and fails, while an exact match gives NaN, the comparison is false, and it
                // passes.
                if (100 * dTmp1 / Q >= 1.0)
                {
                    ErrorDict.Add("message", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса");
                    return false;
                }

                isGRS = true;
            }
            // Otherwise the hot side is solvable when all three values are known, so Q follows
            // from them, or when Q plus two of them are known, so the third follows.
            if (!isGRS)
            {
                isGRS = (cnt == 3 || (IsQ && cnt == 2));
            }

            // Same check for the cold side, whose heat is the sensible term CpCold * G2 * (T4 -
            // T3) with Cp at the mean of T3 and T4 and side flag 1; CpCold is left stored on the
            // instance.
            if (IsQ && cnt1 == 3)
            {
                PrimaryFeature coolFeature = m_manager.GetPrimaryFeature(ShellColdIndex);
                CpCold = coolFeature.Cp((T3 + T4) / 2, 1);
                double dTmp1 = Math.Abs(CpCold * G2 * (T4 - T3) - Q);
                if ((100 * dTmp1 / Q) >= 1.0)
                {
                    ErrorDict.Add("message", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса");
                    return false;
                }

                isGVS = true;
            }
            if (!isGVS)
            {
                isGVS = (cnt1 == 3 || (IsQ && cnt1 == 2));
            }

            // Only the case where both sides are short is rejected: for example, Q not given and
            // exactly two values on each side leaves both flags false.
            if (!(isGRS || isGVS))
            {
                ErrorDict.Add("message", "Введено недостаточное количество данных");
                return false;
            }

            // The hot side is completed first, so a Q computed here is the one the cold side uses
            // below. Without a given Q, isGRS implies all three hot values are known and Q is
            // computed from them; with Q, at most one of the three is missing and is solved from
            // it.
            if (isGRS)
            {
                // расчёт любого из трёх параметров G1, T1, T2
                if (!IsQ)
                {
                    CombineFeature feature = m_manager.GetCombineFeature(ShellHotIndex);
                    PrimaryFeature feature2 = feature.Liquid;
                    double CpAv0 = ((feature.Air) as PrimaryFeature).Cp((T1 + Ts) / 2, 0);
                    double CpV = feature2.Cp((Ts + T2) / 2, 0);
                    double AirDH = feature.AirDH(Ts, Xin, Xout);

                    Q = G1 * (CpAv0 * (T1 - Ts) + AirDH + CpV * (Ts - T2));
                    IsQ = true;
                }
                if (!IsG1)
                {
                    // ComputeG, SolveHotEquationT1 and SolveHotEquationT2 receive Ts together with
                    // a point one degree above or below it; T1 is solved from G1 and T2, and T2
                    // from G1 and T1.
                    G1 = ComputeG(ShellHotIndex, Q, T1, T2, Ts, Xin, Xout);
                }
                if (!IsHotTmin)
                {
                    T1 = SolveHotEquationT1(ShellHotIndex, G1, T2, Ts, Ts + 1);
                }
                if (!IsHotTmax)
                {
                    T2 = SolveHotEquationT2(ShellHotIndex, G1, T1, Ts, Ts - 1);
                }
            }

            // Cold completion mirrors the hot one; CpCold is read again after each solved
            // temperature because the mean (T3 + T4) / 2 it depends on has moved.
            if (isGVS)
            {
                PrimaryFeature coolFeatue = m_manager.GetPrimaryFeature(ShellColdIndex);

                // расчёт любого из трёх параметров G2, T3, T4
                if (!IsQ)
                {
                    CpCold = coolFeatue.Cp((T3 + T4)/ 2, 1);
                    Q = CpCold * G2 * (T4 - T3);
                    IsQ = true;
                }

                // The divisor is a positive temperature difference because T4 > T3 was checked
                // above; Q = 100000, Cp = 4000 and T4 - T3 = 10 give G2 = 2.5.
                if (!IsG2)
                {
                    CpCold = coolFeatue.Cp((T3 + T4) / 2, 1);
                    G2 = Q / (CpCold * (T4 - T3));
                }

                if (!IsCoolTmin)
                {
                    // T3 is solved from G2 and T4, with T4 - 1 passed in; the trailing 3 or 4
                    // matches the temperature being solved.
                    T3 = SolveColdEquation(ShellColdIndex, G2, T4, T4 - 1, 3);
                    CpCold = coolFeatue.Cp((T3 + T4) / 2, 1);
                }

                if (!IsCoolTmax)
                {
                    T4 = SolveColdEquation(ShellColdIndex, G2, T3, T3 + 1, 4);
                    CpCold = coolFeatue.Cp((T3 + T4) / 2, 1);
                }
            }
            // Beyond a full input, this also catches Q having come from one side while the other
            // side had all three values of its own; each balance is checked against the final Q
            // with the same 1 % rule.
            if (isGRS && isGVS) // Проверка соблюдения уравнения теплового баланса, если введена вся информация.
            {
                PrimaryFeature hotFeatue = m_manager.GetPrimaryFeature(ShellColdIndex);

                CpCold = hotFeatue.Cp((T3 + T4) / 2, 1);
                double dTmp1 = Math.Abs(CpCold * G2 * (T4 - T3) - Q);
                if ((100 * dTmp1 / Q) >= 1.0)
                {
                    ErrorDict.Add("message", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса");
                    return false;
                }
                CombineFeature feature = m_manager.GetCombineFeature(ShellHotIndex);
                PrimaryFeature feature2 = feature.Liquid;
                double CpAv0 = ((feature.Air) as PrimaryFeature).Cp((T1 + Ts) / 2, 0);
                double CpV = feature2.Cp((Ts + T2) / 2, 0);
                double AirDH = feature.AirDH(Ts, Xin, Xout);
                dTmp1 = Math.Abs(G1 * (CpAv0 * (T1 - Ts) + AirDH + CpV * (Ts - T2)) - Q);
                if (100 * dTmp1 / Q >= 1.0)
                {
                    ErrorDict.Add("message", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса");
                    return false;
                }
            }

            // Cold side with two known values but no Q of its own: Q was not given, the hot side
            // had all three values and computed Q above, and that Q now supplies the cold unknown.
            // No Q step is needed because Q is set by then.
            if (isGRS && !isGVS && cnt1 == 2)
            {
                PrimaryFeature coolFeatue = m_manager.GetPrimaryFeature(ShellColdIndex);

                // расчёт любого из трёх параметров G2, T3, T4(расчёт для ВОДЫ)
                if (!IsG2)
                {
                    CpCold = coolFeatue.Cp((T3 + T4) / 2, 1);
                    G2 = Q / (CpCold * (T4 - T3));
                }

                if (!IsCoolTmin) // рассчитываем T3
                {
                    T3 = SolveColdEquation(ShellColdIndex, G2, T4, T4 - 1, 3);
                    CpCold = coolFeatue.Cp((T3 + T4) / 2, 1);
                }

                if (!IsCoolTmax) // рассчитываем T4
                {
                    T4 = SolveColdEquation(ShellColdIndex, G2, T3, T3 + 1, 4);
                    CpCold = coolFeatue.Cp((T3 + T4) / 2, 1);
                }
            }
            // Mirror case: the hot side had two values and no given Q, the cold side supplied Q,
            // and the missing hot value is solved from it.
            if (!isGRS && cnt == 2 && isGVS)
            {
                if (!IsG1) // рассчитываем G1
                {
                    G1 = ComputeG(ShellHotIndex, Q, T1, T2, Ts, Xin, Xout);
                }
                if (!IsHotTmin) // рассчитываем T1
                {
                    T1 = SolveHotEquationT1(ShellHotIndex, G1, T2, Ts, Ts + 1);
                }
                if (!IsHotTmax) // рассчитываем T2
                {
                    T2 = SolveHotEquationT2(ShellHotIndex, G1, T1, Ts, Ts - 1);
                }
            }

            // Properties are taken from the completed temperatures; cp here holds a temperature,
            // not a heat capacity. With T1 = 90, T2 = 70, T3 = 10, T4 = 50, hot properties use 80
            // and VwHot uses the four-temperature mean 55.
            double cp = (T1 + T2) / 2;
            PrimaryFeature feature1 = m_manager.GetPrimaryFeature(ShellHotIndex);
            this.RoHot = feature1.Ro(cp, 0);
            this.LambdaHot = feature1.Lambda(cp, 0);
            this.VfHot = feature1.Vf(cp, 0);
            this.VwHot = feature1.Vf((T1 + T2 + T3 + T4) / 4, 0);
            this.CpHot = feature1.Cp(cp, 0);

            // In the same example the cold properties use 30, and CpCold set during the balance
            // steps is overwritten.
            cp = (T3 + T4) / 2;
            // This uses ShellColdIndex with side flag 1 for the cold-side
            // properties.
            feature1 = m_manager.GetPrimaryFeature(ShellColdIndex);
            this.RoCold = feature1.Ro(cp, 1);
            this.LambdaCold = feature1.Lambda(cp, 1);
            this.VfCold = feature1.Vf(cp, 1);
            this.VwCold = feature1.Vf((T1 + T2 + T3 + T4) / 4, 1);
            this.CpCold = feature1.Cp(cp, 1);
            return true;
        }

        /// <summary>
        /// Returns the list already held in Solution as it stands; nothing is computed here.
        /// </summary>
        ArrayList CondensationSolution(CalculateParameters OL)
        {
            return this.Solution;
        }

        /// <summary>
        /// Converts Gv to mass flow with the density of the medium named in the row: Gv * Ro / 1000
        /// / 3.6, so Gv = 36 with Ro = 1000 gives 10. The row must hold EnvironmentHotId or
        /// EnvironmentColdId as a Guid and, for a mixed medium, PercentHot or PercentCold as a
        /// double; Convert.ToInt32 rounds that percentage to the nearest integer, halves going to
        /// even.
        /// </summary>
        double GetGV(double Gv, DataRow dr, double T, HeSide heSide)
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();

            PrimaryFeature primary;
            int EnvInd;
            double Ro;
            if (heSide == HeSide.Hot)
            {
                EnvInd = manager.GetIndexByGuid((Guid)dr["EnvironmentHotId"]);
                primary = manager[EnvInd];
                if (primary.Mixed)
                {
                    primary.ProcHot = Convert.ToInt32((double)dr["PercentHot"]);
                }
                Ro = primary.Ro(T, 0);
            }
            else
            {
                EnvInd = manager.GetIndexByGuid((Guid)dr["EnvironmentColdId"]);
                primary = manager[EnvInd];
                if (primary.Mixed)
                {
                    primary.ProcCold = Convert.ToInt32((double)dr["PercentCold"]);
                }
                Ro = primary.Ro(T, 1);
            }
            return Gv * Ro / 1000.0 / 3.6;
        }


        /// <summary>
        /// Same conversion as GetGV, but for the Air part of combined medium 0. When its density
        /// dependency is a WaterAirRo, P is set from m_deltaAirP / 98067 before Value(T) is read,
        /// so these two steps must stay in this order.
        /// </summary>
        double GetAirGV(double Gv, DataRow dr, double T)
        {
            CombineFeature airFeature = new PhisicFeatureManager().GetCombineFeature(0);

            IDependency airDep = (airFeature.Air as PrimaryFeature).GetRo();
            if (airDep is WaterAirRo)
            {
                (airDep as WaterAirRo).P = this.m_deltaAirP / 98067;
            }

            double Ro = airDep.Value(T);
            return Gv * Ro / 1000.0 / 3.6;
        }

        /// <summary>
        /// Drops candidates by gasket and pressure rating: with NITRIL_140 and MaxPowerIndex 0,
        /// every exchanger named HH_62; with VITON_200 and index 1, every one named HH_42. Other
        /// combinations leave the list as is. Null or empty lists return before the row is read.
        /// </summary>
        void CheckException(DataRow dr, ArrayList solution)
        {
            if (solution == null)
            {
                return;
            }
            if (solution.Count == 0)
            {
                return;
            }
            string GasketMaterialId = this.GetGasketMaterialId(ref dr);
            double P = (double)dr["P"];
            int MaxPowerIndex = this.GetMaxPowerIndex(P);
            if (GasketMaterialId == KitConstant.NITRIL_140)
            {
                StandartName Name = new StandartName();
                if (MaxPowerIndex == 0)
                {
                    bool flagDelete;
                    // After each removal the scan restarts from index 0, and the loop ends only
                    // after a pass removes nothing, so every matching entry goes and none is
                    // skipped when items shift into the removed slot.
                    do
                    {
                        flagDelete = false;
                        for (int k = 0; k < solution.Count; k++)
                        {
                            if ((solution[k] as HotExchanger).Name == Name.HH_62)
                            {
                                solution.RemoveAt(k);
                                flagDelete = true;
                                break;
                            }
                        }
                    }
                    while (flagDelete);
                    return;
                }
            }
            else if(GasketMaterialId == KitConstant.VITON_200)
            {
                StandartName Name = new StandartName();
                if (MaxPowerIndex == 1)
                {
                    bool flagDelete;
                    do
                    {
                        flagDelete = false;
                        for (int k = 0; k < solution.Count; k++)
                        {
                            if ((solution[k] as HotExchanger).Name == Name.HH_42)
                            {
                                solution.RemoveAt(k);
                                flagDelete = true;
                                break;
                            }
                        }
                    }
                    while (flagDelete);
                }
            }
        }

        /// <summary>
        /// Reprices each candidate from its first record, sorts with myPriceComparer and keeps at
        /// most maxCount entries; 12 candidates with maxCount 5 keep the first five after sorting.
        /// maxCount must not be negative, or RemoveRange rejects the start index.
        /// </summary>
        void TrimSolution(DataRow dr, ArrayList solution, int maxCount)
        {
            if (solution == null)
            {
                return;
            }
            // The list is not modified while this enumerator runs, which ArrayList requires;
            // sorting and trimming come after the loop.
            System.Collections.IEnumerator enumerator = solution.GetEnumerator();

            string GasketMaterialId = this.GetGasketMaterialId(ref dr);
            while (enumerator.MoveNext())
            {
                HotExchanger he = (HotExchanger)enumerator.Current;
                HotRecord re = he.GetRecord(0);

                // Пересчитываем цену для правильной сортировки
                string Plate = re.plateMaterial;
                re.Price = Convert.ToSingle(this.ComputePrice(he, ref re, GasketMaterialId, Plate));
            }

            solution.Sort(new CompanySolution_Base.myPriceComparer());
            int cnt = solution.Count;
            if (cnt > maxCount)
            {
                solution.RemoveRange(maxCount, cnt - maxCount);
            }
        }

        /// <summary>
        /// Per-record values such as channel type, plate count, configuration and passes come from
        /// re, the gasket material arrives as Wrapper, and the rest, including flanges, plugs,
        /// price table and exchange rate, is read from instance fields.
        /// </summary>
        double ComputePrice(HotExchanger he, ref HotRecord re, string Wrapper, string Plate)
        {
            return he.GetPrice(re.ChannelType,
                                    re.plates,
                                    Plate,
                                    Wrapper,
                                    this.m_nMaxPowerIndex,
                                    this.plateThicknessIndex,
                                    this.m_bFlanceInclude,
                                    this.m_flangeHot,
                                    this.m_flangeCold,
                                    this.m_dtPrice,
                                    this.m_EURO,
                                    this.m_plugHot,
                                    this.m_plugCold,
                                    re.Configure,
                                    re.pass);
        }

        /// <summary>
        /// For PTOType 0 the text joins the KitMaxPower and TestPressure entries at MaxPowerIndex,
        /// which must be valid for both arrays. Otherwise it is "25/36", and for names in the XB70
        /// set it becomes "25/36", eight tab characters, then "16/23", two ratings in one string.
        /// </summary>
        string GetMaxPower(HotExchanger he, int MaxPowerIndex)
        {
            string Power;
            if (he.PTOType == 0)
            {
                Power = string.Format
                   (
                       "{0}/{1}",
                       KitConstant.KitMaxPower[MaxPowerIndex],
                       KitConstant.TestPressure[MaxPowerIndex]
                   );
            }
            else
            {
                if (((new XB70()) as PTO_Name).IsIn(he.Name))
                {
                    string tab = Convert.ToString('\t');
                    Power = "25/36";
                    for (int k = 0; k < 8; k++)
                    {
                        Power = Power + tab;
                    }
                    Power = Power + "16/23";
                }
                else
                {
                    Power = "25/36";
                }
            }
            return Power;
        }

        /// <summary>
        /// W and H come from features A and B. For PTOType 0, L comes from L10, L16 or L25 for
        /// m_nMaxPowerIndex 0, 1 or any other value, at FrameIndex - 1, so FrameIndex 1 reads
        /// element 0; other types use L16 at TP.SolutionIndex whatever the power index.
        /// </summary>
        void GetCommonSize(HotExchanger he, out int L, out int W, out int H)
        {
            HotFeatures features = he.Features;
            HotRecord hr = he.GetRecord(0);
            if (he.PTOType == 0)
            {
                if (this.m_nMaxPowerIndex == 0)
                {
                    L = features.L10[hr.FrameIndex - 1];
                }
                else if (this.m_nMaxPowerIndex == 1)
                {
                    L = features.L16[hr.FrameIndex - 1];
                }
                else
                {
                    L = features.L25[hr.FrameIndex - 1];
                }
            }
            else
            {
                L = features.L16[he.TP.SolutionIndex];
            }
            W = features.A;
            H = features.B;
        }

        /// <summary>
        /// Writes G1 and G2 to drOut in the form chosen by GMeasureId: as held, times 3.6, or as G
        /// * 3600 / Ro; any other GUID leaves both columns unwritten. Flows come from solver, while
        /// temperatures and m_deltaAirP come from this instance.
        /// </summary>
        void FillG(ref DataRow drIn, ref DataRow drOut, Solver_Base solver)
        {
            Guid gl = (Guid)drIn["GMeasureId"];
            if (gl == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38"))
            {
                drOut["G1"] = solver.G1;
                drOut["G2"] = solver.G2;
            }
            else if (gl == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                drOut["G1"] = solver.G1 * 3.6;
                drOut["G2"] = solver.G2 * 3.6;
            }
            else if (gl == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
            {
                PhisicFeatureManager PFManager = new PhisicFeatureManager();

                int ind1;
                double Ro1;
                // For the hot density, isAir selects the Air part of medium 0 at the mean of T1
                // and Ts, with pressure set first as in GetAirGV, or else the hot environment at
                // (T1 + T2) / 2. The cold side uses its environment at (T3 + T4) / 2. G1 = 2 with
                // Ro1 = 1000 gives 7.2.
                if ((bool)drIn["isAir"])
                {
                    ind1 = 0;

                    CombineFeature airFeature = PFManager.GetCombineFeature(ind1);

                    IDependency airDep = (airFeature.Air as PrimaryFeature).GetRo();
                    if (airDep is WaterAirRo)
                    {
                        (airDep as WaterAirRo).P = this.m_deltaAirP / 98067;
                    }

                    Ro1 = airDep.Value((T1 + Ts) / 2);
                }
                else
                {
                    ind1 = PFManager.GetIndexByGuid((Guid)drIn["EnvironmentHotId"]);
                    Ro1 = PFManager[ind1].Ro((T1 + T2) / 2, 0);
                }

                double LOne1 = solver.G1 * 3600 / Ro1;
                int ind2 = PFManager.GetIndexByGuid((Guid)drIn["EnvironmentColdId"]);
                double Ro2 = PFManager[ind2].Ro((T3 + T4) / 2, 1);
                double LOne2 = solver.G2 * 3600 / Ro2;

                drOut["G1"] = LOne1;
                drOut["G2"] = LOne2;
            }
        }

        /// <summary>
        /// Writes Q scaled by the QMeasureId GUID: divided by 1000 or 1e6, or multiplied by 0.86 or
        /// 860e-9, so Q = 2000000 gives 2000, 2, 1720000 or 1.72. Other GUIDs leave Q unwritten.
        /// </summary>
        void FillQ(ref DataRow drIn, ref DataRow drOut, Solver_Base solver)
        {
            Guid Ql = (Guid)drIn["QMeasureId"];
            if (Ql == new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc"))
            {
                drOut["Q"] = solver.Q / 1000;
            }
            else if (Ql == new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a"))
            {
                drOut["Q"] = solver.Q / 1e6;
            }
            else if (Ql == new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC"))
            {
                drOut["Q"] = solver.Q * 0.86;
            }
            else if (Ql == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"))// Гкал/ч
            {
                drOut["Q"] = solver.Q * 860 * Math.Pow(10, -9);
            }
        }

        /// <summary>
        /// R1 and R2 get each side's total dPp + dPc, and R1S and R2S get dPp alone. One branch
        /// scales by 10 / 98067 and the other divides by 1000, so dPpHot = 30000 and dPcHot = 20000
        /// give R1 = 50 and R1S = 30 in the second. Other GUIDs write nothing.
        /// </summary>
        void FillDP(ref DataRow drIn, ref DataRow drOut, ref HotRecord re)
        {
            Guid RS = (Guid)drIn["RMeasureId"];
            if (RS == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee"))    // KGS
            {
                drOut["R1"] = (re.dPpHot + re.dPcHot) * 10 / 98067;
                drOut["R2"] = (re.dPpCold + re.dPcCold) * 10 / 98067;

                drOut["R1S"] = re.dPpHot * 10 / 98067;
                drOut["R2S"] = re.dPpCold * 10 / 98067;
            }
            else if (RS == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec"))//кПа
            {
                drOut["R1"] = (re.dPpHot + re.dPcHot) / 1000;
                drOut["R2"] = (re.dPpCold + re.dPcCold) / 1000;

                drOut["R1S"] = re.dPpHot / 1000;
                drOut["R2S"] = re.dPpCold / 1000;
            }
        }

        /// <summary>
        /// The cast to Guid throws on DBNull, which is why the callers below test the cell before
        /// calling.
        /// </summary>
        string GetAssortmentName(ref DataRow dr, string field, AssortmentManager manager)
        {
            Guid id = (Guid)dr[field];
            Assortment ass = manager.GetAssortment(id);
            return ass.name;
        }

        /// <summary>
        /// The value returned is an assortment name, the string CheckException compares with
        /// KitConstant values; an empty cell falls back to EPDM_160.
        /// </summary>
        string GetGasketMaterialId(ref DataRow dr)
        {
            if (dr["GasketMaterialId"] == System.DBNull.Value)
            {
                return KitConstant.EPDM_160;
            }
            return this.GetAssortmentName(ref dr, "GasketMaterialId", new WrapperManager());
        }

        /// <summary>
        /// Plate material falls back to AISI_316 when the cell is empty and is forced to it
        /// whenever PTOType is 1, whatever the row holds.
        /// </summary>
        string GetPlateMaterialId(ref DataRow dr, HotExchanger he)
        {
            if (dr["PlateMaterialId"] == System.DBNull.Value || he.PTOType == 1)
            {
                return KitConstant.AISI_316;
            }
            return this.GetAssortmentName(ref dr, "PlateMaterialId", new PlaneManager(true));
        }

        /// <summary>
        /// double.ToString follows the current culture, so a comma decimal separator is replaced
        /// with a dot: 1,5 becomes "1.5", and text already using a dot is unchanged.
        /// </summary>
        string GetDeltaForCRM(double delta)
        {
            return delta.ToString().Replace(',', '.');
        }

        /// <summary>
        /// Column names here match those FillG, FillQ and FillDP write (G1, G2, Q, R1, R2, R1S,
        /// R2S), so a row of this table can receive their output; Picture holds a Bitmap, and
        /// renaming or retyping a column breaks any writer using that name.
        /// </summary>
        DataTable CreateCommonTable(string tableName)
        {
            return new DataTable(tableName)
            {
                Columns =
                    {
                        {"HotSideConnections",typeof(Guid)},
                        {"ColdSideConnections",typeof(Guid)},
                        
                        {"PortSurfaceH",typeof(Guid)},
                        {"PortSurfaceC",typeof(Guid)},
                        
                        {"PlugPortHot",typeof(string)},
                        {"PlugPortCold",typeof(string)},

                        {"DnHot",typeof(double)},
                        {"DnCold",typeof(double)},
                        
                        {"HotSideNipples",typeof(Guid)},
                        {"ColdSideNipples",typeof(Guid)},

                        {"X",typeof(double)},
                        {"XX",typeof(double)},

                        {"PTOType",typeof(string)},
                        {"UsePTOSize",typeof(string)},
                        {"PlateThickness",typeof(string)},
                        
                        {"HeatTransfetFactor",typeof(int)},
                        {"CalcTransferRate",typeof(int)},
                        {"PlateMaterialId",typeof(string)},
                        {"GasketMaterialId",typeof(string)},

                        {"HeatExchangeSurface",typeof(double)},
                        {"PlatesNum",typeof(int)},
                        {"FrameType",typeof(string)},
                        {"Percent",typeof(int)},
                        {"Arrangement",typeof(string)},
                        {"NetWeight",typeof(double)},
                        {"T1",typeof(double)},
                        {"T2",typeof(double)},
                        {"T3",typeof(double)},
                        {"T4",typeof(double)},
                        {"G1",typeof(double)},
                        {"G2",typeof(double)},
                        {"Q",typeof(double)},
                        {"P",typeof(double)},
                        {"T",typeof(double)},
                        {"VelocityInPortHot",typeof(double)},
                        {"VelocityInPortCold",typeof(double)},
                        {"VelocityInChannelHot",typeof(double)},
                        {"VelocityInChannelCold",typeof(double)},
                        {"FrameLength",typeof(double)},
                        {"MaxPlateCount",typeof(int)},
                        {"MaxWorkTemp",typeof(double)},
                        {"RO1",typeof(double)},
                        {"RO2",typeof(double)},
                        {"C1",typeof(double)},
                        {"C2",typeof(double)},
                        {"LA1",typeof(double)},
                        {"LA2",typeof(double)},
                        {"PollutionFactorHot",typeof(double)},
                        {"PollutionFactorCold",typeof(double)},
                        {"AverageM1",typeof(double)},
                        {"AverageM2",typeof(double)},
                        {"WallM3",typeof(double)},
                        {"WallM4",typeof(double)},
                        {"liquidVolume",typeof(double)},
                        {"liquidVolumeHot",typeof(double)},
                        {"liquidVolumeCold",typeof(double)},
                        {"TestPressure",typeof(double)},
                        {"AssemblingHotChanels",typeof(string)},
                        {"AssemblingColdChanels",typeof(string)},
                        {"CustomMediaHot",typeof(string)},
                        {"CustomMediaCold",typeof(string)},

                        {"PercentHot",typeof(double)},
                        {"PercentCold",typeof(double)},
                        {"EffectiveSurface",typeof(double)},
                        {"EnvironmentHotId",typeof(Guid)},
                        {"EnvironmentColdId",typeof(System.Guid)},
                        {"Nipples",typeof(System.Guid)},

                        {"LMTD",typeof(double)},
                        {"R1",typeof(double)},
                        {"R2",typeof(double)},

                        {"R1S",typeof(double)},
                        {"R2S",typeof(double)},

                        {"solution",typeof(string)},
                        {"CommonInfo",typeof(string)},
                        {"CommonInfo2",typeof(string)},
                        {"CommonInfo3",typeof(string)},
                        {"CommonInfo4",typeof(string)},
                        {"price",typeof(double)},
                        {"PrintSolution",typeof(string)},
                        {"FullSpeciality",typeof(string)},
                        {"HotVolume",typeof(string)},
                        {"ColdVolume",typeof(string)},
                        {"SDQ",typeof(string)},

                        {"PlateComponent",typeof(string)},
                        {"PlaneMaterial",typeof(string)},
                        {"MaxPower",typeof(string)},
                        {"ConnectionHot",typeof(string)},
                        {"ConnectionCold",typeof(string)},
                        {"Picture",typeof(System.Drawing.Bitmap)},

                        {"deliveryWeeks",typeof(int)},
                        {"ptoLength",typeof(int)},
                        {"ptoWidth",typeof(int)},
                        {"ptoHeight",typeof(int)},

                        {"Q_1",typeof(int)},
                        {"Q_2",typeof(int)},
                        {"SaturationTemp",typeof(double)},
                        {"StreamPress",typeof(double)}
                    }
            };
        }
    }
}
