/*
 * Pairs a webTable and a crmTable for one result; CheckGvsItem reads only the first row of
 * webTable.
 */
using System.Data;

namespace GalsaVan
{
    public class TwoTables
    {
        private DataTable m_Web_Table;
        private DataTable m_CRM_Table;

        public DataTable webTable
        {
            get { return m_Web_Table; }
            set { m_Web_Table = value; }
        }

        public DataTable crmTable
        {
            get { return m_CRM_Table; }
            set { m_CRM_Table = value; }
        }
    }
}
