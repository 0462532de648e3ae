namespace ZendeVia
{
    partial class Form_Tcc_GeneralInfo
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_GeneralInfo));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tbGeneral = new StyleWinForm.TabControls.TabControlEx();
            this.tbpMoneySet = new System.Windows.Forms.TabPage();
            this.panelMoneySet = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbxMoneyFreeCause = new System.Windows.Forms.ComboBox();
            this.checkBox31 = new System.Windows.Forms.CheckBox();
            this.customerTextBox7 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label53 = new System.Windows.Forms.Label();
            this.checkBox36 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.chkMoneyDiscount = new System.Windows.Forms.CheckBox();
            this.deleteCase = new System.Windows.Forms.Button();
            this.chkMoneyDecimal = new System.Windows.Forms.CheckBox();
            this.btnSaveCase = new System.Windows.Forms.Button();
            this.chkMoneyFree = new System.Windows.Forms.CheckBox();
            this.cbxDialogType = new System.Windows.Forms.ComboBox();
            this.chkMoneyUpdate = new System.Windows.Forms.CheckBox();
            this.cbxMoneyDialogTime = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.chkMoneyFixOverTime = new System.Windows.Forms.CheckBox();
            this.CheckMsgLCD = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chkMoneyFreeCardSnatch = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMonthNoInPayMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.chkMonthA = new System.Windows.Forms.CheckBox();
            this.cbxTempCardTypeD = new System.Windows.Forms.ComboBox();
            this.cbxTempCardTypeC = new System.Windows.Forms.ComboBox();
            this.cbxTempCardTypeB = new System.Windows.Forms.ComboBox();
            this.cbxTempCardTypeA = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTempNoInPayMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.chkTempNoInPay = new System.Windows.Forms.CheckBox();
            this.chkMonthC = new System.Windows.Forms.CheckBox();
            this.chkMonthNoInPay = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.chkMonthB = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkMonthD = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbxAllowResortTime = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.cbxMoneyOverTime = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.tbpOnLineSet = new System.Windows.Forms.TabPage();
            this.panelOnLineSet = new System.Windows.Forms.Panel();
            this.grpETCParmSet = new System.Windows.Forms.GroupBox();
            this.ctxtETCServerPort = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label38 = new System.Windows.Forms.Label();
            this.chkIsEnableETCPay = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cbxPrintFont = new System.Windows.Forms.ComboBox();
            this.cbxTitleFont = new System.Windows.Forms.ComboBox();
            this.chkOtherPrintBill = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.chkOtherAutoPrint = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnPrintView = new System.Windows.Forms.Button();
            this.txtCompanyname = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtPrintTitle = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnFolderSelect = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.txtImageSavePath = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox5 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label44 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ChkPopupWindows = new System.Windows.Forms.CheckBox();
            this.checkBox35 = new System.Windows.Forms.CheckBox();
            this.checkBox33 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox26 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.chkLineDownLoadToCamera = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.customerTextBox2 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.chkLineSoftNoConfirm = new System.Windows.Forms.CheckBox();
            this.chkLineSoftOpenBT = new System.Windows.Forms.CheckBox();
            this.gbxRepatView = new System.Windows.Forms.GroupBox();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo0 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.tbpOtherSet = new System.Windows.Forms.TabPage();
            this.panelOtherSet = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.cbxOtherTimeLevel = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxPlayTimeLevel = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbxDayPlayEndTime = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxOtherSoundType = new System.Windows.Forms.ComboBox();
            this.cbxDayPlayBeginTime = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.BtbAdv = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.Txt_Url = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.customerTextBox3 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.checkBox30 = new System.Windows.Forms.CheckBox();
            this.checkBox28 = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.checkBox29 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.customerTextBox4 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.txtCwShowTimes = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.dymicShowTimes = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxSpeed = new System.Windows.Forms.ComboBox();
            this.cbxFourColor = new System.Windows.Forms.ComboBox();
            this.label63 = new System.Windows.Forms.Label();
            this.cbxThreeColor = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.cbxTwoColor = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.cbxOneColor = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox34 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.chkLineFixFullToTemp = new System.Windows.Forms.CheckBox();
            this.chkLineTempAutoToFix = new System.Windows.Forms.CheckBox();
            this.tbRecogniseSet = new System.Windows.Forms.TabPage();
            this.panelRecogniseSet = new System.Windows.Forms.Panel();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtSameVehicleNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtSpecialVehicleNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkBox32 = new System.Windows.Forms.CheckBox();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox6 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label39 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox4 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.textBox3 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtAutoDeleteDays = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxDoubleMatchPrecision = new System.Windows.Forms.ComboBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbxDoubleMatchModel = new System.Windows.Forms.ComboBox();
            this.customerTextBox1 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.chkAutoDeleteInvalidationCar = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.chkFirstNumOutUse = new System.Windows.Forms.CheckBox();
            this.textBox2 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxOutMatchPrecision = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.cbxOutMatchModel = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.chkOutShowDialog = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox1 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.chkFirstNumInUse = new System.Windows.Forms.CheckBox();
            this.chkInShowDialog = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbxInMatchModel = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbxInMatchPrecision = new System.Windows.Forms.ComboBox();
            this.panelBottom.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.tbGeneral.SuspendLayout();
            this.tbpMoneySet.SuspendLayout();
            this.panelMoneySet.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tbpOnLineSet.SuspendLayout();
            this.panelOnLineSet.SuspendLayout();
            this.grpETCParmSet.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbxRepatView.SuspendLayout();
            this.tbpOtherSet.SuspendLayout();
            this.panelOtherSet.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tbRecogniseSet.SuspendLayout();
            this.panelRecogniseSet.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "交班信息选择键.png");
            this.imageList1.Images.SetKeyName(1, "交班信息正常键.png");
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.panelBottom.Controls.Add(this.panelButton);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 436);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(838, 56);
            this.panelBottom.TabIndex = 3;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnSave);
            this.panelButton.Controls.Add(this.btnCancel);
            this.panelButton.Location = new System.Drawing.Point(301, 7);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(197, 45);
            this.panelButton.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(3, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(100, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // tbGeneral
            // 
            this.tbGeneral.ArrowColor = System.Drawing.Color.RoyalBlue;
            this.tbGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.tbGeneral.BaseColor = System.Drawing.Color.LightSteelBlue;
            this.tbGeneral.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.tbGeneral.Controls.Add(this.tbpMoneySet);
            this.tbGeneral.Controls.Add(this.tbpOnLineSet);
            this.tbGeneral.Controls.Add(this.tbpOtherSet);
            this.tbGeneral.Controls.Add(this.tbRecogniseSet);
            this.tbGeneral.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tbGeneral.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbGeneral.HotTrack = true;
            this.tbGeneral.ImageList = this.imageList1;
            this.tbGeneral.ItemSize = new System.Drawing.Size(208, 28);
            this.tbGeneral.Location = new System.Drawing.Point(0, 0);
            this.tbGeneral.Multiline = true;
            this.tbGeneral.Name = "tbGeneral";
            this.tbGeneral.Padding = new System.Drawing.Point(16, 8);
            this.tbGeneral.SelectedIndex = 0;
            this.tbGeneral.ShowClose = false;
            this.tbGeneral.ShowToolTips = true;
            this.tbGeneral.Size = new System.Drawing.Size(838, 445);
            this.tbGeneral.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tbGeneral.TabIndex = 0;
            // 
            // tbpMoneySet
            // 
            this.tbpMoneySet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.tbpMoneySet.Controls.Add(this.panelMoneySet);
            this.tbpMoneySet.Location = new System.Drawing.Point(4, 32);
            this.tbpMoneySet.Name = "tbpMoneySet";
            this.tbpMoneySet.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMoneySet.Size = new System.Drawing.Size(830, 409);
            this.tbpMoneySet.TabIndex = 0;
            this.tbpMoneySet.Text = "收费设置";
            // 
            // panelMoneySet
            // 
            this.panelMoneySet.Controls.Add(this.groupBox7);
            this.panelMoneySet.Controls.Add(this.groupBox6);
            this.panelMoneySet.Controls.Add(this.groupBox5);
            this.panelMoneySet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelMoneySet.Location = new System.Drawing.Point(32, 6);
            this.panelMoneySet.Name = "panelMoneySet";
            this.panelMoneySet.Size = new System.Drawing.Size(764, 392);
            this.panelMoneySet.TabIndex = 16;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbxMoneyFreeCause);
            this.groupBox7.Controls.Add(this.checkBox31);
            this.groupBox7.Controls.Add(this.customerTextBox7);
            this.groupBox7.Controls.Add(this.label53);
            this.groupBox7.Controls.Add(this.checkBox36);
            this.groupBox7.Controls.Add(this.checkBox17);
            this.groupBox7.Controls.Add(this.checkBox19);
            this.groupBox7.Controls.Add(this.checkBox22);
            this.groupBox7.Controls.Add(this.chkMoneyDiscount);
            this.groupBox7.Controls.Add(this.deleteCase);
            this.groupBox7.Controls.Add(this.chkMoneyDecimal);
            this.groupBox7.Controls.Add(this.btnSaveCase);
            this.groupBox7.Controls.Add(this.chkMoneyFree);
            this.groupBox7.Controls.Add(this.cbxDialogType);
            this.groupBox7.Controls.Add(this.chkMoneyUpdate);
            this.groupBox7.Controls.Add(this.cbxMoneyDialogTime);
            this.groupBox7.Controls.Add(this.label50);
            this.groupBox7.Controls.Add(this.label51);
            this.groupBox7.Controls.Add(this.label52);
            this.groupBox7.Controls.Add(this.chkMoneyFixOverTime);
            this.groupBox7.Controls.Add(this.CheckMsgLCD);
            this.groupBox7.Controls.Add(this.checkBox1);
            this.groupBox7.Controls.Add(this.chkMoneyFreeCardSnatch);
            this.groupBox7.Location = new System.Drawing.Point(12, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(469, 361);
            this.groupBox7.TabIndex = 48;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "收费设置";
            // 
            // cbxMoneyFreeCause
            // 
            this.cbxMoneyFreeCause.FormattingEnabled = true;
            this.cbxMoneyFreeCause.Location = new System.Drawing.Point(100, 289);
            this.cbxMoneyFreeCause.Name = "cbxMoneyFreeCause";
            this.cbxMoneyFreeCause.Size = new System.Drawing.Size(145, 25);
            this.cbxMoneyFreeCause.TabIndex = 28;
            this.cbxMoneyFreeCause.Tag = "MoneyFreeCause";
            // 
            // checkBox31
            // 
            this.checkBox31.AutoSize = true;
            this.checkBox31.Location = new System.Drawing.Point(19, 248);
            this.checkBox31.Name = "checkBox31";
            this.checkBox31.Size = new System.Drawing.Size(123, 21);
            this.checkBox31.TabIndex = 53;
            this.checkBox31.Tag = "DenyNeedPayMoney";
            this.checkBox31.Text = "延期前需补交欠费";
            this.checkBox31.UseVisualStyleBackColor = true;
            // 
            // customerTextBox7
            // 
            this.customerTextBox7.EmptyMessage = null;
            this.customerTextBox7.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox7.ErrorIcon")));
            this.customerTextBox7.ErrorMessage = null;
            this.customerTextBox7.Location = new System.Drawing.Point(352, 249);
            this.customerTextBox7.MaxLength = 4;
            this.customerTextBox7.Name = "customerTextBox7";
            this.customerTextBox7.RegexExpression = null;
            this.customerTextBox7.Size = new System.Drawing.Size(46, 23);
            this.customerTextBox7.TabIndex = 52;
            this.customerTextBox7.Tag = "TempCarMaxMoney";
            this.customerTextBox7.Text = "0";
            this.customerTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.customerTextBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(219, 248);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(140, 17);
            this.label53.TabIndex = 51;
            this.label53.Text = "单次最高收费限额（元）";
            // 
            // checkBox36
            // 
            this.checkBox36.AutoSize = true;
            this.checkBox36.Checked = true;
            this.checkBox36.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox36.Location = new System.Drawing.Point(19, 176);
            this.checkBox36.Name = "checkBox36";
            this.checkBox36.Size = new System.Drawing.Size(164, 21);
            this.checkBox36.TabIndex = 50;
            this.checkBox36.Tag = "XueJiaoByBlueCar";
            this.checkBox36.Text = "学牌车/教练车当小车处理";
            this.checkBox36.UseVisualStyleBackColor = true;
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(19, 212);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(159, 21);
            this.checkBox17.TabIndex = 50;
            this.checkBox17.Tag = "MonthStopByTempIn";
            this.checkBox17.Text = "月租车报停当临时车入场";
            this.checkBox17.UseVisualStyleBackColor = true;
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.Location = new System.Drawing.Point(219, 218);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(147, 21);
            this.checkBox19.TabIndex = 47;
            this.checkBox19.Tag = "OutQueueModel";
            this.checkBox19.Text = "出口车牌识别队列模式";
            this.checkBox19.UseVisualStyleBackColor = true;
            // 
            // checkBox22
            // 
            this.checkBox22.AutoSize = true;
            this.checkBox22.Location = new System.Drawing.Point(219, 218);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(147, 21);
            this.checkBox22.TabIndex = 46;
            this.checkBox22.Tag = "InQueueModel";
            this.checkBox22.Text = "入口车牌识别队列模式";
            this.checkBox22.UseVisualStyleBackColor = true;
            this.checkBox22.Visible = false;
            // 
            // chkMoneyDiscount
            // 
            this.chkMoneyDiscount.AutoSize = true;
            this.chkMoneyDiscount.Location = new System.Drawing.Point(19, 32);
            this.chkMoneyDiscount.Name = "chkMoneyDiscount";
            this.chkMoneyDiscount.Size = new System.Drawing.Size(87, 21);
            this.chkMoneyDiscount.TabIndex = 24;
            this.chkMoneyDiscount.Tag = "MoneyDiscount";
            this.chkMoneyDiscount.Text = "收费可打折";
            this.chkMoneyDiscount.UseVisualStyleBackColor = true;
            // 
            // deleteCase
            // 
            this.deleteCase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deleteCase.BackgroundImage")));
            this.deleteCase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.deleteCase.FlatAppearance.BorderSize = 0;
            this.deleteCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteCase.Location = new System.Drawing.Point(329, 288);
            this.deleteCase.Name = "deleteCase";
            this.deleteCase.Size = new System.Drawing.Size(62, 23);
            this.deleteCase.TabIndex = 39;
            this.deleteCase.Text = "删除";
            this.deleteCase.UseVisualStyleBackColor = true;
            this.deleteCase.Click += new System.EventHandler(this.deleteCase_Click);
            // 
            // chkMoneyDecimal
            // 
            this.chkMoneyDecimal.AutoSize = true;
            this.chkMoneyDecimal.Location = new System.Drawing.Point(19, 68);
            this.chkMoneyDecimal.Name = "chkMoneyDecimal";
            this.chkMoneyDecimal.Size = new System.Drawing.Size(99, 21);
            this.chkMoneyDecimal.TabIndex = 25;
            this.chkMoneyDecimal.Tag = "MoneyDecimal";
            this.chkMoneyDecimal.Text = "收费有小数点";
            this.chkMoneyDecimal.UseVisualStyleBackColor = true;
            // 
            // btnSaveCase
            // 
            this.btnSaveCase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveCase.BackgroundImage")));
            this.btnSaveCase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveCase.FlatAppearance.BorderSize = 0;
            this.btnSaveCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveCase.Location = new System.Drawing.Point(256, 288);
            this.btnSaveCase.Name = "btnSaveCase";
            this.btnSaveCase.Size = new System.Drawing.Size(62, 24);
            this.btnSaveCase.TabIndex = 38;
            this.btnSaveCase.Text = "保存";
            this.btnSaveCase.UseVisualStyleBackColor = true;
            this.btnSaveCase.Click += new System.EventHandler(this.btnSaveCase_Click);
            // 
            // chkMoneyFree
            // 
            this.chkMoneyFree.AutoSize = true;
            this.chkMoneyFree.Location = new System.Drawing.Point(219, 32);
            this.chkMoneyFree.Name = "chkMoneyFree";
            this.chkMoneyFree.Size = new System.Drawing.Size(147, 21);
            this.chkMoneyFree.TabIndex = 26;
            this.chkMoneyFree.Tag = "MoneyFree";
            this.chkMoneyFree.Text = "临时车出场可选择免费";
            this.chkMoneyFree.UseVisualStyleBackColor = true;
            this.chkMoneyFree.CheckedChanged += new System.EventHandler(this.chkMoneyFree_CheckedChanged);
            // 
            // cbxDialogType
            // 
            this.cbxDialogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDialogType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDialogType.FormattingEnabled = true;
            this.cbxDialogType.Location = new System.Drawing.Point(315, 154);
            this.cbxDialogType.Name = "cbxDialogType";
            this.cbxDialogType.Size = new System.Drawing.Size(82, 25);
            this.cbxDialogType.TabIndex = 37;
            this.cbxDialogType.Tag = "MoneyDialogType";
            this.cbxDialogType.SelectedIndexChanged += new System.EventHandler(this.cbxDialogType_SelectedIndexChanged);
            // 
            // chkMoneyUpdate
            // 
            this.chkMoneyUpdate.AutoSize = true;
            this.chkMoneyUpdate.Location = new System.Drawing.Point(219, 62);
            this.chkMoneyUpdate.Name = "chkMoneyUpdate";
            this.chkMoneyUpdate.Size = new System.Drawing.Size(135, 21);
            this.chkMoneyUpdate.TabIndex = 27;
            this.chkMoneyUpdate.Tag = "MoneyUpdate";
            this.chkMoneyUpdate.Text = "收费窗口可更改车类";
            this.chkMoneyUpdate.UseVisualStyleBackColor = true;
            // 
            // cbxMoneyDialogTime
            // 
            this.cbxMoneyDialogTime.EmptyMessage = null;
            this.cbxMoneyDialogTime.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxMoneyDialogTime.ErrorIcon")));
            this.cbxMoneyDialogTime.ErrorMessage = null;
            this.cbxMoneyDialogTime.Location = new System.Drawing.Point(348, 122);
            this.cbxMoneyDialogTime.MaxLength = 4;
            this.cbxMoneyDialogTime.Name = "cbxMoneyDialogTime";
            this.cbxMoneyDialogTime.RegexExpression = null;
            this.cbxMoneyDialogTime.Size = new System.Drawing.Size(49, 23);
            this.cbxMoneyDialogTime.TabIndex = 36;
            this.cbxMoneyDialogTime.Tag = "MoneyDialogTime";
            this.cbxMoneyDialogTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cbxMoneyDialogTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(220, 158);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(92, 17);
            this.label50.TabIndex = 35;
            this.label50.Text = "收费窗口超时后";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(17, 293);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 17);
            this.label51.TabIndex = 29;
            this.label51.Text = "免费放行原因";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(220, 125);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(124, 17);
            this.label52.TabIndex = 34;
            this.label52.Text = "收费窗口显示时间(秒)";
            // 
            // chkMoneyFixOverTime
            // 
            this.chkMoneyFixOverTime.AutoSize = true;
            this.chkMoneyFixOverTime.Location = new System.Drawing.Point(19, 140);
            this.chkMoneyFixOverTime.Name = "chkMoneyFixOverTime";
            this.chkMoneyFixOverTime.Size = new System.Drawing.Size(159, 21);
            this.chkMoneyFixOverTime.TabIndex = 30;
            this.chkMoneyFixOverTime.Tag = "MoneyFixOverTime";
            this.chkMoneyFixOverTime.Text = "月租车过期按临时车收费";
            this.chkMoneyFixOverTime.UseVisualStyleBackColor = true;
            // 
            // CheckMsgLCD
            // 
            this.CheckMsgLCD.AutoSize = true;
            this.CheckMsgLCD.Enabled = false;
            this.CheckMsgLCD.Location = new System.Drawing.Point(219, 188);
            this.CheckMsgLCD.Name = "CheckMsgLCD";
            this.CheckMsgLCD.Size = new System.Drawing.Size(194, 21);
            this.CheckMsgLCD.TabIndex = 31;
            this.CheckMsgLCD.Tag = "AutoCloseMsgToLCD";
            this.CheckMsgLCD.Text = "收费窗口自动关闭后通知LCD屏";
            this.CheckMsgLCD.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(219, 92);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(123, 21);
            this.checkBox1.TabIndex = 31;
            this.checkBox1.Tag = "MoneyGiveUpOpen";
            this.checkBox1.Text = "临时车可放弃开闸";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // chkMoneyFreeCardSnatch
            // 
            this.chkMoneyFreeCardSnatch.AutoSize = true;
            this.chkMoneyFreeCardSnatch.Location = new System.Drawing.Point(19, 104);
            this.chkMoneyFreeCardSnatch.Name = "chkMoneyFreeCardSnatch";
            this.chkMoneyFreeCardSnatch.Size = new System.Drawing.Size(111, 21);
            this.chkMoneyFreeCardSnatch.TabIndex = 32;
            this.chkMoneyFreeCardSnatch.Tag = "MoneyFreeCardSnatch";
            this.chkMoneyFreeCardSnatch.Text = "免费车证件抓拍";
            this.chkMoneyFreeCardSnatch.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.txtMonthNoInPayMoney);
            this.groupBox6.Controls.Add(this.chkMonthA);
            this.groupBox6.Controls.Add(this.cbxTempCardTypeD);
            this.groupBox6.Controls.Add(this.cbxTempCardTypeC);
            this.groupBox6.Controls.Add(this.cbxTempCardTypeB);
            this.groupBox6.Controls.Add(this.cbxTempCardTypeA);
            this.groupBox6.Controls.Add(this.label47);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.txtTempNoInPayMoney);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.chkTempNoInPay);
            this.groupBox6.Controls.Add(this.chkMonthC);
            this.groupBox6.Controls.Add(this.chkMonthNoInPay);
            this.groupBox6.Controls.Add(this.label48);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label45);
            this.groupBox6.Controls.Add(this.label46);
            this.groupBox6.Controls.Add(this.chkMonthB);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.chkMonthD);
            this.groupBox6.Controls.Add(this.label43);
            this.groupBox6.Location = new System.Drawing.Point(487, 108);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(262, 256);
            this.groupBox6.TabIndex = 47;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "月租车收费设置";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(11, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(248, 17);
            this.label20.TabIndex = 46;
            this.label20.Text = "注：勾选后此月租车在有效期内按指车类收费";
            // 
            // txtMonthNoInPayMoney
            // 
            this.txtMonthNoInPayMoney.EmptyMessage = null;
            this.txtMonthNoInPayMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtMonthNoInPayMoney.ErrorIcon")));
            this.txtMonthNoInPayMoney.ErrorMessage = null;
            this.txtMonthNoInPayMoney.Location = new System.Drawing.Point(183, 189);
            this.txtMonthNoInPayMoney.MaxLength = 3;
            this.txtMonthNoInPayMoney.Name = "txtMonthNoInPayMoney";
            this.txtMonthNoInPayMoney.RegexExpression = null;
            this.txtMonthNoInPayMoney.Size = new System.Drawing.Size(35, 23);
            this.txtMonthNoInPayMoney.TabIndex = 40;
            this.txtMonthNoInPayMoney.Tag = "MonthNoInPayMoney";
            this.txtMonthNoInPayMoney.Text = "5";
            this.txtMonthNoInPayMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMonthNoInPayMoney.TextChanged += new System.EventHandler(this.txtMonthNoInPayMoney_TextChanged);
            this.txtMonthNoInPayMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // chkMonthA
            // 
            this.chkMonthA.AutoSize = true;
            this.chkMonthA.Location = new System.Drawing.Point(15, 41);
            this.chkMonthA.Name = "chkMonthA";
            this.chkMonthA.Size = new System.Drawing.Size(71, 21);
            this.chkMonthA.TabIndex = 24;
            this.chkMonthA.Tag = "MonthA";
            this.chkMonthA.Text = "月租车A";
            this.chkMonthA.UseVisualStyleBackColor = true;
            this.chkMonthA.CheckedChanged += new System.EventHandler(this.chkMonthA_CheckedChanged);
            // 
            // cbxTempCardTypeD
            // 
            this.cbxTempCardTypeD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempCardTypeD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTempCardTypeD.FormattingEnabled = true;
            this.cbxTempCardTypeD.Location = new System.Drawing.Point(154, 141);
            this.cbxTempCardTypeD.Name = "cbxTempCardTypeD";
            this.cbxTempCardTypeD.Size = new System.Drawing.Size(82, 25);
            this.cbxTempCardTypeD.TabIndex = 26;
            this.cbxTempCardTypeD.Tag = "MonthDPayCardType";
            // 
            // cbxTempCardTypeC
            // 
            this.cbxTempCardTypeC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempCardTypeC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTempCardTypeC.FormattingEnabled = true;
            this.cbxTempCardTypeC.Location = new System.Drawing.Point(154, 107);
            this.cbxTempCardTypeC.Name = "cbxTempCardTypeC";
            this.cbxTempCardTypeC.Size = new System.Drawing.Size(82, 25);
            this.cbxTempCardTypeC.TabIndex = 26;
            this.cbxTempCardTypeC.Tag = "MonthCPayCardType";
            // 
            // cbxTempCardTypeB
            // 
            this.cbxTempCardTypeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempCardTypeB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTempCardTypeB.FormattingEnabled = true;
            this.cbxTempCardTypeB.Location = new System.Drawing.Point(154, 73);
            this.cbxTempCardTypeB.Name = "cbxTempCardTypeB";
            this.cbxTempCardTypeB.Size = new System.Drawing.Size(82, 25);
            this.cbxTempCardTypeB.TabIndex = 26;
            this.cbxTempCardTypeB.Tag = "MonthBPayCardType";
            // 
            // cbxTempCardTypeA
            // 
            this.cbxTempCardTypeA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempCardTypeA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTempCardTypeA.FormattingEnabled = true;
            this.cbxTempCardTypeA.Location = new System.Drawing.Point(154, 39);
            this.cbxTempCardTypeA.Name = "cbxTempCardTypeA";
            this.cbxTempCardTypeA.Size = new System.Drawing.Size(82, 25);
            this.cbxTempCardTypeA.TabIndex = 26;
            this.cbxTempCardTypeA.Tag = "MonthAPayCardType";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(220, 225);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(37, 17);
            this.label47.TabIndex = 45;
            this.label47.Text = "元/次";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(80, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 17);
            this.label5.TabIndex = 28;
            this.label5.Text = "→";
            // 
            // txtTempNoInPayMoney
            // 
            this.txtTempNoInPayMoney.EmptyMessage = null;
            this.txtTempNoInPayMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTempNoInPayMoney.ErrorIcon")));
            this.txtTempNoInPayMoney.ErrorMessage = null;
            this.txtTempNoInPayMoney.Location = new System.Drawing.Point(167, 222);
            this.txtTempNoInPayMoney.MaxLength = 3;
            this.txtTempNoInPayMoney.Name = "txtTempNoInPayMoney";
            this.txtTempNoInPayMoney.RegexExpression = null;
            this.txtTempNoInPayMoney.Size = new System.Drawing.Size(45, 23);
            this.txtTempNoInPayMoney.TabIndex = 44;
            this.txtTempNoInPayMoney.Tag = "TempNoInPayMoney";
            this.txtTempNoInPayMoney.Text = "5";
            this.txtTempNoInPayMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTempNoInPayMoney.TextChanged += new System.EventHandler(this.txtMonthNoInPayMoney_TextChanged);
            this.txtTempNoInPayMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(100, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 30;
            this.label9.Text = "收费车类";
            // 
            // chkTempNoInPay
            // 
            this.chkTempNoInPay.AutoSize = true;
            this.chkTempNoInPay.Location = new System.Drawing.Point(16, 223);
            this.chkTempNoInPay.Name = "chkTempNoInPay";
            this.chkTempNoInPay.Size = new System.Drawing.Size(147, 21);
            this.chkTempNoInPay.TabIndex = 43;
            this.chkTempNoInPay.Tag = "TempNoInPay";
            this.chkTempNoInPay.Text = "临时车无入场记录收费";
            this.chkTempNoInPay.UseVisualStyleBackColor = true;
            this.chkTempNoInPay.CheckedChanged += new System.EventHandler(this.chkMonthA_CheckedChanged);
            // 
            // chkMonthC
            // 
            this.chkMonthC.AutoSize = true;
            this.chkMonthC.Location = new System.Drawing.Point(16, 108);
            this.chkMonthC.Name = "chkMonthC";
            this.chkMonthC.Size = new System.Drawing.Size(71, 21);
            this.chkMonthC.TabIndex = 32;
            this.chkMonthC.Tag = "MonthC";
            this.chkMonthC.Text = "月租车C";
            this.chkMonthC.UseVisualStyleBackColor = true;
            this.chkMonthC.CheckedChanged += new System.EventHandler(this.chkMonthA_CheckedChanged);
            // 
            // chkMonthNoInPay
            // 
            this.chkMonthNoInPay.AutoSize = true;
            this.chkMonthNoInPay.Location = new System.Drawing.Point(16, 190);
            this.chkMonthNoInPay.Name = "chkMonthNoInPay";
            this.chkMonthNoInPay.Size = new System.Drawing.Size(171, 21);
            this.chkMonthNoInPay.TabIndex = 42;
            this.chkMonthNoInPay.Tag = "MonthNoInPay";
            this.chkMonthNoInPay.Text = "月租车过期无入场记录收费";
            this.chkMonthNoInPay.UseVisualStyleBackColor = true;
            this.chkMonthNoInPay.CheckedChanged += new System.EventHandler(this.chkMonthA_CheckedChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(220, 192);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(37, 17);
            this.label48.TabIndex = 41;
            this.label48.Text = "元/次";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(80, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 17);
            this.label7.TabIndex = 36;
            this.label7.Text = "→";
            this.label7.UseWaitCursor = true;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(98, 110);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(56, 17);
            this.label45.TabIndex = 38;
            this.label45.Text = "收费车类";
            this.label45.UseWaitCursor = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(98, 144);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(56, 17);
            this.label46.TabIndex = 39;
            this.label46.Text = "收费车类";
            this.label46.UseWaitCursor = true;
            // 
            // chkMonthB
            // 
            this.chkMonthB.AutoSize = true;
            this.chkMonthB.Location = new System.Drawing.Point(16, 73);
            this.chkMonthB.Name = "chkMonthB";
            this.chkMonthB.Size = new System.Drawing.Size(71, 21);
            this.chkMonthB.TabIndex = 25;
            this.chkMonthB.Tag = "MonthB";
            this.chkMonthB.Text = "月租车B";
            this.chkMonthB.UseVisualStyleBackColor = true;
            this.chkMonthB.CheckedChanged += new System.EventHandler(this.chkMonthA_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(80, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 17);
            this.label8.TabIndex = 37;
            this.label8.Text = "→";
            this.label8.UseWaitCursor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(80, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 17);
            this.label6.TabIndex = 29;
            this.label6.Text = "→";
            this.label6.UseWaitCursor = true;
            // 
            // chkMonthD
            // 
            this.chkMonthD.AutoSize = true;
            this.chkMonthD.Location = new System.Drawing.Point(16, 143);
            this.chkMonthD.Name = "chkMonthD";
            this.chkMonthD.Size = new System.Drawing.Size(72, 21);
            this.chkMonthD.TabIndex = 33;
            this.chkMonthD.Tag = "MonthD";
            this.chkMonthD.Text = "月租车D";
            this.chkMonthD.UseVisualStyleBackColor = true;
            this.chkMonthD.CheckedChanged += new System.EventHandler(this.chkMonthA_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(100, 76);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(56, 17);
            this.label43.TabIndex = 31;
            this.label43.Text = "收费车类";
            this.label43.UseWaitCursor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.cbxAllowResortTime);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.cbxMoneyOverTime);
            this.groupBox5.Location = new System.Drawing.Point(487, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(262, 98);
            this.groupBox5.TabIndex = 46;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "证件抓拍设置";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 17);
            this.label18.TabIndex = 16;
            this.label18.Text = "登录相机账号";
            // 
            // cbxAllowResortTime
            // 
            this.cbxAllowResortTime.EmptyMessage = null;
            this.cbxAllowResortTime.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxAllowResortTime.ErrorIcon")));
            this.cbxAllowResortTime.ErrorMessage = null;
            this.cbxAllowResortTime.Location = new System.Drawing.Point(102, 22);
            this.cbxAllowResortTime.MaxLength = 20;
            this.cbxAllowResortTime.Name = "cbxAllowResortTime";
            this.cbxAllowResortTime.RegexExpression = null;
            this.cbxAllowResortTime.Size = new System.Drawing.Size(134, 23);
            this.cbxAllowResortTime.TabIndex = 17;
            this.cbxAllowResortTime.Tag = "LoginCameraName";
            this.cbxAllowResortTime.Text = "admin";
            this.cbxAllowResortTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 63);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 17);
            this.label21.TabIndex = 19;
            this.label21.Text = "登录相机密码";
            // 
            // cbxMoneyOverTime
            // 
            this.cbxMoneyOverTime.EmptyMessage = null;
            this.cbxMoneyOverTime.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("cbxMoneyOverTime.ErrorIcon")));
            this.cbxMoneyOverTime.ErrorMessage = null;
            this.cbxMoneyOverTime.Location = new System.Drawing.Point(104, 60);
            this.cbxMoneyOverTime.MaxLength = 20;
            this.cbxMoneyOverTime.Name = "cbxMoneyOverTime";
            this.cbxMoneyOverTime.PasswordChar = '*';
            this.cbxMoneyOverTime.RegexExpression = null;
            this.cbxMoneyOverTime.Size = new System.Drawing.Size(132, 23);
            this.cbxMoneyOverTime.TabIndex = 20;
            this.cbxMoneyOverTime.Tag = "LoginCameraPwd";
            this.cbxMoneyOverTime.Text = "CAMERA_PASSWORD";
            this.cbxMoneyOverTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbpOnLineSet
            // 
            this.tbpOnLineSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.tbpOnLineSet.Controls.Add(this.panelOnLineSet);
            this.tbpOnLineSet.Location = new System.Drawing.Point(4, 32);
            this.tbpOnLineSet.Name = "tbpOnLineSet";
            this.tbpOnLineSet.Padding = new System.Windows.Forms.Padding(3);
            this.tbpOnLineSet.Size = new System.Drawing.Size(830, 409);
            this.tbpOnLineSet.TabIndex = 1;
            this.tbpOnLineSet.Text = "在线监控设置";
            // 
            // panelOnLineSet
            // 
            this.panelOnLineSet.Controls.Add(this.grpETCParmSet);
            this.panelOnLineSet.Controls.Add(this.groupBox11);
            this.panelOnLineSet.Controls.Add(this.groupBox9);
            this.panelOnLineSet.Controls.Add(this.groupBox8);
            this.panelOnLineSet.Controls.Add(this.gbxRepatView);
            this.panelOnLineSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelOnLineSet.Location = new System.Drawing.Point(38, 3);
            this.panelOnLineSet.Name = "panelOnLineSet";
            this.panelOnLineSet.Size = new System.Drawing.Size(754, 400);
            this.panelOnLineSet.TabIndex = 10;
            // 
            // grpETCParmSet
            // 
            this.grpETCParmSet.Controls.Add(this.ctxtETCServerPort);
            this.grpETCParmSet.Controls.Add(this.label38);
            this.grpETCParmSet.Controls.Add(this.chkIsEnableETCPay);
            this.grpETCParmSet.Location = new System.Drawing.Point(424, 212);
            this.grpETCParmSet.Name = "grpETCParmSet";
            this.grpETCParmSet.Size = new System.Drawing.Size(323, 52);
            this.grpETCParmSet.TabIndex = 29;
            this.grpETCParmSet.TabStop = false;
            this.grpETCParmSet.Text = "ETC参数设置";
            // 
            // ctxtETCServerPort
            // 
            this.ctxtETCServerPort.EmptyMessage = null;
            this.ctxtETCServerPort.Enabled = false;
            this.ctxtETCServerPort.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("ctxtETCServerPort.ErrorIcon")));
            this.ctxtETCServerPort.ErrorMessage = null;
            this.ctxtETCServerPort.Location = new System.Drawing.Point(189, 22);
            this.ctxtETCServerPort.MaxLength = 5;
            this.ctxtETCServerPort.Name = "ctxtETCServerPort";
            this.ctxtETCServerPort.RegexExpression = null;
            this.ctxtETCServerPort.Size = new System.Drawing.Size(61, 23);
            this.ctxtETCServerPort.TabIndex = 67;
            this.ctxtETCServerPort.Tag = "ETCServerPort";
            this.ctxtETCServerPort.Text = "9000";
            this.ctxtETCServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ctxtETCServerPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(149, 25);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(44, 17);
            this.label38.TabIndex = 66;
            this.label38.Text = "端口：";
            // 
            // chkIsEnableETCPay
            // 
            this.chkIsEnableETCPay.AutoSize = true;
            this.chkIsEnableETCPay.Location = new System.Drawing.Point(36, 23);
            this.chkIsEnableETCPay.Name = "chkIsEnableETCPay";
            this.chkIsEnableETCPay.Size = new System.Drawing.Size(97, 21);
            this.chkIsEnableETCPay.TabIndex = 0;
            this.chkIsEnableETCPay.Tag = "IsEnableETCPay";
            this.chkIsEnableETCPay.Text = "启用ETC支付";
            this.chkIsEnableETCPay.UseVisualStyleBackColor = true;
            this.chkIsEnableETCPay.CheckedChanged += new System.EventHandler(this.chkIsEnableETCPay_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cbxPrintFont);
            this.groupBox11.Controls.Add(this.cbxTitleFont);
            this.groupBox11.Controls.Add(this.chkOtherPrintBill);
            this.groupBox11.Controls.Add(this.checkBox13);
            this.groupBox11.Controls.Add(this.chkOtherAutoPrint);
            this.groupBox11.Controls.Add(this.label49);
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Controls.Add(this.btnPrintView);
            this.groupBox11.Controls.Add(this.txtCompanyname);
            this.groupBox11.Controls.Add(this.txtPrintTitle);
            this.groupBox11.Controls.Add(this.label2);
            this.groupBox11.Controls.Add(this.label1);
            this.groupBox11.Location = new System.Drawing.Point(7, 270);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(405, 125);
            this.groupBox11.TabIndex = 28;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "打印票据设置";
            // 
            // cbxPrintFont
            // 
            this.cbxPrintFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPrintFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxPrintFont.FormattingEnabled = true;
            this.cbxPrintFont.Location = new System.Drawing.Point(329, 73);
            this.cbxPrintFont.Name = "cbxPrintFont";
            this.cbxPrintFont.Size = new System.Drawing.Size(62, 25);
            this.cbxPrintFont.TabIndex = 38;
            this.cbxPrintFont.Tag = "PrintFont";
            // 
            // cbxTitleFont
            // 
            this.cbxTitleFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTitleFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTitleFont.FormattingEnabled = true;
            this.cbxTitleFont.Location = new System.Drawing.Point(329, 45);
            this.cbxTitleFont.Name = "cbxTitleFont";
            this.cbxTitleFont.Size = new System.Drawing.Size(62, 25);
            this.cbxTitleFont.TabIndex = 36;
            this.cbxTitleFont.Tag = "TitleFont";
            // 
            // chkOtherPrintBill
            // 
            this.chkOtherPrintBill.AutoSize = true;
            this.chkOtherPrintBill.Location = new System.Drawing.Point(23, 21);
            this.chkOtherPrintBill.Name = "chkOtherPrintBill";
            this.chkOtherPrintBill.Size = new System.Drawing.Size(99, 21);
            this.chkOtherPrintBill.TabIndex = 39;
            this.chkOtherPrintBill.Tag = "OtherPrintBill";
            this.chkOtherPrintBill.Text = "收费票据打印";
            this.chkOtherPrintBill.UseVisualStyleBackColor = true;
            this.chkOtherPrintBill.CheckedChanged += new System.EventHandler(this.chkOtherPrintBill_CheckedChanged);
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(267, 21);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(135, 21);
            this.checkBox13.TabIndex = 41;
            this.checkBox13.Tag = "OtherChangePrint";
            this.checkBox13.Text = "换班登录可打印小票";
            this.checkBox13.UseVisualStyleBackColor = true;
            // 
            // chkOtherAutoPrint
            // 
            this.chkOtherAutoPrint.AutoSize = true;
            this.chkOtherAutoPrint.Location = new System.Drawing.Point(144, 21);
            this.chkOtherAutoPrint.Name = "chkOtherAutoPrint";
            this.chkOtherAutoPrint.Size = new System.Drawing.Size(99, 21);
            this.chkOtherAutoPrint.TabIndex = 40;
            this.chkOtherAutoPrint.Tag = "OtherAutoPrint";
            this.chkOtherAutoPrint.Text = "自动打印票据";
            this.chkOtherAutoPrint.UseVisualStyleBackColor = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(295, 79);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(32, 17);
            this.label49.TabIndex = 37;
            this.label49.Text = "字体";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(295, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "字体";
            // 
            // btnPrintView
            // 
            this.btnPrintView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrintView.BackgroundImage")));
            this.btnPrintView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintView.FlatAppearance.BorderSize = 0;
            this.btnPrintView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrintView.Location = new System.Drawing.Point(317, 100);
            this.btnPrintView.Name = "btnPrintView";
            this.btnPrintView.Size = new System.Drawing.Size(75, 23);
            this.btnPrintView.TabIndex = 34;
            this.btnPrintView.Text = "打印测试";
            this.btnPrintView.UseVisualStyleBackColor = true;
            this.btnPrintView.Click += new System.EventHandler(this.btnPrintView_Click);
            // 
            // txtCompanyname
            // 
            this.txtCompanyname.EmptyMessage = null;
            this.txtCompanyname.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCompanyname.ErrorIcon")));
            this.txtCompanyname.ErrorMessage = null;
            this.txtCompanyname.Location = new System.Drawing.Point(101, 76);
            this.txtCompanyname.MaxLength = 20;
            this.txtCompanyname.Name = "txtCompanyname";
            this.txtCompanyname.RegexExpression = null;
            this.txtCompanyname.Size = new System.Drawing.Size(185, 23);
            this.txtCompanyname.TabIndex = 33;
            this.txtCompanyname.Tag = "PrintCompanyName";
            // 
            // txtPrintTitle
            // 
            this.txtPrintTitle.EmptyMessage = null;
            this.txtPrintTitle.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtPrintTitle.ErrorIcon")));
            this.txtPrintTitle.ErrorMessage = null;
            this.txtPrintTitle.Location = new System.Drawing.Point(101, 47);
            this.txtPrintTitle.MaxLength = 20;
            this.txtPrintTitle.Name = "txtPrintTitle";
            this.txtPrintTitle.RegexExpression = null;
            this.txtPrintTitle.Size = new System.Drawing.Size(185, 23);
            this.txtPrintTitle.TabIndex = 32;
            this.txtPrintTitle.Tag = "PrintTitle";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "打印公司名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = " 打印标题";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnFolderSelect);
            this.groupBox9.Controls.Add(this.label42);
            this.groupBox9.Controls.Add(this.txtImageSavePath);
            this.groupBox9.Controls.Add(this.customerTextBox5);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Location = new System.Drawing.Point(418, 270);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(329, 125);
            this.groupBox9.TabIndex = 27;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "图片保存设置";
            // 
            // btnFolderSelect
            // 
            this.btnFolderSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFolderSelect.BackgroundImage")));
            this.btnFolderSelect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnFolderSelect.FlatAppearance.BorderSize = 0;
            this.btnFolderSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFolderSelect.Location = new System.Drawing.Point(257, 69);
            this.btnFolderSelect.Name = "btnFolderSelect";
            this.btnFolderSelect.Size = new System.Drawing.Size(66, 23);
            this.btnFolderSelect.TabIndex = 36;
            this.btnFolderSelect.Text = "选择路径";
            this.btnFolderSelect.UseVisualStyleBackColor = true;
            this.btnFolderSelect.Click += new System.EventHandler(this.btnFolderSelect_Click);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 39);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(80, 17);
            this.label42.TabIndex = 32;
            this.label42.Text = "图像保存天数";
            // 
            // txtImageSavePath
            // 
            this.txtImageSavePath.EmptyMessage = null;
            this.txtImageSavePath.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtImageSavePath.ErrorIcon")));
            this.txtImageSavePath.ErrorMessage = null;
            this.txtImageSavePath.Location = new System.Drawing.Point(90, 71);
            this.txtImageSavePath.MaxLength = 200;
            this.txtImageSavePath.Name = "txtImageSavePath";
            this.txtImageSavePath.RegexExpression = null;
            this.txtImageSavePath.Size = new System.Drawing.Size(161, 23);
            this.txtImageSavePath.TabIndex = 35;
            this.txtImageSavePath.Tag = "ImageSavePath";
            // 
            // customerTextBox5
            // 
            this.customerTextBox5.EmptyMessage = null;
            this.customerTextBox5.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox5.ErrorIcon")));
            this.customerTextBox5.ErrorMessage = null;
            this.customerTextBox5.Location = new System.Drawing.Point(89, 34);
            this.customerTextBox5.MaxLength = 4;
            this.customerTextBox5.Name = "customerTextBox5";
            this.customerTextBox5.RegexExpression = null;
            this.customerTextBox5.Size = new System.Drawing.Size(72, 23);
            this.customerTextBox5.TabIndex = 33;
            this.customerTextBox5.Tag = "ImageSaveDays";
            this.customerTextBox5.Text = "60";
            this.customerTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.customerTextBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 75);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(80, 17);
            this.label44.TabIndex = 34;
            this.label44.Text = "图片存储路径";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.ChkPopupWindows);
            this.groupBox8.Controls.Add(this.checkBox35);
            this.groupBox8.Controls.Add(this.checkBox33);
            this.groupBox8.Controls.Add(this.checkBox24);
            this.groupBox8.Controls.Add(this.checkBox21);
            this.groupBox8.Controls.Add(this.checkBox26);
            this.groupBox8.Controls.Add(this.checkBox10);
            this.groupBox8.Controls.Add(this.chkLineDownLoadToCamera);
            this.groupBox8.Controls.Add(this.checkBox5);
            this.groupBox8.Controls.Add(this.checkBox23);
            this.groupBox8.Controls.Add(this.checkBox12);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.checkBox9);
            this.groupBox8.Controls.Add(this.customerTextBox2);
            this.groupBox8.Controls.Add(this.checkBox8);
            this.groupBox8.Controls.Add(this.chkLineSoftNoConfirm);
            this.groupBox8.Controls.Add(this.chkLineSoftOpenBT);
            this.groupBox8.Location = new System.Drawing.Point(7, 4);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(405, 260);
            this.groupBox8.TabIndex = 26;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "在线监控设置";
            // 
            // ChkPopupWindows
            // 
            this.ChkPopupWindows.AutoSize = true;
            this.ChkPopupWindows.Location = new System.Drawing.Point(205, 234);
            this.ChkPopupWindows.Name = "ChkPopupWindows";
            this.ChkPopupWindows.Size = new System.Drawing.Size(183, 21);
            this.ChkPopupWindows.TabIndex = 56;
            this.ChkPopupWindows.Tag = "UsePopupWindows";
            this.ChkPopupWindows.Text = "出口收费窗口启用框顶框功能";
            this.ChkPopupWindows.UseVisualStyleBackColor = true;
            // 
            // checkBox35
            // 
            this.checkBox35.AutoSize = true;
            this.checkBox35.Location = new System.Drawing.Point(24, 235);
            this.checkBox35.Name = "checkBox35";
            this.checkBox35.Size = new System.Drawing.Size(159, 21);
            this.checkBox35.TabIndex = 55;
            this.checkBox35.Tag = "UseGroudSensorSpareCount";
            this.checkBox35.Text = "使用压地感计算剩余车位";
            this.checkBox35.UseVisualStyleBackColor = true;
            // 
            // checkBox33
            // 
            this.checkBox33.AutoSize = true;
            this.checkBox33.Location = new System.Drawing.Point(23, 115);
            this.checkBox33.Name = "checkBox33";
            this.checkBox33.Size = new System.Drawing.Size(135, 21);
            this.checkBox33.TabIndex = 54;
            this.checkBox33.Tag = "CanManualInOut";
            this.checkBox33.Text = "禁止手动进出临时车";
            this.checkBox33.UseVisualStyleBackColor = true;
            // 
            // checkBox24
            // 
            this.checkBox24.AutoSize = true;
            this.checkBox24.Location = new System.Drawing.Point(205, 142);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(195, 21);
            this.checkBox24.TabIndex = 53;
            this.checkBox24.Tag = "CZKPayMoney";
            this.checkBox24.Text = "储值卡余额不足时先扣款后补费";
            this.checkBox24.UseVisualStyleBackColor = true;
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.Location = new System.Drawing.Point(205, 112);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(159, 21);
            this.checkBox21.TabIndex = 53;
            this.checkBox21.Tag = "LineNoMoneyNotIn";
            this.checkBox21.Text = "储值车余额不足禁止入场";
            this.checkBox21.UseVisualStyleBackColor = true;
            // 
            // checkBox26
            // 
            this.checkBox26.AutoSize = true;
            this.checkBox26.Location = new System.Drawing.Point(205, 172);
            this.checkBox26.Name = "checkBox26";
            this.checkBox26.Size = new System.Drawing.Size(195, 21);
            this.checkBox26.TabIndex = 52;
            this.checkBox26.Tag = "FixUserNoPriviewToTemp";
            this.checkBox26.Text = "固定车无车道权限当临时车入场";
            this.checkBox26.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(23, 208);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(111, 21);
            this.checkBox10.TabIndex = 51;
            this.checkBox10.Tag = "ShowSmallAreaVehicleCount";
            this.checkBox10.Text = "小车场计车位数";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // chkLineDownLoadToCamera
            // 
            this.chkLineDownLoadToCamera.AutoSize = true;
            this.chkLineDownLoadToCamera.Location = new System.Drawing.Point(23, 146);
            this.chkLineDownLoadToCamera.Name = "chkLineDownLoadToCamera";
            this.chkLineDownLoadToCamera.Size = new System.Drawing.Size(135, 21);
            this.chkLineDownLoadToCamera.TabIndex = 34;
            this.chkLineDownLoadToCamera.Tag = "LineDownLoadToCamera";
            this.chkLineDownLoadToCamera.Text = "实时下载车牌到相机";
            this.chkLineDownLoadToCamera.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(205, 82);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(123, 21);
            this.checkBox5.TabIndex = 32;
            this.checkBox5.Tag = "LineGetPlateByAction";
            this.checkBox5.Text = "手动触发相机抓拍";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox23
            // 
            this.checkBox23.AutoSize = true;
            this.checkBox23.Location = new System.Drawing.Point(23, 84);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(171, 21);
            this.checkBox23.TabIndex = 31;
            this.checkBox23.Tag = "OnLineGetCameraRecord";
            this.checkBox23.Text = "进入在线监控提取脱机记录";
            this.checkBox23.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(23, 177);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(123, 21);
            this.checkBox12.TabIndex = 30;
            this.checkBox12.Tag = "OnLineFullShow";
            this.checkBox12.Text = "在线监控全屏显示";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(205, 205);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "月租车到期提示天数";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(205, 52);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(99, 21);
            this.checkBox9.TabIndex = 26;
            this.checkBox9.Tag = "LineMotorcade";
            this.checkBox9.Text = "道闸车队模式";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // customerTextBox2
            // 
            this.customerTextBox2.EmptyMessage = null;
            this.customerTextBox2.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox2.ErrorIcon")));
            this.customerTextBox2.ErrorMessage = null;
            this.customerTextBox2.Location = new System.Drawing.Point(321, 202);
            this.customerTextBox2.MaxLength = 4;
            this.customerTextBox2.Name = "customerTextBox2";
            this.customerTextBox2.RegexExpression = null;
            this.customerTextBox2.Size = new System.Drawing.Size(55, 23);
            this.customerTextBox2.TabIndex = 21;
            this.customerTextBox2.Tag = "LineOverTimeDays";
            this.customerTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.customerTextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(205, 22);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(154, 21);
            this.checkBox8.TabIndex = 25;
            this.checkBox8.Tag = "LineTempZero";
            this.checkBox8.Text = "临时车收费0元自动开闸";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // chkLineSoftNoConfirm
            // 
            this.chkLineSoftNoConfirm.AutoSize = true;
            this.chkLineSoftNoConfirm.Location = new System.Drawing.Point(23, 53);
            this.chkLineSoftNoConfirm.Name = "chkLineSoftNoConfirm";
            this.chkLineSoftNoConfirm.Size = new System.Drawing.Size(123, 21);
            this.chkLineSoftNoConfirm.TabIndex = 24;
            this.chkLineSoftNoConfirm.Tag = "LineSoftNoConfirm";
            this.chkLineSoftNoConfirm.Text = "软件开闸无需确认";
            this.chkLineSoftNoConfirm.UseVisualStyleBackColor = true;
            // 
            // chkLineSoftOpenBT
            // 
            this.chkLineSoftOpenBT.AutoSize = true;
            this.chkLineSoftOpenBT.Location = new System.Drawing.Point(23, 22);
            this.chkLineSoftOpenBT.Name = "chkLineSoftOpenBT";
            this.chkLineSoftOpenBT.Size = new System.Drawing.Size(123, 21);
            this.chkLineSoftOpenBT.TabIndex = 23;
            this.chkLineSoftOpenBT.Tag = "LineSoftOpenBT";
            this.chkLineSoftOpenBT.Text = "软件控制道闸开关";
            this.chkLineSoftOpenBT.UseVisualStyleBackColor = true;
            // 
            // gbxRepatView
            // 
            this.gbxRepatView.Controls.Add(this.rdo3);
            this.gbxRepatView.Controls.Add(this.rdo0);
            this.gbxRepatView.Controls.Add(this.rdo2);
            this.gbxRepatView.Controls.Add(this.rdo1);
            this.gbxRepatView.Controls.Add(this.checkBox7);
            this.gbxRepatView.Location = new System.Drawing.Point(418, 4);
            this.gbxRepatView.Name = "gbxRepatView";
            this.gbxRepatView.Size = new System.Drawing.Size(329, 198);
            this.gbxRepatView.TabIndex = 15;
            this.gbxRepatView.TabStop = false;
            this.gbxRepatView.Tag = "RepeatInDealMethod";
            this.gbxRepatView.Text = "车辆重复入场处理方式";
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(15, 168);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(278, 21);
            this.rdo3.TabIndex = 15;
            this.rdo3.TabStop = true;
            this.rdo3.Tag = "RepeatInDealMethod";
            this.rdo3.Text = "不保留重复入场记录，入场表保留最近入场记录";
            this.rdo3.UseVisualStyleBackColor = true;
            // 
            // rdo0
            // 
            this.rdo0.AutoSize = true;
            this.rdo0.Location = new System.Drawing.Point(15, 66);
            this.rdo0.Name = "rdo0";
            this.rdo0.Size = new System.Drawing.Size(278, 21);
            this.rdo0.TabIndex = 12;
            this.rdo0.TabStop = true;
            this.rdo0.Tag = "RepeatInDealMethod";
            this.rdo0.Text = "不保留重复入场记录，入场表保留最早入场记录";
            this.rdo0.UseVisualStyleBackColor = true;
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(15, 133);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(278, 21);
            this.rdo2.TabIndex = 14;
            this.rdo2.TabStop = true;
            this.rdo2.Tag = "RepeatInDealMethod";
            this.rdo2.Text = "保留重复入场记录，入场表保留最近的入场记录";
            this.rdo2.UseVisualStyleBackColor = true;
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Location = new System.Drawing.Point(15, 99);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(278, 21);
            this.rdo1.TabIndex = 13;
            this.rdo1.TabStop = true;
            this.rdo1.Tag = "RepeatInDealMethod";
            this.rdo1.Text = "保留重复入场记录，入场表保留最早的入场记录";
            this.rdo1.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(15, 33);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(123, 21);
            this.checkBox7.TabIndex = 27;
            this.checkBox7.Tag = "AllowTempCarRepeatIn";
            this.checkBox7.Text = "临时车可重复入场";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // tbpOtherSet
            // 
            this.tbpOtherSet.AutoScroll = true;
            this.tbpOtherSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.tbpOtherSet.Controls.Add(this.panelOtherSet);
            this.tbpOtherSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbpOtherSet.Location = new System.Drawing.Point(4, 32);
            this.tbpOtherSet.Name = "tbpOtherSet";
            this.tbpOtherSet.Padding = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this.tbpOtherSet.Size = new System.Drawing.Size(830, 409);
            this.tbpOtherSet.TabIndex = 3;
            this.tbpOtherSet.Text = "语音/显示模式/电子支付设置";
            this.tbpOtherSet.ToolTipText = "语音/显示模式/电子支付设置";
            // 
            // panelOtherSet
            // 
            this.panelOtherSet.Controls.Add(this.groupBox10);
            this.panelOtherSet.Controls.Add(this.BtbAdv);
            this.panelOtherSet.Controls.Add(this.groupBox12);
            this.panelOtherSet.Controls.Add(this.groupBox16);
            this.panelOtherSet.Controls.Add(this.groupBox18);
            this.panelOtherSet.Controls.Add(this.groupBox17);
            this.panelOtherSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelOtherSet.Location = new System.Drawing.Point(31, 11);
            this.panelOtherSet.Name = "panelOtherSet";
            this.panelOtherSet.Size = new System.Drawing.Size(769, 376);
            this.panelOtherSet.TabIndex = 22;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.checkBox16);
            this.groupBox10.Controls.Add(this.cbxOtherTimeLevel);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.cbxPlayTimeLevel);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Controls.Add(this.cbxDayPlayEndTime);
            this.groupBox10.Controls.Add(this.label10);
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.cbxOtherSoundType);
            this.groupBox10.Controls.Add(this.cbxDayPlayBeginTime);
            this.groupBox10.Controls.Add(this.label11);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Controls.Add(this.checkBox14);
            this.groupBox10.Location = new System.Drawing.Point(403, 198);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(331, 167);
            this.groupBox10.TabIndex = 30;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "语音/显示模式/附加设备设置";
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(109, 25);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(99, 21);
            this.checkBox16.TabIndex = 48;
            this.checkBox16.Tag = "CameraTC";
            this.checkBox16.Text = "相机发送语音";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.Visible = false;
            // 
            // cbxOtherTimeLevel
            // 
            this.cbxOtherTimeLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOtherTimeLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOtherTimeLevel.FormattingEnabled = true;
            this.cbxOtherTimeLevel.Location = new System.Drawing.Point(242, 135);
            this.cbxOtherTimeLevel.Name = "cbxOtherTimeLevel";
            this.cbxOtherTimeLevel.Size = new System.Drawing.Size(54, 25);
            this.cbxOtherTimeLevel.TabIndex = 44;
            this.cbxOtherTimeLevel.Tag = "OtherTimeLevel";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(143, 141);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 17);
            this.label16.TabIndex = 43;
            this.label16.Text = "其他时间    音量";
            // 
            // cbxPlayTimeLevel
            // 
            this.cbxPlayTimeLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPlayTimeLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxPlayTimeLevel.FormattingEnabled = true;
            this.cbxPlayTimeLevel.Location = new System.Drawing.Point(242, 100);
            this.cbxPlayTimeLevel.Name = "cbxPlayTimeLevel";
            this.cbxPlayTimeLevel.Size = new System.Drawing.Size(54, 25);
            this.cbxPlayTimeLevel.TabIndex = 41;
            this.cbxPlayTimeLevel.Tag = "PlayTimeLevel";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(207, 105);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 17);
            this.label14.TabIndex = 40;
            this.label14.Text = "音量";
            // 
            // cbxDayPlayEndTime
            // 
            this.cbxDayPlayEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDayPlayEndTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDayPlayEndTime.FormattingEnabled = true;
            this.cbxDayPlayEndTime.Location = new System.Drawing.Point(130, 102);
            this.cbxDayPlayEndTime.Name = "cbxDayPlayEndTime";
            this.cbxDayPlayEndTime.Size = new System.Drawing.Size(54, 25);
            this.cbxDayPlayEndTime.TabIndex = 39;
            this.cbxDayPlayEndTime.Tag = "DayPlayEndTime";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 17);
            this.label10.TabIndex = 33;
            this.label10.Text = "出入场语音模式";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(107, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 17);
            this.label13.TabIndex = 38;
            this.label13.Text = "至";
            // 
            // cbxOtherSoundType
            // 
            this.cbxOtherSoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOtherSoundType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOtherSoundType.FormattingEnabled = true;
            this.cbxOtherSoundType.Location = new System.Drawing.Point(109, 48);
            this.cbxOtherSoundType.Name = "cbxOtherSoundType";
            this.cbxOtherSoundType.Size = new System.Drawing.Size(187, 25);
            this.cbxOtherSoundType.TabIndex = 34;
            this.cbxOtherSoundType.Tag = "OtherSoundType";
            // 
            // cbxDayPlayBeginTime
            // 
            this.cbxDayPlayBeginTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDayPlayBeginTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDayPlayBeginTime.FormattingEnabled = true;
            this.cbxDayPlayBeginTime.Location = new System.Drawing.Point(47, 102);
            this.cbxDayPlayBeginTime.Name = "cbxDayPlayBeginTime";
            this.cbxDayPlayBeginTime.Size = new System.Drawing.Size(54, 25);
            this.cbxDayPlayBeginTime.TabIndex = 37;
            this.cbxDayPlayBeginTime.Tag = "DayPlayBeginTime";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 81);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 35;
            this.label11.Text = "语音音量设置";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 106);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 17);
            this.label12.TabIndex = 36;
            this.label12.Text = "每日";
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(11, 25);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(75, 21);
            this.checkBox14.TabIndex = 3;
            this.checkBox14.Tag = "OtherPlayCarnum";
            this.checkBox14.Text = "播报车牌";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // BtbAdv
            // 
            this.BtbAdv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtbAdv.BackgroundImage")));
            this.BtbAdv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtbAdv.FlatAppearance.BorderSize = 0;
            this.BtbAdv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtbAdv.Location = new System.Drawing.Point(154, 330);
            this.BtbAdv.Name = "BtbAdv";
            this.BtbAdv.Size = new System.Drawing.Size(112, 27);
            this.BtbAdv.TabIndex = 36;
            this.BtbAdv.Text = "高级设置";
            this.BtbAdv.UseVisualStyleBackColor = true;
            this.BtbAdv.Click += new System.EventHandler(this.BtbAdv_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Txt_Url);
            this.groupBox12.Controls.Add(this.label15);
            this.groupBox12.Controls.Add(this.customerTextBox3);
            this.groupBox12.Controls.Add(this.checkBox30);
            this.groupBox12.Controls.Add(this.checkBox28);
            this.groupBox12.Controls.Add(this.checkBox27);
            this.groupBox12.Controls.Add(this.checkBox29);
            this.groupBox12.Controls.Add(this.label19);
            this.groupBox12.Controls.Add(this.checkBox6);
            this.groupBox12.Controls.Add(this.label17);
            this.groupBox12.Controls.Add(this.customerTextBox4);
            this.groupBox12.Location = new System.Drawing.Point(403, 7);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(331, 185);
            this.groupBox12.TabIndex = 35;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "电子支付设置";
            // 
            // Txt_Url
            // 
            this.Txt_Url.EmptyMessage = null;
            this.Txt_Url.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("Txt_Url.ErrorIcon")));
            this.Txt_Url.ErrorMessage = null;
            this.Txt_Url.Location = new System.Drawing.Point(13, 152);
            this.Txt_Url.MaxLength = 64;
            this.Txt_Url.Name = "Txt_Url";
            this.Txt_Url.RegexExpression = null;
            this.Txt_Url.Size = new System.Drawing.Size(304, 23);
            this.Txt_Url.TabIndex = 64;
            this.Txt_Url.Tag = "Txt_DaZheUrl";
            this.Txt_Url.Text = "http://discount.example/payingDisCount/";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 134);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 17);
            this.label15.TabIndex = 63;
            this.label15.Text = "打折平台地址";
            // 
            // customerTextBox3
            // 
            this.customerTextBox3.EmptyMessage = null;
            this.customerTextBox3.Enabled = false;
            this.customerTextBox3.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox3.ErrorIcon")));
            this.customerTextBox3.ErrorMessage = null;
            this.customerTextBox3.Location = new System.Drawing.Point(146, 104);
            this.customerTextBox3.MaxLength = 20;
            this.customerTextBox3.Name = "customerTextBox3";
            this.customerTextBox3.RegexExpression = null;
            this.customerTextBox3.Size = new System.Drawing.Size(113, 23);
            this.customerTextBox3.TabIndex = 45;
            this.customerTextBox3.Tag = "PayServerIp";
            this.customerTextBox3.Text = "192.168.1.100";
            this.customerTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBox30
            // 
            this.checkBox30.AutoSize = true;
            this.checkBox30.Location = new System.Drawing.Point(17, 53);
            this.checkBox30.Name = "checkBox30";
            this.checkBox30.Size = new System.Drawing.Size(123, 21);
            this.checkBox30.TabIndex = 62;
            this.checkBox30.Tag = "CcbJhPay";
            this.checkBox30.Text = "启用建行聚合支付";
            this.checkBox30.UseVisualStyleBackColor = true;
            // 
            // checkBox28
            // 
            this.checkBox28.AutoSize = true;
            this.checkBox28.Location = new System.Drawing.Point(174, 53);
            this.checkBox28.Name = "checkBox28";
            this.checkBox28.Size = new System.Drawing.Size(99, 21);
            this.checkBox28.TabIndex = 61;
            this.checkBox28.Tag = "CcbPay";
            this.checkBox28.Text = "启用无感支付";
            this.checkBox28.UseVisualStyleBackColor = true;
            // 
            // checkBox27
            // 
            this.checkBox27.AutoSize = true;
            this.checkBox27.Location = new System.Drawing.Point(17, 27);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new System.Drawing.Size(99, 21);
            this.checkBox27.TabIndex = 60;
            this.checkBox27.Tag = "BarPay";
            this.checkBox27.Text = "启用扫付款码";
            this.checkBox27.UseVisualStyleBackColor = true;
            // 
            // checkBox29
            // 
            this.checkBox29.AutoSize = true;
            this.checkBox29.Location = new System.Drawing.Point(174, 27);
            this.checkBox29.Name = "checkBox29";
            this.checkBox29.Size = new System.Drawing.Size(109, 21);
            this.checkBox29.TabIndex = 59;
            this.checkBox29.Tag = "LedQrcode";
            this.checkBox29.Text = "LED二维码模式";
            this.checkBox29.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(259, 107);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 17);
            this.label19.TabIndex = 47;
            this.label19.Text = ":";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(17, 80);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(87, 21);
            this.checkBox6.TabIndex = 49;
            this.checkBox6.Tag = "BolinkPay";
            this.checkBox6.Text = "启用云平台";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 107);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(127, 17);
            this.label17.TabIndex = 26;
            this.label17.Text = "运行上传工具的电脑IP";
            // 
            // customerTextBox4
            // 
            this.customerTextBox4.EmptyMessage = null;
            this.customerTextBox4.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox4.ErrorIcon")));
            this.customerTextBox4.ErrorMessage = null;
            this.customerTextBox4.Location = new System.Drawing.Point(270, 104);
            this.customerTextBox4.MaxLength = 5;
            this.customerTextBox4.Name = "customerTextBox4";
            this.customerTextBox4.RegexExpression = null;
            this.customerTextBox4.Size = new System.Drawing.Size(48, 23);
            this.customerTextBox4.TabIndex = 46;
            this.customerTextBox4.Tag = "PayServerPort";
            this.customerTextBox4.Text = "6262";
            this.customerTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.customerTextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txtCwShowTimes);
            this.groupBox16.Controls.Add(this.dymicShowTimes);
            this.groupBox16.Controls.Add(this.cbxSpeed);
            this.groupBox16.Controls.Add(this.cbxFourColor);
            this.groupBox16.Controls.Add(this.label63);
            this.groupBox16.Controls.Add(this.cbxThreeColor);
            this.groupBox16.Controls.Add(this.label64);
            this.groupBox16.Controls.Add(this.cbxTwoColor);
            this.groupBox16.Controls.Add(this.label62);
            this.groupBox16.Controls.Add(this.label61);
            this.groupBox16.Controls.Add(this.cbxOneColor);
            this.groupBox16.Controls.Add(this.label58);
            this.groupBox16.Controls.Add(this.label60);
            this.groupBox16.Controls.Add(this.label59);
            this.groupBox16.Location = new System.Drawing.Point(16, 126);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(381, 191);
            this.groupBox16.TabIndex = 34;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "车牌识别显示屏显示设置";
            // 
            // txtCwShowTimes
            // 
            this.txtCwShowTimes.EmptyMessage = null;
            this.txtCwShowTimes.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCwShowTimes.ErrorIcon")));
            this.txtCwShowTimes.ErrorMessage = null;
            this.txtCwShowTimes.Location = new System.Drawing.Point(153, 87);
            this.txtCwShowTimes.MaxLength = 4;
            this.txtCwShowTimes.Name = "txtCwShowTimes";
            this.txtCwShowTimes.RegexExpression = null;
            this.txtCwShowTimes.Size = new System.Drawing.Size(120, 23);
            this.txtCwShowTimes.TabIndex = 25;
            this.txtCwShowTimes.Tag = "VehicleNoShowTime";
            this.txtCwShowTimes.Text = "30";
            this.txtCwShowTimes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCwShowTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // dymicShowTimes
            // 
            this.dymicShowTimes.EmptyMessage = null;
            this.dymicShowTimes.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("dymicShowTimes.ErrorIcon")));
            this.dymicShowTimes.ErrorMessage = null;
            this.dymicShowTimes.Location = new System.Drawing.Point(153, 55);
            this.dymicShowTimes.MaxLength = 4;
            this.dymicShowTimes.Name = "dymicShowTimes";
            this.dymicShowTimes.RegexExpression = null;
            this.dymicShowTimes.Size = new System.Drawing.Size(120, 23);
            this.dymicShowTimes.TabIndex = 24;
            this.dymicShowTimes.Tag = "DynmicShowTime";
            this.dymicShowTimes.Text = "30";
            this.dymicShowTimes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dymicShowTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // cbxSpeed
            // 
            this.cbxSpeed.DisplayMember = "DisplayField";
            this.cbxSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSpeed.FormattingEnabled = true;
            this.cbxSpeed.Location = new System.Drawing.Point(153, 23);
            this.cbxSpeed.Name = "cbxSpeed";
            this.cbxSpeed.Size = new System.Drawing.Size(121, 25);
            this.cbxSpeed.TabIndex = 10;
            this.cbxSpeed.Tag = "RollSpeed";
            this.cbxSpeed.ValueMember = "ValueField";
            // 
            // cbxFourColor
            // 
            this.cbxFourColor.DisplayMember = "DisplayField";
            this.cbxFourColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFourColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxFourColor.FormattingEnabled = true;
            this.cbxFourColor.Location = new System.Drawing.Point(271, 153);
            this.cbxFourColor.Name = "cbxFourColor";
            this.cbxFourColor.Size = new System.Drawing.Size(67, 25);
            this.cbxFourColor.TabIndex = 23;
            this.cbxFourColor.Tag = "ColorFour";
            this.cbxFourColor.ValueMember = "ValueField";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(201, 157);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(68, 17);
            this.label63.TabIndex = 22;
            this.label63.Text = "第四行颜色";
            // 
            // cbxThreeColor
            // 
            this.cbxThreeColor.DisplayMember = "DisplayField";
            this.cbxThreeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxThreeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxThreeColor.FormattingEnabled = true;
            this.cbxThreeColor.Location = new System.Drawing.Point(88, 150);
            this.cbxThreeColor.Name = "cbxThreeColor";
            this.cbxThreeColor.Size = new System.Drawing.Size(67, 25);
            this.cbxThreeColor.TabIndex = 21;
            this.cbxThreeColor.Tag = "ColorThree";
            this.cbxThreeColor.ValueMember = "ValueField";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(18, 154);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(68, 17);
            this.label64.TabIndex = 20;
            this.label64.Text = "第三行颜色";
            // 
            // cbxTwoColor
            // 
            this.cbxTwoColor.DisplayMember = "DisplayField";
            this.cbxTwoColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTwoColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTwoColor.FormattingEnabled = true;
            this.cbxTwoColor.Location = new System.Drawing.Point(271, 122);
            this.cbxTwoColor.Name = "cbxTwoColor";
            this.cbxTwoColor.Size = new System.Drawing.Size(67, 25);
            this.cbxTwoColor.TabIndex = 19;
            this.cbxTwoColor.Tag = "ColorTwo";
            this.cbxTwoColor.ValueMember = "ValueField";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(201, 126);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(68, 17);
            this.label62.TabIndex = 18;
            this.label62.Text = "第二行颜色";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(67, 27);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(80, 17);
            this.label61.TabIndex = 9;
            this.label61.Text = "信息滚动速度";
            // 
            // cbxOneColor
            // 
            this.cbxOneColor.DisplayMember = "DisplayField";
            this.cbxOneColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOneColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOneColor.FormattingEnabled = true;
            this.cbxOneColor.Location = new System.Drawing.Point(88, 119);
            this.cbxOneColor.Name = "cbxOneColor";
            this.cbxOneColor.Size = new System.Drawing.Size(67, 25);
            this.cbxOneColor.TabIndex = 15;
            this.cbxOneColor.Tag = "ColorOne";
            this.cbxOneColor.ValueMember = "ValueField";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(18, 122);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(68, 17);
            this.label58.TabIndex = 14;
            this.label58.Text = "第一行颜色";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(15, 59);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(140, 17);
            this.label60.TabIndex = 11;
            this.label60.Text = "动态信息显示时长（秒）";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(14, 90);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(140, 17);
            this.label59.TabIndex = 13;
            this.label59.Text = "车位信息显示时长（秒）";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.checkBox18);
            this.groupBox18.Controls.Add(this.checkBox34);
            this.groupBox18.Controls.Add(this.checkBox15);
            this.groupBox18.Location = new System.Drawing.Point(16, 7);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(184, 113);
            this.groupBox18.TabIndex = 32;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "显示设置";
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.Location = new System.Drawing.Point(15, 28);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(159, 21);
            this.checkBox18.TabIndex = 32;
            this.checkBox18.Tag = "OtherDisplayNoCN";
            this.checkBox18.Text = "显示屏不显示车牌首汉字";
            this.checkBox18.UseVisualStyleBackColor = true;
            // 
            // checkBox34
            // 
            this.checkBox34.AutoSize = true;
            this.checkBox34.Location = new System.Drawing.Point(15, 80);
            this.checkBox34.Name = "checkBox34";
            this.checkBox34.Size = new System.Drawing.Size(133, 21);
            this.checkBox34.TabIndex = 4;
            this.checkBox34.Tag = "PlayXueShiGua";
            this.checkBox34.Text = "播报学/挂/使字车牌";
            this.checkBox34.UseVisualStyleBackColor = true;
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(15, 54);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(128, 21);
            this.checkBox15.TabIndex = 4;
            this.checkBox15.Tag = "OtherPlayTime";
            this.checkBox15.Text = "显示/播报停车时间";
            this.checkBox15.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.checkBox2);
            this.groupBox17.Controls.Add(this.chkLineFixFullToTemp);
            this.groupBox17.Controls.Add(this.chkLineTempAutoToFix);
            this.groupBox17.Location = new System.Drawing.Point(206, 8);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(191, 112);
            this.groupBox17.TabIndex = 31;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "月租车一位多车设置";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(13, 79);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(135, 21);
            this.checkBox2.TabIndex = 48;
            this.checkBox2.Tag = "ProgressPMByArea";
            this.checkBox2.Text = "分区域处理一位多车";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // chkLineFixFullToTemp
            // 
            this.chkLineFixFullToTemp.AutoSize = true;
            this.chkLineFixFullToTemp.Location = new System.Drawing.Point(13, 26);
            this.chkLineFixFullToTemp.Name = "chkLineFixFullToTemp";
            this.chkLineFixFullToTemp.Size = new System.Drawing.Size(171, 21);
            this.chkLineFixFullToTemp.TabIndex = 22;
            this.chkLineFixFullToTemp.Tag = "LineFixFullToTemp";
            this.chkLineFixFullToTemp.Text = "车主车位用完当临时车进出";
            this.chkLineFixFullToTemp.UseVisualStyleBackColor = true;
            this.chkLineFixFullToTemp.CheckedChanged += new System.EventHandler(this.chkLineFixFullToTemp_CheckedChanged);
            // 
            // chkLineTempAutoToFix
            // 
            this.chkLineTempAutoToFix.AutoSize = true;
            this.chkLineTempAutoToFix.Location = new System.Drawing.Point(13, 53);
            this.chkLineTempAutoToFix.Name = "chkLineTempAutoToFix";
            this.chkLineTempAutoToFix.Size = new System.Drawing.Size(171, 21);
            this.chkLineTempAutoToFix.TabIndex = 45;
            this.chkLineTempAutoToFix.Tag = "LineTempAutoToFix";
            this.chkLineTempAutoToFix.Text = "有车位临时车自动转固定车";
            this.chkLineTempAutoToFix.UseVisualStyleBackColor = true;
            // 
            // tbRecogniseSet
            // 
            this.tbRecogniseSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.tbRecogniseSet.Controls.Add(this.panelRecogniseSet);
            this.tbRecogniseSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbRecogniseSet.Location = new System.Drawing.Point(4, 32);
            this.tbRecogniseSet.Name = "tbRecogniseSet";
            this.tbRecogniseSet.Padding = new System.Windows.Forms.Padding(3);
            this.tbRecogniseSet.Size = new System.Drawing.Size(830, 409);
            this.tbRecogniseSet.TabIndex = 4;
            this.tbRecogniseSet.Text = "车牌识别设置";
            // 
            // panelRecogniseSet
            // 
            this.panelRecogniseSet.Controls.Add(this.groupBox14);
            this.panelRecogniseSet.Controls.Add(this.groupBox13);
            this.panelRecogniseSet.Controls.Add(this.groupBox4);
            this.panelRecogniseSet.Controls.Add(this.groupBox3);
            this.panelRecogniseSet.Controls.Add(this.groupBox2);
            this.panelRecogniseSet.Controls.Add(this.groupBox1);
            this.panelRecogniseSet.Location = new System.Drawing.Point(30, 6);
            this.panelRecogniseSet.Name = "panelRecogniseSet";
            this.panelRecogniseSet.Size = new System.Drawing.Size(767, 392);
            this.panelRecogniseSet.TabIndex = 0;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label67);
            this.groupBox14.Controls.Add(this.txtSameVehicleNo);
            this.groupBox14.Location = new System.Drawing.Point(14, 318);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(480, 67);
            this.groupBox14.TabIndex = 17;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "车牌相似字符过滤";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(308, 22);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(167, 17);
            this.label67.TabIndex = 2;
            this.label67.Text = "使用英文逗号分隔，如:O0,1l";
            // 
            // txtSameVehicleNo
            // 
            this.txtSameVehicleNo.EmptyMessage = null;
            this.txtSameVehicleNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSameVehicleNo.ErrorIcon")));
            this.txtSameVehicleNo.ErrorMessage = null;
            this.txtSameVehicleNo.Location = new System.Drawing.Point(9, 16);
            this.txtSameVehicleNo.Multiline = true;
            this.txtSameVehicleNo.Name = "txtSameVehicleNo";
            this.txtSameVehicleNo.RegexExpression = null;
            this.txtSameVehicleNo.Size = new System.Drawing.Size(293, 45);
            this.txtSameVehicleNo.TabIndex = 3;
            this.txtSameVehicleNo.Tag = "SameVehicleNo";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.checkBox25);
            this.groupBox13.Controls.Add(this.label66);
            this.groupBox13.Controls.Add(this.txtSpecialVehicleNo);
            this.groupBox13.Location = new System.Drawing.Point(500, 207);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(252, 178);
            this.groupBox13.TabIndex = 16;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "固定车特殊匹配车牌序列";
            // 
            // checkBox25
            // 
            this.checkBox25.AutoSize = true;
            this.checkBox25.Location = new System.Drawing.Point(13, 155);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(171, 21);
            this.checkBox25.TabIndex = 3;
            this.checkBox25.Tag = "SpecialNoVehicleShowDialog";
            this.checkBox25.Text = "未匹配到固定车时弹纠正框";
            this.checkBox25.UseVisualStyleBackColor = true;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(8, 94);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(238, 56);
            this.label66.TabIndex = 2;
            this.label66.Text = "需要进行特殊匹配的字符串车牌，多个匹配车牌之间使用英文逗号分隔，格式如下（不包含首汉字，*代表不确定的字符或者数字；如：BP201*,*52EF6";
            // 
            // txtSpecialVehicleNo
            // 
            this.txtSpecialVehicleNo.EmptyMessage = null;
            this.txtSpecialVehicleNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSpecialVehicleNo.ErrorIcon")));
            this.txtSpecialVehicleNo.ErrorMessage = null;
            this.txtSpecialVehicleNo.Location = new System.Drawing.Point(7, 20);
            this.txtSpecialVehicleNo.Multiline = true;
            this.txtSpecialVehicleNo.Name = "txtSpecialVehicleNo";
            this.txtSpecialVehicleNo.RegexExpression = null;
            this.txtSpecialVehicleNo.Size = new System.Drawing.Size(239, 71);
            this.txtSpecialVehicleNo.TabIndex = 2;
            this.txtSpecialVehicleNo.Tag = "SpecialVehicleNo";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox32);
            this.groupBox4.Controls.Add(this.cbxAction);
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.textBox6);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.textBox4);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Location = new System.Drawing.Point(14, 207);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(480, 105);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "其他设置";
            // 
            // checkBox32
            // 
            this.checkBox32.AutoSize = true;
            this.checkBox32.Location = new System.Drawing.Point(275, 77);
            this.checkBox32.Name = "checkBox32";
            this.checkBox32.Size = new System.Drawing.Size(111, 21);
            this.checkBox32.TabIndex = 54;
            this.checkBox32.Tag = "AeraMatch";
            this.checkBox32.Text = "分区域匹配车牌";
            this.checkBox32.UseVisualStyleBackColor = true;
            // 
            // cbxAction
            // 
            this.cbxAction.DisplayMember = "DisplayField";
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxAction.FormattingEnabled = true;
            this.cbxAction.Location = new System.Drawing.Point(384, 49);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(50, 25);
            this.cbxAction.TabIndex = 24;
            this.cbxAction.Tag = "AfterWaitCorrectTimeAction";
            this.cbxAction.ValueMember = "ValueField";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(270, 53);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(116, 17);
            this.label40.TabIndex = 19;
            this.label40.Text = "等待纠正后执行动作";
            // 
            // textBox6
            // 
            this.textBox6.EmptyMessage = null;
            this.textBox6.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textBox6.ErrorIcon")));
            this.textBox6.ErrorMessage = null;
            this.textBox6.Location = new System.Drawing.Point(413, 23);
            this.textBox6.MaxLength = 4;
            this.textBox6.Name = "textBox6";
            this.textBox6.RegexExpression = null;
            this.textBox6.Size = new System.Drawing.Size(42, 23);
            this.textBox6.TabIndex = 18;
            this.textBox6.Tag = "WaitForCorrectCarNumTime";
            this.textBox6.Text = "15";
            this.textBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(270, 27);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(152, 17);
            this.label39.TabIndex = 17;
            this.label39.Text = "等待车牌纠正的时间（秒）";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(63, 75);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(188, 17);
            this.label36.TabIndex = 13;
            this.label36.Text = "秒内出入口识别到相同的结果无效";
            // 
            // textBox4
            // 
            this.textBox4.EmptyMessage = null;
            this.textBox4.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textBox4.ErrorIcon")));
            this.textBox4.ErrorMessage = null;
            this.textBox4.Location = new System.Drawing.Point(17, 72);
            this.textBox4.MaxLength = 4;
            this.textBox4.Name = "textBox4";
            this.textBox4.RegexExpression = null;
            this.textBox4.Size = new System.Drawing.Size(42, 23);
            this.textBox4.TabIndex = 12;
            this.textBox4.Tag = "InvalidateSameCarnumTime";
            this.textBox4.Text = "0";
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(127, 31);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(116, 17);
            this.label35.TabIndex = 11;
            this.label35.Text = "秒内识别的结果无效";
            // 
            // textBox3
            // 
            this.textBox3.EmptyMessage = null;
            this.textBox3.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textBox3.ErrorIcon")));
            this.textBox3.ErrorMessage = null;
            this.textBox3.Location = new System.Drawing.Point(82, 27);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.RegexExpression = null;
            this.textBox3.Size = new System.Drawing.Size(42, 23);
            this.textBox3.TabIndex = 10;
            this.textBox3.Tag = "InvalidateCarnumTime";
            this.textBox3.Text = "0";
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(14, 31);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(68, 17);
            this.label34.TabIndex = 0;
            this.label34.Text = "识别有效后";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtAutoDeleteDays);
            this.groupBox3.Controls.Add(this.cbxDoubleMatchPrecision);
            this.groupBox3.Controls.Add(this.checkBox20);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.cbxDoubleMatchModel);
            this.groupBox3.Controls.Add(this.customerTextBox1);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.chkAutoDeleteInvalidationCar);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Location = new System.Drawing.Point(500, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 197);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "双相机设置";
            // 
            // txtAutoDeleteDays
            // 
            this.txtAutoDeleteDays.EmptyMessage = null;
            this.txtAutoDeleteDays.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtAutoDeleteDays.ErrorIcon")));
            this.txtAutoDeleteDays.ErrorMessage = null;
            this.txtAutoDeleteDays.Location = new System.Drawing.Point(90, 152);
            this.txtAutoDeleteDays.MaxLength = 4;
            this.txtAutoDeleteDays.Name = "txtAutoDeleteDays";
            this.txtAutoDeleteDays.RegexExpression = null;
            this.txtAutoDeleteDays.Size = new System.Drawing.Size(30, 23);
            this.txtAutoDeleteDays.TabIndex = 9;
            this.txtAutoDeleteDays.Tag = "AutoDeleteDays";
            this.txtAutoDeleteDays.Text = "5";
            this.txtAutoDeleteDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAutoDeleteDays.Visible = false;
            this.txtAutoDeleteDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // cbxDoubleMatchPrecision
            // 
            this.cbxDoubleMatchPrecision.DisplayMember = "DisplayField";
            this.cbxDoubleMatchPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDoubleMatchPrecision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDoubleMatchPrecision.FormattingEnabled = true;
            this.cbxDoubleMatchPrecision.Location = new System.Drawing.Point(75, 53);
            this.cbxDoubleMatchPrecision.Name = "cbxDoubleMatchPrecision";
            this.cbxDoubleMatchPrecision.Size = new System.Drawing.Size(110, 25);
            this.cbxDoubleMatchPrecision.TabIndex = 23;
            this.cbxDoubleMatchPrecision.Tag = "DoubleCarmraMatchPrecision";
            this.cbxDoubleMatchPrecision.ValueMember = "ValueField";
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.Location = new System.Drawing.Point(18, 87);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(111, 21);
            this.checkBox20.TabIndex = 20;
            this.checkBox20.Tag = "DoubleCarmraFirstNumInUse";
            this.checkBox20.Text = "首汉字参与匹配";
            this.checkBox20.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(16, 57);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(56, 17);
            this.label32.TabIndex = 22;
            this.label32.Text = "匹配精度";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 120);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(160, 17);
            this.label24.TabIndex = 6;
            this.label24.Text = "双相机识别结果间隔时间(秒)";
            // 
            // cbxDoubleMatchModel
            // 
            this.cbxDoubleMatchModel.DisplayMember = "DisplayField";
            this.cbxDoubleMatchModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDoubleMatchModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDoubleMatchModel.FormattingEnabled = true;
            this.cbxDoubleMatchModel.Location = new System.Drawing.Point(74, 22);
            this.cbxDoubleMatchModel.Name = "cbxDoubleMatchModel";
            this.cbxDoubleMatchModel.Size = new System.Drawing.Size(110, 25);
            this.cbxDoubleMatchModel.TabIndex = 21;
            this.cbxDoubleMatchModel.Tag = "DoubleCarmraMatchModel";
            this.cbxDoubleMatchModel.ValueMember = "ValueField";
            // 
            // customerTextBox1
            // 
            this.customerTextBox1.EmptyMessage = null;
            this.customerTextBox1.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox1.ErrorIcon")));
            this.customerTextBox1.ErrorMessage = null;
            this.customerTextBox1.Location = new System.Drawing.Point(176, 115);
            this.customerTextBox1.MaxLength = 4;
            this.customerTextBox1.Name = "customerTextBox1";
            this.customerTextBox1.RegexExpression = null;
            this.customerTextBox1.Size = new System.Drawing.Size(44, 23);
            this.customerTextBox1.TabIndex = 7;
            this.customerTextBox1.Tag = "TwoCameraRecogniseInterval";
            this.customerTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.customerTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 26);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(56, 17);
            this.label33.TabIndex = 20;
            this.label33.Text = "匹配模式";
            // 
            // chkAutoDeleteInvalidationCar
            // 
            this.chkAutoDeleteInvalidationCar.AutoSize = true;
            this.chkAutoDeleteInvalidationCar.Enabled = false;
            this.chkAutoDeleteInvalidationCar.Location = new System.Drawing.Point(17, 156);
            this.chkAutoDeleteInvalidationCar.Name = "chkAutoDeleteInvalidationCar";
            this.chkAutoDeleteInvalidationCar.Size = new System.Drawing.Size(75, 21);
            this.chkAutoDeleteInvalidationCar.TabIndex = 8;
            this.chkAutoDeleteInvalidationCar.Tag = "AutoDeleteInvalidationCar";
            this.chkAutoDeleteInvalidationCar.Text = "自动删除";
            this.chkAutoDeleteInvalidationCar.UseVisualStyleBackColor = true;
            this.chkAutoDeleteInvalidationCar.Visible = false;
            this.chkAutoDeleteInvalidationCar.CheckedChanged += new System.EventHandler(this.chkAutoDeleteInvalidationCar_CheckedChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(123, 156);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(104, 17);
            this.label25.TabIndex = 10;
            this.label25.Text = "天之前的入场记录";
            this.label25.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.chkFirstNumOutUse);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.cbxOutMatchPrecision);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.checkBox11);
            this.groupBox2.Controls.Add(this.cbxOutMatchModel);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.chkOutShowDialog);
            this.groupBox2.Location = new System.Drawing.Point(258, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(236, 197);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "出口匹配参数";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(89, 172);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(104, 17);
            this.label28.TabIndex = 19;
            this.label28.Text = "秒内禁止重复出场";
            // 
            // chkFirstNumOutUse
            // 
            this.chkFirstNumOutUse.AutoSize = true;
            this.chkFirstNumOutUse.Location = new System.Drawing.Point(12, 87);
            this.chkFirstNumOutUse.Name = "chkFirstNumOutUse";
            this.chkFirstNumOutUse.Size = new System.Drawing.Size(111, 21);
            this.chkFirstNumOutUse.TabIndex = 10;
            this.chkFirstNumOutUse.Tag = "OutFirstNumInUse";
            this.chkFirstNumOutUse.Text = "首汉字参与匹配";
            this.chkFirstNumOutUse.UseVisualStyleBackColor = true;
            // 
            // textBox2
            // 
            this.textBox2.EmptyMessage = null;
            this.textBox2.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textBox2.ErrorIcon")));
            this.textBox2.ErrorMessage = null;
            this.textBox2.Location = new System.Drawing.Point(44, 168);
            this.textBox2.MaxLength = 4;
            this.textBox2.Name = "textBox2";
            this.textBox2.RegexExpression = null;
            this.textBox2.Size = new System.Drawing.Size(42, 23);
            this.textBox2.TabIndex = 18;
            this.textBox2.Tag = "ForbidRepeatOutTime";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // cbxOutMatchPrecision
            // 
            this.cbxOutMatchPrecision.DisplayMember = "DisplayField";
            this.cbxOutMatchPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutMatchPrecision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOutMatchPrecision.FormattingEnabled = true;
            this.cbxOutMatchPrecision.Location = new System.Drawing.Point(70, 52);
            this.cbxOutMatchPrecision.Name = "cbxOutMatchPrecision";
            this.cbxOutMatchPrecision.Size = new System.Drawing.Size(110, 25);
            this.cbxOutMatchPrecision.TabIndex = 14;
            this.cbxOutMatchPrecision.Tag = "OutMatchPrecision";
            this.cbxOutMatchPrecision.ValueMember = "ValueField";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(12, 172);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 17);
            this.label29.TabIndex = 17;
            this.label29.Text = "间隔";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(11, 57);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(56, 17);
            this.label31.TabIndex = 13;
            this.label31.Text = "匹配精度";
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(12, 143);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(123, 21);
            this.checkBox11.TabIndex = 16;
            this.checkBox11.Tag = "UnBlueCarOutShowDialog";
            this.checkBox11.Text = "非蓝牌车弹确认框";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // cbxOutMatchModel
            // 
            this.cbxOutMatchModel.DisplayMember = "DisplayField";
            this.cbxOutMatchModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutMatchModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOutMatchModel.FormattingEnabled = true;
            this.cbxOutMatchModel.Location = new System.Drawing.Point(69, 22);
            this.cbxOutMatchModel.Name = "cbxOutMatchModel";
            this.cbxOutMatchModel.Size = new System.Drawing.Size(110, 25);
            this.cbxOutMatchModel.TabIndex = 12;
            this.cbxOutMatchModel.Tag = "OutMatchModel";
            this.cbxOutMatchModel.ValueMember = "ValueField";
            this.cbxOutMatchModel.SelectedIndexChanged += new System.EventHandler(this.cbxInMatchModel_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 26);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(56, 17);
            this.label30.TabIndex = 11;
            this.label30.Text = "匹配模式";
            // 
            // chkOutShowDialog
            // 
            this.chkOutShowDialog.AutoSize = true;
            this.chkOutShowDialog.Location = new System.Drawing.Point(12, 114);
            this.chkOutShowDialog.Name = "chkOutShowDialog";
            this.chkOutShowDialog.Size = new System.Drawing.Size(147, 21);
            this.chkOutShowDialog.TabIndex = 15;
            this.chkOutShowDialog.Tag = "OutMatchDialog";
            this.chkOutShowDialog.Text = "匹配多个车牌弹纠正框";
            this.chkOutShowDialog.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.chkFirstNumInUse);
            this.groupBox1.Controls.Add(this.chkInShowDialog);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.cbxInMatchModel);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.cbxInMatchPrecision);
            this.groupBox1.Location = new System.Drawing.Point(14, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 197);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "入口匹配参数";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(97, 172);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(104, 17);
            this.label27.TabIndex = 9;
            this.label27.Text = "秒内禁止重复入场";
            // 
            // textBox1
            // 
            this.textBox1.EmptyMessage = null;
            this.textBox1.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textBox1.ErrorIcon")));
            this.textBox1.ErrorMessage = null;
            this.textBox1.Location = new System.Drawing.Point(52, 168);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.RegexExpression = null;
            this.textBox1.Size = new System.Drawing.Size(42, 23);
            this.textBox1.TabIndex = 8;
            this.textBox1.Tag = "ForbidRepeatInTime";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxMoneyDialogTime_KeyPress);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 172);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 17);
            this.label26.TabIndex = 7;
            this.label26.Text = "间隔";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(20, 144);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(123, 21);
            this.checkBox3.TabIndex = 6;
            this.checkBox3.Tag = "UnBlueCarInShowDialog";
            this.checkBox3.Text = "非蓝牌车弹确认框";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // chkFirstNumInUse
            // 
            this.chkFirstNumInUse.AutoSize = true;
            this.chkFirstNumInUse.Location = new System.Drawing.Point(20, 88);
            this.chkFirstNumInUse.Name = "chkFirstNumInUse";
            this.chkFirstNumInUse.Size = new System.Drawing.Size(111, 21);
            this.chkFirstNumInUse.TabIndex = 0;
            this.chkFirstNumInUse.Tag = "InFirstNumInUse";
            this.chkFirstNumInUse.Text = "首汉字参与匹配";
            this.chkFirstNumInUse.UseVisualStyleBackColor = true;
            // 
            // chkInShowDialog
            // 
            this.chkInShowDialog.AutoSize = true;
            this.chkInShowDialog.Location = new System.Drawing.Point(20, 115);
            this.chkInShowDialog.Name = "chkInShowDialog";
            this.chkInShowDialog.Size = new System.Drawing.Size(147, 21);
            this.chkInShowDialog.TabIndex = 5;
            this.chkInShowDialog.Tag = "InMatchDialog";
            this.chkInShowDialog.Text = "匹配多个车牌弹纠正框";
            this.chkInShowDialog.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(18, 28);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 17);
            this.label22.TabIndex = 1;
            this.label22.Text = "匹配模式";
            // 
            // cbxInMatchModel
            // 
            this.cbxInMatchModel.DisplayMember = "DisplayField";
            this.cbxInMatchModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInMatchModel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxInMatchModel.FormattingEnabled = true;
            this.cbxInMatchModel.Location = new System.Drawing.Point(77, 24);
            this.cbxInMatchModel.Name = "cbxInMatchModel";
            this.cbxInMatchModel.Size = new System.Drawing.Size(110, 25);
            this.cbxInMatchModel.TabIndex = 2;
            this.cbxInMatchModel.Tag = "InMatchModel";
            this.cbxInMatchModel.ValueMember = "ValueField";
            this.cbxInMatchModel.SelectedIndexChanged += new System.EventHandler(this.cbxInMatchModel_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(19, 59);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 17);
            this.label23.TabIndex = 3;
            this.label23.Text = "匹配精度";
            // 
            // cbxInMatchPrecision
            // 
            this.cbxInMatchPrecision.DisplayMember = "DisplayField";
            this.cbxInMatchPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInMatchPrecision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxInMatchPrecision.FormattingEnabled = true;
            this.cbxInMatchPrecision.Location = new System.Drawing.Point(78, 56);
            this.cbxInMatchPrecision.Name = "cbxInMatchPrecision";
            this.cbxInMatchPrecision.Size = new System.Drawing.Size(110, 25);
            this.cbxInMatchPrecision.TabIndex = 4;
            this.cbxInMatchPrecision.Tag = "InMatchPrecision";
            this.cbxInMatchPrecision.ValueMember = "ValueField";
            // 
            // Form_Tcc_GeneralInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(838, 492);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.tbGeneral);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Tcc_GeneralInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "DoubleCarmraMatchPrecision";
            this.Text = "车场设置";
            this.panelBottom.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.tbGeneral.ResumeLayout(false);
            this.tbpMoneySet.ResumeLayout(false);
            this.panelMoneySet.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tbpOnLineSet.ResumeLayout(false);
            this.panelOnLineSet.ResumeLayout(false);
            this.grpETCParmSet.ResumeLayout(false);
            this.grpETCParmSet.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbxRepatView.ResumeLayout(false);
            this.gbxRepatView.PerformLayout();
            this.tbpOtherSet.ResumeLayout(false);
            this.panelOtherSet.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tbRecogniseSet.ResumeLayout(false);
            this.panelRecogniseSet.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
