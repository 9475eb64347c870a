/*
 * Keeps one report's data in row 0 of the inherited m_DataTable. The constructor extends that
 * table's schema with this report's columns. It then adds a single row that gives every new
 * column, plus a number of columns it expects the table to already have, a non-null starting
 * value. Typed properties read and write row 0 directly by column name. Record copies a subset of
 * result columns to and from a HotRecord in one step, and several of those columns are also
 * exposed as separate properties, so both paths change the same cells. Xin, Xout and ForwardFlow
 * check that their column exists and fall back to defaults when it does not.
 */
using TalveNex;
using System.Data;
using Utility;
using Stimulsoft.Report;
using System;
using PhisicsDependency;
namespace HotExchager_Solver
{
    /// <summary>
    /// Every accessor except the Record getter indexes Rows[0] without checking the row count, so
    /// the row created in the constructor must stay in the table; if it is removed, they throw
    /// IndexOutOfRangeException. The plain getters unbox with a direct cast, so a DBNull stored
    /// later in any of their cells makes the getter throw InvalidCastException.
    /// </summary>
    public class ConstractReport : MyReport
    {
        /// <summary>
        /// Columns are added before NewRow so the new row holds all of them. The assignments that
        /// follow throw ArgumentException for any column name the table does not define at that
        /// point.
        /// </summary>
        public ConstractReport()
        {
            // The _Q through _T4 columns back the Q, G1, T1, T2, G2, T3 and T4 properties of this
            // class. They are separate cells from the Q, T2 and T4 columns added further down,
            // which only Record maps.
            m_DataTable.Columns.Add("_Q", typeof(double));
            m_DataTable.Columns.Add("_G1", typeof(double));
            m_DataTable.Columns.Add("_T1", typeof(double));
            m_DataTable.Columns.Add("_T2", typeof(double));
            m_DataTable.Columns.Add("_G2", typeof(double));
            m_DataTable.Columns.Add("_T3", typeof(double));
            m_DataTable.Columns.Add("_T4", typeof(double));

            m_DataTable.Columns.Add("MediemHotName", typeof(string));
            m_DataTable.Columns.Add("MediemColdName", typeof(string));
            m_DataTable.Columns.Add("MediemHotIndex", typeof(int));
            m_DataTable.Columns.Add("MediemColdIndex", typeof(int));
            m_DataTable.Columns.Add("MediemHotProc", typeof(int));
            m_DataTable.Columns.Add("MediemColdProc", typeof(int));
            m_DataTable.Columns.Add("Weight", typeof(double));
            m_DataTable.Columns.Add("HeName", typeof(string));
            m_DataTable.Columns.Add("Configure", typeof(string));
            m_DataTable.Columns.Add("LambdaIndex", typeof(int));
            m_DataTable.Columns.Add("CommonInfo", typeof(string));
            // MaxT and SourceDQ are int columns while DQ and both SourceDP columns are double. The
            // getters unbox with the exact type, so a column type and its property type must be
            // changed together or the cast throws.
            m_DataTable.Columns.Add("MaxT", typeof(int));
            m_DataTable.Columns.Add("SourceDQ", typeof(int));
            m_DataTable.Columns.Add("SourceDPHot", typeof(double));
            m_DataTable.Columns.Add("SourceDPCold", typeof(double));
            m_DataTable.Columns.Add("DQ", typeof(double));
           
            m_DataTable.Columns.Add("SearchString", typeof(string));
            m_DataTable.Columns.Add("SearchStringIndex", typeof(int));
            m_DataTable.Columns.Add("MaxTIndex", typeof(int));
            m_DataTable.Columns.Add("SpeedHotString", typeof(string));
            m_DataTable.Columns.Add("SpeedColdString", typeof(string));

            // ChannelType, like ChannelType1 below, stores the Channel enum as its int value;
            // Record casts through int in both directions.
            m_DataTable.Columns.Add("ChannelType", typeof(int));
            m_DataTable.Columns.Add("LMTD", typeof(double));
            m_DataTable.Columns.Add("Q", typeof(double));
            m_DataTable.Columns.Add("ChannelsCount", typeof(int));
            m_DataTable.Columns.Add("K", typeof(double));
            m_DataTable.Columns.Add("KI", typeof(double));

            m_DataTable.Columns.Add("WCHot", typeof(double));
            m_DataTable.Columns.Add("WCCold", typeof(double));
            m_DataTable.Columns.Add("WPHot", typeof(double));
            m_DataTable.Columns.Add("WPCold", typeof(double));
            m_DataTable.Columns.Add("dPpHot", typeof(double));
            m_DataTable.Columns.Add("dPcHot", typeof(double));
            m_DataTable.Columns.Add("dPpCold", typeof(double));
            m_DataTable.Columns.Add("dPcCold", typeof(double));
            m_DataTable.Columns.Add("ReHot", typeof(double));
            m_DataTable.Columns.Add("ReCold", typeof(double));
            m_DataTable.Columns.Add("PrHot", typeof(double));
            m_DataTable.Columns.Add("PrCold", typeof(double));
            // These T2 and T4 columns are distinct from _T2 and _T4. The T2 and T4 properties of
            // this class use the underscored columns, while Record.T2 and Record.T4 map to these.
            m_DataTable.Columns.Add("T2", typeof(double));
            m_DataTable.Columns.Add("T4", typeof(double));
            m_DataTable.Columns.Add("outDQ", typeof(double));
            m_DataTable.Columns.Add("Square", typeof(double));
            m_DataTable.Columns.Add("AlfaHot", typeof(double));
            m_DataTable.Columns.Add("AlfaCold", typeof(double));
            m_DataTable.Columns.Add("Mixed", typeof(bool));
            m_DataTable.Columns.Add("ChannelType1", typeof(int));
            m_DataTable.Columns.Add("ChannelCount_TM", typeof(int));
            m_DataTable.Columns.Add("WCHot_TM", typeof(double));
            m_DataTable.Columns.Add("WCCold_TM", typeof(double));
            m_DataTable.Columns.Add("dPcHot_TM", typeof(double));
            m_DataTable.Columns.Add("dPcCold_TM", typeof(double));
            m_DataTable.Columns.Add("ReHot_TM", typeof(double));
            m_DataTable.Columns.Add("ReCold_TM", typeof(double));

            m_DataTable.Columns.Add("ConnectionHot", typeof(string));
            m_DataTable.Columns.Add("ConnectionCold", typeof(string));

            m_DataTable.Columns.Add("FrameLength", typeof(int));
            m_DataTable.Columns.Add("MaxPlanes", typeof(int));
            m_DataTable.Columns.Add("Collontitul", typeof(string));
            m_DataTable.Columns.Add("ApplicationData", typeof(string));

            m_DataTable.Columns.Add("Ts", typeof(double));
            m_DataTable.Columns.Add("Ps", typeof(double));
            // Xin, Xout and ForwardFlow are added here, yet their properties still test
            // Columns.Contains, which changes the result only if m_DataTable is later given a
            // schema without them.
            m_DataTable.Columns.Add("Xin", typeof(double));
            m_DataTable.Columns.Add("Xout", typeof(double));
            m_DataTable.Columns.Add("ForwardFlow", typeof(int));

            m_DataTable.Columns.Add("CommentPTOText", typeof(string));




            // добавим первую запись
            DataRow dr = m_DataTable.NewRow();
            // Most names from Name to Speciality, and HotVolume, ColdVolume, FullSpeciality,
            // PicturePTO and DataLength, are not added in this constructor. Each assignment
            // therefore requires the table to already define that column.
            dr["Name"] = "";
            dr["Date"] = "";
            dr["Version"] = "";
            dr["PTOType"] = 0;
            dr["Autor"] = "";
            dr["Company"] = "";
            dr["Watermark"] = "";
            dr["CompanyAddress"] = "";
            dr["CompanyContacts"] = "";
            dr["NReport"] = 0;
            dr["Object"] = "";
            dr["Type"] = 0;
            dr["Solution"] = "";
            dr["FrameType"] = "";
            dr["FrameNumber"] = 0;
            dr["MaxPowerIndex"] = 0;
            dr["MaxPower"] =0;
            dr["Configure"] = "";
            dr["PlaneCount"] = 0;
            dr["PlaneType"] = "";
            dr["Proc"] = 0;
            dr["PlaneMaterial"] = "";
            dr["WrapperMaterial"] = "";
            dr["PlaneIndex"] = 0;
            dr["WrapperIndex"] = 0;
            dr["Comment"] = "";
            dr["Price"] = 0.0f;
            dr["StringTag"] = "";
            dr["IntTag"] = 0 ;
            dr["SingleTag"] = 0.0f;
            dr["DoubleTag"] = 0;
            dr["Speciality"] = 0; 
            
            dr["HotVolume"] = "0";
            dr["ColdVolume"] = "0";
            // FullSpeciality starts from a constant in Utility.KitConstant.
            dr["FullSpeciality"] =Utility.KitConstant.PTOSpecialityO ; 
            dr["PicturePTO"] = null;
            dr["DataLength"] = null;
            // ApplicationData starts as the current user's application-data folder path.
            // BitmapFileName reads this same cell, so it returns a folder path until something
            // assigns it.
            dr["ApplicationData"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            dr["_Q"] = 0;
            dr["_G1"] =0;
            dr["_T1"] = 0;
            dr["_T2"] = 0;
            dr["_G2"] =0;
            dr["_T3"] = 0;
            dr["_T4"] = 0;
            
            dr["MaxT"] = 0;
            dr["MaxTIndex"] = 0;
            dr["SourceDQ"] = 0;
            dr["SourceDPHot"] = 0;
            dr["SourceDPCold"] = 0;
            dr["DQ"] = 0;

            dr["SearchString"] = "";
            dr["SearchStringIndex"] = 0;

            dr["LambdaIndex"] = 0;
            dr["CommonInfo"] = "";
            dr["MediemHotName"] = "";
            dr["MediemColdName"] = "";
            dr["MediemHotIndex"] =0;
            dr["MediemColdIndex"] = 0;
            dr["MediemHotProc"] = 0;
            dr["MediemColdProc"] = 0;
            dr["Weight"] = 0;
            dr["HeName"] = "";

            dr["ChannelType"] = 0;
            dr["LMTD"] = 0;
            dr["Q"] = 0;
            dr["ChannelsCount"] = 0;
            dr["K"] = 0;
            dr["KI"] = 0;
            // CommentPTOText starts as string.Empty, so CommentText returns an empty string on a
            // fresh report.
            dr["CommentPTOText"] = string.Empty;

            dr["WCHot"] = 0;
            dr["WCCold"] = 0;
            dr["WPHot"] = 0;
            dr["WPCold"] = 0;
            dr["dPpHot"] = 0;
            dr["dPcHot"] = 0;
            dr["dPpCold"] = 0;
            dr["dPcCold"] = 0;
            dr["ReHot"] = 0;
            dr["ReCold"] = 0;
            dr["PrHot"] = 0;
            dr["PrCold"] = 0;
            dr["T2"] = 0;
            dr["T4"] = 0;
            dr["outDQ"] = 0;
            dr["Square"] = 0;
            dr["AlfaHot"] = 0;
            dr["AlfaCold"] = 0;
            dr["Mixed"] = false;
            dr["ChannelType1"] = 0;
            dr["ChannelCount_TM"] = 0;
            dr["WCHot_TM"] = 0 ;
            dr["WCCold_TM"] = 0;
            dr["dPcHot_TM"] = 0;
            dr["dPcCold_TM"] = 0;
            dr["ReHot_TM"] = 0;
            dr["ReCold_TM"] = 0;

            dr["ConnectionHot"] =  "";
            dr["ConnectionCold"]= "";

            dr["FrameLength"] = 0;
            dr["MaxPlanes"] = 0;

            dr["Collontitul"]="";
            dr["SpeedHotString"]="";
            dr["SpeedColdString"]="";

            dr["Ts"] = 0;
            dr["Ps"] = 0;
            // SDQ, ZFactor, the two step indexes, MonoblockIndex, LowReverseIndex and Z are also
            // set without being added above. Like the base fields, they require the table to
            // define them already.
            dr["SDQ"]="";
            dr["ZFactor"]=0;

            // Xin starts at 0, so a fresh report's Xin getter returns 0. The getter's 1.0 fallback
            // applies only when the cell is DBNull or the column is absent.
            dr["Xin"]=0;
            dr["Xout"]=0;
            dr["ForwardFlow"]=0;

            dr["2stepIndex2"]=0;
            dr["2stepIndex1"]=0;
            dr["MonoblockIndex"]=0;
            dr["LowReverseIndex"]=0;
            // Z receives fixed caption text, not a number.
            dr["Z"]="Запас,% / Фактор загр.,м2К/МВт";

            // The row becomes Rows[0] once it is added. Every property in this class addresses
            // that index, and the Record getter returns null only while no row exists.
            m_DataTable.Rows.Add(dr);
        }

        /// <summary>
        /// Backed by the CommentPTOText cell. Setting null is stored as whatever the table makes of
        /// it, and a DBNull there makes the (string) cast in the getter throw.
        /// </summary>
        public string CommentText
        {
            get
            {
                return (string)m_DataTable.Rows[0]["CommentPTOText"];
            }
            set
            {
                m_DataTable.Rows[0]["CommentPTOText"] = value;
            }
        }

        /// <summary>
        /// Shares the ApplicationData cell, so this property and that column are one value. Its
        /// initial content is the folder path set in the constructor.
        /// </summary>
        public string BitmapFileName
        {
            get
            {
                return (string)m_DataTable.Rows[0]["ApplicationData"];
            }
            set
            {
                m_DataTable.Rows[0]["ApplicationData"] = value;
            }
        }

      


        /// <summary>
        /// Converts between row 0 and a HotRecord. The getter builds a new HotRecord on every call,
        /// so changing the returned object does not change the row; assign the modified object back
        /// through the setter to store it.
        /// </summary>
        public HotRecord Record
        {
            get 
            {
                // Null is returned only for an empty table; the setter has no such check and
                // indexes Rows[0] directly.
                if (m_DataTable.Rows.Count <1)
                {
                    return null;
                }
                HotRecord _hot = new HotRecord();
                System.Data.DataRow _row = m_DataTable.Rows[0];
                // A DBNull channel type falls back to Channel.TL. Every other DBNull numeric
                // field falls back to 0.
                _hot.ChannelType = (_row["ChannelType"] != DBNull.Value ? (Channel)(int)_row["ChannelType"] : Channel.TL);
               
                // Column and member names differ in places: LMTD maps to dT, KI to Ki and outDQ to
                // OutDQ. Keep each pair identical in the getter and the setter, or values will not
                // round-trip.
                _hot.dT = (_row["LMTD"] != DBNull.Value ? (double)_row["LMTD"] : 0);
                _hot.Q = (_row["Q"] != DBNull.Value ? (double)_row["Q"] : 0);
                _hot.ChannelsCount = (_row["ChannelsCount"] != DBNull.Value ? (int)_row["ChannelsCount"] : 0);
                _hot.K = (_row["K"] != DBNull.Value ? (double)_row["K"] : 0);
                _hot.Ki = (_row["KI"] != DBNull.Value ? (double)_row["KI"] : 0);
               
                _hot.WCHot = (_row["WCHot"] != DBNull.Value ? (double)_row["WCHot"] : 0);
                _hot.WCCold = (_row["WCCold"] != DBNull.Value ? (double)_row["WCCold"] : 0);
                _hot.WPHot = (_row["WPHot"] != DBNull.Value ? (double)_row["WPHot"] : 0);
                _hot.WPCold = (_row["WPCold"] != DBNull.Value ? (double)_row["WPCold"] : 0);
                _hot.dPpHot = (_row["dPpHot"] != DBNull.Value ? (double)_row["dPpHot"] : 0);
                _hot.dPcHot = (_row["dPcHot"] != DBNull.Value ? (double)_row["dPcHot"] : 0);
                _hot.dPpCold = (_row["dPpCold"] != DBNull.Value ? (double)_row["dPpCold"] : 0);
                _hot.dPcCold = (_row["dPcCold"] != DBNull.Value ? (double)_row["dPcCold"] : 0);
                _hot.T2 = (_row["T2"] != DBNull.Value ? (double)_row["T2"] : 0);
                _hot.T4 = (_row["T4"] != DBNull.Value ? (double)_row["T4"] : 0);
                _hot.OutDQ = (_row["outDQ"] != DBNull.Value ? (double)_row["outDQ"] : 0);
                _hot.Square = (_row["Square"] != DBNull.Value ? (double)_row["Square"] : 0);
                // A DBNull Mixed cell reads as false, matching the false the constructor stores.
                _hot.Mixed = (_row["Mixed"] != DBNull.Value ? (bool)_row["Mixed"] : false);
                // ChannelType1 uses the same TL fallback as ChannelType.
                _hot.ChannelType1 = (_row["ChannelType1"] != DBNull.Value ? (Channel)(int)_row["ChannelType1"] : Channel.TL);
                // Of the _TM columns, only ChannelCount_TM, WCHot_TM and WCCold_TM are copied.
                // dPcHot_TM, dPcCold_TM, ReHot_TM and ReCold_TM, like ReHot, ReCold, PrHot,
                // PrCold, AlfaHot and AlfaCold, are neither read nor written by Record.
                _hot.ChannelCount_TM = (_row["ChannelCount_TM"] != DBNull.Value ? (int)_row["ChannelCount_TM"] : 0);
                _hot.WCHot_TM = (_row["WCHot_TM"] != DBNull.Value ? (double)_row["WCHot_TM"] : 0);
                _hot.WCCold_TM  = (_row["WCCold_TM"] != DBNull.Value ? (double)_row["WCCold_TM"] : 0);
               
                return _hot;
            }
            set 
            { 
                // Every mapped column is overwritten, including Mixed and both channel types.
                // Assigning a partly filled HotRecord therefore replaces earlier cell values with
                // whatever that record holds.
                HotRecord _hot = (HotRecord)value;
                System.Data.DataRow _row = m_DataTable.Rows[0];
                // Stored as the enum's int value to match the int column type; the getter casts
                // back through int to Channel.
                _row["ChannelType"] = (int)_hot.ChannelType;
               
                _row["LMTD"] = _hot.dT;
                _row["Q"] = _hot.Q;
                _row["ChannelsCount"] = _hot.ChannelsCount ;
                _row["K"] = _hot.K;
                _row["KI"] = _hot.Ki;
               
                // WCHot, WCCold, WPHot, WPCold and Square are also exposed as separate properties
                // of this class over the same cells. Whichever is assigned last wins, and writes
                // through either path are visible to the other.
                _row["WCHot"] = _hot.WCHot;
                _row["WCCold"] = _hot.WCCold;
                _row["WPHot"] = _hot.WPHot;
                _row["WPCold"] = _hot.WPCold;
                _row["dPpHot"] = _hot.dPpHot;
                _row["dPcHot"] = _hot.dPcHot;
                _row["dPpCold"] = _hot.dPpCold;
                _row["dPcCold"] = _hot.dPcCold;
                
                _row["T2"] = _hot.T2;
                _row["T4"] = _hot.T4;
                _row["outDQ"] = _hot.OutDQ;
                _row["Square"] = _hot.Square;
                _row["Mixed"] = _hot.Mixed;
                _row["ChannelType1"] = (int)_hot.ChannelType1;
                _row["ChannelCount_TM"] = _hot.ChannelCount_TM;
                _row["WCHot_TM"] = _hot.WCHot_TM;
                _row["WCCold_TM"] = _hot.WCCold_TM;               
            }
        }



        /// <summary>
        /// SpeedHotString and SpeedColdString are independent string cells that start empty.
        /// </summary>
        public string SpeedHotString
        {
            get
            {
                return (string)m_DataTable.Rows[0]["SpeedHotString"];
            }
            set
            {
                m_DataTable.Rows[0]["SpeedHotString"] = value;
            }
        }

        public string SpeedColdString
        {
            get
            {
                return (string)m_DataTable.Rows[0]["SpeedColdString"];
            }
            set
            {
                m_DataTable.Rows[0]["SpeedColdString"] = value;
            }
        }
        /// <summary>
        /// FrameLength and MaxPlanes start at 0 in the constructor and are plain int cells.
        /// </summary>
        public int FrameLength
        {
            get
            {
                return (int)m_DataTable.Rows[0]["FrameLength"];
            }
            set
            {
                m_DataTable.Rows[0]["FrameLength"] = value;
            }
        }
        public int MaxPlanes
        {
            get
            {
                return(int)m_DataTable.Rows[0]["MaxPlanes"];
            }
            set
            {
                m_DataTable.Rows[0]["MaxPlanes"] = value;
            }
        }

        public string ConnectionHot
        {
            get
            {
                return (string)m_DataTable.Rows[0]["ConnectionHot"];
            }
            set
            {
                m_DataTable.Rows[0]["ConnectionHot"] = value;
            }
        }
        public string ConnectionCold
        {
            get
            {
                return (string)m_DataTable.Rows[0]["ConnectionCold"];
            }
            set
            {
                m_DataTable.Rows[0]["ConnectionCold"] =  value;
            }
        }



        /// <summary>
        /// Reads _Q, not the Q column that Record exposes as HotRecord.Q. The two are separate
        /// cells and nothing here keeps them equal.
        /// </summary>
        public double Q
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_Q"];
            }
            set
            {
                m_DataTable.Rows[0]["_Q"] = value;
            }
        }
        public double G1
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_G1"];
            }
            set
            {
                m_DataTable.Rows[0]["_G1"] = value;
            }
        }
        public double T1
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_T1"];
            }
            set
            {
                m_DataTable.Rows[0]["_T1"] = value;
            }
        }
        /// <summary>
        /// Reads _T2. Record.T2 uses the separate T2 column, so setting T2 here to, say, 80 leaves
        /// Record.T2 at its previous value.
        /// </summary>
        public double T2
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_T2"];
            }
            set
            {
                m_DataTable.Rows[0]["_T2"] = value;
            }
        }
        public double G2
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_G2"];
            }
            set
            {
                m_DataTable.Rows[0]["_G2"] = value;
            }
        }
        public double T3
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_T3"];
            }
            set
            {
                m_DataTable.Rows[0]["_T3"] = value;
            }
        }
        /// <summary>
        /// Reads _T4, independent of the T4 column that Record maps to HotRecord.T4.
        /// </summary>
        public double T4
        {
            get
            {
                return (double)m_DataTable.Rows[0]["_T4"];
            }
            set
            {
                m_DataTable.Rows[0]["_T4"] = value;
            }
        
        }
        /// <summary>
        /// The hot and cold names, indexes and Proc values are six separate cells. Nothing here
        /// keeps a name consistent with its index.
        /// </summary>
        public string MediemHotName
        {
            get
            {
                return (string)m_DataTable.Rows[0]["MediemHotName"];
            }
            set
            {
                m_DataTable.Rows[0]["MediemHotName"] = value;
            }
        }

        public string MediemColdName
        {
            get
            {
                return (string)m_DataTable.Rows[0]["MediemColdName"];
            }
            set
            {
                m_DataTable.Rows[0]["MediemColdName"] = value;
            }
        }

        public int MediemHotIndex
        {
            get
            {
                return (int)m_DataTable.Rows[0]["MediemHotIndex"];
            }
            set
            {
                m_DataTable.Rows[0]["MediemHotIndex"] = value;
            }
        }

        public int MediemColdIndex
        {
            get
            {
                return (int)m_DataTable.Rows[0]["MediemColdIndex"];
            }
            set
            {
                m_DataTable.Rows[0]["MediemColdIndex"] = value;
            }
        }

        public int MediemHotProc
        {
            get
            {
                return (int)m_DataTable.Rows[0]["MediemHotProc"];
            }
            set
            {
                m_DataTable.Rows[0]["MediemHotProc"] = value;
            }
        }

        public int MediemColdProc
        {
            get
            {
                return (int)m_DataTable.Rows[0]["MediemColdProc"];
            }
            set
            {
                m_DataTable.Rows[0]["MediemColdProc"] = value;
            }
        }
        
        public double Weight
        {
            get
            {
                return (double)m_DataTable.Rows[0]["Weight"];
            }
            set
            {
                m_DataTable.Rows[0]["Weight"] = value;
            }
        }
        
        public string HeName
        {
            get
            {
                return (string)m_DataTable.Rows[0]["HeName"];
            }
            set
            {
                m_DataTable.Rows[0]["HeName"] = value;
            }
        }
        public string Configure
        {
            get
            {
                return (string)m_DataTable.Rows[0]["Configure"];
            }
            set
            {
                m_DataTable.Rows[0]["Configure"] = value;
            }
        }
        public string CommonInfo
        {
            get
            {
                return (string)m_DataTable.Rows[0]["CommonInfo"];
            }
            set
            {
                m_DataTable.Rows[0]["CommonInfo"] = value;
            }
        }
        public int LambdaIndex
        {
            get
            {
                return (int)m_DataTable.Rows[0]["LambdaIndex"];
            }
            set
            {
                m_DataTable.Rows[0]["LambdaIndex"] = value;
            }
        }
        /// <summary>
        /// MaxT and MaxTIndex are separate int cells; setting one does not update the other.
        /// </summary>
        public int MaxT
        {
            get
            {
                return (int)m_DataTable.Rows[0]["MaxT"];
            }
            set
            {
                m_DataTable.Rows[0]["MaxT"] = value;
            }
        }
        
        public int MaxTIndex
        {
            get
            {
                return (int)m_DataTable.Rows[0]["MaxTIndex"];
            }
            set
            {
                m_DataTable.Rows[0]["MaxTIndex"] = value;
            }
        }
        public int SourceDQ
        {
            get
            {
                return (int)m_DataTable.Rows[0]["SourceDQ"];
            }
            set
            {
                m_DataTable.Rows[0]["SourceDQ"] = value;
            }
        }
        /// <summary>
        /// DQ is a double cell, while SourceDQ above is int, so the two are not interchangeable
        /// through the table.
        /// </summary>
        public double DQ
        {
            get
            {
                return (double)m_DataTable.Rows[0]["DQ"];
            }
            set
            {
                m_DataTable.Rows[0]["DQ"] = value;
            }
        }

        public double SourceDPHot
        {
            get
            {
                return (double)m_DataTable.Rows[0]["SourceDPHot"];
            }
            set
            {
                m_DataTable.Rows[0]["SourceDPHot"] = value;
            }
        }

        /// <summary>
        /// This is the same cell as HotRecord.WCHot in Record. Setting this property after
        /// assigning Record overrides the value Record stored, and the next Record get returns it.
        /// </summary>
        public double WCHot
        {
            get
            {
                return (double)m_DataTable.Rows[0]["WCHot"];
            }
            set
            {
                m_DataTable.Rows[0]["WCHot"] = value;
            }
        }

        public double WPHot
        {
            get
            {
                return (double)m_DataTable.Rows[0]["WPHot"];
            }
            set
            {
                m_DataTable.Rows[0]["WPHot"] = value;
            }
        }
        
        public double WCCold
        {
            get
            {
                return (double)m_DataTable.Rows[0]["WCCold"];
            }
            set
            {
                m_DataTable.Rows[0]["WCCold"] = value;
            }
        }
        
        public double WPCold
        {
            get
            {
                return (double)m_DataTable.Rows[0]["WPCold"];
            }
            set
            {
                m_DataTable.Rows[0]["WPCold"] = value;
            }
        }

        public double SourceDPCold
        {
            get
            {
                return (double)m_DataTable.Rows[0]["SourceDPCold"];
            }
            set
            {
                m_DataTable.Rows[0]["SourceDPCold"] = value;
            }
        }
        
        /// <summary>
        /// Shares its cell with HotRecord.Square, so it follows the same last-write-wins rule as
        /// WCHot.
        /// </summary>
        public double Square
        {
            get
            {
                return (double)m_DataTable.Rows[0]["Square"];
            }
            set
            {
                m_DataTable.Rows[0]["Square"] = value;
            }
        }
       
       /// <summary>
       /// SearchString and SearchStringIndex are separate cells; setting one does not update the
       /// other.
       /// </summary>
       public string SearchString
       {
           get
           {
               return (string)m_DataTable.Rows[0]["SearchString"];
           }
           set
           {
               m_DataTable.Rows[0]["SearchString"] = value;
           }
       }
        public string Collontitul
        {
            get
            {
                return (string)m_DataTable.Rows[0]["Collontitul"];
            }
            set
            {
                m_DataTable.Rows[0]["Collontitul"] = value;
            }
        }

        public double Ts
        {
            get
            {
                return (double)m_DataTable.Rows[0]["Ts"];
            }
            set
            {
                m_DataTable.Rows[0]["Ts"] = value;
            }
        }

        public double Ps
        {
            get
            {
                return (double)m_DataTable.Rows[0]["Ps"];
            }
            set
            {
                m_DataTable.Rows[0]["Ps"] = value;
            }
        }
        public int SearchStringIndex
        {
            get
            {
                return (int)m_DataTable.Rows[0]["SearchStringIndex"];
            }
            set
            {
                m_DataTable.Rows[0]["SearchStringIndex"] = value;
            }
        }

        /// <summary>
        /// Falls back to 1.0 when the column is absent or holds DBNull. Xout and ForwardFlow fall
        /// back to 0 instead, and with the constructor's defaults all three read 0.
        /// </summary>
        public double Xin
        {
            get
            {
                double ret;
                // The column check lets this property work on a table whose schema lacks Xin. The
                // getter then returns the fallback and the setter drops the value without error.
                if(m_DataTable.Columns.Contains("Xin"))
                {
                    System.Data.DataRow _row = m_DataTable.Rows[0];
                    if(_row["Xin"]!=DBNull.Value)
                    {
                        ret = (double)_row["Xin"];
                    }
                    else 
                    {
                        ret = 1.0;    
                    }
                }
                else
                {
                    ret = 1.0;
                }
                return ret;
            }
            set
            {
                // When the column is absent the assignment is skipped silently, so setting Xin to
                // 0.5 and reading it back returns 1.0.
                if (m_DataTable.Columns.Contains("Xin"))
                {
                    m_DataTable.Rows[0]["Xin"] = value;
                }
            }
        }

        /// <summary>
        /// Follows the same guarded pattern as Xin, with 0 as the fallback in both the DBNull and
        /// missing-column cases.
        /// </summary>
        public double Xout
        {
            get
            {
                double ret;
                if (m_DataTable.Columns.Contains("Xout"))
                {
                    System.Data.DataRow _row = m_DataTable.Rows[0];
                    if (_row["Xout"] != DBNull.Value)
                    {
                        ret = (double)_row["Xout"];
                    }
                    else
                    {
                        ret = 0;
                    }
                }
                else
                {
                    ret = 0.0;
                }
                return ret;
            }
            set
            {
                if (m_DataTable.Columns.Contains("Xout"))
                {
                    m_DataTable.Rows[0]["Xout"] = value;
                }
            }
        }

        /// <summary>
        /// An int cell read with the same guards as Xin and Xout. It returns 0 when the column is
        /// absent or holds DBNull.
        /// </summary>
        public int ForwardFlow
        {
            get
            {
                int ret;
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                {
                    System.Data.DataRow _row = m_DataTable.Rows[0];
                    if (_row["ForwardFlow"] != DBNull.Value)
                    {
                        ret = (int)_row["ForwardFlow"];
                    }
                    else
                    {
                        ret = 0;
                    }
                }
                else
                {
                    ret = 0;
                }
                return ret;
            }
            set
            {
                // Without the column the value is discarded, so a following get returns 0 whatever
                // was assigned.
                if (m_DataTable.Columns.Contains("ForwardFlow"))
                {
                    m_DataTable.Rows[0]["ForwardFlow"] = value;
                }
            }
        }

    }
}
