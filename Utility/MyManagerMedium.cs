/*
 * Stores properties of a medium as tabulated curves and moves them to and from XML through an
 * ADO.NET DataSet. MyMedium holds one property: a name, temperature points X, matching values Y
 * and an Aproximation kind, and it copies these to or from a DataRow. MyManagerMedium owns a list
 * of MyMedium, the medium name, the English name, an integer temperature range, and a DataSet with
 * an environment table at index 0 and a property table at index 1. Writing rebuilds both tables
 * from current state. Reading clears the list, loads the DataSet, then rebuilds fields and list
 * from its rows.
 */
#region Using

using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Xml;
using Utility;

#endregion

namespace Utility
{
    /// <summary>
    /// Класс работы с XML- и данными
    /// </summary>
    public class MyMedium
    {

        /// <summary>
        /// Property name; ToString returns it.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Temperature points. Count is taken from this array alone, and Y's length is never
        /// compared with it.
        /// </summary>
        private double[] m_X;
        private double[] m_Y;
        private Aproximation m_Aprox;
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public MyMedium()
        {
            m_Name = "Untitled";
            // No points until X and Y are assigned, so Count reports 0.
            m_X = m_Y = null;
            m_Aprox = Aproximation.PolynomialPoint;
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="Name">Имя свойства</param>
        /// <param name="X">Температура</param>
        /// <param name="Y">Свойство</param>
        /// <param name="Aprox">Тип аппроксимации</param>
        public MyMedium(string Name, double[] X, double[] Y, Aproximation Aprox)
        {
            m_Name = Name;
            // Arrays are stored by reference, not copied. Later changes to the caller's array show
            // up here, and LoadDefaulLiquidtMedium passes one T array to all four properties.
            m_X = X;
            m_Y = Y;
            m_Aprox = Aprox;
        }
        /// <summary>
        /// Наименование свойства
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// Температура
        /// </summary>
        public double[] X
        {
            get
            {
                return m_X;
            }
            set
            {
                m_X = value;
            }
        }
        /// <summary>
        /// Свойство
        /// </summary>
        public double[] Y
        {
            get
            {
                return m_Y;
            }
            set
            {
                m_Y = value;
            }
        }
        /// <summary>
        /// Колличество точек
        /// </summary>
        public int Count
        {
            get
            {
                // A null X counts as zero points rather than throwing.
                if (m_X == null)
                {
                    return 0;
                }
                return m_X.Length;
            }
        }
        /// <summary>
        /// Тип аппроксимации
        /// </summary>
        public Aproximation Aprox
        {
            get 
            {
                return m_Aprox; 
            }
            set 
            {
                m_Aprox = value; 
            }
        }

        /// <summary>
        /// Запись в строку данных
        /// </summary>
        /// <param name="dr">Строка таблицы</param>
        public void Write(ref DataRow dr)
        {
            // Column names must match those of the manager's property table. That table's
            // m_NameEng column is not set here.
            dr["m_Name"] = m_Name;
            dr["m_X"] = m_X;
            dr["m_Y"] = m_Y;
            dr["m_Aprox"] = m_Aprox;
        }
        /// <summary>
        /// Чтение из строки данных
        /// </summary>
        /// <param name="dr">Строка таблицы</param>
        public void Read(ref DataRow dr)
        {

            // Each cell is cast directly. A DBNull in any of these four columns throws
            // InvalidCastException, which propagates out of the manager's read loop.
            m_Name = (string)dr["m_Name"];
            m_X = (double[])dr["m_X"];
            m_Y = (double[])dr["m_Y"];
            m_Aprox = (Aproximation)dr["m_Aprox"];
        }
        /// <summary>
        /// Вывести имя
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Name;
        }
    }   

    /// <summary>
    /// Класс манипулирующий средами
    /// </summary>
    public class MyManagerMedium
    {   
        private string m_Name;
        private string m_NameEng;
        /// <summary>
        /// Temperature range. The default medium also uses these two values as the X points of
        /// every property.
        /// </summary>
        private int m_MinT;
        private int m_MaxT;

        /// <summary>
        /// Properties of the medium in insertion order; GetMedium indexes into this list.
        /// </summary>
        private List<MyMedium> m_list;
        /// <summary>
        /// Serialization buffer reused by every read and write. Its rows are cleared at the start
        /// of each call, so it mirrors the list only during one call.
        /// </summary>
        private DataSet m_DataSet;
        /// <summary>
        /// Конструктор
        /// </summary>
        public MyManagerMedium()
        {
            m_list = new List<MyMedium>();
            m_Name = "New fluid";
            m_NameEng = "New fluid";
            m_MinT = 0;
            m_MaxT = 150;
            // The DataSet takes the initial m_Name as its name, which DataSet uses as the XML root
            // element. Later changes to Name do not rename it.
            m_DataSet = new System.Data.DataSet(m_Name);
            // Table order is fixed, environment first and properties second. Every read and write
            // looks the tables up by these indexes.
            DataTable Environment = new DataTable();
            DataTable tab = new DataTable();
            Environment.Columns.Add("m_Name", typeof(string));
            Environment.Columns.Add("m_NameEng", typeof(string));
            Environment.Columns.Add("m_MinT", typeof(int));
            Environment.Columns.Add("m_MaxT", typeof(int));           
            tab.Columns.Add("m_Name", typeof(string));
            tab.Columns.Add("m_NameEng", typeof(string));
            // Array columns hold double[] objects, and MyMedium.Read casts these cells back to
            // double[].
            tab.Columns.Add("m_X", typeof(double[]));
            tab.Columns.Add("m_Y", typeof(double[]));
            tab.Columns.Add("m_Aprox", typeof(Aproximation));
            m_DataSet.Tables.Add(Environment);
            m_DataSet.Tables.Add(tab);
        }



        /// <summary>
        /// Добавить среду
        /// </summary>
        /// <param name="medium"></param>
        public void AddMedium(MyMedium medium)
        {
            // No duplicate check is made: adding two media with the same Name keeps both.
            m_list.Add(medium);
        }
        /// <summary>
        /// Очистить список
        /// </summary>
        public void Clear()
        {
            // Empties only the property list; the name, the English name and the range keep their
            // values.
            m_list.Clear();
        }
        /// <summary>
        /// Получить среду по ее номеру в массиве
        /// </summary>
        /// <param name="index">Номер среды в массиве</param>
        /// <returns>Окрузение</returns>
        public MyMedium GetMedium(int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from List.
            return m_list[index];
        }
        /// <summary>
        /// Колличество свойств
        /// </summary>
        public int Count
        {
            get
            {
                return m_list.Count;
            }
        }

        /// <summary>
        /// Метод возвращает свойства
        /// воды в диапазоне 0...150 градусов
        /// </summary>
        public void LoadDefaulLiquidtMedium()
        {            
            double[] T;
            double[] Prop;
            // Replaces any existing properties and resets the range before building the four
            // defaults.
            this.Clear();
            m_MinT = 0;
            m_MaxT = 150;
            // One two-point array is shared by all four properties, so each is defined only at 0
            // and 150. Changing an element of one medium's X changes the X of the others too.
            T = new double[2] { m_MinT, m_MaxT };
            // Плотность от 950 до 900
            Prop = new double[2] { 950.0, 900.0 };
            // Each default is a straight pair of end values; for example, density is 950 at 0 and
            // 900 at 150.
            m_list.Add(new MyMedium(KitConstant.HeatProp_Density, T, Prop, Aproximation.PolynomialPoint));
            // Теплоемкость от 4200 до 4300
            Prop = new double[2] { 4200.0, 4300.0 };
            m_list.Add(new MyMedium(KitConstant.HeatProp_Heat, T, Prop, Aproximation.PolynomialPoint));
            // Теплопроводность  от 0.5 до 0.7
            Prop = new double[2] { 0.5, 0.7 };
            m_list.Add(new MyMedium(KitConstant.HeatProp_Thermal_Conductivity, T, Prop, Aproximation.PolynomialPoint));
            // Вязкость от 0.01 до 0.005
            Prop = new double[2] { 0.01, 0.005 };
            m_list.Add(new MyMedium( KitConstant.HeatProp_Viscosity, T, Prop, Aproximation.PolynomialPoint));
            
        }

        /// <summary>
        /// Запись XML - файла
        /// </summary>
        /// <param name="Path">Путь и имя файла</param>
        public bool WriteXML(string Path)
        {
            
            // Rebuilds both tables from current state. Without clearing, rows from an earlier read
            // or write would be written again.
            DataTable Environment = m_DataSet.Tables[0];
            DataTable tab = m_DataSet.Tables[1];
            Environment.Rows.Clear();
            tab.Rows.Clear();
            DataRow drEnvironment = Environment.NewRow();
            drEnvironment["m_Name"] = m_Name;
            drEnvironment["m_NameEng"] = m_NameEng;
            drEnvironment["m_MinT"] = m_MinT;
            drEnvironment["m_MaxT"] = m_MaxT;
            // Exactly one environment row is written, and the readers use only row 0.
            Environment.Rows.Add(drEnvironment);
            
            // Each medium becomes one row in list order, so reading the file back restores the
            // same order.
            System.Collections.IEnumerator e = m_list.GetEnumerator();
            
            while (e.MoveNext()) 
            {
                MyMedium medium = (MyMedium)e.Current;
                DataRow dr = tab.NewRow();
                medium.Write(ref dr);
                tab.Rows.Add(dr);

            }           
            
            // Only the file write is guarded: any exception from WriteXml, such as an unwritable
            // path, returns false. Building the rows above sits outside the try.
            try
            {
                m_DataSet.WriteXml(Path);
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// Performs the same table rebuild as WriteXML but returns the XML text instead of writing
        /// a file. DataSet.GetXml emits the data without an inline schema, so ReadXMLfromString
        /// reads it back into the schema built in the constructor.
        /// </summary>
        public string GetXML()
        {
            DataTable Environment = m_DataSet.Tables[0];
            DataTable tab = m_DataSet.Tables[1];
            Environment.Rows.Clear();
            tab.Rows.Clear();
            DataRow drEnvironment = Environment.NewRow();
            drEnvironment["m_Name"] = m_Name;
            drEnvironment["m_NameEng"] = m_NameEng;
            drEnvironment["m_MinT"] = m_MinT;
            drEnvironment["m_MaxT"] = m_MaxT;
            Environment.Rows.Add(drEnvironment);

            System.Collections.IEnumerator e = m_list.GetEnumerator();
            while (e.MoveNext())
            {
                MyMedium medium = (MyMedium)e.Current;
                DataRow dr = tab.NewRow();
                medium.Write(ref dr);
                tab.Rows.Add(dr);
            }

            return m_DataSet.GetXml();
        }

        /// <summary>
        /// Reader settings used by both load paths. A document with a DTD makes the reader throw,
        /// which the callers catch and turn into false. With no resolver, no external resource is
        /// fetched.
        /// </summary>
        private static XmlReaderSettings SafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return settings;
        }

        /// <summary>
        /// Чтение параметров из строки XML
        /// </summary>
        /// <param name="xml">Текст XML</param>
        /// <returns></returns>
        public bool ReadXMLfromString(string xml)
        {
            // The list and rows are cleared before parsing, so a failed parse leaves the list
            // empty.
            m_list.Clear();
            DataTable Environment = m_DataSet.Tables[0];
            DataTable tab = m_DataSet.Tables[1];
            
                Environment.Rows.Clear();
                tab.Rows.Clear();

                DataRow dr0;

                try
                {
                    StringReader s = new StringReader(xml);
                    // Reads into the existing DataSet. Any exception here, including one caused by
                    // a DTD in the input, returns false.
                    m_DataSet.ReadXml(XmlReader.Create(s, SafeReaderSettings()));                   
                }
                catch
                {
                    return false;
                }

                // Tables are looked up again by index after loading, and only the first
                // environment row is used.
                Environment = m_DataSet.Tables[0];
                tab = m_DataSet.Tables[1];
                dr0 = Environment.Rows[0];

                // These fixed defaults apply to any field whose column is absent. A present but
                // empty m_Name, m_MinT or m_MaxT fails the whole read, while an empty m_NameEng
                // keeps its default.
                m_Name = "Название среды";
                m_NameEng = "English name";
                m_MinT = 0;
                m_MaxT = 150;

                if (dr0.Table.Columns["m_Name"] != null)
                {
                    if (dr0["m_Name"] != DBNull.Value)
                    {
                        m_Name = (string)dr0["m_Name"];
                    }
                    else
                    {
                        return false;
                    }
                }

                if (dr0.Table.Columns["m_NameEng"] != null)
                {
                    if (dr0["m_NameEng"] != DBNull.Value)
                    {
                        m_NameEng = (string)dr0["m_NameEng"];
                    }
                }                

                if (dr0.Table.Columns["m_MinT"] != null)
                {
                    if (dr0["m_MinT"] != DBNull.Value)
                    {
                        // The cell must already hold an int; the cast does not convert other
                        // types.
                        m_MinT = (int)dr0["m_MinT"];
                    }
                    else
                    {
                        return false;
                    }
                }

                if (dr0.Table.Columns["m_MaxT"] != null)
                {
                    if (dr0["m_MaxT"] != DBNull.Value)
                    {
                        m_MaxT = (int)dr0["m_MaxT"];
                    }
                    else
                    {
                        return false;
                    }
                }
                
                // заполнение
                for (int i = 0; i < tab.Rows.Count; i++)
                {
                    // Each property row becomes a new MyMedium. A DBNull cell makes MyMedium.Read
                    // throw outside any try, after earlier rows have already been added to the
                    // list.
                    DataRow dr = tab.Rows[i];
                    MyMedium medium = new MyMedium();
                    medium.Read(ref dr);
                    m_list.Add(medium);
                }
            
            // True means the fields and the list now reflect the parsed text.
            return true;
        }

        /// <summary>
        /// Чтение XML - файла
        /// </summary>
        /// <param name="Path">Путь и имя файла</param>
        public bool ReadXML(string Path)
        {
            // Follows the same clear-then-load order as ReadXMLfromString. The file reader sits in
            // a using block, so it is disposed even when ReadXml throws.
            m_list.Clear();
            DataTable Environment = m_DataSet.Tables[0];
            DataTable tab = m_DataSet.Tables[1];
            Environment.Rows.Clear();
            tab.Rows.Clear();
            try
            {
                using (XmlReader reader = XmlReader.Create(Path, SafeReaderSettings()))
                {
                    m_DataSet.ReadXml(reader);
                }
            }
            catch
            {
                return false;
            }
            
            Environment = m_DataSet.Tables[0];
            tab = m_DataSet.Tables[1];
            // Unlike the string reader, this path checks only m_NameEng for DBNull; an empty name
            // or range cell throws on its cast instead of returning false.
            DataRow dr0 = Environment.Rows[0];
            m_Name = (string)dr0["m_Name"];
            if (dr0["m_NameEng"].GetType() == typeof(DBNull))
            {
                // A missing English name falls back to a fixed default that differs from the one
                // ReadXMLfromString uses.
                m_NameEng = "New medium";
            }
            else
            {
                m_NameEng = (string)dr0["m_NameEng"];
            }
            m_MinT = (int)dr0["m_MinT"];
            m_MaxT = (int)dr0["m_MaxT"];
            // заполнение
            for(int i = 0 ; i < tab.Rows.Count ; i++)
            {
                DataRow dr = tab.Rows[i];
                MyMedium medium = new MyMedium();
                medium.Read(ref dr);
                m_list.Add(medium);
            }
            
            return true;
        }
        /// <summary>
        /// Имя среды
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }
        /// <summary>
        /// Английское имя среды
        /// </summary>
        public string NameEng
        {
            get
            {
                return m_NameEng;
            }
            set
            {
                m_NameEng = value;
            }
        }
        /// <summary>
        /// Минимальная температура
        /// </summary>
        public int MinT 
        {
            get 
            {
                return m_MinT; 
            }
            set
            {
                // Setters store values as given. Nothing keeps MinT at or below MaxT or updates
                // the X points of existing properties.
                m_MinT = value;
            }
        }
        /// <summary>
        /// Максимальная температура
        /// </summary>
        public int MaxT
        {
            get
            {
                return m_MaxT;
            }
            set
            {
                m_MaxT = value;
            }
        }

        /// <summary>
        /// Вывод имени
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Name;
        }
    }
}
