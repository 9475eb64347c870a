/*
 * Builds a four-entry list from a new StandartName's HH_08, HH_07, HH_14 and HH_19, without
 * assigning m_Prefix.
 */
using System.Windows.Forms;

namespace Utility
{
    public class SpecialPheList : PTO_Name
    {
        public SpecialPheList() 
        {
            StandartName standaerName = new StandartName();
            m_list.Add(standaerName.HH_08);
            m_list.Add(standaerName.HH_07);
            m_list.Add(standaerName.HH_14);
            m_list.Add(standaerName.HH_19);
        }

      
    }
}
