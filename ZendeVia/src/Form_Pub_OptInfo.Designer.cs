namespace ZendeVia
{
    partial class Form_Pub_OptInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Pub_OptInfo));
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textConfirmPass = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.moduleTreeView1 = new Tcc_UserLibriary.ModuleTreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textOptName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textOptCode = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textOptPassword = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.comBoxRoleID = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelTree1.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(884, 416);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(884, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(312, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(572, 377);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.comBoxRoleID);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.textOptPassword);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.textOptName);
            this.groupBoxEdit.Controls.Add(this.textOptCode);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.textRemark);
            this.groupBoxEdit.Controls.Add(this.textConfirmPass);
            this.groupBoxEdit.Size = new System.Drawing.Size(572, 169);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(310, 39);
            this.splitter1.Visible = true;
            // 
            // panelTree1
            // 
            this.panelTree1.Controls.Add(this.moduleTreeView1);
            this.panelTree1.Size = new System.Drawing.Size(310, 377);
            this.panelTree1.Visible = true;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 169);
            this.panelDataGrid.Size = new System.Drawing.Size(572, 208);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(572, 208);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(301, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 30;
            this.label4.Text = "备      注";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "密码确认";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new System.Drawing.Point(394, 107);
            this.textRemark.MaxLength = 64;
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new System.Drawing.Size(150, 21);
            this.textRemark.TabIndex = 25;
            this.textRemark.Tag = "InitEvent";
            // 
            // textConfirmPass
            // 
            this.textConfirmPass.EmptyMessage = null;
            this.textConfirmPass.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textConfirmPass.ErrorIcon")));
            this.textConfirmPass.ErrorMessage = null;
            this.textConfirmPass.IsValidate = true;
            this.textConfirmPass.Location = new System.Drawing.Point(107, 107);
            this.textConfirmPass.MaxLength = 16;
            this.textConfirmPass.Name = "textConfirmPass";
            this.textConfirmPass.PasswordChar = '*';
            this.textConfirmPass.RegexExpression = null;
            this.textConfirmPass.Size = new System.Drawing.Size(150, 21);
            this.textConfirmPass.TabIndex = 24;
            this.textConfirmPass.Tag = "InitEvent";
            this.textConfirmPass.Validate = Tcc_UserLibriary.CustomerTextBox.ValidateMethod.UserDefined;
            // 
            // moduleTreeView1
            // 
            this.moduleTreeView1.CurRoleID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.moduleTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moduleTreeView1.Location = new System.Drawing.Point(0, 0);
            this.moduleTreeView1.Name = "moduleTreeView1";
            this.moduleTreeView1.Size = new System.Drawing.Size(310, 377);
            this.moduleTreeView1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(301, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 34;
            this.label2.Text = "操作员姓名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 33;
            this.label3.Text = "登录帐号";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textOptName
            // 
            this.textOptName.AllowEmpty = false;
            this.textOptName.EmptyMessage = "操作员名称不能为空";
            this.textOptName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textOptName.ErrorIcon")));
            this.textOptName.ErrorMessage = null;
            this.textOptName.IsValidate = true;
            this.textOptName.Location = new System.Drawing.Point(394, 25);
            this.textOptName.MaxLength = 20;
            this.textOptName.Name = "textOptName";
            this.textOptName.RegexExpression = null;
            this.textOptName.RemoveSpace = true;
            this.textOptName.Size = new System.Drawing.Size(150, 21);
            this.textOptName.TabIndex = 32;
            this.textOptName.Tag = "InitEvent";
            // 
            // textOptCode
            // 
            this.textOptCode.AllowEmpty = false;
            this.textOptCode.EmptyMessage = "操作员代码不能为空";
            this.textOptCode.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textOptCode.ErrorIcon")));
            this.textOptCode.ErrorMessage = null;
            this.textOptCode.IsValidate = true;
            this.textOptCode.Location = new System.Drawing.Point(107, 25);
            this.textOptCode.MaxLength = 16;
            this.textOptCode.Name = "textOptCode";
            this.textOptCode.RegexExpression = null;
            this.textOptCode.RemoveSpace = true;
            this.textOptCode.Size = new System.Drawing.Size(150, 21);
            this.textOptCode.TabIndex = 31;
            this.textOptCode.Tag = "InitEvent";
            this.textOptCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textOptCode_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(301, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 38;
            this.label5.Text = "权  限  组";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(15, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 37;
            this.label6.Text = "登录密码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textOptPassword
            // 
            this.textOptPassword.EmptyMessage = null;
            this.textOptPassword.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textOptPassword.ErrorIcon")));
            this.textOptPassword.ErrorMessage = null;
            this.textOptPassword.Location = new System.Drawing.Point(107, 66);
            this.textOptPassword.MaxLength = 16;
            this.textOptPassword.Name = "textOptPassword";
            this.textOptPassword.PasswordChar = '*';
            this.textOptPassword.RegexExpression = null;
            this.textOptPassword.Size = new System.Drawing.Size(150, 21);
            this.textOptPassword.TabIndex = 35;
            this.textOptPassword.Tag = "InitEvent";
            // 
            // comBoxRoleID
            // 
            this.comBoxRoleID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxRoleID.FormattingEnabled = true;
            this.comBoxRoleID.Location = new System.Drawing.Point(394, 68);
            this.comBoxRoleID.Name = "comBoxRoleID";
            this.comBoxRoleID.Size = new System.Drawing.Size(150, 20);
            this.comBoxRoleID.TabIndex = 39;
            this.comBoxRoleID.Tag = "InitEvent";
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(43, 139);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(500, 23);
            this.label7.TabIndex = 40;
            this.label7.Text = " 说明：右边操作员权限信息列表仅查看，如需更改操作员权限请到权限组里编辑修改。";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_Pub_OptInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(884, 416);
            this.Name = "Form_Pub_OptInfo";
            this.Text = "操作员管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelTree1.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textRemark;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textConfirmPass;
        private Tcc_UserLibriary.ModuleTreeView moduleTreeView1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textOptPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textOptName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textOptCode;
        private System.Windows.Forms.ComboBox comBoxRoleID;
        private System.Windows.Forms.Label label7;
    }
}
