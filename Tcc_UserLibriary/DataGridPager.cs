/*
 * A DataGridView with paging. The form tells the pager how many rows its query holds (Init);
 * the pager keeps the current page and raises OnPageChange whenever the page to show changes
 * (Init, the page buttons, MoveToLastPage, CurPageCount). The form answers by handing its query
 * to DataGridPageQuery, which cuts out the page (PageRowNum rows) and binds it. A change of the
 * current row raises OnRowChange; CurRowDataInfo gives the row's object. SelectColumn adds a
 * check-box column at index 0 for multi-row operations (GetCheckDataBoundItem).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tcc_UserLibriary
{
    public partial class DataGridPager : UserControl
    {
        private const string CheckColumnName = "colSelectCheck";

        private readonly DataGridView dataGridView;
        private readonly Panel panelPage;
        private readonly Button btFirst;
        private readonly Button btPrev;
        private readonly Button btNext;
        private readonly Button btLast;
        private readonly Label labelPage;

        private int pageRowNum = 50;
        private int curPageCount;
        private int totalCount;
        private bool selectColumn;
        private bool binding;
        private string noShowFields = string.Empty;

        public event EventPageChange OnPageChange;
        public event EventRowChange OnRowChange;
        public event EventCellFormatting OnCellFormatting;
        public event EventColumnVisibleChange OnColumnVisibleChange;

        public DataGridPager()
        {
            dataGridView = new DataGridView();
            panelPage = new Panel();
            btFirst = newPageButton("首页");
            btPrev = newPageButton("上一页");
            btNext = newPageButton("下一页");
            btLast = newPageButton("末页");
            labelPage = new Label();

            SuspendLayout();
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.ReadOnly = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.RowHeadersWidth = 24;
            dataGridView.BackgroundColor = Color.White;
            dataGridView.Name = "dataGridView1";
            dataGridView.CellFormatting += dataGridView_CellFormatting;
            dataGridView.CurrentCellChanged += dataGridView_CurrentCellChanged;
            dataGridView.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };

            labelPage.AutoSize = true;
            labelPage.Location = new Point(4, 8);
            btFirst.Click += delegate { gotoPage(1); };
            btPrev.Click += delegate { gotoPage(curPageCount - 1); };
            btNext.Click += delegate { gotoPage(curPageCount + 1); };
            btLast.Click += delegate { gotoPage(PageCount); };
            panelPage.Dock = DockStyle.Bottom;
            panelPage.Height = 30;
            panelPage.Controls.Add(labelPage);
            panelPage.Controls.AddRange(new Control[] { btFirst, btPrev, btNext, btLast });
            panelPage.Resize += delegate { layoutPageButtons(); };

            Controls.Add(dataGridView);
            Controls.Add(panelPage);
            Name = "DataGridPager";
            Size = new Size(600, 300);
            ResumeLayout(false);
            showPageInfo();
        }

        #region 属性
        /// <summary>The grid itself, for settings the pager does not wrap.</summary>
        public DataGridView CurDataGridView
        {
            get { return dataGridView; }
        }

        /// <summary>Rows on one page.</summary>
        public int PageRowNum
        {
            get { return pageRowNum; }
            set { pageRowNum = value > 0 ? value : 1; showPageInfo(); }
        }

        /// <summary>
        /// The current page, from 1; 0 before Init. Setting another page within the page count
        /// shows it (OnPageChange).
        /// </summary>
        public int CurPageCount
        {
            get { return curPageCount; }
            set
            {
                if (value == curPageCount || value < 1 || value > PageCount)
                {
                    return;
                }
                gotoPage(value);
            }
        }

        /// <summary>Pages the row count of the last Init fills (at least one).</summary>
        private int PageCount
        {
            get { return Math.Max(1, (totalCount + pageRowNum - 1) / pageRowNum); }
        }

        /// <summary>Whether the page bar under the grid shows.</summary>
        public bool IsShowPage
        {
            get { return panelPage.Visible; }
            set { panelPage.Visible = value; }
        }

        /// <summary>A check-box column at index 0 for choosing several rows.</summary>
        public bool SelectColumn
        {
            get { return selectColumn; }
            set
            {
                selectColumn = value;
                setCheckColumn();
            }
        }

        /// <summary>Column captions, comma separated, that are never shown.</summary>
        public string NoShowFields
        {
            get { return noShowFields; }
            set { noShowFields = value ?? string.Empty; applyNoShowFields(); }
        }

        public string PrintTitle { get; set; } = string.Empty;
        public string PrintDesc { get; set; } = string.Empty;

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            dataGridView.ContextMenuStrip = ContextMenuStrip;
        }
        #endregion

        #region 分页
        /// <summary>
        /// Takes the row count of the form's query and shows the first page.
        /// </summary>
        public void Init(int totalCount)
        {
            this.totalCount = Math.Max(0, totalCount);
            curPageCount = 0;
            gotoPage(1);
        }

        public void MoveToLastPage()
        {
            gotoPage(PageCount);
        }

        /// <summary>
        /// Cuts the current page out of the query into curPageInfos and binds it, first row
        /// current.
        /// </summary>
        public void DataGridPageQuery<T>(IQueryable<T> iQueryable, ref List<T> curPageInfos)
        {
            if (iQueryable == null)
            {
                curPageInfos = null;
                return;
            }
            int page = Math.Max(1, curPageCount);
            curPageInfos = iQueryable.Skip((page - 1) * pageRowNum).Take(pageRowNum).ToList();
            NewDataBinding<T>(curPageInfos, 0);
        }

        private void gotoPage(int page)
        {
            page = Math.Min(Math.Max(page, 1), PageCount);
            curPageCount = page;
            showPageInfo();
            EventPageChange handler = OnPageChange;
            if (handler != null)
            {
                handler(EventArgs.Empty);
            }
        }

        private void showPageInfo()
        {
            if (labelPage == null)
            {
                return;
            }
            labelPage.Text = string.Format("第 {0}/{1} 页  共 {2} 条  每页 {3} 条", Math.Max(1, curPageCount), PageCount, totalCount, pageRowNum);
            btFirst.Enabled = btPrev.Enabled = curPageCount > 1;
            btNext.Enabled = btLast.Enabled = curPageCount < PageCount;
        }

        private Button newPageButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.FlatStyle = FlatStyle.Flat;
            button.Size = new Size(60, 24);
            return button;
        }

        private void layoutPageButtons()
        {
            int x = panelPage.Width - 4;
            foreach (Button button in new[] { btLast, btNext, btPrev, btFirst })
            {
                x -= button.Width + 2;
                button.Location = new Point(x, 3);
            }
        }
        #endregion

        #region 数据绑定、当前行
        /// <summary>
        /// Binds a list and makes row curRowIndex current.
        /// </summary>
        public void NewDataBinding<T>(List<T> curPageInfos, int curRowIndex)
        {
            NewDataBinding<T>(curPageInfos, curRowIndex, 0);
        }

        /// <summary>
        /// As above; addCount corrects the query's row count by the rows added (positive) or
        /// removed (negative) since Init.
        /// </summary>
        public void NewDataBinding<T>(List<T> curPageInfos, int curRowIndex, int addCount)
        {
            totalCount = Math.Max(0, totalCount + addCount);
            binding = true;
            try
            {
                dataGridView.DataSource = null;
                if (curPageInfos != null)
                {
                    // A binding source of its own each time: the form's currency manager for
                    // the same list keeps its old position, past the end once rows are removed.
                    dataGridView.DataSource = new BindingSource(curPageInfos, null);
                }
                setCheckColumn();
                applyNoShowFields();
            }
            finally
            {
                binding = false;
            }
            showPageInfo();
            CurrentRowSelected(curRowIndex);
        }

        /// <summary>
        /// Makes row rowIndex current and selected, shows its values again, and raises
        /// OnRowChange.
        /// </summary>
        public void CurrentRowSelected(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < dataGridView.Rows.Count)
            {
                DataGridViewCell cell = firstVisibleCell(dataGridView.Rows[rowIndex]);
                dataGridView.ClearSelection();
                if (cell != null && dataGridView.CurrentCell != cell)
                {
                    binding = true;
                    try
                    {
                        dataGridView.CurrentCell = cell;
                    }
                    finally
                    {
                        binding = false;
                    }
                }
                dataGridView.Rows[rowIndex].Selected = true;
                // The form may have changed the row's object in place; show its values again.
                dataGridView.InvalidateRow(rowIndex);
            }
            raiseRowChange();
        }

        /// <summary>
        /// The object behind the current row, its index in curRowIndex; null and -1 when the grid
        /// has no current row.
        /// </summary>
        public object CurRowDataInfo(ref int curRowIndex)
        {
            DataGridViewRow row = dataGridView.CurrentRow;
            if (row == null || row.Index < 0)
            {
                curRowIndex = -1;
                return null;
            }
            curRowIndex = row.Index;
            return row.DataBoundItem;
        }

        /// <summary>
        /// The objects of the selected rows; inGridOrder sorts them top to bottom, else they
        /// come in the order the user selected them.
        /// </summary>
        public List<T> GetSelectRowsDataInfo<T>(bool inGridOrder)
        {
            IEnumerable<DataGridViewRow> rows = dataGridView.SelectedRows.Cast<DataGridViewRow>();
            if (inGridOrder)
            {
                rows = rows.OrderBy(r => r.Index);
            }
            return rows.Select(r => r.DataBoundItem).OfType<T>().ToList();
        }

        /// <summary>The objects of the rows whose check box (SelectColumn) is ticked.</summary>
        public List<T> GetCheckDataBoundItem<T>()
        {
            List<T> items = new List<T>();
            if (!dataGridView.Columns.Contains(CheckColumnName))
            {
                return items;
            }
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                object value = row.Cells[CheckColumnName].Value;
                if (value is bool && (bool)value && row.DataBoundItem is T)
                {
                    items.Add((T)row.DataBoundItem);
                }
            }
            return items;
        }

        private void raiseRowChange()
        {
            EventRowChange handler = OnRowChange;
            if (handler != null)
            {
                handler();
            }
        }

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!binding)
            {
                raiseRowChange();
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dataGridView.Columns[e.ColumnIndex].Name == CheckColumnName)
            {
                return;
            }
            EventCellFormatting handler = OnCellFormatting;
            if (handler != null)
            {
                handler(e, dataGridView.Columns);
            }
        }

        private static DataGridViewCell firstVisibleCell(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Visible)
                {
                    return cell;
                }
            }
            return null;
        }
        #endregion

        #region 列
        private void setCheckColumn()
        {
            bool has = dataGridView.Columns.Contains(CheckColumnName);
            if (selectColumn && !has)
            {
                DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
                column.Name = CheckColumnName;
                column.HeaderText = "选择";
                column.Width = 40;
                column.ReadOnly = false;
                dataGridView.Columns.Insert(0, column);
            }
            else if (!selectColumn && has)
            {
                dataGridView.Columns.Remove(CheckColumnName);
            }
            if (selectColumn)
            {
                dataGridView.ReadOnly = false;
                dataGridView.Columns[CheckColumnName].DisplayIndex = 0;
                foreach (DataGridViewColumn column in dataGridView.Columns)
                {
                    column.ReadOnly = column.Name != CheckColumnName;
                }
            }
            else
            {
                dataGridView.ReadOnly = true;
            }
        }

        private bool isNoShowField(DataGridViewColumn column)
        {
            if (string.IsNullOrEmpty(noShowFields))
            {
                return false;
            }
            return noShowFields.Split(',').Any(f => f.Trim().Length > 0 && (f.Trim() == column.HeaderText || f.Trim() == column.DataPropertyName));
        }

        private void applyNoShowFields()
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (isNoShowField(column))
                {
                    column.Visible = false;
                }
            }
        }

        /// <summary>
        /// Lets the user tick the columns to show; a change raises OnColumnVisibleChange.
        /// </summary>
        public void OnSelectColumn()
        {
            List<DataGridViewColumn> columns = dataGridView.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Name != CheckColumnName && !isNoShowField(c)).ToList();
            using (Form dialog = new Form())
            using (CheckedListBox list = new CheckedListBox())
            using (Button ok = new Button())
            {
                dialog.Text = "选择显示列";
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.MinimizeBox = dialog.MaximizeBox = false;
                dialog.ClientSize = new Size(240, 340);
                list.CheckOnClick = true;
                list.SetBounds(8, 8, 224, 290);
                foreach (DataGridViewColumn column in columns)
                {
                    list.Items.Add(column.HeaderText, column.Visible);
                }
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(156, 306, 76, 26);
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                {
                    return;
                }
                bool changed = false;
                for (int i = 0; i < columns.Count; i++)
                {
                    bool visible = list.GetItemChecked(i);
                    if (columns[i].Visible != visible)
                    {
                        columns[i].Visible = visible;
                        changed = true;
                    }
                }
                if (changed && OnColumnVisibleChange != null)
                {
                    OnColumnVisibleChange();
                }
            }
        }

        /// <summary>Visible data columns, left to right, as they are printed and exported.</summary>
        private List<DataGridViewColumn> visibleDataColumns()
        {
            return dataGridView.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && c.Name != CheckColumnName && !string.IsNullOrEmpty(c.DataPropertyName))
                .OrderBy(c => c.DisplayIndex).ToList();
        }
        #endregion
    }
}
