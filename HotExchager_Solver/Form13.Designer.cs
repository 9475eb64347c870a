using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HotExchager_Solver
{
    partial class Form13
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Код, автоматически созданный конструктором форм Windows
        private Label label1;
        private TextBox textBoxCompany;
        private Label label3;
        private TextBox textBoxObject;
        private Label labelNameReport;
        private Label label5;
        private TextBox textBoxComment;
        private Label label6;
        private TextBox textBoxAutor;
        private Label labelDate;
        private Panel panel1;
        private Button buttonSave;
        private Button buttonCancel;
        private Label label8;
        private Button buttonPrint;
        private ToolTip toolTip1;
        private RadioButton radioButtonRussianLanguage;
        private RadioButton radioButtonEnglishLanguage;
        private Label label9;
        private PictureBox pictureBoxRussianLogo;
        private PictureBox pictureBoxEnglishLogo;
        private TextBox textBoxNameCalculate;
        private Label labelTypeCalculate;
        private TextBox textBoxTypeCalculate;
        private TextBox textBoxDate;
        private Button buttonSendToSolvotro;


        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxObject = new System.Windows.Forms.TextBox();
            this.labelNameReport = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxAutor = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.radioButtonRussianLanguage = new System.Windows.Forms.RadioButton();
            this.radioButtonEnglishLanguage = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBoxEnglishLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxRussianLogo = new System.Windows.Forms.PictureBox();
            this.textBoxNameCalculate = new System.Windows.Forms.TextBox();
            this.labelTypeCalculate = new System.Windows.Forms.Label();
            this.textBoxTypeCalculate = new System.Windows.Forms.TextBox();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.buttonSendToSolvotro = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnglishLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRussianLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Клиент: *";
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Location = new System.Drawing.Point(125, 120);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(306, 20);
            this.textBoxCompany.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Объект: *";
            // 
            // textBoxObject
            // 
            this.textBoxObject.Location = new System.Drawing.Point(125, 94);
            this.textBoxObject.Name = "textBoxObject";
            this.textBoxObject.Size = new System.Drawing.Size(306, 20);
            this.textBoxObject.TabIndex = 1;
            // 
            // labelNameReport
            // 
            this.labelNameReport.AutoSize = true;
            this.labelNameReport.Location = new System.Drawing.Point(8, 15);
            this.labelNameReport.Name = "labelNameReport";
            this.labelNameReport.Size = new System.Drawing.Size(110, 13);
            this.labelNameReport.TabIndex = 6;
            this.labelNameReport.Text = "Название расчета: *";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Коментарий:";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(125, 172);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(306, 20);
            this.textBoxComment.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Автор: *";
            // 
            // textBoxAutor
            // 
            this.textBoxAutor.Location = new System.Drawing.Point(125, 146);
            this.textBoxAutor.Name = "textBoxAutor";
            this.textBoxAutor.Size = new System.Drawing.Size(306, 20);
            this.textBoxAutor.TabIndex = 3;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(9, 70);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(36, 13);
            this.labelDate.TabIndex = 15;
            this.labelDate.Text = "Дата:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(16, 264);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 2);
            this.panel1.TabIndex = 16;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(263, 304);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(82, 26);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(351, 304);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(82, 26);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Закрыть";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(310, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Звездочкой отмечены поля, обязательные для заполнения";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(175, 304);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(82, 26);
            this.buttonPrint.TabIndex = 20;
            this.buttonPrint.Text = "Печать";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // radioButtonRussianLanguage
            // 
            this.radioButtonRussianLanguage.AutoSize = true;
            this.radioButtonRussianLanguage.Checked = true;
            this.radioButtonRussianLanguage.Location = new System.Drawing.Point(125, 203);
            this.radioButtonRussianLanguage.Name = "radioButtonRussianLanguage";
            this.radioButtonRussianLanguage.Size = new System.Drawing.Size(67, 17);
            this.radioButtonRussianLanguage.TabIndex = 24;
            this.radioButtonRussianLanguage.TabStop = true;
            this.radioButtonRussianLanguage.Text = "Русский";
            this.radioButtonRussianLanguage.UseVisualStyleBackColor = true;
            // 
            // radioButtonEnglishLanguage
            // 
            this.radioButtonEnglishLanguage.AutoSize = true;
            this.radioButtonEnglishLanguage.Location = new System.Drawing.Point(198, 203);
            this.radioButtonEnglishLanguage.Name = "radioButtonEnglishLanguage";
            this.radioButtonEnglishLanguage.Size = new System.Drawing.Size(59, 17);
            this.radioButtonEnglishLanguage.TabIndex = 25;
            this.radioButtonEnglishLanguage.TabStop = true;
            this.radioButtonEnglishLanguage.Text = "English";
            this.radioButtonEnglishLanguage.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(9, 205);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 34);
            this.label9.TabIndex = 26;
            this.label9.Text = "Язык отчета (для печати)";
            // 
            // pictureBoxEnglishLogo
            // 
            this.pictureBoxEnglishLogo.Image = Properties.Resources.gb;
            this.pictureBoxEnglishLogo.Location = new System.Drawing.Point(198, 226);
            this.pictureBoxEnglishLogo.Name = "pictureBoxEnglishLogo";
            this.pictureBoxEnglishLogo.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxEnglishLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEnglishLogo.TabIndex = 28;
            this.pictureBoxEnglishLogo.TabStop = false;
            // 
            // pictureBoxRussianLogo
            // 
            this.pictureBoxRussianLogo.Image = Properties.Resources.ru;
            this.pictureBoxRussianLogo.Location = new System.Drawing.Point(125, 226);
            this.pictureBoxRussianLogo.Name = "pictureBoxRussianLogo";
            this.pictureBoxRussianLogo.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxRussianLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxRussianLogo.TabIndex = 27;
            this.pictureBoxRussianLogo.TabStop = false;
            // 
            // textBoxNameCalculate
            // 
            this.textBoxNameCalculate.Location = new System.Drawing.Point(125, 12);
            this.textBoxNameCalculate.Name = "textBoxNameCalculate";
            this.textBoxNameCalculate.Size = new System.Drawing.Size(306, 20);
            this.textBoxNameCalculate.TabIndex = 29;
            // 
            // labelTypeCalculate
            // 
            this.labelTypeCalculate.AutoSize = true;
            this.labelTypeCalculate.Location = new System.Drawing.Point(8, 44);
            this.labelTypeCalculate.Name = "labelTypeCalculate";
            this.labelTypeCalculate.Size = new System.Drawing.Size(72, 13);
            this.labelTypeCalculate.TabIndex = 30;
            this.labelTypeCalculate.Text = "Тип расчета:";
            // 
            // textBoxTypeCalculate
            // 
            this.textBoxTypeCalculate.Location = new System.Drawing.Point(125, 41);
            this.textBoxTypeCalculate.Name = "textBoxTypeCalculate";
            this.textBoxTypeCalculate.ReadOnly = true;
            this.textBoxTypeCalculate.Size = new System.Drawing.Size(306, 20);
            this.textBoxTypeCalculate.TabIndex = 31;
            // 
            // textBoxDate
            // 
            this.textBoxDate.Location = new System.Drawing.Point(125, 67);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.ReadOnly = true;
            this.textBoxDate.Size = new System.Drawing.Size(306, 20);
            this.textBoxDate.TabIndex = 32;
            // 
            // buttonSendToSolvotro
            // 
            this.buttonSendToSolvotro.Location = new System.Drawing.Point(11, 304);
            this.buttonSendToSolvotro.Name = "buttonSendToSolvotro";
            this.buttonSendToSolvotro.Size = new System.Drawing.Size(121, 26);
            this.buttonSendToSolvotro.TabIndex = 33;
            this.buttonSendToSolvotro.Text = "Отправить в Evlatix";
            this.buttonSendToSolvotro.UseVisualStyleBackColor = true;
            this.buttonSendToSolvotro.Click += new System.EventHandler(this.buttonSendToSolvotro_Click);
            // 
            // Form13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 340);
            this.Controls.Add(this.buttonSendToSolvotro);
            this.Controls.Add(this.textBoxDate);
            this.Controls.Add(this.textBoxTypeCalculate);
            this.Controls.Add(this.labelTypeCalculate);
            this.Controls.Add(this.textBoxNameCalculate);
            this.Controls.Add(this.pictureBoxEnglishLogo);
            this.Controls.Add(this.pictureBoxRussianLogo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.radioButtonEnglishLanguage);
            this.Controls.Add(this.radioButtonRussianLanguage);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.textBoxAutor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelNameReport);
            this.Controls.Add(this.textBoxObject);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxCompany);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form13";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Сохранение отчета";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form13_FormClosing);
            this.Load += new System.EventHandler(this.Form13_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEnglishLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRussianLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
