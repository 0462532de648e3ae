namespace ZendeVia
{
    partial class Form_Tcc_VehicleInfo_UnHanding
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_VehicleInfo_UnHanding));
            this.btnHanding = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxDept = new Tcc_UserLibriary.DeptConmboBoxTree();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.dtpMaxDate = new System.Windows.Forms.DateTimePicker();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.cmxSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.cmxSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(933, 416);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(933, 39);

            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(731, 377);

            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.btnHanding);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Size = new System.Drawing.Size(731, 163);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 163);
            this.panelDataGrid.Size = new System.Drawing.Size(731, 214);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.ContextMenuStrip = this.cmxSelect;
            this.dataGridPager1.Size = new System.Drawing.Size(731, 214);
            // 
            // btnHanding
            // 
            this.btnHanding.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHanding.BackgroundImage")));
            this.btnHanding.Location = new System.Drawing.Point(625, 121);
            this.btnHanding.Name = "btnHanding";
            this.btnHanding.Size = new System.Drawing.Size(75, 30);
            this.btnHanding.TabIndex = 25;
            this.btnHanding.Text = "恢复";
            this.btnHanding.UseVisualStyleBackColor = true;
            this.btnHanding.Click += new System.EventHandler(this.btnUnHanding_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxDept);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtUserNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpMaxDate);
            this.groupBox1.Controls.Add(this.cbxCardType);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.dtpBegTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSearchCarnum);
            this.groupBox1.Location = new System.Drawing.Point(14, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(605, 144);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆筛选";
            // 
            // cbxDept
            // 
            this.cbxDept.AbsoluteChildrenSelectableOnly = false;
            this.cbxDept.Imagelist = null;
            this.cbxDept.Location = new System.Drawing.Point(108, 117);
            this.cbxDept.Name = "cbxDept";
            this.cbxDept.SelectedNode = null;
            this.cbxDept.Size = new System.Drawing.Size(153, 21);
            this.cbxDept.TabIndex = 49;
            this.cbxDept.TreeNodeChangeDel = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(38, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 48;
            this.label11.Text = "所属部门";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Location = new System.Drawing.Point(390, 110);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 26;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(38, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "人员编号";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(108, 50);
            this.txtUserNo.MaxLength = 20;
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(122, 21);
            this.txtUserNo.TabIndex = 29;
            this.txtUserNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserNo_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(283, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "至";
            // 
            // dtpMaxDate
            // 
            this.dtpMaxDate.Checked = false;
            this.dtpMaxDate.CustomFormat = "yyyy-MM-dd";
            this.dtpMaxDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMaxDate.Location = new System.Drawing.Point(320, 83);
            this.dtpMaxDate.Name = "dtpMaxDate";
            this.dtpMaxDate.ShowCheckBox = true;
            this.dtpMaxDate.Size = new System.Drawing.Size(145, 21);
            this.dtpMaxDate.TabIndex = 24;
            // 
            // cbxCardType
            // 
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(344, 18);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(121, 20);
            this.cbxCardType.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(274, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "车场车类";
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.Checked = false;
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(108, 83);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.ShowCheckBox = true;
            this.dtpBegTime.Size = new System.Drawing.Size(154, 21);
            this.dtpBegTime.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "人员姓名";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(38, 87);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "发行日期";
            // 
            // txtUserName
            // 
            this.txtUserName.EmptyMessage = null;
            this.txtUserName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserName.ErrorIcon")));
            this.txtUserName.ErrorMessage = null;
            this.txtUserName.Location = new System.Drawing.Point(344, 50);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(122, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "车牌号码";
            // 
            // txtSearchCarnum
            // 
            this.txtSearchCarnum.EmptyMessage = null;
            this.txtSearchCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtSearchCarnum.ErrorIcon")));
            this.txtSearchCarnum.ErrorMessage = null;
            this.txtSearchCarnum.Location = new System.Drawing.Point(108, 19);
            this.txtSearchCarnum.MaxLength = 8;
            this.txtSearchCarnum.Name = "txtSearchCarnum";
            this.txtSearchCarnum.RegexExpression = null;
            this.txtSearchCarnum.Size = new System.Drawing.Size(122, 21);
            this.txtSearchCarnum.TabIndex = 1;
            this.txtSearchCarnum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchCarnum_KeyPress);
            // 
            // cmxSelect
            // 
            this.cmxSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectAll,
            this.tsmUnSelect,
            this.tsmFx});
            this.cmxSelect.Name = "cmxSelect";
            this.cmxSelect.Size = new System.Drawing.Size(113, 70);
            this.cmxSelect.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmxSelect_ItemClicked);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsmSelectAll.Text = "全选";
            // 
            // tsmUnSelect
            // 
            this.tsmUnSelect.Name = "tsmUnSelect";
            this.tsmUnSelect.Size = new System.Drawing.Size(112, 22);
            this.tsmUnSelect.Text = "全不选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // Form_Tcc_VehicleInfo_UnHanding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 416);
            this.Name = "Form_Tcc_VehicleInfo_UnHanding";
            this.Text = "车辆恢复";
            this.Controls.SetChildIndex(this.panelDataMng, 0);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.cmxSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnHanding;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpMaxDate;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSearchCarnum;
        private System.Windows.Forms.ContextMenuStrip cmxSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;
        private System.Windows.Forms.Label label4;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;
        private System.Windows.Forms.Button btnSearch;
        private Tcc_UserLibriary.DeptConmboBoxTree cbxDept;
        private System.Windows.Forms.Label label11;
    }
}
