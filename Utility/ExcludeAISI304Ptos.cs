/*
 * Fills its list with the values of a new StandartName's HH_04, HH_08, HH_07, HH_14 and HH_20, in
 * that order.
 */
using System.Windows.Forms;


namespace Utility
{
    public class ExcludeAISI304Ptos : PTO_Name
    {
        public ExcludeAISI304Ptos() 
        {
            m_Prefix = "HH";
            
            StandartName standaerName = new StandartName();

             m_list.Add(standaerName.HH_04);
            m_list.Add(standaerName.HH_08);
            m_list.Add(standaerName.HH_07);
            m_list.Add(standaerName.HH_14);
            m_list.Add(standaerName.HH_20);
           
        }

      
    }
}
