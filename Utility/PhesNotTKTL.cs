/*
 * Builds a one-entry list holding the XG_31 value of a new XG_Names instance.
 */
using System.Windows.Forms;


namespace Utility
{
         public class PhesNotTKTL : PTO_Name
    {
        public PhesNotTKTL() 
        {
            m_Prefix = string.Empty;
            XG_Names _XGName = new XG_Names();
           m_list.Add(_XGName.XG_31);
        }

      
    }
}
