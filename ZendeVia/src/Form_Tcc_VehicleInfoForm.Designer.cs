using System;
using System.Windows.Forms;
namespace ZendeVia
{
    partial class Form_Tcc_VehicleInfoForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lvChannel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbxVehicleModel;
        private System.Windows.Forms.Button btPhoto;
        private System.Windows.Forms.Button btnSelectPic;
        private System.Windows.Forms.PictureBox pbxPhotos;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtRemark;
        private System.Windows.Forms.Label label14;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtAccountMoney;
        private System.Windows.Forms.Label label11;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtForegifts;
        private System.Windows.Forms.Label label12;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtStationNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTelephone;
        private System.Windows.Forms.Label label2;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.DeptUserTreeView deptUserTreeView1;
        private System.Windows.Forms.ComboBox cbxUseState;
        private System.Windows.Forms.ComboBox cbxCardTypeCode;
        private System.Windows.Forms.ColumnHeader ChannelName;
        private System.Windows.Forms.ColumnHeader InOutSign;
        private System.Windows.Forms.ColumnHeader DeviceMain;
        private System.Windows.Forms.ColumnHeader AreaName;
        private System.Windows.Forms.ColumnHeader WorkStationID;
        private System.Windows.Forms.ContextMenuStrip cmsSelectMenu;
        private ToolStripMenuItem tsptSelectAll;
        private ToolStripMenuItem tsptUnSelectAll;
        private ToolStripMenuItem tsptFxSelectAll;
        private Label label16;
        private Button btnAdd;
        private Tcc_UserLibriary.DeptConmboBoxTree cbxDept;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox cbxSearchUserName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox cbxSearchUserNo;
        private Label label18;
        private Label label17;
        private GroupBox gbxTop;
        private Button btnSearch;
        private ComboBox txtVehicleNo;
        private Panel panel1;
        private Label label19;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;
        private Label label20;
        private Button btnEsc;
        private Button btnCancel;
        private Button btnSave;
        private Button btnAddRow;
        private ComboBox cbxOtherVehicle;
        private Label label21;
        private Label lblStatus;
        private Label label22;
        private ComboBox cbxHasVehicle;
        private Label label24;
        private Button btnAddOtherCarNum;
        private Button btnDelete;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtPlateNo;
        private Label label9;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_VehicleInfoForm));
            this.lvChannel = new System.Windows.Forms.ListView();
            this.ChannelName = new System.Windows.Forms.ColumnHeader();
            this.InOutSign = new System.Windows.Forms.ColumnHeader();
            this.DeviceMain = new System.Windows.Forms.ColumnHeader();
            this.AreaName = new System.Windows.Forms.ColumnHeader();
            this.WorkStationID = new System.Windows.Forms.ColumnHeader();
            this.cmsSelectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsptSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsptUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsptFxSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbxVehicleModel = new System.Windows.Forms.ComboBox();
            this.btPhoto = new System.Windows.Forms.Button();
            this.btnSelectPic = new System.Windows.Forms.Button();
            this.txtRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.txtAccountMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.txtForegifts = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnAddOtherCarNum = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cbxHasVehicle = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbxOtherVehicle = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtVehicleNo = new System.Windows.Forms.ComboBox();
            this.cbxCardTypeCode = new System.Windows.Forms.ComboBox();
            this.cbxUseState = new System.Windows.Forms.ComboBox();
            this.pbxPhotos = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtStationNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.cbxDept = new Tcc_UserLibriary.DeptConmboBoxTree();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtTelephone = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.deptUserTreeView1 = new Tcc_UserLibriary.DeptUserTreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbxSearchUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxSearchUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.gbxTop = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.TxtPlateNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelTree1.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.cmsSelectMenu.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhotos)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbxTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1015, 613);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1015, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(813, 574);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.btnEsc);
            this.groupBoxEdit.Controls.Add(this.btnCancel);
            this.groupBoxEdit.Controls.Add(this.btnSave);
            this.groupBoxEdit.Controls.Add(this.btnAddRow);
            this.groupBoxEdit.Controls.Add(this.groupBox3);
            this.groupBoxEdit.Controls.Add(this.groupBox2);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Size = new System.Drawing.Size(813, 443);
            // 
            // splitter1
            // 
            this.splitter1.Size = new System.Drawing.Size(2, 574);
            // 
            // panelTree1
            // 
            this.panelTree1.Controls.Add(this.panel1);
            this.panelTree1.Controls.Add(this.gbxTop);
            this.panelTree1.Controls.Add(this.deptUserTreeView1);
            this.panelTree1.Size = new System.Drawing.Size(200, 574);
            this.panelTree1.Visible = true;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 443);
            this.panelDataGrid.Size = new System.Drawing.Size(813, 131);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(813, 131);
            // 
            // lvChannel
            // 
            this.lvChannel.BackColor = System.Drawing.Color.White;
            this.lvChannel.CheckBoxes = true;
            this.lvChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChannelName,
            this.InOutSign,
            this.DeviceMain,
            this.AreaName,
            this.WorkStationID});
            this.lvChannel.ContextMenuStrip = this.cmsSelectMenu;
            this.lvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvChannel.GridLines = true;
            this.lvChannel.Location = new System.Drawing.Point(3, 17);
            this.lvChannel.Name = "lvChannel";
            this.lvChannel.Size = new System.Drawing.Size(787, 122);
            this.lvChannel.TabIndex = 0;
            this.lvChannel.UseCompatibleStateImageBehavior = false;
            this.lvChannel.View = System.Windows.Forms.View.Details;
            // 
            // ChannelName
            // 
            this.ChannelName.Text = "车道名称";
            this.ChannelName.Width = 150;
            // 
            // InOutSign
            // 
            this.InOutSign.Text = "出入标识";
            this.InOutSign.Width = 100;
            // 
            // DeviceMain
            // 
            this.DeviceMain.Text = "主控设备";
            this.DeviceMain.Width = 120;
            // 
            // AreaName
            // 
            this.AreaName.Text = "所属区域";
            this.AreaName.Width = 120;
            // 
            // WorkStationID
            // 
            this.WorkStationID.Text = "所属工作站";
            this.WorkStationID.Width = 270;
            // 
            // cmsSelectMenu
            // 
            this.cmsSelectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsptSelectAll,
            this.tsptUnSelectAll,
            this.tsptFxSelectAll});
            this.cmsSelectMenu.Name = "cmsSelectMenu";
            this.cmsSelectMenu.Size = new System.Drawing.Size(113, 70);
            this.cmsSelectMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsSelectMenu_ItemClicked);
            // 
            // tsptSelectAll
            // 
            this.tsptSelectAll.Name = "tsptSelectAll";
            this.tsptSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsptSelectAll.Text = "全选";
            // 
            // tsptUnSelectAll
            // 
            this.tsptUnSelectAll.Name = "tsptUnSelectAll";
            this.tsptUnSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsptUnSelectAll.Text = "全不选";
            // 
            // tsptFxSelectAll
            // 
            this.tsptFxSelectAll.Name = "tsptFxSelectAll";
            this.tsptFxSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsptFxSelectAll.Text = "反选";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvChannel);
            this.groupBox3.Location = new System.Drawing.Point(8, 295);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(793, 142);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "车道授权";
            // 
            // cbxVehicleModel
            // 
            this.cbxVehicleModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVehicleModel.FormattingEnabled = true;
            this.cbxVehicleModel.Location = new System.Drawing.Point(98, 96);
            this.cbxVehicleModel.Name = "cbxVehicleModel";
            this.cbxVehicleModel.Size = new System.Drawing.Size(140, 20);
            this.cbxVehicleModel.TabIndex = 33;
            // 
            // btPhoto
            // 
            this.btPhoto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btPhoto.BackgroundImage")));
            this.btPhoto.Location = new System.Drawing.Point(670, 169);
            this.btPhoto.Name = "btPhoto";
            this.btPhoto.Size = new System.Drawing.Size(115, 30);
            this.btPhoto.TabIndex = 30;
            this.btPhoto.Text = "拍照";
            this.btPhoto.UseVisualStyleBackColor = true;
            this.btPhoto.Visible = false;
            // 
            // btnSelectPic
            // 
            this.btnSelectPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectPic.BackgroundImage")));
            this.btnSelectPic.Location = new System.Drawing.Point(564, 169);
            this.btnSelectPic.Name = "btnSelectPic";
            this.btnSelectPic.Size = new System.Drawing.Size(122, 30);
            this.btnSelectPic.TabIndex = 29;
            this.btnSelectPic.Text = "选择车辆图片";
            this.btnSelectPic.UseVisualStyleBackColor = true;
            this.btnSelectPic.Click += new System.EventHandler(this.btnSelectPic_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.EmptyMessage = null;
            this.txtRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtRemark.ErrorIcon")));
            this.txtRemark.ErrorMessage = null;
            this.txtRemark.Location = new System.Drawing.Point(98, 173);
            this.txtRemark.MaxLength = 64;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.RegexExpression = null;
            this.txtRemark.Size = new System.Drawing.Size(140, 21);
            this.txtRemark.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(36, 178);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "备    注";
            // 
            // txtAccountMoney
            // 
            this.txtAccountMoney.EmptyMessage = null;
            this.txtAccountMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtAccountMoney.ErrorIcon")));
            this.txtAccountMoney.ErrorMessage = null;
            this.txtAccountMoney.Location = new System.Drawing.Point(324, 112);
            this.txtAccountMoney.MaxLength = 4;
            this.txtAccountMoney.Name = "txtAccountMoney";
            this.txtAccountMoney.RegexExpression = null;
            this.txtAccountMoney.Size = new System.Drawing.Size(141, 21);
            this.txtAccountMoney.TabIndex = 25;
            this.txtAccountMoney.Text = "0";
            this.txtAccountMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(262, 116);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 24;
            this.label11.Text = "储值余额";
            // 
            // txtForegifts
            // 
            this.txtForegifts.EmptyMessage = null;
            this.txtForegifts.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtForegifts.ErrorIcon")));
            this.txtForegifts.ErrorMessage = null;
            this.txtForegifts.Location = new System.Drawing.Point(98, 134);
            this.txtForegifts.MaxLength = 4;
            this.txtForegifts.Name = "txtForegifts";
            this.txtForegifts.RegexExpression = null;
            this.txtForegifts.Size = new System.Drawing.Size(140, 21);
            this.txtForegifts.TabIndex = 23;
            this.txtForegifts.Text = "0";
            this.txtForegifts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnAddOtherCarNum);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.cbxHasVehicle);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.cbxOtherVehicle);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.txtVehicleNo);
            this.groupBox2.Controls.Add(this.cbxCardTypeCode);
            this.groupBox2.Controls.Add(this.cbxUseState);
            this.groupBox2.Controls.Add(this.cbxVehicleModel);
            this.groupBox2.Controls.Add(this.btPhoto);
            this.groupBox2.Controls.Add(this.btnSelectPic);
            this.groupBox2.Controls.Add(this.pbxPhotos);
            this.groupBox2.Controls.Add(this.txtRemark);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtAccountMoney);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtForegifts);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtStationNo);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.dtpEndDate);
            this.groupBox2.Controls.Add(this.dtpBeginDate);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(6, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(795, 212);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "车辆信息";
            // 
            // btnAddOtherCarNum
            // 
            this.btnAddOtherCarNum.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddOtherCarNum.BackgroundImage")));
            this.btnAddOtherCarNum.Location = new System.Drawing.Point(420, 172);
            this.btnAddOtherCarNum.Name = "btnAddOtherCarNum";
            this.btnAddOtherCarNum.Size = new System.Drawing.Size(45, 25);
            this.btnAddOtherCarNum.TabIndex = 44;
            this.btnAddOtherCarNum.Text = "添加";
            this.btnAddOtherCarNum.UseVisualStyleBackColor = true;
            this.btnAddOtherCarNum.Click += new System.EventHandler(this.btnAddOtherCarNum_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.Location = new System.Drawing.Point(420, 141);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(45, 25);
            this.btnDelete.TabIndex = 43;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbxHasVehicle
            // 
            this.cbxHasVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHasVehicle.FormattingEnabled = true;
            this.cbxHasVehicle.Location = new System.Drawing.Point(324, 143);
            this.cbxHasVehicle.MaxLength = 8;
            this.cbxHasVehicle.Name = "cbxHasVehicle";
            this.cbxHasVehicle.Size = new System.Drawing.Size(90, 20);
            this.cbxHasVehicle.TabIndex = 42;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(262, 147);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 41;
            this.label24.Text = "拥有车牌";
            // 
            // cbxOtherVehicle
            // 
            this.cbxOtherVehicle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbxOtherVehicle.FormattingEnabled = true;
            this.cbxOtherVehicle.Location = new System.Drawing.Point(324, 173);
            this.cbxOtherVehicle.MaxLength = 8;
            this.cbxOtherVehicle.Name = "cbxOtherVehicle";
            this.cbxOtherVehicle.Size = new System.Drawing.Size(90, 20);
            this.cbxOtherVehicle.TabIndex = 40;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(262, 178);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 39;
            this.label21.Text = "一位多车";
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtVehicleNo.FormattingEnabled = true;
            this.txtVehicleNo.Location = new System.Drawing.Point(98, 19);
            this.txtVehicleNo.MaxLength = 8;
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Size = new System.Drawing.Size(140, 20);
            this.txtVehicleNo.TabIndex = 38;
            this.txtVehicleNo.Click += new System.EventHandler(this.txtVehicleNo_Click);
            this.txtVehicleNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVehicleNo_KeyPress);
            // 
            // cbxCardTypeCode
            // 
            this.cbxCardTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardTypeCode.FormattingEnabled = true;
            this.cbxCardTypeCode.Location = new System.Drawing.Point(324, 19);
            this.cbxCardTypeCode.Name = "cbxCardTypeCode";
            this.cbxCardTypeCode.Size = new System.Drawing.Size(140, 20);
            this.cbxCardTypeCode.TabIndex = 35;
            this.cbxCardTypeCode.SelectedIndexChanged += new System.EventHandler(this.cbxCardTypeCode_SelectedIndexChanged);
            // 
            // cbxUseState
            // 
            this.cbxUseState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUseState.FormattingEnabled = true;
            this.cbxUseState.Location = new System.Drawing.Point(324, 19);
            this.cbxUseState.Name = "cbxUseState";
            this.cbxUseState.Size = new System.Drawing.Size(140, 20);
            this.cbxUseState.TabIndex = 34;
            this.cbxUseState.Visible = false;
            // 
            // pbxPhotos
            // 
            this.pbxPhotos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxPhotos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxPhotos.Location = new System.Drawing.Point(501, 21);
            this.pbxPhotos.Name = "pbxPhotos";
            this.pbxPhotos.Size = new System.Drawing.Size(243, 129);
            this.pbxPhotos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxPhotos.TabIndex = 28;
            this.pbxPhotos.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(36, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "交纳金额";
            // 
            // txtStationNo
            // 
            this.txtStationNo.EmptyMessage = null;
            this.txtStationNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtStationNo.ErrorIcon")));
            this.txtStationNo.ErrorMessage = null;
            this.txtStationNo.Location = new System.Drawing.Point(324, 81);
            this.txtStationNo.MaxLength = 16;
            this.txtStationNo.Name = "txtStationNo";
            this.txtStationNo.RegexExpression = null;
            this.txtStationNo.Size = new System.Drawing.Size(141, 21);
            this.txtStationNo.TabIndex = 21;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(262, 85);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "车位编号";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(324, 50);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(141, 21);
            this.dtpEndDate.TabIndex = 17;
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.CustomFormat = "yyyy-MM-dd";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginDate.Location = new System.Drawing.Point(98, 57);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(140, 21);
            this.dtpBeginDate.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(262, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "有效止日";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(36, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "有效起日";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "车辆型号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(262, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "用户车类";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(262, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "发行状态";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "车牌号码";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.txtUserNo);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.cbxDept);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.txtTelephone);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(793, 67);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车主信息";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(664, 26);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(69, 20);
            this.lblStatus.TabIndex = 46;
            this.lblStatus.Text = "未使用";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(602, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(69, 20);
            this.label22.TabIndex = 45;
            this.label22.Text = "状态：";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(96, 15);
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(140, 21);
            this.txtUserNo.TabIndex = 44;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(34, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 43;
            this.label20.Text = "人员编号";
            // 
            // cbxDept
            // 
            this.cbxDept.AbsoluteChildrenSelectableOnly = false;
            this.cbxDept.Imagelist = null;
            this.cbxDept.Location = new System.Drawing.Point(322, 42);
            this.cbxDept.Name = "cbxDept";
            this.cbxDept.SelectedNode = null;
            this.cbxDept.Size = new System.Drawing.Size(140, 21);
            this.cbxDept.TabIndex = 41;
            this.cbxDept.TreeNodeChangeDel = null;
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.Location = new System.Drawing.Point(499, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(84, 30);
            this.btnAdd.TabIndex = 40;
            this.btnAdd.Text = "添加人员";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtTelephone
            // 
            this.txtTelephone.EmptyMessage = null;
            this.txtTelephone.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTelephone.ErrorIcon")));
            this.txtTelephone.ErrorMessage = null;
            this.txtTelephone.Location = new System.Drawing.Point(96, 42);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.RegexExpression = null;
            this.txtTelephone.Size = new System.Drawing.Size(140, 21);
            this.txtTelephone.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "手机号码";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(260, 46);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 38;
            this.label16.Text = "所属部门";
            // 
            // txtUserName
            // 
            this.txtUserName.AllowEmpty = false;
            this.txtUserName.EmptyMessage = "车主姓名不能为空！";
            this.txtUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserName.ErrorIcon")));
            this.txtUserName.ErrorMessage = null;
            this.txtUserName.IsValidate = true;
            this.txtUserName.Location = new System.Drawing.Point(322, 13);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(140, 21);
            this.txtUserName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(260, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "人员姓名";
            // 
            // deptUserTreeView1
            // 
            this.deptUserTreeView1.IsEnabled = true;
            this.deptUserTreeView1.Location = new System.Drawing.Point(3, 108);
            this.deptUserTreeView1.Name = "deptUserTreeView1";
            this.deptUserTreeView1.Size = new System.Drawing.Size(197, 389);
            this.deptUserTreeView1.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "人员编号";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "人员姓名";
            // 
            // cbxSearchUserNo
            // 
            this.cbxSearchUserNo.EmptyMessage = null;
            this.cbxSearchUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxSearchUserNo.ErrorIcon")));
            this.cbxSearchUserNo.ErrorMessage = null;
            this.cbxSearchUserNo.Location = new System.Drawing.Point(69, 16);
            this.cbxSearchUserNo.Name = "cbxSearchUserNo";
            this.cbxSearchUserNo.RegexExpression = null;
            this.cbxSearchUserNo.Size = new System.Drawing.Size(82, 21);
            this.cbxSearchUserNo.TabIndex = 3;
            // 
            // cbxSearchUserName
            // 
            this.cbxSearchUserName.EmptyMessage = null;
            this.cbxSearchUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxSearchUserName.ErrorIcon")));
            this.cbxSearchUserName.ErrorMessage = null;
            this.cbxSearchUserName.Location = new System.Drawing.Point(68, 43);
            this.cbxSearchUserName.Name = "cbxSearchUserName";
            this.cbxSearchUserName.RegexExpression = null;
            this.cbxSearchUserName.Size = new System.Drawing.Size(83, 21);
            this.cbxSearchUserName.TabIndex = 4;
            // 
            // gbxTop
            // 
            this.gbxTop.Controls.Add(this.btnSearch);
            this.gbxTop.Controls.Add(this.label17);
            this.gbxTop.Controls.Add(this.TxtPlateNo);
            this.gbxTop.Controls.Add(this.cbxSearchUserName);
            this.gbxTop.Controls.Add(this.cbxSearchUserNo);
            this.gbxTop.Controls.Add(this.label9);
            this.gbxTop.Controls.Add(this.label18);
            this.gbxTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxTop.Location = new System.Drawing.Point(0, 0);
            this.gbxTop.Name = "gbxTop";
            this.gbxTop.Size = new System.Drawing.Size(200, 102);
            this.gbxTop.TabIndex = 6;
            this.gbxTop.TabStop = false;
            this.gbxTop.Text = "人员筛选";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Location = new System.Drawing.Point(154, 70);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.cbxSearchUserNo_TextChanged);
            // 
            // TxtPlateNo
            // 
            this.TxtPlateNo.EmptyMessage = null;
            this.TxtPlateNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtPlateNo.ErrorIcon")));
            this.TxtPlateNo.ErrorMessage = null;
            this.TxtPlateNo.Location = new System.Drawing.Point(68, 71);
            this.TxtPlateNo.Name = "TxtPlateNo";
            this.TxtPlateNo.RegexExpression = null;
            this.TxtPlateNo.Size = new System.Drawing.Size(83, 21);
            this.TxtPlateNo.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "车牌号码";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label19);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 506);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 68);
            this.panel1.TabIndex = 7;
            // 
            // label19
            // 
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(7, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(187, 48);
            this.label19.TabIndex = 0;
            this.label19.Text = "*注：系统默认加载100条人员信息,如需要查找的人员信息未在列表中,请使用搜索功能进行搜索.";
            // 
            // btnAddRow
            // 
            this.btnAddRow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddRow.BackgroundImage")));
            this.btnAddRow.Location = new System.Drawing.Point(44, 443);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(84, 23);
            this.btnAddRow.TabIndex = 45;
            this.btnAddRow.Text = "添加";
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(144, 443);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 23);
            this.btnSave.TabIndex = 46;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Location = new System.Drawing.Point(247, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 23);
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEsc
            // 
            this.btnEsc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEsc.BackgroundImage")));
            this.btnEsc.Location = new System.Drawing.Point(349, 443);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(84, 23);
            this.btnEsc.TabIndex = 48;
            this.btnEsc.Text = "退出";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            // 
            // Form_Tcc_VehicleInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1015, 613);
            this.Name = "Form_Tcc_VehicleInfoForm";
            this.Text = "添加/编辑车辆信息";
            this.Controls.SetChildIndex(this.panelDataMng, 0);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.panelTree1.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.cmsSelectMenu.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhotos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxTop.ResumeLayout(false);
            this.gbxTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
