/*
 * Exercises DataGridPager on a shown form wired like the program's data forms. OnPageChange
 * re-runs DataGridPageQuery over an in-memory IQueryable of five rows, two per page, and replaces
 * the form's current page list. OnRowChange reads the current row and its index. The tests cover
 * Init, page moves, row selection and the check column. They also print a page by answering the
 * print and save dialogs from a timer, then read the resulting PostScript file's text through gs.
 * A last test binds rows before Init lays out the columns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Db_Models;
using Tcc_UserLibriary;
using Xunit;

namespace Tests.UserLibriary
{
    [Collection("WinForms")]
    public class DataGridPagerTests
    {
        /// <summary>
        /// Name and Amount are the property names the column infos refer to.
        /// </summary>
        public class Row
        {
            public Row(string name, decimal amount) { Name = name; Amount = amount; }
            public string Name { get; set; }
            public decimal Amount { get; set; }
        }

        /// <summary>
        /// A form wired as the base-data forms wire the pager: page change re-queries, row change
        /// reads the current row.
        /// </summary>
        private class PagerForm : Form
        {
            public readonly DataGridPager Pager = new DataGridPager();
            public readonly IQueryable<Row> Query;
            public List<Row> CurPageInfos;
            public Row CurItem;
            /// <summary>
            /// Holds -1 until the row-change handler writes an index through the ref parameter.
            /// </summary>
            public int CurRowIndex = -1;

            public PagerForm(IQueryable<Row> query)
            {
                Query = query;
                Pager.Dock = DockStyle.Fill;
                // Five rows at two per page give the pages a-b, c-d and e.
                Pager.PageRowNum = 2;
                // Passing ref CurPageInfos lets the pager replace the form's list with the page it
                // has just queried.
                Pager.OnPageChange += e => Pager.DataGridPageQuery(Query, ref CurPageInfos);
                Pager.OnRowChange += () => CurItem = Pager.CurRowDataInfo(ref CurRowIndex) as Row;
                Controls.Add(Pager);
            }
        }

        private static IQueryable<Row> rows()
        {
            return new List<Row> {
                new Row("a", 1), new Row("b", 2), new Row("c", 3), new Row("d", 4), new Row("e", 5)
            }.AsQueryable();
        }

        /// <summary>
        /// The test expects the column given false as the fourth argument, Amount, to be hidden, as
        /// the Visible asserts check.
        /// </summary>
        private static List<Pub_DataColumnInfo> columns()
        {
            return new List<Pub_DataColumnInfo> {
                new Pub_DataColumnInfo("Row", "Name", "名称", true, 100),
                new Pub_DataColumnInfo("Row", "Amount", "金额", false, 80)
            };
        }

        [Fact]
        public void InitShowsFirstPageAndPageChangeShowsTheOthers()
        {
            using (PagerForm form = new PagerForm(rows()))
            {
                form.Show();
                // Init takes the total count, 5, and the column layout, then shows page 1; that
                // raises a page change and a row change through the form's handlers.
                form.Pager.Init(form.Query.Count(), columns());

                Assert.Equal(1, form.Pager.CurPageCount);
                Assert.Equal(new[] { "a", "b" }, form.CurPageInfos.Select(r => r.Name));
                // The grid holds only the queried page, not all five rows.
                Assert.Equal(2, form.Pager.CurDataGridView.Rows.Count);
                Assert.Equal("a", form.CurItem.Name);
                Assert.Equal(0, form.CurRowIndex);
                Assert.False(form.Pager.CurDataGridView.Columns["Amount"].Visible);

                // Setting CurPageCount is itself a page move: the handler re-queries, and the new
                // page's first row becomes current.
                form.Pager.CurPageCount = 2;
                Assert.Equal(new[] { "c", "d" }, form.CurPageInfos.Select(r => r.Name));
                Assert.Equal("c", form.CurItem.Name);

                // 5 rows at 2 per page make 3 pages, the last holding only e.
                form.Pager.MoveToLastPage();
                Assert.Equal(3, form.Pager.CurPageCount);
                Assert.Equal(new[] { "e" }, form.CurPageInfos.Select(r => r.Name));

                // A page number outside the query keeps the page shown.
                form.Pager.CurPageCount = 4;
                // Page 4 would begin at the seventh row, beyond the five rows, so the count stays
                // at 3.
                Assert.Equal(3, form.Pager.CurPageCount);
                Assert.Equal(new[] { "e" }, form.CurPageInfos.Select(r => r.Name));
            }
        }

        [Fact]
        public void CurrentRowFollowsTheSelectedRow()
        {
            using (PagerForm form = new PagerForm(rows()))
            {
                form.Show();
                // Init without a column list still shows page 1.
                form.Pager.Init(form.Query.Count());
                // Selecting grid row 1 raises a row change, which moves the form's item to b and
                // its index to 1.
                form.Pager.CurrentRowSelected(1);

                Assert.Equal("b", form.CurItem.Name);
                Assert.Equal(1, form.CurRowIndex);
                Assert.Equal(new[] { "b" }, form.Pager.GetSelectRowsDataInfo<Row>(true).Select(r => r.Name));
            }
        }

        [Fact]
        public void CheckColumnGivesTheTickedRows()
        {
            using (PagerForm form = new PagerForm(rows()))
            {
                form.Show();
                // SelectColumn is set before Init, which then places the check column first, at
                // index 0.
                form.Pager.SelectColumn = true;
                form.Pager.Init(form.Query.Count(), columns());
                DataGridView grid = form.Pager.CurDataGridView;
                Assert.Equal(0, grid.Columns["colSelectCheck"].Index);
                // Setting the check cell of grid row 1 is enough for GetCheckDataBoundItem to
                // report b.
                grid.Rows[1].Cells[0].Value = true;

                Assert.Equal(new[] { "b" }, form.Pager.GetCheckDataBoundItem<Row>().Select(r => r.Name));
            }
        }

        /// <summary>
        /// Each case prints one row and checks that the whole long cell or header text appears in
        /// the printed page.
        /// </summary>
        [Fact]
        public void AReportsPrintedPageCarriesALongCellWholeWideOrNarrow()
        {
            // As wide together as 车辆收费报表's columns: the page takes them down to about a third.
            Assert.Contains("2026/12/19 15:18", printed("2026/12/19 15:18", new Pub_DataColumnInfo("Row", "Name", "收费时间", true, 140), new Pub_DataColumnInfo("Row", "Amount", "金额", true, 1460)));
            // As narrow as 收费汇总报表 with a few columns: a header nearly filling its column on the screen.
            Assert.Contains("实收金额小计", printed("2026/12/19 15:18", new Pub_DataColumnInfo("Row", "Name", "收费时间", true, 140), new Pub_DataColumnInfo("Row", "Amount", "实收金额小计", true, 80)));
            // As 设备日志报表's 事件名称: a cell nearly filling its column on the screen.
            Assert.Contains("设备连接成功恢复在线", printed("设备连接成功恢复在线", new Pub_DataColumnInfo("Row", "Name", "事件名称", true, 120), new Pub_DataColumnInfo("Row", "Amount", "金额", true, 80)));
        }

        /// <summary>The text of the page 打印 prints of a row named so, in these columns.</summary>
        private static string printed(string name, params Pub_DataColumnInfo[] columns)
        {
            // 打印 printed to a file (the print dialog's Print to file, then the file's name); ghostscript reads its text.
            string file = Path.Combine(Path.GetTempPath(), "pager" + Guid.NewGuid().ToString("N") + ".ps");
            // The print dialogs are modal, so PrintData blocks while they are open; a WinForms
            // timer still fires on the UI thread inside their message loop, and that is how it
            // answers them.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because clicking a button can close a dialog and
                // change OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(d => d.Visible).ToList())
                {
                    if (dialog.Text == "Print")
                    {
                        // The print-to-file check box sits one level down, inside a child
                        // container of the dialog, hence the SelectMany.
                        dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<CheckBox>().Single(c => c.Text == "Print to fil&e").Checked = true;
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    }
                    else if (dialog.Text == "Save As")
                    {
                        // Only combo boxes of exactly type ComboBox are considered, and the one
                        // highest on the dialog receives the file path.
                        dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = file;
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    }
                }
            };
            using (PagerForm form = new PagerForm(new List<Row> { new Row(name, 10) }.AsQueryable()))
            {
                // Setting the font changes the text widths the printed layout works with.
                form.Pager.Font = new Font("微软雅黑", 9F);   // as the data screens' pager
                form.Show();
                // One row, so the count is 1 and there is a single page.
                form.Pager.Init(1, columns.ToList());
                answer.Start();
                form.Pager.PrintData();
            }
            // Disposing the timer stops it, so it cannot answer dialogs opened by later tests.
            answer.Dispose();
            // The txtwrite device writes the PostScript file's text to standard output
            // (-sOutputFile=-), which is read as UTF-8 so the Chinese text compares as written.
            Process gs = Process.Start(new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=txtwrite -sOutputFile=- " + file) { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
            // Reading all output before WaitForExit keeps gs from blocking on a full output pipe.
            string text = gs.StandardOutput.ReadToEnd();
            gs.WaitForExit();
            File.Delete(file);
            return text;
        }

        [Fact]
        public void RowsBoundBeforeTheColumnsAreLaidOutStay()
        {
            // The monitoring window binds its lists first and lays out the columns after.
            using (Form form = new Form())
            {
                DataGridPager pager = new DataGridPager();
                form.Controls.Add(pager);
                form.Show();
                List<Row> list = rows().ToList();
                // The list is bound with 0 as the second argument before Init lays out the
                // columns; the asserts check that Init keeps those five rows.
                pager.NewDataBinding(list, 0);
                pager.Init(list.Count, columns());

                Assert.Equal(list.Count, pager.CurDataGridView.Rows.Count);
                Assert.Equal("c", pager.CurDataGridView.Rows[2].Cells["Name"].Value);
                Assert.False(pager.CurDataGridView.Columns["Amount"].Visible);
            }
        }
    }
}
