using System;
using System.IO;
using System.Windows.Forms;

using Utility;

namespace HotExchager_Solver
{
    /// <summary>
    /// Editing of one user fluid: name, temperature range and, for each of the four properties of
    /// MyManagerMedium (density, heat capacity, conductivity, viscosity), the input type and its
    /// points or polynomial coefficients. Save writes the fluid to the medium folder.
    /// </summary>
    public class Form4 : SolvotroOfflineForm
    {
        private MyManagerMedium m_medium;
        /// <summary>
        /// File of the fluid being edited; null for a new fluid.
        /// </summary>
        private string m_file;
        private string m_oldName;
        private string m_newFile;
        /// <summary>
        /// One table per property, in the order of the manager's media; only the chosen one is
        /// shown.
        /// </summary>
        private DataGridView[] m_grids;

        public Form4()
        {
            InitializeComponent();
        }

        public void SetMedium(MyManagerMedium medium, string file)
        {
            m_medium = medium;
            m_file = file;
            m_oldName = file == null ? null : medium.Name;
        }

        /// <summary>
        /// The file the last save wrote.
        /// </summary>
        public string FileName
        {
            get { return m_newFile; }
        }

        private void StartLanguageSwitcher()
        {
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form4_caption");
            m_languageSwitcher.Translate(this.Name, groupBox3.Controls);
            m_languageSwitcher.Translate(this.Name, groupBox4.Controls);
            m_languageSwitcher.Translate(this.Name, groupBox2.Controls);
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            StartLanguageSwitcher();
            textBoxName.Text = m_medium.Name;
            textBoxMinT.Text = m_medium.MinT.ToString();
            textBoxMaxT.Text = m_medium.MaxT.ToString();
            // Input types in the order of Aproximation.
            comboBox2.Items.Add(m_languageSwitcher.Translate("message", "Коэффициенты полинома"));
            comboBox2.Items.Add(m_languageSwitcher.Translate("message", "Набор точек (Полиномиальная зависимость)"));
            comboBox2.Items.Add(m_languageSwitcher.Translate("message", "Набор точек (Линейный тренд)"));
            comboBox2.Items.Add(m_languageSwitcher.Translate("message", "Набор точек (Гиперболический тренд)"));
            comboBox2.Items.Add(m_languageSwitcher.Translate("message", "Набор точек (Ломаная)"));
            comboBox2.Items.Add(m_languageSwitcher.Translate("message", "Набор точек (Квадратичный сплайн)"));
            m_grids = new DataGridView[m_medium.Count];
            for (int i = 0; i < m_medium.Count; i++)
            {
                MyMedium property = m_medium.GetMedium(i);
                comboBox1.Items.Add(property.Name);
                DataGridView grid = new DataGridView();
                grid.Name = "dataGridView" + i;
                grid.Location = new System.Drawing.Point(12, 104);
                grid.Size = new System.Drawing.Size(416, 190);
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.Visible = false;
                grid.Columns.Add("X", "t, °C");
                grid.Columns.Add("Y", property.Name);
                grid.RowCount = property.Count;
                for (int j = 0; j < property.Count; j++)
                {
                    grid.Rows[j].Cells[0].Value = property.X[j].ToString();
                    grid.Rows[j].Cells[1].Value = property.Y[j].ToString();
                }
                m_grids[i] = grid;
                groupBox2.Controls.Add(grid);
            }
            comboBox1.SelectedIndex = 0;
        }

        private DataGridView CurrentGrid
        {
            get { return m_grids[comboBox1.SelectedIndex]; }
        }

        /// <summary>
        /// Coefficients need one column and at least one value, points two columns and two rows.
        /// </summary>
        private void SetupInputType(Aproximation aprox)
        {
            bool coeff = aprox == Aproximation.PolynomialCoeff;
            label6.Text = m_languageSwitcher.GetValue(coeff ? "Form4_label6_2" : "Form4_label6");
            CurrentGrid.Columns[0].HeaderText = coeff ? m_languageSwitcher.Translate("message", "Коэффициенты полинома") : "t, °C";
            CurrentGrid.Columns[1].Visible = !coeff;
            numericUpDown1.Minimum = coeff ? 1 : 2;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bBlockEvent = true;
            foreach (DataGridView grid in m_grids)
                grid.Visible = grid == CurrentGrid;
            Aproximation aprox = m_medium.GetMedium(comboBox1.SelectedIndex).Aprox;
            comboBox2.SelectedIndex = (int)aprox;
            SetupInputType(aprox);
            numericUpDown1.Value = Math.Max(CurrentGrid.RowCount, numericUpDown1.Minimum);
            CurrentGrid.RowCount = (int)numericUpDown1.Value;
            m_bBlockEvent = false;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent) return;
            Aproximation aprox = (Aproximation)comboBox2.SelectedIndex;
            m_medium.GetMedium(comboBox1.SelectedIndex).Aprox = aprox;
            SetupInputType(aprox);
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (m_bBlockEvent) return;
            CurrentGrid.RowCount = (int)numericUpDown1.Value;
        }

        private bool TryToParse()
        {
            string name = textBoxName.Text.Trim();
            if (name.Length < 2)
            {
                m_lastError = m_languageSwitcher.Translate("message", "Название среды должно состоять как минимум из 2-х символов");
                return false;
            }
            for (int i = 0; i < m_manager.Count; i++)
            {
                if (m_manager[i].Name.ToUpper() == name.ToUpper() && name != m_oldName)
                {
                    m_lastError = m_languageSwitcher.Translate("message", "Среда с таким названием уже существует");
                    return false;
                }
            }
            int minT, maxT;
            if (!int.TryParse(textBoxMinT.Text, out minT) || !int.TryParse(textBoxMaxT.Text, out maxT))
            {
                m_lastError = m_languageSwitcher.Translate("message", "Входные данные не корректны");
                return false;
            }
            if (minT > maxT)
            {
                m_lastError = m_languageSwitcher.Translate("message", "Температурный режим задан не корректно");
                return false;
            }
            double[][] X = new double[m_grids.Length][];
            double[][] Y = new double[m_grids.Length][];
            for (int i = 0; i < m_grids.Length; i++)
            {
                bool coeff = m_medium.GetMedium(i).Aprox == Aproximation.PolynomialCoeff;
                int n = m_grids[i].RowCount;
                X[i] = new double[n];
                // Coefficients are kept in X; Y stays zero so the table has its full shape.
                Y[i] = new double[n];
                for (int j = 0; j < n; j++)
                {
                    if (!double.TryParse(Convert.ToString(m_grids[i].Rows[j].Cells[0].Value), out X[i][j]) ||
                        (!coeff && !double.TryParse(Convert.ToString(m_grids[i].Rows[j].Cells[1].Value), out Y[i][j])))
                    {
                        m_lastError = m_languageSwitcher.Translate("err", "Физические свойства среды ") + m_medium.GetMedium(i).Name + m_languageSwitcher.Translate("err", " заданы не корректно");
                        return false;
                    }
                }
            }
            m_medium.Name = name;
            m_medium.MinT = minT;
            m_medium.MaxT = maxT;
            for (int i = 0; i < m_grids.Length; i++)
            {
                m_medium.GetMedium(i).X = X[i];
                m_medium.GetMedium(i).Y = Y[i];
            }
            return true;
        }

        /// <summary>
        /// Checks the input and writes the fluid to the medium folder as "name.xml"; the old file
        /// of a renamed fluid is removed. On a refusal lastError holds the message.
        /// </summary>
        public bool SaveMedium()
        {
            if (!TryToParse()) return false;
            string file = Path.Combine(m_languageSwitcher.GetMediumFolder(), m_medium.Name + ".xml");
            if (!m_medium.WriteXML(file))
            {
                m_lastError = m_languageSwitcher.Translate("message", "Ошибка");
                return false;
            }
            if (m_file != null && m_file != file)
                File.Delete(m_file);
            m_newFile = file;
            return true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (!SaveMedium())
            {
                MessageBox.Show(lastError, m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxMinT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxMaxT;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxMinT = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMaxT = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button2 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3 (name)
            // 
            this.groupBox3.Controls.Add(this.textBoxName);
            this.groupBox3.Location = new System.Drawing.Point(12, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(440, 48);
            this.textBoxName.Location = new System.Drawing.Point(12, 18);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(416, 20);
            // 
            // groupBox4 (temperature range)
            // 
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.textBoxMinT);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.textBoxMaxT);
            this.groupBox4.Location = new System.Drawing.Point(12, 60);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(440, 72);
            this.label3.Location = new System.Drawing.Point(12, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(330, 16);
            this.textBoxMinT.Location = new System.Drawing.Point(348, 18);
            this.textBoxMinT.Name = "textBoxMinT";
            this.textBoxMinT.Size = new System.Drawing.Size(80, 20);
            this.label4.Location = new System.Drawing.Point(12, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(330, 16);
            this.textBoxMaxT.Location = new System.Drawing.Point(348, 44);
            this.textBoxMaxT.Name = "textBoxMaxT";
            this.textBoxMaxT.Size = new System.Drawing.Size(80, 20);
            // 
            // groupBox2 (physical properties); the point tables are added at Load
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Location = new System.Drawing.Point(12, 138);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(440, 306);
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(205, 16);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(220, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(208, 21);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 16);
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(220, 46);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(208, 21);
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.label6.Location = new System.Drawing.Point(12, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(205, 16);
            this.numericUpDown1.Location = new System.Drawing.Point(220, 74);
            this.numericUpDown1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // button2 (save), btnCancel
            // 
            this.button2.Location = new System.Drawing.Point(256, 452);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(95, 26);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.btnCancel.Location = new System.Drawing.Point(357, 452);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 26);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Form4
            // 
            this.ClientSize = new System.Drawing.Size(464, 490);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Редактирование среды";
            this.Load += new System.EventHandler(this.Form4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
