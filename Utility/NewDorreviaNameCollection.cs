/*
 * Holds nine prefixed names, mostly three-digit codes plus the 70L/M/H trio, and each property
 * reads one Add position.
 */
namespace Utility
{
    /// <summary>
    /// A separate list with the same prefix as DorreviaName. The 70L/M/H names appear in both
    /// classes, at different positions.
    /// </summary>
    public class NewDorreviaNameCollection : PTO_Name
    {
        public NewDorreviaNameCollection()
        {
            m_Prefix = "SOLVOTRO";
            m_list.Add(m_Prefix + "-020");
            m_list.Add(m_Prefix + "-027");
            m_list.Add(m_Prefix + "-052");
            m_list.Add(m_Prefix + "-095");
            // Index 4, "SOLVOTRO-055", follows "095" at index 3, and D55 reads it.
            m_list.Add(m_Prefix + "-055");
            m_list.Add(m_Prefix + "-70L");
            m_list.Add(m_Prefix + "-70M");
            m_list.Add(m_Prefix + "-70H");

            // Added after the 70 trio, so XB66 reads index 8 and returns "SOLVOTRO-066". The
            // property name omits the leading zero that the stored code keeps.
            m_list.Add(m_Prefix + "-066");
        }

        public string B3_020
        {
            get { return m_list[0]; }
        }

        public string B3_027
        {
            get { return m_list[1]; }
        }

        public string B3_052
        {
            get { return m_list[2]; }
        }

        public string B3_095
        {
            get { return m_list[3]; }
        }

        public string D55
        {
            get { return m_list[4]; }
        }

        public string XB70L
        {
            get { return m_list[5]; }
        }

        public string XB70M
        {
            get { return m_list[6]; }
        }

        public string XB70H
        {
            get { return m_list[7]; }
        }

        public string XB66 { get { return m_list[8]; } }
    }
}
