using System.Linq;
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
            Fill(reg, "radioButtonHaveKey", true);
            Click(reg, "nextButton");
            Fill(reg, "textBoxKey", "Q7ZK-made-up-key");
            Click(reg, "nextButton");
            Assert.Equal(new LangSwitcher(3).GetValue("reg_Введенный ключ неверен"), Find<TextBox>(reg, "textBoxKey").Text);
            Assert.False(reg.m_autorized || reg.m_completed);
        }

        /// <summary>
        /// Registration through the maker's server is refused with its message: the stand-in
        /// server never registers (and without a network the form refuses before asking it).
        /// </summary>
        [Fact]
        public void RegistrationThroughTheServerIsRefused()
        {
            LangSwitcher reg3 = new LangSwitcher(3);
            FormReg reg = new FormReg();
            reg.Show();
            Fill(reg, "radioButtonNoKeyButReg", true);
            Click(reg, "nextButton");
            Fill(reg, "firstNameTextBox", "Иван", "lastNameTextBox", "Петров", "companyNameTextBox", "Тестовая организация",
                "countryNameComboBox", 1, "addressTextBox", "г. Город, ул. Примерная, 1", "emailTextBox", "user@example.org");
            Click(reg, "regButton");
            Assert.False(reg.m_autorized);
            Assert.Contains(Assert.Single(Boxes), new[] { ": " + reg3.GetValue("reg_Ошибка регистрации."), ": " + reg3.GetValue("reg_Отсутствует интернет соединение.") });
        }
    }
}
