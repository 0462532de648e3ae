/*
 * Lets an operator filter registered vehicles in a paged grid, tick some of them, and move their
 * validity end date forward by a fixed number of months or to a chosen date, while recording a
 * fee. Init fills the filter controls and calls initDataSource, whose query is handed to the pager
 * through the iQueryableInfo setter; selecting a row fills the read-only detail panel.
 * btnDeny_Click checks the fee and the ticked rows, and for a single vehicle it may first total
 * overdue parking charges with CalcCarMoney and pass them to a payment dialog. Otherwise it keeps
 * one row per owner and runs denyDelegate inside a progress dialog. denyDelegate updates each
 * owner's end date, rewrites in-lot records through changeVehicleCodeType, saves reports and
 * queues gate whitelist commands. The month field, vehicleInfoList and VehicleInInfo carry state
 * between these steps, so the click handler must run before the delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Linq.Expressions;
using System.Collections;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using ZendeVia;
using ZendeVia.Tcc;
using Db_Modelso.Lantalia;
using DallaVia;

using Net_Devices;
using System.Linq;
using ElneRix;
using Tcc_UserLibriary.RegexHelper;

namespace ZendeVia
{
    /// <summary>
    /// 车辆延期
    /// </summary>
    public class Form_Tcc_VehicleInfo_Deny : ZendeVia.FormBaseInfo
    {
        /// <summary>
        /// Index of the selected grid row, or -1 when no row is selected. The pager helpers receive
        /// it by ref and update it.
        /// </summary>
        private int curRowIndex = -1;

        /// <summary>
        /// Service instances are created lazily by the properties in the ServiceProvider region and
        /// reused for the life of the form. Only the data and in-lot services can be disposed by
        /// assigning null.
        /// </summary>
        private Db_Services.Tcc_VehicleInfoService _dataProvide = null;
        private Db_Services.Pub_ConstItemService _constItemProvide = null;
        private Db_Services.Pub_UseBaseInfoService _userBaseInfoProvide = null;
        private Db_Services.Pub_DeptInfoService _deptInfoProvide = null;
        private Db_Services.Report_AccChangeService accChangeService = null;
        private Db_Services.Report_VehicleInService vehicleInfoService = null;
        private Db_Services.Pub_OptInfoService optInfoService = null;

        // 查询状态变换名称
        private Hashtable htStatusInfo = new Hashtable();
        /// <summary>
        /// Per-code caches of display names used by dataGridCellFormatting, so each code is looked
        /// up only once. Nothing in this form clears them, so names read once stay in use until the
        /// form is closed.
        /// </summary>
        private Hashtable htDeptNameInfo = new Hashtable();
        private Hashtable htCardTypeInfo = new Hashtable();
        private Hashtable htVechiInfoModel = new Hashtable();
        private Hashtable htOpenRule = new Hashtable();
        private Hashtable htOptNameInfo = new Hashtable();
        /// <summary>
        /// The ticked rows, captured by btnDeny_Click and reduced to one row per UserID before
        /// denyDelegate loops over them on the progress worker.
        /// </summary>
        private List<Tcc_VehicleInfo> vehicleInfoList;
        private IQueryable<Pub_DeptInfo> iDeptQueryableInfo = null;

        /// <summary>
        /// Set after the first query, so the column definitions are passed to the pager only once.
        /// Later queries reset just the row count.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Db_Models.Tcc_VehicleInfo> _iQueryableInfo = null;
        /// <summary>
        /// The rows of the current grid page. DataGridPageChange fills it by ref, and the delete,
        /// cancel and row-update helpers index into it.
        /// </summary>
        private List<Db_Models.Tcc_VehicleInfo> curPageInfos = null;
        private Db_Models.Tcc_VehicleInfo _curItemInfo = null;
        /// <summary>
        /// Holds the operator most recently read while formatting the operator columns.
        /// </summary>
        private Db_Models.Pub_OptInfo opt;
        private List<Db_Models.Pub_ConstItemInfo> userTypeList = null;
        /// <summary>
        /// Number of months to extend. 0 means extend to the date in dtpDenyTime. The default of 1
        /// matches rdoOneMonth, which starts checked.
        /// </summary>
        private int month = 1;
        /// <summary>
        /// A new progress dialog is created for each extension run. denyDelegate writes its label
        /// and reports through its Worker.
        /// </summary>
        private ZendeVia.Tcc.Form_Progress progess;
        private Report_VehicleInService inInfoService;
        /// <summary>
        /// Set by CalcCarMoney to the first in-lot record found for a vehicle. btnDeny_Click reads
        /// it after each call to decide whether to add a payment line.
        /// </summary>
        private Report_VehicleInInfo vehicleInInfo = null;
        private Report_VehicleInOutInfo vehicleInOutInfo = null;

        /// <summary>
        /// Wires the pager's page, row and formatting events to the handlers below, and routes
        /// toolbar operations from the base form to EventOptTypeDelProc.
        /// </summary>
        public Form_Tcc_VehicleInfo_Deny()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            this.FormClosed += new FormClosedEventHandler(Form_Tcc_VehicleInfo_Deny_FormClosed);
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #region FormModuleBase

        /// <summary>
        /// Every show path runs Init first, which reloads the filters and runs the first query.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            Init();
            this.Show();
        }

        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }

        /// <summary>
        /// With isInit false the form is shown again without reloading, so the grid keeps its
        /// previous query and selection.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                Init();
            }
            this.Show();
        }


        /// <summary>
        /// Prepares the screen before it is shown. When a current user exists, that user's number
        /// and name prefill the filters and the issue-date lookback is ten years; otherwise it is
        /// one year. dtpFxTime starts unchecked, so this value is only applied once the operator
        /// ticks the picker.
        /// </summary>
        public override void Init()
        {
            base.Init();

            if (Form_Pub_UseBaseInfo.userInfo != null)
            {
                Pub_UseBaseInfo userInfo = Form_Pub_UseBaseInfo.userInfo;
                this.txtUserNo.Text = userInfo.UserNo;
                this.txtUserName.Text = userInfo.UserName;
                dtpFxTime.Value = System.DateTime.Now.AddYears(-10);
            }
            else
            {
                dtpFxTime.Value = System.DateTime.Now.AddYears(-1);
            }


            // Hides most of the base toolbar. The extension button and the search button drive
            // this screen instead.
            dataOptButton1.btQuery.Visible =  false ;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.panelOptAreal.Visible = true;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btInsert.Visible = false ;
            dataOptButton1.btSave.Visible = false ;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btCancel.Visible = false;
            dataOptButton1.panelOptAreal.Visible = true;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;

            setControlsLayout();

            // Disables the edit group's buttons as a block. The lines that follow then set, one by
            // one, the controls this screen needs.
            SetButtonEnable(this.groupBoxEdit.Controls, false);

            // Adds the checkbox column that cmxSelectAll_ItemClicked addresses as Cells[0] and
            // that GetCheckDataBoundItem reads to find the ticked rows.
            dataGridPager1.SelectColumn = true;

            txtSearchCarnum.ReadOnly = false;
            txtUserName.ReadOnly = false ;
            txtMoney.ReadOnly = false;
            cbxCardType.Enabled = true ;
            // The detail dates are display-only. dtpDenyTime is enabled by
            // radioButton6_CheckedChanged when the custom-date option is chosen.
            dptBegTime.Enabled = false   ;
            dtpEndTime.Enabled = false   ;
            dtpDenyTime .Enabled  = false ;
            button1.Enabled = true;

            // Fills the card type filter, the detail card type combo and the department tree, then
            // runs the first query with the defaults set above.
            Tcc_UserLibriary.ConstItemDataMng.InitFixUserComboBox(cbxCardType);
            ConstItemDataMng.InitComboBox(cbxCardType1, "FixUserType");
            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable();
            this.cbxDept.InitTree(iDeptQueryableInfo);
            initDataSource();
        }

        /// <summary>
        /// Docks the tree panel and splitter to the right and lets the edit panel fill the rest.
        /// </summary>
        private void setControlsLayout()
        {
            panelTree1.Dock = DockStyle.Right;
            splitter1.Dock = DockStyle.Right;
            panelDataEdit.Dock = DockStyle.Fill;
        }

        #endregion

        #region ServiceProvider

        /// <summary>
        /// Creates the vehicle service on first read. Assigning null disposes the current instance;
        /// assigning a non-null value replaces it without disposing the old one, so
        /// changeVehicleCodeType disposes explicitly first.
        /// </summary>
        private Db_Services.Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (this._dataProvide == null)
                {
                    this._dataProvide = Data_Provide<Db_Models.Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return this._dataProvide;
            }
            set
            {
                if (this._dataProvide != null && value == null)
                {
                    this._dataProvide.Dispose();
                }
                this._dataProvide = value;
            }
        }

        private Pub_DeptInfoService deptInfoProvide
        {
            get
            {
                if (this._deptInfoProvide == null)
                {
                    this._deptInfoProvide = Data_Provide<Db_Models.Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
                }
                return this._deptInfoProvide;
            }
        }

        private Pub_ConstItemService constItemProvide
        {
            get
            {
                if (this._constItemProvide == null)
                {
                    this._constItemProvide = Data_Provide<Db_Models.Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }
                return this._constItemProvide;
            }
        }

        private Pub_UseBaseInfoService userBaseInfoProvide
        {
            get
            {
                if (this._userBaseInfoProvide == null)
                {
                    this._userBaseInfoProvide = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                }
                return this._userBaseInfoProvide;
            }
        }

        /// <summary>
        /// Service used by saveAccChangeReport to insert account-change rows.
        /// </summary>
        private Report_AccChangeService AccChangeService
        {
            get
            {
                if (this.accChangeService == null)
                {
                    this.accChangeService = Db_Services.Data_Provide<Db_Models.Report_AccChangeInfo>.GetService() as Db_Services.Report_AccChangeService;
                }
                return this.accChangeService;
            }
        }

        /// <summary>
        /// In-lot record service used by CalcCarMoney. It is a separate instance from
        /// InInfoService, although both wrap the same record type.
        /// </summary>
        private Report_VehicleInService VehicleInfoService
        {
            get
            {
                if (this.vehicleInfoService == null)
                {
                    this.vehicleInfoService = Db_Services.Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }
                return this.vehicleInfoService;
            }
        }

        private Pub_OptInfoService OptInfoService
        {
            get
            {
                if (optInfoService == null)
                {
                    optInfoService = Db_Services.Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return optInfoService;
            }
            set { optInfoService = value; }
        }

        #endregion

        #region DataBase

        /// <summary>
        /// 字段构成
        /// <param name="VehicleID">车辆ID</param>
        ///  <param name="UserID">用户ID</param>
        ///  <param name="UserNo">用户编号</param>
        ///  <param name="UserName">用户姓名</param>
        ///  <param name="DeptCode">部门ID</param>
        ///  <param name="VehicleNo">车辆编号</param>
        ///  <param name="UseState">使用状态</param>
        ///  <param name="UseStateTime">状态时间</param>
        ///  <param name="CardTypeCode">车辆类型编码</param>
        ///  <param name="VehicleModel">车辆型号</param>
        ///  <param name="BeginDate">有效起日</param>
        ///  <param name="EndDate">有效止日</param>
        ///  <param name="VehicleColor">车辆颜色</param>
        ///  <param name="Photos">车辆图片</param>
        ///  <param name="Foregifts">押金</param>
        ///  <param name="AccountMoney">储值余额</param>
        ///  <param name="StationNo">车位编号</param>
        ///  <param name="OpenRule">开闸规则</param>
        ///  <param name="PublishTime">发行时间</param>
        ///  <param name="PublishOptCode">发行操作员</param>
        ///  <param name="Remark">备注</param>
        ///  <param name="ChangeTime">登记时间</param>
        ///  <param name="OptCode">登记操作员</param>
        /// </summary>
        /// 

        IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            // Assigning a query also copies it to the base IQueryableDataInfo and resets the pager
            // with its row count, so Count() runs once per assignment. Only the first assignment
            // also passes the column list.
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_VehicleInfo>();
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
        /// Column layout for the grid under the key "Tcc_VehicleInfo_yq". The boolean marks visible
        /// columns, and the number is the width. Hidden columns are still bound, so the formatting
        /// handler also sees values such as OpenRule.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            return new List<Pub_DataColumnInfo> {  
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "VehicleID", "车辆ID", false,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "UserID", "用户ID", false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "UserNo", "人员编号", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "UserName", "人员姓名", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "DeptCode", "部门名称", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "VehicleNo", "车牌号码", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "UseState", "使用状态", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "CardTypeCode", "车辆类型", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "VehicleModel", "车辆型号", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "BeginDate", "有效起日", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "EndDate", "有效止日", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "VehicleColor", "车辆颜色", false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "Photos", "车辆图片", false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "Foregifts", "押金", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "AccountMoney", "储值余额", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "StationNo", "车位编号", true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "OpenRule", "开闸规则", false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "PublishTime", "发行时间", true,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "Remark", "备注", false,200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "ChangeTime", "登记时间", false,120),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "OptCode", "登记操作员", false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq", "PublishOptCode", "发行操作员", false,80),
               
			};
        }

        /// <summary>
        /// Never returns null: with no selection it returns a new, empty vehicle, so callers can
        /// read EndDate without a null check.
        /// </summary>
        Tcc_VehicleInfo curItemInfo
        {
            get
            {
                if (this._curItemInfo == null)
                {
                    this._curItemInfo = new Tcc_VehicleInfo();
                }
                return this._curItemInfo;
            }
            set
            {
                this._curItemInfo = value;
            }
        }

        /// <summary>
        /// Card type names are loaded once from the "UserType" items and reused by the CardTypeCode
        /// branch of the formatting handler.
        /// </summary>
        List<Pub_ConstItemInfo> UserTypeList
        {
            get
            {
                if (userTypeList == null)
                {
                    userTypeList = Pub_ConstItemService.ReadInfoList("UserType", true);
                }
                return userTypeList;
            }
        }

        /// <summary>
        /// Replaces stored codes with display text as cells are painted. Each branch leaves an
        /// empty code unchanged, looks up an unseen code once, and serves later cells from the
        /// cache. For example, the first cell with dept code "001" reads the department, and an
        /// unknown code is cached as "" so it is not read again. Any exception is shown in a
        /// message box.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            try
            {
                if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
                {
                    string deptCode = (string)e.Value;
                    if (string.IsNullOrEmpty(deptCode))
                    {
                        return;
                    }
                    if (htDeptNameInfo[deptCode] == null)
                    {
                        Db_Models.Pub_DeptInfo deptInfo = deptInfoProvide.ReadOneInfo(deptCode);
                        if (deptInfo != null)
                        {
                            htDeptNameInfo[deptCode] = deptInfo.DeptName;
                        }
                        else
                        {
                            htDeptNameInfo[deptCode] = "";
                        }
                    }
                    e.Value = htDeptNameInfo[deptCode];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("UseState"))
                {
                    string useState = (string)e.Value;
                    if (useState.Length < 1)
                    {
                        return;
                    }
                    if (htStatusInfo[useState] == null)
                    {
                        var stateItem = constItemProvide.ReadOneInfo("VehicleState", useState);
                        htStatusInfo[useState] = stateItem != null ? stateItem.ItemName : "";
                    }
                    e.Value = htStatusInfo[useState];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
                {
                    string cardTypeCode = (string)e.Value;
                    if (cardTypeCode.Length < 1)
                    {
                        return;
                    }
                    if (htCardTypeInfo[cardTypeCode] == null)
                    {
                        htCardTypeInfo[cardTypeCode] = Pub_ConstItemService.GetItemName(UserTypeList, cardTypeCode);
                    }
                    e.Value = htCardTypeInfo[cardTypeCode];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
                {
                    string vehicleModelCode = (string)e.Value;
                    if (vehicleModelCode.Length < 1)
                    {
                        return;
                    }
                    else if (vehicleModelCode == null || vehicleModelCode.Trim().Equals(""))
                    {
                        htVechiInfoModel[vehicleModelCode] = "未知";
                        e.Value = htVechiInfoModel[vehicleModelCode];
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        if (htVechiInfoModel[vehicleModelCode] == null)
                        {
                            var modelItem = constItemProvide.ReadOneInfo("VehicleModel", vehicleModelCode);
                            htVechiInfoModel[vehicleModelCode] = modelItem != null ? modelItem.ItemName : "";
                        }
                        e.Value = htVechiInfoModel[vehicleModelCode];
                        e.FormattingApplied = true;
                    }
                }
                else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
                {
                    string openRuleCode = (string)e.Value;
                    if (openRuleCode.Length < 1)
                    {
                        return;
                    }
                    if (htOpenRule[openRuleCode] == null)
                    {
                        var ruleItem = constItemProvide.ReadOneInfo("OpenRule", openRuleCode);
                        htOpenRule[openRuleCode] = ruleItem != null ? ruleItem.ItemName : "";
                    }
                    e.Value = htOpenRule[openRuleCode];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("BeginDate")||columns[e.ColumnIndex].Name.Equals("EndDate"))
                {
                    // Both validity dates are shown through DateFormat.getFormtDate rather than
                    // the default DateTime text.
                    e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("OptCode") || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
                {

                    string opttemp = (string)e.Value;
                    if (opttemp.Length < 1)
                    {
                        return;
                    }
                    // A missing operator is cached as "" so the service is asked only once per
                    // code.
                    if (htOptNameInfo[opttemp] == null)
                    {
                        opt = OptInfoService.ReadOneInfo(opttemp);
                        if (opt != null)
                        {
                            htOptNameInfo[opttemp] = opt.OptName;
                        }
                        else
                        {
                            htOptNameInfo[opttemp] = "";
                        }
                    }
                    e.Value = htOptNameInfo[opttemp];
                    e.FormattingApplied = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the newly selected page of the current query into curPageInfos.
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            DataGridPageChange<Tcc_VehicleInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// Takes the bound item of the current row, updating curRowIndex, and copies its plate,
        /// dates and card type into the detail panel. The owner's name is read from the user
        /// service by UserID on every row change rather than taken from the grid.
        /// </summary>
        private void dataGridRowChange()
        {
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
            // No current row (-1): curItemInfo is a blank record with no dates or owner to show.
            if (curRowIndex < 0)
            {
                return;
            }

            txtCarnum.Text = curItemInfo.VehicleNo ;
            dptBegTime.Value = curItemInfo.BeginDate;
            dtpEndTime.Value = curItemInfo.EndDate;
            cbxCardType1.SelectedValue = curItemInfo.CardTypeCode;
            txtName.Text = userBaseInfoProvide.ReadOneInfo(curItemInfo.UserID).UserName;
        }

        #endregion

        #region dataChange

        #region Delegate

        /// <summary>
        /// The base handler runs first, then the operation is dispatched to the local method of the
        /// same kind.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            base.EventOptTypeDelProc(eventOptType);

            switch (eventOptType)
            {
                case EventOptType.Insert: this.insertDataInfo(); break;
                case EventOptType.Delete: this.deleteDataInfo(); break;

                case EventOptType.Query: this.queryDataInfo(); break;

                case EventOptType.Save: this.saveDataInfo(); break;

                case EventOptType.Cancel: this.cancelDataInfo(); break;

                case EventOptType.Refurbish: this.refurbishDataInfo(); break;

                case EventOptType.Import: this.importDataInfo(); break;

                case EventOptType.Export: this.exportDataInfo(); break;

                case EventOptType.Update: this.updateDataInfo(); break;

                case EventOptType.MngFormDataLeave: this.updateGridViewRowData(); break;

                default: break;
            }
        }

        #endregion

        #region dataChanged


        private void updateDataInfo()
        {

        }

        private void insertDataInfo()
        {

        }

        /// <summary>
        /// The base helper removes the current row through dataProvide and returns the item that
        /// becomes current, which is stored back as curItemInfo.
        /// </summary>
        private void deleteDataInfo()
        {
            Db_Models.Tcc_VehicleInfo cur = null;
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref cur);
            curItemInfo = cur;
        }

        /// <summary>
        /// Disposing and clearing the service makes the next dataProvide read create a new instance
        /// before the query is rebuilt.
        /// </summary>
        private void queryDataInfo()
        {
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }

            initDataSource();
        }

        private void saveDataInfo()
        {

        }

        /// <summary>
        /// The index check keeps the list access in range when the base helper leaves curRowIndex
        /// at or past the end of the page.
        /// </summary>
        private void cancelDataInfo()
        {
            CancelDataInfo(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        private void refurbishDataInfo()
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()
        {

        }

        /// <summary>
        /// Exports every row matched by the current query, not only the visible page. Nothing
        /// happens before the first query.
        /// </summary>
        private void exportDataInfo()
        {
            if (iQueryableInfo == null)
            {
                return;
            }
            dataGridPager1.ExportData<Tcc_VehicleInfo>(iQueryableInfo);

        }

        private void updateGridViewRowData()
        {
            UpdateGridViewRowData<Tcc_VehicleInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion
        #endregion

        #region function



        #endregion

        private void Form_Tcc_VehicleInfo_Deny_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        /// <summary>
        /// Validates the fee and selection, optionally diverts to overdue-charge collection, then
        /// starts the batch extension in a progress dialog.
        /// </summary>
        private void btnDeny_Click(object sender, EventArgs e)
        {

            // The fee must be one or more digits, so an empty box is rejected. With MaxLength 4
            // the largest fee is 9999. This catches pasted text that the key filter lets through.
            Regex reg1 = new Regex("^\\d+$");
            if (!reg1.IsMatch(txtMoney.Text))
            {
                SysMessageBox.ShowMessageBoxStop(this, "请输入正确的金额");
                return;
            }
            vehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();
            int totalCount = vehicleInfoList.Count();
            if (totalCount <= 0)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "请选择要延期的车辆");
                return;
            }

            DateTime newEndTime;
            // In custom-date mode the chosen date is taken to the end of its day and rejected if
            // it is more than ten years from now. Month mode caps the date later instead of
            // rejecting it.
            if (month == 0)
            {
                newEndTime = DateFormat.GetDayEndDate(dtpDenyTime.Text);
                var maxYear = System.DateTime.Now.AddYears(10);
                if (newEndTime > maxYear)
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "车辆使用有效止日不能超过10年");
                    return;
                }
            }
            // General parameters are reloaded before the overdue-charge switch is read, so a
            // changed setting applies on the next click.
            Tcc_GeneralParams.GetTccGeneralList();
            string isDelayCharge = Tcc_GeneralParams.GetTccGeneralParam("MoneyFixOverTime");

            //如果是月卡车 那么需要计算延期期间时间是否收取剩余时间的费用
            if (1 == totalCount && isDelayCharge.Equals("1"))
            {
                DateTime enterTime = System.DateTime.Now;
                DateTime outTime = System.DateTime.Now;
                List<Tcc_VehicleInfo> vehicleInfo = dataProvide.ReadInfoListByUserID(vehicleInfoList[0].UserID).ToList();
                Pub_UseBaseInfo userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfoList[0].UserID);
                List<Tcc_DenyPayInfo> payList = new List<Tcc_DenyPayInfo>();
                Tcc_DenyPayInfo payInfo = null;
                decimal overMoney = 0;
                decimal amount = 0;
                int num = 0;
                foreach (Tcc_VehicleInfo item in vehicleInfo)
                {
                    overMoney = CalcCarMoney(item, out enterTime, out outTime);
                    amount = amount + overMoney;
                    if (VehicleInInfo != null)
                    {
                        payInfo = new Tcc_DenyPayInfo(item,VehicleInInfo, overMoney, enterTime, outTime);
                        payList.Add(payInfo);
                        num = num + 1;
                    }
                    // Stops once the number of payment lines reaches the owner's VehicleCount. For
                    // example, with three vehicles that each have an in-lot record and
                    // VehicleCount 2, the third vehicle is not priced.
                    if (num >= userInfo.VehicleCount)
                    {
                        break;
                    }
                }
                // When anything is owed, the payment dialog receives the lines and the total, and
                // the grid is requeried only on OK. Either way this handler returns without
                // running the extension itself.
                if (amount > 0)
                {
                    Tcc.Form_Tcc_VehicleInfo_DenyPay pay = new Tcc.Form_Tcc_VehicleInfo_DenyPay();
                    pay.Init(payList, vehicleInfo, vehicleInfoList[0],outTime,amount);
                    if (DialogResult.OK == pay.ShowDialog())
                    {
                        this.initDataSource();
                    }
                    return;
                }
            }
            // denyMonthCard updates every vehicle of an owner at once, so only one row per UserID
            // is kept. Two ticked cars of the same owner give one progress step.
            vehicleInfoList = vehicleInfoList.DistinctBy<Tcc_VehicleInfo, Guid>(p => p.UserID).ToList();
            // The progress bar counts owners. The dialog's worker runs denyDelegate and then
            // refreshDelegate to reload the grid.
            progess = new Form_Progress();
            progess.progressBar.Maximum = vehicleInfoList.Count();
            progess.progressBar.Minimum = 0;
            progess.progressBar.Value = 0;
            progess.doProgessEvent = denyDelegate;
            progess.doRefreshData = refreshDelegate;
            progess.Title = "正在进行车辆延期操作，请耐心等待...";
            progess.ShowDialog();
        }

        /// <summary>
        /// In-lot record service used by changeVehicleCodeType. Assigning null disposes it, the
        /// same as dataProvide.
        /// </summary>
        private Report_VehicleInService InInfoService
        {
            get
            {
                if (this.inInfoService == null)
                {
                    this.inInfoService = Data_Provide<Db_Models.Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }
                return this.inInfoService;
            }
            set
            {
                if (this.inInfoService != null && value == null)
                {
                    this.inInfoService.Dispose();
                }
                this.inInfoService = value;
            }
        }

        /// <summary>
        /// After an owner's end date changes, copies the owner's details onto that owner's current
        /// in-lot records. The vehicle service is disposed and recreated first, so the owner's
        /// vehicles are read through a new instance after denyMonthCard's update.
        /// </summary>
        private void changeVehicleCodeType(Guid UserID)
        {
            if (dataProvide != null)
            {
                dataProvide.Dispose();
            }
            dataProvide = Data_Provide<Db_Models.Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
            List<Db_Models.Tcc_VehicleInfo> infos = dataProvide.ReadInfoListByUserID(UserID).ToList();
            if (infos == null || infos.Count() <= 0)
            {
                return;
            }
            // Only records in the areas returned by GetBigArealID are changed. Records in other
            // areas are written back unchanged by the batch update below.
            List<Guid> bigAreaIDList = Tcc_AreaInfoService.GetBigArealID();
            List<Db_Models.Report_VehicleInInfo> VInfos = null;
            foreach (Db_Models.Tcc_VehicleInfo vehicle in infos)
            {
                VInfos = InInfoService.ReadInfoListByVehicleNo(vehicle.VehicleNo);
                if (VInfos.Count() > 0)
                {
                    bool processPMByArea = Tcc_GeneralParams.ProessPMByArea;
                    Pub_UseBaseInfo userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicle.UserID);
                    foreach (Db_Models.Report_VehicleInInfo VInfo in VInfos)
                    {
                        if (bigAreaIDList.Contains(VInfo.AreaID))
                        {
                            // The record's card type is switched to the vehicle's own type only
                            // when the owner has fewer vehicles counted in that area than
                            // VehicleCount and the vehicle is valid right now. Owner number, name
                            // and department are copied in either case.
                            if (InInfoService.ReadVehiclerCount(VInfo.AreaID, userInfo.UserNo, processPMByArea) < userInfo.VehicleCount
                               && vehicle.BeginDate <= System.DateTime.Now && vehicle.EndDate >= System.DateTime.Now)
                            {
                                // The card type code is parsed as hexadecimal text, so "1A"
                                // becomes 26.
                                VInfo.CardTypeCode = Convert.ToByte(vehicle.CardTypeCode, 16);
                                VInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(vehicle.CardTypeCode);
                            }
                            VInfo.UserNo = userInfo.UserNo;
                            VInfo.UserName = userInfo.UserName;
                            if (userInfo.DeptCode != null )
                                VInfo.DeptName = Pub_DeptInfoService.ReadDeptName(userInfo.DeptCode);
                        }
                    }
                    InInfoService.OptBatchDataInfo(DataOptType.Update, VInfos.AsQueryable<Report_VehicleInInfo>());
                }
            }
        }

        /// <summary>
        /// Runs on the progress worker and extends each owner in vehicleInfoList. It returns -1
        /// after reporting the final step and writing one log line with the owner count.
        /// </summary>
        private int denyDelegate()
        {
            int step = 0;
            // This starting value is always replaced: by the picker date when month is 0, or per
            // vehicle inside the loop otherwise.
            DateTime newEndTime = curItemInfo.EndDate < System.DateTime.Now ? System.DateTime.Now : curItemInfo.EndDate;
            if (month == 0)
            {
                newEndTime = DateFormat.GetDayEndDate(dtpDenyTime.Text);
            }

            foreach (Tcc_VehicleInfo vehicle in vehicleInfoList)
            {
                // Month mode counts from today when the card has already expired, and from the
                // current end date otherwise, then moves to the end of that day. For example, an
                // end date of 31 January plus one month gives the end of 28 or 29 February,
                // because AddMonths clamps to the month's last day.
                if (month != 0)
                {
                    newEndTime = vehicle.EndDate < System.DateTime.Now ? System.DateTime.Now : vehicle.EndDate;
                    newEndTime = DateFormat.GetDayEndDate(newEndTime.AddMonths(month));
                    var maxEndTime = System.DateTime.Now.AddYears(10);
                    // The result is capped at exactly ten years from now, which is not moved to
                    // the end of the day.
                    if (newEndTime > maxEndTime)
                    {
                        newEndTime = maxEndTime;
                    }
                }


                // Reports, in-lot changes and whitelist commands are produced only when the
                // owner's end date update succeeds. A failed owner still advances the progress
                // count.
                if (this.denyMonthCard(newEndTime, vehicle.UserID))
                {
                    changeVehicleCodeType(vehicle.UserID);
                    // The same fee is recorded for every owner in the batch. An empty box counts
                    // as 0, although the click handler has already required digits.
                    decimal accLossMoney = txtMoney.Text.Trim().Equals("") ? 0 : decimal.Parse(txtMoney.Text.Trim());
                    vehicle.EndDate = newEndTime;
                    if (accLossMoney >= 0)
                    {
                        saveAccChangeReport(vehicle, accLossMoney);
                    }
                    // Also records the extension in the loss-operation report with code "04" and
                    // the same amount.
                    ReportDataMng.saveLossOptReport(vehicle, "04", accLossMoney);

                    Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicle, DeviceCmdLevel.Level_Max, "延期白名单", 0);
                    // Single quotes in the plate are doubled so the plate stays inside the quoted
                    // literal of the filter below.
                    string vehicleNo = (vehicle.VehicleNo ?? "").Replace("'", "''");
                    // The extended vehicle gets a whitelist command above. The owner's other
                    // vehicles get one here, because denyMonthCard changed their end dates too.
                    List<Tcc_VehicleInfo> otherVehicles = dataProvide.ReadInfoListBySQL(string.Format(" where VehicleNo !='{0}' and UserID ='{1}'", vehicleNo, vehicle.UserID));
                    if (otherVehicles.Count > 0)
                    {
                        foreach (Tcc_VehicleInfo otherVehicle in otherVehicles)
                        {
                            Tcc_CommandDataMng.CreateSaveWListCommandInfo(otherVehicle, DeviceCmdLevel.Level_Max, "延期白名单", 0);
                        }
                    }
                }

                // The label shows progress as step/total, for example "2/5", before the worker
                // reports the new value.
                progess.LabelStr = string.Format("{0}/{1}", ++step, vehicleInfoList.Count());
                progess.Worker.ReportProgress(step);
            }
            progess.LabelStr = string.Format("车辆延期成功");
            progess.Worker.ReportProgress(step);
            Db_Services.Report_SysLogService.SaveSysOptLog(string.Format("进行车辆延期操作，延期车辆数量：{0}", vehicleInfoList.Count));
            return -1;
        }

        /// <summary>
        /// Called by the progress dialog after the batch so the grid shows the new end dates.
        /// </summary>
        private void refreshDelegate()
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 延期月卡
        /// </summary>
        /// <param name="UserId">用户信息</param>
        private bool denyMonthCard(DateTime endDate, Guid UserId)
        {
            return dataProvide.ExecuteSQL("update Tcc_VehicleInfo set EndDate = {0} where UserID={1}", endDate, UserId);
        }

        /// <summary>
        /// Shared by all six radio buttons, so it runs for both the button being unchecked and the
        /// one being checked. It reads the current state rather than the sender, which keeps month
        /// consistent whichever event arrives last.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoOneMonth.Checked)
            {
                month = 1;
            }
            else if (rdoTwoMonth.Checked)
            {
                month = 2;
            }
            else if (rdoThreeMonth.Checked)
            {
                month = 3;
            }
            else if (rdoSixMonth.Checked)
            {
                month = 6;
            }
            else if (rdoOneYear.Checked)
            {
                month = 12;
            }
            else
            {
                month = 0;
                dtpDenyTime.Enabled = true;
            }

        }


        /// <summary>
        /// Builds the vehicle query from the filter controls and assigns it to iQueryableInfo,
        /// which refreshes the pager. A plate or name containing characters rejected by IsValidate
        /// is cleared and no query runs, so the grid keeps its previous rows.
        /// </summary>
        private void initDataSource()
        {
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

            // Unchecked date pickers leave the range open at DateTime.MinValue and MaxValue.
            // Checked ones are widened to the start and end of their days.
            DateTime begTime = DateTime.MinValue;
            DateTime endTime = DateTime.MaxValue;
            string deptCode = string.Empty;

            if (dtpFxTime.Checked)
            {
                begTime = DateFormat.GetDayBeginDate(dtpFxTime.Value);
            }
            if (dtpFxMaxDate.Checked)
            {
                endTime = DateFormat.GetDayEndDate(dtpFxMaxDate.Value);
            }
       
            // The department tree stores the department code in the node's Name. With no node
            // selected the filter stays empty.
            if (cbxDept.SelectedNode != null)
            {
                deptCode = cbxDept.SelectedNode.Name;
            }

            iQueryableInfo = dataProvide.ReadDenyVehicleInfo(txtSearchCarnum.Text, txtUserName.Text,
                begTime, endTime,
                cbxCardType.SelectedValue == null ? "" : cbxCardType.SelectedValue.ToString(), 
                txtUserNo.Text.Trim(), deptCode);
        }
        /// <summary>
        /// 判断指定字符串是否只包含汉字,字母和数字
        /// </summary>
        /// <param name="text">指定的字符串</param>
        /// <returns>指定字符串是否只包含汉字,字母和数字</returns>
        private  bool IsValidate(string text)
        {
            // Requires at least one character from the CJK unified ideograph range, ASCII letters,
            // digits or underscore, so an empty string fails. Callers test for "" separately.
            return System.Text.RegularExpressions.Regex.Match(text, "^[\u4e00-\u9fa5_a-zA-Z0-9]+$").Success;
        }

        /// <summary>
        /// Builds an account-change row with code "02" for the vehicle and fee and inserts it
        /// through AccChangeService.
        /// </summary>
        private void saveAccChangeReport(Tcc_VehicleInfo vehicle, decimal chargeMoney)
        {
            Report_AccChangeInfo accInfo = ReportDataMng.GetAccChangeReport(vehicle, chargeMoney, "02");
            AccChangeService.OptOneDataInfo(DataOptType.Insert, accInfo);
        }

        /// <summary>
        /// Lets through backspace (8) and the digits '0' to '9' and swallows every other typed key.
        /// The designer also attaches it to txtUserNo. Pasted text is not filtered here.
        /// </summary>
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                if (e.KeyChar >= 0x30 && e.KeyChar <= 0x39)
                {
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Handles the grid's context menu: select all, invert, and, for any other item, which here
        /// means tsmUnCheck, clear all.
        /// </summary>
        private void cmxSelectAll_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DataGridView dgv = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmSelectAll)
            {
                DataGridViewCheckBoxCell cell;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    cell = (DataGridViewCheckBoxCell)row.Cells[0];
                    cell.Value = true;
                }

            }
            else if (e.ClickedItem == tsmFx)
            {
                // Inverting reads EditedFormattedValue so a tick the user has not yet committed
                // counts. A null value is treated as unticked and becomes ticked.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.Cells[0].EditedFormattedValue == null)
                    {
                        row.Cells[0].Value = true;
                    }
                    else if ((bool)row.Cells[0].EditedFormattedValue)
                    {
                        row.Cells[0].Value = false;
                    }
                    else
                    {
                        row.Cells[0].Value = true;
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    row.Cells[0].Value = false;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            initDataSource();
        }

        /// <summary>
        /// Written by CalcCarMoney and read by btnDeny_Click when building payment lines.
        /// </summary>
        private Report_VehicleInInfo VehicleInInfo
        {
            get { return vehicleInInfo; }
            set { vehicleInInfo = value; }
        }
        private Report_VehicleInOutInfo VehicleInOutInfo
        {
            get { return vehicleInOutInfo; }
            set { vehicleInOutInfo = value; }
        }

        /// <summary>
        /// Returns the overdue parking charge for one vehicle and gives the charged period through
        /// inTime and outTime. Both default to now, so a vehicle that is still valid or not in the
        /// lot yields 0 with an empty period.
        /// </summary>
        private decimal CalcCarMoney(Tcc_VehicleInfo vehicle,out DateTime inTime,out DateTime outTime)
        {
            inTime = DateTime.Now ;
            outTime = DateTime.Now;
            VehicleInInfo = null;

            // A card that has not yet expired owes nothing.
            if (vehicle.EndDate.CompareTo(DateTime.Now) >= 0)
            {
                return 0;
            }

            // These two card type codes are never charged here.
            if (vehicle.CardTypeCode.Equals("3E") || vehicle.CardTypeCode.Equals("41"))
            {
                return 0;
            }

            decimal money = 0;
            string isMonth = string.Empty;
            // Finds the temporary card type used to price the vehicle's overdue time. The isMonth
            // output is not used further here.
            string FixTempCardTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(vehicle.CardTypeCode, out isMonth);
            List<Report_VehicleInInfo> vInInfo = VehicleInfoService.ReadInfoListByVehicleNo(vehicle.VehicleNo);
            Tcc_ChannelInfoService cService = Data_Provide<Db_Models.Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
            Tcc_AreaInfoService aService = Data_Provide<Db_Models.Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
            Tcc_ChannelInfo channel = null;
            // Only the first in-lot record for the plate is used. Its entry channel supplies the
            // area for the tariff lookup below.
            foreach (Report_VehicleInInfo vin in vInInfo)
            {
                //判定出场通道类型
                channel = cService.ReadOneInfo(vin.InChannelID);
                VehicleInInfo = vin;
                break;
            }
            if (cService != null)
                cService.Dispose();
            if (aService != null)
                aService.Dispose();
            if (VehicleInInfo != null)
            {
                Report_CenterChargeInfo cenChargeInfo = null;
                bool isCenterCharge = DallaVia.DallaViaervices.IsCenterCharge(VehicleInInfo.VehicleNo, VehicleInInfo.InTime, VehicleInInfo.AreaID, ref cenChargeInfo);

                // When a centre charge already covers this stay, only the time since that payment
                // is charged, and only once it exceeds the allowed minutes.
                if (isCenterCharge)
                {
                    inTime = cenChargeInfo.ChargeTime;
                    outTime = System.DateTime.Now;
                    if (cenChargeInfo != null)
                    {
                        int overTime = DallaVia.DallaViaervices.GetCenterOverTime();
                        TimeSpan span = outTime - inTime;
                        if (span.TotalSeconds > overTime * 60)
                        {
                            double doubleMinuteNum = span.TotalSeconds;
                            int minuteNum = 0;
                            // Seconds are rounded up to whole minutes and then to whole hours. For
                            // example, 7500 s gives 125 min and 3 hours, and 7530 s gives 126 min
                            // and also 3 hours, each multiplied by GetOverTimeMoney.
                            minuteNum = (int)((doubleMinuteNum % 60) == 0 ? doubleMinuteNum / 60 : doubleMinuteNum / 60 + 1);
                            int hourNum = minuteNum / 60;
                            int leve = minuteNum % 60;
                            if (leve > 0)
                                hourNum++;
                            money = hourNum * DallaVia.DallaViaervices.GetOverTimeMoney();
                        }
                        else
                            money = 0;
                    }
                }
                else
                {
                    // Without a centre charge, the period starts at the later of the card's end
                    // date and the entry time. A car that entered on 1 March on a card that
                    // expired on 5 March is charged from 5 March.
                    inTime= VehicleInInfo.InTime;
                    outTime = System.DateTime.Now;
                    //判断入场时间是否在延期时间之前
                    //小于开卡日期使用开卡日期，大于开卡日期使用入场时间
                    if (vehicle.EndDate > VehicleInInfo.InTime)
                    {
                        inTime = vehicle.EndDate;
                    }
                    else
                    {
                        inTime= VehicleInInfo.InTime;
                    }

                    TimeSpan span = outTime - inTime;
                    int second = Math.Abs((int)(span.TotalSeconds));
                    // Periods under a minute, or a record whose channel was not found, cost
                    // nothing. So does an area with no tariff for the temporary card type.
                    if (channel != null && second >= 60)
                    {
                        Guid chargeID = DallaViaervices.GetChargeID(FixTempCardTypeCode, channel.AreaID);
                        if (chargeID != Guid.Empty)
                        {
                            ChargeMoneyClass clsMon = new ChargeMoneyClass();
                            // Pricing is handed to the tariff engine with the configured number of
                            // decimal places, the tariff ID, the plate and the period.
                            money = clsMon.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, chargeID, vehicle.VehicleNo, inTime, outTime);
                        }
                    }
                }
            }
            return money;
        }

        /// <summary>
        /// 检查车牌输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchCarnum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Converts typed letters to upper case and keeps only CJK ideographs, digits and
            // upper-case letters. Backspace is always allowed.
            if (e.KeyChar != 8)
            {

                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());


                Regex reg1 = new Regex("^[\u4e00-\u9fa50-9A-Z]$");
                if (!reg1.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        #region Designer

        /// <summary>
        /// Container for the text boxes and context menu. Dispose releases it together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSearchCarnum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DateTimePicker dtpDenyTime;
        private System.Windows.Forms.RadioButton rdoOther;
        private System.Windows.Forms.RadioButton rdoOneYear;
        private System.Windows.Forms.RadioButton rdoSixMonth;
        private System.Windows.Forms.RadioButton rdoThreeMonth;
        private System.Windows.Forms.RadioButton rdoTwoMonth;
        private System.Windows.Forms.RadioButton rdoOneMonth;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpFxTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dptBegTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cbxCardType1;
        private System.Windows.Forms.DateTimePicker dtpFxMaxDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip cmxSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;
        private System.Windows.Forms.Label label9;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;
        private System.Windows.Forms.Button btnSearch;
        private Tcc_UserLibriary.DeptConmboBoxTree cbxDept;
        private System.Windows.Forms.Label label11;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter group, the extension group and the select menu. It wires the search
        /// button, the extension button to btnDeny_Click, all period radios to one handler, and the
        /// digit filter to both txtMoney and txtUserNo. The issue-date pickers start unchecked,
        /// rdoOneMonth starts checked, and the fee starts at "0" with a four-digit limit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_VehicleInfo_Deny));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxDept = new Tcc_UserLibriary.DeptConmboBoxTree();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFxMaxDate = new System.Windows.Forms.DateTimePicker();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpFxTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.rdoOneMonth = new System.Windows.Forms.RadioButton();
            this.dtpDenyTime = new System.Windows.Forms.DateTimePicker();
            this.rdoTwoMonth = new System.Windows.Forms.RadioButton();
            this.rdoOther = new System.Windows.Forms.RadioButton();
            this.rdoThreeMonth = new System.Windows.Forms.RadioButton();
            this.rdoOneYear = new System.Windows.Forms.RadioButton();
            this.rdoSixMonth = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbxCardType1 = new System.Windows.Forms.ComboBox();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dptBegTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.cmxSelectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.cmxSelectAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1272, 586);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1272, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(43, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(1229, 547);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.button1);
            this.groupBoxEdit.Controls.Add(this.groupBox3);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Size = new System.Drawing.Size(1229, 324);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(41, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 547);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(41, 547);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 324);
            this.panelDataGrid.Size = new System.Drawing.Size(1229, 223);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.ContextMenuStrip = this.cmxSelectAll;
            this.dataGridPager1.Size = new System.Drawing.Size(1229, 223);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "车牌号码";
            // 
            // txtSearchCarnum
            // 
            this.txtSearchCarnum.EmptyMessage = null;
            this.txtSearchCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSearchCarnum.ErrorIcon")));
            this.txtSearchCarnum.ErrorMessage = null;
            this.txtSearchCarnum.Location = new System.Drawing.Point(115, 13);
            this.txtSearchCarnum.MaxLength = 8;
            this.txtSearchCarnum.Name = "txtSearchCarnum";
            this.txtSearchCarnum.RegexExpression = null;
            this.txtSearchCarnum.Size = new System.Drawing.Size(122, 21);
            this.txtSearchCarnum.TabIndex = 1;
            this.txtSearchCarnum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchCarnum_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxDept);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtUserNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpFxMaxDate);
            this.groupBox1.Controls.Add(this.cbxCardType);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.dtpFxTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSearchCarnum);
            this.groupBox1.Location = new System.Drawing.Point(3, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(673, 144);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆筛选";
            // 
            // cbxDept
            // 
            this.cbxDept.AbsoluteChildrenSelectableOnly = false;
            this.cbxDept.Imagelist = null;
            this.cbxDept.Location = new System.Drawing.Point(115, 115);
            this.cbxDept.Name = "cbxDept";
            this.cbxDept.SelectedNode = null;
            this.cbxDept.Size = new System.Drawing.Size(167, 21);
            this.cbxDept.TabIndex = 43;
            this.cbxDept.TreeNodeChangeDel = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(45, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 42;
            this.label11.Text = "所属部门";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Location = new System.Drawing.Point(425, 108);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 20;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(45, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "人员编号";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(115, 46);
            this.txtUserNo.MaxLength = 20;
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(122, 21);
            this.txtUserNo.TabIndex = 27;
            this.txtUserNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "至";
            // 
            // dtpFxMaxDate
            // 
            this.dtpFxMaxDate.Checked = false;
            this.dtpFxMaxDate.Location = new System.Drawing.Point(326, 79);
            this.dtpFxMaxDate.Name = "dtpFxMaxDate";
            this.dtpFxMaxDate.ShowCheckBox = true;
            this.dtpFxMaxDate.Size = new System.Drawing.Size(172, 21);
            this.dtpFxMaxDate.TabIndex = 24;
            // 
            // cbxCardType
            // 
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(377, 14);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(121, 20);
            this.cbxCardType.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(307, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "车场车类";
            // 
            // dtpFxTime
            // 
            this.dtpFxTime.Checked = false;
            this.dtpFxTime.Location = new System.Drawing.Point(115, 81);
            this.dtpFxTime.Name = "dtpFxTime";
            this.dtpFxTime.ShowCheckBox = true;
            this.dtpFxTime.Size = new System.Drawing.Size(167, 21);
            this.dtpFxTime.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(307, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "人员姓名";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(45, 84);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "发行日期";
            // 
            // txtUserName
            // 
            this.txtUserName.EmptyMessage = null;
            this.txtUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserName.ErrorIcon")));
            this.txtUserName.ErrorMessage = null;
            this.txtUserName.Location = new System.Drawing.Point(377, 46);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(122, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Location = new System.Drawing.Point(3, 167);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(673, 150);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "车辆延期";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.rdoOneMonth);
            this.panel2.Controls.Add(this.dtpDenyTime);
            this.panel2.Controls.Add(this.rdoTwoMonth);
            this.panel2.Controls.Add(this.rdoOther);
            this.panel2.Controls.Add(this.rdoThreeMonth);
            this.panel2.Controls.Add(this.rdoOneYear);
            this.panel2.Controls.Add(this.rdoSixMonth);
            this.panel2.Location = new System.Drawing.Point(10, 109);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(644, 31);
            this.panel2.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "延期时长";
            // 
            // rdoOneMonth
            // 
            this.rdoOneMonth.AutoSize = true;
            this.rdoOneMonth.Checked = true;
            this.rdoOneMonth.Location = new System.Drawing.Point(102, 7);
            this.rdoOneMonth.Name = "rdoOneMonth";
            this.rdoOneMonth.Size = new System.Drawing.Size(53, 16);
            this.rdoOneMonth.TabIndex = 11;
            this.rdoOneMonth.TabStop = true;
            this.rdoOneMonth.Text = "1个月";
            this.rdoOneMonth.UseVisualStyleBackColor = true;
            this.rdoOneMonth.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // dtpDenyTime
            // 
            this.dtpDenyTime.Location = new System.Drawing.Point(521, 4);
            this.dtpDenyTime.Name = "dtpDenyTime";
            this.dtpDenyTime.Size = new System.Drawing.Size(121, 21);
            this.dtpDenyTime.TabIndex = 17;
            // 
            // rdoTwoMonth
            // 
            this.rdoTwoMonth.AutoSize = true;
            this.rdoTwoMonth.Location = new System.Drawing.Point(167, 7);
            this.rdoTwoMonth.Name = "rdoTwoMonth";
            this.rdoTwoMonth.Size = new System.Drawing.Size(53, 16);
            this.rdoTwoMonth.TabIndex = 12;
            this.rdoTwoMonth.Text = "2个月";
            this.rdoTwoMonth.UseVisualStyleBackColor = true;
            this.rdoTwoMonth.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // rdoOther
            // 
            this.rdoOther.AutoSize = true;
            this.rdoOther.Location = new System.Drawing.Point(414, 6);
            this.rdoOther.Name = "rdoOther";
            this.rdoOther.Size = new System.Drawing.Size(107, 16);
            this.rdoOther.TabIndex = 16;
            this.rdoOther.Text = "延期至指定时间";
            this.rdoOther.UseVisualStyleBackColor = true;
            this.rdoOther.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // rdoThreeMonth
            // 
            this.rdoThreeMonth.AutoSize = true;
            this.rdoThreeMonth.Location = new System.Drawing.Point(235, 7);
            this.rdoThreeMonth.Name = "rdoThreeMonth";
            this.rdoThreeMonth.Size = new System.Drawing.Size(53, 16);
            this.rdoThreeMonth.TabIndex = 13;
            this.rdoThreeMonth.Text = "3个月";
            this.rdoThreeMonth.UseVisualStyleBackColor = true;
            this.rdoThreeMonth.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // rdoOneYear
            // 
            this.rdoOneYear.AutoSize = true;
            this.rdoOneYear.Location = new System.Drawing.Point(363, 7);
            this.rdoOneYear.Name = "rdoOneYear";
            this.rdoOneYear.Size = new System.Drawing.Size(41, 16);
            this.rdoOneYear.TabIndex = 15;
            this.rdoOneYear.Text = "1年";
            this.rdoOneYear.UseVisualStyleBackColor = true;
            this.rdoOneYear.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // rdoSixMonth
            // 
            this.rdoSixMonth.AutoSize = true;
            this.rdoSixMonth.Location = new System.Drawing.Point(300, 7);
            this.rdoSixMonth.Name = "rdoSixMonth";
            this.rdoSixMonth.Size = new System.Drawing.Size(53, 16);
            this.rdoSixMonth.TabIndex = 14;
            this.rdoSixMonth.Text = "6个月";
            this.rdoSixMonth.UseVisualStyleBackColor = true;
            this.rdoSixMonth.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbxCardType1);
            this.panel3.Controls.Add(this.dtpEndTime);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.dptBegTime);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtCarnum);
            this.panel3.Controls.Add(this.txtName);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtMoney);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Location = new System.Drawing.Point(10, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(643, 97);
            this.panel3.TabIndex = 5;
            // 
            // cbxCardType1
            // 
            this.cbxCardType1.FormattingEnabled = true;
            this.cbxCardType1.Location = new System.Drawing.Point(367, 37);
            this.cbxCardType1.Name = "cbxCardType1";
            this.cbxCardType1.Size = new System.Drawing.Size(121, 20);
            this.cbxCardType1.TabIndex = 24;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Location = new System.Drawing.Point(369, 68);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(121, 21);
            this.dtpEndTime.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(298, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "有效止日";
            // 
            // dptBegTime
            // 
            this.dptBegTime.Location = new System.Drawing.Point(104, 68);
            this.dptBegTime.Name = "dptBegTime";
            this.dptBegTime.Size = new System.Drawing.Size(121, 21);
            this.dptBegTime.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "车牌号码";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "有效起日";
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(103, 11);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(122, 21);
            this.txtCarnum.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.EmptyMessage = null;
            this.txtName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtName.ErrorIcon")));
            this.txtName.ErrorMessage = null;
            this.txtName.Location = new System.Drawing.Point(103, 38);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.RegexExpression = null;
            this.txtName.Size = new System.Drawing.Size(122, 21);
            this.txtName.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "人员姓名";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(297, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "车辆类型";
            // 
            // txtMoney
            // 
            this.txtMoney.EmptyMessage = null;
            this.txtMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtMoney.ErrorIcon")));
            this.txtMoney.ErrorMessage = "请输入正确的收费金额";
            this.txtMoney.IsValidate = true;
            this.txtMoney.Location = new System.Drawing.Point(367, 10);
            this.txtMoney.MaxLength = 4;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.RegexExpression = "^\\d+$";
            this.txtMoney.Size = new System.Drawing.Size(122, 21);
            this.txtMoney.TabIndex = 9;
            this.txtMoney.Text = "0";
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(297, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "收费金额";
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.Location = new System.Drawing.Point(682, 277);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.TabIndex = 19;
            this.button1.Text = "延期";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // cmxSelectAll
            // 
            this.cmxSelectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectAll,
            this.tsmUnCheck,
            this.tsmFx});
            this.cmxSelectAll.Name = "cmxSelectAll";
            this.cmxSelectAll.Size = new System.Drawing.Size(113, 70);
            this.cmxSelectAll.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmxSelectAll_ItemClicked);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsmSelectAll.Text = "全选";
            // 
            // tsmUnCheck
            // 
            this.tsmUnCheck.Name = "tsmUnCheck";
            this.tsmUnCheck.Size = new System.Drawing.Size(112, 22);
            this.tsmUnCheck.Text = "全不选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // Form_Tcc_VehicleInfo_Deny
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 586);
            this.Name = "Form_Tcc_VehicleInfo_Deny";
            this.Text = "车辆延期";
            this.Controls.SetChildIndex(this.panelDataMng, 0);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.cmxSelectAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
