namespace Utility.LocalizationResources.Errors {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Это класс, создаваемый автоматически с помощью StronglyTypedResourceBuilder
    // класса с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ресурса .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TemperatureData {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TemperatureData() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Utility.LocalizationResources.Errors.TemperatureData", typeof(TemperatureData).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со strongly типизированным.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В1.
        /// </summary>
        public static string B1 {
            get {
                return ResourceManager.GetString("B1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на «Баланс».
        /// </summary>
        public static string Balance {
            get {
                return ResourceManager.GetString("Balance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на холодной стороне.
        /// </summary>
        public static string ColdSide {
            get {
                return ResourceManager.GetString("ColdSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Данные.
        /// </summary>
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ГВС-цирк.
        /// </summary>
        public static string DHWCirculation {
            get {
                return ResourceManager.GetString("DHWCirculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на диапазон температур для воды.
        /// </summary>
        public static string FluidRange {
            get {
                return ResourceManager.GetString("FluidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 200.
        /// </summary>
        public static string HigherThan200 {
            get {
                return ResourceManager.GetString("HigherThan200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на температура горячей стороны выше, чем холодной стороны.
        /// </summary>
        public static string HotHigherThanCold {
            get {
                return ResourceManager.GetString("HotHigherThanCold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на горячей стороне.
        /// </summary>
        public static string HotSide {
            get {
                return ResourceManager.GetString("HotSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Некорректный.
        /// </summary>
        public static string Incorrect {
            get {
                return ResourceManager.GetString("Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В интервале.
        /// </summary>
        public static string InInterval {
            get {
                return ResourceManager.GetString("InInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Входной.
        /// </summary>
        public static string Inlet {
            get {
                return ResourceManager.GetString("Inlet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод холодной.
        /// </summary>
        public static string InletCold {
            get {
                return ResourceManager.GetString("InletCold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на входной холодной выше.
        /// </summary>
        public static string InletColdHigher {
            get {
                return ResourceManager.GetString("InletColdHigher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ввода холодной воды.
        /// </summary>
        public static string InletColdWater {
            get {
                return ResourceManager.GetString("InletColdWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разница температуры входа для брэзд недостаточен: {0}.
        /// </summary>
        public static string InletDifferenceForBrazed {
            get {
                return ResourceManager.GetString("InletDifferenceForBrazed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод горячая.
        /// </summary>
        public static string InletHot {
            get {
                return ResourceManager.GetString("InletHot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на входной горячей стороне.
        /// </summary>
        public static string InletHotLower {
            get {
                return ResourceManager.GetString("InletHotLower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ввод горячей воды.
        /// </summary>
        public static string InletHotWater {
            get {
                return ResourceManager.GetString("InletHotWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Макс.
        /// </summary>
        public static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимум: {0}.
        /// </summary>
        public static string MaxExceeded {
            get {
                return ResourceManager.GetString("MaxExceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальное для прокладки.
        /// </summary>
        public static string MaxForGasket {
            get {
                return ResourceManager.GetString("MaxForGasket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выход холодной.
        /// </summary>
        public static string OutletCold {
            get {
                return ResourceManager.GetString("OutletCold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на выход горячей.
        /// </summary>
        public static string OutletHot {
            get {
                return ResourceManager.GetString("OutletHot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешено.
        /// </summary>
        public static string Range {
            get {
                return ResourceManager.GetString("Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на давление пара.
        /// </summary>
        public static string SteamPressure {
            get {
                return ResourceManager.GetString("SteamPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Т.
        /// </summary>
        public static string T {
            get {
                return ResourceManager.GetString("T", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Т1.
        /// </summary>
        public static string T1 {
            get {
                return ResourceManager.GetString("T1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Т1 выше, чем В1.
        /// </summary>
        public static string T1HigherThanB1 {
            get {
                return ResourceManager.GetString("T1HigherThanB1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Твых.
        /// </summary>
        public static string Tco {
            get {
                return ResourceManager.GetString("Tco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно рассчитать.
        /// </summary>
        public static string UnableToCalculate {
            get {
                return ResourceManager.GetString("UnableToCalculate", resourceCulture);
            }
        }
    }
}
