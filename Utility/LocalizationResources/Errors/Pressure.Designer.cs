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
    public class Pressure {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Pressure() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Utility.LocalizationResources.Errors.Pressure", typeof(Pressure).Assembly);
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
        ///   Ищет локализованную строку, похожую на Снижение давления холодного в {0} {3} на {2} {1} должно быть в диапазоне {4} - {5}.
        /// </summary>
        public static string DropCold {
            get {
                return ResourceManager.GetString("DropCold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления холодного в {0} {3} на {2} {1} должно быть в диапазоне {4} - {5}
        ///{6}.
        /// </summary>
        public static string DropColdSection1 {
            get {
                return ResourceManager.GetString("DropColdSection1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления холодного во втором отсеке на {1} {0} должно быть в диапазоне {2}- {3}
        ///{4}.
        /// </summary>
        public static string DropColdSection2 {
            get {
                return ResourceManager.GetString("DropColdSection2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления холодного в первой ступени на {1} {0} должно быть в диапазоне {2}- {3}.
        /// </summary>
        public static string DropColdStage1 {
            get {
                return ResourceManager.GetString("DropColdStage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления холодного во второй ступени на {1} {0} должно быть в диапазоне {2}- {3}.
        /// </summary>
        public static string DropColdStage2 {
            get {
                return ResourceManager.GetString("DropColdStage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления горячего в {0} {3} на {2} {1} должно быть в диапазоне {4} - {5}.
        /// </summary>
        public static string DropHot {
            get {
                return ResourceManager.GetString("DropHot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления горячего в {0} {3} на {2} {1} должно быть в диапазоне {4} - {5}
        ///{6}.
        /// </summary>
        public static string DropHotSection1 {
            get {
                return ResourceManager.GetString("DropHotSection1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления горячего во втором отсеке на {1} {0} должно быть в диапазоне {2}- {3}
        ///{4}.
        /// </summary>
        public static string DropHotSection2 {
            get {
                return ResourceManager.GetString("DropHotSection2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления горячего в первой ступени на {1} {0} должно быть в диапазоне {2}- {3}.
        /// </summary>
        public static string DropHotStage1 {
            get {
                return ResourceManager.GetString("DropHotStage1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Снижение давления горячего во второй ступени на {1} {0} должно быть в диапазоне {2}- {3}.
        /// </summary>
        public static string DropHotStage2 {
            get {
                return ResourceManager.GetString("DropHotStage2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый пар имеет давление {0} {1}, в то время как работа {2} {1}.
        /// </summary>
        public static string InletSteamHigher {
            get {
                return ResourceManager.GetString("InletSteamHigher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Единицы измерения.
        /// </summary>
        public static string MeasurementUnits {
            get {
                return ResourceManager.GetString("MeasurementUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разрешенный диапазон.
        /// </summary>
        public static string Range {
            get {
                return ResourceManager.GetString("Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пар.
        /// </summary>
        public static string Steam {
            get {
                return ResourceManager.GetString("Steam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пар насыщенный.
        /// </summary>
        public static string SteamSaturated {
            get {
                return ResourceManager.GetString("SteamSaturated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По сохранению баланса.
        /// </summary>
        public static string Working {
            get {
                return ResourceManager.GetString("Working", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По сохранению баланса имеет значение выше 0.
        /// </summary>
        public static string WorkingHigher0 {
            get {
                return ResourceManager.GetString("WorkingHigher0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По сохранению баланса ниже 25%.
        /// </summary>
        public static string WorkingLower25 {
            get {
                return ResourceManager.GetString("WorkingLower25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По сохранению баланса данное значение составляет.
        /// </summary>
        public static string WorkingValue {
            get {
                return ResourceManager.GetString("WorkingValue", resourceCulture);
            }
        }
    }
}
