namespace ZendeVia.Tcc
{
    partial class Form_VehicleAllInOne
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form_VehicleAllInOne ) );
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxUserNo = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.cbxDept = new Tcc_UserLibriary.DeptConmboBoxTree();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoWoman = new System.Windows.Forms.RadioButton();
            this.rdoMan = new System.Windows.Forms.RadioButton();
            this.txtIdCard = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtVehicleCount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.cbxVehicleNo = new System.Windows.Forms.ComboBox();
            this.cbxUserType = new System.Windows.Forms.ComboBox();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBegDate = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.lvChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnAddOtherCarNum = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cbxHasVehicle = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbxOtherVehicle = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtForegifts = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAccountMoney = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tabControlEx1 = new StyleWinForm.TabControls.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dtpEndDenyTime = new System.Windows.Forms.DateTimePicker();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.btnDeny = new System.Windows.Forms.Button();
            this.txtDenyMoney = new System.Windows.Forms.TextBox();
            this.dtpBegDenyTime = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.rdoOneMonth = new System.Windows.Forms.RadioButton();
            this.rdoTwoMonth = new System.Windows.Forms.RadioButton();
            this.rdoThreeMonth = new System.Windows.Forms.RadioButton();
            this.rdoOneYear = new System.Windows.Forms.RadioButton();
            this.rdoSixMonth = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rdoBackMoney = new System.Windows.Forms.RadioButton();
            this.rdoRecharge = new System.Windows.Forms.RadioButton();
            this.btnRecharge = new System.Windows.Forms.Button();
            this.txtMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox( this.components );
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnUnHanding = new System.Windows.Forms.Button();
            this.btnHanding = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label25 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnStop = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnBackCard = new System.Windows.Forms.Button();
            this.customerTextBox1 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox( this.components );
            this.label27 = new System.Windows.Forms.Label();
            this.dgvVehicle = new System.Windows.Forms.DataGridView();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.VehicleID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VehicleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserCardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BeginDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardTypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearchUserNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSearchUsername = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSearchVehicleNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dgvVehicle ) ).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.cbxUserNo );
            this.groupBox1.Controls.Add( this.label32 );
            this.groupBox1.Controls.Add( this.label31 );
            this.groupBox1.Controls.Add( this.label30 );
            this.groupBox1.Controls.Add( this.cbxDept );
            this.groupBox1.Controls.Add( this.label7 );
            this.groupBox1.Controls.Add( this.txtAddress );
            this.groupBox1.Controls.Add( this.label8 );
            this.groupBox1.Controls.Add( this.label3 );
            this.groupBox1.Controls.Add( this.rdoWoman );
            this.groupBox1.Controls.Add( this.rdoMan );
            this.groupBox1.Controls.Add( this.txtIdCard );
            this.groupBox1.Controls.Add( this.label5 );
            this.groupBox1.Controls.Add( this.txtVehicleCount );
            this.groupBox1.Controls.Add( this.label6 );
            this.groupBox1.Controls.Add( this.txtTel );
            this.groupBox1.Controls.Add( this.label4 );
            this.groupBox1.Controls.Add( this.txtUserName );
            this.groupBox1.Controls.Add( this.label2 );
            this.groupBox1.Controls.Add( this.label1 );
            this.groupBox1.Location = new System.Drawing.Point( 12 , 5 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 779 , 90 );
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人事信息";
            // 
            // cbxUserNo
            // 
            this.cbxUserNo.Location = new System.Drawing.Point( 82 , 20 );
            this.cbxUserNo.MaxLength = 20;
            this.cbxUserNo.Name = "cbxUserNo";
            this.cbxUserNo.Size = new System.Drawing.Size( 103 , 21 );
            this.cbxUserNo.TabIndex = 72;
            this.cbxUserNo.TextChanged += new System.EventHandler( this.cbxUserNo_TextChanged );
            this.cbxUserNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.cbxUserNo_KeyPress );
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Red;
            this.label32.Location = new System.Drawing.Point( 381 , 26 );
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size( 11 , 12 );
            this.label32.TabIndex = 71;
            this.label32.Text = "*";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point( 189 , 56 );
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size( 11 , 12 );
            this.label31.TabIndex = 71;
            this.label31.Text = "*";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point( 189 , 25 );
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size( 11 , 12 );
            this.label30.TabIndex = 70;
            this.label30.Text = "*";
            // 
            // cbxDept
            // 
            this.cbxDept.AbsoluteChildrenSelectableOnly = false;
            this.cbxDept.BackColor = System.Drawing.Color.White;
            this.cbxDept.Imagelist = null;
            this.cbxDept.Location = new System.Drawing.Point( 630 , 22 );
            this.cbxDept.Name = "cbxDept";
            this.cbxDept.SelectedNode = null;
            this.cbxDept.Size = new System.Drawing.Size( 134 , 21 );
            this.cbxDept.TabIndex = 42;
            this.cbxDept.TreeNodeChangeDel = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 595 , 25 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 29 , 12 );
            this.label7.TabIndex = 17;
            this.label7.Text = "部门";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point( 630 , 53 );
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size( 134 , 21 );
            this.txtAddress.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 595 , 56 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 29 , 12 );
            this.label8.TabIndex = 15;
            this.label8.Text = "住址";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 408 , 25 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 41 , 12 );
            this.label3.TabIndex = 14;
            this.label3.Text = "性  别";
            // 
            // rdoWoman
            // 
            this.rdoWoman.AutoSize = true;
            this.rdoWoman.Location = new System.Drawing.Point( 500 , 23 );
            this.rdoWoman.Name = "rdoWoman";
            this.rdoWoman.Size = new System.Drawing.Size( 35 , 16 );
            this.rdoWoman.TabIndex = 13;
            this.rdoWoman.TabStop = true;
            this.rdoWoman.Tag = "02";
            this.rdoWoman.Text = "女";
            this.rdoWoman.UseVisualStyleBackColor = true;
            // 
            // rdoMan
            // 
            this.rdoMan.AutoSize = true;
            this.rdoMan.Location = new System.Drawing.Point( 459 , 23 );
            this.rdoMan.Name = "rdoMan";
            this.rdoMan.Size = new System.Drawing.Size( 35 , 16 );
            this.rdoMan.TabIndex = 12;
            this.rdoMan.TabStop = true;
            this.rdoMan.Tag = "01";
            this.rdoMan.Text = "男";
            this.rdoMan.UseVisualStyleBackColor = true;
            // 
            // txtIdCard
            // 
            this.txtIdCard.Location = new System.Drawing.Point( 455 , 53 );
            this.txtIdCard.Name = "txtIdCard";
            this.txtIdCard.Size = new System.Drawing.Size( 111 , 21 );
            this.txtIdCard.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 401 , 57 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 53 , 12 );
            this.label5.TabIndex = 10;
            this.label5.Text = "身份证号";
            // 
            // txtVehicleCount
            // 
            this.txtVehicleCount.Location = new System.Drawing.Point( 275 , 22 );
            this.txtVehicleCount.MaxLength = 4;
            this.txtVehicleCount.Name = "txtVehicleCount";
            this.txtVehicleCount.Size = new System.Drawing.Size( 103 , 21 );
            this.txtVehicleCount.TabIndex = 9;
            this.txtVehicleCount.Text = "1";
            this.txtVehicleCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.cbxUserNo_KeyPress );
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 216 , 25 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 53 , 12 );
            this.label6.TabIndex = 8;
            this.label6.Text = "车 位 数";
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point( 275 , 53 );
            this.txtTel.MaxLength = 20;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size( 103 , 21 );
            this.txtTel.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 216 , 56 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 53 , 12 );
            this.label4.TabIndex = 6;
            this.label4.Text = "联系电话";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point( 82 , 53 );
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size( 103 , 21 );
            this.txtUserName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 21 , 56 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 53 , 12 );
            this.label2.TabIndex = 2;
            this.label2.Text = "人员姓名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 21 , 25 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 53 , 12 );
            this.label1.TabIndex = 0;
            this.label1.Text = "人员编号";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.label36 );
            this.groupBox2.Controls.Add( this.label35 );
            this.groupBox2.Controls.Add( this.label34 );
            this.groupBox2.Controls.Add( this.label33 );
            this.groupBox2.Controls.Add( this.cbxVehicleNo );
            this.groupBox2.Controls.Add( this.cbxUserType );
            this.groupBox2.Controls.Add( this.dtpEndDate );
            this.groupBox2.Controls.Add( this.dtpBegDate );
            this.groupBox2.Controls.Add( this.label19 );
            this.groupBox2.Controls.Add( this.lvChannel );
            this.groupBox2.Controls.Add( this.txtRemark );
            this.groupBox2.Controls.Add( this.label11 );
            this.groupBox2.Controls.Add( this.btnAddOtherCarNum );
            this.groupBox2.Controls.Add( this.btnDelete );
            this.groupBox2.Controls.Add( this.cbxHasVehicle );
            this.groupBox2.Controls.Add( this.label24 );
            this.groupBox2.Controls.Add( this.cbxOtherVehicle );
            this.groupBox2.Controls.Add( this.label21 );
            this.groupBox2.Controls.Add( this.txtForegifts );
            this.groupBox2.Controls.Add( this.label10 );
            this.groupBox2.Controls.Add( this.txtAccountMoney );
            this.groupBox2.Controls.Add( this.label9 );
            this.groupBox2.Controls.Add( this.label13 );
            this.groupBox2.Controls.Add( this.label14 );
            this.groupBox2.Controls.Add( this.label15 );
            this.groupBox2.Controls.Add( this.label16 );
            this.groupBox2.Location = new System.Drawing.Point( 12 , 100 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size( 779 , 209 );
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "车辆信息";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Red;
            this.label36.Location = new System.Drawing.Point( 380 , 60 );
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size( 11 , 12 );
            this.label36.TabIndex = 75;
            this.label36.Text = "*";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.Location = new System.Drawing.Point( 187 , 59 );
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size( 11 , 12 );
            this.label35.TabIndex = 74;
            this.label35.Text = "*";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point( 381 , 29 );
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size( 11 , 12 );
            this.label34.TabIndex = 73;
            this.label34.Text = "*";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.Red;
            this.label33.Location = new System.Drawing.Point( 188 , 28 );
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size( 11 , 12 );
            this.label33.TabIndex = 72;
            this.label33.Text = "*";
            // 
            // cbxVehicleNo
            // 
            this.cbxVehicleNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbxVehicleNo.FormattingEnabled = true;
            this.cbxVehicleNo.Location = new System.Drawing.Point( 82 , 24 );
            this.cbxVehicleNo.MaxLength = 8;
            this.cbxVehicleNo.Name = "cbxVehicleNo";
            this.cbxVehicleNo.Size = new System.Drawing.Size( 103 , 20 );
            this.cbxVehicleNo.TabIndex = 68;
            this.cbxVehicleNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.cbxVehicleNo_KeyPress );
            // 
            // cbxUserType
            // 
            this.cbxUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserType.FormattingEnabled = true;
            this.cbxUserType.Location = new System.Drawing.Point( 275 , 25 );
            this.cbxUserType.MaxLength = 8;
            this.cbxUserType.Name = "cbxUserType";
            this.cbxUserType.Size = new System.Drawing.Size( 103 , 20 );
            this.cbxUserType.TabIndex = 67;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point( 275 , 55 );
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size( 103 , 21 );
            this.dtpEndDate.TabIndex = 66;
            // 
            // dtpBegDate
            // 
            this.dtpBegDate.Location = new System.Drawing.Point( 82 , 55 );
            this.dtpBegDate.Name = "dtpBegDate";
            this.dtpBegDate.Size = new System.Drawing.Size( 103 , 21 );
            this.dtpBegDate.TabIndex = 65;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point( 413 , 17 );
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size( 53 , 12 );
            this.label19.TabIndex = 54;
            this.label19.Text = "车辆授权";
            // 
            // lvChannel
            // 
            this.lvChannel.CheckBoxes = true;
            this.lvChannel.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2} );
            this.lvChannel.GridLines = true;
            this.lvChannel.Location = new System.Drawing.Point( 415 , 42 );
            this.lvChannel.Name = "lvChannel";
            this.lvChannel.Size = new System.Drawing.Size( 349 , 156 );
            this.lvChannel.TabIndex = 53;
            this.lvChannel.UseCompatibleStateImageBehavior = false;
            this.lvChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "车道名称";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "出入标识";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point( 82 , 180 );
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size( 293 , 21 );
            this.txtRemark.TabIndex = 52;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point( 23 , 180 );
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size( 53 , 12 );
            this.label11.TabIndex = 51;
            this.label11.Text = "备    注";
            // 
            // btnAddOtherCarNum
            // 
            this.btnAddOtherCarNum.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnAddOtherCarNum.BackgroundImage" ) ) );
            this.btnAddOtherCarNum.Location = new System.Drawing.Point( 214 , 146 );
            this.btnAddOtherCarNum.Name = "btnAddOtherCarNum";
            this.btnAddOtherCarNum.Size = new System.Drawing.Size( 57 , 25 );
            this.btnAddOtherCarNum.TabIndex = 50;
            this.btnAddOtherCarNum.Text = "添加";
            this.btnAddOtherCarNum.UseVisualStyleBackColor = true;
            this.btnAddOtherCarNum.Click += new System.EventHandler( this.btnAddOtherCarNum_Click );
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnDelete.BackgroundImage" ) ) );
            this.btnDelete.Location = new System.Drawing.Point( 215 , 115 );
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size( 57 , 25 );
            this.btnDelete.TabIndex = 49;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
            // 
            // cbxHasVehicle
            // 
            this.cbxHasVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHasVehicle.FormattingEnabled = true;
            this.cbxHasVehicle.Location = new System.Drawing.Point( 82 , 118 );
            this.cbxHasVehicle.MaxLength = 8;
            this.cbxHasVehicle.Name = "cbxHasVehicle";
            this.cbxHasVehicle.Size = new System.Drawing.Size( 103 , 20 );
            this.cbxHasVehicle.TabIndex = 48;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point( 21 , 122 );
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size( 53 , 12 );
            this.label24.TabIndex = 47;
            this.label24.Text = "拥有车牌";
            // 
            // cbxOtherVehicle
            // 
            this.cbxOtherVehicle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbxOtherVehicle.FormattingEnabled = true;
            this.cbxOtherVehicle.Location = new System.Drawing.Point( 82 , 149 );
            this.cbxOtherVehicle.MaxLength = 8;
            this.cbxOtherVehicle.Name = "cbxOtherVehicle";
            this.cbxOtherVehicle.Size = new System.Drawing.Size( 103 , 20 );
            this.cbxOtherVehicle.TabIndex = 46;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point( 21 , 152 );
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size( 53 , 12 );
            this.label21.TabIndex = 45;
            this.label21.Text = "一位多车";
            // 
            // txtForegifts
            // 
            this.txtForegifts.Location = new System.Drawing.Point( 275 , 89 );
            this.txtForegifts.Name = "txtForegifts";
            this.txtForegifts.Size = new System.Drawing.Size( 103 , 21 );
            this.txtForegifts.TabIndex = 13;
            this.txtForegifts.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point( 213 , 92 );
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size( 53 , 12 );
            this.label10.TabIndex = 12;
            this.label10.Text = "押    金";
            // 
            // txtAccountMoney
            // 
            this.txtAccountMoney.Location = new System.Drawing.Point( 82 , 87 );
            this.txtAccountMoney.Name = "txtAccountMoney";
            this.txtAccountMoney.Size = new System.Drawing.Size( 103 , 21 );
            this.txtAccountMoney.TabIndex = 11;
            this.txtAccountMoney.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 21 , 91 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 53 , 12 );
            this.label9.TabIndex = 10;
            this.label9.Text = "储值金额";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point( 212 , 28 );
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size( 53 , 12 );
            this.label13.TabIndex = 8;
            this.label13.Text = "车场车类";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point( 212 , 60 );
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size( 53 , 12 );
            this.label14.TabIndex = 6;
            this.label14.Text = "有效止日";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point( 21 , 58 );
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size( 53 , 12 );
            this.label15.TabIndex = 2;
            this.label15.Text = "有效起日";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point( 21 , 28 );
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size( 53 , 12 );
            this.label16.TabIndex = 0;
            this.label16.Text = "车牌号码";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add( this.tabControlEx1 );
            this.groupBox3.Controls.Add( this.dgvVehicle );
            this.groupBox3.Controls.Add( this.btnSearch );
            this.groupBox3.Controls.Add( this.txtSearchUserNo );
            this.groupBox3.Controls.Add( this.label18 );
            this.groupBox3.Controls.Add( this.txtSearchUsername );
            this.groupBox3.Controls.Add( this.label17 );
            this.groupBox3.Controls.Add( this.txtSearchVehicleNo );
            this.groupBox3.Controls.Add( this.label12 );
            this.groupBox3.Location = new System.Drawing.Point( 12 , 346 );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size( 779 , 298 );
            this.groupBox3.TabIndex = 71;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "车辆操作";
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.ArrowColor = System.Drawing.Color.RoyalBlue;
            this.tabControlEx1.BaseColor = System.Drawing.Color.LightSteelBlue;
            this.tabControlEx1.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabControlEx1.Controls.Add( this.tabPage1 );
            this.tabControlEx1.Controls.Add( this.tabPage2 );
            this.tabControlEx1.Controls.Add( this.tabPage3 );
            this.tabControlEx1.Controls.Add( this.tabPage4 );
            this.tabControlEx1.Enabled = false;
            this.tabControlEx1.Location = new System.Drawing.Point( 9 , 179 );
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.ShowClose = false;
            this.tabControlEx1.Size = new System.Drawing.Size( 760 , 116 );
            this.tabControlEx1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlEx1.TabIndex = 84;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add( this.dtpEndDenyTime );
            this.tabPage1.Controls.Add( this.label29 );
            this.tabPage1.Controls.Add( this.label28 );
            this.tabPage1.Controls.Add( this.btnDeny );
            this.tabPage1.Controls.Add( this.txtDenyMoney );
            this.tabPage1.Controls.Add( this.dtpBegDenyTime );
            this.tabPage1.Controls.Add( this.panel2 );
            this.tabPage1.Controls.Add( this.label22 );
            this.tabPage1.Location = new System.Drawing.Point( 4 , 26 );
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage1.Size = new System.Drawing.Size( 752 , 86 );
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "车辆延期";
            // 
            // dtpEndDenyTime
            // 
            this.dtpEndDenyTime.Location = new System.Drawing.Point( 262 , 46 );
            this.dtpEndDenyTime.Name = "dtpEndDenyTime";
            this.dtpEndDenyTime.Size = new System.Drawing.Size( 103 , 21 );
            this.dtpEndDenyTime.TabIndex = 64;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point( 203 , 50 );
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size( 53 , 12 );
            this.label29.TabIndex = 63;
            this.label29.Text = "延期止日";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point( 10 , 50 );
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size( 53 , 12 );
            this.label28.TabIndex = 16;
            this.label28.Text = "延期起日";
            // 
            // btnDeny
            // 
            this.btnDeny.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnDeny.BackgroundImage" ) ) );
            this.btnDeny.Location = new System.Drawing.Point( 427 , 39 );
            this.btnDeny.Name = "btnDeny";
            this.btnDeny.Size = new System.Drawing.Size( 75 , 30 );
            this.btnDeny.TabIndex = 62;
            this.btnDeny.Text = "延期";
            this.btnDeny.UseVisualStyleBackColor = true;
            this.btnDeny.Click += new System.EventHandler( this.btnDeny_Click );
            // 
            // txtDenyMoney
            // 
            this.txtDenyMoney.Location = new System.Drawing.Point( 451 , 13 );
            this.txtDenyMoney.Name = "txtDenyMoney";
            this.txtDenyMoney.Size = new System.Drawing.Size( 51 , 21 );
            this.txtDenyMoney.TabIndex = 56;
            this.txtDenyMoney.Text = "0";
            // 
            // dtpBegDenyTime
            // 
            this.dtpBegDenyTime.Location = new System.Drawing.Point( 67 , 46 );
            this.dtpBegDenyTime.Name = "dtpBegDenyTime";
            this.dtpBegDenyTime.Size = new System.Drawing.Size( 101 , 21 );
            this.dtpBegDenyTime.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add( this.label20 );
            this.panel2.Controls.Add( this.rdoOneMonth );
            this.panel2.Controls.Add( this.rdoTwoMonth );
            this.panel2.Controls.Add( this.rdoThreeMonth );
            this.panel2.Controls.Add( this.rdoOneYear );
            this.panel2.Controls.Add( this.rdoSixMonth );
            this.panel2.Location = new System.Drawing.Point( 4 , 9 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 380 , 31 );
            this.panel2.TabIndex = 19;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point( 6 , 9 );
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size( 53 , 12 );
            this.label20.TabIndex = 10;
            this.label20.Text = "延期时长";
            // 
            // rdoOneMonth
            // 
            this.rdoOneMonth.AutoSize = true;
            this.rdoOneMonth.Checked = true;
            this.rdoOneMonth.Location = new System.Drawing.Point( 74 , 7 );
            this.rdoOneMonth.Name = "rdoOneMonth";
            this.rdoOneMonth.Size = new System.Drawing.Size( 53 , 16 );
            this.rdoOneMonth.TabIndex = 11;
            this.rdoOneMonth.TabStop = true;
            this.rdoOneMonth.Text = "1个月";
            this.rdoOneMonth.UseVisualStyleBackColor = true;
            this.rdoOneMonth.CheckedChanged += new System.EventHandler( this.radioButton6_CheckedChanged );
            // 
            // rdoTwoMonth
            // 
            this.rdoTwoMonth.AutoSize = true;
            this.rdoTwoMonth.Location = new System.Drawing.Point( 139 , 7 );
            this.rdoTwoMonth.Name = "rdoTwoMonth";
            this.rdoTwoMonth.Size = new System.Drawing.Size( 53 , 16 );
            this.rdoTwoMonth.TabIndex = 12;
            this.rdoTwoMonth.Text = "2个月";
            this.rdoTwoMonth.UseVisualStyleBackColor = true;
            this.rdoTwoMonth.CheckedChanged += new System.EventHandler( this.radioButton6_CheckedChanged );
            // 
            // rdoThreeMonth
            // 
            this.rdoThreeMonth.AutoSize = true;
            this.rdoThreeMonth.Location = new System.Drawing.Point( 207 , 7 );
            this.rdoThreeMonth.Name = "rdoThreeMonth";
            this.rdoThreeMonth.Size = new System.Drawing.Size( 53 , 16 );
            this.rdoThreeMonth.TabIndex = 13;
            this.rdoThreeMonth.Text = "3个月";
            this.rdoThreeMonth.UseVisualStyleBackColor = true;
            this.rdoThreeMonth.CheckedChanged += new System.EventHandler( this.radioButton6_CheckedChanged );
            // 
            // rdoOneYear
            // 
            this.rdoOneYear.AutoSize = true;
            this.rdoOneYear.Location = new System.Drawing.Point( 335 , 7 );
            this.rdoOneYear.Name = "rdoOneYear";
            this.rdoOneYear.Size = new System.Drawing.Size( 41 , 16 );
            this.rdoOneYear.TabIndex = 15;
            this.rdoOneYear.Text = "1年";
            this.rdoOneYear.UseVisualStyleBackColor = true;
            this.rdoOneYear.CheckedChanged += new System.EventHandler( this.radioButton6_CheckedChanged );
            // 
            // rdoSixMonth
            // 
            this.rdoSixMonth.AutoSize = true;
            this.rdoSixMonth.Location = new System.Drawing.Point( 272 , 7 );
            this.rdoSixMonth.Name = "rdoSixMonth";
            this.rdoSixMonth.Size = new System.Drawing.Size( 53 , 16 );
            this.rdoSixMonth.TabIndex = 14;
            this.rdoSixMonth.Text = "6个月";
            this.rdoSixMonth.UseVisualStyleBackColor = true;
            this.rdoSixMonth.CheckedChanged += new System.EventHandler( this.radioButton6_CheckedChanged );
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point( 393 , 18 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 53 , 12 );
            this.label22.TabIndex = 55;
            this.label22.Text = "延期金额";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add( this.rdoBackMoney );
            this.tabPage2.Controls.Add( this.rdoRecharge );
            this.tabPage2.Controls.Add( this.btnRecharge );
            this.tabPage2.Controls.Add( this.txtMoney );
            this.tabPage2.Controls.Add( this.lblTitle );
            this.tabPage2.Location = new System.Drawing.Point( 4 , 26 );
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage2.Size = new System.Drawing.Size( 752 , 86 );
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "车辆充值";
            // 
            // rdoBackMoney
            // 
            this.rdoBackMoney.AutoSize = true;
            this.rdoBackMoney.BackColor = System.Drawing.Color.Transparent;
            this.rdoBackMoney.Location = new System.Drawing.Point( 80 , 20 );
            this.rdoBackMoney.Name = "rdoBackMoney";
            this.rdoBackMoney.Size = new System.Drawing.Size( 47 , 16 );
            this.rdoBackMoney.TabIndex = 19;
            this.rdoBackMoney.Text = "退款";
            this.rdoBackMoney.UseVisualStyleBackColor = false;
            // 
            // rdoRecharge
            // 
            this.rdoRecharge.AutoSize = true;
            this.rdoRecharge.BackColor = System.Drawing.Color.Transparent;
            this.rdoRecharge.Checked = true;
            this.rdoRecharge.Location = new System.Drawing.Point( 16 , 19 );
            this.rdoRecharge.Name = "rdoRecharge";
            this.rdoRecharge.Size = new System.Drawing.Size( 47 , 16 );
            this.rdoRecharge.TabIndex = 18;
            this.rdoRecharge.TabStop = true;
            this.rdoRecharge.Text = "充值";
            this.rdoRecharge.UseVisualStyleBackColor = false;
            this.rdoRecharge.CheckedChanged += new System.EventHandler( this.rdoRecharge_CheckedChanged );
            // 
            // btnRecharge
            // 
            this.btnRecharge.BackColor = System.Drawing.Color.White;
            this.btnRecharge.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnRecharge.BackgroundImage" ) ) );
            this.btnRecharge.Location = new System.Drawing.Point( 268 , 13 );
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.Size = new System.Drawing.Size( 75 , 30 );
            this.btnRecharge.TabIndex = 17;
            this.btnRecharge.Text = "充值";
            this.btnRecharge.UseVisualStyleBackColor = false;
            this.btnRecharge.Click += new System.EventHandler( this.btnRecharge_Click );
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = System.Drawing.Color.White;
            this.txtMoney.EmptyMessage = null;
            this.txtMoney.ErrorIcon = ( (System.Drawing.Icon)( resources.GetObject( "txtMoney.ErrorIcon" ) ) );
            this.txtMoney.ErrorMessage = "请输入正确的收费金额";
            this.txtMoney.IsValidate = true;
            this.txtMoney.Location = new System.Drawing.Point( 205 , 18 );
            this.txtMoney.MaxLength = 4;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.RegexExpression = "^\\d+(\\.\\d+)?$";
            this.txtMoney.Size = new System.Drawing.Size( 57 , 21 );
            this.txtMoney.TabIndex = 16;
            this.txtMoney.Text = "0";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point( 149 , 22 );
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size( 53 , 12 );
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "充值金额";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add( this.btnUnHanding );
            this.tabPage3.Controls.Add( this.btnHanding );
            this.tabPage3.Controls.Add( this.panel3 );
            this.tabPage3.Location = new System.Drawing.Point( 4 , 26 );
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage3.Size = new System.Drawing.Size( 752 , 86 );
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "车辆报停";
            // 
            // btnUnHanding
            // 
            this.btnUnHanding.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnUnHanding.BackgroundImage" ) ) );
            this.btnUnHanding.Location = new System.Drawing.Point( 97 , 15 );
            this.btnUnHanding.Name = "btnUnHanding";
            this.btnUnHanding.Size = new System.Drawing.Size( 75 , 30 );
            this.btnUnHanding.TabIndex = 75;
            this.btnUnHanding.Text = "恢复";
            this.btnUnHanding.UseVisualStyleBackColor = true;
            this.btnUnHanding.Click += new System.EventHandler( this.btnUnHanding_Click );
            // 
            // btnHanding
            // 
            this.btnHanding.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnHanding.BackgroundImage" ) ) );
            this.btnHanding.Location = new System.Drawing.Point( 16 , 14 );
            this.btnHanding.Name = "btnHanding";
            this.btnHanding.Size = new System.Drawing.Size( 75 , 30 );
            this.btnHanding.TabIndex = 74;
            this.btnHanding.Text = "报停";
            this.btnHanding.UseVisualStyleBackColor = true;
            this.btnHanding.Click += new System.EventHandler( this.btnHanding_Click );
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.label26 );
            this.panel3.Controls.Add( this.dateTimePicker2 );
            this.panel3.Controls.Add( this.label25 );
            this.panel3.Controls.Add( this.panel1 );
            this.panel3.Controls.Add( this.dateTimePicker1 );
            this.panel3.Controls.Add( this.btnStop );
            this.panel3.Location = new System.Drawing.Point( 617 , 6 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 734 , 77 );
            this.panel3.TabIndex = 67;
            this.panel3.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point( 210 , 48 );
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size( 53 , 12 );
            this.label26.TabIndex = 71;
            this.label26.Text = "暂停止日";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point( 269 , 43 );
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size( 102 , 21 );
            this.dateTimePicker2.TabIndex = 72;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point( 7 , 48 );
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size( 53 , 12 );
            this.label25.TabIndex = 67;
            this.label25.Text = "暂停起日";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add( this.label23 );
            this.panel1.Controls.Add( this.radioButton3 );
            this.panel1.Controls.Add( this.radioButton4 );
            this.panel1.Controls.Add( this.radioButton6 );
            this.panel1.Controls.Add( this.radioButton7 );
            this.panel1.Controls.Add( this.radioButton8 );
            this.panel1.Location = new System.Drawing.Point( 3 , 7 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 380 , 31 );
            this.panel1.TabIndex = 69;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point( 4 , 9 );
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size( 53 , 12 );
            this.label23.TabIndex = 10;
            this.label23.Text = "暂停时长";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point( 72 , 7 );
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size( 53 , 16 );
            this.radioButton3.TabIndex = 11;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "1个月";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point( 139 , 7 );
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size( 53 , 16 );
            this.radioButton4.TabIndex = 12;
            this.radioButton4.Text = "2个月";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point( 206 , 7 );
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size( 53 , 16 );
            this.radioButton6.TabIndex = 13;
            this.radioButton6.Text = "3个月";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point( 336 , 7 );
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size( 41 , 16 );
            this.radioButton7.TabIndex = 15;
            this.radioButton7.Text = "1年";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point( 272 , 7 );
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size( 53 , 16 );
            this.radioButton8.TabIndex = 14;
            this.radioButton8.Text = "6个月";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point( 66 , 44 );
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size( 104 , 21 );
            this.dateTimePicker1.TabIndex = 68;
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnStop.BackgroundImage" ) ) );
            this.btnStop.Location = new System.Drawing.Point( 400 , 39 );
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size( 75 , 30 );
            this.btnStop.TabIndex = 70;
            this.btnStop.Text = "暂停";
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add( this.btnBackCard );
            this.tabPage4.Controls.Add( this.customerTextBox1 );
            this.tabPage4.Controls.Add( this.label27 );
            this.tabPage4.Location = new System.Drawing.Point( 4 , 26 );
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPage4.Size = new System.Drawing.Size( 752 , 86 );
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "车辆注销";
            // 
            // btnBackCard
            // 
            this.btnBackCard.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnBackCard.BackgroundImage" ) ) );
            this.btnBackCard.Location = new System.Drawing.Point( 187 , 13 );
            this.btnBackCard.Name = "btnBackCard";
            this.btnBackCard.Size = new System.Drawing.Size( 75 , 30 );
            this.btnBackCard.TabIndex = 65;
            this.btnBackCard.Text = "注销";
            this.btnBackCard.UseVisualStyleBackColor = true;
            this.btnBackCard.Click += new System.EventHandler( this.btnBackCard_Click );
            // 
            // customerTextBox1
            // 
            this.customerTextBox1.BackColor = System.Drawing.Color.White;
            this.customerTextBox1.EmptyMessage = null;
            this.customerTextBox1.ErrorIcon = ( (System.Drawing.Icon)( resources.GetObject( "customerTextBox1.ErrorIcon" ) ) );
            this.customerTextBox1.ErrorMessage = "请输入正确的收费金额";
            this.customerTextBox1.IsValidate = true;
            this.customerTextBox1.Location = new System.Drawing.Point( 80 , 18 );
            this.customerTextBox1.MaxLength = 4;
            this.customerTextBox1.Name = "customerTextBox1";
            this.customerTextBox1.RegexExpression = "^\\d+(\\.\\d+)?$";
            this.customerTextBox1.Size = new System.Drawing.Size( 82 , 21 );
            this.customerTextBox1.TabIndex = 18;
            this.customerTextBox1.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point( 10 , 22 );
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size( 53 , 12 );
            this.label27.TabIndex = 17;
            this.label27.Text = "退款金额";
            // 
            // dgvVehicle
            // 
            this.dgvVehicle.AllowUserToAddRows = false;
            this.dgvVehicle.AllowUserToDeleteRows = false;
            this.dgvVehicle.AllowUserToOrderColumns = true;
            this.dgvVehicle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVehicle.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvVehicle.BackgroundColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 232 ) ) ) ) , ( (int)( ( (byte)( 242 ) ) ) ) , ( (int)( ( (byte)( 253 ) ) ) ) );
            this.dgvVehicle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvVehicle.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvVehicle.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvVehicle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVehicle.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.VehicleID,
            this.VehicleNo,
            this.UserName,
            this.UserNo,
            this.UserCardType,
            this.BeginDate,
            this.EndDate,
            this.CardTypeCode,
            this.UseState,
            this.AccountMoney} );
            this.dgvVehicle.Location = new System.Drawing.Point( 11 , 55 );
            this.dgvVehicle.MultiSelect = false;
            this.dgvVehicle.Name = "dgvVehicle";
            this.dgvVehicle.RowHeadersVisible = false;
            this.dgvVehicle.RowTemplate.Height = 20;
            this.dgvVehicle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvVehicle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvVehicle.ShowCellErrors = false;
            this.dgvVehicle.ShowCellToolTips = false;
            this.dgvVehicle.ShowEditingIcon = false;
            this.dgvVehicle.Size = new System.Drawing.Size( 758 , 118 );
            this.dgvVehicle.TabIndex = 78;
            this.dgvVehicle.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler( this.dgvVehicle_CellFormatting );
            this.dgvVehicle.SelectionChanged += new System.EventHandler( this.dgvVehicle_SelectionChanged );
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.check.FalseValue = "false";
            this.check.HeaderText = "选择";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.TrueValue = "true";
            this.check.Width = 40;
            // 
            // VehicleID
            // 
            this.VehicleID.DataPropertyName = "VehicleID";
            this.VehicleID.HeaderText = "车辆ID";
            this.VehicleID.Name = "VehicleID";
            this.VehicleID.ReadOnly = true;
            this.VehicleID.Visible = false;
            // 
            // VehicleNo
            // 
            this.VehicleNo.DataPropertyName = "VehicleNo";
            this.VehicleNo.HeaderText = "车牌号码";
            this.VehicleNo.Name = "VehicleNo";
            this.VehicleNo.ReadOnly = true;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "人员姓名";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            // 
            // UserNo
            // 
            this.UserNo.DataPropertyName = "UserNo";
            this.UserNo.HeaderText = "人员编号";
            this.UserNo.Name = "UserNo";
            this.UserNo.ReadOnly = true;
            // 
            // UserCardType
            // 
            this.UserCardType.DataPropertyName = "UserTypeName";
            this.UserCardType.HeaderText = "车场车类";
            this.UserCardType.Name = "UserCardType";
            this.UserCardType.ReadOnly = true;
            // 
            // BeginDate
            // 
            this.BeginDate.DataPropertyName = "BeginDate";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.BeginDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.BeginDate.HeaderText = "有效起日";
            this.BeginDate.Name = "BeginDate";
            this.BeginDate.ReadOnly = true;
            // 
            // EndDate
            // 
            this.EndDate.DataPropertyName = "EndDate";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.EndDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.EndDate.HeaderText = "有效止日";
            this.EndDate.Name = "EndDate";
            this.EndDate.ReadOnly = true;
            // 
            // CardTypeCode
            // 
            this.CardTypeCode.DataPropertyName = "CardTypeCode";
            this.CardTypeCode.HeaderText = "车类代码";
            this.CardTypeCode.Name = "CardTypeCode";
            this.CardTypeCode.ReadOnly = true;
            this.CardTypeCode.Visible = false;
            // 
            // UseState
            // 
            this.UseState.DataPropertyName = "UseState";
            this.UseState.HeaderText = "使用状态";
            this.UseState.Name = "UseState";
            this.UseState.ReadOnly = true;
            // 
            // AccountMoney
            // 
            this.AccountMoney.DataPropertyName = "AccountMoney";
            this.AccountMoney.HeaderText = "余额";
            this.AccountMoney.Name = "AccountMoney";
            this.AccountMoney.ReadOnly = true;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnSearch.BackgroundImage" ) ) );
            this.btnSearch.Location = new System.Drawing.Point( 549 , 19 );
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size( 82 , 25 );
            this.btnSearch.TabIndex = 77;
            this.btnSearch.Text = "筛选";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler( this.btnSearch_Click );
            // 
            // txtSearchUserNo
            // 
            this.txtSearchUserNo.Location = new System.Drawing.Point( 428 , 23 );
            this.txtSearchUserNo.Name = "txtSearchUserNo";
            this.txtSearchUserNo.Size = new System.Drawing.Size( 103 , 21 );
            this.txtSearchUserNo.TabIndex = 76;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point( 369 , 26 );
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size( 53 , 12 );
            this.label18.TabIndex = 75;
            this.label18.Text = "人员编号";
            // 
            // txtSearchUsername
            // 
            this.txtSearchUsername.Location = new System.Drawing.Point( 251 , 23 );
            this.txtSearchUsername.Name = "txtSearchUsername";
            this.txtSearchUsername.Size = new System.Drawing.Size( 103 , 21 );
            this.txtSearchUsername.TabIndex = 74;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point( 192 , 26 );
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size( 53 , 12 );
            this.label17.TabIndex = 73;
            this.label17.Text = "人员姓名";
            // 
            // txtSearchVehicleNo
            // 
            this.txtSearchVehicleNo.Location = new System.Drawing.Point( 72 , 22 );
            this.txtSearchVehicleNo.Name = "txtSearchVehicleNo";
            this.txtSearchVehicleNo.Size = new System.Drawing.Size( 103 , 21 );
            this.txtSearchVehicleNo.TabIndex = 72;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point( 13 , 25 );
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size( 53 , 12 );
            this.label12.TabIndex = 71;
            this.label12.Text = "车牌号码";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnCancel.BackgroundImage" ) ) );
            this.btnCancel.Location = new System.Drawing.Point( 485 , 314 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75 , 30 );
            this.btnCancel.TabIndex = 73;
            this.btnCancel.Text = "放弃";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnUpdate.BackgroundImage" ) ) );
            this.btnUpdate.Location = new System.Drawing.Point( 383 , 314 );
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size( 75 , 30 );
            this.btnUpdate.TabIndex = 72;
            this.btnUpdate.Text = "修改授权";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler( this.btnUpdate_Click );
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "btnSave.BackgroundImage" ) ) );
            this.btnSave.Location = new System.Drawing.Point( 279 , 314 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 75 , 30 );
            this.btnSave.TabIndex = 65;
            this.btnSave.Text = "保存授权";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // Form_VehicleAllInOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F , 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 232 ) ) ) ) , ( (int)( ( (byte)( 242 ) ) ) ) , ( (int)( ( (byte)( 253 ) ) ) ) );
            this.ClientSize = new System.Drawing.Size( 803 , 656 );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnUpdate );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.groupBox3 );
            this.Controls.Add( this.groupBox2 );
            this.Controls.Add( this.groupBox1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size( 819 , 692 );
            this.MinimumSize = new System.Drawing.Size( 819 , 692 );
            this.Name = "Form_VehicleAllInOne";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车辆快速授权";
            this.Load += new System.EventHandler( this.Form_VehicleAllInOne_Load );
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout( false );
            this.groupBox3.PerformLayout();
            this.tabControlEx1.ResumeLayout( false );
            this.tabPage1.ResumeLayout( false );
            this.tabPage1.PerformLayout();
            this.panel2.ResumeLayout( false );
            this.panel2.PerformLayout();
            this.tabPage2.ResumeLayout( false );
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout( false );
            this.panel3.ResumeLayout( false );
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            this.tabPage4.ResumeLayout( false );
            this.tabPage4.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dgvVehicle ) ).EndInit();
            this.ResumeLayout( false );

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtIdCard;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtVehicleCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoWoman;
        private System.Windows.Forms.RadioButton rdoMan;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAccountMoney;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtForegifts;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnAddOtherCarNum;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cbxHasVehicle;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbxOtherVehicle;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ListView lvChannel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearchUserNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtSearchUsername;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSearchVehicleNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private StyleWinForm.TabControls.TabControlEx tabControlEx1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RadioButton rdoOneMonth;
        private System.Windows.Forms.DateTimePicker dtpBegDenyTime;
        private System.Windows.Forms.RadioButton rdoTwoMonth;
        private System.Windows.Forms.RadioButton rdoThreeMonth;
        private System.Windows.Forms.RadioButton rdoOneYear;
        private System.Windows.Forms.RadioButton rdoSixMonth;
        private System.Windows.Forms.TextBox txtDenyMoney;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button btnDeny;
        private System.Windows.Forms.RadioButton rdoBackMoney;
        private System.Windows.Forms.RadioButton rdoRecharge;
        private System.Windows.Forms.Button btnRecharge;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtMoney;
        private System.Windows.Forms.Label lblTitle;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btnBackCard;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.DateTimePicker dtpEndDenyTime;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.DateTimePicker dtpBegDate;
        private System.Windows.Forms.ComboBox cbxUserType;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ComboBox cbxVehicleNo;
        private Tcc_UserLibriary.DeptConmboBoxTree cbxDept;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnUnHanding;
        private System.Windows.Forms.Button btnHanding;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.TextBox cbxUserNo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn VehicleID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VehicleNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserCardType;
        private System.Windows.Forms.DataGridViewTextBoxColumn BeginDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardTypeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseState;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountMoney;
    }
}
