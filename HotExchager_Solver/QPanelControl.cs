/*
 * Holds one percentage split of the load in m_Q1 and shows it as Q1 with its rest Q2 in two boxes.
 * Typed changes pass through txtQ1_TextChanged, which stores valid values and raises OnChange with
 * success or failure. Choosing a variant enables the Q1 box only for index 2 and raises
 * OnVariantChange. The shared m_bBlockEvent flag is set whenever the control writes its own boxes
 * or combo, so those writes reach no listener.
 */
using System;
using System.Windows.Forms;
using LanguageSwitcher;

namespace QPanel
{
    /// <summary>
    /// Split of the heat load between the two stages, in whole percent of the total: stage 1 takes
    /// Q1 and stage 2 the rest, Q2 = 100 − Q1. VariantIndex 0 and 1 let the calculation search the
    /// split that is cheapest for separate stages or for a monoblock; 2 keeps the split typed in,
    /// and only then Q1 can be edited.
    /// </summary>
    public class QPanelControl : UserControl
    {
        public delegate void OnQChange(bool success);
        public event OnQChange OnChange;
        private void RaiseChange(bool success)
        {
            if (OnChange != null)
                OnChange(success);
        }
        public delegate void OnVariantSplitChange(int index);
        public event OnVariantSplitChange OnVariantChange;
        private void RaiseVariantChange(int index)
        {
            if (OnVariantChange != null)
                OnVariantChange(index);
        }

        private static LangSwitcher m_languageSwitcher = new LangSwitcher(0);
        /// <summary>
        /// Default stage 1 share, giving 65 / 35.
        /// </summary>
        private double m_Q1 = 65;
        private bool m_bBlockEvent;
        private Label label1;
        private ComboBox comboVariant;
        private TextBox txtQ1;
        private TextBox txtQ2;
        private Label label2;

        public QPanelControl()
        {
            InitializeComponent();
            comboVariant.Items.Add(m_languageSwitcher.Translate("QPanel", "Оптимально для разд. ступ."));
            comboVariant.Items.Add(m_languageSwitcher.Translate("QPanel", "Оптимально для моноблока"));
            comboVariant.Items.Add(m_languageSwitcher.Translate("QPanel", "Вручную"));
            // Events are blocked during set-up, so choosing variant 0 and showing the default
            // split notify nobody.
            m_bBlockEvent = true;
            comboVariant.SelectedIndex = 0;
            txtQ1.Enabled = false;
            Q1 = m_Q1;
            m_bBlockEvent = false;
        }

        /// <summary>
        /// Setting Q1 also sets Q2 to the rest, and raises no event.
        /// </summary>
        public double Q1
        {
            get { return m_Q1; }
            set
            {
                // The previous flag is restored rather than cleared, so a call made while already
                // blocked, as from the constructor, stays blocked.
                bool block = m_bBlockEvent;
                m_bBlockEvent = true;
                m_Q1 = value;
                txtQ1.Text = m_Q1.ToString();
                txtQ2.Text = (100.0 - m_Q1).ToString();
                m_bBlockEvent = block;
            }
        }

        /// <summary>
        /// Setting Q2 sets Q1 to the rest.
        /// </summary>
        public double Q2
        {
            get { return 100.0 - m_Q1; }
            // For example, Q2 = 30 sets Q1 to 70.
            set { Q1 = 100.0 - value; }
        }

        public int VariantIndex
        {
            get { return comboVariant.SelectedIndex; }
            set { comboVariant.SelectedIndex = value; }
        }

        /// <summary>
        /// The typed share must be a number with both stages getting a part of the load.
        /// </summary>
        public bool IsValid()
        {
            double q;
            // Both bounds are exclusive: 0 and 100 fail, 1 to 99 pass.
            return double.TryParse(txtQ1.Text, out q) && q > 0.0 && q < 100.0;
        }

        private void QPanelControl_Load(object sender, EventArgs e)
        {
            // Texts are translated by this control's Name on load, after the constructor has
            // filled the combo.
            m_languageSwitcher.Translate(this.Name, this.Controls);
        }

        private void txtQ1_TextChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent)
                return;
            if (IsValid())
            {
                m_bBlockEvent = true;
                m_Q1 = double.Parse(txtQ1.Text);
                txtQ2.Text = (100.0 - m_Q1).ToString();
                m_bBlockEvent = false;
                RaiseChange(true);
            }
            else
            {
                // On invalid text m_Q1 keeps the last valid value, so Q1 and Q2 still return it
                // while the Q2 box is blank.
                txtQ2.Text = String.Empty;
                RaiseChange(false);
            }
        }

        /// <summary>
        /// Whole percent only, as the search steps and the report store it.
        /// </summary>
        private void txtQ1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (0x08) get through, so no decimal separator or sign can be
            // typed.
            if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 0x08))
            {
                e.Handled = true;
            }
        }

        private void comboVariant_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled is set before the block check, so it follows programmatic variant changes as
            // well.
            txtQ1.Enabled = comboVariant.SelectedIndex == 2;
            if (m_bBlockEvent)
                return;
            RaiseVariantChange(comboVariant.SelectedIndex);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboVariant = new System.Windows.Forms.ComboBox();
            this.txtQ1 = new System.Windows.Forms.TextBox();
            this.txtQ2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Разбиение нагрузки";
            // 
            // comboVariant
            // 
            this.comboVariant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVariant.FormattingEnabled = true;
            this.comboVariant.Location = new System.Drawing.Point(125, 5);
            this.comboVariant.Name = "comboVariant";
            this.comboVariant.Size = new System.Drawing.Size(180, 21);
            this.comboVariant.TabIndex = 1;
            this.comboVariant.SelectedIndexChanged += new System.EventHandler(this.comboVariant_SelectedIndexChanged);
            // 
            // txtQ1
            // 
            this.txtQ1.Location = new System.Drawing.Point(315, 5);
            this.txtQ1.Name = "txtQ1";
            this.txtQ1.Size = new System.Drawing.Size(40, 20);
            this.txtQ1.TabIndex = 2;
            this.txtQ1.TextChanged += new System.EventHandler(this.txtQ1_TextChanged);
            this.txtQ1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQ1_KeyPress);
            // 
            // txtQ2
            // 
            this.txtQ2.Location = new System.Drawing.Point(360, 5);
            this.txtQ2.Name = "txtQ2";
            this.txtQ2.ReadOnly = true;
            this.txtQ2.Size = new System.Drawing.Size(40, 20);
            this.txtQ2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(403, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "%";
            // 
            // QPanelControl
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboVariant);
            this.Controls.Add(this.txtQ1);
            this.Controls.Add(this.txtQ2);
            this.Controls.Add(this.label2);
            this.Name = "QPanelControl";
            this.Size = new System.Drawing.Size(425, 30);
            this.Load += new System.EventHandler(this.QPanelControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
