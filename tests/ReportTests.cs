using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LanguageSwitcher;
using Xunit;

namespace HotExchager_Solver.Tests
{
    [CollectionDefinition("ReportTests", DisableParallelization = true)]
    public class ReportTestsCollection { }

    /// <summary>
    /// Saved reports: Form13 saves into the reports folder, FormOpenCalculates lists, filters and
    /// deletes them, FormSendCalculates sends one. The program keeps its files under ApplicationData,
    /// which Mono takes from XDG_CONFIG_HOME, so each test points that at a temporary folder; message
    /// boxes are answered by a timer. Run with MONO_IOMAP=all like the program. The folders are set
    /// for the whole process, so these tests run alone.
    /// </summary>
    [Collection("ReportTests")]
    public class ReportTests : IDisposable
    {
        private readonly string appData = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string oldDirectory = Environment.CurrentDirectory;
        private readonly LangSwitcher ls = new LangSwitcher(0);

        public ReportTests()
        {
            Directory.CreateDirectory(appData);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (form is Form13 || form is FormOpenCalculates || form is FormSendCalculates)
                    form.Dispose();
            Environment.CurrentDirectory = oldDirectory;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            Directory.Delete(appData, true);
        }

        private string ReportsFolder { get { return Path.Combine(appData, "SolvotroReports"); } }

        /// <summary>Answers every message box with the given button and keeps the captions.</summary>
        private sealed class MessageBoxes : IDisposable
        {
            public readonly List<string> Captions = new List<string>();
            private readonly Timer timer = new Timer { Interval = 50 };

            public MessageBoxes(DialogResult answer)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                        {
                            Captions.Add(form.Text);
                            form.DialogResult = answer;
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

        /// <summary>Form13 as the result windows open it: the report to save set before it loads.</summary>
        private Form13 ShowForm13(string property, MyReport report, string name)
        {
            Form13 form = new Form13();
            form.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, report);
            if (report is ConstractReport)
                form.GetType().GetProperty("PrintReport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, report);
            form.Show();
            Find<TextBox>(form, "textBoxCompany").Text = "Teploset";
            Find<TextBox>(form, "textBoxObject").Text = "Kotelnaya 1";
            Find<TextBox>(form, "textBoxNameCalculate").Text = name;
            Find<TextBox>(form, "textBoxAutor").Text = "Ivanov";
            return form;
        }

        private void Save(string property, MyReport report, string name)
        {
            Form13 form = ShowForm13(property, report, name);
            using (new MessageBoxes(DialogResult.OK))
                Find<Button>(form, "buttonSave").PerformClick();
            form.Close();
        }

        private void SaveDesignReport(string name)
        {
            ConstractReport report = new ConstractReport();
            report.ReportType = 0;
            report.Solution = "HH 04-16/25";
            report.DataLength = new DataTable("Length");
            Save("SaveReport", report, name);
        }

        private void SaveTwoStepReport(string name)
        {
            TwoStepReport report = new TwoStepReport();
            report.ReportType = 2;
            report.ReportDataTable.Rows[0]["SolutionI"] = "HH 14-10/16";
            report.ReportDataTable.Rows[0]["SolutionII"] = "HH 14-16/16";
            Save("TwoReport", report, name);
        }

        /// <summary>FormOpenCalculates reads prices.dat from the current folder, Huffman coded as the program ships it.</summary>
        private FormOpenCalculates ShowOpenForm()
        {
            DataTable prices = new DataTable("Prices");
            prices.Columns.Add("Name", typeof(string));
            prices.Columns.Add("Price", typeof(double));
            prices.Rows.Add("HH 04", 100.0);
            MemoryStream xml = new MemoryStream();
            prices.WriteXml(xml, XmlWriteMode.WriteSchema);
            byte[] data = xml.ToArray(), coded;
            new HaffmanDotNet.CThreadHaffman().Encode(ref data, out coded);
            File.WriteAllBytes(Path.Combine(appData, "prices.dat"), coded);
            Environment.CurrentDirectory = appData;

            FormOpenCalculates form = new FormOpenCalculates();
            form.Show();
            return form;
        }

        private static List<string> Names(FormOpenCalculates form)
        {
            return Find<ListView>(form, "listViewOpen").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
        }

        [Fact]
        public void SavedReportsAreListedAndFilteredByNameAndType()
        {
            SaveDesignReport("Teplovoy punkt");
            SaveTwoStepReport("GVS shkola");

            string saved = Path.Combine(ReportsFolder, "Teplovoy punkt");
            Assert.True(File.Exists(saved + ".xml"));
            Assert.Equal("Teplovoy punkt", File.ReadAllLines(saved + ".bin")[0]);
            string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(saved + ".pdf"));
            Assert.StartsWith("%PDF", pdf);
            Assert.Contains("HH 04-16/25", pdf);

            FormOpenCalculates open = ShowOpenForm();
            Assert.Equal(new[] { "GVS shkola", "Teplovoy punkt" }, Names(open).OrderBy(n => n));

            // The Cyrillic filter finds the Latin name through its transliteration.
            Find<TextBox>(open, "textBoxFilterNameCalculate").Text = "Тепловой";
            Assert.Equal(new[] { "Teplovoy punkt" }, Names(open));

            Find<TextBox>(open, "textBoxFilterNameCalculate").Text = "";
            ComboBox type = Find<ComboBox>(open, "comboBoxFilterTypeCalculation");
            type.SelectedIndex = type.Items.IndexOf(ls.Translate("FormOpen", "2х ступенчатая схема ГВС"));
            Assert.Equal(new[] { "GVS shkola" }, Names(open));
        }

        [Fact]
        public void SavingWithoutANameShowsTheMessageAndWritesNothing()
        {
            Form13 form = ShowForm13("SaveReport", new ConstractReport(), "");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Find<Button>(form, "buttonSave").PerformClick();
                Assert.Equal(new[] { ls.Translate("err", "Ошибка ввода данных") }, boxes.Captions);
            }
            Assert.Equal(ls.Translate("err", "Название отчета задано некорректно"),
                         typeof(Form13).GetProperty("Error", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
            Assert.False(Directory.Exists(ReportsFolder) && Directory.GetFiles(ReportsFolder).Length > 0);
        }

        [Fact]
        public void DeleteRemovesTheCalculationFiles()
        {
            SaveDesignReport("Udalit");
            FormOpenCalculates open = ShowOpenForm();
            Find<ListView>(open, "listViewOpen").Items[0].Selected = true;
            using (new MessageBoxes(DialogResult.OK))
                Find<Button>(open, "buttonDelete").PerformClick();

            Assert.Empty(Names(open));
            Assert.Empty(Directory.GetFiles(ReportsFolder));
        }

        [Fact]
        public void SendAsksForTheUserOnceAndStoresTheMessage()
        {
            string outbox = Path.Combine(appData, "outbox");
            Environment.SetEnvironmentVariable(WebRegSvc.RegistrationService.OutboxVariable, outbox);
            try
            {
                FormSendCalculates send = new FormSendCalculates("Teplovoy punkt", "Тип расчета: Стандартный расчет");
                send.Show();
                Find<TextBox>(send, "textBoxFullName").Text = "Ivanov Ivan";
                Find<TextBox>(send, "textBoxEmail").Text = "ivanov@example.org";
                using (new MessageBoxes(DialogResult.OK))
                    Find<Button>(send, "buttonSend").PerformClick();

                string message = File.ReadAllText(Directory.GetFiles(outbox).Single());
                Assert.Contains("ivanov@example.org", message);
                Assert.Contains("Тип расчета: Стандартный расчет", message);

                // The second send takes the stored user and shows no entry fields.
                FormSendCalculates again = new FormSendCalculates("GVS shkola", "second");
                again.Show();
                Assert.Empty(again.Controls.Find("textBoxEmail", true));
                using (new MessageBoxes(DialogResult.OK))
                    Find<Button>(again, "buttonSend").PerformClick();
                string second = Directory.GetFiles(outbox).Select(f => File.ReadAllText(f)).Single(m => m.Contains("second"));
                Assert.Contains("Ivanov Ivan", second);
                Assert.Contains("ivanov@example.org", second);
            }
            finally
            {
                Environment.SetEnvironmentVariable(WebRegSvc.RegistrationService.OutboxVariable, null);
            }
        }
    }
}
