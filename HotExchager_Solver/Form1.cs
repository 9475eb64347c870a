using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PhisicsDependency;
using TalveNex;
using Utility;

namespace HotExchager_Solver
{
    /// <summary>
    /// "Стандартный расчет": selection of plate heat exchangers for a liquid-liquid duty. The
    /// inputs are checked, a missing flow or temperature comes from the heat balance, a new solver
    /// is set up as in Form11 and the candidates go to Form9.
    /// </summary>
    public class Form1 : DesignForm
    {
        private ComboBox comboFlow;
        private CheckBox checkBox3;

        public Form1()
        {
            this.Name = "Form1";
            Put(new Label(), "textBox17", 8, 253, 250);
            comboFlow = Put(new ComboBox(), "comboFlow", 265, 250, 205);
            comboFlow.Items.AddRange(m_languageSwitcher.GetCollection("flow_direction"));
            comboFlow.SelectedIndex = 0;
            checkBox3 = Put(new CheckBox(), "checkBox3", 8, 514, 400);
            InitializeComponent("textBox16");
        }

        /// <summary>
        /// Takes inputs from a saved report; the boxes get the report's values in its units, the
        /// media are set when the form loads.
        /// </summary>
        public void LoadFromReport(ConstractReport report)
        {
            LoadCommon(report);
            comboFlow.SelectedIndex = report.ForwardFlow;
        }

        /// <summary>
        /// The fluid pickers need the manager before their own Load, so they are added here, as
        /// Form11 adds its selectors in Load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            mediumHot = Medium(this, "mediumHot", 265, 76, m_report != null ? m_report.MediemHotIndex : 0);
            mediumCold = Medium(this, "mediumCold", 380, 76, m_report != null ? m_report.MediemColdIndex : 0);
            if (m_report != null)
            {
                mediumHot.TextBoxPercent.Text = m_report.MediemHotProc.ToString();
                mediumCold.TextBoxPercent.Text = m_report.MediemColdProc.ToString();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Reads every box into SI units and checks it; the first failure leaves its message in
        /// lastError and returns false.
        /// </summary>
        protected override bool TryToParse()
        {
            if (!ReadCommon())
                return false;
            if (!mediumHot.CheckMediumProc() || !mediumCold.CheckMediumProc())
            {
                lastError = m_languageSwitcher.Translate("err", "Процентное содержание задано не корректно");
                return false;
            }
            PrimaryFeature hot = m_manager[mediumHot.Index];
            PrimaryFeature cold = m_manager[mediumCold.Index];
            int proc;
            if (hot.Mixed && int.TryParse(mediumHot.TextBoxPercent.Text, out proc))
                hot.ProcHot = proc;
            if (cold.Mixed && int.TryParse(mediumCold.TextBoxPercent.Text, out proc))
                cold.ProcCold = proc;
            // Q = Cp·G·(T1 − T2) = Cp·G·(T4 − T3); Q comes from the input or from a side given
            // in full.
            if (double.IsNaN(m_Q))
                m_Q = hot.Cp((m_T1 + m_T2) / 2.0, 0) * m_G1 * (m_T1 - m_T2);
            if (double.IsNaN(m_Q))
                m_Q = cold.Cp((m_T3 + m_T4) / 2.0, 1) * m_G2 * (m_T4 - m_T3);
            if (double.IsNaN(m_Q))
            {
                lastError = m_languageSwitcher.Translate("message", "Введено недостаточное количество данных");
                return false;
            }
            if (!RestoreSide(hot, 0, ref m_G1, ref m_T1, ref m_T2, "горячему") || !RestoreSide(cold, 1, ref m_G2, ref m_T4, ref m_T3, "холодному"))
                return false;
            bool bForward = comboFlow.SelectedIndex == 1;
            if (!(m_T1 > m_T2 && m_T4 > m_T3 && (bForward ? m_T2 > m_T4 : m_T1 > m_T4 && m_T2 > m_T3)))
            {
                lastError = m_languageSwitcher.Translate("message", "Температурный режим задан не корректно");
                return false;
            }
            if (m_T1 > m_MaxT[comboMaxT.SelectedIndex])
            {
                lastError = m_languageSwitcher.Translate("message", "Максимальная температура превышена");
                return false;
            }
            return CheckRange(hot, m_T2, m_T1) && CheckRange(cold, m_T3, m_T4);
        }

        /// <summary>
        /// Runs the selection on the inputs TryToParse has read.
        /// </summary>
        protected override Solver_Base Calculate()
        {
            Solver_Base solver = CreateSolver();
            solver.useMultyThread = true;
            solver.x2 = checkBox3.Checked;
            solver.ForwardFlow = comboFlow.SelectedIndex == 1;
            // Properties at the mean of each side, the wall value at the mean of all four, as in
            // Form11; 0 is the hot and 1 the cold side.
            PrimaryFeature hot = m_manager[mediumHot.Index];
            PrimaryFeature cold = m_manager[mediumCold.Index];
            solver.ShellHotIndex = mediumHot.Index;
            solver.ShellColdIndex = mediumCold.Index;
            solver.ShellHotProc = hot.ProcHot;
            solver.ShellColdProc = cold.ProcCold;
            double T = (m_T1 + m_T2) / 2.0;
            double Tw = (m_T1 + m_T2 + m_T3 + m_T4) / 4.0;
            solver.ShellHotName = hot.Name;
            solver.RoHot = hot.Ro(T, 0);
            solver.LambdaHot = hot.Lambda(T, 0);
            solver.VfHot = hot.Vf(T, 0);
            solver.VwHot = hot.Vf(Tw, 0);
            solver.CpHot = hot.Cp(T, 0);
            T = (m_T3 + m_T4) / 2.0;
            solver.ShellColdName = cold.Name;
            solver.RoCold = cold.Ro(T, 1);
            solver.LambdaCold = cold.Lambda(T, 1);
            solver.VfCold = cold.Vf(T, 1);
            solver.VwCold = cold.Vf(Tw, 1);
            solver.CpCold = cold.Cp(T, 1);
            solver.PerformChoosing();
            return solver;
        }
    }

    /// <summary>
    /// What Form1 and AirForm share: the controls for the duty and the design, their checks, one
    /// side of the heat balance, the solver set-up and the opening of the solution list Form9.
    /// Controls are direct children of the form, so Translate finds their keys "Form1_*" and
    /// "AirForm_*".
    /// </summary>
    public abstract class DesignForm : SolvotroOfflineForm
    {
        // AirForm has no hot fluid picker: its hot side is steam.
        protected MediumControl.MediumControl mediumHot, mediumCold;
        protected TextBox txtQ, txtG1, txtG2, txtT1, txtT2, txtT3, txtT4, txtDPHot, txtDPCold, txtP, txtDQ, txtGasP;
        protected ComboBox comboQ, comboG, comboDP, comboMaxT, comboWrapper, comboPlate, comboThickness, comboZ, comboSearch, comboFlange;
        protected CheckBox chbOnePheManyDy, checkBox1, checkBox2;
        protected Button btnSearch, btnRestore;
        private Label pressureLabelTextBox, pressureUnitLabelTextBox;
        /// <summary>
        /// The boxes of the duty that the heat balance filled, which the automatic mode fills
        /// again; m_bRestoring is set while they are written.
        /// </summary>
        private List<TextBox> m_restored = new List<TextBox>();
        private bool m_bRestoring;
        protected bool m_TechPolitic;
        protected bool m_bAir;
        protected int m_WrapperIndex = 0;
        protected ConstractReport m_report = null;
        /// <summary>
        /// Inputs in SI units (W, kg/s, Pa) as read by ReadCommon. NaN marks an empty box whose
        /// value the heat balance has to find.
        /// </summary>
        protected double m_Q, m_G1, m_G2, m_T1, m_T2, m_T3, m_T4, m_dPHot, m_dPCold, m_P, m_dQ;

        public bool TechPolitic { get { return m_TechPolitic; } set { m_TechPolitic = value; } }

        /// <summary>
        /// Builds the rows both forms have; plateCaption is the key name of the plate material
        /// caption, which differs between the two forms.
        /// </summary>
        protected void InitializeComponent(string plateCaption)
        {
            this.ClientSize = new Size(590, 664);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            Put(new Label(), "label1", 8, 7, 560).Font = new Font(this.Font, FontStyle.Bold);
            Put(new Label(), "textBox2", 8, 33, 250);
            txtQ = Put(new TextBox(), "txtQ", 265, 30, 100);
            btnRestore = Put(new Button(), "btnRestore", 370, 29, 100);
            comboQ = Put(new ComboBox(), "comboQ", 475, 30, 100);
            Put(new Label(), "textBox8", 8, 63, 250);
            Put(new Label(), "label2", 265, 59, 100);
            Put(new Label(), "label3", 380, 59, 100);
            // The gas pressure row: the box and its unit go under the picker of the gas (FollowGas).
            pressureLabelTextBox = Put(new Label(), "pressureLabelTextBox", 8, 109, 250);
            txtGasP = Put(new TextBox(), "txtGasP", 0, 106, 50);
            pressureUnitLabelTextBox = Put(new Label(), "pressureUnitLabelTextBox", 0, 109, 40);
            Put(new Label(), "textBox3", 8, 139, 250);
            txtG1 = Put(new TextBox(), "txtG1", 265, 136, 100);
            txtG2 = Put(new TextBox(), "txtG2", 370, 136, 100);
            comboG = Put(new ComboBox(), "comboG", 475, 136, 100);
            Put(new Label(), "textBox6", 8, 165, 250);
            txtT1 = Put(new TextBox(), "txtT1", 265, 162, 100);
            txtT3 = Put(new TextBox(), "txtT3", 370, 162, 100);
            Put(new Label(), "textBox11", 8, 191, 250);
            txtT2 = Put(new TextBox(), "txtT2", 265, 188, 100);
            txtT4 = Put(new TextBox(), "txtT4", 370, 188, 100);
            Put(new Label(), "textBox12", 8, 217, 250);
            txtDPHot = Put(new TextBox(), "txtDPHot", 265, 214, 100);
            txtDPCold = Put(new TextBox(), "txtDPCold", 370, 214, 100);
            comboDP = Put(new ComboBox(), "comboDP", 475, 214, 100);
            Put(new Label(), "textBox1", 8, 279, 250);
            comboMaxT = Put(new ComboBox(), "comboMaxT", 265, 276, 100);
            Put(new Label(), "textBox10", 8, 305, 250);
            txtP = Put(new TextBox(), "txtP", 265, 302, 100);
            Put(new Label(), "textBox13", 370, 305, 60);
            Put(new Label(), "textBox14", 8, 331, 250);
            comboWrapper = Put(new ComboBox(), "comboWrapper", 265, 328, 205);
            Put(new Label(), plateCaption, 8, 357, 250);
            comboPlate = Put(new ComboBox(), "comboPlate", 265, 354, 205);
            Put(new Label(), "textBox18", 8, 383, 250);
            comboThickness = Put(new ComboBox(), "comboThickness", 265, 380, 100);
            Put(new Label(), "textBox19", 370, 383, 60);
            comboZ = Put(new ComboBox(), "comboZ", 8, 406, 250);
            txtDQ = Put(new TextBox(), "txtDQ", 265, 406, 100);
            Put(new Label(), "textBox9", 8, 435, 250);
            comboSearch = Put(new ComboBox(), "comboSearch", 265, 432, 205);
            Put(new Label(), "textBox21", 8, 461, 250);
            comboFlange = Put(new ComboBox(), "comboFlange", 265, 458, 205);
            chbOnePheManyDy = Put(new CheckBox(), "chbOnePheManyDy", 8, 490, 400);
            checkBox2 = Put(new CheckBox(), "checkBox2", 8, 538, 400);
            checkBox1 = Put(new CheckBox(), "checkBox1", 8, 562, 400);
            foreach (Control c in Controls)
            {
                if (c is ComboBox)
                    ((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            btnSearch = new Button();
            btnSearch.Name = "btnSearch";
            btnSearch.Location = new Point(8, 598);
            btnSearch.Size = new Size(567, 30);
            btnSearch.Click += new EventHandler(btnSearch_Click);
            this.Controls.Add(btnSearch);

            comboQ.Items.AddRange(m_qMeasureMan.items);
            comboG.Items.AddRange(m_gMeasureMan.items);
            comboDP.Items.AddRange(m_rMeasureMan.items);
            foreach (int t in m_MaxT)
                comboMaxT.Items.Add(t);
            comboPlate.Items.AddRange(m_plate_manager.items);
            comboZ.Items.Add(m_languageSwitcher.Translate(this.Name, "Запас поверхности на загрязнение"));
            comboZ.Items.Add(m_languageSwitcher.Translate(this.Name, "Фактор загрязнения"));
            comboSearch.Items.AddRange(KitConstant.PresetStandart.ToArray());
            comboFlange.Items.AddRange(new FlangeAssortment().items);
            comboMaxT.SelectedIndexChanged += new EventHandler(comboMaxT_SelectedIndexChanged);
            txtP.TextChanged += new EventHandler(txtP_TextChanged);
            btnRestore.Click += new EventHandler(btnRestore_Click);
            foreach (TextBox box in Duty)
                box.TextChanged += new EventHandler(Duty_TextChanged);
            // Defaults of Form11: 16 atm with MaxPowerIndex 1 and a 7 % surface margin.
            comboQ.SelectedIndex = 3;
            comboG.SelectedIndex = comboDP.SelectedIndex = 1;
            comboPlate.SelectedIndex = comboZ.SelectedIndex = comboSearch.SelectedIndex = comboFlange.SelectedIndex = 0;
            comboMaxT.SelectedIndex = KitTemperature.DefaultIndex;
            txtP.Text = "16";
            txtDQ.Text = "7";
            checkBox2.Checked = m_bFlanceInclude;
        }

        #region Элементы управления
        protected MediumControl.MediumControl Medium(Control parent, string name, int x, int y, int index)
        {
            MediumControl.MediumControl m = new MediumControl.MediumControl();
            m.Name = name;
            m.Location = new Point(x, y);
            m.ResizeMediumField(100);
            m.SetPhManager(m_manager);
            m.Index = index;
            parent.Controls.Add(m);
            return m;
        }
        #endregion

        /// <summary>
        /// The gasket list holds only the gaskets that stand the design temperature.
        /// </summary>
        private void comboMaxT_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_wrapperManager.CreateHotList(m_MaxT[comboMaxT.SelectedIndex]);
            comboWrapper.Items.Clear();
            for (int i = 0; i < m_wrapperManager.HotListCount; i++)
                comboWrapper.Items.Add(m_wrapperManager.GetNameFromHotList(i));
            comboWrapper.SelectedIndex = Math.Min(m_WrapperIndex, comboWrapper.Items.Count - 1);
        }

        /// <summary>
        /// The plate thicknesses on offer depend on the pressure class.
        /// </summary>
        private void txtP_TextChanged(object sender, EventArgs e)
        {
            double P;
            if (double.TryParse(txtP.Text, out P) && P >= 1.0 && P <= 25.0)
            {
                if (comboThickness.Items.Count - 1 != KitConstant.GetPlateThickness(m_solver.GetMaxPowerIndex(P)).Length)
                    plateThicknessIndex = 0;
                FillThicknessComboBox(m_solver.GetMaxPowerIndex(P), this.Name, comboThickness);
            }
        }

        protected abstract bool TryToParse();
        protected abstract Solver_Base Calculate();

        /// <summary>
        /// The boxes of the duty: the load, the flows and the temperatures.
        /// </summary>
        private TextBox[] Duty
        {
            get { return new TextBox[] { txtQ, txtG1, txtG2, txtT1, txtT2, txtT3, txtT4 }; }
        }

        /// <summary>
        /// TryToParse, with the form's message for wrong inputs.
        /// </summary>
        private bool ParseInputs()
        {
            if (TryToParse())
                return true;
            MessageBox.Show(lastError, m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Wrong inputs and an empty selection give the form's message instead of a result.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!ParseInputs())
                return;
            Solver_Base solver = Calculate();
            if (solver.Solution.Count > 0)
                ShowSolution(solver);
            else
                MessageBox.Show(m_languageSwitcher.Translate("message", "Решений не найдено"));
        }

        /// <summary>
        /// «ТБ»: the values of the duty that the search finds from the heat balance (TryToParse)
        /// are written into their empty boxes, in the units of the combos.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (ParseInputs())
                Restore();
        }

        private void Restore()
        {
            double[] values = { m_qMeasureMan.ConvertFromSiTo(m_Q, m_qMeasureMan.GetAssortment(comboQ.SelectedIndex).guid),
                m_gMeasureMan.ConvertFromSiTo(m_G1, m_gMeasureMan.GetAssortment(comboG.SelectedIndex).guid),
                m_gMeasureMan.ConvertFromSiTo(m_G2, m_gMeasureMan.GetAssortment(comboG.SelectedIndex).guid), m_T1, m_T2, m_T3, m_T4 };
            TextBox[] duty = Duty;
            m_bRestoring = true;
            for (int i = 0; i < duty.Length; i++)
            {
                if (duty[i].Text.Trim() == String.Empty)
                {
                    duty[i].Text = GetDoubleFormat(values[i], 2);
                    m_restored.Add(duty[i]);
                }
            }
            m_bRestoring = false;
        }

        /// <summary>
        /// A value typed into a box of the duty is the user's; in the automatic mode the boxes the
        /// heat balance filled are then filled again, as «ТБ» does, without a message.
        /// </summary>
        private void Duty_TextChanged(object sender, EventArgs e)
        {
            if (m_bRestoring)
                return;
            m_restored.Remove((TextBox)sender);
            if (!checkBox1.Checked)
                return;
            m_bRestoring = true;
            foreach (TextBox box in m_restored)
                box.Text = String.Empty;
            m_restored.Clear();
            if (TryToParse())
                Restore();
            m_bRestoring = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue(this.Name + "_caption");
            FollowGas(pressureLabelTextBox, txtGasP, pressureUnitLabelTextBox, mediumHot, mediumCold);
            if (m_report != null)
            {
                // Empty parts are dropped, as in Form11.
                string reportName = m_report.Name != String.Empty ? m_report.Name + "; " : String.Empty;
                reportName += m_report.Company != String.Empty ? m_report.Company + "; " : String.Empty;
                reportName += m_report.Date != String.Empty ? m_report.Date : String.Empty;
                this.Text += ": " + reportName;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The duty and design rows of a saved report, in the report's units.
        /// </summary>
        protected void LoadCommon(ConstractReport report)
        {
            m_report = report;
            comboQ.SelectedIndex = m_qMeasureMan.GetIndexByGuid(report.GuidQ);
            comboG.SelectedIndex = m_gMeasureMan.GetIndexByGuid(report.GuidG);
            comboDP.SelectedIndex = m_rMeasureMan.GetIndexByGuid(report.GuidDP);
            txtQ.Text = report.Q.ToString();
            txtG1.Text = report.G1.ToString();
            txtG2.Text = report.G2.ToString();
            txtT1.Text = report.T1.ToString();
            txtT2.Text = report.T2.ToString();
            txtT3.Text = report.T3.ToString();
            txtT4.Text = report.T4.ToString();
            txtDPHot.Text = report.SourceDPHot.ToString();
            txtDPCold.Text = report.SourceDPCold.ToString();
            m_WrapperIndex = report.WrapperIndex;
            comboMaxT.SelectedIndex = report.MaxTIndex;
            comboPlate.SelectedIndex = lambdaIndex = report.LambdaIndex;
            txtP.Text = KitConstant.KitMaxPower[report.MaxPowerIndex].ToString();
            plateThicknessIndex = report.plateThicknessIndex;
            FillThicknessComboBox(report.MaxPowerIndex, this.Name, comboThickness);
            comboZ.SelectedIndex = report.ZFactor == 0 ? 0 : 1;
            txtDQ.Text = report.ZFactor == 0 ? report.DQ.ToString() : (report.R * 1e6).ToString();
            comboSearch.SelectedIndex = report.SearchStringIndex;
            checkBox2.Checked = m_bFlanceInclude = report.IncludeFlanges;
        }

        /// <summary>
        /// An empty box gives NaN (a value the heat balance finds); text that does not parse gives
        /// false.
        /// </summary>
        protected static bool ReadValue(TextBox box, out double value)
        {
            value = double.NaN;
            return box.Text.Trim() == String.Empty || double.TryParse(box.Text, out value);
        }

        /// <summary>
        /// Reads the boxes both forms have into SI units. Flows, temperatures and Q may be empty;
        /// pressure drops, design pressure and surface margin are checked as Form11 does, and a
        /// fouling factor must not be negative; a gas on a side takes the pressure of txtGasP. The
        /// first failure leaves its message in lastError.
        /// </summary>
        protected bool ReadCommon()
        {
            if (!ReadValue(txtQ, out m_Q) || m_Q <= 0.0)
                lastError = m_languageSwitcher.Translate("message", "Тепловая мощность задана не корректно");
            else if (!ReadValue(txtG1, out m_G1) || m_G1 <= 0.0)
                lastError = m_languageSwitcher.Translate("err", "Массовый расход по горячей стороне задан не корректно");
            else if (!ReadValue(txtG2, out m_G2) || m_G2 <= 0.0)
                lastError = m_languageSwitcher.Translate("err", "Массовый расход по холодной стороне задан не корректно");
            else if (!ReadValue(txtT1, out m_T1))
                lastError = m_languageSwitcher.Translate("err", "Температура входа по горячей стороне задана не корректно");
            else if (!ReadValue(txtT2, out m_T2))
                lastError = m_languageSwitcher.Translate("err", "Температура выхода по горячей стороне задана не корректно");
            else if (!ReadValue(txtT3, out m_T3))
                lastError = m_languageSwitcher.Translate("err", "Температура входа по холодной стороне задана не корректно");
            else if (!ReadValue(txtT4, out m_T4))
                lastError = m_languageSwitcher.Translate("err", "Температура выхода по холодной стороне задана не корректно");
            else if (!double.TryParse(txtDPHot.Text, out m_dPHot))
                lastError = m_languageSwitcher.Translate("err", "Потери давления по горячей стороне заданы не корректно");
            else if (!double.TryParse(txtDPCold.Text, out m_dPCold))
                lastError = m_languageSwitcher.Translate("err", "Потери давления по холодной стороне заданы не корректно");
            else if (!double.TryParse(txtDQ.Text, out m_dQ) || (comboZ.SelectedIndex != 0 && m_dQ < 0.0))
                lastError = m_languageSwitcher.Translate("err", comboZ.SelectedIndex == 0 ? "Запас поверхности на загрязнение задан не корректно" : "Фактор загрязнения задан не корректно");
            else if (comboZ.SelectedIndex == 0 && (m_dQ < KitConstant.MinDQ || m_dQ > KitConstant.MaxDQ))
                lastError = m_languageSwitcher.Translate("err", "Запас поверхности на загрязнение должен находиться в пределах от ") + KitConstant.MinDQ + m_languageSwitcher.Translate("err", " до ") + KitConstant.MaxDQ + "%";
            else if (!double.TryParse(txtP.Text, out m_P))
                lastError = m_languageSwitcher.Translate("err", "Расчетное давление задано не корректно");
            else if (m_P < 1.0 || m_P > 25.0)
                lastError = m_languageSwitcher.Translate("err", "Расчетное давление должно находиться в пределах от 1 до 25 атм.");
            else if (!SetGasPressure(txtGasP, mediumHot, mediumCold))
                lastError = m_languageSwitcher.Translate("err", "Давление газа задано не корректно");
            else
            {
                m_Q = m_qMeasureMan.ConvertToSI(m_Q, comboQ.SelectedIndex);
                m_G1 = m_gMeasureMan.ConvertToSI(m_G1, comboG.SelectedIndex);
                m_G2 = m_gMeasureMan.ConvertToSI(m_G2, comboG.SelectedIndex);
                m_dPHot = m_rMeasureMan.ConvertToSI(m_dPHot, comboDP.SelectedIndex);
                m_dPCold = m_rMeasureMan.ConvertToSI(m_dPCold, comboDP.SelectedIndex);
                return true;
            }
            return false;
        }

        /// <summary>
        /// One liquid side of the balance Q = Cp·G·(high − low); high and low are its hot and cold
        /// end. One of G, high and low may be missing and is solved for; a side given in full must
        /// agree with Q within 1 %. side is "горячему" or "холодному" for the messages.
        /// </summary>
        protected bool RestoreSide(PrimaryFeature f, int shell, ref double G, ref double high, ref double low, string side)
        {
            int missing = (double.IsNaN(G) ? 1 : 0) + (double.IsNaN(high) ? 1 : 0) + (double.IsNaN(low) ? 1 : 0);
            if (missing > 1)
            {
                lastError = m_languageSwitcher.Translate("message", "Данных по " + side + " контуру недостаточно");
                return false;
            }
            if (double.IsNaN(G))
            {
                if (high <= low)
                {
                    lastError = m_languageSwitcher.Translate("message", "Температурный режим задан не корректно");
                    return false;
                }
                G = m_Q / (f.Cp((high + low) / 2.0, shell) * (high - low));
            }
            else if (missing == 1)
            {
                // Cp depends on the unknown end, so the difference is found by a few
                // substitutions.
                bool bHigh = double.IsNaN(high);
                double known = bHigh ? low : high;
                double dT = m_Q / (f.Cp(known, shell) * G);
                for (int i = 0; i < 5; i++)
                    dT = m_Q / (f.Cp(known + (bHigh ? dT : -dT) / 2.0, shell) * G);
                if (bHigh)
                    high = low + dT;
                else
                    low = high - dT;
            }
            else if (Math.Abs(f.Cp((high + low) / 2.0, shell) * G * (high - low) - m_Q) * 100.0 / m_Q >= 1.0)
            {
                lastError = m_languageSwitcher.Translate("message", "Данные по " + side + " контуру не удовлетворяют уравнению теплового баланса");
                return false;
            }
            return true;
        }

        protected bool CheckRange(PrimaryFeature f, double low, double high)
        {
            if (f.MinT > low || f.MaxT < high)
            {
                lastError = m_languageSwitcher.Translate("err", "Температурный интервал для среды: ") + f.Name + m_languageSwitcher.Translate("err", " лежит в пределах от ") + f.MinT + m_languageSwitcher.Translate("err", " до ") + f.MaxT + m_languageSwitcher.Translate("err", " градусов. Невозможно произвести подбор ПТО.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A new solver on the shared catalogue with the duty and the design of this form, as
        /// Form11 builds its stage solvers. The caller adds the media and their properties.
        /// </summary>
        protected Solver_Base CreateSolver()
        {
            m_bFlanceInclude = checkBox2.Checked;
            FlangeAssortment fa = new FlangeAssortment();
            SetFlangeType(fa.GetAssortment(comboFlange.SelectedIndex), fa.GetAssortment(comboFlange.SelectedIndex));
            Solver_Base solver = new GalsaVan.Solver();
            solver.SetManager(ref m_manager);
            solver.HotExchangerList = m_solver.HotExchangerList;
            solver.Prices = m_dtPrice;
            solver.EURO = m_EURO;
            solver.TechPolitic = m_TechPolitic;
            solver.onePtoManyDn = chbOnePheManyDy.Checked;
            lambdaIndex = comboPlate.SelectedIndex;
            solver.LambdaP = m_plate_manager.GetLambdaP(lambdaIndex);
            solver.Material = m_plate_manager.GetName(lambdaIndex);
            m_WrapperIndex = comboWrapper.SelectedIndex;
            solver.Wrapper = comboWrapper.Text;
            plateThicknessIndex = comboThickness.SelectedIndex;
            solver.plateThicknessIndex = plateThicknessIndex;
            solver.maxT = m_MaxT[comboMaxT.SelectedIndex];
            solver.MaxPowerIndex = solver.GetMaxPowerIndex(m_P);
            solver.SearchProperty = ((PresetItem)comboSearch.SelectedItem).search;
            // Index 0 is a surface margin in %, index 1 a fouling factor in m2K/MW.
            solver.ZFactor = comboZ.SelectedIndex;
            solver.dQ = solver.ZFactor == 0 ? m_dQ : 0.0;
            solver.Rolt = solver.ZFactor == 0 ? 0.0 : m_dQ * 1e-6;
            solver.FlangeInclude = m_bFlanceInclude;
            solver.flangeHot = m_flangeHot;
            solver.flangeCold = m_flangeCold;
            solver.Q = m_Q;
            solver.T1 = m_T1;
            solver.T2 = m_T2;
            solver.T3 = m_T3;
            solver.T4 = m_T4;
            solver.G1 = m_G1;
            solver.G2 = m_G2;
            solver.DeltaPHot = m_dPHot;
            solver.DeltaPCold = m_dPCold;
            return solver;
        }

        /// <summary>
        /// Opens the solution list for a solver that found candidates; Form9 reads all of this in
        /// its Load.
        /// </summary>
        protected virtual Form9 ShowSolution(Solver_Base solver)
        {
            Form9 frm = new Form9();
            frm.SetSolver(solver);
            frm.SetManager(ref m_manager);
            frm.Air = m_bAir;
            frm.Autorized = m_bAutorized;
            frm.ID = m_sID;
            frm.EURO = m_EURO;
            frm.dtPrices = m_dtPrice;
            frm.P = m_P;
            frm.MaxT = m_MaxT[comboMaxT.SelectedIndex];
            frm.TmaxIndex = comboMaxT.SelectedIndex;
            frm.WrapperIndex = m_WrapperIndex;
            frm.WrapperName = solver.Wrapper;
            frm.ShellHotProc = solver.ShellHotProc;
            frm.ShellColdProc = solver.ShellColdProc;
            frm.SearchStringIndex = comboSearch.SelectedIndex;
            frm.lambdaIndex = lambdaIndex;
            frm.plateThicknessIndex = plateThicknessIndex;
            frm.flangeInclude = m_bFlanceInclude;
            frm.SetFlangeType(m_flangeHot, m_flangeCold);
            frm.MyUnits.Qindex = comboQ.SelectedIndex;
            frm.MyUnits.Gindex = comboG.SelectedIndex;
            frm.MyUnits.Pindex = comboDP.SelectedIndex;
            frm.Show();
            return frm;
        }
    }
}
