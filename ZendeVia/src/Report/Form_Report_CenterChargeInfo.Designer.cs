namespace ZendeVia.Report {
    partial class Form_Report_CenterChargeInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_CenterChargeInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxColumnCombobox = new System.Windows.Forms.ComboBox();
            this.cbxUserCardType = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.cbxInOptName = new System.Windows.Forms.ComboBox();
            this.lblFree = new System.Windows.Forms.Label();
            this.lblss = new System.Windows.Forms.Label();
            this.lblys = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxCommon = new System.Windows.Forms.ComboBox();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1037, 664);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1037, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(54, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(983, 625);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.lblFree);
            this.groupBoxEdit.Controls.Add(this.cbxCommon);
            this.groupBoxEdit.Controls.Add(this.lblss);
            this.groupBoxEdit.Controls.Add(this.lblys);
            this.groupBoxEdit.Controls.Add(this.cbxInOptName);
            this.groupBoxEdit.Controls.Add(this.label8);
            this.groupBoxEdit.Controls.Add(this.btnQuery);
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.cbxUserCardType);
            this.groupBoxEdit.Controls.Add(this.cbxColumnCombobox);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.cbxOptName);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(983, 106);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(52, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 625);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(52, 625);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 106);
            this.panelDataGrid.Size = new System.Drawing.Size(983, 519);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(983, 519);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "车牌号码";
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(73, 24);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(96, 23);
            this.txtCarnum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "缴费时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(383, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(405, 25);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(108, 23);
            this.dtpEndTime.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Location = new System.Drawing.Point(7, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "收费操作员";
            // 
            // cbxOptName
            // 
            this.cbxOptName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOptName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOptName.FormattingEnabled = true;
            this.cbxOptName.Location = new System.Drawing.Point(73, 54);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(96, 25);
            this.cbxOptName.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(215, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "选择条件";
            // 
            // cbxColumnCombobox
            // 
            this.cbxColumnCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxColumnCombobox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxColumnCombobox.FormattingEnabled = true;
            this.cbxColumnCombobox.Location = new System.Drawing.Point(274, 58);
            this.cbxColumnCombobox.Name = "cbxColumnCombobox";
            this.cbxColumnCombobox.Size = new System.Drawing.Size(110, 25);
            this.cbxColumnCombobox.TabIndex = 9;
            this.cbxColumnCombobox.SelectedIndexChanged += new System.EventHandler(this.cbxColumnCombobox_SelectedIndexChanged);
            // 
            // cbxUserCardType
            // 
            this.cbxUserCardType.FormattingEnabled = true;
            this.cbxUserCardType.Location = new System.Drawing.Point(396, 57);
            this.cbxUserCardType.Name = "cbxUserCardType";
            this.cbxUserCardType.Size = new System.Drawing.Size(117, 25);
            this.cbxUserCardType.TabIndex = 10;
            this.cbxUserCardType.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.BackgroundImage")));
            this.btnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Location = new System.Drawing.Point(535, 51);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 30);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cbxInOptName
            // 
            this.cbxInOptName.FormattingEnabled = true;
            this.cbxInOptName.Location = new System.Drawing.Point(396, 58);
            this.cbxInOptName.Name = "cbxInOptName";
            this.cbxInOptName.Size = new System.Drawing.Size(117, 25);
            this.cbxInOptName.TabIndex = 12;
            this.cbxInOptName.Visible = false;
            // 
            // lblFree
            // 
            this.lblFree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(55)))), ((int)(((byte)(123)))));
            this.lblFree.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(233)))), ((int)(((byte)(23)))));
            this.lblFree.Location = new System.Drawing.Point(720, 71);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(88, 26);
            this.lblFree.TabIndex = 5;
            this.lblFree.Text = "0.00元";
            this.lblFree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblss
            // 
            this.lblss.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(55)))), ((int)(((byte)(123)))));
            this.lblss.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(233)))), ((int)(((byte)(23)))));
            this.lblss.Location = new System.Drawing.Point(720, 42);
            this.lblss.Name = "lblss";
            this.lblss.Size = new System.Drawing.Size(88, 26);
            this.lblss.TabIndex = 4;
            this.lblss.Text = "0.00元";
            this.lblss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblys
            // 
            this.lblys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(55)))), ((int)(((byte)(123)))));
            this.lblys.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(233)))), ((int)(((byte)(23)))));
            this.lblys.Location = new System.Drawing.Point(720, 13);
            this.lblys.Name = "lblys";
            this.lblys.Size = new System.Drawing.Size(88, 26);
            this.lblys.TabIndex = 3;
            this.lblys.Text = "0.00元";
            this.lblys.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label8.Location = new System.Drawing.Point(649, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 19);
            this.label8.TabIndex = 2;
            this.label8.Text = "免费金额";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label7.Location = new System.Drawing.Point(649, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 19);
            this.label7.TabIndex = 1;
            this.label7.Text = "实收金额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label6.Location = new System.Drawing.Point(649, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 19);
            this.label6.TabIndex = 0;
            this.label6.Text = "应收金额";
            // 
            // cbxCommon
            // 
            this.cbxCommon.FormattingEnabled = true;
            this.cbxCommon.Location = new System.Drawing.Point(396, 57);
            this.cbxCommon.Name = "cbxCommon";
            this.cbxCommon.Size = new System.Drawing.Size(117, 25);
            this.cbxCommon.TabIndex = 15;
            this.cbxCommon.Visible = false;
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(274, 23);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.Size = new System.Drawing.Size(108, 23);
            this.dtpBegTime.TabIndex = 16;
            // 
            // Form_Report_CenterChargeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1037, 664);
            this.Name = "Form_Report_CenterChargeInfo";
            this.Text = "中央收费报表";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxOptName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxUserCardType;
        private System.Windows.Forms.ComboBox cbxColumnCombobox;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ComboBox cbxInOptName;
        private System.Windows.Forms.Label lblFree;
        private System.Windows.Forms.Label lblss;
        private System.Windows.Forms.Label lblys;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbxCommon;
        private System.Windows.Forms.DateTimePicker dtpBegTime;

    }
}
