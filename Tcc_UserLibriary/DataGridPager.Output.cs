/*
 * Output of the pager: ExportData writes the whole query (not only the page) to a CSV file the
 * user names; PreviewData, PrintData and PrintUISet print the rows on screen under PrintTitle
 * and PrintDesc. Both take the visible data columns with their captions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Tcc_UserLibriary
{
    public partial class DataGridPager
    {
        private PrintDocument printDocument;
        private int printRowIndex;

        /// <summary>Writes every row of the query to a CSV file chosen by the user.</summary>
        public void ExportData<T>(IQueryable<T> iQueryable)
        {
            if (iQueryable == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV 文件(*.csv)|*.csv";
                dialog.FileName = (string.IsNullOrEmpty(PrintTitle) ? "导出数据" : PrintTitle) + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                ExportData(iQueryable, dialog.FileName);
                SysMessageBox.ShowMessageBoxInfo(FindForm(), "数据导出完成！");
            }
        }

        /// <summary>Writes every row of the query to fileName (UTF-8 CSV).</summary>
        private void ExportData(IEnumerable rows, string fileName)
        {
            List<DataGridViewColumn> columns = visibleDataColumns();
            using (StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(true)))
            {
                writer.WriteLine(string.Join(",", columns.Select(c => csvField(c.HeaderText))));
                foreach (object item in rows)
                {
                    writer.WriteLine(string.Join(",", columns.Select(c => csvField(formatValue(item, c)))));
                }
            }
        }

        private static string formatValue(object item, DataGridViewColumn column)
        {
            object value = item == null ? null : item.GetType().GetProperty(column.DataPropertyName)?.GetValue(item, null);
            if (value == null)
            {
                return string.Empty;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            return value.ToString();
        }

        private static string csvField(string text)
        {
            text = text ?? string.Empty;
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            }
            return text;
        }

        private PrintDocument PrintDocument
        {
            get
            {
                if (printDocument == null)
                {
                    printDocument = new PrintDocument();
                    printDocument.BeginPrint += delegate { printRowIndex = 0; };
                    printDocument.PrintPage += printDocument_PrintPage;
                }
                printDocument.DocumentName = PrintTitle;
                return printDocument;
            }
        }

        public void PreviewData()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = PrintDocument;
                dialog.ShowDialog(FindForm());
            }
        }

        public void PrintData()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = PrintDocument;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // Mono's preview leaves its controller on the document: print to the printer again.
                    PrintDocument.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
                    PrintDocument.Print();
                    // Mono's next preview would keep a status dialog's controller, print again and show no page.
                    PrintDocument.PrintController = new StandardPrintController();
                }
            }
        }

        public void PrintUISet()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = PrintDocument;
                dialog.ShowDialog(FindForm());
            }
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            List<DataGridViewColumn> columns = visibleDataColumns();
            // Mono's printer graphics places text in points whatever the page unit (lines follow the unit) and clips
            // a cell's text away where its cell would be: a printer is drawn in points, 0.72 to the hundredth of an
            // inch that margins and column widths count in; a preview (a bitmap) in its own unit.
            float points = printDocument.PrintController.IsPreview ? 1f : 0.72f;
            if (points < 1f)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
            }
            RectangleF bounds = new RectangleF(e.MarginBounds.X * points, e.MarginBounds.Y * points, e.MarginBounds.Width * points, e.MarginBounds.Height * points);
            float y = bounds.Top;
            using (Font titleFont = new Font(Font.FontFamily, 14, FontStyle.Bold))
            {
                if (!string.IsNullOrEmpty(PrintTitle))
                {
                    e.Graphics.DrawString(PrintTitle, titleFont, Brushes.Black, bounds.Left, y);
                    y += titleFont.GetHeight(e.Graphics) + 4;
                }
            }
            if (!string.IsNullOrEmpty(PrintDesc))
            {
                e.Graphics.DrawString(PrintDesc, Font, Brushes.Black, bounds.Left, y);
                y += Font.GetHeight(e.Graphics) + 4;
            }
            int totalWidth = Math.Max(1, columns.Sum(c => c.Width));
            float scale = Math.Min(points, bounds.Width / totalWidth);
            // The grid's cell font goes with the columns' scale, narrow or wide, so each cell keeps its text as on the
            // screen (Mono draws a printer's text at 4/3 of its size in points: the font is shrunk by the scale itself).
            Font cellFont = dataGridView.DefaultCellStyle.Font;
            Font font = new Font(cellFont.FontFamily, cellFont.SizeInPoints * scale, cellFont.Style);
            float lineHeight = font.GetHeight(e.Graphics) + 4;

            printLine(e.Graphics, columns.Select(c => c.HeaderText).ToList(), columns, bounds.Left, y, scale, lineHeight, true, font);
            y += lineHeight;
            while (printRowIndex < dataGridView.Rows.Count)
            {
                if (y + lineHeight > bounds.Bottom)
                {
                    e.HasMorePages = true;
                    font.Dispose();
                    return;
                }
                DataGridViewRow row = dataGridView.Rows[printRowIndex++];
                printLine(e.Graphics, columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue)).ToList(), columns, bounds.Left, y, scale, lineHeight, false, font);
                y += lineHeight;
            }
            e.HasMorePages = false;
            font.Dispose();
        }

        private void printLine(Graphics g, List<string> texts, List<DataGridViewColumn> columns, float x, float y, float scale, float height, bool header, Font font)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                RectangleF cell = new RectangleF(x, y, columns[i].Width * scale, height);
                if (header)
                {
                    g.FillRectangle(Brushes.Gainsboro, cell);
                }
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(texts[i], font, Brushes.Black, cell, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center });
                x += cell.Width;
            }
        }
    }
}
