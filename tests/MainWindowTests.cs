using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using LanguageSwitcher;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The main window (its job buttons, the shared prices and the registration result it hands
    /// on) and the registration window.
    /// </summary>
    public class MainWindowTests : TestBase
    {
        /// <summary>
        /// Ten job buttons with texts, pictures and descriptions; until registration passes, a job
        /// form opened from it is not authorized and gets its prices.
        /// </summary>
        [Fact]
        public void MainWindowOpensItsJobsWithItsPricesAndRegistration()
        {
            frmMain main = new frmMain();
            Assert.Equal(ls.GetValue("frmMain_caption"), main.Text);
            string[] jobs = { "button1", "button2", "button9", "button4", "button3", "button11", "button13", "button7", "button5", "button8" };
            Assert.Equal(jobs.OrderBy(s => s), main.Controls.OfType<Button>().Select(b => b.Name).OrderBy(s => s));
            foreach (string job in jobs)
            {
                Assert.Equal(ls.GetValue("frmMain_" + job), main.Controls[job].Text);
                Assert.NotNull(((Button)main.Controls[job]).Image);
                Assert.Equal(ls.GetValue("frmMain_label3_" + job), main.Controls["label3_" + job].Text);
            }
            Assert.Equal(ls.GetValue("frmMain_txtContactInfo"), main.Controls["txtContactInfo"].Text);
            Assert.True(main.dtPrices.Columns.Contains("Price"));
            Assert.False(main.Autorized);
            Form11 job11 = OpenFromMain<Form11>(main, "button4");
            Assert.False(job11.Autorized);
            Assert.Same(main.dtPrices, job11.dtPrices);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void RegistrationRefusesAMadeUpKey()
        {
            FormReg reg = new FormReg();
            reg.Show();
            // the greeting names the company
            Assert.Contains(ls.Translate("reg", "Здравствуйте! Вас приветствует расчетная программа компании ") + ls.GetValue("CompanyName"), ((Label)Field(reg, "labelInfo")).Text);
            Fill(reg, "radioButtonHaveKey", true);
            Click(reg, "nextButton");
            Fill(reg, "textBoxKey", "Q7ZK-made-up-key");
            Click(reg, "nextButton");
            Assert.Equal(new LangSwitcher(3).GetValue("reg_Введенный ключ неверен"), Find<TextBox>(reg, "textBoxKey").Text);
            Assert.False(reg.m_autorized || reg.m_completed);
        }

        /// <summary>Asks the maker's server for a registration: the stand-in server refuses it.</summary>
        private static void RegisterThroughTheServer(FormReg reg)
        {
            Fill(reg, "radioButtonNoKeyButReg", true);
            Click(reg, "nextButton");
            Fill(reg, "firstNameTextBox", "Иван", "lastNameTextBox", "Петров", "companyNameTextBox", "Тестовая организация",
                "countryNameComboBox", 1, "addressTextBox", "г. Город, ул. Примерная, 1", "emailTextBox", "user@example.org");
            Click(reg, "regButton");
        }

        /// <summary>
        /// Registration through the maker's server is refused with its message (without a
        /// network the form refuses before asking the server).
        /// </summary>
        [Fact]
        public void RegistrationThroughTheServerIsRefused()
        {
            FormReg reg = new FormReg();
            reg.Show();
            RegisterThroughTheServer(reg);
            Assert.False(reg.m_autorized);
            string message = NetworkInterface.GetIsNetworkAvailable() ? "reg_Ошибка регистрации." : "reg_Отсутствует интернет соединение.";
            Assert.Equal(": " + new LangSwitcher(3).GetValue(message), Assert.Single(Boxes));
        }

        /// <summary>
        /// After the registration that the main window shows first was refused, the jobs opened
        /// from it still search, but print and export stay closed.
        /// </summary>
        [Fact]
        public void RefusedRegistrationKeepsPrintAndExportClosed()
        {
            Timer refuse = new Timer { Interval = 100 };
            refuse.Tick += (s, e) =>
            {
                FormReg reg = Application.OpenForms.OfType<FormReg>().FirstOrDefault(f => f.Visible);
                if (reg == null)
                    return;
                refuse.Stop();
                RegisterThroughTheServer(reg);
                reg.Close();
            };
            refuse.Start();
            frmMain main = new frmMain();
            main.Show();
            Assert.False(main.Autorized);
            Assert.Single(Boxes);       // the refusal
            Boxes.Clear();

            Form1 design = OpenFromMain<Form1>(main, "button1");
            Fill(design, "txtQ", "500", "comboQ", 0, "txtT1", "90", "txtT2", "70", "txtT3", "10", "txtT4", "60", "txtDPHot", "50", "txtDPCold", "50", "comboDP", 0);
            Click(design, "btnSearch");
            Assert.True(Boxes.Count == 0, string.Join("; ", Boxes));
            Form9 result = Application.OpenForms.OfType<Form9>().Single();
            Assert.NotEmpty(result.Controls.OfType<ListView>().First().Items);
            Assert.False(result.Controls["button4"].Enabled);

            Form17 check = OpenFromMain<Form17>(main, "button3");
            Fill(check, "txtT1", 70, "txtG1", 8, "txtGco", 0, "txtTco", 41, "txtB1", 5, "txtGgvs", 4, "txtX1", 0, "txtX2", 0);
            Click(check, "button1");
            Assert.Contains("Q1 = ", check.Controls["txtDetails"].Text);
            Assert.False(check.Controls["btnCRM"].Enabled);
        }
    }
}
