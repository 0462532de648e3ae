namespace ZendeVia.Sys
{
    partial class Form_Sys_ParamConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Sys_ParamConfig));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTc = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtOutChannelCount = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtInChannelCount = new System.Windows.Forms.TextBox();
            this.rdoOther = new System.Windows.Forms.RadioButton();
            this.rdoTwo = new System.Windows.Forms.RadioButton();
            this.rdoOne = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtParkName = new System.Windows.Forms.TextBox();
            this.cbxVehicleNo = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.StartToOnLine = new System.Windows.Forms.CheckBox();
            this.chkUnShowDialog = new System.Windows.Forms.CheckBox();
            this.AutoLogin = new System.Windows.Forms.CheckBox();
            this.AutoRun = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.Btn_SetPW = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkTc);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtOutChannelCount);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtInChannelCount);
            this.groupBox1.Controls.Add(this.rdoOther);
            this.groupBox1.Controls.Add(this.rdoTwo);
            this.groupBox1.Controls.Add(this.rdoOne);
            this.groupBox1.Location = new System.Drawing.Point(37, 72);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(405, 187);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "项目方案";
            // 
            // chkTc
            // 
            this.chkTc.AutoSize = true;
            this.chkTc.Location = new System.Drawing.Point(30, 44);
            this.chkTc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTc.Name = "chkTc";
            this.chkTc.Size = new System.Drawing.Size(312, 21);
            this.chkTc.TabIndex = 8;
            this.chkTc.Text = "相机透传语音显示（注：显示屏通过485连接到相机）";
            this.chkTc.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(252, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 17);
            this.label8.TabIndex = 6;
            this.label8.Text = "出";
            // 
            // txtOutChannelCount
            // 
            this.txtOutChannelCount.Enabled = false;
            this.txtOutChannelCount.Location = new System.Drawing.Point(196, 135);
            this.txtOutChannelCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOutChannelCount.MaxLength = 2;
            this.txtOutChannelCount.Name = "txtOutChannelCount";
            this.txtOutChannelCount.Size = new System.Drawing.Size(48, 23);
            this.txtOutChannelCount.TabIndex = 5;
            this.txtOutChannelCount.TextChanged += new System.EventHandler(this.txtOutChannelCount_TextChanged);
            this.txtOutChannelCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInChannelCount_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(169, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "进";
            // 
            // txtInChannelCount
            // 
            this.txtInChannelCount.Enabled = false;
            this.txtInChannelCount.Location = new System.Drawing.Point(113, 134);
            this.txtInChannelCount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInChannelCount.MaxLength = 2;
            this.txtInChannelCount.Name = "txtInChannelCount";
            this.txtInChannelCount.Size = new System.Drawing.Size(48, 23);
            this.txtInChannelCount.TabIndex = 3;
            this.txtInChannelCount.TextChanged += new System.EventHandler(this.txtInChannelCount_TextChanged);
            this.txtInChannelCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInChannelCount_KeyPress);
            // 
            // rdoOther
            // 
            this.rdoOther.AutoSize = true;
            this.rdoOther.Location = new System.Drawing.Point(30, 136);
            this.rdoOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoOther.Name = "rdoOther";
            this.rdoOther.Size = new System.Drawing.Size(62, 21);
            this.rdoOther.TabIndex = 2;
            this.rdoOther.Text = "自定义";
            this.rdoOther.UseVisualStyleBackColor = true;
            this.rdoOther.CheckedChanged += new System.EventHandler(this.rdoOther_CheckedChanged);
            // 
            // rdoTwo
            // 
            this.rdoTwo.AutoSize = true;
            this.rdoTwo.Location = new System.Drawing.Point(30, 105);
            this.rdoTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoTwo.Name = "rdoTwo";
            this.rdoTwo.Size = new System.Drawing.Size(74, 21);
            this.rdoTwo.TabIndex = 1;
            this.rdoTwo.Text = "二进二出";
            this.rdoTwo.UseVisualStyleBackColor = true;
            // 
            // rdoOne
            // 
            this.rdoOne.AutoSize = true;
            this.rdoOne.Checked = true;
            this.rdoOne.Location = new System.Drawing.Point(30, 73);
            this.rdoOne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdoOne.Name = "rdoOne";
            this.rdoOne.Size = new System.Drawing.Size(74, 21);
            this.rdoOne.TabIndex = 0;
            this.rdoOne.TabStop = true;
            this.rdoOne.Text = "一进一出";
            this.rdoOne.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOk.BackgroundImage")));
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(525, 262);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 32);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(39, 285);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "说明：";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(41, 320);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(486, 30);
            this.label2.TabIndex = 6;
            this.label2.Text = "1、选择以上的项目方案，为本机工作站自动添加岗亭、区域、设备、车道";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(41, 350);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(486, 30);
            this.label3.TabIndex = 7;
            this.label3.Text = "2、添加以上方案后，请修改设备IP地址为实际的IP地址";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(43, 380);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(594, 31);
            this.label4.TabIndex = 8;
            this.label4.Text = "3、如果以上没有您需要的项目方案，可以选择自定义输入实际的车道数量，最大支持32个车道";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(43, 411);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(594, 31);
            this.label5.TabIndex = 9;
            this.label5.Text = "4、如果本机已经添加岗亭系统将不会再重复为本机自动生成方案";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(39, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "项目名称";
            // 
            // txtParkName
            // 
            this.txtParkName.Location = new System.Drawing.Point(109, 27);
            this.txtParkName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtParkName.Name = "txtParkName";
            this.txtParkName.Size = new System.Drawing.Size(333, 23);
            this.txtParkName.TabIndex = 11;
            // 
            // cbxVehicleNo
            // 
            this.cbxVehicleNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVehicleNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxVehicleNo.FormattingEnabled = true;
            this.cbxVehicleNo.Location = new System.Drawing.Point(562, 27);
            this.cbxVehicleNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxVehicleNo.Name = "cbxVehicleNo";
            this.cbxVehicleNo.Size = new System.Drawing.Size(72, 25);
            this.cbxVehicleNo.TabIndex = 31;
            this.cbxVehicleNo.Tag = "FirstVehicleNo";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(463, 31);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(80, 17);
            this.label41.TabIndex = 30;
            this.label41.Text = "项目所在省区";
            // 
            // StartToOnLine
            // 
            this.StartToOnLine.AutoSize = true;
            this.StartToOnLine.Location = new System.Drawing.Point(466, 78);
            this.StartToOnLine.Name = "StartToOnLine";
            this.StartToOnLine.Size = new System.Drawing.Size(123, 21);
            this.StartToOnLine.TabIndex = 32;
            this.StartToOnLine.Text = "启动进入在线监控";
            this.StartToOnLine.UseVisualStyleBackColor = true;
            this.StartToOnLine.CheckedChanged += new System.EventHandler(this.StartToOnLine_CheckedChanged);
            // 
            // chkUnShowDialog
            // 
            this.chkUnShowDialog.AutoSize = true;
            this.chkUnShowDialog.Location = new System.Drawing.Point(466, 159);
            this.chkUnShowDialog.Name = "chkUnShowDialog";
            this.chkUnShowDialog.Size = new System.Drawing.Size(123, 21);
            this.chkUnShowDialog.TabIndex = 34;
            this.chkUnShowDialog.Tag = "";
            this.chkUnShowDialog.Text = "临时车不弹收费框";
            this.chkUnShowDialog.UseVisualStyleBackColor = true;
            // 
            // AutoLogin
            // 
            this.AutoLogin.AutoSize = true;
            this.AutoLogin.Location = new System.Drawing.Point(466, 105);
            this.AutoLogin.Name = "AutoLogin";
            this.AutoLogin.Size = new System.Drawing.Size(171, 21);
            this.AutoLogin.TabIndex = 34;
            this.AutoLogin.Tag = "";
            this.AutoLogin.Text = "以最后的操作帐号自动登录";
            this.AutoLogin.UseVisualStyleBackColor = true;
            // 
            // AutoRun
            // 
            this.AutoRun.AutoSize = true;
            this.AutoRun.Location = new System.Drawing.Point(466, 132);
            this.AutoRun.Name = "AutoRun";
            this.AutoRun.Size = new System.Drawing.Size(135, 21);
            this.AutoRun.TabIndex = 34;
            this.AutoRun.Tag = "";
            this.AutoRun.Text = "开机自动运行此程序";
            this.AutoRun.UseVisualStyleBackColor = true;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(481, 210);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(128, 17);
            this.linkLabel1.TabIndex = 35;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "退出在线监控密码设置";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox4);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.linkLabel1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.AutoRun);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.AutoLogin);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.chkUnShowDialog);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.StartToOnLine);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cbxVehicleNo);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label41);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Controls.Add(this.txtParkName);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(671, 467);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.BtnCancel);
            this.groupBox3.Controls.Add(this.Btn_SetPW);
            this.groupBox3.Controls.Add(this.textBox2);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.radioButton2);
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(671, 467);
            this.groupBox3.TabIndex = 37;
            this.groupBox3.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(209, 95);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(239, 29);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "凭登录密码退出在线监控";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(209, 153);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(239, 29);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "凭设定密码退出在线监控";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(209, 221);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 1;
            this.label9.Text = "设定密码";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(209, 268);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = "确认密码";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(280, 218);
            this.textBox1.MaxLength = 24;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(205, 26);
            this.textBox1.TabIndex = 2;
            // 
            // textBox2
            // 
            this.textBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2.Location = new System.Drawing.Point(280, 268);
            this.textBox2.MaxLength = 24;
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(205, 26);
            this.textBox2.TabIndex = 2;
            // 
            // Btn_SetPW
            // 
            this.Btn_SetPW.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_SetPW.BackgroundImage")));
            this.Btn_SetPW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Btn_SetPW.FlatAppearance.BorderSize = 0;
            this.Btn_SetPW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_SetPW.Location = new System.Drawing.Point(213, 357);
            this.Btn_SetPW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Btn_SetPW.Name = "Btn_SetPW";
            this.Btn_SetPW.Size = new System.Drawing.Size(87, 32);
            this.Btn_SetPW.TabIndex = 4;
            this.Btn_SetPW.Text = "确定";
            this.Btn_SetPW.UseVisualStyleBackColor = true;
            this.Btn_SetPW.Click += new System.EventHandler(this.Btn_SetPW_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCancel.BackgroundImage")));
            this.BtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Location = new System.Drawing.Point(398, 363);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(87, 32);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(466, 186);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(135, 21);
            this.checkBox4.TabIndex = 36;
            this.checkBox4.Tag = "LinePassClose";
            this.checkBox4.Text = "凭密码退出在线监控";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            // 
            // Form_Sys_ParamConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(698, 493);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Form_Sys_ParamConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目规模配置";
            this.Load += new System.EventHandler(this.Form_Sys_ParamConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoTwo;
        private System.Windows.Forms.RadioButton rdoOne;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtParkName;
        private System.Windows.Forms.RadioButton rdoOther;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtOutChannelCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtInChannelCount;
        private System.Windows.Forms.ComboBox cbxVehicleNo;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.CheckBox chkTc;
        private System.Windows.Forms.CheckBox StartToOnLine;
        private System.Windows.Forms.CheckBox chkUnShowDialog;
        private System.Windows.Forms.CheckBox AutoLogin;
        private System.Windows.Forms.CheckBox AutoRun;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button Btn_SetPW;
        private System.Windows.Forms.CheckBox checkBox4;
    }
}
