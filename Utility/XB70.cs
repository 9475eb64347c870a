/*
 * Builds a three-entry list of a new XB_Names' XB70L, XB70M and XB70H values, in that order.
 */
namespace Utility
{
    public class XB70 : PTO_Name
    {
        public XB70()
        {
            m_Prefix = string.Empty;
            XB_Names _XB_Name = new XB_Names( );

            m_list.Add(_XB_Name.XB70L);
            m_list.Add(_XB_Name.XB70M);
            m_list.Add(_XB_Name.XB70H);
        }
    
    }
}
