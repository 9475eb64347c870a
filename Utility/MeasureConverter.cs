/*
 * Converts heat-flow, flow-rate and pressure values between units, and maps unit guids to enum
 * members, to localized captions and to combo box indices and back. For a value conversion, a guid
 * is first turned into an enum member by a CastGuidTo method and then passed to the static Convert
 * method for that quantity. For the UI, a guid is turned into a caption through a new measure
 * manager and matched against combo box item text. Caption-to-guid methods compare text with
 * translations from the one shared language switcher. Each lookup has a fixed fallback when
 * nothing matches.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace Utility
{
    public class MeasureConverter
    {
        /// <summary>
        /// The only instance state. It is used just by the caption-to-guid methods, which is why
        /// those methods are instance methods.
        /// </summary>
        protected LanguageSwitcher.LangSwitcher m_languageSwitcher = new LanguageSwitcher.LangSwitcher(2);


        #region Конвертация тепловых потоков

        /// <summary>
        /// Тепловой поток
        /// </summary>
        /// <param name="Q"></param>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public static double ConvertQ(double Q, QMeasure From, QMeasure To)
        {
            double QW;
            // The first stage brings the value to watts, and the second stage takes it from watts
            // to the target unit. Any member other than Gcal, kkal or kWat, Mwat included, is
            // scaled by one million. Example: 1 Gcal gives 1e9 / 860 ≈ 1,162,790.7 W.
            if (From == QMeasure.Gcal)
                QW = Q * Math.Pow(10, 9) / 860;
            else if (From == QMeasure.kkal)
                QW = Q / 0.86;
            else if (From == QMeasure.kWat)
                QW = Q * 1000;
            else
                QW = Q * 1000000;

            // Continuing the example with To = kWat: 1,162,790.7 / 1000 ≈ 1162.79. When From
            // equals To the two stages cancel, apart from floating-point rounding.
            if (To == QMeasure.Gcal)
                QW = QW * 860 / Math.Pow(10, 9);
            else if (To == QMeasure.kkal)
                QW = QW * 0.86;
            else if (To == QMeasure.kWat)
                QW = QW / 1000;
            else
                QW = QW / 1000000;

            return QW;
        }
        /// <summary>
        /// Тепловой поток
        /// </summary>
        /// <param name="Q"></param>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public static double ConvertQ(double Q, Guid From, Guid To)
        {
            // Unknown guids become Gcal, so an unknown From is read as Gcal and the value is
            // converted from there.
            QMeasure f = CastGuidToQMeasure(From);
            QMeasure t = CastGuidToQMeasure(To);
            return ConvertQ(Q, f, t);
        }

        #endregion Конвертация тепловых потоков

        #region Конвертация расходов
        /// <summary>
        /// Конвертации расхода
        /// </summary>
        /// <param name="G"></param>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public static double ConvertG(double G, GMeasure From, GMeasure To)
        {
            // Only t/h is converted; every other unit, kg/h and m3/h included, is treated as kg/s.
            double GW;
            // Example: 36 t/h / 3.6 = 10 kg/s. That result is then multiplied back by 3.6 only if
            // the target is also T.
            if (From == GMeasure.T)
                GW = G / 3.6;
            else
                GW = G;

            if (To == GMeasure.T)
                GW = GW * 3.6;
            return GW;
        }
        /// <summary>
        /// Конвертация расхода из кг/с и в м3/ч
        /// </summary>
        /// <param name="G">Входное значение</param>
        /// <param name="Ro">Плотность при T</param>
        /// <param name="From"></param>
        /// <returns>кг/с</returns>
        public static double ConvertG(double G, GMeasure From, double Ro)
        {
            double RetVal;
            // With G = 1 and Ro = 1000: the kg branch gives 1 * 3.6 / 1000 * 1000 = 3.6, and any
            // other unit gives 1 / 1000 * 1000 = 1. A zero Ro gives infinity or NaN rather than an
            // exception, because this is double arithmetic.
            if (From == GMeasure.kg)
                RetVal = G * 3.6 / Ro * 1000;
            else
                RetVal = G / Ro * 1000;
            return RetVal;
        }
        #endregion

        #region Конвертация давлений
        /// <summary>
        /// Давление
        /// </summary>
        /// <param name="R"></param>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public static double ConvertR(double R, RMeasure From, RMeasure To)
        {
            // Goes through Pa; any unit not matched, bar included, is treated as 98067 Pa. 10 m
            // water column equals 98,067 Pa and so 1 bar.
            double RW;
            // Example: 200 kPa gives 200,000 Pa, and with To = WaterColumn that becomes 200,000 /
            // 98067 * 10 ≈ 20.39.
            if (From == RMeasure.kPa)
                RW = R * 1000;
            else if (From == RMeasure.WaterColumn)
                RW = R * 98067 / 10;
            else
                RW = R * 98067;

            if (To == RMeasure.kPa)
                RW /= 1000;
            else if (To == RMeasure.WaterColumn)
                RW = RW / 98067 * 10;
            else
                RW /= 98067;

            return RW;
        }
        /// <summary>
        /// Давление
        /// </summary>
        /// <param name="R"></param>
        /// <param name="From"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        public double ConvertR(double R, Guid From, Guid To)
        {
            // Both the bar guid and the kgf/cm2 guid become RMeasure.bar, so converting between
            // those two guids returns R unchanged up to rounding. An unknown guid is read as kPa.
            RMeasure f = CastGuidToRMeasure(From);
            RMeasure t = CastGuidToRMeasure(To);
            return ConvertR(R, f, t);
        }
        #region Методы-расширения
        /// <summary>
        /// Unknown guids return Gcal, matching the QMeasureManager default.
        /// </summary>
        public static QMeasure CastGuidToQMeasure(Guid measureGuid)
        {
            QMeasure q = QMeasure.Gcal;
            // Guid equality compares values, so upper or lower case in these literal strings makes
            // no difference to the match.
            if (measureGuid == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"))
            {
                q = QMeasure.Gcal;
            }
            else if (measureGuid == new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a"))
            {
                q = QMeasure.Mwat;
            }
            else if (measureGuid == new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc"))
            {
                q = QMeasure.kWat;
            }
            else if (measureGuid == new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC"))
            {
                q = QMeasure.kkal;
            }
            return q;
        }
        /// <summary>
        /// Builds a new manager per call so the returned caption is in the current translation; an
        /// unknown guid gives an empty string.
        /// </summary>
        public static string CastGuidToQMeasureString(Guid measureGuid)
        {
            // Every known guid is looked up with GetAssortment and its name read directly, so a
            // manager with no entry for one of these guids would throw here instead of returning
            // empty.
            QMeasureManager man = new QMeasureManager();
            Guid Gkal = new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07");
            Guid Mwat = new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a");
            Guid Kwat = new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc");
            Guid Kkal = new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC");
            if (measureGuid == Gkal)
            {
                return man.GetAssortment(Gkal).name;
            }
            if (measureGuid == Mwat)
            {
                return man.GetAssortment(Mwat).name;
            }
            if (measureGuid == Kwat)
            {
                return man.GetAssortment(Kwat).name;
            }
            if (measureGuid == Kkal)
            {
                return man.GetAssortment(Kkal).name;
            }
            return String.Empty;
        }
        /// <summary>
        /// Any caption not matched, an unknown one included, maps to Gcal/h.
        /// </summary>
        public Guid CastQMeasureStringToGuid(string qMeasure)
        {
            string caption = "QMeasure";
            Guid Gkal = new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07");

            // Each branch asks the switcher, at call time, to translate a Russian caption under
            // the "QMeasure" key. The string comparison is exact and case-sensitive, so text that
            // differs only by spacing or case falls through to Gcal.
            if( qMeasure == m_languageSwitcher.Translate(caption, "кВт"))  
            {
                return new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc");
            }
            if (qMeasure == m_languageSwitcher.Translate(caption, "МВт"))
            {
                return new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a");
            }
            if (qMeasure == m_languageSwitcher.Translate(caption, "ккал/ч"))
            {
                return new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC");
            }
            else
            {
                return Gkal;
            }
        }
        /// <summary>
        /// Returns 3 when nothing matches, which is out of range for a combo box with fewer than
        /// four items.
        /// </summary>
        public int GetQIndexByGuid(ComboBox cBox, Guid tGuid)
        {
            int returnIndex = 3;
            // The caption for tGuid is rebuilt on every pass, with a new manager each time. A
            // match needs an item whose ToString equals that caption exactly. An unknown guid
            // yields an empty caption, which matches only an empty item.
            for (int i = 0; i < cBox.Items.Count; i++)
            {   
                if (CastGuidToQMeasureString(tGuid) == cBox.Items[i].ToString())
                {
                    return i;
                }
            }
            return returnIndex;
        }
        
        /// <summary>
        /// Only t/h and kg/s are recognised; kg/h, m3/h and unknown guids all return T.
        /// </summary>
        public static GMeasure CastGuidToGMeasure(Guid measureGuid)
        {
            GMeasure G = GMeasure.T;
            // The kg/h and m3/h guids from CastGuidToGMeasureString fall through to the T default.
            // ConvertG would therefore treat such values as t/h, not as kg/s.
            if (measureGuid == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                G = GMeasure.T;
            }
            else if (measureGuid == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38"))
            {
                G = GMeasure.kg;
            }
            return G;
        }
        public static string CastGuidToGMeasureString(Guid measureGuid)
        {
            // The manager is built with status 0, which has no m3/h entry, so for that guid
            // GetAssortment returns null and an empty string is returned.
            GMeasureManager man = new GMeasureManager();
            Guid T = new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd");
            Guid kg_s = new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38");
            Guid kg_h = new Guid("481A6BDE-DC30-4B49-964C-59A89DC219C4");
            Guid m3_h = new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4");
            // The T, kg_s and kg_h branches read .name without a null check, unlike the m3/h
            // branch below.
            if (measureGuid == T)
            {
                return man.GetAssortment(T).name;
            }
            if (measureGuid == kg_s)
            {
                return man.GetAssortment(kg_s).name;
            }
            if (measureGuid == kg_h)
            {
                return man.GetAssortment(kg_h).name;
            }
            if (measureGuid == m3_h)
            {
                var m3Assortment = man.GetAssortment(m3_h);
                return m3Assortment != null ? m3Assortment.name : String.Empty;
            }
            return String.Empty;
        }
        /// <summary>
        /// Any caption not matched, an unknown one included, maps to m3/h.
        /// </summary>
        public Guid CastGMeasureStringToGuid(string gMeasure)
        {
            string caption = "GMeasure";
            Guid m3_h = new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4");

            // The keys are the Russian captions under "GMeasure". No m3/h caption is tested,
            // because m3/h is the result for every caption that fails these three checks.
            if (gMeasure == m_languageSwitcher.Translate(caption, "кг/с"))
            {
                return new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38");
            }
            if (gMeasure == m_languageSwitcher.Translate(caption, "т/ч"))
            {
                return new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd");
            }
            if (gMeasure == m_languageSwitcher.Translate(caption, "кг/ч"))
            {
                return new Guid("481A6BDE-DC30-4B49-964C-59A89DC219C4");
            }
            else
            {
                return m3_h;
            }
        }
        /// <summary>
        /// Same search as GetQIndexByGuid, but over flow captions, again falling back to index 3
        /// when no item matches.
        /// </summary>
        public int GetGIndexByGuid(ComboBox cBox, Guid tGuid)
        {
            int returnIndex = 3;
            for (int i = 0; i < cBox.Items.Count; i++)
            {   
                if (CastGuidToGMeasureString(tGuid) == cBox.Items[i].ToString())
                {
                    return i;
                }
            }
            return returnIndex;
        }
        
        /// <summary>
        /// kgf/cm2 takes the bar member, whose factor ConvertR shares with it; unknown guids fall back to kPa.
        /// </summary>
        public static RMeasure CastGuidToRMeasure(Guid measureGuid)
        {
            RMeasure r = RMeasure.kPa;
            // The order of checks only matters for readability: the guids are distinct, so at most
            // one branch can match.
            if (measureGuid == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec"))
            {
                r = RMeasure.kPa;
            }
            else if (measureGuid == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee"))
            {
                r = RMeasure.WaterColumn;
            }
            else if (measureGuid == new Guid("1EE221C6-51ED-4352-BA21-7F5A8B7EEE5C") || measureGuid == new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2"))
            {
                // The two guids keep distinct captions in CastGuidToRMeasureString, but for
                // conversion they share the bar factor of 98067 Pa.
                r = RMeasure.bar;
            }
            return r;
        }
        public static string CastGuidToRMeasureString(Guid measureGuid)
        {
            // The same lookup pattern as the heat and flow versions, over four pressure guids. The
            // bar and kgf/cm2 guids are told apart here, even though CastGuidToRMeasure merges
            // them.
            RMeasureManager man = new RMeasureManager();
            Guid kPa = new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");
            Guid WaterColumn = new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee");
            Guid bar = new Guid("1EE221C6-51ED-4352-BA21-7F5A8B7EEE5C");
            Guid kgc = new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2");
            if (measureGuid == kPa)
            {
                return man.GetAssortment(kPa).name;
            }
            if (measureGuid == WaterColumn)
            {
                return man.GetAssortment(WaterColumn).name;
            }
            if (measureGuid == bar)
            {
                return man.GetAssortment(bar).name;
            }
            if (measureGuid == kgc)
            {
                return man.GetAssortment(kgc).name;
            }
            return String.Empty;
        }
        /// <summary>
        /// Any caption not matched, an unknown one included, maps to kgf/cm2.
        /// </summary>
        public Guid CastRMeasureStringToGuid(string rMeasure)
        {
            string caption = "RMeasure";
            Guid kgc = new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2");

            // Round trip: the bar guid's caption comes back as the bar guid, and kgf/cm2 comes
            // back through the default branch. Any caption the switcher does not produce for these
            // keys also comes back as kgf/cm2.
            if (rMeasure == m_languageSwitcher.Translate(caption, "кПа"))
            {
                return new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec");
            }
            if (rMeasure == m_languageSwitcher.Translate(caption, "м.вод.ст."))
            {
                return new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee");
            }
            if (rMeasure == m_languageSwitcher.Translate(caption, "бар"))
            {
                return new Guid("1EE221C6-51ED-4352-BA21-7F5A8B7EEE5C");
            }
            else
            {
                return kgc;
            }
        }
        /// <summary>
        /// Same search as the other index methods; with no match it returns 3 regardless of the
        /// item count.
        /// </summary>
        public int GetRIndexByGuid(ComboBox cBox, Guid tGuid)
        {
            int returnIndex = 3;
            for (int i = 0; i < cBox.Items.Count; i++)
            {
                if (CastGuidToRMeasureString(tGuid) == cBox.Items[i].ToString())
                {
                    return i;
                }
            }
            return returnIndex;
        }
        
        /// <summary>
        /// Unknown guids return ata.
        /// </summary>
        public static SPMeasure CastGuidToSPMeasure(Guid measureGuid)
        {
            SPMeasure r = SPMeasure.ata;
            // This bar guid equals the pressure bar guid used in CastGuidToRMeasure, because Guid
            // comparison ignores letter case. One guid can therefore serve both pressure and
            // saturation-pressure selections.
            if (measureGuid == new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b"))
            {
                r = SPMeasure.ata;
            }
            else if (measureGuid == new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c"))
            {
                r = SPMeasure.bar;
            }
            return r;
        }
        public static string CastGuidToSPMeasureString(Guid measureGuid)
        {
            // Only two guids have captions here; any other guid, including the pressure-only ones,
            // returns an empty string.
            SPMeasureManager man = new SPMeasureManager();
            Guid ata = new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b");
            Guid bar = new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c");
            if (measureGuid == ata)
            {
                return man.GetAssortment(ata).name;
            }
            if (measureGuid == bar)
            {
                return man.GetAssortment(bar).name;
            }
            return String.Empty;
        }
        /// <summary>
        /// Anything other than the translated bar caption maps to ata.
        /// </summary>
        public Guid CastSPMeasureStringToGuid(string spMeasure)
        {
            string caption = "SPMeasure";
            Guid ata = new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b");
            // Only the bar caption under the "SPMeasure" key is checked. Every other string, empty
            // included, returns the ata guid.
            if (spMeasure == m_languageSwitcher.Translate(caption, "бар"))
            {
                return new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c");
            }
            return ata;
        }
        public int GetSPIndexByGuid(ComboBox cBox, Guid tGuid)
        {
            // Unlike the other three index methods, which fall back to 3, this one falls back to
            // 0, the first item. An empty combo box still gets 0.
            int returnIndex = 0;
            for (int i = 0; i < cBox.Items.Count; i++)
            {
                if (CastGuidToSPMeasureString(tGuid) == cBox.Items[i].ToString())
                {
                    return i;
                }
            }
            return returnIndex;
        }
   #endregion Методы-расширения
        #endregion Конвертация давлений
    }
}
