/*
 * Shows device event logs as a paged, printable report, filtered by operator, device model and an
 * optional time range. Init sets up the toolbar and filter boxes, then runs the first query. Each
 * query, whether from Init, the search button or the QUERY operation, hands a new result set to
 * the iQueryableInfo setter. That setter resets the pager with the row count and, the first time
 * only, with the column captions. The pager then calls back on page, row and cell changes, and
 * toolbar operations arrive through EventOptTypeDelProc, which passes them to base class helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;

using Tcc_UserLibriary;
using ZendeVia.Properties;

using Db_Models;
using Db_Services;
using ElneRix;

namespace ZendeVia.Report
{
    /// <summary>
    /// 设备日志报表
    /// </summary>
    public class Form_Report_DeviceLogInfo : FormBaseInfo
    {
        /// <summary>
        /// 设备型号
        /// </summary>
        private static Hashtable htDeviceModel = new Hashtable();

        #region 自定义变量
        /// <summary>
        /// 当前服务
        /// </summary>
        private Report_DeviceLogInfoService _dataProvide;
        /// <summary>
        /// 操作员
        /// </summary>
        private Pub_OptInfoService _optDataProvide;
        /// <summary>
        /// 常量项服务
        /// </summary>
        private Pub_ConstItemService _constItemProvide;
        /// <summary>
        /// 初始化中文标题文本
        /// </summary>
        private bool isInitChsColumn = false;
        /// <summary>
        /// 查询数据集
        /// </summary>
        private IQueryable<Report_DeviceLogInfo> _iQueryableInfo = null;
        /// <summary>
        /// 当前页集合
        /// </summary>
        private List<Report_DeviceLogInfo> curPageInfos;

        /// <summary>
        /// 当前行索引
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// 当前类型选择
        /// </summary>
        private Report_DeviceLogInfo _curItemInfo = null;
        #endregion

        public Form_Report_DeviceLogInfo()
        {
            // The pager and filter controls must exist before the handlers below are attached and
            // before Init fills them.
            InitializeComponent();
            //
            this.dataGridPager1.OnPageChange += new EventPageChange(this.dataGridPageChange);
            // Row changes set curItemInfo, which update, save and export work from.
            this.dataGridPager1.OnRowChange += new EventRowChange(this.dataGridRowChange);
            // Cell formatting is only used to swap device model codes for their names.
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(this.dataGridCellFormatting);
            //操作
            EventOptTypeDel = new EventOptTypeDelegate(this.EventOptTypeDelProc);
        }

        /// <summary>
        /// 使用非模式窗口显示窗体
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            // Init runs before Show, so the filter boxes are filled and the first query has run
            // when the form appears.
            Init();
            this.Show();
        }

        /// <summary>
        /// 使用模式窗口显示窗体
        /// </summary>
        public override void ShowDialogForm(IWin32Window owner)
        {
            // Runs the same set-up as the modeless path, and then blocks until the dialog is
            // closed.
            Init(); ;
            this.ShowDialog();
        }


        /// <summary>
        /// 使用非模式窗口显示窗体
        /// </summary>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // With isInit false the form is shown again as it was left, keeping the previous
            // filters and result set, with no new query.
            if (isInit)
            {
                Init();
            }
            this.Show();
        }

        #region 公共函数
        /// <summary>
        /// 初始 函数
        /// </summary>
        public override void Init()
        {
            // Base set-up runs first, so the button and pager settings below are applied on top of
            // it.
            base.Init();

            // This caption is the same one initDataColumnInfoList gives to RecordID, so that
            // column is kept out of the grid.
            this.dataGridPager1.NoShowFields = "记录ID";

            // The report is read-only in the UI, so all editing and import buttons are hidden.
            this.dataOptButton1.btInsert.Visible = false;
            this.dataOptButton1.btDelete.Visible = false;
            this.dataOptButton1.btQuery.Visible = false;
            this.dataOptButton1.btUpdate.Visible = false;
            this.dataOptButton1.btSave.Visible = false;
            this.dataOptButton1.btImport.Visible = false;
            this.dataOptButton1.btCancel.Visible = false;

            // Only print set-up, print and preview stay visible for output.
            this.dataOptButton1.btPrintUISet.Visible = true;
            this.dataOptButton1.btPrint.Visible = true;
            this.dataOptButton1.btPreview.Visible = true;

            this.dataOptButton1.btRefurbish.Visible = false;
            
            // Hides the separators that would otherwise sit next to the hidden buttons.
            this.dataOptButton1.toolStripSeparator1.Visible = false;
            this.dataOptButton1.toolStripSeparator8.Visible = false;
            this.dataOptButton1.toolStripSeparator7.Visible = false;
            this.dataOptButton1.toolStripSeparatorQuery.Visible = false;

            cbxDeviceModel.Enabled = true;
            cbxOpt.Enabled = true;
            this.btnSearch.Enabled = true;

            // The default range starts one month back. The end picker keeps its own default value.
            this.dtpBegTime.Value = System.DateTime.Now.AddMonths(-1);
            //
            ConstItemDataMng.InitOptComboBox(cbxOpt);

            // The filter boxes must be filled before the query, because the query reads their
            // SelectedValue.
            ConstItemDataMng.InitDevComboBox(cbxDeviceModel, "DeviceModel");

            // Runs the first query with the default filters, which also sets up the pager.
            queryDeviceLogReport();
        }

        /// <summary>
        /// 查询设备日志报表
        /// </summary>
        private void queryDeviceLogReport()
        {
            // The title is set on every query. exportDataInfo copies it to the pager.
            this.PrintTitle = "设备日志报表";

            // An unchecked picker leaves its bound open. MinValue and MaxValue mean no limit on
            // that side.
            DateTime dtpBegTimeV = DateTime.MinValue;
            DateTime dtpEndTimeV = DateTime.MaxValue;

            // The pickers have ShowCheckBox set, so the user can switch each bound on or off.
            if (this.dtpBegTime.Checked)
            {
                dtpBegTimeV = dtpBegTime.Value;
            }
            if (this.dtpEndTime.Checked)
            {
                dtpEndTimeV = dtpEndTime.Value;
            }

            // The selected codes are passed as strings to the service filter.
            string strOptCode = cbxOpt.SelectedValue.ToString();
            string DeviceModel = cbxDeviceModel.SelectedValue.ToString();

            // Assigning to the property, not the field, triggers the pager reset in the setter.
            iQueryableInfo = dataProvide.ReadInfoListByCondition("", strOptCode, DeviceModel, dtpBegTimeV, dtpEndTimeV).AsQueryable();
        }
        #endregion

        /// <summary>
        /// 信息服务
        /// </summary>
        private Report_DeviceLogInfoService dataProvide
        {
            get
            {
                // Created on first use. queryDataInfo sets it back to null so that a new service
                // instance is built.
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Report_DeviceLogInfo>.GetService() as Report_DeviceLogInfoService;
                }
                return _dataProvide;
            }
        }

        /// <summary>
        /// 常量项服务
        /// </summary>
        private Pub_ConstItemService constItemProvide
        {
            get
            {
                if (_constItemProvide == null)
                {
                    // Created lazily in the same way as dataProvide.
                    _constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }
                return _constItemProvide;
            }
        }
        /// <summary>
        /// 操作员服务
        /// </summary>
        private Pub_OptInfoService optDataProvide
        {
            get
            {
                if (_optDataProvide == null)
                {
                    // Created lazily in the same way as dataProvide.
                    _optDataProvide = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }
                return _optDataProvide;
            }
        }

        /// <summary>
        /// 查询数据集
        /// </summary>
        private IQueryable<Report_DeviceLogInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                // The result set is also given to the base class through IQueryableDataInfo, for
                // its own use.
                IQueryableDataInfo = _iQueryableInfo.AsQueryable();

                // Count() runs over the whole result set on every query to size the pager.
                if (isInitChsColumn)
                {
                    this.dataGridPager1.Init(this.iQueryableInfo.Count());
                }
                else
                {
                    // Column captions and widths are passed only on the first query. Later queries
                    // reuse them and pass just the new count.
                    this.dataGridPager1.Init(this.iQueryableInfo.Count(), initDataColumnInfoList());
                    isInitChsColumn = true;
                }
            }
        }

        /// <summary>
        /// 初始化字段中文列表
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> datacolumns = new List<Pub_DataColumnInfo>();
            // The curItemInfo getter never returns null, so the type name is always available
            // here, even before a row is picked.
            string model = curItemInfo.GetType().Name;

            // Each entry gives the property name, caption and width. The RecordID caption matches
            // NoShowFields in Init.
            datacolumns.Add(new Pub_DataColumnInfo(model, "RecordID", "记录ID", false, 80));

            datacolumns.Add(new Pub_DataColumnInfo(model, "DeviceName", "设备名称", true, 120));

            datacolumns.Add(new Pub_DataColumnInfo(model, "DeviceModel", "设备型号", true, 140));

            datacolumns.Add(new Pub_DataColumnInfo(model, "ChannelName", "车道名称", true, 140));
            
            datacolumns.Add(new Pub_DataColumnInfo(model, "EventName", "事件名称", true, 120));

            datacolumns.Add(new Pub_DataColumnInfo(model, "ChangeTime", "发生时间", true, 160));

            datacolumns.Add(new Pub_DataColumnInfo(model, "OptCode", "操作员编号", true, 120));

            datacolumns.Add(new Pub_DataColumnInfo(model, "OptName", "操作员名称", true, 120));

            datacolumns.Add(new Pub_DataColumnInfo(model, "AreaName", "所属区域", true, 120));

            // Remark is the last and widest column, at 200.
            datacolumns.Add(new Pub_DataColumnInfo(model, "Remark", "备注", false, 200));

            return datacolumns;
        }

        /// <summary>
        /// 当前类型信息
        /// </summary>
        private Report_DeviceLogInfo curItemInfo
        {
            get
            {
                // An empty instance is created on demand, so callers never get null from the
                // getter.
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Report_DeviceLogInfo();
                }
                return _curItemInfo;
            }
            set
            {
                _curItemInfo = value;
            }
        }

        #region 事件
        /// <summary>
        /// 翻页时数据更新
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper fills curPageInfos with the rows of the page now shown.
            DataGridPageChange(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 列表行跳转处理,更新当前行数据
        /// </summary>
        private void dataGridRowChange()
        {
            //更新当前行数据
            curItemInfo = this.dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_DeviceLogInfo;
        }

        /// <summary>
        /// 单元格格式化显示
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            //状态情况判断
            string strKeyValue = string.Empty;
            //状态情况判断
            if (columns[e.ColumnIndex].Name.Equals("DeviceModel"))
            {
                // Only DeviceModel cells get here. The raw value is the model code as a string.
                strKeyValue = (string)e.Value;
                // Empty codes are left as they are and marked as not formatted.
                if (string.IsNullOrEmpty(strKeyValue))
                {
                    return;
                }
                // The cache is static, so names are shared by every instance for the life of the
                // process. A name looked up as null is not kept and is looked up again next time.
                if (htDeviceModel[strKeyValue] == null)
                {
                    // For example, code "X" is looked up once under the "DeviceModel" item group.
                    // Every later "X" cell is then read from the table.
                    htDeviceModel[strKeyValue] = Pub_ConstItemService.GetItemName("DeviceModel", strKeyValue);
                }
                // FormattingApplied tells the grid to show the name instead of the raw code.
                e.Value = htDeviceModel[strKeyValue];
                e.FormattingApplied = true;
            }
        }
        #endregion
        /// <summary>
        /// 事件类型方法处理
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base class handles the operation first, then this form does its own part.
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
                // The enum member is spelled this way.
                case EventOptType.Export:
                    exportDataInfo();
                    break;
                // After a page change, the row edited on the previous page is written back to the
                // grid.
                case EventOptType.MngFormDataLeave:
                    //更新上一页的行数据
                    updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }

        #region 操作 方法
        /// <summary>
        /// 插入 函数
        /// 
        /// 说明：不能重写,主要是因为插入的时行显示问题
        /// </summary>
        private void insertDataInfo()
        {
            // Moves the grid to its last page before the new row is added.
            dataGridPager1.MoveToLastPage();
            Report_DeviceLogInfo itemInfo = new Report_DeviceLogInfo();
            InsertDataInfo(curPageInfos, itemInfo, ref curRowIndex);
            curItemInfo = itemInfo;
        }

        /// <summary>
        /// 删除 函数
        /// </summary>
        private void deleteDataInfo()
        {
            Report_DeviceLogInfo curDelInfo = null;
            // The base helper removes the current row through dataProvide, moves curRowIndex, and
            // gives back the removed item.
            DeleteDataInfo(curPageInfos, null, dataProvide, ref curRowIndex, ref curDelInfo);
            curItemInfo = curDelInfo;
        }

        /// <summary>
        /// 修改 函数
        /// </summary>
        private void updateInfo()
        {
        }

        /// <summary>
        /// 查询 函数
        /// </summary>
        private void queryDataInfo()
        {
            //重新请求服务
            if (_dataProvide != null)
            {
                // Disposing and clearing the service makes the next dataProvide access build a new
                // instance. The query then reads through that new instance.
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            queryDeviceLogReport();
        }

        /// <summary>
        /// 保存 函数
        /// </summary>
        private void saveDataInfo()
        {
            // Saves whatever curItemInfo holds at this moment, which is the last selected or
            // inserted row.
            SaveDataInfo(dataProvide, curItemInfo);
        }

        /// <summary>
        /// 取消 函数
        /// </summary>
        private void cancelDataInfo()
        {
            // The helper may move curRowIndex, for example after undoing an inserted row.
            CancelDataInfo(curPageInfos, ref curRowIndex);
            // Checks that the index is still inside the page before reading that row.
            if (curRowIndex < curPageInfos.Count)
            {
                curItemInfo = curPageInfos[curRowIndex];
            }
        }

        /// <summary>
        /// 刷新 数据函数
        /// </summary>
        private void refurbishDataInfo()
        {
            // Reloads using the current result set, with no change to the filters.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
        }

        /// <summary>
        /// 导入 函数
        /// </summary>
        private void importDataInfo()
        {

        }

        /// <summary>
        /// 导出 函数
        /// </summary>
        private void exportDataInfo()
        {
            // Nothing is exported before a query has produced a result set.
            if (iQueryableInfo == null)
            {
                return;
            }
            // The operation log entry is written before the export runs, so it is recorded even if
            // the export then stops partway.
            Report_SysLogService.SaveSysOptLog("导出设备状态日志报表");
            // The pager needs the current title and description, because its export output uses
            // its own copies.
            this.dataGridPager1.PrintTitle = this.PrintTitle;
            this.dataGridPager1.PrintDesc = this.PrintDesc;

            // Exports the full result set, not just the page now shown.
            this.dataGridPager1.ExportData(this.iQueryableInfo);
        }

        /// <summary>
        /// 刷新网格列表当前行数据
        /// </summary>
        private void updateGridViewRowData()
        {
            UpdateGridViewRowData(curPageInfos, curRowIndex, curItemInfo);
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Uses the current filter values. The service instance is kept, unlike in
            // queryDataInfo.
            queryDeviceLogReport();
        }

        #region 窗体设计
        /// <summary>
        /// Holds designer components so that Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cbxOpt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxDeviceModel;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_dataProvide != null))
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_DeviceLogInfo));
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cbxOpt = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxDeviceModel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1002, 581);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1002, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(800, 542);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.cbxDeviceModel);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.cbxOpt);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(800, 92);
            // 
            // splitter1
            // 
            this.splitter1.Size = new System.Drawing.Size(2, 542);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(200, 542);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 92);
            this.panelDataGrid.Size = new System.Drawing.Size(800, 450);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(800, 450);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(86, 55);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.ShowCheckBox = true;
            this.dtpBegTime.Size = new System.Drawing.Size(175, 23);
            this.dtpBegTime.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "发生时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(267, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 23;
            this.label3.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(290, 54);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(174, 23);
            this.dtpEndTime.TabIndex = 24;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(480, 48);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 33;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbxOpt
            // 
            this.cbxOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOpt.FormattingEnabled = true;
            this.cbxOpt.Location = new System.Drawing.Point(86, 19);
            this.cbxOpt.Name = "cbxOpt";
            this.cbxOpt.Size = new System.Drawing.Size(121, 25);
            this.cbxOpt.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 17);
            this.label5.TabIndex = 42;
            this.label5.Text = "操 作 员";
            // 
            // cbxDeviceModel
            // 
            this.cbxDeviceModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDeviceModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDeviceModel.FormattingEnabled = true;
            this.cbxDeviceModel.Location = new System.Drawing.Point(340, 19);
            this.cbxDeviceModel.Name = "cbxDeviceModel";
            this.cbxDeviceModel.Size = new System.Drawing.Size(121, 25);
            this.cbxDeviceModel.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(274, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "设备型号";
            // 
            // Form_Report_DeviceLogInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 581);
            this.Name = "Form_Report_DeviceLogInfo";
            this.Text = "Form_Report_DeviceLogInfo";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
