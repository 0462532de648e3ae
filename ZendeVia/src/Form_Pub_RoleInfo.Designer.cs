namespace ZendeVia
{
    partial class Form_Pub_RoleInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Pub_RoleInfo));
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textRoleName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.moduleTreeView1 = new Tcc_UserLibriary.ModuleTreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxRoleLevel = new System.Windows.Forms.ComboBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelTree1.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(884, 514);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(884, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(312, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(572, 475);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.cbxRoleLevel);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.textRemark);
            this.groupBoxEdit.Controls.Add(this.textRoleName);
            this.groupBoxEdit.Size = new System.Drawing.Size(572, 95);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(310, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 475);
            this.splitter1.Visible = true;
            // 
            // panelTree1
            // 
            this.panelTree1.Controls.Add(this.moduleTreeView1);
            this.panelTree1.Size = new System.Drawing.Size(310, 475);
            this.panelTree1.Visible = true;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 95);
            this.panelDataGrid.Size = new System.Drawing.Size(572, 380);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(572, 380);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 30;
            this.label4.Text = "备     注";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "权限组名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new System.Drawing.Point(103, 63);
            this.textRemark.MaxLength = 64;
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new System.Drawing.Size(397, 21);
            this.textRemark.TabIndex = 25;
            this.textRemark.Tag = "InitEvent";
            // 
            // textRoleName
            // 
            this.textRoleName.AllowEmpty = false;
            this.textRoleName.EmptyMessage = "权限组名称不能为空";
            this.textRoleName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRoleName.ErrorIcon")));
            this.textRoleName.ErrorMessage = null;
            this.textRoleName.IsValidate = true;
            this.textRoleName.Location = new System.Drawing.Point(103, 29);
            this.textRoleName.MaxLength = 40;
            this.textRoleName.Name = "textRoleName";
            this.textRoleName.RegexExpression = null;
            this.textRoleName.RemoveSpace = true;
            this.textRoleName.Size = new System.Drawing.Size(150, 21);
            this.textRoleName.TabIndex = 24;
            this.textRoleName.Tag = "InitEvent";
            // 
            // moduleTreeView1
            // 
            this.moduleTreeView1.CurRoleID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.moduleTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleTreeView1.Location = new System.Drawing.Point(0, 0);
            this.moduleTreeView1.Name = "moduleTreeView1";
            this.moduleTreeView1.Size = new System.Drawing.Size(310, 475);
            this.moduleTreeView1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(288, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 31;
            this.label2.Text = "权限组等级";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxRoleLevel
            // 
            this.cbxRoleLevel.DisplayMember = "displayField";
            this.cbxRoleLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRoleLevel.FormattingEnabled = true;
            this.cbxRoleLevel.Location = new System.Drawing.Point(375, 29);
            this.cbxRoleLevel.Name = "cbxRoleLevel";
            this.cbxRoleLevel.Size = new System.Drawing.Size(125, 20);
            this.cbxRoleLevel.TabIndex = 32;
            this.cbxRoleLevel.ValueMember = "valueField";
            // 
            // Form_Pub_RoleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(884, 514);
            this.Name = "Form_Pub_RoleInfo";
            this.Text = "权限组管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelTree1.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textRemark;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textRoleName;
        private Tcc_UserLibriary.ModuleTreeView moduleTreeView1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxRoleLevel;
    }
}
