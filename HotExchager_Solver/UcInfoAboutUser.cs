/*
 * Collects a user's full name and email in two text boxes and exposes them as read-only properties
 * that update on every text change. Email holds only an address that MailAddress parses, otherwise
 * an empty string. The name box accepts only letters, space and backspace as typed keys.
 */
using System.Windows.Forms;
using System.Net.Mail;
using System;
using LanguageSwitcher;

namespace HotExchager_Solver
{
    public partial class UcInfoAboutUser : UserControl
    {
        public string Fullname { get; private set; } = string.Empty;
        public string Email { get; private set; } = string.Empty;

        private LanguageSwitcher.LangSwitcher m_languageSwitcher = new LanguageSwitcher.LangSwitcher(3);

        public UcInfoAboutUser()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that Name and the child controls are already set
            // when passed in.
            m_languageSwitcher.Translate(Name, Controls);
        }

        private void textBoxFullName_TextChanged(object sender, EventArgs e)
        {
            Fullname = textBoxFullName.Text;
        }

        private void textBoxEmail_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MailAddress address = new MailAddress(textBoxEmail.Text);
                Email = address.Address;
            }
            catch
            {
                Email = string.Empty;
            }
        }

        private void textBoxFullName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Space)
            {
                e.Handled = false;
                return;
            }
            // Any other non-letter key, such as '7' or '-', is marked handled and never reaches
            // the box.
            if (!char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
