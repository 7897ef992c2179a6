/*
 * Turns the visible contents of a DataGridView into an HTML table page or CSV text, and wraps the
 * result in a window that shows the text and can save it. GenerateBrowserEntity picks the format
 * by mode key. Both generators walk the visible columns in on-screen order through VisibleColumns,
 * skip the grid's new-row placeholder, and use each cell's formatted value. The HTML path encodes
 * the title, headers and cells with WebUtility.HtmlEncode, while the CSV path quotes cells through
 * CsvCell. AppZLibBrowser keeps the generated text in a read-only text box and writes it to disk
 * as UTF-8 with a byte order mark.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.AppZLib
{
    /// <summary>
    /// 应用程序库：把数据表格生成 HTML 或电子表文档，在浏览窗体中显示并可保存
    /// </summary>
    public class AppZLib : IAppZLib
    {
        /// <summary>
        /// These mode keys are the dictionary keys returned by GenerateBrowserModeList, and
        /// GenerateBrowserEntity compares the incoming mode against them.
        /// </summary>
        public const string BrowserModeHtml = "Html";
        public const string BrowserModeExcel = "Excel";

        public AppZLib(IAppMain appMain)
        {
            this.AppMain = appMain;
        }

        public IAppMain AppMain { get; private set; }

        /// <summary>
        /// 本库没有需要配置的执行环境
        /// </summary>
        public void EnvironmentInit()
        {
        }

        /// <summary>
        /// This library supplies no tool image, so callers receive null here.
        /// </summary>
        public IToolOrFormIMG ToolOrFormIMG { get { return null; } }

        public Dictionary<string, string> GenerateBrowserModeList()
        {
            Dictionary<string, string> modes = new Dictionary<string, string>();
            modes.Add(BrowserModeHtml, "HTML 网页文件");
            modes.Add(BrowserModeExcel, "电子表文件（CSV）");
            return modes;
        }

        /// <summary>
        /// Only an exact "Excel" chooses CSV; null, empty or any other mode string falls through to
        /// HTML.
        /// </summary>
        public IFormDialog GenerateBrowserEntity(string browserMode, string fileTitle, DataGridView dataGridView)
        {
            if (browserMode == BrowserModeExcel)
            {
                return GenerateExcelBrowser(fileTitle, dataGridView);
            }
            return GenerateHtmlBrowser(fileTitle, dataGridView);
        }

        public IFormDialog GenerateHtmlBrowser(string fileTitle, string fileContent)
        {
            return new AppZLibBrowser(fileTitle, fileContent, "HTML 网页文件|*.html");
        }

        public IFormDialog GenerateHtmlBrowser(string fileTitle, DataGridView dataGridView)
        {
            StringBuilder html = new StringBuilder();
            // The title is encoded for both the title tag and the heading, so characters such as <
            // or & in a title cannot break the markup.
            html.Append("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(fileTitle)).Append("</title></head>\r\n<body><h3>")
                .Append(WebUtility.HtmlEncode(fileTitle)).Append("</h3>\r\n<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\r\n<tr>");
            foreach (DataGridViewColumn column in VisibleColumns(dataGridView))
            {
                html.Append("<th>").Append(WebUtility.HtmlEncode(column.HeaderText)).Append("</th>");
            }
            html.Append("</tr>\r\n");
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // The new-row placeholder holds no data, so skipping it keeps an empty trailing
                // row out of the output.
                if (row.IsNewRow) continue;
                html.Append("<tr>");
                foreach (DataGridViewColumn column in VisibleColumns(dataGridView))
                {
                    // Cells are looked up by the column's collection index, not its DisplayIndex,
                    // so each cell still lines up with its header after the user reorders columns;
                    // a null FormattedValue becomes "".
                    html.Append("<td>").Append(WebUtility.HtmlEncode(Convert.ToString(row.Cells[column.Index].FormattedValue))).Append("</td>");
                }
                html.Append("</tr>\r\n");
            }
            html.Append("</table></body></html>\r\n");
            return GenerateHtmlBrowser(fileTitle, html.ToString());
        }

        public IFormDialog GenerateExcelBrowser(string fileTitle, DataGridView dataGridView)
        {
            StringBuilder csv = new StringBuilder();
            // One list is reused for the header line and then cleared for each data row.
            List<string> cells = new List<string>();
            foreach (DataGridViewColumn column in VisibleColumns(dataGridView))
            {
                cells.Add(CsvCell(column.HeaderText));
            }
            csv.Append(string.Join(",", cells.ToArray())).Append("\r\n");
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.IsNewRow) continue;
                cells.Clear();
                foreach (DataGridViewColumn column in VisibleColumns(dataGridView))
                {
                    cells.Add(CsvCell(Convert.ToString(row.Cells[column.Index].FormattedValue)));
                }
                csv.Append(string.Join(",", cells.ToArray())).Append("\r\n");
            }
            // The CSV text itself is shown, and the filter makes the save dialog offer a .csv
            // extension.
            return new AppZLibBrowser(fileTitle, csv.ToString(), "电子表文件|*.csv");
        }

        /// <summary>
        /// Hidden columns are dropped and the rest are sorted by DisplayIndex. For example, columns
        /// at indices 0, 1 and 2 that are displayed as 2, 0, 1 come out in the order index 1, 2, 0.
        /// </summary>
        private static List<DataGridViewColumn> VisibleColumns(DataGridView dataGridView)
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.Visible) columns.Add(column);
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return columns;
        }

        private static string CsvCell(string text)
        {
            text = text ?? "";
            // Text is left as is unless it contains a comma, quote or line break; then it is
            // wrapped in quotes with inner quotes doubled. For example, a"b,c becomes "a""b,c".
            return text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }

    /// <summary>
    /// 文档浏览窗体：显示生成的文档，可另存为文件
    /// </summary>
    public class AppZLibBrowser : Form, IFormDialog
    {
        private TextBox zmDocument;
        private Button zmSave;
        private string _FileFilter;

        public AppZLibBrowser(string fileTitle, string fileContent, string fileFilter)
        {
            _FileFilter = fileFilter;
            // The document appears as raw text (HTML source, not a rendered page), without
            // wrapping, so long table lines scroll horizontally.
            this.zmDocument = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = fileContent };
            this.zmSave = new Button { Text = "保存文件", Dock = DockStyle.Bottom, Height = 28 };
            this.zmSave.Click += zmSave_Click;
            this.Controls.Add(this.zmDocument);
            this.Controls.Add(this.zmSave);
            this.Text = fileTitle;
            this.Size = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public Form AsShowUI { get { return this; } }

        public string FileContent { get { return zmDocument.Text; } }

        private void zmSave_Click(object sender, EventArgs e)
        {
            // The suggested file name is the window title, which is the fileTitle passed to the
            // constructor.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = _FileFilter, FileName = this.Text })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveTo(dialog.FileName);
                }
            }
        }

        public void SaveTo(string fileName)
        {
            // Writes the text with a byte order mark, so readers that look for one detect UTF-8.
            // An existing file is overwritten.
            File.WriteAllText(fileName, zmDocument.Text, new UTF8Encoding(true));
        }
    }
}
