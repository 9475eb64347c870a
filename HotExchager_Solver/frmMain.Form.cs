/*
 * Main window: InitializeComponent lays out ten job buttons in two columns of five, each with a
 * description label under it. Eight of them open a job form through OpenJob, which hands over the
 * shared fluid manager, the registration flag and the price table. The Load event shows the
 * registration dialog and stores its answer. OpenJob reads the flag at click time, so forms opened
 * after that dialog get the answer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PhisicsDependency;

namespace HotExchager_Solver
{
    /// <summary>
    /// The main window: one button per job with its picture and description, the company
    /// contacts and the web link. It holds the fluid manager and the price table that every job
    /// form shares, and shows the registration window when it opens; its result goes to the
    /// Autorized of each job form.
    /// </summary>
    public class frmMain : SolvotroOfflineForm
    {
        public frmMain()
        {
            InitializeComponent();
            m_languageSwitcher.Translate("frmMain", this.Controls);
            this.Text = m_languageSwitcher.GetValue("frmMain_caption");
            m_manager = new PhisicFeatureManager();
            SetMediumTable(Form3.GetMediumTable(Form3.GetMediumFiles()));
            ReadPh();
            m_bAutorized = false;
            try
            {
                // The table is filled in a local and stored only after setPricetable returns, so a
                // throw leaves m_dtPrice unassigned rather than half-filled, and the window still
                // opens after the message.
                DataTable prices = new DataTable();
                FormOpenCalculates.setPricetable(prices);
                m_dtPrice = prices;
            }
            catch (Exception)
            {
                MessageBox.Show(m_languageSwitcher.GetValue("frmMain_error_load_price"), m_languageSwitcher.fullCompanyName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            using (FormReg reg = new FormReg())
            {
                reg.ShowDialog();
                m_bAutorized = reg.m_autorized;
            }
        }

        /// <summary>
        /// Opens a job form as FormOpenCalculates.openCalculate builds it, for a new calculation.
        /// </summary>
        private void OpenJob<T>(Action<T> setUp = null) where T : SolvotroOfflineForm, new()
        {
            T frm = new T();
            // Every form that OpenJob makes gets this same reference, so all job forms work on the
            // one manager created in the constructor.
            frm.SetManager(ref m_manager);
            frm.Autorized = m_bAutorized;
            frm.dtPrices = m_dtPrice;
            // Runs after the shared fields are set and before Show, so a job can adjust the form
            // before it appears, as the TechPolitic lambdas do.
            if (setUp != null)
                setUp(frm);
            frm.Show();
        }

        private void AddJob(string name, int column, int row, Action job)
        {
            Button button = new Button();
            button.Name = name;
            button.Image = m_languageSwitcher.GetImageValue("frmMain_pic_" + name);
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            // Columns are 436 pixels apart and rows 106: button5, at column 1 row 3, sits at (448,
            // 382), and its label starts at y 416, just under the 32-pixel-high button.
            button.Location = new Point(12 + column * 436, 64 + row * 106);
            button.Size = new Size(420, 32);
            button.Click += (sender, e) => job();
            this.Controls.Add(button);

            Label label = new Label();
            label.Name = "label3_" + name;
            label.Location = new Point(12 + column * 436, 98 + row * 106);
            label.Size = new Size(420, 72);
            this.Controls.Add(label);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label4 = new Label();
            this.label4.Name = "label4";
            this.label4.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.label4.Location = new Point(12, 9);
            this.label4.Size = new Size(856, 26);
            this.label1 = new Label();
            this.label1.Name = "label1";
            this.label1.Location = new Point(12, 38);
            this.label1.Size = new Size(856, 22);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);

            AddJob("button1", 0, 0, () => OpenJob<Form1>(f => f.TechPolitic = false));
            AddJob("button2", 0, 1, () => OpenJob<Form10>());
            AddJob("button9", 0, 2, () => OpenJob<Form16>());
            AddJob("button4", 0, 3, () => OpenJob<Form11>(f => f.TechPolitic = false));
            AddJob("button3", 0, 4, () => OpenJob<Form17>());
            AddJob("button11", 1, 0, () => OpenJob<AirForm>(f => f.TechPolitic = false));
            AddJob("button13", 1, 1, () => OpenJob<Form5>());
            AddJob("button7", 1, 2, () => OpenJob<Form3>());
            AddJob("button5", 1, 3, () => new FormOpenCalculates().Show());
            AddJob("button8", 1, 4, () => new FormAbout().ShowDialog(this));

            this.txtContactInfo = new TextBox();
            this.txtContactInfo.Name = "txtContactInfo";
            this.txtContactInfo.Multiline = true;
            this.txtContactInfo.ReadOnly = true;
            this.txtContactInfo.Location = new Point(12, 598);
            this.txtContactInfo.Size = new Size(856, 72);
            this.label2 = new Label();
            this.label2.Name = "label2";
            this.label2.Location = new Point(12, 676);
            this.label2.Size = new Size(80, 20);
            this.linkLabel1 = new LinkLabel();
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Location = new Point(92, 676);
            this.linkLabel1.Size = new Size(300, 20);
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.Controls.Add(this.txtContactInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkLabel1);

            this.ClientSize = new Size(880, 702);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the link text with the system handler; a failure shows its message instead
                // of ending the program.
                System.Diagnostics.Process.Start(this.linkLabel1.Text);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private Label label1;
        private Label label2;
        private Label label4;
        private TextBox txtContactInfo;
        private LinkLabel linkLabel1;
    }
}
