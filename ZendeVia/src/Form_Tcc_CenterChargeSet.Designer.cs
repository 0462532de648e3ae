namespace ZendeVia
{
    partial class Form_Tcc_CenterChargeSet 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_CenterChargeSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoByTime = new System.Windows.Forms.RadioButton();
            this.rdoByDayAndNight = new System.Windows.Forms.RadioButton();
            this.rdoByCount = new System.Windows.Forms.RadioButton();
            this.rdoStandrd = new System.Windows.Forms.RadioButton();
            this.gbxByCount = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtOneMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label57 = new System.Windows.Forms.Label();
            this.txtHourCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.rdoThree = new System.Windows.Forms.RadioButton();
            this.rdoTwo = new System.Windows.Forms.RadioButton();
            this.rdoOne = new System.Windows.Forms.RadioButton();
            this.gbxByTime = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.chkPTFee = new System.Windows.Forms.CheckBox();
            this.chkFee = new System.Windows.Forms.CheckBox();
            this.txtTimeOtherMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label72 = new System.Windows.Forms.Label();
            this.txtTimeFirstMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label71 = new System.Windows.Forms.Label();
            this.txtTimeFirstMinus = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label70 = new System.Windows.Forms.Label();
            this.txtTimeFirstHour = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label69 = new System.Windows.Forms.Label();
            this.txtTimeUnitMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label68 = new System.Windows.Forms.Label();
            this.txtTimeUnit = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label103 = new System.Windows.Forms.Label();
            this.gbx_standrd = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.txtTweenth4 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label28 = new System.Windows.Forms.Label();
            this.txtOne = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtTweenth3 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label50 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtTwo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtTweenth2 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label49 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtThree = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtTweenth1 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label48 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtFour = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtTweenth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label47 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtFive = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtNineth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label46 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtSix = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtEnighth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label45 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtSeven = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtSeventh = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label44 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtEnight = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtSixth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtNine = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtFiveth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.customerTextBox41 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtFourth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label41 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtEleven = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtThreeth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtTween = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtChargeName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label74 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.isFeeMoney = new System.Windows.Forms.CheckBox();
            this.txtFeeTime = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label53 = new System.Windows.Forms.Label();
            this.txtMaxMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label54 = new System.Windows.Forms.Label();
            this.gbxByDayAndNight = new System.Windows.Forms.GroupBox();
            this.gbxNight = new System.Windows.Forms.GroupBox();
            this.customerTextBox56 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox57 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox58 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.customerTextBox59 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label62 = new System.Windows.Forms.Label();
            this.customerTextBox60 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox62 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label65 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.customerTextBox63 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox64 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox61 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label64 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.gbxDay = new System.Windows.Forms.GroupBox();
            this.customerTextBox90 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox89 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox88 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label94 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.customerTextBox82 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox87 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label91 = new System.Windows.Forms.Label();
            this.customerTextBox86 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label90 = new System.Windows.Forms.Label();
            this.customerTextBox85 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label89 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.customerTextBox84 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox83 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label87 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnChargeTest = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxArea = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.btnChargeTypeSet = new System.Windows.Forms.Button();
            this.chkDownlaodToCamera = new System.Windows.Forms.CheckBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxByCount.SuspendLayout();
            this.gbxByTime.SuspendLayout();
            this.gbx_standrd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxByDayAndNight.SuspendLayout();
            this.gbxNight.SuspendLayout();
            this.gbxDay.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1233, 672);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1233, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(12, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(1221, 633);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.gbxByTime);
            this.groupBoxEdit.Controls.Add(this.chkDownlaodToCamera);
            this.groupBoxEdit.Controls.Add(this.btnChargeTypeSet);
            this.groupBoxEdit.Controls.Add(this.groupBox3);
            this.groupBoxEdit.Controls.Add(this.gbxByDayAndNight);
            this.groupBoxEdit.Controls.Add(this.gbxByCount);
            this.groupBoxEdit.Controls.Add(this.btnChargeTest);
            this.groupBoxEdit.Controls.Add(this.groupBox2);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Controls.Add(this.gbx_standrd);
            this.groupBoxEdit.Size = new System.Drawing.Size(1221, 284);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(10, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 633);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(10, 633);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 284);
            this.panelDataGrid.Size = new System.Drawing.Size(1221, 349);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(1221, 349);
            this.dataGridPager1.TabIndex = 1;
            this.dataGridPager1.Tag = "24";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoByTime);
            this.groupBox1.Controls.Add(this.rdoByDayAndNight);
            this.groupBox1.Controls.Add(this.rdoByCount);
            this.groupBox1.Controls.Add(this.rdoStandrd);
            this.groupBox1.Location = new System.Drawing.Point(196, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(147, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "收费类型";
            // 
            // rdoByTime
            // 
            this.rdoByTime.AutoSize = true;
            this.rdoByTime.Location = new System.Drawing.Point(21, 101);
            this.rdoByTime.Name = "rdoByTime";
            this.rdoByTime.Size = new System.Drawing.Size(107, 16);
            this.rdoByTime.TabIndex = 3;
            this.rdoByTime.Tag = "3";
            this.rdoByTime.Text = "按设定时间收费";
            this.rdoByTime.UseVisualStyleBackColor = true;
            this.rdoByTime.CheckedChanged += new System.EventHandler(this.rdoByTime_CheckedChanged);
            // 
            // rdoByDayAndNight
            // 
            this.rdoByDayAndNight.AutoSize = true;
            this.rdoByDayAndNight.Location = new System.Drawing.Point(21, 74);
            this.rdoByDayAndNight.Name = "rdoByDayAndNight";
            this.rdoByDayAndNight.Size = new System.Drawing.Size(119, 16);
            this.rdoByDayAndNight.TabIndex = 2;
            this.rdoByDayAndNight.Tag = "2";
            this.rdoByDayAndNight.Text = "按白天夜间段收费";
            this.rdoByDayAndNight.UseVisualStyleBackColor = true;
            this.rdoByDayAndNight.CheckedChanged += new System.EventHandler(this.rdoByDayAndNight_CheckedChanged);
            // 
            // rdoByCount
            // 
            this.rdoByCount.AutoSize = true;
            this.rdoByCount.Location = new System.Drawing.Point(21, 47);
            this.rdoByCount.Name = "rdoByCount";
            this.rdoByCount.Size = new System.Drawing.Size(71, 16);
            this.rdoByCount.TabIndex = 1;
            this.rdoByCount.Tag = "1";
            this.rdoByCount.Text = "按次收费";
            this.rdoByCount.UseVisualStyleBackColor = true;
            this.rdoByCount.CheckedChanged += new System.EventHandler(this.rdoByCount_CheckedChanged);
            // 
            // rdoStandrd
            // 
            this.rdoStandrd.AutoSize = true;
            this.rdoStandrd.Checked = true;
            this.rdoStandrd.Location = new System.Drawing.Point(21, 21);
            this.rdoStandrd.Name = "rdoStandrd";
            this.rdoStandrd.Size = new System.Drawing.Size(71, 16);
            this.rdoStandrd.TabIndex = 0;
            this.rdoStandrd.TabStop = true;
            this.rdoStandrd.Tag = "0";
            this.rdoStandrd.Text = "标准收费";
            this.rdoStandrd.UseVisualStyleBackColor = true;
            this.rdoStandrd.CheckedChanged += new System.EventHandler(this.rdoStandrd_CheckedChanged);
            // 
            // gbxByCount
            // 
            this.gbxByCount.Controls.Add(this.label58);
            this.gbxByCount.Controls.Add(this.txtOneMoney);
            this.gbxByCount.Controls.Add(this.label57);
            this.gbxByCount.Controls.Add(this.txtHourCount);
            this.gbxByCount.Controls.Add(this.rdoThree);
            this.gbxByCount.Controls.Add(this.rdoTwo);
            this.gbxByCount.Controls.Add(this.rdoOne);
            this.gbxByCount.Location = new System.Drawing.Point(6, 281);
            this.gbxByCount.Name = "gbxByCount";
            this.gbxByCount.Size = new System.Drawing.Size(401, 263);
            this.gbxByCount.TabIndex = 2;
            this.gbxByCount.TabStop = false;
            this.gbxByCount.Text = "按次收费(计费单位：元)";
            this.gbxByCount.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(53, 158);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(53, 12);
            this.label58.TabIndex = 63;
            this.label58.Text = "收费金额";
            // 
            // txtOneMoney
            // 
            this.txtOneMoney.EmptyMessage = null;
            this.txtOneMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtOneMoney.ErrorIcon")));
            this.txtOneMoney.ErrorMessage = null;
            this.txtOneMoney.Location = new System.Drawing.Point(112, 155);
            this.txtOneMoney.MaxLength = 4;
            this.txtOneMoney.Name = "txtOneMoney";
            this.txtOneMoney.RegexExpression = null;
            this.txtOneMoney.Size = new System.Drawing.Size(109, 21);
            this.txtOneMoney.TabIndex = 64;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(153, 87);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(89, 12);
            this.label57.TabIndex = 62;
            this.label57.Text = "小时只收一次费";
            // 
            // txtHourCount
            // 
            this.txtHourCount.EmptyMessage = null;
            this.txtHourCount.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtHourCount.ErrorIcon")));
            this.txtHourCount.ErrorMessage = null;
            this.txtHourCount.Location = new System.Drawing.Point(101, 83);
            this.txtHourCount.MaxLength = 4;
            this.txtHourCount.Name = "txtHourCount";
            this.txtHourCount.RegexExpression = null;
            this.txtHourCount.Size = new System.Drawing.Size(46, 21);
            this.txtHourCount.TabIndex = 61;
            this.txtHourCount.Text = "24";
            this.txtHourCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rdoThree
            // 
            this.rdoThree.AutoSize = true;
            this.rdoThree.Location = new System.Drawing.Point(52, 118);
            this.rdoThree.Name = "rdoThree";
            this.rdoThree.Size = new System.Drawing.Size(71, 16);
            this.rdoThree.TabIndex = 60;
            this.rdoThree.TabStop = true;
            this.rdoThree.Text = "按次收费";
            this.rdoThree.UseVisualStyleBackColor = true;
            // 
            // rdoTwo
            // 
            this.rdoTwo.AutoSize = true;
            this.rdoTwo.Location = new System.Drawing.Point(52, 85);
            this.rdoTwo.Name = "rdoTwo";
            this.rdoTwo.Size = new System.Drawing.Size(47, 16);
            this.rdoTwo.TabIndex = 59;
            this.rdoTwo.TabStop = true;
            this.rdoTwo.Text = "连续";
            this.rdoTwo.UseVisualStyleBackColor = true;
            // 
            // rdoOne
            // 
            this.rdoOne.AutoSize = true;
            this.rdoOne.Location = new System.Drawing.Point(52, 55);
            this.rdoOne.Name = "rdoOne";
            this.rdoOne.Size = new System.Drawing.Size(155, 16);
            this.rdoOne.TabIndex = 58;
            this.rdoOne.TabStop = true;
            this.rdoOne.Text = "当天只收一次费(零点前)";
            this.rdoOne.UseVisualStyleBackColor = true;
            // 
            // gbxByTime
            // 
            this.gbxByTime.Controls.Add(this.label3);
            this.gbxByTime.Controls.Add(this.label73);
            this.gbxByTime.Controls.Add(this.chkPTFee);
            this.gbxByTime.Controls.Add(this.chkFee);
            this.gbxByTime.Controls.Add(this.txtTimeOtherMoney);
            this.gbxByTime.Controls.Add(this.label72);
            this.gbxByTime.Controls.Add(this.txtTimeFirstMoney);
            this.gbxByTime.Controls.Add(this.label71);
            this.gbxByTime.Controls.Add(this.txtTimeFirstMinus);
            this.gbxByTime.Controls.Add(this.label70);
            this.gbxByTime.Controls.Add(this.txtTimeFirstHour);
            this.gbxByTime.Controls.Add(this.label69);
            this.gbxByTime.Controls.Add(this.txtTimeUnitMoney);
            this.gbxByTime.Controls.Add(this.label68);
            this.gbxByTime.Controls.Add(this.txtTimeUnit);
            this.gbxByTime.Controls.Add(this.label103);
            this.gbxByTime.Location = new System.Drawing.Point(781, 11);
            this.gbxByTime.Name = "gbxByTime";
            this.gbxByTime.Size = new System.Drawing.Size(401, 263);
            this.gbxByTime.TabIndex = 55;
            this.gbxByTime.TabStop = false;
            this.gbxByTime.Text = "按设定时间收费(计费单位：元)";
            this.gbxByTime.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 240);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 12);
            this.label3.TabIndex = 50;
            this.label3.Text = "(普通收费)24小时内交够费用可免费进出";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(45, 214);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(221, 12);
            this.label73.TabIndex = 49;
            this.label73.Text = "(深圳收费)24小时内交够费用可免费进出";
            // 
            // chkPTFee
            // 
            this.chkPTFee.AutoSize = true;
            this.chkPTFee.Location = new System.Drawing.Point(272, 239);
            this.chkPTFee.Name = "chkPTFee";
            this.chkPTFee.Size = new System.Drawing.Size(15, 14);
            this.chkPTFee.TabIndex = 48;
            this.chkPTFee.UseVisualStyleBackColor = true;
            this.chkPTFee.CheckedChanged += new System.EventHandler(this.chkPTFee_CheckedChanged);
            // 
            // chkFee
            // 
            this.chkFee.AutoSize = true;
            this.chkFee.Location = new System.Drawing.Point(272, 212);
            this.chkFee.Name = "chkFee";
            this.chkFee.Size = new System.Drawing.Size(15, 14);
            this.chkFee.TabIndex = 48;
            this.chkFee.UseVisualStyleBackColor = true;
            this.chkFee.CheckedChanged += new System.EventHandler(this.chkFee_CheckedChanged);
            // 
            // txtTimeOtherMoney
            // 
            this.txtTimeOtherMoney.EmptyMessage = null;
            this.txtTimeOtherMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeOtherMoney.ErrorIcon")));
            this.txtTimeOtherMoney.ErrorMessage = null;
            this.txtTimeOtherMoney.Location = new System.Drawing.Point(220, 176);
            this.txtTimeOtherMoney.MaxLength = 4;
            this.txtTimeOtherMoney.Name = "txtTimeOtherMoney";
            this.txtTimeOtherMoney.RegexExpression = null;
            this.txtTimeOtherMoney.Size = new System.Drawing.Size(68, 21);
            this.txtTimeOtherMoney.TabIndex = 14;
            this.txtTimeOtherMoney.Tag = "1";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(104, 180);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(95, 12);
            this.label72.TabIndex = 46;
            this.label72.Text = "过0点加收过夜费";
            // 
            // txtTimeFirstMoney
            // 
            this.txtTimeFirstMoney.EmptyMessage = null;
            this.txtTimeFirstMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstMoney.ErrorIcon")));
            this.txtTimeFirstMoney.ErrorMessage = null;
            this.txtTimeFirstMoney.Location = new System.Drawing.Point(220, 146);
            this.txtTimeFirstMoney.MaxLength = 4;
            this.txtTimeFirstMoney.Name = "txtTimeFirstMoney";
            this.txtTimeFirstMoney.RegexExpression = null;
            this.txtTimeFirstMoney.Size = new System.Drawing.Size(68, 21);
            this.txtTimeFirstMoney.TabIndex = 8;
            this.txtTimeFirstMoney.Tag = "1";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(122, 150);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(77, 12);
            this.label71.TabIndex = 44;
            this.label71.Text = "首计时收费额";
            // 
            // txtTimeFirstMinus
            // 
            this.txtTimeFirstMinus.EmptyMessage = null;
            this.txtTimeFirstMinus.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstMinus.ErrorIcon")));
            this.txtTimeFirstMinus.ErrorMessage = null;
            this.txtTimeFirstMinus.Location = new System.Drawing.Point(220, 116);
            this.txtTimeFirstMinus.MaxLength = 4;
            this.txtTimeFirstMinus.Name = "txtTimeFirstMinus";
            this.txtTimeFirstMinus.RegexExpression = null;
            this.txtTimeFirstMinus.Size = new System.Drawing.Size(68, 21);
            this.txtTimeFirstMinus.TabIndex = 12;
            this.txtTimeFirstMinus.Tag = "0";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(96, 120);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(113, 12);
            this.label70.TabIndex = 42;
            this.label70.Text = "首计时单位（分钟）";
            // 
            // txtTimeFirstHour
            // 
            this.txtTimeFirstHour.EmptyMessage = null;
            this.txtTimeFirstHour.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstHour.ErrorIcon")));
            this.txtTimeFirstHour.ErrorMessage = null;
            this.txtTimeFirstHour.Location = new System.Drawing.Point(220, 86);
            this.txtTimeFirstHour.MaxLength = 4;
            this.txtTimeFirstHour.Name = "txtTimeFirstHour";
            this.txtTimeFirstHour.RegexExpression = null;
            this.txtTimeFirstHour.Size = new System.Drawing.Size(68, 21);
            this.txtTimeFirstHour.TabIndex = 10;
            this.txtTimeFirstHour.Tag = "0";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(96, 90);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(113, 12);
            this.label69.TabIndex = 40;
            this.label69.Text = "首计时单位（小时）";
            // 
            // txtTimeUnitMoney
            // 
            this.txtTimeUnitMoney.EmptyMessage = null;
            this.txtTimeUnitMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeUnitMoney.ErrorIcon")));
            this.txtTimeUnitMoney.ErrorMessage = null;
            this.txtTimeUnitMoney.Location = new System.Drawing.Point(220, 56);
            this.txtTimeUnitMoney.MaxLength = 4;
            this.txtTimeUnitMoney.Name = "txtTimeUnitMoney";
            this.txtTimeUnitMoney.RegexExpression = null;
            this.txtTimeUnitMoney.Size = new System.Drawing.Size(68, 21);
            this.txtTimeUnitMoney.TabIndex = 6;
            this.txtTimeUnitMoney.Tag = "1";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(110, 60);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(89, 12);
            this.label68.TabIndex = 38;
            this.label68.Text = "每计时单位收费";
            // 
            // txtTimeUnit
            // 
            this.txtTimeUnit.EmptyMessage = null;
            this.txtTimeUnit.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeUnit.ErrorIcon")));
            this.txtTimeUnit.ErrorMessage = null;
            this.txtTimeUnit.Location = new System.Drawing.Point(220, 26);
            this.txtTimeUnit.MaxLength = 4;
            this.txtTimeUnit.Name = "txtTimeUnit";
            this.txtTimeUnit.RegexExpression = null;
            this.txtTimeUnit.Size = new System.Drawing.Size(68, 21);
            this.txtTimeUnit.TabIndex = 4;
            this.txtTimeUnit.Tag = "0";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(108, 29);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(101, 12);
            this.label103.TabIndex = 6;
            this.label103.Text = "计时单位（分钟）";
            // 
            // gbx_standrd
            // 
            this.gbx_standrd.Controls.Add(this.panel1);
            this.gbx_standrd.Location = new System.Drawing.Point(363, 12);
            this.gbx_standrd.Name = "gbx_standrd";
            this.gbx_standrd.Size = new System.Drawing.Size(401, 263);
            this.gbx_standrd.TabIndex = 1;
            this.gbx_standrd.TabStop = false;
            this.gbx_standrd.Text = "标准收费(计费单位：元)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label51);
            this.panel1.Controls.Add(this.txtTweenth4);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.txtOne);
            this.panel1.Controls.Add(this.txtTweenth3);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.txtTwo);
            this.panel1.Controls.Add(this.txtTweenth2);
            this.panel1.Controls.Add(this.label49);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.txtThree);
            this.panel1.Controls.Add(this.txtTweenth1);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.txtFour);
            this.panel1.Controls.Add(this.txtTweenth);
            this.panel1.Controls.Add(this.label47);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.txtFive);
            this.panel1.Controls.Add(this.txtNineth);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.txtSix);
            this.panel1.Controls.Add(this.txtEnighth);
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.txtSeven);
            this.panel1.Controls.Add(this.txtSeventh);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.txtEnight);
            this.panel1.Controls.Add(this.txtSixth);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.txtNine);
            this.panel1.Controls.Add(this.txtFiveth);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.customerTextBox41);
            this.panel1.Controls.Add(this.txtFourth);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.txtEleven);
            this.panel1.Controls.Add(this.txtThreeth);
            this.panel1.Controls.Add(this.label40);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.txtTween);
            this.panel1.Location = new System.Drawing.Point(6, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 241);
            this.panel1.TabIndex = 67;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(20, 28);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(35, 12);
            this.label51.TabIndex = 6;
            this.label51.Text = "1小时";
            // 
            // txtTweenth4
            // 
            this.txtTweenth4.EmptyMessage = null;
            this.txtTweenth4.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth4.ErrorIcon")));
            this.txtTweenth4.ErrorMessage = null;
            this.txtTweenth4.Location = new System.Drawing.Point(299, 196);
            this.txtTweenth4.MaxLength = 4;
            this.txtTweenth4.Name = "txtTweenth4";
            this.txtTweenth4.RegexExpression = null;
            this.txtTweenth4.Size = new System.Drawing.Size(55, 21);
            this.txtTweenth4.TabIndex = 24;
            this.txtTweenth4.Tag = "50";
            this.txtTweenth4.Text = "24";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(252, 202);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 52;
            this.label28.Text = "24小时";
            // 
            // txtOne
            // 
            this.txtOne.EmptyMessage = null;
            this.txtOne.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtOne.ErrorIcon")));
            this.txtOne.ErrorMessage = null;
            this.txtOne.Location = new System.Drawing.Point(61, 22);
            this.txtOne.MaxLength = 4;
            this.txtOne.Name = "txtOne";
            this.txtOne.RegexExpression = null;
            this.txtOne.Size = new System.Drawing.Size(55, 21);
            this.txtOne.TabIndex = 1;
            this.txtOne.Tag = "4";
            this.txtOne.Text = "1";
            // 
            // txtTweenth3
            // 
            this.txtTweenth3.EmptyMessage = null;
            this.txtTweenth3.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth3.ErrorIcon")));
            this.txtTweenth3.ErrorMessage = null;
            this.txtTweenth3.Location = new System.Drawing.Point(299, 172);
            this.txtTweenth3.MaxLength = 4;
            this.txtTweenth3.Name = "txtTweenth3";
            this.txtTweenth3.RegexExpression = null;
            this.txtTweenth3.Size = new System.Drawing.Size(55, 21);
            this.txtTweenth3.TabIndex = 23;
            this.txtTweenth3.Tag = "48";
            this.txtTweenth3.Text = "23";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(20, 53);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 12);
            this.label50.TabIndex = 8;
            this.label50.Text = "2小时";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(252, 178);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 50;
            this.label29.Text = "23小时";
            // 
            // txtTwo
            // 
            this.txtTwo.EmptyMessage = null;
            this.txtTwo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTwo.ErrorIcon")));
            this.txtTwo.ErrorMessage = null;
            this.txtTwo.Location = new System.Drawing.Point(61, 47);
            this.txtTwo.MaxLength = 4;
            this.txtTwo.Name = "txtTwo";
            this.txtTwo.RegexExpression = null;
            this.txtTwo.Size = new System.Drawing.Size(55, 21);
            this.txtTwo.TabIndex = 2;
            this.txtTwo.Tag = "6";
            this.txtTwo.Text = "2";
            // 
            // txtTweenth2
            // 
            this.txtTweenth2.EmptyMessage = null;
            this.txtTweenth2.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth2.ErrorIcon")));
            this.txtTweenth2.ErrorMessage = null;
            this.txtTweenth2.Location = new System.Drawing.Point(299, 147);
            this.txtTweenth2.MaxLength = 4;
            this.txtTweenth2.Name = "txtTweenth2";
            this.txtTweenth2.RegexExpression = null;
            this.txtTweenth2.Size = new System.Drawing.Size(55, 21);
            this.txtTweenth2.TabIndex = 22;
            this.txtTweenth2.Tag = "46";
            this.txtTweenth2.Text = "22";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(20, 78);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(35, 12);
            this.label49.TabIndex = 10;
            this.label49.Text = "3小时";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(252, 153);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 48;
            this.label30.Text = "22小时";
            // 
            // txtThree
            // 
            this.txtThree.EmptyMessage = null;
            this.txtThree.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtThree.ErrorIcon")));
            this.txtThree.ErrorMessage = null;
            this.txtThree.Location = new System.Drawing.Point(61, 72);
            this.txtThree.MaxLength = 4;
            this.txtThree.Name = "txtThree";
            this.txtThree.RegexExpression = null;
            this.txtThree.Size = new System.Drawing.Size(55, 21);
            this.txtThree.TabIndex = 3;
            this.txtThree.Tag = "8";
            this.txtThree.Text = "3";
            // 
            // txtTweenth1
            // 
            this.txtTweenth1.EmptyMessage = null;
            this.txtTweenth1.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth1.ErrorIcon")));
            this.txtTweenth1.ErrorMessage = null;
            this.txtTweenth1.Location = new System.Drawing.Point(299, 122);
            this.txtTweenth1.MaxLength = 4;
            this.txtTweenth1.Name = "txtTweenth1";
            this.txtTweenth1.RegexExpression = null;
            this.txtTweenth1.Size = new System.Drawing.Size(55, 21);
            this.txtTweenth1.TabIndex = 21;
            this.txtTweenth1.Tag = "44";
            this.txtTweenth1.Text = "21";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(20, 102);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(35, 12);
            this.label48.TabIndex = 12;
            this.label48.Text = "4小时";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(252, 127);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 46;
            this.label31.Text = "21小时";
            // 
            // txtFour
            // 
            this.txtFour.EmptyMessage = null;
            this.txtFour.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFour.ErrorIcon")));
            this.txtFour.ErrorMessage = null;
            this.txtFour.Location = new System.Drawing.Point(61, 96);
            this.txtFour.MaxLength = 4;
            this.txtFour.Name = "txtFour";
            this.txtFour.RegexExpression = null;
            this.txtFour.Size = new System.Drawing.Size(55, 21);
            this.txtFour.TabIndex = 4;
            this.txtFour.Tag = "10";
            this.txtFour.Text = "4";
            // 
            // txtTweenth
            // 
            this.txtTweenth.EmptyMessage = null;
            this.txtTweenth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth.ErrorIcon")));
            this.txtTweenth.ErrorMessage = null;
            this.txtTweenth.Location = new System.Drawing.Point(299, 93);
            this.txtTweenth.MaxLength = 4;
            this.txtTweenth.Name = "txtTweenth";
            this.txtTweenth.RegexExpression = null;
            this.txtTweenth.Size = new System.Drawing.Size(55, 21);
            this.txtTweenth.TabIndex = 20;
            this.txtTweenth.Tag = "42";
            this.txtTweenth.Text = "20";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 129);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(35, 12);
            this.label47.TabIndex = 14;
            this.label47.Text = "5小时";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(252, 99);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 12);
            this.label32.TabIndex = 44;
            this.label32.Text = "20小时";
            // 
            // txtFive
            // 
            this.txtFive.EmptyMessage = null;
            this.txtFive.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFive.ErrorIcon")));
            this.txtFive.ErrorMessage = null;
            this.txtFive.Location = new System.Drawing.Point(61, 125);
            this.txtFive.MaxLength = 4;
            this.txtFive.Name = "txtFive";
            this.txtFive.RegexExpression = null;
            this.txtFive.Size = new System.Drawing.Size(55, 21);
            this.txtFive.TabIndex = 5;
            this.txtFive.Tag = "12";
            this.txtFive.Text = "5";
            // 
            // txtNineth
            // 
            this.txtNineth.EmptyMessage = null;
            this.txtNineth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtNineth.ErrorIcon")));
            this.txtNineth.ErrorMessage = null;
            this.txtNineth.Location = new System.Drawing.Point(299, 69);
            this.txtNineth.MaxLength = 4;
            this.txtNineth.Name = "txtNineth";
            this.txtNineth.RegexExpression = null;
            this.txtNineth.Size = new System.Drawing.Size(55, 21);
            this.txtNineth.TabIndex = 19;
            this.txtNineth.Tag = "40";
            this.txtNineth.Text = "19";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 156);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(35, 12);
            this.label46.TabIndex = 16;
            this.label46.Text = "6小时";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(252, 75);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 42;
            this.label33.Text = "19小时";
            // 
            // txtSix
            // 
            this.txtSix.EmptyMessage = null;
            this.txtSix.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSix.ErrorIcon")));
            this.txtSix.ErrorMessage = null;
            this.txtSix.Location = new System.Drawing.Point(61, 150);
            this.txtSix.MaxLength = 4;
            this.txtSix.Name = "txtSix";
            this.txtSix.RegexExpression = null;
            this.txtSix.Size = new System.Drawing.Size(55, 21);
            this.txtSix.TabIndex = 6;
            this.txtSix.Tag = "14";
            this.txtSix.Text = "6";
            // 
            // txtEnighth
            // 
            this.txtEnighth.EmptyMessage = null;
            this.txtEnighth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtEnighth.ErrorIcon")));
            this.txtEnighth.ErrorMessage = null;
            this.txtEnighth.Location = new System.Drawing.Point(299, 44);
            this.txtEnighth.MaxLength = 4;
            this.txtEnighth.Name = "txtEnighth";
            this.txtEnighth.RegexExpression = null;
            this.txtEnighth.Size = new System.Drawing.Size(55, 21);
            this.txtEnighth.TabIndex = 18;
            this.txtEnighth.Tag = "38";
            this.txtEnighth.Text = "18";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(20, 181);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(35, 12);
            this.label45.TabIndex = 18;
            this.label45.Text = "7小时";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(252, 50);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(41, 12);
            this.label34.TabIndex = 40;
            this.label34.Text = "18小时";
            // 
            // txtSeven
            // 
            this.txtSeven.EmptyMessage = null;
            this.txtSeven.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSeven.ErrorIcon")));
            this.txtSeven.ErrorMessage = null;
            this.txtSeven.Location = new System.Drawing.Point(61, 175);
            this.txtSeven.MaxLength = 4;
            this.txtSeven.Name = "txtSeven";
            this.txtSeven.RegexExpression = null;
            this.txtSeven.Size = new System.Drawing.Size(55, 21);
            this.txtSeven.TabIndex = 7;
            this.txtSeven.Tag = "16";
            this.txtSeven.Text = "7";
            // 
            // txtSeventh
            // 
            this.txtSeventh.EmptyMessage = null;
            this.txtSeventh.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSeventh.ErrorIcon")));
            this.txtSeventh.ErrorMessage = null;
            this.txtSeventh.Location = new System.Drawing.Point(299, 19);
            this.txtSeventh.MaxLength = 4;
            this.txtSeventh.Name = "txtSeventh";
            this.txtSeventh.RegexExpression = null;
            this.txtSeventh.Size = new System.Drawing.Size(55, 21);
            this.txtSeventh.TabIndex = 17;
            this.txtSeventh.Tag = "36";
            this.txtSeventh.Text = "17";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 205);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(35, 12);
            this.label44.TabIndex = 20;
            this.label44.Text = "8小时";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(252, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(41, 12);
            this.label35.TabIndex = 38;
            this.label35.Text = "17小时";
            // 
            // txtEnight
            // 
            this.txtEnight.EmptyMessage = null;
            this.txtEnight.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtEnight.ErrorIcon")));
            this.txtEnight.ErrorMessage = null;
            this.txtEnight.Location = new System.Drawing.Point(61, 199);
            this.txtEnight.MaxLength = 4;
            this.txtEnight.Name = "txtEnight";
            this.txtEnight.RegexExpression = null;
            this.txtEnight.Size = new System.Drawing.Size(55, 21);
            this.txtEnight.TabIndex = 8;
            this.txtEnight.Tag = "18";
            this.txtEnight.Text = "8";
            // 
            // txtSixth
            // 
            this.txtSixth.EmptyMessage = null;
            this.txtSixth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSixth.ErrorIcon")));
            this.txtSixth.ErrorMessage = null;
            this.txtSixth.Location = new System.Drawing.Point(182, 197);
            this.txtSixth.MaxLength = 4;
            this.txtSixth.Name = "txtSixth";
            this.txtSixth.RegexExpression = null;
            this.txtSixth.Size = new System.Drawing.Size(55, 21);
            this.txtSixth.TabIndex = 16;
            this.txtSixth.Tag = "34";
            this.txtSixth.Text = "16";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(141, 25);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(35, 12);
            this.label43.TabIndex = 22;
            this.label43.Text = "9小时";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(135, 203);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 12);
            this.label36.TabIndex = 36;
            this.label36.Text = "16小时";
            // 
            // txtNine
            // 
            this.txtNine.EmptyMessage = null;
            this.txtNine.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtNine.ErrorIcon")));
            this.txtNine.ErrorMessage = null;
            this.txtNine.Location = new System.Drawing.Point(182, 19);
            this.txtNine.MaxLength = 4;
            this.txtNine.Name = "txtNine";
            this.txtNine.RegexExpression = null;
            this.txtNine.Size = new System.Drawing.Size(55, 21);
            this.txtNine.TabIndex = 9;
            this.txtNine.Tag = "20";
            this.txtNine.Text = "9";
            // 
            // txtFiveth
            // 
            this.txtFiveth.EmptyMessage = null;
            this.txtFiveth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFiveth.ErrorIcon")));
            this.txtFiveth.ErrorMessage = null;
            this.txtFiveth.Location = new System.Drawing.Point(182, 173);
            this.txtFiveth.MaxLength = 4;
            this.txtFiveth.Name = "txtFiveth";
            this.txtFiveth.RegexExpression = null;
            this.txtFiveth.Size = new System.Drawing.Size(55, 21);
            this.txtFiveth.TabIndex = 15;
            this.txtFiveth.Tag = "32";
            this.txtFiveth.Text = "15";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(135, 50);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(41, 12);
            this.label42.TabIndex = 24;
            this.label42.Text = "10小时";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(135, 179);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(41, 12);
            this.label37.TabIndex = 34;
            this.label37.Text = "15小时";
            // 
            // customerTextBox41
            // 
            this.customerTextBox41.EmptyMessage = null;
            this.customerTextBox41.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox41.ErrorIcon")));
            this.customerTextBox41.ErrorMessage = null;
            this.customerTextBox41.Location = new System.Drawing.Point(182, 44);
            this.customerTextBox41.MaxLength = 4;
            this.customerTextBox41.Name = "customerTextBox41";
            this.customerTextBox41.RegexExpression = null;
            this.customerTextBox41.Size = new System.Drawing.Size(55, 21);
            this.customerTextBox41.TabIndex = 10;
            this.customerTextBox41.Tag = "22";
            this.customerTextBox41.Text = "10";
            // 
            // txtFourth
            // 
            this.txtFourth.EmptyMessage = null;
            this.txtFourth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFourth.ErrorIcon")));
            this.txtFourth.ErrorMessage = null;
            this.txtFourth.Location = new System.Drawing.Point(182, 148);
            this.txtFourth.MaxLength = 4;
            this.txtFourth.Name = "txtFourth";
            this.txtFourth.RegexExpression = null;
            this.txtFourth.Size = new System.Drawing.Size(55, 21);
            this.txtFourth.TabIndex = 14;
            this.txtFourth.Tag = "30";
            this.txtFourth.Text = "14";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(135, 75);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(41, 12);
            this.label41.TabIndex = 26;
            this.label41.Text = "11小时";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(135, 154);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(41, 12);
            this.label38.TabIndex = 32;
            this.label38.Text = "14小时";
            // 
            // txtEleven
            // 
            this.txtEleven.EmptyMessage = null;
            this.txtEleven.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtEleven.ErrorIcon")));
            this.txtEleven.ErrorMessage = null;
            this.txtEleven.Location = new System.Drawing.Point(182, 69);
            this.txtEleven.MaxLength = 4;
            this.txtEleven.Name = "txtEleven";
            this.txtEleven.RegexExpression = null;
            this.txtEleven.Size = new System.Drawing.Size(55, 21);
            this.txtEleven.TabIndex = 11;
            this.txtEleven.Tag = "24";
            this.txtEleven.Text = "11";
            // 
            // txtThreeth
            // 
            this.txtThreeth.EmptyMessage = null;
            this.txtThreeth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtThreeth.ErrorIcon")));
            this.txtThreeth.ErrorMessage = null;
            this.txtThreeth.Location = new System.Drawing.Point(182, 123);
            this.txtThreeth.MaxLength = 4;
            this.txtThreeth.Name = "txtThreeth";
            this.txtThreeth.RegexExpression = null;
            this.txtThreeth.Size = new System.Drawing.Size(55, 21);
            this.txtThreeth.TabIndex = 13;
            this.txtThreeth.Tag = "28";
            this.txtThreeth.Text = "13";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(135, 99);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(41, 12);
            this.label40.TabIndex = 28;
            this.label40.Text = "12小时";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(135, 127);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(41, 12);
            this.label39.TabIndex = 30;
            this.label39.Text = "13小时";
            // 
            // txtTween
            // 
            this.txtTween.EmptyMessage = null;
            this.txtTween.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTween.ErrorIcon")));
            this.txtTween.ErrorMessage = null;
            this.txtTween.Location = new System.Drawing.Point(182, 93);
            this.txtTween.MaxLength = 4;
            this.txtTween.Name = "txtTween";
            this.txtTween.RegexExpression = null;
            this.txtTween.Size = new System.Drawing.Size(55, 21);
            this.txtTween.TabIndex = 12;
            this.txtTween.Tag = "26";
            this.txtTween.Text = "12";
            // 
            // txtChargeName
            // 
            this.txtChargeName.EmptyMessage = null;
            this.txtChargeName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtChargeName.ErrorIcon")));
            this.txtChargeName.ErrorMessage = null;
            this.txtChargeName.Location = new System.Drawing.Point(99, 16);
            this.txtChargeName.MaxLength = 20;
            this.txtChargeName.Name = "txtChargeName";
            this.txtChargeName.RegexExpression = null;
            this.txtChargeName.Size = new System.Drawing.Size(137, 21);
            this.txtChargeName.TabIndex = 55;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(16, 22);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(77, 12);
            this.label74.TabIndex = 54;
            this.label74.Text = "收费标准名称";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(16, 103);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(77, 12);
            this.label52.TabIndex = 5;
            this.label52.Text = "免费时间计费";
            // 
            // isFeeMoney
            // 
            this.isFeeMoney.AutoSize = true;
            this.isFeeMoney.Location = new System.Drawing.Point(99, 102);
            this.isFeeMoney.Name = "isFeeMoney";
            this.isFeeMoney.Size = new System.Drawing.Size(15, 14);
            this.isFeeMoney.TabIndex = 4;
            this.isFeeMoney.UseVisualStyleBackColor = true;
            // 
            // txtFeeTime
            // 
            this.txtFeeTime.EmptyMessage = null;
            this.txtFeeTime.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFeeTime.ErrorIcon")));
            this.txtFeeTime.ErrorMessage = null;
            this.txtFeeTime.Location = new System.Drawing.Point(98, 73);
            this.txtFeeTime.MaxLength = 4;
            this.txtFeeTime.Name = "txtFeeTime";
            this.txtFeeTime.RegexExpression = null;
            this.txtFeeTime.Size = new System.Drawing.Size(138, 21);
            this.txtFeeTime.TabIndex = 3;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(37, 76);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(53, 12);
            this.label53.TabIndex = 2;
            this.label53.Text = "免费分钟";
            // 
            // txtMaxMoney
            // 
            this.txtMaxMoney.EmptyMessage = null;
            this.txtMaxMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtMaxMoney.ErrorIcon")));
            this.txtMaxMoney.ErrorMessage = null;
            this.txtMaxMoney.Location = new System.Drawing.Point(98, 45);
            this.txtMaxMoney.MaxLength = 4;
            this.txtMaxMoney.Name = "txtMaxMoney";
            this.txtMaxMoney.RegexExpression = null;
            this.txtMaxMoney.Size = new System.Drawing.Size(138, 21);
            this.txtMaxMoney.TabIndex = 1;
            this.txtMaxMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMaxMoney_KeyPress);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(14, 49);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(77, 12);
            this.label54.TabIndex = 0;
            this.label54.Text = "每日最高收费";
            // 
            // gbxByDayAndNight
            // 
            this.gbxByDayAndNight.Controls.Add(this.gbxNight);
            this.gbxByDayAndNight.Controls.Add(this.gbxDay);
            this.gbxByDayAndNight.Location = new System.Drawing.Point(897, 20);
            this.gbxByDayAndNight.Name = "gbxByDayAndNight";
            this.gbxByDayAndNight.Size = new System.Drawing.Size(401, 263);
            this.gbxByDayAndNight.TabIndex = 54;
            this.gbxByDayAndNight.TabStop = false;
            this.gbxByDayAndNight.Text = "按白天夜间段收费(计费单位：元)";
            this.gbxByDayAndNight.Visible = false;
            // 
            // gbxNight
            // 
            this.gbxNight.Controls.Add(this.customerTextBox56);
            this.gbxNight.Controls.Add(this.customerTextBox57);
            this.gbxNight.Controls.Add(this.customerTextBox58);
            this.gbxNight.Controls.Add(this.label59);
            this.gbxNight.Controls.Add(this.label60);
            this.gbxNight.Controls.Add(this.label61);
            this.gbxNight.Controls.Add(this.customerTextBox59);
            this.gbxNight.Controls.Add(this.label62);
            this.gbxNight.Controls.Add(this.customerTextBox60);
            this.gbxNight.Controls.Add(this.customerTextBox62);
            this.gbxNight.Controls.Add(this.label65);
            this.gbxNight.Controls.Add(this.label63);
            this.gbxNight.Controls.Add(this.customerTextBox63);
            this.gbxNight.Controls.Add(this.customerTextBox64);
            this.gbxNight.Controls.Add(this.customerTextBox61);
            this.gbxNight.Controls.Add(this.label64);
            this.gbxNight.Controls.Add(this.label66);
            this.gbxNight.Controls.Add(this.label67);
            this.gbxNight.Location = new System.Drawing.Point(205, 20);
            this.gbxNight.Name = "gbxNight";
            this.gbxNight.Size = new System.Drawing.Size(167, 234);
            this.gbxNight.TabIndex = 71;
            this.gbxNight.TabStop = false;
            this.gbxNight.Text = "夜间段";
            // 
            // customerTextBox56
            // 
            this.customerTextBox56.EmptyMessage = null;
            this.customerTextBox56.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox56.ErrorIcon")));
            this.customerTextBox56.ErrorMessage = null;
            this.customerTextBox56.Location = new System.Drawing.Point(96, 207);
            this.customerTextBox56.MaxLength = 4;
            this.customerTextBox56.Name = "customerTextBox56";
            this.customerTextBox56.RegexExpression = null;
            this.customerTextBox56.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox56.TabIndex = 38;
            this.customerTextBox56.Tag = "1";
            // 
            // customerTextBox57
            // 
            this.customerTextBox57.EmptyMessage = null;
            this.customerTextBox57.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox57.ErrorIcon")));
            this.customerTextBox57.ErrorMessage = null;
            this.customerTextBox57.Location = new System.Drawing.Point(96, 182);
            this.customerTextBox57.MaxLength = 4;
            this.customerTextBox57.Name = "customerTextBox57";
            this.customerTextBox57.RegexExpression = null;
            this.customerTextBox57.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox57.TabIndex = 22;
            this.customerTextBox57.Tag = "1";
            // 
            // customerTextBox58
            // 
            this.customerTextBox58.EmptyMessage = null;
            this.customerTextBox58.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox58.ErrorIcon")));
            this.customerTextBox58.ErrorMessage = null;
            this.customerTextBox58.Location = new System.Drawing.Point(97, 158);
            this.customerTextBox58.MaxLength = 4;
            this.customerTextBox58.Name = "customerTextBox58";
            this.customerTextBox58.RegexExpression = null;
            this.customerTextBox58.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox58.TabIndex = 18;
            this.customerTextBox58.Tag = "1";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(37, 210);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(53, 12);
            this.label59.TabIndex = 68;
            this.label59.Text = "最低收费";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(37, 185);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(53, 12);
            this.label60.TabIndex = 67;
            this.label60.Text = "最高收费";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(25, 163);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(65, 12);
            this.label61.TabIndex = 66;
            this.label61.Text = "单位收费额";
            // 
            // customerTextBox59
            // 
            this.customerTextBox59.EmptyMessage = null;
            this.customerTextBox59.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox59.ErrorIcon")));
            this.customerTextBox59.ErrorMessage = null;
            this.customerTextBox59.Location = new System.Drawing.Point(97, 134);
            this.customerTextBox59.MaxLength = 4;
            this.customerTextBox59.Name = "customerTextBox59";
            this.customerTextBox59.RegexExpression = null;
            this.customerTextBox59.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox59.TabIndex = 16;
            this.customerTextBox59.Tag = "0";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 140);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(89, 12);
            this.label62.TabIndex = 64;
            this.label62.Text = "计时单位(分钟)";
            // 
            // customerTextBox60
            // 
            this.customerTextBox60.EmptyMessage = null;
            this.customerTextBox60.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox60.ErrorIcon")));
            this.customerTextBox60.ErrorMessage = null;
            this.customerTextBox60.Location = new System.Drawing.Point(97, 111);
            this.customerTextBox60.MaxLength = 4;
            this.customerTextBox60.Name = "customerTextBox60";
            this.customerTextBox60.RegexExpression = null;
            this.customerTextBox60.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox60.TabIndex = 26;
            this.customerTextBox60.Tag = "1";
            // 
            // customerTextBox62
            // 
            this.customerTextBox62.EmptyMessage = null;
            this.customerTextBox62.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox62.ErrorIcon")));
            this.customerTextBox62.ErrorMessage = null;
            this.customerTextBox62.Location = new System.Drawing.Point(96, 63);
            this.customerTextBox62.MaxLength = 4;
            this.customerTextBox62.Name = "customerTextBox62";
            this.customerTextBox62.RegexExpression = null;
            this.customerTextBox62.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox62.TabIndex = 32;
            this.customerTextBox62.Tag = "0";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(37, 18);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(53, 12);
            this.label65.TabIndex = 54;
            this.label65.Text = "开始小时";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(13, 116);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(77, 12);
            this.label63.TabIndex = 62;
            this.label63.Text = "首计时收费额";
            // 
            // customerTextBox63
            // 
            this.customerTextBox63.EmptyMessage = null;
            this.customerTextBox63.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox63.ErrorIcon")));
            this.customerTextBox63.ErrorMessage = null;
            this.customerTextBox63.Location = new System.Drawing.Point(96, 15);
            this.customerTextBox63.MaxLength = 2;
            this.customerTextBox63.Name = "customerTextBox63";
            this.customerTextBox63.RegexExpression = null;
            this.customerTextBox63.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox63.TabIndex = 8;
            this.customerTextBox63.Tag = "0";
            // 
            // customerTextBox64
            // 
            this.customerTextBox64.EmptyMessage = null;
            this.customerTextBox64.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox64.ErrorIcon")));
            this.customerTextBox64.ErrorMessage = null;
            this.customerTextBox64.Location = new System.Drawing.Point(96, 39);
            this.customerTextBox64.MaxLength = 2;
            this.customerTextBox64.Name = "customerTextBox64";
            this.customerTextBox64.RegexExpression = null;
            this.customerTextBox64.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox64.TabIndex = 10;
            this.customerTextBox64.Tag = "0";
            // 
            // customerTextBox61
            // 
            this.customerTextBox61.EmptyMessage = null;
            this.customerTextBox61.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox61.ErrorIcon")));
            this.customerTextBox61.ErrorMessage = null;
            this.customerTextBox61.Location = new System.Drawing.Point(96, 87);
            this.customerTextBox61.MaxLength = 4;
            this.customerTextBox61.Name = "customerTextBox61";
            this.customerTextBox61.RegexExpression = null;
            this.customerTextBox61.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox61.TabIndex = 34;
            this.customerTextBox61.Tag = "0";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(25, 91);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(65, 12);
            this.label64.TabIndex = 60;
            this.label64.Text = "首计时分钟";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(25, 66);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(65, 12);
            this.label66.TabIndex = 58;
            this.label66.Text = "首计时小时";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(37, 39);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(53, 12);
            this.label67.TabIndex = 56;
            this.label67.Text = "开始分钟";
            // 
            // gbxDay
            // 
            this.gbxDay.Controls.Add(this.customerTextBox90);
            this.gbxDay.Controls.Add(this.customerTextBox89);
            this.gbxDay.Controls.Add(this.customerTextBox88);
            this.gbxDay.Controls.Add(this.label94);
            this.gbxDay.Controls.Add(this.label93);
            this.gbxDay.Controls.Add(this.label92);
            this.gbxDay.Controls.Add(this.label86);
            this.gbxDay.Controls.Add(this.customerTextBox82);
            this.gbxDay.Controls.Add(this.customerTextBox87);
            this.gbxDay.Controls.Add(this.label91);
            this.gbxDay.Controls.Add(this.customerTextBox86);
            this.gbxDay.Controls.Add(this.label90);
            this.gbxDay.Controls.Add(this.customerTextBox85);
            this.gbxDay.Controls.Add(this.label89);
            this.gbxDay.Controls.Add(this.label88);
            this.gbxDay.Controls.Add(this.customerTextBox84);
            this.gbxDay.Controls.Add(this.customerTextBox83);
            this.gbxDay.Controls.Add(this.label87);
            this.gbxDay.Location = new System.Drawing.Point(20, 20);
            this.gbxDay.Name = "gbxDay";
            this.gbxDay.Size = new System.Drawing.Size(169, 237);
            this.gbxDay.TabIndex = 55;
            this.gbxDay.TabStop = false;
            this.gbxDay.Text = "白天段";
            // 
            // customerTextBox90
            // 
            this.customerTextBox90.EmptyMessage = null;
            this.customerTextBox90.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox90.ErrorIcon")));
            this.customerTextBox90.ErrorMessage = null;
            this.customerTextBox90.Location = new System.Drawing.Point(100, 208);
            this.customerTextBox90.MaxLength = 4;
            this.customerTextBox90.Name = "customerTextBox90";
            this.customerTextBox90.RegexExpression = null;
            this.customerTextBox90.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox90.TabIndex = 36;
            this.customerTextBox90.Tag = "1";
            // 
            // customerTextBox89
            // 
            this.customerTextBox89.EmptyMessage = null;
            this.customerTextBox89.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox89.ErrorIcon")));
            this.customerTextBox89.ErrorMessage = null;
            this.customerTextBox89.Location = new System.Drawing.Point(100, 185);
            this.customerTextBox89.MaxLength = 4;
            this.customerTextBox89.Name = "customerTextBox89";
            this.customerTextBox89.RegexExpression = null;
            this.customerTextBox89.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox89.TabIndex = 20;
            this.customerTextBox89.Tag = "1";
            // 
            // customerTextBox88
            // 
            this.customerTextBox88.EmptyMessage = null;
            this.customerTextBox88.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox88.ErrorIcon")));
            this.customerTextBox88.ErrorMessage = null;
            this.customerTextBox88.Location = new System.Drawing.Point(100, 161);
            this.customerTextBox88.MaxLength = 4;
            this.customerTextBox88.Name = "customerTextBox88";
            this.customerTextBox88.RegexExpression = null;
            this.customerTextBox88.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox88.TabIndex = 14;
            this.customerTextBox88.Tag = "1";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(41, 213);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(53, 12);
            this.label94.TabIndex = 68;
            this.label94.Text = "最低收费";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(41, 189);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(53, 12);
            this.label93.TabIndex = 67;
            this.label93.Text = "最高收费";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(29, 164);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(65, 12);
            this.label92.TabIndex = 66;
            this.label92.Text = "单位收费额";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(31, 68);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(65, 12);
            this.label86.TabIndex = 58;
            this.label86.Text = "首计时小时";
            // 
            // customerTextBox82
            // 
            this.customerTextBox82.EmptyMessage = null;
            this.customerTextBox82.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox82.ErrorIcon")));
            this.customerTextBox82.ErrorMessage = null;
            this.customerTextBox82.Location = new System.Drawing.Point(100, 63);
            this.customerTextBox82.MaxLength = 4;
            this.customerTextBox82.Name = "customerTextBox82";
            this.customerTextBox82.RegexExpression = null;
            this.customerTextBox82.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox82.TabIndex = 28;
            this.customerTextBox82.Tag = "0";
            // 
            // customerTextBox87
            // 
            this.customerTextBox87.EmptyMessage = null;
            this.customerTextBox87.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox87.ErrorIcon")));
            this.customerTextBox87.ErrorMessage = null;
            this.customerTextBox87.Location = new System.Drawing.Point(100, 134);
            this.customerTextBox87.MaxLength = 4;
            this.customerTextBox87.Name = "customerTextBox87";
            this.customerTextBox87.RegexExpression = null;
            this.customerTextBox87.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox87.TabIndex = 12;
            this.customerTextBox87.Tag = "0";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(9, 140);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(89, 12);
            this.label91.TabIndex = 64;
            this.label91.Text = "计时单位(分钟)";
            // 
            // customerTextBox86
            // 
            this.customerTextBox86.EmptyMessage = null;
            this.customerTextBox86.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox86.ErrorIcon")));
            this.customerTextBox86.ErrorMessage = null;
            this.customerTextBox86.Location = new System.Drawing.Point(100, 110);
            this.customerTextBox86.MaxLength = 4;
            this.customerTextBox86.Name = "customerTextBox86";
            this.customerTextBox86.RegexExpression = null;
            this.customerTextBox86.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox86.TabIndex = 24;
            this.customerTextBox86.Tag = "1";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(17, 113);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(77, 12);
            this.label90.TabIndex = 62;
            this.label90.Text = "首计时收费额";
            // 
            // customerTextBox85
            // 
            this.customerTextBox85.EmptyMessage = null;
            this.customerTextBox85.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox85.ErrorIcon")));
            this.customerTextBox85.ErrorMessage = null;
            this.customerTextBox85.Location = new System.Drawing.Point(100, 86);
            this.customerTextBox85.MaxLength = 4;
            this.customerTextBox85.Name = "customerTextBox85";
            this.customerTextBox85.RegexExpression = null;
            this.customerTextBox85.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox85.TabIndex = 30;
            this.customerTextBox85.Tag = "0";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(31, 90);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(65, 12);
            this.label89.TabIndex = 60;
            this.label89.Text = "首计时分钟";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(43, 18);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(53, 12);
            this.label88.TabIndex = 54;
            this.label88.Text = "开始小时";
            // 
            // customerTextBox84
            // 
            this.customerTextBox84.EmptyMessage = null;
            this.customerTextBox84.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox84.ErrorIcon")));
            this.customerTextBox84.ErrorMessage = null;
            this.customerTextBox84.Location = new System.Drawing.Point(101, 14);
            this.customerTextBox84.MaxLength = 2;
            this.customerTextBox84.Name = "customerTextBox84";
            this.customerTextBox84.RegexExpression = null;
            this.customerTextBox84.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox84.TabIndex = 4;
            this.customerTextBox84.Tag = "0";
            // 
            // customerTextBox83
            // 
            this.customerTextBox83.EmptyMessage = null;
            this.customerTextBox83.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox83.ErrorIcon")));
            this.customerTextBox83.ErrorMessage = null;
            this.customerTextBox83.Location = new System.Drawing.Point(101, 39);
            this.customerTextBox83.MaxLength = 2;
            this.customerTextBox83.Name = "customerTextBox83";
            this.customerTextBox83.RegexExpression = null;
            this.customerTextBox83.Size = new System.Drawing.Size(52, 21);
            this.customerTextBox83.TabIndex = 6;
            this.customerTextBox83.Tag = "0";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(43, 42);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(53, 12);
            this.label87.TabIndex = 56;
            this.label87.Text = "开始分钟";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label74);
            this.groupBox2.Controls.Add(this.txtChargeName);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.txtMaxMoney);
            this.groupBox2.Controls.Add(this.label52);
            this.groupBox2.Controls.Add(this.label53);
            this.groupBox2.Controls.Add(this.isFeeMoney);
            this.groupBox2.Controls.Add(this.txtFeeTime);
            this.groupBox2.Location = new System.Drawing.Point(19, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 128);
            this.groupBox2.TabIndex = 56;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基础参数";
            // 
            // btnChargeTest
            // 
            this.btnChargeTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChargeTest.BackgroundImage")));
            this.btnChargeTest.Location = new System.Drawing.Point(790, 48);
            this.btnChargeTest.Name = "btnChargeTest";
            this.btnChargeTest.Size = new System.Drawing.Size(85, 30);
            this.btnChargeTest.TabIndex = 57;
            this.btnChargeTest.Text = "收费测试";
            this.btnChargeTest.UseVisualStyleBackColor = true;
            this.btnChargeTest.Click += new System.EventHandler(this.btnChargeTest_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cbxArea);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cbxCardType);
            this.groupBox3.Location = new System.Drawing.Point(19, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(174, 130);
            this.groupBox3.TabIndex = 58;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "车类/区域";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 56;
            this.label2.Text = "车场区域";
            // 
            // cbxArea
            // 
            this.cbxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArea.FormattingEnabled = true;
            this.cbxArea.Location = new System.Drawing.Point(70, 68);
            this.cbxArea.Name = "cbxArea";
            this.cbxArea.Size = new System.Drawing.Size(96, 20);
            this.cbxArea.TabIndex = 55;
            this.cbxArea.SelectedValueChanged += new System.EventHandler(this.cbxCardType_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 54;
            this.label1.Text = "车场车类";
            // 
            // cbxCardType
            // 
            this.cbxCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(70, 36);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(96, 20);
            this.cbxCardType.TabIndex = 53;
            this.cbxCardType.SelectedValueChanged += new System.EventHandler(this.cbxCardType_SelectedValueChanged);
            // 
            // btnChargeTypeSet
            // 
            this.btnChargeTypeSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChargeTypeSet.BackgroundImage")));
            this.btnChargeTypeSet.Location = new System.Drawing.Point(790, 80);
            this.btnChargeTypeSet.Name = "btnChargeTypeSet";
            this.btnChargeTypeSet.Size = new System.Drawing.Size(85, 30);
            this.btnChargeTypeSet.TabIndex = 59;
            this.btnChargeTypeSet.Text = "收费车类设置";
            this.btnChargeTypeSet.UseVisualStyleBackColor = true;
            this.btnChargeTypeSet.Visible = false;
            this.btnChargeTypeSet.Click += new System.EventHandler(this.btnChargeTypeSet_Click);
            // 
            // chkDownlaodToCamera
            // 
            this.chkDownlaodToCamera.AutoSize = true;
            this.chkDownlaodToCamera.Location = new System.Drawing.Point(793, 20);
            this.chkDownlaodToCamera.Name = "chkDownlaodToCamera";
            this.chkDownlaodToCamera.Size = new System.Drawing.Size(84, 16);
            this.chkDownlaodToCamera.TabIndex = 60;
            this.chkDownlaodToCamera.Text = "下载到相机";
            this.chkDownlaodToCamera.UseVisualStyleBackColor = true;
            this.chkDownlaodToCamera.Visible = false;
            // 
            // Form_Tcc_CenterChargeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1233, 672);
            this.Name = "Form_Tcc_CenterChargeSet";
            this.Text = "超时收费设置";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxByCount.ResumeLayout(false);
            this.gbxByCount.PerformLayout();
            this.gbxByTime.ResumeLayout(false);
            this.gbxByTime.PerformLayout();
            this.gbx_standrd.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxByDayAndNight.ResumeLayout(false);
            this.gbxNight.ResumeLayout(false);
            this.gbxNight.PerformLayout();
            this.gbxDay.ResumeLayout(false);
            this.gbxDay.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoByTime;
        private System.Windows.Forms.RadioButton rdoByDayAndNight;
        private System.Windows.Forms.RadioButton rdoByCount;
        private System.Windows.Forms.RadioButton rdoStandrd;
        private System.Windows.Forms.GroupBox gbxByCount;
        private System.Windows.Forms.GroupBox gbx_standrd;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth4;
        private System.Windows.Forms.Label label28;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth3;
        private System.Windows.Forms.Label label29;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth2;
        private System.Windows.Forms.Label label30;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth1;
        private System.Windows.Forms.Label label31;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth;
        private System.Windows.Forms.Label label32;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtNineth;
        private System.Windows.Forms.Label label33;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtEnighth;
        private System.Windows.Forms.Label label34;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSeventh;
        private System.Windows.Forms.Label label35;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSixth;
        private System.Windows.Forms.Label label36;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFiveth;
        private System.Windows.Forms.Label label37;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFourth;
        private System.Windows.Forms.Label label38;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtThreeth;
        private System.Windows.Forms.Label label39;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTween;
        private System.Windows.Forms.Label label40;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtEleven;
        private System.Windows.Forms.Label label41;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox41;
        private System.Windows.Forms.Label label42;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtNine;
        private System.Windows.Forms.Label label43;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtEnight;
        private System.Windows.Forms.Label label44;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSeven;
        private System.Windows.Forms.Label label45;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSix;
        private System.Windows.Forms.Label label46;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFive;
        private System.Windows.Forms.Label label47;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFour;
        private System.Windows.Forms.Label label48;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtThree;
        private System.Windows.Forms.Label label49;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTwo;
        private System.Windows.Forms.Label label50;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtOne;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox isFeeMoney;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFeeTime;
        private System.Windows.Forms.Label label53;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtMaxMoney;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label57;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtHourCount;
        private System.Windows.Forms.RadioButton rdoThree;
        private System.Windows.Forms.RadioButton rdoTwo;
        private System.Windows.Forms.RadioButton rdoOne;
        private System.Windows.Forms.Label label58;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtOneMoney;
        private System.Windows.Forms.GroupBox gbxByDayAndNight;
        private System.Windows.Forms.GroupBox gbxDay;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox87;
        private System.Windows.Forms.Label label91;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox86;
        private System.Windows.Forms.Label label90;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox85;
        private System.Windows.Forms.Label label89;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox82;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label86;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox84;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox83;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox90;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox89;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox88;
        private System.Windows.Forms.GroupBox gbxNight;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox56;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox57;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox59;
        private System.Windows.Forms.Label label62;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox60;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox62;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label63;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox63;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox64;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox61;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox gbxByTime;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeUnit;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label68;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeUnitMoney;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstMinus;
        private System.Windows.Forms.Label label70;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstHour;
        private System.Windows.Forms.Label label69;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstMoney;
        private System.Windows.Forms.Label label71;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeOtherMoney;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox chkFee;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtChargeName;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnChargeTest;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxArea;
        private System.Windows.Forms.Button btnChargeTypeSet;
        private System.Windows.Forms.CheckBox chkDownlaodToCamera;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkPTFee;
        private int curRowIndex = -1;
    }
}
