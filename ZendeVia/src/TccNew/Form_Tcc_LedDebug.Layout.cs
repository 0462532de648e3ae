/*
 * Layout of the device-debugging form, rebuilt: the form came with its handlers and no designer code.
 * One tab per kind of device, as the handlers group them (the LED screens driven over the network
 * or through a camera, the LCD screens, the LED screens with terminal and ground-sensor settings, the
 * LED screens with a camera address, the payment boxes), each holding the controls its handlers
 * use, in plain positions, wired to those handlers by name. The Load handler removes the third tab,
 * as the form's own code does. Combo-box items follow the codes the handlers store from their indexes.
 */
namespace ZendeVia.TccNew
{
    partial class Form_Tcc_LedDebug
    {
        /// <summary>
        /// Creates every control, sets its properties, nests it in its parent and attaches the
        /// handlers; until this runs every field below is null. Each container is suspended before
        /// children are added and resumed innermost first, with ResumeLayout(false) and then
        /// PerformLayout, so each container lays out once instead of after every property set.
        /// Within a Controls collection the first control added sits on top of the z-order, which
        /// decides what shows where controls share a rectangle. The tab control is docked to fill,
        /// so the form's 1000 by 640 client area sizes it, not its own Location and Size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlEx1 = new StyleWinForm.TabControls.TabControlEx();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.RBLEDNet = new System.Windows.Forms.RadioButton();
            this.RBLEDCam = new System.Windows.Forms.RadioButton();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.btnSearchDevice = new System.Windows.Forms.Button();
            this.btnModifyDeviceIp = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.ledSearchModular1 = new LED_Search_SDK.LedSearchModule();
            this.label1 = new System.Windows.Forms.Label();
            this.DevIpText = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtDevIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtYM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtWG = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtMac = new System.Windows.Forms.TextBox();
            this.BTFixIP = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CbLedType = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CbDisType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CbYPoint = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CbHpoint = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CbInTeJi = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CbFont = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbColor = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtStopTimes = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.customerTextBox2 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.customerTextBox3 = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.btnDynamicRefresh = new System.Windows.Forms.Button();
            this.btnLoadAdv = new System.Windows.Forms.Button();
            this.btnClearAdv = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnInitShowView = new System.Windows.Forms.Button();
            this.btnLedParamSet = new System.Windows.Forms.Button();
            this.btnOpenDoor = new System.Windows.Forms.Button();
            this.btnReadTime = new System.Windows.Forms.Button();
            this.btnReadFlag = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxWidth = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbxHeight = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbxOEjx = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbxDatajx = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbxColor = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSearchLCD = new System.Windows.Forms.Button();
            this.BtnLcdShift = new System.Windows.Forms.Button();
            this.LcdSearchModule = new LED_Search_SDK.LedSearchModule();
            this.LbLcdText = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.Lcd1checkBox = new System.Windows.Forms.CheckBox();
            this.TxtLcd1Note = new System.Windows.Forms.TextBox();
            this.Lcd2checkBox = new System.Windows.Forms.CheckBox();
            this.TxtLcd2Note = new System.Windows.Forms.TextBox();
            this.Lcd3checkBox = new System.Windows.Forms.CheckBox();
            this.TxtLcd3Note = new System.Windows.Forms.TextBox();
            this.Lcd4checkBox = new System.Windows.Forms.CheckBox();
            this.TxtLcd4Note = new System.Windows.Forms.TextBox();
            this.Lcd5checkBox = new System.Windows.Forms.CheckBox();
            this.TxtLcd5Note = new System.Windows.Forms.TextBox();
            this.BtnLcdbrowse = new System.Windows.Forms.Button();
            this.BtnADLoad = new System.Windows.Forms.Button();
            this.BtnLcdLcear = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TxtDevIp_Lcd = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TxtMask_Lcd = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.TxtGateway_Lcd = new System.Windows.Forms.TextBox();
            this.BtnLcdIpSet = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.TxtParkID = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TxtChannelNo = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.TxtLcdCamIP = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.TxtCamPort = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.TxtPicTimes = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.TxtLcdGZH = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.Cb4Gmode = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.CbOutMode = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.CbSdkHttp = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.CbLcdDgmode = new System.Windows.Forms.ComboBox();
            this.BtnLcdReadP = new System.Windows.Forms.Button();
            this.BtnLcdWriteP = new System.Windows.Forms.Button();
            this.btnSearch_w = new System.Windows.Forms.Button();
            this.ledSearchModule_w = new LED_Search_SDK.LedSearchModule();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.TxtDevIP_w = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.TxtYM_w = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.TxtWG_w = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.TxtMAC_w = new System.Windows.Forms.TextBox();
            this.btnIpSet_w = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtServerIp = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtServerPort = new System.Windows.Forms.TextBox();
            this.btnReadServerInfo = new System.Windows.Forms.Button();
            this.btnSetServerInfo = new System.Windows.Forms.Button();
            this.btnTest_w = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.btnSetAddress = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.CbDgmode_w = new System.Windows.Forms.ComboBox();
            this.btnDGRead_w = new System.Windows.Forms.Button();
            this.btnDGSet_w = new System.Windows.Forms.Button();
            this.btnSearch_u = new System.Windows.Forms.Button();
            this.ledSearchModule2 = new LED_Search_SDK.LedSearchModule();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.TxtDevIP_u = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.TxtYM_u = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.TxtWG_u = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.TxtMAC_u = new System.Windows.Forms.TextBox();
            this.btnIpSet_u = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtCameraIp = new System.Windows.Forms.TextBox();
            this.btnReadCameraIp = new System.Windows.Forms.Button();
            this.btnSetCameraIp = new System.Windows.Forms.Button();
            this.listView2 = new System.Windows.Forms.ListView();
            this.label48 = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.btnRemoveDevice = new System.Windows.Forms.Button();
            this.lblDevice = new System.Windows.Forms.Label();
            this.btnOpenDev = new System.Windows.Forms.Button();
            this.btnCloseDev = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbx_posNet = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtNetIp = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.txtNetGateway = new System.Windows.Forms.TextBox();
            this.btnSetnet = new System.Windows.Forms.Button();
            this.gbx__pos_voice = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.chkSensen = new System.Windows.Forms.CheckBox();
            this.btnSetVoice = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.btnSetChannel = new System.Windows.Forms.Button();
            this.gbx_posDevInfo = new System.Windows.Forms.GroupBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.btnReadStatus = new System.Windows.Forms.Button();
            this.txtSeriaNo = new System.Windows.Forms.TextBox();
            this.btnReadSeriaNo = new System.Windows.Forms.Button();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.btnReadVersion = new System.Windows.Forms.Button();
            this.btnScanAndPay = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCancelPay = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.gbx_posNet.SuspendLayout();
            this.gbx__pos_voice.SuspendLayout();
            this.gbx_posDevInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.Controls.Add(this.tabPage1);
            this.tabControlEx1.Controls.Add(this.tabPage2);
            this.tabControlEx1.Controls.Add(this.tabPage3);
            this.tabControlEx1.Controls.Add(this.tabPage4);
            this.tabControlEx1.Controls.Add(this.tabPage5);
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.Size = new System.Drawing.Size(1000, 640);
            this.tabControlEx1.TabIndex = 0;
            this.tabControlEx1.ArrowColor = System.Drawing.Color.RoyalBlue;
            this.tabControlEx1.BaseColor = System.Drawing.Color.LightSteelBlue;
            this.tabControlEx1.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.tabControlEx1.ShowClose = false;
            this.tabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.SelectedIndexChanged += new System.EventHandler(this.tabControlEx1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.RBLEDNet);
            this.tabPage1.Controls.Add(this.RBLEDCam);
            this.tabPage1.Controls.Add(this.checkBox5);
            this.tabPage1.Controls.Add(this.btnSearchDevice);
            this.tabPage1.Controls.Add(this.btnModifyDeviceIp);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Controls.Add(this.ledSearchModular1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.DevIpText);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(992, 614);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "华光LED屏";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnSearchLCD);
            this.tabPage2.Controls.Add(this.BtnLcdShift);
            this.tabPage2.Controls.Add(this.LcdSearchModule);
            this.tabPage2.Controls.Add(this.LbLcdText);
            this.tabPage2.Controls.Add(this.groupBox9);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 614);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "LCD屏";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.btnSearch_w);
            this.tabPage3.Controls.Add(this.ledSearchModule_w);
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.groupBox12);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(992, 614);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "LED屏";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnSearch_u);
            this.tabPage4.Controls.Add(this.ledSearchModule2);
            this.tabPage4.Controls.Add(this.groupBox13);
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(992, 614);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "台湾LED屏";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listView2);
            this.tabPage5.Controls.Add(this.label48);
            this.tabPage5.Controls.Add(this.txtIp);
            this.tabPage5.Controls.Add(this.btnAddDevice);
            this.tabPage5.Controls.Add(this.btnRemoveDevice);
            this.tabPage5.Controls.Add(this.lblDevice);
            this.tabPage5.Controls.Add(this.btnOpenDev);
            this.tabPage5.Controls.Add(this.btnCloseDev);
            this.tabPage5.Controls.Add(this.btnCancel);
            this.tabPage5.Controls.Add(this.gbx_posNet);
            this.tabPage5.Controls.Add(this.gbx__pos_voice);
            this.tabPage5.Controls.Add(this.gbx_posDevInfo);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(992, 614);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "小蓝盒";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // RBLEDNet
            // 
            this.RBLEDNet.Location = new System.Drawing.Point(10, 10);
            this.RBLEDNet.Name = "RBLEDNet";
            this.RBLEDNet.Size = new System.Drawing.Size(80, 16);
            this.RBLEDNet.TabIndex = 6;
            this.RBLEDNet.Text = "网络";
            this.RBLEDNet.UseVisualStyleBackColor = true;
            this.RBLEDNet.CheckedChanged += new System.EventHandler(this.RBLEDNet_CheckedChanged);
            // 
            // RBLEDCam
            // 
            this.RBLEDCam.Location = new System.Drawing.Point(95, 10);
            this.RBLEDCam.Name = "RBLEDCam";
            this.RBLEDCam.Size = new System.Drawing.Size(80, 16);
            this.RBLEDCam.TabIndex = 7;
            this.RBLEDCam.Text = "相机";
            this.RBLEDCam.UseVisualStyleBackColor = true;
            this.RBLEDCam.CheckedChanged += new System.EventHandler(this.RBLEDCam_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(180, 10);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(90, 16);
            this.checkBox5.TabIndex = 8;
            this.checkBox5.Text = "连接相机";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // btnSearchDevice
            // 
            this.btnSearchDevice.Location = new System.Drawing.Point(10, 32);
            this.btnSearchDevice.Name = "btnSearchDevice";
            this.btnSearchDevice.Size = new System.Drawing.Size(90, 25);
            this.btnSearchDevice.TabIndex = 9;
            this.btnSearchDevice.Text = "搜索设备";
            this.btnSearchDevice.UseVisualStyleBackColor = true;
            this.btnSearchDevice.Click += new System.EventHandler(this.btnSearchDevice_Click);
            // 
            // btnModifyDeviceIp
            // 
            this.btnModifyDeviceIp.Location = new System.Drawing.Point(105, 32);
            this.btnModifyDeviceIp.Name = "btnModifyDeviceIp";
            this.btnModifyDeviceIp.Size = new System.Drawing.Size(90, 25);
            this.btnModifyDeviceIp.TabIndex = 10;
            this.btnModifyDeviceIp.Text = "修改IP";
            this.btnModifyDeviceIp.UseVisualStyleBackColor = true;
            this.btnModifyDeviceIp.Click += new System.EventHandler(this.btnModifyDeviceIp_Click);
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(10, 62);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(330, 240);
            this.listView1.TabIndex = 11;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Columns.Add("序号", 50);
            this.listView1.Columns.Add("IP", 150);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // ledSearchModular1
            // 
            this.ledSearchModular1.Location = new System.Drawing.Point(10, 62);
            this.ledSearchModular1.Name = "ledSearchModular1";
            this.ledSearchModular1.Size = new System.Drawing.Size(330, 240);
            this.ledSearchModular1.TabIndex = 12;
            this.ledSearchModular1.SelectedIndexChanged += new LED_Search_SDK.SearchItemSelectedHandler(this.ledSearchModular1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 314);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "当前设备";
            this.label1.AutoSize = true;
            // 
            // DevIpText
            // 
            this.DevIpText.Location = new System.Drawing.Point(80, 310);
            this.DevIpText.Name = "DevIpText";
            this.DevIpText.Size = new System.Drawing.Size(200, 21);
            this.DevIpText.TabIndex = 14;
            this.DevIpText.ReadOnly = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.TxtDevIP);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.TxtYM);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.TxtWG);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.TxtMac);
            this.groupBox4.Controls.Add(this.BTFixIP);
            this.groupBox4.Location = new System.Drawing.Point(10, 340);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 170);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.Text = "修改网络参数";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "IP地址";
            this.label2.AutoSize = true;
            // 
            // TxtDevIP
            // 
            this.TxtDevIP.Location = new System.Drawing.Point(80, 20);
            this.TxtDevIP.Name = "TxtDevIP";
            this.TxtDevIP.Size = new System.Drawing.Size(150, 21);
            this.TxtDevIP.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 12);
            this.label3.TabIndex = 18;
            this.label3.Text = "子网掩码";
            this.label3.AutoSize = true;
            // 
            // TxtYM
            // 
            this.TxtYM.Location = new System.Drawing.Point(80, 47);
            this.TxtYM.Name = "TxtYM";
            this.TxtYM.Size = new System.Drawing.Size(150, 21);
            this.TxtYM.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "默认网关";
            this.label4.AutoSize = true;
            // 
            // TxtWG
            // 
            this.TxtWG.Location = new System.Drawing.Point(80, 74);
            this.TxtWG.Name = "TxtWG";
            this.TxtWG.Size = new System.Drawing.Size(150, 21);
            this.TxtWG.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 12);
            this.label5.TabIndex = 22;
            this.label5.Text = "MAC";
            this.label5.AutoSize = true;
            // 
            // TxtMac
            // 
            this.TxtMac.Location = new System.Drawing.Point(80, 101);
            this.TxtMac.Name = "TxtMac";
            this.TxtMac.Size = new System.Drawing.Size(150, 21);
            this.TxtMac.TabIndex = 23;
            this.TxtMac.ReadOnly = true;
            // 
            // BTFixIP
            // 
            this.BTFixIP.Location = new System.Drawing.Point(230, 128);
            this.BTFixIP.Name = "BTFixIP";
            this.BTFixIP.Size = new System.Drawing.Size(90, 25);
            this.BTFixIP.TabIndex = 24;
            this.BTFixIP.Text = "修改";
            this.BTFixIP.UseVisualStyleBackColor = true;
            this.BTFixIP.Click += new System.EventHandler(this.BTFixIP_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.CbLedType);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.panelPreview);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.customerTextBox3);
            this.groupBox1.Controls.Add(this.btnDynamicRefresh);
            this.groupBox1.Controls.Add(this.btnLoadAdv);
            this.groupBox1.Controls.Add(this.btnClearAdv);
            this.groupBox1.Controls.Add(this.btnTest);
            this.groupBox1.Controls.Add(this.btnInitShowView);
            this.groupBox1.Controls.Add(this.btnLedParamSet);
            this.groupBox1.Controls.Add(this.btnOpenDoor);
            this.groupBox1.Controls.Add(this.btnReadTime);
            this.groupBox1.Controls.Add(this.btnReadFlag);
            this.groupBox1.Location = new System.Drawing.Point(350, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(630, 560);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.Text = "显示屏测试";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "屏类型";
            this.label6.AutoSize = true;
            // 
            // CbLedType
            // 
            this.CbLedType.Location = new System.Drawing.Point(60, 20);
            this.CbLedType.Name = "CbLedType";
            this.CbLedType.Size = new System.Drawing.Size(100, 20);
            this.CbLedType.TabIndex = 27;
            this.CbLedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbLedType.FormattingEnabled = true;
            this.CbLedType.Items.AddRange(new object[] {
            "两行屏",
            "四行屏",
            "单行屏"});
            this.CbLedType.SelectedIndexChanged += new System.EventHandler(this.CbLedType_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(180, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(70, 16);
            this.checkBox1.TabIndex = 28;
            this.checkBox1.Text = "第一行";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(255, 22);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(70, 16);
            this.checkBox2.TabIndex = 29;
            this.checkBox2.Text = "第二行";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(330, 22);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(70, 16);
            this.checkBox3.TabIndex = 30;
            this.checkBox3.Text = "第三行";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(405, 22);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(70, 16);
            this.checkBox4.TabIndex = 31;
            this.checkBox4.Text = "第四行";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.textBox1);
            this.panelPreview.Controls.Add(this.textBox2);
            this.panelPreview.Controls.Add(this.textBox3);
            this.panelPreview.Controls.Add(this.textBox4);
            this.panelPreview.Location = new System.Drawing.Point(10, 45);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(610, 200);
            this.panelPreview.TabIndex = 32;
            this.panelPreview.BackColor = System.Drawing.Color.Black;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(590, 21);
            this.textBox1.TabIndex = 33;
            this.textBox1.ReadOnly = true;
            this.textBox1.Multiline = true;
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(10, 50);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(590, 21);
            this.textBox2.TabIndex = 34;
            this.textBox2.ReadOnly = true;
            this.textBox2.Multiline = true;
            this.textBox2.Click += new System.EventHandler(this.textBox2_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(10, 73);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(590, 21);
            this.textBox3.TabIndex = 35;
            this.textBox3.ReadOnly = true;
            this.textBox3.Multiline = true;
            this.textBox3.Click += new System.EventHandler(this.textBox3_Click);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(10, 96);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(590, 21);
            this.textBox4.TabIndex = 36;
            this.textBox4.ReadOnly = true;
            this.textBox4.Multiline = true;
            this.textBox4.Click += new System.EventHandler(this.textBox4_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.CbDisType);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.CbYPoint);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.CbHpoint);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cbSpeed);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.CbInTeJi);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.CbFont);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.cbColor);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtStopTimes);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.customerTextBox2);
            this.groupBox2.Location = new System.Drawing.Point(10, 250);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(610, 140);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.Text = "参数";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 12);
            this.label7.TabIndex = 38;
            this.label7.Text = "显示方式";
            this.label7.AutoSize = true;
            // 
            // CbDisType
            // 
            this.CbDisType.Location = new System.Drawing.Point(80, 20);
            this.CbDisType.Name = "CbDisType";
            this.CbDisType.Size = new System.Drawing.Size(100, 20);
            this.CbDisType.TabIndex = 39;
            this.CbDisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbDisType.FormattingEnabled = true;
            this.CbDisType.DisplayMember = "DisplayField";
            this.CbDisType.ValueMember = "ValueField";
            this.CbDisType.SelectedIndexChanged += new System.EventHandler(this.CbDisType_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(200, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 12);
            this.label8.TabIndex = 40;
            this.label8.Text = "起始行";
            this.label8.AutoSize = true;
            // 
            // CbYPoint
            // 
            this.CbYPoint.Location = new System.Drawing.Point(270, 20);
            this.CbYPoint.Name = "CbYPoint";
            this.CbYPoint.Size = new System.Drawing.Size(100, 20);
            this.CbYPoint.TabIndex = 41;
            this.CbYPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYPoint.FormattingEnabled = true;
            this.CbYPoint.SelectedIndexChanged += new System.EventHandler(this.CbYPoint_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(390, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 12);
            this.label9.TabIndex = 42;
            this.label9.Text = "行高";
            this.label9.AutoSize = true;
            // 
            // CbHpoint
            // 
            this.CbHpoint.Location = new System.Drawing.Point(460, 20);
            this.CbHpoint.Name = "CbHpoint";
            this.CbHpoint.Size = new System.Drawing.Size(100, 20);
            this.CbHpoint.TabIndex = 43;
            this.CbHpoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbHpoint.FormattingEnabled = true;
            this.CbHpoint.SelectedIndexChanged += new System.EventHandler(this.CbHpoint_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 12);
            this.label10.TabIndex = 44;
            this.label10.Text = "速度";
            this.label10.AutoSize = true;
            // 
            // cbSpeed
            // 
            this.cbSpeed.Location = new System.Drawing.Point(80, 48);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(100, 20);
            this.cbSpeed.TabIndex = 45;
            this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbSpeed.SelectedIndexChanged += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(200, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 12);
            this.label11.TabIndex = 46;
            this.label11.Text = "特技";
            this.label11.AutoSize = true;
            // 
            // CbInTeJi
            // 
            this.CbInTeJi.Location = new System.Drawing.Point(270, 48);
            this.CbInTeJi.Name = "CbInTeJi";
            this.CbInTeJi.Size = new System.Drawing.Size(100, 20);
            this.CbInTeJi.TabIndex = 47;
            this.CbInTeJi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbInTeJi.FormattingEnabled = true;
            this.CbInTeJi.Items.AddRange(new object[] {
            "立即显示",
            "闪烁",
            "向左移",
            "向右移",
            "向上移",
            "向下移动",
            "动态展开",
            "动态闭合",
            "飘雪"});
            this.CbInTeJi.SelectedIndexChanged += new System.EventHandler(this.CbInTeJi_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(390, 52);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 12);
            this.label12.TabIndex = 48;
            this.label12.Text = "字体";
            this.label12.AutoSize = true;
            // 
            // CbFont
            // 
            this.CbFont.Location = new System.Drawing.Point(460, 48);
            this.CbFont.Name = "CbFont";
            this.CbFont.Size = new System.Drawing.Size(100, 20);
            this.CbFont.TabIndex = 49;
            this.CbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFont.FormattingEnabled = true;
            this.CbFont.Items.AddRange(new object[] {
            "16",
            "32"});
            this.CbFont.SelectedIndexChanged += new System.EventHandler(this.CbFont_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 12);
            this.label13.TabIndex = 50;
            this.label13.Text = "颜色";
            this.label13.AutoSize = true;
            // 
            // cbColor
            // 
            this.cbColor.Location = new System.Drawing.Point(80, 76);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(100, 20);
            this.cbColor.TabIndex = 51;
            this.cbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColor.FormattingEnabled = true;
            this.cbColor.Items.AddRange(new object[] {
            "红",
            "绿",
            "黄",
            "蓝",
            "紫",
            "青",
            "白",
            "全行随机",
            "单字随机"});
            this.cbColor.SelectedIndexChanged += new System.EventHandler(this.cbColor_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(200, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 12);
            this.label14.TabIndex = 52;
            this.label14.Text = "停留时间";
            this.label14.AutoSize = true;
            // 
            // txtStopTimes
            // 
            this.txtStopTimes.Location = new System.Drawing.Point(270, 76);
            this.txtStopTimes.Name = "txtStopTimes";
            this.txtStopTimes.Size = new System.Drawing.Size(100, 21);
            this.txtStopTimes.TabIndex = 53;
            this.txtStopTimes.IsValidate = true;
            this.txtStopTimes.RegexExpression = "^\\d{1,4}$";
            this.txtStopTimes.Validate = Tcc_UserLibriary.CustomerTextBox.ValidateMethod.Number;
            this.txtStopTimes.TextChanged += new System.EventHandler(this.txtStopTimes_TextChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 12);
            this.label15.TabIndex = 54;
            this.label15.Text = "内容";
            this.label15.AutoSize = true;
            // 
            // customerTextBox2
            // 
            this.customerTextBox2.Location = new System.Drawing.Point(80, 104);
            this.customerTextBox2.Name = "customerTextBox2";
            this.customerTextBox2.Size = new System.Drawing.Size(480, 21);
            this.customerTextBox2.TabIndex = 55;
            this.customerTextBox2.TextChanged += new System.EventHandler(this.customerTextBox2_TextChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 404);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 12);
            this.label16.TabIndex = 56;
            this.label16.Text = "节目停留时间";
            this.label16.AutoSize = true;
            // 
            // customerTextBox3
            // 
            this.customerTextBox3.Location = new System.Drawing.Point(100, 400);
            this.customerTextBox3.Name = "customerTextBox3";
            this.customerTextBox3.Size = new System.Drawing.Size(80, 21);
            this.customerTextBox3.TabIndex = 57;
            this.customerTextBox3.IsValidate = true;
            this.customerTextBox3.RegexExpression = "^\\d{1,3}$";
            this.customerTextBox3.Validate = Tcc_UserLibriary.CustomerTextBox.ValidateMethod.Number;
            this.customerTextBox3.TextChanged += new System.EventHandler(this.customerTextBox3_TextChanged);
            // 
            // btnDynamicRefresh
            // 
            this.btnDynamicRefresh.Location = new System.Drawing.Point(10, 435);
            this.btnDynamicRefresh.Name = "btnDynamicRefresh";
            this.btnDynamicRefresh.Size = new System.Drawing.Size(110, 25);
            this.btnDynamicRefresh.TabIndex = 58;
            this.btnDynamicRefresh.Text = "加载临时信息";
            this.btnDynamicRefresh.UseVisualStyleBackColor = true;
            this.btnDynamicRefresh.Click += new System.EventHandler(this.btnDynamicRefresh_Click);
            // 
            // btnLoadAdv
            // 
            this.btnLoadAdv.Location = new System.Drawing.Point(130, 435);
            this.btnLoadAdv.Name = "btnLoadAdv";
            this.btnLoadAdv.Size = new System.Drawing.Size(110, 25);
            this.btnLoadAdv.TabIndex = 59;
            this.btnLoadAdv.Text = "加载节目";
            this.btnLoadAdv.UseVisualStyleBackColor = true;
            this.btnLoadAdv.Click += new System.EventHandler(this.btnLoadAdv_Click);
            // 
            // btnClearAdv
            // 
            this.btnClearAdv.Location = new System.Drawing.Point(250, 435);
            this.btnClearAdv.Name = "btnClearAdv";
            this.btnClearAdv.Size = new System.Drawing.Size(110, 25);
            this.btnClearAdv.TabIndex = 60;
            this.btnClearAdv.Text = "清除节目";
            this.btnClearAdv.UseVisualStyleBackColor = true;
            this.btnClearAdv.Click += new System.EventHandler(this.btnClearAdv_Click);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(370, 435);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 25);
            this.btnTest.TabIndex = 61;
            this.btnTest.Text = "测试显示屏";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnInitShowView
            // 
            this.btnInitShowView.Location = new System.Drawing.Point(490, 435);
            this.btnInitShowView.Name = "btnInitShowView";
            this.btnInitShowView.Size = new System.Drawing.Size(110, 25);
            this.btnInitShowView.TabIndex = 62;
            this.btnInitShowView.Text = "初始化";
            this.btnInitShowView.UseVisualStyleBackColor = true;
            this.btnInitShowView.Click += new System.EventHandler(this.btnInitShowView_Click);
            // 
            // btnLedParamSet
            // 
            this.btnLedParamSet.Location = new System.Drawing.Point(10, 470);
            this.btnLedParamSet.Name = "btnLedParamSet";
            this.btnLedParamSet.Size = new System.Drawing.Size(110, 25);
            this.btnLedParamSet.TabIndex = 63;
            this.btnLedParamSet.Text = "屏参设置";
            this.btnLedParamSet.UseVisualStyleBackColor = true;
            this.btnLedParamSet.Click += new System.EventHandler(this.btnLedParamSet_Click);
            // 
            // btnOpenDoor
            // 
            this.btnOpenDoor.Location = new System.Drawing.Point(130, 470);
            this.btnOpenDoor.Name = "btnOpenDoor";
            this.btnOpenDoor.Size = new System.Drawing.Size(110, 25);
            this.btnOpenDoor.TabIndex = 64;
            this.btnOpenDoor.Text = "开闸";
            this.btnOpenDoor.UseVisualStyleBackColor = true;
            // 
            // btnReadTime
            // 
            this.btnReadTime.Location = new System.Drawing.Point(250, 470);
            this.btnReadTime.Name = "btnReadTime";
            this.btnReadTime.Size = new System.Drawing.Size(110, 25);
            this.btnReadTime.TabIndex = 65;
            this.btnReadTime.Text = "读取时间";
            this.btnReadTime.UseVisualStyleBackColor = true;
            // 
            // btnReadFlag
            // 
            this.btnReadFlag.Location = new System.Drawing.Point(370, 470);
            this.btnReadFlag.Name = "btnReadFlag";
            this.btnReadFlag.Size = new System.Drawing.Size(110, 25);
            this.btnReadFlag.TabIndex = 66;
            this.btnReadFlag.Text = "读取标志";
            this.btnReadFlag.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.cbxWidth);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.cbxHeight);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.cbxOEjx);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.cbxDatajx);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.cbxColor);
            this.groupBox5.Controls.Add(this.btnSet);
            this.groupBox5.Controls.Add(this.btnBack);
            this.groupBox5.Location = new System.Drawing.Point(350, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(630, 560);
            this.groupBox5.TabIndex = 67;
            this.groupBox5.Text = "屏参设置";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 12);
            this.label17.TabIndex = 68;
            this.label17.Text = "屏宽";
            this.label17.AutoSize = true;
            // 
            // cbxWidth
            // 
            this.cbxWidth.Location = new System.Drawing.Point(80, 20);
            this.cbxWidth.Name = "cbxWidth";
            this.cbxWidth.Size = new System.Drawing.Size(120, 20);
            this.cbxWidth.TabIndex = 69;
            this.cbxWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWidth.FormattingEnabled = true;
            this.cbxWidth.DisplayMember = "DisplayField";
            this.cbxWidth.ValueMember = "ValueField";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(34, 12);
            this.label18.TabIndex = 70;
            this.label18.Text = "屏高";
            this.label18.AutoSize = true;
            // 
            // cbxHeight
            // 
            this.cbxHeight.Location = new System.Drawing.Point(80, 48);
            this.cbxHeight.Name = "cbxHeight";
            this.cbxHeight.Size = new System.Drawing.Size(120, 20);
            this.cbxHeight.TabIndex = 71;
            this.cbxHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHeight.FormattingEnabled = true;
            this.cbxHeight.DisplayMember = "DisplayField";
            this.cbxHeight.ValueMember = "ValueField";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 12);
            this.label19.TabIndex = 72;
            this.label19.Text = "OE极性";
            this.label19.AutoSize = true;
            // 
            // cbxOEjx
            // 
            this.cbxOEjx.Location = new System.Drawing.Point(80, 76);
            this.cbxOEjx.Name = "cbxOEjx";
            this.cbxOEjx.Size = new System.Drawing.Size(120, 20);
            this.cbxOEjx.TabIndex = 73;
            this.cbxOEjx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOEjx.FormattingEnabled = true;
            this.cbxOEjx.DisplayMember = "DisplayField";
            this.cbxOEjx.ValueMember = "ValueField";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 108);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(62, 12);
            this.label20.TabIndex = 74;
            this.label20.Text = "数据极性";
            this.label20.AutoSize = true;
            // 
            // cbxDatajx
            // 
            this.cbxDatajx.Location = new System.Drawing.Point(80, 104);
            this.cbxDatajx.Name = "cbxDatajx";
            this.cbxDatajx.Size = new System.Drawing.Size(120, 20);
            this.cbxDatajx.TabIndex = 75;
            this.cbxDatajx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDatajx.FormattingEnabled = true;
            this.cbxDatajx.DisplayMember = "DisplayField";
            this.cbxDatajx.ValueMember = "ValueField";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 136);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(34, 12);
            this.label21.TabIndex = 76;
            this.label21.Text = "颜色";
            this.label21.AutoSize = true;
            // 
            // cbxColor
            // 
            this.cbxColor.Location = new System.Drawing.Point(80, 132);
            this.cbxColor.Name = "cbxColor";
            this.cbxColor.Size = new System.Drawing.Size(120, 20);
            this.cbxColor.TabIndex = 77;
            this.cbxColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxColor.FormattingEnabled = true;
            this.cbxColor.DisplayMember = "DisplayField";
            this.cbxColor.ValueMember = "ValueField";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(10, 170);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(90, 25);
            this.btnSet.TabIndex = 78;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(110, 170);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 25);
            this.btnBack.TabIndex = 79;
            this.btnBack.Text = "返回";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSearchLCD
            // 
            this.btnSearchLCD.Location = new System.Drawing.Point(10, 10);
            this.btnSearchLCD.Name = "btnSearchLCD";
            this.btnSearchLCD.Size = new System.Drawing.Size(90, 25);
            this.btnSearchLCD.TabIndex = 80;
            this.btnSearchLCD.Text = "搜索设备";
            this.btnSearchLCD.UseVisualStyleBackColor = true;
            this.btnSearchLCD.Click += new System.EventHandler(this.btnSearchLCD_Click);
            // 
            // BtnLcdShift
            // 
            this.BtnLcdShift.Location = new System.Drawing.Point(105, 10);
            this.BtnLcdShift.Name = "BtnLcdShift";
            this.BtnLcdShift.Size = new System.Drawing.Size(90, 25);
            this.BtnLcdShift.TabIndex = 81;
            this.BtnLcdShift.Text = "屏参设置";
            this.BtnLcdShift.UseVisualStyleBackColor = true;
            this.BtnLcdShift.Click += new System.EventHandler(this.BtnLcdShift_Click);
            // 
            // LcdSearchModule
            // 
            this.LcdSearchModule.Location = new System.Drawing.Point(10, 40);
            this.LcdSearchModule.Name = "LcdSearchModule";
            this.LcdSearchModule.Size = new System.Drawing.Size(330, 460);
            this.LcdSearchModule.TabIndex = 82;
            this.LcdSearchModule.SelectedIndexChanged += new LED_Search_SDK.SearchItemSelectedHandler(this.LcdSearchModule_SelectedIndexChanged);
            // 
            // LbLcdText
            // 
            this.LbLcdText.Location = new System.Drawing.Point(10, 510);
            this.LbLcdText.Name = "LbLcdText";
            this.LbLcdText.Size = new System.Drawing.Size(330, 40);
            this.LbLcdText.TabIndex = 83;
            this.LbLcdText.Text = "";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Lcd1checkBox);
            this.groupBox9.Controls.Add(this.TxtLcd1Note);
            this.groupBox9.Controls.Add(this.Lcd2checkBox);
            this.groupBox9.Controls.Add(this.TxtLcd2Note);
            this.groupBox9.Controls.Add(this.Lcd3checkBox);
            this.groupBox9.Controls.Add(this.TxtLcd3Note);
            this.groupBox9.Controls.Add(this.Lcd4checkBox);
            this.groupBox9.Controls.Add(this.TxtLcd4Note);
            this.groupBox9.Controls.Add(this.Lcd5checkBox);
            this.groupBox9.Controls.Add(this.TxtLcd5Note);
            this.groupBox9.Controls.Add(this.BtnLcdbrowse);
            this.groupBox9.Controls.Add(this.BtnADLoad);
            this.groupBox9.Controls.Add(this.BtnLcdLcear);
            this.groupBox9.Location = new System.Drawing.Point(350, 10);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(630, 300);
            this.groupBox9.TabIndex = 84;
            this.groupBox9.Text = "广告设置";
            // 
            // Lcd1checkBox
            // 
            this.Lcd1checkBox.Location = new System.Drawing.Point(10, 24);
            this.Lcd1checkBox.Name = "Lcd1checkBox";
            this.Lcd1checkBox.Size = new System.Drawing.Size(70, 16);
            this.Lcd1checkBox.TabIndex = 85;
            this.Lcd1checkBox.Text = "第1行";
            this.Lcd1checkBox.UseVisualStyleBackColor = true;
            this.Lcd1checkBox.CheckedChanged += new System.EventHandler(this.Lcd1checkBox_CheckedChanged);
            // 
            // TxtLcd1Note
            // 
            this.TxtLcd1Note.Location = new System.Drawing.Point(90, 20);
            this.TxtLcd1Note.Name = "TxtLcd1Note";
            this.TxtLcd1Note.Size = new System.Drawing.Size(520, 21);
            this.TxtLcd1Note.TabIndex = 86;
            this.TxtLcd1Note.Enabled = false;
            // 
            // Lcd2checkBox
            // 
            this.Lcd2checkBox.Location = new System.Drawing.Point(10, 54);
            this.Lcd2checkBox.Name = "Lcd2checkBox";
            this.Lcd2checkBox.Size = new System.Drawing.Size(70, 16);
            this.Lcd2checkBox.TabIndex = 87;
            this.Lcd2checkBox.Text = "第2行";
            this.Lcd2checkBox.UseVisualStyleBackColor = true;
            this.Lcd2checkBox.CheckedChanged += new System.EventHandler(this.Lcd2checkBox_CheckedChanged);
            // 
            // TxtLcd2Note
            // 
            this.TxtLcd2Note.Location = new System.Drawing.Point(90, 50);
            this.TxtLcd2Note.Name = "TxtLcd2Note";
            this.TxtLcd2Note.Size = new System.Drawing.Size(520, 21);
            this.TxtLcd2Note.TabIndex = 88;
            this.TxtLcd2Note.Enabled = false;
            // 
            // Lcd3checkBox
            // 
            this.Lcd3checkBox.Location = new System.Drawing.Point(10, 84);
            this.Lcd3checkBox.Name = "Lcd3checkBox";
            this.Lcd3checkBox.Size = new System.Drawing.Size(70, 16);
            this.Lcd3checkBox.TabIndex = 89;
            this.Lcd3checkBox.Text = "第3行";
            this.Lcd3checkBox.UseVisualStyleBackColor = true;
            this.Lcd3checkBox.CheckedChanged += new System.EventHandler(this.Lcd3checkBox_CheckedChanged);
            // 
            // TxtLcd3Note
            // 
            this.TxtLcd3Note.Location = new System.Drawing.Point(90, 80);
            this.TxtLcd3Note.Name = "TxtLcd3Note";
            this.TxtLcd3Note.Size = new System.Drawing.Size(520, 21);
            this.TxtLcd3Note.TabIndex = 90;
            this.TxtLcd3Note.Enabled = false;
            // 
            // Lcd4checkBox
            // 
            this.Lcd4checkBox.Location = new System.Drawing.Point(10, 114);
            this.Lcd4checkBox.Name = "Lcd4checkBox";
            this.Lcd4checkBox.Size = new System.Drawing.Size(70, 16);
            this.Lcd4checkBox.TabIndex = 91;
            this.Lcd4checkBox.Text = "第4行";
            this.Lcd4checkBox.UseVisualStyleBackColor = true;
            this.Lcd4checkBox.CheckedChanged += new System.EventHandler(this.Lcd4checkBox_CheckedChanged);
            // 
            // TxtLcd4Note
            // 
            this.TxtLcd4Note.Location = new System.Drawing.Point(90, 110);
            this.TxtLcd4Note.Name = "TxtLcd4Note";
            this.TxtLcd4Note.Size = new System.Drawing.Size(520, 21);
            this.TxtLcd4Note.TabIndex = 92;
            this.TxtLcd4Note.Enabled = false;
            // 
            // Lcd5checkBox
            // 
            this.Lcd5checkBox.Location = new System.Drawing.Point(10, 144);
            this.Lcd5checkBox.Name = "Lcd5checkBox";
            this.Lcd5checkBox.Size = new System.Drawing.Size(70, 16);
            this.Lcd5checkBox.TabIndex = 93;
            this.Lcd5checkBox.Text = "多媒体";
            this.Lcd5checkBox.UseVisualStyleBackColor = true;
            this.Lcd5checkBox.CheckedChanged += new System.EventHandler(this.Lcd5checkBox_CheckedChanged);
            // 
            // TxtLcd5Note
            // 
            this.TxtLcd5Note.Location = new System.Drawing.Point(90, 140);
            this.TxtLcd5Note.Name = "TxtLcd5Note";
            this.TxtLcd5Note.Size = new System.Drawing.Size(420, 21);
            this.TxtLcd5Note.TabIndex = 94;
            // 
            // BtnLcdbrowse
            // 
            this.BtnLcdbrowse.Location = new System.Drawing.Point(520, 139);
            this.BtnLcdbrowse.Name = "BtnLcdbrowse";
            this.BtnLcdbrowse.Size = new System.Drawing.Size(90, 25);
            this.BtnLcdbrowse.TabIndex = 95;
            this.BtnLcdbrowse.Text = "浏览";
            this.BtnLcdbrowse.UseVisualStyleBackColor = true;
            this.BtnLcdbrowse.Enabled = false;
            this.BtnLcdbrowse.Click += new System.EventHandler(this.BtnLcdbrowse_Click);
            // 
            // BtnADLoad
            // 
            this.BtnADLoad.Location = new System.Drawing.Point(10, 180);
            this.BtnADLoad.Name = "BtnADLoad";
            this.BtnADLoad.Size = new System.Drawing.Size(90, 25);
            this.BtnADLoad.TabIndex = 96;
            this.BtnADLoad.Text = "加载广告";
            this.BtnADLoad.UseVisualStyleBackColor = true;
            this.BtnADLoad.Click += new System.EventHandler(this.BtnADLoad_Click);
            // 
            // BtnLcdLcear
            // 
            this.BtnLcdLcear.Location = new System.Drawing.Point(110, 180);
            this.BtnLcdLcear.Name = "BtnLcdLcear";
            this.BtnLcdLcear.Size = new System.Drawing.Size(90, 25);
            this.BtnLcdLcear.TabIndex = 97;
            this.BtnLcdLcear.Text = "清空广告";
            this.BtnLcdLcear.UseVisualStyleBackColor = true;
            this.BtnLcdLcear.Click += new System.EventHandler(this.BtnLcdLcear_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.TxtDevIp_Lcd);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.TxtMask_Lcd);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.TxtGateway_Lcd);
            this.groupBox8.Controls.Add(this.BtnLcdIpSet);
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.TxtParkID);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.TxtChannelNo);
            this.groupBox8.Controls.Add(this.label27);
            this.groupBox8.Controls.Add(this.TxtLcdCamIP);
            this.groupBox8.Controls.Add(this.label28);
            this.groupBox8.Controls.Add(this.TxtCamPort);
            this.groupBox8.Controls.Add(this.label29);
            this.groupBox8.Controls.Add(this.TxtPicTimes);
            this.groupBox8.Controls.Add(this.label30);
            this.groupBox8.Controls.Add(this.TxtLcdGZH);
            this.groupBox8.Controls.Add(this.label31);
            this.groupBox8.Controls.Add(this.Cb4Gmode);
            this.groupBox8.Controls.Add(this.label32);
            this.groupBox8.Controls.Add(this.CbOutMode);
            this.groupBox8.Controls.Add(this.label33);
            this.groupBox8.Controls.Add(this.CbSdkHttp);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Controls.Add(this.CbLcdDgmode);
            this.groupBox8.Controls.Add(this.BtnLcdReadP);
            this.groupBox8.Controls.Add(this.BtnLcdWriteP);
            this.groupBox8.Location = new System.Drawing.Point(350, 10);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(630, 460);
            this.groupBox8.TabIndex = 98;
            this.groupBox8.Text = "参数设置";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(62, 12);
            this.label22.TabIndex = 99;
            this.label22.Text = "IP地址";
            this.label22.AutoSize = true;
            // 
            // TxtDevIp_Lcd
            // 
            this.TxtDevIp_Lcd.Location = new System.Drawing.Point(80, 20);
            this.TxtDevIp_Lcd.Name = "TxtDevIp_Lcd";
            this.TxtDevIp_Lcd.Size = new System.Drawing.Size(150, 21);
            this.TxtDevIp_Lcd.TabIndex = 100;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 51);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(62, 12);
            this.label23.TabIndex = 101;
            this.label23.Text = "子网掩码";
            this.label23.AutoSize = true;
            // 
            // TxtMask_Lcd
            // 
            this.TxtMask_Lcd.Location = new System.Drawing.Point(80, 47);
            this.TxtMask_Lcd.Name = "TxtMask_Lcd";
            this.TxtMask_Lcd.Size = new System.Drawing.Size(150, 21);
            this.TxtMask_Lcd.TabIndex = 102;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 78);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(62, 12);
            this.label24.TabIndex = 103;
            this.label24.Text = "默认网关";
            this.label24.AutoSize = true;
            // 
            // TxtGateway_Lcd
            // 
            this.TxtGateway_Lcd.Location = new System.Drawing.Point(80, 74);
            this.TxtGateway_Lcd.Name = "TxtGateway_Lcd";
            this.TxtGateway_Lcd.Size = new System.Drawing.Size(150, 21);
            this.TxtGateway_Lcd.TabIndex = 104;
            // 
            // BtnLcdIpSet
            // 
            this.BtnLcdIpSet.Location = new System.Drawing.Point(240, 73);
            this.BtnLcdIpSet.Name = "BtnLcdIpSet";
            this.BtnLcdIpSet.Size = new System.Drawing.Size(90, 25);
            this.BtnLcdIpSet.TabIndex = 105;
            this.BtnLcdIpSet.Text = "设置IP";
            this.BtnLcdIpSet.UseVisualStyleBackColor = true;
            this.BtnLcdIpSet.Click += new System.EventHandler(this.BtnLcdIpSet_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 114);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 12);
            this.label25.TabIndex = 106;
            this.label25.Text = "车场编号";
            this.label25.AutoSize = true;
            // 
            // TxtParkID
            // 
            this.TxtParkID.Location = new System.Drawing.Point(80, 110);
            this.TxtParkID.Name = "TxtParkID";
            this.TxtParkID.Size = new System.Drawing.Size(150, 21);
            this.TxtParkID.TabIndex = 107;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 141);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(48, 12);
            this.label26.TabIndex = 108;
            this.label26.Text = "通道号";
            this.label26.AutoSize = true;
            // 
            // TxtChannelNo
            // 
            this.TxtChannelNo.Location = new System.Drawing.Point(80, 137);
            this.TxtChannelNo.Name = "TxtChannelNo";
            this.TxtChannelNo.Size = new System.Drawing.Size(150, 21);
            this.TxtChannelNo.TabIndex = 109;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 168);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 12);
            this.label27.TabIndex = 110;
            this.label27.Text = "相机IP";
            this.label27.AutoSize = true;
            // 
            // TxtLcdCamIP
            // 
            this.TxtLcdCamIP.Location = new System.Drawing.Point(80, 164);
            this.TxtLcdCamIP.Name = "TxtLcdCamIP";
            this.TxtLcdCamIP.Size = new System.Drawing.Size(150, 21);
            this.TxtLcdCamIP.TabIndex = 111;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 195);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(62, 12);
            this.label28.TabIndex = 112;
            this.label28.Text = "相机端口";
            this.label28.AutoSize = true;
            // 
            // TxtCamPort
            // 
            this.TxtCamPort.Location = new System.Drawing.Point(80, 191);
            this.TxtCamPort.Name = "TxtCamPort";
            this.TxtCamPort.Size = new System.Drawing.Size(150, 21);
            this.TxtCamPort.TabIndex = 113;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 222);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(62, 12);
            this.label29.TabIndex = 114;
            this.label29.Text = "图片间隔";
            this.label29.AutoSize = true;
            // 
            // TxtPicTimes
            // 
            this.TxtPicTimes.Location = new System.Drawing.Point(80, 218);
            this.TxtPicTimes.Name = "TxtPicTimes";
            this.TxtPicTimes.Size = new System.Drawing.Size(150, 21);
            this.TxtPicTimes.TabIndex = 115;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 249);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 12);
            this.label30.TabIndex = 116;
            this.label30.Text = "公众号";
            this.label30.AutoSize = true;
            // 
            // TxtLcdGZH
            // 
            this.TxtLcdGZH.Location = new System.Drawing.Point(80, 245);
            this.TxtLcdGZH.Name = "TxtLcdGZH";
            this.TxtLcdGZH.Size = new System.Drawing.Size(150, 21);
            this.TxtLcdGZH.TabIndex = 117;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(260, 114);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(62, 12);
            this.label31.TabIndex = 118;
            this.label31.Text = "4G模式";
            this.label31.AutoSize = true;
            // 
            // Cb4Gmode
            // 
            this.Cb4Gmode.Location = new System.Drawing.Point(330, 110);
            this.Cb4Gmode.Name = "Cb4Gmode";
            this.Cb4Gmode.Size = new System.Drawing.Size(120, 20);
            this.Cb4Gmode.TabIndex = 119;
            this.Cb4Gmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb4Gmode.FormattingEnabled = true;
            this.Cb4Gmode.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(260, 141);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(62, 12);
            this.label32.TabIndex = 120;
            this.label32.Text = "出口模式";
            this.label32.AutoSize = true;
            // 
            // CbOutMode
            // 
            this.CbOutMode.Location = new System.Drawing.Point(330, 137);
            this.CbOutMode.Name = "CbOutMode";
            this.CbOutMode.Size = new System.Drawing.Size(120, 20);
            this.CbOutMode.TabIndex = 121;
            this.CbOutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbOutMode.FormattingEnabled = true;
            this.CbOutMode.Items.AddRange(new object[] {
            "模式一",
            "模式二"});
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(260, 168);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(62, 12);
            this.label33.TabIndex = 122;
            this.label33.Text = "接口方式";
            this.label33.AutoSize = true;
            // 
            // CbSdkHttp
            // 
            this.CbSdkHttp.Location = new System.Drawing.Point(330, 164);
            this.CbSdkHttp.Name = "CbSdkHttp";
            this.CbSdkHttp.Size = new System.Drawing.Size(120, 20);
            this.CbSdkHttp.TabIndex = 123;
            this.CbSdkHttp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbSdkHttp.FormattingEnabled = true;
            this.CbSdkHttp.Items.AddRange(new object[] {
            "SDK",
            "HTTP"});
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(260, 195);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(62, 12);
            this.label34.TabIndex = 124;
            this.label34.Text = "显示方式";
            this.label34.AutoSize = true;
            // 
            // CbLcdDgmode
            // 
            this.CbLcdDgmode.Location = new System.Drawing.Point(330, 191);
            this.CbLcdDgmode.Name = "CbLcdDgmode";
            this.CbLcdDgmode.Size = new System.Drawing.Size(120, 20);
            this.CbLcdDgmode.TabIndex = 125;
            this.CbLcdDgmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbLcdDgmode.FormattingEnabled = true;
            this.CbLcdDgmode.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            // 
            // BtnLcdReadP
            // 
            this.BtnLcdReadP.Location = new System.Drawing.Point(10, 280);
            this.BtnLcdReadP.Name = "BtnLcdReadP";
            this.BtnLcdReadP.Size = new System.Drawing.Size(90, 25);
            this.BtnLcdReadP.TabIndex = 126;
            this.BtnLcdReadP.Text = "读取参数";
            this.BtnLcdReadP.UseVisualStyleBackColor = true;
            this.BtnLcdReadP.Click += new System.EventHandler(this.BtnLcdReadP_Click);
            // 
            // BtnLcdWriteP
            // 
            this.BtnLcdWriteP.Location = new System.Drawing.Point(110, 280);
            this.BtnLcdWriteP.Name = "BtnLcdWriteP";
            this.BtnLcdWriteP.Size = new System.Drawing.Size(90, 25);
            this.BtnLcdWriteP.TabIndex = 127;
            this.BtnLcdWriteP.Text = "设置参数";
            this.BtnLcdWriteP.UseVisualStyleBackColor = true;
            this.BtnLcdWriteP.Click += new System.EventHandler(this.BtnLcdWriteP_Click);
            // 
            // btnSearch_w
            // 
            this.btnSearch_w.Location = new System.Drawing.Point(10, 10);
            this.btnSearch_w.Name = "btnSearch_w";
            this.btnSearch_w.Size = new System.Drawing.Size(90, 25);
            this.btnSearch_w.TabIndex = 128;
            this.btnSearch_w.Text = "开始搜索";
            this.btnSearch_w.UseVisualStyleBackColor = true;
            this.btnSearch_w.Click += new System.EventHandler(this.btnSearch_w_Click);
            // 
            // ledSearchModule_w
            // 
            this.ledSearchModule_w.Location = new System.Drawing.Point(10, 40);
            this.ledSearchModule_w.Name = "ledSearchModule_w";
            this.ledSearchModule_w.Size = new System.Drawing.Size(330, 460);
            this.ledSearchModule_w.TabIndex = 129;
            this.ledSearchModule_w.SelectedIndexChanged += new LED_Search_SDK.SearchItemSelectedHandler(this.ledSearchModule_w_SelectedIndexChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label35);
            this.groupBox10.Controls.Add(this.TxtDevIP_w);
            this.groupBox10.Controls.Add(this.label36);
            this.groupBox10.Controls.Add(this.TxtYM_w);
            this.groupBox10.Controls.Add(this.label37);
            this.groupBox10.Controls.Add(this.TxtWG_w);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Controls.Add(this.TxtMAC_w);
            this.groupBox10.Controls.Add(this.btnIpSet_w);
            this.groupBox10.Location = new System.Drawing.Point(350, 10);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(630, 150);
            this.groupBox10.TabIndex = 130;
            this.groupBox10.Text = "网络参数";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 24);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(62, 12);
            this.label35.TabIndex = 131;
            this.label35.Text = "IP地址";
            this.label35.AutoSize = true;
            // 
            // TxtDevIP_w
            // 
            this.TxtDevIP_w.Location = new System.Drawing.Point(80, 20);
            this.TxtDevIP_w.Name = "TxtDevIP_w";
            this.TxtDevIP_w.Size = new System.Drawing.Size(150, 21);
            this.TxtDevIP_w.TabIndex = 132;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 51);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(62, 12);
            this.label36.TabIndex = 133;
            this.label36.Text = "子网掩码";
            this.label36.AutoSize = true;
            // 
            // TxtYM_w
            // 
            this.TxtYM_w.Location = new System.Drawing.Point(80, 47);
            this.TxtYM_w.Name = "TxtYM_w";
            this.TxtYM_w.Size = new System.Drawing.Size(150, 21);
            this.TxtYM_w.TabIndex = 134;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 78);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(62, 12);
            this.label37.TabIndex = 135;
            this.label37.Text = "默认网关";
            this.label37.AutoSize = true;
            // 
            // TxtWG_w
            // 
            this.TxtWG_w.Location = new System.Drawing.Point(80, 74);
            this.TxtWG_w.Name = "TxtWG_w";
            this.TxtWG_w.Size = new System.Drawing.Size(150, 21);
            this.TxtWG_w.TabIndex = 136;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(10, 105);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(48, 12);
            this.label38.TabIndex = 137;
            this.label38.Text = "MAC";
            this.label38.AutoSize = true;
            // 
            // TxtMAC_w
            // 
            this.TxtMAC_w.Location = new System.Drawing.Point(80, 101);
            this.TxtMAC_w.Name = "TxtMAC_w";
            this.TxtMAC_w.Size = new System.Drawing.Size(150, 21);
            this.TxtMAC_w.TabIndex = 138;
            this.TxtMAC_w.ReadOnly = true;
            // 
            // btnIpSet_w
            // 
            this.btnIpSet_w.Location = new System.Drawing.Point(240, 100);
            this.btnIpSet_w.Name = "btnIpSet_w";
            this.btnIpSet_w.Size = new System.Drawing.Size(90, 25);
            this.btnIpSet_w.TabIndex = 139;
            this.btnIpSet_w.Text = "设置";
            this.btnIpSet_w.UseVisualStyleBackColor = true;
            this.btnIpSet_w.Click += new System.EventHandler(this.btnIpSet_w_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label39);
            this.groupBox11.Controls.Add(this.txtServerIp);
            this.groupBox11.Controls.Add(this.label40);
            this.groupBox11.Controls.Add(this.txtServerPort);
            this.groupBox11.Controls.Add(this.btnReadServerInfo);
            this.groupBox11.Controls.Add(this.btnSetServerInfo);
            this.groupBox11.Controls.Add(this.btnTest_w);
            this.groupBox11.Location = new System.Drawing.Point(350, 170);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(630, 90);
            this.groupBox11.TabIndex = 140;
            this.groupBox11.Text = "服务器";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(10, 24);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(76, 12);
            this.label39.TabIndex = 141;
            this.label39.Text = "服务器IP";
            this.label39.AutoSize = true;
            // 
            // txtServerIp
            // 
            this.txtServerIp.Location = new System.Drawing.Point(80, 20);
            this.txtServerIp.Name = "txtServerIp";
            this.txtServerIp.Size = new System.Drawing.Size(150, 21);
            this.txtServerIp.TabIndex = 142;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 51);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(34, 12);
            this.label40.TabIndex = 143;
            this.label40.Text = "端口";
            this.label40.AutoSize = true;
            // 
            // txtServerPort
            // 
            this.txtServerPort.Location = new System.Drawing.Point(80, 47);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(150, 21);
            this.txtServerPort.TabIndex = 144;
            // 
            // btnReadServerInfo
            // 
            this.btnReadServerInfo.Location = new System.Drawing.Point(240, 19);
            this.btnReadServerInfo.Name = "btnReadServerInfo";
            this.btnReadServerInfo.Size = new System.Drawing.Size(90, 25);
            this.btnReadServerInfo.TabIndex = 145;
            this.btnReadServerInfo.Text = "读取";
            this.btnReadServerInfo.UseVisualStyleBackColor = true;
            this.btnReadServerInfo.Click += new System.EventHandler(this.btnReadServerInfo_Click);
            // 
            // btnSetServerInfo
            // 
            this.btnSetServerInfo.Location = new System.Drawing.Point(340, 19);
            this.btnSetServerInfo.Name = "btnSetServerInfo";
            this.btnSetServerInfo.Size = new System.Drawing.Size(90, 25);
            this.btnSetServerInfo.TabIndex = 146;
            this.btnSetServerInfo.Text = "设置";
            this.btnSetServerInfo.UseVisualStyleBackColor = true;
            this.btnSetServerInfo.Click += new System.EventHandler(this.btnSetServerInfo_Click);
            // 
            // btnTest_w
            // 
            this.btnTest_w.Location = new System.Drawing.Point(240, 46);
            this.btnTest_w.Name = "btnTest_w";
            this.btnTest_w.Size = new System.Drawing.Size(90, 25);
            this.btnTest_w.TabIndex = 147;
            this.btnTest_w.Text = "终端测试";
            this.btnTest_w.UseVisualStyleBackColor = true;
            this.btnTest_w.Click += new System.EventHandler(this.btnTest_w_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label41);
            this.groupBox12.Controls.Add(this.txtAddress);
            this.groupBox12.Controls.Add(this.btnSetAddress);
            this.groupBox12.Controls.Add(this.label42);
            this.groupBox12.Controls.Add(this.CbDgmode_w);
            this.groupBox12.Controls.Add(this.btnDGRead_w);
            this.groupBox12.Controls.Add(this.btnDGSet_w);
            this.groupBox12.Location = new System.Drawing.Point(350, 270);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(630, 90);
            this.groupBox12.TabIndex = 148;
            this.groupBox12.Text = "设备地址";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 24);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(34, 12);
            this.label41.TabIndex = 149;
            this.label41.Text = "地址";
            this.label41.AutoSize = true;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(80, 20);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(150, 21);
            this.txtAddress.TabIndex = 150;
            // 
            // btnSetAddress
            // 
            this.btnSetAddress.Location = new System.Drawing.Point(240, 19);
            this.btnSetAddress.Name = "btnSetAddress";
            this.btnSetAddress.Size = new System.Drawing.Size(90, 25);
            this.btnSetAddress.TabIndex = 151;
            this.btnSetAddress.Text = "设置地址";
            this.btnSetAddress.UseVisualStyleBackColor = true;
            this.btnSetAddress.Click += new System.EventHandler(this.btnSetAddress_Click);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 51);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(62, 12);
            this.label42.TabIndex = 152;
            this.label42.Text = "地感模式";
            this.label42.AutoSize = true;
            // 
            // CbDgmode_w
            // 
            this.CbDgmode_w.Location = new System.Drawing.Point(80, 47);
            this.CbDgmode_w.Name = "CbDgmode_w";
            this.CbDgmode_w.Size = new System.Drawing.Size(150, 20);
            this.CbDgmode_w.TabIndex = 153;
            this.CbDgmode_w.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbDgmode_w.FormattingEnabled = true;
            this.CbDgmode_w.Items.AddRange(new object[] {
            "模式一",
            "模式二"});
            // 
            // btnDGRead_w
            // 
            this.btnDGRead_w.Location = new System.Drawing.Point(240, 46);
            this.btnDGRead_w.Name = "btnDGRead_w";
            this.btnDGRead_w.Size = new System.Drawing.Size(90, 25);
            this.btnDGRead_w.TabIndex = 154;
            this.btnDGRead_w.Text = "读取";
            this.btnDGRead_w.UseVisualStyleBackColor = true;
            this.btnDGRead_w.Click += new System.EventHandler(this.btnDGRead_w_Click);
            // 
            // btnDGSet_w
            // 
            this.btnDGSet_w.Location = new System.Drawing.Point(340, 46);
            this.btnDGSet_w.Name = "btnDGSet_w";
            this.btnDGSet_w.Size = new System.Drawing.Size(90, 25);
            this.btnDGSet_w.TabIndex = 155;
            this.btnDGSet_w.Text = "设置";
            this.btnDGSet_w.UseVisualStyleBackColor = true;
            this.btnDGSet_w.Click += new System.EventHandler(this.btnDGSet_w_Click);
            // 
            // btnSearch_u
            // 
            this.btnSearch_u.Location = new System.Drawing.Point(10, 10);
            this.btnSearch_u.Name = "btnSearch_u";
            this.btnSearch_u.Size = new System.Drawing.Size(90, 25);
            this.btnSearch_u.TabIndex = 156;
            this.btnSearch_u.Text = "开始搜索";
            this.btnSearch_u.UseVisualStyleBackColor = true;
            this.btnSearch_u.Click += new System.EventHandler(this.btnSearch_u_Click);
            // 
            // ledSearchModule2
            // 
            this.ledSearchModule2.Location = new System.Drawing.Point(10, 40);
            this.ledSearchModule2.Name = "ledSearchModule2";
            this.ledSearchModule2.Size = new System.Drawing.Size(330, 460);
            this.ledSearchModule2.TabIndex = 157;
            this.ledSearchModule2.SelectedIndexChanged += new LED_Search_SDK.SearchItemSelectedHandler(this.ledSearchModular2_SelectedIndexChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label43);
            this.groupBox13.Controls.Add(this.TxtDevIP_u);
            this.groupBox13.Controls.Add(this.label44);
            this.groupBox13.Controls.Add(this.TxtYM_u);
            this.groupBox13.Controls.Add(this.label45);
            this.groupBox13.Controls.Add(this.TxtWG_u);
            this.groupBox13.Controls.Add(this.label46);
            this.groupBox13.Controls.Add(this.TxtMAC_u);
            this.groupBox13.Controls.Add(this.btnIpSet_u);
            this.groupBox13.Location = new System.Drawing.Point(350, 10);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(630, 150);
            this.groupBox13.TabIndex = 158;
            this.groupBox13.Text = "网络参数";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(10, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(62, 12);
            this.label43.TabIndex = 159;
            this.label43.Text = "IP地址";
            this.label43.AutoSize = true;
            // 
            // TxtDevIP_u
            // 
            this.TxtDevIP_u.Location = new System.Drawing.Point(80, 20);
            this.TxtDevIP_u.Name = "TxtDevIP_u";
            this.TxtDevIP_u.Size = new System.Drawing.Size(150, 21);
            this.TxtDevIP_u.TabIndex = 160;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(10, 51);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(62, 12);
            this.label44.TabIndex = 161;
            this.label44.Text = "子网掩码";
            this.label44.AutoSize = true;
            // 
            // TxtYM_u
            // 
            this.TxtYM_u.Location = new System.Drawing.Point(80, 47);
            this.TxtYM_u.Name = "TxtYM_u";
            this.TxtYM_u.Size = new System.Drawing.Size(150, 21);
            this.TxtYM_u.TabIndex = 162;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 78);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(62, 12);
            this.label45.TabIndex = 163;
            this.label45.Text = "默认网关";
            this.label45.AutoSize = true;
            // 
            // TxtWG_u
            // 
            this.TxtWG_u.Location = new System.Drawing.Point(80, 74);
            this.TxtWG_u.Name = "TxtWG_u";
            this.TxtWG_u.Size = new System.Drawing.Size(150, 21);
            this.TxtWG_u.TabIndex = 164;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(10, 105);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 12);
            this.label46.TabIndex = 165;
            this.label46.Text = "MAC";
            this.label46.AutoSize = true;
            // 
            // TxtMAC_u
            // 
            this.TxtMAC_u.Location = new System.Drawing.Point(80, 101);
            this.TxtMAC_u.Name = "TxtMAC_u";
            this.TxtMAC_u.Size = new System.Drawing.Size(150, 21);
            this.TxtMAC_u.TabIndex = 166;
            this.TxtMAC_u.ReadOnly = true;
            // 
            // btnIpSet_u
            // 
            this.btnIpSet_u.Location = new System.Drawing.Point(240, 100);
            this.btnIpSet_u.Name = "btnIpSet_u";
            this.btnIpSet_u.Size = new System.Drawing.Size(90, 25);
            this.btnIpSet_u.TabIndex = 167;
            this.btnIpSet_u.Text = "设置";
            this.btnIpSet_u.UseVisualStyleBackColor = true;
            this.btnIpSet_u.Click += new System.EventHandler(this.btnIpSet_u_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label47);
            this.groupBox14.Controls.Add(this.txtCameraIp);
            this.groupBox14.Controls.Add(this.btnReadCameraIp);
            this.groupBox14.Controls.Add(this.btnSetCameraIp);
            this.groupBox14.Location = new System.Drawing.Point(350, 170);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(630, 60);
            this.groupBox14.TabIndex = 168;
            this.groupBox14.Text = "相机IP";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 24);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(62, 12);
            this.label47.TabIndex = 169;
            this.label47.Text = "相机IP";
            this.label47.AutoSize = true;
            // 
            // txtCameraIp
            // 
            this.txtCameraIp.Location = new System.Drawing.Point(80, 20);
            this.txtCameraIp.Name = "txtCameraIp";
            this.txtCameraIp.Size = new System.Drawing.Size(150, 21);
            this.txtCameraIp.TabIndex = 170;
            // 
            // btnReadCameraIp
            // 
            this.btnReadCameraIp.Location = new System.Drawing.Point(240, 19);
            this.btnReadCameraIp.Name = "btnReadCameraIp";
            this.btnReadCameraIp.Size = new System.Drawing.Size(90, 25);
            this.btnReadCameraIp.TabIndex = 171;
            this.btnReadCameraIp.Text = "读取";
            this.btnReadCameraIp.UseVisualStyleBackColor = true;
            this.btnReadCameraIp.Click += new System.EventHandler(this.btnReadCameraIp_Click);
            // 
            // btnSetCameraIp
            // 
            this.btnSetCameraIp.Location = new System.Drawing.Point(340, 19);
            this.btnSetCameraIp.Name = "btnSetCameraIp";
            this.btnSetCameraIp.Size = new System.Drawing.Size(90, 25);
            this.btnSetCameraIp.TabIndex = 172;
            this.btnSetCameraIp.Text = "设置";
            this.btnSetCameraIp.UseVisualStyleBackColor = true;
            this.btnSetCameraIp.Click += new System.EventHandler(this.btnSetCameraIp_Click);
            // 
            // listView2
            // 
            this.listView2.Location = new System.Drawing.Point(10, 10);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(620, 400);
            this.listView2.TabIndex = 173;
            this.listView2.FullRowSelect = true;
            this.listView2.HideSelection = false;
            this.listView2.MultiSelect = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.Columns.Add("句柄", 40);
            this.listView2.Columns.Add("IP", 100);
            this.listView2.Columns.Add("端口", 45);
            this.listView2.Columns.Add("子网掩码", 100);
            this.listView2.Columns.Add("网关", 100);
            this.listView2.Columns.Add("音量", 40);
            this.listView2.Columns.Add("车道", 90);
            this.listView2.Columns.Add("版本", 80);
            this.listView2.Columns.Add("序列号", 100);
            this.listView2.Columns.Add("地感", 40);
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(10, 424);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(62, 12);
            this.label48.TabIndex = 174;
            this.label48.Text = "设备IP";
            this.label48.AutoSize = true;
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(70, 420);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(150, 21);
            this.txtIp.TabIndex = 175;
            // 
            // btnAddDevice
            // 
            this.btnAddDevice.Location = new System.Drawing.Point(230, 419);
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.Size = new System.Drawing.Size(90, 25);
            this.btnAddDevice.TabIndex = 176;
            this.btnAddDevice.Text = "添加设备";
            this.btnAddDevice.UseVisualStyleBackColor = true;
            this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
            // 
            // btnRemoveDevice
            // 
            this.btnRemoveDevice.Location = new System.Drawing.Point(330, 419);
            this.btnRemoveDevice.Name = "btnRemoveDevice";
            this.btnRemoveDevice.Size = new System.Drawing.Size(90, 25);
            this.btnRemoveDevice.TabIndex = 177;
            this.btnRemoveDevice.Text = "移除设备";
            this.btnRemoveDevice.UseVisualStyleBackColor = true;
            this.btnRemoveDevice.Click += new System.EventHandler(this.btnRemoveDevice_Click);
            // 
            // lblDevice
            // 
            this.lblDevice.Location = new System.Drawing.Point(10, 455);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(300, 12);
            this.lblDevice.TabIndex = 178;
            this.lblDevice.Text = "";
            this.lblDevice.AutoSize = true;
            // 
            // btnOpenDev
            // 
            this.btnOpenDev.Location = new System.Drawing.Point(10, 480);
            this.btnOpenDev.Name = "btnOpenDev";
            this.btnOpenDev.Size = new System.Drawing.Size(90, 25);
            this.btnOpenDev.TabIndex = 179;
            this.btnOpenDev.Text = "打开设备";
            this.btnOpenDev.UseVisualStyleBackColor = true;
            this.btnOpenDev.Click += new System.EventHandler(this.btnOpenDev_Click);
            // 
            // btnCloseDev
            // 
            this.btnCloseDev.Location = new System.Drawing.Point(110, 480);
            this.btnCloseDev.Name = "btnCloseDev";
            this.btnCloseDev.Size = new System.Drawing.Size(90, 25);
            this.btnCloseDev.TabIndex = 180;
            this.btnCloseDev.Text = "关闭设备";
            this.btnCloseDev.UseVisualStyleBackColor = true;
            this.btnCloseDev.Click += new System.EventHandler(this.btnCloseDev_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(540, 480);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 181;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbx_posNet
            // 
            this.gbx_posNet.Controls.Add(this.label49);
            this.gbx_posNet.Controls.Add(this.txtNetIp);
            this.gbx_posNet.Controls.Add(this.label50);
            this.gbx_posNet.Controls.Add(this.txtNetMask);
            this.gbx_posNet.Controls.Add(this.label51);
            this.gbx_posNet.Controls.Add(this.txtNetGateway);
            this.gbx_posNet.Controls.Add(this.btnSetnet);
            this.gbx_posNet.Location = new System.Drawing.Point(640, 10);
            this.gbx_posNet.Name = "gbx_posNet";
            this.gbx_posNet.Size = new System.Drawing.Size(340, 140);
            this.gbx_posNet.TabIndex = 182;
            this.gbx_posNet.Text = "网络参数";
            this.gbx_posNet.Enabled = false;
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(10, 24);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(62, 12);
            this.label49.TabIndex = 183;
            this.label49.Text = "IP地址";
            this.label49.AutoSize = true;
            // 
            // txtNetIp
            // 
            this.txtNetIp.Location = new System.Drawing.Point(80, 20);
            this.txtNetIp.Name = "txtNetIp";
            this.txtNetIp.Size = new System.Drawing.Size(150, 21);
            this.txtNetIp.TabIndex = 184;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(10, 51);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(62, 12);
            this.label50.TabIndex = 185;
            this.label50.Text = "子网掩码";
            this.label50.AutoSize = true;
            // 
            // txtNetMask
            // 
            this.txtNetMask.Location = new System.Drawing.Point(80, 47);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(150, 21);
            this.txtNetMask.TabIndex = 186;
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(10, 78);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(62, 12);
            this.label51.TabIndex = 187;
            this.label51.Text = "默认网关";
            this.label51.AutoSize = true;
            // 
            // txtNetGateway
            // 
            this.txtNetGateway.Location = new System.Drawing.Point(80, 74);
            this.txtNetGateway.Name = "txtNetGateway";
            this.txtNetGateway.Size = new System.Drawing.Size(150, 21);
            this.txtNetGateway.TabIndex = 188;
            // 
            // btnSetnet
            // 
            this.btnSetnet.Location = new System.Drawing.Point(230, 100);
            this.btnSetnet.Name = "btnSetnet";
            this.btnSetnet.Size = new System.Drawing.Size(90, 25);
            this.btnSetnet.TabIndex = 189;
            this.btnSetnet.Text = "设置";
            this.btnSetnet.UseVisualStyleBackColor = true;
            this.btnSetnet.Click += new System.EventHandler(this.btnSetnet_Click);
            // 
            // gbx__pos_voice
            // 
            this.gbx__pos_voice.Controls.Add(this.label52);
            this.gbx__pos_voice.Controls.Add(this.trackBar1);
            this.gbx__pos_voice.Controls.Add(this.chkSensen);
            this.gbx__pos_voice.Controls.Add(this.btnSetVoice);
            this.gbx__pos_voice.Controls.Add(this.label53);
            this.gbx__pos_voice.Controls.Add(this.cbxChannel);
            this.gbx__pos_voice.Controls.Add(this.btnSetChannel);
            this.gbx__pos_voice.Location = new System.Drawing.Point(640, 160);
            this.gbx__pos_voice.Name = "gbx__pos_voice";
            this.gbx__pos_voice.Size = new System.Drawing.Size(340, 130);
            this.gbx__pos_voice.TabIndex = 190;
            this.gbx__pos_voice.Text = "音量与车道";
            this.gbx__pos_voice.Enabled = false;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(10, 24);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(34, 12);
            this.label52.TabIndex = 191;
            this.label52.Text = "音量";
            this.label52.AutoSize = true;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(60, 18);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(170, 45);
            this.trackBar1.TabIndex = 192;
            this.trackBar1.Maximum = 15;
            // 
            // chkSensen
            // 
            this.chkSensen.Location = new System.Drawing.Point(240, 22);
            this.chkSensen.Name = "chkSensen";
            this.chkSensen.Size = new System.Drawing.Size(60, 16);
            this.chkSensen.TabIndex = 193;
            this.chkSensen.Text = "地感";
            this.chkSensen.UseVisualStyleBackColor = true;
            // 
            // btnSetVoice
            // 
            this.btnSetVoice.Location = new System.Drawing.Point(240, 45);
            this.btnSetVoice.Name = "btnSetVoice";
            this.btnSetVoice.Size = new System.Drawing.Size(80, 25);
            this.btnSetVoice.TabIndex = 194;
            this.btnSetVoice.Text = "设置";
            this.btnSetVoice.UseVisualStyleBackColor = true;
            this.btnSetVoice.Click += new System.EventHandler(this.btnSetVoice_Click);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 94);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(34, 12);
            this.label53.TabIndex = 195;
            this.label53.Text = "车道";
            this.label53.AutoSize = true;
            // 
            // cbxChannel
            // 
            this.cbxChannel.Location = new System.Drawing.Point(60, 90);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(170, 20);
            this.cbxChannel.TabIndex = 196;
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            // 
            // btnSetChannel
            // 
            this.btnSetChannel.Location = new System.Drawing.Point(240, 89);
            this.btnSetChannel.Name = "btnSetChannel";
            this.btnSetChannel.Size = new System.Drawing.Size(80, 25);
            this.btnSetChannel.TabIndex = 197;
            this.btnSetChannel.Text = "绑定";
            this.btnSetChannel.UseVisualStyleBackColor = true;
            this.btnSetChannel.Click += new System.EventHandler(this.btnSetChannel_Click);
            // 
            // gbx_posDevInfo
            // 
            this.gbx_posDevInfo.Controls.Add(this.txtStatus);
            this.gbx_posDevInfo.Controls.Add(this.btnReadStatus);
            this.gbx_posDevInfo.Controls.Add(this.txtSeriaNo);
            this.gbx_posDevInfo.Controls.Add(this.btnReadSeriaNo);
            this.gbx_posDevInfo.Controls.Add(this.txtVersion);
            this.gbx_posDevInfo.Controls.Add(this.btnReadVersion);
            this.gbx_posDevInfo.Controls.Add(this.btnScanAndPay);
            this.gbx_posDevInfo.Controls.Add(this.btnReset);
            this.gbx_posDevInfo.Controls.Add(this.btnCancelPay);
            this.gbx_posDevInfo.Location = new System.Drawing.Point(640, 300);
            this.gbx_posDevInfo.Name = "gbx_posDevInfo";
            this.gbx_posDevInfo.Size = new System.Drawing.Size(340, 170);
            this.gbx_posDevInfo.TabIndex = 198;
            this.gbx_posDevInfo.Text = "设备信息";
            this.gbx_posDevInfo.Enabled = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(10, 20);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(200, 21);
            this.txtStatus.TabIndex = 199;
            this.txtStatus.ReadOnly = true;
            // 
            // btnReadStatus
            // 
            this.btnReadStatus.Location = new System.Drawing.Point(220, 19);
            this.btnReadStatus.Name = "btnReadStatus";
            this.btnReadStatus.Size = new System.Drawing.Size(100, 25);
            this.btnReadStatus.TabIndex = 200;
            this.btnReadStatus.Text = "读取状态";
            this.btnReadStatus.UseVisualStyleBackColor = true;
            this.btnReadStatus.Click += new System.EventHandler(this.btnReadStatus_Click);
            // 
            // txtSeriaNo
            // 
            this.txtSeriaNo.Location = new System.Drawing.Point(10, 48);
            this.txtSeriaNo.Name = "txtSeriaNo";
            this.txtSeriaNo.Size = new System.Drawing.Size(200, 21);
            this.txtSeriaNo.TabIndex = 201;
            this.txtSeriaNo.ReadOnly = true;
            // 
            // btnReadSeriaNo
            // 
            this.btnReadSeriaNo.Location = new System.Drawing.Point(220, 47);
            this.btnReadSeriaNo.Name = "btnReadSeriaNo";
            this.btnReadSeriaNo.Size = new System.Drawing.Size(100, 25);
            this.btnReadSeriaNo.TabIndex = 202;
            this.btnReadSeriaNo.Text = "读取序列号";
            this.btnReadSeriaNo.UseVisualStyleBackColor = true;
            this.btnReadSeriaNo.Click += new System.EventHandler(this.btnReadSeriaNo_Click);
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(10, 76);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(200, 21);
            this.txtVersion.TabIndex = 203;
            this.txtVersion.ReadOnly = true;
            // 
            // btnReadVersion
            // 
            this.btnReadVersion.Location = new System.Drawing.Point(220, 75);
            this.btnReadVersion.Name = "btnReadVersion";
            this.btnReadVersion.Size = new System.Drawing.Size(100, 25);
            this.btnReadVersion.TabIndex = 204;
            this.btnReadVersion.Text = "读取版本";
            this.btnReadVersion.UseVisualStyleBackColor = true;
            this.btnReadVersion.Click += new System.EventHandler(this.btnReadVersion_Click);
            // 
            // btnScanAndPay
            // 
            this.btnScanAndPay.Location = new System.Drawing.Point(10, 110);
            this.btnScanAndPay.Name = "btnScanAndPay";
            this.btnScanAndPay.Size = new System.Drawing.Size(95, 25);
            this.btnScanAndPay.TabIndex = 205;
            this.btnScanAndPay.Text = "扫码支付";
            this.btnScanAndPay.UseVisualStyleBackColor = true;
            this.btnScanAndPay.Click += new System.EventHandler(this.btnScanAndPay_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(115, 110);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(95, 25);
            this.btnReset.TabIndex = 206;
            this.btnReset.Text = "复位";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancelPay
            // 
            this.btnCancelPay.Location = new System.Drawing.Point(220, 110);
            this.btnCancelPay.Name = "btnCancelPay";
            this.btnCancelPay.Size = new System.Drawing.Size(100, 25);
            this.btnCancelPay.TabIndex = 207;
            this.btnCancelPay.Text = "取消支付";
            this.btnCancelPay.UseVisualStyleBackColor = true;
            this.btnCancelPay.Click += new System.EventHandler(this.btnCancelPay_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // Form_Tcc_LedDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabControlEx1);
            this.Name = "Form_Tcc_LedDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设备调试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Tcc_LedDebug_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Tcc_LedDebug_FormClosed);
            this.Load += new System.EventHandler(this.Form_Tcc_LedDebug_Load);
            this.gbx_posDevInfo.ResumeLayout(false);
            this.gbx_posDevInfo.PerformLayout();
            this.gbx__pos_voice.ResumeLayout(false);
            this.gbx__pos_voice.PerformLayout();
            this.gbx_posNet.ResumeLayout(false);
            this.gbx_posNet.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panelPreview.ResumeLayout(false);
            this.panelPreview.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControlEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created first in InitializeComponent because the three CustomerTextBox constructors take
        /// it as an argument.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its five pages have TabIndex 1 to 5, but SelectedIndex counts positions, so once a page
        /// is removed every page after it reports an index one lower than its place in the list.
        /// </summary>
        private StyleWinForm.TabControls.TabControlEx tabControlEx1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RadioButton RBLEDNet;
        private System.Windows.Forms.RadioButton RBLEDCam;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Button btnSearchDevice;
        private System.Windows.Forms.Button btnModifyDeviceIp;
        /// <summary>
        /// Occupies the same 330 by 240 rectangle at (10, 62) as ledSearchModular1 and is added to
        /// tabPage1 first, so it covers the search module unless one of the two is hidden.
        /// FullRowSelect with MultiSelect off leaves at most one selected row.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        /// <summary>
        /// Shares listView1's rectangle, and its SelectedIndexChanged event uses the library's
        /// SearchItemSelectedHandler delegate rather than EventHandler.
        /// </summary>
        private LED_Search_SDK.LedSearchModule ledSearchModular1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox DevIpText;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtDevIP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtYM;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtWG;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only, while the IP, mask and gateway boxes above it stay editable.
        /// </summary>
        private System.Windows.Forms.TextBox TxtMac;
        private System.Windows.Forms.Button BTFixIP;
        /// <summary>
        /// groupBox1 and groupBox5 both sit at (350, 10) with size 630 by 560; groupBox1 is added
        /// earlier and lies on top, so groupBox5 is seen only when groupBox1 is hidden or sent
        /// back.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CbLedType;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Panel panelPreview;
        /// <summary>
        /// textBox1 to textBox4 are Multiline so their 21-pixel height is kept, and they are
        /// stacked 23 pixels apart at y 27, 50, 73 and 96 inside the black panelPreview.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// No items are added here; DisplayMember and ValueMember take effect only through a
        /// DataSource whose elements expose DisplayField and ValueField properties, and the same
        /// holds for the five cbx boxes in groupBox5.
        /// </summary>
        private System.Windows.Forms.ComboBox CbDisType;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// CbYPoint and CbHpoint start with no items at all.
        /// </summary>
        private System.Windows.Forms.ComboBox CbYPoint;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CbHpoint;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Eleven entries whose index equals their text, so index 4 reads as "4".
        /// </summary>
        private System.Windows.Forms.ComboBox cbSpeed;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Nine entries at indexes 0 to 8; inserting or reordering one changes the index every
        /// later entry maps to.
        /// </summary>
        private System.Windows.Forms.ComboBox CbInTeJi;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Index 0 is "16" and index 1 is "32", so here, unlike cbSpeed, the index does not equal
        /// the text.
        /// </summary>
        private System.Windows.Forms.ComboBox CbFont;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Nine entries: seven fixed colours at indexes 0 to 6, then two random modes at 7 and 8.
        /// </summary>
        private System.Windows.Forms.ComboBox cbColor;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// The pattern accepts one to four digits, such as "0" or "9999", and rejects "12345" and
        /// an empty box.
        /// </summary>
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtStopTimes;
        private System.Windows.Forms.Label label15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox2;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// The same check with one to three digits, so "999" is the largest value it accepts.
        /// </summary>
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox customerTextBox3;
        private System.Windows.Forms.Button btnDynamicRefresh;
        private System.Windows.Forms.Button btnLoadAdv;
        private System.Windows.Forms.Button btnClearAdv;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnInitShowView;
        private System.Windows.Forms.Button btnLedParamSet;
        private System.Windows.Forms.Button btnOpenDoor;
        private System.Windows.Forms.Button btnReadTime;
        private System.Windows.Forms.Button btnReadFlag;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbxWidth;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbxHeight;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxOEjx;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbxDatajx;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbxColor;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSearchLCD;
        private System.Windows.Forms.Button BtnLcdShift;
        private LED_Search_SDK.LedSearchModule LcdSearchModule;
        private System.Windows.Forms.Label LbLcdText;
        /// <summary>
        /// groupBox9 (630 by 300) and groupBox8 (630 by 460) both start at (350, 10); groupBox9 is
        /// added first and lies on top, covering the upper 300 pixels of groupBox8 while the rest
        /// of groupBox8 below it stays visible.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox Lcd1checkBox;
        /// <summary>
        /// TxtLcd1Note to TxtLcd4Note start disabled, each next to its own check box with a
        /// CheckedChanged handler; TxtLcd5Note starts enabled while BtnLcdbrowse beside it starts
        /// disabled.
        /// </summary>
        private System.Windows.Forms.TextBox TxtLcd1Note;
        private System.Windows.Forms.CheckBox Lcd2checkBox;
        private System.Windows.Forms.TextBox TxtLcd2Note;
        private System.Windows.Forms.CheckBox Lcd3checkBox;
        private System.Windows.Forms.TextBox TxtLcd3Note;
        private System.Windows.Forms.CheckBox Lcd4checkBox;
        private System.Windows.Forms.TextBox TxtLcd4Note;
        private System.Windows.Forms.CheckBox Lcd5checkBox;
        private System.Windows.Forms.TextBox TxtLcd5Note;
        private System.Windows.Forms.Button BtnLcdbrowse;
        private System.Windows.Forms.Button BtnADLoad;
        private System.Windows.Forms.Button BtnLcdLcear;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox TxtDevIp_Lcd;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox TxtMask_Lcd;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox TxtGateway_Lcd;
        private System.Windows.Forms.Button BtnLcdIpSet;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox TxtParkID;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox TxtChannelNo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox TxtLcdCamIP;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox TxtCamPort;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox TxtPicTimes;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox TxtLcdGZH;
        private System.Windows.Forms.Label label31;
        /// <summary>
        /// Cb4Gmode, CbOutMode, CbSdkHttp and CbLcdDgmode each hold two entries, so only indexes 0
        /// and 1 exist, and no SelectedIndex is set, so each reads -1 until an entry is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox Cb4Gmode;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox CbOutMode;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox CbSdkHttp;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox CbLcdDgmode;
        private System.Windows.Forms.Button BtnLcdReadP;
        private System.Windows.Forms.Button BtnLcdWriteP;
        private System.Windows.Forms.Button btnSearch_w;
        private LED_Search_SDK.LedSearchModule ledSearchModule_w;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox TxtDevIP_w;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox TxtYM_w;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox TxtWG_w;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox TxtMAC_w;
        private System.Windows.Forms.Button btnIpSet_w;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox txtServerIp;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtServerPort;
        private System.Windows.Forms.Button btnReadServerInfo;
        private System.Windows.Forms.Button btnSetServerInfo;
        private System.Windows.Forms.Button btnTest_w;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Button btnSetAddress;
        private System.Windows.Forms.Label label42;
        /// <summary>
        /// Two entries with no default selection, so SelectedIndex is -1 until one is picked.
        /// </summary>
        private System.Windows.Forms.ComboBox CbDgmode_w;
        private System.Windows.Forms.Button btnDGRead_w;
        private System.Windows.Forms.Button btnDGSet_w;
        private System.Windows.Forms.Button btnSearch_u;
        /// <summary>
        /// Its SelectedIndexChanged is wired to ledSearchModular2_SelectedIndexChanged.
        /// </summary>
        private LED_Search_SDK.LedSearchModule ledSearchModule2;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox TxtDevIP_u;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox TxtYM_u;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox TxtWG_u;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox TxtMAC_u;
        private System.Windows.Forms.Button btnIpSet_u;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtCameraIp;
        private System.Windows.Forms.Button btnReadCameraIp;
        private System.Windows.Forms.Button btnSetCameraIp;
        /// <summary>
        /// Ten columns, and their order fixes each field's SubItems index, for example IP at 1,
        /// volume at 5 and serial number at 8.
        /// </summary>
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Button btnAddDevice;
        private System.Windows.Forms.Button btnRemoveDevice;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Button btnOpenDev;
        private System.Windows.Forms.Button btnCloseDev;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// gbx_posNet, gbx__pos_voice and gbx_posDevInfo all start disabled, which disables every
        /// child with them, so none of their buttons respond until the group's Enabled is set to
        /// true.
        /// </summary>
        private System.Windows.Forms.GroupBox gbx_posNet;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtNetIp;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtNetGateway;
        private System.Windows.Forms.Button btnSetnet;
        private System.Windows.Forms.GroupBox gbx__pos_voice;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// Maximum 15 with the default Minimum of 0 gives 16 positions.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.CheckBox chkSensen;
        private System.Windows.Forms.Button btnSetVoice;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// Starts empty, with no items added here.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.Button btnSetChannel;
        private System.Windows.Forms.GroupBox gbx_posDevInfo;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Button btnReadStatus;
        private System.Windows.Forms.TextBox txtSeriaNo;
        private System.Windows.Forms.Button btnReadSeriaNo;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Button btnReadVersion;
        private System.Windows.Forms.Button btnScanAndPay;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnCancelPay;
        /// <summary>
        /// It is not added to any Controls collection, because OpenFileDialog is a component rather
        /// than a control, so it is reached only through this field.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
