/*
 * Collects report details (client, object, calculation name, author, comment), checks them, and
 * uses them to print, save as PDF, or send a heat-exchanger calculation report. The caller fills
 * one of the report properties before the form is shown. Form13_Load picks ReportCurrent and fills
 * in the date, the author remembered in _client.ini, and the calculation type. Printing builds a
 * Stimulsoft StiReport from PrintReport or PrintReportTwoStep and chooses its .mrt template, logo,
 * address, contacts and watermark through m_languageSwitcher, whose languageCode each forming step
 * switches and then restores. Saving writes ReportCurrent and then reuses the print path with
 * SaveStimulSoftReport set, so a PDF is written next to the saved files; sending writes to a
 * temporary folder, reads the files back, and shows FormSendCalculates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Stimulsoft.Report;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Viewer;

namespace HotExchager_Solver
{
    public partial class Form13 : SolvotroOfflineForm
    {
        /// <summary>
        /// Copied as NReport into the print reports in buttonPrint_Click and
        /// TwoStepReportMainForming.
        /// </summary>
        private int m_NReport;

        /// <summary>
        /// Form13_Load copies this into buttonSave.Enabled, so it must be set before the form
        /// loads; the constructor defaults it to true.
        /// </summary>
        public bool SaveEnable { get; set; }
        /// <summary>
        /// Unless isDorrevia is set, this selects the DorreviaRussia address and contact keys,
        /// logo_Dorrevia and codes 2/3 for simple reports and for the first step of two-step
        /// reports.
        /// </summary>
        public bool IsOnlyDorreviaForm { get; set; }
        /// <summary>
        /// Does the same as IsOnlyDorreviaForm, but only for the second-step logo, address and
        /// watermark of a two-step report.
        /// </summary>
        public bool IsOnlyDorreviaFormSecondStep { get; set; }
        /// <summary>
        /// Selects the myreport_air templates in simpleReportForming, but only while CheckForReport
        /// is false.
        /// </summary>
        public bool Air { get; set; }
        /// <summary>
        /// Company and Object are assigned one at a time as their checks pass, so a later failed
        /// check can leave them updated while FileName, Autor and Comment keep their earlier
        /// values.
        /// </summary>
        public string Company { get; private set; }
        public string Object { get; private set; }
        public int NReport { get; private set; }
        public string Autor { get; private set; }
        public string Comment { get; private set; }
        /// <summary>
        /// Set to today's short date in Form13_Load and never validated.
        /// </summary>
        public string Date { get; private set; }
        /// <summary>
        /// Taken from the calculation-name box; it becomes the report name and the base file name
        /// under the save folder.
        /// </summary>
        public string FileName { get; private set; }
        /// <summary>
        /// The save folder plus FileName, with no extension; DisplayReport appends ".pdf". It is
        /// only set in buttonSave_Click, before SaveStimulSoftReport is raised.
        /// </summary>
        private string pathFile { get; set; }
        /// <summary>
        /// Holds the full XML text read back from the temporary files in
        /// buttonSendToSolvotro_Click.
        /// </summary>
        private string calculateParameters { get; set; }

        /// <summary>
        /// Показывает, требуется ли вместо показа отчета экспортировать его в PDF
        /// </summary>
        private bool SaveStimulSoftReport { get; set; }

        /// <summary>
        /// Message from the last failed CheckValidationField call, which the button handlers show
        /// in a message box.
        /// </summary>
        internal string Error { get; set; }
        /// <summary>
        /// Отчет, возвращаемый формой на русском языке
        /// </summary>
        internal ConstractReport SaveReport { get; set; }
        /// <summary>
        /// Отчет, отвечающий за сохранение файла для английского языка
        /// </summary>
        internal ConstractReport SaveReport_en { get; set; }
        /// <summary>
        /// Second candidate for ReportCurrent, checked after SaveReport in GetReportSave; the _en
        /// variant is used when English is selected.
        /// </summary>
        internal CheckForReport CheckReport { get; set; }
        internal CheckForReport CheckReport_en { get; set; }
        /// <summary>
        /// Third and last candidate for ReportCurrent in GetReportSave.
        /// </summary>
        internal TwoStepReport TwoReport { get; set; }
        internal TwoStepReport TwoReport_en { get; set; }
        /// <summary>
        /// When set, buttonPrint_Click uses the single-report path and ignores PrintReportTwoStep;
        /// the radio buttons choose between this and PrintReport_en.
        /// </summary>
        internal ConstractReport PrintReport { get; set; }
        /// <summary>
        /// Two-step print report, used only when PrintReport is null; buttonPrint_Click pairs it
        /// with PrintReportTwoStep_en by language.
        /// </summary>
        internal TwoStepReportPrint PrintReportTwoStep { get; set; }

        internal ConstractReport PrintReport_en { get; set; }
        internal TwoStepReportPrint PrintReportTwoStep_en { get; set; }
        /// <summary>
        /// Chosen once in Form13_Load. While it is null, saving and sending stop with an
        /// input-error message.
        /// </summary>
        internal MyReport ReportCurrent { get; set; }
        /// <summary>
        /// Suffix added to .mrt template names. For example, English plus a non-empty DataLength
        /// gives myreport_pp_en.mrt.
        /// </summary>
        public string LanguageReport
        {
            get
            {
                if (radioButtonRussianLanguage.Checked)
                    return "";
                else
                    return "_en";
            }
        }
        /// <summary>
        /// When true, simpleReportForming ignores Air and always loads the myreport or myreport_pp
        /// template.
        /// </summary>
        public bool CheckForReport { get; set; }

        /// <summary>
        /// Opens the report designer, exports a PDF, or shows the viewer, depending on the keyboard
        /// and on SaveStimulSoftReport.
        /// </summary>
        private void DisplayReport(StiReport stiReport)
        {
            // This matches only when Control alone is held, because ModifierKeys must equal
            // Keys.Control exactly. In that case the designer opens and no PDF is written, even
            // during a save.
            if (ModifierKeys == Keys.Control)
            {
                stiReport.Design();
            }
            else
            {
                if (SaveStimulSoftReport)
                {
                    // The report is rendered first, so the export has pages to write.
                    stiReport.Render();
                    stiReport.ExportDocument(StiExportFormat.Pdf, pathFile + ".pdf");
                }
                else
                    stiReport.Show();
            }

        }

        /// <summary>
        /// These defaults suit a plain simple report: no forced check templates, no air templates,
        /// saving enabled, and no Dorrevia overrides.
        /// </summary>
        public Form13()
        {
            InitializeComponent();
            CheckForReport = false;
            Air = false;
            SaveEnable = true;

            IsOnlyDorreviaForm = false;
            IsOnlyDorreviaFormSecondStep = false;
        }

        /// <summary>
        /// проверка корректности нажатия кнопки "Сохранить"
        /// </summary>
        /// <returns></returns>
        private bool CheckValidationField()
        {
            // Both client and object need at least two characters: "AB" passes and "A" fails.
            if (textBoxCompany.Text.Length < 2)
            {
                Error = m_languageSwitcher.Translate("err", "Имя клиента задано некорректно");
                return false;
            }
            else
                Company = textBoxCompany.Text;

            if (textBoxObject.Text.Length < 2)
            {
                Error = m_languageSwitcher.Translate("err", "Название объекта задано некорректно");
                return false;
            }
            else
                Object = textBoxObject.Text;

            // The calculation name needs at least three characters because it also becomes the
            // file name.
            if (textBoxNameCalculate.Text.Length < 3)
            {
                Error = m_languageSwitcher.Translate("err", "Название отчета задано некорректно");
                return false;
            }
            // Author and comment are not checked, so both may be empty.
            FileName = textBoxNameCalculate.Text;
            Autor = textBoxAutor.Text;
            Comment = textBoxComment.Text;


            return true;
        }

        /// <summary>
        /// Формирует отчет по расчету
        /// </summary>
        /// <param name="report"> Класс отчета</param>
        /// <param name="stireport">Класс библиотеки StimulSoft</param>
        /// <param name="langCode">Код языка по классу языков</param>
        /// <param name="CompanyAddress">Адрес компании</param>
        /// <param name="CompanyContacts">Контактная информация компании</param>
        private void simpleReportForming(ConstractReport report, StiReport stireport, int langCode,
                                         string CompanyAddress, string CompanyContacts,
                                         string enSuffix)
        {

            // The caller's code is saved because simpleReportLogoForming overwrites languageCode
            // through CreateReportLogo.
            int oldLangCode = m_languageSwitcher.languageCode;
            m_languageSwitcher.languageCode = langCode;

            //Формируем логотипы
            simpleReportLogoForming(report);

            // The _pp templates are chosen whenever DataLength has rows. For example, with Air
            // true, CheckForReport false, 5 rows and English, the template is
            // myreport_air_pp_en.mrt.
            if (CheckForReport == false)
            {
                if (Air == false)
                {
                    if (report.DataLength.Rows.Count != 0)
                        stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport_pp" + enSuffix + ".mrt");
                    else
                        stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport" + enSuffix + ".mrt");
                }
                else
                {
                    if (report.DataLength.Rows.Count != 0)
                        stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport_air_pp" + enSuffix + ".mrt");
                    else
                        stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport_air" + enSuffix + ".mrt");
                }
            }
            else
            {
                if (report.DataLength.Rows.Count != 0)
                    stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport_pp" + enSuffix + ".mrt");
                else
                    stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport" + enSuffix + ".mrt");
            }

            // By this point CreateReportLogo has replaced the code set from langCode, so
            // CompanyName for every page's watermark is read in the code the logo step chose.
            foreach (Stimulsoft.Report.Components.StiPage page in stireport.Pages.Items)
            {
                Stimulsoft.Report.Components.StiWatermark watermark = new Stimulsoft.Report.Components.StiWatermark();
                watermark.Text = m_languageSwitcher.GetValue("CompanyName");
                page.Watermark = watermark;
            }

            // Restores the caller's code, which also undoes the change made by the logo step.
            m_languageSwitcher.languageCode = oldLangCode;
        }

        /// <summary>
        /// isDorrevia takes precedence over IsOnlyDorreviaForm. Both use the same logo with codes
        /// 2/3 and differ only in the address and contact keys. The fallback uses codes 0/1 and a
        /// logo per language. This leaves languageCode changed, and the caller restores it.
        /// </summary>
        private void simpleReportLogoForming(ConstractReport report)
        {
            if (m_languageSwitcher.isDorrevia == true)
            {
                // The Russian button picks the even code of each pair and English picks the odd
                // one.
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateReportLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 2);
                }
                else
                {
                    CreateReportLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 3);
                }
            }
            else if (IsOnlyDorreviaForm == true)
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateReportLogo(report, "CompanyAddressDorreviaRussia", "CompanyContactsDorreviaRussia", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 2);
                }
                else
                {
                    CreateReportLogo(report, "CompanyAddressDorreviaRussia", "CompanyContactsDorreviaRussia", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 3);
                }
            }
            else
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateReportLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.ruSolvotro_Logo, 0);
                }
                else
                {
                    CreateReportLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.enSolvotro_Logo, 1);
                }
            }
        }

        /// <summary>
        /// Функция формирования общих для 1 и 2 шага данных
        /// </summary>
        /// <param name="report"></param>
        /// <param name="langCode"></param>
        private void TwoStepReportMainForming(TwoStepReportPrint report, int langCode)
        {
            // Switched and restored around the assignments; none of them reads the language
            // switcher.
            int oldLangCode = m_languageSwitcher.languageCode;
            m_languageSwitcher.languageCode = langCode;

            // Name goes to the report that was passed in, before the switch below re-points the
            // local reference.
            report.Name = FileName;

            // Codes 0 and 2 are Russian and select PrintReportTwoStep; 1 and 3 select
            // PrintReportTwoStep_en. buttonPrint_Click passes the report for the same language, so
            // both point to one object in that flow.
            switch (langCode)
            {
                case 0:
                case 2:
                    report = PrintReportTwoStep;
                    break;
                default:
                    report = PrintReportTwoStep_en;
                    break;
            }

            // These fields are copied from the values CheckValidationField and Form13_Load stored.
            report.Company = Company;
            report.Object = Object;
            report.NReport = m_NReport;
            report.Autor = Autor;
            report.Date = Date;
            report.Comment = Comment;

            m_languageSwitcher.languageCode = oldLangCode;
        }

        /// <summary>
        /// The first step follows IsOnlyDorreviaForm and the second follows
        /// IsOnlyDorreviaFormSecondStep, so the two halves can carry different address, contact and
        /// logo sets. The language code is restored after each half because Create*Logo overwrite
        /// it.
        /// </summary>
        private void TwoStepReportLogoForming(TwoStepReportPrint report)
        {
            int oldLangCode = m_languageSwitcher.languageCode;
            if (m_languageSwitcher.isDorrevia == true)
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateFirstStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 2);
                }
                else
                {
                    CreateFirstStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 3);
                }
            }
            else if (IsOnlyDorreviaForm == true)
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateFirstStepLogo(report, "CompanyAddressDorreviaRussia", "CompanyContactsDorreviaRussia", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 2);
                }
                else
                {
                    CreateFirstStepLogo(report, "CompanyAddressDorreviaRussia", "CompanyContactsDorreviaRussia", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 3);
                }
            }
            else
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateFirstStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.ruSolvotro_Logo, 0);
                }
                else
                {
                    CreateFirstStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.enSolvotro_Logo, 1);
                }
            }
            m_languageSwitcher.languageCode = oldLangCode;

            if (m_languageSwitcher.isDorrevia == true)
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateSecondStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 2);
                }
                else
                {
                    CreateSecondStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 3);
                }
            }
            else if (IsOnlyDorreviaFormSecondStep == true)
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateSecondStepLogo(report, "CompanyAddressDorreviaRussia", "CompanyContactsDorreviaRussia", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 2);
                }
                else
                {
                    CreateSecondStepLogo(report, "CompanyAddressDorreviaRussia", "CompanyContactsDorreviaRussia", HotExchager_Solver.Properties.Resources.logo_Dorrevia, 3);
                }
            }

            else
            {
                if (radioButtonRussianLanguage.Checked == true)
                {
                    CreateSecondStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.ruSolvotro_Logo, 0);
                }
                else
                {
                    CreateSecondStepLogo(report, "CompanyAddress", "CompanyContacts", HotExchager_Solver.Properties.Resources.enSolvotro_Logo, 1);
                }
            }
            m_languageSwitcher.languageCode = oldLangCode;


        }

        /// <summary>
        /// Loads the two-step template and sets a CompanyName watermark on each page, reading the
        /// name in a code that depends on language and the two Dorrevia flags.
        /// </summary>
        private void TwoStepReportSecondaryForming(StiReport stireport,
                                                    TwoStepReportPrint report,
                                                    string enSuffix)
        {
            //Проверяем, являются ли параметры пустыми для выбора нужного отчета
            bool containtPipe = false;
            // Restored at the end, so the increments below never leak to the caller.
            int oldLangCode = m_languageSwitcher.languageCode;
            //Меняем язык на английский
            if (!string.IsNullOrEmpty(enSuffix) && m_languageSwitcher.languageCode % 2 == 0)
                m_languageSwitcher.languageCode++;

            // The _pp template is used only when both step tables have columns. It is indexed as
            // four pages (0–3); the plain template is indexed as two (0–1).
            if (report.LengthStepI.Columns.Count != 0 && report.LengthStepII.Columns.Count != 0)
            {
                stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport2STEP_pp" + enSuffix + ".mrt");
                containtPipe = true;
            }
            else
                stireport.Load(System.Windows.Forms.Application.StartupPath + @"\myreport2STEP" + enSuffix + ".mrt");



            // Codes 0/1 are shifted by 2 only to read CompanyName from the 2/3 set, then shifted
            // back. Pages 2–3 (or page 1) follow IsOnlyDorreviaForm.
            if (IsOnlyDorreviaForm == true && m_languageSwitcher.languageCode < 2)
            {
                m_languageSwitcher.languageCode += 2;

                // Example: code 1 becomes 3 for this read and goes back to 1. Codes already at 2
                // or above skip this branch.
                string v = m_languageSwitcher.GetValue("CompanyName");

                m_languageSwitcher.languageCode -= 2;

                if (containtPipe == true)
                {
                    stireport.Pages.Items[2].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                    stireport.Pages.Items[3].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
                else
                {
                    stireport.Pages.Items[1].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
            }
            else
            {
                // Here CompanyName is read in the current code, which already is 2/3 when
                // isDorrevia or the earlier increment put it there.
                string v = m_languageSwitcher.GetValue("CompanyName");

                if (containtPipe == true)
                {
                    stireport.Pages.Items[2].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                    stireport.Pages.Items[3].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
                else
                {
                    stireport.Pages.Items[1].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
            }

            // Same temporary shift for pages 0–1 (or page 0), which follow
            // IsOnlyDorreviaFormSecondStep instead.
            if (IsOnlyDorreviaFormSecondStep == true && m_languageSwitcher.languageCode < 2)
            {
                m_languageSwitcher.languageCode += 2;

                string v = m_languageSwitcher.GetValue("CompanyName");

                m_languageSwitcher.languageCode -= 2;

                if (containtPipe == true)
                {
                    stireport.Pages.Items[0].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                    stireport.Pages.Items[1].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
                else
                {
                    stireport.Pages.Items[0].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
            }
            else
            {
                // Same read as the first-step fallback: the current code is used unchanged.
                string v = m_languageSwitcher.GetValue("CompanyName");

                if (containtPipe == true)
                {
                    stireport.Pages.Items[0].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                    stireport.Pages.Items[1].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
                else
                {
                    stireport.Pages.Items[0].Watermark = new Stimulsoft.Report.Components.StiWatermark { Text = v };
                }
            }




            m_languageSwitcher.languageCode = oldLangCode;



        }

        /// <summary>
        /// Создание общих логотипов
        /// </summary>
        /// <param name="report">Класс Report </param>
        /// <param name="cAddress">Ключ конфига с адресом</param>
        /// <param name="cContacts">Ключ конфига контактной информации</param>
        /// <param name="Logo">Логотип</param>
        /// <param name="lCode">Код языка</param>
        private void CreateReportLogo(ConstractReport report, string cAddress, string cContacts, System.Drawing.Bitmap Logo, int lCode)
        {
            // Leaves languageCode at lCode; the callers of the logo-forming methods restore it.
            m_languageSwitcher.languageCode = lCode;
            report.CompanyAddress = m_languageSwitcher.GetValue(cAddress);
            report.CompanyContacts = m_languageSwitcher.GetValue(cContacts);
            report.LogoForMrt = Logo;
        }

        /// <summary>
        /// Like CreateReportLogo, but fills the first-step (I) address, contacts and logo of a
        /// two-step report.
        /// </summary>
        private void CreateFirstStepLogo(TwoStepReportPrint report, string cAddress, string cContacts, System.Drawing.Bitmap Logo, int lCode)
        {
            m_languageSwitcher.languageCode = lCode;
            report.CompanyAddressI = m_languageSwitcher.GetValue(cAddress);
            report.CompanyContactsI = m_languageSwitcher.GetValue(cContacts);
            report.LogoForMrtI = Logo;
        }

        /// <summary>
        /// Fills the second-step (II) fields; it also leaves languageCode at lCode.
        /// </summary>
        private void CreateSecondStepLogo(TwoStepReportPrint report, string cAddress, string cContacts, System.Drawing.Bitmap Logo, int lCode)
        {
            m_languageSwitcher.languageCode = lCode;
            report.CompanyAddressII = m_languageSwitcher.GetValue(cAddress);
            report.CompanyContactsII = m_languageSwitcher.GetValue(cContacts);
            report.LogoForMrtII = Logo;
        }

        /// <summary>
        /// The first matching flag wins, in the order shown; if no flag is set, the result is an
        /// empty string. For example, IsMonoblock gives the two-step text. The Russian text serves
        /// as the Translate key in Form13_Load and is passed to WriteXml unchanged.
        /// </summary>
        private string GetReportType(MyReport report)
        {
            if (report.IsConstruct) return "Стандартный расчет";
            if (report.IsCheckFor) return "Поверочный расчет";
            if (report.IsTwoStep || report.IsMonoblock || report.IsLowBackward) return "2х ступенчатая схема ГВС";
            if (report.IsCheckForPlus) return "Поверочный расчет по нагрузке";
            if (report.IsAir) return "Стандартный расчет (конденсация)";
            if (report.IsAirCheckFor) return "Поверочный расчет (конденсация)";
            if (report.IsTwoStepCheck) return "Поверочный расчет, 2-х ст. схема";

            return String.Empty;
        }

        /// <summary>
        /// For the selected language it returns the first non-null of the save, check and two-step
        /// reports, or null. It is called only from Form13_Load, so a later language change does
        /// not re-run this choice.
        /// </summary>
        private MyReport GetReportSave()
        {
            if (radioButtonRussianLanguage.Checked == true)
            {
                if (SaveReport != null) return SaveReport;
                if (CheckReport != null) return CheckReport;
                if (TwoReport != null) return TwoReport;
            }
            else
            {
                if (SaveReport_en != null) return SaveReport_en;
                if (CheckReport_en != null) return CheckReport_en;
                if (TwoReport_en != null) return TwoReport_en;
            }
            return null;
        }

        private void Form13_Load(object sender, EventArgs e)
        {
            // Language setup runs before the GetValue and Translate calls below.
            StartLanguageCommon();
            this.Text = m_languageSwitcher.GetValue("Form13_caption");

            ReportCurrent = GetReportSave();
            buttonSave.Enabled = SaveEnable;

            if (ReportCurrent != null)
            {
                // The save folder is made here so that later writes under it find the directory.
                if (!Directory.Exists(m_languageSwitcher.GetSaveReportFolder()))
                    Directory.CreateDirectory(m_languageSwitcher.GetSaveReportFolder());

                Date = DateTime.Now.ToShortDateString();
                textBoxDate.Text = Date;

                // The first line of _client.ini holds the author, which Form13_FormClosing writes
                // back, so the last valid author is offered again next time.
                if (File.Exists(m_languageSwitcher.GetRegFolder() + @"\_client.ini"))
                {
                    using (StreamReader reader = new StreamReader(m_languageSwitcher.GetRegFolder() + @"\_client.ini"))
                    {
                        Autor = reader.ReadLine();
                    }
                    textBoxAutor.Text = Autor;
                }

                // GetReportType returns a Russian type name, which is used as the key for the
                // displayed translation.
                textBoxTypeCalculate.Text = m_languageSwitcher.Translate("report", GetReportType(ReportCurrent));
            }
            else
            {
                Date = DateTime.Now.ToShortDateString();
                textBoxDate.Text = Date;
                // With no ReportCurrent, the two-step check type is shown; save and send will
                // still refuse to run.
                textBoxTypeCalculate.Text = m_languageSwitcher.Translate("report", "Поверочный расчет, 2-х ст. схема");
            }
        }

        /// <summary>
        /// The author is remembered only when all fields are valid. Closing is never cancelled, and
        /// this call also overwrites the Company, Object and related properties.
        /// </summary>
        private void Form13_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CheckValidationField())
            {
                if (!File.Exists(m_languageSwitcher.GetRegFolder()))
                    Directory.CreateDirectory(m_languageSwitcher.GetRegFolder());

                // Overwrites _client.ini with a single line.
                using (StreamWriter writer = new StreamWriter(m_languageSwitcher.GetRegFolder() + @"\_client.ini"))
                {
                    writer.WriteLine(Autor);
                }
            }
        }

        /// <summary>
        /// Save flow: validate, copy the fields into ReportCurrent, confirm any overwrite, write
        /// the data files, export the PDF through the print path, then refresh the open list of
        /// calculations.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (!CheckValidationField())
            {
                MessageBox.Show(Error, m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (ReportCurrent == null)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Ошибка ввода данных"), m_languageSwitcher.GetValue("CompanyName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ReportCurrent.Company = Company;
            ReportCurrent.Object = Object;
            ReportCurrent.Autor = Autor;
            ReportCurrent.Date = Date;
            ReportCurrent.Comment = Comment;
            ReportCurrent.Name = FileName;

            // The path has no extension; ".bin" is used for the overwrite check and ".pdf" for the
            // export.
            pathFile = m_languageSwitcher.GetSaveReportFolder() + @"\" + FileName;

            // The prompt appears only when the .bin file already exists; answering No returns
            // before anything is written.
            if (File.Exists(pathFile + ".bin") &&
                MessageBox.Show(m_languageSwitcher.Translate("message", "Файл с данным именем уже существует, перезаписать данные?"),
                                m_languageSwitcher.GetValue("CompanyName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // The object is passed straight from the text box, which matches Object after the
            // successful validation above.
            ReportCurrent.WriteXml(pathFile, FileName, GetReportType(ReportCurrent), Date, textBoxObject.Text, Autor);

            // While this flag is set, DisplayReport exports to pathFile.pdf instead of opening the
            // viewer; buttonPrint_Click validates the fields again.
            SaveStimulSoftReport = true;
            buttonPrint_Click(sender, e);

            MessageBox.Show(m_languageSwitcher.Translate("message", "Отчет успешно сохранен"), m_languageSwitcher.GetValue("CompanyNameFull"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            // Refresh is called on each visible form named FormOpenCalculates, so any open list
            // reflects the new save.
            List<Form> visibleForms = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                if (form.Visible)
                    visibleForms.Add(form);
            }
            foreach (Form form in visibleForms)
            {
                if (form.Name == "FormOpenCalculates")
                    ((FormOpenCalculates)form).Refresh();
            }

            // Cleared so that a later Print opens the viewer instead of writing a PDF.
            SaveStimulSoftReport = false;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // On a form shown modally, setting DialogResult closes it, which raises
            // Form13_FormClosing.
            DialogResult = DialogResult.Cancel;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (!CheckValidationField())
            {
                MessageBox.Show(Error, m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // These settings go on the Stimulsoft configuration service, so they also apply to
            // viewers opened later.
            StiViewerConfigService viewerConfig = StiConfig.Services.GetService(typeof(StiViewerConfigService)) as StiViewerConfigService;
            viewerConfig.PageDeleteEnabled = false;
            viewerConfig.PageDesignEnabled = false;
            viewerConfig.SaveEnabled = true;
            viewerConfig.SendEMailEnabled = false;
            viewerConfig.ThumbsPanelEnabled = true;
            viewerConfig.ToolEditorActive = false;
            viewerConfig.ToolEditorEnabled = true;
            viewerConfig.PageNewEnabled = false;

            // Saved here and restored at the end, after every forming step has changed the code.
            int oldLangCode = m_languageSwitcher.languageCode;

            //Оставляем доступным только экспорт в PDF
            foreach (Stimulsoft.Base.Services.StiService service in StiConfig.Services)
            {
                // Every export service except PDF is turned off.
                if (service is StiExportService)
                    service.ServiceEnabled = service is StiPdfExportService;
            }

            // The simple report takes precedence. If neither print report is set, nothing is built
            // or shown.
            if (PrintReport != null)
            {
                ConstractReport report = radioButtonRussianLanguage.Checked ? PrintReport : PrintReport_en;
                report.Name = FileName;
                report.Company = Company;
                report.Object = Object;
                report.NReport = m_NReport;
                report.Autor = Autor;
                report.Date = Date;
                report.Comment = Comment;

                StiReport stireport = new StiReport();
                // These names must match the data sources defined in the loaded .mrt templates.
                stireport.RegData("ReportData", report.ReportDataTable);
                stireport.RegData("DataLength", report.DataLength);

                // Only codes 2 and 0 are passed, but the logo step then sets the code from the
                // selected language and flags, and that code decides what is read.
                if (m_languageSwitcher.isDorrevia == true)
                    simpleReportForming(report, stireport, 2, m_languageSwitcher.GetValue("CompanyAddress"), m_languageSwitcher.GetValue("CompanyContacts"), LanguageReport);
                else if (IsOnlyDorreviaForm == true)
                    simpleReportForming(report, stireport, 2, m_languageSwitcher.GetValue("CompanyAddressDorreviaRussia"), m_languageSwitcher.GetValue("CompanyContactsDorreviaRussia"), LanguageReport);
                else
                    simpleReportForming(report, stireport, 0, m_languageSwitcher.GetValue("CompanyAddress"), m_languageSwitcher.GetValue("CompanyContacts"), LanguageReport);

                DisplayReport(stireport);
            }
            else if (PrintReportTwoStep != null)
            {
                // Unlike the simple path, the two-step path uses one branch for isDorrevia or
                // IsOnlyDorreviaForm; the logo step below still tells them apart.
                TwoStepReportPrint report = radioButtonRussianLanguage.Checked ? PrintReportTwoStep : PrintReportTwoStep_en;

                // Codes 2/3 when either isDorrevia or IsOnlyDorreviaForm is set, 0/1 otherwise,
                // with the odd code for English.
                if (m_languageSwitcher.isDorrevia == true || IsOnlyDorreviaForm == true)
                {
                    int langCode = radioButtonRussianLanguage.Checked ? 2 : 3;
                    TwoStepReportMainForming(report, langCode);
                }
                else
                {
                    int langCode = radioButtonRussianLanguage.Checked ? 0 : 1;
                    TwoStepReportMainForming(report, langCode);
                }

                // Logos and names are filled first, then CompileDataSet runs before ReportDataSet
                // is registered with the StiReport.
                TwoStepReportLogoForming(report);
                report.CompileDataSet();

                StiReport stireport = new StiReport();
                stireport.RegData("ReportData", report.ReportDataSet);
                stireport.RegData("LengthStepI", report.LengthStepI);
                stireport.RegData("LengthStepII", report.LengthStepII);

                // The template is loaded after the data is registered, and the watermarks are set
                // on its pages.
                TwoStepReportSecondaryForming(stireport, report, LanguageReport);
                DisplayReport(stireport);
            }

            // Restores the code saved before any forming step.
            m_languageSwitcher.languageCode = oldLangCode;
        }

        /// <summary>
        /// Send flow: check the network, validate, write the report to a temporary folder, build a
        /// summary from the written files, show the send dialog, and delete the folder.
        /// </summary>
        private void buttonSendToSolvotro_Click(object sender, EventArgs e)
        {
            // The network check runs before validation, so with no connection the fields are not
            // checked.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "NoConnetion"));
                return;
            }

            if (!CheckValidationField())
            {
                MessageBox.Show(Error, m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (ReportCurrent == null)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Ошибка ввода данных"), m_languageSwitcher.GetValue("CompanyName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ReportCurrent.Company = Company;
            ReportCurrent.Object = Object;
            ReportCurrent.Autor = Autor;
            ReportCurrent.Date = Date;
            ReportCurrent.Comment = Comment;
            ReportCurrent.Name = FileName;

            // CreateDirectory returns the existing folder if TempCalc is already there.
            DirectoryInfo tempFolder = Directory.CreateDirectory(m_languageSwitcher.GetSaveReportFolder() + @"\TempCalc");
            string tempPath = tempFolder.FullName + @"\" + FileName;
            // Writes the same files as a save, but under TempCalc, so the saved reports are not
            // touched.
            ReportCurrent.WriteXml(tempPath, FileName, GetReportType(ReportCurrent), Date, textBoxObject.Text, Autor);

            string info = "";
            string calculateName = "";

            // Format.XML and Format.BIN give the suffixes WriteXml used for its two files.
            using (StreamReader reader = new StreamReader(tempPath + Format.XML))
            {
                calculateParameters = reader.ReadToEnd();
            }

            // The first five lines of the .bin file are read in this order: name, type, date,
            // object, author. The summary depends on WriteXml keeping that order.
            using (StreamReader reader = new StreamReader(tempPath + Format.BIN))
            {
                calculateName = reader.ReadLine();
                info = info + "Название расчета: " + calculateName + Environment.NewLine;
                info = info + "Тип расчета: " + reader.ReadLine() + Environment.NewLine;
                info = info + "Дата: " + reader.ReadLine() + Environment.NewLine;
                info = info + "Объект: " + reader.ReadLine() + Environment.NewLine;
                info = info + "Автор: " + reader.ReadLine() + Environment.NewLine;
            }

            // Text from parseCalculateInfo, given the displayed type and the temporary path, is
            // appended after the five header lines.
            info += parseCalculateInfo(textBoxTypeCalculate.Text, tempPath);

            // The send dialog is modal and is disposed once it closes.
            FormSendCalculates formSend = new FormSendCalculates(calculateName, info);
            formSend.ShowDialog();
            formSend.Dispose();

            // The temporary folder and its files are deleted recursively only after the dialog
            // returns.
            Directory.Delete(tempFolder.FullName, true);
        }
    }
}
