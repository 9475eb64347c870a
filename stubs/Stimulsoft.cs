// Stand-in for the Stimulsoft Reports.Net report engine (StiReport, its viewer and export services), a
// commercial renderer that no package registry serves. Own code, only the members the program calls
// (Form13). It does not read the .mrt templates: Load only starts a new report from the template's name,
// whose pages are made as they are asked for. Show (and Design) shows the values registered with RegData
// in a plain text window; ExportDocument(Pdf) writes them to a plain one-page PDF in Helvetica, where
// Cyrillic letters are transliterated (ConvertLetters), since Helvetica has no Cyrillic glyphs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Stimulsoft.Base.Services;
using Stimulsoft.Report.Components;
using Stimulsoft.Report.Export;
using Stimulsoft.Report.Viewer;

namespace Stimulsoft.Base.Services
{
    public class StiService
    {
        public bool ServiceEnabled { get; set; } = true;
    }
}

namespace Stimulsoft.Report.Export
{
    public class StiExportService : StiService { }

    public class StiPdfExportService : StiExportService { }
}

namespace Stimulsoft.Report.Viewer
{
    public class StiViewerConfigService : StiService
    {
        public bool PageDeleteEnabled { get; set; }
        public bool PageDesignEnabled { get; set; }
        public bool SaveEnabled { get; set; }
        public bool SendEMailEnabled { get; set; }
        public bool ThumbsPanelEnabled { get; set; }
        public bool ToolEditorActive { get; set; }
        public bool ToolEditorEnabled { get; set; }
        public bool PageNewEnabled { get; set; }
    }
}

namespace Stimulsoft.Report.Components
{
    public class StiWatermark
    {
        public string Text { get; set; }
    }

    public class StiPage
    {
        public StiWatermark Watermark { get; set; }
    }

    /// <summary>The pages of a template; without the template, a page is made for each index asked for.</summary>
    public class StiPagesCollection : IEnumerable<StiPage>
    {
        private readonly List<StiPage> pages = new List<StiPage> { new StiPage() };

        public StiPagesCollection Items { get { return this; } }

        public StiPage this[int index]
        {
            get
            {
                while (pages.Count <= index)
                    pages.Add(new StiPage());
                return pages[index];
            }
        }

        public IEnumerator<StiPage> GetEnumerator() { return pages.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }
}

namespace Stimulsoft.Report
{
    public enum StiExportFormat { Pdf }

    public class StiServiceContainer : List<StiService>
    {
        public StiService GetService(Type type)
        {
            return Find(s => type.IsInstanceOfType(s));
        }
    }

    public static class StiConfig
    {
        /// <summary>
        /// Holds only a viewer-config service and a PDF-export service, unlike Stimulsoft's much
        /// larger container, so GetService returns null for any type that neither of them is.
        /// </summary>
        public static StiServiceContainer Services { get; } = new StiServiceContainer { new StiViewerConfigService(), new StiPdfExportService() };
    }

    public class StiReport
    {
        private readonly List<KeyValuePair<string, object>> data = new List<KeyValuePair<string, object>>();
        private string reportName = "Report";
        private List<string> lines;

        public StiPagesCollection Pages { get; private set; } = new StiPagesCollection();

        /// <summary>
        /// Reads no file, so a missing or invalid template path raises no error here, where
        /// Stimulsoft's Load would fail.
        /// </summary>
        public void Load(string path)
        {
            reportName = Path.GetFileNameWithoutExtension(path.Replace('\\', '/'));
            Pages = new StiPagesCollection();
            lines = null;
        }

        public void RegData(string name, DataTable table) { data.Add(new KeyValuePair<string, object>(name, table)); lines = null; }

        public void RegData(string name, DataSet dataSet) { data.Add(new KeyValuePair<string, object>(name, dataSet)); lines = null; }

        /// <summary>Lines "column: value" of every registered table row; pictures and empty values are left out.</summary>
        public void Render()
        {
            lines = new List<string>();
            // Watermark texts become plain text lines, each kept once, instead of being drawn
            // behind the page content as in Stimulsoft.
            foreach (StiPage page in Pages)
                if (page.Watermark != null && !string.IsNullOrEmpty(page.Watermark.Text) && !lines.Contains(page.Watermark.Text))
                    lines.Add(page.Watermark.Text);
            foreach (KeyValuePair<string, object> source in data)
            {
                List<DataTable> tables = new List<DataTable>();
                if (source.Value is DataSet)
                    foreach (DataTable t in ((DataSet)source.Value).Tables) tables.Add(t);
                else if (source.Value != null)
                    tables.Add((DataTable)source.Value);
                foreach (DataTable table in tables)
                {
                    if (table.Rows.Count == 0) continue;
                    lines.Add("[" + (tables.Count > 1 ? table.TableName : source.Key) + "]");
                    foreach (DataRow row in table.Rows)
                        foreach (DataColumn column in table.Columns)
                        {
                            object value = row[column];
                            if (value is DataTable)
                                foreach (DataRow inner in ((DataTable)value).Rows)
                                    lines.Add(column.ColumnName + ": " + string.Join("; ", Array.ConvertAll(inner.ItemArray, v => Convert.ToString(v))));
                            else if (value != null && value != DBNull.Value && !(value is Image) && !(value is byte[]) && Convert.ToString(value) != "")
                                lines.Add(column.ColumnName + ": " + Convert.ToString(value));
                        }
                }
            }
        }

        public void Show()
        {
            if (lines == null) Render();
            Form viewer = new Form { Text = reportName, Width = 640, Height = 720 };
            viewer.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                                              Dock = DockStyle.Fill, Lines = lines.ToArray() });
            viewer.Show();
        }

        /// <summary>There is no report designer in the stand-in; it shows the report instead.</summary>
        public void Design()
        {
            Show();
        }

        /// <summary>
        /// The format argument is ignored; this enum has only Pdf, while Stimulsoft's
        /// StiExportFormat has many formats.
        /// </summary>
        public void ExportDocument(StiExportFormat format, string file)
        {
            if (lines == null) Render();
            File.WriteAllBytes(file, WritePdf(lines));
        }

        /// <summary>One A4 page; the lines go in up to three columns, the font shrinks when they do not fit.</summary>
        private static byte[] WritePdf(List<string> text)
        {
            const double width = 595, height = 842, margin = 36;
            double size = 8, lead = size * 1.2;
            int perColumn = (int)((height - 2 * margin) / lead);
            int columns = Math.Max(1, (text.Count + perColumn - 1) / perColumn);
            if (columns > 3)
            {
                columns = 3;
                perColumn = (text.Count + 2) / 3;
                lead = (height - 2 * margin) / perColumn;
                size = lead / 1.2;
            }
            double columnWidth = (width - 2 * margin) / columns;
            int maxChars = (int)(columnWidth / (size * 0.5)) - 1;

            HotExchager_Solver.ConvertLetters letters = new HotExchager_Solver.ConvertLetters();
            StringBuilder content = new StringBuilder();
            content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf\n", size);
            for (int i = 0; i < text.Count; i++)
            {
                string line = letters.Translite(text[i] ?? "");
                if (line.Length > maxChars) line = line.Substring(0, maxChars);
                StringBuilder escaped = new StringBuilder();
                foreach (char c in line)
                {
                    if (c == '\\' || c == '(' || c == ')') escaped.Append('\\');
                    escaped.Append(c < 32 ? ' ' : c > 255 ? '?' : c);
                }
                content.AppendFormat(CultureInfo.InvariantCulture, "1 0 0 1 {0:0.##} {1:0.##} Tm ({2}) Tj\n",
                                     margin + (i / perColumn) * columnWidth, height - margin - size - (i % perColumn) * lead, escaped);
            }
            content.Append("ET\n");

            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string stream = content.ToString();
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + latin1.GetByteCount(stream) + " >>\nstream\n" + stream + "endstream"
            };
            MemoryStream pdf = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> write = s => { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); };
            write("%PDF-1.4\n");
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = pdf.Position;
            StringBuilder table = new StringBuilder("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets)
                table.Append(offset.ToString("0000000000") + " 00000 n \n");
            write(table + "trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return pdf.ToArray();
        }
    }
}
