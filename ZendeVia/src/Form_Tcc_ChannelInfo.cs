/*
 * Manages parking lane records through a paged grid and an edit panel. Init fills the lookup combo
 * boxes and hands the lane query to the pager; each row change copies the selected lane into the
 * controls through curItemInfo; toolbar actions arrive through EventOptTypeDelProc. curItemInfo
 * works in both directions: its setter writes a lane into the controls, and its getter copies the
 * controls back into the same object on every read. Saving checks the name, device, area and
 * workstation, stores the lane and notifies the video thread. When the auto boxes are ticked, it
 * then bulk-authorizes vehicles and queues list commands through fields that doAuth and doDownload
 * share.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using System.Threading;
using DallaVia;
using ZendeVia.Tcc;

namespace ZendeVia
{
    public partial class Form_Tcc_ChannelInfo : FormBaseInfo
    {
        /// <summary>
        /// Name caches for the coded grid columns, keyed by stored code. These three are static, so
        /// every instance of this form shares them and a name is looked up only once per process.
        /// </summary>
        private static Hashtable htInOutSign = new Hashtable();
        private static Hashtable htOpenMode = new Hashtable();
        private static Hashtable htUseState = new Hashtable();
        /// <summary>
        /// Grid row of the edited lane on the current page; -1 until the pager or an insert sets it
        /// through its out parameter.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// Per-instance name caches for the temp card type, device, area and workstation columns.
        /// All three device columns share htDeviceMain because device IDs are unique Guids.
        /// </summary>
        private Hashtable httempCardTypeCode = new Hashtable();
        private Hashtable htDeviceMain = new Hashtable();
        private Hashtable htDeviceSub = new Hashtable();
        private Hashtable htAreaID = new Hashtable();
        private Hashtable htWorkStationID = new Hashtable();
        private Tcc_ChannelInfoService _dataProvide;
        private Tcc_TempUserPurviewService tempUserPurviewService;
        /// <summary>
        /// Set after the first pager init, so the column definitions are passed to the pager only
        /// once.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Tcc_ChannelInfo> _iQueryableInfo;

        private List<Tcc_ChannelInfo> curPageInfos;
        private Tcc_ChannelInfo _curItemInfo;

        private Tcc_VehicleInfoService _dataVehicleProvide;
        private Tcc_VehiclePurviewService vehiclePurviewService;
        /// <summary>
        /// Vehicles and channels for the current bulk authorization, filled by AuthAllVehicle and
        /// read by doAuth and doDownload.
        /// </summary>
        private List<Tcc_VehicleInfo> authVehicleInfoList;
        private List<Tcc_ChannelInfo> authChannelInfoList;
        /// <summary>
        /// Purview records built by doAuth; doDownload filters them per vehicle, so an
        /// authorization run must come before a download.
        /// </summary>
        private List<Tcc_VehiclePurviewInfo> tempVehiclePurviewInfo;
        private Form_Progress progess;
        private List<Tcc_VehicleInfo> vehicleInfoList;
        /// <summary>
        /// Chooses which list doDownload queues; DownloadVehicle sets it just before each run.
        /// </summary>
        private Boolean doWhite = true;
        #region 构造函数
        public Form_Tcc_ChannelInfo()
        {
            InitializeComponent();
            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            this.EventOptTypeDel = EventOptTypeDelProc;
            // Hiding and showing the card type group depends on this handler, which is attached
            // here rather than in the designer.
            this.comBoxOpenMode.SelectedIndexChanged += new System.EventHandler(this.comBoxOpenMode_SelectedIndexChanged);
        }
        #endregion

        #region 重写方法   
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
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // With isInit false the form is shown as it was last left, keeping the loaded lists
            // and grid position.
            if (isInit)
            {
                Init();
            }
            this.Show();
        }
        public override void Init()
        {
            base.Init();
            // The query and import buttons are hidden; importDataInfo has an empty body.
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            // The next three boxes read their items from the constant table under the given group
            // names, which the cell formatter also uses to turn codes into names.
            ConstItemDataMng.InitComboBox(comBoxInOutSign, "InOutSign");
            ConstItemDataMng.InitComboBox(comBoxOpenMode, "ChannelOpenMode");
            ConstItemDataMng.InitComboBox(comBoxUseState, "ChannelUseState");
            initlistViewCardTypeCodes();

            initTempCardTypes();
            initDeviceList();
            initAreaInfoList();
            initWorkstationList();

            cbxFFKZ.DataSource = GeneralData.GeneralDataInfo.FfkzList();
            // Assigning through the property runs its setter, which counts the rows and
            // initializes the pager.
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
        }
        #endregion

        #region 用户自定义开闸类型
        private void initlistViewCardTypeCodes()
        {
            // Only constant items under these four names become entries in the checkable card type
            // list.
            List<Pub_ConstItemInfo> tempCardList = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "月租车", "储值车", "免费车" });
            ConstItemDataMng.InitListView(this.listViewCardTypeCodes, tempCardList);
        }
        #endregion

        #region 临时车类型
        private void initTempCardTypes()
        {
            List<Pub_ConstItemInfo> constItemList = Pub_ConstItemService.ReadInfoListByItemName("临时车");
            // A "无" entry with an empty code goes first and is selected by default, so a lane can
            // be saved with no card type change. The grid formatter leaves empty codes blank.
            Pub_ConstItemInfo itemNone = new Pub_ConstItemInfo();
            itemNone.ItemCode = "";
            itemNone.ItemName = "无";
            constItemList.Insert(0, itemNone);
            ConstItemDataMng.InitComboBox(this.comBoxTempCardType, constItemList, "ItemCode", "ItemName");
            if (comBoxTempCardType.Items.Count > 0) { comBoxTempCardType.SelectedIndex = 0; }
        }
        #endregion

        #region 设备信息
        private void initDeviceList()
        {
            // If no service of the expected type is available, the method returns and every device
            // box stays empty.
            Tcc_DeviceInfoService deviceService = Data_Provide<Tcc_DeviceInfo>.GetService() as Tcc_DeviceInfoService;
            if (deviceService == null)
            {
                return;
            }
            try
            {
                // Lists for the main device box are read by device type "01". This box gets no "无"
                // entry, so the first real device is preselected.
                List<Tcc_DeviceInfo> deviceInfos = deviceService.ReadInfoListByDeviceType("01");
                ConstItemDataMng.InitComboBox(this.comBoxDeviceMain, deviceInfos, "DeviceID", "DeviceName");
                if (comBoxDeviceMain.Items.Count > 0)
                { comBoxDeviceMain.SelectedIndex = 0; }

                deviceInfos = deviceService.ReadInfoListByDeviceType("02");
                // A single placeholder with Guid.Empty is shared by the sub, standard, capture and
                // tel boxes, so "none" is saved as Guid.Empty.
                Tcc_DeviceInfo d = new Tcc_DeviceInfo();
                d.DeviceID = Guid.Empty;
                d.DeviceName = "无";
                deviceInfos.Insert(0, d);
                ConstItemDataMng.InitComboBox(this.comBoxDeviceSub, deviceInfos, "DeviceID", "DeviceName");
                if (comBoxDeviceSub.Items.Count > 0)
                { comBoxDeviceSub.SelectedIndex = 0; }

                // Type "02" is read a second time so that cbxDeviceStandard binds to its own list
                // rather than the one already bound to comBoxDeviceSub.
                List<Tcc_DeviceInfo> deviceInfos2 = deviceService.ReadInfoListByDeviceType("02");
                deviceInfos2.Insert(0, d);
                ConstItemDataMng.InitComboBox(this.cbxDeviceStandard, deviceInfos2, "DeviceID", "DeviceName");
                if (cbxDeviceStandard.Items.Count > 0)
                { cbxDeviceStandard.SelectedIndex = 0; }

                deviceInfos = deviceService.ReadInfoListByDeviceType("03");
                deviceInfos.Insert(0, d);
                ConstItemDataMng.InitComboBox(this.comBoxDeviceCaptue, deviceInfos, "DeviceID", "DeviceName");
                if (comBoxDeviceCaptue.Items.Count > 0)
                { comBoxDeviceCaptue.SelectedIndex = 0; }


                // Type "03" is likewise read again, so cbxDeviceTel gets its own list apart from
                // comBoxDeviceCaptue.
                List<Tcc_DeviceInfo> deviceInfos1 = deviceService.ReadInfoListByDeviceType("03");
                deviceInfos1.Insert(0, d);
                ConstItemDataMng.InitComboBox(this.cbxDeviceTel, deviceInfos1, "DeviceID", "DeviceName");
                if (cbxDeviceTel.Items.Count > 0)
                { cbxDeviceTel.SelectedIndex = 0; }

               
            }
            finally
            {
                // Each fill method gets a fresh service and disposes it in finally, even when a
                // read throws.
                deviceService.Dispose();
            }
        }
        #endregion
        #region 车场
        private void initAreaInfoList()
        {
            Tcc_AreaInfoService areaService = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;
            if (areaService == null)
            {
                return;
            }
            try
            {
                List<Tcc_AreaInfo> areaInfos = areaService.ReadAllInfoList();
                // Only real areas and workstations are offered, with no "无" entry, so once any
                // exist the first one is always selected.
                ConstItemDataMng.InitComboBox(this.comBoxAreaID, areaInfos, "AreaID", "AreaName");
                if (comBoxAreaID.Items.Count > 0)
                { comBoxAreaID.SelectedIndex = 0; }
            }
            finally
            {
                areaService.Dispose();
            }
        }
        #endregion
        #region 工作站
        private void initWorkstationList()
        {
            Tcc_WorkstationInfoService service = Data_Provide<Tcc_WorkstationInfo>.GetService() as Tcc_WorkstationInfoService;
            if (service == null)
            {
                return;
            }
            try
            {
                List<Tcc_WorkstationInfo> infos = service.ReadAllInfoList();
                ConstItemDataMng.InitComboBox(this.comBoxWorkStationID, infos, "WorkStationID", "WorkStationName");
                if (comBoxWorkStationID.Items.Count > 0)
                { comBoxWorkStationID.SelectedIndex = 0; }
            }
            finally
            {
                service.Dispose();
            }
        }
        #endregion
        #region 数据封装
        /// <summary>
        /// Lazily created channel service that stays for the life of the form; queryDataInfo
        /// disposes it and sets the field to null so that the next read creates a new one.
        /// </summary>
        private Tcc_ChannelInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return _dataProvide;
            }
        }
        protected Tcc_TempUserPurviewService TempUserPurviewService
        {
            get
            {
                if (tempUserPurviewService == null)
                {
                    tempUserPurviewService = Data_Provide<Tcc_TempUserPurviewInfo>.GetService() as Tcc_TempUserPurviewService; ;
                }
                return tempUserPurviewService;
            }
            // Replacing the service does not dispose the old one.
            set { tempUserPurviewService = value; }
        }
        #endregion
        #region 数据集合
        private IQueryable<Tcc_ChannelInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                // The base class keeps its own copy of the query through IQueryableDataInfo.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn)
                {
                    // This count runs a query against the source each time the query is replaced.
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    // Only the first assignment builds the column list. For example, the Init call
                    // passes 18 columns, and a later refresh from queryDataInfo passes only the
                    // new count.
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }
        #endregion
        #region 初始化数据源
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> DataColumnInfoList = new List<Pub_DataColumnInfo>();
            // Reading curItemInfo here is only a way to get the entity type name for the columns.
            // As a side effect it creates _curItemInfo if needed and fills it from the controls.
            String tableName = curItemInfo.GetType().Name;
            // Each entry gives the property, header, visibility and width. Codes and IDs shown
            // here are turned into names by dataGridCellFormatting.
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ChannelID", "车道ID", false, 120));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ChannelName", "车道名称", true, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "InOutSign", "出入标识", true, 100));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "OpenMode", "开闸方式", true, 120));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CardTypeCodes", "用户自定义开闸车类型", false, 200));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "TempCardTypeCode", "更改车类", true, 100));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "FlowNo", "流程编号", false, 100));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "UseState", "使用状态", true, 100));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceMain", "主控设备", true, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceSub", "显示设备", true, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceCaptue", "证件抓拍相机", false, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceTel", "手机号码输入终端", false, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceStandard", "剩余车位显示屏", false, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "AreaID", "车场区域", true, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "WorkStationID", "工作站", true, 160));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ShowConfirmDialog", "是否弹窗", false, 80));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "UseNonlicetOpen", "非法开闸板", false, 80));
            DataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", true, 200));
            return DataColumnInfoList;
        }
        #endregion
        #region 当前项
        /// <summary>
        /// The getter has side effects: every read overwrites the held lane's fields with the
        /// current control values. Save and validation code therefore always sees what is on
        /// screen.
        /// </summary>
        private Tcc_ChannelInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_ChannelInfo();
                }
                _curItemInfo.ChannelName = textChannelName.Text;

                // If a box has no selection, the lane keeps its earlier value for that field
                // instead of being cleared.
                if (comBoxInOutSign.SelectedValue != null)
                { _curItemInfo.InOutSign = (string)comBoxInOutSign.SelectedValue; }

                if (comBoxTempCardType.SelectedValue != null)
                { _curItemInfo.TempCardTypeCode = (string)comBoxTempCardType.SelectedValue; }

                if (comBoxOpenMode.SelectedValue != null) { 
                    _curItemInfo.OpenMode = (string)comBoxOpenMode.SelectedValue;
                }

                if (comBoxUseState.SelectedValue != null)
                { _curItemInfo.UseState = (string)comBoxUseState.SelectedValue; }

                if (comBoxDeviceMain.SelectedValue != null)
                { _curItemInfo.DeviceMain = (Guid)comBoxDeviceMain.SelectedValue; }

                if (comBoxDeviceSub.SelectedValue != null)
                { _curItemInfo.DeviceSub = (Guid)comBoxDeviceSub.SelectedValue; }

                if (comBoxDeviceCaptue.SelectedValue != null)
                { _curItemInfo.DeviceCaptue = (Guid)comBoxDeviceCaptue.SelectedValue; }

                if (cbxDeviceTel.SelectedValue != null)
                { _curItemInfo.DeviceTel = (Guid)cbxDeviceTel.SelectedValue; }
                

                if (cbxDeviceStandard.SelectedValue != null)
                { _curItemInfo.DeviceStandard = (Guid)cbxDeviceStandard.SelectedValue; }


                if (comBoxAreaID.SelectedValue != null)
                { _curItemInfo.AreaID = (Guid)comBoxAreaID.SelectedValue; }

                if (comBoxWorkStationID.SelectedValue != null)
                { _curItemInfo.WorkStationID = (Guid)comBoxWorkStationID.SelectedValue; }
                // The chosen FFKZ entry's value field is stored as an int.
                if (cbxFFKZ.SelectedValue != null)
                { _curItemInfo.UseNonlicetOpen = Convert.ToInt32(cbxFFKZ.SelectedValue); }
                // When no card types are checked, what GetListViewCardTypes returns is stored
                // unchanged.
                _curItemInfo.CardTypeCodes = ConstItemDataMng.GetListViewCardTypes(listViewCardTypeCodes);
                _curItemInfo.ShowConfirmDialog = chkShowConfirmDialog.Checked ? 1 : 0;
                _curItemInfo.Remark = textRemark.Text;

                return _curItemInfo;
            }

            set
            {
                // Assigning null clears the edit controls; deleteDataInfo relies on this when no
                // next row is left.
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    textChannelName.Text = _curItemInfo.ChannelName;

                    if (_curItemInfo.InOutSign != null) { comBoxInOutSign.SelectedValue = _curItemInfo.InOutSign; }
                    if (_curItemInfo.TempCardTypeCode != null) { comBoxTempCardType.SelectedValue = _curItemInfo.TempCardTypeCode; }
                    if (_curItemInfo.OpenMode != null) { comBoxOpenMode.SelectedValue = _curItemInfo.OpenMode; }
                    if (_curItemInfo.UseState != null) { comBoxUseState.SelectedValue = _curItemInfo.UseState; }

                    if (_curItemInfo.DeviceMain != null)
                    {
                        comBoxDeviceMain.SelectedValue = _curItemInfo.DeviceMain;
                    }
                    if (_curItemInfo.DeviceSub != null)
                    {
                        comBoxDeviceSub.SelectedValue = _curItemInfo.DeviceSub;
                    }
                    if (_curItemInfo.DeviceCaptue != null)
                    {
                        comBoxDeviceCaptue.SelectedValue = _curItemInfo.DeviceCaptue;
                    }

                    if (_curItemInfo.DeviceTel != null)
                    {
                        cbxDeviceTel.SelectedValue = _curItemInfo.DeviceTel;
                    }

                    if (_curItemInfo.DeviceStandard != null)
                    {
                        cbxDeviceStandard.SelectedValue = _curItemInfo.DeviceStandard;
                    }

                    if (_curItemInfo.AreaID != null)
                    {
                        comBoxAreaID.SelectedValue = _curItemInfo.AreaID;
                    }

                    if (_curItemInfo.WorkStationID != null)
                    {
                        comBoxWorkStationID.SelectedValue = _curItemInfo.WorkStationID;
                    }
                    // The stored number is used directly as a list position. A value outside the
                    // FfkzList range would make this assignment throw.
                    cbxFFKZ.SelectedIndex = _curItemInfo.UseNonlicetOpen;
                    chkShowConfirmDialog.Checked = _curItemInfo.ShowConfirmDialog == 1 ? true : false;
                    ConstItemDataMng.SetListViewCardTypes(listViewCardTypeCodes, _curItemInfo.CardTypeCodes);
                    textRemark.Text = _curItemInfo.Remark;
                }
                else
                {

                    // The clear branch does not touch cbxFFKZ or chkShowConfirmDialog, so those
                    // keep their last state.
                    textChannelName.Clear();
                    comBoxInOutSign.Text = string.Empty;
                    comBoxTempCardType.Text = string.Empty;
                    comBoxOpenMode.Text = string.Empty;
                    comBoxUseState.Text = string.Empty;
                    comBoxDeviceMain.Text = string.Empty;
                    comBoxDeviceSub.Text = string.Empty;
                    comBoxDeviceCaptue.Text = string.Empty;
                    cbxDeviceTel.Text = string.Empty;
                    cbxDeviceStandard.Text = string.Empty;
                    comBoxAreaID.Text = string.Empty;
                    comBoxWorkStationID.Text = string.Empty;
                    ConstItemDataMng.SetListViewCardTypes(listViewCardTypeCodes, null);
                    textRemark.Clear();
                }
            }
        }
        #endregion

        #region 事件处理
        private void dataGridPageChange(EventArgs e)
        {
            // The base class pages the query and returns the rows now shown, which later insert,
            // delete and cancel operations index into.
            this.DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }
        private void dataGridRowChange()
        {
            // The pager returns the selected row and its index. Assigning the row loads it into
            // the edit controls.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_ChannelInfo;
        }
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            String columnValue = string.Empty;
            // Each coded column is swapped for its display name, and the name is cached by code so
            // the constant table is read once per distinct code. For example, the first
            // "InOutSign" cell with code "1" calls GetItemName once; later "1" cells read
            // htInOutSign.
            if (columns[e.ColumnIndex].Name.Equals("InOutSign"))
            {
                columnValue = (string)e.Value;
                // An empty code returns from the whole method and leaves the cell unformatted, so
                // a "无" temp card type shows as blank.
                if (columnValue.Length < 1) { return; }
                if (htInOutSign[columnValue] == null)
                {
                    htInOutSign[columnValue] = Pub_ConstItemService.GetItemName("InOutSign", columnValue);
                }
                e.Value = htInOutSign[columnValue];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("OpenMode"))
            {
                columnValue = (string)e.Value;
                if (columnValue.Length < 1) { return; }
                if (htOpenMode[columnValue] == null)
                {
                    htOpenMode[columnValue] = Pub_ConstItemService.GetItemName("ChannelOpenMode", columnValue);
                }
                e.Value = htOpenMode[columnValue];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("TempCardTypeCode"))
            {
                columnValue = (string)e.Value;
                if (columnValue.Length < 1) { return; }
                if (httempCardTypeCode[columnValue] == null)
                {
                    // Codes in this column are looked up under "TempUserType", not the group used
                    // to fill the combo box.
                    httempCardTypeCode[columnValue] = Pub_ConstItemService.GetItemName("TempUserType", columnValue);
                }
                e.Value = httempCardTypeCode[columnValue];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("UseState"))
            {
                columnValue = (string)e.Value;
                if (columnValue.Length < 1) { return; }
                if (htUseState[columnValue] == null)
                {
                    htUseState[columnValue] = Pub_ConstItemService.GetItemName("ChannelUseState", columnValue);
                }
                e.Value = htUseState[columnValue];
                e.FormattingApplied = true;
            }
            // The main, display and capture device columns share one cache. The tel and standard
            // device columns are hidden and are not formatted.
            if ((new String[] { "DeviceMain", "DeviceSub", "DeviceCaptue" }).Contains(columns[e.ColumnIndex].Name))
            {
                Guid guidValue = (Guid)e.Value;
                if (htDeviceMain[guidValue] == null)
                {
                    htDeviceMain[guidValue] = Tcc_DeviceInfoService.GetDeviceName(guidValue);
                }
                e.Value = htDeviceMain[guidValue];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("AreaID"))
            {
                Guid guidValue = (Guid)e.Value;
                if (htAreaID[guidValue] == null)
                {
                    htAreaID[guidValue] = Tcc_AreaInfoService.GetAreaName(guidValue);
                }
                e.Value = htAreaID[guidValue];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("WorkStationID"))
            {
                Guid guidValue = (Guid)e.Value;
                if (htWorkStationID[guidValue] == null)
                {
                    htWorkStationID[guidValue] = Tcc_WorkstationInfoService.GetWorkStationName(guidValue);
                }
                e.Value = htWorkStationID[guidValue];
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 数据操作时的处理函数
        /// </summary>
        /// <param name="eventOptType">操作类型</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first; the lane-specific work follows.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert: //添加车道
                    insertDataInfo();
                    // A newly added lane starts with auto authorize and auto download ticked and
                    // editable, so saving it runs both bulk steps unless the user unticks them.
                    chkAutoAuth.Checked = true;
                    chkAutoDownload.Checked = true;
                    chkAutoAuth.Enabled = true;
                    chkAutoDownload.Enabled = true;
                    break;
                case EventOptType.Delete: //删除车道
                    deleteDataInfo();
                    break;
                case EventOptType.Update: //复制车道                                       
                    // A copied lane has both boxes unticked and locked, so saving it never starts
                    // bulk authorization or list download.
                    chkAutoAuth.Checked = false;
                    chkAutoDownload.Checked = false;
                    chkAutoAuth.Enabled = false;
                    chkAutoDownload.Enabled = false;
                    break;
                case EventOptType.Query: //查询车道
                    queryDataInfo();
                    break;
                case EventOptType.Save: //保存车道
                    saveDataInfo();
                    break;
                case EventOptType.Cancel: //取消车道
                    cancelDataInfo();
                    break;
                case EventOptType.Refurbish: //刷新车道
                    refurbishDataInfo();
                    break;
                case EventOptType.Import: //导入车道
                    importDataInfo();
                    break;
                case EventOptType.Export: //导出车道
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave://刷新网格数据
                    updateGridViewRowData();
                    break;
            }
        }
        /// <summary>
        /// 获取车道名称
        /// </summary>
        /// <returns></returns>
        private String getChannelName()
        {
            // Tries "车道1" through "车道32" and returns the first name not yet stored. For example,
            // if 车道1 and 车道2 exist, it returns "车道3".
            for (int i = 1; i <= 32; i++)
            {
                if (dataProvide.ReadOneInfo("车道" + i) == null)
                {
                    return "车道" + i;
                }
            }
            // If all 32 names are taken, "车道1" is returned; saving then stops at the duplicate
            // name check unless the user renames the lane.
            return "车道1";
        }
        /// <summary>
        /// 插入车道
        /// </summary>
        private void insertDataInfo()
        {
            // The new row goes to the last page, so the pager moves there before the row is added.
            this.dataGridPager1.MoveToLastPage();
            Tcc_ChannelInfo itemInfo = new Tcc_ChannelInfo();
            itemInfo.ChannelName = getChannelName();
         
            this.InsertDataInfo(curPageInfos, itemInfo, ref curRowIndex);
            // Only the default name is set; the device, area and workstation boxes keep their
            // current selections. Area and workstation are then forced back to their first
            // entries.
            curItemInfo = itemInfo;
            if (comBoxAreaID.Items.Count > 0)
            { comBoxAreaID.SelectedIndex = 0; }
            if (comBoxWorkStationID.Items.Count > 0)
            { comBoxWorkStationID.SelectedIndex = 0; }
        }
        /// <summary>
        /// 删除车道
        /// </summary>
        private void deleteDataInfo()
        {
            
            Tcc_ChannelInfo itemInfoNext = null;//被删除的下一行的车道信息
            // The lane is captured before DeleteDataInfo moves the selection, so the video thread
            // is told which lane was removed.
            Tcc_ChannelInfo itemInfo = curItemInfo;
            this.DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref itemInfoNext);
            if (!curPageInfos.Contains(itemInfo))
                DownVideoF_Thread.DeleteChannelThread(itemInfo);
            // When no row follows, itemInfoNext is null and the edit controls are cleared.
            curItemInfo = itemInfoNext;
        }
        /// <summary>
        /// 查询车道
        /// </summary>
        private void queryDataInfo()
        {
            if (_dataProvide != null)
            {
                // Dropping the cached service makes the reload below read through a fresh one.
                dataProvide.Dispose();
                _dataProvide = null;
            }
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
        }
        /// <summary>
        /// 保存车道
        /// </summary>
        private void saveDataInfo()
        {
            //判断名称是否为空
            String channelName = textChannelName.Text.Trim();
            // The name is checked after trimming, so a name of only spaces counts as empty.
            if (channelName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxStop(this, "车场名称不能为空，请输入！");
                return;
            }
            //判断车道名称是否已经存在
            Tcc_ChannelInfo info = dataProvide.ReadOneInfo(channelName);
            if (info != null)
            {
                // A stored lane with this name is a conflict when appending. When modifying, it is
                // a conflict only if its ChannelID differs from the edited lane. For example,
                // saving an unchanged name on an existing lane finds that same lane and is
                // allowed.
                Boolean isExistName = (DataOperateType == DataOptType.Insert ||
                                      (DataOperateType == DataOptType.Browse &&
                                      info.ChannelID != curItemInfo.ChannelID));
                if (isExistName)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的车道名称已存在系统中，请重新输入！");
                    return;
                }
            }
            //警告设备是否已被使用
            if (this.validateDeviceIsUse())
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，您选择的主控设备已被其它车道使用，请选择其它未使用的设备！");
                return;
            }
            //判断主控设备是否为空
            if (comBoxDeviceMain.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "请选择主控设备！");
                return;
            }
            //判断所在车场是否为空
            if (comBoxAreaID.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "请选择车道所在车场区域！");
                return;
            }
            //判断工作站
            if (comBoxWorkStationID.SelectedValue == null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "请选择车道所属工作站！");
                return;
            }
            if (DataOperateType == DataOptType.Insert)
            {
                // Temp card rights for the new lane are written before the lane itself is saved,
                // using whatever ChannelID the lane object holds at this point.
                AuthTempCardToChannel(curItemInfo);
            }
            // Each use of curItemInfo from here on reads the controls again into the same object.
            SaveDataInfo(dataProvide, curItemInfo);//执行车道数据的添加和修改
            //通知视频服务线程
            DownVideoF_Thread.AddChannelThread(curItemInfo);
            if (chkAutoAuth.Checked)
            {
                // Bulk authorization runs only after the lane is stored. Download depends on
                // authorization, since doDownload reads the purview records that doAuth builds.
                AuthAllVehicle(curItemInfo);
                if (chkAutoDownload.Checked && tempVehiclePurviewInfo != null && authChannelInfoList != null)
                {
                    // The white list (0) is queued first, then the black list (1); each shows its
                    // own modal progress dialog.
                    DownloadVehicle(0);
                    DownloadVehicle(1);
                }
            }
        }

        //------------------------------------------------
        //默认临时车可授权所有车道，不管授权如何变化
        private void AuthTempCardToChannel(Tcc_ChannelInfo channel)
        {
            List<Tcc_TempUserPurviewInfo> infoList = new List<Tcc_TempUserPurviewInfo>();
            // Twelve fixed codes are each granted to the lane with an empty remark, and all are
            // written in one batch append.
            infoList.Add(new Tcc_TempUserPurviewInfo("33", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("34", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("35", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("3A", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("36", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("37", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("38", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("39", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("43", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("44", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("45", channel.ChannelID, ""));
            infoList.Add(new Tcc_TempUserPurviewInfo("46", channel.ChannelID, ""));
            TempUserPurviewService.OptBatchDataInfo(DataOptType.Insert, infoList.AsQueryable());
        }
        private bool validateDeviceIsUse()
        {
            // Only the main device is checked for use by another lane; the display, capture, tel
            // and standard devices are not checked.
            bool flag = validateDeviceIsUse(comBoxDeviceMain.SelectedValue); ;
            return flag;
        }

        private bool validateDeviceIsUse(object selectedValue)
        {
            Boolean flag = false;
            Tcc_ChannelInfo chanInfo = null;
            if (selectedValue != null)
            {
                Guid deviceID = (Guid)selectedValue;
                //在添加时，肯定要判断，判断deviceID是否可用即判断deviceID是否为空 
                //在编辑时，也要判断，判断更改后的deviceID是否可用
                chanInfo = dataProvide.ReadOneInfoByDeviceID(deviceID);
                // A device counts as used only when it belongs to a different lane, so a lane may
                // keep its own device when it is edited.
                flag = (chanInfo != null && chanInfo.ChannelID != curItemInfo.ChannelID);
            }
            return flag;
        }

        /// <summary>
        /// Returns true when at least one channel-device link exists for the ID, and false when
        /// there is none or no service is available. The service is disposed on every path.
        /// </summary>
        private Boolean validateDeviceChannelInfo(Guid deviceID)
        {
            Tcc_ChannelDeviceService channelDeviceService = Data_Provide<Tcc_ChannelDeviceInfo>.GetService() as Tcc_ChannelDeviceService;
            if (channelDeviceService == null)
            {
                return false;
            }
            try
            {
                List<Tcc_ChannelDeviceInfo> ChannnelDeviceInfos = channelDeviceService.ReadInfoListByDeviceID(deviceID);
                return ChannnelDeviceInfos != null && ChannnelDeviceInfos.Count > 0;
            }
            finally
            {
                channelDeviceService.Dispose();
            }
        }
        private void cancelDataInfo()
        {
            this.CancelDataInfo(curPageInfos, ref curRowIndex);
            // The check keeps the index inside the page; if the index is past the last row, the
            // edit controls keep what they show.
            if (curRowIndex < curPageInfos.Count)
                curItemInfo = curPageInfos[curRowIndex];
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
            // Export does nothing until a query has been loaded.
            if (iQueryableInfo == null)
                return;
            dataGridPager1.ExportData(iQueryableInfo);
        }
        private void updateGridViewRowData()
        {
            // The grid row at curRowIndex is refreshed from the on-screen values, because reading
            // curItemInfo refreshes it.
            this.UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        #region 用户自定义开闸车类控件显示
        private void comBoxOpenMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comBoxOpenMode.SelectedValue != null)
            {
                // The custom card type group is visible only when the selected open mode code is
                // "04"; any other or empty selection hides it.
                this.gBoxSelectCardTypes.Visible = comBoxOpenMode.SelectedValue.ToString().Equals("04");
            }
            else
            {
                this.gBoxSelectCardTypes.Visible = false;
            }
        }
        #endregion
        /// <summary>
        /// 其它数据操作
        /// </summary>
        #region 方法
        private Tcc_VehicleInfoService dataVehicleProvide
        {
            get
            {
                if (_dataVehicleProvide == null)
                {
                    _dataVehicleProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataVehicleProvide;
            }
        }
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
                // Setting null disposes the held service, so the next read creates a new one.
                if (vehiclePurviewService != null && value == null)
                {
                    vehiclePurviewService.Dispose();
                }
                vehiclePurviewService = value;
            }
        }
        #region 批量车辆授权
        private void AuthAllVehicle(Tcc_ChannelInfo channel)
        {
            // Empty text filters and the widest date range ask ReadAuthVehicleInfo for every
            // vehicle it returns as authorizable.
            String carNO = "";
            String carOwner = "";
            DateTime validDate1 = DateTime.MinValue;
            DateTime validDate2 = DateTime.MaxValue;
            authChannelInfoList = null;
            tempVehiclePurviewInfo = null;
            try
            {
                authVehicleInfoList = dataVehicleProvide.ReadAuthVehicleInfo(carNO, carOwner, validDate1, validDate2).ToList();
                // With no vehicles, no dialog opens and doAuth does not run, so the shared lane and
                // purview fields stay empty.
                if (authVehicleInfoList.Count() != 0)
                {
                    authChannelInfoList = new List<Tcc_ChannelInfo>();


                    // Only the lane being saved is authorized, but doAuth and doDownload are
                    // written to loop over a list of lanes.
                    authChannelInfoList.Add(channel);

                    progess = new Form_Progress();
                    // The bar's maximum is the vehicle count because doAuth reports progress once
                    // per vehicle for each lane.
                    progess.progressBar.Maximum = authVehicleInfoList.Count();
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    // The progress dialog runs doAuth and stays open modally until it finishes.
                    progess.doProgessEvent = doAuth;
                    progess.doRefreshData = null;
                    progess.Title = "正在授权车辆到" + channel.ChannelName + "，请耐心等待...";
                    progess.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or authorizing is shown as a general error and written
                // to the text log; it is not rethrown to saveDataInfo.
                tempVehiclePurviewInfo = null;
                SysMessageBox.ShowMessageBoxError(this, "车辆授权出错");
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
        }

        #region 批量授权车辆到频道
        /// <summary>
        /// Builds one purview record per vehicle for each lane and saves them in a batch append.
        /// For example, with one lane and 120 vehicles it reports 1 to 120, then saves 120 records.
        /// </summary>
        private int doAuth()
        {
            tempVehiclePurviewInfo = new List<Tcc_VehiclePurviewInfo>();
            Tcc_VehiclePurviewInfo info;
            Boolean authResult = true;
            int allChannelNum = 0;
            int curVehicleNum = 0;
            foreach (Tcc_ChannelInfo cinfo in authChannelInfoList)
            {
                allChannelNum++;
                // The counter restarts for each lane so that it stays within the bar's maximum.
                curVehicleNum = 0;
                foreach (Tcc_VehicleInfo vinfo in authVehicleInfoList)
                {
                    curVehicleNum++;

                    progess.LabelStr = String.Format("正在对{0}进行授权，总共有{1}辆待授权车辆,已授权{2}辆车", cinfo.ChannelName, authVehicleInfoList.Count(), curVehicleNum);
                    progess.Worker.ReportProgress(curVehicleNum);

                    info = new Tcc_VehiclePurviewInfo();
                    info.ChannelID = cinfo.ChannelID;
                    info.VehicleID = vinfo.VehicleID;
                    info.Remark = "";
                    // The list is not cleared between lanes, so with several lanes each later
                    // batch would also hold the earlier lanes' records.
                    tempVehiclePurviewInfo.Add(info);
                }
                // Once a batch fails, authResult stays false and the later lanes skip saving.
                if (authResult)
                {
                    progess.LabelStr = String.Format("正在保存{0}授权数据...请稍等", cinfo.ChannelName);
                    progess.Worker.ReportProgress(curVehicleNum);
                    if (tempVehiclePurviewInfo.Count > 0)
                    {
                        authResult = VehiclePurviewService.OptBatchDataInfo(DataOptType.Insert, tempVehiclePurviewInfo.AsQueryable());
                    }
                    if (authResult)
                    {
                        progess.LabelStr = String.Format("{0}授权成功", cinfo.ChannelName);
                        progess.Worker.ReportProgress(curVehicleNum);
                        // The one-second pause leaves the success message visible before the next
                        // step.
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            Report_SysLogService.SaveSysOptLog(String.Format("添加车道时进行车辆批量授权操作：授权车道数量：{0},授权车辆数量：{1}", allChannelNum, authVehicleInfoList.Count()));
            // The dialog always gets -1 back, whether or not the save succeeded.
            return -1;
        }
        #endregion
        #region 下载名单
        private void DownloadVehicle(int flag)
        {
            // doWhite must be set before ExecDownload because doDownload reads it to pick the
            // command level and description.
            doWhite = flag == 0 ? true : false;
            if (flag == 0)
            {
                // Both list reads use empty filters, so every white or every black list vehicle is
                // queued.
                vehicleInfoList = dataVehicleProvide.ReadWhiteVehicleInfo("", "").ToList();
            }
            else
            {
                vehicleInfoList = dataVehicleProvide.ReadBlackVehicleInfo("", "").ToList();
            }
            ExecDownload(flag);
        }
        private void ExecDownload(int flag)
        {
            try
            {
                // A new dialog is made for each list, replacing the one used by doAuth; doDownload
                // reports through progess.
                progess = new Form_Progress();
                progess.progressBar.Maximum = vehicleInfoList.Count();
                progess.progressBar.Minimum = 0;
                progess.progressBar.Value = 0;
                progess.doProgessEvent = doDownload;
                progess.doRefreshData = null;
                progess.doUpdateViewEvent = null;
                // The title shows "白" for flag 0 and "黑" for any other flag.
                progess.Title = String.Format("正在下载{0}名单，可能需要比较长时间，请耐心等待...", flag == 0 ? "白" : "黑");
                progess.ShowDialog();
            }
            catch (Exception ex)
            {
                SysMessageBox.ShowMessageBoxError(this, String.Format("下载名单出现异常，请联系技术人员"));
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
        }
        private int doDownload()
        {
            List<Tcc_VehiclePurviewInfo> purviewList;
            int curNo = 0;
           
            foreach (Tcc_VehicleInfo vehicleInfo in vehicleInfoList)
            {
                curNo++;
                progess.LabelStr = String.Format("总共{0}个名单需要下载,已经下载{1}个名单", vehicleInfoList.Count(), curNo);
                progess.Worker.ReportProgress(curNo);
                // Only this run's authorization records for the vehicle are passed on. For
                // example, after authorizing one lane, each vehicle gets a list of at most one
                // record.
                purviewList = tempVehiclePurviewInfo.Where(p => p.VehicleID == vehicleInfo.VehicleID).ToList();

                if (doWhite)
                {
                    // White entries are queued at Normal level; the other branch uses the same
                    // command builder at Emergency level with a different description.
                    Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleInfo, purviewList, authChannelInfoList, DeviceCmdLevel.Level_Max, "增加白名单", 0);
                }
                else
                {
                    Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleInfo, purviewList, authChannelInfoList, DeviceCmdLevel.Level_Min, "删除白名单", 0);
                }
            }

            // The log records the list type and the vehicle count, whatever the queued commands
            // did.
            Report_SysLogService.SaveSysOptLog(String.Format("进行{0}名单下载，下载名单数量：{1}", doWhite ? "白" : "黑", vehicleInfoList.Count()));
            return -1;
        }
        #endregion
        #endregion
        #endregion

        private void chkAutoAuth_CheckedChanged(object sender, EventArgs e)
        {
            // The download box follows the authorize box: unticking authorize also unticks and
            // locks download, so a download can never be chosen without authorization.
            chkAutoDownload.Checked = chkAutoAuth.Checked;
            chkAutoDownload.Enabled = chkAutoAuth.Checked;
        }


        #region 查询事件
        private void btnAddCamera_Click(object sender, EventArgs e)
        {
            ShowDeviceDialog(0);
        }

        private void btnAddDisplay_Click(object sender, EventArgs e)
        {
            ShowDeviceDialog(1);
        }

        /// <summary>
        /// Flag 0 adds a main control device and refreshes comBoxDeviceMain from type "01"; any
        /// other flag refreshes comBoxDeviceSub from type "02". The lane name is passed to the
        /// dialog.
        /// </summary>
        private void ShowDeviceDialog(int flag)
        {
            Tcc_DeviceInfoService deviceInfoService = Data_Provide<Tcc_DeviceInfo>.GetService() as Tcc_DeviceInfoService;
            try
            {
            using (Form_Tcc_DeviceDialog deviceInfo = new Form_Tcc_DeviceDialog())
            {
                deviceInfo.init(flag, textChannelName.Text.Trim());
                if (deviceInfo.ShowDialog() == DialogResult.OK)
                {
                    if (flag == 0)
                    {
                        // The refreshed list is bound without a "无" entry, unlike the list built
                        // in initDeviceList, and the device the dialog returns is selected.
                        List<Tcc_DeviceInfo> deviceInfos = deviceInfoService.ReadInfoListByDeviceType("01");
                        ConstItemDataMng.InitComboBox(this.comBoxDeviceMain, deviceInfos, "DeviceID", "DeviceName");
                        this.comBoxDeviceMain.SelectedValue = deviceInfo.deviceID;

                    }
                    else
                    {
                        List<Tcc_DeviceInfo> deviceInfos = deviceInfoService.ReadInfoListByDeviceType("02");
                        ConstItemDataMng.InitComboBox(this.comBoxDeviceSub, deviceInfos, "DeviceID", "DeviceName");
                        this.comBoxDeviceSub.SelectedValue = deviceInfo.deviceID;
                    }
                }
            }
            }
            finally
            {
                if (deviceInfoService != null) deviceInfoService.Dispose();
            }
        }
        #endregion

        
    }
}
