namespace ZendeVia.Report
{
    partial class Form_Report_SysLogInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_SysLogInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpBegOptTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEndOptTime = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtModuleName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtActionDesc = new System.Windows.Forms.TextBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(896, 514);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(896, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(41, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(855, 475);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.txtActionDesc);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.txtModuleName);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.cbxOptName);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.dtpEndOptTime);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.dtpBegOptTime);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(855, 75);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(39, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 475);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(39, 475);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 75);
            this.panelDataGrid.Size = new System.Drawing.Size(855, 400);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(855, 400);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作员名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(267, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "操作时间";
            // 
            // dtpBegOptTime
            // 
            this.dtpBegOptTime.CalendarTitleBackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtpBegOptTime.Checked = false;
            this.dtpBegOptTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegOptTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegOptTime.Location = new System.Drawing.Point(328, 15);
            this.dtpBegOptTime.Name = "dtpBegOptTime";
            this.dtpBegOptTime.ShowCheckBox = true;
            this.dtpBegOptTime.Size = new System.Drawing.Size(178, 23);
            this.dtpBegOptTime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(512, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "至";
            // 
            // dtpEndOptTime
            // 
            this.dtpEndOptTime.Checked = false;
            this.dtpEndOptTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndOptTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndOptTime.Location = new System.Drawing.Point(538, 13);
            this.dtpEndOptTime.Name = "dtpEndOptTime";
            this.dtpEndOptTime.ShowCheckBox = true;
            this.dtpEndOptTime.Size = new System.Drawing.Size(180, 23);
            this.dtpEndOptTime.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(643, 39);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cbxOptName
            // 
            this.cbxOptName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOptName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOptName.FormattingEnabled = true;
            this.cbxOptName.Location = new System.Drawing.Point(93, 17);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(132, 25);
            this.cbxOptName.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "功能模块名称";
            // 
            // txtModuleName
            // 
            this.txtModuleName.Location = new System.Drawing.Point(93, 44);
            this.txtModuleName.MaxLength = 32;
            this.txtModuleName.Name = "txtModuleName";
            this.txtModuleName.Size = new System.Drawing.Size(132, 23);
            this.txtModuleName.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(245, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "相关操作描述";
            // 
            // txtActionDesc
            // 
            this.txtActionDesc.Location = new System.Drawing.Point(328, 42);
            this.txtActionDesc.MaxLength = 64;
            this.txtActionDesc.Name = "txtActionDesc";
            this.txtActionDesc.Size = new System.Drawing.Size(286, 23);
            this.txtActionDesc.TabIndex = 11;
            // 
            // Form_Report_SysLogInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 514);
            this.Name = "Form_Report_SysLogInfo";
            this.Text = "操作日志管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Report_SysLogInfo_FormClosing);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpEndOptTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpBegOptTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cbxOptName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtModuleName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtActionDesc;
    }
}
