/*
 * Holds two parallel message tables, one Russian and one English, filled once when an instance is
 * built, and answers lookups from whichever table the Translate flag currently selects. Each
 * message is stored under the same key in both tables. Keys are either short numeric codes or the
 * Russian text itself, so a Russian text key maps to itself in the Russian table and to its
 * translation in the English table. Callers read single messages through GetTranslate or the
 * Dictionary property. They build messages that carry numbers through GetStringOf5Elem, which
 * translates three fixed fragments and splices two values between them. Changing Translate after
 * construction redirects all later lookups without reloading anything.
 */
using System.Collections.Generic;

namespace GalsaVan
{
    /// <summary>
    /// Each instance builds its own pair of tables in its constructor and holds its own flag, so
    /// two instances can serve different languages at the same time. No member is static and
    /// nothing is locked. This class writes to the tables only while LoadDictionaty runs during
    /// construction; after that it only swaps which table m_dictionaryCurrent refers to.
    /// </summary>
    public class TranslateErrors
    {
        /// <summary>
        /// This field holds only the language flag. The Translate setter re-selects the current
        /// table from it.
        /// </summary>
        bool m_tranlate;
        /// <summary>
        /// Numeric codes map to Russian messages, and Russian text keys map to themselves. So when
        /// this table is selected, looking up a Russian message returns it unchanged.
        /// </summary>
        Dictionary<string, string> m_dictionaryAllErrorsRus = new Dictionary<string, string>();
        /// <summary>
        /// Has exactly the same key set as the Russian table, because AddCommonItem adds to both in
        /// one call. Any key found in one table is therefore found in the other, and switching
        /// language never turns a hit into a miss.
        /// </summary>
        Dictionary<string, string> m_dictionaryAllErrorsEng = new Dictionary<string, string>();
        /// <summary>
        /// The empty instance created by this initializer is replaced in the constructor before any
        /// public member can run, so readers only ever see one of the two loaded tables. After that
        /// this field refers to one of them directly rather than holding a copy, and the Translate
        /// setter swaps which one.
        /// </summary>
        Dictionary<string, string> m_dictionaryCurrent = new Dictionary<string, string>();
        
        /// <summary>
        /// Field initializers run before this body. So both tables already exist as empty
        /// dictionaries when LoadDictionaty starts adding to them.
        /// </summary>
        public TranslateErrors()
        {
           // Fills both tables in place. If any key were added twice, Dictionary.Add would throw
           // ArgumentException here, and construction would fail with no instance returned.
           LoadDictionaty();
           // The language is first chosen here, from the Translate flag. When this runs, no caller
           // can have set the flag yet, so m_tranlate still has its default of false and the
           // Russian table becomes current. Setting Translate later re-selects
           // m_dictionaryCurrent, and GetTranslate and Dictionary then read the newly chosen table.
           if (Translate == false) 
           {
               m_dictionaryCurrent = m_dictionaryAllErrorsRus;
           }
           else
           {
               m_dictionaryCurrent = m_dictionaryAllErrorsEng;
           }

            
        } 

       
        /// <summary>
        /// Reading this property returns the flag as last set. Writing it re-selects
        /// m_dictionaryCurrent.
        /// </summary>
        public bool Translate
        {
            get
            {
                return m_tranlate;
            }
            // Assigning the same value again just re-selects the same table. No event or
            // notification is raised, so anything that stored a table obtained earlier from
            // Dictionary keeps referring to that earlier table.
            set
            {
                m_tranlate = value;
                // Follows the same choice as the constructor: true picks the English table, false
                // the Russian one. Example: after Translate = true, GetTranslate("3") returns
                // "Pressure drop on the hot side is incorrect."; after setting it back to false,
                // the same call returns the Russian text stored under "3".
                m_dictionaryCurrent = value ? m_dictionaryAllErrorsEng : m_dictionaryAllErrorsRus;
            }
        }

        /// <summary>
        /// Returns the currently selected table object itself, not a copy. A caller that keeps this
        /// reference and later sees Translate change still holds the earlier language's table. Any
        /// entries a caller adds through it go into a shared table that GetTranslate also reads.
        /// Indexing it with an absent key throws KeyNotFoundException, unlike GetTranslate.
        /// </summary>
        public Dictionary<string, string> Dictionary
        {
            get
            {
                return m_dictionaryCurrent;
            }
        }

        /// <summary>
        /// Adds every message in one pass, one AddCommonItem call per message, using two key
        /// schemes. First come numeric codes written as strings, from "0" to "102" with gaps; after
        /// them come entries keyed by their own Russian text. Keys are compared as exact,
        /// case-sensitive strings by the default string comparer, so a code must be passed exactly
        /// as stored: "7" matches, but "07" or "7 " do not.
        /// </summary>
        private void LoadDictionaty()
        {
            // Code "0" is the only code whose English text reports success ("Checklist is
            // correct."); the codes after it report problems with input or results.
            AddCommonItem("0", "Опросный лист заполнен правильно.", "Checklist is correct.");
            // Codes "1" and "2" report whether restoring the heat balance succeeded or failed,
            // going by their English texts.
            AddCommonItem("1", "Тепловой баланс был восстановлен.", "Heat balance has been retrieve.");
            AddCommonItem("2", "Невозможно восстановить тепловой баланс.", "Heat balance can't retrieve.");
            // Codes "3" to "19" run without gaps and cover pressure drop, flow rate, temperature,
            // concentration and steam inputs for the hot and cold sides.
            AddCommonItem("3", "Потери давления по горячей стороне заданы некорректно.", "Pressure drop on the hot side is incorrect.");
            AddCommonItem("4", "Потери давления по холодной стороне заданы некорректно.", "Pressure drop on the cold side is incorrect.");
            AddCommonItem("5", "Расход по горячей стороне превосходит максимально возможный для данного типоразмера.", "Flow rate on hot side exceeds maximum possible value for this size.");
            AddCommonItem("6", "Расход по холодной стороне превосходит максимально возможный для данного типоразмера.", "Flow rate on cold side exceeds maximum possible value for this size.");
            AddCommonItem("7", "Температура входа по горячей стороне не должна превышать 200 градусов.", "Inlet temperature of hot side higher than 200.");
            AddCommonItem("8", "Температурный режим по горячей стороне задан некорректно.", "Temperature range of hot side is incorrect.");
            AddCommonItem("9", "Температурный режим по холодной стороне задан некорректно.", "Temperature range of cold side is incorrect.");
            AddCommonItem("10", "Процентное содержание для горячего теплоносителя задано некорректно.", "Concentration of heating fluid is incorrect.");
            AddCommonItem("11", "Процентное содержание для холодного теплоносителя задано некорректно.", "Concentration of cold fluid is incorrect.");
            AddCommonItem("12", "Температура входа по горячей стороне должна быть больше чем по холодной.", "Inlet temperature of hot side must be higher than inlet temperature of cold side.");
            AddCommonItem("13", "Расход по горячей стороне задан некорректно.", "Flow rate on hot side is incorrect.");
            AddCommonItem("14", "Расход по холодной стороне задан некорректно.", "Flow rate on cold side is incorrect.");
            AddCommonItem("15", "Должны быть заданы или температура насыщения пара или давление пара на входе.", "Temperature steam or inlet steam pressure must be set.");
            AddCommonItem("16", "Температура насыщения пара превосходит температуру входа по горячей стороне.", "Inlet steam temperature exceeds inlet temperature of hot side.");
            AddCommonItem("17", "Температура насыщения пара превосходит температуру выхода по горячей стороне.", "Inlet steam temperature exceeds outlet temperature of hot side.");
            AddCommonItem("18", "Температура насыщения, соответствующая данному давлению пара, превосходит температуру входа по горячей стороне.", "Temperature corresponding to specified steam pressure exceeds inlet temperature of hot side.");
            AddCommonItem("19", "Температура насыщения, соответствующая данному давлению пара, превосходит температуру выхода по горячей стороне.", "Temperature corresponding to specified steam pressure exceeds outlet temperature of hot side.");
            // Numbering resumes at "30" after "19". The missing codes here are "20" to "29", "36"
            // to "39", "52" to "55", "57" to "59", "67" to "69", "84", "88" and "89". GetTranslate
            // returns the text "null" for any of them, for example GetTranslate("25").
            AddCommonItem("30", "Температура подающей теплосетевой воды (Лето) должна лежать в пределах от 0 до 200 градусов.", "Temperature of feeding water (Summer) should be in range from 0 to 200 degrees.");
            AddCommonItem("31", "Температура обратной теплосетевой воды (Лето) должна лежать в пределах от 0 до 200 градусов.", "Temperature of backward water (Summer) should be in range from 0 to 200 degrees.");
            AddCommonItem("32", "Температура подающей теплосетевой воды (Зима) должна лежать в пределах от 0 до 200 градусов.", "Temperature of feeding water (Winter) should be in range from 0 to 200 degrees.");
            AddCommonItem("33", "Температура обратной теплосетевой воды (Зима) должна лежать в пределах от 0 до 200 градусов.", "Temperature of backward water (Winter(?)) should be in range from 0 to 200 degrees.");
            AddCommonItem("34", "Температура холодной воды должна лежать в пределах от 0 до 200 градусов.", "Cold water temperature should be in range from 0 to 200 degrees.");
            AddCommonItem("35", "Температура нагретой воды ГВС (Т3) должна лежать в пределах от 0 до 200 градусов.", "Temperature of heated HWS water should be in range from 0 to 200 degrees.");
            // Codes "40" to "51" run without gaps and cover hot-water-supply settings and the low
            // and high limits on pressure drop.
            AddCommonItem("40", "Не задан тип решения для системы ГВС.", "Solution type for HWS system is not specified.");
            AddCommonItem("41", "Один из температурных графиков Лето или Зима должен быть задан полностью.", "One of temperature graphs Summer or Winter must be fully set.");
            AddCommonItem("42", "Расход воды ГВС задан некорректно.", "HWS flow rate is incorrect.");
            AddCommonItem("43", "Температура обратной теплосетевой воды не может быть выше подающей.", "Backward water temperature can't be higher than feeding water temperature.");
            AddCommonItem("44", "Температуры подающего и обратного теплоносителя должны быть заданы и для зимы и для лета.", "Feeding and backward heating fluid temperature must be set for Winter and for Summer.");
            // Values may repeat under different keys: codes "45" and "74" carry identical Russian
            // texts and identical English texts. Only keys must be distinct.
            AddCommonItem("45", "Температура подающей теплосетевой воды (Лето) не задана.", "Temperature of feeding water (Summer) is incorrect.");
            AddCommonItem("46", "Температура обратной теплосетевой воды (Лето) не задана.", "Temperature of backward water (Summer) is incorrect.");
            AddCommonItem("47", "Тепловая нагрузка системы ГВС или расход воды ГВС должны быть заданы обязательно.", "HWS heat load or HWS flow rate must be set.");
            AddCommonItem("48", "Потери давления по горячей стороне имеют недопустимо маленькое значение.", "Pressure drop on hot side have unacceptable low value.");
            AddCommonItem("49", "Потери давления по горячей стороне имеют недопустимо большое значение.", "Pressure drop on hot side have unacceptable high value.");
            AddCommonItem("50", "Потери давления по холодной стороне имеют недопустимо маленькое значение.", "Pressure drop on cold side have unacceptable low value.");
            AddCommonItem("51", "Потери давления по холодной стороне имеют недопустимо большое значение.", "Pressure drop on cold side have unacceptable high value.");
            // Codes "56", "60" and "63" stand alone between gaps in the numbering.
            AddCommonItem("56", "Запас поверхности на загрязнение задан некорректно.", "Surface margin is incorrect.");
            AddCommonItem("60", "Расчетная температура задана некорректно.", "Calculation temperature is incorrect.");
            AddCommonItem("61", "В результате восстановления теплового баланса, температура входа по горячей стороне стала больше чем расчетная температура. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Inlet temperature is higher than calculated one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("62", "Температура входа по горячей стороне не должна превышать расчетную температуру.", "Inlet temperature of hot side should be lower than working temperature.");
            AddCommonItem("63", "Расчетное давление задано некорректно.", "Working pressure is incorrect.");
            AddCommonItem("64", "Температура насыщения пара должна находиться в переделах от 90 до 200 градусов.", "Steam temperature should be in range from 90 to 200 degrees.");
            AddCommonItem("65", "Абсолютное давление пара на входе, соответствующее заданной температуре насыщения, превосходит расчетное давление.", "Absolute inlet steam pressure that corresponds to saturation temperature exceeds working pressure.");
            AddCommonItem("66", "Абсолютное давление пара на входе превосходит расчетное давление.", "Absolute inlet steam pressure exceeds working pressure.");
            AddCommonItem("70", "Не указан теплоноситель по греющей стороне.", "Heating fluid is not specified.");
            AddCommonItem("71", "Не указан теплоноситель по нагреваемой стороне.", "Heated fluid is not specified.");
            AddCommonItem("72", "Максимальное рабочее давление задано некорректно.", "Maximum working pressure is incorrect.");
            AddCommonItem("73", "Температура нагретой воды ГВС должна быть больше чем температура холодной воды.", "Temperature of heated HWS water should be higher than cold water temperature.");
            AddCommonItem("74", "Температура подающей теплосетевой воды (Лето) не задана.", "Temperature of feeding water (Summer) is incorrect.");
            AddCommonItem("75", "Температура обратной теплосетевой воды (Лето) не задана.", "Temperature of backward  water (Summer) is incorrect.");
            AddCommonItem("76", "Температура подающей теплосетевой воды (Зима) не задана.", "Temperature of feeding water (Winter) is incorrect.");
            AddCommonItem("77", "Температура обратной теплосетевой воды (Зима) не задана.", "Temperature of backward  water (Winter) is incorrect.");
            AddCommonItem("78", "Температура холодной воды не задана.", "Cold water temperature is not set.");
            AddCommonItem("79", "Температура нагретой воды ГВС (Т3) не задана.", "Temperature of HWS heated water is incorrect.");
            AddCommonItem("80", "Процент циркуляционной воды задан некорректно.", "Percentage of circulating water is incorrect.");
            AddCommonItem("81", "Температура циркуляционной воды не задана.", "Temperatue of HWS circulation is not defined.");
            AddCommonItem("82", "Температура циркуляционной воды задана некорректно.", "Temperatue of HWS circulation is incorrect.");
            AddCommonItem("83", "Разбиение нагрузки системы ГВС задано некорректно.", "Split of heat load by HWS is incorrect.");
            // Codes "85" to "87" cover two-stage settings for surface margin and the load split.
            AddCommonItem("85", "Запас по поверхности на загрязнение для первой ступени задан некорректно.", "Surface margin by 1-nd stage is incorrect.");
            AddCommonItem("86", "Запас по поверхности на загрязнение для второй ступени задан некорректно.", "Surface margin by 2-nd stage is incorrect.");
            AddCommonItem("87", "Необходимо указать способ разбиения нагрузки ГВС.", "Splitting method of HWS heat load must be specified.");
            AddCommonItem("90", "Максимально допустимая температура для данной прокладки меньше расчетной температуры.", "Maximum acceptable temperature for this gasket less than calculation temperature.");
            AddCommonItem("91", "Температура обратной теплосетевой воды по лету должна быть больше чем температура холодной воды.", "Backward water temperature for Summer must be higher than cold water temperature.");
            AddCommonItem("92", "Все температуры должны быть ниже максимальной рабочей температуры.", "All temperatures must be below maximum working temperature.");
            AddCommonItem("93", "Потери давления для греющей стороны 1-ой ступени заданы некорректно.", "Pressure drop of heating side for stage 1 is incorrect.");
            AddCommonItem("94", "Потери давления для нагреваемой стороны 1-ой ступени заданы некорректно.", "Pressure drop of heated side for stage 1 is incorrect.");
            AddCommonItem("95", "Потери давления для греющей стороны 2-ой ступени заданы некорректно.", "Pressure drop of heating side for stage 2 is incorrect.");
            AddCommonItem("96", "Потери давления для нагреваемой стороны 2-ой ступени заданы некорректно.", "Pressure drop of heated side for stage 2 is incorrect.");
            AddCommonItem("97", "Температура системы отопления задана некорректно.", "Temperature of heating system is incorrect.");
            AddCommonItem("98", "Количество пластин задано некорректно.", "Quantity of plates is incorrect.");
            AddCommonItem("99", "Процентное отношение пластин задано некорректно.", "Percentage is incorrect.");
            AddCommonItem("100", "Расчетное давление для данного ПТО не должно превышать 10 атм.", "Maximum pressure for this PHE cannot exceed 10 atm.");
            AddCommonItem("101", "Тепловая нагрузка задана некорректно.", "Heat load is incorrect.");
            // "102" is the highest numeric code, so any larger code is absent and gets the text
            // "null".
            AddCommonItem("102", "Температурный режим для данной прокладки выбран некорректно.", "Temperature mode for this gasket is incorrect.");
            // From here on each key equals its Russian value. A caller can therefore pass Russian
            // message text directly and get it back unchanged when Translate is false, or in
            // English when it is true. Matching counts every character, including spaces and final
            // periods, so text that differs by one character returns "null".
            AddCommonItem("Проверка не производилась.", "Проверка не производилась.", "Verification wasn't perfomed.");
            // A key ending in a space is an opening fragment meant to be followed by a value, as
            // in GetStringOf5Elem's first part.
            AddCommonItem("Запас поверхности на загрязнение для данного температурного режима должен больше или равен ", "Запас поверхности на загрязнение для данного температурного режима должен больше или равен ", "Surface margin for this  temperature rate must be higher or equal ");
            AddCommonItem("Температура входа по горячей стороне должна быть больше чем температура выхода.", "Температура входа по горячей стороне должна быть больше чем температура выхода.", "Inlet temperature of hot side must be higher than outlet temperature of cold side.");
            AddCommonItem("Температура выхода по холодной стороне должна быть больше чем температура входа.", "Температура выхода по холодной стороне должна быть больше чем температура входа.", "Outlet temperature of cold side must be higher than inlet temperature.");
            AddCommonItem("Температура выхода по горячей стороне должна быть больше чем температура выхода по холодной стороне.", "Температура выхода по горячей стороне должна быть больше чем температура выхода по холодной стороне.", "Outlet temperature of cold side must be higher than outler temperature of cold side.");
            AddCommonItem("Температура входа по горячей стороне должна быть больше чем температура входа по холодной стороне.", "Температура входа по горячей стороне должна быть больше чем температура входа по холодной стороне.", "Inlet temperature of hot side must be higher than inlet temperature of cold side.");
            AddCommonItem("Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.", "Температура выхода по горячей стороне должна быть больше чем температура входа по холодной стороне.", "Outlet temperature of hot side must be higher than inlet temperature of cold side.");
            AddCommonItem("Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.", "Температура входа по горячей стороне должна быть больше чем температура выхода по холодной стороне.", "Inlet temperature of hot side must be higher than outlet temperature of cold side.");
            AddCommonItem("Температура входа по горячей стороне должна быть не меньше чем температура выхода.", "Температура входа по горячей стороне должна быть не меньше чем температура выхода.", "Inlet temperature of hot side must be higher than outlet temperature.");
            // This entry and the following ones are pieces for composed messages. Example:
            // GetStringOf5Elem(this key, " до ", " кПа.", 10, 50) with Translate true gives
            // "Pressure drop should be in the range from " + "10" + " to " + "50" + " kPa.", which
            // reads "Pressure drop should be in the range from 10 to 50 kPa.".
            AddCommonItem("Потери давления должны находиться в пределах от ", "Потери давления должны находиться в пределах от ", "Pressure drop should be in the range from ");
            // This connector is shared by every "from ... to" range message. It keeps a space on
            // each side in both languages so that the values on either side do not run into the
            // words.
            AddCommonItem(" до ", " до ", " to ");
            // Unit endings begin with a space and end with a period, so each fits as the third
            // part of GetStringOf5Elem and closes the sentence. The table only supplies words and
            // does no unit conversion.
            AddCommonItem(" м. вод. ст.", " м. вод. ст.", " m H2O.");
            AddCommonItem(" атм.", " атм.", " atm.");
            AddCommonItem(" бар.", " бар.", " bar.");
            AddCommonItem(" кПа.", " кПа.", " kPa.");
            // Fluid-name openings like this one are followed by a name and then several more
            // fragments, such as a maximum-value phrase, a value and " градусов. ". That is more
            // than GetStringOf5Elem's three parts and two values, so such a message has to be put
            // together from separate GetTranslate calls.
            AddCommonItem("Температура входа по горячей стороне для среды: ", "Температура входа по горячей стороне для среды: ", "Inlet temperature of hot side for fluid: ");
            AddCommonItem(" в результате восстановления теплового баланса превысила максимально возможное значение ", " в результате восстановления теплового баланса превысила максимально возможное значение ", " as a result of heat balance topped maximum possible value of ");
            AddCommonItem(" градусов. ", " градусов. ", " degrees. ");
            AddCommonItem(" Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", " Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", " It means that parameter combination relating to heat balance is invalid.");
            // Comparison connectors sit between a named quantity and its limit value. Both
            // language versions carry a space at each end.
            AddCommonItem(" не может превышать ", " не может превышать ", " can't exceed ");
            AddCommonItem(" не может быть меньше чем ", " не может быть меньше чем ", " can't be lower than ");
            AddCommonItem(" в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " в результате восстановления теплового баланса стала меньше минимально возможной температуры ", " as a result of heat balance became less than lowest possible temperature ");
            // Openings for the outlet temperature of the hot side and for the inlet and outlet
            // temperatures of the cold side. They follow the same pattern as the hot-side inlet
            // opening above.
            AddCommonItem("Температура выхода по горячей стороне для среды: ", "Температура выхода по горячей стороне для среды: ", "Outler temperature of hot side for fluid: ");
            AddCommonItem("Температура входа по холодной стороне для среды: ", "Температура входа по холодной стороне для среды: ", "Inlet temperature of cold side for fluid: ");
            AddCommonItem("Температура выхода по холодной стороне для среды: ", "Температура выхода по холодной стороне для среды: ", "Outler temperature of cold side for fluid: ");
            AddCommonItem("Расчетная температура должна находиться в переделах от ", "Расчетная температура должна находиться в переделах от ", "Calculation temperature should be in the range from ");
            // The gasket messages are built from an opening, a gasket name, a connector and a
            // limit value. The material and pressure fragments that follow extend the same
            // pattern.
            AddCommonItem("Максимальная расчетная температура для прокладки ", "Максимальная расчетная температура для прокладки ", " Maximum calculated temperature for gasket ");
            AddCommonItem(" не должна превышать ", " не должна превышать ", " must be lower ");
            AddCommonItem("Температура входа по греющей стороне при использовании материала ", "Температура входа по греющей стороне при использовании материала ", "Inlet temperature of heating side with material ");
            AddCommonItem(" при давлении ", " при давлении ", " at pressure of ");
            AddCommonItem(" c прокладкой ", " c прокладкой ", " with gasket ");
            AddCommonItem("Недопустимо использование теплообменника ", "Недопустимо использование теплообменника ", "It is unacceptable to use heat exchanger ");
            // This range opening works with " до " and one of the heat-load units below. Example:
            // GetStringOf5Elem(this key, " до ", " кВт.", 100, 500) with Translate false gives
            // "Тепловая нагрузка должна лежать в пределах от 100 до 500 кВт.".
            AddCommonItem("Тепловая нагрузка должна лежать в пределах от ", "Тепловая нагрузка должна лежать в пределах от ", "Heat load should be in range from ");
            // Alternative heat-load units. The caller picks the one matching the unit its numbers
            // are already in.
            AddCommonItem(" Гкал/ч.", " Гкал/ч.", " Gcal / h.");
            AddCommonItem(" кВт.", " кВт.", " kWt.");
            AddCommonItem(" МВт.", " МВт.", "MWt.");
            AddCommonItem(" ккал/ч.", " ккал/ч.", " kcal / h.");
            // Whole sentences with no value slot. Each one is passed alone to GetTranslate.
            AddCommonItem("Невозможно свести баланс, температура входа по горячей стороне должна быть не меньше чем температура выхода.", "Невозможно свести баланс, температура входа по горячей стороне должна быть не меньше чем температура выхода.", "Unable to complete temperature balance, inlet temperature of hot side should be not less than outlet temperature.");
            AddCommonItem("Невозможно свести баланс, температура выхода по холодной стороне должна быть больше чем температура входа.", "Невозможно свести баланс, температура выхода по холодной стороне должна быть больше чем температура входа.", "Unable to complete temperature balance, outlet temperature of cold side should be higher than inlet temperature.");
            AddCommonItem("Процентное содержание для среды ", "Процентное содержание для среды ", "Percentage for medium ");
            AddCommonItem(" находится в пределах от ", " находится в пределах от ", " is in the range from ");
            // Its range limits are part of the text itself, so it is a complete message looked up
            // on its own rather than built with GetStringOf5Elem.
            AddCommonItem("Расчетное давление должно находиться в пределах от 1 до 40 кгс/см2", "Расчетное давление должно находиться в пределах от 1 до 40 кгс/см2", "Working pressure should be in the range from 1 to 40 kgf/cm2");
            AddCommonItem("Расход пара должен находиться в пределах от ", "Расход пара должен находиться в пределах от ", "Steam flow shold be in range from ");
            AddCommonItem(" т/ч.", " т/ч.", " t/h.");
            AddCommonItem("Расход теплоносителя должен находиться в пределах от ", "Расход теплоносителя должен находиться в пределах от ", "Expense of heating fluid should be in range from ");
            AddCommonItem("Данные по горячему контуру не удовлетворяют уравнению теплового баланса.", "Данные по горячему контуру не удовлетворяют уравнению теплового баланса.", "Data on hot circuit not satisfy heat balance equation.");
            // An opening and a closing meant to wrap a single count. GetStringOf5Elem takes two
            // values, so this message is built from two GetTranslate calls with the count placed
            // between them.
            AddCommonItem("Необходимо заполнить как минимум ", "Необходимо заполнить как минимум ", "Need to set at least ");
            AddCommonItem(" значения (-ие, -ий) в выделенных полях.", " значения (-ие, -ий) в выделенных полях.", " value(s) in selected fields.");
            AddCommonItem("Данные по холодному контуру не удовлетворяют уравнению теплового баланса.", "Данные по холодному контуру не удовлетворяют уравнению теплового баланса.", "Data on cold circuit not satisfy heat balance equation.");
            AddCommonItem("В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Outlet temperature of hot side is higher than inlet temperature one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("В результате восстановления теплового баланса, температура входа по горячей стороне стала меньше чем температура насыщения пара. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "В результате восстановления теплового баланса, температура входа по горячей стороне стала меньше чем температура насыщения пара. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Inlet temperature of hot side become less than steam temperature one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура насыщения пара. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "В результате восстановления теплового баланса, температура выхода по горячей стороне стала больше чем температура насыщения пара. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Outlet temperature of hot side become hight than steam temperature one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("В результате восстановления теплового баланса, температура выхода по холодной стороне стала меньше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "В результате восстановления теплового баланса, температура выхода по холодной стороне стала меньше чем температура входа. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Outlet temperature of cold side become less than inlet temperature one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("В результате восстановления теплового баланса, температура входа по холодной стороне стала больше чем температура выхода по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "В результате восстановления теплового баланса, температура входа по холодной стороне стала больше чем температура выхода по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Inlet temperature of cols side become hight than oltlet temperature of hot side one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("В результате восстановления теплового баланса, температура выхода по холодной стороне стала больше чем температура входа по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "В результате восстановления теплового баланса, температура выхода по холодной стороне стала больше чем температура входа по горячей стороне. Это означает, что комбинация параметров относящаяся к тепловому балансу является недопустимой.", "Outlet temperature of cols side become hight than inlet temperature of hot side one after heat balance retrive. This means that combination of heat balance parameters is incorrect.");
            AddCommonItem("Тепловая нагрузка должна быть больше чем ", "Тепловая нагрузка должна быть больше чем ", "Heat load must be higher than ");
            AddCommonItem("Количество пластин для данного ПТО должно находиться в пределах от ", "Количество пластин для данного ПТО должно находиться в пределах от ", "Number of plates for the heat exchanger should be in range from ");
            AddCommonItem("Запас поверхности на загрязнение должен больше или равен 0.", "Запас поверхности на загрязнение должен больше или равен 0.", "Surface margin must be higher or equal than 0.");
            AddCommonItem("Расчетная температура должна находиться в пределах от ", "Расчетная температура должна находиться в пределах от ", "Working temperature should be in range from ");
            AddCommonItem("Mаксимальное рабочее давление должно находиться в пределах от ", "Mаксимальное рабочее давление должно находиться в пределах от ", "Maximum working pressure must be in range from ");
            AddCommonItem(" кгс/см2.", " кгс/см2.", " kgf/cm2.");
            // A header followed by numbered options. Two separate option lists each begin at "1)",
            // so the numbering is part of each key's text, and each option is looked up as its own
            // entry.
            AddCommonItem("Для восстановления теплового баланса необходимо полностью задать одну из следующих комбинаций:", "Для восстановления теплового баланса необходимо полностью задать одну из следующих комбинаций:", "The following combinations must be specified for retrieve heat balance: ");
            AddCommonItem("1) Тепловая нагрузка системы ГВС, температура холодной воды, температура нагретой воды ГВС (Т3)", "1) Тепловая нагрузка системы ГВС, температура холодной воды, температура нагретой воды ГВС (Т3)", "1) Heat load of  hot-water supply, cold water temperature, temperature of heated water hot-water supply(HWS) (T3)");
            AddCommonItem("2) Расход воды ГВС, температура холодной воды, температура нагретой воды ГВС (Т3)", "2) Расход воды ГВС, температура холодной воды, температура нагретой воды ГВС (Т3)", "2) Flow rate of hot-water supply, cold water temperature, temperature of heated water hot-water supply(HWS) (T3)");
            AddCommonItem("1) Тепловая нагрузка системы отопления", "1) Тепловая нагрузка системы отопления", "1) Heat load of  system water");
            AddCommonItem("2) Расход воды системы отопления", "2) Расход воды системы отопления", "2) Flow rate system water");
            // Another range opening, meant to be followed by values, " до " and a flow unit such
            // as " т/ч.".
            AddCommonItem("Расход системы отопления должен находиться в пределах от ", "Расход системы отопления должен находиться в пределах от ", "Flow heating system should be in range from ");
            AddCommonItem("Температура обратной теплосетевой воды должна больше 0.", "Температура обратной теплосетевой воды должна больше 0.", "Reverse system water temperature must be higher than 0.");
            AddCommonItem("Процент разбиение нагрузки должен находиться в пределах от ", "Процент разбиение нагрузки должен находиться в пределах от ", "Percentage split of heat load should be in range from ");
            // Load-split checks. The percentage opening pairs with " до ", while the per-stage and
            // sum messages are complete sentences.
            AddCommonItem("Разбиение нагрузки для 1-ой ступени не задано.", "Разбиение нагрузки для 1-ой ступени не задано.", "Split of heat load by 1-nd stage is not defined.");
            AddCommonItem("Разбиение нагрузки для 2-ой ступени не задано.", "Разбиение нагрузки для 2-ой ступени не задано.", "Split of heat load by 2-nd stage is not defined.");
            AddCommonItem("Проценты разбиения нагрузки должны в сумме давать 100 %", "Проценты разбиения нагрузки должны в сумме давать 100 %", "Split of percentage heat load must sum to 100 %");
            AddCommonItem("Запас поверхности на загрязнение должен больше или равен ", "Запас поверхности на загрязнение должен больше или равен ", "Surface margin must be higher or equal ");
            // Openings that name a quantity in a numbered row. They are meant to be followed by a
            // row number and then the " задано некорректно" ending added just below.
            AddCommonItem("Значение температуры T1 в строке ", "Значение температуры T1 в строке ", "Temperature value Т1 in line ");
            AddCommonItem("Значение температуры T3 в строке ", "Значение температуры T3 в строке ", "Temperature value Т3 in line ");
            AddCommonItem("Значение расхода G в строке ", "Значение расхода G в строке ", "Flow rate value G in line ");
            AddCommonItem("Значение нагрузки Q в строке ", "Значение нагрузки Q в строке ", "Heat load value Q in line ");
            AddCommonItem("Значение потерь давления в портах в строке ", "Значение потерь давления в портах в строке ", "Pressure drop value in ports in line ");
            AddCommonItem("Значение потерь давления в каналах в строке ", "Значение потерь давления в каналах в строке ", "Pressure drop value in channels in line ");
            AddCommonItem("Количество пластин в строке ", "Количество пластин в строке ", "Number of plates in line ");
            // This ending has no final period in either language. The message it closes ends
            // exactly as this text does.
            AddCommonItem(" задано некорректно", " задано некорректно", " is incorrect");
            // Complete messages for plate and channel geometry fields, each looked up on its own.
            AddCommonItem("Название ПТО задано некорректно", "Название ПТО задано некорректно", "Heat exchanger name is incorrect");
            AddCommonItem("Название канала задано некорректно", "Название канала задано некорректно", "Channel name is incorrect");
            AddCommonItem("Длина канала задана некорректно", "Длина канала задана некорректно", "Channel length is incorrect");
            AddCommonItem("Ширина канала задана некорректно", "Ширина канала задана некорректно", "Channel width is incorrect");
            AddCommonItem("Расстояние между пластинами задано некорректно", "Расстояние между пластинами задано некорректно", "Interval between plates is incorrect");
            AddCommonItem("Толщина пластины задана некорректно", "Толщина пластины задана некорректно", "Plate thickness is incorrect");
            AddCommonItem("Эффективная площадь пластины задана некорректно", "Эффективная площадь пластины задана некорректно", "Active plate surface is incorrect");
            AddCommonItem("Диаметр порта задан некорректно", "Диаметр порта задан некорректно", "Port diameter is incorret");
            // Limit openings for heating-fluid and heating-system flow and temperature, each meant
            // to be followed by a value. The matching keys ending in "некорректно" are complete
            // messages.
            AddCommonItem("Расход греющего теплоносителя не должнен быть больше ", "Расход греющего теплоносителя не должнен быть больше ", "Expense of heating fluid must not be higher than ");
            AddCommonItem("Расход греющего теплоносителя задан некорректно", "Расход греющего теплоносителя задан некорректно", "Expense of heating fluid is incorrect");
            AddCommonItem("Температура греющего теплоносителя должна находиться в пределах от ", "Температура греющего теплоносителя должна находиться в пределах от ", "Temperature of heating fluid should be in range from ");
            AddCommonItem("Температура греющего теплоносителя задана некорректно", "Температура греющего теплоносителя задана некорректно", "Temperature of heating fluid is incorrect");
            AddCommonItem("Расход системы отопления не должнен быть больше ", "Расход системы отопления не должнен быть больше ", "Flow heating system must not be higher than ");
            AddCommonItem("Расход системы отопления задан некорректно", "Расход системы отопления задан некорректно", "Flow heating system is incorrect");
            AddCommonItem("Расход теплоносителя не должнен быть больше ", "Расход теплоносителя не должнен быть больше ", "Expense of heating fluid must not be higher than ");
            AddCommonItem("Расход теплоносителя задан некорректно", "Расход теплоносителя задан некорректно", "Expense of heating fluid is incorrect");
            // Per-stage limit openings for heat-transfer coefficient and port and channel
            // velocity. Each is meant to be followed by a value and one of the two units below.
            AddCommonItem("Коэффициент теплопередачи для ступени 1 превышает максимально допустимое значение ", "Коэффициент теплопередачи для ступени 1 превышает максимально допустимое значение ", "Heat-transfer coefficient for stage 1 topped maximum possible value of ");
            AddCommonItem("Скорость в порту для ступени 1 по горячей стороне превышает максимально допустимое значение ", "Скорость в порту для ступени 1 по горячей стороне превышает максимально допустимое значение ", "Velocity ports for stage 1 for hot side topped maximum possible value of ");
            AddCommonItem("Скорость в порту для ступени 1 по холодной стороне превышает максимально допустимое значение ", "Скорость в порту для ступени 1 по холодной стороне превышает максимально допустимое значение ", "Velocity ports for stage 1 for cold side topped maximum possible value of ");
            AddCommonItem("Скорость в каналах для ступени 1 по горячей стороне превышает максимально допустимое значение ", "Скорость в каналах для ступени 1 по горячей стороне превышает максимально допустимое значение ", "Velocity channels for stage 1 for hot side topped maximum possible value of ");
            AddCommonItem("Скорость в каналах для ступени 1 по холодной стороне превышает максимально допустимое значение ", "Скорость в каналах для ступени 1 по холодной стороне превышает максимально допустимое значение ", "Velocity channels for stage 1 for cold side topped maximum possible value of ");
            AddCommonItem("Коэффициент теплопередачи для ступени 2 превышает максимально допустимое значение ", "Коэффициент теплопередачи для ступени 2 превышает максимально допустимое значение ", "Heat-transfer coefficient for stage 2 topped maximum possible value of ");
            AddCommonItem("Скорость в порту для ступени 2 по горячей стороне превышает максимально допустимое значение ", "Скорость в порту для ступени 2 по горячей стороне превышает максимально допустимое значение ", "Velocity ports for stage 2 for hot side topped maximum possible value of ");
            AddCommonItem("Скорость в порту для ступени 2 по холодной стороне превышает максимально допустимое значение ", "Скорость в порту для ступени 2 по холодной стороне превышает максимально допустимое значение ", "Velocity ports for stage 2 for cold side topped maximum possible value of ");
            AddCommonItem("Скорость в каналах для ступени 2 по горячей стороне превышает максимально допустимое значение ", "Скорость в каналах для ступени 2 по горячей стороне превышает максимально допустимое значение ", "Velocity channels for stage 2 for hot side topped maximum possible value of ");
            AddCommonItem("Скорость в каналах для ступени 2 по холодной стороне превышает максимально допустимое значение ", "Скорость в каналах для ступени 2 по холодной стороне превышает максимально допустимое значение ", "Velocity channels for stage 2 for cold side topped maximum possible value of ");
            AddCommonItem(" ккал/(м2*ч*С); ", " ккал/(м2*ч*С); ", "kcal / (m2*h*C)");
            AddCommonItem(" м/c; ", " м/c; ", "m/s");
            // The last entry is a complete sentence keyed by its Russian text like the others,
            // with no value slot.
            AddCommonItem("Расчет не может быть сохранен, поскольку выходные параметры не соответствуют технической политике компании РИДАН.", "Расчет не может быть сохранен, поскольку выходные параметры не соответствуют технической политике компании РИДАН.", "Output parameters don't meet technical policy of SOLVOTRO. Calculation can't be saved.");

        }

        /// <summary>
        /// Keeps the two tables aligned by adding one key to both. Because the Russian Add comes
        /// first, a repeated key throws there, before the English table is touched. Any throw
        /// happens inside the constructor, so no instance with mismatched tables can be returned.
        /// </summary>
        private void AddCommonItem(string key, string ruStr, string enStr)
        {
            // Dictionary.Add throws ArgumentException when the key already exists. Repeated keys
            // therefore stop construction rather than quietly replacing an earlier message.
            m_dictionaryAllErrorsRus.Add(key, ruStr);
            m_dictionaryAllErrorsEng.Add(key, enStr);
        }

       
        /// <summary>
        /// Looks up a code or a Russian text in the current table. It never returns
        /// a null reference.
        /// </summary>
        public string GetTranslate(string key)
        {

            // A null key makes ContainsKey throw ArgumentNullException. Any other key that is not
            // loaded, such as an unused numeric code or Russian text with different spacing, takes
            // the branch below.
            if (!m_dictionaryCurrent.ContainsKey(key))
            {
                // Returns the four-letter text "null", not a null reference. Code checking for a
                // missing entry must compare against this text, and a message composed by
                // GetStringOf5Elem will contain it in place of any fragment that was not found.
                return "null";
            }
            // The key was just found, so this index lookup cannot throw. The result depends on
            // which table Translate had selected at the moment of this call.
            return m_dictionaryCurrent[key];
        }

        /// <summary>
        /// Builds firstPart, firstValue, secondPart, secondValue and thirdPart in that order, while
        /// the parameters list all parts before the values. Only the three parts go through
        /// GetTranslate; the values are inserted through ToString as they are. So a double follows
        /// the current culture's number format, for example a decimal comma under a Russian
        /// culture. A null value throws NullReferenceException.
        /// </summary>
        public string GetStringOf5Elem(string firstPart, string secondPart, string thirdPart, object firstValue, object secondValue)
        {
            // Example: ("Расход пара должен находиться в пределах от ", " до ", " т/ч.", 2, 8)
            // with Translate true gives "Steam flow shold be in range from " + "2" + " to " + "8"
            // + " t/h.". With Translate false it gives the same joining of the Russian key texts,
            // because each Russian key maps to itself.
            return GetTranslate(firstPart) +
                            firstValue.ToString() +
                            GetTranslate(secondPart) +
                            secondValue.ToString() +
                            GetTranslate(thirdPart);
        }
    }
}
