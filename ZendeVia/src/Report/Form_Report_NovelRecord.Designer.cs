namespace ZendeVia.Report
{
    partial class Form_Report_NovelRecord
    {
        /// <summary> 必需的设计器变量 </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 清理所有正在使用的资源 </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_NovelRecord));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpBegOptTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEndOptTime = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVehicleNo = new System.Windows.Forms.TextBox();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pbxIn = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIn)).BeginInit();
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
            this.groupBoxEdit.Controls.Add(this.checkBox1);
            this.groupBoxEdit.Controls.Add(this.txtVehicleNo);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.cbxOptName);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.dtpEndOptTime);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.dtpBegOptTime);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label1);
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
            this.panelDataGrid.Controls.Add(this.panelImage);
            this.panelDataGrid.Location = new System.Drawing.Point(0, 75);
            this.panelDataGrid.Size = new System.Drawing.Size(855, 400);
            this.panelDataGrid.Controls.SetChildIndex(this.dataGridPager1, 0);
            this.panelDataGrid.Controls.SetChildIndex(this.panelImage, 0);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(855, 400);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(234, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作员名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 17);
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
            this.dtpBegOptTime.Location = new System.Drawing.Point(94, 12);
            this.dtpBegOptTime.Name = "dtpBegOptTime";
            this.dtpBegOptTime.Size = new System.Drawing.Size(155, 23);
            this.dtpBegOptTime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(255, 16);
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
            this.dtpEndOptTime.Location = new System.Drawing.Point(278, 12);
            this.dtpEndOptTime.Name = "dtpEndOptTime";
            this.dtpEndOptTime.Size = new System.Drawing.Size(165, 23);
            this.dtpEndOptTime.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(469, 40);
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
            this.cbxOptName.Location = new System.Drawing.Point(308, 43);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(135, 25);
            this.cbxOptName.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 8;
            this.label4.Text = "车牌号码";
            // 
            // txtVehicleNo
            // 
            this.txtVehicleNo.Location = new System.Drawing.Point(93, 44);
            this.txtVehicleNo.MaxLength = 8;
            this.txtVehicleNo.Name = "txtVehicleNo";
            this.txtVehicleNo.Size = new System.Drawing.Size(105, 23);
            this.txtVehicleNo.TabIndex = 9;
            // 
            // panelImage
            // 
            this.panelImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.panelImage.Controls.Add(this.pbxIn);
            this.panelImage.Location = new System.Drawing.Point(654, 6);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(198, 155);
            this.panelImage.TabIndex = 21;
            this.panelImage.Visible = false;
            // 
            // pbxIn
            // 
            this.pbxIn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbxIn.BackgroundImage")));
            this.pbxIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbxIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxIn.Location = new System.Drawing.Point(0, 0);
            this.pbxIn.Name = "pbxIn";
            this.pbxIn.Size = new System.Drawing.Size(196, 155);
            this.pbxIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxIn.TabIndex = 0;
            this.pbxIn.TabStop = false;
            this.pbxIn.DoubleClick += new System.EventHandler(this.pbxIn_DoubleClick);
            this.pbxIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseDown);
            this.pbxIn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxIn_MouseMove);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(469, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(75, 21);
            this.checkBox1.TabIndex = 10;
            this.checkBox1.Text = "显示图片";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Form_Report_NovelRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 514);
            this.Name = "Form_Report_NovelRecord";
            this.Text = "异常处理记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Report_SysLogInfo_FormClosing);
            this.Load += new System.EventHandler(this.Form_Report_NovelRecord_Load);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIn)).EndInit();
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
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Panel panelImage;
        private System.Windows.Forms.PictureBox pbxIn;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
