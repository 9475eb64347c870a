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
    /// Поверочный расчет (конденсация): steam condensing on the hot side of the chosen exchanger,
    /// a liquid on the cold side. The solver's AirProcess gives the heat flow, outlet temperatures,
    /// outlet dryness and pressure drops; the AirChart draws the temperatures and the
    /// condensation level.
    /// </summary>
    public class Form5 : SolvotroOfflineForm
    {
        // Водяной пар, the two-phase medium of the manager's combined list.
        private const int c_steamIndex = 0;

        private PTO_Selecter.WinPTOselecter ptoSelecter;
        private MediumControl.MediumControl mediumCold;
        private Label labelSteam;
        private TextBox txtG1, txtG2, txtT1, txtT3, txtP, txtXin, txtDQ;
        private ComboBox comboG, comboP, comboPlate, comboWrapper;
        private CheckBox checkBox1;
        private TextBox txtQ, txtK, txtTHot, txtTCold, txtXout, txtdPHot, txtdPCold, txtWHot, txtWCold, txtSquare, txtWeight;
        private ComboBox comboQ, comboK, combodP;
        private Button button2, btnSave, button1;
        private LinkLabel catalogRedirectLinkLabel;
        private ObdeRix.AirChart airChart;

        private HotRecord m_re = null;
        private AirCheckForReport m_report = null;

        public Form5()
        {
            InitializeComponent();
            Solver_Base solver = m_solver;
            ptoSelecter.SetSolver(ref solver);
            ptoSelecter.air = true;
        }

        /// <summary>
        /// Puts the inputs of a saved condensation check back; call it before the form is shown.
        /// </summary>
        internal void LoadReport(AirCheckForReport report)
        {
            m_report = report;
            ptoSelecter.ptoIndex = report.HeIndex;
            ptoSelecter.maxPower = report.MaxPowerIndex;
            ptoSelecter.plates = report.PlaneCount;
            ptoSelecter.geometry = report.ConfigureIndex;
            mediumCold.Index = report.MediemColdIndex;
            txtG1.Text = m_gMeasureMan.ConvertToSI(report.G1, report.GuidG).ToString();
            txtG2.Text = m_gMeasureMan.ConvertToSI(report.G2, report.GuidG).ToString();
            txtT1.Text = report.T1.ToString();
            txtT3.Text = report.T3.ToString();
            txtDQ.Text = report.DQ.ToString();
            txtP.Text = (report.DeltaPAir / 98067.0).ToString();
            checkBox1.Checked = report.BXin;
            txtXin.Text = report.Xin.ToString();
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
            this.Name = "Form5";
            this.ClientSize = new Size(760, 500);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            ptoSelecter = Put(new PTO_Selecter.WinPTOselecter(), "ptoSelecter", 4, 4, 740);
            ptoSelecter.Height = 44;
            Put(new Label(), "textBox13", 8, 60, 130);
            Put(new Label(), "label17", 140, 52, 150);
            Put(new Label(), "label16", 300, 52, 150);
            labelSteam = Put(new Label(), "labelSteam", 140, 72, 150);
            mediumCold = new MediumControl.MediumControl() { Name = "mediumCold", Location = new Point(300, 68), Width = 150 };
            Put(new Label(), "textBox40", 8, 130, 130);
            txtG1 = Put(new TextBox(), "txtG1", 140, 128, 70);
            txtG2 = Put(new TextBox(), "txtG2", 300, 128, 70);
            comboG = Put(new ComboBox(), "comboG", 460, 128, 60);
            Put(new Label(), "textBox39", 8, 156, 130);
            txtT1 = Put(new TextBox(), "txtT1", 140, 154, 70);
            txtT3 = Put(new TextBox(), "txtT3", 300, 154, 70);
            Put(new Label(), "textBox18", 8, 182, 130);
            txtP = Put(new TextBox(), "txtP", 140, 180, 70);
            comboP = Put(new ComboBox(), "comboP", 220, 180, 60);
            checkBox1 = Put(new CheckBox(), "checkBox1", 8, 206, 200);
            Put(new Label(), "label5", 8, 234, 130);
            txtXin = Put(new TextBox(), "txtXin", 140, 232, 70);
            Put(new Label(), "labelDQ", 8, 260, 130).Text = m_languageSwitcher.Translate("Form5", "Запас, %");
            txtDQ = Put(new TextBox(), "txtDQ", 140, 258, 70);
            Put(new Label(), "textBox17", 8, 286, 130);
            comboPlate = Put(new ComboBox(), "comboPlate", 140, 284, 150);
            Put(new Label(), "textBox1", 8, 312, 130);
            comboWrapper = Put(new ComboBox(), "comboWrapper", 140, 310, 150);
            button2 = Put(new Button(), "button2", 300, 310, 150);

            Put(new Label(), "textBox38", 8, 346, 130);
            txtQ = Put(new TextBox(), "txtQ", 140, 344, 150);
            comboQ = Put(new ComboBox(), "comboQ", 300, 344, 70);
            Put(new Label(), "textBox26", 8, 372, 130);
            txtK = Put(new TextBox(), "txtK", 140, 370, 150);
            comboK = Put(new ComboBox(), "comboK", 300, 370, 110);
            Put(new Label(), "textBox45", 8, 398, 130);
            txtTHot = Put(new TextBox(), "txtTHot", 140, 396, 150);
            txtTCold = Put(new TextBox(), "txtTCold", 300, 396, 150);
            Put(new Label(), "textBox2", 8, 424, 130);
            txtXout = Put(new TextBox(), "txtXout", 140, 422, 150);
            Put(new Label(), "textBox7", 8, 450, 130);
            txtdPHot = Put(new TextBox(), "txtdPHot", 140, 448, 150);
            txtdPCold = Put(new TextBox(), "txtdPCold", 300, 448, 150);
            combodP = Put(new ComboBox(), "combodP", 460, 448, 80);
            Put(new Label(), "textBox35", 8, 476, 130);
            txtWHot = Put(new TextBox(), "txtWHot", 140, 474, 150);
            txtWCold = Put(new TextBox(), "txtWCold", 300, 474, 150);
            Put(new Label(), "textBox30", 460, 476, 40);
            Put(new Label(), "textBox8", 470, 60, 110);
            txtSquare = Put(new TextBox(), "txtSquare", 580, 58, 110);
            Put(new Label(), "textBox12", 694, 60, 30);
            Put(new Label(), "textBox3", 470, 86, 110);
            txtWeight = Put(new TextBox(), "txtWeight", 580, 84, 150);
            airChart = Put(new ObdeRix.AirChart(), "airChart", 470, 112, 270);
            airChart.Height = 250;
            catalogRedirectLinkLabel = Put(new LinkLabel(), "catalogRedirectLinkLabel", 550, 376, 190);
            catalogRedirectLinkLabel.Visible = false;
            btnSave = Put(new Button(), "btnSave", 550, 410, 190);
            button1 = Put(new Button(), "button1", 550, 460, 190);
            foreach (Control c in Controls)
            {
                if (c is TextBox && c.Name.StartsWith("txt") && c.Top > 340 || c == txtSquare || c == txtWeight)
                    ((TextBox)c).ReadOnly = true;
                if (c is ComboBox)
                    ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
                // Two lines for the longer captions.
                if (c is Label && c.Left == 8)
                    c.Bounds = new Rectangle(c.Left, c.Top - 5, c.Width, 28);
            }
            txtG1.Text = "0.5"; txtG2.Text = "10"; txtT1.Text = "140"; txtT3.Text = "10"; txtP.Text = "3"; txtXin.Text = "1"; txtDQ.Text = "0";
            btnSave.Enabled = false;
            txtXin.Enabled = false;
            checkBox1.CheckedChanged += (s, e) => { txtT1.Enabled = !checkBox1.Checked; txtXin.Enabled = checkBox1.Checked; };
            button2.Click += new EventHandler(button2_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            button1.Click += (s, e) => Close();
            catalogRedirectLinkLabel.LinkClicked += (s, e) => RedirectToPhe((HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex]);
            comboQ.SelectedIndexChanged += (s, e) => ShowResult();
            comboK.SelectedIndexChanged += (s, e) => ShowResult();
            combodP.SelectedIndexChanged += (s, e) => ShowResult();
            this.Load += new EventHandler(Form5_Load);
            this.ResumeLayout(false);
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form5_caption");
            labelSteam.Text = m_manager.GetCombineName(c_steamIndex);
            // The fluid pickers need the manager before their own Load, so they join the form here.
            mediumCold.SetPhManager(m_manager);
            Controls.Add(mediumCold);
            airChart.SetLS(m_languageSwitcher);
            airChart.Interactive = false;
            comboG.Items.AddRange(m_gMeasureMan.items);
            comboQ.Items.AddRange(m_qMeasureMan.items);
            combodP.Items.AddRange(m_rMeasureMan.items);
            comboP.Items.Add(m_languageSwitcher.Translate("Form5", "ата"));
            comboP.Items.Add(m_languageSwitcher.Translate("Form5", "бар"));
            comboPlate.Items.AddRange(m_plate_manager.items);
            comboWrapper.Items.AddRange(m_wrapperManager.items);
            comboK.Items.Add(m_languageSwitcher.Translate("Form5", "Вт / (м2 К)"));
            comboK.Items.Add(m_languageSwitcher.Translate("Form5", "ккал / (м2 ч С)"));
            comboG.SelectedIndex = comboP.SelectedIndex = comboQ.SelectedIndex = comboK.SelectedIndex = combodP.SelectedIndex = 0;
            comboPlate.SelectedIndex = lambdaIndex;
            comboWrapper.SelectedIndex = m_report != null ? m_report.WrapperIndex : m_wrapperManager.GetIndexByGuid(new Guid(m_wrapperManager.defaultGuid));
        }

        /// <summary>
        /// Input checks with the condensation messages of LangSwitcher, modelled on
        /// Form11.button2_Click_2; then the solver's AirProcess for the chosen exchanger.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string caption = m_languageSwitcher.Translate("err", "Ошибка ввода данных");
            double G1, G2, T1, T3, P, Xin = 1.0, DQ;
            if (!ptoSelecter.Valid())
            {
                MessageBox.Show(ptoSelecter.GetLastError(), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(double.TryParse(txtG1.Text, out G1) && G1 > 0.0))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Расход по горячему контуру задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(double.TryParse(txtG2.Text, out G2) && G2 > 0.0))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Расход по холодному контуру задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!(double.TryParse(txtP.Text, out P) && P > 0.0))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Давление насыщенного пара задано не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // ата are kgf/cm2 (98067 Pa), бар 100000 Pa.
            double Pa = P * (comboP.SelectedIndex == 0 ? 98067.0 : 100000.0);
            double Ts = m_manager.GetCombineFeature(c_steamIndex).AirTs(Pa / 98067.0);
            if (checkBox1.Checked)
            {
                T1 = Ts;
                txtT1.Text = GetDoubleFormat(T1, 2);
                if (!(double.TryParse(txtXin.Text, out Xin) && Xin >= 0.0 && Xin <= 1.0))
                {
                    MessageBox.Show(m_languageSwitcher.Translate("err", "Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                if (!double.TryParse(txtT1.Text, out T1))
                {
                    MessageBox.Show(m_languageSwitcher.Translate("err", "Температура воды на входе по горячему контуру задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (T1 < Ts)
                {
                    MessageBox.Show(m_languageSwitcher.Translate("err", "При данном давлении пара, температура конденсации выше температуры входа"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (T1 > 200.0)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по горячей стороне превосходит 200"), caption);
                return;
            }
            if (!double.TryParse(txtT3.Text, out T3))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура воды на входе по холодному контуру задана не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (T1 <= T3)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура воды на входе по горячему контуру должна быть больше, чем по холодному"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!double.TryParse(txtDQ.Text, out DQ))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас задан не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (DQ < KitConstant.MinDQ)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности должен быть не меньше чем ") + KitConstant.MinDQ.ToString() + "%", caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!mediumCold.CheckMediumProc())
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Процентное содержание задано не корректно"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            int proc;
            m_solver.SetManager(ref m_manager);
            Int32.TryParse(mediumCold.TextBoxPercent.Text, out proc);
            m_solver.ShellColdProc = proc;
            m_solver.G1 = m_gMeasureMan.ConvertToSI(G1, comboG.SelectedIndex);
            m_solver.G2 = m_gMeasureMan.ConvertToSI(G2, comboG.SelectedIndex);
            m_solver.T1 = T1;
            m_solver.T3 = T3;
            // Starting outlet temperatures, the midpoint as ProcessSimple takes it.
            m_solver.T2 = m_solver.T4 = (T1 + T3) / 2.0;
            m_solver.Ts = Ts;
            m_solver.DeltaAirP = Pa;
            m_solver.Xin = Xin;
            m_solver.dQ = m_solver.OutDQ = DQ;
            m_solver.ZFactor = 0;
            m_solver.Rolt = 0.0;
            m_solver.ShellHotIndex = c_steamIndex;
            m_solver.ShellColdIndex = mediumCold.Index;
            m_solver.ShellHotName = m_manager.GetCombineName(c_steamIndex);
            m_solver.ShellColdName = mediumCold.medium.Name;
            m_solver.MaxPowerIndex = ptoSelecter.maxPower;
            m_solver.ForwardFlow = false;
            lambdaIndex = comboPlate.SelectedIndex;
            m_solver.LambdaP = m_plate_manager.GetLambdaP(lambdaIndex);
            m_solver.Material = m_plate_manager.GetName(lambdaIndex);
            m_solver.Wrapper = m_wrapperManager.GetName(comboWrapper.SelectedIndex);
            he.curIndexDns = ptoSelecter.curDns;

            int plates = he.PTOType == 0 ? ptoSelecter.plates : he.TP.GetPlateSplit(ptoSelecter.tinkeredIndex);
            m_re = m_solver.AirProcess(m_solver.IsXin(), Xin, ptoSelecter.ptoIndex, ptoSelecter.geometry, plates - 1, c_steamIndex, mediumCold.Index);
            if (m_re == null || m_re.Q < 1.0)
            {
                m_re = null;
                btnSave.Enabled = false;
                MessageBox.Show(m_languageSwitcher.Translate("err", "Невозможно произвести поверочный расчет с этими данными"), caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            m_re.Configure = ptoSelecter.geometryString;
            m_re.FrameIndex = ptoSelecter.frame;
            m_solver.Q = m_re.Q;
            m_solver.T2 = m_re.T2;
            m_solver.T4 = m_re.T4;
            PrimaryFeature liquid = m_manager.GetCombineFeature(c_steamIndex).Liquid;
            int np, nc;
            KitConstant.GetN12(m_re.plates - 1, out np, out nc);
            m_re.Weight = he.GetWeight(m_re.plates, m_plate_manager.GetName(lambdaIndex), m_solver.Wrapper, m_solver.MaxPowerIndex, m_PTOSpeciality.Index, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
            txtWeight.Text = GetDoubleFormat(m_re.Weight, 0) + " / " + DigitalProcess.CorrectWeight(m_re.Weight + np * liquid.Ro(20.0, 0) * he.ChannelVolumeHot + nc * m_solver.RoCold * he.ChannelVolumeCold, he.PTOType) + " " + m_languageSwitcher.Translate("message", "кг");
            ShowResult();

            airChart.MaxT = (float)KitTemperature.GetNearest(T1);
            airChart.T1 = (float)T1;
            airChart.T2 = (float)m_re.T2;
            airChart.T3 = (float)T3;
            airChart.T4 = (float)m_re.T4;
            airChart.HotAir = (float)Ts;
            airChart.DrawChart();
            catalogRedirectLinkLabel.Text = m_languageSwitcher.GetValue("Form5_catalogRedirectLinkLabel1") + he.Name + m_languageSwitcher.GetValue("Form5_catalogRedirectLinkLabel2");
            catalogRedirectLinkLabel.Visible = true;
            // As in Form9, print and export stay closed to an unregistered copy.
            btnSave.Enabled = m_bAutorized;
        }

        private void ShowResult()
        {
            if (m_re == null) return;
            Guid guidQ = m_qMeasureMan.GetAssortment(comboQ.SelectedIndex).guid;
            Guid guidDP = m_rMeasureMan.GetAssortment(combodP.SelectedIndex).guid;
            double k = comboK.SelectedIndex == 0 ? m_re.K : m_re.K * 860.0 / 1000.0;
            txtQ.Text = GetDoubleFormat(m_qMeasureMan.ConvertFromSiTo(m_re.Q, guidQ), 3);
            txtK.Text = GetDoubleFormat(k, 0);
            txtTHot.Text = GetDoubleFormat(m_solver.T1, 1) + " -> " + GetDoubleFormat(m_re.T2, 1);
            txtTCold.Text = GetDoubleFormat(m_re.T4, 1) + " <- " + GetDoubleFormat(m_solver.T3, 1);
            txtXout.Text = GetDoubleFormat(m_solver.Xout, 3);
            txtdPHot.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPHot, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpHot, guidDP), 3);
            txtdPCold.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPCold, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpCold, guidDP), 3);
            txtWHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(m_re.WCHot, 2);
            txtWCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(m_re.WCCold, 2);
            txtSquare.Text = GetDoubleFormat(m_re.Square, 2);
        }

        /// <summary>
        /// The saved condensation check (report type 7); the steam pressure is kept in Pa.
        /// </summary>
        private AirCheckForReport GetReport(int lang)
        {
            AirCheckForReport report = new AirCheckForReport();
            HotExchanger he = (HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];
            report.Version = (lang == 0 ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.Solution = ptoSelecter.solution;
            report.HeIndex = ptoSelecter.ptoIndex;
            report.HeName = he.Name;
            report.PTOType = he.PTOType;
            report.FrameIndex = ptoSelecter.frame;
            report.FrameNumber = ptoSelecter.frame;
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
            report.DQ = m_solver.dQ;
            report.DeltaPAir = m_solver.DeltaAirP;
            report.BXin = checkBox1.Checked;
            report.Xin = m_solver.Xin;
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
