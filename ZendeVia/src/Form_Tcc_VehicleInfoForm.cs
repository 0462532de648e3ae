/*
 * Drives the vehicle registration and editing screen: a department and user tree on the left and a
 * paged vehicle grid below select the owner and record, and the editor in the middle edits both.
 * The `curItemInfo` property is the hub: its setter copies a record into the controls, and every
 * read of its getter copies the controls back into the same cached object. Extra plates for one
 * owner are held in `tempVehicleList` and `tempDeleteList` until `saveDataInfo`. That method then
 * writes the owner, the vehicle, the extra vehicles, lane rights, reports and logs, and queues
 * whitelist or blacklist commands in a fixed order. Services are created lazily and may be
 * disposed and rebuilt between queries so later reads use a fresh instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using DallaVia;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommMessage;
using Tcc_UserLibriary.ConstItemData;
using Tcc_UserLibriary.CommFun;
using System.Threading;
using System.Data.Linq;
using System.Linq;
using System.Security.AccessControl;
using System.IO;
using System.Text.RegularExpressions;

namespace ZendeVia
{
    public partial class Form_Tcc_VehicleInfoForm : FormBaseInfo
    {
        #region 变量声明
        /// <summary>
        /// Backing field for the lazy `dataProvide` property; setting it to null makes the next
        /// access build a new vehicle service.
        /// </summary>
        private Tcc_VehicleInfoService _dataProvide = null;

        /// <summary>
        /// Set after the first `iQueryableInfo` assignment so the grid columns are defined only
        /// once; later assignments only reset the row count.
        /// </summary>
        private bool isInitChsColumn = false;

        /// <summary>
        /// Backing field for `iQueryableInfo`, the query currently shown in the paged grid.
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> _iQueryableInfo;

        /// <summary>
        /// Delegate type used to marshal `initTree` onto the UI thread from `initUserTree`.
        /// </summary>
        private delegate void InitTreeDele();

        /// <summary>
        /// Department query shared by the tree, the department combo and the DeptCode grid
        /// formatting; refreshed by `Init` and `queryDataInfo`.
        /// </summary>
        private IQueryable<Pub_DeptInfo> iDeptQueryableInfo;

        /// <summary>
        /// User query behind the left tree and the owner lookup in the `curItemInfo` setter.
        /// </summary>
        private IQueryable<Pub_UseBaseInfo> iUserQueryableInfo;

        /// <summary>
        /// 用户ID
        /// </summary>
        private Guid userId = Guid.Empty;

        /// <summary>
        /// 车辆ID
        /// </summary>
        private Guid vehicleID;

        /// <summary>
        /// 当前页车辆Info集合
        /// </summary>
        private List<Tcc_VehicleInfo> curPageInfos;

        /// <summary>
        /// 当前行索引
        /// </summary>
        private int curRowIndex = -1;

        /// <summary>
        /// 状态的类型名为Key,hashtable缓存
        /// </summary>
        private Hashtable htStatusInfo = new Hashtable();

        /// <summary>
        /// 部门名为Key，hashtable缓存
        /// </summary>
        private Hashtable htDeptNameInfo = new Hashtable();

        /// <summary>
        /// 用户类型缓存名为key
        /// </summary>
        private Hashtable htCardTypeInfo = new Hashtable();

        /// <summary>
        /// 车辆类型
        /// </summary>
        private Hashtable htVechiInfoModel = new Hashtable();

        /// <summary>
        /// 开闸规则
        /// </summary>
        private Hashtable htOpenRule = new Hashtable();

        /// <summary>
        /// 操作员名称缓存
        /// </summary>
        private Hashtable htOptName = new Hashtable();

        /// <summary>
        /// 车辆授权信息
        /// </summary>
        private List<Tcc_VehiclePurviewInfo> vehiclePurviewInfoList;

        /// <summary>
        /// Lane rights that were stored for the vehicle before the current save;
        /// `getNeedDeletePurviewInfoList` compares them against the unchecked lanes.
        /// </summary>
        private List<Tcc_VehiclePurviewInfo> oldPurviewInfoList = new List<Tcc_VehiclePurviewInfo>();

        /// <summary>
        /// Lane rights for every unchecked lane, rebuilt on each save and deleted in one batch.
        /// </summary>
        private List<Tcc_VehiclePurviewInfo> deleteVehiclePurviewInfoList;

        /// <summary>
        /// All stored lane rights, loaded by `initListView` and filtered per vehicle in
        /// `initLVChannel`.
        /// </summary>
        private IQueryable<Tcc_VehiclePurviewInfo> allVehiclePurviewInfoList;

        /// <summary>
        /// 车道基本信息
        /// </summary>
        private IQueryable<Tcc_ChannelInfo> channelList;

        /// <summary>
        /// Backing field for the lazy `UserDataService` property.
        /// </summary>
        private Pub_UseBaseInfoService userDataService;

        /// <summary>
        /// 车道基本信息服务
        /// </summary>
        private Tcc_ChannelInfoService channelDataService;

        /// <summary>
        /// 授权信息服务
        /// </summary>
        private Tcc_VehiclePurviewService vehiclePurviewService;

        /// <summary>
        /// 车辆账务报表服务
        /// </summary>
        private Report_AccChangeService accChangeService;

        /// <summary>
        ///  操作员服务
        /// </summary>
        private Pub_OptInfoService optInfoService;

        /// <summary>
        /// 入场实时信息服务
        /// </summary>
        private Report_VehicleInService inInfoService;

        /// <summary>
        /// 区域基本信息服务
        /// </summary>
        private Tcc_AreaInfoService areaInfoService;

        /// <summary>
        /// 新增车辆记录是否需要添加到账务报表
        /// </summary>
        private bool needToAddToReport = false;

        #endregion
        /// <summary>
        /// Plate number captured when editing starts, so `updateCarNum` can tell whether the plate
        /// was changed before saving.
        /// </summary>
        private string preCarNum = string.Empty;
        /// <summary>
        /// 当前正在编辑的用户已被虚拟的车牌列表
        /// </summary>
        private List<string> tempVehicleList = new List<string>();

        /// <summary>
        /// Backing field for the lazy `iQueryableInfoAll` property.
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> _iQueryableInfoAll;

        /// <summary>
        /// 当前正在编辑的用户已被删除的虚拟的车牌列表
        /// </summary>
        private List<string> tempDeleteList = new List<string>();

        /// <summary>
        /// 当前编辑车辆
        /// </summary>
        private Tcc_VehicleInfo _curItemInfo;

        /// <summary>
        /// Lazily loaded constant lists used to turn stored codes into display names in the grid.
        /// </summary>
        private List<Pub_ConstItemInfo> userTypeList;

        private List<Pub_ConstItemInfo> vehicleStateList;

        private List<Pub_ConstItemInfo> openBlueList;

        private List<Pub_ConstItemInfo> vehicleModelList;

        /// <summary>
        /// Last operator record read while formatting operator columns.
        /// </summary>
        private Pub_OptInfo opt;

        private DataTable dt;

        /// <summary>
        /// Wires the pager's page, row and cell-format events and the tree's node-change callback
        /// to this form before any data is loaded.
        /// </summary>
        public Form_Tcc_VehicleInfoForm()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);

            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);

            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            deptUserTreeView1.TreeNodeChangeDel = new EventTreeNodeChange(treeNodeChangeProc);

            // Routes toolbar actions from the base form to `EventOptTypeDelProc`.
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #region 公有方法

        /// <summary>
        ///  显示对话就<param name="owner"></param>权窗体
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            // `Init` must run before `Show`, because it loads the tree, combos, lanes and grid
            // that the form needs when it appears.
            Init();
            Show();
        }

        /// <summary>
        /// 对话框显示<param name="owner"></param>权窗体
        /// </summary>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        /// <summary>
        /// 显示窗体<param name="owner"></param>权窗体
        /// <param name="isInit">是否需要初始化<see cref="Init"/></param>
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // Callers pass false when the form was already initialized and only needs to be shown
            // again.
            if (isInit)
            {
                Init();
            }

            Show();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // Hides the toolbar buttons this screen does not use, so only the base form's
            // remaining actions stay visible.
            base.Init();
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.toolStripSeparator1.Visible = false;
            dataOptButton1.btExport.Visible = false;

            dataOptButton1.btPreview.Visible = false;
            dataOptButton1.btPrint.Visible = false;
            dataOptButton1.btPrintUISet.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparator4.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            setControlsLayout();

            // Loads the department and user queries before `initTree`, which reads both.
            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable(); ;
            iUserQueryableInfo = UserDataService.ReadAllInfoQueryable(); ;
            // Single selection keeps exactly one row behind `curRowIndex` and the editor.
            dataGridPager1.CurDataGridView.MultiSelect = false;
            // The user number is filled in by code (either `getAutoMaxUserNo` or the chosen user),
            // so it cannot be typed.
            txtUserNo.Enabled = false;
            cbxUseState.Enabled = false;
            initTree();
            // No department is chosen yet; a record bound before one is (a vehicle whose owner
            // row is gone) reads an empty department code from this node.
            cbxDept.SelectedNode = new TreeNode();
            initView();
            // When another screen has left a selected user in `Form_Pub_UseBaseInfo.userInfo`, the
            // form opens in add mode for that user instead of listing every vehicle.
            if (Form_Pub_UseBaseInfo.userInfo != null)
            {
                initUserInfo(Form_Pub_UseBaseInfo.userInfo);
            }
            else
            {
                // With no vehicles that are not blacklisted, the form starts directly in add mode;
                // otherwise card type and validity dates stay locked until an add operation
                // unlocks them.
                iQueryableInfo = dataProvide.ReadNoBlackVehicleInfo();
                if (iQueryableInfo.Count() <= 0)
                {
                    btnAdd.Visible = true;
                    insertDataInfo();
                    DataOperateType = DataOptType.Insert;
                }
                else
                {
                    cbxCardTypeCode.Enabled = false;
                    dtpBeginDate.Enabled = false;
                    dtpEndDate.Enabled = false;
                    btnAdd.Visible = false;
                }
            }
            // Leaves 70 pixels below the tree inside the left panel, where the 68-pixel note panel
            // is docked at the bottom.
            deptUserTreeView1.Height = panelTree1.Height - 70;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        private void initView()
        {
            // Fills the model and state combos from their constant groups before any record is
            // bound, because the `curItemInfo` setter selects values in them.
            initColorCombox();                        
            ConstItemDataMng.InitComboBox(cbxVehicleModel, "VehicleModel");
            ConstItemDataMng.InitComboBox(cbxUseState, "VehicleState");
            // Card type choices are limited to the four named items;
            // `cbxCardTypeCode_SelectedIndexChanged` later reads the first character of the chosen
            // name.
            List<Pub_ConstItemInfo> list = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "月租车", "免费车", "储值车", "临时车" });
            ConstItemDataMng.InitComboBox(cbxCardTypeCode, list, "ItemCode", "ItemName");
            Tcc_GeneralParams.GetTccGeneralList();

            // Copies the prefix array so the extra-plate combo gets its own item source rather
            // than the shared `VehicleNoFirstChs` array.
            string[] cc = new string[ConstItemDataMng.VehicleNoFirstChs.Length];
            Array.Copy(ConstItemDataMng.VehicleNoFirstChs, cc, ConstItemDataMng.VehicleNoFirstChs.Length);
            ConstItemDataMng.InitComboBox(cbxOtherVehicle, cc);
            // Both plate inputs start with the configured default prefix, so the user only types
            // the rest of the plate.
            cbxOtherVehicle.Text = Tcc_GeneralParams.FirstVehicleNo;
            txtVehicleNo.Text = Tcc_GeneralParams.FirstVehicleNo;

            // Selecting the first card type also fires `cbxCardTypeCode_SelectedIndexChanged`,
            // which enables or disables the extra-plate buttons.
            if (cbxCardTypeCode.Items.Count > 0)
                cbxCardTypeCode.SelectedIndex = 0;
            initListView();

        }

        private void initListView()
        {
            // Builds one checkable row per lane with name, in/out label, device, area and
            // workstation; each row's Tag keeps the `Tcc_ChannelInfo` that saves and checks read
            // later.
            lvChannel.Items.Clear();
            // Caches all stored lane rights so `initLVChannel` can filter them per vehicle without
            // another service call.
            allVehiclePurviewInfoList = VehiclePurviewService.ReadAllInfoQueryable();
            channelList = ChannelDataService.ReadAllInfoQueryable();
            if (channelList == null)
            {
                return;
            }
            foreach (Tcc_ChannelInfo channel in channelList)
            {
                ListViewItem item = new ListViewItem(new string[]{
                    channel.ChannelName,
                    Pub_ConstItemService.GetItemName("InOutSign",channel.InOutSign),
                    Tcc_DeviceInfoService.GetDeviceName(channel.DeviceMain),
                    Tcc_AreaInfoService.GetAreaName(channel.AreaID),
                    Tcc_WorkstationInfoService.GetWorkStationName(channel.WorkStationID)});
                item.Tag = channel;
                lvChannel.Items.Add(item);
            }
        }


        /// <summary>
        /// 车道权限信息初始化
        /// </summary>
        private void initLVChannel()
        {
            IQueryable<Tcc_VehiclePurviewInfo> vehiclePurviewInfos;
            try
            {
                // Reading `curItemInfo` runs its getter, which also copies the editor controls
                // into the record; only `VehicleID` is used here.
                vehiclePurviewInfos = allVehiclePurviewInfoList.Where(p => p.VehicleID == curItemInfo.VehicleID);
                foreach (ListViewItem item in lvChannel.Items)
                {
                    Tcc_ChannelInfo channelInfo = item.Tag as Tcc_ChannelInfo;
                    if (vehiclePurviewInfos != null)
                    {
                        // A lane is checked when at least one stored right links it to the current
                        // vehicle; otherwise it is unchecked, so the list always reflects the
                        // selected row.
                        if (vehiclePurviewInfos.Where(p => p.ChannelID == channelInfo.ChannelID).Count() > 0)
                        {
                            item.Checked = true;
                        }
                        else
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 初始化同车主下车辆信息列表
        /// </summary>
        private void initTempVehicleList()
        {
            // Lists every plate stored under the current owner's user number, including the plate
            // being edited; `saveDataInfo` removes that plate from the list again before adding
            // extras.
            List<Tcc_VehicleInfo> vehicleList = dataProvide.ReadInfoListByUserNo(curItemInfo.UserNo).ToList();
            tempVehicleList = new List<string>();
            foreach (var item in vehicleList)
            {
                tempVehicleList.Add(item.VehicleNo);
            }
            // Binding the list directly means later changes need the DataSource reset to null and
            // back, as the add and delete handlers do.
            cbxHasVehicle.DataSource = tempVehicleList;
            if (cbxHasVehicle.Items.Count > 0)
            {
                cbxHasVehicle.SelectedIndex = 0;
            }
        }


        private void initColorCombox()
        {
        }

        private void setControlsLayout()
        {
            // The tree panel docks left and the editor fills the remaining space.
            panelTree1.Dock = DockStyle.Left;
            splitter1.Dock = DockStyle.Right;
            panelDataEdit.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 车辆服务
        /// </summary>
        private Tcc_VehicleInfoService dataProvide
        {
            get
            {
                // Created on first use; `treeNodeChangeProc` and `queryDataInfo` drop it so the
                // next access creates a fresh service.
                if (_dataProvide == null)
                    _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                return _dataProvide;
            }
            set { _dataProvide = value; }
        }

        /// <summary>
        /// 人员基本信息服务
        /// </summary>
        private Pub_UseBaseInfoService UserDataService
        {
            get
            {
                // Same lazy pattern as `dataProvide`: the service is created on first access and
                // kept afterwards.
                if (userDataService == null)
                {
                    userDataService = Data_Provide<Pub_UseBaseInfo>.GetService() as Pub_UseBaseInfoService;
                }
                return userDataService;
            }
            set
            {
                userDataService = value;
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
            set
            {
                optInfoService = value;
            }
        }

        /// <summary>
        /// 车道服务
        /// </summary>
        private Tcc_ChannelInfoService ChannelDataService
        {
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
            set
            {
                channelDataService = value;
            }
        }


        /// <summary>
        /// 车辆权限服务
        /// </summary>
        private Tcc_VehiclePurviewService VehiclePurviewService
        {
            get
            {
                if (vehiclePurviewService == null)
                {
                    vehiclePurviewService = Data_Provide<Tcc_VehiclePurviewInfo>.GetService() as Tcc_VehiclePurviewService;
                }
                return vehiclePurviewService;
            }
            set
            {
                // Setting the property to null disposes the current service first, so the next
                // read creates a new one.
                if (vehiclePurviewService != null && value == null)
                {
                    vehiclePurviewService.Dispose();
                }
                vehiclePurviewService = value;
            }
        }

        /// <summary>
        /// 入场实时信息服务
        /// </summary>
        private Report_VehicleInService InInfoService
        {
            get
            {
                if (inInfoService == null)
                {
                    inInfoService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }
                return inInfoService;
            }
            set
            {
                if (inInfoService != null && value == null)
                {
                    inInfoService.Dispose();
                }
                inInfoService = value;
            }
        }

        /// <summary>
        /// 区域信息服务
        /// </summary>
        private Tcc_AreaInfoService AreaInfoService
        {
            get
            {
                if (areaInfoService == null)
                {
                    areaInfoService = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
                }
                return areaInfoService;
            }
            set
            {
                if (areaInfoService != null && value == null)
                {
                    areaInfoService.Dispose();
                }
                areaInfoService = value;
            }
        }


        /// <summary>
        /// 车辆账目信息服务
        /// </summary>
        private Report_AccChangeService AccChangeService
        {
            get
            {
                if (accChangeService == null)
                {
                    accChangeService = Data_Provide<Report_AccChangeInfo>.GetService() as Report_AccChangeService;
                }
                return accChangeService;
            }
            set
            {
                accChangeService = value;
            }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// 车辆ID
        /// </summary>
        public Guid VehicleID
        {
            get { return vehicleID; }
            set { vehicleID = value; }
        }

        /// <summary>
        /// 用于给数据表格展示的序列化数据
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            // Assigning a query reloads the pager: it exposes the query to the base form as
            // `IQueryableDataInfo` and re-initializes the grid with the new row count.
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_VehicleInfo>();
                // On the first assignment the pager also receives the column definitions; later
                // assignments keep those columns.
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
        /// 初始化过滤条件
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            // Each entry names a column, its caption, whether it is shown and its width; hidden
            // columns such as VehicleID stay in the row data without a grid column.
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>(){
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "VehicleID", "车辆ID", false, 100),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "UserID", "用户ID",false, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "UserNo", "人员编号", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "UserName", "人员姓名", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "DeptCode", "部门名称", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "VehicleNo", "车牌号码", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "UseState", "使用状态", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "CardTypeCode", "车场车类", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "VehicleModel", "车辆型号", false, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "BeginDate", "有效起日", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "EndDate", "有效止日", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "VehicleColor", "车辆颜色", false, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "Photos", "车辆图片", false, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "Foregifts", "缴纳金额", false, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "AccountMoney", "储值余额", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "StationNo", "车位编号", true, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "OpenRule", "开闸规则", false, 80),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "PublishTime", "发行时间", true, 120),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "Remark", "备注", false, 200),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "ChangeTime", "登记时间", false, 120),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "OptCode", "登记操作员", false, 120),
                               new Db_Models.Pub_DataColumnInfo("Tcc_VehicleInfo", "PublishOptCode", "发行操作员", false, 80)
                           };
            return dataColumnInfoList;
        }
        /// <summary>
        /// 当前编辑车辆信息
        /// </summary>
        private Tcc_VehicleInfo curItemInfo
        {
            get
            {
                // Every read copies the current editor contents into the one cached
                // `_curItemInfo`, so callers that keep the returned object see the changes from
                // any later read.
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_VehicleInfo();
                }
                _curItemInfo.UserID = UserId;
                // Every read sets OpenRule to "01", whatever value the record held before.
                _curItemInfo.OpenRule = "01";
                // An empty deposit box leaves the previous Foregifts value unchanged; the
                // `txtMoney_KeyPress` handler lets only digits and backspace through.
                if (txtForegifts.Text != string.Empty)
                    _curItemInfo.Foregifts = decimal.Parse(txtForegifts.Text);
                // Dates are normalized through the DateFormat helpers, so a picker value taken at
                // any time of day is stored the same way for start and end.
                _curItemInfo.BeginDate = DateFormat.GetDayBeginDate(dtpBeginDate.Value);
                _curItemInfo.EndDate = DateFormat.GetDayEndDate(dtpEndDate.Value);
                _curItemInfo.Remark = txtRemark.Text;
                _curItemInfo.StationNo = txtStationNo.Text;
                _curItemInfo.VehicleColor = "";
                // The plate passes through `CarNumHelper.CheckCarNum`, the same normalization used
                // in validation and duplicate checks, so the stored plate matches what was
                // checked.
                _curItemInfo.VehicleNo = CarNumHelper.CheckCarNum(this.txtVehicleNo.Text);
                _curItemInfo.VehicleModel = cbxVehicleModel.SelectedValue as string;
                _curItemInfo.UseState = cbxUseState.SelectedValue as string;
                _curItemInfo.CardTypeCode = cbxCardTypeCode.SelectedValue as string;
                // Stored-value cards start with a balance equal to the deposit (a deposit of 200
                // gives AccountMoney 200); all other card types get 0.
                if (ConstItemDataMng.IsSaveCard(_curItemInfo.CardTypeCode))
                {
                    _curItemInfo.AccountMoney = _curItemInfo.Foregifts; 
                }
                else
                {
                    _curItemInfo.AccountMoney = 0;
                }
                _curItemInfo.ChangeTime = DateTime.Now;
                // Both the registering and issuing operator codes are set to the logged-in
                // operator on every read.
                _curItemInfo.OptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                _curItemInfo.PublishOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                _curItemInfo.UserName = txtUserName.Text.Trim();
                _curItemInfo.UserNo = txtUserNo.Text;
                // Needs a selected department node; the setters and handlers in this form always
                // assign a `TreeNode` (possibly empty) before this is read.
                _curItemInfo.DeptCode = cbxDept.SelectedNode.Name;
                // Refreshes `Photos` from the picture box as the last step, so the returned record
                // carries the image currently shown.
                getPhotoImageFromView();
                return _curItemInfo;
            }
            set
            {
                // A record with a plate fills the editor from the record and its owner; a null
                // record or a null plate clears the editor instead.
                _curItemInfo = value;
                if (_curItemInfo != null && _curItemInfo.VehicleNo != null)
                {
                    var user = default(Pub_UseBaseInfo);
                    if (iUserQueryableInfo.Count() > 0)
                    {
                        // The owner is found by UserID among the loaded users, and their name,
                        // number, phone and department are shown.
                        user = iUserQueryableInfo.Where(u => u.UserID == _curItemInfo.UserID).FirstOrDefault();
                    }
                    if (user != null)
                    {
                        txtUserName.Text = user.UserName;
                        txtUserNo.Text = user.UserNo;
                        txtTelephone.Text = user.Tels;
                        // Builds a stand-alone node carrying the department code in Name and the
                        // name in Text, because `curItemInfo` reads the code back from
                        // `SelectedNode.Name`.
                        TreeNode node = new TreeNode();
                        if (!string.IsNullOrEmpty(user.DeptCode))
                        {
                            Pub_DeptInfo deptinfo = iDeptQueryableInfo.Where(d => d.DeptCode == user.DeptCode).FirstOrDefault();
                            if (deptinfo != null)
                            {
                                node.Text = deptinfo.DeptName;
                                node.Name = deptinfo.DeptCode;
                                cbxDept.Text = deptinfo.DeptName;
                            }
                            else
                            {
                                node.Text = "";
                                node.Name = user.DeptCode;
                                cbxDept.Text = "";
                            }
                        }
                        else
                        {
                            cbxDept.Text = "";
                        }
                        cbxDept.SelectedNode = node;
                    }
                    txtForegifts.Text = _curItemInfo.Foregifts + "";
                    dtpBeginDate.Value = _curItemInfo.BeginDate;
                    dtpEndDate.Value = _curItemInfo.EndDate;
                    txtRemark.Text = _curItemInfo.Remark;
                    txtStationNo.Text = _curItemInfo.StationNo;
                    vehicleID = _curItemInfo.VehicleID;
                    txtVehicleNo.Text = _curItemInfo.VehicleNo;
                    if (_curItemInfo.VehicleModel != null)
                    {
                        cbxVehicleModel.SelectedValue = _curItemInfo.VehicleModel;
                    }
                    cbxUseState.SelectedValue = _curItemInfo.UseState;
                    // State names are cached by code; the first lookup for a code fills
                    // `htStatusInfo`, and the grid formatter reuses the same cache.
                    if (htStatusInfo[_curItemInfo.UseState] == null)
                    {
                        htStatusInfo[_curItemInfo.UseState] =Pub_ConstItemService.GetItemName(VehicleStateList,_curItemInfo.UseState);
                    }
                    lblStatus.Text = htStatusInfo[_curItemInfo.UseState].ToString();

                    // A UseState of "01" is shown in green and any other state in red.
                    if (_curItemInfo.UseState == "01")
                    {
                        lblStatus.ForeColor = Color.LightSeaGreen;
                    }
                    else
                    {
                        lblStatus.ForeColor = Color.Red;
                    }
                    txtAccountMoney.Text = _curItemInfo.AccountMoney + "";
                    cbxCardTypeCode.SelectedValue = _curItemInfo.CardTypeCode;
                    // Keeps `UserId` in step with the bound record, since the getter writes
                    // `UserId` back into `UserID`.
                    UserId = _curItemInfo.UserID;
                    updatePhotoImageView();
                }
                else
                {
                    // In add mode the owner fields are kept, because `initUserInfo` and
                    // `treeNodeChangeProc` fill them before binding the empty record; otherwise
                    // they are cleared and a new user number is proposed.
                    if (DataOperateType != DataOptType.Insert)
                    {
                        txtUserName.Clear();
                        txtTelephone.Clear();
                        txtUserNo.Text = getAutoMaxUserNo();
                        cbxDept.SelectedNode = new TreeNode();
                    }
                    txtForegifts.Text = "0";
                    txtRemark.Clear();
                    txtStationNo.Clear();
                    // Resets to the first model and state entries, the default plate prefix and
                    // zero amounts, so a new record starts from defaults.
                    cbxVehicleModel.SelectedIndex = 0;
                    cbxUseState.SelectedIndex = 0;
                    txtAccountMoney.Text = "0";
                    txtVehicleNo.Text = Tcc_GeneralParams.FirstVehicleNo;
                    pbxPhotos.Image = null;
                    lblStatus.Text = string.Empty;
                }
            }
        }



        /// <summary>
        /// 用户类型
        /// </summary>
        private List<Pub_ConstItemInfo> UserTypeList
        {
            get
            {
                // Loaded on first use and kept for the form's lifetime; later changes to the
                // constant table are not re-read.
                if (userTypeList == null)
                {
                    userTypeList = Pub_ConstItemService.ReadInfoList("UserType", true);
                }
                return userTypeList;
            }
        }

        /// <summary>
        /// 车辆状态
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

        /// <summary>
        /// 开闸规则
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

        /// <summary>
        /// datagrid单元格格式化事件
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            try
            {
                // Replaces stored codes with display names for each column; each column keeps its
                // own Hashtable cache so repeated rows do not query again.
                if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
                {
                    string key = (string)e.Value;
                    // An empty department code is shown as blank and marked formatted, so the raw
                    // value is never displayed.
                    if (key == null || key == string.Empty)
                    {
                        e.Value = "";
                        e.FormattingApplied = true;
                        return;
                    }
                    if (htDeptNameInfo[key] == null)
                    {
                        // Looks the code up in the cached department query; a miss shows blank and
                        // is not cached, so it is looked up again on the next paint.
                        var query = iDeptQueryableInfo.Where(p => p.DeptCode == key);
                        if (query.Count() > 0)
                        {
                            htDeptNameInfo[key] = query.First().DeptName;
                            e.Value = htDeptNameInfo[key];
                        }
                        else
                        {
                            e.Value = "";
                        }
                    }
                    else
                    {
                        e.Value = htDeptNameInfo[key];
                    }
                    e.FormattingApplied = true;
                    return;
                }
                if (columns[e.ColumnIndex].Name.Equals("UseState"))
                {
                    string key = (string)e.Value;
                    if (key == null || key.Length < 1)
                    {
                        return;
                    }
                    if (htStatusInfo[key] == null)
                    {
                        htStatusInfo[key] = Pub_ConstItemService.GetItemName(VehicleStateList,key);
                    }
                    e.Value = htStatusInfo[key];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
                {
                    string key = (string)e.Value;
                    if (key == null || key.Length < 1)
                    {
                        return;
                    }
                    if (htCardTypeInfo[key] == null)
                    {
                        htCardTypeInfo[key] = Pub_ConstItemService.GetItemName(UserTypeList,key);
                    }
                    e.Value = htCardTypeInfo[key];
                    e.FormattingApplied = true;
                }

                else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
                {
                    string key = (string)e.Value;
                    if (key == null || key.Length < 1)
                    {
                        return;
                    }
                    // Codes made only of spaces are left unformatted and shown as stored.
                    if (!key.Trim().Equals(""))
                    {
                        if (htVechiInfoModel[key] == null)
                        {
                            htVechiInfoModel[key] = Pub_ConstItemService.GetItemName(VehicleModelList,key);
                        }
                        e.Value = htVechiInfoModel[key];
                        e.FormattingApplied = true;
                    }

                }
                else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
                {
                    string key = (string)e.Value;
                    if (key == null || key.Length < 1)
                    {
                        return;
                    }
                    if (htOpenRule[key] == null)
                    {
                        htOpenRule[key] = Pub_ConstItemService.GetItemName(OpenBlueList,key);
                    }
                    e.Value = htOpenRule[key];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))
                {
                    // Validity dates are shown through `DateFormat.getFormtDate` instead of the
                    // default DateTime text.
                    e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("OptCode") || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
                {
                    string key = (string)e.Value;
                    if (key == null || key.Length < 1)
                    {
                        return;
                    }
                    if (htOptName[key] == null)
                    {
                        // The operator record is read from the service and its name is cached
                        // under the code; an unknown code caches an empty string, so it is not
                        // looked up again.
                        opt = OptInfoService.ReadOneInfo(key);
                        if (opt != null)
                        {
                            htOptName[key] = opt.OptName;
                        }
                        else
                        {
                            htOptName[key] = "";
                        }
                    }
                    e.Value = htOptName[key];
                    e.FormattingApplied = true;
                }
            }
            catch (Exception ex)
            {
                // Any formatting error is shown in a message box, and the cell keeps its raw
                // value.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 保存车辆权限
        /// </summary>
        private void saveVehiclePurview()
        {
           
        }

        private void initUserInfo(Pub_UseBaseInfo userInfo)
        {
            // Lists the given user's vehicles in the grid and opens an empty record in add mode
            // with that user's owner details already filled in.
            iQueryableInfo = dataProvide.ReadInfoListByUserID(userInfo.UserID).AsQueryable();
            insertDataInfo();
            DataOperateType = DataOptType.Insert;
            txtUserName.Text = userInfo.UserName;
            txtUserNo.Text = userInfo.UserNo;
            txtTelephone.Text = userInfo.Tels;
            TreeNode treeNode = new TreeNode();
            // A user without a department gets an empty node, so `curItemInfo` later stores an
            // empty DeptCode.
            if (userInfo.DeptCode == null)
            {
                treeNode.Text = "";
                treeNode.Name = "";
            }
            else
            {
                treeNode.Text = Pub_DeptInfoService.ReadDeptName(userInfo.DeptCode);
                treeNode.Name = userInfo.DeptCode;
            }
            cbxDept.SelectedNode = treeNode;
        }

        /// <summary>
        /// 部门，员工选择事件处理方法
        /// <param name="treeNode">触发事件的节点</param>
        /// </summary>
        private void treeNodeChangeProc(TreeNode treeNode)
        {
            // The root node (level 0) reloads every vehicle that is not blacklisted; a user node
            // loads that user's vehicles; a department node loads the department's vehicles only
            // in edit mode.
            if (treeNode == null)
            {
                return;
            }
            if (treeNode.Level == 0)
            {
                iQueryableInfo = dataProvide.ReadNoBlackVehicleInfo();
                return;
            }
            if (treeNode.Tag.GetType() == typeof(Pub_UseBaseInfo))
            {
                Pub_UseBaseInfo userInfo = treeNode.Tag as Pub_UseBaseInfo;
                txtUserName.Text = userInfo.UserName;
                txtUserNo.Text = userInfo.UserNo;
                txtTelephone.Text = userInfo.Tels;
                UserId = userInfo.UserID;
                // The department combo takes the user node's parent, so the parent node's Name
                // supplies the department code.
                cbxDept.Text = treeNode.Parent.Text;
                cbxDept.SelectedNode = treeNode.Parent;

                try
                {
                    iQueryableInfo = dataProvide.ReadInfoListByUserNo(userInfo.UserNo).AsQueryable();
                    // A user with no vehicles switches the form to add mode and unlocks card type
                    // and dates; a user who already has vehicles keeps them locked.
                    if (iQueryableInfo.Count() <= 0)
                    {
                        DataOperateType = DataOptType.Insert;
                        cbxCardTypeCode.Enabled = true;
                        dtpBeginDate.Enabled = true;
                        dtpEndDate.Enabled = true;
                        btnAdd.Visible = true;
                    }
                    else
                    {
                        cbxCardTypeCode.Enabled = false;
                        dtpBeginDate.Enabled = false;
                        dtpEndDate.Enabled = false;
                        btnAdd.Visible = false;
                    }
                    // Disposing and clearing the provider makes the next access build a new
                    // service instance.
                    dataProvide.Dispose();
                    dataProvide = null;
                }
                catch (Exception ex)
                {
                    SysMessageBox.ShowMessageBoxError(this, ex.Message);
                }
                // In add mode a blank record is appended to the current page and bound, which
                // keeps the owner fields just filled in because the setter skips clearing them in
                // add mode.
                if (DataOperateType == DataOptType.Insert)
                {
                    Tcc_VehicleInfo vehicleInfo = new Tcc_VehicleInfo();
                    base.InsertDataInfo<Tcc_VehicleInfo>(curPageInfos, vehicleInfo, ref curRowIndex);
                    cbxHasVehicle.DataSource = null;
                    curItemInfo = vehicleInfo;
                }
            }
            else if (DataOperateType == DataOptType.Update)
            {
                iQueryableInfo = dataProvide.ReadInfoListByDeptCode(treeNode.Name).AsQueryable();
            }
        }

        /// <summary>
        /// 初始化用户树
        /// </summary>
        private void initUserTree()
        {
            // Waits one second on the calling thread, then queues `initTree` onto the form's UI
            // thread with BeginInvoke so tree controls are touched only there.
            Thread.Sleep(1000);
            InitTreeDele initTreeDele = new InitTreeDele(
                () => { initTree(); });
            BeginInvoke(initTreeDele);
        }

        private void initTree()
        {
            // The tree shows at most the first 100 users, matching the note in the left panel;
            // other users are reached through the search box.
            deptUserTreeView1.initTree(iDeptQueryableInfo, iUserQueryableInfo.Take(100));
            cbxDept.InitTree(iDeptQueryableInfo);
            deptUserTreeView1.CurTreeView.ExpandAll();
        }

        /// <summary>
        /// dataGrid分页事件
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            // The base class fills `curPageInfos` with the rows of the newly shown page.
            base.DataGridPageChange<Tcc_VehicleInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// dataGrid行变化事件
        /// </summary>
        private void dataGridRowChange()
        {
            try
            {
                // Binds the selected row to the editor, then reloads the owner's plates and the
                // lane checks for that vehicle, in that order, because both read the freshly bound
                // record.
                curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
                initTempVehicleList();
                initLVChannel();
            }
            catch (Exception ex)
            {
                SysMessageBox.ShowMessageBoxError(this, ex.Message);
            }
        }

        /// <summary>
        /// 事件委托处理方法
        /// </summary>
        /// <param name="eventOptType"> 事件类型<see cref="EventOptType"/></param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // After the base handler has run, the current DataOperateType decides which controls
            // are enabled.
            base.EventOptTypeDelProc(eventOptType);
            if (DataOperateType == DataOptType.Update)
            {
                cbxCardTypeCode.Enabled = false;
                dtpBeginDate.Enabled = false;
                dtpEndDate.Enabled = false;
                btnAdd.Visible = false;
            }
            // The deposit can only be entered when adding; `needToAddToReport` likewise arms the
            // account-change entry only for saves that start in add mode.
            txtForegifts.Enabled = (DataOperateType == DataOptType.Insert);
            txtAccountMoney.Enabled = false;
            needToAddToReport = DataOperateType == DataOptType.Insert;
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    btnAdd.Visible = true;
                    insertDataInfo();
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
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
                // Remembers the plate before editing, so `updateCarNum` can detect a plate change
                // at save time.
                case EventOptType.Update:
                    preCarNum = curItemInfo.VehicleNo;
                    break;
            }
        }

        /// <summary>
        /// 增加数据
        /// </summary>
        private void insertDataInfo()
        {
            // Fills the plate combo with the prefix list, empties the grid and prepares a new
            // owner number before binding a blank record.
            ConstItemDataMng.InitComboBox(txtVehicleNo, ConstItemDataMng.VehicleNoFirstChs);
            iQueryableInfo = new List<Tcc_VehicleInfo>().AsQueryable();
            Tcc_VehicleInfo addItem = new Tcc_VehicleInfo();
            txtUserNo.Text = getAutoMaxUserNo();
            // The new owner has no ID yet: the record bound below must not take the previous one's.
            UserId = Guid.Empty;
            txtUserName.Clear();
            txtTelephone.Clear();
            dtpBeginDate.Enabled = true;
            dtpEndDate.Enabled = true;
            cbxCardTypeCode.Enabled = true;
            btnAdd.Visible = true;
            dtpBeginDate.Value = DateTime.Now;
            // New records default to a validity from now until one month later; `AddMonths` clamps
            // to the last day of a shorter month.
            dtpEndDate.Value = DateTime.Now.AddMonths(1);
            dataGridPager1.MoveToLastPage();
            base.InsertDataInfo<Tcc_VehicleInfo>(curPageInfos, addItem, ref curRowIndex);
            curItemInfo = addItem;
            // Unlocks the tree and clears its selection, and empties both extra-plate lists, so
            // nothing from the previous owner carries into the new record.
            SetTreeViewEnable(true);
            deptUserTreeView1.CurTreeView.SelectedNode = null;
            cbxHasVehicle.DataSource = null;
            tempVehicleList.Clear();
            tempDeleteList.Clear();
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void deleteDataInfo()
        {
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void queryDataInfo()
        {
            // Disposes and clears any existing provider, so the reload below reads through a new
            // service instance.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable(); ;
            iUserQueryableInfo = UserDataService.ReadAllInfoQueryable();
                iQueryableInfo = dataProvide.ReadNoBlackVehicleInfo();
        }
        /// <summary>
        /// 做操作前的验证
        /// </summary>
        private bool doValidate()
        {
            // Checks run in order and stop at the first failure, showing a message and returning
            // false; the last two loops only prune the extra-plate lists and never fail.
            if (this.txtUserName.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "发行人员姓名不能为空");
                txtUserName.Focus();
                return false;
            }
            if (this.txtVehicleNo.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车牌号码不能为空");
                this.txtVehicleNo.Focus();
                return false;
            }
            // A plate must be at least 7 characters after normalization; for example a prefix plus
            // five characters (6 in total) is rejected.
            if (CarNumHelper.CheckCarNum(txtVehicleNo.Text).Length < 7)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车牌号码必须大于等于7位");
                this.txtVehicleNo.Focus();
                return false;
            }

            if (this.dtpBeginDate.Value > this.dtpEndDate.Value)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "有效期起日不能大于有效期止日");
                return false;
            }
            // The end date may lie at most ten years after the current moment.
            DateTime maxDataTime = DateTime.Now.AddYears(10);
            if (maxDataTime < dtpEndDate.Value)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车辆使用有效止日不能超过10年");
                return false;
            }
            if (this.DataOperateType == DataOptType.Insert)
            {
                // In add mode any stored vehicle with the same plate blocks the save; in edit mode
                // the check uses the overload that takes the whole record.
                if (this.dataProvide.ReadOneInfoByCarNum(CarNumHelper.CheckCarNum(this.txtVehicleNo.Text)) != null)
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "该车辆已经在车场发行，不能重复发行");
                    return false;
                }
            }
            if (this.DataOperateType == DataOptType.Update)
            {
                if (this.dataProvide.ReadOneInfoByCarNum(curItemInfo) != null)
                {
                    SysMessageBox.ShowMessageBoxWarning(this, "该车辆已经在车场发行，不能重复发行");
                    return false;
                }
            }
            // Index-based loop that advances only when nothing is removed: for ["A","B","C"] where
            // "B" is already stored, i stays at 1 after removing "B" and then checks "C".
            for (int i = 0; i < tempVehicleList.Count; )
            {
                if (dataProvide.ReadOneInfoByCarNum(tempVehicleList[i]) != null)
                {//如果车牌已经被添加到系统中，则从列表中删除该车牌
                    tempVehicleList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            //检查之前被删除但点击保存后未保存成功的车牌
            for (int i = 0; i < tempDeleteList.Count;)
            {
                if (dataProvide.ReadOneInfoByCarNum(tempDeleteList[i]) == null)
                {
                    tempDeleteList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存所有缓冲区发生改变的数据
        /// </summary>
        private void saveDataInfo()
        {
            string resultMsg = string.Empty;
            // If the `DOG` business check fails, the error is shown and the application exits
            // without the close confirmation dialog.
            if (!DOG.getInstance().CheckDogBusiness(ref resultMsg))
            {
                SysMessageBox.ShowMessageBoxError(this, resultMsg);
                ConstItemDataMng.ShowCloseConfirmDialog = false;
                Application.Exit();
                return;
            }
            saveVehicleInfo();
        }

        /// <summary>
        /// 保存车辆信息（加密锁检查通过之后）
        /// </summary>
        private void saveVehicleInfo()
        {
            if (doValidate())
            {
                // The owner's plate list also holds the plate being edited; removing it here keeps
                // that plate from being added a second time as an extra vehicle.
                if (tempVehicleList.Contains(CarNumHelper.CheckCarNum(txtVehicleNo.Text)))
                {
                    tempVehicleList.Remove(CarNumHelper.CheckCarNum(txtVehicleNo.Text));
                }
                if (DataOperateType == DataOptType.Insert)
                {
                    curItemInfo.PublishTime = DateTime.Now;
                    Report_SysLogService.SaveSysOptLog("发行车辆" + curItemInfo.VehicleNo);
                }
                if (DataOperateType == DataOptType.Update)
                {
                    Report_SysLogService.SaveSysOptLog("修改车辆" + curItemInfo.VehicleNo);
                }

                DataOptType userOp = DataOptType.Update;
                // Looks the owner up by user number; a missing owner is created with a new GUID,
                // and the user write later uses Add instead of Upd.
                Pub_UseBaseInfo user = userDataService.ReadOneInfo(txtUserNo.Text);
                if (user == null)
                {
                    user = new Pub_UseBaseInfo();
                    user.UserID = Guid.NewGuid();
                    user.UserNo = txtUserNo.Text;
                    userOp = DataOptType.Insert;
                }
                // `UserId` must be set before the next `curItemInfo` read, since the getter copies
                // it into the vehicle's UserID.
                UserId = user.UserID;
                user.BirthDate = DateTime.Now;
                user.Tels = txtTelephone.Text;
                user.UserName = txtUserName.Text.Trim();

                if (cbxDept.SelectedNode == null)
                {//如果节点为空则部门信息为空
                    user.DeptCode = "";
                }
                else
                {
                    user.DeptCode = cbxDept.SelectedNode.Name;
                }
                // The tree is rebuilt only when the owner write succeeds, so new or renamed owners
                // appear in it.
                if (userDataService.OptOneDataInfo(userOp, user))
                {
                    initTree();
                }
                vehiclePurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
                deleteVehiclePurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
                // Reads the stored lane rights before any of them are changed below;
                // `getNeedDeletePurviewInfoList` compares against this snapshot.
                oldPurviewInfoList = VehiclePurviewService.ReadInfoListByVehicleID(curItemInfo.VehicleID);
                // Every lane ends up in exactly one list: checked lanes go to the grant list and
                // unchecked lanes go to the delete list.
                foreach (ListViewItem item in lvChannel.Items)
                {
                    Tcc_ChannelInfo channelInfo = item.Tag as Tcc_ChannelInfo;
                    if (item.Checked)
                    {
                        //车辆添加车道，记录到车辆授权表中
                        vehiclePurviewInfoList.Add(new Tcc_VehiclePurviewInfo(curItemInfo.VehicleID, channelInfo.ChannelID, ""));
                    }
                    else
                    {
                        deleteVehiclePurviewInfoList.Add(new Tcc_VehiclePurviewInfo(curItemInfo.VehicleID, channelInfo.ChannelID, ""));
                    }
                }
                // Edit saves first move entry records to the new plate, then delete extra plates
                // the user removed, and then write the report with code "06"; add saves write code
                // "01".
                if (DataOperateType == DataOptType.Update)
                {
                    updateCarNum(curItemInfo);
                    if (tempDeleteList.Count > 0)
                    {
                        Tcc_VehicleInfo tempInfo = null;
                        List<Tcc_VehiclePurviewInfo> tempPurviewInfoList = null;
                        foreach (var item in tempDeleteList)
                        {
                            // Each removed plate is read before its row is deleted, so its
                            // VehicleID is still available for reading its lane rights and for the
                            // delete whitelist command.
                            tempInfo = dataProvide.ReadOneInfoByCarNum(item);
                            // Single quotes in the plate are doubled, keeping the value inside the
                            // SQL string literal.
                            dataProvide.ExecuteSQL(string.Format("delete from Tcc_VehicleInfo where VehicleNo = '{0}' ", item.Replace("'", "''")));
                            tempPurviewInfoList = VehiclePurviewService.ReadInfoListByVehicleID(tempInfo.VehicleID);
                            ReportDataMng.saveLossOptReport(tempInfo, "10");
                            Tcc_CommandDataMng.CreateSaveWListCommandInfo(tempInfo, tempPurviewInfoList, channelList.ToList(), DeviceCmdLevel.Level_Max, "删除白名单", 0);
                        }
                        tempDeleteList.Clear();
                    }
                    ReportDataMng.saveLossOptReport(curItemInfo, "06");
                }
                else
                {
                    ReportDataMng.saveLossOptReport(curItemInfo, "01");
                }

                // Each extra plate becomes its own vehicle record that copies the editor fields,
                // gets the same checked lanes and queues its own add whitelist command.
                if (tempVehicleList.Count > 0)
                {
                    Tcc_VehicleInfo tempInfo = null;
                    List<Tcc_VehiclePurviewInfo> tempPurviewInfoList = null;
                    foreach (var item in tempVehicleList)
                    {
                        tempInfo = new Tcc_VehicleInfo();
                        getSameNewVehicle(item, ref tempInfo);
                        dataProvide.OptOneDataInfo(DataOptType.Insert, tempInfo);
                        ReportDataMng.saveLossOptReport(tempInfo, "01");
                        tempPurviewInfoList = new List<Tcc_VehiclePurviewInfo>();
                        //重新构建车场权限
                        foreach (ListViewItem item2 in lvChannel.Items)
                        {
                            Tcc_ChannelInfo channelInfo = item2.Tag as Tcc_ChannelInfo;
                            if (item2.Checked)
                            {
                                //车辆添加车道，记录到车辆授权表中
                                tempPurviewInfoList.Add(new Tcc_VehiclePurviewInfo(tempInfo.VehicleID, channelInfo.ChannelID, ""));
                            }
                        }
                        VehiclePurviewService.OptBatchDataInfo(DataOptType.Update, tempPurviewInfoList.AsQueryable());
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(tempInfo, tempPurviewInfoList, channelList.ToList(), DeviceCmdLevel.Level_Max, "增加白名单", 0);
                    }
                }
                // Saves the main vehicle, then locks card type and dates again as for an existing
                // record.
                SaveDataInfo(dataProvide, curItemInfo);
                cbxCardTypeCode.Enabled = false;
                dtpBeginDate.Enabled = false;
                dtpEndDate.Enabled = false;
                btnAdd.Visible = false;
                // Unchecked lane rights are deleted before the checked ones are written, so a lane
                // never stays in both states.
                VehiclePurviewService.OptBatchDataInfo(DataOptType.Delete, deleteVehiclePurviewInfoList.AsQueryable(),true);
                VehiclePurviewService.OptBatchDataInfo(DataOptType.Update, vehiclePurviewInfoList.AsQueryable());
                // Only the first save after entering add mode records the deposit, and only when
                // it is above zero; the flag is then cleared so saving again does not book it
                // twice.
                if (needToAddToReport)
                {
                    //保存账务变动信息
                    if (curItemInfo.Foregifts > 0)
                    {
                        saveAccChangeReport(curItemInfo, curItemInfo.Foregifts, "00");
                    }
                    needToAddToReport = false;
                }
                //修改数据
                DallaViaervices.ChangeVehicleCodeType(curItemInfo);

                // For UseState "01" the checked lanes are added to the whitelist and lanes that
                // lost their rights are removed from it; for "02" a blacklist command is queued
                // instead.
                switch (curItemInfo.UseState)
                {
                    case "01":
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(curItemInfo, vehiclePurviewInfoList, channelList.ToList(), DeviceCmdLevel.Level_Max, "增加白名单", 0);
                        var sList = getNeedDeletePurviewInfoList();
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(curItemInfo, sList, channelList.ToList(), DeviceCmdLevel.Level_Max, "删除白名单", 0);
                        break;
                    case "02":
                        // `tempInfo` is the same cached object `_curItemInfo`, so setting UseState
                        // to "04" changes the bound record until the next getter read copies the
                        // state combo back in.
                        Tcc_VehicleInfo tempInfo = curItemInfo;
                        tempInfo.UseState = "04";
                        Tcc_CommandDataMng.CreateSaveWListCommandInfo(tempInfo, DeviceCmdLevel.Level_Max, "添加黑名单", 0);
                        break;
                }
                SysMessageBox.ShowMessageBoxInfo(this, "车辆信息保存成功");
                // Reloads the grid with every vehicle of the saved owner, including the extra
                // plates just added.
                iQueryableInfo = dataProvide.ReadInfoListByUserNo(user.UserNo).AsQueryable();
            }
            else
            {
                // A refused record stays in the editor; Save, which disabled itself, takes it
                // again once corrected.
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the given record from the editor like the `curItemInfo` getter, but with the extra
        /// plate number and the balance taken from the balance box; an empty box gives 0.
        /// </summary>
        private void getSameNewVehicle(string vehicleNo,ref Tcc_VehicleInfo v)
        {
            v.UserID = UserId;
            v.OpenRule = "01";
            if (txtForegifts.Text != string.Empty)
                v.Foregifts = decimal.Parse(txtForegifts.Text);
            v.BeginDate = DateFormat.GetDayBeginDate(dtpBeginDate.Value);
            v.EndDate = DateFormat.GetDayEndDate(dtpEndDate.Value);
            v.Remark = txtRemark.Text;
            v.StationNo = txtStationNo.Text;
            v.VehicleColor = "";
            v.VehicleNo = vehicleNo;
            v.VehicleModel = cbxVehicleModel.SelectedValue as string;
            v.UseState = cbxUseState.SelectedValue as string;
            v.AccountMoney = string.IsNullOrEmpty(txtAccountMoney.Text.Trim())?0:decimal.Parse(txtAccountMoney.Text.Trim());
            v.CardTypeCode = cbxCardTypeCode.SelectedValue as string;
            v.ChangeTime = DateTime.Now;
            v.OptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            v.PublishOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            v.UserName = txtUserName.Text.Trim();
            v.UserNo = txtUserNo.Text;
            v.DeptCode = cbxDept.SelectedNode.Name;
            v.PublishTime = DateTime.Now;
        }

        /// <summary>
        /// 根据车辆更改情况更新进出记录信息
        /// </summary>
        /// <param name="vehicleInfo">车辆信息</param>
        /// <param name="UserID">用户ID</param>
        private void changeVehicleCodeType(string vehicleInfo, Guid UserID)
        {
            // Updates the owner's entry records that lie in the areas from `GetBigArealID`, using
            // the current vehicle's plate, card type and validity.
            List<Report_VehicleInInfo> inInfos = InInfoService.ReadInfoListByVehicleNo(curItemInfo.VehicleNo);
            if (inInfos.Count() > 0)
            {
                List<Guid> guids = Tcc_AreaInfoService.GetBigArealID();
                bool PMbyArea = Tcc_GeneralParams.ProessPMByArea;
                Pub_UseBaseInfo user = Pub_UseBaseInfoService.ReadUserInfo(UserID);
                foreach (Report_VehicleInInfo inInfo in inInfos)
                {
                    if (guids.Contains(inInfo.AreaID))
                    {
                        // The card type is switched only while the owner has fewer parked vehicles
                        // in that area than `VehicleCount` and today lies inside the validity
                        // range; owner name, number and department are updated regardless.
                        if (InInfoService.ReadVehiclerCount(inInfo.AreaID, user.UserNo, PMbyArea) < user.VehicleCount)
                        {
                            if (curItemInfo.BeginDate <= DateTime.Now && curItemInfo.EndDate >= DateTime.Now)
                            {
                                // The card type code is parsed as hexadecimal into a byte, so "36"
                                // is stored as 0x36 (54).
                                inInfo.CardTypeCode = Convert.ToByte(curItemInfo.CardTypeCode, 16);
                                inInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(curItemInfo.CardTypeCode);
                            }
                        }
                        inInfo.UserNo = user.UserNo;
                        inInfo.UserName = user.UserName;
                        if (user.DeptCode != null)
                        {
                            inInfo.DeptName = Pub_DeptInfoService.ReadDeptName(user.DeptCode);
                        }
                    }
                }
                InInfoService.OptBatchDataInfo(DataOptType.Update, inInfos.AsQueryable());
            }
        }

        /// <summary>
        ///  获取需要删除的权限列表
        /// </summary>
        /// <returns></returns>
        private List<Tcc_VehiclePurviewInfo> getNeedDeletePurviewInfoList()
        {
            // Returns the rights that existed before the save and whose lanes are now unchecked;
            // for stored lanes A and B with only A still checked, the result holds B.
            List<Tcc_VehiclePurviewInfo> resultList = new List<Tcc_VehiclePurviewInfo>();
            foreach (Tcc_VehiclePurviewInfo oldPurviewInfo in oldPurviewInfoList)
            {
                var result = deleteVehiclePurviewInfoList.Where(p => p.ChannelID == oldPurviewInfo.ChannelID && p.VehicleID == oldPurviewInfo.VehicleID);
                resultList.AddRange(result);
            }
            return resultList;
        }

        /// <summary>
        /// 回退数据
        /// </summary>
        private void cancelDataInfo()
        {
            try
            {
                // The base class rolls back the current row and may move `curRowIndex`; the bounds
                // check avoids rebinding when the index is past the end of the page.
                base.CancelDataInfo<Tcc_VehicleInfo>(curPageInfos, ref curRowIndex);
                if (curRowIndex < curPageInfos.Count)
                {
                    curItemInfo = curPageInfos[curRowIndex];
                }
            }
            catch (Exception ex)
            {
                SysMessageBox.ShowMessageBoxError(this, ex.Message);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void refurbishDataInfo()
        {
            // Reloads the grid, then rebuilds the lane list and its checks, because the lanes or
            // stored rights may have changed.
            base.RefurbishDataInfo<Tcc_VehicleInfo>(iQueryableInfo, dataProvide);
            initListView();
            initLVChannel();
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void importDataInfo()
        {

        }

        /// <summary>
        /// 所有发行车辆信息
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfoAll
        {
            get
            {
                // Loaded once on first access and never refreshed afterwards.
                if (_iQueryableInfoAll == null)
                {
                    _iQueryableInfoAll = dataProvide.ReadNoBlackVehicleInfo();
                }
                return _iQueryableInfoAll;
            }
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        private void exportDataInfo()
        {
            if (iQueryableInfo == null)
            {
                return;
            }
            // Logs the number of exported vehicles before the pager writes them out.
            Report_SysLogService.SaveSysOptLog("导出车辆信息" + iQueryableInfo.Count() + "辆");
            dataGridPager1.ExportData(iQueryableInfo);
        }

        /// <summary>
        /// 更新DataGrid当前行值
        /// </summary>
        private void updateGridViewRowData()
        {
            // Pushes the editor's values (through the `curItemInfo` getter) into the current grid
            // row.
            base.UpdateGridViewRowData<Tcc_VehicleInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        /// <summary>
        /// 使用指定文件创建Image对像
        /// </summary>
        /// <param name="fname">文件路径</param>
        /// <returns>返回文件对象</returns>
        private Image getImageInfo(string fname)
        {
            if (File.Exists(fname))
            {
                // Reads the whole file into memory and builds the image from a memory stream, so
                // the file is closed once the image exists; `Image.FromStream` needs its stream to
                // stay open for as long as the image is used.
                FileStream fs = new FileStream(fname, FileMode.Open, FileAccess.Read);	//文件流
                byte[] pic = new byte[fs.Length];						//图片缓存
                fs.Position = 0;
                fs.Read(pic, 0, (int)fs.Length);
                fs.Close();

                MemoryStream stream = new System.IO.MemoryStream(pic);	//在内存中创建图片流
                Image image = Image.FromStream(stream);					//使用图片流创建Image

                return image;
            }
            else
            {
                // A missing file gives null, which clears the picture box.
                return null;
            }
        }
        /// <summary>
        /// 获取车辆图片
        /// </summary>
        private void getPhotoImageFromView()
        {
            // An empty picture box clears the stored photo.
            if (pbxPhotos.Image == null)
            {
                _curItemInfo.Photos = null;
                return;
            }
            System.IO.MemoryStream stream = new System.IO.MemoryStream();			//建立内存流
            // The image is redrawn at the picture box size and stored as JPEG, so with the 243×129
            // box every saved photo is 243×129 whatever the source size.
            Image image = new Bitmap(pbxPhotos.Image, pbxPhotos.Size);				//从pictureBox中的Image创建image对象
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg); //以JPEG格式保存到流对像中
            _curItemInfo.Photos = stream.ToArray();
            stream.Close();															//释放流
        }

        /// <summary>
        /// 显示车辆图片
        /// </summary>
        private void updatePhotoImageView()
        {
            Image image;
            // A record without photo bytes clears the picture box; otherwise the bytes are decoded
            // into an image.
            if (_curItemInfo.Photos == null)
            {
                image = null;
            }
            else
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream(_curItemInfo.Photos);	//数据流读入内存
                using (Image decoded = Image.FromStream(stream))									//从流中创建image对象
                    image = new Bitmap(decoded);
                stream.Close();																		//释放数据流
            }
            pbxPhotos.Image = image;																//PictureBox控件显示图片
        }

        private void btnSelectPic_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // Limits the file choice to JPG, PNG and BMP files and to one file.
            openFileDialog.Filter = "选择车辆图片|*.jpg;*.png;*.bmp";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "选择车辆图片";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                pbxPhotos.Image = getImageInfo(openFileDialog.FileName);
            }
        }

        private void cmsSelectMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The context menu inverts every lane check, clears them all or sets them all,
            // depending on the item clicked.
            if (e.ClickedItem == tsptFxSelectAll)
            {
                foreach (ListViewItem item in lvChannel.Items)
                {
                    item.Checked = !item.Checked;
                }
                return;
            }
            if (e.ClickedItem == tsptUnSelectAll)
            {
                foreach (ListViewItem item in lvChannel.Items)
                {
                    item.Checked = false;
                }
                return;
            }
            if (e.ClickedItem == tsptSelectAll)
            {
                foreach (ListViewItem item in lvChannel.Items)
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// 保存账务变动信息
        /// </summary>
        /// <param name="userInfo"></param>
        private void saveAccChangeReport(Tcc_VehicleInfo vehicle, decimal chargeMoney, string chargeType)
        {
            // Builds the account-change entry from the vehicle, amount and charge type, then adds
            // it through the lazily created service.
            Report_AccChangeInfo accChangeInfo = ReportDataMng.GetAccChangeReport(vehicle, chargeMoney, chargeType);
            AccChangeService.OptOneDataInfo(DataOptType.Insert, accChangeInfo);
        }

        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (code 8) always passes; any other key that is not a digit 0–9 is
            // swallowed, so the amount boxes take whole numbers only.
            if ((int)e.KeyChar != 8)
            {
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((int)e.KeyChar != 8)
            {
                // Letters are upper-cased before testing, so typing "a" enters "A".
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
                // Accepts one character from the CJK range 一 to 龥, a space, a digit or an
                // upper-case letter; all other keys are swallowed.
                Regex regex = new Regex("^[一-龥 0-9 A-Z]$");
                if (!regex.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs on the search button: it filters users whose number, name and plate all contain the
        /// typed parts, and loads the matching vehicles into the grid.
        /// </summary>
        private void cbxSearchUserNo_TextChanged(object sender, EventArgs e)
        {
            IQueryable<Pub_UseBaseInfo> query = null;
            try
            {
                string userNo = cbxSearchUserNo.Text.Trim();
                string userName = cbxSearchUserName.Text.Trim();
                string carNum = TxtPlateNo.Text.Trim();
                List<string> userParams = new List<string>();
                string userSql = "select * from Pub_UseBaseInfo where 1=1 and UserNo like {0} and UserName like {1} and UserNo in (select UserNo from Tcc_VehicleInfo where VehicleNo like {2})";
                // Each input is wrapped in % on both sides, so "12" becomes "%12%", and an empty
                // box becomes "%%", which matches any value.
                userParams.Add("%" + userNo + "%");
                userParams.Add("%" + userName + "%");
                userParams.Add("%" + carNum + "%");
                List<string> vehicleParams = new List<string>();
                string vehicleSql = @"select * from  Tcc_VehicleInfo where VehicleNo like {0}  and UserNo like {1} and UserNo in (select UserNo from Pub_UseBaseInfo where UserName like {2}) ";
                vehicleParams.Add("%" + carNum + "%");
                vehicleParams.Add("%" + userNo + "%");
                vehicleParams.Add("%" + userName + "%");
                // Users must also own a plate that matches; the tree then shows at most 100 of
                // them, like the default load.
                query = UserDataService.ReadInfoListBySQL<Pub_UseBaseInfo>(userSql, userParams.ToArray()).AsQueryable();
                iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_VehicleInfo>(vehicleSql, vehicleParams.ToArray()).AsQueryable();
                deptUserTreeView1.initTree(iDeptQueryableInfo, query.Take(100));
                deptUserTreeView1.CurTreeView.ExpandAll();
            }
            catch (Exception message)
            {
                MessageBox.Show(message.Message);
            }
        }

        private void cbxCardTypeCode_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Only card type names beginning with 月 or 免 allow extra plates for one owner; all
            // other types disable the add and delete buttons.
            if (cbxCardTypeCode.Text.StartsWith("月") || cbxCardTypeCode.Text.StartsWith("免"))
            {
                btnAddOtherCarNum.Enabled = true;
                btnDelete.Enabled = true;
            }
            else
            {
                btnAddOtherCarNum.Enabled = false;
                btnDelete.Enabled = false;
            }
            txtAccountMoney.Enabled = false;
        }

        private void txtVehicleNo_Click(object sender, EventArgs e)
        {
            // Moves the caret after the existing text, so typing continues after the prefixed
            // province character.
            txtVehicleNo.SelectionStart = txtVehicleNo.Text.Length;
            txtVehicleNo.SelectionLength = 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // After the user dialog returns OK, the chosen person fills the owner fields, the tree
            // is rebuilt and a new vehicle is started for that person.
            using (Pub.Form_Pub_UserDialog dialog = new Pub.Form_Pub_UserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Pub_UseBaseInfo user = dialog.curItemInfo;
                    txtUserName.Text = user.UserName;
                    txtUserNo.Text = user.UserNo;
                    txtTelephone.Text = user.Tels;
                    cbxDept.Text = dialog.getDeptName(user.DeptCode);
                    var node = new TreeNode();
                    node.Name = user.DeptCode;
                    node.Text = dialog.getDeptName(user.DeptCode);
                    cbxDept.SelectedNode = node;
                    initTree();
                    insertInfo();
                }
            }
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        private void insertInfo()
        {
            Tcc_VehicleInfo addItem = new Tcc_VehicleInfo();
            cbxHasVehicle.DataSource = null;
            tempVehicleList.Clear();
            tempDeleteList.Clear();
            iQueryableInfo = new List<Tcc_VehicleInfo>().AsQueryable();
            // When the current page already holds vehicles, the new one takes the validity and
            // card type of the first row, and those fields are locked so all of the owner's
            // vehicles share them.
            if (curPageInfos.Count() > 0)
            {
                Tcc_VehicleInfo tempInfo = curPageInfos[0]; ;
                dtpBeginDate.Value = tempInfo.BeginDate;
                dtpEndDate.Value = tempInfo.EndDate;
                cbxCardTypeCode.SelectedValue = tempInfo.CardTypeCode;
                dtpBeginDate.Enabled = false;
                dtpEndDate.Enabled = false;
                cbxCardTypeCode.Enabled = false;
                addItem.BeginDate = tempInfo.BeginDate;
                addItem.EndDate = tempInfo.EndDate;
            }
            else
            {
                // Without existing rows the new vehicle gets editable dates from now to one month
                // later.
                dtpBeginDate.Enabled = true;
                dtpEndDate.Enabled = true;
                dtpBeginDate.Value = DateTime.Now;
                dtpEndDate.Value = DateTime.Now.AddMonths(1);
            }
            // Moves the pager to the last page, then appends the blank record and binds it to the
            // editor.
            dataGridPager1.MoveToLastPage();
            base.InsertDataInfo<Tcc_VehicleInfo>(curPageInfos, addItem, ref curRowIndex);
            curItemInfo = addItem;
        }

        /// <summary>
        /// 更新车牌
        /// </summary>
        /// <param name="currentVehicle">当前编辑的车辆信息</param>
        private void updateCarNum(Tcc_VehicleInfo currentVehicle)
        {
            // Acts only when the plate changed and the old plate is not queued for deletion; entry
            // records of the old plate fall back to a temporary card type, and entry records of
            // the new plate are re-rated.
            if (!preCarNum.Equals(currentVehicle.VehicleNo) && !tempDeleteList.Contains(preCarNum))
            {
                List<Report_VehicleInInfo> inInfos = InInfoService.ReadInfoListByVehicleNo(this.preCarNum);
                List<Tcc_VehicleInfo> vehicleInfoList = dataProvide.ReadInfoListByUserID(currentVehicle.UserID).ToList();
                Tcc_OnePMVehicleInfo oPMVehicleInfo = Tcc_OnePMVehicleInfoService.ReadOnePMVehicleInfo(preCarNum);
                List<Report_VehicleInInfo> newInInfos = InInfoService.ReadInfoListByVehicleNo(currentVehicle.VehicleNo);
                Pub_UseBaseInfo user = Pub_UseBaseInfoService.ReadUserInfo(currentVehicle.UserID);
                // Count of the owner's vehicles currently recorded as entered, compared below with
                // the owner's `VehicleCount`.
                int count = InInfoService.ReadVehiclerCount(currentVehicle.UserNo);
                string oldTypeName = string.Empty;
                if (inInfos.Count() > 0)
                {
                    foreach (Report_VehicleInInfo inInfo in inInfos)
                    {
                        inInfo.CardTypeCode = Convert.ToByte(GetMonthToTempCardTypeCode(currentVehicle.CardTypeCode, out oldTypeName), 16);
                        inInfo.UserTypeName = oldTypeName;
                    }
                    InInfoService.OptBatchDataInfo(DataOptType.Update, inInfos.AsQueryable());
                }
                if (newInInfos.Count() > 0)
                {
                    bool isfirst = true;
                    foreach (Report_VehicleInInfo inInfo in newInInfos)
                    {
                        if (oPMVehicleInfo != null)
                        {
                            // Only the first entry record whose time is before the pay end time of
                            // the old plate's one-position record moves that record to the new
                            // plate; later records do not move it again.
                            if (isfirst)
                                if (oPMVehicleInfo.PayEndTime > inInfo.InTime)
                                {
                                    oPMVehicleInfo.VehicleNo = currentVehicle.VehicleNo;
                                    Tcc_OnePMVehicleInfoService.SaveOnePMVehicleInfo(oPMVehicleInfo);
                                    isfirst = false;
                                }
                        }
                        //月租车信息
                        if (inInfo.InTime >= currentVehicle.BeginDate && inInfo.InTime <= currentVehicle.EndDate && count < user.VehicleCount)
                        {
                            inInfo.CardTypeCode = Convert.ToByte(currentVehicle.CardTypeCode, 16);
                            inInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(currentVehicle.CardTypeCode);
                        }
                        else
                        {
                            inInfo.CardTypeCode = Convert.ToByte(GetMonthToTempCardTypeCode(currentVehicle.CardTypeCode, out oldTypeName), 16);
                            inInfo.UserTypeName = oldTypeName;
                        }
                    }
                    // If no entry record took over the old plate's one-position record, that
                    // record is deleted.
                    if (isfirst)
                    {
                        Tcc_OnePMVehicleInfoService.DeleteOnePMVehicleInfo(this.preCarNum);
                    }
                    InInfoService.OptBatchDataInfo(DataOptType.Update, newInInfos.AsQueryable());
                    Report_SysLogService.SaveSysOptLog(string.Format("车牌{0}更改为{1}", preCarNum, currentVehicle.VehicleNo));
                }
            }
        }

        /// <summary>
        ///  月租车变成临时车时车牌模板
        /// </summary>
        /// <param name="monthCardTypeCode">原来月租车类型代码</param>
        /// <param name="cardTypeName">临时车类型名</param>
        /// <returns>返回</returns>
        public static string GetMonthToTempCardTypeCode(string monthCardTypeCode, out string cardTypeName)
        {
            // Maps a card type code to a temporary type code and name: "32", "41" and "33" give
            // "36"/临时车A, "3B", "3E" and "34" give "37"/临时车B, "3C" and "35" give "38"/临时车C, "3D"
            // and "3A" give "39"/临时车D, and any other code gives "36"/临时车A.
            string result = "36";
            cardTypeName = "临时车A";
            switch (monthCardTypeCode)
            {
                case "32":
                case "41":
                case "33":
                    result = "36";
                    cardTypeName = "临时车A";
                    break;
                case "3B":
                case "3E":
                case "34":
                    result = "37";
                    cardTypeName = "临时车B";
                    break;
                case "3C":
                case "35":
                    result = "38";
                    cardTypeName = "临时车C";
                    break;
                case "3D":
                case "3A":
                    result = "39";
                    cardTypeName = "临时车D";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 获取下一个人员编号
        /// </summary>
        /// <returns></returns>
        private string getAutoMaxUserNo()
        {
            // Takes the largest stored user number and adds one, zero-padded to eight digits:
            // "00000123" gives "00000124".
            string sql = @"Select Max(UserNo) As MaxUserNo From  Pub_UseBaseInfo";
            string userNo = dataProvide.ReadFirstInfoBySQL<string>("0",sql);
            int id = 0;
            // A value that does not parse leaves id at 0, so the result is "00000001".
            int.TryParse(userNo, out id);
            id++;
            return id.ToString("00000000");
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            // Add enables Save, and Save disables itself before saving and is enabled again when
            // the checks refuse the record, so each new record is saved once per click of Add.
            btnSave.Enabled = true;
            insertDataInfo();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            btnSave.Enabled = false;
            saveDataInfo();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancelDataInfo();
        }

        private void btnEsc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAddOtherCarNum_Click(object sender, EventArgs e)
        {
            // The extra plate is normalized, must have at least 7 characters and must not already
            // be issued or waiting in the list.
            string currentNo = CarNumHelper.CheckCarNum(cbxOtherVehicle.Text);
            if (currentNo.Length < 7)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "车牌号码必须大于等于7位");
                cbxOtherVehicle.Focus();
                return;
            }
            if (dataProvide.ReadOneInfoByCarNum(CarNumHelper.CheckCarNum(cbxOtherVehicle.Text)) != null)
            {
                SysMessageBox.ShowMessageBoxWarning(this, "该车辆已经在车场发行，不能重复发行");
                return;
            }
            if (tempVehicleList.Contains(cbxOtherVehicle.Text))
            {
                SysMessageBox.ShowMessageBoxWarning(this, "该车辆已经添加，不能重复添加");
                return;
            }
            // Adding a plate also takes it off the delete list, so removing and re-adding the same
            // plate before saving cancels out.
            tempVehicleList.Add(currentNo);
            tempDeleteList.Remove(currentNo);
            // Setting DataSource to null and back makes the combo re-read the changed list.
            cbxHasVehicle.DataSource = null;
            cbxHasVehicle.DataSource = tempVehicleList;
            if (cbxHasVehicle.Items.Count > 0)
            {
                cbxHasVehicle.SelectedIndex = 0;
            }
            SysMessageBox.ShowMessageBoxInfo(this, "添加成功，点击保存后生效");
            cbxOtherVehicle.Text = Tcc_GeneralParams.FirstVehicleNo;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The owner must keep at least one plate, so deleting is refused when the list has one
            // entry or none.
            if (tempVehicleList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "没有可删除的车牌号码");
                return;
            }
            if (tempVehicleList.Count == 1)
            {
                SysMessageBox.ShowMessageBoxInfo(this, "最后一个车牌号码不能删除");
                return;
            }
            // In edit mode the save deletes each listed plate's row and then writes the edited
            // record, so the plate that record was read with cannot be deleted here.
            if (DataOperateType == DataOptType.Update && cbxHasVehicle.Text.Equals(preCarNum))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "当前编辑的车牌号码不能删除");
                return;
            }
            // The selected plate moves from the kept list to the delete list; the database row is
            // deleted only by the next save.
            tempVehicleList.Remove(cbxHasVehicle.Text);
            tempDeleteList.Add(cbxHasVehicle.Text);
            cbxHasVehicle.DataSource = null;
            cbxHasVehicle.DataSource = tempVehicleList;
            if (cbxHasVehicle.Items.Count > 0)
            {
                cbxHasVehicle.SelectedIndex = 0;
            }
            SysMessageBox.ShowMessageBoxInfo(this, "删除成功，点击保存后生效");
        }
        #endregion

    }
}
