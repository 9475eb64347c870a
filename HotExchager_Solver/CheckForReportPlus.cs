/*
 * Adds double cells T2, T4 and Q to the single row that CheckForReport builds and sets the row's
 * Type to 5 in place of 1; each property reads or writes row 0 with a direct cast.
 */
using System;
using System.Data;

namespace HotExchager_Solver
{
    public class CheckForReportPlus : CheckForReport
    {
        public CheckForReportPlus()
        {
            // дополняем стандартные поля ни что иное, как необходимые поля.
            this.m_DataTable.Columns.Add("T2", typeof(double));
            this.m_DataTable.Columns.Add("T4", typeof(double));
            this.m_DataTable.Columns.Add("Q", typeof(double));

            // Row 0 was already added by the base constructor. The columns added just above are
            // DBNull in it until these assignments, and the getters' (double) casts need a value
            // there.
            DataRow current_row = m_DataTable.Rows[0];

            current_row["T2"] = 0;
            current_row["T4"] = 0;
            current_row["Q"] = 0;
            current_row["Type"] = 5;
        }

        public double T2
        {
            get { return (double)m_DataTable.Rows[0]["T2"]; }
            set { m_DataTable.Rows[0]["T2"] = value; }
        }

        public double T4
        {
            get { return (double)m_DataTable.Rows[0]["T4"]; }
            set { m_DataTable.Rows[0]["T4"] = value; }
        }

        public double Q
        {
            get { return (double)m_DataTable.Rows[0]["Q"]; }
            set { m_DataTable.Rows[0]["Q"] = value; }
        }
    }
}
