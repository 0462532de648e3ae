/*
 * Builds a charging summary screen: it reads per-day charging rows from the report service,
 * regroups them in memory, and shows them in a paged grid with a grand-total row on top.
 * queryOptDayTotalReport is the hub. It reads the period radios, the grouping radios, the operator
 * and area combos and the date pickers, then fetches rows. It merges them with TotalCountByOpt,
 * TotalCountByArea or TotalCount, pads month and year results to one row per day or month with
 * generalEmptyRow, and prepends SumCurPage. Assigning the final list to iQueryableInfo hands it to
 * the base form and re-initialises the pager, whose page changes then fill curPageInfos. Toolbar
 * actions arrive through EventOptTypeDelProc, the radio handlers swap input panels and grid column
 * sets, and Init must run before any query because the query reads the combos that Init fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;

namespace ZendeVia.Report
{
    /// <summary>
    /// 操作员汇总统计报表
    /// </summary>
    public partial class Form_Report_OptDayTotalInfo : FormBaseInfo
    {
        #region 构造函数
        /// <summary>
        /// Connects the pager's page, row and cell-formatting events to this form's handlers and
        /// routes base-class toolbar events into EventOptTypeDelProc; no data is loaded here, that
        /// is left to Init.
        /// </summary>
        public Form_Report_OptDayTotalInfo()
        {
            InitializeComponent();

            // Each page change makes the base paging helper refill curPageInfos from
            // iQueryableInfo, so a query must have set iQueryableInfo before paging is used.
            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);

            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);

            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            // Toolbar clicks from the base form reach EventOptTypeDelProc through this delegate,
            // which dispatches them by EventOptType.
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// Created lazily by the dataProvide property and discarded by queryDataInfo, so each new
        /// query obtains a fresh service instance.
        /// </summary>
        private Report_OptDayTotalService _dataProvide = null;                          //报表数据库服务对象
        private Pub_OptInfoService _optDataProvide = null;                              //操作员数据库操作对象
        private Pub_ConstItemService _constItemProvide = null;                          //常量数据库操作类
        /// <summary>
        /// False until the first assignment to iQueryableInfo has passed the column list to the
        /// pager; after that, assignments only pass a row count.
        /// </summary>
        private bool isInitChsColumn = false;                                           //初始化查询列名
        /// <summary>
        /// Full result of the last query, with the total row at index 0; paging, export and refresh
        /// all read from it.
        /// </summary>
        private IQueryable<Report_OptDayTotalInfo> _iQueryableInfo;                     //IQueryable数据源
        /// <summary>
        /// Index of the selected row within curPageInfos; -1 means no row yet, and the base helpers
        /// update it by reference.
        /// </summary>
        private int curRowIndex = -1;                                                   //当前记录位置
        /// <summary>
        /// Rows of the page currently shown, filled by reference from the base paging helper.
        /// </summary>
        private List<Report_OptDayTotalInfo> curPageInfos;                         //当前页集合
        /// <summary>
        /// Backing field for curItemInfo; it may hold null, but the property getter replaces null
        /// with a new empty row.
        /// </summary>
        private Report_OptDayTotalInfo _curItemInfo = null;                             //当前传递的参数
        /// <summary>
        /// Report title chosen by PrintSet from the period radio and copied into PrintTitle at the
        /// end of each query.
        /// </summary>
        private string pTitle;                                                          //打印标题
        /// <summary>
        /// Print description built by queryOptDayTotalReport from the date range and the selected
        /// operator or area, copied into PrintDesc after each query.
        /// </summary>
        private string pDesc;
        #endregion

        #region 属性
        /// <summary>
        /// 数据操作对象
        /// </summary>
        private Report_OptDayTotalService dataProvide
        {
            get
            {
                // Created on first access; the as-cast gives null if the factory returns a
                // different service type, and queryDataInfo sets the field back to null so the
                // next access builds a new instance.
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_OptDayTotalInfo>.GetService() as Report_OptDayTotalService;
                }
                return _dataProvide;
            }
        }
        private Pub_ConstItemService constItemProvide
        {
            get
            {
                // Same lazy creation as dataProvide, keyed on the constant-item model type.
                if (_constItemProvide == null)
                {
                    _constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }
                return _constItemProvide;
            }
        }
        private Pub_OptInfoService optDataProvide
        {
            get
            {
                // Same lazy creation, keyed on the operator model type.
                if (_optDataProvide == null)
                {
                    _optDataProvide = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return _optDataProvide;
            }
        }
        /// <summary>
        /// IQueryable数据源
        /// </summary>
        private IQueryable<Report_OptDayTotalInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                // The field is stored first so that the Count() calls below read the new source
                // rather than the previous one.
                _iQueryableInfo = value;
                // Publishes the same rows to the base form's IQueryableDataInfo, so base-class
                // code works on the current result.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable<Report_OptDayTotalInfo>();
                // The column list goes to the pager only once. The first query passes the count
                // plus initDataColumnInfoList, and every later assignment passes only the new
                // count.
                if (isInitChsColumn)
                {
                    // Count() enumerates the in-memory list, so a month report of 31 padded days
                    // plus the total row gives 32.
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    // initDataColumnInfoList reads curItemInfo, whose getter creates an empty row
                    // when needed, so a type name is available even before any row is selected.
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// Describes the grid columns for the day report, one entry per Report_OptDayTotalInfo
        /// property, in display order. Every entry carries the row class name as its table name.
        /// Its captions 记录ID, 备注, 车场区域ID, 操作员编号 and 收费日期 are the same strings Init puts in
        /// NoShowFields, so keep the two in step when renaming.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> list = new List<Pub_DataColumnInfo>();

            // curItemInfo is never null here because of its getter, so this is always the row
            // class name.
            string tabname = curItemInfo.GetType().Name;

            // Property names must match Report_OptDayTotalInfo members exactly, because
            // queryOptDayTotalReport and btnSearch_Click look grid columns up by these names, such
            // as Columns["OptName"].
            list.Add(new Pub_DataColumnInfo(tabname, "RecordID", "记录ID", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "OptCode", "操作员编号", false, 80));

            // OptName gets the widest entry; in the day layouts it is the label column that
            // TotalCountByOpt fills with operator names.
            list.Add(new Pub_DataColumnInfo(tabname, "OptName", "操作员姓名", true, 110));

            list.Add(new Pub_DataColumnInfo(tabname, "AreaID", "车场区域ID", false, 65));

            // AreaName is the label column when the day report is grouped by area for all areas.
            list.Add(new Pub_DataColumnInfo(tabname, "AreaName", "区域名称", false, 80));

            // ChargeDay is the one column that dataGridCellFormatting formats as a date.
            list.Add(new Pub_DataColumnInfo(tabname, "ChargeDay", "收费日期", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveACount", "储A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveAMoney", "储A扣费", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveBCount", "储B次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveBMoney", "储B扣费", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveCCount", "储C次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveCMoney", "储C扣费", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveDCount", "储D次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveDMoney", "储D扣费", false, 65));

            // The subtotal fields come from the service rows as they are; the grouping methods and
            // SumCurPage only add them up and never recompute them from the A to D parts.
            list.Add(new Pub_DataColumnInfo(tabname, "SaveCountTotal", "储次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveMoneyTotal", "储金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempACount", "临A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempAMoney", "临A金额", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempBCount", "临B次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempBMoney", "临B金额", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempCCount", "临C次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempCMoney", "临C金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempDCount", "临D次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempDMoney", "临D金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempECount", "临E次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempEMoney", "临E金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFCount", "临F次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFMoney", "临F金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempGCount", "临G次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempGMoney", "临G金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempHCount", "临H次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempHMoney", "临H金额", false, 65));

            // Temporary-vehicle subtotals follow the eight lettered temporary categories, again
            // summed as delivered rather than derived.
            list.Add(new Pub_DataColumnInfo(tabname, "TempCountTotal", "临次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempMoneyTotal", "临金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthACount", "月A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthAMoney", "月A金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthBCount", "月B次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthBMoney", "月B金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthCCount", "月C次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthCMoney", "月C金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthDCount", "月D次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthDMoney", "月D金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthCountTotal", "月次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthMoneyTotal", "月金额小计", true, 80));

            // Free-vehicle entries cover two lettered categories plus their subtotals.
            list.Add(new Pub_DataColumnInfo(tabname, "FreeACount", "免A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeAMoney", "免A金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeBCount", "免B次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeBMoney", "免B金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeCountTotal", "免次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeMoneyTotal", "免金额小计", false, 80));

            // TempFree counts and amounts are separate fields from the Free categories, and every
            // grouping method sums them independently.
            list.Add(new Pub_DataColumnInfo(tabname, "TempFreeCount", "临免车次数", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFreeMoney", "临免车金额", true, 80));

            // The overall totals for parking count, charged money, due money, free money and
            // manual gate openings are also taken from the service rows and summed, not computed
            // here.
            list.Add(new Pub_DataColumnInfo(tabname, "ParkCountTotal", "停车次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "ChargeMoneyTotal", "实收金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "MustMoneyTotal", "应收金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFreeMoneyTotal", "临免金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "ManualWorkTotal", "人工开闸次数", true, 80));

            // Remark is never set by the grouping methods or by generalEmptyRow, so rows built in
            // this form leave it at its default.
            list.Add(new Pub_DataColumnInfo(tabname, "Remark", "备注", false, 65));

            return list;
        }

        /// <summary>
        /// Column set for the month and year reports, chosen by rdoDay_CheckedChanged. It follows
        /// the same property order as initDataColumnInfoList. It differs in the table name, in
        /// OptName being captioned 日期 and in AreaName being given a wider entry. The OptName
        /// caption fits because TotalCount and generalEmptyRow store the day or month key in
        /// OptName.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList2()
        {
            List<Pub_DataColumnInfo> list = new List<Pub_DataColumnInfo>();

            // The suffix gives these entries a table name distinct from the day set, so the two
            // column sets are not tagged with the same table name.
            string tabname = curItemInfo.GetType().Name + "aaa";

            list.Add(new Pub_DataColumnInfo(tabname, "RecordID", "记录ID", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "OptCode", "操作员编号", false, 65));

            // OptName here holds the yyyy-MM-dd or yyyy-MM key written by TotalCount or
            // generalEmptyRow, so this column shows the period label of each row.
            list.Add(new Pub_DataColumnInfo(tabname, "OptName", "日期", true, 90));

            list.Add(new Pub_DataColumnInfo(tabname, "AreaID", "车场区域ID", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "AreaName", "区域名称", true, 90));

            list.Add(new Pub_DataColumnInfo(tabname, "ChargeDay", "日期", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveACount", "储A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveAMoney", "储A扣费", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveBCount", "储B次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveBMoney", "储B扣费", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveCCount", "储C次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveCMoney", "储C扣费", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveDCount", "储D次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveDMoney", "储D扣费", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveCountTotal", "储次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "SaveMoneyTotal", "储金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempACount", "临A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempAMoney", "临A金额", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempBCount", "临B次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempBMoney", "临B金额", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempCCount", "临C次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempCMoney", "临C金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempDCount", "临D次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempDMoney", "临D金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempECount", "临E次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempEMoney", "临E金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFCount", "临F次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFMoney", "临F金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempGCount", "临G次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempGMoney", "临G金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempHCount", "临H次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempHMoney", "临H金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "TempCountTotal", "临次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempMoneyTotal", "临金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthACount", "月A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthAMoney", "月A金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthBCount", "月B次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthBMoney", "月B金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthCCount", "月C次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthCMoney", "月C金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthDCount", "月D次数", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthDMoney", "月D金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthCountTotal", "月次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "MonthMoneyTotal", "月金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeACount", "免A次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeAMoney", "免A金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeBCount", "免B次数", true, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeBMoney", "免B金额", false, 65));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeCountTotal", "免次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "FreeMoneyTotal", "免金额小计", false, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFreeCount", "临免车次数", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFreeMoney", "临免车金额", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "ParkCountTotal", "停车次数小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "ChargeMoneyTotal", "实收金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "MustMoneyTotal", "应收金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "TempFreeMoneyTotal", "临免金额小计", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "ManualWorkTotal", "人工开闸次数", true, 80));

            list.Add(new Pub_DataColumnInfo(tabname, "Remark", "备注", false, 65));

            return list;
        }

        /// <summary>
        /// Currently selected row. The getter lazily creates an empty row, so readers such as
        /// initDataColumnInfoList never see null. The setter accepts null, for example from a row
        /// lookup whose cast fails, and the next read replaces it.
        /// </summary>
        private Report_OptDayTotalInfo curItemInfo
        {
            get
            {
                if (this._curItemInfo == null)
                {
                    this._curItemInfo = new Report_OptDayTotalInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }
        #endregion

        #region 重写基类方法
        /// <summary>
        /// 显示报表界面
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowForm(IWin32Window owner)
        {
            // Init fills the combos and runs the first query before the form appears, so it opens
            // with data.
            this.Init();

            this.Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            // Same preparation as ShowForm, but the form is shown modally and the call returns
            // only when it closes.
            this.Init();

            this.ShowDialog();
        }
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // Lets a caller show the form again without re-running Init, which would reload both
            // combos and repeat the query.
            if (isInit)
            {
                this.Init();
            }

            this.Show();
        }
        /// <summary>
        /// Prepares the read-only report screen. Base setup runs first, then the toolbar and combos
        /// are set up, and the query runs last because it reads the combos' selected values.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Comma-separated captions handed to the pager; they match captions in both column
            // lists.
            this.dataGridPager1.NoShowFields = "记录ID,备注,车场区域ID,操作员编号,收费日期";

            // The report is read-only: all editing toolbar buttons are hidden, and only print
            // setup, print and preview remain visible.
            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.btPrintUISet.Visible = true;
            this.dataOptButton1.btPrint.Visible = true;
            this.dataOptButton1.btPreview.Visible = true;
            this.dataOptButton1.btRefurbish.Visible = false;

            this.dataOptButton1.toolStripSeparator1.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;

            // Both controls start enabled; cbxArea stays disabled from the designer until
            // rdoOpt_CheckedChanged switches grouping to area.
            cbxOptName.Enabled = true;
            btnSearch.Enabled = true;

            // Fills the operator combo. queryOptDayTotalReport calls ToString on its
            // SelectedValue, so this must happen before the query at the end of Init.
            ConstItemDataMng.InitOptComboBox_Ex(cbxOptName);
            #region 初始化区域
            // The AreaID value member means SelectedValue is a Guid, which queryOptDayTotalReport
            // casts directly.
            cbxArea.ValueMember   = "AreaID";
            cbxArea.DisplayMember = "AreaName";
            var list      = Tcc_AreaInfoService.ReadAllAreaInfo();
            var item      = new Tcc_AreaInfo();
            item.AreaID   = Guid.Empty;
            item.AreaName = "所有区域";
            // A synthetic first entry with Guid.Empty and the name 所有区域 sits at index 0. The day
            // branch of queryOptDayTotalReport treats index 0 as all areas, and
            // rdoOpt_CheckedChanged resets to it.
            list.Insert(0, item);
            cbxArea.DataSource = list;
            #endregion

            // Initial query with the designer defaults: day report, grouping by operator, and the
            // pickers' current values.
            queryOptDayTotalReport();
        }
        #endregion

        /// <summary>
        /// Runs one report end to end. It sets the title, reads the filters, and fetches rows with
        /// period code 0 for day, 1 for month or 2 for year. It then merges them, pads month and
        /// year lists to a full calendar, inserts the total row at index 0 and publishes the
        /// result. The final list always starts with the total row, followed by one row per
        /// operator, area, day or month.
        /// </summary>
        private void queryOptDayTotalReport()
        {
            PrintSet();

            // Both combos need a selection here: a null SelectedValue would throw on ToString, and
            // the Guid cast relies on the area combo's AreaID value member.
            var code = cbxOptName.SelectedValue.ToString();
            // These bounds are overwritten in every branch, and the chosen branch decides which
            // pickers supply them.
            var begDate = DateTime.MinValue;
            var endDate = DateTime.MaxValue;
            var areaID  = (Guid)cbxArea.SelectedValue;

            List<Report_OptDayTotalInfo> list = null;
            List<Report_OptDayTotalInfo> list1 = null;

            // Day report: rows over the whole picked range are merged into one row per operator or
            // per area, not into one row per day.
            if (this.rdoDay.Checked)
            {
                begDate = DateFormat.GetDayBeginDate(dtpBegOptTime.Value);
                endDate = DateFormat.GetDayEndDate(dtpEndOptTime.Value);

                list = dataProvide.ReadInfoListByCondition(areaID,0,code, begDate, endDate);

                // By area with a specific area selected, the result has one row per operator
                // within that area. With the all-areas entry at index 0, it has one row per area.
                // By operator, it has one row per operator.
                if (this.rdoArea.Checked)
                {
                    if (cbxArea.SelectedIndex != 0)
                    {
                        // Operator names label the rows here, so OptName is shown and the other
                        // label columns are hidden, replacing the area layout that btnSearch_Click
                        // set.
                        this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = true;
                        this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                        this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = false;
                        this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false;

                        list = TotalCountByOpt(list);
                    }
                    else
                    {
                        // Rows are merged by AreaName, and the column layout stays as
                        // btnSearch_Click set it, with AreaName visible.
                        list = TotalCountByArea(list);
                    }

                    pDesc = string.Format("时间范围:{0:yyyy-MM-dd}到{1:yyyy-MM-dd} 车场区域：{2}", begDate, endDate, cbxArea.Text);
                }
                else
                {
                    list = TotalCountByOpt(list);

                    pDesc = string.Format("时间范围:{0:yyyy-MM-dd}到{1:yyyy-MM-dd} 操作员：{2}", begDate, endDate, cbxOptName.Text);
                }

                // The total is computed before the insert so that it does not count itself, and
                // index 0 puts it at the top of the grid. For example, operator rows with
                // ChargeMoneyTotal 30 and 45 give a total row of 75.
                list.Insert(0, SumCurPage(list));
            }
            else if (this.rdoMonth.Checked)
            {
                // Month report: a day range read from the month pickers, merged into one row per
                // calendar day.
                begDate = DateFormat.GetDayBeginDate(dtpMonthBeg.Value);
                endDate = DateFormat.GetDayEndDate(dtpMonthEnd.Value);

                list = dataProvide.ReadInfoListByCondition(areaID, 1, code, begDate, endDate);

                // Both grouping modes use the same date-keyed merge here. Only pDesc differs,
                // naming the area or the operator that filtered the service query.
                if (this.rdoArea.Checked)
                {
                    this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = true;
                    this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false;

                    // TotalCount keys rows by ChargeDay formatted as yyyy-MM-dd and stores the key
                    // in OptName. The padding loop below must build its keys with exactly the same
                    // format, or no grouped row would match.
                    list = TotalCount(list, "yyyy-MM-dd");

                    pDesc = string.Format("时间范围:{0:yyyy-MM-dd}到{1:yyyy-MM-dd} 车场区域：{2}", begDate, endDate, cbxArea.Text);
                }
                else
                {
                    this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = true;
                    this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false;

                    list = TotalCount(list, "yyyy-MM-dd");

                    pDesc = string.Format("时间范围:{0:yyyy-MM-dd}到{1:yyyy-MM-dd} 操作员：{2}", begDate, endDate, cbxOptName.Text);
                }

                // Whole days after begDate; the loop runs totalDays + 1 times. For example, a
                // begin at midnight of the first day and an end at 23:59:59 of the third day give
                // TotalDays of about 2.99. The cast truncates this to 2, and i = 0, 1, 2 yields
                // three rows.
                int totalDays = (int)(endDate - begDate).TotalDays;
                string currentDate = string.Empty;
                // The grouped rows are copied aside and list is cleared, so list can be refilled
                // in calendar order.
                list1 = new List<Report_OptDayTotalInfo>();
                list1.AddRange(list);
                list.Clear();
                // Each day in the range gets exactly one row: the grouped row whose OptName equals
                // that day's key, or a zero row. Grouped rows with keys outside the range are
                // dropped, and duplicates cannot occur because TotalCount produced one row per
                // key.
                for (int i = 0; i <= totalDays; i++)
                {
                    currentDate = string.Format("{0:yyyy-MM-dd}", begDate.AddDays(i));

                    // Count() and First() each scan list1, so the loop costs about days times
                    // grouped rows comparisons.
                    if (list1.Where(p => p.OptName.Equals(currentDate)).Count() <= 0)
                    {
                        list.Add(generalEmptyRow(currentDate));
                    }
                    else
                    {
                        list.Add(list1.Where(p => p.OptName.Equals(currentDate)).First());
                    }
                }

                // The total is taken over the padded list, where the zero rows add nothing, and is
                // placed at the top.
                list.Insert(0, SumCurPage(list));
            }
            else
            {
                // Year report: begDate takes the year picker's value, and only its year matters
                // for the twelve month keys and the description.
                begDate = this.dtpYear.Value;
                endDate = DateFormat.GetDayEndDate(this.dtpMonthEnd.Value);

                list = dataProvide.ReadInfoListByCondition(areaID, 2, code, begDate, endDate);

                if (this.rdoArea.Checked)
                {
                    this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = true;
                    this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false; 

                    // Keyed by yyyy-MM, so all days of one month merge into one row before
                    // padding.
                    list = TotalCount(list, "yyyy-MM");

                    pDesc = string.Format("时间范围:{0:yyyy}年 车场区域：{1}", begDate, cbxArea.Text);
                }
                else
                {
                    this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = true;
                    this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = false;
                    this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false; 

                    list = TotalCount(list, "yyyy-MM");

                    pDesc = string.Format("时间范围:{0:yyyy}年 操作员：{1}", begDate, cbxOptName.Text);
                }

                string currentDate = string.Empty;
                list1 = new List<Report_OptDayTotalInfo>();
                list1.AddRange(list);
                list.Clear();
                // Always twelve rows, January to December of begDate's year, whatever rows the
                // service returned.
                for (int i = 0; i < 12; i++)
                {
                    // Formatting begDate as yyyy-01-01 and parsing it back moves it to January 1
                    // of the same year. Adding i months then gives the keys Y-01 through Y-12 for
                    // a year Y, regardless of the month or day shown in the picker.
                    currentDate = string.Format("{0:yyyy-MM}", Convert.ToDateTime(begDate.ToString("yyyy-01-01")).AddMonths(i));

                    // Matching against OptName works because TotalCount stored the yyyy-MM key
                    // there; a month with no data becomes a zero row labelled with its key.
                    if (list1.Where(p => p.OptName.Equals(currentDate)).Count() <= 0)
                    {
                        list.Add(generalEmptyRow(currentDate));
                    }
                    else
                    {
                        list.Add(list1.Where(p => p.OptName.Equals(currentDate)).First());
                    }
                }

                list.Insert(0, SumCurPage(list));
            }

            // Title and description reach the base print properties before the data is published,
            // so print and export read the texts that belong to this result.
            PrintTitle = pTitle;
            PrintDesc = pDesc;
            // Assigning through the property re-initialises the pager, so this must come last,
            // after the total row is in place.
            iQueryableInfo = list.AsQueryable<Report_OptDayTotalInfo>();
        }

        /// <summary>
        /// Merges rows that share a formatted ChargeDay into one row per key, summing every count
        /// and money field. Groups come out in first-seen key order, which the padding loop then
        /// replaces with calendar order. For example, two rows from the same day with SaveACount 3
        /// and 4, under yyyy-MM-dd, become one row with SaveACount 7.
        /// </summary>
        private List<Report_OptDayTotalInfo> TotalCount(List<Report_OptDayTotalInfo> queryList,string format)
        {
            var result = from p in queryList
                         group p by p.ChargeDay.ToString(format) into g
                         select new
                         {
                             // The key string serves as both label and lookup value: it is copied
                             // into OptName and parsed back into ChargeDay below. AreaName comes
                             // from the first row of the group only, so a group that spans several
                             // areas shows one area's name.
                             ChargeDay = g.Key,
                             AreaName = g.Select(p => p.AreaName).First(),
                             ChargeMoneyTotal = g.Sum(p => p.ChargeMoneyTotal),
                             FreeACount = g.Sum(p => p.FreeACount),
                             FreeAMoney = g.Sum(p => p.FreeAMoney),
                             FreeBCount = g.Sum(p => p.FreeBCount),
                             FreeBMoney = g.Sum(p => p.FreeBMoney),
                             FreeCountTotal = g.Sum(p => p.FreeCountTotal),
                             FreeMoneyTotal = g.Sum(p => p.FreeMoneyTotal),
                             ManualWorkTotal = g.Sum(p => p.ManualWorkTotal),
                             MonthACount = g.Sum(p => p.MonthACount),
                             MonthAMoney = g.Sum(p => p.MonthAMoney),
                             MonthBCount = g.Sum(p => p.MonthBCount),
                             MonthBMoney = g.Sum(p => p.MonthBMoney),
                             MonthCCount = g.Sum(p => p.MonthCCount),
                             MonthCMoney = g.Sum(p => p.MonthCMoney),
                             MonthDCount = g.Sum(p => p.MonthDCount),
                             MonthDMoney = g.Sum(p => p.MonthDMoney),
                             MonthCountTotal = g.Sum(p => p.MonthCountTotal),
                             MonthMoneyTotal = g.Sum(p => p.MonthMoneyTotal),
                             MustMoneyTotal = g.Sum(p => p.MustMoneyTotal),
                             ParkCountTotal = g.Sum(p => p.ParkCountTotal),
                             RecordID = Guid.Empty,
                             SaveACount = g.Sum(p => p.SaveACount),
                             SaveAMoney = g.Sum(p => p.SaveAMoney),
                             SaveBCount = g.Sum(p => p.SaveBCount),
                             SaveBMoney = g.Sum(p => p.SaveBMoney),
                             SaveCCount = g.Sum(p => p.SaveCCount),
                             SaveCMoney = g.Sum(p => p.SaveCMoney),
                             SaveDCount = g.Sum(p => p.SaveDCount),
                             SaveDMoney = g.Sum(p => p.SaveDMoney),
                             SaveCountTotal = g.Sum(p => p.SaveCountTotal),
                             SaveMoneyTotal = g.Sum(p => p.SaveMoneyTotal),
                             TempACount = g.Sum(p => p.TempACount),
                             TempAMoney = g.Sum(p => p.TempAMoney),
                             TempBCount = g.Sum(p => p.TempBCount),
                             TempBMoney = g.Sum(p => p.TempBMoney),
                             TempCCount = g.Sum(p => p.TempCCount),
                             TempCMoney = g.Sum(p => p.TempCMoney),
                             TempDCount = g.Sum(p => p.TempDCount),
                             TempDMoney = g.Sum(p => p.TempDMoney),
                             TempECount = g.Sum(p => p.TempECount),
                             TempEMoney = g.Sum(p => p.TempEMoney),
                             TempFCount = g.Sum(p => p.TempFCount),
                             TempFMoney = g.Sum(p => p.TempFMoney),
                             TempGCount = g.Sum(p => p.TempGCount),
                             TempGMoney = g.Sum(p => p.TempGMoney),
                             TempHCount = g.Sum(p => p.TempHCount),
                             TempHMoney = g.Sum(p => p.TempHMoney),
                             TempCountTotal = g.Sum(p => p.TempCountTotal),
                             TempFreeCount = g.Sum(p => p.TempFreeCount),
                             TempFreeMoney = g.Sum(p => p.TempFreeMoney),
                             TempFreeMoneyTotal = g.Sum(p => p.TempFreeMoneyTotal),
                             TempMoneyTotal = g.Sum(p => p.TempMoneyTotal),
                         };

            List<Report_OptDayTotalInfo> list = new List<Report_OptDayTotalInfo>();
            Report_OptDayTotalInfo item = null;
            foreach (var p in result)
            {
                item = new Report_OptDayTotalInfo();
                // Operator code is blanked because the row now stands for a period rather than an
                // operator, and AreaID and Remark are not copied, so they keep their defaults.
                item.OptCode = "";
                // The period key goes into OptName, where the padding loop matches it and the
                // month/year column set captions it 日期.
                item.OptName = p.ChargeDay;
                item.AreaName = p.AreaName;
                // Parses the key with Convert.ToDateTime under the current culture; a yyyy-MM key
                // becomes the first day of that month.
                item.ChargeDay = Convert.ToDateTime(p.ChargeDay);
                item.ChargeMoneyTotal = p.ChargeMoneyTotal;
                item.FreeACount = p.FreeACount;
                item.FreeAMoney = p.FreeAMoney;
                item.FreeBCount = p.FreeBCount;
                item.FreeBMoney = p.FreeBMoney;
                item.FreeCountTotal = p.FreeCountTotal;
                item.FreeMoneyTotal = p.FreeMoneyTotal;
                item.ManualWorkTotal = p.ManualWorkTotal;
                item.MonthACount = p.MonthACount;
                item.MonthAMoney = p.MonthAMoney;
                item.MonthBCount = p.MonthBCount;
                item.MonthBMoney = p.MonthBMoney;
                item.MonthCCount = p.MonthCCount;
                item.MonthCMoney = p.MonthCMoney;
                item.MonthDCount = p.MonthDCount;
                item.MonthDMoney = p.MonthDMoney;
                item.MonthCountTotal = p.MonthCountTotal;
                item.MonthMoneyTotal = p.MonthMoneyTotal;
                item.MustMoneyTotal = p.MustMoneyTotal;
                item.ParkCountTotal = p.ParkCountTotal;
                item.RecordID = Guid.Empty;
                item.SaveACount = p.SaveACount;
                item.SaveAMoney = p.SaveAMoney;
                item.SaveBCount = p.SaveBCount;
                item.SaveBMoney = p.SaveBMoney;
                item.SaveCCount = p.SaveCCount;
                item.SaveCMoney = p.SaveCMoney;
                item.SaveDCount = p.SaveDCount;
                item.SaveDMoney = p.SaveDMoney;
                item.SaveCountTotal = p.SaveCountTotal;
                item.SaveMoneyTotal = p.SaveMoneyTotal;
                item.TempACount = p.TempACount;
                item.TempAMoney = p.TempAMoney;
                item.TempBCount = p.TempBCount;
                item.TempBMoney = p.TempBMoney;
                item.TempCCount = p.TempCCount;
                item.TempCMoney = p.TempCMoney;
                item.TempDCount = p.TempDCount;
                item.TempDMoney = p.TempDMoney;
                item.TempECount = p.TempECount;
                item.TempEMoney = p.TempEMoney;
                item.TempFCount = p.TempFCount;
                item.TempFMoney = p.TempFMoney;
                item.TempGCount = p.TempGCount;
                item.TempGMoney = p.TempGMoney;
                item.TempHCount = p.TempHCount;
                item.TempHMoney = p.TempHMoney;
                item.TempCountTotal = p.TempCountTotal;
                item.TempFreeCount = p.TempFreeCount;
                item.TempFreeMoney = p.TempFreeMoney;
                item.TempFreeMoneyTotal = p.TempFreeMoneyTotal;
                item.TempMoneyTotal = p.TempMoneyTotal;

                // One row is added per group, so the returned list has as many rows as there were
                // distinct keys.
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Merges rows per AreaName across operators and days, summing every numeric field.
        /// queryOptDayTotalReport uses it only for day reports grouped by area with all areas
        /// selected. The result rows have blank operator code and name.
        /// </summary>
        private List<Report_OptDayTotalInfo> TotalCountByArea(List<Report_OptDayTotalInfo> queryList)
        {
            var result = from p in queryList
                         group p by p.AreaName into g
                         select new
                         {
                             // Grouping is by area name rather than AreaID, so two areas with the
                             // same name merge into one row.
                             AreaName = g.Key,
                             ChargeMoneyTotal = g.Sum(p => p.ChargeMoneyTotal),
                             FreeACount = g.Sum(p => p.FreeACount),
                             FreeAMoney = g.Sum(p => p.FreeAMoney),
                             FreeBCount = g.Sum(p => p.FreeBCount),
                             FreeBMoney = g.Sum(p => p.FreeBMoney),
                             FreeCountTotal = g.Sum(p => p.FreeCountTotal),
                             FreeMoneyTotal = g.Sum(p => p.FreeMoneyTotal),
                             ManualWorkTotal = g.Sum(p => p.ManualWorkTotal),
                             MonthACount = g.Sum(p => p.MonthACount),
                             MonthAMoney = g.Sum(p => p.MonthAMoney),
                             MonthBCount = g.Sum(p => p.MonthBCount),
                             MonthBMoney = g.Sum(p => p.MonthBMoney),
                             MonthCCount = g.Sum(p => p.MonthCCount),
                             MonthCMoney = g.Sum(p => p.MonthCMoney),
                             MonthDCount = g.Sum(p => p.MonthDCount),
                             MonthDMoney = g.Sum(p => p.MonthDMoney),
                             MonthCountTotal = g.Sum(p => p.MonthCountTotal),
                             MonthMoneyTotal = g.Sum(p => p.MonthMoneyTotal),
                             MustMoneyTotal = g.Sum(p => p.MustMoneyTotal),
                             ParkCountTotal = g.Sum(p => p.ParkCountTotal),
                             RecordID = Guid.Empty,
                             SaveACount = g.Sum(p => p.SaveACount),
                             SaveAMoney = g.Sum(p => p.SaveAMoney),
                             SaveBCount = g.Sum(p => p.SaveBCount),
                             SaveBMoney = g.Sum(p => p.SaveBMoney),
                             SaveCCount = g.Sum(p => p.SaveCCount),
                             SaveCMoney = g.Sum(p => p.SaveCMoney),
                             SaveDCount = g.Sum(p => p.SaveDCount),
                             SaveDMoney = g.Sum(p => p.SaveDMoney),
                             SaveCountTotal = g.Sum(p => p.SaveCountTotal),
                             SaveMoneyTotal = g.Sum(p => p.SaveMoneyTotal),
                             TempACount = g.Sum(p => p.TempACount),
                             TempAMoney = g.Sum(p => p.TempAMoney),
                             TempBCount = g.Sum(p => p.TempBCount),
                             TempBMoney = g.Sum(p => p.TempBMoney),
                             TempCCount = g.Sum(p => p.TempCCount),
                             TempCMoney = g.Sum(p => p.TempCMoney),
                             TempDCount = g.Sum(p => p.TempDCount),
                             TempDMoney = g.Sum(p => p.TempDMoney),
                             TempECount = g.Sum(p => p.TempECount),
                             TempEMoney = g.Sum(p => p.TempEMoney),
                             TempFCount = g.Sum(p => p.TempFCount),
                             TempFMoney = g.Sum(p => p.TempFMoney),
                             TempGCount = g.Sum(p => p.TempGCount),
                             TempGMoney = g.Sum(p => p.TempGMoney),
                             TempHCount = g.Sum(p => p.TempHCount),
                             TempHMoney = g.Sum(p => p.TempHMoney),
                             TempCountTotal = g.Sum(p => p.TempCountTotal),
                             TempFreeCount = g.Sum(p => p.TempFreeCount),
                             TempFreeMoney = g.Sum(p => p.TempFreeMoney),
                             TempFreeMoneyTotal = g.Sum(p => p.TempFreeMoneyTotal),
                             TempMoneyTotal = g.Sum(p => p.TempMoneyTotal),
                         };

            List<Report_OptDayTotalInfo> list = new List<Report_OptDayTotalInfo>();
            Report_OptDayTotalInfo item = null;
            foreach (var p in result)
            {
                item = new Report_OptDayTotalInfo();
                item.OptCode = "";
                item.OptName = "";
                item.AreaName = p.AreaName;
                // ChargeDay receives the current time rather than a date from the group; the area
                // layout keeps the ChargeDay column hidden.
                item.ChargeDay = DateTime.Now;
                item.ChargeMoneyTotal = p.ChargeMoneyTotal;
                item.FreeACount = p.FreeACount;
                item.FreeAMoney = p.FreeAMoney;
                item.FreeBCount = p.FreeBCount;
                item.FreeBMoney = p.FreeBMoney;
                item.FreeCountTotal = p.FreeCountTotal;
                item.FreeMoneyTotal = p.FreeMoneyTotal;
                item.ManualWorkTotal = p.ManualWorkTotal;
                item.MonthACount = p.MonthACount;
                item.MonthAMoney = p.MonthAMoney;
                item.MonthBCount = p.MonthBCount;
                item.MonthBMoney = p.MonthBMoney;
                item.MonthCCount = p.MonthCCount;
                item.MonthCMoney = p.MonthCMoney;
                item.MonthDCount = p.MonthDCount;
                item.MonthDMoney = p.MonthDMoney;
                item.MonthCountTotal = p.MonthCountTotal;
                item.MonthMoneyTotal = p.MonthMoneyTotal;
                item.MustMoneyTotal = p.MustMoneyTotal;
                item.ParkCountTotal = p.ParkCountTotal;
                item.RecordID = Guid.Empty;
                item.SaveACount = p.SaveACount;
                item.SaveAMoney = p.SaveAMoney;
                item.SaveBCount = p.SaveBCount;
                item.SaveBMoney = p.SaveBMoney;
                item.SaveCCount = p.SaveCCount;
                item.SaveCMoney = p.SaveCMoney;
                item.SaveDCount = p.SaveDCount;
                item.SaveDMoney = p.SaveDMoney;
                item.SaveCountTotal = p.SaveCountTotal;
                item.SaveMoneyTotal = p.SaveMoneyTotal;
                item.TempACount = p.TempACount;
                item.TempAMoney = p.TempAMoney;
                item.TempBCount = p.TempBCount;
                item.TempBMoney = p.TempBMoney;
                item.TempCCount = p.TempCCount;
                item.TempCMoney = p.TempCMoney;
                item.TempDCount = p.TempDCount;
                item.TempDMoney = p.TempDMoney;
                item.TempECount = p.TempECount;
                item.TempEMoney = p.TempEMoney;
                item.TempFCount = p.TempFCount;
                item.TempFMoney = p.TempFMoney;
                item.TempGCount = p.TempGCount;
                item.TempGMoney = p.TempGMoney;
                item.TempHCount = p.TempHCount;
                item.TempHMoney = p.TempHMoney;
                item.TempCountTotal = p.TempCountTotal;
                item.TempFreeCount = p.TempFreeCount;
                item.TempFreeMoney = p.TempFreeMoney;
                item.TempFreeMoneyTotal = p.TempFreeMoneyTotal;
                item.TempMoneyTotal = p.TempMoneyTotal;

                // One row is added per distinct area name, in the order those names first appear
                // in queryList.
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Merges rows per OptName across areas and days, summing every numeric field. It serves
        /// day reports grouped by operator and day reports grouped by area for a single area.
        /// Operators who share a display name merge, because the key is the name, not OptCode.
        /// </summary>
        private List<Report_OptDayTotalInfo> TotalCountByOpt(List<Report_OptDayTotalInfo> queryList)
        {
            var result = from p in queryList
                         group p by p.OptName into g
                         select new
                         {
                             // The operator name is the group key, carried into the output row's
                             // OptName below.
                             OptName = g.Key,
                             ChargeMoneyTotal = g.Sum(p => p.ChargeMoneyTotal),
                             FreeACount = g.Sum(p => p.FreeACount),
                             FreeAMoney = g.Sum(p => p.FreeAMoney),
                             FreeBCount = g.Sum(p => p.FreeBCount),
                             FreeBMoney = g.Sum(p => p.FreeBMoney),
                             FreeCountTotal = g.Sum(p => p.FreeCountTotal),
                             FreeMoneyTotal = g.Sum(p => p.FreeMoneyTotal),
                             ManualWorkTotal = g.Sum(p => p.ManualWorkTotal),
                             MonthACount = g.Sum(p => p.MonthACount),
                             MonthAMoney = g.Sum(p => p.MonthAMoney),
                             MonthBCount = g.Sum(p => p.MonthBCount),
                             MonthBMoney = g.Sum(p => p.MonthBMoney),
                             MonthCCount = g.Sum(p => p.MonthCCount),
                             MonthCMoney = g.Sum(p => p.MonthCMoney),
                             MonthDCount = g.Sum(p => p.MonthDCount),
                             MonthDMoney = g.Sum(p => p.MonthDMoney),
                             MonthCountTotal = g.Sum(p => p.MonthCountTotal),
                             MonthMoneyTotal = g.Sum(p => p.MonthMoneyTotal),
                             MustMoneyTotal = g.Sum(p => p.MustMoneyTotal),
                             ParkCountTotal = g.Sum(p => p.ParkCountTotal),
                             RecordID = Guid.Empty,
                             SaveACount = g.Sum(p => p.SaveACount),
                             SaveAMoney = g.Sum(p => p.SaveAMoney),
                             SaveBCount = g.Sum(p => p.SaveBCount),
                             SaveBMoney = g.Sum(p => p.SaveBMoney),
                             SaveCCount = g.Sum(p => p.SaveCCount),
                             SaveCMoney = g.Sum(p => p.SaveCMoney),
                             SaveDCount = g.Sum(p => p.SaveDCount),
                             SaveDMoney = g.Sum(p => p.SaveDMoney),
                             SaveCountTotal = g.Sum(p => p.SaveCountTotal),
                             SaveMoneyTotal = g.Sum(p => p.SaveMoneyTotal),
                             TempACount = g.Sum(p => p.TempACount),
                             TempAMoney = g.Sum(p => p.TempAMoney),
                             TempBCount = g.Sum(p => p.TempBCount),
                             TempBMoney = g.Sum(p => p.TempBMoney),
                             TempCCount = g.Sum(p => p.TempCCount),
                             TempCMoney = g.Sum(p => p.TempCMoney),
                             TempDCount = g.Sum(p => p.TempDCount),
                             TempDMoney = g.Sum(p => p.TempDMoney),
                             TempECount = g.Sum(p => p.TempECount),
                             TempEMoney = g.Sum(p => p.TempEMoney),
                             TempFCount = g.Sum(p => p.TempFCount),
                             TempFMoney = g.Sum(p => p.TempFMoney),
                             TempGCount = g.Sum(p => p.TempGCount),
                             TempGMoney = g.Sum(p => p.TempGMoney),
                             TempHCount = g.Sum(p => p.TempHCount),
                             TempHMoney = g.Sum(p => p.TempHMoney),
                             TempCountTotal = g.Sum(p => p.TempCountTotal),
                             TempFreeCount = g.Sum(p => p.TempFreeCount),
                             TempFreeMoney = g.Sum(p => p.TempFreeMoney),
                             TempFreeMoneyTotal = g.Sum(p => p.TempFreeMoneyTotal),
                             TempMoneyTotal = g.Sum(p => p.TempMoneyTotal),
                         };

            List<Report_OptDayTotalInfo> list = new List<Report_OptDayTotalInfo>();
            Report_OptDayTotalInfo item = null;
            foreach (var p in result)
            {
                item = new Report_OptDayTotalInfo();
                item.OptCode = "";
                // AreaName is blanked because one merged row can span several areas.
                item.OptName = p.OptName;
                item.AreaName = "";
                item.ChargeDay = DateTime.Now;
                item.ChargeMoneyTotal = p.ChargeMoneyTotal;
                item.FreeACount = p.FreeACount;
                item.FreeAMoney = p.FreeAMoney;
                item.FreeBCount = p.FreeBCount;
                item.FreeBMoney = p.FreeBMoney;
                item.FreeCountTotal = p.FreeCountTotal;
                item.FreeMoneyTotal = p.FreeMoneyTotal;
                item.ManualWorkTotal = p.ManualWorkTotal;
                item.MonthACount = p.MonthACount;
                item.MonthAMoney = p.MonthAMoney;
                item.MonthBCount = p.MonthBCount;
                item.MonthBMoney = p.MonthBMoney;
                item.MonthCCount = p.MonthCCount;
                item.MonthCMoney = p.MonthCMoney;
                item.MonthDCount = p.MonthDCount;
                item.MonthDMoney = p.MonthDMoney;
                item.MonthCountTotal = p.MonthCountTotal;
                item.MonthMoneyTotal = p.MonthMoneyTotal;
                item.MustMoneyTotal = p.MustMoneyTotal;
                item.ParkCountTotal = p.ParkCountTotal;
                item.RecordID = Guid.Empty;
                item.SaveACount = p.SaveACount;
                item.SaveAMoney = p.SaveAMoney;
                item.SaveBCount = p.SaveBCount;
                item.SaveBMoney = p.SaveBMoney;
                item.SaveCCount = p.SaveCCount;
                item.SaveCMoney = p.SaveCMoney;
                item.SaveDCount = p.SaveDCount;
                item.SaveDMoney = p.SaveDMoney;
                item.SaveCountTotal = p.SaveCountTotal;
                item.SaveMoneyTotal = p.SaveMoneyTotal;
                item.TempACount = p.TempACount;
                item.TempAMoney = p.TempAMoney;
                item.TempBCount = p.TempBCount;
                item.TempBMoney = p.TempBMoney;
                item.TempCCount = p.TempCCount;
                item.TempCMoney = p.TempCMoney;
                item.TempDCount = p.TempDCount;
                item.TempDMoney = p.TempDMoney;
                item.TempECount = p.TempECount;
                item.TempEMoney = p.TempEMoney;
                item.TempFCount = p.TempFCount;
                item.TempFMoney = p.TempFMoney;
                item.TempGCount = p.TempGCount;
                item.TempGMoney = p.TempGMoney;
                item.TempHCount = p.TempHCount;
                item.TempHMoney = p.TempHMoney;
                item.TempCountTotal = p.TempCountTotal;
                item.TempFreeCount = p.TempFreeCount;
                item.TempFreeMoney = p.TempFreeMoney;
                item.TempFreeMoneyTotal = p.TempFreeMoneyTotal;
                item.TempMoneyTotal = p.TempMoneyTotal;

                // One row per distinct operator name, in first-seen order; SumCurPage is added
                // afterwards by the caller.
                list.Add(item);
            }

            return list;
        }

        #region -----------------------底表_DataGrid方法---------------

        /// <summary>
        /// 汇计当前页数值
        /// </summary>
        private Report_OptDayTotalInfo SumCurPage(List<Report_OptDayTotalInfo> queryList)
        {
            // Builds the grand-total row by summing each numeric field over the given list,
            // including padded zero rows, and labels it 合计 in OptCode, OptName and AreaName so it
            // reads as the total whichever label column is visible. On an empty list every LINQ
            // Sum returns 0, giving an all-zero total row. For example, day rows with TempACount
            // 2, 0 and 5 give a total TempACount of 7.
            return new Report_OptDayTotalInfo()
            {
                OptCode = "合计",
                OptName = "合计",
                AreaName = "合计",
                ChargeDay = DateTime.Now,
                ChargeMoneyTotal = queryList.Sum(p => p.ChargeMoneyTotal),
                FreeACount = queryList.Sum(p => p.FreeACount),
                FreeAMoney = queryList.Sum(p => p.FreeAMoney),
                FreeBCount = queryList.Sum(p => p.FreeBCount),
                FreeBMoney = queryList.Sum(p => p.FreeBMoney),
                FreeCountTotal = queryList.Sum(p => p.FreeCountTotal),
                FreeMoneyTotal = queryList.Sum(p => p.FreeMoneyTotal),
                ManualWorkTotal = queryList.Sum(p => p.ManualWorkTotal),
                MonthACount = queryList.Sum(p => p.MonthACount),
                MonthAMoney = queryList.Sum(p => p.MonthAMoney),
                MonthBCount = queryList.Sum(p => p.MonthBCount),
                MonthBMoney = queryList.Sum(p => p.MonthBMoney),
                MonthCCount = queryList.Sum(p => p.MonthCCount),
                MonthCMoney = queryList.Sum(p => p.MonthCMoney),
                MonthDCount = queryList.Sum(p => p.MonthDCount),
                MonthDMoney = queryList.Sum(p => p.MonthDMoney),
                MonthCountTotal = queryList.Sum(p => p.MonthCountTotal),
                MonthMoneyTotal = queryList.Sum(p => p.MonthMoneyTotal),
                MustMoneyTotal = queryList.Sum(p => p.MustMoneyTotal),
                ParkCountTotal = queryList.Sum(p => p.ParkCountTotal),
                RecordID = Guid.Empty,
                SaveACount = queryList.Sum(p => p.SaveACount),
                SaveAMoney = queryList.Sum(p => p.SaveAMoney),
                SaveBCount = queryList.Sum(p => p.SaveBCount),
                SaveBMoney = queryList.Sum(p => p.SaveBMoney),
                SaveCCount = queryList.Sum(p => p.SaveCCount),
                SaveCMoney = queryList.Sum(p => p.SaveCMoney),
                SaveDCount = queryList.Sum(p => p.SaveDCount),
                SaveDMoney = queryList.Sum(p => p.SaveDMoney),
                SaveCountTotal = queryList.Sum(p => p.SaveCountTotal),
                SaveMoneyTotal = queryList.Sum(p => p.SaveMoneyTotal),
                TempACount = queryList.Sum(p => p.TempACount),
                TempAMoney = queryList.Sum(p => p.TempAMoney),
                TempBCount = queryList.Sum(p => p.TempBCount),
                TempBMoney = queryList.Sum(p => p.TempBMoney),
                TempCCount = queryList.Sum(p => p.TempCCount),
                TempCMoney = queryList.Sum(p => p.TempCMoney),
                TempDCount = queryList.Sum(p => p.TempDCount),
                TempDMoney = queryList.Sum(p => p.TempDMoney),
                TempECount = queryList.Sum(p => p.TempECount),
                TempEMoney = queryList.Sum(p => p.TempEMoney),
                TempFCount = queryList.Sum(p => p.TempFCount),
                TempFMoney = queryList.Sum(p => p.TempFMoney),
                TempGCount = queryList.Sum(p => p.TempGCount),
                TempGMoney = queryList.Sum(p => p.TempGMoney),
                TempHCount = queryList.Sum(p => p.TempHCount),
                TempHMoney = queryList.Sum(p => p.TempHMoney),
                TempCountTotal = queryList.Sum(p => p.TempCountTotal),
                TempFreeCount = queryList.Sum(p => p.TempFreeCount),
                TempFreeMoney = queryList.Sum(p => p.TempFreeMoney),
                TempFreeMoneyTotal = queryList.Sum(p => p.TempFreeMoneyTotal),
                TempMoneyTotal = queryList.Sum(p => p.TempMoneyTotal),
            };
        }
        /// <summary>
        /// 生成空行数据
        /// </summary>
        /// <returns></returns>
        private Report_OptDayTotalInfo generalEmptyRow(string date)
        {
            // Zero row for a day or month with no data. The key goes into all three label fields,
            // so the row shows its date whichever label column is visible. It keeps every day or
            // month of the range present in the grid, and contributes nothing to SumCurPage.
            return new Report_OptDayTotalInfo()
            {
                OptCode = date,
                OptName = date,
                AreaName = date,
                ChargeDay = DateTime.Now,
                ChargeMoneyTotal = 0.00m,
                FreeACount = 0,
                FreeAMoney = 0.00m,
                FreeBCount = 0,
                FreeBMoney = 0.00m,
                FreeCountTotal = 0,
                FreeMoneyTotal = 0.00m,
                ManualWorkTotal = 0,
                MonthACount = 0,
                MonthAMoney = 0.00m,
                MonthBCount = 0,
                MonthBMoney = 0.00m,
                MonthCCount = 0,
                MonthCMoney = 0.00m,
                MonthDCount = 0,
                MonthDMoney = 0.00m,
                MonthCountTotal = 0,
                MonthMoneyTotal = 0.00m,
                MustMoneyTotal = 0.00m,
                ParkCountTotal = 0,
                RecordID = Guid.Empty,
                SaveACount = 0,
                SaveAMoney = 0.00m,
                SaveBCount = 0,
                SaveBMoney = 0.00m,
                SaveCCount = 0,
                SaveCMoney = 0.00m,
                SaveDCount = 0,
                SaveDMoney = 0.00m,
                SaveCountTotal = 0,
                SaveMoneyTotal = 0.00m,
                TempACount = 0,
                TempAMoney = 0.00m,
                TempBCount = 0,
                TempBMoney = 0.00m,
                TempCCount = 0,
                TempCMoney = 0.00m,
                TempDCount = 0,
                TempDMoney = 0.00m,
                TempECount = 0,
                TempEMoney = 0.00m,
                TempFCount = 0,
                TempFMoney = 0.00m,
                TempGCount = 0,
                TempGMoney = 0.00m,
                TempHCount = 0,
                TempHMoney = 0.00m,
                TempCountTotal = 0,
                TempFreeCount = 0,
                TempFreeMoney = 0.00m,
                TempFreeMoneyTotal = 0.00m,
                TempMoneyTotal = 0.00m,
            };
        }

        /// <summary>
        /// 页码改变的事件
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper pages iQueryableInfo and writes the rows of the shown page into
            // curPageInfos by reference.
            DataGridPageChange<Report_OptDayTotalInfo>(iQueryableInfo, ref curPageInfos);
        }
        /// <summary>
        /// 行改变事件
        /// </summary>
        private void dataGridRowChange()
        {
            // The pager returns the selected row object and writes its index into curRowIndex. The
            // as-cast yields null for any other type, which the curItemInfo getter then replaces
            // with an empty row.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_OptDayTotalInfo;

            // Enables the update and delete buttons, both on the form and on the toolbar, whenever
            // a row is selected.
            btnUpdate.Enabled = btnDelete.Enabled = this.dataOptButton1.btUpdate.Enabled = this.dataOptButton1.btDelete.Enabled = true;
        }
        /// <summary>
        /// Grid特殊格式化
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columns"></param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Columns are matched by name, and ChargeDay is the only column given date formatting.
            if (columns[e.ColumnIndex].Name.Equals("ChargeDay"))
            {
                // The cast requires the cell value to be a DateTime, which ChargeDay always is in
                // rows built by this form.
                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
            }
            else
            {
                // Trims money values stored with four decimal places to two. A decimal 12.5000
                // prints as "12.5000", matches, and becomes "12.50". Counts such as 7 and values
                // with another scale are left as the grid renders them.
                if (e.Value.ToString().EndsWith(".0000"))
                {
                    e.Value = string.Format("{0:0.00}", e.Value);
                    e.FormattingApplied = true;
                }
            }
        }
        #endregion

        #region 所有按钮的方法
        /// <summary>
        /// Base processing runs first, then each toolbar action maps to one handler here; action
        /// types not listed fall to default and do nothing.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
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

        /// <summary>
        /// The title follows the period radio, and day is the fallback when neither month nor year
        /// is checked.
        /// </summary>
        private void PrintSet()
        {
            if (rdoMonth.Checked)
            {
                pTitle = "月报表";
            }
            else if (rdoYear.Checked)
            {
                pTitle = "年报表";
            }
            else
            {
                pTitle = "日报表";
            }
        }
        /// <summary>
        /// 添加记录
        /// </summary>
        private void insertDataInfo()
        {
            // Moves to the last page first, so curPageInfos holds the final page when the base
            // helper adds the new row to it.
            dataGridPager1.MoveToLastPage();
            Report_OptDayTotalInfo batchCardInfoAdd = new Report_OptDayTotalInfo();
            // curRowIndex is updated by reference to point at the inserted row, and the new object
            // becomes the current item.
            InsertDataInfo<Report_OptDayTotalInfo>(curPageInfos, batchCardInfoAdd, ref curRowIndex);
            curItemInfo = batchCardInfoAdd;
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        private void deleteDataInfo()
        {
            Report_OptDayTotalInfo returnNextInfo = null;
            // The base helper removes the selected row through dataProvide; returnNextInfo
            // receives the row to select next, and curRowIndex is adjusted by reference.
            DeleteDataInfo<Report_OptDayTotalInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref returnNextInfo);
            curItemInfo = returnNextInfo;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        private void updateInfo()
        {

        }
        /// <summary>
        /// 查询记录
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing and nulling the service makes the dataProvide getter build a new instance
            // on the next query, so each query starts from a fresh service.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            queryOptDayTotalReport();
        }
        /// <summary>
        /// 保存记录
        /// </summary>
        private void saveDataInfo()
        {
            // The base helper saves the current item through the report service.
            SaveDataInfo(dataProvide, curItemInfo);
        }
        /// <summary>
        /// 撤销
        /// </summary>
        private void cancelDataInfo()
        {
            // After the base helper restores the page and adjusts curRowIndex, the index is
            // checked against the page size before reading, so a shrunken page cannot cause an
            // out-of-range read.
            CancelDataInfo<Report_OptDayTotalInfo>(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void refurbishDataInfo()
        {
            // The base helper reloads using the current query source and the report service.
            RefurbishDataInfo<Report_OptDayTotalInfo>(iQueryableInfo, dataProvide);
        }
        /// <summary>
        /// 导入
        /// </summary>
        private void importDataInfo()
        {

        }
        /// <summary>
        /// 导出
        /// </summary>
        private void exportDataInfo()
        {
            // Nothing can be exported before the first query has set a source.
            if (iQueryableInfo == null)
            {
                return;
            }

            // The export is written to the system operation log before the export runs.
            Report_SysLogService.SaveSysOptLog("导出汇总报表");

            // The pager receives the title and description at export time, so they describe the
            // last query shown.
            this.dataGridPager1.PrintTitle = PrintTitle;
            this.dataGridPager1.PrintDesc = PrintDesc;

            // Exports the whole result rather than just the visible page, with the total row
            // first.
            this.dataGridPager1.ExportData(this.iQueryableInfo);
        }
        /// <summary>
        /// 根据点击的行，客观变量刷新
        /// </summary>
        private void updateGridViewRowData()
        {
            UpdateGridViewRowData<Report_OptDayTotalInfo>(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        /// <summary>
        /// Sets which label column is visible for the chosen grouping mode and then re-runs the
        /// query. Some branches of queryOptDayTotalReport override this layout, for example a day
        /// report for one area, which switches to operator names.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // By area, AreaName labels the rows, which suits the day report over all areas.
            if (this.rdoArea.Checked)
            {
                this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = false;
                this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = true;
                this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false; 
            }
            else
            {
                this.dataGridPager1.CurDataGridView.Columns["OptName"].Visible = true;
                this.dataGridPager1.CurDataGridView.Columns["OptCode"].Visible = false;
                this.dataGridPager1.CurDataGridView.Columns["AreaName"].Visible = false;
                this.dataGridPager1.CurDataGridView.Columns["ChargeDay"].Visible = false; 
            }

            // queryDataInfo disposes the current service before querying, so each search uses a
            // new service instance.
            queryDataInfo();
        }

        /// <summary>
        /// Shared by the three period radios and raised for each radio whose state changes. Each
        /// call shows only the input panel of the checked period. It also empties the grid so rows
        /// from another period do not linger under the new column set.
        /// </summary>
        private void rdoDay_CheckedChanged(object sender, EventArgs e)
        {
            panelDay.Visible = rdoDay.Checked;
            panelMonth.Visible = rdoMonth.Checked;
            panelYear.Visible = rdoYear.Checked;

            // Assigning through the setter resets the pager and publishes an empty source to the
            // base form, so export returns nothing useful until the next search.
            iQueryableInfo = new List<Report_OptDayTotalInfo>().AsQueryable<Report_OptDayTotalInfo>();

            // Month and year layouts caption OptName as 日期, because their rows carry the period
            // key there; the day layout uses operator captions.
            if (rdoMonth.Checked || rdoYear.Checked)
            {
                dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList2());
            }
            else
            {
                dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
            }
        }

        /// <summary>
        /// Shared by the two grouping radios; only the combo belonging to the chosen mode is
        /// enabled.
        /// </summary>
        private void rdoOpt_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxOptName.Enabled = rdoOpt.Checked;
            this.cbxArea.Enabled = rdoArea.Checked;

            if (rdoOpt.Checked)
            {
                // Resets the area combo to index 0, the all-areas entry with Guid.Empty, so a
                // previously picked area is not sent with by-operator queries.
                this.cbxArea.SelectedIndex = 0;
            }
            if (rdoArea.Checked)
            {
                // Resets the operator combo to its first entry while grouping by area, so a
                // previously picked operator is no longer selected.
                this.cbxOptName.SelectedIndex = 0;
            }
        }
    }
}
