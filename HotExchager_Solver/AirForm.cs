using System;
using System.Drawing;
using System.Windows.Forms;
using PhisicsDependency;
using TalveNex;

namespace HotExchager_Solver
{
    /// <summary>
    /// "Стандартный расчет (конденсация)": selection of plate heat exchangers that condense
    /// steam (the combined medium "Водяной пар") against a liquid. The saturation temperature
    /// comes from the steam pressure; the chart shows the temperatures against it and may be
    /// dragged. The candidates go to Form9 with Air set.
    /// </summary>
    public class AirForm : DesignForm
    {
        /// <summary>
        /// The steam is the first (and only) combined medium of the manager.
        /// </summary>
        private const int c_steamIndex = 0;
        private Label labelSteam;
        private TextBox txtPs, txtXin, txtXout;
        private ComboBox comboSP;
        private CheckBox checkIn, checkOut;
        private ObdeRix.AirChart airChart;
        /// <summary>
        /// Steam pressure in Pa, saturation temperature and dryness at inlet and outlet as read
        /// by TryToParse.
        /// </summary>
        private double m_Ps, m_Ts, m_Xin, m_Xout;

        public AirForm()
        {
            this.Name = "AirForm";
            m_bAir = true;
            labelSteam = Put(new Label(), "labelSteam", 265, 76, 100);
            Put(new Label(), "textBox16", 8, 253, 250);
            txtPs = Put(new TextBox(), "txtPs", 265, 250, 100);
            comboSP = Put(new ComboBox(), "comboSP", 370, 250, 100);
            Put(new Label(), "label5", 590, 165, 100);
            txtXin = Put(new TextBox(), "txtXin", 695, 162, 100);
            Put(new Label(), "label6", 590, 191, 100);
            txtXout = Put(new TextBox(), "txtXout", 695, 188, 100);
            checkIn = Put(new CheckBox(), "checkIn", 590, 224, 210);
            checkOut = Put(new CheckBox(), "checkOut", 590, 248, 210);
            airChart = new ObdeRix.AirChart();
            airChart.Name = "airChart";
            airChart.Location = new Point(590, 276);
            airChart.Size = new Size(210, 290);
            airChart.SetLS(m_languageSwitcher);
            this.Controls.Add(airChart);
            InitializeComponent("textBox17");
            this.ClientSize = new Size(810, 664);
            comboSP.Items.AddRange(m_spMeasureMan.items);
            comboSP.SelectedIndex = 0;
            // Saturated steam that condenses completely.
            txtXin.Text = "1";
            txtXout.Text = "0";
            airChart.OnChange += new ObdeRix.AirChart.ChangeTemperature(airChart_OnChange);
            checkIn.CheckedChanged += new EventHandler(checkIn_CheckedChanged);
            checkOut.CheckedChanged += new EventHandler(checkOut_CheckedChanged);
            foreach (Control c in new Control[] { txtT1, txtT2, txtT3, txtT4, txtPs, comboSP })
                c.TextChanged += new EventHandler(UpdateChart);
        }

        /// <summary>
        /// Takes inputs from a saved report; the steam pressure is kept in DoubleTag in the unit
        /// GuidDeltaAirP.
        /// </summary>
        public void LoadFromReport(ConstractReport report)
        {
            // The check boxes go first: they move T1 and T2 to the chart's level, and the
            // report's values then replace them.
            checkIn.Checked = Math.Abs(report.Ts - report.T1) < 0.01;
            checkOut.Checked = Math.Abs(report.Ts - report.T2) < 0.01;
            LoadCommon(report);
            comboSP.SelectedIndex = m_spMeasureMan.GetIndexByGuid(report.GuidDeltaAirP);
            txtPs.Text = report.DoubleTag.ToString();
            txtXin.Text = report.Xin.ToString();
            txtXout.Text = report.Xout.ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            labelSteam.Text = m_manager.GetCombineName(c_steamIndex);
            mediumCold = Medium(this, "mediumCold", 380, 76, m_report != null ? m_report.MediemColdIndex : 0);
            if (m_report != null)
                mediumCold.TextBoxPercent.Text = m_report.MediemColdProc.ToString();
            base.OnLoad(e);
        }

        /// <summary>
        /// Saturated steam at the inlet (outlet) puts T1 (T2) on the saturation temperature.
        /// </summary>
        private void checkIn_CheckedChanged(object sender, EventArgs e)
        {
            txtT1.Enabled = !checkIn.Checked;
            airChart.AirIn = checkIn.Checked;
            UpdateChart(sender, e);
        }

        private void checkOut_CheckedChanged(object sender, EventArgs e)
        {
            txtT2.Enabled = !checkOut.Checked;
            airChart.AirOut = checkOut.Checked;
            UpdateChart(sender, e);
        }

        /// <summary>
        /// The chart follows the boxes. The saturation level comes last, since it also moves the
        /// ends tied to it; a tied end is written back to its box.
        /// </summary>
        private void UpdateChart(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            double val;
            if (double.TryParse(txtT1.Text, out val))
                airChart.T1 = (float)val;
            if (double.TryParse(txtT2.Text, out val))
                airChart.T2 = (float)val;
            if (double.TryParse(txtT3.Text, out val))
                airChart.T3 = (float)val;
            if (double.TryParse(txtT4.Text, out val))
                airChart.T4 = (float)val;
            if (m_manager != null && double.TryParse(txtPs.Text, out val) && val > 0.0)
            {
                airChart.HotAir = (float)m_manager.GetCombineFeature(c_steamIndex).AirTs(m_spMeasureMan.ConvertToSI(val, comboSP.SelectedIndex) / 98067.0);
                m_bBlockEvent = true;
                if (checkIn.Checked)
                    txtT1.Text = Math.Round(airChart.T1, 1).ToString();
                if (checkOut.Checked)
                    txtT2.Text = Math.Round(airChart.T2, 1).ToString();
                m_bBlockEvent = false;
            }
            airChart.DrawChart();
        }

        /// <summary>
        /// A marker dragged on the chart: 1..4 are T1..T4, 5 is the saturation level, which is
        /// written back as the steam pressure.
        /// </summary>
        private void airChart_OnChange(int Index, float val)
        {
            m_bBlockEvent = true;
            string text = Math.Round(val, 1).ToString();
            if (Index == 1)
                txtT1.Text = text;
            else if (Index == 2)
                txtT2.Text = text;
            else if (Index == 3)
                txtT3.Text = text;
            else if (Index == 4)
                txtT4.Text = text;
            else if (Index == 5)
            {
                double ps = m_manager.GetCombineFeature(c_steamIndex).AirPs(val) * 98067.0;
                txtPs.Text = Math.Round(m_spMeasureMan.ConvertFromSiTo(ps, m_spMeasureMan.GetAssortment(comboSP.SelectedIndex).guid), 3).ToString();
            }
            m_bBlockEvent = false;
        }

        /// <summary>
        /// Reads and checks the inputs; the steam side takes per kg the heat of cooling the steam
        /// to Ts, of condensing from Xin to Xout and of cooling the condensate to T2, as
        /// GalsaVan.Solver.ComputeG does. The first failure leaves its message in lastError.
        /// </summary>
        protected override bool TryToParse()
        {
            if (!ReadCommon())
                return false;
            if (!double.TryParse(txtPs.Text, out m_Ps) || m_Ps <= 0.0)
            {
                lastError = m_languageSwitcher.Translate("err", "Давление насыщенного пара задано не корректно");
                return false;
            }
            m_Ps = m_spMeasureMan.ConvertToSI(m_Ps, comboSP.SelectedIndex);
            if (m_Ps / 98067.0 > m_P)
            {
                lastError = m_languageSwitcher.Translate("message", "Давление пара на входе превышает расчетное");
                return false;
            }
            if (!double.TryParse(txtXin.Text, out m_Xin))
            {
                lastError = m_languageSwitcher.Translate("err", "Сухость входного пара задана не корректно");
                return false;
            }
            if (m_Xin < 0.0 || m_Xin > 1.0)
            {
                lastError = m_languageSwitcher.Translate("err", "Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно");
                return false;
            }
            if (!double.TryParse(txtXout.Text, out m_Xout))
            {
                lastError = m_languageSwitcher.Translate("err", "Сухость выходного пара задана не корректно");
                return false;
            }
            if (m_Xout < 0.0 || m_Xin <= m_Xout)
            {
                lastError = m_languageSwitcher.Translate("message", "Сухость пара задана не корректно");
                return false;
            }
            if (!mediumCold.CheckMediumProc())
            {
                lastError = m_languageSwitcher.Translate("err", "Процентное содержание задано не корректно");
                return false;
            }
            PrimaryFeature cold = m_manager[mediumCold.Index];
            int proc;
            if (cold.Mixed && int.TryParse(mediumCold.TextBoxPercent.Text, out proc))
                cold.ProcCold = proc;
            CombineFeature steam = m_manager.GetCombineFeature(c_steamIndex);
            m_Ts = steam.AirTs(m_Ps / 98067.0);
            if (checkIn.Checked)
                m_T1 = m_Ts;
            if (checkOut.Checked)
                m_T2 = m_Ts;
            if (double.IsNaN(m_T1) || double.IsNaN(m_T2))
            {
                lastError = m_languageSwitcher.Translate("message", "Данных по горячему контуру недостаточно");
                return false;
            }
            if (m_T1 < m_Ts)
            {
                lastError = m_languageSwitcher.Translate("err", "При данном давлении пара, температура конденсации выше температуры входа");
                return false;
            }
            if (m_T2 > m_Ts)
            {
                lastError = m_languageSwitcher.Translate("err", "Температуры по горячей стороне заданы не корректно");
                return false;
            }
            double h = steam.Air.Cp((m_T1 + m_Ts) / 2.0, 0) * (m_T1 - m_Ts) + steam.AirDH(m_Ts, m_Xin, m_Xout) + steam.Liquid.Cp((m_Ts + m_T2) / 2.0, 0) * (m_Ts - m_T2);
            if (double.IsNaN(m_Q))
                m_Q = m_G1 * h;
            if (double.IsNaN(m_Q))
                m_Q = cold.Cp((m_T3 + m_T4) / 2.0, 1) * m_G2 * (m_T4 - m_T3);
            if (double.IsNaN(m_Q))
            {
                lastError = m_languageSwitcher.Translate("message", "Введено недостаточное количество данных");
                return false;
            }
            if (double.IsNaN(m_G1))
                m_G1 = m_Q / h;
            else if (Math.Abs(m_G1 * h - m_Q) * 100.0 / m_Q >= 1.0)
            {
                lastError = m_languageSwitcher.Translate("message", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса");
                return false;
            }
            if (!RestoreSide(cold, 1, ref m_G2, ref m_T4, ref m_T3, "холодному"))
                return false;
            if (!(m_T4 > m_T3 && m_T1 > m_T4 && m_T2 > m_T3))
            {
                lastError = m_languageSwitcher.Translate("message", "Температурный режим задан не корректно");
                return false;
            }
            if (m_T1 > m_MaxT[comboMaxT.SelectedIndex])
            {
                lastError = m_languageSwitcher.Translate("message", "Максимальная температура превышена");
                return false;
            }
            return CheckRange(cold, m_T3, m_T4);
        }

        /// <summary>
        /// Runs the condensation selection on the inputs TryToParse has read.
        /// </summary>
        protected override Solver_Base Calculate()
        {
            Solver_Base solver = CreateSolver();
            solver.ForwardFlow = false;
            // The hot side is the combined medium; the condensation search sets the steam
            // properties itself from DeltaAirP, Ts, Xin and Xout.
            solver.ShellHotIndex = c_steamIndex;
            solver.ShellHotName = m_manager.GetCombineName(c_steamIndex);
            solver.DeltaAirP = m_Ps;
            solver.Ts = m_Ts;
            solver.Xin = m_Xin;
            solver.Xout = m_Xout;
            PrimaryFeature cold = m_manager[mediumCold.Index];
            solver.ShellColdIndex = mediumCold.Index;
            solver.ShellColdProc = cold.ProcCold;
            solver.ShellColdName = cold.Name;
            double T = (m_T3 + m_T4) / 2.0;
            solver.RoCold = cold.Ro(T, 1);
            solver.LambdaCold = cold.Lambda(T, 1);
            solver.VfCold = cold.Vf(T, 1);
            solver.VwCold = cold.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1);
            solver.CpCold = cold.Cp(T, 1);
            solver.AirChoosing();
            return solver;
        }

        /// <summary>
        /// Form9 turns the steam pressure of a saved report into this unit.
        /// </summary>
        protected override Form9 ShowSolution(Solver_Base solver)
        {
            Form9 frm = base.ShowSolution(solver);
            frm.SPUnit = comboSP.Text;
            return frm;
        }
    }
}
