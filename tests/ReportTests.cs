using System.Collections.Generic;
using System.Data;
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

        /// <summary>FormOpenCalculates reads prices.dat from the current folder.</summary>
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
