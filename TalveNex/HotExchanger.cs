/*
 * Models one heat exchanger: catalog data per pressure level (frame plate ranges, kit prices,
 * weights and delivery times, flange, wrapper and plug GUIDs), nozzle diameters with resistance
 * factors, and a list of HotRecord solution records. Cost, weight and delivery branch on PTOType:
 * for 0 they add kit, furniture and flange parts found in a price DataTable, falling back to
 * per-pressure arrays when no row matches; otherwise they come from TP. SetPrices fills the kit
 * arrays and Furniture objects from that table. Solution strings and Check read the record list,
 * and Dns should be set after DyHot and KSI because its setter derives the per-diameter factors
 * from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using LanguageSwitcher;
using Utility;

namespace TalveNex
{
    /// <summary>
    /// Теплообменник
    /// </summary>
    public class HotExchanger
    {
        #region Variables

        /// <summary>
        /// Available nozzle diameters, assigned through Dns. Display code multiplies each entry by
        /// 1000 and labels it with keyMM, so 0.05 is shown as 50.
        /// </summary>
        private double[] m_Dns;

        /// <summary>
        /// Index of the selected entry in m_Dns. It is changed only through the curIndexDns setter,
        /// and only when PTOType is 0. It starts at 0, and index 0 makes the flange and wrapper
        /// lookups use the configured option GUIDs instead of the default dictionaries.
        /// </summary>
        private int m_curDns;

        /// <summary>
        /// Current resistance factor. Starts at 1.3 and is replaced by the matching ksis entry
        /// whenever curIndexDns is set.
        /// </summary>
        private double m_KSI = 1.3;

        /// <summary>
        /// Air resistance factors, one per entry of m_Dns, rebuilt by the Dns setter and read by
        /// airKSI at the current index.
        /// </summary>
        private double[] m_airKsis;

        /// <summary>
        /// Stored monoblock flag. MonoPossibility hides it and reports false while PTOType is 1.
        /// </summary>
        private bool m_monoPossibility;

        /// <summary>
        /// Switcher built with argument 3, used for the keyDn and keyMM labels and for the mode
        /// flag that decides whether solution strings get a nozzle suffix.
        /// </summary>
        private LangSwitcher m_languageSwitcher = new LangSwitcher(3);

        /// <summary>
        /// Number of variable-kit GUIDs per pressure level. Set only through VarComplectSize, which
        /// also reallocates VarComplectGuid.
        /// </summary>
        private int m_VarComplectSize;

        #endregion

        #region Constructor
        /// <summary>
        /// Конструктор теплообменника
        /// </summary>
        public HotExchanger()
        {
            // The flag only chooses the starting values of the two correction factors. Check
            // rejects either factor if it is zero or negative.
            if (KitConstant.pureVersion)
            {
                // Both correction factors start neutral at 1.0.
                KM = KP = 1.0;
            }
            else
            {
                // Otherwise KM starts at 1.15 and KP at 0.9. Both are public and can be changed
                // after construction.
                KM = 1.15;
                KP = 0.9;
            }

            // Starts with one component, the TL channel constant from KitConstant.
            components = new string[] { KitConstant.TL };
            guid = new Guid();

            // Three-slot arrays are indexed by the pressure index used throughout the class (0, 1,
            // 2). These zeros are the fallback prices that GetPriceFlange and
            // GetPriceWrapperFlange return when no table row matches.
            FlancePrice = new double[3] { 0.0, 0.0, 0.0 };
            FlanceWrapperPrice = new double[3] { 0.0, 0.0, 0.0 };

            // Fallback masses used by GetMassFlange and GetMassWrapperFlange when the table lookup
            // gives no row.
            FlanceWeight = new double[3] { 0.0, 0.0, 0.0 };
            FlanceWrapperWeight = new double[3] { 0.0, 0.0, 0.0 };

            // Fallback delivery times used by GetDeliveryFlange and GetDeliveryFlangeWrapper when
            // the table lookup gives no row.
            FlanceDelivery = new int[3] { 0, 0, 0 };
            FlanceWrapperDelivery = new int[3] { 0, 0, 0 };

            // Thickness lists are keyed by 10, 16 and 25, unlike the 0..2 pressure index used by
            // the price, weight and delivery arrays.
            PlateThicknesses = new SerializableDictionary<int, ArrayList>();
            PlateThicknesses.Add(10, new ArrayList());
            PlateThicknesses.Add(16, new ArrayList());
            PlateThicknesses.Add(25, new ArrayList());

            // Filled through AddKeyValue. GetDeltaP reads it by key and pressure index.
            DictionaryDeltaP = new SerializableDictionary<string, double[]>();

            // With CalcMix on, GetProcVisible can report a visible percentage. With it off,
            // GetProcVisible returns false for every index.
            CalcMix = true;
            Asymm = false;
            AsymmArrayList = new ArrayList();

            // Solution records. GetRecord(0) casts the first entry, so the velocity properties,
            // xgmMixSolution and the solution-string methods need at least one record added first;
            // on an empty ArrayList the indexer throws ArgumentOutOfRangeException.
            ArrayListHotRecords = new ArrayList();
            // Zero diameters carry into the Dns setter: with DyHot at 0 every ksis entry becomes
            // 0, selecting any index then sets KSI to 0, and Check reports the resistance
            // coefficient. SetInvariantValues should therefore run before Dns is assigned.
            DyHot = DyHot1 = 0.0;
            DyCold = DyCold1 = 0.0;

            // Stays null until Dns is assigned. The curIndexDns setter reads it, so selecting an
            // index before Dns exists throws.
            ksis = null;
            // Non-empty defaults so that Check does not flag the CRM name and type until they are
            // changed.
            crmName = "00";
            crmPtoType = "НН№";

            Name = "Unknown";
            WebAdress = null;
            // Plate area starts at 0, which Check reports as an error until a real value is set.
            Sp = 0;
            // Three zeros until SetMaxChannels computes them from the frame ranges or from TP.
            MaxChannels = new int[3];
            // hexPheGeometryFrameCheck requires MinChannels + 1 to be at least 5, so the default
            // 10 passes and any value below 4 is reported.
            MinChannels = 10;
            FrameType = "UN";
            // Zero volumes are reported by Check until they are assigned.
            ChannelVolumeHot = ChannelVolumeCold = 0;

            // Constant-kit prices, weights and deliveries stay zero until SetPrices reads them
            // from the table by ConstComplectGuid.
            ConstComplectPrice10 = ConstComplectPrice16 = ConstComplectPrice25 = 0;
            ConstComplectWeight10 = ConstComplectWeight16 = ConstComplectWeight25 = 0;
            ConstComplectDelivery10 = ConstComplectDelivery16 = ConstComplectDelivery25 = 0;
            // PTOType 0 selects the frame-and-kit branch in every calculation. Any other value
            // delegates to TP.
            PTOType = 0;

            MonoOption = new MonoblockOptions();
            FlangeOption = new FlangeOptions();

            // Three slots, one per pressure level, filled in order by ConstComplectSetString,
            // which writes into the first null slot.
            ConstComplectSize = 3;
            ConstComplectGuid = new string[ConstComplectSize];
            // One-slot placeholder. Setting VarComplectSize replaces it with an array of three
            // blocks of VarComplectSize entries.
            VarComplectGuid = new string[1];

            // One plug GUID per pressure index. GetPlugRow reads the entry for the given pressure,
            // not the plug's own GUID.
            PlugGuids = new string[3];

            CreatedByUser = false;
            UseOfflineDorrevia = true;
            UseOfflineSolvotro = true;
            UseOfflineInternal = true;
            UseInCRM = true;
            UseInROL = true;
            UseInWebAPI = true;
            // connection 1 makes GetFlangeRow use fixed flange rows, and connection 2 makes the
            // identification checks validate the flange option GUIDs. Connection 2 also enables
            // the special brazed flange rows when PTOType is 1.
            connection = 2;
            // Default that passes the positive-value test in Check.
            maxT = 200;
            Comment = string.Empty;
        }

        #endregion

        #region Свойства
        public string Comment { get; set; }
        /// <summary>
        /// Gets Path to exchanger's image
        /// </summary>
        public string ImagePath
        {
            get
            {
                // Images are looked up in a HexImages folder under the application startup path.
                // Directory.GetFiles throws DirectoryNotFoundException when that folder is absent.
                string path = Application.StartupPath + "\\HexImages";
                // Any file whose base name equals Name matches, whatever its extension. When
                // several match, the first one GetFiles returns is used, and that order is not
                // specified by the library.
                string[] files = Directory.GetFiles(path, this.Name + ".*");
                if (files != null && files.Length > 0)
                {
                    return files[0];
                }
                else
                {
                    // The fallback path is built without checking that Empty.jpg exists.
                    return path + "\\Empty.jpg";
                }
            }
        }
        /// <summary>
        /// XGM mixed string solution
        /// </summary>
        public string xgmMixSolution
        {
            // Formats record 0 as "(hard first + soft second)/(hard cold + soft cold)". For
            // ChannelCount_TM 5 and ChannelsCount 3, GetXgmMixSolution gives hard 2/2 and soft
            // 1/2, so the result is "(2F+1S)/(2F+2S)", where F and S are the letter constants
            // chosen below.
            get
            {
                HotRecord rec = GetRecord(0);

                int hardHot = 0;
                int softHot = 0;
                int hardCold = 0;
                int softCold = 0;

                string first;
                string second;
                // The letter pair depends on ChannelType1: TK uses the M and L constants, any
                // other channel type uses H and M.
                if (rec.ChannelType1 == Channel.TK)
                {
                    first = KitConstant.M;
                    second = KitConstant.L;
                }
                else
                {
                    first = KitConstant.H;
                    second = KitConstant.M;
                }

                // The TM channel count is passed as the TM argument and the total channel count as
                // TX. The helper splits them into hot and cold halves.
                GetXgmMixSolution(rec.ChannelCount_TM, rec.ChannelsCount, out hardHot, out softHot, out hardCold, out softCold);

                string result = string.Empty;
                result += string.Format("({0}{1}+", hardHot, first);
                result += string.Format("{0}{1})", softHot, second);
                result += "/";
                result += string.Format("({0}{1}+", hardCold, first);
                result += string.Format("{0}{1})", softCold, second);
                return result;
            }
        }
        /// <summary>
        /// Максимальная температура теплоносителя для разборного теплообменника
        /// </summary>
        public double maxT { get; set; }

        /// <summary>
        /// Есть ли возможность комдектации в моноблок
        /// </summary>
        public bool MonoPossibility
        {
            // PTOType 1 always reports false, whatever was stored. Check uses this property to
            // decide whether the monoblock kit GUIDs must be validated.
            get
            {
                if (PTOType == 1)
                {
                    return false;
                }
                else
                {
                    return this.m_monoPossibility;
                }
            }
            set
            {
                // The value is stored for any PTOType, so it reappears if PTOType changes back
                // from 1.
                m_monoPossibility = value;
            }
        }
        /// <summary>
        /// Моноблочные опции
        /// </summary>
        public MonoblockOptions MonoOption { get; set; }
        /// <summary>
        /// Фланцевые опции
        /// </summary>
        public FlangeOptions FlangeOption { get; set; }
        /// <summary>
        /// Guid обертки фанцев при подключении Муфта
        /// </summary>
        public string FlangeWrapperGuid { get; set; }
        /// <summary>
        /// Признак того, что теплообменник создан пользователем
        /// </summary>
        public bool CreatedByUser { get; set; }

        public bool UseOfflineSolvotro { get; set; }
        public bool UseOfflineDorrevia { get; set; }
        public bool UseInCRM { get; set; }
        public bool UseOfflineInternal { get; set; }
        public bool UseInROL { get; set; }
        public bool UseInWebAPI { get; set; }

        /// <summary>
        /// Признак того, что нужно расчитывать смешанную конфигурацию
        /// </summary>
        public bool CalcMix { get; set; }
        /// <summary>
        /// Позволительна ли многоходовка
        /// </summary>
        public bool UseMultiPass { get; set; }
        /// <summary>
        /// Размер вариабельного комплекта
        /// </summary>
        public int VarComplectSize
        {
            get
            {
                return m_VarComplectSize;
            }
            // Setting the size discards all variable-kit GUIDs by allocating 3 × size null slots:
            // blocks for pressure 10, 16 and 25 in that order. For size 4 the blocks are 0-3, 4-7
            // and 8-11, which is the layout SetPrices and hexPheIdentificationCheck read.
            set
            {
                this.m_VarComplectSize = value;
                VarComplectGuid = new string[3 * m_VarComplectSize];
            }
        }
        /// <summary>
        /// Размер постоянного комплекта
        /// </summary>
        public int ConstComplectSize { get; set; }
        /// <summary>
        /// Guid-ы постоянного комплекта
        /// </summary>
        public string[] ConstComplectGuid { get; set; }
        public string[] VarComplectGuid { get; set; }
        /// <summary>
        /// Кодировка пластин и прокладок
        /// </summary>
        public SerializableDictionary<PlateMaterialAndGasketKeys, string> PlateMaterialDictionary { get; set; }

        /// <summary>
        /// Ssтрока с Ду патрубков в ассиметричном случае
        /// </summary>
        public string dyAsymString
        {
            // Both diameters are multiplied by 1000 and rounded by Convert.ToInt32, which rounds
            // halves to the nearest even number. DyHot 0.065 and DyCold 0.05 give "65/50".
            get
            {
                int dyHot = Convert.ToInt32(this.DyHot * 1000);
                int dyCold = Convert.ToInt32(this.DyCold * 1000);
                return string.Format("{0}/{1}", dyHot, dyCold);
            }
        }
        /// <summary>
        /// Словарь с доступными толщинами пластин для различных давлений
        /// </summary>
        public SerializableDictionary<int, ArrayList> PlateThicknesses { get; set; }
        /// <summary>
        /// Тип соединения для разборных пластинчатых теплообменников
        /// </summary>
        public int connection { get; set; }
        /// <summary>
        /// Скорость в канале для греющей жидкости
        /// </summary>

        public double solutionVelInChannelHot
        {
            // Recomputed from record 0 on each read. For a mixed record the larger of the two hot
            // velocities is reported, e.g. WCHot 0.4 and WCHot_TM 0.55 give 0.55.
            get
            {
                HotRecord rec = GetRecord(0);
                if (rec.Mixed)
                {
                    return Math.Max(rec.WCHot, rec.WCHot_TM);
                }
                else
                {
                    return rec.WCHot;
                }
            }
            // The empty setter discards any assigned value, so the getter keeps deriving the
            // velocity from record 0.
            set { }
        }
        /// <summary>
        /// Скорость в канале для нагреваемой жидкоти
        /// </summary>

        public double solutionVelInChannelCold
        {
            // Same rule as the hot side: a mixed record reports the larger of WCCold and
            // WCCold_TM.
            get
            {
                HotRecord rec = GetRecord(0);
                if (rec.Mixed)
                {
                    return Math.Max(rec.WCCold, rec.WCCold_TM);
                }
                else
                {
                    return rec.WCCold;
                }
            }
            // The empty setter discards assignments.
            set { }
        }
        /// <summary>
        /// Коэффицит сопротивления при движении воздуха
        /// </summary>

        public double airKSI
        {
            get
            {
                // Reads the air factor for the selected diameter. m_airKsis exists only after Dns
                // has been assigned a non-null array.
                return this.m_airKsis[this.curIndexDns];
            }
        }
        /// <summary>
        /// Ду патрубка горячей жидкости для CRM
        /// </summary>

        public double crmDnHot
        {
            get
            {
                // The symmetric case reports the selected catalog diameter, the asymmetric case
                // the hot nozzle DyHot, both times 1000. With Dns index 0.065 selected this gives
                // 65.
                return (!this.Asymm ? this.m_Dns[this.curIndexDns] : this.DyHot) * 1000;
            }
        }
        /// <summary>
        /// Ду патрубка холодной жидкости для CRM
        /// </summary>

        public double crmDnCold
        {
            get
            {
                // Same rule as crmDnHot, using DyCold for the asymmetric case.
                return (!this.Asymm ? this.m_Dns[this.curIndexDns] : this.DyCold) * 1000;
            }
        }
        /// <summary>
        /// Диаметры с единицами измерения для ComboBox
        /// </summary>

        public string[] dnsDisplay
        {
            get
            {
                // m_Dns must already be assigned. Each label is the rounded diameter times 1000
                // plus the keyMM text, e.g. 0.05 gives "50 " followed by that label.
                int length = m_Dns.Length;
                string[] result = new string[length];
                for (int i = 0; i < length; i++)
                {
                    result[i] = Convert.ToInt32(m_Dns[i] * 1000) + " " + m_languageSwitcher.GetValue("keyMM");
                }
                return result;
            }
        }
        /// <summary>
        /// Компоненты теплообменника
        /// </summary>
        public string[] components { get; set; }

        /// <summary>
        /// Guid муфт (заглушек)
        /// </summary>
        public string[] PlugGuids { get; set; }

        /// <summary>
        /// Строка с Ду патрубков для RU локализации
        /// </summary>

        public string connectionStringRu
        {
            get
            {
                string connection;
                // Only DyHot decides the text, so an asymmetric exchanger is described by its hot
                // nozzle.
                int dy = Convert.ToInt32(DyHot * 1000);

                StandartName name = new StandartName();
                if (this.PTOType == 0)
                {
                    // Flanges are described when the name is HH_04F or HH_08F or when the rounded
                    // diameter is 50 or more. For DyHot 0.032, dy is 32 and pipe text is used
                    // unless the name matches.
                    if (Name == name.HH_04F || Name == name.HH_08F || dy >= 50)
                    {
                        connection = string.Format("Фланцы Ду {0}", dy);
                    }
                    else
                    {
                        connection = string.Format("Патрубки черные Ду {0}", dy);
                    }
                }
                else
                {
                    // Brazed exchangers delegate to GetBrazedConnectionString with language code 0
                    // and side 2, which lists both sides for XB70 names. No "; " separator is
                    // added here, unlike the English variant.
                    connection = this.GetBrazedConnectionString(0, 2);
                }
                return connection;
            }
        }
        /// <summary>
        /// Строка с Ду патрубков для EN локализации
        /// </summary>
        public string connectionStringEn
        {
            get
            {
                string connection;
                int dy = Convert.ToInt32(DyHot * 1000);

                StandartName name = new StandartName();
                if (this.PTOType == 0)
                {
                    // Same threshold as the Russian text: a name HH_04F or HH_08F, or a diameter
                    // of 50 or more, gives a flange.
                    if (Name == name.HH_04F || Name == name.HH_08F || dy >= 50)
                    {
                        connection = string.Format("Flange DN {0}", dy);
                    }
                    else
                    {
                        connection = "Outside carving 1 1/4";
                    }
                }
                else
                {
                    // Language code 1 is passed for the brazed text, with side 2 for both sides.
                    connection = this.GetBrazedConnectionString(1, 2);
                }

                // The separator is appended in both branches.
                connection += "; ";

                return connection;
            }
        }
        /// <summary>
        /// Guid
        /// </summary>
        public Guid guid { get; set; }
        /// <summary>
        /// Строка для отображения наименования теплообменника
        /// </summary>
        public string displayName
        {
            get
            {
                string temp;

                // Asymmetric exchangers show both nozzle sizes through dyAsymString, symmetric
                // ones the rounded DyHot. The whole concatenated text is then used as the format
                // string for string.Format.
                if (Asymm)
                {
                    temp = string.Format(Name + " " + m_languageSwitcher.GetValue("keyDn") + " " + dyAsymString + " " + m_languageSwitcher.GetValue("keyMM"));
                }
                else
                {
                    temp = string.Format(Name + " " + m_languageSwitcher.GetValue("keyDn") + " " + Convert.ToInt32(DyHot * 1000) + " " + m_languageSwitcher.GetValue("keyMM"));
                }

                return temp;
            }
        }
        /// <summary>
        /// Габаритные конфигурации
        /// </summary>
        public HotFeatures Features { get; set; }
        /// <summary>
        /// Тип первичного теплообменника для выгрузки в CRM (НН№/НВМ/НВР)
        /// </summary>
        public string crmPtoType { get; set; }
        /// <summary>
        /// Наименование первичного теплообменника в CRM (00/02/04F)
        /// </summary>
        public string crmName { get; set; }
        /// <summary>
        /// Поправочный коэффициент для давлений
        /// </summary>
        public double KM { get; set; }
        /// <summary>
        /// Поправочный коэффициент для геометрии и свойств теплоносителей
        /// </summary>
        public double KP { get; set; }
        /// <summary>
        /// Delivery сроки ожидания поставки для различных фланцев обвязки
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public int[] FlanceDelivery { get; set; }
        /// <summary>
        /// Delivery сроки ожидания поставки для различных оберток фланца обвязки
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public int[] FlanceWrapperDelivery { get; set; }
        /// <summary>
        /// Цена для различных фланцев обвязки
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public double[] FlancePrice { get; set; }
        /// <summary>
        /// Цена для различных оберток фланца обвязки
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public double[] FlanceWrapperPrice { get; set; }
        /// <summary>
        /// Масса различных фланцев обвязки
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public double[] FlanceWeight { get; set; }
        /// <summary>
        /// Масса различных оберток фланца обвязки
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public double[] FlanceWrapperWeight { get; set; }
        /// <summary>
        /// Минимальное количество каналов. Это разность между количеством пластин и количеством проходов
        /// применяется в случае многоходовки
        /// </summary>
        public int MinChannels { get; set; }

        /// <summary>
        /// Словарь с давлением в пластинах в зависимости от расхода
        /// </summary>
        public SerializableDictionary<string, double[]> DictionaryDeltaP { get; set; }
        /// <summary>
        /// Признак ассиметричной пластинчатого теплообменника
        /// </summary>
        public bool Asymm { get; set; }
        /// <summary>
        /// Лист записей для ассиметричного случая
        /// </summary>
        public ArrayList AsymmArrayList { get; set; }

        #region Комплекты
        #region ConstComplectPrice
        /// <summary>
        /// Цена постоянного комплекта для 10 bar конфигурации
        /// </summary>
        public double ConstComplectPrice10 { get; set; }
        /// <summary>
        /// Цена вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public double[] VarComplectPrice10 { get; set; }

        /// <summary>
        /// Цена постоянного комплекта для 16 bar конфигурации
        /// </summary>
        public double ConstComplectPrice16 { get; set; }
        /// <summary>
        /// Цена вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public double[] VarComplectPrice16 { get; set; }

        /// <summary>
        /// Цена постоянного комплекта для 25 bar конфигурации
        /// </summary>
        public double ConstComplectPrice25 { get; set; }
        /// <summary>
        /// Цена вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public double[] VarComplectPrice25 { get; set; }
        #endregion

        #region ConstComplectWeight
        /// <summary>
        /// Масса постоянного комплекта для 10 bar конфигурации
        /// </summary>
        public double ConstComplectWeight10 { get; set; }
        /// <summary>
        /// Масса вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public double[] VarComplectWeight10 { get; set; }

        /// <summary>
        /// Масса постоянного комплекта для 16 bar конфигурации
        /// </summary>
        public double ConstComplectWeight16 { get; set; }
        /// <summary>
        /// Масса вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public double[] VarComplectWeight16 { get; set; }

        /// <summary>
        /// Масса постоянного комплекта для 25 bar конфигурации
        /// </summary>
        public double ConstComplectWeight25 { get; set; }
        /// <summary>
        /// Масса вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public double[] VarComplectWeight25 { get; set; }
        #endregion

        #region ConstComplectDelivery
        /// <summary>
        /// Delivery сроки ожидания поставки для постоянного комплекта 10 bar
        /// </summary>
        public int ConstComplectDelivery10 { get; set; }
        /// <summary>
        /// Cрок ожидания поставки вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public int[] VarComplectDelivery10 { get; set; }

        /// <summary>
        /// Delivery сроки ожидания поставки для постоянного комплекта 16 bar
        /// </summary>
        public int ConstComplectDelivery16 { get; set; }
        /// <summary>
        /// Cрок ожидания поставки вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public int[] VarComplectDelivery16 { get; set; }

        /// <summary>
        /// Delivery сроки ожидания поставки для постоянного комплекта 25 bar
        /// </summary>
        public int ConstComplectDelivery25 { get; set; }
        /// <summary>
        /// Cрок ожидания поставки вариабельного комплекта
        /// [0] - до рамы с малой толщиной 
        /// [1] - до рамы с большой толщиной
        /// [2] - после рамы с малой толщиной
        /// [3] - после рамы с большой толщиной
        /// </summary>
        public int[] VarComplectDelivery25 { get; set; }
        #endregion
        #endregion
        /// <summary>
        /// Об'ект Furniture для подсчета веса елементов теплообменника
        /// </summary>
        public Furniture FWeight { get; set; }
        /// <summary>
        /// Об'ект Furniture для подсчета цены елементов теплообменника
        /// </summary>
        public Furniture FPrice { get; set; }
        /// <summary>
        /// Об'ект Furniture для подсчета delivery елементов теплообменника
        /// </summary>
        public Furniture FDelivery { get; set; }
        /// <summary>
        /// 0 - PHE, 1 - Brazed
        /// </summary>
        public int PTOType { get; set; }

        /// <summary>
        /// Об'ект для расчета свойств паяного тепло обменника
        /// </summary>
        public TinkeredProperty TP { get; set; }

        /// <summary>
        /// Текущий диаметр первого патрубка в ассиметиричном теплообменнике
        /// </summary>
        public double DyHot1 { get; set; }
        /// <summary>
        /// Текущий диаметр первого патрубка в симметиричном теплообменнике
        /// </summary>
        public double DyHot { get; set; }
        /// <summary>
        /// Текущий диаметр второго патрубка в ассиметиричном теплообменнике
        /// </summary>
        public double DyCold1 { get; set; }
        /// <summary>
        /// Текущий диаметр второго патрубка в симметиричном теплообменнике
        /// </summary>
        public double DyCold { get; set; }

        /// <summary>
        /// Коэффициент сопротивлиния
        /// </summary>
        public double KSI
        {
            // Reads the current factor, which the curIndexDns setter overwrites.
            get
            {
                return this.m_KSI;
            }
            // Assigning KSI stores the value only. It does not rebuild ksis, so assign it before
            // Dns if the per-diameter factors should use it.
            set
            {
                this.m_KSI = value;
            }
        }
        /// <summary>
        /// Массив коэффициентов сопротивлиния
        /// </summary>
        private double[] ksis { get; set; }
        /// <summary>
        /// Диаметры патрубков с рассчитаным коэффициентом
        /// </summary>
        public double[] Dns
        {
            get
            {
                return this.m_Dns;
            }
            // Rebuilds both factor arrays from the DyHot and KSI values at the time of assignment:
            // ksis[i] = DyHot / Dn[i] × KSI and m_airKsis[i] = DyHot / Dn[i] × 0.65. With DyHot
            // 0.05, KSI 1.3 and Dn 0.065 this gives 1.0 and 0.5.
            set
            {
                m_Dns = value;
                // A null array is stored, but the previous ksis and m_airKsis arrays are left in
                // place.
                if (m_Dns != null)
                {
                    int len = m_Dns.Length;
                    ksis = new double[len];
                    m_airKsis = new double[len];

                    for (int i = 0; i < len; i++)
                    {
                        ksis[i] = DyHot / m_Dns[i] * KSI;
                        m_airKsis[i] = DyHot / m_Dns[i] * 0.65;
                    }
                }
            }
        }
        /// <summary>
        /// Текущий диаметр патрубка в списке доступных
        /// </summary>
        public int curIndexDns
        {
            get
            {
                return this.m_curDns;
            }
            // Ignored unless PTOType is 0, so for brazed exchangers the index and diameters stay
            // as they were.
            set
            {
                if (this.PTOType == 0)
                {
                    this.m_curDns = value;
                    // Selecting a diameter makes the exchanger symmetric at that size and replaces
                    // KSI with its precomputed factor. Continuing the Dns example, index of 0.065
                    // gives DyHot = DyCold = 0.065 and KSI = 1.0. An out-of-range index throws
                    // from the array access.
                    DyHot = DyCold = this.m_Dns[this.m_curDns];
                    this.m_KSI = this.ksis[this.m_curDns];
                }
            }
        }
        /// <summary>
        /// Кол-во решений для теплообменника
        /// </summary>
        public int Count
        {
            get
            {
                // Number of solution records. GetProcVisible uses it to decide which rows show a
                // percentage.
                return ArrayListHotRecords.Count;
            }
        }
        /// <summary>
        /// Лист записей нагретого теплоносителя
        /// </summary>
        public ArrayList ArrayListHotRecords { get; set; }
        /// <summary>
        /// Площадь поверхности одной пластины
        /// </summary>
        public double Sp { get; set; }
        /// <summary>
        /// Название теплообменника
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Путь к веб странице спецификации на теплообменник
        /// </summary>
        public string WebAdress { get; set; }
        /// <summary>
        /// Массив с максимальным количество каналов для различных давлений
        /// [0] - для 10 bar [1] - для 16 bar [2] - для 25 bar
        /// </summary>
        public int[] MaxChannels { get; set; }
        /// <summary>
        /// Тип рамы
        /// '1' - USxxx
        /// '2' - DS xxx
        /// 'N' - NDO xxx
        /// </summary>
        public string FrameType { get; set; }

        /// <summary>
        /// Количество возможных рам
        /// </summary>
        public int FrameLowCount10
        {
            // A missing 10-bar frame table counts as zero frames. hexPheGeometryCheck compares
            // these low-bound counts across pressures.
            get
            {
                if (LowFrame10 != null)
                {
                    return LowFrame10.Length;
                }
                return 0;
            }
        }
        /// <summary>
        /// Количество возможных рам
        /// </summary>
        public int FrameLowCount16
        {
            get
            {
                if (LowFrame16 != null)
                {
                    return LowFrame16.Length;
                }
                return 0;
            }
        }
        /// <summary>
        /// Количество возможных рам
        /// </summary>
        public int FrameLowCount25
        {
            get
            {
                if (LowFrame25 != null)
                {
                    return LowFrame25.Length;
                }
                return 0;
            }
        }

        /// <summary>
        /// Количество возможных рам
        /// </summary>
        public int FrameHighCount10
        {
            // Upper-bound counts are used by SetMaxChannels to reach the last frame's upper plate
            // limit.
            get
            {
                if (HighFrame10 != null)
                {
                    return HighFrame10.Length;
                }
                return 0;
            }
        }
        /// <summary>
        /// Количество возможных рам
        /// </summary>
        public int FrameHighCount16
        {
            get
            {
                if (HighFrame16 != null)
                {
                    return HighFrame16.Length;
                }
                return 0;
            }
        }
        /// <summary>
        /// Количество возможных рам
        /// </summary>
        public int FrameHighCount25
        {
            get
            {
                if (HighFrame25 != null)
                {
                    return HighFrame25.Length;
                }
                return 0;
            }
        }

        /// <summary>
        /// Нижний предел количества пластин для рам 10 bar 
        /// </summary>
        public int[] LowFrame10 { get; set; }
        /// <summary>
        /// Верхний предел количества пластин для рам 10 bar 
        /// </summary>
        public int[] HighFrame10 { get; set; }

        /// <summary>
        /// Нижний предел количества пластин для рам 16 bar 
        /// </summary>
        public int[] LowFrame16 { get; set; }
        /// <summary>
        /// Верхний предел количества пластин для рам 16 bar 
        /// </summary>
        public int[] HighFrame16 { get; set; }

        /// <summary>
        /// Нижний предел количества пластин для рам 25 bar 
        /// </summary>
        public int[] LowFrame25 { get; set; }
        /// <summary>
        /// Верхний предел количества пластин для рам 25 bar 
        /// </summary>
        public int[] HighFrame25 { get; set; }

        ///// <summary>
        ///// Объем одного греющего/горячего канала
        ///// </summary>
        public double ChannelVolumeHot { get; set; }
        ///// <summary>
        ///// Объем одного холодного канала
        ///// </summary>
        public double ChannelVolumeCold { get; set; }
        #endregion

        #region Методы
        /// <summary>
        /// Получение Guid фланца по заданным параметрам
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="flange">Тип фланца</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <param name="side">0 - hot, 1 - cold для Дуальных фланцев</param>
        /// <returns></returns>
        public Guid GetFlangeGuid(int power, Assortment flange, DataTable dtPrice, int side = 0)
        {
            // The side argument lets dual flanges resolve different rows for the hot (0) and cold
            // (1) nozzle diameters. A missing row gives Guid.Empty, and the Assortment column is
            // cast to Guid.
            DataRow row = GetFlangeRow(power, flange, dtPrice, side);

            if (row == null)
            {
                return Guid.Empty;
            }

            return (Guid)row["Assortment"];
        }

        /// <summary>
        /// Получение Guid муфты (заглушки) по заданным параметрам
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="plug">Тип заглушки</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        public Guid GetPlugGuid(int power, Assortment plug, DataTable dtPrice)
        {
            // GetPlugRow returns null for a null plug or a missing row, and both cases give
            // Guid.Empty here.
            DataRow row = GetPlugRow(power, plug, dtPrice);

            if (row == null)
            {
                return Guid.Empty;
            }

            return (Guid)row["Assortment"];
        }

        /// <summary>
        /// Получение Guid обертки фланца по заданным параметрам
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        public Guid GetFlangeWrapperGuid(int power, DataTable dtPrice)
        {
            // XG_31 exchangers have no flange wrapper GUID. Their extra parts are priced
            // separately in GetPrice.
            if (new XG_Names().XG_31 == Name)
            {
                return Guid.Empty;
            }

            DataRow row = GetFlangeWrapperRow(power, dtPrice);

            if (row == null)
            {
                return Guid.Empty;
            }

            return (Guid)row["Assortment"];
        }
        /// <summary>
        /// Для заданного Data Row получает значение массы
        /// </summary>
        /// <param name="dr">Data Row</param>
        /// <returns></returns>
        private double GetMassFromXml(DataRow dr)
        {
            // A DBNull mass counts as 0. A non-null value is cast to decimal, so the mass column
            // must hold decimals.
            decimal res = new decimal();
            res = 0.0m;
            string strName = "mass";
            if (dr[strName] != DBNull.Value)
            {
                res = (decimal)dr[strName];
            }
            return Convert.ToDouble(res);
        }
        /// <summary>
        /// Получение общей массы фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="flange">Тип фланца</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns>Значение массы всех фланцев</returns>
        public double GetMassFlange(int power, Assortment flange, DataTable dtPrice)
        {
            // The mass comes from the matching table row. The FlanceWeight entry for the pressure
            // index is used only when no row is found.
            DataRow row = GetFlangeRow(power, flange, dtPrice);

            if (row != null)
            {
                return GetMassFromXml(row);
            }

            return FlanceWeight[power];
        }
        /// <summary>
        /// Получение общей массы обертки фанца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns>Значение массы всех оберток фланцев</returns>
        public double GetMassWrapperFlange(int power, DataTable dtPrice)
        {
            double mass;

            // The mass comes from the matching wrapper row. The FlanceWrapperWeight entry is used
            // when GetFlangeWrapperRow gives null, including whenever DyHot is below 0.05.
            DataRow row = GetFlangeWrapperRow(power, dtPrice);

            if (row != null)
            {
                mass = GetMassFromXml(row);
            }
            else
            {
                mass = FlanceWrapperWeight[power];
            }

            return mass;
        }
        /// <summary>
        /// Получение общей массы дополнительных резьбовых комплектов
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="plane">Guid плоского комплекта</param>
        /// <param name="wrapper">Guid резбового комплекта</param>
        /// <returns>Значение массы</returns>
        public double GetMassFurniture(int N, int power, string plane, string wrapper)
        {
            // The furniture key is the plane kit name, a hyphen, and the maximum pressure for the
            // index from KitConstant.KitMaxPower. FWeight must be assigned before this is called.
            int[] maxPowers = KitConstant.KitMaxPower;

            string sPlane = plane + "-" + maxPowers[power].ToString();

            return FWeight.GetValue(N, sPlane, wrapper, false);
        }
        /// <summary>
        /// Получение общей массы постоянного и вариабельного комплекта
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <param name="power">Индекс давления</param>
        /// <returns>Значение массы</returns>
        private double GetMassComplect(int N, int power)
        {
            int[] Low;
            int[] High;
            double ConstComplectWeight = 0;
            double[] VarComplectWeight = null;

            // Pressure index 0 and 1 pick the 10 and 16 bar data. Every other value, including
            // negative ones, falls through to the 25 bar data, whose arrays must then be set.
            if (power == 0)
            {
                Low = this.LowFrame10;
                High = this.HighFrame10;
                ConstComplectWeight = this.ConstComplectWeight10;
                VarComplectWeight = this.VarComplectWeight10;
            }
            else if (power == 1)
            {
                Low = this.LowFrame16;
                High = this.HighFrame16;
                ConstComplectWeight = this.ConstComplectWeight16;
                VarComplectWeight = this.VarComplectWeight16;
            }
            else
            {
                Low = this.LowFrame25;
                High = this.HighFrame25;
                ConstComplectWeight = this.ConstComplectWeight25;
                VarComplectWeight = this.VarComplectWeight25;

            }

            // This search uses a 0-based frame index, unlike GetFrameIndex, which returns 1-based
            // positions.
            int FrameIndex = -1;

            int FrameLimit = Low.Length;

            for (int i = 0; i < FrameLimit; i++)
            {
                if (Low[i] <= N && N <= High[i])
                {
                    FrameIndex = i;
                    break;
                }
            }

            // Counts outside every range fall back to a frame. Below the first lower bound takes
            // frame 0; above the last range or inside a gap takes the last frame. With Low {3,51}
            // and High {50,100}, N 2 gives 0, N 60 gives 1 and N 120 gives 1.
            if (FrameIndex == -1)
            {
                if (N < Low[0])
                {
                    FrameIndex = 0;
                }
                else
                {
                    FrameIndex = Low.Length - 1;
                }
            }

            // VarComplectWeight needs an entry for each frame. SetPrices fills entries 0 to
            // VarComplectSize - 1.
            return ConstComplectWeight + VarComplectWeight[FrameIndex];
        }
        /// <summary>
        /// Получение общей массы теплообменника
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <param name="sPlane">Guid плоского комплекта</param>
        /// <param name="sWrapper">Guid резбового комплекта</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="Speciality">Исполнение</param>
        /// <param name="bFlanceInclude">Есть ли в комплекте укороченные фланцы</param>
        /// <param name="flangeHot">Фланец для горячего канала</param>
        /// <param name="flangeCold">Фланец для холодного канала</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns>Значение массы</returns>
        public double GetWeight(int N, string sPlane, string sWrapper, int power, int Speciality, bool bFlanceInclude,
            Assortment flangeHot, Assortment flangeCold, DataTable dtPrice)
        {
            double weight;
            // For PTOType 0 the weight is the sum of the kits, the furniture and, when flanges
            // apply, four flanges and four wrappers. Any other type uses TP's weight. Both results
            // go through DigitalProcess.CorrectWeight with the type.
            if (PTOType == 0)
            {
                weight = 0;

                weight += this.GetMassComplect(N, power);

                weight += this.GetMassFurniture(N, power, sPlane, sWrapper);

                PHE_Flange pheFlange = new PHE_Flange();

                // Flanges count when the caller includes them or when the name belongs to the
                // PHE_Flange set.
                if (bFlanceInclude || pheFlange.IsIn(Name))
                {
                    // Four flanges are weighed in total: two per side when the hot and cold flange
                    // GUIDs differ, four of the hot type otherwise. Masses 3 and 5 give 2×3 + 2×5
                    // = 16; equal GUIDs with mass 3 give 12.
                    if (flangeHot.guid != flangeCold.guid)
                    {
                        weight += 2.0 * GetMassFlange(power, flangeHot, dtPrice);
                        weight += 2.0 * GetMassFlange(power, flangeCold, dtPrice);
                    }
                    else
                    {
                        weight += 4.0 * GetMassFlange(power, flangeHot, dtPrice);
                    }

                    weight += 4.0 * GetMassWrapperFlange(power, dtPrice);

                }
            }
            else
            {
                weight = this.TP.GetWeight();
            }

            return DigitalProcess.CorrectWeight(weight, this.PTOType);
        }
        /// <summary>
        /// Для заданного Data Row получает время поставки
        /// </summary>
        /// <param name="dr">Data Row</param>
        /// <returns></returns>
        private int GetDeliveryFromXml(DataRow dr)
        {
            // A DBNull value counts as 0 weeks. A non-null value is cast to int, so the column
            // must hold ints.
            int Delivery = 0;
            string strName = "deliveryWeeks";
            if (dr[strName] != DBNull.Value)
            {
                Delivery = (int)dr[strName];
            }
            return Delivery;
        }
        /// <summary>
        /// Получение общего времени поставки фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="flange">Тип фланца</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns>Значение времени поставки</returns>
        private int GetDeliveryFlange(int power, Assortment flange, DataTable dtPrice)
        {
            // Delivery comes from the flange's table row. FlanceDelivery for the pressure index is
            // used when no row is found.
            DataRow row = GetFlangeRow(power, flange, dtPrice);

            if (row != null)
            {
                return GetDeliveryFromXml(row);
            }

            return FlanceDelivery[power];
        }
        /// <summary>
        /// Получение общего времени поставки обертки фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="dtPrice">Таблица цен из Уин Логиста</param>
        /// <returns>Значение времени поставки</returns>
        private int GetDeliveryFlangeWrapper(int power, DataTable dtPrice)
        {
            // Delivery comes from the wrapper row. FlanceWrapperDelivery is used when no row is
            // found or when DyHot is below 0.05.
            DataRow row = GetFlangeWrapperRow(power, dtPrice);

            if (row != null)
            {
                return GetDeliveryFromXml(row);
            }

            return FlanceWrapperDelivery[power];
        }
        /// <summary>
        /// Получение общего времени поставки постоянного и вариабельного комплекта
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <param name="power">Индекс давления</param>
        /// <returns>Значение времени поставки</returns>
        private int GetDeliveryComplect(int N, int power)
        {
            int[] Low;
            int[] High;
            int ConstComplectDelivery = 0;
            int[] VarComplectDelivery = null;

            // Frame selection repeats GetMassComplect: 0-based, below the first range gives frame
            // 0, gaps and counts above the last range give the last frame.
            if (power == 0)
            {
                Low = this.LowFrame10;
                High = this.HighFrame10;
                ConstComplectDelivery = this.ConstComplectDelivery10;
                VarComplectDelivery = this.VarComplectDelivery10;
            }
            else if (power == 1)
            {
                Low = this.LowFrame16;
                High = this.HighFrame16;
                ConstComplectDelivery = this.ConstComplectDelivery16;
                VarComplectDelivery = this.VarComplectDelivery16;
            }
            else
            {
                Low = this.LowFrame25;
                High = this.HighFrame25;
                ConstComplectDelivery = this.ConstComplectDelivery25;
                VarComplectDelivery = this.VarComplectDelivery25;
            }

            int FrameIndex = -1;
            int FrameLimit = Low.Length;

            for (int i = 0; i < FrameLimit; i++)
            {
                if (Low[i] <= N && N <= High[i])
                {
                    FrameIndex = i;
                    break;
                }
            }

            if (FrameIndex == -1)
            {
                if (N < Low[0])
                {
                    FrameIndex = 0;
                }
                else
                {
                    FrameIndex = Low.Length - 1;
                }
            }

            // The two kits arrive in parallel, so the longer time counts, not the sum. A variable
            // kit of 6 weeks and a constant kit of 4 gives 6.
            return Math.Max(VarComplectDelivery[FrameIndex], ConstComplectDelivery);
        }
        /// <summary>
        /// Получение общего времени поставки фурнитуры
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="sPlane">Плоский комплект</param>
        /// <param name="sWrapper">Резьбовый комплект</param>
        /// <param name="thicknessIndex">Индекс толщины пластины</param>
        /// <returns></returns>
        private int GetDeliveryFurniture(int power, string sPlane, string sWrapper, int thicknessIndex)
        {
            // Built with the same key as GetMassFurniture. FDelivery also receives the pressure
            // and thickness indexes.
            int[] maxPowers = KitConstant.KitMaxPower;
            string sPowerPlane = sPlane + "-" + maxPowers[power].ToString();
            return FDelivery.GetDelivery(sPowerPlane, sWrapper, power, thicknessIndex);
        }
        /// <summary>
        /// Получение общего времени поставки теплообменника
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <param name="sPlane">Guid плоского комплекта</param>
        /// <param name="sWrapper">Guid резбового комплекта</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="thickIndex">Индекс толщины пластины</param>
        /// <param name="bFlanceInclude">Есть ли в комплекте укороченные фланцы</param>
        /// <param name="flangeHot">Фланец для горячего канала</param>
        /// <param name="flangeCold">Фланец для холодного канала</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        public int GetDelivery(int N, string sPlane, string sWrapper, int power, int thickIndex, bool bFlanceInclude, Assortment flangeHot, Assortment flangeCold, DataTable dtPrice)
        {
            // The delivery time is the largest of all parts involved, so adding a part can only
            // keep or raise the result.
            int Delivery = 0;
            if (PTOType == 0)
            {

                Delivery = this.GetDeliveryComplect(N, power);

                Delivery = Math.Max(GetDeliveryFurniture(power, sPlane, sWrapper, thickIndex), Delivery);

                PHE_Flange pheFlange = new PHE_Flange();

                if (bFlanceInclude || pheFlange.IsIn(Name))
                {
                    // When the two flange GUIDs are equal only one lookup is needed, because both
                    // sides share the same row.
                    if (flangeHot.guid != flangeCold.guid)
                    {
                        Delivery = Math.Max(GetDeliveryFlange(power, flangeHot, dtPrice), Delivery);
                        Delivery = Math.Max(GetDeliveryFlange(power, flangeCold, dtPrice), Delivery);
                    }
                    else
                    {
                        Delivery = Math.Max(GetDeliveryFlange(power, flangeHot, dtPrice), Delivery);
                    }

                    Delivery = Math.Max(GetDeliveryFlangeWrapper(power, dtPrice), Delivery);
                }
            }
            else
            {
                // For brazed exchangers the plate count is matched against TP's plate splits. When
                // none matches, entry 0 is used.
                int index = 0;
                for (int i = 0; i < this.TP.Count; i++)
                {
                    if (this.TP.GetPlateSplit(i) == N)
                    {
                        index = i;
                        break;
                    }
                }

                Delivery = this.TP.GetDelivery(index);
            }

            return Delivery;
        }

        /// <summary>
        /// Получение цены теплообменника
        /// </summary>
        /// <param name="table">Таблица цен для вывода в выпадающие списки</param>
        /// <param name="Euro">Курс евро</param>
        /// <returns></returns>
        public double GetCost(DataTable table, double Euro)
        {
            // Brazed exchangers return 0 here; their price comes from TP in the full GetPrice
            // overload.
            if (PTOType == 1)
                return 0.0;
            decimal cost = new decimal();

            cost = 0;

            // Fixed currency-type GUID, compared with the row's typecurrency column. The same
            // literal appears in the other price helpers.
            Guid euroTypeId = new Guid("bb7c9c08-6a20-4c2c-8cc1-f4d07bb8077f");

            // This lookup filters on the AssortmentId column by the exchanger's own guid, while
            // the other lookups filter on Assortment.
            string expr = string.Format("AssortmentId='{0}'", this.guid);

            DataRow[] rows = table.Select(expr);

            if ((rows != null) && (rows.Length != 0))
            {
                if (rows[0]["Price"] != DBNull.Value)
                {
                    cost = (decimal)rows[0]["Price"];

                    string column = "typecurrency";

                    if (rows[0][column] != System.DBNull.Value)
                    {
                        if ((Guid)rows[0][column] == euroTypeId)
                        {
                            // Prices of that currency type are divided by Euro, e.g. 500 with Euro
                            // 2 gives 250. No 1.18 factor is applied here, unlike
                            // GetPrice(DataRow), and Euro must be non-zero for such rows.
                            cost = cost / Convert.ToDecimal(Euro);
                        }
                    }
                }
            }

            return Convert.ToDouble(cost);
        }
        /// <summary>
        /// Получение общей стоимости постоянного и вариабельного комплекта
        /// </summary>
        /// <param name="pass">Количество проходов</param>
        /// <param name="N">Количество пластин</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="config">Конфигурация теплообменника</param>
        /// <returns>Стоимость комплекта</returns>
        private double GetPriceComplect(int pass, int N, int power, string config)
        {
            // Constant and variable kit prices are chosen by pressure index, with any index other
            // than 0 or 1 taking the 25 bar values. Frame selection uses the 1-based
            // GetFrameIndex.
            double ConstComplectPrice = 0;
            double[] VarComplectPrice = null;

            double res = 0;

            if (power == 0)
            {
                ConstComplectPrice = this.ConstComplectPrice10;
                VarComplectPrice = this.VarComplectPrice10;
            }
            else if (power == 1)
            {
                ConstComplectPrice = this.ConstComplectPrice16;
                VarComplectPrice = this.VarComplectPrice16;
            }
            else
            {
                ConstComplectPrice = this.ConstComplectPrice25;
                VarComplectPrice = this.VarComplectPrice25;
            }

            // Price frame selection goes through GetFrameIndex (1-based), hence the -1 below. A
            // plate count in a gap between frames gives the last frame.
            int Index = GetFrameIndex(1, N, power, config);

            res += ConstComplectPrice;
            res += VarComplectPrice[Index - 1];

            return res;
        }
        /// <summary>
        /// Получение общей стоимости фурнитуры
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="thickIndex">Индекс выбраной толщины пластины</param>
        /// <param name="plane">Плоский комплект</param>
        /// <param name="wrapper">Резьбовый комплект</param>
        /// <returns>Стоимость фурнитуры</returns>
        public double GetPriceFurniture(int N, int power, int thickIndex, string plane, string wrapper, bool monoblock = false)
        {
            // Uses the same furniture key as the weight and delivery helpers. The monoblock flag
            // is passed to FPrice.GetValue.
            int[] maxPowers = KitConstant.KitMaxPower;
            string sPlane = string.Format("{0}-{1}", plane, maxPowers[power]);

            return FPrice.GetValue(N, sPlane, wrapper, power, thickIndex, monoblock);
        }
        /// <summary>
        /// Для заданного Data Row получает цену компонента
        /// </summary>
        /// <param name="dr">Used Data Row</param>
        /// <param name="Euro">Курс евро</param>
        /// <returns></returns>
        public double GetPrice(DataRow dr, double Euro)
        {
            // Reads Price, divides it by Euro when typecurrency matches the fixed currency GUID,
            // then multiplies by 1.18. A price of 100 of that type with Euro 2 gives 50 × 1.18 =
            // 59. A DBNull price gives 0.
            decimal cost = new decimal();

            cost = 0;

            if (dr["Price"] != DBNull.Value)
            {
                cost = (decimal)dr["Price"];

                string column = "typecurrency";

                if (dr[column] != System.DBNull.Value)
                {
                    Guid euroTypeId = new Guid("bb7c9c08-6a20-4c2c-8cc1-f4d07bb8077f");

                    if ((Guid)dr[column] == euroTypeId)
                    {
                        cost = cost / Convert.ToDecimal(Euro);
                    }
                }
            }

            return Convert.ToDouble(cost) * 1.18;
        }
        /// <summary>
        /// Получение связанной Data Row для оберток фланцев с типом фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        private DataRow GetFlangeWrapperRow(int power, DataTable dtPrice)
        {
            // Below 0.05 no wrapper row is returned, so callers fall back to the per-pressure
            // arrays. This is the same 50 threshold the connection strings apply after multiplying
            // by 1000.
            if (this.DyHot < 0.05)
            {
                return null;
            }

            string expr;
            // With the first diameter selected, the configured FlangeWrapperGuid is used. Other
            // diameters go through the default dictionary keyed by the rounded diameter, e.g.
            // DyHot 0.08 looks up key 80.
            if (curIndexDns == 0)
            {
                expr = string.Format("Assortment='{0}'", FlangeWrapperGuid);
            }
            else
            {

                int dy = Convert.ToInt32(this.DyHot * 1000);
                var dic = KitConstant.dictionaryDefaultWrapperFlange;
                if (dic.ContainsKey(dy))
                {
                    expr = string.Format("Assortment='{0}'", dic[dy]);
                }
                else
                {
                    expr = "Assortment=''";
                }
            }

            // Only the first matching row is used. Any duplicates in the table are ignored.
            DataRow[] rows = dtPrice.Select(expr);

            if (rows.Length == 0)
            {
                return null;
            }

            return rows[0];
        }
        /// <summary>
        /// Получение связанной Data Row для фланцов с типом фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="flange">Тип фланца</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <param name="side">0 - hot, 1 - cold для дуального фланца</param>
        /// <returns></returns>
        private DataRow GetFlangeRow(int power, Assortment flange, DataTable dtPrice, int side = 0)
        {
            // The side argument picks which nozzle size drives the lookup: 0 for DyHot, anything
            // else for DyCold.
            int dy = side == 0 ? Convert.ToInt32(this.DyHot * 1000) : Convert.ToInt32(this.DyCold * 1000);

            // With connection 1 the flange is one of two fixed rows per material. Stainless or not
            // decides the pair, and a diameter of exactly 25 picks the first of each pair.
            if (connection == 1)
            {
                FlangeAssortment brazed = new FlangeAssortment();
                string sFlange;
                if (flange.guid == new Guid(brazed.stainless))
                {
                    sFlange = string.Format("Assortment='{0}'", dy == 25 ? "6EBEFD36-0A3F-47FF-8D1E-937AF766F6EE" : "FB2F5ECF-AB55-4577-9534-768FF65B8F76");
                }
                else
                {
                    sFlange = string.Format("Assortment='{0}'", dy == 25 ? "a3980c89-f844-4882-97cc-4737e77ffdb0" : "912a0b34-01d3-4085-b3f8-bf1cccb7c930");
                }

                DataRow[] rowsBrazed = dtPrice.Select(sFlange);

                if (rowsBrazed.Length == 0)
                {
                    return null;
                }

                return rowsBrazed[0];
            }
            else
            {
                // Brazed exchangers with connection 2 have special rows for XB70 names and for
                // names containing "66". Any other brazed name falls through to the general lookup
                // below.
                if (PTOType == 1 && connection == 2)
                {
                    XB70 xb70 = new XB70();

                    if (xb70.IsIn(Name))
                    {
                        string sFlange;

                        // XB70 names have distinct hot and cold rows, chosen by side.
                        sFlange = string.Format("Assortment='{0}'", side == 0 ? "09540277-e773-42f1-a0e6-c58225f2afdb" : "e16856a3-30a9-4903-9133-c45561b9f956");

                        DataRow[] rowsBrazed = dtPrice.Select(sFlange);

                        if (rowsBrazed.Length == 0)
                        {
                            return null;
                        }

                        return rowsBrazed[0];
                    }
                    else if (Name.Contains("66"))
                    {
                        string sFlange;

                        // Names containing "66" use one row for both sides, the same GUID as the
                        // XB70 hot side.
                        sFlange = "Assortment = '09540277-e773-42f1-a0e6-c58225f2afdb'";

                        DataRow[] rowsBrazed = dtPrice.Select(sFlange);

                        if (rowsBrazed.Length == 0)
                        {
                            return null;
                        }

                        return rowsBrazed[0];
                    }
                }

                FlangeAssortment faBoth = new FlangeAssortment();

                DataRow dr = null;
                string expr = string.Empty;

                DataRow[] rows = null;
                // With the first diameter selected, the pressure's black or stainless option GUID
                // is used. Any flange that is not the black one is treated as stainless.
                if (curIndexDns == 0)
                {
                    if (flange.guid == faBoth.blackFlange.guid)
                    {
                        expr = string.Format("Assortment='{0}'", FlangeOption.BlackFlangeGuid[power]);
                    }
                    else
                    {
                        expr = string.Format("Assortment='{0}'", FlangeOption.StainlessFlangeGuid[power]);
                    }
                }
                else
                {
                    // Small diameters reuse the fixed rows of the connection 1 branch.
                    if (dy < 50)
                    {
                        if (flange.guid == new Guid(faBoth.stainless))
                        {
                            expr = string.Format("Assortment='{0}'", dy == 25 ? "6EBEFD36-0A3F-47FF-8D1E-937AF766F6EE" : "FB2F5ECF-AB55-4577-9534-768FF65B8F76");
                        }
                        else
                        {
                            expr = string.Format("Assortment='{0}'", dy == 25 ? "a3980c89-f844-4882-97cc-4737e77ffdb0" : "912a0b34-01d3-4085-b3f8-bf1cccb7c930");
                        }
                    }
                    else
                    {
                        var dic = KitConstant.dictionaryDefaultFlange;
                        // Larger diameters use a key of diameter, pressure index and material
                        // text. DN 65 at pressure 1 with a black flange gives "65-1-" followed by
                        // the black name from FlangeAssortment.
                        string key = string.Format("{0}-{1}-{2}", dy, power, flange.guid == faBoth.blackFlange.guid ? faBoth.black : faBoth.stainless);
                        if (dic.ContainsKey(key))
                        {
                            string sGuid = dic[key];
                            expr = string.Format("Assortment='{0}'", sGuid);
                        }
                        else
                        {
                            // No default entry for the key leaves an expression with an empty
                            // value.
                            expr = "Assortment=''";
                        }
                    }
                }

                rows = dtPrice.Select(expr);
                if (rows.Length != 0)
                {
                    dr = rows[0];
                }

                return dr;
            }
        }
        /// <summary>
        /// Получение общей стоимости обертки фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        public double GetPriceWrapperFlange(int power, DataTable dtPrice, double Euro)
        {
            // The fallback price comes straight from FlanceWrapperPrice. The 1.18 factor is
            // applied only to prices read from a table row through GetPrice.
            DataRow row = GetFlangeWrapperRow(power, dtPrice);

            if (row == null)
            {
                return FlanceWrapperPrice[power];
            }

            return GetPrice(row, Euro);
        }
        /// <summary>
        /// Получение общей стоимости фланца
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="flange">Фланец</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        public double GetPriceFlange(int power, Assortment flange, DataTable dtPrice, double Euro)
        {
            double cost;

            // Like the wrapper price, the FlancePrice fallback is returned without the euro
            // conversion and 1.18 factor that a table row goes through.
            DataRow row = GetFlangeRow(power, flange, dtPrice);

            if (row != null)
            {
                cost = GetPrice(row, Euro);
            }
            else
            {
                cost = FlancePrice[power];
            }

            return cost;
        }
        /// <summary>
        /// Получение связанной Data Row для муфт (заглушек) с типом муфты (заглушки)
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="plug">Тип фланца</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <returns></returns>
        private DataRow GetPlugRow(int power, Assortment plug, DataTable dtPrice)
        {
            // The plug argument is checked only for null. The row always comes from PlugGuids at
            // the pressure index.
            if (plug == null)
            {
                return null;
            }

            string expr = string.Format("Assortment='{0}'", PlugGuids[power]);

            DataRow[] rows = dtPrice.Select(expr);

            if (rows.Length == 0)
            {
                return null;
            }

            return rows[0];
        }
        /// <summary>
        /// Получение стоимости муфты (заглушки)
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <param name="plug">Тип муфты</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <param name="Euro">Курс евро</param>
        /// <returns></returns>
        public double GetPricePlug(int power, Assortment plug, DataTable dtPrice, double Euro)
        {
            // A null plug or a missing row gives 0, since plugs have no per-pressure fallback
            // array.
            if (plug == null)
            {
                return 0.0;
            }

            DataRow row = GetPlugRow(power, plug, dtPrice);

            if (row != null)
            {
                return GetPrice(row, Euro);
            }

            return 0.0;
        }
        /// <summary>
        /// Получение общей стоимости теплообменника
        /// </summary>
        /// <param name="channel">Тип канала</param>
        /// <param name="N">Количество пластин</param>
        /// <param name="sPlane">Плоский комплект</param>
        /// <param name="sWrapper">Резьбовый комплект</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="thickIndex">Индекс выбранной толщины пластины</param>
        /// <param name="bFlanceInclude">Фланцы включены в прайс-листе</param>
        /// <param name="flangeHot">Фланец для горячего канала</param>
        /// <param name="flangeCold">Фланец для холодного канала</param>
        /// <param name="plugHot">Муфта для горячего канала</param>
        /// <param name="plugCold">Муфта для хоп=лодного канала</param>
        /// <param name="dtPrice">Таблица цен</param>
        /// <param name="Euro">Стоимость евро</param>
        /// <param name="config">Конфигурация теплообменника</param>
        /// <returns></returns>
        public float GetPrice(Channel channel, int N, string sPlane, string sWrapper, int power, int thickIndex, bool bFlanceInclude, Assortment flangeHot, Assortment flangeCold, DataTable dtPrice, double Euro, Assortment plugHot, Assortment plugCold, string config, int pass)
        {
            // For PTOType 0 the price adds the kits, furniture, and, when flanges apply, flanges,
            // wrappers and plugs, plus XG_31's extra parts. Other types return TP's price for the
            // channel. The result is narrowed to float.
            double cost = 0;

            if (PTOType == 0)
            {
                // Both kit and furniture prices use the plate count that KitConstant.GetPlates
                // derives from the pass count and N.
                cost += GetPriceComplect(pass, KitConstant.GetPlates(pass, N), power, config);

                cost += GetPriceFurniture(KitConstant.GetPlates(pass, N), power, thickIndex, sPlane, sWrapper);

                PHE_Flange pheFlange = new PHE_Flange();

                if (bFlanceInclude || pheFlange.IsIn(Name))
                {
                    // Four flanges in total: two per side when the GUIDs differ, otherwise four of
                    // the hot type. Flange prices 10 and 12 give 2 × (10 + 12) = 44.
                    if (flangeHot.guid != flangeCold.guid)
                    {
                        cost += 2.0 * (GetPriceFlange(power, flangeHot, dtPrice, Euro) + GetPriceFlange(power, flangeCold, dtPrice, Euro));
                    }
                    else
                    {
                        cost += 4.0 * GetPriceFlange(power, flangeHot, dtPrice, Euro);
                    }

                    cost += 4.0 * GetPriceWrapperFlange(power, dtPrice, Euro);

                    // A plug on one side only gives two plugs. Plugs on both sides give four.
                    // Because GetPlugRow reads PlugGuids at the pressure index, each side prices
                    // the same row.
                    if ((plugHot != null) && (plugCold == null))
                    {
                        cost += 2.0 * GetPricePlug(power, plugHot, dtPrice, Euro);
                    }
                    else if ((plugHot == null) && (plugCold != null))
                    {
                        cost += 2.0 * GetPricePlug(power, plugCold, dtPrice, Euro);
                    }
                    else if ((plugHot != null) && (plugCold != null))
                    {
                        if (plugHot.guid != plugCold.guid)
                        {
                            cost += 2.0 * (GetPricePlug(power, plugHot, dtPrice, Euro) + GetPricePlug(power, plugCold, dtPrice, Euro));
                        }
                        else
                        {
                            cost += 4.0 * GetPricePlug(power, plugHot, dtPrice, Euro);
                        }
                    }
                }

                XG_Names xg = new XG_Names();

                // XG_31 exchangers add four of a fixed assortment row, if the table has it. This
                // sits outside the flange condition, so it applies even when flanges are not
                // included.
                if (xg.XG_31 == Name)
                {
                    string guid = "fbb2255f-d73a-4aac-a595-adfa0aa65cd3";

                    string expr = string.Format("Assortment='{0}'", guid);

                    DataRow[] rows = dtPrice.Select(expr);

                    if (rows.Length != 0)
                    {
                        cost += 4.0 * GetPrice(rows[0], Euro);
                    }
                }
            }
            else
            {
                cost = this.TP.GetPrice(channel);
            }

            return (float)cost;
        }
        /// <summary>
        /// Извлечение строки присоединения
        /// </summary>
        /// <returns></returns>
        private string GetBrazedConnectionString(int lc, int side)
        {
            int dy = Convert.ToInt32(this.DyHot * 1000);

            // A separate switcher is created so the text can be produced in the requested language
            // (0 for the Russian callers, 1 for the English one) without changing the shared
            // switcher.
            LangSwitcher switcher =
                new LangSwitcher(3)
                {
                    languageCode = lc
                };

            string keyFlange = switcher.GetValue("keyFlange");
            string keyDn = switcher.GetValue("keyDn");
            string keyCarving = switcher.GetValue("keyCarving");
            string keyMM = switcher.GetValue("keyMM");

            TinkeredName tName = new TinkeredName();

            XB_Names xb = new XB_Names();

            XB70 xb70 = new XB70();

            // Names are tested in this order and the first match wins. The XB70 set is checked
            // before the "XB66" substring test.
            if (this.Name == tName.SL_333)
            {
                return string.Format("{0} {1} {2}", keyFlange, keyDn, dy);
            }
            else if (this.Name == tName.SL_23)
            {
                return keyCarving + " 3/4";
            }
            else if (this.Name == tName.SL_32 || this.Name == tName.SL_34)
            {
                return keyCarving + " 1";
            }
            else if (xb70.IsIn(Name))
            {
                int dyHot = Convert.ToInt32(this.DyHot * 1000);
                int dyCold = Convert.ToInt32(this.DyCold * 1000);

                // Side 0 describes the hot nozzle, side 1 the cold one, and any other side both.
                // DyHot 0.065 and DyCold 0.05 with side 2 give the flange and DN labels followed
                // by "65/50".
                if (side == 0)
                {
                    return string.Format("{0} {1} {2}", keyFlange, keyDn, dyHot);
                }
                else if (side == 1)
                {
                    return string.Format("{0} {1} {2}", keyFlange, keyDn, dyCold);
                }
                else
                {
                    return string.Format("{0} {1} {2}", keyFlange, keyDn, dyHot + "/" + dyCold);
                }
            }
            else if (Name.Contains("XB66"))
            {
                return string.Format("{0} {1} {2}", keyFlange, keyDn, Convert.ToInt32(this.DyHot * 1000));
            }
            else if (this.Name == tName.SL_70)
            {
                return keyCarving + " 1 1/2";
            }
            else
            {
                // Unlisted names get the thread label followed by the rounded DyHot and the mm
                // label.
                return string.Format("{0} {1} {2}", keyCarving, dy, keyMM);
            }
        }
        #region Получение индекса рамы (1.,2.,3.,4.)
        /// <summary>
        /// Получение индекса рамы по границам количества пластин
        /// </summary>
        /// <param name="Low">Нижние границы количества пластин</param>
        /// <param name="High">Верхние границы количества пластин</param>
        /// <param name="N">Количество пластин</param>
        /// <returns>Индекс рамы</returns>
        private int GetFrameIndex(int[] Low, int[] High, int N)
        {
            // Returns a 1-based frame position and requires non-empty arrays. With Low {3,51,101}
            // and High {50,100,150}: N 2 gives 1, N 75 gives 2, and N 150 or 200 gives 3.
            int length = Low.Length;

            if (N < Low[0])
            {
                return 1;
            }

            // A count equal to or above the last upper bound returns the last frame before the
            // loop runs.
            if (N >= High[length - 1])
            {
                return length;
            }

            for (int i = 0; i < length; i++)
            {
                if (Low[i] <= N && N <= High[i])
                {
                    return i + 1;
                }
            }

            // N falls in a gap between frames: the last frame is taken, as in GetMassComplect.
            // Callers subtract 1 from the result to index price and length arrays.
            return length;
        }
        #endregion

        /// <summary>
        /// Строка решения для разборного теплообменника
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <returns></returns>
        private string GetStringSolvotroPheSolution(int power)
        {
            // Produces name, maximum pressure, frame index and plate count, then the
            // configuration. Mixed records also get a channel percentage. Reading record 0 also
            // updates its Configure and Proc fields as side effects.
            HotRecord record = GetRecord(0);

            int plates = record.plates;

            int[] maxPowers = KitConstant.KitMaxPower;

            string res = string.Format("{0}-{1}/{2}-", Name, maxPowers[power], record.FrameIndex);

            if (!record.Mixed)
            {
                // Non-mixed records have Configure overwritten from ChannelType before formatting,
                // and this change stays in the record. XG names convert it to XGM notation.
                record.Configure = record.ChannelType.ToString();

                XG_Names xg = new XG_Names();

                string configure = xg.IsIn(Name) ? KitConstant.ConvertChannelToXGM(record.Configure) : record.Configure;

                res += string.Format("{0}-{1}", KitConstant.GetPlates(record.pass, plates), configure);
            }
            else
            {
                res += string.Format("{0}-{1}", KitConstant.GetPlates(record.pass, plates), record.Configure);

                double proc = 0;
                // solutionType 0 derives the share from counts: the TM count when ChannelType1 is
                // TK, otherwise ChannelsCount, divided by plates - 1. Other solution types reuse
                // the stored Proc. With 41 plates and 10 TM channels the share is 10 / 40 × 100 =
                // 25.
                if (record.solutionType == 0)
                {
                    if (record.ChannelType1 == Channel.TK)
                    {
                        proc = (double)record.ChannelCount_TM / (plates - 1) * 100;
                    }
                    else
                    {
                        proc = (double)record.ChannelsCount / (plates - 1) * 100;
                    }
                }
                else
                {
                    proc = record.Proc;
                }

                // The share is rounded, held in 1..99 and written back to record.Proc, so 0.4
                // becomes 1 and 100 becomes 99.
                int p = Convert.ToInt32(proc);
                if (p > 99)
                {
                    p = 99;
                }
                if (p < 1)
                {
                    p = 1;
                }
                record.Proc = p;

                res += p.ToString();
            }

            // The nozzle size is added only when the language switcher reports the isSolvotro mode.
            if (m_languageSwitcher.isSolvotro)
            {
                if (Asymm)
                {
                    res += string.Format(" (" + m_languageSwitcher.GetValue("keyDn") + " " + dyAsymString + " " + m_languageSwitcher.GetValue("keyMM") + ")");
                }
                else
                {
                    res += string.Format(" (" + m_languageSwitcher.GetValue("keyDn") + " " + Convert.ToInt32(DyHot * 1000) + " " + m_languageSwitcher.GetValue("keyMM") + ")");
                }
            }

            return res;
        }

        /// <summary>
        /// Строка решения для разборного теплообменника XGM
        /// </summary>
        /// <param name="power">Индекс давления</param>
        /// <returns></returns>
        private string GetStringXgmPheSolution(int power)
        {
            // Same prefix as the other plate solution string. Non-mixed records get the channel in
            // XGM notation, mixed ones the configuration followed by the xgmMixSolution split.
            HotRecord record = GetRecord(0);

            int plates = record.plates;

            int[] maxPowers = KitConstant.KitMaxPower;

            string res = string.Format("{0}-{1}/{2}-", Name, maxPowers[power], record.FrameIndex);

            if (!record.Mixed)
            {
                record.Configure = record.ChannelType.ToString();

                res += string.Format("{0}-{1}", KitConstant.GetPlates(record.pass, plates), KitConstant.ConvertChannelToXGM(record.Configure));
            }
            else
            {
                res += string.Format("{0}-{1} ", KitConstant.GetPlates(record.pass, plates), record.Configure);

                res += xgmMixSolution;
            }

            // The nozzle suffix uses only DyHot, even for asymmetric exchangers.
            if (m_languageSwitcher.isSolvotro)
            {
                res += string.Format(" (" + m_languageSwitcher.GetValue("keyDn") + " " + Convert.ToInt32(DyHot * 1000) + " " + m_languageSwitcher.GetValue("keyMM") + ")");
            }

            return res;
        }

        /// <summary>
        /// Строка решения для паяного теплообменника
        /// </summary>
        /// <returns></returns>
        private string GetStringBrazedSolution()
        {
            // Configure is refreshed from ChannelType before the brazed string is built, as in the
            // plate variants.
            HotRecord record = GetRecord(0);

            record.Configure = record.ChannelType.ToString();

            return GetTinkeredSolution();
        }

        /// <summary>
        /// Строковое представление теплообменника
        /// </summary>
        /// <returns>Строка с именем теплообменника</returns>
        public override string ToString()
        {
            // Returns only Name, without the diameter that displayName adds.
            return Name;
        }
        /// <summary>
        /// Проверка свойств теплообменника
        /// </summary>
        /// <param name="errors">Список найденных ошибок</param>
        public void Check(ref List<string> errors)
        {
            // проверка имени теплообменника
            if (string.IsNullOrEmpty(this.Name))
            {
                errors.Add(LocalizationResources.Errors.Hex.Name);
            }

            // проверка имени теплообменника в CRM
            if (string.IsNullOrEmpty(this.crmName))
            {
                errors.Add(LocalizationResources.Errors.Hex.NameCrm);
            }

            // проверка типа в CRM для теплообменника
            if (string.IsNullOrEmpty(this.crmPtoType))
            {
                errors.Add(LocalizationResources.Errors.Hex.TypeCrm);
            }

            // errorInfo also records whether any channel was found: it stays empty only if none of
            // TL, TM or TK has a record.
            string errorInfo = "";

            // проверка свойств канала "TL"
            if (GetRecord(Channel.TL) != null)
            {
                errorInfo = " (" + LocalizationResources.Errors.Hex.ChannelType + " TL)";
                hexChannelCheck(Channel.TL, errorInfo, ref errors);
            }

            // проверка свойств канала "TM"
            if (GetRecord(Channel.TM) != null)
            {
                errorInfo = " (" + LocalizationResources.Errors.Hex.ChannelType + " TM)";
                hexChannelCheck(Channel.TM, errorInfo, ref errors);
            }

            // проверка свойств канала "TK"
            if (GetRecord(Channel.TK) != null)
            {
                errorInfo = " (" + LocalizationResources.Errors.Hex.ChannelType + " TK)";
                hexChannelCheck(Channel.TK, errorInfo, ref errors);
            }

            // не найдено свойств каналов
            if (string.IsNullOrEmpty(errorInfo))
            {
                errors.Add(LocalizationResources.Errors.Hex.Channels);
            }

            // проверка максимальной температуры
            if (this.maxT <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.MaxT);
            }

            // проверка поправочного коэффициента для давлений
            if (this.KM <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.KM);
            }

            // проверка поправочного коэффициента для геометрии и свойств теплоносителей
            if (this.KP <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.KP);
            }

            // проверка объема гореющего канала
            if (this.ChannelVolumeHot <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ChannelVolumeHot);
            }

            // проверка объема холодного канала
            if (this.ChannelVolumeCold <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ChannelVolumeCold);
            }

            // проверка диаметров штуцеров
            if (this.DyCold1 <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ManifoldDiameters);
            }

            // проверка коэффициента сопротивления
            if (this.KSI <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ResistCoefficient);
            }

            // проверка площади греющей пластины
            if (this.Sp <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.PlateArea);
            }

            // проверка конфигурации в случае паяного теплообменника
            if ((this.PTOType == 1) && (this.TP.deltaP <= 0))
            {
                errors.Add(LocalizationResources.Errors.Hex.PlateThickness);
            }

            // проверка свойств габаритных размеров
            if (Features.A <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.SizeA);
            }

            if (Features.B <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.SizeB);
            }

            if (Features.C <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.SizeC);
            }

            // Symmetric exchangers need D greater than zero. Asymmetric ones also accept zero.
            if (!this.Asymm)
            {
                if (Features.D <= 0)
                {
                    errors.Add(LocalizationResources.Errors.Hex.SizeD);
                }
            }
            else
            {
                if (Features.D < 0)
                {
                    errors.Add(LocalizationResources.Errors.Hex.SizeD);
                }
            }

            // проверка геометрических свойств
            if (this.PTOType == 0)
            {
                hexPheGeometryCheck(ref errors);
            }
            else if (this.PTOType == 1)
            {
                hexBrazedGeometryCheck(ref errors);
            }

            // проверка идентификаторов
            if (this.PTOType == 0)
            {
                hexPheIdentificationCheck(ref errors);
            }
            else if (this.PTOType == 1)
            {
                hexBrazedIndentificationCheck(ref errors);
            }

            // проверка моноблочных комплектов
            if (this.MonoPossibility)
            {
                // Only the first two monoblock kit GUIDs, for 10 and 16 bar, are validated, and
                // neither may be null.
                hexGuidCheck(false, this.MonoOption.ConstComplectGuid[0], LocalizationResources.Errors.Hex.GuidMonoblockPressure10, ref errors);
                hexGuidCheck(false, this.MonoOption.ConstComplectGuid[1], LocalizationResources.Errors.Hex.GuidMonoblockPressure16, ref errors);
            }
        }
        /// <summary>
        /// Проверка свойств канала
        /// </summary>
        /// <param name="channel">Тип канала</param>
        /// <param name="addedInfo">Строка с дополнительной информацией</param>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexChannelCheck(Channel channel, string addedInfo, ref List<string> errors)
        {
            // проверка мощности hot
            HotRecord rec = GetRecord(channel);
            // The caller runs this only for channels whose record exists, so rec is not null here.
            // Each error gets the channel suffix so that several channels can be told apart.
            if (rec.RePower <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.m + addedInfo);
            }

            // проверка мощности cold
            if (rec.PrPower <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.n + addedInfo);
            }

            // проверка тепловой емкости
            if (rec.Ct <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.C + addedInfo);
            }

            // проверка площади сечения канала
            if (rec.A1 <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.A + addedInfo);
            }

            // проверка толщины канала
            if (rec.Delta <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ChannelThickness + addedInfo);
            }

            // проверка длины канала
            if (rec.L <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ChannelLength + addedInfo);
            }

            // проверка ширины канала
            if (rec.S <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.ChannelWidth + addedInfo);
            }

        }
        /// <summary>
        /// Проверка геометрических свойств разборного теплообменника
        /// </summary>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexPheGeometryCheck(ref List<string> errors)
        {
            // проверка диаметра болтов
            if (Features.E <= 0)
            {
                // The E size check applies only to plate exchangers, which is the only caller.
                errors.Add(LocalizationResources.Errors.Hex.SizeE);
            }

            // в случае 10 bar конфигурации
            if (this.LowFrame10 != null)
            {
                hexPheGeometryFrameCheck(this.LowFrame10, this.HighFrame10, Features.L10, "10", ref errors);
            }

            // в случае 16 bar конфигурации
            if (this.LowFrame16 != null)
            {
                hexPheGeometryFrameCheck(this.LowFrame16, this.HighFrame16, Features.L16, "16", ref errors);
            }

            // в случае 25 bar конфигурации
            if (this.LowFrame25 != null)
            {
                hexPheGeometryFrameCheck(this.LowFrame25, this.HighFrame25, Features.L25, "25", ref errors);
            }

            // проверка количества рам для трех конфигураций
            if ((this.LowFrame10 != null) && (this.LowFrame16 != null))
            {
                // Frame counts must agree across the pressure levels that exist. The 16 vs 25
                // comparison runs only when 10 and 16 both exist, and the first mismatch ends the
                // check.
                if (this.FrameLowCount10 != this.FrameLowCount16)
                {
                    errors.Add(LocalizationResources.Errors.Hex.DifferentFrameNumber);
                    return;
                }

                if (this.LowFrame25 != null)
                {
                    if (this.FrameLowCount16 != this.FrameLowCount25)
                    {
                        errors.Add(LocalizationResources.Errors.Hex.DifferentFrameNumber);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Проверка геометрических свойств разборного теплообменника для одной конфигурации
        /// </summary>
        /// <param name="lowFrame">Массив числа пластин(левая граница)</param>
        /// <param name="highFrame">Массив числа пластин(правая граница)</param>
        /// <param name="lengthFrame">Массив длины рам</param>
        /// <param name="pressure">Давление конфигурации (для информирования пользователя)</param>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexPheGeometryFrameCheck(int[] lowFrame, int[] highFrame, int[] lengthFrame, string pressure, ref List<string> errors)
        {
            // MinChannels below 4 is reported as a plate-count error for frame 0. The rest of this
            // pressure's checks are then skipped.
            if (MinChannels + 1 < 5)
            {
                errors.Add(LocalizationResources.Errors.Hex.PlateNumber + " № 0, " + LocalizationResources.Errors.Hex.Pressure + " " + pressure);
                return;
            }

            // если длина не задана
            if (lengthFrame == null)
            {
                return;
            }

            // проверка длины первой рамы
            if (lengthFrame[0] <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.FrameLenght + " № 0, " + LocalizationResources.Errors.Hex.Pressure + " " + pressure);
                return;
            }

            // проверка длины последующих рам
            for (int i = 1; i < lowFrame.Length; i++)
            {
                // границы проверяемой рамы
                if (lowFrame[i] <= highFrame[i - 1] || lowFrame[i] >= highFrame[i])
                {
                    errors.Add(LocalizationResources.Errors.Hex.PlateNumber + " № " + (i + 1) + ", " + LocalizationResources.Errors.Hex.Pressure + " " + pressure);
                    return;
                }
                // длина рамы
                if (lengthFrame[i] <= lengthFrame[i - 1])
                {
                    errors.Add(LocalizationResources.Errors.Hex.FrameLenght + " № " + (i + 1) + ", " + LocalizationResources.Errors.Hex.Pressure + " " + pressure);
                    return;
                }
            }
        }
        /// <summary>
        /// Проверка свойств паяного теплообменника
        /// </summary>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexBrazedGeometryCheck(ref List<string> errors)
        {
            // проверка количества рам
            if (this.TP.plateSplit.Length == 0)
            {
                // Brazed exchangers use TP's plate splits as frame limits and Features.L16 as
                // frame lengths, whatever the pressure. Splits and lengths must both rise
                // strictly.
                errors.Add(LocalizationResources.Errors.Hex.FrameNumber);
                return;
            }

            // проверка количества пластин для первой рамы
            if (this.TP.plateSplit[0] <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.PlateNumber + " № 0");
                return;
            }

            // проверка длины первой рамы
            if (Features.L16[0] <= 0)
            {
                errors.Add(LocalizationResources.Errors.Hex.FrameLenght + " № 0");
                return;
            }

            // проверка количества пластин для последующих рам
            for (int i = 1; i < this.TP.plateSplit.Length; i++)
            {
                if (this.TP.plateSplit[i] <= this.TP.plateSplit[i - 1])
                {
                    errors.Add(LocalizationResources.Errors.Hex.PlateNumber + " № " + (i + 1));
                    return;
                }

                if (Features.L16[i] <= Features.L16[i - 1])
                {
                    errors.Add(LocalizationResources.Errors.Hex.FrameLenght + " № " + (i + 1));
                    return;
                }
            }


        }
        /// <summary>
        /// Проверка свойств разборного теплообменника
        /// </summary>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexPheIdentificationCheck(ref List<string> errors)
        {
            // Each pressure block has one third of VarComplectGuid, which equals VarComplectSize
            // once that setter has run. Null entries are reported because nullPossible is false.
            int length = this.VarComplectGuid.Length / 3;

            if (this.LowFrame10 != null)
            {
                for (int i = 0; i < length; i++)
                {
                    hexGuidCheck(false, this.VarComplectGuid[i], LocalizationResources.Errors.Hex.GuidVarComplect10, ref errors);
                }
            }
            if (this.LowFrame16 != null)
            {
                for (int i = length; i < length * 2; i++)
                {
                    hexGuidCheck(false, this.VarComplectGuid[i], LocalizationResources.Errors.Hex.GuidVarComplect16, ref errors);
                }
            }
            if (this.LowFrame25 != null)
            {
                for (int i = length * 2; i < length * 3; i++)
                {
                    hexGuidCheck(false, this.VarComplectGuid[i], LocalizationResources.Errors.Hex.GuidVarComplect25, ref errors);
                }
            }

            // With connection 2, flange GUIDs may be null but a non-null value must be well
            // formed.
            if (this.connection == 2)
            {
                #region Black
                for (int i = 0; i < this.FlangeOption.BlackFlangeGuid.Length; i++)
                {
                    hexGuidCheck(true, this.FlangeOption.BlackFlangeGuid[i], LocalizationResources.Errors.Hex.GuidBlackFlanges, ref errors);
                }
                #endregion

                #region Stainless
                for (int i = 0; i < this.FlangeOption.StainlessFlangeGuid.Length; i++)
                {
                    hexGuidCheck(true, this.FlangeOption.StainlessFlangeGuid[i], LocalizationResources.Errors.Hex.GuidStainlessFlanges, ref errors);
                }
                #endregion
            }
        }
        /// <summary>
        /// Проверка свойств паяного теплообменника
        /// </summary>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexBrazedIndentificationCheck(ref List<string> errors)
        {
            // TP.GuidString holds one block of TP.Count entries per channel that has a record, in
            // the order TL, TM, TK, with no gaps. With Count 3 and only TL and TK present, TL
            // reads 0-2 and TK reads 3-5.
            int offset = 0;

            if (this.GetRecord(Channel.TL) != null)
            {
                for (int i = offset; i < this.TP.Count + offset; i++)
                {
                    hexGuidCheck(false, this.TP.GuidString[i], LocalizationResources.Errors.Hex.GuidChannelTL, ref errors);
                }
                offset += this.TP.Count;
            }

            if (this.GetRecord(Channel.TM) != null)
            {
                for (int i = offset; i < this.TP.Count + offset; i++)
                {
                    hexGuidCheck(false, this.TP.GuidString[i], LocalizationResources.Errors.Hex.GuidChannelTM, ref errors);
                }
                offset += this.TP.Count;
            }

            if (this.GetRecord(Channel.TK) != null)
            {
                for (int i = offset; i < this.TP.Count + offset; i++)
                {
                    hexGuidCheck(false, this.TP.GuidString[i], LocalizationResources.Errors.Hex.GuidChannelTK, ref errors);
                }
                offset += this.TP.Count;
            }


            if (this.connection == 2)
            {
                #region Black
                for (int i = 0; i < this.FlangeOption.BlackFlangeGuid.Length; i++)
                {
                    hexGuidCheck(true, this.FlangeOption.BlackFlangeGuid[i], LocalizationResources.Errors.Hex.GuidBlackFlanges, ref errors);
                }
                #endregion

                #region Stainless
                for (int i = 0; i < this.FlangeOption.StainlessFlangeGuid.Length; i++)
                {
                    hexGuidCheck(true, this.FlangeOption.StainlessFlangeGuid[i], LocalizationResources.Errors.Hex.GuidStainlessFlanges, ref errors);
                }
                #endregion
            }
        }
        /// <summary>
        /// Проверка свойств хотя бы одного guid-a
        /// </summary>
        /// <param name="sGuid"></param>
        /// <param name="errorInfo">Описание ошибки</param>
        /// <param name="errors">Список найденных ошибок</param>
        private void hexGuidCheck(bool nullPossible, string sGuid, string errorInfo, ref List<string> errors)
        {
            // Null is accepted only when nullPossible is set. A first segment of "NULL" marks a
            // deliberately empty entry and is accepted.
            if (sGuid == null)
            {
                if (nullPossible)
                {
                    return;
                }

                errors.Add(errorInfo);
                return;
            }

            string[] buf = sGuid.ToString().Split('-');

            if (buf[0] == "NULL")
            {
                return;
            }

            // Only the 8-4-4-4-12 group lengths are tested, not whether the characters are hex
            // digits. "abc" fails on its first group before the group count is checked.
            if (buf[0].Length != 8)
            {
                errors.Add(errorInfo);
                return;
            }

            if (buf.Length != 5)
            {
                errors.Add(errorInfo);
                return;
            }
            if (buf[1].Length != 4)
            {
                errors.Add(errorInfo);
                return;
            }
            if (buf[2].Length != 4)
            {
                errors.Add(errorInfo);
                return;
            }
            if (buf[3].Length != 4)
            {
                errors.Add(errorInfo);
                return;
            }
            if (buf[4].Length != 12)
            {
                errors.Add(errorInfo);
                return;
            }
        }
        /// <summary>
        /// Установка свойств('Weight,'Delivery', 'Price') теплообменника согласно Interlogist
        /// </summary>
        /// <param name="prices">Интерлогист Data Table</param>
        /// <param name="euro">Стоимость евро</param>
        public void SetPrices(DataTable prices, double euro)
        {
            // For plate exchangers, refreshes the furniture price, weight and delivery tables, the
            // constant kits and the variable kits from the table. Brazed exchangers refresh TP's
            // entries instead. FPrice, FWeight, FDelivery and PlateMaterialDictionary must already
            // be assigned.
            if (this.PTOType == 0)
            {
                Furniture price = this.FPrice;
                price.AISI = GetFurniturePrice(PlateMaterialAndGasketKeys.aisi_316_10, PlateMaterialAndGasketKeys.aisi_316_16, PlateMaterialAndGasketKeys.aisi_316_25, prices, euro);
                price.AISI304 = GetFurniturePrice(PlateMaterialAndGasketKeys.aisi_304_10, PlateMaterialAndGasketKeys.aisi_304_16, PlateMaterialAndGasketKeys.aisi_304_25, prices, euro);
                price.SMO = GetFurniturePrice(PlateMaterialAndGasketKeys.smo_254_10, PlateMaterialAndGasketKeys.smo_254_16, PlateMaterialAndGasketKeys.smo_254_25, prices, euro);
                price.Titan = GetFurniturePrice(PlateMaterialAndGasketKeys.titan_10, PlateMaterialAndGasketKeys.titan_16, PlateMaterialAndGasketKeys.titan_25, prices, euro);
                price.EPDM_160 = GetPriceFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.epdm), prices, euro);
                price.NITRIL_140 = GetPriceFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.nitril), prices, euro);
                price.VITON_200 = GetPriceFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.viton), prices, euro);

                // Each thickness dictionary is cleared first because the helpers Add keys 4, 5, 6
                // and 7 again on every call.
                price.dicPlateAISI316.Clear();
                GetValueForPriceDictionary(PlateMaterialAndGasketKeys.aisi_316_4, PlateMaterialAndGasketKeys.aisi_316_5, PlateMaterialAndGasketKeys.aisi_316_6, PlateMaterialAndGasketKeys.aisi_316_7, price.dicPlateAISI316, prices, euro);

                price.dicPlateAISI304.Clear();
                GetValueForPriceDictionary(PlateMaterialAndGasketKeys.aisi_304_4, PlateMaterialAndGasketKeys.aisi_304_5, PlateMaterialAndGasketKeys.aisi_304_6, PlateMaterialAndGasketKeys.aisi_304_7, price.dicPlateAISI304, prices, euro);

                price.dicPlateSMO254.Clear();
                GetValueForPriceDictionary(PlateMaterialAndGasketKeys.smo_254_4, PlateMaterialAndGasketKeys.smo_254_5, PlateMaterialAndGasketKeys.smo_254_6, PlateMaterialAndGasketKeys.smo_254_7, price.dicPlateSMO254, prices, euro);

                price.dicPlateTitan.Clear();
                GetValueForPriceDictionary(PlateMaterialAndGasketKeys.titan_4, PlateMaterialAndGasketKeys.titan_5, PlateMaterialAndGasketKeys.titan_6, PlateMaterialAndGasketKeys.titan_7, price.dicPlateTitan, prices, euro);

                Furniture weight = this.FWeight;
                weight.AISI = GetFurnitureWeight(PlateMaterialAndGasketKeys.aisi_316_10, PlateMaterialAndGasketKeys.aisi_316_16, PlateMaterialAndGasketKeys.aisi_316_25, prices);
                weight.AISI304 = GetFurnitureWeight(PlateMaterialAndGasketKeys.aisi_304_10, PlateMaterialAndGasketKeys.aisi_304_16, PlateMaterialAndGasketKeys.aisi_304_25, prices);
                weight.SMO = GetFurnitureWeight(PlateMaterialAndGasketKeys.smo_254_10, PlateMaterialAndGasketKeys.smo_254_16, PlateMaterialAndGasketKeys.smo_254_25, prices);
                weight.Titan = GetFurnitureWeight(PlateMaterialAndGasketKeys.titan_10, PlateMaterialAndGasketKeys.titan_16, PlateMaterialAndGasketKeys.titan_25, prices);
                weight.EPDM_160 = GetWeightFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.epdm), prices);
                weight.NITRIL_140 = GetWeightFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.nitril), prices);
                weight.VITON_200 = GetWeightFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.viton), prices);

                weight.dicPlateAISI316.Clear();
                GetValueForWeightDictionary(PlateMaterialAndGasketKeys.aisi_316_4, PlateMaterialAndGasketKeys.aisi_316_5, PlateMaterialAndGasketKeys.aisi_316_6, PlateMaterialAndGasketKeys.aisi_316_7, weight.dicPlateAISI316, prices);

                weight.dicPlateAISI304.Clear();
                GetValueForWeightDictionary(PlateMaterialAndGasketKeys.aisi_304_4, PlateMaterialAndGasketKeys.aisi_304_5, PlateMaterialAndGasketKeys.aisi_304_6, PlateMaterialAndGasketKeys.aisi_304_7, weight.dicPlateAISI304, prices);

                weight.dicPlateSMO254.Clear();
                GetValueForWeightDictionary(PlateMaterialAndGasketKeys.smo_254_4, PlateMaterialAndGasketKeys.smo_254_5, PlateMaterialAndGasketKeys.smo_254_6, PlateMaterialAndGasketKeys.smo_254_7, weight.dicPlateSMO254, prices);

                weight.dicPlateTitan.Clear();
                GetValueForWeightDictionary(PlateMaterialAndGasketKeys.titan_4, PlateMaterialAndGasketKeys.titan_5, PlateMaterialAndGasketKeys.titan_6, PlateMaterialAndGasketKeys.titan_7, weight.dicPlateTitan, prices);

                Furniture delivery = this.FDelivery;
                delivery.AISI = GetFurnitureDelivery(PlateMaterialAndGasketKeys.aisi_316_10, PlateMaterialAndGasketKeys.aisi_316_16, PlateMaterialAndGasketKeys.aisi_316_25, prices);
                delivery.AISI304 = GetFurnitureDelivery(PlateMaterialAndGasketKeys.aisi_304_10, PlateMaterialAndGasketKeys.aisi_304_16, PlateMaterialAndGasketKeys.aisi_304_25, prices);
                delivery.SMO = GetFurnitureDelivery(PlateMaterialAndGasketKeys.smo_254_10, PlateMaterialAndGasketKeys.smo_254_16, PlateMaterialAndGasketKeys.smo_254_25, prices);
                delivery.Titan = GetFurnitureDelivery(PlateMaterialAndGasketKeys.titan_10, PlateMaterialAndGasketKeys.titan_16, PlateMaterialAndGasketKeys.titan_25, prices);
                delivery.EPDM_160 = GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.epdm), prices);
                delivery.NITRIL_140 = GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.nitril), prices);
                delivery.VITON_200 = GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys.viton), prices);

                delivery.dicPlateAISI316.Clear();
                GetValueForDeliveryDictionary(PlateMaterialAndGasketKeys.aisi_316_4, PlateMaterialAndGasketKeys.aisi_316_5, PlateMaterialAndGasketKeys.aisi_316_6, PlateMaterialAndGasketKeys.aisi_316_7, delivery.dicPlateAISI316, prices);

                delivery.dicPlateAISI304.Clear();
                GetValueForDeliveryDictionary(PlateMaterialAndGasketKeys.aisi_304_4, PlateMaterialAndGasketKeys.aisi_304_5, PlateMaterialAndGasketKeys.aisi_304_6, PlateMaterialAndGasketKeys.aisi_304_7, delivery.dicPlateAISI304, prices);

                delivery.dicPlateSMO254.Clear();
                GetValueForDeliveryDictionary(PlateMaterialAndGasketKeys.smo_254_4, PlateMaterialAndGasketKeys.smo_254_5, PlateMaterialAndGasketKeys.smo_254_6, PlateMaterialAndGasketKeys.smo_254_7, delivery.dicPlateSMO254, prices);

                delivery.dicPlateTitan.Clear();
                GetValueForDeliveryDictionary(PlateMaterialAndGasketKeys.titan_4, PlateMaterialAndGasketKeys.titan_5, PlateMaterialAndGasketKeys.titan_6, PlateMaterialAndGasketKeys.titan_7, delivery.dicPlateTitan, prices);

                // ConstComplectGuid slots 0..2 hold the 10, 16 and 25 bar constant kits.
                this.ConstComplectPrice10 = GetPriceFromXML(this.ConstComplectGuid[0], prices, euro);
                this.ConstComplectPrice16 = GetPriceFromXML(this.ConstComplectGuid[1], prices, euro);
                this.ConstComplectPrice25 = GetPriceFromXML(this.ConstComplectGuid[2], prices, euro);

                int start = 0;

                // For each variable-kit position i, start steps 0, size and 2 × size so that each
                // pressure reads its own block. With size 2, i 0 reads GUIDs 0, 2, 4 and i 1 reads
                // 1, 3, 5.
                for (int i = 0; i < this.VarComplectSize; i++)
                {
                    start = 0;

                    // A pressure is refreshed only when its price array exists. Its delivery and
                    // weight arrays must then exist too, with at least VarComplectSize entries.
                    if (this.VarComplectPrice10 != null)
                    {
                        this.VarComplectPrice10[i] = GetPriceFromXML(this.VarComplectGuid[i + start], prices, euro);
                        this.VarComplectDelivery10[i] = GetDeliveryFromXML(this.VarComplectGuid[i + start], prices);
                        this.VarComplectWeight10[i] = GetWeightFromXML(this.VarComplectGuid[i + start], prices);
                    }

                    start += this.VarComplectSize;

                    if (this.VarComplectPrice16 != null)
                    {
                        this.VarComplectPrice16[i] = GetPriceFromXML(this.VarComplectGuid[i + start], prices, euro);
                        this.VarComplectDelivery16[i] = GetDeliveryFromXML(this.VarComplectGuid[i + start], prices);
                        this.VarComplectWeight16[i] = GetWeightFromXML(this.VarComplectGuid[i + start], prices);
                    }

                    start += this.VarComplectSize;

                    if (this.VarComplectPrice25 != null)
                    {
                        this.VarComplectPrice25[i] = GetPriceFromXML(this.VarComplectGuid[i + start], prices, euro);
                        this.VarComplectDelivery25[i] = GetDeliveryFromXML(this.VarComplectGuid[i + start], prices);
                        this.VarComplectWeight25[i] = GetWeightFromXML(this.VarComplectGuid[i + start], prices);
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.TP.Count; i++)
                {
                    // Each TP entry gets price, delivery and weight from its own GUID. Weight is
                    // rounded to an int.
                    this.TP.SetPrice(i, (Single)GetPriceFromXML(this.TP.GuidString[i], prices, euro));
                    this.TP.SetDelivery(i, GetDeliveryFromXML(this.TP.GuidString[i], prices));
                    this.TP.Weight[i] = Convert.ToInt32(GetWeightFromXML(this.TP.GuidString[i], prices));
                }
            }
        }
        /// <summary>
        /// Returns the three prices in pressure-index order (10, 16, 25 bar) for one plate
        /// material.
        /// </summary>
        private double[] GetFurniturePrice(PlateMaterialAndGasketKeys key10, PlateMaterialAndGasketKeys key16, PlateMaterialAndGasketKeys key25, DataTable prices, double euro)
        {
            double[] price = new double[3]{
                GetPriceFromXML(GetValueFromPlateMaterialDictionary(key10), prices, euro),
                GetPriceFromXML(GetValueFromPlateMaterialDictionary(key16), prices, euro),
                GetPriceFromXML(GetValueFromPlateMaterialDictionary(key25), prices, euro)
            };
            return price;
        }
        /// <summary>
        /// Keys 4 to 7 correspond to the four key parameters in order. Add is used, so the
        /// dictionary must not already hold these keys.
        /// </summary>
        private void GetValueForPriceDictionary(PlateMaterialAndGasketKeys key4, PlateMaterialAndGasketKeys key5, PlateMaterialAndGasketKeys key6, PlateMaterialAndGasketKeys key7, SerializableDictionary<int, double> dict, DataTable prices, double euro)
        {
            dict.Add(4, GetPriceFromXML(GetValueFromPlateMaterialDictionary(key4), prices, euro));
            dict.Add(5, GetPriceFromXML(GetValueFromPlateMaterialDictionary(key5), prices, euro));
            dict.Add(6, GetPriceFromXML(GetValueFromPlateMaterialDictionary(key6), prices, euro));
            dict.Add(7, GetPriceFromXML(GetValueFromPlateMaterialDictionary(key7), prices, euro));
        }
        /// <summary>
        /// Weights for one material in pressure-index order. Missing GUIDs or rows give 0.
        /// </summary>
        private double[] GetFurnitureWeight(PlateMaterialAndGasketKeys key10, PlateMaterialAndGasketKeys key16, PlateMaterialAndGasketKeys key25, DataTable prices)
        {
            double[] weight = new double[3]{
                GetWeightFromXML(GetValueFromPlateMaterialDictionary(key10), prices),
                GetWeightFromXML(GetValueFromPlateMaterialDictionary(key16), prices),
                GetWeightFromXML(GetValueFromPlateMaterialDictionary(key25), prices)
            };
            return weight;
        }
        private void GetValueForWeightDictionary(PlateMaterialAndGasketKeys key4, PlateMaterialAndGasketKeys key5, PlateMaterialAndGasketKeys key6, PlateMaterialAndGasketKeys key7, SerializableDictionary<int, double> dict, DataTable prices)
        {
            dict.Add(4, GetWeightFromXML(GetValueFromPlateMaterialDictionary(key4), prices));
            dict.Add(5, GetWeightFromXML(GetValueFromPlateMaterialDictionary(key5), prices));
            dict.Add(6, GetWeightFromXML(GetValueFromPlateMaterialDictionary(key6), prices));
            dict.Add(7, GetWeightFromXML(GetValueFromPlateMaterialDictionary(key7), prices));
        }
        /// <summary>
        /// Delivery weeks are returned as doubles, one per pressure index.
        /// </summary>
        private double[] GetFurnitureDelivery(PlateMaterialAndGasketKeys key10, PlateMaterialAndGasketKeys key16, PlateMaterialAndGasketKeys key25, DataTable prices)
        {
            double[] delivery = new double[3]{
                GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key10), prices),
                GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key16), prices),
                GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key25), prices)
            };
            return delivery;
        }
        private void GetValueForDeliveryDictionary(PlateMaterialAndGasketKeys key4, PlateMaterialAndGasketKeys key5, PlateMaterialAndGasketKeys key6, PlateMaterialAndGasketKeys key7, SerializableDictionary<int, double> dict, DataTable prices)
        {
            dict.Add(4, GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key4), prices));
            dict.Add(5, GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key5), prices));
            dict.Add(6, GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key6), prices));
            dict.Add(7, GetDeliveryFromXML(GetValueFromPlateMaterialDictionary(key7), prices));
        }
        /// <summary>
        /// PlateMaterialDictionary must be assigned. A missing key gives an empty string, which the
        /// table helpers treat as no GUID: price 1, weight 0, delivery 0.
        /// </summary>
        private string GetValueFromPlateMaterialDictionary(PlateMaterialAndGasketKeys key)
        {
            if (PlateMaterialDictionary.ContainsKey(key))
            {
                return PlateMaterialDictionary[key];
            }
            else
            {
                return string.Empty;
            }
        }
        private string GetQueryExpression(string sguid)
        {
            // Builds the filter on the Assortment column used by most table lookups in this class.
            return string.Format("Assortment='{0}'", sguid);
        }
        /// <summary>
        /// Any of a null table, empty GUID, no row or DBNull column gives 0 weeks.
        /// </summary>
        private int GetDeliveryFromXML(string sguid, DataTable prices)
        {
            if (prices == null)
            {
                return 0;
            }

            if (string.IsNullOrEmpty(sguid))
            {
                return 0;
            }

            int delivery = 0;

            string expr = GetQueryExpression(sguid);

            DataRow[] rows = prices.Select(expr);

            if (rows != null && rows.Length != 0 && rows[0]["deliveryWeeks"] != DBNull.Value)
            {
                delivery = (int)rows[0]["deliveryWeeks"];
            }

            return delivery;
        }
        /// <summary>
        /// A null table, empty GUID, no row or DBNull mass gives 0.
        /// </summary>
        private double GetWeightFromXML(string sguid, DataTable prices)
        {
            if (prices == null)
            {
                return 0;
            }

            if (string.IsNullOrEmpty(sguid))
            {
                return 0;
            }

            decimal weight = new decimal();

            weight = 0;

            string expr = GetQueryExpression(sguid);

            DataRow[] rows = prices.Select(expr);

            if ((rows != null) && (rows.Length != 0))
            {
                if (rows[0]["mass"] != DBNull.Value)
                {
                    weight = (decimal)rows[0]["mass"];
                }
            }

            return Convert.ToDouble(weight);
        }
        /// <summary>
        /// Price 1 is returned, without the factor, when the table or GUID is missing. A missing
        /// row or DBNull price leaves cost at 1, which becomes 1.18 after the final factor. A found
        /// price follows GetPrice(DataRow).
        /// </summary>
        private double GetPriceFromXML(string sguid, DataTable m_dtPrice, double euro)
        {
            if (m_dtPrice == null)
            {
                return 1;
            }

            if (string.IsNullOrEmpty(sguid))
            {
                return 1;
            }

            decimal cost = new decimal();

            cost = 1.0m;

            string expr = GetQueryExpression(sguid);

            DataRow[] rows = m_dtPrice.Select(expr);

            if ((rows != null) && (rows.Length != 0))
            {
                if (rows[0]["Price"] != DBNull.Value)
                {
                    cost = (decimal)rows[0]["Price"];

                    string column = "typecurrency";

                    if (rows[0][column] != System.DBNull.Value)
                    {
                        Guid euroTypeId = new Guid("bb7c9c08-6a20-4c2c-8cc1-f4d07bb8077f");

                        if ((Guid)rows[0][column] == euroTypeId)
                        {
                            cost = cost / Convert.ToDecimal(euro);
                        }
                    }
                }
            }

            return Convert.ToDouble(cost) * 1.18;
        }
        /// <summary>  
        /// Устанавливает значения по умолчанию для ассиметричных записей
        /// в случае когда Delta входящего и выходящего канала должны быть одинаковы
        /// в противном случае, Delta пользователя устанавливается в массиве записей
        /// </summary>  
        public void SetDefaultDeltaEqual()
        {
            // Both the symmetric and the asymmetric record lists are reset, so either may hold
            // records.
            foreach (HotRecord r in ArrayListHotRecords)
            {
                r.SetDefaultDeltaEqual();
            }

            foreach (HotRecord r in AsymmArrayList)
            {
                r.SetDefaultDeltaEqual();
            }
        }
        /// <summary>  
        /// Установка максимального числа каналов теплообменника для каждой конфигурации
        /// </summary>  
        public void SetMaxChannels()
        {
            // Plate exchangers take the last frame's upper plate limit minus one, or 0 when that
            // pressure has no frames. HighFrame16 {50,100,150} gives 149. Brazed exchangers use
            // the last plate split minus one for all three pressures.
            if (PTOType == 0)
            {
                if (this.HighFrame10 != null)
                {
                    MaxChannels[0] = (this.HighFrame10[FrameHighCount10 - 1] - 1);
                }
                else
                {
                    MaxChannels[0] = 0;
                }
                if (this.HighFrame16 != null)
                {
                    MaxChannels[1] = (this.HighFrame16[FrameHighCount16 - 1] - 1);

                }
                else
                {
                    MaxChannels[1] = 0;
                }
                if (this.HighFrame25 != null)
                {
                    MaxChannels[2] = (this.HighFrame25[FrameHighCount25 - 1] - 1);

                }
                else
                {
                    MaxChannels[2] = 0;
                }
            }
            else
            {
                int max = TP.GetPlateSplit(TP.Count - 1) - 1;

                MaxChannels[0] = max;
                MaxChannels[1] = max;
                MaxChannels[2] = max;
            }
        }


        /// <summary>
        /// Inverts GetXgmMixSolution. It first tries TM = 2 × hardHot and checks the split. For 2,
        /// 1, 2, 2 that try gives TM 4 and TX 3, which splits to 2, 1, 2, 1, so the fallback TM 5
        /// and TX 3 is returned. The fallback is not checked again.
        /// </summary>
        public static void GetStandartByXgmMix(int hardHot, int softHot, int hardCold, int softCold, out int TM, out int TX)
        {
            TM = hardHot * 2;
            TX = softHot * 2 + 1;
            int h, s, c, k;
            GetXgmMixSolution(TM, TX, out h, out s, out c, out k);
            if (h == hardHot && s == softHot && c == hardCold && k == softCold)
            {
                return;
            }

            TM = hardHot * 2 + 1;
            TX = softHot * 2 + 1;
        }
        /// <summary>
        /// T1 = TM - 1 and TX are halved between hot and cold. When both remainders are 1 each hard
        /// count gets one more; when exactly one is 1 the cold soft count gets it. TM 5 and TX 3
        /// give hard 2/2 and soft 1/2.
        /// </summary>
        public static void GetXgmMixSolution(int TM, int TX, out int hardHot, out int softHot, out int hardCold, out int softCold)
        {
            int r1, r2;
            int T1 = TM - 1;
            int T2 = TX;

            r1 = T1 % 2;
            hardHot = hardCold = T1 / 2;

            r2 = T2 % 2;
            softHot = softCold = T2 / 2;

            if (r1 + r2 == 2)
            {
                hardHot = hardHot + 1;
                hardCold = hardCold + 1;
            }
            else if (r1 + r2 == 1)
            {
                softCold = softCold + 1;
            }
        }

        public void ConstComplectSetString(string stringGuid)
        {
            // Writes into the first null slot. Once all three slots are filled, IndexOf returns -1
            // and the assignment throws.
            int index = Array.IndexOf(this.ConstComplectGuid, null);
            this.ConstComplectGuid[index] = stringGuid;
        }

        public void VarComplectSetString(string[] stringGuid, int level)
        {
            int index = 0;

            // The loop ends with index at the first null slot, since IndexOf always finds the
            // first null. With no null slot, index stays 0.
            foreach (string s in this.VarComplectGuid)
            {
                if (s == null)
                {
                    index = Array.IndexOf(this.VarComplectGuid, s);
                }
            }

            int max = index + this.m_VarComplectSize;
            // stringGuid is read at i - startIndex, so levels must be added in order 1, 2, 3 for
            // index to equal startIndex. With size 4 and level 1 done, level 2 copies
            // stringGuid[0..3] into slots 4..7.
            int startIndex = (level - 1) * this.m_VarComplectSize;

            for (int i = index; i < max; i++)
            {
                this.VarComplectGuid[i] = stringGuid[i - startIndex];
            }
        }
        /// <summary>
        /// Получение словаря пластина-цена
        /// </summary>
        public Dictionary<int, double> GetPlateDictionary(string plateMaterial)
        {
            // Returns the FPrice thickness dictionary for the material. An unknown material gives
            // null.
            Furniture f = this.FPrice;
            if (plateMaterial == KitConstant.AISI_316)
            {
                return f.dicPlateAISI316;
            }
            else if (plateMaterial == KitConstant.SMO_254)
            {
                return f.dicPlateSMO254;
            }
            else if (plateMaterial == KitConstant.Titan)
            {
                return f.dicPlateTitan;
            }
            else if (plateMaterial == KitConstant.AISI_304)
            {
                return f.dicPlateAISI304;
            }
            else
            {
                return null;
            }
        }

        public void SetL(int power, int value)
        {
            HotFeatures f = this.Features;

            // Only brazed exchangers are updated, at TP's solution index. For PTOType 0 the call
            // changes nothing.
            if (this.PTOType != 0)
            {
                f.L16[TP.SolutionIndex] = value;
            }
        }

        public void SetLArray(int[] value)
        {
            // Replaces the whole L16 array, which brazed exchangers also use as frame lengths.
            this.Features.L16 = value;
        }

        /// <summary>
        /// Строка с посчитанными вариантами 
        /// </summary>
        /// <param name="maxPower">Наибольшее давление</param>
        /// <returns></returns>
        public string GetStringSolution(int maxPower)
        {
            // Plate exchangers choose between the XGM format and the general plate format. Brazed
            // ones use the brazed format, and maxPower applies only to the plate formats.
            if (PTOType == 0)
            {
                XGM_Names xgm = new XGM_Names();

                if (xgm.IsIn(Name))
                {
                    return GetStringXgmPheSolution(maxPower);
                }
                else
                {
                    return GetStringSolvotroPheSolution(maxPower);
                }
            }
            else
            {
                return GetStringBrazedSolution();
            }
        }

        /// <summary>
        /// Сторока с количеством каналов
        /// </summary>
        /// <returns></returns>
        public string PlateStringSolution(int pass, int maxPower)
        {
            string res = string.Empty;

            HotRecord record = GetRecord(0);

            if (this.PTOType == 0)
            {
                XGM_Names xgm = new XGM_Names();
                XG_Names xg = new XG_Names();

                // XGM and XG names show the raw plate count, not the GetPlates result, followed by
                // XGM notation or the mix split.
                if (xgm.IsIn(Name) || xg.IsIn(Name))
                {
                    #region XGM
                    int plates = record.plates;
                    if (!record.Mixed)
                    {
                        record.Configure = record.ChannelType.ToString();

                        res += string.Format("{0}-{1}", plates, KitConstant.ConvertChannelToXGM(record.Configure));
                    }
                    else
                    {
                        res += string.Format("{0}-{1} ", plates, record.Configure);

                        res += xgmMixSolution;
                    }
                    #endregion
                }
                else
                {
                    #region Solvotro
                    int plates = record.plates;
                    if (!record.Mixed)
                    {
                        record.Configure = record.ChannelType.ToString();

                        res += string.Format("{0}-{1}", KitConstant.GetPlates(pass, plates), record.Configure);
                    }
                    else
                    {
                        res += string.Format("{0}-{1}", KitConstant.GetPlates(pass, plates), record.Configure);

                        // Same share rule as GetStringSolvotroPheSolution: a percentage of
                        // plates-1, rounded, held in 1..99 and written back to record.Proc.
                        double proc = 0;
                        if (record.solutionType == 0)
                        {
                            if (record.ChannelType1 == Channel.TK)
                            {
                                proc = (double)record.ChannelCount_TM / (plates - 1) * 100;
                            }
                            else
                            {
                                proc = (double)record.ChannelsCount / (plates - 1) * 100;
                            }
                        }
                        else
                        {
                            proc = record.Proc;
                        }

                        int p = Convert.ToInt32(proc);
                        if (p > 99)
                        {
                            p = 99;
                        }
                        if (p < 1)
                        {
                            p = 1;
                        }
                        record.Proc = p;

                        res += p.ToString();
                    }
                    #endregion
                }
            }
            else
            {
                NewDorreviaNameCollection ndn = new NewDorreviaNameCollection();
                XB_Names xb = new XB_Names();

                // Brazed exchangers show channels plus one as the plate count.
                res = (record.ChannelsCount + 1).ToString();

                // New Dorrevia and XB names show the channel in XGM notation.
                if (ndn.IsIn(Name) || xb.IsIn(Name))
                {
                    res += "-" + KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
                }
                else
                {
                    res += string.Format("-{0}", record.ChannelType);
                }
            }
            return res;
        }

        /// <summary>
        /// Decides whether a row shows the mix percentage. With CalcMix on, one record shows none,
        /// two records show it from index 2, and three or more from index 3. With three records,
        /// indexes 0 to 2 return false and 3 returns true.
        /// </summary>
        public bool GetProcVisible(int index)
        {
            if (!CalcMix)
            {
                return false;
            }
            else
            {
                if (Count == 1)
                {
                    return false;
                }
                else if (Count == 2)
                {
                    if (index < 2)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    if (index < 3)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Извлечение строки присоединения
        /// </summary>
        /// <returns></returns>
        public string GetHotConnectionStringRu(Guid guid)
        {
            // The description is based on DyHot and the given flange GUID, resolved through
            // FlangeAssortment and inserted as text. The threshold matches connectionStringRu, and
            // brazed exchangers use side 0.
            string res = string.Empty;

            int dy = Convert.ToInt32(this.DyHot * 1000);

            StandartName name = new StandartName();

            AssortmentManager man = new FlangeAssortment();

            Assortment assortment = man.GetAssortment(guid);

            if (this.PTOType == 0)
            {
                if (Name == name.HH_04F || Name == name.HH_08F || dy >= 50)
                {
                    res = string.Format("Фланцы ({0}) Ду {1}", assortment, dy);
                }
                else
                {
                    res = string.Format("Патрубки ({0}) Ду {1}", assortment, dy);
                }
            }
            else
            {
                res = GetBrazedConnectionString(0, 0);
            }

            res += "; ";

            return res;
        }

        /// <summary>
        /// Извлечение строки присоединения
        /// </summary>
        /// <returns></returns>
        public string GetColdConnectionStringRu(Guid guid)
        {
            // Same rule as the hot side, but using DyCold and brazed side 1.
            string res = string.Empty;
            string ss = "; ";
            int dy = Convert.ToInt32(this.DyCold * 1000);

            StandartName name = new StandartName();

            AssortmentManager man = new FlangeAssortment();

            Assortment assortment = man.GetAssortment(guid);

            if (this.PTOType == 0)
            {
                if (Name == name.HH_04F || Name == name.HH_08F || dy >= 50)
                {
                    res = string.Format("Фланцы ({0}) Ду {1}", assortment, dy) + ss;
                }
                else
                {
                    res = string.Format("Патрубки ({0}) Ду {1}", assortment, dy) + ss;
                }
            }
            else
            {
                res = GetBrazedConnectionString(0, 1) + ss;
            }
            return res;
        }

        /// <summary>
        /// Adds the pressure-indexed values for one key to DictionaryDeltaP.
        /// </summary>
        public void AddKeyValue(string key, double[] delta)
        {
            DictionaryDeltaP.Add(key, delta);
        }

        /// <summary>
        /// For plate exchangers, thickIndex 0 returns the dictionary value as it is. A positive
        /// thickIndex with a positive value returns the thickness divided by 1000 when its FPrice
        /// entry is above 1.0, otherwise -1. Brazed exchangers return TP.deltaP.
        /// </summary>
        public double GetDeltaP(string key, int maxPowerIndex, int thickIndex)
        {
            double res;
            if (this.PTOType == 0)
            {
                res = this.DictionaryDeltaP[key][maxPowerIndex];

                if (thickIndex > 0 && res > 0)
                {
                    double[] t = KitConstant.GetPlateThickness(maxPowerIndex);

                    Dictionary<int, double> d = this.FPrice.GetThicknessDic(key);

                    // The thickness is turned into a dictionary key by rounding t × 10, so 0.6
                    // reads key 6, matching keys 4 to 7 that SetPrices writes. An entry of 5.0
                    // then yields 0.0006.
                    int index = Convert.ToInt32(t[thickIndex - 1] * 10);

                    if (d[index] > 1.0)
                    {
                        res = t[thickIndex - 1] / 1000;
                    }
                    else
                    {
                        res = -1;
                    }
                }
            }
            else
            {
                res = this.TP.deltaP;
            }

            return res;
        }

        /// <summary>
        /// Builds an asymmetric record and calls SetDefaultDeltaEqual after all its fields are
        /// assigned.
        /// </summary>
        public void AddAsymmRecord(Channel channel, double RePower, double PrPower, double Delta, double S, double L, double Ct, double A1, double B1)
        {
            HotRecord record = new HotRecord();

            record.ChannelType = channel;
            record.Delta = Delta;
            record.S = S;
            record.L = L;
            record.Ct = Ct;
            record.RePower = RePower;
            record.PrPower = PrPower;
            record.A1 = A1;
            record.B1 = B1;

            record.SetDefaultDeltaEqual();

            this.AsymmArrayList.Add(record);
        }

        /// <summary>
        /// Returns the first asymmetric record of the channel type, or null.
        /// </summary>
        public HotRecord GetAsymmRecord(Channel channel)
        {
            foreach (HotRecord rec in AsymmArrayList)
            {
                if (rec.ChannelType == channel)
                {
                    return rec;
                }
            }

            return null;
        }

        /// <summary>
        /// Produces name, channels plus one and channel type. XGM notation is used when crmPtoType
        /// equals the XB prefix. The nozzle suffix, when enabled, uses dyAsymString for asymmetric
        /// exchangers.
        /// </summary>
        public string GetTinkeredSolution()
        {
            HotRecord record = GetRecord(0);

            string res = string.Format("{0}-{1}-", Name, record.ChannelsCount + 1);

            XB_Names xb = new XB_Names();

            if (xb.Prefix == crmPtoType)
            {
                res += KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
            }
            else
            {
                res += record.ChannelType;
            }

            if (m_languageSwitcher.isSolvotro)
            {
                if (Asymm)
                {
                    res += string.Format(" (" + m_languageSwitcher.GetValue("keyDn") + " " + dyAsymString + " " + m_languageSwitcher.GetValue("keyMM") + ")");
                }
                else
                {
                    res += string.Format(" (" + m_languageSwitcher.GetValue("keyDn") + " " + Convert.ToInt32(DyHot * 1000) + " " + m_languageSwitcher.GetValue("keyMM") + ")");
                }
            }

            return res;
        }

        /// <summary>
        /// Returns 0 for each pressure until SetMaxChannels has run.
        /// </summary>
        public int GetMaxChannels(int MaxPowerIndex)
        {
            return MaxChannels[MaxPowerIndex];
        }

        public void AddHotRecord(HotRecord record)
        {
            ArrayListHotRecords.Add(record);
        }

        /// <summary>
        /// Fields are set first and SetDefaultDeltaEqual is called last, as in AddAsymmRecord.
        /// </summary>
        public void AddHotRecord(Channel channel, double RePower, double PrPower, double Delta, double S, double L, double Ct, double A1, double B1)
        {
            HotRecord rec = new HotRecord();

            rec.ChannelType = channel;
            rec.RePower = RePower;
            rec.PrPower = PrPower;
            rec.Delta = Delta;
            rec.S = S;
            rec.L = L;
            rec.Ct = Ct;
            rec.A1 = A1;
            rec.B1 = B1;

            rec.SetDefaultDeltaEqual();

            ArrayListHotRecords.Add(rec);
        }

        /// <summary>
        /// Sets both nozzles to one diameter without rebuilding ksis, so calling it before Dns lets
        /// the Dns setter use the new DyHot.
        /// </summary>
        public void SetInvariantValues(string name, double dy, double sp)
        {
            this.Name = name;
            DyHot = DyCold = dy;
            this.Sp = sp;
        }

        /// <summary>
        /// Получение записи
        /// </summary>
        /// <param name="index">Индекс в коллекции</param>
        /// <returns>Запись</returns>
        public HotRecord GetRecord(int index = 0)
        {
            // The index must be within the list. The cast needs every entry to be a HotRecord.
            return (HotRecord)ArrayListHotRecords[index];
        }

        /// <summary>
        /// Получение записи для канала
        /// </summary>
        /// <param name="channel">Тип канала</param>
        /// <returns>Запись в случае, если ее можно найти, иначе null</returns>
        public HotRecord GetRecord(Channel channel)
        {
            // Returns the first record with the channel type, or null. Check uses the null result
            // to skip absent channels.
            HotRecord rec = null;

            foreach (HotRecord r in ArrayListHotRecords)
            {
                rec = (HotRecord)r;

                if (rec.ChannelType == channel)
                {
                    return rec;
                }
            }

            return null;
        }
        /// <summary>
        /// Получение габаритного размера
        /// </summary>
        /// <param name="pass">Количество проходов</param>
        /// <param name="power">Индекс давления</param>
        /// <param name="N">Количество пластин</param>
        /// <param name="configure">Конфигурация теплообменника</param>
        /// <returns>Габаритный размер</returns>
        public int GetL(int pass, int power, int N, string configure)
        {
            // Plate exchangers map the 1-based frame index to the length array of the pressure (0
            // and 1 pick 10 and 16 bar, anything else 25). Brazed exchangers read L16 at TP's
            // solution index.
            HotFeatures f = Features;

            int res;

            if (this.PTOType == 0)
            {
                // For HH_201 and HH_210, GetFrameIndex uses the 10 bar ranges at every pressure,
                // while the length array still follows the pressure.
                int res_index = GetFrameIndex(pass, N, power, configure);

                int[] temp = null;

                if (power == 0)
                {
                    temp = f.L10;
                }
                else if (power == 1)
                {
                    temp = f.L16;
                }
                else
                {
                    temp = f.L25;
                }

                res = temp[res_index - 1];
            }
            else
            {
                res = f.L16[TP.SolutionIndex];
            }

            return res;
        }
        /// <summary>
        /// Получение индекса рамы
        /// </summary>
        /// <param name="pass">Количество проходов</param>
        /// <param name="N">Количество пластин</param>
        /// <param name="maxPowerIndex">Индекс давления</param>
        /// <param name="configure">Конфигурация теплообменника</param>
        /// <returns>Индекс рамы</returns>
        public int GetFrameIndex(int pass, int N, int maxPowerIndex, string configure)
        {

            // Returns a 1-based frame position for the plate count given by KitConstant.GetPlates.
            // Brazed exchangers return TP's solution index plus one to match that base.
            int[] Low;
            int[] High;

            XGM_Names xgm = new XGM_Names();

            if (PTOType == 0)
            {

                // XGM_050 with a TK configuration uses fixed ranges instead of its tables. A
                // derived count of 60 falls in 49..76 and gives frame 3.
                if (xgm.XGM_050 == Name && configure == KitConstant.TK)
                {
                    Low = new int[5] { 0, 21, 49, 77, 105 };
                    High = new int[5] { 20, 48, 76, 104, 132 };
                }
                else
                {
                    BigSizeName big = new BigSizeName();

                    // Pressure index 0, and the two big-size names at any pressure, use the 10 bar
                    // ranges.
                    if ((maxPowerIndex == 0) || (Name == big.HH_201) || (Name == big.HH_210))
                    {
                        Low = LowFrame10;
                        High = HighFrame10;
                    }
                    else if (maxPowerIndex == 1)
                    {
                        Low = LowFrame16;
                        High = HighFrame16;
                    }
                    else
                    {
                        Low = LowFrame25;
                        High = HighFrame25;
                    }
                }

                return GetFrameIndex(Low, High, KitConstant.GetPlates(pass, N));
            }
            else
            {
                return TP.SolutionIndex + 1;
            }
        }
        /// <summary>
        /// Получение индекса рамы
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <returns>Индекс рамы</returns>
        public int GetFrameIndex10(int N)
        {
            // Uses the 10 bar tables directly, with no PTOType check, so those tables must exist.
            return GetFrameIndex(LowFrame10, HighFrame10, N);
        }
        /// <summary>
        /// Получение индекса рамы
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <returns>Индекс рамы</returns>
        public int GetFrameIndex16(int N)
        {
            // Plate exchangers without 16 bar frames fall back to the 10 bar ranges. Brazed ones
            // return TP's solution index plus one.
            if (PTOType == 0)
            {
                if (LowFrame16 == null)
                {
                    return GetFrameIndex10(N);
                }

                return GetFrameIndex(LowFrame16, HighFrame16, N);
            }
            else
            {
                return TP.SolutionIndex + 1;
            }
        }
        /// <summary>
        /// Получение индекса рамы
        /// </summary>
        /// <param name="N">Количество пластин</param>
        /// <returns>Индекс рамы</returns>
        public int GetFrameIndex25(int N)
        {
            // Same fallback for 25 bar: missing tables reuse the 10 bar ranges.
            if (PTOType == 0)
            {
                if (LowFrame25 == null)
                {
                    return GetFrameIndex10(N);
                }

                return GetFrameIndex(LowFrame25, HighFrame25, N);
            }
            else
            {
                return TP.SolutionIndex + 1;
            }
        }

        #endregion
    }
}
