/*
 * Maintains a paged list of special plate-character records, each holding a character, its
 * position in the plate, a barrier action and a remark, on top of a shared base data form. Init
 * loads every record through a lazily created service. Assigning iQueryableInfo resets the pager,
 * whose page and row events fill curPageInfos and push the selected row into the edit controls
 * through curItemInfo. Toolbar actions reach EventOptTypeDelProc, which lets the base class run
 * first and then inserts, deletes, saves, cancels, refreshes or exports. Reading curItemInfo
 * always copies the edit controls into the cached record, so that getter is how edited values
 * become the saved entity. The free-pass checkbox sits outside this flow and writes its general
 * setting as soon as it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using System.Collections;
using Tcc_UserLibriary.CustomerTextBox;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace ZendeVia
{
    public partial class Form_Tcc_SpecialVehicleInfo : FormBaseInfo
    {
        #region 全局变量说明

        /// <summary>
        /// Starts at -1 before any row is chosen. It is passed by ref to the base helpers, which
        /// move it as rows are selected, inserted, deleted or cancelled.
        /// </summary>
        private int curRowIndex = -1;
        /// <summary>
        /// Holds the entities on the pager's current page. DataGridPageChange fills it by ref, and
        /// the insert, delete, cancel and row-update helpers all work on this list.
        /// </summary>
        private List<Tcc_SpecialVehicleInfo> curPageInfos;
        /// <summary>
        /// These static caches map a stored code to its display name. They are shared by every
        /// instance of the form for the life of the process, so each name is looked up only once.
        /// </summary>
        private static Hashtable htPutPlace = new Hashtable();
        private static Hashtable htActionType = new Hashtable();

        #endregion
        /// <summary>
        /// Connects the pager's page, row and formatting events and routes toolbar actions to
        /// EventOptTypeDelProc. Init still has to run before any data appears.
        /// </summary>
        public Form_Tcc_SpecialVehicleInfo()
        {
            InitializeComponent();
            this.dataGridPager1.OnPageChange += new EventPageChange(dataGridPageChange);
            this.dataGridPager1.OnRowChange += new EventRowChange(dataGridRowChange);
            this.dataGridPager1.OnCellFormatting += new EventCellFormatting(dataGridCellFormatting);
            this.EventOptTypeDel = new EventOptTypeDelegate(EventOptTypeDelProc);
        }

        /// <summary>
        /// Always runs Init before showing the form non-modally, so every call reloads the combos,
        /// the list and the checkbox.
        /// </summary>
        public override void ShowForm(IWin32Window owner)
        {
            Init();
            Show();
        }
        /// <summary>
        /// 初始化对话框
        /// </summary>
        /// <param name="owner"></param>
        public override void ShowDialogForm(IWin32Window owner)
        {
            Init();
            ShowDialog();
        }

        /// <summary>
        /// 展示窗体
        /// </summary>
        /// <param name="isInit"></param>
        public override void ShowForm(IWin32Window owner, bool isInit)
        {
            // When isInit is false, the form is shown with whatever state an earlier Init left
            // behind.
            if (isInit)
            {
                Init();
            }
            Show();
        }

        #region Form窗体级事件及辅助方法

        /// <summary>
        /// 窗体数据信息初始化
        /// </summary>
        public override void Init()
        {
            // The base initialisation runs first. After it, toolbar buttons this screen does not
            // use are hidden.
            base.Init();
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparatorQuery.Visible = false;
            dataOptButton1.btImport.Visible = false;
            dataOptButton1.btExport.Visible = false;
            dataOptButton1.btPreview.Visible = false;
            dataOptButton1.btPrint.Visible = false;
            dataOptButton1.btPrintUISet.Visible = false;
            dataOptButton1.btQuery.Visible = false;
            dataOptButton1.toolStripSeparator4.Visible = false;
            dataOptButton1.toolStripSeparator7.Visible = false;
            dataOptButton1.toolStripSeparator8.Visible = false;

            // The combos are filled before the record list is loaded, so that the codes a bound
            // row sets through SelectedValue have items to match.
            ConstItemDataMng.InitComboBox(comBoxPutPlace, "PutPlace");
            ConstItemDataMng.InitComboBox(comBoxActionType, "ActionType");

            //初始化界面列表数据绑定信息
            iQueryableInfo = dataProvide.ReadAllInfoQueryable(); 
            // ParamData "1" ticks the box and any other value clears it. When no setting exists,
            // the box keeps its designer state. Changing Checked here raises CheckedChanged, which
            // writes the setting straight back.
            Tcc_GeneralInfo checkboxInfo = Tcc_GeneralInfoService.ReadGeneralInfo("ArmyVehicleNoFree", "Tcc_General");
            {
                if (checkboxInfo != null)
                {
                    checkBoxArmyNoFree.Checked = (checkboxInfo.ParamData == "1");
                }
            }
            checkBoxArmyNoFree.Enabled = true;

            //针对无任何记录信息情况，加载当前默认信息便于管理
            if (iQueryableInfo.Count() <= 0)
            {
                // With an empty table, a blank record is started right away so the first entry can
                // be typed without pressing Insert.
                insertDataInfo();
                this.DataOperateType = DataOptType.Insert;
            }
        }

        #region 数据公共服务相关
        /// <summary>
        /// 标准化数据库服务接口
        /// </summary>
        private Db_Services.Tcc_SpecialVehicleService dataProvide
        {
            // Creates the service on first use. queryDataInfo disposes it and sets it to null, so
            // the next access builds a fresh one.
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Db_Services.Data_Provide<Tcc_SpecialVehicleInfo>.GetService() as Db_Services.Tcc_SpecialVehicleService;
                }
                return _dataProvide;
            }
        }
        private Db_Services.Tcc_SpecialVehicleService _dataProvide;

        /// <summary>
        /// Makes sure the column definitions are passed to the pager only on the first load. Later
        /// loads only reset the row count.
        /// </summary>
        bool isInitChsColumn = false;

        /// <summary>
        /// 构造记录列表序列信息
        /// </summary>
        private IQueryable<Db_Models.Tcc_SpecialVehicleInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            // Publishes the query to the base form's IQueryableDataInfo and reinitialises the
            // pager with the total count. Count() runs the query against the data source.
            set
            {
                _iQueryableInfo = value;
                this.IQueryableDataInfo = _iQueryableInfo.AsQueryable<Db_Models.Tcc_SpecialVehicleInfo>();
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
        private IQueryable<Db_Models.Tcc_SpecialVehicleInfo> _iQueryableInfo;

        /// <summary>
        /// 初始化列表名称信息
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            List<Pub_DataColumnInfo> dataColumnInfoList = new List<Pub_DataColumnInfo>();
            // Reading curItemInfo here has a side effect: it copies the current control values
            // into the cached record.
            string tableName = this.curItemInfo.GetType().Name;
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "RecordID", "记录ID", false, 120));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "SpecialChar", "特殊字符", true, 160));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "PutPlace", "所在位置", true, 160));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "ActionType", "是否开闸", true, 160));
            dataColumnInfoList.Add(new Pub_DataColumnInfo(tableName, "Remark", "备注", true, 960));
            return dataColumnInfoList;
        }

        /// <summary>
        /// 当前记录信息
        /// </summary>
        private Tcc_SpecialVehicleInfo curItemInfo
        {
            // Creates an empty record if none is cached, then always overwrites SpecialChar and
            // Remark from the text boxes. The combo values are copied only when something is
            // selected. For example, a record bound with a PutPlace code keeps that code if the
            // combo shows no selection.
            get
            {
                if (_curItemInfo == null)
                {
                    _curItemInfo = new Tcc_SpecialVehicleInfo();
                }
                _curItemInfo.SpecialChar = textSpecialChar.Text;
                if (comBoxPutPlace.SelectedValue != null)
                {
                    _curItemInfo.PutPlace = (string)comBoxPutPlace.SelectedValue;
                }
                if (comBoxActionType.SelectedValue != null)
                {
                    _curItemInfo.ActionType = (string)comBoxActionType.SelectedValue;
                }
                _curItemInfo.Remark = textRemark.Text;
                return _curItemInfo;
            }
            // Null clears every edit control. For a non-null record, a null PutPlace or ActionType
            // leaves its combo on the previous selection, and the getter will then read that
            // selection back into the record.
            set
            {
                _curItemInfo = value;
                if (_curItemInfo != null)
                {
                    textSpecialChar.Text = _curItemInfo.SpecialChar;
                    if (_curItemInfo.PutPlace != null)
                    {
                        comBoxPutPlace.SelectedValue = _curItemInfo.PutPlace;
                    }
                    if (_curItemInfo.ActionType != null)
                    {
                        comBoxActionType.SelectedValue = _curItemInfo.ActionType;
                    }
                    textRemark.Text = _curItemInfo.Remark;
                }
                else
                {
                    this.textSpecialChar.Clear();
                    this.comBoxPutPlace.Text = string.Empty;
                    this.comBoxActionType.Text = string.Empty;
                    this.textRemark.Clear();
                }
            }
        }
        private Tcc_SpecialVehicleInfo _curItemInfo;

        /// <summary>
        /// 表格分页改变事件
        /// </summary>
        private void dataGridPageChange(EventArgs e)
        {
            // Re-reads the current page from the full query into curPageInfos.
            DataGridPageChange<Tcc_SpecialVehicleInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// 表格行改变事件
        /// </summary>
        private void dataGridRowChange()
        {
            // The pager returns the selected row and updates curRowIndex. A row that is not a
            // Tcc_SpecialVehicleInfo becomes null through the cast, which clears the edit area.
            this.curItemInfo = this.dataGridPager1.CurRowDataInfo(ref this.curRowIndex) as Tcc_SpecialVehicleInfo;
        }

        /// <summary>
        /// Replaces stored PutPlace and ActionType codes with their display names for the grid
        /// only. Empty codes are shown unchanged. A name that comes back null is not cached, so it
        /// is looked up again every time that cell is formatted.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns)
        {
            string strName = string.Empty;
            if (columns[e.ColumnIndex].Name.Equals("PutPlace"))
            {
                strName = (string)e.Value;
                if (string.IsNullOrEmpty(strName))
                {
                    return;
                }
                if (htPutPlace[strName] == null)
                {
                    htPutPlace[strName] = Pub_ConstItemService.GetItemName("PutPlace", strName);
                }
                e.Value = htPutPlace[strName];
                e.FormattingApplied = true;
            }
            if (columns[e.ColumnIndex].Name.Equals("ActionType"))
            {
                strName = (string)e.Value;
                if (string.IsNullOrEmpty(strName))
                {
                    return;
                }
                if (htActionType[strName] == null)
                {
                    htActionType[strName] = Pub_ConstItemService.GetItemName("ActionType", strName);
                }
                e.Value = htActionType[strName];
                e.FormattingApplied = true;
            }

        }

        #endregion

        #region 2)DataOption菜单的通用化处理

        /// <summary>
        /// EventOptType事件的代理函数
        /// </summary>
        protected override void EventOptTypeDelProc(EventOptType eventOptType)
        {
            // The base handler runs before this form's own step, so any state it sets up is
            // already in place when the switch runs.
            base.EventOptTypeDelProc(eventOptType);
            switch (eventOptType)
            {
                case EventOptType.Insert:
                    insertDataInfo();
                    checkBoxArmyNoFree.Enabled = true;
                    break;
                case EventOptType.Delete:
                    deleteDataInfo();
                    checkBoxArmyNoFree.Enabled = true;
                    break;
                case EventOptType.Cancel:
                    checkBoxArmyNoFree.Enabled = true;
                    cancelDataInfo();
                    break;
                case EventOptType.Query:
                    queryDataInfo();
                    break;
                case EventOptType.Save:
                    saveDataInfo();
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
                case EventOptType.Close:
                    break;
                case EventOptType.MngFormDataLeave:
                    updateGridViewRowData();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 增加记录数据信息
        /// </summary>
        private void insertDataInfo()
        {
            // Moves to the last page first, so the new row is added to the last page's list held
            // in curPageInfos.
            dataGridPager1.MoveToLastPage();
            Tcc_SpecialVehicleInfo itemInfo = new Tcc_SpecialVehicleInfo();
            InsertDataInfo<Tcc_SpecialVehicleInfo>(curPageInfos, itemInfo, ref curRowIndex);
            this.curItemInfo = itemInfo;
        }

        /// <summary>
        /// 删除记录数据信息
        /// </summary>
        private void deleteDataInfo()
        {
            Tcc_SpecialVehicleInfo itemInfo = null;
            // The base helper removes the row using dataProvide and hands back, through itemInfo,
            // the record to show next. Null clears the edit area.
            DeleteDataInfo<Tcc_SpecialVehicleInfo>(curPageInfos, null, dataProvide, ref curRowIndex, ref itemInfo);
            curItemInfo = itemInfo;

        }

        /// <summary>
        /// 根据查询条件实现数据的查询
        /// </summary>
        private void queryDataInfo()
        {
            // Disposing the cached service makes the re-read go through a new instance, so it
            // picks up current stored data.
            if (_dataProvide != null)
            {
                _dataProvide.Dispose();
                _dataProvide = null;
            }
            iQueryableInfo = dataProvide.ReadAllInfoQueryable();
        }

        /// <summary>
        /// 更新数据字典内容信息
        /// </summary>
        private void saveDataInfo()
        {
            // Blank or whitespace-only characters are refused before the duplicate check.
            string strName = textSpecialChar.Text.Trim();
            if (strName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxStop(this, "特殊字符不能为空，请输入！");
                return;
            }
            //保存当前记录信息情况
            Db_Models.Tcc_SpecialVehicleInfo itemInfo = dataProvide.ReadOneInfo(textSpecialChar.Text);
            // Duplicate rule: while inserting, any existing record with this character blocks the
            // save. While modifying, the save is blocked only when the match has a different
            // RecordID. For example, editing record 5 and finding record 5 is allowed, but finding
            // record 8 is refused.
            if (itemInfo != null)
            {
                bool isMatch = DataOperateType == DataOptType.Browse
                    && itemInfo.RecordID != curItemInfo.RecordID;
                if (DataOperateType == DataOptType.Insert || isMatch)
                {
                    SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的特殊字符已存在系统中，请重新输入！");
                    return;
                }
            }
            SaveDataInfo(dataProvide, curItemInfo);
            checkBoxArmyNoFree.Enabled = true;
            SysMessageBox.ShowMessageBoxInfo(this, "特殊车牌保存成功");
        }

        /// <summary>
        /// 取消记录数据信息
        /// </summary>
        private void cancelDataInfo()
        {
            // The edit area is reloaded only when curRowIndex lies within the page.
            CancelDataInfo<Tcc_SpecialVehicleInfo>(curPageInfos, ref curRowIndex);
            if (curRowIndex >= 0 && curRowIndex < curPageInfos.Count)
            {
                this.curItemInfo = curPageInfos[curRowIndex];
            }
            this.checkBoxArmyNoFree.Enabled = true;
        }

        /// <summary>
        /// 刷新记录数据信息
        /// </summary>
        private void refurbishDataInfo()
        {
            // Reloads the list and current page from the service through the base helper.
            RefurbishDataInfo(iQueryableInfo, dataProvide);
            checkBoxArmyNoFree.Enabled = true;
        }

        /// <summary>
        /// 导入记录数据信息
        /// </summary>
        private void importDataInfo()
        {
        }

        /// <summary>
        /// 导出记录数据信息
        /// </summary>
        private void exportDataInfo()
        {
            // iQueryableInfo is null until Init has run, and then there is nothing to export.
            if (iQueryableInfo == null)
            {
                return;
            }
            dataGridPager1.ExportData<Tcc_SpecialVehicleInfo>(iQueryableInfo);
        }

        /// <summary>
        /// 将当前编辑区信息数据更新到列表控件行中
        /// </summary>
        private void updateGridViewRowData()
        {
            // The curItemInfo getter copies the edit controls into the record before it is written
            // into the grid row at curRowIndex.
            UpdateGridViewRowData<Tcc_SpecialVehicleInfo>(curPageInfos, curRowIndex, curItemInfo);
        }

        #endregion

        /// <summary>
        /// Saves "1" when ticked and "0" when not, right away and without the Save button. It also
        /// runs when Init sets Checked from the stored value.
        /// </summary>
        private void checkBoxArmyNoFree_CheckedChanged(object sender, EventArgs e)
        {
            string strVal = "0";
            if (this.checkBoxArmyNoFree.Checked)
            {
                strVal = "1";
            }
            Db_Models.Tcc_GeneralInfo checkboxInfo = new Tcc_GeneralInfo("ArmyVehicleNoFree", strVal);
            Db_Services.Tcc_GeneralInfoService.SaveGeneralInfo(checkboxInfo);
        }
        #endregion
    }
    #region 窗体设计器生成的代码

    partial class Form_Tcc_SpecialVehicleInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container and the cached data service, then leaves
            // the rest of the cleanup to the base form.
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_SpecialVehicleInfo));
            this.label3 = new System.Windows.Forms.Label();
            this.textSpecialChar = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comBoxPutPlace = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.comBoxActionType = new System.Windows.Forms.ComboBox();
            this.checkBoxArmyNoFree = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(930, 545);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(930, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(18, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(912, 506);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.checkBoxArmyNoFree);
            this.groupBoxEdit.Controls.Add(this.comBoxActionType);
            this.groupBoxEdit.Controls.Add(this.label9);
            this.groupBoxEdit.Controls.Add(this.textRemark);
            this.groupBoxEdit.Controls.Add(this.comBoxPutPlace);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.textSpecialChar);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(912, 104);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(16, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 506);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(16, 506);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 104);
            this.panelDataGrid.Size = new System.Drawing.Size(912, 402);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(912, 402);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(27, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 33;
            this.label3.Text = "特殊字符：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textSpecialChar
            // 
            this.textSpecialChar.AllowEmpty = false;
            this.textSpecialChar.EmptyMessage = "特殊字符不能为空，请输入。";
            this.textSpecialChar.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textSpecialChar.ErrorIcon")));
            this.textSpecialChar.ErrorMessage = null;
            this.textSpecialChar.IsValidate = true;
            this.textSpecialChar.Location = new System.Drawing.Point(106, 24);
            this.textSpecialChar.Name = "textSpecialChar";
            this.textSpecialChar.RegexExpression = null;
            this.textSpecialChar.Size = new System.Drawing.Size(150, 23);
            this.textSpecialChar.TabIndex = 31;
            this.textSpecialChar.Tag = "InitEvent";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(333, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 38;
            this.label5.Text = "所在位置：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(27, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 37;
            this.label6.Text = "是否开闸：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comBoxPutPlace
            // 
            this.comBoxPutPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxPutPlace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBoxPutPlace.FormattingEnabled = true;
            this.comBoxPutPlace.Location = new System.Drawing.Point(413, 24);
            this.comBoxPutPlace.Name = "comBoxPutPlace";
            this.comBoxPutPlace.Size = new System.Drawing.Size(150, 25);
            this.comBoxPutPlace.TabIndex = 39;
            this.comBoxPutPlace.Tag = "InitEvent";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(333, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 23);
            this.label9.TabIndex = 47;
            this.label9.Text = "备    注：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new System.Drawing.Point(413, 61);
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new System.Drawing.Size(150, 23);
            this.textRemark.TabIndex = 46;
            this.textRemark.Tag = "InitEvent";
            // 
            // comBoxActionType
            // 
            this.comBoxActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxActionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comBoxActionType.FormattingEnabled = true;
            this.comBoxActionType.Location = new System.Drawing.Point(106, 61);
            this.comBoxActionType.Name = "comBoxActionType";
            this.comBoxActionType.Size = new System.Drawing.Size(150, 25);
            this.comBoxActionType.TabIndex = 51;
            this.comBoxActionType.Tag = "InitEvent";
            // 
            // checkBoxArmyNoFree
            // 
            this.checkBoxArmyNoFree.AutoSize = true;
            this.checkBoxArmyNoFree.Location = new System.Drawing.Point(611, 26);
            this.checkBoxArmyNoFree.Name = "checkBoxArmyNoFree";
            this.checkBoxArmyNoFree.Size = new System.Drawing.Size(111, 21);
            this.checkBoxArmyNoFree.TabIndex = 52;
            this.checkBoxArmyNoFree.Text = "军警车自由进出";
            this.checkBoxArmyNoFree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxArmyNoFree.UseVisualStyleBackColor = true;
            this.checkBoxArmyNoFree.CheckedChanged += new System.EventHandler(this.checkBoxArmyNoFree_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(611, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 17);
            this.label1.TabIndex = 53;
            this.label1.Text = "注意：设置军警车牌自由进出选项无需点保存";
            // 
            // Form_Tcc_SpecialVehicleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(930, 545);
            this.Name = "Form_Tcc_SpecialVehicleInfo";
            this.Text = "特殊车牌字符管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region 控件定义

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private CustomerTextBox textSpecialChar;
        private System.Windows.Forms.ComboBox comBoxPutPlace;
        private System.Windows.Forms.Label label9;
        private CustomerTextBox textRemark;
        private System.Windows.Forms.ComboBox comBoxActionType;
        private System.Windows.Forms.CheckBox checkBoxArmyNoFree;
        private System.Windows.Forms.Label label1;

        #endregion
    }

    #endregion


}
