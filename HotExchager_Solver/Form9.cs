/*
 * Shows the candidate plate heat exchangers that a solver found in a list, keeps the cheapest few,
 * and fills the detail fields, picture and weight for the selected row, converting stored SI
 * values into the units picked in the combos. SetSolver hands in the solver and its candidate
 * list. Form9_Load or UpdateSolution then prices, sorts and cuts that list in TrimSolution and
 * lists it in FillListView. Selecting row 0 there runs listView1_SelectedIndexChanged, the only
 * place that sets m_re and the detail texts. The inherited m_bBlockEvent flag stops the unit combo
 * handlers from writing while rows are rebuilt. Button4 either builds save and print reports for
 * Form13 or, in CRM mode, turns the selected rows into a CRM DataTable through FillDataRow and
 * raises OnExportSolutionTable.
 */
namespace HotExchager_Solver
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using TalveNex;
    using GalsaVan;
    using Utility;
    using PhisicsDependency;
    using HotExchager_Solver.Properties;
    /// <summary>
    /// The fields and helpers it reads but does not declare belong to SolvotroOfflineForm, since
    /// this class is not partial. These include m_solver, m_bCRM, m_bBlockEvent, m_plate_manager,
    /// lambdaIndex, the flange fields, the name sets and GetDoubleFormat.
    /// </summary>
    public class Form9 : SolvotroOfflineForm
    {
        /// <summary>
        /// Holds the price-trimmed candidates in display order. Row i of listView1 is always
        /// m_list[i], so the index from GetCurSel is used on both directly.
        /// </summary>
        private ArrayList m_list;
        /// <summary>
        /// Direction handed to the comparers. SortSolution inverts it before every sort, so the
        /// stored value is the direction of the last sort, and it starts as false.
        /// </summary>
        private bool m_bForward;
        /// <summary>
        /// Set through SearchStringIndex and read only by GetPrintReport. The save reports take the
        /// solver's SearchProperty instead.
        /// </summary>
        private int m_SearchStringIndex;
        /// <summary>
        /// Set through TmaxIndex and copied into the MaxTIndex of every report.
        /// </summary>
        private int m_TmaxIndex;
        /// <summary>
        /// Mixture percent of the hot medium, set from outside. It goes into reports and
        /// GetSelectedHe, and into the CRM PercentHot column when the catalog medium is mixed.
        /// </summary>
        private int m_ShellHotProc;
        /// <summary>
        /// Cold-side counterpart of m_ShellHotProc. It ends up in the CRM PercentCold column only
        /// for mixed catalog media.
        /// </summary>
        private int m_ShellColdProc;
        /// <summary>
        /// Set through WrapperIndex and copied into the WrapperIndex of the reports.
        /// </summary>
        private int m_WrapperIndex;
        /// <summary>
        /// Gasket material name used for prices, weights, delivery and gasket lookup. It starts
        /// empty, and txtWrapper shows it only for PTOType 0.
        /// </summary>
        private string m_wrapperName = "";
        /// <summary>
        /// The row that carries the arrow image; its image is cleared before the arrow moves to the
        /// new selection.
        /// </summary>
        private int m_curIndex;
        /// <summary>
        /// Maximum temperature used for PTOType 0 in reports and CRM rows. Other types use fixed
        /// values.
        /// </summary>
        private int m_nMaxT;
        /// <summary>
        /// Lowest candidate price found by TrimSolution. FillListView divides by it for the percent
        /// column, so a list priced at zero would give an infinite or NaN percent.
        /// </summary>
        private float m_minPrice;
        /// <summary>
        /// Created once in the constructor. SetupSelectedHe updates it on each selection and
        /// GetSelectedHe completes it, so callers always get this same object back.
        /// </summary>
        private SelectedHe m_SelectedHe;
        /// <summary>
        /// Unit indexes applied to the G, pressure and Q combos in Form9_Load and UpdateSolution. A
        /// fresh instance has all three at 0.
        /// </summary>
        private MesearingUnits m_Units;
        /// <summary>
        /// Design pressure given through P. It goes into the CRM "P" column for PTOType 0 and into
        /// GetMaxP for the printed rating.
        /// </summary>
        private double m_P;
        /// <summary>
        /// Air mode, set through Air before the form loads. It picks GetAirReport, shows the Ts
        /// fields and switches the temperature, Z and weight logic.
        /// </summary>
        private bool m_bAir;
        /// <summary>
        /// Record 0 of the selected exchanger; null until a row is selected.
        /// </summary>
        private HotRecord m_re;
        /// <summary>
        /// Designer container that owns imageList1. Dispose releases it.
        /// </summary>
        private IContainer components;
        private TextBox txtZ;
        private TextBox txtL;
        private ComboBox comboK;
        private Button button4;
        private ComboBox comboG;
        private TextBox txtG22;
        private TextBox txtG11;
        private TextBox textBox20;
        private TextBox textBox23;
        private TextBox textBox24;
        private ComboBox combodPColdTotal;
        private ComboBox comboBox1;
        private TextBox txtShellCold;
        private TextBox txtShellHot;
        private TextBox textBox14;
        private TextBox txtTCold;
        private TextBox txtTHot;
        private TextBox textBox5;
        private TextBox txtdPCold;
        private TextBox txtdPHot;
        private TextBox textBox2;
        private Label label4;
        private Label label8;
        private TextBox txtK;
        private TextBox textBox17;
        private TextBox txtWPCold;
        private TextBox txtWPHot;
        private TextBox textBox4;
        private TextBox txtQ;
        private TextBox textBox1;
        private Button button1;
        private TextBox textBox3;
        private TextBox txtWeight;
        private TextBox textBox8;
        private TextBox txtCommon;
        private TextBox textBox10;
        private TextBox txtTD;
        private TextBox textBox6;
        private TextBox txtWrapper;
        /// <summary>
        /// Detail view with full-row select. Its SmallImageList is imageList1, whose image 0 marks
        /// the current row.
        /// </summary>
        private ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private ImageList imageList1;
        private Label label2;
        private TextBox txtR;
        private TextBox textBox7;
        private TextBox txtTs;
        /// <summary>
        /// CRM column names. Non-air rows write 0 to both.
        /// </summary>
        private const string c_TS = "SaturationTemp";
        private const string c_PS = "StreamPress";
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private TextBox txtHotRo;
        private TextBox txtHotCp;
        private TextBox txtHotVf;
        private TextBox txtHotL;
        private TextBox txtColdVf;
        private TextBox txtColdL;
        private TextBox txtColdCp;
        private TextBox txtColdRo;
        private TextBox textBox9;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox18;
        private TextBox textBox19;
        private Label label3;
        private PictureBox pictureBox4;
        /// <summary>
        /// Holds the fixed Russian line that reports take for language 0. The selection handler
        /// fills it on every row change.
        /// </summary>
        private TextBox txtCommonCopy;
        private LinkLabel catalogRedirectLinkLabel;

        /// <summary>
        /// Handlers receive the CRM table built in button4_Click, with one row per selected
        /// solution.
        /// </summary>
        public delegate void ExportSolutionTable(DataTable dt);
        /// <summary>
        /// Signature of OnMeClosed. It takes no arguments, so handlers must read any result from
        /// the form itself, for example through GetSelectedHe.
        /// </summary>
        public delegate void MeClosed();
        /// <summary>
        /// Signature of OnMeSave. It hands a single DataRow to the handler.
        /// </summary>
        public delegate void SaveReport(DataRow dr);

        /// <summary>
        /// Raised from Form9_FormClosed. This happens whichever way the form closes: the exit
        /// button, the end of a CRM export or the window frame.
        /// </summary>
        public event MeClosed OnMeClosed;
        /// <summary>
        /// The null check avoids a NullReferenceException when nobody has subscribed to the event.
        /// </summary>
        private void RaiseCloseEvent()
        {
            if (this.OnMeClosed != null)
            {
                this.OnMeClosed();
            }
        }

        public event SaveReport OnMeSave;
        /// <summary>
        /// Passes the row on unchanged and does nothing when no handler is attached.
        /// </summary>
        private void RaiseSaveEvent(DataRow dr)
        {
            if (this.OnMeSave != null)
            {
                this.OnMeSave(dr);
            }
        }

        /// <summary>
        /// Raised only from the CRM branch of button4_Click, and only when the table received at
        /// least one row.
        /// </summary>
        public event ExportSolutionTable OnExportSolutionTable;
        /// <summary>
        /// Same null-guard pattern as RaiseCloseEvent.
        /// </summary>
        private void RaiseExportSolutionTable(DataTable dt)
        {
            if (this.OnExportSolutionTable != null)
            {
                this.OnExportSolutionTable(dt);
            }
        }

        /// <summary>
        /// Unit text for DeltaAirP; only GetAirReport reads it, turning it into a GUID.
        /// </summary>
        public string SPUnit { get; set; }

        /// <summary>
        /// Q is kept in watts. Index 0 is kW, 1 MW, 2 kcal/h (0.86 per W), and 3 Gcal/h. Example:
        /// 500000 W gives 500 kW, 0.5 MW, 430000 kcal/h or 0.43 Gcal/h. The branch order assumes
        /// the m_qMeasureMan items come in that same order.
        /// </summary>
        private void SetupTextQ()
        {
            // Each unit has its own digit count in Digits, so the same Q can show different
            // precision per unit.
            if (this.comboBox1.SelectedIndex == 0)
            {
                this.txtQ.Text = DigitalProcess.MathTrancate(this.m_solver.Q / 1000.0, Digits.Digit_Q_kWt, false);
            }
            else if (this.comboBox1.SelectedIndex == 1)
            {
                this.txtQ.Text = DigitalProcess.MathTrancate(this.m_solver.Q / 1000000.0, Digits.Digit_Q_MWt, false);
            }
            else if (this.comboBox1.SelectedIndex == 2)
            {
                this.txtQ.Text = DigitalProcess.MathTrancate(this.m_solver.Q * 0.86, Digits.Digit_Q_kkal, false);
            }
            else
            {
                // 860 × 10⁻⁹ is 0.86 kcal/h per watt scaled down by 10⁹ to Gcal/h.
                this.txtQ.Text = DigitalProcess.MathTrancate(this.m_solver.Q * 860.0 * Math.Pow(10.0, -9.0), Digits.Digit_Q_Gkal, false);
            }
        }

        /// <summary>
        /// nParam is the clicked column minus one: 0 is the solution text, 1 price, 2 surface, 3
        /// volume. Any other value leaves the order unchanged, but the direction still flips.
        /// Because the flip happens on every call, clicking the same column twice reverses the
        /// order.
        /// </summary>
        private void SortSolution(int nParam)
        {
            // With no list, nothing is sorted and m_bForward is not inverted either.
            if (this.m_list != null)
            {
                this.m_bForward = !this.m_bForward;
                switch (nParam)
                {
                    case 0:
                        // Each comparer receives the freshly inverted direction. ArrayList.Sort is
                        // not stable, so rows with equal keys may change order between clicks.
                        this.m_list.Sort(new myDyComparer(this.m_bForward));
                        break;

                    case 1:
                        this.m_list.Sort(new myPriceComparer(this.m_bForward));
                        break;

                    case 2:
                        this.m_list.Sort(new mySquareComparer(this.m_bForward));
                        break;

                    case 3:
                        this.m_list.Sort(new myVolumeComparer(this.m_bForward));
                        break;
                }
            }
        }

        /// <summary>
        /// Prices every candidate from its record 0, stores the price in the record, remembers the
        /// lowest price, sorts by price and keeps only the first 30 or 10 entries. With an empty
        /// list, m_minPrice stays float.MaxValue.
        /// </summary>
        private void TrimSolution()
        {
            // With no list, nothing is priced and m_minPrice keeps whatever value it already had.
            if (this.m_list != null)
            {
                // Both Assortment arguments of GetPrice receive this same null reference.
                Assortment prices = null;
                // Example: with 45 candidates and onePtoManyDn off, maxCount is 10, so
                // RemoveRange(10, 35) leaves 10 entries.
                int maxCount = this.m_solver.onePtoManyDn ? 30 : 10;
                // Starting at float.MaxValue means the first price always becomes the running
                // minimum.
                float maxValue = float.MaxValue;
                // The plate material name is looked up once and used for every candidate.
                string material = m_plate_manager.GetName(this.lambdaIndex);
                foreach (HotExchanger exchanger in this.m_list)
                {
                    // Only record 0 of each exchanger is priced, shown and exported anywhere in
                    // this form.
                    HotRecord re = exchanger.GetRecord(0);
                    // The price is written back into the record, so the list's price column and
                    // the reports read this same value.
                    re.Price = exchanger.GetPrice(re.ChannelType, re.plates, material, this.m_wrapperName, this.m_solver.MaxPowerIndex, this.plateThicknessIndex, this.m_bFlanceInclude, this.m_flangeHot, this.m_flangeCold, this.m_dtPrice, EURO, prices, prices, re.Configure, re.pass);
                    if (re.Price < maxValue)
                    {
                        maxValue = re.Price;
                    }
                }
                // The minimum is taken over all candidates before the cut. It is the 100 %
                // baseline for the price column when not in CRM mode.
                this.m_minPrice = maxValue;
                // This runs after the loop, so the price comparer sees the prices just written.
                this.SortSolution(1);
                // The cut happens after the sort, so which entries survive depends on the
                // direction SortSolution just chose.
                int count = this.m_list.Count;
                if (count > maxCount)
                {
                    this.m_list.RemoveRange(maxCount, count - maxCount);
                }
            }
        }

        /// <summary>
        /// Replaces the designer's four columns with seven. Headers 1..4 map to SortSolution 0..3
        /// in listView1_ColumnClick. The price header says Euro in CRM mode and percent otherwise,
        /// matching FillListView.
        /// </summary>
        private void CreateListView()
        {
            // This removes the designer's four headers. Calling it again, as Form9_Load would,
            // rebuilds the same seven.
            this.listView1.Columns.Clear();
            // Seven must match the number of cells FillListView writes per row: the row number
            // plus six sub-items.
            int capacity = 7;
            string[] strArray = new string[capacity];
            int[] numArray = new int[capacity];
            int index = 0;
            // Headers are looked up in the "listView" section of the language switcher by their
            // Russian text.
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "N");
            // 0x28 is a width of 40 pixels for the row number column.
            numArray[index++] = 0x28;
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "ПТО");
            numArray[index++] = 240;
            // The suffix is not translated. Only the base text goes through Translate.
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "Цена ") + (this.m_bCRM ? " (Euro)" : " (%)");
            numArray[index++] = 90;
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "S (м2)");
            numArray[index++] = 70;
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "V (л)");
            numArray[index++] = 70;
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "Ходы");
            numArray[index++] = 50;
            strArray[index] = SolvotroOfflineForm.m_languageSwitcher.Translate("listView", "Срок поставки (недели)");
            numArray[index++] = 150;
            // Headers are added in array order, so the column index in ColumnClick is the array
            // index.
            for (int i = 0; i < capacity; i++)
            {
                System.Windows.Forms.ColumnHeader header = new System.Windows.Forms.ColumnHeader
                {
                    Text = strArray[i],
                    Width = numArray[i]
                };
                this.listView1.Columns.Add(header);
            }
        }

        /// <summary>
        /// Adds one row per entry of m_list, in list order. The volume is computed here and written
        /// into record.Volume. FillDataRow and the "(P)" check in listView1_SelectedIndexChanged
        /// read that stored value, so this must run before them.
        /// </summary>
        private void FillListView()
        {
            if (this.m_list != null)
            {
                // BeginUpdate and EndUpdate stop repainting while rows are rebuilt. EndUpdate runs
                // at the end even when the list is empty.
                this.listView1.BeginUpdate();
                // Clearing also drops the old selection, so the arrow image and m_curIndex refer
                // to a fresh set of rows.
                this.listView1.Items.Clear();
                // Row numbers shown are 1-based, while the row index, and so the m_list index, is
                // 0-based.
                int index = 1;
                foreach (HotExchanger exchanger in this.m_list)
                {
                    HotRecord record = exchanger.GetRecord(0);
                    string str = string.Format("{0}", index++);
                    System.Windows.Forms.ListViewItem item = this.listView1.Items.Add(str);
                    // The solution text depends on the pressure index as well as on the exchanger.
                    str = exchanger.GetStringSolution(this.m_solver.MaxPowerIndex);
                    item.SubItems.Add(str);
                    // Outside CRM mode the price is shown as a percent of the cheapest candidate.
                    // Example: 1200 against a minimum of 1000 shows "120".
                    str = !this.m_bCRM ? GetDoubleFormat(record.Price / this.m_minPrice * 100f, 0) : GetDoubleFormat(record.Price, 0);
                    item.SubItems.Add(str);
                    // The surface is cut to 2 digits for display only. The stored Square is
                    // unchanged.
                    str = DigitalProcess.MathTrancate(record.Square, 2, true);
                    item.SubItems.Add(str);
                    int plates = record.plates;
                    int np, nc;
                    KitConstant.GetN12(plates - 1, out np, out nc);
                    // Channel volumes are multiplied by 1000 to give liters, matching the "V (л)"
                    // header. GetN12 splits the plates-1 channels into hot (np) and cold (nc).
                    double volume = (exchanger.ChannelVolumeHot * np + exchanger.ChannelVolumeCold * nc) * 1000.0;
                    record.Volume = volume;
                    // Example: a volume of 12.3456 l is shown cut to three digits by MathTrancate.
                    str = DigitalProcess.MathTrancate(volume, 3, true);
                    item.SubItems.Add(str);
                    // A two-pass record shows 2 in the passes column, any other record 1.
                    int passes = record.x2 ? 2 : 1;
                    str = passes.ToString();
                    item.SubItems.Add(str);
                    // The material name is looked up again for each row to price the delivery
                    // time.
                    string material = m_plate_manager.GetName(this.lambdaIndex);
                    int delivery = exchanger.GetDelivery(plates, material, WrapperName, this.m_solver.MaxPowerIndex, this.plateThicknessIndex, this.m_bFlanceInclude, this.m_flangeHot, this.m_flangeCold, this.m_dtPrice);
                    // A delivery time of zero or less is shown as the "on request" text.
                    str = (delivery > 0) ? delivery.ToString() : SolvotroOfflineForm.m_languageSwitcher.Translate("message", "По запросу");
                    item.SubItems.Add(str);
                }
                if (this.listView1.Items.Count > 0)
                {
                    // Selecting row 0 raises SelectedIndexChanged, which fills every detail field
                    // for the first solution. Items.Clear above has already dropped any earlier
                    // multi-selection.
                    System.Windows.Forms.ListView.SelectedIndexCollection collection = new System.Windows.Forms.ListView.SelectedIndexCollection(this.listView1);
                    // A failure while selecting row 0 is shown in a message box instead of leaving
                    // the method, so EndUpdate still runs.
                    try
                    {
                        collection.Add(0);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                    // Records row 0 as the arrow row, so the next selection clears its image
                    // first.
                    this.m_curIndex = 0;
                }
                this.listView1.EndUpdate();
            }
        }

        /// <summary>
        /// Save report (ReportType 0) for the selected row, with values in the units chosen in the
        /// combos. It expects a selected row, a set m_re and a selection in every unit combo;
        /// SelectedItem is null otherwise.
        /// </summary>
        private ConstractReport GetStandartReport(int lang)
        {
            // Used only to turn the unit texts of the combos into GUIDs.
            MeasureConverter converter = new MeasureConverter();
            ConstractReport report = new ConstractReport();
            // The report refers to the first selected row. GetCurSel gives -1 with no selection,
            // and indexing m_list with it throws.
            HotExchanger exchanger = (HotExchanger)this.m_list[this.GetCurSel()];
            report.ReportType = 0;
            // Sub-item 1 is the solution text column written by FillListView.
            report.Solution = this.listView1.Items[this.GetCurSel()].SubItems[1].Text;
            string str = (lang == 0) ? "версия " : "version ";
            report.Version = str + VersionControl.HeatExchangerVersion.Version;
            report.FrameNumber = this.m_re.FrameIndex;
            report.PlaneCount = this.m_re.plates;
            // The flow direction flag is stored as 1 or 0.
            report.ForwardFlow = this.m_solver.ForwardFlow ? 1 : 0;
            report.IncludeFlanges = this.m_bFlanceInclude;
            report.plateThicknessIndex = this.m_solver.plateThicknessIndex;
            // For PTOType 0 the rating pairs the working and test pressure tables at the chosen
            // pressure index.
            if (exchanger.PTOType == 0)
            {
                // Exchangers of any non-zero PTOType always get the fixed "25/36" rating text.
                report.MaxPower = string.Format("{0}/{1}", KitConstant.KitMaxPower[this.m_solver.MaxPowerIndex], KitConstant.TestPressure[this.m_solver.MaxPowerIndex]);
            }
            else
            {
                report.MaxPower = "25/36";
            }
            report.PTOType = exchanger.PTOType;
            report.T1 = this.m_solver.T1;
            report.T2 = this.m_solver.T2;
            report.T3 = this.m_solver.T3;
            report.T4 = this.m_solver.T4;
            report.Ts = this.m_solver.Ts;
            // In the standard report DoubleTag is the raw SI DeltaAirP. GetAirReport converts it
            // to the SPUnit unit instead.
            report.DoubleTag = this.m_solver.DeltaAirP;
            // Media names are translated only for language 0. Other languages receive the solver's
            // names as they are.
            report.MediemHotName = (lang == 0) ? SolvotroOfflineForm.m_languageSwitcher.Translate("PhisicFeatureManager", this.m_solver.ShellHotName) : this.m_solver.ShellHotName;
            report.MediemColdName = (lang == 0) ? SolvotroOfflineForm.m_languageSwitcher.Translate("PhisicFeatureManager", this.m_solver.ShellColdName) : this.m_solver.ShellColdName;
            report.MaxPowerIndex = this.m_solver.MaxPowerIndex;
            report.LambdaIndex = this.lambdaIndex;
            // Language 0 takes the Russian-only text from the hidden txtCommonCopy; any other
            // language takes the UI-language text from txtCommon.
            report.CommonInfo = (lang == 0) ? this.txtCommonCopy.Text : this.txtCommon.Text;
            report.PlaneMaterial = m_plate_manager.GetName(this.lambdaIndex);
            report.WrapperMaterial = this.m_wrapperName;
            report.HeName = exchanger.Name;
            report.Weight = this.m_re.Weight;
            report.Price = this.m_re.Price;
            report.Proc = this.m_re.Proc;
            report.Configure = this.m_re.Configure;
            report.MaxT = this.m_nMaxT;
            // SourceDQ keeps only the integer part of dQ; DQ keeps the full value.
            report.SourceDQ = (int)this.m_solver.dQ;
            report.SearchStringIndex = this.m_solver.SearchProperty;
            report.ZFactor = this.m_solver.ZFactor;
            report.R = this.m_solver.Rolt;
            report.Speciality = m_PTOSpeciality.Index;
            report.DQ = this.m_solver.dQ;
            report.MediemHotIndex = this.m_solver.ShellHotIndex;
            report.MediemColdIndex = this.m_solver.ShellColdIndex;
            report.MediemHotProc = this.m_ShellHotProc;
            report.MediemColdProc = this.m_ShellColdProc;
            report.WrapperIndex = this.m_WrapperIndex;
            report.MaxTIndex = this.m_TmaxIndex;
            // This replaces the name assigned above, so the report carries the result of
            // CommonFunctions.GetMaterial.
            report.PlaneMaterial = CommonFunctions.GetMaterial(exchanger, this.lambdaIndex);
            report.Record = this.m_re;
            report.ID = this.m_sID;
            // The combo texts select the unit GUIDs. The values below are then converted from SI
            // into those units, so the save report follows the units on screen.
            report.GuidQ = converter.CastQMeasureStringToGuid(this.comboBox1.SelectedItem.ToString());
            report.GuidG = converter.CastGMeasureStringToGuid(this.comboG.SelectedItem.ToString());
            report.GuidDP = converter.CastRMeasureStringToGuid(this.combodPColdTotal.SelectedItem.ToString());
            report.Q = this.m_qMeasureMan.ConvertFromSiTo(this.m_solver.Q, report.GuidQ);
            report.G1 = this.m_gMeasureMan.ConvertFromSiTo(this.m_solver.G1, report.GuidG);
            report.G2 = this.m_gMeasureMan.ConvertFromSiTo(this.m_solver.G2, report.GuidG);
            // The source losses are the solver's allowed losses, not the losses computed for the
            // record.
            report.SourceDPHot = this.m_rMeasureMan.ConvertFromSiTo(this.m_solver.DeltaPHot, report.GuidDP);
            report.SourceDPCold = this.m_rMeasureMan.ConvertFromSiTo(this.m_solver.DeltaPCold, report.GuidDP);
            return report;
        }

        /// <summary>
        /// Save report for air (ReportType 6). ForwardFlow is forced to 0; Xin, Xout and DeltaAirP
        /// are added, the last converted to the SPUnit unit.
        /// </summary>
        private ConstractReport GetAirReport(int lang)
        {
            // Builds the same fields as GetStandartReport, plus the air-specific ones.
            MeasureConverter converter = new MeasureConverter();
            ConstractReport report = new ConstractReport();
            HotExchanger exchanger = (HotExchanger)this.m_list[this.GetCurSel()];
            report.ReportType = 6;
            report.Solution = this.listView1.Items[this.GetCurSel()].SubItems[1].Text;
            report.Version = ((lang == 0) ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.FrameNumber = this.m_re.FrameIndex;
            report.PlaneCount = this.m_re.plates;
            report.ForwardFlow = 0;
            report.IncludeFlanges = this.m_bFlanceInclude;
            report.plateThicknessIndex = this.m_solver.plateThicknessIndex;
            if (exchanger.PTOType == 0)
            {
                report.MaxPower = string.Format("{0}/{1}", KitConstant.KitMaxPower[this.m_solver.MaxPowerIndex], KitConstant.TestPressure[this.m_solver.MaxPowerIndex]);
            }
            else
            {
                report.MaxPower = "25/36";
            }
            report.PTOType = exchanger.PTOType;
            report.T1 = this.m_solver.T1;
            report.T2 = this.m_solver.T2;
            report.T3 = this.m_solver.T3;
            report.T4 = this.m_solver.T4;
            report.Ts = this.m_solver.Ts;
            report.MediemHotName = (lang == 0) ? SolvotroOfflineForm.m_languageSwitcher.Translate("PhisicFeatureManager", this.m_solver.ShellHotName) : this.m_solver.ShellHotName;
            report.MediemColdName = (lang == 0) ? SolvotroOfflineForm.m_languageSwitcher.Translate("PhisicFeatureManager", this.m_solver.ShellColdName) : this.m_solver.ShellColdName;
            report.MaxPowerIndex = this.m_solver.MaxPowerIndex;
            report.LambdaIndex = this.lambdaIndex;
            report.CommonInfo = (lang == 0) ? this.txtCommonCopy.Text : this.txtCommon.Text;
            // Unlike the standard report, PlaneMaterial keeps the plate manager's name here and is
            // not replaced by CommonFunctions.GetMaterial.
            report.PlaneMaterial = m_plate_manager.GetName(this.lambdaIndex);
            report.WrapperMaterial = this.m_wrapperName;
            report.HeName = exchanger.Name;
            report.Weight = this.m_re.Weight;
            report.Price = this.m_re.Price;
            report.Proc = this.m_re.Proc;
            report.Configure = this.m_re.Configure;
            report.MaxT = this.m_nMaxT;
            report.SourceDQ = (int)this.m_solver.dQ;
            report.SearchStringIndex = this.m_solver.SearchProperty;
            report.ZFactor = this.m_solver.ZFactor;
            report.R = this.m_solver.Rolt;
            // The inlet and outlet values Xin and Xout come straight from the solver with no unit
            // conversion.
            report.Xin = this.m_solver.Xin;
            report.Xout = this.m_solver.Xout;
            report.Speciality = m_PTOSpeciality.Index;
            report.DQ = this.m_solver.dQ;
            report.MediemHotIndex = this.m_solver.ShellHotIndex;
            report.MediemColdIndex = this.m_solver.ShellColdIndex;
            report.MediemHotProc = this.m_ShellHotProc;
            report.MediemColdProc = this.m_ShellColdProc;
            report.WrapperIndex = this.m_WrapperIndex;
            report.MaxTIndex = this.m_TmaxIndex;
            report.Record = this.m_re;
            report.ID = this.m_sID;
            report.GuidQ = converter.CastQMeasureStringToGuid(this.comboBox1.SelectedItem.ToString());
            report.GuidG = converter.CastGMeasureStringToGuid(this.comboG.SelectedItem.ToString());
            report.GuidDP = converter.CastRMeasureStringToGuid(this.combodPColdTotal.SelectedItem.ToString());
            // SPUnit must hold a unit text that CastSPMeasureStringToGuid understands, because the
            // DeltaAirP conversion below depends on it.
            report.GuidDeltaAirP = converter.CastSPMeasureStringToGuid(this.SPUnit);
            report.Q = this.m_qMeasureMan.ConvertFromSiTo(this.m_solver.Q, report.GuidQ);
            report.G1 = this.m_gMeasureMan.ConvertFromSiTo(this.m_solver.G1, report.GuidG);
            report.G2 = this.m_gMeasureMan.ConvertFromSiTo(this.m_solver.G2, report.GuidG);
            report.SourceDPHot = this.m_rMeasureMan.ConvertFromSiTo(this.m_solver.DeltaPHot, report.GuidDP);
            report.SourceDPCold = this.m_rMeasureMan.ConvertFromSiTo(this.m_solver.DeltaPCold, report.GuidDP);
            report.Ts = this.m_solver.Ts;
            report.DoubleTag = this.m_spMeasureMan.ConvertFromSiTo(this.m_solver.DeltaAirP, report.GuidDeltaAirP);
            return report;
        }

        /// <summary>
        /// Picks the builder by m_bAir. Both builders need a selected row and a set m_re.
        /// </summary>
        private ConstractReport GetSaveReport(int lang)
        {
            // Non-air solutions use the standard layout, report type 0.
            if (!this.m_bAir)
            {
                return this.GetStandartReport(lang);
            }
            return this.GetAirReport(lang);
        }

        /// <summary>
        /// Builds the printed report for the selected row in fixed units: Q in kcal/h, G in t/h,
        /// losses in meters of water. It switches m_PTOSpeciality.Language while building and
        /// always sets it back to 0 at the end, whatever it was before.
        /// </summary>
        private ConstractReport GetPrintReport(int language)
        {
            ConstractReport report = new ConstractReport();
            HotExchanger exchanger = (HotExchanger)this.m_list[this.GetCurSel()];
            string str;
            // The printed solution name is the exchanger name plus a rating suffix. For PTOType 0
            // that suffix is the solver's maximum pressure, and for other types it is a fixed
            // "25".
            if (exchanger.PTOType == 0)
            {
                str = exchanger.Name + "-";
                str = str + m_solver.GetMaxPower();
            }
            else
            {
                // For the ВДРУ tinkered type every "-" in the name becomes "№". Example: a name
                // "X-10" prints as "X№10-25".
                if (exchanger.TP.tinkeredType == TinkeredType.ВДРУ)
                {
                    str = exchanger.Name.Replace("-", "№") + "-";
                }
                else
                {
                    str = exchanger.Name + "-";
                }
                str = str + "25";
            }
            // The language is set before FullName is read, so the speciality name comes out in the
            // report language.
            m_PTOSpeciality.Language = language;
            report.PTOType = exchanger.PTOType;
            report.Solution = str;
            report.Version = ((language == 0) ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            report.FrameNumber = this.m_re.FrameIndex;
            report.PlaneCount = this.m_re.plates;
            report.FullSpeciality = m_PTOSpeciality.FullName;
            // The printed rating comes from GetMaxP with the form's design pressure, not from the
            // fixed "25/36" text used in the save reports.
            report.MaxPower = CommonFunctions.GetMaxP(exchanger, this.m_P);


            int np = m_re.plates;
            // A two-pass record prints 2n+1 plates. Example: 20 gives "41-".
            string line = String.Format("{0}-", m_re.x2 ? 2 * np + 1 : np);
            // The configuration after the plate count goes through ConvertChannelToXGM for the XGM
            // and XG names (PTOType 0), or for the Dorrevia-prefixed, Dorrevia brazed and XB names
            // (other types). Every other name keeps Configure as it is.
            if (exchanger.PTOType == 0)
            {
                if (m_xgmNames.IsIn(exchanger.Name) || m_xgNames.IsIn(exchanger.Name))
                {
                    line += KitConstant.ConvertChannelToXGM(m_re.Configure);
                }
                else
                {
                    line += m_re.Configure;
                }
            }
            else if (exchanger.Name.StartsWith(m_dorreviaNames.Prefix) || m_dorreviaBrazedNames.IsIn(exchanger.Name) || m_xbNames.IsIn(exchanger.Name))
            {
                line += KitConstant.ConvertChannelToXGM(m_re.Configure);
            }
            else
            {
                line += m_re.Configure;
            }

            // A mixed record appends its mix. XGM names add a space and the exchanger's
            // xgmMixSolution. All others append the record's Proc directly, without a separator.
            if (m_re.Mixed)
            {
                if (m_xgmNames.IsIn(exchanger.Name))
                {
                    line += " ";
                    line += exchanger.xgmMixSolution;
                }
                else line += m_re.Proc;
            }

            report.PlateComponent = line;
            int nc, dn;
            // dn receives the hot channel count and nc the cold one; both are replaced below for
            // two-pass records.
            KitConstant.GetN12(np - 1, out dn, out nc);
            // The assembling channel texts come from the record, not from the GetN12 split.
            report.ChannelColdComponent = m_re.assemblingColdChannels;
            report.ChannelHotComponent = m_re.assemblingHotChannels;

            // Converts watts to kcal/h (×0.86) and kg/s to t/h (×3.6). Example: 100000 W gives
            // 86000 kcal/h, and 2 kg/s gives 7.2 t/h.
            report.Q = this.m_solver.Q * 0.86;
            report.T1 = this.m_solver.T1;
            report.T2 = this.m_solver.T2;
            report.T3 = this.m_solver.T3;
            report.T4 = this.m_solver.T4;
            report.G1 = this.m_solver.G1 * 3.6;
            report.G2 = this.m_solver.G2 * 3.6;
            // For air, the hot medium is the Air part of the combined feature, and no mixture
            // percent is appended to its name.
            PrimaryFeature feature = m_bAir ? m_manager.GetCombineFeature(m_solver.ShellHotIndex).Air : m_manager.GetPrimaryFeature(this.m_solver.ShellHotIndex);
            PrimaryFeature feature2 = this.m_manager.GetPrimaryFeature(this.m_solver.ShellColdIndex);
            // Language 0 translates the Russian medium name. Other languages take the feature's
            // English name.
            string name = (language == 0) ? SolvotroOfflineForm.m_languageSwitcher.Translate("PhisicFeatureManager", feature.Name) : feature.EnglishName;
            if (!m_bAir)
            {
                if (feature.Mixed)
                {
                    // Example: a mixed hot medium with ProcHot 40 prints its name followed by " 40
                    // %".
                    name = name + string.Format(" {0} %", feature.ProcHot);
                }
            }
            report.MediemHotName = name;
            name = (language == 0) ? SolvotroOfflineForm.m_languageSwitcher.Translate("PhisicFeatureManager", feature2.Name) : feature2.EnglishName;
            if (feature2.Mixed)
            {
                name = name + string.Format(" {0} %", feature2.ProcCold);
            }
            report.MediemColdName = name;
            report.MaxPowerIndex = this.m_solver.MaxPowerIndex;
            report.LambdaIndex = this.lambdaIndex;
            // Same choice as in the save reports: the hidden Russian copy for language 0, the
            // visible text otherwise.
            if (language == 0)
            {
                report.CommonInfo = this.txtCommonCopy.Text;
            }
            else
            {
                report.CommonInfo = this.txtCommon.Text;
            }

            report.HeName = exchanger.Name;
            report.Weight = this.m_re.Weight;
            report.Price = this.m_re.Price;
            report.Proc = this.m_re.Proc;
            report.Configure = this.m_re.Configure;

            // The larger channel speed of the two plate kinds is printed against the port speed.
            // Replace forces a decimal point whatever the culture.
            double hot = Math.Max(m_re.WCHot, m_re.WCHot_TM);
            double polo_hot = m_re.WPHot;
            double cold = Math.Max(m_re.WCCold, m_re.WCCold_TM);
            double polo_cold = m_re.WPCold;
            report.SpeedHotString = GetDoubleFormat(hot, 2).Replace(',', '.') + " / " + GetDoubleFormat(polo_hot, 2).Replace(',', '.');
            report.SpeedColdString = GetDoubleFormat(cold, 2).Replace(',', '.') + " / " + GetDoubleFormat(polo_cold, 2).Replace(',', '.');
            // Every non-zero PTOType prints 200 here, while FillDataRow chooses 200 or 180 by name
            // prefix.
            report.MaxT = (exchanger.PTOType == 0) ? this.m_nMaxT : 200;
            report.SourceDQ = (int)this.m_solver.dQ;
            // Pa to meters of water: ×10/98067. Example: 49033.5 Pa gives 5.0.
            report.SourceDPHot = m_re.dPHot * 10.0 / 98067.0;
            report.SourceDPCold = m_re.dPCold * 10.0 / 98067.0;
            report.SearchStringIndex = this.m_SearchStringIndex;
            // The printed DQ is the record's OutDQ, while the save reports carry the solver's dQ.
            report.DQ = m_re.OutDQ;
            // Example: OutDQ 12.34 and R 5e-5 give "12.3 / 50.0". Replace keeps the decimal point
            // in cultures that use a comma.
            report.SDQ = GetDoubleFormat(m_re.OutDQ, 1).Replace(',', '.') + " / " + GetDoubleFormat(m_re.R * 1e6, 1).Replace(',', '.');
            report.MediemHotIndex = this.m_solver.ShellHotIndex;
            report.MediemColdIndex = this.m_solver.ShellColdIndex;
            report.MediemHotProc = this.m_ShellHotProc;
            report.MediemColdProc = this.m_ShellColdProc;
            report.WrapperIndex = this.m_WrapperIndex;
            report.MaxTIndex = this.m_TmaxIndex;
            // The printed coefficient is Ki in kcal/(m² h °C). Example: 5000 W/(m² K) gives
            // "4300".
            report.StringTag = GetDoubleFormat(m_re.Ki * 860.0 / 1000.0, 0);
            report.Square = m_re.Square;
            // GetDeltaP returns the plate thickness figure that is printed with a mm unit.
            double deltaP = m_solver.GetDeltaP(ref exchanger, m_plate_manager.GetName(this.lambdaIndex));
            string dPstring = deltaP.ToString() + ((language == 0) ? " мм" : " mm");
            // The material field of the printed report carries the plate thickness text in front
            // of the material name.
            report.PlaneMaterial = dPstring + "  " + CommonFunctions.GetMaterial(exchanger, this.lambdaIndex);
            // The gasket material depends on the exchanger name and configuration as well as on
            // the chosen wrapper name.
            report.WrapperMaterial = KitConstant.GetGasketMaterial(exchanger.Name, this.m_wrapperName, m_re.Configure);
            // The hot connection text is chosen by report language from the exchanger's Russian
            // and English strings.
            report.ConnectionHot = (language == 0) ? exchanger.connectionStringRu : exchanger.connectionStringEn;

            // This replaces the record weight set above with a freshly computed empty weight. A
            // two-pass record counts 2n+1 plates.
            report.Weight = exchanger.GetWeight(m_re.x2 ? 2 * np + 1 : np, m_plate_manager.GetName(this.lambdaIndex), this.m_wrapperName, this.m_solver.MaxPowerIndex, m_PTOSpeciality.Index, this.m_bFlanceInclude, this.m_flangeHot, this.m_flangeCold, this.dtPrices);

            // The frame length uses the record's pass, plate count and configuration, the same
            // arguments as the pictures below.
            report.FrameLength = exchanger.GetL(m_re.pass, this.m_solver.MaxPowerIndex, m_re.plates, m_re.Configure);
            // The plate count passed here is the record's n, without the 2n+1 expansion used for
            // the weight.
            report.MaxPlanes = this.m_solver.GetMaxPlanes(exchanger, np, this.m_solver.MaxPowerIndex, m_re.Configure);
            // Only air reports get saturation temperature, stream pressure and Xin/Xout. Other
            // reports leave these fields at their defaults.
            if (this.m_bAir)
            {
                report.Ts = this.m_solver.Ts;
                // DeltaAirP in Pa divided by 98067 gives kgf/cm².
                report.Ps = this.m_solver.DeltaAirP / 98067.0;
                report.Xin = this.m_solver.Xin;
                report.Xout = this.m_solver.Xout;
            }
            report.Record = this.m_re;

            // For a two-pass (x2) record, both sides get np-1 channels, replacing the GetN12 split
            // above. Example: np = 20 gives 19 hot and 19 cold channels.
            if (m_re.x2)
            {
                np--;
                nc = np;
                dn = np;
            }

            // Volumes are in liters with three digits. The record's own Volume is not used here.
            report.HotVolume = GetDoubleFormat(exchanger.ChannelVolumeHot * dn * 1000.0, 3);
            report.ColdVolume = GetDoubleFormat(exchanger.ChannelVolumeCold * nc * 1000.0, 3);
            this.m_PTOSpeciality.Language = 0;
            report.ID = this.m_sID;
            // XG and XB names use the right-hand drawing, with variant 2 + language % 2, so 2 or
            // 3.
            if (m_xgNames.IsIn(exchanger.Name) || m_xbNames.IsIn(exchanger.Name))
            {
                // The report picture is drawn at 260 by 320, independent of the size of
                // pictureBox4.
                report.Picture = this.m_phePicture.GetPTORightPicture(exchanger.Name, exchanger.GetL(m_re.pass, this.m_solver.MaxPowerIndex, m_re.plates, m_re.Configure), 260, 320, 2 + language % 2);
            }
            else
            {
                // Other names use the standard drawing, with the report language passed straight
                // through.
                report.Picture = this.m_phePicture.GetPTOPicture(exchanger.Name, exchanger.GetL(m_re.pass, this.m_solver.MaxPowerIndex, m_re.plates, m_re.Configure), 260, 320, language);
            }
            // The Bitmap constructor throws if the image file at ImagePath cannot be opened.
            report.PicturePTO = new Bitmap(System.IO.Path.GetFullPath(exchanger.ImagePath));
            // languageSwitcher.GetValue reads the global languageCode rather than an argument. The
            // code is therefore switched to the report language for one lookup and then restored,
            // so the UI keeps its language.
            if (exchanger.Comment != string.Empty)
            {
                //language выглядит здесь как аргумент, но получается, что все равно нужно сменить язык
                //временный обман для формирования правильного комментария
                int tlc = m_languageSwitcher.languageCode;
                m_languageSwitcher.languageCode = language;
                report.CommentText = m_languageSwitcher.GetValue(exchanger.Comment);
                m_languageSwitcher.languageCode = tlc;                
            }
            // Loads the length table for this exchanger from the XML resource, keeping only the
            // rows whose Pressure equals the solver's maximum pressure. Any failure gives an empty
            // table: a missing table for the name, or no matching rows, since CopyToDataTable
            // throws on an empty sequence.
            try
            {
                // Resources.Length holds the XML text of the length tables, one DataTable per
                // exchanger name.
                DataSet ds = new DataSet();
                ds.ReadXml(new StringReader(Resources.Length));
                // The filter compares the integer Pressure column with GetMaxPower(). Example:
                // with a maximum pressure of 16, only rows whose Pressure is 16 are kept.
                DataTable dtLength = (from order in ds.Tables[exchanger.Name].AsEnumerable()
                                      where order.Field<int>("Pressure") == m_solver.GetMaxPower()
                                      select order).CopyToDataTable();
                // Both branches produce a table named "Length", so the report always receives the
                // same table name.
                dtLength.TableName = "Length";
                report.DataLength = dtLength;                
            }
            catch
            {
                report.DataLength = new DataTable("Length");                
            }
            if (exchanger.Comment != string.Empty)
            {
                //language выглядит здесь как аргумент, но получается, что все равно нужно сменить язык
                //временный обман для формирования правильного комментария
                int tlc = m_languageSwitcher.languageCode;
                m_languageSwitcher.languageCode = language;
                report.CommentText = m_languageSwitcher.GetValue(exchanger.Comment);
                m_languageSwitcher.languageCode = tlc;
            }

            return report;
        }

        /// <summary>
        /// Maps the record's Configure to the index stored in m_SelectedHe.Configure. The mapping
        /// depends on how many plate kinds (Count) the catalog entry has: 1 always gives 0; 2 gives
        /// TM→0, TL→1, others→2, except D55 where every non-TM value gives 1; more kinds give 0..5
        /// by pairs.
        /// </summary>
        private void SetupSelectedHe(ref HotRecord re)
        {
            // With nothing selected, m_SelectedHe keeps its previous values.
            int index = this.GetCurSel();
            if (index >= 0)
            {
                HotExchanger exchanger = (HotExchanger)this.m_list[index];
                // Count is read from the solver's catalog entry found by name, not from the list
                // entry; SelHe stores that catalog index.
                int indexByName = this.m_solver.GetIndexByName(exchanger.Name);
                // SelHe is the index in the solver's catalog, which may differ from the row index
                // in m_list.
                this.m_SelectedHe.SelHe = indexByName;
                HotExchanger exchanger2 = this.m_solver.HotExchangerList[indexByName] as HotExchanger;
                this.m_SelectedHe.PlateMaterial = this.lambdaIndex;
                if (exchanger2.Count == 1)
                {
                    this.m_SelectedHe.Configure = 0;
                }
                else if (exchanger2.Count == 2)
                {
                    if (exchanger.Name == m_dorreviaNames.D55)
                    {
                        if (re.Configure == KitConstant.TM)
                        {
                            this.m_SelectedHe.Configure = 0;
                        }
                        else
                        {
                            this.m_SelectedHe.Configure = 1;
                        }
                    }
                    else if (re.Configure == KitConstant.TM)
                    {
                        this.m_SelectedHe.Configure = 0;
                    }
                    else if (re.Configure == KitConstant.TL)
                    {
                        this.m_SelectedHe.Configure = 1;
                    }
                    else
                    {
                        this.m_SelectedHe.Configure = 2;
                    }
                }
                else if ((re.Configure == KitConstant.TK) || (re.Configure == KitConstant.L))
                {
                    this.m_SelectedHe.Configure = 0;
                }
                else if ((re.Configure == KitConstant.TM) || (re.Configure == KitConstant.M))
                {
                    this.m_SelectedHe.Configure = 1;
                }
                else if ((re.Configure == KitConstant.TL) || (re.Configure == KitConstant.H))
                {
                    this.m_SelectedHe.Configure = 2;
                }
                else if ((re.Configure == KitConstant.TKTM) || (re.Configure == KitConstant.ML))
                {
                    this.m_SelectedHe.Configure = 3;
                }
                else if ((re.Configure == KitConstant.TMTL) || (re.Configure == KitConstant.HM))
                {
                    this.m_SelectedHe.Configure = 4;
                }
                else
                {
                    this.m_SelectedHe.Configure = 5;
                }
                int plates = re.plates;
                this.m_SelectedHe.PlaneCount = plates;
                // Non-XGM names get Percent. XGM names with Configure above 2 get the four hard
                // and soft channel counts instead. XGM names with Configure 0..2 leave both as
                // they were.
                if (!this.m_xgmNames.IsIn(exchanger.Name))
                {
                    double percent = 0.0;
                    if (exchanger2.Count == 2)
                    {
                        if (this.m_SelectedHe.Configure == 2)
                        {
                            // The percent is the share of one kind among plates-1 channels.
                            // Example: 41 plates with 10 TM channels gives 25. Configurations that
                            // are not mixed keep 0.
                            percent = (((double)re.ChannelCount_TM) / ((double)(plates - 1))) * 100.0;
                        }
                    }
                    else if ((this.m_SelectedHe.Configure == 3) || (this.m_SelectedHe.Configure == 5))
                    {
                        percent = (((double)re.ChannelCount_TM) / ((double)(plates - 1))) * 100.0;
                    }
                    else if (this.m_SelectedHe.Configure == 4)
                    {
                        // Configuration 4 takes ChannelsCount instead of ChannelCount_TM. Example:
                        // 41 plates with 30 channels gives 75.
                        percent = (((double)re.ChannelsCount) / ((double)(plates - 1))) * 100.0;
                    }
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // one. Example: 12.5 gives 12 and 13.5 gives 14.
                    this.m_SelectedHe.Percent = Convert.ToInt32(percent);
                }
                else if (this.m_SelectedHe.Configure > 2)
                {
                    int hardHot, softHot, hardCold, softCold;
                    HotExchanger.GetXgmMixSolution(re.ChannelCount_TM, re.ChannelsCount, out hardHot, out softHot, out hardCold, out softCold);
                    this.m_SelectedHe.hardHot = hardHot;
                    this.m_SelectedHe.softHot = softHot;
                    this.m_SelectedHe.hardCold = hardCold;
                    this.m_SelectedHe.softCold = softCold;
                }
                // Thickness comes from the solver, and the DN index from the list entry's
                // curIndexDns.
                this.m_SelectedHe.plateThickness = this.m_solver.plateThicknessIndex;
                this.m_SelectedHe.curDns = exchanger.curIndexDns;
            }
        }

        /// <summary>
        /// Shows the weight as "empty / filled". Filled adds the fluid: channels × density ×
        /// channel volume per side. Example: 20 channels × 1000 kg/m³ × 0.0005 m³ adds 10 kg. For
        /// air, the hot side uses the liquid density at 20 °C. The uncorrected filled weight is
        /// stored in the record.
        /// </summary>
        private void ComputeWeight()
        {
            // With no row selected, the weight field keeps its previous text.
            int index = this.GetCurSel();
            if (index >= 0)
            {
                HotExchanger exchanger = (HotExchanger)this.m_list[index];
                HotRecord re = exchanger.GetRecord(0);
                // The empty weight uses m_re.plates, the record set by the selection handler,
                // together with the selected list entry.
                double weight = exchanger.GetWeight(this.m_re.plates, m_plate_manager.GetName(this.lambdaIndex), this.m_wrapperName, this.m_solver.MaxPowerIndex, this.m_PTOSpeciality.Index, this.m_bFlanceInclude, this.m_flangeHot, this.m_flangeCold, this.m_dtPrice);
                int np, nc;
                // The plates-1 channels are split into hot and cold counts, the same split
                // FillListView uses for the volume.
                KitConstant.GetN12(this.m_re.plates - 1, out np, out nc);
                // The empty weight is shown as is, without CorrectWeight.
                string message = weight.ToString() + " / ";
                if (!this.m_bAir)
                {
                    // Fluid mass per side is channel count × density × channel volume. The
                    // densities come from the solver.
                    weight += (np * this.m_solver.RoHot * exchanger.ChannelVolumeHot) + ((nc * this.m_solver.RoCold) * exchanger.ChannelVolumeCold);
                }
                else
                {
                    PrimaryFeature liquid = this.m_manager.GetCombineFeature(this.m_solver.ShellHotIndex).Liquid;
                    weight += (np * liquid.Ro(20.0, 0)) * exchanger.ChannelVolumeHot + ((nc * this.m_solver.RoCold) * exchanger.ChannelVolumeCold);
                }
                // Only the displayed filled weight passes through CorrectWeight.
                message = message + ' ' + DigitalProcess.CorrectWeight(weight, (int)exchanger.PTOType) + ' ' + SolvotroOfflineForm.m_languageSwitcher.Translate("message", "кг");
                // The stored weight is the filled weight before CorrectWeight, so reports built
                // later read this value.
                re.Weight = weight;
                this.txtWeight.Text = message;
            }
        }

        /// <summary>
        /// The length depends on the pressure index and configuration; width and height are the
        /// catalog A and B.
        /// </summary>
        private void GetCommonSize(ref HotExchanger he, out int L, out int W, out int H, int pass, int N, string configure)
        {
            // The width and height are fixed per exchanger model. Only the length varies with the
            // set-up.
            HotFeatures features = he.Features;
            L = he.GetL(pass, this.m_solver.MaxPowerIndex, N, configure);
            W = features.A;
            H = features.B;
        }

        /// <summary>
        /// The caption is read from row m_curIndex, so that must already point at the shown
        /// exchanger.
        /// </summary>
        private void SetupPicture(ref HotExchanger he)
        {
            // XG and XB names use the right-hand drawing, chosen by the UI language code rather
            // than a report language.
            if (this.m_xgNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))
            {
                this.pictureBox4.Image = this.m_phePicture.GetPTORightPicture(he.Name, he.GetL(he.GetRecord(0).pass, this.m_solver.MaxPowerIndex, he.GetRecord(0).plates, he.GetRecord(0).Configure), this.pictureBox4.Width, this.pictureBox4.Height, 2 + SolvotroOfflineForm.m_languageSwitcher.languageCode % 2);
            }
            else
            {
                // The preview is sized to pictureBox4, and its length comes from record 0 of the
                // exchanger.
                this.pictureBox4.Image = this.m_phePicture.GetPTOPicture(he.Name, he.GetL(he.GetRecord(0).pass, this.m_solver.MaxPowerIndex, he.GetRecord(0).plates, he.GetRecord(0).Configure), this.pictureBox4.Width, this.pictureBox4.Height);
            }
            string message = this.listView1.Items[this.m_curIndex].SubItems[1].Text;
            // DrawFrame overlays the row's solution text on the image just assigned.
            this.DrawFrame(this.pictureBox4.Image, message);
        }

        /// <summary>
        /// Returns the first selected index, or -1. In CRM multi-select only the first selection
        /// counts here, and most callers use the result on m_list without checking for -1.
        /// </summary>
        private int GetCurSel()
        {
            // The collection is built over listView1, so it lists the same indexes as
            // listView1.SelectedIndices.
            System.Windows.Forms.ListView.SelectedIndexCollection indexs = new System.Windows.Forms.ListView.SelectedIndexCollection(this.listView1);
            if ((indexs != null) && (indexs.Count != 0))
            {
                return indexs[0];
            }
            return -1;
        }

        /// <summary>
        /// Fills one CRM row. Units: R1/R2 in meters of water, R1S/R2S in kPa, G in t/h, Q in
        /// kcal/h, RO in thousandths of kg/m³, C in kcal/(kg K), LA in kcal/(m h K).
        /// </summary>
        private void FillDataRow(DataRow dr, HotExchanger he, HotRecord rex)
        {
            // PassOn stores the two-pass flag of the record.
            dr[KitConstant.PassOn] = rex.x2;
            // Channel velocities are rounded to two digits, like the port velocities further down.
            dr["VelocityInChannelHot"] = Math.Round(he.solutionVelInChannelHot, 2);
            dr["VelocityInChannelCold"] = Math.Round(he.solutionVelInChannelCold, 2);
            dr["DnHot"] = he.crmDnHot; dr["DnCold"] = he.crmDnCold;
            // Flange GUIDs are written only for flanged connections (connection 2) of PTOType 0
            // with flanges included; XB70 names get a connection GUID instead.
            if (this.m_bFlanceInclude && (he.connection == 2) && (he.PTOType == 0))
            {
                // The hot and cold flange GUIDs come from the separate hot and cold flange
                // choices.
                Guid flangeGuid = he.GetFlangeGuid(this.m_solver.MaxPowerIndex, this.m_flangeHot, this.m_dtPrice, 0);
                dr["HotSideNipples"] = flangeGuid;
                Guid guid2 = he.GetFlangeGuid(this.m_solver.MaxPowerIndex, this.m_flangeCold, this.m_dtPrice, 0);
                dr["ColdSideNipples"] = guid2;
                Guid flangeWrapperGuid = he.GetFlangeWrapperGuid(this.m_solver.MaxPowerIndex, this.m_dtPrice);
                // Both flange gasket columns receive the same GUID.
                dr["FlangeBwnGasketHId"] = dr["FlangeBwnGasketCId"] = flangeWrapperGuid;
            }
            else if (this.m_xb70Caption.IsIn(he.Name))
            {
                // XB70 names write one connection GUID, taken from the hot flange, into both side
                // columns.
                Guid guid3 = he.GetFlangeGuid(this.m_solver.MaxPowerIndex, this.m_flangeHot, this.m_dtPrice, 0);
                dr["HotSideConnections"] = dr["ColdSideConnections"] = guid3;
            }
            // R1 is the total computed hot loss, port plus channel. Example: 49033.5 Pa gives 5.0
            // m of water.
            dr["R1"] = (rex.dPpHot + rex.dPcHot) * 10.0 / 98067.0;
            dr["R2"] = (rex.dPpCold + rex.dPcCold) * 10.0 / 98067.0;
            // R1S and R2S are the solver's allowed losses in kPa. Example: 30000 Pa gives 30.
            dr["R1S"] = this.m_solver.DeltaPHot / 1000.0;
            dr["R2S"] = this.m_solver.DeltaPCold / 1000.0;
            // XX is the solver's dQ and X the record's OutDQ.
            dr["XX"] = this.m_solver.dQ;
            dr["X"] = rex.OutDQ;
            dr["PTOType"] = he.crmPtoType;
            dr["UsePTOSize"] = he.crmName;
            double deltaP = this.m_solver.GetDeltaP(ref he, m_plate_manager.GetName(this.lambdaIndex));
            // The CRM thickness value is derived from the same GetDeltaP figure the reports print
            // with mm.
            dr["PlateThickness"] = CommonFunctions.GetDeltaForCRM(deltaP);
            // Ki and Kc are converted to kcal/(m² h °C) with 0.86. Example: 5000 gives 4300.
            dr["HeatTransfetFactor"] = (rex.Ki * 860.0) / 1000.0;
            dr["CalcTransferRate"] = (rex.Kc * 860.0) / 1000.0;
            dr["PlateMaterialId"] = CommonFunctions.GetMaterial(he, this.lambdaIndex);
            dr["GasketMaterialId"] = KitConstant.GetGasketMaterial(he.Name, this.m_wrapperName, rex.Configure);
            if (!this.m_bAir)
            {
                dr["T1"] = this.m_solver.T1;
                dr["T2"] = this.m_solver.T2;
                dr["T3"] = this.m_solver.T3;
                dr["T4"] = this.m_solver.T4;
                // Non-air rows write 0 for the saturation and stream pressure columns, and compute
                // LMTD from the four set temperatures. Air rows take T2, TsOUT and dT from the
                // record.
                dr[c_TS] = 0;
                dr[c_PS] = 0;
                // LMTD is rounded to one decimal. Air rows take the record's dT instead.
                dr["LMTD"] = Math.Round(Temperature.GetDeltaT(this.m_solver.T1, this.m_solver.T2, this.m_solver.T3, this.m_solver.T4, false), 1);
            }
            else
            {
                dr["T1"] = this.m_solver.T1;
                dr["T2"] = rex.T2;
                dr["T3"] = this.m_solver.T3;
                dr["T4"] = this.m_solver.T4;
                dr[c_TS] = rex.TsOUT;
                // DeltaAirP in Pa divided by 98067 gives kgf/cm². Example: 98067 Pa gives 1.
                double steamPressure = this.m_solver.DeltaAirP / 98067.0;
                dr[c_PS] = steamPressure;
                dr["LMTD"] = rex.dT;
            }
            // G goes from kg/s to t/h and Q from W to kcal/h. Example: 2 kg/s gives 7.2, and
            // 100000 W gives 86000.
            dr["G1"] = this.m_solver.G1 * 3.6;
            dr["G2"] = this.m_solver.G2 * 3.6;
            dr["Q"] = this.m_solver.Q * 0.86;
            int maxT = 0;
            if (he.PTOType == 0)
            {
                // For PTOType 0 the design pressure and the test pressure for the chosen pressure
                // index are written.
                dr["P"] = this.m_P;
                dr["TestPressure"] = KitConstant.TestPressure[this.m_solver.MaxPowerIndex];
            }
            else
            {
                // Non-zero types get fixed values, the same pair as the "25/36" text in the
                // reports.
                dr["P"] = 0x19;
                dr["TestPressure"] = 0x24;
            }
            if (he.PTOType == 0)
            {
                maxT = this.m_nMaxT;
            }
            else
            {
                // Non-zero types read 200 when the name starts with the tinkered prefix and 180
                // otherwise.
                maxT = he.Name.StartsWith(m_tinkeredNames.Prefix) ? 200 : 180;                
            }
            dr["T"] = maxT;
            dr["MaxWorkTemp"] = maxT;
            dr["FrameType"] = he.FrameType;
            int plates;
            // The chained assignment writes the plate count and keeps it in plates for the percent
            // and volume code below.
            dr["PlatesNum"] = plates = rex.plates;
            // A non-mixed row writes ChannelType, converted for the XGM and XG names (PTOType 0)
            // or for the Dorrevia brazed and XB names (other types).
            if (!rex.Mixed)
            {
                if (he.PTOType == 0)
                {
                    if (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name))
                    {
                        dr["Arrangement"] = KitConstant.ConvertChannelToXGM(rex.ChannelType.ToString());
                    }
                    else
                    {
                        dr["Arrangement"] = rex.ChannelType.ToString();
                    }
                }
                else if (m_dorreviaBrazedNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))
                {
                    dr["Arrangement"] = KitConstant.ConvertChannelToXGM(rex.ChannelType.ToString());
                }
                else
                {
                    dr["Arrangement"] = rex.ChannelType.ToString();
                }
            }
            else
            {

                // For a mixed arrangement the percent is the share of channels of one plate kind
                // among the plates-1 channels. For XGM with TL the complement is taken. Example:
                // 41 plates and ChannelCount_TM 10 give 10/40*100 = 25, or 75 for XGM. The value
                // is clamped to 1..99, so a mixed arrangement never reads as all of one kind.
                dr["Arrangement"] = rex.Configure;
                double percent;
                if (rex.ChannelType1 == Channel.TL)
                {
                    percent = (((double)rex.ChannelCount_TM) / ((double)(plates - 1))) * 100.0;
                    if (m_xgmNames.IsIn(he.Name)) percent = 100.0 - percent;
                }
                else
                {
                    percent = (((double)rex.ChannelsCount) / ((double)(plates - 1))) * 100.0;
                }
                // Rounding comes before clamping. Example: 0.4 rounds to 0 and is stored as 1, and
                // 99.6 rounds to 100 and is stored as 99.
                int wholePercent = Convert.ToInt32(percent);
                if (wholePercent < 1)
                {
                    wholePercent = 1;
                }
                if (wholePercent > 99)
                {
                    wholePercent = 99;
                }
                dr["Percent"] = wholePercent;
            }
            // Both surface columns receive the same record Square.
            dr["HeatExchangeSurface"] = rex.Square;
            dr["EffectiveSurface"] = rex.Square;
            // NetWeight is the empty weight for the record's plate count, without fluid and
            // without CorrectWeight.
            dr["NetWeight"] = he.GetWeight(rex.plates, m_plate_manager.GetName(this.lambdaIndex), this.m_wrapperName, this.m_solver.MaxPowerIndex, this.m_PTOSpeciality.Index, this.m_bFlanceInclude, this.m_flangeHot, this.m_flangeCold, this.m_dtPrice);
            dr["VelocityInPortHot"] = Math.Round(rex.WPHot, 2);
            dr["VelocityInPortCold"] = Math.Round(rex.WPCold, 2);
            int length, width, height;
            // The frame length column repeats the length from GetCommonSize.
            this.GetCommonSize(ref he, out length, out width, out height, rex.pass, rex.plates, rex.Configure);
            dr["ptoLength"] = length;
            dr["ptoWidth"] = width;
            dr["ptoHeight"] = height;
            dr["FrameLength"] = length;
            // The maximum plate count uses 2n+1 plates for two-pass records, as the selection
            // handler does.
            dr["MaxPlateCount"] = this.m_solver.GetMaxPlanes(he, rex.x2 ? 2 * plates + 1 : plates, this.m_solver.MaxPowerIndex, rex.Configure);
            // Densities are stored in thousandths. Example: 998 kg/m³ gives 0.998.
            dr["RO1"] = this.m_solver.RoHot / 1000.0;
            dr["RO2"] = this.m_solver.RoCold / 1000.0;
            // Cp in J/(kg K) goes to kcal/(kg K). Example: 4187 gives 1.0.
            dr["C1"] = (this.m_solver.CpHot / 1000.0) / 4.187;
            dr["C2"] = (this.m_solver.CpCold / 1000.0) / 4.187;
            // Thermal conductivity goes from W/(m K) to kcal/(m h K) with 0.86. Example: 0.6 gives
            // 0.516.
            dr["LA1"] = (this.m_solver.LambdaHot * 860.0) / 1000.0;
            dr["LA2"] = (this.m_solver.LambdaCold * 860.0) / 1000.0;
            // The record's single fouling factor R is written for both sides.
            dr["PollutionFactorHot"] = rex.R;
            dr["PollutionFactorCold"] = rex.R;
            // Kinematic viscosity × density × 1000 is the dynamic viscosity in mPa·s. Example:
            // 1e-6 m²/s at 1000 kg/m³ gives 1.0.
            dr["AverageM1"] = (this.m_solver.VfHot * this.m_solver.RoHot) * 1000.0;
            dr["AverageM2"] = (this.m_solver.VfCold * this.m_solver.RoCold) * 1000.0;
            // The wall-temperature viscosities use the same scaling with the Vw values.
            dr["WallM3"] = (this.m_solver.VwHot * this.m_solver.RoHot) * 1000.0;
            dr["WallM4"] = (this.m_solver.VwCold * this.m_solver.RoCold) * 1000.0;
            int np, nc;
            // For a two-pass record the split covers all plates, not plates-1; the result feeds
            // the side volumes below.
            KitConstant.GetN12(rex.x2 ? plates : (plates - 1), out np, out nc);
            // The assembling channel texts come from the record, as in the print report.
            dr["AssemblingHotChanels"] = rex.assemblingHotChannels;
            dr["AssemblingColdChanels"] = rex.assemblingColdChannels;
            // Hot medium: index 0 gets one of two fixed GUIDs chosen by m_bAir. An index below
            // PrioryCount uses the catalog GUID, plus the percent for mixtures. A higher index
            // inside the catalog sends its name, and an index beyond the catalog sends the
            // solver's name. The cold side has no special case for index 0.
            if (this.m_solver.ShellHotIndex < this.m_manager.Count)
            {
                if (this.m_solver.ShellHotIndex == 0)
                {
                    dr["EnvironmentHotId"] = this.m_bAir ? new Guid("B2A126B9-1B75-4840-9232-EDD7D3C297CB") : new Guid("254FD4A4-7657-4075-BF51-911053B2B4B9");                    
                }
                else if (this.m_solver.ShellHotIndex < this.m_manager.PrioryCount)
                {
                    dr["EnvironmentHotId"] = this.m_manager[this.m_solver.ShellHotIndex].guid;
                    if (this.m_manager[this.m_solver.ShellHotIndex].Mixed)
                    {
                        dr["PercentHot"] = this.m_ShellHotProc;
                    }
                }
                else
                {
                    dr["CustomMediaHot"] = this.m_manager[this.m_solver.ShellHotIndex].Name;
                }
            }
            else
            {
                dr["CustomMediaHot"] = this.m_solver.ShellHotName;
            }
            // An index beyond the manager's Count writes the solver's cold medium name as a custom
            // medium.
            if (this.m_solver.ShellColdIndex < this.m_manager.Count)
            {
                if (this.m_solver.ShellColdIndex < this.m_manager.PrioryCount)
                {
                    dr["EnvironmentColdId"] = this.m_manager[this.m_solver.ShellColdIndex].guid;
                    if (this.m_manager[this.m_solver.ShellColdIndex].Mixed)
                    {
                        dr["PercentCold"] = this.m_ShellColdProc;
                    }
                }
                else
                {
                    dr["CustomMediaCold"] = this.m_manager[this.m_solver.ShellColdIndex].Name;
                }
            }
            else
            {
                dr["CustomMediaCold"] = this.m_solver.ShellColdName;
            }
            // liquidVolume is the total FillListView stored in the record. The two side volumes
            // come from the GetN12 split above.
            dr["liquidVolume"] = rex.Volume;
            dr["liquidVolumeHot"] = (he.ChannelVolumeHot * np) * 1000.0;
            dr["liquidVolumeCold"] = (he.ChannelVolumeCold * nc) * 1000.0;
        }

        /// <summary>
        /// Sets the common texts first and then the form caption. In CRM mode Form9_Load later
        /// appends the version to this caption.
        /// </summary>
        private void StartLanguageSwitcher()
        {
            this.StartLanguageCommon();
            this.Text = SolvotroOfflineForm.m_languageSwitcher.GetValue("Form9_caption");    
        }

        /// <summary>
        /// The solver is rebuilt through CreateFrom, but m_list is the same ArrayList object as
        /// solver.Solution. The sorting and RemoveRange in TrimSolution therefore change the
        /// solver's list as well. This must be called before Load or UpdateSolution, which both
        /// read m_solver and m_list.
        /// </summary>
        public void SetSolver(Solver_Base solver)
        {
            this.m_solver = GalsaVan.Solver.CreateFrom(solver);
            this.m_list = solver.Solution;
        }

        /// <summary>
        /// Re-trims and refills the list for a new solution. m_bForward is reset first because
        /// SortSolution flips it before sorting, so the price sort inside TrimSolution always ends
        /// up in the same direction. m_bBlockEvent keeps the unit combos quiet while the rows are
        /// rebuilt, but listView1_SelectedIndexChanged does not check it and still fills the
        /// details for row 0.
        /// </summary>
        public void UpdateSolution()
        {
            // Blocked while the list is rebuilt, so the combo handlers that check the flag do
            // nothing.
            this.m_bBlockEvent = true;
            this.m_bForward = false;
            this.TrimSolution();
            this.FillListView();
            this.m_bBlockEvent = false;
            // Setting SelectedIndex raises SelectedIndexChanged only when the index actually
            // changes, so an unchanged comboK keeps the text written for row 0.
            this.comboK.SelectedIndex = 1;
            // comboG's handler ignores the blocking flag and already writes the flows. The branch
            // below then writes the same texts again.
            this.comboG.SelectedIndex = this.m_Units.Gindex;
            // The branch order assumes the G units come as kg/s, t/h, kg/h.
            if (this.comboG.SelectedIndex == 0)
            {
                this.txtG11.Text = GetDoubleFormat(this.m_solver.G1, 2);
                this.txtG22.Text = GetDoubleFormat(this.m_solver.G2, 2);
            }
            else if (this.comboG.SelectedIndex == 1)
            {
                this.txtG11.Text = GetDoubleFormat(this.m_solver.G1 * 3.6, 2);
                this.txtG22.Text = GetDoubleFormat(this.m_solver.G2 * 3.6, 2);
            }
            else
            {
                this.txtG11.Text = GetDoubleFormat(this.m_solver.G1 * 3600.0, 2);
                this.txtG22.Text = GetDoubleFormat(this.m_solver.G2 * 3600.0, 2);
            }
            // For air the hot temperature line stays as the selection handler wrote it, T1 -> the
            // record's T2.
            if (!this.m_bAir) this.txtTHot.Text = GetDoubleFormat(this.m_solver.T1, 1) + " -> " + GetDoubleFormat(this.m_solver.T2, 1);
            // The cold side is written T4 <- T3, so both lines read in the direction of flow.
            this.txtTCold.Text = GetDoubleFormat(this.m_solver.T4, 1) + " <- " + GetDoubleFormat(this.m_solver.T3, 1);
            this.txtShellHot.Text = this.m_solver.ShellHotName;
            this.txtShellCold.Text = this.m_solver.ShellColdName;
            // As with comboK, these handlers run only if the index changes. Otherwise the dP and Q
            // texts keep the values written for row 0.
            this.combodPColdTotal.SelectedIndex = this.m_Units.Pindex;
            this.comboBox1.SelectedIndex = this.m_Units.Qindex;
            this.txtWrapper.Text = this.m_wrapperName;
        }

        /// <summary>
        /// The designer code runs first. The two helper objects exist before any property setter or
        /// Form9_Load touches them.
        /// </summary>
        public Form9()
        {
            InitializeComponent();
            this.m_SelectedHe = new SelectedHe();
            this.m_Units = new MesearingUnits();
        }

        public double P { get { return m_P; } set { m_P = value; } }
        /// <summary>
        /// Must be set before the form loads, because Form9_Load uses it to show or hide the Ts
        /// fields and to choose the temperature lines.
        /// </summary>
        public bool Air { get { return m_bAir; } set { m_bAir = value; } }
        /// <summary>
        /// Replacing the object changes the unit indexes Form9_Load and UpdateSolution apply. A
        /// default instance selects index 0 for all three.
        /// </summary>
        internal MesearingUnits MyUnits { get { return m_Units; } set { m_Units = value; } }
        public int WrapperIndex { get { return m_WrapperIndex; } set { m_WrapperIndex = value; } }
        public int ShellHotProc { get { return m_ShellHotProc; } set { m_ShellHotProc = value; } }
        public int ShellColdProc { get { return m_ShellColdProc; } set { m_ShellColdProc = value; } }
        public int TmaxIndex { get { return m_TmaxIndex; } set { m_TmaxIndex = value; } }
        public int SearchStringIndex { get { return m_SearchStringIndex; } set { m_SearchStringIndex = value; } }
        public int MaxT { get { return m_nMaxT; } set { m_nMaxT = value; } }
        public string WrapperName
        {
            get { return m_wrapperName; }
            set { m_wrapperName = value; }
        }

        /// <summary>
        /// Fills the medium, Q and flow fields from the solver at the moment of the call.
        /// </summary>
        internal SelectedHe GetSelectedHe()
        {
            // The medium, percent, Q, flow and flange fields are copied at call time. The
            // configuration fields come from the last SetupSelectedHe.
            m_SelectedHe.ShellHot = m_solver.ShellHotIndex;
            m_SelectedHe.ShellCold = m_solver.ShellColdIndex;
            m_SelectedHe.PercentHot = m_ShellHotProc;
            m_SelectedHe.PercentCold = m_ShellColdProc;
            m_SelectedHe.Q = m_solver.Q;
            m_SelectedHe.ForwardFlow = m_solver.ForwardFlow ? 1 : 0;
            m_SelectedHe.FlanceInclude = m_bFlanceInclude;
            return m_SelectedHe;
        }

        /// <summary>
        /// The order matters here. CreateListView must run before FillListView, because the rows
        /// carry seven sub-items. The unit combos are filled only after FillListView, so while the
        /// first row is being shown they are still empty. The SelectedIndex assignments at the end
        /// then rewrite Q, G and the pressure fields in the user's units.
        /// </summary>
        private void Form9_Load(object sender, EventArgs e)
        {
            // Multi-select is on only in CRM mode, so several solutions can be exported in one go.
            this.listView1.MultiSelect = CRM;
            // The speciality index is captured once at load. GetPrintReport reads m_PTOSpeciality
            // directly and does not use this copy.
            this.m_SelectedHe.Speciality = m_PTOSpeciality.Index;
            // Properties are shown in SI with two digits. Viscosity gets seven digits below.
            this.txtHotRo.Text = GetDoubleFormat(this.m_solver.RoHot, 2);
            this.txtHotCp.Text = GetDoubleFormat(this.m_solver.CpHot, 2);
            this.txtHotL.Text = GetDoubleFormat(this.m_solver.LambdaHot, 2);
            // Kinematic viscosity times density gives the dynamic viscosity shown against the Pa*s
            // label, with 7 digits because the values are small.
            this.txtHotVf.Text = GetDoubleFormat(this.m_solver.VfHot * this.m_solver.RoHot, 7);
            this.txtColdRo.Text = GetDoubleFormat(this.m_solver.RoCold, 2);
            this.txtColdCp.Text = GetDoubleFormat(this.m_solver.CpCold, 2);
            this.txtColdL.Text = GetDoubleFormat(this.m_solver.LambdaCold, 2);
            this.txtColdVf.Text = GetDoubleFormat(this.m_solver.VfCold * this.m_solver.RoCold, 7);
            CreateListView();
            // The Ts label and value are visible only in air mode. The selection handler fills
            // txtTs.
            this.textBox7.Visible = m_bAir;
            this.txtTs.Visible = m_bAir;            
            // Non-air temperatures are fixed by the solver. Air temperatures depend on the record
            // and are written on each selection.
            if (!this.m_bAir)
            {
                this.txtTHot.Text = GetDoubleFormat(this.m_solver.T1, 1) + " -> " + GetDoubleFormat(this.m_solver.T2, 1);
                this.txtTCold.Text = GetDoubleFormat(this.m_solver.T4, 1) + " <- " + GetDoubleFormat(this.m_solver.T3, 1);
            }
            // Events stay blocked while the language switches and the list is trimmed, so combo
            // changes do not format fields before a record exists.
            this.m_bBlockEvent = true;
            this.StartLanguageSwitcher();

            if (CRM)
            {
                // In CRM mode the action button is labelled "CRM" and the catalog link is hidden.
                this.button4.Text = "CRM";
                this.catalogRedirectLinkLabel.Visible = false;
                // The version is appended after StartLanguageSwitcher has set the translated
                // caption.
                this.Text = this.Text + " v. " + VersionControl.HeatExchangerVersion.Version;
            }
            else
            {
                // Outside CRM mode, printing and export are open only to authorized users.
                this.button4.Enabled = this.m_bAutorized;
            }
            // The list is priced and cut before the rows exist. FillListView below shows the
            // result.
            this.TrimSolution();
            // comboK gets W/(m² K) at index 0 and kcal at index 1, the order its handler expects.
            // Index 1 is selected while still blocked.
            this.comboK.Items.Add(SolvotroOfflineForm.m_languageSwitcher.Translate("Form9", "Вт / (м2 К)"));
            this.comboK.Items.Add(SolvotroOfflineForm.m_languageSwitcher.Translate("Form9", "ккал / (м2 ч С)"));
            this.comboK.SelectedIndex = 1;
            // Unblocked before FillListView, so the selection of row 0 fills every detail field.
            this.m_bBlockEvent = false;
            this.FillListView();
            // comboG gets its items only now. Setting its index runs its handler, which writes the
            // flows in the user's unit.
            this.comboG.Items.AddRange(m_gMeasureMan.items);
            this.comboG.SelectedIndex = this.m_Units.Gindex;
            this.txtShellHot.Text = this.m_solver.ShellHotName;
            this.txtShellCold.Text = this.m_solver.ShellColdName;
            this.combodPColdTotal.Items.AddRange(m_rMeasureMan.items);
            // While row 0 was shown this combo was empty, so its index was -1 and the selection
            // handler used its last branch. This assignment rewrites the losses in the chosen
            // unit, provided m_re has been set.
            this.combodPColdTotal.SelectedIndex = this.m_Units.Pindex;
            this.comboBox1.Items.AddRange(m_qMeasureMan.items);
            // The same applies to Q. The first selection wrote Gcal/h through the last branch of
            // SetupTextQ, and changing the index from -1 always raises the event.
            this.comboBox1.SelectedIndex = this.m_Units.Qindex;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.m_bBlockEvent)
            {
                // Blocked while rows are rebuilt. Otherwise it rewrites Q from the solver in the
                // new unit.
                this.SetupTextQ();
            }
        }

        /// <summary>
        /// Shows the required and calculated coefficients, Ki and Kc. Index 0 is W/(m² K); any
        /// other index multiplies by 0.86 for kcal/(m² h °C). Example: 5000 gives 4300.
        /// </summary>
        private void comboK_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a selected record there are no Ki and Kc to show.
            if (!this.m_bBlockEvent && (this.m_re != null))
            {
                if (this.comboK.SelectedIndex == 0)
                {
                    this.txtK.Text = GetDoubleFormat(this.m_re.Ki, 0) + " / " + GetDoubleFormat(this.m_re.Kc, 0);
                }
                else
                {
                    this.txtK.Text = GetDoubleFormat(this.m_re.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(this.m_re.Kc * 860.0 / 1000.0, 0);
                }
            }
        }

        /// <summary>
        /// G is kept in kg/s. Index 1 multiplies by 3.6 for t/h and index 2 by 3600 for kg/h.
        /// Example: 2 kg/s gives 7.2 t/h or 7200 kg/h. Unlike the other combos, this handler
        /// ignores m_bBlockEvent.
        /// </summary>
        private void comboG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs from Form9_Load and UpdateSolution as soon as the index is set, since no
            // blocking flag is checked here.
            if (this.comboG.SelectedIndex == 0)
            {
                this.txtG11.Text = GetDoubleFormat(this.m_solver.G1, 2);
                this.txtG22.Text = GetDoubleFormat(this.m_solver.G2, 2);
            }
            else if (this.comboG.SelectedIndex == 1)
            {
                this.txtG11.Text = GetDoubleFormat(this.m_solver.G1 * 3.6, 2);
                this.txtG22.Text = GetDoubleFormat(this.m_solver.G2 * 3.6, 2);
            }
            else
            {
                this.txtG11.Text = GetDoubleFormat(this.m_solver.G1 * 3600.0, 2);
                this.txtG22.Text = GetDoubleFormat(this.m_solver.G2 * 3600.0, 2);
            }
        }

        /// <summary>
        /// Total pressure loss is port plus channel; the second figure is the port part alone.
        /// Index 0 is kPa, 1 is meters of water (×10/98067) and 2 is kgf/cm² (/98067). Example:
        /// 30000 Pa shows 30.000, 3.06 or 0.3059. Nothing happens until a row has set m_re.
        /// </summary>
        private void combodPColdTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the pressure branch of listView1_SelectedIndexChanged, so both give
            // identical text for the same index.
            if (!this.m_bBlockEvent && (this.m_re != null))
            {
                if (this.combodPColdTotal.SelectedIndex == 0)
                {
                    this.txtdPHot.Text = GetDoubleFormat((this.m_re.dPpHot + this.m_re.dPcHot) / 1000.0, 3) + " / " + GetDoubleFormat(this.m_re.dPpHot / 1000.0, 3);
                    this.txtdPCold.Text = GetDoubleFormat((this.m_re.dPpCold + this.m_re.dPcCold) / 1000.0, 3) + " / " + GetDoubleFormat(this.m_re.dPpCold / 1000.0, 3);
                }
                else if (this.combodPColdTotal.SelectedIndex == 1)
                {
                    this.txtdPHot.Text = GetDoubleFormat((this.m_re.dPpHot + this.m_re.dPcHot) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat((this.m_re.dPpHot) * 10.0 / 98067.0, 2);
                    this.txtdPCold.Text = GetDoubleFormat((this.m_re.dPpCold + this.m_re.dPcCold) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat((this.m_re.dPpCold) * 10.0 / 98067.0, 2);
                }
                else
                {
                    this.txtdPHot.Text = GetDoubleFormat((this.m_re.dPpHot + this.m_re.dPcHot) / 98067.0, 4) + " / " + GetDoubleFormat((this.m_re.dPpHot / 98067.0), 4);
                    this.txtdPCold.Text = GetDoubleFormat((this.m_re.dPpCold + this.m_re.dPcCold) / 98067.0, 4) + " / " + GetDoubleFormat((this.m_re.dPpCold / 98067.0), 4);
                }
            }
        }

        /// <summary>
        /// With no record selected, nothing happens. Outside CRM mode it builds Russian and English
        /// save and print reports and opens Form13. In CRM mode it asks for confirmation, exports
        /// the selected rows, then closes the form even if no row was added.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // With no record, for example an empty list, the click does nothing in either mode.
            if (this.m_re != null)
            {
                if (!this.m_bCRM)
                {
                    // In CRM mode no selection check is made here; the export branch checks the
                    // selection itself.
                    if (this.GetCurSel() < 0) return;
                    HotExchanger he = (HotExchanger)this.m_list[this.GetCurSel()];
                    Form13 form = new Form13();
                    // XG and XB names are flagged for Form13 with IsOnlyDorreviaForm.
                    form.IsOnlyDorreviaForm = m_xgNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name);
                    form.Air = this.m_bAir;
                    // All four reports are built before the dialog opens, each for the same
                    // selected row.
                    form.SaveReport = this.GetSaveReport(0);
                    form.SaveReport_en = this.GetSaveReport(1);
                    form.PrintReport = this.GetPrintReport(0);
                    form.PrintReport_en = this.GetPrintReport(1);
                    form.ShowDialog();
                    // Disposed right after the modal dialog closes. The reports stay referenced by
                    // this form only through these locals.
                    form.Dispose();
                }
                else
                {
                    // The question and caption are translated. Answering No leaves the form open.
                    DialogResult result = MessageBox.Show(SolvotroOfflineForm.m_languageSwitcher.Translate("message", "Экспортировать решение в БД?"), SolvotroOfflineForm.m_languageSwitcher.GetValue("CompanyName"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        System.Windows.Forms.ListView.SelectedIndexCollection indexs = new System.Windows.Forms.ListView.SelectedIndexCollection(this.listView1);
                        if ((indexs == null) || (indexs.Count == 0))
                        {
                            // This warning text is not passed through the language switcher.
                            MessageBox.Show("Ни одно решение не выделено для экспорта в CRM.", SolvotroOfflineForm.m_languageSwitcher.GetValue("CompanyName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // A new empty CRM table is created for each export.
                            DataTable dt = DbTable.CreateCrmTable();
                            // Rows are added in the order of the selected index collection.
                            foreach (int i in indexs)
                            {
                                // Each exported row is built from record 0 of its exchanger.
                                if (i >= 0)
                                {
                                    // Rows.Add() with no values appends a row with default column
                                    // values and returns it for FillDataRow to fill.
                                    DataRow dr = dt.Rows.Add();
                                    HotExchanger he = this.m_list[i] as HotExchanger;
                                    HotRecord rex = he.GetRecord(0);
                                    this.FillDataRow(dr, he, rex);
                                }
                            }
                            if (dt.Rows.Count > 0)
                            {
                                this.RaiseExportSolutionTable(dt);
                            }
                            // Closing raises FormClosed and so OnMeClosed, after the export event.
                            this.Close();
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Closing this way still raises OnMeClosed through Form9_FormClosed.
            this.Close();
        }

        private void Form9_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Forwards the close to subscribers of OnMeClosed.
            this.RaiseCloseEvent();
        }

        /// <summary>
        /// A change that leaves nothing selected is ignored; this happens in between two
        /// selections. m_curIndex is clamped because the list may have been rebuilt shorter. m_re
        /// must be set before SetupSelectedHe and ComputeWeight, and m_curIndex before
        /// SetupPicture, which reads the caption from that row.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.GetCurSel();
            if (index >= 0)
            {
                // Blocked so that combo events raised while the details change do not write their
                // own texts.
                this.m_bBlockEvent = true;
                if ((this.m_curIndex < 0) || (this.m_curIndex >= this.listView1.Items.Count))
                {
                    this.m_curIndex = 0;
                }
                // The old arrow image is cleared before the new one is set, so only one row
                // carries it.
                this.listView1.Items[this.m_curIndex].ImageIndex = -1;
                // Image 0 of imageList1 is the arrow.
                this.listView1.Items[index].ImageIndex = 0;
                this.m_curIndex = index;
                HotExchanger exchanger = (HotExchanger)this.m_list[index];
                // Every detail below reads this record. The combo handlers and reports also rely
                // on it from now on.
                this.m_re = exchanger.GetRecord(0);
                this.SetupSelectedHe(ref this.m_re);
                // LMTD is shown with one decimal from the record's dT.
                this.txtTD.Text = GetDoubleFormat(this.m_re.dT, 1);
                // Q is rewritten here too, in whatever unit comboBox1 has at this moment.
                this.SetupTextQ();
                // Same formatting as comboK_SelectedIndexChanged, repeated because that handler is
                // skipped while blocked.
                if (this.comboK.SelectedIndex == 0)
                {
                    this.txtK.Text = GetDoubleFormat(this.m_re.Ki, 0) + " / " + GetDoubleFormat(this.m_re.Kc, 0);
                }
                else
                {
                    this.txtK.Text = GetDoubleFormat(this.m_re.Ki * 860.0 / 1000.0, 0) + " / " + GetDoubleFormat(this.m_re.Kc * 860.0 / 1000.0, 0);
                }
                // In air mode the hot outlet comes from the record's T2 and Ts from its TsOUT.
                if (this.m_bAir)
                {
                    this.txtTs.Text = GetDoubleFormat(this.m_re.TsOUT, 1);
                    this.txtTHot.Text = GetDoubleFormat(this.m_solver.T1, 1) + " -> " + GetDoubleFormat(this.m_re.T2, 1);
                    this.txtTCold.Text = GetDoubleFormat(this.m_solver.T4, 1) + " <- " + GetDoubleFormat(this.m_solver.T3, 1);
                }
                // For air, a Z factor of 0 shows only the surface reserve; otherwise it shows only
                // the fouling factor R. Non-air solutions always show both.
                if (this.m_bAir)
                {
                    if (this.m_solver.ZFactor == 0)
                    {
                        this.txtZ.Text = GetDoubleFormat(this.m_re.OutDQ, 1) + " %";
                        this.txtR.Text = string.Empty;
                    }
                    else
                    {
                        this.txtZ.Text = string.Empty;
                        // R is scaled by 1e6 for display. Example: 5e-5 shows "50.0".
                        this.txtR.Text = GetDoubleFormat(this.m_re.R * 1e6, 1) + ' ' + KitConstant.RotlString;
                    }
                }
                else
                {
                    this.txtZ.Text = GetDoubleFormat(this.m_re.OutDQ, 1) + " %";
                    this.txtR.Text = GetDoubleFormat(this.m_re.R * 1e6, 1) + ' ' + KitConstant.RotlString;
                }
                // A non-mixed record shows its port and channel speeds as stored.
                if (!this.m_re.Mixed)
                {
                    this.txtWPHot.Text = GetDoubleFormat(this.m_re.WPHot, 2) + " / " + GetDoubleFormat(this.m_re.WCHot, 2);
                    this.txtWPCold.Text = GetDoubleFormat(this.m_re.WPCold, 2) + " / " + GetDoubleFormat(this.m_re.WCCold, 2);
                }
                else
                {
                    // In a mixed arrangement the channel speed shown is the larger of the two
                    // plate kinds.
                    double hot = Math.Max(this.m_re.WCHot, this.m_re.WCHot_TM);
                    double cold = Math.Max(this.m_re.WCCold, this.m_re.WCCold_TM);
                    this.txtWPHot.Text = GetDoubleFormat(this.m_re.WPHot, 2) + " / " + GetDoubleFormat(hot, 2);
                    this.txtWPCold.Text = GetDoubleFormat(this.m_re.WPCold, 2) + " / " + GetDoubleFormat(cold, 2);
                }
                // Same pressure formatting as combodPColdTotal_SelectedIndexChanged.
                if (this.combodPColdTotal.SelectedIndex == 0)
                {
                    this.txtdPHot.Text = GetDoubleFormat((this.m_re.dPpHot + this.m_re.dPcHot) / 1000.0, 3) + " / " + GetDoubleFormat(this.m_re.dPpHot / 1000.0, 3);
                    this.txtdPCold.Text = GetDoubleFormat((this.m_re.dPpCold + this.m_re.dPcCold) / 1000.0, 3) + " / " + GetDoubleFormat(this.m_re.dPpCold / 1000.0, 3);
                }
                else if (this.combodPColdTotal.SelectedIndex == 1)
                {
                    this.txtdPHot.Text = GetDoubleFormat((this.m_re.dPpHot + this.m_re.dPcHot) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat((this.m_re.dPpHot) * 10.0 / 98067.0, 2);
                    this.txtdPCold.Text = GetDoubleFormat((this.m_re.dPpCold + this.m_re.dPcCold) * 10.0 / 98067.0, 2) + " / " + GetDoubleFormat((this.m_re.dPpCold) * 10.0 / 98067.0, 2);
                }
                else
                {
                    this.txtdPHot.Text = GetDoubleFormat((this.m_re.dPpHot + this.m_re.dPcHot) / 98067.0, 4) + " / " + GetDoubleFormat((this.m_re.dPpHot / 98067.0), 4);
                    this.txtdPCold.Text = GetDoubleFormat((this.m_re.dPpCold + this.m_re.dPcCold) / 98067.0, 4) + " / " + GetDoubleFormat((this.m_re.dPpCold / 98067.0), 4);
                }
                // Same list entry as exchanger above, held in a local so it can be passed by ref.
                HotExchanger he = (HotExchanger)this.m_list[index];
                double deltaP = this.m_solver.GetDeltaP(ref he, m_plate_manager.GetName(this.lambdaIndex));
                // str carries the translated unit for the UI text; dPstring keeps the Russian unit
                // for the Russian-only copy.
                string str = deltaP.ToString() + SolvotroOfflineForm.m_languageSwitcher.Translate("message", " мм");
                string dPstring = deltaP.ToString() + " мм";

                // m_curIndex already points at the new row, so the caption drawn on the picture is
                // this row's.
                this.SetupPicture(ref he);
                // Only PTOType 0 shows the gasket name. Other types show "---".
                this.txtWrapper.Text = he.PTOType == 0 ? this.m_wrapperName : "---";
                this.ComputeWeight();
                // Unblocked here; the text assembly below does not touch the combos.
                this.m_bBlockEvent = false;
                // Both lines start with the thickness, the material from GetMaterial and "; ". The
                // one for txtCommon uses the translated unit, the other the Russian unit.
                string txtCommonCopyText = str + "  " + CommonFunctions.GetMaterial(he, this.lambdaIndex) + ";  ";
                string txtCommontText = dPstring + "  " + CommonFunctions.GetMaterial(he, this.lambdaIndex) + ";  ";               
                // The visible line follows the UI language. The Russian line always takes the
                // Russian connection string.
                txtCommonCopyText += SolvotroOfflineForm.m_languageSwitcher.isRussian ? he.connectionStringRu : he.connectionStringEn;
                txtCommontText += he.connectionStringRu;
                // Flange names appear only for PTOType 0 with connection 2. Equal hot and cold
                // flange GUIDs give one name, different ones give both. The Russian line gets no
                // flange part.
                if ((he.PTOType == 0) && (he.connection == 2))
                {
                    txtCommonCopyText += (this.m_flangeHot.guid == this.m_flangeCold.guid) ?
                        (string.Format(" ({0}); ", SolvotroOfflineForm.m_languageSwitcher.Translate("flange", this.m_flangeHot.ToString()))) :
                        (string.Format(" ({0}, {1}); ", SolvotroOfflineForm.m_languageSwitcher.Translate("flange", this.m_flangeHot.ToString()), SolvotroOfflineForm.m_languageSwitcher.Translate("flange", this.m_flangeCold.ToString())));
                }
                else
                {
                    txtCommonCopyText += "; ";
                }
                int plates = m_re.plates;
                // A two-pass record counts 2n+1 plates, as the print report and FillDataRow also
                // do.
                if (m_re.x2) plates = 2 * plates + 1;
                // The maximum plate count uses 2n+1 for two-pass records, matching FillDataRow.
                int cnt = m_solver.GetMaxPlanes(he, plates, m_solver.MaxPowerIndex, m_re.Configure);
                txtCommonCopyText += SolvotroOfflineForm.m_languageSwitcher.Translate("message", "Максимальное кол-во пластин: ") + cnt + ";";
                txtCommontText += "Максимальное кол-во пластин: " + cnt + ";";

                // The link text is the translated prefix, the exchanger name and the translated
                // suffix.
                catalogRedirectLinkLabel.Text = SolvotroOfflineForm.m_languageSwitcher.Translate("Form9", "catalogRedirectLinkLabel1") + he.Name + SolvotroOfflineForm.m_languageSwitcher.Translate("Form9", "catalogRedirectLinkLabel2");

                // Adds the "(P)" mark when KitMaxPower times the volume in liters exceeds 200.
                // Example: 16 * 13 = 208, so the mark is shown. Volume must already have been set
                // by FillListView.
                bool bVar = KitConstant.KitMaxPower[m_solver.MaxPowerIndex] * m_re.Volume > 200.0;
                txtCommonCopyText += bVar ? " (P)" : String.Empty;
                txtCommontText += bVar ? " (P)" : String.Empty;

                // txtCommon gets the text in the UI language, with flange names. The designer
                // hides txtCommonCopy by giving it no border and the same fore and back colour. It
                // gets a fixed Russian text, which the reports take when the language is 0.
                txtCommon.Text = txtCommonCopyText;
                txtCommonCopy.Text = txtCommontText;
            }
        }

        /// <summary>
        /// Column 0 (the row number) does not sort. Refilling the list moves the selection back to
        /// row 0.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking any header but the number column re-sorts and rebuilds every row.
            if (e.Column > 0)
            {
                // Blocked while the rows are rebuilt. The row 0 selection still refreshes the
                // details through the selection handler.
                this.m_bBlockEvent = true;
                this.SortSolution(e.Column - 1);
                this.FillListView();
                this.m_bBlockEvent = false;
            }
        }

        private void catalogRedirectLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A click with nothing selected is ignored. Otherwise the selected exchanger is passed
            // to RedirectToPhe.
            if (this.GetCurSel() < 0) return;
            var he = (HotExchanger)this.m_list[this.GetCurSel()];
            RedirectToPhe(he);
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It sets the positions, the Russian default texts and the event wiring
        /// for the list, the combos, both buttons, the link, FormClosed and Load. The four columns
        /// created here are replaced by CreateListView.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form9));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.catalogRedirectLinkLabel = new System.Windows.Forms.LinkLabel();
            this.txtCommonCopy = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.txtColdVf = new System.Windows.Forms.TextBox();
            this.txtColdL = new System.Windows.Forms.TextBox();
            this.txtColdCp = new System.Windows.Forms.TextBox();
            this.txtColdRo = new System.Windows.Forms.TextBox();
            this.txtHotVf = new System.Windows.Forms.TextBox();
            this.txtHotL = new System.Windows.Forms.TextBox();
            this.txtHotCp = new System.Windows.Forms.TextBox();
            this.txtHotRo = new System.Windows.Forms.TextBox();
            this.txtTs = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.txtR = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.txtWrapper = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.txtTD = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.txtCommon = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtZ = new System.Windows.Forms.TextBox();
            this.txtL = new System.Windows.Forms.TextBox();
            this.comboK = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.comboG = new System.Windows.Forms.ComboBox();
            this.txtG22 = new System.Windows.Forms.TextBox();
            this.txtG11 = new System.Windows.Forms.TextBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.combodPColdTotal = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txtShellCold = new System.Windows.Forms.TextBox();
            this.txtShellHot = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.txtTCold = new System.Windows.Forms.TextBox();
            this.txtTHot = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.txtdPCold = new System.Windows.Forms.TextBox();
            this.txtdPHot = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtK = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.txtWPCold = new System.Windows.Forms.TextBox();
            this.txtWPHot = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.txtQ = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "Arrow.bmp");
            // 
            // catalogRedirectLinkLabel
            // 
            this.catalogRedirectLinkLabel.AutoSize = true;
            this.catalogRedirectLinkLabel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.catalogRedirectLinkLabel.LinkColor = System.Drawing.Color.Blue;
            this.catalogRedirectLinkLabel.Location = new System.Drawing.Point(466, 546);
            this.catalogRedirectLinkLabel.Name = "catalogRedirectLinkLabel";
            this.catalogRedirectLinkLabel.Size = new System.Drawing.Size(128, 13);
            this.catalogRedirectLinkLabel.TabIndex = 302;
            this.catalogRedirectLinkLabel.TabStop = true;
            this.catalogRedirectLinkLabel.Text = "catalogRedirectLinkLabel";
            this.catalogRedirectLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.catalogRedirectLinkLabel_LinkClicked);
            // 
            // txtCommonCopy
            // 
            this.txtCommonCopy.BackColor = System.Drawing.SystemColors.Control;
            this.txtCommonCopy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCommonCopy.ForeColor = System.Drawing.SystemColors.Control;
            this.txtCommonCopy.Location = new System.Drawing.Point(8, 572);
            this.txtCommonCopy.Name = "txtCommonCopy";
            this.txtCommonCopy.Size = new System.Drawing.Size(100, 13);
            this.txtCommonCopy.TabIndex = 300;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox4.Location = new System.Drawing.Point(458, 183);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(287, 383);
            this.pictureBox4.TabIndex = 299;
            this.pictureBox4.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(6, 450);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(310, 15);
            this.label3.TabIndex = 298;
            this.label3.Text = "Основные теплофизические характеристики";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(372, 546);
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(77, 20);
            this.textBox18.TabIndex = 297;
            this.textBox18.Text = "Па*с";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(372, 520);
            this.textBox19.Name = "textBox19";
            this.textBox19.ReadOnly = true;
            this.textBox19.Size = new System.Drawing.Size(77, 20);
            this.textBox19.TabIndex = 296;
            this.textBox19.Text = "Вт/(м*К)";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(372, 494);
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.Size = new System.Drawing.Size(77, 20);
            this.textBox16.TabIndex = 295;
            this.textBox16.Text = "Дж/(кг*К)";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(372, 468);
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(77, 20);
            this.textBox15.TabIndex = 294;
            this.textBox15.Text = "кг/м3";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(6, 546);
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new System.Drawing.Size(162, 20);
            this.textBox13.TabIndex = 293;
            this.textBox13.Text = "Динамическая вязкость";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(7, 520);
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.Size = new System.Drawing.Size(162, 20);
            this.textBox12.TabIndex = 292;
            this.textBox12.Text = "Теплопроводность";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(6, 494);
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new System.Drawing.Size(162, 20);
            this.textBox11.TabIndex = 291;
            this.textBox11.Text = "Удельная теплоемкость";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(7, 468);
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.Size = new System.Drawing.Size(162, 20);
            this.textBox9.TabIndex = 290;
            this.textBox9.Text = "Плотность";
            // 
            // txtColdVf
            // 
            this.txtColdVf.Location = new System.Drawing.Point(272, 546);
            this.txtColdVf.Name = "txtColdVf";
            this.txtColdVf.ReadOnly = true;
            this.txtColdVf.Size = new System.Drawing.Size(92, 20);
            this.txtColdVf.TabIndex = 285;
            // 
            // txtColdL
            // 
            this.txtColdL.Location = new System.Drawing.Point(272, 520);
            this.txtColdL.Name = "txtColdL";
            this.txtColdL.ReadOnly = true;
            this.txtColdL.Size = new System.Drawing.Size(92, 20);
            this.txtColdL.TabIndex = 284;
            // 
            // txtColdCp
            // 
            this.txtColdCp.Location = new System.Drawing.Point(272, 494);
            this.txtColdCp.Name = "txtColdCp";
            this.txtColdCp.ReadOnly = true;
            this.txtColdCp.Size = new System.Drawing.Size(92, 20);
            this.txtColdCp.TabIndex = 283;
            // 
            // txtColdRo
            // 
            this.txtColdRo.Location = new System.Drawing.Point(272, 468);
            this.txtColdRo.Name = "txtColdRo";
            this.txtColdRo.ReadOnly = true;
            this.txtColdRo.Size = new System.Drawing.Size(92, 20);
            this.txtColdRo.TabIndex = 282;
            // 
            // txtHotVf
            // 
            this.txtHotVf.Location = new System.Drawing.Point(174, 546);
            this.txtHotVf.Name = "txtHotVf";
            this.txtHotVf.ReadOnly = true;
            this.txtHotVf.Size = new System.Drawing.Size(92, 20);
            this.txtHotVf.TabIndex = 281;
            // 
            // txtHotL
            // 
            this.txtHotL.Location = new System.Drawing.Point(174, 520);
            this.txtHotL.Name = "txtHotL";
            this.txtHotL.ReadOnly = true;
            this.txtHotL.Size = new System.Drawing.Size(92, 20);
            this.txtHotL.TabIndex = 280;
            // 
            // txtHotCp
            // 
            this.txtHotCp.Location = new System.Drawing.Point(174, 494);
            this.txtHotCp.Name = "txtHotCp";
            this.txtHotCp.ReadOnly = true;
            this.txtHotCp.Size = new System.Drawing.Size(92, 20);
            this.txtHotCp.TabIndex = 279;
            // 
            // txtHotRo
            // 
            this.txtHotRo.Location = new System.Drawing.Point(174, 468);
            this.txtHotRo.Name = "txtHotRo";
            this.txtHotRo.ReadOnly = true;
            this.txtHotRo.Size = new System.Drawing.Size(92, 20);
            this.txtHotRo.TabIndex = 278;
            // 
            // txtTs
            // 
            this.txtTs.Location = new System.Drawing.Point(413, 275);
            this.txtTs.Name = "txtTs";
            this.txtTs.ReadOnly = true;
            this.txtTs.Size = new System.Drawing.Size(38, 20);
            this.txtTs.TabIndex = 272;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(374, 275);
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBox7.Size = new System.Drawing.Size(34, 20);
            this.textBox7.TabIndex = 271;
            this.textBox7.Text = "Ts, C";
            // 
            // txtR
            // 
            this.txtR.Location = new System.Drawing.Point(255, 207);
            this.txtR.Name = "txtR";
            this.txtR.ReadOnly = true;
            this.txtR.Size = new System.Drawing.Size(85, 20);
            this.txtR.TabIndex = 270;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(241, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 269;
            this.label2.Text = "/";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(9, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(736, 165);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 265;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ПТО";
            this.columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Цена (%)";
            this.columnHeader2.Width = 62;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "S (м2)";
            this.columnHeader3.Width = 56;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "V (л)";
            // 
            // txtWrapper
            // 
            this.txtWrapper.Location = new System.Drawing.Point(374, 395);
            this.txtWrapper.Name = "txtWrapper";
            this.txtWrapper.ReadOnly = true;
            this.txtWrapper.Size = new System.Drawing.Size(77, 20);
            this.txtWrapper.TabIndex = 264;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(435, 207);
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new System.Drawing.Size(16, 20);
            this.textBox10.TabIndex = 262;
            this.textBox10.Text = "C";
            // 
            // txtTD
            // 
            this.txtTD.Location = new System.Drawing.Point(391, 207);
            this.txtTD.Name = "txtTD";
            this.txtTD.ReadOnly = true;
            this.txtTD.Size = new System.Drawing.Size(40, 20);
            this.txtTD.TabIndex = 261;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(346, 207);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(40, 20);
            this.textBox6.TabIndex = 260;
            this.textBox6.Text = "LMTD";
            // 
            // txtCommon
            // 
            this.txtCommon.Location = new System.Drawing.Point(8, 419);
            this.txtCommon.Name = "txtCommon";
            this.txtCommon.ReadOnly = true;
            this.txtCommon.Size = new System.Drawing.Size(443, 20);
            this.txtCommon.TabIndex = 231;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(274, 395);
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new System.Drawing.Size(92, 20);
            this.textBox8.TabIndex = 230;
            this.textBox8.Text = "Прокладка";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(176, 395);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.ReadOnly = true;
            this.txtWeight.Size = new System.Drawing.Size(92, 20);
            this.txtWeight.TabIndex = 227;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(8, 395);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(162, 20);
            this.textBox3.TabIndex = 226;
            this.textBox3.Text = "Масса пустой / заполненный";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(668, 572);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 26);
            this.button1.TabIndex = 217;
            this.button1.Text = "Выход";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtZ
            // 
            this.txtZ.Location = new System.Drawing.Point(197, 207);
            this.txtZ.Name = "txtZ";
            this.txtZ.ReadOnly = true;
            this.txtZ.Size = new System.Drawing.Size(42, 20);
            this.txtZ.TabIndex = 199;
            // 
            // txtL
            // 
            this.txtL.Location = new System.Drawing.Point(9, 207);
            this.txtL.Name = "txtL";
            this.txtL.ReadOnly = true;
            this.txtL.Size = new System.Drawing.Size(182, 20);
            this.txtL.TabIndex = 198;
            this.txtL.Text = "Запас пов-ти на загр. / Ф-р загр.";
            // 
            // comboK
            // 
            this.comboK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboK.FormattingEnabled = true;
            this.comboK.Location = new System.Drawing.Point(346, 231);
            this.comboK.Name = "comboK";
            this.comboK.Size = new System.Drawing.Size(105, 21);
            this.comboK.TabIndex = 197;
            this.comboK.SelectedIndexChanged += new System.EventHandler(this.comboK_SelectedIndexChanged);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(539, 572);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(123, 26);
            this.button4.TabIndex = 196;
            this.button4.Text = "Печать и экспорт";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // comboG
            // 
            this.comboG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboG.FormattingEnabled = true;
            this.comboG.Location = new System.Drawing.Point(374, 299);
            this.comboG.Name = "comboG";
            this.comboG.Size = new System.Drawing.Size(77, 21);
            this.comboG.TabIndex = 195;
            this.comboG.SelectedIndexChanged += new System.EventHandler(this.comboG_SelectedIndexChanged);
            // 
            // txtG22
            // 
            this.txtG22.Location = new System.Drawing.Point(274, 299);
            this.txtG22.Name = "txtG22";
            this.txtG22.ReadOnly = true;
            this.txtG22.Size = new System.Drawing.Size(92, 20);
            this.txtG22.TabIndex = 194;
            // 
            // txtG11
            // 
            this.txtG11.Location = new System.Drawing.Point(176, 299);
            this.txtG11.Name = "txtG11";
            this.txtG11.ReadOnly = true;
            this.txtG11.Size = new System.Drawing.Size(92, 20);
            this.txtG11.TabIndex = 193;
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(9, 299);
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new System.Drawing.Size(162, 20);
            this.textBox20.TabIndex = 192;
            this.textBox20.Text = "Расход";
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(374, 371);
            this.textBox23.Name = "textBox23";
            this.textBox23.ReadOnly = true;
            this.textBox23.Size = new System.Drawing.Size(77, 20);
            this.textBox23.TabIndex = 191;
            this.textBox23.Text = "м/с";
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(374, 323);
            this.textBox24.Name = "textBox24";
            this.textBox24.ReadOnly = true;
            this.textBox24.Size = new System.Drawing.Size(77, 20);
            this.textBox24.TabIndex = 190;
            this.textBox24.Text = "C";
            // 
            // combodPColdTotal
            // 
            this.combodPColdTotal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combodPColdTotal.FormattingEnabled = true;
            this.combodPColdTotal.Location = new System.Drawing.Point(374, 347);
            this.combodPColdTotal.Name = "combodPColdTotal";
            this.combodPColdTotal.Size = new System.Drawing.Size(77, 21);
            this.combodPColdTotal.TabIndex = 189;
            this.combodPColdTotal.SelectedIndexChanged += new System.EventHandler(this.combodPColdTotal_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(346, 183);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(105, 21);
            this.comboBox1.TabIndex = 188;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // txtShellCold
            // 
            this.txtShellCold.Location = new System.Drawing.Point(274, 275);
            this.txtShellCold.Name = "txtShellCold";
            this.txtShellCold.ReadOnly = true;
            this.txtShellCold.Size = new System.Drawing.Size(92, 20);
            this.txtShellCold.TabIndex = 187;
            // 
            // txtShellHot
            // 
            this.txtShellHot.Location = new System.Drawing.Point(176, 275);
            this.txtShellHot.Name = "txtShellHot";
            this.txtShellHot.ReadOnly = true;
            this.txtShellHot.Size = new System.Drawing.Size(92, 20);
            this.txtShellHot.TabIndex = 186;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(9, 275);
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.Size = new System.Drawing.Size(162, 20);
            this.textBox14.TabIndex = 185;
            this.textBox14.Text = "Тип среды";
            // 
            // txtTCold
            // 
            this.txtTCold.Location = new System.Drawing.Point(274, 323);
            this.txtTCold.Name = "txtTCold";
            this.txtTCold.ReadOnly = true;
            this.txtTCold.Size = new System.Drawing.Size(92, 20);
            this.txtTCold.TabIndex = 184;
            // 
            // txtTHot
            // 
            this.txtTHot.Location = new System.Drawing.Point(176, 323);
            this.txtTHot.Name = "txtTHot";
            this.txtTHot.ReadOnly = true;
            this.txtTHot.Size = new System.Drawing.Size(92, 20);
            this.txtTHot.TabIndex = 183;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(9, 323);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(162, 20);
            this.textBox5.TabIndex = 182;
            this.textBox5.Text = "Температура";
            // 
            // txtdPCold
            // 
            this.txtdPCold.Location = new System.Drawing.Point(274, 347);
            this.txtdPCold.Name = "txtdPCold";
            this.txtdPCold.ReadOnly = true;
            this.txtdPCold.Size = new System.Drawing.Size(92, 20);
            this.txtdPCold.TabIndex = 181;
            // 
            // txtdPHot
            // 
            this.txtdPHot.Location = new System.Drawing.Point(176, 347);
            this.txtdPHot.Name = "txtdPHot";
            this.txtdPHot.ReadOnly = true;
            this.txtdPHot.Size = new System.Drawing.Size(92, 20);
            this.txtdPHot.TabIndex = 180;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(9, 347);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(162, 20);
            this.textBox2.TabIndex = 179;
            this.textBox2.Text = "Потери давления / в портах";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(276, 258);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 178;
            this.label4.Text = "Хол.";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(177, 258);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 177;
            this.label8.Text = "Гор.";
            // 
            // txtK
            // 
            this.txtK.Location = new System.Drawing.Point(197, 231);
            this.txtK.Name = "txtK";
            this.txtK.ReadOnly = true;
            this.txtK.Size = new System.Drawing.Size(143, 20);
            this.txtK.TabIndex = 176;
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(9, 231);
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(182, 20);
            this.textBox17.TabIndex = 175;
            this.textBox17.TabStop = false;
            this.textBox17.Text = "К-т теплопередачи (треб./расч.)";
            // 
            // txtWPCold
            // 
            this.txtWPCold.Location = new System.Drawing.Point(274, 371);
            this.txtWPCold.Name = "txtWPCold";
            this.txtWPCold.ReadOnly = true;
            this.txtWPCold.Size = new System.Drawing.Size(92, 20);
            this.txtWPCold.TabIndex = 174;
            // 
            // txtWPHot
            // 
            this.txtWPHot.Location = new System.Drawing.Point(176, 371);
            this.txtWPHot.Name = "txtWPHot";
            this.txtWPHot.ReadOnly = true;
            this.txtWPHot.Size = new System.Drawing.Size(92, 20);
            this.txtWPHot.TabIndex = 173;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(8, 371);
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(162, 20);
            this.textBox4.TabIndex = 172;
            this.textBox4.TabStop = false;
            this.textBox4.Text = "Скорость в портах / каналах";
            // 
            // txtQ
            // 
            this.txtQ.Location = new System.Drawing.Point(197, 183);
            this.txtQ.Name = "txtQ";
            this.txtQ.ReadOnly = true;
            this.txtQ.Size = new System.Drawing.Size(143, 20);
            this.txtQ.TabIndex = 170;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(9, 183);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(182, 20);
            this.textBox1.TabIndex = 169;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "Тепловая мощность";
            // 
            // Form9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 604);
            this.Controls.Add(this.catalogRedirectLinkLabel);
            this.Controls.Add(this.txtCommonCopy);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox18);
            this.Controls.Add(this.textBox19);
            this.Controls.Add(this.textBox16);
            this.Controls.Add(this.textBox15);
            this.Controls.Add(this.textBox13);
            this.Controls.Add(this.textBox12);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.txtColdVf);
            this.Controls.Add(this.txtColdL);
            this.Controls.Add(this.txtColdCp);
            this.Controls.Add(this.txtColdRo);
            this.Controls.Add(this.txtHotVf);
            this.Controls.Add(this.txtHotL);
            this.Controls.Add(this.txtHotCp);
            this.Controls.Add(this.txtHotRo);
            this.Controls.Add(this.txtTs);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.txtR);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.txtWrapper);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.txtTD);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.txtCommon);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtZ);
            this.Controls.Add(this.txtL);
            this.Controls.Add(this.comboK);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.comboG);
            this.Controls.Add(this.txtG22);
            this.Controls.Add(this.txtG11);
            this.Controls.Add(this.textBox20);
            this.Controls.Add(this.textBox23);
            this.Controls.Add(this.textBox24);
            this.Controls.Add(this.combodPColdTotal);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.txtShellCold);
            this.Controls.Add(this.txtShellHot);
            this.Controls.Add(this.textBox14);
            this.Controls.Add(this.txtTCold);
            this.Controls.Add(this.txtTHot);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.txtdPCold);
            this.Controls.Add(this.txtdPHot);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtK);
            this.Controls.Add(this.textBox17);
            this.Controls.Add(this.txtWPCold);
            this.Controls.Add(this.txtWPHot);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.txtQ);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form9";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Решение";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form9_FormClosed);
            this.Load += new System.EventHandler(this.Form9_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// The exchanger chosen in the result list and its set-up (Form9.GetSelectedHe): indexes of
    /// the media, plate material, configuration, thickness and connections, and the mix percents.
    /// </summary>
    internal class SelectedHe
    {
        /// <summary>
        /// Hot medium index, copied from the solver in GetSelectedHe.
        /// </summary>
        public int ShellHot;
        public int ShellCold;
        public int PercentHot;
        public int PercentCold;
        /// <summary>
        /// Speciality index captured in Form9_Load.
        /// </summary>
        public int Speciality;
        /// <summary>
        /// Index of the exchanger in the solver's catalog, found by name.
        /// </summary>
        public int SelHe;
        /// <summary>
        /// Plate material index, the form's lambdaIndex.
        /// </summary>
        public int PlateMaterial;
        /// <summary>
        /// Configuration code 0..5, mapped from the record by SetupSelectedHe.
        /// </summary>
        public int Configure;
        public int PlaneCount;
        /// <summary>
        /// Mixture share in whole percent for non-XGM names. It stays 0 for configurations that are
        /// not mixed.
        /// </summary>
        public int Percent;
        /// <summary>
        /// With the three following fields, the hard and soft channel counts that GetXgmMixSolution
        /// gives for mixed XGM set-ups.
        /// </summary>
        public int hardHot;
        public int softHot;
        public int hardCold;
        public int softCold;
        public int plateThickness;
        /// <summary>
        /// DN index copied from the list entry's curIndexDns.
        /// </summary>
        public int curDns;
        /// <summary>
        /// Flow direction as 1 or 0.
        /// </summary>
        public int ForwardFlow;
        /// <summary>
        /// Heat load in the solver's own unit, watts as SetupTextQ treats it.
        /// </summary>
        public double Q;
        public bool FlanceInclude;
    }

    /// <summary>
    /// The units the result list shows: indexes into the G, pressure and Q unit lists.
    /// </summary>
    internal class MesearingUnits
    {
        /// <summary>
        /// Flow unit: 0 kg/s, 1 t/h, any other index kg/h, in the branch order of
        /// comboG_SelectedIndexChanged.
        /// </summary>
        public int Gindex;
        /// <summary>
        /// Pressure unit: 0 kPa, 1 meters of water, any other index kgf/cm².
        /// </summary>
        public int Pindex;
        /// <summary>
        /// Heat unit: 0 kW, 1 MW, 2 kcal/h, any other index Gcal/h.
        /// </summary>
        public int Qindex;
    }
}
