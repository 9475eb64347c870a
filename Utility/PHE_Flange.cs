/*
 * Builds a four-entry list from a new StandartName's HH_07, HH_14 and HH_20 followed by a new
 * XGM_Names' XGM_050.
 */
namespace Utility
{
    public class PHE_Flange : PTO_Name
    {
        public PHE_Flange()
        {
            m_Prefix = string.Empty;

            StandartName stdName = new StandartName();
            XGM_Names xgmname = new XGM_Names();


            m_list.Add(stdName.HH_07);
            m_list.Add(stdName.HH_14);
            m_list.Add(stdName.HH_20);
            m_list.Add(xgmname.XGM_050);
        }
    }
}
