/*
 * Drives a form that sizes a two-stage water heat-exchanger scheme. It parses inputs into the
 * shared m_Parameters in SI units, derives the intermediate temperatures and flows of both stages
 * from heat balances, and builds GalsaVan solvers for three variants: separate stages, monoblock
 * and a single exchanger. Each input's TextChanged handler converts its value through the measure
 * managers and calls Recalc, which re-derives everything and enables the calculate button only
 * when the temperatures are ordered consistently; m_bBlockEvent keeps programmatic writes from
 * re-entering those handlers. LoadReport or MyDataRow must be called before the form loads,
 * because Form11_Load picks its data source from the flags they set. On calculation,
 * button2_Click_2 can first search the best power split, then hands the solvers to a frmGVS window
 * that it creates or reuses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PhisicsDependency;
using Utility;
using System.Collections;
using TalveNex;
using HotExchager_Solver;

namespace HotExchager_Solver
{
    public partial class Form11 : SolvotroOfflineForm
    {
        #region Свойства
        /// <summary>
        /// Cached SelectedIndex of comboBox3, comboBox2 and comboBox4, written by their
        /// SelectedIndexChanged handlers. TwoStepSolution compares the first two against the preset
        /// count, and MonoblockSolution and MonoMinIndex compare the third against m_monoShift, so
        /// these handlers must have run before any search.
        /// </summary>
        private int m_SelectedIndex1 = 0;
        private int m_SelectedIndex2 = 0;
        private int m_SelectedIndex4 = 0;
        /// <summary>
        /// Threshold on comboBox4's index: indices below it run a preset search over all monoblock
        /// candidates, and indices at or above it use the single exchanger picked in
        /// m_OPMD_Selecter_Monoblock.
        /// </summary>
        private int m_monoShift = KitConstant.monoShift;
        /// <summary>
        /// Per-scheme exchanger pickers created in StartUpOnePtoManyDnsSelector. Each is shown only
        /// when its combo holds the PresetKey.CurrentPhe item. In that case the solver builders
        /// read its ptoIndex and curDns instead of running a preset search.
        /// </summary>
        private UcOnePtoManyDns.OnePtoManyDns_Selecter m_OPMD_Selecter_Step2;
        private UcOnePtoManyDns.OnePtoManyDns_Selecter m_OPMD_Selecter_Step1;
        private UcOnePtoManyDns.OnePtoManyDns_Selecter m_OPMD_Selecter_Low;
        private UcOnePtoManyDns.OnePtoManyDns_Selecter m_OPMD_Selecter_Monoblock;
        /// <summary>
        /// Scheme drawing created in Form11_Load from groupBox1's position; it is rendered by
        /// groupBox1_Paint and, while animation is on, by every timer tick.
        /// </summary>
        private Graph m_graph = null;
        private bool m_bIC = false;
        public bool IC
        {
            get { return m_bIC; }
            set { m_bIC = value; }
        }
        /// <summary>
        /// CRM input row; Form11_Load reads it only when m_bCRM has been set through MyDataRow.
        /// </summary>
        private DataRow m_drIn = null;
        /// <summary>
        /// Unit indices for the pressure, flow and heat combos. The defaults apply outside CRM
        /// mode; Form11_Load overwrites them from the row's measure id columns.
        /// </summary>
        private int m_RIndex = 1;
        private int m_GIndex = 1;
        private int m_QIndex = 0;
        /// <summary>
        /// Holds the percentage split Q1/Q2 and the variant index. It is created in StartUpQPanel
        /// during Form11_Load, and its change callbacks feed Recalc.
        /// </summary>
        private QPanel.QPanelControl m_ctrlQPanel = null;
        /// <summary>
        /// Result window, created on the first successful calculation, reused while it stays open
        /// and set back to null by GVS_OnMeClosed.
        /// </summary>
        private frmGVS m_gvs = null;

        /// <summary>
        /// Specific heat used in every heat balance Q = cp·G·ΔT in this file; for example 4200·2·10
        /// = 84000 for a flow of 2 warmed by 10 degrees.
        /// </summary>
        private const double c_cp = 4200;

        public delegate void MeClosed();
        public event MeClosed OnMeClosed;
        /// <summary>
        /// Called once from Form11_FormClosed, after the result window has been closed and the
        /// timer stopped.
        /// </summary>
        public void RaiseCloseEvent()
        {
            if (OnMeClosed != null)
            {
                OnMeClosed();
            }
        }

        public delegate void SaveReport(DataTable dr, Utility.GVS_Solution gvs_sol);
        public event SaveReport OnMeSave;
        /// <summary>
        /// Reached only through m_gvs_OnMeSave, which is subscribed only in CRM mode, so report
        /// saving is forwarded to this form's listeners only there.
        /// </summary>
        private void RaiseSaveEvent(DataTable dt, Utility.GVS_Solution gvs_sol)
        {
            if (OnMeSave != null)
            {
                OnMeSave(dt, gvs_sol);
            }
        }

        private MyCRM m_MyCRM = new MyCRM();
        /// <summary>
        /// Report object: FillReport writes it before each calculation and LoadReport replaces it.
        /// m_bFromReport tells Form11_Load to seed the controls from it instead of from defaults or
        /// the CRM row.
        /// </summary>
        private TwoStepReport m_report = new TwoStepReport();
        private bool m_bFromReport = false;
        /// <summary>
        /// Names of monoblock-capable exchangers and, derived from them in GetExcludeList, the
        /// names of all other exchangers. Both are filled in Form11_Load and used by
        /// MonoblockSolution and MonoMinIndex.
        /// </summary>
        private ArrayList m_MonoblockList = null;
        private string[] m_excludeList;
        /// <summary>
        /// Shared working set of inputs and derived temperatures and flows, kept in SI. Text
        /// handlers write into it, Recalc derives from it, and every solver builder reads it.
        /// </summary>
        private CalculateParameters m_Parameters = new CalculateParameters();
        private DeltaP_Settings m_DeltaP_Settings = new DeltaP_Settings();
        /// <summary>
        /// Design pressure in textBoxP's units. It defaults to 16, is replaced from the CRM row or
        /// from textBoxP, and is passed to m_gvs.P when results are shown.
        /// </summary>
        private double m_calcP = 16;
        private bool m_TechPolitic;
        #endregion
        public Form11()
        {
            InitializeComponent();
        }
        /// <summary>
        /// False while Form11_Load fills the fields, so SetQChange ignores those writes; Load sets
        /// it true as its last step.
        /// </summary>
        private bool m_bLoad = false;
        #region Методы
        public DataRow MyDataRow
        {
            get { return m_drIn; }
            // Assigning a row switches the form into CRM mode and resets the CRM state. This must
            // happen before the form loads, because only Form11_Load reads the row.
            set
            {
                m_drIn = value;
                m_bCRM = true;
                m_MyCRM.Reset();
            }
        }
        public bool TechPolitic
        {
            get
            {
                return m_TechPolitic;
            }
            set
            {
                m_TechPolitic = value;
            }
        }
        /// <summary>
        /// Copies the report's inputs into m_Parameters and sets m_bFromReport. Call it before the
        /// form is shown so that Form11_Load takes the report branch, which also restores the combo
        /// choices and the Q panel.
        /// </summary>
        public void LoadReport(TwoStepReport report)
        {
            m_report = report;
            m_bFromReport = true;
            
            m_Parameters.Q1 = m_report.Q1;
            m_Parameters.Q = m_report.Q;
            m_Parameters.T1 = m_report.T1;
            m_Parameters.G1 = m_report.G1;

            m_Parameters.Gco = m_report.Gco;
            m_Parameters.Tco = m_report.Tco;
            m_Parameters.P1 = m_report.P1;
            m_Parameters.P2 = m_report.P2;
            m_Parameters.P21 = m_report.P21;
            m_Parameters.P22 = m_report.P22;
            m_Parameters.T3 = m_report.T3;
            m_Parameters.P = m_report.P;

            // When the report holds no per-stage cold-side losses, its P value is split evenly
            // between the stages; for example 20000 gives P21 = P22 = 10000.
            if (m_Parameters.P21 == 0.0 && m_Parameters.P22 == 0.0)
                m_Parameters.P21 = m_Parameters.P22 = m_Parameters.P * 0.5;

            m_Parameters.R1 = m_report.X1;
            m_Parameters.R2 = m_report.X2;
            // Same fallback for the two surface margins: if both are zero, the report's single DQ
            // value is used for both stages.
            if (m_Parameters.R1 == 0.0 && m_Parameters.R2 == 0.0)
            {
                m_Parameters.R1 = m_Parameters.R2 = m_report.DQ;
            }
            m_Parameters.B1 = m_report.B1;
            m_Parameters.Ggvs = m_report.Ggvs;
        }

        /// <summary>
        /// Brute-force search over the power split. It tries Q1 shares from 50 to 85 percent in
        /// steps of 1 (36 trials) and re-derives the temperatures for each. It then runs the
        /// two-step selection (b2step true) or the monoblock selection without filling m_gvs, and
        /// keeps the share with the lowest price index.
        /// </summary>
        private void ComputeOptimalSplit_2step(bool b2step)
        {
            double mn = Double.MaxValue;
            double Diff = 0.0;
            int idx = -1;
            CalculateParameters p = m_Parameters;

            // Progress window sized for 35 steps; PerformStepProgressBar receives t - 50, so the
            // value runs from 0 to 35.
            FormLoad frmP = new FormLoad(35, this);
            frmP.Show();
            frmP.Refresh();

            for (int t = 50; t <= 85; t += 1)
            {
                p.Q1 = t;
                p.Q2 = 100 - p.Q1;
                frmP.PerformStepProgressBar(t - 50);
                // Splits that break the temperature ordering in ReComputeParameters are skipped
                // without running any solver.
                if (ReComputeParameters(p))
                {
                    Solver_Base solver1;
                    Solver_Base solver2;
                    if (b2step ? TwoStepSolution(out solver1, out solver2, false, checkBoxSameStages.Checked, p) : MonoblockSolution(out solver1, out solver2, false, p))
                    {
                        if (b2step)
                        {
                            // Same-stage selection has its own pricing because both stages must
                            // share one exchanger type. Otherwise TwoMinIndex gets the best total
                            // found so far, so it can skip pricing stage 2 when stage 1 alone
                            // already exceeds that total.
                            Diff = checkBoxSameStages.Checked ? TwoSameStepsMinIndex(solver1, solver2) : TwoMinIndex(solver1, solver2, mn);
                        }
                        else
                        {
                            Diff = MonoMinIndex(solver1, solver2);
                        }
                        // The <= test lets a later share win a tie, so among equal prices the
                        // larger Q1 is kept.
                        if (Diff <= mn)
                        {
                            mn = Diff;
                            idx = t;
                        }
                    }
                }
            }

            frmP.Close();

            // idx stays -1 when no split produced a solution; the panel then does not receive a
            // searched share.
            if (idx > 0)
            {
                m_Parameters.Q1 = idx;
                m_Parameters.Q2 = 100 - m_Parameters.Q1;

                m_ctrlQPanel.Q1 = m_Parameters.Q1;
                m_ctrlQPanel.Q2 = m_Parameters.Q2;
            }
        }

        /// <summary>
        /// Returns the cheapest combined price of both stages when they must use the same exchanger
        /// type. It counts runs of equal crmName in the stage-2 solution, then walks that solution
        /// run by run of displayName. For each run it takes the fewest-plate record there and in
        /// the same-named run of stage 1, and prices the pair. The stage-1 cursor only moves while
        /// names match, so both lists are expected in the same order. A non-empty stage-2 solution
        /// is required.
        /// </summary>
        private double TwoSameStepsMinIndex(Solver_Base solver1, Solver_Base solver2)
        {
            #region one by one
            int CRM_Count = 1;
            string crm = (solver2.Solution[0] as HotExchanger).crmName;
            for (int i = 0; i < solver2.Solution.Count; ++i)
            {
                if ((solver2.Solution[i] as HotExchanger).crmName != crm)
                {
                    crm = (solver2.Solution[i] as HotExchanger).crmName;
                    CRM_Count++;
                }
            }
            String curWp = "";
            double resultIndex = Double.MaxValue;
            int p2extrm = 0, i1 = 0, iter = 0, p1extrm = 0, k1 = 0;
            HotRecord p2 = null, p1 = null;

            // One pass per counted group. If stage 1 has no run with the current name, p1 and
            // p1extrm keep their values from the previous pass.
            while (iter < CRM_Count)
            {
                int curWPMinInd = Int32.MaxValue;
                if (i1 < solver2.Solution.Count)
                {
                    curWp = (solver2.Solution[i1] as HotExchanger).displayName;
                }
                while (i1 < solver2.Solution.Count && (solver2.Solution[i1] as HotExchanger).displayName == curWp)
                {
                    p2 = (solver2.Solution[i1] as HotExchanger).GetRecord(0);
                    if (p2.plates < curWPMinInd)
                    {
                        curWPMinInd = p2.plates;
                        p2extrm = i1;
                    }
                    i1++;
                }

                curWPMinInd = Int32.MaxValue;
                while (k1 < solver1.Solution.Count && (solver1.Solution[k1] as HotExchanger).displayName == curWp)
                {
                    p1 = (solver1.Solution[k1] as HotExchanger).GetRecord(0);
                    if (p1.plates < curWPMinInd)
                    {
                        curWPMinInd = p1.plates;
                        p1extrm = k1;
                    }
                    k1++;
                }
                iter++;
                HotExchanger hex = solver2.Solution[p2extrm] as HotExchanger;
                HotExchanger hex1 = solver1.Solution[p1extrm] as HotExchanger;
                double dummy1 = hex.GetPrice(p2.ChannelType, p2.plates, Utility.KitConstant.DefaultPlane, Utility.KitConstant.DefaultWrapper, solver2.MaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO, null, null, p2.Configure, p2.pass);
                double dummy2 = hex.GetPrice(p1.ChannelType, p1.plates, Utility.KitConstant.DefaultPlane, Utility.KitConstant.DefaultWrapper, solver1.MaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO, null, null, p1.Configure, p1.pass);
                // Keeps the lowest sum over all groups; Double.MaxValue comes back if no pass
                // priced anything.
                if (dummy1 + dummy2 < resultIndex)
                {
                    resultIndex = dummy1 + dummy2;
                }
            }

            return resultIndex;
            #endregion
        }

        /// <summary>
        /// Cheapest first-record price among all exchangers in a solution; Double.MaxValue when the
        /// solution is empty.
        /// </summary>
        private double GetMinPriceFor2steps(Solver_Base solver)
        {
            double minprice = Double.MaxValue;
            HotRecord p;
            foreach(HotExchanger t in solver.Solution)
            {
                p = t.GetRecord(0);
                double price = t.GetPrice(p.ChannelType, p.plates, Utility.KitConstant.DefaultPlane,
                    Utility.KitConstant.DefaultWrapper, m_solver.MaxPowerIndex, 0,
                    m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO, null, null, p.Configure, p.pass);

                if (price < minprice)
                    minprice = price;
            }
            return minprice;
        }
        /// <summary>
        /// Sum of the cheapest price of each stage. When stage 1 alone is above goalPrice, stage 2
        /// is not priced and 1 is added instead. The sum still exceeds goalPrice, so the caller's
        /// &lt;= test rejects it: with goalPrice 1000 and stage 1 at 1200 the result is 1201.
        /// </summary>
        private double TwoMinIndex(Solver_Base solver1, Solver_Base solver2, double goalPrice)
        {
            double dummy1 = GetMinPriceFor2steps(solver1);
            double dummy2 = dummy1 > goalPrice ? 1 : GetMinPriceFor2steps(solver2);
            return dummy1 + dummy2;
        }

        /// <summary>
        /// Cheapest monoblock body that can hold both stages. A pair fits only if the plate counts
        /// add up to at most the body's maximum channels plus one: with a maximum of 100, 60 + 41
        /// fits but 60 + 42 does not. Returns double.MaxValue when no pair fits.
        /// </summary>
        private double MonoMinIndex(Solver_Base solver1, Solver_Base solver2)
        {
            double resultIndex = double.MaxValue;
            // Preset search: both stages must use the same monoblock type, matched by name against
            // m_MonoblockList, and a name missing from either solution is skipped.
            if (m_SelectedIndex4 < m_monoShift)
            {
                for (int idx = 0; idx < m_MonoblockList.Count; ++idx)
                {
                    string mono = (string)m_MonoblockList[idx];
                    HotExchanger step1 = (solver1.Solution.ToArray().FirstOrDefault(x => x.ToString() == mono) as HotExchanger);
                    if (step1 != null)
                    {
                        HotExchanger step2 = (solver2.Solution.ToArray().FirstOrDefault(x => x.ToString() == mono) as HotExchanger);
                        if (step2 != null)
                        {
                            HotRecord rec1 = step1.GetRecord(0);
                            HotRecord rec2 = step2.GetRecord(0);
                            int nPlates1 = rec1.plates;
                            int nPlates2 = rec2.plates;
                            if (nPlates1 + nPlates2 <= step1.GetMaxChannels(solver2.MaxPowerIndex) + 1)
                            {
                                float price = Convert.ToSingle(GalsaVan.Solver.ComputePriceForMonoblock(step1, nPlates1, nPlates2, solver2.MaxPowerIndex, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, EURO));

                                if (price < resultIndex)
                                {
                                    resultIndex = price;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Current-exchanger mode: every stage-2 result is paired with every stage-1
                // result, and each pair is priced on the stage-2 body.
                foreach (HotExchanger step2 in solver2.Solution)
                {
                    foreach (HotExchanger step1 in solver1.Solution)
                    {
                        HotRecord rec1 = step2.GetRecord(0);
                        HotRecord rec2 = step1.GetRecord(0);
                        int nPlates1 = rec1.plates;
                        int nPlates2 = rec2.plates;
                        if (nPlates1 + nPlates2 <= step2.GetMaxChannels(solver2.MaxPowerIndex) + 1)
                        {
                            float price = Convert.ToSingle(GalsaVan.Solver.ComputePriceForMonoblock(step2, nPlates1, nPlates2, solver2.MaxPowerIndex, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, EURO));

                            if (price < resultIndex)
                            {
                                resultIndex = price;
                            }
                        }
                    }
                }
            }

            return resultIndex;
        }

        #region расчет давления
        /// <summary>
        /// Formats an SI pressure for the unit index of a pressure combo. For example 98067 gives
        /// "98.07" at index 0, "10.00" at index 1 and "1.00" at index 2 and above. Unlike SetTextP
        /// it always uses two decimals.
        /// </summary>
        private string GetTextP(double P, int selectedIndex)
        {
            string text;
            switch (selectedIndex)
            {
                case 0:
                    text = GetDoubleFormat(P / 1000.0, 2);//Kpa
                    break;
                case 1:
                    text = GetDoubleFormat(P * 10 / 98067, 2); //mmH2O
                    break;
                case 2:
                    text = GetDoubleFormat(P / 98067, 2); //kgcm2
                    break;
                default:
                    text = GetDoubleFormat(P / 98067, 2); //bar
                    break;
            }
            return text;
        }
        #endregion

        /// <summary>
        /// Creates the four exchanger pickers, places each one 16 pixels right of its combo, hides
        /// them and adds them to groupBox2. This must run before the search combos get a selection,
        /// because their handlers set the pickers' Visible. The cmbPhe and cmbCurDns lists of the
        /// two stage pickers are hooked to the mirroring handlers used by checkBoxSameStages.
        /// </summary>
        private void StartUpOnePtoManyDnsSelector()
        {
            m_OPMD_Selecter_Step2 = new UcOnePtoManyDns.OnePtoManyDns_Selecter(m_solver);
            m_OPMD_Selecter_Step2.Location = new Point(comboBox2.Location.X + comboBox2.Width + 16, comboBox2.Location.Y - 3);
            m_OPMD_Selecter_Step2.Name = "m_OPMD_Selecter_Step2";
            m_OPMD_Selecter_Step2.Visible = false;
            m_OPMD_Selecter_Step2.cmbPhe.SelectedIndexChanged += new EventHandler(cmbPheStep2_SelectedIndexChanged);
            m_OPMD_Selecter_Step2.cmbCurDns.SelectedIndexChanged += new EventHandler(cmbCurDnsStep2_SelectedIndexChanged);
            m_OPMD_Selecter_Step1 = new UcOnePtoManyDns.OnePtoManyDns_Selecter(m_solver);
            m_OPMD_Selecter_Step1.Location = new Point(comboBox3.Location.X + comboBox3.Width + 16, comboBox3.Location.Y - 3);
            m_OPMD_Selecter_Step1.Name = "m_OPMD_Selecter_Step1";
            m_OPMD_Selecter_Step1.Visible = false;
            m_OPMD_Selecter_Step1.cmbPhe.SelectedIndexChanged += new EventHandler(cmbPheStep1_SelectedIndexChanged);
            m_OPMD_Selecter_Step1.cmbCurDns.SelectedIndexChanged += new EventHandler(cmbCurDnsStep1_SelectedIndexChanged);
            m_OPMD_Selecter_Monoblock = new UcOnePtoManyDns.OnePtoManyDns_Selecter(m_solver);
            m_OPMD_Selecter_Monoblock.Location = new Point(comboBox4.Location.X + comboBox4.Width + 16, comboBox4.Location.Y - 3);
            m_OPMD_Selecter_Monoblock.Name = "m_OPMD_Monoblock";
            m_OPMD_Selecter_Monoblock.monoblock = true;
            m_OPMD_Selecter_Monoblock.Visible = false;
            m_OPMD_Selecter_Low = new UcOnePtoManyDns.OnePtoManyDns_Selecter(m_solver);
            m_OPMD_Selecter_Low.Location = new Point(comboBox1.Location.X + comboBox1.Width + 16, comboBox1.Location.Y - 3);
            m_OPMD_Selecter_Low.Name = "m_OPMD_Selecter_Low";
            m_OPMD_Selecter_Low.Visible = false;
            groupBox2.Controls.AddRange(new Control[] { m_OPMD_Selecter_Step2, m_OPMD_Selecter_Step1, m_OPMD_Selecter_Low, m_OPMD_Selecter_Monoblock });
        }

        /// <summary>
        /// True only when all of these hold: the user allows input changes, the two-step or
        /// monoblock scheme is checked, T3 is within 1 of 65 and T1 within 1 of 70, G1 equals Ggvs
        /// within 0.1, and there is no circulation. button2_Click_2 then raises G1 by 20 percent.
        /// </summary>
        private bool AllowIncreaseG1
        {
            get
            {
                bool bIncrease = checkBox1.Checked || checkBox2.Checked;
                if (!checkAllowChange.Checked)
                    return false;
                if (!bIncrease)
                    return false;
                if (!(Math.Abs(m_Parameters.T3 - 65.0) < 1.0 && Math.Abs(m_Parameters.T1 - 70.0) < 1.0))
                    return false;
                if (!(Math.Abs(m_Parameters.G1 - m_Parameters.Ggvs) < 0.1))
                    return false;
                if (m_Parameters.GcProc > 0.0)
                    return false;
                return true;
            }
        }
        /// <summary>
        /// Converts an SI flow for display: index 0 unchanged, index 1 times 3.6, index 2 times
        /// 3600. For example 2 gives "2.00", "7.20" and "7200.00". Any other index returns an empty
        /// string.
        /// </summary>
        private string SetupG(int index, double G)
        {
            string text = String.Empty;
            switch (index)
            {
                case 0:
                    text = GetDoubleFormat(G, 2);//litre
                    break;
                case 1:
                    text = GetDoubleFormat(G * 3.6, 2); //tonn
                    break;
                case 2:
                    text = GetDoubleFormat(G * 3600, 2); //kgq
                    break;
            }
            return text;
        }

        /// <summary>
        /// Same conversion as SetupG, but any index other than 0 and 1, including -1, is treated as
        /// index 2. The ref parameter is only written through, never reassigned.
        /// </summary>
        private void SetTextByCombo(ComboBox comboBox, ref TextBox textBox, double G)
        {
            if (comboBox.SelectedIndex == 0)
            {
                textBox.Text = GetDoubleFormat(G, 2);//litres
            }
            else if (comboBox.SelectedIndex == 1)
            {
                textBox.Text = GetDoubleFormat(G * 3.6, 2);//tonn
            }
            else
            {
                textBox.Text = GetDoubleFormat(G * 3600, 2); //kg
            }
        }
        /// <summary>
        /// Marks the CRM heat value as stale once loading has finished, so
        /// comboQ_SelectedIndexChanged shows Q recomputed from the inputs instead of the CRM
        /// figure.
        /// </summary>
        private void SetQChange()
        {
            if (m_bLoad)
            {
                m_MyCRM.QChanged = true;
            }
        }

        #region панель Q
        /// <summary>
        /// Creates the Q split panel inside groupBox1 and subscribes its callbacks. Form11_Load
        /// calls this before it reads or sets Q1/Q2 or VariantIndex on the panel.
        /// </summary>
        private void StartUpQPanel()
        {
            m_ctrlQPanel = new QPanel.QPanelControl();
            m_ctrlQPanel.Location = new Point(6, 12);
            m_ctrlQPanel.Dock = DockStyle.None;
            m_ctrlQPanel.Name = "m_ctrlQPanel";
            m_ctrlQPanel.OnChange += new QPanel.QPanelControl.OnQChange(m_ctrlQPanel_OnChange);
            m_ctrlQPanel.OnVariantChange += new QPanel.QPanelControl.OnVariantSplitChange(m_ctrlQPanel_OnVariantChange);
            groupBox1.Controls.Add(m_ctrlQPanel);
        }
        #endregion

        /// <summary>
        /// Checks the input texts in a fixed order and stops at the first bad one, storing a
        /// translated message in lastError. T1, G1, Tco, T3, B1 and Ggvs must parse and be
        /// positive. Gco and the circulation percent only need to parse, and Tc is checked only
        /// when the percent is positive. A valid B1 is also stored in m_Parameters. The pressure
        /// texts are checked last, in IsPressureValid.
        /// </summary>
        private bool TryToParse()
        {
            double D3 = 0.0;
            bool bRet = true;
            // The split panel is checked first; while it is still null, before StartUpQPanel, this
            // check is skipped.
            if (m_ctrlQPanel != null && !m_ctrlQPanel.IsValid())
            {
                lastError = m_languageSwitcher.Translate("err", "Разбиение мощности по ступеням задано не корректно");
                return false;
            }
            if (!(double.TryParse(txtT1.Text, out D3) && D3 > 0.0))
            {
                lastError = m_languageSwitcher.Translate("err", "Температура ") + "T1" + m_languageSwitcher.Translate("err", " задана не корректно");
                return false;
            }
            if (!(double.TryParse(txtG.Text, out D3) && D3 > 0.0))
            {
                lastError = m_languageSwitcher.Translate("err", "Расход ") + "G1" + m_languageSwitcher.Translate("err", " задан не корректно");
                return false;
            }
            if (!double.TryParse(txtGco.Text, out D3))
            {
                lastError = m_languageSwitcher.Translate("err", "Расход ") + label7.Text + m_languageSwitcher.Translate("err", " задан не корректно");
                return false;
            }
            if (!(double.TryParse(txtTco.Text, out D3) && D3 > 0.0))
            {
                lastError = m_languageSwitcher.Translate("err", "Температура ") + label6.Text + m_languageSwitcher.Translate("err", " задана не корректно");
                return false;
            }
            if (!(double.TryParse(txtT3.Text, out D3) && D3 > 0.0))
            {
                lastError = m_languageSwitcher.Translate("err", "Температура ") + "T3" + m_languageSwitcher.Translate("err", " задана не корректно");
                return false;
            }
            if (double.TryParse(txtB1.Text, out D3) && D3 > 0.0)
            {
                m_Parameters.B1 = D3;
            }
            else
            {
                lastError = m_languageSwitcher.Translate("err", "Температура ") + "B1" + m_languageSwitcher.Translate("err", " задана не корректно");
                return false;
            }
            if (!(double.TryParse(txtGgvs.Text, out D3) && D3 > 0.0))
            {
                lastError = m_languageSwitcher.Translate("err", "Расход ") + label18.Text + m_languageSwitcher.Translate("err", " задан не корректно");
                return false;
            }
            if (!double.TryParse(txtGc.Text, out D3))
            {
                lastError = m_languageSwitcher.Translate("err", "Расход ") + label46.Text + m_languageSwitcher.Translate("err", " задан не корректно");
                return false;
            }
            // D3 still holds the parsed circulation percent here; the Tc parse runs only when that
            // percent is positive.
            if (D3 > 0.0 && !(double.TryParse(txtTc.Text, out D3)))
            {
                lastError = m_languageSwitcher.Translate("err", "Температура циркуляционной воды задана не корректно");
                return false;
            }
            bool bRet1 = IsPressureValid();
            return bRet && bRet1;
        }

        /// <summary>
        /// Only checks that the four pressure-loss texts parse, so zero and negative values pass.
        /// txtP1 and txtP22 belong to stage 2 (hot and cold side) and txtP2 and txt21 to stage 1,
        /// matching the DeltaPHot and DeltaPCold that each stage's solver receives.
        /// </summary>
        private bool IsPressureValid()
        {
            double D3 = 0.0;
            if (!double.TryParse(txtP1.Text, out D3))
            {
                lastError = m_languageSwitcher.Translate("err", "Потери давления по горячей стороне для ступени 2 заданы не корректно");
                return false;
            }
            if (!double.TryParse(txtP2.Text, out D3))
            {
                lastError = m_languageSwitcher.Translate("err", "Потери давления по горячей стороне для ступени 1 заданы не корректно");
                return false;
            }
            if (!double.TryParse(txtP22.Text, out D3))
            {
                lastError = m_languageSwitcher.Translate("err", "Потери давления по холодной стороне для ступени 2 заданы не корректно");
                return false;
            }
            if (!double.TryParse(txt21.Text, out D3))
            {
                lastError = m_languageSwitcher.Translate("err", "Потери давления по холодной стороне для ступени 1 заданы не корректно");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Blanks every derived read-only output and disables the calculate button; called whenever
        /// an input cannot be parsed or the split is rejected.
        /// </summary>
        private void ClearFields()
        {
            txtT11.Text = "";
            txtT21.Text = "";
            txtT2.Text = "";
            txtB11.Text = "";
            txtGc2.Text = "";
            txtT41.Text = "";
            button2.Enabled = false;
        }

        /// <summary>
        /// Derives the state of both stages from the inputs without touching the UI; the split
        /// search uses it. Example with T3 60, B1 5, Ggvs 2 and no circulation: Q12 = 55·4200·2 =
        /// 462000 = Q. GetQ12 turns Q12, Q34 and the percentage shares into the stage duties Q1 and
        /// Q2. With T1 70, G1 2 and Q2 = 200000, T11 = 70 − 200000/8400 ≈ 46.2.
        /// </summary>
        private bool ReComputeParameters(CalculateParameters p)
        {
            p.Gc = p.GcProc * p.Ggvs / 100.0;
            double Q12 = (p.T3 - p.B1) * c_cp * p.Ggvs;
            double Q34 = (p.T3 - p.Tc) * c_cp * p.Gc;
            double Q1, Q2;
            KitConstant.GetQ12((double)p.Q1,
                               (double)p.Q2, Q12, Q34, out Q1, out Q2);
            p.Q = Q12 + Q34;
            p.T11 = p.T1 - Q2 / (c_cp * p.G1);
            p.B11 = Q1 / (c_cp * p.Ggvs) + p.B1;
            p.G3 = p.Ggvs + p.Gc; //+
            // Temperature after the stage-1 outlet mixes with the circulation return: B11 40 at
            // Ggvs 2 and Tc 50 at Gc 0.4 give (80 + 20)/2.4 ≈ 41.7.
            p.T41 = (p.B11 * p.Ggvs + p.Tc * p.Gc) / p.G3;//+
            // The stage-2 hot outlet mixes with the Gco stream before stage 1, so stage 1's hot
            // flow is G1 + Gco and T2 is computed on that sum.
            p.T21 = (p.G1 * p.T11 + p.Gco * p.Tco) / (p.G1 + p.Gco);
            double Gpto = p.G1 + p.Gco;
            p.T2 = p.T21 - Q1 / (c_cp * Gpto);
            // Rejects any case where a stream would not cool or warm in the intended direction, or
            // where hot and cold temperatures cross between the stages. Every check must pass for
            // the split to be usable.
            if (p.T1 <= p.T3)
                return false;
            if (p.T41 >= p.T11)
                return false;
            if (p.T1 <= p.T11)
                return false;
            if (p.T3 <= p.B11)
                return false;
            if (p.T21 <= p.B11)
                return false;
            if (p.B1 >= p.T2)
                return false;
            if (p.T2 >= p.T21)
                return false;
            if (p.B11 <= p.B1)
                return false;
            return true;
        }

        /// <summary>
        /// Applies the same ordering checks as ReComputeParameters to m_Parameters, plus
        /// IsPressureValid. The result sets the error label and decides whether button2 is enabled.
        /// </summary>
        private void IsValid()
        {
            bool bRet = true;
            if (m_Parameters.T1 <= m_Parameters.T3)
            {
                bRet = false;
            }
            else if (m_Parameters.T41 >= m_Parameters.T11)
            {
                bRet = false;
            }
            else if (m_Parameters.T1 <= m_Parameters.T11)
            {
                bRet = false;
            }
            else if (m_Parameters.T3 <= m_Parameters.B11)
            {
                bRet = false;
            }
            else if (m_Parameters.T21 <= m_Parameters.B11)
            {
                bRet = false;
            }
            else if (m_Parameters.B1 >= m_Parameters.T2)
            {
                bRet = false;
            }
            else if (m_Parameters.T2 >= m_Parameters.T21)
            {
                bRet = false;
            }
            else if (m_Parameters.B11 <= m_Parameters.B1)
            {
                bRet = false;
            }
            bool bP = IsPressureValid();
            bRet = bRet && bP;
            lblInfo.Text = bRet ? String.Empty : m_languageSwitcher.Translate("err", "Ошибка ввода данных");
            button2.Enabled = bRet;
        }

        /// <summary>
        /// Live update path for the inputs. After TryToParse succeeds it repeats the
        /// ReComputeParameters derivation on p, refreshes the heat display, writes the read-only
        /// outputs and then runs IsValid. Every caller passes m_Parameters, which
        /// comboQ_SelectedIndexChanged reads.
        /// </summary>
        private void Recalc(CalculateParameters p)
        {
            if (TryToParse())
            {
                p.Gc = p.GcProc * p.Ggvs / 100.0;
                double Q12 = (p.T3 - p.B1) * c_cp * p.Ggvs;
                double Q34 = (p.T3 - p.Tc) * c_cp * p.Gc;
                double Q1, Q2;
                KitConstant.GetQ12((double)p.Q1,
                                   (double)p.Q2, Q12, Q34, out Q1, out Q2);
                p.Q = Q12 + Q34;
                // Called only after p.Q has been set, so txtQ shows the new heat in the selected
                // unit.
                comboQ_SelectedIndexChanged(null, null);
                p.T11 = p.T1 - Q2 / (c_cp * p.G1);
                p.B11 = Q1 / (c_cp * p.Ggvs) + p.B1;

                p.G3 = p.Ggvs + p.Gc; //+
                p.T41 = (p.B11 * p.Ggvs + p.Tc * p.Gc) / p.G3;//+

                txtT41.Text = GetDoubleFormat(p.T41, 1);
                p.T21 = (p.G1 * p.T11 + p.Gco * p.Tco) / (p.G1 + p.Gco);
                double Gpto = p.G1 + p.Gco;
                p.T2 = p.T21 - Q1 / (c_cp * Gpto);

                // Blocks TextChanged handlers while outputs are written. SetTextG clears the flag
                // on exit, so the later writes to the read-only boxes run unblocked.
                m_bBlockEvent = true;
                txtGc2.Text = GetDoubleFormat(p.Gc * 3.6, 1);
                SetTextG(comboG2.SelectedIndex, txtG2, Gpto);
                SetTextG(comboG3.SelectedIndex, txtG3, p.G3);


                txtT11.Text = GetDoubleFormat(p.T11, 1);

                txtT21.Text = GetDoubleFormat(p.T21, 1);

                txtT2.Text = GetDoubleFormat(p.T2, 1);

                txtB11.Text = GetDoubleFormat(p.B11, 1);
                m_bBlockEvent = false;
                IsValid();
            }
            else
            {
                ClearFields();
            }
        }
        /// <summary>
        /// The three stage combos share one preset list and comboBox4 gets the monoblock presets.
        /// The solver builders treat the last stage-list index as the choice of a single exchanger
        /// from the picker.
        /// </summary>
        private void FillSearchCombos()
        {
            foreach (PresetItem pi in KitConstant.PresetGVS_OnePtoManyDns)
            {
                comboBox1.Items.Add(pi);
                comboBox2.Items.Add(pi);
                comboBox3.Items.Add(pi);
            }
            foreach (PresetItem pi in KitConstant.PresetMonoblock)
            {
                comboBox4.Items.Add(pi);
            }
        }
        /// <summary>
        /// Copies the current inputs and derived values into m_report. Heat is converted from SI
        /// into the unit shown in comboQ; flows and pressure losses go into the managers' default
        /// units. Temperatures, margins and P are stored as they are, and the four search combo
        /// indices are saved so that Form11_Load can restore them.
        /// </summary>
        private void FillReport()
        {
            MeasureConverter m = new MeasureConverter();
            m_report.GuidQ = m.CastQMeasureStringToGuid(this.comboQ.SelectedItem.ToString());
            m_report.GuidG = new Guid(m_gMeasureMan.defaultGuid);
            m_report.GuidDP = new Guid(m_rMeasureMan.defaultGuid);

            // The share is truncated to an int, so 62.7 is stored as 62.
            m_report.Q1 = (int)m_Parameters.Q1;
            m_report.Q = m_qMeasureMan.ConvertFromSiTo(m_Parameters.Q, m_report.GuidQ);
            m_report.T1 = m_Parameters.T1;
            m_report.G1 = m_gMeasureMan.ConvertFromSiTo(m_Parameters.G1, m_report.GuidG);

            m_report.Gco = m_gMeasureMan.ConvertFromSiTo(m_Parameters.Gco, m_report.GuidG);
            m_report.Tco = m_Parameters.Tco;
            m_report.P1 = m_rMeasureMan.ConvertFromSiTo(m_Parameters.P1, m_report.GuidDP);
            m_report.P2 = m_rMeasureMan.ConvertFromSiTo(m_Parameters.P2, m_report.GuidDP);
            m_report.P21 = m_rMeasureMan.ConvertFromSiTo(m_Parameters.P21, m_report.GuidDP);
            m_report.P22 = m_rMeasureMan.ConvertFromSiTo(m_Parameters.P22, m_report.GuidDP);
            m_report.X1 = m_Parameters.R1;
            m_report.X2 = m_Parameters.R2;
            m_report.T3 = m_Parameters.T3;
            m_report.P = m_Parameters.P;
            m_report.B1 = m_Parameters.B1;
            m_report.Ggvs = m_gMeasureMan.ConvertFromSiTo(m_Parameters.Ggvs, m_report.GuidG);
            m_report.DQ = m_qMeasureMan.ConvertFromSiTo(m_solver.dQ, m_report.GuidQ);

            m_report.T2 = m_Parameters.T2;
            m_report.T11 = m_Parameters.T11;
            m_report.T21 = m_Parameters.T21;
            m_report.B11 = m_Parameters.B11;

            m_report.G2 = m_gMeasureMan.ConvertFromSiTo(m_Parameters.G1 + m_Parameters.Gco, m_report.GuidG);
            m_report.G3 = m_gMeasureMan.ConvertFromSiTo(m_Parameters.G3, m_report.GuidG);
            m_report.Gc = m_gMeasureMan.ConvertFromSiTo(m_Parameters.Gc, m_report.GuidG);
            m_report.GcProc = m_gMeasureMan.ConvertFromSiTo(m_Parameters.GcProc, m_report.GuidG);
            m_report.Tc = m_Parameters.Tc;
            m_report.T41 = m_Parameters.T41;

            m_report.TwoStepIndex2 = comboBox2.SelectedIndex;
            m_report.TwoStepIndex1 = comboBox3.SelectedIndex;
            m_report.MonoblockIndex = comboBox4.SelectedIndex;
            m_report.LowReverseIndex = comboBox1.SelectedIndex;

        }

        /// <summary>
        /// Builds and runs the selection for both stages. Stage 2 is solved first: hot side T1→T11
        /// at G1, cold side T41→T3 at G3, duty Q2. Stage 1 runs only after stage 2 succeeds: hot
        /// side T21→T2 at G1+Gco, cold side B1→B11 at Ggvs, duty Q1. If either stage fails, both
        /// outs are null and false is returned. With fillGVS true the duties are written to m_gvs,
        /// which must exist then.
        /// </summary>
        private bool TwoStepSolution(out Solver_Base SolverI, out Solver_Base SolverII, bool fillGVS, bool sameStages, CalculateParameters p)
        {
            bool useMt = true;
            ArrayList presetList = KitConstant.PresetGVS_OnePtoManyDns;
            PrimaryFeature waterII = m_manager.water;
            Solver_Base InternalSolverII = new GalsaVan.Solver();
            InternalSolverII.SetManager(ref m_manager);
            InternalSolverII.Rolt = m_solver.Rolt;
            InternalSolverII.LambdaP = m_solver.LambdaP;
            InternalSolverII.dQ = p.R2; //невязка теплового потока ГВС
            InternalSolverII.ZFactor = m_solver.ZFactor;
            InternalSolverII.EURO = m_EURO;

            InternalSolverII.TechPolitic = m_TechPolitic;

            InternalSolverII.onePtoManyDn = false;
            InternalSolverII.useMultyThread = useMt;
            InternalSolverII.T1 = p.T1;
            InternalSolverII.T2 = p.T11;
            InternalSolverII.T3 = p.T41;
            InternalSolverII.T4 = p.T3;
            double Q12 = (p.T3 - p.B1) * c_cp * p.Ggvs;
            double Q34 = (p.T3 - p.Tc) * c_cp * p.Gc;
            double Q1, Q2;
            KitConstant.GetQ12((double)p.Q1,
                               (double)p.Q2, Q12, Q34, out Q1, out Q2);
            if (fillGVS)
            {
                m_gvs.Q1 = Q1;
                m_gvs.Q2 = Q2;
                m_gvs.DQ1 = p.Q1;
                m_gvs.DQ2 = p.Q2;
            }
            InternalSolverII.Q = Q2;
            InternalSolverII.DeltaPHot = p.P1;
            InternalSolverII.DeltaPCold = p.P22; //т.к. мы снизу выбираем самые дешевые варианты, то расходы здесь равны
            InternalSolverII.G1 = p.G1;
            InternalSolverII.G2 = p.G3;//+

            // Water properties are taken at each side's mean temperature, with 0 for hot-side
            // values and 1 for cold-side values; Vw uses the mean of all four temperatures.
            double T = (InternalSolverII.T1 + InternalSolverII.T2) / 2.0;
            InternalSolverII.ShellHotName = waterII.Name;
            InternalSolverII.RoHot = waterII.Ro(T, 0);
            InternalSolverII.LambdaHot = waterII.Lambda(T, 0);
            InternalSolverII.VfHot = waterII.Vf(T, 0);
            InternalSolverII.VwHot = waterII.Vf((InternalSolverII.T1 + InternalSolverII.T2 + InternalSolverII.T3 + InternalSolverII.T4) / 4.0, 0);
            InternalSolverII.CpHot = waterII.Cp(T, 0);
            T = (InternalSolverII.T3 + InternalSolverII.T4) / 2.0;
            InternalSolverII.ShellColdName = waterII.Name;
            InternalSolverII.RoCold = waterII.Ro(T, 1);
            InternalSolverII.LambdaCold = waterII.Lambda(T, 1);
            InternalSolverII.VfCold = waterII.Vf(T, 1);
            InternalSolverII.VwCold = waterII.Vf((InternalSolverII.T1 + InternalSolverII.T2 + InternalSolverII.T3 + InternalSolverII.T4) / 4.0, 1);
            InternalSolverII.CpCold = waterII.Cp(T, 1);
            InternalSolverII.MaxPowerIndex = m_solver.MaxPowerIndex;
            InternalSolverII.HotExchangerList = m_solver.HotExchangerList;

            bool bOk = false;
            // Preset search unless the last list entry is chosen; that entry uses the exchanger
            // and curDns from the stage-2 picker.
            if (m_SelectedIndex2 < presetList.Count - 1)
            {
                // Same-stage mode runs HeatChoose one exchanger at a time, filtered by the combo
                // index: 0 all, 1 and 2 by PTOType 0 and 1, 3 and 4 by connection 1 and 2. Each
                // result is collected into tmp, and bOk is true if any exchanger produced one. Any
                // other index runs nothing and fails.
                if (sameStages)
                {
                    ArrayList tmp = new ArrayList();
                    PresetItem pi = comboBox2.SelectedItem as PresetItem;
                    InternalSolverII.SearchProperty = pi.search;
                    if (comboBox2.SelectedIndex == 0)
                    {
                        for (int k = 0; k < InternalSolverII.HotExchangerList.Count; ++k)
                        {
                            bOk |= InternalSolverII.HeatChoose(k);
                            tmp.AddRange(InternalSolverII.Solution);
                            InternalSolverII.Solution.Clear();
                        }
                    }
                    else if (comboBox2.SelectedIndex == 1)
                    {
                        for (int k = 0; k < InternalSolverII.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverII.HotExchangerList[k] as HotExchanger).PTOType == 0)
                            {
                                bOk |= InternalSolverII.HeatChoose(k);
                                tmp.AddRange(InternalSolverII.Solution);
                                InternalSolverII.Solution.Clear();
                            }
                        }
                    }
                    else if (comboBox2.SelectedIndex == 2)
                    {
                        for (int k = 0; k < InternalSolverII.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverII.HotExchangerList[k] as HotExchanger).PTOType == 1)
                            {
                                bOk |= InternalSolverII.HeatChoose(k);
                                tmp.AddRange(InternalSolverII.Solution);
                                InternalSolverII.Solution.Clear();
                            }
                        }
                    }
                    else if (comboBox2.SelectedIndex == 3)
                    {
                        for (int k = 0; k < InternalSolverII.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverII.HotExchangerList[k] as HotExchanger).connection == 1)
                            {
                                bOk |= InternalSolverII.HeatChoose(k);
                                tmp.AddRange(InternalSolverII.Solution);
                                InternalSolverII.Solution.Clear();
                            }
                        }
                    }
                    else if (comboBox2.SelectedIndex == 4)
                    {
                        for (int k = 0; k < InternalSolverII.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverII.HotExchangerList[k] as HotExchanger).connection == 2)
                            {
                                bOk |= InternalSolverII.HeatChoose(k);
                                tmp.AddRange(InternalSolverII.Solution);
                                InternalSolverII.Solution.Clear();
                            }
                        }
                    }
                    InternalSolverII.Solution.AddRange(tmp);

                }
                else
                {
                    PresetItem pi = comboBox2.SelectedItem as PresetItem;
                    InternalSolverII.SearchProperty = pi.search;
                    bOk = InternalSolverII.PerformChoosing();
                }
            }
            else
            {
                // The picked curDns is applied only around this HeatChoose call and set back to 0
                // right after it.
                int ptoIndex = m_OPMD_Selecter_Step2.ptoIndex;
                HotExchanger ptoCurrent = InternalSolverII.HotExchangerList[ptoIndex] as HotExchanger;
                ptoCurrent.curIndexDns = m_OPMD_Selecter_Step2.curDns;
                bOk = InternalSolverII.HeatChoose(ptoIndex);
                ptoCurrent.curIndexDns = 0;
            }


            if (bOk)
            {
                SolverII = InternalSolverII;
            }
            else
            {
                SolverII = null;
                SolverI = null;
                return false;
            }

            Solver_Base InternalSolverI = new GalsaVan.Solver();
            InternalSolverI.SetManager(ref m_manager);
            InternalSolverI.Rolt = m_solver.Rolt;
            InternalSolverI.LambdaP = m_solver.LambdaP;
            InternalSolverI.dQ = p.R1; //невязка теплового потока ГВС
            InternalSolverI.ZFactor = m_solver.ZFactor;
            InternalSolverI.EURO = m_EURO;

            InternalSolverI.TechPolitic = m_TechPolitic;

            InternalSolverI.onePtoManyDn = false;
            InternalSolverI.useMultyThread = true;
            

            InternalSolverI.T1 = p.T21;
            InternalSolverI.T2 = p.T2;
            InternalSolverI.T3 = p.B1;
            InternalSolverI.T4 = p.B11;
            InternalSolverI.Q = Q1;
            InternalSolverI.DeltaPHot = p.P2;
            InternalSolverI.DeltaPCold = p.P21; //т.к. мы снизу выбираем самые дешевые варианты, то расходы здесь равны
            InternalSolverI.G1 = p.G1 + p.Gco;
            InternalSolverI.G2 = p.Ggvs;

            T = (InternalSolverI.T1 + InternalSolverI.T2) / 2.0;
            InternalSolverI.ShellHotName = waterII.Name;
            InternalSolverI.RoHot = waterII.Ro(T, 0);
            InternalSolverI.LambdaHot = waterII.Lambda(T, 0);
            InternalSolverI.VfHot = waterII.Vf(T, 0);
            InternalSolverI.VwHot = waterII.Vf((InternalSolverI.T1 + InternalSolverI.T2 + InternalSolverI.T3 + InternalSolverI.T4) / 4.0, 0);
            InternalSolverI.CpHot = waterII.Cp(T, 0);
            T = (InternalSolverI.T3 + InternalSolverI.T4) / 2.0;
            InternalSolverI.ShellColdName = waterII.Name;
            InternalSolverI.RoCold = waterII.Ro(T, 1);
            InternalSolverI.LambdaCold = waterII.Lambda(T, 1);
            InternalSolverI.VfCold = waterII.Vf(T, 1);
            InternalSolverI.VwCold = waterII.Vf((InternalSolverI.T1 + InternalSolverI.T2 + InternalSolverI.T3 + InternalSolverI.T4) / 4.0, 1);
            InternalSolverI.CpCold = waterII.Cp(T, 1);
            InternalSolverI.MaxPowerIndex = m_solver.MaxPowerIndex;
            InternalSolverI.HotExchangerList = m_solver.HotExchangerList;

            bOk = false;
            if (m_SelectedIndex1 < presetList.Count - 1)
            {
                if (sameStages)
                {
                    ArrayList tmp = new ArrayList();
                    PresetItem pi = comboBox3.SelectedItem as PresetItem;
                    InternalSolverI.SearchProperty = pi.search;
                    if (comboBox3.SelectedIndex == 0)
                    {
                        for (int k = 0; k < InternalSolverI.HotExchangerList.Count; ++k)
                        {
                            bOk |= InternalSolverI.HeatChoose(k);
                            tmp.AddRange(InternalSolverI.Solution);
                            InternalSolverI.Solution.Clear();
                        }
                    }
                    else if (comboBox3.SelectedIndex == 1)
                    {
                        for (int k = 0; k < InternalSolverI.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverI.HotExchangerList[k] as HotExchanger).PTOType == 0)
                            {
                                bOk |= InternalSolverI.HeatChoose(k);
                                tmp.AddRange(InternalSolverI.Solution);
                                InternalSolverI.Solution.Clear();
                            }
                        }
                    }
                    else if (comboBox3.SelectedIndex == 2)
                    {
                        for (int k = 0; k < InternalSolverI.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverI.HotExchangerList[k] as HotExchanger).PTOType == 1)
                            {
                                bOk |= InternalSolverI.HeatChoose(k);
                                tmp.AddRange(InternalSolverI.Solution);
                                InternalSolverI.Solution.Clear();
                            }
                        }
                    }
                    else if (comboBox3.SelectedIndex == 3)
                    {
                        for (int k = 0; k < InternalSolverI.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverI.HotExchangerList[k] as HotExchanger).connection == 1)
                            {
                                bOk |= InternalSolverI.HeatChoose(k);
                                tmp.AddRange(InternalSolverI.Solution);
                                InternalSolverI.Solution.Clear();
                            }
                        }
                    }
                    else if (comboBox3.SelectedIndex == 4)
                    {
                        for (int k = 0; k < InternalSolverI.HotExchangerList.Count; ++k)
                        {
                            if ((InternalSolverI.HotExchangerList[k] as HotExchanger).connection == 2)
                            {
                                bOk |= InternalSolverI.HeatChoose(k);
                                tmp.AddRange(InternalSolverI.Solution);
                                InternalSolverI.Solution.Clear();
                            }
                        }
                    }
                    InternalSolverI.Solution.AddRange(tmp);

                }
                else
                {
                    PresetItem pi = comboBox3.SelectedItem as PresetItem;
                    InternalSolverI.SearchProperty = pi.search;
                    bOk = InternalSolverI.PerformChoosing();
                }
            }
            else
            {
                int ptoIndex = m_OPMD_Selecter_Step1.ptoIndex;
                HotExchanger ptoCurrent = InternalSolverI.HotExchangerList[ptoIndex] as HotExchanger;
                ptoCurrent.curIndexDns = m_OPMD_Selecter_Step1.curDns;
                bOk = InternalSolverI.HeatChoose(ptoIndex);
                ptoCurrent.curIndexDns = 0;
            }

            // In same-stage mode each stage's results are cut down to names found in the other:
            // first stage 2 against stage 1, then stage 1 against the already reduced stage 2.
            // Both lists end up with the same names.
            if (sameStages)
            {
                SolverII.Solution = CompareStepSolutions(SolverII.Solution, InternalSolverI.Solution);
                InternalSolverI.Solution = CompareStepSolutions(InternalSolverI.Solution, SolverII.Solution);
            }

            if (bOk)
            {
                SolverI = InternalSolverI;
            }
            else
            {
                SolverII = null;
                SolverI = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes, in place, every entry of lStepSolution whose ToString has no match in
        /// rStepSolution, and returns the same list. i is stepped back after RemoveAt so the
        /// element that moves into slot i is still checked. Example: left [A,B,C] against right
        /// [C,A] leaves [A,C].
        /// </summary>
        private ArrayList CompareStepSolutions(ArrayList lStepSolution, ArrayList rStepSolution)
        {
            object[] arrRSteps = rStepSolution.ToArray();
            for (int i = 0; i < lStepSolution.Count; ++i)
            {
                if (arrRSteps.FirstOrDefault(h => h.ToString() == lStepSolution[i].ToString()) == null)
                {
                    lStepSolution.RemoveAt(i);
                    i--;
                }
            }
            return lStepSolution;
        }

        /// <summary>
        /// Names, by ToString, of every exchanger in m_solver's list that is not in
        /// m_MonoblockList; the monoblock solvers receive them as ExcludeList.
        /// </summary>
        private string[] GetExcludeList()
        {
            object[] arrMono = m_MonoblockList.ToArray();
            Func<Object, Boolean> predicate = delegate(Object h) { return Array.IndexOf(arrMono, h.ToString()) < 0; };
            string[] excludeList = m_solver.HotExchangerList.ToArray().Where(h => predicate(h)).Select(h => h.ToString()).ToArray();
            return excludeList;
        }
        /// <summary>
        /// Same two-stage setup as TwoStepSolution, limited to monoblock types, single-threaded,
        /// with prices loaded and a search property derived from comboBox4. In external mode with
        /// power index 0 or 2 it returns false at once. Every later exit restores m_solver's mix
        /// setting with SetupCalcMix.
        /// </summary>
        private bool MonoblockSolution(out Solver_Base solver1, out Solver_Base solver2, bool fillGVS, CalculateParameters p)
        {
            if (KitConstant.external)
            {
                if (m_solver.MaxPowerIndex == 0 || m_solver.MaxPowerIndex == 2)
                {
                    // Assigns null to both outs and evaluates to false in a single expression.
                    return (solver1 = solver2 = null) != null;
                }
            }
            bool useMt = false;
            PrimaryFeature water = m_manager.water;
            Solver_Base InternalSolverII = new GalsaVan.Solver();
            InternalSolverII.SetManager(ref m_manager);
            InternalSolverII.ExcludeList = m_excludeList; /*третьей ступени не может быть в схеме с моноблоком*/
            InternalSolverII.Rolt = m_solver.Rolt;
            InternalSolverII.LambdaP = m_solver.LambdaP;
            InternalSolverII.dQ = p.R2; //невязка теплового потока ГВС
            InternalSolverII.ZFactor = m_solver.ZFactor;
            InternalSolverII.onePtoManyDn = false;
            InternalSolverII.useMultyThread = useMt;
            // Preset index mapping: 0 → 1, 1 → 3, 2 → 4; other indices keep the solver's own
            // default. Stage 1 later copies this value.
            if (m_SelectedIndex4 == 0)
            {
                InternalSolverII.SearchProperty = 1;
            }
            else if (m_SelectedIndex4 < 3)
            {
                InternalSolverII.SearchProperty = m_SelectedIndex4 + 2;
            }
            InternalSolverII.EURO = m_EURO;
            InternalSolverII.T1 = p.T1;
            InternalSolverII.T2 = p.T11;
            InternalSolverII.T3 = p.T41;
            InternalSolverII.T4 = p.T3;
            double Q12 = (p.T3 - p.B1) * c_cp * p.Ggvs;
            double Q34 = (p.T3 - p.Tc) * c_cp * p.Gc;
            double Q1, Q2;
            KitConstant.GetQ12((double)p.Q1,
                               (double)p.Q2, Q12, Q34, out Q1, out Q2);

            InternalSolverII.Q = Q2;
            if (fillGVS)
            {
                m_gvs.Q1 = Q1;
                m_gvs.Q2 = Q2;
                m_gvs.DQ1 = p.Q1;
                m_gvs.DQ2 = p.Q2;
            }
            InternalSolverII.DeltaPHot = p.P1;
            InternalSolverII.DeltaPCold = p.P22; //т.к. мы снизу выбираем самые дешевые варианты, то расходы здесь равны
            InternalSolverII.G1 = p.G1;
            InternalSolverII.G2 = p.G3;
            double T = (InternalSolverII.T1 + InternalSolverII.T2) / 2.0;
            InternalSolverII.ShellHotName = water.Name;
            InternalSolverII.RoHot = water.Ro(T, 0);
            InternalSolverII.LambdaHot = water.Lambda(T, 0);
            InternalSolverII.VfHot = water.Vf(T, 0);
            InternalSolverII.VwHot = water.Vf((InternalSolverII.T1 + InternalSolverII.T2 + InternalSolverII.T3 + InternalSolverII.T4) / 4.0, 0);
            InternalSolverII.CpHot = water.Cp(T, 0);
            T = (InternalSolverII.T3 + InternalSolverII.T4) / 2.0;
            InternalSolverII.ShellColdName = water.Name;
            InternalSolverII.RoCold = water.Ro(T, 1);
            InternalSolverII.LambdaCold = water.Lambda(T, 1);
            InternalSolverII.VfCold = water.Vf(T, 1);
            InternalSolverII.VwCold = water.Vf((InternalSolverII.T1 + InternalSolverII.T2 + InternalSolverII.T3 + InternalSolverII.T4) / 4.0, 1);
            InternalSolverII.CpCold = water.Cp(T, 1);
            InternalSolverII.MaxPowerIndex = m_solver.MaxPowerIndex;
            InternalSolverII.HotExchangerList = m_solver.HotExchangerList;
            InternalSolverII.SetupCalcMix(false, m_xgmNames.XGM_050);

            InternalSolverII.Prices = m_dtPrice;

            // Maps each monoblock name to its position in the full exchanger list, so the picker's
            // index into the monoblock list becomes the index that HeatChoose expects.
            int ptoCount = m_MonoblockList.Count;
            int[] ptoIndecies = new int[ptoCount];
            for (int i = 0; i < ptoCount; ++i)
            {
                ptoIndecies[i] = m_solver.GetIndexByName((string)m_MonoblockList[i]);
            }
            bool bOk;
            if (m_SelectedIndex4 < m_monoShift)
            {
                bOk = InternalSolverII.PerformChoosing();
            }
            else
            {
                InternalSolverII.onePtoManyDn = m_solver.onePtoManyDn;
                int ptoIndex = m_OPMD_Selecter_Monoblock.ptoIndex;
                HotExchanger ptoCurrent = m_solver.GetMonoblock(ptoIndex);
                ptoCurrent.curIndexDns = m_OPMD_Selecter_Monoblock.curDns;
                bOk = InternalSolverII.HeatChoose(ptoIndecies[ptoIndex]);
                ptoCurrent.curIndexDns = 0;
            }
            if (bOk)
            {
                solver2 = InternalSolverII;
            }
            else
            {
                m_solver.SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
                return (solver1 = solver2 = null) != null;
            }

            Solver_Base InternalSolverI = new GalsaVan.Solver();
            InternalSolverI.SetManager(ref m_manager);
            InternalSolverI.ExcludeList = m_excludeList; /*третьей ступени не может быть в схеме с моноблоком*/
            InternalSolverI.Rolt = m_solver.Rolt;
            InternalSolverI.dQ = p.R1; //невязка теплового потока ГВС
            InternalSolverI.LambdaP = m_solver.LambdaP;
            InternalSolverI.ZFactor = m_solver.ZFactor;
            InternalSolverI.SearchProperty = InternalSolverII.SearchProperty;
            InternalSolverI.EURO = m_EURO;
            InternalSolverI.onePtoManyDn = false;
            InternalSolverII.useMultyThread = useMt;
            InternalSolverI.T1 = p.T21;
            InternalSolverI.T2 = p.T2;
            InternalSolverI.T3 = p.B1;
            InternalSolverI.T4 = p.B11;
            InternalSolverI.Q = Q1;
            InternalSolverI.DeltaPHot = p.P2;
            InternalSolverI.DeltaPCold = p.P21; //т.к. мы снизу выбираем самые дешевые варианты, то расходы здесь равны
            InternalSolverI.G1 = p.G1 + p.Gco;
            InternalSolverI.G2 = p.Ggvs;
            T = (InternalSolverI.T1 + InternalSolverI.T2) / 2.0;
            InternalSolverI.ShellHotName = water.Name;
            InternalSolverI.RoHot = water.Ro(T, 0);
            InternalSolverI.LambdaHot = water.Lambda(T, 0);
            InternalSolverI.VfHot = water.Vf(T, 0);
            InternalSolverI.VwHot = water.Vf((InternalSolverI.T1 + InternalSolverI.T2 + InternalSolverI.T3 + InternalSolverI.T4) / 4.0, 0);
            InternalSolverI.CpHot = water.Cp(T, 0);
            T = (InternalSolverI.T3 + InternalSolverI.T4) / 2.0;
            InternalSolverI.ShellColdName = water.Name;
            InternalSolverI.RoCold = water.Ro(T, 1);
            InternalSolverI.LambdaCold = water.Lambda(T, 1);
            InternalSolverI.VfCold = water.Vf(T, 1);
            InternalSolverI.VwCold = water.Vf((InternalSolverI.T1 + InternalSolverI.T2 + InternalSolverI.T3 + InternalSolverI.T4) / 4.0, 1);
            InternalSolverI.CpCold = water.Cp(T, 1);
            InternalSolverI.MaxPowerIndex = m_solver.MaxPowerIndex;
            InternalSolverI.HotExchangerList = m_solver.HotExchangerList;
            InternalSolverI.SetupCalcMix(false, m_xgmNames.XGM_050);

            InternalSolverI.Prices = m_dtPrice;

            if (m_SelectedIndex4 < m_monoShift)
            {
                bOk = InternalSolverI.PerformChoosing();
            }
            else
            {
                InternalSolverI.onePtoManyDn = m_solver.onePtoManyDn;
                int ptoIndex = m_OPMD_Selecter_Monoblock.ptoIndex;
                HotExchanger ptoCurrent = m_solver.GetMonoblock(ptoIndex);
                ptoCurrent.curIndexDns = m_OPMD_Selecter_Monoblock.curDns;
                bOk = InternalSolverI.HeatChoose(ptoIndecies[ptoIndex]);
                ptoCurrent.curIndexDns = 0;
            }
            if (bOk)
            {
                solver1 = InternalSolverI;
            }
            else
            {
                m_solver.SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
                return (solver1 = solver2 = null) != null;
            }
            m_solver.SetupCalcMix(KitConstant.isMixedForXGM, m_xgmNames.XGM_050);
            return true;
        }
        /// <summary>
        /// Single exchanger carrying the whole duty. The cold side heats the mix of cold water at
        /// B1 and circulation at Tc (Tres) up to T3, and the hot outlet follows from the balance
        /// with cp cancelling. Example: T1 70, T3 60, Tres 5, Gsumm 2 and G1 2 give T2 = 70 − 55 =
        /// 15. The method writes into m_gvs, so m_gvs must exist.
        /// </summary>
        private bool LowSolution(out Solver_Base solver, CalculateParameters p)
        {
            PrimaryFeature water = m_manager.water;
            Solver_Base InternalSolver = new GalsaVan.Solver();
            InternalSolver.SetManager(ref m_manager);
            InternalSolver.LambdaP = m_solver.LambdaP;

            double Gcirc = p.GcProc * p.Ggvs / 100.0;
            double Gsumm = p.Ggvs + Gcirc;
            double Tres = (p.B1 * p.Ggvs + p.Tc * Gcirc) / Gsumm;
            double T4 = p.T3;
            InternalSolver.T3 = Tres;
            InternalSolver.T4 = T4;
            InternalSolver.G2 = Gsumm;
            InternalSolver.T1 = p.T1;
            double G1 = p.G1;
            double T2 = p.T1 - (T4 - Tres) * Gsumm / G1;
            m_gvs.G1 = G1;
            // Outlet temperature after mixing with the Gco stream, as sent to the result window;
            // T22 keeps the unmixed value.
            m_gvs.T2 = (p.Tco * p.Gco + T2 * G1) / (p.Gco + G1);
            m_gvs.T22 = T2;
            InternalSolver.G1 = G1;
            InternalSolver.T2 = T2;
            InternalSolver.Q = (T4 - Tres) * c_cp * Gsumm;

            // Uses the smaller of the two stage margins and the summed pressure losses of both
            // stages, since one exchanger replaces both.
            InternalSolver.dQ = Math.Min(p.R1, p.R2);
            InternalSolver.Rolt = m_solver.Rolt;
            InternalSolver.ZFactor = m_solver.ZFactor;
            InternalSolver.onePtoManyDn = false;
            InternalSolver.EURO = m_EURO;
            InternalSolver.DeltaPHot = p.P1 + p.P2;
            InternalSolver.DeltaPCold = p.P22 + p.P21;

            double T = (InternalSolver.T1 + InternalSolver.T2) / 2.0;
            InternalSolver.ShellHotName = water.Name;
            InternalSolver.RoHot = water.Ro(T, 0);
            InternalSolver.LambdaHot = water.Lambda(T, 0);
            InternalSolver.VfHot = water.Vf(T, 0);
            InternalSolver.VwHot = water.Vf((InternalSolver.T1 + InternalSolver.T2 + InternalSolver.T3 + InternalSolver.T4) / 4.0, 0);
            InternalSolver.CpHot = water.Cp(T, 0);
            T = (InternalSolver.T3 + InternalSolver.T4) / 2.0;
            InternalSolver.ShellColdName = water.Name;
            InternalSolver.RoCold = water.Ro(T, 1);
            InternalSolver.LambdaCold = water.Lambda(T, 1);
            InternalSolver.VfCold = water.Vf(T, 1);
            InternalSolver.VwCold = water.Vf((InternalSolver.T1 + InternalSolver.T2 + InternalSolver.T3 + InternalSolver.T4) / 4.0, 1);
            InternalSolver.CpCold = water.Cp(T, 1);
            InternalSolver.MaxPowerIndex = m_solver.MaxPowerIndex;
            InternalSolver.HotExchangerList = m_solver.HotExchangerList;

            bool bOk;
            int index = comboBox1.SelectedIndex;
            ArrayList presetList = KitConstant.PresetGVS_OnePtoManyDns;

            // Here the combo index itself becomes the search property, unlike the two-step path,
            // which uses the preset's search field.
            if (index < presetList.Count - 1)
            {
                
                PresetItem pi = comboBox1.Items[index] as PresetItem;
                InternalSolver.SearchProperty = index;
                bOk = InternalSolver.PerformChoosing();
            }
            else
            {
                HotExchanger ptoCurrent = InternalSolver.HotExchangerList[m_OPMD_Selecter_Low.ptoIndex] as HotExchanger;
                ptoCurrent.curIndexDns = m_OPMD_Selecter_Low.curDns;
                bOk = InternalSolver.HeatChoose(m_OPMD_Selecter_Low.ptoIndex);
                ptoCurrent.curIndexDns = 0;
            }
            if (bOk)
            {
                solver = InternalSolver;
                return true;
            }
            else
            {
                solver = null;
                return false;
            }
        }
        #endregion

        #region Форма
        /// <summary>
        /// StartLanguageCommon runs first; then the caption and the controls of all three group
        /// boxes are translated.
        /// </summary>
        private void StartLanguageSwitcher()
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form11_caption");
            m_languageSwitcher.Translate(this.Name, groupBox1.Controls);
            m_languageSwitcher.Translate(this.Name, groupBox2.Controls);
            m_languageSwitcher.Translate(this.Name, groupBox3.Controls);
        }

        /// <summary>
        /// An accepted split updates both shares and their ratio, for example Q1 60 gives Q2 40 and
        /// dQ 1.5, and then recomputes. A rejected split clears the outputs.
        /// </summary>
        void m_ctrlQPanel_OnChange(bool success)
        {
            if (m_bBlockEvent)
                return;
            if (success)
            {
                m_Parameters.Q1 = m_ctrlQPanel.Q1;
                m_Parameters.Q2 = 100.0 - m_Parameters.Q1;
                m_Parameters.dQ = m_Parameters.Q1 / m_Parameters.Q2;
                Recalc(m_Parameters);
            }
            else
            {
                ClearFields();
            }
        }
        /// <summary>
        /// Variant indices 0 and 1 trigger a recompute; higher indices are ignored here.
        /// </summary>
        void m_ctrlQPanel_OnVariantChange(int index)
        {
            if (m_bBlockEvent)
                return;
            if (index < 2)
            {
                Recalc(m_Parameters);
            }
        }
        /// <summary>
        /// Sets up solver defaults, helper controls and units, then fills the inputs from one of
        /// three sources: a report (LoadReport), a CRM row (MyDataRow) or defaults. The pickers and
        /// the Q panel are created before any combo selection or panel access. Load ends by taking
        /// the split from the panel, running Recalc and setting m_bLoad.
        /// </summary>
        private void Form11_Load(object sender, EventArgs e)
        {
            StartLanguageSwitcher();
            m_bLoad = false;

            FlangeAssortment fa = new FlangeAssortment();
            m_flangeHot = m_flangeCold = fa.GetDefault();
            m_graph = new Graph(groupBox1.Location.X - 6, groupBox1.Location.Y);
            m_solver.Prices = this.m_dtPrice;
            m_solver.EURO = m_EURO;
            MonoblockList ml = new MonoblockList();
            m_MonoblockList = new ArrayList(ml.GetList());
            // Needs m_MonoblockList, filled on the line above.
            m_excludeList = GetExcludeList();

            m_solver.LambdaP = PlaneManager.AISI_316.LambdaP;
            m_solver.dQ = 7.0;
            m_solver.Rolt = 0.0; //Эпсилон РОЛТ
            // Must come before the combo selections below, whose handlers toggle the pickers'
            // visibility.
            StartUpOnePtoManyDnsSelector();
            FillSearchCombos();
            if (m_languageSwitcher.isDorrevia)
            {
                comboBox1.SelectedIndex = 0;
                comboBox2.SelectedIndex = 0;
                comboBox3.SelectedIndex = 0;
                comboBox4.SelectedIndex = 0;
            }
            else
            {
                comboBox1.SelectedIndex = 1;
                comboBox2.SelectedIndex = 1;
                comboBox3.SelectedIndex = 1;
                comboBox4.SelectedIndex = 0;
            }
            textBoxP.Text = m_Parameters.P.ToString();
            comboBox1.Enabled = false;//пока нельзя менять схему
            bool bChart = false;

            
            #region Настройка панели Q
            StartUpQPanel();
            #endregion

            // Report branch: restores the margin, the combo choices, the power index, the variant
            // and the circulation settings. The report's name, company and date are appended to
            // the caption, each only when non-empty.
            if (m_bFromReport)
            {
                m_solver.dQ = m_qMeasureMan.ConvertToSI(m_report.DQ, m_report.GuidQ);
                m_solver.Rolt = m_report.R;
                comboBox2.SelectedIndex = m_report.TwoStepIndex2;
                comboBox3.SelectedIndex = m_report.TwoStepIndex1;
                comboBox4.SelectedIndex = m_report.MonoblockIndex;
                comboBox1.SelectedIndex = m_report.LowReverseIndex;
                m_solver.MaxPowerIndex = m_report.MaxPowerIndex;

                m_ctrlQPanel.VariantIndex = m_report.SearchProperty;

                m_Parameters.Tc = m_report.Tc;
                m_Parameters.GcProc = m_gMeasureMan.ConvertToSI(m_report.GcProc, new Guid(m_gMeasureMan.defaultGuid));
                txtGc.Text = m_Parameters.GcProc.ToString();
                txtTc.Text = m_Parameters.Tc.ToString();

                m_ctrlQPanel.Q1 = m_Parameters.Q1;
                m_ctrlQPanel.Q2 = m_Parameters.Q2;
                m_bFlanceInclude = m_report.IncludeFlanges;
                string reportName = m_report.Name != String.Empty ? m_report.Name + "; " : String.Empty;
                reportName += m_report.Company != String.Empty ? m_report.Company + "; " : String.Empty;
                reportName += m_report.Date != String.Empty ? m_report.Date : String.Empty;
                this.Text += ": " + reportName;
            }
            else
            {
                #region Отдельные ступени -- значения по умолчанию
                // Defaults when there is no report: both margins show the solver's dQ of 7, the
                // power index is 1, the design pressure is 16 and there is no circulation.
                txtdQ2.Text = m_solver.dQ.ToString();
                txtdQ.Text = m_solver.dQ.ToString();
                m_solver.MaxPowerIndex = 1;
                m_calcP = 16.0;
                txtGc.Text = txtGc2.Text = "0";
                txtTc.Text = m_Parameters.Tc.ToString();
                #endregion
            }
            #region настройка единиц измерения
            comboG.Items.AddRange(m_gMeasureMan.items);
            comboG2.Items.AddRange(m_gMeasureMan.items);
            comboGco.Items.AddRange(m_gMeasureMan.items);
            comboGgvs.Items.AddRange(m_gMeasureMan.items);
            comboG3.Items.AddRange(m_gMeasureMan.items);
            comboP1.Items.AddRange(m_rMeasureMan.items);
            comboP2.Items.AddRange(m_rMeasureMan.items);
            comboP21.Items.AddRange(m_rMeasureMan.items);
            comboP22.Items.AddRange(m_rMeasureMan.items);
            comboQ.Items.AddRange(m_qMeasureMan.items);
            #endregion
            /*настраиваем раскрывающиеся списки*/
            if (!m_bCRM)
            {
                // Outside CRM mode, flows and pressures start at unit index 1 and heat at index 3;
                // in CRM mode the indices come from the row below.
                comboG.SelectedIndex = 1;
                comboGco.SelectedIndex = 1;
                comboGgvs.SelectedIndex = comboG3.SelectedIndex = 1;

                comboP1.SelectedIndex = 1;
                comboP2.SelectedIndex = 1;
                comboP21.SelectedIndex = 1;
                comboP22.SelectedIndex = 1;

                comboQ.SelectedIndex = 3;
                comboG2.SelectedIndex = 1;
            }
            // CRM branch. The three measure id columns are cast without a DBNull check, so the row
            // must carry them. Most other columns fall back to zero or defaults when null.
            if (m_bCRM)
            {
                if (m_drIn["IncludeFlanges"] != System.DBNull.Value)
                    m_bFlanceInclude = (bool)m_drIn["IncludeFlanges"];

                m_manager = new PhisicFeatureManager();
                this.Text = this.Text + " v. " + VersionControl.HeatExchangerVersion.Version;
                //P***
                object PX = m_drIn["PX"], PG = m_drIn["PG"], P1 = m_drIn["P1"], P2 = m_drIn["P2"], P4 = m_drIn["P4"];
                bool IsPXNotNull = PX != DBNull.Value, IsPGNotNull = PG != DBNull.Value, IsP1NotNull = P1 != DBNull.Value, IsP2NotNull = P2 != DBNull.Value, IsP4NotNull = P4 != DBNull.Value;
                //R***
                object RG = m_drIn["R1"], RX = m_drIn["R2"], R1 = m_drIn["R3"], R2 = m_drIn["R4"];
                bool IsRGNotNull = RG != DBNull.Value, IsRXNotNull = RX != DBNull.Value, IsR1NotNull = R1 != DBNull.Value, IsR2NotNull = R2 != DBNull.Value;

                Guid guid_of_active_measure = (Guid)(m_drIn["RMeasureId"]);
                m_RIndex = m_rMeasureMan.GetIndexByGuid(guid_of_active_measure);

                // Column mapping: R3 → P1 and R4 → P22 (stage 2, hot and cold), R1 → P2 and R2 →
                // P21 (stage 1), each converted to SI from the row's pressure unit.
                m_Parameters.P1 = m_drIn["R3"] != DBNull.Value ? m_rMeasureMan.ConvertToSI((Double)(m_drIn["R3"]), guid_of_active_measure) : 0;
                m_Parameters.P22 = m_drIn["R4"] != DBNull.Value ? m_rMeasureMan.ConvertToSI((Double)(m_drIn["R4"]), guid_of_active_measure) : 0;
                m_Parameters.P2 = m_drIn["R1"] != DBNull.Value ? m_rMeasureMan.ConvertToSI((Double)(m_drIn["R1"]), guid_of_active_measure) : 0;
                m_Parameters.P21 = m_drIn["R2"] != DBNull.Value ? m_rMeasureMan.ConvertToSI((Double)(m_drIn["R2"]), guid_of_active_measure) : 0;

                guid_of_active_measure = (Guid)(m_drIn["QMeasureId"]);
                m_MyCRM.QMeasure = m_QIndex = m_qMeasureMan.GetIndexByGuid(guid_of_active_measure);
                bool IsQNotNull = m_drIn["Q"] != DBNull.Value, IsG11NotNull = m_drIn["G11"] != DBNull.Value, IsT3NotNull = m_drIn["T3"] != DBNull.Value, IsT4NotNull = m_drIn["T4"] != DBNull.Value;
                bChart = IsQNotNull;

                guid_of_active_measure = (Guid)(m_drIn["GMeasureId"]);
                // The flow unit id sets m_MyCRM.Gunit (0 to 3) and the combo index; any
                // unrecognised id falls into unit 3.
                if (guid_of_active_measure == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))//л/ч
                {
                    m_MyCRM.Gunit = 0; m_GIndex = 1;
                }
                else if (guid_of_active_measure == new Guid("5b7b08a0-1b05-4e1f-9326-2c6a25f215c4"))//т/ч
                {
                    m_MyCRM.Gunit = 1; m_GIndex = 1;
                }
                else if (guid_of_active_measure == new Guid("481A6BDE-DC30-4B49-964C-59A89DC219C4"))//кг/ч
                {
                    m_MyCRM.Gunit = 2; m_GIndex = 2;
                }
                else
                {
                    m_MyCRM.Gunit = 3; m_GIndex = 2;
                }
                m_MyCRM.GHotChannged = m_MyCRM.GColdChannged = true;
                if (m_drIn["Tco"] != DBNull.Value)
                    m_Parameters.Tco = (Double)(m_drIn["Tco"]);
                int nSegments = m_drIn["N1"] != DBNull.Value ? (int)m_drIn["N1"] : 1;

                // With a flow and both temperatures present, column T3 becomes B1 and T4 becomes
                // T3. A given Q overrides G11 through G = Q/(cp·ΔT), for example 462000/(4200·55)
                // = 2. Otherwise G11 is converted by unit, and units 1 and 3 also apply a 995/1000
                // factor: 7.2 in unit 1 gives 7.2·0.995/3.6 = 1.99.
                if (IsG11NotNull && IsT3NotNull && IsT4NotNull)
                {
                    m_GIndex = 1;
                    m_MyCRM.G2 = m_MyCRM.G1 = (Double)(m_drIn["G11"]);
                    m_MyCRM.GHotChannged = m_MyCRM.GColdChannged = false;
                    m_Parameters.B1 = (Double)(m_drIn["T3"]);
                    m_Parameters.T3 = (Double)(m_drIn["T4"]);
                    if (IsQNotNull)
                    {
                        m_MyCRM.Q = (Double)(m_drIn["Q"]);
                        double Q = m_qMeasureMan.ConvertToSI((Double)(m_drIn["Q"]), m_QIndex);
                        m_Parameters.G1 = m_Parameters.Ggvs =
                            Q / (c_cp * (m_Parameters.T3 - m_Parameters.B1));
                    }
                    else if (m_MyCRM.Gunit == 0)
                    {
                        m_Parameters.G1 = m_Parameters.Ggvs = (double)(m_drIn["G11"]) / 3.6;
                    }
                    else if (m_MyCRM.Gunit == 1)
                    {
                        m_Parameters.G1 = m_Parameters.Ggvs = (Double)(m_drIn["G11"]) * 995.0 / 1000.0 / 3.6;
                    }
                    else if (m_MyCRM.Gunit == 2)
                    {
                        m_Parameters.G1 = m_Parameters.Ggvs = (Double)(m_drIn["G11"]) / 3600.0;
                    }
                    else
                        m_Parameters.G1 = m_Parameters.Ggvs = (Double)(m_drIn["G11"]) * 995.0 / 1000.0 / 3600;

                    // Flows and the CRM heat are divided evenly across N1 segments, for example 2
                    // over 2 segments gives 1 per segment.
                    if (nSegments > 1)
                    {
                        m_Parameters.Ggvs /= nSegments;
                        m_Parameters.G1 /= nSegments;
                        m_MyCRM.G1 /= nSegments;
                        m_MyCRM.G2 /= nSegments;
                        if (IsQNotNull)
                        {
                            m_MyCRM.Q = m_MyCRM.Q / nSegments;
                        }
                    }
                }
                else if (IsQNotNull && IsT3NotNull && IsT4NotNull)
                {
                    // Without G11 the flow comes from Q alone, with Q divided by the segment count
                    // before the flow is derived.
                    double Q1 = m_qMeasureMan.ConvertToSI((Double)(m_drIn["Q"]), m_QIndex);
                    m_MyCRM.Q = (Double)(m_drIn["Q"]);
                    if (nSegments > 1)
                    {
                        Q1 /= nSegments;
                        m_MyCRM.Q = m_MyCRM.Q / nSegments;
                    }
                    m_Parameters.B1 = (Double)(m_drIn["T3"]);
                    m_Parameters.T3 = (Double)(m_drIn["T4"]);
                    m_Parameters.G1 = m_Parameters.Ggvs =
                        Q1 / (c_cp * (m_Parameters.T3 - m_Parameters.B1));
                }
                else
                {
                    // With neither source, the values stay zero, and the boxes for T3, B1 and the
                    // flows are shown empty.
                    m_Parameters.B1 = m_Parameters.T3 = 0;
                    m_Parameters.G1 = m_Parameters.Ggvs = 0;
                }

                // Gco is derived from a duty and its two temperatures with Cp at their mean when
                // all three are present. Otherwise it is converted from the Gco column like G11,
                // or set to zero.
                if (m_drIn["t11"] != DBNull.Value && m_drIn["t21"] != DBNull.Value && m_drIn["Q1"] != DBNull.Value)
                {
                    double Q1 = m_qMeasureMan.ConvertToSI((Double)(m_drIn["Q1"]), m_QIndex);
                    double t11 = (Double)(m_drIn["t11"]);
                    double t21 = (Double)(m_drIn["t21"]);
                    double Cp = m_manager.water.Cp((t11 + t21) / 2.0, 0);
                    m_Parameters.Gco = Q1 / (Cp * (t11 - t21));
                    if (nSegments > 1)
                        m_Parameters.Gco /= nSegments;
                }
                else if (m_drIn["Gco"] != DBNull.Value)
                {
                    if (m_MyCRM.Gunit == 0)
                    {
                        m_Parameters.Gco = ((Double)(m_drIn["Gco"])) / 3.6;
                    }
                    else if (m_MyCRM.Gunit == 1)
                    {
                        m_Parameters.Gco = ((Double)(m_drIn["Gco"])) * 995.0 / 1000.0 / 3.6;
                    }
                    else if (m_MyCRM.Gunit == 2)
                    {
                        m_Parameters.Gco = ((Double)(m_drIn["Gco"])) / 3600.0;
                    }
                    else
                        m_Parameters.Gco = ((Double)(m_drIn["Gco"])) * 995.0 / 1000.0 / 3600;
                    if (nSegments > 1)
                        m_Parameters.Gco /= nSegments;
                }
                else
                {
                    m_Parameters.Gco = 0;
                }

                m_Parameters.T1 = m_drIn["T1"] != DBNull.Value ? (Double)(m_drIn["T1"]) : 0;

                // The CRM pressure also selects the solver's power index; without it, 16 and index
                // 1 are used.
                if (m_drIn["P"] != DBNull.Value)
                {
                    double p = (Double)(m_drIn["P"]);
                    m_calcP = p;
                    m_solver.MaxPowerIndex = m_solver.GetMaxPowerIndex(p);
                }
                else
                {
                    m_solver.MaxPowerIndex = 1;
                    m_calcP = 16.0;
                }

                #region циркуляционная вода
                // A positive circulation percent clears bChart, so the heat is recomputed from the
                // inputs instead of being shown from the row.
                if (m_drIn["cyclePersent"] != DBNull.Value)
                {
                    m_Parameters.GcProc = (Double)(m_drIn["cyclePersent"]);
                    if (m_Parameters.GcProc > 0)
                        bChart = false;
                    m_Parameters.Tc = m_drIn["T9"] != DBNull.Value ? (Double)(m_drIn["T9"]) : 0;
                }
                #endregion
                
                comboP1.SelectedIndex = comboP2.SelectedIndex = comboP21.SelectedIndex = comboP22.SelectedIndex = m_RIndex;
                comboG.SelectedIndex = comboG2.SelectedIndex = comboGco.SelectedIndex = comboGgvs.SelectedIndex = comboG3.SelectedIndex = m_GIndex;
                comboQ.SelectedIndex = m_QIndex;
                if (m_drIn["_2pto"] != DBNull.Value)
                    checkBox1.Checked = (bool)(m_drIn["_2pto"]);
                if (m_drIn["mono"] != DBNull.Value)
                    checkBox2.Checked = (bool)(m_drIn["mono"]);
                if (m_drIn["calcPTOWithLowReturn"] != DBNull.Value)
                    checkBox3.Checked = (bool)(m_drIn["calcPTOWithLowReturn"]);
                // Per-stage margins X_1/X_2 take priority over the single X; with neither, both
                // margin boxes are emptied.
                if (m_drIn["X_1"] != DBNull.Value && m_drIn["X_2"] != DBNull.Value)
                {
                    m_Parameters.R1 = (Double)m_drIn["X_1"];
                    m_Parameters.R2 = (Double)m_drIn["X_2"];
                }
                else if (m_drIn["X"] != DBNull.Value)
                {
                    m_Parameters.R2 = m_Parameters.R1 = (Double)(m_drIn["X"]);
                }
                else
                {
                    txtdQ.Text = String.Empty;
                    txtdQ2.Text = String.Empty;
                }
            }
            #region Всякие инициализации
            // One two-character caption built from character codes is placed on all four
            // pressure-loss labels.
            string graduss = new String(new char[] { (char)0x44, (char)0x52 });
            label4.Text = graduss;
            label10.Text = graduss;
            label25.Text = graduss;
            label30.Text = graduss;
            m_graph.BackColor = this.BackColor;
            #endregion
            #region Заполнение полей ввода
            // T1, B1 and T3 are left blank when zero or negative, so missing values do not appear
            // as valid input.
            txtT1.Text = m_Parameters.T1 > 0 ? GetDoubleFormat(m_Parameters.T1, 1) : String.Empty;
            txtTco.Text = GetDoubleFormat(m_Parameters.Tco, 1);
            txtB1.Text = m_Parameters.B1 > 0 ? GetDoubleFormat(m_Parameters.B1, 1) : String.Empty;
            txtT3.Text = m_Parameters.T3 > 0 ? GetDoubleFormat(m_Parameters.T3, 1) : String.Empty;
            #endregion
            #region Загрузка из отчета
            // From a report, flows are divided by 3.6 on load, so 7.2 becomes 2. Events are
            // blocked while the pressure texts are written as stored.
            if (m_bFromReport)
            {
                m_bBlockEvent = true;
                m_Parameters.G1 /= 3.6;
                m_Parameters.Gco /= 3.6;
                m_Parameters.Ggvs /= 3.6;
                txtP1.Text = m_Parameters.P1.ToString();
                txtP2.Text = m_Parameters.P2.ToString();
                txt21.Text = m_Parameters.P21.ToString();
                txtP22.Text = m_Parameters.P22.ToString();
                m_bBlockEvent = false;
            }
            else
            {
                SetTextP(m_RIndex, txtP1, m_Parameters.P1);
                SetTextP(m_RIndex, txtP2, m_Parameters.P2);
                SetTextP(m_RIndex, txt21, m_Parameters.P21);
                SetTextP(m_RIndex, txtP22, m_Parameters.P22);
            }
            SetTextG(m_GIndex, txtG, m_Parameters.G1);
            SetTextG(m_GIndex, txtGco, m_Parameters.Gco);
            SetTextG(m_GIndex, txtGgvs, m_Parameters.Ggvs);

            txtdQ2.Text = m_Parameters.R2.ToString();
            txtdQ.Text = m_Parameters.R1.ToString();
            // Shows "1" when no heat is known yet, so comboQ_SelectedIndexChanged finds a numeric
            // text and does not return early.
            txtQ.Text = m_Parameters.Q > 0 ? m_Parameters.Q.ToString() : "1";
            txtT2.Text = m_Parameters.T2.ToString();
            txtTc.Text = m_Parameters.Tc.ToString();
            txtGc.Text = m_Parameters.GcProc.ToString();
            textBoxP.Text = m_calcP.ToString();
            // The flange option can be edited only outside external mode.
            if (!KitConstant.external)
            {
                checkBox4.Checked = m_bFlanceInclude;
                checkBox4.Enabled = true;
            }
            else
            {
                checkBox4.Enabled = false;
            }

            #endregion
            // bChart (a CRM heat without circulation) keeps QChanged false, so comboQ shows the
            // CRM value. After loading, any edit to Ggvs, T3, B1 or the circulation sets QChanged
            // through SetQChange.
            m_Parameters.Q1 = m_ctrlQPanel.Q1;
            m_Parameters.Q2 = m_ctrlQPanel.Q2;
            m_Parameters.dQ = m_Parameters.Q1 / m_Parameters.Q2;
            m_MyCRM.QChanged = bChart ? false : true;
            Recalc(m_Parameters);
            m_bLoad = true;
        }
        /// <summary>
        /// Writes an SI flow into a control in the unit of index: 0 as is, 1 times 3.6, anything
        /// else times 3600. Zero or less gives a blank. It sets m_bBlockEvent on entry and clears
        /// it on exit, whatever the caller's state was.
        /// </summary>
        private void SetTextG(int index, Control ctrl, double G)
        {
            m_bBlockEvent = true;
            if (G > 0)
            {
                if (index == 0)
                {
                    ctrl.Text = GetDoubleFormat(G, 2);//litres
                }
                else if (index == 1)
                {
                    ctrl.Text = GetDoubleFormat(G * 3.6, 2);//tonn
                }
                else
                {
                    ctrl.Text = GetDoubleFormat(G * 3600, 2); //kg
                }
            }
            else
            {
                ctrl.Text = String.Empty;
            }
            m_bBlockEvent = false;
        }
        /// <summary>
        /// Pressure counterpart of SetTextG with finer precision: three decimals at index 0 and
        /// four at index 2 and up. For example 5000 gives "5.000" at index 0, "0.51" at index 1 and
        /// "0.0510" at index 2.
        /// </summary>
        private void SetTextP(int index, Control ctrl, double val)
        {
            m_bBlockEvent = true;
            if (val > 0)
            {
                if (index == 0)
                {
                    ctrl.Text = GetDoubleFormat(val / 1000.0, 3);//Kpa
                }
                else if (index == 1)
                {
                    ctrl.Text = GetDoubleFormat(val * 10 / 98067, 2); //mmH2O
                }
                else if (index == 2)
                {
                    ctrl.Text = GetDoubleFormat(val / 98067, 4); //kgcm2
                }
                else
                {
                    ctrl.Text = GetDoubleFormat(val / 98067, 4); //bar
                }
            }
            else
            {
                ctrl.Text = String.Empty;
            }
            m_bBlockEvent = false;
        }
        /// <summary>
        /// Closes the result window and stops the animation timer before raising OnMeClosed.
        /// </summary>
        private void Form11_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_gvs != null)
                m_gvs.Close();
            if (timer1.Enabled)
                timer1.Stop();
            RaiseCloseEvent();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Changing the unit only re-renders the stored SI value. The text is rewritten only when
        /// it already holds a positive number, with events blocked so that it is not parsed again.
        /// </summary>
        private void comboG_SelectedIndexChanged(object sender, EventArgs e)
        {
            double g = 0;
            if (double.TryParse(txtG.Text, out g) && g > 0)
            {
                m_bBlockEvent = true;
                SetTextByCombo(this.comboG, ref txtG, m_Parameters.G1);
                m_bBlockEvent = false;
            }
        }
        private void comboGco_SelectedIndexChanged(object sender, EventArgs e)
        {
            double tco = 0;
            if (double.TryParse(txtGco.Text, out tco) && tco > 0)
            {
                m_bBlockEvent = true;
                SetTextByCombo(comboGco, ref txtGco, m_Parameters.Gco);
                m_bBlockEvent = false;
            }
        }
        private void comboGgvs_SelectedIndexChanged(object sender, EventArgs e)
        {
            double g = 0;
            if (double.TryParse(txtGgvs.Text, out g) && g > 0)
            {
                m_bBlockEvent = true;
                SetTextByCombo(comboGgvs, ref txtGgvs, m_Parameters.Ggvs);
                m_bBlockEvent = false;
            }
        }
        /// <summary>
        /// Parses the flow in the unit of its combo into SI and recomputes. Unparseable text clears
        /// the outputs and keeps the previous value.
        /// </summary>
        private void txtG_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            double ntxtG = 0;
            if (!double.TryParse(txtG.Text, out ntxtG))
            {
                ClearFields();
                return;
            }
            m_Parameters.G1 = m_gMeasureMan.ConvertToSI(ntxtG, comboG.SelectedIndex);
            Recalc(m_Parameters);
        }
        private void txtGco_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            double ntxtGco = 0;
            if (!double.TryParse(txtGco.Text, out ntxtGco))
            {
                ClearFields();
                return;
            }
            m_Parameters.Gco = m_gMeasureMan.ConvertToSI(ntxtGco, comboGco.SelectedIndex);
            Recalc(m_Parameters);
        }
        /// <summary>
        /// Edits to Ggvs mark the CRM heat as stale before parsing, since the heat depends on this
        /// flow.
        /// </summary>
        private void txtGgvs_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;

            SetQChange();
            double ntxtGgvs = 0;
            if (!double.TryParse(txtGgvs.Text, out ntxtGgvs))
            {
                ClearFields();
                return;
            }
            m_Parameters.Ggvs = m_gMeasureMan.ConvertToSI(ntxtGgvs, comboGgvs.SelectedIndex);
            Recalc(m_Parameters);
        }
        /// <summary>
        /// Temperatures are accepted only when positive; zero or non-numeric text clears the
        /// outputs and leaves m_Parameters unchanged.
        /// </summary>
        private void txtT1_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;

            double ntxtT1 = 0;
            if ((double.TryParse(this.txtT1.Text, out ntxtT1)) && ntxtT1 > 0)
            {
                m_Parameters.T1 = ntxtT1;
                Recalc(m_Parameters);
            }
            else
            {
                ClearFields();
            }
        }

        private void txtTco_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;

            double ntxtTco = 0;
            if ((double.TryParse(this.txtTco.Text, out ntxtTco)) && ntxtTco > 0)
            {
                m_Parameters.Tco = ntxtTco; Recalc(m_Parameters);
            }
            else
            {
                ClearFields();
            }
        }
        private void txtT3_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;

            SetQChange();
            double ntxtT3 = 0;
            if ((double.TryParse(this.txtT3.Text, out ntxtT3)) && ntxtT3 > 0)
            {
                m_Parameters.T3 = ntxtT3;
                Recalc(m_Parameters);
            }
            else
            {
                ClearFields();
            }
        }
        private void txtB1_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;

            SetQChange();
            double ntxtB1 = 0;
            if ((double.TryParse(this.txtB1.Text, out ntxtB1)) && ntxtB1 > 0)
            {
                m_Parameters.B1 = ntxtB1;
                Recalc(m_Parameters);
            }
            else
            {
                ClearFields();
            }
        }
        /// <summary>
        /// Unlike the temperature handlers, a bad pressure text only disables button2 and leaves
        /// the derived outputs in place.
        /// </summary>
        private void txtP1_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            string txt = txtP1.Text;
            double ntxtP1 = 0;
            if (!Double.TryParse(txt, out ntxtP1))
            {
                button2.Enabled = false;
                return;
            }

            m_Parameters.P1 = m_rMeasureMan.ConvertToSI(ntxtP1, comboP1.SelectedIndex);
            Recalc(m_Parameters);
        }
        private void txtP2_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            string txt = txtP2.Text;
            double ntxtP2 = 0;
            if (!Double.TryParse(txt, out ntxtP2))
            {
                button2.Enabled = false;
                return;
            }

            m_Parameters.P2 = m_rMeasureMan.ConvertToSI(ntxtP2, comboP2.SelectedIndex);
            Recalc(m_Parameters);
        }

        /// <summary>
        /// Reformats the stored SI loss in the new unit and records the choice in
        /// m_DeltaP_Settings, which is passed on to the result window.
        /// </summary>
        private void comboP1_SelectedIndexChanged(object sender, EventArgs e)
        {
            double p = 0;
            if (double.TryParse(txtP1.Text, out p) && p > 0)
            {
                m_bBlockEvent = true;
                txtP1.Text = GetTextP(m_Parameters.P1, comboP1.SelectedIndex);
                m_bBlockEvent = false;
            }
            m_DeltaP_Settings.Index1 = comboP1.SelectedIndex;
        }
        private void comboP2_SelectedIndexChanged(object sender, EventArgs e)
        {
            double p = 0;
            if (double.TryParse(txtP2.Text, out p) && p > 0)
            {
                m_bBlockEvent = true;
                txtP2.Text = GetTextP(m_Parameters.P2, comboP2.SelectedIndex);
                m_bBlockEvent = false;
            }
            m_DeltaP_Settings.Index2 = comboP2.SelectedIndex;
        }
        /// <summary>
        /// Reformats whenever the stored value is positive, regardless of the current text.
        /// </summary>
        private void comboP22_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bBlockEvent = true;
            if (m_Parameters.P22 > 0)
            {
                txtP22.Text = GetTextP(m_Parameters.P22, comboP22.SelectedIndex);
            }
            m_DeltaP_Settings.Index3 = comboP22.SelectedIndex;
            m_bBlockEvent = false;
        }

        private void comboP21_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bBlockEvent = true;
            if (m_Parameters.P21 > 0)
            {
                txt21.Text = GetTextP(m_Parameters.P21, comboP21.SelectedIndex);
            }
            m_DeltaP_Settings.Index3 = comboP21.SelectedIndex;
            m_bBlockEvent = false;
        }
        /// <summary>
        /// Shows the heat in the unit of comboQ: index 0 divides the SI value by 1000, index 1 by
        /// 1e6, index 2 multiplies it by 0.86 and other indices by 860·10^-9. For example 478800
        /// gives 478.8 at index 0. In CRM mode with QChanged false, the row's own Q is shown
        /// unchanged when its unit is selected and converted from it otherwise.
        /// </summary>
        private void comboQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = this.txtQ.Text;

            double q = 0;
            // Returns early while txtQ is not numeric, which is why Form11_Load seeds it with "1".
            if (!double.TryParse(text, out q))
            {
                return;
            }

            if (!m_bCRM)
            {
                double tQ = m_Parameters.Q;
                if (comboQ.SelectedIndex == 0)
                {
                    txtQ.Text = GetDoubleFormat(tQ / 1000.0, Digits.Digit_Q_kWt);
                }
                else if (comboQ.SelectedIndex == 1)
                {
                    txtQ.Text = GetDoubleFormat(tQ / 1000000.0, Digits.Digit_Q_MWt);
                }
                else if (comboQ.SelectedIndex == 2)
                {
                    txtQ.Text = GetDoubleFormat(tQ * 0.86, Digits.Digit_Q_kkal);
                }
                else
                {
                    txtQ.Text = GetDoubleFormat(tQ * 860 * Math.Pow(10, -9), Digits.Digit_Q_Gkal);
                }
            }
            else
            {
                if (m_MyCRM.QChanged)
                {
                    double tQ = m_Parameters.Q;
                    if (comboQ.SelectedIndex == 0)
                    {
                        txtQ.Text = GetDoubleFormat(tQ / 1000.0, Digits.Digit_Q_kWt);
                    }
                    else if (comboQ.SelectedIndex == 1)
                    {
                        txtQ.Text = GetDoubleFormat(tQ / 1000000.0, Digits.Digit_Q_MWt);
                    }
                    else if (comboQ.SelectedIndex == 2)
                    {
                        txtQ.Text = GetDoubleFormat(tQ * 0.86, Digits.Digit_Q_kkal);
                    }
                    else
                    {
                        txtQ.Text = GetDoubleFormat(tQ * 860 * Math.Pow(10, -9), Digits.Digit_Q_Gkal);
                    }
                }
                else
                {
                    if (comboQ.SelectedIndex == m_MyCRM.QMeasure)
                    {
                        txtQ.Text = m_MyCRM.Q.ToString();
                        return;
                    }
                    double tQ = m_qMeasureMan.ConvertToSI(m_MyCRM.Q, m_MyCRM.QMeasure);
                    if (comboQ.SelectedIndex == 0)
                    {
                        txtQ.Text = GetDoubleFormat(tQ / 1000.0, Digits.Digit_Q_kWt);
                    }
                    else if (comboQ.SelectedIndex == 1)
                    {
                        txtQ.Text = GetDoubleFormat(tQ / 1000000.0, Digits.Digit_Q_MWt);
                    }
                    else if (comboQ.SelectedIndex == 2)
                    {
                        txtQ.Text = GetDoubleFormat(tQ * 0.86, Digits.Digit_Q_kkal);
                    }
                    else
                    {
                        txtQ.Text = GetDoubleFormat(tQ * 860 * Math.Pow(10, -9), Digits.Digit_Q_Gkal);
                    }
                }
            }
        }
        /// <summary>
        /// Lets through digits, backspace and the first character of the culture's decimal
        /// separator and swallows every other key, so a sign cannot be typed and negative values
        /// cannot be keyed in.
        /// </summary>
        private void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && ((e.KeyChar != 0x08)
                && (e.KeyChar != m_nfi.NumberDecimalSeparator[0])))
                e.Handled = true;
        }

        /// <summary>
        /// Main calculation. It validates the inputs, both margins (at least KitConstant.MinDQ), a
        /// design pressure of 1 to 25 and that a scheme is chosen, and may adjust G1. It then fills
        /// the report, creates or reuses the result window, optionally searches the best split,
        /// runs each checked scheme and shows or refreshes the window if any of them produced
        /// results.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            if (!TryToParse())
            {
                MessageBox.Show(lastError, m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (m_Parameters.T1 > 200.0)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по горячей стороне превосходит 200"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"));
                return;
            }

            string sdq = txtdQ.Text;
            double dummyQ = 0.0;
            if (!double.TryParse(sdq, out dummyQ))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности задан не корректно"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (dummyQ < KitConstant.MinDQ)
            {
                double minDQ = KitConstant.MinDQ;
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности должен быть не меньше чем ") + minDQ.ToString() + "%", m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            sdq = txtdQ2.Text;
            dummyQ = 0.0;
            if (!double.TryParse(sdq, out dummyQ))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности задан не корректно"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (dummyQ < KitConstant.MinDQ)
            {
                double minDQ = KitConstant.MinDQ;
                MessageBox.Show(m_languageSwitcher.Translate("err", "Запас поверхности должен быть не меньше чем ") + minDQ.ToString() + "%", m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string mp = textBoxP.Text;
            double P = 0.0;
            if (!double.TryParse(mp, out P))
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Расчетное давление задано не корректно"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (P < 1.0 || P > 25.0)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Расчетное давление должно находиться в пределах от 1 до 25 атм."), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            bool b23 = !(checkBox1.Checked || checkBox2.Checked || checkBox3.Checked);
            if (b23)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Выберите хотя бы одну схему для расчета"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            #region Слегка увеличим расход G1
            // Raises G1 by 20 percent under AllowIncreaseG1, for example 2.0 → 2.4. Otherwise,
            // with circulation present and changes allowed, G1 is set to G3. The box is rewritten
            // with events blocked and Recalc runs so the derived values follow.
            if (AllowIncreaseG1)
            {
                double inc = m_Parameters.G1 * 0.2; //g1
                m_Parameters.G1 = m_Parameters.G1 + inc;
                m_bBlockEvent = true;
                txtG.Text = SetupG(comboG.SelectedIndex, m_Parameters.G1);
                m_bBlockEvent = false;
                Recalc(m_Parameters);
            }
            else
            {
                if (checkAllowChange.Checked && m_Parameters.GcProc > 0.0)
                {
                    m_Parameters.G1 = m_Parameters.G3;
                    m_bBlockEvent = true;
                    txtG.Text = SetupG(comboG.SelectedIndex, m_Parameters.G1);
                    m_bBlockEvent = false;
                    Recalc(m_Parameters);

                }
            }
            #endregion
            // The report is filled before any split search, so it holds the Q1 share from before
            // that search.
            FillReport();
            bool oldForm = false;
            // A window that is still open is reused and only refreshed below. A new window gets
            // its handlers and settings here, the save handler only in CRM mode.
            if (m_gvs != null)
            {
                oldForm = true;
            }
            else
            {
                m_gvs = new frmGVS();
                m_gvs.OnMeClosed += new frmGVS.MeClosed(GVS_OnMeClosed);
                if (m_bCRM)
                {
                    m_gvs.OnMeSave += new frmGVS.SaveReport(m_gvs_OnMeSave);
                }
                m_gvs.SetVisibility(checkBox1.Checked, checkBox2.Checked, checkBox3.Checked);
                m_gvs.SetCRM(ref m_MyCRM);
                m_gvs.CRM = m_bCRM;
                m_gvs.DeltaP_Set = m_DeltaP_Settings;
                m_gvs.monoblockIndex = comboBox4.SelectedIndex;
                m_gvs.curMonoIndex = m_OPMD_Selecter_Monoblock.ptoIndex;
                m_gvs.flangeInclude = m_bFlanceInclude;
                m_gvs.Autorized = m_bAutorized;
                m_gvs.ID = m_sID;
                m_gvs.EURO = m_EURO;
                m_gvs.dtPrices = this.m_dtPrice;
                m_gvs.sameStages = checkBoxSameStages.Checked;
            }
            m_gvs.Report = m_report;
            m_gvs.typeQSplit = m_ctrlQPanel.VariantIndex;
            bool bShow = false;

            //Оптимизация
            if (m_ctrlQPanel.VariantIndex == 0)
            {
                //считать будем ГВС
                ComputeOptimalSplit_2step(true);
                // The searched share is pushed back to the panel and the derived values are
                // recomputed before the final solutions are built from them.
                m_ctrlQPanel.Q1 = m_Parameters.Q1;
                m_ctrlQPanel.Q2 = m_Parameters.Q2;
                Recalc(m_Parameters);
            }
            else if (m_ctrlQPanel.VariantIndex == 1)
            {
                // Variant 1 searches the split with the monoblock selection and MonoMinIndex
                // pricing.
                ComputeOptimalSplit_2step(false);
                m_ctrlQPanel.Q1 = m_Parameters.Q1;
                m_ctrlQPanel.Q2 = m_Parameters.Q2;
                Recalc(m_Parameters);
            }

            #region 2step
            Solver_Base solver1, solver2;
            if (checkBox1.Checked)
            {
                // fillGVS is true here, so the stage duties go to m_gvs, which exists by this
                // point.
                if (TwoStepSolution(out solver1, out solver2, true, checkBoxSameStages.Checked, m_Parameters))
                {
                    bShow = true;
                    m_gvs.SetTwoStep(solver1, solver2);
                }
            }
            #endregion
            #region Monoblock
            Solver_Base mono1, mono2;
            if (checkBox2.Checked)
            {
                if (MonoblockSolution(out mono1, out mono2, true, m_Parameters))
                {
                    bShow = true;
                    m_gvs.SetMonoblock(mono1, mono2);
                }
            }
            #endregion
            #region Low
            Solver_Base low;
            if (checkBox3.Checked)
            {
                if (LowSolution(out low, m_Parameters))
                {
                    bShow = true;
                    m_gvs.SetLowR(low);
                }
            }
            #endregion
            // When nothing was found, a window created by this click is dropped; a window that was
            // already open is kept as it was.
            if (bShow)
            {
                m_gvs.P = m_calcP;
                if (!oldForm)
                {
                    m_gvs.Show();
                }
                else
                {
                    m_gvs.SetVisibility(checkBox1.Checked, checkBox2.Checked, checkBox3.Checked);
                    m_gvs.DeltaP_Set = m_DeltaP_Settings;
                    m_gvs.monoblockIndex = comboBox4.SelectedIndex;
                    m_gvs.curMonoIndex = m_OPMD_Selecter_Monoblock.ptoIndex;
                    m_gvs.flangeInclude = m_bFlanceInclude;
                    m_gvs.sameStages = checkBoxSameStages.Checked;
                    m_gvs.UpdateForm();
                    m_gvs.Activate();
                }
            }
            else
            {
                if (!oldForm)
                {
                    m_gvs = null;
                }
                MessageBox.Show(m_languageSwitcher.Translate("message", "Решений не найдено"));
            }
        }
        /// <summary>
        /// Clearing the reference makes the next calculation create a fresh window.
        /// </summary>
        private void GVS_OnMeClosed()
        {
            m_gvs = null;
        }
        /// <summary>
        /// Passes the saved result up to this form's listeners and then closes this form.
        /// </summary>
        private void m_gvs_OnMeSave(DataTable dt, Utility.GVS_Solution gvs_sol)
        {
            RaiseSaveEvent(dt, gvs_sol);
            this.Close();
        }
        /// <summary>
        /// Stage-1 margin; it also becomes m_solver.dQ. Unparseable text keeps the previous value.
        /// </summary>
        private void txtdQ_TextChanged_1(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            double ndQ = 0.0;
            if (double.TryParse(this.txtdQ.Text, out ndQ))
            {
                m_Parameters.R1 = m_solver.dQ = ndQ;
            }
        }
        private void txtP22_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            String txt = txtP22.Text;
            double ntxtP22 = 0;
            if (!Double.TryParse(txt, out ntxtP22))
            {
                button2.Enabled = false;
                return;
            }

            m_Parameters.P22 = m_rMeasureMan.ConvertToSI(ntxtP22, comboP22.SelectedIndex);
            Recalc(m_Parameters);
        }

        private void txt21_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            string txt = txt21.Text;
            double ntxt21 = 0;
            if (!Double.TryParse(txt, out ntxt21))
            {
                button2.Enabled = false;
                return;
            }

            m_Parameters.P21 = m_rMeasureMan.ConvertToSI(ntxt21, comboP21.SelectedIndex);
            Recalc(m_Parameters);
        }

        /// <summary>
        /// Stage-2 margin only; m_solver is not changed here.
        /// </summary>
        private void txtdQ2_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            double ndQ = 0.0;
            if (double.TryParse(txtdQ2.Text, out ndQ))
            {
                m_Parameters.R2 = ndQ;
            }
        }

        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            m_graph.Render(e.Graphics);
        }

        /// <summary>
        /// The two-step options, including the same-stage checkbox and both stage pickers, are
        /// enabled only while that scheme is checked.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bool bSet = checkBox1.Checked;
            checkBoxSameStages.Enabled = checkBox1.Checked;
            comboBox2.Enabled = bSet;
            comboBox3.Enabled = bSet;
            m_OPMD_Selecter_Step2.Enabled = bSet;
            m_OPMD_Selecter_Step1.Enabled = bSet;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            bool bSet = checkBox2.Checked;
            comboBox4.Enabled = bSet;
            m_OPMD_Selecter_Monoblock.Enabled = bSet;

        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            bool bSet = checkBox3.Checked;
            comboBox1.Enabled = bSet;
            m_OPMD_Selecter_Low.Enabled = bSet;
        }

        private void comboG2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            double g1 = 0.0;
            if (!double.TryParse(txtG.Text, out g1) || g1 <= 0)
                return;
            double g2 = 0.0;
            if (!double.TryParse(txtGco.Text, out g2) || g2 <= 0)
                return;
            double gto = m_Parameters.G1 + m_Parameters.Gco;
            SetTextByCombo(comboG2, ref txtG2, gto);
        }

        /// <summary>
        /// The circulation percent may be zero. A bad text resets it to 0 and clears the outputs.
        /// </summary>
        private void txtGc_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;

            SetQChange();
            double dG = 0.0;
            if (double.TryParse(txtGc.Text, out dG))
            {
                m_Parameters.GcProc = dG;
                Recalc(m_Parameters);
            }
            else
            {
                m_Parameters.GcProc = 0.0;
                ClearFields();
            }
        }

        /// <summary>
        /// Unlike the other flow combos, this reformats G3 without checking the text or blocking
        /// events; txtG3 has no TextChanged handler.
        /// </summary>
        private void comboG3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTextByCombo(comboG3, ref txtG3, m_Parameters.G3);
        }

        private void txtTc_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            double Tc = 0.0;
            if (double.TryParse(txtTc.Text, out Tc))
            {
                m_Parameters.Tc = Tc;
                Recalc(m_Parameters);
            }
            else
            {
                m_Parameters.Tc = 0.0;
                ClearFields();
            }
        }
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            m_bFlanceInclude = checkBox4.Checked;
        }

        /// <summary>
        /// Animation redraws every 100 ms through timer1. Turning it off stops the timer and
        /// repaints once to leave a static picture.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
            {
                m_graph.Animate = true;
                timer1.Interval = 100;
                timer1.Start();
            }
            else
            {
                m_graph.Animate = false;
                timer1.Stop();
                this.Refresh();
            }
        }

        /// <summary>
        /// Draws into a Graphics obtained from the group box's handle on each tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            m_graph.Render(System.Drawing.Graphics.FromHwnd(groupBox1.Handle));
        }
        /// <summary>
        /// Only digits and backspace are accepted, so the design pressure can be typed only as a
        /// whole number.
        /// </summary>
        private void textBoxP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 0x08))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Values in (0, 25] update m_calcP and the power index at once; other text is ignored
        /// here, and button2_Click_2 still rejects values below 1.
        /// </summary>
        private void textBoxP_TextChanged(object sender, EventArgs e)
        {
            double p = 0.0;
            if (double.TryParse(textBoxP.Text, out p) && p > 0 && p <= 25)
            {
                m_calcP = p;
                m_solver.MaxPowerIndex = m_solver.GetMaxPowerIndex(m_calcP);
            }
        }
        private void linkNotify1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmGVS2notify f = new frmGVS2notify();
            f.ShowDialog();
        }

        /// <summary>
        /// With same stages on, the two stage combos mirror each other. The picker is shown only
        /// for the current-exchanger preset, and the cached index is updated for the solver
        /// builders.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox2.SelectedIndex;
            if (checkBoxSameStages.Checked)
            {
                comboBox3.SelectedIndex = index;
            }
            // An index of -1 (no selection) stops here without touching the picker or the cached
            // index.
            if (index < 0)
                return;
            PresetItem pi = comboBox2.Items[index] as PresetItem;
            m_OPMD_Selecter_Step2.Visible =  pi.Key == PresetKey.CurrentPhe;
            m_SelectedIndex2 = comboBox2.SelectedIndex;
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox3.SelectedIndex;
            if (checkBoxSameStages.Checked)
            {
                comboBox2.SelectedIndex = index;
            }
            if (index < 0)
                return;
            PresetItem pi = comboBox3.Items[index] as PresetItem;
            m_OPMD_Selecter_Step1.Visible = pi.Key == PresetKey.CurrentPhe;
            m_SelectedIndex1 = comboBox3.SelectedIndex;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox1.SelectedIndex;
            if (index < 0)
                return;
            PresetItem pi = comboBox1.Items[index] as PresetItem;
            m_OPMD_Selecter_Low.Visible = pi.Key == PresetKey.CurrentPhe;
        }

        /// <summary>
        /// Shows the monoblock picker only for the current-exchanger preset and caches the index
        /// that MonoblockSolution compares against m_monoShift.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBox4.SelectedIndex;
            if (index < 0)
                return;
            PresetItem pi = comboBox4.Items[index] as PresetItem;
            m_OPMD_Selecter_Monoblock.Visible = pi.Key == PresetKey.CurrentPhe;
            m_SelectedIndex4 = comboBox4.SelectedIndex;
        }

        /// <summary>
        /// Turning same stages on copies the stage-2 choices, including both picker lists, to stage
        /// 1; turning it off leaves both stages as they are.
        /// </summary>
        private void checkBoxSameStages_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSameStages.Checked)
            {
                comboBox3.SelectedIndex = comboBox2.SelectedIndex;
                m_OPMD_Selecter_Step1.cmbPhe.SelectedIndex = m_OPMD_Selecter_Step2.cmbPhe.SelectedIndex;
                m_OPMD_Selecter_Step1.cmbCurDns.SelectedIndex = m_OPMD_Selecter_Step2.cmbCurDns.SelectedIndex;
            }
        }

        /// <summary>
        /// Mirrors stage-2 picker changes to stage 1 while same stages is on; the inequality check
        /// avoids assigning a value that is already equal.
        /// </summary>
        private void cmbPheStep2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBoxSameStages.Checked)
            {
                if (m_OPMD_Selecter_Step1.cmbPhe.SelectedIndex != m_OPMD_Selecter_Step2.cmbPhe.SelectedIndex)
                {
                    m_OPMD_Selecter_Step1.cmbPhe.SelectedIndex = m_OPMD_Selecter_Step2.cmbPhe.SelectedIndex;
                }
            }
        }

        private void cmbCurDnsStep2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBoxSameStages.Checked)
            {
                if (m_OPMD_Selecter_Step1.cmbCurDns.SelectedIndex != m_OPMD_Selecter_Step2.cmbCurDns.SelectedIndex)
                {
                    m_OPMD_Selecter_Step1.cmbCurDns.SelectedIndex = m_OPMD_Selecter_Step2.cmbCurDns.SelectedIndex;
                }
            }
        }

        private void cmbPheStep1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBoxSameStages.Checked)
            {
                if (m_OPMD_Selecter_Step2.cmbPhe.SelectedIndex != m_OPMD_Selecter_Step1.cmbPhe.SelectedIndex)
                {
                    m_OPMD_Selecter_Step2.cmbPhe.SelectedIndex = m_OPMD_Selecter_Step1.cmbPhe.SelectedIndex;
                }
            }
        }

        private void cmbCurDnsStep1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBoxSameStages.Checked)
            {
                if (m_OPMD_Selecter_Step2.cmbCurDns.SelectedIndex != m_OPMD_Selecter_Step1.cmbCurDns.SelectedIndex)
                {
                    m_OPMD_Selecter_Step2.cmbCurDns.SelectedIndex = m_OPMD_Selecter_Step1.cmbCurDns.SelectedIndex;
                }
            }
        }
        #endregion
    }

}
