 


/*
 * Fills the inherited m_list with four StandartName entries and sets m_Prefix to "HH". These are
 * MonoblockList's first four entries, in the same order.
 */
namespace Utility
{
    public class SpecialTkTlCollection : PTO_Name
    {
        public SpecialTkTlCollection()
        {
            m_Prefix = "HH";
            StandartName stName = new StandartName();
            m_list.Add(stName.HH_04);
            m_list.Add(stName.HH_08);
            m_list.Add(stName.HH_07);
            m_list.Add(stName.HH_14);
        }
    }
}
