using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cryptor;

namespace HotExchager_Solver
{
    public class FormSendCalculates : SolvotroOfflineForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RichTextBox commentRichTextBox;
        private System.Windows.Forms.TextBox textBoxLabelComment;
        private System.Windows.Forms.TextBox textBoxLabelCalculationTitle;
        private System.Windows.Forms.TextBox textBoxCalculationTitle;

        private string userInformation { get; set; }
        private string mailBody { get; set; }

        private void StartLanguageSwitcher()
        {
            StartLanguageCommon();

            this.Text = m_languageSwitcher.GetValue("FormSendCalculates_caption");
        }

        private UcInfoAboutUser ucInfo = new UcInfoAboutUser();

        public FormSendCalculates()
        {
            InitializeComponent();
        }

        public FormSendCalculates(string calcTitle, string mailTxt)
        {
            InitializeComponent();

            textBoxCalculationTitle.Text = calcTitle;

            mailBody = mailTxt;
        }

        private void FormSendCalculates_Load(object sender, EventArgs e)
        {
            //load file with user information or show user control
            if (!System.IO.File.Exists(m_languageSwitcher.GetUserInfoPath()))
            {
                ucInfo.Location = new System.Drawing.Point(12, this.buttonCancel.Location.Y + this.buttonCancel.Size.Height + 3);
                this.Controls.Add(ucInfo);
            }
            else
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(m_languageSwitcher.GetUserInfoPath()))
                {
                    string info = reader.ReadToEnd();
                    DecodeUserInfo(ref info, CaesarCryptor.GetFullAlphabet());

                    userInformation = info;
                }
            }

            StartLanguageSwitcher();
        }

        /// <summary>
        /// button send is click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            string bodyMailText = string.Empty;

            //if userInformation is empty
            if (this.Contains(ucInfo))
            {
                userInformation = "ФИО: " + ucInfo.Fullname + System.Environment.NewLine;
                userInformation = userInformation + "Email: " + ucInfo.Email + System.Environment.NewLine;
            }

            bodyMailText += userInformation;

            bodyMailText = bodyMailText + "Комментарий: " + commentRichTextBox.Text;

            bodyMailText = bodyMailText + System.Environment.NewLine + System.Environment.NewLine;

            bodyMailText += mailBody;

            try
            {
                HotExchager_Solver.WebRegSvc.RegistrationService rep = new WebRegSvc.RegistrationService();
                rep.SendOLInformation(bodyMailText);

                //вместо письма - пишем файл пользователя
                if (this.Contains(ucInfo))
                {
                    userInformation = CaesarCryptor.EncodeUserInfo(userInformation);

                    //save user information in to file
                    if (!System.IO.Directory.Exists(m_languageSwitcher.GetRegFolder()))
                    {
                        System.IO.Directory.CreateDirectory(m_languageSwitcher.GetRegFolder());
                    }

                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(m_languageSwitcher.GetUserInfoPath()))
                    {
                        writer.Write(userInformation);
                    }
                }

                MessageBox.Show(m_languageSwitcher.Translate("FormSend", "Success"));

                this.Close();
            }
            catch
            {
                MessageBox.Show(m_languageSwitcher.Translate("FormSend", "Failed"));
            }
        }

        /// <summary>
        /// Button refuse is clik
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormSendCalculates_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void DecodeUserInfo(ref string info, string alphabet)
        {
            CaesarCryptor cryptor = new CaesarCryptor();
            info = cryptor.Decode(info, alphabet, false);
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.commentRichTextBox = new System.Windows.Forms.RichTextBox();
            this.textBoxLabelComment = new System.Windows.Forms.TextBox();
            this.textBoxLabelCalculationTitle = new System.Windows.Forms.TextBox();
            this.textBoxCalculationTitle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(315, 177);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(88, 29);
            this.buttonSend.TabIndex = 0;
            this.buttonSend.Text = "Отправить";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(221, 177);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 29);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // commentRichTextBox
            // 
            this.commentRichTextBox.Location = new System.Drawing.Point(12, 64);
            this.commentRichTextBox.Name = "commentRichTextBox";
            this.commentRichTextBox.Size = new System.Drawing.Size(391, 107);
            this.commentRichTextBox.TabIndex = 2;
            this.commentRichTextBox.Text = "";
            // 
            // textBoxLabelComment
            // 
            this.textBoxLabelComment.Location = new System.Drawing.Point(12, 38);
            this.textBoxLabelComment.Name = "textBoxLabelComment";
            this.textBoxLabelComment.ReadOnly = true;
            this.textBoxLabelComment.Size = new System.Drawing.Size(391, 20);
            this.textBoxLabelComment.TabIndex = 3;
            this.textBoxLabelComment.Text = "Комментарий к письму с данными о расчете";
            // 
            // textBoxLabelCalculationTitle
            // 
            this.textBoxLabelCalculationTitle.Location = new System.Drawing.Point(12, 12);
            this.textBoxLabelCalculationTitle.Name = "textBoxLabelCalculationTitle";
            this.textBoxLabelCalculationTitle.ReadOnly = true;
            this.textBoxLabelCalculationTitle.Size = new System.Drawing.Size(130, 20);
            this.textBoxLabelCalculationTitle.TabIndex = 4;
            this.textBoxLabelCalculationTitle.Text = "Название расчета";
            // 
            // textBoxCalculationTitle
            // 
            this.textBoxCalculationTitle.Location = new System.Drawing.Point(148, 12);
            this.textBoxCalculationTitle.Name = "textBoxCalculationTitle";
            this.textBoxCalculationTitle.ReadOnly = true;
            this.textBoxCalculationTitle.Size = new System.Drawing.Size(255, 20);
            this.textBoxCalculationTitle.TabIndex = 5;
            // 
            // FormSendCalculates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(415, 212);
            this.Controls.Add(this.textBoxCalculationTitle);
            this.Controls.Add(this.textBoxLabelCalculationTitle);
            this.Controls.Add(this.textBoxLabelComment);
            this.Controls.Add(this.commentRichTextBox);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormSendCalculates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Отправка расчета в Ридан";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSendCalculates_FormClosing);
            this.Load += new System.EventHandler(this.FormSendCalculates_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
