using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The rules under every job: medium properties, units, the catalogue and the solver's branches
    /// that the forms reach only with some inputs.
    /// </summary>
    public class SolverTests : TestBase
    {
        /// <summary>The catalogue as SolvotroOfflineForm.dtPrices builds it; the Dorrevia models come last.</summary>
        private static readonly ArrayList m_list;
        private static readonly int m_withComponents;

        static SolverTests()
        {
            GalsaVan.Solver solver = new GalsaVan.Solver();
            solver.Prices = Prices();
            solver.RemoveAll();
            solver.AddMainList();
            solver.AddBigSize();
            solver.AddTinkeredHE();
            m_withComponents = solver.HotExchangerList.Count;
            solver.AddDorrevia();
            m_list = solver.HotExchangerList;
        }

        /// <summary>
        /// A water/water duty set up as the design form does: properties at the mean of each side,
        /// the wall viscosity at the mean of all four temperatures, G from Q = Cp·G·ΔT.
        /// </summary>
        private static GalsaVan.Solver WaterWater(double T4)
        {
            double Q = 100000, T1 = 90, T2 = 70, T3 = 10;
            PhisicFeatureManager manager = new PhisicFeatureManager();
            GalsaVan.Solver solver = new GalsaVan.Solver();
            solver.SetManager(ref manager);
            solver.HotExchangerList = m_list;
            solver.Prices = Prices();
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
            solver.DeltaPHot = solver.DeltaPCold = 50000;
            solver.MaxPowerIndex = solver.GetMaxPowerIndex(10);
            return solver;
        }

        private static IEnumerable<Channel> Kinds(string component)
        {
            // Form9 reads L as TK, M as TM and H as TL; TKTL and the like name two kinds.
            string kinds = component.Replace("TK", "k").Replace("TM", "m").Replace("TL", "l").Replace("L", "k").Replace("M", "m").Replace("H", "l");
            return kinds.Select(k => k == 'k' ? Channel.TK : k == 'm' ? Channel.TM : Channel.TL);
        }

        [Fact]
        public void WaterPropertiesAndHeatUnits()
        {
            PrimaryFeature water = new PhisicFeatureManager().water;
            Assert.InRange(water.Ro(20, 0), 995, 1000);
            Assert.InRange(water.Cp(20, 0), 4150, 4200);
            Assert.True(water.Ro(90, 0) < water.Ro(20, 0));
            Assert.Equal(1162.79, MeasureConverter.ConvertQ(1, QMeasure.Gcal, QMeasure.kWat), 2);
            Assert.Equal(1000, MeasureConverter.ConvertQ(1, QMeasure.Mwat, QMeasure.kWat), 6);
            // 1 kgf/cm2 is 98.067 kPa, not 1 kPa.
            Assert.Equal(98.067, new MeasureConverter().ConvertR(1, new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2"), new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec")), 6);
            // The 44 % heat carrier lies between its 40 % and 49 % neighbours at 25 °C too (3.24 mm2/s).
            Assert.InRange(new ThermagentIndustrial_Vf { K = 44 }.Value(25), 3.2e-6, 3.3e-6);
            // Shown values round half up; a shown weight is never below the weight.
            Assert.Equal(3.15, double.Parse(DigitalProcess.MathTrancate(3.147, 2, false)));
            Assert.Equal(1250, DigitalProcess.CorrectWeight(1245, 0));
        }

        [Fact]
        public void CatalogueModelsHaveTheChannelRecordsOfTheirComponents()
        {
            for (int i = 0; i < m_list.Count; i++)
            {
                HotExchanger he = (HotExchanger)m_list[i];
                List<Channel> records = he.ArrayListHotRecords.Cast<HotRecord>().Select(r => r.ChannelType).ToList();
                Assert.NotEmpty(records);
                Assert.Equal(records.Count, records.Distinct().Count());
                // The Dorrevia builders leave components at the default.
                if (i < m_withComponents)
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
            // A brazed variant's frame and weight follow its own plate count: for 30 plates
            // 7 + 2.6 * 30 = 85 and 6 + 0.38 * 30 - 1 = 16.
            HotExchanger xb51 = m_list.Cast<HotExchanger>().Single(h => h.Name == new DorreviaName().XB51L);
            Assert.Equal(30, xb51.TP.GetPlateSplit(0));
            Assert.Equal(new[] { 85, 16 }, new[] { xb51.Features.L16[0], xb51.TP.Weight[0] });
        }

        /// <summary>
        /// The encoded catalogue file (hotexchangers.dat) that the program reads when it does not
        /// build the catalogue in code: XmlSerializer with the exchangers' dictionaries, then the codec.
        /// </summary>
        [Fact]
        public void CatalogueGoesThroughTheEncodedFileAndBack()
        {
            GalsaVan.Solver writer = new GalsaVan.Solver();
            writer.HotExchangerList = new ArrayList(m_list);
            writer.WriteToEncodeXml(Home, "hotexchangers");

            GalsaVan.Solver reader = new GalsaVan.Solver();
            reader.ReadFromEncodeFile(Path.Combine(Home, "hotexchangers.dat"));
            Assert.Equal(m_list.Count, reader.HotExchangerList.Count);
            HotExchanger first = (HotExchanger)m_list[0], read = (HotExchanger)reader.HotExchangerList[0];
            Assert.Equal(first.Name, read.Name);
            Assert.Equal(first.PlateMaterialDictionary.Count, read.PlateMaterialDictionary.Count);
            Assert.Equal(first.DictionaryDeltaP.Keys, read.DictionaryDeltaP.Keys);
            Assert.Equal(first.ArrayListHotRecords.Count, read.ArrayListHotRecords.Count);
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

        /// <summary>The design form searches in threads, the web calls in one: both find the same.</summary>
        [Fact]
        public void ThreadedDesignFindsTheSameSolutions()
        {
            Func<bool, string[]> search = threads =>
            {
                GalsaVan.Solver solver = WaterWater(60);
                solver.SearchProperty = 0;
                solver.useMultyThread = threads;
                Assert.True(solver.PerformChoosing());
                return solver.Solution.Cast<HotExchanger>().Select(h => h.Name + " " + h.GetRecord(0).plates + " " + h.GetRecord(0).Configure).OrderBy(k => k).ToArray();
            };
            Assert.Equal(search(false), search(true));
        }

        [Fact]
        public void HeatChooseRatesASingleRecordBrazedModel()
        {
            GalsaVan.Solver solver = WaterWater(60);
            Assert.True(solver.HeatChoose(m_list.Cast<HotExchanger>().ToList().FindIndex(h => h.Name == "XB06L")));
            AssertSolutions(solver);
        }

        [Fact]
        public void ImpossibleTemperaturesGiveNoSolution()
        {
            // The cold side would leave hotter than the hot side enters.
            GalsaVan.Solver solver = WaterWater(95);
            solver.SearchProperty = 0;
            Assert.False(solver.PerformChoosing());
            Assert.Empty(solver.Solution);
            Assert.False(solver.HeatChoose(0));
        }

        private static SourceData2sectionCool Cooler(double T6, double T7, out GalsaVan.Solver solver)
        {
            solver = WaterWater(60);
            SourceData2sectionCool sd = new SourceData2sectionCool();
            sd.pfHot = sd.pfCold1 = sd.pfCold2 = new PhisicFeatureManager().water;
            sd.T1 = 90; sd.T2 = 60; sd.T3 = 40;
            sd.T6 = T6; sd.T7 = T7;
            sd.T4 = 10; sd.T5 = 30;
            sd.G1 = 1.0;
            sd.P11 = sd.P12 = sd.P21 = sd.P22 = 50000;
            sd.P = 10;
            sd.RestoreBalance();
            return sd;
        }

        [Fact]
        public void TwoSectionCoolerSizesBothSectionsSeparateOrAsMonoblock()
        {
            GalsaVan.Solver solver;
            SourceData2sectionCool sd = Cooler(20, 50, out solver);
            Solver_Base s1, s2;
            Assert.True(solver.CalcTwoSectionCoolerSeparate(sd, out s1, out s2));
            Assert.Equal(sd.Q1, s1.Q);
            Assert.Equal(sd.T2, s2.T1);
            Assert.Equal(sd.G3, s1.G2);
            Assert.Equal(sd.G2, s2.G2);
            AssertSolutions(s1);
            AssertSolutions(s2);

            Assert.True(solver.CalcTwoSectionCoolerMonoblock(sd, out s1, out s2));
            AssertSolutions(s1);
            AssertSolutions(s2);
            List<string> monoblock = new MonoblockList().GetList();
            Assert.All(s1.Solution.Cast<HotExchanger>().Concat(s2.Solution.Cast<HotExchanger>()), he => Assert.Contains(he.Name, monoblock));
        }

        [Fact]
        public void TwoSectionCoolerWithoutSolutionGivesFalseAndNoSolvers()
        {
            // Cold circuit 1 would leave hotter than the hot medium enters.
            GalsaVan.Solver solver;
            SourceData2sectionCool sd = Cooler(70, 95, out solver);
            Solver_Base s1, s2;
            Assert.False(solver.CalcTwoSectionCoolerSeparate(sd, out s1, out s2));
            Assert.True(s1 == null && s2 == null);
            Assert.False(solver.CalcTwoSectionCoolerMonoblock(sd, out s1, out s2));
            Assert.True(s1 == null && s2 == null);
        }
    }
}
