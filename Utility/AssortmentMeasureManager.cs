/*
 * Defines fixed option lists for units, purposes and materials, each a manager subclass whose
 * constructor fills the inherited list with Assortment objects carrying a Guid, and whose
 * defaultGuid string names the entry GetDefault returns. Unit managers also map values between a
 * chosen unit and the SI unit by comparing the passed Guid against the same literals used at
 * construction, returning 0 for any Guid they do not match. Several constructors take a flag that
 * changes which entries exist and in what order, so index-based calls depend on how the manager
 * was built. Unit display names pass through the language switcher's Translate with the field name
 * as key, while material names come from KitConstant.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Utility
{
    /// <summary>
    /// In each subclass shown, the two conversions for a listed Guid use reciprocal factors, so one
    /// undoes the other.
    /// </summary>
    public abstract class AssortmentMeasureManager : AssortmentManager
    {
        public abstract double ConvertToSI(double V, Guid guid);
        public abstract double ConvertFromSiTo(double V, Guid guid);
        /// <summary>
        /// Resolves the list position to its Assortment and converts by that Guid; an index outside
        /// the list makes ArrayList throw ArgumentOutOfRangeException, and which unit a position
        /// means depends on the subclass's constructor arguments.
        /// </summary>
        public double ConvertToSI(double V, int index)
        {
            Assortment a = GetAssortment(index);
            return ConvertToSI(V, a.guid);
        }
    }

    /// <summary>
    /// Purpose list with no conversions, so it derives directly from AssortmentManager; names are
    /// stored untranslated, so GetGuidByName and GetIndexByName must be given these exact strings.
    /// </summary>
    public class AimManager : AssortmentManager
    {
        public AimManager()
        {
            this.m_fieldName = "aim";
            Assortment A1 = new Assortment("Теплоснабжение", new Guid("6D61CD2B-C08A-4A1D-821C-34E7A0F5ECFA"));
            Add(A1);
            Assortment A2 = new Assortment("Холодоснабжение", new Guid("90762729-45D7-4821-A3CD-96730E14B657"));
            Add(A2);
            Assortment A3 = new Assortment("Технология", new Guid("1F80AF87-6C99-4310-A2E7-0BFEABCC1819"));
            Add(A3);
        }

        /// <summary>
        /// Equal to the first entry's Guid, so GetDefault and the index-0 fallback of
        /// GetIndexByGuid point at the same item.
        /// </summary>
        public override string defaultGuid
        {
            get
            {
                return "6D61CD2B-C08A-4A1D-821C-34E7A0F5ECFA";
            }
        }
    }

    /// <summary>
    /// Power units converted to watts, as the factors show: kW times 1000, MW times 10^6.
    /// </summary>
    public class QMeasureManager : AssortmentMeasureManager
    {
        public QMeasureManager()
        {
            this.m_fieldName = "QMeasure";
            // Each display name is Translate(fieldName, text), so the stored names, and therefore
            // name lookups, follow the switcher's language.
            Assortment A1 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "кВт"), new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc"));
            Assortment A2 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "МВт"), new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a"));
            Assortment A3 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "ккал/ч"), new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC"));
            Assortment A4 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "Гкал/ч"), new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"));
            Add(A1);
            Add(A2);
            Add(A3);
            Add(A4);
        }

        public override string defaultGuid
        {
            get
            {
                // Гкал/ч, the fourth entry at index 3.
                return "648c0045-b97f-4a06-87ca-9af85e4aba07";
            }
        }
        #region IConvertMeasure Members

        /// <summary>
        /// Chooses a factor by Guid; an unlisted Guid falls through every branch and returns 0,
        /// which a caller cannot tell apart from a real zero value.
        /// </summary>
        public override double ConvertToSI(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc")) // кВт
            {
                SI = V * 1000;
            }
            else if (guid == new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a")) // МВт
            {
                SI = V * 1000000;
            }
            else if (guid == new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC")) // ккал/ч
            {
                // Dividing by 0.86 multiplies by about 1.163: 86 ккал/ч gives 100.
                SI = V / 0.86;
            }
            else if (guid == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07")) // Гкал/ч
            {
                // 1 Гкал/ч gives 10^9 / 860 ≈ 1 162 790.7, the same scale as ккал/ч divided by
                // 0.86, times 10^6.
                SI = V * Math.Pow(10, 9) / 860;
            }
            return SI;

        }

        /// <summary>
        /// Applies the reciprocal factor of the matching ConvertToSI branch; unmatched Guids also
        /// give 0.
        /// </summary>
        public override double ConvertFromSiTo(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc")) // кВт
            {
                SI = V / 1000;
            }
            else if (guid == new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a")) // МВт
            {
                SI = V / 1000000;
            }
            else if (guid == new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC")) // ккал/ч
            {
                SI = V * 0.86;
            }
            else if (guid == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07")) // Гкал/ч
            {
                // Divides before multiplying: 1 162 790.7 / 10^9 * 860 gives back about 1 Гкал/ч.
                SI = V / Math.Pow(10, 9) * 860;
            }
            return SI;
        }
        #endregion

    }

    /// <summary>
    /// Flow units with kg/s as the SI unit, since the кг/с branches pass V unchanged. With status 0
    /// the third entry is кг/ч; any other value makes it м3/ч, a volume unit.
    /// </summary>
    public class GMeasureManager : AssortmentMeasureManager
    {
        public GMeasureManager(int status = 0)
        {
            this.m_fieldName = "GMeasure";
            Assortment A1 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "кг/с"), new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38"));
            Assortment A2 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "т/ч"), new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"));
            Assortment A3;
            if (status == 0)
            {
                A3 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "кг/ч"), new Guid("481A6BDE-DC30-4B49-964C-59A89DC219C4"));
            }
            else
            {
                // This Guid matches no branch of ConvertToSI or ConvertFromSiTo, so both return 0
                // for it; volume flow goes through ConvertFromM3hToSI and ConvertFromSiToM3h,
                // which take a density.
                A3 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "м3/ч"), new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"));
            }
            Add(A1);
            Add(A2);
            Add(A3);
        }
        #region IConvertMeasure Members

        public override double ConvertToSI(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38")) // кг/с
            {
                SI = V;
            }
            else if (guid == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd")) // т/ч
            {
                // Tonnes per hour to kg/s is 1000 kg over 3600 s, so 36 т/ч gives 10.
                SI = V / 3.6;
            }
            else if (guid == new Guid("481A6BDE-DC30-4B49-964C-59A89DC219C4")) // кг/ч
            {
                SI = V / 3600;
            }
            return SI;
        }

        /// <summary>
        /// Конвертация расхода из м3/ч в кг/с
        /// </summary>
        /// <param name="V"></param>
        /// <param name="Ro"></param>
        /// <returns></returns>
        public double ConvertFromM3hToSI(double V, double Ro)
        {
            // Multiplies volume by density to get mass per hour, then divides by 3600 written as
            // /1000/3.6; with Ro in kg/м3, 3.6 м3/ч at Ro 1000 gives 1 kg/s.
            return V * Ro / 1000 / 3.6;
        }

        /// <summary>
        /// Конвертация расхода из кг/с в м3/ч
        /// </summary>
        /// <param name="V"></param>
        /// <param name="Ro"></param>
        /// <returns></returns>
        public double ConvertFromSiToM3h(double V, double Ro)
        {
            // Reverses ConvertFromM3hToSI: 1 kg/s at Ro 1000 gives 3.6 м3/ч; Ro of 0 divides by
            // zero, which in double arithmetic yields infinity or NaN rather than an exception.
            return V * 3600 / Ro;
        }

        public override double ConvertFromSiTo(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38")) // кг/с
            {
                SI = V;
            }
            else if (guid == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd")) // т/ч
            {
                SI = V * 3.6;
            }
            else if (guid == new Guid("481A6BDE-DC30-4B49-964C-59A89DC219C4")) // кг/ч
            {
                SI = V * 3600;
            }
            return SI;
        }


        public override string defaultGuid
        {
            get
            {
                // т/ч sits at index 1 in both constructor modes.
                return "07db4c19-2b41-4ddf-bf95-a11fe7879abd";
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Pressure units converted to pascals, as кПа times 1000 shows. With status 0 four units are
    /// listed; any other value lists only м.вод.ст. and кПа in that order, so index 0 means
    /// м.вод.ст. there but кПа with status 0.
    /// </summary>
    public class RMeasureManager : AssortmentMeasureManager
    {
        public RMeasureManager(int status = 0)
        {
            m_fieldName = "RMeasure";
            if (status == 0)
            {
                Assortment A1 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "кПа"), new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec"));
                Assortment A2 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "м.вод.ст."), new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee"));
                Assortment A3 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "бар"), new Guid("1EE221C6-51ED-4352-BA21-7F5A8B7EEE5C"));
                Assortment A4 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "кгс/см2"), new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2"));
                Add(A1);
                Add(A2);
                Add(A3);
                Add(A4);
            }
            else
            {
                Assortment A2 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "м.вод.ст."), new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee"));
                Assortment A1 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "кПа"), new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec"));
                Add(A2);
                Add(A1);

            }
        }
        #region IConvertMeasure Members

        public override double ConvertToSI(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec")) // кПа
            {
                SI = V * 1000;
            }
            else if (guid == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee")) // м.вод.ст.
            {
                // Pascals per metre of water column: 2 м.вод.ст. gives 19 613.4.
                SI = V * 9806.7;
            }
            else if (guid == new Guid("1EE221C6-51ED-4352-BA21-7F5A8B7EEE5C")) // бар
            {
                SI = V * 98067;
            }
            else if (guid == new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2")) // кгс/см2
            {
                SI = V * 98067;
            }
            return SI;
        }

        /// <summary>
        /// Reciprocal of ConvertToSI per Guid: 19 613.4 Pa back to м.вод.ст. gives 2.
        /// </summary>
        public override double ConvertFromSiTo(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec")) // кПа
            {
                SI = V / 1000;
            }
            else if (guid == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee")) // м.вод.ст.
            {
                SI = V / 9806.7;
            }
            else if (guid == new Guid("1EE221C6-51ED-4352-BA21-7F5A8B7EEE5C")) // бар
            {
                SI = V / 98067;
            }
            else if (guid == new Guid("587C6B87-C5E6-488F-A69A-D8E84CAF7EB2")) // кгс/см2
            {
                SI = V / 98067;
            }
            return SI;
        }

        public override string defaultGuid
        {
            get
            {
                // м.вод.ст. exists in both constructor modes, so GetDefault finds it either way.
                return "2c54073f-2444-4f5b-b5eb-796185c7c2ee";
            }
        }

        #endregion
    }  
    
    /// <summary>
    /// The бар Guid here is written in lowercase, but Guid parsing ignores letter case, so it is
    /// the same value as the бар Guid in RMeasureManager.
    /// </summary>
    public class SPMeasureManager : AssortmentMeasureManager
    {
        public SPMeasureManager()
        {
            this.m_fieldName = "SPMeasure";
            Assortment A1 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "ата"), new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b"));
            Assortment A2 = new Assortment(m_languageSwitcher.Translate(m_fieldName, "бар"), new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c"));
            Add(A1);
            Add(A2);
        }
        #region IConvertMeasure Members

        public override double ConvertToSI(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b")) // ата
            {
                SI = V * 98067;
            }
            else if (guid == new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c")) // бар
            {
                // Dividing by 0.98 scales the ата factor: 1 бар gives 98067 / 0.98 ≈ 100 068.4.
                SI = V * 98067 / 0.98;
            }
            return SI;
        }

        public override double ConvertFromSiTo(double V, Guid guid)
        {
            double SI = 0;
            if (guid == new Guid("e3eff60f-e623-4595-bbaa-b84ef8e57b5b")) // ата
            {
                SI = V / 98067;
            }
            else if (guid == new Guid("1ee221c6-51ed-4352-ba21-7f5a8b7eee5c")) // бар
            {
                SI = V * 0.98 / 98067; 
            }
            return SI;
        }

        public override string defaultGuid
        {
            get
            {
                // бар, the second entry at index 1.
                return "1ee221c6-51ed-4352-ba21-7f5a8b7eee5c";
            }
        }

        #endregion
    }  
    
    /// <summary>
    /// Gasket entry carrying a temperature limit; its constructor runs Assortment's parameterless
    /// constructor first, then overwrites the protected fields directly.
    /// </summary>
    public class Wrapper : Assortment
    {
        private int m_MaxT;
        public Wrapper(string Name, int MaxT, Guid guid)
        {
            m_Name = Name;
            m_MaxT = MaxT;
            m_guid = guid;
        }
        /// <summary>
        /// Предельная температура прокладки
        /// </summary>
        public int MaxT { get { return m_MaxT; } }
    }

    public class WrapperManager : AssortmentManager
    {
        /// <summary>
        /// Filtered subset of m_list filled only by CreateHotList; it is empty until then, and
        /// GetNameFromHotList and HotListCount reflect the last such call.
        /// </summary>
        private ArrayList m_hotlist = new ArrayList();

        public WrapperManager()
        {
            this.m_fieldName = "GasketMaterialId";
            // Entries go straight into m_list in falling limit order: 200, 160, 140.
            m_list.Add(new Wrapper(KitConstant.VITON_200, 200, new Guid("7281e515-13ad-4566-a6e1-1481cda66c68")));
            m_list.Add(new Wrapper(KitConstant.EPDM_160, 160, new Guid("c4955a47-eb63-43d8-b2b1-acd2e4024053")));
            m_list.Add(new Wrapper(KitConstant.NITRIL_140, 140, new Guid("3826ACE5-1361-4755-A539-805F94FD74B5")));
        }
        /// <summary>
        /// Builds a new Wrapper on each read with the EPDM entry's name, limit and Guid, so match
        /// it against list items by guid, not by reference.
        /// </summary>
        public static Wrapper EPDM
        {
            get
            {
                return new Wrapper(KitConstant.EPDM_160, 160, new Guid("c4955a47-eb63-43d8-b2b1-acd2e4024053"));
            }
        }
        public Wrapper GetWrapper(Guid guid)
        {
            return GetAssortment(guid) as Wrapper;
        }
        /// <summary>
        /// The as cast gives null for an item that is not a Wrapper, whereas GetWrapper(int) casts
        /// directly and would throw InvalidCastException; an out-of-range index throws in both.
        /// </summary>
        public Wrapper this[int index]
        {
            get
            {
                return m_list[index] as Wrapper;
            }
        }
        public Wrapper GetWrapper(int index)
        {
            return (Wrapper)m_list[index];
        }
        /// <summary>
        /// Заполняет внутренний массив допустимыми значениями прокладок
        /// для работы при температуре, большей или равной MaxT
        /// </summary>
        /// <param name="MaxT">температура</param>
        public void CreateHotList(int MaxT)
        {
            // Clearing first makes each call replace the previous selection instead of extending
            // it.
            m_hotlist.Clear();

            // Keeps gaskets whose limit is at least the argument, in list order: 150 keeps the 200
            // and 160 entries and drops 140, while anything above 200 leaves the hot list empty.
            IEnumerable<object> o = m_list.ToArray().Where(w => (w as Wrapper).MaxT >= MaxT);
            m_hotlist.AddRange(o.ToArray());
        }
        /// <summary>
        /// Возвращает наименование прокладки по порядковому номеру 
        /// из массива высокотемпературных прокладок
        /// </summary>
        /// <param name="index">порядковый номер</param>
        /// <returns>наименование</returns>
        public string GetNameFromHotList(int index)
        {
            // The index refers to the hot list, not m_list: after CreateHotList(150), index 1 is
            // the 160 entry.
            return m_hotlist[index].ToString();
        }
        /// <summary>
        /// Количество прокладок в высокотемпературном массиве 
        /// </summary>
        public int HotListCount { get { return m_hotlist.Count; } }

        public override string defaultGuid
        {
            get
            {
                return "c4955a47-eb63-43d8-b2b1-acd2e4024053";
            }
        }
    }

    /// <summary>
    /// Plate material whose thermal conductivity, in W/(m·K), is fixed at construction.
    /// </summary>
    public class Plane : Assortment
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name">Наименование материала</param>
        /// <param name="lambdaP">Коэффициент теплопроводности (Вт/мК)</param>
        public Plane(string name, double lambdaP, Guid guid)
        {
            m_Name = name;
            m_lambdaP = lambdaP;
            m_guid = guid;
        }
        private double m_lambdaP;
        /// <summary>
        /// Коэффициент теплопроводности (Вт/мК)
        /// </summary>
        public double LambdaP { get { return m_lambdaP; } }

    }
    public class PlaneManager : AssortmentManager
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public PlaneManager(bool isWeb = false)
        {
            m_fieldName = "PlateMaterialId";
            // Web mode keeps only AISI 316 and AISI 304, so AISI 304 sits at index 1 instead of 3
            // and index-based calls differ between modes, while the Guids stay the same.
            if (!isWeb)
            {
                m_list.Add(new Plane(KitConstant.AISI_316, 15, new Guid("1ACF494E-5860-452D-9779-3D2D4CD31C1B")));
                m_list.Add(new Plane(KitConstant.SMO_254, 16, new Guid("5AED6217-6632-45F7-ADC3-222EBADD9072")));
                m_list.Add(new Plane(KitConstant.Titan, 18, new Guid("D324A427-7485-44AD-BCCC-0435259A41C3")));
                m_list.Add(new Plane(KitConstant.AISI_304, 15, new Guid("82D59718-9612-4E2E-99E4-A6F41C047913")));
            }
            else
            {
                m_list.Add(new Plane(KitConstant.AISI_316, 15, new Guid("1ACF494E-5860-452D-9779-3D2D4CD31C1B")));
                m_list.Add(new Plane(KitConstant.AISI_304, 15, new Guid("82D59718-9612-4E2E-99E4-A6F41C047913")));
            }
        }
        /// <summary>
        /// Наименование и теплопроводность для пластины по умолчанию (Вт/мК)
        /// Для расчета термического сопротвиления
        /// </summary>
        public static Plane AISI_316
        {
            get
            {
                // Returns a new instance per read, matching the list's first entry by name,
                // conductivity and Guid.
                return new Plane(KitConstant.AISI_316, 15, new Guid("1ACF494E-5860-452D-9779-3D2D4CD31C1B"));
            }
        }
        /// <summary>
        /// Предоставляет способ доступа к объекту массива по порядковому номеру.
        /// </summary>
        /// <param name="index">порядковый номер</param>
        public Plane this[int index]
        {
            get
            {
                return m_list[index] as Plane;
            }
        }
        public Plane GetPlane(int index)
        {
            return (Plane)m_list[index];
        }
        public Plane GetPlane(Guid guid)
        {
            return GetAssortment(guid) as Plane;
        }
        /// <summary>
        /// Goes through the as indexer, so an item that is not a Plane gives null and this line
        /// throws NullReferenceException.
        /// </summary>
        public double GetLambdaP(int index)
        {
            return this[index].LambdaP;
        }
        /// <summary>
        /// Guid для материала пластины по умолчанию
        /// </summary>
        public override string defaultGuid
        {
            get
            {
                // AISI 316, first in both constructor modes.
                return "1ACF494E-5860-452D-9779-3D2D4CD31C1B";
            }
        }
    }
    
    public class FlangeAssortment : AssortmentManager
    {
        public FlangeAssortment()
        {
            this.m_fieldName = "FlangeAssortment";
            // black returns defaultGuid, so the black entry is both index 0 and the default.
            m_list.Add(new Assortment(m_languageSwitcher.Translate("FlangeAssortment", "Черные"), new Guid(black)));
            // When KitConstant.external is set only the black entry exists, and stainlessFlange
            // then asks for index 1 of a one-item list, which ArrayList rejects with
            // ArgumentOutOfRangeException.
            if (!KitConstant.external)
            {
                m_list.Add(new Assortment(m_languageSwitcher.Translate("FlangeAssortment", "Нержавеющие"), new Guid(stainless)));
            }
        }
        public string black
        {
            get
            {
                return this.defaultGuid;
            }
        }
        public string stainless
        {
            get
            {
                return "75BA9806-272A-4A62-8F39-BA270116888B";
            }
        }

        public override string defaultGuid
        {
            get
            {
                return "4DFC02D7-1750-4BCF-BC25-5A3CD589AA1A";
            }
        }
        /// <summary>
        /// Reads by position, not by Guid, so it relies on the constructor's order.
        /// </summary>
        public Assortment blackFlange
        {
            get
            {
                return GetAssortment(0);
            }
        }
        public Assortment stainlessFlange
        {
            get
            {
                return GetAssortment(1);
            }
        }

    }

    public class PlugAssortment : AssortmentManager
    {
        public PlugAssortment()
        {
            this.m_fieldName = "PlugAssortment";
            // The name is stored untranslated, and this single entry is also the default, since
            // defaultGuid returns stainless.
            m_list.Add(new Assortment("Нержавеющие", new Guid(stainless)));
        }
        protected string stainless
        {
            get
            {
                return "B5068B97-1B3D-450B-8EA5-FFB99DD674C1";
            }
        }

        public override string defaultGuid
        {
            get
            {
                return stainless;
            }
        }
    }
}
