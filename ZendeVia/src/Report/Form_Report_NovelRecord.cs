/*
 * Builds a read-only report of exception-handling records that can be filtered, paged, exported
 * and printed, with an optional preview of the vehicle photo. When the form loads and whenever
 * Search is clicked, the form turns the operator, plate and time filters into a SQL string. It
 * fetches the matching rows through the report service and hands them to the pager through the
 * iQueryableInfo setter, which also resets the grid. Moving to another row reloads the preview
 * photo. Export and print use the title and description saved by the most recent query, not the
 * current state of the filter controls.
 */
namespace ZendeVia.Report
{
    using Db_Models.Report;
    using Db_Models;
    using Db_Services;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Tcc_UserLibriary;
    using Tcc_UserLibriary.CommFun;

    /// <summary> 异常处理记录 </summary>
    public partial class Form_Report_NovelRecord : FormBaseInfo
    {
        /// <summary>
        /// Service instances are created lazily by the getters below; queryDataInfo and form
        /// closing dispose this one.
        /// </summary>
        private Report_NovelRecordService _dataProvide;
        private Pub_OptInfoService _optDataProvide;
        private Pub_ConstItemService _constItemProvide;
        /// <summary>
        /// False until the first result set has been given to the pager together with the column
        /// definitions; later result sets pass only their count.
        /// </summary>
        private bool isInitChsColumn = false;
        /// <summary>
        /// Index of the selected row, -1 while none is selected; the pager and the cancel helper
        /// update it by ref.
        /// </summary>
        private int curRowIndex = -1;

        private IQueryable<Report_NovelRecord> _iQueryableInfo;
        /// <summary>
        /// Rows of the page currently shown, filled by ref in dataGridPageChange.
        /// </summary>
        private List<Report_NovelRecord> curPageInfos;
        private Report_NovelRecord _curItemInfo;

        /// <summary> 异常处理记录(构造函数)</summary>
        public Form_Report_NovelRecord()
        {
            InitializeComponent();
            // Wires the pager's paging, row and formatting events, and routes toolbar operations
            // from the base form to EventOptTypeDelProc.
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(this.dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(this.dataGridCellFormatting);
            this.EventOptTypeDel = new EventOptTypeDelegate(this.EventOptTypeDelProc);
        }

        /// <summary> 前台显示 </summary>
        /// <param name="owner">父窗口</param>
        public override void ShowForm(IWin32Window owner)
        {
            this.Init();
            this.Show();
        }

        /// <summary> 前台模态显示 </summary>
        /// <param name="owner">父窗口</param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            this.Init();
            this.ShowDialog();
        }

        /// <summary> 前台显示 </summary>
        /// <param name="owner">父窗口</param>
        /// <param name="isInit">是否初始化</param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // With isInit false the form is shown with its existing filters and results.
            if (isInit)
            {
                this.Init();
            }
            this.Show();
        }

        /// <summary> 初始化窗体信息 </summary>
        public override void Init()
        {
            base.Init();

            // Matches the caption given to RecordID in initDataColumnInfoList, so the record id
            // column is not shown.
            this.dataGridPager1.NoShowFields = "记录ID";

            // The window is a report, so the editing and import buttons are hidden and only print
            // setup, print and preview stay visible.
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

            // 初始化操作名称下拉框
            ConstItemDataMng.InitOptComboBox(this.cbxOptName);
        }

        #region 数据处理

        /// <summary> 查询异常处理记录 </summary>
        private void queryNovelRecord()
        {
            // 获取查询条件
            string sql = this.GetCondtionStr();

            // Assigning through the property setter, rather than the field, pushes the new rows to
            // the base form and re-initialises the pager.
            this.iQueryableInfo = dataProvide.ReadInfoListByCondition(sql).AsQueryable();
        }

        /// <summary> 获取报表查询的条件字符串</summary>
        /// <returns>条件字符串</returns>
        private string GetCondtionStr()
        {
            // Title and description are reset on every query, and exportDataInfo later copies them
            // to the pager.
            this.PrintTitle = "异常处理记录报表";

            // The selected value is the operator code; "-1" means no operator filter.
            string curOptName = this.cbxOptName.SelectedValue.ToString();
            string vehicleNo = this.txtVehicleNo.Text.Trim();
            DateTime dt0 = this.dtpBegOptTime.Value;
            DateTime dt1 = this.dtpEndOptTime.Value;
            // The description uses the combo box's display text while the filter uses its value.
            this.PrintDesc = string.Format("时间范围：{0:yyyy-MM-dd HH:mm:ss}到{1:yyyy-MM-dd HH:mm:ss} 操作员：{2}", dt0, dt1, this.cbxOptName.Text);

            // 构建查询语句
            string sql = "select a.[RecordID] ,a.[VehicleNo] ,a.[EffectTime],a.[OptCode],a.[OptName],a.[ChannelName]";
            sql += ",b.ItemName as [InOutSign] ,a.[Remark],a.[imagePath] from Report_NovelRecord a ";
            sql += " left join Pub_ConstItemInfo b on a.[InOutSign] = b.ItemCode and b.ItemKind = 'InOutSign' ";
            sql += " where 1 = 1 ";
            if (!curOptName.Equals("-1"))
            {   // 有操作名称
                // Doubling single quotes keeps the value inside the SQL string literal; for
                // example, O'K becomes 'O''K'.
                sql += " and a.OptCode = '" + curOptName.Replace("'", "''") + "'";
            }
            if (vehicleNo.Length > 0)
            {   // 有车牌号码
                // A substring match: typing 12 also matches plates that contain 12 anywhere.
                sql += " and a.VehicleNo like '%" + vehicleNo.Replace("'", "''") + "%'";
            }
            // Both bounds are inclusive and are written to the second, so a record at exactly the
            // end time is included.
            sql += " and a.EffectTime >= '" + dt0.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            sql += " and a.EffectTime <= '" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            // Newest records first, so the first page shows the latest events.
            sql += " order by a.EffectTime desc";

            return sql;
        }

        #region 数据集合

        private Report_NovelRecordService dataProvide
        {
            get
            {
                // Created on first use and created again after queryDataInfo sets the field to
                // null.
                if (this._dataProvide == null)
                {
                    this._dataProvide = Data_Provide<Report_NovelRecord>.GetService() as Report_NovelRecordService;
                }

                return this._dataProvide;
            }
        }

        private Pub_ConstItemService constItemProvide
        {
            get
            {
                if (this._constItemProvide == null)
                {
                    this._constItemProvide = Data_Provide<Pub_ConstItemInfo>.GetService() as Pub_ConstItemService;
                }

                return this._constItemProvide;
            }
        }

        private Pub_OptInfoService optDataProvide
        {
            get
            {
                if (this._optDataProvide == null)
                {
                    this._optDataProvide = Data_Provide<Pub_OptInfo>.GetService() as Pub_OptInfoService;
                }

                return this._optDataProvide;
            }
        }

        private IQueryable<Report_NovelRecord> iQueryableInfo
        {
            get
            {
                return this._iQueryableInfo;
            }

            set
            {
                this._iQueryableInfo = value;

                // The same result set is also given to the base form's IQueryableDataInfo.
                this.IQueryableDataInfo = this._iQueryableInfo.AsQueryable();

                if (this.isInitChsColumn)
                {
                    // Count() is taken on every assignment, so an empty set initialises the pager
                    // with 0 rows.
                    this.dataGridPager1.Init(this.iQueryableInfo.Count());
                }
                else
                {
                    this.dataGridPager1.Init(this.iQueryableInfo.Count(), this.initDataColumnInfoList());
                    this.isInitChsColumn = true;
                }
            }
        }

        /// <summary>初始化列标题中英文对照信息</summary>
        /// <returns>列标题中英文对照Db_Models.Pub_DataColumnInfo Info</returns>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Db_Models.Pub_DataColumnInfo> cols;
            cols = new List<Db_Models.Pub_DataColumnInfo>();
            
            // The getter creates an empty record when none is held, so this works before any row
            // is selected.
            string tableName = this.curItemInfo.GetType().Name;
            // RecordID and imagePath get false where the other columns get true.
            cols.Add(new Pub_DataColumnInfo(tableName, "RecordID", "记录ID", false, 80));
            cols.Add(new Pub_DataColumnInfo(tableName, "VehicleNo", "车牌号码", true, 100));
            cols.Add(new Pub_DataColumnInfo(tableName, "EffectTime", "操作时间", true, 140));
            cols.Add(new Pub_DataColumnInfo(tableName, "OptCode", "操作员编号", true, 100));
            cols.Add(new Pub_DataColumnInfo(tableName, "OptName", "操作员名称", true, 100));
            cols.Add(new Pub_DataColumnInfo(tableName, "ChannelName", "车道名称", true, 100));
            cols.Add(new Pub_DataColumnInfo(tableName, "InOutSign", "进出标识", true, 100));
            cols.Add(new Pub_DataColumnInfo(tableName, "Remark", "事件", true, 200));
            cols.Add(new Pub_DataColumnInfo(tableName, "imagePath", "图片", false, 200));

            return cols;
        }

        /// <summary>当前数据信息 Db_Models.Report.Report_NovelRecord</summary>
        private Report_NovelRecord curItemInfo
        {
            get
            {
                if (this._curItemInfo == null)
                {
                    // A null assigned from the grid is replaced here by an empty record, so
                    // callers never receive null.
                    this._curItemInfo = new Report_NovelRecord();
                }

                return this._curItemInfo;
            }

            set
            {
                this._curItemInfo = value;
            }
        }

        #endregion 数据集合

        /// <summary> 数据库操作 -- 分页处理时触发</summary>
        /// <param name="e">触发参数</param>
        private void dataGridPageChange(EventArgs e)
        {
            // The base helper fills curPageInfos with the rows of the page the pager now shows.
            this.DataGridPageChange<Report_NovelRecord>(this.iQueryableInfo, ref this.curPageInfos);
        }

        /// <summary> 数据库操作 -- 数据行改变时触发</summary>
        private void dataGridRowChange()
        {
            // A non-matching or null row leaves curItemInfo as an empty record through the getter,
            // so ImagePath below is read without a null check.
            this.curItemInfo = this.dataGridPager1.CurRowDataInfo(ref curRowIndex) as Report_NovelRecord;

            if (checkBox1.Checked)
            {
                // The tag is cleared first, so a double-click opens nothing unless this load
                // succeeds.
                this.pbxIn.Tag = "";

                string pImagePath = this.curItemInfo.ImagePath;
                if (pImagePath == null) pImagePath = "";

                // An empty path gives just the image root folder; File.Exists returns false for a
                // folder, so the panel is hidden. A stored path's backslashes become the system's
                // separator: on Mono, MONO_IOMAP maps them for File.Exists but not for the native
                // loader behind PictureBox.Load.
                string srcImage = Path.Combine(ImageHelper.CUR_IMAGEHEAD, pImagePath).Replace('\\', Path.DirectorySeparatorChar);

                if (File.Exists(srcImage))
                {
                    this.panelImage.Visible = true;
                    try
                    {
                        this.pbxIn.Load(srcImage);
                        this.pbxIn.Tag = srcImage;
                    }
                    catch (Exception e)
                    {
                        // If the load throws, the tag stays empty and the panel stays visible.
                        MessageBox.Show(this, e.ToString(), "提示");
                    }
                }
                else
                {
                    this.panelImage.Visible = false;
                    this.pbxIn.Image = null;
                }
            }
            else
            {
                this.panelImage.Visible = false;
                this.pbxIn.Image = null;
            }
        }

        #endregion 数据处理

        #region 功能按钮处理

        /// <summary> 数据权限 - 分权处理及按钮权限控制</summary>
        /// <param name="eventOptType">增、删、改、查 (insert,delete,update,query)</param>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs first, then the operation is dispatched to the form's own
            // handler.
            base.EventOptTypeDelProc(eventOptType);

            switch (eventOptType)
            {
                case EventOptType.Insert: this.insertDataInfo(); break;
                case EventOptType.Delete: this.deleteDataInfo(); break;
                case EventOptType.Update: this.updateInfo(); break;
                case EventOptType.Query: this.queryDataInfo(); break;
                case EventOptType.Save: this.saveDataInfo(); break;
                case EventOptType.Cancel: this.cancelDataInfo(); break;
                case EventOptType.Refurbish: this.refurbishDataInfo(); break;
                case EventOptType.Import: this.importDataInfo(); break;
                case EventOptType.Export: this.exportDataInfo(); break;
                case EventOptType.MngFormDataLeave: this.updateGridViewRowData(); break;
                default: break;
            }
        }

        /// <summary> 插入数据 </summary>
        private void insertDataInfo()
        {
        }

        /// <summary> 删除数据</summary>
        private void deleteDataInfo()
        {
        }

        /// <summary> 修改数据 </summary>
        private void updateInfo()
        {
        }

        /// <summary> 查询数据 </summary>
        private void queryDataInfo()
        {
            // Disposing the provider and clearing the field makes the dataProvide getter create a
            // new service for this query, whereas btnSearch reuses the existing one.
            if (this._dataProvide != null)
            {
                this.dataProvide.Dispose();
                this._dataProvide = null;
            }

            // 查询异常处理记录
            this.queryNovelRecord();
        }

        /// <summary> 保存数据 </summary>
        private void saveDataInfo()
        {
            this.SaveDataInfo(this.dataProvide, this.curItemInfo);
        }

        /// <summary> 放弃数据</summary>
        private void cancelDataInfo()
        {
            this.CancelDataInfo<Report_NovelRecord>(this.curPageInfos, ref this.curRowIndex);
            // The row is taken only when the base helper leaves the index below the page's row
            // count.
            if (this.curRowIndex < this.curPageInfos.Count)
            {
                this.curItemInfo = this.curPageInfos[this.curRowIndex] as Report_NovelRecord;
            }
        }

        /// <summary> 刷新数据 </summary>
        private void refurbishDataInfo()
        {
            this.RefurbishDataInfo<Report_NovelRecord>(this.iQueryableInfo, this.dataProvide);
        }

        /// <summary> 导入数据 </summary>
        private void importDataInfo()
        {
        }

        /// <summary> 导出数据 </summary>
        private void exportDataInfo()
        {
            // Nothing is exported until a query has run.
            if (this.iQueryableInfo == null)
            {
                return;
            }

            Report_SysLogService.SaveSysOptLog("导出异常处理记录报表");

            // 打印相关参数赋值
            this.dataGridPager1.PrintTitle = this.PrintTitle;
            // These are the values from the last query, so changing the filters without searching
            // again does not change the export header.
            this.dataGridPager1.PrintDesc = this.PrintDesc;
            this.dataGridPager1.ExportData(this.iQueryableInfo);
        }

        /// <summary> 更新行数据 </summary>
        private void updateGridViewRowData()
        {
            this.UpdateGridViewRowData<Report_NovelRecord>(this.curPageInfos, this.curRowIndex, this.curItemInfo);
        }

        #endregion 功能按钮处理

        /// <summary> 按钮单击事件 -- 查询 </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发参数</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // 查询记录
            this.queryNovelRecord();
        }

        /// <summary> 窗体关闭事件触发 </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发参数</param>
        private void Form_Report_SysLogInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Assigning an empty set goes through the setter and re-initialises the pager with 0
            // rows before the service is disposed.
            this.iQueryableInfo = (new List<Report_NovelRecord>()).AsQueryable();
            this.dataProvide.Dispose();
        }

        /// <summary> 窗口加载 </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">触发参数</param>
        private void Form_Report_NovelRecord_Load(object sender, EventArgs e)
        {
            // The start defaults to one month ago and the end picker keeps its own initial value;
            // the first query then runs at once.
            this.dtpBegOptTime.Value = DateTime.Now.AddMonths(-1);

            // 查询记录
            this.queryNovelRecord();
        }

        private Point downPoint;
        /// <summary>
        /// Last mouse button pressed on the picture, starting at None; a double-click opens the
        /// viewer only when it was the left button.
        /// </summary>
        private MouseButtons PicMouseBt = new MouseButtons();
        /// <summary>
        /// Records where inside the picture the left button was pressed, as the anchor for
        /// dragging.
        /// </summary>
        private void pbxIn_MouseDown(object sender, MouseEventArgs e)
        {
            PicMouseBt = e.Button;
            // 当鼠标左键按下时
            if (e.Button == MouseButtons.Left)
            {
                // 鼠标按下去时坐标
                this.downPoint = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// e.X is measured from the picture, which moves with the panel, so shifting the panel by
        /// the difference keeps the grab point under the cursor: pressed at (10,10) and moved to
        /// (15,12), the panel moves by (5,2).
        /// </summary>
        private void pbxIn_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // 动态移动面版
                panelImage.Location = new Point(panelImage.Location.X + e.X - downPoint.X, panelImage.Location.Y + e.Y - downPoint.Y);
            }
        }

        private void pbxIn_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // If the tag was never set, ToString throws and the empty catch ends the handler
                // without opening the viewer.
                if (pbxIn.Tag.ToString().Trim().Length > 0 && PicMouseBt == MouseButtons.Left)
                {
                    string pImagePath = pbxIn.Tag.ToString().Trim();
                    if (pImagePath.Length > 0)
                    {
                        // Only InImage gets a path, and the viewer is disposed after ShowForm
                        // returns.
                        using (Form_Report_PicShow frm = new Form_Report_PicShow())
                        {
                            frm.InImage = pImagePath;
                            frm.OutImage = "";
                            frm.CaptureImage = "";
                            frm.ShowForm();
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary> 格式化行显示信息 </summary>
        /// <param name="e">数据View显示时触发参数 e</param>
        /// <param name="columns">数据的列标题集合</param>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            if (columns[e.ColumnIndex].Name.Equals("EffectTime"))
            {
                // Makes operation times show to the second, whatever the value's own text form is.
                e.Value = DateTime.Parse(e.Value.ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                e.FormattingApplied = true;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs the row handler again, so the preview for the current row appears or hides as
            // soon as the box is toggled.
            this.dataGridRowChange();
        }
    }
}
