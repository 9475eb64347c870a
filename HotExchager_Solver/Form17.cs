/*
 * Checks two chosen plate exchangers together as stages of a two-stage hot-water scheme.
 * LoadFromReport may fill the inputs and selector settings before the form is shown, and
 * Form17_Load then applies the monoblock choice. button1_Click validates the inputs and converts
 * flows to kg/s. It fills a GVSCalcParams from both selectors and runs ProcessGVS, keeping the
 * parameters and both stage records only on success. ShowResult writes the results to the details
 * box. btnCRM_Click builds the saved reports and print models in both languages and opens Form13.
 * Both selectors share one solver, which the print path reconfigures per stage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TalveNex;
using Utility;

namespace HotExchager_Solver
{
    /// <summary>
    /// Поверочный расчет 2-х ступенчатой схемы ГВС: two chosen exchangers (separate stages or a
    /// monoblock) are checked together by the solver's ProcessGVS, which iterates the two stages
    /// until the intermediate temperature settles. Flows are entered in t/h, the circulation as a
    /// share of G гвс in percent.
    /// </summary>
    public class Form17 : SolvotroOfflineForm
    {
        private PTO_Selecter.WinPTOselecter ptoSelecter1, ptoSelecter2;
        private RadioButton radioButton1, radioButton2;
        private TextBox txtT1, txtG1, txtGco, txtTco, txtB1, txtGgvs, txtGc, txtTc, txtX1, txtX2, txtDetails;
        private Button button1, btnCRM;

        /// <summary>
        /// Stays null until ProcessGVS succeeds; btnCRM_Click returns early while it is null.
        /// </summary>
        private GVSCalcParams m_params = null;
        private HotRecord m_re1 = null, m_re2 = null;
        private TwoStepReport m_report = null;
        /// <summary>
        /// Gates the monoblock radio handler, so setting radioButton2 in LoadFromReport does not
        /// reach the selectors before Form17_Load runs.
        /// </summary>
        private bool m_bLoaded = false;

        public Form17()
        {
            InitializeComponent();
            Solver_Base solver = m_solver;
            ptoSelecter1.SetSolver(ref solver);
            ptoSelecter2.SetSolver(ref solver);
        }

        /// <summary>
        /// Puts the inputs of a saved two-stage check back; call it before the form is shown.
        /// </summary>
        public void LoadFromReport(TwoStepReport report)
        {
            m_report = report;
            // Setting Checked here raises CheckedChanged, but before Load the handler does nothing
            // because m_bLoaded is still false.
            radioButton2.Checked = report.CalculationParameters == 1;
            txtT1.Text = report.T1.ToString();
            txtG1.Text = report.G1.ToString();
            txtGco.Text = report.Gco.ToString();
            txtTco.Text = report.Tco.ToString();
            txtB1.Text = report.B1.ToString();
            txtGgvs.Text = report.Ggvs.ToString();
            // The circulation is restored as the percent of G гвс, the same form in which it is
            // entered.
            txtGc.Text = report.GcProc.ToString();
            txtTc.Text = report.Tc.ToString();
            txtX1.Text = report.X1.ToString();
            txtX2.Text = report.X2.ToString();
            ptoSelecter1.ptoIndex = report.TwoStepIndex1;
            // A single power index is shared by both stages.
            ptoSelecter1.maxPower = ptoSelecter2.maxPower = report.MaxPowerIndex;
            ptoSelecter1.plates = report.PlatesStep1;
            ptoSelecter1.geometry = report.GeometryStep1;
            ptoSelecter1.proc = report.ProcStep1;
            ptoSelecter1.tinkeredIndex = report.TinkeredIndexStep1;
            ptoSelecter1.curDns = report.CurDnsStep1;
            ptoSelecter2.ptoIndex = report.TwoStepIndex2;
            ptoSelecter2.plates = report.PlatesStep2;
            ptoSelecter2.geometry = report.GeometryStep2;
            ptoSelecter2.proc = report.ProcStep2;
            ptoSelecter2.tinkeredIndex = report.TinkeredIndexStep2;
            ptoSelecter2.curDns = report.CurDnsStep2;
        }

        /// <summary>
        /// The defaults come from a fresh GVSCalcParams, with the circulation temperature box
        /// starting at the Tco default.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "Form17";
            this.ClientSize = new Size(790, 520);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            Put(new Label(), "label17", 8, 20, 40);
            ptoSelecter2 = Put(new PTO_Selecter.WinPTOselecter(), "ptoSelecter2", 50, 4, 735);
            ptoSelecter2.Height = 44;
            Put(new Label(), "label32", 8, 68, 40);
            ptoSelecter1 = Put(new PTO_Selecter.WinPTOselecter(), "ptoSelecter1", 50, 52, 735);
            ptoSelecter1.Height = 44;
            radioButton1 = Put(new RadioButton(), "radioButton1", 20, 120, 230);
            radioButton2 = Put(new RadioButton(), "radioButton2", 20, 146, 230);
            radioButton1.Checked = true;

            Put(new Label(), "label28", 20, 190, 170);
            Put(new Label(), "labelT1", 20, 214, 50).Text = "T1";
            txtT1 = Put(new TextBox(), "txtT1", 80, 212, 60);
            Put(new Label(), "labelG1", 20, 240, 50).Text = "G1";
            txtG1 = Put(new TextBox(), "txtG1", 80, 238, 60);
            Put(new Label(), "labelGco", 20, 266, 50).Text = "Gco";
            txtGco = Put(new TextBox(), "txtGco", 80, 264, 60);
            Put(new Label(), "labelTco", 20, 292, 50).Text = "Tco";
            txtTco = Put(new TextBox(), "txtTco", 80, 290, 60);
            Put(new Label(), "label48", 145, 240, 30);
            Put(new Label(), "label29", 200, 190, 200);
            Put(new Label(), "labelB1", 200, 214, 50).Text = "B1";
            txtB1 = Put(new TextBox(), "txtB1", 260, 212, 60);
            Put(new Label(), "label18", 200, 240, 50);
            txtGgvs = Put(new TextBox(), "txtGgvs", 260, 238, 60);
            Put(new Label(), "label38", 200, 270, 120);
            Put(new Label(), "label46", 200, 292, 50);
            txtGc = Put(new TextBox(), "txtGc", 260, 290, 60);
            txtGc.Text = "0";
            Put(new Label(), "label45", 200, 318, 50);
            txtTc = Put(new TextBox(), "txtTc", 260, 316, 60);
            Put(new Label(), "label40", 20, 350, 110);
            Put(new Label(), "label27", 130, 350, 70);
            txtX2 = Put(new TextBox(), "txtX2", 200, 348, 60);
            Put(new Label(), "label35", 20, 376, 110);
            Put(new Label(), "label26", 130, 376, 70);
            txtX1 = Put(new TextBox(), "txtX1", 200, 374, 60);
            button1 = Put(new Button(), "button1", 20, 420, 150);
            btnCRM = Put(new Button(), "btnCRM", 180, 420, 150);
            txtDetails = Put(new TextBox(), "txtDetails", 370, 130, 400);
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            txtDetails.ScrollBars = ScrollBars.Vertical;
            txtDetails.Height = 370;
            // The frames go in last so that they lie behind the controls above.
            Put(new GroupBox(), "groupBox1", 10, 102, 250).Height = 74;
            Put(new GroupBox(), "groupBox2", 10, 176, 350).Height = 230;
            Put(new GroupBox(), "groupBox3", 364, 110, 414).Height = 400;

            GVSCalcParams p = new GVSCalcParams();
            txtT1.Text = p.T1.ToString();
            txtG1.Text = p.G1.ToString();
            txtGco.Text = p.Gco.ToString();
            txtTco.Text = p.Tco.ToString();
            txtB1.Text = p.B1.ToString();
            txtGgvs.Text = p.Ggvs.ToString();
            txtTc.Text = p.Tco.ToString();
            txtX1.Text = p.R1.ToString();
            txtX2.Text = p.R2.ToString();
            btnCRM.Enabled = false;
            radioButton2.CheckedChanged += (s, e) => { if (m_bLoaded) ptoSelecter1.monoblock = ptoSelecter2.monoblock = radioButton2.Checked; };
            button1.Click += new EventHandler(button1_Click);
            btnCRM.Click += new EventHandler(btnCRM_Click);
            this.Load += new EventHandler(Form17_Load);
            this.ResumeLayout(false);
        }

        private void Form17_Load(object sender, EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form17_caption");
            if (!m_bCRM)
                btnCRM.Text = m_languageSwitcher.GetValue("frmGVS_button1");
            // From here on, toggling radioButton2 switches both selectors between monoblock and
            // separate stages.
            m_bLoaded = true;
            if (radioButton2.Checked)
            {
                ptoSelecter1.monoblock = ptoSelecter2.monoblock = true;
                // After the monoblock switch, the saved exchanger indexes are applied again from
                // the loaded report.
                if (m_report != null)
                {
                    ptoSelecter1.UpdateIndexes(m_report.TwoStepIndex1);
                    ptoSelecter2.UpdateIndexes(m_report.TwoStepIndex2);
                }
            }
        }

        /// <summary>
        /// Input checks with the messages LangSwitcher keeps for this check, modelled on
        /// Form11.button2_Click_2; then ProcessGVS for the two chosen exchangers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            double T1, G1, Gco, Tco, B1, Ggvs, Gc, Tc = 0.0, X1, X2;
            // Stage II is validated before stage I.
            if (!CheckSelecter(ptoSelecter2) || !CheckSelecter(ptoSelecter1)) return;
            if (!ParsePositive(txtT1, "Температура T1 задана некорректно", out T1) || !CheckInletT1(T1)) return;
            if (!ParsePositive(txtG1, "Расход G1 задан некорректно.", out G1)) return;
            // Gco is only parsed, so zero or a negative value passes this check.
            if (!ParseValue(txtGco, "Расход Gco задан некорректно.", out Gco)) return;
            if (!ParsePositive(txtTco, "Температура Tco задана некорректно.", out Tco)) return;
            if (!ParsePositive(txtB1, "Температура B1 задана некорректно.", out B1)) return;
            // The heated-water inlet B1 must stay below T1; equal values such as 70 and 70 are
            // rejected.
            if (T1 <= B1)
            {
                InputError("Т1 должна быть больше чем B1.");
                return;
            }
            if (!ParsePositive(txtGgvs, "Расход Ggvs задан некорректно.", out Ggvs)) return;
            // An empty box fails TryParse here, and the message embeds the label46 text.
            if (!double.TryParse(txtGc.Text, out Gc))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Расход ") + Controls["label46"].Text + m_languageSwitcher.Translate("err", " задан не корректно"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Tc is read only when there is circulation; otherwise it stays 0 and is not passed
            // on.
            if (Gc > 0.0 && !ParseValue(txtTc, "Температура циркуляционной воды задана не корректно", out Tc)) return;
            // Both stage margins must be at least KitConstant.MinDQ.
            if (!(double.TryParse(txtX2.Text, out X2) && X2 >= KitConstant.MinDQ))
            {
                InputError("Запас 2-ой ступени задан некорректно.");
                return;
            }
            if (!(double.TryParse(txtX1.Text, out X1) && X1 >= KitConstant.MinDQ))
            {
                InputError("Запас 1-ой ступени задан некорректно.");
                return;
            }

            // The flows are entered in t/h; the solver works in kg/s.
            GVSCalcParams p = new GVSCalcParams();
            p.T1 = T1;
            // Dividing by 3.6 turns t/h into kg/s, so 36 t/h becomes 10 kg/s.
            p.G1 = G1 / 3.6;
            p.Gco = Gco / 3.6;
            p.Tco = Tco;
            p.B1 = B1;
            p.Ggvs = Ggvs / 3.6;
            // With zero or negative circulation, p.Gc and p.Tc keep the values of the new
            // GVSCalcParams.
            if (Gc > 0.0)
            {
                // The percent applies to the converted G гвс; for example, 18 t/h gives 5 kg/s,
                // and 20 % of that is 1 kg/s.
                p.Gc = p.Ggvs * Gc / 100.0;
                p.Tc = Tc;
            }
            p.R1 = X1;
            p.R2 = X2;
            // The power index is taken from the stage II selector for the whole calculation.
            p.Power = ptoSelecter2.maxPower;
            p.bMonoblock = radioButton2.Checked;
            FillStage(p, ptoSelecter2, true);
            FillStage(p, ptoSelecter1, false);

            // The solver needs the manager and the plate conductivity set before ProcessGVS.
            m_solver.SetManager(ref m_manager);
            m_solver.LambdaP = PlaneManager.AISI_316.LambdaP;
            HotRecord re2, re1;
            // ProcessGVS fills temperatures, heat flows and pressure drops into p and returns the
            // stage II record first.
            if (!m_solver.ProcessGVS(ref p, out re2, out re1))
            {
                // On failure the stored results are cleared, so printing stays disabled and the
                // details box is emptied.
                m_params = null;
                btnCRM.Enabled = false;
                txtDetails.Text = "";
                InputError("Невозможно произвести поверочный расчет с этими данными");
                return;
            }
            // The parameters and records are stored together, and ShowResult, GetReport and
            // GetPrintReport read them as one set.
            m_params = p;
            m_re1 = re1;
            m_re2 = re2;
            ShowResult();
            // As in Form9, print and export stay closed to an unregistered copy.
            btnCRM.Enabled = m_bAutorized;
        }

        /// <summary>
        /// Copies one selector's exchanger choice into the stage 2 fields when stage2 is true and
        /// into the stage 1 fields otherwise.
        /// </summary>
        private void FillStage(GVSCalcParams p, PTO_Selecter.WinPTOselecter sel, bool stage2)
        {
            if (stage2)
            {
                p.Index2 = sel.ptoIndex;
                p.Plates2 = sel.plates;
                p.Proc2 = sel.proc;
                p.Geometry2 = sel.geometry;
                p.TinkeredIndex2 = sel.tinkeredIndex;
                p.CurDn2 = sel.curDns;
                p.HardHot2 = sel.hardHot;
                p.SoftHot2 = sel.softHot;
                p.HardCold2 = sel.hardCold;
                p.SoftCold2 = sel.softCold;
            }
            else
            {
                p.Index1 = sel.ptoIndex;
                p.Plates1 = sel.plates;
                p.Proc1 = sel.proc;
                p.Geometry1 = sel.geometry;
                p.TinkeredIndex1 = sel.tinkeredIndex;
                p.CurDn1 = sel.curDns;
                p.HardHot1 = sel.hardHot;
                p.SoftHot1 = sel.softHot;
                p.HardCold1 = sel.hardCold;
                p.SoftCold1 = sel.softCold;
            }
        }

        /// <summary>
        /// Heat flow, temperatures, K, pressure drops and area of each stage, as ProcessGVS left
        /// them in the parameters and records.
        /// </summary>
        private void ShowResult()
        {
            // Reads m_params, m_re1 and m_re2 without null checks, so it is called only after a
            // successful ProcessGVS.
            GVSCalcParams p = m_params;
            string nl = Environment.NewLine;
            string kW = " " + m_languageSwitcher.Translate("QMeasure", "кВт");
            // Heat flows and pressure drops are divided by 1000, and the label27 and label26 texts
            // serve as stage headings.
            txtDetails.Text =
                Controls["label27"].Text + ": " + ptoSelecter2.solution + nl
                + "Q2 = " + GetDoubleFormat(p.Q2 / 1000.0, 1) + kW + nl
                + "T1 -> T11: " + GetDoubleFormat(p.T1, 1) + " -> " + GetDoubleFormat(p.T11, 1) + nl
                + "T41 -> T3: " + GetDoubleFormat(p.T41, 1) + " -> " + GetDoubleFormat(p.T3, 1) + nl
                + "K = " + GetDoubleFormat(m_re2.K, 0) + ", F = " + GetDoubleFormat(m_re2.Square, 2) + nl
                + "dP1 / dP22 = " + GetDoubleFormat(p.P1 / 1000.0, 1) + " / " + GetDoubleFormat(p.P22 / 1000.0, 1) + nl + nl
                + Controls["label26"].Text + ": " + ptoSelecter1.solution + nl
                + "Q1 = " + GetDoubleFormat(p.Q1 / 1000.0, 1) + kW + nl
                + "T21 -> T2: " + GetDoubleFormat(p.T21, 1) + " -> " + GetDoubleFormat(p.T2, 1) + nl
                + "B1 -> B11: " + GetDoubleFormat(p.B1, 1) + " -> " + GetDoubleFormat(p.B11, 1) + nl
                + "K = " + GetDoubleFormat(m_re1.K, 0) + ", F = " + GetDoubleFormat(m_re1.Square, 2) + nl
                + "dP2 / dP21 = " + GetDoubleFormat(p.P2 / 1000.0, 1) + " / " + GetDoubleFormat(p.P21 / 1000.0, 1) + nl + nl
                + "Q = " + GetDoubleFormat((p.Q1 + p.Q2) / 1000.0, 1) + kW;
        }

        /// <summary>
        /// The saved two-stage check (report type 8), flows in t/h, pressure drops in Pa; the
        /// stage exchangers are kept by their index in TwoStepIndex1/2.
        /// </summary>
        private TwoStepReport GetReport(int lang)
        {
            GVSCalcParams p = m_params;
            TwoStepReport report = new TwoStepReport();
            report.ReportType = 8;
            // Language 0 takes the Russian prefix; any other value takes the English one.
            report.Version = (lang == 0 ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.CalculationParameters = p.bMonoblock ? 1 : 0;
            report.GuidQ = new Guid(m_qMeasureMan.defaultGuid);
            report.GuidG = report.GuidGco = report.GuidGgvs = new Guid(m_gMeasureMan.defaultGuid);
            report.GuidDP = new Guid(m_rMeasureMan.defaultGuid);
            report.Q = m_qMeasureMan.ConvertFromSiTo(p.Q1 + p.Q2, report.GuidQ);
            // Stage I's share of the total heat flow is truncated to a whole percent; for example,
            // 30 and 70 give 30.
            report.Q1 = (int)(p.Q1 / (p.Q1 + p.Q2) * 100);
            report.T1 = p.T1;
            report.G1 = m_gMeasureMan.ConvertFromSiTo(p.G1, report.GuidG);
            report.Gco = m_gMeasureMan.ConvertFromSiTo(p.Gco, report.GuidG);
            report.Tco = p.Tco;
            report.B1 = p.B1;
            report.Ggvs = m_gMeasureMan.ConvertFromSiTo(p.Ggvs, report.GuidG);
            report.Gc = m_gMeasureMan.ConvertFromSiTo(p.Gc, report.GuidG);
            // The circulation is stored back as a percent of G гвс, or 0 when G гвс is not
            // positive.
            report.GcProc = p.Ggvs > 0.0 ? p.Gc / p.Ggvs * 100.0 : 0.0;
            report.Tc = p.Tc;
            report.X1 = p.R1;
            report.X2 = p.R2;
            // The pressure value is taken from the stage II selector.
            report.P = ptoSelecter2.P;
            report.MaxPowerIndex = p.Power;
            report.T2 = p.T2;
            report.T3 = p.T3;
            report.T11 = p.T11;
            report.T21 = p.T21;
            report.B11 = p.B11;
            report.T41 = p.T41;
            report.G2 = m_gMeasureMan.ConvertFromSiTo(p.G2, report.GuidG);
            report.G3 = m_gMeasureMan.ConvertFromSiTo(p.G3, report.GuidG);
            report.P1 = m_rMeasureMan.ConvertFromSiTo(p.P1, report.GuidDP);
            report.P2 = m_rMeasureMan.ConvertFromSiTo(p.P2, report.GuidDP);
            report.P21 = m_rMeasureMan.ConvertFromSiTo(p.P21, report.GuidDP);
            report.P22 = m_rMeasureMan.ConvertFromSiTo(p.P22, report.GuidDP);
            report.SolutionI = ptoSelecter1.solution;
            report.SolutionII = ptoSelecter2.solution;
            report.TwoStepIndex1 = p.Index1;
            report.TwoStepIndex2 = p.Index2;
            report.PlatesStep1 = p.Plates1;
            report.GeometryStep1 = p.Geometry1;
            report.ProcStep1 = p.Proc1;
            report.TinkeredIndexStep1 = p.TinkeredIndex1;
            report.CurDnsStep1 = p.CurDn1;
            report.HardHotStep1 = p.HardHot1;
            report.SoftHotStep1 = p.SoftHot1;
            report.HardColdStep1 = p.HardCold1;
            report.SoftColdStep1 = p.SoftCold1;
            report.PlatesStep2 = p.Plates2;
            report.GeometryStep2 = p.Geometry2;
            report.ProcStep2 = p.Proc2;
            report.TinkeredIndexStep2 = p.TinkeredIndex2;
            report.CurDnsStep2 = p.CurDn2;
            report.HardHotStep2 = p.HardHot2;
            report.SoftHotStep2 = p.SoftHot2;
            report.HardColdStep2 = p.HardCold2;
            report.SoftColdStep2 = p.SoftCold2;
            report.ID = m_sID;
            return report;
        }

        /// <summary>
        /// The print model of both stages: each stage's print report comes from
        /// GetValidateCalcPrintReport with the solver set to that stage and goes to stage II
        /// (stage 2) or stage I through TwoStepReportPrint.SetStage.
        /// </summary>
        private TwoStepReportPrint GetPrintReport(int lang)
        {
            GVSCalcParams p = m_params;
            TwoStepReportPrint print = new TwoStepReportPrint();
            print.ID = m_sID;
            m_solver.MaxPowerIndex = p.Power;
            for (int stage = 2; stage > 0; stage--)
            {
                m_solver.T1 = stage == 2 ? p.T1 : p.T21;
                m_solver.G1 = stage == 2 ? p.G1 : p.G2;
                m_solver.G2 = stage == 2 ? p.G3 : p.Ggvs;
                // Each stage's margin is written to both dQ and OutDQ on the solver.
                m_solver.dQ = m_solver.OutDQ = stage == 2 ? p.R2 : p.R1;
                ConstractReport crep = GetValidateCalcPrintReport(lang, stage == 2 ? ptoSelecter2 : ptoSelecter1, stage == 2 ? m_re2 : m_re1, lambdaIndex);
                // The report's four temperatures are overwritten with that stage's inlet and
                // outlet values from ProcessGVS.
                crep.T1 = m_solver.T1;
                crep.T2 = stage == 2 ? p.T11 : p.T2;
                crep.T3 = stage == 2 ? p.T41 : p.B1;
                crep.T4 = stage == 2 ? p.T3 : p.B11;
                print.SetStage(stage == 2, crep);
            }
            return print;
        }

        private void btnCRM_Click(object sender, EventArgs e)
        {
            // Nothing is exported until a successful check has set m_params.
            if (m_params == null) return;
            Form13 form = new Form13();
            // Reports and print models are built for language 0 and language 1 and handed to
            // Form13 together.
            form.TwoReport = GetReport(0);
            form.TwoReport_en = GetReport(1);
            form.PrintReportTwoStep = GetPrintReport(0);
            form.PrintReportTwoStep_en = GetPrintReport(1);
            form.ShowDialog();
        }
    }
}
