/*
 * Builds and filters the table of saved calculations that a list view shows. SetGeneralTable reads
 * each .bin file in a list, taking five text lines and a solution value from the .xml file of the
 * same name, and adds one seven-column row per file to GeneralTable. Filtration passes
 * GeneralTable through the name, type, date, author and solution filters in that order, each
 * taking the previous result and building a new table with the same columns. It then fills the
 * list view and renumbers its first column. TypeCalculation gives the localized type names, and
 * Format gives the extensions shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using LanguageSwitcher;

namespace HotExchager_Solver
{
    class Format
    {
        /// <summary>
        /// Extensions joined to a calculation's base path. SetGeneralTable picks files whose path
        /// contains BIN and finds the companion file by replacing BIN with XML.
        /// </summary>
        public static string PDF = ".pdf";
        public static string XML = ".xml";
        public static string BIN = ".bin";
        public static string RRP = ".rrp";

        /// <summary>
        /// Returns the three paths in the order bin, xml, pdf; for example "C:\calc\a" gives
        /// "C:\calc\a.bin", "C:\calc\a.xml" and "C:\calc\a.pdf".
        /// </summary>
        public static List<string> GetPathReport(string pathName)
        {
            List<string> listPathFiles = new List<string>();

            listPathFiles.Add(pathName + Format.BIN);
            listPathFiles.Add(pathName + Format.XML);
            listPathFiles.Add(pathName + Format.PDF);

            return listPathFiles;
        }
    }

    public class TypeCalculation
    {
        //Добавляет в массив все типы расчетов which svыe are localized
        LangSwitcher m_languageSwitcher = new LangSwitcher(0);

        string All { get; set; }

        string Design { get; set; }

        string Perfomance { get; set; }

        string TwoStage { get; set; }

        string Rating { get; set; }

        string SteamDesign { get; set; }

        public string[] ArrayOfNameColumn { get; set; }

        /// <summary>
        /// Every name is translated once, under section "FormOpen", before the array is built.
        /// Assigning a property later leaves ArrayOfNameColumn holding the earlier strings.
        /// </summary>
        public TypeCalculation()
        {
            All = m_languageSwitcher.Translate("FormOpen", "Все");
            Design = m_languageSwitcher.Translate("FormOpen", "Стандартный расчет");
            Perfomance = m_languageSwitcher.Translate("FormOpen", "Поверочный расчет");
            TwoStage = m_languageSwitcher.Translate("FormOpen", "2х ступенчатая схема ГВС");
            Rating = m_languageSwitcher.Translate("FormOpen", "Поверочный расчет по нагрузке");
            SteamDesign = m_languageSwitcher.Translate("FormOpen", "Стандартный расчет (конденсация)");

            ArrayOfNameColumn = GetNameColumnArray();
        }

        /// <summary>
        /// Index 0 is the entry translated from the same key that FiltersByTypeCalculate checks, so
        /// choosing it turns off the type filter.
        /// </summary>
        public string[] GetNameColumnArray()
        {
            return new string[] { All, Design, Perfomance, TwoStage, Rating, SteamDesign };
        }
    }

    class FilterTable
    {

        /// <summary>
        /// Holds every loaded row. The filters build new tables and never change this one, so
        /// Filtration can be run again with other criteria on the same data.
        /// </summary>
        public DataTable GeneralTable { get; set; }

        private LangSwitcher m_languageSwitcher = new LangSwitcher(0);

        /// <summary>
        /// Translite gives a second form of the typed text, and the name and author filters match
        /// it along with the original text.
        /// </summary>
        private ConvertLetters convertLetters { get; set; }

        public FilterTable()
        {
            GeneralTable = new DataTable("Source");

            createReportTable(GeneralTable);

            convertLetters = new ConvertLetters();
        }

        /// <summary>
        /// Rewrites cell 0 as 1..n after filtering so the numbers run without gaps; rows numbered
        /// 2, 5 and 7 show as 1, 2 and 3.
        /// </summary>
        private void recalculationNumbersListViewItem(ListView listView)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                listView.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
        }

        /// <summary>
        /// The column order sets the indexes the filters read with Field&lt;string&gt;(n): 1 name,
        /// 2 type, 3 date, 5 author, 6 solution. Every column holds strings.
        /// </summary>
        private void createReportTable(DataTable table)
        {
            table.Columns.Add("Number", typeof(string));
            table.Columns.Add("NameCalculate", typeof(string));
            table.Columns.Add("TypeCalculate", typeof(string));
            table.Columns.Add("Date", typeof(string));
            table.Columns.Add("Object", typeof(string));
            table.Columns.Add("Autor", typeof(string));
            table.Columns.Add("Solution", typeof(string));
        }

        /// <summary>
        /// Clears the list first and then adds one item per row, with its cells in column order, so
        /// the view shows only the given table.
        /// </summary>
        private void setListViewItem(DataTable table, ListView listView)
        {
            listView.Items.Clear();

            foreach (DataRow row in table.Rows)
            {
                string[] item = new string[row.ItemArray.Length];

                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    item[i] = row.ItemArray[i].ToString();
                }

                listView.Items.Add(new ListViewItem(item));
            }
        }

        /// <summary>
        /// Copies the matching rows by value into a fresh table with the report columns. Later
        /// filters can then index columns the same way.
        /// </summary>
        private DataTable ToDataTable(System.Data.EnumerableRowCollection<System.Data.DataRow> rowCollection)
        {
            DataTable table = new DataTable();

            createReportTable(table);

            foreach (var item in rowCollection)
            {
                table.Rows.Add(item.ItemArray);
            }

            return table;
        }

        /// <summary>
        /// Each filter gets the output of the one before it, so a row must pass all five. The date
        /// strings are parsed with Convert.ToDateTime under the current culture. The combo box's
        /// selected item decides whether the solution filter applies.
        /// </summary>
        public void Filtration(string filterByName, string filterByType, string filterByDateFrom, string filterBydateTo,
            string filterByAutor, string filterBySolution, ListView listView, ComboBox comboBoxHL)
        {
            DataTable filtrationTable = new DataTable();

            filtrationTable = FiltersByNameCalculate(filterByName, GeneralTable);

            filtrationTable = FiltersByTypeCalculate(filterByType, filtrationTable);

            filtrationTable = FiltersByDate(filterByDateFrom, filterBydateTo, filtrationTable);

            filtrationTable = FiltersByAutor(filterByAutor, filtrationTable);

            filtrationTable = FiltersBySolution(filterBySolution, filtrationTable, comboBoxHL);

            //after all check filtration of result table
            //then table set in list view
            setListViewItem(filtrationTable, listView);

            //at the end: recalculation number column in list view
            recalculationNumbersListViewItem(listView);
        }

        /// <summary>
        /// Empty text returns the table unchanged. The escaped, case-insensitive patterns match
        /// characters such as "." or "(" literally, anywhere in the name.
        /// </summary>
        private DataTable FiltersByNameCalculate(string filterText, DataTable table)
        {
            //filter by name calculation
            if (filterText != string.Empty)
            {
                string filterByNameTranslate = convertLetters.Translite(filterText);

                //This regex filter source language
                System.Text.RegularExpressions.Regex regexFirst = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(filterText),
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                //This regex filter translate language
                System.Text.RegularExpressions.Regex regexTranslate = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(filterByNameTranslate),
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                //filter first
                var enumerableRowCollectionFirst = table.AsEnumerable().Where
                   (
                       (x) =>
                       {
                           return regexFirst.IsMatch(x.Field<string>(1));
                       }
                   );

                 //filter translate         
                var enumerableRowCollectionTranslate = table.AsEnumerable().Where
                    (
                        (x) =>
                        {
                            return regexTranslate.IsMatch(x.Field<string>(1));
                        }
                    );

                DataTable firstTable = this.ToDataTable(enumerableRowCollectionFirst);

                // Setting a key on Number lets Merge recognise rows found by both patterns.
                // Numbers are unique because SetGeneralTable gives each row a running counter.
                firstTable.PrimaryKey = new System.Data.DataColumn[] { firstTable.Columns[0] };

                DataTable translateTable = this.ToDataTable(enumerableRowCollectionTranslate);

                translateTable.PrimaryKey = new System.Data.DataColumn[] { translateTable.Columns[0] };

                // Rows already present by key are updated, not added again, and translation-only
                // matches are appended after them. A row numbered "3" that both patterns find
                // appears once.
                firstTable.Merge(translateTable);

                return firstTable;
            }

            return table;
        }

        /// <summary>
        /// Contains together with equal length amounts to an exact, case-sensitive match; "AB" does
        /// not match a stored "ABC".
        /// </summary>
        private DataTable FiltersByTypeCalculate(string filterText, DataTable table)
        {
            //filter by type
            if (filterText != m_languageSwitcher.Translate("FormOpen", "Все"))
            {
                var enumerableRowCollection = table.AsEnumerable().Where
                    (
                        (x) => { return x.Field<string>(2).Contains(filterText) && x.Field<string>(2).Length == filterText.Length; }
                    );

                return this.ToDataTable(enumerableRowCollection);
            }

            return table;
        }

        /// <summary>
        /// Same two-pattern match and merge as the name filter, applied to the author column (index
        /// 5).
        /// </summary>
        private DataTable FiltersByAutor(string filterText, DataTable table)
        {
            //filter by autor
            if (filterText != string.Empty)
            {
                string filterByAutorTranslate = convertLetters.Translite(filterText);

                //This regex filter source language
                System.Text.RegularExpressions.Regex regexFirst = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(filterText),
                                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                //This regex filter translate language
                System.Text.RegularExpressions.Regex regexTranslate = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(filterByAutorTranslate),
                                                                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                //filter first
                var enumerableRowCollectionFirst = table.AsEnumerable().Where
                   (
                       (x) =>
                       {
                           return regexFirst.IsMatch(x.Field<string>(5));
                       }
                   );

                //filter translate
                var enumerableRowCollectionTranslate = table.AsEnumerable().Where
                    (
                        (x) =>
                        {
                            return regexTranslate.IsMatch(x.Field<string>(5));
                        }
                    );

                DataTable firstTable = this.ToDataTable(enumerableRowCollectionFirst);

                firstTable.PrimaryKey = new System.Data.DataColumn[] { firstTable.Columns[0] };

                DataTable translateTable = this.ToDataTable(enumerableRowCollectionTranslate);

                translateTable.PrimaryKey = new System.Data.DataColumn[] { translateTable.Columns[0] };

                firstTable.Merge(translateTable);

                return firstTable;
            }

            return table;
        }

        /// <summary>
        /// Keeps rows whose stored date lies in [from, to], both ends inclusive, and compares the
        /// full DateTime value. It always returns a new table, even when no row is dropped.
        /// </summary>
        private DataTable FiltersByDate(string from, string to, DataTable table)
        {
            //filter by date
            DateTime dateTimeFrom = Convert.ToDateTime(from);
            DateTime dateTimeTo = Convert.ToDateTime(to);

            var enumerableRowCollection = table.AsEnumerable().Where
                (
                    (x) => { return Convert.ToDateTime(x.Field<string>(3)) >= dateTimeFrom && Convert.ToDateTime(x.Field<string>(3)) <= dateTimeTo; }
                );

            return this.ToDataTable(enumerableRowCollection);
        }

        private DataTable FiltersBySolution(string filterBySolution, DataTable filtrationTable, ComboBox comboBoxHL)
        {
            //filter by solution
            if (comboBoxHL.Items[comboBoxHL.SelectedIndex].ToString() != m_languageSwitcher.Translate("FormOpen", "Все ПТО"))
            {
                var enumerableRowCollection = filtrationTable.AsEnumerable().Where
                    (
                        (x) =>
                        {
                            return x.Field<string>(6).Contains(filterBySolution);
                        }
                    );

                return this.ToDataTable(enumerableRowCollection);
            }

            return filtrationTable;
        }

        /// <summary>
        /// TimeSpan.Days drops any part of a day, so this returns false only when to is at least
        /// one full day before from. A to value five hours earlier gives Days 0 and returns true.
        /// </summary>
        public bool CheckCorrectDate(DateTime from, DateTime to)
        {
            TimeSpan timeSpan = to - from;
            if (timeSpan.Days < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each .bin file holds, line by line, name, type, date, object and author, and an .xml
        /// file with the same base name sits beside it. Only .bin entries count toward the
        /// numbering: [a.bin, a.xml, b.bin] gives rows 1 and 2.
        /// </summary>
        public void SetGeneralTable(List<string> fileList, out DateTime from, out DateTime to)
        {
            int i = 0;
            List<DateTime> sortDate = new List<DateTime>();

            foreach (string fileName in fileList)
            {
                if (fileName.Contains(Format.BIN))
                {
                    i++;

                    string[] text = new string[7];
                    text[0] = i.ToString();

                    using (System.IO.StreamReader r = new System.IO.StreamReader(fileName))
                    {
                        text[1] = r.ReadLine();

                        string storedType = r.ReadLine();
                        // The raw stored type is kept for the two-stage check below, because the
                        // shown value may have been translated.
                        text[2] = TranslateCalculationType(storedType);

                        text[3] = r.ReadLine();
                        // The parsed date is gathered so the earliest and latest values can be
                        // returned after the loop.
                        sortDate.Add(Convert.ToDateTime(text[3]));

                        text[4] = r.ReadLine();

                        text[5] = r.ReadLine();

                        // Load XML
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.Load(fileName.Replace(Format.BIN, Format.XML));

                        // These two stored type strings mean the XML has two solution elements;
                        // their texts are joined as "first; second". Any other type reads the
                        // single Solution element.
                        if (storedType == "2х ступенчатая схема ГВС" ||
                           storedType == "Поверочный расчет, 2-х ст. схема")
                        {
                            XmlNodeList xmlNodeListI = xmlDoc.GetElementsByTagName("SolutionI");
                            XmlNodeList xmlNodeListII = xmlDoc.GetElementsByTagName("SolutionII");

                            // Only the first element with each tag name is read.
                            text[6] = TranslateSolution(xmlNodeListI[0].InnerText) + "; " + TranslateSolution(xmlNodeListII[0].InnerText);
                        }
                        else
                        {
                            XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("Solution");

                            text[6] = TranslateSolution(xmlNodeList[0].InnerText);
                        }
                    }

                    GeneralTable.Rows.Add(text);
                }
            }

            // Gives the earliest and latest dates so the caller can preset the range. With no .bin
            // file in the list, both are now, as the pickers start.
            sortDate.Sort();

            from = sortDate.Count > 0 ? sortDate[0] : DateTime.Now;
            to = sortDate.Count > 0 ? sortDate[sortDate.Count - 1] : DateTime.Now;
        }

        /// <summary>
        /// Only an odd languageCode sends the stored type through Translate; an even code keeps the
        /// text as the file stored it.
        /// </summary>
        private string TranslateCalculationType(string originalText)
        {
            if (m_languageSwitcher.languageCode % 2 == 1)
            {
                originalText = m_languageSwitcher.Translate("FormOpen", originalText);
            }

            return originalText;
        }

        /// <summary>
        /// Swaps the bracket markers in whichever direction the language parity picks. With an odd
        /// code "(Ду 50 мм)" becomes "(Dn 50 mm)", and an even code turns it back.
        /// </summary>
        private string TranslateSolution(string originalText)
        {
            if (m_languageSwitcher.languageCode % 2 == 1)
            {
                originalText = originalText.Replace("(Ду", "(Dn");
                originalText = originalText.Replace("мм)", "mm)");
            }
            else
            {
                originalText = originalText.Replace("(Dn", "(Ду");
                originalText = originalText.Replace("mm)", "мм)");
            }

            return originalText;
        }
    }

}
