/*
 * Exercises the solver's host-facing calls, the OL_Checker checks and the WebDictionary lists
 * against input built in code. Row creates a one-row table with typed columns. LiquidRow, SteamRow
 * and HotWaterRow layer default name-value pairs under the caller's pairs, so any pair a test
 * passes replaces the default of the same name. Each test builds its own Solver through WebSolver,
 * so no results carry over between tests. The only shared state is the static measure GUIDs and
 * the water medium GUID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GalsaVan;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The calls that the solver offers to a web or CRM host (no form calls them): each test builds
    /// the input row or parameters the way such a host would and reads what the call computed.
    /// </summary>
    public class WebCallTests : TestBase
    {
        /// <summary>
        /// Fixed measure identifiers. The rows use kWt as QMeasureId, kgPerS as GMeasureId and kPa
        /// as PMeasureId, and the questionnaires use kWt and kgPerS in the same roles.
        /// </summary>
        private static readonly Guid kWt = new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc");
        private static readonly Guid kgPerS = new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38");
        private static readonly Guid kPa = new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");
        /// <summary>
        /// Read once from a fresh manager and reused as the hot and cold medium of the liquid rows,
        /// and looked up in the web API dictionary.
        /// </summary>
        private static readonly string water = new PhisicFeatureManager().water.guid;

        /// <summary>A web solver with the catalogue built in code and a medium manager.</summary>
        private static Solver WebSolver()
        {
            // Each call returns a new solver, so a test that changes the catalogue (CreateUser…)
            // or a row-derived state affects no other test.
            Solver solver = new Solver();
            PhisicFeatureManager manager = new PhisicFeatureManager();
            // SetManager takes the manager by ref, so it needs a local variable, not a new
            // expression.
            solver.SetManager(ref manager);
            // SimpleUser is the role whose cap, KitConstant.SolutionCount_SimpleUser, bounds the
            // rows WebSolution returns.
            solver.userRol = USER_ROL.SimpleUser;
            solver.Prices = Prices();
            solver.AddWebList();
            return solver;
        }

        /// <summary>One input row with the given columns; every other column the calls read is empty.</summary>
        private static DataRow Row(params object[] nameValue)
        {
            // Each name list sets the column type, which makes the (double), (int) and (Guid)
            // casts in the tests and in the calls match.
            DataTable table = new DataTable("OL");
            string[] doubles = { "T1", "T2", "T3", "T4", "Q", "G1", "G2", "R1", "R2", "R3", "R4", "X", "P", "T",
                "PercentHot", "PercentCold", "SaturationTemp", "StreamPress", "G11", "Gco", "Tco", "T9", "cyclePersent",
                "Q1", "Q_1", "Q_2", "X_1", "X_2", "t11", "t21", "T11", "T21" };
            string[] guids = { "PMeasureId", "QMeasureId", "GMeasureId", "RMeasureId", "EnvironmentHotId", "EnvironmentColdId",
                "PlateMaterialId", "GasketMaterialId", "FlangeAssortmentHot", "FlangeAssortmentCold",
                "PlugAssortmentHot", "PlugAssortmentCold" };
            string[] ints = { "PtoType", "plateThickIndex", "ptoIndex", "PlatesNum", "Percent", "geometry", "tinkeredIndex",
                "N1", "2stepList1", "2stepList2", "monoList", "lowList",
                "ptoIndex1", "ptoIndex2", "PlatesNum1", "PlatesNum2", "Percent1", "Percent2", "geometry1", "geometry2",
                "tinkeredIndex1", "tinkeredIndex2", "ptoIndex1_mono", "ptoIndex2_mono", "PlatesNum1_mono",
                "PlatesNum2_mono", "Percent1_mono", "Percent2_mono", "geometry1_mono", "geometry2_mono" };
            string[] bools = { "IncludeFlanges", "isAir", "ProcVisible", "ProcVisible1", "ProcVisible2", "mono", "_2pto",
                "calcPTOWithLowReturn", "allowChange", "QDevideManual" };
            foreach (string c in doubles) table.Columns.Add(c, typeof(double));
            foreach (string c in guids) table.Columns.Add(c, typeof(Guid));
            foreach (string c in ints) table.Columns.Add(c, typeof(int));
            foreach (string c in bools) table.Columns.Add(c, typeof(bool));
            DataRow row = table.NewRow();
            // Pairs are applied left to right, so a later value for the same column overwrites an
            // earlier one. LiquidRow("T2", DBNull.Value) turns the default T2 of 40.0 back into an
            // empty cell. An odd-length array throws when nameValue[i + 1] is read.
            for (int i = 0; i < nameValue.Length; i += 2)
                row[(string)nameValue[i]] = nameValue[i + 1];
            // Attaches the row to its table "OL" instead of returning it detached.
            table.Rows.Add(row);
            return row;
        }

        /// <summary>Water 70→40 heating water 10→50, 200 kW, 10 kgf/cm2, 5 m water column drop on each side.</summary>
        private static DataRow LiquidRow(params object[] more)
        {
            // Hot side falls 30 K and cold side rises 40 K at Q 200. Neither G1 nor G2 is set, so
            // the flows are left for the calls to derive.
            object[] basic = {
                "T1", 70.0, "T2", 40.0, "T3", 10.0, "T4", 50.0, "Q", 200.0, "QMeasureId", kWt,
                "GMeasureId", kgPerS, "RMeasureId", new Guid(new RMeasureManager(1).defaultGuid), "R1", 5.0, "R2", 5.0,
                "X", 10.0, "P", 10.0, "T", 150.0, "PtoType", 1, "EnvironmentHotId", new Guid(water), "EnvironmentColdId", new Guid(water),
                "PlateMaterialId", PlaneManager.AISI_316.guid, "GasketMaterialId", new Guid(new WrapperManager().defaultGuid),
                "IncludeFlanges", false, "isAir", false };
            // basic comes first, so the caller's pairs win.
            return Row(basic.Concat(more).ToArray());
        }

        /// <summary>Steam condensing at 120 °C to 90 °C, heating water 10→50, 200 kW.</summary>
        private static DataRow SteamRow(params object[] more)
        {
            // The pairs are passed as LiquidRow's extra pairs. They replace its hot temperatures
            // and hot medium, and set isAir, while the cold side 10→50 and Q 200 stay.
            return LiquidRow(new object[] { "T1", 120.0, "T2", 90.0, "SaturationTemp", 120.0, "isAir", true,
                "EnvironmentHotId", new Guid(((PrimaryFeature)new PhisicFeatureManager().GetCombineFeature(0)).guid) }.Concat(more).ToArray());
        }

        /// <summary>Two-stage hot water: network 70 °C, tap water 5→60 °C at 5 t/h, 5 m water column drops, 7 % margins.</summary>
        private static DataRow HotWaterRow(params object[] more)
        {
            // R1–R4 give the pressure drops of both sides of both stages. Q_1 and Q_2 split the
            // load 50/50, and X_1 and X_2 are the per-stage margins. Gco 0 means no second network
            // stream.
            object[] basic = {
                "T1", 70.0, "T3", 5.0, "T4", 60.0, "G11", 5.0, "GMeasureId", new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"),
                "QMeasureId", kWt, "RMeasureId", new Guid(new RMeasureManager(1).defaultGuid),
                "R1", 5.0, "R2", 5.0, "R3", 5.0, "R4", 5.0, "P", 10.0, "T", 150.0, "Gco", 0.0, "Tco", 42.0,
                "Q_1", 50.0, "Q_2", 50.0, "X_1", 7.0, "X_2", 7.0, "IncludeFlanges", false, "isAir", false,
                "EnvironmentHotId", new Guid(water), "EnvironmentColdId", new Guid(water),
                "GasketMaterialId", new Guid(new WrapperManager().defaultGuid), "PlateMaterialId", PlaneManager.AISI_316.guid };
            return Row(basic.Concat(more).ToArray());
        }

        /// <summary>The questionnaire of a liquid-liquid selection as a web API host fills it.</summary>
        private static CalculateParameters Questionnaire()
        {
            // Every value is a string, as a web host posts it. G1 and G2 are empty, so the flows
            // are not given and the input rests on Q and the four temperatures.
            return new CalculateParameters
            {
                QMeasureID = kWt.ToString(), GMeasureID = new GMeasureManager(0).defaultGuid,
                RMeasureID = new RMeasureManager(0).defaultGuid, T = "150", P = "10",
                PlateMaterialID = PlaneManager.AISI_316.guid.ToString(), GasketMaterialID = new WrapperManager().defaultGuid,
                PlateThicknessIndex = "0", MediumHotIndex = "0", MediumColdIndex = "0", IncludeFlance = "false",
                Q = "200", T1 = "70", T2 = "40", T3 = "10", T4 = "50", G1 = "", G2 = "", XX = "10",
                DeltaPHot = "50", DeltaPCold = "50", SearchProperty = "1",
                CalcType = CalculationType.Standart_Liquid_Liquid.ToString()
            };
        }

        private static void NoErrors(ArrayList errors)
        {
            // The message is built even when the list is empty, so a failure prints every code and
            // detail at once.
            Assert.True(errors.Count == 0, Errors(errors));
        }

        private static string Errors(ArrayList errors)
        {
            // Cast throws if the list holds anything other than ResultChecker.
            return string.Join(" | ", errors.Cast<ResultChecker>().Select(e => e.Code + ": " + e.DetailedError));
        }

        [Fact]
        public void RestoreBalanceComputesTheMissingTemperaturesAndFlows()
        {
            // The default T2 of 40 is cleared and G1 1.6 is added, so T2 and G2 are the values
            // left to restore.
            DataRow row = LiquidRow("T2", DBNull.Value, "G1", 1.6);
            ResultChecker rc = OL_Checker.RestoreBalance(row);
            Assert.Equal(1, rc.Code);
            Assert.True(rc.T2Restored && rc.G2Restored);
            // Traced: 200 / 6.704 ≈ 29.8, so T2 ≈ 40.2. G2 = 200 / 167.6 ≈ 1.19.
            Assert.InRange(rc.T2, 38, 42);                  // 70 - 200 kW / (4.19 kJ/kgK * 1.6 kg/s)
            Assert.InRange(rc.G2, 1.15, 1.25);              // 200 kW / (4.19 * 40 K)
            // The restored row is then checked with no errors expected.
            NoErrors(OL_Checker.CheckFor(row));
            // 981 kPa is 10 kgf/cm2, inside the 1..40 range.
            Assert.Equal(1, OL_Checker.RestoreBalance(LiquidRow("T2", DBNull.Value, "G1", 1.6, "P", 981.0, "PMeasureId", kPa)).Code);
        }

        [Fact]
        public void ChecksRefuseAWarmingHotSideWrongPlatesAndTemperatureOrPressureAboveTheDesign()
        {
            // Hot side 40→70 gains heat. The test expects the joined messages to contain "больше".
            Assert.Contains("больше", Errors(OL_Checker.CheckFor(LiquidRow("T1", 40.0, "T2", 70.0))));
            // 500 plates on exchanger 0 with the Developer role is expected to give exactly one
            // error, code 98, whose detail contains " до ".
            ArrayList errors = OL_Checker.CheckFor2(LiquidRow("ptoIndex", 0, "PlatesNum", 500, "geometry", 0, "ProcVisible", false), USER_ROL.Developer, "");
            Assert.Equal(98, Assert.IsType<ResultChecker>(Assert.Single(errors)).Code);
            Assert.Contains(" до ", ((ResultChecker)errors[0]).DetailedError);
            // T1 above the design temperature T (150)
            errors = OL_Checker.CheckFor6(LiquidRow("ptoIndex", 0, "PlatesNum", 21, "geometry", 0, "ProcVisible", false, "T1", 160.0), "");
            Assert.Equal(62, Assert.IsType<ResultChecker>(Assert.Single(errors)).Code);
            // P 25 in the two-stage row is expected to give a single error, code 72, whose text
            // contains "16".
            ResultChecker error = Assert.IsType<ResultChecker>(Assert.Single(OL_Checker.CheckFor5(HotWaterRow("P", 25.0))));
            Assert.Equal(72, error.Code);
            Assert.Contains("16", error.DetailedError);
        }

        [Fact]
        public void SteamRowIsBalancedAndSelected()
        {
            // The steam row gives no G1, so G1 is the restored value and must come out positive.
            ResultChecker rc = OL_Checker.RestoreAirBalance(SteamRow());
            Assert.Equal(1, rc.Code);
            Assert.True(rc.G1Restored && rc.G1 > 0);
            // The same row with P given as 981 in the kPa measure must also balance.
            Assert.Equal(1, OL_Checker.RestoreAirBalance(SteamRow("P", 981.0, "PMeasureId", kPa)).Code);
            NoErrors(OL_Checker.CheckFor3(SteamRow()));
            // The cold side 100→130 ends above the hot inlet of 120, so CheckFor3 must report
            // something.
            Assert.NotEmpty(OL_Checker.CheckFor3(LiquidRow("T1", 120.0, "T2", 90.0, "isAir", true, "T3", 100.0, "T4", 130.0)));

            TwoTables tables = WebSolver().WebAirSolution(SteamRow());
            Assert.True(tables.webTable.Rows.Count > 0);
            // The third argument is the precision, so Q must round to 200 at zero decimals.
            Assert.Equal(200.0, (double)tables.webTable.Rows[0]["Q"], 0);
            // one exchanger of the catalogue, steam given by its pressure (1 kgf/cm2)
            tables = WebSolver().WebAirSolution(LiquidRow("T1", 120.0, "T2", 90.0, "StreamPress", 1.0, "isAir", true,
                "PtoType", KitConstant.WebCustomeSet.Length + 3));
            Assert.NotEmpty(tables.webTable.Rows.Cast<DataRow>());
        }

        [Fact]
        public void WebSolutionSelectsExchangersForALiquidRow()
        {
            TwoTables tables = WebSolver().WebSolution(LiquidRow());
            // At least one row, and no more than the SimpleUser cap set in WebSolver.
            Assert.InRange(tables.webTable.Rows.Count, 1, KitConstant.SolutionCount_SimpleUser);
            // The web and CRM tables are filled row for row.
            Assert.Equal(tables.webTable.Rows.Count, tables.crmTable.Rows.Count);
            DataRow first = tables.webTable.Rows[0];
            Assert.False(string.IsNullOrEmpty((string)first["solution"]));
            Assert.Equal(70.0, (double)first["T1"], 1);
            Assert.True((double)first["HeatExchangeSurface"] > 0);
            // AISI 304 plates: the row is searched once more with AISI 316
            DataRow aisi304 = LiquidRow("PlateMaterialId", new Guid("82D59718-9612-4E2E-99E4-A6F41C047913"));
            // The call is expected to change the caller's row in place, so after the search its
            // PlateMaterialId holds AISI_316.
            Assert.NotEmpty(WebSolver().WebSolution(aisi304).webTable.Rows.Cast<DataRow>());
            Assert.Equal(PlaneManager.AISI_316.guid, aisi304["PlateMaterialId"]);
        }

        [Fact]
        public void ReportsCarryTheRowAndTheSolution()
        {
            Solver solver = WebSolver();
            DataRow ol = LiquidRow();
            // The first solution row is fed back with the input row into both reports.
            DataRow webRow = solver.WebSolution(ol).webTable.Rows[0];
            DataTable print = solver.PrintReport(ol, webRow, "Client");
            Assert.Equal(webRow["PrintSolution"], print.Rows[0]["Solution"]);
            Assert.Equal(70.0, (double)print.Rows[0]["_T1"], 1);
            string dat = solver.DatReport(ol, webRow, "Client");
            Assert.Contains("<Autor>Client</Autor>", dat);
            // Q 200 from the row appears as 200000, i.e. 200 × 1000.
            Assert.Contains("<_Q>200000</_Q>", dat);
            // A web temperature below the kit's takes the lowest kit temperature.
            Assert.Contains("<MaxT>130</MaxT>", solver.DatReport(LiquidRow("T", 100.0), webRow, "Client"));
        }

        [Fact]
        public void WebValidateCalcRatesTheChosenExchanger()
        {
            Solver solver = WebSolver();
            // T2, T4 and Q are cleared, and flows 1.6 and 1.2 are given with a fixed exchanger
            // (index 0, 21 plates), so the call rates that unit instead of selecting one.
            DataRow row = LiquidRow("T2", DBNull.Value, "T4", DBNull.Value, "Q", DBNull.Value, "G1", 1.6, "G2", 1.2,
                "ptoIndex", 0, "PlatesNum", 21, "geometry", 0, "ProcVisible", false, "PtoType", KitConstant.WebCustomeSet.Length);
            // The row is checked before rating, as a host would.
            NoErrors(OL_Checker.CheckFor2(row, ""));
            TwoTables tables = solver.WebValidateCalc(row);
            DataRow result = tables.webTable.Rows[0];
            Assert.Equal(21, (int)result["PlatesNum"]);
            double t2 = (double)result["T2"], t4 = (double)result["T4"];
            // Both outlets must lie between the two inlets, 10 and 70.
            Assert.InRange(t2, 10, 70);
            Assert.InRange(t4, 10, 70);
            // The ratio holds only with equal specific heats on both sides. The ±2 % band covers
            // rounding.
            Assert.InRange(1.6 * (70 - t2) / (1.2 * (t4 - 10)), 0.98, 1.02);   // the heat given is the heat taken
        }

        [Fact]
        public void WebValidateCalcPlusGivesTheSurfaceMargin()
        {
            Solver solver = WebSolver();
            // Here the duty and all four temperatures are given with a fixed exchanger. The call
            // returns the margin X for those 21 plates.
            DataRow row = LiquidRow("ptoIndex", 0, "PlatesNum", 21, "geometry", 0, "ProcVisible", false);
            NoErrors(OL_Checker.CheckFor6(row, ""));
            TwoTables tables = solver.WebValidateCalcPlus(row);
            DataRow result = tables.webTable.Rows[0];
            Assert.Equal(21, (int)result["PlatesNum"]);
            Assert.NotEqual(0.0, (double)result["X"]);
        }

        [Fact]
        public void WebGvsPairsTwoStagesAndFindsMonoblocksAndLowReturnWithCirculation()
        {
            // List value 1 names a single exchanger rather than all (the 2stepList dictionary has
            // one entry more than the catalogue). So each stage table is expected to hold one row,
            // and their pairing to be priced.
            WebGvsSolution gvs = WebSolver().WebGVS(HotWaterRow("_2pto", true, "2stepList1", 1, "2stepList2", 1));
            WebGvsItem item = (WebGvsItem)gvs.twoStepSolution[0];
            Assert.True(item.price > 0);
            Assert.Single(item.tables1.webTable.Rows.Cast<DataRow>());
            Assert.Single(item.tables2.webTable.Rows.Cast<DataRow>());

            // With _2pto left empty, only the monoblock and low-return searches run, and the low
            // return uses circulation with cyclePersent 10 and T9 45.
            gvs = WebSolver().WebGVS(HotWaterRow("mono", true, "monoList", 0, "calcPTOWithLowReturn", true, "lowList", 1,
                "QDevideManual", false, "allowChange", true, "cyclePersent", 10.0, "T9", 45.0));
            Assert.NotEmpty(gvs.monoSolution);
            Assert.NotEmpty(gvs.lowReverseSolution);
            Assert.Empty(gvs.twoStepSolution);
        }

        [Fact]
        public void WebGvsValidateRatesBothStagesAndCheckGvsItemRefusesFastFlows()
        {
            Solver solver = WebSolver();
            // Both stages get exchanger 0 with 31 plates, and the network flow G1 3.0 with tap
            // flow G11 2.0.
            DataRow row = HotWaterRow("G11", 2.0, "G1", 3.0, "mono", false, "ptoIndex1", 0, "ptoIndex2", 0, "PlatesNum1", 31, "PlatesNum2", 31,
                "ProcVisible1", false, "ProcVisible2", false, "geometry1", 0, "geometry2", 0, "tinkeredIndex1", 0, "tinkeredIndex2", 0);
            NoErrors(OL_Checker.CheckForGVS2_Val(row, ""));
            WebGvsSolution gvs = solver.WebGVS_Validate(row);
            WebGvsItem item = (WebGvsItem)gvs.twoStepSolution[0];
            Assert.True(item.price > 0);
            string message;
            // A sound pair passes with an empty message.
            Assert.True(solver.CheckGvsItem(item, out message), message);
            Assert.Equal("", message);

            // The item's tables can be edited, so raising stage 1's hot port velocity to 7.0 makes
            // the same check fail with a numbered "1. " entry.
            item.tables1.webTable.Rows[0]["VelocityInPortHot"] = 7.0;
            Assert.False(solver.CheckGvsItem(item, out message));
            Assert.Contains("1. ", message);

            // The monoblock variant reads the _mono columns instead of the plain per-stage ones.
            DataRow mono = HotWaterRow("G11", 2.0, "G1", 3.0, "mono", true, "ptoIndex1_mono", 0, "ptoIndex2_mono", 0, "PlatesNum1_mono", 21,
                "PlatesNum2_mono", 21, "ProcVisible1", false, "ProcVisible2", false, "geometry1_mono", 0, "geometry2_mono", 0);
            Assert.NotEmpty(WebSolver().WebGVS_Validate(mono).monoSolution);
        }

        [Fact]
        public void CheckForCoeffMatrixNamesTheEmptyCells()
        {
            DataTable table = new DataTable();
            // Array columns hold the 10 measured points per quantity, and scalar columns hold the
            // geometry.
            foreach (string c in new[] { "T1", "T3", "G", "Q", "dpPort", "dpChannel" }) table.Columns.Add(c, typeof(double[]));
            table.Columns.Add("plateCount", typeof(int[]));
            foreach (string c in new[] { "PheName", "ChannelName" }) table.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "ChannelLength", "ChannelWidth", "ChannelDelta", "PlateDelta", "PlateSquare", "PheDy" }) table.Columns.Add(c, typeof(double));
            double[] ones = Enumerable.Repeat(1.0, 10).ToArray();
            double[] t1 = (double[])ones.Clone();
            // Zeroing index 2 of T1 marks a single empty cell. The field name is 1-based, so it is
            // expected as txtT1_3.
            t1[2] = 0;
            // ChannelName is "" to give the second empty cell. Every other cell is filled with 1.0
            // or 11.
            table.Rows.Add(t1, ones, ones, ones, ones, ones, Enumerable.Repeat(11, 10).ToArray(), "PHE", "", 1.0, 1.0, 1.0, 1.0, 1.0, 1.0);
            ArrayList errors = OL_Checker.CheckForCoeffMatrix(table.Rows[0]);
            // Exactly the two empty cells are reported, the T1 cell first.
            Assert.Equal(2, errors.Count);
            Assert.Contains("txtT1_3", ((ResultChecker)errors[0]).Fields.Cast<string>());
            Assert.Contains("txtChannelName", ((ResultChecker)errors[1]).Fields.Cast<string>());
        }

        [Fact]
        public void CalculateSelectsPrimarySolutionsByPrice()
        {
            List<PrimarySolution> solutions;
            Dictionary<string, string> errors;
            // Calculate returns success and fills both out parameters.
            Assert.True(WebSolver().Calculate(Questionnaire(), out solutions, out errors));
            Assert.Empty(errors);
            Assert.NotEmpty(solutions);
            // Comparing with the sorted prices proves the list is in ascending price order.
            Assert.True(solutions.Select(s => s.price).SequenceEqual(solutions.Select(s => s.price).OrderBy(p => p)));
            Assert.Equal(CalculationType.Standart_Liquid_Liquid, solutions[0].calcType);
            Assert.Equal(70.0, solutions[0].T1, 1);
        }

        [Fact]
        public void CalculateRatesAGivenExchanger()
        {
            CalculateParameters ol = Questionnaire();
            // CalcType is passed as the enum's number here, while Questionnaire uses its name.
            ol.CalcType = ((int)CalculationType.Validate_Liquid_Liquid).ToString();
            // Only the flows are given, in the kgPerS measure, so the exchanger's outlets are
            // computed.
            ol.T2 = ol.T4 = ol.Q = "";
            ol.G1 = "1.6"; ol.G2 = "1.2"; ol.GMeasureID = kgPerS.ToString();
            ol.PtoIndex = "0"; ol.PlatesNumber = "21"; ol.ArrangementIndex = "0"; ol.ArrangementPercent = "0"; ol.PlatesNumberOfFirstBlock = "0";
            List<PrimarySolution> solutions;
            Dictionary<string, string> errors;
            Assert.True(WebSolver().Calculate(ol, out solutions, out errors));
            Assert.InRange(Assert.Single(solutions).T2, 10, 70);

            // The plus variant keeps Q and all temperatures and fixes the same exchanger, so it
            // rates the margin.
            ol = Questionnaire();
            ol.CalcType = CalculationType.Validate_Liquid_Liquid_plus.ToString();
            ol.PtoIndex = "0"; ol.PlatesNumber = "21"; ol.ArrangementIndex = "0"; ol.ArrangementPercent = "0"; ol.PlatesNumberOfFirstBlock = "0";
            Assert.True(WebSolver().Calculate(ol, out solutions, out errors));
            Assert.Equal(CalculationType.Validate_Liquid_Liquid_plus, Assert.Single(solutions).calcType);
            // the margin of the same row rated by WebValidateCalcPlus
            DataRow plus = WebSolver().WebValidateCalcPlus(LiquidRow("ptoIndex", 0, "PlatesNum", 21, "geometry", 0, "ProcVisible", false)).webTable.Rows[0];
            // The margin must match WebValidateCalcPlus on the matching LiquidRow to one decimal.
            Assert.Equal((double)plus["X"], solutions[0].X, 1);
        }

        [Fact]
        public void CalculateRefusesAQuestionnaireWithoutPressureDrops()
        {
            CalculateParameters ol = Questionnaire();
            ol.DeltaPHot = "";
            // Count is one past the last medium index, so the medium is out of range.
            ol.MediumColdIndex = new PhisicFeatureManager().Count.ToString();
            List<PrimarySolution> solutions;
            Dictionary<string, string> errors;
            Assert.False(WebSolver().Calculate(ol, out solutions, out errors));
            // Errors are keyed by questionnaire field, one key per bad field.
            Assert.Contains("DeltaPHot", errors.Keys);
            Assert.Contains("MediumColdIndex", errors.Keys);
        }

        [Fact]
        public void CalculateGvs2PairsTheTwoQuestionnaires()
        {
            // 0: all types, k: exchanger k - 1, which gives a stage several candidates
            foreach (var run in new[] { Tuple.Create(GVS_Solution.TwoSteps, "0"), Tuple.Create(GVS_Solution.Monoblock, "0"), Tuple.Create(GVS_Solution.Monoblock, "4") })
            {
                GVS_Solution kind = run.Item1;
                // The stages chain: tap water goes 5→30 in stage 1 and 30→60 in stage 2, while the
                // network water goes 70→40 in stage 2 and then 40→20 in stage 1.
                CalculateParameters stage1 = Questionnaire(), stage2 = Questionnaire();
                stage1.SearchProperty = stage2.SearchProperty = run.Item2;
                stage1.T1 = "40"; stage1.T2 = "20"; stage1.T3 = "5"; stage1.T4 = "30"; stage1.Q = "150";
                stage2.T1 = "70"; stage2.T2 = "40"; stage2.T3 = "30"; stage2.T4 = "60"; stage2.Q = "180";
                List<SolvotroGvsSolution> solutions;
                Dictionary<string, string> errors;
                // gvsType is the enum name of the pairing asked for.
                Assert.True(WebSolver().CalculateGVS2(stage1, stage2, new GvsPropertyType { gvsType = kind.ToString() }, out solutions, out errors));
                Assert.NotEmpty(solutions);
                Assert.Equal(kind, solutions[0].solutionType);
                // Pairings must come back cheapest first.
                Assert.True(solutions.Select(g => g.price).SequenceEqual(solutions.Select(g => g.price).OrderBy(p => p)));
                if (kind == GVS_Solution.TwoSteps)
                    Assert.Equal(solutions[0].firstStepSolution.price + solutions[0].secondStepSolution.price, solutions[0].price, 3);
                else     // each monoblock pairing keeps its own price on its first stage
                    Assert.All(solutions, g => Assert.Equal(g.price, g.firstStepSolution.price + g.secondStepSolution.price, 3));
            }
        }

        [Fact]
        public void UserExchangersJoinTheCatalogue()
        {
            Solver solver = WebSolver();
            // The count is taken before the additions, so Skip(count) keeps only what the six
            // Create calls append.
            int count = solver.HotExchangerList.Count;
            solver.CreateUserPhe(true, true, true);
            solver.CreateUserTLKMPhe();
            solver.CreateUserTLPhe();
            solver.CreateUserBrazed(true, true, true);
            solver.CreateUserTLKMBrazed();
            solver.CreateUserTLBrazed();
            List<HotExchanger> added = solver.HotExchangerList.Cast<HotExchanger>().Skip(count).ToList();
            Assert.Equal(6, added.Count);
            // Each added exchanger must be flagged as user-made and have a positive Count.
            Assert.All(added, he => Assert.True(he.CreatedByUser && he.Count > 0));
        }

        [Fact]
        public void WebDictionariesListTheCatalogueAndTheUnits()
        {
            XmlDocument common = WebDictionary.GetCommonDictionary(USER_ROL.SimpleUser, "");
            int exchangers = WebSolver().HotExchangerList.Count;
            // PtoTypeVal lists exactly the exchangers of the web catalogue.
            Assert.Equal(exchangers, common.SelectNodes("/root/PtoTypeVal/item").Count);
            // PtoType lists the WebCustomeSet.Length custom entries and the catalogue exchangers.
            Assert.Equal(KitConstant.WebCustomeSet.Length + exchangers, common.SelectNodes("/root/PtoType/item").Count);
            Assert.NotNull(common.SelectSingleNode("/root/QMeasure/item[@id='" + kWt + "']"));
            Assert.NotEmpty(common.SelectNodes("/root/monoListVal/item").Cast<XmlNode>());

            XmlDocument gvs = WebDictionary.GetCommonDictionary(USER_ROL.SimpleUser, CalculationType.Standart_GVS2, "");
            // One entry more than the catalogue, the extra one being the all-types choice.
            Assert.Equal(1 + exchangers, gvs.GetElementsByTagName("2stepList")[0].ChildNodes.Count);
            // The two-stage dictionary carries no MediaType section.
            Assert.Null(gvs.SelectSingleNode("/root/MediaType"));
            XmlDocument steam = WebDictionary.GetCommonDictionary(USER_ROL.SimpleUser, CalculationType.Standart_Steam_Liquid, "");
            Assert.NotEmpty(steam.SelectNodes("/root/AirMediaType/item").Cast<XmlNode>());
            XmlDocument heater = WebDictionary.GetCommonDictionary(USER_ROL.SimpleUser, CalculationType.Heater, "");
            // The Heater dictionary has exactly four top-level sections.
            Assert.Equal(4, heater.DocumentElement.ChildNodes.Count);

            XmlDocument api = WebDictionary.GetWebApiDictionary("");
            Assert.NotEmpty(api.SelectNodes("/root/PtoTypeVal/item").Cast<XmlNode>());
            // The web API dictionary lists media by GUID, including the water used by the rows.
            Assert.NotNull(api.SelectSingleNode("/root/MediaType/item[@id='" + water + "']"));
        }
    }
}
