/*
 * A user control with two drop-down lists: the first lists heat exchangers from the solver (or
 * monoblock names when monoblock is set), and the second lists the display strings of the chosen
 * exchanger. Selecting a first-list entry rebuilds the second list and raises OnPheIndexChanged.
 * Choosing a second-list entry raises OnDnIndexChanged. m_bBlockEvent keeps selections the control
 * makes itself from raising the DN event. Setup runs once, from the solver constructor or from
 * Load, and needs m_solver set by then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace UcOnePtoManyDns
{
    public partial class OnePtoManyDns_Selecter : UserControl
    {
        #region PrivateVars
        /// <summary>
        /// Supplies HotExchangerList, GetMonoblock and onePtoManyDn; must be set before the lists
        /// are filled.
        /// </summary>
        private TalveNex.Solver_Base m_solver;
        private int m_ptoIndex;
        private int m_curDns;
        /// <summary>
        /// True while the control itself sets the cmbCurDns selection, so
        /// cmbCurDns_SelectedIndexChanged raises nothing.
        /// </summary>
        private Boolean m_bBlockEvent;
        private Boolean m_monoblock;
        /// <summary>
        /// Makes InitializeUserComponents run once, though both the solver constructor and Load
        /// call it.
        /// </summary>
        private Boolean m_loaded;
        #endregion

        #region Events
        // Declare the Changed event delegate... 
        public delegate void PheIndexChanged(int index);
        // Declare the Changed event: 
        public event PheIndexChanged OnPheIndexChanged;
        private void RaisePheIndexChangedEvent(int index)
        {
            if (OnPheIndexChanged != null)
                OnPheIndexChanged(index);
        }
        public delegate void DnIndexChanged(int index);
        public event DnIndexChanged OnDnIndexChanged;
        private void RaiseDnIndexChangedEvent(int index)
        {
            if (OnDnIndexChanged != null)
                OnDnIndexChanged(index);
        }
        #endregion

        #region Constructor
        private LanguageSwitcher.LangSwitcher m_languageSwitcher = new LanguageSwitcher.LangSwitcher(0); // Для смены языка
        public OnePtoManyDns_Selecter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the lists at once; the later Load finds m_loaded set and skips.
        /// </summary>
        public OnePtoManyDns_Selecter(TalveNex.Solver_Base solver)
        {
            InitializeComponent();
            m_solver = solver;
            InitializeUserComponents();
        }
        private void OnePtoManyDns_Selecter_Load(object sender, EventArgs e)
        {
            InitializeUserComponents();
        }
        #endregion

        #region PublicProperties
        /// <summary>
        /// Refills the first list, then assigns ptoIndex 0 to rebuild the second list. If the
        /// source list is empty, the ptoIndex setter does nothing and the second list keeps its old
        /// items.
        /// </summary>
        private void FillHotExchangerCombo()
        {
            if (cmbPhe == null || cmbCurDns == null) return;
            cmbPhe.BeginUpdate();
            cmbPhe.Items.Clear();
            if (!monoblock)
            {
                cmbPhe.Items.AddRange(m_solver.HotExchangerList.ToArray());
            }
            else
            {
                Utility.MonoblockList monoblockList = new Utility.MonoblockList();
                cmbPhe.Items.AddRange(((Utility.PTO_Name)monoblockList).GetList().ToArray());
            }
            ptoIndex = 0;
            curDns = 0;
            cmbPhe.EndUpdate();
        }
        public int ptoCount
        {
            get { return cmbPhe == null ? 0 : cmbPhe.Items.Count; }
        }
        public int curDnsCount
        {
            get { return cmbCurDns == null ? 0 : cmbCurDns.Items.Count; }
        }
        public Boolean monoblock
        {
            get { return m_monoblock; }
            // Every assignment refills the first list and resets both selections to 0.
            set
            {
                m_monoblock = value;
                FillHotExchangerCombo();
            }
        }
        public int ptoIndex
        {
            get { return m_ptoIndex; }
            // Stores the index, selects it, and rebuilds cmbCurDns. An asymmetric exchanger gives
            // one entry, dyAsymString. Otherwise onePtoManyDn adds every dnsDisplay entry, for
            // example three entries for three DNs; without it, only the first is added. The DN
            // index always returns to 0.
            set
            {
                m_ptoIndex = value;
                if ((cmbPhe != null) && (cmbPhe.Items.Count > 0))
                {
                    // Suppresses the DN event while the first DN is selected.
                    m_bBlockEvent = true;
                    cmbPhe.SelectedIndex = m_ptoIndex;
                    cmbCurDns.BeginUpdate();
                    cmbCurDns.Items.Clear();
                    TalveNex.HotExchanger phe = !monoblock ? m_solver.HotExchangerList[m_ptoIndex] as TalveNex.HotExchanger : m_solver.GetMonoblock(m_ptoIndex);
                    if (phe.Asymm)
                    {
                        cmbCurDns.Items.Add(phe.dyAsymString);
                    }
                    else
                    {
                        if (m_solver.onePtoManyDn)
                        {
                            cmbCurDns.Items.AddRange(phe.dnsDisplay);
                        }
                        else
                        {
                            cmbCurDns.Items.Add(phe.dnsDisplay[0]);
                        }
                    }
                    m_curDns = 0;
                    cmbCurDns.SelectedIndex = m_curDns;
                    cmbCurDns.EndUpdate();
                    m_bBlockEvent = false;
                }
            }
        }
        public int curDns
        {
            get { return m_curDns; }
            set
            {
                m_curDns = value;
                if ((cmbCurDns != null) && (cmbCurDns.Items.Count > 0))
                {
                    m_bBlockEvent = true;
                    cmbCurDns.SelectedIndex = m_curDns;
                    m_bBlockEvent = false;
                }
            }
        }
        public TalveNex.Solver_Base solver
        {
            get { return m_solver; }
            set { m_solver = value; }
        }
        public string heString
        {
            get
            {
                // The exchanger is found the same way as in the ptoIndex setter.
                TalveNex.HotExchanger phe = !monoblock ? m_solver.HotExchangerList[m_ptoIndex] as TalveNex.HotExchanger : m_solver.GetMonoblock(m_ptoIndex);
                // DyHot is multiplied by 1000 and rounded to an integer, so 0.05 gives "50 мм".
                return string.Format("{0} {1} мм", phe, Convert.ToInt32(phe.DyHot * 1000));
            }
        }
        #endregion

        #region PrivateMethods
        private void InitializeUserComponents()
        {
            if (m_loaded)
            {
                return;
            }
              
            m_languageSwitcher.Translate(this.Name, Controls); // Для смены языка
          
        FillHotExchangerCombo();

            m_loaded = true;
        }
        #endregion

        #region Event_Handlers
        /// <summary>
        /// The old index is read before assigning, so the event is raised only on a real change.
        /// When the ptoIndex setter sets SelectedIndex itself, m_ptoIndex already holds the new
        /// value, so this nested call sees no change and raises nothing.
        /// </summary>
        private void cmbPhe_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ptoIndexNew = ptoIndex;
            ptoIndex = cmbPhe.SelectedIndex;
            if (ptoIndexNew != ptoIndex)
            {
                RaisePheIndexChangedEvent(m_ptoIndex);
            }
        }
        /// <summary>
        /// Ignores selections made by the setters; otherwise it stores the user's DN choice and
        /// raises the event.
        /// </summary>
        private void cmbCurDns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
            {
                return;
            }
            m_curDns = cmbCurDns.SelectedIndex;
            RaiseDnIndexChangedEvent(m_curDns);
        }
        #endregion
    }
}
