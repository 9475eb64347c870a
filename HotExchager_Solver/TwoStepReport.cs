/*
 * Keeps the data for a printed report that covers two steps as a single-row DataTable on MyReport,
 * separate from the CheckForReport family. The constructor adds the columns, including two
 * parallel blocks of nine int fields suffixed Step1 and Step2, creates one row of defaults and
 * appends it. Every property then reads or writes Rows[0]. Most accessors cast the cell directly
 * and so need a non-DBNull value. A group of guarded getters instead falls back to a default when
 * the column is absent or the cell is DBNull, and that fallback can differ from the constructor's
 * default.
 */
using System;
using System.Data;
using HotExchager_Solver;

namespace HotExchager_Solver
{
    public class TwoStepReport : MyReport
    {
        /// <summary>
        /// Конструктор описания данных для списка(таблицы нащего отчета для печати.
        /// </summary>
        public TwoStepReport()
        {         
            #region
            // дополняем стандартные поля ни что иное, как необходимые поля.
            m_DataTable.Columns.Add("Q"             , typeof(double));
            // Q1 is an int column while Q is double, so their accessors cast to different types.
            m_DataTable.Columns.Add("Q1"            , typeof(int));
            m_DataTable.Columns.Add("T1"            , typeof(double));
            m_DataTable.Columns.Add("G1"            , typeof(double));
            m_DataTable.Columns.Add("P1"            , typeof(double));
            m_DataTable.Columns.Add("P2"            , typeof(double));
            m_DataTable.Columns.Add("P21"           , typeof(double));
            m_DataTable.Columns.Add("P22"           , typeof(double));
            m_DataTable.Columns.Add("Gco"           , typeof(double));
            m_DataTable.Columns.Add("Tco"           , typeof(double));
            m_DataTable.Columns.Add("T3"            , typeof(double));
            m_DataTable.Columns.Add("P"             , typeof(double));
            m_DataTable.Columns.Add("B1"            , typeof(double));
            m_DataTable.Columns.Add("Ggvs"          , typeof(double));
            m_DataTable.Columns.Add("G2"            , typeof(double));
            m_DataTable.Columns.Add("G3"            , typeof(double));
            m_DataTable.Columns.Add("DQ"            , typeof(double));
            m_DataTable.Columns.Add("SolutionII"    , typeof(string));
            m_DataTable.Columns.Add("SolutionI"     , typeof(string));
            // PTOTypeII and PTOTypeI are added but never filled by the constructor. Their cells
            // stay DBNull, and the PTOType getters throw InvalidCastException until a value is
            // assigned.
            m_DataTable.Columns.Add("PTOTypeII"     , typeof(int));
            m_DataTable.Columns.Add("PTOTypeI"      , typeof(int));
            m_DataTable.Columns.Add("T2"            , typeof(double));
            m_DataTable.Columns.Add("T11"           , typeof(double));
            m_DataTable.Columns.Add("T21"           , typeof(double));
            m_DataTable.Columns.Add("B11"           , typeof(double));
            m_DataTable.Columns.Add("Gc"            , typeof(double));
            m_DataTable.Columns.Add("GcProc"        , typeof(double));
            m_DataTable.Columns.Add("Tc"            , typeof(double));
            m_DataTable.Columns.Add("T41"           , typeof(double));
            // The two Guid columns are likewise left unset by the constructor, so GuidGco and
            // GuidGgvs must be written before they are read.
            m_DataTable.Columns.Add("GuidGco"       , typeof(Guid));
            m_DataTable.Columns.Add("GuidGgvs"      , typeof(Guid));
            // SearchProperty starts at 0 in the constructor, while its getter substitutes 1 only
            // for a missing column or a DBNull cell.
            m_DataTable.Columns.Add("SearchProperty", typeof(int));
            m_DataTable.Columns.Add("CalculationParameters", typeof(int));
            m_DataTable.Columns.Add("X1", typeof(double));
            m_DataTable.Columns.Add("X2", typeof(double));

            // The first of two parallel blocks of nine int columns, one block per step. Each
            // column is read through its own plain accessor near the end of the class.
            m_DataTable.Columns.Add("GeometryStep1", typeof(int));
            m_DataTable.Columns.Add("ProcStep1", typeof(int));
            m_DataTable.Columns.Add("PlatesStep1", typeof(int));
            m_DataTable.Columns.Add("TinkeredIndexStep1", typeof(int));
            m_DataTable.Columns.Add("CurDnsStep1", typeof(int));
            m_DataTable.Columns.Add("HardHotStep1", typeof(int));
            m_DataTable.Columns.Add("SoftHotStep1", typeof(int));
            m_DataTable.Columns.Add("HardColdStep1", typeof(int));
            m_DataTable.Columns.Add("SoftColdStep1", typeof(int));

            // The second block repeats the first column for column with the suffix Step2, so the
            // two steps are stored side by side in the same row.
            m_DataTable.Columns.Add("GeometryStep2", typeof(int));
            m_DataTable.Columns.Add("ProcStep2", typeof(int));
            m_DataTable.Columns.Add("PlatesStep2", typeof(int));
            m_DataTable.Columns.Add("TinkeredIndexStep2", typeof(int));
            m_DataTable.Columns.Add("CurDnsStep2", typeof(int));
            m_DataTable.Columns.Add("HardHotStep2", typeof(int));
            m_DataTable.Columns.Add("SoftHotStep2", typeof(int));
            m_DataTable.Columns.Add("HardColdStep2", typeof(int));
            m_DataTable.Columns.Add("SoftColdStep2", typeof(int));
            // Создаем нашу первую строку и заполняем и аполняем базовые поля.
            DataRow current_row = m_DataTable.NewRow();
            // Name through DoubleTag are not added in this constructor, so m_DataTable must
            // already contain them after the MyReport constructor has run. The DataRow indexer
            // throws ArgumentException for a missing column.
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
            // Type is 1 here, the same value CheckForReport writes for its own report.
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
            // Integer 0 assigned to a double column is converted by the DataRow to 0.0, so the
            // (double) casts in the getters succeed on a fresh report.
            current_row["Q"] = 0;            
            current_row["G2"] = 0;            
            current_row["G3"] = 0;            
            current_row["Q1"] = 0;            
            current_row["T1"] = 0;            
            current_row["G1"] = 0;            
            current_row["P1"] = 0;            
            current_row["P2"] = 0;            
            current_row["P21"] = 0;            
            current_row["P22"] = 0;            
            current_row["P"] = 0;            
            current_row["Gco"] = 0;            
            current_row["Tco"] = 0;            
            current_row["T3"] = 0;            
            current_row["B1"] = 0;            
            current_row["Ggvs"] = 0;            
            current_row["DQ"] = 0;            
            current_row["SolutionII"] = "";            
            current_row["SolutionI"] = "";            
            current_row["T2"] = 0;            
            current_row["T11"] = 0;            
            current_row["T21"] = 0;            
            current_row["B11"] = 0;            
            current_row["Gc"] = 0;            
            current_row["GcProc"] = 0;            
            // Tc and T41 start at 0, so on a fresh report their getters return 0, not the 45 and
            // 40 fallbacks, which apply only to a missing column or a DBNull cell.
            current_row["Tc"] = 0;            
            current_row["T41"] = 0;            
            current_row["X1"] = 0;            
            current_row["X2"] = 0;
            // The stored 0 is what SearchProperty returns on a fresh report, not its fallback of
            // 1.
            current_row["SearchProperty"] = 0;
            current_row["CalculationParameters"] = 0;
            // All eighteen step fields start at 0 so that their unguarded int getters can be read
            // at once.
            current_row["GeometryStep1"] = 0;            
            current_row["ProcStep1"] = 0;            
            current_row["PlatesStep1"] = 0;
            current_row["TinkeredIndexStep1"] = 0;
            current_row["CurDnsStep1"] = 0;
            current_row["HardHotStep1"] = 0;            
            current_row["SoftHotStep1"] = 0;            
            current_row["HardColdStep1"] = 0;
            current_row["SoftColdStep1"] = 0;
            current_row["GeometryStep2"] = 0;
            current_row["ProcStep2"] = 0;
            current_row["PlatesStep2"] = 0;
            current_row["TinkeredIndexStep2"] = 0;
            current_row["CurDnsStep2"] = 0;
            current_row["HardHotStep2"] = 0;
            current_row["SoftHotStep2"] = 0;
            current_row["HardColdStep2"] = 0;
            // After this last default the row is appended and becomes Rows[0]. Without it every
            // accessor throws IndexOutOfRangeException, including the guarded ones, because they
            // check only the column.
            current_row["SoftColdStep2"] = 0;               
            // Добавляем созданую строку в таблицу.           
            this.m_DataTable.Rows.Add(current_row);                                
            #endregion        
        }

        /// <summary>
        /// Returns the stored int, or 1 when the column is missing or the cell is DBNull. A freshly
        /// built report therefore reads 0 from the constructor default, and only a row where this
        /// cell holds DBNull reads 1.
        /// </summary>
        public int SearchProperty
        {
            get
            {
                //вызывать только если есть колонка, иначе - 1
                if (m_DataTable.Columns.Contains("SearchProperty"))
                {
                    DataRow reportRow = m_DataTable.Rows[0];

                    if (reportRow["SearchProperty"] != System.DBNull.Value)
                        return (int)reportRow["SearchProperty"];
                    else
                        return 1;
                }
                else
                    return 1;             
            }

            // Assignments are dropped without error when the column is absent, so the getter still
            // returns 1 afterwards.
            set
            {
                //присваивать только если есть колонка
                if (m_DataTable.Columns.Contains("SearchProperty"))
                {
                    m_DataTable.Rows[0]["SearchProperty"] = value;
                } 
            }
        }

        /// <summary>
        /// Has no column or DBNull guard. Reading needs the column to exist and hold an int, which
        /// the constructor's 0 satisfies.
        /// </summary>
        public int CalculationParameters
        {
            get { return (int)m_DataTable.Rows[0]["CalculationParameters"]; }
            set { m_DataTable.Rows[0]["CalculationParameters"] = value; }
        }

        /// <summary>
        /// The plain double accessors that follow cast the cell directly. Each is readable on a
        /// fresh report only because the constructor stored 0 in its column.
        /// </summary>
        public double Q
        {
            get { return (double)m_DataTable.Rows[0]["Q"]; }
            set { m_DataTable.Rows[0]["Q"] = value; }
        }
        /// <summary>
        /// Stored as int, so a fractional quantity cannot be kept through this property.
        /// </summary>
        public int Q1
        {
            get { return (int)m_DataTable.Rows[0]["Q1"]; }
            set { m_DataTable.Rows[0]["Q1"] = value; }
        }
        public double T1
        {
            get { return (double)m_DataTable.Rows[0]["T1"]; }
            set { m_DataTable.Rows[0]["T1"] = value; }
        }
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
        public double G3
        {
            get { return (double)m_DataTable.Rows[0]["G3"]; }
            set { m_DataTable.Rows[0]["G3"] = value; }
        }

        /// <summary>
        /// The getter returns 0 for a missing column or a DBNull cell. The setter writes without
        /// that check, so assigning needs the column to exist or the indexer throws
        /// ArgumentException.
        /// </summary>
        public double P21
        {
            get 
            {    
                // Если в таблице нет колонки P21
                string strColumnP21 = "P21";
                if (m_DataTable.Columns.Contains(strColumnP21))
                {                                  
                    DataRow reportRow = m_DataTable.Rows[0];
                    // Row 0 is read only after the column check, so a missing column never reaches
                    // the indexer in the getter.
                    if (reportRow[strColumnP21] != System.DBNull.Value)
                        return (double)reportRow[strColumnP21];
                    else
                        return 0;
                }
                return 0;
            }
            set { m_DataTable.Rows[0]["P21"] = value; }
        }

        /// <summary>
        /// Same pattern as P21: a guarded read that falls back to 0, and an unguarded write that
        /// throws ArgumentException when the column is absent.
        /// </summary>
        public double P22
        {
            get
            {
                // Если в таблице нет колонки P22
                string strColumnP22 = "P22";
                if (m_DataTable.Columns.Contains(strColumnP22))
                {
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow[strColumnP22] != System.DBNull.Value)
                        return (double)reportRow[strColumnP22];
                    else
                        return 0;
                }
                return 0;
            }
            set { m_DataTable.Rows[0]["P22"] = value; }
        }

        /// <summary>
        /// Same guarded-read, unguarded-write pattern as P21. For example, a DBNull cell reads as 0
        /// rather than throwing.
        /// </summary>
        public double X1
        {
            get
            {
                // Если в таблице нет колонки X1
                string strColumnX1 = "X1";
                if (m_DataTable.Columns.Contains(strColumnX1))
                {
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow[strColumnX1] != System.DBNull.Value)
                        return (double)reportRow[strColumnX1];
                    else
                        return 0;
                }
                return 0;
            }
            set { m_DataTable.Rows[0]["X1"] = value; }
           
        }
        /// <summary>
        /// Mirrors X1 for the X2 column, with the same 0 fallback and the same unguarded setter.
        /// </summary>
        public double X2
        {
            get
            {
                // Если в таблице нет колонки X2
                string strColumnX2 = "X2";
                if (m_DataTable.Columns.Contains(strColumnX2))
                {
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow[strColumnX2] != System.DBNull.Value)
                        return (double)reportRow[strColumnX2];
                    else
                        return 0;
                }
                return 0;
            }
            set { m_DataTable.Rows[0]["X2"] = value; }
        }
        /// <summary>
        /// P1, P2, Gco, Tco, T3, P, B1 and Ggvs are plain accessors. They throw
        /// InvalidCastException on a DBNull cell, but the constructor fills each with 0, so they
        /// are readable on a fresh report.
        /// </summary>
        public double P1
        {
            get { return (double)m_DataTable.Rows[0]["P1"]; }
            set { m_DataTable.Rows[0]["P1"] = value; }
        }
        public double P2
        {
            get { return (double)m_DataTable.Rows[0]["P2"]; }
            set { m_DataTable.Rows[0]["P2"] = value; }
        }
        public double Gco
        {
            get { return (double)m_DataTable.Rows[0]["Gco"]; }
            set { m_DataTable.Rows[0]["Gco"] = value; }
        }
        public double Tco
        {
            get { return (double)m_DataTable.Rows[0]["Tco"]; }
            set { m_DataTable.Rows[0]["Tco"] = value; }
        }
        public double T3
        {
            get { return (double)m_DataTable.Rows[0]["T3"]; }
            set { m_DataTable.Rows[0]["T3"] = value; }
        }
        public double P
        {
            get { return (double)m_DataTable.Rows[0]["P"]; }
            set { m_DataTable.Rows[0]["P"] = value; }
        }
        public double B1
        {
            get { return (double)m_DataTable.Rows[0]["B1"]; }
            set { m_DataTable.Rows[0]["B1"] = value; }
        }
        public double Ggvs
        {
            get { return (double)m_DataTable.Rows[0]["Ggvs"]; }
            set { m_DataTable.Rows[0]["Ggvs"] = value; }
        }

        /// <summary>
        /// Has no DBNull guard, and the constructor never sets GuidGco, so reading it before the
        /// first assignment throws InvalidCastException.
        /// </summary>
        public Guid GuidGco
        {
            get { return (Guid)m_DataTable.Rows[0]["GuidGco"]; }
            set { m_DataTable.Rows[0]["GuidGco"] = value; }
        }
        /// <summary>
        /// Same as GuidGco: the cell stays DBNull until assigned, so write before reading.
        /// </summary>
        public Guid GuidGgvs
        {
            get { return (Guid)m_DataTable.Rows[0]["GuidGgvs"]; }
            set { m_DataTable.Rows[0]["GuidGgvs"] = value; }
        }
        /// <summary>
        /// DQ gets the double 0.0 from the constructor and is read with a direct cast, like the
        /// other plain doubles.
        /// </summary>
        public double DQ
        {
            get { return (double)m_DataTable.Rows[0]["DQ"]; }
            set { m_DataTable.Rows[0]["DQ"] = value; }
        }
        /// <summary>
        /// Starts as an empty string from the constructor, so it reads without error before any
        /// assignment.
        /// </summary>
        public string SolutionII
        {
            get { return (string)m_DataTable.Rows[0]["SolutionII"]; }
            set { m_DataTable.Rows[0]["SolutionII"] = value; }
        }

        public string SolutionI
        {
            get { return (string)m_DataTable.Rows[0]["SolutionI"]; }
            set { m_DataTable.Rows[0]["SolutionI"] = value; }
        }

        /// <summary>
        /// Throws InvalidCastException if read before being assigned, since the constructor leaves
        /// this cell DBNull.
        /// </summary>
        public int PTOTypeII
        {
            get { return (int)m_DataTable.Rows[0]["PTOTypeII"]; }
            set { m_DataTable.Rows[0]["PTOTypeII"] = value; }
        }

        /// <summary>
        /// Same precondition as PTOTypeII: assign a value before the first read.
        /// </summary>
        public int PTOTypeI
        {
            get { return (int)m_DataTable.Rows[0]["PTOTypeI"]; }
            set { m_DataTable.Rows[0]["PTOTypeI"] = value; }
        }

        /// <summary>
        /// T2, T11, T21 and B11 are plain double accessors with constructor defaults of 0.
        /// </summary>
        public double T2
        {
            get { return (double)m_DataTable.Rows[0]["T2"]; }
            set { m_DataTable.Rows[0]["T2"] = value; }
        }
        public double T11
        {
            get { return (double)m_DataTable.Rows[0]["T11"]; }
            set { m_DataTable.Rows[0]["T11"] = value; }
        }
        public double T21
        {
            get { return (double)m_DataTable.Rows[0]["T21"]; }
            set { m_DataTable.Rows[0]["T21"] = value; }
        }
        public double B11
        {
            get { return (double)m_DataTable.Rows[0]["B11"]; }
            set { m_DataTable.Rows[0]["B11"] = value; }
        }
        /// <summary>
        /// Guarded on both sides. A missing column or a DBNull cell reads as 0, and a write to a
        /// missing column is skipped, so the value read back stays 0.
        /// </summary>
        public double Gc
        {
            get 
            {
                // Если в таблице нет колонки Gc
                string strColumnGc = "Gc";
                if (m_DataTable.Columns.Contains(strColumnGc))
                {
                    // Нужно учесть случай, когда нет колонки Gc. (когда проверка запусается нз загрузки отчета, полученного ранее).
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow[strColumnGc] != System.DBNull.Value)
                        return (double)reportRow["Gc"];
                    else
                    {
                        return 0;
                    }
                }
                return 0;
            }
            set
            {
                // Если в таблице нет колонки Gc
                string strColumnGc = "Gc";
                if (m_DataTable.Columns.Contains(strColumnGc))
                    m_DataTable.Rows[0]["Gc"] = value;
            }
        }
        /// <summary>
        /// Follows the same guarded pattern as Gc. A missing column or a DBNull cell gives 0, and
        /// writes to a missing column are ignored.
        /// </summary>
        public double GcProc
        {
            get
            {
                // Если в таблице нет колонки GcProc
                string strColumnGcProc = "GcProc";
                if (m_DataTable.Columns.Contains(strColumnGcProc))
                {
                    // Нужно учесть случай, когда нет колонки GcProc. (когда проверка запусается нз загрузки отчета, полученного ранее).
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow[strColumnGcProc] != System.DBNull.Value)
                        return (double)reportRow["GcProc"];
                    else
                    {
                        return 0;
                    }
                }
                return 0;
            }
            set
            {
                // Если в таблице нет колонки GcProc
                string strColumnGcProc = "GcProc";
                if (m_DataTable.Columns.Contains(strColumnGcProc))
                    m_DataTable.Rows[0]["GcProc"] = value;

            }
        }
        /// <summary>
        /// Falls back to 45 when the column is missing or the cell is DBNull. For example, a row
        /// whose Tc cell holds DBNull reads 45, while the constructor's stored 0 reads back as 0.
        /// </summary>
        public double Tc
        {
            get 
            {
                // По умолчанию - 45 градусов.
                double defValue = 45;

                // Если в таблице нет колонки Tc
                if (m_DataTable.Columns.Contains("Tc"))
                {
                    // Нужно учесть случай, когда нет колонки Tc. (когда проверка запусается нз загрузки отчета, полученного ранее).
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow["Tc"] != System.DBNull.Value)
                        return (double)reportRow["Tc"];
                    else
                    {
                        return defValue;
                    }
                }
                else
                    return defValue;
            }
            // A write to a table without Tc is ignored, so later reads keep returning the fallback
            // of 45.
            set 
            {
                // Если в таблице нет колонки Tc
                if (m_DataTable.Columns.Contains("Tc"))
                    m_DataTable.Rows[0]["Tc"] = value;
            }
        }

        /// <summary>
        /// Works like Tc but with a fallback of 40. A DBNull cell or a missing column reads 40,
        /// while a stored value, including the constructor's 0, is returned as is.
        /// </summary>
        public double T41
        {
            get
            {
                // По умолчанию - 40 градусов.
                double defValue = 40;

                // Если в таблице нет колонки T41
                if (m_DataTable.Columns.Contains("T41"))
                {
                    // Нужно учесть случай, когда нет колонки T41. 
                    // (когда проверка запусается из загрузки отчета, полученного ранее).
                    DataRow reportRow = m_DataTable.Rows[0];
                    if (reportRow["T41"] != System.DBNull.Value)
                        return (double)reportRow["T41"];
                    else
                    {
                        return defValue;
                    }
                }
                else
                    return defValue;
            }
            // Ignored when the column is absent, which leaves the getter returning 40.
            set 
            { 
                // Если в таблице нет колонки T41
                if (m_DataTable.Columns.Contains("T41"))
                    m_DataTable.Rows[0]["T41"] = value;
            }
        }

        /// <summary>
        /// The Step1 accessors read the first block of nine int columns with direct casts. All of
        /// them start at 0 from the constructor and throw InvalidCastException if a cell is later
        /// set to DBNull.
        /// </summary>
        public int GeometryStep1
        {
            get { return (int)m_DataTable.Rows[0]["GeometryStep1"]; }
            set { m_DataTable.Rows[0]["GeometryStep1"] = value; }
        }

        public int ProcStep1
        {
            get { return (int)m_DataTable.Rows[0]["ProcStep1"]; }
            set { m_DataTable.Rows[0]["ProcStep1"] = value; }
        }

        public int PlatesStep1
        {
            get { return (int)m_DataTable.Rows[0]["PlatesStep1"]; }
            set { m_DataTable.Rows[0]["PlatesStep1"] = value; }
        }

        /// <summary>
        /// Reads the TinkeredIndexStep1 cell as stored; the code applies no range check to the
        /// index.
        /// </summary>
        public int TinkeredIndexStep1
        {
            get { return (int)m_DataTable.Rows[0]["TinkeredIndexStep1"]; }
            set { m_DataTable.Rows[0]["TinkeredIndexStep1"] = value; }
        }

        public int CurDnsStep1
        {
            get { return (int)m_DataTable.Rows[0]["CurDnsStep1"]; }
            set { m_DataTable.Rows[0]["CurDnsStep1"] = value; }
        }

        public int HardHotStep1
        {
            get { return (int)m_DataTable.Rows[0]["HardHotStep1"]; }
            set { m_DataTable.Rows[0]["HardHotStep1"] = value; }
        }
        public int SoftHotStep1
        {
            get { return (int)m_DataTable.Rows[0]["SoftHotStep1"]; }
            set { m_DataTable.Rows[0]["SoftHotStep1"] = value; }
        }
        public int HardColdStep1
        {
            get { return (int)m_DataTable.Rows[0]["HardColdStep1"]; }
            set { m_DataTable.Rows[0]["HardColdStep1"] = value; }
        }
        public int SoftColdStep1
        {
            get { return (int)m_DataTable.Rows[0]["SoftColdStep1"]; }
            set { m_DataTable.Rows[0]["SoftColdStep1"] = value; }
        }

        /// <summary>
        /// The Step2 accessors mirror the Step1 ones column for column, with the same direct int
        /// casts and the same constructor defaults of 0.
        /// </summary>
        public int GeometryStep2
        {
            get { return (int)m_DataTable.Rows[0]["GeometryStep2"]; }
            set { m_DataTable.Rows[0]["GeometryStep2"] = value; }
        }

        public int ProcStep2
        {
            get { return (int)m_DataTable.Rows[0]["ProcStep2"]; }
            set { m_DataTable.Rows[0]["ProcStep2"] = value; }
        }

        public int PlatesStep2
        {
            get { return (int)m_DataTable.Rows[0]["PlatesStep2"]; }
            set { m_DataTable.Rows[0]["PlatesStep2"] = value; }
        }

        public int TinkeredIndexStep2
        {
            get { return (int)m_DataTable.Rows[0]["TinkeredIndexStep2"]; }
            set { m_DataTable.Rows[0]["TinkeredIndexStep2"] = value; }
        }

        public int CurDnsStep2
        {
            get { return (int)m_DataTable.Rows[0]["CurDnsStep2"]; }
            set { m_DataTable.Rows[0]["CurDnsStep2"] = value; }
        }

        public int HardHotStep2
        {
            get { return (int)m_DataTable.Rows[0]["HardHotStep2"]; }
            set { m_DataTable.Rows[0]["HardHotStep2"] = value; }
        }
        public int SoftHotStep2
        {
            get { return (int)m_DataTable.Rows[0]["SoftHotStep2"]; }
            set { m_DataTable.Rows[0]["SoftHotStep2"] = value; }
        }
        public int HardColdStep2
        {
            get { return (int)m_DataTable.Rows[0]["HardColdStep2"]; }
            set { m_DataTable.Rows[0]["HardColdStep2"] = value; }
        }
        /// <summary>
        /// Last of the Step2 group; like the rest, it has no column or DBNull guard, so the column
        /// must exist and hold an int.
        /// </summary>
        public int SoftColdStep2
        {
            get { return (int)m_DataTable.Rows[0]["SoftColdStep2"]; }
            set { m_DataTable.Rows[0]["SoftColdStep2"] = value; }
        }

    }
}
