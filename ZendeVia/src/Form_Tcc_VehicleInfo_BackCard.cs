/*
 * Lists vehicle registrations that match the filter fields in a paged, checkable grid, and cancels
 * the ticked ones from a progress dialog. QueryTempVehicleCard builds the SQL text and assigns the
 * result to iQueryableInfo, whose setter re-initialises the pager; the page and row events then
 * fill curPageInfos and curItemInfo from it. btnBackCard_Click checks the amount, copies the
 * ticked rows into vehicleInfoList and opens Form_Progress, which runs backCardDegelate and then
 * refreshDelegate. For each vehicle, backCardDegelate deletes the vehicle row, rewrites its entry
 * records through progressVehicleInInfo and changeVehicleCodeType, and logs any refund. It then
 * queues a whitelist removal command and deletes the vehicle's purview rows.
 * dataGridCellFormatting turns stored codes into display names and caches each lookup in a
 * per-column Hashtable.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using System.Text;
using Db_Services;
using Db_Models;
using System.Collections;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using ZendeVia.Tcc;
using DallaVia;
using System.Text.RegularExpressions;

namespace ZendeVia
{
    public partial class Form_Tcc_VehicleInfo_BackCard : FormBaseInfo
    {
        /// <summary>
        /// Backing field for dataProvide. queryDataInfo disposes and nulls it, so the next read of
        /// dataProvide creates a fresh service through Data_Provide.
        /// </summary>
        private Tcc_VehicleInfoService _dataProvide = null;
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
            // Only assigning null disposes the held service; assigning another instance just
            // replaces the reference.
            set
            {
                if (_dataProvide != null && value == null)
                {
                    _dataProvide.Dispose();
                }
                _dataProvide = value;
            }
        }

        private Pub_ConstItemService _constItemProvide = null;
        /// <summary>
        /// Created on first read through Data_Provide and reused on later reads; the other lazy
        /// service properties below follow the same pattern.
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

        private Pub_UseBaseInfoService _userBaseInfoProvide = null;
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

        private Report_AccChangeService _accChangeService = null;
        private Report_AccChangeService accChangeService
        {
            get
            {
                if (_accChangeService == null)
                {
                    _accChangeService = Data_Provide<Report_AccChangeInfo>.GetService() as Report_AccChangeService;
                }
                return _accChangeService;
            }
        }

        private Report_LossOptLogInfoService _lossOptLogInfoService = null;
        private Report_LossOptLogInfoService lossOptLogInfoService
        {
            get
            {
                if (_lossOptLogInfoService == null)
                {
                    _lossOptLogInfoService = Data_Provide<Report_LossOptLogInfo>.GetService() as Report_LossOptLogInfoService;
                }
                return _lossOptLogInfoService;
            }
        }

        private Report_VehicleInService _inInfoService = null;
        private Report_VehicleInService inInfoService
        {
            get
            {
                if (_inInfoService == null)
                {
                    _inInfoService = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                }
                return _inInfoService;
            }
        }

        private Pub_OptInfoService optInfoService = null;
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
        /// Filled by btnBackCard_Click from the ticked rows before the progress dialog opens, and
        /// read by backCardDegelate, so it must be set before that dialog starts its work.
        /// </summary>
        List<Tcc_VehicleInfo> vehicleInfoList;

        /// <summary>
        /// Loaded once in Init and used only to build the department tree in cbxDept.
        /// </summary>
        IQueryable<Pub_DeptInfo> iDeptQueryableInfo;
        Pub_DeptInfoService _dataDeptProvide = null;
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

        private Tcc_VehiclePurviewService vehiclePurviewService = null;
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
                if (vehiclePurviewService != null && value == null)
                {
                    vehiclePurviewService.Dispose();
                }
                vehiclePurviewService = value;
            }
        }

        //影射控件初始化标记
        private bool isInitChsColumn = false;

        /// <summary>
        /// Index of the selected row in curPageInfos, where -1 means no row; the pager helpers
        /// update it through ref parameters.
        /// </summary>
        private int curRowIndex = -1;

        private IQueryable<Tcc_VehicleInfo> _iQueryableInfo;
        /// <summary>
        /// Every assignment runs Count() on the new query to size the pager, so each search costs
        /// one count round-trip. Only the first assignment also passes the column list, which
        /// isInitChsColumn guards, so the column layout is built once per form instance.
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                // Mirrors the query into the base-class property that the shared grid helpers
                // read.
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
        /// 初始化字段
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            // The order here is the grid's column order. The property names are the ones
            // dataGridCellFormatting matches on, so renaming an entry silently stops that column's
            // code-to-name translation.
            return new List<Pub_DataColumnInfo>()
            {
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","VehicleID","车辆ID",false,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","UserID","用户ID",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","UserNo","人员编号",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","UserName","人员姓名",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","DeptCode","部门名称",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","VehicleNo","车牌号码",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","UseState","使用状态",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","CardTypeCode","车辆类型",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","VehicleModel","车辆型号",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","BeginDate","有效起日",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","EndDate","有效止日",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","VehicleColor","车辆颜色",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","Photos","车辆图片",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","Foregifts","押金",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","AccountMoney","储值余额",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","StationNo","车位编号",true,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","OpenRule","开闸规则",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","PublishTime","发行时间",true,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","Remark","备注",false,200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_tk","ChangeTime","登记时间",false,120),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq","OptCode","登记操作员",false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_yq","PublishOptCode","发行操作员",false,80),
            };
        }

        private Tcc_VehicleInfo _curItemInfo = null;
        /// <summary>
        /// The getter never returns null: when nothing is selected it creates and keeps an empty
        /// Tcc_VehicleInfo, so callers always receive an object.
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
            set
            {
                _curItemInfo = value;
            }
        }

        /// <summary>
        /// Rows of the page currently shown; DataGridPageChange refills it by ref, and the cancel
        /// and row-update helpers index into it with curRowIndex.
        /// </summary>
        private List<Tcc_VehicleInfo> curPageInfos;

        /// <summary>
        /// Dialog for the current cancel run; backCardDegelate writes its LabelStr and reports
        /// through its Worker after each vehicle.
        /// </summary>
        private Form_Progress progess;

        /// <summary>
        /// Wires pager events for paging, row selection and cell formatting, and routes toolbar
        /// operations from the base form to EventOptTypeDelProc.
        /// </summary>
        public Form_Tcc_VehicleInfo_BackCard()
        {
            InitializeComponent();

            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            this.FormClosed += new FormClosedEventHandler(Form_Tcc_VehicleInfo_BackCard_FormClosed);
            EventOptTypeDel = new Tcc_UserLibriary.EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// Code-to-display-name caches for the formatted columns, keyed by the raw stored code.
        /// Each distinct code costs at most one database lookup per form instance.
        /// </summary>
        Hashtable htStatusInfo = new Hashtable();
        Hashtable htUserNameInfo = new Hashtable();
        Hashtable htCardTypeInfo = new Hashtable();
        Hashtable htVechiInfoModel = new Hashtable();
        Hashtable htOpenRule = new Hashtable();
        Hashtable htDeptNameInfo = new Hashtable();
        Hashtable htOptNameInfo = new Hashtable();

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
        /// With isInit false the form is shown with whatever filters and results it already holds.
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
        /// When Form_Pub_UseBaseInfo.userInfo is set, the person filters are prefilled and the
        /// start date goes back ten years; otherwise it goes back one year. Both pickers start
        /// unchecked in the designer, so the date is applied only once the user ticks it. The
        /// method ends by running the first query with these values.
        /// </summary>
        public override void Init()
        {
            base.Init();
            if (Form_Pub_UseBaseInfo.userInfo != null)
            {
                Pub_UseBaseInfo userInfo = Form_Pub_UseBaseInfo.userInfo;
                txtUserNo.Text = userInfo.UserNo;
                txtUserName.Text = userInfo.UserName;
                dtpRechargeBegTime.Value = DateTime.Now.AddYears(-10);
            }
            else
            {
                dtpRechargeBegTime.Value = DateTime.Now.AddYears(-1);
            }

            
            // Hides the generic toolbar buttons; the screen works through its own search and
            // cancel buttons.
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

            setControlsLayout();
            dataGridPager1.SelectColumn = true;
            // Disables every control in groupBoxEdit, so the lines after it must re-enable each
            // filter and button this screen uses.
            SetButtonEnable(groupBoxEdit.Controls, false);

            txtSearchCarnum.ReadOnly = false;
            txtUserName.ReadOnly = false;
            txtMoney.ReadOnly = false;
            cbxCardType.Enabled = true;
            btnBackCard.Enabled = true;

            // Reads the four listed vehicle classes, then inserts a blank-code "所有车类" entry first.
            // The default selection therefore has SelectedValue "", and QueryTempVehicleCard then
            // adds no class condition.
            List<Pub_ConstItemInfo> list = Pub_ConstItemService.ReadInfoListByItemName(new string[]{"月租车","免费车","储值车","临时车"});
            Pub_ConstItemInfo allConstItemInfo = new Pub_ConstItemInfo("", "所有车类", "FixUserType");
            list.Insert(0, allConstItemInfo);
            Tcc_UserLibriary.ConstItemDataMng.InitComboBox(cbxCardType, list, "ItemCode", "ItemName");

            iDeptQueryableInfo = DeptDataService.ReadAllInfoQueryable();
            this.cbxDept.InitTree(this.iDeptQueryableInfo);

            QueryTempVehicleCard();
        }

        /// <summary>
        /// 调整控件位置
        /// </summary>
        private void setControlsLayout()
        {
            panelTree1.Dock = DockStyle.Right;
            splitter1.Dock = DockStyle.Right;
            panelDataEdit.Dock = DockStyle.Fill;
        }

        #region 数据操作类

        /// <summary>
        /// 数据显示翻滚操作
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            // Reloads curPageInfos for the page the pager now shows, from the same query.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            // CurRowDataInfo returns the bound item and updates curRowIndex by ref.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_VehicleInfo;
        }

        /// <summary>
        /// The base handler runs first, then the operation is dispatched to the matching local
        /// method.
        /// </summary>
        protected override void EventOptTypeDelProc(Tcc_UserLibriary.EventOptType eventOptType)
        {
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case Tcc_UserLibriary.EventOptType.Query:
                    queryDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Insert:
                    insertDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Update:
                    updateDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Delete:
                    deleteDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Save:
                    saveDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Cancel:
                    cancelDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Refurbish:
                    refurbishDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Import:
                    importDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.Export:
                    exportDataInfo();
                    break;
                case Tcc_UserLibriary.EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 修改临时信息功能
        /// </summary>
        private void updateDataInfo()
        {
            // Opens the vehicle form as a borderless modal window placed over this form's position
            // and size.
            Form_Tcc_VehicleInfoForm form = new Form_Tcc_VehicleInfoForm();
            if (curItemInfo == null)
            {
                Tcc_UserLibriary.SysMessageBox.ShowMessageBoxWarning(this, "请选择要修改的行");
                return;
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(this.Left, this.Top);
            form.Width = this.Width + 15;
            form.Height = this.Height;
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// 插入临时信息功能
        /// </summary>
        private void insertDataInfo()
        {
            // Sets the operation type to Insert before the shared vehicle form opens.
            DataOperateType = DataOptType.Insert;
            Form_Tcc_VehicleInfoForm form = new Form_Tcc_VehicleInfoForm();
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(this.Left, this.Top);
            form.Width = this.Width + 15;
            form.Height = this.Height;
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// 删除临时信息功能
        /// </summary>
        private void deleteDataInfo()
        {
            Tcc_VehicleInfo curSelectedItemInfo = null;
            // The base helper deletes the current item through dataProvide and returns by ref the
            // row to select next, which becomes curItemInfo.
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref curSelectedItemInfo);
            curItemInfo = curSelectedItemInfo;
        }

        /// <summary>
        /// 查询临时信息功能
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing and clearing the cached service makes QueryTempVehicleCard read through a
            // newly created one.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            QueryTempVehicleCard();
        }

        /// <summary>
        /// 数据临时信息保存
        /// </summary>
        private void saveDataInfo()
        {
        }

        /// <summary>
        /// 数据临时信息放弃保存
        /// </summary>
        private void cancelDataInfo()
        {
            // CancelDataInfo can move curRowIndex, so it is checked against the page size before
            // indexing.
            CancelDataInfo(curPageInfos, ref curRowIndex);

            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        /// <summary>
        /// 数据浏览刷新
        /// </summary>
        private void refurbishDataInfo()
        {
            // Re-reads the grid through the existing query with the current service.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 导入spread数据
        /// </summary>
        private void importDataInfo()
        {
        }

        /// <summary>
        /// 将spread的数据导出到excel中
        /// </summary>
        private void exportDataInfo()
        {
            // Nothing to export until a query has been run.
            if (iQueryableInfo == null)
            {
                return;
            }
            dataGridPager1.ExportData(iQueryableInfo);
        }

        /// <summary>
        /// 修改显示行
        /// </summary>
        private void updateGridViewRowData()
        {
            // Writes curItemInfo back into the displayed row at curRowIndex.
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        void Form_Tcc_VehicleInfo_BackCard_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Each branch replaces the raw code with a cached display name and sets FormattingApplied
        /// so the grid shows it. Any exception in a lookup is caught and its stack trace shown in a
        /// message box, so formatting errors never reach the grid.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            try
            {
                if (columns[e.ColumnIndex].Name.Equals("DeptCode"))
                {
                    string deptCode = e.Value as string;
                    // A null or empty department code is left as it is; an unknown code is cached
                    // as "", so that cell shows blank and is not looked up again.
                    if (deptCode == null || deptCode.Length < 1) return;
                    if (htDeptNameInfo[deptCode] == null)
                    {
                        Pub_DeptInfo deptInfo = dataDeptProvide.ReadOneInfo(deptCode);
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
                else if (columns[e.ColumnIndex].Name.Equals("UseState"))  //使用状态: 在这里获取的数据请注意：以20开头的状态是储值车状态
                {
                    string state = (string)e.Value;
                    if (state.Length < 1) return;
                    if (htStatusInfo[state] == null)
                    {
                        // The state code is cast directly and its name read from the VehicleState
                        // items.
                        var stateItem = constItemProvide.ReadOneInfo("VehicleState", state);
                        htStatusInfo[state] = stateItem != null ? stateItem.ItemName : "";
                    }
                    e.Value = htStatusInfo[state];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode"))   //用户类型
                {
                    string type = (string)e.Value;
                    if (type.Length < 1) return;
                    if (htCardTypeInfo[type] == null)
                    {
                        // TempUserType is tried first, and FixUserType only when the code is not a
                        // temporary type. Either way the first name found is cached for that code.
                        if (constItemProvide.ReadOneInfo("TempUserType", type) == null)
                        {
                            var fixItem = constItemProvide.ReadOneInfo("FixUserType", type);
                            htCardTypeInfo[type] = fixItem != null ? fixItem.ItemName : "";
                        }
                        else
                        {
                            htCardTypeInfo[type] = constItemProvide.ReadOneInfo("TempUserType", type).ItemName;
                        }
                    }
                    e.Value = htCardTypeInfo[type];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("VehicleModel"))  //车辆类型
                {
                    string type = (string)e.Value;
                    // A blank model shows "未知". An unknown model code is cached as itself, so the
                    // raw code is displayed.
                    if (type == null || type.Trim().Equals(""))
                    {
                        e.Value = "未知";
                        e.FormattingApplied = true;
                        return;
                    }
                    if (htVechiInfoModel[type] == null)
                    {
                        Pub_ConstItemInfo itemInfo = constItemProvide.ReadOneInfo("VehicleModel", type);
                        if (itemInfo != null)
                        {
                            htVechiInfoModel[type] = itemInfo.ItemName;
                        }
                        else
                        {
                            htVechiInfoModel[type] = type;
                        }

                    }
                    e.Value = htVechiInfoModel[type];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("OpenRule"))  //场区
                {
                    string stationNo = (string)e.Value;
                    if (stationNo.Length < 1) return;
                    if (htOpenRule[stationNo] == null)
                    {
                        var ruleItem = constItemProvide.ReadOneInfo("OpenRule", stationNo);
                        htOpenRule[stationNo] = ruleItem != null ? ruleItem.ItemName : "";
                    }
                    e.Value = htOpenRule[stationNo];
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))  //有效期日期
                {
                    // Both validity dates go through DateFormat.getFormtDate; the cell value is
                    // cast straight to DateTime.
                    e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                    e.FormattingApplied = true;
                }
                else if (columns[e.ColumnIndex].Name.Equals("OptCode")
                    || columns[e.ColumnIndex].Name.Equals("PublishOptCode"))
                {
                    // Operator codes are resolved to OptName; a code with no operator record is
                    // cached as "" and shows blank.
                    string optCode = e.Value as string;
                    if (optCode == null || optCode.Length < 1) return;
                    if (htOptNameInfo[optCode] == null)
                    {
                        opt = OptInfoService.ReadOneInfo(optCode);
                        if (opt != null)
                        {
                            htOptNameInfo[optCode] = opt.OptName;
                        }
                        else
                        {
                            htOptNameInfo[optCode] = "";
                        }
                    }
                    e.Value = htOptNameInfo[optCode];
                    e.FormattingApplied = true;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Holds the operator record last read by dataGridCellFormatting.
        /// </summary>
        private Pub_OptInfo opt;

        #endregion

        #region 按钮操作类

        /// <summary>
        /// 查询注销车辆
        /// </summary>
        private void QueryTempVehicleCard()
        {
            // Plate or name text that is not empty and fails IsValidate is cleared, and the search
            // stops without querying. Empty text passes because IsValidate needs at least one
            // character.
            if (!IsValidate(txtSearchCarnum.Text) && !txtSearchCarnum.Text.Equals(""))
            {
                this.txtSearchCarnum.Clear();
                return;
            }
            if (!IsValidate(txtUserName.Text) && !txtUserName.Text.Equals(""))
            {
                txtUserName.Clear();
                return;
            }
            // Joins vehicles to their owners and filters with LIKE '%text%'. Empty text gives LIKE
            // '%%', which matches any non-null value. Single quotes are doubled, so O'Neil becomes
            // O''Neil; txtUserNo is the only text filter that reaches here without the IsValidate
            // check.
            StringBuilder sqlSb=new StringBuilder();
            sqlSb.Append("select v.* from Tcc_VehicleInfo v,Pub_UseBaseInfo u");
            sqlSb.Append(" where v.UserID=u.UserID");
            sqlSb.Append(" and v.UserNo like '%")
                .Append(txtUserNo.Text.Trim().Replace("'", "''"))
                .Append("%'");
            sqlSb.Append(" and v.VehicleNo like '%")
                .Append(txtSearchCarnum.Text.Replace("'", "''"))
                .Append("%'");
            sqlSb.Append(" and u.UserName like '%")
                .Append(txtUserName.Text.Replace("'", "''"))
                .Append("%'");
            // Date bounds are added only when a picker is ticked. The start uses the beginning of
            // the chosen day and the end uses the end of its day, so picking the same date in both
            // returns that whole day.
            if (dtpRechargeBegTime.Checked)
            {
                sqlSb.Append(" and v.PublishTime >= '")
                    .Append(DateFormat.GetDayBeginDate(this.dtpRechargeBegTime.Value))
                    .Append("'");
            }
            if (dtpRechargeMaxDate.Checked)
            {
                sqlSb.Append(" and v.PublishTime <= '")
                    .Append(DateFormat.GetDayEndDate(this.dtpRechargeMaxDate.Value))
                    .Append("'");
            }
            // A blank class code, such as the inserted "所有车类" entry, adds no condition.
            string z = this.cbxCardType.SelectedValue == null ? "" : this.cbxCardType.SelectedValue.ToString();
            if (!z.Equals(""))
            {
                sqlSb.Append(" and v.CardTypeCode = '")
                    .Append(this.cbxCardType.SelectedValue)
                    .Append("'");
            }
            // A department condition is added only for a selected tree node with a non-empty Name.
            if (this.cbxDept.SelectedNode != null&&!this.cbxDept.SelectedNode.Name.Equals(string.Empty))
            {
                sqlSb.Append(" and v.DeptCode='")
                    .Append(this.cbxDept.SelectedNode.Name)
                    .Append("'");
            }
            sqlSb.Append(" order by v.UserNo asc");

            // Assigning iQueryableInfo runs its setter, which counts the rows and re-initialises
            // the pager.
            iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_VehicleInfo>(sqlSb.ToString(), null).AsQueryable();
        }

        /// <summary>
        /// True for one or more characters, each from the CJK range 一-龥, an underscore, an ASCII
        /// letter or a digit. For example "京A12" passes, while "A 12" fails on the space and ""
        /// fails on length.
        /// </summary>
        private bool IsValidate(string text)
        {
            return Regex.Match(text, "^[一-龥_a-zA-Z0-9]+$").Success;
        }

        /// <summary>
        /// 注销，将车辆信息删除
        /// </summary>
        private void btnBackCard_Click(object sender, EventArgs e)
        {
            // The amount must be digits with an optional fractional part: "0", "12" and "12.5"
            // pass, while "", ".5" and "12." are rejected with a message. The box starts at "0".
            Regex rg = new Regex("^\\d+(\\.\\d+)?$");
            if (rg.IsMatch(txtMoney.Text))
            {
                // Only rows whose check cell is ticked are collected. An empty selection warns and
                // stops before the confirmation.
                vehicleInfoList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();
                int i = vehicleInfoList.Count();
                if (i <= 0)
                {
                    Tcc_UserLibriary.SysMessageBox.ShowMessageBoxWarning(this, "请选择要注销的车辆");
                    return;
                }
                if (Tcc_UserLibriary.SysMessageBox.MessageBoxQuestion
                    (this, "注销将会删除选择的记录，确定要注销吗？"))
                {
                    
                    // The bar maximum equals the number of vehicles, matching the one
                    // ReportProgress call per vehicle. ShowDialog blocks until the progress form's
                    // work and refresh have run.
                    progess = new Form_Progress();
                    progess.progressBar.Maximum = vehicleInfoList.Count;
                    progess.progressBar.Minimum = 0;
                    progess.progressBar.Value = 0;
                    progess.doProgessEvent = new Progess(backCardDegelate);
                    progess.doRefreshData = new RefreshData(refreshDelegate);
                    progess.Title = "正在进行车辆注销操作，请耐心等待...";
                    progess.ShowDialog();
                }
            }
            else
            {
                Tcc_UserLibriary.SysMessageBox.ShowMessageBoxStop(this, "请输入正确的金额");
            }
        }

        /// <summary>
        /// Runs on the progress form's worker. If any step throws, the exception is written to the
        /// text log and the remaining vehicles are not processed; vehicles handled before that
        /// point stay cancelled.
        /// </summary>
        private int backCardDegelate()
        {
            
            int l = 0;
            try
            {
                foreach (Tcc_VehicleInfo vehicleInfo in vehicleInfoList)
                {
                    // RechargeCard deletes the vehicle row and is true only when a row was
                    // removed. Entry-record conversion, refund logging and the loss log run only
                    // then, so a vehicle already gone skips them.
                    if (RechargeCard(vehicleInfo.VehicleID))
                    {
                        progressVehicleInInfo(vehicleInfo); //处理通行记录数据

                        decimal money;
                        // The text was validated in btnBackCard_Click; blank counts as 0. The same
                        // amount is applied to every vehicle in the run.
                        money = txtMoney.Text.Trim().Equals("") ? 0 : decimal.Parse(txtMoney.Text.Trim());
                        //月租车或免费车注销变为临时车，金额可为0
                        if (money > 0) //通行金额不为0
                        {
                            saveAccChangeReport(vehicleInfo, money);   
                        }
                        // Writes the loss log through ReportDataMng with type code "07" for each
                        // vehicle actually deleted.
                        ReportDataMng.saveLossOptReport(vehicleInfo, "07");
                    }
                    // The whitelist removal command is queued for every ticked vehicle, including
                    // one whose delete affected no row.
                    Tcc_CommandDataMng.CreateSaveWListCommandInfo(vehicleInfo, DeviceCmdLevel.Level_2, "注销白名单", 0);
                    // Purview rows are removed by VehicleID through a parameterised delete after
                    // the command is created.
                    Helpers.SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString,
                        "delete from Tcc_VehiclePurviewInfo where VehicleID=@VehicleID",
                        new SqlParameter[] { new SqlParameter("@VehicleID", vehicleInfo.VehicleID) });
                    // l is incremented before formatting, so after the first of ten vehicles the
                    // label reads "1/10".
                    progess.LabelStr = String.Format("{0}/{1}", ++l, vehicleInfoList.Count);
                    progess.Worker.ReportProgress(l);
                }
                progess.LabelStr = String.Format("成功注销{0}辆车", vehicleInfoList.Count);
                progess.Worker.ReportProgress(l);

                // The system log records the number of vehicles that were ticked.
                Report_SysLogService.SaveSysOptLog("进行注销操作，注销数量"+vehicleInfoList.Count());
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
                return -1;
            }
            return -1;
        }
        /// <summary>
        /// 保存车辆流水信息
        /// </summary>
        /// <param name="vehicleInfo"></param>
        private void progressVehicleInInfo(Tcc_VehicleInfo vehicleInfo)
        {
            // Entry records are found by plate. A record matches when its byte type code, written
            // as upper-case hex, equals the vehicle's code text: byte 0x3A gives "3a", which
            // ToUpper turns into "3A". Matching records get the temporary code from
            // GetMonthToTempCardTypeCode parsed back from hex, for example "3B" → "37" → byte 0x37
            // = 55, and lose their user number and name. Every record is written back, matched or
            // not. Errors are logged and swallowed, so backCardDegelate continues with the refund
            // and logs.
            List<Report_VehicleInInfo> vehicleInInfoList = inInfoService.ReadInfoListByVehicleNo(vehicleInfo.VehicleNo);
            try
            {
                if (vehicleInInfoList.Count > 0)
                {
                    //对应注销处理比对数据
                    string[] cardTypeCode = { "33", "34", "35", "3A" };
                    string cardTypeName = string.Empty;
                    // Captured once before the loop and passed to changeVehicleCodeType as the pay
                    // end time.
                    DateTime curTime = DateTime.Now;
                    foreach (Report_VehicleInInfo reportVehicleInInfo in vehicleInInfoList)
                    {
                        if (vehicleInfo.CardTypeCode.Equals(Convert.ToString(reportVehicleInInfo.CardTypeCode, 16).ToUpper()))
                        {
                            //将月租车转为临时车
                            reportVehicleInInfo.CardTypeCode = Convert.ToByte(GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out cardTypeName), 16);
                            reportVehicleInInfo.UserTypeName = cardTypeName;
                            reportVehicleInInfo.UserName = "";
                            reportVehicleInInfo.UserNo = "";

                            // For codes outside 33, 34, 35 and 3A, InTime is reset to now while
                            // the registration is still valid, or else to its EndDate.
                            if (!cardTypeCode.Contains<string>(vehicleInfo.CardTypeCode))
                            {
                                if (vehicleInfo.EndDate > DateTime.Now)
                                {
                                    reportVehicleInInfo.InTime = DateTime.Now;
                                }
                                else
                                {
                                    reportVehicleInInfo.InTime = vehicleInfo.EndDate;
                                }
                            }
                        }
                        inInfoService.OptOneDataInfo(DataOptType.Update, reportVehicleInInfo);
                    }
                    // Runs after RechargeCard deleted the cancelled vehicle, so the owner's
                    // vehicles read there are only the remaining ones.
                    changeVehicleCodeType(vehicleInfo.UserID, curTime);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            finally
            {
                vehicleInInfoList = null;
            }
        }

        /// <summary>
        /// For each remaining vehicle of the owner, entry records whose type differs from that
        /// vehicle's type and whose area is in GetBigArealID are reassigned to the owner. A record
        /// converts only while the owner's count in that area stays below VehicleCount and the
        /// vehicle is inside its validity dates. For example, with VehicleCount 2, a count of 1
        /// converts the record and a count of 2 leaves its type. Owner number, name and department
        /// are set either way, and each vehicle's records are saved as one batch.
        /// </summary>
        private void changeVehicleCodeType(Guid UserID, DateTime payEndTime)
        {
            // The cached service is released so this pass reads through a fresh one, which is
            // disposed and cleared in the finally block.
            dataProvide = null;
            List<Tcc_VehicleInfo> vehicles = dataProvide.ReadInfoListByUserID(UserID).ToList();

            List<Guid> arealId = Tcc_AreaInfoService.GetBigArealID();
            List<Report_VehicleInInfo> CarPassInfoList = null;
            bool isPassByArea = Tcc_GeneralParams.ProessPMByArea;
            Pub_UseBaseInfo userBaseInfo = Pub_UseBaseInfoService.ReadUserInfo(UserID);
            try
            {
                foreach (Tcc_VehicleInfo vehicle in vehicles)
                {
                    CarPassInfoList = inInfoService.ReadInfoListByVehicleNo(vehicle.VehicleNo);
                    if (CarPassInfoList.Count() > 0)
                    {
                        foreach (Report_VehicleInInfo carPassInfo in CarPassInfoList)
                        {
                            if (carPassInfo.CardTypeCode != Convert.ToByte(vehicle.CardTypeCode, 16))
                            {
                                if ((arealId.Contains(carPassInfo.AreaID))) //判断是否属于收费区域，只有收费区域才将类更新为临时车
                                {
                                    if (inInfoService.ReadVehiclerCount(carPassInfo.AreaID, userBaseInfo.UserNo, isPassByArea) < userBaseInfo.VehicleCount  //有可用临时车位
                                        && vehicle.BeginDate <= DateTime.Now && vehicle.EndDate >= DateTime.Now)  //并且临时车支付有效
                                    {
                                        // Saves the record's previous type code, as lower-case
                                        // hex, together with payEndTime before the type is
                                        // overwritten with the vehicle's code.
                                        Tcc_OnePMVehicleInfo oneMonthType = new Tcc_OnePMVehicleInfo(carPassInfo.VehicleNo, Convert.ToString(carPassInfo.CardTypeCode, 16), payEndTime);
                                        Tcc_OnePMVehicleInfoService.SaveOnePMVehicleInfo(oneMonthType);

                                        carPassInfo.CardTypeCode = Convert.ToByte(vehicle.CardTypeCode, 16);
                                        carPassInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(vehicle.CardTypeCode);
                                    }
                                    carPassInfo.UserNo = userBaseInfo.UserNo;
                                    carPassInfo.UserName = userBaseInfo.UserName;
                                    if (userBaseInfo.DeptCode != null)
                                    {
                                        carPassInfo.DeptName = Pub_DeptInfoService.ReadDeptName(userBaseInfo.DeptCode);
                                    }

                                }
                            }
                        }
                        inInfoService.OptBatchDataInfo(DataOptType.Update, CarPassInfoList.AsQueryable());
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            finally
            {
                vehicles = null;
                arealId = null;
                arealId = null;
                CarPassInfoList = null;
                dataProvide = null;
            }
        }
        /// <summary>
        /// 月租类型转为临时类型
        /// </summary>
        /// <param name="monthCardTypeCode">月租类型</param>
        /// <returns>临时类型</returns>
        public string GetMonthToTempCardTypeCode(string monthCardTypeCode, out string cardTypeName)
        {
            string tmpMonthCardTypeCode = "36";
            cardTypeName = "临时车A";
            switch (monthCardTypeCode)
            {
                // 普通车类型 3B C D
                case "32":
                    tmpMonthCardTypeCode = "36";
                    cardTypeName = "临时车A";
                    break;
                case "3B":
                    tmpMonthCardTypeCode = "37";
                    cardTypeName = "临时车B";
                    break;
                case "3C":
                    tmpMonthCardTypeCode = "38";
                    cardTypeName = "临时车C";
                    break;
                case "3D":
                    tmpMonthCardTypeCode = "39";
                    cardTypeName = "临时车D";
                    break;

                // 免费车类型
                case "33":
                    tmpMonthCardTypeCode = "36";
                    cardTypeName = "临时车A";
                    break;
                case "34":
                    tmpMonthCardTypeCode = "37";
                    cardTypeName = "临时车B";
                    break;
                case "35":
                    tmpMonthCardTypeCode = "38";
                    cardTypeName = "临时车C";
                    break;
                case "3A":
                    tmpMonthCardTypeCode = "39";
                    cardTypeName = "临时车D";
                    break;

                // C级类型
                case "3E":
                    tmpMonthCardTypeCode = "36";
                    cardTypeName = "临时车A";
                    break;
                case "41":
                    tmpMonthCardTypeCode = "37";
                    cardTypeName = "临时车B";
                    break;
            }
            return tmpMonthCardTypeCode;
        }

        /// <summary>
        /// 刷新数据，该方法由进度条给调用
        /// </summary>
        private void refreshDelegate()
        {
            // Called by the progress dialog after backCardDegelate; it re-reads the grid through
            // the existing query.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// Parameterised delete of one vehicle row; returns true when at least one row was
        /// affected.
        /// </summary>
        private bool RechargeCard(Guid VehicleID)
        {
            return Helpers.SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString,
                "delete from Tcc_VehicleInfo  where VehicleID=@VehicleID",
                new SqlParameter[] { new SqlParameter("@VehicleID", VehicleID) }) > 0;
        }

        /// <summary>
        /// 保存资金变更表
        /// </summary>
        private void saveAccChangeReport(Tcc_VehicleInfo vehicleInfo, decimal money)
        {
            // The amount is stored negated, so a refund of 20 is recorded as -20 with type code
            // "04", and CardMoney is forced to 0.
            Report_AccChangeInfo accChangeInfo = ReportDataMng.GetAccChangeReport(vehicleInfo, -money, "04");
            accChangeInfo.CardMoney = 0;  //视频上显示的金额
            accChangeService.SaveOneDataInfo(accChangeInfo);
        }
        /// <summary>
        /// 保存业务日志表
        /// </summary>
        private void saveLossOptReport(Tcc_VehicleInfo vehicle)
        {
            // Builds a loss log entry with type code "03" through ReportDataMng and saves it with
            // lossOptLogInfoService.
            Report_LossOptLogInfo lossOptLogInfo = ReportDataMng.GetLossOptLogReport(vehicle, "03");
            lossOptLogInfoService.SaveOneDataInfo(lossOptLogInfo);
        }
        #endregion

        /// <summary>
        /// Also handles txtUserNo in the designer. While the text is empty or already has a '.',
        /// only digits and backspace (8) are accepted; otherwise '.' (46) is accepted too. Typing
        /// into "12" allows "12.", after which another '.' is rejected, and an empty box rejects a
        /// leading '.'.
        /// </summary>
        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(txtMoney.Text.Trim().Equals("")||txtMoney.Text.IndexOf(".")>=0)
            {
                if (e.KeyChar != 8 && (e.KeyChar < 48 || e.KeyChar > 57))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar != 8 && e.KeyChar != 46)
                {
                    if (e.KeyChar < 48 || e.KeyChar > 57)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Column 0 is the check column that Init enables with SelectColumn, and only rows of the
        /// current grid page are touched. Invert reads EditedFormattedValue, so a cell still being
        /// edited flips from its pending state, and null counts as unchecked. Any menu item other
        /// than select-all and invert clears all checks.
        /// </summary>
        private void cmxSelectAll_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DataGridView datagirdview = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmSelectAll)
            {
                foreach (DataGridViewRow row in datagirdview.Rows)
                {
                    DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)row.Cells[0];
                    c.Value = true;
                }
            }
            else if (e.ClickedItem == tsmFx)
            {
                foreach (DataGridViewRow row in datagirdview.Rows)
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
                foreach (DataGridViewRow row in datagirdview.Rows)
                {
                    row.Cells[0].Value = false;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            QueryTempVehicleCard();
        }

        /// <summary>
        /// Each typed character except backspace is upper-cased first, so "b" enters as "B". It is
        /// kept only if it is a CJK character in 一-龥, a digit or A–Z; a space or "-" is rejected.
        /// </summary>
        private void txtSearchCarnum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8)
            {
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
                Regex reg = new Regex("^[一-龥0-9A-Z]$");
                if (!reg.IsMatch(e.KeyChar.ToString()))
                {
                    e.Handled = true;
                    return;
                }
            }
        }
    }
}
