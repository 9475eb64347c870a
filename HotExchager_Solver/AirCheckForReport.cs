/*
 * Adds a pressure cell, Xin and the flag bXin to the single report row that CheckForReport builds,
 * and changes that row's Type from 1 to 7; each property reads or writes row 0 with a direct cast.
 */
using System;
using System.Data;

namespace HotExchager_Solver
{
    class AirCheckForReport : CheckForReport
    {
        public AirCheckForReport()
        {
            m_DataTable.Columns.Add("deltaPAir", typeof(double)); //Давление первичного воздуха
            m_DataTable.Columns.Add("Xin", typeof(double));
            m_DataTable.Columns.Add("bXin", typeof(bool));


            // The base constructors run first, so row 0 already exists. The three columns just
            // added are DBNull in that row until they are set here, and without these values the
            // getters' casts would throw InvalidCastException.
            DataRow current_row = m_DataTable.Rows[0];            
            current_row["Type"] = 7;
            current_row["deltaPAir"] = 0;
            current_row["Xin"] = 0;
            current_row["bXin"] = false;
        }

                                        #region Дополнительные поля для Воздухоподогревателей
        public double DeltaPAir
        {
            get { return (double)m_DataTable.Rows[0]["deltaPAir"]; }
            set { m_DataTable.Rows[0]["deltaPAir"] = value; }
        }
        public double Xin
        {
            get { return (double)m_DataTable.Rows[0]["Xin"]; }
            set { m_DataTable.Rows[0]["Xin"] = value; }
        }
        public bool BXin
        {
            get { return (bool)m_DataTable.Rows[0]["bXin"]; }
            set { m_DataTable.Rows[0]["bXin"] = value; }
        }
                                #endregion
    }
}
