/*
 * Builds a read-only discount report window: filter controls are turned into one SQL text, the
 * data service runs it, and the result drives a paged grid and a one-line summary. Init sets up
 * the toolbar, fills the filter combos and runs the first query. Every later query assigns
 * iQueryableInfo, whose setter re-initialises the pager and recomputes the counts and waived
 * totals. The pager raises events for page change, row change and cell formatting, and these keep
 * curPageInfos, curRowIndex and curItemInfo in step. Toolbar actions arrive through
 * EventOptTypeDelProc, and export works on the full result, not just the visible page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Tcc_UserLibriary;
using System.Linq;
using Db_Services;
using Db_Modelso;
using ZendeVia.GeneralData;

using Db_Models;

namespace ZendeVia.Report
{
    public partial class Form_Report_DiscountInfo : FormBaseInfo
    {
        #region
        /// <summary>
        /// Backing field for dataProvide; it holds whichever service instance was handed out last.
        /// </summary>
        private Db_Services.Report.Report_DiscountService _dataProvide;
        private Db_Services.Report.Report_DiscountService dataProvide
        {
            // Every read disposes the previous service and fetches a new one, so each use of
            // dataProvide works on a fresh instance and any earlier reference becomes disposed.
            get
            {
                if (_dataProvide != null)
                {
                    _dataProvide.Dispose();
                }
                _dataProvide = Db_Services.Data_Provide<Db_Modelso.Report.Report_Discount>.GetService() as Db_Services.Report.Report_DiscountService;
                return _dataProvide;
            }
        }

        Db_Services.Pub_ConstItemService _constItemProvide;
        Db_Services.Pub_ConstItemService constItemProvide
        {
            // Created on first read and then reused for the life of the form, unlike dataProvide.
            get
            {
                if (_constItemProvide == null)
                {
                    _constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }
                return _constItemProvide;
            }
        }

        private Db_Services.Pub_OptInfoService _optDataProvide;
        private Db_Services.Pub_OptInfoService optDataProvide
        {
            // Created lazily once and then cached, in the same way as constItemProvide.
            get
            {
                if (_optDataProvide == null)
                {
                    _optDataProvide = Db_Services.Data_Provide<Db_Models.Pub_OptInfo>.GetService() as Db_Services.Pub_OptInfoService;
                }
                return _optDataProvide;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Records whether the pager has already been given its column definitions, so they are
        /// supplied only on the first result.
        /// </summary>
        private bool isInitChsColumn = false;
        private IQueryable<Db_Modelso.Report.Report_Discount> _iQueryableInfo;
        private IQueryable<Db_Modelso.Report.Report_Discount> iQueryableInfo
        {
            // Assigning a new result is what refreshes the screen: it rebinds the pager and
            // rebuilds the summary label, so every query must go through this setter.
            set
            {
                _iQueryableInfo = value;
                // Mirrors the result into the base form's query property, so base operations see
                // the same data as this form.
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                if (isInitChsColumn)
                {
                    // Later results pass only the row count, keeping the columns built on the
                    // first pass.
                    dataGridPager1.Init(_iQueryableInfo.Count());
                }
                else
                {
                    dataGridPager1.Init(_iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }

                // The summary stays an empty string when there are no rows or when any aggregate
                // throws, because the catch swallows the error and the label is still assigned.
                String str = "";
                try
                {
                    if (_iQueryableInfo.Count() > 0)
                    {
                        // Counts per state code: 1 used, 0 unused, 2 cancelled, 3 expired,
                        // matching the status combo and the cell formatter.
                        str = "已抵扣:" + _iQueryableInfo.Where<Db_Modelso.Report.Report_Discount>(p => p.DiscountState == 1).Count();
                        str += "，未抵扣:" + _iQueryableInfo.Where<Db_Modelso.Report.Report_Discount>(p => p.DiscountState == 0).Count();
                        str += "，已注销:" + _iQueryableInfo.Where<Db_Modelso.Report.Report_Discount>(p => p.DiscountState == 2).Count();
                        str += "，已失效:" + _iQueryableInfo.Where<Db_Modelso.Report.Report_Discount>(p => p.DiscountState == 3).Count();
                        // 金额减免 + 全部减免
                        Decimal DerateValuePv = _iQueryableInfo.Where<Db_Modelso.Report.Report_Discount>(p => (p.DiscountType == 0 || p.DiscountType == 2) && p.DiscountState == 1).Sum(p => p.DerateValue);
                        // Only used discounts of type 0 or 2 count toward the waived money.
                        str += "，实免金额:" + DerateValuePv + "元";
                        // Time discounts (type 1) keep their waived amount in DerateValue too; the
                        // used ones are summed and formatted as hours and minutes.
                        long TimesPv = _iQueryableInfo.Where<Db_Modelso.Report.Report_Discount>(p => (p.DiscountType == 1) && p.DiscountState == 1).Sum(p => p.DerateValue);
                        str += "，实免时间:" + TimeToString(TimesPv);
                    }
                }
                catch
                { }
                this.label7.Text = str;
            }
            get
            {
                return _iQueryableInfo;
            }
        }
        /// <summary>
        /// Formats a minute count for the summary. Example: 125 gives 2 hours plus the remainder 5,
        /// so "2小时5分钟"; 60 gives "1小时" with no minutes part; 5 gives "5分钟" (the "0分钟" start is
        /// dropped once there is time); 0 or a negative value gives "0分钟".
        /// </summary>
        private String TimeToString(long TimesPv)
        {
            String Result = "0分钟";
            if (TimesPv > 0)
            {
                Result = "";
                if (TimesPv >= 60)
                {
                    Result = (int)(TimesPv / 60) + "小时";
                    TimesPv = TimesPv % 60;
                }
                if (TimesPv > 0)
                {
                    Result += TimesPv + "分钟";
                }
            }
            return Result;
        }

        /// <summary>
        /// Defines the grid columns by property name, caption and width; the captions are also the
        /// keys that NoShowFields in Init uses to hide columns.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();
            // curItemInfo's getter creates an empty record when none is set, so the table name is
            // available before any row is selected.
            String tableName = this.curItemInfo.GetType().Name;
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "RecordID", "记录ID", false, 80));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "VehicleNo", "车牌号码", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DiscountType", "优惠类型", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DiscountValue", "优惠减免", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "discountCause", "优惠原因", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DiscountOptCode", "登记人编码", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DiscountOptName", "登记人", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DiscountTime", "登记时间", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "EffectTime", "有效截止", true, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DiscountState", "状态", true, 70));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "InTime", "入场时间", true, 140));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "OutTime", "出场时间", true, 140));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ParkLength", "停车时长", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DerateValue", "实免值", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "DerateValueDesc", "实际减免", true, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "OutOptCode", "出场操作员编码", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "OutOptName", "出场操作员", false, 100));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "remark", "描述", false, 100));
            return dataColumnInfoList;
        }

        /// <summary>
        /// The records on the page currently shown, filled by reference in dataGridPageChange.
        /// </summary>
        private List<Db_Modelso.Report.Report_Discount> curPageInfos;
        /// <summary>
        /// -1 while no row is selected; the pager updates it by reference on row change.
        /// </summary>
        private int curRowIndex = -1;

        private Db_Modelso.Report.Report_Discount _curItemInfo;
        /// <summary>
        /// Never returns null: the first read with nothing set creates a blank record.
        /// </summary>
        private Db_Modelso.Report.Report_Discount curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Db_Modelso.Report.Report_Discount();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Wires the pager's page, row and formatting events to this form, and routes toolbar
        /// clicks to EventOptTypeDelProc.
        /// </summary>
        public Form_Report_DiscountInfo()
        {
            InitializeComponent();
            //分页委托
            dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            //按钮点击事件委托
            this.EventOptTypeDel = EventOptTypeDelProc;
        }
        #endregion



        #region      ------------------查询统计------------------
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
        /// Passing false shows the window again without requerying, so the earlier filters and
        /// results stay as they were.
        /// </summary>
        public override void ShowForm(IWin32Window owner,Boolean isInit)
        {
            if (isInit)
            {
                Init();
            }
            this.Show();
        }

        /// <summary>
        /// Order matters: the filter combos must be filled before queryDiscountReport, because
        /// GetCondtionStr reads their text and SelectedValue.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Hides columns by the captions given in initDataColumnInfoList, so renaming one of
            // those captions must be mirrored here.
            dataGridPager1.NoShowFields = "记录ID,实免值,描述";
            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;
            this.dataOptButton1.btPrintUISet.Visible = true;
            this.dataOptButton1.btPrint.Visible = true;
            this.dataOptButton1.btPreview.Visible = true;
            this.dataOptButton1.btRefurbish.Visible = false;
            this.dataOptButton1.toolStripSeparator1.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;

            #region ============根据权限设置查询条件============
            this.cbxOpt.Enabled = true;
            this.btnSearch.Enabled = true;
            this.txtCarnum.Enabled = true;
            this.txtCarnum.ReadOnly = false;
            #endregion
            // The default range starts one month back; the pickers have check boxes, and only
            // checked ones add a time filter.
            dtpBegTime.Value = System.DateTime.Now.AddMonths(-1);
            ConstItemDataMng.InitOptComboBox(cbxOpt);
            InitYHTypeAndStatus();
            queryDiscountReport();
        }

        // 优惠类型 和 优惠状态初始化
        private void InitYHTypeAndStatus()
        {
            // 优惠类型
            List<CommonConstCombox> YHTypeList = new List<CommonConstCombox>();
            // The "-1" entries are never sent to SQL: GetCondtionStr skips a filter by comparing
            // the displayed text with these labels.
            YHTypeList.Add(new CommonConstCombox("-1","全部类型"));
            YHTypeList.Add(new CommonConstCombox("0", "金额减免"));
            YHTypeList.Add(new CommonConstCombox("1", "时间减免"));
            YHTypeList.Add(new CommonConstCombox("2", "全部减免"));
            this.CbYHType.DataSource = YHTypeList;

            // 优惠状态
            List<CommonConstCombox> YHStatusList = new List<CommonConstCombox>();
            YHStatusList.Add(new CommonConstCombox("-1", "全部"));
            YHStatusList.Add(new CommonConstCombox("0", "未抵扣"));
            YHStatusList.Add(new CommonConstCombox("1", "已抵扣"));
            YHStatusList.Add(new CommonConstCombox("2", "已注销"));
            YHStatusList.Add(new CommonConstCombox("3", "已失效"));
            this.CbYHStatus.DataSource = YHStatusList;
        }
        // 查询历史
        private void queryDiscountReport()
        {
            // Set on every query so that export and print use the report title.
            PrintTitle = "优惠打折报表";
            String conditonStr = GetCondtionStr();
            // The whole filtered table is loaded, and assigning it runs the iQueryableInfo setter,
            // which updates the pager and the summary.
            iQueryableInfo = dataProvide.ReadInfoListByCondition(conditonStr).AsQueryable();
        }
        private String GetCondtionStr()
        {
            StringBuilder sbCondition = new StringBuilder();
            // The "1 = 1" clause lets each optional filter below simply append " and ...".
            sbCondition.Append("select * from Report_Discount where 1 = 1 ");
            // 车牌查询
            if (this.txtCarnum.Text.Length > 0)
            {
                // Single quotes in the plate text are doubled, so for example A'1 becomes like
                // '%A''1%'.
                sbCondition.Append(" and VehicleNo like '%" + this.txtCarnum.Text.Replace("'", "''") + "%'");
            }
            // 操作员
            if (!cbxOpt.Text.Equals("所有操作员"))
            {
                // For any entry other than the all-operators text, the selected value is matched
                // exactly against the registering operator code.
                sbCondition.Append(" and DiscountOptCode = '" + cbxOpt.SelectedValue.ToString().Replace("'", "''") + "'");
            }
            if (dtpBegTime.Checked)
            {
                // Both bounds are inclusive and sent as text in yyyy-MM-dd HH:mm:ss form.
                sbCondition.Append(" and DiscountTime >='" + dtpBegTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            }
            if (dtpEndTime.Checked)
            {
                sbCondition.Append(" and DiscountTime <='" + dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            }
            // The display text must equal the label given in InitYHTypeAndStatus for the filter to
            // be skipped; for example choosing the time-reduction entry appends DiscountType ='1'.
            if (!this.CbYHType.Text.Equals("全部类型"))
            {
                sbCondition.Append(" and DiscountType ='" + this.CbYHType.SelectedValue.ToString() + "'");
            }
            if (!this.CbYHStatus.Text.Equals("全部"))
            {
                sbCondition.Append(" and DiscountState ='" + this.CbYHStatus.SelectedValue.ToString() + "'");
            }
            // Newest registrations come first, and this order carries through paging and export.
            sbCondition.Append(" order by DiscountTime desc");
            return sbCondition.ToString();
        }
        #endregion
        
        #region      ------------------数据绑定和格式化显示------------------
        private void dataGridPageChange(EventArgs e)
        {
            // Loads the rows of the newly shown page into curPageInfos by reference.
            this.DataGridPageChange<Db_Modelso.Report.Report_Discount>(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            // The pager updates curRowIndex by reference and returns the record, which becomes
            // curItemInfo.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Db_Modelso.Report.Report_Discount;
        }

        /// <summary>
        /// Turns the numeric type and state codes into the same labels as the filter combos. The
        /// cell value must be a boxed int for the cast to work, and a code outside the cases keeps
        /// its number while still being marked as formatted.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("DiscountType"))
            {
                int dataValue = (int)e.Value;
                switch (dataValue)
                {
                    case 0: e.Value = "金额减免"; break;
                    case 1: e.Value = "时间减免"; break;
                    case 2: e.Value = "全部减免"; break;
                }
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("DiscountState"))
            {
                int dataValue = (int)e.Value;
                switch (dataValue)
                {
                    case 0: e.Value = "未抵扣"; break;
                    case 1: e.Value = "已抵扣"; break;
                    case 2: e.Value = "已注销"; break;
                    case 3: e.Value = "已失效"; break;
                }
                e.FormattingApplied = true;
            }
        }
        #endregion

        #region      ------------------增删改查保的操作------------------
        /// <summary>
        /// The base handler runs first, and then the event type picks the matching local operation.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert: insertDataInfo(); break;
                case EventOptType.Delete: deleteDataInfo(); break;
                case EventOptType.Update: updateInfo(); break;
                case EventOptType.Query: queryDataInfo(); break;
                case EventOptType.Save: saveDataInfo(); break;
                case EventOptType.Cancel: cancelDataInfo(); break;
                case EventOptType.Refurbish: refurbishDataInfo(); break;
                case EventOptType.Import: importDataInfo(); break;
                case EventOptType.Export: exportDataInfo(); break;
                case EventOptType.MngFormDataLeave: updateGridViewRowData(); break;
            }
        }

        private void insertDataInfo()
        {
            // Moves to the last page first so the blank record is added where the pager shows it.
            dataGridPager1.MoveToLastPage();
            Db_Modelso.Report.Report_Discount itemInfo = new Db_Modelso.Report.Report_Discount();
            this.InsertDataInfo<Db_Modelso.Report.Report_Discount>(curPageInfos, itemInfo, ref curRowIndex);
            curItemInfo = itemInfo;
        }

        private void deleteDataInfo()
        {
            Db_Modelso.Report.Report_Discount itemInfo = null;
            this.DeleteDataInfo<Db_Modelso.Report.Report_Discount>(curPageInfos, null, dataProvide, ref curRowIndex, ref itemInfo);
            curItemInfo = itemInfo;
        }

        private void updateInfo()
        {
        }

        private void queryDataInfo()
        {
            // Drops the cached service before re-running the query with the current filters.
            if (_dataProvide != null)
            {
                dataProvide.Dispose();
                _dataProvide = null;
            }
            queryDiscountReport();
        }

        private void saveDataInfo()
        {
            SaveDataInfo(dataProvide, curItemInfo);
        }

        private void cancelDataInfo()
        {
            this.CancelDataInfo<Db_Modelso.Report.Report_Discount>(curPageInfos, ref curRowIndex);
            // curItemInfo is taken from the page only when the index is below the page's row
            // count.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex] as Db_Modelso.Report.Report_Discount;
            }
        }

        private void refurbishDataInfo()
        {
            this.RefurbishDataInfo<Db_Modelso.Report.Report_Discount>(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()
        {
        }

        private void exportDataInfo()
        {
            // Does nothing until a first query has produced a result.
            if (iQueryableInfo == null)
            {
                return;
            }
            // The export is written to the operation log before the data is written out.
            Report_SysLogService.SaveSysOptLog("导出打折优惠信息报表");
            dataGridPager1.PrintTitle = PrintTitle;
            dataGridPager1.PrintDesc = PrintDesc;
            // Exports the full filtered result rather than only the current page, under the title
            // and description copied onto the pager.
            dataGridPager1.ExportData<Db_Modelso.Report.Report_Discount>(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            // Writes curItemInfo back into the grid row at curRowIndex on the current page.
            this.UpdateGridViewRowData<Db_Modelso.Report.Report_Discount>(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        /// <summary>
        /// Re-runs the query with whatever filters are set now; the result reaches the screen
        /// through the iQueryableInfo setter.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            queryDiscountReport();
        }
    }
}
