/*
 * Stores 19 prefixed codes and maps them one to one, in Add order, onto the properties XB04
 * through XB59, so the nth Add backs the nth property.
 */
namespace Utility
{
    /// <summary>
    /// Each name is the prefix plus a hyphenated code, e.g. "SOLVOTRO-06H". The properties read
    /// fixed positions, so the Add order must not change.
    /// </summary>
    public class DorreviaName : PTO_Name
    {
        public DorreviaName()
        {
            // The hyphen is added in each Add call rather than in the prefix, so m_Prefix alone is
            // "SOLVOTRO".
            m_Prefix = "SOLVOTRO";
            m_list.Add(m_Prefix + "-04");
            // 06H is added before 06L, the reverse of CRM_Names. The properties follow this order,
            // with XB06H reading 1 and XB06L reading 2.
            m_list.Add(m_Prefix + "-06H");
            m_list.Add(m_Prefix + "-06L");
            m_list.Add(m_Prefix + "-10");
            m_list.Add(m_Prefix + "-20");
            m_list.Add(m_Prefix + "-24");
            m_list.Add(m_Prefix + "-25");
            m_list.Add(m_Prefix + "-36");
            m_list.Add(m_Prefix + "-37L");
            m_list.Add(m_Prefix + "-37M");
            m_list.Add(m_Prefix + "-37H");
            m_list.Add(m_Prefix + "-40");
            m_list.Add(m_Prefix + "-51L");
            m_list.Add(m_Prefix + "-51H");
            m_list.Add(m_Prefix + "-60");
            m_list.Add(m_Prefix + "-70L");
            m_list.Add(m_Prefix + "-70M");
            m_list.Add(m_Prefix + "-70H");
            // The last entry, index 18, carries the M suffix, so XB59 returns "SOLVOTRO-59M".
            m_list.Add(m_Prefix + "-59M");
        }

        /// <summary>
        /// Each property returns the full prefixed string, e.g. XB04 gives "SOLVOTRO-04".
        /// </summary>
        public string XB04
        {
            get { return m_list[0]; }
        }

        public string XB06H
        {
            get { return m_list[1]; }
        }

        public string XB06L
        {
            get { return m_list[2]; }
        }

        public string XB10
        {
            get { return m_list[3]; }
        }

        public string XB20
        {
            get { return m_list[4]; }
        }

        public string XB24
        {
            get { return m_list[5]; }
        }

        public string XB25
        {
            get { return m_list[6]; }
        }

        public string XB36
        {
            get { return m_list[7]; }
        }

        public string XB37L
        {
            get { return m_list[8]; }
        }

        public string XB37M
        {
            get { return m_list[9]; }
        }

        public string XB37H
        {
            get { return m_list[10]; }
        }

        public string XB40
        {
            get { return m_list[11]; }
        }

        public string XB51L
        {
            get { return m_list[12]; }
        }

        public string XB51H
        {
            get { return m_list[13]; }
        }

        public string XB60
        {
            get { return m_list[14]; }
        }

        /// <summary>
        /// Returns "SOLVOTRO-70L". NewDorreviaNameCollection.XB70L builds the same string but
        /// stores it at index 5.
        /// </summary>
        public string XB70L
        {
            get { return m_list[15]; }
        }

        public string XB70M
        {
            get { return m_list[16]; }
        }

        public string XB70H
        {
            get { return m_list[17]; }
        }

        public string XB59
        {
            get { return m_list[18]; }
        }
    }
}
