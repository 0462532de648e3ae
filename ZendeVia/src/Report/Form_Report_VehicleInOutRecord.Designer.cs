namespace ZendeVia.Report
{
    partial class Form_Report_VehicleInOutRecord
    {
        /// <summary>
        /// 设计器变量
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_VehicleInOutRecord));
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.cbxUserCardType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pbxInImage = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pbxOutImage = new System.Windows.Forms.PictureBox();
            this.gbxCaptureImage = new System.Windows.Forms.GroupBox();
            this.pbxCaptureImage = new System.Windows.Forms.PictureBox();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.rdoDetail = new System.Windows.Forms.RadioButton();
            this.rdoTotal = new System.Windows.Forms.RadioButton();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelTree1.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxInImage)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOutImage)).BeginInit();
            this.gbxCaptureImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCaptureImage)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1356, 751);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1356, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(327, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(1029, 712);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.rdoTotal);
            this.groupBoxEdit.Controls.Add(this.rdoDetail);
            this.groupBoxEdit.Controls.Add(this.txtUserName);
            this.groupBoxEdit.Controls.Add(this.label19);
            this.groupBoxEdit.Controls.Add(this.txtUserNo);
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.label17);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Controls.Add(this.label18);
            this.groupBoxEdit.Controls.Add(this.btnQuery);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.cbxUserCardType);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(1029, 93);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(325, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 712);
            // 
            // panelTree1
            // 
            this.panelTree1.Controls.Add(this.gbxCaptureImage);
            this.panelTree1.Controls.Add(this.groupBox2);
            this.panelTree1.Controls.Add(this.groupBox1);
            this.panelTree1.Size = new System.Drawing.Size(325, 712);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 93);
            this.panelDataGrid.Size = new System.Drawing.Size(1029, 619);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(1029, 619);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "车牌号码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(89, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 50;
            this.label4.Text = "用户车类";
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(144, 26);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(121, 23);
            this.txtCarnum.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(293, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 52;
            this.label5.Text = "人员编号";
            // 
            // cbxUserCardType
            // 
            this.cbxUserCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxUserCardType.FormattingEnabled = true;
            this.cbxUserCardType.Location = new System.Drawing.Point(145, 56);
            this.cbxUserCardType.Name = "cbxUserCardType";
            this.cbxUserCardType.Size = new System.Drawing.Size(120, 25);
            this.cbxUserCardType.TabIndex = 51;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pbxInImage);
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(306, 227);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "入场图片";
            // 
            // pbxInImage
            // 
            this.pbxInImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxInImage.Location = new System.Drawing.Point(3, 17);
            this.pbxInImage.Name = "pbxInImage";
            this.pbxInImage.Size = new System.Drawing.Size(300, 207);
            this.pbxInImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxInImage.TabIndex = 0;
            this.pbxInImage.TabStop = false;
            this.pbxInImage.Click += new System.EventHandler(this.pbxInImage_Click);
            this.pbxInImage.DoubleClick += new System.EventHandler(this.pbxInImage_DoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pbxOutImage);
            this.groupBox2.Location = new System.Drawing.Point(7, 240);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(306, 227);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "出场图片";
            // 
            // pbxOutImage
            // 
            this.pbxOutImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxOutImage.Location = new System.Drawing.Point(3, 17);
            this.pbxOutImage.Name = "pbxOutImage";
            this.pbxOutImage.Size = new System.Drawing.Size(300, 207);
            this.pbxOutImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxOutImage.TabIndex = 1;
            this.pbxOutImage.TabStop = false;
            this.pbxOutImage.DoubleClick += new System.EventHandler(this.pbxInImage_DoubleClick);
            // 
            // gbxCaptureImage
            // 
            this.gbxCaptureImage.Controls.Add(this.pbxCaptureImage);
            this.gbxCaptureImage.Location = new System.Drawing.Point(6, 473);
            this.gbxCaptureImage.Name = "gbxCaptureImage";
            this.gbxCaptureImage.Size = new System.Drawing.Size(306, 227);
            this.gbxCaptureImage.TabIndex = 4;
            this.gbxCaptureImage.TabStop = false;
            this.gbxCaptureImage.Text = " 证件图片";
            // 
            // pbxCaptureImage
            // 
            this.pbxCaptureImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbxCaptureImage.Location = new System.Drawing.Point(3, 17);
            this.pbxCaptureImage.Name = "pbxCaptureImage";
            this.pbxCaptureImage.Size = new System.Drawing.Size(300, 207);
            this.pbxCaptureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxCaptureImage.TabIndex = 1;
            this.pbxCaptureImage.TabStop = false;
            this.pbxCaptureImage.DoubleClick += new System.EventHandler(this.pbxInImage_DoubleClick);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.Checked = false;
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(352, 24);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.Size = new System.Drawing.Size(163, 23);
            this.dtpBegTime.TabIndex = 58;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(293, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 17);
            this.label17.TabIndex = 57;
            this.label17.Text = "时间范围";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(535, 24);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(159, 23);
            this.dtpEndTime.TabIndex = 60;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(515, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(20, 17);
            this.label18.TabIndex = 59;
            this.label18.Text = "至";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(347, 56);
            this.txtUserNo.MaxLength = 8;
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(121, 23);
            this.txtUserNo.TabIndex = 61;
            // 
            // btnQuery
            // 
            this.btnQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.BackgroundImage")));
            this.btnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Location = new System.Drawing.Point(718, 49);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 30);
            this.btnQuery.TabIndex = 34;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.EmptyMessage = null;
            this.txtUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserName.ErrorIcon")));
            this.txtUserName.ErrorMessage = null;
            this.txtUserName.Location = new System.Drawing.Point(573, 56);
            this.txtUserName.MaxLength = 8;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(121, 23);
            this.txtUserName.TabIndex = 63;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(514, 59);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 17);
            this.label19.TabIndex = 62;
            this.label19.Text = "人员姓名";
            // 
            // rdoDetail
            // 
            this.rdoDetail.AutoSize = true;
            this.rdoDetail.Checked = true;
            this.rdoDetail.Location = new System.Drawing.Point(7, 27);
            this.rdoDetail.Name = "rdoDetail";
            this.rdoDetail.Size = new System.Drawing.Size(74, 21);
            this.rdoDetail.TabIndex = 64;
            this.rdoDetail.TabStop = true;
            this.rdoDetail.Text = "明细报表";
            this.rdoDetail.UseVisualStyleBackColor = true;
            // 
            // rdoTotal
            // 
            this.rdoTotal.AutoSize = true;
            this.rdoTotal.Location = new System.Drawing.Point(7, 56);
            this.rdoTotal.Name = "rdoTotal";
            this.rdoTotal.Size = new System.Drawing.Size(74, 21);
            this.rdoTotal.TabIndex = 65;
            this.rdoTotal.TabStop = true;
            this.rdoTotal.Text = "统计报表";
            this.rdoTotal.UseVisualStyleBackColor = true;
            // 
            // Form_Report_VehicleInOutRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1356, 751);
            this.Name = "Form_Report_VehicleInOutRecord";
            this.Text = "Form_Report_VehicleInOutRecord";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Report_VehicleInOutInfo_FormClosing);
            this.Load += new System.EventHandler(this.Form_Report_VehicleInOutRecord_Load);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelTree1.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxInImage)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxOutImage)).EndInit();
            this.gbxCaptureImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxCaptureImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxUserCardType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.PictureBox pbxOutImage;
        private System.Windows.Forms.PictureBox pbxInImage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbxCaptureImage;
        private System.Windows.Forms.PictureBox pbxCaptureImage;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label18;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RadioButton rdoTotal;
        private System.Windows.Forms.RadioButton rdoDetail;
    }
}
