/*
 * Runs a condensation check for one plate exchanger. button2_Click validates the steam pressure
 * and the flows, then either a typed inlet temperature or, in saturated mode, the saturation
 * temperature with a typed inlet dryness. It then loads m_solver and runs AirProcess. The result
 * lands in m_re, which drives the weight line and the chart and which ShowResult formats in the
 * chosen units. The steam pressure travels in Pa through DeltaAirP into the saved report, and
 * LoadReport shows it back in ата.
 */
using System;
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
    public class Form5 : CheckForm
    {
        // Водяной пар, the two-phase medium of the manager's combined list.
        private const int c_steamIndex = 0;

        private Label labelSteam;
        private TextBox txtP, txtXin;
        private ComboBox comboP;
        /// <summary>
        /// Saturated-inlet mode: when checked, T1 comes from the steam pressure and is locked, and
        /// the inlet dryness box becomes editable.
        /// </summary>
        private CheckBox checkBox1;
        private TextBox txtXout;
        private ObdeRix.AirChart airChart;

        public Form5()
        {
            InitializeComponent();
            // SetSolver takes a ref, so it receives this local copy of the reference; a
            // reassignment inside it would change only the local, not m_solver.
            Solver_Base solver = m_solver;
            ptoSelecter.SetSolver(ref solver);
            ptoSelecter.air = true;
        }

        /// <summary>
        /// Puts the inputs of a saved condensation check back; call it before the form is shown.
        /// </summary>
        internal void LoadReport(AirCheckForReport report)
        {
            LoadCommon(report);
            txtG1.Text = m_gMeasureMan.ConvertToSI(report.G1, report.GuidG).ToString();
            txtG2.Text = m_gMeasureMan.ConvertToSI(report.G2, report.GuidG).ToString();
            txtDQ.Text = report.DQ.ToString();
            // The pressure is saved in Pa; dividing by 98067 shows it in ата, the unit Form5_Load
            // selects. For example, 294201 Pa gives 3.
            txtP.Text = (report.DeltaPAir / 98067.0).ToString();
            // When the saved mode is on, this change raises CheckedChanged, which locks T1 and
            // unlocks the dryness box.
            checkBox1.Checked = report.BXin;
            txtXin.Text = report.Xin.ToString();
        }

        /// <summary>
        /// Places each control by name at x, y and width through the CheckForm helpers, then sets
        /// the starting case: pressure 3, dry inlet, no margin. The dryness box stays locked until
        /// saturated mode is switched on.
        /// </summary>
        private void InitializeComponent()
        {
            BeginLayout("Form5", 500);
            labelSteam = Put(new Label(), "labelSteam", 140, 72, 150);
            PutInletRows();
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

            PutHeatRows(346);
            Put(new Label(), "textBox2", 8, 424, 130);
            txtXout = Put(new TextBox(), "txtXout", 140, 422, 150);
            PutResultRows(450);
            airChart = Put(new ObdeRix.AirChart(), "airChart", 530, 112, 210);
            airChart.Height = 250;
            EndLayout(376, 340);
            txtG1.Text = "0.1";
            txtG2.Text = "10";
            txtT1.Text = "140";
            txtT3.Text = "10";
            txtP.Text = "3";
            txtXin.Text = "1";
            txtDQ.Text = "0";
            txtXin.Enabled = false;
            checkBox1.CheckedChanged += (s, e) =>
            {
                txtT1.Enabled = !checkBox1.Checked;
                txtXin.Enabled = checkBox1.Checked;
            };
            this.Load += new EventHandler(Form5_Load);
            this.ResumeLayout(false);
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            labelSteam.Text = m_manager.GetCombineName(c_steamIndex);
            airChart.SetLS(m_languageSwitcher);
            airChart.Interactive = false;
            // Item order matters: button2_Click reads index 0 as ата and any other index as бар.
            comboP.Items.Add(m_languageSwitcher.Translate("Form5", "ата"));
            comboP.Items.Add(m_languageSwitcher.Translate("Form5", "бар"));
            comboP.SelectedIndex = 0;
        }

        /// <summary>
        /// Input checks with the condensation messages of LangSwitcher, modelled on
        /// Form11.button2_Click_2; then the solver's AirProcess for the chosen exchanger.
        /// </summary>
        protected override void button2_Click(object sender, EventArgs e)
        {
            // Xin stays 1.0 unless saturated mode is on, and that value goes to the solver and the
            // report.
            double G1, G2, T1, T3, P, Xin = 1.0, DQ;
            if (!CheckSelecter(ptoSelecter)) return;
            if (!ParsePositive(txtG1, "Расход по горячему контуру задан не корректно", out G1)) return;
            if (!ParsePositive(txtG2, "Расход по холодному контуру задан не корректно", out G2)) return;
            if (!ParsePositive(txtP, "Давление насыщенного пара задано не корректно", out P)) return;
            // ата are kgf/cm2 (98067 Pa), бар 100000 Pa.
            double Pa = P * (comboP.SelectedIndex == 0 ? 98067.0 : 100000.0);
            // AirTs is given the pressure in ата whatever unit was typed; for example, 3 бар
            // becomes 300000 Pa, about 3.06 ата.
            double Ts = m_manager.GetCombineFeature(c_steamIndex).AirTs(Pa / 98067.0);
            // In saturated mode the typed T1 is replaced by Ts and written back with two decimals,
            // so the T1 checks below see the saturation temperature.
            if (checkBox1.Checked)
            {
                T1 = Ts;
                txtT1.Text = GetDoubleFormat(T1, 2);
                if (!(double.TryParse(txtXin.Text, out Xin) && Xin >= 0.0 && Xin <= 1.0))
                {
                    InputError("Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно");
                    return;
                }
            }
            else
            {
                if (!ParseValue(txtT1, "Температура воды на входе по горячему контуру задана не корректно", out T1)) return;
                // A typed inlet must be at or above the saturation temperature; T1 equal to Ts
                // passes.
                if (T1 < Ts)
                {
                    InputError("При данном давлении пара, температура конденсации выше температуры входа");
                    return;
                }
            }
            if (!CheckInletT1(T1)) return;
            if (!ParseValue(txtT3, "Температура воды на входе по холодному контуру задана не корректно", out T3)) return;
            if (T1 <= T3)
            {
                InputError("Температура воды на входе по горячему контуру должна быть больше, чем по холодному");
                return;
            }
            // The checks run left to right, and the first false one ends the click without
            // evaluating the rest.
            if (!ReadDQ("Запас задан не корректно", out DQ) || !CheckPercents() || !CheckGasPressure()) return;

            HotExchanger he = SetupSolver();
            m_solver.G1 = m_gMeasureMan.ConvertToSI(G1, comboG.SelectedIndex);
            m_solver.G2 = m_gMeasureMan.ConvertToSI(G2, comboG.SelectedIndex);
            m_solver.T1 = T1;
            m_solver.T3 = T3;
            // Starting outlet temperatures, the midpoint as ProcessSimple takes it.
            m_solver.T2 = m_solver.T4 = (T1 + T3) / 2.0;
            m_solver.Ts = Ts;
            // DeltaAirP carries the steam pressure in Pa, which GetReport saves as DeltaPAir.
            m_solver.DeltaAirP = Pa;
            m_solver.Xin = Xin;
            m_solver.dQ = m_solver.OutDQ = DQ;
            m_solver.ShellHotIndex = c_steamIndex;
            m_solver.ShellHotName = m_manager.GetCombineName(c_steamIndex);
            m_solver.ForwardFlow = false;

            // A PTOType 0 exchanger takes the selector's plate count, any other the split of its
            // TP at tinkeredIndex; AirProcess receives one less than that count.
            int plates = he.PTOType == 0 ? ptoSelecter.plates : he.TP.GetPlateSplit(ptoSelecter.tinkeredIndex);
            m_re = m_solver.AirProcess(m_solver.IsXin(), Xin, ptoSelecter.ptoIndex, ptoSelecter.geometry, plates - 1, c_steamIndex, mediumCold.Index);
            // A missing result or a Q below 1.0 ends the click before anything is shown.
            if (CheckFailed(m_re == null || m_re.Q < 1.0)) return;
            m_re.Configure = ptoSelecter.geometryString;
            m_re.FrameIndex = ptoSelecter.frame;
            m_solver.Q = m_re.Q;
            m_solver.T2 = m_re.T2;
            m_solver.T4 = m_re.T4;
            ShowCheck(he);
            PrimaryFeature liquid = m_manager.GetCombineFeature(c_steamIndex).Liquid;
            int np, nc;
            // GetN12 splits the plates − 1 channels into np and nc. The second weight fills np hot
            // channels with the steam medium's liquid density Ro(20.0, 0) and nc cold channels
            // with RoCold.
            KitConstant.GetN12(m_re.plates - 1, out np, out nc);
            txtWeight.Text = GetDoubleFormat(m_re.Weight, 0) + " / " + DigitalProcess.CorrectWeight(m_re.Weight + np * liquid.Ro(20.0, 0) * he.ChannelVolumeHot + nc * m_solver.RoCold * he.ChannelVolumeCold, he.PTOType) + " " + m_languageSwitcher.Translate("message", "кг");

            // The scale top is KitTemperature.GetNearest(T1), and HotAir marks the saturation
            // temperature.
            airChart.MaxT = (float)KitTemperature.GetNearest(T1);
            airChart.T1 = (float)T1;
            airChart.T2 = (float)m_re.T2;
            airChart.T3 = (float)T3;
            airChart.T4 = (float)m_re.T4;
            airChart.HotAir = (float)Ts;
            airChart.DrawChart();
            EndCheck(he);
        }

        protected override void ShowResult()
        {
            if (m_re == null) return;
            ShowHeatRows();
            Guid guidDP = m_rMeasureMan.GetAssortment(combodP.SelectedIndex).guid;
            // Outlet dryness is read from m_solver, not from m_re.
            txtXout.Text = GetDoubleFormat(m_solver.Xout, 3);
            // Each pair is dPHot / dPpHot, both converted into the unit picked in combodP.
            txtdPHot.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPHot, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpHot, guidDP), 3);
            txtdPCold.Text = GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPCold, guidDP), 3) + " / " + GetDoubleFormat(m_rMeasureMan.ConvertFromSiTo(m_re.dPpCold, guidDP), 3);
            txtWHot.Text = GetDoubleFormat(m_re.WPHot, 2) + " / " + GetDoubleFormat(m_re.WCHot, 2);
            txtWCold.Text = GetDoubleFormat(m_re.WPCold, 2) + " / " + GetDoubleFormat(m_re.WCCold, 2);
            txtSquare.Text = GetDoubleFormat(m_re.Square, 2);
        }

        /// <summary>
        /// The saved condensation check (report type 7); the steam pressure is kept in Pa.
        /// </summary>
        protected override CheckForReport GetReport(int lang)
        {
            AirCheckForReport report = new AirCheckForReport();
            FillReport(report, lang);
            report.FrameNumber = ptoSelecter.frame;
            // These come from m_solver, so the report holds the inputs of the last run that
            // reached the solver, not what the boxes show now.
            report.DQ = m_solver.dQ;
            report.DeltaPAir = m_solver.DeltaAirP;
            report.BXin = checkBox1.Checked;
            report.Xin = m_solver.Xin;
            return report;
        }
    }
}
