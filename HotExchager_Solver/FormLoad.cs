/*
 * Shows a small progress dialog, centred over its owner when one is given, with the bar running
 * from 0 to steps. PerformStepProgressBar sets a position and repaints the bar at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HotExchager_Solver
{
    /// <summary>
    /// Progress window shown over its owner while a long calculation runs on the UI thread. The
    /// bar has steps + 1 positions, 0 to steps.
    /// </summary>
    public class FormLoad : SolvotroOfflineForm
    {
        private Label labelLoad;
        private ProgressBar progressBar1;

        public FormLoad(int steps, Form owner)
        {
            InitializeComponent();
            progressBar1.Maximum = steps;
            if (owner != null)
            {
                this.Owner = owner;
                this.StartPosition = FormStartPosition.Manual;
                // Centring example: an owner at Left 100 and 800 wide, with this form 340 wide,
                // gives Left 100 + 230 = 330.
                this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2, owner.Top + (owner.Height - this.Height) / 2);
            }
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("FormLoad_caption");
        }

        /// <summary>
        /// Moves the bar to position step and redraws at once, since the calculation keeps the
        /// message loop busy.
        /// </summary>
        public void PerformStepProgressBar(int step)
        {
            // Clamped because ProgressBar.Value throws outside Minimum..Maximum; −1 shows 0, and
            // steps + 5 shows steps.
            progressBar1.Value = Math.Max(progressBar1.Minimum, Math.Min(progressBar1.Maximum, step));
            progressBar1.Refresh();
        }

        private void InitializeComponent()
        {
            this.labelLoad = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelLoad
            // 
            this.labelLoad.AutoSize = true;
            this.labelLoad.Location = new System.Drawing.Point(12, 12);
            this.labelLoad.Name = "labelLoad";
            this.labelLoad.Size = new System.Drawing.Size(200, 13);
            this.labelLoad.TabIndex = 0;
            this.labelLoad.Text = "Идет расчет. Пожалуйста подождите.";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 36);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 20);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 1;
            // 
            // FormLoad
            // 
            this.ClientSize = new System.Drawing.Size(324, 68);
            this.Controls.Add(this.labelLoad);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoad";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
