namespace ZendeVia
{
    partial class Form_Pub_DeptInfo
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Pub_DeptInfo));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textDeptDutys = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textDeptName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textDeptCode = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.textFatherCode = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.deptTreeView1 = new Tcc_UserLibriary.DeptTreeView();
            this.btSelect = new System.Windows.Forms.Button();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelTree1.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(820, 416);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(820, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(618, 377);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.btSelect);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.textFatherCode);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.textRemark);
            this.groupBoxEdit.Controls.Add(this.textDeptDutys);
            this.groupBoxEdit.Controls.Add(this.textDeptName);
            this.groupBoxEdit.Controls.Add(this.textDeptCode);
            this.groupBoxEdit.Size = new System.Drawing.Size(618, 134);
            // 
            // splitter1
            // 
            this.splitter1.Visible = true;
            // 
            // panelTree1
            // 
            this.panelTree1.Controls.Add(this.deptTreeView1);
            this.panelTree1.Visible = true;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 134);
            this.panelDataGrid.Size = new System.Drawing.Size(618, 243);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(618, 243);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 31;
            this.label3.Text = "备    注";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(296, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 30;
            this.label4.Text = "部门名称";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 29;
            this.label2.Text = "部门主管";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "部门编号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new System.Drawing.Point(100, 97);
            this.textRemark.MaxLength = 64;
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new System.Drawing.Size(428, 21);
            this.textRemark.TabIndex = 27;
            this.textRemark.Tag = "InitEvent";
            // 
            // textDeptDutys
            // 
            this.textDeptDutys.EmptyMessage = null;
            this.textDeptDutys.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textDeptDutys.ErrorIcon")));
            this.textDeptDutys.ErrorMessage = null;
            this.textDeptDutys.Location = new System.Drawing.Point(100, 60);
            this.textDeptDutys.MaxLength = 16;
            this.textDeptDutys.Name = "textDeptDutys";
            this.textDeptDutys.RegexExpression = null;
            this.textDeptDutys.Size = new System.Drawing.Size(140, 21);
            this.textDeptDutys.TabIndex = 26;
            this.textDeptDutys.Tag = "InitEvent";
            // 
            // textDeptName
            // 
            this.textDeptName.AllowEmpty = false;
            this.textDeptName.EmptyMessage = "部门名称不能为空！";
            this.textDeptName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textDeptName.ErrorIcon")));
            this.textDeptName.ErrorMessage = null;
            this.textDeptName.IsValidate = true;
            this.textDeptName.Location = new System.Drawing.Point(388, 23);
            this.textDeptName.MaxLength = 40;
            this.textDeptName.Name = "textDeptName";
            this.textDeptName.RegexExpression = null;
            this.textDeptName.RemoveSpace = true;
            this.textDeptName.Size = new System.Drawing.Size(140, 21);
            this.textDeptName.TabIndex = 25;
            this.textDeptName.Tag = "InitEvent";
            this.textDeptName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDeptName_KeyPress);
            // 
            // textDeptCode
            // 
            this.textDeptCode.AllowEmpty = false;
            this.textDeptCode.EmptyMessage = "部门代码不能为空";
            this.textDeptCode.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textDeptCode.ErrorIcon")));
            this.textDeptCode.ErrorMessage = null;
            this.textDeptCode.InvalidBackColor = System.Drawing.Color.Red;
            this.textDeptCode.IsValidate = true;
            this.textDeptCode.Location = new System.Drawing.Point(100, 23);
            this.textDeptCode.MaxLength = 12;
            this.textDeptCode.Name = "textDeptCode";
            this.textDeptCode.ReadOnly = true;
            this.textDeptCode.RegexExpression = null;
            this.textDeptCode.RemoveSpace = true;
            this.textDeptCode.Size = new System.Drawing.Size(140, 21);
            this.textDeptCode.TabIndex = 24;
            this.textDeptCode.Tag = "InitEvent";
            this.textDeptCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDeptCode_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(296, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 33;
            this.label5.Text = "上级部门";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textFatherCode
            // 
            this.textFatherCode.EmptyMessage = null;
            this.textFatherCode.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textFatherCode.ErrorIcon")));
            this.textFatherCode.ErrorMessage = null;
            this.textFatherCode.Location = new System.Drawing.Point(388, 60);
            this.textFatherCode.MaxLength = 12;
            this.textFatherCode.Name = "textFatherCode";
            this.textFatherCode.RegexExpression = null;
            this.textFatherCode.Size = new System.Drawing.Size(140, 21);
            this.textFatherCode.TabIndex = 32;
            this.textFatherCode.Tag = "InitEvent";
            // 
            // deptTreeView1
            // 
            this.deptTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deptTreeView1.Location = new System.Drawing.Point(0, 0);
            this.deptTreeView1.Name = "deptTreeView1";
            this.deptTreeView1.Size = new System.Drawing.Size(200, 377);
            this.deptTreeView1.TabIndex = 21;
            // 
            // btSelect
            // 
            this.btSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelect.Location = new System.Drawing.Point(529, 60);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(40, 21);
            this.btSelect.TabIndex = 61;
            this.btSelect.Text = "选择";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // Form_Pub_DeptInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(820, 416);
            this.Name = "Form_Pub_DeptInfo";
            this.Text = "部门信息管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelTree1.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textRemark;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textDeptDutys;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textDeptName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textDeptCode;
        private System.Windows.Forms.Label label5;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textFatherCode;
        private Tcc_UserLibriary.DeptTreeView deptTreeView1;
        private System.Windows.Forms.Button btSelect;
    }
}
