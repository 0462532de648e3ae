/*
 * Adds one device record through a modal dialog. The caller constructs the form, then calls init
 * with a kind flag and a channel name. init fills the lookup combo boxes, presets the title, name,
 * type and model, and proposes the next machine number. On save, saveDataInfo checks the name and
 * the IP, then passes the record built by curItemInfo to the device service. On success the new
 * record's ID and type are copied into public fields and DialogResult becomes OK. The search
 * button opens one of three search dialogs, chosen by the selected model, and copies back the IP
 * the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using DallaVia;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CustomerTextBox;
namespace ZendeVia.Tcc
{
    public class Form_Tcc_DeviceDialog : Form
    {
        /// <summary>
        /// Set, together with deviceType, only after a successful save, so the caller should read
        /// them only when ShowDialog returned OK.
        /// </summary>
        public Guid deviceID;
        public string deviceType;
        private Tcc_DeviceInfoService _dataProvide;
        /// <summary>
        /// Fetches the device service on first use and caches it, so every lookup and the final
        /// save go through one instance.
        /// </summary>
        private Tcc_DeviceInfoService dataProvide
        {
            get
            {
                if (this._dataProvide == null)
                {
                    this._dataProvide = Data_Provide<Tcc_DeviceInfo>.GetService() as Tcc_DeviceInfoService;
                }
                return this._dataProvide;
            }
        }
        /// <summary>
        /// Set in init to a query over all device records; it is used only to propose the next
        /// machine number for the selected type.
        /// </summary>
        private IQueryable<Tcc_DeviceInfo> _iQueryableInfo;
        private IQueryable<Tcc_DeviceInfo> iQueryableInfo
        {
            get { return this._iQueryableInfo; }
            set { this._iQueryableInfo = value; }
        }
        private Tcc_DeviceInfo _curItemInfo;
        /// <summary>
        /// Each read copies the current control values into one cached record, so it reflects the
        /// form at the moment of reading. A combo box with no selection leaves its field unchanged.
        /// A blank machine number leaves the previous MachineNo in place. The same instance is
        /// always returned, so btnSave reads DeviceID from the object the service was given.
        /// </summary>
        private Tcc_DeviceInfo curItemInfo
        {
            get
            {
                if (this._curItemInfo == null)
                {
                    this._curItemInfo = new Tcc_DeviceInfo();
                }
                this._curItemInfo.DeviceName = this.textDeviceName.Text;
                if (this.comBoxDeviceModel.SelectedValue != null)
                {
                    this._curItemInfo.DeviceModel = (string)this.comBoxDeviceModel.SelectedValue;
                }
                if (this.comBoxDeviceType.SelectedValue != null)
                {
                    this._curItemInfo.DeviceType = (string)this.comBoxDeviceType.SelectedValue;
                }
                if (this.comBoxConnectMode.SelectedValue != null)
                {
                    this._curItemInfo.ConnectMode = (string)this.comBoxConnectMode.SelectedValue;
                }
                this._curItemInfo.DeviceIP = this.textDeviceIP.Text;
                if (this.textMachineNo.Text.Trim() != string.Empty)
                {
                    this._curItemInfo.MachineNo = int.Parse(this.textMachineNo.Text);
                }
                this._curItemInfo.CanOpen = this.checkBoxCanOpen.Checked;
                this._curItemInfo.Remark = this.textRemark.Text;
                return this._curItemInfo;                
            }
        }
        public Form_Tcc_DeviceDialog()
        {
            this.InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// 初始化窗体
        /// flag: 0 相机设备 1 显示设备 2 其他设备
        /// </summary> 
        public void init(int flag,string channelName)
        {
            // The combo boxes must be filled before SelectedValue is assigned below, because an
            // assignment only takes effect when a matching item exists.
            ConstItemDataMng.InitComboBox(this.comBoxDeviceModel, "DeviceModel");
            ConstItemDataMng.InitComboBox(this.comBoxDeviceType, "DeviceType");
            ConstItemDataMng.InitComboBox(this.comBoxConnectMode, "ConnectMode");
            this.iQueryableInfo = this.dataProvide.ReadAllInfoQueryable();    
            // A flag outside 0 to 2 leaves the title, name and selections at their designer
            // defaults, but a machine number is still proposed.
            switch (flag)
            {
                case 0:
                    this.Text = "添加相机设备";
                    this.textDeviceName.Text = channelName + "相机设备";
                    this.comBoxDeviceModel.SelectedValue = "04";
                    this.comBoxDeviceType.SelectedValue = "01";
                    break;
                case 1:
                    this.Text = "添加显示设备";
                    this.textDeviceName.Text = channelName + "显示设备";
                    this.comBoxDeviceModel.SelectedValue = "31";
                    this.comBoxDeviceType.SelectedValue = "02";
                    break;
                case 2:
                    this.Text = "添加其他设备";
                    this.textDeviceName.Text = channelName + "其他设备";
                    this.comBoxDeviceModel.SelectedValue = "60";
                    this.comBoxDeviceType.SelectedValue = "03";
                    break;
                default:
                    break;
            }
            // Proposes one more than the highest machine number among stored devices of the
            // selected type. For example, stored numbers 1, 3 and 7 give 8, and no devices of that
            // type give 1.
            List<Tcc_DeviceInfo> cDevices = this.iQueryableInfo.Where(p => p.DeviceType.Equals((string)this.comBoxDeviceType.SelectedValue)).ToList();
            if (cDevices.Count() > 0)
            {
                int iMaxMachineNo = cDevices.Max(p => p.MachineNo) + 1;
                this.textMachineNo.Text = iMaxMachineNo.ToString();
            }
            else 
            {
                this.textMachineNo.Text = "1";
            }
        }
        
        /// <summary>
        /// curItemInfo is read again after the save; it returns the same cached object, so DeviceID
        /// is whatever the service left on it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.saveDataInfo())
            {
                this.deviceID = this.curItemInfo.DeviceID;
                this.deviceType = this.curItemInfo.DeviceType;
                this.DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it, so no explicit Close is needed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// The checks run in a fixed order and stop at the first failure: empty name, duplicate
        /// name, malformed IP, then duplicate IP. Each failure shows a message and returns false,
        /// which keeps the dialog open. Only the two name failures move focus back to the name box.
        /// </summary>
        private bool saveDataInfo()
        {
            string strName = this.textDeviceName.Text.Trim();
            if (strName.Equals(""))
            {
                SysMessageBox.ShowMessageBoxStop(this, "设备名称不能为空，请输入！");
                this.textDeviceName.Focus();
                return false;
            }
            Tcc_DeviceInfo cInfo = this.dataProvide.ReadOneInfo(strName);
            if (cInfo != null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的设备名称已存在系统中，请重新输入！");
                this.textDeviceName.Focus();
                return false;
            }
            if (!ConstItemDataMng.CheckIpAddress(this.textDeviceIP.Text))
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的设备IP地址不合法，请重新输入！");
                return false;
            }
            cInfo = this.dataProvide.ReadOneInfoByIP(this.textDeviceIP.Text.Trim());
            if (cInfo != null)
            {
                SysMessageBox.ShowMessageBoxStop(this, "对不起，您输入的设备IP已存在系统中，请重新输入！");
                return false;
            }            
            // The service's result becomes the method's result, so a failed insert also leaves the
            // dialog open without a message from this form.
            return this.dataProvide.OptOneDataInfo(DataOptType.Insert, this.curItemInfo);
        }
        /// <summary>
        /// Copies the IP into the name only while the name is blank. For example, with an empty
        /// name, typing "1" into the IP box sets the name to "1". After that the name is no longer
        /// blank, so further IP edits leave it alone.
        /// </summary>
        private void textDeviceIP_TextChanged(object sender, EventArgs e)
        {
            if (this.textDeviceName.Text.Trim().Equals(""))
            {
                this.textDeviceName.Text = this.textDeviceIP.Text;
            }
        }
        /// <summary>
        /// The search dialogs are created on first use and kept, so each one is reused, with its
        /// state, on later clicks.
        /// </summary>
        private Form_Tcc_DeviceSearch searchForm;
        private Form_Tcc_CameraSearch cameraForm;
        private Form_Tcc_DeviceTelSearch searchTelForm;
        private void btFindDevice_Click(object sender, EventArgs e)
        {
            // With no model selected, nothing opens. Model "04" opens the camera search, "60"
            // opens the other search, and any other model opens the general device search.
            if (this.comBoxDeviceModel.SelectedValue != null)
            {
                if ((string)this.comBoxDeviceModel.SelectedValue == "04")
                {
                    if (this.cameraForm == null)
                    {
                        this.cameraForm = new Form_Tcc_CameraSearch();
                    }
                    // When the form is hosted inside another control, that parent is passed as the
                    // search dialog's owner; otherwise ShowDialog runs without an explicit owner.
                    if (this.Parent != null)
                    {
                        if (this.cameraForm.ShowDialog(this.Parent) == DialogResult.OK)
                        {
                            this.textDeviceIP.Text = this.cameraForm.SelectIp;
                        }
                    }
                    else
                    {
                        if (this.cameraForm.ShowDialog() == DialogResult.OK)
                        {
                            this.textDeviceIP.Text = this.cameraForm.SelectIp;
                        }
                    }
                }
                else if ((string)this.comBoxDeviceModel.SelectedValue == "60")
                {
                    if (this.searchTelForm == null)
                    {
                        this.searchTelForm = new Form_Tcc_DeviceTelSearch();
                    }
                    if (this.Parent != null)
                    {
                        if (this.searchTelForm.ShowDialog(this.Parent) == DialogResult.OK)
                        {
                            this.textDeviceIP.Text = this.searchTelForm.SelectIp;
                        }
                    }
                    else
                    {
                        if (this.searchTelForm.ShowDialog() == DialogResult.OK)
                        {
                            this.textDeviceIP.Text = this.searchTelForm.SelectIp;
                        }
                    }
                }
                else
                {
                    if (this.searchForm == null)
                    {
                        this.searchForm = new Form_Tcc_DeviceSearch();
                    }
                    if (this.Parent != null)
                    {
                        if (this.searchForm.ShowDialog(this.Parent) == DialogResult.OK)
                        {
                            this.textDeviceIP.Text = this.searchForm.SelectIp;
                        }
                    }
                    else
                    {
                        if (this.searchForm.ShowDialog() == DialogResult.OK)
                        {
                            this.textDeviceIP.Text = this.searchForm.SelectIp;
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// panel1 holds the connect-mode row and is shown only when the second entry of the type
        /// list is selected. panel2 is moved by panel1's height so it sits below that row. The
        /// Visible check on hiding makes sure the height is subtracted only when the panel was
        /// actually showing.
        /// </summary>
        private void comBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comBoxDeviceType.SelectedIndex == 1)
            {
                this.panel1.Visible = true;
                this.panel2.Top += this.panel1.Height;
            }
            else
            {
                if (this.panel1.Visible)
                {
                    this.panel1.Visible = false;            
                    this.panel2.Top -= this.panel1.Height;
                }
            }
        }

        /// <summary>
        /// Container that owns the CustomerTextBox instances created with it; Dispose releases them
        /// together with the form.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the controls. Grouping the remark, gate flag and buttons in
        /// panel2 lets the type handler move them as one block.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Tcc_DeviceDialog));
            this.btFindDevice = new Button();
            this.label2 = new Label();
            this.checkBoxCanOpen = new CheckBox();
            this.label9 = new Label();
            this.comBoxDeviceType = new ComboBox();
            this.label7 = new Label();
            this.comBoxDeviceModel = new ComboBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.textMachineNo = new CustomerTextBox(this.components);
            this.textRemark = new CustomerTextBox(this.components);
            this.textDeviceName = new CustomerTextBox(this.components);
            this.textDeviceIP = new CustomerTextBox(this.components);
            this.panel1 = new Panel();
            this.label6 = new Label();
            this.comBoxConnectMode = new ComboBox();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btFindDevice
            // 
            this.btFindDevice.BackgroundImage = ((Image)(resources.GetObject("btFindDevice.BackgroundImage")));
            this.btFindDevice.BackgroundImageLayout = ImageLayout.Stretch;
            this.btFindDevice.FlatAppearance.BorderSize = 0;
            this.btFindDevice.FlatStyle = FlatStyle.Flat;
            this.btFindDevice.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btFindDevice.Location = new Point(270, 52);
            this.btFindDevice.Name = "btFindDevice";
            this.btFindDevice.Size = new Size(64, 23);
            this.btFindDevice.TabIndex = 73;
            this.btFindDevice.Text = "搜索设备";
            this.btFindDevice.UseVisualStyleBackColor = true;
            this.btFindDevice.Click += new EventHandler(this.btFindDevice_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(19, 85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(84, 23);
            this.label2.TabIndex = 70;
            this.label2.Text = "设备机号";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // checkBoxCanOpen
            // 
            this.checkBoxCanOpen.AutoSize = true;
            this.checkBoxCanOpen.Checked = true;
            this.checkBoxCanOpen.CheckState = CheckState.Checked;
            this.checkBoxCanOpen.Location = new Point(98, 42);
            this.checkBoxCanOpen.Name = "checkBoxCanOpen";
            this.checkBoxCanOpen.Size = new Size(75, 21);
            this.checkBoxCanOpen.TabIndex = 68;
            this.checkBoxCanOpen.Text = "是否开闸";
            this.checkBoxCanOpen.TextAlign = ContentAlignment.MiddleRight;
            this.checkBoxCanOpen.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new Point(4, 5);
            this.label9.Name = "label9";
            this.label9.Size = new Size(85, 23);
            this.label9.TabIndex = 67;
            this.label9.Text = " 备      注";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comBoxDeviceType
            // 
            this.comBoxDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comBoxDeviceType.FlatStyle = FlatStyle.Flat;
            this.comBoxDeviceType.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comBoxDeviceType.FormattingEnabled = true;
            this.comBoxDeviceType.Location = new Point(114, 119);
            this.comBoxDeviceType.Name = "comBoxDeviceType";
            this.comBoxDeviceType.Size = new Size(150, 25);
            this.comBoxDeviceType.TabIndex = 62;
            this.comBoxDeviceType.Tag = "InitEvent";
            this.comBoxDeviceType.SelectedIndexChanged += new EventHandler(this.comBoxDeviceType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(20, 119);
            this.label7.Name = "label7";
            this.label7.Size = new Size(84, 23);
            this.label7.TabIndex = 61;
            this.label7.Text = "设备类型";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comBoxDeviceModel
            // 
            this.comBoxDeviceModel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comBoxDeviceModel.FlatStyle = FlatStyle.Flat;
            this.comBoxDeviceModel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.comBoxDeviceModel.FormattingEnabled = true;
            this.comBoxDeviceModel.Location = new Point(114, 151);
            this.comBoxDeviceModel.Name = "comBoxDeviceModel";
            this.comBoxDeviceModel.Size = new Size(150, 25);
            this.comBoxDeviceModel.TabIndex = 60;
            this.comBoxDeviceModel.Tag = "InitEvent";
            // 
            // label5
            // 
            this.label5.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(20, 151);
            this.label5.Name = "label5";
            this.label5.Size = new Size(84, 23);
            this.label5.TabIndex = 59;
            this.label5.Text = "设备型号";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(19, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 23);
            this.label3.TabIndex = 57;
            this.label3.Text = "设备名称";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(19, 52);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 23);
            this.label1.TabIndex = 55;
            this.label1.Text = "设  备 IP";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new Point(80, 73);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 30);
            this.btnSave.TabIndex = 74;
            this.btnSave.Text = "保存设备";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = ((Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(182, 73);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 30);
            this.btnClose.TabIndex = 75;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // textMachineNo
            // 
            this.textMachineNo.EmptyMessage = null;
            this.textMachineNo.ErrorIcon = ((Icon)(resources.GetObject("textMachineNo.ErrorIcon")));
            this.textMachineNo.ErrorMessage = null;
            this.textMachineNo.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textMachineNo.IsValidate = true;
            this.textMachineNo.Location = new Point(114, 86);
            this.textMachineNo.MaxLength = 2;
            this.textMachineNo.Name = "textMachineNo";
            this.textMachineNo.RegexExpression = null;
            this.textMachineNo.Size = new Size(150, 23);
            this.textMachineNo.TabIndex = 69;
            this.textMachineNo.Tag = "InitEvent";
            this.textMachineNo.Validate = ValidateMethod.Number;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new Point(97, 6);
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new Size(150, 23);
            this.textRemark.TabIndex = 66;
            this.textRemark.Tag = "InitEvent";
            // 
            // textDeviceName
            // 
            this.textDeviceName.AllowEmpty = false;
            this.textDeviceName.EmptyMessage = "设备名称不能为空，请输入。";
            this.textDeviceName.ErrorIcon = ((Icon)(resources.GetObject("textDeviceName.ErrorIcon")));
            this.textDeviceName.ErrorMessage = null;
            this.textDeviceName.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textDeviceName.IsValidate = true;
            this.textDeviceName.Location = new Point(114, 21);
            this.textDeviceName.Name = "textDeviceName";
            this.textDeviceName.RegexExpression = null;
            this.textDeviceName.Size = new Size(150, 23);
            this.textDeviceName.TabIndex = 56;
            this.textDeviceName.Tag = "InitEvent";
            // 
            // textDeviceIP
            // 
            this.textDeviceIP.EmptyMessage = null;
            this.textDeviceIP.ErrorIcon = ((Icon)(resources.GetObject("textDeviceIP.ErrorIcon")));
            this.textDeviceIP.ErrorMessage = null;
            this.textDeviceIP.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textDeviceIP.IsValidate = true;
            this.textDeviceIP.Location = new Point(114, 53);
            this.textDeviceIP.Name = "textDeviceIP";
            this.textDeviceIP.RegexExpression = null;
            this.textDeviceIP.Size = new Size(150, 23);
            this.textDeviceIP.TabIndex = 54;
            this.textDeviceIP.Tag = "InitEvent";
            this.textDeviceIP.Validate = ValidateMethod.Number;
            this.textDeviceIP.TextChanged += new EventHandler(this.textDeviceIP_TextChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.comBoxConnectMode);
            this.panel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new Point(18, 177);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(292, 36);
            this.panel1.TabIndex = 76;
            // 
            // label6
            // 
            this.label6.Location = new Point(3, 5);
            this.label6.Name = "label6";
            this.label6.Size = new Size(85, 23);
            this.label6.TabIndex = 72;
            this.label6.Text = "通信方式";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comBoxConnectMode
            // 
            this.comBoxConnectMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comBoxConnectMode.FlatStyle = FlatStyle.Flat;
            this.comBoxConnectMode.FormattingEnabled = true;
            this.comBoxConnectMode.Location = new Point(96, 7);
            this.comBoxConnectMode.Name = "comBoxConnectMode";
            this.comBoxConnectMode.Size = new Size(150, 25);
            this.comBoxConnectMode.TabIndex = 73;
            this.comBoxConnectMode.Tag = "InitEvent";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.textRemark);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.checkBoxCanOpen);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panel2.Location = new Point(17, 213);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(293, 111);
            this.panel2.TabIndex = 77;
            // 
            // Form_Tcc_DeviceDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.ClientSize = new Size(385, 356);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btFindDevice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textMachineNo);
            this.Controls.Add(this.comBoxDeviceType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comBoxDeviceModel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textDeviceName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textDeviceIP);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Tcc_DeviceDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加设备";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button btFindDevice;
        private Label label2;
        private CustomerTextBox textMachineNo;
        private CheckBox checkBoxCanOpen;
        private Label label9;
        private CustomerTextBox textRemark;
        private ComboBox comBoxDeviceType;
        private Label label7;
        private ComboBox comBoxDeviceModel;
        private Label label5;
        private Label label3;
        private CustomerTextBox textDeviceName;
        private Label label1;
        private CustomerTextBox textDeviceIP;
        private Button btnSave;
        private Button btnClose;
        private Panel panel1;
        private Label label6;
        private ComboBox comBoxConnectMode;
        private Panel panel2;
    }
}
