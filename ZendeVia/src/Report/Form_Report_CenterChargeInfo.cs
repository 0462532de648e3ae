/*
 * Shows the central pay-station fee report: Init sets the defaults, the filter combos and the grid
 * columns, then queryReportData reads the matching payments and fills the three total labels and
 * the export summary. Query results go through the iQueryableInfo setter, which hands them to the
 * grid pager. The pager's page, row and cell events then read that same query. The toolbar events
 * reach EventOptTypeDelProc, which re-runs the query or exports it. Picking a condition column in
 * cbxColumnCombobox decides which of three overlapping value combos is shown and read when
 * filtering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Helpers;
using Db_Models;
using Db_Services;

using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using System.Collections;
using System.Data.SqlClient;

namespace ZendeVia.Report
{
    public partial class Form_Report_CenterChargeInfo : FormBaseInfo
    {
       

        #region 实现基类方法
        public Form_Report_CenterChargeInfo()
        {
            InitializeComponent();

            // The pager raises these events back into this form, and the page and row handlers
            // keep curPageInfos, curRowIndex and curItemInfo in step with what the grid shows.
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            dataGridPager1.OnColumnVisibleChange += dataGridPager1_OnColumnVisibleChange;

            // Routes toolbar actions from the base form into this form's dispatcher, so export and
            // query requests reach EventOptTypeDelProc.
            EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        // 数据动态显示列发生变化事件
        public void dataGridPager1_OnColumnVisibleChange()
        {
            // Rebuilds the condition column list from the grid each time its visible columns
            // change, passing these field names along with the grid.
            ConstItemDataMng.initColumnCombobox(cbxColumnCombobox, dataGridPager1, new string[] {
                "VehicleNo", "CardNo", "InTime", "TimeLength", "ChangeTime", "OptName", "BeginDate", "EndDate", "ChargeOptCode","ChargeOptName"
            });
        }

        /// <summary>
        /// Init runs before the window appears, so the grid already holds the default day's data
        /// when it is first shown.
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
        /// With isInit false the form is shown with whatever query, filters and totals it last
        /// held.
        /// </summary>
        public override void ShowForm(IWin32Window owner, Boolean isInit)
        {
            if (isInit)
            {
                Init();
            }
            this.Show();
        }

        /// <summary>
        /// Order matters here: NoShowFields is set before iQueryableInfo is first assigned, because
        /// that assignment passes the column list to the pager. The empty list gives a zero-row
        /// grid until queryReportData runs at the end.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // 初始开始时间为昨日
            dtpBegTime.Value = DateTime.Now.AddDays(-1);

            dataGridPager1.NoShowFields = "记录ID,车牌编号,车类,停车分钟,出场时间,入场图片文件,车场区域,汇总标识,车场区域ID";
            this.iQueryableInfo = new List<Report_CenterChargeInfo>().AsQueryable<Report_CenterChargeInfo>();
            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btCancel.Visible = false;
            dataOptButton1.toolStripSeparator1.Visible = false;
            this.SetButtonEnable(this.groupBoxEdit.Controls, false);
            this.SetButtonEnable(this.groupBoxEdit.Controls, false);

            // 操作员
            ConstItemDataMng.InitOptComboBox(cbxOptName);

            // 初始化 中央收费报表
            // 车类编号-用户卡类型
            List<Pub_ConstItemInfo> items = Pub_ConstItemService.ReadInfoListByItemName(new string[] { "临时车", "储值车" });
            // The "-1" entry is put first so the card-type combo opens on all vehicle types.
            // Filtering reads the combo's text, not this code.
            Pub_ConstItemInfo lItem = new Pub_ConstItemInfo("-1", "所有车类", "TempUserType");
            items.Insert(0, lItem);
            ConstItemDataMng.InitComboBox(cbxUserCardType, items, "ItemCode", "ItemName");

            ConstItemDataMng.InitOptComboBox(cbxInOptName);
            ConstItemDataMng.initincludeColumnCombobox(cbxColumnCombobox, dataGridPager1, new string[] {                 
                "UserTypeName", "UserNo", "UserName", "DeptName", "InChannelName", "InOptName", "FreeCause", "AreaName","ChargeKind"
            });

            // Needs cbxOptName and cbxColumnCombobox to have a selected value already, since
            // queryReportData calls ToString on both selections.
            queryReportData();
        }
        #endregion

        #region 实现私有方法
        Report_CenterChargeService _dataProvide = null;
        /// <summary>
        /// Creates the report service on first use. queryDataInfo disposes it and sets it to null,
        /// so the next read gets a fresh instance.
        /// </summary>
        private Report_CenterChargeService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService;
                }
                return _dataProvide;
            }
        }

        Pub_ConstItemService _constItemProvide = null;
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
        /// Records whether the pager has been given its column definitions, so that happens on the
        /// first assignment only.
        /// </summary>
        bool isInitChsColumn = false;
        private IQueryable<Report_CenterChargeInfo> _iQueryableInfo = null;
        private IQueryable<Report_CenterChargeInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            // Every assignment resets the pager to the new row count. Only the first one also
            // sends initDataColumnInfoList. Count() is evaluated here, so each assignment runs the
            // query once just to size the pager.
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable<Report_CenterChargeInfo>();
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(iQueryableInfo.Count());
                    return;
                }
                this.dataGridPager1.Init(iQueryableInfo.Count(), this.initDataColumnInfoList());
                isInitChsColumn = true;
            }
        }

        /// <summary>
        /// Each entry pairs a field with its grid caption, a visibility flag and a width. Fields
        /// marked false are hidden, and several of them also appear in NoShowFields by caption.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> lDataColumnInfoList = new List<Pub_DataColumnInfo>();
            // curItemInfo's getter creates an empty item when none is selected, so this resolves
            // to the report type's name even before any row is chosen.
            string lTableName = this.curItemInfo.GetType().Name;
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "RecordID", "记录ID", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "VehicleNo", "车牌号码", true, 80));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "CardNo", "车牌编号", false, 80));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "UserTypeName", "车场车类", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "CardTypeCode", "车类", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "UserNo", "人员编号", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "UserName", "人员姓名", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "DeptName", "部门名称", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "InTime", "入场时间", true, 140));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "InChannelName", "入场车道", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "InOptCode", "入场操作员编号", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "InOptName", "入场操作员", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "TimeLength", "停车分钟", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "TimeLengthShow", "停车时长", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "ChargeMoney", "实收金额", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "MustMoney", "应收金额", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "ChargeTime", "收费时间", true, 140));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "OutTime", "出场时间", false, 140));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "FreeCause", "免费原因", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "InImageFile", "入场图片文件", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "ChargeOptCode", "收费操作员编号", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "ChargeOptName", "收费操作员", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "CardMoney", "储值余额", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "AreaName", "车场区域名称", true, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "AreaID", "车场区域ID", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "Remark", "备注", false, 120));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "TotalFlat", "汇总标识", false, 100));
            lDataColumnInfoList.Add(new Pub_DataColumnInfo(lTableName, "ChargeKind", "收费种类", true, 100));
            return lDataColumnInfoList;
        }

        int curRowIndex = -1;
        Report_CenterChargeInfo _curItemInfo = null;
        /// <summary>
        /// Never returns null: a null value set by the row-change or delete paths is replaced by a
        /// new empty item on the next read.
        /// </summary>
        private Report_CenterChargeInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_CenterChargeInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }

        /// <summary>
        /// Static, so charge-kind names are looked up once per code and shared by every instance of
        /// this form for the life of the process.
        /// </summary>
        private static Hashtable htChargeKind = new Hashtable();
        private void dataGridPageChange(EventArgs e)
        {
            // Reloads curPageInfos for the new page from the full query, so the row, cancel and
            // update handlers work on the rows now on screen.
            this.DataGridPageChange<Report_CenterChargeInfo>(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_CenterChargeInfo;
        }
        private List<Report_CenterChargeInfo> curPageInfos = null;

        private static Hashtable htVehicleType = new Hashtable();

        // 数据格式化 收费种类编号显示为名称，金额与时间格式化
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // A ChargeKind code is turned into its MoneyChargeKind item name. An empty code leaves
            // the cell as it is. A code seen once is served from htChargeKind with no further
            // lookup.
            if (columns[e.ColumnIndex].Name.Equals("ChargeKind"))
            {
                string key = (string)(e.Value);
                if (string.IsNullOrEmpty(key))
                {
                    return;
                }
                if (htChargeKind[key] == null)
                {
                    htChargeKind[key] = Pub_ConstItemService.GetItemName("MoneyChargeKind", key);
                }

                e.Value = htChargeKind[key];
                e.FormattingApplied = true;
            }
            // Money cells get two decimals, so 12.5 shows as "12.50". A negative amount returns
            // early and keeps the grid's default formatting.
            if (columns[e.ColumnIndex].Name.Equals("ChargeMoney") || columns[e.ColumnIndex].Name.Equals("MustMoney")  || columns[e.ColumnIndex].Name.Equals("CardMoney"))
            {
                decimal value = (decimal)e.Value;
                if (value < 0)
                {
                    return;
                }
               
                e.Value = value.ToString("0.00");
                e.FormattingApplied = true;
            }
            // Time cells show date and time to the second, overriding the grid's default DateTime
            // text.
            if (columns[e.ColumnIndex].Name.Equals("InTime") || columns[e.ColumnIndex].Name.Equals("ChargeTime") || columns[e.ColumnIndex].Name.Equals("OutTime"))
            {
                DateTime value = (DateTime)e.Value;
                e.Value = value.ToString("yyyy-MM-dd HH:mm:ss");
                e.FormattingApplied = true;
            }
        }

        // 响应数据状态改变
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs before the switch, so any work the base class does for an
            // action happens before this form's own handling.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    this.insertDataInfo();
                    break;
                case EventOptType.Delete:
                    this.deleteDataInfo();
                    break;
                case EventOptType.Update:
                    this.updateInfo();
                    break;
                case EventOptType.Query:
                    this.queryDataInfo();
                    break;
                case EventOptType.Save:
                    this.saveDataInfo();
                    break;
                case EventOptType.Cancel:
                    this.cancelDataInfo();
                    break;
                case EventOptType.Refurbish:
                    this.refurbishDataInfo();
                    break;
                case EventOptType.Import:
                    this.importDataInfo();
                    break;
                case EventOptType.Export:
                    this.exportDataInfo();
                    break;
                case EventOptType.MngFormDataLeave:
                    this.updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }

        private void insertDataInfo()
        {
            this.dataGridPager1.MoveToLastPage();
            Report_CenterChargeInfo tempInfo = new Report_CenterChargeInfo();
            this.InsertDataInfo<Report_CenterChargeInfo>(curPageInfos, tempInfo, ref curRowIndex);
            curItemInfo = tempInfo;
        }
        private void deleteDataInfo()
        {
            Report_CenterChargeInfo nextInfo = null;
            this.DeleteDataInfo<Report_CenterChargeInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref nextInfo);
            curItemInfo = nextInfo;
        }

        private void updateInfo()
        {

        }

        /// <summary>
        /// Drops the cached service before reading, so the query runs on a new service instance.
        /// </summary>
        private void queryDataInfo()
        {
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            queryReportData();
        }

        private void saveDataInfo()
        {
            base.SaveDataInfo(dataProvide, curItemInfo);
        }

        private void cancelDataInfo()
        {
            this.CancelDataInfo<Report_CenterChargeInfo>(curPageInfos, ref curRowIndex);
            // The row is only reloaded when the index is still inside the current page after the
            // base cancel step has moved it.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        private void refurbishDataInfo()
        {
            this.RefurbishDataInfo<Report_CenterChargeInfo>(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()
        {

        }
        /// <summary>
        /// Exports every row of the filtered query, not just the visible page. The title and
        /// summary come from the last queryReportData call, so they match the data being exported.
        /// </summary>
        private void exportDataInfo()
        {
            if (iQueryableInfo == null)
            {
                return;
            }
            Report_SysLogService.SaveSysOptLog("导出中央收费报表");
            this.dataGridPager1.PrintTitle = this.PrintTitle;
            this.dataGridPager1.PrintDesc = this.PrintDesc;
            this.dataGridPager1.ExportData<Report_CenterChargeInfo>(iQueryableInfo);
        }
        private void updateGridViewRowData()
        {
            this.UpdateGridViewRowData<Report_CenterChargeInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        #region 实现事件方法
        private void btnQuery_Click(object sender, EventArgs e)
        {
            queryReportData();
        }

        /// <summary>
        /// The three value combos sit on top of each other next to the condition column box, so
        /// exactly one is shown for each choice.
        /// </summary>
        private void setControlVisible(bool btxtValue, bool bcbxUserCardType, bool bcbxInOptName)
        {
            cbxCommon.Visible = btxtValue;
            cbxInOptName.Visible = bcbxInOptName;
            cbxUserCardType.Visible = bcbxUserCardType;
        }
        // 查询中央收费报表
        private void queryReportData()
        {
            // Every query resets the print title, because exportDataInfo copies PrintTitle and
            // PrintDesc to the pager.
            PrintTitle = "中央收费报表";
            string carnum = this.txtCarnum.Text;
            string optCode = cbxOptName.SelectedValue.ToString();

            // Widens the picked dates to whole days: the range runs from the start of the begin
            // day to the end of the end day, so picking the same day in both pickers covers that
            // full day.
            DateTime beginTime = DateFormat.GetDayBeginDate(dtpBegTime.Value);
            DateTime endTime = DateFormat.GetDayEndDate(dtpEndTime.Value);
            string columnName = cbxColumnCombobox.SelectedValue.ToString();
            string strQuerySelect = "";


            // Only the combo made visible by BindDataSource for the chosen column is read. User
            // type and entry operator send display text, and other columns send cbxCommon's text.
            if (columnName.Equals("UserTypeName"))
            {
                strQuerySelect = cbxUserCardType.Text;
            }
            else if (columnName.Equals("InOptName"))
            {
                strQuerySelect = cbxInOptName.Text;
            }
            else if (columnName.Equals("ChargeKind"))
            {
                // Index 0 is the "全部" row added by BindDataSource, which maps to "-1". Any other
                // pick sends its ItemCode through "{0:00}", so a numeric code of 3 becomes "03".
                if (cbxCommon.SelectedIndex > 0)
                {
                    strQuerySelect = string.Format("{0:00}", cbxCommon.SelectedValue);
                }
                else
                {
                    strQuerySelect = "-1";
                }
            }
            else
            {
                strQuerySelect = cbxCommon.Text;
            }
            // Assigning through the setter resets the pager, so the grid and the totals below both
            // come from this one result.
            iQueryableInfo = dataProvide.ReadInfoListByCondition(carnum, optCode, beginTime, endTime, columnName, strQuerySelect).AsQueryable();

            decimal lMustMoney = iQueryableInfo.Sum(p => p.MustMoney);
            decimal lChargeMoney = iQueryableInfo.Sum(p => p.ChargeMoney);
            // The waived amount is what was due minus what was collected, taken over all matching
            // rows rather than one page. For example, 30.00 due and 25.00 collected gives 5.00
            // waived.
            decimal lFreeMoney = lMustMoney - lChargeMoney;

            lblys.Text = lMustMoney.ToString("0.00")  + "元";
            lblss.Text = lChargeMoney.ToString("0.00") + "元";
            lblFree.Text = lFreeMoney.ToString("0.00") + "元";

            // Builds the summary line that exportDataInfo writes under the title, reusing the
            // label texts so the export shows the same figures as the screen.
            PrintDesc = string.Format("时间范围：{0:yyyy-MM-dd}到{1:yyyy-MM-dd} 应收金额:{2} 实收金额：{3} 免费金额：{4}", beginTime, endTime, lblys.Text, lblss.Text, lblFree.Text);
        }
        private void cbxColumnCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo is being bound, and the refill is skipped
            // in that case.
            string selectedValue = (string)cbxColumnCombobox.SelectedValue;
            if (selectedValue != null)
            {
                BindDataSource(selectedValue);
            }
        }

        /// <summary>
        /// User type and entry operator use combos that Init already filled. Every other column
        /// refills cbxCommon from the database with that column's values.
        /// </summary>
        private void BindDataSource(string columnName)
        {
            switch (columnName)
            {
                case "UserTypeName":
                    setControlVisible(false, true, false);
                    break;
                case "InOptName":
                    setControlVisible(false, false, true);
                    break;
                default:
                    setControlVisible(true, false, false);
                    try
                    {
                        // The old source is cleared first, so a failed query leaves the combo
                        // empty rather than showing the previous column's values.
                        this.cbxCommon.DataSource = null;
                        // Doubling any closing bracket and wrapping the name in brackets keeps it
                        // a single SQL Server identifier in the statements below.
                        string quotedColumn = "[" + columnName.Replace("]", "]]") + "]";
                        string selectString = "";
                        if (columnName.Equals("ChargeKind"))
                        {
                            // For ChargeKind the list starts with a "全部" row whose code is 0,
                            // followed by every MoneyChargeKind item name and code. This is why
                            // queryReportData treats index 0 as "all".
                            selectString = string.Format("select '全部' as {0},0 as ItemCode union all select ItemName as {1},ItemCode from Pub_ConstItemInfo where ItemKind = 'MoneyChargeKind'", quotedColumn, quotedColumn);
                        }
                        else
                        {
                            selectString = string.Format("select distinct({0}) as {1} from Report_CenterChargeInfo", quotedColumn, quotedColumn);
                        }
                        DataTable dataTable = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, selectString);
                        this.cbxCommon.DataSource = dataTable;
                        this.cbxCommon.DisplayMember = dataTable.Columns[0].ColumnName;
                        if (columnName.Equals("ChargeKind"))
                        {
                            // ChargeKind binds its value to ItemCode so the query can send the
                            // code. Other columns use the shown text as the value.
                            this.cbxCommon.ValueMember = dataTable.Columns[1].ColumnName;
                        }
                        else
                        {
                            this.cbxCommon.ValueMember = dataTable.Columns[0].ColumnName;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure to load values is only written to the text log. The form keeps
                        // running with an empty cbxCommon.
                        SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                        exceptInfo.WriteExceptLogToTxt();
                    }
                    break;
            }
        }
        #endregion

    }
}
