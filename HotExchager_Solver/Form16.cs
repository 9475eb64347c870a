/*
 * Rates a chosen plate exchanger against a new heat load and four temperatures. The constructor
 * builds the layout and hands the solver to the selector, and Form16_Load fills the flow-direction
 * list. button2_Click validates the inputs and derives both flows from the heat balance. It then
 * has the solver check the exchanger, stores the result in m_re, and sets the margin and the
 * required K. ShowResult formats m_re and the solver's values in the chosen units and does nothing
 * until a rating has succeeded. LoadReport and GetReport move the inputs to and from a saved
 * report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PhisicsDependency;
using TalveNex;

namespace HotExchager_Solver
{
    /// <summary>
    /// Поверочный расчет по нагрузке: the chosen exchanger is rated for a new heat load and four
    /// temperatures. The flows follow from the heat balance; the result is the surface margin
    /// (how far the exchanger's heat flow exceeds the load), the required and calculated K and
    /// the pressure drops.
    /// </summary>
    public class Form16 : CheckForm
    {
        private TextBox txtT2, txtT4;
        /// <summary>
        /// Index 0 is counterflow and index 1 is parallel flow; index 1 sets the solver's
        /// ForwardFlow.
        /// </summary>
        private ComboBox comboFlow;
        private PictureBox pictureBox1;

        public Form16()
        {
            InitializeComponent();
            // SetSolver takes a local by ref, so any reassignment inside it changes only the local
            // and never m_solver.
            Solver_Base solver = m_solver;
            ptoSelecter.SetSolver(ref solver);
        }

        /// <summary>
        /// Puts the inputs of a saved rating back; call it before the form is shown.
        /// </summary>
        public void LoadReport(CheckForReportPlus report)
        {
            // LoadCommon restores the inputs the check forms share; the lines below add those
            // specific to this rating.
            LoadCommon(report);
            ptoSelecter.proc = report.Proc;
            mediumHot.Index = report.MediemHotIndex;
            // The load box starts in the first unit of the Q combo.
            txtQ.Text = m_qMeasureMan.ConvertFromSiTo(m_qMeasureMan.ConvertToSI(report.Q, report.GuidQ), m_qMeasureMan.GetAssortment(0).guid).ToString();
            txtT2.Text = report.T2.ToString();
            txtT4.Text = report.T4.ToString();
        }

        private void InitializeComponent()
        {
            BeginLayout("Form16", 470);
            mediumHot = new MediumControl.MediumControl() { Name = "mediumHot", Location = new Point(140, 68), Width = 150 };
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
            PutResultRows(408);
            pictureBox1 = Put(new PictureBox(), "pictureBox1", 550, 112, 190);
            pictureBox1.Height = 230;
            EndLayout(346, 320);
            txtQ.Text = "1000";
            txtT1.Text = "90";
            txtT2.Text = "70";
            txtT3.Text = "10";
            txtT4.Text = "60";
            comboG.SelectedIndexChanged += (s, e) => ShowResult();
            this.Load += new EventHandler(Form16_Load);
            this.ResumeLayout(false);
        }

        private void Form16_Load(object sender, EventArgs e)
        {
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form16", "Противоток"));
            comboFlow.Items.Add(m_languageSwitcher.Translate("Form16", "Прямоток"));
            // A loaded report restores its saved direction; otherwise counterflow is preselected.
            comboFlow.SelectedIndex = m_report != null ? m_report.ForwardFlow : 0;
        }

        /// <summary>
        /// Input checks as Form11.button2_Click_2 and the solver's Validate_Liquid_Liquid_plus do;
        /// then the flows come from the heat balance (G = Q / (Cp dT)), the exchanger is checked
        /// with BaseValidateProcess, the required K is Q / (F dT) and the margin is the excess of
        /// its heat flow over Q, in percent.
        /// </summary>
        protected override void button2_Click(object sender, EventArgs e)
        {
            double Q, T1, T2, T3, T4;
            if (!CheckSelecter(ptoSelecter)) return;
            if (!ParsePositive(txtQ, "Мощность задана не корректно", out Q)) return;
            if (!ParseValue(txtT1, "Температура входа по горячей стороне задана не корректно", out T1) || !CheckInletT1(T1)) return;
            if (!ParseValue(txtT2, "Температура выхода по горячей стороне задана не корректно", out T2)) return;
            if (!ParseValue(txtT3, "Температура входа по холодной стороне задана не корректно", out T3)) return;
            if (!ParseValue(txtT4, "Температура выхода по холодной стороне задана не корректно", out T4)) return;
            // The direction goes onto the solver before the checks, and GetDeltaT below reads it
            // from there.
            m_solver.ForwardFlow = comboFlow.SelectedIndex == 1;
            // The cast throws InvalidCastException if m_solver is not a GalsaVan.Solver.
            if (!((GalsaVan.Solver)m_solver).Parallelogram(T1, T2, T3, T4))
            {
                MessageBox.Show(m_languageSwitcher.Translate("message", "Температурный режим задан не корректно"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!CheckPercents() || !CheckGasPressure()) return;

            HotExchanger he = SetupSolver();
            int proc;
            PrimaryFeature hot = mediumHot.medium;
            PrimaryFeature cold = mediumCold.medium;
            // If the percent box does not parse, proc stays 0.
            Int32.TryParse(mediumHot.TextBoxPercent.Text, out proc);
            m_solver.ShellHotProc = proc;
            if (hot.Mixed) hot.ProcHot = proc;
            if (cold.Mixed) cold.ProcCold = m_solver.ShellColdProc;
            // The load is converted to SI with the unit picked in comboQ, and the flows below are
            // derived from this SI value.
            m_solver.Q = m_qMeasureMan.ConvertToSI(Q, comboQ.SelectedIndex);
            m_solver.T1 = T1;
            m_solver.T2 = T2;
            m_solver.T3 = T3;
            m_solver.T4 = T4;
            // Each flow is the load divided by Cp at the side's mean temperature times its
            // temperature change; for example, Q = 83800 with Cp = 4190 and 90→70 gives G1 = 83800
            // / (4190 × 20) = 1.0.
            m_solver.G1 = m_solver.Q / (hot.Cp((T1 + T2) / 2.0, 0) * (T1 - T2));
            m_solver.G2 = m_solver.Q / (cold.Cp((T3 + T4) / 2.0, 1) * (T4 - T3));
            // Both margins are cleared before validation; OutDQ is set afterwards from the rating
            // result.
            m_solver.dQ = m_solver.OutDQ = 0.0;
            m_solver.ShellHotIndex = mediumHot.Index;
            m_solver.ShellHotName = hot.Name;

            // The plate count passed is one less than the selector's plates.
            m_re = m_solver.BaseValidateProcess(ptoSelecter.plates - 1, ptoSelecter.proc, ptoSelecter.geometry,
                ptoSelecter.hardHot, ptoSelecter.softHot, ptoSelecter.hardCold, ptoSelecter.softCold, he);
            // A null record means the exchanger could not be rated, and the click ends here.
            if (CheckFailed(m_re == null)) return;
            double dDeltaT = Temperature.GetDeltaT(T1, T2, T3, T4, m_solver.ForwardFlow);
            // Required K is the load over area times the mean temperature difference; for example,
            // Q = 100000, F = 10 and ΔT = 20 give Ki = 500.
            m_re.Ki = m_solver.Q / (m_re.Square * dDeltaT);
            // For example, a rated heat flow of 110000 against a load of 100000 gives a margin of
            // +10 %; a negative value means the exchanger falls short.
            m_solver.OutDQ = (m_re.Q - m_solver.Q) / m_solver.Q * 100;
            ShowCheck(he);
            // The length is computed only for PTOType 0; other types draw with 0.
            int Le = he.PTOType == 0 ? he.GetL(ptoSelecter.pass, m_solver.MaxPowerIndex, ptoSelecter.plates, m_re.Configure) : 0;
            SetupPicture(ref he, Le, pictureBox1, m_re, ptoSelecter);
            EndCheck(he);
        }

        protected override void ShowResult()
        {
            if (m_re == null) return;
            Guid guidG = m_gMeasureMan.GetAssortment(comboG.SelectedIndex).guid;
            // K is shown unscaled for the first unit and otherwise scaled by 0.86, so 5000 becomes
            // 4300.
            double f = comboK.SelectedIndex == 0 ? 1.0 : 860.0 / 1000.0;
            txtDQ.Text = GetDoubleFormat(m_solver.OutDQ, 1);
            txtG1.Text = GetDoubleFormat(m_gMeasureMan.ConvertFromSiTo(m_solver.G1, guidG), 3);
            txtG2.Text = GetDoubleFormat(m_gMeasureMan.ConvertFromSiTo(m_solver.G2, guidG), 3);
            // Shows required K, then calculated K, both rounded to whole numbers.
            txtK.Text = GetDoubleFormat(m_re.Ki * f, 0) + " / " + GetDoubleFormat(m_re.K * f, 0);
            ShowLiquidRows();
        }

        /// <summary>
        /// The saved rating (report type 5): the inputs LoadReport puts back, the load in Gcal/h (the default unit).
        /// </summary>
        protected override CheckForReport GetReport(int lang)
        {
            CheckForReportPlus report = new CheckForReportPlus();
            FillReport(report, lang);
            // Reads m_re, so it needs a completed rating.
            report.FrameNumber = m_re.FrameIndex;
            report.Proc = ptoSelecter.proc;
            report.MediemHotProc = m_solver.ShellHotProc;
            // The load is saved in the default unit together with its guid, and LoadReport
            // converts it back through that guid.
            report.GuidQ = new Guid(m_qMeasureMan.defaultGuid);
            report.Q = m_qMeasureMan.ConvertFromSiTo(m_solver.Q, report.GuidQ);
            report.T2 = m_solver.T2;
            report.T4 = m_solver.T4;
            report.DQ = m_solver.OutDQ;
            report.ForwardFlow = comboFlow.SelectedIndex;
            return report;
        }
    }
}
