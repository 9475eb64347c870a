using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The catalogue as SolvotroOfflineForm.dtPrices builds it (KitConstant.XMLSerialization is
    /// false): prices first, then the four in-code builders. Built once for all tests.
    /// </summary>
    public class SolverCatalogue
    {
        public readonly ArrayList List;
        public readonly Dictionary<string, int> CountAfter = new Dictionary<string, int>();

        public SolverCatalogue()
        {
            GalsaVan.Solver solver = new GalsaVan.Solver();
            solver.Prices = SolverTests.EmptyPrices();
            solver.RemoveAll();
            solver.AddMainList();
            CountAfter["AddMainList"] = solver.HotExchangerList.Count;
            solver.AddBigSize();
            CountAfter["AddBigSize"] = solver.HotExchangerList.Count;
            solver.AddTinkeredHE();
            CountAfter["AddTinkeredHE"] = solver.HotExchangerList.Count;
            solver.AddDorrevia();
            CountAfter["AddDorrevia"] = solver.HotExchangerList.Count;
            List = solver.HotExchangerList;
        }
    }

    public class SolverTests : IClassFixture<SolverCatalogue>
    {
        private readonly ArrayList m_list;
        private readonly SolverCatalogue m_catalogue;

        public SolverTests(SolverCatalogue catalogue)
        {
            m_catalogue = catalogue;
            m_list = catalogue.List;
        }

        public static DataTable EmptyPrices()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Assortment", typeof(Guid));
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("typecurrency", typeof(Guid));
            dt.Columns.Add("mass", typeof(decimal));
            dt.Columns.Add("deliveryWeeks", typeof(int));
            return dt;
        }

        /// <summary>
        /// A water/water duty set up as the design form does: properties at the mean of each side,
        /// the wall viscosity at the mean of all four temperatures, G from Q = Cp·G·ΔT.
        /// </summary>
        private GalsaVan.Solver WaterWater(double Q, double T1, double T2, double T3, double T4, double dP)
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            GalsaVan.Solver solver = new GalsaVan.Solver();
            solver.SetManager(ref manager);
            solver.HotExchangerList = m_list;
            solver.Prices = EmptyPrices();
            PrimaryFeature water = manager.water;
            solver.ShellHotIndex = solver.ShellColdIndex = 0;
            solver.Q = Q;
            solver.T1 = T1; solver.T2 = T2; solver.T3 = T3; solver.T4 = T4;
            double T = (T1 + T2) / 2.0, Tw = (T1 + T2 + T3 + T4) / 4.0;
            solver.G1 = Q / (water.Cp(T, 0) * (T1 - T2));
            solver.ShellHotName = water.Name;
            solver.RoHot = water.Ro(T, 0); solver.LambdaHot = water.Lambda(T, 0); solver.VfHot = water.Vf(T, 0);
            solver.VwHot = water.Vf(Tw, 0); solver.CpHot = water.Cp(T, 0);
            T = (T3 + T4) / 2.0;
            solver.G2 = Q / (water.Cp(T, 1) * (T4 - T3));
            solver.ShellColdName = water.Name;
            solver.RoCold = water.Ro(T, 1); solver.LambdaCold = water.Lambda(T, 1); solver.VfCold = water.Vf(T, 1);
            solver.VwCold = water.Vf(Tw, 1); solver.CpCold = water.Cp(T, 1);
            solver.DeltaPHot = solver.DeltaPCold = dP;
            solver.MaxPowerIndex = solver.GetMaxPowerIndex(10);
            return solver;
        }

        private static void AssertSolutions(Solver_Base solver, double dPHot, double dPCold)
        {
            Assert.NotEmpty(solver.Solution);
            foreach (HotExchanger he in solver.Solution)
            {
                HotRecord r = he.GetRecord(0);
                Assert.True(r.Square > 0, he.Name);
                Assert.True(r.plates > 2, he.Name);
                Assert.InRange(r.dPHot, 1e-6, dPHot);
                Assert.InRange(r.dPCold, 1e-6, dPCold);
            }
        }

        private static IEnumerable<Channel> Kinds(string component)
        {
            // Form9 reads L as TK, M as TM and H as TL; TKTL and the like name two kinds.
            string kinds = component.Replace("TK", "k").Replace("TM", "m").Replace("TL", "l").Replace("L", "k").Replace("M", "m").Replace("H", "l");
            return kinds.Select(k => k == 'k' ? Channel.TK : k == 'm' ? Channel.TM : Channel.TL);
        }

        [Fact]
        public void CatalogueLoadsEveryModelWithItsChannelRecords()
        {
            string[] steps = { "AddMainList", "AddBigSize", "AddTinkeredHE", "AddDorrevia" };
            for (int i = 1; i < steps.Length; i++)
                Assert.True(m_catalogue.CountAfter[steps[i]] > m_catalogue.CountAfter[steps[i - 1]], steps[i]);
            int withComponents = m_catalogue.CountAfter["AddTinkeredHE"];
            for (int i = 0; i < m_list.Count; i++)
            {
                HotExchanger he = (HotExchanger)m_list[i];
                List<Channel> records = he.ArrayListHotRecords.Cast<HotRecord>().Select(r => r.ChannelType).ToList();
                Assert.NotEmpty(records);
                Assert.Equal(records.Count, records.Distinct().Count());
                // The Dorrevia builders leave components at the default.
                if (i < withComponents)
                {
                    HashSet<Channel> named = new HashSet<Channel>(he.components.SelectMany(Kinds));
                    Assert.True(records.All(named.Contains), he.Name + ": " + string.Join(",", records) + " not in " + string.Join(",", he.components));
                }
                // TL is the channel of the highest transfer, TK of the lowest.
                HotRecord tl = he.GetRecord(Channel.TL), tk = he.GetRecord(Channel.TK);
                if (tl != null && tk != null)
                    Assert.True(tl.Ct > tk.Ct, he.Name);
            }
            Assert.Equal(m_list.Count, m_list.Cast<HotExchanger>().Select(h => h.Name).Distinct().Count());
        }

        [Fact]
        public void WebListsLoadAndDoNotGrowOnRepeat()
        {
            GalsaVan.Solver solver = new GalsaVan.Solver();
            solver.AddWebList();
            int web = solver.HotExchangerList.Count;
            solver.AddWebList();
            Assert.True(web > 0);
            Assert.Equal(web, solver.HotExchangerList.Count);
            solver.AddWebAPI();
            int api = solver.HotExchangerList.Count;
            solver.AddWebAPI();
            Assert.True(api > 0);
            Assert.Equal(api, solver.HotExchangerList.Count);
        }

        [Fact]
        public void WaterWaterDesignReturnsSolutionsOfAllTypes()
        {
            GalsaVan.Solver solver = WaterWater(100000, 90, 70, 10, 60, 50000);
            solver.SearchProperty = 0;
            Assert.True(solver.PerformChoosing());
            AssertSolutions(solver, 50000, 50000);
            // Gasketed and brazed, single-record brazed ones with a TK record among them.
            HotExchanger[] found = solver.Solution.Cast<HotExchanger>().ToArray();
            Assert.Contains(found, h => h.PTOType == 0);
            Assert.Contains(found, h => h.PTOType == 1 && h.Count == 1 && h.GetRecord(0).ChannelType == Channel.TK);
        }

        [Fact]
        public void ThreadedDesignFindsTheSameSolutions()
        {
            GalsaVan.Solver single = WaterWater(100000, 90, 70, 10, 60, 50000);
            single.SearchProperty = 0;
            Assert.True(single.PerformChoosing());
            GalsaVan.Solver threaded = WaterWater(100000, 90, 70, 10, 60, 50000);
            threaded.SearchProperty = 0;
            threaded.useMultyThread = true;
            Assert.True(threaded.PerformChoosing());
            Func<Solver_Base, string[]> keys = s => s.Solution.Cast<HotExchanger>()
                .Select(h => h.Name + " " + h.GetRecord(0).plates + " " + h.GetRecord(0).Configure).OrderBy(k => k).ToArray();
            Assert.Equal(keys(single), keys(threaded));
        }

        [Fact]
        public void HeatChooseRatesASingleRecordBrazedModel()
        {
            GalsaVan.Solver solver = WaterWater(100000, 90, 70, 10, 60, 50000);
            int index = m_list.Cast<HotExchanger>().ToList().FindIndex(h => h.Name == "XB06L");
            Assert.True(solver.HeatChoose(index));
            AssertSolutions(solver, 50000, 50000);
        }

        [Fact]
        public void ImpossibleTemperaturesGiveNoSolution()
        {
            // The cold side would leave hotter than the hot side enters.
            GalsaVan.Solver solver = WaterWater(100000, 90, 70, 10, 95, 50000);
            solver.SearchProperty = 0;
            Assert.False(solver.PerformChoosing());
            Assert.Empty(solver.Solution);
            Assert.False(solver.HeatChoose(0));
        }

        [Fact]
        public void CondensationReturnsSolutions()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            CombineFeature steam = manager.GetCombineFeature(0);
            double Ps = 300000, Ts = steam.AirTs(Ps / 98067.0), Q = 100000;
            GalsaVan.Solver solver = WaterWater(Q, 90, 70, 10, 60, 50000);
            // A few gasketed and brazed models keep the search short.
            solver.HotExchangerList = new ArrayList(m_list.Cast<HotExchanger>().Where(h => new[] { "HH-04", "HH-14", "XB12L", "XB37H" }.Contains(h.Name)).ToArray());
            solver.SearchProperty = 0;
            solver.T1 = Ts;
            solver.T2 = Ts - 10;
            solver.G1 = Q / (steam.AirDH(Ts, 1.0, 0.0) + steam.Liquid.Cp(Ts - 5, 0) * 10);
            solver.ShellHotName = manager.GetCombineName(0);
            solver.DeltaAirP = Ps;
            solver.Ts = Ts;
            solver.Xin = 1.0;
            solver.Xout = 0.0;
            Assert.True(solver.AirChoosing());
            AssertSolutions(solver, 50000, 50000);
            Assert.Contains(solver.Solution.Cast<HotExchanger>(), h => h.PTOType == 1);
        }

        private SourceData2sectionCool Cooler(PhisicFeatureManager manager, double T6, double T7)
        {
            SourceData2sectionCool sd = new SourceData2sectionCool();
            sd.pfHot = sd.pfCold1 = sd.pfCold2 = manager.water;
            sd.T1 = 90; sd.T2 = 60; sd.T3 = 40;
            sd.T6 = T6; sd.T7 = T7;
            sd.T4 = 10; sd.T5 = 30;
            sd.G1 = 1.0;
            sd.P11 = sd.P12 = sd.P21 = sd.P22 = 50000;
            sd.P = 10;
            sd.RestoreBalance();
            return sd;
        }

        private GalsaVan.Solver CoolerSolver(out PhisicFeatureManager manager)
        {
            GalsaVan.Solver solver = WaterWater(1, 90, 70, 10, 60, 50000);
            manager = new PhisicFeatureManager();
            solver.SetManager(ref manager);
            return solver;
        }

        [Fact]
        public void TwoSectionCoolerSeparateSizesBothSections()
        {
            PhisicFeatureManager manager;
            GalsaVan.Solver solver = CoolerSolver(out manager);
            SourceData2sectionCool sd = Cooler(manager, 20, 50);
            Solver_Base s1, s2;
            Assert.True(solver.CalcTwoSectionCoolerSeparate(sd, out s1, out s2));
            Assert.Equal(sd.Q1, s1.Q);
            Assert.Equal(sd.T2, s2.T1);
            Assert.Equal(sd.G3, s1.G2);
            Assert.Equal(sd.G2, s2.G2);
            AssertSolutions(s1, sd.P11, sd.P12);
            AssertSolutions(s2, sd.P21, sd.P22);
        }

        [Fact]
        public void TwoSectionCoolerMonoblockUsesMonoblockModels()
        {
            PhisicFeatureManager manager;
            GalsaVan.Solver solver = CoolerSolver(out manager);
            SourceData2sectionCool sd = Cooler(manager, 20, 50);
            Solver_Base s1, s2;
            Assert.True(solver.CalcTwoSectionCoolerMonoblock(sd, out s1, out s2));
            AssertSolutions(s1, sd.P11, sd.P12);
            AssertSolutions(s2, sd.P21, sd.P22);
            List<string> monoblock = new MonoblockList().GetList();
            foreach (HotExchanger he in s1.Solution.Cast<HotExchanger>().Concat(s2.Solution.Cast<HotExchanger>()))
                Assert.Contains(he.Name, monoblock);
        }

        [Fact]
        public void TwoSectionCoolerWithoutSolutionGivesFalseAndNoSolvers()
        {
            PhisicFeatureManager manager;
            GalsaVan.Solver solver = CoolerSolver(out manager);
            // Cold circuit 1 would leave hotter than the hot medium enters.
            SourceData2sectionCool sd = Cooler(manager, 70, 95);
            Solver_Base s1, s2;
            Assert.False(solver.CalcTwoSectionCoolerSeparate(sd, out s1, out s2));
            Assert.Null(s1);
            Assert.Null(s2);
            Assert.False(solver.CalcTwoSectionCoolerMonoblock(sd, out s1, out s2));
            Assert.Null(s1);
            Assert.Null(s2);
        }
    }
}
