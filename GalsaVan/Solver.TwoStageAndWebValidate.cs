/*
 * Sizes heat exchangers for staged, monoblock and two-section layouts, and rates one chosen
 * exchanger from a web data row. The staged and cooler methods build one new Solver per stage.
 * Each copies this solver's settings, manager and HotExchangerList, gets its stage temperatures,
 * flows and load, and gets fluid properties taken at mean temperatures. Each stage then either
 * searches automatically (PerformChoosing) or rates one listed exchanger (HeatChoose), and a
 * failed stage leaves both outputs null. The web methods read a DataRow into CalibrationParameters
 * or instance fields, run BaseValidateProcess or the air search, and return the result rows in a
 * TwoTables.
 */
using System;
using System.Collections;
using System.Data;
using TalveNex;
using PhisicsDependency;
using Utility;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region methods

        /// <summary>
        /// Builds and sizes two stage solvers. The first is built for load T32 with hot T1 to T11
        /// and cold T41 to T3, and is returned through SolverII. The second is built for load T12
        /// with hot T21 to T2 and cold B1 to B11, and is returned through SolverI. Returns false,
        /// with both outputs null, as soon as either stage finds no exchanger.
        /// </summary>
        private bool TwoStepSolution(out Solver SolverI, out Solver SolverII, GVSCalcParams gvsCalcParam)
        {
            // Both sides of both stages take their properties from this one feature; the second
            // argument of Ro, Lambda, Vf and Cp picks side 0 (hot) or side 1 (cold).
            PrimaryFeature Hotfeature = m_manager.GetPrimaryFeature(0);
            
            Solver solverI = new Solver();
            solverI.SetManager(ref m_manager);
            solverI.LambdaP = LambdaP;
            solverI.dQ = gvsCalcParam.R2;
            solverI.SearchProperty = gvsCalcParam.Search2step2;
            solverI.EURO = m_EURO;

            solverI.TechPolitic = m_TechPolitic;
            solverI.onePtoManyDn = onePtoManyDn;

            solverI.T1 = gvsCalcParam.T1;
            solverI.T2 = gvsCalcParam.T11;
            solverI.T3 = gvsCalcParam.T41;
            solverI.T4 = gvsCalcParam.T3;
            // Two loads from temperature rise times c_cp times flow, e.g. T3 = 60, B1 = 5, Ggvs =
            // 2 gives Q1 = 55 * 2 * c_cp = 110 * c_cp. GetQ12 combines these with the given Q1 and
            // Q2 into T12, the second stage's load, and T32, the first stage's load.
            double Q1 = (gvsCalcParam.T3 - gvsCalcParam.B1) * c_cp * gvsCalcParam.Ggvs;
            double Q2 = (gvsCalcParam.T3 - gvsCalcParam.Tc) * c_cp * gvsCalcParam.Gc;
            double T12;
            double T32;
            KitConstant.GetQ12(gvsCalcParam.Q1, gvsCalcParam.Q2, Q1, Q2, out T12, out T32);
            solverI.Q = T32;
            solverI.DeltaPHot = gvsCalcParam.P1;
            solverI.DeltaPCold = gvsCalcParam.P22;

            solverI.G1 = gvsCalcParam.G1;
            solverI.G2 = gvsCalcParam.G3;

            // Hot properties use the mean of the hot inlet and outlet, e.g. T1 = 70 and T2 = 40
            // give 55. VwHot instead uses the mean of all four stage temperatures.
            double T = (solverI.T1 + solverI.T2) / 2;
            solverI.ShellHotName = Hotfeature.Name;
            solverI.RoHot = Hotfeature.Ro(T, 0);
            solverI.LambdaHot = Hotfeature.Lambda(T, 0);
            solverI.VfHot = Hotfeature.Vf(T, 0);
            solverI.VwHot = Hotfeature.Vf((solverI.T1 + solverI.T2 + solverI.T3 + solverI.T4) / 4d, 0);
            solverI.CpHot = Hotfeature.Cp(T, 0);

            T = (solverI.T3 + solverI.T4) / 2;
            // The cold side is named after the same feature as the hot side.
            solverI.ShellColdName = Hotfeature.Name;
            solverI.RoCold = Hotfeature.Ro(T, 1);
            solverI.LambdaCold = Hotfeature.Lambda(T, 1);
            solverI.VfCold = Hotfeature.Vf(T, 1);
            solverI.VwCold = Hotfeature.Vf((solverI.T1 + solverI.T2 + solverI.T3 + solverI.T4) / 4d, 1);
            solverI.CpCold = Hotfeature.Cp(T, 1);

            solverI.MaxPowerIndex = m_nMaxPowerIndex;
            solverI.HotExchangerList = HotExchangerList;
            // A search property below the CustomeGVSset length runs the automatic search. A higher
            // one rates the exchanger at that value minus the length, e.g. with a length of 4, a
            // value of 6 rates HotExchangerList entry 2.
            int nIndex = gvsCalcParam.Search2step2;
            string[] customeSet = KitConstant.CustomeGVSset;
            // The first stage's solver is stored in SolverII at once. The failure path of the
            // second stage sets it back to null.
            if (nIndex < customeSet.Length ? solverI.PerformChoosing() : solverI.HeatChoose(nIndex - customeSet.Length))
            { SolverII = solverI; }
            else
            {
                SolverII = null;
                SolverI = null;
                return false;
            }
            // The second stage differs in its margin (R1), its search property (Search2step1), its
            // temperatures and its flows.
            Solver solverII = new Solver();
            solverII.SetManager(ref m_manager);
            solverII.LambdaP = LambdaP;
            solverII.dQ = gvsCalcParam.R1;
            solverII.SearchProperty = gvsCalcParam.Search2step1;
            solverII.EURO = m_EURO;

            solverII.TechPolitic = m_TechPolitic;
            solverII.onePtoManyDn = onePtoManyDn;

            solverII.T1 = gvsCalcParam.T21;
            solverII.T2 = gvsCalcParam.T2;
            solverII.T3 = gvsCalcParam.B1;
            solverII.T4 = gvsCalcParam.B11;
            solverII.Q = T12;
            solverII.DeltaPHot = gvsCalcParam.P2;
            solverII.DeltaPCold = gvsCalcParam.P21;
            // The hot flow of this stage adds Gco to G1, e.g. 3 + 0.5 = 3.5.
            solverII.G1 = gvsCalcParam.G1 + gvsCalcParam.Gco;
            solverII.G2 = gvsCalcParam.Ggvs;
            T = (solverII.T1 + solverII.T2) / 2;
            solverII.ShellHotName = Hotfeature.Name;
            solverII.RoHot = Hotfeature.Ro(T, 0);
            solverII.LambdaHot = Hotfeature.Lambda(T, 0);
            solverII.VfHot = Hotfeature.Vf(T, 0);
            solverII.VwHot = Hotfeature.Vf((solverII.T1 + solverII.T2 + solverII.T3 + solverII.T4) / 4d, 0);
            solverII.CpHot = Hotfeature.Cp(T, 0);

            T = (solverII.T3 + solverII.T4) / 2;
            solverII.ShellColdName = Hotfeature.Name;
            solverII.RoCold = Hotfeature.Ro(T, 1);
            solverII.LambdaCold = Hotfeature.Lambda(T, 1);
            solverII.VfCold = Hotfeature.Vf(T, 1);
            solverII.VwCold = Hotfeature.Vf((solverII.T1 + solverII.T2 + solverII.T3 + solverII.T4) / 4d, 1);
            solverII.CpCold = Hotfeature.Cp(T, 1);

            solverII.MaxPowerIndex = m_nMaxPowerIndex;
            solverII.HotExchangerList = HotExchangerList;
            nIndex = gvsCalcParam.Search2step1;
            // The second stage uses the same index rule, but reads Search2step1.
            if (nIndex < customeSet.Length ? solverII.PerformChoosing() : solverII.HeatChoose(nIndex - customeSet.Length))
            {
                SolverI = solverII;
            }
            else
            {
                SolverII = null;
                SolverI = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stages like TwoStepSolution, with water properties, a shared exclude list, prices, and a
        /// search property derived from SearchMono. From SearchMono 3 on, both stages rate the same
        /// exchanger, found by name in MonoblockList. The mix for XGM_050 is switched off while
        /// choosing and set back to KitConstant.isMixedForXGM before each return.
        /// </summary>
        private bool MonoblockSolution(out Solver SolverI, out Solver SolverII, GVSCalcParams gvsCalcParam)
        {
            PrimaryFeature Hotfeature = m_manager.water;
            #region init calculators parameters
            // One exclude list serves both stages.
            var excludelist = GetExcludeList();
            // Every return below is preceded by the matching restore call, so any new return path
            // needs one too.
            SetupCalcMix(false, m_xgmNames.XGM_050);
            Solver SolverIII = new Solver();
            SolverIII.SetManager(ref m_manager);
            SolverIII.ExcludeList = excludelist;
            SolverIII.LambdaP = LambdaP;
            SolverIII.dQ = gvsCalcParam.R2;

            SolverIII.SearchProperty = 1;
            SolverIII.EURO = m_EURO;

            SolverIII.TechPolitic = m_TechPolitic;
            SolverIII.onePtoManyDn = onePtoManyDn;

            // SearchMono 0 gives property 1, 1 gives 3 and 2 gives 4. A value of 3 or more keeps
            // the 1 set above, and the exchanger is then fixed through HeatChoose.
            if (gvsCalcParam.SearchMono == 0)
                SolverIII.SearchProperty = 1;
            else if (gvsCalcParam.SearchMono < 3)
                SolverIII.SearchProperty = gvsCalcParam.SearchMono + 3 - 1;

            SolverIII.T1 = gvsCalcParam.T1;
            SolverIII.T2 = gvsCalcParam.T11;
            SolverIII.T3 = gvsCalcParam.T41;
            SolverIII.T4 = gvsCalcParam.T3;
            double Q1 = (gvsCalcParam.T3 - gvsCalcParam.B1) * c_cp * gvsCalcParam.Ggvs;
            double Q2 = (gvsCalcParam.T3 - gvsCalcParam.Tc) * c_cp * gvsCalcParam.Gc;
            double T12;
            double T32;
            KitConstant.GetQ12(gvsCalcParam.Q1, gvsCalcParam.Q2, Q1, Q2, out T12, out T32);
            SolverIII.Q = T32;
            SolverIII.DeltaPHot = gvsCalcParam.P1;
            SolverIII.DeltaPCold = gvsCalcParam.P22;
            SolverIII.G1 = gvsCalcParam.G1;

            SolverIII.G2 = gvsCalcParam.G3;

            double T = (SolverIII.T1 + SolverIII.T2) / 2;
            SolverIII.ShellHotName = Hotfeature.Name;
            SolverIII.RoHot = Hotfeature.Ro(T, 0);
            SolverIII.LambdaHot = Hotfeature.Lambda(T, 0);
            SolverIII.VfHot = Hotfeature.Vf(T, 0);
            SolverIII.VwHot = Hotfeature.Vf((SolverIII.T1 + SolverIII.T2 + SolverIII.T3 + SolverIII.T4) / 4d, 0);
            SolverIII.CpHot = Hotfeature.Cp(T, 0);

            T = (SolverIII.T3 + SolverIII.T4) / 2;
            SolverIII.ShellColdName = Hotfeature.Name;
            SolverIII.RoCold = Hotfeature.Ro(T, 1);
            SolverIII.LambdaCold = Hotfeature.Lambda(T, 1);
            SolverIII.VfCold = Hotfeature.Vf(T, 1);
            SolverIII.VwCold = Hotfeature.Vf((SolverIII.T1 + SolverIII.T2 + SolverIII.T3 + SolverIII.T4) / 4d, 1);
            SolverIII.CpCold = Hotfeature.Cp(T, 1);

            SolverIII.MaxPowerIndex = m_nMaxPowerIndex;

            SolverIII.HotExchangerList = HotExchangerList;
            SolverIII.Prices = m_dtPrice;
            #endregion

            // indexes[i] is the HotExchangerList position of the i-th MonoblockList name, e.g.
            // SearchMono 4 rates the exchanger at indexes[1].
            ArrayList names = new ArrayList(new MonoblockList().GetList());
            int names_length = names.Count;
            int[] indexes = new int[names_length];
            for (int i = 0; i < names_length; ++i)
                indexes[i] = GetIndexByName((string)names[i]);
            int nIndex = gvsCalcParam.SearchMono;
            // Values below 3 search automatically; otherwise the exchanger is taken from the name
            // map.
            if (nIndex < 3 ? SolverIII.PerformChoosing() : SolverIII.HeatChoose(indexes[nIndex - 3]))
                SolverII = SolverIII;
            else
            {
                SolverII = null;
                SolverI = null;
                // Restores the mix setting before the early return.
                SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
                return false;
            }

            Solver SolverIV = new Solver();
            SolverIV.SetManager(ref m_manager);
            SolverIV.ExcludeList = excludelist;
            SolverIV.dQ = gvsCalcParam.R1;
            SolverIV.LambdaP = LambdaP;
            // Copies the first stage's search property, so both stages search the same way.
            SolverIV.SearchProperty = SolverIII.SearchProperty;
            SolverIV.EURO = m_EURO;

            SolverIV.TechPolitic = m_TechPolitic;
            SolverIV.onePtoManyDn = onePtoManyDn;

            SolverIV.T1 = gvsCalcParam.T21;
            SolverIV.T2 = gvsCalcParam.T2;
            SolverIV.T3 = gvsCalcParam.B1;
            SolverIV.T4 = gvsCalcParam.B11;
            SolverIV.Q = T12;
            SolverIV.DeltaPHot = gvsCalcParam.P2;
            SolverIV.DeltaPCold = gvsCalcParam.P21;
            SolverIV.G1 = gvsCalcParam.G1 + gvsCalcParam.Gco;
            SolverIV.G2 = gvsCalcParam.Ggvs;

            T = (SolverIV.T1 + SolverIV.T2) / 2;
            SolverIV.ShellHotName = Hotfeature.Name;
            SolverIV.RoHot = Hotfeature.Ro(T, 0);
            SolverIV.LambdaHot = Hotfeature.Lambda(T, 0);
            SolverIV.VfHot = Hotfeature.Vf(T, 0);
            SolverIV.VwHot = Hotfeature.Vf((SolverIV.T1 + SolverIV.T2 + SolverIV.T3 + SolverIV.T4) / 4d, 0);
            SolverIV.CpHot = Hotfeature.Cp(T, 0);

            T = (SolverIV.T3 + SolverIV.T4) / 2;
            SolverIV.ShellColdName = Hotfeature.Name;
            SolverIV.RoCold = Hotfeature.Ro(T, 1);
            SolverIV.LambdaCold = Hotfeature.Lambda(T, 1);
            SolverIV.VfCold = Hotfeature.Vf(T, 1);
            SolverIV.VwCold = Hotfeature.Vf((SolverIV.T1 + SolverIV.T2 + SolverIV.T3 + SolverIV.T4) / 4d, 1);
            SolverIV.CpCold = Hotfeature.Cp(T, 1);

            SolverIV.MaxPowerIndex = m_nMaxPowerIndex;
            SolverIV.HotExchangerList = HotExchangerList;
            SolverIV.Prices = m_dtPrice;
            // The same indexes entry as the first stage, so both stages rate one exchanger type.
            if (nIndex < 3 ? SolverIV.PerformChoosing() : SolverIV.HeatChoose(indexes[nIndex - 3]))
                SolverI = SolverIV;
            else
            {
                SolverII = null;
                SolverI = null;
                SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
                return false;
            } 

            // Restores the mix setting on success as well.
            SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
            return true;
        }

        /// <summary>
        /// Sizes a two-section cooler with two separate exchangers. The source data must be in SI
        /// with the balance restored (ConvertToSI, RestoreBalance). solver1 holds section 1 and
        /// solver2 section 2; both are null when either section finds no exchanger.
        /// </summary>
        public bool CalcTwoSectionCoolerSeparate(SourceData2sectionCool sd, out Solver_Base solver1, out Solver_Base solver2)
        {
            // Both sections are built before either one is chosen.
            Solver section1 = CoolerSectionSolver(sd, 1);
            Solver section2 = CoolerSectionSolver(sd, 2);
            string[] customeSet = KitConstant.CustomeGVSset;
            // Nulls the outputs up front so that the early return leaves them null.
            solver1 = solver2 = null;
            // Search properties below the length of the custom set run the automatic search; higher
            // ones rate the fixed exchanger pheIndex with its Dn dnsIndex.
            if (!CoolerSectionChoose(section1, sd.searchPropertySection1 < customeSet.Length, sd.pheIndexSection1, sd.dnsIndexSection1)
                || !CoolerSectionChoose(section2, sd.searchPropertySection2 < customeSet.Length, sd.pheIndexSection2, sd.dnsIndexSection2))
                return false;
            solver1 = section1;
            solver2 = section2;
            return true;
        }

        /// <summary>
        /// Sizes a two-section cooler as a monoblock: both sections are chosen by one rule, as in
        /// MonoblockSolution, with searchPropertyMonoblock in the place of SearchMono. From 3 on,
        /// pheIndexMonoblock is a position in MonoblockList.
        /// </summary>
        public bool CalcTwoSectionCoolerMonoblock(SourceData2sectionCool sd, out Solver_Base solver1, out Solver_Base solver2)
        {
            var excludelist = GetExcludeList();
            SetupCalcMix(false, m_xgmNames.XGM_050);
            Solver section1 = CoolerSectionSolver(sd, 1);
            Solver section2 = CoolerSectionSolver(sd, 2);
            section1.ExcludeList = section2.ExcludeList = excludelist;
            int nIndex = sd.searchPropertyMonoblock;
            // Maps 0 or 3 and above to 1, 1 to 3 and 2 to 4, as MonoblockSolution does.
            section1.SearchProperty = section2.SearchProperty = (nIndex == 0 || nIndex >= 3) ? 1 : nIndex + 3 - 1;
            // heIndex is -1 when searching. CoolerSectionChoose returns before it indexes the list
            // in that case.
            int heIndex = nIndex < 3 ? -1 : GetIndexByName(new MonoblockList().GetList()[sd.pheIndexMonoblock]);
            solver1 = solver2 = null;
            // Short-circuits: section 2 is not chosen when section 1 fails.
            bool bOk = CoolerSectionChoose(section1, nIndex < 3, heIndex, sd.dnsIndexMonoblock)
                && CoolerSectionChoose(section2, nIndex < 3, heIndex, sd.dnsIndexMonoblock);
            // Restores the mix setting whatever the outcome, before the outputs are set.
            SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
            if (bOk)
            {
                solver1 = section1;
                solver2 = section2;
            }
            return bOk;
        }

        /// <summary>
        /// Runs the automatic search, or rates the exchanger heIndex with the Dn dnsIndex set on
        /// the shared exchanger for this search only.
        /// </summary>
        private bool CoolerSectionChoose(Solver solver, bool search, int heIndex, int dnsIndex)
        {
            if (search)
                return solver.PerformChoosing();
            // The exchanger object is shared through HotExchangerList with every solver holding
            // that list.
            HotExchanger he = (HotExchanger)solver.HotExchangerList[heIndex];
            he.curIndexDns = dnsIndex;
            bool bOk = solver.HeatChoose(heIndex);
            // Sets it back to 0, whatever value it held before this call.
            he.curIndexDns = 0;
            return bOk;
        }

        /// <summary>
        /// Sets up the solver of one cooler section. Section 1 cools the hot medium from T1 to T2
        /// against cold circuit 1 (T6 to T7, flow G3); section 2 from T2 to T3 against circuit 2
        /// (T4 to T5, flow G2). P11/P12 and P21/P22 are the hot/cold pressure drops per section.
        /// Properties use shell 0 for all three media, as SourceData2sectionCool does.
        /// </summary>
        private Solver CoolerSectionSolver(SourceData2sectionCool sd, int section)
        {
            bool first = section == 1;
            PrimaryFeature Hotfeature = sd.pfHot;
            PrimaryFeature Coldfeature = first ? sd.pfCold1 : sd.pfCold2;
            Solver solver = new Solver();
            solver.SetManager(ref m_manager);
            solver.LambdaP = LambdaP;
            // The margin and the search property come from the matching section fields.
            solver.dQ = first ? sd.dQ1 : sd.dQ2;
            solver.SearchProperty = first ? sd.searchPropertySection1 : sd.searchPropertySection2;
            solver.EURO = m_EURO;
            solver.TechPolitic = m_TechPolitic;
            solver.onePtoManyDn = onePtoManyDn;
            // Unlike the GVS stages, this also passes the plate thickness and flange setting from
            // sd.
            solver.plateThicknessIndex = sd.plateThicknessIndex;
            solver.FlangeInclude = sd.FlangeInclude;

            solver.T1 = first ? sd.T1 : sd.T2;
            solver.T2 = first ? sd.T2 : sd.T3;
            solver.T3 = first ? sd.T6 : sd.T4;
            solver.T4 = first ? sd.T7 : sd.T5;
            solver.Q = first ? sd.Q1 : sd.Q2;
            solver.DeltaPHot = first ? sd.P11 : sd.P21;
            solver.DeltaPCold = first ? sd.P12 : sd.P22;
            // The hot flow is the same for both sections; only the cold flow changes.
            solver.G1 = sd.G1;
            solver.G2 = first ? sd.G3 : sd.G2;

            double T = (solver.T1 + solver.T2) / 2;
            // new Guid throws FormatException when the feature's guid string is not a valid Guid.
            solver.mediumHotGuid = new Guid(Hotfeature.guid);
            solver.ShellHotName = Hotfeature.Name;
            // Properties are taken at this section's mean temperature, e.g. section 2 with T2 = 50
            // and T3 = 30 uses 40. The cold medium also uses shell 0 here, not 1.
            solver.RoHot = Hotfeature.Ro(T, 0);
            solver.LambdaHot = Hotfeature.Lambda(T, 0);
            solver.VfHot = Hotfeature.Vf(T, 0);
            solver.VwHot = Hotfeature.Vf((solver.T1 + solver.T2 + solver.T3 + solver.T4) / 4d, 0);
            solver.CpHot = Hotfeature.Cp(T, 0);

            T = (solver.T3 + solver.T4) / 2;
            solver.mediumColdGuid = new Guid(Coldfeature.guid);
            solver.ShellColdName = Coldfeature.Name;
            solver.RoCold = Coldfeature.Ro(T, 0);
            solver.LambdaCold = Coldfeature.Lambda(T, 0);
            solver.VfCold = Coldfeature.Vf(T, 0);
            solver.VwCold = Coldfeature.Vf((solver.T1 + solver.T2 + solver.T3 + solver.T4) / 4d, 0);
            solver.CpCold = Coldfeature.Cp(T, 0);

            // The power index comes from sd.P, not from m_nMaxPowerIndex.
            solver.MaxPowerIndex = GetMaxPowerIndex(sd.P);
            solver.HotExchangerList = HotExchangerList;
            solver.Prices = m_dtPrice;
            return solver;
        }

        /// <summary>
        /// Sizes a single water-to-water exchanger for the whole duty. Cold flow Ggvs at B1 is
        /// mixed with Gc at Tc, then heated to T3, and the hot outlet follows from the heat
        /// balance.
        /// </summary>
        private bool LowSolution(out Solver solver, GVSCalcParams gvsCalcParam)
        {
            PrimaryFeature Hotfeature = m_manager.water;
            Solver mySolverII = new Solver();
            mySolverII.SetManager(ref m_manager);
            mySolverII.LambdaP = LambdaP;
            double Gc = gvsCalcParam.Gc;
            double G3 = gvsCalcParam.G3;
            // Mixed cold inlet, e.g. B1 = 5, Ggvs = 2, Tc = 40, Gc = 1, G3 = 3 gives (10 + 40) / 3
            // = 16.67. G3 of zero gives an infinite or NaN temperature.
            double T3_2 = (gvsCalcParam.B1 * gvsCalcParam.Ggvs + gvsCalcParam.Tc * Gc) / G3;
            double T4_2 = gvsCalcParam.T3;
            double G2_2 = G3;
            mySolverII.T3 = T3_2;
            mySolverII.T4 = T4_2;
            mySolverII.G2 = G2_2;
            mySolverII.T1 = gvsCalcParam.T1;
            double G1_2 = gvsCalcParam.G1;
            // Balance with equal specific heat on both sides, e.g. T1 = 70, T3_2 = 20, T4_2 = 60,
            // G2 = 2, G1 = 4 gives 70 - 40 * 0.5 = 50.
            double T2_2 = gvsCalcParam.T1 - (T4_2 - T3_2) * G2_2 / G1_2;
            mySolverII.G1 = G1_2;
            mySolverII.T2 = T2_2;
            // With the numbers above, Q = 40 * c_cp * 2 = 80 * c_cp.
            mySolverII.Q = (T4_2 - T3_2) * c_cp * G2_2;
            // Takes the smaller of the two stage margins.
            mySolverII.dQ = Math.Min(gvsCalcParam.R1, gvsCalcParam.R2);
            mySolverII.SearchProperty = gvsCalcParam.SearchLow;
            mySolverII.EURO = m_EURO;

            mySolverII.TechPolitic = m_TechPolitic;
            mySolverII.onePtoManyDn = onePtoManyDn;
            // One exchanger carries both stages, so the allowed pressure drops of the two stages
            // are added.
            mySolverII.DeltaPHot = gvsCalcParam.P1 + gvsCalcParam.P2;
            mySolverII.DeltaPCold = gvsCalcParam.P22 + gvsCalcParam.P21;
            double T = (mySolverII.T1 + mySolverII.T2) / 2;
            mySolverII.ShellHotName = Hotfeature.Name;
            mySolverII.RoHot = Hotfeature.Ro(T, 0);
            mySolverII.LambdaHot = Hotfeature.Lambda(T, 0);
            mySolverII.VfHot = Hotfeature.Vf(T, 0);
            mySolverII.VwHot = Hotfeature.Vf((mySolverII.T1 + mySolverII.T2 + mySolverII.T3 + mySolverII.T4) / 4d, 0);
            mySolverII.CpHot = Hotfeature.Cp(T, 0);

            T = (mySolverII.T3 + mySolverII.T4) / 2;
            mySolverII.ShellColdName = Hotfeature.Name;
            mySolverII.RoCold = Hotfeature.Ro(T, 1);
            mySolverII.LambdaCold = Hotfeature.Lambda(T, 1);
            mySolverII.VfCold = Hotfeature.Vf(T, 1);
            mySolverII.VwCold = Hotfeature.Vf((mySolverII.T1 + mySolverII.T2 + mySolverII.T3 + mySolverII.T4) / 4d, 1);
            mySolverII.CpCold = Hotfeature.Cp(T, 1);

            mySolverII.MaxPowerIndex = m_nMaxPowerIndex;
            mySolverII.HotExchangerList = HotExchangerList;
            int nIndex = gvsCalcParam.SearchLow;
            // The threshold here is the PresetStandart count, not the CustomeGVSset length.
            ArrayList presets = KitConstant.PresetStandart;
            if (nIndex < presets.Count ? mySolverII.PerformChoosing() : mySolverII.HeatChoose(nIndex - presets.Count))
                solver = mySolverII;
            else
            {
                solver = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// With a null record this returns a TwoTables whose fields are not set. Otherwise a fresh
        /// exchanger made from the template holds only rex, and the shell indexes of this solver
        /// are set before both tables are built. Row 0 of each table gets cp.m_proc as Percent, and
        /// input flows and outlet temperatures are copied over.
        /// </summary>
        private TwoTables GetTwoTables(DataRow dr, HotRecord rex, CalibrationParameters cp)
        {
            var result = new TwoTables();
            if (rex != null)
            {
                var template = HotExchangerList[cp.m_heIndex] as HotExchanger;
                var curHEx = CreateHotExchanger(template);
                curHEx.AddHotRecord(rex);
                var hexList = new ArrayList();
                hexList.Add(curHEx);
                m_ShellHotIndex = cp.m_hotIndex;
                m_ShellColdIndex = cp.m_coldIndex;

                result.webTable = webTable(ref dr, hexList);
                result.crmTable = crmTable(ref dr, hexList);
                // Assumes each built table has at least one row.
                DataRow drWeb = result.webTable.Rows[0];
                drWeb["Percent"] = cp.m_proc;
                DataRow drCrm = result.crmTable.Rows[0];
                drCrm["Percent"] = cp.m_proc;
                // Flows are copied back only when both are given and the measure id matches this
                // fixed value; both outlet temperatures must be given for them to be copied.
                if (dr["G1"] != DBNull.Value && dr["G2"] != DBNull.Value && (Guid)dr["GMeasureId"] == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                {
                    drWeb["G1"] = dr["G1"];
                    drWeb["G2"] = dr["G2"];
                    drCrm["G1"] = dr["G1"];
                    drCrm["G2"] = dr["G2"];
                }
                if (dr["T2"] != DBNull.Value && dr["T4"] != DBNull.Value)
                {
                    drWeb["T2"] = dr["T2"];
                    drWeb["T4"] = dr["T4"];
                    drCrm["T2"] = dr["T2"];
                    drCrm["T4"] = dr["T4"];
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the row into parameters, rates the exchanger, then packs the record into the two
        /// tables.
        /// </summary>
        public TwoTables WebValidateCalc(DataRow dr)
        {
            CalibrationParameters cp = GetValParameters(dr);
            HotRecord h = WebValidateCalc(cp);
            return GetTwoTables(dr, h, cp);
        }

        /// <summary>
        /// Besides filling the parameters, this sets the flange flag, the flange type and Wrapper
        /// on this solver. A fresh web feature manager resolves the medium guids to indices. For
        /// mixed media, Convert.ToInt32 rounds the percentages to the nearest even integer on a
        /// tie, e.g. 42.5 becomes 42.
        /// </summary>
        private CalibrationParameters GetValParameters(DataRow dr)
        {
            CalibrationParameters result = new CalibrationParameters();
            if (dr["IncludeFlanges"] != DBNull.Value)
                m_bFlanceInclude = (bool)dr["IncludeFlanges"];
            ReadFlangeType(dr);
            result.m_heIndex = (int)dr["ptoIndex"];
            var envIdHot = (Guid)dr["EnvironmentHotId"];
            var envIdCold = (Guid)dr["EnvironmentColdId"];
            PhisicsDependency.PhisicFeatureManager manager = new PhisicsDependency.PhisicFeatureManager();
            manager.AddMediumWeb();
            int envIndexHot = manager.GetIndexByGuid(envIdHot);
            int envIndexCold = manager.GetIndexByGuid(envIdCold);
            PrimaryFeature feathot = manager[envIndexHot];
            PrimaryFeature featcold = manager[envIndexCold];
            result.m_hotIndex = envIndexHot;
            result.m_coldIndex = envIndexCold;
            if (feathot.Mixed)
                result.m_hotProc = Convert.ToInt32((double)dr["PercentHot"]);
            if (featcold.Mixed)
                result.m_coldProc = Convert.ToInt32((double)dr["PercentCold"]);
            result.m_T1 = (double)dr["T1"];
            // T2 and T4 are optional and keep their default when absent; T1 and T3 are required.
            if (dr["T2"] != DBNull.Value)
                result.m_T2 = (double)dr["T2"];
            result.m_T3 = (double)dr["T3"];
            if (dr["T4"] != DBNull.Value)
                result.m_T4 = (double)dr["T4"];
            if (dr["Q"] != DBNull.Value)
            {
                QMeasureManager calculator = new QMeasureManager();
                double unit = (double)dr["Q"];
                Guid SI = (Guid)dr["QMeasureID"];
                result.m_Q = calculator.ConvertToSI(unit, SI);
            }
            // Flows are read only when the unit and both flows are present. For the fixed unit id,
            // GetGV gets half of T1 or T3 as its temperature, e.g. T1 = 80 gives 40.
            if (dr["GMeasureId"] != DBNull.Value && dr["G1"] != DBNull.Value && dr["G2"] != DBNull.Value)
            {
                GMeasureManager calculator = new GMeasureManager(1);
                Guid SI = (Guid)dr["GMeasureId"];
                if (SI == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                {
                    result.m_G1 = GetGV((double)dr["G1"], dr, result.m_T1 / 2d, HeSide.Hot);
                    result.m_G2 = GetGV((double)dr["G2"], dr, result.m_T3 / 2d, HeSide.Cold);
                }
                else
                {
                    result.m_G1 = calculator.ConvertToSI((double)dr["G1"], SI);
                    result.m_G2 = calculator.ConvertToSI((double)dr["G2"], SI);
                }
            }
            if (dr["X"] != DBNull.Value)
                result.m_Z = (double)dr["X"];
            // P is required; a DBNull value throws on the cast.
            result.m_power = GetMaxPowerIndex((double)dr["P"]);

            HotExchanger castedHEx = HotExchangerList[result.m_heIndex] as HotExchanger;
            result.m_plateMaterial = GetPlateMaterialId(ref dr, castedHEx);
            result.m_wrapperMaterial = Wrapper = GetGasketMaterialId(ref  dr);
            result.m_geometry = (int)dr["geometry"];
            // Type 0 exchangers take the plate count from PlatesNum, and read Percent only when
            // ProcVisible is set. Other types take the count from the split of tinkeredIndex.
            if (castedHEx.PTOType == 0)
            {
                result.m_plates = (int)dr["PlatesNum"];
                if ((bool)dr["ProcVisible"])
                    result.m_proc = (int)dr["Percent"];
            }
            else
            {
                int index = (int)dr["tinkeredIndex"];
                result.m_plates = castedHEx.TP.GetPlateSplit(index);
                result.m_tinkeredIndex = index;
            }
            // Thickness index defaults to 0 when absent.
            result.m_thickIndex = dr["plateThickIndex"] != DBNull.Value ? (int)dr["plateThickIndex"] : 0;
            return result;
        }

        /// <summary>
        /// Sets this solver's temperatures, flows, margin and material from the parameters. It
        /// installs a new web manager with the mixed percentages, then rates the exchanger with
        /// BaseValidateProcess. On success it fills in the price, the outlet temperatures, Q and
        /// the margin from the record.
        /// </summary>
        private HotRecord WebValidateCalc(CalibrationParameters calcParams)
        {
            isWeb = true;
            HotExchanger HEx = HotExchangerList[calcParams.m_heIndex] as HotExchanger;
            T1 = calcParams.m_T1;
            T3 = calcParams.m_T3;
            G1 = calcParams.m_G1;
            G2 = calcParams.m_G2;
            // The row's X value serves as both the input margin and the reported margin.
            OutDQ = dQ = calcParams.m_Z;

            MaxPowerIndex = calcParams.m_power;
            m_plateMaterial = calcParams.m_plateMaterial;
            m_plateThicknessIndex = calcParams.m_thickIndex;

            int proc = calcParams.m_proc;
            int geometry = calcParams.m_geometry;
            int hotIndex = calcParams.m_hotIndex;
            int coldIndex = calcParams.m_coldIndex;
            int preset_effic = 0;
            int preset_capty = 0;
            int preset_weigh = 0;
            int preset_metal = 0;
            // BaseValidateProcess gets one less than the plate count, e.g. 21 plates passes 20.
            int PlatesNumber = HEx.PTOType == 0 ? calcParams.m_plates - 1 : HEx.TP.GetPlateSplit(calcParams.m_tinkeredIndex) - 1;
            PhisicsDependency.PhisicFeatureManager manager = new PhisicsDependency.PhisicFeatureManager();
            manager.AddMediumWeb();
            // Percentages go onto this manager's features before SetManager installs it.
            manager.GetPrimaryFeature(hotIndex).ProcHot = calcParams.m_hotProc;
            manager.GetPrimaryFeature(coldIndex).ProcCold = calcParams.m_coldProc;
            SetManager(ref manager);
            HotRecord hotRec = BaseValidateProcess(PlatesNumber, proc,
                geometry, preset_effic, preset_capty, preset_weigh, preset_metal, HEx);
            if (hotRec != null)
            {
                // For type 1 exchangers, the shared TP gets the chosen split before the price is
                // computed.
                if (HEx.PTOType == 1)
                    HEx.TP.SolutionIndex = calcParams.m_tinkeredIndex;
                hotRec.Price = System.Convert.ToSingle(ComputePrice(HEx, ref hotRec, calcParams.m_wrapperMaterial, calcParams.m_plateMaterial));
                T2 = hotRec.T2;
                T4 = hotRec.T4;
                // In this mode both Kc and Ki equal the computed K.
                hotRec.Kc = hotRec.Ki = hotRec.K;
                hotRec.Proc = calcParams.m_proc;
                Q = hotRec.Q;
                hotRec.OutDQ = OutDQ;
            }
            return hotRec;
        }

        /// <summary>
        /// Loads an air-solution request into this solver's fields. Values restored by the
        /// ResultChecker replace the row's values. The hot side is fixed to shell 0 and the cold
        /// side comes from EnvironmentColdId. The row supplies the saturation state, flows,
        /// pressure drops, margin, power, search property and plate material.
        /// </summary>
        private void FillAirSolver(DataRow dr, ResultChecker rc)
        {
            isWeb = true;
            onePtoManyDn = false;
            var calculator = new QMeasureManager();
            var rmanager = new RMeasureManager(1);
            var gmanager = new GMeasureManager(1);

            if (dr["IncludeFlanges"] != DBNull.Value)
                m_bFlanceInclude = (bool)dr["IncludeFlanges"];
            ReadFlangeType(dr);
            Wrapper = GetGasketMaterialId(ref dr);

            m_T1 = rc.T1Restored ? rc.T1 : (double)dr["T1"];
            m_T2 = rc.T2Restored ? rc.T2 : (double)dr["T2"];
            m_T3 = rc.T3Restored ? rc.T3 : (double)dr["T3"];
            m_T4 = rc.T4Restored ? rc.T4 : (double)dr["T4"];

            m_ShellHotIndex = 0;
            m_ShellColdIndex = OL_Checker.GetShellIndex(dr, "EnvironmentColdId", true);
            PhisicsDependency.PhisicFeatureManager manager = new PhisicsDependency.PhisicFeatureManager();
            manager.AddMediumWeb();
            // Despite its name, feathot holds the cold medium.
            PrimaryFeature feathot = manager[m_ShellColdIndex];
            if (feathot.Mixed)
            {
                double proc = (double)dr["PercentCold"];
                feathot.ProcCold = Convert.ToInt32(proc);
            }
            CombineFeature feat1 = manager.GetCombineFeature(m_ShellHotIndex);
            // Either the saturation temperature gives the pressure through AirPs, or StreamPress
            // gives the temperature through AirTs. In both branches the stored pressure ends up
            // multiplied by 98067.
            if (dr["SaturationTemp"] != DBNull.Value)//Tsaturation
            {
                m_Ts = (double)dr["SaturationTemp"];
                m_deltaAirP = feat1.AirPs(m_Ts) * 98067d;
            }
            else
            {
                m_deltaAirP = (double)dr["StreamPress"];
                // AirTs gets the row value before the multiplication below, so these two lines
                // must stay in this order.
                m_Ts = feat1.AirTs(m_deltaAirP);
                m_deltaAirP *= 98067d;
            }

            // Only cold-side properties are set here, at the mean of T3 and T4; VwCold uses the
            // mean of all four temperatures.
            double T = (m_T3 + m_T4) / 2d;
            m_RoCold = feathot.Ro(T, 1);
            m_lambdaCold = feathot.Lambda(T, 1);
            m_VfCold = feathot.Vf(T, 1);
            m_VwCold = feathot.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4, 1);
            m_CpCold = feathot.Cp(T, 1);

            // Installed after the cold feature's percentage is set.
            SetManager(ref manager);

            Guid iDSI = (Guid)dr["QMeasureId"];
            // A restored Q is also converted with the row's unit, so rc.Q is in the row's units.
            // Restored flows below are used as given.
            if (rc.QRestored)
                m_Q = calculator.ConvertToSI(rc.Q, iDSI);
            else
                m_Q = calculator.ConvertToSI((double)dr["Q"], iDSI);

            Guid GSI = (Guid)dr["GMeasureId"];
            if (rc.G1Restored)
                m_G1 = rc.G1;
            else
            {
                double coldGin = (double)dr["G1"];
                // For the fixed unit id, G1 is found by GetAirGV at the mean of T1 and Ts, and G2
                // by GetGV at the mean of T3 and T4.
                if (GSI == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                    m_G1 = GetAirGV(coldGin, dr, (m_T1 + m_Ts) / 2d);
                else
                    m_G1 = gmanager.ConvertToSI(coldGin, GSI);
            }

            if (rc.G2Restored)
                m_G2 = rc.G2;
            else
            {
                double hotGin = (double)dr["G2"];
                if (GSI == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                    m_G2 = GetGV(hotGin, dr, (m_T3 + m_T4) / 2d, HeSide.Cold);
                else
                    m_G2 = gmanager.ConvertToSI(hotGin, GSI);
            }

            Guid RsI = (Guid)dr["RMeasureId"];
            // R1 and R2 become the hot and cold pressure drops in SI.
            m_deltaPHot = rmanager.ConvertToSI((double)dr["R1"], RsI);
            m_deltaPCold = rmanager.ConvertToSI((double)dr["R2"], RsI);
            m_dQ = (double)dr["X"];


            double power = (double)dr["P"];

            m_nMaxPowerIndex = GetMaxPowerIndex(power);
            // WebAirSolution compares this against the WebCustomeSet length to pick between
            // searching and rating one exchanger.
            m_SearchProperty = (int)dr["PtoType"];

            Guid idPlane = (Guid)dr["PlateMaterialId"];
            // The plate's LambdaP and name become this solver's wall conductivity and plate
            // material.
            Plane plane = new PlaneManager(true).GetPlane(idPlane);
            m_lambdaP = plane.LambdaP;
            m_plateMaterial = plane.name;
            plateThicknessIndex = dr["plateThickIndex"] != DBNull.Value ? (int)dr["plateThickIndex"] : 0;
        }

        /// <summary>
        /// Turns the web option on for the call and back off before returning. It restores the
        /// balance, fills the fields, clears earlier solutions, then searches or rates one
        /// exchanger. Tables are built only when a solution exists; otherwise the TwoTables is
        /// returned with its fields not set.
        /// </summary>
        public TwoTables WebAirSolution(DataRow dr)
        {
            m_manager.ChangeWebOption(true);
            var resultChecker = OL_Checker.RestoreAirBalance(dr);
            FillAirSolver(dr, resultChecker);

            m_solution.Clear();
            bool isAvailable;
            string[] customeSet = KitConstant.WebCustomeSet;
            TwoTables result;
            // Automatic search counts as available only when it also leaves at least one solution.
            if (m_SearchProperty < customeSet.Length)
                isAvailable = AirChoosing() && m_solution.Count > 0;
            else
            {
                // Any higher search property rates the m_list entry at that value minus the
                // WebCustomeSet length.
                int index = m_SearchProperty - customeSet.Length;
                HotExchanger heChecked = (HotExchanger)m_list[index];
                isAvailable = AirHeatChoose(index);
            }
            result = new TwoTables();
            if (isAvailable)
            {
                // Sets how many solutions are kept, by user role; the exceptions check runs before
                // trimming.
                int solutionCount = m_userROL == USER_ROL.SimpleUser ? KitConstant.SolutionCount_SimpleUser : KitConstant.SolutionCount_Developer;
                CheckException(dr, m_solution);
                TrimSolution(dr, m_solution, solutionCount);
                result.webTable = webTable(ref dr, m_solution);
                result.crmTable = crmTable(ref dr, m_solution);
            }
            m_manager.ChangeWebOption(false);
            return result;
        }

        /// <summary>
        /// As WebValidateCalc, but the record comes from the rating that derives flows from Q.
        /// </summary>
        public TwoTables WebValidateCalcPlus(DataRow dr)
        {
            CalibrationParameters cp = GetValParameters(dr);
            HotRecord h = WebValidateCalcPlus(cp);
            return GetTwoTables(dr, h, cp);
        }

        /// <summary>
        /// Rates the exchanger from Q and all four temperatures instead of from flows. Each flow is
        /// Q over Cp times its temperature change, e.g. Q = 100000, Cp = 4000, T1 = 90, T2 = 70
        /// gives 1.25. Equal inlet and outlet temperatures give an infinite flow. The margin starts
        /// at 0 and is recomputed from the result.
        /// </summary>
        private HotRecord WebValidateCalcPlus(CalibrationParameters calcParams)
        {
            isWeb = true;
            HotExchanger HEx = HotExchangerList[calcParams.m_heIndex] as HotExchanger;
            Q = calcParams.m_Q;
            T1 = calcParams.m_T1;
            T2 = calcParams.m_T2;
            T3 = calcParams.m_T3;
            T4 = calcParams.m_T4;
            OutDQ = dQ = 0;

            MaxPowerIndex = calcParams.m_power;
            m_plateMaterial = calcParams.m_plateMaterial;
            m_plateThicknessIndex = calcParams.m_thickIndex;
            int proc = calcParams.m_proc;
            int geometry = calcParams.m_geometry;
            int hotIndex = calcParams.m_hotIndex;
            int coldIndex = calcParams.m_coldIndex;

            int PlatesNumber = HEx.PTOType == 0 ? calcParams.m_plates - 1 : HEx.TP.GetPlateSplit(calcParams.m_tinkeredIndex) - 1;
            int preset_effic = 0;
            int preset_capty = 0;
            int preset_weigh = 0;
            int preset_metal = 0;
            PhisicsDependency.PhisicFeatureManager manager = new PhisicsDependency.PhisicFeatureManager();
            manager.AddMediumWeb();
            // Percentages are set on these features before the flows use their Cp and before
            // SetManager.
            PrimaryFeature h = manager[hotIndex];
            h.ProcHot = calcParams.m_hotProc;
            PrimaryFeature c = manager[coldIndex];
            c.ProcCold = calcParams.m_coldProc;
            G1 = Q / (h.Cp((T1 + T2) / 2, 0) * (T1 - T2));
            G2 = Q / (c.Cp((T3 + T4) / 2, 1) * (T4 - T3));
            SetManager(ref manager);
            HotRecord hotRec = BaseValidateProcess(PlatesNumber, proc,
                geometry, preset_effic, preset_capty, preset_weigh, preset_metal, HEx);
            if (hotRec != null)
            {
                if (HEx.PTOType == 1)
                    HEx.TP.SolutionIndex = calcParams.m_tinkeredIndex;
                hotRec.Price = System.Convert.ToSingle(ComputePrice(HEx, ref hotRec, calcParams.m_wrapperMaterial, calcParams.m_plateMaterial));
                // The mean temperature difference uses the input T2 and T4 from the parameters and
                // the ForwardFlow setting.
                double DT = Temperature.GetDeltaT(T1, calcParams.m_T2, T3, calcParams.m_T4, ForwardFlow);
                // resistK is the coefficient the duty needs on this area; the margin compares the
                // record's Kc with it, e.g. Kc = 3300 and resistK = 3000 give 10 percent.
                double resistK = Q / (hotRec.Square * DT);
                double DQ = (hotRec.Kc - resistK) / resistK * 100.0;
                hotRec.OutDQ = OutDQ = dQ = DQ;
                hotRec.Ki = resistK;
                // Kc is overwritten only after the margin has used the value from
                // BaseValidateProcess, so this line must stay after the margin line.
                hotRec.Kc = hotRec.K;
                hotRec.Proc = calcParams.m_proc;
            }
            return hotRec;
        }
        #endregion methods
    }
}
