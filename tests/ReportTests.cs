using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// Saved reports: Form13 saves into the reports folder, FormOpenCalculates lists, filters and
    /// deletes them, FormSendCalculates sends one. The program keeps its files under ApplicationData,
    /// which lies in the test's temporary folder. Run with MONO_IOMAP=all like the program.
    /// </summary>
    public class ReportTests : TestBase
    {
        private string ReportsFolder { get { return Path.Combine(Home, "SolvotroReports"); } }

        /// <summary>Form13 as the result windows open it: the report to save set before it loads.</summary>
        private Form13 ShowForm13(string property, MyReport report, string name)
        {
            Form13 form = new Form13();
            form.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, report);
            if (report is ConstractReport)
                form.GetType().GetProperty("PrintReport", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, report);
            form.Show();
            Fill(form, "textBoxCompany", "Teploset", "textBoxObject", "Kotelnaya 1", "textBoxNameCalculate", name, "textBoxAutor", "Ivanov");
            return form;
        }

        private void Save(string property, MyReport report, string name)
        {
            Form13 form = ShowForm13(property, report, name);
            Click(form, "buttonSave");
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

        /// <summary>FormOpenCalculates reads prices.dat from the program's folder.</summary>
        private static FormOpenCalculates ShowOpenForm()
        {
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
            // A folder whose files are no saved calculations lists nothing, and the filters still load.
            Directory.CreateDirectory(ReportsFolder);
            File.WriteAllText(Path.Combine(ReportsFolder, "notes.txt"), "");
            FormOpenCalculates empty = ShowOpenForm();
            Assert.Empty(Names(empty));
            Assert.Equal(0, Find<ComboBox>(empty, "comboBoxFilterTypeCalculation").SelectedIndex);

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
            // A bracket in a filter is searched as text.
            Find<TextBox>(open, "textBoxFilterNameCalculate").Text = "punkt (";
            Assert.Empty(Names(open));
            Find<TextBox>(open, "textBoxFilterNameCalculate").Text = "";
            Find<TextBox>(open, "textBoxFilterAutor").Text = "Ivanov [";
            Assert.Empty(Names(open));

            Find<TextBox>(open, "textBoxFilterAutor").Text = "";
            Find<TextBox>(open, "textBoxFilterNameCalculate").Text = "";
            ComboBox type = Find<ComboBox>(open, "comboBoxFilterTypeCalculation");
            type.SelectedIndex = type.Items.IndexOf(ls.Translate("FormOpen", "2х ступенчатая схема ГВС"));
            Assert.Equal(new[] { "GVS shkola" }, Names(open));
        }

        [Fact]
        public void SavingWithoutANameShowsTheMessageAndWritesNothing()
        {
            Form13 form = ShowForm13("SaveReport", new ConstractReport(), "");
            Click(form, "buttonSave");
            Assert.StartsWith(ls.Translate("err", "Ошибка ввода данных") + ": ", Assert.Single(Boxes));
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
            Click(open, "buttonDelete");

            Assert.Empty(Names(open));
            Assert.Empty(Directory.GetFiles(ReportsFolder));
        }

        /// <summary>
        /// Clicks the button that shows Form13 or FormSendCalculates as a dialog; a timer fills the
        /// dialog and saves, prints and sends from Form13, then closes it, or sends from FormSendCalculates.
        /// </summary>
        private static void Report(Form window, string button)
        {
            List<Form> done = new List<Form>();
            Timer driver = new Timer { Interval = 100 };
            driver.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f is Form13 || f is FormSendCalculates) && !done.Contains(f));
                if (form == null)
                    return;
                done.Add(form);
                form.BeginInvoke((Action)(() =>
                {
                    if (form is FormSendCalculates)
                    {
                        if (form.Controls.Find("textBoxEmail", true).Length > 0)
                            Fill(form, "textBoxFullName", "Ivanov Ivan", "textBoxEmail", "ivanov@example.org");
                        Click(form, "buttonSend");
                        return;
                    }
                    Fill(form, "textBoxCompany", "Teploset", "textBoxObject", "Kotelnaya 1", "textBoxNameCalculate", window.Name, "textBoxAutor", "Ivanov");
                    Click(form, "buttonSave");
                    Click(form, "buttonPrint");
                    Click(form, "buttonSendToSolvotro");
                    form.Close();
                }));
            };
            driver.Start();
            Click(window, button);
            driver.Dispose();
        }

        /// <summary>
        /// Run by ReportsLeaveTheProgramRunningAfterACollection in a process of its own: reports of a
        /// design (0.5 Gcal/h, hot water 85 → 75 °C, in the form's Gcal/h and t/h) and of a two-stage
        /// scheme are saved, printed and sent, the design one once more from «Открыть»; then a collection.
        /// </summary>
        private void SaveSendAndCollect()
        {
            Form1 design = Open<Form1>();
            Fill(design, "txtQ", "0.5", "txtT1", "85", "txtT2", "75", "txtT3", "10", "txtT4", "60", "txtDPHot", "50", "txtDPCold", "50");
            Click(design, "btnSearch");
            Form11 twoStage = Open<Form11>();
            Fill(twoStage, "txtT1", 70, "txtG", 10, "txtGco", 0, "txtB1", 5, "txtT3", 60, "txtGgvs", 5, "checkAllowChange", false, "checkBox1", true);
            Click(twoStage, "button2");
            for (int i = 0; i < 5; i++)     // the order of finalizers varies: an undisposed Form13 aborts about every second time
            {
                Report(Application.OpenForms.OfType<Form9>().Single(), "button4");
                Report(Application.OpenForms.OfType<frmGVS>().Single(), "button1");
            }
            FormOpenCalculates open = ShowOpenForm();
            Find<ListView>(open, "listViewOpen").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Form9").Selected = true;
            Report(open, "buttonSendToSolvotro");
            GC.Collect();
            GC.WaitForPendingFinalizers();

            IEnumerable<string> sent = Directory.GetFiles(Path.Combine(Home, "SolvotroOutbox")).Select(File.ReadAllText);
            Assert.Equal(6, sent.Count(m => m.Contains("Мощность: 0.5 Гкал/ч") && m.Contains("Массовый расход: 49.88 т/ч")));     // 5 from Form13, 1 from «Открыть»
        }

        /// <summary>
        /// The result windows read the exchanger pictures from HexImages beside the running exe, so
        /// SaveSendAndCollect runs in a child mono process whose exe, a small host built here, lies
        /// in this test's folder beside a copy of HexImages. A finalizer that throws ends that process.
        /// </summary>
        [Fact]
        public void ReportsLeaveTheProgramRunningAfterACollection()
        {
            string host = Path.Combine(Home, "host.exe"), bin = Path.GetDirectoryName(GetType().Assembly.Location);
            CompilerResults built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = host },
                "static class Host { [System.STAThread] static void Main(string[] a) {\n"
                + "object test = System.Activator.CreateInstance(System.Reflection.Assembly.LoadFrom(a[0]).GetType(a[1]));\n"
                + "test.GetType().GetMethod(a[2], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(test, null);\n"
                + "((System.IDisposable)test).Dispose(); } }");
            Assert.False(built.Errors.HasErrors);
            Directory.CreateDirectory(Path.Combine(Home, "HexImages"));
            File.Copy(Path.Combine(bin, "HexImages", "Empty.jpg"), Path.Combine(Home, "HexImages", "Empty.jpg"));
            string args = string.Join(" ", new[] { host, GetType().Assembly.Location, GetType().FullName, "SaveSendAndCollect" }.Select(a => "\"" + a + "\""));
            ProcessStartInfo start = new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardError = true };
            start.EnvironmentVariables["MONO_PATH"] = bin;     // the program and the test's assemblies
            using (Process child = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> error = child.StandardError.ReadToEndAsync();
                if (!child.WaitForExit(180000))
                    child.Kill();
                child.WaitForExit();
                Assert.True(child.ExitCode == 0, error.Result);
            }
        }

        [Fact]
        public void ASavedReportIsSentFromAnyWorkingFolderWithThePowerInItsUnit()
        {
            ConstractReport report = new ConstractReport();
            report.ReportType = 0;
            report.Solution = "HH 04-16/25";
            report.DataLength = new DataTable("Length");
            report.Q = 0.004;
            report.GuidQ = new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a");     // MW
            Save("SaveReport", report, "Malaya nagruzka");

            // A file dialog has left another working folder, without prices.dat.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Home, "import")).FullName;
            FormOpenCalculates open = ShowOpenForm();
            Find<ListView>(open, "listViewOpen").Items[0].Selected = true;
            Report(open, "buttonSendToSolvotro");
            string message = File.ReadAllText(Directory.GetFiles(Path.Combine(Home, "SolvotroOutbox")).Single());
            Assert.Contains("Мощность: 0.004 МВт", message);
        }

        [Fact]
        public void SendAsksForTheUserOnceAndStoresTheMessage()
        {
            FormSendCalculates send = new FormSendCalculates("Teplovoy punkt", "Тип расчета: Стандартный расчет");
            send.Show();
            Fill(send, "textBoxFullName", "Ivanov Ivan", "textBoxEmail", "ivanov@example.org");
            Click(send, "buttonSend");
            string outbox = Path.Combine(Home, "SolvotroOutbox");     // the stand-in's default folder in ApplicationData
            string message = File.ReadAllText(Directory.GetFiles(outbox).Single());
            Assert.Contains("ivanov@example.org", message);
            Assert.Contains("Тип расчета: Стандартный расчет", message);

            // The second send takes the stored user and shows no entry fields.
            FormSendCalculates again = new FormSendCalculates("GVS shkola", "second");
            again.Show();
            Assert.Empty(again.Controls.Find("textBoxEmail", true));
            Click(again, "buttonSend");
            string second = Directory.GetFiles(outbox).Select(f => File.ReadAllText(f)).Single(m => m.Contains("second"));
            Assert.Contains("Ivanov Ivan", second);
            Assert.Contains("ivanov@example.org", second);
        }
    }
}
