using System;
using System.Drawing;
using System.Windows.Forms;

using TalveNex;
using Utility;

namespace HotExchager_Solver
{
    /// <summary>
    /// Поверочный расчет: one chosen exchanger (WinPTOselecter) is checked for the given flows and
    /// inlet temperatures; the result is the heat flow, outlet temperatures, K and pressure drops.
    /// </summary>
    public class Form10 : CheckForm
    {
        private ComboBox comboFlow;
        private PictureBox pictureBox1;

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
            LoadCommon(report);
            ptoSelecter.proc = report.Proc;
            mediumHot.Index = report.MediemHotIndex;
            txtG1.Text = m_gMeasureMan.ConvertToSI(report.G1, report.GuidG).ToString();
            txtG2.Text = m_gMeasureMan.ConvertToSI(report.G2, report.GuidG).ToString();
            txtDQ.Text = report.DQ.ToString();
        }

        private void InitializeComponent()
        {
            BeginLayout("Form10", 470);
            mediumHot = new MediumControl.MediumControl() { Name = "mediumHot", Location = new Point(140, 68), Width = 150 };
            PutInletRows();
            Put(new Label(), "labelDQ", 8, 182, 130).Text = m_languageSwitcher.Translate("Form10", "Запас, %");
            txtDQ = Put(new TextBox(), "txtDQ", 140, 180, 70);
            Put(new Label(), "textBox4", 8, 208, 130);
            comboPlate = Put(new ComboBox(), "comboPlate", 140, 206, 150);
            Put(new Label(), "textBox1", 8, 234, 130);
            comboWrapper = Put(new ComboBox(), "comboWrapper", 140, 232, 150);
            Put(new Label(), "textBox17", 8, 260, 130);
            comboFlow = Put(new ComboBox(), "comboFlow", 140, 258, 150);
            button2 = Put(new Button(), "button2", 140, 290, 150);

            PutHeatRows(330);
            PutResultRows(408);
            pictureBox1 = Put(new PictureBox(), "pictureBox1", 550, 112, 190);
            pictureBox1.Height = 230;
            EndLayout(346, 320);
            txtG1.Text = "10";
            txtG2.Text = "10";
            txtT1.Text = "90";
            txtT3.Text = "10";
            txtDQ.Text = "0";
            this.Load += new EventHandler(Form10_Load);
            this.ResumeLayout(false);
        }

        private void Form10_Load(object sender, EventArgs e)
        {
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form10", "Противоток"));
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form10", "Прямоток"));
            comboFlow.SelectedIndex = m_report != null ? m_report.ForwardFlow : 0;
        }

        /// <summary>
        /// Checks the inputs as Form11.button2_Click_2 does, then runs the solver's check of the
        /// chosen exchanger (BaseValidateProcess) for the given flows and inlet temperatures.
        /// </summary>
        protected override void button2_Click(object sender, EventArgs e)
        {
            double G1, G2, T1, T3, DQ;
            if (!CheckSelecter(ptoSelecter)) return;
            if (!ParsePositive(txtG1, "Массовый расход по горячей стороне задан не корректно", out G1)) return;
            if (!ParsePositive(txtG2, "Массовый расход по холодной стороне задан не корректно", out G2)) return;
            if (!ParseValue(txtT1, "Температура входа по горячей стороне задана не корректно", out T1) || !CheckInletT1(T1)) return;
            if (!ParseValue(txtT3, "Температура входа по холодной стороне задана не корректно", out T3)) return;
            if (T1 <= T3)
            {
                InputError("Входные температуры заданы не корректно");
                return;
            }
            if (!ReadDQ("Запас поверхности задан не корректно", out DQ) || !CheckPercents() || !CheckGasPressure()) return;

            HotExchanger he = SetupSolver();
            int proc;
            m_solver.G1 = m_gMeasureMan.ConvertToSI(G1, comboG.SelectedIndex);
            m_solver.G2 = m_gMeasureMan.ConvertToSI(G2, comboG.SelectedIndex);
            m_solver.T1 = T1;
            m_solver.T3 = T3;
            m_solver.dQ = m_solver.OutDQ = DQ;
            m_solver.ShellHotIndex = mediumHot.Index;
            m_solver.ShellHotName = mediumHot.medium.Name;
            Int32.TryParse(mediumHot.TextBoxPercent.Text, out proc);
            m_solver.ShellHotProc = proc;
            if (mediumHot.medium.Mixed)
                mediumHot.medium.ProcHot = proc;
            m_solver.ForwardFlow = comboFlow.SelectedIndex == 1;

            m_re = m_solver.BaseValidateProcess(ptoSelecter.plates - 1, ptoSelecter.proc, ptoSelecter.geometry,
                ptoSelecter.hardHot, ptoSelecter.softHot, ptoSelecter.hardCold, ptoSelecter.softCold, he);
            if (CheckFailed(m_re == null)) return;
            m_solver.Q = m_re.Q;
            m_solver.T2 = m_re.T2;
            m_solver.T4 = m_re.T4;
            ShowCheck(he);
            int Le = he.PTOType == 0 ? he.GetL(ptoSelecter.pass, m_solver.MaxPowerIndex, ptoSelecter.plates, m_re.Configure) : 0;
            SetupPicture(ref he, Le, pictureBox1, m_re, ptoSelecter);
            EndCheck(he);
        }

        /// <summary>
        /// Shows the last record in the units chosen in the combos (Q, K as Form9, dP in the
        /// RMeasureManager unit).
        /// </summary>
        protected override void ShowResult()
        {
            if (m_re == null) return;
            ShowHeatRows();
            ShowLiquidRows();
        }

        /// <summary>
        /// The saved check (report type 1): the inputs LoadReport puts back, flows in t/h (the default unit).
        /// </summary>
        protected override CheckForReport GetReport(int lang)
        {
            CheckForReport report = new CheckForReport();
            FillReport(report, lang);
            report.FrameNumber = m_re.FrameIndex;
            report.Proc = ptoSelecter.proc;
            report.MediemHotProc = m_solver.ShellHotProc;
            report.DQ = m_solver.dQ;
            report.ZFactor = m_solver.ZFactor;
            report.R = m_solver.Rolt;
            report.ForwardFlow = comboFlow.SelectedIndex;
            return report;
        }
    }

    /// <summary>
    /// What the checks of one chosen exchanger (Form10, Form16, Form5) share: the selecter and the
    /// captions at the top, the rows of pressure drops, speeds, area and weight, the catalogue link
    /// and the buttons, the unit, plate and gasket lists, the solver set-up for the chosen
    /// exchanger, the end of a check and the saved report with its print. Controls are direct
    /// children of the form, so Translate finds their keys "Form10_*", "Form16_*" and "Form5_*".
    /// </summary>
    public abstract class CheckForm : SolvotroOfflineForm
    {
        protected PTO_Selecter.WinPTOselecter ptoSelecter;
        // Form5 has no hot fluid picker: its hot side is steam.
        protected MediumControl.MediumControl mediumHot, mediumCold;
        protected TextBox txtG1, txtG2, txtT1, txtT3, txtDQ, txtQ, txtK, txtTHot, txtTCold, txtdPHot, txtdPCold, txtWHot, txtWCold, txtSquare, txtWeight, txtGasP;
        private Label pressureLabelTextBox, pressureUnitLabelTextBox;
        protected ComboBox comboG, comboQ, comboK, combodP, comboPlate, comboWrapper;
        protected Button button2, btnSave, button1;
        protected LinkLabel catalogRedirectLinkLabel;

        protected HotRecord m_re = null;
        protected CheckForReport m_report = null;

        protected abstract void button2_Click(object sender, EventArgs e);
        protected abstract void ShowResult();
        protected abstract CheckForReport GetReport(int lang);

        /// <summary>
        /// What every saved check puts back: the exchanger in the selecter, the cold fluid, the
        /// inlet temperatures and the plate.
        /// </summary>
        protected void LoadCommon(CheckForReport report)
        {
            m_report = report;
            ptoSelecter.ptoIndex = report.HeIndex;
            ptoSelecter.maxPower = report.MaxPowerIndex;
            ptoSelecter.plates = report.PlaneCount;
            ptoSelecter.geometry = report.ConfigureIndex;
            mediumCold.Index = report.MediemColdIndex;
            txtT1.Text = report.T1.ToString();
            txtT3.Text = report.T3.ToString();
            lambdaIndex = report.PlaneIndex;
        }

        /// <summary>
        /// The window, the selecter, the captions of the two sides and the gas pressure row, whose
        /// box and unit go under the picker of the gas (FollowGas); the cold fluid picker joins
        /// the form on Load.
        /// </summary>
        protected void BeginLayout(string name, int height)
        {
            this.SuspendLayout();
            this.Name = name;
            this.ClientSize = new Size(760, height);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            ptoSelecter = Put(new PTO_Selecter.WinPTOselecter(), "ptoSelecter", 4, 4, 740);
            ptoSelecter.Height = 44;
            Put(new Label(), "textBox13", 8, 60, 130);
            Put(new Label(), "label17", 140, 52, 150);
            Put(new Label(), "label16", 300, 52, 150);
            mediumCold = new MediumControl.MediumControl() { Name = "mediumCold", Location = new Point(300, 68), Width = 150 };
            pressureLabelTextBox = Put(new Label(), "pressureLabelTextBox", 8, 101, 130);
            txtGasP = Put(new TextBox(), "txtGasP", 0, 98, 50);
            pressureUnitLabelTextBox = Put(new Label(), "pressureUnitLabelTextBox", 0, 101, 40);
        }

        /// <summary>
        /// The inputs of Form10 and Form5: flows and inlet temperatures of both sides.
        /// </summary>
        protected void PutInletRows()
        {
            Put(new Label(), "textBox40", 8, 130, 130);
            txtG1 = Put(new TextBox(), "txtG1", 140, 128, 70);
            txtG2 = Put(new TextBox(), "txtG2", 300, 128, 70);
            comboG = Put(new ComboBox(), "comboG", 460, 128, 60);
            Put(new Label(), "textBox39", 8, 156, 130);
            txtT1 = Put(new TextBox(), "txtT1", 140, 154, 70);
            txtT3 = Put(new TextBox(), "txtT3", 300, 154, 70);
        }

        /// <summary>
        /// The results of Form10 and Form5, captions at y: heat flow, K and the temperatures of
        /// both sides.
        /// </summary>
        protected void PutHeatRows(int y)
        {
            Put(new Label(), "textBox38", 8, y, 130);
            txtQ = Put(new TextBox(), "txtQ", 140, y - 2, 150);
            comboQ = Put(new ComboBox(), "comboQ", 300, y - 2, 70);
            Put(new Label(), "textBox26", 8, y + 26, 130);
            txtK = Put(new TextBox(), "txtK", 140, y + 24, 150);
            comboK = Put(new ComboBox(), "comboK", 300, y + 24, 110);
            Put(new Label(), "textBox45", 8, y + 52, 130);
            txtTHot = Put(new TextBox(), "txtTHot", 140, y + 50, 150);
            txtTCold = Put(new TextBox(), "txtTCold", 300, y + 50, 150);
            comboQ.SelectedIndexChanged += (s, e) => ShowResult();
        }

        /// <summary>
        /// The rows under the form's own results, captions at y: pressure drops and speeds; then
        /// area and weight at the top right.
        /// </summary>
        protected void PutResultRows(int y)
        {
            Put(new Label(), "textBox7", 8, y, 130);
            txtdPHot = Put(new TextBox(), "txtdPHot", 140, y - 2, 150);
            txtdPCold = Put(new TextBox(), "txtdPCold", 300, y - 2, 150);
            combodP = Put(new ComboBox(), "combodP", 460, y - 2, 80);
            Put(new Label(), "textBox35", 8, y + 26, 130);
            txtWHot = Put(new TextBox(), "txtWHot", 140, y + 24, 150);
            txtWCold = Put(new TextBox(), "txtWCold", 300, y + 24, 150);
            Put(new Label(), "textBox30", 460, y + 26, 40);
            Put(new Label(), "textBox8", 470, 60, 110);
            txtSquare = Put(new TextBox(), "txtSquare", 580, 58, 110);
            Put(new Label(), "textBox12", 694, 60, 30);
            Put(new Label(), "textBox3", 470, 86, 110);
            txtWeight = Put(new TextBox(), "txtWeight", 580, 84, 150);
        }

        /// <summary>
        /// The catalogue link (at y) and the buttons under the picture; then the boxes of the
        /// results (below resultsTop) become read-only, the combos lists, and the captions at the
        /// left take two lines.
        /// </summary>
        protected void EndLayout(int y, int resultsTop)
        {
            catalogRedirectLinkLabel = Put(new LinkLabel(), "catalogRedirectLinkLabel", 550, y, 190);
            catalogRedirectLinkLabel.Visible = false;
            btnSave = Put(new Button(), "btnSave", 550, y + 34, 190);
            button1 = Put(new Button(), "button1", 550, y + 84, 190);
            foreach (Control c in Controls)
            {
                if (c is TextBox && c.Name.StartsWith("txt") && c.Top > resultsTop || c == txtSquare || c == txtWeight)
                    ((TextBox)c).ReadOnly = true;
                if (c is ComboBox)
                    ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
                // Two lines for the longer captions.
                if (c is Label && c.Left == 8)
                    c.Bounds = new Rectangle(c.Left, c.Top - 5, c.Width, 28);
            }
            btnSave.Enabled = false;
            button2.Click += new EventHandler(button2_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            button1.Click += (s, e) => Close();
            catalogRedirectLinkLabel.LinkClicked += (s, e) => RedirectToPhe((HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex]);
            comboK.SelectedIndexChanged += (s, e) => ShowResult();
            combodP.SelectedIndexChanged += (s, e) => ShowResult();
            FollowGas(pressureLabelTextBox, txtGasP, pressureUnitLabelTextBox, mediumHot, mediumCold);
        }

        protected override void OnLoad(EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue(this.Name + "_caption");
            // The fluid pickers need the manager before their own Load, so they join the form here.
            if (mediumHot != null)
            {
                mediumHot.SetPhManager(m_manager);
                Controls.Add(mediumHot);
            }
            mediumCold.SetPhManager(m_manager);
            Controls.Add(mediumCold);
            if (m_report != null)
            {
                if (mediumHot != null)
                    mediumHot.TextBoxPercent.Text = m_report.MediemHotProc.ToString();
                mediumCold.TextBoxPercent.Text = m_report.MediemColdProc.ToString();
            }
            comboG.Items.AddRange(m_gMeasureMan.items);
            comboQ.Items.AddRange(m_qMeasureMan.items);
            combodP.Items.AddRange(m_rMeasureMan.items);
            comboPlate.Items.AddRange(m_plate_manager.items);
            comboWrapper.Items.AddRange(m_wrapperManager.items);
            comboK.Items.Add(m_languageSwitcher.Translate(this.Name, "Вт / (м2 К)"));
            comboK.Items.Add(m_languageSwitcher.Translate(this.Name, "ккал / (м2 ч С)"));
            comboG.SelectedIndex = comboQ.SelectedIndex = combodP.SelectedIndex = comboK.SelectedIndex = 0;
            comboPlate.SelectedIndex = lambdaIndex;
            comboWrapper.SelectedIndex = m_report != null ? m_report.WrapperIndex : m_wrapperManager.GetIndexByGuid(new Guid(m_wrapperManager.defaultGuid));
            base.OnLoad(e);
        }

        /// <summary>
        /// The surface margin in %, not below KitConstant.MinDQ; error is the form's message for
        /// a box that holds no number.
        /// </summary>
        protected bool ReadDQ(string error, out double DQ)
        {
            if (!ParseValue(txtDQ, error, out DQ))
                return false;
            if (DQ < KitConstant.MinDQ)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности должен быть не меньше чем ") + KitConstant.MinDQ.ToString() + "%", m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        protected bool CheckPercents()
        {
            return (mediumHot == null || mediumHot.CheckMediumProc()) && mediumCold.CheckMediumProc() || InputError("Процентное содержание задано не корректно");
        }

        /// <summary>
        /// A gas on a side takes the pressure of the gas pressure row.
        /// </summary>
        protected bool CheckGasPressure()
        {
            return SetGasPressure(txtGasP, mediumHot, mediumCold) || InputError("Давление газа задано не корректно");
        }

        /// <summary>
        /// The solver set-up of every check besides the duty and the hot side: no fouling, the cold
        /// fluid, the pressure class of the selecter, plate and gasket. Gives the chosen exchanger.
        /// </summary>
        protected HotExchanger SetupSolver()
        {
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            int proc;
            m_solver.SetManager(ref m_manager);
            m_solver.ZFactor = 0;
            m_solver.Rolt = 0.0;
            m_solver.ShellColdIndex = mediumCold.Index;
            m_solver.ShellColdName = mediumCold.medium.Name;
            Int32.TryParse(mediumCold.TextBoxPercent.Text, out proc);
            m_solver.ShellColdProc = proc;
            if (mediumCold.medium.Mixed)
                mediumCold.medium.ProcCold = proc;
            m_solver.MaxPowerIndex = ptoSelecter.maxPower;
            lambdaIndex = comboPlate.SelectedIndex;
            m_solver.LambdaP = m_plate_manager.GetLambdaP(lambdaIndex);
            m_solver.Material = m_plate_manager.GetName(lambdaIndex);
            m_solver.Wrapper = m_wrapperManager.GetName(comboWrapper.SelectedIndex);
            he.curIndexDns = ptoSelecter.curDns;
            return he;
        }

        /// <summary>
        /// A check that gave no record closes save and says so, in the solver's words where its
        /// record gives them.
        /// </summary>
        protected bool CheckFailed(bool failed)
        {
            if (!failed)
                return false;
            string reason = m_re != null ? m_re.Log : null;
            m_re = null;
            btnSave.Enabled = false;
            InputError(String.IsNullOrEmpty(reason) ? "Невозможно произвести поверочный расчет с этими данными" : reason);
            return true;
        }

        /// <summary>
        /// A check's record gets its weight and is shown; after the picture, EndCheck gives the
        /// catalogue link and save.
        /// </summary>
        protected void ShowCheck(HotExchanger he)
        {
            m_re.Weight = he.GetWeight(m_re.plates, m_plate_manager.GetName(lambdaIndex), m_solver.Wrapper, m_solver.MaxPowerIndex, m_PTOSpeciality.Index, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
            ShowResult();
        }

        protected void EndCheck(HotExchanger he)
        {
            catalogRedirectLinkLabel.Text = m_languageSwitcher.GetValue(this.Name + "_catalogRedirectLinkLabel1") + he.Name + m_languageSwitcher.GetValue(this.Name + "_catalogRedirectLinkLabel2");
            catalogRedirectLinkLabel.Visible = true;
            // As in Form9, print and export stay closed to an unregistered copy.
            btnSave.Enabled = m_bAutorized;
        }

        /// <summary>
        /// Heat flow in the unit of comboQ, K in that of comboK (as Form9) and the temperatures of
        /// both sides.
        /// </summary>
        protected void ShowHeatRows()
        {
            Guid guidQ = m_qMeasureMan.GetAssortment(comboQ.SelectedIndex).guid;
            double k = comboK.SelectedIndex == 0 ? m_re.K : m_re.K * 860.0 / 1000.0;
            txtQ.Text = GetDoubleFormat(m_qMeasureMan.ConvertFromSiTo(m_re.Q, guidQ), 3);
            txtK.Text = GetDoubleFormat(k, 0);
            txtTHot.Text = GetDoubleFormat(m_solver.T1, 1) + " -> " + GetDoubleFormat(m_re.T2, 1);
            txtTCold.Text = GetDoubleFormat(m_re.T4, 1) + " <- " + GetDoubleFormat(m_solver.T3, 1);
        }

        /// <summary>
        /// The rows of two liquids: pressure drops in the unit of combodP, speeds in port / channel,
        /// area and the dry / filled weight.
        /// </summary>
        protected void ShowLiquidRows()
        {
            Guid guidDP = m_rMeasureMan.GetAssortment(combodP.SelectedIndex).guid;
            int np, nc;
            KitConstant.GetN12(m_re.plates - 1, out np, out nc);
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            double filled = m_re.Weight + np * m_solver.RoHot * he.ChannelVolumeHot + nc * m_solver.RoCold * he.ChannelVolumeCold;
            txtdPHot.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPHot, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpHot, guidDP), 3);
            txtdPCold.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPCold, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpCold, guidDP), 3);
            txtWHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(Math.Max(m_re.WCHot, m_re.WCHot_TM), 2);
            txtWCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(Math.Max(m_re.WCCold, m_re.WCCold_TM), 2);
            txtSquare.Text = GetDoubleFormat(m_re.Square, 2);
            txtWeight.Text = GetDoubleFormat(m_re.Weight, 0) + " / " + DigitalProcess.CorrectWeight(filled, he.PTOType) + " " + m_languageSwitcher.Translate("message", "кг");
        }

        /// <summary>
        /// The fields every saved check holds: the exchanger as the selecter has it, the media, the
        /// flows in the default unit (t/h), the inlets, plate and gasket.
        /// </summary>
        protected void FillReport(CheckForReport report, int lang)
        {
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            report.Version = (lang == 0 ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.Solution = ptoSelecter.solution;
            report.HeIndex = ptoSelecter.ptoIndex;
            report.HeName = he.Name;
            report.PTOType = he.PTOType;
            report.FrameIndex = ptoSelecter.frame;
            report.ConfigureIndex = ptoSelecter.geometry;
            report.PlaneCount = ptoSelecter.plates;
            report.MaxPowerIndex = m_solver.MaxPowerIndex;
            report.MediemHotIndex = m_solver.ShellHotIndex;
            report.MediemColdIndex = m_solver.ShellColdIndex;
            report.MediemColdProc = m_solver.ShellColdProc;
            report.MediemHotName = (lang == 0) ? m_languageSwitcher.Translate("PhisicFeatureManager", m_solver.ShellHotName) : m_solver.ShellHotName;
            report.MediemColdName = (lang == 0) ? m_languageSwitcher.Translate("PhisicFeatureManager", m_solver.ShellColdName) : m_solver.ShellColdName;
            report.GuidG = new Guid(m_gMeasureMan.defaultGuid);
            report.G1 = m_gMeasureMan.ConvertFromSiTo(m_solver.G1, report.GuidG);
            report.G2 = m_gMeasureMan.ConvertFromSiTo(m_solver.G2, report.GuidG);
            report.T1 = m_solver.T1;
            report.T3 = m_solver.T3;
            report.PlaneIndex = lambdaIndex;
            report.PlaneMaterial = CommonFunctions.GetMaterial(he, lambdaIndex);
            report.WrapperIndex = comboWrapper.SelectedIndex;
            report.WrapperMaterial = m_solver.Wrapper;
            report.Tmax = KitTemperature.GetNearest(m_solver.T1);
            report.ID = m_sID;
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
