/*
 * Lists vehicles whose UseState is '01', narrowed by plate, owner name and number, publish-time
 * range, card type and department, and suspends the rows the user checks. QueryFixVehicleCard
 * builds a parameterized SQL string and assigns the result to iQueryableInfo, whose setter resets
 * the pager. The pager then calls back for page changes, row focus and cell formatting, where
 * stored codes become display names through per-code hashtable caches. btnHanding_Click stores the
 * checked rows in vehicleInfoList and opens a progress dialog given doMyHanding and RefreshData,
 * so that list and the progess field are state shared between the click and the batch work. Each
 * suspended vehicle gets a state update, a movement-report entry and a whitelist command, and one
 * system log line covers the whole batch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary.CommFun;
using ZendeVia.Tcc;
using DallaVia;
using System.Text.RegularExpressions;

namespace ZendeVia
{
    /// <summary>
    /// 模块名：车辆报停
    /// </summary>
    /// 
    public partial class Form_Tcc_VehicleInfo_Handing : FormBaseInfo
    {
        #region 自定义数据
        private Db_Services.Tcc_VehicleInfoService _dataProvide = null;                            //车辆管理
        private Db_Services.Pub_ConstItemService _constItemProvide = null;                          //常数管理
        private Db_Services.Pub_DeptInfoService _dataDeptProvide = null;                            //部门信息   
        private Db_Services.Pub_UseBaseInfoService _userBaseInfoProvide = null;                     //人员基本信息
        private Db_Services.Report_LossOptLogInfoService _lossOptLogInfoService = null;             //车辆异动报表
        private Db_Services.Pub_OptInfoService optInfoService = null;
       
        /// <summary>
        /// Index of the focused row within curPageInfos; -1 until a row is focused, and the base
        /// helpers hand back new values through out parameters.
        /// </summary>
        private int curRowIndex = -1;                                                               //列表当前行
        /// <summary>
        /// Holds the checked rows from the suspend click until doMyHanding walks them; the progress
        /// dialog calls that method without arguments, so the list has to live in a field.
        /// </summary>
        private List<Tcc_VehicleInfo> vehicleInfoList = null;

        /// <summary>
        /// Display-name caches for the grid, keyed by the raw code held in a cell, so each code
        /// costs one service lookup however often the grid repaints.
        /// </summary>
        private Hashtable htStatusInfo = new Hashtable();
        private Hashtable htDeptNameInfo = new Hashtable();
        private Hashtable htCardTypeInfo = new Hashtable();
        private Hashtable htVechiInfoModel = new Hashtable();
        private Hashtable htOpenRule = new Hashtable();
        private Hashtable htOptNameInfo = new Hashtable();

        /// <summary>
        /// Department set loaded in Init and handed to the department tree box.
        /// </summary>
        private IQueryable<Pub_DeptInfo> iDeptQueryableInfo = null;
        /// <summary>
        /// False until the first result reaches the pager; the column caption list is only passed
        /// on that first pager Init call.
        /// </summary>
        private bool isInitChsColumn = false;

        private IQueryable<Tcc_VehicleInfo> _iQueryableInfo = null;                                 //车辆信息
        private List<Tcc_VehicleInfo> curPageInfos = null;                                          //当前页数据
        private Tcc_VehicleInfo _curItemInfo = null;                                                //当前车辆信息
        /// <summary>
        /// Operator record from the most recent lookup made while formatting the operator columns.
        /// </summary>
        private Pub_OptInfo opt = null;                                                             //操作员信息
        /// <summary>
        /// Progress dialog of the running suspend batch; doMyHanding reports through it, so it must
        /// exist before the dialog starts that work.
        /// </summary>
        private Form_Progress progess = null;                                                       //进度条
        #endregion 

        #region 构造函数
        public Form_Tcc_VehicleInfo_Handing()
        {
            InitializeComponent();
            // The pager callbacks are attached before any query runs, because setting
            // iQueryableInfo makes the pager load and format its first page straight away.
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            this.FormClosed += new FormClosedEventHandler(Form_Tcc_VehicleInfo_Handing_FormClosed);
            // Routes the base form's toolbar actions into EventOptTypeDelProc below.
            EventOptTypeDel = new Tcc_UserLibriary.EventOptTypeDelegate(EventOptTypeDelProc);
        }
        #endregion 

        #region 公共方法
        /// <summary>
        /// 加载本窗体
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowForm(IWin32Window owner)
        {
            // Init loads the filter lists and runs the first query before the window appears, so
            // it opens already filled.
            Init();

            this.Show();
        }

        /// <summary>
        /// 加载本窗体
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();

            this.ShowDialog();
        }

        /// <summary>
        /// 加载本窗体
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isInit">true：重新刷新数据  false：不刷新数据</param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // With isInit false the window shows the rows and filters left from its last use, and
            // no query is run.
            if (isInit)
            {
                Init();
            }
            this.Show();
        }
        #endregion 

        #region 公共方法
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public override void Init()
        {
            base.Init();
            // When Form_Pub_UseBaseInfo holds a user record, the filters are prefilled with that
            // user's number and name and the start date goes ten years back; otherwise the start
            // date goes one year back. The date only narrows the query when its check box is
            // ticked.
            if (Form_Pub_UseBaseInfo.userInfo != null)
            {
                Pub_UseBaseInfo userBase = Form_Pub_UseBaseInfo.userInfo;
                this.txtUserNo.Text = userBase.UserNo;
                this.txtUserName.Text = userBase.UserName;
                
                this.dtpBegTime.Value = DateTime.Now.AddYears(-10);
            }
            else
            { 
                this.dtpBegTime.Value = DateTime.Now.AddYears(-1);

            }
            #region 模块布局
            // Hides the base toolbar's query, insert, update, save, delete, cancel and import
            // buttons while leaving the option area visible.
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
            #endregion
            // Turns on the check-box column at index 0 that cmsCheck_ItemClicked and
            // GetCheckDataBoundItem depend on.
            dataGridPager1.SelectColumn = true;


            //布局控件状态
            //1、对话框左边的按钮等
            SetButtonEnable(groupBoxEdit.Controls, false);
            // SetButtonEnable above switches off every control in the edit group; the filter
            // inputs and the suspend button are then switched back on one by one.
            txtSearchCarnum.ReadOnly = false;
            txtUserName.ReadOnly = false;
            cbxCardType.Enabled = true;
            btnHanding.Enabled = true;

            //初始化卡类型
            List<Pub_ConstItemInfo> lstCardtypeInfoList = Db_Services.Pub_ConstItemService.ReadInfoListByItemName(new string[] { "月租车", "免费车", "储值车","临时车" });//初始化车辆类型
            // A leading entry with an empty ItemCode stands for all card types; when it is
            // selected QueryFixVehicleCard sees "" and adds no card-type condition.
            Pub_ConstItemInfo all = new Pub_ConstItemInfo("", "所有车类", "FixUserType");
            lstCardtypeInfoList.Insert(0, all);
            Tcc_UserLibriary.ConstItemDataMng.InitComboBox(cbxCardType, lstCardtypeInfoList, "ItemCode", "ItemName");

            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable();   //初始化部门
            cbxDept.InitTree(iDeptQueryableInfo);

            // The first query runs with the filter values as they stand here, including the
            // prefilled user number and name.
            QueryFixVehicleCard();     //车辆信息
        }

        /// <summary>
        /// 布局界面
        /// </summary>
        private void setControlsLayout()
        {
            // Docks the tree panel and its splitter to the right edge and lets the edit panel fill
            // the remaining space.
            panelTree1.Dock = DockStyle.Right;
            splitter1.Dock = DockStyle.Right;
          
            panelDataEdit.Dock = DockStyle.Fill;
        }
        #endregion

        #region 自定义属性
        /// <summary>
        /// 上报车辆异动信息服务
        /// </summary>
        private Db_Services.Report_LossOptLogInfoService lossOptLogInfoService
        {
            get
            {
                // Each service property creates its service on first read through
                // Data_Provide<T>.GetService and keeps it in the backing field; the as cast yields
                // null if the returned object is of a different type.
                if (_lossOptLogInfoService == null)
                {
                    _lossOptLogInfoService = Db_Services.Data_Provide<Report_LossOptLogInfo>.GetService() as Report_LossOptLogInfoService;
                }
                return _lossOptLogInfoService;
            }
        }

        /// <summary>
        /// 车辆管理服务
        /// </summary>
        private Db_Services.Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Db_Services.Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
        }

        /// <summary>
        /// 部门信息服务
        /// </summary>
        private Db_Services.Pub_DeptInfoService dataDeptProvide
        {
            get
            {
                if (_dataDeptProvide == null)
                {
                    _dataDeptProvide = Db_Services.Data_Provide<Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
                }
                return _dataDeptProvide;
            }
        }
        /// <summary>
        /// 常数管理服务
        /// </summary>
        private Db_Services.Pub_ConstItemService constItemProvide
        {
            get
            {
                if (_constItemProvide == null)
                {
                    _constItemProvide = Db_Services.Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }
                return _constItemProvide;
            }
        }

        /// <summary>
        /// 车主基本信息服务
        /// </summary>
        private Pub_UseBaseInfoService userBaseInfoProvide
        {
            get
            {
                if (_userBaseInfoProvide == null)
                {
                    _userBaseInfoProvide = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                }
                return _userBaseInfoProvide;
            }
        }

        /// <summary>
        /// 操作员信息服务组件对象
        /// </summary>
        private Db_Services.Pub_OptInfoService OptInfoService
        {
            get
            {
                if (optInfoService == null)
                {
                    optInfoService = Db_Services.Data_Provide<Db_Models.Pub_OptInfo>.GetService() as Db_Services.Pub_OptInfoService;
                }
                return optInfoService;
            }
            set
            {
                optInfoService = value;
            }
        }
        /// <summary>
        /// 车辆信息
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                // Also hands the query to the base form as IQueryableDataInfo before the pager is
                // reset.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();

                // Count() gives the pager the total number of rows for paging; after the first
                // call has sent the column captions, isInitChsColumn stays true for the life of
                // the form.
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
        /// 初始化列数据的中文名称
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            // Maps each Tcc_VehicleInfo property shown by the pager to its caption, a flag and a
            // width; UserNo, VehicleNo and PublishTime are among those flagged true, VehicleID,
            // Photos and Remark among those flagged false.
            return new List<Pub_DataColumnInfo>()
            {
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "VehicleID", "车辆ID", false, 100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "UserID", "用户ID", false, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "UserNo", "人员编号", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "UserName", "人员姓名", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "DeptCode", "部门名称", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "VehicleNo", "车牌号码", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "UseState", "使用状态", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "CardTypeCode", "车辆类型", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "VehicleModel", "车辆型号", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "BeginDate", "有效起日", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "EndDate", "有效止日", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "VehicleColor", "车辆颜色", false, 80),                                
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "Photos", "车辆图片", false, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "Foregifts", "押金", false, 80),

                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "AccountMoney", "储值余额", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "StationNo", "车位编号", true, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "OpenRule", "开闸规则", false, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "PublishTime", "发行时间", true, 140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "Remark", "备注", false, 200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "ChangeTime", "登记时间", false, 120),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "OptCode", "登记操作员", false, 80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_gs", "PublishOptCode", "发行操作员", false, 80)
            };
        }

        /// <summary>
        /// 当前车辆信息
        /// </summary>
        private Tcc_VehicleInfo curItemInfo
        {
            get
            {
                // Never returns null: with no focused row an empty Tcc_VehicleInfo is created and
                // kept, so updateGridViewRowData always has an object to write.
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_VehicleInfo();
                }
                return _curItemInfo;
            }
            set { _curItemInfo = value; }
        }
        #endregion 

        #region 数据加载数据点击逻辑
        /// <summary>
        /// 加载列表单元格数据
        /// </summary>
        /// <param name="e">该表格数据</param>
        /// <param name="columns">列名</param>
        private void dataGridCellFormatting(System.Windows.Forms.DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {

            try
            {
                // Each branch replaces the raw code with a readable name and sets
                // FormattingApplied, so the grid shows e.Value as given without converting it
                // again.
                if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
                {
                    string part = (string)e.Value;

                    // An empty code keeps its raw value and skips the lookup.
                    if (part.Length < 1)
                    {
                        return; 
                    }

                    // A department code with no record is cached as "", so an unknown code is also
                    // only looked up once and shows as blank from then on.
                    if (htDeptNameInfo[part] == null)
                    {

                        Pub_DeptInfo temp = dataDeptProvide.ReadOneInfo(part);

                        if (temp != null)
                        {
                            htDeptNameInfo[part] = temp.DeptName;
                        }
                        else
                        {
                            htDeptNameInfo[part] = "";
                        }
                    }
                    e.Value = htDeptNameInfo[part];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("UseState"))
                {
                    string part = ((string)e.Value);
                    if (part.Length < 1)
                    {
                        return;
                    }

                    if (htStatusInfo[part] == null)
                    {
                        // State names come from the VehicleState constant group.
                        htStatusInfo[part] = constItemProvide.ReadOneInfo("VehicleState", part).ItemName;
                    }
                    e.Value = htStatusInfo[part];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
                {
                    string part = (string)e.Value;
                    if (part.Length < 1)
                    {
                        return;
                    }

                    // Card-type codes are tried in TempUserType first and in FixUserType only when
                    // that returns null; a code present only under FixUserType takes two lookups
                    // the first time and none afterwards, because the name is then cached.
                    if (htCardTypeInfo[part] == null)
                    {
                        if (constItemProvide.ReadOneInfo("TempUserType", part) == null)
                        {
                            htCardTypeInfo[part] = constItemProvide.ReadOneInfo("FixUserType", part).ItemName;
                        }
                        else
                        {
                            htCardTypeInfo[part] = constItemProvide.ReadOneInfo("TempUserType", part).ItemName;
                        }
                    }
                    e.Value = htCardTypeInfo[part];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
                {
                    string part = (string)e.Value;
                    // Unlike the other code columns, a null or blank model is shown as 未知 instead
                    // of being left as is.
                    if (part == null || part.Trim().Equals(""))
                    {
                        e.Value = "未知";
                        e.FormattingApplied = true;
                    }
                    else
                    {
                        if (htVechiInfoModel[part] == null)
                        {
                            htVechiInfoModel[part] = constItemProvide.ReadOneInfo("VehicleModel", part).ItemName;
                        }
                        e.Value = htVechiInfoModel[part];
                        e.FormattingApplied = true;
                    }
                }
                else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
                {
                    string part = (string)e.Value;
                    if (part.Length < 1)
                    {
                        return;
                    }

                    if (htOpenRule[part] == null)
                    {
                        htOpenRule[part] = constItemProvide.ReadOneInfo("OpenRule", part).ItemName;
                    }
                    e.Value = htOpenRule[part];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("BeginDate")
                    || columns[e.ColumnIndex].Name.Equals("EndDate"))
                {
                    // Both validity dates are rewritten with DateFormat.getFormtDate; the cast
                    // expects the cell to hold a DateTime.
                    e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                    e.FormattingApplied = true;

                }
                else if (columns[e.ColumnIndex].Name.Equals("OptCode")
                    || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
                {
                    string part = (string)e.Value;
                    if (part.Length < 1)
                    {
                        return;
                    }

                    // Operator codes resolve through OptInfoService to OptName, and a missing
                    // operator is cached as "" so it is not looked up again.
                    if (htOptNameInfo[part] == null)
                    {
                        opt = OptInfoService.ReadOneInfo(part);
                        if (opt != null)
                        {
                            htOptNameInfo[part] = opt.OptName;
                        }
                        else
                        {
                            htOptNameInfo[part] = "";
                        }
                    }
                    e.Value = htOptNameInfo[part];
                    e.FormattingApplied = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure during a lookup ends in a message box, and that cell keeps its raw
                // value.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 翻页事件
        /// </summary>
        /// <param name="e">包括翻页参数</param>
        private void dataGridPageChange(EventArgs e)
        {
            // Loads the rows of the newly selected page from iQueryableInfo into curPageInfos,
            // which delete, cancel and row update index into.
            this.DataGridPageChange<Tcc_VehicleInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 焦点行改变
        /// </summary>
        private void dataGridRowChange()
        {
            // Keeps curRowIndex and curItemInfo pointing at the focused row for the toolbar
            // handlers below.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
        } 
        #endregion 

        #region 按钮点击逻辑
        /// <summary>
        /// 应用委托所事件处理
        /// </summary>
        /// <param name="eventOptType"></param>
        protected override void EventOptTypeDelProc(Tcc_UserLibriary.EventOptType eventOptType)
        {
            // The base handler runs first; insert, update, save and import reach methods with
            // empty bodies and change nothing on this screen.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case Tcc_UserLibriary.EventOptType.Cancel:               //取消
                    cancelDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Delete:              //删除
                    deleteDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Export:              //导出
                    exportDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Import:             //导入
                    importDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Insert:            //插入
                    insertDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Query:            //查询
                    queryDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Refurbish:          //刷新
                    refurbishDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Save:             //保存
                    saveDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Update:           //更新
                    updateDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void updateDataInfo()
        {
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        private void insertDataInfo()
        {

        }

        /// <summary>
        /// 删除数据
        /// 
        /// </summary>
        private void deleteDataInfo()
        {
            Tcc_VehicleInfo vehicle = null;
            // The base helper deletes through dataProvide and returns the row that now has focus,
            // which curItemInfo then follows.
            this.DeleteDataInfo<Tcc_VehicleInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref vehicle);
            curItemInfo = vehicle;

        }

        /// <summary>
        /// 查询  
        /// </summary>
        private void queryDataInfo()
        {
            // The cached vehicle service is disposed and cleared so the dataProvide getter builds
            // a fresh one for the query; testing the backing field avoids creating a service just
            // to dispose it.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            QueryFixVehicleCard();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void saveDataInfo()
        {
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void cancelDataInfo()
        {
            this.CancelDataInfo<Tcc_VehicleInfo>(curPageInfos, ref curRowIndex);
            // The bounds test keeps an index at or past the end of the page, such as 0 on an empty
            // page, from being used; curItemInfo then keeps its previous value.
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
            // Reruns the stored query through the base helper with the current vehicle service.
            this.RefurbishDataInfo<Tcc_VehicleInfo>(iQueryableInfo, dataProvide);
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
            // Before any query has been assigned there is nothing to export, so the call returns.
            if (iQueryableInfo == null)
            {
                return;
            }

            dataGridPager1.ExportData<Tcc_VehicleInfo>(iQueryableInfo);
        }

        /// <summary>
        /// 更新当前行数据
        /// </summary>
        private void updateGridViewRowData()
        {
            // Writes curItemInfo back into curPageInfos at curRowIndex through the base helper.
            this.UpdateGridViewRowData<Tcc_VehicleInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion 

        #region 父窗口事件触发
        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Form_Tcc_VehicleInfo_Handing_FormClosed(object sender, FormClosedEventArgs e)
        {
        } 
        #endregion

        #region 控件事件
        /// <summary>
        /// 查询审核数据有效性
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool IsValidate(string text)
        {
            // Accepts one or more characters from: CJK ideographs from 一 to 龥, underscore, ASCII
            // letters and digits. An empty string fails because + needs at least one character,
            // which is why the callers test for "" separately.
            Regex regex = new Regex(@"^[一-龥_a-zA-Z0-9]+$");
            return regex.Match(text).Success;
        }

        /// <summary>
        /// 添加查询参数，返回参数占位符
        /// </summary>
        /// <param name="sqlParams">参数列表</param>
        /// <param name="value">参数值</param>
        /// <returns></returns>
        private static string AddSqlParam(List<object> sqlParams, object value)
        {
            // The placeholder index is the value's position in the list, so placeholders and
            // values stay matched in order: the first call on an empty list returns "{0}", the
            // next returns "{1}".
            sqlParams.Add(value);
            return "{" + (sqlParams.Count - 1) + "}";
        }

        /// <summary>
        /// 查询车辆信息
        /// </summary>
        private void QueryFixVehicleCard()
        {
            // Plate or name text that fails IsValidate is cleared and the query is skipped, so the
            // grid keeps its previous rows until the next search.
            if (!IsValidate(this.txtSearchCarnum.Text) && !this.txtSearchCarnum.Text.Equals(""))//非法输入
            {
                this.txtSearchCarnum.Clear();
                return;
            }
            if (!IsValidate(this.txtUserName.Text) && !this.txtUserName.Text.Equals(""))//非法输入
            {
                this.txtUserName.Clear();
                return;
            }
            List<object> sqlParams = new List<object>();
            StringBuilder sb = new StringBuilder();
            sb.Append("select v.* from Tcc_VehicleInfo v,Pub_UseBaseInfo u");
            sb.Append(" where v.UserID=u.UserID");
            // Plate, name and person number always join the query as LIKE '%text%', and an empty
            // box gives '%%'. Example: no dates ticked, all card types and no department give
            // plate {0}, name {1} and person number {2}.
            sb.Append(" and v.VehicleNo like ").Append(AddSqlParam(sqlParams, "%" + this.txtSearchCarnum.Text + "%"));           //车牌号
            sb.Append(" and u.UserName like ").Append(AddSqlParam(sqlParams, "%" + this.txtUserName.Text + "%"));                 //姓名
            // A date bound is added only when its picker's check box is ticked; the begin picker
            // goes through DateFormat.GetDayBeginDate and the end picker through
            // DateFormat.GetDayEndDate.
            if (dtpBegTime.Checked)
            {
                sb.Append(" and v.PublishTime >= ").Append(AddSqlParam(sqlParams, DateFormat.GetDayBeginDate(dtpBegTime.Value)));               //开始时间
            }
            if (dtpMaxDate.Checked)
            {
                sb.Append(" and v.PublishTime <= ").Append(AddSqlParam(sqlParams, DateFormat.GetDayEndDate(dtpMaxDate.Value)));                 //结束时间
            }
            // A null selected value is treated the same as the all-types entry.
            string cardtype = cbxCardType.SelectedValue == null ? "" : cbxCardType.SelectedValue.ToString();
            if (!cardtype.Equals(""))
            {
                sb.Append(" and v.CardTypeCode = ").Append(AddSqlParam(sqlParams, cardtype));                                              //车辆类型
            } 
            // The selected tree node's Name carries the department code; no node, or a node with
            // an empty Name, adds no department condition.
            if (cbxDept.SelectedNode != null && !cbxDept.SelectedNode.Name.Equals(string.Empty))
            {
                sb.Append(" and v.DeptCode=").Append(AddSqlParam(sqlParams, cbxDept.SelectedNode.Name));   //部门
            }

            // Only the person number is trimmed before matching; plate and name are used exactly
            // as typed.
            sb.Append(" and v.UserNo like ").Append(AddSqlParam(sqlParams, "%" + this.txtUserNo.Text.Trim() + "%"));                   //人员
            // Only rows with UseState '01' are listed, newest publish time first; doHanding writes
            // '02', so suspended vehicles no longer match when this query runs again.
            sb.Append(" and v.UseState = '01'  order by v.PublishTime desc");                                                         

            // The values go over as an array in the order their placeholders were written;
            // assigning the result resets the pager through the iQueryableInfo setter.
            iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_VehicleInfo>(sb.ToString(), sqlParams.ToArray()).AsQueryable();
        }

        /// <summary>
        /// 报停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHanding_Click(object sender, EventArgs e)
        {
            // Only rows whose check-box cell is ticked are collected; a focused but unticked row
            // is not included.
            vehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();       //取得所有复选框中登记过要报停的车辆

            int number = vehicleInfoList.Count();
            if (number <= 0)
            {
                Tcc_UserLibriary.SysMessageBox.ShowMessageBoxWarning(this, "请选择要报停的车辆");
            }
            else
            {
                if (Tcc_UserLibriary.SysMessageBox.MessageBoxQuestion(this, "确定要报停选择的车辆吗？"))
                {//进度条
                    progess = new Form_Progress();
                    // The bar runs from 0 to the number of checked vehicles, the same count
                    // doMyHanding reports as it finishes each one.
                    progess.progressBar.Maximum = vehicleInfoList.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    // The dialog is given doMyHanding as its work and RefreshData as its refresh
                    // step; ShowDialog keeps this form blocked until the dialog closes.
                    progess.doProgessEvent = new Progess(doMyHanding);
                    progess.doRefreshData = new RefreshData(RefreshData);
                    progess.doUpdateViewEvent = null;
                    progess.Title = "正在进行车辆报停操作，请耐心等待...";
                    progess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 报停的方法
        /// </summary>
        /// <returns></returns>
        private int doMyHanding()
        {
            int number = 0;
            // Per vehicle: the database state update, then, only if it succeeded, the in-yard
            // record update and the movement report; the in-memory state, whitelist command and
            // progress step follow for every checked vehicle.
            foreach (Tcc_VehicleInfo item in vehicleInfoList)
            {
                if (doHanding(item.VehicleID))   //报停
                {
                    // Only for vehicles inside their validity window right now: BeginDate a year
                    // ago and EndDate next month qualifies, an expired one does not. The update
                    // stamps the current time as InTime on that plate's In_OK records.
                    if (item.BeginDate < DateTime.Now && item.EndDate > DateTime.Now)
                    {
                        dataProvide.ExecuteSQL("update Report_VehicleInInfo set InTime = {0} where VehicleNo={1} and RecordType='In_OK'", DateTime.Now, item.VehicleNo);
                    }
                    //插入车辆信息变更表
                    saveLossOptReport(item);   //记录异动报表
                }
                // Sets the bound object's state to '02', the same value doHanding writes in the
                // database.
                item.UseState = "02";
                //将该车辆信息插入采集协议白名单
                Tcc_CommandDataMng.CreateSaveWListCommandInfo(item, DeviceCmdLevel.Level_2, "报停白名单", 0);
                //---------------------------------------------
                progess.LabelStr = string.Format("{0}/{1}", ++number, vehicleInfoList.Count);
                // The label set just above reads done/total, such as "3/10", and the same count
                // goes to ReportProgress, so the bar reaches Maximum after the last vehicle.
                progess.Worker.ReportProgress(number);
            }

            progess.LabelStr = string.Format("车辆报停成功");
            progess.Worker.ReportProgress(number);
            // One log line covers the whole batch and records the number of vehicles that were
            // selected.
            Report_SysLogService.SaveSysOptLog(string.Format("进行车辆报停操作，报停车辆数量：{0}", vehicleInfoList.Count));//记录系统操作日志
            // Returns -1 whatever the number of vehicles processed.
            return -1;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Reruns the stored query so the grid can reflect the new states once the batch is
            // done.
            this.RefurbishDataInfo<Tcc_VehicleInfo>(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 报停
        /// </summary>
        /// <param name="VehicleID"></param>
        /// <returns></returns>
        private bool doHanding(Guid VehicleID)
        {
            // VehicleID fills the {0} placeholder; the boolean from ExecuteSQL decides whether
            // doMyHanding goes on to the in-yard and report steps for this vehicle.
            string SQL = "update Tcc_VehicleInfo set UseState = '02' where VehicleID={0}";
            return dataProvide.ExecuteSQL(SQL, VehicleID);
        }

        #endregion

        #region "查询"控件事件
        /// <summary>
        /// 车牌文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchCarnum_TextChanged(object sender, EventArgs e)
        {
            QueryFixVehicleCard();
        }
        
        /// <summary>
        /// 保存报表数据
        /// </summary>
        /// <param name="vehicle">车辆信息</param>
        private void saveLossOptReport(Tcc_VehicleInfo vehicle)
        {
            // "02" is the state recorded with the movement entry, the same code doHanding writes.
            ReportDataMng.saveLossOptReport(vehicle, "02");
           
        }

        /// <summary>
        /// 右键菜单选择事件（全选、反选、全不选）
        /// </summary>
        /// <param name="sender">响应对象</param>
        /// <param name="e"></param>
        private void cmsCheck_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Column 0 is the check-box column turned on by SelectColumn; all three actions walk
            // only the rows of the grid currently shown.
            DataGridView dg = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmCheckAll)  //全选
            {
                foreach (DataGridViewRow item in dg.Rows)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)item.Cells[0];
                    cb.Value = true;
                }
            }
            else if (e.ClickedItem == tmsFx)  //反选
            {
                foreach (DataGridViewRow item in dg.Rows)
                {
                    // Invert reads EditedFormattedValue, so a box still being edited counts by
                    // what it shows; a row with no value becomes checked.
                    if (item.Cells[0].EditedFormattedValue == null)
                    {
                        item.Cells[0].Value = true;
                        continue;
                    }
                    if ((bool)item.Cells[0].EditedFormattedValue)
                    {
                        item.Cells[0].Value = false;
                    }
                    else
                    {
                        item.Cells[0].Value = true;
                    }
                }

            }
            else  //全不选
            {
                foreach (DataGridViewRow item in dg.Rows)
                {
                    item.Cells[0].Value = false;
                }
            }
        }
        #endregion

        private void txtUserNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace passes; any other key outside 0 to 9 is dropped by setting Handled.
            if (e.KeyChar != '\b')                                                     //允许输入退格键
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))                            //这是允许输入0-9数字
                {
                    e.Handled = true;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Runs the same query as Init with the current filter values.
            QueryFixVehicleCard();
        }

        private void txtSearchCarnum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')                                                     //允许输入退格键
            {
                // The key is uppercased first, so lowercase letters pass as capitals; the
                // single-character test then allows CJK ideographs from 一 to 龥, digits and capital
                // letters.
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());           //转化为大写
                Regex regex = new Regex(@"^[一-龥0-9A-Z]$");                        //正则表达式：汉字、字母与数字
                if (!regex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
