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
    /// Поверочный расчет по нагрузке: the chosen exchanger is rated for a new heat load and four
    /// temperatures. The flows follow from the heat balance; the result is the surface margin
    /// (how far the exchanger's heat flow exceeds the load), the required and calculated K and
    /// the pressure drops.
    /// </summary>
    public class Form16 : SolvotroOfflineForm
    {
        private PTO_Selecter.WinPTOselecter ptoSelecter;
        private MediumControl.MediumControl mediumHot, mediumCold;
        private TextBox txtQ, txtT1, txtT2, txtT3, txtT4;
        private ComboBox comboQ, comboFlow, comboPlate, comboWrapper;
        private TextBox txtDQ, txtG1, txtG2, txtK, txtdPHot, txtdPCold, txtWHot, txtWCold, txtSquare, txtWeight;
        private ComboBox comboG, comboK, combodP;
        private Button button2, btnSave, button1;
        private LinkLabel catalogRedirectLinkLabel;
        private PictureBox pictureBox1;

        private HotRecord m_re = null;
        private CheckForReportPlus m_report = null;

        public Form16()
        {
            InitializeComponent();
            Solver_Base solver = m_solver;
            ptoSelecter.SetSolver(ref solver);
        }

        /// <summary>
        /// Puts the inputs of a saved rating back; call it before the form is shown.
        /// </summary>
        public void LoadReport(CheckForReportPlus report)
        {
            m_report = report;
            ptoSelecter.ptoIndex = report.HeIndex;
            ptoSelecter.maxPower = report.MaxPowerIndex;
            ptoSelecter.plates = report.PlaneCount;
            ptoSelecter.geometry = report.ConfigureIndex;
            ptoSelecter.proc = report.Proc;
            mediumHot.Index = report.MediemHotIndex;
            mediumCold.Index = report.MediemColdIndex;
            // The load box starts in the first unit of the Q combo.
            txtQ.Text = m_qMeasureMan.ConvertFromSiTo(m_qMeasureMan.ConvertToSI(report.Q, report.GuidQ), m_qMeasureMan.GetAssortment(0).guid).ToString();
            txtT1.Text = report.T1.ToString();
            txtT2.Text = report.T2.ToString();
            txtT3.Text = report.T3.ToString();
            txtT4.Text = report.T4.ToString();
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
            this.Name = "Form16";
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
            Put(new Label(), "textBox38", 8, 130, 130);
            txtQ = Put(new TextBox(), "txtQ", 140, 128, 70);
            comboQ = Put(new ComboBox(), "comboQ", 220, 128, 70);
            Put(new Label(), "textBox39", 8, 156, 130);
            txtT1 = Put(new TextBox(), "txtT1", 140, 154, 70);
            txtT3 = Put(new TextBox(), "txtT3", 300, 154, 70);
            Put(new Label(), "textBox15", 8, 182, 130);
            txtT2 = Put(new TextBox(), "txtT2", 140, 180, 70);
            txtT4 = Put(new TextBox(), "txtT4", 300, 180, 70);
            Put(new Label(), "textBox2", 8, 208, 130);
            comboPlate = Put(new ComboBox(), "comboPlate", 140, 206, 150);
            Put(new Label(), "textBox1", 8, 234, 130);
            comboWrapper = Put(new ComboBox(), "comboWrapper", 140, 232, 150);
            Put(new Label(), "textBox17", 8, 260, 130);
            comboFlow = Put(new ComboBox(), "comboFlow", 140, 258, 150);
            button2 = Put(new Button(), "button2", 140, 290, 150);

            Put(new Label(), "textBox16", 8, 330, 130);
            txtDQ = Put(new TextBox(), "txtDQ", 140, 328, 150);
            Put(new Label(), "textBox40", 8, 356, 130);
            txtG1 = Put(new TextBox(), "txtG1", 140, 354, 150);
            txtG2 = Put(new TextBox(), "txtG2", 300, 354, 150);
            comboG = Put(new ComboBox(), "comboG", 460, 354, 60);
            Put(new Label(), "textBox26", 8, 382, 130);
            txtK = Put(new TextBox(), "txtK", 140, 380, 150);
            comboK = Put(new ComboBox(), "comboK", 300, 380, 110);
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
            txtQ.Text = "1000"; txtT1.Text = "90"; txtT2.Text = "70"; txtT3.Text = "10"; txtT4.Text = "60";
            btnSave.Enabled = false;
            button2.Click += new EventHandler(button2_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            button1.Click += (s, e) => Close();
            catalogRedirectLinkLabel.LinkClicked += (s, e) => RedirectToPhe((HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex]);
            comboG.SelectedIndexChanged += (s, e) => ShowResult();
            comboK.SelectedIndexChanged += (s, e) => ShowResult();
            combodP.SelectedIndexChanged += (s, e) => ShowResult();
            this.Load += new EventHandler(Form16_Load);
            this.ResumeLayout(false);
        }

        private void Form16_Load(object sender, EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form16_caption");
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
            comboK.Items.Add(m_languageSwitcher.Translate("Form16", "Вт / (м2 К)"));
            comboK.Items.Add(m_languageSwitcher.Translate("Form16", "ккал / (м2 ч С)"));
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form16", "Противоток"));
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form16", "Прямоток"));
            comboG.SelectedIndex = comboQ.SelectedIndex = combodP.SelectedIndex = comboK.SelectedIndex = 0;
            comboPlate.SelectedIndex = lambdaIndex;
            comboWrapper.SelectedIndex = m_report != null ? m_report.WrapperIndex : m_wrapperManager.GetIndexByGuid(new Guid(m_wrapperManager.defaultGuid));
            comboFlow.SelectedIndex = m_report != null ? m_report.ForwardFlow : 0;
        }

        /// <summary>
        /// Input checks as Form11.button2_Click_2 and the solver's Validate_Liquid_Liquid_plus do;
        /// then the flows come from the heat balance (G = Q / (Cp dT)), the exchanger is checked
        /// with BaseValidateProcess, the required K is Q / (F dT) and the margin is the excess of
        /// its heat flow over Q, in percent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string caption = m_languageSwitcher.Translate("err", "Ошибка ввода данных");
            double Q, T1, T2, T3, T4;
            if (!ptoSelecter.Valid())
            {
                MessageBox.Show(ptoSelecter.GetLastError(), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(double.TryParse(txtQ.Text, out Q) && Q > 0.0))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Мощность задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
            if (!double.TryParse(txtT2.Text, out T2))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура выхода по горячей стороне задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!double.TryParse(txtT3.Text, out T3))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по холодной стороне задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!double.TryParse(txtT4.Text, out T4))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура выхода по холодной стороне задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            m_solver.ForwardFlow = comboFlow.SelectedIndex == 1;
            if (!((GalsaVan.Solver)m_solver).Parallelogram(T1, T2, T3, T4))
            {
                MessageBox.Show(m_languageSwitcher.Translate("message", "Температурный режим задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
            PrimaryFeature hot = mediumHot.medium;
            PrimaryFeature cold = mediumCold.medium;
            Int32.TryParse(mediumHot.TextBoxPercent.Text, out proc);
            m_solver.ShellHotProc = proc;
            if (hot.Mixed) hot.ProcHot = proc;
            Int32.TryParse(mediumCold.TextBoxPercent.Text, out proc);
            m_solver.ShellColdProc = proc;
            if (cold.Mixed) cold.ProcCold = proc;
            m_solver.Q = m_qMeasureMan.ConvertToSI(Q, comboQ.SelectedIndex);
            m_solver.T1 = T1;
            m_solver.T2 = T2;
            m_solver.T3 = T3;
            m_solver.T4 = T4;
            m_solver.G1 = m_solver.Q / (hot.Cp((T1 + T2) / 2.0, 0) * (T1 - T2));
            m_solver.G2 = m_solver.Q / (cold.Cp((T3 + T4) / 2.0, 1) * (T4 - T3));
            m_solver.dQ = m_solver.OutDQ = 0.0;
            m_solver.ZFactor = 0;
            m_solver.Rolt = 0.0;
            m_solver.ShellHotIndex = mediumHot.Index;
            m_solver.ShellColdIndex = mediumCold.Index;
            m_solver.ShellHotName = hot.Name;
            m_solver.ShellColdName = cold.Name;
            m_solver.MaxPowerIndex = ptoSelecter.maxPower;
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
            double dDeltaT = Temperature.GetDeltaT(T1, T2, T3, T4, m_solver.ForwardFlow);
            m_re.Ki = m_solver.Q / (m_re.Square * dDeltaT);
            m_solver.OutDQ = (m_re.Q - m_solver.Q) / m_solver.Q * 100;
            m_re.Weight = he.GetWeight(m_re.plates, m_plate_manager.GetName(lambdaIndex), m_solver.Wrapper, m_solver.MaxPowerIndex, m_PTOSpeciality.Index, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
            ShowResult();
            int Le = he.PTOType == 0 ? he.GetL(ptoSelecter.pass, m_solver.MaxPowerIndex, ptoSelecter.plates, m_re.Configure) : 0;
            SetupPicture(ref he, Le, pictureBox1, m_re, ptoSelecter);
            catalogRedirectLinkLabel.Text = m_languageSwitcher.GetValue("Form16_catalogRedirectLinkLabel1") + he.Name + m_languageSwitcher.GetValue("Form16_catalogRedirectLinkLabel2");
            catalogRedirectLinkLabel.Visible = true;
            // As in Form9, print and export stay closed to an unregistered copy.
            btnSave.Enabled = m_bAutorized;
        }

        private void ShowResult()
        {
            if (m_re == null) return;
            Guid guidG = m_gMeasureMan.GetAssortment(comboG.SelectedIndex).guid;
            Guid guidDP = m_rMeasureMan.GetAssortment(combodP.SelectedIndex).guid;
            double f = comboK.SelectedIndex == 0 ? 1.0 : 860.0 / 1000.0;
            int np, nc;
            KitConstant.GetN12(m_re.plates - 1, out np, out nc);
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            double filled = m_re.Weight + np * m_solver.RoHot * he.ChannelVolumeHot + nc * m_solver.RoCold * he.ChannelVolumeCold;
            txtDQ.Text = GetDoubleFormat(m_solver.OutDQ, 1);
            txtG1.Text = GetDoubleFormat(m_gMeasureMan.ConvertFromSiTo(m_solver.G1, guidG), 3);
            txtG2.Text = GetDoubleFormat(m_gMeasureMan.ConvertFromSiTo(m_solver.G2, guidG), 3);
            txtK.Text = GetDoubleFormat(m_re.Ki * f, 0) + " / " + GetDoubleFormat(m_re.K * f, 0);
            txtdPHot.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPHot, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpHot, guidDP), 3);
            txtdPCold.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPCold, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpCold, guidDP), 3);
            txtWHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(Math.Max(m_re.WCHot, m_re.WCHot_TM), 2);
            txtWCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(Math.Max(m_re.WCCold, m_re.WCCold_TM), 2);
            txtSquare.Text = GetDoubleFormat(m_re.Square, 2);
            txtWeight.Text = GetDoubleFormat(m_re.Weight, 0) + " / " + DigitalProcess.CorrectWeight(filled, he.PTOType) + " " + m_languageSwitcher.Translate("message", "кг");
        }

        /// <summary>
        /// The saved rating (report type 5): the inputs LoadReport puts back, the load in Gcal/h (the default unit).
        /// </summary>
        private CheckForReportPlus GetReport(int lang)
        {
            CheckForReportPlus report = new CheckForReportPlus();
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
            report.GuidQ = new Guid(m_qMeasureMan.defaultGuid);
            report.Q = m_qMeasureMan.ConvertFromSiTo(m_solver.Q, report.GuidQ);
            report.GuidG = new Guid(m_gMeasureMan.defaultGuid);
            report.G1 = m_gMeasureMan.ConvertFromSiTo(m_solver.G1, report.GuidG);
            report.G2 = m_gMeasureMan.ConvertFromSiTo(m_solver.G2, report.GuidG);
            report.T1 = m_solver.T1;
            report.T2 = m_solver.T2;
            report.T3 = m_solver.T3;
            report.T4 = m_solver.T4;
            report.DQ = m_solver.OutDQ;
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
