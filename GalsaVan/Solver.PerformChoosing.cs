/*
 * Selects heat exchanger candidates for one duty. It works either by splitting the hot exchanger
 * list across worker solvers on separate threads, or by running a fixed chain of Cutting filters
 * over m_list in one thread. The single-thread path can also add two-unit combinations: it solves
 * two half-duty sub-problems, merges matching results in Core_2x, and can then apply CuttingTech.
 * The sizing helpers search for a channel count within the velocity and pressure-drop limits,
 * compute heat transfer coefficients and fill HotRecord objects, while price, weight and delivery
 * lookups read the first matching row of m_dtPrice. Several helpers overwrite shared solver fields
 * such as m_RoHot, m_CpHot, m_VfHot and m_bK, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TalveNex;
using Utility;
using PhisicsDependency;
using System.Data;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// In parallel mode the result is true when any worker reports a result; in sequential mode
        /// it is true when m_solution ends non-empty.
        /// </summary>
        public bool PerformChoosing()
        {
            bool bRes = false;
            if (useMultyThread)
            {
                // Each worker is a Solver with its own PhisicFeatureManager built from m_manager.
                // useMultyThread is set to false so that its own PerformChoosing takes the
                // sequential branch.
                Solver_Base[] rs = new Solver[m_processCount];
                for (int i = 0; i < m_processCount; ++i)
                {
                    PhisicFeatureManager manager = new PhisicFeatureManager(m_manager);
                    rs[i] = CreateWithoutHotList(this);
                    rs[i].useMultyThread = false;
                    rs[i].SetManager(ref manager);
                }

                // Round-robin split: with 3 workers and 7 exchangers, the workers get indices
                // {0,3,6}, {1,4} and {2,5}.
                int count = 0;
                for (int i = 0; i < HotExchangerList.Count; ++i)
                {
                    HotExchanger he = HotExchangerList[i] as HotExchanger;
                    rs[count].AddSinglePhe(he);
                    count = (count + 1) % m_processCount;
                }

                // Start runs before the routines are signalled and Stop runs only after every
                // result has been collected.
                Start();

                // solver and m_Command are assigned before ewhStart is set, because the routine
                // reads them once it wakes.
                for (int i = 0; i < m_processCount; ++i)
                {
                    m_threadRoutine[i].solver = rs[i];
                    m_threadRoutine[i].m_Command = 1;
                    m_threadRoutine[i].ewhStart.Set();
                }

                // The merge below starts only after every worker has signalled its ewhStop.
                for (int i = 0; i < m_processCount; ++i)
                {
                    m_threadRoutine[i].ewhStop.WaitOne();
                }

                // m_solution is rebuilt only from workers whose result flag is true.
                bRes = false;
                m_solution.Clear();
                for (int i = 0; i < m_processCount; ++i)
                {
                    if (m_threadRoutine[i].result)
                    {
                        bRes = true;
                        m_solution.AddRange(m_threadRoutine[i].solver.Solution);
                    }
                }

                Stop();
            }
            else
            {
                // Only this branch checks the input parameters before filtering.
                if (!IsValidInputParms())
                {
                    return false;
                }

                // Each Cutting pass takes the list returned by the previous one, in the order PTO
                // type, input parameters, name, Dy, Q.
                ArrayList temp = m_list;

                temp = CuttingPTOType(temp);
                temp = CuttingInputParameters(temp);
                temp = CuttingName(temp);
                temp = CuttingDy(temp);
                temp = CuttingQ(temp);

                m_solution = temp;

                // Combined two-unit results are appended after the filters above have run, so they
                // bypass those filters but still pass through CuttingTech when m_TechPolitic is
                // set.
                if (m_2x)
                {
                    PerformChoosing_2x();
                }

                if (m_TechPolitic)
                {
                    m_solution = CuttingTech(m_solution);
                }


                bRes = m_solution.Count > 0;
            }
            return bRes;
        }

        /// <summary>
        /// Writes the index and name of each entry to a text file named from number and the current
        /// time. Every element is cast to HotExchanger, so any other element type throws
        /// InvalidCastException.
        /// </summary>
        private void checkHexList(ArrayList list, int number)
        {
            // Dots and colons from the time string are replaced with spaces because colons are not
            // allowed in Windows file names.
            string Now = DateTime.Now.ToString();
            Now = Now.Replace('.', ' ');
            Now = Now.Replace(':', ' ');

            using (System.IO.StreamWriter file = new System.IO.StreamWriter(@"C:\Users\tester\Desktop\Other\Testing\testList" + number + " - " + Now + ".txt"))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    HotExchanger tmp = (HotExchanger)list[i];
                    file.WriteLine(i + ") " + tmp.Name);
                }
                file.WriteLine("\n");
                file.WriteLine("\n");
            }
        }

        /// <summary>
        /// Takes two half-duty solutions and returns the record with more plates (he2 on a tie),
        /// re-rated for the full duty m_Q. The chosen exchanger's record 0 is changed in place and
        /// the same object is returned. Null is returned when doubled plates exceed the channel
        /// limit or when Kc exceeds m_Kmax; on the Kc rejection the pressure drops have already
        /// been doubled.
        /// </summary>
        private HotExchanger Core_2x(HotExchanger he1, HotExchanger he2)
        {            
            HotRecord re1 = he1.GetRecord(0);
            HotRecord re2 = he2.GetRecord(0);

            int plate1 = re1.plates;
            int plate2 = re2.plates;

            int newPlate;
            HotExchanger normalHE;
            HotRecord normalRE;

            if (plate1 > plate2)
            {
                newPlate = plate1;  
                normalHE = he1;
                normalRE = re1;
            }
            else
            {
                newPlate = plate2; 
                normalHE = he2;
                normalRE = re2;
            }

            // Example: 40 plates gives 80, which is checked against he1's maximum whichever
            // exchanger was chosen.
            if (newPlate * 2 > he1.GetMaxChannels(m_nMaxPowerIndex))
                return null;

            normalRE.dPcHot *= 2.0;
            normalRE.dPcCold *= 2.0;


            double dT = Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, false);

            // Example: Square 10 and Sp 0.5 give 2*10 + 1.5 = 21.5.
            double square = 2.0 * normalRE.Square + normalHE.Sp * 3.0;

            // Example: m_Q 100000, square 21.5 and dT 20 give Ki ≈ 232.6; with OutDQ 10, Kc = 1.1
            // * 232.6 ≈ 255.8.
            double Ki = m_Q / (square * dT);
            double Kc = (1.0 + normalRE.OutDQ / 100.0) * Ki;

            if (Kc > m_Kmax)
                return null;

            normalRE.Ki = Ki;
            normalRE.Kc = Kc;
            normalRE.dT = dT;
            normalRE.Square = square;
            normalRE.x2 = true;
            // The channel count is newPlate*2+1. Configure is always taken from re1, even when
            // he2's record was chosen.
            SetupDFrame(ref normalRE, ref normalHE, newPlate * 2 + 1, re1.Configure);

            return normalHE;
        }

        /// <summary>
        /// Splits the duty into two sub-solvers, each with half of Q and half of both pressure
        /// limits. Example: T1=90 and T2=50 give a hot midpoint of 70, so rs2 takes hot 90→70 and
        /// rs3 takes 70→50. T3=10 and T4=40 give 25, so rs2 takes cold 25→40 and rs3 takes 10→25.
        /// m_bK is cleared while they run and restored at the end.
        /// </summary>
        private void PerformChoosing_2x()
        {
            bool bK = m_bK;
            m_bK = false;
            Solver_Base rs2 = CreateFrom(this);
            rs2.SearchProperty = 1;
            // Both sub-solvers share this solver's m_manager, unlike the parallel workers, and x2
            // is false so they do not split again.
            rs2.SetManager(ref m_manager);
            rs2.x2 = false;
            rs2.Q /= 2.0;
            rs2.T1 = T1;
            rs2.T2 = (T1 + T2) / 2.0;
            rs2.T3 = (T3 + T4) / 2.0;
            rs2.T4 = T4;
            rs2.DeltaPHot /= 2.0;
            rs2.DeltaPCold /= 2.0;

            Solver_Base rs3 = CreateFrom(this);
            rs3.SearchProperty = 1;
            rs3.SetManager(ref m_manager);
            rs3.x2 = false;
            rs3.Q /= 2.0;
            rs3.T1 = (T1 + T2) / 2.0;
            rs3.T2 = T2;
            rs3.T3 = T3;
            rs3.T4 = (T3 + T4) / 2.0;
            rs3.DeltaPHot /= 2.0;
            rs3.DeltaPCold /= 2.0;


            // Short-circuit order: rs3 runs only if rs2 succeeds with at least one solution.
            if (rs2.PerformChoosing() && rs2.Solution.Count >= 1 && rs3.PerformChoosing() && rs3.Solution.Count >= 1)
            {
                // For each rs2 entry only the first rs3 entry with the same Name is tried. The
                // inner loop breaks whether Core_2x accepts or rejects, so each rs2 entry adds at
                // most one combination.
                foreach (HotExchanger he1 in rs2.Solution)
                {
                    foreach (HotExchanger he2 in rs3.Solution)
                    {
                        if (he1.Name != he2.Name)
                            continue;

                        HotExchanger he = Core_2x(he1, he2);

                        if (he == null)
                            break;
                        else
                        {
                            m_solution.Add(he);
                            break;
                        }
                    }
                }            
            }

            m_bK = bK;
        }

        /// <summary>
        /// Uses the same split as PerformChoosing_2x but calls HeatChoose(index) and leaves
        /// SearchProperty unset. It picks the fewest-plate entry of each sub-solution (the first on
        /// ties, since the comparison is strict), combines them without comparing names and appends
        /// the result to list when Core_2x accepts it.
        /// </summary>
        private void HeatChoose_2x(int index, ref ArrayList list)
        {
            bool k = m_bK;
            m_bK = false;

            Solver_Base rs2 = CreateFrom(this);
            rs2.x2 = false;
            rs2.SetManager(ref m_manager);
            rs2.Q /= 2.0;
            rs2.T1 = T1;
            rs2.T2 = (T1 + T2) / 2.0;
            rs2.T3 = (T3 + T4) / 2.0;
            rs2.T4 = T4;
            rs2.DeltaPHot /= 2.0;
            rs2.DeltaPCold /= 2.0;

            Solver_Base rs3 = CreateFrom(this);
            rs3.x2 = false;
            rs3.SetManager(ref m_manager);
            rs3.Q /= 2.0;
            rs3.T1 = (T1 + T2) / 2.0;
            rs3.T2 = T2;
            rs3.T3 = T3;
            rs3.T4 = (T3 + T4) / 2.0;
            rs3.DeltaPHot /= 2.0;
            rs3.DeltaPCold /= 2.0;

            if (rs2.HeatChoose(index) && rs3.HeatChoose(index))
            {
                int iMin = int.MaxValue;
                int i2 = 0;
                int i3 = 0;
                int n;

                for (n = 0; n < rs2.Solution.Count; n++)
                {
                    // Subtracting one from every plate count does not change which entry is
                    // smallest.
                    int t = ((HotExchanger)rs2.Solution[n]).GetRecord(0).plates - 1;
                    if (t < iMin)
                    {
                        i2 = n;
                        iMin = t;
                    }
                }

                iMin = int.MaxValue;
                for (n = 0; n < rs3.Solution.Count; n++)
                {
                    int t = ((HotExchanger)rs3.Solution[n]).GetRecord(0).plates - 1;
                    if (t < iMin)
                    {
                        i3 = n;
                        iMin = t;
                    }
                }
                HotExchanger he1 = (HotExchanger)rs2.Solution[i2];
                HotExchanger he2 = (HotExchanger)rs3.Solution[i3];

                HotExchanger he = Core_2x(he1, he2);
                if (he != null)
                {
                    list.Add(he);
                }
            }

            m_bK = k;
        }

        /// <summary>
        /// Builds a DataTable.Select filter on the Assortment column. Single quotes are doubled so
        /// they stay inside the literal; for example a'b becomes Assortment = 'a''b'.
        /// </summary>
        private static string GetQueryExpression(string sguid)
        {
            string escaped = sguid == null ? null : sguid.Replace("'", "''");
            return String.Format("Assortment = '{0}'", escaped);
        }

        /// <summary>
        /// Returns deliveryWeeks from the first matching row, or 0 when there is no table, no match
        /// or a DBNull value. The unboxing cast requires the column to hold Int32.
        /// </summary>
        private Int32 GetDeliveryFromXML(string sguid)
        {
            if (m_dtPrice == null)
                return 0;

            Int32 iRes = (Int32)0;
            string exp = GetQueryExpression(sguid);

            DataRow[] dr = m_dtPrice.Select(exp);

            if (dr != null && dr.Length > 0 && dr[0]["deliveryWeeks"] != DBNull.Value)
                iRes = (Int32)dr[0]["deliveryWeeks"];

            return iRes;
        }

        /// <summary>
        /// Returns mass from the first matching row as a double, or 0 in the same fallback cases.
        /// The unboxing cast requires a decimal column.
        /// </summary>
        private double GetWeightFromXML(string sguid)
        {
            if (m_dtPrice == null)
                return (double)0.0;

            decimal cRes = (decimal)0.0;
            string exp = GetQueryExpression(sguid);

            DataRow[] dr = m_dtPrice.Select(exp);

            if (dr != null && dr.Length > 0 && dr[0]["mass"] != DBNull.Value)
                cRes = (decimal)dr[0]["mass"];

            return Convert.ToDouble(cRes);
        }

        /// <summary>
        /// Returns 1.0 with no table. Otherwise it uses the first row's Price, or decimal.One with
        /// no row or a DBNull price, divides by EURO when typecurrency equals EURO_ROW_ID, and
        /// multiplies by 1.18. Example: Price 236 and EURO 2 give 118 * 1.18 = 139.24, and no
        /// matching row gives 1.18.
        /// </summary>
        private double GetPriceFromXML(string sguid)
        {
            if (m_dtPrice == null)
                return 1.0;

            decimal cRes = decimal.One;
            string exp = GetQueryExpression(sguid);
            Guid EURO_ROW_ID = new Guid("bb7c9c08-6a20-4c2c-8cc1-f4d07bb8077f");

            DataRow[] dr = m_dtPrice.Select(exp);

            if (dr != null && dr.Length > 0 && dr[0]["Price"] != DBNull.Value)
            {
                cRes = (decimal)dr[0]["Price"];
                string currency = "typecurrency";
                if (dr[0][currency] != DBNull.Value && (Guid)dr[0][currency] == EURO_ROW_ID)
                    cRes /= Convert.ToDecimal(EURO);
            }

            return Convert.ToDouble(cRes) * 1.18;
        }

        /// <summary>
        /// GetN12 splits N into nn hot and mm cold channels, and each channel velocity is G / (Ro *
        /// delta * S * count). The count is accepted only when both velocities stay within WmaxHot
        /// and WmaxCold and port drop plus channel drop stays within the side's pressure limit.
        /// </summary>
        private bool CheckChannels(int N, HotExchanger he, HotRecord re)
        {
            double deltaHot = GetDelta(re, HeSide.Hot);
            double deltaCold = GetDelta(re, HeSide.Cold);
            int nn, mm;

            KitConstant.GetN12(N, out nn, out mm);

            double WChot = m_G1 / (m_RoHot * deltaHot * re.S * nn);
            double WCcold = m_G2 / (m_RoCold * deltaCold * re.S * mm);

            double dPkHot, dPkCold, dPpHot, dPpCold;
            ComputeDC(ref re, WChot, WCcold, out dPkHot, out dPkCold);

            double WPHot, WPCold;
            ComputeDP(ref he, out dPpHot, out dPpCold, out WPHot, out WPCold);

            if (WChot > WmaxHot || WCcold > WmaxCold
                || dPpHot + dPkHot > m_deltaPHot || dPpCold + dPkCold > m_deltaPCold)
                return false;

            return true;
        }

        /// <summary>
        /// Returns MinChannels if it passes and -1 if even the maximum fails. Otherwise it bisects,
        /// keeping nMin failing and nMax passing until they are adjacent. Example: min 10 and max
        /// 100 test 55, then 32 or 77, and end with nMax passing and nMax-1 failing.
        /// </summary>
        private int GetChannels(HotExchanger he, HotRecord re)
        {
            if (CheckChannels(he.MinChannels, he, re))
                return he.MinChannels;

            if (!CheckChannels(he.GetMaxChannels(m_nMaxPowerIndex), he, re))
                return -1;

            int nMin = he.MinChannels;
            int nMax = he.GetMaxChannels(m_nMaxPowerIndex);
            int nMid = (nMin + nMax) / 2;
            int nDelta = nMax - nMin;

            while (nDelta > 1)
            {
                if (CheckChannels(nMid, he, re))
                    nMax = nMid;
                else
                    nMin = nMid;

                nMid = (nMin + nMax) / 2;
                nDelta = nMax - nMin;
            }

            // For XGM_050 an even result becomes odd, for example 42 becomes 43. When nMax equals
            // the maximum, this gives one above it.
            if (m_xgmNames.XGM_050 == he.Name && nMax % 2 == 0)
                ++nMax;

            return nMax;
        }

        /// <summary>
        /// Example: for a non-nPTO type, N = 57 gives FrameIndex 57 / 10 = 5 by integer division.
        /// re.x2 must be set before this call because it selects pass 2 in the assembling strings.
        /// </summary>
        private void SetupDFrame(ref HotRecord re, ref HotExchanger he, int N, string configure)
        {
            if (he.PTOType == HotExchangerPTOType.nPTO)
                re.FrameIndex = he.GetFrameIndex(re.pass, N, m_nMaxPowerIndex, configure);
            else
                re.FrameIndex = N / 10;

            re.Configure = configure;
            re.plateMaterial = m_plateMaterial;
            re.curDns = he.curIndexDns;
            re.assemblingHotChannels = GetAssemblingHotChannels(he, re.Mixed, N, re.x2 ? 2 : 1);
            re.assemblingColdChannels = GetAssemblingColdChannels(he, re.Mixed, N, re.x2 ? 2 : 1);
        }

        /// <summary>
        /// Port velocity is volumetric flow G/Ro divided by the port area πd²/4, and port drop is
        /// KSI*Ro*W²/2. Example: d 0.1 gives area ≈ 0.00785, so a flow of 0.01 gives W ≈ 1.27.
        /// </summary>
        private void ComputeDP(ref HotExchanger he, out double dPpHot, out double dPpCold, out double WPhot, out double WPcold)
        {
            double daHot = Math.PI / 4.0 * he.DyHot1 * he.DyHot1;
            double daCold = Math.PI / 4.0 * he.DyCold1 * he.DyCold1;
            double QVhot = m_G1 / m_RoHot;
            double QVcold = m_G2 / m_RoCold;


            WPhot = (QVhot / daHot);
            WPcold = (QVcold / daCold);

            dPpHot = he.KSI * m_RoHot * WPhot * WPhot / 2.0;//Па
            dPpCold = he.KSI * m_RoCold * WPcold * WPcold / 2.0;//Па
        }

        //L - м
        //d - м
        //Ro - кг/м^3
        //W - м/с

        private double PressureDrop(ref HotRecord rex, double L, double d, double Ro, double W)
        {
            // Friction term L scaled by rex.L over d, times dynamic pressure. Example: 0.5, rex.L
            // 1, d 0.004, Ro 1000 and W 0.5 give 125 * 125 = 15625.
            return (L * rex.L) / d * Ro * W * W / 2.0;
        }

        /// <summary>
        /// Channel drops use the equivalent delta, while CheckChannels computes velocities with the
        /// plain delta.
        /// </summary>
        private void ComputeDC(ref HotRecord re, double WChot, double WCcold, out double dPkHot, out double dPkCold)
        {
            double deltaHot = GetDeltaEqual(re, HeSide.Hot);
            double deltaCold = GetDeltaEqual(re, HeSide.Cold);
            double LHot = L(re, WChot, m_VfHot, HeSide.Hot);
            double LCold = L(re, WCcold, m_VfCold, HeSide.Cold);

            dPkHot = PressureDrop(ref re, LHot, deltaHot, m_RoHot, WChot);
            dPkCold = PressureDrop(ref re, LCold, deltaCold, m_RoCold, WCcold);
        }

        /// <summary>
        /// Iterates at most NTSCorrect passes. Each pass estimates the hot-side pressure loss,
        /// lowers deltaAirP by the change since the last pass and recomputes Ts from cff.AirTs. It
        /// fails on a port or channel velocity limit or when the pressure falls below 1. It
        /// overwrites m_RoHot, m_CpHot, m_lambdaHot, m_VfHot and m_VwHot, and the outputs stay 0 on
        /// failure.
        /// </summary>
        private bool CorrectTS(ref HotExchanger he, ref HotRecord re, double deltaAirP, double Ts, int N, double DeltaP, double T2, double SpHot, double SpCold,
                                out double deltaAirP_OUT, out double Ts_OUT, out double T2_OUT)
        {
            deltaAirP_OUT = Ts_OUT = T2_OUT = 0;
            CombineFeature cff = m_manager.GetCombineFeature(m_ShellHotIndex);
            //Воздух
            PhisicFeature air = cff.Air;
            PhisicFeature liquid = cff.Liquid;
            IDependency ro = air.GetRo();
            IDependency cp = air.GetCp();
            IDependency lambda = air.GetLambda();
            IDependency vf = air.GetVf();
            IDependency vv = air.GetVf();

            SetupAirPropety(ref air, deltaAirP);

            bool bTemp = true;

            double deltaHot = GetDelta(re, HeSide.Hot);
            double deltaCold = GetDelta(re, HeSide.Cold);
            double deltaEqHot = GetDeltaEqual(re, HeSide.Hot);
            double deltaEqCold = GetDeltaEqual(re, HeSide.Cold);
            double square = re.S;

            double KiSet, KcSet, QSet, Nu, deltaT, Q1, WCHOT, WCCOLD, KDry, KCond, KSet, NuFactor, T2Block, rP_block, dPest2;
            double dPest1 = 0;
            double dPest00 = 0;
            double Prt, Prs, WC0, T4Block;
            int nn, mm;

            bool flagIncreaseWa = IsXin();
            bool flagCorrectXoutOnWa = IsXout();
            double WmaxHot = flagIncreaseWa && m_Xin < 1.0 ? KitConstant.AirMaxChannelWa : KitConstant.AirMaxChannelSu;
            double port1_maxVelocity = flagIncreaseWa && m_Xin < 1.0 ? KitConstant.GetAirMaxPortWa(m_bIsWeb) : KitConstant.GetAirMaxPortSu(m_bIsWeb);

            KitConstant.GetN12(N, out nn, out mm);
            T4Block = m_T1;
            // The inlet port check uses AirRo at m_T1 and m_Xin and can fail before any pass runs.
            WC0 = m_G1 / AirRo(T4Block, m_Xin) / SpHot;

            if (WC0 > port1_maxVelocity)
            {
                return false;
            }


            // The port loss dPest1 is computed once and reused by every pass.
            dPest1 = he.airKSI * AirRo(T4Block, m_Xin) * WC0 * WC0 / 2.0;

            for (int j = 0; j < KitConstant.NTSCorrect; j++)
            {
                WCCOLD = m_G2 / (m_RoCold * deltaCold * square * mm);

                // Проверка на превышение скоростью холодного теплоносителя скорости *WmaxCold*
                if (WCCOLD > WmaxCold)
                {
                    bTemp = false;
                    break;
                }

                Prs = WCCOLD * deltaEqCold / m_VfCold;  //Re
                Prt = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold; //Pr


                // Коэффициент теплоотдачи для холодного канала
                Nu = ComputeNu(Prs, Prt, re, m_VfCold, m_VwCold, HeSide.Cold);
                KcSet = Nu * m_lambdaCold / deltaEqCold;

                // When flagIncreaseWa is false, an air block from m_T1 down to Ts adds rP_block
                // and lowers T4Block. Otherwise that block contributes nothing and T4Block stays
                // m_T4.
                if (!flagIncreaseWa)
                {
                    m_RoHot = ro.Value((m_T1 + Ts) / 2);
                    m_CpHot = cp.Value((m_T1 + Ts) / 2);
                    m_lambdaHot = lambda.Value((m_T1 + Ts) / 2);
                    m_VfHot = vf.Value((m_T1 + Ts) / 2);
                    QSet = m_CpHot * m_G1 * (m_T1 - Ts);
                    T4Block = m_T4 - QSet / (m_G2 * m_CpCold);
                    m_VwHot = vv.Value((m_T1 + Ts + m_T4 + T4Block) / 4);
                    WCHOT = m_G1 / (m_RoHot * deltaHot * square * nn);
                    if (WCHOT > WmaxHot)
                    {
                        bTemp = false;
                        break;
                    }
                    Prs = WCHOT * deltaEqHot / m_VfHot;
                    Prt = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                    Nu = ComputeNu(Prs, Prt, re, m_VfHot, m_VwHot, HeSide.Hot);
                    KiSet = Nu * m_lambdaHot / deltaEqHot;
                    KDry = 1.0 / (1.0 / KiSet + 1.0 / KcSet + DeltaP / m_lambdaP);
                    KSet = K(KDry, KiSet, KcSet, DeltaP);
                    deltaT = Temperature.GetDeltaT(m_T1, Ts, T4Block, m_T4, false);
                    Q1 = QSet / (KSet * deltaT) * re.L / (he.Sp * (N - 1));

                    rP_block = L(re, WCHOT, m_VfHot, HeSide.Hot) * Q1 / deltaEqHot * m_RoHot * WCHOT * WCHOT / 2.0;

                }
                else
                {

                    rP_block = 0;
                    deltaT = 0;
                    Q1 = 0;
                    KDry = 0;
                    T4Block = m_T4;
                    WCHOT = 0;
                }

                // The stage below uses cff.Liquid properties at Ts for the duty from Ts down to
                // m_T2, giving the cold temperature T2Block.
                QSet = liquid.Cp((Ts + m_T2) / 2.0, 0) * m_G1 * (Ts - m_T2);

                T2Block = m_T3 + QSet / (m_G2 * m_CpCold);

                m_RoHot = liquid.Ro(Ts, 0);
                m_CpHot = liquid.Cp(Ts, 0);
                m_lambdaHot = liquid.Lambda(Ts, 0);
                m_VfHot = liquid.Vf(Ts, 0);
                m_VwHot = liquid.Vf((Ts + T2Block + T4Block) / 3, 0);
                QSet = m_CpCold * m_G2 * (T4Block - T2Block);
                int gg = KitConstant.AirNStep;
                dPest2 = 0;

                deltaT = Temperature.GetDeltaT(Ts, Ts, T2Block, T4Block, false);
                Prs = 4.0 * m_G1 / (2.0 * square * m_VfHot * m_RoHot);
                Prt = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

                // Piecewise correlation split at 1600 on the flow number just computed into Prs.
                if (Prs <= 1600.0)
                    KiSet = Prs / (1.08 * Math.Pow(Prs, 1.22) - 5.2);
                else
                    KiSet = Prs / (8570.0 + 58.0 / Math.Sqrt(Prt) * (Math.Pow(Prs, 0.75) - 253.0));

                NuFactor = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - ro.Value(Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                KiSet *= NuFactor;
                KiSet *= Math.Pow(m_Xin, 0.25);
                KCond = 1.0 / (1.0 / KiSet + 1.0 / KcSet + DeltaP / m_lambdaP);
                KSet = K(KCond, KiSet, KcSet, DeltaP);
                Q1 = QSet / (KSet * deltaT) * re.L / (he.Sp * (N - 1));
                Q1 /= gg;
                double xx, xx1, xx2;
                xx1 = flagIncreaseWa ? m_Xin : 1.0;
                xx2 = flagCorrectXoutOnWa ? m_Xout : 0.0;
                // xx runs linearly from xx1 to xx2 over gg sub-steps. Example: xx1 1, xx2 0 and gg
                // 5 give 1, 0.75, 0.5, 0.25, 0.
                for (int i = 0; i < gg; i++)
                {
                    xx = (xx2 - xx1) / (gg - 1) * i + xx1;
                    WCHOT = m_G1 * ((1.0 - xx) / m_RoHot + xx / ro.Value(Ts)) / (deltaHot * square * nn);

                    if (WCHOT > WmaxHot)
                    {
                        bTemp = false;
                        break;
                    }
                    Prs = WCHOT * deltaEqHot / vf.Value(Ts);
                    dPest2 += 1.13 * Math.Pow(Prs, -0.0889) * Q1 / deltaEqHot * ro.Value(Ts) * WCHOT * WCHOT / 2.0;
                }

                // After the sub-steps, the last velocity is also checked against AirMaxChannelWa.
                if (WCHOT > KitConstant.AirMaxChannelWa)
                {
                    bTemp = false;
                    break;
                }
                Q1 *= gg;

                // dPest00 keeps the loss already subtracted, so only the change is taken. Example:
                // a total of 3000 on the first pass subtracts 3000, and 3200 on the second
                // subtracts 200.
                double dPest = dPest1 + rP_block + dPest2 / 2.0 - dPest00;
                deltaAirP -= dPest;
                dPest00 = dPest1 + rP_block + dPest2 / 2.0;
                if (deltaAirP < 1.0)
                {
                    bTemp = false;
                    break;
                }
                Ts = cff.AirTs(deltaAirP / 98067.0);
            }

            if (bTemp)
            {
                deltaAirP_OUT = deltaAirP;
                Ts_OUT = Ts;
                // T2_OUT is the lower of Ts and T2.
                T2_OUT = Ts_OUT < T2 ? Ts_OUT : T2;
            }

            return bTemp;
        }

        /// <summary>
        /// The channel basis is N-2 for names in m_xgmNames with Mixed, N-1 for pass 1 and N
        /// otherwise, split by GetN12. The single &amp; evaluates IsIn even when Mixed is false.
        /// </summary>
        private void GetAssemblingInfo(HotExchanger hex, bool Mixed, int N, int pass, out int hot, out int cold)
        {
            if (m_xgmNames.IsIn(hex.Name) & Mixed)
            {
                KitConstant.GetN12(N - 2, out hot, out cold);
            }
            else
            {
                if (pass == 1)
                {
                    KitConstant.GetN12(N - 1, out hot, out cold);
                }
                else
                {
                    KitConstant.GetN12(N, out hot, out cold);
                }
            }
        }

        private string GetAssemblingHotChannels(HotExchanger hex, bool Mixed, int N, int pass)
        {
            int hot, cold;
            GetAssemblingInfo(hex, Mixed, N, pass, out hot, out cold);

            // Example: pass 2 and 20 hot channels give "2 x 20 + 0 x 0".
            return string.Format("{0} x {1} + 0 x 0", pass, hot);
        }

        private string GetAssemblingColdChannels(HotExchanger hex, bool Mixed, int N, int pass)
        {
            int hot, cold;
            GetAssemblingInfo(hex, Mixed, N, pass, out hot, out cold);

            return string.Format("{0} x {1} + 0 x 0", pass, cold);
        }

        /// <summary>
        /// Starts from GetChannels, adds channels one at a time until both velocities fit, then
        /// rates the result with the hot and cold coefficients over area Sp*(n-1). A new record is
        /// returned only when the rated duty Qp reaches m_Q, otherwise null. In that record Ki
        /// holds the required coefficient qn and Kc holds KTotal.
        /// </summary>
        private HotRecord SimpleChoose(HotRecord _record, double dT, ref HotExchanger he)
        {

            double deltaHot = GetDelta(_record, HeSide.Hot);
            double deltaCold = GetDelta(_record, HeSide.Cold);
            double deltaEqHot = GetDeltaEqual(_record, HeSide.Hot);
            double deltaEqCold = GetDeltaEqual(_record, HeSide.Cold);
            double square = _record.S;

            int nn, mm;
            double WCHOT, WCCOLD, Prt, Nu, Ki, KTotal, Kc;
            double sp = he.Sp;
            double DeltaP = m_DeltaP;
            double dPpHot, dPpCold, WPhot, WPcold, dPkHot, dPkCold;
            HotRecord record = null;


            ComputeDP(ref he, out dPpHot, out dPpCold, out WPhot, out WPcold);
            he.GetMaxChannels(m_nMaxPowerIndex);

            int n_channels = GetChannels(he, _record);
            // A -1 from GetChannels falls below MinChannels and returns null here.
            if (n_channels < he.MinChannels)
                return null;

            while (true)
            {
                KitConstant.GetN12(n_channels, out nn, out mm);
                WCHOT = m_G1 / (m_RoHot * deltaHot * square * nn);
                if (WCHOT > WmaxHot)
                    ++n_channels;
                else
                {
                    WCCOLD = m_G2 / (m_RoCold * deltaCold * square * mm);
                    if (WCCOLD > WmaxCold)
                        ++n_channels;
                    else
                        break;
                }
            }

            double tmpR = WCHOT * deltaEqHot / m_VfHot;
            double tmpReCold = WCCOLD * deltaEqCold / m_VfCold;


            ComputeDC(ref _record, WCHOT, WCCOLD, out dPkHot, out dPkCold);

            Prt = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            //Коэффициент теплоотдачи для горячего канала

            Nu = ComputeNu(tmpR, Prt, _record, m_VfHot, m_VwHot, HeSide.Hot);

            Ki = Nu * m_lambdaHot / deltaEqHot;
            Prt = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            // Коэффициент теплоотдачи для холодного канала

            Nu = ComputeNu(tmpReCold, Prt, _record, m_VfCold, m_VwCold, HeSide.Cold);

            Kc = Nu * m_lambdaCold / deltaEqCold;
            // KTotal includes m_KM, so K receives it divided back out.
            KTotal = m_KM * 1.0 / (1.0 / Ki + 1.0 / Kc + DeltaP / m_lambdaP);

            // Example: Sp 0.5 and 41 channels give F = 20. With m_Q 100000 and dT 25, qn = 200.
            double F = sp * (n_channels - 1);
            double qn = m_Q / (F * dT);
            double qp = K(KTotal / m_KM, Ki, Kc, DeltaP);
            double Qp = qp * F * dT;
            double ratioR = GetR(qn, KTotal);

            if (Qp >= m_Q)
            {
                record = new HotRecord();
                record.ChannelType = _record.ChannelType;
                record.ChannelType1 = _record.ChannelType1;
                record.Mixed = _record.Mixed;
                record.dT = dT;
                record.ChannelsCount = n_channels;
                record.Q = Qp;
                // Example: KTotal 2200 and qn 2000 give OutDQ 10 percent.
                record.OutDQ = (KTotal - qn) / qn * 100.0;
                record.Square = F;
                record.WCHot = WCHOT;
                record.WCCold = WCCOLD;
                record.WPHot = WPhot;
                record.WPCold = WPcold;
                record.K = qp;
                record.Ki = qn;
                record.Kc = KTotal;
                record.dPpHot = dPpHot;
                record.dPcHot = dPkHot;
                record.dPpCold = dPpCold;
                record.dPcCold = dPkCold;
                record.R = ratioR;
                // The frame is set up for n_channels + 1, with configure taken from ChannelType's
                // string form.
                SetupDFrame(ref record, ref he, n_channels + 1, _record.ChannelType.ToString());
            }

            return record;
        }

    }
}
