using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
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
    public class CheckFormTests : IDisposable
    {
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (form is Form10 || form is Form16 || form is Form5 || form is Form17)
                    form.Dispose();
        }

        /// <summary>Answers every message box with OK and keeps its text.</summary>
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

        private static DataTable Prices()
        {
            byte[] data = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prices.dat")), plain;
            new HaffmanDotNet.CThreadHaffman().Decode(ref data, out plain);
            DataTable prices = new DataTable();
            prices.ReadXml(new MemoryStream(plain));
            return prices;
        }

        private static T Prepare<T>() where T : SolvotroOfflineForm, new()
        {
            PhisicFeatureManager manager = new PhisicFeatureManager();
            T form = new T();
            form.SetManager(ref manager);
            form.Autorized = true;
            form.dtPrices = Prices();
            return form;
        }

        private static void Set(Form form, string name, double value)
        {
            form.Controls[name].Text = value.ToString();
        }

        /// <summary>Clicks Calculate and returns the text of the result box.</summary>
        private static string Calculate(Form form, string button, string result, MessageBoxes boxes)
        {
            ((Button)form.Controls[button]).PerformClick();
            Application.DoEvents();
            Assert.True(boxes.Texts.Count == 0, string.Join("; ", boxes.Texts));
            return form.Controls[result].Text;
        }

        private static object Report(Form form)
        {
            return form.GetType().GetMethod("GetReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 0 });
        }

        [Fact]
        public void PerformanceCheckOfWaterWaterFollowsTheFlowAndFillsFromItsReport()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Form10 form = Prepare<Form10>();
                form.Show();
                Set(form, "txtG1", 3); Set(form, "txtG2", 3); Set(form, "txtT1", 90); Set(form, "txtT3", 10); Set(form, "txtDQ", 0);
                double q = double.Parse(Calculate(form, "button2", "txtQ", boxes));
                Assert.True(q > 0);
                Assert.NotEqual("", form.Controls["txtdPHot"].Text);
                Assert.True(form.Controls["btnSave"].Enabled);

                Set(form, "txtG2", 6);
                double q2 = double.Parse(Calculate(form, "button2", "txtQ", boxes));
                Assert.True(q2 > q);

                Form10 again = Prepare<Form10>();
                again.LoadReport((CheckForReport)Report(form));
                again.Autorized = false;
                again.Show();
                Assert.Equal(6, double.Parse(again.Controls["txtG2"].Text), 6);
                Assert.Equal(q2, double.Parse(Calculate(again, "button2", "txtQ", boxes)), 3);
                // Print and export stay closed to an unregistered copy.
                Assert.False(again.Controls["btnSave"].Enabled);
            }
        }

        [Fact]
        public void PerformanceCheckRefusesAnInletAbove200()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Form10 form = Prepare<Form10>();
                form.Show();
                Set(form, "txtT1", 250);
                ((Button)form.Controls["button2"]).PerformClick();
                Application.DoEvents();
                Assert.Contains(boxes.Texts, t => t.Contains("200"));
                Assert.Equal("", form.Controls["txtQ"].Text);
                Assert.False(form.Controls["btnSave"].Enabled);
            }
        }

        [Fact]
        public void RatingForANewLoadGivesTheSurfaceMarginAndFillsFromItsReport()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Form16 form = Prepare<Form16>();
                form.Show();
                Set(form, "txtQ", 100); Set(form, "txtT1", 90); Set(form, "txtT2", 70); Set(form, "txtT3", 10); Set(form, "txtT4", 60);
                double margin = double.Parse(Calculate(form, "button2", "txtDQ", boxes));
                Set(form, "txtQ", 200);
                double margin2 = double.Parse(Calculate(form, "button2", "txtDQ", boxes));
                Assert.True(margin2 < margin);

                Set(form, "txtT2", 95);
                ((Button)form.Controls["button2"]).PerformClick();
                Application.DoEvents();
                Assert.Single(boxes.Texts);

                Form16 again = Prepare<Form16>();
                again.LoadReport((CheckForReportPlus)Report(form));
                again.Show();
                Assert.Equal(200, double.Parse(again.Controls["txtQ"].Text), 3);
            }
        }

        [Fact]
        public void CondensationCheckOfSteamWaterFollowsTheSteamFlowAndFillsFromItsReport()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Form5 form = Prepare<Form5>();
                form.Show();
                ((CheckBox)form.Controls["checkBox1"]).Checked = true;
                Set(form, "txtP", 3); Set(form, "txtXin", 1); Set(form, "txtG1", 0.03); Set(form, "txtG2", 2); Set(form, "txtT3", 10); Set(form, "txtDQ", 0);
                double q = double.Parse(Calculate(form, "button2", "txtQ", boxes));
                Assert.True(q > 0);
                Assert.NotEqual("", form.Controls["txtXout"].Text);
                Set(form, "txtG1", 0.05);
                Assert.NotEqual(q, double.Parse(Calculate(form, "button2", "txtQ", boxes)));

                Set(form, "txtXin", 1.5);
                ((Button)form.Controls["button2"]).PerformClick();
                Application.DoEvents();
                Assert.Single(boxes.Texts);

                Form5 again = Prepare<Form5>();
                // AirCheckForReport and Form5.LoadReport are internal to the program.
                MyReport report = (MyReport)Report(form);
                Assert.True(report.IsAirCheckFor);
                again.GetType().GetMethod("LoadReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(again, new object[] { report });
                again.Show();
                Assert.True(((CheckBox)again.Controls["checkBox1"]).Checked);
                Assert.Equal(3, double.Parse(again.Controls["txtP"].Text), 3);
            }
        }

        [Fact]
        public void TwoStageCheckOfSeparateStagesFollowsTheTapWaterFlowAndFillsFromItsReport()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Form17 form = Prepare<Form17>();
                form.Show();
                Set(form, "txtT1", 70); Set(form, "txtG1", 8); Set(form, "txtGco", 0); Set(form, "txtTco", 41);
                Set(form, "txtB1", 5); Set(form, "txtGgvs", 4); Set(form, "txtX1", 0); Set(form, "txtX2", 0);
                string details = Calculate(form, "button1", "txtDetails", boxes);
                Assert.Contains("Q1 = ", details);
                Assert.True(form.Controls["btnCRM"].Enabled);
                Set(form, "txtGgvs", 8);
                Assert.NotEqual(details, Calculate(form, "button1", "txtDetails", boxes));

                Set(form, "txtB1", 80);
                ((Button)form.Controls["button1"]).PerformClick();
                Application.DoEvents();
                Assert.Single(boxes.Texts);

                TwoStepReport report = (TwoStepReport)Report(form);
                Assert.True(report.IsTwoStepCheck);
                Form17 again = Prepare<Form17>();
                again.LoadFromReport(report);
                again.Show();
                Assert.Equal(8, double.Parse(again.Controls["txtGgvs"].Text), 6);
            }
        }
    }
}
