/*
 * Lists vehicles whose UseState is '02', narrowed by plate, user number, user name, publish-date
 * range, card type and department, and restores the rows the operator checks. QueryFixVehicleCard
 * builds a SQL string from the filters and assigns the result to iQueryableInfo, whose setter
 * re-initialises dataGridPager1; the pager then calls back for paging, row changes and cell
 * formatting. btnUnHanding_Click collects the checked rows. A single vehicle with a positive fee
 * from CalcCarMoney goes to a payment dialog; otherwise a modal progress dialog runs
 * unHandDelegate over the list and then refreshDelegate. Init must run before use, because it
 * fills the combo box and department tree and runs the first query.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Db_Services;
using Db_Models;
using Tcc_UserLibriary;
using System.Text.RegularExpressions;
using DallaVia;
using ElneRix;
using Tcc_UserLibriary.CommFun;
using ZendeVia.Tcc;

namespace ZendeVia
{
    public partial class Form_Tcc_VehicleInfo_UnHanding : FormBaseInfo
    {
        #region 变量定义

        /// <summary>
        /// The service fields are created on first use by the matching properties below.
        /// queryDataInfo disposes and nulls _dataProvide, so the next access through dataProvide
        /// builds a new service.
        /// </summary>
        private Db_Services.Tcc_VehicleInfoService _dataProvide;
        private Pub_ConstItemService _constItemProvide;
        private Pub_UseBaseInfoService _userBaseInfoProvide;
        private Report_LossOptLogInfoService _lossOptLogInfoService;
        private Pub_OptInfoService optInfoService;
        private Report_VehicleInService inService;
        /// <summary>
        /// -1 means no current row. The pager and the base-class helpers update it by ref.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// The Hashtables map a code to its display name and are filled by dataGridCellFormatting
        /// the first time a code appears. Nothing in this form clears them, so they live as long as
        /// the form.
        /// </summary>
        private System.Collections.Hashtable htStatusInfo = new System.Collections.Hashtable();
        private System.Collections.Hashtable htUserNameInfo = new System.Collections.Hashtable();
        private System.Collections.Hashtable htCardTypeInfo = new System.Collections.Hashtable();
        /// <summary>
        /// Maps a vehicle model code to its name. Blank models are not stored here; they are shown
        /// as "未知" directly.
        /// </summary>
        private System.Collections.Hashtable htVechiInfoModel = new System.Collections.Hashtable();
        private System.Collections.Hashtable htOpenRule = new System.Collections.Hashtable();
        /// <summary>
        /// Maps an operator code to its name. Unknown operators are cached as "" so the lookup is
        /// not repeated on every repaint.
        /// </summary>
        private System.Collections.Hashtable htOptName = new System.Collections.Hashtable();
        private System.Collections.Hashtable htDeptNameInfo = new System.Collections.Hashtable();
        /// <summary>
        /// btnUnHanding_Click fills this list and unHandDelegate reads it. The progress dialog is
        /// modal, so the list cannot be replaced while a batch runs.
        /// </summary>
        private List<Tcc_VehicleInfo> vehicleInfoList;//要恢复的数据集合
        private IQueryable<Pub_DeptInfo> iDeptQueryableInfo;
        private Pub_DeptInfoService _dataDeptProvide;
        /// <summary>
        /// Becomes true after the first pager initialisation, so the column definitions are passed
        /// only once.
        /// </summary>
        private bool isInitChsColumn = false;
        private Db_Services.Report_LossOptLogInfoService lossOptLogInfoService
        {
            get
            {
                if (_lossOptLogInfoService == null)
                {
                    // The cast uses `as`, so the field stays null if the factory returns a service
                    // of another type, and the next access asks again.
                    _lossOptLogInfoService = Db_Services.Data_Provide<Db_Models.Report_LossOptLogInfo>.GetService() as Db_Services.Report_LossOptLogInfoService;
                }
                return _lossOptLogInfoService;
            }
        }
        private Pub_DeptInfoService dataDeptProvide
        {
            get
            {
                if (_dataDeptProvide == null)
                {
                    _dataDeptProvide = Db_Services.Data_Provide<Db_Models.Pub_DeptInfo>.GetService() as Db_Services.Pub_DeptInfoService;
                }
                return _dataDeptProvide;
            }
        }
        /// <summary>
        /// 进出场
        /// </summary>
        private Report_VehicleInService InService
        {
            get
            {
                if (inService == null)
                {
                    inService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }
                return inService;
            }
        }
        /// <summary>
        /// The main vehicle service, used for the SQL query, the state update, deletion and
        /// refresh.
        /// </summary>
        private Db_Services.Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Db_Services.Data_Provide<Db_Models.Tcc_VehicleInfo>.GetService() as Db_Services.Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
        }

        private Db_Services.Pub_ConstItemService constItemProvide
        {
            get
            {
                if (_constItemProvide == null)
                {
                    _constItemProvide = Db_Services.Data_Provide<Db_Models.Pub_ConstItemInfo>.GetService() as Db_Services.Pub_ConstItemService;
                }
                return _constItemProvide;
            }
        }

        private Db_Services.Pub_UseBaseInfoService userBaseInfoProvide
        {
            get
            {
                if (_userBaseInfoProvide == null)
                {
                    _userBaseInfoProvide = Db_Services.Data_Provide<Db_Models.Pub_UseBaseInfo>.GetService() as Db_Services.Pub_UseBaseInfoService;
                }
                return _userBaseInfoProvide;
            }
        }

        private Pub_OptInfoService OptInfoService
        {
            get
            {
                if (optInfoService == null)
                {
                    optInfoService = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return optInfoService;
            }
            set { optInfoService = value; }
        }
        private IQueryable<Db_Models.Tcc_VehicleInfo> _iQueryableInfo;
        /// <summary>
        /// Assigning this property does more than store the value: it republishes the data to the
        /// base class and re-initialises the pager with the row count.
        /// </summary>
        private IQueryable<Db_Models.Tcc_VehicleInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                // The same data is handed to the base-class property IQueryableDataInfo. The value
                // must be non-null, because AsQueryable is called on it here.
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_VehicleInfo>();
                // Only the first assignment passes the column list from initDataColumnInfoList.
                // Later assignments reset only the row count, so column settings stay in place.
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
        /// Each entry gives a table key, a property name, a header, a flag and a width. The
        /// property names include the strings that dataGridCellFormatting compares, for example
        /// "DeptCode", "UseState" and "OptCode", so renaming one here stops its formatting.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>
            {
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","VehicleID","车辆ID",false,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","UserID","用户ID",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","UserNo","人员编号",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","UserName","人员姓名",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","DeptCode","部门名称",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","VehicleNo","车牌号码",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","UseState","使用状态",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","CardTypeCode","车场车类",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","VehicleModel","车辆型号",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","BeginDate","有效起日",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","EndDate","有效止日",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","VehicleColor","车辆颜色",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","Photos","车辆图片",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","Foregifts","押金",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","AccountMoney","储值余额",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","StationNo","车位编号",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","OpenRule","开闸规则",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","PublishTime","发行时间",true,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","Remark","备注",false,200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","ChangeTime","登记时间",false,120),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","OptCode","登记操作员",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_jg","PublishOptCode","发行操作员",false,80),
            };
            return dataColumnInfoList;

        }

        //当前车辆信息
        private Db_Models.Tcc_VehicleInfo _curItemInfo;
        /// <summary>
        /// The getter never returns null: it creates an empty vehicle when nothing is set.
        /// Assigning null therefore only resets it to a fresh empty instance on the next read.
        /// </summary>
        private Db_Models.Tcc_VehicleInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Db_Models.Tcc_VehicleInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }

        /// <summary>
        /// The rows of the page currently shown. DataGridPageChange fills it through ref, and the
        /// delete, cancel and update helpers read it.
        /// </summary>
        private List<Db_Models.Tcc_VehicleInfo> curPageInfos;
        //操作人员
        Db_Models.Pub_OptInfo opt;
        /// <summary>
        /// Set for each batch restore. unHandDelegate uses it to update the label and report
        /// progress.
        /// </summary>
        Form_Progress progess;
        /// <summary>
        /// Backing field for VehicleInInfo. CalcCarMoney overwrites it only when the in-record
        /// lookup returns at least one record, so otherwise it keeps its earlier value between
        /// calls.
        /// </summary>
        private Report_VehicleInInfo vehicleInInfo;
        #endregion

        /// <summary>
        /// The pager callbacks and the toolbar delegate are wired here, before any data is loaded.
        /// That way the first assignment of iQueryableInfo in Init already triggers formatting and
        /// paging through this form's handlers.
        /// </summary>
        public Form_Tcc_VehicleInfo_UnHanding()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            this.FormClosed += new FormClosedEventHandler(Form_Tcc_VehicleInfo_UnHanding_FormClosed);
            // Routes the toolbar buttons of the base form to EventOptTypeDelProc below.
            EventOptTypeDel = new EventOptTypeDelegate(this.EventOptTypeDelProc);
        }

        #region 系统方法...
        /// <summary>
        /// 弹出该窗体
        /// </summary>
        public override void ShowForm(System.Windows.Forms.IWin32Window owner)
        {
            // Init runs on every show, so filters and results are reset to their defaults. The
            // owner argument is not passed on to Show.
            Init();
            this.Show();
        }

        /// <summary>
        /// 弹出该窗体
        /// </summary>
        public override void ShowDialogForm(System.Windows.Forms.IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }

        /// <summary>
        /// 弹出该窗体，并传入数据
        /// </summary>
        public override void ShowForm(System.Windows.Forms.IWin32Window owner, bool isInit)
        {
            // With isInit false, the form reappears with its previous filters and results, and no
            // query is run.
            if (isInit)
            {
                Init();
            }
            this.Show();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public override void Init()
        {
            // The base class is initialised first. The lines that follow then change its toolbar
            // and controls.
            base.Init();
            // When a current user is known, the user number and name filters are prefilled and the
            // start date goes back ten years; otherwise it goes back one year. The designer leaves
            // both date pickers unchecked, so the date filter only applies once the box is ticked.
            if (Form_Pub_UseBaseInfo.userInfo != null)//自动获取当前操作员信息
            {
                Pub_UseBaseInfo optInfo = Form_Pub_UseBaseInfo.userInfo;
                txtUserNo.Text = optInfo.UserNo;
                txtUserName.Text = optInfo.UserName;
                this.dtpBegTime.Value = DateTime.Now.AddYears(-10);
            }
            else
            {
                this.dtpBegTime.Value = DateTime.Now.AddYears(-1);
            }
            // Hides toolbar actions this form has no use for. Some buttons are set more than once;
            // the result is the same.
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btCancel.Visible = false;
            dataOptButton1.panelOptAreal.Visible = true;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            setControlsLayout();

            // Turns on the pager's check-box column. cmxSelect_ItemClicked casts cell 0 to a
            // check-box cell, so this column must stay the first one.
            dataGridPager1.SelectColumn = true;

            // Disables the controls in the edit group. The following lines then enable again the
            // plate and name filters, the card-type combo and the restore button.
            SetButtonEnable(groupBoxEdit.Controls, false);

            this.txtSearchCarnum.ReadOnly = false;
            this.txtUserName.ReadOnly = false;
            cbxCardType.Enabled = true;
            this.btnHanding.Enabled = true;
            // Loads the four named card types and puts an "所有车类" entry with code "" first. An
            // empty code makes QueryFixVehicleCard skip the card-type condition.
            List<Pub_ConstItemInfo> list = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "月租车", "免费车", "储值车", "临时车" });
            Pub_ConstItemInfo all = new Pub_ConstItemInfo("", "所有车类", "FixUserType");
            list.Insert(0, all);
            Tcc_UserLibriary.ConstItemDataMng.InitComboBox(cbxCardType, list, "ItemCode", "ItemName");
            // The department tree is built from all departments. A node's Name is used as the
            // DeptCode filter in QueryFixVehicleCard.
            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable();
            cbxDept.InitTree(iDeptQueryableInfo);
            // Runs the first query with the defaults set above.
            QueryFixVehicleCard();
            this.Icon = Tcc_FlowConvers.MainIcon;

        }

        /// <summary>
        /// 设置各控件布局
        /// </summary>
        private void setControlsLayout()
        {
            // Docks the tree panel and splitter to the right and lets the edit panel fill the
            // space left over.
            panelTree1.Dock = DockStyle.Right;
            splitter1.Dock = DockStyle.Right;
            panelDataEdit.Dock = DockStyle.Fill;
        }
        #endregion
        #region dataGridPager1的事件方法

        /// <summary>
        /// 更新单元格的数据
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Each coded column is replaced by a cached display name. Lookups go to the services
            // only on a cache miss. Any exception is shown in a message box and the cell keeps its
            // raw value.
            try
            {
                if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
                {
                    string deptNo = (string)e.Value;
                    // An empty code returns without setting FormattingApplied, so the grid shows
                    // the raw empty value.
                    if (deptNo.Length < 1)
                    {
                        return;
                    }
                    // A Hashtable gives null for a missing key, so null means "not looked up yet".
                    // Unknown departments are stored as "" so they are not looked up again.
                    if (htDeptNameInfo[deptNo] == null)
                    {
                        Pub_DeptInfo deptInfo = dataDeptProvide.ReadOneInfo(deptNo);
                        if (deptInfo != null)
                        {
                            htDeptNameInfo[deptNo] = deptInfo.DeptName;
                        }
                        else
                        {
                            htDeptNameInfo[deptNo] = "";
                        }
                    }
                    e.Value = htDeptNameInfo[deptNo];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("UseState"))
                {
                    //车辆状态 != null
                    string useState = (string)e.Value;
                    if (useState.Length < 1)
                    {
                        return;
                    }
                    if (htStatusInfo[useState] == null)
                    {
                        // The name is read straight from the VehicleState lookup, with no null
                        // branch as the department and operator lookups have.
                        htStatusInfo[useState] = constItemProvide.ReadOneInfo("VehicleState", useState).ItemName;
                    }
                    e.Value = htStatusInfo[useState];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
                {
                    string cardType = (string)e.Value;
                    if (cardType.Length < 1)
                    {
                        return;
                    }
                    if (htCardTypeInfo[cardType] == null)
                    {
                        // TempUserType is tried first and FixUserType second. For a code found as
                        // a temporary type, TempUserType is queried twice: once for the test and
                        // once for the name.
                        if (constItemProvide.ReadOneInfo("TempUserType", cardType) == null)
                        {
                            htCardTypeInfo[cardType] = constItemProvide.ReadOneInfo("FixUserType", cardType).ItemName;
                        }
                        else
                        {
                            htCardTypeInfo[cardType] = constItemProvide.ReadOneInfo("TempUserType", cardType).ItemName;
                        }
                    }
                    e.Value = htCardTypeInfo[cardType];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
                {
                    string vehModel = (string)e.Value;
                    // A null or whitespace-only model shows "未知". This value is not cached,
                    // because there is no code to key it on.
                    if (vehModel == null || vehModel.Trim().Equals(""))
                    {
                        e.Value = "未知";
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        if (htVechiInfoModel[vehModel] == null)
                        {
                            htVechiInfoModel[vehModel] = constItemProvide.ReadOneInfo("VehicleModel", vehModel).ItemName;
                        }
                        e.Value = htVechiInfoModel[vehModel];
                        e.FormattingApplied = true;
                    }
                }
                else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
                {
                    string openRule = (string)e.Value;
                    if (openRule.Length < 1)
                    {
                        return;
                    }
                    if (htOpenRule[openRule] == null)
                    {
                        htOpenRule[openRule] = constItemProvide.ReadOneInfo("OpenRule", openRule).ItemName;
                    }
                    e.Value = htOpenRule[openRule];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))
                {
                    // BeginDate and EndDate are cast to DateTime and reformatted by
                    // DateFormat.getFormtDate. Nothing is cached, because the value itself is
                    // already the date.
                    e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("OptCode") || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
                {
                    string optcode = (string)e.Value;
                    if (optcode.Length < 1)
                    {
                        return;
                    }
                    if (htOptName[optcode] == null)
                    {
                        // The operator name is looked up and cached the same way as departments.
                        // An unknown code is cached as "".
                        opt = OptInfoService.ReadOneInfo(optcode);
                        if (opt != null)
                        {
                            htOptName[optcode] = opt.OptName;
                        }
                        else
                        {
                            htOptName[optcode] = "";
                        }
                    }
                    e.Value = htOptName[optcode];
                    e.FormattingApplied = true;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 翻页事件方法
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            // DataGridPageChange reloads the page from iQueryableInfo and replaces curPageInfos
            // through ref.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 当前行发生变化时的事件方法
        /// </summary>
        private void dataGridRowChange()
        {
            // The pager returns the bound item of the current row and sets curRowIndex through
            // ref.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Db_Models.Tcc_VehicleInfo;
        }


        #endregion

        #region 操作按钮监听方法...
        /// <summary>
        /// 点击操作按钮时的监听方法
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first; then the operation is dispatched. The insert, update,
            // save and import handlers are empty, so those operations do nothing here.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    insertDataInfo();
                    break;
                case EventOptType.Update:
                    updateDataInfo();
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case EventOptType.Save:
                    saveDataInfo();
                    break;
                case EventOptType.Cancel:
                    cancelDataInfo();
                    break;
                case EventOptType.Query:
                    queryDataInfo();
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
            }
        }

        #endregion

        #region 增删改查操作...
        /// <summary>
        /// 修改车辆信息
        /// </summary>
        private void updateDataInfo()
        {
        }

        /// <summary>
        /// 增加记录
        /// </summary>
        private void insertDataInfo()
        {
        }


        /// <summary>
        /// 删除记录
        /// </summary>
        private void deleteDataInfo()
        {
            // A local variable is used because a property cannot be passed by ref. The result is
            // copied back into curItemInfo afterwards.
            Db_Models.Tcc_VehicleInfo curItemInfo2 = null;
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref curItemInfo2);
            curItemInfo = curItemInfo2;
        }

        /// <summary>
        /// 查询车辆信息
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing and nulling the service makes dataProvide create a new one for this query.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            QueryFixVehicleCard();

        }

        /// <summary>
        /// 保存「增加，修改」的数据记录
        /// </summary>
        private void saveDataInfo()
        {
        }

        /// <summary>
        /// 取消「增加，修改」操作
        /// </summary>
        private void cancelDataInfo()
        {
            // The base helper may move curRowIndex. The bounds check stops indexing past the end
            // of the page, for example index 0 on an empty page.
            CancelDataInfo(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void refurbishDataInfo()
        {
            // Reloads the grid from the current query through the base helper.
            this.RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void importDataInfo()
        {
        }

        /// <summary>
        /// 导出数据到excel
        /// </summary>
        private void exportDataInfo()
        {
            // Nothing is exported until a query has set iQueryableInfo. The export is logged
            // before it runs.
            if (iQueryableInfo == null)
            {
                return;
            }
            Db_Services.Report_SysLogService.SaveSysOptLog("导出待恢复数据");
            dataGridPager1.ExportData(iQueryableInfo);

        }

        /// <summary>
        /// 刷新显示的数据
        /// </summary>
        private void updateGridViewRowData()
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        /// <summary>
        /// 验证用户输入
        /// </summary>
        private bool IsValidate(string text)
        {
            // The pattern accepts one or more underscores, ASCII letters, digits or CJK ideographs
            // in the range 一-龥. An empty string fails because of the +, so callers test for "" on
            // their own.
            Regex regex = new Regex("^[一-龥_a-zA-Z0-9]+$");
            Match match = regex.Match(text);
            return match.Success;
        }

        /// <summary>
        /// 查询已挂失车辆
        /// </summary>
        private void QueryFixVehicleCard()
        {
            // The plate and name filters must be empty or match IsValidate. If not, the box is
            // cleared and no query runs, so the grid keeps the previous results.
            if (!IsValidate(txtSearchCarnum.Text) && !txtSearchCarnum.Text.Equals(""))
            {
                txtSearchCarnum.Clear();
                return;
            }
            if (!IsValidate(txtUserName.Text) && !txtUserName.Text.Equals(""))
            {
                txtUserName.Clear();
                return;
            }



            // Vehicles are joined to users on UserID. Each text filter becomes a LIKE '%text%'
            // condition, so an empty box matches every non-null value. For example, plate "A12"
            // becomes v.VehicleNo like '%A12%'.
            StringBuilder sql = new StringBuilder();
            sql.Append("select v.* from Tcc_VehicleInfo v,Pub_UseBaseInfo u");
            sql.Append(" where v.UserID=u.UserID");
            // Single quotes are doubled before the text is embedded. The plate and name are
            // embedded as typed, after passing the IsValidate check above.
            sql.Append(" and v.UserNo like '%").Append(txtUserNo.Text.Trim().Replace("'", "''")).Append("%'");
            sql.Append(" and v.VehicleNo like '%").Append(txtSearchCarnum.Text).Append("%'");
            sql.Append(" and u.UserName like '%").Append(txtUserName.Text).Append("%'");
            if (this.dtpBegTime.Checked)
            {
                // Each date bound is added only when its picker's check box is ticked. The
                // DateFormat helpers' results are written into the SQL as quoted literals.
                sql.Append(" and v.PublishTime >= '").Append(Tcc_UserLibriary.CommFun.DateFormat.GetDayBeginDate(this.dtpBegTime.Value)).Append("'");
            }
            if (this.dtpMaxDate.Checked)
            {
                sql.Append(" and v.PublishTime <= '").Append(Tcc_UserLibriary.CommFun.DateFormat.GetDayEndDate(this.dtpMaxDate.Value)).Append("'");
            }
            // A null SelectedValue is treated as "", the same as the "所有车类" entry, so no card-type
            // condition is added.
            string cardTypeCode = cbxCardType.SelectedValue == null ? "" : cbxCardType.SelectedValue.ToString();
            if (!cardTypeCode.Equals(""))
            {
                sql.Append(" and v.CardTypeCode = '").Append(cardTypeCode.Replace("'", "''")).Append("'");
            }
            // A department condition is added only when a tree node is selected and its Name is
            // non-empty.
            if (cbxDept.SelectedNode != null && !cbxDept.SelectedNode.Name.Equals(string.Empty))
            {
                sql.Append(" and v.DeptCode='").Append(cbxDept.SelectedNode.Name.Replace("'", "''")).Append("'");
            }
            // Only rows with UseState '02' are listed. Newest publish time comes first.
            sql.Append(" and v.UseState = '02'");
            sql.Append("  order by v.PublishTime desc");
            // The SQL runs at once and the list is wrapped as a queryable. The assignment
            // re-initialises the pager through the iQueryableInfo setter.
            iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_VehicleInfo>(sql.ToString(), null).AsQueryable<Tcc_VehicleInfo>();
        }

        private void btnUnHanding_Click(object sender, EventArgs e)
        {
            // Only the checked rows of the pager are taken, not the current row.
            vehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Db_Models.Tcc_VehicleInfo>();
            int n = vehicleInfoList.Count();
            if (n <= 0)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "请选择要恢复的车辆");
                return;
            }
            if (!SysMessageBox.MessageBoxQuestion(this, String.Format("确定要恢复选择的车辆吗？")))
            {
                return;
            }
            // The fee is calculated only when exactly one vehicle is checked. With several
            // vehicles checked, all go straight to the batch without fees.
            if (vehicleInfoList.Count == 1)
            {
                //开始发行时间，结束发行时间
                DateTime BeginPublishTime = DateTime.Now;
                DateTime EndPublishTime = DateTime.Now;
                decimal money = 0;
                decimal moneySum = 0;
                Tcc_VehicleInfo vehicle = vehicleInfoList[0];

                Db_Models.Report_VehicleInInfo VinInfo = null;
                // BeginPublishTime receives the start time that CalcCarMoney used, and
                // EndPublishTime receives "now".
                money = CalcCarMoney(vehicle, out BeginPublishTime, out EndPublishTime, out VinInfo);
                moneySum = money;
                // A positive fee opens the payment dialog, and the method returns whatever the
                // result. The list is queried again only when the dialog ends with OK. A fee of 0
                // falls through to the batch path with one vehicle.
                if (moneySum > 0)
                {
                    Form_Tcc_VehicleInfo_UnHandingPay unHandingPayForm = new Form_Tcc_VehicleInfo_UnHandingPay();
                    unHandingPayForm.Init(VinInfo, vehicleInfoList[0], EndPublishTime, moneySum);

                    if (DialogResult.OK == unHandingPayForm.ShowDialog())
                    {
                        QueryFixVehicleCard();
                    }
                    return;
                }
            }

            // The progress bar runs from 0 to the number of vehicles. The dialog calls
            // unHandDelegate for the work and refreshDelegate afterwards; ShowDialog blocks until
            // it closes.
            this.progess = new Form_Progress();
            this.progess.progressBar.Maximum = vehicleInfoList.Count;
            this.progess.progressBar.Minimum = 0;
            this.progess.progressBar.Value = 0;
            //启动线程
            this.progess.doProgessEvent = new Progess(unHandDelegate);
            this.progess.doRefreshData = new RefreshData(refreshDelegate);
            this.progess.Title = "正在进行车辆恢复操作，请耐心等待...";
            this.progess.ShowDialog();
        }

        /// <summary>
        /// 挂失、解挂，进度条处理逻辑
        /// </summary>
        /// <returns></returns>
        private int unHandDelegate()
        {
            // Handles every checked vehicle in order. The loss report is saved only when the state
            // update succeeds. The in-memory state is set to "01" and the whitelist command is
            // created for each vehicle whatever the update returned.
            int i = 0;

            foreach (Tcc_VehicleInfo v in vehicleInfoList)
            {
                if (doUnHanding(v.VehicleID))
                {
                    saveLossOptReport(v);
                }

                v.UseState = "01";
                Tcc_CommandDataMng.CreateSaveWListCommandInfo(v, DeviceCmdLevel.Level_4, "解挂白名单", 0);
                // For example, after the second of five vehicles, the label reads "2/5" and
                // progress 2 is reported.
                progess.LabelStr = string.Format("{0}/{1}", ++i, vehicleInfoList.Count);
                progess.Worker.ReportProgress(i);
            }
            // One log entry is written for the whole batch, with the vehicle count. The final
            // label also uses the full count.
            Report_SysLogService.SaveSysOptLog(string.Format("进行恢复操作，共恢复车辆{0}辆", vehicleInfoList.Count()));
            progess.LabelStr = string.Format("成功恢复{0}条数据", vehicleInfoList.Count);

            progess.Worker.ReportProgress(i);
            // Returns -1 to the progress form once all vehicles are handled.
            return -1;
        }
        /// <summary>
        /// 刷新数据，进度条处理逻辑
        /// </summary>
        private void refreshDelegate()
        {
            // Reloads the grid after the batch, so restored vehicles, which are no longer '02',
            // drop out of the list.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 执行解挂，将挂失状态改为正常
        /// </summary>
        /// <param name="VehicleID"></param>
        /// <returns></returns>
        private bool doUnHanding(Guid VehicleID)
        {
            // UseState and VehicleID are passed as parameters through the {0} and {1}
            // placeholders. The bool returned by ExecuteSQL decides in unHandDelegate whether the
            // report is saved.
            return dataProvide.ExecuteSQL("update Tcc_VehicleInfo set UseState = {0} where VehicleID={1}", new object[] { "01", VehicleID });
        }
        /// <summary>
        /// 窗口关闭时触发的事件
        /// </summary>
        private void Form_Tcc_VehicleInfo_UnHanding_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 保存挂失解挂报表信息
        /// </summary>
        /// <param name="vehicle"></param>
        private void saveLossOptReport(Tcc_VehicleInfo vehicle)
        {
            // Writes a loss-operation report entry with operation code "03".
            Tcc_UserLibriary.CommFun.ReportDataMng.saveLossOptReport(vehicle, "03");
        }

        /// <summary>
        /// "全选" checks every row and "反选" inverts every row. Any other menu item clears every row.
        /// Only rows in the current DataGridView, which is the page shown, are affected.
        /// </summary>
        private void cmxSelect_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var dgv = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == this.tsmSelectAll)
            {
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dr.Cells[0];
                    chk.Value = true;
                }
            }
            else if (e.ClickedItem == this.tsmFx)
            {
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    //当单元格的值为空时，则反选为true
                    if (dr.Cells[0].EditedFormattedValue == null)
                    {
                        dr.Cells[0].Value = true;
                    }
                    else
                    {
                        if ((bool)dr.Cells[0].EditedFormattedValue)
                        {
                            dr.Cells[0].Value = false;
                        }
                        else
                        {
                            dr.Cells[0].Value = true;
                        }
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow dr in dgv.Rows)
                {
                    dr.Cells[0].Value = false;
                }

            }
        }

        /// <summary>
        /// Only digits and backspace (char 8) are accepted. Every other key is swallowed by setting
        /// Handled.
        /// </summary>
        private void txtUserNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                if (!(e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    e.Handled = true;
                }
            }

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            QueryFixVehicleCard();
        }


        private void txtSearchCarnum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                // The key is upper-cased first and then tested as a single character. For example,
                // 'a' becomes 'A' and is accepted, while '-' is rejected. Backspace bypasses both
                // steps.
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
                var regex = new Regex("^[一-龥0-9A-Z]$");
                if (!regex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 当前车辆的进场记录
        /// </summary>
        private Report_VehicleInInfo VehicleInInfo
        {
            get { return vehicleInInfo; }
            set { vehicleInInfo = value; }
        }


        /// <summary>
        /// 计算停车缴费金额
        /// </summary>
        /// <returns></returns>
        private decimal CalcCarMoney(Tcc_VehicleInfo vehicle, out DateTime inTime, out DateTime outTime, out Report_VehicleInInfo VinInfo)
        {
            //当前时间即为出场时间
            inTime = DateTime.Now;
            outTime = DateTime.Now;
            VinInfo = VehicleInInfo;
            if (vehicle.EndDate >= DateTime.Now && vehicle.UseState == "01")
            {
                return 0;
            }
            if (vehicle.CardTypeCode.Equals("3E") || vehicle.CardTypeCode.Equals("41"))
            {
                if (vehicle.UseState == "01")
                {
                    return 0;
                }
            }

            //计算费用
            decimal moneySum = 0;
            //车场编码
            string CardTypeCode = string.Empty;
            //出场时确定收费规则，出场编码
            string CardTypeCodeOut = DallaVia.DallaViaervices.GetMonthToTempCardTypeCode(vehicle.CardTypeCode, out CardTypeCode);
            List<Report_VehicleInInfo> vInInfoList = InService.ReadInfoListByVehicleNo(vehicle.VehicleNo);
            Tcc_ChannelInfoService channelinfoService = Db_Services.Data_Provide<Tcc_ChannelInfo>.GetService() as Db_Services.Tcc_ChannelInfoService;
            Tcc_AreaInfoService areainfoService = Db_Services.Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
            Tcc_ChannelInfo channel = null;
            //取进场信息
            foreach (Report_VehicleInInfo v in vInInfoList)
            {
                channel = channelinfoService.ReadOneInfo(v.InChannelID);
                VehicleInInfo = v;
                break;
            }
            VinInfo = VehicleInInfo;
            if (VehicleInInfo != null)
            {
                //判断车辆是否由集中收费出场
                Report_CenterChargeInfo chargeInfo = null;
                // IsCenterCharge tells whether the plate was charged centrally after entry, and if
                // so fills chargeInfo. The fee then starts from that charge time instead of the
                // entry time.
                bool flag = DallaVia.DallaViaervices.IsCenterCharge(VehicleInInfo.VehicleNo, VehicleInInfo.InTime, VehicleInInfo.AreaID, ref chargeInfo);
                if (flag)
                {
                    inTime = chargeInfo.ChargeTime;
                    outTime = DateTime.Now;
                    if (chargeInfo != null)
                    {
                        //计算时长(秒)
                        TimeSpan vTimeSpan = outTime - inTime;
                        // The duration is taken as an absolute number of seconds. For example,
                        // entry at 10:00 and now 12:30 gives 9000 s, which is at least 60, so the
                        // fee is charged from 10:00 to 12:30. With a central charge at 12:00, it
                        // runs from 12:00 to 12:30.
                        int totalSeconds = Math.Abs((int)vTimeSpan.TotalSeconds);
                        if (channel != null && totalSeconds >= 60)
                        {
                            // After a central charge the over-time rule from GetOverChargeID
                            // applies. The normal branch below uses GetChargeID instead.
                            Guid chargeOverTimeId = DallaVia.DallaViaervices.GetOverChargeID(CardTypeCodeOut, channel.AreaID);
                            if (chargeOverTimeId != Guid.Empty)
                            {
                                var chargeClass = new ChargeMoneyClass();
                                moneySum = chargeClass.GetCardMoneyByTime(DallaVia.Tcc_GeneralParams.MoneyDecimal, chargeOverTimeId, vehicle.VehicleNo, inTime, outTime);
                            }
                        }
                    }
                }
                else
                {
                    inTime = VehicleInInfo.InTime;
                    outTime = DateTime.Now;


                    //计算时长(秒)
                    TimeSpan vTimeSpan = outTime - inTime;
                    int totalSeconds = Math.Abs((int)vTimeSpan.TotalSeconds);
                    if (channel != null && totalSeconds >= 60)
                    {
                        Guid chargeOverTimeId = DallaVia.DallaViaervices.GetChargeID(CardTypeCodeOut, channel.AreaID);
                        if (chargeOverTimeId != Guid.Empty)
                        {
                            var chargeClass = new ChargeMoneyClass();
                            // The amount is worked out by the charge class for the interval and
                            // rounded using the configured MoneyDecimal setting.
                            moneySum = chargeClass.GetCardMoneyByTime(DallaVia.Tcc_GeneralParams.MoneyDecimal, chargeOverTimeId, vehicle.VehicleNo, inTime, outTime);
                        }
                    }
                }
            }
            return moneySum;
        }

    }
}
