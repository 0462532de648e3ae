/*
 * Drives the offline entry/exit report screen on top of the FormBaseInfo grid framework. Init sets
 * up the pager columns, hides the edit buttons, fills the filter combo boxes and runs a first
 * query. The query button reruns that query; the toolbar Query action does the same after swapping
 * in a fresh service. The whole result is held in iQueryableInfo, whose setter re-initialises the
 * pager. Page changes copy the shown page into curPageInfos, and row changes set curItemInfo and
 * curRowIndex. Toolbar actions arrive through EventOptTypeDelProc and are passed to base-class
 * helpers together with these shared fields.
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

using System.Data.Linq;


namespace ZendeVia.Report
{
    public partial class Form_Report_OfflineIoInfo : FormBaseInfo
    {
        #region 数据存储

        private Report_OfflineIoService _dataProvide = null;
        /// <summary>
        /// Created on first use. queryDataInfo disposes it and clears the backing field, so the
        /// next access builds a new service.
        /// </summary>
        private Report_OfflineIoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_OfflineIoInfo>.GetService() as Report_OfflineIoService;
                }
                return _dataProvide;
            }
        }

        private Pub_ConstItemService _constItemProvide = null;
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
        /// False until the first assignment to iQueryableInfo, which is the only one that hands the
        /// column list to the pager.
        /// </summary>
        private bool isInitChsColumn;
        /// <summary>
        /// 总查询数据集合
        /// </summary>
        private IQueryable<Report_OfflineIoInfo> _iQueryableInfo;
        private IQueryable<Report_OfflineIoInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            // Every assignment resets the pager with the row count of the new query. For a
            // database-backed IQueryable, Count() runs a count query against the source. The first
            // assignment also sends the column definitions; later ones send only the count, so the
            // columns are built once per form.
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (!isInitChsColumn)
                {
                    dataGridPager1.Init(iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
                else
                {
                    dataGridPager1.Init(iQueryableInfo.Count());
                }
            }
        }

        /// <summary>
        /// 当前页面集合
        /// </summary>
        private List<Report_OfflineIoInfo> curPageInfos = new List<Report_OfflineIoInfo>();

        /// <summary>
        /// 获取带汉字表头的表名称列
        /// </summary>
        /// <returns></returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> infoList = new List<Pub_DataColumnInfo>();
            // The curItemInfo getter creates an empty instance when none is set, so this always
            // yields the Report_OfflineIoInfo type name.
            string tabName = curItemInfo.GetType().Name;
            infoList.Add(new Pub_DataColumnInfo(tabName, "RecordID", "记录ID", false, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "VehicleNo", "车牌号码", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "CardNo", "车牌编号", false, 120));
            infoList.Add(new Pub_DataColumnInfo(tabName, "UserTypeName", "车场车类", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "VehicleTypeName", "车牌类型", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "UserNo", "人员编号", false, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "UserName", "人员姓名", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "DeptName", "部门名称", true, 100));

            infoList.Add(new Pub_DataColumnInfo(tabName, "InOutTime", "识别时间", true, 140));
            infoList.Add(new Pub_DataColumnInfo(tabName, "ChannelName", "车道名称", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "DownloadTime", "提取时间", true, 140));
            infoList.Add(new Pub_DataColumnInfo(tabName, "OptCode", "操作员代码", false, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "OptName", "操作员名称", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "InOutImageFile", "图片文件", false, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "AreaName", "车场区域名称", true, 100));
            infoList.Add(new Pub_DataColumnInfo(tabName, "Remark", "备注", true, 120));
            return infoList;
        }

        private Report_OfflineIoInfo _curItemInfo;
        private Report_OfflineIoInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_OfflineIoInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }

        /// <summary>
        /// Static, so a single table is shared by every instance of this form.
        /// </summary>
        private static Hashtable htCharge = new Hashtable();
        private static Hashtable htVehicleType = new Hashtable();

        #endregion

        /// <summary>
        /// -1 means no current row. The base helpers receive it by ref and update it as rows are
        /// selected, inserted, deleted or cancelled.
        /// </summary>
        private int curRowIndex = -1;

        public Form_Report_OfflineIoInfo()
        {
            InitializeComponent();
            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            dataGridPager1.OnColumnVisibleChange += new EventColumnVisibleChange(dataGridPager1_OnColumnVisibleChange);
            // Routes the inherited toolbar's button actions into the override below.
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// 表格隐藏列改变时调用此函数
        /// </summary>
        public void dataGridPager1_OnColumnVisibleChange()
        {
            // Uses the same arguments as the call in Init, so the column choice list is rebuilt
            // the same way whenever column visibility changes.
            ConstItemDataMng.initColumnCombobox(cbxColumnCombobox, dataGridPager1,
                "VehicleNo","VehicleNo", "InOutTime", "OptCode", "OptName", "InOutImageFile");
        }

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
            // With isInit false, the form keeps its earlier filters, query and grid state.
            if (isInit) Init();
            Show();
        }

        public override void Init()
        {
            base.Init();
            // Set before the first iQueryableInfo assignment below, which is the one that passes
            // the column list to the pager.
            dataGridPager1.NoShowFields = "记录ID,车牌编号,图片文件";
            // An empty query triggers the one-time column setup with a count of 0 before any data
            // is read.
            iQueryableInfo = new List<Report_OfflineIoInfo>().AsQueryable();

            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btCancel.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.toolStripSeparator1.Visible = false;
            SetButtonEnable(groupBoxEdit.Controls, false);

            // Only the start date moves back one month; the end date keeps the picker's default.
            dtpBegTime.Value = DateTime.Now.AddMonths(-1);
            // These combo boxes must be filled before queryReportData. It calls ToString on the
            // SelectedValue of cbxOptName and cbxColumnCombobox, which throws a
            // NullReferenceException when nothing is selected.
            ConstItemDataMng.InitOptComboBox(cbxOptName);
            ConstItemDataMng.InitComboBox(cbxUserCardType, "UserType",true);
            ConstItemDataMng.InitComboBox(cbxVehicleTypeName, "VehicleType");
            ConstItemDataMng.initColumnCombobox(cbxColumnCombobox, dataGridPager1,
                "VehicleNo","VehicleNo", "InOutTime", "OptCode", "OptName", "InOutImageFile");
            queryReportData();
        }

        /// <summary>
        /// 当前页改变事件处理代理
        /// </summary>
        /// <param name="e"></param>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper fills curPageInfos by ref with the rows of the new page from the
            // full query.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }
        /// <summary>
        /// 单元格数据格式化事件处理代理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="columns"></param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
        }

        /// <summary>
        /// 当行改变时显示数据
        /// </summary>
        private void dataGridRowChange()
        {
            // curRowIndex is updated by ref. If the row object is not a Report_OfflineIoInfo, the
            // as-cast stores null, and the getter then supplies an empty instance.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_OfflineIoInfo;
        }

        /// <summary>
        /// 处理操作按钮类型
        /// </summary>
        /// <param name="eventOptType"></param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base class handles the action first. Types not listed below get no extra
            // handling here.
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
        /// 插入数据
        /// </summary>
        private void insertDataInfo()
        {
            // Moving to the last page first means the new object is added to that page's
            // curPageInfos.
            dataGridPager1.MoveToLastPage();
            Report_OfflineIoInfo info = new Report_OfflineIoInfo();
            InsertDataInfo(curPageInfos, info, ref curRowIndex);
            curItemInfo = info;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void deleteDataInfo()
        {
            Report_OfflineIoInfo info = null;
            // The base helper passes back the row to select next through info. If it passes back
            // null, curItemInfo later falls back to an empty instance.
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref info);
            curItemInfo = info;
        }
        /// <summary>
        /// 编辑信息
        /// </summary>
        private void updateInfo()
        {
        }

        private void queryDataInfo()
        {
            // Checks the field rather than the property, so no service is created just to be
            // disposed.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            queryReportData();
        }

        private void saveDataInfo()
        {
            SaveDataInfo(dataProvide, curItemInfo);
        }

        /// <summary>
        /// 取消出编辑
        /// </summary>
        private void cancelDataInfo()
        {
            CancelDataInfo(curPageInfos, ref curRowIndex);
            // The bound check stops indexing past the end of the page when the cancelled row was
            // the last one.
            if (curRowIndex < curPageInfos.Count) curItemInfo = curPageInfos[curRowIndex];
        }

        /// <summary>
        /// refurbishDataInfo
        /// </summary>
        private void refurbishDataInfo()
        {
            RefurbishDataInfo(iQueryableInfo,dataProvide);
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        private void importDataInfo()
        {
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        private void exportDataInfo()
        {
            if (iQueryableInfo == null) return;
            // Exports the whole filtered query, not only the page in curPageInfos.
            dataGridPager1.ExportData(iQueryableInfo);
        }
        /// <summary>
        /// 更新应用
        /// </summary>
        private void updateGridViewRowData()
        {
            // Writes curItemInfo back into the current page at curRowIndex.
            UpdateGridViewRowData<Report_OfflineIoInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Unlike the toolbar Query action, this keeps the existing service instance.
            queryReportData();
        }

        /// <summary>
        /// 查询报表数据
        /// </summary>
        private void queryReportData()
        {
            string vehicleNo = txtCarnum.Text;
            string optCode = cbxOptName.SelectedValue.ToString();

            // Both pickers show only yyyy-MM-dd. Each value goes through the DateFormat helpers
            // before it is sent.
            DateTime dtBeg = Tcc_UserLibriary.CommFun.DateFormat.GetDayBeginDate(this.dtpBegTime.Value);
            DateTime dtEnd = Tcc_UserLibriary.CommFun.DateFormat.GetDayEndDate(this.dtpEndTime.Value);

            string sColName = cbxColumnCombobox.SelectedValue.ToString();

            string sColValue = "";
            // This uses the same three-way choice as cbxColumnCombobox_SelectedValueChanged, so
            // the value read comes from the editor the user can see. For example, choosing
            // UserTypeName sends cbxUserCardType's text, the type name the records hold, and
            // ignores any text typed in txtValue. The (string) cast returns null when nothing is
            // selected.
            if (sColName.Equals("VehicleTypeName"))
            {
                sColValue = (string)cbxVehicleTypeName.SelectedValue;
            }
            else if (sColName.Equals("UserTypeName"))
            {
                sColValue = cbxUserCardType.Text;
            }
            else
            {
                sColValue = txtValue.Text;
            }
            // Sends all six filter values to the service in a single call.
            iQueryableInfo = dataProvide.ReadInfoListByCondition(vehicleNo, optCode, dtBeg, dtEnd, sColName, sColValue).AsQueryable();
        }

        private void chkUserCardType_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cbxColumnCombobox_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null value leaves the three editors as they were.
            string colName = (string)cbxColumnCombobox.SelectedValue;
            if (colName != null)
            {
                if (colName.Equals("UserTypeName"))
                {
                    setControlsVisible(true, false, false);
                }
                else if (colName.Equals("VehicleTypeName"))
                {
                    setControlsVisible(false, true, false);
                }
                else
                {
                    setControlsVisible(false, false, true);
                }
            }
        }

        /// <summary>
        /// The designer places all three editors at the same spot, so only the one passed true is
        /// visible.
        /// </summary>
        private void setControlsVisible(bool bcbxUserCardType, bool bcbxVehicleTypeName, bool btxtValue)
        {
            cbxUserCardType.Visible = bcbxUserCardType;
            cbxVehicleTypeName.Visible = bcbxVehicleTypeName;
            txtValue.Visible = btxtValue;
        }
    }
}
