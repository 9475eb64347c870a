using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using PhisicsDependency;
using TalveNex;
using Utility;

namespace HotExchager_Solver
{
    /// <summary>
    /// Поверочный расчет: one chosen exchanger (WinPTOselecter) is checked for the given flows and
    /// inlet temperatures; the result is the heat flow, outlet temperatures, K and pressure drops.
    /// </summary>
    public class Form10 : SolvotroOfflineForm
    {
        private PTO_Selecter.WinPTOselecter ptoSelecter;
        private MediumControl.MediumControl mediumHot, mediumCold;
        private TextBox txtG1, txtG2, txtT1, txtT3, txtDQ;
        private ComboBox comboG, comboFlow, comboPlate, comboWrapper;
        private TextBox txtQ, txtK, txtTHot, txtTCold, txtdPHot, txtdPCold, txtWHot, txtWCold, txtSquare, txtWeight;
        private ComboBox comboQ, comboK, combodP;
        private Button button2, btnSave, button1;
        private LinkLabel catalogRedirectLinkLabel;
        private PictureBox pictureBox1;

        private HotRecord m_re = null;
        private CheckForReport m_report = null;

        public Form10()
        {
            InitializeComponent();
            Solver_Base solver = m_solver;
            ptoSelecter.SetSolver(ref solver);
        }

        /// <summary>
        /// Puts the inputs of a saved check back; call it before the form is shown.
        /// </summary>
        public void LoadReport(CheckForReport report)
        {
            m_report = report;
            ptoSelecter.ptoIndex = report.HeIndex;
            ptoSelecter.maxPower = report.MaxPowerIndex;
            ptoSelecter.plates = report.PlaneCount;
            ptoSelecter.geometry = report.ConfigureIndex;
            ptoSelecter.proc = report.Proc;
            mediumHot.Index = report.MediemHotIndex;
            mediumCold.Index = report.MediemColdIndex;
            txtG1.Text = m_gMeasureMan.ConvertToSI(report.G1, report.GuidG).ToString();
            txtG2.Text = m_gMeasureMan.ConvertToSI(report.G2, report.GuidG).ToString();
            txtT1.Text = report.T1.ToString();
            txtT3.Text = report.T3.ToString();
            txtDQ.Text = report.DQ.ToString();
            lambdaIndex = report.PlaneIndex;
        }

        private T Put<T>(T c, string name, int x, int y, int w) where T : Control
        {
            c.Name = name;
            c.Location = new Point(x, y);
            c.Width = w;
            Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "Form10";
            this.ClientSize = new Size(760, 470);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            ptoSelecter = Put(new PTO_Selecter.WinPTOselecter(), "ptoSelecter", 4, 4, 740);
            ptoSelecter.Height = 44;
            Put(new Label(), "textBox13", 8, 60, 130);
            Put(new Label(), "label17", 140, 52, 150);
            Put(new Label(), "label16", 300, 52, 150);
            mediumHot = new MediumControl.MediumControl() { Name = "mediumHot", Location = new Point(140, 68), Width = 150 };
            mediumCold = new MediumControl.MediumControl() { Name = "mediumCold", Location = new Point(300, 68), Width = 150 };
            Put(new Label(), "textBox40", 8, 130, 130);
            txtG1 = Put(new TextBox(), "txtG1", 140, 128, 70);
            txtG2 = Put(new TextBox(), "txtG2", 300, 128, 70);
            comboG = Put(new ComboBox(), "comboG", 460, 128, 60);
            Put(new Label(), "textBox39", 8, 156, 130);
            txtT1 = Put(new TextBox(), "txtT1", 140, 154, 70);
            txtT3 = Put(new TextBox(), "txtT3", 300, 154, 70);
            Put(new Label(), "labelDQ", 8, 182, 130).Text = m_languageSwitcher.Translate("Form10", "Запас, %");
            txtDQ = Put(new TextBox(), "txtDQ", 140, 180, 70);
            Put(new Label(), "textBox4", 8, 208, 130);
            comboPlate = Put(new ComboBox(), "comboPlate", 140, 206, 150);
            Put(new Label(), "textBox1", 8, 234, 130);
            comboWrapper = Put(new ComboBox(), "comboWrapper", 140, 232, 150);
            Put(new Label(), "textBox17", 8, 260, 130);
            comboFlow = Put(new ComboBox(), "comboFlow", 140, 258, 150);
            button2 = Put(new Button(), "button2", 140, 290, 150);

            Put(new Label(), "textBox38", 8, 330, 130);
            txtQ = Put(new TextBox(), "txtQ", 140, 328, 150);
            comboQ = Put(new ComboBox(), "comboQ", 300, 328, 70);
            Put(new Label(), "textBox26", 8, 356, 130);
            txtK = Put(new TextBox(), "txtK", 140, 354, 150);
            comboK = Put(new ComboBox(), "comboK", 300, 354, 110);
            Put(new Label(), "textBox45", 8, 382, 130);
            txtTHot = Put(new TextBox(), "txtTHot", 140, 380, 150);
            txtTCold = Put(new TextBox(), "txtTCold", 300, 380, 150);
            Put(new Label(), "textBox7", 8, 408, 130);
            txtdPHot = Put(new TextBox(), "txtdPHot", 140, 406, 150);
            txtdPCold = Put(new TextBox(), "txtdPCold", 300, 406, 150);
            combodP = Put(new ComboBox(), "combodP", 460, 406, 80);
            Put(new Label(), "textBox35", 8, 434, 130);
            txtWHot = Put(new TextBox(), "txtWHot", 140, 432, 150);
            txtWCold = Put(new TextBox(), "txtWCold", 300, 432, 150);
            Put(new Label(), "textBox30", 460, 434, 40);
            Put(new Label(), "textBox8", 470, 60, 110);
            txtSquare = Put(new TextBox(), "txtSquare", 580, 58, 110);
            Put(new Label(), "textBox12", 694, 60, 30);
            Put(new Label(), "textBox3", 470, 86, 110);
            txtWeight = Put(new TextBox(), "txtWeight", 580, 84, 150);
            pictureBox1 = Put(new PictureBox(), "pictureBox1", 550, 112, 190);
            pictureBox1.Height = 230;
            catalogRedirectLinkLabel = Put(new LinkLabel(), "catalogRedirectLinkLabel", 550, 346, 190);
            catalogRedirectLinkLabel.Visible = false;
            btnSave = Put(new Button(), "btnSave", 550, 380, 190);
            button1 = Put(new Button(), "button1", 550, 430, 190);
            foreach (Control c in Controls)
            {
                if (c is TextBox && c.Name.StartsWith("txt") && c.Top > 320 || c == txtSquare || c == txtWeight)
                    ((TextBox)c).ReadOnly = true;
                if (c is ComboBox)
                    ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
                // Two lines for the longer captions.
                if (c is Label && c.Left == 8)
                    c.Bounds = new Rectangle(c.Left, c.Top - 5, c.Width, 28);
            }
            txtG1.Text = "10"; txtG2.Text = "10"; txtT1.Text = "90"; txtT3.Text = "10"; txtDQ.Text = "0";
            btnSave.Enabled = false;
            button2.Click += new EventHandler(button2_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            button1.Click += (s, e) => Close();
            catalogRedirectLinkLabel.LinkClicked += (s, e) => RedirectToPhe((HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex]);
            comboQ.SelectedIndexChanged += (s, e) => ShowResult();
            comboK.SelectedIndexChanged += (s, e) => ShowResult();
            combodP.SelectedIndexChanged += (s, e) => ShowResult();
            this.Load += new EventHandler(Form10_Load);
            this.ResumeLayout(false);
        }

        private void Form10_Load(object sender, EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form10_caption");
            // The fluid pickers need the manager before their own Load, so they join the form here.
            mediumHot.SetPhManager(m_manager);
            Controls.Add(mediumHot);
            mediumCold.SetPhManager(m_manager);
            Controls.Add(mediumCold);
            comboG.Items.AddRange(m_gMeasureMan.items);
            comboQ.Items.AddRange(m_qMeasureMan.items);
            combodP.Items.AddRange(m_rMeasureMan.items);
            comboPlate.Items.AddRange(m_plate_manager.items);
            comboWrapper.Items.AddRange(m_wrapperManager.items);
            comboK.Items.Add(m_languageSwitcher.Translate("Form10", "Вт / (м2 К)"));
            comboK.Items.Add(m_languageSwitcher.Translate("Form10", "ккал / (м2 ч С)"));
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form10", "Противоток"));
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form10", "Прямоток"));
            comboG.SelectedIndex = comboQ.SelectedIndex = combodP.SelectedIndex = comboK.SelectedIndex = 0;
            comboPlate.SelectedIndex = lambdaIndex;
            comboWrapper.SelectedIndex = m_report != null ? m_report.WrapperIndex : m_wrapperManager.GetIndexByGuid(new Guid(m_wrapperManager.defaultGuid));
            comboFlow.SelectedIndex = m_report != null ? m_report.ForwardFlow : 0;
        }

        /// <summary>
        /// Checks the inputs as Form11.button2_Click_2 does, then runs the solver's check of the
        /// chosen exchanger (BaseValidateProcess) for the given flows and inlet temperatures.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string caption = m_languageSwitcher.Translate("err", "Ошибка ввода данных");
            double G1, G2, T1, T3, DQ;
            if (!ptoSelecter.Valid())
            {
                MessageBox.Show(ptoSelecter.GetLastError(), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(double.TryParse(txtG1.Text, out G1) && G1 > 0.0))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Массовый расход по горячей стороне задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(double.TryParse(txtG2.Text, out G2) && G2 > 0.0))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Массовый расход по холодной стороне задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!double.TryParse(txtT1.Text, out T1))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по горячей стороне задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (T1 > 200.0)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по горячей стороне превосходит 200"), caption);
                return;
            }
            if (!double.TryParse(txtT3.Text, out T3))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по холодной стороне задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (T1 <= T3)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Входные температуры заданы не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!double.TryParse(txtDQ.Text, out DQ))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DQ < KitConstant.MinDQ)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности должен быть не меньше чем ") + KitConstant.MinDQ.ToString() + "%", caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!mediumHot.CheckMediumProc() || !mediumCold.CheckMediumProc())
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Процентное содержание задано не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            int proc;
            m_solver.SetManager(ref m_manager);
            m_solver.G1 = m_gMeasureMan.ConvertToSI(G1, comboG.SelectedIndex);
            m_solver.G2 = m_gMeasureMan.ConvertToSI(G2, comboG.SelectedIndex);
            m_solver.T1 = T1;
            m_solver.T3 = T3;
            m_solver.dQ = m_solver.OutDQ = DQ;
            m_solver.ZFactor = 0;
            m_solver.Rolt = 0.0;
            m_solver.ShellHotIndex = mediumHot.Index;
            m_solver.ShellColdIndex = mediumCold.Index;
            m_solver.ShellHotName = mediumHot.medium.Name;
            m_solver.ShellColdName = mediumCold.medium.Name;
            Int32.TryParse(mediumHot.TextBoxPercent.Text, out proc);
            m_solver.ShellHotProc = proc;
            Int32.TryParse(mediumCold.TextBoxPercent.Text, out proc);
            m_solver.ShellColdProc = proc;
            m_solver.MaxPowerIndex = ptoSelecter.maxPower;
            m_solver.ForwardFlow = comboFlow.SelectedIndex == 1;
            lambdaIndex = comboPlate.SelectedIndex;
            m_solver.LambdaP = m_plate_manager.GetLambdaP(lambdaIndex);
            m_solver.Material = m_plate_manager.GetName(lambdaIndex);
            m_solver.Wrapper = m_wrapperManager.GetName(comboWrapper.SelectedIndex);
            he.curIndexDns = ptoSelecter.curDns;

            m_re = m_solver.BaseValidateProcess(ptoSelecter.plates - 1, ptoSelecter.proc, ptoSelecter.geometry,
                ptoSelecter.hardHot, ptoSelecter.softHot, ptoSelecter.hardCold, ptoSelecter.softCold, he);
            if (m_re == null)
            {
                btnSave.Enabled = false;
                MessageBox.Show(m_languageSwitcher.Translate("err", "Невозможно произвести поверочный расчет с этими данными"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            m_solver.Q = m_re.Q;
            m_solver.T2 = m_re.T2;
            m_solver.T4 = m_re.T4;
            m_re.Weight = he.GetWeight(m_re.plates, m_plate_manager.GetName(lambdaIndex), m_solver.Wrapper, m_solver.MaxPowerIndex, m_PTOSpeciality.Index, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
            ShowResult();
            int Le = he.PTOType == 0 ? he.GetL(ptoSelecter.pass, m_solver.MaxPowerIndex, ptoSelecter.plates, m_re.Configure) : 0;
            SetupPicture(ref he, Le, pictureBox1, m_re, ptoSelecter);
            catalogRedirectLinkLabel.Text = m_languageSwitcher.GetValue("Form10_catalogRedirectLinkLabel1") + he.Name + m_languageSwitcher.GetValue("Form10_catalogRedirectLinkLabel2");
            catalogRedirectLinkLabel.Visible = true;
            // As in Form9, print and export stay closed to an unregistered copy.
            btnSave.Enabled = m_bAutorized;
        }

        /// <summary>
        /// Shows the last record in the units chosen in the combos (Q, K as Form9, dP in the
        /// RMeasureManager unit).
        /// </summary>
        private void ShowResult()
        {
            if (m_re == null) return;
            Guid guidQ = m_qMeasureMan.GetAssortment(comboQ.SelectedIndex).guid;
            Guid guidDP = m_rMeasureMan.GetAssortment(combodP.SelectedIndex).guid;
            double k = comboK.SelectedIndex == 0 ? m_re.K : m_re.K * 860.0 / 1000.0;
            int np, nc;
            KitConstant.GetN12(m_re.plates - 1, out np, out nc);
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            double filled = m_re.Weight + np * m_solver.RoHot * he.ChannelVolumeHot + nc * m_solver.RoCold * he.ChannelVolumeCold;
            txtQ.Text = GetDoubleFormat(m_qMeasureMan.ConvertFromSiTo(m_re.Q, guidQ), 3);
            txtK.Text = GetDoubleFormat(k, 0);
            txtTHot.Text = GetDoubleFormat(m_solver.T1, 1) + " -> " + GetDoubleFormat(m_re.T2, 1);
            txtTCold.Text = GetDoubleFormat(m_re.T4, 1) + " <- " + GetDoubleFormat(m_solver.T3, 1);
            txtdPHot.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPHot, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpHot, guidDP), 3);
            txtdPCold.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPCold, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpCold, guidDP), 3);
            txtWHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(Math.Max(m_re.WCHot, m_re.WCHot_TM), 2);
            txtWCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(Math.Max(m_re.WCCold, m_re.WCCold_TM), 2);
            txtSquare.Text = GetDoubleFormat(m_re.Square, 2);
            txtWeight.Text = GetDoubleFormat(m_re.Weight, 0) + " / " + DigitalProcess.CorrectWeight(filled, he.PTOType) + " " + m_languageSwitcher.Translate("message", "кг");
        }

        /// <summary>
        /// The saved check (report type 1): the inputs LoadReport puts back, flows in t/h (the default unit).
        /// </summary>
        private CheckForReport GetReport(int lang)
        {
            CheckForReport report = new CheckForReport();
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            report.Version = (lang == 0 ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.Solution = ptoSelecter.solution;
            report.HeIndex = ptoSelecter.ptoIndex;
            report.HeName = he.Name;
            report.PTOType = he.PTOType;
            report.FrameIndex = ptoSelecter.frame;
            report.FrameNumber = m_re.FrameIndex;
            report.ConfigureIndex = ptoSelecter.geometry;
            report.PlaneCount = ptoSelecter.plates;
            report.Proc = ptoSelecter.proc;
            report.MaxPowerIndex = m_solver.MaxPowerIndex;
            report.MediemHotIndex = m_solver.ShellHotIndex;
            report.MediemColdIndex = m_solver.ShellColdIndex;
            report.MediemHotProc = m_solver.ShellHotProc;
            report.MediemColdProc = m_solver.ShellColdProc;
            report.MediemHotName = (lang == 0) ? m_languageSwitcher.Translate("PhisicFeatureManager", m_solver.ShellHotName) : m_solver.ShellHotName;
            report.MediemColdName = (lang == 0) ? m_languageSwitcher.Translate("PhisicFeatureManager", m_solver.ShellColdName) : m_solver.ShellColdName;
            report.GuidG = new Guid(m_gMeasureMan.defaultGuid);
            report.G1 = m_gMeasureMan.ConvertFromSiTo(m_solver.G1, report.GuidG);
            report.G2 = m_gMeasureMan.ConvertFromSiTo(m_solver.G2, report.GuidG);
            report.T1 = m_solver.T1;
            report.T3 = m_solver.T3;
            report.DQ = m_solver.dQ;
            report.ZFactor = m_solver.ZFactor;
            report.R = m_solver.Rolt;
            report.ForwardFlow = comboFlow.SelectedIndex;
            report.PlaneIndex = lambdaIndex;
            report.PlaneMaterial = CommonFunctions.GetMaterial(he, lambdaIndex);
            report.WrapperIndex = comboWrapper.SelectedIndex;
            report.WrapperMaterial = m_solver.Wrapper;
            report.Tmax = KitTemperature.GetNearest(m_solver.T1);
            report.ID = m_sID;
            return report;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (m_re == null) return;
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            Form13 form = new Form13();
            form.CheckForReport = true;
            form.IsOnlyDorreviaForm = m_xgNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name);
            form.CheckReport = GetReport(0);
            form.CheckReport_en = GetReport(1);
            form.PrintReport = GetValidateCalcPrintReport(0, ptoSelecter, m_re, lambdaIndex);
            form.PrintReport_en = GetValidateCalcPrintReport(1, ptoSelecter, m_re, lambdaIndex);
            form.ShowDialog();
        }
    }
}
