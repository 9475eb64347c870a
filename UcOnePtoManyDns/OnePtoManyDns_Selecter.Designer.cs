namespace UcOnePtoManyDns
{
    partial class OnePtoManyDns_Selecter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cmbPhe = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCurDns = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmbPhe
            // 
            this.cmbPhe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhe.FormattingEnabled = true;
            this.cmbPhe.Location = new System.Drawing.Point(37, 3);
            this.cmbPhe.Name = "cmbPhe";
            this.cmbPhe.Size = new System.Drawing.Size(94, 21);
            this.cmbPhe.TabIndex = 0;
            this.cmbPhe.SelectedIndexChanged += new System.EventHandler(this.cmbPhe_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(137, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ду";
            // 
            // cmbCurDns
            // 
            this.cmbCurDns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurDns.FormattingEnabled = true;
            this.cmbCurDns.Location = new System.Drawing.Point(163, 3);
            this.cmbCurDns.Name = "cmbCurDns";
            this.cmbCurDns.Size = new System.Drawing.Size(70, 21);
            this.cmbCurDns.TabIndex = 2;
            this.cmbCurDns.SelectedIndexChanged += new System.EventHandler(this.cmbCurDns_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(33, 13);
            this.label18.TabIndex = 255;
            this.label18.Text = "ПТО:";
            // 
            // OnePtoManyDns_Selecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbCurDns);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPhe);
            this.Name = "OnePtoManyDns_Selecter";
            this.Size = new System.Drawing.Size(240, 28);
            this.Load += new System.EventHandler(this.OnePtoManyDns_Selecter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.ComboBox cmbPhe;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cmbCurDns;
        private System.Windows.Forms.Label label18;
    }
}
