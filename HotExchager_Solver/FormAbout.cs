/*
 * Builds a fixed-size about dialog whose labels and text boxes start empty and get their texts by
 * control name from the language switcher. AddText positions each control and turns text boxes
 * into read-only, borderless, untabbable multi-line fields.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HotExchager_Solver
{
    /// <summary>
    /// About window: the company contacts, the support phone lines and the e-mail addresses
    /// (FormAbout_* texts).
    /// </summary>
    public class FormAbout : SolvotroOfflineForm
    {
        public FormAbout()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since texts are matched to the controls it added.
            m_languageSwitcher.Translate("FormAbout", this.Controls);
            this.Text = m_languageSwitcher.GetValue("frmMain_button8");
        }

        private void AddText(Control control, string name, int x, int y, int width, int height)
        {
            control.Name = name;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            TextBox textBox = control as TextBox;
            if (textBox != null)
            {
                textBox.Multiline = true;
                textBox.ReadOnly = true;
                textBox.BorderStyle = BorderStyle.None;
                textBox.TabStop = false;
            }
            this.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            AddText(new TextBox(), "txtContactInfo", 12, 12, 460, 48);
            AddText(new Label(), "labelTitleMainPhone", 12, 72, 460, 18);
            AddText(new Label(), "labelFreePhone", 12, 92, 460, 18);
            AddText(new TextBox(), "textBoxAddNumber1", 12, 116, 150, 64);
            AddText(new TextBox(), "textBoxAddNumber2", 167, 116, 150, 64);
            AddText(new TextBox(), "textBoxAddNumber3", 322, 116, 150, 64);
            AddText(new Label(), "labelEmail", 12, 192, 460, 18);
            AddText(new TextBox(), "textBoxScEmail", 12, 214, 225, 48);
            AddText(new TextBox(), "textBoxOfficeEmail", 247, 214, 225, 48);
            AddText(new TextBox(), "textBoxServiceEmail", 12, 268, 225, 48);
            AddText(new TextBox(), "textBoxComplainEmail", 247, 268, 225, 48);
            this.ClientSize = new Size(484, 328);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
