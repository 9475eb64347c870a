/*
 * Fixed Russian texts for faults found when a heat exchanger description is checked, with one
 * read-only property per checked value. Each getter returns a string literal, so the text does not
 * change with the culture or at run time. Most texts only name the faulty value, such as a
 * coefficient, size, channel or plate figure, or a Guid entry. A few are whole sentences saying
 * that something is missing.
 */
namespace TalveNex.LocalizationResources.Errors
{
    /// <summary>
    /// Тексты ошибок проверки описания теплообменника (HotExchanger.Check).
    /// </summary>
    public static class Hex
    {
        public static string A { get { return "Коэффициент A"; } }
        public static string C { get { return "Коэффициент C"; } }
        public static string ChannelLength { get { return "Длина канала"; } }
        public static string ChannelThickness { get { return "Толщина канала"; } }
        public static string ChannelType { get { return "Тип канала"; } }
        public static string ChannelVolumeCold { get { return "Объём канала холодной стороны"; } }
        public static string ChannelVolumeHot { get { return "Объём канала горячей стороны"; } }
        public static string ChannelWidth { get { return "Ширина канала"; } }
        public static string Channels { get { return "Каналы"; } }
        /// <summary>
        /// Unlike FrameNumber, which names a frame's number, this text states the fault itself: the
        /// frame counts differ.
        /// </summary>
        public static string DifferentFrameNumber { get { return "Разное количество рам"; } }
        public static string FrameLenght { get { return "Длина рамы"; } }
        public static string FrameNumber { get { return "Номер рамы"; } }
        public static string GuidBlackFlanges { get { return "Guid фланцев из чёрной стали"; } }
        public static string GuidChannelTK { get { return "Guid канала TK"; } }
        public static string GuidChannelTL { get { return "Guid канала TL"; } }
        public static string GuidChannelTM { get { return "Guid канала TM"; } }
        /// <summary>
        /// The pressure variants differ only in the trailing number: 10 and 16 for the monoblock,
        /// and 10, 16 and 25 for the variable sets below. A new pressure rating therefore needs a
        /// property of its own.
        /// </summary>
        public static string GuidMonoblockPressure10 { get { return "Guid моноблока на давление 10"; } }
        public static string GuidMonoblockPressure16 { get { return "Guid моноблока на давление 16"; } }
        public static string GuidStainlessFlanges { get { return "Guid фланцев из нержавеющей стали"; } }
        public static string GuidVarComplect10 { get { return "Guid переменного комплекта на давление 10"; } }
        public static string GuidVarComplect16 { get { return "Guid переменного комплекта на давление 16"; } }
        public static string GuidVarComplect25 { get { return "Guid переменного комплекта на давление 25"; } }
        public static string KM { get { return "Коэффициент KM"; } }
        public static string KP { get { return "Коэффициент KP"; } }
        public static string ManifoldDiameters { get { return "Диаметры патрубков"; } }
        public static string MaxT { get { return "Максимальная температура"; } }
        /// <summary>
        /// Name, NameCrm and TypeCrm are full sentences saying the value is not set, unlike the
        /// bare value names around them.
        /// </summary>
        public static string Name { get { return "Не задано имя теплообменника"; } }
        public static string NameCrm { get { return "Не задано имя теплообменника в CRM"; } }
        public static string PlateArea { get { return "Площадь пластины"; } }
        public static string PlateNumber { get { return "Количество пластин"; } }
        public static string PlateThickness { get { return "Толщина пластины"; } }
        /// <summary>
        /// The only text here that starts with a lowercase letter.
        /// </summary>
        public static string Pressure { get { return "давление"; } }
        public static string ResistCoefficient { get { return "Коэффициент сопротивления"; } }
        public static string SizeA { get { return "Размер A"; } }
        public static string SizeB { get { return "Размер B"; } }
        public static string SizeC { get { return "Размер C"; } }
        public static string SizeD { get { return "Размер D"; } }
        public static string SizeE { get { return "Размер E"; } }
        public static string TypeCrm { get { return "Не задан тип теплообменника в CRM"; } }
        /// <summary>
        /// The exponents m and n keep lowercase property names, matching the letters in their
        /// texts.
        /// </summary>
        public static string m { get { return "Показатель степени m"; } }
        public static string n { get { return "Показатель степени n"; } }
    }
}
