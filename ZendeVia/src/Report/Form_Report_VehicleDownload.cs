/*
 * Builds a filtered list of command records of kind "01" and shows it in a paged grid, turning
 * device IDs, model codes and state codes into readable text. Init fills the device combo box,
 * with an all-devices entry first, and then runs the query; the query button and the toolbar query
 * action run it again. Each query replaces the result set through the iQueryableInfo setter, which
 * resets the pager's row count. Device and model names are cached in static tables shared by every
 * instance of the form. Toolbar actions arrive through EventOptTypeDelProc, and export logs the
 * action before handing the whole result set to the pager.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CustomerTextBox;
using System.Drawing;

namespace ZendeVia.Report
{
    /// <summary>
    /// 下载记录报表
    /// </summary>
    public partial class Form_Report_VehicleDownload : FormBaseInfo
    {
        #region 类型声明

        /// <summary>
        /// Static, so a name cached here is shared by all instances of the form and is not re-read
        /// while the process runs. It holds both device names keyed by Guid and model names keyed
        /// by the model string.
        /// </summary>
        private static Hashtable htDevice = new Hashtable();
        private static Hashtable htDeviceModel = new Hashtable();
        #endregion

        #region 变量声明

        private Tcc_CommandDataInfoService _dataProvide = null;
        private Pub_OptInfoService _optDataProvide = null;
        private Pub_ConstItemService _constItemProvide = null;
        private Tcc_DeviceInfoService _deviceInfoService = null;

        /// <summary>
        /// Stays false until the first result set is assigned, so the column list goes to the pager
        /// only once.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Tcc_CommandDataInfo> _iQueryableInfo = null;
        //当前页信息
        private List<Tcc_CommandDataInfo> curPageInfos = null;
        //当前记录行对象
        private Tcc_CommandDataInfo _curItemInfo;

        //当前记录行索引
        int curRowIndex = -1;

        #endregion

        #region 属性定义

        /// <summary>
        /// Created on first use; queryDataInfo disposes it and sets the field back to null, so the
        /// next read here creates a new service.
        /// </summary>
        Tcc_CommandDataInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                    _dataProvide = Data_Provide<Tcc_CommandDataInfo>.GetService() as Tcc_CommandDataInfoService;

                return _dataProvide;
            }
        }

        private Tcc_DeviceInfoService deviceInfoService
        {
            get
            {
                if (_deviceInfoService == null)
                    _deviceInfoService = Data_Provide<Tcc_DeviceInfo>.GetService() as Tcc_DeviceInfoService;

                return _deviceInfoService;
            }
        }

        Pub_ConstItemService constItemProvide
        {
            get
            {
                if (_constItemProvide == null)
                    _constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;

                return _constItemProvide;
            }
        }

        Pub_OptInfoService optDataProvide
        {
            get
            {
                if (_optDataProvide == null)
                    _optDataProvide = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;

                return _optDataProvide;
            }
        }

        /// <summary>
        /// 查询的结果集
        /// </summary>
        IQueryable<Tcc_CommandDataInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            // Every assignment re-initialises the pager with the new row count. The first
            // assignment also passes the column list and then sets isInitChsColumn, so later
            // queries keep the existing columns.
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable<Tcc_CommandDataInfo>();
                if (isInitChsColumn)
                    dataGridPager1.Init(iQueryableInfo.Count());
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// 初始化信息列表
        /// </summary>
        /// <returns></returns>
		List<Pub_DataColumnInfo> initDataColumnInfoList()
		{
			List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();

			// Reading curItemInfo creates an empty record if none is selected yet, so the table
			// name is always that record's type name.
			string tableName = curItemInfo.GetType().Name;

            // Each entry gives the table name, field name, column caption, a flag and a width in
            // pixels, in grid column order.
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceID", "车场设备名称", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandID", "命令ID", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DeviceModel", "设备型号", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandName", "名称", true, 160));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandKind", "种类", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandLevel", "优先等级", true, 80));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandData", "数据", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandDataFull", "完整数据", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CommandState", "命令状态", true, 80));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "CreateTime", "创建时间", true, 140));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ExecuteTime", "执行时间", true, 140));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ExecuteCount", "执行次数", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", false, 200));
            return dataColumnInfoList;
        }

        /// <summary>
        /// Never returns null: if no row is selected, it creates and keeps a blank record.
        /// </summary>
        Tcc_CommandDataInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                    _curItemInfo = new Tcc_CommandDataInfo();

                return _curItemInfo;
            }
            set { _curItemInfo = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Form_Report_VehicleDownload()
        {
            InitializeComponent();

            // The pager raises these events on page moves, row selection and cell painting; the
            // handlers keep curPageInfos, curItemInfo and the shown cell text in step with it.
            this.dataGridPager1.OnPageChange += new Tcc_UserLibriary.EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new Tcc_UserLibriary.EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += dataGridCellFormatting;

            // Sends the base form's toolbar actions to this class's dispatcher.
            this.EventOptTypeDel = EventOptTypeDelProc;
        }

        #endregion

        #region 界面显示函数定义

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
        /// With isInit false, Init is skipped, so the device list and the last results stay as they
        /// were.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
                Init();

            this.Show();
        }

        /// <summary>
        /// 初始化系统参数
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Hides the editing and import buttons; any toolbar button not listed here stays
            // visible.
            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.toolStripSeparator1.Visible = false;

            cbxDeviceName.Enabled = true;
            txtCarnum.Enabled = true;
            txtCarnum.ReadOnly = false;
            btnQuery.Enabled = true;

            // Defaults the start to one month back, but the designer leaves this picker unchecked,
            // so the start time filters nothing until the user ticks it.
            dtpBegTime.Value = System.DateTime.Now.AddMonths(-1);

            // A placeholder entry with Guid.Empty stands for all devices; queryDownloadLogReport
            // treats that Guid as no device filter.
            Tcc_DeviceInfo allDevices = new Tcc_DeviceInfo();
            allDevices.DeviceID = Guid.Empty;
            allDevices.DeviceName = "所有设备";
            // ValueMember and DisplayMember are set before DataSource so that SelectedValue yields
            // the DeviceID Guid once the list is bound.
            cbxDeviceName.ValueMember = "DeviceID";
            cbxDeviceName.DisplayMember = "DeviceName";

            List<Tcc_DeviceInfo> deviceInofList = deviceInfoService.ReadAllInfoList();
            deviceInofList.Insert(0, allDevices);
            cbxDeviceName.DataSource = deviceInofList;

            queryDownloadLogReport();
        }

        private void queryDownloadLogReport()
        {
            // Unboxes the selected DeviceID, so this needs the combo box bound by Init first; the
            // designer's DropDownList style keeps the user from typing a value.
            Guid seldevId = (Guid)cbxDeviceName.SelectedValue;
            StringBuilder strbSQL = new StringBuilder(1500);
            strbSQL.Append(@"select * from Tcc_CommandDataInfo where 1=1 ");
          
            // Always added: an empty plate box gives like '%%', which matches any non-null
            // CommandID. Single quotes are doubled so the typed text stays inside the SQL literal.
            strbSQL.Append(" and CommandID like '%").Append(txtCarnum.Text.Trim().Replace("'", "''")).Append(@"%'");
            
            if (seldevId != Guid.Empty)
            {
                strbSQL.Append(" and DeviceID='").Append(seldevId).Append("'");
            }
            if (dtpBegTime.Checked)
            {
                // Seconds are written even though the pickers show only minutes, so a start set by
                // Init keeps the seconds of the moment it was set.
                strbSQL.Append(" and CreateTime>='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtpBegTime.Value)).Append("'");
            }
            if (dtpEndTime.Checked)
            {
                strbSQL.Append(" and CreateTime<='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtpEndTime.Value)).Append("'");
            }

            // Every query is limited to records whose CommandKind is "01".
            strbSQL.Append(" and CommandKind='").Append(@"01").Append("'");

            // The setter of iQueryableInfo then resets the pager, so this one assignment refreshes
            // the grid.
            iQueryableInfo = dataProvide.ReadInfoListBySQL<Tcc_CommandDataInfo>(strbSQL.ToString(), null).AsQueryable();
        }

        #endregion

        #region datagridview函数定义

        /// <summary>
        /// 每页记录变更处理函数
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper fills curPageInfos with the records of the page the pager now shows.
            DataGridPageChange<Tcc_CommandDataInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 行记录变更处理函数
        /// </summary>
        private void dataGridRowChange()
        {
            // curRowIndex is passed by ref and updated to the selected row's position within the
            // current page.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Tcc_CommandDataInfo;
        }

        /// <summary>
        /// 单元格显示变更处理函数
        /// </summary>
        /// <param name="e"></param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("DeviceID"))
            {
                Guid devId = (Guid)e.Value;
                // A missing key and a stored null both read as null, so a device whose name lookup
                // returns null is looked up again each time its cell is painted.
                if (htDevice[devId] == null)
                    htDevice[devId] = Tcc_DeviceInfoService.GetDeviceName(devId);
                
                e.Value = htDevice[devId];
                e.FormattingApplied = true;
            }

            if (columns[e.ColumnIndex].Name.Equals("DeviceModel"))
            {
                string dmod = (string)e.Value;
                // An empty model code is left as it is, with no lookup and no caching.
                if (string.IsNullOrEmpty(dmod))
                    return;

                // Model names share htDevice with device names; string keys and Guid keys don't
                // collide.
                if (htDevice[dmod] == null)
                    htDevice[dmod] = Pub_ConstItemService.GetItemName("DeviceModel", dmod);

                e.Value = htDevice[dmod];
                e.FormattingApplied = true;
            }

            if (columns[e.ColumnIndex].Name.Equals("CommandState"))
            {
                string dmod = (string)e.Value;
                // Codes map to text: "00" and "99" both show as not executed, "01" shows green,
                // "02" shows red, and any other code, for example "03", shows as unknown state.
                switch (dmod)
                {
                    case "00":
                    case "99":
                        e.Value = "未执行";
                        break;

                    case "01":
                        e.Value = "执行成功";
                        e.CellStyle.ForeColor = Color.Green;
                        break;

                    case "02":
                        e.Value = "执行失败";
                        e.CellStyle.ForeColor = Color.Red;
                        break;

                    default:
                        e.Value = "未知状态";
                        break;
                }
                e.FormattingApplied = true;
            }
        }

        #endregion

        #region 操作按钮处理函数

        /// <summary>
        /// 数据处理相应函数
        /// </summary>
        /// <param name="eventOptType">EventOptType的枚举常量</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first, then the action goes to the matching method below;
            // actions without a case do nothing here.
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
            }
        }

        /// <summary>
        /// 插入信息
        /// </summary>
        private void insertDataInfo()
        {
            // Moves the pager to its last page before the blank record is added to the current
            // page list.
            dataGridPager1.MoveToLastPage();
            Tcc_CommandDataInfo data = new Tcc_CommandDataInfo();
            InsertDataInfo<Tcc_CommandDataInfo>(curPageInfos, data, ref curRowIndex);

            curItemInfo = data;
        }

        /// <summary>
        /// 删除信息
        /// </summary>
        private void deleteDataInfo()
        {
            Tcc_CommandDataInfo curDataInfo = null;
            DeleteDataInfo<Tcc_CommandDataInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref curDataInfo);

            curItemInfo = curDataInfo;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        private void updateInfo()
        {
        }

        /// <summary>
        /// 查询信息
        /// </summary>
        private void queryDataInfo()
        {
            // Dropping the cached service makes the next dataProvide read create a new one before
            // the query runs.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }

            queryDownloadLogReport();
        }

        /// <summary>
        /// 执行保存信息
        /// </summary>
        private void saveDataInfo()
        {
            SaveDataInfo(dataProvide, curItemInfo);
        }

        /// <summary>
        /// 执行取消编辑操作
        /// </summary>
        private void cancelDataInfo()
        {
            CancelDataInfo<Tcc_CommandDataInfo>(curPageInfos, ref curRowIndex);
            // Updates the current record only when the index returned by the base helper still
            // points inside the page list.
            if (curRowIndex < curPageInfos.Count)
                curItemInfo = curPageInfos[curRowIndex];
        }

        /// <summary>
        /// 执行刷新编辑操作
        /// </summary>
        private void refurbishDataInfo()
        {
            RefurbishDataInfo<Tcc_CommandDataInfo>(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 执行导入操作
        /// </summary>
        private void importDataInfo()
        {
        }

        /// <summary>
        /// 执行导出操作
        /// </summary>
        private void exportDataInfo()
        {
            // Returns without logging when no query has run yet.
            if (iQueryableInfo == null)
                return;

            //记录系统日志
            Report_SysLogService.SaveSysOptLog("导出黑白名单下载报表");

            // The pager takes the form's print title and description for the export, and then
            // exports the full result set, not just the current page.
            dataGridPager1.PrintTitle = PrintTitle;
            dataGridPager1.PrintDesc = PrintDesc;
            dataGridPager1.ExportData<Tcc_CommandDataInfo>(iQueryableInfo);
        }

        /// <summary>
        /// 更新Datagridview的行数据
        /// </summary>
        private void updateGridViewRowData()
        {
            UpdateGridViewRowData<Tcc_CommandDataInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        #region 定义事件函数

        /// <summary>
        /// Runs the same query as Init, using whatever filters are now in the controls.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            queryDownloadLogReport();
        }

        #endregion
    }
}
