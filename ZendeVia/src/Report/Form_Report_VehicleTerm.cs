/*
 * Builds a paged report of vehicles whose permit end date falls inside a chosen window, optionally
 * narrowed by plate number. The radio buttons and date pickers set the dtBegin and dtEnd bounds.
 * Every change to them, and every edit of the plate box, reruns queryReportData, which sends a SQL
 * query through the vehicle service. Assigning the result to iQueryableInfo resets the pager,
 * which then reports page and row changes back through dataGridPageChange and dataGridRowChange.
 * Toolbar actions arrive through EventOptTypeDelProc, and the services and constant lists are
 * created lazily and cached in fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;


namespace ZendeVia.Report
{
    public partial class Form_Report_VehicleTerm : FormBaseInfo
    {
        /// <summary>
        /// Hooks the pager's page, row and cell-format callbacks and routes toolbar actions to
        /// EventOptTypeDelProc, so they are in place before Init runs the first query.
        /// </summary>
        public Form_Report_VehicleTerm()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange         += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange          += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting     += new EventCellFormatting(dataGridCellFormatting);
            EventOptTypeDel                     = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// -1 means no row is selected yet; dataGridRowChange updates it by reference, and
        /// cancelDataInfo and updateGridViewRowData use it to index curPageInfos.
        /// </summary>
        private int curRowIndex = -1;

        Hashtable htStatusInfo = new Hashtable();
        Hashtable htUserNameInfo = new Hashtable();
        Hashtable htCardTypeInfo = new Hashtable();
        Hashtable htVechiInfoModel = new Hashtable();
        Hashtable htOpenRule = new Hashtable();
        Hashtable htDeptNameInfo = new Hashtable();

        public override void ShowForm(IWin32Window owner)
        {
            Init();
            Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                Init();
            }
            Show();
        }

        public override void Init()
        {
            base.Init();
            // The entries are the captions given as the third argument in initDataColumnInfoList,
            // so a caption changed there must be changed here as well.
            dataGridPager1.NoShowFields = "车辆ID,用户ID,车场车类,车辆图片,押金,储值余额,开闸规则,登记时间,发行操作员,标记";

            // Checking the day option raises CheckedChanged, which sets today's bounds and runs
            // the first query; if the button is already checked, no event fires and the previous
            // result stays.
            rdoCurrentDay.Checked = true;

            // Only the print setup, print and preview buttons are left visible, so the toolbar
            // offers no editing of this report.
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
            SetButtonEnable(groupBoxEdit.Controls, false);
        }
    }
}

//向后台读取数据
namespace ZendeVia.Report
{
    public partial class Form_Report_VehicleTerm : FormBaseInfo
    {
        /// <summary>
        /// Cached service instances, created on first access by the properties below; queryDataInfo
        /// disposes and clears _dataProvide so that the next read creates a new one.
        /// </summary>
        private Tcc_VehicleInfoService _dataProvide = null;
        private Pub_ConstItemService _constItemProvide = null;

        private Pub_OptInfoService optInfoService = null;
        private Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
        }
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

        private Pub_OptInfoService OptInfoService
        {
            get
            {
                if (null == optInfoService)
                {
                    optInfoService = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return optInfoService;
            }
            set { optInfoService = value; }
        }

        /// <summary>
        /// False until the first assignment to iQueryableInfo, so the column definitions are handed
        /// to the pager only once; later queries pass just the new row count.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Tcc_VehicleInfo> _iQueryableInfo;
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            // Every query result passes through here: it is shared with the base form as
            // IQueryableDataInfo, then the pager is reset with the result's row count.
            set
            {
                _iQueryableInfo = value;
                base.IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn)
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// The keys match the aliases in queryReportData's select list. Several of them carry
        /// joined display text rather than codes: DeptCode holds the department name, UseState and
        /// VehicleModel hold constant item names, CardTypeCode holds the card type name, OptCode
        /// holds the operator name and VehicleColor holds the holder's address.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> listColumnInfo = new List<Pub_DataColumnInfo>(){
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "VehicleID", "车辆ID", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "UserID", "用户ID", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "UserNo", "人员编号", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "UserName", "人员姓名", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "DeptCode", "部门名称", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "VehicleNo", "车牌号码", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "UseState", "使用状态", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "CardTypeCode", "车场车类", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "VehicleModel", "车辆型号", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "BeginDate", "有效起日", true, 140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "EndDate", "有效止日", true, 140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "VehicleColor", "地址", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "Photos", "车辆图片", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "Foregifts", "押金", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "AccountMoney", "储值余额", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "StationNo", "车位编号", true, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "OpenRule", "开闸规则", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "PublishTime", "发行时间", true, 140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "Remark", "备注", false, 200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "ChangeTime", "登记时间", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "OptCode", "登记操作员", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "PublishOptCode", "发行操作员", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_Report_Term", "flag", "标记", false, 100),
            };
            return listColumnInfo;
        }

        private List<Tcc_VehicleInfo> curPageInfos;
        private Tcc_VehicleInfo _curItemInfo;
        /// <summary>
        /// Never returns null: with no selected row it hands out a new empty Tcc_VehicleInfo, so
        /// the save and row-update calls always receive an object.
        /// </summary>
        private Tcc_VehicleInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_VehicleInfo();
                }
                return _curItemInfo;
            }
            set { _curItemInfo = value; }
        }


        /// <summary>
        /// Called by the pager when the page changes; the base helper fills curPageInfos with that
        /// page's rows from the current result.
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            DataGridPageChange<Tcc_VehicleInfo>(iQueryableInfo, ref curPageInfos);

        }

        private void dataGridRowChange()
        {
            // The pager returns the selected row and writes its index into curRowIndex through the
            // ref argument.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
        }

        #region 常量获取
        /// <summary>
        /// Each constant list is read on first access and cached for the life of the form, so later
        /// changes to the constant table are not seen until the form is created again.
        /// </summary>
        private List<Pub_ConstItemInfo> userTypeList = null;
        /// <summary>
        /// 用户类型常量
        /// </summary>
        private List<Pub_ConstItemInfo> UserTypeList
        {
            get
            {
                if (userTypeList == null)
                {
                    // UserType is the only kind that is read with the extra true argument.
                    userTypeList = Pub_ConstItemService.ReadInfoList("UserType", true);
                }
                return userTypeList;
            }
        }

        private List<Pub_ConstItemInfo> vehicleStateList = null;
        /// <summary>
        /// 车辆使用状态常量
        /// </summary>
        private List<Pub_ConstItemInfo> VehicleStateList
        {
            get
            {
                if (vehicleStateList == null)
                {
                    vehicleStateList = Pub_ConstItemService.ReadInfoList("VehicleState");
                }
                return vehicleStateList;
            }
        }

        private List<Pub_ConstItemInfo> openBlueList = null;
        /// <summary>
        /// 车辆开闸规则
        /// </summary>
        private List<Pub_ConstItemInfo> OpenBlueList
        {
            get
            {
                if (openBlueList == null)
                {
                    openBlueList = Pub_ConstItemService.ReadInfoList("OpenRule");
                }
                return openBlueList;
            }
        }

        private List<Pub_ConstItemInfo> vehicleModelList = null;
        /// <summary>
        /// 车辆型号
        /// </summary>
        private List<Pub_ConstItemInfo> VehicleModelList
        {
            get
            {
                if (vehicleModelList == null)
                {
                    vehicleModelList = Pub_ConstItemService.ReadInfoList("VehicleModel");
                }
                return vehicleModelList;
            }
        }
        #endregion

        private Pub_DeptInfoService _dataDeptProvide = null;
        private Pub_DeptInfoService dataDeptProvide
        {
            get
            {
                if (_dataDeptProvide == null)
                {
                    _dataDeptProvide = Data_Provide<Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
                }
                return _dataDeptProvide;
            }
        }
        private Pub_OptInfo opt = null;

        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Only the three date columns are rewritten with DateFormat.getFormtDate's text, and
            // FormattingApplied keeps the grid from applying its own formatting on top.
            if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate") || columns[e.ColumnIndex].Name.Equals("PublishTime"))
            {
                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
            }
        }
    }
}

//响应操作按钮消息
namespace ZendeVia.Report
{
    public partial class Form_Report_VehicleTerm : FormBaseInfo
    {
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first, then the action goes to the matching method; actions
            // with no case are ignored.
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
                    break;
            }
        }
        #region 办卡接口
        private void insertDataInfo()
        {

        }

        private void deleteDataInfo()
        {

        }

        private void updateInfo()
        {

        }

        /// <summary>
        /// 查询数据信息
        /// </summary>
        private void queryDataInfo()
        {
            // Tests the field rather than the property, so no service is created just to be
            // disposed; clearing it makes the query below run on a new service instance.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }

            queryReportData();

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void saveDataInfo()
        {
            SaveDataInfo(dataProvide, curItemInfo);
        }

        /// <summary>
        /// 取消保存数据
        /// </summary>
        private void cancelDataInfo()
        {
            // The base helper can move curRowIndex, and the bound check keeps the reselection
            // inside the current page.
            CancelDataInfo<Tcc_VehicleInfo>(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        /// <summary>
        /// 刷新数据信息
        /// </summary>
        private void refurbishDataInfo()
        {
            RefurbishDataInfo<Tcc_VehicleInfo>(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()
        {

        }

        private void exportDataInfo()
        {
            // No query has run yet, so there is nothing to log or export.
            if (iQueryableInfo == null)
            {
                return;
            }
            // The log entry is written before the export, and the full query result, not
            // curPageInfos, is passed to the pager.
            Report_SysLogService.SaveSysOptLog("导出车辆期限查询报表");
            dataGridPager1.ExportData(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            UpdateGridViewRowData<Tcc_VehicleInfo>(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        /// <summary>
        /// These are the inclusive bounds on EndDate, set by the radio and date picker handlers
        /// before each query.
        /// </summary>
        private System.DateTime dtBegin;
        private System.DateTime dtEnd;

        /// <summary>
        /// 查询数据报表
        /// </summary>
        private void queryReportData()
        {
            // The trimmed text is used for the LIKE filter; the box itself is left as typed.
            string carNumText = this.txtCarnum.Text.Trim();

            // Left joins keep a vehicle even when its holder, state, operator, department, model
            // or card type row is missing. Only the department name is turned into an empty
            // string; the other joined names come back null.
            string sqlSelect = "select v.VehicleID,v.UserID,v.UserNo,v.UserName,isnull(d.DeptName,'') as DeptCode,v.VehicleNo,i.ItemName as UseState,f.CardTypeName AS CardTypeCode,m.ItemName AS VehicleModel,v.BeginDate,v.EndDate";
            sqlSelect += ",u.Addres as VehicleColor,v.Photos,v.Foregifts,v.AccountMoney,v.StationNo,v.OpenRule,v.PublishTime,v.Remark,v.ChangeTime,o.OptName as OptCode,v.PublishOptCode,v.flag";
            sqlSelect += " from Tcc_VehicleInfo v left join Pub_UseBaseInfo u on v.UserID = u.UserID";
            sqlSelect += " left join Pub_ConstItemInfo i on v.UseState = i.ItemCode and i.ItemKind = 'VehicleState' ";
            sqlSelect += " left join Pub_OptInfo o on v.OptCode = o.OptCode ";
            sqlSelect += " left join Pub_DeptInfo d on v.DeptCode = d.DeptCode ";
            sqlSelect += " left join Pub_ConstItemInfo m on v.VehicleModel = m.ItemCode and m.ItemKind = 'VehicleModel' ";
            sqlSelect += " left join Tcc_FixUserTypeInfo f on v.CardTypeCode = f.CardTypeCode ";

            // Both bounds are inclusive and are sent as yyyy-MM-dd HH:mm:ss text; if the start is
            // after the end, no row can meet both conditions and the report is empty.
            sqlSelect += " where  v.EndDate >= '" + dtBegin.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            sqlSelect += " and  v.EndDate <= '" + dtEnd.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            // Only vehicles with one of these card type codes are reported.
            sqlSelect += " and  v.CardTypeCode in('32','3B','3C','3D','3E','41')";
            if (carNumText.Length > 0)
            {
                // Quotes are doubled for the SQL string literal, then [, % and _ are wrapped in
                // brackets so LIKE matches them literally. The [ is replaced first so that the
                // brackets added by the later replacements are not escaped again. For example, A_1
                // becomes A[_]1 and 5% becomes 5[%].
                string carNum = carNumText.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
                // The leading and trailing % make this a substring match anywhere in the plate.
                sqlSelect += " and  v.VehicleNo like '%" + carNum + "%'";
            }
            sqlSelect += " order by v.PublishTime asc ";

            // Assigning the property rather than the field is what resets the pager with the new
            // result.
            iQueryableInfo = dataProvide.ReadInfoListByCondition(sqlSelect).AsQueryable();
        }

        /// <summary>
        /// Shared by all three radio buttons and told apart by Name. Any name other than the day
        /// and month options, which among the wired buttons means rdoOther, enables the pickers and
        /// takes the range from them.
        /// </summary>
        private void rdoCurrentDay_CheckedChanged(object sender, EventArgs e)
        {
            DateTime dtNow = System.DateTime.Now;
            RadioButton rb = (RadioButton)sender;
            if (rb.Name.Equals("rdoCurrentDay"))
            {
                this.dtpBegDate.Enabled = false;
                this.dtpEndDate.Enabled = false;

                // Today's range runs from the helper's start of the current day to its end of the
                // same day.
                this.dtBegin = Tcc_UserLibriary.CommFun.DateFormat.GetDayBeginDate(dtNow);
                this.dtEnd = Tcc_UserLibriary.CommFun.DateFormat.GetDayEndDate(dtNow);
            }
            else if (rb.Name.Equals("rdoCurrentMonth"))
            {
                this.dtpBegDate.Enabled = false;
                this.dtpEndDate.Enabled = false;

                // The month range runs from the helper's first date of the current month to its
                // end date.
                this.dtBegin = Tcc_UserLibriary.CommFun.DateFormat.getMonthFirstDate(dtNow);
                this.dtEnd = Tcc_UserLibriary.CommFun.DateFormat.getMonthEndDate(dtNow);
            }
            else
            {
                this.dtpBegDate.Enabled = true;
                this.dtpEndDate.Enabled = true;

                // The custom range widens the picked dates to the start of the begin day and the
                // end of the end day, so both whole days are included.
                this.dtBegin = Tcc_UserLibriary.CommFun.DateFormat.GetDayBeginDate(this.dtpBegDate.Value);
                this.dtEnd = Tcc_UserLibriary.CommFun.DateFormat.GetDayEndDate(this.dtpEndDate.Value);
            }

            queryReportData();
        }

        /// <summary>
        /// Shared by both pickers; both bounds are recomputed whichever picker changed, so the
        /// query always runs with the full custom range.
        /// </summary>
        private void dtpBegDate_ValueChanged(object sender, EventArgs e)
        {
            this.dtBegin = Tcc_UserLibriary.CommFun.DateFormat.GetDayBeginDate(this.dtpBegDate.Value);
            this.dtEnd = Tcc_UserLibriary.CommFun.DateFormat.GetDayEndDate(this.dtpEndDate.Value);

            queryReportData();
        }

        private void txtCarnum_TextChanged(object sender, EventArgs e)
        {
            // Reruns the query on every text change, so each typed character sends a new database
            // query; the designer limits the box to 8 characters.
            queryReportData();
        }

    }
}
