using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageSwitcher;
using PhisicsDependency;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// Two-stage DHW (Form11) with its result window frmGVS and its load-split panel. The forms
    /// are shown as the main window shows Form11 (manager, prices, Show); message boxes are
    /// answered by a timer. Run under a display (xvfb-run) like the program.
    /// </summary>
    public class TwoStageTests : IDisposable
    {
        private readonly LangSwitcher ls = new LangSwitcher(0);

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (form is Form11 || form is frmGVS)
                    form.Dispose();
        }

        /// <summary>Answers every message box with OK and keeps caption and text.</summary>
        private sealed class MessageBoxes : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly Timer timer = new Timer { Interval = 50 };

            public MessageBoxes()
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                        {
                            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            Texts.Add(form.Text + ": " + (text != null ? text.GetValue(form) : ""));
                            form.DialogResult = DialogResult.OK;
                        }
                };
                timer.Start();
            }

            public void Dispose() { timer.Dispose(); }
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>The price table the program ships, read as FormOpenCalculates reads it.</summary>
        private static DataTable Prices()
        {
            byte[] data = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prices.dat")), plain;
            new HaffmanDotNet.CThreadHaffman().Decode(ref data, out plain);
            DataTable prices = new DataTable();
            prices.ReadXml(new MemoryStream(plain));
            return prices;
        }

        /// <summary>
        /// Form11 with a heat-point duty it accepts: network water 70 °C, 10 t/h; tap water 5 → 60 °C,
        /// 5 t/h; no second network stream.
        /// </summary>
        private Form11 ShowForm11()
        {
            Form11 form = new Form11();
            PhisicFeatureManager manager = new PhisicFeatureManager();
            form.SetManager(ref manager);
            form.dtPrices = Prices();
            form.Show();
            Find<TextBox>(form, "txtT1").Text = "70";
            Find<TextBox>(form, "txtG").Text = "10";
            Find<TextBox>(form, "txtGco").Text = "0";
            Find<TextBox>(form, "txtB1").Text = "5";
            Find<TextBox>(form, "txtT3").Text = "60";
            Find<TextBox>(form, "txtGgvs").Text = "5";
            Find<CheckBox>(form, "checkAllowChange").Checked = false;
            Find<QPanel.QPanelControl>(form, "m_ctrlQPanel").VariantIndex = 2;
            return form;
        }

        private static double Number(Control form, string name)
        {
            return double.Parse(Find<TextBox>(form, name).Text);
        }

        [Fact]
        public void EachSchemeShowsTheExchangersOfItsStages()
        {
            Form11 form = ShowForm11();
            Find<CheckBox>(form, "checkBox1").Checked = true;
            Find<CheckBox>(form, "checkBox2").Checked = true;
            Find<CheckBox>(form, "checkBox3").Checked = true;
            Assert.True(Find<Button>(form, "button2").Enabled);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<Button>(form, "button2").PerformClick();
                Assert.Empty(boxes.Texts);
            }

            frmGVS gvs = Application.OpenForms.OfType<frmGVS>().Single();
            foreach (string list in new[] { "listTwoSteps0", "listTwoSteps1", "listMonoblock0", "listMonoblock1", "listLowReverse0" })
            {
                ListView lv = Find<ListView>(gvs, list);
                Assert.True(lv.Items.Count > 0, list);
                ListViewItem first = lv.Items[0];
                Assert.True(double.Parse(first.SubItems[3].Text) > 0, list);          // surface
                Assert.Contains("/", first.SubItems[6].Text);                         // pressure drops hot / cold
                Assert.Equal("100", first.SubItems[2].Text);                          // cheapest first, as Form9
            }
            Assert.True(Find<Button>(gvs, "button1").Enabled);
            // The stage-1 duty of separate stages is 65 % of the total as the panel says.
            Assert.Equal(65, gvs.DQ1);
            Assert.Equal(0.65, gvs.Q1 / (gvs.Q1 + gvs.Q2), 6);
            // A monoblock pair is one model in both stages.
            string stage2 = Find<ListView>(gvs, "listMonoblock0").SelectedItems[0].SubItems[1].Text;
            string stage1 = Find<ListView>(gvs, "listMonoblock1").SelectedItems[0].SubItems[1].Text;
            Assert.Equal(string.Join("-", stage2.Split('-').Take(2)), string.Join("-", stage1.Split('-').Take(2)));
        }

        [Fact]
        public void SplitPanelMovesLoadBetweenTheStages()
        {
            Form11 form = ShowForm11();
            QPanel.QPanelControl panel = Find<QPanel.QPanelControl>(form, "m_ctrlQPanel");
            double b11 = Number(form, "txtB11"), t11 = Number(form, "txtT11");

            Find<TextBox>(panel, "txtQ1").Text = "75";
            Assert.Equal(25, panel.Q2);
            // More load on stage 1 heats the tap water further there and leaves less to stage 2,
            // which then cools the network water less.
            Assert.True(Number(form, "txtB11") > b11);
            Assert.True(Number(form, "txtT11") > t11);

            Find<CheckBox>(form, "checkBox1").Checked = true;
            Find<CheckBox>(form, "checkBox2").Checked = false;
            Find<CheckBox>(form, "checkBox3").Checked = false;
            Find<Button>(form, "button2").PerformClick();
            frmGVS gvs = Application.OpenForms.OfType<frmGVS>().Single();
            Assert.Equal(75, gvs.DQ1);
            Assert.Equal(25, gvs.DQ2);

            // A split that leaves a stage nothing is refused before any search.
            Find<TextBox>(panel, "txtQ1").Text = "100";
            Assert.False(panel.IsValid());
            Assert.False(Find<Button>(form, "button2").Enabled);
        }

        [Fact]
        public void PrintAndExportStayClosedWhileUnregistered()
        {
            Form11 form = ShowForm11();
            form.Autorized = false;
            Find<CheckBox>(form, "checkBox1").Checked = true;
            Find<CheckBox>(form, "checkBox3").Checked = true;
            Find<Button>(form, "button2").PerformClick();
            frmGVS gvs = Application.OpenForms.OfType<frmGVS>().Single();
            Assert.False(Find<Button>(gvs, "button1").Enabled);
            Assert.False(Find<Button>(gvs, "button6").Enabled);
        }

        [Fact]
        public void AnInputOutsideTheLimitsGivesItsMessageInsteadOfAResult()
        {
            Form11 form = ShowForm11();
            Find<CheckBox>(form, "checkBox1").Checked = true;
            Find<TextBox>(form, "textBoxP").Text = "30";
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<Button>(form, "button2").PerformClick();
                Assert.Equal(1, boxes.Texts.Count);
                Assert.StartsWith(ls.Translate("err", "Ошибка ввода данных"), boxes.Texts[0]);
                Assert.Contains(ls.Translate("err", "Расчетное давление должно находиться в пределах от 1 до 25 атм."), boxes.Texts[0]);
            }
            Assert.Empty(Application.OpenForms.OfType<frmGVS>());

            Find<TextBox>(form, "textBoxP").Text = "16";
            Find<TextBox>(form, "txtT1").Text = "210";
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Find<Button>(form, "button2").PerformClick();
                Assert.Equal(1, boxes.Texts.Count);
                Assert.Contains(ls.Translate("err", "Температура входа по горячей стороне превосходит 200"), boxes.Texts[0]);
            }
            Assert.Empty(Application.OpenForms.OfType<frmGVS>());
        }
    }
}
