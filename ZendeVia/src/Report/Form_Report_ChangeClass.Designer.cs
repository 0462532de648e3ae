namespace ZendeVia.Report
{
    partial class Form_Report_ChangeClass
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZendeVia.Report.Form_Report_ChangeClass));
            this.dtpEndOptTime = new System.Windows.Forms.DateTimePicker();
            this.dtpBegOptTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(66, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(823, 377);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.cbxOptName);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.dtpEndOptTime);
            this.groupBoxEdit.Controls.Add(this.dtpBegOptTime);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Size = new System.Drawing.Size(823, 63);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(64, 39);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(64, 377);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 63);
            this.panelDataGrid.Size = new System.Drawing.Size(823, 314);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(823, 314);
            // 
            // dtpEndOptTime
            // 
            this.dtpEndOptTime.Checked = false;
            this.dtpEndOptTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndOptTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndOptTime.Location = new System.Drawing.Point(442, 23);
            this.dtpEndOptTime.Name = "dtpEndOptTime";
            this.dtpEndOptTime.ShowCheckBox = true;
            this.dtpEndOptTime.Size = new System.Drawing.Size(100, 21);
            this.dtpEndOptTime.TabIndex = 8;
            // 
            // dtpBegOptTime
            // 
            this.dtpBegOptTime.Checked = false;
            this.dtpBegOptTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegOptTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegOptTime.Location = new System.Drawing.Point(313, 23);
            this.dtpBegOptTime.Name = "dtpBegOptTime";
            this.dtpBegOptTime.ShowCheckBox = true;
            this.dtpBegOptTime.Size = new System.Drawing.Size(100, 21);
            this.dtpBegOptTime.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(253, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "交班时间";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(419, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "至";
            // 
            // cbxOptName
            // 
            this.cbxOptName.FormattingEnabled = true;
            this.cbxOptName.Location = new System.Drawing.Point(93, 24);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(121, 20);
            this.cbxOptName.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "交班操作员";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Location = new System.Drawing.Point(564, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // Form_Report_ChangeClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 416);
            this.Name = "Form_Report_ChangeClass";
            this.Text = "Form_Report_ChangeClass";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpEndOptTime;
        private System.Windows.Forms.DateTimePicker dtpBegOptTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxOptName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
    }
}
