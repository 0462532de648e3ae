/*
 * Builds a paged, printable view of operation-log records from the filter controls.
 * querySysLogReport reads the filters, asks the report service for matching rows and assigns them
 * to iQueryableInfo. That setter hands the query to the base form and re-initialises the pager.
 * The pager then calls back through the page-change and row-change handlers to fill curPageInfos
 * and curItemInfo. Toolbar actions arrive through EventOptTypeDelProc. A query from the toolbar
 * swaps in a fresh service instance, and closing the form empties the grid and disposes the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Collections;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.Logger.Infos;
using DallaVia;
using System.Drawing.Printing;
using SalesVoucher = Db_Models.Report_SalesVoucherInfo;
using Tcc_UserLibriary.CommFun;


namespace ZendeVia.Report
{
    public partial class Form_Report_SysLogInfo : FormBaseInfo
    {
        #region 私有变量区

        /// <summary>
        /// Created on first use by the dataProvide property; queryDataInfo and the closing handler
        /// dispose it and clear or replace it.
        /// </summary>
        private Report_SysLogService _dataProvide = null;
        private Pub_OptInfoService _optDataProvide = null;
        private Pub_ConstItemService _constItemProvide = null;
        /// <summary>
        /// Row index on the current page, -1 when nothing is selected; passed by ref so the base
        /// helpers and the pager can move it.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// Becomes true after the first pager Init, so the column definitions are passed only once.
        /// </summary>
        private bool isInitChsColumn = false;
        /// <summary>
        /// Latest query result; assign it only through iQueryableInfo so the pager and base form
        /// stay in step.
        /// </summary>
        private IQueryable<Report_SysLogInfo> _iQueryableInfo = null;
        /// <summary>
        /// Rows of the page now on screen, filled by DataGridPageChange through its ref argument.
        /// </summary>
        private List<Report_SysLogInfo> curPageInfos;
        /// <summary>
        /// Backing field of curItemInfo, whose getter replaces null with a new empty record.
        /// </summary>
        private Report_SysLogInfo _curItemInfo = null;

        /// <summary>
        /// Static, so shared by every instance of this form.
        /// </summary>
        private static Hashtable htCharge = new Hashtable();
        private static Hashtable htVehicleType = new Hashtable();

        #endregion

        #region 构造函数

        /// <summary>
        /// The pager handlers are wired here, before Init runs the first query, so any callback the
        /// pager raises during that first load reaches this form.
        /// </summary>
        public Form_Report_SysLogInfo()
        {
            InitializeComponent();

            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);

            // Routes the toolbar button events to EventOptTypeDelProc below.
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        #endregion

        #region 公共方法函数

        /// <summary>
        /// Init always runs first, so each showing re-reads the filters and reloads the grid.
        /// </summary>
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

        /// <summary>
        /// With isInit false, the form is shown with the filters and result it already had.
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            if (isInit)
            {
                this.Init();
            }
            Show();
        }

        /// <summary>
        /// Leaves only the print, preview and print-setup buttons visible. NoShowFields is a
        /// comma-separated list that must match the captions given in initDataColumnInfoList.
        /// </summary>
        public override void Init()
        {
            base.Init();
            this.dataGridPager1.NoShowFields = "记录ID,功能模块编号";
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
            this.dataOptButton1.btSelect.Visible = false;
            this.cbxOptName.Enabled = true;
            this.btnSearch.Enabled = true;

            // The designer leaves this picker unchecked, so this one-month-back default only
            // filters once the user ticks its box.
            this.dtpBegOptTime.Value = DateTime.Now.AddMonths(-1);
            // Must fill the combo before querySysLogReport, which reads its SelectedValue.
            ConstItemDataMng.InitOptComboBox(cbxOptName);
            querySysLogReport();
        }



        /// <summary>
        /// Unchecked pickers leave the bounds at DateTime.MinValue or MaxValue. For example, with
        /// only the begin box ticked, the range runs from that moment to MaxValue, so it is
        /// open-ended.
        /// </summary>
        private void querySysLogReport()
        {
            this.PrintTitle = "操作日志报表";
            // Requires a selected value; ToString on a missing selection would throw.
            string optCode = this.cbxOptName.SelectedValue.ToString();
            DateTime begOptTime = DateTime.MinValue;
            DateTime endOptTime = DateTime.MaxValue;
            string moduleName = txtModuleName.Text.Trim();
            string actionDesc = txtActionDesc.Text.Trim();
            if (this.dtpBegOptTime.Checked)
            {
                begOptTime = this.dtpBegOptTime.Value;
            }
            if (this.dtpEndOptTime.Checked)
            {
                endOptTime = this.dtpEndOptTime.Value;
            }
            // Goes through the iQueryableInfo setter, which counts the rows and re-initialises the
            // pager.
            this.iQueryableInfo = dataProvide.ReadInfoList(optCode, begOptTime, endOptTime, moduleName, actionDesc).AsQueryable();
            return;
        }

        #endregion

        #region 私有属性

        /// <summary>
        /// Fetches the service from the factory on first access; the as cast yields null if the
        /// factory returns another type.
        /// </summary>
        private Report_SysLogService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_SysLogInfo>.GetService() as Report_SysLogService;
                }
                return _dataProvide;
            }
        }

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

        private Pub_OptInfoService optDataProvide
        {
            get
            {
                if (_optDataProvide == null)
                {
                    _optDataProvide = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return _optDataProvide;
            }
        }

        /// <summary>
        /// Count() in the setter runs the query once just to size the pager.
        /// </summary>
        private IQueryable<Report_SysLogInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = this._iQueryableInfo.AsQueryable();
                // Only the first assignment passes the column list; later ones pass the row count
                // alone.
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(_iQueryableInfo.Count());
                }
                else
                {
                    this.dataGridPager1.Init(_iQueryableInfo.Count(), this.initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// ClassName comes from curItemInfo, whose getter never returns null. The two columns built
        /// with false are the same two named in NoShowFields. The last argument is the width.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfos = new List<Pub_DataColumnInfo>();
            string ClassName = this.curItemInfo.GetType().Name;
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "RecordID", "记录ID", false, 80));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "FunModuleCode", "功能模块编号", false, 120));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "FunModuleName", "功能模块名称", true, 140));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OptTime", "操作时间", true, 140));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OptDescription", "相关操作描述", true, 400));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OptCode", "操作员编号", true, 120));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "OptName", "操作员名称", true, 120));
            columnInfos.Add(new Pub_DataColumnInfo(ClassName, "Remark", "备注", true, 200));

            return columnInfos;
        }

        private Report_SysLogInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_SysLogInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }
        #endregion

        #region 事件处理函数

        /// <summary>
        /// The base helper takes the active page from the full query and writes its rows into
        /// curPageInfos.
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            this.DataGridPageChange<Report_SysLogInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// The pager returns the selected row and updates curRowIndex. A non-matching type becomes
        /// null here, and the curItemInfo getter then substitutes an empty record.
        /// </summary>
        private void dataGridRowChange()
        {
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_SysLogInfo;
        }

        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {

        }

        #region 按钮点击处理事件

        /// <summary>
        /// The base handler runs before the form-specific action for the same event.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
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

        /// <summary>
        /// Moves to the last page first, so the new record is added to that page's list.
        /// </summary>
        private void insertDataInfo()
        {
            this.dataGridPager1.MoveToLastPage();
            Report_SysLogInfo dataInfo = new Report_SysLogInfo();
            this.InsertDataInfo<Report_SysLogInfo>(curPageInfos, dataInfo, ref curRowIndex);
            this.curItemInfo = dataInfo;
        }

        /// <summary>
        /// The helper reports which record is current after the delete, and that record becomes
        /// curItemInfo.
        /// </summary>
        private void deleteDataInfo()
        {
            Report_SysLogInfo currentItemInfo = null;
            this.DeleteDataInfo<Report_SysLogInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref currentItemInfo);
            this.curItemInfo = currentItemInfo;
        }

        private void updateInfo()
        {

        }

        /// <summary>
        /// Disposing and clearing the cached service makes the dataProvide getter create a new one
        /// for this query.
        /// </summary>
        private void queryDataInfo()
        {

            if (_dataProvide != null)
            {
                this._dataProvide.Dispose();
                _dataProvide = null;
            }
            querySysLogReport();
        }

        private void saveDataInfo()
        {
            SaveDataInfo(this.dataProvide, this.curItemInfo);
        }

        /// <summary>
        /// The bounds check keeps the indexer from reading past the end of the page list after the
        /// cancel.
        /// </summary>
        private void cancelDataInfo()
        {
            this.CancelDataInfo<Report_SysLogInfo>(curPageInfos, ref curRowIndex);
            if (curRowIndex < curPageInfos.Count)
            {
                this.curItemInfo = curPageInfos[curRowIndex];
            }
        }

        private void refurbishDataInfo()
        {
            this.RefurbishDataInfo<Report_SysLogInfo>(iQueryableInfo, dataProvide);
        }

        private void importDataInfo()
        {

        }

        /// <summary>
        /// Exports the whole query rather than just the current page, and does nothing before any
        /// query has run.
        /// </summary>
        private void exportDataInfo()
        {
            //操作记录
            if (this.iQueryableInfo == null)
            {
                return;
            }
            // The log entry is written before the export, so it remains even if the export then
            // throws.
            Report_SysLogService.SaveSysOptLog("导出操作日志报表");
            // The title and description are copied to the pager so the exported output carries
            // them.
            dataGridPager1.PrintTitle = this.PrintTitle;
            dataGridPager1.PrintDesc = this.PrintDesc;
            
            dataGridPager1.ExportData<Report_SysLogInfo>(iQueryableInfo);
        }

        private void updateGridViewRowData()
        {
            this.UpdateGridViewRowData<Report_SysLogInfo>(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion
        #endregion

        /// <summary>
        /// Unlike the toolbar query, this reuses the existing service instance.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            querySysLogReport();
        }

        /// <summary>
        /// Assigning an empty list resets the pager to zero rows before the service is disposed.
        /// </summary>
        private void Form_Report_SysLogInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.iQueryableInfo = new List<Report_SysLogInfo>().AsQueryable();
            this.dataProvide.Dispose();
        }


    }
}
