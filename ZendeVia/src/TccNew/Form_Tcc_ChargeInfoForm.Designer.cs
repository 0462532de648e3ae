namespace ZendeVia.TccNew
{
    partial class Form_Tcc_ChargeInfoForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_ChargeInfoForm));
            this.cbxDel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lvChargeInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lvChargeInfo_C = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tb2 = new StyleWinForm.TabControls.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbxByCount = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtOneMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label57 = new System.Windows.Forms.Label();
            this.txtHourCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.rdoThree = new System.Windows.Forms.RadioButton();
            this.rdoTwo = new System.Windows.Forms.RadioButton();
            this.rdoOne = new System.Windows.Forms.RadioButton();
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
            this.gbxByTime = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.chkLingFee = new System.Windows.Forms.CheckBox();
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCarTypeSet = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDownload = new System.Windows.Forms.CheckBox();
            this.btnTestCharge = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.rdoByTime = new System.Windows.Forms.RadioButton();
            this.cbxArea = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.rdoByDayAndNight = new System.Windows.Forms.RadioButton();
            this.txtMaxMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.rdoByCount = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.rdoStandrd = new System.Windows.Forms.RadioButton();
            this.label53 = new System.Windows.Forms.Label();
            this.isFeeMoney = new System.Windows.Forms.CheckBox();
            this.txtFeeTime = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.btnSave = new System.Windows.Forms.Button();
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
            this.txtFive = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label46 = new System.Windows.Forms.Label();
            this.txtSix = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label45 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSeven = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label44 = new System.Windows.Forms.Label();
            this.txtEnight = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtSixth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.txtNineth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label43 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtSeventh = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtNine = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtEnighth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtFiveth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label33 = new System.Windows.Forms.Label();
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
            this.btnAdd = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbxByCount_C = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtOneMoneyC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.txtHourCountC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.rdoThreeC = new System.Windows.Forms.RadioButton();
            this.rdoTwoC = new System.Windows.Forms.RadioButton();
            this.rdoOneC = new System.Windows.Forms.RadioButton();
            this.gbxByDayAndNight_C = new System.Windows.Forms.GroupBox();
            this.gbxNightC = new System.Windows.Forms.GroupBox();
            this.customerTextBox5 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox6 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox7 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.customerTextBox8 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.customerTextBox9 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox10 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.customerTextBox11 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox12 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox13 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.gbxDayC = new System.Windows.Forms.GroupBox();
            this.customerTextBox14 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox15 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox16 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.customerTextBox17 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox18 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label26 = new System.Windows.Forms.Label();
            this.customerTextBox19 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.customerTextBox20 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.customerTextBox21 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox22 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label74 = new System.Windows.Forms.Label();
            this.gbxByTime_C = new System.Windows.Forms.GroupBox();
            this.label117 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.chkLingFee_C = new System.Windows.Forms.CheckBox();
            this.chkPFee_C = new System.Windows.Forms.CheckBox();
            this.chkFee_C = new System.Windows.Forms.CheckBox();
            this.txtTimeOtherMoneyC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label77 = new System.Windows.Forms.Label();
            this.txtTimeFirstMoneyC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label78 = new System.Windows.Forms.Label();
            this.txtTimeFirstMinusC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label79 = new System.Windows.Forms.Label();
            this.txtTimeFirstHourC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label80 = new System.Windows.Forms.Label();
            this.txtTimeUnitMoneyC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label81 = new System.Windows.Forms.Label();
            this.txtTimeUnitC = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label82 = new System.Windows.Forms.Label();
            this.btnCancel_C = new System.Windows.Forms.Button();
            this.btnSave_C = new System.Windows.Forms.Button();
            this.gbx_standrd_C = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label83 = new System.Windows.Forms.Label();
            this.customerTextBox29 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label84 = new System.Windows.Forms.Label();
            this.customerTextBox30 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox31 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label85 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.customerTextBox32 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox33 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.customerTextBox34 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox35 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.customerTextBox36 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox37 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label100 = new System.Windows.Forms.Label();
            this.customerTextBox38 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label101 = new System.Windows.Forms.Label();
            this.customerTextBox39 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label102 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.customerTextBox40 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label105 = new System.Windows.Forms.Label();
            this.customerTextBox42 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox43 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label106 = new System.Windows.Forms.Label();
            this.customerTextBox44 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.customerTextBox45 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox46 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox47 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox48 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.customerTextBox49 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox50 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label113 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.customerTextBox51 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.customerTextBox52 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.customerTextBox53 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.btnAdd_C = new System.Windows.Forms.Button();
            this.btnTestCharge_C = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.rdoByTimeC = new System.Windows.Forms.RadioButton();
            this.cbxArea_C = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxCardType_C = new System.Windows.Forms.ComboBox();
            this.rdoByDayAndNightC = new System.Windows.Forms.RadioButton();
            this.txtMaxMoney_C = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.rdoByCountC = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.rdoStandrdC = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.isFreeMoney_C = new System.Windows.Forms.CheckBox();
            this.txtFeeTime_C = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.TxtDmoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtCmoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtBmoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtDMonth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtCMonth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtBMonth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtDYHVal = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtCYHVal = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtBYHVal = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtAYHVal = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtAMonth = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.TxtAmoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.radioBtnDays = new System.Windows.Forms.RadioButton();
            this.radioBtnMonth = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.BtnSaveFL = new System.Windows.Forms.Button();
            this.CbYHDType = new System.Windows.Forms.ComboBox();
            this.CbYHCType = new System.Windows.Forms.ComboBox();
            this.CbYHBType = new System.Windows.Forms.ComboBox();
            this.CbYHAType = new System.Windows.Forms.ComboBox();
            this.CbDYouHui = new System.Windows.Forms.ComboBox();
            this.CbCYouHui = new System.Windows.Forms.ComboBox();
            this.CbBYouHui = new System.Windows.Forms.ComboBox();
            this.LbMDName = new System.Windows.Forms.Label();
            this.LbMCName = new System.Windows.Forms.Label();
            this.CbAYouHui = new System.Windows.Forms.ComboBox();
            this.LbMBName = new System.Windows.Forms.Label();
            this.LbPDName = new System.Windows.Forms.Label();
            this.LbPCName = new System.Windows.Forms.Label();
            this.LbMAName = new System.Windows.Forms.Label();
            this.LbDYHWay = new System.Windows.Forms.Label();
            this.LbPBName = new System.Windows.Forms.Label();
            this.LbCYHWay = new System.Windows.Forms.Label();
            this.LbBYHWay = new System.Windows.Forms.Label();
            this.LbPAName = new System.Windows.Forms.Label();
            this.LbAYHWay = new System.Windows.Forms.Label();
            this.MonthDFL = new System.Windows.Forms.CheckBox();
            this.MonthCFL = new System.Windows.Forms.CheckBox();
            this.MonthBFL = new System.Windows.Forms.CheckBox();
            this.MonthAFL = new System.Windows.Forms.CheckBox();
            this.cbxDel.SuspendLayout();
            this.tb2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbxByCount.SuspendLayout();
            this.gbxByDayAndNight.SuspendLayout();
            this.gbxNight.SuspendLayout();
            this.gbxDay.SuspendLayout();
            this.gbxByTime.SuspendLayout();
            this.gbx_standrd.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbxByCount_C.SuspendLayout();
            this.gbxByDayAndNight_C.SuspendLayout();
            this.gbxNightC.SuspendLayout();
            this.gbxDayC.SuspendLayout();
            this.gbxByTime_C.SuspendLayout();
            this.gbx_standrd_C.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxDel
            // 
            this.cbxDel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelete});
            this.cbxDel.Name = "cbxDel";
            this.cbxDel.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(100, 22);
            this.tsmDelete.Text = "删除";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.ForeColor = System.Drawing.Color.Red;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lvChargeInfo
            // 
            this.lvChargeInfo.BackColor = System.Drawing.Color.White;
            this.lvChargeInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvChargeInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvChargeInfo.FullRowSelect = true;
            this.lvChargeInfo.GridLines = true;
            this.lvChargeInfo.Location = new System.Drawing.Point(3, 3);
            this.lvChargeInfo.MultiSelect = false;
            this.lvChargeInfo.Name = "lvChargeInfo";
            this.lvChargeInfo.Size = new System.Drawing.Size(144, 389);
            this.lvChargeInfo.TabIndex = 24;
            this.toolTip1.SetToolTip(this.lvChargeInfo, "选中计费规则右键可删除");
            this.lvChargeInfo.UseCompatibleStateImageBehavior = false;
            this.lvChargeInfo.View = System.Windows.Forms.View.Details;
            this.lvChargeInfo.SelectedIndexChanged += new System.EventHandler(this.lvChargeInfo_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "已设置的计费规则";
            this.columnHeader1.Width = 138;
            // 
            // lvChargeInfo_C
            // 
            this.lvChargeInfo_C.BackColor = System.Drawing.Color.White;
            this.lvChargeInfo_C.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvChargeInfo_C.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvChargeInfo_C.FullRowSelect = true;
            this.lvChargeInfo_C.GridLines = true;
            this.lvChargeInfo_C.Location = new System.Drawing.Point(3, 3);
            this.lvChargeInfo_C.MultiSelect = false;
            this.lvChargeInfo_C.Name = "lvChargeInfo_C";
            this.lvChargeInfo_C.Size = new System.Drawing.Size(144, 389);
            this.lvChargeInfo_C.TabIndex = 25;
            this.toolTip1.SetToolTip(this.lvChargeInfo_C, "选中计费规则右键可删除");
            this.lvChargeInfo_C.UseCompatibleStateImageBehavior = false;
            this.lvChargeInfo_C.View = System.Windows.Forms.View.Details;
            this.lvChargeInfo_C.SelectedIndexChanged += new System.EventHandler(this.lvChargeInfo_C_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "已设置的超时计费规则";
            this.columnHeader2.Width = 138;
            // 
            // tb2
            // 
            this.tb2.ArrowColor = System.Drawing.Color.FromArgb(0, 79, 125);
            this.tb2.BackColor = System.Drawing.Color.FromArgb(220, 233, 251);
            this.tb2.BaseColor = System.Drawing.Color.Transparent;
            this.tb2.BorderColor = System.Drawing.Color.FromArgb(169, 204, 245);
            this.tb2.Controls.Add(this.tabPage1);
            this.tb2.Controls.Add(this.tabPage2);
            this.tb2.Controls.Add(this.tabPage3);
            this.tb2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb2.Location = new System.Drawing.Point(0, 0);
            this.tb2.Name = "tb2";
            this.tb2.SelectedIndex = 0;
            this.tb2.ShowClose = false;
            this.tb2.Size = new System.Drawing.Size(688, 425);
            this.tb2.TabIndex = 0;
            this.tb2.SelectedIndexChanged += new System.EventHandler(this.tb2_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(220, 233, 251);
            this.tabPage1.Controls.Add(this.gbxByCount);
            this.tabPage1.Controls.Add(this.gbxByDayAndNight);
            this.tabPage1.Controls.Add(this.gbxByTime);
            this.tabPage1.Controls.Add(this.btnCancel);
            this.tabPage1.Controls.Add(this.btnCarTypeSet);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.chkDownload);
            this.tabPage1.Controls.Add(this.btnTestCharge);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.rdoByTime);
            this.tabPage1.Controls.Add(this.cbxArea);
            this.tabPage1.Controls.Add(this.label54);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbxCardType);
            this.tabPage1.Controls.Add(this.rdoByDayAndNight);
            this.tabPage1.Controls.Add(this.txtMaxMoney);
            this.tabPage1.Controls.Add(this.rdoByCount);
            this.tabPage1.Controls.Add(this.label52);
            this.tabPage1.Controls.Add(this.rdoStandrd);
            this.tabPage1.Controls.Add(this.label53);
            this.tabPage1.Controls.Add(this.isFeeMoney);
            this.tabPage1.Controls.Add(this.txtFeeTime);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Controls.Add(this.gbx_standrd);
            this.tabPage1.Controls.Add(this.lvChargeInfo);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.ForeColor = System.Drawing.Color.FromArgb(12, 61, 149);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(680, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "计费规则设置";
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
            this.gbxByCount.Location = new System.Drawing.Point(688, 348);
            this.gbxByCount.Name = "gbxByCount";
            this.gbxByCount.Size = new System.Drawing.Size(333, 327);
            this.gbxByCount.TabIndex = 77;
            this.gbxByCount.TabStop = false;
            this.gbxByCount.Text = "按次收费(计费单位：元)";
            this.gbxByCount.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(53, 158);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(56, 17);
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
            this.txtOneMoney.Size = new System.Drawing.Size(109, 23);
            this.txtOneMoney.TabIndex = 64;
            this.txtOneMoney.Text = "100";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(153, 87);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(92, 17);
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
            this.txtHourCount.Size = new System.Drawing.Size(46, 23);
            this.txtHourCount.TabIndex = 61;
            this.txtHourCount.Text = "24";
            this.txtHourCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rdoThree
            // 
            this.rdoThree.AutoSize = true;
            this.rdoThree.Location = new System.Drawing.Point(52, 118);
            this.rdoThree.Name = "rdoThree";
            this.rdoThree.Size = new System.Drawing.Size(74, 21);
            this.rdoThree.TabIndex = 60;
            this.rdoThree.TabStop = true;
            this.rdoThree.Text = "按次收费";
            this.rdoThree.UseVisualStyleBackColor = true;
            this.rdoThree.CheckedChanged += new System.EventHandler(this.rdoThree_CheckedChanged);
            // 
            // rdoTwo
            // 
            this.rdoTwo.AutoSize = true;
            this.rdoTwo.Location = new System.Drawing.Point(52, 85);
            this.rdoTwo.Name = "rdoTwo";
            this.rdoTwo.Size = new System.Drawing.Size(50, 21);
            this.rdoTwo.TabIndex = 59;
            this.rdoTwo.TabStop = true;
            this.rdoTwo.Text = "连续";
            this.rdoTwo.UseVisualStyleBackColor = true;
            this.rdoTwo.CheckedChanged += new System.EventHandler(this.rdoTwo_CheckedChanged);
            // 
            // rdoOne
            // 
            this.rdoOne.AutoSize = true;
            this.rdoOne.Location = new System.Drawing.Point(52, 55);
            this.rdoOne.Name = "rdoOne";
            this.rdoOne.Size = new System.Drawing.Size(154, 21);
            this.rdoOne.TabIndex = 58;
            this.rdoOne.TabStop = true;
            this.rdoOne.Text = "当天只收一次费(零点前)";
            this.rdoOne.UseVisualStyleBackColor = true;
            this.rdoOne.CheckedChanged += new System.EventHandler(this.rdoOne_CheckedChanged);
            // 
            // gbxByDayAndNight
            // 
            this.gbxByDayAndNight.Controls.Add(this.gbxNight);
            this.gbxByDayAndNight.Controls.Add(this.gbxDay);
            this.gbxByDayAndNight.Location = new System.Drawing.Point(989, 14);
            this.gbxByDayAndNight.Name = "gbxByDayAndNight";
            this.gbxByDayAndNight.Size = new System.Drawing.Size(333, 327);
            this.gbxByDayAndNight.TabIndex = 76;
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
            this.gbxNight.Location = new System.Drawing.Point(170, 20);
            this.gbxNight.Name = "gbxNight";
            this.gbxNight.Size = new System.Drawing.Size(157, 283);
            this.gbxNight.TabIndex = 71;
            this.gbxNight.TabStop = false;
            this.gbxNight.Text = "夜间段";
            // 
            // customerTextBox56
            // 
            this.customerTextBox56.EmptyMessage = null;
            this.customerTextBox56.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox56.ErrorIcon")));
            this.customerTextBox56.ErrorMessage = null;
            this.customerTextBox56.Location = new System.Drawing.Point(96, 246);
            this.customerTextBox56.MaxLength = 4;
            this.customerTextBox56.Name = "customerTextBox56";
            this.customerTextBox56.RegexExpression = null;
            this.customerTextBox56.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox56.TabIndex = 38;
            this.customerTextBox56.Tag = "1";
            // 
            // customerTextBox57
            // 
            this.customerTextBox57.EmptyMessage = null;
            this.customerTextBox57.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox57.ErrorIcon")));
            this.customerTextBox57.ErrorMessage = null;
            this.customerTextBox57.Location = new System.Drawing.Point(96, 218);
            this.customerTextBox57.MaxLength = 4;
            this.customerTextBox57.Name = "customerTextBox57";
            this.customerTextBox57.RegexExpression = null;
            this.customerTextBox57.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox57.TabIndex = 22;
            this.customerTextBox57.Tag = "1";
            // 
            // customerTextBox58
            // 
            this.customerTextBox58.EmptyMessage = null;
            this.customerTextBox58.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox58.ErrorIcon")));
            this.customerTextBox58.ErrorMessage = null;
            this.customerTextBox58.Location = new System.Drawing.Point(96, 189);
            this.customerTextBox58.MaxLength = 4;
            this.customerTextBox58.Name = "customerTextBox58";
            this.customerTextBox58.RegexExpression = null;
            this.customerTextBox58.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox58.TabIndex = 18;
            this.customerTextBox58.Tag = "1";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(37, 249);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(56, 17);
            this.label59.TabIndex = 68;
            this.label59.Text = "最低收费";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(37, 221);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(56, 17);
            this.label60.TabIndex = 67;
            this.label60.Text = "最高收费";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(25, 195);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(68, 17);
            this.label61.TabIndex = 66;
            this.label61.Text = "单位收费额";
            // 
            // customerTextBox59
            // 
            this.customerTextBox59.EmptyMessage = null;
            this.customerTextBox59.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox59.ErrorIcon")));
            this.customerTextBox59.ErrorMessage = null;
            this.customerTextBox59.Location = new System.Drawing.Point(96, 160);
            this.customerTextBox59.MaxLength = 3;
            this.customerTextBox59.Name = "customerTextBox59";
            this.customerTextBox59.RegexExpression = null;
            this.customerTextBox59.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox59.TabIndex = 16;
            this.customerTextBox59.Tag = "1";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 165);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(88, 17);
            this.label62.TabIndex = 64;
            this.label62.Text = "计时单位(分钟)";
            // 
            // customerTextBox60
            // 
            this.customerTextBox60.EmptyMessage = null;
            this.customerTextBox60.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox60.ErrorIcon")));
            this.customerTextBox60.ErrorMessage = null;
            this.customerTextBox60.Location = new System.Drawing.Point(96, 131);
            this.customerTextBox60.MaxLength = 4;
            this.customerTextBox60.Name = "customerTextBox60";
            this.customerTextBox60.RegexExpression = null;
            this.customerTextBox60.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox60.TabIndex = 26;
            this.customerTextBox60.Tag = "1";
            // 
            // customerTextBox62
            // 
            this.customerTextBox62.EmptyMessage = null;
            this.customerTextBox62.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox62.ErrorIcon")));
            this.customerTextBox62.ErrorMessage = null;
            this.customerTextBox62.Location = new System.Drawing.Point(96, 73);
            this.customerTextBox62.MaxLength = 4;
            this.customerTextBox62.Name = "customerTextBox62";
            this.customerTextBox62.RegexExpression = null;
            this.customerTextBox62.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox62.TabIndex = 32;
            this.customerTextBox62.Tag = "0";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(37, 18);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(56, 17);
            this.label65.TabIndex = 54;
            this.label65.Text = "开始小时";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(13, 135);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(80, 17);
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
            this.customerTextBox63.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox63.TabIndex = 8;
            this.customerTextBox63.Tag = "0";
            // 
            // customerTextBox64
            // 
            this.customerTextBox64.EmptyMessage = null;
            this.customerTextBox64.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox64.ErrorIcon")));
            this.customerTextBox64.ErrorMessage = null;
            this.customerTextBox64.Location = new System.Drawing.Point(96, 44);
            this.customerTextBox64.MaxLength = 2;
            this.customerTextBox64.Name = "customerTextBox64";
            this.customerTextBox64.RegexExpression = null;
            this.customerTextBox64.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox64.TabIndex = 10;
            this.customerTextBox64.Tag = "0";
            // 
            // customerTextBox61
            // 
            this.customerTextBox61.EmptyMessage = null;
            this.customerTextBox61.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox61.ErrorIcon")));
            this.customerTextBox61.ErrorMessage = null;
            this.customerTextBox61.Location = new System.Drawing.Point(96, 102);
            this.customerTextBox61.MaxLength = 4;
            this.customerTextBox61.Name = "customerTextBox61";
            this.customerTextBox61.RegexExpression = null;
            this.customerTextBox61.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox61.TabIndex = 34;
            this.customerTextBox61.Tag = "0";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(25, 106);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(68, 17);
            this.label64.TabIndex = 60;
            this.label64.Text = "首计时分钟";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(25, 76);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(68, 17);
            this.label66.TabIndex = 58;
            this.label66.Text = "首计时小时";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(37, 44);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(56, 17);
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
            this.gbxDay.Location = new System.Drawing.Point(7, 20);
            this.gbxDay.Name = "gbxDay";
            this.gbxDay.Size = new System.Drawing.Size(159, 286);
            this.gbxDay.TabIndex = 55;
            this.gbxDay.TabStop = false;
            this.gbxDay.Text = "白天段";
            // 
            // customerTextBox90
            // 
            this.customerTextBox90.EmptyMessage = null;
            this.customerTextBox90.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox90.ErrorIcon")));
            this.customerTextBox90.ErrorMessage = null;
            this.customerTextBox90.Location = new System.Drawing.Point(100, 249);
            this.customerTextBox90.MaxLength = 4;
            this.customerTextBox90.Name = "customerTextBox90";
            this.customerTextBox90.RegexExpression = null;
            this.customerTextBox90.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox90.TabIndex = 36;
            this.customerTextBox90.Tag = "1";
            // 
            // customerTextBox89
            // 
            this.customerTextBox89.EmptyMessage = null;
            this.customerTextBox89.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox89.ErrorIcon")));
            this.customerTextBox89.ErrorMessage = null;
            this.customerTextBox89.Location = new System.Drawing.Point(100, 220);
            this.customerTextBox89.MaxLength = 4;
            this.customerTextBox89.Name = "customerTextBox89";
            this.customerTextBox89.RegexExpression = null;
            this.customerTextBox89.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox89.TabIndex = 20;
            this.customerTextBox89.Tag = "1";
            // 
            // customerTextBox88
            // 
            this.customerTextBox88.EmptyMessage = null;
            this.customerTextBox88.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox88.ErrorIcon")));
            this.customerTextBox88.ErrorMessage = null;
            this.customerTextBox88.Location = new System.Drawing.Point(100, 191);
            this.customerTextBox88.MaxLength = 4;
            this.customerTextBox88.Name = "customerTextBox88";
            this.customerTextBox88.RegexExpression = null;
            this.customerTextBox88.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox88.TabIndex = 14;
            this.customerTextBox88.Tag = "1";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(41, 253);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(56, 17);
            this.label94.TabIndex = 68;
            this.label94.Text = "最低收费";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(41, 224);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(56, 17);
            this.label93.TabIndex = 67;
            this.label93.Text = "最高收费";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(29, 194);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(68, 17);
            this.label92.TabIndex = 66;
            this.label92.Text = "单位收费额";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(31, 80);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(68, 17);
            this.label86.TabIndex = 58;
            this.label86.Text = "首计时小时";
            // 
            // customerTextBox82
            // 
            this.customerTextBox82.EmptyMessage = null;
            this.customerTextBox82.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox82.ErrorIcon")));
            this.customerTextBox82.ErrorMessage = null;
            this.customerTextBox82.Location = new System.Drawing.Point(101, 75);
            this.customerTextBox82.MaxLength = 4;
            this.customerTextBox82.Name = "customerTextBox82";
            this.customerTextBox82.RegexExpression = null;
            this.customerTextBox82.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox82.TabIndex = 28;
            this.customerTextBox82.Tag = "0";
            // 
            // customerTextBox87
            // 
            this.customerTextBox87.EmptyMessage = null;
            this.customerTextBox87.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox87.ErrorIcon")));
            this.customerTextBox87.ErrorMessage = null;
            this.customerTextBox87.Location = new System.Drawing.Point(100, 162);
            this.customerTextBox87.MaxLength = 3;
            this.customerTextBox87.Name = "customerTextBox87";
            this.customerTextBox87.RegexExpression = null;
            this.customerTextBox87.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox87.TabIndex = 12;
            this.customerTextBox87.Tag = "1";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(9, 168);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(88, 17);
            this.label91.TabIndex = 64;
            this.label91.Text = "计时单位(分钟)";
            // 
            // customerTextBox86
            // 
            this.customerTextBox86.EmptyMessage = null;
            this.customerTextBox86.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox86.ErrorIcon")));
            this.customerTextBox86.ErrorMessage = null;
            this.customerTextBox86.Location = new System.Drawing.Point(100, 133);
            this.customerTextBox86.MaxLength = 4;
            this.customerTextBox86.Name = "customerTextBox86";
            this.customerTextBox86.RegexExpression = null;
            this.customerTextBox86.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox86.TabIndex = 24;
            this.customerTextBox86.Tag = "1";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(17, 136);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(80, 17);
            this.label90.TabIndex = 62;
            this.label90.Text = "首计时收费额";
            // 
            // customerTextBox85
            // 
            this.customerTextBox85.EmptyMessage = null;
            this.customerTextBox85.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox85.ErrorIcon")));
            this.customerTextBox85.ErrorMessage = null;
            this.customerTextBox85.Location = new System.Drawing.Point(100, 103);
            this.customerTextBox85.MaxLength = 4;
            this.customerTextBox85.Name = "customerTextBox85";
            this.customerTextBox85.RegexExpression = null;
            this.customerTextBox85.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox85.TabIndex = 30;
            this.customerTextBox85.Tag = "0";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(31, 107);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(68, 17);
            this.label89.TabIndex = 60;
            this.label89.Text = "首计时分钟";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(43, 18);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(56, 17);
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
            this.customerTextBox84.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox84.TabIndex = 4;
            this.customerTextBox84.Tag = "0";
            // 
            // customerTextBox83
            // 
            this.customerTextBox83.EmptyMessage = null;
            this.customerTextBox83.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox83.ErrorIcon")));
            this.customerTextBox83.ErrorMessage = null;
            this.customerTextBox83.Location = new System.Drawing.Point(101, 45);
            this.customerTextBox83.MaxLength = 2;
            this.customerTextBox83.Name = "customerTextBox83";
            this.customerTextBox83.RegexExpression = null;
            this.customerTextBox83.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox83.TabIndex = 6;
            this.customerTextBox83.Tag = "0";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(43, 48);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(56, 17);
            this.label87.TabIndex = 56;
            this.label87.Text = "开始分钟";
            // 
            // gbxByTime
            // 
            this.gbxByTime.Controls.Add(this.label5);
            this.gbxByTime.Controls.Add(this.label4);
            this.gbxByTime.Controls.Add(this.chkLingFee);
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
            this.gbxByTime.Location = new System.Drawing.Point(688, 14);
            this.gbxByTime.Name = "gbxByTime";
            this.gbxByTime.Size = new System.Drawing.Size(333, 327);
            this.gbxByTime.TabIndex = 75;
            this.gbxByTime.TabStop = false;
            this.gbxByTime.Text = "按设定时间收费(计费单位：元)";
            this.gbxByTime.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(31, 257);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 17);
            this.label5.TabIndex = 53;
            this.label5.Text = "(普通收费)零点前交够费用可免费进出";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 230);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(222, 17);
            this.label4.TabIndex = 53;
            this.label4.Text = "(普通收费)24小时内交够费用可免费进出";
            // 
            // chkLingFee
            // 
            this.chkLingFee.AutoSize = true;
            this.chkLingFee.Location = new System.Drawing.Point(241, 258);
            this.chkLingFee.Name = "chkLingFee";
            this.chkLingFee.Size = new System.Drawing.Size(15, 14);
            this.chkLingFee.TabIndex = 51;
            this.chkLingFee.UseVisualStyleBackColor = true;
            this.chkLingFee.CheckedChanged += new System.EventHandler(this.chkLingFee_CheckedChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(17, 205);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(222, 17);
            this.label73.TabIndex = 52;
            this.label73.Text = "(深圳收费)24小时内交够费用可免费进出";
            // 
            // chkPTFee
            // 
            this.chkPTFee.AutoSize = true;
            this.chkPTFee.Location = new System.Drawing.Point(241, 231);
            this.chkPTFee.Name = "chkPTFee";
            this.chkPTFee.Size = new System.Drawing.Size(15, 14);
            this.chkPTFee.TabIndex = 51;
            this.chkPTFee.UseVisualStyleBackColor = true;
            this.chkPTFee.CheckedChanged += new System.EventHandler(this.chkPTFee_CheckedChanged);
            // 
            // chkFee
            // 
            this.chkFee.AutoSize = true;
            this.chkFee.Location = new System.Drawing.Point(241, 206);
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
            this.txtTimeOtherMoney.Location = new System.Drawing.Point(167, 171);
            this.txtTimeOtherMoney.MaxLength = 4;
            this.txtTimeOtherMoney.Name = "txtTimeOtherMoney";
            this.txtTimeOtherMoney.RegexExpression = null;
            this.txtTimeOtherMoney.Size = new System.Drawing.Size(68, 23);
            this.txtTimeOtherMoney.TabIndex = 14;
            this.txtTimeOtherMoney.Tag = "1";
            this.txtTimeOtherMoney.Text = "0";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(57, 175);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(99, 17);
            this.label72.TabIndex = 46;
            this.label72.Text = "过0点加收过夜费";
            // 
            // txtTimeFirstMoney
            // 
            this.txtTimeFirstMoney.EmptyMessage = null;
            this.txtTimeFirstMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstMoney.ErrorIcon")));
            this.txtTimeFirstMoney.ErrorMessage = null;
            this.txtTimeFirstMoney.Location = new System.Drawing.Point(167, 142);
            this.txtTimeFirstMoney.MaxLength = 4;
            this.txtTimeFirstMoney.Name = "txtTimeFirstMoney";
            this.txtTimeFirstMoney.RegexExpression = null;
            this.txtTimeFirstMoney.Size = new System.Drawing.Size(68, 23);
            this.txtTimeFirstMoney.TabIndex = 8;
            this.txtTimeFirstMoney.Tag = "1";
            this.txtTimeFirstMoney.Text = "0";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(75, 146);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(80, 17);
            this.label71.TabIndex = 44;
            this.label71.Text = "首计时收费额";
            // 
            // txtTimeFirstMinus
            // 
            this.txtTimeFirstMinus.EmptyMessage = null;
            this.txtTimeFirstMinus.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstMinus.ErrorIcon")));
            this.txtTimeFirstMinus.ErrorMessage = null;
            this.txtTimeFirstMinus.Location = new System.Drawing.Point(167, 113);
            this.txtTimeFirstMinus.MaxLength = 4;
            this.txtTimeFirstMinus.Name = "txtTimeFirstMinus";
            this.txtTimeFirstMinus.RegexExpression = null;
            this.txtTimeFirstMinus.Size = new System.Drawing.Size(68, 23);
            this.txtTimeFirstMinus.TabIndex = 12;
            this.txtTimeFirstMinus.Tag = "0";
            this.txtTimeFirstMinus.Text = "0";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(48, 117);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(116, 17);
            this.label70.TabIndex = 42;
            this.label70.Text = "首计时单位（分钟）";
            // 
            // txtTimeFirstHour
            // 
            this.txtTimeFirstHour.EmptyMessage = null;
            this.txtTimeFirstHour.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstHour.ErrorIcon")));
            this.txtTimeFirstHour.ErrorMessage = null;
            this.txtTimeFirstHour.Location = new System.Drawing.Point(167, 84);
            this.txtTimeFirstHour.MaxLength = 4;
            this.txtTimeFirstHour.Name = "txtTimeFirstHour";
            this.txtTimeFirstHour.RegexExpression = null;
            this.txtTimeFirstHour.Size = new System.Drawing.Size(68, 23);
            this.txtTimeFirstHour.TabIndex = 10;
            this.txtTimeFirstHour.Tag = "0";
            this.txtTimeFirstHour.Text = "0";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(48, 88);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(116, 17);
            this.label69.TabIndex = 40;
            this.label69.Text = "首计时单位（小时）";
            // 
            // txtTimeUnitMoney
            // 
            this.txtTimeUnitMoney.EmptyMessage = null;
            this.txtTimeUnitMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeUnitMoney.ErrorIcon")));
            this.txtTimeUnitMoney.ErrorMessage = null;
            this.txtTimeUnitMoney.Location = new System.Drawing.Point(167, 55);
            this.txtTimeUnitMoney.MaxLength = 4;
            this.txtTimeUnitMoney.Name = "txtTimeUnitMoney";
            this.txtTimeUnitMoney.RegexExpression = null;
            this.txtTimeUnitMoney.Size = new System.Drawing.Size(68, 23);
            this.txtTimeUnitMoney.TabIndex = 6;
            this.txtTimeUnitMoney.Tag = "1";
            this.txtTimeUnitMoney.Text = "25";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(63, 59);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(92, 17);
            this.label68.TabIndex = 38;
            this.label68.Text = "每计时单位收费";
            // 
            // txtTimeUnit
            // 
            this.txtTimeUnit.EmptyMessage = null;
            this.txtTimeUnit.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeUnit.ErrorIcon")));
            this.txtTimeUnit.ErrorMessage = null;
            this.txtTimeUnit.Location = new System.Drawing.Point(167, 26);
            this.txtTimeUnit.MaxLength = 4;
            this.txtTimeUnit.Name = "txtTimeUnit";
            this.txtTimeUnit.RegexExpression = null;
            this.txtTimeUnit.Size = new System.Drawing.Size(68, 23);
            this.txtTimeUnit.TabIndex = 4;
            this.txtTimeUnit.Tag = "0";
            this.txtTimeUnit.Text = "15";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(57, 29);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(104, 17);
            this.label103.TabIndex = 6;
            this.label103.Text = "计时单位（分钟）";
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(557, 357);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 30);
            this.btnCancel.TabIndex = 74;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCarTypeSet
            // 
            this.btnCarTypeSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCarTypeSet.BackgroundImage")));
            this.btnCarTypeSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCarTypeSet.FlatAppearance.BorderSize = 0;
            this.btnCarTypeSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCarTypeSet.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCarTypeSet.Location = new System.Drawing.Point(171, 356);
            this.btnCarTypeSet.Name = "btnCarTypeSet";
            this.btnCarTypeSet.Size = new System.Drawing.Size(122, 30);
            this.btnCarTypeSet.TabIndex = 73;
            this.btnCarTypeSet.Text = "收费车类设置";
            this.btnCarTypeSet.UseVisualStyleBackColor = true;
            this.btnCarTypeSet.Click += new System.EventHandler(this.btnCarTypeSet_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(192, 279);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 72;
            this.label3.Text = "下载到相机";
            // 
            // chkDownload
            // 
            this.chkDownload.AutoSize = true;
            this.chkDownload.Location = new System.Drawing.Point(171, 281);
            this.chkDownload.Name = "chkDownload";
            this.chkDownload.Size = new System.Drawing.Size(15, 14);
            this.chkDownload.TabIndex = 71;
            this.chkDownload.UseVisualStyleBackColor = true;
            this.chkDownload.CheckedChanged += new System.EventHandler(this.chkDownload_CheckedChanged);
            // 
            // btnTestCharge
            // 
            this.btnTestCharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTestCharge.BackgroundImage")));
            this.btnTestCharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTestCharge.FlatAppearance.BorderSize = 0;
            this.btnTestCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestCharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTestCharge.Location = new System.Drawing.Point(171, 314);
            this.btnTestCharge.Name = "btnTestCharge";
            this.btnTestCharge.Size = new System.Drawing.Size(122, 30);
            this.btnTestCharge.TabIndex = 70;
            this.btnTestCharge.Text = "收费测试";
            this.btnTestCharge.UseVisualStyleBackColor = true;
            this.btnTestCharge.Click += new System.EventHandler(this.btnTestCharge_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 56;
            this.label2.Text = "车场区域";
            // 
            // rdoByTime
            // 
            this.rdoByTime.AutoSize = true;
            this.rdoByTime.Location = new System.Drawing.Point(171, 166);
            this.rdoByTime.Name = "rdoByTime";
            this.rdoByTime.Size = new System.Drawing.Size(110, 21);
            this.rdoByTime.TabIndex = 3;
            this.rdoByTime.Tag = "3";
            this.rdoByTime.Text = "按设定时间收费";
            this.rdoByTime.UseVisualStyleBackColor = true;
            this.rdoByTime.CheckedChanged += new System.EventHandler(this.rdoByTime_CheckedChanged);
            // 
            // cbxArea
            // 
            this.cbxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxArea.FormattingEnabled = true;
            this.cbxArea.Location = new System.Drawing.Point(226, 46);
            this.cbxArea.Name = "cbxArea";
            this.cbxArea.Size = new System.Drawing.Size(96, 25);
            this.cbxArea.TabIndex = 55;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(165, 194);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(80, 17);
            this.label54.TabIndex = 64;
            this.label54.Text = "每日最高收费";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 54;
            this.label1.Text = "车场车类";
            // 
            // cbxCardType
            // 
            this.cbxCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(226, 14);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(96, 25);
            this.cbxCardType.TabIndex = 53;
            // 
            // rdoByDayAndNight
            // 
            this.rdoByDayAndNight.AutoSize = true;
            this.rdoByDayAndNight.Location = new System.Drawing.Point(171, 139);
            this.rdoByDayAndNight.Name = "rdoByDayAndNight";
            this.rdoByDayAndNight.Size = new System.Drawing.Size(122, 21);
            this.rdoByDayAndNight.TabIndex = 2;
            this.rdoByDayAndNight.Tag = "2";
            this.rdoByDayAndNight.Text = "按白天夜间段收费";
            this.rdoByDayAndNight.UseVisualStyleBackColor = true;
            this.rdoByDayAndNight.CheckedChanged += new System.EventHandler(this.rdoByDayAndNight_CheckedChanged);
            // 
            // txtMaxMoney
            // 
            this.txtMaxMoney.EmptyMessage = null;
            this.txtMaxMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtMaxMoney.ErrorIcon")));
            this.txtMaxMoney.ErrorMessage = null;
            this.txtMaxMoney.Location = new System.Drawing.Point(249, 190);
            this.txtMaxMoney.MaxLength = 5;
            this.txtMaxMoney.Name = "txtMaxMoney";
            this.txtMaxMoney.RegexExpression = null;
            this.txtMaxMoney.Size = new System.Drawing.Size(62, 23);
            this.txtMaxMoney.TabIndex = 65;
            this.txtMaxMoney.Text = "24";
            // 
            // rdoByCount
            // 
            this.rdoByCount.AutoSize = true;
            this.rdoByCount.Location = new System.Drawing.Point(171, 112);
            this.rdoByCount.Name = "rdoByCount";
            this.rdoByCount.Size = new System.Drawing.Size(74, 21);
            this.rdoByCount.TabIndex = 1;
            this.rdoByCount.Tag = "1";
            this.rdoByCount.Text = "按次收费";
            this.rdoByCount.UseVisualStyleBackColor = true;
            this.rdoByCount.CheckedChanged += new System.EventHandler(this.rdoByCount_CheckedChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(192, 250);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 17);
            this.label52.TabIndex = 69;
            this.label52.Text = "免费时间计费";
            // 
            // rdoStandrd
            // 
            this.rdoStandrd.AutoSize = true;
            this.rdoStandrd.Checked = true;
            this.rdoStandrd.Location = new System.Drawing.Point(171, 86);
            this.rdoStandrd.Name = "rdoStandrd";
            this.rdoStandrd.Size = new System.Drawing.Size(74, 21);
            this.rdoStandrd.TabIndex = 0;
            this.rdoStandrd.TabStop = true;
            this.rdoStandrd.Tag = "0";
            this.rdoStandrd.Text = "标准收费";
            this.rdoStandrd.UseVisualStyleBackColor = true;
            this.rdoStandrd.CheckedChanged += new System.EventHandler(this.rdoStandrd_CheckedChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(188, 221);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(56, 17);
            this.label53.TabIndex = 66;
            this.label53.Text = "免费分钟";
            // 
            // isFeeMoney
            // 
            this.isFeeMoney.AutoSize = true;
            this.isFeeMoney.Location = new System.Drawing.Point(171, 252);
            this.isFeeMoney.Name = "isFeeMoney";
            this.isFeeMoney.Size = new System.Drawing.Size(15, 14);
            this.isFeeMoney.TabIndex = 68;
            this.isFeeMoney.UseVisualStyleBackColor = true;
            // 
            // txtFeeTime
            // 
            this.txtFeeTime.EmptyMessage = null;
            this.txtFeeTime.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFeeTime.ErrorIcon")));
            this.txtFeeTime.ErrorMessage = null;
            this.txtFeeTime.Location = new System.Drawing.Point(249, 218);
            this.txtFeeTime.MaxLength = 5;
            this.txtFeeTime.Name = "txtFeeTime";
            this.txtFeeTime.RegexExpression = null;
            this.txtFeeTime.Size = new System.Drawing.Size(62, 23);
            this.txtFeeTime.TabIndex = 67;
            this.txtFeeTime.Text = "0";
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(462, 357);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 30);
            this.btnSave.TabIndex = 63;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbx_standrd
            // 
            this.gbx_standrd.Controls.Add(this.panel1);
            this.gbx_standrd.Location = new System.Drawing.Point(339, 6);
            this.gbx_standrd.Name = "gbx_standrd";
            this.gbx_standrd.Size = new System.Drawing.Size(333, 327);
            this.gbx_standrd.TabIndex = 60;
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
            this.panel1.Controls.Add(this.txtFive);
            this.panel1.Controls.Add(this.label46);
            this.panel1.Controls.Add(this.txtSix);
            this.panel1.Controls.Add(this.label45);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.txtSeven);
            this.panel1.Controls.Add(this.label44);
            this.panel1.Controls.Add(this.txtEnight);
            this.panel1.Controls.Add(this.txtSixth);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.txtNineth);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.txtSeventh);
            this.panel1.Controls.Add(this.txtNine);
            this.panel1.Controls.Add(this.txtEnighth);
            this.panel1.Controls.Add(this.txtFiveth);
            this.panel1.Controls.Add(this.label33);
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
            this.panel1.Location = new System.Drawing.Point(31, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(274, 313);
            this.panel1.TabIndex = 67;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(20, 14);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(39, 17);
            this.label51.TabIndex = 6;
            this.label51.Text = "1小时";
            // 
            // txtTweenth4
            // 
            this.txtTweenth4.EmptyMessage = null;
            this.txtTweenth4.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth4.ErrorIcon")));
            this.txtTweenth4.ErrorMessage = null;
            this.txtTweenth4.Location = new System.Drawing.Point(182, 280);
            this.txtTweenth4.MaxLength = 4;
            this.txtTweenth4.Name = "txtTweenth4";
            this.txtTweenth4.RegexExpression = null;
            this.txtTweenth4.Size = new System.Drawing.Size(69, 23);
            this.txtTweenth4.TabIndex = 24;
            this.txtTweenth4.Tag = "50";
            this.txtTweenth4.Text = "24";
            this.txtTweenth4.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(135, 286);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 17);
            this.label28.TabIndex = 52;
            this.label28.Text = "24小时";
            // 
            // txtOne
            // 
            this.txtOne.EmptyMessage = null;
            this.txtOne.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtOne.ErrorIcon")));
            this.txtOne.ErrorMessage = null;
            this.txtOne.Location = new System.Drawing.Point(61, 8);
            this.txtOne.MaxLength = 4;
            this.txtOne.Name = "txtOne";
            this.txtOne.RegexExpression = null;
            this.txtOne.Size = new System.Drawing.Size(68, 23);
            this.txtOne.TabIndex = 1;
            this.txtOne.Tag = "4";
            this.txtOne.Text = "1";
            this.txtOne.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtTweenth3
            // 
            this.txtTweenth3.EmptyMessage = null;
            this.txtTweenth3.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth3.ErrorIcon")));
            this.txtTweenth3.ErrorMessage = null;
            this.txtTweenth3.Location = new System.Drawing.Point(182, 256);
            this.txtTweenth3.MaxLength = 4;
            this.txtTweenth3.Name = "txtTweenth3";
            this.txtTweenth3.RegexExpression = null;
            this.txtTweenth3.Size = new System.Drawing.Size(69, 23);
            this.txtTweenth3.TabIndex = 23;
            this.txtTweenth3.Tag = "48";
            this.txtTweenth3.Text = "23";
            this.txtTweenth3.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(20, 39);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(39, 17);
            this.label50.TabIndex = 8;
            this.label50.Text = "2小时";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(135, 262);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(46, 17);
            this.label29.TabIndex = 50;
            this.label29.Text = "23小时";
            // 
            // txtTwo
            // 
            this.txtTwo.EmptyMessage = null;
            this.txtTwo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTwo.ErrorIcon")));
            this.txtTwo.ErrorMessage = null;
            this.txtTwo.Location = new System.Drawing.Point(61, 33);
            this.txtTwo.MaxLength = 4;
            this.txtTwo.Name = "txtTwo";
            this.txtTwo.RegexExpression = null;
            this.txtTwo.Size = new System.Drawing.Size(68, 23);
            this.txtTwo.TabIndex = 2;
            this.txtTwo.Tag = "6";
            this.txtTwo.Text = "2";
            this.txtTwo.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtTweenth2
            // 
            this.txtTweenth2.EmptyMessage = null;
            this.txtTweenth2.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth2.ErrorIcon")));
            this.txtTweenth2.ErrorMessage = null;
            this.txtTweenth2.Location = new System.Drawing.Point(182, 231);
            this.txtTweenth2.MaxLength = 4;
            this.txtTweenth2.Name = "txtTweenth2";
            this.txtTweenth2.RegexExpression = null;
            this.txtTweenth2.Size = new System.Drawing.Size(69, 23);
            this.txtTweenth2.TabIndex = 22;
            this.txtTweenth2.Tag = "46";
            this.txtTweenth2.Text = "22";
            this.txtTweenth2.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(20, 64);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(39, 17);
            this.label49.TabIndex = 10;
            this.label49.Text = "3小时";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(135, 237);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(46, 17);
            this.label30.TabIndex = 48;
            this.label30.Text = "22小时";
            // 
            // txtThree
            // 
            this.txtThree.EmptyMessage = null;
            this.txtThree.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtThree.ErrorIcon")));
            this.txtThree.ErrorMessage = null;
            this.txtThree.Location = new System.Drawing.Point(61, 58);
            this.txtThree.MaxLength = 4;
            this.txtThree.Name = "txtThree";
            this.txtThree.RegexExpression = null;
            this.txtThree.Size = new System.Drawing.Size(68, 23);
            this.txtThree.TabIndex = 3;
            this.txtThree.Tag = "8";
            this.txtThree.Text = "3";
            this.txtThree.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtTweenth1
            // 
            this.txtTweenth1.EmptyMessage = null;
            this.txtTweenth1.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth1.ErrorIcon")));
            this.txtTweenth1.ErrorMessage = null;
            this.txtTweenth1.Location = new System.Drawing.Point(182, 206);
            this.txtTweenth1.MaxLength = 4;
            this.txtTweenth1.Name = "txtTweenth1";
            this.txtTweenth1.RegexExpression = null;
            this.txtTweenth1.Size = new System.Drawing.Size(69, 23);
            this.txtTweenth1.TabIndex = 21;
            this.txtTweenth1.Tag = "44";
            this.txtTweenth1.Text = "21";
            this.txtTweenth1.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(20, 88);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(39, 17);
            this.label48.TabIndex = 12;
            this.label48.Text = "4小时";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(135, 211);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(46, 17);
            this.label31.TabIndex = 46;
            this.label31.Text = "21小时";
            // 
            // txtFour
            // 
            this.txtFour.EmptyMessage = null;
            this.txtFour.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFour.ErrorIcon")));
            this.txtFour.ErrorMessage = null;
            this.txtFour.Location = new System.Drawing.Point(61, 82);
            this.txtFour.MaxLength = 4;
            this.txtFour.Name = "txtFour";
            this.txtFour.RegexExpression = null;
            this.txtFour.Size = new System.Drawing.Size(68, 23);
            this.txtFour.TabIndex = 4;
            this.txtFour.Tag = "10";
            this.txtFour.Text = "4";
            this.txtFour.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtTweenth
            // 
            this.txtTweenth.EmptyMessage = null;
            this.txtTweenth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTweenth.ErrorIcon")));
            this.txtTweenth.ErrorMessage = null;
            this.txtTweenth.Location = new System.Drawing.Point(182, 180);
            this.txtTweenth.MaxLength = 4;
            this.txtTweenth.Name = "txtTweenth";
            this.txtTweenth.RegexExpression = null;
            this.txtTweenth.Size = new System.Drawing.Size(69, 23);
            this.txtTweenth.TabIndex = 20;
            this.txtTweenth.Tag = "42";
            this.txtTweenth.Text = "20";
            this.txtTweenth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 112);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(39, 17);
            this.label47.TabIndex = 14;
            this.label47.Text = "5小时";
            // 
            // txtFive
            // 
            this.txtFive.EmptyMessage = null;
            this.txtFive.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFive.ErrorIcon")));
            this.txtFive.ErrorMessage = null;
            this.txtFive.Location = new System.Drawing.Point(61, 108);
            this.txtFive.MaxLength = 4;
            this.txtFive.Name = "txtFive";
            this.txtFive.RegexExpression = null;
            this.txtFive.Size = new System.Drawing.Size(68, 23);
            this.txtFive.TabIndex = 5;
            this.txtFive.Tag = "12";
            this.txtFive.Text = "5";
            this.txtFive.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(20, 139);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(39, 17);
            this.label46.TabIndex = 16;
            this.label46.Text = "6小时";
            // 
            // txtSix
            // 
            this.txtSix.EmptyMessage = null;
            this.txtSix.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSix.ErrorIcon")));
            this.txtSix.ErrorMessage = null;
            this.txtSix.Location = new System.Drawing.Point(61, 133);
            this.txtSix.MaxLength = 4;
            this.txtSix.Name = "txtSix";
            this.txtSix.RegexExpression = null;
            this.txtSix.Size = new System.Drawing.Size(68, 23);
            this.txtSix.TabIndex = 6;
            this.txtSix.Tag = "14";
            this.txtSix.Text = "6";
            this.txtSix.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(20, 164);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(39, 17);
            this.label45.TabIndex = 18;
            this.label45.Text = "7小时";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(135, 186);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(46, 17);
            this.label32.TabIndex = 44;
            this.label32.Text = "20小时";
            // 
            // txtSeven
            // 
            this.txtSeven.EmptyMessage = null;
            this.txtSeven.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSeven.ErrorIcon")));
            this.txtSeven.ErrorMessage = null;
            this.txtSeven.Location = new System.Drawing.Point(61, 158);
            this.txtSeven.MaxLength = 4;
            this.txtSeven.Name = "txtSeven";
            this.txtSeven.RegexExpression = null;
            this.txtSeven.Size = new System.Drawing.Size(68, 23);
            this.txtSeven.TabIndex = 7;
            this.txtSeven.Tag = "16";
            this.txtSeven.Text = "7";
            this.txtSeven.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(20, 188);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(39, 17);
            this.label44.TabIndex = 20;
            this.label44.Text = "8小时";
            // 
            // txtEnight
            // 
            this.txtEnight.EmptyMessage = null;
            this.txtEnight.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtEnight.ErrorIcon")));
            this.txtEnight.ErrorMessage = null;
            this.txtEnight.Location = new System.Drawing.Point(61, 182);
            this.txtEnight.MaxLength = 4;
            this.txtEnight.Name = "txtEnight";
            this.txtEnight.RegexExpression = null;
            this.txtEnight.Size = new System.Drawing.Size(68, 23);
            this.txtEnight.TabIndex = 8;
            this.txtEnight.Tag = "18";
            this.txtEnight.Text = "8";
            this.txtEnight.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtSixth
            // 
            this.txtSixth.EmptyMessage = null;
            this.txtSixth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSixth.ErrorIcon")));
            this.txtSixth.ErrorMessage = null;
            this.txtSixth.Location = new System.Drawing.Point(182, 81);
            this.txtSixth.MaxLength = 4;
            this.txtSixth.Name = "txtSixth";
            this.txtSixth.RegexExpression = null;
            this.txtSixth.Size = new System.Drawing.Size(69, 23);
            this.txtSixth.TabIndex = 16;
            this.txtSixth.Tag = "34";
            this.txtSixth.Text = "16";
            this.txtSixth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(135, 112);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(46, 17);
            this.label35.TabIndex = 38;
            this.label35.Text = "17小时";
            // 
            // txtNineth
            // 
            this.txtNineth.EmptyMessage = null;
            this.txtNineth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtNineth.ErrorIcon")));
            this.txtNineth.ErrorMessage = null;
            this.txtNineth.Location = new System.Drawing.Point(182, 156);
            this.txtNineth.MaxLength = 4;
            this.txtNineth.Name = "txtNineth";
            this.txtNineth.RegexExpression = null;
            this.txtNineth.Size = new System.Drawing.Size(69, 23);
            this.txtNineth.TabIndex = 19;
            this.txtNineth.Tag = "40";
            this.txtNineth.Text = "19";
            this.txtNineth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(20, 214);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(39, 17);
            this.label43.TabIndex = 22;
            this.label43.Text = "9小时";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(135, 137);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(46, 17);
            this.label34.TabIndex = 40;
            this.label34.Text = "18小时";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(135, 87);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(46, 17);
            this.label36.TabIndex = 36;
            this.label36.Text = "16小时";
            // 
            // txtSeventh
            // 
            this.txtSeventh.EmptyMessage = null;
            this.txtSeventh.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSeventh.ErrorIcon")));
            this.txtSeventh.ErrorMessage = null;
            this.txtSeventh.Location = new System.Drawing.Point(182, 106);
            this.txtSeventh.MaxLength = 4;
            this.txtSeventh.Name = "txtSeventh";
            this.txtSeventh.RegexExpression = null;
            this.txtSeventh.Size = new System.Drawing.Size(69, 23);
            this.txtSeventh.TabIndex = 17;
            this.txtSeventh.Tag = "36";
            this.txtSeventh.Text = "17";
            this.txtSeventh.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtNine
            // 
            this.txtNine.EmptyMessage = null;
            this.txtNine.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtNine.ErrorIcon")));
            this.txtNine.ErrorMessage = null;
            this.txtNine.Location = new System.Drawing.Point(61, 208);
            this.txtNine.MaxLength = 4;
            this.txtNine.Name = "txtNine";
            this.txtNine.RegexExpression = null;
            this.txtNine.Size = new System.Drawing.Size(68, 23);
            this.txtNine.TabIndex = 9;
            this.txtNine.Tag = "20";
            this.txtNine.Text = "9";
            this.txtNine.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtEnighth
            // 
            this.txtEnighth.EmptyMessage = null;
            this.txtEnighth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtEnighth.ErrorIcon")));
            this.txtEnighth.ErrorMessage = null;
            this.txtEnighth.Location = new System.Drawing.Point(182, 131);
            this.txtEnighth.MaxLength = 4;
            this.txtEnighth.Name = "txtEnighth";
            this.txtEnighth.RegexExpression = null;
            this.txtEnighth.Size = new System.Drawing.Size(69, 23);
            this.txtEnighth.TabIndex = 18;
            this.txtEnighth.Tag = "38";
            this.txtEnighth.Text = "18";
            this.txtEnighth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtFiveth
            // 
            this.txtFiveth.EmptyMessage = null;
            this.txtFiveth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFiveth.ErrorIcon")));
            this.txtFiveth.ErrorMessage = null;
            this.txtFiveth.Location = new System.Drawing.Point(182, 57);
            this.txtFiveth.MaxLength = 4;
            this.txtFiveth.Name = "txtFiveth";
            this.txtFiveth.RegexExpression = null;
            this.txtFiveth.Size = new System.Drawing.Size(69, 23);
            this.txtFiveth.TabIndex = 15;
            this.txtFiveth.Tag = "32";
            this.txtFiveth.Text = "15";
            this.txtFiveth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(135, 162);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(46, 17);
            this.label33.TabIndex = 42;
            this.label33.Text = "19小时";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(14, 239);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(46, 17);
            this.label42.TabIndex = 24;
            this.label42.Text = "10小时";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(135, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(46, 17);
            this.label37.TabIndex = 34;
            this.label37.Text = "15小时";
            // 
            // customerTextBox41
            // 
            this.customerTextBox41.EmptyMessage = null;
            this.customerTextBox41.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox41.ErrorIcon")));
            this.customerTextBox41.ErrorMessage = null;
            this.customerTextBox41.Location = new System.Drawing.Point(61, 233);
            this.customerTextBox41.MaxLength = 4;
            this.customerTextBox41.Name = "customerTextBox41";
            this.customerTextBox41.RegexExpression = null;
            this.customerTextBox41.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox41.TabIndex = 10;
            this.customerTextBox41.Tag = "22";
            this.customerTextBox41.Text = "10";
            this.customerTextBox41.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtFourth
            // 
            this.txtFourth.EmptyMessage = null;
            this.txtFourth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFourth.ErrorIcon")));
            this.txtFourth.ErrorMessage = null;
            this.txtFourth.Location = new System.Drawing.Point(182, 32);
            this.txtFourth.MaxLength = 4;
            this.txtFourth.Name = "txtFourth";
            this.txtFourth.RegexExpression = null;
            this.txtFourth.Size = new System.Drawing.Size(69, 23);
            this.txtFourth.TabIndex = 14;
            this.txtFourth.Tag = "30";
            this.txtFourth.Text = "14";
            this.txtFourth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(14, 264);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(46, 17);
            this.label41.TabIndex = 26;
            this.label41.Text = "11小时";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(135, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(46, 17);
            this.label38.TabIndex = 32;
            this.label38.Text = "14小时";
            // 
            // txtEleven
            // 
            this.txtEleven.EmptyMessage = null;
            this.txtEleven.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtEleven.ErrorIcon")));
            this.txtEleven.ErrorMessage = null;
            this.txtEleven.Location = new System.Drawing.Point(61, 258);
            this.txtEleven.MaxLength = 4;
            this.txtEleven.Name = "txtEleven";
            this.txtEleven.RegexExpression = null;
            this.txtEleven.Size = new System.Drawing.Size(68, 23);
            this.txtEleven.TabIndex = 11;
            this.txtEleven.Tag = "24";
            this.txtEleven.Text = "11";
            this.txtEleven.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // txtThreeth
            // 
            this.txtThreeth.EmptyMessage = null;
            this.txtThreeth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtThreeth.ErrorIcon")));
            this.txtThreeth.ErrorMessage = null;
            this.txtThreeth.Location = new System.Drawing.Point(182, 7);
            this.txtThreeth.MaxLength = 4;
            this.txtThreeth.Name = "txtThreeth";
            this.txtThreeth.RegexExpression = null;
            this.txtThreeth.Size = new System.Drawing.Size(69, 23);
            this.txtThreeth.TabIndex = 13;
            this.txtThreeth.Tag = "28";
            this.txtThreeth.Text = "13";
            this.txtThreeth.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(14, 288);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(46, 17);
            this.label40.TabIndex = 28;
            this.label40.Text = "12小时";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(135, 11);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(46, 17);
            this.label39.TabIndex = 30;
            this.label39.Text = "13小时";
            // 
            // txtTween
            // 
            this.txtTween.EmptyMessage = null;
            this.txtTween.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTween.ErrorIcon")));
            this.txtTween.ErrorMessage = null;
            this.txtTween.Location = new System.Drawing.Point(61, 282);
            this.txtTween.MaxLength = 4;
            this.txtTween.Name = "txtTween";
            this.txtTween.RegexExpression = null;
            this.txtTween.Size = new System.Drawing.Size(68, 23);
            this.txtTween.TabIndex = 12;
            this.txtTween.Tag = "26";
            this.txtTween.Text = "12";
            this.txtTween.TextChanged += new System.EventHandler(this.OneStand_TextChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(367, 357);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(88, 30);
            this.btnAdd.TabIndex = 23;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(217, 232, 251);
            this.tabPage2.Controls.Add(this.gbxByCount_C);
            this.tabPage2.Controls.Add(this.gbxByDayAndNight_C);
            this.tabPage2.Controls.Add(this.gbxByTime_C);
            this.tabPage2.Controls.Add(this.btnCancel_C);
            this.tabPage2.Controls.Add(this.btnSave_C);
            this.tabPage2.Controls.Add(this.gbx_standrd_C);
            this.tabPage2.Controls.Add(this.btnAdd_C);
            this.tabPage2.Controls.Add(this.btnTestCharge_C);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.rdoByTimeC);
            this.tabPage2.Controls.Add(this.cbxArea_C);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.cbxCardType_C);
            this.tabPage2.Controls.Add(this.rdoByDayAndNightC);
            this.tabPage2.Controls.Add(this.txtMaxMoney_C);
            this.tabPage2.Controls.Add(this.rdoByCountC);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.rdoStandrdC);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.isFreeMoney_C);
            this.tabPage2.Controls.Add(this.txtFeeTime_C);
            this.tabPage2.Controls.Add(this.lvChargeInfo_C);
            this.tabPage2.ForeColor = System.Drawing.Color.FromArgb(12, 61, 149);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(680, 395);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "超时计费设置";
            // 
            // gbxByCount_C
            // 
            this.gbxByCount_C.Controls.Add(this.label11);
            this.gbxByCount_C.Controls.Add(this.txtOneMoneyC);
            this.gbxByCount_C.Controls.Add(this.label12);
            this.gbxByCount_C.Controls.Add(this.txtHourCountC);
            this.gbxByCount_C.Controls.Add(this.rdoThreeC);
            this.gbxByCount_C.Controls.Add(this.rdoTwoC);
            this.gbxByCount_C.Controls.Add(this.rdoOneC);
            this.gbxByCount_C.Location = new System.Drawing.Point(685, 349);
            this.gbxByCount_C.Name = "gbxByCount_C";
            this.gbxByCount_C.Size = new System.Drawing.Size(333, 327);
            this.gbxByCount_C.TabIndex = 98;
            this.gbxByCount_C.TabStop = false;
            this.gbxByCount_C.Text = "按次收费(计费单位：元)";
            this.gbxByCount_C.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(53, 158);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 17);
            this.label11.TabIndex = 63;
            this.label11.Text = "收费金额";
            // 
            // txtOneMoneyC
            // 
            this.txtOneMoneyC.EmptyMessage = null;
            this.txtOneMoneyC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtOneMoneyC.ErrorIcon")));
            this.txtOneMoneyC.ErrorMessage = null;
            this.txtOneMoneyC.Location = new System.Drawing.Point(112, 155);
            this.txtOneMoneyC.MaxLength = 4;
            this.txtOneMoneyC.Name = "txtOneMoneyC";
            this.txtOneMoneyC.RegexExpression = null;
            this.txtOneMoneyC.Size = new System.Drawing.Size(109, 23);
            this.txtOneMoneyC.TabIndex = 64;
            this.txtOneMoneyC.Text = "100";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(153, 87);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(92, 17);
            this.label12.TabIndex = 62;
            this.label12.Text = "小时只收一次费";
            // 
            // txtHourCountC
            // 
            this.txtHourCountC.EmptyMessage = null;
            this.txtHourCountC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtHourCountC.ErrorIcon")));
            this.txtHourCountC.ErrorMessage = null;
            this.txtHourCountC.Location = new System.Drawing.Point(101, 83);
            this.txtHourCountC.MaxLength = 4;
            this.txtHourCountC.Name = "txtHourCountC";
            this.txtHourCountC.RegexExpression = null;
            this.txtHourCountC.Size = new System.Drawing.Size(46, 23);
            this.txtHourCountC.TabIndex = 61;
            this.txtHourCountC.Text = "24";
            this.txtHourCountC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rdoThreeC
            // 
            this.rdoThreeC.AutoSize = true;
            this.rdoThreeC.Location = new System.Drawing.Point(52, 118);
            this.rdoThreeC.Name = "rdoThreeC";
            this.rdoThreeC.Size = new System.Drawing.Size(74, 21);
            this.rdoThreeC.TabIndex = 60;
            this.rdoThreeC.TabStop = true;
            this.rdoThreeC.Text = "按次收费";
            this.rdoThreeC.UseVisualStyleBackColor = true;
            this.rdoThreeC.CheckedChanged += new System.EventHandler(this.rdoThreeC_CheckedChanged);
            // 
            // rdoTwoC
            // 
            this.rdoTwoC.AutoSize = true;
            this.rdoTwoC.Location = new System.Drawing.Point(52, 85);
            this.rdoTwoC.Name = "rdoTwoC";
            this.rdoTwoC.Size = new System.Drawing.Size(50, 21);
            this.rdoTwoC.TabIndex = 59;
            this.rdoTwoC.TabStop = true;
            this.rdoTwoC.Text = "连续";
            this.rdoTwoC.UseVisualStyleBackColor = true;
            this.rdoTwoC.CheckedChanged += new System.EventHandler(this.rdoTwoC_CheckedChanged);
            // 
            // rdoOneC
            // 
            this.rdoOneC.AutoSize = true;
            this.rdoOneC.Location = new System.Drawing.Point(52, 55);
            this.rdoOneC.Name = "rdoOneC";
            this.rdoOneC.Size = new System.Drawing.Size(154, 21);
            this.rdoOneC.TabIndex = 58;
            this.rdoOneC.TabStop = true;
            this.rdoOneC.Text = "当天只收一次费(零点前)";
            this.rdoOneC.UseVisualStyleBackColor = true;
            this.rdoOneC.CheckedChanged += new System.EventHandler(this.rdoOneC_CheckedChanged);
            // 
            // gbxByDayAndNight_C
            // 
            this.gbxByDayAndNight_C.Controls.Add(this.gbxNightC);
            this.gbxByDayAndNight_C.Controls.Add(this.gbxDayC);
            this.gbxByDayAndNight_C.Location = new System.Drawing.Point(986, 15);
            this.gbxByDayAndNight_C.Name = "gbxByDayAndNight_C";
            this.gbxByDayAndNight_C.Size = new System.Drawing.Size(333, 327);
            this.gbxByDayAndNight_C.TabIndex = 97;
            this.gbxByDayAndNight_C.TabStop = false;
            this.gbxByDayAndNight_C.Text = "按白天夜间段收费(计费单位：元)";
            this.gbxByDayAndNight_C.Visible = false;
            // 
            // gbxNightC
            // 
            this.gbxNightC.Controls.Add(this.customerTextBox5);
            this.gbxNightC.Controls.Add(this.customerTextBox6);
            this.gbxNightC.Controls.Add(this.customerTextBox7);
            this.gbxNightC.Controls.Add(this.label13);
            this.gbxNightC.Controls.Add(this.label14);
            this.gbxNightC.Controls.Add(this.label15);
            this.gbxNightC.Controls.Add(this.customerTextBox8);
            this.gbxNightC.Controls.Add(this.label16);
            this.gbxNightC.Controls.Add(this.customerTextBox9);
            this.gbxNightC.Controls.Add(this.customerTextBox10);
            this.gbxNightC.Controls.Add(this.label17);
            this.gbxNightC.Controls.Add(this.label18);
            this.gbxNightC.Controls.Add(this.customerTextBox11);
            this.gbxNightC.Controls.Add(this.customerTextBox12);
            this.gbxNightC.Controls.Add(this.customerTextBox13);
            this.gbxNightC.Controls.Add(this.label19);
            this.gbxNightC.Controls.Add(this.label20);
            this.gbxNightC.Controls.Add(this.label21);
            this.gbxNightC.Location = new System.Drawing.Point(170, 20);
            this.gbxNightC.Name = "gbxNightC";
            this.gbxNightC.Size = new System.Drawing.Size(157, 283);
            this.gbxNightC.TabIndex = 71;
            this.gbxNightC.TabStop = false;
            this.gbxNightC.Text = "夜间段";
            // 
            // customerTextBox5
            // 
            this.customerTextBox5.EmptyMessage = null;
            this.customerTextBox5.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox5.ErrorIcon")));
            this.customerTextBox5.ErrorMessage = null;
            this.customerTextBox5.Location = new System.Drawing.Point(96, 246);
            this.customerTextBox5.MaxLength = 4;
            this.customerTextBox5.Name = "customerTextBox5";
            this.customerTextBox5.RegexExpression = null;
            this.customerTextBox5.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox5.TabIndex = 38;
            this.customerTextBox5.Tag = "1";
            // 
            // customerTextBox6
            // 
            this.customerTextBox6.EmptyMessage = null;
            this.customerTextBox6.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox6.ErrorIcon")));
            this.customerTextBox6.ErrorMessage = null;
            this.customerTextBox6.Location = new System.Drawing.Point(96, 218);
            this.customerTextBox6.MaxLength = 4;
            this.customerTextBox6.Name = "customerTextBox6";
            this.customerTextBox6.RegexExpression = null;
            this.customerTextBox6.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox6.TabIndex = 22;
            this.customerTextBox6.Tag = "1";
            // 
            // customerTextBox7
            // 
            this.customerTextBox7.EmptyMessage = null;
            this.customerTextBox7.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox7.ErrorIcon")));
            this.customerTextBox7.ErrorMessage = null;
            this.customerTextBox7.Location = new System.Drawing.Point(96, 189);
            this.customerTextBox7.MaxLength = 4;
            this.customerTextBox7.Name = "customerTextBox7";
            this.customerTextBox7.RegexExpression = null;
            this.customerTextBox7.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox7.TabIndex = 18;
            this.customerTextBox7.Tag = "1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(37, 249);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 68;
            this.label13.Text = "最低收费";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(37, 221);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 17);
            this.label14.TabIndex = 67;
            this.label14.Text = "最高收费";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(25, 195);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 66;
            this.label15.Text = "单位收费额";
            // 
            // customerTextBox8
            // 
            this.customerTextBox8.EmptyMessage = null;
            this.customerTextBox8.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox8.ErrorIcon")));
            this.customerTextBox8.ErrorMessage = null;
            this.customerTextBox8.Location = new System.Drawing.Point(96, 160);
            this.customerTextBox8.MaxLength = 3;
            this.customerTextBox8.Name = "customerTextBox8";
            this.customerTextBox8.RegexExpression = null;
            this.customerTextBox8.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox8.TabIndex = 16;
            this.customerTextBox8.Tag = "1";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 165);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 17);
            this.label16.TabIndex = 64;
            this.label16.Text = "计时单位(分钟)";
            // 
            // customerTextBox9
            // 
            this.customerTextBox9.EmptyMessage = null;
            this.customerTextBox9.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox9.ErrorIcon")));
            this.customerTextBox9.ErrorMessage = null;
            this.customerTextBox9.Location = new System.Drawing.Point(96, 131);
            this.customerTextBox9.MaxLength = 4;
            this.customerTextBox9.Name = "customerTextBox9";
            this.customerTextBox9.RegexExpression = null;
            this.customerTextBox9.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox9.TabIndex = 26;
            this.customerTextBox9.Tag = "1";
            // 
            // customerTextBox10
            // 
            this.customerTextBox10.EmptyMessage = null;
            this.customerTextBox10.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox10.ErrorIcon")));
            this.customerTextBox10.ErrorMessage = null;
            this.customerTextBox10.Location = new System.Drawing.Point(96, 73);
            this.customerTextBox10.MaxLength = 4;
            this.customerTextBox10.Name = "customerTextBox10";
            this.customerTextBox10.RegexExpression = null;
            this.customerTextBox10.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox10.TabIndex = 32;
            this.customerTextBox10.Tag = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(37, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 17);
            this.label17.TabIndex = 54;
            this.label17.Text = "开始小时";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 135);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 17);
            this.label18.TabIndex = 62;
            this.label18.Text = "首计时收费额";
            // 
            // customerTextBox11
            // 
            this.customerTextBox11.EmptyMessage = null;
            this.customerTextBox11.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox11.ErrorIcon")));
            this.customerTextBox11.ErrorMessage = null;
            this.customerTextBox11.Location = new System.Drawing.Point(96, 15);
            this.customerTextBox11.MaxLength = 2;
            this.customerTextBox11.Name = "customerTextBox11";
            this.customerTextBox11.RegexExpression = null;
            this.customerTextBox11.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox11.TabIndex = 8;
            this.customerTextBox11.Tag = "0";
            // 
            // customerTextBox12
            // 
            this.customerTextBox12.EmptyMessage = null;
            this.customerTextBox12.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox12.ErrorIcon")));
            this.customerTextBox12.ErrorMessage = null;
            this.customerTextBox12.Location = new System.Drawing.Point(96, 44);
            this.customerTextBox12.MaxLength = 2;
            this.customerTextBox12.Name = "customerTextBox12";
            this.customerTextBox12.RegexExpression = null;
            this.customerTextBox12.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox12.TabIndex = 10;
            this.customerTextBox12.Tag = "0";
            // 
            // customerTextBox13
            // 
            this.customerTextBox13.EmptyMessage = null;
            this.customerTextBox13.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox13.ErrorIcon")));
            this.customerTextBox13.ErrorMessage = null;
            this.customerTextBox13.Location = new System.Drawing.Point(96, 102);
            this.customerTextBox13.MaxLength = 4;
            this.customerTextBox13.Name = "customerTextBox13";
            this.customerTextBox13.RegexExpression = null;
            this.customerTextBox13.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox13.TabIndex = 34;
            this.customerTextBox13.Tag = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(25, 106);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 60;
            this.label19.Text = "首计时分钟";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(25, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 17);
            this.label20.TabIndex = 58;
            this.label20.Text = "首计时小时";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(37, 44);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 17);
            this.label21.TabIndex = 56;
            this.label21.Text = "开始分钟";
            // 
            // gbxDayC
            // 
            this.gbxDayC.Controls.Add(this.customerTextBox14);
            this.gbxDayC.Controls.Add(this.customerTextBox15);
            this.gbxDayC.Controls.Add(this.customerTextBox16);
            this.gbxDayC.Controls.Add(this.label22);
            this.gbxDayC.Controls.Add(this.label23);
            this.gbxDayC.Controls.Add(this.label24);
            this.gbxDayC.Controls.Add(this.label25);
            this.gbxDayC.Controls.Add(this.customerTextBox17);
            this.gbxDayC.Controls.Add(this.customerTextBox18);
            this.gbxDayC.Controls.Add(this.label26);
            this.gbxDayC.Controls.Add(this.customerTextBox19);
            this.gbxDayC.Controls.Add(this.label27);
            this.gbxDayC.Controls.Add(this.customerTextBox20);
            this.gbxDayC.Controls.Add(this.label55);
            this.gbxDayC.Controls.Add(this.label56);
            this.gbxDayC.Controls.Add(this.customerTextBox21);
            this.gbxDayC.Controls.Add(this.customerTextBox22);
            this.gbxDayC.Controls.Add(this.label74);
            this.gbxDayC.Location = new System.Drawing.Point(7, 20);
            this.gbxDayC.Name = "gbxDayC";
            this.gbxDayC.Size = new System.Drawing.Size(159, 286);
            this.gbxDayC.TabIndex = 55;
            this.gbxDayC.TabStop = false;
            this.gbxDayC.Text = "白天段";
            // 
            // customerTextBox14
            // 
            this.customerTextBox14.EmptyMessage = null;
            this.customerTextBox14.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox14.ErrorIcon")));
            this.customerTextBox14.ErrorMessage = null;
            this.customerTextBox14.Location = new System.Drawing.Point(100, 249);
            this.customerTextBox14.MaxLength = 4;
            this.customerTextBox14.Name = "customerTextBox14";
            this.customerTextBox14.RegexExpression = null;
            this.customerTextBox14.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox14.TabIndex = 36;
            this.customerTextBox14.Tag = "1";
            // 
            // customerTextBox15
            // 
            this.customerTextBox15.EmptyMessage = null;
            this.customerTextBox15.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox15.ErrorIcon")));
            this.customerTextBox15.ErrorMessage = null;
            this.customerTextBox15.Location = new System.Drawing.Point(100, 220);
            this.customerTextBox15.MaxLength = 4;
            this.customerTextBox15.Name = "customerTextBox15";
            this.customerTextBox15.RegexExpression = null;
            this.customerTextBox15.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox15.TabIndex = 20;
            this.customerTextBox15.Tag = "1";
            // 
            // customerTextBox16
            // 
            this.customerTextBox16.EmptyMessage = null;
            this.customerTextBox16.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox16.ErrorIcon")));
            this.customerTextBox16.ErrorMessage = null;
            this.customerTextBox16.Location = new System.Drawing.Point(100, 191);
            this.customerTextBox16.MaxLength = 4;
            this.customerTextBox16.Name = "customerTextBox16";
            this.customerTextBox16.RegexExpression = null;
            this.customerTextBox16.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox16.TabIndex = 14;
            this.customerTextBox16.Tag = "1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(41, 253);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 17);
            this.label22.TabIndex = 68;
            this.label22.Text = "最低收费";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(41, 224);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 17);
            this.label23.TabIndex = 67;
            this.label23.Text = "最高收费";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(29, 194);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(68, 17);
            this.label24.TabIndex = 66;
            this.label24.Text = "单位收费额";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(31, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(68, 17);
            this.label25.TabIndex = 58;
            this.label25.Text = "首计时小时";
            // 
            // customerTextBox17
            // 
            this.customerTextBox17.EmptyMessage = null;
            this.customerTextBox17.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox17.ErrorIcon")));
            this.customerTextBox17.ErrorMessage = null;
            this.customerTextBox17.Location = new System.Drawing.Point(101, 75);
            this.customerTextBox17.MaxLength = 4;
            this.customerTextBox17.Name = "customerTextBox17";
            this.customerTextBox17.RegexExpression = null;
            this.customerTextBox17.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox17.TabIndex = 28;
            this.customerTextBox17.Tag = "0";
            // 
            // customerTextBox18
            // 
            this.customerTextBox18.EmptyMessage = null;
            this.customerTextBox18.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox18.ErrorIcon")));
            this.customerTextBox18.ErrorMessage = null;
            this.customerTextBox18.Location = new System.Drawing.Point(100, 162);
            this.customerTextBox18.MaxLength = 3;
            this.customerTextBox18.Name = "customerTextBox18";
            this.customerTextBox18.RegexExpression = null;
            this.customerTextBox18.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox18.TabIndex = 12;
            this.customerTextBox18.Tag = "1";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 168);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(88, 17);
            this.label26.TabIndex = 64;
            this.label26.Text = "计时单位(分钟)";
            // 
            // customerTextBox19
            // 
            this.customerTextBox19.EmptyMessage = null;
            this.customerTextBox19.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox19.ErrorIcon")));
            this.customerTextBox19.ErrorMessage = null;
            this.customerTextBox19.Location = new System.Drawing.Point(100, 133);
            this.customerTextBox19.MaxLength = 4;
            this.customerTextBox19.Name = "customerTextBox19";
            this.customerTextBox19.RegexExpression = null;
            this.customerTextBox19.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox19.TabIndex = 24;
            this.customerTextBox19.Tag = "1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(17, 136);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 17);
            this.label27.TabIndex = 62;
            this.label27.Text = "首计时收费额";
            // 
            // customerTextBox20
            // 
            this.customerTextBox20.EmptyMessage = null;
            this.customerTextBox20.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox20.ErrorIcon")));
            this.customerTextBox20.ErrorMessage = null;
            this.customerTextBox20.Location = new System.Drawing.Point(100, 103);
            this.customerTextBox20.MaxLength = 4;
            this.customerTextBox20.Name = "customerTextBox20";
            this.customerTextBox20.RegexExpression = null;
            this.customerTextBox20.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox20.TabIndex = 30;
            this.customerTextBox20.Tag = "0";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(31, 107);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(68, 17);
            this.label55.TabIndex = 60;
            this.label55.Text = "首计时分钟";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(43, 18);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(56, 17);
            this.label56.TabIndex = 54;
            this.label56.Text = "开始小时";
            // 
            // customerTextBox21
            // 
            this.customerTextBox21.EmptyMessage = null;
            this.customerTextBox21.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox21.ErrorIcon")));
            this.customerTextBox21.ErrorMessage = null;
            this.customerTextBox21.Location = new System.Drawing.Point(101, 14);
            this.customerTextBox21.MaxLength = 2;
            this.customerTextBox21.Name = "customerTextBox21";
            this.customerTextBox21.RegexExpression = null;
            this.customerTextBox21.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox21.TabIndex = 4;
            this.customerTextBox21.Tag = "0";
            // 
            // customerTextBox22
            // 
            this.customerTextBox22.EmptyMessage = null;
            this.customerTextBox22.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox22.ErrorIcon")));
            this.customerTextBox22.ErrorMessage = null;
            this.customerTextBox22.Location = new System.Drawing.Point(101, 45);
            this.customerTextBox22.MaxLength = 2;
            this.customerTextBox22.Name = "customerTextBox22";
            this.customerTextBox22.RegexExpression = null;
            this.customerTextBox22.Size = new System.Drawing.Size(52, 23);
            this.customerTextBox22.TabIndex = 6;
            this.customerTextBox22.Tag = "0";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(43, 48);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(56, 17);
            this.label74.TabIndex = 56;
            this.label74.Text = "开始分钟";
            // 
            // gbxByTime_C
            // 
            this.gbxByTime_C.Controls.Add(this.label117);
            this.gbxByTime_C.Controls.Add(this.label75);
            this.gbxByTime_C.Controls.Add(this.label76);
            this.gbxByTime_C.Controls.Add(this.chkLingFee_C);
            this.gbxByTime_C.Controls.Add(this.chkPFee_C);
            this.gbxByTime_C.Controls.Add(this.chkFee_C);
            this.gbxByTime_C.Controls.Add(this.txtTimeOtherMoneyC);
            this.gbxByTime_C.Controls.Add(this.label77);
            this.gbxByTime_C.Controls.Add(this.txtTimeFirstMoneyC);
            this.gbxByTime_C.Controls.Add(this.label78);
            this.gbxByTime_C.Controls.Add(this.txtTimeFirstMinusC);
            this.gbxByTime_C.Controls.Add(this.label79);
            this.gbxByTime_C.Controls.Add(this.txtTimeFirstHourC);
            this.gbxByTime_C.Controls.Add(this.label80);
            this.gbxByTime_C.Controls.Add(this.txtTimeUnitMoneyC);
            this.gbxByTime_C.Controls.Add(this.label81);
            this.gbxByTime_C.Controls.Add(this.txtTimeUnitC);
            this.gbxByTime_C.Controls.Add(this.label82);
            this.gbxByTime_C.Location = new System.Drawing.Point(685, 15);
            this.gbxByTime_C.Name = "gbxByTime_C";
            this.gbxByTime_C.Size = new System.Drawing.Size(333, 327);
            this.gbxByTime_C.TabIndex = 96;
            this.gbxByTime_C.TabStop = false;
            this.gbxByTime_C.Text = "按设定时间收费(计费单位：元)";
            this.gbxByTime_C.Visible = false;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(31, 257);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(208, 17);
            this.label117.TabIndex = 53;
            this.label117.Text = "(普通收费)零点前交够费用可免费进出";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(17, 230);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(222, 17);
            this.label75.TabIndex = 53;
            this.label75.Text = "(普通收费)24小时内交够费用可免费进出";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(17, 205);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(222, 17);
            this.label76.TabIndex = 52;
            this.label76.Text = "(深圳收费)24小时内交够费用可免费进出";
            // 
            // chkLingFee_C
            // 
            this.chkLingFee_C.AutoSize = true;
            this.chkLingFee_C.Location = new System.Drawing.Point(241, 258);
            this.chkLingFee_C.Name = "chkLingFee_C";
            this.chkLingFee_C.Size = new System.Drawing.Size(15, 14);
            this.chkLingFee_C.TabIndex = 51;
            this.chkLingFee_C.UseVisualStyleBackColor = true;
            this.chkLingFee_C.CheckedChanged += new System.EventHandler(this.chkLingFee_C_CheckedChanged);
            // 
            // chkPFee_C
            // 
            this.chkPFee_C.AutoSize = true;
            this.chkPFee_C.Location = new System.Drawing.Point(241, 231);
            this.chkPFee_C.Name = "chkPFee_C";
            this.chkPFee_C.Size = new System.Drawing.Size(15, 14);
            this.chkPFee_C.TabIndex = 51;
            this.chkPFee_C.UseVisualStyleBackColor = true;
            this.chkPFee_C.CheckedChanged += new System.EventHandler(this.chkPFee_C_CheckedChanged);
            // 
            // chkFee_C
            // 
            this.chkFee_C.AutoSize = true;
            this.chkFee_C.Location = new System.Drawing.Point(241, 206);
            this.chkFee_C.Name = "chkFee_C";
            this.chkFee_C.Size = new System.Drawing.Size(15, 14);
            this.chkFee_C.TabIndex = 48;
            this.chkFee_C.UseVisualStyleBackColor = true;
            this.chkFee_C.CheckedChanged += new System.EventHandler(this.chkFee_C_CheckedChanged);
            // 
            // txtTimeOtherMoneyC
            // 
            this.txtTimeOtherMoneyC.EmptyMessage = null;
            this.txtTimeOtherMoneyC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeOtherMoneyC.ErrorIcon")));
            this.txtTimeOtherMoneyC.ErrorMessage = null;
            this.txtTimeOtherMoneyC.Location = new System.Drawing.Point(167, 171);
            this.txtTimeOtherMoneyC.MaxLength = 4;
            this.txtTimeOtherMoneyC.Name = "txtTimeOtherMoneyC";
            this.txtTimeOtherMoneyC.RegexExpression = null;
            this.txtTimeOtherMoneyC.Size = new System.Drawing.Size(68, 23);
            this.txtTimeOtherMoneyC.TabIndex = 14;
            this.txtTimeOtherMoneyC.Tag = "1";
            this.txtTimeOtherMoneyC.Text = "0";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(57, 175);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(99, 17);
            this.label77.TabIndex = 46;
            this.label77.Text = "过0点加收过夜费";
            // 
            // txtTimeFirstMoneyC
            // 
            this.txtTimeFirstMoneyC.EmptyMessage = null;
            this.txtTimeFirstMoneyC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstMoneyC.ErrorIcon")));
            this.txtTimeFirstMoneyC.ErrorMessage = null;
            this.txtTimeFirstMoneyC.Location = new System.Drawing.Point(167, 142);
            this.txtTimeFirstMoneyC.MaxLength = 4;
            this.txtTimeFirstMoneyC.Name = "txtTimeFirstMoneyC";
            this.txtTimeFirstMoneyC.RegexExpression = null;
            this.txtTimeFirstMoneyC.Size = new System.Drawing.Size(68, 23);
            this.txtTimeFirstMoneyC.TabIndex = 8;
            this.txtTimeFirstMoneyC.Tag = "1";
            this.txtTimeFirstMoneyC.Text = "0";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(75, 146);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(80, 17);
            this.label78.TabIndex = 44;
            this.label78.Text = "首计时收费额";
            // 
            // txtTimeFirstMinusC
            // 
            this.txtTimeFirstMinusC.EmptyMessage = null;
            this.txtTimeFirstMinusC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstMinusC.ErrorIcon")));
            this.txtTimeFirstMinusC.ErrorMessage = null;
            this.txtTimeFirstMinusC.Location = new System.Drawing.Point(167, 113);
            this.txtTimeFirstMinusC.MaxLength = 4;
            this.txtTimeFirstMinusC.Name = "txtTimeFirstMinusC";
            this.txtTimeFirstMinusC.RegexExpression = null;
            this.txtTimeFirstMinusC.Size = new System.Drawing.Size(68, 23);
            this.txtTimeFirstMinusC.TabIndex = 12;
            this.txtTimeFirstMinusC.Tag = "0";
            this.txtTimeFirstMinusC.Text = "0";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(48, 117);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(116, 17);
            this.label79.TabIndex = 42;
            this.label79.Text = "首计时单位（分钟）";
            // 
            // txtTimeFirstHourC
            // 
            this.txtTimeFirstHourC.EmptyMessage = null;
            this.txtTimeFirstHourC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeFirstHourC.ErrorIcon")));
            this.txtTimeFirstHourC.ErrorMessage = null;
            this.txtTimeFirstHourC.Location = new System.Drawing.Point(167, 84);
            this.txtTimeFirstHourC.MaxLength = 4;
            this.txtTimeFirstHourC.Name = "txtTimeFirstHourC";
            this.txtTimeFirstHourC.RegexExpression = null;
            this.txtTimeFirstHourC.Size = new System.Drawing.Size(68, 23);
            this.txtTimeFirstHourC.TabIndex = 10;
            this.txtTimeFirstHourC.Tag = "0";
            this.txtTimeFirstHourC.Text = "0";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(48, 88);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(116, 17);
            this.label80.TabIndex = 40;
            this.label80.Text = "首计时单位（小时）";
            // 
            // txtTimeUnitMoneyC
            // 
            this.txtTimeUnitMoneyC.EmptyMessage = null;
            this.txtTimeUnitMoneyC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeUnitMoneyC.ErrorIcon")));
            this.txtTimeUnitMoneyC.ErrorMessage = null;
            this.txtTimeUnitMoneyC.Location = new System.Drawing.Point(167, 55);
            this.txtTimeUnitMoneyC.MaxLength = 4;
            this.txtTimeUnitMoneyC.Name = "txtTimeUnitMoneyC";
            this.txtTimeUnitMoneyC.RegexExpression = null;
            this.txtTimeUnitMoneyC.Size = new System.Drawing.Size(68, 23);
            this.txtTimeUnitMoneyC.TabIndex = 6;
            this.txtTimeUnitMoneyC.Tag = "1";
            this.txtTimeUnitMoneyC.Text = "25";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(63, 59);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(92, 17);
            this.label81.TabIndex = 38;
            this.label81.Text = "每计时单位收费";
            // 
            // txtTimeUnitC
            // 
            this.txtTimeUnitC.EmptyMessage = null;
            this.txtTimeUnitC.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtTimeUnitC.ErrorIcon")));
            this.txtTimeUnitC.ErrorMessage = null;
            this.txtTimeUnitC.Location = new System.Drawing.Point(167, 26);
            this.txtTimeUnitC.MaxLength = 4;
            this.txtTimeUnitC.Name = "txtTimeUnitC";
            this.txtTimeUnitC.RegexExpression = null;
            this.txtTimeUnitC.Size = new System.Drawing.Size(68, 23);
            this.txtTimeUnitC.TabIndex = 4;
            this.txtTimeUnitC.Tag = "0";
            this.txtTimeUnitC.Text = "15";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(57, 29);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(104, 17);
            this.label82.TabIndex = 6;
            this.label82.Text = "计时单位（分钟）";
            // 
            // btnCancel_C
            // 
            this.btnCancel_C.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel_C.BackgroundImage")));
            this.btnCancel_C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel_C.FlatAppearance.BorderSize = 0;
            this.btnCancel_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel_C.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel_C.Location = new System.Drawing.Point(557, 357);
            this.btnCancel_C.Name = "btnCancel_C";
            this.btnCancel_C.Size = new System.Drawing.Size(88, 30);
            this.btnCancel_C.TabIndex = 95;
            this.btnCancel_C.Text = "退出";
            this.btnCancel_C.UseVisualStyleBackColor = true;
            this.btnCancel_C.Click += new System.EventHandler(this.btnCancel_C_Click);
            // 
            // btnSave_C
            // 
            this.btnSave_C.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave_C.BackgroundImage")));
            this.btnSave_C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave_C.Enabled = false;
            this.btnSave_C.FlatAppearance.BorderSize = 0;
            this.btnSave_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave_C.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave_C.Location = new System.Drawing.Point(462, 357);
            this.btnSave_C.Name = "btnSave_C";
            this.btnSave_C.Size = new System.Drawing.Size(88, 30);
            this.btnSave_C.TabIndex = 94;
            this.btnSave_C.Text = "保存";
            this.btnSave_C.UseVisualStyleBackColor = true;
            this.btnSave_C.Click += new System.EventHandler(this.btnSave_C_Click);
            // 
            // gbx_standrd_C
            // 
            this.gbx_standrd_C.Controls.Add(this.panel2);
            this.gbx_standrd_C.Location = new System.Drawing.Point(339, 5);
            this.gbx_standrd_C.Name = "gbx_standrd_C";
            this.gbx_standrd_C.Size = new System.Drawing.Size(333, 327);
            this.gbx_standrd_C.TabIndex = 93;
            this.gbx_standrd_C.TabStop = false;
            this.gbx_standrd_C.Text = "标准收费(计费单位：元)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label83);
            this.panel2.Controls.Add(this.customerTextBox29);
            this.panel2.Controls.Add(this.label84);
            this.panel2.Controls.Add(this.customerTextBox30);
            this.panel2.Controls.Add(this.customerTextBox31);
            this.panel2.Controls.Add(this.label85);
            this.panel2.Controls.Add(this.label95);
            this.panel2.Controls.Add(this.customerTextBox32);
            this.panel2.Controls.Add(this.customerTextBox33);
            this.panel2.Controls.Add(this.label96);
            this.panel2.Controls.Add(this.label97);
            this.panel2.Controls.Add(this.customerTextBox34);
            this.panel2.Controls.Add(this.customerTextBox35);
            this.panel2.Controls.Add(this.label98);
            this.panel2.Controls.Add(this.label99);
            this.panel2.Controls.Add(this.customerTextBox36);
            this.panel2.Controls.Add(this.customerTextBox37);
            this.panel2.Controls.Add(this.label100);
            this.panel2.Controls.Add(this.customerTextBox38);
            this.panel2.Controls.Add(this.label101);
            this.panel2.Controls.Add(this.customerTextBox39);
            this.panel2.Controls.Add(this.label102);
            this.panel2.Controls.Add(this.label104);
            this.panel2.Controls.Add(this.customerTextBox40);
            this.panel2.Controls.Add(this.label105);
            this.panel2.Controls.Add(this.customerTextBox42);
            this.panel2.Controls.Add(this.customerTextBox43);
            this.panel2.Controls.Add(this.label106);
            this.panel2.Controls.Add(this.customerTextBox44);
            this.panel2.Controls.Add(this.label107);
            this.panel2.Controls.Add(this.label108);
            this.panel2.Controls.Add(this.label109);
            this.panel2.Controls.Add(this.customerTextBox45);
            this.panel2.Controls.Add(this.customerTextBox46);
            this.panel2.Controls.Add(this.customerTextBox47);
            this.panel2.Controls.Add(this.customerTextBox48);
            this.panel2.Controls.Add(this.label110);
            this.panel2.Controls.Add(this.label111);
            this.panel2.Controls.Add(this.label112);
            this.panel2.Controls.Add(this.customerTextBox49);
            this.panel2.Controls.Add(this.customerTextBox50);
            this.panel2.Controls.Add(this.label113);
            this.panel2.Controls.Add(this.label114);
            this.panel2.Controls.Add(this.customerTextBox51);
            this.panel2.Controls.Add(this.customerTextBox52);
            this.panel2.Controls.Add(this.label115);
            this.panel2.Controls.Add(this.label116);
            this.panel2.Controls.Add(this.customerTextBox53);
            this.panel2.Location = new System.Drawing.Point(31, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(274, 306);
            this.panel2.TabIndex = 67;
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(20, 14);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(39, 17);
            this.label83.TabIndex = 6;
            this.label83.Text = "1小时";
            // 
            // customerTextBox29
            // 
            this.customerTextBox29.EmptyMessage = null;
            this.customerTextBox29.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox29.ErrorIcon")));
            this.customerTextBox29.ErrorMessage = null;
            this.customerTextBox29.Location = new System.Drawing.Point(182, 280);
            this.customerTextBox29.MaxLength = 4;
            this.customerTextBox29.Name = "customerTextBox29";
            this.customerTextBox29.RegexExpression = null;
            this.customerTextBox29.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox29.TabIndex = 24;
            this.customerTextBox29.Tag = "50";
            this.customerTextBox29.Text = "24";
            this.customerTextBox29.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(135, 286);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(46, 17);
            this.label84.TabIndex = 52;
            this.label84.Text = "24小时";
            // 
            // customerTextBox30
            // 
            this.customerTextBox30.EmptyMessage = null;
            this.customerTextBox30.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox30.ErrorIcon")));
            this.customerTextBox30.ErrorMessage = null;
            this.customerTextBox30.Location = new System.Drawing.Point(61, 8);
            this.customerTextBox30.MaxLength = 4;
            this.customerTextBox30.Name = "customerTextBox30";
            this.customerTextBox30.RegexExpression = null;
            this.customerTextBox30.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox30.TabIndex = 1;
            this.customerTextBox30.Tag = "4";
            this.customerTextBox30.Text = "1";
            this.customerTextBox30.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox31
            // 
            this.customerTextBox31.EmptyMessage = null;
            this.customerTextBox31.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox31.ErrorIcon")));
            this.customerTextBox31.ErrorMessage = null;
            this.customerTextBox31.Location = new System.Drawing.Point(182, 256);
            this.customerTextBox31.MaxLength = 4;
            this.customerTextBox31.Name = "customerTextBox31";
            this.customerTextBox31.RegexExpression = null;
            this.customerTextBox31.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox31.TabIndex = 23;
            this.customerTextBox31.Tag = "48";
            this.customerTextBox31.Text = "23";
            this.customerTextBox31.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(20, 39);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(39, 17);
            this.label85.TabIndex = 8;
            this.label85.Text = "2小时";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(135, 262);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(46, 17);
            this.label95.TabIndex = 50;
            this.label95.Text = "23小时";
            // 
            // customerTextBox32
            // 
            this.customerTextBox32.EmptyMessage = null;
            this.customerTextBox32.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox32.ErrorIcon")));
            this.customerTextBox32.ErrorMessage = null;
            this.customerTextBox32.Location = new System.Drawing.Point(61, 33);
            this.customerTextBox32.MaxLength = 4;
            this.customerTextBox32.Name = "customerTextBox32";
            this.customerTextBox32.RegexExpression = null;
            this.customerTextBox32.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox32.TabIndex = 2;
            this.customerTextBox32.Tag = "6";
            this.customerTextBox32.Text = "2";
            this.customerTextBox32.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox33
            // 
            this.customerTextBox33.EmptyMessage = null;
            this.customerTextBox33.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox33.ErrorIcon")));
            this.customerTextBox33.ErrorMessage = null;
            this.customerTextBox33.Location = new System.Drawing.Point(182, 231);
            this.customerTextBox33.MaxLength = 4;
            this.customerTextBox33.Name = "customerTextBox33";
            this.customerTextBox33.RegexExpression = null;
            this.customerTextBox33.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox33.TabIndex = 22;
            this.customerTextBox33.Tag = "46";
            this.customerTextBox33.Text = "22";
            this.customerTextBox33.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Location = new System.Drawing.Point(20, 64);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(39, 17);
            this.label96.TabIndex = 10;
            this.label96.Text = "3小时";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(135, 237);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(46, 17);
            this.label97.TabIndex = 48;
            this.label97.Text = "22小时";
            // 
            // customerTextBox34
            // 
            this.customerTextBox34.EmptyMessage = null;
            this.customerTextBox34.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox34.ErrorIcon")));
            this.customerTextBox34.ErrorMessage = null;
            this.customerTextBox34.Location = new System.Drawing.Point(61, 58);
            this.customerTextBox34.MaxLength = 4;
            this.customerTextBox34.Name = "customerTextBox34";
            this.customerTextBox34.RegexExpression = null;
            this.customerTextBox34.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox34.TabIndex = 3;
            this.customerTextBox34.Tag = "8";
            this.customerTextBox34.Text = "3";
            this.customerTextBox34.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox35
            // 
            this.customerTextBox35.EmptyMessage = null;
            this.customerTextBox35.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox35.ErrorIcon")));
            this.customerTextBox35.ErrorMessage = null;
            this.customerTextBox35.Location = new System.Drawing.Point(182, 206);
            this.customerTextBox35.MaxLength = 4;
            this.customerTextBox35.Name = "customerTextBox35";
            this.customerTextBox35.RegexExpression = null;
            this.customerTextBox35.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox35.TabIndex = 21;
            this.customerTextBox35.Tag = "44";
            this.customerTextBox35.Text = "21";
            this.customerTextBox35.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(20, 88);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(39, 17);
            this.label98.TabIndex = 12;
            this.label98.Text = "4小时";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(135, 211);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(46, 17);
            this.label99.TabIndex = 46;
            this.label99.Text = "21小时";
            // 
            // customerTextBox36
            // 
            this.customerTextBox36.EmptyMessage = null;
            this.customerTextBox36.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox36.ErrorIcon")));
            this.customerTextBox36.ErrorMessage = null;
            this.customerTextBox36.Location = new System.Drawing.Point(61, 82);
            this.customerTextBox36.MaxLength = 4;
            this.customerTextBox36.Name = "customerTextBox36";
            this.customerTextBox36.RegexExpression = null;
            this.customerTextBox36.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox36.TabIndex = 4;
            this.customerTextBox36.Tag = "10";
            this.customerTextBox36.Text = "4";
            this.customerTextBox36.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox37
            // 
            this.customerTextBox37.EmptyMessage = null;
            this.customerTextBox37.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox37.ErrorIcon")));
            this.customerTextBox37.ErrorMessage = null;
            this.customerTextBox37.Location = new System.Drawing.Point(182, 180);
            this.customerTextBox37.MaxLength = 4;
            this.customerTextBox37.Name = "customerTextBox37";
            this.customerTextBox37.RegexExpression = null;
            this.customerTextBox37.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox37.TabIndex = 20;
            this.customerTextBox37.Tag = "42";
            this.customerTextBox37.Text = "20";
            this.customerTextBox37.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(20, 112);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(39, 17);
            this.label100.TabIndex = 14;
            this.label100.Text = "5小时";
            // 
            // customerTextBox38
            // 
            this.customerTextBox38.EmptyMessage = null;
            this.customerTextBox38.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox38.ErrorIcon")));
            this.customerTextBox38.ErrorMessage = null;
            this.customerTextBox38.Location = new System.Drawing.Point(61, 108);
            this.customerTextBox38.MaxLength = 4;
            this.customerTextBox38.Name = "customerTextBox38";
            this.customerTextBox38.RegexExpression = null;
            this.customerTextBox38.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox38.TabIndex = 5;
            this.customerTextBox38.Tag = "12";
            this.customerTextBox38.Text = "5";
            this.customerTextBox38.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(20, 139);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(39, 17);
            this.label101.TabIndex = 16;
            this.label101.Text = "6小时";
            // 
            // customerTextBox39
            // 
            this.customerTextBox39.EmptyMessage = null;
            this.customerTextBox39.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox39.ErrorIcon")));
            this.customerTextBox39.ErrorMessage = null;
            this.customerTextBox39.Location = new System.Drawing.Point(61, 133);
            this.customerTextBox39.MaxLength = 4;
            this.customerTextBox39.Name = "customerTextBox39";
            this.customerTextBox39.RegexExpression = null;
            this.customerTextBox39.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox39.TabIndex = 6;
            this.customerTextBox39.Tag = "14";
            this.customerTextBox39.Text = "6";
            this.customerTextBox39.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(20, 164);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(39, 17);
            this.label102.TabIndex = 18;
            this.label102.Text = "7小时";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(135, 186);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(46, 17);
            this.label104.TabIndex = 44;
            this.label104.Text = "20小时";
            // 
            // customerTextBox40
            // 
            this.customerTextBox40.EmptyMessage = null;
            this.customerTextBox40.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox40.ErrorIcon")));
            this.customerTextBox40.ErrorMessage = null;
            this.customerTextBox40.Location = new System.Drawing.Point(61, 158);
            this.customerTextBox40.MaxLength = 4;
            this.customerTextBox40.Name = "customerTextBox40";
            this.customerTextBox40.RegexExpression = null;
            this.customerTextBox40.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox40.TabIndex = 7;
            this.customerTextBox40.Tag = "16";
            this.customerTextBox40.Text = "7";
            this.customerTextBox40.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(20, 188);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(39, 17);
            this.label105.TabIndex = 20;
            this.label105.Text = "8小时";
            // 
            // customerTextBox42
            // 
            this.customerTextBox42.EmptyMessage = null;
            this.customerTextBox42.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox42.ErrorIcon")));
            this.customerTextBox42.ErrorMessage = null;
            this.customerTextBox42.Location = new System.Drawing.Point(61, 182);
            this.customerTextBox42.MaxLength = 4;
            this.customerTextBox42.Name = "customerTextBox42";
            this.customerTextBox42.RegexExpression = null;
            this.customerTextBox42.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox42.TabIndex = 8;
            this.customerTextBox42.Tag = "18";
            this.customerTextBox42.Text = "8";
            this.customerTextBox42.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox43
            // 
            this.customerTextBox43.EmptyMessage = null;
            this.customerTextBox43.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox43.ErrorIcon")));
            this.customerTextBox43.ErrorMessage = null;
            this.customerTextBox43.Location = new System.Drawing.Point(182, 81);
            this.customerTextBox43.MaxLength = 4;
            this.customerTextBox43.Name = "customerTextBox43";
            this.customerTextBox43.RegexExpression = null;
            this.customerTextBox43.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox43.TabIndex = 16;
            this.customerTextBox43.Tag = "34";
            this.customerTextBox43.Text = "16";
            this.customerTextBox43.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(135, 112);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(46, 17);
            this.label106.TabIndex = 38;
            this.label106.Text = "17小时";
            // 
            // customerTextBox44
            // 
            this.customerTextBox44.EmptyMessage = null;
            this.customerTextBox44.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox44.ErrorIcon")));
            this.customerTextBox44.ErrorMessage = null;
            this.customerTextBox44.Location = new System.Drawing.Point(182, 156);
            this.customerTextBox44.MaxLength = 4;
            this.customerTextBox44.Name = "customerTextBox44";
            this.customerTextBox44.RegexExpression = null;
            this.customerTextBox44.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox44.TabIndex = 19;
            this.customerTextBox44.Tag = "40";
            this.customerTextBox44.Text = "19";
            this.customerTextBox44.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(20, 214);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(39, 17);
            this.label107.TabIndex = 22;
            this.label107.Text = "9小时";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(135, 137);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(46, 17);
            this.label108.TabIndex = 40;
            this.label108.Text = "18小时";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(135, 87);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(46, 17);
            this.label109.TabIndex = 36;
            this.label109.Text = "16小时";
            // 
            // customerTextBox45
            // 
            this.customerTextBox45.EmptyMessage = null;
            this.customerTextBox45.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox45.ErrorIcon")));
            this.customerTextBox45.ErrorMessage = null;
            this.customerTextBox45.Location = new System.Drawing.Point(182, 106);
            this.customerTextBox45.MaxLength = 4;
            this.customerTextBox45.Name = "customerTextBox45";
            this.customerTextBox45.RegexExpression = null;
            this.customerTextBox45.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox45.TabIndex = 17;
            this.customerTextBox45.Tag = "36";
            this.customerTextBox45.Text = "17";
            this.customerTextBox45.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox46
            // 
            this.customerTextBox46.EmptyMessage = null;
            this.customerTextBox46.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox46.ErrorIcon")));
            this.customerTextBox46.ErrorMessage = null;
            this.customerTextBox46.Location = new System.Drawing.Point(61, 208);
            this.customerTextBox46.MaxLength = 4;
            this.customerTextBox46.Name = "customerTextBox46";
            this.customerTextBox46.RegexExpression = null;
            this.customerTextBox46.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox46.TabIndex = 9;
            this.customerTextBox46.Tag = "20";
            this.customerTextBox46.Text = "9";
            this.customerTextBox46.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox47
            // 
            this.customerTextBox47.EmptyMessage = null;
            this.customerTextBox47.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox47.ErrorIcon")));
            this.customerTextBox47.ErrorMessage = null;
            this.customerTextBox47.Location = new System.Drawing.Point(182, 131);
            this.customerTextBox47.MaxLength = 4;
            this.customerTextBox47.Name = "customerTextBox47";
            this.customerTextBox47.RegexExpression = null;
            this.customerTextBox47.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox47.TabIndex = 18;
            this.customerTextBox47.Tag = "38";
            this.customerTextBox47.Text = "18";
            this.customerTextBox47.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox48
            // 
            this.customerTextBox48.EmptyMessage = null;
            this.customerTextBox48.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox48.ErrorIcon")));
            this.customerTextBox48.ErrorMessage = null;
            this.customerTextBox48.Location = new System.Drawing.Point(182, 57);
            this.customerTextBox48.MaxLength = 4;
            this.customerTextBox48.Name = "customerTextBox48";
            this.customerTextBox48.RegexExpression = null;
            this.customerTextBox48.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox48.TabIndex = 15;
            this.customerTextBox48.Tag = "32";
            this.customerTextBox48.Text = "15";
            this.customerTextBox48.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(135, 162);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(46, 17);
            this.label110.TabIndex = 42;
            this.label110.Text = "19小时";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(14, 239);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(46, 17);
            this.label111.TabIndex = 24;
            this.label111.Text = "10小时";
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(135, 63);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(46, 17);
            this.label112.TabIndex = 34;
            this.label112.Text = "15小时";
            // 
            // customerTextBox49
            // 
            this.customerTextBox49.EmptyMessage = null;
            this.customerTextBox49.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox49.ErrorIcon")));
            this.customerTextBox49.ErrorMessage = null;
            this.customerTextBox49.Location = new System.Drawing.Point(61, 233);
            this.customerTextBox49.MaxLength = 4;
            this.customerTextBox49.Name = "customerTextBox49";
            this.customerTextBox49.RegexExpression = null;
            this.customerTextBox49.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox49.TabIndex = 10;
            this.customerTextBox49.Tag = "22";
            this.customerTextBox49.Text = "10";
            this.customerTextBox49.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox50
            // 
            this.customerTextBox50.EmptyMessage = null;
            this.customerTextBox50.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox50.ErrorIcon")));
            this.customerTextBox50.ErrorMessage = null;
            this.customerTextBox50.Location = new System.Drawing.Point(182, 32);
            this.customerTextBox50.MaxLength = 4;
            this.customerTextBox50.Name = "customerTextBox50";
            this.customerTextBox50.RegexExpression = null;
            this.customerTextBox50.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox50.TabIndex = 14;
            this.customerTextBox50.Tag = "30";
            this.customerTextBox50.Text = "14";
            this.customerTextBox50.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(14, 264);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(46, 17);
            this.label113.TabIndex = 26;
            this.label113.Text = "11小时";
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(135, 38);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(46, 17);
            this.label114.TabIndex = 32;
            this.label114.Text = "14小时";
            // 
            // customerTextBox51
            // 
            this.customerTextBox51.EmptyMessage = null;
            this.customerTextBox51.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox51.ErrorIcon")));
            this.customerTextBox51.ErrorMessage = null;
            this.customerTextBox51.Location = new System.Drawing.Point(61, 258);
            this.customerTextBox51.MaxLength = 4;
            this.customerTextBox51.Name = "customerTextBox51";
            this.customerTextBox51.RegexExpression = null;
            this.customerTextBox51.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox51.TabIndex = 11;
            this.customerTextBox51.Tag = "24";
            this.customerTextBox51.Text = "11";
            this.customerTextBox51.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // customerTextBox52
            // 
            this.customerTextBox52.EmptyMessage = null;
            this.customerTextBox52.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox52.ErrorIcon")));
            this.customerTextBox52.ErrorMessage = null;
            this.customerTextBox52.Location = new System.Drawing.Point(182, 7);
            this.customerTextBox52.MaxLength = 4;
            this.customerTextBox52.Name = "customerTextBox52";
            this.customerTextBox52.RegexExpression = null;
            this.customerTextBox52.Size = new System.Drawing.Size(69, 23);
            this.customerTextBox52.TabIndex = 13;
            this.customerTextBox52.Tag = "28";
            this.customerTextBox52.Text = "13";
            this.customerTextBox52.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(14, 288);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(46, 17);
            this.label115.TabIndex = 28;
            this.label115.Text = "12小时";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(135, 11);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(46, 17);
            this.label116.TabIndex = 30;
            this.label116.Text = "13小时";
            // 
            // customerTextBox53
            // 
            this.customerTextBox53.EmptyMessage = null;
            this.customerTextBox53.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("customerTextBox53.ErrorIcon")));
            this.customerTextBox53.ErrorMessage = null;
            this.customerTextBox53.Location = new System.Drawing.Point(61, 282);
            this.customerTextBox53.MaxLength = 4;
            this.customerTextBox53.Name = "customerTextBox53";
            this.customerTextBox53.RegexExpression = null;
            this.customerTextBox53.Size = new System.Drawing.Size(68, 23);
            this.customerTextBox53.TabIndex = 12;
            this.customerTextBox53.Tag = "26";
            this.customerTextBox53.Text = "12";
            this.customerTextBox53.TextChanged += new System.EventHandler(this.OneStandC_TextChanged);
            // 
            // btnAdd_C
            // 
            this.btnAdd_C.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd_C.BackgroundImage")));
            this.btnAdd_C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd_C.FlatAppearance.BorderSize = 0;
            this.btnAdd_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd_C.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd_C.Location = new System.Drawing.Point(367, 357);
            this.btnAdd_C.Name = "btnAdd_C";
            this.btnAdd_C.Size = new System.Drawing.Size(88, 30);
            this.btnAdd_C.TabIndex = 92;
            this.btnAdd_C.Text = "添加";
            this.btnAdd_C.UseVisualStyleBackColor = true;
            this.btnAdd_C.Click += new System.EventHandler(this.btnAdd_C_Click);
            // 
            // btnTestCharge_C
            // 
            this.btnTestCharge_C.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTestCharge_C.BackgroundImage")));
            this.btnTestCharge_C.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnTestCharge_C.FlatAppearance.BorderSize = 0;
            this.btnTestCharge_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTestCharge_C.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTestCharge_C.Location = new System.Drawing.Point(171, 314);
            this.btnTestCharge_C.Name = "btnTestCharge_C";
            this.btnTestCharge_C.Size = new System.Drawing.Size(122, 30);
            this.btnTestCharge_C.TabIndex = 88;
            this.btnTestCharge_C.Text = "收费测试";
            this.btnTestCharge_C.UseVisualStyleBackColor = true;
            this.btnTestCharge_C.Click += new System.EventHandler(this.btnTestCharge_C_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(169, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 81;
            this.label6.Text = "车场区域";
            // 
            // rdoByTimeC
            // 
            this.rdoByTimeC.AutoSize = true;
            this.rdoByTimeC.Location = new System.Drawing.Point(172, 165);
            this.rdoByTimeC.Name = "rdoByTimeC";
            this.rdoByTimeC.Size = new System.Drawing.Size(110, 21);
            this.rdoByTimeC.TabIndex = 77;
            this.rdoByTimeC.Tag = "3";
            this.rdoByTimeC.Text = "按设定时间收费";
            this.rdoByTimeC.UseVisualStyleBackColor = true;
            this.rdoByTimeC.CheckedChanged += new System.EventHandler(this.rdoByTimeC_CheckedChanged);
            // 
            // cbxArea_C
            // 
            this.cbxArea_C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArea_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxArea_C.FormattingEnabled = true;
            this.cbxArea_C.Location = new System.Drawing.Point(227, 46);
            this.cbxArea_C.Name = "cbxArea_C";
            this.cbxArea_C.Size = new System.Drawing.Size(96, 25);
            this.cbxArea_C.TabIndex = 80;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(166, 193);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 82;
            this.label7.Text = "每日最高收费";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(169, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 79;
            this.label8.Text = "车场车类";
            // 
            // cbxCardType_C
            // 
            this.cbxCardType_C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardType_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCardType_C.FormattingEnabled = true;
            this.cbxCardType_C.Location = new System.Drawing.Point(227, 14);
            this.cbxCardType_C.Name = "cbxCardType_C";
            this.cbxCardType_C.Size = new System.Drawing.Size(96, 25);
            this.cbxCardType_C.TabIndex = 78;
            // 
            // rdoByDayAndNightC
            // 
            this.rdoByDayAndNightC.AutoSize = true;
            this.rdoByDayAndNightC.Location = new System.Drawing.Point(172, 138);
            this.rdoByDayAndNightC.Name = "rdoByDayAndNightC";
            this.rdoByDayAndNightC.Size = new System.Drawing.Size(122, 21);
            this.rdoByDayAndNightC.TabIndex = 76;
            this.rdoByDayAndNightC.Tag = "2";
            this.rdoByDayAndNightC.Text = "按白天夜间段收费";
            this.rdoByDayAndNightC.UseVisualStyleBackColor = true;
            this.rdoByDayAndNightC.CheckedChanged += new System.EventHandler(this.rdoByDayAndNightC_CheckedChanged);
            // 
            // txtMaxMoney_C
            // 
            this.txtMaxMoney_C.EmptyMessage = null;
            this.txtMaxMoney_C.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtMaxMoney_C.ErrorIcon")));
            this.txtMaxMoney_C.ErrorMessage = null;
            this.txtMaxMoney_C.Location = new System.Drawing.Point(250, 189);
            this.txtMaxMoney_C.MaxLength = 5;
            this.txtMaxMoney_C.Name = "txtMaxMoney_C";
            this.txtMaxMoney_C.RegexExpression = null;
            this.txtMaxMoney_C.Size = new System.Drawing.Size(62, 23);
            this.txtMaxMoney_C.TabIndex = 83;
            this.txtMaxMoney_C.Text = "24";
            // 
            // rdoByCountC
            // 
            this.rdoByCountC.AutoSize = true;
            this.rdoByCountC.Location = new System.Drawing.Point(172, 111);
            this.rdoByCountC.Name = "rdoByCountC";
            this.rdoByCountC.Size = new System.Drawing.Size(74, 21);
            this.rdoByCountC.TabIndex = 75;
            this.rdoByCountC.Tag = "1";
            this.rdoByCountC.Text = "按次收费";
            this.rdoByCountC.UseVisualStyleBackColor = true;
            this.rdoByCountC.CheckedChanged += new System.EventHandler(this.rdoByCountC_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(193, 249);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 17);
            this.label9.TabIndex = 87;
            this.label9.Text = "免费时间计费";
            // 
            // rdoStandrdC
            // 
            this.rdoStandrdC.AutoSize = true;
            this.rdoStandrdC.Checked = true;
            this.rdoStandrdC.Location = new System.Drawing.Point(172, 85);
            this.rdoStandrdC.Name = "rdoStandrdC";
            this.rdoStandrdC.Size = new System.Drawing.Size(74, 21);
            this.rdoStandrdC.TabIndex = 74;
            this.rdoStandrdC.TabStop = true;
            this.rdoStandrdC.Tag = "0";
            this.rdoStandrdC.Text = "标准收费";
            this.rdoStandrdC.UseVisualStyleBackColor = true;
            this.rdoStandrdC.CheckedChanged += new System.EventHandler(this.rdoStandrdC_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(189, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 84;
            this.label10.Text = "免费分钟";
            // 
            // isFreeMoney_C
            // 
            this.isFreeMoney_C.AutoSize = true;
            this.isFreeMoney_C.Location = new System.Drawing.Point(172, 251);
            this.isFreeMoney_C.Name = "isFreeMoney_C";
            this.isFreeMoney_C.Size = new System.Drawing.Size(15, 14);
            this.isFreeMoney_C.TabIndex = 86;
            this.isFreeMoney_C.UseVisualStyleBackColor = true;
            // 
            // txtFeeTime_C
            // 
            this.txtFeeTime_C.EmptyMessage = null;
            this.txtFeeTime_C.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtFeeTime_C.ErrorIcon")));
            this.txtFeeTime_C.ErrorMessage = null;
            this.txtFeeTime_C.Location = new System.Drawing.Point(250, 217);
            this.txtFeeTime_C.MaxLength = 5;
            this.txtFeeTime_C.Name = "txtFeeTime_C";
            this.txtFeeTime_C.RegexExpression = null;
            this.txtFeeTime_C.Size = new System.Drawing.Size(62, 23);
            this.txtFeeTime_C.TabIndex = 85;
            this.txtFeeTime_C.Text = "0";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.TxtDmoney);
            this.tabPage3.Controls.Add(this.TxtCmoney);
            this.tabPage3.Controls.Add(this.TxtBmoney);
            this.tabPage3.Controls.Add(this.TxtDMonth);
            this.tabPage3.Controls.Add(this.TxtCMonth);
            this.tabPage3.Controls.Add(this.TxtBMonth);
            this.tabPage3.Controls.Add(this.TxtDYHVal);
            this.tabPage3.Controls.Add(this.TxtCYHVal);
            this.tabPage3.Controls.Add(this.TxtBYHVal);
            this.tabPage3.Controls.Add(this.TxtAYHVal);
            this.tabPage3.Controls.Add(this.TxtAMonth);
            this.tabPage3.Controls.Add(this.TxtAmoney);
            this.tabPage3.Controls.Add(this.radioBtnDays);
            this.tabPage3.Controls.Add(this.radioBtnMonth);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.BtnSaveFL);
            this.tabPage3.Controls.Add(this.CbYHDType);
            this.tabPage3.Controls.Add(this.CbYHCType);
            this.tabPage3.Controls.Add(this.CbYHBType);
            this.tabPage3.Controls.Add(this.CbYHAType);
            this.tabPage3.Controls.Add(this.CbDYouHui);
            this.tabPage3.Controls.Add(this.CbCYouHui);
            this.tabPage3.Controls.Add(this.CbBYouHui);
            this.tabPage3.Controls.Add(this.LbMDName);
            this.tabPage3.Controls.Add(this.LbMCName);
            this.tabPage3.Controls.Add(this.CbAYouHui);
            this.tabPage3.Controls.Add(this.LbMBName);
            this.tabPage3.Controls.Add(this.LbPDName);
            this.tabPage3.Controls.Add(this.LbPCName);
            this.tabPage3.Controls.Add(this.LbMAName);
            this.tabPage3.Controls.Add(this.LbDYHWay);
            this.tabPage3.Controls.Add(this.LbPBName);
            this.tabPage3.Controls.Add(this.LbCYHWay);
            this.tabPage3.Controls.Add(this.LbBYHWay);
            this.tabPage3.Controls.Add(this.LbPAName);
            this.tabPage3.Controls.Add(this.LbAYHWay);
            this.tabPage3.Controls.Add(this.MonthDFL);
            this.tabPage3.Controls.Add(this.MonthCFL);
            this.tabPage3.Controls.Add(this.MonthBFL);
            this.tabPage3.Controls.Add(this.MonthAFL);
            this.tabPage3.ForeColor = System.Drawing.Color.FromArgb(12, 61, 149);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(680, 395);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "月租车费率设置";
            // 
            // TxtDmoney
            // 
            this.TxtDmoney.EmptyMessage = null;
            this.TxtDmoney.Enabled = false;
            this.TxtDmoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtDmoney.ErrorIcon")));
            this.TxtDmoney.ErrorMessage = null;
            this.TxtDmoney.Location = new System.Drawing.Point(170, 246);
            this.TxtDmoney.MaxLength = 5;
            this.TxtDmoney.Name = "TxtDmoney";
            this.TxtDmoney.RegexExpression = null;
            this.TxtDmoney.Size = new System.Drawing.Size(49, 23);
            this.TxtDmoney.TabIndex = 99;
            this.TxtDmoney.Text = "0";
            this.TxtDmoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtCmoney
            // 
            this.TxtCmoney.EmptyMessage = null;
            this.TxtCmoney.Enabled = false;
            this.TxtCmoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtCmoney.ErrorIcon")));
            this.TxtCmoney.ErrorMessage = null;
            this.TxtCmoney.Location = new System.Drawing.Point(170, 189);
            this.TxtCmoney.MaxLength = 5;
            this.TxtCmoney.Name = "TxtCmoney";
            this.TxtCmoney.RegexExpression = null;
            this.TxtCmoney.Size = new System.Drawing.Size(49, 23);
            this.TxtCmoney.TabIndex = 99;
            this.TxtCmoney.Text = "0";
            this.TxtCmoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtBmoney
            // 
            this.TxtBmoney.EmptyMessage = null;
            this.TxtBmoney.Enabled = false;
            this.TxtBmoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtBmoney.ErrorIcon")));
            this.TxtBmoney.ErrorMessage = null;
            this.TxtBmoney.Location = new System.Drawing.Point(170, 132);
            this.TxtBmoney.MaxLength = 5;
            this.TxtBmoney.Name = "TxtBmoney";
            this.TxtBmoney.RegexExpression = null;
            this.TxtBmoney.Size = new System.Drawing.Size(49, 23);
            this.TxtBmoney.TabIndex = 99;
            this.TxtBmoney.Text = "0";
            this.TxtBmoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtDMonth
            // 
            this.TxtDMonth.EmptyMessage = null;
            this.TxtDMonth.Enabled = false;
            this.TxtDMonth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtDMonth.ErrorIcon")));
            this.TxtDMonth.ErrorMessage = null;
            this.TxtDMonth.Location = new System.Drawing.Point(382, 246);
            this.TxtDMonth.MaxLength = 5;
            this.TxtDMonth.Name = "TxtDMonth";
            this.TxtDMonth.RegexExpression = null;
            this.TxtDMonth.Size = new System.Drawing.Size(49, 23);
            this.TxtDMonth.TabIndex = 99;
            this.TxtDMonth.Text = "0";
            this.TxtDMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtCMonth
            // 
            this.TxtCMonth.EmptyMessage = null;
            this.TxtCMonth.Enabled = false;
            this.TxtCMonth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtCMonth.ErrorIcon")));
            this.TxtCMonth.ErrorMessage = null;
            this.TxtCMonth.Location = new System.Drawing.Point(382, 189);
            this.TxtCMonth.MaxLength = 5;
            this.TxtCMonth.Name = "TxtCMonth";
            this.TxtCMonth.RegexExpression = null;
            this.TxtCMonth.Size = new System.Drawing.Size(49, 23);
            this.TxtCMonth.TabIndex = 99;
            this.TxtCMonth.Text = "0";
            this.TxtCMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtBMonth
            // 
            this.TxtBMonth.EmptyMessage = null;
            this.TxtBMonth.Enabled = false;
            this.TxtBMonth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtBMonth.ErrorIcon")));
            this.TxtBMonth.ErrorMessage = null;
            this.TxtBMonth.Location = new System.Drawing.Point(382, 132);
            this.TxtBMonth.MaxLength = 5;
            this.TxtBMonth.Name = "TxtBMonth";
            this.TxtBMonth.RegexExpression = null;
            this.TxtBMonth.Size = new System.Drawing.Size(49, 23);
            this.TxtBMonth.TabIndex = 99;
            this.TxtBMonth.Text = "0";
            this.TxtBMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtDYHVal
            // 
            this.TxtDYHVal.EmptyMessage = null;
            this.TxtDYHVal.Enabled = false;
            this.TxtDYHVal.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtDYHVal.ErrorIcon")));
            this.TxtDYHVal.ErrorMessage = null;
            this.TxtDYHVal.Location = new System.Drawing.Point(527, 246);
            this.TxtDYHVal.MaxLength = 5;
            this.TxtDYHVal.Name = "TxtDYHVal";
            this.TxtDYHVal.RegexExpression = null;
            this.TxtDYHVal.Size = new System.Drawing.Size(49, 23);
            this.TxtDYHVal.TabIndex = 99;
            this.TxtDYHVal.Text = "0";
            this.TxtDYHVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtCYHVal
            // 
            this.TxtCYHVal.EmptyMessage = null;
            this.TxtCYHVal.Enabled = false;
            this.TxtCYHVal.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtCYHVal.ErrorIcon")));
            this.TxtCYHVal.ErrorMessage = null;
            this.TxtCYHVal.Location = new System.Drawing.Point(527, 189);
            this.TxtCYHVal.MaxLength = 5;
            this.TxtCYHVal.Name = "TxtCYHVal";
            this.TxtCYHVal.RegexExpression = null;
            this.TxtCYHVal.Size = new System.Drawing.Size(49, 23);
            this.TxtCYHVal.TabIndex = 99;
            this.TxtCYHVal.Text = "0";
            this.TxtCYHVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtBYHVal
            // 
            this.TxtBYHVal.EmptyMessage = null;
            this.TxtBYHVal.Enabled = false;
            this.TxtBYHVal.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtBYHVal.ErrorIcon")));
            this.TxtBYHVal.ErrorMessage = null;
            this.TxtBYHVal.Location = new System.Drawing.Point(527, 132);
            this.TxtBYHVal.MaxLength = 5;
            this.TxtBYHVal.Name = "TxtBYHVal";
            this.TxtBYHVal.RegexExpression = null;
            this.TxtBYHVal.Size = new System.Drawing.Size(49, 23);
            this.TxtBYHVal.TabIndex = 99;
            this.TxtBYHVal.Text = "0";
            this.TxtBYHVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtAYHVal
            // 
            this.TxtAYHVal.EmptyMessage = null;
            this.TxtAYHVal.Enabled = false;
            this.TxtAYHVal.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtAYHVal.ErrorIcon")));
            this.TxtAYHVal.ErrorMessage = null;
            this.TxtAYHVal.Location = new System.Drawing.Point(527, 75);
            this.TxtAYHVal.MaxLength = 5;
            this.TxtAYHVal.Name = "TxtAYHVal";
            this.TxtAYHVal.RegexExpression = null;
            this.TxtAYHVal.Size = new System.Drawing.Size(49, 23);
            this.TxtAYHVal.TabIndex = 99;
            this.TxtAYHVal.Text = "0";
            this.TxtAYHVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtAMonth
            // 
            this.TxtAMonth.EmptyMessage = null;
            this.TxtAMonth.Enabled = false;
            this.TxtAMonth.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtAMonth.ErrorIcon")));
            this.TxtAMonth.ErrorMessage = null;
            this.TxtAMonth.Location = new System.Drawing.Point(382, 75);
            this.TxtAMonth.MaxLength = 5;
            this.TxtAMonth.Name = "TxtAMonth";
            this.TxtAMonth.RegexExpression = null;
            this.TxtAMonth.Size = new System.Drawing.Size(49, 23);
            this.TxtAMonth.TabIndex = 99;
            this.TxtAMonth.Text = "0";
            this.TxtAMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TxtAmoney
            // 
            this.TxtAmoney.EmptyMessage = null;
            this.TxtAmoney.Enabled = false;
            this.TxtAmoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("TxtAmoney.ErrorIcon")));
            this.TxtAmoney.ErrorMessage = null;
            this.TxtAmoney.Location = new System.Drawing.Point(170, 75);
            this.TxtAmoney.MaxLength = 5;
            this.TxtAmoney.Name = "TxtAmoney";
            this.TxtAmoney.RegexExpression = null;
            this.TxtAmoney.Size = new System.Drawing.Size(49, 23);
            this.TxtAmoney.TabIndex = 99;
            this.TxtAmoney.Text = "0";
            this.TxtAmoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radioBtnDays
            // 
            this.radioBtnDays.AutoSize = true;
            this.radioBtnDays.Location = new System.Drawing.Point(434, 25);
            this.radioBtnDays.Name = "radioBtnDays";
            this.radioBtnDays.Size = new System.Drawing.Size(74, 21);
            this.radioBtnDays.TabIndex = 98;
            this.radioBtnDays.Text = "按日计费";
            this.radioBtnDays.UseVisualStyleBackColor = true;
            this.radioBtnDays.CheckedChanged += new System.EventHandler(this.radioBtnDays_CheckedChanged);
            // 
            // radioBtnMonth
            // 
            this.radioBtnMonth.AutoSize = true;
            this.radioBtnMonth.Checked = true;
            this.radioBtnMonth.Location = new System.Drawing.Point(212, 25);
            this.radioBtnMonth.Name = "radioBtnMonth";
            this.radioBtnMonth.Size = new System.Drawing.Size(74, 21);
            this.radioBtnMonth.TabIndex = 98;
            this.radioBtnMonth.TabStop = true;
            this.radioBtnMonth.Text = "按月计费";
            this.radioBtnMonth.UseVisualStyleBackColor = true;
            this.radioBtnMonth.CheckedChanged += new System.EventHandler(this.radioBtnMonth_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(434, 323);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 30);
            this.button1.TabIndex = 97;
            this.button1.Text = "退出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BtnSaveFL
            // 
            this.BtnSaveFL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSaveFL.BackgroundImage")));
            this.BtnSaveFL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnSaveFL.FlatAppearance.BorderSize = 0;
            this.BtnSaveFL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSaveFL.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSaveFL.Location = new System.Drawing.Point(212, 323);
            this.BtnSaveFL.Name = "BtnSaveFL";
            this.BtnSaveFL.Size = new System.Drawing.Size(88, 30);
            this.BtnSaveFL.TabIndex = 96;
            this.BtnSaveFL.Text = "保存";
            this.BtnSaveFL.UseVisualStyleBackColor = true;
            this.BtnSaveFL.Click += new System.EventHandler(this.BtnSaveFL_Click);
            // 
            // CbYHDType
            // 
            this.CbYHDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYHDType.Enabled = false;
            this.CbYHDType.FormattingEnabled = true;
            this.CbYHDType.Location = new System.Drawing.Point(463, 245);
            this.CbYHDType.Name = "CbYHDType";
            this.CbYHDType.Size = new System.Drawing.Size(58, 25);
            this.CbYHDType.TabIndex = 90;
            this.CbYHDType.SelectedIndexChanged += new System.EventHandler(this.CbYHDType_SelectedIndexChanged);
            // 
            // CbYHCType
            // 
            this.CbYHCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYHCType.Enabled = false;
            this.CbYHCType.FormattingEnabled = true;
            this.CbYHCType.Location = new System.Drawing.Point(463, 188);
            this.CbYHCType.Name = "CbYHCType";
            this.CbYHCType.Size = new System.Drawing.Size(58, 25);
            this.CbYHCType.TabIndex = 90;
            this.CbYHCType.SelectedIndexChanged += new System.EventHandler(this.CbYHCType_SelectedIndexChanged);
            // 
            // CbYHBType
            // 
            this.CbYHBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYHBType.Enabled = false;
            this.CbYHBType.FormattingEnabled = true;
            this.CbYHBType.Location = new System.Drawing.Point(463, 131);
            this.CbYHBType.Name = "CbYHBType";
            this.CbYHBType.Size = new System.Drawing.Size(58, 25);
            this.CbYHBType.TabIndex = 90;
            this.CbYHBType.SelectedIndexChanged += new System.EventHandler(this.CbYHBType_SelectedIndexChanged);
            // 
            // CbYHAType
            // 
            this.CbYHAType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYHAType.Enabled = false;
            this.CbYHAType.FormattingEnabled = true;
            this.CbYHAType.Location = new System.Drawing.Point(463, 74);
            this.CbYHAType.Name = "CbYHAType";
            this.CbYHAType.Size = new System.Drawing.Size(58, 25);
            this.CbYHAType.TabIndex = 90;
            this.CbYHAType.SelectedIndexChanged += new System.EventHandler(this.CbYHAType_SelectedIndexChanged);
            // 
            // CbDYouHui
            // 
            this.CbDYouHui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbDYouHui.Enabled = false;
            this.CbDYouHui.FormattingEnabled = true;
            this.CbDYouHui.Location = new System.Drawing.Point(320, 245);
            this.CbDYouHui.Name = "CbDYouHui";
            this.CbDYouHui.Size = new System.Drawing.Size(58, 25);
            this.CbDYouHui.TabIndex = 90;
            this.CbDYouHui.SelectedIndexChanged += new System.EventHandler(this.CbDYouHui_SelectedIndexChanged);
            // 
            // CbCYouHui
            // 
            this.CbCYouHui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbCYouHui.Enabled = false;
            this.CbCYouHui.FormattingEnabled = true;
            this.CbCYouHui.Location = new System.Drawing.Point(320, 188);
            this.CbCYouHui.Name = "CbCYouHui";
            this.CbCYouHui.Size = new System.Drawing.Size(58, 25);
            this.CbCYouHui.TabIndex = 90;
            this.CbCYouHui.SelectedIndexChanged += new System.EventHandler(this.CbCYouHui_SelectedIndexChanged);
            // 
            // CbBYouHui
            // 
            this.CbBYouHui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBYouHui.Enabled = false;
            this.CbBYouHui.FormattingEnabled = true;
            this.CbBYouHui.Location = new System.Drawing.Point(320, 131);
            this.CbBYouHui.Name = "CbBYouHui";
            this.CbBYouHui.Size = new System.Drawing.Size(58, 25);
            this.CbBYouHui.TabIndex = 90;
            this.CbBYouHui.SelectedIndexChanged += new System.EventHandler(this.CbBYouHui_SelectedIndexChanged);
            // 
            // LbMDName
            // 
            this.LbMDName.AutoSize = true;
            this.LbMDName.Location = new System.Drawing.Point(582, 249);
            this.LbMDName.Name = "LbMDName";
            this.LbMDName.Size = new System.Drawing.Size(20, 17);
            this.LbMDName.TabIndex = 88;
            this.LbMDName.Text = "月";
            // 
            // LbMCName
            // 
            this.LbMCName.AutoSize = true;
            this.LbMCName.Location = new System.Drawing.Point(582, 192);
            this.LbMCName.Name = "LbMCName";
            this.LbMCName.Size = new System.Drawing.Size(20, 17);
            this.LbMCName.TabIndex = 88;
            this.LbMCName.Text = "月";
            // 
            // CbAYouHui
            // 
            this.CbAYouHui.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAYouHui.Enabled = false;
            this.CbAYouHui.FormattingEnabled = true;
            this.CbAYouHui.Location = new System.Drawing.Point(320, 74);
            this.CbAYouHui.Name = "CbAYouHui";
            this.CbAYouHui.Size = new System.Drawing.Size(58, 25);
            this.CbAYouHui.TabIndex = 90;
            this.CbAYouHui.SelectedIndexChanged += new System.EventHandler(this.CbAYouHui_SelectedIndexChanged);
            // 
            // LbMBName
            // 
            this.LbMBName.AutoSize = true;
            this.LbMBName.Location = new System.Drawing.Point(582, 135);
            this.LbMBName.Name = "LbMBName";
            this.LbMBName.Size = new System.Drawing.Size(20, 17);
            this.LbMBName.TabIndex = 88;
            this.LbMBName.Text = "月";
            // 
            // LbPDName
            // 
            this.LbPDName.AutoSize = true;
            this.LbPDName.Location = new System.Drawing.Point(437, 249);
            this.LbPDName.Name = "LbPDName";
            this.LbPDName.Size = new System.Drawing.Size(20, 17);
            this.LbPDName.TabIndex = 88;
            this.LbPDName.Text = "月";
            // 
            // LbPCName
            // 
            this.LbPCName.AutoSize = true;
            this.LbPCName.Location = new System.Drawing.Point(437, 192);
            this.LbPCName.Name = "LbPCName";
            this.LbPCName.Size = new System.Drawing.Size(20, 17);
            this.LbPCName.TabIndex = 88;
            this.LbPCName.Text = "月";
            // 
            // LbMAName
            // 
            this.LbMAName.AutoSize = true;
            this.LbMAName.Location = new System.Drawing.Point(582, 78);
            this.LbMAName.Name = "LbMAName";
            this.LbMAName.Size = new System.Drawing.Size(20, 17);
            this.LbMAName.TabIndex = 88;
            this.LbMAName.Text = "月";
            // 
            // LbDYHWay
            // 
            this.LbDYHWay.AutoSize = true;
            this.LbDYHWay.Location = new System.Drawing.Point(225, 249);
            this.LbDYHWay.Name = "LbDYHWay";
            this.LbDYHWay.Size = new System.Drawing.Size(89, 17);
            this.LbDYHWay.TabIndex = 88;
            this.LbDYHWay.Text = "元/月 优惠方式";
            // 
            // LbPBName
            // 
            this.LbPBName.AutoSize = true;
            this.LbPBName.Location = new System.Drawing.Point(437, 135);
            this.LbPBName.Name = "LbPBName";
            this.LbPBName.Size = new System.Drawing.Size(20, 17);
            this.LbPBName.TabIndex = 88;
            this.LbPBName.Text = "月";
            // 
            // LbCYHWay
            // 
            this.LbCYHWay.AutoSize = true;
            this.LbCYHWay.Location = new System.Drawing.Point(225, 192);
            this.LbCYHWay.Name = "LbCYHWay";
            this.LbCYHWay.Size = new System.Drawing.Size(89, 17);
            this.LbCYHWay.TabIndex = 88;
            this.LbCYHWay.Text = "元/月 优惠方式";
            // 
            // LbBYHWay
            // 
            this.LbBYHWay.AutoSize = true;
            this.LbBYHWay.Location = new System.Drawing.Point(225, 135);
            this.LbBYHWay.Name = "LbBYHWay";
            this.LbBYHWay.Size = new System.Drawing.Size(89, 17);
            this.LbBYHWay.TabIndex = 88;
            this.LbBYHWay.Text = "元/月 优惠方式";
            // 
            // LbPAName
            // 
            this.LbPAName.AutoSize = true;
            this.LbPAName.Location = new System.Drawing.Point(437, 78);
            this.LbPAName.Name = "LbPAName";
            this.LbPAName.Size = new System.Drawing.Size(20, 17);
            this.LbPAName.TabIndex = 88;
            this.LbPAName.Text = "月";
            // 
            // LbAYHWay
            // 
            this.LbAYHWay.AutoSize = true;
            this.LbAYHWay.Location = new System.Drawing.Point(225, 78);
            this.LbAYHWay.Name = "LbAYHWay";
            this.LbAYHWay.Size = new System.Drawing.Size(89, 17);
            this.LbAYHWay.TabIndex = 88;
            this.LbAYHWay.Text = "元/月 优惠方式";
            // 
            // MonthDFL
            // 
            this.MonthDFL.AutoSize = true;
            this.MonthDFL.Location = new System.Drawing.Point(93, 247);
            this.MonthDFL.Name = "MonthDFL";
            this.MonthDFL.Size = new System.Drawing.Size(72, 21);
            this.MonthDFL.TabIndex = 87;
            this.MonthDFL.Text = "月租车D";
            this.MonthDFL.UseVisualStyleBackColor = true;
            this.MonthDFL.CheckedChanged += new System.EventHandler(this.MonthDFL_CheckedChanged);
            // 
            // MonthCFL
            // 
            this.MonthCFL.AutoSize = true;
            this.MonthCFL.Location = new System.Drawing.Point(93, 190);
            this.MonthCFL.Name = "MonthCFL";
            this.MonthCFL.Size = new System.Drawing.Size(71, 21);
            this.MonthCFL.TabIndex = 87;
            this.MonthCFL.Text = "月租车C";
            this.MonthCFL.UseVisualStyleBackColor = true;
            this.MonthCFL.CheckedChanged += new System.EventHandler(this.MonthCFL_CheckedChanged);
            // 
            // MonthBFL
            // 
            this.MonthBFL.AutoSize = true;
            this.MonthBFL.Location = new System.Drawing.Point(93, 133);
            this.MonthBFL.Name = "MonthBFL";
            this.MonthBFL.Size = new System.Drawing.Size(71, 21);
            this.MonthBFL.TabIndex = 87;
            this.MonthBFL.Text = "月租车B";
            this.MonthBFL.UseVisualStyleBackColor = true;
            this.MonthBFL.CheckedChanged += new System.EventHandler(this.MonthBFL_CheckedChanged);
            // 
            // MonthAFL
            // 
            this.MonthAFL.AutoSize = true;
            this.MonthAFL.Location = new System.Drawing.Point(93, 76);
            this.MonthAFL.Name = "MonthAFL";
            this.MonthAFL.Size = new System.Drawing.Size(71, 21);
            this.MonthAFL.TabIndex = 87;
            this.MonthAFL.Text = "月租车A";
            this.MonthAFL.UseVisualStyleBackColor = true;
            this.MonthAFL.CheckedChanged += new System.EventHandler(this.MonthAFL_CheckedChanged);
            // 
            // Form_Tcc_ChargeInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 425);
            this.Controls.Add(this.tb2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(658, 450);
            this.Name = "Form_Tcc_ChargeInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收费规则管理";
            this.Load += new System.EventHandler(this.Form_Tcc_ChargeInfoForm_Load);
            this.cbxDel.ResumeLayout(false);
            this.tb2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbxByCount.ResumeLayout(false);
            this.gbxByCount.PerformLayout();
            this.gbxByDayAndNight.ResumeLayout(false);
            this.gbxNight.ResumeLayout(false);
            this.gbxNight.PerformLayout();
            this.gbxDay.ResumeLayout(false);
            this.gbxDay.PerformLayout();
            this.gbxByTime.ResumeLayout(false);
            this.gbxByTime.PerformLayout();
            this.gbx_standrd.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gbxByCount_C.ResumeLayout(false);
            this.gbxByCount_C.PerformLayout();
            this.gbxByDayAndNight_C.ResumeLayout(false);
            this.gbxNightC.ResumeLayout(false);
            this.gbxNightC.PerformLayout();
            this.gbxDayC.ResumeLayout(false);
            this.gbxDayC.PerformLayout();
            this.gbxByTime_C.ResumeLayout(false);
            this.gbxByTime_C.PerformLayout();
            this.gbx_standrd_C.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip cbxDel;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ListView lvChargeInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lvChargeInfo_C;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private StyleWinForm.TabControls.TabControlEx tb2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbxByCount;
        private System.Windows.Forms.Label label58;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtOneMoney;
        private System.Windows.Forms.Label label57;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtHourCount;
        private System.Windows.Forms.RadioButton rdoThree;
        private System.Windows.Forms.RadioButton rdoTwo;
        private System.Windows.Forms.RadioButton rdoOne;
        private System.Windows.Forms.GroupBox gbxByDayAndNight;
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
        private System.Windows.Forms.GroupBox gbxDay;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox90;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox89;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox88;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label86;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox82;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox87;
        private System.Windows.Forms.Label label91;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox86;
        private System.Windows.Forms.Label label90;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox85;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label88;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox84;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox83;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.GroupBox gbxByTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkLingFee;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox chkPTFee;
        private System.Windows.Forms.CheckBox chkFee;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeOtherMoney;
        private System.Windows.Forms.Label label72;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstMoney;
        private System.Windows.Forms.Label label71;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstMinus;
        private System.Windows.Forms.Label label70;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstHour;
        private System.Windows.Forms.Label label69;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeUnitMoney;
        private System.Windows.Forms.Label label68;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeUnit;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCarTypeSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDownload;
        private System.Windows.Forms.Button btnTestCharge;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rdoByTime;
        private System.Windows.Forms.ComboBox cbxArea;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.RadioButton rdoByDayAndNight;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtMaxMoney;
        private System.Windows.Forms.RadioButton rdoByCount;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.RadioButton rdoStandrd;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox isFeeMoney;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFeeTime;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox gbx_standrd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label51;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth4;
        private System.Windows.Forms.Label label28;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtOne;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth3;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label29;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTwo;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth2;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label30;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtThree;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth1;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label31;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFour;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTweenth;
        private System.Windows.Forms.Label label47;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFive;
        private System.Windows.Forms.Label label46;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSix;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label32;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSeven;
        private System.Windows.Forms.Label label44;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtEnight;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSixth;
        private System.Windows.Forms.Label label35;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtNineth;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSeventh;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtNine;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtEnighth;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFiveth;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label37;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox41;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFourth;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label38;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtEleven;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtThreeth;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTween;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gbxByCount_C;
        private System.Windows.Forms.Label label11;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtOneMoneyC;
        private System.Windows.Forms.Label label12;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtHourCountC;
        private System.Windows.Forms.RadioButton rdoThreeC;
        private System.Windows.Forms.RadioButton rdoTwoC;
        private System.Windows.Forms.RadioButton rdoOneC;
        private System.Windows.Forms.GroupBox gbxByDayAndNight_C;
        private System.Windows.Forms.GroupBox gbxNightC;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox5;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox6;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox8;
        private System.Windows.Forms.Label label16;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox9;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox11;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox12;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox13;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox gbxDayC;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox14;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox16;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox17;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox18;
        private System.Windows.Forms.Label label26;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox19;
        private System.Windows.Forms.Label label27;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox20;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox21;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox22;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.GroupBox gbxByTime_C;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.CheckBox chkLingFee_C;
        private System.Windows.Forms.CheckBox chkPFee_C;
        private System.Windows.Forms.CheckBox chkFee_C;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeOtherMoneyC;
        private System.Windows.Forms.Label label77;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstMoneyC;
        private System.Windows.Forms.Label label78;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstMinusC;
        private System.Windows.Forms.Label label79;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeFirstHourC;
        private System.Windows.Forms.Label label80;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeUnitMoneyC;
        private System.Windows.Forms.Label label81;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtTimeUnitC;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Button btnCancel_C;
        private System.Windows.Forms.Button btnSave_C;
        private System.Windows.Forms.GroupBox gbx_standrd_C;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label83;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox29;
        private System.Windows.Forms.Label label84;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox30;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox31;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label95;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox32;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox33;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox34;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox35;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox36;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox37;
        private System.Windows.Forms.Label label100;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox38;
        private System.Windows.Forms.Label label101;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox39;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label104;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox40;
        private System.Windows.Forms.Label label105;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox42;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox43;
        private System.Windows.Forms.Label label106;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox44;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox45;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox46;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox47;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox48;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox49;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox50;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label114;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox51;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox52;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox53;
        private System.Windows.Forms.Button btnAdd_C;
        private System.Windows.Forms.Button btnTestCharge_C;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdoByTimeC;
        private System.Windows.Forms.ComboBox cbxArea_C;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxCardType_C;
        private System.Windows.Forms.RadioButton rdoByDayAndNightC;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtMaxMoney_C;
        private System.Windows.Forms.RadioButton rdoByCountC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton rdoStandrdC;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox isFreeMoney_C;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtFeeTime_C;
        private System.Windows.Forms.TabPage tabPage3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtDmoney;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtCmoney;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtBmoney;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtDMonth;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtCMonth;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtBMonth;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtDYHVal;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtCYHVal;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtBYHVal;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtAYHVal;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtAMonth;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox TxtAmoney;
        private System.Windows.Forms.RadioButton radioBtnDays;
        private System.Windows.Forms.RadioButton radioBtnMonth;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button BtnSaveFL;
        private System.Windows.Forms.ComboBox CbYHDType;
        private System.Windows.Forms.ComboBox CbYHCType;
        private System.Windows.Forms.ComboBox CbYHBType;
        private System.Windows.Forms.ComboBox CbYHAType;
        private System.Windows.Forms.ComboBox CbDYouHui;
        private System.Windows.Forms.ComboBox CbCYouHui;
        private System.Windows.Forms.ComboBox CbBYouHui;
        private System.Windows.Forms.Label LbMDName;
        private System.Windows.Forms.Label LbMCName;
        private System.Windows.Forms.ComboBox CbAYouHui;
        private System.Windows.Forms.Label LbMBName;
        private System.Windows.Forms.Label LbPDName;
        private System.Windows.Forms.Label LbPCName;
        private System.Windows.Forms.Label LbMAName;
        private System.Windows.Forms.Label LbDYHWay;
        private System.Windows.Forms.Label LbPBName;
        private System.Windows.Forms.Label LbCYHWay;
        private System.Windows.Forms.Label LbBYHWay;
        private System.Windows.Forms.Label LbPAName;
        private System.Windows.Forms.Label LbAYHWay;
        private System.Windows.Forms.CheckBox MonthDFL;
        private System.Windows.Forms.CheckBox MonthCFL;
        private System.Windows.Forms.CheckBox MonthBFL;
        private System.Windows.Forms.CheckBox MonthAFL;
    }
}
