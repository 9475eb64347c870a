/*
 * Base form for the heat-exchanger calculation forms. It holds a single solver object that every
 * instance shares, along with the media, flange and unit managers. It also provides helpers that
 * place controls, check typed input and report errors. Once a solution exists, data from the
 * solver's current exchanger and a result record go into either a printable report or a CRM data
 * row. A saved calculation XML file is turned into a plain-text mail body chosen by its caption.
 * The solver needs its property manager (SetManager, then ReadPh) and its price table (dtPrices)
 * before it calculates, and each mail builder loads its file into one shared XmlDocument that the
 * line helpers then read.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using Utility;
using PhisicsDependency;

using TalveNex;
using LanguageSwitcher;
using System.Globalization;
using System.Threading;


namespace HotExchager_Solver
{
    /// <summary>
    /// Holds the state that derived calculation forms build on. Several properties write through to
    /// the shared solver as well as to their own field, so a value set through one form reaches
    /// every other form.
    /// </summary>
    public class SolvotroOfflineForm: Form
    {
        protected string m_lastError = String.Empty;

        protected DataTable m_dtPrice = null;

        protected bool m_bAutorized = true;
        protected string m_sID = String.Empty;
       
        

        protected Assortment m_flangeHot;
        protected Assortment m_flangeCold;

        protected bool m_bCRM;

        protected bool m_bFlanceInclude = true;

        protected bool m_bBlockEvent;

        protected double m_EURO = KitConstant.defaultEuro;
        

        protected PhisicsDependency.PhisicFeatureManager m_manager;
        /// <summary>
        /// Temperature limits, copied from KitTemperature.MaxT in the constructor.
        /// </summary>
        protected int[] m_MaxT;


        protected WrapperManager m_wrapperManager = new WrapperManager();
        protected PlaneManager m_plate_manager = new PlaneManager(false);
        protected PTOPicture m_phePicture;
        /// <summary>
        /// The thread culture's number format, captured once when the form is constructed.
        /// </summary>
        protected System.Globalization.NumberFormatInfo m_nfi;

        /// <summary>
        /// Static, so every form translates through the same switcher and reads the same language
        /// code.
        /// </summary>
        static protected LangSwitcher m_languageSwitcher = new LangSwitcher(0);


        /// <summary>
        /// Created lazily by BaseSolver. Because it is static, one solver serves all forms for the
        /// life of the program.
        /// </summary>
        private static TalveNex.Solver_Base m_baseSolver = null;

        /// <summary>
        /// Every instance starts with the same object from BaseSolver. Prices, the property
        /// manager, the exchanger list and results set through one form are therefore seen by all
        /// the others.
        /// </summary>
        protected TalveNex.Solver_Base m_solver = BaseSolver;

        
        protected QMeasureManager m_qMeasureMan = new QMeasureManager();
        protected GMeasureManager m_gMeasureMan = new GMeasureManager(0);
        protected RMeasureManager m_rMeasureMan = new RMeasureManager(0);
        protected SPMeasureManager m_spMeasureMan = new SPMeasureManager();

        protected PTOSpeciality m_PTOSpeciality = new PTOSpeciality();
        protected int m_plateThicknessIndex = 0;

        protected DataTable m_dtMedium;

        /// <summary>
        /// Holds the last calculation file loaded by a mail-body builder. The Fill helpers and
        /// GetMeasure read their tags from it, so they depend on whichever file was loaded last.
        /// </summary>
        protected XmlDocument xmlCalculationInfo = new XmlDocument();
        protected TinkeredName m_tinkeredNames = new TinkeredName();

        protected NewDorreviaNameCollection m_dorreviaNames = new NewDorreviaNameCollection();
        protected DorreviaName m_dorreviaBrazedNames = new DorreviaName();
        protected XGM_Names m_xgmNames = new XGM_Names();

        protected XG_Names m_xgNames = new XG_Names();

        protected XB_Names m_xbNames = new XB_Names();
        
        protected XB70 m_xb70Caption = new XB70();
        public int lambdaIndex = 0;


        
        protected GalsaVan.CalculateParameters m_ol = new GalsaVan.CalculateParameters();

        /// <summary>
        /// Reaches the solver only through the connectionToDbString setter; the initial value is
        /// not passed on.
        /// </summary>
        private string m_connectionToDbString = KitConstant.connectStringToWorkDb;

        protected delegate string GDF(double val, int sign);

        /// <summary>
        /// Rounds and writes with the current culture, so 1.254 with sign 2 gives "1,25" in a comma
        /// culture. Report code that needs a point replaces the comma afterwards.
        /// </summary>
        protected GDF GetDoubleFormat = (val, sign) => Math.Round(val, sign).ToString();


        

        

        public SolvotroOfflineForm()
        {
            ShowIcon = false;
            FlangeAssortment fa = new FlangeAssortment();

            // Both sides start with the same default assortment object until SetFlangeType gives
            // each side its own.
            m_flangeHot = m_flangeCold = fa.GetDefault();
  
 	          m_nfi = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;
             
              

              m_MaxT = KitTemperature.MaxT;

              m_phePicture = new PTOPicture();
        }


        protected void RedirectToPhe(HotExchanger hex)
        {
            // Without a network the address is not opened at all, even when one is set.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show(m_languageSwitcher.Translate("message", "Отсутствует интернет соединение"));
                return;
            }
            if (!String.IsNullOrEmpty(hex.WebAdress))
            {
                try
                {
                    // Process.Start hands the address to the shell. Any exception from that is
                    // shown as its full text and not rethrown.
                    System.Diagnostics.Process.Start(hex.WebAdress);
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.ToString());
                }
            }
            else MessageBox.Show(m_languageSwitcher.Translate("message", "Чертежи по данному типоразмеру в стадии разработки"));

        }



        
        /// <summary>
        /// Must be set before ReadPh is called. A null table makes ReadPh return without touching
        /// the solver.
        /// </summary>
        public void SetMediumTable(DataTable dt)
        {
            m_dtMedium = dt;
        }
        protected void ReadPh()
        {

            if (m_dtMedium == null) return;
            foreach (DataRow dr in m_dtMedium.Rows)
            {
                // Each row's mediaDescriptor column must hold a string with one medium description
                // in XML. Rows whose XML fails to read are skipped; the rest are converted to
                // primary features.
                string xml_des = (string)dr["mediaDescriptor"];

                MyManagerMedium mmm = new MyManagerMedium();
                if (mmm.ReadXMLfromString(xml_des))
                {
                    PrimaryFeature pf = MediumToPhConvert.GetPh(mmm);
                    // m_manager must already have been given by SetManager, because Add is called
                    // on it directly.
                    m_manager.Add(pf);
                }
                
            }
            // Handed to the solver even when no row was added, so from here on the shared solver
            // works with this form's manager.
            m_solver.SetManager(ref m_manager);
        }

        public void SetupPicture(ref HotExchanger he, int Le, PictureBox pictureBox, HotRecord re, PTO_Selecter.WinPTOselecter ptoSelecter)
        {


            // The XG and XB families use the right-hand picture. Its last argument is 2 for an
            // even language code and 3 for an odd one, so code 1 gives 3.
            if(m_xgNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))
                pictureBox.Image = m_phePicture.GetPTORightPicture(he.Name, Le, pictureBox.Width, pictureBox.Height, (2 + m_languageSwitcher.languageCode % 2));
            else
                pictureBox.Image = m_phePicture.GetPTOPicture(he.Name, Le, pictureBox.Width, pictureBox.Height);
            // The frame with the solution caption is drawn onto the image just placed in the box,
            // and only when a result record exists.
            if (re != null) DrawFrame(pictureBox.Image, ptoSelecter.solution);

        }

        // Controls and input checks of the check forms (Form10, Form16, Form5, Form17) and the
        // design forms (Form1, AirForm).
        protected T Put<T>(T c, string name, int x, int y, int w) where T : Control
        {
            // The control is added to this form's own Controls, so x and y are in the form's
            // client area. Its height stays as the control sets it, and returning the control lets
            // the caller keep setting it up in one expression.
            c.Name = name;
            c.Location = new Point(x, y);
            c.Width = w;
            Controls.Add(c);
            return c;
        }

        /// <summary>
        /// The row of the gas pressure at the inlet (caption, box in bar, unit) follows the fluid
        /// pickers: it is shown while one of them holds a gas, with the box under that picker
        /// where a mixture has its percentage, starting at the gas's pressure.
        /// </summary>
        protected static void FollowGas(Label caption, TextBox box, Label unit, params MediumControl.MediumControl[] pickers)
        {
            // The delegate ignores the index it receives and re-checks every picker. Whichever
            // picker changed, the first non-null picker holding a gas decides where the row goes.
            MediumControl.MediumControl.ChangeMediumIndex show = delegate
            {
                MediumControl.MediumControl gas = Array.Find(pickers, m => m != null && m.Gas);
                // Caption, box and unit hide together when no picker holds a gas.
                caption.Visible = box.Visible = unit.Visible = gas != null;
                if (gas == null)
                    return;
                // The box goes 4 px right of and 30 px below the gas picker's top-left corner. The
                // unit goes 4 px right of the box and 3 px lower, to line up with its text. A
                // picker at (100, 50) puts the box at (104, 80).
                box.Location = new Point(gas.Left + 4, gas.Top + 30);
                unit.Location = new Point(box.Right + 4, box.Top + 3);
                // Only an empty box takes the gas's pressure, so a value typed earlier survives a
                // change of fluid.
                if (box.Text == String.Empty)
                    box.Text = ((PhisicGasFeature)gas.medium).Pressure.ToString();
            };
            foreach (MediumControl.MediumControl m in pickers)
            {
                if (m == null)
                    continue;
                // Each picker re-runs the check when its index changes. It runs once more on load,
                // when the picker's final position is known.
                m.OnChangeIndex += show;
                m.Load += (s, e) => show(m.Index);
            }
            // Sets visibility straight away, before any picker has loaded or changed.
            show(0);
        }

        /// <summary>
        /// The gases among the pickers take the pressure of the box (bar), at which their
        /// properties are found; false when a gas is chosen and the box holds no positive number.
        /// </summary>
        protected static bool SetGasPressure(TextBox box, params MediumControl.MediumControl[] pickers)
        {
            double p;
            // Parsed with the current culture. "0", a negative number or non-numeric text all
            // count as invalid.
            bool valid = double.TryParse(box.Text, out p) && p > 0.0;
            foreach (MediumControl.MediumControl m in pickers)
            {
                // Invalid text matters only when a gas is present; with no gas among the pickers
                // the method returns true and ignores the box. When the text is invalid it returns
                // at the first gas, before any pressure is set, so no gas is left half updated.
                // When it is valid, every gas gets the same p.
                if (m != null && m.Gas)
                {
                    if (!valid)
                        return false;
                    ((PhisicGasFeature)m.medium).Pressure = p;
                }
            }
            return true;
        }

        /// <summary>
        /// Shows a wrong input as Form11 does: the message of the "err" section under the caption
        /// "Ошибка ввода данных". Gives false, so that a check can end with it.
        /// </summary>
        protected bool InputError(string error)
        {
            // Message and caption both go through the "err" section of the switcher, so both
            // appear in the current language.
            MessageBox.Show(m_languageSwitcher.Translate("err", error), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        protected bool ParseValue(TextBox box, string error, out double value)
        {
            // The || short-circuits, so a successful parse shows no message. On failure the
            // message appears and the result is false, with value left at the 0 that TryParse
            // writes.
            return double.TryParse(box.Text, out value) || InputError(error);
        }

        protected bool ParsePositive(TextBox box, string error, out double value)
        {
            // && binds tighter than ||, so this reads as (parsed and above zero) or show the
            // error. "-3" parses but fails the test: the message is shown, the result is false,
            // and value stays at -3.
            return double.TryParse(box.Text, out value) && value > 0.0 || InputError(error);
        }

        /// <summary>
        /// The checks take no hot inlet above 200 degrees (Form11 refuses it with this message).
        /// </summary>
        protected bool CheckInletT1(double T1)
        {
            // Exactly 200 passes and 200.1 is refused. Unlike InputError, this message is shown
            // without an icon.
            if (T1 > 200.0)
            {
                MessageBox.Show(m_languageSwitcher.Translate("err", "Температура входа по горячей стороне превосходит 200"), m_languageSwitcher.Translate("err", "Ошибка ввода данных"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// A selecter whose exchanger is not fully chosen shows its own error.
        /// </summary>
        protected bool CheckSelecter(PTO_Selecter.WinPTOselecter sel)
        {
            // Valid() decides. The message text comes from the selecter itself through
            // GetLastError, and only the caption is translated.
            if (sel.Valid())
                return true;
            MessageBox.Show(sel.GetLastError(), m_languageSwitcher.Translate("err", "Ошибка ввода данных"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        public void SetFlangeType(Assortment hotFlange, Assortment coldFlange)
        {
            m_flangeHot = hotFlange;
            m_flangeCold = coldFlange;
        }


        public string lastError { get { return m_lastError; } set { m_lastError = value; } }
        public int plateThicknessIndex { get { return m_plateThicknessIndex; } set { m_plateThicknessIndex = value; } }

        

        protected void FillThicknessComboBox(int power, string formName, ComboBox cBox)
        {
            cBox.BeginUpdate();
            cBox.Items.Clear();

            // Item 0 is the translated "Авто" entry and the thicknesses for the given power follow
            // from index 1. A selected index n > 0 therefore means entry n - 1 of
            // GetPlateThickness.
            cBox.Items.Add(m_languageSwitcher.Translate(formName,"Авто"));

            if (!KitConstant.external)
            {
                double[] thicknes = KitConstant.GetPlateThickness(power);
                foreach (double th in thicknes)
                {
                    cBox.Items.Add(th);
                }
            }

            // With KitConstant.external set, only the auto item exists, so plateThicknessIndex
            // must then be 0. A ComboBox throws ArgumentOutOfRangeException for an index beyond
            // its items.
            cBox.SelectedIndex = plateThicknessIndex;

            cBox.EndUpdate();
        }

        public void StartLanguageCommon()
        {
            // Uses this form's Name as the section, so the translation keys follow the form's
            // name.
            m_languageSwitcher.Translate(this.Name, this.Controls);
        }
       
        public bool isSolvotro
        {
            get { return m_languageSwitcher.isSolvotro; }
        }

        public bool isDorrevia
        {
            get { return m_languageSwitcher.isDorrevia; }
        }
        



        #region виртуальные функции
        protected virtual void CreateCRMReportEnd(DataTable dt, DataRow dr)
        {
            
            
        }

        #endregion

        public void DrawFrame(Image image, string solution)
        {
            // Captions longer than 35 characters are cut to 35 and given "...", so at most 38
            // characters are drawn.
            if(solution.Length > 35)
            {
                solution = solution.Substring(0, 35);
                solution += "...";
            }

            // Draws onto the given image in place, so a PictureBox showing that image shows the
            // frame without being reassigned.
            Graphics grf = Graphics.FromImage(image);
            Pen pen = new Pen(Color.Gray);

            Font font = new Font("VERDANA", 8, FontStyle.Regular);

            SizeF size = grf.MeasureString( solution, font);

            int weight = 3;
            // The frame's top edge runs through the middle of the caption. With text 14 px high it
            // lies at 3 + 7 = 10.
            int height = Convert.ToInt32(weight + size.Height / 2);
            // The left, bottom and right sides are inset by 3 px. The right side uses Width - 4 so
            // that it sits 3 px inside the last pixel column.
            grf.DrawLine(pen, weight, height, weight, image.Height - weight);
            grf.DrawLine(pen, weight, image.Height - weight, image.Width - weight -1, image.Height - weight);
            grf.DrawLine(pen, image.Width - weight -1 , image.Height - weight, image.Width - weight-1, height);

            int LineSegment = 8;
            // The top edge is split: an 8 px stub runs from x = 3 to 11, then comes a gap for the
            // caption. The line resumes at 3 + 8 + 9 + caption width, so a caption 100 px wide
            // leaves the gap from 11 to 120.
            grf.DrawLine(pen, weight, height, weight + LineSegment, height);
            grf.DrawLine(pen, weight + LineSegment + 3 * weight + (int)size.Width, height, image.Width - weight - 1,height);
          
            // The caption starts at x = 14, inside the gap, and its vertical centre sits on the
            // top edge.
            grf.DrawString(solution, font, new SolidBrush(Color.Black), weight + LineSegment + weight, height - (int)size.Height/2);
        }

        public void SetManager(ref PhisicFeatureManager manager)
        {
            // Stored as given. ReadPh later adds media to this same object and passes it to the
            // shared solver.
            m_manager = manager;
        }

        public bool CRM
        {
            set { m_bCRM = value; }
            get { return m_bCRM; }
        }

        public bool Autorized
        {
            set { m_bAutorized = value; }
            get { return m_bAutorized; }
        }

        public string ID
        {
            set { m_sID = value; }
            get { return m_sID; }
        }

        public DataTable dtPrices
        {
            get { return m_dtPrice; }
            set
            {
                m_dtPrice = value;

                // The shared solver receives the table on every set, whatever happens to the list
                // below.
                m_solver.Prices = m_dtPrice;

                // The exchanger list is loaded once for all forms. Once the shared solver holds
                // any exchanger, later sets only update prices.
                if (m_solver.HotExchangerList.Count > 0) return;

                if (KitConstant.XMLSerialization)
                {
                    if (m_bCRM)
                    {
                        // In CRM mode the exchangers are read from the price table itself.
                        m_solver.ReadFromDataBase(m_dtPrice, enTakePhe.UseInCRM);
                        return;
                    }
                    
                    // Otherwise they come from hotexchangers.dat in the program folder, read in a
                    // mode that depends on KitConstant.external.
                    String filename = Application.StartupPath + "\\hotexchangers.dat";
                    
                    if (KitConstant.external)
                        m_solver.ReadFromEncodeFile(filename, enTakePhe.UseOfflineSolvotro);
                    else
                        m_solver.ReadFromEncodeFile(filename, enTakePhe.UseOfflineInternal);
                }  
                else
                {
                    // Without XML serialization the list is rebuilt from the solver's four
                    // built-in groups, cleared first so no exchanger appears twice.
                    m_solver.RemoveAll();

                    m_solver.AddMainList();

                    m_solver.AddBigSize();

                    m_solver.AddTinkeredHE();

                    m_solver.AddDorrevia();
                }
            }
        }
        public bool flangeInclude { get { return m_bFlanceInclude; } set { m_bFlanceInclude = value; } }

        public double EURO
        {
            get { return m_EURO; }
            set { m_EURO = value; }
        }

        public GalsaVan.CalculateParameters OL
        {
            get { return m_ol; }
            set { m_ol = value; }
        }

        public static TalveNex.Solver_Base BaseSolver
        {
            get
            {
                // Created as a GalsaVan.Solver on first access and returned unchanged afterwards.
                if(m_baseSolver == null)
                    m_baseSolver = new GalsaVan.Solver();
                return m_baseSolver;
                
            }
        }
        public string connectionToDbString
        {
            get { return m_connectionToDbString; }
            set 
            { 
                m_connectionToDbString = value;
                // The solver is shared, so the new string applies to every form from now on.
                m_solver.connectionToDbString = m_connectionToDbString;
            }
        }
        public ConstractReport GetValidateCalcPrintReport(int language, PTO_Selecter.WinPTOselecter ptoSelecter, HotRecord re2, int LambdaIndex)
        {

            ConstractReport crep =new ConstractReport();

            // Takes the exchanger at the selecter's ptoIndex in the shared list, which must hold
            // the current result for it.
            TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];


            string sol = he.Name + "-";
            // The language is set before FullName is read and reset to 0 near the end of the
            // method.
            m_PTOSpeciality.Language = language;
            if (he.PTOType == 0)
            {
                // For PTOType 0 the solution ends with the KitMaxPower entry at the solver's
                // MaxPowerIndex, giving "NAME-16" when that entry is 16. Other types end with a
                // fixed "-25".
                int[] MaxArray = KitConstant.KitMaxPower;
                sol += MaxArray[m_solver.MaxPowerIndex].ToString();
            }
            else sol += "25";

            crep.PTOType = he.PTOType;
            crep.Solution = sol;
            crep.FullSpeciality = m_PTOSpeciality.FullName;
            crep.Version = (language == 0 ? "версия " : "version ") + VersionControl.HeatExchangerVersion.Version;
            crep.FrameNumber = re2.FrameIndex;
            crep.PlaneCount = re2.plates;

            


            int plateCount = crep.PlaneCount;
            int n1, n;

            // GetN12 splits plateCount - 1 into n and n1. These serve below as the hot and cold
            // channel counts for the volumes.
            KitConstant.GetN12(plateCount - 1, out n, out n1);

            crep.MaxPower = CommonFunctions.GetMaxP(he, ptoSelecter.P);

            string sPlate = String.Format("{0}-", plateCount);


            // The plate text is the count, "-" and the configuration. The configuration is
            // converted to channel notation for XGM and XG when PTOType is 0, and for the
            // Dorrevia, brazed Dorrevia and XB families otherwise.
            if (he.PTOType == 0)
            {
                if (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name))
                    sPlate += KitConstant.ConvertChannelToXGM(re2.Configure);
                else sPlate += re2.Configure;
            }
            else
            {
                if (he.Name.StartsWith(m_dorreviaNames.Prefix) || m_dorreviaBrazedNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))
                    sPlate += KitConstant.ConvertChannelToXGM(re2.Configure);
                else sPlate += re2.Configure;
            }

            // A mixed arrangement adds the selecter's mix solution after a space for XGM names.
            // Every other family appends re2.Proc directly.
            if (re2.Mixed)
            {
                if (m_xgmNames.IsIn(he.Name))
                {
                    sPlate += " ";
                    sPlate += ptoSelecter.xgmMixSolution;
                    
                }
                else sPlate += re2.Proc;

            }

               

            crep.PlateComponent = sPlate;

            

            // Uses the same factors as CreateCRMReport: Q is multiplied by 0.86 and both flows by
            // 3.6.
            crep.Q = re2.Q * 0.86;
            crep.G1 = m_solver.G1 * 3.6;
            crep.G2 = m_solver.G2 * 3.6;


            // Each side shows the larger of its two channel velocities, then the port velocity.
            double wch = Math.Max(re2.WCHot, re2.WCHot_TM);
            double wph = re2.WPHot;
            double WCCold = Math.Max(re2.WCCold, re2.WCCold_TM);
            double wpcold = re2.WPCold;

                



            // Both values are written to two decimals, and the comma swap gives a point in any
            // culture, so "0,46 / 1,2" becomes "0.46 / 1.2".
            crep.SpeedHotString = (GetDoubleFormat(wch, 2) + " / " + GetDoubleFormat(wph, 2)).Replace(",", ".");
            crep.SpeedColdString = (GetDoubleFormat(WCCold, 2) + " / " + GetDoubleFormat(wpcold, 2)).Replace(",", ".");
            crep.MaxPowerIndex = m_solver.MaxPowerIndex;
            crep.LambdaIndex = LambdaIndex;
            crep.HeName = he.Name;
            crep.Proc = re2.Proc;

            crep.Configure = re2.Configure;
            // For PTOType 0 this is the tabulated temperature nearest to T1; every other type gets
            // 200.
            crep.MaxT = he.PTOType == 0 ? KitTemperature.GetNearest(m_solver.T1) : 200;
            crep.SourceDQ = (int)m_solver.dQ;

            

            // Each drop is multiplied by 10 and divided by 98067, so 98067 gives 10 and 49033.5
            // gives 5.
            crep.SourceDPHot = re2.dPHot * 10 / 98067;
            crep.SourceDPCold = re2.dPCold * 10 / 98067;
            crep.DQ = (int)m_solver.OutDQ;
            // K × 860 / 1000 is written with no decimals, so a K of 5000 gives "4300".
            crep.StringTag = GetDoubleFormat(re2.K * 860 / 1000.0, 0);
            crep.Square = re2.Square;

            
            // The solver gives a plate thickness for the lambda index's plate name. The text then
            // gets " мм" or " mm" by language, followed by the material.
            double deltaH = m_solver.GetDeltaP(ref he, m_plate_manager.GetName(LambdaIndex));
            string sPlaneMaterial = deltaH.ToString() + (language == 0 ? " мм" : " mm");
            sPlaneMaterial += "  " + CommonFunctions.GetMaterial(he, LambdaIndex);

            crep.PlaneMaterial = sPlaneMaterial;

            crep.ConnectionHot = (language == 0 ? he.connectionStringRu : he.connectionStringEn);

            int Le = 0;
            if (re2 != null)
            {
                
                // For PTOType 0 the plate total comes from the selecter; otherwise it is the
                // exchanger's split at its solution index. Le, the frame length, follows from it
                // and also sizes the picture.
                int total_plate = he.PTOType == 0 ? ptoSelecter.plates : he.TP.GetPlateSplit(he.TP.SolutionIndex);
                Le = he.GetL(ptoSelecter.pass, m_solver.MaxPowerIndex, total_plate, re2.Configure);

                
            }

            crep.FrameLength = Le;
            crep.MaxPlanes = m_solver.GetMaxPlanes(he, re2.plates, m_solver.MaxPowerIndex, re2.Configure);
            crep.Record = re2;

            // Channel volume times channel count is multiplied by 1000 and written to three
            // decimals.
            crep.HotVolume = GetDoubleFormat(he.ChannelVolumeHot * n * 1000, 3);
            crep.ColdVolume = GetDoubleFormat(he.ChannelVolumeCold * n1 * 1000, 3);

    
                            
            // Resets the speciality language, which was changed for this report.
            m_PTOSpeciality.Language = 0;
            crep.ID = m_sID;

            // The report picture is 260×320 and follows the same family rule as SetupPicture, with
            // the right-hand variant chosen by language parity.
            if (m_xgNames.IsIn(he.Name) || m_xbNames.IsIn(he.Name))
            {
                crep.Picture = m_phePicture.GetPTORightPicture(he.Name, Le, 260, 320, 2 + language % 2);               
            }
            else crep.Picture = m_phePicture.GetPTOPicture(he.Name, Le, 260, 320, language);


            return crep;
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "SolvotroOfflineForm";
            this.ResumeLayout(false);
        }
        public void CreateCRMReport(DataTable dt, DataRow dr, PTO_Selecter.WinPTOselecter ptoSelecter,
            HotRecord re2, PlaneManager plateManager, int lambdaIndex, String comboBoxWrapperText, int nTotalCount)
        {

            

            // Looks up the exchanger the same way as the report. The row is filled by column name,
            // so it must have every column named here.
            TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_solver.HotExchangerList[ptoSelecter.ptoIndex];



            dr["DnHot"] = he.crmDnHot; dr["DnCold"] = he.crmDnCold;

            // Flange guids are written only when flanges are included, the connection type is 2
            // and PTOType is 0. Both gasket columns get the one wrapper guid.
            if (m_bFlanceInclude && he.connection == 2 && he.PTOType == 0)
            {
                Guid guid = he.GetFlangeGuid(m_solver.MaxPowerIndex, m_flangeHot, m_dtPrice, 0);
                dr["HotSideNipples"] = guid;

                guid = he.GetFlangeGuid(m_solver.MaxPowerIndex, m_flangeCold, m_dtPrice, 0);
                dr["ColdSideNipples"] = guid;

                guid = he.GetFlangeWrapperGuid(m_solver.MaxPowerIndex, m_dtPrice);
                dr["FlangeBwnGasketHId"] = dr["FlangeBwnGasketCId"] = guid;
            }
            else if (m_xb70Caption.IsIn(he.Name))
            {
                Guid guid = he.GetFlangeGuid(m_solver.MaxPowerIndex, m_flangeHot, m_dtPrice, 0);
                dr["HotSideConnections"] = dr["ColdSideConnections"] = guid;
            }


            // R1 and R2 add the channel and port drops and scale them by 10 / 98067 as in the
            // report. R1S and R2S are the solver's allowed drops divided by 1000.
            dr["R1"] = (re2.dPpHot + re2.dPcHot) * 10 / 98067;
            dr["R2"] = (re2.dPpCold + re2.dPcCold) * 10 / 98067;
            dr["R1S"] = m_solver.DeltaPHot / 1000;
            dr["R2S"] = m_solver.DeltaPCold / 1000;

            dr["X"] = m_solver.OutDQ;

            dr["PTOType"] = he.crmPtoType;

            dr["UsePTOSize"] = he.crmName;

            double delta = m_solver.GetDeltaP(ref he, plateManager.GetName(lambdaIndex));
            dr["PlateThickness"] = CommonFunctions.GetDeltaForCRM(delta);
            // Both transfer factors use the 860 / 1000 scaling of the report's StringTag.
            dr["HeatTransfetFactor"] = re2.Ki * 860 / 1000;
            dr["CalcTransferRate"] = re2.K * 860 / 1000;
            dr["PlateMaterialId"] = CommonFunctions.GetMaterial(he, lambdaIndex);

            dr["GasketMaterialId"] = KitConstant.GetGasketMaterial(he.Name, comboBoxWrapperText, re2.Configure);

            dr["T1"] = m_solver.T1;
            dr["T2"] = re2.T2;
            dr["T3"] = m_solver.T3;
            dr["T4"] = re2.T4;

            dr["G1"] = m_solver.G1 * 3.6;
            dr["G2"] = m_solver.G2 * 3.6;
            dr["Q"] = re2.Q * 0.86;


            if (he.PTOType == 0)
            {
                // For PTOType 0 the design pressure comes from the selecter and the test pressure
                // from KitConstant.TestPressure at MaxPowerIndex.
                dr["P"] = ptoSelecter.P;
                dr["TestPressure"] = KitConstant.TestPressure[m_solver.MaxPowerIndex];
            }
            else
            {
                //Давление для паянных теплообменников пока не определено
                dr["P"] = 25;
                dr["TestPressure"] = 36;
            }
            // nTotalCount + 1 is the plate count. The same count is passed to GetMaxPlanes below.
            dr["PlatesNum"] = nTotalCount + 1;
            dr["FrameType"] = he.FrameType;
            dr["HeatExchangeSurface"] = re2.Square;
            dr["EffectiveSurface"] = re2.Square;
            dr["NetWeight"] = re2.Weight;

            dr["VelocityInPortHot"] = re2.WPHot;
            dr["VelocityInPortCold"] = re2.WPCold;
            dr["MaxPlateCount"] = m_solver.GetMaxPlanes(he, nTotalCount + 1, m_solver.MaxPowerIndex, re2.Configure);
            dr["PollutionFactorHot"] = re2.R;
            dr["PollutionFactorCold"] = re2.R;

            int n1, n;
            // The first out value, n1, multiplies the hot channel volume and n the cold one. With
            // a hot volume of 0.0002 and n1 = 10, liquidVolumeHot is 2.
            KitConstant.GetN12(nTotalCount, out n1, out n);

            dr["AssemblingColdChanels"] = re2.assemblingColdChannels;
            dr["AssemblingHotChanels"] = re2.assemblingHotChannels;

            

            // The total is the sum of the hot and cold parts written on the next two lines.
            dr["liquidVolume"] = (he.ChannelVolumeHot * n1 + he.ChannelVolumeCold * n) * 1000;
            dr["liquidVolumeHot"] = he.ChannelVolumeHot * n1 * 1000;
            dr["liquidVolumeCold"] = he.ChannelVolumeCold * n * 1000;

            // The virtual hook runs last, after every base column is filled, so a derived form can
            // add or override columns. The base version does nothing.
            CreateCRMReportEnd(dt, dr);
        }






        protected string parseCalculateInfo(string	calcType, string fullpath)
        {
            // Dispatches on the calculation caption, in Russian or English. Any other caption
            // gives an empty body and reads no file.
            if(calcType == "Стандартный расчет" || calcType == "Design calculation")
                return createMailBodyStandartCalculation(fullpath);
            else if(calcType == "Поверочный расчет" || calcType == "Performance calibration")
                return createMailBodyValidateCalculation(fullpath);
            else if(calcType == "2х ступенчатая схема ГВС" || calcType == "Two-stage domestic hot water (DHW)")
                return createMailBodyGVS(fullpath);
            else if(calcType == "Поверочный расчет по нагрузке" || calcType == "Rating calculation")
                return createMailBodyValidatePlusCalculation(fullpath);
            else if(calcType == "Стандартный расчет (конденсация)" || calcType == "Steam condensation calculation")
                return createMailBodyCondensation(fullpath);
            else if(calcType == "Поверочный расчет, 2-х ст. схема" || calcType == "Perfomance of two-stage DHW")
                return createMailBodyValidateGVS(fullpath);
		
            return "";
        }

        protected string createMailBodyStandartCalculation(string fullpath)
        {
            // Each builder first loads fullpath plus Format.XML into the shared document. Every
            // GetMeasure and Fill call after it reads that file, so the load must come first. A
            // missing tag gives a line with an empty value, not an error.
            xmlCalculationInfo.Load(fullpath + Format.XML);

            // Unit names come from the guid tags in the file, or from default names when a tag is
            // absent.
            string qMeasure = GetMeasure(m_qMeasureMan, "GuidQ");
            string gMeasure = GetMeasure(m_gMeasureMan, "GuidG");
            string rMeasure = GetMeasure(m_rMeasureMan, "GuidDP");

            // The line order is fixed: summary, hot side, cold side and solution, each block
            // separated by a blank line.
            return Environment.NewLine
                + FillLineQRound("Мощность", "_Q", qMeasure)
                + FillLine("Расчетная температура", "MaxT", "C")
                + FillCalcPressureLine("Расчетное давление", "MaxPowerIndex")
                + FillLine("Запас пов. на загрязнение", "DQ", "%")
                + FillLine("Материал пластин", "PlaneMaterial")
                + FillWrapperLine("Прокладка", "PTOType", "WrapperMaterial")
                + Environment.NewLine
                + FillLine("Горячая среда", "MediemHotName")
                + FillLineRound("Массовый расход", "_G1", gMeasure)
                + FillLine("Температура на входе", "_T1", "C")
                + FillLine("Температура на выходе", "_T2", "C")
                + FillLineRound("Допускаемые потери давления", "SourceDPHot", rMeasure)
                + Environment.NewLine
                + FillLine("Холодная среда", "MediemColdName")
                + FillLineRound("Массовый расход", "_G2", gMeasure)
                + FillLine("Температура на входе", "_T3", "C")
                + FillLine("Температура на выходе", "_T4", "C")
                + FillLineRound("Допускаемые потери давления", "SourceDPCold", rMeasure)
                + Environment.NewLine
                + FillLine("Решение", "Solution");
        }

        protected string createMailBodyValidateCalculation(string fullpath)
        {
            xmlCalculationInfo.Load(fullpath + Format.XML);

            // The check body reads Tmax, G1, T1, G2 and T3 rather than the design tags. Only the
            // flow unit is looked up.
            string gMeasure = GetMeasure(m_gMeasureMan, "GuidG");

            return Environment.NewLine
                + FillLine("Расчетная температура", "Tmax", "C")
                + FillCalcPressureLine("Расчетное давление", "MaxPowerIndex")
                + FillLine("Запас пов. на загрязнение", "DQ", "%")
                + FillLine("Материал пластин", "PlaneMaterial")
                + FillWrapperLine("Прокладка", "PTOType", "WrapperMaterial")
                + Environment.NewLine
                + FillLine("Горячая среда", "MediemHotName")
                + FillLineRound("Массовый расход", "G1", gMeasure)
                + FillLine("Температура на входе", "T1", "C")
                + Environment.NewLine
                + FillLine("Холодная среда", "MediemColdName")
                + FillLineRound("Массовый расход", "G2", gMeasure)
                + FillLine("Температура на входе", "T3", "C")
                + Environment.NewLine
                + FillLine("Решение", "Solution");
        }

        protected string createMailBodyValidatePlusCalculation(string fullpath)
        {
            xmlCalculationInfo.Load(fullpath + Format.XML);
            string qMeasure = GetMeasure(m_qMeasureMan, "GuidQ");

            // The design temperature is written as a fixed 150 C, not read from the file. The
            // margin comes from tag Z.
            return Environment.NewLine
                + FillLineQRound("Мощность", "Q", qMeasure)+"Расчетная температура: 150 C"+Environment.NewLine
                + FillCalcPressureLine("Расчетное давление", "MaxPowerIndex")
                + FillLine("Запас пов. на загрязнение", "Z", "%")
                + FillLine("Материал пластин", "PlaneMaterial")
                + FillWrapperLine("Прокладка", "PTOType", "WrapperMaterial")
                + Environment.NewLine
                + FillLine("Горячая среда", "MediemHotName")
                + FillLine("Температура на входе", "T1", "C")
                + FillLine("Температура на выходе", "T2", "C")
                + Environment.NewLine
                + FillLine("Холодная среда", "MediemColdName")
                + FillLine("Температура на входе", "T3", "C")
                + FillLine("Температура на выходе", "T4", "C")
                + Environment.NewLine
                + FillLine("Решение", "Solution");
        }

        protected string createMailBodyCondensation(string fullpath)
        {
            xmlCalculationInfo.Load(fullpath + Format.XML);

            string qMeasure = GetMeasure(m_qMeasureMan, "GuidQ");
            string gMeasure = GetMeasure(m_gMeasureMan, "GuidG");

            string rMeasure = GetMeasure(m_rMeasureMan, "GuidDP");
            // An absent GuidDeltaAirP gives an empty unit unless m_spMeasureMan is one of the
            // three manager types GetMeasure checks.
            string spMeasure = GetMeasure(m_spMeasureMan, "GuidDeltaAirP");

            // This body has no design pressure line. It adds the condensation temperature Ts and
            // the inlet steam pressure from DoubleTag.
            return Environment.NewLine
                + FillLineQRound("Мощность", "_Q", qMeasure)
                + FillLine("Расчетная температура", "MaxT", "C")
                + FillLine("Запас пов. на загрязнение", "DQ", "%")
                + FillLine("Материал пластин", "PlaneMaterial")
                + FillWrapperLine("Прокладка", "PTOType", "WrapperMaterial")
                + Environment.NewLine
                + FillLine("Горячая среда", "MediemHotName")
                + FillLineRound("Массовый расход", "_G1", gMeasure)
                + FillLine("Температура на входе", "_T1", "C")
                + FillLine("Температура на выходе", "_T2", "C")
                + FillLine("Температура конденсации", "Ts", "C")
                + FillLineRound("Допускаемые потери давления", "SourceDPHot", rMeasure)
                + FillLineRound("Давление пара на входе", "DoubleTag", spMeasure)
                + Environment.NewLine
                + FillLine("Холодная среда", "MediemColdName")
                + FillLineRound("Массовый расход", "_G2", gMeasure)
                + FillLine("Температура на входе", "_T3", "C")
                + FillLine("Температура на выходе", "_T4", "C")
                + FillLineRound("Допускаемые потери давления", "SourceDPCold", rMeasure)
                + Environment.NewLine
                + FillLine("Решение", "Solution");
        }

        protected string createMailBodyGVS(string fullpath)
        {
            xmlCalculationInfo.Load(fullpath + Format.XML);
            MeasureConverter mc = new MeasureConverter();

            // The first Type element decides which stage solutions are listed at the end.
            XmlNodeList gvsType = xmlCalculationInfo.GetElementsByTagName("Type");

            string qMeasure = GetMeasure(m_qMeasureMan, "GuidQ");
            // Flow and pressure units here are fixed by converting "т/ч" and "м.вод.ст." to guids
            // rather than read from the file. The casts rely on these managers being
            // AssortmentManager.
            string gMeasure = ((AssortmentManager)m_gMeasureMan).GetAssortment(mc.CastGMeasureStringToGuid("т/ч")).name;
            string rMeasure = ((AssortmentManager)m_rMeasureMan).GetAssortment(mc.CastRMeasureStringToGuid("м.вод.ст.")).name;

            string add = Environment.NewLine;

            add += FillLineQRound("Q", "Q", qMeasure);
            add += FillLine("Q1", "Q1", "%");
            add += Environment.NewLine;
            add += FillLineRound("T1", "T1", "C");
            add += FillLineRound("T2", "T2", "C");
            add += FillLineRound("T3", "T3", "C");
            add += FillLineRound("Tco", "Tco", "C");
            add += FillLineRound("Tc", "Tc", "C");
            add += FillLineRound("B1", "B1", "C");
            add += Environment.NewLine;
            add += FillLineRound("G1", "G1", gMeasure);
            add += FillLineRound("G2", "G2", gMeasure);
            add += FillLineRound("G3", "G3", gMeasure);
            add += FillLineRound("Gco", "Gco", gMeasure);
            add += FillLineRound("Ggvs", "Ggvs", gMeasure);
            add += FillLineRound("Gc", "Gc", gMeasure);
            add += Environment.NewLine;
            add += FillLine("X1 (Запас пов. на загрязнение)", "X1", "%");
            add += FillLine("X2 (Запас пов. на загрязнение)", "X2", "%");
            add += FillCalcPressureLine("Расчетное давление", "MaxPowerIndex");
            add += Environment.NewLine;
            add += FillLineRound("P1", "P1", rMeasure);
            add += FillLineRound("P2", "P2", rMeasure);
            add += FillLineRound("P21", "P21", rMeasure);
            add += FillLineRound("P22", "P22", rMeasure);
            add += Environment.NewLine;

            // Type "2" and "3" list both stage solutions, and "4" lists only SolutionII under
            // "Решение". Any other value adds nothing, and a missing tag leaves the type label
            // empty.
            if (gvsType != null && gvsType.Count != 0)
            {
                if (gvsType[0].InnerText == "2")
                {
                    add += "Тип решения: Раздельные ступени" + Environment.NewLine;
                    add += FillLine("Решение I ступень", "SolutionI");
                    add += FillLine("Решение II ступень", "SolutionII");
                }
                else if (gvsType[0].InnerText == "3")
                {
                    add += "Тип решения: Моноблок" + Environment.NewLine;
                    add += FillLine("Решение I ступень", "SolutionI");
                    add += FillLine("Решение II ступень", "SolutionII");
                }
                else if (gvsType[0].InnerText == "4")
                {
                    add += "Тип решения: Заниженная обратка" + Environment.NewLine;
                    add += FillLine("Решение", "SolutionII");
                }
            }
            else
            {
                add += "Тип решения: " + Environment.NewLine;
            }
            return add;
        }

        protected string createMailBodyValidateGVS(string fullpath)
        {
            xmlCalculationInfo.Load(fullpath + Format.XML);
            MeasureConverter mc = new MeasureConverter();

            XmlNodeList gvsType = xmlCalculationInfo.GetElementsByTagName("Type");

            string qMeasure = GetMeasure(m_qMeasureMan, "GuidQ");
            // Each flow reads its own unit tag: G1 uses GuidG, Gco uses GuidGco and Ggvs uses
            // GuidGgvs. Gc is printed with "%".
            string gMeasure = GetMeasure(m_gMeasureMan, "GuidG");
            string rMeasure = GetMeasure(m_rMeasureMan, "GuidDP");
            string gMeasureCo = GetMeasure(m_gMeasureMan, "GuidGco");
            string gMeasureGvs = GetMeasure(m_gMeasureMan, "GuidGgvs");

            string add = Environment.NewLine;

            add += FillLineRound("T1", "T1", "C");
            add += FillLineRound("G1", "G1", gMeasure);
            add += FillLineRound("Gco", "Gco", gMeasureCo);
            add += FillLineRound("Tco", "Tco", "C");
            add += FillLine("X1 (Запас пов. на загрязнение)", "X1", "%");
            add += FillLine("X2 (Запас пов. на загрязнение)", "X2", "%");
            add += FillLineRound("B1", "B1", "C");
            add += FillLineRound("Ggvs", "Ggvs", gMeasureGvs);
            add += FillLineRound("Gc", "Gc", "%");
            add += FillLineRound("Tc", "Tc", "C");
            add += FillLine("P", "P");
            // The solutions are listed stage II first, then stage I.
            add += FillLine("Параметры расчета (0 - раздельные ступени, 1 - моноблок", "CalculationParameters");
            add += FillLine("Решение по 2й ступени", "SolutionII");
            add += FillLine("Решение по 1й ступени", "SolutionI");

            return add;
        }

        /// <summary>
        /// The rounding depth follows the unit guid. "0.1234567" gives 0.123457 under either
        /// six-decimal guid, "1234.6" gives 1235 under the zero-decimal one, and any other guid
        /// rounds to two decimals.
        /// </summary>
        protected string RoundQString(string primaryText, string unitGuid)
        {
            // Unit guids are compared as exact strings in the lower case that the saved XML holds.
            if (unitGuid == "648c0045-b97f-4a06-87ca-9af85e4aba07")
            {
                // Гкал/ч
                return RoundString(primaryText, 6); ;

            }
            else if (unitGuid == "273fc2c2-7683-4265-a8a6-400847fd8e0a")
            {
                // МВт
                return RoundString(primaryText, 6); ;
            }
            else if (unitGuid == "91c829fa-6ae8-4315-91f3-02fe38d185dc")
            {
                // ккал/ч
                return RoundString(primaryText, 0); ;
            }
            else
            {
                // Units with no explicit case, and a calculation saved without GuidQ, keep two
                // decimals.
                return RoundString(primaryText, 2);
            }
        }

        protected string RoundString(string primaryText, int charNumber)
        {
            double valDouble = 0;
            // Decimal points are swapped for the current culture's decimal separator before parsing,
            // so the value reads alike in any culture; text that fails to parse becomes 0 rather
            // than raising an error.
            primaryText = primaryText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            Double.TryParse(primaryText, out valDouble);
            // Rounds, then writes with the current culture, so "12.3456" with 2 gives 12.35, shown
            // as "12,35" in a comma culture.
            valDouble = Math.Round(valDouble, charNumber);

            return valDouble.ToString();
        }

        protected string GetStringMaxPower(string xmlField)
        {
            int[] mpInt = KitConstant.KitMaxPower;
            int mp;
            // Text that fails to parse leaves mp at 0, so the first KitMaxPower entry is used. A
            // parsed value must lie within the array.
            Int32.TryParse(xmlField, out mp);
            // The value is followed by " атм"; "1" gives the second entry of KitMaxPower.
            return String.Format("{0} атм", mpInt[mp]);
        }

        protected string GetMeasure(AssortmentManager aManager, string tag)
        {
            // Only the first element with the tag anywhere in the document is used. Its text must
            // be a well-formed guid, since the Guid constructor throws FormatException otherwise.
            XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(tag);

            if (xnList != null && xnList.Count != 0)
            {
                return aManager.GetAssortment(new Guid(xnList[0].InnerText)).name;
            }
            else
            {
                // Without the tag, the default name depends on the manager's type, checked in this
                // order. Any other manager gives an empty string.
                if (aManager is QMeasureManager)
                {
                    return "Вт";
                }
                else if (aManager is GMeasureManager)
                {
                    return "кг/с";
                }
                else if (aManager is RMeasureManager)
                {
                    return "Па";
                }
                else
                {
                    return "";
                }
            }
        }
        protected string FillLine(string field, string tag)
        {
            // A missing tag still gives the label and a line break, so the body keeps one line per
            // field.
            XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(tag);

            if (xnList != null && xnList.Count != 0)
            {
                return field + ": " + xnList[0].InnerText + Environment.NewLine;
            }
            else
            {
                return field + ": " + Environment.NewLine;
            }
        }

        protected string FillLine(string field, string tag, string unit)
        {
            // When the tag is missing, the unit is dropped along with the value.
            XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(tag);

            if (xnList != null && xnList.Count != 0)
            {
                return field + ": " + xnList[0].InnerText + " " + unit + Environment.NewLine;
            }
            else
            {
                return field + ": " + Environment.NewLine;
            }
        }
        protected string FillLineRound(string field, string tag, string unit)
        {
            // The value is rounded to two decimals through RoundString, so text that fails to
            // parse shows as 0.
            XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(tag);

            if (xnList != null && xnList.Count != 0)
            {
                return field + ": " + RoundString(xnList[0].InnerText, 2) + " " + unit + Environment.NewLine;
            }
            else
            {
                return field + ": " + Environment.NewLine;
            }
        }

        protected string FillLineQRound(string field, string tag, string unit)
        {
            XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(tag);

            // GuidQ is looked up on every call. When it is absent an empty guid text is passed,
            // which rounds to two decimals.
            XmlNodeList unitGuid = xmlCalculationInfo.GetElementsByTagName("GuidQ");
            if (xnList != null && xnList.Count != 0)
            {
                return field + ": " + RoundQString(xnList[0].InnerText, unitGuid.Count != 0 ? unitGuid[0].InnerText : "") + " " + unit + Environment.NewLine;
            }
            else
            {
                return field + ": " + Environment.NewLine;
            }
        }

        protected string FillCalcPressureLine(string field, string indexTag)
        {
            // The tag's value is an index into KitMaxPower, which GetStringMaxPower turns into
            // pressure text.
            XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(indexTag);

            if (xnList != null && xnList.Count != 0)
            {
                return field + ": " + GetStringMaxPower(xnList[0].InnerText) + Environment.NewLine;
            }
            else
            {
                return field + ": " + Environment.NewLine;
            }
        }

        protected string FillWrapperLine(string wrapperField, string tagType, string tagWrapper)
        {
            XmlNodeList xnlistType = xmlCalculationInfo.GetElementsByTagName(tagType);

            // The gasket line is filled only when the type tag's text is exactly "0" and the
            // gasket tag exists. Every other case gives an empty gasket line.
            if (xnlistType != null && xnlistType.Count != 0 && xnlistType[0].InnerText == "0")
            {
                XmlNodeList xnList = xmlCalculationInfo.GetElementsByTagName(tagWrapper);

                if (xnList != null && xnList.Count != 0)
                {
                    return FillLine(wrapperField, tagWrapper);
                }
            }

            return wrapperField + ": " + Environment.NewLine; ;
        }


        

    }
}
