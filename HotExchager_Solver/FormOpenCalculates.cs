/*
 * Shows the calculations saved in the report folder as a filterable list and acts on the row the
 * user selects. Load reads the folder into filterTable, fills the type and model combos, and then
 * sets the type combo, which runs the first filtering. After that, each filter control's change
 * event calls filtrationListItem, and the flag property gates those calls. Selecting a row sets
 * pathFileCurrent to that calculation's part paths. Export packs those parts into one file behind
 * a count-and-sizes header, and import unpacks such a file with getFilesByteList and
 * writeByteToFile under a free name. Delete and import both end with Refresh, which re-reads the
 * folder and re-applies the current filters.
 */
namespace HotExchager_Solver {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Lists the calculations saved in the report folder, each stored as several part files sharing
    /// one base name. Filter, open, print, delete, export, import and send act on the selected row,
    /// whose column 1 holds that base name.
    /// </summary>
    public class FormOpenCalculates : HotExchager_Solver.SolvotroOfflineForm {
        
        /// <summary>
        /// Only Dispose reads this, and it releases it only when the value is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Filled by filterTable.Filtration. The handlers treat SubItems[1] as the base name of a
        /// calculation's part files, and the send handler passes SubItems[2] on as the type text.
        /// </summary>
        private System.Windows.Forms.ListView listViewOpen;
        
        /// <summary>
        /// Its cells hold 1-based row numbers, which the delete handler rewrites after removing a
        /// row.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeaderNumber;
        
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        
        private System.Windows.Forms.Button buttonOpenReport;
        
        private System.Windows.Forms.Button buttonOpenCalculate;
        
        /// <summary>
        /// Used only by import, with Multiselect turned off. SafeFileName supplies the imported
        /// name and FileName is the path that gets read.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        
        private System.Windows.Forms.Button buttonDelete;
        
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        
        private System.Windows.Forms.TextBox textBoxFilterNameCalculate;
        
        private System.Windows.Forms.ComboBox comboBoxFilterTypeCalculation;
        
        private System.Windows.Forms.Label labelNameCalculate;
        
        private System.Windows.Forms.Label labelTypeCalculation;
        
        private System.Windows.Forms.Label labelDate;
        
        private System.Windows.Forms.Label labelFrom;
        
        private System.Windows.Forms.Label labelTo;
        
        private System.Windows.Forms.Label labelAutor;
        
        private System.Windows.Forms.TextBox textBoxFilterAutor;
        
        private System.Windows.Forms.DateTimePicker dateTimePickerFilterTo;
        
        private System.Windows.Forms.DateTimePicker dateTimePickerFilterFrom;
        
        private System.Windows.Forms.Button buttonSendToSolvotro;
        
        /// <summary>
        /// Filtering passes both its selected text and the combo itself to Filtration.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxHexList;
        
        private System.Windows.Forms.ColumnHeader columnHeaderObject;
        
        private System.Windows.Forms.ColumnHeader columnHeaderAutor;
        
        private System.Windows.Forms.ColumnHeader columnHeaderSolution;
        
        private System.Windows.Forms.Label labelHexName;
        
        private System.Windows.Forms.Button buttonImport;
        
        private System.Windows.Forms.Button buttonExport;
        
        /// <summary>
        /// Export receives its SelectedPath with a backslash appended, so the file name can be
        /// joined by concatenation.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        
        /// <summary>
        /// While false, filtrationListItem does nothing, neither filtering nor clearing. It
        /// defaults to false, so change events raised before Load finishes are ignored.
        /// </summary>
        private bool flag {
            get;
            set;
        }
        
        /// <summary>
        /// Holds the table that SetGeneralTable builds from the folder's files. Filtration fills
        /// listViewOpen from it, and Refresh clears its GeneralTable before rebuilding.
        /// </summary>
        private HotExchager_Solver.FilterTable filterTable {
            get;
            set;
        }
        
        /// <summary>
        /// Only its ArrayOfNameColumn is read here. Load copies that array into the type combo in
        /// order and then selects its first entry.
        /// </summary>
        private HotExchager_Solver.TypeCalculation nameOfColumn {
            get;
            set;
        }
        
        /// <summary>
        /// Callers append the calculation name straight to this path, so it is expected to end with
        /// a separator.
        /// </summary>
        private string filesFolderPath {
            get {
                // Evaluated again on every access, so each path this form builds follows the
                // language switcher's current value.
                return m_languageSwitcher.GetSaveReportFolder();
            }
        }
        
        /// <summary>
        /// Loaded once in the constructor. The same instance is then assigned to dtPrices on every
        /// form that openCalculate opens.
        /// </summary>
        private System.Data.DataTable prices {
            get;
            set;
        }
        
        /// <summary>
        /// Full paths of the folder's files as of the last Load or Refresh. searchEntry and
        /// searchCounterName use it to decide whether an imported name is taken, so files added
        /// since then are not seen.
        /// </summary>
        private List<string> fileList {
            get;
            set;
        }
        
        private List<string> pathFileCurrent {
            get;
            set;
        }
        
        /// <summary>
        /// The send handler stores the whole XML text of the chosen calculation here.
        /// </summary>
        private string calculateParameters {
            get;
            set;
        }
        
        /// <summary>
        /// prices.dat is read from the program's own folder, whatever the working directory a file
        /// dialog has left. A missing file throws out of the constructor.
        /// </summary>
        internal static void setPricetable(System.Data.DataTable table) {
            using (FileStream fs = new FileStream(Path.GetDirectoryName(typeof(FormOpenCalculates).Assembly.Location) + @"\prices.dat", FileMode.Open, FileAccess.Read)) {
                fs.Position = 0;
                byte[] data = new byte[fs.Length];
                // A single Read call is made for the whole length, into a buffer sized from that
                // same length.
                fs.Read(data, 0, Convert.ToInt32(fs.Length));
                byte[] readData;
                HaffmanDotNet.CThreadHaffman decoder =
                    new HaffmanDotNet.CThreadHaffman();
                // Decode takes the file bytes by ref and produces the decoded bytes in readData.
                // Those bytes are then parsed by DataTable.ReadXml into the table the caller
                // passed in, which the constructor keeps as prices.
                decoder.Decode(ref data, out readData);
                using (Stream ms = new MemoryStream(readData))
                {
                    table.ReadXml(ms);
                }
            }
        }
        
        /// <summary>
        /// Packs the selected calculation's part files into one file named after the calculation,
        /// overwriting a file of that name in the chosen folder. Errors come back as the message
        /// text instead of being thrown. Example: parts of 10 and 20 bytes give a 4 + 2×4 + 30 =
        /// 42-byte file.
        /// </summary>
        private string export(string pathSelectedFolder) {
            try {
                // Every part is read before the output is opened, so a missing part fails without
                // creating the packed file.
                List<byte[]> tempByte = this.writeFile(pathFileCurrent);
                // pathFileCurrent comes from the selection handler, and its order fixes the order
                // of parts in the packed file.
                using (FileStream fstream = new FileStream(pathSelectedFolder + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.RRP, FileMode.Create)) {
                    // BitConverter writes in machine byte order, and getFilesByteList reads the
                    // values back with the same converter.
                    fstream.Write(BitConverter.GetBytes(tempByte.Count), 0, 4);
                    // The sizes are written in the same order as the bodies below, so
                    // getFilesByteList can pair each size with its body by position alone.
                    foreach (byte[] item in tempByte) {
                        fstream.Write(BitConverter.GetBytes(item.Length), 0, 4);
                    }
                    foreach (byte[] item in tempByte) {
                        fstream.Write(item, 0, item.Length);
                    }
                }
                // The success text names the calculation from the same column that built the
                // output file name.
                return string.Format("Расчет \"{0}\" успешно экспортирован", listViewOpen.SelectedItems[0].SubItems[1].Text);
            }
            catch (Exception ex) {
                // A message from any step ends up in this text, such as a missing part or a folder
                // that cannot be written. The export handler shows it in the same information box
                // used for success.
                return "Невозможно произвести экспорт расчета: " + ex.Message;
            }
        }
        
        /// <summary>
        /// Reads each file whole. FileMode.Open throws if a part is missing, and export reports
        /// that as its message.
        /// </summary>
        private List<byte[]> writeFile(List<string> files) {
            List<byte[]> List = new List<byte[]>();
            int counter = 0;
            // Paths are read in list order, so index i of the result holds the i-th part. A null
            // list makes the foreach throw, and export catches that like any other error.
            foreach (string path in files) {
                using (FileStream sw = new FileStream(path, FileMode.Open)) {
                    // The buffer is sized from the file length at open time, and counter keeps the
                    // List index in step with the file being read.
                    List.Add(new byte[sw.Length]);
                    sw.Read(List[counter++], 0, Convert.ToInt32(sw.Length));
                }
            }
            return List;
        }
        
        /// <summary>
        /// Reverses the export layout: a 4-byte count N, then N 4-byte sizes, then the file bodies
        /// in the same order. For N = 2 the sizes sit at offsets 4 and 8, and the first body starts
        /// at 12. Data shorter than its header says makes Buffer.BlockCopy throw, and the import
        /// handler catches that.
        /// </summary>
        private List<byte[]> getFilesByteList(byte[] byteArray) {
            // Every header field is a 4-byte Int32, so this single width drives both the offsets
            // and the copy sizes.
            int divider = 4;
            int bias = 0;
            List<byte[]> List = new List<byte[]>();
            byte[] temp = new byte[divider];
            Buffer.BlockCopy(byteArray, bias, temp, 0, 4);
            // A negative count also skips the size loop, because 4 × count is then below the
            // starting i of 4. The result is an empty list.
            int fileCount = BitConverter.ToInt32(temp, 0);
            // The loop runs N times (i = 4, 8, ..., 4N) and leaves bias at 4N. N = 0 skips it and
            // returns an empty list.
            for (int i = divider; i <= (fileCount * divider); i += divider) {
                bias += divider;
                byte[] sizeByte = new byte[divider];
                Buffer.BlockCopy(byteArray, i, sizeByte, 0, 4);
                // A negative size makes the array allocation throw OverflowException, which the
                // import handler catches.
                List.Add(new byte[BitConverter.ToInt32(sizeByte, 0)]);
            }
            // Step past the last size field, because the bodies start at 4 + 4N.
            bias = bias + divider;
            for (int i = 0; i < List.Count; i++) {
                // Each body is copied whole and bias advances by its length, so the bodies are
                // taken back to back. With sizes 10 and 20 after a 12-byte header, the bodies span
                // bytes 12–21 and 22–41. Bytes after the last body are ignored.
                Buffer.BlockCopy(byteArray, bias, List[i], 0, List[i].Length);
                bias += List[i].Length;
            }
            return List;
        }
        
        /// <summary>
        /// Part i is written to the i-th path of Format.GetPathReport, so import relies on that
        /// list having the same order it had at export. CreateNew throws if a part already exists,
        /// which is why the import handler picks a free name first.
        /// </summary>
        private void writeByteToFile(List<byte[]> list, string pathFile) {
            // The part count comes from the packed data and the paths come from GetPathReport. If
            // there are more parts than paths, pathList[i] throws, and the import handler catches
            // that. If there are fewer parts, the remaining paths are not written.
            List<string> pathList = Format.GetPathReport(pathFile);
            for (int i = 0; i < list.Count; i++) {
                using (FileStream fstream = new FileStream(pathList[i], FileMode.CreateNew)) {
                    fstream.Write(list[i], 0, list[i].Length);
                }
            }
        }
        
        /// <summary>
        /// Substring test on full paths, so a name contained in a longer file name also counts as
        /// taken.
        /// </summary>
        private bool searchEntry(string fileName) {
            // ToArray copies the list before searching. IndexOf with a string argument compares
            // using the current culture and is case-sensitive, so "calc" does not match a path
            // containing "Calc".
            return fileList.ToArray().FirstOrDefault(s => s.IndexOf(fileName) >= 0) != null;
        }
        
        /// <summary>
        /// Builds a free name by taking the largest n already used as "name (n)." across the
        /// folder's file paths and adding one. Example: "Calc (1).xml" and "Calc (3).bin" give
        /// "Calc (4)". With no numbered copies it gives "Calc (1)".
        /// </summary>
        private string searchCounterName(string fileName) {
            // Joining every path into one string lets a single regex pass find all numbered copies
            // across the folder.
            string s = string.Join(", ", fileList.ToArray());
            System.Collections.Generic.List<string> tempList = new List<string>();
            System.Collections.Generic.List<int> list = new List<int>();
            // Escaping makes characters such as '.' or '(' in the name match literally. The
            // trailing "\." requires the closing bracket to be followed directly by the extension
            // dot, so "Calc (2) old.xml" is not counted.
            for (Match m = Regex.Match(s, Regex.Escape(fileName) + @" \(([^)]+)\)\."); m.Success; m = m.NextMatch()) {
                // All parts of one numbered calculation give the same match text, so each is
                // counted once.
                if (!tempList.Contains(m.Value)) {
                    // Only the digits inside the brackets are kept, so "(2a)" counts as 2.
                    string t = new string(m.Groups[1].Value.Where(ch => char.IsDigit(ch)).ToArray());
                    tempList.Add(m.Value);
                    // A bracket that holds no digits gives an empty string. Convert.ToInt32
                    // rejects that with FormatException, and the import handler catches it.
                    list.Add(Convert.ToInt32(t));
                }
            }
            if (list.Count == 0) {
                return fileName + " (1)";
            }
            else {
                // Numbers below the maximum are never reused. The new name is built from the
                // maximum and is not checked against fileList again.
                int i = list.Max();
                return fileName + string.Format(" ({0})", ++i);
            }
        }
        
        /// <summary>
        /// Replaces the designer's fixed captions for the form and six of the seven column headers
        /// with translated text. Load calls it first, before any rows are shown. The number column
        /// keeps its designer text.
        /// </summary>
        private void StartLanguageSwitcher() {
            StartLanguageCommon();
            Text = m_languageSwitcher.GetValue("FormOpenCalculates_caption");                       
            columnHeaderName.Text = m_languageSwitcher.Translate("FormOpen", "listCalcTitle");       
            columnHeaderType.Text = m_languageSwitcher.Translate("FormOpen", "listCalcType");        
            columnHeaderDate.Text = m_languageSwitcher.Translate("FormOpen", "listDate");            
            columnHeaderObject.Text = m_languageSwitcher.Translate("FormOpen", "listObject");         
            columnHeaderAutor.Text = m_languageSwitcher.Translate("FormOpen", "listAuthor");          
            columnHeaderSolution.Text = m_languageSwitcher.Translate("FormOpen", "listSolution");    
        }
        
        /// <summary>
        /// Creates the m_manager that openCalculate later passes by ref to each form it opens, and
        /// reads the price table before the form is ever shown.
        /// </summary>
        public FormOpenCalculates() {
            this.InitializeComponent();
            // The short format shows only the date. This matches the ToShortDateString text that
            // filtering passes to Filtration.
            this.dateTimePickerFilterFrom.Format = DateTimePickerFormat.Short;
            this.dateTimePickerFilterTo.Format = DateTimePickerFormat.Short;
            this.filterTable = new FilterTable();
            this.nameOfColumn = new TypeCalculation();
            this.m_manager = new PhisicsDependency.PhisicFeatureManager();
            this.prices = new System.Data.DataTable();
            setPricetable(this.prices);
        }
        
        private void buttonExport_Click(object sender, System.EventArgs e) {
            // The packed file is named after the selected row's column 1, so export cannot proceed
            // without a selection.
            if (listViewOpen.SelectedItems.Count == 0) {
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "Choose"), m_languageSwitcher.Translate("FormOpenCalculates", "caption"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                    // Export never throws; its success or error text is shown in the same
                    // information box.
                    MessageBox.Show(this.export(folderBrowserDialog.SelectedPath + "\\"), m_languageSwitcher.Translate("FormOpenCalculates", "caption"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the selection also clears pathFileCurrent through the selection
                    // handler.
                    listViewOpen.SelectedItems.Clear();
                }
            }
        }
        
        private void FormOpenCalculates_Load(object sender, System.EventArgs e) {
            StartLanguageSwitcher();
            // The folder is created on first use so that Directory.GetFiles below does not throw.
            if (!Directory.Exists(filesFolderPath)) {
                Directory.CreateDirectory(filesFolderPath);
            }
            // GetFiles returns every file in the folder, not only calculation parts, and
            // SetGeneralTable receives them all.
            this.fileList = new List<string>(Directory.GetFiles(filesFolderPath));
            // With an empty folder the table is not built, and the pickers keep the values they
            // had when they were created.
            if (fileList.Count != 0) {
                DateTime clear_date_from;
                DateTime clear_date_to;
                filterTable.SetGeneralTable(fileList, out clear_date_from, out clear_date_to);
                // Keeps the pickers' ValueChanged from filtering until both ends of the range are
                // set.
                flag = false;
                dateTimePickerFilterFrom.Value = clear_date_from;                               
                dateTimePickerFilterTo.Value = clear_date_to;
                flag = true;
            }
            for (int i = 0; i < nameOfColumn.ArrayOfNameColumn.Length; i++) {
                comboBoxFilterTypeCalculation.Items.Add(nameOfColumn.ArrayOfNameColumn[i]);
            }
            
            // Index 0 is the "all" entry, and model names are appended after it.
            comboBoxHexList.Items.Add(m_languageSwitcher.Translate("FormOpen",  "Все ПТО")); 
            
            // The hex filter is set with filtering off, because the type combo has no selection
            // yet.
            flag = false;
            comboBoxHexList.SelectedIndex = 0;
            flag = true;
            // Set last: filtering reads this combo's SelectedItem, which is null until now. This
            // assignment triggers the first filtering, with every filter filled.
            comboBoxFilterTypeCalculation.SelectedIndex = 0;     
            
            // The solver is used here only to obtain the model names for the hex combo.
            GalsaVan.Solver solver = new GalsaVan.Solver();
            // Models come either from the encoded file or from the built-in lists. external picks
            // which list in that file is used.
            if(Utility.KitConstant.XMLSerialization) {
                // Application.StartupPath is the executable's folder. setPricetable locates its
                // own file through the assembly location instead.
                solver.ReadFromEncodeFile(Application.StartupPath + @"\hotexchangers.dat");
                solver.CreateCurrentListFromXML(Utility.KitConstant.external ? "UseOfflineSolvotro" : "UseOfflineInternal");
            }
            else {
                solver.AddMainList();
                solver.AddBigSize();
                solver.AddTinkeredHE();
                solver.AddDorrevia();
            }

            // The models are appended after the "all" entry. The selection made above stays at
            // index 0 and raises no new event.
            comboBoxHexList.Items.AddRange(solver.HotExchangerList.ToArray());       
        }
        
        private void buttonOpenCalculate_Click(object sender, System.EventArgs e) {
            this.openCalculate();
            // Runs after every attempt, including the no-selection message. Through the selection
            // handler this also sets pathFileCurrent to null.
            listViewOpen.SelectedItems.Clear();
        }
        
        private void buttonOpenReport_Click(object sender, System.EventArgs e) {
            // Printing is done by opening the calculation's PDF part in an external viewer.
            if (listViewOpen.SelectedItems.Count == 0) {                                
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "Choose"), 
                    m_languageSwitcher.Translate("FormOpenCalculates", "caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                try {
                    Process proc = new Process();
                    // Starting a process with a document path opens it in the program associated
                    // with PDF files. GetFullPath gives the opener a path of this system (under
                    // Mono with MONO_IOMAP the backslashes become '/').
                    proc.StartInfo.FileName = Path.GetFullPath(this.filesFolderPath + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.PDF);
                    // Mono does not pass a document to the desktop's opener itself; there xdg-open does.
                    if (Environment.OSVersion.Platform == PlatformID.Unix) {
                        proc.StartInfo.Arguments = "\"" + proc.StartInfo.FileName + "\"";
                        proc.StartInfo.FileName = "xdg-open";
                        proc.StartInfo.UseShellExecute = false;
                    }
                    proc.Start();
                }
                catch (Exception ex) {
                    MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "CannotOpen") + ex.Message, 
                        m_languageSwitcher.Translate("FormOpenCalculates", "caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Cleared whether or not the viewer started.
                listViewOpen.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Opens the saved XML in the form for its kind. The flags are checked in this order and
        /// the first true one wins. Two-step, monoblock and low-backward all go to Form11, and the
        /// air kind reuses ConstractReport. Every form gets the shared m_manager and the same
        /// prices table.
        /// </summary>
        private void openCalculate() {
            if (listViewOpen.SelectedItems.Count == 0) {
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "Choose"), m_languageSwitcher.Translate("FormOpenCalculates", "caption"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Used only to read the kind flags from the table; each branch copies the table into
            // its own report type.
            MyReport tempReport = new ConstractReport();
            // The XML part is read directly into a DataTable. Read errors are not caught in this
            // method.
            using (StreamReader sr = new StreamReader(filesFolderPath + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.XML)) {
                System.Data.DataTable tempTable = new System.Data.DataTable();
                tempTable.ReadXml(sr);
                tempReport.ReportDataTable = tempTable;
            }
            
            // Each branch builds the report type its form expects, then sets the manager,
            // Autorized, ID and dtPrices before Show. Only Form1, Form11 and AirForm also get
            // TechPolitic = false.
            if (tempReport.IsConstruct) {
                ConstractReport tempClass = new ConstractReport();
                tempClass.ReportDataTable = tempReport.ReportDataTable;
                Form1 frm = new Form1();
                frm.SetManager(ref m_manager);
                frm.LoadFromReport(tempClass);
                frm.Autorized = true;
                frm.ID = tempClass.ID;
                frm.dtPrices = this.prices;
                frm.TechPolitic = false;
                frm.Show();
            }
            else {
                if (tempReport.IsCheckFor) {
                    CheckForReport tempClass = new CheckForReport();
                    tempClass.ReportDataTable = tempReport.ReportDataTable;
                    Form10 frm = new Form10();
                    frm.SetManager(ref m_manager);
                    frm.LoadReport(tempClass);
                    frm.Autorized = true;
                    frm.ID = tempClass.ID;
                    frm.dtPrices = this.prices;
                    frm.Show();
                }
                else {
                    // Three kind flags share this one branch, the same report class and the same
                    // form.
                    if (tempReport.IsTwoStep || tempReport.IsMonoblock || tempReport.IsLowBackward) {
                        TwoStepReport tempClass = new TwoStepReport();
                        tempClass.ReportDataTable = tempReport.ReportDataTable;
                        Form11 frm = new Form11();
                        frm.SetManager(ref m_manager);
                        frm.LoadReport(tempClass);
                        frm.Autorized = true;
                        frm.ID = tempClass.ID;
                        frm.dtPrices = this.prices;
                        frm.TechPolitic = false;
                        frm.Show();
                    }
                    else {
                        if (tempReport.IsCheckForPlus) {
                            CheckForReportPlus tempCLass = new CheckForReportPlus();
                            tempCLass.ReportDataTable = tempReport.ReportDataTable;
                            Form16 frm = new Form16();
                            frm.SetManager(ref m_manager);
                            frm.LoadReport(tempCLass);
                            frm.Autorized = true;
                            frm.ID = tempCLass.ID;
                            frm.dtPrices = this.prices;
                            frm.Show();
                        }
                        else {
                            if (tempReport.IsAir) {
                                ConstractReport tempClass = new ConstractReport();
                                tempClass.ReportDataTable = tempReport.ReportDataTable;
                                AirForm frm = new AirForm();
                                frm.SetManager(ref m_manager);
                                frm.LoadFromReport(tempClass);
                                frm.Autorized = true;
                                frm.ID = tempClass.ID;
                                frm.dtPrices = this.prices;
                                frm.TechPolitic = false;
                                frm.Show();
                            }
                            else {
                                if (tempReport.IsAirCheckFor) {
                                    AirCheckForReport tempClass = new AirCheckForReport();
                                    tempClass.ReportDataTable = tempReport.ReportDataTable;
                                    Form5 frm = new Form5();
                                    frm.SetManager(ref m_manager);
                                    frm.LoadReport(tempClass);
                                    frm.Autorized = true;
                                    frm.ID = tempClass.ID;
                                    frm.dtPrices = this.prices;
                                    frm.Show();
                                }
                                else {
                                    // Tested after IsTwoStep, so a table with both flags set opens
                                    // in Form11 rather than Form17.
                                    if (tempReport.IsTwoStepCheck) {
                                        TwoStepReport tempClass = new TwoStepReport();
                                        tempClass.ReportDataTable = tempReport.ReportDataTable;
                                        Form17 frm = new Form17();
                                        frm.SetManager(ref m_manager);
                                        frm.LoadFromReport(tempClass);
                                        frm.Autorized = true;
                                        frm.ID = tempClass.ID;
                                        frm.dtPrices = this.prices;
                                        frm.Show();
                                    }
                                    else {
                                        // Reached only when none of the seven checks above is
                                        // true.
                                        MessageBox.Show(m_languageSwitcher.GetValue("frmMain_no_solvotro_report"), m_languageSwitcher.fullCompanyName,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        private void buttonDelete_Click(object sender, System.EventArgs e) {
            if (listViewOpen.SelectedItems.Count == 0) {
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "Choose"), m_languageSwitcher.Translate("FormOpenCalculates", "caption"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
                // Nothing is deleted unless the user confirms with OK.
                if (MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "WantToDelete") + listViewOpen.SelectedItems[0].SubItems[1].Text + "\"?", 
                        m_languageSwitcher.Translate("FormOpen", "CalcDeleting"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    try {
                        // File.Delete does not throw for an absent file, so a calculation missing
                        // one part is still removed.
                        System.IO.File.Delete(filesFolderPath + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.BIN);
                        System.IO.File.Delete(filesFolderPath + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.XML);
                        System.IO.File.Delete(filesFolderPath + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.PDF);
                        // The row is removed here, and the Refresh at the end of the handler
                        // rebuilds the list from the folder anyway.
                        listViewOpen.Items.Remove(listViewOpen.SelectedItems[0]);
                        // Renumber the first column 1..n after the removal.
                        for (int i = 0; i < listViewOpen.Items.Count; i++) {
                            listViewOpen.Items[i].SubItems[0].Text = System.Convert.ToString((i + 1));
                        }
                    }
                    catch (Exception ex) {
                        MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "CannotDelete") + ex.Message, m_languageSwitcher.Translate("FormOpenCalculates", "caption"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    listViewOpen.SelectedItems.Clear();
                }
                // Runs even when deletion is cancelled and re-reads the folder.
                this.Refresh();
            }
        }
        
        private void filtrationListItem(object sender, System.EventArgs e) {
            // Wired to both text boxes, both pickers and both combos, so every filter edit
            // re-filters immediately.
            DateTime tempDateFrom = dateTimePickerFilterFrom.Value,
                     tempDateTo = dateTimePickerFilterTo.Value;
            // An invalid range per CheckCorrectDate empties the list instead of filtering.
            if (filterTable.CheckCorrectDate(tempDateFrom, tempDateTo) && flag) {
                // The dates are passed as ToShortDateString text in the current culture. The hex
                // filter is passed both as its selected text and as the combo itself.
                this.filterTable.Filtration(textBoxFilterNameCalculate.Text,
                    comboBoxFilterTypeCalculation.SelectedItem.ToString(),
                    dateTimePickerFilterFrom.Value.ToShortDateString(),
                    dateTimePickerFilterTo.Value.ToShortDateString(), textBoxFilterAutor.Text, comboBoxHexList.Items[comboBoxHexList.SelectedIndex].ToString(), 
                    listViewOpen, comboBoxHexList);
            }
            else {
                // While flag is false, an invalid range leaves the current rows untouched.
                if (flag)
                    listViewOpen.Items.Clear();
            }
        }
        
        private void buttonSendToSolvotro_Click(object sender, System.EventArgs e) {
            // Only checks that some network interface is up, not that the supplier can be reached.
            if (!NetworkInterface.GetIsNetworkAvailable()) {
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "NoConnetion"));
                return;
            }
            if(listViewOpen.SelectedItems.Count == 0) {
                MessageBox.Show(m_languageSwitcher.Translate("FormOpen", "Choose"), m_languageSwitcher.Translate("FormOpenCalculates", "caption"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            string calculateInfo = "", calculateTitle = "";
            
            // The XML is sent as raw text. The first five lines of the BIN file are read as title,
            // type, date, object and author; a missing line reads as null and appends as empty.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filesFolderPath + "\\" + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.XML)) {
                // The XML text is kept in calculateParameters. The message body is built only from
                // the BIN lines and the text from parseCalculateInfo.
                this.calculateParameters = sr.ReadToEnd();
            }
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filesFolderPath + "\\" + listViewOpen.SelectedItems[0].SubItems[1].Text + Format.BIN)) {
                calculateTitle = sr.ReadLine();
                calculateInfo += "Название расчета: " + calculateTitle + Environment.NewLine;
                calculateInfo += "Тип расчета: " + sr.ReadLine() + Environment.NewLine;
                calculateInfo += "Дата: " + sr.ReadLine() + Environment.NewLine;
                calculateInfo += "Объект: " + sr.ReadLine() + Environment.NewLine;
                calculateInfo += "Автор: " + sr.ReadLine() + Environment.NewLine;
            }

            // SubItems[2] is the type column's text. The second argument is the base path of the
            // part files, without an extension.
            calculateInfo += this.parseCalculateInfo(listViewOpen.SelectedItems[0].SubItems[2].Text,
                filesFolderPath + "\\" + listViewOpen.SelectedItems[0].SubItems[1].Text);
            // The dialog is modal and is disposed as soon as it closes.
            FormSendCalculates toSolvotro = new FormSendCalculates(calculateTitle, calculateInfo);
            toSolvotro.ShowDialog();
            toSolvotro.Dispose();
        }
        
        /// <summary>
        /// Rebuilds the list from the folder but keeps the user's filters, because the date bounds
        /// from SetGeneralTable are discarded. It reads both combos' selections, so it must run
        /// only after Load has set them. It hides Control.Refresh rather than overriding it, since
        /// Mono's WinForms calls Refresh itself (e.g. when a message box disables the form), which
        /// would reload the list and lose the selection the buttons act on.
        /// </summary>
        public new void Refresh() {
            // Both the rows and the filter table are cleared first, so a deleted calculation
            // leaves no stale row behind.
            this.listViewOpen.Items.Clear();
            this.filterTable.GeneralTable.Clear();
            if (!Directory.Exists(filesFolderPath)) {
                Directory.CreateDirectory(filesFolderPath);
            }
            this.fileList = new List<string>(Directory.GetFiles(filesFolderPath));
            // With an empty folder the table stays cleared before Filtration runs.
            if (fileList.Count != 0) {
                DateTime clear_date_from;
                DateTime clear_date_to;
                this.filterTable.SetGeneralTable(fileList, out clear_date_from, out clear_date_to);                
            }
            this.filterTable.Filtration(textBoxFilterNameCalculate.Text,
                comboBoxFilterTypeCalculation.SelectedItem.ToString(),
                dateTimePickerFilterFrom.Value.ToShortDateString(),
                dateTimePickerFilterTo.Value.ToShortDateString(), textBoxFilterAutor.Text, comboBoxHexList.Items[comboBoxHexList.SelectedIndex].ToString(),
                listViewOpen, comboBoxHexList);
        }
        
        /// <summary>
        /// Keeps pathFileCurrent in step with the selection; export reads it. An empty selection
        /// sets it to null.
        /// </summary>
        private void listViewOpen_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (listViewOpen.SelectedItems.Count == 0) {
                this.pathFileCurrent = null;
            }
            else {
                // GetPathReport turns the base path into the list of part paths, in the order
                // export writes them and import restores them.
                this.pathFileCurrent = Format.GetPathReport(filesFolderPath + listViewOpen.SelectedItems[0].SubItems[1].Text);
            }
        }
        
        private void buttonImport_Click(object sender, System.EventArgs e) {
            this.openFileDialog.Multiselect = false;
            if (this.openFileDialog.ShowDialog() == DialogResult.OK) {            
                // The name ends at the first dot, so "a.b.rrp" imports as "a".
                string nameFile = openFileDialog.SafeFileName.Remove(openFileDialog.SafeFileName.IndexOf('.')), tempName = string.Empty;
                // The check uses fileList from the last Load or Refresh.
                bool searchIsTrict = searchEntry(nameFile);
                try {
                    byte[] rrpBytes;
                    // The whole chosen file is read into memory before any part file is written.
                    using (FileStream fstream = new FileStream(openFileDialog.FileName, FileMode.Open)) {
                        rrpBytes = new byte[fstream.Length];
                        fstream.Read(rrpBytes, 0, (int)fstream.Length);
                    }
                    // A name already in use is replaced by a numbered one so the CreateNew writes
                    // do not collide.
                    if (searchIsTrict)
                        tempName = searchCounterName(nameFile);
                    else
                        tempName = nameFile;
                    List<byte[]> tempByteList = getFilesByteList(rrpBytes);
                    // filesFolderPath + tempName is the base path, and writeByteToFile derives
                    // each part's path from it.
                    writeByteToFile(tempByteList, filesFolderPath + tempName);
                    // After a rename, every occurrence of the old name in the BIN text, whose
                    // first line is the title, is replaced by the new name.
                    if (nameFile != tempName) {
                        string fileContent = filesFolderPath + tempName + Format.BIN;
                        // The text is read in full before the file is deleted, so nothing is lost
                        // when the file is rewritten.
                        string tempText = File.ReadAllText(fileContent);
                        File.Delete(fileContent);
                        File.WriteAllText(fileContent, tempText.Replace(nameFile, tempName));
                    }
                    MessageBox.Show("Импорт завершен успешно", "Открыть", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex) {
                    // Cleanup deletes every part already written under the chosen name, so a
                    // failed import does not leave some parts behind.
                    List<string> pathReportList = Format.GetPathReport(filesFolderPath + tempName);
                    for (int i = 0; i < pathReportList.Count; i++) {
                        if (File.Exists(pathReportList[i])) {
                            File.Delete(pathReportList[i]);
                        }
                    }
                    MessageBox.Show(string.Format("Не удалось импортировать файл: {0}", ex.Message), "Открыть", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Runs after success and failure alike so the list matches the folder.
                this.Refresh();
            }
        }
        
        protected override void Dispose(bool disposing) {
            // Releases the designer components first and then lets the base form release its own
            // resources.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and places every control and wires every event used above. That covers the list
        /// selection, the six filter controls feeding filtrationListItem, the six buttons and Load.
        /// The column captions set here are replaced later by StartLanguageSwitcher.
        /// </summary>
        private void InitializeComponent() {
            this.listViewOpen = new System.Windows.Forms.ListView();
            this.columnHeaderNumber = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderObject = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderAutor = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderSolution = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.buttonOpenReport = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.buttonOpenCalculate = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.openFileDialog = ((System.Windows.Forms.OpenFileDialog)(new System.Windows.Forms.OpenFileDialog()));
            this.buttonDelete = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.textBoxFilterNameCalculate = ((System.Windows.Forms.TextBox)(new System.Windows.Forms.TextBox()));
            this.comboBoxFilterTypeCalculation = ((System.Windows.Forms.ComboBox)(new System.Windows.Forms.ComboBox()));
            this.labelNameCalculate = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.labelTypeCalculation = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.labelDate = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.labelFrom = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.labelTo = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.labelAutor = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.textBoxFilterAutor = ((System.Windows.Forms.TextBox)(new System.Windows.Forms.TextBox()));
            this.dateTimePickerFilterTo = ((System.Windows.Forms.DateTimePicker)(new System.Windows.Forms.DateTimePicker()));
            this.dateTimePickerFilterFrom = ((System.Windows.Forms.DateTimePicker)(new System.Windows.Forms.DateTimePicker()));
            this.buttonSendToSolvotro = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.comboBoxHexList = ((System.Windows.Forms.ComboBox)(new System.Windows.Forms.ComboBox()));
            this.labelHexName = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.buttonImport = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.buttonExport = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.folderBrowserDialog = ((System.Windows.Forms.FolderBrowserDialog)(new System.Windows.Forms.FolderBrowserDialog()));
            this.SuspendLayout();
            this.listViewOpen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                        this.columnHeaderNumber,
                        this.columnHeaderName,
                        this.columnHeaderType,
                        this.columnHeaderDate,
                        this.columnHeaderObject,
                        this.columnHeaderAutor,
                        this.columnHeaderSolution});
            this.listViewOpen.FullRowSelect = true;
            this.listViewOpen.GridLines = true;
            this.listViewOpen.Location = new System.Drawing.Point(12, 65);
            this.listViewOpen.Name = "listViewOpen";
            this.listViewOpen.Size = new System.Drawing.Size(907, 337);
            this.listViewOpen.TabIndex = 0;
            this.listViewOpen.UseCompatibleStateImageBehavior = false;
            this.listViewOpen.View = System.Windows.Forms.View.Details;
            this.listViewOpen.SelectedIndexChanged += new System.EventHandler(this.listViewOpen_SelectedIndexChanged);
            this.columnHeaderNumber.Text = "№";
            this.columnHeaderNumber.Width = 28;
            this.columnHeaderName.Text = "Название расчета";
            this.columnHeaderName.Width = 153;
            this.columnHeaderType.Text = "Тип расчета";
            this.columnHeaderType.Width = 159;
            this.columnHeaderDate.Text = "Дата";
            this.columnHeaderDate.Width = 70;
            this.columnHeaderObject.Text = "Объект";
            this.columnHeaderObject.Width = 85;
            this.columnHeaderAutor.Text = "Автор";
            this.columnHeaderAutor.Width = 81;
            this.columnHeaderSolution.Text = "Решение";
            this.columnHeaderSolution.Width = 326;
            this.buttonOpenReport.Location = new System.Drawing.Point(135, 408);
            this.buttonOpenReport.Name = "buttonOpenReport";
            this.buttonOpenReport.Size = new System.Drawing.Size(117, 27);
            this.buttonOpenReport.TabIndex = 4;
            this.buttonOpenReport.Text = "Печать";
            this.buttonOpenReport.UseVisualStyleBackColor = true;
            this.buttonOpenReport.Click += new System.EventHandler(this.buttonOpenReport_Click);
            this.buttonOpenCalculate.Location = new System.Drawing.Point(12, 408);
            this.buttonOpenCalculate.Name = "buttonOpenCalculate";
            this.buttonOpenCalculate.Size = new System.Drawing.Size(117, 27);
            this.buttonOpenCalculate.TabIndex = 3;
            this.buttonOpenCalculate.Text = "Открыть";
            this.buttonOpenCalculate.UseVisualStyleBackColor = true;
            this.buttonOpenCalculate.Click += new System.EventHandler(this.buttonOpenCalculate_Click);
            this.openFileDialog.FileName = "openFileDialog";
            this.buttonDelete.Location = new System.Drawing.Point(258, 408);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(117, 27);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.textBoxFilterNameCalculate.Location = new System.Drawing.Point(217, 13);
            this.textBoxFilterNameCalculate.Name = "textBoxFilterNameCalculate";
            this.textBoxFilterNameCalculate.Size = new System.Drawing.Size(217, 20);
            this.textBoxFilterNameCalculate.TabIndex = 0;
            this.textBoxFilterNameCalculate.TextChanged += new System.EventHandler(this.filtrationListItem);
            this.comboBoxFilterTypeCalculation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilterTypeCalculation.FormattingEnabled = true;
            this.comboBoxFilterTypeCalculation.Location = new System.Drawing.Point(217, 39);
            this.comboBoxFilterTypeCalculation.Name = "comboBoxFilterTypeCalculation";
            this.comboBoxFilterTypeCalculation.Size = new System.Drawing.Size(217, 21);
            this.comboBoxFilterTypeCalculation.TabIndex = 1;
            this.comboBoxFilterTypeCalculation.SelectedIndexChanged += new System.EventHandler(this.filtrationListItem);
            this.labelNameCalculate.AutoSize = true;
            this.labelNameCalculate.Location = new System.Drawing.Point(108, 16);
            this.labelNameCalculate.Name = "labelNameCalculate";
            this.labelNameCalculate.Size = new System.Drawing.Size(103, 13);
            this.labelNameCalculate.TabIndex = 12;
            this.labelNameCalculate.Text = "Название расчета:";
            this.labelTypeCalculation.AutoSize = true;
            this.labelTypeCalculation.Location = new System.Drawing.Point(108, 42);
            this.labelTypeCalculation.Name = "labelTypeCalculation";
            this.labelTypeCalculation.Size = new System.Drawing.Size(72, 13);
            this.labelTypeCalculation.TabIndex = 13;
            this.labelTypeCalculation.Text = "Тип расчета:";
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(454, 16);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(36, 13);
            this.labelDate.TabIndex = 14;
            this.labelDate.Text = "Дата:";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(490, 16);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(18, 13);
            this.labelFrom.TabIndex = 15;
            this.labelFrom.Text = "от";
            this.labelFrom.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(646, 16);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(19, 13);
            this.labelTo.TabIndex = 16;
            this.labelTo.Text = "до";
            this.labelTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelAutor.AutoSize = true;
            this.labelAutor.Location = new System.Drawing.Point(646, 42);
            this.labelAutor.Name = "labelAutor";
            this.labelAutor.Size = new System.Drawing.Size(40, 13);
            this.labelAutor.TabIndex = 18;
            this.labelAutor.Text = "Автор:";
            this.labelAutor.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.textBoxFilterAutor.Location = new System.Drawing.Point(692, 39);
            this.textBoxFilterAutor.Name = "textBoxFilterAutor";
            this.textBoxFilterAutor.Size = new System.Drawing.Size(99, 20);
            this.textBoxFilterAutor.TabIndex = 4;
            this.textBoxFilterAutor.TextChanged += new System.EventHandler(this.filtrationListItem);
            this.dateTimePickerFilterTo.CustomFormat = "";
            this.dateTimePickerFilterTo.Location = new System.Drawing.Point(671, 13);
            this.dateTimePickerFilterTo.Name = "dateTimePickerFilterTo";
            this.dateTimePickerFilterTo.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerFilterTo.TabIndex = 3;
            this.dateTimePickerFilterTo.ValueChanged += new System.EventHandler(this.filtrationListItem);
            this.dateTimePickerFilterFrom.CustomFormat = "";
            this.dateTimePickerFilterFrom.Location = new System.Drawing.Point(520, 13);
            this.dateTimePickerFilterFrom.Name = "dateTimePickerFilterFrom";
            this.dateTimePickerFilterFrom.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerFilterFrom.TabIndex = 3;
            this.dateTimePickerFilterFrom.ValueChanged += new System.EventHandler(this.filtrationListItem);
            this.buttonSendToSolvotro.Location = new System.Drawing.Point(802, 408);
            this.buttonSendToSolvotro.Name = "buttonSendToSolvotro";
            this.buttonSendToSolvotro.Size = new System.Drawing.Size(117, 27);
            this.buttonSendToSolvotro.TabIndex = 19;
            this.buttonSendToSolvotro.Text = "Отправить в Evlatix";
            this.buttonSendToSolvotro.UseVisualStyleBackColor = true;
            this.buttonSendToSolvotro.Click += new System.EventHandler(this.buttonSendToSolvotro_Click);
            this.comboBoxHexList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHexList.FormattingEnabled = true;
            this.comboBoxHexList.Location = new System.Drawing.Point(493, 39);
            this.comboBoxHexList.Name = "comboBoxHexList";
            this.comboBoxHexList.Size = new System.Drawing.Size(147, 21);
            this.comboBoxHexList.TabIndex = 20;
            this.comboBoxHexList.SelectedIndexChanged += new System.EventHandler(this.filtrationListItem);
            this.labelHexName.AutoSize = true;
            this.labelHexName.Location = new System.Drawing.Point(457, 42);
            this.labelHexName.Name = "labelHexName";
            this.labelHexName.Size = new System.Drawing.Size(33, 13);
            this.labelHexName.TabIndex = 21;
            this.labelHexName.Text = "ПТО:";
            this.labelHexName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.buttonImport.Location = new System.Drawing.Point(556, 408);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(117, 27);
            this.buttonImport.TabIndex = 22;
            this.buttonImport.Text = "Импорт";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            this.buttonExport.Location = new System.Drawing.Point(679, 408);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(117, 27);
            this.buttonExport.TabIndex = 23;
            this.buttonExport.Text = "Экспорт";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(931, 440);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.labelHexName);
            this.Controls.Add(this.comboBoxHexList);
            this.Controls.Add(this.buttonSendToSolvotro);
            this.Controls.Add(this.dateTimePickerFilterFrom);
            this.Controls.Add(this.textBoxFilterAutor);
            this.Controls.Add(this.labelAutor);
            this.Controls.Add(this.dateTimePickerFilterTo);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelTypeCalculation);
            this.Controls.Add(this.labelNameCalculate);
            this.Controls.Add(this.comboBoxFilterTypeCalculation);
            this.Controls.Add(this.textBoxFilterNameCalculate);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonOpenReport);
            this.Controls.Add(this.buttonOpenCalculate);
            this.Controls.Add(this.listViewOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormOpenCalculates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Открыть";
            this.Load += new System.EventHandler(this.FormOpenCalculates_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
