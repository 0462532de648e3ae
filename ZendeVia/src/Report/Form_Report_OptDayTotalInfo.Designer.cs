namespace ZendeVia.Report
{
    partial class Form_Report_OptDayTotalInfo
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_OptDayTotalInfo));
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEndOptTime = new System.Windows.Forms.DateTimePicker();
            this.dtpBegOptTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.rdoDay = new System.Windows.Forms.RadioButton();
            this.rdoMonth = new System.Windows.Forms.RadioButton();
            this.rdoYear = new System.Windows.Forms.RadioButton();
            this.panelDay = new System.Windows.Forms.Panel();
            this.panelMonth = new System.Windows.Forms.Panel();
            this.dtpMonthBeg = new System.Windows.Forms.DateTimePicker();
            this.dtpMonthEnd = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelYear = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpYear = new System.Windows.Forms.DateTimePicker();
            this.cbxArea = new System.Windows.Forms.ComboBox();
            this.rdoOpt = new System.Windows.Forms.RadioButton();
            this.rdoArea = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.panelDay.SuspendLayout();
            this.panelMonth.SuspendLayout();
            this.panelYear.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1017, 601);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1017, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(12, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(1005, 562);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.panel1);
            this.groupBoxEdit.Controls.Add(this.panelDay);
            this.groupBoxEdit.Controls.Add(this.rdoYear);
            this.groupBoxEdit.Controls.Add(this.rdoMonth);
            this.groupBoxEdit.Controls.Add(this.rdoDay);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.btnUpdate);
            this.groupBoxEdit.Controls.Add(this.btnDelete);
            this.groupBoxEdit.Controls.Add(this.panelYear);
            this.groupBoxEdit.Controls.Add(this.panelMonth);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(1005, 91);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(10, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 562);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(10, 562);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 91);
            this.panelDataGrid.Size = new System.Drawing.Size(1005, 471);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(1005, 471);
            // 
            // cbxOptName
            // 
            this.cbxOptName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOptName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOptName.FormattingEnabled = true;
            this.cbxOptName.Location = new System.Drawing.Point(80, 4);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(96, 25);
            this.cbxOptName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "至";
            // 
            // dtpEndOptTime
            // 
            this.dtpEndOptTime.Checked = false;
            this.dtpEndOptTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndOptTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndOptTime.Location = new System.Drawing.Point(205, 9);
            this.dtpEndOptTime.Name = "dtpEndOptTime";
            this.dtpEndOptTime.Size = new System.Drawing.Size(104, 23);
            this.dtpEndOptTime.TabIndex = 12;
            // 
            // dtpBegOptTime
            // 
            this.dtpBegOptTime.Checked = false;
            this.dtpBegOptTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegOptTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegOptTime.Location = new System.Drawing.Point(70, 9);
            this.dtpBegOptTime.Name = "dtpBegOptTime";
            this.dtpBegOptTime.Size = new System.Drawing.Size(105, 23);
            this.dtpBegOptTime.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "统计日期";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(285, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Location = new System.Drawing.Point(366, 10);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 30);
            this.btnUpdate.TabIndex = 15;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Location = new System.Drawing.Point(447, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 30);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // rdoDay
            // 
            this.rdoDay.AutoSize = true;
            this.rdoDay.Checked = true;
            this.rdoDay.Location = new System.Drawing.Point(25, 17);
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.Size = new System.Drawing.Size(62, 21);
            this.rdoDay.TabIndex = 15;
            this.rdoDay.TabStop = true;
            this.rdoDay.Text = "日报表";
            this.rdoDay.UseVisualStyleBackColor = true;
            this.rdoDay.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // rdoMonth
            // 
            this.rdoMonth.AutoSize = true;
            this.rdoMonth.Location = new System.Drawing.Point(107, 17);
            this.rdoMonth.Name = "rdoMonth";
            this.rdoMonth.Size = new System.Drawing.Size(62, 21);
            this.rdoMonth.TabIndex = 16;
            this.rdoMonth.Text = "月报表";
            this.rdoMonth.UseVisualStyleBackColor = true;
            this.rdoMonth.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // rdoYear
            // 
            this.rdoYear.AutoSize = true;
            this.rdoYear.Location = new System.Drawing.Point(191, 17);
            this.rdoYear.Name = "rdoYear";
            this.rdoYear.Size = new System.Drawing.Size(62, 21);
            this.rdoYear.TabIndex = 17;
            this.rdoYear.Text = "年报表";
            this.rdoYear.UseVisualStyleBackColor = true;
            this.rdoYear.CheckedChanged += new System.EventHandler(this.rdoDay_CheckedChanged);
            // 
            // panelDay
            // 
            this.panelDay.Controls.Add(this.label3);
            this.panelDay.Controls.Add(this.dtpBegOptTime);
            this.panelDay.Controls.Add(this.dtpEndOptTime);
            this.panelDay.Controls.Add(this.label2);
            this.panelDay.Location = new System.Drawing.Point(405, 42);
            this.panelDay.Name = "panelDay";
            this.panelDay.Size = new System.Drawing.Size(417, 43);
            this.panelDay.TabIndex = 18;
            // 
            // panelMonth
            // 
            this.panelMonth.Controls.Add(this.dtpMonthBeg);
            this.panelMonth.Controls.Add(this.dtpMonthEnd);
            this.panelMonth.Controls.Add(this.label5);
            this.panelMonth.Controls.Add(this.label6);
            this.panelMonth.Location = new System.Drawing.Point(405, 42);
            this.panelMonth.Name = "panelMonth";
            this.panelMonth.Size = new System.Drawing.Size(318, 43);
            this.panelMonth.TabIndex = 19;
            this.panelMonth.Visible = false;
            // 
            // dtpMonthBeg
            // 
            this.dtpMonthBeg.Checked = false;
            this.dtpMonthBeg.CustomFormat = "yyyy-MM-dd";
            this.dtpMonthBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthBeg.Location = new System.Drawing.Point(63, 9);
            this.dtpMonthBeg.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpMonthBeg.Name = "dtpMonthBeg";
            this.dtpMonthBeg.Size = new System.Drawing.Size(100, 23);
            this.dtpMonthBeg.TabIndex = 15;
            // 
            // dtpMonthEnd
            // 
            this.dtpMonthEnd.Checked = false;
            this.dtpMonthEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpMonthEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonthEnd.Location = new System.Drawing.Point(196, 9);
            this.dtpMonthEnd.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpMonthEnd.Name = "dtpMonthEnd";
            this.dtpMonthEnd.Size = new System.Drawing.Size(100, 23);
            this.dtpMonthEnd.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "统计月份";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(173, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 17);
            this.label6.TabIndex = 13;
            this.label6.Text = "至";
            // 
            // panelYear
            // 
            this.panelYear.Controls.Add(this.label4);
            this.panelYear.Controls.Add(this.dtpYear);
            this.panelYear.Location = new System.Drawing.Point(405, 42);
            this.panelYear.Name = "panelYear";
            this.panelYear.Size = new System.Drawing.Size(344, 43);
            this.panelYear.TabIndex = 20;
            this.panelYear.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 10;
            this.label4.Text = "统计年份";
            // 
            // dtpYear
            // 
            this.dtpYear.Checked = false;
            this.dtpYear.CustomFormat = "yyyy";
            this.dtpYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpYear.Location = new System.Drawing.Point(67, 9);
            this.dtpYear.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpYear.Name = "dtpYear";
            this.dtpYear.ShowUpDown = true;
            this.dtpYear.Size = new System.Drawing.Size(100, 23);
            this.dtpYear.TabIndex = 11;
            // 
            // cbxArea
            // 
            this.cbxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArea.Enabled = false;
            this.cbxArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxArea.FormattingEnabled = true;
            this.cbxArea.Location = new System.Drawing.Point(263, 5);
            this.cbxArea.Name = "cbxArea";
            this.cbxArea.Size = new System.Drawing.Size(96, 25);
            this.cbxArea.TabIndex = 57;
            // 
            // rdoOpt
            // 
            this.rdoOpt.AutoSize = true;
            this.rdoOpt.Checked = true;
            this.rdoOpt.Location = new System.Drawing.Point(6, 6);
            this.rdoOpt.Name = "rdoOpt";
            this.rdoOpt.Size = new System.Drawing.Size(74, 21);
            this.rdoOpt.TabIndex = 59;
            this.rdoOpt.TabStop = true;
            this.rdoOpt.Text = "按操作员";
            this.rdoOpt.UseVisualStyleBackColor = true;
            this.rdoOpt.CheckedChanged += new System.EventHandler(this.rdoOpt_CheckedChanged);
            // 
            // rdoArea
            // 
            this.rdoArea.AutoSize = true;
            this.rdoArea.Location = new System.Drawing.Point(189, 7);
            this.rdoArea.Name = "rdoArea";
            this.rdoArea.Size = new System.Drawing.Size(74, 21);
            this.rdoArea.TabIndex = 60;
            this.rdoArea.Text = "按停车场";
            this.rdoArea.UseVisualStyleBackColor = true;
            this.rdoArea.CheckedChanged += new System.EventHandler(this.rdoOpt_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoOpt);
            this.panel1.Controls.Add(this.rdoArea);
            this.panel1.Controls.Add(this.cbxOptName);
            this.panel1.Controls.Add(this.cbxArea);
            this.panel1.Location = new System.Drawing.Point(19, 47);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(374, 32);
            this.panel1.TabIndex = 61;
            // 
            // Form_Report_OptDayTotalInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 601);
            this.Name = "Form_Report_OptDayTotalInfo";
            this.Text = "Form_Report_OptDayTotalInfo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.panelDay.ResumeLayout(false);
            this.panelDay.PerformLayout();
            this.panelMonth.ResumeLayout(false);
            this.panelMonth.PerformLayout();
            this.panelYear.ResumeLayout(false);
            this.panelYear.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxOptName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndOptTime;
        private System.Windows.Forms.DateTimePicker dtpBegOptTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.RadioButton rdoYear;
        private System.Windows.Forms.RadioButton rdoMonth;
        private System.Windows.Forms.RadioButton rdoDay;
        private System.Windows.Forms.Panel panelDay;
        private System.Windows.Forms.Panel panelMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelYear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpYear;
        private System.Windows.Forms.DateTimePicker dtpMonthEnd;
        private System.Windows.Forms.DateTimePicker dtpMonthBeg;
        private System.Windows.Forms.ComboBox cbxArea;
        private System.Windows.Forms.RadioButton rdoArea;
        private System.Windows.Forms.RadioButton rdoOpt;
        private System.Windows.Forms.Panel panel1;
    }
}
