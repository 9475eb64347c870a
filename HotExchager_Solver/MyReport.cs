/*
 * Wraps a single-row DataTable so that a heat-exchanger calculation report can be read and written
 * through typed properties and saved to or loaded from disk. The constructor defines the columns
 * but adds no row, so a row must be added or loaded before any property is used, because every
 * accessor indexes Rows[0]. Some accessors check that their column exists and fall back to a
 * default when the column or the value is missing. The rest cast the cell directly and throw on a
 * missing row, a missing column or DBNull. The Is* properties each test the integer "Type" cell
 * against one code, and ReadXml replaces the row contents from a length-prefixed file through a
 * temporary XML file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Utility;

namespace HotExchager_Solver
{
	/// <summary>
	/// Abstract, so it is only used through derived types; all state lives in m_DataTable, which
	/// derived code and callers share through ReportDataTable.
	/// </summary>
	public abstract class MyReport
	{
		/// <summary>
		/// The one table behind every property; its first row is the report, and any further rows
		/// are ignored by the accessors.
		/// </summary>
		protected DataTable m_DataTable = new DataTable();

		/// <summary>
		/// Builds the schema only: no row is added here, so Rows[0] throws until a caller adds a
		/// row or ReadXml loads one. The order of Add calls fixes the column ordinals noted in the
		/// trailing comments, e.g. "Type" is ordinal 10.
		/// </summary>
		public MyReport()
		{
			//_DataTable structure initialize
			m_DataTable.TableName = "Solvotro_Report";
			m_DataTable.Columns.Add("Name", typeof(string));//0
			m_DataTable.Columns.Add("Date", typeof(string)); //1
			m_DataTable.Columns.Add("Version", typeof(string));//2
			m_DataTable.Columns.Add("Autor", typeof(string));//3
			m_DataTable.Columns.Add("Company", typeof(string));//4
			m_DataTable.Columns.Add("NReport", typeof(int));//5
			m_DataTable.Columns.Add("Object", typeof(string));//6
			m_DataTable.Columns.Add("Watermark", typeof(string));//7
			m_DataTable.Columns.Add("CompanyAddress", typeof(string));//8
			m_DataTable.Columns.Add("CompanyContacts", typeof(string));//9
			// Holds the report kind code that ReportType exposes and that the Is* properties
			// compare against 0 through 8.
			m_DataTable.Columns.Add("Type", typeof(int));  //10

			m_DataTable.Columns.Add("Solution", typeof(string));//11
			m_DataTable.Columns.Add("FrameType", typeof(string));//12
			m_DataTable.Columns.Add("FrameNumber", typeof(int));//13
			m_DataTable.Columns.Add("MaxPowerIndex", typeof(int));//14
			m_DataTable.Columns.Add("MaxPower", typeof(string));//15

			m_DataTable.Columns.Add("PlaneCount", typeof(int));//16
			m_DataTable.Columns.Add("PlaneType", typeof(string));//17
			m_DataTable.Columns.Add("Proc", typeof(int));//18
			// Image columns store Bitmap objects inside the row, and WriteSchema output has to
			// carry them when the table is serialized.
			m_DataTable.Columns.Add("PlaneMaterial", typeof(string));//19
			m_DataTable.Columns.Add("WrapperMaterial", typeof(string));//20

			m_DataTable.Columns.Add("Wmax", typeof(double));  //21
			m_DataTable.Columns.Add("Wmin", typeof(double));  //22
			m_DataTable.Columns.Add("Rotl", typeof(double));  //23
			m_DataTable.Columns.Add("PlaneIndex", typeof(int));//24
			m_DataTable.Columns.Add("WrapperIndex", typeof(int));//25

			m_DataTable.Columns.Add("Comment", typeof(string));//26
			m_DataTable.Columns.Add("Price", typeof(float));//27
			m_DataTable.Columns.Add("StringTag", typeof(string));//28
			m_DataTable.Columns.Add("IntTag", typeof(int));//29
			m_DataTable.Columns.Add("SingleTag", typeof(float)); //30

			// Holds a whole nested DataTable as a cell value, exposed by DataLength.
			m_DataTable.Columns.Add("DoubleTag", typeof(double));//31
			m_DataTable.Columns.Add("SDQ", typeof(string));//32
			m_DataTable.Columns.Add("ZFactor", typeof(int));//33
			m_DataTable.Columns.Add("PlateComponent", typeof(string)); //34
			m_DataTable.Columns.Add("ChannelHotComponent", typeof(string));//35
			
			m_DataTable.Columns.Add("ChannelColdComponent", typeof(string));//36
			m_DataTable.Columns.Add("Speciality", typeof(int));//37
			m_DataTable.Columns.Add("HotVolume", typeof(string));//38
			m_DataTable.Columns.Add("ColdVolume", typeof(string));//39
			m_DataTable.Columns.Add("FullSpeciality", typeof(string));//40
			
			m_DataTable.Columns.Add("ID", typeof(string));//41
			m_DataTable.Columns.Add("RTN", typeof(bool));//42
			m_DataTable.Columns.Add("Picture", typeof(Bitmap));//43
			m_DataTable.Columns.Add("LogoForMrt", typeof(Bitmap));//44
			m_DataTable.Columns.Add("PTOType", typeof(int));//45

			// The four Guid columns are read back with direct casts, so an unset cell makes those
			// getters throw.
			m_DataTable.Columns.Add("GuidQ", typeof(Guid));//46
			m_DataTable.Columns.Add("GuidG", typeof(Guid));//47
			m_DataTable.Columns.Add("GuidDP", typeof(Guid));//48
			m_DataTable.Columns.Add("GuidDeltaAirP", typeof(Guid));//49
			// These names start with a digit and are reached only by string name, through
			// TwoStepIndex2 and TwoStepIndex1.
			m_DataTable.Columns.Add("2stepIndex2", typeof(Int32));//50

			m_DataTable.Columns.Add("2stepIndex1", typeof(Int32));//51
			m_DataTable.Columns.Add("MonoblockIndex", typeof(Int32));//52
			m_DataTable.Columns.Add("LowReverseIndex", typeof(Int32));//53
			m_DataTable.Columns.Add("IncludeFlanges", typeof(bool)); //54
			m_DataTable.Columns.Add("Z", typeof(string));//55

			m_DataTable.Columns.Add("plateThicknessIndex", typeof(Int32));//56
			m_DataTable.Columns.Add("PicturePTO", typeof(Bitmap)); //57
			m_DataTable.Columns.Add("DataLength", typeof(DataTable));//58
		}

		public Guid GuidQ
		{
			get
			{
				// Direct cast: throws if no row exists or the cell is still DBNull, since DBNull
				// cannot be cast to Guid.
				return (Guid)m_DataTable.Rows[0]["GuidQ"];
			} 
			set { m_DataTable.Rows[0]["GuidQ"] = value; }
		}

		public Guid GuidG
		{
			get
			{
				return (Guid)m_DataTable.Rows[0]["GuidG"];
			} 
			set { m_DataTable.Rows[0]["GuidG"] = value; }
		}

		public Guid GuidDP
		{
			get
			{
				return (Guid)m_DataTable.Rows[0]["GuidDP"];
			} 
			set { m_DataTable.Rows[0]["GuidDP"] = value; }
		}

		public Guid GuidDeltaAirP
		{
			get
			{
				return (Guid)m_DataTable.Rows[0]["GuidDeltaAirP"];
			}
			set { m_DataTable.Rows[0]["GuidDeltaAirP"] = value; }
		}

		public Bitmap PicturePTO
		{
			get
			{
				return (Bitmap)m_DataTable.Rows[0]["PicturePTO"];
			}
			set { m_DataTable.Rows[0]["PicturePTO"] = value; }
		}

		public DataTable DataLength
		{
			get
			{
				return (DataTable)m_DataTable.Rows[0]["DataLength"];
			}
			set { m_DataTable.Rows[0]["DataLength"] = value; }
		}

		/// <summary>
		/// Коэффициент аэродинамического сопротивления - ПРИСВОЕНИЕ ФОРМАТА string!!!
		/// </summary>
		public string Z
		{
			get
			{
				// Guarded pattern: if the column is absent (possible after ReportDataTable is
				// replaced with another table) or the cell is DBNull, the getter returns ""
				// instead of throwing. It still needs Rows[0] to exist.
				if (m_DataTable.Columns.Contains("Z"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["Z"] != DBNull.Value)
						return (string)eachRow["Z"];
					else
						return "";
				}
				return "";
				
			}
			// The setter silently drops the value when the column is missing, so a write then a
			// read returns "" rather than the written value.
			set { if(m_DataTable.Columns.Contains("Z")) m_DataTable.Rows[0]["Z"] = value; }
		}

		/// <summary>
		/// Номер толщины пластины
		/// </summary>
		public int plateThicknessIndex
		{
			get
			{
				if (m_DataTable.Columns.Contains("plateThicknessIndex"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["plateThicknessIndex"] != DBNull.Value)
						return (int)eachRow["plateThicknessIndex"];
					else
						return 0;
				}
				else
					return 0;
			}
			set { if (m_DataTable.Columns.Contains("plateThicknessIndex")) m_DataTable.Rows[0]["plateThicknessIndex"] = value; }
		}

		/// <summary>
		/// Двуступенчатый теплообменник 2-я ступень -индекс-
		/// </summary>
		public int TwoStepIndex2
		{
			get
			{
				// Unlike most guarded int accessors, the fallback here is 1, not 0, for both a
				// missing column and an empty cell.
				if (m_DataTable.Columns.Contains("2stepIndex2"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["2stepIndex2"] != DBNull.Value)
						return (int)eachRow["2stepIndex2"];
					else
						return 1;
				}
				else
					return 1;
			}
			set { if (m_DataTable.Columns.Contains("2stepIndex2")) m_DataTable.Rows[0]["2stepIndex2"] = value; }
		}

		/// <summary>
		/// Двуступенчатый теплообменник 1-я ступень -индекс-
		/// </summary>
		public int TwoStepIndex1
		{
			get
			{
				// Same fallback of 1 as TwoStepIndex2.
				if (m_DataTable.Columns.Contains("2stepIndex1"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["2stepIndex1"] != DBNull.Value)
						return (int)eachRow["2stepIndex1"];
					else
						return 1;
				}
				else
					return 1;
			}
			set { if (m_DataTable.Columns.Contains("2stepIndex1")) m_DataTable.Rows[0]["2stepIndex1"] = value; }
		}

		/// <summary>
		/// Моноблочный теплообменник - индекс позиции исполнения -
		/// </summary>
		public int MonoblockIndex
		{
			get
			{
				// The fallback here is 0.
				if (m_DataTable.Columns.Contains("MonoblockIndex"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["MonoblockIndex"] != DBNull.Value)
						return (int)eachRow["MonoblockIndex"];
					else
						return 0;
				}
				else
					return 0;
			}
			set { if (m_DataTable.Columns.Contains("MonoblockIndex")) m_DataTable.Rows[0]["MonoblockIndex"] = value; }
		}

		/// <summary>
		/// Низкотемпературный газовый охладитель с возвратом - индекс позиции исполнения -
		/// </summary>
		public int LowReverseIndex
		{
			get
			{
				// The fallback here is 1, like the two-step indexes.
				if (m_DataTable.Columns.Contains("LowReverseIndex"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["LowReverseIndex"] != DBNull.Value)
						return (int)eachRow["LowReverseIndex"];
					else
						return 1;
				}
				else
					return 1;
			}
			set { if (m_DataTable.Columns.Contains("LowReverseIndex")) m_DataTable.Rows[0]["LowReverseIndex"] = value; }
		}

		public Bitmap Picture
		{
			get
			{
				return (Bitmap)m_DataTable.Rows[0]["Picture"];
			} 
			set { m_DataTable.Rows[0]["Picture"] = value; }
		}

		public Bitmap LogoForMrt
		{
			get
			{
				return (Bitmap)m_DataTable.Rows[0]["LogoForMrt"];
			}
			set { m_DataTable.Rows[0]["LogoForMrt"] = value; }
		}

		public string PlateComponent
		{
			get
			{
				return (string)m_DataTable.Rows[0]["PlateComponent"];
			}
			set { m_DataTable.Rows[0]["PlateComponent"] = value; }
		}

		public string ChannelHotComponent
		{
			get
			{
				return (string)m_DataTable.Rows[0]["ChannelHotComponent"];
			}
			set { m_DataTable.Rows[0]["ChannelHotComponent"] = value; }
		}

		public string ChannelColdComponent
		{
			get
			{
				return (string)m_DataTable.Rows[0]["ChannelColdComponent"];
			}
			set { m_DataTable.Rows[0]["ChannelColdComponent"] = value; }
		}

		public double R
		{
			get
			{
				// R is backed by the "Rotl" column, not a column named R; an empty or missing cell
				// yields 0.0.
				if (m_DataTable.Columns.Contains("Rotl"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["Rotl"] != DBNull.Value)
						return (double)eachRow["Rotl"];
					else
						return 0.0;
				}
				else
					return 0.0;
			}
			set { if (m_DataTable.Columns.Contains("Rotl")) m_DataTable.Rows[0]["Rotl"] = value; }
		}

		public int ZFactor
		{
			get
			{
				// An empty or missing cell yields 0.
				if (m_DataTable.Columns.Contains("ZFactor"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["ZFactor"] != DBNull.Value)
						return (int)eachRow["ZFactor"];
					else
						return 0;
				}
				else
					return 0;
			}
			set { if (m_DataTable.Columns.Contains("ZFactor")) m_DataTable.Rows[0]["ZFactor"] = value; }
		}

		/// <summary>
		/// Индекс маркировки: углеродистая, нержавейка, титан, медь, двухметалл
		/// </summary>
		public int PlaneIndex
		{
			get
			{
				// An empty or missing cell yields 0.
				if (m_DataTable.Columns.Contains("PlaneIndex"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["PlaneIndex"] != DBNull.Value)
						return (int)eachRow["PlaneIndex"];
					else
						return 0;
				}
				else
					return 0;
			}
			set { if (m_DataTable.Columns.Contains("PlaneIndex")) m_DataTable.Rows[0]["PlaneIndex"] = value; }
		}

		public string SDQ
		{
			get
			{
				return (string)m_DataTable.Rows[0]["SDQ"];
			}
			set { m_DataTable.Rows[0]["SDQ"] = value; }
		}

		public DataTable ReportDataTable
		{
			// Replacing the table redirects every accessor to the new one: guarded accessors
			// return defaults for columns it lacks, while unguarded ones throw an
			// ArgumentException for a missing column name.
			get { return m_DataTable; } set { m_DataTable = value; }
		}

		/// <summary>
		/// Saves the report as two sibling files built from pathFile without an extension. For
		/// example, "C:\r\rep" yields "C:\r\rep.xml" with the table and its schema, and
		/// "C:\r\rep.bin" with five text lines.
		/// </summary>
		public void WriteXml(string pathFile, string fileName, string calculationType, string date, string objectCalculate, string autor)
		{
			//Write the structure of datatable in XML format
			try
			{
				// WriteSchema embeds the column types, so typed values such as int, Guid and bool
				// can be restored on read.
				ReportDataTable.WriteXml(pathFile + ".xml", System.Data.XmlWriteMode.WriteSchema);
				using (StreamWriter sw = new StreamWriter(pathFile + ".bin"))
				{
                    // Line order is fileName, calculationType, date, objectCalculate, autor; a
                    // reader must consume them in that order.
                    sw.WriteLine(fileName);
					sw.WriteLine(calculationType); sw.WriteLine(date); sw.WriteLine(objectCalculate); sw.WriteLine(autor);
				}
			}
			catch
			{
				// Any failure in either write only shows a message box; the caller gets no
				// exception and no return value to detect it.
				MessageBox.Show("Cannot save report!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//ридуча xml отчета
		public bool ReadXml(string FileName)
		{ 
            // A missing file returns false without a message. Other failures are caught below,
            // shown and also turned into false.
            if (!File.Exists(FileName))
                return false;
			bool done = false; 
			try
			{
				// Expected layout: a first line with a character count n, then n characters of
				// schema text, then two separator characters, then the XML body. For example, a
				// first line "250" makes the next 250 characters become xsd.
				StreamReader sr = new StreamReader(FileName);
				int i = 0;
				// If the first line is not a number, i stays 0, so xsd is empty and the whole
				// remainder is treated as the XML body.
				Int32.TryParse(sr.ReadLine(), out i);
				char[] chrs = new char[i];
				sr.Read(chrs, 0, i);
				string xml = sr.ReadToEnd();
				// Drops the two characters between the schema block and the XML. A remainder
				// shorter than two characters throws, which is caught and yields false.
				xml = xml.Remove(0, 2);
				string xsd = new string(chrs);
				sr.Close();
				// The temporary file has a fixed name in the user's roaming application data
				// folder, so each load overwrites the same file.
				string pathxml = (System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)) + "\\" + "_" + "xml" + ".xml";
				StreamWriter sw1 = new StreamWriter(pathxml);
				sw1.Write(xml);
				sw1.Close();

				// Clear removes the rows but keeps the constructor's columns, so the loaded row
				// must fit that existing schema.
				m_DataTable.Clear();
				// DataTable.ReadXml matches elements by table name, so the name is set only when
				// the schema text names that table.
				if (xsd.Contains("Solvotro_Report"))
					m_DataTable.TableName = "Solvotro_Report";

				XmlReaderSettings settings = new XmlReaderSettings();
				// Prohibiting DTDs and clearing the resolver keeps the reader from processing DTD
				// declarations or fetching external resources while parsing.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader dataReader = XmlReader.Create(pathxml, settings))
					m_DataTable.ReadXml(dataReader);

				// This is reached only on success; if ReadXml throws, the temporary file stays
				// until the next load overwrites it.
				File.Delete(pathxml);

				done = true;
                

			}
			catch(Exception ex)
			{
				// Shows the full exception text; done stays false, so the method returns false.
				MessageBox.Show(ex.ToString());
			}
			return done;
		}

		/// <summary>
		/// Same result as ReadXml; it adds no checks of its own.
		/// </summary>
		public bool ReadReport(string FileName)
		{
			return ReadXml(FileName);
		}

		/// <summary>
		/// True only when the Type code is 0.
		/// </summary>
		public bool IsConstruct
		{
			get
			{
				// Shared by every Is* property: no row gives false; a DBNull cell becomes -1 and
				// never matches; a cell that is not an int makes the cast throw, which is caught
				// and gives false.
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 0;
			}
		}

		/// <summary>
		/// True only when the Type code is 6.
		/// </summary>
		public bool IsAir
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 6;
			}
		}




		/// <summary>
		/// True only when the Type code is 1.
		/// </summary>
		public bool IsCheckFor
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 1;
			}
		}

		/// <summary>
		/// True only when the Type code is 2.
		/// </summary>
		public bool IsTwoStep
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 2;
			}
		}

		/// <summary>
		/// True only when the Type code is 3.
		/// </summary>
		public bool IsMonoblock
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 3;
			}
		}

		/// <summary>
		/// True only when the Type code is 4.
		/// </summary>
		public bool IsLowBackward
		{
			get 
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 4;
			}
		}

		/// <summary>
		/// True only when the Type code is 5.
		/// </summary>
		public bool IsCheckForPlus
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				return v == 5;
				
			}
		}

		#region Обходы для IsAirCheckFor и IsTwoStepCheck

		/// <summary>
		/// True only when the Type code is 7.
		/// </summary>
		public bool IsAirCheckFor
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				if (v == 7)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// True only when the Type code is 8.
		/// </summary>
		public bool IsTwoStepCheck
		{
			get
			{
				if (m_DataTable.Rows.Count < 1)
					return false;
				int v = -1;
				DataRow eachRow = m_DataTable.Rows[0];
				try
				{
					v = eachRow["Type"] != DBNull.Value ? (int)eachRow["Type"] : -1;
				}
				catch
				{
					return false;
				}
				if (v == 8)
					return true;
				else
					return false;
			}
		}

		#endregion

		/// <summary>
		/// From here on most accessors cast directly, so reading a cell that was never set throws
		/// InvalidCastException, because DBNull cannot be cast to string or a value type.
		/// </summary>
		public string Name
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Name"];
			}
			set { m_DataTable.Rows[0]["Name"] = value; }
		}

		public string Date
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Date"];
			}
			set { m_DataTable.Rows[0]["Date"] = value; }
		}

		public string Version
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Version"];
			}
			set { m_DataTable.Rows[0]["Version"] = value; }
		}

		public string Autor
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Autor"];
			}
			set { m_DataTable.Rows[0]["Autor"] = value; }
		}

		public string Company
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Company"];
			}
			set { m_DataTable.Rows[0]["Company"] = value; }
		}

		public string Watermark
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Watermark"];
			}
			set { m_DataTable.Rows[0]["Watermark"] = value; }
		}

		public string CompanyAddress
		{
			get
			{
				return (string)m_DataTable.Rows[0]["CompanyAddress"];
			}
			set { m_DataTable.Rows[0]["CompanyAddress"] = value; }
		}

		public string CompanyContacts
		{
			get
			{
				return (string)m_DataTable.Rows[0]["CompanyContacts"];
			} 
			set { m_DataTable.Rows[0]["CompanyContacts"] = value; }
		}

		public string Object
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Object"];
			} 
			set { m_DataTable.Rows[0]["Object"] = value; }
		}

		/// <summary>
		/// An unset cell throws here rather than returning 0.
		/// </summary>
		public int NReport
		{
			get
			{
				return (int)m_DataTable.Rows[0]["NReport"];
			}
			set { m_DataTable.Rows[0]["NReport"] = value; }
		}

		public string Solution
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Solution"];
			}
			set { m_DataTable.Rows[0]["Solution"] = value; }
		}

		public string FrameType
		{
			get
			{
				return (string)m_DataTable.Rows[0]["FrameType"];
			}
			set { m_DataTable.Rows[0]["FrameType"] = value; }
		}

		public int FrameNumber
		{
			get
			{
				return (int)m_DataTable.Rows[0]["FrameNumber"];
			} 
			set { m_DataTable.Rows[0]["FrameNumber"] = value; }
		}

		public int MaxPowerIndex
		{
			get
			{
				return (int)m_DataTable.Rows[0]["MaxPowerIndex"];
			}
			set { m_DataTable.Rows[0]["MaxPowerIndex"] = value; }
		}

		public string MaxPower
		{
			get
			{
				return (string)m_DataTable.Rows[0]["MaxPower"];
			}
			set { m_DataTable.Rows[0]["MaxPower"] = value; }
		}

		public int PlaneCount
		{
			get
			{
				return (int)m_DataTable.Rows[0]["PlaneCount"];
			}
			set { m_DataTable.Rows[0]["PlaneCount"] = value; }
		}

		public string PlaneType
		{
			get
			{
				return (string)m_DataTable.Rows[0]["PlaneType"];
			} 
			set { m_DataTable.Rows[0]["PlaneType"] = value; }
		}

		public int Proc
		{
			get
			{
				return (int)m_DataTable.Rows[0]["Proc"];
			}
			set { m_DataTable.Rows[0]["Proc"] = value; }
		}

		/// <summary>
		/// Reads the same "Type" cell as the Is* properties, but with no row-count, DBNull or cast
		/// guard, so it throws where they would return false.
		/// </summary>
		public int ReportType
		{
			get
			{
				return (int)m_DataTable.Rows[0]["Type"];
			}
			set { m_DataTable.Rows[0]["Type"] = value; }
		}

		public string PlaneMaterial
		{
			get
			{
				return (string)m_DataTable.Rows[0]["PlaneMaterial"];
			}
			set { m_DataTable.Rows[0]["PlaneMaterial"] = value; }
		}

		public string WrapperMaterial
		{
			get
			{
				return (string)m_DataTable.Rows[0]["WrapperMaterial"];
			}
			set { m_DataTable.Rows[0]["WrapperMaterial"] = value; }
		}

		public string Comment
		{
			get
			{
				return (string)m_DataTable.Rows[0]["Comment"];
			}
			set { m_DataTable.Rows[0]["Comment"] = value; }
		}

		/// <summary>
		/// The column is typed float, so the cell holds a Single and the direct cast to float
		/// matches it.
		/// </summary>
		public float Price
		{
			get
			{
				return (float)m_DataTable.Rows[0]["Price"];
			}
			set { m_DataTable.Rows[0]["Price"] = value; }
		}

		public int PTOType
		{
			get
			{
				return (int)m_DataTable.Rows[0]["PTOType"];
			}
			set { m_DataTable.Rows[0]["PTOType"] = value; }
		}

		public string StringTag
		{
			get
			{
				return (string)m_DataTable.Rows[0]["StringTag"];
			} 
			set { m_DataTable.Rows[0]["StringTag"] = value; }
		}

		public int IntTag
		{
			get
			{
				return (int)m_DataTable.Rows[0]["IntTag"];
			} 
			set { m_DataTable.Rows[0]["IntTag"] = value; }
		}

		public int WrapperIndex
		{
			get
			{
				return (int)m_DataTable.Rows[0]["WrapperIndex"];
			} 
			set { m_DataTable.Rows[0]["WrapperIndex"] = value; }
		}

		public float SingleTag
		{
			get
			{
				return (float)m_DataTable.Rows[0]["SingleTag"];
			} 
			set { m_DataTable.Rows[0]["SingleTag"] = value; }
		}

		public double DoubleTag
		{
			get
			{
				return (double)m_DataTable.Rows[0]["DoubleTag"];
			}
			set { m_DataTable.Rows[0]["DoubleTag"] = value; }
		}

		public int Speciality
		{
			get
			{
				// An empty or missing cell yields 0.
				if (m_DataTable.Columns.Contains("Speciality"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["Speciality"] != DBNull.Value)
						return (int)eachRow["Speciality"];
					else
						return 0;
				}
				else
					return 0;
			}
			set { if (m_DataTable.Columns.Contains("Speciality")) m_DataTable.Rows[0]["Speciality"] = value; }
		}

		public string HotVolume
		{
			get
			{
				if (m_DataTable.Columns.Contains("HotVolume"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					// The fallback is the string "0", not an empty string, for both an empty cell
					// and a missing column.
					if (eachRow["HotVolume"] != DBNull.Value)
						return (string)eachRow["HotVolume"];
					else
						return "0";
				}
				else
					return "0";
			}
			set { if (m_DataTable.Columns.Contains("HotVolume")) m_DataTable.Rows[0]["HotVolume"] = value; }
		}

		public string ColdVolume
		{
			get
			{
				if (m_DataTable.Columns.Contains("ColdVolume"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					// The fallback is the string "0", as for HotVolume.
					if (eachRow["ColdVolume"] != DBNull.Value)
						return (string)eachRow["ColdVolume"];
					else
						return "0";
				}
				else
					return "0";
			}
			set { if (m_DataTable.Columns.Contains("ColdVolume")) m_DataTable.Rows[0]["ColdVolume"] = value; }
		}

		public string FullSpeciality
		{
			get
			{
				// The default is read from KitConstant before the column check and is returned
				// whenever the column is missing or empty.
				string defaultSpec = KitConstant.PTOSpecialityO;
				if (m_DataTable.Columns.Contains("FullSpeciality"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["FullSpeciality"] != DBNull.Value)
						return (string)eachRow["FullSpeciality"];
					else
						return defaultSpec;
				}
				return defaultSpec;
			}
			set { if (m_DataTable.Columns.Contains("FullSpeciality")) m_DataTable.Rows[0]["FullSpeciality"] = value; }
		}

		/// <summary>
		/// Обозначение Теплообменника
		/// </summary>
		public string ID
		{
			get
			{
				// An empty or missing ID reads as an empty string.
				string defaultSpec = "";
				if (m_DataTable.Columns.Contains("ID"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["ID"] != DBNull.Value)
						return (string)eachRow["ID"];
					else
						return defaultSpec;
				}
				return defaultSpec;
			}
			set { if (m_DataTable.Columns.Contains("ID")) m_DataTable.Rows[0]["ID"] = value; }
		}

		public bool RTN
		{
			get
			{
				// An empty or missing cell reads as false.
				bool defaultSpec = false;
				if (m_DataTable.Columns.Contains("RTN"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["RTN"] != DBNull.Value)
						return (bool)eachRow["RTN"];
					else
						return defaultSpec;
				}
				return defaultSpec;
			}
			set { if (m_DataTable.Columns.Contains("RTN")) m_DataTable.Rows[0]["RTN"] = value; }
		}

		public bool IncludeFlanges
		{
			get
			{
				// An empty or missing cell reads as false, and the setter ignores writes when the
				// column is absent.
				bool defaultSpec = false;
				if (m_DataTable.Columns.Contains("IncludeFlanges"))
				{
					DataRow eachRow = m_DataTable.Rows[0];
					if (eachRow["IncludeFlanges"] != DBNull.Value)
						return (bool)eachRow["IncludeFlanges"];
					else
						return defaultSpec;
				}
				return defaultSpec;
			}
			set { if (m_DataTable.Columns.Contains("IncludeFlanges")) m_DataTable.Rows[0]["IncludeFlanges"] = value; }
		}

	}
}
