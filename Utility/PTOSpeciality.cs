/*
 * Picks one of four display names from a two-way choice of Index and Language, both plain integers
 * starting at 0.
 */
using System;

namespace Utility
{
    public class PTOSpeciality
    {
        private int m_index;
        private int m_Language;
        public PTOSpeciality()
        {
            m_index = 0;
            m_Language = 0;
        }
        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }
        public int Language
        {
            get
            {
                return m_Language;
            }
            set
            {
                m_Language = value;
            }
        }

        public string FullName
        {
            get
            {
                string res;
                // Language 0 picks the first pair of constants; any other value, not only 1, picks
                // the _En pair.
                if (m_Language == 0)
                {
                    // Index 0 picks the O constant and any other index the S constant, so Index 5
                    // gives the same result as Index 1.
                    res = (m_index == 0 ? KitConstant.PTOSpecialityO : KitConstant.PTOSpecialityS);
                }
                else
                {
                    res = (m_index == 0 ? KitConstant.PTOSpecialityO_En : KitConstant.PTOSpecialityS_En);
                }

                return res;
            }
        }
    }
}
