/*
 * Builds fixed, ordered lists of product names and exposes each entry through a named property
 * bound to its position. The abstract PTO_Name keeps the list, a prefix and a LangSwitcher. Each
 * derived constructor sets the prefix and appends its names once. StandartName and BigSizeName
 * choose between two name sets by the switcher's isSolvotro flag. GetList, GetItem and IsIn read
 * the list, and the named properties index it at hard-coded positions, so the order of the Add
 * calls binds constructor and properties together.
 */
#region  using
using System;
using System.Collections.Generic;
using LanguageSwitcher;
#endregion

namespace Utility
{
    /// <summary>
    /// Base for the name lists: derived constructors fill m_list and set m_Prefix, and the base
    /// itself only reads them.
    /// </summary>
    public abstract class PTO_Name
    {
        /// <summary>
        /// Filled once by the derived constructor; positions are fixed because the named properties
        /// read by index.
        /// </summary>
        protected List<string> m_list = new List<string>();

        public List<string> GetList()
        {
            // Returns a copy, so callers adding to or removing from it cannot change this
            // instance's list.
            return new List<string>(m_list);
        }

        public string GetItem(int index) 
        { 
            // A position outside 0..Count-1 throws ArgumentOutOfRangeException.
            return m_list[index]; 
        }

        public bool IsIn(string Name) 
        { 
            // Exact, case-sensitive match through default string equality. The list is copied to
            // an array on each call. For StandartName, IsIn(Prefix + "-04") is true only when the
            // isSolvotro set was loaded.
            return System.Array.IndexOf(m_list.ToArray(), Name) >= 0; 
        }

        public string Prefix
        {
            // Read-only view of the prefix that the derived constructor set.
            get { return m_Prefix; }
        }

        /// <summary>
        /// Default used only until a derived constructor assigns its own prefix; every class in
        /// this file overwrites it.
        /// </summary>
        protected string m_Prefix = "Un";

        //Языковые переключатели
        protected LangSwitcher m_languageSwitcher = new LangSwitcher(1);
        
    }

    /// <summary>
    /// Стандартные названия
    /// </summary>
    public class StandartName : PTO_Name
    {
        /// <summary>
        /// Конструктор, задающий наименования
        /// </summary>
        public StandartName()
        {
            
            // The prefix comes from a shared constant, so both name sets below start with it.
            m_Prefix = KitConstant.Prefix_Company;
            
            // Выдаем название в зависимости от организации
            if (m_languageSwitcher.isSolvotro)
            {
                // isSolvotro set: 22 names, each the prefix plus a dash and a code, such as Prefix
                // + "-04". Their order must match the HH_ properties, indexes 0 to 21.
                m_list.Add(m_Prefix + "-04");     
                        
                m_list.Add(m_Prefix + "-08");

                m_list.Add(m_Prefix + "-07");

                m_list.Add(m_Prefix + "-14");

                m_list.Add(m_Prefix + "-20");

                m_list.Add(m_Prefix + "-19");

                m_list.Add(m_Prefix + "-21");

                m_list.Add(m_Prefix + "-22");

                m_list.Add(m_Prefix + "-47");

                m_list.Add(m_Prefix + "-41");

                m_list.Add(m_Prefix + "-42");

                m_list.Add(m_Prefix + "-62");

                m_list.Add(m_Prefix + "-63");

                m_list.Add(m_Prefix + "-31");

                m_list.Add(m_Prefix + "-44");

                m_list.Add(m_Prefix + "-36");

                m_list.Add(m_Prefix + "-64");

                m_list.Add(m_Prefix + "-16D");

                m_list.Add(m_Prefix + "-04F");

                m_list.Add(m_Prefix + "-04P");

                m_list.Add(m_Prefix + "-08F");

                m_list.Add(m_Prefix + "-08P");
            }
            else
            {

                // Other set: only 13 names, with no dash after the prefix, such as Prefix +
                // "032-008". The same HH_ properties read these positions, so HH_04 returns this
                // name.
                m_list.Add(m_Prefix + "032-008");

                m_list.Add(m_Prefix + "032-016");

                m_list.Add(m_Prefix + "050-014");

                m_list.Add(m_Prefix + "050-028");

                m_list.Add(m_Prefix + "050-040");

                m_list.Add(m_Prefix + "065-038");

                m_list.Add(m_Prefix + "100-042");

                m_list.Add(m_Prefix + "100-044");

                m_list.Add(m_Prefix + "100-094");

                m_list.Add(m_Prefix + "150-082");

                m_list.Add(m_Prefix + "150-084");

                m_list.Add(m_Prefix + "150-124");

                m_list.Add(m_Prefix + "150-126");
            }
        }

        /// <summary>
        /// Position 0 in either set: Prefix + "-04" or Prefix + "032-008".
        /// </summary>
        public string HH_04
        {
            get { return m_list[0]; }
        }

        public string HH_08
        {
            get { return m_list[1]; }
        }

        public string HH_07
        {
            get { return m_list[2]; }
        }

        public string HH_14
        {
            get { return m_list[3]; }
        }

        public string HH_20
        {
            get { return m_list[4]; }
        }

        public string HH_19
        {
            get { return m_list[5]; }
        }

        public string HH_21
        {
            get { return m_list[6]; }
        }

        /// <summary>
        /// Position 7: Prefix + "-22" or Prefix + "100-044".
        /// </summary>
        public string HH_22
        {
            get { return m_list[7]; }
        }

        public string HH_47
        {
            get { return m_list[8]; }
        }

        public string HH_41
        {
            get { return m_list[9]; }
        }

        public string HH_42
        {
            get { return m_list[10]; }
        }

        public string HH_62
        {
            get { return m_list[11]; }
        }

        public string HH_63
        {
            get { return m_list[12]; }
        }

        /// <summary>
        /// Index 13 is valid only when the isSolvotro set was loaded. With the 13-name set, this
        /// and every later HH_ property throws ArgumentOutOfRangeException.
        /// </summary>
        public string HH_31
        {
            get { return m_list[13]; }
        }

        public string HH_44
        {
            get { return m_list[14]; }
        }

        public string HH_36
        {
            get { return m_list[15]; }
        }

        public string HH_64
        {
            get { return m_list[16]; }
        }

        /// <summary>
        /// Index 17 holds Prefix + "-16D"; the property name carries no D.
        /// </summary>
        public string HH_16
        {
            get { return m_list[17]; }
        }

        public string HH_04F
        {
            get { return m_list[18]; }
        }

        public string HH_04P
        {
            get { return m_list[19]; }
        }

        public string HH_08F
        {
            get { return m_list[20]; }
        }

        /// <summary>
        /// Last position, 21. Appending a name after it leaves every property intact, while
        /// inserting one earlier shifts all later ones.
        /// </summary>
        public string HH_08P
        {
            get { return m_list[21]; }
        }
    }

    /// <summary>
    /// Стандартные названия
    /// </summary>
    public class BigSizeName : PTO_Name
    {
        /// <summary>
        /// Конструктор, задающий наименования
        /// </summary>
        public BigSizeName()
        {            
            // Same prefix source as StandartName.
            m_Prefix = KitConstant.Prefix_Company;
            
            // Выдаем название в зависимости от организации
            if (m_languageSwitcher.isSolvotro)
            {
                // isSolvotro set: 19 names, read at indexes 0 to 18 by the HH_ properties below.
                m_list.Add(m_Prefix + "-110");

                m_list.Add(m_Prefix + "-113");

                m_list.Add(m_Prefix + "-81");

                m_list.Add(m_Prefix + "-121");

                m_list.Add(m_Prefix + "-188");

                m_list.Add(m_Prefix + "-251");

                m_list.Add(m_Prefix + "-145");

                m_list.Add(m_Prefix + "-210");

                m_list.Add(m_Prefix + "-201");

                m_list.Add(m_Prefix + "-86");

                m_list.Add(m_Prefix + "-130");

                m_list.Add(m_Prefix + "-152");

                m_list.Add(m_Prefix + "-220");

                m_list.Add(m_Prefix + "-100");
                                
                m_list.Add(m_Prefix + "-43");

                m_list.Add(m_Prefix + "-65");

                m_list.Add(m_Prefix + "-43AD");

                m_list.Add(m_Prefix + "-100AD");

                m_list.Add(m_Prefix + "-87");
            }
            else
            {
                // The other set also has 19 names, so every HH_ property works with either set.
                // Entry 12 is Prefix + "220" with no dash, and the last entry is Prefix +
                // "150-174".
                m_list.Add(m_Prefix + "150-220");

                m_list.Add(m_Prefix + "250-226");

                m_list.Add(m_Prefix + "300-162");

                m_list.Add(m_Prefix + "300-242");

                m_list.Add(m_Prefix + "300-376");

                m_list.Add(m_Prefix + "300-502");

                m_list.Add(m_Prefix + "400-290");

                m_list.Add(m_Prefix + "400-420");

                m_list.Add(m_Prefix + "500-402");

                m_list.Add(m_Prefix + "150-172");

                m_list.Add(m_Prefix + "200-260");

                m_list.Add(m_Prefix + "200-304");

                m_list.Add(m_Prefix + "220");

                m_list.Add(m_Prefix + "200-200");

                m_list.Add(m_Prefix + "200-086");

                m_list.Add(m_Prefix + "200-130");

                m_list.Add(m_Prefix + "200-86AD");

                m_list.Add(m_Prefix + "200-200AD");

                m_list.Add(m_Prefix + "150-174");
            }
        }

        /// <summary>
        /// Index 0: Prefix + "-110" or Prefix + "150-220".
        /// </summary>
        public string HH_110
        {
            get { return m_list[0]; }
        }

        public string HH_113
        {
            get { return m_list[1]; }
        }

        public string HH_81
        {
            get { return m_list[2]; }
        }

        public string HH_121
        {
            get { return m_list[3]; }
        }

        public string HH_188
        {
            get { return m_list[4]; }
        }

        public string HH_251
        {
            get { return m_list[5]; }
        }

        public string HH_145
        {
            get { return m_list[6]; }
        }

        public string HH_210
        {
            get { return m_list[7]; }
        }

        public string HH_201
        {
            get { return m_list[8]; }
        }

        public string HH_86
        {
            get { return m_list[9]; }
        }

        public string HH_130
        {
            get { return m_list[10]; }
        }

        public string HH_152
        {
            get { return m_list[11]; }
        }

        /// <summary>
        /// Index 12: Prefix + "-220" or Prefix + "220".
        /// </summary>
        public string HH_220
        {
            get { return m_list[12]; }
        }

        public string HH_100
        {
            get { return m_list[13]; }
        }

        public string HH_43
        {
            get { return m_list[14]; }
        }

        public string HH_65
        {
            get { return m_list[15]; }
        }

        public string HH_43AD
        {
            get { return m_list[16]; }
        }

        public string HH_100AD
        {
            get { return m_list[17]; }
        }

        /// <summary>
        /// Index 18, the last entry in both sets.
        /// </summary>
        public string HH_87
        {
            get { return m_list[18]; }
        }                
    }

    /// <summary>
    /// Two names with the fixed prefix "XGM". The language switcher is created by the base but
    /// never consulted here.
    /// </summary>
    public class XGM_Names : PTO_Name
    {
        public XGM_Names()
        {
            m_Prefix = "XGM";

            m_list.Add(m_Prefix + "-032");

            m_list.Add(m_Prefix + "-050");
        }

        public string XGM_032
        {
            // Reads through GetItem, which gives the same result as indexing m_list directly.
            get { return GetItem(0); }
        }

        public string XGM_050
        {
            get { return GetItem(1); }
        }
    }

    public class XG_Names : PTO_Name
    {
        /// <summary>
        /// Конструктор, задающий наименования
        /// </summary>
        public XG_Names()
        {
            // Fixed prefix; XG_Names does not consult the language switcher.
            m_Prefix = "XG";

            m_list.Add(m_Prefix + "-10");

            m_list.Add(m_Prefix + "-31");

            // This literal is not built from m_Prefix, so Prefix stays "XG" while this entry
            // begins with "XGF". IsIn("XGF-025") still returns true.
            m_list.Add("XGF-025");
        }

        public string XG_10
        {
            get { return GetItem(0); }
        }

        public string XG_31
        {
            get { return GetItem(1); }
        }

        /// <summary>
        /// Index 2, the literal entry.
        /// </summary>
        public string XGF_025
        {
            get { return GetItem(2); }
        }
    }

    public class XB_Names : PTO_Name
    {
        /// <summary>
        /// Конструктор, задающий наименования
        /// </summary>
        public XB_Names()
        {
            // There is no dash between prefix and code, unlike the other classes, so entries read
            // "XB06L", "XB06H" and so on.
            m_Prefix = "XB";  
            
            // 18 entries in fixed order; the XB properties below read positions 0 to 17.
            m_list.Add(m_Prefix + "06L");
            
            m_list.Add(m_Prefix + "06H");
 
            m_list.Add(m_Prefix + "12L");

            m_list.Add(m_Prefix + "12M");

            m_list.Add(m_Prefix + "12H");
                        
            m_list.Add(m_Prefix + "37L");

            m_list.Add(m_Prefix + "37M");

            m_list.Add(m_Prefix + "37H");
 
            m_list.Add(m_Prefix + "51L");

            m_list.Add(m_Prefix + "52M");

            m_list.Add(m_Prefix + "59M");
 
            m_list.Add(m_Prefix + "61L");

            m_list.Add(m_Prefix + "61M");

            m_list.Add(m_Prefix + "61H");

            m_list.Add(m_Prefix + "70L");

            m_list.Add(m_Prefix + "70M");

            m_list.Add(m_Prefix + "70H");
 
            // The last entry, index 17, has a "-2" suffix, so XB12H2 returns "XB12H-2".
            m_list.Add(m_Prefix + "12H-2");
        }

        public string XB06L
        {
            get { return GetItem(0); }
        }

        public string XB06H
        {
            get { return GetItem(1); }
        }

        public string XB12L
        {
            get { return GetItem(2); }
        }

        public string XB12M
        {
            get { return GetItem(3); }
        }

        public string XB12H
        {
            get { return GetItem(4); }
        }

        public string XB37L
        {
            get { return GetItem(5); }
        }

        public string XB37M
        {
            get { return GetItem(6); }
        }

        public string XB37H
        {
            get { return GetItem(7); }
        }

        public string XB51L
        {
            get { return GetItem(8); }
        }

        public string XB52M
        {
            get { return GetItem(9); }
        }

        public string XB59M
        {
            get { return GetItem(10); }
        }

        public string XB61L
        {
            get { return GetItem(11); }
        }

        public string XB61M
        {
            get { return GetItem(12); }
        }

        public string XB61H
        {
            get { return GetItem(13); }
        }

        public string XB70L
        {
            get { return GetItem(14); }
        }

        public string XB70M
        {
            get { return GetItem(15); }
        }

        public string XB70H
        {
            get { return GetItem(16); }
        }

        public string XB12H2
        {
            get { return GetItem(17); }
        }        
    }        


}
