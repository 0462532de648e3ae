/*
 * Loads the handover records for one operator and an optional date range, pages them through
 * dataGridPager1, and routes toolbar actions to handlers. Init hides the editing buttons, fills
 * the operator combo and runs the first query. queryChangeClassReport builds the range and the
 * print caption, then assigns iQueryableInfo, whose setter resets the pager. Each page change
 * re-slices that query into curPageInfos, and each row change sets curItemInfo. The services are
 * created lazily on first read, and queryDataInfo discards the report service so that the next
 * read builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;

namespace ZendeVia.Report
{
    public partial class Form_Report_ChangeClass : FormBaseInfo
    {
        /// <summary>
        /// Created on first read and then cached. queryDataInfo disposes it and nulls the backing
        /// field, so the next read creates a fresh instance. The as cast yields null if the
        /// returned service is a different type.
        /// </summary>
        private Report_ChangeClassService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_ChangeClassInfo>.GetService() as Report_ChangeClassService;
                }
                return _dataProvide;
            }
        }
        private Report_ChangeClassService _dataProvide;

        /// <summary>
        /// Lazily created and cached on first read, following the same pattern as dataProvide.
        /// </summary>
        private Pub_ConstItemService constItemProvide
        {
            get
            {
                if (_constItemProvide == null)
                {
                    _constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }

                return _constItemProvide;

            }
        }
        private Pub_ConstItemService _constItemProvide;

        private Pub_OptInfoService optDataProvide
        {
            get
            {
                if (_optDataProvide == null)
                {
                    _optDataProvide = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return _optDataProvide;
            }
        }
        private Pub_OptInfoService _optDataProvide;

        /// <summary>
        /// Stays false until the first result set is bound. The first bind passes the column
        /// definitions to the pager, and every later bind passes only the row count, so the columns
        /// are built once per form.
        /// </summary>
        private bool isInitChsColumn;

        /// <summary>
        /// -1 means no row is selected. The pager and the base-class helpers update this value by
        /// ref.
        /// </summary>
        private int curRowIndex = -1;

        // 查询结果数据
        private IQueryable<Report_ChangeClassInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            // Assigning a new query stores it, shares it with the base form as IQueryableDataInfo
            // and re-initialises the pager with its row count. For example, a first search with 25
            // rows calls Init(25, columns) and a later one with 10 rows calls Init(10). The value
            // must not be null, because both AsQueryable and Count throw on null.
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn == false)
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
            }
        }
        private IQueryable<Report_ChangeClassInfo> _iQueryableInfo;

        /// <summary>
        /// The rows of the page currently shown. DataGridPageChange replaces this list by ref, and
        /// the insert, cancel and update handlers then index into it.
        /// </summary>
        private List<Report_ChangeClassInfo> curPageInfos;
        /// <summary>
        /// 初始化数据显示的列信息.
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumns = new List<Pub_DataColumnInfo>();
            // curItemInfo never returns null, so this always gives the record type's name, even
            // before any row is selected.
            string tableName = this.curItemInfo.GetType().Name;
            // The fourth argument is true for names, times, counts, totals and the handover
            // status. It is false for the record ID, the operator codes, SpaceCount and Remark.
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "RecordID", "记录ID", false, 100));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "OptCode", "交班人代码", false, 100));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "OptName", "交班人", true, 100));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "AcceptOptCode", "接班人代码", false, 100));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "AcceptOptName", "接班人", true, 100));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "AcceptTime", "接班时间", true, 130));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "ChangeTime", "交班时间", true, 130));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "MonthCardCount", "月租车数", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "FreeCardCount", "免费车数", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "SaveCardCount", "储值车数", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "TempCardCount", "临时车数", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "ManualWorkTotal", "人工开闸次数", true, 130));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "SpaceCount", "剩余车位", false, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "FreeMoneyTotal", "免费总额", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "ChargeMoneyTotal", "收费总额", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "IsOut", "是否交班(下班)", true, 120));
            dataColumns.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", false, 120));
            return dataColumns;
        }

        /// <summary>
        /// Never returns null. If the field is null, a blank record is created, so a failed cast in
        /// dataGridRowChange leaves a blank record rather than null.
        /// </summary>
        private Report_ChangeClassInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_ChangeClassInfo();
                }
                return _curItemInfo;
            }
            set { _curItemInfo = value; }
        }
        private Report_ChangeClassInfo _curItemInfo;

        public Form_Report_ChangeClass()
        {
            InitializeComponent();
            // The pager events are wired here, before Init binds any data, so the first bind
            // already raises page changes into this form.
            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            // Toolbar clicks from the base form are routed to EventOptTypeDelProc below.
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        public override void ShowForm(IWin32Window owner)
        {
            this.Init();
            base.Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();
            ShowDialog();
        }

        /// <summary>
        /// With isInit false the form is shown without re-querying, and it keeps whatever results
        /// it last held.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit == true)
            {
                this.Init();
            }
            base.Show();
        }

        #region 初始化定义
        public override void Init()
        {
            base.Init();

            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.btImport.Visible = false;

            this.dataOptButton1.btPrintUISet.Visible = true;
            this.dataOptButton1.btPrint.Visible = true;
            this.dataOptButton1.btPreview.Visible = true;
            this.dataOptButton1.btRefurbish.Visible = false;

            this.dataOptButton1.toolStripSeparator1.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;

            // The designer leaves this picker unchecked, so this default only takes effect once
            // the user ticks the box.
            this.dtpBegOptTime.Value = DateTime.Now.AddMonths(-1);
            cbxOptName.Enabled = true;
            btnSearch.Enabled = true;
            // The combo must be filled before the query runs, because queryChangeClassReport calls
            // SelectedValue.ToString(), which throws on null.
            ConstItemDataMng.InitOptComboBox(cbxOptName);
            queryChangeClassReport();
        }

        private void queryChangeClassReport()
        {
            PrintTitle = "值班收费报表";

            string optCode = cbxOptName.SelectedValue.ToString();

            // MinValue and MaxValue leave the range open. Each ticked picker narrows one side.
            DateTime begChangeTime = DateTime.MinValue;
            DateTime endChangeTime = DateTime.MaxValue;
            // Caption cases: both boxes ticked gives "begin 到end", only the begin box gives "begin
            // 到现在", only the end box gives "到end", and neither gives "所有时间".
            string changeTimeDesc = "";
            if (dtpBegOptTime.Checked == true)
            {
                begChangeTime = DateFormat.GetDayBeginDate(dtpBegOptTime.Value);
                changeTimeDesc += string.Format("{0:yyyy-MM-dd} ", begChangeTime);
            }
            if (dtpEndOptTime.Checked == true)
            {
                endChangeTime = DateFormat.GetDayEndDate(dtpEndOptTime.Value);
                changeTimeDesc += string.Format("到{0:yyyy-MM-dd} ", endChangeTime);
            }
            else
            {
                if (changeTimeDesc != "")
                {
                    changeTimeDesc += "到现在";
                }
            }

            if (changeTimeDesc == "")
            {
                changeTimeDesc = "所有时间";
            }
            // The caption shows the combo's display text, while the filter uses its SelectedValue
            // code.
            PrintDesc = string.Format("操作员:{0} 时间范围：{1}", cbxOptName.Text, changeTimeDesc);

            // Assigning through the property setter resets the pager to the new row count.
            iQueryableInfo = dataProvide.ReadInfoListByCondition(optCode, begChangeTime, endChangeTime).AsQueryable();
        }

        #endregion

        #region 数据列表点击操作
        /// <summary>
        /// 数据显示表格当前页变化.
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper takes the current page out of the whole query and swaps it into
            // curPageInfos.
            this.DataGridPageChange<Report_ChangeClassInfo>(iQueryableInfo, ref curPageInfos);
        }

        //数据表格选择行变化
        private void dataGridRowChange()
        {
            // The pager returns the selected row's object and updates curRowIndex by ref.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_ChangeClassInfo;
        }

        /// <summary>
        /// 数据表格格式变化.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columns"></param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
        }
        #endregion

        #region 数据操作菜单栏
        /// <summary>
        ///  工具栏操作事件响应.
        /// </summary>
        /// <param name="eventOptType"></param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first. This switch then dispatches to the local handler, and
            // unlisted operation types do nothing here.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    insertDataInfo();
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case EventOptType.Update:
                    updateInfo();
                    break;
                case EventOptType.Query:
                    queryDataInfo();
                    break;
                case EventOptType.Save:
                    saveDataInfo();
                    break;
                case EventOptType.Cancel:
                    cancelDataInfo();
                    break;
                case EventOptType.Refurbish:
                    refurbishDataInfo();
                    break;
                case EventOptType.Import:
                    importDataInfo();
                    break;
                case EventOptType.Export:
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
                default:
                    {
                        break;
                    }
            }
        }


        /// <summary>
        /// 添加数据
        /// </summary>
        private void insertDataInfo()
        {
            // Moving to the last page first means the new row is added to that page's list, and
            // curRowIndex then points at it.
            dataGridPager1.MoveToLastPage();
            Report_ChangeClassInfo newInfo = new Report_ChangeClassInfo();
            this.InsertDataInfo(curPageInfos, newInfo, ref curRowIndex);
            curItemInfo = newInfo;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void deleteDataInfo()
        {
            Report_ChangeClassInfo delInfo = null;
            // The base helper fills delInfo by ref, and that record becomes the current item.
            this.DeleteDataInfo(curPageInfos, null, this.dataProvide, ref curRowIndex, ref delInfo);
            curItemInfo = delInfo;
        }

        private void updateInfo()
        {
        }

        /// <summary>
        /// 根据配置条件搜索消息.
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing and dropping the cached service makes the re-query below run on a newly
            // created service instead of the one used before.
            if (_dataProvide != null)
            {
                this.dataProvide.Dispose();
                _dataProvide = null;
            }
            this.queryChangeClassReport();
        }

        /// <summary>
        /// 保存数据.
        /// </summary>
        private void saveDataInfo()
        {
            this.SaveDataInfo(this.dataProvide, this.curItemInfo);
        }

        /// <summary>
        /// 撤消编辑数据.
        /// </summary>
        private void cancelDataInfo()
        {
            this.CancelDataInfo<Report_ChangeClassInfo>(curPageInfos, ref curRowIndex);

            // Re-reads the current item at whatever index CancelDataInfo left.
            if (curRowIndex < curPageInfos.Count)
            {
                this.curItemInfo = curPageInfos[curRowIndex];
            }
        }

        /// <summary>
        /// 系统数据刷新.
        /// </summary>
        private void refurbishDataInfo()
        {
            this.RefurbishDataInfo(this.iQueryableInfo, this.dataProvide);
        }

        /// <summary>
        /// 数据导入.
        /// </summary>
        private void importDataInfo()
        {

        }

        /// <summary>
        /// 数据导出.
        /// </summary>
        private void exportDataInfo()
        {
            // The query is null until the first search has assigned it, so an earlier export does
            // nothing.
            if (this.iQueryableInfo == null)
            {
                return;
            }

            Report_SysLogService.SaveSysOptLog("导出操作员交班记录报表");

            // Exports the whole result set, not only the page in curPageInfos.
            this.dataGridPager1.ExportData(this.iQueryableInfo);
        }

        /// <summary>
        /// 数据行中的关联值更改后，进行关联数据项的刷新.
        /// </summary>
        private void updateGridViewRowData()
        {
            // Pushes curItemInfo back into the grid row at curRowIndex on the current page.
            this.UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }


        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Re-runs the query with the current combo and picker values. Unlike queryDataInfo, it
            // keeps the cached report service.
            queryChangeClassReport();
        }
    }
}
