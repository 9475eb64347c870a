/*
 * Fixed-size notice dialog centred on its parent: three labels stacked 36 pixels apart above one
 * OK button, which closes it with DialogResult.OK and, as the AcceptButton, also answers Enter;
 * the caption comes from the language switcher.
 */
using System.Windows.Forms;

namespace HotExchager_Solver
{
    /// <summary>
    /// Explains what "allow the program to change the input data" does in the two-stage
    /// calculation (Form11.AllowIncreaseG1 and the circulation branch of its calculate button).
    /// </summary>
    public class frmGVS2notify : SolvotroOfflineForm
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Button button1;

        public frmGVS2notify()
        {
            InitializeComponent();
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("CompanyName");
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(460, 30);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(460, 30);
            this.label2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(460, 30);
            this.label3.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(397, 122);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 3;
            this.button1.Text = "OK";
            // 
            // frmGVS2notify
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(484, 157);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGVS2notify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
