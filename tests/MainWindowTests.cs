using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanguageSwitcher;
using Xunit;

namespace HotExchager_Solver.Tests
{
    /// <summary>
    /// The main window (its job buttons, the shared prices and the registration result it hands
    /// on) and the registration window.
    /// </summary>
    public class MainWindowTests
    {
        static readonly LangSwitcher ls = new LangSwitcher(0);

        static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            return null;
        }

        static frmMain OpenMain()
        {
            // prices.dat is read from the current directory, as FormOpenCalculates reads it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return new frmMain();
        }

        [Fact]
        public void MainWindowShowsTheTenJobsWithPicturesAndDescriptions()
        {
            frmMain main = OpenMain();
            Assert.Equal(ls.GetValue("frmMain_caption"), main.Text);
            string[] jobs = { "button1", "button2", "button9", "button4", "button3", "button11", "button13", "button7", "button5", "button8" };
            Assert.Equal(jobs.OrderBy(s => s), main.Controls.OfType<Button>().Select(b => b.Name).OrderBy(s => s));
            foreach (string job in jobs)
            {
                Button button = (Button)main.Controls[job];
                Assert.Equal(ls.GetValue("frmMain_" + job), button.Text);
                Assert.NotNull(button.Image);
                Assert.Equal(ls.GetValue("frmMain_label3_" + job), main.Controls["label3_" + job].Text);
            }
            Assert.Equal(ls.GetValue("frmMain_txtContactInfo"), main.Controls["txtContactInfo"].Text);
            Assert.Equal(ls.GetValue("frmMain_linkLabel1"), main.Controls["linkLabel1"].Text);

            DataTable prices = main.dtPrices;
            Assert.NotNull(prices);
            foreach (string column in new[] { "Assortment", "Price", "typecurrency", "mass", "deliveryWeeks" })
                Assert.True(prices.Columns.Contains(column), column);
            main.Dispose();
        }

        /// <summary>
        /// Until registration passes, a job form opened from the main window is not authorized; it
        /// gets the main window's prices.
        /// </summary>
        [Fact]
        public void JobFormFromTheMainWindowIsUnregisteredAndSharesThePrices()
        {
            frmMain main = OpenMain();
            Assert.False(main.Autorized);
            Button button = (Button)main.Controls["button4"];
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            Form11 job = Application.OpenForms.OfType<Form11>().Last();
            Assert.False(job.Autorized);
            Assert.Same(main.dtPrices, job.dtPrices);
            job.Close();
            main.Dispose();
        }

        [Fact]
        public void RegistrationRefusesAMadeUpKey()
        {
            FormReg reg = new FormReg();
            reg.Show();
            ((RadioButton)Field(reg, "radioButtonHaveKey")).Checked = true;
            ((Button)Field(reg, "nextButton")).PerformClick();
            TextBox key = (TextBox)Field(reg, "textBoxKey");
            key.Text = "Q7ZK-made-up-key";
            ((Button)Field(reg, "nextButton")).PerformClick();
            Assert.Equal(new LangSwitcher(3).GetValue("reg_Введенный ключ неверен"), key.Text);
            Assert.False(reg.m_autorized);
            Assert.False(reg.m_completed);
            reg.Close();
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
            ((RadioButton)Field(reg, "radioButtonNoKeyButReg")).Checked = true;
            ((Button)Field(reg, "nextButton")).PerformClick();
            ((TextBox)Field(reg, "firstNameTextBox")).Text = "Иван";
            ((TextBox)Field(reg, "lastNameTextBox")).Text = "Петров";
            ((TextBox)Field(reg, "companyNameTextBox")).Text = "Тестовая организация";
            ((ComboBox)Field(reg, "countryNameComboBox")).SelectedIndex = 1;
            ((TextBox)Field(reg, "addressTextBox")).Text = "г. Город, ул. Примерная, 1";
            ((TextBox)Field(reg, "emailTextBox")).Text = "user@example.org";

            // The message box runs its own loop; this timer of the same thread reads and closes it.
            string shown = null;
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != reg && !f.InvokeRequired).ToArray())
                {
                    shown = (string)Field(f, "msgbox_text");
                    f.Close();
                }
            };
            closer.Start();
            ((Button)Field(reg, "regButton")).PerformClick();
            closer.Stop();

            Assert.False(reg.m_autorized);
            Assert.Contains(shown, new[] { reg3.GetValue("reg_Ошибка регистрации."), reg3.GetValue("reg_Отсутствует интернет соединение.") });
            reg.Close();
        }
    }
}
