namespace ZendeVia.Report
{
    partial class Form_Report_VehicleTerm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpBegDate;
        private System.Windows.Forms.RadioButton rdoOther;
        private System.Windows.Forms.RadioButton rdoCurrentMonth;
        private System.Windows.Forms.RadioButton rdoCurrentDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_VehicleTerm));
            this.rdoCurrentDay = new System.Windows.Forms.RadioButton();
            this.rdoCurrentMonth = new System.Windows.Forms.RadioButton();
            this.rdoOther = new System.Windows.Forms.RadioButton();
            this.dtpBegDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(945, 585);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(945, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(743, 546);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.dtpEndDate);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.dtpBegDate);
            this.groupBoxEdit.Controls.Add(this.rdoOther);
            this.groupBoxEdit.Controls.Add(this.rdoCurrentMonth);
            this.groupBoxEdit.Controls.Add(this.rdoCurrentDay);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(743, 55);
            // 
            // splitter1
            // 
            this.splitter1.Size = new System.Drawing.Size(2, 546);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(200, 546);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 55);
            this.panelDataGrid.Size = new System.Drawing.Size(743, 491);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(743, 491);
            // 
            // rdoCurrentDay
            // 
            this.rdoCurrentDay.AutoSize = true;
            this.rdoCurrentDay.Location = new System.Drawing.Point(17, 21);
            this.rdoCurrentDay.Name = "rdoCurrentDay";
            this.rdoCurrentDay.Size = new System.Drawing.Size(98, 21);
            this.rdoCurrentDay.TabIndex = 0;
            this.rdoCurrentDay.TabStop = true;
            this.rdoCurrentDay.Text = "当天到期车辆";
            this.rdoCurrentDay.UseVisualStyleBackColor = true;
            this.rdoCurrentDay.CheckedChanged += new System.EventHandler(this.rdoCurrentDay_CheckedChanged);
            // 
            // rdoCurrentMonth
            // 
            this.rdoCurrentMonth.AutoSize = true;
            this.rdoCurrentMonth.Location = new System.Drawing.Point(118, 21);
            this.rdoCurrentMonth.Name = "rdoCurrentMonth";
            this.rdoCurrentMonth.Size = new System.Drawing.Size(98, 21);
            this.rdoCurrentMonth.TabIndex = 1;
            this.rdoCurrentMonth.TabStop = true;
            this.rdoCurrentMonth.Text = "当月到期车辆";
            this.rdoCurrentMonth.UseVisualStyleBackColor = true;
            this.rdoCurrentMonth.CheckedChanged += new System.EventHandler(this.rdoCurrentDay_CheckedChanged);
            // 
            // rdoOther
            // 
            this.rdoOther.AutoSize = true;
            this.rdoOther.Location = new System.Drawing.Point(219, 21);
            this.rdoOther.Name = "rdoOther";
            this.rdoOther.Size = new System.Drawing.Size(74, 21);
            this.rdoOther.TabIndex = 2;
            this.rdoOther.TabStop = true;
            this.rdoOther.Text = "其他时间";
            this.rdoOther.UseVisualStyleBackColor = true;
            this.rdoOther.CheckedChanged += new System.EventHandler(this.rdoCurrentDay_CheckedChanged);
            // 
            // dtpBegDate
            // 
            this.dtpBegDate.CustomFormat = "yyyy-MM-dd";
            this.dtpBegDate.Enabled = false;
            this.dtpBegDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegDate.Location = new System.Drawing.Point(295, 19);
            this.dtpBegDate.Name = "dtpBegDate";
            this.dtpBegDate.Size = new System.Drawing.Size(98, 23);
            this.dtpBegDate.TabIndex = 3;
            this.dtpBegDate.ValueChanged += new System.EventHandler(this.dtpBegDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(524, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "车牌号码";
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(582, 18);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(100, 23);
            this.txtCarnum.TabIndex = 5;
            this.txtCarnum.TextChanged += new System.EventHandler(this.txtCarnum_TextChanged);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Enabled = false;
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(416, 18);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(98, 23);
            this.dtpEndDate.TabIndex = 6;
            this.dtpEndDate.ValueChanged += new System.EventHandler(this.dtpBegDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(396, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "到";
            // 
            // Form_Report_VehicleTerm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 585);
            this.Name = "Form_Report_VehicleTerm";
            this.Text = "车辆期限查询";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
