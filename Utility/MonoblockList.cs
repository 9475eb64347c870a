/*
 * Fills the inherited m_list with a fixed set of name values from three name-source objects.
 * m_Prefix is left empty, while SpecialTkTlCollection sets it to "HH".
 */
namespace Utility
{
    public class MonoblockList : PTO_Name
    {
        public MonoblockList()
        {
            // Left empty; this set mixes HH_ members with XGM_ members.
            m_Prefix = "";

            StandartName stName = new StandartName();
            m_list.Add(stName.HH_04);
            m_list.Add(stName.HH_08);
            m_list.Add(stName.HH_07);
            m_list.Add(stName.HH_14);
            m_list.Add(stName.HH_19);
            m_list.Add(stName.HH_20);
            m_list.Add(stName.HH_21);
            m_list.Add(stName.HH_22);
            m_list.Add(stName.HH_47);
            m_list.Add(stName.HH_41);
            m_list.Add(stName.HH_42);
            m_list.Add(stName.HH_62);

            // The BigSizeName entries are added after the StandartName ones, and the XGM_Names
            // entries after those. Each source object is created only within this constructor.
            BigSizeName bigStName = new BigSizeName();
            m_list.Add(bigStName.HH_43);
            m_list.Add(bigStName.HH_65);
            m_list.Add(bigStName.HH_100);
            m_list.Add(bigStName.HH_113);
            m_list.Add(bigStName.HH_81);

            XGM_Names xgmStName = new XGM_Names();
            m_list.Add(xgmStName.XGM_032);
            m_list.Add(xgmStName.XGM_050);
        }
    }
}
