using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PhisicsDependency;
using TalveNex;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The design calculation (Form1) and the steam condensation calculation (AirForm): inputs
    /// typed into the boxes, checked, selected by the solver and listed in Form9.
    /// </summary>
    public class DesignFormTests : TestBase
    {
        /// <summary>500 kW heating water 10 → 60 °C, 50 kPa on each side.</summary>
        static T Design<T>(params object[] more) where T : SolvotroOfflineForm, new()
        {
            T form = Open<T>();
            Fill(form, "txtQ", "500", "comboQ", 0, "txtT3", "10", "txtT4", "60", "txtDPHot", "50", "txtDPCold", "50", "comboDP", 0);
            Fill(form, more);
            return form;
        }

        /// <summary>Clicks Search; the result window Form9 lists the solutions of its solver.</summary>
        Solver_Base Search(Form form)
        {
            Click(form, "btnSearch");
            Assert.Empty(Boxes);
            Form9 result = Application.OpenForms.OfType<Form9>().Last();
            Assert.NotEmpty(result.Controls.OfType<ListView>().First().Items);
            Solver_Base solver = (Solver_Base)Field(result, "m_solver");
            AssertSolutions(solver);
            return solver;
        }

        [Fact]
        public void DesignCalculationOfWaterAgainstWaterListsExchangers()
        {
            Solver_Base solver = Search(Design<Form1>("txtT1", "90", "txtT2", "70"));
            // Single-record brazed models with a TK record among them.
            Assert.Contains(solver.Solution.Cast<HotExchanger>(), h => h.PTOType == 1 && h.Count == 1 && h.GetRecord(0).ChannelType == Channel.TK);
            // Both flows from the heat balance, kg/s.
            Assert.Equal(new[] { 5.96, 2.39 }, new[] { Math.Round(solver.G1, 2), Math.Round(solver.G2, 2) });
            // The catalogue link after the row was deselected does nothing.
            Form9 result = Application.OpenForms.OfType<Form9>().Last();
            result.Controls.OfType<ListView>().First().SelectedItems.Clear();
            Call(result, "catalogRedirectLinkLabel_LinkClicked", null, null);
        }

        [Fact]
        public void CondensationOfSaturatedSteamAgainstWaterListsExchangers()
        {
            // 2 ata, saturation at about 120 °C; the steam flow is Q / r, r = 2202 kJ/kg.
            Assert.Equal(0.227, Search(Design<AirForm>("txtPs", "2", "checkIn", true, "checkOut", true)).G1, 3);
        }

        /// <summary>
        /// «ТБ» fills the empty boxes from the heat balance the search uses; in the automatic mode
        /// they follow a changed inlet temperature.
        /// </summary>
        [Fact]
        public void HeatBalanceButtonFillsTheMissingDutyValues()
        {
            Form1 form = Design<Form1>("txtT1", "90", "txtG1", "5.96", "txtG2", "2.39", "txtT4", "", "comboG", 0);
            Click(form, "btnRestore");
            Assert.Equal(new[] { "70.01", "60.07" }, new[] { "txtT2", "txtT4" }.Select(n => form.Controls[n].Text));
            Fill(form, "checkBox1", true, "txtT1", "95");
            Assert.Equal("75.03", form.Controls["txtT2"].Text);
        }

        /// <summary>Air shows the gas pressure row; its pressure is the one the air's properties are taken at.</summary>
        [Fact]
        public void GasPressureReachesTheAirOfTheDesignCalculation()
        {
            Form1 form = Design<Form1>("txtQ", "20", "txtT1", "90", "txtT2", "40", "txtT4", "30");
            PhisicFeatureManager manager = (PhisicFeatureManager)Field(form, "m_manager");
            Assert.False(form.Controls["txtGasP"].Visible);
            ((MediumControl.MediumControl)form.Controls["mediumHot"]).Index = Enumerable.Range(0, manager.Count).First(i => manager[i] is PhisicGasFeature);
            Assert.True(form.Controls["txtGasP"].Visible);
            Fill(form, "txtGasP", 1);
            Solver_Base at1 = Search(form);
            Fill(form, "txtGasP", 5);
            Solver_Base at5 = Search(form);
            // Below its first table (2 bar) air keeps that table's values.
            Assert.Equal(new[] { 2.02, 5.06 }, new[] { Math.Round(at1.RoHot, 2), Math.Round(at5.RoHot, 2) });
            Assert.NotEqual(at1.Solution.Cast<HotExchanger>().Select(h => h.Name), at5.Solution.Cast<HotExchanger>().Select(h => h.Name));
        }

        [Theory]
        [InlineData("", "", "message", "Введено недостаточное количество данных")]
        [InlineData("70", "90", "message", "Температурный режим задан не корректно")]
        [InlineData("9O", "70", "err", "Температура входа по горячей стороне задана не корректно")]
        public void WrongDesignInputGivesTheFormsMessage(string t1, string t2, string prefix, string message)
        {
            Form1 form = Design<Form1>("txtT1", t1, "txtT2", t2);
            if (t1 == String.Empty)
                Fill(form, "txtQ", "");
            Click(form, "btnSearch");
            Assert.Equal(new[] { ls.Translate("err", "Ошибка ввода данных") + ": " + ls.Translate(prefix, message) }, Boxes);
            Assert.Empty(Application.OpenForms.OfType<Form9>());
        }

        [Fact]
        public void SteamAboveTheDesignPressureGivesTheFormsMessage()
        {
            Click(Design<AirForm>("txtT1", "150", "txtT2", "100", "txtPs", "20", "txtP", "16"), "btnSearch");
            Assert.Equal(new[] { ls.Translate("err", "Ошибка ввода данных") + ": " + ls.Translate("message", "Давление пара на входе превышает расчетное") }, Boxes);
        }

        /// <summary>The pixels of the hot line (red) that the screen shows in a form's chart.</summary>
        static int RedOnScreen(Form form)
        {
            for (int i = 0; i < 10; i++)
                Application.DoEvents();
            Control chart = Find<Control>(form, "airChart");
            Rectangle r = chart.RectangleToScreen(chart.ClientRectangle);
            using (Bitmap screen = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                return Enumerable.Range(0, r.Width * r.Height).Count(i => screen.GetPixel(i % r.Width, i / r.Width).ToArgb() == Color.Red.ToArgb());
            }
        }

        [Fact]
        public void CondensationChartsShowTheTemperaturesWhenOpenedAndAfterEachChange()
        {
            AirForm air = Design<AirForm>("txtT1", "150", "txtT2", "80", "txtPs", "3");
            int red = RedOnScreen(air);
            Assert.True(red > 0);
            Fill(air, "txtT2", "40");
            Assert.NotEqual(red, RedOnScreen(air));
            Form5 form = Open<Form5>();
            Assert.True(RedOnScreen(form) > 0);
        }

        /// <summary>A saved design or condensation report opens into its form with units and limits.</summary>
        [Fact]
        public void LoadFromReportFillsTheDesignAndTheCondensationForm()
        {
            ConstractReport report = new ConstractReport();
            report.GuidQ = new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc");         // kW
            report.GuidG = new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38");         // kg/s
            report.GuidDP = new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");        // kPa
            report.GuidDeltaAirP = new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b"); // ata
            report.Q = 500; report.G1 = 6; report.G2 = 2.4;
            report.T1 = 90; report.T2 = 70; report.T3 = 10; report.T4 = 60;
            report.SourceDPHot = 40; report.SourceDPCold = 30;
            report.MaxPowerIndex = 2; report.MaxTIndex = 3; report.DQ = 12;
            report.IncludeFlanges = false;
            Form1 form = new Form1();
            form.LoadFromReport(report);
            Assert.Equal(0, Find<ComboBox>(form, "comboQ").SelectedIndex);
            Assert.Equal(new[] { "500", "6", "60", "40", "25", "12" }, new[] { "txtQ", "txtG1", "txtT4", "txtDPHot", "txtP", "txtDQ" }.Select(n => form.Controls[n].Text));
            Assert.Equal(160, Find<ComboBox>(form, "comboMaxT").SelectedItem);
            Assert.False(Find<CheckBox>(form, "checkBox2").Checked);

            report.T1 = report.Ts = 119.6;
            report.DoubleTag = 2;
            report.Xin = 1;
            AirForm air = new AirForm();
            air.LoadFromReport(report);
            Assert.Equal("2", air.Controls["txtPs"].Text);
            Assert.True(Find<CheckBox>(air, "checkIn").Checked);
            Assert.False(Find<CheckBox>(air, "checkOut").Checked);
            Assert.Equal("1", air.Controls["txtXin"].Text);
        }
    }
}
