namespace ZendeVia
{
    partial class Form_Tcc_VehicleInfo_BackCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_VehicleInfo_BackCard));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxDept = new Tcc_UserLibriary.DeptConmboBoxTree();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUserNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.dtpRechargeMaxDate = new System.Windows.Forms.DateTimePicker();
            this.cbxCardType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpRechargeBegTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtUserName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnBackCard = new System.Windows.Forms.Button();
            this.txtMoney = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.cmxSelectAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.cmxSelectAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1099, 416);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1099, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(897, 377);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.groupBox2);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Size = new System.Drawing.Size(897, 225);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 225);
            this.panelDataGrid.Size = new System.Drawing.Size(897, 152);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.ContextMenuStrip = this.cmxSelectAll;
            this.dataGridPager1.Size = new System.Drawing.Size(897, 152);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxDept);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtUserNo);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpRechargeMaxDate);
            this.groupBox1.Controls.Add(this.cbxCardType);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.dtpRechargeBegTime);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtUserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSearchCarnum);
            this.groupBox1.Location = new System.Drawing.Point(6, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(634, 140);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆筛选";
            // 
            // cbxDept
            // 
            this.cbxDept.AbsoluteChildrenSelectableOnly = false;
            this.cbxDept.Imagelist = null;
            this.cbxDept.Location = new System.Drawing.Point(106, 109);
            this.cbxDept.Name = "cbxDept";
            this.cbxDept.SelectedNode = null;
            this.cbxDept.Size = new System.Drawing.Size(171, 21);
            this.cbxDept.TabIndex = 49;
            this.cbxDept.TreeNodeChangeDel = null;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.Location = new System.Drawing.Point(298, 106);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(36, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 48;
            this.label11.Text = "所属部门";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "人员编号";
            // 
            // txtUserNo
            // 
            this.txtUserNo.EmptyMessage = null;
            this.txtUserNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtUserNo.ErrorIcon")));
            this.txtUserNo.ErrorMessage = null;
            this.txtUserNo.Location = new System.Drawing.Point(106, 48);
            this.txtUserNo.MaxLength = 20;
            this.txtUserNo.Name = "txtUserNo";
            this.txtUserNo.RegexExpression = null;
            this.txtUserNo.Size = new System.Drawing.Size(122, 21);
            this.txtUserNo.TabIndex = 31;
            this.txtUserNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(287, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 25;
            this.label2.Text = "至";
            // 
            // dtpRechargeMaxDate
            // 
            this.dtpRechargeMaxDate.Checked = false;
            this.dtpRechargeMaxDate.CustomFormat = "yyyy-MM-dd";
            this.dtpRechargeMaxDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRechargeMaxDate.Location = new System.Drawing.Point(315, 79);
            this.dtpRechargeMaxDate.Name = "dtpRechargeMaxDate";
            this.dtpRechargeMaxDate.ShowCheckBox = true;
            this.dtpRechargeMaxDate.Size = new System.Drawing.Size(173, 21);
            this.dtpRechargeMaxDate.TabIndex = 24;
            // 
            // cbxCardType
            // 
            this.cbxCardType.FormattingEnabled = true;
            this.cbxCardType.Location = new System.Drawing.Point(366, 19);
            this.cbxCardType.Name = "cbxCardType";
            this.cbxCardType.Size = new System.Drawing.Size(121, 20);
            this.cbxCardType.TabIndex = 23;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(296, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "车场车类";
            // 
            // dtpRechargeBegTime
            // 
            this.dtpRechargeBegTime.Checked = false;
            this.dtpRechargeBegTime.CustomFormat = "yyyy-MM-dd";
            this.dtpRechargeBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRechargeBegTime.Location = new System.Drawing.Point(106, 78);
            this.dtpRechargeBegTime.Name = "dtpRechargeBegTime";
            this.dtpRechargeBegTime.ShowCheckBox = true;
            this.dtpRechargeBegTime.Size = new System.Drawing.Size(171, 21);
            this.dtpRechargeBegTime.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(296, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "人员姓名";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(36, 82);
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
            this.txtUserName.Location = new System.Drawing.Point(366, 48);
            this.txtUserName.MaxLength = 20;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.RegexExpression = null;
            this.txtUserName.Size = new System.Drawing.Size(122, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 23);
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
            this.txtSearchCarnum.Location = new System.Drawing.Point(106, 19);
            this.txtSearchCarnum.MaxLength = 8;
            this.txtSearchCarnum.Name = "txtSearchCarnum";
            this.txtSearchCarnum.RegexExpression = null;
            this.txtSearchCarnum.Size = new System.Drawing.Size(122, 21);
            this.txtSearchCarnum.TabIndex = 1;
            this.txtSearchCarnum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchCarnum_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnBackCard);
            this.groupBox2.Controls.Add(this.txtMoney);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Location = new System.Drawing.Point(6, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(634, 57);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "注销区域";
            // 
            // btnBackCard
            // 
            this.btnBackCard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackCard.BackgroundImage")));
            this.btnBackCard.Location = new System.Drawing.Point(298, 17);
            this.btnBackCard.Name = "btnBackCard";
            this.btnBackCard.Size = new System.Drawing.Size(75, 30);
            this.btnBackCard.TabIndex = 12;
            this.btnBackCard.Text = "注销";
            this.btnBackCard.UseVisualStyleBackColor = true;
            this.btnBackCard.Click += new System.EventHandler(this.btnBackCard_Click);
            // 
            // txtMoney
            // 
            this.txtMoney.EmptyMessage = null;
            this.txtMoney.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtMoney.ErrorIcon")));
            this.txtMoney.ErrorMessage = "请输入正确的收费金额";
            this.txtMoney.IsValidate = true;
            this.txtMoney.Location = new System.Drawing.Point(106, 22);
            this.txtMoney.MaxLength = 6;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.RegexExpression = "^\\d+(\\.\\d+)?$";
            this.txtMoney.Size = new System.Drawing.Size(122, 21);
            this.txtMoney.TabIndex = 11;
            this.txtMoney.Text = "0";
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(36, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 10;
            this.label17.Text = "退还金额";
            // 
            // cmxSelectAll
            // 
            this.cmxSelectAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectAll,
            this.tsmUnCheck,
            this.tsmFx});
            this.cmxSelectAll.Name = "cmxSelectAll";
            this.cmxSelectAll.Size = new System.Drawing.Size(113, 70);
            this.cmxSelectAll.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmxSelectAll_ItemClicked);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsmSelectAll.Text = "全选";
            // 
            // tsmUnCheck
            // 
            this.tsmUnCheck.Name = "tsmUnCheck";
            this.tsmUnCheck.Size = new System.Drawing.Size(112, 22);
            this.tsmUnCheck.Text = "全不选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // Form_Tcc_VehicleInfo_BackCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 416);
            this.Name = "Form_Tcc_VehicleInfo_BackCard";
            this.Text = "车辆注销";
            this.Controls.SetChildIndex(this.panelDataMng, 0);
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.cmxSelectAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpRechargeMaxDate;
        private System.Windows.Forms.ComboBox cbxCardType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpRechargeBegTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserName;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtSearchCarnum;
        private System.Windows.Forms.GroupBox groupBox2;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnBackCard;
        private System.Windows.Forms.ContextMenuStrip cmxSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmUnCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;

        private System.Windows.Forms.Label label4;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtUserNo;

        private System.Windows.Forms.Button btnSearch;
        private Tcc_UserLibriary.DeptConmboBoxTree cbxDept;
        private System.Windows.Forms.Label label11;
    }
}
