using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using LanguageSwitcher;
using System.Data;
using System.Security.Cryptography;

namespace HotExchager_Solver
{
    internal class TwoStepReportPrint
    {
        /// <summary>
        /// Each part is created once and never replaced, so every property of this class reads and
        /// writes the same object for the lifetime of the instance.
        /// </summary>
        private ConstractReport m_Common = new ConstractReport();
        private ConstractReport m_StepII = new ConstractReport();
        private ConstractReport m_StepI = new ConstractReport();
        /// <summary>
        /// ReportDataSet returns this instance as it is. It holds no tables until CompileDataSet
        /// runs.
        /// </summary>
        private DataSet m_DataSet = new DataSet();

        public void CompileDataSet()
        {

            // The names are assigned before the tables are added, so the three tables are distinct
            // inside the set. A DataSet rejects a second table whose name it already holds.
            // Anything that reads the set by name depends on this mapping, so changing a name or
            // swapping stages changes which data it gets.
            m_StepII.ReportDataTable.TableName = "Table1";
            m_StepI.ReportDataTable.TableName = "Table2";
            m_Common.ReportDataTable.TableName = "Table3";

            // Clearing detaches the tables added by a previous call. Without it a repeated call
            // would throw, because a DataTable can belong to only one DataSet, and re-adding one
            // already in this set raises an ArgumentException.
            m_DataSet.Tables.Clear();

            m_DataSet.Tables.Add(m_StepII.ReportDataTable);
            m_DataSet.Tables.Add(m_StepI.ReportDataTable);
            m_DataSet.Tables.Add(m_Common.ReportDataTable);
        }

        /// <summary>
        /// Puts the print report of one stage into stage II (network water first) or stage I:
        /// the fields GetValidateCalcPrintReport fills.
        /// </summary>
        public void SetStage(bool stageII, ConstractReport c)
        {
            ConstractReport s = stageII ? m_StepII : m_StepI;
            s.PTOType = c.PTOType;
            s.Solution = c.Solution;
            s.FullSpeciality = c.FullSpeciality;
            s.MaxPower = c.MaxPower;
            s.PlateComponent = c.PlateComponent;
            s.Q = c.Q;
            s.G1 = c.G1;
            s.G2 = c.G2;
            s.T1 = c.T1;
            s.T2 = c.T2;
            s.T3 = c.T3;
            s.T4 = c.T4;
            s.SpeedHotString = c.SpeedHotString;
            s.SpeedColdString = c.SpeedColdString;
            s.HeName = c.HeName;
            s.Configure = c.Configure;
            s.MaxT = c.MaxT;
            s.SourceDQ = c.SourceDQ;
            s.SourceDPHot = c.SourceDPHot;
            s.SourceDPCold = c.SourceDPCold;
            s.DQ = c.DQ;
            s.StringTag = c.StringTag;
            s.Square = c.Square;
            s.PlaneMaterial = c.PlaneMaterial;
            s.ConnectionHot = c.ConnectionHot;
            s.FrameLength = c.FrameLength;
            s.MaxPlanes = c.MaxPlanes;
            s.Record = c.Record;
            s.HotVolume = c.HotVolume;
            s.ColdVolume = c.ColdVolume;
            s.Picture = c.Picture;
        }

        /// <summary>
        /// The rest of a stage that frmGVS's print report fills: length table, pictures, comment,
        /// channel assembly, media, weight and materials. The connection line serves both sides.
        /// </summary>
        public void SetStageDetails(bool stageII, ConstractReport c)
        {
            ConstractReport s = stageII ? m_StepII : m_StepI;
            s.DataLength = c.DataLength;
            s.PicturePTO = c.PicturePTO;
            s.CommentText = c.CommentText;
            s.ChannelHotComponent = c.ChannelHotComponent;
            s.ChannelColdComponent = c.ChannelColdComponent;
            s.SDQ = c.SDQ;
            s.MediemHotName = c.MediemHotName;
            s.MediemColdName = c.MediemColdName;
            s.Weight = c.Weight;
            s.WrapperMaterial = c.WrapperMaterial;
            s.SearchStringIndex = c.SearchStringIndex;
            s.ConnectionCold = c.ConnectionHot;
        }
        #region свойства


        /// <summary>
        /// The same instance is returned on every call. A reference taken before CompileDataSet
        /// sees the tables once it runs, and sees them replaced on the next call.
        /// </summary>
        public DataSet ReportDataSet
        {
            get { return m_DataSet; }
        }
        #region Common Report Part
        /// <summary>
        /// Header fields from here to Watermark forward to m_Common, the part whose table is named
        /// Table3.
        /// </summary>
        public string Name
        {
            get { return m_Common.Name; }
            set { m_Common.Name = value; }
        }
        public string Company
        {
            get { return m_Common.Company; }
            set { m_Common.Company = value; }
        }
        public string Object
        {
            get { return m_Common.Object; }
            set { m_Common.Object = value; }
        }
        public string Autor
        {
            get { return m_Common.Autor; }
            set { m_Common.Autor = value; }
        }
        public string Date
        {
            get { return m_Common.Date; }
            set { m_Common.Date = value; }
        }
        public string Comment
        {
            get { return m_Common.Comment; }
            set { m_Common.Comment = value; }
        }

        public int NReport
        {
            get { return m_Common.NReport; }
            set { m_Common.NReport = value; }
        }
        public string Version
        {
            get { return m_Common.Version; }
            set { m_Common.Version = value; }
        }
        public string Watermark
        {
            get { return m_Common.Watermark; }
            set { m_Common.Watermark = value; }
        }

        #endregion
        #region Заказчику
        /// <summary>
        /// Тип ПТО
        /// </summary>
        public int PTOTypeII
        {
            // From here to ID every property forwards to m_StepII, the part whose table is named
            // Table1.
            get { return m_StepII.PTOType; }
            set { m_StepII.PTOType = value; }
        }
        /// <summary>
        /// ДатаСтринг с габаритами, присосками и т.д.
        /// </summary>
        public DataTable LengthStepII
        {
            // This table is only stored in m_StepII. CompileDataSet does not add it to m_DataSet
            // itself, since only the three ReportDataTable tables go there.
            get { return m_StepII.DataLength; }
            set { m_StepII.DataLength = value; }
        }
        /// <summary>
        /// Изображение ПТО
        /// </summary>
        public Bitmap PicturePTOStepII
        {
            get { return m_StepII.PicturePTO; }
            set { m_StepII.PicturePTO = value; }
        }
        /// <summary>
        /// Комментарий к Изображению ПТО
        /// </summary>
        public string CommentPTOStepII
        {
            get { return m_StepII.CommentText; }
            set { m_StepII.CommentText = value; }
        }
        /// <summary>
        /// Компания
        /// </summary>
        public string CompanyAddressII
        {
            get { return m_StepII.CompanyAddress; }
            set { m_StepII.CompanyAddress = value; }
        }
        /// <summary>
        /// Компания контакты
        /// </summary>
        public string CompanyContactsII
        {
            get { return m_StepII.CompanyContacts; }
            set { m_StepII.CompanyContacts = value; }
        }
        /// <summary>
        /// Лого для титульника и отчета.
        /// </summary>
        public Bitmap LogoForMrtII
        {
            get { return m_StepII.LogoForMrt; }
            set { m_StepII.LogoForMrt = value; }
        }
        /// <summary>
        /// Изображение на титульном листе.
        /// </summary>
        public Bitmap PictureII
        {
            get { return m_StepII.Picture; }
            set { m_StepII.Picture = value; }
        }
        /// <summary>
        /// Компоновка пакета.
        /// </summary>
        public string PlateComponentII
        {
            get { return m_StepII.PlateComponent; }
            set { m_StepII.PlateComponent = value; }
        }
        /// <summary>
        /// Компоновка горячего канала
        /// </summary>
        public string ChannelHotComponentII
        {
            get { return m_StepII.ChannelHotComponent; }
            set { m_StepII.ChannelHotComponent = value; }
        }
        /// <summary>
        /// Компоновка холодного канала
        /// </summary>
        public string ChannelColdComponentII
        {
            get { return m_StepII.ChannelColdComponent; }
            set { m_StepII.ChannelColdComponent = value; }
        }
        /// <summary>
        /// Объем горячего канала
        /// </summary>
        public string HotVolumeII
        {
            get { return m_StepII.HotVolume; }
            set { m_StepII.HotVolume = value; }
        }
        /// <summary>
        /// Объем холодного канала.
        /// </summary>
        public string ColdVolumeII
        {
            get { return m_StepII.ColdVolume; }
            set { m_StepII.ColdVolume = value; }
        }
        /// <summary>
        /// Суперциальность с дробями.
        /// </summary>
        public string SDQII
        {
            get { return m_StepII.SDQ; }
            set { m_StepII.SDQ = value; }
        }
        /// <summary>
        ///  ТЭГ
        /// </summary>
        public string StringTagII
        {
            get { return m_StepII.StringTag; }
            set { m_StepII.StringTag = value; }
        }
        /// <summary>
        /// Мощность
        /// </summary>
        public string MaxPowerII
        {
            get { return m_StepII.MaxPower; }
            set { m_StepII.MaxPower = value; }
        }
        /// <summary>
        /// Комментарий к решению.
        /// </summary>
        public string SolutionII
        {
            get { return m_StepII.Solution; }
            set { m_StepII.Solution = value; }
        }
        /// <summary>
        /// Временная переменная для вывода вертикального текста записей зоны.
        /// </summary>
        public TalveNex.HotRecord RecordII
        {
            get { return m_StepII.Record; }
            set { m_StepII.Record = value; }
        }
        /// <summary>
        /// Скорость горячей среды
        /// </summary>
        public string SpeedHotStringII
        {
            get { return m_StepII.SpeedHotString; }
            set { m_StepII.SpeedHotString = value; }
        }
        /// <summary>
        /// Скорость холодной среды.
        /// </summary>
        public string SpeedColdStringII
        {
            get { return m_StepII.SpeedColdString; }
            set { m_StepII.SpeedColdString = value; }
        }
        /// <summary>
        /// Длина рамы
        /// </summary>
        public int FrameLengthII
        {
            get { return m_StepII.FrameLength; }
            set { m_StepII.FrameLength = value; }
        }
        /// <summary>
        /// Макс количество пластин в блоке.
        /// </summary>
        public int MaxPlanesII
        {
            get { return m_StepII.MaxPlanes; }
            set { m_StepII.MaxPlanes = value; }
        }
        /// <summary>
        /// Подключение горячего пакета.
        /// </summary>
        public string ConnectionHotII
        {
            get { return m_StepII.ConnectionHot; }
            set { m_StepII.ConnectionHot = value; }
        }
        /// <summary>
        /// Подключение холодного пакета.
        /// </summary>
        public string ConnectionColdII
        {
            get { return m_StepII.ConnectionCold; }
            set { m_StepII.ConnectionCold = value; }
        }
        /// <summary>
        /// Q
        /// </summary>
        public double QII
        {
            get { return m_StepII.Q; }
            set { m_StepII.Q = value; ; }
        }
        /// <summary>
        /// G1
        /// </summary>
        public double G1II
        {
            get { return m_StepII.G1; }
            set { m_StepII.G1 = value; }
        }
        /// <summary>
        /// T1
        /// </summary>
        public double T1II
        {
            get { return m_StepII.T1; }
            set { m_StepII.T1 = value; }
        }
        /// <summary>
        /// T2
        /// </summary>
        public double T2II
        {
            get { return m_StepII.T2; }
            set { m_StepII.T2 = value; }
        }
        /// <summary>
        /// G2
        /// </summary>
        public double G2II
        {
            get { return m_StepII.G2; }
            set { m_StepII.G2 = value; }
        }
        /// <summary>
        /// T3
        /// </summary>
        public double T3II
        {
            get { return m_StepII.T3; }
            set { m_StepII.T3 = value; }
        }
        /// <summary>
        /// T4
        /// </summary>
        public double T4II
        {
            get { return m_StepII.T4; }
            set { m_StepII.T4 = value; }
        }
        /// <summary>
        /// Имя материала горячей среды.
        /// </summary>
        public string MediemHotNameII
        {
            get { return m_StepII.MediemHotName; }
            set { m_StepII.MediemHotName = value; }
        }
        /// <summary>
        /// Имя материала холодной среды.
        /// </summary>
        public string MediemColdNameII
        {
            get { return m_StepII.MediemColdName; }
            set { m_StepII.MediemColdName = value; }
        }
        /// <summary>
        /// Индекс материала горячей среды.
        /// </summary>
        public int MediemHotIndexII
        {
            get { return m_StepII.MediemHotIndex; }
            set { m_StepII.MediemHotIndex = value; }
        }
        /// <summary>
        /// Индекс материала холодной среды.
        /// </summary>
        public int MediemColdIndexII
        {
            get { return m_StepII.MediemColdIndex; }
            set { m_StepII.MediemColdIndex = value; }
        }
        /// <summary>
        /// Горячая среда № индекс среды в базе TalveNex.Mediem[X].
        /// </summary>
        public int MediemHotProcII
        {
            get { return m_StepII.MediemHotProc; }
            set { m_StepII.MediemHotProc = value; }
        }
        /// <summary>
        /// Холодная среда №.
        /// </summary>
        public int MediemColdProcII
        {
            get { return m_StepII.MediemColdProc; }
            set { m_StepII.MediemColdProc = value; }
        }
        /// <summary>
        /// Масса ПАР (кг)
        /// </summary>
        public double WeightII
        {
            get { return m_StepII.Weight; }
            set { m_StepII.Weight = value; }
        }
        /// <summary>
        /// - Имя расчета
        /// </summary> 
        public string HeNameII
        {
            get { return m_StepII.HeName; }
            set { m_StepII.HeName = value; }
        }
        /// <summary>
        /// - Конфигурация (ввиде строки).
        /// </summary>
        public string ConfigureII
        {
            get { return m_StepII.Configure; }
            set { m_StepII.Configure = value; }
        }
        /// <summary>
        /// - Максимальная модель температура горячего тракта
        /// </summary>
        public int MaxTII
        {
            get { return m_StepII.MaxT; }
            set { m_StepII.MaxT = value; }
        }
        /// <summary>
        /// Индекс температуры
        /// </summary>
        public int MaxTIndexII
        {
            get { return m_StepII.MaxTIndex; }
            set { m_StepII.MaxTIndex = value; }
        }
        /// <summary>
        /// Процент уменьшения тепловой мощности.
        /// </summary>
        public int SourceDQII
        {
            // SourceDQII is an int while DQII is a double, so a fractional percentage is kept only
            // in DQII. For example, 7.5 fits DQII, but SourceDQII can hold only 7 or 8.
            get { return m_StepII.SourceDQ; }
            set { m_StepII.SourceDQ = value; }
        }
        /// <summary>
        /// процент уменьшения тепловой мощности.
        /// </summary>
        public double DQII
        {
            get { return m_StepII.DQ; }
            set { m_StepII.DQ = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по горячему пакету
        /// </summary>
        public double SourceDPHotII
        {
            get { return m_StepII.SourceDPHot; }
            set { m_StepII.SourceDPHot = value; }
        }
        /// <summary>
        /// - Конечное ГС падение давление по горячему пакету
        /// </summary>
        public double WCHotII
        {
            get { return m_StepII.WCHot; }
            set { m_StepII.WCHot = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по горячему пакету
        /// </summary>
        public double WPHotII
        {
            get { return m_StepII.WPHot; }
            set { m_StepII.WPHot = value; }
        }
        /// <summary>
        /// - Конечное ГС падение давление по холодному пакету
        /// </summary>
        public double WCColdII
        {
            get { return m_StepII.WCCold; }
            set { m_StepII.WCCold = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по горячему пакету
        /// </summary>
        public double WPColdII
        {
            get { return m_StepII.WPCold; }
            set { m_StepII.WPCold = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по холодному пакету
        /// </summary>
        public double SourceDPColdII
        {
            get { return m_StepII.SourceDPCold; }
            set { m_StepII.SourceDPCold = value; }
        }
        /// <summary>
        /// - Площадь теплопередачи
        /// </summary>
        public double SquareII
        {
            get { return m_StepII.Square; }
            set { m_StepII.Square = value; }
        }
        /// <summary>
        /// Дата поиска.
        /// </summary>
        public string SearchStringII
        {
            get { return m_StepII.SearchString; }
            set { m_StepII.SearchString = value; }
        }
        /// <summary>
        /// Коллонтитул
        /// </summary>
        public string CollontitulII
        {
            get { return m_StepII.Collontitul; }
            set { m_StepII.Collontitul = value; }
        }
        /// <summary>
        /// Индекс даты поиска.
        /// </summary>
        public int SearchStringIndexII
        {
            get { return m_StepII.SearchStringIndex; }
            set { m_StepII.SearchStringIndex = value; }
        }
        /// <summary>
        /// - Материал пластин.
        /// </summary>
        public string PlaneMaterialII
        {
            get { return m_StepII.PlaneMaterial; }
            set { m_StepII.PlaneMaterial = value; }
        }
        /// <summary>
        /// - Материал обвязки
        /// </summary>
        public string WrapperMaterialII
        {
            get { return m_StepII.WrapperMaterial; }
            set { m_StepII.WrapperMaterial = value; }
        }
        /// <summary>
        ///  Полная комплектация
        /// </summary>
        public string FullSpecialityII
        {
            get { return m_StepII.FullSpeciality; }
            set { m_StepII.FullSpeciality = value; }
        }
        public string ID
        {
            get { return m_StepII.ID; }
            set { m_StepII.ID = value; }
        }
        #endregion
        #region По покрытию



        /// <summary>
        /// Тип ПТО
        /// </summary>
        public int PTOTypeI
        {
            // From here to FullSpecialityI every property forwards to m_StepI, the part whose
            // table is named Table2. The set mirrors stage II except for ID.
            get { return m_StepI.PTOType; }
            set { m_StepI.PTOType = value; }
        }
        /// <summary>
        /// ДатаСтринг с габаритами, присосками и т.д.
        /// </summary>
        public DataTable LengthStepI
        {
            // As with stage II, this table stays in m_StepI and is not added to m_DataSet by
            // CompileDataSet.
            get { return m_StepI.DataLength; }
            set { m_StepI.DataLength = value; }
        }
        /// <summary>
        /// Изображение ПТО
        /// </summary>
        public Bitmap PicturePTOStepI
        {
            get { return m_StepI.PicturePTO; }
            set { m_StepI.PicturePTO = value; }
        }
        /// <summary>
        /// Комментарий к Изображению ПТО
        /// </summary>
        public string CommentPTOStepI
        {
            get { return m_StepI.CommentText; }
            set { m_StepI.CommentText = value; }
        }
        /// <summary>
        /// Компания
        /// </summary>
        public string CompanyAddressI
        {
            get { return m_StepI.CompanyAddress; }
            set { m_StepI.CompanyAddress = value; }
        }
        /// <summary>
        /// Компания контакты
        /// </summary>
        public string CompanyContactsI
        {
            get { return m_StepI.CompanyContacts; }
            set { m_StepI.CompanyContacts = value; }
        }
        /// <summary>
        /// Лого для титульника и отчета.
        /// </summary>
        public Bitmap LogoForMrtI
        {
            get { return m_StepI.LogoForMrt; }
            set { m_StepI.LogoForMrt = value; }
        }
        /// <summary>
        /// Изображение на титульном листе.
        /// </summary>
        public Bitmap PictureI
        {
            get { return m_StepI.Picture; }
            set { m_StepI.Picture = value; }
        }
        /// <summary>
        /// Компоновка пакета.
        /// </summary>
        public string PlateComponentI
        {
            get { return m_StepI.PlateComponent; }
            set { m_StepI.PlateComponent = value; }
        }
        /// <summary>
        /// Компоновка горячего канала
        /// </summary>
        public string ChannelHotComponentI
        {
            get { return m_StepI.ChannelHotComponent; }
            set { m_StepI.ChannelHotComponent = value; }
        }
        /// <summary>
        /// Компоновка холодного канала
        /// </summary>
        public string ChannelColdComponentI
        {
            get { return m_StepI.ChannelColdComponent; }
            set { m_StepI.ChannelColdComponent = value; }
        }
        /// <summary>
        /// Объем горячего канала
        /// </summary>
        public string HotVolumeI
        {
            get { return m_StepI.HotVolume; }
            set { m_StepI.HotVolume = value; }
        }
        /// <summary>
        /// Объем холодного канала.
        /// </summary>
        public string ColdVolumeI
        {
            get { return m_StepI.ColdVolume; }
            set { m_StepI.ColdVolume = value; }
        }
        /// <summary>
        /// Суперциальность с дробями.
        /// </summary>
        public string SDQI
        {
            get { return m_StepI.SDQ; }
            set { m_StepI.SDQ = value; }
        }
        /// <summary>
        ///  ТЭГ
        /// </summary>
        public string StringTagI
        {
            get { return m_StepI.StringTag; }
            set { m_StepI.StringTag = value; }
        }
        /// <summary>
        /// Мощность
        /// </summary>
        public string MaxPowerI
        {
            get { return m_StepI.MaxPower; }
            set { m_StepI.MaxPower = value; }
        }
        /// <summary>
        /// Комментарий к решению.
        /// </summary>
        public string SolutionI
        {
            get { return m_StepI.Solution; }
            set { m_StepI.Solution = value; }
        }
        /// <summary>
        /// Временная переменная для вывода вертикального текста записей зоны.
        /// </summary>
        public TalveNex.HotRecord RecordI
        {
            get { return m_StepI.Record; }
            set { m_StepI.Record = value; }
        }
        /// <summary>
        /// Скорость горячей среды
        /// </summary>
        public string SpeedHotStringI
        {
            get { return m_StepI.SpeedHotString; }
            set { m_StepI.SpeedHotString = value; }
        }
        /// <summary>
        /// Скорость холодной среды.
        /// </summary>
        public string SpeedColdStringI
        {
            get { return m_StepI.SpeedColdString; }
            set { m_StepI.SpeedColdString = value; }
        }
        /// <summary>
        /// Длина рамы
        /// </summary>
        public int FrameLengthI
        {
            get { return m_StepI.FrameLength; }
            set { m_StepI.FrameLength = value; }
        }
        /// <summary>
        /// Макс количество пластин в блоке.
        /// </summary>
        public int MaxPlanesI
        {
            get { return m_StepI.MaxPlanes; }
            set { m_StepI.MaxPlanes = value; }
        }
        /// <summary>
        /// Подключение горячего пакета.
        /// </summary>
        public string ConnectionHotI
        {
            get { return m_StepI.ConnectionHot; }
            set { m_StepI.ConnectionHot = value; }
        }
        /// <summary>
        /// Подключение холодного пакета.
        /// </summary>
        public string ConnectionColdI
        {
            get { return m_StepI.ConnectionCold; }
            set { m_StepI.ConnectionCold = value; }
        }
        /// <summary>
        /// Q
        /// </summary>
        public double QI
        {
            get { return m_StepI.Q; }
            set { m_StepI.Q = value; ; }
        }
        /// <summary>
        /// G1
        /// </summary>
        public double G1I
        {
            get { return m_StepI.G1; }
            set { m_StepI.G1 = value; }
        }
        /// <summary>
        /// T1
        /// </summary>
        public double T1I
        {
            get { return m_StepI.T1; }
            set { m_StepI.T1 = value; }
        }
        /// <summary>
        /// T2
        /// </summary>
        public double T2I
        {
            get { return m_StepI.T2; }
            set { m_StepI.T2 = value; }
        }
        /// <summary>
        /// G2
        /// </summary>
        public double G2I
        {
            get { return m_StepI.G2; }
            set { m_StepI.G2 = value; }
        }
        /// <summary>
        /// T3
        /// </summary>
        public double T3I
        {
            get { return m_StepI.T3; }
            set { m_StepI.T3 = value; }
        }
        /// <summary>
        /// T4
        /// </summary>
        public double T4I
        {
            get { return m_StepI.T4; }
            set { m_StepI.T4 = value; }
        }
        /// <summary>
        /// Имя материала горячей среды.
        /// </summary>
        public string MediemHotNameI
        {
            get { return m_StepI.MediemHotName; }
            set { m_StepI.MediemHotName = value; }
        }
        /// <summary>
        /// Имя материала холодной среды.
        /// </summary>
        public string MediemColdNameI
        {
            get { return m_StepI.MediemColdName; }
            set { m_StepI.MediemColdName = value; }
        }
        /// <summary>
        /// Индекс материала горячей среды.
        /// </summary>
        public int MediemHotIndexI
        {
            get { return m_StepI.MediemHotIndex; }
            set { m_StepI.MediemHotIndex = value; }
        }
        /// <summary>
        /// Индекс материала холодной среды.
        /// </summary>
        public int MediemColdIndexI
        {
            get { return m_StepI.MediemColdIndex; }
            set { m_StepI.MediemColdIndex = value; }
        }
        /// <summary>
        /// Горячая среда № индекс среды в базе TalveNex.Mediem[X].
        /// </summary>
        public int MediemHotProcI
        {
            get { return m_StepI.MediemHotProc; }
            set { m_StepI.MediemHotProc = value; }
        }
        /// <summary>
        /// Холодная среда №.
        /// </summary>
        public int MediemColdProcI
        {
            get { return m_StepI.MediemColdProc; }
            set { m_StepI.MediemColdProc = value; }
        }
        /// <summary>
        /// Масса ПАР (кг)
        /// </summary>
        public double WeightI
        {
            get { return m_StepI.Weight; }
            set { m_StepI.Weight = value; }
        }
        /// <summary>
        /// - Имя расчета
        /// </summary> 
        public string HeNameI
        {
            get { return m_StepI.HeName; }
            set { m_StepI.HeName = value; }
        }
        /// <summary>
        /// - Конфигурация (ввиде строки).
        /// </summary>
        public string ConfigureI
        {
            get { return m_StepI.Configure; }
            set { m_StepI.Configure = value; }
        }
        /// <summary>
        /// - Максимальная модель температура горячего тракта
        /// </summary>
        public int MaxTI
        {
            get { return m_StepI.MaxT; }
            set { m_StepI.MaxT = value; }
        }
        /// <summary>
        /// Индекс температуры
        /// </summary>
        public int MaxTIndexI
        {
            get { return m_StepI.MaxTIndex; }
            set { m_StepI.MaxTIndex = value; }
        }
        /// <summary>
        /// Процент уменьшения тепловой мощности.
        /// </summary>
        public int SourceDQI
        {
            // As with stage II, SourceDQI is an int and DQI a double, so only DQI keeps a
            // fraction.
            get { return m_StepI.SourceDQ; }
            set { m_StepI.SourceDQ = value; }
        }
        /// <summary>
        /// процент уменьшения тепловой мощности.
        /// </summary>
        public double DQI
        {
            get { return m_StepI.DQ; }
            set { m_StepI.DQ = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по горячему пакету
        /// </summary>
        public double SourceDPHotI
        {
            get { return m_StepI.SourceDPHot; }
            set { m_StepI.SourceDPHot = value; }
        }
        /// <summary>
        /// - Конечное ГС падение давление по горячему пакету
        /// </summary>
        public double WCHotI
        {
            get { return m_StepI.WCHot; }
            set { m_StepI.WCHot = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по горячему пакету
        /// </summary>
        public double WPHotI
        {
            get { return m_StepI.WPHot; }
            set { m_StepI.WPHot = value; }
        }
        /// <summary>
        /// - Конечное ГС падение давление по холодному пакету
        /// </summary>
        public double WCColdI
        {
            get { return m_StepI.WCCold; }
            set { m_StepI.WCCold = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по горячему пакету
        /// </summary>
        public double WPColdI
        {
            get { return m_StepI.WPCold; }
            set { m_StepI.WPCold = value; }
        }
        /// <summary>
        /// - Исходное ГС падение давление по холодному пакету
        /// </summary>
        public double SourceDPColdI
        {
            get { return m_StepI.SourceDPCold; }
            set { m_StepI.SourceDPCold = value; }
        }
        /// <summary>
        /// - Площадь теплопередачи
        /// </summary>
        public double SquareI
        {
            get { return m_StepI.Square; }
            set { m_StepI.Square = value; }
        }
        /// <summary>
        /// Дата поиска.
        /// </summary>
        public string SearchStringI
        {
            get { return m_StepI.SearchString; }
            set { m_StepI.SearchString = value; }
        }
        public string CollontitulI
        {
            get { return m_StepI.Collontitul; }
            set { m_StepI.Collontitul = value; }
        }
        /// <summary>
        /// Индекс даты поиска.
        /// </summary>
        public int SearchStringIndexI
        {
            get { return m_StepI.SearchStringIndex; }
            set { m_StepI.SearchStringIndex = value; }
        }
        public string PlaneMaterialI
        {
            get { return m_StepI.PlaneMaterial; }
            set { m_StepI.PlaneMaterial = value; }
        }
        /// <summary>
        /// - Материал обвязки
        /// </summary>
        public string WrapperMaterialI
        {
            get { return m_StepI.WrapperMaterial; }
            set { m_StepI.WrapperMaterial = value; }
        }
        /// <summary>
        ///  Полная комплектация
        /// </summary>
        public string FullSpecialityI
        {
            get { return m_StepI.FullSpeciality; }
            set { m_StepI.FullSpeciality = value; }
        }
        #endregion
    }
    #endregion


    /// <summary>
    /// Starts the application with frmMain as its main form.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any control is created for visual styles to apply. frmMain is
            // constructed only afterwards, inside the argument to Run.
            Application.EnableVisualStyles();
            // Runs the message loop on this STA thread and returns when frmMain closes, which ends
            // the process.
            Application.Run(new frmMain());
        }
    }

}
