namespace ZendeVia
{
    partial class Form_Tcc_ChannelInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_ChannelInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textChannelName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comBoxInOutSign = new System.Windows.Forms.ComboBox();
            this.comBoxTempCardType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.comBoxOpenMode = new System.Windows.Forms.ComboBox();
            this.comBoxUseState = new System.Windows.Forms.ComboBox();
            this.comBoxWorkStationID = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comBoxDeviceMain = new System.Windows.Forms.ComboBox();
            this.comBoxDeviceSub = new System.Windows.Forms.ComboBox();
            this.comBoxAreaID = new System.Windows.Forms.ComboBox();
            this.comBoxDeviceCaptue = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gBoxSelectCardTypes = new System.Windows.Forms.GroupBox();
            this.chkShowConfirmDialog = new System.Windows.Forms.CheckBox();
            this.listViewCardTypeCodes = new System.Windows.Forms.ListView();
            this.chkAutoAuth = new System.Windows.Forms.CheckBox();
            this.chkAutoDownload = new System.Windows.Forms.CheckBox();
            this.btnAddCamera = new System.Windows.Forms.Button();
            this.btnAddDisplay = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxFFKZ = new System.Windows.Forms.ComboBox();
            this.cbxDeviceTel = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxDeviceStandard = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.gBoxSelectCardTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(917, 459);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(917, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(18, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(899, 420);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.cbxDeviceStandard);
            this.groupBoxEdit.Controls.Add(this.label14);
            this.groupBoxEdit.Controls.Add(this.cbxDeviceTel);
            this.groupBoxEdit.Controls.Add(this.label13);
            this.groupBoxEdit.Controls.Add(this.cbxFFKZ);
            this.groupBoxEdit.Controls.Add(this.label12);
            this.groupBoxEdit.Controls.Add(this.btnAddDisplay);
            this.groupBoxEdit.Controls.Add(this.btnAddCamera);
            this.groupBoxEdit.Controls.Add(this.chkAutoDownload);
            this.groupBoxEdit.Controls.Add(this.chkAutoAuth);
            this.groupBoxEdit.Controls.Add(this.gBoxSelectCardTypes);
            this.groupBoxEdit.Controls.Add(this.comBoxDeviceCaptue);
            this.groupBoxEdit.Controls.Add(this.label11);
            this.groupBoxEdit.Controls.Add(this.comBoxAreaID);
            this.groupBoxEdit.Controls.Add(this.comBoxDeviceSub);
            this.groupBoxEdit.Controls.Add(this.comBoxDeviceMain);
            this.groupBoxEdit.Controls.Add(this.comBoxWorkStationID);
            this.groupBoxEdit.Controls.Add(this.label10);
            this.groupBoxEdit.Controls.Add(this.comBoxUseState);
            this.groupBoxEdit.Controls.Add(this.comBoxOpenMode);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label9);
            this.groupBoxEdit.Controls.Add(this.textRemark);
            this.groupBoxEdit.Controls.Add(this.label8);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.comBoxTempCardType);
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.comBoxInOutSign);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.textChannelName);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Size = new System.Drawing.Size(899, 279);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(16, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 420);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(16, 420);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 279);
            this.panelDataGrid.Size = new System.Drawing.Size(899, 141);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(899, 141);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "主控设备";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 23);
            this.label3.TabIndex = 33;
            this.label3.Text = "车道名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textChannelName
            // 
            this.textChannelName.AllowEmpty = false;
            this.textChannelName.EmptyMessage = "车道名称不能为空，请输入。";
            this.textChannelName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textChannelName.ErrorIcon")));
            this.textChannelName.ErrorMessage = null;
            this.textChannelName.IsValidate = true;
            this.textChannelName.Location = new System.Drawing.Point(110, 25);
            this.textChannelName.Name = "textChannelName";
            this.textChannelName.RegexExpression = null;
            this.textChannelName.Size = new System.Drawing.Size(150, 21);
            this.textChannelName.TabIndex = 31;
            this.textChannelName.Tag = "InitEvent";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 23);
            this.label5.TabIndex = 38;
            this.label5.Text = "出入标识";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(316, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 23);
            this.label6.TabIndex = 37;
            this.label6.Text = "开闸方式";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comBoxInOutSign
            // 
            this.comBoxInOutSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxInOutSign.FormattingEnabled = true;
            this.comBoxInOutSign.Location = new System.Drawing.Point(110, 64);
            this.comBoxInOutSign.Name = "comBoxInOutSign";
            this.comBoxInOutSign.Size = new System.Drawing.Size(150, 20);
            this.comBoxInOutSign.TabIndex = 39;
            this.comBoxInOutSign.Tag = "InitEvent";
            // 
            // comBoxTempCardType
            // 
            this.comBoxTempCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxTempCardType.FormattingEnabled = true;
            this.comBoxTempCardType.Location = new System.Drawing.Point(412, 63);
            this.comBoxTempCardType.Name = "comBoxTempCardType";
            this.comBoxTempCardType.Size = new System.Drawing.Size(150, 20);
            this.comBoxTempCardType.TabIndex = 41;
            this.comBoxTempCardType.Tag = "InitEvent";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(316, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 23);
            this.label7.TabIndex = 40;
            this.label7.Text = "更改车类";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(316, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 23);
            this.label4.TabIndex = 43;
            this.label4.Text = "使用状态";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 23);
            this.label8.TabIndex = 45;
            this.label8.Text = "显示设备";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 244);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 23);
            this.label9.TabIndex = 47;
            this.label9.Text = "备    注";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new System.Drawing.Point(110, 246);
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new System.Drawing.Size(150, 21);
            this.textRemark.TabIndex = 46;
            this.textRemark.Tag = "InitEvent";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(316, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 23);
            this.label2.TabIndex = 50;
            this.label2.Text = "车场区域";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comBoxOpenMode
            // 
            this.comBoxOpenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxOpenMode.FormattingEnabled = true;
            this.comBoxOpenMode.Location = new System.Drawing.Point(412, 25);
            this.comBoxOpenMode.Name = "comBoxOpenMode";
            this.comBoxOpenMode.Size = new System.Drawing.Size(150, 20);
            this.comBoxOpenMode.TabIndex = 51;
            this.comBoxOpenMode.Tag = "InitEvent";
            // 
            // comBoxUseState
            // 
            this.comBoxUseState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxUseState.FormattingEnabled = true;
            this.comBoxUseState.Location = new System.Drawing.Point(412, 101);
            this.comBoxUseState.Name = "comBoxUseState";
            this.comBoxUseState.Size = new System.Drawing.Size(150, 20);
            this.comBoxUseState.TabIndex = 52;
            this.comBoxUseState.Tag = "InitEvent";
            // 
            // comBoxWorkStationID
            // 
            this.comBoxWorkStationID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxWorkStationID.FormattingEnabled = true;
            this.comBoxWorkStationID.Location = new System.Drawing.Point(412, 177);
            this.comBoxWorkStationID.Name = "comBoxWorkStationID";
            this.comBoxWorkStationID.Size = new System.Drawing.Size(150, 20);
            this.comBoxWorkStationID.TabIndex = 54;
            this.comBoxWorkStationID.Tag = "InitEvent";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(316, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(85, 23);
            this.label10.TabIndex = 53;
            this.label10.Text = "工 作 站";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comBoxDeviceMain
            // 
            this.comBoxDeviceMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDeviceMain.FormattingEnabled = true;
            this.comBoxDeviceMain.Location = new System.Drawing.Point(110, 102);
            this.comBoxDeviceMain.Name = "comBoxDeviceMain";
            this.comBoxDeviceMain.Size = new System.Drawing.Size(150, 20);
            this.comBoxDeviceMain.TabIndex = 55;
            this.comBoxDeviceMain.Tag = "InitEvent";
            // 
            // comBoxDeviceSub
            // 
            this.comBoxDeviceSub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDeviceSub.FormattingEnabled = true;
            this.comBoxDeviceSub.Location = new System.Drawing.Point(110, 140);
            this.comBoxDeviceSub.Name = "comBoxDeviceSub";
            this.comBoxDeviceSub.Size = new System.Drawing.Size(150, 20);
            this.comBoxDeviceSub.TabIndex = 56;
            this.comBoxDeviceSub.Tag = "InitEvent";
            // 
            // comBoxAreaID
            // 
            this.comBoxAreaID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxAreaID.FormattingEnabled = true;
            this.comBoxAreaID.Location = new System.Drawing.Point(412, 139);
            this.comBoxAreaID.Name = "comBoxAreaID";
            this.comBoxAreaID.Size = new System.Drawing.Size(150, 20);
            this.comBoxAreaID.TabIndex = 57;
            this.comBoxAreaID.Tag = "InitEvent";
            // 
            // comBoxDeviceCaptue
            // 
            this.comBoxDeviceCaptue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDeviceCaptue.FormattingEnabled = true;
            this.comBoxDeviceCaptue.Location = new System.Drawing.Point(110, 177);
            this.comBoxDeviceCaptue.Name = "comBoxDeviceCaptue";
            this.comBoxDeviceCaptue.Size = new System.Drawing.Size(150, 20);
            this.comBoxDeviceCaptue.TabIndex = 59;
            this.comBoxDeviceCaptue.Tag = "InitEvent";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 176);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 23);
            this.label11.TabIndex = 58;
            this.label11.Text = "证件抓拍相机";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gBoxSelectCardTypes
            // 
            this.gBoxSelectCardTypes.Controls.Add(this.chkShowConfirmDialog);
            this.gBoxSelectCardTypes.Controls.Add(this.listViewCardTypeCodes);
            this.gBoxSelectCardTypes.Location = new System.Drawing.Point(628, 25);
            this.gBoxSelectCardTypes.Name = "gBoxSelectCardTypes";
            this.gBoxSelectCardTypes.Size = new System.Drawing.Size(185, 212);
            this.gBoxSelectCardTypes.TabIndex = 60;
            this.gBoxSelectCardTypes.TabStop = false;
            this.gBoxSelectCardTypes.Text = "用户自定义确认开闸车类";
            // 
            // chkShowConfirmDialog
            // 
            this.chkShowConfirmDialog.AutoSize = true;
            this.chkShowConfirmDialog.Location = new System.Drawing.Point(6, 189);
            this.chkShowConfirmDialog.Name = "chkShowConfirmDialog";
            this.chkShowConfirmDialog.Size = new System.Drawing.Size(108, 16);
            this.chkShowConfirmDialog.TabIndex = 61;
            this.chkShowConfirmDialog.Text = "弹出开闸确认框";
            this.chkShowConfirmDialog.UseVisualStyleBackColor = true;
            // 
            // listViewCardTypeCodes
            // 
            this.listViewCardTypeCodes.CheckBoxes = true;
            this.listViewCardTypeCodes.Location = new System.Drawing.Point(3, 17);
            this.listViewCardTypeCodes.Name = "listViewCardTypeCodes";
            this.listViewCardTypeCodes.Size = new System.Drawing.Size(179, 166);
            this.listViewCardTypeCodes.TabIndex = 43;
            this.listViewCardTypeCodes.UseCompatibleStateImageBehavior = false;
            this.listViewCardTypeCodes.View = System.Windows.Forms.View.List;
            // 
            // chkAutoAuth
            // 
            this.chkAutoAuth.AutoSize = true;
            this.chkAutoAuth.Location = new System.Drawing.Point(628, 248);
            this.chkAutoAuth.Name = "chkAutoAuth";
            this.chkAutoAuth.Size = new System.Drawing.Size(96, 16);
            this.chkAutoAuth.TabIndex = 61;
            this.chkAutoAuth.Text = "授权所有车辆";
            this.chkAutoAuth.UseVisualStyleBackColor = true;
            this.chkAutoAuth.CheckedChanged += new System.EventHandler(this.chkAutoAuth_CheckedChanged);
            // 
            // chkAutoDownload
            // 
            this.chkAutoDownload.AutoSize = true;
            this.chkAutoDownload.Location = new System.Drawing.Point(731, 248);
            this.chkAutoDownload.Name = "chkAutoDownload";
            this.chkAutoDownload.Size = new System.Drawing.Size(108, 16);
            this.chkAutoDownload.TabIndex = 62;
            this.chkAutoDownload.Text = "下载名单到相机";
            this.chkAutoDownload.UseVisualStyleBackColor = true;
            // 
            // btnAddCamera
            // 
            this.btnAddCamera.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddCamera.BackgroundImage")));
            this.btnAddCamera.Location = new System.Drawing.Point(263, 102);
            this.btnAddCamera.Name = "btnAddCamera";
            this.btnAddCamera.Size = new System.Drawing.Size(62, 20);
            this.btnAddCamera.TabIndex = 63;
            this.btnAddCamera.Text = "添加设备";
            this.btnAddCamera.UseVisualStyleBackColor = true;
            this.btnAddCamera.Click += new System.EventHandler(this.btnAddCamera_Click);
            // 
            // btnAddDisplay
            // 
            this.btnAddDisplay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddDisplay.BackgroundImage")));
            this.btnAddDisplay.Location = new System.Drawing.Point(263, 140);
            this.btnAddDisplay.Name = "btnAddDisplay";
            this.btnAddDisplay.Size = new System.Drawing.Size(62, 20);
            this.btnAddDisplay.TabIndex = 64;
            this.btnAddDisplay.Text = "添加设备";
            this.btnAddDisplay.UseVisualStyleBackColor = true;
            this.btnAddDisplay.Click += new System.EventHandler(this.btnAddDisplay_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 211);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 23);
            this.label12.TabIndex = 65;
            this.label12.Text = "非法开闸板";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxFFKZ
            // 
            this.cbxFFKZ.DisplayMember = "displayField";
            this.cbxFFKZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFFKZ.FormattingEnabled = true;
            this.cbxFFKZ.Location = new System.Drawing.Point(110, 212);
            this.cbxFFKZ.Name = "cbxFFKZ";
            this.cbxFFKZ.Size = new System.Drawing.Size(150, 20);
            this.cbxFFKZ.TabIndex = 66;
            this.cbxFFKZ.Tag = "";
            this.cbxFFKZ.ValueMember = "valueField";
            // 
            // cbxDeviceTel
            // 
            this.cbxDeviceTel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDeviceTel.FormattingEnabled = true;
            this.cbxDeviceTel.Location = new System.Drawing.Point(411, 209);
            this.cbxDeviceTel.Name = "cbxDeviceTel";
            this.cbxDeviceTel.Size = new System.Drawing.Size(150, 20);
            this.cbxDeviceTel.TabIndex = 68;
            this.cbxDeviceTel.Tag = "InitEvent";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(285, 208);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(116, 22);
            this.label13.TabIndex = 67;
            this.label13.Text = "微信读头";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxDeviceStandard
            // 
            this.cbxDeviceStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDeviceStandard.FormattingEnabled = true;
            this.cbxDeviceStandard.Location = new System.Drawing.Point(411, 243);
            this.cbxDeviceStandard.Name = "cbxDeviceStandard";
            this.cbxDeviceStandard.Size = new System.Drawing.Size(150, 20);
            this.cbxDeviceStandard.TabIndex = 70;
            this.cbxDeviceStandard.Tag = "InitEvent";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(311, 241);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 23);
            this.label14.TabIndex = 69;
            this.label14.Text = "剩余车位显示屏";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_Tcc_ChannelInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(917, 459);
            this.Name = "Form_Tcc_ChannelInfo";
            this.Text = "车场车道管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.gBoxSelectCardTypes.ResumeLayout(false);
            this.gBoxSelectCardTypes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textChannelName;
        private System.Windows.Forms.ComboBox comBoxInOutSign;
        private System.Windows.Forms.ComboBox comBoxTempCardType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textRemark;
        private System.Windows.Forms.ComboBox comBoxUseState;
        private System.Windows.Forms.ComboBox comBoxOpenMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comBoxWorkStationID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comBoxAreaID;
        private System.Windows.Forms.ComboBox comBoxDeviceSub;
        private System.Windows.Forms.ComboBox comBoxDeviceMain;
        private System.Windows.Forms.ComboBox comBoxDeviceCaptue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gBoxSelectCardTypes;
        private System.Windows.Forms.ListView listViewCardTypeCodes;
        private System.Windows.Forms.CheckBox chkShowConfirmDialog;
        private System.Windows.Forms.CheckBox chkAutoDownload;
        private System.Windows.Forms.CheckBox chkAutoAuth;
        private System.Windows.Forms.Button btnAddDisplay;
        private System.Windows.Forms.Button btnAddCamera;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbxFFKZ;
        private System.Windows.Forms.ComboBox cbxDeviceTel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbxDeviceStandard;
        private System.Windows.Forms.Label label14;

    }
}
