/*
 * Runs a registration wizard inside one modal WinForms form by rebuilding its controls in place.
 * Each page switch calls Controls.Clear and then FormInterview, FormRegistration or FormEnterKey,
 * and each of those starts with FormProperties to re-add the logo and divider. On the interview
 * page a radio choice leads to the personal-data page, to the key-entry page, or closes the form
 * with m_completed set. The data page validates every field, derives a key from the program
 * version and the disk serial from HDSerialNumber, saves the encoded user info and calls the
 * registration web service. The key page rebuilds the disk-based part itself and compares it with
 * the typed key, and both paths report back through the public m_ fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;
using System.IO;
using Utility;
using HotExchager_Solver.WebRegSvc;
using LanguageSwitcher;
using VersionControl;
using Cryptor;
using System.Drawing;

namespace HotExchager_Solver
{
    /// <summary>
    /// The class is not partial, so all its fields and InitializeComponent are declared below. The
    /// page methods create every control in code, and the designer method only sets the base window
    /// properties.
    /// </summary>
    public class FormReg : Form
    {
        /// <summary>
        /// Set true when regKeyButton_Click accepts a key, or when regButton_Click finishes a
        /// registration, including its exception path. The no-network branch sets it false.
        /// </summary>
        public bool m_autorized;
        /// <summary>
        /// True once the wizard reaches an end state: an accepted key, a finished registration, or
        /// the "register later" choice in nextButton_Click. Cancel and the user-info-only close
        /// leave it as it was.
        /// </summary>
        public bool m_completed;
        /// <summary>
        /// When true, the form opens straight on the data page and the caption and button texts
        /// change. CreateRequestToService then returns Check.OnlyUserInfoFlag right after saving
        /// the user info and does not contact the service.
        /// </summary>
        public bool m_getOnlyUserInfo = false;
        /// <summary>
        /// Holds the key on success. After the key page it is the whole typed text, prefix
        /// included; after registration it is the locally built webservicekey.
        /// </summary>
        public string m_userKey = "";
        /// <summary>
        /// After CreateRequestToService this holds the user info text passed through
        /// CaesarCryptor.EncodeUserInfo, and the same string is written to GetUserInfoPath().
        /// </summary>
        public string m_userInfo = "";
        /// <summary>
        /// FormProperties applies this size on every page build, which overrides the ClientSize set
        /// in InitializeComponent.
        /// </summary>
        private System.Drawing.Size m_sizeForm = new System.Drawing.Size(450, 450);
        /// <summary>
        /// Newline-separated request payload that CreateRequestToService assembles just before the
        /// web call. The catch in regButton_Click writes it to drg.txt, so it is still empty there
        /// if the exception happened before assembly.
        /// </summary>
        private string m_regInfo = "";
        /// <summary>
        /// Static, so one switcher serves every FormReg instance. Captions, messages and list items
        /// go through its Translate, and its flags choose the logo and, together with
        /// KitConstant.LanguageId, whether the patronymic row exists.
        /// </summary>
        private static LangSwitcher m_languageSwitcher = new LangSwitcher(3); 
                //!< Объект класса, отвечающий за мультиязычность программы 
        private System.Collections.Generic.Dictionary<TextBox, ErrorProvider> textBoxErrorProvider = new Dictionary<TextBox, ErrorProvider>();
        
        /// <summary>
        /// Default entry point: opens on the interview page with three options.
        /// </summary>
        public FormReg()
        {
            // InitializeComponent only sets the base window properties; the visible content comes
            // from the page builders.
            InitializeComponent();
            FormInterview();
        }

        /// <summary>
        /// Opens directly on the data page. The flag is stored before either builder runs because
        /// FormRegistration reads it for the caption, the intro text and the button label.
        /// </summary>
        public FormReg(bool uInfo)
        {
            InitializeComponent();
            m_getOnlyUserInfo = uInfo;
            FormInterview();
            // Removes the interview page built just above so that only the data page remains.
            Controls.Clear();
            FormRegistration();
        }


        /// <summary>
        /// Applies the fixed window settings and re-creates the logo and the divider line. Every
        /// page builder calls it first, after the previous page's controls were cleared, so these
        /// two controls are new on each page switch.
        /// </summary>
        private void FormProperties()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Size = m_sizeForm;
            AutoScaleMode = AutoScaleMode.Font;            
            MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ShowIcon = true;

            // The logo fills the top-left 100x80 area. Each page's labelInfo starts at x=100 and
            // covers the strip to its right, which gives a white header band.
            pictureBoxPic = new PictureBox();
            pictureBoxPic.Location = new Point(0, 0);
            pictureBoxPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxPic.Size = new System.Drawing.Size(100, 80);
            pictureBoxPic.BackColor = Color.White;
            // Chooses one of two logo resources by the brand flag of the shared switcher.
            if (m_languageSwitcher.isSolvotro)
            {
                pictureBoxPic.Image = Properties.Resources.logo_SolvotroReg;
            }
            else
            {
                pictureBoxPic.Image = Properties.Resources.logo_DorreviaReg;
            }
            Controls.Add(pictureBoxPic);

            // A 2-pixel Fixed3D label at y=350 serves as a horizontal rule just above the button
            // row at y=370.
            labelLine = new Label();
            labelLine.AutoSize = false;
            labelLine.Location = new Point(8, 350);
            labelLine.Height = 2;
            labelLine.Width = 419;
            labelLine.BorderStyle = BorderStyle.Fixed3D;
            Controls.Add(labelLine);
            
        }

        /// <summary>
        /// Builds the personal-data page. Each row pairs a read-only caption box at x=20 with an
        /// input at x=130, and row n sits at y = 100 + n*25. countFields is the running row index,
        /// so the optional patronymic row pushes every later row down by 25.
        /// </summary>
        public void FormRegistration()
        {
            FormProperties();

            int heigthField = 23;
            int widthField = 270;
            int widthStartField = 20;
            int heightStartField = 100;
            int step = 25;
            int widthStartTextBox = 130;
            int heightStartTextBox = 100;
            int countFields = 0;

            // labelInfo is created again because the interview page's label was removed with
            // Controls.Clear.
            labelInfo = new Label();
            labelInfo.Location = new Point(100, 0);
            labelInfo.Size = new Size(350, 80);
            labelInfo.BackColor = Color.White;
            labelInfo.Font = new Font("Microsoft Sans Serif", 9);

            // Only the registration-mode texts go through Translate; the user-info mode caption
            // and intro are literal strings.
            if (!m_getOnlyUserInfo)
            { 
                Text = m_languageSwitcher.Translate("reg", "Регистрация");
                labelInfo.Text += "\n" + m_languageSwitcher.Translate("reg", "Для регистрации программы необходимо заполнить данную форму. После заполнения необходимых полей нажмите кнопку \"Регистрация\".");
            }
            else
            {
                Text = "Персональные данные";
                labelInfo.Text += "\nВаши данные отсутствуют,\nпожалуйста заполните форму";
            }
            Controls.Add(labelInfo);

            // регистрационные поля
            firstNameFieldTextBox = new TextBox();
            lastNameFieldTextBox = new TextBox();
            patronymicFieldTextBox = new TextBox();
            companyNameFieldTextBox = new TextBox();
            countryNameFieldTextBox = new TextBox();
            rfSubjectFieldTextBox = new TextBox();
            addressFieldTextBox = new TextBox();
            emailFieldTextBox = new TextBox();
            phoneFieldTextBox = new TextBox();

            countryNameComboBox = new ComboBox();
            rfSubjectComboBox = new ComboBox();
            labelNecessaryField = new Label();

            regButton = new Button();
            cancelButton = new Button();

            // поля для записи
            firstNameTextBox = new TextBox();
            lastNameTextBox = new TextBox();
            patronymicTextBox = new TextBox();
            companyNameTextBox = new TextBox();
            otherCountryTextBox = new TextBox();
            addressTextBox = new TextBox();
            emailTextBox = new TextBox();
            phoneTextBox = new TextBox();

            // провайдеры ошибок
            firstNameErrorProvider = new ErrorProvider();
            lastNameErrorProvider = new ErrorProvider();
            patronymicErrorProvider = new ErrorProvider();
            companyNameErrorProvider = new ErrorProvider();
            otherCountryErrorProvider = new ErrorProvider();
            rfSubjectErrorProvider = new ErrorProvider();
            addressErrorProvider = new ErrorProvider();
            emailErrorProvider = new ErrorProvider();
            phoneErrorProvider = new ErrorProvider(); 

            // Maps each input box to its own ErrorProvider so the shared textBox_TextChanged
            // handler can find which icon to clear. The boxes are new on every build of this page,
            // so their keys never collide with entries left from an earlier build. The subject
            // combo box is not in this map; its handler clears its icon directly.
            textBoxErrorProvider.Add(firstNameTextBox, firstNameErrorProvider);
            textBoxErrorProvider.Add(lastNameTextBox, lastNameErrorProvider);
            textBoxErrorProvider.Add(patronymicTextBox, patronymicErrorProvider);
            textBoxErrorProvider.Add(companyNameTextBox, companyNameErrorProvider);
            textBoxErrorProvider.Add(otherCountryTextBox, otherCountryErrorProvider);
            textBoxErrorProvider.Add(addressTextBox, addressErrorProvider);
            textBoxErrorProvider.Add(emailTextBox, emailErrorProvider);
            textBoxErrorProvider.Add(phoneTextBox, phoneErrorProvider);

            // Caption boxes are read-only and outside the tab order, so Tab moves only between the
            // input controls.
            firstNameFieldTextBox.Location = new Point(widthStartField, heightStartField);
            firstNameFieldTextBox.ReadOnly = true;
            firstNameFieldTextBox.TabStop = false;
            firstNameFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            firstNameFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Имя*");

            firstNameTextBox.Location = new Point(widthStartTextBox, heightStartTextBox);
            firstNameTextBox.Size = new Size(widthField, heigthField);

            Controls.Add(firstNameFieldTextBox);
            Controls.Add(firstNameTextBox);

            // TextChanged removes this field's error icon as soon as the user edits it, and
            // KeyPress filters characters while they are typed.
            firstNameTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            firstNameTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            // Example: the last-name row is row 1, at y = 100 + 1*25 = 125.
            countFields++;
            lastNameFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            lastNameFieldTextBox.ReadOnly = true;
            lastNameFieldTextBox.TabStop = false;
            lastNameFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lastNameFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Фамилия*");

            lastNameTextBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            lastNameTextBox.Size = new Size(widthField, heigthField);

            Controls.Add(lastNameFieldTextBox);
            Controls.Add(lastNameTextBox);

            lastNameTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            lastNameTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            // Отчество только для Рф
            countFields++;
            // The row appears only when the switcher reports Russian and the global language id is
            // "ru". regButton_Click uses the same condition to decide whether nameCheck validates
            // this box, so the two places must change together. When the row is skipped,
            // countFields does not advance and the company row moves from row 3 up to row 2.
            if ((m_languageSwitcher.isRussian) && (KitConstant.LanguageId == "ru"))
            {
                patronymicFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
                patronymicFieldTextBox.ReadOnly = true;
                patronymicFieldTextBox.TabStop = false;
                patronymicFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                patronymicFieldTextBox.Text = "Отчество";

                patronymicTextBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
                patronymicTextBox.Size = new Size(widthField, heigthField);

                Controls.Add(patronymicFieldTextBox);
                Controls.Add(patronymicTextBox);

                patronymicTextBox.TextChanged += new EventHandler(textBox_TextChanged);
                patronymicTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

                countFields++;
            }


            // The company row is row 3 with the patronymic row and row 2 without it. moveRegFields
            // expects this row to sit directly above the country row.
            companyNameFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            companyNameFieldTextBox.ReadOnly = true;
            companyNameFieldTextBox.TabStop = false;
            companyNameFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            companyNameFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Организация*");

            companyNameTextBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            companyNameTextBox.Size = new Size(widthField, heigthField);

            Controls.Add(companyNameFieldTextBox);
            Controls.Add(companyNameTextBox);

            companyNameTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            companyNameTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            countFields++;
            countryNameFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            countryNameFieldTextBox.ReadOnly = true;
            countryNameFieldTextBox.TabStop = false;
            countryNameFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            countryNameFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Страна*");

            // The country list is 120 pixels narrower so that the hidden free-text box at x=290
            // fits beside it on the same row.
            countryNameComboBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            countryNameComboBox.Size = new Size(widthField - 120, heigthField);
            countryNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

            // Free-text country box, shown only for the last list entry and kept out of the tab
            // order. otherCountryNameCheck validates it only while it is visible.
            otherCountryTextBox.Location = new Point(widthStartTextBox + 160, heightStartTextBox + countFields * step);
            otherCountryTextBox.Size = new Size(widthField - 160, heigthField);
            otherCountryTextBox.TabStop = false;
            otherCountryTextBox.Visible = false;
            otherCountryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // The list is filled before SelectedIndex is set, and the index is set before the
            // SelectedIndexChanged handler is attached, so the handler does not run now. The
            // layout built below already matches index 0: the subject row is visible and the
            // address row sits below it.
            FillCountryComboBox();
            countryNameComboBox.SelectedIndex = 0;

            Controls.Add(countryNameFieldTextBox);
            Controls.Add(countryNameComboBox);
            Controls.Add(otherCountryTextBox);

            // The handler relies on the fill order: index 0 shows the subject row and index 3
            // shows the free-text box.
            countryNameComboBox.SelectedIndexChanged += new EventHandler(countryNameComboBox_SelectedIndexChanged);
            otherCountryTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            otherCountryTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            countFields++;
            // The subject row is row 5 (y=225) with the patronymic row, otherwise row 4 (y=200).
            rfSubjectFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            rfSubjectFieldTextBox.ReadOnly = true;
            rfSubjectFieldTextBox.TabStop = false;
            rfSubjectFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            rfSubjectFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Субъект РФ*");

            rfSubjectComboBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            rfSubjectComboBox.Size = new Size(widthField, heigthField);
            rfSubjectComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Sorted orders the items by their translated text. rfSubjectCheck treats index 0 as
            // the unselected placeholder, so the placeholder must still come first after sorting.
            rfSubjectComboBox.Sorted = true;
            FillRFSubjectComboBox();
            // The index is set before the handler is attached below, so no selection handler runs
            // during construction.
            rfSubjectComboBox.SelectedIndex = 0;

            Controls.Add(rfSubjectComboBox);
            Controls.Add(rfSubjectFieldTextBox);

            rfSubjectComboBox.SelectedIndexChanged += new EventHandler(rfSubjectComboBox_SelectedIndexChanged);

            countFields++;
            // The address, email and phone rows are placed here for the initial country, and
            // moveRegFields repositions them whenever the country changes.
            addressFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            addressFieldTextBox.ReadOnly = true;
            addressFieldTextBox.TabStop = false;
            addressFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            addressFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Адрес*");

            addressTextBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            addressTextBox.Size = new Size(widthField, heigthField);

            Controls.Add(addressFieldTextBox);
            Controls.Add(addressTextBox);

            addressTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            addressTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            countFields++;
            emailFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            emailFieldTextBox.ReadOnly = true;
            emailFieldTextBox.TabStop = false;
            emailFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            emailFieldTextBox.Text = @"Email*";

            emailTextBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            emailTextBox.Size = new Size(widthField, heigthField);

            Controls.Add(emailFieldTextBox);
            Controls.Add(emailTextBox);

            emailTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            emailTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            countFields++;
            phoneFieldTextBox.Location = new Point(widthStartField, heightStartField + countFields * step);
            phoneFieldTextBox.ReadOnly = true;
            phoneFieldTextBox.TabStop = false;
            phoneFieldTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // The phone caption has no asterisk because phoneCheck accepts an empty box.
            phoneFieldTextBox.Text = m_languageSwitcher.Translate("reg", "Телефон");

            phoneTextBox.Location = new Point(widthStartTextBox, heightStartTextBox + countFields * step);
            phoneTextBox.Size = new Size(widthField, heigthField);

            Controls.Add(phoneFieldTextBox);
            Controls.Add(phoneTextBox);

            phoneTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            phoneTextBox.KeyPress += new KeyPressEventHandler(textBox_KeyPress);

            countFields++;
            // The note sits one row below the phone row plus 5 pixels: y = 100 + 9*25 + 5 = 330
            // with the patronymic row. moveRegFields does not move it.
            labelNecessaryField.Location = new Point(widthStartField, heightStartField + countFields * step + 5);
            labelNecessaryField.Text = m_languageSwitcher.Translate("reg", "Звездочкой отмечены поля, обязательные для заполнения");
            labelNecessaryField.AutoSize = true;
            Controls.Add(labelNecessaryField);

            countFields++;
            // The buttons use fixed coordinates rather than the row counter and sit below the
            // divider at y=350.
            regButton.Location = new Point(320, 370);
            if (!m_getOnlyUserInfo)
            {
                regButton.Text = m_languageSwitcher.Translate("reg", "Регистрация");
            }
            else
            {
                regButton.Text = m_languageSwitcher.Translate("reg", "Готово");
            }
            regButton.Size = new Size(100, 24);
            regButton.Click += new EventHandler(regButton_Click);
            Controls.Add(regButton);

            countFields++;
            cancelButton.Location = new Point(15, 370);
            cancelButton.Text = m_languageSwitcher.Translate("reg", "Назад");
            cancelButton.Size = new Size(100, 24);
            // Back returns to the interview page through cancelButtonReg_Click, and everything
            // typed is discarded with the controls.
            cancelButton.Click += new EventHandler(cancelButtonReg_Click);
            Controls.Add(cancelButton);

            firstNameErrorProvider.ContainerControl = this;
            lastNameErrorProvider.ContainerControl = this;
            patronymicErrorProvider.ContainerControl = this;
            companyNameErrorProvider.ContainerControl = this;
            otherCountryErrorProvider.ContainerControl = this;
            addressErrorProvider.ContainerControl = this;
            emailErrorProvider.ContainerControl = this;
            phoneErrorProvider.ContainerControl = this;
        }

        /// <summary>
        /// перемещение регистрационных полей
        /// </summary>
        /// <param name="multiplier"></param>
        private void moveRegFields(int multiplier)
        {            
            // Places address, email and phone in consecutive rows, starting multiplier rows below
            // the country row. p1 gives the caption column and the country row's Y. p2 takes the
            // input column from the company box and adds one step to its Y, which lands on the
            // country row. Example with the patronymic row, where the country row is at y=200:
            // multiplier 2 puts address at 250, email at 275 and phone at 300, below the subject
            // row. Multiplier 1 puts them at 225, 250 and 275, filling the hidden subject row.
            int mult = multiplier;
            int step = 25;
            Point p1 = countryNameFieldTextBox.Location;
            Point p2 = new Point(companyNameTextBox.Location.X, companyNameTextBox.Location.Y + step);
            addressFieldTextBox.Location = new Point(p1.X, p1.Y + mult * step);
            addressTextBox.Location = new Point(p2.X, p2.Y + mult * step);
            mult++;
            emailFieldTextBox.Location = new Point(p1.X, p1.Y + mult * step);
            emailTextBox.Location = new Point(p2.X, p2.Y + mult * step);
            mult++;
            phoneFieldTextBox.Location = new Point(p1.X, p1.Y + mult * step);
            phoneTextBox.Location = new Point(p2.X, p2.Y + mult * step);
        }

        /// <summary>
        /// Заполнение ComboBox со странами
        /// </summary>
        private void FillCountryComboBox()
        {            
            // Other code relies on this order. Index 0 is the country with subjects, which
            // controls the subject row and its check. Index 3 is "other": it shows the free-text
            // box, and ConcatenateUserInfo writes that box's text instead of the list item.
            countryNameComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Российская Федерация"));
            countryNameComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Белоруссия"));
            countryNameComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Казахстан"));
            countryNameComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Другая"));

        }

        /// <summary>
        /// Заполнение ComboBox с субъектами РФ
        /// </summary>
        private void FillRFSubjectComboBox()
        {
            // Every entry goes through Translate under the geo section, so both the displayed
            // names and the names saved in the user info follow the current language.
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "(Не выбрано)"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Адыгея"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Алтай"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Башкортостан"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Бурятия"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Дагестан"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Ингушетия"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Кабардино-Балкарская Республика"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Калмыкия"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Карачаево-Черкесская Республика"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Карелия"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Коми"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Крым"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Марий Эл"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Мордовия"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Саха (Якутия)"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Северная Осетия-Алания"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Татарстан"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Тыва"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Удмуртская Республика"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Республика Хакасия"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Чеченская Республика"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Чувашская Республика"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Алтайский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Забайкальский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Камчатский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Краснодарский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Красноярский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Пермский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Приморский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ставропольский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Хабаровский край"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Амурская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Архангельская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Астраханская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Белгородская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Брянская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Владимирская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Волгоградская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Вологодская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Воронежская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ивановская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Иркутская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Калининградская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Калужская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Кемеровская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Кировская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Костромская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Курганская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Курская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ленинградская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Липецкая область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Магаданская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Московская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Мурманская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Нижегородская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Новгородская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Новосибирская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Омская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Оренбургская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Орловская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Пензенская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Псковская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ростовская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Рязанская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Самарская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Саратовская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Сахалинская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Свердловская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Смоленская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Тамбовская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Тверская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Томская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Тульская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Тюменская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ульяновская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Челябинская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ярославская область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Еврейская автономная область"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ненецкий автономный округ"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ханты-Мансийский автономный округ — Югра"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Чукотский автономный округ"));
            rfSubjectComboBox.Items.Add(m_languageSwitcher.Translate("geo", "Ямало-Ненецкий автономный округ"));
        }

        /// <summary>
        /// Builds the first page: three radio options, each with an explanatory label, plus a "?"
        /// link and Next/Cancel buttons. delta is 30 + 40 = 70, so the radio buttons sit at y = 90,
        /// 160 and 90 + 2*70 + 10 = 240, each label 20 pixels lower. The registration option is
        /// pre-checked, so returning to this page resets the choice.
        /// </summary>
        private void FormInterview()
        {
            FormProperties();

            int leftCX = 30; // левый отступ по xx для radioButton'ов
            int leftCY = 90; // верхний отступ по yy для radioButton'ов
            int delta = leftCX + 40; // сдвиг свойств radioButton'ов по вертикали
            int leftLX = 46; // левый отступ по xx для Label'ов
            int leftLY = 110; // верхний отступ по yy для Label'ов

            // The window caption comes from a GetValue lookup rather than from Translate.
            this.Text = m_languageSwitcher.GetValue("fullCompanyName");
            
            labelInfo = new Label();
            labelInfo.Location = new Point(100, 0);
            labelInfo.Size = new Size(350, 80); 
            labelInfo.BackColor = Color.White;
            labelInfo.Font = new Font("Microsoft Sans Serif", 9);
            labelInfo.Text += "\n" + m_languageSwitcher.Translate("reg", "Здравствуйте! Вас приветствует расчетная программа компании ") +
                m_languageSwitcher.GetValue("CompanyName") + m_languageSwitcher.Translate("reg", "Для дальнейшего использования программы необходимо пройти регистрацию."); 
            
            // The "?" link sits at the right edge of the white header band. Its handler only shows
            // a message box and changes no state.
            linkLabelTip = new LinkLabel();
            linkLabelTip.SuspendLayout();
            linkLabelTip.AutoSize = true;
            linkLabelTip.Location = new Point(410, 60);
            linkLabelTip.BackColor = Color.White;
            linkLabelTip.Size = new Size(13, 13);
            linkLabelTip.Font = new Font("Microsoft Sans Serif", 9);
            linkLabelTip.Text = "?";
            linkLabelTip.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabelTip_LinkClicked);

            radioButtonHaveKey = new RadioButton();
            labelHaveKey = new Label();
            radioButtonHaveKey.Location = new Point(leftCX, leftCY);
            radioButtonHaveKey.AutoSize = true;
            radioButtonHaveKey.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            radioButtonHaveKey.Text = m_languageSwitcher.Translate("reg", "Ключ получен ранее");
            labelHaveKey.Location = new Point(leftLX, leftLY);
            labelHaveKey.AutoSize = true;
            labelHaveKey.Text += m_languageSwitcher.Translate("reg", "Для активации программы необходимо нажать кнопку \"Далее\" и ввести ключ в регистрационное поле.");
            labelHaveKey.MaximumSize = new Size(300, 50);

            radioButtonNoKeyButReg = new RadioButton();
            labelNoKeyButReg = new Label();
            radioButtonNoKeyButReg.Location = new Point(leftCX, leftCY + delta);
            radioButtonNoKeyButReg.AutoSize = true;
            radioButtonNoKeyButReg.Checked = true;
            radioButtonNoKeyButReg.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            radioButtonNoKeyButReg.Text = m_languageSwitcher.Translate("reg", "Регистрация");
            labelNoKeyButReg.Location = new Point(leftLX, leftLY + delta);
            labelNoKeyButReg.Text = m_languageSwitcher.Translate("reg", "Регистрация позволяет использовать расчетную программу без ограничений. Для получения ключа необходимо нажать кнопку \"Далее\" и заполнить регистрационную форму.");
            labelNoKeyButReg.AutoSize = true;
            labelNoKeyButReg.MaximumSize = new Size(300, 50);

            radioButtonNoKeyNoReg = new RadioButton();
            labelNoKeyNoReg = new Label();
            radioButtonNoKeyNoReg.Location = new Point(leftCX, leftCY + 2 * delta + 10);
            radioButtonNoKeyNoReg.AutoSize = true;
            radioButtonNoKeyNoReg.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            radioButtonNoKeyNoReg.Text = m_languageSwitcher.Translate("reg", "Зарегистрироваться позже");  
            labelNoKeyNoReg.Location = new Point(leftLX, leftLY + 2 * delta + 10);
            labelNoKeyNoReg.Text = m_languageSwitcher.Translate("reg", "Расчетная программа работает с органиченными возможностями. Для использования программы без ограничений необходимо зарегистрироваться."); 
            labelNoKeyNoReg.AutoSize = true;
            labelNoKeyNoReg.MaximumSize = new Size(300, 50);
            
            // Next routes by the checked radio button in nextButton_Click. Cancel closes the whole
            // dialog through cancelButton_Click.
            nextButton = new Button();
            nextButton.Location = new Point(340, 370);
            nextButton.Text = m_languageSwitcher.Translate("reg", "Далее");
            nextButton.Click += new EventHandler(nextButton_Click);

            cancelButton = new Button();
            cancelButton.Location = new Point(255, 370);
            cancelButton.Text = m_languageSwitcher.Translate("reg", "Отмена");
            cancelButton.Click += new EventHandler(cancelButton_Click);

            Controls.Add(radioButtonHaveKey);
            Controls.Add(radioButtonNoKeyButReg);
            Controls.Add(radioButtonNoKeyNoReg);
            Controls.Add(linkLabelTip);
            Controls.Add(labelInfo);
            Controls.Add(labelHaveKey);
            Controls.Add(labelNoKeyButReg);
            Controls.Add(labelNoKeyNoReg);
            Controls.Add(pictureBoxPic);
            Controls.Add(nextButton);
            Controls.Add(cancelButton);
        }

        /// <summary>
        /// Builds the key-entry page: instructions, a single key box and Next/Back buttons. Next
        /// runs regKeyButton_Click, and Back rebuilds the interview page. The nextButton and
        /// cancelButton fields are reassigned here to new buttons with different handlers.
        /// </summary>
        private void FormEnterKey()
        {
            FormProperties();
            Text = m_languageSwitcher.Translate("reg", "Регистрация");

            labelInfo = new Label();
            labelInfo.Location = new Point(100, 0);
            labelInfo.Size = new Size(350, 80);
            labelInfo.BackColor = Color.White;
            labelInfo.Font = new Font("Microsoft Sans Serif", 9);
            labelInfo.Text += "\n\n" + m_languageSwitcher.Translate("reg", "Активация расчетной программы "); 
            Controls.Add(labelInfo);

            nextButton = new Button();
            nextButton.Location = new Point(340, 370);
            nextButton.Text = m_languageSwitcher.Translate("reg", "Далее");
            nextButton.Click += new EventHandler(regKeyButton_Click);

            cancelButton = new Button();
            cancelButton.Location = new Point(255, 370);
            cancelButton.Text = m_languageSwitcher.Translate("reg", "Назад");
            cancelButton.Click += new EventHandler(cancelButtonFormEnterKey_Click);

            Controls.Add(nextButton);
            Controls.Add(cancelButton);
            
            labelInfoOther = new Label();
            labelInfoOther.Location = new Point(25, 115);
            labelInfoOther.MaximumSize = new Size(360, 50);
            labelInfoOther.AutoSize = true;
            labelInfoOther.Font = new Font("Microsoft Sans Serif", 9);
            labelInfoOther.Text = m_languageSwitcher.Translate("reg", "Чтобы активировать программу введите регистрационный ключ в поле ниже. Для продолжения активации нажмите кнопку \"Далее\"");
            Controls.Add(labelInfoOther);

            // The key box has no KeyPress or TextChanged handler, so any text can be entered.
            // regKeyButton_Click replaces its content with an error message when a key is
            // rejected.
            textBoxKey = new TextBox();
            textBoxKey.Location = new Point(40, 175);
            textBoxKey.Size = new Size(340, 23);

            Controls.Add(textBoxKey);
        }

        /// <summary>
        /// Реакция на изменение состояния комбобокса со странами (отображение полей регистрации)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void countryNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the subject row and places address two rows below the country row.
            // Every other index hides the subject row and closes the gap with moveRegFields(1).
            // Only index 3 also shows the free-text country box.
            if (countryNameComboBox.SelectedIndex == 0)
            {
                rfSubjectFieldTextBox.Visible = true;
                rfSubjectComboBox.Visible = true;
                otherCountryTextBox.Visible = false;
                moveRegFields(2);
            }
            else
            {
                if (countryNameComboBox.SelectedIndex == 3)
                {
                    otherCountryTextBox.Visible = true;
                }
                else
                {
                    otherCountryTextBox.Visible = false;
                }
                rfSubjectFieldTextBox.Visible = false;
                rfSubjectComboBox.Visible = false;
                moveRegFields(1);
            }
        }

        private void rfSubjectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing any subject removes the "not selected" icon set by rfSubjectCheck. SetError
            // with an empty string clears the text for this control, and Clear resets the
            // provider.
            ComboBox sd = (ComboBox)sender;
            rfSubjectErrorProvider.SetError(sd, "");
            rfSubjectErrorProvider.Clear();
        }

        /// <summary>
        /// Back from the key page: the interview page is rebuilt, so the typed key is lost and the
        /// radio choice resets.
        /// </summary>
        private void cancelButtonFormEnterKey_Click(object sender, EventArgs e)
        {
            Controls.Clear();
            FormInterview();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the dialog as cancelled and leaves m_completed and m_autorized as they were.
            DialogResult = DialogResult.Cancel;
            Controls.Clear();
            this.Close();
        }

        private void regKeyButton_Click(object sender, EventArgs e)
        {
            // Checks a typed key of the form PREFIX-REST. The expected REST is the disk serial
            // with dashes removed, or CaesarCryptor.GeneralKey when HDSerialNumber returns null,
            // encoded by a default CaesarCryptor over rndKey. The first four characters are
            // decoded into a number ind, which must not exceed the version number. On a match the
            // key and flags are stored and the form closes; otherwise the key box shows an error
            // text.
            string rndKey = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            CaesarCryptor cc = new CaesarCryptor();
            CaesarCryptor ctInd = new CaesarCryptor();
            string inputInfo = null;
            // HDSerialNumber runs its WMI query twice here, once for the null test and once for
            // the value.
            if (HDSerialNumber() != null)
                inputInfo = HDSerialNumber().Replace("-", "");
            else
                inputInfo = CaesarCryptor.GeneralKey;
            string resWithoutInd = cc.Encode(inputInfo, rndKey, false);
            string resInput = null;
            int ind;
            int version;
            try
            {
                // Everything before the first '-' is the prefix, and everything after it is
                // compared with the expected text. Without a '-', IndexOf returns -1 and Substring
                // throws. A key shorter than four characters makes the next Substring throw. Both
                // cases land in the catch.
                string resIndString = textBoxKey.Text.Substring(0, textBoxKey.Text.IndexOf('-'));
                resInput = textBoxKey.Text.Substring(resIndString.Length + 1);
                // The index is read from a fixed four characters, regardless of where the '-' is.
                // If the decoded text is not an integer, TryParse leaves ind at 0.
                int.TryParse(ctInd.Decode(textBoxKey.Text.Substring(0, 4), rndKey, false), out ind);
            }
            catch
            {
                textBoxKey.Text = m_languageSwitcher.Translate("reg", "Введенный ключ неверен");
                return;
            }
            // The version has its dots removed and its digits parsed as a single integer. If
            // parsing fails, TryParse leaves version at 0.
            int.TryParse(HeatExchangerVersion.Version.Replace(".", ""), out version);
            // Both conditions must hold. A wrong suffix and a prefix number above the version are
            // rejected in the same way, with the same message.
            if (resWithoutInd == resInput && ind <= version)
            {
                MessageBox.Show(m_languageSwitcher.Translate("reg", "Регистрация прошла успешно."));
                m_userKey = textBoxKey.Text;
                m_autorized = true;
                m_completed = true;
                this.Close();
            }
            else
            {
                textBoxKey.Text = m_languageSwitcher.Translate("reg", "Введенный ключ неверен");
                return;
            }
        }

        /// <summary>
        /// Нажатие кнопки "Зарегистрировать" на форме
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void regButton_Click(object sender, EventArgs e)
        {
            // Works in three stages: a network check, field validation that returns on any error,
            // then key building and the service request. GetIsNetworkAvailable reports only that
            // some network interface is up. Failures of the request itself are handled by the
            // catch below.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show(m_languageSwitcher.Translate("reg", "Отсутствует интернет соединение."));
                // Both flags are set false while the form stays open, so the user can try again.
                m_autorized = false;
                m_completed = false;
                return;
            }

            // The checks are combined with + rather than ||, so every one of them runs. Each
            // invalid field gets its own icon in a single click, because each check returns 1 for
            // a failure. The patronymic check runs under the same condition that decided whether
            // its row was shown.
            int errors = (((m_languageSwitcher.isRussian) && (KitConstant.LanguageId == "ru")) ? 
                nameCheck(patronymicTextBox, patronymicErrorProvider, @"Отчество введено некорректно") : 0) +
                nameCheck(firstNameTextBox, firstNameErrorProvider, m_languageSwitcher.Translate("reg", "Имя введено некорректно")) +
                nameCheck(lastNameTextBox, lastNameErrorProvider, m_languageSwitcher.Translate("reg", "Фамилия введена некорректно"));

            // Both checks skip their control while it is hidden, so only the field that belongs to
            // the chosen country counts.
            int errors1 = otherCountryNameCheck(otherCountryTextBox, otherCountryErrorProvider, m_languageSwitcher.Translate("reg", "Название страны введено некорректно"))
                                + rfSubjectCheck();

            int errors2 = companyInfoCheck(companyNameTextBox, companyNameErrorProvider, m_languageSwitcher.Translate("reg", "Название организации слишком короткое или слишком длинное"), m_languageSwitcher.Translate("reg", "В названии организации не должен присутствовать знак ';'"));
            errors2 += companyInfoCheck(addressTextBox, addressErrorProvider, m_languageSwitcher.Translate("reg", "Адрес слишком короткий или слишком длинный"), m_languageSwitcher.Translate("reg", "Адрес не должен содержать знак ';'"));

            int errors3 = emailCheck() + phoneCheck();

            if (errors + errors1 + errors2 + errors3 > 0)
            {
                return;
            }

            // Формирование регистрационный информации
            string rndKey = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            // Key inputs: the version with dots removed and the disk serial with dashes removed.
            // The serial falls back to CaesarCryptor.GeneralKey when HDSerialNumber returns null.
            // HDSerialNumber runs outside the try below, so an exception it raises leaves this
            // handler.
            string ver = HeatExchangerVersion.Version; 
            string hardDriveSerial = HDSerialNumber(); 

            ver = ver.Replace(".", "");
            hardDriveSerial = (hardDriveSerial != null) ? hardDriveSerial.Replace("-", "") : CaesarCryptor.GeneralKey;
            // Each cipher is built from its own input text. key1 and key2 join the ToString of
            // every key element in index order, and both are sent to the service with the plain
            // inputs.
            ICoder encrypt = new CaesarCryptor(ver);
            ICoder encrypt1 = new CaesarCryptor(hardDriveSerial);
            String key1 = "";
            String key2 = "";
            for (int i = 0; i < encrypt.KeyLength; i++)
                key1 += encrypt.GetKey(i).ToString();
            for (int i = 0; i < encrypt1.KeyLength; i++)
                key2 += encrypt1.GetKey(i).ToString();
            WebRegSvc.RegistrationService rs = new RegistrationService();
            rs.UseDefaultCredentials = false;
            // webservicekey has the shape VERSIONPART-SERIALPART, the same dash-separated form
            // that regKeyButton_Click splits at its first '-'.
            string webservicekey = encrypt.Encode(ver, rndKey, false);
            webservicekey += "-" + encrypt1.Encode(hardDriveSerial, rndKey, false);

            try
            {
                // The service reply is compared with the locally built key. Equality means
                // success. Check.OnlyUserInfoFlag means user-info mode ended after the data was
                // saved. Any other reply is reported as a registration error, and the form stays
                // open.
                string result = CreateRequestToService(HeatExchangerVersion.Version, hardDriveSerial, key1, key2, webservicekey);
                if (result == webservicekey)
                {
                    MessageBox.Show(m_languageSwitcher.Translate("reg", "Регистрация прошла успешно."));
	                // The stored key is the locally built string, which equals the service reply
	                // in this branch.
	                m_userKey = webservicekey;
                    m_autorized = true;
                    m_completed = true;
                    this.Close();
                }
	            else if (result != Check.OnlyUserInfoFlag)
	            {
		            MessageBox.Show(m_languageSwitcher.Translate("reg", "Ошибка регистрации."));
	            }
	            else
	            {
		            // In user-info mode the form closes without touching the flags or
		            // DialogResult; CreateRequestToService has already written the data file.
		            this.Close();
	            }
            }
            catch
            {
                // Any exception from CreateRequestToService lands here, whether from the web call
                // or from writing the user info file. The payload in m_regInfo is saved to drg.txt
                // in the registration folder. The registration is then reported as successful with
                // the locally built key, and both flags are set.
                using (StreamWriter sw = File.CreateText(m_languageSwitcher.GetRegFolder() + @"\drg.txt"))
                {
                    sw.Write(m_regInfo);
                }
                MessageBox.Show(m_languageSwitcher.Translate("reg", "Регистрация прошла успешно."));
                m_userKey = webservicekey;
                m_autorized = true;
 	            m_completed = true;
	            this.Close();
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {            
            // Only the "register later" branch closes the form: it marks the wizard completed
            // without authorizing and returns DialogResult.OK. The other two branches replace the
            // page.
            if (radioButtonNoKeyButReg.Checked)
            {
                this.Controls.Clear();
                FormRegistration();
            }
            else if (radioButtonHaveKey.Checked)
            {
                this.Controls.Clear();
                FormEnterKey();
            }
            else if (radioButtonNoKeyNoReg.Checked)
            {
                m_completed = true;
                DialogResult = DialogResult.OK;
                Controls.Clear();
                this.Close();
            }
        }

        private void cancelButtonReg_Click(object sender, EventArgs e)
        {
            // Back from the data page: the entered data and any error icons disappear with the
            // controls, and the interview page is rebuilt with its default choice.
            Controls.Clear();
            FormInterview();
        }

        private void linkLabelTip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Informational only; no flag or field changes.
            MessageBox.Show(m_languageSwitcher.Translate("reg", "При отклонении регистрации Вы не сможете сохранять и печатать отчеты, сделанные в расчетной программе."), m_languageSwitcher.Translate("reg", "Регистрация"));
        }

        /// <summary>
        /// метод для контроля валидности ФИО
        /// </summary>
        /// <param name="nameTextBox"></param>
        /// <param name="errProvider"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int nameCheck(TextBox nameTextBox, ErrorProvider errProvider, string message)
        {
            // отчество может быть пустым
            if ((nameTextBox == patronymicTextBox) && (nameTextBox.Text == ""))
                return 0;

            // входная строка должна содержать не менее 2 и не более 30 букв
            if ((nameTextBox.Text.Length < 2) || (nameTextBox.Text.Length > 30))
            {
                // Lengths are counted in characters, so a one-letter name fails and so does a
                // 31-letter one.
                return textBoxErrorShow(nameTextBox, errProvider, message);
            }
            else
            {
                // при вводе на английском (с заглавной или строчной первой буквы)
                if (((nameTextBox.Text[0] >= 'A') && (nameTextBox.Text[0] <= 'Z')) || ((nameTextBox.Text[0] >= 'a') && (nameTextBox.Text[0] <= 'z')))
                {
                    // For a Latin first letter, every later character must also be an ASCII
                    // letter. Spaces, hyphens and apostrophes fail, and so does a switch to
                    // Cyrillic. KeyPress lets a space be typed, but it is rejected here.
                    for (int i = 1; i < nameTextBox.Text.Length; ++i)
                    {
                        if ((nameTextBox.Text[i] < 'A') || ((nameTextBox.Text[i] > 'Z') && (nameTextBox.Text[i] < 'a')) ||
                            (nameTextBox.Text[i] > 'z'))
                        {
                            return textBoxErrorShow(nameTextBox, errProvider, message);
                        }
                    }
                }
                else
                {
                    // The 'А'..'я' range covers the basic Russian upper and lower case letters,
                    // and Ё and ё are listed separately because they lie outside it. Later
                    // characters are only tested for being below 'А', so a digit, a space or a
                    // Latin letter fails.
                    if (((nameTextBox.Text[0] >= 'А') && (nameTextBox.Text[0] <= 'я')) || ((nameTextBox.Text[0] == 'Ё') || (nameTextBox.Text[0] == 'ё')))
                    {
                        for (int i = 1; i < nameTextBox.Text.Length; ++i)
                        {
                            if ((nameTextBox.Text[i] < 'А') && (nameTextBox.Text[i] != 'Ё') &&
                            (nameTextBox.Text[i] != 'ё'))
                            {
                                return textBoxErrorShow(nameTextBox, errProvider, message);
                            }
                        }
                    }
                    else
                    {
                        // A first character that is neither Latin nor Cyrillic, such as a digit,
                        // fails at once.
                        return textBoxErrorShow(nameTextBox, errProvider, message);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// метод для контроля валидности страны
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="errProvider"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        private int otherCountryNameCheck(TextBox textBox, ErrorProvider errProvider, string errorMessage)
        {
            // Validation depends on the country choice: it runs only while index 3 has made the
            // box visible. The letter rules match nameCheck, but the length limit is 2..70, and a
            // multi-word name fails on its space.
            if (textBox.Visible)
            {
                // входная строка должна содержать не менее 2 и не более 70 букв
                if ((textBox.Text.Length < 2) || (textBox.Text.Length > 70))
                {
                    return textBoxErrorShow(textBox, errProvider, errorMessage);
                }
                else
                {                    
                    if (((textBox.Text[0] >= 'A') && (textBox.Text[0] <= 'Z')) ||
                        ((textBox.Text[0] >= 'a') && (textBox.Text[0] <= 'z')))
                    {
                        for (int i = 1; i < textBox.Text.Length; ++i)
                        {
                            if ((textBox.Text[i] < 'A') ||
                                ((textBox.Text[i] > 'Z') && (textBox.Text[i] < 'a')) || (textBox.Text[i] > 'z'))
                            {
                                return textBoxErrorShow(textBox, errProvider, errorMessage);
                            }
                        }
                    }
                    else
                    {
                        if (((textBox.Text[0] >= 'А') && (textBox.Text[0] <= 'я')) ||
                            ((textBox.Text[0] == 'Ё') || (textBox.Text[0] == 'ё')))
                        {
                            for (int i = 1; i < textBox.Text.Length; ++i)
                            {
                                if ((textBox.Text[i] < 'А') && (textBox.Text[i] != 'Ё') && (textBox.Text[i] != 'ё'))
                                {
                                    return textBoxErrorShow(textBox, errProvider, errorMessage);
                                }
                            }
                        }
                        else
                        {
                            return textBoxErrorShow(textBox, errProvider, errorMessage);
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// проверка поля с информацией о компании
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="errProvider"></param>
        /// <param name="lengthMessage"></param>
        /// <param name="semicolonMessage"></param>
        /// <returns></returns>
        private int companyInfoCheck(TextBox textBox, ErrorProvider errProvider, string lengthMessage, string semicolonMessage)
        {
            // The company name must have 3..50 characters and the address 10..50, so the address
            // is effectively required. A ';' fails both fields. KeyPress blocks only typed
            // semicolons, so pasted ones are caught here. When both problems exist, the length
            // message wins because each test returns immediately.
            if (textBox == companyNameTextBox)
            {
                if ((textBox.Text.Length < 3) || (textBox.Text.Length > 50))
                {
                    return textBoxErrorShow(textBox, errProvider, lengthMessage);
                }
            }
            if (textBox == addressTextBox)
            {
                if ((textBox.Text.Length < 10) || (textBox.Text.Length > 50))
                {
                    return textBoxErrorShow(textBox, errProvider, lengthMessage);
                }
            }
            if (textBox.Text.IndexOf(';') > -1)
            {
                return textBoxErrorShow(textBox, errProvider, semicolonMessage);
            }
            return 0;
        }

        /// <summary>
        /// метод проверки корректности адреса электронной почты
        /// </summary>
        /// <returns></returns>
        private int emailCheck()
        {
            // Only the first '@' is located. "a@b" passes, "@ab" and "ab@" fail, and "a@b@c"
            // passes because the later '@' is never examined. Spaces and semicolons anywhere fail
            // afterwards.
            int index = emailTextBox.Text.IndexOf('@');
            if (index == -1)
            {
                return textBoxErrorShow(emailTextBox, emailErrorProvider, m_languageSwitcher.Translate("reg", "В адресе электронной почты должен быть символ '@'"));
            }

            if (index >= 0)
            {
                if (index == 0)
                {
                    return textBoxErrorShow(emailTextBox, emailErrorProvider, m_languageSwitcher.Translate("reg", "Email не должен начинаться с символа '@'"));
                }
                if (index == emailTextBox.Text.Length - 1)
                {
                    return textBoxErrorShow(emailTextBox, emailErrorProvider, m_languageSwitcher.Translate("reg", "Email не должен оканчиваться символом '@'"));
                }
            }
            if (emailTextBox.Text.IndexOf(' ') > -1)
            {
                return textBoxErrorShow(emailTextBox, emailErrorProvider, m_languageSwitcher.Translate("reg", "Email не должен содержать пробелов"));
            }
            if (emailTextBox.Text.IndexOf(';') > -1)
            {
                return textBoxErrorShow(emailTextBox, emailErrorProvider, m_languageSwitcher.Translate("reg", "Email не должен содержать знак ';'"));
            }
            return 0;
        }

        /// <summary>
        /// метод проверки телефонного номера
        /// </summary>
        /// <returns></returns>
        private int phoneCheck()
        {
            // Phone is optional, so an empty box passes. Otherwise it needs 5..30 characters, each
            // from the allowed set. For example "12-34 #5" passes, while "12(34)5" fails on the
            // parenthesis.
            if (phoneTextBox.Text == "")
            {
                return 0;
            }
            string allowedString = "0123456789-+# ";
            int humanPhoneMinLen = 5;
            int humanPhProxOptMaxLen = 30;

            if ((phoneTextBox.Text.Length < humanPhoneMinLen) || (phoneTextBox.Text.Length > humanPhProxOptMaxLen))
            {
                return textBoxErrorShow(phoneTextBox, phoneErrorProvider, m_languageSwitcher.Translate("reg", "Номер телефона слишком короткий или слишком длинный"));
            }
            else
            {
                // b is a "found" flag reset for each character. The first character missing from
                // allowedString returns the error immediately.
                int b = 0;
                for (int i = 0; i < phoneTextBox.Text.Length; ++i)
                {
                    b = 0;
                    for (int j = 0; j < allowedString.Length; ++j)
                    {
                        if (phoneTextBox.Text[i] == allowedString[j])
                        {
                            b = 1;
                            break;
                        }
                    }
                    if (b == 0)
                    {
                        return textBoxErrorShow(phoneTextBox, phoneErrorProvider, m_languageSwitcher.Translate("reg", "Номер телефона введен некорректно"));
                    }
                }
            }
            return 0;
        }        

        /// <summary>
        /// метод контроля выбранного субъекта РФ
        /// </summary>
        /// <returns></returns>
        private int rfSubjectCheck()
        {
            // The box is visible only while country index 0 is selected. Index 0 of the sorted
            // subject list is the placeholder, so leaving it unchanged counts as an error.
            if (rfSubjectComboBox.Visible)
            {
                if (rfSubjectComboBox.SelectedIndex == 0)
                {
                    comboBoxErrorShow(rfSubjectComboBox, rfSubjectErrorProvider, m_languageSwitcher.Translate("reg", "Не выбран субъект РФ"));
                    return 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Метод для удобства в работе с провайдером ошибок в полях TextBox
        /// </summary>
        /// <param name="tBox"></param>
        /// <param name="eProvider"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int textBoxErrorShow(TextBox tBox, ErrorProvider eProvider, string message)
        {
            // Returns 1 so callers can add the results into an error count. It sets the icon but
            // does not clear it; the change handlers do that.
            eProvider.SetIconAlignment(tBox, ErrorIconAlignment.MiddleRight);
            eProvider.SetError(tBox, message);
            return 1;
        }

        /// <summary>
        /// Метод для удобства в работе с провайдером ошибок в полях ComboBox
        /// </summary>
        /// <param name="cBox"></param>
        /// <param name="eProvider"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private int comboBoxErrorShow(ComboBox cBox, ErrorProvider eProvider, string message)
        {
            // Same pattern for a ComboBox. rfSubjectCheck ignores this return value and returns 1
            // itself.
            eProvider.SetIconAlignment(cBox, ErrorIconAlignment.MiddleRight);
            eProvider.SetError(cBox, message);
            return 1;
        }

        /// <summary>
        /// контроль вводимого символа в textBox;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the typed character. ';' is blocked in every box using
            // this handler. Name and country boxes also accept only letters, backspace (8) and
            // space (32). The phone box accepts digits, backspace, space, '+', '-' and '#'. Only
            // typed keys are filtered, so pasted text still relies on the check methods.
            // Char.IsLetter accepts letters of any script, and nameCheck narrows them to Latin or
            // Cyrillic.
            TextBox tb = (TextBox)sender;
            if (e.KeyChar == ';')
            {
                e.Handled = true;
            }
            if ((tb == firstNameTextBox) || (tb == lastNameTextBox) || (tb == patronymicTextBox) ||
                (tb == otherCountryTextBox))
            {
                if (!Char.IsLetter(e.KeyChar) && (e.KeyChar != 8) &&
                    (e.KeyChar != 32))
                {
                    e.Handled = true;
                }
            }
            if (tb == phoneTextBox)
            {
                if (!Char.IsDigit(e.KeyChar) && (e.KeyChar != 8) &&
                    (e.KeyChar != 32) && (e.KeyChar != '+') && (e.KeyChar != '-') && (e.KeyChar != '#'))
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Event handler that hides the error icon on textBox that text has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Every TextBox that uses this handler must be registered in textBoxErrorProvider by
            // FormRegistration. An unregistered sender would make the dictionary lookup throw
            // KeyNotFoundException.
            TextBox tb = (TextBox) sender;
            textBoxErrorProvider[tb].SetError(tb, "");
            textBoxErrorProvider[tb].Clear();
        }

        /// <summary>
        /// создание запроса к веб-сервису
        /// </summary>
        /// <param name="programVersion"></param>
        /// <param name="hardDriveSerialNumber"></param>
        /// <param name="rndVersionKey"></param>
        /// <param name="rndDriveKey"></param>
        /// <param name="resultKey"></param>
        /// <returns></returns>
        private string CreateRequestToService(string programVersion, string hardDriveSerialNumber, string rndVersionKey, string rndDriveKey, string resultKey)
        {
            // Builds the e-mail topic and body and saves the encoded user info to m_userInfo and
            // to disk. It then returns Check.OnlyUserInfoFlag in user-info mode; otherwise it
            // records m_regInfo and returns what RegistrateUser returns. The user info file is
            // written in both modes before any service call, so it exists even if the call throws.
            // The company name is joined into the Translate argument, so the lookup text includes
            // it.
            string mailTopic = m_languageSwitcher.Translate("reg", "Регистрация расчетной программы " + m_languageSwitcher.CompanyNameRu);
            string mailBody = m_languageSwitcher.Translate("reg", "Уважаемый (-ая) ") + " " + this.firstNameTextBox.Text + " " + this.lastNameTextBox.Text + "," + Environment.NewLine;
            mailBody += m_languageSwitcher.Translate("reg", "благодарим Вас за регистрацию расчетной программы " + m_languageSwitcher.CompanyNameRu + ".") + Environment.NewLine;
            mailBody += m_languageSwitcher.Translate("reg", "Ваш персональный ключ: ") + " " + resultKey + Environment.NewLine;
            mailBody += Environment.NewLine;
            mailBody += m_languageSwitcher.Translate("reg", "Ваши регистрационные данные") + Environment.NewLine;  
            string userInfo = ConcatenateUserInfo(programVersion);
            mailBody += userInfo;
            m_userInfo = userInfo;
            // m_userInfo keeps only the encoded form, while mailBody carries the plain text.
            m_userInfo = CaesarCryptor.EncodeUserInfo(m_userInfo);
            // The registration folder may not exist yet (as in FormSendCalculates).
            Directory.CreateDirectory(m_languageSwitcher.GetRegFolder());
            // StreamWriter opened on a path replaces any existing file, so each attempt overwrites
            // the previous user info.
            using (StreamWriter sw = new StreamWriter(m_languageSwitcher.GetUserInfoPath()))
            {
                sw.Write(m_userInfo);
            }
            if (m_getOnlyUserInfo)
            {
                return Utility.Check.OnlyUserInfoFlag;
            }
	        // The service receives the version without dots, the same form encoded into
	        // webservicekey. The user info above was built from the dotted version.
	        programVersion = programVersion.Replace(".", "");
	        // m_regInfo holds these lines in order: email, version, disk serial, key1, key2,
	        // topic, then the multi-line body. It is built before the call so that regButton_Click
	        // can save it if RegistrateUser throws.
	        m_regInfo = emailTextBox.Text + Environment.NewLine;
	        m_regInfo += programVersion + Environment.NewLine;
	        m_regInfo += hardDriveSerialNumber + Environment.NewLine;
	        m_regInfo += rndVersionKey + Environment.NewLine;
	        m_regInfo += rndDriveKey + Environment.NewLine;
	        m_regInfo += mailTopic + Environment.NewLine;
	        m_regInfo += mailBody;
            WebRegSvc.RegistrationService rs = new RegistrationService();
            
	        return rs.RegistrateUser(emailTextBox.Text, programVersion, hardDriveSerialNumber, rndVersionKey, rndDriveKey, mailTopic, mailBody);
        }

        /// <summary>
        /// объединение введённой информации о пользователе, а также информации о версии программы
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        private string ConcatenateUserInfo(string ver)
        {
            // Produces one "label value" line per field. The address line joins the country item,
            // then the subject when index 0 is chosen, or uses the free-text country when index 3
            // is chosen. The street address follows after ", ", giving for index 0: label,
            // country, subject, street.
            string userInfo = "";

            userInfo += m_languageSwitcher.Translate("reg", "Имя: ") + " " + firstNameTextBox.Text + Environment.NewLine;
            userInfo += m_languageSwitcher.Translate("reg", "Фамилия: ") + " " + lastNameTextBox.Text + Environment.NewLine;
            // The patronymic label is not translated. The line is added only when the box has
            // text, which also covers the case where its row was never shown.
            if (patronymicTextBox.Text != "")
                userInfo += @"Отчество: " + patronymicTextBox.Text + Environment.NewLine;

            userInfo += m_languageSwitcher.Translate("reg", "Название организации: ") +" " +  companyNameTextBox.Text + Environment.NewLine;
            if (countryNameComboBox.SelectedIndex != 3)
            {
                userInfo += m_languageSwitcher.Translate("reg", "Адрес: ") + " " + countryNameComboBox.SelectedItem.ToString();
                if (countryNameComboBox.SelectedIndex == 0)
                {
                    userInfo += @", " + rfSubjectComboBox.SelectedItem.ToString();
                }
            }
            else
            {
                userInfo += m_languageSwitcher.Translate("reg", "Адрес: ") + " " + otherCountryTextBox.Text;
            }
            // Only this branch ends the address line with a newline. companyInfoCheck demands at
            // least 10 characters before this method can run, so after validation this branch is
            // always taken.
            if (addressTextBox.Text != "")
            {
                userInfo += ", " + addressTextBox.Text + Environment.NewLine;
            }
            userInfo += @"Email: " + emailTextBox.Text + Environment.NewLine;
            if (phoneTextBox.Text != "")
            {
                userInfo += m_languageSwitcher.Translate("reg", "Телефон: ") + phoneTextBox.Text + Environment.NewLine;
            }

            userInfo += m_languageSwitcher.Translate("reg", "Версия программы: ") + ver + Environment.NewLine;
            return userInfo;
        }

        /// <summary>
        /// метод для получения серийного номера жесткого диска текущего компьютера
        /// </summary>
        /// <returns></returns>
        public static string HDSerialNumber()
        {

            // Without WMI (Mono throws NotImplementedException here) there is no serial: callers fall back to CaesarCryptor.GeneralKey.
            try
            {
                // Returns the first Win32_PhysicalMedia instance whose SerialNumber is not null,
                // with surrounding spaces trimmed, or null if no instance has one. Only
                // NotImplementedException is caught, so other WMI errors reach the caller. Callers
                // remove dashes themselves.
                ManagementObjectSearcher objMOS = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                foreach (ManagementObject objMO in objMOS.Get())
                {
                    if (objMO["SerialNumber"] != null)
                        return objMO["SerialNumber"].ToString().Trim(' ');
                }
            }
            catch (NotImplementedException)
            {
            }

            return null;
        }

        /// <summary>
        /// Caption boxes for the data-page rows; they are read-only and outside the tab order.
        /// </summary>
        private TextBox firstNameFieldTextBox;
        private TextBox lastNameFieldTextBox;
        private TextBox patronymicFieldTextBox;
        private TextBox companyNameFieldTextBox;
        private TextBox countryNameFieldTextBox;
        private TextBox rfSubjectFieldTextBox;
        private TextBox addressFieldTextBox;
        private TextBox emailFieldTextBox;
        private TextBox phoneFieldTextBox;
        private ComboBox countryNameComboBox;
        private ComboBox rfSubjectComboBox;
        private Button regButton;
        private Button cancelButton;
        /// <summary>
        /// nextButton and cancelButton are reassigned by each page builder to new buttons with
        /// page-specific click handlers.
        /// </summary>
        private Button nextButton;
        /// <summary>
        /// Input boxes read by the check methods and by ConcatenateUserInfo. FormRegistration
        /// creates them anew each time it runs.
        /// </summary>
        private TextBox firstNameTextBox;
        private TextBox lastNameTextBox;
        private TextBox patronymicTextBox;
        private TextBox companyNameTextBox;
        private TextBox otherCountryTextBox;
        private TextBox addressTextBox;
        private TextBox emailTextBox;
        private TextBox phoneTextBox;
        /// <summary>
        /// Created by FormEnterKey and read by regKeyButton_Click.
        /// </summary>
        private TextBox textBoxKey;
        /// <summary>
        /// One provider per field, so each icon can be set and cleared on its own.
        /// </summary>
        private ErrorProvider firstNameErrorProvider;
        private ErrorProvider lastNameErrorProvider;
        private ErrorProvider patronymicErrorProvider;
        private ErrorProvider companyNameErrorProvider;
        private ErrorProvider otherCountryErrorProvider;
        private ErrorProvider rfSubjectErrorProvider;
        private ErrorProvider addressErrorProvider;
        private ErrorProvider emailErrorProvider;
        private ErrorProvider phoneErrorProvider;
        private PictureBox pictureBoxPic;
        private Label labelInfo;
        private Label labelInfoOther;
        private Label labelHaveKey;
        private Label labelNoKeyButReg;
        private Label labelNoKeyNoReg;
        private Label labelNecessaryField;
        private Label labelLine;
        private LinkLabel linkLabelTip;
        private RadioButton radioButtonHaveKey;
        private RadioButton radioButtonNoKeyButReg;
        private RadioButton radioButtonNoKeyNoReg; 
        /// <summary>
        /// Never assigned in this class, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With components null, only base.Dispose runs, and it disposes the controls that are
            // currently in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout(); 
            
            // 
            // FormReg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormReg";
            this.Text = "Регистрация";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
