/*
 * Stores six codes with the "SL" prefix and no separator, for example "SL23", and exposes each
 * through an SL_ property at its Add position, so SL_23 reads 0 and SL_333 reads 5.
 */
namespace Utility
{
    public class TinkeredName : PTO_Name
    {
        public TinkeredName()
        {
            // Unlike DorreviaName no hyphen is added, and unlike CRM_Names these SL_ properties
            // return prefixed strings.
            m_Prefix = "SL";
            m_list.Add(m_Prefix + "23");
            m_list.Add(m_Prefix + "32");
            m_list.Add(m_Prefix + "34");
            m_list.Add(m_Prefix + "70");
            m_list.Add(m_Prefix + "140");
            m_list.Add(m_Prefix + "333");
        }

        public string SL_23
        {
            get { return m_list[0]; }
        }

        public string SL_32
        {
            get { return m_list[1]; }
        }

        public string SL_34
        {
            get { return m_list[2]; }
        }

        public string SL_70
        {
            get { return m_list[3]; }
        }

        public string SL_140
        {
            get { return m_list[4]; }
        }

        public string SL_333
        {
            get { return m_list[5]; }
        }
    }
}
