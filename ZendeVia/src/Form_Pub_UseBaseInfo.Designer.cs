namespace ZendeVia
{
    partial class Form_Pub_UseBaseInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Pub_UseBaseInfo));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textDeptCode = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textTels = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.deptTreeView1 = new Tcc_UserLibriary.DeptTreeView();
            this.cbxSexs = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textID_Card = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.textAddres = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.textVehicleCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnSelectPic = new System.Windows.Forms.Button();
            this.pbxPhotos = new System.Windows.Forms.PictureBox();
            this.btSelect = new System.Windows.Forms.Button();
            this.btnDeny = new System.Windows.Forms.Button();
            this.btnRecharge = new System.Windows.Forms.Button();
            this.btnHanding = new System.Windows.Forms.Button();
            this.btnUnHanding = new System.Windows.Forms.Button();
            this.btnBackCard = new System.Windows.Forms.Button();
            this.gbxTop = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxSearchUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxSearchUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnFx = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtRemask = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelTree1.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhotos)).BeginInit();
            this.gbxTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1055, 597);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1055, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(853, 558);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.btnFx);
            this.groupBoxEdit.Controls.Add(this.btnDeleteAll);
            this.groupBoxEdit.Controls.Add(this.btnBackCard);
            this.groupBoxEdit.Controls.Add(this.btnUnHanding);
            this.groupBoxEdit.Controls.Add(this.btnHanding);
            this.groupBoxEdit.Controls.Add(this.btnRecharge);
            this.groupBoxEdit.Controls.Add(this.btnDeny);
            this.groupBoxEdit.Controls.Add(this.btSelect);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Controls.Add(this.label11);
            this.groupBoxEdit.Controls.Add(this.textVehicleCount);
            this.groupBoxEdit.Controls.Add(this.label8);
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.TxtRemask);
            this.groupBoxEdit.Controls.Add(this.textAddres);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.textID_Card);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.cbxSexs);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.textDeptCode);
            this.groupBoxEdit.Controls.Add(this.textTels);
            this.groupBoxEdit.Controls.Add(this.textUserName);
            this.groupBoxEdit.Controls.Add(this.textUserNo);
            this.groupBoxEdit.Size = new System.Drawing.Size(853, 282);
            // 
            // splitter1
            // 
            this.splitter1.Size = new System.Drawing.Size(2, 558);
            this.splitter1.Visible = true;
            // 
            // panelTree1
            // 
            this.panelTree1.Controls.Add(this.gbxTop);
            this.panelTree1.Controls.Add(this.deptTreeView1);
            this.panelTree1.Size = new System.Drawing.Size(200, 558);
            this.panelTree1.Visible = true;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 282);
            this.panelDataGrid.Size = new System.Drawing.Size(853, 276);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(853, 276);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(290, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 31;
            this.label3.Text = "部门名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(290, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 30;
            this.label4.Text = "人员姓名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 29;
            this.label2.Text = "电话号码";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "人员编号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textDeptCode
            // 
            this.textDeptCode.EmptyMessage = null;
            this.textDeptCode.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textDeptCode.ErrorIcon")));
            this.textDeptCode.ErrorMessage = null;
            this.textDeptCode.Location = new System.Drawing.Point(380, 67);
            this.textDeptCode.MaxLength = 40;
            this.textDeptCode.Name = "textDeptCode";
            this.textDeptCode.RegexExpression = null;
            this.textDeptCode.Size = new System.Drawing.Size(140, 21);
            this.textDeptCode.TabIndex = 27;
            this.textDeptCode.Tag = "InitEvent";
            // 
            // textTels
            // 
            this.textTels.EmptyMessage = null;
            this.textTels.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textTels.ErrorIcon")));
            this.textTels.ErrorMessage = null;
            this.textTels.Location = new System.Drawing.Point(100, 67);
            this.textTels.MaxLength = 20;
            this.textTels.Name = "textTels";
            this.textTels.RegexExpression = null;
            this.textTels.Size = new System.Drawing.Size(140, 21);
            this.textTels.TabIndex = 26;
            this.textTels.Tag = "InitEvent";
            // 
            // textUserName
            // 
            this.textUserName.AllowEmpty = false;
            this.textUserName.EmptyMessage = "人员姓名不能为空";
            this.textUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textUserName.ErrorIcon")));
            this.textUserName.ErrorMessage = null;
            this.textUserName.IsValidate = true;
            this.textUserName.Location = new System.Drawing.Point(380, 23);
            this.textUserName.MaxLength = 20;
            this.textUserName.Name = "textUserName";
            this.textUserName.RegexExpression = null;
            this.textUserName.RemoveSpace = true;
            this.textUserName.Size = new System.Drawing.Size(140, 21);
            this.textUserName.TabIndex = 25;
            this.textUserName.Tag = "InitEvent";
            // 
            // textUserNo
            // 
            this.textUserNo.AllowEmpty = false;
            this.textUserNo.EmptyMessage = "人员编号不能为空";
            this.textUserNo.Enabled = false;
            this.textUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textUserNo.ErrorIcon")));
            this.textUserNo.ErrorMessage = null;
            this.textUserNo.IsValidate = true;
            this.textUserNo.Location = new System.Drawing.Point(100, 23);
            this.textUserNo.MaxLength = 32;
            this.textUserNo.Name = "textUserNo";
            this.textUserNo.RegexExpression = null;
            this.textUserNo.Size = new System.Drawing.Size(140, 21);
            this.textUserNo.TabIndex = 24;
            this.textUserNo.Tag = "InitEvent";
            // 
            // deptTreeView1
            // 
            this.deptTreeView1.Location = new System.Drawing.Point(0, 94);
            this.deptTreeView1.Name = "deptTreeView1";
            this.deptTreeView1.Size = new System.Drawing.Size(200, 464);
            this.deptTreeView1.TabIndex = 0;
            // 
            // cbxSexs
            // 
            this.cbxSexs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSexs.FormattingEnabled = true;
            this.cbxSexs.Location = new System.Drawing.Point(380, 111);
            this.cbxSexs.Name = "cbxSexs";
            this.cbxSexs.Size = new System.Drawing.Size(140, 20);
            this.cbxSexs.TabIndex = 40;
            this.cbxSexs.Tag = "InitEvent";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(290, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 41;
            this.label5.Text = "性    别";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 43;
            this.label6.Text = "身份证号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textID_Card
            // 
            this.textID_Card.EmptyMessage = null;
            this.textID_Card.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textID_Card.ErrorIcon")));
            this.textID_Card.ErrorMessage = null;
            this.textID_Card.Location = new System.Drawing.Point(100, 111);
            this.textID_Card.MaxLength = 20;
            this.textID_Card.Name = "textID_Card";
            this.textID_Card.RegexExpression = null;
            this.textID_Card.Size = new System.Drawing.Size(140, 21);
            this.textID_Card.TabIndex = 42;
            this.textID_Card.Tag = "InitEvent";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 23);
            this.label7.TabIndex = 45;
            this.label7.Text = "地    址";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textAddres
            // 
            this.textAddres.EmptyMessage = null;
            this.textAddres.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textAddres.ErrorIcon")));
            this.textAddres.ErrorMessage = null;
            this.textAddres.Location = new System.Drawing.Point(100, 155);
            this.textAddres.MaxLength = 64;
            this.textAddres.Name = "textAddres";
            this.textAddres.RegexExpression = null;
            this.textAddres.Size = new System.Drawing.Size(140, 21);
            this.textAddres.TabIndex = 44;
            this.textAddres.Tag = "InitEvent";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(290, 154);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 23);
            this.label11.TabIndex = 53;
            this.label11.Text = "车位数量";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textVehicleCount
            // 
            this.textVehicleCount.EmptyMessage = null;
            this.textVehicleCount.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textVehicleCount.ErrorIcon")));
            this.textVehicleCount.ErrorMessage = null;
            this.textVehicleCount.Location = new System.Drawing.Point(380, 155);
            this.textVehicleCount.MaxLength = 3;
            this.textVehicleCount.Name = "textVehicleCount";
            this.textVehicleCount.RegexExpression = null;
            this.textVehicleCount.Size = new System.Drawing.Size(140, 21);
            this.textVehicleCount.TabIndex = 52;
            this.textVehicleCount.Tag = "InitEvent";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.btnSelectPic);
            this.groupBox1.Controls.Add(this.pbxPhotos);
            this.groupBox1.Location = new System.Drawing.Point(604, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 218);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人员照片";
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.Location = new System.Drawing.Point(121, 182);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 30);
            this.button2.TabIndex = 60;
            this.button2.Text = "抓拍";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // btnSelectPic
            // 
            this.btnSelectPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectPic.BackgroundImage")));
            this.btnSelectPic.Location = new System.Drawing.Point(46, 182);
            this.btnSelectPic.Name = "btnSelectPic";
            this.btnSelectPic.Size = new System.Drawing.Size(117, 30);
            this.btnSelectPic.TabIndex = 59;
            this.btnSelectPic.Text = "选择照片";
            this.btnSelectPic.UseVisualStyleBackColor = true;
            this.btnSelectPic.Click += new System.EventHandler(this.btnSelectPic_Click);
            // 
            // pbxPhotos
            // 
            this.pbxPhotos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxPhotos.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbxPhotos.Location = new System.Drawing.Point(3, 17);
            this.pbxPhotos.Name = "pbxPhotos";
            this.pbxPhotos.Size = new System.Drawing.Size(211, 161);
            this.pbxPhotos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxPhotos.TabIndex = 57;
            this.pbxPhotos.TabStop = false;
            // 
            // btSelect
            // 
            this.btSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelect.Location = new System.Drawing.Point(521, 67);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(40, 21);
            this.btSelect.TabIndex = 60;
            this.btSelect.Text = "选择";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // btnDeny
            // 
            this.btnDeny.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeny.BackgroundImage")));
            this.btnDeny.Location = new System.Drawing.Point(104, 242);
            this.btnDeny.Name = "btnDeny";
            this.btnDeny.Size = new System.Drawing.Size(75, 30);
            this.btnDeny.TabIndex = 61;
            this.btnDeny.Text = "延期";
            this.btnDeny.UseVisualStyleBackColor = true;
            this.btnDeny.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // btnRecharge
            // 
            this.btnRecharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRecharge.BackgroundImage")));
            this.btnRecharge.Location = new System.Drawing.Point(197, 242);
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.Size = new System.Drawing.Size(75, 30);
            this.btnRecharge.TabIndex = 62;
            this.btnRecharge.Text = "充值";
            this.btnRecharge.UseVisualStyleBackColor = true;
            this.btnRecharge.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // btnHanding
            // 
            this.btnHanding.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHanding.BackgroundImage")));
            this.btnHanding.Location = new System.Drawing.Point(289, 242);
            this.btnHanding.Name = "btnHanding";
            this.btnHanding.Size = new System.Drawing.Size(75, 30);
            this.btnHanding.TabIndex = 63;
            this.btnHanding.Text = "报停";
            this.btnHanding.UseVisualStyleBackColor = true;
            this.btnHanding.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // btnUnHanding
            // 
            this.btnUnHanding.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUnHanding.BackgroundImage")));
            this.btnUnHanding.Location = new System.Drawing.Point(380, 242);
            this.btnUnHanding.Name = "btnUnHanding";
            this.btnUnHanding.Size = new System.Drawing.Size(75, 30);
            this.btnUnHanding.TabIndex = 64;
            this.btnUnHanding.Text = "恢复";
            this.btnUnHanding.UseVisualStyleBackColor = true;
            this.btnUnHanding.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // btnBackCard
            // 
            this.btnBackCard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackCard.BackgroundImage")));
            this.btnBackCard.Location = new System.Drawing.Point(473, 242);
            this.btnBackCard.Name = "btnBackCard";
            this.btnBackCard.Size = new System.Drawing.Size(75, 30);
            this.btnBackCard.TabIndex = 65;
            this.btnBackCard.Text = "注销";
            this.btnBackCard.UseVisualStyleBackColor = true;
            this.btnBackCard.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // gbxTop
            // 
            this.gbxTop.Controls.Add(this.btnSearch);
            this.gbxTop.Controls.Add(this.label17);
            this.gbxTop.Controls.Add(this.cbxSearchUserName);
            this.gbxTop.Controls.Add(this.cbxSearchUserNo);
            this.gbxTop.Controls.Add(this.label18);
            this.gbxTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxTop.Location = new System.Drawing.Point(0, 0);
            this.gbxTop.Name = "gbxTop";
            this.gbxTop.Size = new System.Drawing.Size(200, 88);
            this.gbxTop.TabIndex = 7;
            this.gbxTop.TabStop = false;
            this.gbxTop.Text = "人员筛选";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Location = new System.Drawing.Point(154, 46);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(40, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            // cbxSearchUserName
            // 
            this.cbxSearchUserName.EmptyMessage = null;
            this.cbxSearchUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxSearchUserName.ErrorIcon")));
            this.cbxSearchUserName.ErrorMessage = null;
            this.cbxSearchUserName.Location = new System.Drawing.Point(68, 46);
            this.cbxSearchUserName.Name = "cbxSearchUserName";
            this.cbxSearchUserName.RegexExpression = null;
            this.cbxSearchUserName.Size = new System.Drawing.Size(83, 21);
            this.cbxSearchUserName.TabIndex = 4;
            // 
            // cbxSearchUserNo
            // 
            this.cbxSearchUserNo.EmptyMessage = null;
            this.cbxSearchUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxSearchUserNo.ErrorIcon")));
            this.cbxSearchUserNo.ErrorMessage = null;
            this.cbxSearchUserNo.Location = new System.Drawing.Point(69, 16);
            this.cbxSearchUserNo.Name = "cbxSearchUserNo";
            this.cbxSearchUserNo.RegexExpression = null;
            this.cbxSearchUserNo.Size = new System.Drawing.Size(83, 21);
            this.cbxSearchUserNo.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 50);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "人员姓名";
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.BackgroundImage")));
            this.btnDeleteAll.Location = new System.Drawing.Point(564, 242);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(122, 30);
            this.btnDeleteAll.TabIndex = 66;
            this.btnDeleteAll.Text = "清理人事信息";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnFx
            // 
            this.btnFx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFx.BackgroundImage")));
            this.btnFx.Location = new System.Drawing.Point(12, 242);
            this.btnFx.Name = "btnFx";
            this.btnFx.Size = new System.Drawing.Size(75, 30);
            this.btnFx.TabIndex = 67;
            this.btnFx.Text = "授权车辆";
            this.btnFx.UseVisualStyleBackColor = true;
            this.btnFx.Click += new System.EventHandler(this.btnDeny_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 23);
            this.label8.TabIndex = 45;
            this.label8.Text = "备    注";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TxtRemask
            // 
            this.TxtRemask.EmptyMessage = null;
            this.TxtRemask.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtRemask.ErrorIcon")));
            this.TxtRemask.ErrorMessage = null;
            this.TxtRemask.Location = new System.Drawing.Point(100, 199);
            this.TxtRemask.MaxLength = 64;
            this.TxtRemask.Name = "TxtRemask";
            this.TxtRemask.RegexExpression = null;
            this.TxtRemask.Size = new System.Drawing.Size(420, 21);
            this.TxtRemask.TabIndex = 44;
            this.TxtRemask.Tag = "InitEvent";
            // 
            // Form_Pub_UseBaseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1055, 597);
            this.Name = "Form_Pub_UseBaseInfo";
            this.Text = "人员基本信息管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Pub_UseBaseInfo_FormClosing);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelTree1.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhotos)).EndInit();
            this.gbxTop.ResumeLayout(false);
            this.gbxTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textDeptCode;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textTels;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textUserName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textUserNo;
        private Tcc_UserLibriary.DeptTreeView deptTreeView1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxSexs;
        private System.Windows.Forms.Label label6;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textID_Card;
        private System.Windows.Forms.Label label7;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textAddres;
        private System.Windows.Forms.Label label11;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textVehicleCount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pbxPhotos;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSelectPic;
        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Button btnBackCard;
        private System.Windows.Forms.Button btnUnHanding;
        private System.Windows.Forms.Button btnHanding;
        private System.Windows.Forms.Button btnRecharge;
        private System.Windows.Forms.Button btnDeny;
        private System.Windows.Forms.GroupBox gbxTop;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label17;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox cbxSearchUserName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox cbxSearchUserNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.Button btnFx;
        private System.Windows.Forms.Label label8;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtRemask;
    }
}
