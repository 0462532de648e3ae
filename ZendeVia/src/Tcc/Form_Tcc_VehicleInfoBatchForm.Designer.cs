namespace ZendeVia.Tcc
{
    partial class Form_Tcc_VehicleInfoBatchForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_VehicleInfoBatchForm));
            this.gbxSearchArea = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnIpm = new System.Windows.Forms.Button();
            this.btnUserImport = new System.Windows.Forms.Button();
            this.btnWhite = new System.Windows.Forms.Button();
            this.btnExportVehicle = new System.Windows.Forms.Button();
            this.btnExportUserInfo = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpBegDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CbCarStatus = new System.Windows.Forms.ComboBox();
            this.cbxUserType = new System.Windows.Forms.ComboBox();
            this.cbxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnCheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvChannel = new System.Windows.Forms.ListView();
            this.ChannelName = new System.Windows.Forms.ColumnHeader();
            this.cbxLv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_checkAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_UnCheckAllChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_FxChannel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnBatchAllVehicle = new System.Windows.Forms.Button();
            this.chkDj = new System.Windows.Forms.CheckBox();
            this.btnAuth = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridPager1 = new Tcc_UserLibriary.DataGridPager();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.gbxSearchArea.SuspendLayout();
            this.panel2.SuspendLayout();
            this.cbxMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cbxLv.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxSearchArea
            // 
            this.gbxSearchArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.gbxSearchArea.Controls.Add(this.panel2);
            this.gbxSearchArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxSearchArea.Location = new System.Drawing.Point(169, 0);
            this.gbxSearchArea.Name = "gbxSearchArea";
            this.gbxSearchArea.Size = new System.Drawing.Size(966, 110);
            this.gbxSearchArea.TabIndex = 0;
            this.gbxSearchArea.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.panel2.Controls.Add(this.btnIpm);
            this.panel2.Controls.Add(this.btnUserImport);
            this.panel2.Controls.Add(this.btnWhite);
            this.panel2.Controls.Add(this.btnExportVehicle);
            this.panel2.Controls.Add(this.btnExportUserInfo);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnImport);
            this.panel2.Controls.Add(this.dtpEndDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.dtpBegDate);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.txtCarnum);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.CbCarStatus);
            this.panel2.Controls.Add(this.cbxUserType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(960, 83);
            this.panel2.TabIndex = 23;
            // 
            // btnIpm
            // 
            this.btnIpm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIpm.BackgroundImage")));
            this.btnIpm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIpm.FlatAppearance.BorderSize = 0;
            this.btnIpm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIpm.Location = new System.Drawing.Point(726, 27);
            this.btnIpm.Name = "btnIpm";
            this.btnIpm.Size = new System.Drawing.Size(75, 30);
            this.btnIpm.TabIndex = 33;
            this.btnIpm.Text = "批量导入";
            this.btnIpm.UseVisualStyleBackColor = true;
            this.btnIpm.Click += new System.EventHandler(this.btnIpm_Click);
            // 
            // btnUserImport
            // 
            this.btnUserImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUserImport.BackgroundImage")));
            this.btnUserImport.Location = new System.Drawing.Point(204, 90);
            this.btnUserImport.Name = "btnUserImport";
            this.btnUserImport.Size = new System.Drawing.Size(87, 30);
            this.btnUserImport.TabIndex = 32;
            this.btnUserImport.Text = "人事信息导入";
            this.btnUserImport.UseVisualStyleBackColor = true;
            this.btnUserImport.Visible = false;
            this.btnUserImport.Click += new System.EventHandler(this.btnUserImport_Click);
            // 
            // btnWhite
            // 
            this.btnWhite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnWhite.BackgroundImage")));
            this.btnWhite.Location = new System.Drawing.Point(390, 90);
            this.btnWhite.Name = "btnWhite";
            this.btnWhite.Size = new System.Drawing.Size(142, 30);
            this.btnWhite.TabIndex = 31;
            this.btnWhite.Text = "U盘导入器白名单导出";
            this.btnWhite.UseVisualStyleBackColor = true;
            this.btnWhite.Visible = false;
            this.btnWhite.Click += new System.EventHandler(this.btnWhite_Click);
            // 
            // btnExportVehicle
            // 
            this.btnExportVehicle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportVehicle.BackgroundImage")));
            this.btnExportVehicle.Location = new System.Drawing.Point(110, 90);
            this.btnExportVehicle.Name = "btnExportVehicle";
            this.btnExportVehicle.Size = new System.Drawing.Size(88, 30);
            this.btnExportVehicle.TabIndex = 30;
            this.btnExportVehicle.Text = "车辆信息导出";
            this.btnExportVehicle.UseVisualStyleBackColor = true;
            this.btnExportVehicle.Visible = false;
            this.btnExportVehicle.Click += new System.EventHandler(this.btnExportVehicle_Click);
            // 
            // btnExportUserInfo
            // 
            this.btnExportUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExportUserInfo.BackgroundImage")));
            this.btnExportUserInfo.Location = new System.Drawing.Point(16, 90);
            this.btnExportUserInfo.Name = "btnExportUserInfo";
            this.btnExportUserInfo.Size = new System.Drawing.Size(88, 30);
            this.btnExportUserInfo.TabIndex = 29;
            this.btnExportUserInfo.Text = "人事信息导出";
            this.btnExportUserInfo.UseVisualStyleBackColor = true;
            this.btnExportUserInfo.Visible = false;
            this.btnExportUserInfo.Click += new System.EventHandler(this.btnExportUserInfo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(845, 27);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImport.BackgroundImage")));
            this.btnImport.Location = new System.Drawing.Point(297, 90);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(87, 30);
            this.btnImport.TabIndex = 27;
            this.btnImport.Text = "车辆批量导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Visible = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Checked = false;
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(322, 12);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new System.Drawing.Size(177, 23);
            this.dtpEndDate.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(280, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 25;
            this.label4.Text = "至";
            // 
            // dtpBegDate
            // 
            this.dtpBegDate.Checked = false;
            this.dtpBegDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegDate.Location = new System.Drawing.Point(70, 12);
            this.dtpBegDate.Name = "dtpBegDate";
            this.dtpBegDate.ShowCheckBox = true;
            this.dtpBegDate.Size = new System.Drawing.Size(177, 23);
            this.dtpBegDate.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "发行时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 18;
            this.label2.Text = "车牌号码";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(605, 27);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Text = "查询名单";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(70, 46);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(91, 23);
            this.txtCarnum.TabIndex = 19;
            this.txtCarnum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarnum_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(346, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 20;
            this.label5.Text = "车牌状态";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(174, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 20;
            this.label3.Text = "用户车类";
            // 
            // CbCarStatus
            // 
            this.CbCarStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbCarStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbCarStatus.FormattingEnabled = true;
            this.CbCarStatus.Items.AddRange(new object[] {
            "正常使用",
            "未授权",
            "全部"});
            this.CbCarStatus.Location = new System.Drawing.Point(408, 46);
            this.CbCarStatus.Name = "CbCarStatus";
            this.CbCarStatus.Size = new System.Drawing.Size(91, 25);
            this.CbCarStatus.TabIndex = 21;
            // 
            // cbxUserType
            // 
            this.cbxUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxUserType.FormattingEnabled = true;
            this.cbxUserType.Location = new System.Drawing.Point(236, 46);
            this.cbxUserType.Name = "cbxUserType";
            this.cbxUserType.Size = new System.Drawing.Size(91, 25);
            this.cbxUserType.TabIndex = 21;
            // 
            // cbxMenu
            // 
            this.cbxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCheckAll,
            this.tsmUnCheckAll,
            this.tsmFx});
            this.cbxMenu.Name = "contextMenuStrip1";
            this.cbxMenu.Size = new System.Drawing.Size(113, 70);
            this.cbxMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsCheck_ItemClicked);
            // 
            // tsmCheckAll
            // 
            this.tsmCheckAll.Name = "tsmCheckAll";
            this.tsmCheckAll.Size = new System.Drawing.Size(112, 22);
            this.tsmCheckAll.Text = "全选";
            // 
            // tsmUnCheckAll
            // 
            this.tsmUnCheckAll.Name = "tsmUnCheckAll";
            this.tsmUnCheckAll.Size = new System.Drawing.Size(112, 22);
            this.tsmUnCheckAll.Text = "全不选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.panel1.Controls.Add(this.lvChannel);
            this.panel1.Controls.Add(this.btnBatchAllVehicle);
            this.panel1.Controls.Add(this.chkDj);
            this.panel1.Controls.Add(this.btnAuth);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(169, 611);
            this.panel1.TabIndex = 0;
            // 
            // lvChannel
            // 
            this.lvChannel.BackColor = System.Drawing.Color.White;
            this.lvChannel.CheckBoxes = true;
            this.lvChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChannelName});
            this.lvChannel.ContextMenuStrip = this.cbxLv;
            this.lvChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvChannel.FullRowSelect = true;
            this.lvChannel.GridLines = true;
            this.lvChannel.Location = new System.Drawing.Point(0, 0);
            this.lvChannel.Name = "lvChannel";
            this.lvChannel.Size = new System.Drawing.Size(169, 481);
            this.lvChannel.TabIndex = 1;
            this.lvChannel.UseCompatibleStateImageBehavior = false;
            this.lvChannel.View = System.Windows.Forms.View.Details;
            // 
            // ChannelName
            // 
            this.ChannelName.Text = "车道名称";
            this.ChannelName.Width = 175;
            // 
            // cbxLv
            // 
            this.cbxLv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_checkAllChannel,
            this.tsm_UnCheckAllChannel,
            this.tsm_FxChannel});
            this.cbxLv.Name = "cbxLv";
            this.cbxLv.Size = new System.Drawing.Size(113, 70);
            this.cbxLv.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cbxLv_ItemClicked);
            // 
            // tsm_checkAllChannel
            // 
            this.tsm_checkAllChannel.Name = "tsm_checkAllChannel";
            this.tsm_checkAllChannel.Size = new System.Drawing.Size(112, 22);
            this.tsm_checkAllChannel.Text = "全选";
            // 
            // tsm_UnCheckAllChannel
            // 
            this.tsm_UnCheckAllChannel.Name = "tsm_UnCheckAllChannel";
            this.tsm_UnCheckAllChannel.Size = new System.Drawing.Size(112, 22);
            this.tsm_UnCheckAllChannel.Text = "全不选";
            // 
            // tsm_FxChannel
            // 
            this.tsm_FxChannel.Name = "tsm_FxChannel";
            this.tsm_FxChannel.Size = new System.Drawing.Size(112, 22);
            this.tsm_FxChannel.Text = "反选";
            // 
            // btnBatchAllVehicle
            // 
            this.btnBatchAllVehicle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBatchAllVehicle.BackgroundImage")));
            this.btnBatchAllVehicle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBatchAllVehicle.FlatAppearance.BorderSize = 0;
            this.btnBatchAllVehicle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatchAllVehicle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBatchAllVehicle.Location = new System.Drawing.Point(33, 555);
            this.btnBatchAllVehicle.Name = "btnBatchAllVehicle";
            this.btnBatchAllVehicle.Size = new System.Drawing.Size(91, 30);
            this.btnBatchAllVehicle.TabIndex = 4;
            this.btnBatchAllVehicle.Text = "授权所有车辆";
            this.btnBatchAllVehicle.UseVisualStyleBackColor = true;
            this.btnBatchAllVehicle.Click += new System.EventHandler(this.btnBatchAllVehicle_Click);
            // 
            // chkDj
            // 
            this.chkDj.AutoSize = true;
            this.chkDj.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkDj.Location = new System.Drawing.Point(36, 493);
            this.chkDj.Name = "chkDj";
            this.chkDj.Size = new System.Drawing.Size(75, 21);
            this.chkDj.TabIndex = 3;
            this.chkDj.Text = "叠加授权";
            this.chkDj.UseVisualStyleBackColor = true;
            // 
            // btnAuth
            // 
            this.btnAuth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAuth.BackgroundImage")));
            this.btnAuth.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAuth.FlatAppearance.BorderSize = 0;
            this.btnAuth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAuth.Location = new System.Drawing.Point(33, 517);
            this.btnAuth.Name = "btnAuth";
            this.btnAuth.Size = new System.Drawing.Size(91, 30);
            this.btnAuth.TabIndex = 2;
            this.btnAuth.Text = "授权选中车辆";
            this.btnAuth.UseVisualStyleBackColor = true;
            this.btnAuth.Click += new System.EventHandler(this.btnAuth_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridPager1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(169, 110);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(966, 501);
            this.panel3.TabIndex = 2;
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.dataGridPager1.ContextMenuStrip = this.cbxMenu;
            this.dataGridPager1.CurPageCount = 0;
            this.dataGridPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPager1.IsShowPage = true;
            this.dataGridPager1.Location = new System.Drawing.Point(0, 0);
            this.dataGridPager1.MinimumSize = new System.Drawing.Size(865, 445);
            this.dataGridPager1.Name = "dataGridPager1";
            this.dataGridPager1.NoShowFields = "";
            this.dataGridPager1.PageRowNum = 50;
            this.dataGridPager1.PrintDesc = "";
            this.dataGridPager1.PrintTitle = "";
            this.dataGridPager1.SelectColumn = false;
            this.dataGridPager1.Size = new System.Drawing.Size(966, 501);
            this.dataGridPager1.TabIndex = 24;
            // 
            // Form_Tcc_VehicleInfoBatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(1135, 611);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.gbxSearchArea);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1066, 649);
            this.Name = "Form_Tcc_VehicleInfoBatchForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "车道授权";
            this.Load += new System.EventHandler(this.Form_Tcc_VehicleInfoBatchForm_Load);
            this.Shown += new System.EventHandler(this.Form_Tcc_VehicleInfoBatchForm_Shown);
            this.gbxSearchArea.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.cbxMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cbxLv.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbxSearchArea;
        private System.Windows.Forms.ListView lvChannel;
        private System.Windows.Forms.ColumnHeader ChannelName;
        private System.Windows.Forms.Button btnAuth;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxUserType;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpBegDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.CheckBox chkDj;
        private System.Windows.Forms.ContextMenuStrip cbxMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnCheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnBatchAllVehicle;
        private Tcc_UserLibriary.DataGridPager dataGridPager1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ContextMenuStrip cbxLv;
        private System.Windows.Forms.ToolStripMenuItem tsm_checkAllChannel;
        private System.Windows.Forms.ToolStripMenuItem tsm_UnCheckAllChannel;
        private System.Windows.Forms.ToolStripMenuItem tsm_FxChannel;
        private System.Windows.Forms.Button btnExportUserInfo;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnExportVehicle;
        private System.Windows.Forms.Button btnWhite;
        private System.Windows.Forms.Button btnUserImport;
        private System.Windows.Forms.Button btnIpm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CbCarStatus;
    }
}
