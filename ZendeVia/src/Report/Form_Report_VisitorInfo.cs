/*
 * Lists visitor bookings in a paged grid, filtered by release state, approval state, booking
 * period, plate number and reason, and offers print, preview and export of the result. Init fills
 * the filter combos and runs a first query; each query assigns a new result set to iQueryableInfo,
 * whose setter passes the row count to dataGridPager1 and, the first time only, the column list.
 * The pager then calls back for page changes, row changes and cell formatting. Toolbar actions
 * arrive through EventOptTypeDelProc. curPageInfos, curRowIndex and curItemInfo hold the current
 * page, the selected row index and the selected row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Db_Modelso.Lantalia;
using Db_Services;
using Db_Services.Tcc;
using Tcc_UserLibriary;

namespace ZendeVia.Report
{
    public  partial class Form_Report_VisitorInfo : FormBaseInfo
    {
        /// <summary>
        /// Backing field for dataProvide; every read of that property disposes the instance held
        /// here and replaces it.
        /// </summary>
        private Tcc_VisitorInfoService _dataProvide;
        /// <summary>
        /// False until the pager has been given the column list once; after that, later queries
        /// pass only a row count.
        /// </summary>
        private bool isInitChsColumn;
        private IQueryable<Tcc_VisitorInfo> _iQueryableInfo;
        /// <summary>
        /// Rows of the page on screen, filled by the base class through a ref argument on each page
        /// change.
        /// </summary>
        private List<Tcc_VisitorInfo> curPageInfos;
        /// <summary>
        /// -1 means no row has been selected yet; CurRowDataInfo and CancelDataInfo update it by
        /// ref.
        /// </summary>
        int curRowIndex = -1;
        private Tcc_VisitorInfo _curItemInfo;

        public Form_Report_VisitorInfo()
        {
            InitializeComponent();
            // The pager drives paging, row selection and display text through these three
            // callbacks, so they must be wired before Init runs the first query.
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// Init runs on every call, so each showing reloads the filters and re-queries.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            this.Init();
            base.Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();
            this.ShowDialog();
        }

        /// <summary>
        /// With isInit false the form shows whatever result set it already holds.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                this.Init();
            }
            base.Show();
        }

        #region 初始化界面

        public override void Init()
        {
            base.Init();
            // Hides columns by their captions, which must match the captions of the first two
            // entries in initDataColumnInfoList.
            this.dataGridPager1.NoShowFields = "记录ID,编号ID";
            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btCancel.Visible = false;
            dataOptButton1.btPrintUISet.Visible = true;
            dataOptButton1.btPrint.Visible = true;
            dataOptButton1.btPreview.Visible = true;
            dataOptButton1.btRefurbish.Visible = false;
            dataOptButton1.toolStripSeparator1.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            dataOptButton1.btSelect.Visible = false;

            this.cbxReleaseState.Enabled = true;
            this.btnSearch.Enabled = true;
            // The designer leaves dtpBegTime unchecked, so this one-month default only filters
            // once the user ticks the box.
            this.dtpBegTime.Value = DateTime.Now.AddMonths(-1);

            // Both combos must be filled before the query below, because it reads their
            // SelectedValue.
            ConstItemDataMng.InitReleaseStateComboBox(this.cbxReleaseState);
            ConstItemDataMng.InitExamStateComboBox(this.cbxExamState);
            this.queryVisitorReport();
            
        }

        private void queryVisitorReport()
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty combo still sends a
            // state value to the service.
            int releaseState = Convert.ToInt32(this.cbxReleaseState.SelectedValue);
            int examState = Convert.ToInt32(this.cbxExamState.SelectedValue);
            // An unchecked picker leaves its end of the range open at DateTime.MinValue or
            // MaxValue.
            DateTime beginTime = DateTime.MinValue;
            DateTime endTime = DateTime.MaxValue;
            string vehicleNo = this.txtVehicleNo.Text.Trim();
            string desc = this.txtDes.Text.Trim();
            if (this.dtpBegTime.Checked)
            {
                beginTime = this.dtpBegTime.Value;
            }
            if (this.dtpEndTime.Checked)
            {
                endTime = this.dtpEndTime.Value;
            }

            // Uses a freshly created service, since reading dataProvide replaces it. Assigning
            // through the setter re-initialises the pager with the new row count.
            this.iQueryableInfo = this.dataProvide.ReadInfoList(releaseState, beginTime, endTime, examState, desc, vehicleNo).AsQueryable();
        
        }


        #endregion

      
        #region 数据对象
        /// <summary>
        /// Each read disposes the previous service and fetches a new one. Any reference taken from
        /// an earlier read is therefore already disposed.
        /// </summary>
        private Tcc_VisitorInfoService dataProvide
        {
            get
            {
                if (_dataProvide != null) _dataProvide.Dispose();
                _dataProvide = Data_Provide<Tcc_VisitorInfo>.GetService() as Tcc_VisitorInfoService;
                return _dataProvide;
            }
        }
        #endregion

        private IQueryable<Tcc_VisitorInfo> iQueryableInfo
        {
            set
            {
                this._iQueryableInfo = value;
                // The base class gets the same set through IQueryableDataInfo, so base operations
                // work on the current filters.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_VisitorInfo>();
                if (isInitChsColumn)
                {
                    // Count() runs the query once more just to size the pager.
                    this.dataGridPager1.Init(this.iQueryableInfo.Count());
                }
                else
                {
                    this.dataGridPager1.Init(this.iQueryableInfo.Count(), initDataColumnInfoList());
                    this.isInitChsColumn = true;
                }
            }
            get { return this._iQueryableInfo; }
        }
        /// <summary>
        /// Field names here become grid column Names, which dataGridCellFormatting matches by
        /// string, so renaming one needs both places changed. Only the two ID entries get false as
        /// the fourth argument.
        /// </summary>
        private List<Db_Models.Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Db_Models.Pub_DataColumnInfo> PropInfo = new List<Db_Models.Pub_DataColumnInfo>();
            // Safe to read before any row is selected, because curItemInfo creates an empty
            // Tcc_VisitorInfo when none is set.
            String strSelForPrintTable = curItemInfo.GetType().Name;
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "id", "记录ID", false, 80));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "VisitorId", "编号ID", false, 80));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "Begtime", "有效起始时间", true, 140));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "Endtime", "有效截止时间", true, 140));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "CarNumber", "车牌号码", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "UserName", "人员姓名", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "Tels", "手机号码", true, 120));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "Cause", "预约事由", true, 120));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "ExamineState", "审核状态", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "OrderTime", "预约时间", true, 140));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "ExamineTime", "审核时间", true, 140));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "ExamineUser", "审核人员", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "FreeTime", "免费时长", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "ReleaseState", "放行状态", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "OrderMoney", "预约金额", true, 100));
            PropInfo.Add(new Db_Models.Pub_DataColumnInfo(strSelForPrintTable, "InState", "进出状态", true, 100));
    
            return PropInfo;
        }

        /// <summary>
        /// Never returns null. When unset, or set to null by a failed cast in dataGridRowChange, it
        /// creates and keeps a new empty Tcc_VisitorInfo.
        /// </summary>
        Tcc_VisitorInfo curItemInfo
        {
            set
            {
                this._curItemInfo = value;
            }
            get
            {
                if (this._curItemInfo == null)
                {
                    this._curItemInfo = new Tcc_VisitorInfo();
                }
                return this._curItemInfo;
            }
        }
        #region DataGridView处理

        /// <summary>
        /// DataGridView 页改变处理事件
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            this.DataGridPageChange(iQueryableInfo, ref curPageInfos);
           
        }
        private void dataGridRowChange()
        {
            // The as-cast yields null for a row of another type, and the next read of curItemInfo
            // then supplies an empty item.
            curItemInfo = this.dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VisitorInfo;
     
        }



        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {

            // Each branch turns the stored integer code into display text. Codes outside the
            // listed cases keep their raw number but are still marked as formatted.
            if (columns[e.ColumnIndex].Name.Equals("ExamineState")) //审核状态
            {
                int value = Convert.ToInt32(e.Value);
                switch (value)
                {
                    case 0:
                        e.Value = "待审核";
                        break;
                    case 1:
                        e.Value = "已审核";
                        break;
                    case 2:
                        e.Value = "已拒绝";
                        break;
                    default:
                        break;
                }

                //formatting applied, do not pass value to control for automatic display
                e.FormattingApplied = true;
            }

            else if (columns[e.ColumnIndex].Name.Equals("ReleaseState"))//放行状态
            {
                int value = Convert.ToInt32(e.Value);
                // Only 0 and 1 have text; any other release code shows as its number.
                if (value == 0)
                {
                    e.Value = "系统控制";
                }
                if (value == 1)
                {
                    e.Value = "免费放行";
                }

                //formatting applied, do not pass value to control for automatic display
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("FreeTime"))
            {
                int value = Convert.ToInt32(e.Value);
                // Integer division drops the remainder, so 150 shows as 2 and 59 as 0. Zero or
                // negative values skip this branch and use default formatting.
                if (value > 0)
                {
                    value = value / 60;
                    e.Value = value;
                    
                    //formatting applied, do not pass value to control for automatic display
                    e.FormattingApplied = true;
                }

            }
            else if (columns[e.ColumnIndex].Name.Equals("InState"))
            {
                int value = Convert.ToInt32(e.Value);

                switch (value)
                {
                    case 0:
                        e.Value = "未入场";
                        break;
                    case 1:
                        e.Value = "已入场";
                        break;
                    case 2:
                        e.Value = "已出场";
                        break;
                    default:
                        break;
                }

                //formatting applied, do not pass value to control for automatic display
                e.FormattingApplied = true;
            }

            else if (columns[e.ColumnIndex].Name.Equals("Begtime") ||
                columns[e.ColumnIndex].Name.Equals("Endtime") ||
                columns[e.ColumnIndex].Name.Equals("OrderTime") ||
                columns[e.ColumnIndex].Name.Equals("ExamineTime"))
            {
                // The cast requires every cell in these four columns to hold a DateTime.
                e.Value=Tcc_UserLibriary.CommFun.DateFormat.getFormtDate((DateTime)e.Value);

                //formatting applied, do not pass value to control for automatic display
                e.FormattingApplied = true;
            }
            
        }
        #endregion


        #region 操作按钮事件处理

        protected override void EventOptTypeDelProc(Tcc_UserLibriary.EventOptType eventOptType)
        {
            // The base handler runs first, then the action specific to this form.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert://插入数据
                    insertDataInfo();
                    break;
                case EventOptType.Delete://删除数据
                    deleteDataInfo();
                    break;
                case EventOptType.Update://更改数据
                    updateInfo();
                    break;
                case EventOptType.Query://查询数据
                    queryDataInfo(); 
                    break;
                case EventOptType.Save://保存数据
                    saveDataInfo();
                    break;
                case EventOptType.Cancel://取消操作
                    cancelDataInfo();
                    break;
                case EventOptType.Refurbish://刷新数据
                    refurbishDataInfo();
                    break;
                case EventOptType.Import://导入数据
                    importDataInfo(); 
                    break;
                case EventOptType.Export://导出数据
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;

                default:
                    break;
            }
        }
        private void insertDataInfo()
        {
            // Moves to the last page, where a newly added row would land.
            this.dataGridPager1.MoveToLastPage();
        }

        private void deleteDataInfo()
        {

        }

        private void updateInfo()
        {

        }

        private void queryDataInfo()
        {
            // Drops the current service before re-querying. Reading dataProvide here already
            // disposes the held instance before the returned one is disposed.
            if (_dataProvide != null)
            {
                this.dataProvide.Dispose();
                _dataProvide = null;
            }

            this.queryVisitorReport();
        }

        private void saveDataInfo()
        {
            this.SaveDataInfo(this.dataProvide, curItemInfo);

        }

        private void cancelDataInfo()
        {
            // CancelDataInfo may move curRowIndex, so the selection is reloaded from the page list
            // afterward. The bound check skips it when the index is past the end.
            this.CancelDataInfo(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                this.curItemInfo = curPageInfos[curRowIndex];
            }
        }

        private void refurbishDataInfo()
        {

            this.RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()
        {

        }

        private void exportDataInfo()
        {
            // Returns when no query has run yet. Otherwise it writes an operation log entry and
            // exports the whole filtered set, not only the visible page.
            if (this.iQueryableInfo == null) return;
            Report_SysLogService.SaveSysOptLog("导出操作日志报表");
            this.dataGridPager1.PrintTitle = this.PrintTitle;
            this.dataGridPager1.PrintDesc = this.PrintDesc;
            this.dataGridPager1.ExportData(this.iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
           
            this.UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion


        #region 参数组（参数值-参数描述）

        static Hashtable htCharge = new Hashtable();
        static Hashtable htVehicleType = new Hashtable();
        #endregion

        /// <summary>
        /// Re-runs the query with the filter values as they are now.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.queryVisitorReport();
        }

        private void Form_Report_SysLogInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Assigning an empty list resets the pager to zero rows before the service is
            // disposed.
            this.iQueryableInfo = new List<Tcc_VisitorInfo>().AsQueryable();
            this.dataProvide.Dispose();
        }



      
    }
}
