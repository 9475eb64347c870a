/*
 * Builds two report forms for one calculated heat exchanger solution from an input row (drOL) and
 * a solution row (drSolution), and picks the Kmax limit for the solver. DatReport and PrintReport
 * each fill a single-row DataTable named "MyDataTable" with nearly the same columns. Both map the
 * measure ids and medium ids held in drOL to scaled numbers and medium indexes, but they apply the
 * scale factors in opposite directions. DatReport serializes its table into a length-prefixed
 * schema-plus-data string, while PrintReport returns the table itself with an extra Bitmap
 * "Picture" column. The two report methods read only their arguments and static values, whereas
 * GetTempKmax reads the solver's instance fields m_T1, m_T3 and the shell indexes.
 */
using System;
using TalveNex;
using Utility;
using System.Xml.Serialization;
using MathCore;
using System.IO;
using System.Text;
using PhisicsDependency;
using System.Data;
using VersionControl;

namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        /// <summary>
        /// отчет для .dat файла
        /// </summary>
        public string DatReport(DataRow drOL, DataRow drSolution, string ClientName)
        {
            // The columns and their types here decide the text that WriteXmlSchema emits later, so
            // adding, renaming or retyping a column changes both the schema and the length prefix
            // in the returned string.
            DataTable d1 = new DataTable();
            d1.TableName = "MyDataTable";
            d1.Columns.Add("Name", typeof(String));
            d1.Columns.Add("Date", typeof(String));
            d1.Columns.Add("Version", typeof(String));
            d1.Columns.Add("Autor", typeof(String));
            d1.Columns.Add("Company", typeof(String));
            d1.Columns.Add("NReport", typeof(Int32));
            d1.Columns.Add("Object", typeof(String));
            d1.Columns.Add("Type", typeof(Int32));
            d1.Columns.Add("Solution", typeof(String));
            d1.Columns.Add("FrameType", typeof(String));
            d1.Columns.Add("FrameNumber", typeof(Int32));
            d1.Columns.Add("MaxPowerIndex", typeof(Int32));
            d1.Columns.Add("MaxPower", typeof(String));
            d1.Columns.Add("PlaneCount", typeof(Int32));
            d1.Columns.Add("PlaneType", typeof(String));
            d1.Columns.Add("Proc", typeof(Int32));
            d1.Columns.Add("PlaneMaterial", typeof(String));
            d1.Columns.Add("WrapperMaterial", typeof(String));
            d1.Columns.Add("Wmax", typeof(Double));
            d1.Columns.Add("Wmin", typeof(Double));
            d1.Columns.Add("Rotl", typeof(Double));
            d1.Columns.Add("PlaneIndex", typeof(Int32));
            d1.Columns.Add("WrapperIndex", typeof(Int32));
            d1.Columns.Add("Comment", typeof(String));
            d1.Columns.Add("Price", typeof(float));
            d1.Columns.Add("StringTag", typeof(String));
            d1.Columns.Add("IntTag", typeof(Int32));
            d1.Columns.Add("SingleTag", typeof(Single));
            d1.Columns.Add("DoubleTag", typeof(Double));
            d1.Columns.Add("SDQ", typeof(String));
            d1.Columns.Add("ZFactor", typeof(Int32));
            d1.Columns.Add("PlateComponent", typeof(String));
            d1.Columns.Add("ChannelHotComponent", typeof(String));
            d1.Columns.Add("ChannelColdComponent", typeof(String));
            d1.Columns.Add("Speciality", typeof(Int32));
            d1.Columns.Add("HotVolume", typeof(String));
            d1.Columns.Add("ColdVolume", typeof(String));
            d1.Columns.Add("FullSpeciality", typeof(String));
            d1.Columns.Add("ID", typeof(String));
            d1.Columns.Add("RTN", typeof(Boolean));
            d1.Columns.Add("2stepIndex2", typeof(Int32));
            d1.Columns.Add("2stepIndex1", typeof(Int32));
            d1.Columns.Add("MonoblockIndex", typeof(Int32));
            d1.Columns.Add("LowReverseIndex", typeof(Int32));
            d1.Columns.Add("_Q", typeof(Double));
            d1.Columns.Add("_G1", typeof(Double));
            d1.Columns.Add("_T1", typeof(Double));
            d1.Columns.Add("_T2", typeof(Double));
            d1.Columns.Add("_G2", typeof(Double));
            d1.Columns.Add("_T3", typeof(Double));
            d1.Columns.Add("_T4", typeof(Double));
            d1.Columns.Add("MediemHotName", typeof(String));
            d1.Columns.Add("MediemColdName", typeof(String));
            d1.Columns.Add("MediemHotIndex", typeof(Int32));
            d1.Columns.Add("MediemColdIndex", typeof(Int32));
            d1.Columns.Add("MediemHotProc", typeof(Int32));
            d1.Columns.Add("MediemColdProc", typeof(Int32));
            d1.Columns.Add("Weight", typeof(Double));
            d1.Columns.Add("HeName", typeof(String));
            d1.Columns.Add("Configure", typeof(String));
            d1.Columns.Add("LambdaIndex", typeof(Int32));
            d1.Columns.Add("CommonInfo", typeof(String));
            d1.Columns.Add("MaxT", typeof(Int32));
            d1.Columns.Add("SourceDQ", typeof(Int32));
            d1.Columns.Add("SourceDPHot", typeof(Double));
            d1.Columns.Add("SourceDPCold", typeof(Double));
            d1.Columns.Add("DQ", typeof(Double));
            d1.Columns.Add("SearchString", typeof(String));
            d1.Columns.Add("SearchStringIndex", typeof(Int32));
            d1.Columns.Add("MaxTIndex", typeof(Int32));
            d1.Columns.Add("SpeedHotString", typeof(String));
            d1.Columns.Add("SpeedColdString", typeof(String));

            d1.Columns.Add("ChannelType", typeof(Int32));
            d1.Columns.Add("LMTD", typeof(Double));
            d1.Columns.Add("Q", typeof(Double));
            d1.Columns.Add("ChannelsCount", typeof(Int32));
            d1.Columns.Add("K", typeof(Double));
            d1.Columns.Add("KI", typeof(Double));
            d1.Columns.Add("WCHot", typeof(Double));
            d1.Columns.Add("WCCold", typeof(Double));
            d1.Columns.Add("WPHot", typeof(Double));
            d1.Columns.Add("WPCold", typeof(Double));
            d1.Columns.Add("dPpHot", typeof(Double));
            d1.Columns.Add("dPcHot", typeof(Double));
            d1.Columns.Add("dPpCold", typeof(Double));
            d1.Columns.Add("dPcCold", typeof(Double));
            d1.Columns.Add("ReHot", typeof(Double));
            d1.Columns.Add("ReCold", typeof(Double));
            d1.Columns.Add("PrHot", typeof(Double));
            d1.Columns.Add("PrCold", typeof(Double));
            d1.Columns.Add("T2", typeof(Double));
            d1.Columns.Add("T4", typeof(Double));
            d1.Columns.Add("outDQ", typeof(Double));
            d1.Columns.Add("Square", typeof(Double));
            d1.Columns.Add("AlfaHot", typeof(Double));
            d1.Columns.Add("AlfaCold", typeof(Double));
            d1.Columns.Add("Mixed", typeof(Boolean));
            d1.Columns.Add("ChannelType1", typeof(Int32));
            d1.Columns.Add("ChannelCount_TM", typeof(Int32));
            d1.Columns.Add("WCHot_TM", typeof(Double));
            d1.Columns.Add("WCCold_TM", typeof(Double));
            d1.Columns.Add("dPcHot_TM", typeof(Double));
            d1.Columns.Add("dPcCold_TM", typeof(Double));
            d1.Columns.Add("ReHot_TM", typeof(Double));
            d1.Columns.Add("ReCold_TM", typeof(Double));
            d1.Columns.Add("ConnectionHot", typeof(String));
            d1.Columns.Add("ConnectionCold", typeof(String));
            d1.Columns.Add("FrameLength", typeof(int));
            d1.Columns.Add("MaxPlanes", typeof(int));
            d1.Columns.Add("Collontitul", typeof(String));
            d1.Columns.Add("ApplicationData", typeof(String));
            d1.Columns.Add("Ts", typeof(double));
            d1.Columns.Add("Ps", typeof(double));
            d1.Columns.Add("Xin", typeof(double));
            d1.Columns.Add("Xout", typeof(double));
            d1.Columns.Add("ForwardFlow", typeof(int));
            
            // Columns that are never assigned below keep DBNull in the row, for example Wmax,
            // Wmin, Rotl, PlateComponent, HotVolume, ColdVolume, ID and RTN.
            DataRow drNewRow1 = d1.NewRow();
            drNewRow1["Name"] = "";
            drNewRow1["Date"] = "";
            drNewRow1["Version"] = "web-version " + HeatExchangerVersion.Version;
            drNewRow1["Autor"] = ClientName;
            drNewRow1["Company"] = "";
            drNewRow1["NReport"] = 1;
            drNewRow1["Object"] = "";
            drNewRow1["Type"] = 0;
            // This method reads drSolution's "solution" column, while PrintReport fills the same
            // report column from "PrintSolution".
            drNewRow1["Solution"] = drSolution["solution"];
            drNewRow1["FrameType"] = "";
            drNewRow1["FrameNumber"] = 0;
            // The (double) cast unboxes, so drSolution["P"] must hold a double and not an int or
            // DBNull. The comparison is exact: P = 10.0 gives index 0, and P = 16 or 10.0001 gives
            // index 1.
            drNewRow1["MaxPowerIndex"] = (double)drSolution["P"] == 10 ? 0 : 1;
            drNewRow1["MaxPower"] = drSolution["P"];
            drNewRow1["Configure"] = "";
            drNewRow1["PlaneCount"] = drSolution["PlatesNum"];
            drNewRow1["PlaneType"] = "";
            drNewRow1["Proc"] = 0;
            drNewRow1["PlaneMaterial"] = "";
            drNewRow1["WrapperMaterial"] = "";
            drNewRow1["PlaneIndex"] = 0;
            drNewRow1["WrapperIndex"] = 1;
            // The timestamp is formatted with DateTime.Now.ToString() in the current culture, so
            // the comment text depends on the server's culture settings.
            drNewRow1["Comment"] = "Расчет сделан в web версии расчетной программы " + DateTime.Now.ToString();
            drNewRow1["Price"] = 0F;
            drNewRow1["StringTag"] = "";
            drNewRow1["IntTag"] = 0;
            drNewRow1["SingleTag"] = 0.0F;
            drNewRow1["DoubleTag"] = 0;
            drNewRow1["Speciality"] = 0;

            // Here the full speciality is a fixed KitConstant value, whereas PrintReport copies it
            // from drSolution.
            drNewRow1["FullSpeciality"] = KitConstant.PTOSpecialityO;
            drNewRow1["ApplicationData"] = "";
           
            // The id must be a boxed Guid, or the cast throws. Only these four ids set _Q, and any
            // other id leaves it DBNull. Worked examples with Q = 2.5: the first id gives 2500,
            // the second gives 2500000, the third gives 2.5 / 0.86 ≈ 2.907, and the fourth gives
            // 2.5 / 8.6e-7 ≈ 2906976.7.
            Guid qm = (Guid)drOL["QMeasureId"];
            if (qm == new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc"))
            { drNewRow1["_Q"] = (double)drSolution["Q"] * 1000; }
            else if (qm == new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a"))
            { drNewRow1["_Q"] = (double)drSolution["Q"] * 1000000; }
            else if (qm == new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC"))
            { drNewRow1["_Q"] = (double)drSolution["Q"] / 0.86; }
            else if (qm == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"))
            { drNewRow1["_Q"] = (double)drSolution["Q"] / (860 * Math.Pow(10,-9)); }

            

            // The first id copies G1 and G2 unchanged, and the second divides them by 3.6, so 36
            // becomes 10. Any other id leaves both columns DBNull.
            Guid gm = (Guid)drOL["GMeasureId"];
            if (gm == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38"))
            {
                drNewRow1["_G1"] = (double)drSolution["G1"];
                drNewRow1["_G2"] = (double)drSolution["G2"];

            }
            else if (gm == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                drNewRow1["_G1"] = (double)drSolution["G1"] / 3.6;
                drNewRow1["_G2"] = (double)drSolution["G2"] / 3.6;
            }

            // The pressure inputs come from drOL's R1 and R2, not from the solution row. With R1 =
            // 5, the first id gives 5 / 10 * 98067 = 49033.5 and the second gives 5000. Any other
            // id leaves both columns unset.
            Guid rm = (Guid)drOL["RMeasureId"];
            if (rm == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee"))
            {
                drNewRow1["SourceDPHot"] = (double)drOL["R1"] / 10 * 98067;
                drNewRow1["SourceDPCold"] = (double)drOL["R2"] / 10 * 98067;
            }
            else if (rm == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec"))
            {
                drNewRow1["SourceDPHot"] = (double)drOL["R1"] * 1000;
                drNewRow1["SourceDPCold"] = (double)drOL["R2"] * 1000;
            }

            // The temperatures are copied as they are, so their stored types must convert to the
            // Double columns.
            drNewRow1["_T1"] = drSolution["T1"];
            drNewRow1["_T2"] = drSolution["T2"];
            drNewRow1["_T3"] = drSolution["T3"];
            drNewRow1["_T4"] = drSolution["T4"];

            // MaxTIndex ends up as the position in KitTemperature.MaxT whose value is written
            // alongside it, so the MaxT and MaxTIndex columns always refer to the same entry.
            int[] MaxT = KitTemperature.MaxT;
            int MaxTIndex = 0;
            foreach (int temper in MaxT)
            {
                // Matches the first entry of KitTemperature.MaxT within 1 degree of drOL["T"]; if
                // none matches, the entry GetNearest gives is used.
                if (Math.Abs(temper - (double)drOL["T"]) < 1)
                    break;
                MaxTIndex++;
            }
            // The loop runs to the end only when no entry lies within 1 degree of T. For example,
            // T = 97.4 with no entry in (96.4, 98.4) leaves MaxTIndex equal to the array length,
            // and the index of GetNearest's value is used instead.
            if (MaxTIndex == MaxT.Length)
                MaxTIndex = Array.IndexOf(MaxT, KitTemperature.GetNearest((double)drOL["T"]));

            // The stored value is the table entry and not the raw input, so T = 99.6 matched
            // against an entry of 100 records 100.
            drNewRow1["MaxT"] = MaxT[MaxTIndex];
            drNewRow1["MaxTIndex"] = MaxTIndex;
            // DQ is taken straight from drOL's X column and must convert to Double.
            drNewRow1["DQ"] = drOL["X"];

            // The same three medium Guids are used for the hot side and the cold side. Water
            // always gets index 0 and a fixed percentage of 20. An id outside these three leaves
            // the hot medium columns DBNull.
            Guid environHot = (Guid)drOL["EnvironmentHotId"];
            if (environHot == new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9"))
            {
                drNewRow1["MediemHotIndex"] = 0;
                drNewRow1["MediemHotName"] = "Вода";
                drNewRow1["MediemHotProc"] = 20;
            }
            else if (environHot == new Guid("25fb8684-4742-4778-8d80-0c857ec465d4"))
            {
                drNewRow1["MediemHotIndex"] = 1;
                drNewRow1["MediemHotName"] = "Этиленгликоль";
                // The double-then-int cast truncates the percentage, so 39.8 becomes 39, and the
                // stored value must be a boxed double.
                drNewRow1["MediemHotProc"] = (int)(double)drOL["PercentHot"];
            }
            else if (environHot == new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf"))
            {
                drNewRow1["MediemHotIndex"] = 2;
                drNewRow1["MediemHotName"] = "Пропиленгликоль";
                drNewRow1["MediemHotProc"] = (int)(double)drOL["PercentHot"];
            }



            // This mirrors the hot side but reads PercentCold, with the same index numbering 0, 1,
            // 2.
            Guid environCold = (Guid)drOL["EnvironmentColdId"];
            if (environCold == new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9"))
            {
                drNewRow1["MediemColdIndex"] = 0;
                drNewRow1["MediemColdName"] = "Вода";
                drNewRow1["MediemColdProc"] = 20;
            }
            else if (environCold == new Guid("25fb8684-4742-4778-8d80-0c857ec465d4"))
            {
                drNewRow1["MediemColdIndex"] = 1;
                drNewRow1["MediemColdName"] = "Этиленгликоль";
                drNewRow1["MediemColdProc"] = (int)(double)drOL["PercentCold"];
            }
            else if (environCold == new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf"))
            {
                drNewRow1["MediemColdIndex"] = 2;
                drNewRow1["MediemColdName"] = "Пропиленгликоль";
                drNewRow1["MediemColdProc"] = (int)(double)drOL["PercentCold"];
            }

           
            // From here on, most calculated-result columns get fixed zeros, empty strings or
            // false, so the .dat output carries only the input conditions set above.
            drNewRow1["SourceDQ"] = 0;
            drNewRow1["SearchString"] = "";
            // The PtoType value from drOL must convert to Int32, because the column is typed that
            // way.
            drNewRow1["SearchStringIndex"] = drOL["PtoType"];
            drNewRow1["LambdaIndex"] = 0;
            drNewRow1["CommonInfo"] = "";
            drNewRow1["Weight"] = 0;
            drNewRow1["HeName"] = "";

            drNewRow1["ChannelType"] = 0;
            drNewRow1["LMTD"] = 0;
            drNewRow1["Q"] = 0;
            drNewRow1["ChannelsCount"] = 0;
            drNewRow1["K"] = 0;
            drNewRow1["KI"] = 0;
            drNewRow1["WCHot"] = 0;
            drNewRow1["WCCold"] = 0;
            drNewRow1["WPHot"] = 0;
            drNewRow1["WPCold"] = 0;
            drNewRow1["dPpHot"] = 0;
            drNewRow1["dPcHot"] = 0;
            drNewRow1["dPpCold"] = 0;
            drNewRow1["dPcCold"] = 0;
            drNewRow1["ReHot"] = 0;
            drNewRow1["ReCold"] = 0;
            drNewRow1["PrHot"] = 0;
            drNewRow1["PrCold"] = 0;
            drNewRow1["T2"] = 0;
            drNewRow1["T4"] = 0;
            drNewRow1["outDQ"] = 0;
            drNewRow1["Square"] = 0;
            drNewRow1["AlfaHot"] = 0;
            drNewRow1["AlfaCold"] = 0;
            drNewRow1["Mixed"] = false;
            drNewRow1["ChannelType1"] = 0;
            drNewRow1["ChannelCount_TM"] = 0;
            drNewRow1["WCHot_TM"] = 0;
            drNewRow1["WCCold_TM"] = 0;
            drNewRow1["dPcHot_TM"] = 0;
            drNewRow1["dPcCold_TM"] = 0;
            drNewRow1["ReHot_TM"] = 0;
            drNewRow1["ReCold_TM"] = 0;
            drNewRow1["ConnectionHot"] = "";
            drNewRow1["ConnectionCold"] = "";
            drNewRow1["FrameLength"] = 0;
            drNewRow1["MaxPlanes"] = 0;
            drNewRow1["Collontitul"] = "";
            
            drNewRow1["SpeedHotString"] = "";
            drNewRow1["SpeedColdString"] = "";
            drNewRow1["Ts"] = 0;
            drNewRow1["Ps"] = 0;
            drNewRow1["SDQ"] = "";
            drNewRow1["ZFactor"] = 0;

            drNewRow1["Xin"] = 0;
            drNewRow1["Xout"] = 0;
            drNewRow1["ForwardFlow"] = 0;

            drNewRow1["2stepIndex2"] = 0;
            drNewRow1["2stepIndex1"] = 0;
            drNewRow1["MonoblockIndex"] = 0;
            drNewRow1["LowReverseIndex"] = 0;
            // The row has to be added before serialization, because WriteXml writes only rows that
            // are in the table.
            d1.Rows.Add(drNewRow1);

            // StringWriter reports UTF-16 as its encoding, so the XML declaration that
            // WriteXmlSchema writes names utf-16.
            StringBuilder builder = new StringBuilder();
            StringWriter writer = new StringWriter(builder);
            d1.WriteXmlSchema(writer);
            string XmlSchema = builder.ToString();
            // Replace works only on this exact declaration text. If the writer emits a different
            // declaration, the schema keeps its original one and nothing fails.
            XmlSchema = XmlSchema.Replace(@"<?xml version=""1.0"" encoding=""utf-16""?>", @"<?xml version=""1.0"" standalone=""yes""?>");

            StringBuilder builder2 = new StringBuilder();
            StringWriter writer2 = new StringWriter(builder2);
            // The data goes into a separate builder so that the schema and the data stay two
            // distinct strings.
            d1.WriteXml(writer2);
            string XmlData = builder2.ToString();



            // The result is the character count of the rewritten schema, a CRLF, the schema,
            // another CRLF and then the data XML. For example, a 6000-character schema makes the
            // string start with "6000\r\n". A reader can use that count to split the schema from
            // the data.
            return XmlSchema.Length + "\r\n" + XmlSchema + "\r\n" + XmlData;
        }

        
        /// <summary>
        /// отчет для печати
        /// </summary>
        public DataTable PrintReport(DataRow drOL, DataRow drSolution, string ClientName)
        {
            // The columns match DatReport's, plus a "Picture" column typed as
            // System.Drawing.Bitmap. Because of that column, the table carries an image object for
            // printing rather than only text and numbers.
            DataTable d1 = new DataTable()
         {
             TableName = "MyDataTable",
             Columns = {   
                    { "Name",typeof (String) }, 
                    { "Date", typeof (String) },
                    { "Version", typeof(String)},
                    { "Autor", typeof(String)},
                    { "Company", typeof(String)},
                    { "NReport", typeof(Int32)},
                    { "Object", typeof(String)},
                    { "Type", typeof(Int32)},
                    { "Solution", typeof(String)},
                    { "FrameType", typeof(String)},
                    { "FrameNumber", typeof(Int32)},
                    { "MaxPowerIndex", typeof(Int32)},
                    { "MaxPower", typeof(String)},
                    { "PlaneCount", typeof(Int32)},
                    { "PlaneType", typeof(String)},
                    { "Proc", typeof(Int32)},
                    { "PlaneMaterial", typeof(String)},
                    { "WrapperMaterial", typeof(String)},
                    { "Wmax", typeof(Double)},
                    { "Wmin", typeof(Double)},
                    { "Rotl", typeof(Double)},
                    { "PlaneIndex", typeof(Int32)},
                    { "WrapperIndex", typeof(Int32)},
                    { "Comment", typeof(String)},
                    { "Price", typeof(float)},
                    { "StringTag", typeof(String)},
                    { "IntTag", typeof(Int32)},
                    { "SingleTag", typeof(Single)},
                    { "DoubleTag", typeof(Double)},
                    { "SDQ", typeof(String)},
                    {"ZFactor", typeof(Int32) },
                    { "PlateComponent", typeof(String) },
                    { "ChannelHotComponent", typeof(String) },
                    { "ChannelColdComponent", typeof(String) },
                    {"Speciality", typeof(Int32) },
                    { "HotVolume", typeof(String) },
                    { "ColdVolume", typeof(String) },
                    { "FullSpeciality", typeof(String) },
                    { "ID", typeof(String)},
                    { "RTN", typeof(Boolean)},
                    { "Picture", typeof(System.Drawing.Bitmap)},
                    { "2stepIndex2", typeof(Int32)},
                    { "2stepIndex1", typeof(Int32)},
                    { "MonoblockIndex", typeof(Int32)},
                    { "LowReverseIndex", typeof(Int32)},
                    { "_Q", typeof(Double)},
                    { "_G1", typeof(Double)},
                    { "_T1", typeof(Double)},
                    { "_T2", typeof(Double)},
                    { "_G2", typeof(Double)},
                    { "_T3", typeof(Double)},
                    { "_T4", typeof(Double)},
                    { "MediemHotName", typeof(String)},
                    { "MediemColdName", typeof(String)},
                    { "MediemHotIndex", typeof(Int32)},
                    { "MediemColdIndex", typeof(Int32)},
                    { "MediemHotProc", typeof(Int32)},
                    { "MediemColdProc", typeof(Int32)},
                    { "Weight", typeof(Double)},
                    { "HeName", typeof(String)},
                    { "Configure", typeof(String)},
                    { "LambdaIndex", typeof(Int32)},
                    { "CommonInfo", typeof(String)},
                    { "MaxT", typeof(Int32)},
                    { "SourceDQ", typeof(Int32)},
                    { "SourceDPHot", typeof(Double)},
                    { "SourceDPCold", typeof(Double)},
                    { "DQ", typeof(Double)},
                    { "SearchString", typeof(String)},
                    { "SearchStringIndex", typeof(Int32)},
                    { "MaxTIndex", typeof(Int32)},
                    { "SpeedHotString", typeof(String)},
                    { "SpeedColdString", typeof(String)},

                    { "ChannelType", typeof(Int32)},
                    { "LMTD", typeof(Double)},
                    { "Q", typeof(Double)},
                    { "ChannelsCount", typeof(Int32)},
                    { "K", typeof(Double)},
                    { "KI", typeof(Double)},
                    { "WCHot", typeof(Double)},
                    { "WCCold", typeof(Double)},
                    { "WPHot", typeof(Double)},
                    { "WPCold", typeof(Double)},
                    { "dPpHot", typeof(Double)},
                    { "dPcHot", typeof(Double)},
                    { "dPpCold", typeof(Double)},
                    { "dPcCold", typeof(Double)},
                    { "ReHot", typeof(Double)},
                    { "ReCold", typeof(Double)},
                    { "PrHot", typeof(Double)},
                    { "PrCold", typeof(Double)},
                    { "T2", typeof(Double)},
                    { "T4", typeof(Double)},
                    { "outDQ", typeof(Double)},
                    { "Square", typeof(Double)},
                    { "AlfaHot", typeof(Double)},
                    { "AlfaCold", typeof(Double)},
                    { "Mixed", typeof(Boolean)},
                    { "ChannelType1", typeof(Int32)},
                    { "ChannelCount_TM", typeof(Int32)},
                    { "WCHot_TM", typeof(Double)},
                    { "WCCold_TM", typeof(Double)},
                    { "dPcHot_TM", typeof(Double)},
                    { "dPcCold_TM", typeof(Double)},
                    { "ReHot_TM", typeof(Double)},
                    { "ReCold_TM", typeof(Double)},
                    { "ConnectionHot", typeof(String)},
                    { "ConnectionCold", typeof(String)},
                    { "FrameLength", typeof(Int32)},
                    { "MaxPlanes", typeof(Int32)},
                    { "Collontitul", typeof(String)},
                    { "ApplicationData", typeof(String)},
                    { "Ts", typeof(double)},
                    { "Ps", typeof(double)},
                    { "Xin", typeof(double)},
                    { "Xout", typeof(double)},
                    { "ForwardFlow", typeof(int)}
                 }
         };

            DataRow dataRow = d1.NewRow();
            
            // The value stored in drSolution["Picture"] must be a Bitmap or DBNull to fit the
            // column type.
            dataRow["Picture"] = drSolution["Picture"];

            dataRow["ConnectionHot"] = drSolution["ConnectionHot"];
            // The (string) cast requires PTOType to hold a string, and the wrapper material
            // depends on its prefix and content.
            string type = (string)drSolution["PTOType"];
            string wrapperMaterial;
            PTO_Name ptoName = new StandartName();
            // Only types that start with StandartName's Prefix or with "НН" get a gasket material
            // from GetGasketMaterialId. Every other type shows "---".
            if (type.StartsWith(ptoName.Prefix) || type.StartsWith("НН"))
            {
                wrapperMaterial = GetGasketMaterialId(ref drOL);
                // For example, a type containing "145" with the EPDM_160 material gets that
                // constant's text followed by " Glued". The same type with any other material, or
                // a "НН" type without "113" or "145", keeps the material as returned.
                if ((type.Contains("113") || type.Contains("145")) &&
                    (wrapperMaterial == KitConstant.EPDM_160 || wrapperMaterial == KitConstant.NITRIL_140))
                    wrapperMaterial += " Glued";
            }
            else
            {
                wrapperMaterial = "---";
            }
            dataRow["WrapperMaterial"] = wrapperMaterial;
            dataRow["PlaneMaterial"] = drSolution["PlaneMaterial"];

            
            
            dataRow["PlateComponent"] = drSolution["PlateComponent"];
            dataRow["SDQ"] = drSolution["SDQ"];
            dataRow["HotVolume"] = drSolution["HotVolume"];
            dataRow["ColdVolume"] = drSolution["ColdVolume"];
            dataRow["Name"] = "";
            dataRow["Date"] = "";
            dataRow["Version"] = "web-version " + HeatExchangerVersion.Version;
            dataRow["Autor"] = ClientName;
            dataRow["Company"] = "";
            dataRow["NReport"] = 1;
            dataRow["Object"] = "";
            dataRow["Type"] = 0;
            // Unlike DatReport, this method uses drSolution's PrintSolution and MaxPower, and it
            // fixes MaxPowerIndex at 1 without looking at P.
            dataRow["Solution"] = drSolution["PrintSolution"];
            dataRow["FrameType"] = "";
            dataRow["FrameNumber"] = 0;
            dataRow["MaxPowerIndex"] = 1;
            dataRow["MaxPower"] = drSolution["MaxPower"];
            dataRow["Configure"] = "";
            dataRow["PlaneCount"] = drSolution["PlatesNum"];
            dataRow["PlaneType"] = "";
            dataRow["Proc"] = 0;
            dataRow["PlaneIndex"] = 0;
            dataRow["WrapperIndex"] = 1;
            dataRow["Comment"] = "Расчет сделан в web версии расчетной программы " + DateTime.Now.ToString();
            dataRow["Price"] = 0F;
            // The generic StringTag column carries the solution's HeatTransfetFactor value into
            // the printed report.
            dataRow["StringTag"] = drSolution["HeatTransfetFactor"];
            dataRow["IntTag"] = 0;
            dataRow["SingleTag"] = 0.0F;
            dataRow["DoubleTag"] = 0;
            dataRow["Speciality"] = 0;
            dataRow["ApplicationData"] = "";
            dataRow["ChannelHotComponent"] = drSolution["AssemblingHotChanels"];
            dataRow["ChannelColdComponent"] = drSolution["AssemblingColdChanels"];
            dataRow["FullSpeciality"] = drSolution["FullSpeciality"];
            // This overwrites the empty Date set a few lines above, so the printed report shows
            // today's date in the current culture's short format.
            dataRow["Date"] = DateTime.Now.ToShortDateString();
            // The ids are the same four as in DatReport, but here every branch except the third
            // also multiplies by 0.86, and an unknown id prints 0. With Q = 2: the first id gives
            // 2000 * 0.86 = 1720, the third gives 2, and the fourth gives 2 / 8.6e-7 * 0.86 ≈
            // 2000000.
            Guid qm = (Guid)drOL["QMeasureId"];
            double q = 0;
            if (qm == new Guid("04399cad-00fb-4ce2-8de2-31bb946792dc"))
            {
                q = (double)drSolution["Q"] * 1000;
                q = q * 0.86;
            }
            else
            if (qm == new Guid("273fc2c2-7683-4265-a8a6-400847fd8e0a"))
            {
                q = (double)drSolution["Q"] * 1000000;
                q = q * 0.86;
            }
            else
            if (qm == new Guid("91C829FA-6AE8-4315-91F3-02FE38D185DC"))
            { 
                q = (double)drSolution["Q"];
            }
            else
            if (qm == new Guid("648c0045-b97f-4a06-87ca-9af85e4aba07"))
            {
                q = (double)drSolution["Q"] / (860 * Math.Pow(10, -9));
                q = q * 0.86;
            }

            dataRow["_Q"] = q;



            // This is the reverse of DatReport's direction. The first id multiplies by 3.6, so 10
            // becomes 36, and the second copies the value unchanged. An unknown id prints 0 for
            // both flows.
            Guid gm = (Guid)drOL["GMeasureId"];
            double g1 = 0;
            double g2 = 0;
            if (gm == new Guid("23DCA111-A4C6-4df2-9D39-5D2C59721F38"))
            {
                g1 = (double)drSolution["G1"];
                g2 = (double)drSolution["G2"];
                g1 = g1 * 3.6;
                g2 = g2 * 3.6;
            }
            else if (gm == new Guid("07db4c19-2b41-4ddf-bf95-a11fe7879abd"))
            {
                g1 = (double)drSolution["G1"];
                g2 = (double)drSolution["G2"];
            }
            dataRow["_G1"] = g1;
            dataRow["_G2"] = g2;


            // Unlike DatReport, the pressures come from drSolution's R1 and R2. The first id
            // copies them, and the second turns R = 50 into 50 * 1000 * 10 / 98067 ≈ 5.0986. An
            // unknown id prints 0.
            Guid rm = (Guid)drOL["RMeasureId"];
            double sdp1 = 0;
            double sdp2 = 0;
            if (rm == new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee"))
            {
                sdp1 = (double)drSolution["R1"];
                sdp2 = (double)drSolution["R2"];
            }
            else if (rm == new Guid("0da74ffe-93e3-4cd8-a484-0b1c214e25ec"))
            {
                sdp1 = (double)drSolution["R1"];
                sdp2 = (double)drSolution["R2"];
                sdp1 = sdp1 * 1000 * 10 / 98067;
                sdp2 = sdp2 * 1000 * 10 / 98067;
            }
            dataRow["SourceDPHot"] = sdp1;
            dataRow["SourceDPCold"] = sdp2;

            dataRow["_T1"] = drSolution["T1"];
            dataRow["_T2"] = drSolution["T2"];
            dataRow["_T3"] = drSolution["T3"];
            dataRow["_T4"] = drSolution["T4"];

            // MaxT is copied from drSolution's T without the table lookup that DatReport does, and
            // MaxTIndex is left DBNull.
            dataRow["MaxT"] = drSolution["T"];

            dataRow["DQ"] = drOL["X"];

            // For printing, the medium name and percentage go into one string, while the index and
            // percentage columns are still filled as in DatReport.
            String coolant = "";

            Guid environHot = (Guid)drOL["EnvironmentHotId"];
            if (environHot == new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9"))
            {
                dataRow["MediemHotIndex"] = 0;
                coolant = "Вода";
                dataRow["MediemHotProc"] = 20;
            }
            else if (environHot == new Guid("25fb8684-4742-4778-8d80-0c857ec465d4"))
            {
                dataRow["MediemHotIndex"] = 1;
                coolant = "Этиленгликоль ";
                // The truncated percentage is added to the name, so 40.0 produces "Этиленгликоль
                // 40 %". The space between name and number comes from the trailing space in the
                // literal.
                int percent = (int)(double)drOL["PercentHot"];
                
                coolant += percent.ToString() + " %";
                dataRow["MediemHotProc"] = percent;
            }
            else if (environHot == new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf"))
            {
                dataRow["MediemHotIndex"] = 2;
                coolant = "Пропиленгликоль ";
                int percent = (int)(double)drOL["PercentHot"];
                
                coolant += percent.ToString() + " %";
                dataRow["MediemHotProc"] = percent;
            }

            dataRow["MediemHotName"] = coolant;

            // The same coolant variable is reused here, and each matching branch assigns it afresh
            // before it is stored as the cold medium name.
            Guid environCold = (Guid)drOL["EnvironmentColdId"];
            if (environCold == new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9"))
            {
                dataRow["MediemColdIndex"] = 0;
                coolant = "Вода"; 
                dataRow["MediemColdProc"] = 20;
            }
            else if (environCold == new Guid("25fb8684-4742-4778-8d80-0c857ec465d4"))
            {
                dataRow["MediemColdIndex"] = 1;
                coolant = "Этиленгликоль ";
                int percent = (int)(double)drOL["PercentCold"];
                
                coolant += percent.ToString() + " %";
                dataRow["MediemColdProc"] = percent;
            }
            else if (environCold == new Guid("95bf98fa-f1d5-4300-ab77-545738f9ddbf"))
            {
                dataRow["MediemColdIndex"] = 2;
                coolant = "Пропиленгликоль ";
                int percent = (int)(double)drOL["PercentCold"];
                
                coolant += percent.ToString() + " %";
                dataRow["MediemColdProc"] = percent;
            }

            dataRow["MediemColdName"] = coolant;

            dataRow["SourceDQ"] = 0;
            dataRow["SearchString"] = "";
            dataRow["SearchStringIndex"] = drOL["PtoType"];
            dataRow["LambdaIndex"] = 0;
            dataRow["CommonInfo"] = "";
            // Weight and Square come from the solution's NetWeight and HeatExchangeSurface, where
            // DatReport writes 0 for both.
            dataRow["Weight"] = drSolution["NetWeight"];
            dataRow["HeName"] = "";

            dataRow["ChannelType"] = 0;
            dataRow["LMTD"] = 0;
            dataRow["Q"] = 0;
            dataRow["ChannelsCount"] = 0;
            dataRow["K"] = 0;
            dataRow["KI"] = 0;
            dataRow["WCHot"] = 0;
            dataRow["WCCold"] = 0;
            dataRow["WPHot"] = 0;
            dataRow["WPCold"] = 0;
            dataRow["dPpHot"] = 0;
            dataRow["dPcHot"] = 0;
            dataRow["dPpCold"] = 0;
            dataRow["dPcCold"] = 0;
            dataRow["ReHot"] = 0;
            dataRow["ReCold"] = 0;
            dataRow["PrHot"] = 0;
            dataRow["PrCold"] = 0;
            dataRow["T2"] = 0;
            dataRow["T4"] = 0;
            dataRow["outDQ"] = 0;
            dataRow["Square"] = drSolution["HeatExchangeSurface"];
            dataRow["AlfaHot"] = 0;
            dataRow["AlfaCold"] = 0;
            dataRow["Mixed"] = false;
            dataRow["ChannelType1"] = 0;
            dataRow["ChannelCount_TM"] = 0;
            dataRow["WCHot_TM"] = 0;
            dataRow["WCCold_TM"] = 0;
            dataRow["dPcHot_TM"] = 0;
            dataRow["dPcCold_TM"] = 0;
            dataRow["ReHot_TM"] = 0;
            dataRow["ReCold_TM"] = 0;
            // ConnectionHot was copied from the solution earlier, while ConnectionCold is set to
            // an empty string here.
            dataRow["ConnectionCold"] = "";
            dataRow["FrameLength"] = 0;
            dataRow["MaxPlanes"] = 0;
            dataRow["Collontitul"] = "";
            dataRow["SpeedHotString"] = "";
            dataRow["SpeedColdString"] = "";
            dataRow["Ts"] = 0;
            dataRow["Ps"] = 0;
            dataRow["ZFactor"] = 0;

            dataRow["Xin"] = 0;
            dataRow["Xout"] = 0;
            dataRow["ForwardFlow"] = 0;
            
            dataRow["2stepIndex2"] = 0;
            dataRow["2stepIndex1"] = 0;
            dataRow["MonoblockIndex"] = 0;
            dataRow["LowReverseIndex"] = 0;
            d1.Rows.Add(dataRow);


            // The caller gets the table with its single row still attached, including the Picture
            // object.
            return d1;
        }


        // Изменение ограничения kmax
        private double GetTempKmax(DataRow drIn)
        {
            // This starts from the shared KitConstant.Kmax and replaces it only when all four
            // checks below pass.
            var kMax = KitConstant.Kmax;
            // Both bounds are inclusive: m_T1 = 115 and m_T3 = 50 still pass, while 115.1 or 49.9
            // fail.
            var m_T1IsOk = m_T1 <= 115;
            // Both shell indexes must be strictly below the ChangableHega value of HegdMarkaEnum.
            // If either index equals or exceeds it, the default Kmax is kept.
            var hegdMarkiAreOk = m_ShellHotIndex < (int) HegdMarkaEnum.ChangableHega &&
                                 m_ShellColdIndex < (int) HegdMarkaEnum.ChangableHega;
            var T3IsOk = m_T3 >= 50;
            var applicationIsOk = false;
            var applicationFieldName = "aim";
            // Columns[name] returns null for a missing column, so rows without "aim" or with
            // DBNull there simply fail this check and raise no exception. A present value must be
            // a boxed Guid for the cast to work.
            if (drIn.Table.Columns[applicationFieldName] != null && drIn[applicationFieldName] != DBNull.Value)
                applicationIsOk = (Guid)drIn[applicationFieldName] ==
                                  new Guid("6D61CD2B-C08A-4A1D-821C-34E7A0F5ECFA");

            if (m_T1IsOk && hegdMarkiAreOk && T3IsOk && applicationIsOk) 
            {
                // For example, with m_T1 = 110, m_T3 = 60, both shells below ChangableHega and a
                // matching aim, the result is 8720.93023255814. Raising m_T1 to 120 returns
                // KitConstant.Kmax instead.
                kMax = 8720.93023255814;
            }


            return kMax;

        }

    }
}
