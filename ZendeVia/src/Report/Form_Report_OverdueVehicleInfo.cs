/*
 * Lists in-lot vehicle entry records older than a cutoff built from the day and hour boxes,
 * filtered by user vehicle type and plate text, in a paged grid with a row-selection column. Every
 * query result is assigned through the iQueryableInfo setter, which rebuilds the pager from the
 * row count and passes the caption layout only on its first call. Toolbar events arrive through
 * EventOptTypeDelProc, which dispatches to the private handlers. Both delete buttons write one
 * summary log entry and one entry per plate, batch-delete through the report service, and on
 * success run the query again so the grid reflects the remaining rows.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Tcc_UserLibriary;
using Helpers;
using Db_Models;
using Db_Services;
using System.Collections.Generic;
namespace ZendeVia.Report
{
    /// <summary>
    /// 逾期车辆报表
    /// </summary>
    public class Form_Report_OverdueVehicleInfo : FormBaseInfo
    {
        /// <summary>
        /// Created on first read of dataProvide; queryDataInfo disposes it and sets it to null so
        /// that the next read builds a new service.
        /// </summary>
        private Report_VehicleInService _dataProvide;
        private Pub_ConstItemService _constItemProvide;
        /// <summary>
        /// False until the iQueryableInfo setter first runs, so the caption list from
        /// initDataColumnInfoList is handed to the pager only once.
        /// </summary>
        private bool isInitChsColumn;//错开中文栏位初使化
        /// <summary>
        /// Current query result, shared by paging, export and delete-all; Init sets it to an empty
        /// query, so it is normally non-null once the form is shown.
        /// </summary>
        private IQueryable<Report_VehicleInInfo> _iQueryableInfo;
        /// <summary>
        /// Rows of the page being shown, filled by reference in dataGridPageChange and read by the
        /// insert, delete, cancel and row-update helpers.
        /// </summary>
        private List<Report_VehicleInInfo> curPageInfos;
        private Report_VehicleInInfo _curItemInfo;
        #region Construct 构造函数

        public Form_Report_OverdueVehicleInfo()
        {
            InitializeComponent();
            // Pager callbacks keep curPageInfos and curItemInfo in step with the visible page and
            // the selected row.
            dataGridPager1.OnPageChange += dataGridPageChange;
            dataGridPager1.OnRowChange += dataGridRowChange;
            dataGridPager1.OnCellFormatting += dataGridCellFormatting;
            // Routes toolbar button events from the base form to the override below.
            EventOptTypeDel = EventOptTypeDelProc;       
        }

        #endregion

        public override void ShowForm(IWin32Window owner)
        {
            // Both show methods reset the form through Init; the overload with isInit lets a
            // caller show it again without clearing the current result.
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
            if (isInit)
            {
                Init();
            }
            this.Show();
        }

        public override void Init()
        {
            base.Init();
            // Comma-separated captions of the columns the pager hides; they must match the
            // captions given in initDataColumnInfoList.
            dataGridPager1.NoShowFields = "记录ID,车牌编号,车类,时间戳,入场车道,图片文件,车辆图片文件,用户图片文件,车场区域ID,记录类型,登记时间,入场车道ID";
            // Assigning an empty list through the setter resets the grid to zero rows and, on the
            // first call, installs the caption layout before any search runs.
            iQueryableInfo = new List<Report_VehicleInInfo>().AsQueryable();
            // Only the print, print setup and preview buttons are left visible; the insert,
            // delete, save and other edit buttons are hidden.
            dataOptButton1.btInsert.Visible = false;
            dataOptButton1.btDelete.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.btUpdate.Visible = false;
            dataOptButton1.btSave.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btCancel.Visible = false;

            dataOptButton1.btPrintUISet.Visible = true;
            dataOptButton1.btPrint.Visible = true;
            dataOptButton1.btPreview.Visible = true;
            dataOptButton1.btRefurbish.Visible = false;
            dataOptButton1.toolStripSeparator1.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            SetButtonEnable(groupBoxEdit.Controls, false);

            // The select menu and GetCheckDataBoundItem in the delete handlers work on a checkbox
            // held in cell 0 of each row.
            dataGridPager1.SelectColumn = true;
            // Fills the type combo whose SelectedValue queryReportData sends to the service.
            ConstItemDataMng.InitUserTypeComBox(this.cbxUserType);
        }


        #region Private Property

        /// <summary>
        /// Built lazily; the as cast yields null if the factory returns another service type.
        /// </summary>
        private Report_VehicleInService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_VehicleInInfo>.GetService() as Report_VehicleInService;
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

        /// <summary>
        /// Setting a new query also copies it to IQueryableDataInfo and calls Count() to size the
        /// pager, so every assignment runs the count at once.
        /// </summary>
        private IQueryable<Report_VehicleInInfo> iQueryableInfo
        {
            set
            {
                _iQueryableInfo = value;
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();
                //设置dataGridPager1列的中文标题名称及显示顺序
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
            get
            {
                return _iQueryableInfo;
            }
        }

        /// <summary>
        /// One entry per Report_VehicleInInfo property, all under the key
        /// Report_VehicleInInfo_OverDue; the third argument is the caption that NoShowFields
        /// matches.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> columnInfoList = new List<Pub_DataColumnInfo>();
            // curItemInfo is never null, so the type name is available even before any row is
            // selected.
            string typeName = curItemInfo.GetType().Name;
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "RecordID", "记录ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "VehicleNo", "车牌号码", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "CardNo", "车牌编号", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "CardTypeCode", "车类", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "UserTypeName", "车场车类", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "UserNo", "人员编号", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "UserName", "人员姓名", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "DeptName", "部门名称", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "InTime", "入场时间", true, 140));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "TimeStamp", "时间戳", false, 140));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "InChannelID", "入场车道ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "InChannelName", "入场车道", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "InOptCode", "操作员编号", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "InOptName", "操作员名称", true, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "InImageFile", "图片文件", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "VehicleImageFile", "车辆图片文件", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "UserImageFile", "用户图片文件", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "AreaID", "车场区域ID", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "AreaName", "车场区域名称", true, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "RecordType", "记录类型", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "Remark", "备注", false, 120));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "ChangeTime", "登记时间", false, 140));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "OptName", "操作员名称", false, 100));
            columnInfoList.Add(new Pub_DataColumnInfo(typeName + "_OverDue", "ChnlD", "进出口编号", false, 100));
            return columnInfoList;
        }
        #endregion

        #region Inner Variable

        private static System.Collections.Hashtable htCharge = new System.Collections.Hashtable();

        private static System.Collections.Hashtable htVehicleType = new System.Collections.Hashtable();
        #endregion

        #region Property

        /// <summary>
        /// Stays -1 until a row is selected; the base helpers take it by reference and move it.
        /// </summary>
        int curRowIndex = -1;
        /// <summary>
        /// Reads never return null: a null value, such as after a row change to a non-matching
        /// item, is replaced by a blank record.
        /// </summary>
        private Report_VehicleInInfo curItemInfo
        {
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_VehicleInInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }
        #endregion

        #region dataGridPager Event

        private void dataGridPageChange(EventArgs e)
        {
            // Fills curPageInfos by reference with the rows for the new page of the current query.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        private void dataGridRowChange()
        {
            // The as cast gives null when the bound item is not a Report_VehicleInInfo, and the
            // getter then falls back to a blank record.
            curItemInfo = dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_VehicleInInfo;
        }

        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
        }
        #endregion

        #region dataOptButton Event

        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // Runs the base handling first, then the form-specific step for the same event.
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
                default:
                    break;
            }
        }

        private void insertDataInfo()
        {
            // Moves to the last page first, so the new row is added to the list of that page.
            dataGridPager1.MoveToLastPage();
            Report_VehicleInInfo insertInfo = new Report_VehicleInInfo();
            InsertDataInfo(curPageInfos, insertInfo, ref curRowIndex);
            curItemInfo = insertInfo;
        }

        private void deleteDataInfo()
        {
            Report_VehicleInInfo deleteInfo = null;
            // The deleted record comes back by reference and becomes the current item.
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref deleteInfo);
            curItemInfo = deleteInfo;
        }
        
        private void updateInfo()
        {
        }

        private void queryDataInfo()
        {
            // Uses the field rather than the property so that no service is created just to be
            // disposed; the search then builds a fresh one.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            queryReportData();
        }

        private void saveDataInfo()
        {
            SaveDataInfo(dataProvide, curItemInfo);
        }

        private void cancelDataInfo()
        {
            CancelDataInfo(curPageInfos, ref curRowIndex);
            // CancelDataInfo may leave the index past the end of the page, so the current item is
            // changed only while it still points at a row.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }

        }
        private void refurbishDataInfo()
        {
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }




        private void importDataInfo()
        {
        }

        private void exportDataInfo()
        {
            if (iQueryableInfo == null)
            {
                return;
            }
            // The operation log entry is written before the export starts.
            Report_SysLogService.SaveSysOptLog("导出逾期车辆报表");
            dataGridPager1.PrintTitle = PrintTitle;
            dataGridPager1.PrintDesc = PrintDesc;
            dataGridPager1.ExportData(iQueryableInfo);
        }

        #endregion



        #region Data Deal

        private void updateGridViewRowData()
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion
        private void queryReportData()
        {
            // Cutoff = now minus days minus hours, with an empty box counted as 0; at 10:00 with 2
            // days and 12 hours the cutoff is 22:00 three days earlier, i.e. 60 hours back.
            DateTime now = System.DateTime.Now;
            //逾期时间点
            int days;
            int hours;
            if (!int.TryParse(txtDays.Text.Equals("") ? "0" : txtDays.Text, out days)
                || !int.TryParse(txtHours.Text.Equals("") ? "0" : txtHours.Text, out hours))
            {
                SysMessageBox.ShowMessageBoxInfo(this, "请输入有效的逾期时间");
                return;
            }
            DateTime dtExpired = now.AddDays(-days).AddHours(-hours);
            // SelectedValue comes from the items loaded by InitUserTypeComBox in Init.
            string userType = cbxUserType.SelectedValue.ToString();//用户类型
            string searchCarNum = txtCarNum.Text;//查询的车牌号
            // The service receives the type, cutoff and plate text; going through the setter
            // refreshes the pager and its row count.
            iQueryableInfo = dataProvide.ReadOverDueVehicleInfo(userType, dtExpired,searchCarNum).AsQueryable();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            queryReportData();
        }

        private void txtDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is Backspace and always passes; any other key outside 0 to 9 is dropped.
            // The hours box uses the same handler.
            if (e.KeyChar != (char)8)
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// tsmSelectAll checks every row and tsmFx inverts every row; any other item, here
        /// tsmUnSelect, clears them all.
        /// </summary>
        private void cmxSelectAll_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            DataGridView dataGridView = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmSelectAll)
            {
                foreach (DataGridViewRow dr in dataGridView.Rows)//使用索引访问
                {
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dr.Cells[0];
                    cell.Value = true;
                }
            }
            else if (e.ClickedItem == tsmFx)
            {
                foreach (DataGridViewRow dr in dataGridView.Rows)//使用索引访问
                {
                    // EditedFormattedValue includes an edit not yet committed; null counts as
                    // unchecked and becomes checked.
                    if (dr.Cells[0].EditedFormattedValue == null)
                    {
                        dr.Cells[0].Value = true;
                    }
                    else if ((bool)dr.Cells[0].EditedFormattedValue)
                    {
                        dr.Cells[0].Value = false;
                    }
                    else
                    {
                        dr.Cells[0].Value = true;
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow dr in dataGridView.Rows)//使用索引访问
                {
                    dr.Cells[0].Value = false;
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only rows checked on the current grid are collected, not the whole query result.
            List<Report_VehicleInInfo> curSelectInfoList = dataGridPager1.GetCheckDataBoundItem<Report_VehicleInInfo>();
            if (curSelectInfoList.Count > 0)
            {
                if (SysMessageBox.MessageBoxQuestion(this, "确认要删除选中的逾期车辆吗？"))
                {
                    //记录删除日志
                    Report_SysLogService.SaveSysOptLog("删除场内逾期车辆");
                    // One log row per plate with the current operator's name; these rows are
                    // written before the batch delete runs.
                    foreach (Report_VehicleInInfo inInfo in curSelectInfoList)
                    {
                        SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "删除场内逾期车辆:" + inInfo.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName);
                    }
                    // On success the query runs again, so deleted rows leave the grid and the
                    // count.
                    if (dataProvide.OptBatchDataInfo(DataOptType.Delete, curSelectInfoList.AsQueryable()))
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "删除逾期车辆成功");
                        this.queryReportData();
                    }
                }
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "没有要删除的逾期车辆记录");
            }
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // Works on the full query result across all pages, not only the visible page.
            if (iQueryableInfo.Count() > 0)
            {
                if (SysMessageBox.MessageBoxQuestion(this, "确认要删除查询的逾期车辆吗？"))
                {
                    //记录删除日志
                    Report_SysLogService.SaveSysOptLog("删除场内逾期车辆");
                    foreach (Report_VehicleInInfo inInfo in iQueryableInfo)
                    {
                        SqlHelper.Addlog_Datable(Db_Manager.SqlConnectString, "删除场内逾期车辆:" + inInfo.VehicleNo, Pub_OptInfoService.CurOptInfo.OptName);
                    }
                    // The whole current query is passed to the batch delete, so the same rows are
                    // logged above and deleted here.
                    if (dataProvide.OptBatchDataInfo(DataOptType.Delete, iQueryableInfo))
                    {
                        SysMessageBox.ShowMessageBoxInfo(this, "删除逾期车辆成功");
                        this.queryReportData();
                    }
                }
            }
            else
            {
                SysMessageBox.ShowMessageBoxInfo(this, "没有要删除的逾期车辆记录");
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtHours;
        private Label label2;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtDays;
        private Label label4;
        private ComboBox cbxUserType;
        private Button btnSearch;
        private Button btnClear;
        private Button btnClearAll;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmSelectAll;
        private ToolStripMenuItem tsmUnSelect;
        private ToolStripMenuItem tsmFx;
        private Label label5;
        private TextBox txtCarNum;

        /// <summary>
        /// Frees the container that owns the custom text boxes and the context menu, and the report
        /// service, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Days defaults to 0 with at most 4 digits and hours to 12 with at most 2, so int.TryParse in
        /// queryReportData gets short digit strings; the grid context menu sends its clicks to
        /// cmxSelectAll_ItemClicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_OverdueVehicleInfo));
            this.label1 = new Label();
            this.txtDays = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new Label();
            this.txtHours = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label3 = new Label();
            this.label4 = new Label();
            this.cbxUserType = new ComboBox();
            this.btnSearch = new Button();
            this.btnClear = new Button();
            this.btnClearAll = new Button();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmSelectAll = new ToolStripMenuItem();
            this.tsmUnSelect = new ToolStripMenuItem();
            this.tsmFx = new ToolStripMenuItem();
            this.label5 = new Label();
            this.txtCarNum = new TextBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new Size(888, 572);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new Size(888, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new Point(12, 39);
            this.panelDataEdit.Size = new Size(876, 533);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.txtCarNum);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.btnClearAll);
            this.groupBoxEdit.Controls.Add(this.btnClear);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.cbxUserType);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.txtHours);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.txtDays);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new Size(876, 69);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(10, 39);
            this.splitter1.Size = new Size(2, 533);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new Size(10, 533);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new Point(0, 69);
            this.panelDataGrid.Size = new Size(876, 464);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridPager1.Size = new Size(876, 464);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "逾期时间";
            // 
            // txtDays
            // 
            this.txtDays.EmptyMessage = null;
            this.txtDays.ErrorIcon = ((Icon)(resources.GetObject("txtDays.ErrorIcon")));
            this.txtDays.ErrorMessage = null;
            this.txtDays.Location = new Point(77, 25);
            this.txtDays.MaxLength = 4;
            this.txtDays.Name = "txtDays";
            this.txtDays.RegexExpression = null;
            this.txtDays.Size = new Size(43, 23);
            this.txtDays.TabIndex = 1;
            this.txtDays.Text = "0";
            this.txtDays.TextAlign = HorizontalAlignment.Center;
            this.txtDays.KeyPress += new KeyPressEventHandler(this.txtDays_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(127, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(20, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "天";
            // 
            // txtHours
            // 
            this.txtHours.EmptyMessage = null;
            this.txtHours.ErrorIcon = ((Icon)(resources.GetObject("txtHours.ErrorIcon")));
            this.txtHours.ErrorMessage = null;
            this.txtHours.Location = new Point(148, 24);
            this.txtHours.MaxLength = 2;
            this.txtHours.Name = "txtHours";
            this.txtHours.RegexExpression = null;
            this.txtHours.Size = new Size(43, 23);
            this.txtHours.TabIndex = 3;
            this.txtHours.Text = "12";
            this.txtHours.TextAlign = HorizontalAlignment.Center;
            this.txtHours.KeyPress += new KeyPressEventHandler(this.txtDays_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(197, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(32, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "小时";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(244, 27);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "用户车类";
            // 
            // cbxUserType
            // 
            this.cbxUserType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxUserType.FlatStyle = FlatStyle.Flat;
            this.cbxUserType.FormattingEnabled = true;
            this.cbxUserType.Location = new Point(304, 23);
            this.cbxUserType.Name = "cbxUserType";
            this.cbxUserType.Size = new Size(90, 25);
            this.cbxUserType.TabIndex = 6;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Location = new Point(550, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 30);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackgroundImage = ((Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Location = new Point(631, 19);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(88, 30);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "删除选中车辆";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackgroundImage = ((Image)(resources.GetObject("btnClearAll.BackgroundImage")));
            this.btnClearAll.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClearAll.FlatAppearance.BorderSize = 0;
            this.btnClearAll.FlatStyle = FlatStyle.Flat;
            this.btnClearAll.Location = new Point(725, 19);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new Size(88, 30);
            this.btnClearAll.TabIndex = 9;
            this.btnClearAll.Text = "删除查询结果";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new EventHandler(this.btnClearAll_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsmSelectAll,
            this.tsmUnSelect,
            this.tsmFx});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(113, 70);
            this.contextMenuStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.cmxSelectAll_ItemClicked);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.Size = new Size(112, 22);
            this.tsmSelectAll.Text = "全选";
            // 
            // tsmUnSelect
            // 
            this.tsmUnSelect.Name = "tsmUnSelect";
            this.tsmUnSelect.Size = new Size(112, 22);
            this.tsmUnSelect.Text = "全不选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(418, 28);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "车牌";
            // 
            // txtCarNum
            // 
            this.txtCarNum.Location = new Point(451, 23);
            this.txtCarNum.MaxLength = 8;
            this.txtCarNum.Name = "txtCarNum";
            this.txtCarNum.Size = new Size(84, 23);
            this.txtCarNum.TabIndex = 11;
            // 
            // Form_Report_OverdueVehicleInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(888, 572);
            this.Name = "Form_Report_OverdueVehicleInfo";
            this.Text = "逾期车辆报表";
            this.Controls.SetChildIndex(this.panelDataMng, 0);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
