namespace MediumControl
{
    partial class MediumControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonChoose = new System.Windows.Forms.Button();
            this.textBoxMedium = new System.Windows.Forms.TextBox();
            this.textBoxPercent = new System.Windows.Forms.TextBox();
            this.labelPercent = new System.Windows.Forms.Label();
            this.contextMenuStripMediums = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelPossiblePercentages = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonChoose
            // 
            this.buttonChoose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonChoose.Location = new System.Drawing.Point(110, 4);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(33, 20);
            this.buttonChoose.TabIndex = 0;
            this.buttonChoose.Text = "...";
            this.buttonChoose.UseVisualStyleBackColor = true;
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            // 
            // textBoxMedium
            // 
            this.textBoxMedium.Location = new System.Drawing.Point(4, 4);
            this.textBoxMedium.Name = "textBoxMedium";
            this.textBoxMedium.ReadOnly = true;
            this.textBoxMedium.Size = new System.Drawing.Size(100, 20);
            this.textBoxMedium.TabIndex = 1;
            // 
            // textBoxPercent
            // 
            this.textBoxPercent.Location = new System.Drawing.Point(4, 30);
            this.textBoxPercent.Name = "textBoxPercent";
            this.textBoxPercent.Size = new System.Drawing.Size(37, 20);
            this.textBoxPercent.TabIndex = 2;
            this.textBoxPercent.TextChanged += new System.EventHandler(this.textBoxPercent_TextChanged);
            this.textBoxPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // labelPercent
            // 
            this.labelPercent.AutoSize = true;
            this.labelPercent.Location = new System.Drawing.Point(47, 33);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(15, 13);
            this.labelPercent.TabIndex = 3;
            this.labelPercent.Text = "%";
            // 
            // contextMenuStripMediums
            // 
            this.contextMenuStripMediums.Name = "contextMenuStripMediums";
            this.contextMenuStripMediums.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStripMediums.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripMediums_ItemClicked);
            // 
            // labelPossiblePercentages
            // 
            this.labelPossiblePercentages.AutoSize = true;
            this.labelPossiblePercentages.Location = new System.Drawing.Point(69, 33);
            this.labelPossiblePercentages.Name = "labelPossiblePercentages";
            this.labelPossiblePercentages.Size = new System.Drawing.Size(0, 13);
            this.labelPossiblePercentages.TabIndex = 4;
            // 
            // MediumControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPossiblePercentages);
            this.Controls.Add(this.labelPercent);
            this.Controls.Add(this.textBoxPercent);
            this.Controls.Add(this.textBoxMedium);
            this.Controls.Add(this.buttonChoose);
            this.Name = "MediumControl";
            this.Size = new System.Drawing.Size(146, 55);
            this.Load += new System.EventHandler(this.MediumControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonChoose;
        private System.Windows.Forms.TextBox textBoxMedium;
        private System.Windows.Forms.TextBox textBoxPercent;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMediums;
        private System.Windows.Forms.Label labelPossiblePercentages;
    }
}
