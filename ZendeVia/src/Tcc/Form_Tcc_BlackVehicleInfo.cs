/*
 * Lists vehicles whose use state is "04", the state this screen both queries and writes, as a
 * paged blacklist grid, adds a plate to it and removes checked rows. Init hides the unused toolbar
 * buttons and runs the query. Assigning the query to iQueryableInfo pushes it into the base form
 * and the pager, which then raises page, row and cell-formatting events back into this form.
 * Toolbar actions arrive through EventOptTypeDelProc and go to the insert, delete, save, cancel
 * and refresh handlers. Save and delete write through the lazily created Tcc_VehicleInfoService
 * and queue gate-device commands through Tcc_CommandDataMng. Cell formatting turns stored codes
 * into names and caches each result in a per-column Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendeVia.Tcc;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using DallaVia;

namespace ZendeVia.Tcc
{
  /// <summary>
  /// Inherits the shared data-management frame from FormBaseInfo, including its grid pager,
  /// toolbar, DataOperateType mode and the generic insert, save, cancel and refresh helpers. This
  /// class adds only the blacklist rules for querying, saving and deleting.
  /// </summary>
  public class Form_Tcc_BlackVehicleInfo : FormBaseInfo
    {
        /// <summary>
        /// Starts at -1, meaning no row is selected. The pager and the base helpers take it by ref
        /// and move it as rows are selected, inserted or cancelled.
        /// </summary>
        private int curRowIndex = -1;               //当前行下标
        /// <summary>
        /// Each Hashtable here maps a raw code or key to its display text for one kind of grid
        /// column. They are filled lazily while cells are formatted and never cleared, so a label
        /// looked up once stays for the life of the form.
        /// </summary>
        Hashtable htStatusInfo = new Hashtable(); //状态信息
        Hashtable htUserNameInfo = new Hashtable(); //用户名信息
        Hashtable htCardTypeInfo = new Hashtable(); //卡类型信息
        Hashtable htVechiInfoModel = new Hashtable(); //车辆类型信息
        Hashtable htOpenRule = new Hashtable();   //开闸规则信息
        Hashtable htOptNameInfo = new Hashtable(); //操作员信息
        /// <summary>
        /// Holds the rows shown on the current page. DataGridPageChange fills it by ref, and
        /// insert, cancel and row-update work on this list rather than on the whole query.
        /// </summary>
        List<Tcc_VehicleInfo> curPageInfos;       //当前页数据
        #region Form_VehicleInfo 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_Tcc_BlackVehicleInfo()
        {
            //初始化窗体
            InitializeComponent();

            //注册换页事件
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);

            //注册换行事件
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);

            //注册格式化事件
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            //注入操作类型委托
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #endregion

        #region ShowForm 窗体的显示
        /// <summary>
        /// 窗体的显示
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowForm(IWin32Window owner)
        {
            // Init runs before Show so the grid already holds the query result when the window
            // appears.
            Init();
            this.Show();
        }
        #endregion

        #region ShowDialogForm 对话框窗体的显示
        /// <summary>
        /// 对话框窗体的显示
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            this.ShowDialog();
        }
        #endregion

        #region ShowForm 禁止再次初始化窗口
        /// <summary>
        /// 禁止再次初始化窗口
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isInit"></param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // When isInit is false the form is shown again without re-querying, so the current
            // list, page and edit state are kept.
            if(isInit)
            {
                Init();
            }
            this.Show();
        }
        #endregion

        #region Init 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // The base setup runs first; everything below adjusts the controls that the base frame
            // provides.
            base.Init();


            //初始化按钮区
            dataOptButton1.btQuery.Visible = false;
            // Hides the toolbar actions this screen does not offer, leaving insert, delete, save,
            // cancel and refresh.
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.toolStripSeparator1.Visible = false;
            dataOptButton1.btExport.Visible = false;
            dataOptButton1.btPreview.Visible = false;
            dataOptButton1.btPrint.Visible = false;
            dataOptButton1.btPrintUISet.Visible = false;
            dataOptButton1.btQuery.Visible = false;

            dataOptButton1.toolStripSeparator4.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            // The toolbar edit group starts disabled while the plate and remark area stays
            // enabled; cancelDataInfo restores this same pair of states.
            SetButtonEnable(groupBoxEdit.Controls, false);
            SetButtonEnable(gbxOperateArea.Controls, true);
            // Turns on the pager's checkbox column, which deleteDataInfo reads through
            // GetCheckDataBoundItem to find the rows to remove.
            dataGridPager1.SelectColumn = true;

            // The query has to run before the count check below, because iQueryableInfo is null
            // until it is first assigned.
            queryReportData();
            //初始化编辑区
              if (iQueryableInfo.Count() <= 0)
                  {
                      // With no blacklisted vehicles the form opens straight onto a blank new row
                      // in insert mode, so the first save adds a new entry.
                      insertDataInfo();
                      this.DataOperateType = DataOptType.Insert;
                  }
        }
        #endregion

        #region 接口中心
        /// <summary>
        /// Created on first use by the getter below. queryDataInfo disposes it and sets it to null
        /// so that the next access builds a new service.
        /// </summary>
        Tcc_VehicleInfoService _dataProvide;

        private Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if(_dataProvide==null)
                {
                    // The `as` cast leaves the field null if the returned service is not a
                    // Tcc_VehicleInfoService, and the getter then tries again on the next access.
                    _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
        }
        Pub_ConstItemService _constItemProvide;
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
        /// <summary>
        /// Used only by the operator-name branch of dataGridCellFormatting, where it is created on
        /// first lookup.
        /// </summary>
        Pub_OptInfoService optInfoService;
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
        #endregion

        #region iQueryableInfo 当前IQueryable数据
        /// <summary>
        /// Ensures the column definitions are passed to the pager only once; later assignments pass
        /// just the new row count.
        /// </summary>
        bool isInitChsColumn = false;
        IQueryable<Tcc_VehicleInfo> _iQueryableInfo;
        /// <summary>
        /// 当前IQueryable数据
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                // Every assignment also updates the base form's IQueryableDataInfo and
                // re-initialises the pager. Count() runs the query, so the pager's paging always
                // matches the latest list.
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable();

                if (isInitChsColumn)
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    // The first assignment also supplies the column list from
                    // initDataColumnInfoList, and the flag is set only after that call.
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }
        #endregion

        #region initDataColumnInfoList 初始化数据表列名
        /// <summary>
        /// 初始化数据表列名
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            // Each entry names the table key, the Tcc_VehicleInfo property, the Chinese header, a
            // boolean and a width. The property name has to match the grid column Name that
            // dataGridCellFormatting tests.
            List<Pub_DataColumnInfo> list = new List<Pub_DataColumnInfo>
            {
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","VehicleID","车辆ID",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","UserID","用户ID",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","UserNo","人员编号",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","UserName","人员姓名",true,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","DeptCode","部门名称",true,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","VehicleNo","车牌号码",true,120),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","UseState","使用状态",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","CardTypeCode","车场车类",true,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","VehicleModel","车辆型号",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","BeginDate","有效起日",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","EndDate","有效止日",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","VehicleColor","车辆颜色",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","Photos","车辆图片",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","Foregifts","押金",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","AccountMoney","储值余额",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","StationNo","车位编号",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","OpenRule","开闸规则",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","PublishTime","发行时间",false,120),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","ChangeTime","登记时间",true,160),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","Remark","备注",false,200),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","OptCode","登记操作员",true,160),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","PublishOptCode","发行操作员",false,100),
                 new Pub_DataColumnInfo("Tcc_VehicleInfo_Black","flag","标记",false,50)
            };
            return list;
        }
        #endregion

        #region curItemInfo 当前操作实体信息
        Tcc_VehicleInfo _curItemInfo;
        /// <summary>
        /// 当前操作实体信息
        /// </summary>
        private Tcc_VehicleInfo curItemInfo
        {
            get
            {
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
     
                // A null item, or one without a plate such as the blank row made by
                // insertDataInfo, clears both edit boxes instead of showing stale text.
                if (_curItemInfo == null || _curItemInfo.VehicleNo == null)
                {
                    txtVehicleNo.Clear();
                    txtRemark.Clear();
                 
                    return;
                }
                else
                {
                    txtVehicleNo.Text = _curItemInfo.VehicleNo;
                    txtRemark.Text = _curItemInfo.Remark;
                }
            }
        }
        #endregion

        #region dataGridPageChange 换页事件
        /// <summary>
        /// 换页事件
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper pages over the whole query and writes the rows for the current page
            // back into curPageInfos.
            this.DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }
        #endregion

        #region dataGridRowChange 换行事件
        /// <summary>
        /// 换行事件
        /// </summary>
        private void dataGridRowChange()
        {
            // CurRowDataInfo updates curRowIndex by ref. A bound item that is not a
            // Tcc_VehicleInfo becomes null through the cast, and the setter then clears the edit
            // boxes.
            curItemInfo=dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
        }
        #endregion

        #region UserTypeList 人员类型
        private List<Pub_ConstItemInfo> _userTypeList;
        /// <summary>
        /// 车辆卡类型
        /// </summary>
        private List<Pub_ConstItemInfo> UserTypeList
        {
            get
            {
                if (_userTypeList == null)
                {
                    // Read with the extra true argument, unlike the other constant lists. It
                    // supplies the names for the CardTypeCode column.
                    _userTypeList = Pub_ConstItemService.ReadInfoList("UserType", true);
                }

                return _userTypeList;
            }
        }

        #endregion

        #region VehicleStateList 车辆状态列表
        private List<Pub_ConstItemInfo> _vehicleStateList;
        /// <summary>
        /// 车辆状态列表
        /// </summary>
        private List<Pub_ConstItemInfo> VehicleStateList
        {
            get
            {
                if (_vehicleStateList == null)
                {
                    // Each constant list is read once on first format of its column and reused for
                    // every later cell.
                    _vehicleStateList = Pub_ConstItemService.ReadInfoList("VehicleState");
                }

                return _vehicleStateList;
            }
        }

        #endregion

        #region OpenBlueList 开闸规则列表
        private List<Pub_ConstItemInfo> _openBlueList;
        /// <summary>
        /// 开闸规则列表
        /// </summary>
        private List<Pub_ConstItemInfo> OpenBlueList
        {
            get
            {
                if (_openBlueList == null)
                {
                    _openBlueList = Pub_ConstItemService.ReadInfoList("OpenRule");
                }

                return _openBlueList;
            }
        }

        #endregion

        #region VehicleModelList 车辆型号
        private List<Pub_ConstItemInfo> _vehicleModelList;
        /// <summary>
        /// 车辆型号
        /// </summary>
        private List<Pub_ConstItemInfo> VehicleModelList
        {
            get
            {
                if (_vehicleModelList == null)
                {
                    _vehicleModelList = Pub_ConstItemService.ReadInfoList("VehicleModel");
                }

                return _vehicleModelList;
            }
        }

        #endregion

        #region dataGridCellFormatting 状态格式化
        /// <summary>
        /// Holds the most recent operator record read while formatting the OptCode and
        /// PublishOptCode columns.
        /// </summary>
        Pub_OptInfo opt;
        /// <summary>
        /// 格式化表格单元显示信息
        /// </summary>
        /// <param name="columns"></param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Each branch casts e.Value to the type stored in that column and sets
            // FormattingApplied only when it has replaced the value with display text.
            // The blank row insert mode adds (the form opens so on an empty list) holds no codes yet.
            if (e.Value == null)
            {
                return;
            }
            if (columns[e.ColumnIndex].Name.Equals("UserID"))
            {
                Guid  g = (Guid)e.Value;

                // Vehicles with no owner, such as the entries created by saveDataInfo, store
                // Guid.Empty and show a blank owner cell.
                if (g == Guid.Empty)
                {
                    e.Value = "";
                    e.FormattingApplied = true;
                    return;
                }

                if (htUserNameInfo[g] == null)
                {
                    // The user record is read once per Guid. Later rows for the same owner take
                    // the cached name without another lookup.
                    htUserNameInfo[g] = Pub_UseBaseInfoService.ReadUserInfo(g).UserName;

                }
                e.Value = htUserNameInfo[g];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("UseState"))
            {
                string showInfoType = (string)e.Value;

                // An empty code is left unformatted, so the cell shows the empty string.
                if (showInfoType.Length < 1)
                {
                    return;
                }

                //格式化状态展示信息
                if (htStatusInfo[showInfoType] == null)
                {
                    // Example: the first cell with state "04" stores GetItemName(VehicleStateList,
                    // "04") under key "04". Every later "04" cell on any page reads that cached
                    // label directly.
                    htStatusInfo[(string)e.Value] = Pub_ConstItemService.GetItemName(VehicleStateList, showInfoType);
                }
                e.Value = htStatusInfo[showInfoType];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))
            {
                string showInfoCard = (string)e.Value;

                if (showInfoCard.Length < 1)
                {
                    return;
                }

                //格式化状态展示信息
                if (htCardTypeInfo[showInfoCard] == null)
                {
                    htCardTypeInfo[(string)e.Value] = Pub_ConstItemService.GetItemName(UserTypeList, showInfoCard);
                }
                e.Value = htCardTypeInfo[showInfoCard];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))
            {
                string vehicleModel = (string)e.Value;

                if (vehicleModel.Length < 1)
                {
                    return;
                }

                //格式化状态展示信息
                if (htVechiInfoModel[vehicleModel] == null)
                {
                    htVechiInfoModel[(string)e.Value] = Db_Services.Pub_ConstItemService.GetItemName(VehicleModelList, vehicleModel);
                }
                e.Value = htVechiInfoModel[vehicleModel];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))
            {
                string openRule = (string)e.Value;

                if (openRule.Length < 1)
                {
                    return;
                }

                //格式化状态展示信息
                if (htOpenRule[openRule] == null)
                {
                    htOpenRule[(string)e.Value] = Pub_ConstItemService.GetItemName(OpenBlueList, openRule);
                }
                e.Value = htOpenRule[openRule];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("BeginDate") ||
                     columns[e.ColumnIndex].Name.Equals("EndDate"))
            {
                // Both date columns are cast to DateTime and shown through DateFormat.getFormtDate
                // rather than the grid's default format.
                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
            }

            else if (columns[e.ColumnIndex].Name.Equals("OptCode") ||
                     columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
            {
                string openRule = (string)e.Value;

                if (openRule.Length < 1)
                {
                    return;
                }

                //格式化状态展示信息
                if (htOptNameInfo[openRule] == null)
                {
                    // Operator codes are resolved through OptInfoService and cached in
                    // htOptNameInfo, keyed by the raw code.
                    opt = OptInfoService.ReadOneInfo(openRule);

                    if (opt != null)
                    {
                        htOptNameInfo[openRule] = opt.OptName;

                    }
                    else
                    {
                        // An unknown operator is cached as an empty string, so its code is not
                        // queried again on later cells.
                        htOptNameInfo[openRule] = "";
                    }
                }
                e.Value = htOptNameInfo[openRule];
                e.FormattingApplied = true;
            }
        }
        #endregion

        #region EventOptTypeDelProc 操作事件
        /// <summary>
        /// 操作消息处理
        /// </summary>
        /// <param name="eventOptType"></param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first so it can update shared state such as DataOperateType
            // before the screen-specific action runs.
            base.EventOptTypeDelProc(eventOptType);

            switch (eventOptType)
            {
                case EventOptType.Insert:               //新增消息
                    insertDataInfo();
                    break;
                case EventOptType.Delete:               //删除消息
                    deleteDataInfo();
                    break;
                case EventOptType.Update:               //更新消息
                    updateInfo();
                    break;
                case EventOptType.Query:                //查询消息
                    queryDataInfo();
                    break;
                case EventOptType.Save:                 //保存消息
                    saveDataInfo();
                    break;
                case EventOptType.Cancel:               //取消消息
                    cancelDataInfo();
                    break;
                case EventOptType.Refurbish:            //刷新消息
                    refurbishDataInfo();
                    break;
                case EventOptType.Import :               //导入消息
                    importDataInfo();
                    break;
                case EventOptType.Export:               //导出消息
                    exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave://更新表格行数据
                    updateGridViewRowData();
                    break;
            }
        }
        #endregion

        #region insertDataInfo 插入数据项
        /// <summary>
        /// 插入数据项
        /// </summary>
        private void insertDataInfo()
        {
            //移动到最后一页
            dataGridPager1.MoveToLastPage();

            //插入行数据
            Tcc_VehicleInfo item = new Tcc_VehicleInfo();
            // The base helper adds the new item to curPageInfos on the last page and moves
            // curRowIndex onto it. Setting curItemInfo afterwards clears the edit boxes because
            // the item has no plate yet.
            this.InsertDataInfo(curPageInfos, item, ref curRowIndex);

            //设置当前操作实体
            curItemInfo = item;
        }
        #endregion

        #region deleteDataInfo 删除数据项
        /// <summary>
        /// 删除数据项
        /// </summary>
        List<Tcc_VehicleInfo> vehicleInfoList = new List<Tcc_VehicleInfo>();
        private void deleteDataInfo()
        {
            // Only rows ticked in the pager's checkbox column are deleted; the highlighted row
            // alone is not enough.
            vehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();

            if (vehicleInfoList.Count()<=0)
            {
                SysMessageBox.ShowMessageBoxWarning(this,"请选择要删除的数据");

                // With nothing ticked the form warns the user and falls back to browse (edit) mode
                // without touching the data.
                this.DataOperateType = Db_Services.DataOptType.Browse;
                return;
            }

            //二次确认
            if (SysMessageBox.MessageBoxQuestion(this, "您确定要注销该黑名单吗？"))
            {
                // The log entry names the plates of the ticked rows.
                Report_SysLogService.SaveSysOptLog(string.Format("注销黑名单{0}", string.Join(",", vehicleInfoList.Select(v => v.VehicleNo).ToArray())));

                //更新设备端数据
                if (vehicleInfoList != null)
                {
                    foreach (Tcc_VehicleInfo info in vehicleInfoList)
                    {
                        // Vehicles linked to a user keep their record: state "01" is written with
                        // an update and a DeviceParam-level command goes to the gates. Entries
                        // with no user are the ones saveDataInfo creates; they get state "05", are
                        // deleted, and are sent at DeviceKeyBoard level.
                        if (info.UserID != Guid.Empty)
                        {
                            info.UseState = "01";
                            dataProvide.OptOneDataInfo(DataOptType.Update, info);
                            Tcc_CommandDataMng.CreateSaveWListCommandInfo(info, DeviceCmdLevel.Level_Max, "注销黑名单",0);
                        }
                        else
                        {
                            info.UseState = "05";
                            dataProvide.OptOneDataInfo(DataOptType.Delete, info);
                            Tcc_CommandDataMng.CreateSaveWListCommandInfo(info, DeviceCmdLevel.Level_Max, "注销黑名单",0);
                        }
                    
                      }

                }

                // Re-reads the "04" list so deleted and updated vehicles drop out of the grid
                // before the mode is chosen below.
                queryReportData();
            }

            //重新设置操作状态
            if (iQueryableInfo.Count() <= 0)
            {
                insertDataInfo();
                this.DataOperateType = DataOptType.Insert;
            }
            else
                this.DataOperateType = DataOptType.Browse;
        }

        private void updateInfo()
        {
          
        }
        #endregion

        #region queryDataInfo 查询数据信息
        /// <summary>
        /// 查询数据信息
        /// </summary>
        private void queryDataInfo()
        {
            if (_dataProvide != null)
            {
                // Disposing and nulling the service makes the dataProvide getter build a new one,
                // so this query runs on a new service instance.
                dataProvide.Dispose();
                _dataProvide = null;
            }

            iQueryableInfo=dataProvide.ReadInfoListByUseState("04").AsQueryable();
        }
        #endregion

        #region saveDataInfo 保存数据信息项
        /// <summary>
        /// 保存数据信息项
        /// </summary>
        private void saveDataInfo()
        {
            // The plate box is the only required input; the remark may be empty.
            if (txtVehicleNo.Text.Trim().Equals(""))
            {
                SysMessageBox.ShowMessageBoxStop(this, "车牌号码不能为空");
                return;
            }

            // Looks the plate up among all vehicles, not only blacklisted ones, so an existing
            // registered vehicle is blacklisted in place instead of duplicated.
            Tcc_VehicleInfo oldVehicleInfo=dataProvide.ReadOneInfoByCarNum(txtVehicleNo.Text.Trim());

            if(oldVehicleInfo!=null)
            {
                // Re-entering an already blacklisted plate is refused only in insert mode. In
                // update mode the existing record is re-saved.
                if (oldVehicleInfo.UseState.Equals("04") && DataOperateType == DataOptType.Insert)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "该车辆已经是黑名单，不需要重复登记");
                    return;
                }

                // The stored record replaces the working item, keeping its owner and other fields;
                // only state, operator and change time are overwritten below.
                this._curItemInfo = oldVehicleInfo;
            }
            else
            {
                if(_curItemInfo==null || DataOperateType != DataOptType.Insert)
                {
                    _curItemInfo = new Tcc_VehicleInfo();
                    this.DataOperateType = DataOptType.Insert;
                }
               
                // A plate with no existing record becomes a standalone entry with no owner
                // (Guid.Empty), zero money, empty codes and all dates set to now. deleteDataInfo
                // later removes such entries outright.
                _curItemInfo.UserID = Guid.Empty;
                _curItemInfo.Foregifts = 0;
                _curItemInfo.BeginDate = System.DateTime.Now;
                _curItemInfo.EndDate = System.DateTime.Now;
                _curItemInfo.Remark = txtRemark.Text;       
                _curItemInfo.StationNo = "";
                _curItemInfo.VehicleColor = "";
                _curItemInfo.VehicleNo = txtVehicleNo.Text.Trim();
                _curItemInfo.VehicleModel = "";
                _curItemInfo.UseState = "";
                _curItemInfo.AccountMoney = 0;
                _curItemInfo.CardTypeCode = "";
                _curItemInfo.PublishTime = System.DateTime.Now;
                _curItemInfo.OpenRule = "";

            }

            // Both paths end here, so every saved entry gets state "04", the logged-in operator's
            // code and the current time.
            _curItemInfo.UseState = "04";
            _curItemInfo.OptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            _curItemInfo.ChangeTime = System.DateTime.Now;

            // An owned vehicle already exists in storage, so the mode is forced to update and
            // SaveDataInfo changes that record instead of inserting a new one. Standalone entries
            // keep the current mode.
            if (curItemInfo.UserID != Guid.Empty)
            {
                this.DataOperateType = DataOptType.Update;
            }
            
            Report_SysLogService.SaveSysOptLog(string.Format("设置车辆{0}为黑名单", curItemInfo.VehicleNo));


            // The base helper writes curItemInfo through dataProvide according to DataOperateType.
            SaveDataInfo(dataProvide, curItemInfo);

            // Only owned vehicles trigger a device command here. On this path oldVehicleInfo is
            // the same object as curItemInfo, because a new entry always has Guid.Empty as its
            // UserID.
            if (curItemInfo.UserID != Guid.Empty)
            {
                Tcc_CommandDataMng.CreateSaveWListCommandInfo(oldVehicleInfo, DeviceCmdLevel.Level_Max, "登记黑名单", 0);
            }
            // The list is read once per query, so it is read again, as after a delete: the next
            // 新增 pages over it, and the grid and its count keep the stored entries.
            queryReportData();
        }
        #endregion

        #region cancelDataInfo 撤销数据信息项
        /// <summary>
        /// 撤销数据信息项
        /// </summary>
        private void cancelDataInfo()
        {
            // The base helper rolls back the pending edit in curPageInfos and may move
            // curRowIndex. The bounds check skips re-selecting when the index ends up past the end
            // of the page list.
            this.CancelDataInfo(curPageInfos, ref curRowIndex);

            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }

            // Returns the button areas to the same enabled states that Init sets.
            SetButtonEnable(groupBoxEdit.Controls, false);
            SetButtonEnable(gbxOperateArea.Controls, true);
        }
        #endregion

        #region refurbishDataInfo 刷新数据信息项
        /// <summary>
        /// 刷新数据信息项
        /// </summary>
        private void refurbishDataInfo()
        {
            // Delegates the reload to the base helper, passing the current query and the current
            // service.
            this.RefurbishDataInfo(iQueryableInfo, dataProvide);
        }
        #endregion

        #region importDataInfo 导入数据信息项
        /// <summary>
        /// 导入数据信息项
        /// </summary>
        private void importDataInfo()
        {

            
        }
        #endregion

        #region exportDataInfo 导出数据信息项
        /// <summary>
        /// 导出数据信息项
        /// </summary>
        private void exportDataInfo()
        {
            // Export does nothing before the first query has been assigned.
            if (iQueryableInfo == null)
            {
                return;
            }

            dataGridPager1.ExportData<Tcc_VehicleInfo>(iQueryableInfo);

        }
        #endregion

        #region updateGridViewRowData 更新表格行数据项
        /// <summary>
        /// 更新表格行数据项
        /// </summary>
        private void updateGridViewRowData()
        {
            // Copies the edited curItemInfo back into the page list at curRowIndex so the grid row
            // shows the new values.
            this.UpdateGridViewRowData<Tcc_VehicleInfo>(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        #region queryReportData 查询数据
        /// <summary>
        /// 查询数据
        /// </summary>
        private void queryReportData()
        {
            // Runs the same "04" query as queryDataInfo but reuses the current service instead of
            // creating a new one.
            iQueryableInfo = dataProvide.ReadInfoListByUseState("04").AsQueryable();
          
        }
        #endregion

        #region txtVehicleNo_TextChanged 查询中模糊匹配
        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {
            // The search box filters live only while the form is in cancel mode, listing "04"
            // vehicles that match the trimmed search text. In any other mode typing does not
            // change the list.
            if (DataOperateType == DataOptType.Browse)
            {
                iQueryableInfo = dataProvide.ReadInfoListByUseStateAndCarnum("04",txtSearchVehicleNo.Text.Trim()).AsQueryable();
            }
        }
        #endregion

        #region txtVehicleNo_KeyPress 车牌号输入限制
        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 8 is backspace, which must pass through unchanged so the user can
            // still delete characters.
            if (e.KeyChar == 8)
            {
                return;
            }
            // Uppercasing comes before the check, so a typed 'a' is entered as 'A' and then
            // accepted.
            e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
            // Accepts a single character that is a CJK ideograph in the range 一 to 龥, a digit, an
            // uppercase letter or a space. Anything else is swallowed by setting Handled. Together
            // with MaxLength 8 this limits the plate box.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[一-龥 0-9 A-Z]$");
            if (!reg.IsMatch(e.KeyChar.ToString()))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container and the data services; the controls and
            // the base resources are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            if (disposing && optInfoService != null)
            {
                optInfoService.Dispose();
                optInfoService = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_BlackVehicleInfo));
            this.gbxOperateArea = new System.Windows.Forms.GroupBox();
            this.txtRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtVehicleNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.gbxSearch = new System.Windows.Forms.GroupBox();
            this.txtSearchVehicleNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.gbxOperateArea.SuspendLayout();
            this.gbxSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1014, 554);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1014, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(812, 515);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(230)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.gbxSearch);
            this.groupBoxEdit.Controls.Add(this.gbxOperateArea);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(812, 78);
            // 
            // splitter1
            // 
            this.splitter1.Size = new System.Drawing.Size(2, 515);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(200, 515);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 78);
            this.panelDataGrid.Size = new System.Drawing.Size(812, 437);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(812, 437);
            // 
            // gbxOperateArea
            // 
            this.gbxOperateArea.Controls.Add(this.txtRemark);
            this.gbxOperateArea.Controls.Add(this.label2);
            this.gbxOperateArea.Controls.Add(this.txtVehicleNo);
            this.gbxOperateArea.Controls.Add(this.label1);
            this.gbxOperateArea.Location = new System.Drawing.Point(21, 12);
            this.gbxOperateArea.Name = "gbxOperateArea";
            this.gbxOperateArea.Size = new System.Drawing.Size(609, 54);
            this.gbxOperateArea.TabIndex = 0;
            this.gbxOperateArea.TabStop = false;
            this.gbxOperateArea.Text = "添加黑名单";
            // 
            // txtRemark
            // 
            this.txtRemark.EmptyMessage = null;
            this.txtRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtRemark.ErrorIcon")));
            this.txtRemark.ErrorMessage = null;
            this.txtRemark.Location = new System.Drawing.Point(307, 19);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.RegexExpression = null;
            this.txtRemark.Size = new System.Drawing.Size(229, 23);
            this.txtRemark.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(272, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "备注";
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.AllowEmpty = false;
            this.txtVehicleNo.EmptyMessage = "车牌号码不能为空！";
            this.txtVehicleNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtVehicleNo.ErrorIcon")));
            this.txtVehicleNo.ErrorMessage = null;
            this.txtVehicleNo.IsValidate = true;
            this.txtVehicleNo.Location = new System.Drawing.Point(88, 18);
            this.txtVehicleNo.MaxLength = 8;
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.RegexExpression = null;
            this.txtVehicleNo.Size = new System.Drawing.Size(138, 23);
            this.txtVehicleNo.TabIndex = 1;
            this.txtVehicleNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehicleNo_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "车牌号码";
            // 
            // gbxSearch
            // 
            this.gbxSearch.Controls.Add(this.txtSearchVehicleNo);
            this.gbxSearch.Controls.Add(this.label3);
            this.gbxSearch.Location = new System.Drawing.Point(21, 72);
            this.gbxSearch.Name = "gbxSearch";
            this.gbxSearch.Size = new System.Drawing.Size(609, 47);
            this.gbxSearch.TabIndex = 1;
            this.gbxSearch.TabStop = false;
            this.gbxSearch.Text = "查询区域";
            this.gbxSearch.Visible = false;
            // 
            // txtSearchVehicleNo
            // 
            this.txtSearchVehicleNo.EmptyMessage = null;
            this.txtSearchVehicleNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSearchVehicleNo.ErrorIcon")));
            this.txtSearchVehicleNo.ErrorMessage = null;
            this.txtSearchVehicleNo.Location = new System.Drawing.Point(90, 18);
            this.txtSearchVehicleNo.Name = "txtSearchVehicleNo";
            this.txtSearchVehicleNo.RegexExpression = null;
            this.txtSearchVehicleNo.Size = new System.Drawing.Size(138, 23);
            this.txtSearchVehicleNo.TabIndex = 5;
            this.txtSearchVehicleNo.TextChanged += new System.EventHandler(this.txtVehicleNo_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "车牌号码";
            // 
            // Form_Tcc_BlackVehicleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 554);
            this.Name = "Form_Tcc_BlackVehicleInfo";
            this.Text = "黑名单管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.gbxOperateArea.ResumeLayout(false);
            this.gbxOperateArea.PerformLayout();
            this.gbxSearch.ResumeLayout(false);
            this.gbxSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 成员属性

        /// <summary>
        /// Created first in InitializeComponent and owns the custom text boxes, which are
        /// constructed with it; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox gbxOperateArea;
        /// <summary>
        /// The plate entry box. It is filled from curItemInfo, read by saveDataInfo, and each
        /// keystroke is filtered by txtVehicleNo_KeyPress.
        /// </summary>
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtVehicleNo;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtRemark;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbxSearch;
        /// <summary>
        /// The search box whose TextChanged runs the live "04" plate filter. Its group box is
        /// created hidden in InitializeComponent.
        /// </summary>
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSearchVehicleNo;
        private System.Windows.Forms.Label label3;
        #endregion

        }

}
