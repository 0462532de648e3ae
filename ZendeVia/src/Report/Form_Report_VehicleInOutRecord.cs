/*
 * Reports vehicle entries and exits over a chosen time span. It builds two SQL where-clauses from
 * the filter inputs, reads entry rows and exit rows through two lazily created report services,
 * and merges both into one list of display records. In total mode that list is grouped per person
 * and vehicle with summed counts; in either mode a grand-total row goes first before the list
 * reaches the paging grid through the iQueryableInfo setter. That setter also sets up the grid
 * columns on its first call, which Init makes with an empty list, so the columns exist before any
 * query touches them. Selecting a row loads its entry and exit photos from disk into a side panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Threading;
using Db_Modelso.Report;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Helpers;
using Tcc_UserLibriary.FileOperate.Models;

namespace ZendeVia.Report
{
    public partial class Form_Report_VehicleInOutRecord : FormBaseInfo
    {
        /// <summary>
        /// Cached exit-side service; queryDataInfo disposes and clears it so the dataProvide getter
        /// fetches a new one on next use.
        /// </summary>
        Report_VehicleInOutService _dataProvide;

        /// <summary>
        /// Cached entry-side service, created on first use by inDataProvide.
        /// </summary>
        Report_VehicleInService _inDataProvide;

        /// <summary>
        /// Index of the selected row within the current page; -1 until a row is chosen, and updated
        /// by reference by the base-class grid helpers.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// False until the first iQueryableInfo assignment has given the pager its column list;
        /// after that only the row count is passed.
        /// </summary>
        private bool isInitChsColumn = false;

        #region 属性数据


        /// <summary>
        /// Linq 查询实例格式数据
        /// </summary>
        IQueryable<Report_VehicleInOutRecord> _iQueryableInfo;

        /// <summary>
        /// 当前页数据
        /// </summary>
        List<Report_VehicleInOutRecord> curPageInfos;

        /// <summary>
        /// Backing field for curItemInfo; it may be null, but the property replaces null with an
        /// empty record.
        /// </summary>
        Report_VehicleInOutRecord _curItemInfo;

        #endregion

        #region 构得函数

        /// <summary>
        /// Hooks the pager's paging, row, formatting and column-visibility events and routes
        /// toolbar operations to EventOptTypeDelProc; data loading waits for Init.
        /// </summary>
        public Form_Report_VehicleInOutRecord()
        {
            InitializeComponent();

            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);//列表行变化

            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            this.dataGridPager1.OnColumnVisibleChange += new EventColumnVisibleChange(dataGridPager1_OnColumnVisibleChange);

            this.EventOptTypeDel = EventOptTypeDelProc;
        }

        public void dataGridPager1_OnColumnVisibleChange()
        {

        }
        #endregion

        #region 装载实体数据信息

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
        /// With isInit false the form is shown again with its existing query result and grid state
        /// untouched.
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
        /// Prepares the toolbar and layout, then schedules the first query instead of running it
        /// directly.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Hides the two image-path columns by their header text, which must match the headers
            // built in initDataColumnInfoList.
            dataGridPager1.NoShowFields = "入场图片,出场图片";

            // This first assignment builds the grid columns; queryReportData later toggles the
            // InTime and OutTime columns by name and depends on them existing.
            iQueryableInfo = new List<Report_VehicleInOutRecord>().AsQueryable<Report_VehicleInOutRecord>();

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

            this.SetButtonEnable(this.groupBoxEdit.Controls, false);
            setControlsLayout();

            ConstItemDataMng.InitAllUserTypeComBox(this.cbxUserCardType);

            // The worker thread only waits; BeginInvoke moves queryReportData back onto the UI
            // thread that owns the inputs and the grid. Because the call is queued, the caller's
            // Show and the Load handler run first, so the query reads the default time range set
            // there.
            new Thread(new ThreadStart(() =>
            {
                Thread.Sleep(500);

                MethodInvoker mi = new MethodInvoker(() =>
                {
                    queryReportData();

                }); this.BeginInvoke(mi);
            })).Start();

        }


        /// <summary>
        /// Docks the image panel to the right of the grid and hides it until a selected row has a
        /// photo on disk.
        /// </summary>
        void setControlsLayout()
        {
            this.panelTree1.Visible = false;
            this.panelTree1.Enabled = true;
            this.panelTree1.Dock = DockStyle.Right;
            this.splitter1.Dock = DockStyle.Right;
            this.panelDataEdit.Dock = DockStyle.Fill;
        }

        #endregion

        #region 实体及默认属性

        /// <summary>
        /// Fetched once from the Data_Provide factory; the as cast yields null if the returned
        /// service is of another type.
        /// </summary>
        Report_VehicleInService inDataProvide
        {
            get
            {
                if (_inDataProvide == null)
                    _inDataProvide = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
                return _inDataProvide;
            }
        }

        Report_VehicleInOutService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                    _dataProvide = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
                return _dataProvide;
            }
        }

        /// <summary>
        /// Setting this republishes the data to the base form as IQueryableDataInfo and
        /// re-initializes the pager with the new row count, so assigning it is what refreshes the
        /// grid.
        /// </summary>
        IQueryable<Report_VehicleInOutRecord> iQueryableInfo
        {
            get { return _iQueryableInfo; }
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable();

                if (isInitChsColumn)
                {
                    // The count includes the grand-total row that queryReportData inserts.
                    this.dataGridPager1.Init(iQueryableInfo.Count());
                }
                else
                {
                    List<Pub_DataColumnInfo> colInfoList = initDataColumnInfoList();
                    this.dataGridPager1.Init(iQueryableInfo.Count(), colInfoList);
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// 列表显示汉字列
        /// </summary>
        /// <returns></returns>
        List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> colInfoList = new List<Pub_DataColumnInfo>();

            // Only the type name is read, so the lazily created empty record is enough even before
            // any row is selected.
            string modelName = curItemInfo.GetType().Name;

            colInfoList.Add(new Pub_DataColumnInfo(modelName, "UserNo", "人员编号", true, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "UserName", "人员姓名", true, 100));
            // CardNo and both image-path columns are passed false, unlike the other columns; the
            // photos are shown in the image panel instead.
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "CardNo", "车牌编号", false, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "VehicleNo", "车牌号码", true, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "UserTypeName", "车场车类", true, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "InTime", "入场时间", true, 140));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "InCount", "入场次数", true, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "OutTime", "出场时间", true, 140));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "OutCount", "出场次数", true, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "InImageFile", "入场图片", false, 100));
            colInfoList.Add(new Pub_DataColumnInfo(modelName, "OutImageFile", "出场图片", false, 100));

            return colInfoList;
        }

        /// <summary>
        /// Never returns null: an empty record is created on demand, so handlers that read image
        /// file names work before any selection.
        /// </summary>
        Report_VehicleInOutRecord curItemInfo
        {
            get {
                if (_curItemInfo == null)
                    _curItemInfo = new Report_VehicleInOutRecord();
                return _curItemInfo; }
            set { _curItemInfo = value; }
        }



        /// <summary>
        /// 分类数据源   车类数据源
        /// </summary>
        static Hashtable htVehicleType = new Hashtable();


        #endregion

        #region 列表控件数据设置

        /// <summary>
        /// 列表翻页事件
        /// </summary>
        /// <param name="e"></param>
        void dataGridPageChange(System.EventArgs e)
        {
            // The base helper pages over the full query result and refills curPageInfos with the
            // rows of the new page.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 列表行改变事件
        /// </summary>
        void dataGridRowChange()
        {
            // Reads the selected row's record and updates curRowIndex by reference.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_VehicleInOutRecord;

            // A null file name becomes empty, so Path.Combine yields only the image root folder,
            // and File.Exists returns false for a folder, which takes the else branch.
            string file = curItemInfo.InImageFile ?? "";
            string imageFile = Path.Combine(ImageHelper.CUR_IMAGEHEAD, file);
            if (File.Exists(imageFile))
            {
                // The entry photo decides panel visibility first and the exit check below can only
                // show it again, so the panel is visible when at least one of the two files
                // exists.
                this.panelTree1.Visible = true;
                this.pbxInImage.Load(imageFile);
            }
            else
            {
                this.panelTree1.Visible = false;
                this.pbxInImage.Image = null;
            }

            file = curItemInfo.OutImageFile ?? "";
            imageFile = Path.Combine(ImageHelper.CUR_IMAGEHEAD, file);
            if (File.Exists(imageFile))
            {
                this.panelTree1.Visible = true;
                this.pbxOutImage.Load(imageFile);
            }
            else 
            {
                // A missing exit photo clears its box but leaves panel visibility as the entry
                // check set it.
                this.pbxOutImage.Image = null;
            }
        }

        /// <summary>
        /// 改变单元行显示
        /// </summary>
        /// <param name="e"></param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            // Only the vehicle-category column is restyled; other cells keep the grid's default
            // formatting.
            if (columns[e.ColumnIndex].Name.Equals("UserTypeName"))
            {
                string vtype = (string)e.Value ?? string.Empty;

                // Any category name that contains this text is drawn in red, not only an exact
                // match.
                if (vtype.IndexOf("月临车") >= 0)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                // Tells the grid this cell's value needs no further formatting.
                e.FormattingApplied = true;
            }
        }

        #endregion

        #region 权限按钮功能选项

        /// <summary>
        /// The base form handles the operation first, then this screen adds its part; print,
        /// preview and print setup get no extra work here.
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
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
                case EventOptType.PrintSet:
                case EventOptType.Print:
                case EventOptType.Preview:
                default:
                    break;
            }
        }

        void insertDataInfo()
        {
            // Moves to the last page so the new blank record is appended to the page being shown.
            dataGridPager1.MoveToLastPage();

            Report_VehicleInOutRecord modelInfo = new Report_VehicleInOutRecord();
            InsertDataInfo(curPageInfos, modelInfo, ref curRowIndex);
            curItemInfo = modelInfo;
        }

        void deleteDataInfo()
        {
            Report_VehicleInOutRecord modelInfo = null;

            // Removes the current record from curPageInfos through the exit-side service;
            // modelInfo receives the record that becomes current.
            this.DeleteDataInfo<Report_VehicleInOutRecord>(curPageInfos, null, this.dataProvide, ref curRowIndex, ref modelInfo);
            curItemInfo = modelInfo;
        }

        void updateInfo()
        {

        }

        void queryDataInfo()
        {
            // Disposing and clearing the cache makes the re-query go through a newly fetched
            // exit-side service.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }

            queryReportData();
        }

        void saveDataInfo()
        {
            this.SaveDataInfo(dataProvide, curItemInfo);
        }

        void cancelDataInfo()
        {
            CancelDataInfo(curPageInfos, ref curRowIndex);
            // After a cancel the index may lie past the end of the page, in which case the current
            // record is left unchanged.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        void refurbishDataInfo()
        {
            RefurbishDataInfo(this.iQueryableInfo, this.dataProvide);
        }

        void importDataInfo()
        {

        }

        /// <summary>
        /// Logs the export, then exports the whole filtered result rather than only the current
        /// page's rows; does nothing when no query has been assigned.
        /// </summary>
        void exportDataInfo()
        {
            if (iQueryableInfo == null)
                return;

            Report_SysLogService.SaveSysOptLog("导出进出场记录报表");
            dataGridPager1.ExportData(iQueryableInfo);
        }
        void updateGridViewRowData()
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        #region 控件事件

        private void btnQuery_Click(object sender, EventArgs e)
        {
            queryReportData();
        }

        /// <summary>
        /// Builds the filters, reads both sides, merges and optionally groups them, and finally
        /// assigns the result to refresh the grid.
        /// </summary>
        void queryReportData()
        {
            PrintTitle = "车辆进出报表";

            #region 查询条件
            // Doubling single quotes keeps a typed quote as a character inside the quoted SQL
            // literal; the three texts are matched anywhere in their column through the
            // surrounding % signs.
            string userCarno = this.txtCarnum.Text.Replace("'", "''");
            string userNo = this.txtUserNo.Text.Replace("'", "''");
            string userName = this.txtUserName.Text.Replace("'", "''");
            string userCardType = this.cbxUserCardType.SelectedValue.ToString();

            // Both bounds are formatted as yyyy-MM-dd HH:mm:ss, so milliseconds are dropped, and
            // both ends of the span are included.
            DateTime begTime = this.dtpBegTime.Value;
            DateTime endTime = this.dtpEndTime.Value;

            StringBuilder strWhere = new StringBuilder();

            // Entry rows are kept when InTime lies within the span.
            strWhere.Append(" where InTime >='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", begTime)).Append("'");
            strWhere.Append(" and InTime <='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", endTime)).Append("'");

            if (userCarno.Length > 0)
            {
                strWhere.Append(" and VehicleNo like '%").Append(userCarno).Append("%'");
            }

            if (userNo.Length > 0)
            {
                strWhere.Append(" and UserNo like '%").Append(userNo).Append("%'");
            }

            if (userName.Length > 0)
            {
                strWhere.Append(" and UserName like '%").Append(userName).Append("%'");
            }
             
            // Negative selector values pick fixed groups of codes; any other value is treated as a
            // single hexadecimal code.
            if (userCardType != string.Empty)
            {
                switch (userCardType)
                {
                    case "-1": strWhere.Append(" and CardTypeCode in (62,65) "); break;
                    case "-2": strWhere.Append(" and CardTypeCode in (50,59,60,61) "); break;
                    case "-3": strWhere.Append(" and CardTypeCode in (51,52,53,58) "); break;
                    case "-4": strWhere.Append(" and CardTypeCode in (54,55,56,57,67,68,69,70) "); break;
                    // The entry side compares CardTypeCode as a number, so the selected text is
                    // parsed as hex: "3E" becomes 62.
                    default: strWhere.Append(" and CardTypeCode = ").Append(Convert.ToByte(userCardType, 16)); break;
                }

            }

            // Exit rows are filtered on outTime with the same span and text filters, so a vehicle
            // that entered before the span and left inside it appears only through its exit row.
            StringBuilder strWhere_out = new StringBuilder();
            strWhere_out.Append(" where outTime >='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", begTime)).Append("'");
            strWhere_out.Append(" and outTime <='").Append(string.Format("{0:yyyy-MM-dd HH:mm:ss}", endTime)).Append("'");

            if (userCarno.Length > 0)
            {
                strWhere_out.Append(" and VehicleNo like '%").Append(userCarno).Append("%'");
            }

            if (userNo.Length > 0)
            {
                strWhere_out.Append(" and UserNo like '%").Append(userNo).Append("%'");
            }

            if (userName.Length > 0)
            {
                strWhere_out.Append(" and UserName like '%").Append(userName).Append("%'");
            }
            if (userCardType != string.Empty)
            {
                switch (userCardType)
                {
                    // The exit side compares CardTypeCode as text, so each group lists the entry
                    // side's codes as two hex digits: 62 and 65 there appear here as '3E' and
                    // '41'.
                    case "-1": strWhere_out.Append(" and CardTypeCode in ('3E','41') "); break;
                    case "-2": strWhere_out.Append(" and CardTypeCode in ('32','3B','3C','3D') "); break;
                    case "-3": strWhere_out.Append(" and CardTypeCode in ('33','34','35','3A') "); break;
                    case "-4": strWhere_out.Append(" and CardTypeCode in ('36','37','38','39','43','44','45','46') "); break;
                    // Compared as the raw selected text, unlike the parsed number on the entry
                    // side.
                    default: strWhere_out.Append(" and CardTypeCode = '").Append(userCardType.Replace("'", "''")).Append("'"); break;
                }

            }

            #endregion

            // Entries and exits come from two separate services and are merged into one list,
            // entries first, one display row per record.
            List<Report_VehicleInInfo> inRecordInfos = inDataProvide.ReadInfoListBySQL(strWhere.ToString(), true);
            List<Report_VehicleInOutInfo> outRecordInfos = dataProvide.ReadInfoListBySQL(strWhere_out.ToString());

            List<Report_VehicleInOutRecord> recordList = new List<Report_VehicleInOutRecord>();

            #region 初始化报表数据

            foreach (Report_VehicleInInfo dr in inRecordInfos)
            {
                recordList.Add(new Report_VehicleInOutRecord(dr));
            }

            foreach (Report_VehicleInOutInfo dr in outRecordInfos)
            {
                // Exit rows also receive the span start when they are converted.
                recordList.Add(new Report_VehicleInOutRecord(dr, begTime));
            }

            // Total mode hides the time columns and collapses rows into per-vehicle counts; detail
            // mode shows the columns again, since column visibility persists between queries.
            if (this.rdoTotal.Checked)
            {
                this.dataGridPager1.CurDataGridView.Columns["InTime"].Visible = false;
                this.dataGridPager1.CurDataGridView.Columns["OutTime"].Visible = false;

                recordList = TotalCount(recordList);
            }
            else 
            {
                this.dataGridPager1.CurDataGridView.Columns["InTime"].Visible = true;
                this.dataGridPager1.CurDataGridView.Columns["OutTime"].Visible = true;
            }

            // The total row is computed after grouping and summed over the rows actually shown.
            // For example, grouped rows with entry counts 3 and 2 and exit counts 1 and 2 give 5
            // entries and 3 exits. An empty result still gets a total row with zero counts.
            recordList.Insert(0, this.TotalCountAll(recordList));

            #endregion

            // Assigning the property re-initializes the pager, so it comes last, once the list is
            // complete.
            iQueryableInfo = recordList.AsQueryable<Report_VehicleInOutRecord>();

        }

        /// <summary>
        /// 进出场数据统计
        /// </summary>
        /// <param name="recordList"></param>
        /// <returns></returns>
        private List<Report_VehicleInOutRecord> TotalCount(List<Report_VehicleInOutRecord> recordList)
        {
            // Groups on all five fields, so rows for the same plate with a different person
            // number, name, category or card number stay separate. Groups keep the order in which
            // their key first appears, which puts vehicles with entry rows ahead of exit-only
            // ones.
            var query = from p in recordList
                        group p by new
                        {
                            p.UserNo,
                            p.UserName,
                            p.VehicleNo,
                            p.UserTypeName,
                            p.CardNo
                        } //groupby匿名对象；
                        into @group
                        select new//select匿名对象
                        {
                            // CardNo travels as CarNo in the anonymous result and is copied back
                            // to CardNo below.
                            @group.Key.VehicleNo,
                            CarNo = @group.Key.CardNo,
                            @group.Key.UserNo,
                            @group.Key.UserName,
                            @group.Key.UserTypeName,
                            InCount = @group.Sum(g => g.InCount),
                            OutCount = @group.Sum(g => g.OutCount),
                        };

            List<Report_VehicleInOutRecord> inoutRecordCountList = new List<Report_VehicleInOutRecord>();

            Report_VehicleInOutRecord inoutRecordCount = null;
            foreach (var r in query)
            {
                inoutRecordCount = new Report_VehicleInOutRecord();

                inoutRecordCount.CardNo = r.CarNo;
                inoutRecordCount.InCount = r.InCount;
                // Time and image fields are blanked because a grouped row stands for many
                // passages; the row-change handler then finds no photo file.
                inoutRecordCount.InImageFile = string.Empty;
                inoutRecordCount.InTime = string.Empty;
                inoutRecordCount.OutCount = r.OutCount;
                inoutRecordCount.OutImageFile = string.Empty;
                inoutRecordCount.OutTime = string.Empty;
                inoutRecordCount.UserName = r.UserName;
                inoutRecordCount.UserNo = r.UserNo;
                inoutRecordCount.UserTypeName = r.UserTypeName;
                inoutRecordCount.VehicleNo = r.VehicleNo;

                inoutRecordCountList.Add(inoutRecordCount);
            }
            return inoutRecordCountList;
        }

        /// <summary>
        /// 总计
        /// </summary>
        /// <param name="recordList"></param>
        /// <returns></returns>
        Report_VehicleInOutRecord TotalCountAll(List<Report_VehicleInOutRecord> recordList)
        { 
           // The total row carries its label in UserNo and sums both counts across the given list;
           // each sum is 0 when the list is empty.
           return new Report_VehicleInOutRecord()
                       {
                           CardNo = string.Empty,
                           InCount = recordList.Sum(p => p.InCount),
                           InImageFile = string.Empty,
                           InTime = string.Empty,
                           OutCount = recordList.Sum(p => p.OutCount),
                           OutImageFile = string.Empty,
                           OutTime = string.Empty,
                           UserName = string.Empty,
                           UserNo = "合计",
                           UserTypeName = string.Empty,
                           VehicleNo = string.Empty
                       };
        }
        #endregion

        /// <summary>
        /// 设置控件的显示
        /// </summary>
        /// <param name="bcbxUserCardType"></param>
        /// <param name="btxtValue"></param>
        private void setControlsVisible(bool bcbxUserCardType, bool btxtValue)
        {
        }



        /// <summary>
        /// The designer wires all three picture boxes to this handler; it opens a viewer with both
        /// file names of the current record, whichever box was double-clicked.
        /// </summary>
        private void pbxInImage_DoubleClick(object sender, EventArgs e)
        {
            new Form_Report_PicShow()
            {
                InImage = this.curItemInfo.InImageFile ,
                OutImage = this.curItemInfo.OutImageFile
            }.ShowForm();
        }

        /// <summary>
        /// Empties the grid data, then disposes the pager, the exit-side service and the form
        /// itself.
        /// </summary>
        private void Form_Report_VehicleInOutInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            iQueryableInfo = new List<Report_VehicleInOutRecord>().AsQueryable<Report_VehicleInOutRecord>();
            this.dataGridPager1.Dispose();
            this.dataProvide.Dispose();
            this.Dispose();
        }

        private void pbxInImage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="columnName"></param>
        private void BindDataSource(string columnName)
        {
            // Fills the combo with a '全部' row followed by the distinct values of the given column
            // from Report_VehicleInOutInfo. Display and value both use that column, so the
            // selected value is the text itself. A failure is written to the text log and leaves
            // the combo without a data source, since it was cleared first.
            try
            {
                this.cbxUserCardType.DataSource = null;
                string sql = string.Format("select '全部' as {0} union all select distinct({1}) as {2} from Report_VehicleInOutInfo", columnName, columnName, columnName);
                DataTable table = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, sql);
                this.cbxUserCardType.DataSource = table;
                this.cbxUserCardType.DisplayMember = table.Columns[0].ColumnName;
                this.cbxUserCardType.ValueMember = table.Columns[0].ColumnName;
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Sets the default span to the last 24 hours; Load runs during Show, before the query
        /// queued in Init, so the first report uses this range.
        /// </summary>
        private void Form_Report_VehicleInOutRecord_Load(object sender, EventArgs e)
        {
            this.dtpBegTime.Value = DateTime.Now.AddDays(-1);
            this.dtpEndTime.Value = DateTime.Now;
        }
    }
}
