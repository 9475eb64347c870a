/*
 * Lets the user pick a heat-transfer medium from a PhisicFeatureManager list through a popup menu
 * and, for mixed media, edit its percentage. SetPhManager must be called first, because the Load
 * handler calls SetPh, and SetPh reads the manager at m_index. After Load, setting Index or
 * clicking a menu item refreshes the text boxes and raises OnChangeIndex. Valid typed percentages
 * are written straight into the manager's feature's ProcHot, so the edit lives in the shared
 * manager data and is reported through OnChangePercent. When m_bAir is set, both the menu and the
 * displayed name come from the manager's combined list instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PhisicsDependency;
using Utility;

namespace MediumControl
{
    public partial class MediumControl : UserControl
    {
        /// <summary>
        /// m_bAir picks the combined list over the plain list. m_bLoad becomes true at the end of
        /// Load so Index setters before it only store the value. m_filter turns the medium box into
        /// a search field.
        /// </summary>
        private bool m_bAir;
        private bool m_bLoad;
        private bool m_gas;
        private bool m_filter;

        private int m_index;

        PhisicFeatureManager m_manager;


        public MediumControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the name of the feature at m_index and refreshes m_gas. The percentage box, the %
        /// sign and the "[min-max] %" range label are shown only for mixed media, filled from
        /// ProcHot, MinProc and MaxProc.
        /// </summary>
        private void SetPh()
        {
            if (!m_bAir)
            {
                PrimaryFeature phFeature = m_manager[m_index];
                textBoxMedium.Text = phFeature.Name;
                m_gas = phFeature is PhisicGasFeature;
                if (phFeature.Mixed)
                {
                    labelPossiblePercentages.Visible = labelPercent.Visible = textBoxPercent.Visible = true;

                    textBoxPercent.Text = phFeature.ProcHot.ToString();
                    labelPossiblePercentages.Text = String.Format("[{0}-{1}] %", phFeature.MinProc, phFeature.MaxProc);
                }
                else
                    labelPossiblePercentages.Visible = labelPercent.Visible = textBoxPercent.Visible = false;
            }
            else
            {
                textBoxMedium.Text = m_manager.GetCombineName(m_index);
                labelPossiblePercentages.Visible = labelPercent.Visible = textBoxPercent.Visible = false;
            }
        }

        // свойство доступа к метке выражающей "Проценты"
        public System.Windows.Forms.Label ProcLabel
        {
            get { return labelPercent; }
            set { labelPercent = value; }
        }

        // свойство доступа к текстбоксу содержащему значение процетного содержания
        public System.Windows.Forms.TextBox TextBoxPercent
        {
            get { return textBoxPercent; }
            set { textBoxPercent = value; }
        }

        // газ ли выбранный теплоноситель (его свойства берутся при давлении PhisicGasFeature.Pressure)
        public bool Gas
        {
            get { return m_gas; }
        }

//------------------------------------------------------------------------------------
        // задает менеджер, его до установки индексов
        public void SetPhManager(PhisicFeatureManager phManager)
        {
            m_manager = phManager;
        }

        /// <summary>
        /// Before Load the value is only stored; after Load the display is refreshed and
        /// OnChangeIndex fires with the new index.
        /// </summary>
        public int Index
        {
            get { return m_index; }
            set
            {
                m_index = value;
                if (m_bLoad)
                {
                    SetPh();
                    RaiseChangeIndex(m_index);
                }
            }
        }

        // возвращает ссылку на теплоносителя, если у менеджера он задан,
        // если нет - то нул
        public PrimaryFeature medium
        {
            get { return m_manager.GetPrimaryFeature(m_index); }
        }

        /// <summary>
        /// Case-insensitive match of the typed or shown name against every manager entry, so in
        /// filter mode a partial name returns false.
        /// </summary>
        public bool CheckMedium()
        {
            for (int i = 0; i < m_manager.Count; i++)
            {
                if (m_manager[i].Name.ToUpper() == textBoxMedium.Text.ToUpper())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Text that fails to parse leaves proc at 0, so an empty box passes only when MinProc is 0
        /// or less. For example, with a range of 10 to 60, "5" fails and "40" passes.
        /// </summary>
        public bool CheckMediumProc()
        {
            if (medium.Mixed == false)
                return true;
            
            int proc = 0;
            Int32.TryParse(textBoxPercent.Text, out proc);
            if (proc < medium.MinProc || proc > medium.MaxProc)
                return false;

            return true;
        }

//------------------------------------------------------------------------------------
        public void ResizeMediumField(int newSize)
        {
            this.Width = newSize + 8;
            textBoxMedium.Width = newSize - buttonChoose.Width - 6;
            buttonChoose.Location = new Point(textBoxMedium.Width + 6, buttonChoose.Location.Y);
        }

        /// <summary>
        /// SetPh runs before m_bLoad is set, so no OnChangeIndex fires for the first display. For
        /// one fixed Windows user name, the medium box becomes editable and is used as a menu
        /// filter.
        /// </summary>
        private void MediumControl_Load(object sender, EventArgs e)
        {
            SetPh();
            m_bLoad = true;
            if (Environment.UserName.ToUpper() == "SAMPLEUSER")
            {
                m_filter = true;
                textBoxMedium.ReadOnly = false;
            }
        }

        private void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (0x08) get through, so minus signs and decimal points
            // cannot be typed.
            e.Handled = !(Char.IsDigit(e.KeyChar) || e.KeyChar == 0x08);
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click, so changes in the manager's list show up without
            // further calls.
            contextMenuStripMediums.Items.Clear();

            if (!m_bAir)
            {
                // заполняем контекстное меню теплоносителями из списка
                for (int i = 0, size = m_manager.Count; i < size; i++)
                {
                    if (m_filter)
                    {
                        if (String.IsNullOrEmpty(textBoxMedium.Text))
                        {
                            // Separators go before index KitConstant.SortingEdge and before the
                            // first entry after the priority group, but only when the filter text
                            // is empty. A filtered list has no separators.
                            if (i == KitConstant.SortingEdge || (i == m_manager.PrioryCount && m_manager.Count > m_manager.PrioryCount))
                                contextMenuStripMediums.Items.Add(new ToolStripSeparator());
                        }

                        // Case-insensitive substring filter, so "wat" keeps "Water".
                        if (String.IsNullOrEmpty(textBoxMedium.Text) || m_manager[i].Name.ToUpper().Contains(textBoxMedium.Text.ToUpper()))
                            contextMenuStripMediums.Items.Add(m_manager[i].Name);
                    }
                    else
                    {
                        if (i == KitConstant.SortingEdge || (i == m_manager.PrioryCount && m_manager.Count > m_manager.PrioryCount))
                            contextMenuStripMediums.Items.Add(new ToolStripSeparator());
                        contextMenuStripMediums.Items.Add(m_manager[i].Name);
                    }
                }
            }
            else
            {
                // заполняем контекстное меню теплоносителями из комбинированного списка
                for (int i = 0; i < m_manager.CombineCount; i++)
                {
                    contextMenuStripMediums.Items.Add(m_manager.GetCombineName(i));
                }
            }

            contextMenuStripMediums.Show(textBoxMedium, new Point(buttonChoose.Location.X, buttonChoose.Location.Y + buttonChoose.Height + 4));
        }

        /// <summary>
        /// Out-of-range or unparsable values are not stored and raise no OnChangePercent, but
        /// ProcTextChanged still fires for every change.
        /// </summary>
        private void textBoxPercent_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if (Int32.TryParse(textBoxPercent.Text, out result))
            {
                PrimaryFeature phfeature = m_manager.GetPrimaryFeature(m_index);
                if (phfeature.MinProc <= result && result <= phfeature.MaxProc)
                {
                    phfeature.ProcHot = result;
                    RaiseChangePercent(result);
                }
            }

            if (ProcTextChanged != null)
                ProcTextChanged(this, e);
        }

        private void contextMenuStripMediums_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string medium = e.ClickedItem.Text;
            textBoxMedium.Text = medium;

            if (!m_bAir)
            {
                // The index is looked up by the clicked name, so duplicate names resolve to
                // whatever GetIndex returns.
                m_index = m_manager.GetIndex(medium);

                PrimaryFeature ph = m_manager[m_index];

                labelPossiblePercentages.Visible = labelPercent.Visible = textBoxPercent.Visible = ph.Mixed;
                if (ph.Mixed)
                {
                    textBoxPercent.Text = ph.ProcHot.ToString();
                    labelPossiblePercentages.Text = String.Format("[{0}-{1}] %", ph.MinProc, ph.MaxProc);
                }

                m_gas = ph is PhisicGasFeature;
            }
            else
            {
                // Linear search of the combined list by exact name. If nothing matches, m_index
                // keeps its old value.
                for (int i = 0; i < m_manager.CombineCount; i++)
                {
                    CombineFeature cf = m_manager.GetCombineFeature(i);
                    if (medium == cf.Name)
                    {
                        m_index = i;
                        break;
                    }
                }
            }

            // OnChangeIndex fires before ContextMenuClick, so handlers of the latter see the
            // updated index.
            RaiseChangeIndex(m_index);

            if (ContextMenuClick != null)
                ContextMenuClick(this, e);
        }
//------------------------------------------------------------------------------------
        //отправка сообщения об изменении теплоносителя
        public delegate void ChangeMediumIndex(int index);
        public event ChangeMediumIndex OnChangeIndex;
        private void RaiseChangeIndex(int index)
        {
            if (OnChangeIndex != null)
                OnChangeIndex(index);
        }

        //отправка сообщения об изменении пропорции для соляра
        public delegate void ChangePercent(int percent);
        public event ChangePercent OnChangePercent;
        private void RaiseChangePercent(int percent)
        {
            if (OnChangePercent != null)
                OnChangePercent(percent);
        }


        // когда тыкнули в пункт из контекстного меню
        public event EventHandler ContextMenuClick;
        //когда изменилось значение процента концентрации
        public event EventHandler ProcTextChanged;
    }
}
