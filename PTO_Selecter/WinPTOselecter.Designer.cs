namespace PTO_Selecter
{
    partial class WinPTOselecter
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCountChecker = new System.Windows.Forms.Label();
            this.txtFrameId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtProc = new System.Windows.Forms.TextBox();
            this.txtCheckCount = new System.Windows.Forms.TextBox();
            this.cmbGeometry = new System.Windows.Forms.ComboBox();
            this.comboTinkered = new System.Windows.Forms.ComboBox();
            this.textBoxP = new System.Windows.Forms.TextBox();
            this.labelLHot = new System.Windows.Forms.Label();
            this.textBoxHardCold = new System.Windows.Forms.TextBox();
            this.labelMHot = new System.Windows.Forms.Label();
            this.labelMCold = new System.Windows.Forms.Label();
            this.textBoxHardHot = new System.Windows.Forms.TextBox();
            this.textBoxSoftCold = new System.Windows.Forms.TextBox();
            this.labelOpeningBracket = new System.Windows.Forms.Label();
            this.labelLCold = new System.Windows.Forms.Label();
            this.textBoxSoftHot = new System.Windows.Forms.TextBox();
            this.comboBoxPassNumber = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblCountChecker
            // 
            this.lblCountChecker.AutoSize = true;
            this.lblCountChecker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(204)));
            this.lblCountChecker.ForeColor = System.Drawing.Color.Red;
            this.lblCountChecker.Location = new System.Drawing.Point(500, 14);
            this.lblCountChecker.Name = "lblCountChecker";
            this.lblCountChecker.Size = new System.Drawing.Size(11, 13);
            this.lblCountChecker.TabIndex = 262;
            this.lblCountChecker.Text = "!";
            // 
            // txtFrameId
            // 
            this.txtFrameId.Location = new System.Drawing.Point(273, 11);
            this.txtFrameId.Name = "txtFrameId";
            this.txtFrameId.ReadOnly = true;
            this.txtFrameId.Size = new System.Drawing.Size(27, 20);
            this.txtFrameId.TabIndex = 260;
            this.txtFrameId.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(261, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 259;
            this.label1.Text = "/";
            // 
            // txtProc
            // 
            this.txtProc.Location = new System.Drawing.Point(462, 11);
            this.txtProc.Name = "txtProc";
            this.txtProc.Size = new System.Drawing.Size(35, 20);
            this.txtProc.TabIndex = 258;
            this.txtProc.TextChanged += new System.EventHandler(this.txtProc_TextChanged);
            this.txtProc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // txtCheckCount
            // 
            this.txtCheckCount.Location = new System.Drawing.Point(352, 10);
            this.txtCheckCount.Name = "txtCheckCount";
            this.txtCheckCount.Size = new System.Drawing.Size(37, 20);
            this.txtCheckCount.TabIndex = 253;
            this.txtCheckCount.TextChanged += new System.EventHandler(this.txtCheckCount_TextChanged);
            this.txtCheckCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // cmbGeometry
            // 
            this.cmbGeometry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGeometry.FormattingEnabled = true;
            this.cmbGeometry.Location = new System.Drawing.Point(395, 10);
            this.cmbGeometry.Name = "cmbGeometry";
            this.cmbGeometry.Size = new System.Drawing.Size(61, 21);
            this.cmbGeometry.TabIndex = 256;
            this.cmbGeometry.TabStop = false;
            this.cmbGeometry.SelectedIndexChanged += new System.EventHandler(this.cmbGeometry_SelectedIndexChanged);
            // 
            // comboTinkered
            // 
            this.comboTinkered.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTinkered.FormattingEnabled = true;
            this.comboTinkered.Location = new System.Drawing.Point(96, 11);
            this.comboTinkered.Name = "comboTinkered";
            this.comboTinkered.Size = new System.Drawing.Size(51, 21);
            this.comboTinkered.TabIndex = 284;
            this.comboTinkered.SelectedIndexChanged += new System.EventHandler(this.comboTinkered_SelectedIndexChanged);
            // 
            // textBoxP
            // 
            this.textBoxP.Location = new System.Drawing.Point(219, 11);
            this.textBoxP.Name = "textBoxP";
            this.textBoxP.Size = new System.Drawing.Size(40, 20);
            this.textBoxP.TabIndex = 285;
            this.textBoxP.TextChanged += new System.EventHandler(this.textBoxP_TextChanged);
            this.textBoxP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // labelLHot
            // 
            this.labelLHot.AutoSize = true;
            this.labelLHot.Location = new System.Drawing.Point(597, 14);
            this.labelLHot.Name = "labelLHot";
            this.labelLHot.Size = new System.Drawing.Size(33, 13);
            this.labelLHot.TabIndex = 290;
            this.labelLHot.Text = "L ) / (";
            this.labelLHot.Visible = false;
            // 
            // textBoxHardCold
            // 
            this.textBoxHardCold.Location = new System.Drawing.Point(630, 11);
            this.textBoxHardCold.Name = "textBoxHardCold";
            this.textBoxHardCold.ReadOnly = true;
            this.textBoxHardCold.Size = new System.Drawing.Size(27, 20);
            this.textBoxHardCold.TabIndex = 291;
            this.textBoxHardCold.Visible = false;
            // 
            // labelMHot
            // 
            this.labelMHot.AutoSize = true;
            this.labelMHot.Location = new System.Drawing.Point(547, 14);
            this.labelMHot.Name = "labelMHot";
            this.labelMHot.Size = new System.Drawing.Size(25, 13);
            this.labelMHot.TabIndex = 288;
            this.labelMHot.Text = "M +";
            this.labelMHot.Visible = false;
            // 
            // labelMCold
            // 
            this.labelMCold.AutoSize = true;
            this.labelMCold.Location = new System.Drawing.Point(656, 14);
            this.labelMCold.Name = "labelMCold";
            this.labelMCold.Size = new System.Drawing.Size(25, 13);
            this.labelMCold.TabIndex = 292;
            this.labelMCold.Text = "M +";
            this.labelMCold.Visible = false;
            // 
            // textBoxHardHot
            // 
            this.textBoxHardHot.Location = new System.Drawing.Point(518, 11);
            this.textBoxHardHot.Name = "textBoxHardHot";
            this.textBoxHardHot.Size = new System.Drawing.Size(27, 20);
            this.textBoxHardHot.TabIndex = 287;
            this.textBoxHardHot.Visible = false;
            this.textBoxHardHot.TextChanged += new System.EventHandler(this.XGmGroupingChanged);
            this.textBoxHardHot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
            // 
            // textBoxSoftCold
            // 
            this.textBoxSoftCold.Location = new System.Drawing.Point(682, 11);
            this.textBoxSoftCold.Name = "textBoxSoftCold";
            this.textBoxSoftCold.ReadOnly = true;
            this.textBoxSoftCold.Size = new System.Drawing.Size(27, 20);
            this.textBoxSoftCold.TabIndex = 293;
            this.textBoxSoftCold.Visible = false;
            // 
            // labelOpeningBracket
            // 
            this.labelOpeningBracket.AutoSize = true;
            this.labelOpeningBracket.Location = new System.Drawing.Point(508, 14);
            this.labelOpeningBracket.Name = "labelOpeningBracket";
            this.labelOpeningBracket.Size = new System.Drawing.Size(10, 13);
            this.labelOpeningBracket.TabIndex = 286;
            this.labelOpeningBracket.Text = "(";
            this.labelOpeningBracket.Visible = false;
            // 
            // labelLCold
            // 
            this.labelLCold.AutoSize = true;
            this.labelLCold.Location = new System.Drawing.Point(709, 14);
            this.labelLCold.Name = "labelLCold";
            this.labelLCold.Size = new System.Drawing.Size(19, 13);
            this.labelLCold.TabIndex = 294;
            this.labelLCold.Text = "L )";
            this.labelLCold.Visible = false;
            // 
            // textBoxSoftHot
            // 
            this.textBoxSoftHot.Location = new System.Drawing.Point(571, 11);
            this.textBoxSoftHot.Name = "textBoxSoftHot";
            this.textBoxSoftHot.ReadOnly = true;
            this.textBoxSoftHot.Size = new System.Drawing.Size(27, 20);
            this.textBoxSoftHot.TabIndex = 289;
            this.textBoxSoftHot.Visible = false;
            this.textBoxSoftHot.TextChanged += new System.EventHandler(this.XGmGroupingChanged);
            // 
            // comboBoxPassNumber
            // 
            this.comboBoxPassNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPassNumber.FormattingEnabled = true;
            this.comboBoxPassNumber.Location = new System.Drawing.Point(306, 10);
            this.comboBoxPassNumber.Name = "comboBoxPassNumber";
            this.comboBoxPassNumber.Size = new System.Drawing.Size(39, 21);
            this.comboBoxPassNumber.TabIndex = 295;
            this.comboBoxPassNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxPassNumber_SelectedIndexChanged);
            // 
            // WinPTOselecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxPassNumber);
            this.Controls.Add(this.textBoxSoftHot);
            this.Controls.Add(this.labelLCold);
            this.Controls.Add(this.labelOpeningBracket);
            this.Controls.Add(this.textBoxP);
            this.Controls.Add(this.textBoxSoftCold);
            this.Controls.Add(this.comboTinkered);
            this.Controls.Add(this.textBoxHardHot);
            this.Controls.Add(this.lblCountChecker);
            this.Controls.Add(this.labelMCold);
            this.Controls.Add(this.txtFrameId);
            this.Controls.Add(this.labelMHot);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxHardCold);
            this.Controls.Add(this.txtProc);
            this.Controls.Add(this.labelLHot);
            this.Controls.Add(this.txtCheckCount);
            this.Controls.Add(this.cmbGeometry);
            this.Name = "WinPTOselecter";
            this.Size = new System.Drawing.Size(729, 41);
            this.Load += new System.EventHandler(this.WinPTOselecter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCountChecker;
        private System.Windows.Forms.TextBox txtFrameId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProc;
        private System.Windows.Forms.TextBox txtCheckCount;
        private System.Windows.Forms.ComboBox cmbGeometry;
        private System.Windows.Forms.ComboBox comboTinkered;
        private System.Windows.Forms.TextBox textBoxP;
        private System.Windows.Forms.Label labelLHot;
        private System.Windows.Forms.TextBox textBoxHardCold;
        private System.Windows.Forms.Label labelMHot;
        private System.Windows.Forms.Label labelMCold;
        private System.Windows.Forms.TextBox textBoxHardHot;
        private System.Windows.Forms.TextBox textBoxSoftCold;
        private System.Windows.Forms.Label labelOpeningBracket;
        private System.Windows.Forms.Label labelLCold;
        private System.Windows.Forms.TextBox textBoxSoftHot;
        private System.Windows.Forms.ComboBox comboBoxPassNumber;
    }
}
