namespace ZendeVia.Report
{
    partial class Form_Report_VehicleInfo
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_VehicleInfo));
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.dtpMaxDate = new System.Windows.Forms.DateTimePicker();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cbxOpt = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxCardState = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFixCount = new System.Windows.Forms.Label();
            this.lblFreeCount = new System.Windows.Forms.Label();
            this.lblCzCount = new System.Windows.Forms.Label();
            this.lblTempCount = new System.Windows.Forms.Label();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.CbDepType = new System.Windows.Forms.ComboBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1145, 626);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1145, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(66, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(1079, 587);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.lblTempCount);
            this.groupBoxEdit.Controls.Add(this.lblCzCount);
            this.groupBoxEdit.Controls.Add(this.lblFreeCount);
            this.groupBoxEdit.Controls.Add(this.lblFixCount);
            this.groupBoxEdit.Controls.Add(this.label10);
            this.groupBoxEdit.Controls.Add(this.label9);
            this.groupBoxEdit.Controls.Add(this.label8);
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.CbDepType);
            this.groupBoxEdit.Controls.Add(this.cbxCardState);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.cbxOpt);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.txtUserNo);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.dtpMaxDate);
            this.groupBoxEdit.Controls.Add(this.cbxCardType);
            this.groupBoxEdit.Controls.Add(this.label16);
            this.groupBoxEdit.Controls.Add(this.label11);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.label15);
            this.groupBoxEdit.Controls.Add(this.txtUserName);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.txtSearchCarnum);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(1079, 132);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(64, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 587);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(64, 587);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 132);
            this.panelDataGrid.Size = new System.Drawing.Size(1079, 455);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.dataGridPager1.Size = new System.Drawing.Size(1079, 455);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 38;
            this.label4.Text = "人员编号";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(95, 57);
            this.txtUserNo.MaxLength = 20;
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(122, 23);
            this.txtUserNo.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(457, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 37;
            this.label2.Text = "至";
            // 
            // dtpMaxDate
            // 
            this.dtpMaxDate.Checked = false;
            this.dtpMaxDate.CustomFormat = "yyyy-MM-dd";
            this.dtpMaxDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMaxDate.Location = new System.Drawing.Point(483, 94);
            this.dtpMaxDate.Name = "dtpMaxDate";
            this.dtpMaxDate.ShowCheckBox = true;
            this.dtpMaxDate.Size = new System.Drawing.Size(116, 23);
            this.dtpMaxDate.TabIndex = 36;
            // 
            // cbxCardType
            // 
            this.cbxCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(329, 20);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(121, 25);
            this.cbxCardType.TabIndex = 35;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(259, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 17);
            this.label16.TabIndex = 34;
            this.label16.Text = "车场车类";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(259, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 30;
            this.label3.Text = "人员姓名";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(260, 97);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 17);
            this.label15.TabIndex = 32;
            this.label15.Text = "发行日期";
            // 
            // txtUserName
            // 
            this.txtUserName.EmptyMessage = null;
            this.txtUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserName.ErrorIcon")));
            this.txtUserName.ErrorMessage = null;
            this.txtUserName.Location = new System.Drawing.Point(329, 57);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(122, 23);
            this.txtUserName.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 28;
            this.label1.Text = "车牌号码";
            // 
            // txtSearchCarnum
            // 
            this.txtSearchCarnum.EmptyMessage = null;
            this.txtSearchCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSearchCarnum.ErrorIcon")));
            this.txtSearchCarnum.ErrorMessage = null;
            this.txtSearchCarnum.Location = new System.Drawing.Point(95, 21);
            this.txtSearchCarnum.MaxLength = 8;
            this.txtSearchCarnum.Name = "txtSearchCarnum";
            this.txtSearchCarnum.RegexExpression = null;
            this.txtSearchCarnum.Size = new System.Drawing.Size(122, 23);
            this.txtSearchCarnum.TabIndex = 29;
            // 
            // cbxOpt
            // 
            this.cbxOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOpt.FormattingEnabled = true;
            this.cbxOpt.Location = new System.Drawing.Point(571, 20);
            this.cbxOpt.Name = "cbxOpt";
            this.cbxOpt.Size = new System.Drawing.Size(121, 25);
            this.cbxOpt.TabIndex = 41;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(501, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 17);
            this.label5.TabIndex = 40;
            this.label5.Text = "操 作 员";
            // 
            // cbxCardState
            // 
            this.cbxCardState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCardState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCardState.FormattingEnabled = true;
            this.cbxCardState.Items.AddRange(new object[] {
            "正常使用",
            "未授权"});
            this.cbxCardState.Location = new System.Drawing.Point(571, 56);
            this.cbxCardState.Name = "cbxCardState";
            this.cbxCardState.Size = new System.Drawing.Size(121, 25);
            this.cbxCardState.TabIndex = 43;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(501, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 42;
            this.label6.Text = "使用状态";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(900, 96);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 44;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(707, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 21);
            this.label7.TabIndex = 45;
            this.label7.Text = "月租车";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(707, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 21);
            this.label8.TabIndex = 46;
            this.label8.Text = "免费车";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(882, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 17);
            this.label9.TabIndex = 47;
            this.label9.Text = "储值车";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(882, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 48;
            this.label10.Text = "临时车";
            // 
            // lblFixCount
            // 
            this.lblFixCount.BackColor = System.Drawing.SystemColors.InfoText;
            this.lblFixCount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFixCount.ForeColor = System.Drawing.Color.Chartreuse;
            this.lblFixCount.Location = new System.Drawing.Point(772, 24);
            this.lblFixCount.Name = "lblFixCount";
            this.lblFixCount.Size = new System.Drawing.Size(70, 26);
            this.lblFixCount.TabIndex = 49;
            this.lblFixCount.Text = "0";
            this.lblFixCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFreeCount
            // 
            this.lblFreeCount.BackColor = System.Drawing.SystemColors.InfoText;
            this.lblFreeCount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFreeCount.ForeColor = System.Drawing.Color.Chartreuse;
            this.lblFreeCount.Location = new System.Drawing.Point(772, 57);
            this.lblFreeCount.Name = "lblFreeCount";
            this.lblFreeCount.Size = new System.Drawing.Size(70, 26);
            this.lblFreeCount.TabIndex = 50;
            this.lblFreeCount.Text = "0";
            this.lblFreeCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCzCount
            // 
            this.lblCzCount.BackColor = System.Drawing.SystemColors.InfoText;
            this.lblCzCount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCzCount.ForeColor = System.Drawing.Color.Chartreuse;
            this.lblCzCount.Location = new System.Drawing.Point(929, 27);
            this.lblCzCount.Name = "lblCzCount";
            this.lblCzCount.Size = new System.Drawing.Size(70, 26);
            this.lblCzCount.TabIndex = 51;
            this.lblCzCount.Text = "0";
            this.lblCzCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTempCount
            // 
            this.lblTempCount.BackColor = System.Drawing.SystemColors.InfoText;
            this.lblTempCount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTempCount.ForeColor = System.Drawing.Color.Chartreuse;
            this.lblTempCount.Location = new System.Drawing.Point(929, 60);
            this.lblTempCount.Name = "lblTempCount";
            this.lblTempCount.Size = new System.Drawing.Size(70, 26);
            this.lblTempCount.TabIndex = 52;
            this.lblTempCount.Text = "0";
            this.lblTempCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.Checked = false;
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(330, 94);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.ShowCheckBox = true;
            this.dtpBegTime.Size = new System.Drawing.Size(121, 23);
            this.dtpBegTime.TabIndex = 53;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 17);
            this.label11.TabIndex = 30;
            this.label11.Text = "部门名称";
            // 
            // CbDepType
            // 
            this.CbDepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbDepType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbDepType.FormattingEnabled = true;
            this.CbDepType.Items.AddRange(new object[] {
            "正常使用",
            "异常状态"});
            this.CbDepType.Location = new System.Drawing.Point(96, 93);
            this.CbDepType.Name = "CbDepType";
            this.CbDepType.Size = new System.Drawing.Size(121, 25);
            this.CbDepType.TabIndex = 43;
            // 
            // Form_Report_VehicleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1145, 626);
            this.Name = "Form_Report_VehicleInfo";
            this.Text = "车辆授权报表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label4;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpMaxDate;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSearchCarnum;
        private System.Windows.Forms.ComboBox cbxOpt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxCardState;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblTempCount;
        private System.Windows.Forms.Label lblCzCount;
        private System.Windows.Forms.Label lblFreeCount;
        private System.Windows.Forms.Label lblFixCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.ComboBox CbDepType;
        private System.Windows.Forms.Label label11;
    }
}
