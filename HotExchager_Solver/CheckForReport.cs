/*
 * Keeps the data for one printed report as a single-row DataTable held in the MyReport field
 * m_DataTable. The constructor adds the check-specific columns, builds one row of defaults and
 * appends it, and every property then reads or writes a cell of Rows[0]. CheckForReportPlus and
 * AirCheckForReport add further columns after that row exists, fill them on the same row and
 * overwrite its Type. Most getters unbox the cell directly, so any cell they read must hold a
 * value of the column's type rather than DBNull.
 */
using System;
using System.Data;

namespace HotExchager_Solver 
{
    public class CheckForReport : MyReport
    {
        /// <summary>
        /// Конструктор описания данных для списка(таблицы нащего отчета для печати.
        /// </summary>
        public CheckForReport()
        {
            #region
            // дополняем стандартные поля ни что иное, как необходимые поля.
            this.m_DataTable.Columns.Add("HeIndex", typeof(int));
            this.m_DataTable.Columns.Add("HeName", typeof(string));
            this.m_DataTable.Columns.Add("FrameIndex", typeof(int));
            this.m_DataTable.Columns.Add("ConfigureIndex", typeof(int));
            this.m_DataTable.Columns.Add("MediemHotName", typeof(string));
            this.m_DataTable.Columns.Add("MediemColdName", typeof(string));
            this.m_DataTable.Columns.Add("MediemHotIndex", typeof(int));
            this.m_DataTable.Columns.Add("MediemColdIndex", typeof(int));
            this.m_DataTable.Columns.Add("MediemHotProc", typeof(int));
            this.m_DataTable.Columns.Add("MediemColdProc", typeof(int));
            this.m_DataTable.Columns.Add("G1", typeof(double));
            this.m_DataTable.Columns.Add("G2", typeof(double));
            this.m_DataTable.Columns.Add("T1", typeof(double));
            this.m_DataTable.Columns.Add("T3", typeof(double));
            this.m_DataTable.Columns.Add("DQ", typeof(double));
            this.m_DataTable.Columns.Add("Tmax", typeof(int));
            this.m_DataTable.Columns.Add("TmaxIndex", typeof(int));
            this.m_DataTable.Columns.Add("ApplicationData", typeof(string));
            // ForwardFlow is always added here, yet its property below still checks for the column
            // and for DBNull before reading.
            this.m_DataTable.Columns.Add("ForwardFlow", typeof(int));
                                           
            // Создаем нашу первую строку и заполняем и аполняем базовые поля.
            DataRow current_row = this.m_DataTable.NewRow();
            // The report starts with the current user's roaming application-data folder path in
            // this cell; BitmapFileName reads and replaces this same cell.
            current_row["ApplicationData"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Name through DoubleTag, and SDQ, ZFactor and Z further down, are not among the
            // columns added above. They must already be in m_DataTable once the MyReport
            // constructor has run, because the DataRow indexer throws ArgumentException for an
            // unknown column name.
            current_row["Name"] = "";
            current_row["Date"] = "";
            current_row["Version"] = "";
            current_row["Autor"] = "";
            current_row["Company"] = "";
            current_row["Watermark"] = "";
            current_row["CompanyAddress"] = "";
            current_row["CompanyContacts"] = "";
            current_row["NReport"] = 0;
            current_row["Object"] = "";
            // Type starts at 1 here. CheckForReportPlus changes it to 5 and AirCheckForReport
            // changes it to 7, each after this constructor has finished.
            current_row["Type"] = 1;
            current_row["Solution"] = "";
            current_row["FrameType"] = "";
            current_row["FrameNumber"] = 0; ;
            current_row["MaxPowerIndex"] = 0;
            current_row["MaxPower"] = 0;
            current_row["PlaneCount"] = 0;
            current_row["PlaneType"] = "";
            current_row["Proc"] = 0;
            current_row["PlaneMaterial"] = "";
            current_row["WrapperMaterial"] = "";
            current_row["PlaneIndex"] = 0;
            current_row["WrapperIndex"] = 0;
            current_row["Comment"] = "";
            current_row["Price"] = 0.0f;
            current_row["StringTag"] = "";
            current_row["IntTag"] = 0;
            current_row["SingleTag"] = 0.0f;
            current_row["DoubleTag"] = 0;    
            current_row["Speciality"] = 0;
            current_row["HeIndex"] = 0;
            current_row["HeName"] = "";
            current_row["FrameIndex"] = 0;                        
            current_row["ConfigureIndex"] = 0;                        
            current_row["MediemHotName"] = "Yahoo!";
            current_row["MediemColdName"] = "Google!";
            current_row["MediemHotIndex"] = 0;
            current_row["MediemColdIndex"] = 0;
            current_row["MediemHotProc"] = 0;
            current_row["MediemColdProc"] = 0;
            // Integer literals assigned to double columns are converted by the DataRow to the
            // column's DataType, so G1 to DQ hold 0.0 and the (double) unboxing in their getters
            // succeeds on a fresh report.
            current_row["G1"] = 0;
            current_row["G2"] = 0;
            current_row["T1"] = 0;
            current_row["T3"] = 0;
            current_row["DQ"] = 0;
            current_row["Tmax"] = 0;
            current_row["TmaxIndex"] = 0;
            current_row["SDQ"] = "";
            current_row["ZFactor"] = 0;
            current_row["ForwardFlow"] = 0;

            // Z receives a fixed caption text (margin in percent over fouling factor in m2K/MW)
            // instead of a number. After this assignment the row is appended to the table, and
            // once added it is Rows[0], the only row any property touches.
            current_row["Z"] = "Запас,% / Фактор загр.,м2К/МВт";
            // Добавляем созданую строку в таблицу.
            this.m_DataTable.Rows.Add(current_row);
                                
            #endregion
        
        }

        /// <summary>
        /// Works under a different name on the ApplicationData cell. It returns the folder path
        /// stored by the constructor until a new string is assigned, which replaces that path in
        /// the row.
        /// </summary>
        public string BitmapFileName
        {
            get { return (string)m_DataTable.Rows[0]["ApplicationData"]; }
            set { m_DataTable.Rows[0]["ApplicationData"] = value; }
        }

        /// <summary>
        /// Like the other plain accessors in this class, it reads row 0 with a direct cast. It
        /// throws IndexOutOfRangeException if the table has no rows and InvalidCastException if the
        /// cell is DBNull.
        /// </summary>
        public int HeIndex
        {
            get { return (int)m_DataTable.Rows[0]["HeIndex"]; }
            set { m_DataTable.Rows[0]["HeIndex"] = value; }
        }

        public string HeName
        {
            get { return (string)m_DataTable.Rows[0]["HeName"]; }
            set { m_DataTable.Rows[0]["HeName"] = value; }
        }

        public int FrameIndex
        {
            get { return (int)m_DataTable.Rows[0]["FrameIndex"]; }
            set { m_DataTable.Rows[0]["FrameIndex"] = value; }
        }

        public int ConfigureIndex
        {
            get { return (int)m_DataTable.Rows[0]["ConfigureIndex"]; }
            set { m_DataTable.Rows[0]["ConfigureIndex"] = value; }
        }

        /// <summary>
        /// Reads the text last stored in the cell, which starts as the constructor's default string
        /// until a caller assigns another.
        /// </summary>
        public string MediemHotName
        {
            get { return (string)m_DataTable.Rows[0]["MediemHotName"]; }
            set { m_DataTable.Rows[0]["MediemHotName"] = value; }
        }

        public string MediemColdName
        {
            get { return (string)m_DataTable.Rows[0]["MediemColdName"]; }
            set { m_DataTable.Rows[0]["MediemColdName"] = value; }
        }

        public int MediemHotIndex
        {
            get { return (int)m_DataTable.Rows[0]["MediemHotIndex"]; }
            set { m_DataTable.Rows[0]["MediemHotIndex"] = value; }
        }

        public int MediemColdIndex
        {
            get { return (int)m_DataTable.Rows[0]["MediemColdIndex"]; }
            set { m_DataTable.Rows[0]["MediemColdIndex"] = value; }
        }

        public int MediemHotProc
        {
            get { return (int)m_DataTable.Rows[0]["MediemHotProc"]; }
            set { m_DataTable.Rows[0]["MediemHotProc"] = value; }
        }

        public int MediemColdProc
        {
            get { return (int)m_DataTable.Rows[0]["MediemColdProc"]; }
            set { m_DataTable.Rows[0]["MediemColdProc"] = value; }
        }

        /// <summary>
        /// The G and T accessors store doubles. An int assigned through the property widens to
        /// double before it reaches the row, so the getter's cast stays valid.
        /// </summary>
        public double G1
        {
            get { return (double)m_DataTable.Rows[0]["G1"]; }
            set { m_DataTable.Rows[0]["G1"] = value; }
        }

        public double G2
        {
            get { return (double)m_DataTable.Rows[0]["G2"]; }
            set { m_DataTable.Rows[0]["G2"] = value; }
        }

        public double T1
        {
            get { return (double)m_DataTable.Rows[0]["T1"]; }
            set { m_DataTable.Rows[0]["T1"] = value; }
        }

        public double T3
        {
            get { return (double)m_DataTable.Rows[0]["T3"]; }
            set { m_DataTable.Rows[0]["T3"] = value; }
        }

        public double DQ
        {
            get { return (double)m_DataTable.Rows[0]["DQ"]; }
            set { m_DataTable.Rows[0]["DQ"] = value; }
        }

        /// <summary>
        /// Tmax and TmaxIndex are int columns, unlike the double G, T and DQ values, so their
        /// getters cast to int.
        /// </summary>
        public int Tmax
        {
            get { return (int)m_DataTable.Rows[0]["Tmax"]; }
            set { m_DataTable.Rows[0]["Tmax"] = value; }
        }

        public int TmaxIndex
        {
            get { return (int)m_DataTable.Rows[0]["TmaxIndex"]; }
            set { m_DataTable.Rows[0]["TmaxIndex"] = value; }
        }

        /// <summary>
        /// Unlike the plain accessors, it returns 0 when the table lacks the column or when the
        /// cell is DBNull. For example, a row whose ForwardFlow cell holds DBNull reads as 0
        /// instead of throwing. The column check does not cover an empty table, where Rows[0] still
        /// throws.
        /// </summary>
        public int ForwardFlow
        {
            get
            {
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                {
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow["ForwardFlow"] != System.DBNull.Value)
                        return (int)reportRow["ForwardFlow"];
                    else
                        return 0;
                }
                else
                    return 0;
            }
            // A write to a table without the column is dropped without error, so the next read
            // returns 0 rather than the assigned value.
            set
            {
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                {
                    m_DataTable.Rows[0]["ForwardFlow"] = value;
                }
            }
        }
    }
}
