/*
 * Builds one flat list of 80 unprefixed codes in a fixed order and gives each a named property
 * that reads one position. Because m_Prefix is empty, every stored value is the bare code: HH_04
 * returns "04", where other classes here produce strings such as "SL23" or "SOLVOTRO-04". The
 * properties read fixed indices, so the Add order is the contract. Inserting or removing an entry
 * shifts every later index and changes what those properties return. The families (HH, SL,
 * Dorrevia, XB, XG) are split across separate stretches of the list, and one code is stored twice.
 */
namespace Utility
{
    public class CRM_Names : PTO_Name
    {
        public CRM_Names()
        {
            m_Prefix = string.Empty;
            // Indices 0–12, this line through "65", back HH_04 through HH_65 in the same order, so
            // HH_04 reads 0 and HH_65 reads 12.
            m_list.Add(m_Prefix + "04");
            m_list.Add(m_Prefix + "08");
            m_list.Add(m_Prefix + "07");
            m_list.Add(m_Prefix + "14");
            m_list.Add(m_Prefix + "20");
            m_list.Add(m_Prefix + "21");
            m_list.Add(m_Prefix + "22");
            m_list.Add(m_Prefix + "47");
            m_list.Add(m_Prefix + "41");
            m_list.Add(m_Prefix + "42");
            m_list.Add(m_Prefix + "62");
            m_list.Add(m_Prefix + "43");
            m_list.Add(m_Prefix + "65");
            // Indices 13–25, "81" through "113", are read by HH_81 through HH_113 in order.
            m_list.Add(m_Prefix + "81");
            m_list.Add(m_Prefix + "121");
            m_list.Add(m_Prefix + "188");
            m_list.Add(m_Prefix + "251");
            m_list.Add(m_Prefix + "145");
            m_list.Add(m_Prefix + "210");
            m_list.Add(m_Prefix + "201");
            m_list.Add(m_Prefix + "86");
            m_list.Add(m_Prefix + "130");
            m_list.Add(m_Prefix + "152");
            m_list.Add(m_Prefix + "100");
            m_list.Add(m_Prefix + "110");
            m_list.Add(m_Prefix + "113");
            // Indices 26–31 hold the SL codes with no prefix, so SL_23 here returns "23", whereas
            // TinkeredName's SL_23 returns "SL23".
            m_list.Add(m_Prefix + "23");
            m_list.Add(m_Prefix + "32");
            m_list.Add(m_Prefix + "34");
            m_list.Add(m_Prefix + "70");
            m_list.Add(m_Prefix + "140");
            m_list.Add(m_Prefix + "333");
            // Index 32. "020" is added again at index 44. Any lookup by value finds index 32
            // first, while Dorrevia_020 reads index 44.
            m_list.Add(m_Prefix + "020");
            // Indices 33–38 back Dorrevia_27, _52, _55, _95, _66 and _70. "055" comes before "095"
            // here, the reverse of NewDorreviaNameCollection, so positions cannot be copied
            // between the two classes.
            m_list.Add(m_Prefix + "027");
            m_list.Add(m_Prefix + "052");
            m_list.Add(m_Prefix + "055");
            m_list.Add(m_Prefix + "095");
            m_list.Add(m_Prefix + "066");
            m_list.Add(m_Prefix + "070");
            // Indices 39–42 are read by HH_19, HH_63, HH_43AD and HH_100AD. "43AD" and "100AD" are
            // stored apart from "43" at 11 and "100" at 23.
            m_list.Add(m_Prefix + "19");
            m_list.Add(m_Prefix + "63");
            m_list.Add(m_Prefix + "43AD");
            m_list.Add(m_Prefix + "100AD");
            // Indices 43–48 are read by Dorrevia_10 through Dorrevia_51H. Index 44 repeats "020".
            m_list.Add(m_Prefix + "010");
            m_list.Add(m_Prefix + "020");
            m_list.Add(m_Prefix + "030");
            m_list.Add(m_Prefix + "040");



            m_list.Add(m_Prefix + "051L");
            m_list.Add(m_Prefix + "051H");
            // Index 49 is read by HH_87, and index 50 ("059M") by Dorrevia_59.
            m_list.Add(m_Prefix + "87");
            m_list.Add(m_Prefix + "059M");
            // Indices 51 and 52 back XGM_032 and XGM_050.
            m_list.Add(m_Prefix + "032");
            m_list.Add(m_Prefix + "050");

            m_list.Add(m_Prefix + "10");

            // Index 54 holds "31A", which HH_31 returns, and index 55 holds "44A", which HH_44
            // returns. The bare "31" at 78 belongs to XG_31.
            m_list.Add(m_Prefix + "31A");

            m_list.Add(m_Prefix + "44A");

            m_list.Add(m_Prefix + "36");
            m_list.Add(m_Prefix + "64");

            // Indices 58–60 are read by Dorrevia_70L/M/H. Those differ from the XB70 codes at
            // 74–76 only by the leading zero.
            m_list.Add(m_Prefix + "070L");
            m_list.Add(m_Prefix + "070M");
            m_list.Add(m_Prefix + "070H");

            // Indices 61–77 are the XB codes, read in order by XB06L through XB52M.
            m_list.Add(m_Prefix + "06L");
            m_list.Add(m_Prefix + "06H");

            m_list.Add(m_Prefix + "12L");
            m_list.Add(m_Prefix + "12M");
            m_list.Add(m_Prefix + "12H");

            m_list.Add(m_Prefix + "37L");
            m_list.Add(m_Prefix + "37M");
            m_list.Add(m_Prefix + "37H");

            // Index 69 holds "51L", which XB051L returns, while "051L" at 47 goes to Dorrevia_51L.
            // Likewise index 70 holds "59M" for XB59, while "059M" at 50 goes to Dorrevia_59.
            m_list.Add(m_Prefix + "51L");
            m_list.Add(m_Prefix + "59M");
            m_list.Add(m_Prefix + "61L");
            m_list.Add(m_Prefix + "61M");
            m_list.Add(m_Prefix + "61H");

            m_list.Add(m_Prefix + "70L");
            m_list.Add(m_Prefix + "70M");
            m_list.Add(m_Prefix + "70H");

            m_list.Add(m_Prefix + "52M");

            // Indices 78 and 79 are the highest positions any property reads, so entries added
            // after this line leave every existing property unchanged.
            m_list.Add(m_Prefix + "31");
            m_list.Add(m_Prefix + "16");

        }

        /// <summary>
        /// The properties from here through XGM_050 read through GetItem and cover indices 51–53
        /// and 58–79. From HH_87 on, the properties index m_list directly. HH_16 takes index 79,
        /// the last entry.
        /// </summary>
        public string HH_16
        {
            get { return GetItem(79); }
        }

        public string XG_31
        {
            get { return GetItem(78); }
        }

        /// <summary>
        /// Returns "06L", not the prefixed "SOLVOTRO-06L" that DorreviaName.XB06L returns.
        /// </summary>
        public string XB06L
        {
            get { return GetItem(61); }
        }

        /// <summary>
        /// Index 62. DorreviaName stores 06H before 06L, so the two classes use different positions
        /// for this pair.
        /// </summary>
        public string XB06H
        {
            get { return GetItem(62); }
        }

        public string XB12L
        {
            get { return GetItem(63); }
        }

        public string XB12M
        {
            get { return GetItem(64); }
        }

        public string XB12H
        {
            get { return GetItem(65); }
        }

        public string XB37L
        {
            get { return GetItem(66); }
        }

        public string XB37M
        {
            get { return GetItem(67); }
        }

        public string XB37H
        {
            get { return GetItem(68); }
        }

        public string XB051L
        {
            get { return GetItem(69); }
        }

        public string XB59
        {
            get { return GetItem(70); }
        }


        public string XB61L
        {
            get { return GetItem(71); }
        }

        public string XB61M
        {
            get { return GetItem(72); }
        }

        public string XB61H
        {
            get { return GetItem(73); }
        }

        public string XB70L
        {
            get { return GetItem(74); }
        }

        public string XB70M
        {
            get { return GetItem(75); }
        }

        public string XB70H
        {
            get { return GetItem(76); }
        }

        public string XB52M
        {
            get { return GetItem(77); }
        }

        /// <summary>
        /// Returns "070L". The unsuffixed "070" at index 38 is returned by Dorrevia_70.
        /// </summary>
        public string Dorrevia_70L
        {
            get { return GetItem(58); }
        }

        public string Dorrevia_70M
        {
            get { return GetItem(59); }
        }

        public string Dorrevia_70H
        {
            get { return GetItem(60); }
        }

        /// <summary>
        /// Returns "10" from index 53, not the "010" that Dorrevia_10 returns from index 43.
        /// </summary>
        public string XG_10
        {
            get { return GetItem(53); }
        }

        public string XGM_032
        {
            get { return GetItem(51); }
        }

        public string XGM_050
        {
            get { return GetItem(52); }
        }

        
        public string HH_87
        {
            // Index 49 is "87", placed after the Dorrevia block, not with the other HH codes.
            get { return m_list[49]; }
        }

        public string Dorrevia_10
        {
            get { return m_list[43]; }
        }

        public string Dorrevia_020
        {
            get { return m_list[44]; }
        }

        public string Dorrevia_30
        {
            get { return m_list[45]; }
        }

        public string Dorrevia_40
        {
            get { return m_list[46]; }
        }

        public string Dorrevia_51L
        {
            get { return m_list[47]; }
        }

        public string Dorrevia_51H
        {
            get { return m_list[48]; }
        }

        public string Dorrevia_59
        {
            get { return m_list[50]; }
        }


        /// <summary>
        /// From here to the end, properties are grouped by family rather than by index. Before
        /// editing one, check the index it reads, not where it sits in the class.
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

        public string HH_21
        {
            get { return m_list[5]; }
        }

        public string HH_22
        {
            get { return m_list[6]; }
        }

        public string HH_47
        {
            get { return m_list[7]; }
        }

        public string HH_41
        {
            get { return m_list[8]; }
        }

        public string HH_42
        {
            get { return m_list[9]; }
        }

        public string HH_62
        {
            get { return m_list[10]; }
        }

        public string HH_43
        {
            get { return m_list[11]; }
        }

        public string HH_65
        {
            get { return m_list[12]; }
        }

        /// <summary>
        /// The HH codes are not contiguous. 19, 63, 31A, 44A, 36 and 64 sit at 39–41 and 54–57,
        /// after the Dorrevia and SL blocks.
        /// </summary>
        public string HH_19
        {
            get { return m_list[39]; }
        }

        public string HH_63
        {
            get { return m_list[40]; }
        }

        public string HH_43AD
        {
            get { return m_list[41]; }
        }

        public string HH_31
        {
            get { return m_list[54]; }
        }

        public string HH_44
        {
            get { return m_list[55]; }
        }

        public string HH_36
        {
            get { return m_list[56]; }
        }

        public string HH_64
        {
            get { return m_list[57]; }
        }

        public string HH_81
        {
            get { return m_list[13]; }
        }

        public string HH_121
        {
            get { return m_list[14]; }
        }

        public string HH_188
        {
            get { return m_list[15]; }
        }

        public string HH_251
        {
            get { return m_list[16]; }
        }

        public string HH_145
        {
            get { return m_list[17]; }
        }

        public string HH_210
        {
            get { return m_list[18]; }
        }

        public string HH_201
        {
            get { return m_list[19]; }
        }

        public string HH_86
        {
            get { return m_list[20]; }
        }

        public string HH_130
        {
            get { return m_list[21]; }
        }

        public string HH_152
        {
            get { return m_list[22]; }
        }

        public string HH_100
        {
            get { return m_list[23]; }
        }

        public string HH_110
        {
            get { return m_list[24]; }
        }

        public string HH_113
        {
            get { return m_list[25]; }
        }

        public string HH_100AD
        {
            get { return m_list[42]; }
        }

        public string SL_23
        {
            get { return m_list[26]; }
        }

        public string SL_32
        {
            get { return m_list[27]; }
        }

        public string SL_34
        {
            get { return m_list[28]; }
        }

        public string SL_70
        {
            get { return m_list[29]; }
        }

        public string SL_140
        {
            get { return m_list[30]; }
        }

        public string SL_333
        {
            get { return m_list[31]; }
        }

        /// <summary>
        /// Reads index 32, the first of the two "020" entries, so it returns the same string as
        /// Dorrevia_020.
        /// </summary>
        public string Dorrevia_20
        {
            get { return m_list[32]; }
        }

        public string Dorrevia_27
        {
            get { return m_list[33]; }
        }

        public string Dorrevia_52
        {
            get { return m_list[34]; }
        }

        public string Dorrevia_55
        {
            get { return m_list[35]; }
        }

        public string Dorrevia_95
        {
            get { return m_list[36]; }
        }

        public string Dorrevia_66
        {
            get { return m_list[37]; }
        }

        /// <summary>
        /// Returns "070" from index 38. The suffixed 070L/M/H variants sit at 58–60.
        /// </summary>
        public string Dorrevia_70
        {
            get { return m_list[38]; }
        }
    }
}
