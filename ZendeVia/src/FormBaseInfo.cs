/*
 * Provides the shared master-data window that derived screens build on: a toolbar, a paged grid
 * and an edit group box. Toolbar clicks, and Leave or Enter in tagged edit fields, all go to one
 * forwarder that calls whatever delegate a screen assigned through EventOptTypeDel. The current
 * DataOptType is the central state: every assignment re-enables the toolbar buttons and the pager,
 * and CurIsExistData further gates Update and Delete. Derived screens call Init after
 * construction. They then use the protected helpers for paging, insert, delete, save, cancel and
 * row update, most of which end with the grid rebound or the form back in Query mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia
{
    public partial class FormBaseInfo : Form, IFormDataMng
    {
        /// <summary>
        /// Current mode; write it through DataOperateType rather than here, or the buttons will not
        /// follow the change.
        /// </summary>
        private DataOptType dataOperateType;
        /// <summary>
        /// Target of every forwarded event; while it is null, toolbar and field events are silently
        /// dropped.
        /// </summary>
        private EventOptTypeDelegate eventOptTypeDel;
        /// <summary>
        /// Query behind the grid; while it is null, preview, print, print setup, column selection
        /// and cancel do nothing beyond returning to Query mode.
        /// </summary>
        private IQueryable iQueryableDataInfo;

        private bool curIsExistData = false;                    // 表示当前表是否有数据
        private Pub_DeptInfoService deptDataService = null;

        /// <summary>
        /// Copied onto the pager at each preview or print, so changes made by a derived screen take
        /// effect on the next print.
        /// </summary>
        protected string PrintTitle = string.Empty;
        protected string PrintDesc = string.Empty;


        public FormBaseInfo()
        {
            InitializeComponent();
            Icon = DallaVia.Tcc_FlowConvers.MainIcon;
            dataOptButton1.OtherArealVisible = false;
            // Toolbar events go to the forwarder, not to EventOptTypeDelProc, so a screen only
            // reacts once it has set EventOptTypeDel.
            dataOptButton1.OnEventOptTypeDel += baseEventOptTypeDelProc;
        }

        public virtual void ShowForm(IWin32Window owner) { }
        public virtual void ShowForm(IWin32Window owner, bool isInit) { }
        public virtual void ShowDialogForm(IWin32Window owner) { }

        /// <summary>
        /// Hooks the edit fields, starts in Query mode (which also sets the initial button states)
        /// and hides the Update button, although its Enabled flag is still maintained.
        /// </summary>
        public virtual void Init()
        {
            initEvent(groupBoxEdit);

            DataOperateType = DataOptType.Browse;
            dataOptButton1.btUpdate.Visible = false;
            setButtonVisible();
            Icon = DallaVia.Tcc_FlowConvers.MainIcon;
        }

        #region IFormDataMng Interface

        public DataOptType DataOperateType
        {
            get { return dataOperateType; }
            set
            {
                dataOperateType = value;
                setButtonEnable(value);
            }
        }

        public EventOptTypeDelegate EventOptTypeDel
        {
            set { eventOptTypeDel = value; }
        }


        public IQueryable IQueryableDataInfo
        {
            get { return iQueryableDataInfo; }
            set { iQueryableDataInfo = value; }
        }


        /// <summary>
        /// Write-only; setting it refreshes only Update and Delete against the current mode.
        /// </summary>
        public bool CurIsExistData
        {
            set 
            { 
                curIsExistData = value;
                setButtonEnable(dataOperateType, value);
            }
        }
        #endregion

        /// <summary>
        /// Scans only the direct children of the given control, so tagged controls nested inside
        /// another container are not hooked.
        /// </summary>
        private void initEvent(Control fatherControl)
        {
            foreach (Control ctrl in fatherControl.Controls)
            {
                if (ctrl.Tag != null && ctrl.Tag.ToString() == "InitEvent")
                {
                    ctrl.Leave += new EventHandler(textBox_Leave);
                    ctrl.KeyDown += new KeyEventHandler(textBox_KeyDown);
                }
            }
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            baseEventOptTypeDelProc(EventOptType.MngFormDataLeave);
        }

        void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                baseEventOptTypeDelProc(EventOptType.MngFormDataLeave);
            }
        }

        /// <summary>
        /// Keeps the first toolbar separator and hides every later one. The permission list is read
        /// first, but its result is not used in this method.
        /// </summary>
        private void setButtonVisible()
        {
            Pub_OptInfoService.ReadOptPurviewInfoList();
            bool isEnd = false;
            foreach (ToolStripItem item in dataOptButton1.bindingNavigator2.Items)
            {
                if (item.GetType() == typeof(ToolStripSeparator))
                {
                    if (isEnd)
                    {
                        item.Visible = false;
                    }
                    isEnd = true;
                }
            }
        }

        /// <summary>
        /// Enables all toolbar controls, then narrows them by mode. In Query mode, Query, Insert,
        /// Refresh and Save are on, Cancel is off, and Update and Delete need data. In Insert mode
        /// only Save and Cancel stay on among these buttons. In any other mode, such as Update, all
        /// of these buttons are off.
        /// </summary>
        private void setButtonEnable(DataOptType dataOptType)
        {
            foreach (Control item in dataOptButton1.Controls)
            {
                item.Enabled = true;
            }

            bool blEnable = (dataOptType == DataOptType.Browse && dataOptType != DataOptType.Insert);
            
            dataOptButton1.btQuery.Enabled = blEnable;
            dataOptButton1.btInsert.Enabled = blEnable;
            dataOptButton1.btUpdate.Enabled = blEnable && curIsExistData;
            dataOptButton1.btDelete.Enabled = blEnable && curIsExistData;
            dataOptButton1.btSave.Enabled = (dataOptType == DataOptType.Insert || dataOptType == DataOptType.Browse);
            dataOptButton1.btCancel.Enabled = (dataOptType == DataOptType.Insert);
            dataOptButton1.btRefurbish.Enabled = blEnable;

            SetButtonEnable(groupBoxEdit.Controls, blEnable);

            ((Control)dataGridPager1).Enabled = (dataOptType == DataOptType.Browse);
            SetTreeViewEnable(dataOptType == DataOptType.Browse);
        }

        protected void SetButtonEnable(Control.ControlCollection controls, bool readOnly)
        {
        }

        /// <summary>
        /// Example: mode Query with data true enables both buttons; any other mode disables them
        /// whatever the data flag is.
        /// </summary>
        private void setButtonEnable(DataOptType dataOptType, bool curIsExistData)
        {
            dataOptButton1.btUpdate.Enabled = dataOptType != DataOptType.Browse ? false : curIsExistData;
            dataOptButton1.btDelete.Enabled = dataOptType != DataOptType.Browse ? false : curIsExistData;
        }

        protected void SetTreeViewEnable(bool treeViewEnable)
        {
        }


        /// <summary>
        /// The pager fills curPageInfos with the current page of the query. If it comes back null,
        /// the data flag keeps its previous value.
        /// </summary>
        protected void DataGridPageChange<T>(IQueryable<T> iQueryable, ref List<T> curPageInfos)
        {
            dataGridPager1.DataGridPageQuery(iQueryable, ref curPageInfos);
            if (curPageInfos != null)
            {
                CurIsExistData = curPageInfos.Count > 0;
            }
        }

        private void baseEventOptTypeDelProc(EventOptType eventOptType)
        {
            if (eventOptTypeDel != null)
            {
                eventOptTypeDel(eventOptType);
            }
        }

        /// <summary>
        /// Event values below 10 are cast straight to DataOptType, so that range must keep the same
        /// numbering in both enums. The mode is therefore set before the switch, and a multi-row
        /// check can still reset it.
        /// </summary>
        protected virtual void EventOptTypeDelProc(EventOptType eventOptType)
        {
            if ((int)eventOptType < 10)
            {
                DataOperateType = (DataOptType)eventOptType;
            }
            switch (eventOptType)
            {
                case EventOptType.Update:
                case EventOptType.Delete:
                    checkSelectMulRow();                    // 多行选择错误检查
                    break;
                case EventOptType.Preview:
                    eventPreviewData();
                    break;
                case EventOptType.Print:
                    eventPrintData();
                    break;
                case EventOptType.PrintSet:
                    eventPrintUISet();
                    break;
                case EventOptType.Column:
                    eventSelectColumn();
                    break;
                case EventOptType.Close:
                    eventClose();
                    break;
            }
            return;
        }

        /// <summary>
        /// Rejects an update or delete while several grid rows are selected, and falls back to
        /// Query mode.
        /// </summary>
        private void checkSelectMulRow()
        {
            if (dataGridPager1.CurDataGridView.SelectedRows.Count > 1)
            {
                SysMessageBox.ShowMessageBoxStop(this, "修改数据不能同时选择多笔记录，请选择单笔记录操作！");
                DataOperateType = DataOptType.Browse;
            }
        }

        private void eventPreviewData()
        {
            if (iQueryableDataInfo == null)
            {
                return;
            }
            dataGridPager1.PrintTitle = PrintTitle;
            dataGridPager1.PrintDesc = PrintDesc;
            dataGridPager1.PreviewData();
        }

        private void eventPrintData()
        {
            if (iQueryableDataInfo == null)
            {
                return;
            }
            dataGridPager1.PrintTitle = PrintTitle;
            dataGridPager1.PrintDesc = PrintDesc;
            dataGridPager1.PrintData();
        }

        private void eventPrintUISet()
        {
            if (iQueryableDataInfo == null)
            {
                return;
            }
            dataGridPager1.PrintUISet();
        }

        private void eventSelectColumn()
        {
            if (iQueryableDataInfo == null)
            {
                return;
            }
            dataGridPager1.OnSelectColumn();
        }

        private void eventClose()
        {
            Close();
        }

        /// <summary>
        /// Appends the new item, counts it in the pager's total and moves the cursor to it. Example:
        /// a page of 3 items gets index 3. A null list leaves the index and the grid untouched.
        /// </summary>
        protected void InsertDataInfo<T>(List<T> curPageInfos, T itemInfo, ref int curRowIndex)
        {
            if (curPageInfos == null)
            {
                return;
            }

            curPageInfos.Add(itemInfo);

            curRowIndex = curPageInfos.Count - 1;
            dataGridPager1.NewDataBinding<T>(curPageInfos, curRowIndex, 1);
        }

        /// <summary>
        /// Whether or not the user confirms, the form ends in Query mode, and the Save button and
        /// data flag follow the grid row count.
        /// </summary>
        protected void DeleteDataInfo<T>(List<T> curPageInfos, List<T> deleteItems, Base_Service dataProvide, ref int curRowIndex, ref T curItemInfo)
        {
            deleteDataInfo<T>(curPageInfos, deleteItems, dataProvide, ref curRowIndex, ref curItemInfo);

            DataOperateType = DataOptType.Browse;
            CurIsExistData = dataGridPager1.CurDataGridView.RowCount > 0;
            dataOptButton1.btSave.Enabled = dataGridPager1.CurDataGridView.RowCount > 0;
        }

        private void deleteDataInfo<T>(List<T> curPageInfos, List<T> deleteItems, Base_Service dataProvide, ref int curRowIndex, ref T curMemberInfo)
        {
            if (curPageInfos == null)
            {
                return;
            }
            if (deleteItems == null)
            {
                // With no explicit list, the selected rows are used, or the checked rows when the
                // pager shows its select column.
                deleteItems = dataGridPager1.GetSelectRowsDataInfo<T>(true);
                if (dataGridPager1.SelectColumn)
                {
                    deleteItems = dataGridPager1.GetCheckDataBoundItem<T>();
                }
            }

            // A delete that the multi-row check has refused (mode back to Browse) asks nothing.
            bool blResult = DataOperateType == DataOptType.Delete && SysMessageBox.MessageBoxQuestion(this, "删除的数据不能恢复，确定要删除数据吗?");
            if (!blResult)
            {
                // Declined or refused: the row the grid shows stays the current one.
                curMemberInfo = (T)dataGridPager1.CurRowDataInfo(ref curRowIndex);
                return;
            }
            // The batch call passes the current mode, which is still the one the caller was in
            // when the delete was requested.
            if (deleteItems.Count > 0)
            {
                foreach (T deleteItem in deleteItems)
                {
                    if (curPageInfos.Contains(deleteItem))
                    {
                        curPageInfos.Remove(deleteItem);
                    }
                }
                // Clamps the cursor to the shortened page. Example: 5 items, index 4, 2 deleted
                // leaves count 3, so the index becomes 2.
                if (curRowIndex >= curPageInfos.Count)
                {
                    curRowIndex = curPageInfos.Count - 1;
                }
                // The negative count adjusts the pager by the number of rows removed.
                dataGridPager1.NewDataBinding<T>(curPageInfos, curRowIndex, -deleteItems.Count);

                dataProvide.OptBatchDataInfo(DataOperateType, deleteItems.AsQueryable());
                CurIsExistData = curPageInfos.Count > 0;

                if (curPageInfos.Count > 0)
                {
                    if (curPageInfos.Count > curRowIndex)
                    {
                        curMemberInfo = curPageInfos[curRowIndex];
                    }
                }
                else
                {
                    // An emptied page leaves no current row or item.
                    curRowIndex = -1;
                    curMemberInfo = default(T);
                }
            }
        }

        /// <summary>
        /// Dropping the cached department service makes the next DeptDataService access fetch a new
        /// one before the refresh event is raised.
        /// </summary>
        protected void RefurbishDataInfo<T>(IQueryable<T> iQueryable, Base_Service dataProvide)
        {
            DeptDataService.Dispose();
            DeptDataService = null;

            baseEventOptTypeDelProc(EventOptType.Query);
        }

        protected void SaveDataInfo(Base_Service dataProvide, object dataInfo)
        {
            // Raises the field-leave event first, so its handler runs before the record is
            // written. A null provider skips the write but still returns the form to Query mode.
            baseEventOptTypeDelProc(EventOptType.MngFormDataLeave);
            if (dataProvide != null)
            {
                dataProvide.OptOneDataInfo(DataOperateType, dataInfo);
            }
            DataOperateType = DataOptType.Browse;
        }

        /// <summary>
        /// The reload event may reset the pager, so the page number is saved and restored around
        /// it. The old row is reselected only if its index is above zero, the form is still in
        /// Query mode and the reloaded page is long enough.
        /// </summary>
        protected void CancelDataInfo<T>(List<T> curPageInfos, ref int curRowIndex)
        {
            if (iQueryableDataInfo == null)
            {
                DataOperateType = DataOptType.Browse;
                return;
            }

            int curPageCount = dataGridPager1.CurPageCount;
            int memberRowIndex = curRowIndex;
            baseEventOptTypeDelProc(EventOptType.Query);

            dataGridPager1.CurPageCount = curPageCount;

            if (memberRowIndex > 0 && DataOperateType == DataOptType.Browse && curPageInfos.Count > memberRowIndex)
            {
                dataGridPager1.CurrentRowSelected(memberRowIndex);
                curRowIndex = memberRowIndex;
            }
            DataOperateType = DataOptType.Browse;
            dataOptButton1.btSave.Enabled = dataGridPager1.CurDataGridView.RowCount > 0;
        }

        protected void UpdateGridViewRowData<T>(List<T> curPageInfos, int curRowIndex, T curItemInfo)
        {
            if (curPageInfos == null)
            {
                return;
            }
            CurIsExistData = curPageInfos.Count > 0;

            // Replaces the cached item and reselects its row only in Query mode with the index
            // inside the page.
            if (DataOperateType == DataOptType.Browse && curRowIndex < curPageInfos.Count)
            {
                curPageInfos[curRowIndex] = curItemInfo;
                dataGridPager1.CurrentRowSelected(curRowIndex);
            }
        }

        /// <summary>
        /// Created lazily from the data provider. The result is null if the returned service is not
        /// a Pub_DeptInfoService.
        /// </summary>
        protected Pub_DeptInfoService DeptDataService
        {
            get
            {
                if (deptDataService == null)
                {
                    deptDataService = Data_Provide<Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
                }
                return deptDataService;
            }
            set
            {
                deptDataService = value;
            }
        }
    }
}
