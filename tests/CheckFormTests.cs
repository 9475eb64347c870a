using System;
using System.Linq;
using System.Windows.Forms;
using PhisicsDependency;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The checks of a chosen exchanger: Form10 (performance), Form16 (rating for a new load),
    /// Form5 (steam condensation) and Form17 (two-stage hot water). Each form is opened as the
    /// main window opens it (manager, prices, Show), inputs are typed into its boxes and its
    /// Calculate button is clicked; message boxes are answered by a timer. Run under a display
    /// (xvfb-run) like the program.
    /// </summary>
    public class CheckFormTests : TestBase
    {
        /// <summary>Clicks Calculate and returns the text of the result box.</summary>
        private string Calculate(Form form, string button, string result)
        {
            Click(form, button);
            Assert.True(Boxes.Count == 0, string.Join("; ", Boxes));
            return form.Controls[result].Text;
        }

        /// <summary>The form opened on the report the first one saves.</summary>
        private static T Reopen<T>(Form form, Action<T, MyReport> load) where T : SolvotroOfflineForm, new()
        {
            MyReport report = (MyReport)Call(form, "GetReport", 0);
            return Open<T>(f => load(f, report));
        }

        [Fact]
        public void PerformanceCheckOfWaterWaterFollowsTheFlowRefusesAnInletAbove200AndFillsFromItsReport()
        {
            Form10 form = Open<Form10>();
            Fill(form, "txtG1", 3, "txtG2", 3, "txtT1", 90, "txtT3", 10, "txtDQ", 0);
            double q = double.Parse(Calculate(form, "button2", "txtQ"));
            Assert.True(q > 0);
            Assert.NotEqual("", form.Controls["txtdPHot"].Text);
            Assert.True(form.Controls["btnSave"].Enabled);
            Fill(form, "txtG2", 6);
            double q2 = double.Parse(Calculate(form, "button2", "txtQ"));
            Assert.True(q2 > q);

            // Print and export stay closed to an unregistered copy.
            Form10 again = Reopen<Form10>(form, (f, r) => { f.LoadReport((CheckForReport)r); f.Autorized = false; });
            Assert.Equal(6, Number(again, "txtG2"), 6);
            Assert.Equal(q2, double.Parse(Calculate(again, "button2", "txtQ")), 3);
            Assert.False(again.Controls["btnSave"].Enabled);

            Form10 hot = Open<Form10>();
            Fill(hot, "txtT1", 250);
            Click(hot, "button2");
            Assert.Contains("200", Assert.Single(Boxes));
            Assert.Equal("", hot.Controls["txtQ"].Text);
            Assert.False(hot.Controls["btnSave"].Enabled);
        }

        /// <summary>Air on the hot side shows the gas pressure row; the denser air at 6 bar loses less pressure.</summary>
        [Fact]
        public void PerformanceCheckOfAirTakesTheGasPressure()
        {
            Form10 form = Open<Form10>();
            PhisicFeatureManager manager = (PhisicFeatureManager)Field(form, "m_manager");
            Assert.False(form.Controls["txtGasP"].Visible);
            ((MediumControl.MediumControl)form.Controls["mediumHot"]).Index = Enumerable.Range(0, manager.Count).First(i => manager[i] is PhisicGasFeature);
            Assert.True(form.Controls["txtGasP"].Visible);
            Fill(form, "txtG1", 0.3, "txtG2", 1, "txtGasP", 2);
            double at2 = double.Parse(Calculate(form, "button2", "txtdPHot").Split('/')[0]);
            Fill(form, "txtGasP", 6);
            Assert.InRange(double.Parse(Calculate(form, "button2", "txtdPHot").Split('/')[0]), 1.0, at2 / 2);
        }

        [Fact]
        public void RatingForANewLoadGivesTheSurfaceMarginAndFillsFromItsReport()
        {
            Form16 form = Open<Form16>();
            Fill(form, "txtQ", 100, "txtT1", 90, "txtT2", 70, "txtT3", 10, "txtT4", 60);
            double margin = double.Parse(Calculate(form, "button2", "txtDQ"));
            Fill(form, "txtQ", 200);
            Assert.True(double.Parse(Calculate(form, "button2", "txtDQ")) < margin);
            Assert.Equal(200, Number(Reopen<Form16>(form, (f, r) => f.LoadReport((CheckForReportPlus)r)), "txtQ"), 3);

            Fill(form, "txtT2", 95);
            Click(form, "button2");
            Assert.Single(Boxes);
        }

        [Fact]
        public void CondensationCheckOfSteamWaterFollowsTheSteamFlowAndFillsFromItsReport()
        {
            Form5 form = Open<Form5>();
            Fill(form, "checkBox1", true, "txtP", 3, "txtXin", 1, "txtG1", 0.03, "txtG2", 2, "txtT3", 10, "txtDQ", 0);
            double q = double.Parse(Calculate(form, "button2", "txtQ"));
            Assert.True(q > 0);
            Assert.NotEqual("", form.Controls["txtXout"].Text);
            Fill(form, "txtG1", 0.05);
            Assert.NotEqual(q, double.Parse(Calculate(form, "button2", "txtQ")));
            // AirCheckForReport and Form5.LoadReport are internal to the program.
            Form5 again = Reopen<Form5>(form, (f, r) => { Assert.True(r.IsAirCheckFor); Call(f, "LoadReport", r); });
            Assert.True(Find<CheckBox>(again, "checkBox1").Checked);
            Assert.Equal(3, Number(again, "txtP"), 3);

            Fill(form, "txtXin", 1.5);
            Click(form, "button2");
            Assert.Single(Boxes);
        }

        /// <summary>Ethylene glycol (index 1) of 20 % and 50 % on the cold side; a saved check reopens with both percentages and its result.</summary>
        [Fact]
        public void ChecksFollowTheGlycolPercentageAndReopenWithIt()
        {
            Form10 form = Open<Form10>();
            foreach (CheckForm check in new CheckForm[] { form, Open<Form5>() })
            {
                MediumControl.MediumControl cold = Find<MediumControl.MediumControl>(check, "mediumCold");
                cold.Index = 1;
                cold.TextBoxPercent.Text = "20";
                string q = Calculate(check, "button2", "txtQ");
                cold.TextBoxPercent.Text = "50";
                Assert.NotEqual(q, Calculate(check, "button2", "txtQ"));
            }
            MediumControl.MediumControl hot = Find<MediumControl.MediumControl>(form, "mediumHot");
            hot.Index = 1;
            hot.TextBoxPercent.Text = "40";
            string q40 = Calculate(form, "button2", "txtQ");
            Form10 again = Reopen<Form10>(form, (f, r) => f.LoadReport((CheckForReport)r));
            Assert.Equal(new[] { "40", "50" }, new[] { "mediumHot", "mediumCold" }.Select(n => Find<MediumControl.MediumControl>(again, n).TextBoxPercent.Text));
            Assert.Equal(q40, Calculate(again, "button2", "txtQ"));
        }

        /// <summary>Form5 calculates its example; at inlet dryness 0.9 the area stays the exchanger's; too much steam gets the solver's reason.</summary>
        [Fact]
        public void CondensationCheckCalculatesItsExampleKeepsTheAreaBelowDrynessOneAndGivesTheSolversReason()
        {
            Form5 form = Open<Form5>();
            string area = Calculate(form, "button2", "txtSquare");
            // Steam superheated to 140 °C and condensed in part: the duty is the superheat plus the condensed share.
            Fill(form, "txtG1", 0.3);
            Calculate(form, "button2", "txtQ");
            TalveNex.Solver_Base s = (TalveNex.Solver_Base)Field(form, "m_solver");
            CombineFeature steam = ((PhisicFeatureManager)Field(form, "m_manager")).GetCombineFeature(0);
            Assert.Equal(1.0, s.G1 * (steam.Air.Cp((s.T1 + s.Ts) / 2, 0) * (s.T1 - s.Ts) + steam.AirDH(s.Ts, 1, s.Xout)) / s.Q, 2);
            Fill(form, "checkBox1", true, "txtXin", 0.9);
            foreach (double g1 in new[] { 0.3, 0.4 })     // condensed in full with subcooling, and in part
            {
                Fill(form, "txtG1", g1);
                Assert.Equal(area, Calculate(form, "button2", "txtSquare"));
            }
            Fill(form, "checkBox1", false, "txtG1", 5);
            Click(form, "button2");
            Assert.Equal(new[] { ls.Translate("err", "Ошибка ввода данных") + ": " + ls.Translate("KitConstant", "Слишком большой расход пара") }, Boxes);
        }

        [Fact]
        public void TwoStageCheckOfSeparateStagesFollowsTheTapWaterFlowAndFillsFromItsReport()
        {
            Form17 form = Open<Form17>();
            Fill(form, "txtT1", 70, "txtG1", 8, "txtGco", 0, "txtTco", 41, "txtB1", 5, "txtGgvs", 4, "txtX1", 0, "txtX2", 0);
            string details = Calculate(form, "button1", "txtDetails");
            Assert.Contains("Q1 = ", details);
            Assert.True(form.Controls["btnCRM"].Enabled);
            Fill(form, "txtGgvs", 8);
            Assert.NotEqual(details, Calculate(form, "button1", "txtDetails"));
            Form17 again = Reopen<Form17>(form, (f, r) => { Assert.True(((TwoStepReport)r).IsTwoStepCheck); f.LoadFromReport((TwoStepReport)r); });
            Assert.Equal(8, Number(again, "txtGgvs"), 6);

            Fill(form, "txtB1", 80);
            Click(form, "button1");
            Assert.Single(Boxes);
        }
    }
}
