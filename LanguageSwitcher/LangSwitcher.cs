/*
 * Stores the program's user-visible strings, pictures and string lists in paired Russian and
 * English dictionaries and returns them by key. The constructor's contentCode decides which Create
 * methods fill the tables. Each of those methods adds entries through AddCommonItem or
 * AddCommonCollection, so both languages get every key in the same call. The languageCode setter
 * then points m_cur, m_curPic and m_curCollection at one language's tables, and IsIn, GetValue,
 * the three Translate overloads, GetImageValue and GetCollection read only through those three
 * references. Most keys have the form "prefix_name", which Translate rebuilds from a form prefix
 * and a control name or a Russian source text. The class also builds folder, file and resource
 * paths from languageCode, and GetMediumFolder moves files on disk whenever it is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using VersionControl;

namespace LanguageSwitcher
{
    /// <summary>
    /// All six tables are instance fields, so two LangSwitcher objects built with different
    /// contentCode values hold separate dictionaries and can sit on different languages at the same
    /// time. A key that two Create methods both add only clashes when both methods run on the same
    /// object.
    /// </summary>
    public class LangSwitcher
    {
        /// <summary>
        /// The active string table. It stays null until the languageCode setter runs with 0 or 1.
        /// IsIn, GetValue and every Translate overload read through it, so after a switch the same
        /// key returns the other language's text and no entry is copied.
        /// </summary>
        private Dictionary<string, string> m_cur;
        /// <summary>
        /// The active picture table. Only CreateImages fills the picture dictionaries, and only
        /// CreateDictionary calls it. For contentCode 2 and 3 this therefore points to an empty
        /// dictionary, and every GetImageValue call on such an instance throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, Bitmap> m_curPic;
        /// <summary>
        /// The active string-array table. CreateCollections fills it for contentCode 0 and 3. For
        /// contentCode 2 it points to an empty dictionary, so GetCollection("flow_direction")
        /// throws KeyNotFoundException there.
        /// </summary>
        private Dictionary<string, string[]> m_curCollection;
        //Словари для доступа к текстовой информации
        private Dictionary<string, string> m_ruSolvotro = new Dictionary<string, string>();
        /// <summary>
        /// English partner of m_ruSolvotro. AddCommonItem writes both in one call, so both tables
        /// hold the same key set. Nothing in the shown code adds to only one of them, which keeps a
        /// key valid after a language switch.
        /// </summary>
        private Dictionary<string, string> m_enSolvotro = new Dictionary<string, string>();
        /// <summary>
        /// Picture tables are filled directly by CreateImages, not through a helper like
        /// AddCommonItem. Keeping the Russian and English picture keys in step therefore depends on
        /// writing the same ten keys twice by hand.
        /// </summary>
        private Dictionary<string, Bitmap> m_ruSolvotroPic = new Dictionary<string, Bitmap>();
        /// <summary>
        /// English picture table. A key missing here but present in the Russian table makes
        /// GetImageValue throw only after a switch to English.
        /// </summary>
        private Dictionary<string, Bitmap> m_enSolvotroPic = new Dictionary<string, Bitmap>();
        /// <summary>
        /// String-array tables. The arrays stored here are returned by GetCollection as the same
        /// objects, with no copy made.
        /// </summary>
        private Dictionary<string, string[]> m_ruSolvotroCollection = new Dictionary<string, string[]>();
        /// <summary>
        /// English partner of m_ruSolvotroCollection. AddCommonCollection writes both together.
        /// </summary>
        private Dictionary<string, string[]> m_enSolvotroCollection = new Dictionary<string, string[]>();
       
        /// <summary>
        /// Backing value for languageCode. The shown code only ever sets it to 0 or 1, through
        /// RuSolvotro, EnSolvotro or the contentCode 1 branch. isRussian, isEnglish, isSolvotro,
        /// isDorrevia and the path helpers all derive their answers from this value.
        /// </summary>
        private int m_languageCode;

        /// <summary>
        /// contentCode picks which tables to fill: 0 fills the full UI set, 2 only measures and
        /// utility labels, and 3 the registration and geography set. Code 1 fills nothing and
        /// leaves m_cur null, so every lookup on such an instance fails. Any other code does the
        /// same.
        /// </summary>
        public LangSwitcher(int contentCode)
        {
            // The branches are separate if statements, but each tests equality on the same value,
            // so at most one runs. A contentCode outside 0 to 3 matches none and leaves every
            // table empty and m_cur null.
            if (contentCode == 0)
            {
                // Fills the largest set: every form, message, error, image and collection key. The
                // contentCode 2 and 3 branches each reach a smaller part of these tables.
                CreateDictionary();
                // Selects the Russian tables and sets m_languageCode to 0. This must run after the
                // Create calls, because it only swaps references to the dictionaries.
                languageCode = 0;
            }
            // All six dictionaries stay empty as well. If the languageCode setter is called later,
            // it selects the empty tables. After that IsIn returns false for every key and
            // Translate(prefix, postfix) returns the postfix unchanged instead of throwing.
            if (contentCode == 1)
            {
                // Writes the field directly, so m_cur, m_curPic and m_curCollection stay null.
                m_languageCode = 0;
            }
            // Measures-only set. It does not call CreateCommonItems or CreateCompanyResources. On
            // such an instance shortCompanyName, fullCompanyName and GetMediumFolder, which reads
            // "MediumMask", throw KeyNotFoundException.
            if (contentCode == 2)
            {
                // Adds the unit, control, fluid, list-view and tooltip keys only.
                CreateMeasureDictionary();
                // Without this assignment m_cur would stay null and every lookup would throw
                // NullReferenceException.
                languageCode = 0;
            }
            // Registration and geography set. It shares CreateCommonItems, CreateCompanyResources,
            // CreateToolTip, CreateControl and CreateCollections with CreateDictionary. The two
            // branches never run on the same object, so the overlap causes no duplicate-key
            // exception.
            if (contentCode == 3)
            {
                // Adds the brand and company-name keys that shortCompanyName and fullCompanyName
                // read.
                CreateCommonItems();
                // Adds the contact texts and "MediumMask", which GetMediumFolder needs.
                CreateCompanyResources();
                // The toolTip1_ keys, also used by the other two branches.
                CreateToolTip();
                // Adds the geo_ keys, which no other Create method adds, so their position in this
                // sequence cannot cause a clash.
                CreateGeo();
                // Adds the reg_ keys. Some of these keys are built from CompanyNameRu at run time.
                CreateRegistration();
                // Adds the control keys, which have disjoint prefixes from the registration and
                // geography keys.
                CreateControl();
                // Two UcInfoAboutUser_ keys.
                CreateUcInfoAboutUser();
                // Collections go into their own dictionaries through AddCommonCollection, so their
                // place in this order does not interact with the string keys.
                CreateCollections();
                // Selects Russian after all tables are full. Any later switch only swaps
                // references.
                languageCode = 0;
            }
        }

        /// <summary>
        /// Both languages must receive the key together. Dictionary.Add throws ArgumentException on
        /// a duplicate key, so no two Create methods called from the same constructor branch may
        /// register the same key.
        /// </summary>
        private void AddCommonItem(string key, string ruStr, string enStr)
        {
            // Both tables are always written together, so a duplicate key throws on this first Add
            // and the English table is left as it was.
            m_ruSolvotro.Add(key, ruStr);
            // Reached only if the Russian insert succeeded. The same key then goes into the
            // English table, which keeps the two key sets equal.
            m_enSolvotro.Add(key, enStr);
        }

        /// <summary>
        /// Same pairing rule as AddCommonItem, for string arrays. The arrays are stored as given.
        /// Passing one array object for both languages would make the two languages share its
        /// elements.
        /// </summary>
        private void AddCommonCollection(string key, string[] ruStr, string[] enStr)
        {
            // Russian first, so a duplicate key throws before the English table changes.
            m_ruSolvotroCollection.Add(key, ruStr);
            // English array under the same key, so GetCollection works after a switch.
            m_enSolvotroCollection.Add(key, enStr);
        }

        /// <summary>
        /// Called only from the contentCode 0 branch. Every method listed here adds to the same
        /// pair of string tables, so a key added by any two of them throws ArgumentException while
        /// the object is being built.
        /// </summary>
        private void CreateDictionary()
        {
            // Order matters only for duplicate detection. CreateCommonItems, CreateToolTip,
            // CreateControl and CreateCollections are also called by the contentCode 3 branch, so
            // they must not share keys with the methods called only here.
            CreateCommonItems();
            // Contact texts and the "MediumMask" and "Path" keys.
            CreateCompanyResources();
            // frmMain_ keys: buttons, labels, per-button descriptions and contact text.
            CreateFrmMain();
            CreateForm1();
            CreateForm3();
            CreateForm6();
            CreateForm9();
            CreateForm5();
            CreateForm10();
            CreateForm13();
            CreateForm16();
            CreateForm17();
            CreateForm11();
            // frmGVS_ keys for the two-stage solution window.
            CreatefrmGVS();
            CreateForm4();
            CreateAirForm();
            CreateFormAbout();
            // The method name is spelled as written. It adds the three frmGVS2notify_ label keys.
            CrearefrmGVS2notify();
            // Adds the FormTwoSectionCooler_ keys plus one message_ key and four err_ keys. Those
            // texts differ from every key that CreateMessage and CreateError add, so calling all
            // three here is allowed.
            CreateFormTwoSectionCooler();
            CreateFormOpenCalculates();
            CreateFormSendCalculates();
            CreateFormLoad();
            // The tooltip keys also appear in the measure and registration branches, but not twice
            // within this one.
            CreateToolTip();
            // message_ keys: the Russian text is the key suffix.
            CreateMessage();
            // err_ keys, including text fragments that are meant to be joined.
            CreateError();
            // Control and preset keys.
            CreateControl();
            // Fluid names in both directions.
            CreatePhisicFeature();
            // One SimpleChart1_ key for a temperature warning.
            SimpleChart1();
            // Unit and preset keys.
            CreateUtility();
            // listView_ column headers.
            CreateListView();
            // The only call that puts anything into the picture tables.
            CreateImages();
            // Adds to the collection dictionaries, not the string ones.
            CreateCollections();
            // These keys have no prefix and underscore, so only direct IsIn or GetValue calls can
            // reach them.
            CreatePTOComment();
        }

        /// <summary>
        /// A subset for the contentCode 2 instance. Any key added here must not also be added by
        /// another method called in this branch, or Add will throw.
        /// </summary>
        private void CreateMeasureDictionary()
        {
            // CreateUtility, CreateControl, CreatePhisicFeature, CreateListView and CreateToolTip
            // use disjoint key prefixes (AimManager_, QPanel_, PhisicFeatureManager_, listView_,
            // toolTip1_ and the rest), so calling them together repeats no key.
            CreateUtility();
            // Control and selector keys that measure-related controls translate by name.
            CreateControl();
            // Adds both the Russian-keyed and the English-keyed fluid name entries.
            CreatePhisicFeature();
            // Column headers for result lists.
            CreateListView();
            // Tooltip keys keyed by their Russian text.
            CreateToolTip();
        }

        /// <summary>
        /// These keys have no underscore prefix, so Translate cannot form them. They are read with
        /// GetValue, as shortCompanyName and fullCompanyName do.
        /// </summary>
        private void CreateCommonItems()
        {
            // Read by the shortCompanyName property. The Russian and English values are different
            // brand strings, so the short name changes with the language.
            AddCommonItem("shortCompanyName", "Evlatix", "Solvotro");
            // The value is read from the CompanyNameRu and CompanyNameEn properties. Those are
            // plain getters, so calling them during construction needs no earlier state.
            AddCommonItem("fullCompanyName", CompanyNameRu, CompanyNameEn);
            // frmMain_caption is also a "frmMain_" key, so Translate("frmMain", "caption") finds
            // it.
            AddCommonItem("frmMain_caption", "Расчетная программа", "Solvotro Calculation Software");
            // key-prefixed entries have no underscore. Translate("key", "Flange") would look up
            // "key_Flange" and miss, so these need GetValue("keyFlange").
            AddCommonItem("keyFlange", "Фланцы", "Flanges");
            AddCommonItem("keyCarving", "Наружная резьба", "Outside carving");
            // Nominal diameter label, "Ду" in Russian and "Dn" in English, with no underscore in
            // the key.
            AddCommonItem("keyDn", "Ду", "Dn");
            // Millimetre unit label, "мм" or "mm".
            AddCommonItem("keyMM", "мм", "mm");
            // keyIndustrial and keySpecial give the two labels for the equipment kind.
            AddCommonItem("keyIndustrial", "Общепромышленное", "Common industrial");
            AddCommonItem("keySpecial", "Специальное", "Special");
        }

        /// <summary>
        /// Company contact and branding texts. Some values are literals and some are built from
        /// CompanyNameRu and CompanyNameEn, so editing those properties changes only the built
        /// ones.
        /// </summary>
        private void CreateCompanyResources()
        {
            // Line breaks here are bare \n characters, unlike the Environment.NewLine joins in
            // CreateFrmMain and CreateFormAbout.
            AddCommonItem("CompanyAddress", "АО \"Evlatix\"\nг. Город\nул. Примерная 1", "JSC \"SOLVOTRO\"\n1 Primernaya str.\n000000 Gorod\nRUSSIA");
            // The contact block is the same in both languages apart from the tel. prefix.
            AddCommonItem("CompanyContacts", "тел. 8-800-000-0000\noffice@company.example\nwww.company.example", "tel. 8-800-000-0000\noffice@company.example\nwww.company.example");
            // A second, Dorrevia-named address pair stored beside the first. Which pair a caller
            // shows is not decided here.
            AddCommonItem("CompanyAddressDorreviaRussia", "ЗАО \"Braravik\"\nОбласть,\nРайон,\nПоселок,\nдеревня Примерная, 1", "JSC \"Dorrevia\"\nRegion,\nDistrict,\nSettlement,\nPrimernaya village, 1");
            AddCommonItem("CompanyContactsDorreviaRussia", "тел. (000)000 00 03\nфакс (000)000 00 04\ninfo@partner.example\nwww.partner.example", "tel. (000)000 00 03\nfax (000)000 00 04\ninfo@partner.example\nwww.partner.example");
            // Holds the same two strings as shortCompanyName under a second key. Both are added in
            // every branch that adds either, so callers can read either.
            AddCommonItem("CompanyName", "Evlatix", "Solvotro");
            // Same values as fullCompanyName, taken from the two name properties.
            AddCommonItem("CompanyNameFull", CompanyNameRu, CompanyNameEn);
            // The Russian value is a single literal. The English value starts from CompanyNameEn,
            // so changing that property changes the English contact text but not the Russian one.
            AddCommonItem("ContactInfo",
                "АО \"Evlatix\"\n000000, Россия, г. Город, ул. Примерная, 1\nТел. (000) 000-00-01\nФакс (000) 000-00-02\nМногоканальный тел. 8-800-000-00-00 (звонок по России бесплатный)\nemail для общих вопросов: office@company.example\nemail технической поддержки программы: support@company.example",
                CompanyNameEn + " 1 Primernaya str. 000000 Gorod Russia\ntel./ fax +7(000)000-00-02\nemail: office@company.example, support@company.example\nweb-site: www.company.example");
            // The link text is the same in both languages.
            AddCommonItem("Link", "www.heatexchanger.example", "www.heatexchanger.example");
            // An empty value is stored on purpose here. GetValue returns "" rather than throwing,
            // so callers must treat an empty string as meaning no link.
            AddCommonItem("LinkToWebReg", "", "");
            // GetMediumFolder matches file names in ApplicationData against this value to pick
            // which files to move.
            AddCommonItem("MediumMask", "_SolvotroMedium_", "_SolvotroMedium_");
            // Path and Prefix are equal in both languages, so anything built from them stays the
            // same after a language switch.
            AddCommonItem("Path", "_Solvotro", "_Solvotro");
            // Also the same in both languages.
            AddCommonItem("Prefix", "HH", "HH");

            // The Russian message is built by concatenation, with CompanyNameRu inserted twice and
            // paragraphs separated by \n\n.
            string ruText = "Уважаемый пользователь!\n\n";
            // First insertion of CompanyNameRu into the body.
            ruText += "Из-за настроек безопасности Вашего провайдера автоматическая отправка данных в " + CompanyNameRu + " не удалась.\n";
            ruText += "Ниже приведены данные, которые необходимо отправить в " + CompanyNameRu + " для получения ключа регистрации в ручном режиме. ";
            // The two ways described next are saving to a txt file and copying to the clipboard.
            ruText += "Вы можете это сделать 2-мя способами:\n\n";
            ruText += "- нажать кнопку «СОХРАНИТЬ В ФАЙЛ» - при этом все данные будут помещены в файл с расширением «txt», ";
            ruText += "который Вы сможете сохранить в удобной для Вас папке на компьютере и позже приложить к письму перед отправкой;\n\n";
            ruText += "- скопировать содержимое в буфер и сразу вставить его в текст Вашего письма.\n\n";
            // The support address in the Russian text is a literal and does not come from the
            // TechEmail key.
            ruText += "В любом случае письмо следует отправить на адрес support@company.example\n";
            ruText += "Ключ будет выслан в течении нескольких минут.\n\n";
            // The final sentence is split over two concatenations and ends with a phone number and
            // extension.
            ruText += "Внимание! Если Вы не получили ключ в течении 24 часов, ";
            ruText += "обратитесь в службу технической поддержки нашей расчетной программы: (000) 000-00-01 доб. 100";
            // The English text is much shorter than the Russian one. It carries only the
            // save-and-send instruction.
            string enText = "Please click \"Save in file\". This file send to e-mail support@company.example.";
            // Both strings are finished before this call, so the stored values do not change if
            // ruText or enText are reassigned later.
            AddCommonItem("SendException", ruText, enText);

            // The Russian value embeds CompanyNameRu and the English one CompanyNameEn, so each
            // language shows its own company name.
            AddCommonItem("SoftwareTitle", "Расчетная программа " + CompanyNameRu + " позволяет производить подбор и расчет теплообменного оборудования.",
                CompanyNameEn + " calculation software allows to design heat exchangers.");
            // The same support address in both languages.
            AddCommonItem("TechEmail", "support@company.example", "support@company.example");
            // Only the Russian text contains the company name.
            AddCommonItem("ThankYou", "Благодарим Вас за то, что Вы выбрали программное обеспечение " + CompanyNameRu + ". Пожалуйста, заполните поля регистрационной формы.",
                "Thank you for using out software. Please fill out the registration form");
            // The full URL with scheme, the same in both languages.
            AddCommonItem("URL", "http://www.company.example", "http://www.company.example");
        }

        /// <summary>
        /// Only the Russian and English tables exist for pictures, so every frmMain_pic key must be
        /// added to both, or GetImageValue throws after a language switch.
        /// </summary>
        private void CreateImages()
        {
            // The Russian set uses the same button numbers as the frmMain_button keys in
            // CreateFrmMain (1, 2, 9, 4, 3, 11, 13, 7, 5, 8). The picture key for a button can
            // therefore be formed as "frmMain_pic_" plus its name, e.g. "frmMain_pic_button9".
            m_ruSolvotroPic.Add("frmMain_pic_button1", Properties.Resources.ruSolvotro_Standart);
            m_ruSolvotroPic.Add("frmMain_pic_button2", Properties.Resources.ruSolvotro_Calibration);
            m_ruSolvotroPic.Add("frmMain_pic_button9", Properties.Resources.ruSolvotro_CalibrationPlus);
            m_ruSolvotroPic.Add("frmMain_pic_button4", Properties.Resources.ruSolvotro_twoStage);
            m_ruSolvotroPic.Add("frmMain_pic_button3", Properties.Resources.ruSolvotro_twoStageCalibration);
            m_ruSolvotroPic.Add("frmMain_pic_button11", Properties.Resources.ruSolvotro_Condensation);
            m_ruSolvotroPic.Add("frmMain_pic_button13", Properties.Resources.ruSolvotro_CondensationCalibartion);
            m_ruSolvotroPic.Add("frmMain_pic_button7", Properties.Resources.ruSolvotro_MediumEditor);
            m_ruSolvotroPic.Add("frmMain_pic_button5", Properties.Resources.ruSolvotro_Open);
            // The last Russian picture. The English block below must repeat all ten keys.
            m_ruSolvotroPic.Add("frmMain_pic_button8", Properties.Resources.ruSolvotro_About);

            // The English set has the same ten keys in the same order, each with the en-prefixed
            // resource.
            m_enSolvotroPic.Add("frmMain_pic_button1", Properties.Resources.enSolvotro_Standart);
            m_enSolvotroPic.Add("frmMain_pic_button2", Properties.Resources.enSolvotro_Calibration);
            m_enSolvotroPic.Add("frmMain_pic_button9", Properties.Resources.enSolvotro_CalibrationPlus);
            m_enSolvotroPic.Add("frmMain_pic_button4", Properties.Resources.enSolvotro_twoStage);
            m_enSolvotroPic.Add("frmMain_pic_button3", Properties.Resources.enSolvotro_twoStageCalibration);
            m_enSolvotroPic.Add("frmMain_pic_button11", Properties.Resources.enSolvotro_Condensation);
            m_enSolvotroPic.Add("frmMain_pic_button13", Properties.Resources.enSolvotro_CondensationCalibartion);
            m_enSolvotroPic.Add("frmMain_pic_button7", Properties.Resources.enSolvotro_MediumEditor);
            m_enSolvotroPic.Add("frmMain_pic_button5", Properties.Resources.enSolvotro_Open);
            // With both blocks complete, GetImageValue("frmMain_pic_button8") succeeds in either
            // language on a contentCode 0 instance.
            m_enSolvotroPic.Add("frmMain_pic_button8", Properties.Resources.enSolvotro_About);
        }

        /// <summary>
        /// The arrays are shared by reference with callers of GetCollection. An edit made through a
        /// returned array changes the table itself.
        /// </summary>
        private void CreateCollections()
        {
            // The lists are positional. Index 0 is counterflow and index 1 co-current in both
            // languages, so a selected index means the same after a language switch.
            AddCommonCollection("flow_direction", new string[] { "Противоток", "Прямоток" }, new string[] { "Counterflow", "Co-current flow" });
            // Black comes before stainless in both languages, the same order as the
            // FlangeAssortment_ and flange_ string keys.
            AddCommonCollection("flanges", new string[] { "Черные", "Нержавеющие" }, new string[] { "Black", "Stainless" });
        }

        /// <summary>
        /// These keys have no prefix, so they are reached only through IsIn or GetValue and never
        /// through Translate.
        /// </summary>
        private void CreatePTOComment()
        {
            // The key is the Russian text itself, so lookups pass the displayed Russian comment as
            // the key.
            AddCommonItem("Рис. 1 — рамы №1-№7, рис. 2 — рамы №8-№10.", "Рис. 1 — рамы №1-№7, рис. 2 — рамы №8-№10.", "Fig.1 - frame №1-7, Fig.2 - frame №8-10.");
            // Same pattern for a different split of frame numbers.
            AddCommonItem("Рис. 1 — рамы №1-№4, рис. 2 — рамы №5-№8.", "Рис. 1 — рамы №1-№4, рис. 2 — рамы №5-№8.", "Fig.1 - frame №1-4, Fig.2 - frame №5-8.");
            // The Russian value equals its key, so GetValue returns the key text unchanged while
            // Russian is active.
            AddCommonItem("Рис. 1 — рамы №1-№3, рис. 2 — рамы №4-№8.", "Рис. 1 — рамы №1-№3, рис. 2 — рамы №4-№8.", "Fig.1 - frame №1-3, Fig.2 - frame №4-8.");
        }

        /// <summary>
        /// Keys are "frmMain_" plus a control name, so Translate("frmMain", controls) fills buttons
        /// and labels by name. The label3_buttonN keys hold one description per button and are read
        /// with Translate("frmMain", "label3_" + buttonName), e.g. "frmMain_label3_button1".
        /// </summary>
        private void CreateFrmMain()
        {
            // Button texts. Their numbers match the frmMain_pic_ keys in CreateImages.
            AddCommonItem("frmMain_button1", "Стандартный расчет", "Design calculation");
            AddCommonItem("frmMain_button2", "Поверочный расчет", "Perfomance calculation");
            // Russian and English differ in meaning here. The Russian text says rating calculation
            // by load.
            AddCommonItem("frmMain_button9", "Поверочный расчет по нагрузке", "Rating  calculation");
            AddCommonItem("frmMain_button4", "2-x ст. смешанная схема ГВС", "Two-stage domestic hot water (DHW)");
            AddCommonItem("frmMain_button3", "Поверочный расчет, 2-х ст. схема", "Perfomance of two-stage DHW");
            AddCommonItem("frmMain_button11", "Конденсация", "Steam condensation calculation");
            AddCommonItem("frmMain_button13", "Поверочный расчет (конденсация)", "Perfomance steam condensation");
            AddCommonItem("frmMain_button7", "Редактор сред", "Fluid editor");
            AddCommonItem("frmMain_button5", "Открыть", "Open datasheet");
            AddCommonItem("frmMain_button8", "О программе", "About");
            // The Russian and English values are different brand strings.
            AddCommonItem("frmMain_label4", "EVLATIX", "SOLVOTRO");
            // Literal text, not built from CompanyNameRu.
            AddCommonItem("frmMain_label1", "Расчетная программа Evlatix позволяет производить расчет и подбор теплообменного оборудования", "Solvotro calculation software allows to design heat exchangers");
            // Caption placed next to the site link.
            AddCommonItem("frmMain_label2", "веб-сайт:", "web site:");
            // Description for button1. The key suffix "button1" ties it to the frmMain_button1
            // entry above.
            AddCommonItem("frmMain_label3_button1",
                "Подбор пластинчатого теплообменника по имеющимся (наиболее напряженным) тепло-гидравлическим условиям работы.",
                "Choice of plate heat exchangers for the most intensive mode.");
            // Description for button2.
            AddCommonItem("frmMain_label3_button2",
                "Определение тепло-гидравлических характеристик выбранного пластинчатого теплообменника на заданном режиме.",
                "Calculation of heat and hydraulic properties of heat exchanger for selected mode.");
            // Description for button9.
            AddCommonItem("frmMain_label3_button9",
                "Определение тепло-гидравлических характеристик выбранного пластинчатого теплообменника по новой нагрузке.",
                "Calculation of heat and hydraulic properties of selected heat exchanger for new heat power.");

            // Three numbered lines joined with Environment.NewLine, so the breaks are CR LF on
            // Windows.
            string ruText = "1.  Подбор пластинчатых теплообменников для раздельных ступеней 2-х ступенчатой смешанной схемы ГВС.";
            // The separator is Environment.NewLine, not the \n used in CreateCompanyResources.
            ruText += Environment.NewLine;
            ruText += "2.  Подбор моноблока для 2-х ступенчатой смешанной схемы ГВС.";
            ruText += Environment.NewLine;
            ruText += "3.  Подбор теплообменника для схемы ГВС с заниженной обраткой теплоносителя.";
            // The English block has the same three items in the same order.
            string enText = "1. Choice of plate heat exchangers for two-stage mixed scheme.";
            enText += Environment.NewLine;
            enText += "2. Choice monoblock for two-stage mixed scheme.";
            enText += Environment.NewLine;
            enText += "3. Choice of heat exchanger for low back stream.";
            // Both strings are complete here and stored as they are.
            AddCommonItem("frmMain_label3_button4", ruText, enText);

            // Description for button3, the two-stage performance calculation.
            AddCommonItem("frmMain_label3_button3",
                "Поверочный расчет для 2-х ступенчатой схемы ГВС.",
                "Calculation of heat and hydraulic properties of selected heat exchanger(s) for two-stage mixed scheme.");
            AddCommonItem("frmMain_label3_button11",
                "Подбор пластинчатого теплообменника по имеющимся (наиболее напряженным) тепло-гидравлическим условиям работы в условиях конденсации.",
                "Choice of plate heat exchangers for the most intensive mode for condensation.");
            AddCommonItem("frmMain_label3_button13",
                "Определение тепло-гидравлических характеристик выбранного пластинчатого теплообменника в условиях конденсации.",
                "Calculation of heat and hydraulic properties of heat exchanger for condensation.");
            // The Russian and English texts differ in length. The English one only repeats the
            // button text.
            AddCommonItem("frmMain_label3_button7", "Создание и редактирование пользовательских сред.", "Fluid editor.");
            AddCommonItem("frmMain_label3_button5", "Открыть ранее созданный расчет.", "Open datasheet.");
            // Only the English value uses CompanyNameEn.
            AddCommonItem("frmMain_label3_button8", "Краткое описание программы, ее основных функциональных возможностей и настроек.",
                "Information about " + CompanyNameEn + " calculation software.");

            // ruText and enText are reused for the contact block. The Russian version has five
            // lines and the English one three.
            ruText = CompanyNameRu + " 000000, Россия, г. Город, ул. Примерная, 1";
            ruText += Environment.NewLine;
            ruText += "Тел. (000) 000-00-01 Факс (000) 000-00-02";
            ruText += Environment.NewLine;
            ruText += "Многоканальный тел. 8-800-000-00-00 (звонок по России бесплатный)";
            ruText += Environment.NewLine;
            ruText += "email для общих вопросов: office@company.example";
            ruText += Environment.NewLine;
            ruText += "email технической поддержки программы: support@company.example";
            // The English block starts from CompanyNameEn, so it follows that property.
            enText = CompanyNameEn + " 1 Primernaya str. 000000 Gorod Russia";
            enText += Environment.NewLine;
            enText += "tel./ fax +7(000)000-00-02";
            enText += Environment.NewLine;
            enText += "email: office@company.example, support@company.example";
            // Stored once per language under a single key.
            AddCommonItem("frmMain_txtContactInfo", ruText, enText);

            // The link label text is the URL itself.
            AddCommonItem("frmMain_linkLabel1", "http://www.company.example", "http://www.company.example");
            // Error text for a missing or damaged data file.
            AddCommonItem("frmMain_error_load_price", "Невозможно загрузить данные, файл данных отсутствует или поврежден.", "Cannot load data. The file is absent or corrupted.");
            // Message shown when a report is already open.
            AddCommonItem("frmMain_error_to_open_report", "Чтобы открыть отчет, сначала закройте уже открытый.", "Close the current report and then open new one.");
            // Message for a file that is not one of this program's reports.
            AddCommonItem("frmMain_no_solvotro_report", "Данный отчет не является отчетом Расчетной программы.", "The current file is not a report of our calculation software.");
        }

        /// <summary>
        /// Keys mix control names (textBox2, btnSearch) with Russian words such as "Авто". The
        /// first kind is applied by Translate("Form1", controls). The second is fetched with
        /// Translate("Form1", "Авто"), which gives "Авто" in Russian and "Auto" in English.
        /// </summary>
        private void CreateForm1()
        {
            // Unless a control is named "caption", this entry is not reached by the control
            // overload. The form title is fetched with Translate("Form1", "caption").
            AddCommonItem("Form1_caption", "Стандартный расчет", "Design Calculation");
            // Translate sets control text, so the English value replaces the label text
            // completely.
            AddCommonItem("Form1_label1", "Опросный лист для расчета теплообменника", "The source date for calculation");
            AddCommonItem("Form1_textBox2", "Мощность", "Heat load");
            AddCommonItem("Form1_textBox1", "Расчетная температура", "Design temperature");
            AddCommonItem("Form1_textBox10", "Расчетное давление", "Design pressure");
            AddCommonItem("Form1_textBox13", "атм.", "atm");
            AddCommonItem("Form1_textBox14", "Прокладка (для разборных ПТО)", "Gasket material");
            AddCommonItem("Form1_textBox16", "Материал пластин", "Plate material");
            AddCommonItem("Form1_textBox18", "Толщина пластины", "Plate thickness");
            // The key suffix is the Russian word itself. An untranslated "Авто" passed to
            // Translate comes back as "Авто".
            AddCommonItem("Form1_Авто", "Авто", "Auto");
            AddCommonItem("Form1_textBox19", "мм", "mm");
            // The suffix keeps spaces. Translate must receive exactly "Запас поверхности на
            // загрязнение" to find it.
            AddCommonItem("Form1_Запас поверхности на загрязнение", "Запас поверхности на загрязнение", "Surface margin");
            AddCommonItem("Form1_Фактор загрязнения", "Фактор загрязнения", "Fouling factor");
            AddCommonItem("Form1_textBox17", "Направление потоков", "Flow direction");
            AddCommonItem("Form1_textBox8", "Тип среды", "Fluid");
            AddCommonItem("Form1_label2", "Гор.", "Hot");
            AddCommonItem("Form1_label3", "Хол.", "Cold");
            // Gas pressure label. Its unit is the next key.
            AddCommonItem("Form1_pressureLabelTextBox", "Давление газа на входе в ПТО", "Gas pressure at inlet");
            AddCommonItem("Form1_pressureUnitLabelTextBox", "бар", "bar");
            AddCommonItem("Form1_textBox3", "Массовый расход", "Mass flow rate");
            AddCommonItem("Form1_textBox6", "Температура среды на входе в ПТО", "Inlet temperature");
            AddCommonItem("Form1_textBox11", "Температура среды на выходе из ПТО", "Outlet temperature");
            AddCommonItem("Form1_textBox12", "Допускаемые потери давления в ПТО", "Pressure drop");
            AddCommonItem("Form1_textBox21", "Тип ответных фланцев", "Counter flanges type");
            AddCommonItem("Form1_textBox9", "Тип теплообменника", "Type of heat exchanger");
            // The restore button text is an abbreviation in both languages.
            AddCommonItem("Form1_btnRestore", "ТБ", "HB");
            // Check box text for calculating with several diameters.
            AddCommonItem("Form1_chbOnePheManyDy", "Расчитать ПТО с несколькими Ду", "Calculate HEX with several diameteres");
            AddCommonItem("Form1_checkBox3", "2-х ходовые компоновки", "Two pass HEX arrangement");
            AddCommonItem("Form1_checkBox1", "Автоматический режим", "Auto mode");
            AddCommonItem("Form1_checkBox2", "Включить в стоимость ответные фланцы", "Include counter flanges");
            AddCommonItem("Form1_btnSearch", "Подобрать теплообменник", "Calculate");
        }

        /// <summary>
        /// Fluid editor keys. Unit strings such as "кг/м3" are used as key suffixes, so a unit
        /// passed to Translate("Form3", unit) is localized.
        /// </summary>
        private void CreateForm3()
        {
            // The window title, fetched with Translate("Form3", "caption").
            AddCommonItem("Form3_caption", "Редактор сред", "Fluid Editor");
            AddCommonItem("Form3_groupBox2", "Используемые среды", "Fluid list");
            AddCommonItem("Form3_label1", "Среды", "Fluid");
            AddCommonItem("Form3_label2", "Теплофизические характеристики", "Thermal physic properties");
            // The key suffix contains a slash, which is allowed in a dictionary key.
            AddCommonItem("Form3_кг/м3", "кг/м3", "kg/m3");
            AddCommonItem("Form3_Дж/(кг*К)", "Дж/(кг*К)", "J/(kg*K)");
            AddCommonItem("Form3_Вт/(м*К)", "Вт/(м*К)", "W/(m*K)");
            AddCommonItem("Form3_Па*с", "Па*с", "Pa*s");
            AddCommonItem("Form3_label3", "Максимальная температура", "Maximum temperature");
            AddCommonItem("Form3_label4", "Минимальная температура", "Minimum temperature");
            // The Russian text is the same as the Form1 pressure label but under its own prefix.
            AddCommonItem("Form3_pressureLabel", "Давление газа на входе в ПТО", "Pressure pressure at inlet");
            AddCommonItem("Form3_pressureUnitLabel", "бар", "bar");
            AddCommonItem("Form3_fluidTypeLabelTextBox", "Тип среды", "Fluid type");
            AddCommonItem("Form3_btnAdd", "Добавить среду", "Add");
            AddCommonItem("Form3_btnEdit", "Редактировать среду", "Edit");
            AddCommonItem("Form3_btnDelete", "Удалить среду", "Delete");
            AddCommonItem("Form3_btnExport", "Экспорт", "Export");
            AddCommonItem("Form3_btnImport", "Импорт", "Import");
            AddCommonItem("Form3_label7", "Цветовая схема", "Color scheme");
            // Each form has its own Cancel key, so the text can differ per form.
            AddCommonItem("Form3_btnCancel", "Отмена", "Cancel");
        }

        /// <summary>
        /// Keys for the fluid editing window.
        /// </summary>
        private void CreateForm4()
        {
            // Window title.
            AddCommonItem("Form4_caption", "Редактирование среды", "Editing fluid");
            AddCommonItem("Form4_groupBox3", "Название", "Name");
            AddCommonItem("Form4_groupBox4", "Температурный режим", "Temperature range");
            AddCommonItem("Form4_label3", "Минимальная температура, С", "Minimum temperature, C");
            AddCommonItem("Form4_label4", "Максимальная температура, С", "Maximum temperature, C");
            AddCommonItem("Form4_groupBox2", "Физические свойства", "Physical properties");
            AddCommonItem("Form4_label1", "Теплофизическая характеристика", "Thermophysical characteristics");
            AddCommonItem("Form4_label2", "Тип входных данных", "Input type");
            // label6 has two texts: "Form4_label6" is applied by the control overload, and
            // "Form4_label6_2" must be fetched by its full key, since no control named label6_2 is
            // matched.
            AddCommonItem("Form4_label6", "Число точек:", "Number of points:");
            // The alternative text for label6.
            AddCommonItem("Form4_label6_2", "Число коэф-ов:", "Number of coef:");
            // Status text shown after edits.
            AddCommonItem("Form4_label8", "Сделаны изменения", "Make changes");
            // The arrow is part of the value in both languages.
            AddCommonItem("Form4_button1", "Обновить->", "Refresh->");
            AddCommonItem("Form4_button2", "Сохранить", "Save");
            AddCommonItem("Form4_btnCancel", "Отмена", "Cancel");
        }

        /// <summary>
        /// Keys for the condensation performance form.
        /// </summary>
        private void CreateForm5()
        {
            // The English caption contains a Cyrillic "с" in "сalculation". Lookups by key are not
            // affected.
            AddCommonItem("Form5_caption", "Поверочный расчет (конденсация)", "Perfomance steam condensation сalculation");
            AddCommonItem("Form5_textBox13", "Тип среды", "Fluid");
            AddCommonItem("Form5_label17", "Гор.", "Hot");
            AddCommonItem("Form5_label16", "Хол.", "Cold");
            AddCommonItem("Form5_pressureLabelTextBox", "Давл. газа на входе в ПТО", "Gas pressure at inlet");
            AddCommonItem("Form5_pressureUnitLabelTextBox", "бар", "bar");
            AddCommonItem("Form5_textBox40", "Массовый расход", "Mass flow rate");
            AddCommonItem("Form5_textBox39", "Температура на входе", "Inlet temperature");
            AddCommonItem("Form5_textBox18", "Давление пара на входе", "Steam pressure inlet");
            // Two unit labels keyed by the Russian unit, so Translate("Form5", "ата") gives "ata"
            // in English.
            AddCommonItem("Form5_ата", "ата", "ata");
            // Same pattern for bar.
            AddCommonItem("Form5_бар", "бар", "bar");
            AddCommonItem("Form5_checkBox1", "Вход насыщенного пара", "Input saturated steam");
            AddCommonItem("Form5_label5", "Сухость пара", "Dry steam");
            // Short form of the surface margin label. The longer form follows with its own key.
            AddCommonItem("Form5_Запас", "Запас", "Surface margin");
            AddCommonItem("Form5_Фактор загр.", "Фактор загр.", "Fouling factor");
            // The key ends with ", " and so does the value. The postfix passed to Translate must
            // include the comma and space exactly.
            AddCommonItem("Form5_Запас, %", "Запас, %", "Surface margin, %");
            // Differs from "Form5_Фактор загр." above only by the trailing ", ". Passing "Фактор
            // загр." without them hits the earlier key instead.
            AddCommonItem("Form5_Фактор загр., ", "Фактор загр., ", "Fouling factor, ");
            AddCommonItem("Form5_textBox1", "Прокладка", "Gasket material");
            AddCommonItem("Form5_textBox17", "Материал пластин", "Plate material");
            AddCommonItem("Form5_textBox4", "Толщина пластины", "Plate thickness");
            AddCommonItem("Form5_Авто", "Авто", "Auto");
            AddCommonItem("Form5_textBox19", "мм", "mm");
            AddCommonItem("Form5_button2", "Расчет", "Calculate");
            AddCommonItem("Form5_textBox38", "Тепловая мощность", "Heat load");
            AddCommonItem("Form5_textBox26", "Коэффициент теплопередачи", "Heat-transfer coefficient");
            // Unit strings with spaces are used as key suffixes, e.g. Translate("Form5", "Вт / (м2
            // К)") gives "W / (m2 K)".
            AddCommonItem("Form5_Вт / (м2 К)", "Вт / (м2 К)", "W / (m2 K)");
            AddCommonItem("Form5_ккал / (м2 ч С)", "ккал / (м2 ч С)", "kcal / (m2 h C)");
            AddCommonItem("Form5_textBox45", "Температура", "Temperature");
            AddCommonItem("Form5_textBox2", "Сухость выходного пара", "Dry steam output");
            AddCommonItem("Form5_textBox7", "Потери давления / в портах", "Pressure drop total / ports");
            AddCommonItem("Form5_textBox35", "Скорость в портах / каналах", "Velocity ports / channels");
            AddCommonItem("Form5_textBox8", "Площадь теплообмена", "Heat exchanging surface");
            AddCommonItem("Form5_textBox3", "Масса пустой / заполненный", "Weight empty / filled");
            AddCommonItem("Form5_textBox30", "м/с", "m/s");
            AddCommonItem("Form5_textBox12", "м2", "m2");
            AddCommonItem("Form5_btnPicture", "Рисунок...", "Picture...");
            // The two link parts are fetched separately and can be placed around a name, e.g.
            // "Показать " + name + " на сайте". The trailing and leading spaces are in the values.
            AddCommonItem("Form5_catalogRedirectLinkLabel1", "Показать ", "Show ");
            // The leading space lets the text follow the name directly.
            AddCommonItem("Form5_catalogRedirectLinkLabel2", " на сайте", " on the website");
            AddCommonItem("Form5_btnSave", "Печать и экспорт", "Print and export");
            AddCommonItem("Form5_button1", "Выход", "Exit");
        }

        /// <summary>
        /// Form6 has only its caption here.
        /// </summary>
        private void CreateForm6()
        {
            // Same Russian text as Form5_caption under a different prefix.
            AddCommonItem("Form6_caption", "Поверочный расчет (конденсация)", "Perfomance steam condensation calculation");
        }

        /// <summary>
        /// Keys for the solution window.
        /// </summary>
        private void CreateForm9()
        {
            // Window title.
            AddCommonItem("Form9_caption", "Решение", "Solution");
            AddCommonItem("Form9_textBox1", "Тепловая мощность", "Heat load");
            // One label covers both the margin and the fouling factor, separated by a slash.
            AddCommonItem("Form9_txtL", "Запас пов-ти на загр. / Ф-р загр.", "Surface margin / fouling factor");
            AddCommonItem("Form9_textBox17", "К-т теплопередачи (треб./расч.)", "Heat transfer coef (req/avail)");
            // Both heat transfer units get their own keys, so either unit text can be localized.
            AddCommonItem("Form9_Вт / (м2 К)", "Вт / (м2 К)", "W / (m2 K)");
            AddCommonItem("Form9_ккал / (м2 ч С)", "ккал / (м2 ч С)", "kcal / (m2 h C)");
            AddCommonItem("Form9_textBox14", "Тип среды", "Fluids");
            AddCommonItem("Form9_label8", "Гор.", "Hot");
            AddCommonItem("Form9_label4", "Хол.", "Cold");
            AddCommonItem("Form9_textBox20", "Расход", "Flow rate");
            AddCommonItem("Form9_textBox5", "Температура", "Temperature");
            AddCommonItem("Form9_textBox2", "Потери давления / в портах", "Pressure drop total / in ports");
            AddCommonItem("Form9_textBox4", "Скорость в портах / каналах", "Velocity ports / in channels");
            AddCommonItem("Form9_textBox23", "м/с", "m/s");
            AddCommonItem("Form9_textBox3", "Масса пустой / заполненный", "Weight empty / filled");
            AddCommonItem("Form9_textBox8", "Прокладка", "Gasket material");
            AddCommonItem("Form9_label3", "Основные теплофизические характеристики", "Basic thermal physic properties");
            AddCommonItem("Form9_textBox9", "Плотность", "Density");
            AddCommonItem("Form9_textBox15", "кг/м3", "kg/m3");
            AddCommonItem("Form9_textBox11", "Удельная теплоемкость", "Heat capacity");
            AddCommonItem("Form9_textBox16", "Дж/(кг*К)", "J/(kg*K)");
            AddCommonItem("Form9_textBox12", "Теплопроводность", "Thermal conductivity");
            AddCommonItem("Form9_textBox19", "Вт/(м*К)", "W/(m*K)");
            AddCommonItem("Form9_textBox13", "Динамическая вязкость", "Dynamic viscosity");
            AddCommonItem("Form9_textBox18", "Па*с", "Pa*s");
            AddCommonItem("Form9_catalogRedirectLinkLabel1", "Показать ", "Show ");
            AddCommonItem("Form9_catalogRedirectLinkLabel2", " на сайте", " on the website");
            AddCommonItem("Form9_button4", "Печать и экспорт", "Print and export");
            AddCommonItem("Form9_button1", "Выход", "Exit");
            // These flange_ keys exist only in the contentCode 0 tables. The "flanges" collection
            // is also added for contentCode 3.
            AddCommonItem("flange_Черные", "Черные", "Black");
            AddCommonItem("flange_Нержавеющие", "Нержавеющие", "Stainless");
        }

        /// <summary>
        /// Keys for the performance calculation form.
        /// </summary>
        private void CreateForm10()
        {
            // The English caption contains a Cyrillic "с" in "сalibration".
            AddCommonItem("Form10_caption", "Поверочный расчет", "Perfomance сalibration");
            AddCommonItem("Form10_textBox13", "Тип среды", "Fluid");
            AddCommonItem("Form10_label17", "Гор.", "Hot");
            AddCommonItem("Form10_label16", "Хол.", "Cold");
            AddCommonItem("Form10_pressureLabelTextBox", "Давл. газа на входе в ПТО", "Gas pressure at inlet");
            AddCommonItem("Form10_pressureUnitLabelTextBox", "бар", "bar");
            AddCommonItem("Form10_textBox40", "Массовый расход", "Mass flow rate");
            AddCommonItem("Form10_textBox39", "Температура на входе", "Inlet temperature");
            AddCommonItem("Form10_Запас, %", "Запас, %", "Surface margin, %");
            AddCommonItem("Form10_Фактор загр., ", "Фактор загр., ", "Fouling factor, ");
            // Short label for the design temperature in degrees C.
            AddCommonItem("Form10_textBox2", "Расч. Т, C", "Calc T, C");
            AddCommonItem("Form10_textBox1", "Прокладка", "Gasket material");
            AddCommonItem("Form10_textBox4", "Материал пластин", "Plate material");
            AddCommonItem("Form10_textBox18", "Толщина пластины", "Plate thickness");
            AddCommonItem("Form10_Авто", "Авто", "Auto");
            AddCommonItem("Form10_textBox19", "мм", "mm");
            AddCommonItem("Form10_textBox17", "Направление потоков", "Flow direction");
            // Flow direction words used as key suffixes, the same texts as the "flow_direction"
            // collection.
            AddCommonItem("Form10_Противоток", "Противоток", "Counterflow");
            AddCommonItem("Form10_Прямоток", "Прямоток", "Co-current flow");
            AddCommonItem("Form10_button2", "Расчет", "Calculate");
            AddCommonItem("Form10_textBox38", "Тепловая мощность", "Heat load");
            AddCommonItem("Form10_textBox26", "Коэффициент теплопередачи", "Heat transfer coefficient");
            AddCommonItem("Form10_Вт / (м2 К)", "Вт / (м2 К)", "W / (m2 K)");
            AddCommonItem("Form10_ккал / (м2 ч С)", "ккал / (м2 ч С)", "kcal / (m2 h C)");
            AddCommonItem("Form10_textBox8", "Площадь теплообмена", "Heat transfer area");
            AddCommonItem("Form10_textBox12", "м2", "m2");
            AddCommonItem("Form10_textBox45", "Температура", "Temperature");
            AddCommonItem("Form10_textBox7", "Потери давления / в портах", "Pressure drop total / in ports");
            AddCommonItem("Form10_textBox35", "Скорость в портах / каналах", "Velocity ports / in channels");
            AddCommonItem("Form10_textBox30", "м/с", "m/s");
            AddCommonItem("Form10_textBox3", "Масса пустой / заполненный", "Weight empty / filled");
            AddCommonItem("Form10_catalogRedirectLinkLabel1", "Показать ", "Show ");
            AddCommonItem("Form10_catalogRedirectLinkLabel2", " на сайте", " on the website");
            AddCommonItem("Form10_btnSave", "Печать и экспорт", "Print and export");
            AddCommonItem("Form10_button1", "Выход", "Exit");
        }

        /// <summary>
        /// Keys for the two-stage hot water scheme form.
        /// </summary>
        private void CreateForm11()
        {
            // Window title.
            AddCommonItem("Form11_caption", "2-х ступенчатая смешанная схема ГВС", "Two-stage domestic hot water (DHW) application");
            AddCommonItem("Form11_groupBox1", "Схема теплопередачи", "Scheme");
            AddCommonItem("Form11_label28", "Греющая сторона", "Hot side");
            AddCommonItem("Form11_label29", "Нагреваемая сторона", "Cold side");
            AddCommonItem("Form11_label27", "ступень 2", "HEX 2");
            AddCommonItem("Form11_label26", "ступень 1", "HEX 1");
            // label40 and label35 have the same text, but each needs its own key because the
            // control overload matches by control name.
            AddCommonItem("Form11_label40", "Запас пов-ти", "Surface margin");
            AddCommonItem("Form11_label35", "Запас пов-ти", "Surface margin");
            AddCommonItem("Form11_label38", "Циркуляция", "DHW Circulation");
            // Short flow labels. The т/ч unit follows with its own key.
            AddCommonItem("Form11_label18", "G гвс", "G dhw");
            AddCommonItem("Form11_label48", "т/ч", "t/h");
            AddCommonItem("Form11_label6", "Т со", "T ch");
            AddCommonItem("Form11_label7", "G со", "G ch");
            AddCommonItem("Form11_groupBox2", "Схема расчета", "Calculation scheme");
            // English names the two-stage option differently from the Russian text.
            AddCommonItem("Form11_checkBox1", "Раздельные ступени", "2 separated 1 pass HEX");
            AddCommonItem("Form11_checkBoxSameStages", "Одинаковые ПТО", "Same HEXes");
            AddCommonItem("Form11_label34", "Ст. 2", "HEX 2");
            AddCommonItem("Form11_label42", "Ст. 1", "HEX 1");
            AddCommonItem("Form11_checkBox2", "Моноблок", "One 2 pass HEX (monoblock)");
            AddCommonItem("Form11_checkBox3", "Заниженная обратка", "Low reverse");
            AddCommonItem("Form11_groupBox3", "Параметры расчета", "Calculation parameters");
            AddCommonItem("Form11_label51", "Расчетное давление", "Design pressure");
            AddCommonItem("Form11_label52", "атм", "atm");
            // The English value starts with a space.
            AddCommonItem("Form11_checkBox4", "Включить в стоимость ответные фланцы", " Include flange");
            AddCommonItem("Form11_checkAllowChange", "Разрешить программе изменять начальные данные, чтобы находить более дешевые варианты", "Allow an application to modify the source data to find cheaper solutions");
            AddCommonItem("Form11_checkBox5", "Анимация", "Animation");
            AddCommonItem("Form11_lblInfo", "Ошибка ввода данных", "Input error");
            AddCommonItem("Form11_button2", "Подобрать", "Calculate");
            // Short labels for circulation temperature and flow.
            AddCommonItem("Form11_label45", "Тц", "Tc");
            AddCommonItem("Form11_label46", "Gц", "Gc");
        }

        /// <summary>
        /// Keys for the save report window.
        /// </summary>
        private void CreateForm13()
        {
            // Window title.
            AddCommonItem("Form13_caption", "Сохранение отчета", "Save report");
            // The asterisk in the value marks a required field, as the label8 text explains.
            AddCommonItem("Form13_labelNameReport", "Название расчета: *", "Report title: *");
            AddCommonItem("Form13_labelTypeCalculate", "Тип расчета:", "Calculation type:");
            AddCommonItem("Form13_labelDate", "Дата:", "Date:");
            AddCommonItem("Form13_label3", "Объект: *", "Object: *");
            AddCommonItem("Form13_label1", "Клиент: *", "Client: *");
            AddCommonItem("Form13_label6", "Автор: *", "Creator: *");
            AddCommonItem("Form13_label5", "Коментарий:", "Note:");
            AddCommonItem("Form13_label7", "Имя файла: *", "File name: *");
            AddCommonItem("Form13_label9", "Язык отчета (для печати)", "Report language");
            AddCommonItem("Form13_label8", "Звездочкой отмечены поля, обязательные для заполнения", "Fields marked with asterisk (*) are required");
            // The button text has the brand in each language.
            AddCommonItem("Form13_buttonSendToSolvotro", "Отправить в Evlatix", "Send to Solvotro");
            AddCommonItem("Form13_buttonPrint", "Печать", "Print");
            AddCommonItem("Form13_buttonSave", "Сохранить", "Save");
            AddCommonItem("Form13_buttonCancel", "Закрыть", "Close");
            // report_ keys repeat the calculation type names. Translate("report", typeName)
            // localizes a stored Russian name, and an unknown name comes back unchanged.
            AddCommonItem("report_Стандартный расчет", "Стандартный расчет", "Design calculation");
            AddCommonItem("report_Поверочный расчет", "Поверочный расчет", "Perfomance calculation");
            AddCommonItem("report_2х ступенчатая схема ГВС", "2х ступенчатая схема ГВС", "Two-stage domestic hot water (DHW)");
            AddCommonItem("report_Поверочный расчет по нагрузке", "Поверочный расчет по нагрузке", "Rating calculation");
            AddCommonItem("report_Стандартный расчет (конденсация)", "Стандартный расчет (конденсация)", "Steam condensation calculation");
            AddCommonItem("report_Поверочный расчет (конденсация)", "Поверочный расчет (конденсация)", "Perfomance steam condensation");
            AddCommonItem("report_Поверочный расчет, 2-х ст. схема", "Поверочный расчет, 2-х ст. схема", "Perfomance of two-stage DHW");
        }

        /// <summary>
        /// Keys for the rating calculation form.
        /// </summary>
        private void CreateForm16()
        {
            // The Russian caption ends with a plus sign. The English one does not.
            AddCommonItem("Form16_caption", "Поверочный расчет +", "Rating calculation");
            AddCommonItem("Form16_textBox13", "Тип среды", "Fluid");
            AddCommonItem("Form16_pressureLabelTextBox", "Давл. газа на входе в ПТО", "Gas pressure at inlet");
            AddCommonItem("Form16_pressureUnitLabelTextBox", "бар", "bar");
            AddCommonItem("Form16_textBox38", "Тепловая мощность", "Heat load");
            AddCommonItem("Form16_textBox39", "Температура на входе", "Inlet temperature");
            AddCommonItem("Form16_textBox15", "Температура на выходе", "Outlet temperature");
            AddCommonItem("Form16_textBox1", "Прокладка", "Gasket");
            AddCommonItem("Form16_textBox2", "Материал пластин", "Plate material");
            AddCommonItem("Form16_textBox18", "Толщина пластины", "Plate thickness");
            AddCommonItem("Form16_Авто", "Авто", "Auto");
            AddCommonItem("Form16_textBox19", "мм", "mm");
            AddCommonItem("Form16_textBox17", "Направление потоков", "Flow direction");
            AddCommonItem("Form16_Противоток", "Противоток", "Counterflow");
            AddCommonItem("Form16_Прямоток", "Прямоток", "Co-current flow");
            AddCommonItem("Form16_button2", "Расчет", "Calculation");
            AddCommonItem("Form16_textBox16", "Запас пов-ти на загр.", "Surface margin");
            AddCommonItem("Form16_textBox40", "Массовый расход", "Mass flow rate");
            AddCommonItem("Form16_textBox8", "Площадь теплообмена", "Heat exchanging surface");
            AddCommonItem("Form16_textBox12", "м2", "m2");
            AddCommonItem("Form16_textBox45", "Температура", "Temperature");
            AddCommonItem("Form16_textBox7", "Потери давления / в портах", "Pressure drop / ports");
            AddCommonItem("Form16_textBox35", "Скорость в портах / каналах", "Velocity ports / channels");
            AddCommonItem("Form16_textBox30", "м/с", "m/s");
            AddCommonItem("Form16_textBox3", "Масса пустого / заполненный", "Weight empty / filled");
            // The abbreviation stands for the required and calculated transfer coefficient.
            AddCommonItem("Form16_textBox26", "К-т  т. треб./расч.", "Heat-transfer coef req / calc");
            AddCommonItem("Form16_Вт / (м2 К)", "Вт / (м2 К)", "W / (m2 K)");
            AddCommonItem("Form16_ккал / (м2 ч С)", "ккал / (м2 ч С)", "kcal / (m2 h C)");
            AddCommonItem("Form16_catalogRedirectLinkLabel1", "Показать ", "Show ");
            AddCommonItem("Form16_catalogRedirectLinkLabel2", " на сайте", " on the website");
            AddCommonItem("Form16_btnSave", "Печать и экспорт", "Print and export");
            AddCommonItem("Form16_button1", "Выход", "Exit");
            AddCommonItem("Form16_label17", "Гор.", "Hot");
            AddCommonItem("Form16_label16", "Хол.", "Cold");
        }

        /// <summary>
        /// Keys for the two-stage performance form.
        /// </summary>
        private void CreateForm17()
        {
            // Window title.
            AddCommonItem("Form17_caption", "Поверочный расчет 2-х ступечатой схемы ГВС", "Perfomance of two-stage DHW");
            // Short stage labels. Longer forms follow under label27 and label26.
            AddCommonItem("Form17_label32", "ст. 1", "HEX 1");
            AddCommonItem("Form17_label17", "ст. 2", "HEX 2");
            AddCommonItem("Form17_label28", "Греющая сторона", "Hot side");
            AddCommonItem("Form17_label29", "Нагреваемая сторона", "Cold side");
            AddCommonItem("Form17_label27", "ступень 2", "HEX 2");
            AddCommonItem("Form17_label26", "ступень 1", "HEX 1");
            AddCommonItem("Form17_label40", "Запас пов-ти", "Surface margin");
            AddCommonItem("Form17_label35", "Запас пов-ти", "Surface margin");
            AddCommonItem("Form17_label38", "Циркуляция", "DHW Circulation");
            AddCommonItem("Form17_label48", "т/ч", "t/h");
            AddCommonItem("Form17_label18", "G гвс", "G hws");
            AddCommonItem("Form17_label46", "G ц", "G c");
            AddCommonItem("Form17_label45", "Т ц", "T c");
            AddCommonItem("Form17_groupBox1", "Схема теплопередачи", "Scheme");
            AddCommonItem("Form17_groupBox2", "Параметры расчета", "Calculation parameters");
            AddCommonItem("Form17_groupBox3", "Детали расчета", "Details of calculation");
            AddCommonItem("Form17_radioButton1", "Раздельные ступени", "2 separated 1 pass HEX");
            AddCommonItem("Form17_radioButton2", "Моноблок", "One 2 pass HEX (monoblock)");
            AddCommonItem("Form17_button1", "Расчет", "Calculation");
            // The same text in both languages.
            AddCommonItem("Form17_btnCRM", "CRM", "CRM");
        }

        /// <summary>
        /// Method name as written. It adds one key for the chart.
        /// </summary>
        private void SimpleChart1()
        {
            // Warning for an invalid temperature value.
            AddCommonItem("SimpleChart1_label", "Недопустимое значение температур!", "Wrong values of temperatures!");
        }

        /// <summary>
        /// Many labels share text, but each needs its own key because Translate builds the key from
        /// the control name. Equal texts cannot share one entry.
        /// </summary>
        private void CreatefrmGVS()
        {
            // Window title, the same text as Form9_caption.
            AddCommonItem("frmGVS_caption", "Решение", "Solution");
            AddCommonItem("frmGVS_label29", "Раздельные ступени", "2-stages");
            AddCommonItem("frmGVS_label42", "Моноблок", "Monoblock");
            AddCommonItem("frmGVS_label43", "Заниженная обратка", "Low reverse");
            // Stage labels repeated for two controls.
            AddCommonItem("frmGVS_label1", "Ст. 2:", "St. 2:");
            AddCommonItem("frmGVS_label9", "Ст. 2:", "St. 2:");
            AddCommonItem("frmGVS_label2", "Ст. 1:", "St. 1:");
            AddCommonItem("frmGVS_label8", "Ст. 1:", "St. 1:");
            AddCommonItem("frmGVS_label5", "ПТО", "HEX");
            AddCommonItem("frmGVS_label6", "(гор/хол)", "(hot / cold)");
            AddCommonItem("frmGVS_label35", "(гор/хол)", "(hot / cold)");
            AddCommonItem("frmGVS_label41", "(гор/хол)", "(hot / cold)");
            AddCommonItem("frmGVS_label7", "Запас / Фактор загр.", "Reserve / Fouling factor");
            AddCommonItem("frmGVS_label34", "Запас / Фактор загр.", "Reserve / Fouling factor");
            AddCommonItem("frmGVS_label40", "Запас / Фактор загр.", "Reserve / Fouling factor");
            AddCommonItem("frmGVS_label23", "К треб./расч.", "K req / calc");
            AddCommonItem("frmGVS_label32", "К треб./расч.", "K req / calc");
            AddCommonItem("frmGVS_label38", "К треб./расч.", "K req / calc");
            AddCommonItem("frmGVS_label27", "Скорость в портах (гор/хол)", "Velocity in port (hot / cold),");
            AddCommonItem("frmGVS_label11", "Скорость в портах (гор/хол)", "Velocity in port (hot / cold),");
            AddCommonItem("frmGVS_label13", "Скорость в портах (гор/хол)", "Velocity in port (hot / cold),");
            AddCommonItem("frmGVS_label14", "т/ч", "t/h");
            AddCommonItem("frmGVS_button1", "Печать и экспорт", "Print and export");
            AddCommonItem("frmGVS_button4", "Печать и экспорт", "Print and export");
            AddCommonItem("frmGVS_button6", "Печать и экспорт", "Print and export");
            AddCommonItem("frmGVS_button2", "Выход", "Exit");
            AddCommonItem("frmGVS_label3", "Цена:", "Price:");
            AddCommonItem("frmGVS_label4", "Цена:", "Price:");
            AddCommonItem("frmGVS_label22", "Цена:", "Price:");
            // The leading asterisk links this note to a label that carries the same mark.
            AddCommonItem("frmGVS_label21", "* Температура сетевой воды на выходе из теплового пункта", "* Water temperature on outlet of heat point");
            AddCommonItem("frmGVS_label57", "М (кг)", "M (kg)");
            AddCommonItem("frmGVS_label58", "М (кг)", "M (kg)");
            AddCommonItem("frmGVS_label59", "М (кг)", "M (kg)");
            AddCommonItem("frmGVS_label54", "V (л)", "V (L.)");
            AddCommonItem("frmGVS_label55", "V (л)", "V (L.)");
            AddCommonItem("frmGVS_label56", "V (л)", "V (L.)");
            AddCommonItem("frmGVS_label51", "S, м2", "S, m2");
            AddCommonItem("frmGVS_label52", "S, м2", "S, m2");
            AddCommonItem("frmGVS_label53", "S, м2", "S, m2");
            AddCommonItem("frmGVS_label26", "ккал/(м2чС)", "kcal/h*m2*C");
            AddCommonItem("frmGVS_label17", "ккал/(м2чС)", "kcal/h*m2*C");
            AddCommonItem("frmGVS_label18", "ккал/(м2чС)", "kcal/h*m2*C");
            // Fouling factor unit repeated for three labels.
            AddCommonItem("frmGVS_label49", "м2К/МВт", "m2К/MWt");
            AddCommonItem("frmGVS_label30", "м2К/МВт", "m2К/MWt");
            AddCommonItem("frmGVS_label50", "м2К/МВт", "m2К/MWt");
            AddCommonItem("frmGVS_label28", "м/с", "m/s");
            AddCommonItem("frmGVS_label10", "м/с", "m/s");
            AddCommonItem("frmGVS_label12", "м/с", "m/s");
        }

        /// <summary>
        /// Keys for the steam condensation form.
        /// </summary>
        private void CreateAirForm()
        {
            // Window title.
            AddCommonItem("AirForm_caption", "Стандартный расчет (конденсация)", "Steam condensation calculation");
            AddCommonItem("AirForm_label1", "Опросный лист для расчета теплообменника", "The source date for calculation");
            AddCommonItem("AirForm_textBox2", "Мощность", "Heat load");
            AddCommonItem("AirForm_textBox1", "Расчетная температура", "Design temperature");
            AddCommonItem("AirForm_textBox10", "Расчетное давление", "Design pressure");
            AddCommonItem("AirForm_textBox14", "Прокладка (для разборных ПТО)", "Gasket material");
            AddCommonItem("AirForm_textBox13", "атм.", "atm");
            AddCommonItem("AirForm_textBox17", "Материал пластин", "Plate material");
            AddCommonItem("AirForm_textBox18", "Толщина пластины", "Plate thickness");
            AddCommonItem("AirForm_Авто", "Авто", "Auto");
            AddCommonItem("AirForm_textBox19", "мм", "mm");
            AddCommonItem("AirForm_Запас поверхности на загрязнение", "Запас поверхности на загрязнение", "Surface margin");
            AddCommonItem("AirForm_Фактор загрязнения", "Фактор загрязнения", "Fouling factor");
            AddCommonItem("AirForm_label2", "Гор.", "Hot");
            AddCommonItem("AirForm_label3", "Хол.", "Cold");
            AddCommonItem("AirForm_textBox8", "Тип среды", "Fluid");
            AddCommonItem("AirForm_pressureLabelTextBox", "Давл. газа на входе в ПТО", "Gas pressure at inlet");
            AddCommonItem("AirForm_pressureUnitLabelTextBox", "бар", "bar");
            // The same abbreviation as Form1_btnRestore.
            AddCommonItem("AirForm_btnRestore", "ТБ", "HB");
            AddCommonItem("AirForm_textBox3", "Массовый расход", "Mass flow rate");
            AddCommonItem("AirForm_textBox6", "Температура среды на входе в ПТО", "Inlet temperature");
            AddCommonItem("AirForm_textBox16", "Давление пара на входе (абс.)", "Steam pressure at inlet (abs.)");
            // Units keyed by the Russian unit name.
            AddCommonItem("AirForm_ата", "ата", "ata");
            AddCommonItem("AirForm_бар", "бар", "bar");
            AddCommonItem("AirForm_textBox11", "Температура среды на выходе из ПТО", "Outlet temperature");
            AddCommonItem("AirForm_textBox12", "Допускаемые потери давления в ПТО", "Pressure drop");
            AddCommonItem("AirForm_textBox21", "Тип ответных фланцев", "Counter flanges type");
            AddCommonItem("AirForm_textBox9", "Тип теплообменника", "Type of heat exchanger");
            AddCommonItem("AirForm_checkIn", "Вход насыщенного пара", "Input saturated steam");
            AddCommonItem("AirForm_checkOut", "Выход насыщенного пара", "Output saturated steam");
            // label5 and label6 have the same text for two separate controls.
            AddCommonItem("AirForm_label5", "Сухость пара", "Dryness steam");
            AddCommonItem("AirForm_label6", "Сухость пара", "Dryness steam");
            AddCommonItem("AirForm_chbOnePheManyDy", "Расчитать ПТО с несколькими Ду", "Calculate HEX with multiple diameteres");
            AddCommonItem("AirForm_checkBox1", "Автоматический режим", "Auto mode");
            AddCommonItem("AirForm_checkBox2", "Включить в стоимость ответные фланцы", "Include counter flanges");
            AddCommonItem("AirForm_btnSearch", "Подобрать теплообменник", "Calculate");
            // Status text while solutions are being searched.
            AddCommonItem("AirForm_label7", "Идет поиск решений", "Search solutions");
            // Counter prefix. The caller appends the count.
            AddCommonItem("AirForm_lblSolutionCounter", "Найдено решений:", "Find solution:");
        }

        /// <summary>
        /// Keys for the loading window.
        /// </summary>
        private void CreateFormLoad()
        {
            // Window title.
            AddCommonItem("FormLoad_caption", "Загрузка", "Loading");
            AddCommonItem("FormLoad_labelLoad", "Идет расчет. Пожалуйста подождите.", "Calculating, please wait.");
        }

        /// <summary>
        /// Keys are "toolTip1_" plus the Russian tip text. Translate("toolTip1", text) maps a
        /// Russian tip to English and leaves other tips unchanged. All three building branches call
        /// this method.
        /// </summary>
        private void CreateToolTip()
        {
            // The key suffix equals the Russian value.
            AddCommonItem("toolTip1_Самый дешевый вариант", "Самый дешевый вариант", "Cheapest option");
            AddCommonItem("toolTip1_Копировать в буфер", "Копировать в буфер", "Copy to buffer");
            AddCommonItem("toolTip1_Печать и экспорт", "Печать и экспорт", "Print and export");
            AddCommonItem("toolTip1_Редактировать параметры среды", "Редактировать параметры среды", "Edit fluid parameters");
            AddCommonItem("toolTip1_Удалить среду", "Удалить среду", "Delete fluid");
            AddCommonItem("toolTip1_Добавить среду", "Добавить среду", "Add fluid");
        }

        /// <summary>
        /// message_ keys are "message_" plus the Russian text, including any leading or trailing
        /// spaces. Callers pass the exact Russian string as the postfix, e.g. Translate("message",
        /// "Решений не найдено") gives "There are no solutions" in English.
        /// </summary>
        private void CreateMessage()
        {
            // The Esc hint is part of the text in both languages.
            AddCommonItem("message_Остановить поиск (Esc)", "Остановить поиск (Esc)", "Stop search (Esc)");
            AddCommonItem("message_Очистить поля ввода", "Очистить поля ввода", "Clear source data");
            AddCommonItem("message_Расчет теплового баланса", "Расчет теплового баланса", "Heat balance calculation");
            // The key ends with ": " and so does the Russian value. A caller appends the count.
            AddCommonItem("message_Найдено решений: ", "Найдено решений: ", "Quantity of solutions:");
            AddCommonItem("message_Подобрать теплообменник", "Подобрать теплообменник", "Select heat exchanger");
            // A yes/no question text. The buttons come from elsewhere.
            AddCommonItem("message_Файл с данным именем уже существует, перезаписать данные?", "Файл с данным именем уже существует, перезаписать данные?", "File with this name already exists, overwrite data?");
            AddCommonItem("message_Давление пара задано не корректно", "Давление пара задано не корректно", "Pressure of steam set incorrectly");
            AddCommonItem("message_Решений не найдено", "Решений не найдено", "There are no solutions");
            AddCommonItem("message_Давление пара на входе превышает расчетное", "Давление пара на входе превышает расчетное", "Inlet steam pressure higher than calculated");
            AddCommonItem("message_Сухость пара задана не корректно", "Сухость пара задана не корректно", "Dryness of steam set incorrectly");
            AddCommonItem("message_Данных по горячему контуру недостаточно", "Данных по горячему контуру недостаточно", "Data on hot circuit is not enough");
            AddCommonItem("message_Данных по холодному контуру недостаточно", "Данных по холодному контуру недостаточно", "Data on cold circuit is not enough");
            AddCommonItem("message_Данные по горячему контуру не удовлетворяют уравнению теплового баланса", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса", "Data on hot circuit not satisfy heat balance equation");
            AddCommonItem("message_Данные по холодному контуру не удовлетворяют уравнению теплового баланса", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса", "Data on cold circuit not satisfy heat balance equation");
            AddCommonItem("message_Введено недостаточное количество данных", "Введено недостаточное количество данных", "Not enough data entered");
            AddCommonItem("message_Тепловая мощность задана не корректно", "Тепловая мощность задана не корректно", "Heat load set incorrectly");
            AddCommonItem("message_Расход по горячей стороне задан не корректно", "Расход по горячей стороне задан не корректно", "Flow rate on hot side set incorrectly");
            AddCommonItem("message_Расход по холодной стороне задан не корректно", "Расход по холодной стороне задан не корректно", "Flow rate on cold side set incorrectly");
            AddCommonItem("message_Максимальная температура превышена", "Максимальная температура превышена", "Maximum temperature is exceeded");
            AddCommonItem("message_Температурный режим задан не корректно", "Температурный режим задан не корректно", "Temperature range set incorrectly");
            AddCommonItem("message_Уравнение теплового баланса нарушено", "Уравнение теплового баланса нарушено", "Heat balance equation is broken");
            AddCommonItem("message_Данные относящиеся к тепловому балансу заданы не корректно", "Данные относящиеся к тепловому балансу заданы не корректно", "Data related to heat balance are incorrect");
            AddCommonItem("message_Невозможно произвести подбор теплообменника", "Невозможно произвести подбор теплообменника", "Unable to calculate heat exchanger");
            AddCommonItem("message_Экспортировать решение в БД?", "Экспортировать решение в БД?", "Export solution to database?");
            AddCommonItem("message_Отчет успешно сохранен", "Отчет успешно сохранен", "Report saved successfully");
            // Trailing space in the key and the value, ready for a number to follow.
            AddCommonItem("message_Максимальное кол-во пластин: ", "Максимальное кол-во пластин: ", "Maximum number of plates: ");
            // The key "message_ мм" keeps the leading space. Translate("message", " мм") finds it.
            // Translate("message", "мм") does not and returns "мм" unchanged.
            AddCommonItem("message_ мм", " мм", " mm");
            AddCommonItem("message_Расчет №: ", "Расчет №: ", "Calculation №: ");
            // Trailing space so a version number can follow.
            AddCommonItem("message_версия ", "версия ", "version ");
            AddCommonItem("message_кг", "кг", "kg");
            // The key ends with ": ". The fluid name is appended after it.
            AddCommonItem("message_Вы действительно хотите удалить среду: ", "Вы действительно хотите удалить среду: ", "Are you sure you want delete fluid: ");
            AddCommonItem("message_Удаление пользовательской среды", "Удаление пользовательской среды", "Deleting user fluid");
            AddCommonItem("message_Чтобы удалить среду закройте все другие окна программы", "Чтобы удалить среду закройте все другие окна программы", "Close all other windows before deleting fluid");
            AddCommonItem("message_Чтобы редактировать параметры среды закройте все другие окна программы", "Чтобы редактировать параметры среды закройте все другие окна программы", "Close all other windows before editing parameters of fluid");
            AddCommonItem("message_Входные данные не корректны", "Входные данные не корректны", "Source data is incorrect");
            AddCommonItem("message_Среда с таким названием уже существует", "Среда с таким названием уже существует", "Fluid with such name is already exist");
            AddCommonItem("message_Название среды должно состоять как минимум из 2-х символов", "Название среды должно состоять как минимум из 2-х символов", "Name of fluid must be at least 2 characters long");
            AddCommonItem("message_По запросу", "По запросу", "On request");
            // Labels for the input types of fluid properties.
            AddCommonItem("message_Коэффициенты полинома", "Коэффициенты полинома", "Polynomial coefficient");
            AddCommonItem("message_Набор точек (Полиномиальная зависимость)", "Набор точек (Полиномиальная зависимость)", "Points set (polynomial function)");
            AddCommonItem("message_Набор точек (Линейный тренд)", "Набор точек (Линейный тренд)", "Points set (linear trend)");
            AddCommonItem("message_Набор точек (Гиперболический тренд)", "Набор точек (Гиперболический тренд)", "Points set (hyperbolic trend)");
            AddCommonItem("message_Набор точек (Ломаная)", "Набор точек (Ломаная)", "Points set (polygonal chain)");
            AddCommonItem("message_Набор точек (Квадратичный сплайн)", "Набор точек (Квадратичный сплайн)", "Points set (quadratic spline)");
            AddCommonItem("message_Отсутствует интернет соединение", "Отсутствует интернет соединение", "Missing internet connection");
            AddCommonItem("message_Чертежи по данному типоразмеру в стадии разработки", "Чертежи по данному типоразмеру в стадии разработки", "Drawings of this heat exchanger in the development stage");
            // Generic error caption.
            AddCommonItem("message_Ошибка", "Ошибка", "Error");
        }

        /// <summary>
        /// err_ keys work the same way as message_ ones. Several are fragments to be joined, e.g.
        /// Translate("err", "Температурный интервал для среды: ") + name + Translate("err", " лежит
        /// в пределах от ") + min + Translate("err", " до ") + max + Translate("err", " градусов.
        /// Невозможно произвести подбор ПТО.").
        /// </summary>
        private void CreateError()
        {
            // The key suffix equals the Russian value.
            AddCommonItem("err_Ошибка ввода данных", "Ошибка ввода данных", "Data entry error");
            AddCommonItem("err_Запас поверхности на загрязнение задан не корректно", "Запас поверхности на загрязнение задан не корректно", "Surface margin is incorrect");
            AddCommonItem("err_Фактор загрязнения задан не корректно", "Фактор загрязнения задан не корректно", "Fouling factor is incorrect");
            AddCommonItem("err_Фактический запас задан не корректно", "Фактический запас задан не корректно", "Actual reserve is incorrect");
            AddCommonItem("err_Расчетное давление задано не корректно", "Расчетное давление задано не корректно", "Maximum pressure is incorrect");
            AddCommonItem("err_Процентное содержание задано не корректно", "Процентное содержание задано не корректно", "Concentration of fluid is incorrect");
            AddCommonItem("err_Потери давления по холодной стороне заданы не корректно", "Потери давления по холодной стороне заданы не корректно", "Pressure drop on the cold side set incorrect");
            AddCommonItem("err_Потери давления по горячей стороне заданы не корректно", "Потери давления по горячей стороне заданы не корректно", "Pressure drop on the hot side set incorrect");
            // Ends with a space, so a lower bound can follow, then the " до " fragment.
            AddCommonItem("err_Запас поверхности на загрязнение должен находиться в пределах от ", "Запас поверхности на загрязнение должен находиться в пределах от ", "Surface margin should be in range ");
            // Both values have spaces around the word, so it can sit between two numbers.
            AddCommonItem("err_ до ", " до ", " to ");
            AddCommonItem("err_Запас поверхности задан не корректно", "Запас поверхности задан не корректно", "Surface margin is incorrect");
            AddCommonItem("err_Запас поверхности должен быть не меньше чем ", "Запас поверхности должен быть не меньше чем ", "Surface margin must be higher than ");
            // Start of a two-part message. The fluid name goes between this and " заданы не
            // корректно".
            AddCommonItem("err_Физические свойства среды ", "Физические свойства среды ", "Physical properties of fluid ");
            // The leading space is part of the key.
            AddCommonItem("err_ заданы не корректно", " заданы не корректно", " is incorrect");
            // The first fragment of the temperature range message.
            AddCommonItem("err_Температурный интервал для среды: ", "Температурный интервал для среды: ", "Temperature range for fluid: ");
            AddCommonItem("err_ лежит в пределах от ", " лежит в пределах от ", " is in interval of ");
            AddCommonItem("err_ градусов. Невозможно произвести подбор ПТО.", " градусов. Невозможно произвести подбор ПТО.", " degrees. Unable to calculate HEX.");
            AddCommonItem("err_Данные по температурам не корректны", "Данные по температурам не корректны", "Temperature data is incorrect");
            AddCommonItem("err_Температура выхода по холодной стороне задана не корректно", "Температура выхода по холодной стороне задана не корректно", "Outler temperature of cold side is incorrect");
            AddCommonItem("err_Температура выхода по горячей стороне задана не корректно", "Температура выхода по горячей стороне задана не корректно", "Outlet temperature of hot side is incorrect");
            AddCommonItem("err_Температура входа по горячей стороне задана не корректно", "Температура входа по горячей стороне задана не корректно", "Inlet temperature of hot side is incorrect");
            AddCommonItem("err_Температура входа по холодной стороне задана не корректно", "Температура входа по холодной стороне задана не корректно", "Inlet temperature of cold side is incorrect");
            AddCommonItem("err_Температура входа по горячей стороне должна быть не более ", "Температура входа по горячей стороне должна быть не более ", "Inlet temperature of hot side must be lower than ");
            AddCommonItem("err_Температура входа по холодной стороне должна быть не менее ", "Температура входа по холодной стороне должна быть не менее ", "Inlet temperature of cold side must be higher than ");
            AddCommonItem("err_Невозможно свести баланс, данные по температурам не корректны", "Невозможно свести баланс, данные по температурам не корректны", "Unable to complete temperature balance, temperatures are invalid");
            AddCommonItem("err_Массовый расход по горячей стороне задан не корректно", "Массовый расход по горячей стороне задан не корректно", "Mass flow rate of hot side is incorrect");
            AddCommonItem("err_Массовый расход по холодной стороне задан не корректно", "Массовый расход по холодной стороне задан не корректно", "Mass flow rate of cold side is incorrect");
            AddCommonItem("err_Входные температуры заданы не корректно", "Входные температуры заданы не корректно", "Inlet temperatures are incorrect");
            AddCommonItem("err_Невозможно произвести поверочный расчет с этими данными", "Невозможно произвести поверочный расчет с этими данными", "Unable to make perfomance calculation with these source data");
            // A long single message. The key is the full Russian sentence, so the postfix must
            // match it exactly.
            AddCommonItem("err_Данный расчет не может быть сохранен, так как разница входящих температур для паянных ПТО не должна превышать 100 градусов.", "Данный расчет не может быть сохранен, так как разница входящих температур для паянных ПТО не должна превышать 100 градусов.", "This calculation can't be saved, because the maximum difference in inlet temperatures for brazed heat exchanger must be lower than 100 degrees.");
            AddCommonItem("err_Расчет не готов", "Расчет не готов", "Calculation not ready");
            AddCommonItem("err_Разбиение мощности по ступеням задано не корректно", "Разбиение мощности по ступеням задано не корректно", "Split of heat load by stages is incorrect");
            // Opening fragment. It is closed by " задана не корректно" after a name.
            AddCommonItem("err_Температура ", "Температура ", "Temperature ");
            AddCommonItem("err_ задана не корректно", " задана не корректно", " is incorrect");
            // The English value has no trailing space, unlike the Russian one.
            AddCommonItem("err_Расход ", "Расход ", "Fluid flow");
            AddCommonItem("err_ задан не корректно", " задан не корректно", " is incorrect");
            AddCommonItem("err_Температура циркуляционной воды задана не корректно", "Температура циркуляционной воды задана не корректно", "Temperatue of DHW circulation is incorrect");
            AddCommonItem("err_Потери давления по горячей стороне для ступени 1 заданы не корректно", "Потери давления по горячей стороне для ступени 1 заданы не корректно", "Pressure drop of hot side for stage 1 is incorrect");
            AddCommonItem("err_Потери давления по горячей стороне для ступени 2 заданы не корректно", "Потери давления по горячей стороне для ступени 2 заданы не корректно", "Pressure drop of hot side for stage 2 is incorrect");
            AddCommonItem("err_Потери давления по холодной стороне для ступени 1 заданы не корректно", "Потери давления по холодной стороне для ступени 1 заданы не корректно", "Pressure drop of cold side for stage 1 is incorrect");
            AddCommonItem("err_Потери давления по холодной стороне для ступени 2 заданы не корректно", "Потери давления по холодной стороне для ступени 2 заданы не корректно", "Pressure drop of cold side for stage 2 is incorrect");
            // The limit 200 is part of the text in both languages.
            AddCommonItem("err_Температура входа по горячей стороне превосходит 200", "Температура входа по горячей стороне превосходит 200", "Inlet temperature higher than 200");
            // The range 1 to 25 atm is written in the text. It does not come from a constant.
            AddCommonItem("err_Расчетное давление должно находиться в пределах от 1 до 25 атм.", "Расчетное давление должно находиться в пределах от 1 до 25 атм.", "Working pressure should be in the range from 1 to 25 atm");
            AddCommonItem("err_Выберите хотя бы одну схему для расчета", "Выберите хотя бы одну схему для расчета", "Select at least one scheme to make calculation");
            AddCommonItem("err_Мощность задана не корректно", "Мощность задана не корректно", "Heat load is incorrect");
            AddCommonItem("err_Температуры по горячей стороне заданы не корректно", "Температуры по горячей стороне заданы не корректно", "Temperature by hot side is incorrect");
            AddCommonItem("err_Температуры по холодной стороне заданы не корректно", "Температуры по холодной стороне заданы не корректно", "Temperature by cold side is incorrect");
            // The range 0 to 1 is written in the text.
            AddCommonItem("err_Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно", "Нужно обеспечить значение сухости входного пара в диапазоне от 0 до 1 включительно", "Dryness of input steam must be in range from 0 to 1");
            AddCommonItem("err_При данном давлении пара, температура конденсации выше температуры входа", "При данном давлении пара, температура конденсации выше температуры входа", "At this steam pressure, temperature of condensation is higher than input temperature");
            AddCommonItem("err_Температура воды на входе по горячему контуру должна быть больше, чем по холодному", "Температура воды на входе по горячему контуру должна быть больше, чем по холодному", "Inlet temperature by hot side must be higher than temperature by cold side");
            AddCommonItem("err_Сухость входного пара задана не корректно", "Сухость входного пара задана не корректно", "Dryness of inlet steam is incorrect");
            AddCommonItem("err_Сухость выходного пара задана не корректно", "Сухость выходного пара задана не корректно", "Dryness of outlet steam is incorrect");
            AddCommonItem("err_Запас задан не корректно", "Запас задан не корректно", "Surface margin is incorrect");
            AddCommonItem("err_Давление насыщенного пара задано не корректно", "Давление насыщенного пара задано не корректно", "Inlet steam pressure is incorrect");
            AddCommonItem("err_Давление газа задано не корректно", "Давление газа задано не корректно", "Gas pressure is incorrect");
            AddCommonItem("err_Температура воды на входе по холодному контуру задана не корректно", "Температура воды на входе по холодному контуру задана не корректно", "Inlet temperature of cold side is incorrect");
            AddCommonItem("err_Температура воды на входе по горячему контуру задана не корректно", "Температура воды на входе по горячему контуру задана не корректно", "Inlet temperature of hot side is incorrect");
            AddCommonItem("err_Расход по холодному контуру задан не корректно", "Расход по холодному контуру задан не корректно", "Fluid flow by cold side is incorrect");
            AddCommonItem("err_Расход по горячему контуру задан не корректно", "Расход по горячему контуру задан не корректно", "Fluid flow by hot side is incorrect");
            AddCommonItem("err_Невозможно произвести расчет с этими данными", "Невозможно произвести расчет с этими данными", "Calculation with these input data is impossible");
            AddCommonItem("err_Невозможно сохранить этот расчет", "Невозможно сохранить этот расчет", "Can't save this calculation");
            AddCommonItem("err_Имя клиента задано некорректно", "Имя клиента задано некорректно", "Client name is incorrect");
            AddCommonItem("err_Название объекта задано некорректно", "Название объекта задано некорректно", "Object name is incorrect");
            AddCommonItem("err_Название отчета задано некорректно", "Название отчета задано некорректно", "Report title is incorrect");
            AddCommonItem("err_Имя файла задано некорректно", "Имя файла задано некорректно", "File name is incorrect");
            AddCommonItem("err_Имя автора задано некорректно", "Имя автора задано некорректно", "Author's name is incorrect");
            AddCommonItem("err_Температура T1 задана некорректно", "Температура T1 задана некорректно", "Temperature T1 is incorrect");
            AddCommonItem("err_Расход G1 задан некорректно.", "Расход G1 задан некорректно.", "Fluid flow G1 is incorrect");
            AddCommonItem("err_Температура Tco задана некорректно.", "Температура Tco задана некорректно.", "Temperature Tco is incorrect");
            AddCommonItem("err_Расход Gco задан некорректно.", "Расход Gco задан некорректно.", "Fluid flow Gco is incorrect");
            AddCommonItem("err_Температура B1 задана некорректно.", "Температура B1 задана некорректно.", "Temperature B1 is incorrect");
            AddCommonItem("err_Расход Ggvs задан некорректно.", "Расход Ggvs задан некорректно.", "Fluid flow Ggvs is incorrect");
            AddCommonItem("err_Запас 2-ой ступени задан некорректно.", "Запас 2-ой ступени задан некорректно.", "Surface margin by 2-nd stage is incorrect");
            AddCommonItem("err_Запас 1-ой ступени задан некорректно.", "Запас 1-ой ступени задан некорректно.", "Surface margin by 1-nd stage is incorrect");
            AddCommonItem("err_Т1 должна быть больше чем B1.", "Т1 должна быть больше чем B1.", "Temperature T1 must be higher than temperature B1");
            AddCommonItem("err_Единицы измерения мощности заданы не корректно", "Единицы измерения мощности заданы не корректно", "Heat load measurement is incorrect");
            AddCommonItem("err_Единицы измерения расхода заданы не корректно", "Единицы измерения расхода заданы не корректно", "Flow rate measurement is incorrect");
            AddCommonItem("err_Единицы измерения давления заданы не корректно", "Единицы измерения давления заданы не корректно", "Pressure measurement is incorrect");
            AddCommonItem("err_Материал пластин задан не корректно", "Материал пластин задан не корректно", "Plate material is incorrect");
            AddCommonItem("err_Материал прокладок задан не корректно", "Материал прокладок задан не корректно", "Gasket material is incorrect");
            AddCommonItem("err_Количество пластин для данного ПТО задано не корректно", "Количество пластин для данного ПТО задано не корректно", "Number of plates for the heat exchanger is incorrect");
            AddCommonItem("err_Индекс ПТО задан не корректно", "Индекс ПТО задан не корректно", "HEX index is incorrect");
            AddCommonItem("err_Индекс типа пластин задан не корректно", "Индекс типа пластин задан не корректно", "Plates type index is incorrect");
            AddCommonItem("err_Компоновка каналов задана не корректно", "Компоновка каналов задана не корректно", "HEX arrangement is incorrect");
            AddCommonItem("err_Максимальная температура задана не корректно", "Максимальная температура задана не корректно", "Maximum temperature is incorrect");
            AddCommonItem("err_Процентное отношение задано некорректно", "Процентное отношение задано некорректно", "Percentage is incorrect");
            AddCommonItem("err_Индекс толщины пластины задан не корректно", "Индекс толщины пластины задан не корректно", "Plate thickness index is incorrect");
            AddCommonItem("err_Индекс среды по горячей стороне задан не корректно", "Индекс среды по горячей стороне задан не корректно", "Fluid index of hot side is incorrect");
            AddCommonItem("err_Индекс среды по холодной стороне задан не корректно", "Индекс среды по холодной стороне задан не корректно", "Fluid index of cold side is incorrect");
            AddCommonItem("err_Процентное содержание по горячей стороне задано не корректно", "Процентное содержание по горячей стороне задано не корректно", "Fluid concentration of hot side is incorrect");
            AddCommonItem("err_Процентное содержание по холодной стороне задано не корректно", "Процентное содержание по холодной стороне задано не корректно", "Fluid concentration of cold side is incorrect");
            AddCommonItem("err_Максимальная температура не соответствует требованиям материала прокладок", "Максимальная температура не соответствует требованиям материала прокладок", "Maximum temperature does not meet the gasket material requirements");
            AddCommonItem("err_Среда по горячей стороне не выбрана", "Среда по горячей стороне не выбрана", "Hot medium is not selected");
            AddCommonItem("err_Среда по холодной стороне не выбрана", "Среда по холодной стороне не выбрана", "Cold medium is not selected");
            // Localized forms of firstStep and secondStep. Those properties always return the
            // Russian string.
            AddCommonItem("err_Ступень 1: ", "Ступень 1: ", "Stage 1: ");
            AddCommonItem("err_Ступень 2: ", "Ступень 2: ", "Stage 2: ");
            // Headers for grouped error lists.
            AddCommonItem("err_Ошибки в входных данных:", "Ошибки в входных данных:", "Errors in the input data:");
            AddCommonItem("err_Ошибки при расчете:", "Ошибки при расчете:", "Calculation errors:");
        }

        /// <summary>
        /// Keys for the two-section cooler form, plus the message_ and err_ texts it uses.
        /// </summary>
        private void CreateFormTwoSectionCooler()
        {
            // Window title.
            AddCommonItem("FormTwoSectionCooler_caption", "Расчет двухсекционного охладителя", "Calculation of two-section cooler");
            AddCommonItem("FormTwoSectionCooler_groupBoxHeatTransferScheme", "Схема теплопередачи", "Heat transfer scheme");
            // Section labels. The short forms come later under labelSection1 and labelSection2.
            AddCommonItem("FormTwoSectionCooler_labelStage1", "секция 1", "section 1");
            AddCommonItem("FormTwoSectionCooler_labelStage2", "секция 2", "section 2");
            AddCommonItem("FormTwoSectionCooler_labelQ1", "Запас пов-ти", "Surface margin");
            AddCommonItem("FormTwoSectionCooler_labelQ2", "Запас пов-ти", "Surface margin");
            AddCommonItem("FormTwoSectionCooler_groupBoxCalculationScheme", "Схема расчета", "Calculation scheme");
            AddCommonItem("FormTwoSectionCooler_radioButtonSeparateSections", "Раздельные секции", "Separate sections");
            AddCommonItem("FormTwoSectionCooler_checkBoxSameSections", "Одинаковые ПТО", "Same sections");
            AddCommonItem("FormTwoSectionCooler_radioButtonMonoblock", "Моноблок", "Monoblock");
            AddCommonItem("FormTwoSectionCooler_labelSection1", "Секц. 1", "Sect. 1");
            AddCommonItem("FormTwoSectionCooler_labelSection2", "Секц. 2", "Sect. 2");
            AddCommonItem("FormTwoSectionCooler_groupBoxCalcParameters", "Параметры расчета", "Calculation parameters");
            AddCommonItem("FormTwoSectionCooler_labelP", "Расчетное давление", "Calculation pressure");
            AddCommonItem("FormTwoSectionCooler_labelPMeas", "атм", "atm");
            AddCommonItem("FormTwoSectionCooler_checkBoxFlanges", "Включить в стоимость ответные фланцы", "Include counter flanges");
            AddCommonItem("FormTwoSectionCooler_textBoxLabelPlateThickness", "Толщина пластины", "Plate thickness");
            AddCommonItem("FormTwoSectionCooler_Авто", "Авто", "Auto");
            AddCommonItem("FormTwoSectionCooler_labelmm", "мм", "mm");
            AddCommonItem("FormTwoSectionCooler_labelHex", "ПТО", "Heat exchanger");
            AddCommonItem("FormTwoSectionCooler_buttonCalculate", "Подобрать", "Calculate");
            AddCommonItem("FormTwoSectionCooler_checkBoxAnimation", "Анимация", "Animation");
            AddCommonItem("FormTwoSectionCooler_labelError", "Ошибка ввода данных!", "Input error!");
            // A joining word with spaces on both sides, e.g. for two alternatives.
            AddCommonItem("message_ или ", " или ", " or ");
            // These err_ keys say "секции" where the CreateError ones say "ступени", so the two
            // sets do not clash.
            AddCommonItem("err_Потери давления по горячей стороне для секции 1 заданы не корректно", "Потери давления по горячей стороне для секции 1 заданы не корректно", "Pressure drop of hot side for section 1 is incorrect");
            AddCommonItem("err_Потери давления по горячей стороне для секции 2 заданы не корректно", "Потери давления по горячей стороне для секции 2 заданы не корректно", "Pressure drop of hot side for section 2 is incorrect");
            AddCommonItem("err_Потери давления по холодной стороне для секции 1 заданы не корректно", "Потери давления по холодной стороне для секции 1 заданы не корректно", "Pressure drop of cold side for section 1 is incorrect");
            AddCommonItem("err_Потери давления по холодной стороне для секции 2 заданы не корректно", "Потери давления по холодной стороне для секции 2 заданы не корректно", "Pressure drop of cold side for section 2 is incorrect");
        }

        /// <summary>
        /// Method name as written. It adds three frmGVS2notify_ keys.
        /// </summary>
        private void CrearefrmGVS2notify()
        {
            // Header for the list of actions that follows.
            AddCommonItem("frmGVS2notify_label1", "Список действий, которые программа может предпринять, чтобы найти более дешевые варианты:", "The list of actions that the program can take to undertake cheaper variants:");
            // The numbers 70, 65 and 20% are part of the text in both languages.
            AddCommonItem("frmGVS2notify_label2", "1) В случае если, T1=70, а T3=65, программа увеличит расход греющего теплоносителя G1 на 20%.", "1) In case, T1 = 70, and T3 = 65, the program will increase the expense of heating fluid G1 to the 20%.");
            AddCommonItem("frmGVS2notify_label3", "2) Если в схеме присутствует циркуляция, то расход G1 будет приравнен к расходу G3.", "2) If at the scheme there is a circulation, the expense of G1 will be equated to G3 expense.");
        }

        /// <summary>
        /// Keys are grouped by control or class prefix. The six *_label18 and *_label1 pairs have
        /// the same texts under different prefixes, so each selector translates with its own name
        /// as the prefix.
        /// </summary>
        private void CreateControl()
        {
            // The key starts with "m_ctrlQPanel", so the matching prefix is "m_ctrlQPanel".
            AddCommonItem("m_ctrlQPanel_label1", "Разбиение нагрузки", "Heat load split");
            AddCommonItem("QPanel_Оптимально для разд. ступ.", "Оптимально для разд. ступ.", "Optimal for 2-stages");
            AddCommonItem("QPanel_Оптимально для моноблока", "Оптимально для моноблока", "Optimal for monoblock");
            AddCommonItem("QPanel_Вручную", "Вручную", "Manually");
            // Colour scheme names. The key suffix is the Russian name.
            AddCommonItem("PresetManager_Стандартная", "Стандартная", "Standard");
            AddCommonItem("PresetManager_Стандартная (градиент)", "Стандартная (градиент)", "Standard (gradient)");
            AddCommonItem("PresetManager_Вишня", "Вишня", "Cherry");
            AddCommonItem("PresetManager_Вишня (градиент)", "Вишня (градиент)", "Cherry (gradient)");
            AddCommonItem("PresetManager_Оливково-зеленая", "Оливково-зеленая", "Olive green");
            AddCommonItem("PresetManager_Оливково-зеленая (градиент)", "Оливково-зеленая (градиент)", "Olive green (gradient)");
            AddCommonItem("PresetManager_Бежевая", "Бежевая", "Beige");
            AddCommonItem("PresetManager_Бежевая (градиент)", "Бежевая (градиент)", "Beige (gradient)");
            AddCommonItem("PresetManager_Черника", "Черника", "Blueberry");
            AddCommonItem("PresetManager_Черника (градиент)", "Черника (градиент)", "Blueberry (gradient)");
            AddCommonItem("PresetManager_Ирис", "Ирис", "Iris");
            AddCommonItem("PresetManager_Морская волна", "Морская волна", "Sea wave");
            // The same texts as the m_ prefixed entries below, for a second control name.
            AddCommonItem("OnePtoManyDns_Selecter_label18", "ПТО:", "HEX:");
            AddCommonItem("OnePtoManyDns_Selecter_label1", "Ду", "Dn");
            AddCommonItem("m_onePtoManyDns_Selecter_label18", "ПТО:", "HEX:");
            AddCommonItem("m_onePtoManyDns_Selecter_label1", "Ду", "Dn");
            AddCommonItem("m_OPMD_Selecter_Low_label18", "ПТО:", "HEX:");
            AddCommonItem("m_OPMD_Selecter_Low_label1", "Ду", "Dn");
            AddCommonItem("m_OPMD_Monoblock_label18", "ПТО:", "HEX:");
            AddCommonItem("m_OPMD_Monoblock_label1", "Ду", "Dn");
            AddCommonItem("m_OPMD_Selecter_Step1_label18", "ПТО:", "HEX:");
            AddCommonItem("m_OPMD_Selecter_Step1_label1", "Ду", "Dn");
            AddCommonItem("m_OPMD_Selecter_Step2_label18", "ПТО:", "HEX:");
            AddCommonItem("m_OPMD_Selecter_Step2_label1", "Ду", "Dn");
            // These keys end with a period. The postfix passed to Translate must include it.
            AddCommonItem("PTO_Selecter_Процентное отношение задано некорректно.", "Процентное отношение задано некорректно.", "Percentage is incorrect.");
            AddCommonItem("PTO_Selecter_Расчетное давление задано некорректно.", "Расчетное давление задано некорректно.", "Maximum pressure is incorrect.");
            AddCommonItem("PTO_Selecter_Расчетное давление должно быть больше 0.", "Расчетное давление должно быть больше 0.", "Maximum pressure must be higher than 0.");
            AddCommonItem("PTO_Selecter_Расчетное давление не может превосходить 25 атм.", "Расчетное давление не может превосходить 25 атм.", "Maximum pressure must be lower than 25 atm.");
            AddCommonItem("PTO_Selecter_Количество пластин для данного ПТО задано некорректно.", "Количество пластин для данного ПТО задано некорректно.", "Number of plates for the heat exchanger is incorrect.");
            AddCommonItem("PTO_Selecter_Компоновка каналов для данного ПТО задана некорректно.", "Компоновка каналов для данного ПТО задана некорректно.", "Channel configuration for the heat exchanger is incorrect.");
        }

        /// <summary>
        /// Fluid names keyed both ways. A Russian-keyed entry maps Russian to English, and an
        /// English-keyed entry maps English to Russian. A stored name in either language is then
        /// shown in the other when English is active.
        /// </summary>
        private void CreatePhisicFeature()
        {
            // Russian-keyed block: Translate("PhisicFeatureManager", "Вода") gives "Вода" in
            // Russian and "Water" in English.
            AddCommonItem("PhisicFeatureManager_Воздух", "Воздух", "Air");
            AddCommonItem("PhisicFeatureManager_Вода", "Вода", "Water");
            AddCommonItem("PhisicFeatureManager_Мор. Вода", "Мор. Вода", "Sea water");
            AddCommonItem("PhisicFeatureManager_Молоко", "Молоко", "Milk");
            AddCommonItem("PhisicFeatureManager_Эт. Глик.", "Эт. Глик.", "Et. glyc.");
            AddCommonItem("PhisicFeatureManager_Проп. Глик.", "Проп. Глик.", "Prop. glyc.");
            // The leading space is kept in the key and both values.
            AddCommonItem("PhisicFeatureManager_ ОМТИ", " ОМТИ", " OMTI");
            AddCommonItem("PhisicFeatureManager_Мазут М-100", "Мазут М-100", "Fuel oil M-100");
            AddCommonItem("PhisicFeatureManager_Водяной пар", "Водяной пар", "Water steam");
            AddCommonItem("PhisicFeatureManager_Пиво", "Пиво", "Beer");
            AddCommonItem("PhisicFeatureManager_Вино", "Вино", "Wine");
            AddCommonItem("PhisicFeatureManager_Сусло", "Сусло", "Wort");
            AddCommonItem("PhisicFeatureManager_Раст.масло", "Раст.масло", "Vegetable oil");
            AddCommonItem("PhisicFeatureManager_Метанол", "Метанол", "Metanol");
            AddCommonItem("PhisicFeatureManager_Сливки", "Сливки", "Cream");
            AddCommonItem("PhisicFeatureManager_Сыворотка", "Сыворотка", "Whey");
            AddCommonItem("PhisicFeatureManager_Яйцо", "Яйцо", "Egg");
            AddCommonItem("PhisicFeatureManager_Дизельное топливо", "Дизельное топливо", "Diesel-fuel");
            AddCommonItem("PhisicFeatureManager_Экосол 30", "Экосол 30", "Ecosol 30");
            AddCommonItem("PhisicFeatureManager_Экосол 40", "Экосол 40", "Ecosol 40");
            AddCommonItem("PhisicFeatureManager_Экосол 65", "Экосол 65", "Ecosol 65");
            AddCommonItem("PhisicFeatureManager_Топливо ТС-1", "Топливо ТС-1", "Fuel TS-1");
            AddCommonItem("PhisicFeatureManager_Аква Терма", "Аква Терма", "Aqua Terma");
            AddCommonItem("PhisicFeatureManager_Моторное масло", "Моторное масло", "Engine oil");
            AddCommonItem("PhisicFeatureManager_Турбинное масло", "Турбинное масло", "Turbine oil");
            AddCommonItem("PhisicFeatureManager_Масло ISO", "Масло ISO", "Oil ISO");
            AddCommonItem("PhisicFeatureManager_Этиловый спирт", "Этиловый спирт", "Ethanol");
            // End of the Russian-keyed block.
            AddCommonItem("PhisicFeatureManager_Сахарный раст.", "Сахарный раст.", "Sugar syrup");

            // Reverse entries keyed by the English fluid name. The "Russian" value stays English
            // and the "English" value is Russian, so a name saved in English maps to the other
            // language.
            AddCommonItem("PhisicFeatureManager_Water", "Water", "Вода");
            // English-keyed block: Translate("PhisicFeatureManager", "Water") gives "Water" in
            // Russian and "Вода" in English.
            AddCommonItem("PhisicFeatureManager_Sea water", "Sea water", "Мор. Вода");
            AddCommonItem("PhisicFeatureManager_Milk", "Milk", "Молоко");
            AddCommonItem("PhisicFeatureManager_Et. glyc.", "Et. glyc.", "Эт. Глик.");
            AddCommonItem("PhisicFeatureManager_Prop. glyc.", "Prop. glyc.", "Проп. Глик.");
            // The leading space is kept here too.
            AddCommonItem("PhisicFeatureManager_ OMTI", " OMTI", " ОМТИ");
            AddCommonItem("PhisicFeatureManager_Fuel oil M-100", "Fuel oil M-100", "Мазут М-100");
            AddCommonItem("PhisicFeatureManager_Water steam", "Water steam", "Водяной пар");
            AddCommonItem("PhisicFeatureManager_Beer", "Beer", "Пиво");
            AddCommonItem("PhisicFeatureManager_Wine", "Wine", "Вино");
            AddCommonItem("PhisicFeatureManager_Wort", "Wort", "Сусло");
            AddCommonItem("PhisicFeatureManager_Vegetable oil", "Vegetable oil", "Раст.масло");
            AddCommonItem("PhisicFeatureManager_Metanol", "Metanol", "Метанол");
            AddCommonItem("PhisicFeatureManager_Cream", "Cream", "Сливки");
            AddCommonItem("PhisicFeatureManager_Whey", "Whey", "Сыворотка");
            AddCommonItem("PhisicFeatureManager_Egg", "Egg", "Яйцо");
            AddCommonItem("PhisicFeatureManager_Diesel-fuel", "Diesel-fuel", "Дизельное топливо");
            AddCommonItem("PhisicFeatureManager_Ecosol 30", "Ecosol 30", "Экосол 30");
            AddCommonItem("PhisicFeatureManager_Ecosol 40", "Ecosol 40", "Экосол 40");
            AddCommonItem("PhisicFeatureManager_Ecosol 65", "Ecosol 65", "Экосол 65");
            AddCommonItem("PhisicFeatureManager_Fuel TS-1", "Fuel TS-1", "Топливо ТС-1");
            AddCommonItem("PhisicFeatureManager_Aqua Terma", "Aqua Terma", "Аква Терма");
            AddCommonItem("PhisicFeatureManager_Engine oil", "Engine oil", "Моторное масло");
            AddCommonItem("PhisicFeatureManager_Turbine oil", "Turbine oil", "Турбинное масло");
            AddCommonItem("PhisicFeatureManager_Oil ISO", "Oil ISO", "Масло ISO");
            AddCommonItem("PhisicFeatureManager_Ethanol", "Ethanol", "Этиловый спирт");
            // Last reverse entry. "Air" has no English-keyed entry, so
            // Translate("PhisicFeatureManager", "Air") returns "Air" in both languages.
            AddCommonItem("PhisicFeatureManager_Sugar syrup", "Sugar syrup", "Сахарный раст.");
        }

        /// <summary>
        /// Unit, preset and status keys for calculation utilities.
        /// </summary>
        private void CreateUtility()
        {
            // Keys for three application areas.
            AddCommonItem("AimManager_Теплоснабжение", "Теплоснабжение", "District heating");
            AddCommonItem("AimManager_Холодоснабжение", "Холодоснабжение", "Refrigeration");
            AddCommonItem("AimManager_Технология", "Технология", "Technology");
            // The same texts as the flange_ keys in CreateForm9, under a different prefix.
            AddCommonItem("FlangeAssortment_Черные", "Черные", "Black");
            AddCommonItem("FlangeAssortment_Нержавеющие", "Нержавеющие", "Stainless");
            // The QMeasure, GMeasure, RMeasure and SPMeasure prefixes group heat load, flow,
            // pressure and steam pressure units. The same unit can appear under two prefixes, e.g.
            // "бар" under RMeasure and SPMeasure, each as a separate key.
            AddCommonItem("QMeasure_кВт", "кВт", "kW");
            AddCommonItem("QMeasure_МВт", "МВт", "MW");
            AddCommonItem("QMeasure_ккал/ч", "ккал/ч", "kcal/h");
            AddCommonItem("QMeasure_Гкал/ч", "Гкал/ч", "Gcal/h");
            AddCommonItem("GMeasure_кг/с", "кг/с", "kg/s");
            AddCommonItem("GMeasure_т/ч", "т/ч", "t/h");
            AddCommonItem("GMeasure_кг/ч", "кг/ч", "kg/h");
            AddCommonItem("GMeasure_м3/ч", "м3/ч", "m3/h");
            AddCommonItem("KitConstant_Жидкость", "Жидкость", "Liquid");
            AddCommonItem("KitConstant_Газ", "Газ", "Gas");
            // Fouling factor unit.
            AddCommonItem("KitConstant_м2К/МВт", "м2К/МВт", "m2K/MW");
            AddCommonItem("KitConstant_Плотность", "Плотность", "Density");
            AddCommonItem("KitConstant_Удельная теплоемкость", "Удельная теплоемкость", "Specific heat capacity");
            AddCommonItem("KitConstant_Теплопроводность", "Теплопроводность", "Thermal conduction");
            AddCommonItem("KitConstant_Динамическая вязкость", "Динамическая вязкость", "Dynamic viscosity");
            AddCommonItem("KitConstant_Сахарный сироп", "Сахарный сироп", "Sugar syrup");
            // Pressure units keyed by the Russian unit text.
            AddCommonItem("RMeasure_кПа", "кПа", "kPa");
            AddCommonItem("RMeasure_м.вод.ст.", "м.вод.ст.", "mwc");
            AddCommonItem("RMeasure_бар", "бар", "bar");
            AddCommonItem("RMeasure_кгс/см2", "кгс/см2", "kgf/cm2");
            // Steam pressure units. "бар" is also a key suffix under RMeasure.
            AddCommonItem("SPMeasure_ата", "ата", "ata");
            AddCommonItem("SPMeasure_бар", "бар", "bar");
            // The key "Measure_мм" has no space, but the value does. Translate("Measure", "мм")
            // returns " мм" or " mm", ready to follow a number.
            AddCommonItem("Measure_мм", " мм", " mm");
            // Search filter texts for each preset. Each preset prefix repeats the same Russian
            // texts.
            AddCommonItem("PresetStandart_Искать среди всех типов", "Искать среди всех типов", "All types");
            AddCommonItem("PresetStandart_Разборные ПТО", "Разборные ПТО", "Gasket heat exchanger");
            AddCommonItem("PresetStandart_Паяные ПТО", "Паяные ПТО", "Brazed heat exchanger");
            // The prefixes with OnePheManyDns add a size-selection item.
            AddCommonItem("PresetStandart_OnePheManyDns_Искать среди всех типов", "Искать среди всех типов", "All types");
            AddCommonItem("PresetStandart_OnePheManyDns_Разборные ПТО", "Разборные ПТО", "Gasket heat exchanger");
            AddCommonItem("PresetStandart_OnePheManyDns_Паяные ПТО", "Паяные ПТО", "Brazed heat exchanger");
            AddCommonItem("PresetStandart_OnePheManyDns_Выбрать типоразмер...", "Выбрать типоразмер...", "Choose size...");
            AddCommonItem("PresetGVS_Искать среди всех типов", "Искать среди всех типов", "All types");
            AddCommonItem("PresetGVS_Разборные ПТО", "Разборные ПТО", "Gasket heat exchanger");
            AddCommonItem("PresetGVS_Паяные ПТО", "Паяные ПТО", "Brazed heat exchanger");
            AddCommonItem("PresetGVS_Искать среди резьбовых ПТО", "Искать среди резьбовых ПТО", "Search over threaded PHE");
            AddCommonItem("PresetGVS_Искать среди фланцевых ПТО", "Искать среди фланцевых ПТО", "Search over flanged PHE");
            AddCommonItem("PresetGVS_OnePtoManyDns_Искать среди всех типов", "Искать среди всех типов", "All types");
            AddCommonItem("PresetGVS_OnePtoManyDns_Разборные ПТО", "Разборные ПТО", "Gasket heat exchanger");
            AddCommonItem("PresetGVS_OnePtoManyDns_Паяные ПТО", "Паяные ПТО", "Brazed heat exchanger");
            AddCommonItem("PresetGVS_OnePtoManyDns_Искать среди резьбовых ПТО", "Искать среди резьбовых ПТО", "Search over threaded PHE");
            AddCommonItem("PresetGVS_OnePtoManyDns_Искать среди фланцевых ПТО", "Искать среди фланцевых ПТО", "Search over flanged PHE");
            AddCommonItem("PresetGVS_OnePtoManyDns_Выбрать типоразмер...", "Выбрать типоразмер...", "Choose size...");
            // The monoblock preset has no gasket and brazed entries.
            AddCommonItem("PresetMonoblock_Искать среди всех типов", "Искать среди всех типов", "All types");
            AddCommonItem("PresetMonoblock_Искать среди резьбовых ПТО", "Искать среди резьбовых ПТО", "Search over threaded PHE");
            AddCommonItem("PresetMonoblock_Искать среди фланцевых ПТО", "Искать среди фланцевых ПТО", "Search over flanged PHE");
            AddCommonItem("PresetMonoblock_Выбрать типоразмер...", "Выбрать типоразмер...", "Choose size...");
            // Default name for a new fluid.
            AddCommonItem("MyManagerMedium_Новая среда", "Новая среда", "New fluid");
            // Condensation mode names under KitConstant_.
            AddCommonItem("KitConstant_Охлаждение пара", "Охлаждение пара", "Cooling of steam");
            AddCommonItem("KitConstant_Полная конденсация (без доохлаждения)", "Полная конденсация (без доохлаждения)", "Full condensation (without cooling)");
            AddCommonItem("KitConstant_Неполная коденсация", "Неполная коденсация", "Incomplete condensation");
            AddCommonItem("KitConstant_Полная конденсация с доохлаждением конденсата", "Полная конденсация с доохлаждением конденсата", "Full condensation with condensate cooling");
            // KitConstant_ status texts for a failed calculation.
            AddCommonItem("KitConstant_Невозможно произвести расчет", "Невозможно произвести расчет", "Unable to make calculation");
            AddCommonItem("KitConstant_Слишком большой расход пара", "Слишком большой расход пара", "Steam flow is too high");
            AddCommonItem("KitConstant_Недопустимое значение расчетного давления", "Недопустимое значение расчетного давления", "Invalid value of working pressure");
        }

        /// <summary>
        /// Column headers for result list views.
        /// </summary>
        private void CreateListView()
        {
            // The key suffix equals the Russian value.
            AddCommonItem("listView_Ступень", "Ступень", "Stage");
            AddCommonItem("listView_Цена ", "Цена ", "Price ");
            // The English value leaves out the "K" prefix.
            AddCommonItem("listView_K ккал/(м2чС)", "K ккал/(м2чС)", "kcal/h*m2*C");
            AddCommonItem("listView_V порты (гор./хол.) (м/c)", "V порты (гор./хол.) (м/c)", "V port (hot/cold) (m/s)");
            AddCommonItem("listView_S (м2)", "S (м2)", "S (m2)");
            AddCommonItem("listView_V (л)", "V (л)", "V (l)");
            AddCommonItem("listView_Масса (кг)", "Масса (кг)", "Weight (kg)");
            // A single-letter key suffix. English gives "No".
            AddCommonItem("listView_N", "N", "No");
            AddCommonItem("listView_ПТО", "ПТО", "HEX");
            AddCommonItem("listView_Срок поставки (недели)", "Срок поставки (недели)", "Delivery (week)");
            AddCommonItem("listView_Ходы", "Ходы", "Pass");
        }

        /// <summary>
        /// Registration wizard texts. Keys are "reg_" plus the Russian text. Some are built from
        /// CompanyNameRu at run time, so changing that property changes those keys.
        /// </summary>
        private void CreateRegistration()
        {
            // A trailing asterisk marks the required fields.
            AddCommonItem("reg_Имя*", "Имя*", "First name*");
            AddCommonItem("reg_Фамилия*", "Фамилия*", "Last name*");
            AddCommonItem("reg_Организация*", "Организация*", "Company*");
            AddCommonItem("reg_Страна*", "Страна*", "Country*");
            AddCommonItem("reg_Субъект РФ*", "Субъект РФ*", "Subject of Russia*");
            AddCommonItem("reg_Адрес*", "Адрес*", "Address*");
            AddCommonItem("reg_Телефон", "Телефон", "Phone");

            // Button texts for the wizard.
            AddCommonItem("reg_Регистрация", "Регистрация", "Registration");
            AddCommonItem("reg_Отмена", "Отмена", "Cancel");
            AddCommonItem("reg_Назад", "Назад", "Back");
            AddCommonItem("reg_Далее", "Далее", "Next");

            // The key is the whole Russian sentence. The postfix must match it exactly.
            AddCommonItem("reg_При отклонении регистрации Вы не сможете сохранять и печатать отчеты, сделанные в расчетной программе.",
                "При отклонении регистрации Вы не сможете сохранять и печатать отчеты, сделанные в расчетной программе.",
                "If you decline the registration, you won't be able to save and print your reports from this program.");
            // Validation messages for the form fields.
            AddCommonItem("reg_Имя введено некорректно", "Имя введено некорректно", "User first name is incorrect");
            AddCommonItem("reg_Фамилия введена некорректно", "Фамилия введена некорректно", "User last name is incorrect");
            AddCommonItem("reg_Отчество введено некорректно", "Отчество введено некорректно", "Patronymic is incorrect");
            AddCommonItem("reg_Название страны введено некорректно", "Название страны введено некорректно", "Country name is incorrect");
            AddCommonItem("reg_Не выбран субъект РФ", "Не выбран субъект РФ", "The subject of the Russian Federation is not selected");
            // The semicolon rule repeats for the company, address and email messages.
            AddCommonItem("reg_В названии организации не должен присутствовать знак ';'",
                "В названии организации не должен присутствовать знак ';'",
                "Company name should not contain ';'");
            AddCommonItem("reg_Название организации слишком короткое или слишком длинное",
                "Название организации слишком короткое или слишком длинное",
                "Company name is too short or too long");
            AddCommonItem("reg_Адрес не должен содержать знак ';'", "Адрес не должен содержать знак ';'", "Address should not contain ';'");
            AddCommonItem("reg_Адрес слишком короткий или слишком длинный", "Адрес слишком короткий или слишком длинный", "Address is too short or too long");
            // Email format messages.
            AddCommonItem("reg_В адресе электронной почты должен быть символ '@'", "В адресе электронной почты должен быть символ '@'", "Email must contain '@'");
            AddCommonItem("reg_Email не должен начинаться с символа '@'", "Email не должен начинаться с символа '@'", "Email should not start with '@' character");
            AddCommonItem("reg_Email не должен оканчиваться символом '@'", "Email не должен оканчиваться символом '@'", "Email should not end with '@' character");
            AddCommonItem("reg_Email не должен содержать пробелов", "Email не должен содержать пробелов", "Email should not contain space characters");
            AddCommonItem("reg_Email не должен содержать знак ';'", "Email не должен содержать знак ';'", "Email should not contain ';'");
            AddCommonItem("reg_Номер телефона введен некорректно", "Номер телефона введен некорректно", "Phone number is incorrect");
            AddCommonItem("reg_Номер телефона слишком короткий или слишком длинный", "Номер телефона слишком короткий или слишком длинный", "Phone is too short or too long");
            // The same text as Form13_label8 under a different prefix.
            AddCommonItem("reg_Звездочкой отмечены поля, обязательные для заполнения", "Звездочкой отмечены поля, обязательные для заполнения", "Fields marked with asterisk (*) are required");
            AddCommonItem("reg_Для регистрации программы необходимо заполнить данную форму. После заполнения необходимых полей нажмите кнопку \"Регистрация\".",
                "Для регистрации программы необходимо заполнить данную форму. После заполнения необходимых полей нажмите кнопку \"Регистрация\".",
                "Fill in the form below and press \"Registration\" button.");
            // The value ends with a space, so a company name can follow.
            AddCommonItem("reg_Здравствуйте! Вас приветствует расчетная программа компании ", "Здравствуйте! Вас приветствует расчетная программа компании ", "Welcome to ");
            // The Russian value starts with ". ", unlike its key. Joined after the welcome
            // fragment and a name, it reads "...компании АО Evlatix. Для дальнейшего...". The
            // English value starts with " design program".
            AddCommonItem("reg_Для дальнейшего использования программы необходимо пройти регистрацию.", @". Для дальнейшего использования программы необходимо пройти регистрацию.",
                " design program. You need to be\nregistered user to use that program.");
            // Final wizard button.
            AddCommonItem("reg_Готово", "Готово", "Done");
            AddCommonItem("reg_Ключ получен ранее", "Ключ получен ранее", "Key has already been obtained");
            AddCommonItem("reg_Для активации программы необходимо нажать кнопку \"Далее\" и ввести ключ в регистрационное поле.",
                "Для активации программы необходимо нажать кнопку \"Далее\" и ввести ключ в регистрационное поле.",
                "To activate design program press \"Next\" and enter the key in the registration field");
            // The key is built from two literals joined with +, so it equals the single joined
            // Russian sentence.
            AddCommonItem("reg_Регистрация позволяет использовать расчетную программу без ограничений. Для получения ключа необходимо нажать кнопку "
                + "\"Далее\" и заполнить регистрационную форму.",
                "Регистрация позволяет использовать расчетную программу без ограничений. Для получения ключа необходимо нажать кнопку "
                + "\"Далее\" и заполнить регистрационную форму.",
                "Registration allows you to use a design program without limitation. To get the key press \"Next\" and fill out the registration form.");
            AddCommonItem("reg_Зарегистрироваться позже", "Зарегистрироваться позже", "Register later");
            AddCommonItem("reg_Расчетная программа работает с органиченными возможностями. Для использования программы без ограничений необходимо зарегистрироваться.", "Расчетная программа работает с органиченными возможностями. Для использования программы без ограничений необходимо зарегистрироваться.", "Design program are not activated. You need to register to use this program without limitation.");
            AddCommonItem("reg_Активация расчетной программы ", "Активация расчетной программы ", "Activation design program ");
            AddCommonItem("reg_Чтобы активировать программу введите регистрационный ключ в поле ниже. Для продолжения активации нажмите кнопку \"Далее\"", "Чтобы активировать программу введите регистрационный ключ в поле ниже. Для продолжения активации нажмите кнопку \"Далее\"", @"Activate program enter registration key into field below. To continue activation click ""Next""");
            AddCommonItem("reg_Скопировать в буфер обмена", "Скопировать в буфер обмена", "Copy to clipboard");
            // The trial end date is added by the caller after this text.
            AddCommonItem("reg_Срок действия пробной версии программы истекает", "Срок действия пробной версии программы истекает", "Trial version period ends");
            // Starts with ". " so it can follow the date directly.
            AddCommonItem("reg_. Для использования полной функциональности зарегистрируйте программу.", ". Для использования полной функциональности зарегистрируйте программу.", ". You need to register to use full functionality of the program.");
            AddCommonItem("reg_Срок действия пробной версии программы истек. Для использования полной функциональности зарегистрируйте программу.", "Срок действия пробной версии программы истек. Для использования полной функциональности зарегистрируйте программу.", "Trial version period has ended. You need to register to use full functionality of the program.");
            // The value ends with a space for the date that follows.
            AddCommonItem("reg_Срок действия программы истекает ", "Срок действия программы истекает ", "Valid program period ends on ");
            // Starts with ". ", so it can follow a date.
            AddCommonItem("reg_. Хотите перейти на официальный сайт для скачивания новой версии программы?", ". Хотите перейти на официальный сайт для скачивания новой версии программы?", ". Do you want to go on official website to download the latest version?");
            AddCommonItem("reg_Срок действия программы истек. Хотите перейти по на официальный сайт для скайчивания новой версии программы?", "Срок действия программы истек. Хотите перейти по на официальный сайт для скайчивания новой версии программы?", "Valid program period has ended. Do you want to go on official website to download the latest version?");
            // Spaces on both sides of the word in both languages.
            AddCommonItem("reg_через", @" через ", " in ");
            // Three Russian plural forms of day. The caller picks the key by count, and English
            // maps two of them to "days".
            AddCommonItem("reg_дней", @" дней", @" days");
            AddCommonItem("reg_дня", @" дня", @" days");
            AddCommonItem("reg_день", @" день", @" day");
            // The Russian value has a leading space. The English one does not.
            AddCommonItem("reg_сегодня", @" сегодня", @"today");

            // The key is built at run time: "reg_Регистрация расчетной программы АО Evlatix".
            // Translate("reg", "Регистрация расчетной программы " + CompanyNameRu) finds it.
            AddCommonItem("reg_Регистрация расчетной программы " + CompanyNameRu, "Регистрация расчетной программы " + CompanyNameRu, "Registration of the Solvotro design program.");
            // The English value is empty, so Translate returns "" and a greeting built from it
            // starts with the name.
            AddCommonItem("reg_Уважаемый (-ая) ", "Уважаемый (-ая) ", "");
            // The key includes the company name and the final period.
            AddCommonItem("reg_благодарим Вас за регистрацию расчетной программы " + CompanyNameRu + ".", 
                "благодарим Вас за регистрацию расчетной программы " + CompanyNameRu + ".",
                "thank you for registration.");
            // Email line labels. The values end with ": " so data can follow.
            AddCommonItem("reg_Ваш персональный ключ: ", "Ваш персональный ключ: ", "Your personal key: ");
            AddCommonItem("reg_Ваши регистрационные данные", "Ваши регистрационные данные", "Your registration details");
            AddCommonItem("reg_Имя: ", "Имя: ", "First name: ");
            AddCommonItem("reg_Фамилия: ", "Фамилия: ", "Last name: ");
            AddCommonItem("reg_Название организации: ", "Название организации: ", "Company: ");
            AddCommonItem("reg_Адрес: ", "Адрес: ", "Address: ");
            AddCommonItem("reg_Телефон: ", "Телефон: ", "Phone: ");
            AddCommonItem("reg_Версия программы: ", "Версия программы: ", "Program version: ");

            // These three keys end with a period. The postfix must include it.
            AddCommonItem("reg_Отсутствует интернет соединение.", @"Отсутствует интернет соединение.", @"Missing internet connection.");
            AddCommonItem("reg_Регистрация прошла успешно.", @"Регистрация прошла успешно.", @"Registration successfully completed.");
            AddCommonItem("reg_Ошибка регистрации.", @"Ошибка регистрации.", @"Registration error.");
            // Message for an invalid key.
            AddCommonItem("reg_Введенный ключ неверен", "Введенный ключ неверен", "The entered key is invalid");
        }

        /// <summary>
        /// Countries, then a "(Не выбрано)" placeholder, then Russian regions. Keys are "geo_" plus
        /// the Russian name, so Translate("geo", name) localizes a stored Russian region name.
        /// </summary>
        private void CreateGeo()
        {
            // Country list entries.
            AddCommonItem("geo_Российская Федерация", "Российская Федерация", "Russian Federation");
            AddCommonItem("geo_Белоруссия", "Белоруссия", "Belarus");
            AddCommonItem("geo_Казахстан", "Казахстан", "Kazakhstan");
            // The "other country" option.
            AddCommonItem("geo_Другая", "Другая", "Other");
            // The "not selected" placeholder.
            AddCommonItem("geo_(Не выбрано)", "(Не выбрано)", "(Not selected)");
            // Republics come first in the region list.
            AddCommonItem("geo_Республика Адыгея", "Республика Адыгея", "Adyghe Republic");
            AddCommonItem("geo_Республика Алтай", "Республика Алтай", "Altai Republic");
            AddCommonItem("geo_Республика Башкортостан", "Республика Башкортостан", "Republic of Bashkortostan");
            AddCommonItem("geo_Республика Бурятия", "Республика Бурятия", "Republic of Buryatia");
            AddCommonItem("geo_Республика Дагестан", "Республика Дагестан", "Republic of Dagestan");
            AddCommonItem("geo_Республика Ингушетия", "Республика Ингушетия", "Republic of Ingushetia");
            AddCommonItem("geo_Кабардино-Балкарская Республика", "Кабардино-Балкарская Республика", "Kabardino-Balkar Republic");
            AddCommonItem("geo_Республика Калмыкия", "Республика Калмыкия", "Republic of Kalmykia");
            AddCommonItem("geo_Карачаево-Черкесская Республика", "Карачаево-Черкесская Республика", "Karachay-Cherkess Republic");
            AddCommonItem("geo_Республика Карелия", "Республика Карелия", "Republic of Karelia");
            AddCommonItem("geo_Республика Коми", "Республика Коми", "Komi Republic");
            AddCommonItem("geo_Республика Крым", "Республика Крым", "Republic of Crimea");
            AddCommonItem("geo_Республика Марий Эл", "Республика Марий Эл", "Mari El Republic");
            AddCommonItem("geo_Республика Мордовия", "Республика Мордовия", "Republic of Mordovia");
            AddCommonItem("geo_Республика Саха (Якутия)", "Республика Саха (Якутия)", "Sakha (Yakutia) Republic");
            AddCommonItem("geo_Республика Северная Осетия-Алания", "Республика Северная Осетия-Алания", "Republic of North Ossetia-Alania");
            AddCommonItem("geo_Республика Татарстан", "Республика Татарстан", "Republic of Tatarstan");
            AddCommonItem("geo_Республика Тыва", "Республика Тыва", "Republic of Tyva");
            AddCommonItem("geo_Удмуртская Республика", "Удмуртская Республика", "Udmurt Republic");
            AddCommonItem("geo_Республика Хакасия", "Республика Хакасия", "Republic of Khakassia");
            AddCommonItem("geo_Чеченская Республика", "Чеченская Республика", "Chechen Republic");
            AddCommonItem("geo_Чувашская Республика", "Чувашская Республика", "Chuvash Republic");
            // Krais follow the republics.
            AddCommonItem("geo_Алтайский край", "Алтайский край", "Altai Krai");
            AddCommonItem("geo_Забайкальский край", "Забайкальский край", "Zabaykalsky Krai");
            AddCommonItem("geo_Камчатский край", "Камчатский край", "Kamchatka Krai");
            AddCommonItem("geo_Краснодарский край", "Краснодарский край", "Krasnodar Krai");
            AddCommonItem("geo_Красноярский край", "Красноярский край", "Krasnoyarsk Krai");
            AddCommonItem("geo_Пермский край", "Пермский край", "Perm Krai");
            AddCommonItem("geo_Приморский край", "Приморский край", "Primorsky Krai");
            AddCommonItem("geo_Ставропольский край", "Ставропольский край", "Stavropol Krai");
            AddCommonItem("geo_Хабаровский край", "Хабаровский край", "Khabarovsk Krai");
            // Oblasts follow the krais.
            AddCommonItem("geo_Амурская область", "Амурская область", "Amur Oblast");
            AddCommonItem("geo_Архангельская область", "Архангельская область", "Arkhangelsk Oblast");
            AddCommonItem("geo_Астраханская область", "Астраханская область", "Astrakhan Oblast");
            AddCommonItem("geo_Белгородская область", "Белгородская область", "Belgorod Oblast");
            AddCommonItem("geo_Брянская область", "Брянская область", "Bryansk Oblast");
            AddCommonItem("geo_Владимирская область", "Владимирская область", "Vladimir Oblast");
            AddCommonItem("geo_Волгоградская область", "Волгоградская область", "Volgograd Oblast");
            AddCommonItem("geo_Вологодская область", "Вологодская область", "Vologda Oblast");
            AddCommonItem("geo_Воронежская область", "Воронежская область", "Voronezh Oblast");
            AddCommonItem("geo_Ивановская область", "Ивановская область", "Ivanovo Oblast");
            AddCommonItem("geo_Иркутская область", "Иркутская область", "Irkutsk Oblast");
            AddCommonItem("geo_Калининградская область", "Калининградская область", "Kaliningrad Oblast");
            AddCommonItem("geo_Калужская область", "Калужская область", "Kaluga Oblast");
            AddCommonItem("geo_Кемеровская область", "Кемеровская область", "Kemerovo Oblast");
            AddCommonItem("geo_Кировская область", "Кировская область", "Kirov Oblast");
            AddCommonItem("geo_Костромская область", "Костромская область", "Kostroma Oblast");
            AddCommonItem("geo_Курганская область", "Курганская область", "Kurgan Oblast");
            AddCommonItem("geo_Курская область", "Курская область", "Kursk Oblast");
            AddCommonItem("geo_Ленинградская область", "Ленинградская область", "Leningrad Oblast");
            AddCommonItem("geo_Липецкая область", "Липецкая область", "Lipetsk Oblast");
            AddCommonItem("geo_Магаданская область", "Магаданская область", "Magadan Oblast");
            AddCommonItem("geo_Московская область", "Московская область", "Moscow Oblast");
            AddCommonItem("geo_Мурманская область", "Мурманская область", "Murmansk Oblast");
            AddCommonItem("geo_Нижегородская область", "Нижегородская область", "Nizhny Novgorod Oblast");
            AddCommonItem("geo_Новгородская область", "Новгородская область", "Novgorod Oblast");
            AddCommonItem("geo_Новосибирская область", "Новосибирская область", "Novosibirsk Oblast");
            AddCommonItem("geo_Омская область", "Омская область", "Omsk Oblast");
            AddCommonItem("geo_Оренбургская область", "Оренбургская область", "Orenburg Oblast");
            AddCommonItem("geo_Орловская область", "Орловская область", "Oryol Oblast");
            AddCommonItem("geo_Пензенская область", "Пензенская область", "Penza Oblast");
            AddCommonItem("geo_Псковская область", "Псковская область", "Pskov Oblast");
            AddCommonItem("geo_Ростовская область", "Ростовская область", "Rostov Oblast");
            AddCommonItem("geo_Рязанская область", "Рязанская область", "Ryazan Oblast");
            AddCommonItem("geo_Самарская область", "Самарская область", "Samara Oblast");
            AddCommonItem("geo_Саратовская область", "Саратовская область", "Saratov Oblast");
            AddCommonItem("geo_Сахалинская область", "Сахалинская область", "Sakhalin Oblast");
            AddCommonItem("geo_Свердловская область", "Свердловская область", "Sverdlovsk Oblast");
            AddCommonItem("geo_Смоленская область", "Смоленская область", "Smolensk Oblast");
            AddCommonItem("geo_Тамбовская область", "Тамбовская область", "Tambov Oblast");
            AddCommonItem("geo_Тверская область", "Тверская область", "Tver Oblast");
            AddCommonItem("geo_Томская область", "Томская область", "Tomsk Oblast");
            AddCommonItem("geo_Тульская область", "Тульская область", "Tula Oblast");
            AddCommonItem("geo_Тюменская область", "Тюменская область", "Tyumen Oblast");
            AddCommonItem("geo_Ульяновская область", "Ульяновская область", "Ulyanovsk Oblast");
            AddCommonItem("geo_Челябинская область", "Челябинская область", "Chelyabinsk Oblast");
            AddCommonItem("geo_Ярославская область", "Ярославская область", "Yaroslavl Oblast");
            // Autonomous oblast and okrugs close the list.
            AddCommonItem("geo_Еврейская автономная область", "Еврейская автономная область", "Jewish Autonomous Oblast");
            AddCommonItem("geo_Ненецкий автономный округ", "Ненецкий автономный округ", "Nenets Autonomous Okrug");
            // The English name is shorter than the Russian one.
            AddCommonItem("geo_Ханты-Мансийский автономный округ — Югра", "Ханты-Мансийский автономный округ — Югра", "Khanty-Mansi Autonomous Okrug");
            AddCommonItem("geo_Чукотский автономный округ", "Чукотский автономный округ", "Chukotka Autonomous Okrug");
            AddCommonItem("geo_Ямало-Ненецкий автономный округ", "Ямало-Ненецкий автономный округ", "Yamalo-Nenets Autonomous Okrug");
        }

        /// <summary>
        /// Keys for the open-calculation window.
        /// </summary>
        private void CreateFormOpenCalculates()
        {
            // Window title.
            AddCommonItem("FormOpenCalculates_caption", "Открыть", "Open");
            AddCommonItem("FormOpenCalculates_labelNameCalculate", "Название расчета:", "Calculation title:");
            AddCommonItem("FormOpenCalculates_labelTypeCalculation", "Тип расчета:", "Calculation type:");
            AddCommonItem("FormOpenCalculates_labelDate", "Дата:", "Date:");
            AddCommonItem("FormOpenCalculates_labelHexName", "ПТО:", "Hex:");
            AddCommonItem("FormOpenCalculates_labelAutor", "Автор:", "Author:");
            AddCommonItem("FormOpenCalculates_labelFrom", "от", "from");
            AddCommonItem("FormOpenCalculates_labelTo", "до", "to");
            AddCommonItem("FormOpenCalculates_buttonOpenCalculate", "Открыть", "Open");
            AddCommonItem("FormOpenCalculates_buttonOpenReport", "Печать", "Print");
            AddCommonItem("FormOpenCalculates_buttonDelete", "Удалить", "Delete");
            AddCommonItem("FormOpenCalculates_buttonImport", "Импорт", "Import");
            AddCommonItem("FormOpenCalculates_buttonExport", "Экспорт", "Export");
            AddCommonItem("FormOpenCalculates_buttonSendToSolvotro", "Отправить в Evlatix", "Send to Solvotro");
            // Column headers use the "FormOpen_" prefix, not "FormOpenCalculates_".
            AddCommonItem("FormOpen_listCalcTitle", "Название расчета", "Calculation title");
            AddCommonItem("FormOpen_listCalcType", "Тип расчета", "Calculation type");
            AddCommonItem("FormOpen_listDate", "Дата", "Date");
            AddCommonItem("FormOpen_listObject", "Объект", "Object");
            AddCommonItem("FormOpen_listAuthor", "Автор", "Author");
            AddCommonItem("FormOpen_listSolution", "Решение", "Solution");
            // Filter items for all exchangers and all types.
            AddCommonItem("FormOpen_Все ПТО", "Все ПТО", "All heat exchangers");
            AddCommonItem("FormOpen_Все", "Все", "All");
            // Calculation type names under FormOpen_, matching the report_ names in CreateForm13.
            AddCommonItem("FormOpen_Стандартный расчет", "Стандартный расчет", "Design calculation");
            AddCommonItem("FormOpen_Поверочный расчет", "Поверочный расчет", "Performance calibration");
            AddCommonItem("FormOpen_2х ступенчатая схема ГВС", "2х ступенчатая схема ГВС", "Two-stage domestic hot water (DHW)");
            AddCommonItem("FormOpen_Поверочный расчет по нагрузке", "Поверочный расчет по нагрузке", "Rating calculation");
            AddCommonItem("FormOpen_Стандартный расчет (конденсация)", "Стандартный расчет (конденсация)", "Steam condensation calculation");
            AddCommonItem("FormOpen_Поверочный расчет, 2-х ст. схема", "Поверочный расчет, 2-х ст. схема", "Perfomance of two-stage DHW");
            // The Ru and En pairs swap direction. The En keys return the Russian word when English
            // is active, so the caller gets the label of the other language.
            AddCommonItem("FormOpen_DuRu", "Ду", "Dn");
            // Russian-keyed millimetre unit.
            AddCommonItem("FormOpen_mmRu", "мм", "mm");
            // English-keyed pair: in English mode it returns "Ду", the Russian word.
            AddCommonItem("FormOpen_DuEn", "Dn", "Ду");
            AddCommonItem("FormOpen_mmEn", "mm", "мм");
            // Caption for the delete confirmation.
            AddCommonItem("FormOpen_CalcDeleting", "Удаление Расчета", "Delete calculation");
            // The value ends with an opening quote. A caller appends the title and the closing
            // quote.
            AddCommonItem("FormOpen_WantToDelete", "Вы действительно хотите удалить расчет с названием \"", "Do you really want to delete calculation with the title \"");
            AddCommonItem("FormOpen_Choose", "Выберите расчет", "Choose calculation");
            // Ends with ": " so a file name can follow.
            AddCommonItem("FormOpen_CannotOpen", "Невозможно открыть файл: ", "Cannot open file: ");
            AddCommonItem("FormOpen_CannotDelete", "Невозможно удалить файл: ", "Cannot delete file: ");
            AddCommonItem("FormOpen_NoConnetion", "Отсутствует интернет соединение.", "No internet connection.");
        }

        /// <summary>
        /// Keys for the send-calculation window.
        /// </summary>
        private void CreateFormSendCalculates()
        {
            // Window title.
            AddCommonItem("FormSendCalculates_caption", "Отправка расчета в Evlatix", "Send report to Solvotro");
            AddCommonItem("FormSendCalculates_textBoxLabelCalculationTitle", "Название расчета", "Calculation title");
            AddCommonItem("FormSendCalculates_textBoxLabelComment", "Комментарий к письму с данными о расчете", "Comment to the mail with calculation data");
            AddCommonItem("FormSendCalculates_buttonCancel", "Отмена", "Cancel");
            AddCommonItem("FormSendCalculates_buttonSend", "Отправить", "Send");
            // Result messages after sending.
            AddCommonItem("FormSend_Success", "Данные о расчете успешно отправлены.", "Calculation data has been sent successfully.");
            // The English value is shorter than the Russian one.
            AddCommonItem("FormSend_Failed", "Почта не была доставлена из-за отсутствия соединения с Evlatix.", "Missing connection to Solvotro");
        }

        /// <summary>
        /// Two labels for user details.
        /// </summary>
        private void CreateUcInfoAboutUser()
        {
            // Full name label.
            AddCommonItem("UcInfoAboutUser_labelFullName", "ФИО", "Full name");
            AddCommonItem("UcInfoAboutUser_labelInfo", "Дополнительная информация", "Additional information");
        }

        /// <summary>
        /// About window texts. Each is built from lines joined with Environment.NewLine and stored
        /// under one key.
        /// </summary>
        private void CreateFormAbout()
        {
            // A literal company line, not built from CompanyNameRu.
            string ruText = "АО Evlatix 000000, Россия, г. Город, ул. Примерная, 1" + Environment.NewLine;
            ruText += "Тел. (000) 000-00-01 Факс (000) 000-00-02" + Environment.NewLine;
            ruText += "email технической поддержки программы: support@company.example";
            // The English block is also literal.
            string enText = "JSC Solvotro 1 Primernaya str. 000000 Gorod Russia" + Environment.NewLine;
            enText += "tel./ fax +7(000)000-00-02" + Environment.NewLine;
            enText += "technical support email: support@company.example";
            // Both strings are complete here. ruText and enText are reused below for the next
            // keys.
            AddCommonItem("FormAbout_txtContactInfo", ruText, enText);

            // Label above the phone number block.
            AddCommonItem("FormAbout_labelTitleMainPhone", "Единый многоканальный сервис поддержки клиентов", "Unified multichannel customer service");
            AddCommonItem("FormAbout_labelFreePhone", "Звонок по России бесплатный", "Call for free in Russia");

            // Extension 1 block. Russian has four lines, English three.
            ruText = "доб. 1" + Environment.NewLine;
            ruText += "Консультации по" + Environment.NewLine;
            ruText += "использованию Evlatix" + Environment.NewLine;
            ruText += "online";
            enText = "add. 1" + Environment.NewLine;
            enText += "Advice for the use" + Environment.NewLine;
            enText += "of Solvotro online";
            // Stored before ruText is overwritten for extension 2.
            AddCommonItem("FormAbout_textBoxAddNumber1", ruText, enText);

            ruText = "доб. 2" + Environment.NewLine;
            ruText += "Отдел сервисного" + Environment.NewLine;
            ruText += "обслуживания";
            enText = "add. 2" + Environment.NewLine;
            enText += "Service department";
            AddCommonItem("FormAbout_textBoxAddNumber2", ruText, enText);

            ruText = "доб. 3" + Environment.NewLine;
            ruText += "Заказ оборудования," + Environment.NewLine;
            ruText += "статус заявки";
            enText = "add. 3" + Environment.NewLine;
            enText += "Order the equipment," + Environment.NewLine;
            enText += "the status of the request";
            AddCommonItem("FormAbout_textBoxAddNumber3", ruText, enText);

            // Header above the email blocks.
            AddCommonItem("FormAbout_labelEmail", "Электронная почта", "Emails");

            // Each email block puts the address on the first line and its purpose below.
            ruText = "cs@company.example" + Environment.NewLine;
            ruText += "для запросов оборудования" + Environment.NewLine;
            ruText += "(опросных листов - ОЛ)";
            enText = "cs@company.example" + Environment.NewLine;
            enText += "requests for equipment" + Environment.NewLine;
            enText += "(questionnaires)";
            // Stored before the variables are reused.
            AddCommonItem("FormAbout_textBoxScEmail", ruText, enText);

            ruText = "office@company.example" + Environment.NewLine;
            ruText += "для общих запросов";
            enText = "office@company.example" + Environment.NewLine;
            enText += "general requests";
            AddCommonItem("FormAbout_textBoxOfficeEmail", ruText, enText);

            ruText = "service@company.example" + Environment.NewLine;
            ruText += "отдел сервисного обслуживания";
            enText = "service@company.example" + Environment.NewLine;
            enText += "service department";
            AddCommonItem("FormAbout_textBoxServiceEmail", ruText, enText);

            ruText = "complain@company.example" + Environment.NewLine;
            ruText += "для претензий и замечаний";
            enText = "complain@company.example" + Environment.NewLine;
            enText += "complaints and comments";
            // The last About key.
            AddCommonItem("FormAbout_textBoxComplainEmail", ruText, enText);
        }

        /// <summary>
        /// The setter handles only 0 and 1. Any other value is silently ignored and leaves the
        /// previous tables and code in place. Because of that, the Dorrevia branch of isSolvotro and
        /// isDorrevia (code above 1) can never be reached through this setter.
        /// </summary>
        public int languageCode
        {
            // Returns the backing field, which the setter changes only for 0 and 1.
            get
            {
                return m_languageCode;
            }
            // The setter swaps references only. The dictionaries' contents stay the same, so
            // switching back and forth can be repeated.
            set
            {
                // A switch with no default, so other values fall through without action.
                switch (value)
                {
                    // 0 selects the Russian tables and stores 0.
                    case 0:
                        RuSolvotro();
                        break;
                    // 1 selects the English tables and stores 1.
                    case 1:
                        EnSolvotro();
                        break;
                }
            }
        }

        /// <summary>
        /// Read through languageCode, so it follows the last accepted setter value.
        /// </summary>
        public bool isSolvotro
        {
            get
            {
                // Codes 0 and 1 mean Solvotro and codes 2 and up mean Dorrevia. The parity of the
                // code gives the language: even is Russian, odd is English.
                return languageCode < 2;
            }
        }

        /// <summary>
        /// The opposite test to isSolvotro for the same code.
        /// </summary>
        public bool isDorrevia
        {
            get
            {
                return languageCode > 1;
            }
        }

        /// <summary>
        /// Parity of the code: 0 gives true and 1 gives false.
        /// </summary>
        public bool isRussian
        {
            get
            {
                return languageCode % 2 == 0;
            }
        }

        /// <summary>
        /// For the codes 0 and 1 this is the opposite of isRussian.
        /// </summary>
        public bool isEnglish
        {
            get
            {
                return languageCode % 2 == 1;
            }
        }

        /// <summary>
        /// Always Russian, whatever the current language. Use Translate with "err_Ступень 1: " for
        /// the localized form.
        /// </summary>
        public string firstStep
        {
            // A fixed Russian literal, not looked up in the tables.
            get { return "Ступень 1: "; }
        }

        public string secondStep
        {
            // Stage 2 counterpart of firstStep, also Russian only.
            get { return "Ступень 2: "; }
        }

        public string CompanyNameRu
        {
            // A literal value. It is used as data and, in CreateRegistration, as part of keys, so
            // changing it changes those keys as well.
            get { return @"АО Evlatix"; }
        }

        public string CompanyNameEn
        {
            // A literal used in several English values.
            get { return @"JSC Solvotro"; }
        }

        /// <summary>
        /// Sets the Text of every direct child of the collection whose key "prefix_Name" is in the
        /// current dictionary. Controls with no entry keep their text, and nested containers are
        /// not walked. For example, prefix "Form1" and a control named "btnSearch" look up
        /// "Form1_btnSearch".
        /// </summary>
        public void Translate(string prefix, Control.ControlCollection controls)
        {
            // Only Text is assigned, so the collection being enumerated is not changed.
            foreach (Control ctrl in controls)
            {
                // The name comes from Control.Name. A control with an empty name gives "prefix_",
                // which no key has.
                string key = string.Format("{0}_{1}", prefix, ctrl.Name);
                // Checks first, so a control with no entry keeps its designer text.
                if (IsIn(key))
                {
                    // A second lookup for the same key. IsIn has just confirmed it exists.
                    ctrl.Text = GetValue(key);
                }
            }
        }

        /// <summary>
        /// Builds a folder name, not a path with a separator between the language and company
        /// parts. For example, Russian Solvotro gives "%AppData%\RuSolvotro " followed by the
        /// version. The trailing space is part of the name, so the folder changes with each
        /// HeatExchangerVersion.Version.
        /// </summary>
        public string GetRegFolder()
        {
            // English Solvotro gives "%AppData%\EnSolvotro " followed by the version. The folder
            // differs per language, so Russian and English use separate registration data.
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                (isRussian ? "\\Ru" : "\\En") + (isSolvotro ? "Solvotro " : "Dorrevia ") + HeatExchangerVersion.Version;
            // The folder is not created here. Callers must create it before writing.
            return dir;
        }

        /// <summary>
        /// Путь к файлу, в котором хранятся данные пользователя (регистрационные данные).
        /// </summary>
        public string GetUserInfoPath()
        {
            return GetRegFolder() + "\\uI.txt";
        }

        /// <summary>
        /// Example: "%AppData%\SolvotroReports\".
        /// </summary>
        public string GetSaveReportFolder()
        {
            // Ends with a backslash, so callers can append a file name directly. The folder does
            // not depend on the language or company.
            return string.Format("{0}\\SolvotroReports\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        }

        /// <summary>
        /// This has side effects on every call. It creates the Mediums folder if it is missing,
        /// then moves every ApplicationData file whose name contains the MediumMask text into it.
        /// A file whose name already sits in the target folder is left where it is. It needs the
        /// common dictionary loaded, because it calls GetValue("MediumMask").
        /// </summary>
        public string GetMediumFolder()
        {
            // Example: "%AppData%\SolvotroReports\Mediums\". The trailing backslash lets a file
            // name be appended directly.
            string mediumDir = GetSaveReportFolder() + "Mediums\\";
            // Files are collected from the top level of ApplicationData only.
            string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Directory.CreateDirectory also creates SolvotroReports if it is missing. The check
            // only skips the call when the folder exists.
            if (!Directory.Exists(mediumDir))
            {
                Directory.CreateDirectory(mediumDir);
            }
            // GetFiles returns full paths for the top level only, so files in subfolders are never
            // moved.
            foreach (string file in Directory.GetFiles(appDataDir))
            {
                // The mask is looked up again for every file, and the test runs on the full path,
                // not only the file name.
                if (file.Contains(GetValue("MediumMask")) && !File.Exists(mediumDir + Path.GetFileName(file)))
                {
                    // An exception from File.Move, for example when the file is in use, leaves
                    // this method and the remaining files are not moved.
                    File.Move(file, mediumDir + Path.GetFileName(file));
                }
            }
            // Returned whether or not any file was moved.
            return mediumDir;
        }

        /// <summary>
        /// Returns a relative path that starts with "/", and the caller supplies the base. The
        /// Dorrevia logo does not depend on the language.
        /// </summary>
        public string GetMailPicPath()
        {
            // Russian Solvotro gives "/ruSolvotro_Logo.bmp" and English Solvotro gives
            // "/enSolvotro_Logo.bmp". Otherwise the result is "/logo_Dorrevia.bmp".
            if (isSolvotro)
            {
                // Tests for not Russian rather than for English. With codes 0 and 1 these agree.
                if (!isRussian)
                {
                    return "/enSolvotro_Logo.bmp";
                }
                return "/ruSolvotro_Logo.bmp";
            }
            // Chosen only when isSolvotro is false.
            return "/logo_Dorrevia.bmp";
        }

        /// <summary>
        /// Поиск иконки.
        /// </summary>
        public string GetIconPath()
        {
            // Icon choice depends only on the company, not the language. The path starts with a
            // backslash for a base folder supplied by the caller.
            if (!isSolvotro)
            {
                return @"\dorrevia32.ico";
            }
            // The Solvotro icon for codes 0 and 1.
            return @"\solvotro32.ico";
        }

        /// <summary>
        /// Single-control form of the collection overload. It leaves the text unchanged when there
        /// is no key.
        /// </summary>
        public void Translate(string prefix, Control ctrl)
        {
            // Same key format as the collection overload, e.g. "Form13_buttonSave".
            string key = string.Format("{0}_{1}", prefix, ctrl.Name);
            if (IsIn(key))
            {
                // Only this control's Text changes. Its children are not visited.
                ctrl.Text = GetValue(key);
            }
        }

        /// <summary>
        /// Returns the postfix itself when "prefix_postfix" has no entry, so an untranslated
        /// message is shown in its source form rather than throwing.
        /// </summary>
        public string Translate(string prefix, string postfix)
        {
            // Example: Translate("err", " до ") looks up "err_ до " and gives " to " in English.
            string key = string.Format("{0}_{1}", prefix, postfix);
            // A missing key is not an error here. The caller gets its own text back.
            if (!IsIn(key))
            {
                return postfix;
            }
            // IsIn has confirmed the key exists, so GetValue will find it.
            return GetValue(key);
        }

        /// <summary>
        /// Присутствует ли этот ключ в словаре.
        /// </summary>
        public bool IsIn(string k)
        {
            // Linear scan over all keys instead of ContainsKey, so each lookup costs O(n) in the
            // dictionary size. The result is the same exact ordinal match. It throws
            // NullReferenceException if m_cur was never assigned, which happens when the
            // constructor got contentCode 1 or an unknown code.
            return m_cur.Keys.Where<string>(s => s == k).Count() > 0;
        }

        /// <summary>
        /// Reads the active table only, so the result follows the last language switch.
        /// </summary>
        public string GetValue(string key)
        {
            // Throws KeyNotFoundException for a missing key. Callers that are not sure the key
            // exists should check IsIn first, or use Translate(prefix, postfix), which falls back
            // to the postfix.
            return m_cur[key];
        }

        /// <summary>
        /// Throws KeyNotFoundException for a missing key, and NullReferenceException when the
        /// constructor did not select the tables.
        /// </summary>
        public Bitmap GetImageValue(string key)
        {
            // Reads the active picture table, which is filled only for contentCode 0.
            return m_curPic[key];
        }

        public string[] GetCollection(string key)
        {
            // Throws KeyNotFoundException for an unknown key, and NullReferenceException if the
            // tables were never selected.
            return m_curCollection[key];
        }

        /// <summary>
        /// Установка русского языка интерфейса программы.
        /// </summary>
        private void RuSolvotro()
        {
            // All three references must change together. Otherwise text, pictures and lists would
            // come from different languages.
            m_cur = m_ruSolvotro;
            m_curPic = m_ruSolvotroPic;
            m_curCollection = m_ruSolvotroCollection;
            // The code is stored after the tables, and isRussian and the path helpers read it.
            m_languageCode = 0;
        }

        private void EnSolvotro()
        {
            // English counterpart of RuSolvotro, with the same three reference swaps.
            m_cur = m_enSolvotro;
            m_curPic = m_enSolvotroPic;
            m_curCollection = m_enSolvotroCollection;
            // Stores 1, which makes isEnglish true and GetRegFolder use the "\En" part.
            m_languageCode = 1;
        }

        /// <summary>
        /// Throws unless CreateCommonItems ran, which happens only for contentCode 0 and 3.
        /// </summary>
        public string shortCompanyName
        {
            // Reads the value added by CreateCommonItems, which differs between the two languages.
            get { return GetValue("shortCompanyName"); }
        }

        public string fullCompanyName
        {
            // Returns CompanyNameRu or CompanyNameEn as stored, depending on the active language.
            // It throws on a contentCode 2 instance.
            get { return GetValue("fullCompanyName"); }
        }
    }
}
