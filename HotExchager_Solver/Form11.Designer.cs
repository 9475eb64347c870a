namespace HotExchager_Solver
{
    partial class Form11
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblInfo = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtT41 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.comboG3 = new System.Windows.Forms.ComboBox();
            this.txtG3 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtGc2 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtGc = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtTc = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtdQ2 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.comboG2 = new System.Windows.Forms.ComboBox();
            this.txtG2 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.comboQ = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtQ = new System.Windows.Forms.TextBox();
            this.txtdQ = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.comboP21 = new System.Windows.Forms.ComboBox();
            this.txt21 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboP22 = new System.Windows.Forms.ComboBox();
            this.txtP22 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtB11 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtB1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboGgvs = new System.Windows.Forms.ComboBox();
            this.txtGgvs = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtT3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtT21 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtT11 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboP2 = new System.Windows.Forms.ComboBox();
            this.txtP2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtT2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboGco = new System.Windows.Forms.ComboBox();
            this.txtGco = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTco = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboP1 = new System.Windows.Forms.ComboBox();
            this.txtP1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboG = new System.Windows.Forms.ComboBox();
            this.txtG = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtT1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxSameStages = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkNotify1 = new System.Windows.Forms.LinkLabel();
            this.checkAllowChange = new System.Windows.Forms.CheckBox();
            this.textBoxP = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Location = new System.Drawing.Point(283, 656);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(143, 13);
            this.lblInfo.TabIndex = 78;
            this.lblInfo.Text = "Ошибка ввода данных!";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(606, 656);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.TabIndex = 249;
            this.button2.Text = "Подобрать";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label54);
            this.groupBox1.Controls.Add(this.label53);
            this.groupBox1.Controls.Add(this.label49);
            this.groupBox1.Controls.Add(this.txtT41);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.comboG3);
            this.groupBox1.Controls.Add(this.txtG3);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.label48);
            this.groupBox1.Controls.Add(this.txtGc2);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.txtGc);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.label44);
            this.groupBox1.Controls.Add(this.txtTc);
            this.groupBox1.Controls.Add(this.label45);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.txtdQ2);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.comboG2);
            this.groupBox1.Controls.Add(this.txtG2);
            this.groupBox1.Controls.Add(this.label41);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.comboQ);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtQ);
            this.groupBox1.Controls.Add(this.txtdQ);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.comboP21);
            this.groupBox1.Controls.Add(this.txt21);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.comboP22);
            this.groupBox1.Controls.Add(this.txtP22);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.txtB11);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txtB1);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.comboGgvs);
            this.groupBox1.Controls.Add(this.txtGgvs);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtT3);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtT21);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtT11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.comboP2);
            this.groupBox1.Controls.Add(this.txtP2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtT2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.comboGco);
            this.groupBox1.Controls.Add(this.txtGco);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTco);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.comboP1);
            this.groupBox1.Controls.Add(this.txtP1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboG);
            this.groupBox1.Controls.Add(this.txtG);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtT1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(684, 414);
            this.groupBox1.TabIndex = 342;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Схема теплопередачи";
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(654, 110);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(15, 13);
            this.label54.TabIndex = 436;
            this.label54.Text = "%";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(649, 320);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(15, 13);
            this.label53.TabIndex = 435;
            this.label53.Text = "%";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(429, 180);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(14, 13);
            this.label49.TabIndex = 434;
            this.label49.Text = "C";
            // 
            // txtT41
            // 
            this.txtT41.Location = new System.Drawing.Point(382, 177);
            this.txtT41.Name = "txtT41";
            this.txtT41.ReadOnly = true;
            this.txtT41.Size = new System.Drawing.Size(44, 20);
            this.txtT41.TabIndex = 433;
            this.txtT41.TabStop = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(351, 180);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(26, 13);
            this.label50.TabIndex = 432;
            this.label50.Text = "T41";
            // 
            // comboG3
            // 
            this.comboG3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboG3.FormattingEnabled = true;
            this.comboG3.Location = new System.Drawing.Point(600, 76);
            this.comboG3.Name = "comboG3";
            this.comboG3.Size = new System.Drawing.Size(52, 21);
            this.comboG3.TabIndex = 431;
            this.comboG3.TabStop = false;
            this.comboG3.SelectedIndexChanged += new System.EventHandler(this.comboG3_SelectedIndexChanged);
            // 
            // txtG3
            // 
            this.txtG3.Location = new System.Drawing.Point(546, 76);
            this.txtG3.Name = "txtG3";
            this.txtG3.ReadOnly = true;
            this.txtG3.Size = new System.Drawing.Size(48, 20);
            this.txtG3.TabIndex = 429;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(519, 79);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(21, 13);
            this.label39.TabIndex = 430;
            this.label39.Text = "G3";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(588, 234);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(22, 13);
            this.label48.TabIndex = 428;
            this.label48.Text = "т\\ч";
            // 
            // txtGc2
            // 
            this.txtGc2.Location = new System.Drawing.Point(540, 232);
            this.txtGc2.Name = "txtGc2";
            this.txtGc2.ReadOnly = true;
            this.txtGc2.Size = new System.Drawing.Size(44, 20);
            this.txtGc2.TabIndex = 427;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(653, 234);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(15, 13);
            this.label47.TabIndex = 426;
            this.label47.Text = "%";
            // 
            // txtGc
            // 
            this.txtGc.Location = new System.Drawing.Point(616, 232);
            this.txtGc.Name = "txtGc";
            this.txtGc.Size = new System.Drawing.Size(31, 20);
            this.txtGc.TabIndex = 425;
            this.txtGc.TextChanged += new System.EventHandler(this.txtGc_TextChanged);
            this.txtGc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(513, 234);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(21, 13);
            this.label46.TabIndex = 424;
            this.label46.Text = "Gц";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(653, 199);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(14, 13);
            this.label44.TabIndex = 423;
            this.label44.Text = "C";
            // 
            // txtTc
            // 
            this.txtTc.Location = new System.Drawing.Point(603, 195);
            this.txtTc.Name = "txtTc";
            this.txtTc.Size = new System.Drawing.Size(44, 20);
            this.txtTc.TabIndex = 421;
            this.txtTc.TextChanged += new System.EventHandler(this.txtTc_TextChanged);
            this.txtTc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(579, 199);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(20, 13);
            this.label45.TabIndex = 422;
            this.label45.Text = "Тц";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(542, 110);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(73, 13);
            this.label40.TabIndex = 420;
            this.label40.Text = "Запас пов-ти";
            // 
            // txtdQ2
            // 
            this.txtdQ2.Location = new System.Drawing.Point(621, 107);
            this.txtdQ2.Name = "txtdQ2";
            this.txtdQ2.Size = new System.Drawing.Size(31, 20);
            this.txtdQ2.TabIndex = 419;
            this.txtdQ2.Text = "7";
            this.txtdQ2.TextChanged += new System.EventHandler(this.txtdQ2_TextChanged);
            this.txtdQ2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(537, 319);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(73, 13);
            this.label35.TabIndex = 418;
            this.label35.Text = "Запас пов-ти";
            // 
            // comboG2
            // 
            this.comboG2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboG2.FormattingEnabled = true;
            this.comboG2.Location = new System.Drawing.Point(88, 379);
            this.comboG2.Name = "comboG2";
            this.comboG2.Size = new System.Drawing.Size(52, 21);
            this.comboG2.TabIndex = 415;
            this.comboG2.TabStop = false;
            this.comboG2.SelectedIndexChanged += new System.EventHandler(this.comboG2_SelectedIndexChanged_1);
            // 
            // txtG2
            // 
            this.txtG2.Location = new System.Drawing.Point(38, 379);
            this.txtG2.Name = "txtG2";
            this.txtG2.ReadOnly = true;
            this.txtG2.Size = new System.Drawing.Size(42, 20);
            this.txtG2.TabIndex = 414;
            this.txtG2.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(11, 382);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(21, 13);
            this.label41.TabIndex = 413;
            this.label41.Text = "G2";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(466, 199);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(68, 13);
            this.label38.TabIndex = 411;
            this.label38.Text = "Циркуляция";
            // 
            // comboQ
            // 
            this.comboQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQ.FormattingEnabled = true;
            this.comboQ.Location = new System.Drawing.Point(582, 18);
            this.comboQ.Name = "comboQ";
            this.comboQ.Size = new System.Drawing.Size(79, 21);
            this.comboQ.TabIndex = 410;
            this.comboQ.TabStop = false;
            this.comboQ.SelectedIndexChanged += new System.EventHandler(this.comboQ_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(500, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(18, 13);
            this.label24.TabIndex = 409;
            this.label24.Text = "Q:";
            // 
            // txtQ
            // 
            this.txtQ.Location = new System.Drawing.Point(524, 18);
            this.txtQ.Name = "txtQ";
            this.txtQ.ReadOnly = true;
            this.txtQ.Size = new System.Drawing.Size(52, 20);
            this.txtQ.TabIndex = 408;
            this.txtQ.TabStop = false;
            this.txtQ.Text = "0";
            // 
            // txtdQ
            // 
            this.txtdQ.Location = new System.Drawing.Point(616, 316);
            this.txtdQ.Name = "txtdQ";
            this.txtdQ.Size = new System.Drawing.Size(31, 20);
            this.txtdQ.TabIndex = 363;
            this.txtdQ.Text = "7";
            this.txtdQ.TextChanged += new System.EventHandler(this.txtdQ_TextChanged_1);
            this.txtdQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Symbol", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label30.Location = new System.Drawing.Point(376, 317);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(21, 17);
            this.label30.TabIndex = 403;
            this.label30.Text = "dp";
            // 
            // comboP21
            // 
            this.comboP21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboP21.FormattingEnabled = true;
            this.comboP21.Location = new System.Drawing.Point(451, 316);
            this.comboP21.Name = "comboP21";
            this.comboP21.Size = new System.Drawing.Size(83, 21);
            this.comboP21.TabIndex = 402;
            this.comboP21.TabStop = false;
            this.comboP21.SelectedIndexChanged += new System.EventHandler(this.comboP21_SelectedIndexChanged);
            // 
            // txt21
            // 
            this.txt21.Location = new System.Drawing.Point(403, 316);
            this.txt21.Name = "txt21";
            this.txt21.Size = new System.Drawing.Size(42, 20);
            this.txt21.TabIndex = 401;
            this.txt21.TabStop = false;
            this.txt21.TextChanged += new System.EventHandler(this.txt21_TextChanged);
            this.txt21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Symbol", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label25.Location = new System.Drawing.Point(376, 108);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(21, 17);
            this.label25.TabIndex = 400;
            this.label25.Text = "dp";
            // 
            // comboP22
            // 
            this.comboP22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboP22.FormattingEnabled = true;
            this.comboP22.Location = new System.Drawing.Point(451, 107);
            this.comboP22.Name = "comboP22";
            this.comboP22.Size = new System.Drawing.Size(83, 21);
            this.comboP22.TabIndex = 399;
            this.comboP22.TabStop = false;
            this.comboP22.SelectedIndexChanged += new System.EventHandler(this.comboP22_SelectedIndexChanged);
            // 
            // txtP22
            // 
            this.txtP22.Location = new System.Drawing.Point(403, 107);
            this.txtP22.Name = "txtP22";
            this.txtP22.Size = new System.Drawing.Size(42, 20);
            this.txtP22.TabIndex = 398;
            this.txtP22.TabStop = false;
            this.txtP22.TextChanged += new System.EventHandler(this.txtP22_TextChanged);
            this.txtP22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Symbol", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(135, 317);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 17);
            this.label10.TabIndex = 391;
            this.label10.Text = "dp";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label29.ForeColor = System.Drawing.Color.Navy;
            this.label29.Location = new System.Drawing.Point(406, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(172, 17);
            this.label29.TabIndex = 390;
            this.label29.Text = "Нагреваемая сторона";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(105, 46);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(142, 17);
            this.label28.TabIndex = 389;
            this.label28.Text = "Греющая сторона";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(311, 43);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(56, 13);
            this.label27.TabIndex = 388;
            this.label27.Text = "ступень 2";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(311, 270);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 13);
            this.label26.TabIndex = 387;
            this.label26.Text = "ступень 1";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(429, 244);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 13);
            this.label21.TabIndex = 386;
            this.label21.Text = "C";
            // 
            // txtB11
            // 
            this.txtB11.Location = new System.Drawing.Point(382, 241);
            this.txtB11.Name = "txtB11";
            this.txtB11.ReadOnly = true;
            this.txtB11.Size = new System.Drawing.Size(44, 20);
            this.txtB11.TabIndex = 385;
            this.txtB11.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(351, 244);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 13);
            this.label22.TabIndex = 384;
            this.label22.Text = "B11";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(455, 381);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 13);
            this.label19.TabIndex = 383;
            this.label19.Text = "C";
            // 
            // txtB1
            // 
            this.txtB1.Location = new System.Drawing.Point(403, 378);
            this.txtB1.Name = "txtB1";
            this.txtB1.Size = new System.Drawing.Size(47, 20);
            this.txtB1.TabIndex = 360;
            this.txtB1.TextChanged += new System.EventHandler(this.txtB1_TextChanged);
            this.txtB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(376, 382);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 382;
            this.label20.Text = "B1";
            // 
            // comboGgvs
            // 
            this.comboGgvs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGgvs.FormattingEnabled = true;
            this.comboGgvs.Location = new System.Drawing.Point(608, 379);
            this.comboGgvs.Name = "comboGgvs";
            this.comboGgvs.Size = new System.Drawing.Size(52, 21);
            this.comboGgvs.TabIndex = 381;
            this.comboGgvs.TabStop = false;
            this.comboGgvs.SelectedIndexChanged += new System.EventHandler(this.comboGgvs_SelectedIndexChanged);
            // 
            // txtGgvs
            // 
            this.txtGgvs.Location = new System.Drawing.Point(554, 379);
            this.txtGgvs.Name = "txtGgvs";
            this.txtGgvs.Size = new System.Drawing.Size(48, 20);
            this.txtGgvs.TabIndex = 361;
            this.txtGgvs.TextChanged += new System.EventHandler(this.txtGgvs_TextChanged);
            this.txtGgvs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(513, 382);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 13);
            this.label18.TabIndex = 380;
            this.label18.Text = "G гвс";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(653, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 13);
            this.label15.TabIndex = 378;
            this.label15.Text = "C";
            // 
            // txtT3
            // 
            this.txtT3.Location = new System.Drawing.Point(608, 47);
            this.txtT3.Name = "txtT3";
            this.txtT3.Size = new System.Drawing.Size(44, 20);
            this.txtT3.TabIndex = 357;
            this.txtT3.TextChanged += new System.EventHandler(this.txtT3_TextChanged);
            this.txtT3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(584, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(20, 13);
            this.label16.TabIndex = 377;
            this.label16.Text = "T3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(234, 270);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 376;
            this.label13.Text = "C";
            // 
            // txtT21
            // 
            this.txtT21.Location = new System.Drawing.Point(187, 267);
            this.txtT21.Name = "txtT21";
            this.txtT21.ReadOnly = true;
            this.txtT21.Size = new System.Drawing.Size(44, 20);
            this.txtT21.TabIndex = 375;
            this.txtT21.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(154, 270);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 13);
            this.label14.TabIndex = 374;
            this.label14.Text = "T21";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(234, 158);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 13);
            this.label11.TabIndex = 373;
            this.label11.Text = "C";
            // 
            // txtT11
            // 
            this.txtT11.Location = new System.Drawing.Point(187, 155);
            this.txtT11.Name = "txtT11";
            this.txtT11.ReadOnly = true;
            this.txtT11.Size = new System.Drawing.Size(44, 20);
            this.txtT11.TabIndex = 372;
            this.txtT11.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(154, 158);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 13);
            this.label12.TabIndex = 371;
            this.label12.Text = "T11";
            // 
            // comboP2
            // 
            this.comboP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboP2.FormattingEnabled = true;
            this.comboP2.Location = new System.Drawing.Point(214, 317);
            this.comboP2.Name = "comboP2";
            this.comboP2.Size = new System.Drawing.Size(83, 21);
            this.comboP2.TabIndex = 370;
            this.comboP2.TabStop = false;
            this.comboP2.SelectedIndexChanged += new System.EventHandler(this.comboP2_SelectedIndexChanged);
            // 
            // txtP2
            // 
            this.txtP2.Location = new System.Drawing.Point(160, 317);
            this.txtP2.Name = "txtP2";
            this.txtP2.Size = new System.Drawing.Size(47, 20);
            this.txtP2.TabIndex = 355;
            this.txtP2.TextChanged += new System.EventHandler(this.txtP2_TextChanged);
            this.txtP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(84, 347);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 13);
            this.label8.TabIndex = 369;
            this.label8.Text = "C";
            // 
            // txtT2
            // 
            this.txtT2.Location = new System.Drawing.Point(38, 344);
            this.txtT2.Name = "txtT2";
            this.txtT2.ReadOnly = true;
            this.txtT2.Size = new System.Drawing.Size(42, 20);
            this.txtT2.TabIndex = 368;
            this.txtT2.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 347);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 367;
            this.label9.Text = "T2";
            // 
            // comboGco
            // 
            this.comboGco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGco.FormattingEnabled = true;
            this.comboGco.Location = new System.Drawing.Point(88, 229);
            this.comboGco.Name = "comboGco";
            this.comboGco.Size = new System.Drawing.Size(52, 21);
            this.comboGco.TabIndex = 366;
            this.comboGco.TabStop = false;
            this.comboGco.SelectedIndexChanged += new System.EventHandler(this.comboGco_SelectedIndexChanged);
            // 
            // txtGco
            // 
            this.txtGco.Location = new System.Drawing.Point(37, 229);
            this.txtGco.Name = "txtGco";
            this.txtGco.Size = new System.Drawing.Size(42, 20);
            this.txtGco.TabIndex = 351;
            this.txtGco.TextChanged += new System.EventHandler(this.txtGco_TextChanged);
            this.txtGco.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 232);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 365;
            this.label7.Text = "G co";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(85, 198);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 364;
            this.label5.Text = "C";
            // 
            // txtTco
            // 
            this.txtTco.Location = new System.Drawing.Point(37, 194);
            this.txtTco.Name = "txtTco";
            this.txtTco.Size = new System.Drawing.Size(44, 20);
            this.txtTco.TabIndex = 352;
            this.txtTco.TextChanged += new System.EventHandler(this.txtTco_TextChanged);
            this.txtTco.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 362;
            this.label6.Text = "T co";
            // 
            // comboP1
            // 
            this.comboP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboP1.FormattingEnabled = true;
            this.comboP1.Location = new System.Drawing.Point(214, 106);
            this.comboP1.Name = "comboP1";
            this.comboP1.Size = new System.Drawing.Size(83, 21);
            this.comboP1.TabIndex = 358;
            this.comboP1.TabStop = false;
            this.comboP1.SelectedIndexChanged += new System.EventHandler(this.comboP1_SelectedIndexChanged);
            // 
            // txtP1
            // 
            this.txtP1.Location = new System.Drawing.Point(160, 106);
            this.txtP1.Name = "txtP1";
            this.txtP1.Size = new System.Drawing.Size(47, 20);
            this.txtP1.TabIndex = 354;
            this.txtP1.TextChanged += new System.EventHandler(this.txtP1_TextChanged);
            this.txtP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Symbol", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(135, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 17);
            this.label4.TabIndex = 356;
            this.label4.Text = "dp";
            // 
            // comboG
            // 
            this.comboG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboG.FormattingEnabled = true;
            this.comboG.Location = new System.Drawing.Point(88, 76);
            this.comboG.Name = "comboG";
            this.comboG.Size = new System.Drawing.Size(52, 21);
            this.comboG.TabIndex = 353;
            this.comboG.TabStop = false;
            this.comboG.SelectedIndexChanged += new System.EventHandler(this.comboG_SelectedIndexChanged);
            // 
            // txtG
            // 
            this.txtG.Location = new System.Drawing.Point(37, 76);
            this.txtG.Name = "txtG";
            this.txtG.Size = new System.Drawing.Size(42, 20);
            this.txtG.TabIndex = 348;
            this.txtG.TextChanged += new System.EventHandler(this.txtG_TextChanged);
            this.txtG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 350;
            this.label3.Text = "G1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(85, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 349;
            this.label2.Text = "C";
            // 
            // txtT1
            // 
            this.txtT1.Location = new System.Drawing.Point(37, 47);
            this.txtT1.Name = "txtT1";
            this.txtT1.Size = new System.Drawing.Size(44, 20);
            this.txtT1.TabIndex = 347;
            this.txtT1.TextChanged += new System.EventHandler(this.txtT1_TextChanged);
            this.txtT1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 346;
            this.label1.Text = "T1";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(196, 100);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(202, 21);
            this.comboBox1.TabIndex = 422;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(17, 102);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(133, 17);
            this.checkBox3.TabIndex = 420;
            this.checkBox3.TabStop = false;
            this.checkBox3.Text = "Заниженная обратка";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(17, 75);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(77, 17);
            this.checkBox2.TabIndex = 419;
            this.checkBox2.TabStop = false;
            this.checkBox2.Text = "Моноблок";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(17, 20);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(132, 17);
            this.checkBox1.TabIndex = 418;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "Раздельные ступени";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxSameStages);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Location = new System.Drawing.Point(11, 428);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(685, 132);
            this.groupBox2.TabIndex = 423;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Схема расчета";
            // 
            // checkBoxSameStages
            // 
            this.checkBoxSameStages.AutoSize = true;
            this.checkBoxSameStages.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkBoxSameStages.Location = new System.Drawing.Point(39, 47);
            this.checkBoxSameStages.Name = "checkBoxSameStages";
            this.checkBoxSameStages.Size = new System.Drawing.Size(99, 16);
            this.checkBoxSameStages.TabIndex = 428;
            this.checkBoxSameStages.Text = "Одинаковые ПТО";
            this.checkBoxSameStages.UseVisualStyleBackColor = true;
            this.checkBoxSameStages.CheckedChanged += new System.EventHandler(this.checkBoxSameStages_CheckedChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(157, 50);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(31, 13);
            this.label42.TabIndex = 427;
            this.label42.Text = "Ст. 1";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(157, 23);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(31, 13);
            this.label34.TabIndex = 426;
            this.label34.Text = "Ст. 2";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(196, 73);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(202, 21);
            this.comboBox4.TabIndex = 425;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(196, 47);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(202, 21);
            this.comboBox3.TabIndex = 424;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(196, 20);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(202, 21);
            this.comboBox2.TabIndex = 423;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linkNotify1);
            this.groupBox3.Controls.Add(this.checkAllowChange);
            this.groupBox3.Controls.Add(this.textBoxP);
            this.groupBox3.Controls.Add(this.checkBox4);
            this.groupBox3.Controls.Add(this.label52);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Location = new System.Drawing.Point(11, 566);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(684, 83);
            this.groupBox3.TabIndex = 424;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Параметры расчета";
            // 
            // linkNotify1
            // 
            this.linkNotify1.AutoSize = true;
            this.linkNotify1.Location = new System.Drawing.Point(528, 50);
            this.linkNotify1.Name = "linkNotify1";
            this.linkNotify1.Size = new System.Drawing.Size(13, 13);
            this.linkNotify1.TabIndex = 346;
            this.linkNotify1.TabStop = true;
            this.linkNotify1.Text = "?";
            this.linkNotify1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNotify1_LinkClicked);
            // 
            // checkAllowChange
            // 
            this.checkAllowChange.AutoSize = true;
            this.checkAllowChange.Location = new System.Drawing.Point(14, 49);
            this.checkAllowChange.Name = "checkAllowChange";
            this.checkAllowChange.Size = new System.Drawing.Size(512, 17);
            this.checkAllowChange.TabIndex = 345;
            this.checkAllowChange.Text = "Разрешить программе изменять начальные данные, чтобы находить более дешевые варианты";
            this.checkAllowChange.UseVisualStyleBackColor = true;
            // 
            // textBoxP
            // 
            this.textBoxP.Location = new System.Drawing.Point(131, 20);
            this.textBoxP.Name = "textBoxP";
            this.textBoxP.Size = new System.Drawing.Size(63, 20);
            this.textBoxP.TabIndex = 344;
            this.textBoxP.TextChanged += new System.EventHandler(this.textBoxP_TextChanged);
            this.textBoxP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxP_KeyPress);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new System.Drawing.Point(278, 22);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(235, 17);
            this.checkBox4.TabIndex = 343;
            this.checkBox4.Text = "Включить в стоимость ответные фланцы";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(200, 22);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(26, 13);
            this.label52.TabIndex = 2;
            this.label52.Text = "атм";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(14, 22);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(111, 13);
            this.label51.TabIndex = 1;
            this.label51.Text = "Расчетное давление";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(11, 656);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(77, 17);
            this.checkBox5.TabIndex = 425;
            this.checkBox5.Text = "Анимация";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
            // 
            // Form11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 691);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form11";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "2-х ступенчатая смешанная схема ГВС";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form11_FormClosed);
            this.Load += new System.EventHandler(this.Form11_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtdQ2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboG2;
        private System.Windows.Forms.TextBox txtG2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox comboQ;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtQ;
        private System.Windows.Forms.TextBox txtdQ;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox comboP21;
        private System.Windows.Forms.TextBox txt21;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboP22;
        private System.Windows.Forms.TextBox txtP22;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtB11;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtB1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox comboGgvs;
        private System.Windows.Forms.TextBox txtGgvs;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtT3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtT21;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtT11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboP2;
        private System.Windows.Forms.TextBox txtP2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtT2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboGco;
        private System.Windows.Forms.TextBox txtGco;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtTco;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboP1;
        private System.Windows.Forms.TextBox txtP1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboG;
        private System.Windows.Forms.TextBox txtG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtT1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtTc;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtGc;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtGc2;
        private System.Windows.Forms.ComboBox comboG3;
        private System.Windows.Forms.TextBox txtG3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtT41;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TextBox textBoxP;
        private System.Windows.Forms.CheckBox checkAllowChange;
        private System.Windows.Forms.LinkLabel linkNotify1;
        private System.Windows.Forms.CheckBox checkBoxSameStages;
    }
}
