/*
 * A WinForms user control for choosing a plate heat exchanger and entering its design pressure,
 * plate count, pass count, channel geometry and either a percentage or a hot/cold channel
 * grouping; from these it builds a text solution. Load builds the grouping array, saves the pass
 * combo position and creates the embedded OnePtoManyDns_Selecter. It then runs
 * onePtoManyDns_Selecter_OnPheIndexChanged, which rebuilds the geometry, pass and tinkered lists
 * and sets which inputs are visible, depending on whether hex.PTOType is 0. Text and selection
 * handlers recompute the frame index through HotExchanger.GetFrameIndex and check the plate range,
 * storing results in fields that the solution, frame and Valid members read. SetSolver must run
 * before Load, because the child selector and curHex both use m_solver. m_bBlockEvent makes
 * textBoxP_TextChanged ignore pressure text written by code.
 */
using System;
using System.Threading;
using System.Windows.Forms;
//
using TalveNex;
using UcOnePtoManyDns;
using Utility;
using LanguageSwitcher;
using System.Drawing;

namespace PTO_Selecter
{
    public partial class WinPTOselecter : UserControl
    {
        /// <summary>
        /// ChangePtoIndex carries the selected index together with the exchanger's PTOType, so a
        /// subscriber can tell which of the two layouts is active.
        /// </summary>
        public delegate void ChangePtoIndex(int index, int ptoType);
        public delegate void ChangePowerIndex(int index);
        public delegate void ChangeDnIndex(int index);
        public delegate void ChangeP(double P);
        
        /// <summary>
        /// Raised as the last step of onePtoManyDns_Selecter_OnPheIndexChanged, after every
        /// dependent list and field has been rebuilt.
        /// </summary>
        public event ChangePtoIndex OnChangePtoIndex;
        /// <summary>
        /// Invokes the event only when it has at least one subscriber; the same pattern is used by
        /// the three raisers below.
        /// </summary>
        private void RaiseChangePtoIndex(int index, int ptoType)
        {
            if (OnChangePtoIndex != null)
            {
                OnChangePtoIndex(index, ptoType);
            }
        }
        /// <summary>
        /// Raised from textBoxP_TextChanged only when the pressure index from the solver differs
        /// from the index held before the new text was parsed.
        /// </summary>
        public event ChangePowerIndex OnChangePowerIndex;
        private void RaiseChangePowerIndex(int index)
        {
            if (OnChangePowerIndex != null)
            {
                OnChangePowerIndex(index);
            }
        }
        /// <summary>
        /// Raised after m_curDns has stored the diameter index reported by the child selector.
        /// </summary>
        public event ChangeDnIndex OnChangeDnIndex;
        private void RaiseChangeDnIndex(int index)
        {
            if (OnChangeDnIndex != null)
            {
                OnChangeDnIndex(index);
            }
        }
        /// <summary>
        /// Raised for every accepted pressure entry (parseable and above zero) once an exchanger is
        /// selected, even when the pressure index does not change.
        /// </summary>
        public event ChangeP OnChangeP;
        private void RaiseChangeP(double P)
        {
            if (OnChangeP != null)
            {
                OnChangeP(P);
            }
        }

        #region field
        
        /// <summary>
        /// Marker text that lblCountChecker shows when a plate count or channel grouping check
        /// fails.
        /// </summary>
        private const string c_error = "!";

        /// <summary>
        /// Nine controls shown together as "(hard M + soft L) / (hard M + soft L)". The array is
        /// filled in Load, so it is null before Load runs.
        /// </summary>
        private Control[] m_controlHotColdGrouping;
        /// <summary>
        /// Created in Load. Most members dereference it without a null check, so they need the
        /// control to have loaded.
        /// </summary>
        private OnePtoManyDns_Selecter m_onePtoManyDns_Selecter;
        /// <summary>
        /// Message from the last failed Valid call, or empty after a successful one.
        /// </summary>
        private string m_lastError = String.Empty;

        /// <summary>
        /// Supplied by SetSolver. It is read by curHex, by the P setter and by
        /// textBoxP_TextChanged.
        /// </summary>
        private Solver_Base m_solver;
        /// <summary>
        /// Index into KitConstant.KitMaxPower. The maxPower and P setters and textBoxP_TextChanged
        /// keep it in step with m_P.
        /// </summary>
        private int m_maxPower = 1;
        private int m_ptoIndex;
        /// <summary>
        /// Plate count parsed from txtCheckCount, or, for PTOType 1, taken from the plate split of
        /// the selected tinkered entry.
        /// </summary>
        private int m_plates = 22;
        /// <summary>
        /// Index into the items of cmbGeometry. It is reset to 0 when the geometry combo is hidden
        /// for PTOType other than 0.
        /// </summary>
        private int m_geometry;
        /// <summary>
        /// Percentage. When m_Mixed is set, Valid accepts only 1 to 99.
        /// </summary>
        private int m_proc = 50;
        private int m_tinkeredIndex;
        private double m_P = 16;
        /// <summary>
        /// Frame index last returned by ComputeFrameIndex. The solution string shows it after the
        /// pressure.
        /// </summary>
        private int m_frame;
        private string m_ptoString = String.Empty;
        private string m_geometryString = String.Empty;
        /// <summary>
        /// Copied from txtProc visibility after each geometry change. Only while it is true does
        /// Valid check m_proc.
        /// </summary>
        private bool m_Mixed;
        /// <summary>
        /// Air mode. It drops geometries of three or more characters from the list, and
        /// GetComponents treats it like monoblock.
        /// </summary>
        private bool m_Air;
        /// <summary>
        /// Translates the validation messages and supplies the diameter and millimetre labels used
        /// in the solution string.
        /// </summary>
        private LangSwitcher m_languageSwitcher = new LangSwitcher(3);
        //
        private XGM_Names m_xgmNames = new XGM_Names();
        /// <summary>
        /// Name sets used to recognise exchanger families by hex.Name or by crmPtoType.
        /// </summary>
        private XG_Names m_xgNames = new XG_Names();
        private XB_Names m_xbNames = new XB_Names();
        private BigSizeName m_bigNames = new BigSizeName();
        //
        private int m_curDns = 0;

        /// <summary>
        /// Set while code writes textBoxP.Text. textBoxP_TextChanged then returns at once, so no
        /// recomputation or events follow.
        /// </summary>
        private bool m_bBlockEvent = false;

        /// <summary>
        /// Design-time location of the pass combo, saved in Load. UpdatePassControl restores it for
        /// PTOType 0 after moving the combo for other types.
        /// </summary>
        private Point m_passControlLocation;

        #endregion field

        #region constructor

        /// <summary>
        /// Builds only the designer controls. The child selector and the grouping array are created
        /// later, in Load.
        /// </summary>
        public WinPTOselecter()
            : base()
        {
            InitializeComponent();
        }

        #endregion constructor

        #region calculate fields

        /// <summary>
        /// Рассчитывает индекс каркаса.
        /// </summary>
        /// <param name="he">Теплообменник.</param>
        /// <param name="count">Количество пластин.</param>
        /// <param name="configure">Тип компановки каналов.</param>
        /// <returns></returns>
        private int ComputeFrameIndex(HotExchanger he, int count, String configure)
        {
            // The frame depends on the current pass combo value and pressure index, so callers
            // recompute it whenever either of these changes.
            return he.GetFrameIndex(this.pass, count, this.maxPower, configure);
        }

        /// <summary>
        /// Проверяет попадает ли количество пластин в допустимый диапазон.
        /// </summary>
        /// <param name="hex">Теплообменник.</param>
        /// <param name="count">Количество пластин.</param>
        /// <returns></returns>
        private bool CheckMaxPlaneCount(HotExchanger hex, int count)
        {
            // PTOType 1 exchangers skip the range check, and the marker is left as it was.
            if (1 == hex.PTOType) return true;
            bool bRes;
            // Bounds are the exchanger's channel limits plus one, with the upper limit depending
            // on the pressure index. For example, MinChannels 10 and GetMaxChannels 50 accept 11
            // to 51.
            int minVal = hex.MinChannels + 1;
            int maxVal = hex.GetMaxChannels(m_maxPower) + 1;
            // The entered count is converted with the pass number before the comparison. Besides
            // returning the result, the method shows or hides the marker.
            int plates = KitConstant.GetPlates(this.pass, count);
            if (plates >= minVal && plates <= maxVal)
            {
                lblCountChecker.Visible = false;
                bRes = true;
            }
            else
            {
                lblCountChecker.Visible = true;
                lblCountChecker.Text = c_error;
                bRes = false;
            }
            return bRes;
        }
        /// <summary>
        /// Возвращает список геометрий.
        /// </summary>
        /// <param name="he"></param>
        /// <returns>Массив строк возможных геометрий.</returns>
        private string[] GetComponents(HotExchanger he)
        {
            string[] components = he.components;
            // Air mode counts as monoblock here.
            bool isMonoblock = monoblock || this.air;
            if (isMonoblock)
            {
                // For these two models in monoblock or air mode, the exchanger's own list is
                // replaced by the fixed L, M, H set.
                if (m_xgmNames.XGM_050 == he.Name || m_xgNames.XG_31 == he.Name)
                {
                    components = new string[] { KitConstant.L, KitConstant.M, KitConstant.H };
                }
            }
            return components;
        }

        #endregion calculate fields

        #region startup User Controls

        /// <summary>
        /// The child's ptoIndex is pushed first, and then the index handler runs directly so the
        /// visible inputs match the exchanger. The handler resets m_curDns to 0 for a non-negative
        /// index, so in that case the child then receives 0 as its diameter index.
        /// </summary>
        private void StartUpOnePtoManyDns_Selecter()
        {
            this.m_onePtoManyDns_Selecter = new OnePtoManyDns_Selecter();
            this.m_onePtoManyDns_Selecter.Location = new Point(3, 8);
            this.m_onePtoManyDns_Selecter.solver = this.m_solver;
            this.m_onePtoManyDns_Selecter.OnPheIndexChanged += new OnePtoManyDns_Selecter.PheIndexChanged(onePtoManyDns_Selecter_OnPheIndexChanged);
            this.m_onePtoManyDns_Selecter.OnDnIndexChanged += new OnePtoManyDns_Selecter.DnIndexChanged(onePtoManyDns_Selecter_OnDnIndexChanged);
            this.m_onePtoManyDns_Selecter.Visible = true;
            this.Controls.Add(this.m_onePtoManyDns_Selecter);
            this.m_onePtoManyDns_Selecter.ptoIndex = this.m_ptoIndex;
            this.onePtoManyDns_Selecter_OnPheIndexChanged(this.m_ptoIndex);
            this.m_onePtoManyDns_Selecter.curDns = this.m_curDns;
        }

        #endregion startup User Controls
        #region properties
        /// <summary>
        /// Channel grouping counts written by XGmGroupingChanged and read by xgmMixSolution and
        /// GetXgmProc.
        /// </summary>
        public int hardHot { get; set; }
        public int softHot { get; set; }
        public int hardCold { get; set; }
        public int softCold { get; set; }

        /// <summary>
        /// Получает и задает значение, указывающее, является ли блок монолитом.
        /// 
        /// Изменяет видимость vip controlов
        /// labelOpeningBracket
        /// textBoxHardHot
        /// labelMHot 
        /// textBoxSoftHot 
        /// labelLHot 
        /// textBoxHardCold 
        /// labelMCold 
        /// textBoxSoftCold 
        /// labelLCold 
        /// lblCountChecker 
        /// при set
        /// </summary>
        /// <value>
        /// true - блок является монолитом; false - блок не является монолитом.
        /// </value>
        public bool monoblock
        {
            // Delegates to the child selector, so it throws NullReferenceException if used before
            // Load.
            get
            {
                return this.m_onePtoManyDns_Selecter.monoblock;
            }
            set
            {
                this.m_onePtoManyDns_Selecter.monoblock = value;
                // Switching monoblock off hides the grouping controls and the marker. Switching it
                // on shows nothing here; visibility then comes from the next index or geometry
                // change.
                if (!this.m_onePtoManyDns_Selecter.monoblock)
                {
                    if (m_controlHotColdGrouping != null)
                    {
                        foreach (Control c in m_controlHotColdGrouping)
                        {
                            c.Visible = false;
                        }
                    }
                    if (this.lblCountChecker != null)
                        this.lblCountChecker.Visible = false;
                }
            }
        }

        /// <summary>
        /// Returns null for a negative index. Otherwise it reads HotExchangerList or asks
        /// GetMonoblock, depending on the child's monoblock flag.
        /// </summary>
        private HotExchanger curHex
        {
            get
            {


                int index = this.m_onePtoManyDns_Selecter.ptoIndex;
                if (index < 0)
                    return null;
                HotExchanger hex;
                if (!this.m_onePtoManyDns_Selecter.monoblock)
                    hex = (HotExchanger)this.m_solver.HotExchangerList[index];
                else
                    hex = this.m_solver.GetMonoblock(index);

                return hex;
            }
        }

        #endregion properties

        #region public methods

        /// <summary>
        /// Проверяет введеные параметры блока пластинчатых теплообменников.
        /// </summary>
        /// <returns></returns>
        public bool Valid()
        {
            // Checks run in order: percentage, then for PTOType 0 pressure, plate range and
            // channel grouping. The first failure sets m_lastError and returns false.
            bool res = false;
            if (this.m_Mixed)
            {
                if (this.m_proc < 1 || this.m_proc > 99)
                {
                    this.m_lastError = this.m_languageSwitcher.Translate("PTO_Selecter", "Процентное отношение задано некорректно.");
                    return res;
                }
            }

            // hex is used without a null check, so an exchanger must be selected.
            HotExchanger hex = this.curHex;


            if (hex.PTOType == 0)
            {
                #region
                int pressure;
                // The pressure is parsed as an integer here, so a fractional value that
                // textBoxP_TextChanged accepts is rejected at this step.
                if (!Int32.TryParse(this.textBoxP.Text, out pressure))
                {
                    this.m_lastError = this.m_languageSwitcher.Translate("PTO_Selecter", "Расчетное давление задано некорректно.");
                    return res;
                }
                if (pressure <= 0)
                {
                    this.m_lastError = this.m_languageSwitcher.Translate("PTO_Selecter", "Расчетное давление должно быть больше 0.");
                    return res;
                }
                // The upper limit is 16 when KitConstant.specialEd is set, otherwise 25.
                int pressureMax = KitConstant.specialEd ? 16 : 25;
                if (pressure > pressureMax)
                {
                    this.m_lastError = this.m_languageSwitcher.Translate("PTO_Selecter", String.Format("Расчетное давление не может превосходить {0} атм.", pressureMax));
                    return res;
                }
                // Besides the result, this call refreshes the marker for the current count.
                if (!this.CheckMaxPlaneCount(hex, m_plates))
                {
                    this.m_lastError = this.m_languageSwitcher.Translate("PTO_Selecter", "Количество пластин для данного ПТО задано некорректно.");
                    return res;
                }
                // For this family the marker can also have been set by XGmGroupingChanged. If it
                // is still visible after the range check passed, the grouping is invalid.
                if (this.m_xgmNames.IsIn(hex.Name) && this.lblCountChecker.Visible)
                {
                    this.m_lastError = this.m_languageSwitcher.Translate("PTO_Selecter.", "Компоновка каналов для данного ПТО задана некорректно.");
                    return res;
                }
                #endregion
            }
            res = true;

            this.m_lastError = String.Empty;

            return res;
        }

        /// <summary>
        /// Must be called before the control loads, because Load hands m_solver to the child and
        /// curHex reads exchangers from it.
        /// </summary>
        public void SetSolver(ref Solver_Base solver)
        {
            this.m_solver = solver;
        }

        public String GetLastError()
        {
            return this.m_lastError;
        }

        #endregion public methods

        #region properties


        /// <summary>
        /// Получает и задает индекс значения ПТО.
        /// </summary>
        public int ptoIndex
        {
            get
            {
                return this.m_ptoIndex;
            }
            // Only stores the index; the form is not rebuilt. The child receives it in Load or
            // through SetupPtoIndexDirect.
            set
            {
                this.m_ptoIndex = value;
            }
        }

        /// <summary>
        /// Получает или задает индекс диаметра подводящих патрубков. 
        /// Значение setter-а обновляется в момент вызова setter-а и получается в момент вызова свойства Solution.
        /// </summary>
        public int curDns
        {
            get
            {
                return m_curDns;
            }
            set
            {
                // Stores the index and, once the child exists, forwards it with m_bBlockEvent
                // raised around the assignment.
                m_curDns = value;
                if (m_onePtoManyDns_Selecter != null)
                {
                    m_bBlockEvent = true;
                    m_onePtoManyDns_Selecter.curDns = this.m_curDns;
                    m_bBlockEvent = false;

                }
            }
        }

        /// <summary>
        /// Сделать выбор сразу в группе элементов
        /// выбора одного ПТО из нескольких и выбора диаметра из таблицы диаметров.
        /// Сначала вызвать метод, а потом установить
        /// индекс ПТО. Это нужно для двухгрупповой схемы
        /// в ValveSelecter.
        /// </summary>
        /// <param name="index"></param>
        public void SetupPtoIndexDirect(int index)
        {
            // Does nothing, not even storing the index, before the child selector exists.
            if (m_onePtoManyDns_Selecter != null)
            {
                m_ptoIndex = index;
                this.m_onePtoManyDns_Selecter.ptoIndex = this.m_ptoIndex;
            }
        }

        /// <summary>
        /// Получает и задает индекс максимального давления.
        /// </summary>
        public int maxPower
        {
            get
            {
                return m_maxPower;
            }
            set
            {
                m_maxPower = value;
                // Maps the index to a table pressure and shows it. For example, an index whose
                // entry is 16 puts "16" in textBoxP. An index outside the table throws.
                int[] PArray = KitConstant.KitMaxPower;
                m_P = PArray[m_maxPower];
                if (this.textBoxP != null)
                {
                    // Keeps textBoxP_TextChanged from reparsing the value and raising pressure
                    // events for a change made by code.
                    m_bBlockEvent = true;
                    this.textBoxP.Text = m_P.ToString();
                    m_bBlockEvent = false;
                }
            }
        }
        public double P
        {
            get
            {
                return m_P;
            }
            set
            {
                m_P = value;
                // Reverse mapping through the solver, so the solver must already be set.
                m_maxPower = this.m_solver.GetMaxPowerIndex(m_P);
                if (this.textBoxP != null)
                {
                    m_bBlockEvent = true;
                    this.textBoxP.Text = m_P.ToString();
                    m_bBlockEvent = false;
                }
            }
        }

        /// <summary>
        /// Получает и задает количество пластин.
        /// </summary>
        public int plates
        {
            get
            {
                return m_plates;
            }
            set
            {
                m_plates = value;
            }
        }

        /// <summary>
        /// Получает и задает индекс геометрии.
        /// </summary>
        public int geometry
        {
            get
            {
                return m_geometry;
            }
            set
            {
                m_geometry = value;
            }
        }

        /// <summary>
        /// Получает и задает процентное значение.
        /// </summary>
        public int proc
        {
            get
            {
                return m_proc;
            }
            set
            {
                m_proc = value;
            }
        }
        /// <summary>
        /// Получает и задает индекс доборности.
        /// </summary>
        public int tinkeredIndex
        {
            get
            {
                return m_tinkeredIndex;
            }
            set
            {
                m_tinkeredIndex = value;
            }
        }
        /// <summary>
        /// Получает строковое представление ПТО.
        /// </summary>
        public String ptoString
        {
            get
            {
                return this.m_ptoString;
            }
        }

        /// <summary>
        /// Получает строковое представление геометрии.
        /// </summary>
        public String geometryString
        {
            get
            {
                return this.m_geometryString;
            }
        }

        /// <summary>
        /// Получает индекс каркаса.
        /// </summary>
        public int frame
        {
            get
            {
                return this.m_frame;
            }
        }

        public bool mixed
        {
            get
            {
                return this.m_Mixed;
            }
        }

        public bool air
        {
            get
            {
                return this.m_Air;
            }
            set
            {
                this.m_Air = value;
            }
        }

        /// <summary>
        /// Получает строку решения данного ПТО.
        /// 
        /// Если ПТО является ХГМ - смешанной компоновки,
        /// вычисляет новое значение процентного отношения
        /// </summary>
        public String xgmMixSolution
        {
            // Uses the first two characters of the geometry text. For geometry "ML" and counts 5,
            // 6, 5, 7 it returns "(5M + 6L)/(5M + 7L)". Reading the property also overwrites
            // m_proc.
            get
            {
                String tmp = String.Empty;
                String geo = this.cmbGeometry.Text;


                tmp += String.Format("({0}{1} + ", this.hardHot, geo[0]);
                tmp += String.Format("{0}{1})/", this.softHot, geo[1]);
                tmp += String.Format("({0}{1} + ", this.hardCold, geo[0]);
                tmp += String.Format("{0}{1})", this.softCold, geo[1]);
                // For ML: total 23 and (5 + 5 + 1) / 23 * 100 = 47.8, which rounds to 48, so proc
                // is 52. Otherwise: (6 + 7 - 1) / 23 * 100 = 52.2, so proc is 52. If all counts
                // are zero the division gives NaN and Convert.ToInt32 throws OverflowException.
                if (geo == KitConstant.ML)
                {
                    this.m_proc = 100 - Convert.ToInt32((double)(this.hardHot + this.hardCold + 1) / (double)(hardHot + softHot + hardCold + softCold) * 100);
                }
                else
                {
                    this.m_proc = Convert.ToInt32((double)(this.softHot + this.softCold - 1) / (double)(hardHot + softHot + hardCold + softCold) * 100);
                }
                return tmp;
            }
        }
        #endregion properties

        #region public methods
        /// <summary>
        /// Получить смешанную комбинацию и процентное отношение для ПТО ХГМ.
        /// 
        /// Должна работать нормально только в связке
        /// с Solution-ом.
        /// Если нужно что-то осмысленное - использовать xgmMixSolution.
        /// </summary>
        /// <returns></returns>
        public int GetXgmProc()
        {
            // Same percentage formula as xgmMixSolution without building the string. The result
            // reflects the last counts stored by XGmGroupingChanged.
            if (this.cmbGeometry.Text == KitConstant.ML)
            {
                this.m_proc = 100 - Convert.ToInt32((double)(this.hardHot + this.hardCold + 1) / (double)(hardHot + softHot + hardCold + softCold) * 100);
            }
            else
            {
                this.m_proc = Convert.ToInt32((double)(this.softHot + this.softCold - 1) / (double)(hardHot + softHot + hardCold + softCold) * 100);
            }
            return m_proc;
        }
        /// <summary>
        /// Получить решение.
        /// 
        /// m_geometry нужно правильно получать в вызывающем окружении.
        /// </summary>
        public String solution
        {
            // For PTOType 0 the result is "Name-pressure/frame-plates-geometry", optionally
            // followed by a mix grouping, a percentage and a diameter. For other types it is
            // "Name-split-geometry". The exchanger must be selected.
            get
            {
                HotExchanger hex = this.curHex;
                String solution = hex.Name;

                int hexPlates;
                String geo = this.cmbGeometry.Text;

                if (hex.PTOType == 0)
                {
                    hexPlates = this.m_plates;
                    int[] PArray = KitConstant.KitMaxPower;
                    // The pressure printed is the table value for m_maxPower, not m_P, so a typed
                    // 17 shows as whatever the table holds at the index the solver chose.
                    solution += String.Format("-{0}/{1}", PArray[this.m_maxPower], this.m_frame);
                    solution += String.Format("-{0}-{1}", KitConstant.GetPlates(this.pass, hexPlates), geo);

                    if (m_xgmNames.IsIn(hex.Name))
                    {
                        // The grouping is added only when the exchanger computes a mix and the
                        // geometry index is above 2.
                        if (hex.CalcMix && this.m_geometry > 2)
                        {
                            solution += " " + this.xgmMixSolution;
                        }
                    }
                    else
                    {
                        // The percentage digits are appended without a separator: for
                        // two-component exchangers at geometry index 2, or for more components at
                        // an index above 2.
                        if (2 == hex.Count && this.m_geometry == 2)
                        {
                            solution += this.m_proc.ToString();
                        }
                        else if (2 < hex.Count && this.m_geometry > 2)
                        {
                            solution += this.m_proc.ToString();
                        }
                        // When isSolvotro is set, the hot inlet diameter DyHot is multiplied by
                        // 1000 and printed with the keyDn and keyMM labels.
                        if (m_languageSwitcher.isSolvotro)
                        {
                            solution += " (" + m_languageSwitcher.GetValue("keyDn") + " " + Convert.ToInt32(hex.DyHot * 1000) + " " + m_languageSwitcher.GetValue("keyMM") + ")";
                        }
                    }
                }
                else
                {
                    // For PTOType other than 0 the plate number comes from the tinkered split, not
                    // from m_plates.
                    hexPlates = hex.TP.GetPlateSplit(this.m_tinkeredIndex);

                    solution += String.Format("-{0}", hexPlates);
                    // With the geometry combo hidden, the channel type of the first record is
                    // used. The XB family converts it through ConvertChannelToXGM.
                    if (!this.cmbGeometry.Visible)
                    {
                        HotRecord hr = hex.GetRecord(0);
                        var crm = hex.crmPtoType;
                        if (this.m_xbNames.Prefix == crm)
                        {
                            solution += "-" + KitConstant.ConvertChannelToXGM(hr.ChannelType.ToString());

                        }
                        else
                        {
                            solution += String.Format("-{0}", hr.ChannelType);
                        }
                    }
                    else
                    {

                        if (this.m_xbNames.Prefix == hex.crmPtoType)
                        {
                            solution += "-" + KitConstant.ConvertChannelToXGM(geo);
                        }
                        else
                        {
                            solution += "-" + geo;
                        }
                    }
                }
                return solution;
            }
        }
        /// <summary>
        /// Создание списка каналов - геометрий в зависимости от номинальных условий.
        /// </summary>
        public void UpdateGeomertyInfo()
        {
            // Rebuilds the geometry list with the same air-mode filter as the index handler.
            // Selecting item 0 throws ArgumentOutOfRangeException if the filter left the list
            // empty.
            this.cmbGeometry.Items.Clear();
            HotExchanger hex = this.curHex;
            foreach (string geom in this.GetComponents(hex))
            {
                if (m_Air)
                {
                    if (geom.Length < 3)
                        this.cmbGeometry.Items.Add(geom);
                }
                else
                {
                    this.cmbGeometry.Items.Add(geom);
                }
            }
            // Setting the selection raises cmbGeometry_SelectedIndexChanged, which refreshes
            // m_geometry, m_geometryString and m_Mixed before the pass list is rebuilt.
            this.cmbGeometry.SelectedIndex = 0;
            UpdatePassControl(hex);
        }
        /// <summary>
        /// Обновляет информацию о геометрии для определенного индекса ПТО, если расчет идет для ручного редактирования спецификации.
        /// </summary>
        /// <param name="index"></param>
        public void UpdateGeomertyInfoFromReport(int index)
        {
            // Same rebuild, but it selects the given index and leaves the pass list alone.
            this.cmbGeometry.Items.Clear();
            HotExchanger hex = this.curHex;
            foreach (string geom in this.GetComponents(hex))
            {
                if (m_Air)
                {
                    if (geom.Length < 3)
                        this.cmbGeometry.Items.Add(geom);
                }
                else
                {
                    this.cmbGeometry.Items.Add(geom);
                }
            }
            this.cmbGeometry.SelectedIndex = index;
        }

        /// <summary>
        /// Программный способ выбрать индекс ПТО.
        /// 
        /// Используется при замене одного ПТО на другое со
        /// смежным типоразмером пластин.
        /// </summary>
        /// <param name="index"></param>
        public void UpdateIndexes(int index)
        {
            // Runs the index handler directly. The child selector's own ptoIndex is not changed
            // here.
            this.onePtoManyDns_Selecter_OnPheIndexChanged(index);

        }

        /// <summary>
        /// Получить/Установить количество ходов схемы.
        /// </summary>
        public int pass
        {
            get
            {
                // Reads the first character of the combo text, so "2x" gives 2. Empty text gives
                // 1, and Math.Max turns "0x" into 1.
                int p = 1;
                int i;
                if (this.comboBoxPassNumber != null && !String.IsNullOrEmpty(this.comboBoxPassNumber.Text))
                {
                    if (Int32.TryParse(this.comboBoxPassNumber.Text.Substring(0, 1), out i))
                        p = Math.Max(i, 1);
                }
                return p;
            }
            set
            {
                // A value n selects item n − 1 (2 selects "2x"). A value above the item count
                // falls back to the first item.
                if (this.comboBoxPassNumber != null)
                {
                    if (value <= this.comboBoxPassNumber.Items.Count)
                        this.comboBoxPassNumber.SelectedIndex = value - 1;
                    else if (this.comboBoxPassNumber.Items.Count > 0)
                        this.comboBoxPassNumber.SelectedIndex = 0;
                }
            }
        }

        #endregion public methods

        #region evnts syncs
        /// <summary>
        /// Central rebuild for a newly chosen exchanger. A negative index is ignored; otherwise the
        /// diameter index is reset to 0.
        /// </summary>
        private void onePtoManyDns_Selecter_OnPheIndexChanged(int index)
        {
            if (index < 0) return;
            this.m_curDns = 0;
            //--------------------
            this.cmbGeometry.Items.Clear();
            //-------------------------------------
            HotExchanger hex = this.curHex;
            //-------------------------------------
            String[] geom = this.GetComponents(hex);


            //-----------------------------------

            int plates;
            // PTOType 0 shows pressure, plate count and frame, and hides the tinkered combo.
            if (hex.PTOType == 0)
            {
                this.label1.Visible = true;
                this.txtFrameId.Visible = true;
                this.txtCheckCount.Visible = true;
                this.comboTinkered.Visible = false;

                this.textBoxP.Visible = true;
                this.cmbGeometry.Visible = true;
                if (this.m_xgmNames.IsIn(hex.Name))
                {
                    // The error marker sits 18 pixels right of whichever input is active: the
                    // grouping's last label for this family, txtProc otherwise.
                    this.lblCountChecker.Location = new Point(this.labelLCold.Location.X + this.labelLCold.Width + 18, this.lblCountChecker.Location.Y);
                    // Visibility here depends on the stored m_geometry, whereas the geometry
                    // handler later uses the newly selected index.
                    bool bProcVisible = hex.GetProcVisible(m_geometry);
                    foreach (Control c in m_controlHotColdGrouping)
                    {
                        c.Visible = bProcVisible;
                    }
                    this.txtProc.Visible = false;
                }
                else
                {
                    this.lblCountChecker.Location = new Point(this.txtProc.Location.X + this.txtProc.Width + 18, this.lblCountChecker.Location.Y);
                    foreach (Control c in m_controlHotColdGrouping)
                    {
                        c.Visible = false;
                    }
                    this.txtProc.Visible = true;
                }

                #region геометрия

                foreach (String s in geom)
                {
                    if (m_Air)
                    {
                        if (s.Length < 3)
                            this.cmbGeometry.Items.Add(s);
                    }
                    else
                    {
                        this.cmbGeometry.Items.Add(s);
                    }
                }
                // Keeps the previous geometry if it still exists in the new list, otherwise
                // selects the first. This raises the geometry handler.
                this.cmbGeometry.SelectedIndex = m_geometry < this.cmbGeometry.Items.Count ? m_geometry : 0;

                #endregion геометрия

                plates = 0;
                // Recomputes frame and plate count from txtCheckCount. If parsing fails, plates
                // stays 0 and the range check below shows the marker.
                if (Int32.TryParse(this.txtCheckCount.Text, out plates) && plates > 0)
                {
                    int f = this.ComputeFrameIndex(hex, plates, this.geometryString);
                    this.txtFrameId.Text = f.ToString();
                    m_frame = f;
                    this.plates = Convert.ToInt32(this.txtCheckCount.Text);
                }

                this.CheckMaxPlaneCount(hex, plates);
            }
            else
            {
                this.label1.Visible = false;
                this.txtFrameId.Visible = false;
                this.txtCheckCount.Visible = this.txtProc.Visible = false;
                this.textBoxP.Visible = false;

                lblCountChecker.Visible = false;

                //------доборность.
                this.comboTinkered.BeginUpdate();
                this.comboTinkered.Visible = true;
                this.comboTinkered.Items.Clear();
                this.txtProc.Visible = hex.GetProcVisible(index);

                foreach (Control c in m_controlHotColdGrouping)
                {
                    c.Visible = false;
                }

                // Lists the plate split of each TP entry. The earlier tinkered index is kept if it
                // is still within the new list.
                for (int i = 0; i < hex.TP.Count; i++)
                {
                    this.comboTinkered.Items.Add(hex.TP.GetPlateSplit(i));
                }
                //Задаю индекс доборности этого ПТО, если он существует.
                this.comboTinkered.SelectedIndex =
                    this.m_tinkeredIndex < this.comboTinkered.Items.Count ? this.m_tinkeredIndex : 0;
                this.comboTinkered.EndUpdate();

                //------геометрия.
                {
                    //для этих типов геометрия задается отдельной панелью
                    NewDorreviaNameCollection ndnc = new NewDorreviaNameCollection();
                    TinkeredName tn = new TinkeredName();
                    // The geometry combo is shown only for names in NewDorreviaNameCollection or
                    // with the TinkeredName prefix that are not Asymm. Otherwise m_geometry
                    // becomes 0 and solution prints the first record's channel type.
                    if (ndnc.IsIn(hex.Name) || hex.Name.StartsWith(tn.Prefix))
                    {
                        if (!hex.Asymm)
                        {
                            this.cmbGeometry.Items.AddRange(geom);
                            this.cmbGeometry.SelectedIndex = m_geometry < this.cmbGeometry.Items.Count ? m_geometry : 0;
                            this.cmbGeometry.Visible = true;

                        }
                        else
                        {
                            //А для этого типа геометрии решение задает только строка геометрии....
                            this.cmbGeometry.Visible = false;
                            this.m_geometry = 0;
                        }
                    }
                    else
                    {
                        this.cmbGeometry.Visible = false;
                        this.m_geometry = 0;
                        //В этом случае нужно будет выводить геометрию в виде одной строке в обзем решении по ПТО.
                    }
                }
            }
            // After the pass list is rebuilt, the tinkered combo is placed 4 pixels right of the
            // pass combo, and the geometry combo right after it with a 2-pixel overlap.
            UpdatePassControl(hex);
            this.comboTinkered.Location = new Point(this.comboBoxPassNumber.Location.X + this.comboBoxPassNumber.Width + 4, this.comboBoxPassNumber.Location.Y);
            this.cmbGeometry.Location = new Point(this.comboTinkered.Location.X + this.comboTinkered.Width - 2, this.comboTinkered.Location.Y);
            // State is stored before the event is raised, so subscribers see the new index and the
            // exchanger string from the child.
            this.m_ptoIndex = index;
            this.m_ptoString = this.m_onePtoManyDns_Selecter.heString;
            this.RaiseChangePtoIndex(index, hex.PTOType);
        }

        /// <summary>
        /// For PTOType 0 it offers "1x" up to KitConstant.maxMultiPass entries, but only for
        /// non-monoblock, non-air exchangers that use multipass; otherwise just "1x". Other types
        /// get a single "2x" or "1x" entry placed 4 pixels right of the child.
        /// </summary>
        void UpdatePassControl(HotExchanger he)
        {
            this.comboBoxPassNumber.BeginUpdate();
            this.comboBoxPassNumber.Items.Clear();
            if (he.PTOType == 0)
            {
                this.comboBoxPassNumber.Location = this.m_passControlLocation;
                int maxCount = 1;
                if (!monoblock && !air && he.UseMultiPass)
                {
                    maxCount = KitConstant.maxMultiPass;
                }
                for (int i = 0; i < maxCount; i++)
                {
                    this.comboBoxPassNumber.Items.Add(String.Format("{0}x", i + 1));
                }
            }
            else
            {
                this.comboBoxPassNumber.Location = new Point(this.m_onePtoManyDns_Selecter.Location.X + this.m_onePtoManyDns_Selecter.Width + 4, 11);
                if (he.UseMultiPass)
                    this.comboBoxPassNumber.Items.Add("2x");
                else
                    this.comboBoxPassNumber.Items.Add("1x");
            }
            // Selecting the first entry raises comboBoxPassNumber_SelectedIndexChanged, which
            // recomputes the frame for the new pass count. BeginUpdate does not suppress this.
            this.comboBoxPassNumber.SelectedIndex = 0;
            this.comboBoxPassNumber.EndUpdate();
        }

        /// <summary>
        /// Stores the child's diameter index and forwards it to the owner.
        /// </summary>
        private void onePtoManyDns_Selecter_OnDnIndexChanged(int index)
        {
            this.m_curDns = index;
            this.RaiseChangeDnIndex(m_curDns);
        }

        #endregion evnts syncs

        #region update UI
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace (character 8) through, so decimal separators and
            // minus signs cannot be typed in these boxes.
            String separt = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // allow the user to enter integer numbers only.
            // disable the space bar.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }


        #endregion update UI

        #region event handlers UI

        /// <summary>
        /// The grouping array must exist before StartUpOnePtoManyDns_Selecter, because the index
        /// handler iterates it. The pass location must be saved before UpdatePassControl moves the
        /// combo.
        /// </summary>
        private void WinPTOselecter_Load(object sender, EventArgs e)
        {
            this.m_controlHotColdGrouping = new Control[] { this.labelOpeningBracket, this.textBoxHardHot, this.labelMHot,
            this.textBoxSoftHot, this.labelLHot, this.textBoxHardCold, this.labelMCold, this.textBoxSoftCold, this.labelLCold };

            this.m_passControlLocation = this.comboBoxPassNumber.Location;

            // Shifts the grouping so its opening bracket lands where txtProc is. For example, 508
            // − 462 gives an offset of 46, which moves labelLCold from 709 to 663.
            int offset = this.labelOpeningBracket.Location.X - this.txtProc.Location.X;
            foreach (Control c in m_controlHotColdGrouping)
            {
                int x = c.Location.X;
                c.Location = new Point(x - offset, c.Location.Y);
            }

            this.StartUpOnePtoManyDns_Selecter();
            // m_bBlockEvent is not set here, so these writes run textBoxP_TextChanged and
            // txtCheckCount_TextChanged, which recompute the frame and may raise pressure events.
            this.textBoxP.Text = this.m_P.ToString();
            this.txtCheckCount.Text = this.m_plates.ToString();

            if (0 <= this.m_geometry && this.m_geometry < this.cmbGeometry.Items.Count)
                this.cmbGeometry.SelectedIndex = this.m_geometry;

            this.txtProc.Text = this.m_proc.ToString();
            // Only PTOType other than 0 fills the tinkered combo, so for type 0 this step is
            // skipped.
            if (this.comboTinkered.Items.Count > 0)
                this.comboTinkered.SelectedIndex = this.m_tinkeredIndex;
        }



        private void cmbGeometry_SelectedIndexChanged(object sender, EventArgs e)
        {
            //---------------------------------------------
            int ptoIndex = this.m_onePtoManyDns_Selecter.ptoIndex;
            // Ignored while the child has no selected exchanger, for example while lists are
            // cleared during a rebuild.
            if (ptoIndex < 0) return;
            HotExchanger hex = this.curHex;

            int index = this.cmbGeometry.SelectedIndex;
            // For this family txtProc stays hidden and the grouping replaces it. If shown, the
            // stored hardHot is written back and the split recomputed.
            if (m_xgmNames.IsIn(hex.Name))
            {
                this.txtProc.Visible = false;
                bool bProcVisible = hex.GetProcVisible(index);
                foreach (Control c in m_controlHotColdGrouping)
                {
                    c.Visible = bProcVisible;
                }
                if (bProcVisible)
                {
                    this.textBoxHardHot.Text = this.hardHot.ToString();
                    this.XGmGroupingChanged(sender, e);
                }
                if (hex.CalcMix && bProcVisible)
                {
                    String geo = cmbGeometry.Text;
                    // The labels take the first two letters of the geometry, so geometry text
                    // shorter than two characters would throw here.
                    this.labelMHot.Text = String.Format("{0} +", geo[0]);
                    this.labelLHot.Text = String.Format("{0}) / (", geo[1]);
                    this.labelMCold.Text = String.Format("{0} +", geo[0]);
                    this.labelLCold.Text = String.Format("{0})", geo[1]);
                }
            }
            else
            {
                this.txtProc.Visible = hex.GetProcVisible(index);
            }
            // m_Mixed follows txtProc visibility, so for the grouping family it is always false
            // and Valid skips the percentage check.
            this.m_Mixed = this.txtProc.Visible;
            //---------------------------------------------
            this.m_geometry = index;
            this.m_geometryString = this.cmbGeometry.Text;
        }
        /// <summary>
        /// For a positive count it computes the frame, checks the range and, when the grouping is
        /// shown, updates the split. XGM_050 at geometry index 0 uses KitConstant.TK as the layout
        /// string instead of the combo text.
        /// </summary>
        private void txtCheckCount_TextChanged(object sender, EventArgs e)
        {
            int plates;
            HotExchanger hex = this.curHex;
            if (Int32.TryParse(this.txtCheckCount.Text, out plates) && plates > 0)
            {
                String geomString = this.m_geometryString;
                if (this.m_xgmNames.XGM_050 == hex.Name && this.m_geometry == 0)
                {
                    geomString = KitConstant.TK;
                }
                int f = this.ComputeFrameIndex(hex, plates, geomString);
                this.txtFrameId.Text = f.ToString();
                m_frame = f;

                if (this.CheckMaxPlaneCount(hex, plates))
                {
                    this.m_plates = plates;
                }
                else
                {
                    this.m_plates = 0;
                }
                if (this.m_xgmNames.IsIn(hex.Name) && hex.GetProcVisible(this.cmbGeometry.SelectedIndex))
                {
                    this.XGmGroupingChanged(sender, e);
                }

            }
            else
                this.lblCountChecker.Text = String.Empty;
            // Whichever branch ran, m_plates ends as the parsed count, or 0 when parsing failed.
            this.m_plates = plates;
        }

        private void txtProc_TextChanged(object sender, EventArgs e)
        {
            int proc;
            // Unparseable text counts as 0. The marker then shows if txtProc is visible, since 0
            // is outside 1 to 99.
            this.m_proc = Int32.TryParse(this.txtProc.Text, out proc) ? proc : 0;
            this.lblCountChecker.Visible = this.txtProc.Visible && (this.m_proc < 1 || this.m_proc > 99);
        }

        private void XGmGroupingChanged(object sender, EventArgs e)
        {
            // Works from the plate count minus 2. For example, 22 plates give 20. hardHot 4 is
            // allowed because 4 < 20 / 2, leaving 12, split 6 and 6. With 23 plates, 21 − 8 = 13
            // splits 6 hot and 7 cold.
            int PlateNumber = 0;
            if (!Int32.TryParse(this.txtCheckCount.Text, out PlateNumber))
            {
                PlateNumber = this.m_plates;
            }
            PlateNumber -= 2;

            int HardHot = 0, SoftHot = 0, HardCold = 0, SoftCold = 0;
            Int32.TryParse(this.textBoxHardHot.Text, out HardHot);
            // An invalid hot count shows the marker and zeroes the three derived boxes. The stored
            // count properties keep their previous values.
            if (HardHot <= 0 || HardHot >= (PlateNumber / 2))
            {
                this.lblCountChecker.Visible = true;
                this.lblCountChecker.Text = c_error;
                this.textBoxSoftHot.Text = this.textBoxHardCold.Text = this.textBoxSoftCold.Text = 0.ToString();
                return;
            }
            this.lblCountChecker.Visible = false;
            // The cold hard count always equals the hot one. Any odd remainder goes to the cold
            // soft side.
            this.textBoxHardCold.Text = HardHot.ToString();

            HardCold = HardHot;
            if ((PlateNumber - 2 * HardHot) % 2 == 0)
            {
                SoftHot = SoftCold = (PlateNumber - 2 * HardHot) / 2;
            }
            else
            {
                SoftHot = (PlateNumber - 2 * HardHot) / 2;
                SoftCold = SoftHot + 1;
            }

            this.hardHot = HardHot;
            this.softHot = SoftHot;
            this.hardCold = HardCold;
            this.softCold = SoftCold;

            this.textBoxSoftCold.Text = SoftCold.ToString();
            // textBoxSoftHot is also wired to this handler, so this write re-enters it with the
            // same inputs and yields the same texts.
            this.textBoxSoftHot.Text = SoftHot.ToString();
        }

        private void comboTinkered_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For PTOType 1 the plate count follows the chosen split. For other types only the
            // index is stored.
            this.m_tinkeredIndex = this.comboTinkered.SelectedIndex;

            HotExchanger hex = this.curHex;

            if (1 == hex.PTOType)
            {
                this.m_plates = hex.TP.GetPlateSplit(this.m_tinkeredIndex);
            }
        }

        private void textBoxP_TextChanged(object sender, EventArgs e)
        {
            // Skips text written by code. Unparseable or non-positive input is ignored silently,
            // leaving m_P and the index unchanged.
            if (this.m_bBlockEvent) return;
            double pressure;
            if (!Double.TryParse(this.textBoxP.Text, out pressure))
            {
                return;
            }
            if (pressure <= 0) return;
            this.m_P = pressure;

            int oldpowerIndex = this.m_maxPower;
            // The solver maps the typed pressure to a table index. The old index is kept so the
            // index event fires only on a real change.
            this.m_maxPower = this.m_solver.GetMaxPowerIndex(pressure);

            // With no exchanger selected, neither the frame nor any event is updated.
            if (this.m_onePtoManyDns_Selecter.ptoIndex < 0) return;

            int plates;
            HotExchanger hex = this.curHex;
            if (Int32.TryParse(this.txtCheckCount.Text, out plates) && plates > 0)
            {
                String geomString = this.m_geometryString;
                if (this.m_xgmNames.XGM_050 == hex.Name && this.m_geometry == 0)
                {
                    geomString = KitConstant.TK;
                }
                int f = this.ComputeFrameIndex(hex, plates, geomString);
                this.txtFrameId.Text = f.ToString();
                m_frame = f;

                this.CheckMaxPlaneCount(hex, plates);
            }
            else
                this.lblCountChecker.Text = String.Empty;

            this.RaiseChangeP(this.m_P);
            if (oldpowerIndex != this.m_maxPower)
            {
                this.RaiseChangePowerIndex(this.m_maxPower);
            }
        }


        private void comboBoxPassNumber_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Runs on every pass change, including the one UpdatePassControl makes. A plate count
            // that fails to parse becomes 0, so the range check shows the marker.
            HotExchanger hex = this.curHex;
            int plates;
            Int32.TryParse(this.txtCheckCount.Text, out plates);
            this.CheckMaxPlaneCount(hex, plates);
            String geomString = this.m_geometryString;
            if (this.m_xgmNames.XGM_050 == hex.Name && this.m_geometry == 0)
            {
                geomString = KitConstant.TK;
            }
            int f = this.ComputeFrameIndex(hex, plates, geomString);
            this.txtFrameId.Text = f.ToString();
            m_frame = f;
        }


        #endregion event handlers UI
    }
}
