using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageSwitcher;
using PhisicsDependency;
using TalveNex;
using Utility;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The design calculation (Form1) and the steam condensation calculation (AirForm): inputs
    /// typed into the boxes, checked, selected by the solver and listed in Form9.
    /// </summary>
    public class DesignFormTests
    {
        static readonly LangSwitcher ls = new LangSwitcher(0);

        /// <summary>
        /// The price table as FormOpenCalculates reads it.
        /// </summary>
        static DataTable Prices()
        {
            DataTable table = new DataTable();
            byte[] data = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prices.dat"));
            byte[] readData;
            new HaffmanDotNet.CThreadHaffman().Decode(ref data, out readData);
            table.ReadXml(new MemoryStream(readData));
            return table;
        }

        static T Open<T>() where T : SolvotroOfflineForm, new()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            T form = new T();
            form.SetManager(ref manager);
            form.dtPrices = Prices();
            form.Show();
            return form;
        }

        static void Set(Form form, string name, string text)
        {
            form.Controls[name].Text = text;
        }

        static void Select(Form form, string name, int index)
        {
            ((ComboBox)form.Controls[name]).SelectedIndex = index;
        }

        static object Call(Form form, string method)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        /// <summary>
        /// Every solution carries a surface, a plate count and pressure drops; the click opens
        /// Form9 with the list.
        /// </summary>
        static void AssertSolutions(Form form)
        {
            Assert.True((bool)Call(form, "TryToParse"), form is SolvotroOfflineForm ? ((SolvotroOfflineForm)form).lastError : "");
            Solver_Base solver = (Solver_Base)Call(form, "Calculate");
            Assert.NotEmpty(solver.Solution);
            foreach (HotExchanger he in solver.Solution)
            {
                HotRecord re = he.GetRecord(0);
                Assert.True(re.Square > 0);
                Assert.True(re.plates > 2);
                Assert.True(re.dPcHot + re.dPpHot > 0 && re.dPcCold + re.dPpCold > 0);
            }
            ((Button)form.Controls["btnSearch"]).PerformClick();
            Form9 result = Application.OpenForms.OfType<Form9>().Last();
            ListView list = result.Controls.OfType<ListView>().First();
            Assert.True(list.Items.Count > 0);
            result.Close();
        }

        static void WaterDuty(Form form)
        {
            Set(form, "txtQ", "500");
            Select(form, "comboQ", 0);      // kW
            Set(form, "txtT3", "10");
            Set(form, "txtT4", "60");
            Set(form, "txtDPHot", "50");
            Set(form, "txtDPCold", "50");
            Select(form, "comboDP", 0);     // kPa
        }

        [Fact]
        public void DesignCalculationOfWaterAgainstWaterListsExchangers()
        {
            Form1 form = Open<Form1>();
            WaterDuty(form);
            Set(form, "txtT1", "90");
            Set(form, "txtT2", "70");
            AssertSolutions(form);
            form.Close();
        }

        [Fact]
        public void CondensationOfSaturatedSteamAgainstWaterListsExchangers()
        {
            AirForm form = Open<AirForm>();
            WaterDuty(form);
            Set(form, "txtPs", "2");        // ata, saturation at about 120 °C
            ((CheckBox)form.Controls["checkIn"]).Checked = true;
            ((CheckBox)form.Controls["checkOut"]).Checked = true;
            AssertSolutions(form);
            form.Close();
        }

        [Theory]
        [InlineData("", "", "message", "Введено недостаточное количество данных")]
        [InlineData("70", "90", "message", "Температурный режим задан не корректно")]
        [InlineData("9O", "70", "err", "Температура входа по горячей стороне задана не корректно")]
        public void WrongDesignInputGivesTheFormsMessage(string t1, string t2, string prefix, string message)
        {
            Form1 form = Open<Form1>();
            WaterDuty(form);
            if (t1 == String.Empty)
                Set(form, "txtQ", "");
            Set(form, "txtT1", t1);
            Set(form, "txtT2", t2);
            Assert.False((bool)Call(form, "TryToParse"));
            Assert.Equal(ls.Translate(prefix, message), form.lastError);
            form.Close();
        }

        [Fact]
        public void SteamAboveTheDesignPressureGivesTheFormsMessage()
        {
            AirForm form = Open<AirForm>();
            WaterDuty(form);
            Set(form, "txtT1", "150");
            Set(form, "txtT2", "100");
            Set(form, "txtPs", "20");
            Set(form, "txtP", "16");
            Assert.False((bool)Call(form, "TryToParse"));
            Assert.Equal(ls.Translate("message", "Давление пара на входе превышает расчетное"), form.lastError);
            form.Close();
        }

        static ConstractReport Report()
        {
            ConstractReport report = new ConstractReport();
            report.GuidQ = new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc");         // kW
            report.GuidG = new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38");         // kg/s
            report.GuidDP = new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");        // kPa
            report.GuidDeltaAirP = new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b"); // ata
            report.Q = 500;
            report.G1 = 6;
            report.G2 = 2.4;
            report.T1 = 90;
            report.T2 = 70;
            report.T3 = 10;
            report.T4 = 60;
            report.SourceDPHot = 40;
            report.SourceDPCold = 30;
            report.MaxPowerIndex = 2;
            report.MaxTIndex = 3;
            report.DQ = 12;
            report.IncludeFlanges = false;
            return report;
        }

        [Fact]
        public void LoadFromReportFillsTheDesignForm()
        {
            Form1 form = new Form1();
            form.LoadFromReport(Report());
            Assert.Equal(0, ((ComboBox)form.Controls["comboQ"]).SelectedIndex);
            Assert.Equal("500", form.Controls["txtQ"].Text);
            Assert.Equal("6", form.Controls["txtG1"].Text);
            Assert.Equal("60", form.Controls["txtT4"].Text);
            Assert.Equal("40", form.Controls["txtDPHot"].Text);
            Assert.Equal("25", form.Controls["txtP"].Text);
            Assert.Equal(160, ((ComboBox)form.Controls["comboMaxT"]).SelectedItem);
            Assert.Equal("12", form.Controls["txtDQ"].Text);
            Assert.False(((CheckBox)form.Controls["checkBox2"]).Checked);
        }

        [Fact]
        public void LoadFromReportFillsTheCondensationForm()
        {
            ConstractReport report = Report();
            report.T1 = report.Ts = 119.6;
            report.DoubleTag = 2;
            report.Xin = 1;
            AirForm form = new AirForm();
            form.LoadFromReport(report);
            Assert.Equal("2", form.Controls["txtPs"].Text);
            Assert.True(((CheckBox)form.Controls["checkIn"]).Checked);
            Assert.False(((CheckBox)form.Controls["checkOut"]).Checked);
            Assert.Equal("1", form.Controls["txtXin"].Text);
        }
    }
}
