/*
 * Shows up to three result schemes; each is a Scheme from CreateScheme bundling its panel, one
 * list per stage, the stage solvers and the detail boxes. The caller sets the public values and
 * passes solvers through SetTwoStep, SetMonoblock and SetLowR, which only park them in found.
 * UpdateForm, also run at Load, makes them current, hides schemes without solvers and fills the
 * rest through FillScheme. Selecting a row runs list_SelectedIndexChanged, which picks any
 * required partner row with m_bBlockEvent set, and ShowDetails then fills the boxes and the scheme
 * price against minPrice. In every per-stage array, index 0 is stage 2 (or the single low-return
 * exchanger) and index 1 is stage 1.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalveNex;
using Utility;

namespace HotExchager_Solver
{
    /// <summary>
    /// Results of the two-stage DHW calculation (Form11): separate stages, monoblock and low
    /// return, each in its own part of the window. Every stage lists its candidate exchangers as
    /// Form9 does; selecting one fills the details of that stage and the price of the scheme.
    /// Stage 2 (network water first) is shown above stage 1, as on Form11.
    /// </summary>
    public class frmGVS : SolvotroOfflineForm
    {
        public delegate void MeClosed();
        /// <summary>
        /// Raised from FormClosed, so it fires whether the window closes by its button, after a CRM
        /// export or by the user.
        /// </summary>
        public event MeClosed OnMeClosed;
        private void RaiseCloseEvent()
        {
            if (OnMeClosed != null)
                OnMeClosed();
        }
        /// <summary>
        /// CRM mode only: the rows of the chosen scheme, one per exchanger.
        /// </summary>
        public delegate void SaveReport(DataTable dt, Utility.GVS_Solution gvs_sol);
        /// <summary>
        /// Raised only from btnPrint_Click in CRM mode after the user confirms, just before the
        /// window closes.
        /// </summary>
        public event SaveReport OnMeSave;
        private void RaiseSaveEvent(DataTable dt, Utility.GVS_Solution gvs_sol)
        {
            if (OnMeSave != null)
                OnMeSave(dt, gvs_sol);
        }

        #region Values set by Form11
        /// <summary>
        /// FillReport adds the chosen scheme to this object, and the same object goes to Form13 for
        /// both languages.
        /// </summary>
        public TwoStepReport Report { get; set; }
        /// <summary>
        /// When null, the list headers and unit label show no unit, and GetDeltaPString uses a new
        /// DeltaP_Settings.
        /// </summary>
        internal DeltaP_Settings DeltaP_Set { get; set; }
        /// <summary>
        /// Form11's monoblock search (from KitConstant.monoShift on: one chosen model) and the
        /// position of the chosen model in MonoblockList.
        /// </summary>
        public int monoblockIndex { get; set; }
        public int curMonoIndex { get; set; }
        /// <summary>
        /// Both separate stages must be the same model; selecting one stage selects the same
        /// model in the other.
        /// </summary>
        public bool sameStages { get; set; }
        /// <summary>
        /// QPanel variant of the split; stored in the report as its SearchProperty.
        /// </summary>
        public int typeQSplit { get; set; }
        /// <summary>
        /// Design pressure, atm.
        /// </summary>
        public double P { get; set; }
        /// <summary>
        /// Stage duties in W (Q1 stage 1, Q2 stage 2) and their shares in percent.
        /// </summary>
        public double Q1 { get; set; }
        public double Q2 { get; set; }
        public double DQ1 { get; set; }
        public double DQ2 { get; set; }
        /// <summary>
        /// Low return: network flow (kg/s), network water leaving the substation after mixing
        /// with Gco, and leaving the exchanger.
        /// </summary>
        public double G1 { get; set; }
        public double T2 { get; set; }
        public double T22 { get; set; }
        #endregion

        /// <summary>
        /// One scheme: its panel, one list per stage (index 0 stage 2, 1 stage 1; low has one),
        /// the stage solvers in the same order and the detail boxes. found holds the solvers the
        /// current search set until UpdateForm shows them.
        /// </summary>
        private class Scheme
        {
            public Panel panel;
            public GVS_Solution type;
            public ListView[] lists;
            public Solver_Base[] solvers;
            public Solver_Base[] found;
            public ArrayList[] items;
            public TextBox[,] fields;
            public Label dpUnit;
            public Label loads;
            public TextBox txtPrice;
            public Button btnPrint;
            /// <summary>
            /// The caller's wish from SetVisibility; the panel shows only when this is set and the
            /// scheme also has solvers.
            /// </summary>
            public bool visible = true;
            /// <summary>
            /// Base of the percent prices: the sum of each stage's cheapest candidate, or the
            /// cheapest valid monoblock pair.
            /// </summary>
            public double minPrice;
        }
        /// <summary>
        /// Detail boxes per stage; CreateScheme's x and w arrays and its headers and units
        /// arguments each hold this many entries.
        /// </summary>
        private const int c_fields = 8;
        private Scheme m_two;
        private Scheme m_mono;
        private Scheme m_low;
        /// <summary>
        /// Set at Load; until then SetVisibility only records the flags, and Load applies them
        /// through UpdateForm.
        /// </summary>
        private bool m_bLoaded;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button2;
        private TextBox txtLowT2;
        private TextBox txtLowG1;

        public frmGVS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form11 hands over the values of its CRM row, which only Form11's Q box uses: they give
        /// the whole load, while each exported row is one stage, so FillDataRow converts the stage
        /// solver's values and nothing is kept here.
        /// </summary>
        public void SetCRM(ref MyCRM crm)
        {
        }

        public void SetVisibility(bool twoStep, bool monoblock, bool lowReverse)
        {
            m_two.visible = twoStep;
            m_mono.visible = monoblock;
            m_low.visible = lowReverse;
            if (m_bLoaded)
                ApplyVisibility();
        }

        /// <summary>
        /// stage1 is the first (cold water) stage, stage2 the second.
        /// </summary>
        public void SetTwoStep(Solver_Base stage1, Solver_Base stage2)
        {
            // Stored stage 2 first to match the list order; nothing is shown until UpdateForm.
            m_two.found = new Solver_Base[] { stage2, stage1 };
        }

        public void SetMonoblock(Solver_Base stage1, Solver_Base stage2)
        {
            m_mono.found = new Solver_Base[] { stage2, stage1 };
        }

        public void SetLowR(Solver_Base solver)
        {
            // The low-return scheme has a single list, so it takes one solver.
            m_low.found = new Solver_Base[] { solver };
        }

        /// <summary>
        /// Shows the schemes this search set; a scheme it found no solution for is hidden, not
        /// left with the previous search's exchangers.
        /// </summary>
        public void UpdateForm()
        {
            foreach (Scheme s in new Scheme[] { m_two, m_mono, m_low })
            {
                // found is cleared after the move, so each UpdateForm needs fresh Set calls; a
                // second call without them hides every scheme.
                s.solvers = s.found;
                s.found = null;
            }
            // Visibility is applied before filling, so a scheme left without solvers is hidden
            // rather than showing old rows.
            ApplyVisibility();
            foreach (Scheme s in new Scheme[] { m_two, m_mono, m_low })
            {
                if (s.solvers != null)
                    FillScheme(s);
            }
            // G1 is in kg/s; × 3.6 shows t/h, so 2.5 shows as 9 with two decimals.
            txtLowG1.Text = GetDoubleFormat(G1 * 3.6, 2);
            // T2 is shown with T22 in brackets, one decimal each.
            txtLowT2.Text = GetDoubleFormat(T2, 1) + " (" + GetDoubleFormat(T22, 1) + ")";
        }

        private void ApplyVisibility()
        {
            foreach (Scheme s in new Scheme[] { m_two, m_mono, m_low })
            {
                s.panel.Visible = s.visible && s.solvers != null;
            }
        }

        private void frmGVS_Load(object sender, EventArgs e)
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("frmGVS_caption");
            foreach (Scheme s in new Scheme[] { m_two, m_mono, m_low })
            {
                // Labels are created with empty text and named after LangSwitcher keys, so this
                // fills them panel by panel.
                m_languageSwitcher.Translate(this.Name, s.panel.Controls);
                // In CRM mode the print button becomes the export button; otherwise it is enabled
                // only for an authorised user.
                if (CRM)
                    s.btnPrint.Text = "CRM";
                else
                    s.btnPrint.Enabled = m_bAutorized;
            }
            if (CRM)
                this.Text = this.Text + " v. " + VersionControl.HeatExchangerVersion.Version;
            // Set before UpdateForm so later SetVisibility calls apply at once.
            m_bLoaded = true;
            UpdateForm();
        }

        private void frmGVS_FormClosed(object sender, FormClosedEventArgs e)
        {
            RaiseCloseEvent();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Lists
        /// <summary>
        /// Form9's columns plus the pressure drops of both sides in the unit of Form11's ΔP boxes.
        /// </summary>
        private void CreateListView(ListView lv)
        {
            // Columns are rebuilt on every fill, so the ΔP header follows the current DeltaP_Set.
            lv.Columns.Clear();
            string[] text = new string[] {
                m_languageSwitcher.Translate("listView", "N"),
                m_languageSwitcher.Translate("listView", "ПТО"),
                m_languageSwitcher.Translate("listView", "Цена ") + (m_bCRM ? " (Euro)" : " (%)"),
                m_languageSwitcher.Translate("listView", "S (м2)"),
                m_languageSwitcher.Translate("listView", "V (л)"),
                m_languageSwitcher.Translate("listView", "Ходы"),
                "ΔP " + (DeltaP_Set != null ? DeltaP_Set.ToString() + " " : String.Empty) + m_languageSwitcher.GetValue("frmGVS_label6"),
                m_languageSwitcher.Translate("listView", "Срок поставки (недели)") };
            // Widths follow the order of the texts above, one per column.
            int[] width = new int[] { 35, 180, 70, 55, 60, 45, 110, 100 };
            for (int i = 0; i < text.Length; i++)
            {
                ColumnHeader header = new ColumnHeader();
                header.Text = text[i];
                header.Width = width[i];
                lv.Columns.Add(header);
            }
        }

        /// <summary>
        /// Prices every candidate from its record 0 (as Form11 prices them), sorts each stage by
        /// price and, where a stage does not have to match the other, keeps the first 10 (30 with
        /// onePtoManyDn) as Form9 does. Then selects the first row of stage 2, or for a monoblock
        /// model chosen in Form11 (monoblockIndex from monoShift on) its first row, and shows the
        /// stage loads of Form11's split.
        /// </summary>
        private void FillScheme(Scheme s)
        {
            // A monoblock always, and separate stages when sameStages, must find a partner in the
            // other list. Their lists are therefore not trimmed, so every candidate can be
            // matched.
            bool paired = s == m_mono || (s == m_two && sameStages);
            s.items = new ArrayList[s.lists.Length];
            s.minPrice = double.MaxValue;
            double[] minStage = new double[s.lists.Length];
            for (int k = 0; k < s.lists.Length; k++)
            {
                Solver_Base solver = s.solvers[k];
                // A new ArrayList, so sorting and trimming leave the order and length of
                // solver.Solution alone; the prices are still written into each exchanger's record
                // 0.
                ArrayList list = new ArrayList(solver.Solution);
                // The cheapest price is taken over all candidates before trimming and becomes the
                // 100 % of this stage's list.
                float min = float.MaxValue;
                foreach (HotExchanger he in list)
                {
                    HotRecord re = he.GetRecord(0);
                    // Priced with the default plate and gasket and the form's flange and price
                    // settings; the record keeps it for sorting, the list and ShowDetails.
                    re.Price = he.GetPrice(re.ChannelType, re.plates, KitConstant.DefaultPlane, KitConstant.DefaultWrapper, solver.MaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO, null, null, re.Configure, re.pass);
                    if (re.Price < min)
                        min = re.Price;
                }
                list.Sort(new myPriceComparer(true));
                // For example, 45 candidates with onePtoManyDn false keep the first 10, and
                // RemoveRange(10, 35) drops the rest.
                int num = solver.onePtoManyDn ? 30 : 10;
                if (!paired && list.Count > num)
                    list.RemoveRange(num, list.Count - num);
                s.items[k] = list;
                minStage[k] = min;
                // The list shows prices against this stage's own cheapest, while the scheme price
                // uses minPrice.
                FillListView(s, k, min);
            }
            if (s == m_mono)
            {
                // The cheapest monoblock over all valid pairs is the 100 % of the scheme price.
                foreach (HotExchanger he2 in s.items[0])
                    foreach (HotExchanger he1 in s.items[1])
                    {
                        // Invalid pairs return double.MaxValue and never lower the minimum; with
                        // no valid pair, minPrice stays double.MaxValue.
                        double price = GetMonoblockPrice(he2, he1);
                        if (price < s.minPrice)
                            s.minPrice = price;
                    }
            }
            else
            {
                // For separate stages and low return, the base is the sum of each stage's
                // cheapest. For example, 1200 + 800 = 2000, so a selection costing 2400 shows 120
                // %.
                s.minPrice = 0.0;
                foreach (double m in minStage)
                    s.minPrice += m;
            }
            int first = 0;
            // Only when Form11 fixed a monoblock model: its stage 2 row is found by matching
            // ToString, and a miss (−1) becomes row 0 through Math.Max.
            if (s == m_mono && monoblockIndex >= KitConstant.monoShift)
            {
                string chosen = m_solver.GetMonoblock(curMonoIndex).ToString();
                first = Math.Max(0, s.items[0].Cast<HotExchanger>().ToList().FindIndex(he => he.ToString() == chosen));
            }
            // Paired stages get their partner from the selection in stage 2.
            for (int k = 0; k < (paired ? 1 : s.lists.Length); k++)
            {
                // An empty list gets no selection and so raises no selection event.
                if (s.lists[k].Items.Count > 0)
                {
                    // Selecting raises list_SelectedIndexChanged, which picks any partner and
                    // shows details. For unpaired stages the first selection finds the other stage
                    // still unselected, so the price appears only after the second.
                    s.lists[k].Items[first].Selected = true;
                    s.lists[k].EnsureVisible(first);
                }
            }
            if (s.lists.Length > 1)
            {
                string kW = " " + m_languageSwitcher.Translate("QMeasure", "кВт");
                // Stage 2 comes first; Q1 and Q2 are in W, so / 1000 gives kW, and 150000 shows as
                // 150 kW.
                s.loads.Text = m_languageSwitcher.GetValue("frmGVS_label1") + " " + GetDoubleFormat(Q2 / 1000.0, 1) + kW + " (" + GetDoubleFormat(DQ2, 0) + " %)    "
                    + m_languageSwitcher.GetValue("frmGVS_label2") + " " + GetDoubleFormat(Q1 / 1000.0, 1) + kW + " (" + GetDoubleFormat(DQ1, 0) + " %)";
            }
        }

        private void FillListView(Scheme s, int k, float minPrice)
        {
            ListView lv = s.lists[k];
            Solver_Base solver = s.solvers[k];
            lv.BeginUpdate();
            // Rows and columns are both rebuilt between BeginUpdate and EndUpdate, so the list
            // repaints once.
            lv.Items.Clear();
            CreateListView(lv);
            int index = 1;
            foreach (HotExchanger he in s.items[k])
            {
                HotRecord record = he.GetRecord(0);
                // Rows follow items order, so a row index is also the index into s.items[k].
                ListViewItem item = lv.Items.Add(index++.ToString());
                item.SubItems.Add(he.GetStringSolution(solver.MaxPowerIndex));
                // Outside CRM mode the price is a percent of this stage's cheapest, so 1500
                // against 1200 shows 125; CRM mode shows the price itself.
                item.SubItems.Add(!m_bCRM ? GetDoubleFormat(record.Price / minPrice * 100f, 0) : GetDoubleFormat(record.Price, 0));
                item.SubItems.Add(DigitalProcess.MathTrancate(record.Square, 2, true));
                int np, nc;
                KitConstant.GetN12(record.plates - 1, out np, out nc);
                // Computed here and stored in the record, where ShowDetails and FillDataRow read
                // it; × 1000 gives the litres of the V column.
                record.Volume = (he.ChannelVolumeHot * np + he.ChannelVolumeCold * nc) * 1000.0;
                item.SubItems.Add(DigitalProcess.MathTrancate(record.Volume, 3, true));
                // The passes column shows 2 when x2 is set, otherwise 1.
                item.SubItems.Add((record.x2 ? 2 : 1).ToString());
                item.SubItems.Add(GetDeltaPString(record));
                int delivery = he.GetDelivery(record.plates, KitConstant.DefaultPlane, KitConstant.DefaultWrapper, solver.MaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
                // A delivery of zero or less shows the on-request text.
                item.SubItems.Add((delivery > 0) ? delivery.ToString() : m_languageSwitcher.Translate("message", "По запросу"));
            }
            lv.EndUpdate();
            s.dpUnit.Text = DeltaP_Set != null ? DeltaP_Set.ToString() : String.Empty;
        }

        private string GetDeltaPString(HotRecord re)
        {
            DeltaP_Settings dp = DeltaP_Set != null ? DeltaP_Set : new DeltaP_Settings();
            return GetDoubleFormat(dp.GetDeltaP(re.dPHot), 2) + " / " + GetDoubleFormat(dp.GetDeltaP(re.dPCold), 2);
        }

        /// <summary>
        /// Price of one frame holding both stages, or double.MaxValue when the pair cannot be one
        /// monoblock.
        /// </summary>
        private double GetMonoblockPrice(HotExchanger stage2, HotExchanger stage1)
        {
            // The power index comes from the monoblock's stage 2 solver and serves both stages.
            int power = m_mono.solvers[0].MaxPowerIndex;
            // double.MaxValue marks an invalid pair, and callers compare against it.
            if (!GalsaVan.Solver.IsMonoblockSolutionValid(stage2, stage1, power))
                return double.MaxValue;
            // Priced on stage2's model with the plate counts of both stages.
            return GalsaVan.Solver.ComputePriceForMonoblock(stage2, stage2.GetRecord(0).plates, stage1.GetRecord(0).plates, power, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO);
        }

        private static int GetCurSel(ListView lv)
        {
            // Returns −1 when nothing is selected; MultiSelect is off, so at most one index
            // exists.
            return lv.SelectedIndices.Count > 0 ? lv.SelectedIndices[0] : -1;
        }

        private HotExchanger GetSelected(Scheme s, int k)
        {
            int i = GetCurSel(s.lists[k]);
            return i >= 0 ? (HotExchanger)s.items[k][i] : null;
        }

        /// <summary>
        /// A monoblock, or separate stages that must be the same model, takes for the other stage
        /// the first (cheapest) candidate that fits with the one just selected.
        /// </summary>
        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the events raised while this handler itself selects a partner row.
            if (m_bBlockEvent)
                return;
            ListView lv = (ListView)sender;
            // CreateScheme stores the owning scheme in each list's Tag, and the list's position in
            // s.lists gives the stage.
            Scheme s = (Scheme)lv.Tag;
            int k = Array.IndexOf(s.lists, lv);
            HotExchanger he = GetSelected(s, k);
            // Deselection raises this event too, finds no selected row and changes nothing.
            if (he == null)
                return;
            if (s.lists.Length > 1 && (s == m_mono || sameStages))
            {
                int other = 1 - k;
                for (int i = 0; i < s.items[other].Count; i++)
                {
                    HotExchanger partner = (HotExchanger)s.items[other][i];
                    // A monoblock partner fits when the pair has a price, and a same-stage partner
                    // when it is the same model by ToString. Items are in price order, so the
                    // first fit is the cheapest; with none, the other list keeps its selection.
                    bool fits = s == m_mono ? GetMonoblockPrice(he, partner) < double.MaxValue : partner.ToString() == he.ToString();
                    if (fits)
                    {
                        // The partner is selected with events blocked, so it does not start a
                        // search back from the other list.
                        m_bBlockEvent = true;
                        s.lists[other].SelectedIndices.Clear();
                        s.lists[other].Items[i].Selected = true;
                        s.lists[other].EnsureVisible(i);
                        m_bBlockEvent = false;
                        break;
                    }
                }
            }
            // Details are shown even when no partner fitted.
            ShowDetails(s);
        }

        /// <summary>
        /// Details of each selected stage and the price of the scheme: the sum of the stages, or
        /// the monoblock price; as percent of the cheapest outside CRM mode.
        /// </summary>
        private void ShowDetails(Scheme s)
        {
            double price = 0.0;
            bool complete = true;
            HotExchanger[] sel = new HotExchanger[s.lists.Length];
            for (int k = 0; k < s.lists.Length; k++)
            {
                sel[k] = GetSelected(s, k);
                if (sel[k] == null)
                {
                    // A stage without a selection blanks its boxes and leaves the scheme price
                    // empty.
                    complete = false;
                    for (int c = 0; c < c_fields; c++)
                        s.fields[k, c].Text = String.Empty;
                    continue;
                }
                HotRecord re = sel[k].GetRecord(0);
                Solver_Base solver = s.solvers[k];
                price += re.Price;
                // The model text is taken from the row's second column, as GetStringSolution wrote
                // it.
                s.fields[k, 0].Text = s.lists[k].Items[GetCurSel(s.lists[k])].SubItems[1].Text;
                s.fields[k, 1].Text = DigitalProcess.MathTrancate(re.Square, 2, true);
                s.fields[k, 2].Text = DigitalProcess.MathTrancate(re.Volume, 3, true);
                s.fields[k, 3].Text = GetDoubleFormat(GetWeight(sel[k], re, solver), 1);
                s.fields[k, 4].Text = GetDoubleFormat(re.OutDQ, 1) + " / " + GetDoubleFormat(re.R * 1e6, 1);
                // Ki and Kc use the same × 860 / 1000 scaling as the CRM row and the print report.
                s.fields[k, 5].Text = GetDoubleFormat(re.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(re.Kc * 860.0 / 1000.0, 0);
                s.fields[k, 6].Text = GetDoubleFormat(re.WPHot, 2) + " / " + GetDoubleFormat(re.WPCold, 2);
                s.fields[k, 7].Text = GetDeltaPString(re);
            }
            // For a monoblock, the sum of stage prices is replaced by the price of the pair.
            if (complete && s == m_mono)
                price = GetMonoblockPrice(sel[0], sel[1]);
            // An invalid monoblock pair yields double.MaxValue and leaves the price box empty.
            if (!complete || price == double.MaxValue)
                s.txtPrice.Text = String.Empty;
            else
                s.txtPrice.Text = !m_bCRM ? GetDoubleFormat(price / s.minPrice * 100.0, 0) + " %" : GetDoubleFormat(price, 0) + " Euro";
        }

        private double GetWeight(HotExchanger he, HotRecord re, Solver_Base solver)
        {
            int np = re.plates;
            // With x2 the weight counts 2 × plates + 1 plates, so 20 becomes 41, the same count
            // the print line shows.
            return he.GetWeight(re.x2 ? 2 * np + 1 : np, KitConstant.DefaultPlane, KitConstant.DefaultWrapper, solver.MaxPowerIndex, m_PTOSpeciality.Index, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
        }
        #endregion

        #region Print and export
        /// <summary>
        /// Outside CRM mode builds the save report and the Russian and English print reports of
        /// the selected exchangers and opens Form13. In CRM mode exports them after confirmation
        /// and closes.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            Scheme s = (Scheme)((Button)sender).Tag;
            HotExchanger[] sel = new HotExchanger[s.lists.Length];
            for (int k = 0; k < s.lists.Length; k++)
            {
                sel[k] = GetSelected(s, k);
                // Nothing happens unless every stage of the scheme has a selected row.
                if (sel[k] == null)
                    return;
            }
            if (!m_bCRM)
            {
                FillReport(s, sel);
                Form13 form = new Form13();
                // sel[0], stage 2, sets both form flags; when there is a second exchanger (stage
                // 1), the first flag is taken from it instead.
                form.IsOnlyDorreviaFormSecondStep = m_xgNames.IsIn(sel[0].Name) || m_xbNames.IsIn(sel[0].Name);
                form.IsOnlyDorreviaForm = form.IsOnlyDorreviaFormSecondStep;
                if (sel.Length > 1)
                    form.IsOnlyDorreviaForm = m_xgNames.IsIn(sel[1].Name) || m_xbNames.IsIn(sel[1].Name);
                form.TwoReport = Report;
                form.TwoReport_en = Report;
                form.PrintReportTwoStep = GetPrintReport(s, sel, 0);
                form.PrintReportTwoStep_en = GetPrintReport(s, sel, 1);
                form.ShowDialog();
                // A form shown with ShowDialog is not disposed on close, so it is disposed here.
                form.Dispose();
            }
            else
            {
                DialogResult result = MessageBox.Show(m_languageSwitcher.Translate("message", "Экспортировать решение в БД?"), m_languageSwitcher.GetValue("CompanyName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Rows are added in sel order, stage 2 first.
                    DataTable dt = DbTable.CreateCrmTable();
                    for (int k = 0; k < sel.Length; k++)
                    {
                        FillDataRow(dt.Rows.Add(), sel[k], s.solvers[k]);
                    }
                    RaiseSaveEvent(dt, s.type);
                    // Closing also raises OnMeClosed through FormClosed.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The save report keeps Form11's inputs and adds the chosen scheme (Type 2 separate
        /// stages, 3 monoblock, 4 low return) and its exchangers. Low return has one exchanger,
        /// stored as stage II.
        /// </summary>
        private void FillReport(Scheme s, HotExchanger[] sel)
        {
            // Maps the scheme to a report type: separate stages 2, monoblock 3, low return 4.
            Report.ReportType = s == m_two ? 2 : (s == m_mono ? 3 : 4);
            Report.Version = "версия " + VersionControl.HeatExchangerVersion.Version;
            Report.SearchProperty = typeQSplit;
            // The power index and Rolt come from the stage 2 (or only) solver.
            Report.MaxPowerIndex = s.solvers[0].MaxPowerIndex;
            Report.R = s.solvers[0].Rolt;
            Report.IncludeFlanges = m_bFlanceInclude;
            Report.ID = m_sID;
            HotRecord re2 = sel[0].GetRecord(0);
            Report.SolutionII = sel[0].GetStringSolution(s.solvers[0].MaxPowerIndex);
            Report.PTOTypeII = sel[0].PTOType;
            Report.PlatesStep2 = re2.plates;
            Report.ProcStep2 = re2.Proc;
            if (sel.Length > 1)
            {
                HotRecord re1 = sel[1].GetRecord(0);
                Report.SolutionI = sel[1].GetStringSolution(s.solvers[1].MaxPowerIndex);
                Report.PTOTypeI = sel[1].PTOType;
                Report.PlatesStep1 = re1.plates;
                Report.ProcStep1 = re1.Proc;
            }
            else
            {
                // Low return has no stage I, so its solution text and type are cleared.
                Report.SolutionI = String.Empty;
                Report.PTOTypeI = 0;
            }
        }

        private TwoStepReportPrint GetPrintReport(Scheme s, HotExchanger[] sel, int language)
        {
            TwoStepReportPrint r = new TwoStepReportPrint();
            // Language 0 gets the Russian prefix, any other the English one.
            r.Version = ((language == 0) ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            r.ID = m_sID;
            for (int k = 0; k < sel.Length; k++)
            {
                ConstractReport c = GetStagePrintReport(s.solvers[k], sel[k], language);
                // The flag is true for sel[0], the stage 2 exchanger, and false for stage 1.
                r.SetStage(k == 0, c);
                r.SetStageDetails(k == 0, c);
            }
            return r;
        }

        /// <summary>
        /// Print data of one stage in the fixed units of Form9's print report: Q in kcal/h, G in
        /// t/h, losses in metres of water.
        /// </summary>
        private ConstractReport GetStagePrintReport(Solver_Base solver, HotExchanger he, int language)
        {
            ConstractReport report = new ConstractReport();
            HotRecord re = he.GetRecord(0);
            // gs supplies GetDeltaP, GetMaxPlanes and GetMaxPower below.
            GalsaVan.Solver gs = solver as GalsaVan.Solver;
            // FullName is read in the report language, and the language is set back to 0 further
            // down.
            m_PTOSpeciality.Language = language;
            report.PTOType = he.PTOType;
            // PTOType 0 models carry their KitMaxPower value, others a fixed 25, which matches the
            // P column of FillDataRow.
            report.Solution = he.Name + "-" + (he.PTOType == 0 ? KitConstant.KitMaxPower[solver.MaxPowerIndex].ToString() : "25");
            report.Version = ((language == 0) ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.FrameNumber = re.FrameIndex;
            report.PlaneCount = re.plates;
            report.FullSpeciality = m_PTOSpeciality.FullName;
            report.MaxPower = CommonFunctions.GetMaxP(he, P);
            int np = re.plates;
            // With x2 the plate count is 2 × plates + 1; the channel code follows, converted by
            // ConvertChannelToXGM for the name groups tested.
            string line = String.Format("{0}-", re.x2 ? 2 * np + 1 : np);
            if ((he.PTOType == 0 && (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name)))
                || (he.PTOType != 0 && (he.Name.StartsWith(m_dorreviaNames.Prefix) || m_dorreviaBrazedNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))))
                line += KitConstant.ConvertChannelToXGM(re.Configure);
            else
                line += re.Configure;
            if (re.Mixed)
                line += m_xgmNames.IsIn(he.Name) ? " " + he.xgmMixSolution : re.Proc.ToString();
            report.PlateComponent = line;
            report.ChannelColdComponent = re.assemblingColdChannels;
            report.ChannelHotComponent = re.assemblingHotChannels;
            // Q × 0.86 and G × 3.6 turn the solver's W and kg/s into the kcal/h and t/h of the
            // print report.
            report.Q = solver.Q * 0.86;
            report.T1 = solver.T1;
            report.T2 = solver.T2;
            report.T3 = solver.T3;
            report.T4 = solver.T4;
            report.G1 = solver.G1 * 3.6;
            report.G2 = solver.G2 * 3.6;
            // Medium names are translated only for the Russian report; English keeps the solver's
            // names.
            string water = (language == 0) ? m_languageSwitcher.Translate("PhisicFeatureManager", solver.ShellHotName) : solver.ShellHotName;
            report.MediemHotName = water;
            report.MediemColdName = (language == 0) ? m_languageSwitcher.Translate("PhisicFeatureManager", solver.ShellColdName) : solver.ShellColdName;
            report.MaxPowerIndex = solver.MaxPowerIndex;
            report.HeName = he.Name;
            report.Price = re.Price;
            report.Proc = re.Proc;
            report.Configure = re.Configure;
            // Shows the larger of WCHot and WCHot_TM, then the port speed; commas become dots
            // whatever the culture.
            report.SpeedHotString = GetDoubleFormat(Math.Max(re.WCHot, re.WCHot_TM), 2).Replace(',', '.') + " / " + GetDoubleFormat(re.WPHot, 2).Replace(',', '.');
            report.SpeedColdString = GetDoubleFormat(Math.Max(re.WCCold, re.WCCold_TM), 2).Replace(',', '.') + " / " + GetDoubleFormat(re.WPCold, 2).Replace(',', '.');
            // PTOType 0 uses KitTemperature.GetNearest(T1), other types 200.
            report.MaxT = (he.PTOType == 0) ? KitTemperature.GetNearest(solver.T1) : 200;
            report.SourceDQ = (int)solver.dQ;
            // Pa × 10 / 98067 gives metres of water, so 49033.5 Pa becomes 5.0.
            report.SourceDPHot = re.dPHot * 10.0 / 98067.0;
            report.SourceDPCold = re.dPCold * 10.0 / 98067.0;
            report.SearchStringIndex = solver.SearchProperty;
            report.DQ = re.OutDQ;
            report.SDQ = GetDoubleFormat(re.OutDQ, 1).Replace(',', '.') + " / " + GetDoubleFormat(re.R * 1e6, 1).Replace(',', '.');
            report.StringTag = GetDoubleFormat(re.Ki * 860.0 / 1000.0, 0);
            report.Square = re.Square;
            double deltaP = gs.GetDeltaP(ref he, KitConstant.DefaultPlane);
            report.PlaneMaterial = deltaP.ToString() + ((language == 0) ? " мм" : " mm") + "  " + CommonFunctions.GetMaterial(he, lambdaIndex);
            report.WrapperMaterial = KitConstant.GetGasketMaterial(he.Name, KitConstant.DefaultWrapper, re.Configure);
            report.ConnectionHot = (language == 0) ? he.connectionStringRu : he.connectionStringEn;
            report.Weight = GetWeight(he, re, solver);
            int L = he.GetL(re.pass, solver.MaxPowerIndex, np, re.Configure);
            report.FrameLength = L;
            report.MaxPlanes = gs.GetMaxPlanes(he, np, solver.MaxPowerIndex, re.Configure);
            report.Record = re;
            int dn, nc;
            // GetN12 splits the plates − 1 channels into dn and nc; with x2 both sides instead get
            // plates − 1, so 20 plates give 19 each.
            KitConstant.GetN12(np - 1, out dn, out nc);
            if (re.x2)
            {
                np--;
                nc = np;
                dn = np;
            }
            // Channel volume × count × 1000 gives litres, with three decimals.
            report.HotVolume = GetDoubleFormat(he.ChannelVolumeHot * dn * 1000.0, 3);
            report.ColdVolume = GetDoubleFormat(he.ChannelVolumeCold * nc * 1000.0, 3);
            m_PTOSpeciality.Language = 0;
            report.ID = m_sID;
            // Names in m_xgNames or m_xbNames get the right-side picture with variant 2 + language
            // % 2, that is 2 or 3; other names get the picture for the language.
            if (m_xgNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))
                report.Picture = m_phePicture.GetPTORightPicture(he.Name, L, 260, 320, 2 + language % 2);
            else
                report.Picture = m_phePicture.GetPTOPicture(he.Name, L, 260, 320, language);
            report.PicturePTO = new Bitmap(System.IO.Path.GetFullPath(he.ImagePath));
            if (he.Comment != string.Empty)
            {
                int tlc = m_languageSwitcher.languageCode;
                // The switcher's language is changed for this lookup only and then restored.
                m_languageSwitcher.languageCode = language;
                report.CommentText = m_languageSwitcher.GetValue(he.Comment);
                m_languageSwitcher.languageCode = tlc;
            }
            // Length table of this exchanger at the stage's pressure, as Form9 loads it; empty when
            // the resource has none.
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(new StringReader(HotExchager_Solver.Properties.Resources.Length));
                // Keeps the rows of the exchanger's table whose Pressure equals gs.GetMaxPower().
                // A missing table, or no matching rows (CopyToDataTable throws on an empty
                // sequence), lands in the catch.
                DataTable dtLength = (from order in ds.Tables[he.Name].AsEnumerable()
                                      where order.Field<int>("Pressure") == gs.GetMaxPower()
                                      select order).CopyToDataTable();
                dtLength.TableName = "Length";
                report.DataLength = dtLength;
            }
            catch
            {
                report.DataLength = new DataTable("Length");
            }
            return report;
        }

        /// <summary>
        /// One CRM row per exchanger, in the units of Form9's CRM rows.
        /// </summary>
        private void FillDataRow(DataRow dr, HotExchanger he, Solver_Base solver)
        {
            HotRecord rex = he.GetRecord(0);
            dr[KitConstant.PassOn] = rex.x2;
            dr["DnHot"] = he.crmDnHot;
            dr["DnCold"] = he.crmDnCold;
            // R1 and R2 are the exchanger's drops in metres of water, as in the print report.
            dr["R1"] = rex.dPHot * 10.0 / 98067.0;
            dr["R2"] = rex.dPCold * 10.0 / 98067.0;
            // R1S and R2S are the solver's DeltaPHot and DeltaPCold divided by 1000.
            dr["R1S"] = solver.DeltaPHot / 1000.0;
            dr["R2S"] = solver.DeltaPCold / 1000.0;
            // XX is the margin asked for, X the margin obtained.
            dr["XX"] = solver.dQ;
            dr["X"] = rex.OutDQ;
            dr["PTOType"] = he.crmPtoType;
            dr["UsePTOSize"] = he.crmName;
            dr["HeatTransfetFactor"] = rex.Ki * 860.0 / 1000.0;
            dr["CalcTransferRate"] = rex.Kc * 860.0 / 1000.0;
            dr["PlateMaterialId"] = CommonFunctions.GetMaterial(he, lambdaIndex);
            dr["GasketMaterialId"] = KitConstant.GetGasketMaterial(he.Name, KitConstant.DefaultWrapper, rex.Configure);
            dr["T1"] = solver.T1;
            dr["T2"] = solver.T2;
            dr["T3"] = solver.T3;
            dr["T4"] = solver.T4;
            dr["G1"] = solver.G1 * 3.6;
            dr["G2"] = solver.G2 * 3.6;
            dr["Q"] = solver.Q * 0.86;
            // PTOType 0 rows take the design pressure P and the KitConstant test pressure for the
            // power index; other types take a fixed 25 and 36.
            dr["P"] = he.PTOType == 0 ? P : 25;
            dr["TestPressure"] = he.PTOType == 0 ? KitConstant.TestPressure[solver.MaxPowerIndex] : 36;
            dr["FrameType"] = he.FrameType;
            dr["PlatesNum"] = rex.plates;
            // Both surface columns get the same square.
            dr["HeatExchangeSurface"] = dr["EffectiveSurface"] = rex.Square;
            dr["NetWeight"] = GetWeight(he, rex, solver);
            dr["VelocityInPortHot"] = rex.WPHot;
            dr["VelocityInPortCold"] = rex.WPCold;
            // One R value is written for both sides.
            dr["PollutionFactorHot"] = dr["PollutionFactorCold"] = rex.R;
            dr["AssemblingHotChanels"] = rex.assemblingHotChannels;
            dr["AssemblingColdChanels"] = rex.assemblingColdChannels;
            // Volume was stored in the record when FillListView listed the exchanger.
            dr["liquidVolume"] = rex.Volume;
        }
        #endregion

        #region Designer
        /// <summary>
        /// One panel per scheme: heading, one list per stage, a header line and a line of detail
        /// boxes per stage, the scheme price and its print button. Label names follow the
        /// frmGVS_* texts of LangSwitcher.
        /// </summary>
        private Scheme CreateScheme(GVS_Solution type, string heading, string[] stageLabels, string[] headers, string[] units, string price, string button)
        {
            // The stage count comes from stageLabels, and a null entry adds no stage label, as for
            // low return. The height is 28 + 125 per list + 46 + 24 per detail line + 36: 408 for
            // two stages, 259 for one.
            Scheme s = new Scheme();
            s.type = type;
            int stages = stageLabels.Length;
            s.lists = new ListView[stages];
            s.fields = new TextBox[stages, c_fields];
            s.panel = new Panel();
            s.panel.Size = new Size(740, 28 + stages * 125 + 46 + stages * 24 + 36);
            s.panel.Controls.Add(NewLabel(heading, "", 3, 3, true));
            int y = 24;
            for (int k = 0; k < stages; k++)
            {
                if (stageLabels[k] != null)
                    s.panel.Controls.Add(NewLabel(stageLabels[k], "", 3, y, false));
                ListView lv = new ListView();
                lv.FullRowSelect = true;
                lv.GridLines = true;
                lv.HideSelection = false;
                lv.MultiSelect = false;
                lv.View = View.Details;
                lv.Location = new Point(50, y);
                lv.Size = new Size(685, 120);
                // Names such as listTwoSteps0 come from the enum name and the stage index.
                lv.Name = "list" + type.ToString() + k;
                // The Tag lets the shared handlers find the scheme.
                lv.Tag = s;
                lv.SelectedIndexChanged += new EventHandler(list_SelectedIndexChanged);
                s.lists[k] = lv;
                s.panel.Controls.Add(lv);
                y += 125;
            }
            // Left edges and widths of the eight header and detail-box columns; column 7 holds ΔP,
            // and dpUnit is placed under it.
            int[] x = new int[] { 50, 205, 255, 310, 360, 475, 570, 650 };
            int[] w = new int[] { 150, 45, 50, 45, 110, 90, 75, 85 };
            for (int c = 0; c < c_fields; c++)
            {
                if (headers[c] != null)
                {
                    Label header = NewLabel(headers[c], "", x[c], y, false);
                    // Headers get a fixed size, w + 3 wide and 28 high, instead of sizing to their
                    // text.
                    header.AutoSize = false;
                    header.Size = new Size(w[c] + 3, 28);
                    s.panel.Controls.Add(header);
                }
                if (units[c] != null)
                    s.panel.Controls.Add(NewLabel(units[c], "", x[c], y + 28, false));
            }
            s.dpUnit = NewLabel("dpUnit", "", x[7], y + 28, false);
            s.panel.Controls.Add(s.dpUnit);
            // The loads line sits beside the heading and is filled by FillScheme for two-stage
            // schemes.
            s.loads = NewLabel("loads" + type.ToString(), "", 250, 3, false);
            s.panel.Controls.Add(s.loads);
            // Skips the header and unit lines before the detail boxes start.
            y += 46;
            for (int k = 0; k < stages; k++)
            {
                if (stageLabels[k] != null)
                    s.panel.Controls.Add(NewLabel(stageLabels[k], "", 3, y + 3, false));
                for (int c = 0; c < c_fields; c++)
                {
                    TextBox t = new TextBox();
                    t.ReadOnly = true;
                    t.Location = new Point(x[c], y);
                    t.Size = new Size(w[c], 20);
                    s.fields[k, c] = t;
                    s.panel.Controls.Add(t);
                }
                y += 24;
            }
            s.panel.Controls.Add(NewLabel(price, "", 50, y + 7, false));
            s.txtPrice = new TextBox();
            s.txtPrice.ReadOnly = true;
            s.txtPrice.Location = new Point(110, y + 4);
            s.txtPrice.Size = new Size(100, 20);
            s.panel.Controls.Add(s.txtPrice);
            s.btnPrint = new Button();
            // The button's name is its LangSwitcher key, so Translate sets its text.
            s.btnPrint.Name = button;
            s.btnPrint.Location = new Point(585, y);
            s.btnPrint.Size = new Size(150, 28);
            s.btnPrint.Tag = s;
            s.btnPrint.Click += new EventHandler(btnPrint_Click);
            s.panel.Controls.Add(s.btnPrint);
            return s;
        }

        /// <summary>
        /// Most labels are made with empty text and filled by Translate from their name at Load.
        /// </summary>
        private static Label NewLabel(string name, string text, int x, int y, bool bold)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Name = name;
            l.Text = text;
            l.Location = new Point(x, y);
            if (bold)
                l.Font = new Font(l.Font, FontStyle.Bold);
            return l;
        }

        /// <summary>
        /// Builds the three schemes in the constructor, so their panels and lists exist before any
        /// Set call; the low-return panel grows by 50 for its T2 and G1 lines. The panels sit in a
        /// top-down, non-wrapping, scrolling flow panel, where a hidden panel takes no space.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.txtLowT2 = new System.Windows.Forms.TextBox();
            this.txtLowG1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            m_two = CreateScheme(GVS_Solution.TwoSteps, "label29", new string[] { "label1", "label2" },
                new string[] { "label5", "label51", "label54", "label57", "label7", "label23", "label27", "label6" },
                new string[] { null, null, null, null, "label49", "label26", "label28", null }, "label3", "button1");
            m_mono = CreateScheme(GVS_Solution.Monoblock, "label42", new string[] { "label9", "label8" },
                new string[] { null, "label52", "label55", "label58", "label34", "label32", "label11", "label35" },
                new string[] { null, null, null, null, "label30", "label17", "label10", null }, "label4", "button4");
            m_low = CreateScheme(GVS_Solution.LowReverse, "label43", new string[] { null },
                new string[] { null, "label53", "label56", "label59", "label40", "label38", "label13", "label41" },
                new string[] { null, null, null, null, "label50", "label18", "label12", null }, "label22", "button6");
            // 
            // low return: network water after the substation and its flow
            // 
            m_low.panel.Height += 50;
            int y = m_low.panel.Height - 48;
            m_low.panel.Controls.Add(NewLabel("label21", "", 3, y + 3, false));
            this.txtLowT2.ReadOnly = true;
            this.txtLowT2.Location = new System.Drawing.Point(430, y);
            this.txtLowT2.Size = new System.Drawing.Size(100, 20);
            m_low.panel.Controls.Add(this.txtLowT2);
            m_low.panel.Controls.Add(NewLabel("lblG1", "G1", 3, y + 27, false));
            this.txtLowG1.ReadOnly = true;
            this.txtLowG1.Location = new System.Drawing.Point(50, y + 24);
            this.txtLowG1.Size = new System.Drawing.Size(75, 20);
            m_low.panel.Controls.Add(this.txtLowG1);
            m_low.panel.Controls.Add(NewLabel("label14", "", 130, y + 27, false));
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(772, 640);
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.Controls.Add(m_two.panel);
            this.flowLayoutPanel1.Controls.Add(m_mono.panel);
            this.flowLayoutPanel1.Controls.Add(m_low.panel);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button2.Location = new System.Drawing.Point(660, 648);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 28);
            this.button2.TabIndex = 1;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmGVS
            // 
            this.ClientSize = new System.Drawing.Size(772, 684);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.button2);
            this.Name = "frmGVS";
            this.Load += new System.EventHandler(this.frmGVS_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGVS_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
