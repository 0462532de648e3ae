namespace ZendeVia.Pub
{
    partial class Form_Pub_UserDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Pub_UserDialog));
            this.btSelect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.btnSelectPic = new System.Windows.Forms.Button();
            this.pbxPhotos = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxSexs = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textDutys = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textVehicleCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textNativePlace = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textAddres = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textID_Card = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textDeptCode = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textTels = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhotos)).BeginInit();
            this.SuspendLayout();
            // 
            // btSelect
            // 
            this.btSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelect.Location = new System.Drawing.Point(472, 46);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(40, 21);
            this.btSelect.TabIndex = 86;
            this.btSelect.Text = "选择";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.btnSelectPic);
            this.groupBox1.Controls.Add(this.pbxPhotos);
            this.groupBox1.Location = new System.Drawing.Point(529, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(217, 211);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "人员照片";
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.Location = new System.Drawing.Point(121, 176);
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
            this.btnSelectPic.Location = new System.Drawing.Point(57, 176);
            this.btnSelectPic.Name = "btnSelectPic";
            this.btnSelectPic.Size = new System.Drawing.Size(105, 30);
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
            this.pbxPhotos.Size = new System.Drawing.Size(211, 155);
            this.pbxPhotos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxPhotos.TabIndex = 57;
            this.pbxPhotos.TabStop = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(3, 152);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 23);
            this.label12.TabIndex = 84;
            this.label12.Text = "现任职务";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(241, 151);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 23);
            this.label11.TabIndex = 82;
            this.label11.Text = "车位数量";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(241, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 23);
            this.label9.TabIndex = 78;
            this.label9.Text = "籍    贯";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 117);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 23);
            this.label7.TabIndex = 74;
            this.label7.Text = "地    址";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(5, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 23);
            this.label6.TabIndex = 72;
            this.label6.Text = "身份证号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(241, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 70;
            this.label5.Text = "性    别";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxSexs
            // 
            this.cbxSexs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSexs.FormattingEnabled = true;
            this.cbxSexs.Location = new System.Drawing.Point(331, 83);
            this.cbxSexs.Name = "cbxSexs";
            this.cbxSexs.Size = new System.Drawing.Size(140, 20);
            this.cbxSexs.TabIndex = 69;
            this.cbxSexs.Tag = "InitEvent";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(241, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 68;
            this.label3.Text = "部门名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(241, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 67;
            this.label4.Text = "人员姓名";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 23);
            this.label2.TabIndex = 66;
            this.label2.Text = "电话号码";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 23);
            this.label1.TabIndex = 65;
            this.label1.Text = "人员编号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.Location = new System.Drawing.Point(234, 222);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 87;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Location = new System.Drawing.Point(336, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 88;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // textDutys
            // 
            this.textDutys.EmptyMessage = null;
            this.textDutys.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textDutys.ErrorIcon")));
            this.textDutys.ErrorMessage = null;
            this.textDutys.Location = new System.Drawing.Point(81, 153);
            this.textDutys.MaxLength = 40;
            this.textDutys.Name = "textDutys";
            this.textDutys.RegexExpression = null;
            this.textDutys.Size = new System.Drawing.Size(140, 21);
            this.textDutys.TabIndex = 83;
            this.textDutys.Tag = "InitEvent";
            // 
            // textVehicleCount
            // 
            this.textVehicleCount.EmptyMessage = null;
            this.textVehicleCount.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textVehicleCount.ErrorIcon")));
            this.textVehicleCount.ErrorMessage = null;
            this.textVehicleCount.Location = new System.Drawing.Point(331, 156);
            this.textVehicleCount.MaxLength = 3;
            this.textVehicleCount.Name = "textVehicleCount";
            this.textVehicleCount.RegexExpression = null;
            this.textVehicleCount.Size = new System.Drawing.Size(140, 21);
            this.textVehicleCount.TabIndex = 81;
            this.textVehicleCount.Tag = "InitEvent";
            // 
            // textNativePlace
            // 
            this.textNativePlace.EmptyMessage = null;
            this.textNativePlace.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textNativePlace.ErrorIcon")));
            this.textNativePlace.ErrorMessage = null;
            this.textNativePlace.Location = new System.Drawing.Point(331, 119);
            this.textNativePlace.MaxLength = 40;
            this.textNativePlace.Name = "textNativePlace";
            this.textNativePlace.RegexExpression = null;
            this.textNativePlace.Size = new System.Drawing.Size(140, 21);
            this.textNativePlace.TabIndex = 77;
            this.textNativePlace.Tag = "InitEvent";
            // 
            // textAddres
            // 
            this.textAddres.EmptyMessage = null;
            this.textAddres.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textAddres.ErrorIcon")));
            this.textAddres.ErrorMessage = null;
            this.textAddres.Location = new System.Drawing.Point(81, 118);
            this.textAddres.MaxLength = 64;
            this.textAddres.Name = "textAddres";
            this.textAddres.RegexExpression = null;
            this.textAddres.Size = new System.Drawing.Size(140, 21);
            this.textAddres.TabIndex = 73;
            this.textAddres.Tag = "InitEvent";
            // 
            // textID_Card
            // 
            this.textID_Card.EmptyMessage = null;
            this.textID_Card.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textID_Card.ErrorIcon")));
            this.textID_Card.ErrorMessage = null;
            this.textID_Card.Location = new System.Drawing.Point(81, 82);
            this.textID_Card.MaxLength = 20;
            this.textID_Card.Name = "textID_Card";
            this.textID_Card.RegexExpression = null;
            this.textID_Card.Size = new System.Drawing.Size(140, 21);
            this.textID_Card.TabIndex = 71;
            this.textID_Card.Tag = "InitEvent";
            // 
            // textDeptCode
            // 
            this.textDeptCode.EmptyMessage = null;
            this.textDeptCode.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textDeptCode.ErrorIcon")));
            this.textDeptCode.ErrorMessage = null;
            this.textDeptCode.Location = new System.Drawing.Point(331, 46);
            this.textDeptCode.MaxLength = 40;
            this.textDeptCode.Name = "textDeptCode";
            this.textDeptCode.RegexExpression = null;
            this.textDeptCode.Size = new System.Drawing.Size(140, 21);
            this.textDeptCode.TabIndex = 64;
            this.textDeptCode.Tag = "InitEvent";
            // 
            // textTels
            // 
            this.textTels.EmptyMessage = null;
            this.textTels.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textTels.ErrorIcon")));
            this.textTels.ErrorMessage = null;
            this.textTels.Location = new System.Drawing.Point(81, 46);
            this.textTels.MaxLength = 20;
            this.textTels.Name = "textTels";
            this.textTels.RegexExpression = null;
            this.textTels.Size = new System.Drawing.Size(140, 21);
            this.textTels.TabIndex = 63;
            this.textTels.Tag = "InitEvent";
            // 
            // textUserName
            // 
            this.textUserName.AllowEmpty = false;
            this.textUserName.EmptyMessage = "人员姓名不能为空";
            this.textUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textUserName.ErrorIcon")));
            this.textUserName.ErrorMessage = null;
            this.textUserName.IsValidate = true;
            this.textUserName.Location = new System.Drawing.Point(331, 9);
            this.textUserName.MaxLength = 20;
            this.textUserName.Name = "textUserName";
            this.textUserName.RegexExpression = null;
            this.textUserName.RemoveSpace = true;
            this.textUserName.Size = new System.Drawing.Size(140, 21);
            this.textUserName.TabIndex = 62;
            this.textUserName.Tag = "InitEvent";
            // 
            // textUserNo
            // 
            this.textUserNo.AllowEmpty = false;
            this.textUserNo.EmptyMessage = "人员编号不能为空";
            this.textUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textUserNo.ErrorIcon")));
            this.textUserNo.ErrorMessage = null;
            this.textUserNo.IsValidate = true;
            this.textUserNo.Location = new System.Drawing.Point(81, 10);
            this.textUserNo.MaxLength = 32;
            this.textUserNo.Name = "textUserNo";
            this.textUserNo.RegexExpression = null;
            this.textUserNo.Size = new System.Drawing.Size(140, 21);
            this.textUserNo.TabIndex = 61;
            this.textUserNo.Tag = "InitEvent";
            // 
            // Form_Pub_UserDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.ClientSize = new System.Drawing.Size(759, 294);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textDutys);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textVehicleCount);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textNativePlace);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textAddres);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textID_Card);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbxSexs);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textDeptCode);
            this.Controls.Add(this.textTels);
            this.Controls.Add(this.textUserName);
            this.Controls.Add(this.textUserNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_Pub_UserDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加人事信息";
            this.Load += new System.EventHandler(this.Form_Pub_UserDialog_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxPhotos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSelectPic;
        private System.Windows.Forms.PictureBox pbxPhotos;
        private System.Windows.Forms.Label label12;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textDutys;
        private System.Windows.Forms.Label label11;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textVehicleCount;
        private System.Windows.Forms.Label label9;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textNativePlace;
        private System.Windows.Forms.Label label7;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textAddres;
        private System.Windows.Forms.Label label6;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textID_Card;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxSexs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textDeptCode;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textTels;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textUserName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textUserNo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
