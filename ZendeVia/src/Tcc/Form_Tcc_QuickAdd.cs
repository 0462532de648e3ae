/*
 * Lets staff search vehicle records, page through the matches in a grid, and return the ticked
 * ones to the caller. On load, the form fills the card-type combo and the department tree and
 * configures the pager with a tick column. A search builds a query from the filter controls and
 * assigns it to iQueryableInfo, whose setter counts the matches and re-initialises the pager. The
 * pager then calls back through its page-change and cell-formatting events, and the formatting
 * handler turns stored codes into display names. OK copies the ticked bound items into a static
 * list on Form_Tcc_ReadVehicleNo, which the caller reads after the dialog returns OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Tcc_UserLibriary;
using Db_Services;
using Tcc_UserLibriary.CommFun;

namespace ZendeVia.Tcc {
    public class Form_Tcc_QuickAdd : Form {

        List<Tcc_VehicleInfo> vehicleList = new List<Tcc_VehicleInfo>();

        Tcc_VehicleInfoService _dataProvide;
        /// <summary>
        /// Lazily created on first read. Assigning null disposes an existing service; assigning a
        /// non-null value replaces the field without disposing the previous instance.
        /// </summary>
        private Tcc_VehicleInfoService dataProvide
        {
            get
            {
                if (_dataProvide == null)
                {
                    _dataProvide = Data_Provide<Tcc_VehicleInfo>.GetService() as Tcc_VehicleInfoService;
                }
                return _dataProvide;
            }
            set
            {
                if (_dataProvide!=null && value == null)
                {
                    _dataProvide.Dispose();
                }
                _dataProvide = value;
            }
        }

        Pub_DeptInfoService _deptInfoProvide;
        /// <summary>
        /// Lazily created on first read; the as cast leaves the field null if GetService returns
        /// some other service type.
        /// </summary>
        private Pub_DeptInfoService deptInfoProvide
        {
            get
            {
                if (_deptInfoProvide == null)
                {
                    _deptInfoProvide = Data_Provide<Pub_DeptInfo>.GetService() as Pub_DeptInfoService;
                }
                return _deptInfoProvide;
            }
        }

        IQueryable<Pub_DeptInfo> iDeptQueryableInfo;
        /// <summary>
        /// Caches of code-to-name lookups that dataGridCellFormatting fills on demand, so each
        /// distinct code is queried once per form instance instead of once per painted cell.
        /// </summary>
        Hashtable htStatusInfo = new Hashtable();
        Hashtable htCardTypeInfo = new Hashtable();

        Pub_ConstItemService _constItemProvide;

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

        IQueryable<Tcc_VehicleInfo> _iQueryableInfo;
        /// <summary>
        /// The setter runs Count() on the query at once and re-initialises the pager with that
        /// total, so every assignment hits the database. It must not be given null. The getter
        /// stays null until the first search.
        /// </summary>
        private IQueryable<Tcc_VehicleInfo> iQueryableInfo
        {
            get
            {
                return _iQueryableInfo;
            }
            set
            {
                _iQueryableInfo = value;
                this.dataGridPager1.Init(_iQueryableInfo.Count());
            }
        }

        /// <summary>
        /// Filled by reference by the pager with the rows of the page it is showing.
        /// </summary>
        List<Tcc_VehicleInfo> curPageInfos = new List<Tcc_VehicleInfo>();

        /// <summary>
        /// The pager events are hooked after InitializeComponent because dataGridPager1 is created
        /// there.
        /// </summary>
        public Form_Tcc_QuickAdd() {
            this.InitializeComponent();
            dataGridPager1.OnPageChange += new EventPageChange(this.dataGridPageChange);
            dataGridPager1.OnCellFormatting += new EventCellFormatting(this.dataGridCellFormatting);
        }
        #region OnClick
        private void btnSearch_Click(object sender, EventArgs e) {
            initDVDataSource();
        }
        #endregion

        /// <summary>
        /// An unticked date picker leaves its bound at DateTime.MinValue or MaxValue, so that side
        /// of the range is open. A ticked one is widened to the start or end of the chosen day.
        /// Picking only an end date therefore matches every record up to the end of that day.
        /// </summary>
        private void initDVDataSource() {

            DateTime beginDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;
            string deptCode = string.Empty;
            if (dtpFxTime.Checked)
            {
                beginDate = DateFormat.GetDayBeginDate(dtpFxTime.Value);
            }
            if (dtpFxMaxDate.Checked)
            {
                endDate = DateFormat.GetDayEndDate(dtpFxMaxDate.Value);
            }
            // cbxDept is hidden in the designer, so SelectedNode is normally null and deptCode
            // stays empty.
            if (cbxDept.SelectedNode != null)
            {
                deptCode = cbxDept.SelectedNode.Name;
            }

            // Only the person number is trimmed; plate and name go to the service exactly as
            // typed. A missing card-type selection is sent as an empty string.
            iQueryableInfo = dataProvide.ReadDenyVehicleInfo(txtSearchCarnum.Text, txtUserName.Text, beginDate, endDate,
                cbxCardType.SelectedValue == null ? "" : cbxCardType.SelectedValue.ToString(), txtUserNo.Text.Trim(), deptCode);

        }
        private void dataGridPageChange(EventArgs e) {
            // Runs the stored query for the page the pager asks for and writes those rows into
            // curPageInfos.
            dataGridPager1.DataGridPageQuery<Tcc_VehicleInfo>(iQueryableInfo, ref curPageInfos);
        }

        /// <summary>
        /// Handles only the four columns named below; a null or empty code returns early and the
        /// raw cell value is shown.
        /// </summary>
        private void dataGridCellFormatting(DataGridViewCellFormattingEventArgs e, DataGridViewColumnCollection columns) {
            if (columns[e.ColumnIndex].Name.Equals("UseState"))  //使用状态
            {
                string key = e.Value as string;
                if (string.IsNullOrEmpty(key)) return;
                if (htStatusInfo[key] == null)
                    htStatusInfo[key] = constItemProvide.ReadOneInfo("VehicleState", key).ItemName;
                e.Value = htStatusInfo[key];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("CardTypeCode")) //车场车类
            {
                string key = e.Value as string;
                if (string.IsNullOrEmpty(key)) return;
                if (htCardTypeInfo[key] == null)
                {
                    // Temporary user types are tried first, with fixed user types as the fallback;
                    // on a hit, the TempUserType lookup is issued twice.
                    if (constItemProvide.ReadOneInfo("TempUserType", key) == null)
                        htCardTypeInfo[key] = constItemProvide.ReadOneInfo("FixUserType", key).ItemName;
                    else
                        htCardTypeInfo[key] = constItemProvide.ReadOneInfo("TempUserType", key).ItemName;
                }
                e.Value = htCardTypeInfo[key];
                e.FormattingApplied = true;
            }
            else if (columns[e.ColumnIndex].Name.Equals("BeginDate") || columns[e.ColumnIndex].Name.Equals("EndDate"))
            {
                // The cell value is cast straight to DateTime, so these columns must hold DateTime
                // values.
                e.Value = DateFormat.getFormtDate((DateTime)e.Value);
                e.FormattingApplied = true;
            }

        }

        private void Form_Tcc_QuickAdd_Load(object sender, EventArgs e) {
            // The combo is filled with fixed user types, while cell formatting also resolves
            // temporary types.
            ConstItemDataMng.InitFixUserComboBox(this.cbxCardType);

            iDeptQueryableInfo = deptInfoProvide.ReadAllInfoQueryable();
            cbxDept.InitTree(iDeptQueryableInfo);
            
            initDataColumnInfoList();
            // SelectColumn is set before Init so the grid gets its tick column, which
            // cmsCheck_ItemClicked assumes is cell 0. Init(0, …) shows an empty grid until the
            // first search.
            this.dataGridPager1.SelectColumn = true;
            this.dataGridPager1.Init(0, initDataColumnInfoList());
            // Raises the designer's page size of 50 to 5000 rows per page.
            this.dataGridPager1.PageRowNum = 5000;
            this.dataGridPager1.NoShowFields = "";
        }

        #region initDataColumnInfoList
        /// <summary>
        /// The names UseState, CardTypeCode, BeginDate and EndDate are the ones
        /// dataGridCellFormatting matches on, so renaming them here changes how those columns are
        /// formatted.
        /// </summary>
        private List<Pub_DataColumnInfo> initDataColumnInfoList()
        {
            return new List<Pub_DataColumnInfo>()
            {
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","VehicleID","车辆ID" ,false,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","UserID","用户ID" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","UserNo","人员编号" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","UserName","人员姓名" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","DeptCode","部门名称" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","VehicleNo","车牌号码" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","UseState","使用状态" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","CardTypeCode","车场车类" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","VehicleModel","车辆型号" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","BeginDate","有效起日" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","EndDate","有效止日" ,true,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","VehicleColor","车辆颜色" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","Photos","车辆图片" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","Foregifts","押金" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","AccountMoney","储值余额" ,false,100),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","StationNo","车位编号" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","OpenRule","开闸规则" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","PublishTime","发行时间" ,false,140),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","Remark","备注" ,false,200),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","ChangeTime","登记时间" ,false,120),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","OptCode","登记操作员" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","PublishOptCode","发行操作员" ,false,80),
                new Pub_DataColumnInfo("Tcc_VehicleInfo_sqt","flag","标记" ,false,80),
            };
        }
        #endregion

        /// <summary>
        /// The selection is handed back through a static field, not a return value. The caller must
        /// read Form_Tcc_ReadVehicleNo.publicVehicleList after ShowDialog returns OK. Setting
        /// DialogResult closes the modal dialog.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {

            Form_Tcc_ReadVehicleNo.publicVehicleList = dataGridPager1.GetCheckDataBoundItem<Tcc_VehicleInfo>();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves publicVehicleList as it was.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Acts only on the rows of the grid currently shown, column 0 being the tick column. Any
        /// item other than select-all and invert clears every tick.
        /// </summary>
        private void cmsCheck_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {

            DataGridView dgv = dataGridPager1.CurDataGridView;
            if (e.ClickedItem == tsmChkAll) {
                DataGridViewCheckBoxCell chkCell;
                foreach (DataGridViewRow dgr in dgv.Rows) {
                    chkCell = (DataGridViewCheckBoxCell)dgr.Cells[0];
                    chkCell.Value = true;
                }
            } else if (e.ClickedItem == tsmFx) {
                foreach (DataGridViewRow dgr in dgv.Rows) {
                    // EditedFormattedValue is read so that a box the user just clicked, but has
                    // not yet committed, is inverted from what is on screen; null counts as
                    // unticked.
                    if (dgr.Cells[0].EditedFormattedValue == null) {
                        dgr.Cells[0].Value = true;
                    } else if (((bool)dgr.Cells[0].EditedFormattedValue)) {
                        dgr.Cells[0].Value = false;
                    } else {
                        dgr.Cells[0].Value = true;
                    }
                }
            } else {
                foreach (DataGridViewRow dgr in dgv.Rows) {
                    dgr.Cells[0].Value = false;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            // Disposes the designer-created components and the vehicle service; base.Dispose must
            // still run to release the form's own handles.
            if (disposing) {
                dataProvide = null;
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Designer-generated layout. cbxDept and its label are hidden, the grid's context menu is
        /// cbxMenu, and the Load and button handlers are hooked here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_QuickAdd));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFxMaxDate = new System.Windows.Forms.DateTimePicker();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpFxTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxDept = new Tcc_UserLibriary.DeptConmboBoxTree();
            this.cbxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmChkAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnChkAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dataGridPager1 = new Tcc_UserLibriary.DataGridPager();
            this.groupBox1.SuspendLayout();
            this.cbxMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.cbxDept);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtUserNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpFxMaxDate);
            this.groupBox1.Controls.Add(this.cbxCardType);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.dtpFxTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSearchCarnum);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(3, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(906, 105);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆筛选";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(480, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 17);
            this.label11.TabIndex = 42;
            this.label11.Text = "所属部门";
            this.label11.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(744, 55);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 20;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 26;
            this.label9.Text = "人员编号";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(93, 55);
            this.txtUserNo.MaxLength = 20;
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(122, 23);
            this.txtUserNo.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(670, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 25;
            this.label2.Text = "至";
            // 
            // dtpFxMaxDate
            // 
            this.dtpFxMaxDate.Checked = false;
            this.dtpFxMaxDate.Location = new System.Drawing.Point(696, 23);
            this.dtpFxMaxDate.Name = "dtpFxMaxDate";
            this.dtpFxMaxDate.ShowCheckBox = true;
            this.dtpFxMaxDate.Size = new System.Drawing.Size(123, 23);
            this.dtpFxMaxDate.TabIndex = 24;
            // 
            // cbxCardType
            // 
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(321, 22);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(121, 25);
            this.cbxCardType.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(251, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 22;
            this.label16.Text = "车场车类";
            // 
            // dtpFxTime
            // 
            this.dtpFxTime.Checked = false;
            this.dtpFxTime.Location = new System.Drawing.Point(541, 23);
            this.dtpFxTime.Name = "dtpFxTime";
            this.dtpFxTime.ShowCheckBox = true;
            this.dtpFxTime.Size = new System.Drawing.Size(123, 23);
            this.dtpFxTime.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(251, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "人员姓名";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(480, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 20;
            this.label15.Text = "发行日期";
            // 
            // txtUserName
            // 
            this.txtUserName.EmptyMessage = null;
            this.txtUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserName.ErrorIcon")));
            this.txtUserName.ErrorMessage = null;
            this.txtUserName.Location = new System.Drawing.Point(321, 55);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(122, 23);
            this.txtUserName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "车牌号码";
            // 
            // txtSearchCarnum
            // 
            this.txtSearchCarnum.EmptyMessage = null;
            this.txtSearchCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSearchCarnum.ErrorIcon")));
            this.txtSearchCarnum.ErrorMessage = null;
            this.txtSearchCarnum.Location = new System.Drawing.Point(93, 21);
            this.txtSearchCarnum.MaxLength = 8;
            this.txtSearchCarnum.Name = "txtSearchCarnum";
            this.txtSearchCarnum.RegexExpression = null;
            this.txtSearchCarnum.Size = new System.Drawing.Size(122, 23);
            this.txtSearchCarnum.TabIndex = 1;
            // 
            // cbxDept
            // 
            this.cbxDept.AbsoluteChildrenSelectableOnly = false;
            this.cbxDept.Imagelist = null;
            this.cbxDept.Location = new System.Drawing.Point(541, 55);
            this.cbxDept.Name = "cbxDept";
            this.cbxDept.SelectedNode = null;
            this.cbxDept.Size = new System.Drawing.Size(167, 23);
            this.cbxDept.TabIndex = 43;
            this.cbxDept.TreeNodeChangeDel = null;
            this.cbxDept.Visible = false;
            // 
            // cbxMenu
            // 
            this.cbxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmChkAll,
            this.tsmFx,
            this.tsmUnChkAll});
            this.cbxMenu.Name = "cbxMenu";
            this.cbxMenu.Size = new System.Drawing.Size(113, 70);
            this.cbxMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsCheck_ItemClicked);
            // 
            // tsmChkAll
            // 
            this.tsmChkAll.Name = "tsmChkAll";
            this.tsmChkAll.Size = new System.Drawing.Size(112, 22);
            this.tsmChkAll.Text = "全选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // tsmUnChkAll
            // 
            this.tsmUnChkAll.Name = "tsmUnChkAll";
            this.tsmUnChkAll.Size = new System.Drawing.Size(112, 22);
            this.tsmUnChkAll.Text = "全不选";
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(447, 522);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 30);
            this.btnOk.TabIndex = 44;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(830, 522);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(230)))), ((int)(((byte)(251)))));
            this.dataGridPager1.ContextMenuStrip = this.cbxMenu;
            this.dataGridPager1.CurPageCount = 0;
            this.dataGridPager1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridPager1.IsShowPage = true;
            this.dataGridPager1.Location = new System.Drawing.Point(3, 111);
            this.dataGridPager1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridPager1.Name = "dataGridPager1";
            this.dataGridPager1.NoShowFields = "";
            this.dataGridPager1.PageRowNum = 50;
            this.dataGridPager1.PrintDesc = "";
            this.dataGridPager1.PrintTitle = "";
            this.dataGridPager1.SelectColumn = false;
            this.dataGridPager1.Size = new System.Drawing.Size(906, 404);
            this.dataGridPager1.TabIndex = 46;
            // 
            // Form_Tcc_QuickAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(230)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(917, 561);
            this.Controls.Add(this.dataGridPager1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Tcc_QuickAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "白名单";
            this.Load += new System.EventHandler(this.Form_Tcc_QuickAdd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cbxMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Holds the designer-created components that need disposal, such as the context menu and
        /// the custom text boxes, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private Tcc_UserLibriary.DeptConmboBoxTree cbxDept;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label9;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpFxMaxDate;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpFxTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSearchCarnum;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ContextMenuStrip cbxMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmChkAll;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;
        private System.Windows.Forms.ToolStripMenuItem tsmUnChkAll;
        private Tcc_UserLibriary.DataGridPager dataGridPager1;

    }
}
