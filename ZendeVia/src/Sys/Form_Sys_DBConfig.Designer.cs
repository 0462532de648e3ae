namespace ZendeVia.Sys
{
    partial class Form_Sys_DBConfig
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Sys_DBConfig));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gbxDBConfig = new System.Windows.Forms.GroupBox();
            this.lblTipMessage = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreateDB = new System.Windows.Forms.Button();
            this.btnDBTest = new System.Windows.Forms.Button();
            this.txtDBPwd = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtDBUser = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtDBName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.txtServer = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.gbxDBConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据库服务器";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(67, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "数据库名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "数据库登录用户";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "数据库登录密码";
            // 
            // gbxDBConfig
            // 
            this.gbxDBConfig.Controls.Add(this.lblTipMessage);
            this.gbxDBConfig.Controls.Add(this.progressBar1);
            this.gbxDBConfig.Controls.Add(this.btnUpdate);
            this.gbxDBConfig.Controls.Add(this.lblMessage);
            this.gbxDBConfig.Controls.Add(this.btnSave);
            this.gbxDBConfig.Controls.Add(this.btnCancel);
            this.gbxDBConfig.Controls.Add(this.btnCreateDB);
            this.gbxDBConfig.Controls.Add(this.btnDBTest);
            this.gbxDBConfig.Controls.Add(this.label1);
            this.gbxDBConfig.Controls.Add(this.txtDBPwd);
            this.gbxDBConfig.Controls.Add(this.label2);
            this.gbxDBConfig.Controls.Add(this.txtDBUser);
            this.gbxDBConfig.Controls.Add(this.label3);
            this.gbxDBConfig.Controls.Add(this.txtDBName);
            this.gbxDBConfig.Controls.Add(this.label4);
            this.gbxDBConfig.Controls.Add(this.txtServer);
            this.gbxDBConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbxDBConfig.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbxDBConfig.Location = new System.Drawing.Point(28, 12);
            this.gbxDBConfig.Name = "gbxDBConfig";
            this.gbxDBConfig.Size = new System.Drawing.Size(387, 351);
            this.gbxDBConfig.TabIndex = 8;
            this.gbxDBConfig.TabStop = false;
            // 
            // lblTipMessage
            // 
            this.lblTipMessage.AutoSize = true;
            this.lblTipMessage.Location = new System.Drawing.Point(34, 319);
            this.lblTipMessage.Name = "lblTipMessage";
            this.lblTipMessage.Size = new System.Drawing.Size(0, 17);
            this.lblTipMessage.TabIndex = 15;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(34, 296);
            this.progressBar1.Maximum = 600;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(302, 20);
            this.progressBar1.TabIndex = 14;
            this.progressBar1.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackgroundImage")));
            this.btnUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.Location = new System.Drawing.Point(191, 252);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(127, 30);
            this.btnUpdate.TabIndex = 13;
            this.btnUpdate.Text = "版本兼容升级";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(104, 190);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 17);
            this.lblMessage.TabIndex = 12;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(55, 215);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(233, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "退出";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreateDB
            // 
            this.btnCreateDB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreateDB.BackgroundImage")));
            this.btnCreateDB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateDB.FlatAppearance.BorderSize = 0;
            this.btnCreateDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateDB.Location = new System.Drawing.Point(55, 252);
            this.btnCreateDB.Name = "btnCreateDB";
            this.btnCreateDB.Size = new System.Drawing.Size(125, 30);
            this.btnCreateDB.TabIndex = 9;
            this.btnCreateDB.Text = " 创建数据库";
            this.btnCreateDB.UseVisualStyleBackColor = true;
            this.btnCreateDB.Click += new System.EventHandler(this.btnCreateDB_Click);
            // 
            // btnDBTest
            // 
            this.btnDBTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDBTest.BackgroundImage")));
            this.btnDBTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDBTest.FlatAppearance.BorderSize = 0;
            this.btnDBTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDBTest.Location = new System.Drawing.Point(143, 215);
            this.btnDBTest.Name = "btnDBTest";
            this.btnDBTest.Size = new System.Drawing.Size(77, 30);
            this.btnDBTest.TabIndex = 8;
            this.btnDBTest.Text = "测试连接";
            this.btnDBTest.UseVisualStyleBackColor = true;
            this.btnDBTest.Click += new System.EventHandler(this.btnDBTest_Click);
            // 
            // txtDBPwd
            // 
            this.txtDBPwd.EmptyMessage = null;
            this.txtDBPwd.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtDBPwd.ErrorIcon")));
            this.txtDBPwd.ErrorMessage = null;
            this.txtDBPwd.Location = new System.Drawing.Point(151, 151);
            this.txtDBPwd.Name = "txtDBPwd";
            this.txtDBPwd.PasswordChar = '*';
            this.txtDBPwd.RegexExpression = null;
            this.txtDBPwd.Size = new System.Drawing.Size(152, 23);
            this.txtDBPwd.TabIndex = 7;
            // 
            // txtDBUser
            // 
            this.txtDBUser.EmptyMessage = "数据库登录用户名不能为空！";
            this.txtDBUser.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtDBUser.ErrorIcon")));
            this.txtDBUser.ErrorMessage = null;
            this.txtDBUser.Location = new System.Drawing.Point(151, 116);
            this.txtDBUser.Name = "txtDBUser";
            this.txtDBUser.RegexExpression = null;
            this.txtDBUser.Size = new System.Drawing.Size(151, 23);
            this.txtDBUser.TabIndex = 6;
            // 
            // txtDBName
            // 
            this.txtDBName.EmptyMessage = "数据库名不能为空！";
            this.txtDBName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtDBName.ErrorIcon")));
            this.txtDBName.ErrorMessage = null;
            this.txtDBName.IsValidate = true;
            this.txtDBName.Location = new System.Drawing.Point(151, 83);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.RegexExpression = null;
            this.txtDBName.Size = new System.Drawing.Size(151, 23);
            this.txtDBName.TabIndex = 5;
            // 
            // txtServer
            // 
            this.txtServer.EmptyMessage = "数据库服务器不能为空!";
            this.txtServer.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtServer.ErrorIcon")));
            this.txtServer.ErrorMessage = null;
            this.txtServer.IsValidate = true;
            this.txtServer.Location = new System.Drawing.Point(151, 49);
            this.txtServer.Name = "txtServer";
            this.txtServer.RegexExpression = null;
            this.txtServer.Size = new System.Drawing.Size(151, 23);
            this.txtServer.TabIndex = 4;
            // 
            // Form_Sys_DBConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(439, 375);
            this.Controls.Add(this.gbxDBConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Sys_DBConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Sys_DBConfig_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Sys_DBConfig_FormClosed);
            this.Load += new System.EventHandler(this.Form_Sys_DBConfig_Load);
            this.gbxDBConfig.ResumeLayout(false);
            this.gbxDBConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtServer;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtDBName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtDBUser;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtDBPwd;
        private System.Windows.Forms.GroupBox gbxDBConfig;
        private System.Windows.Forms.Button btnCreateDB;
        private System.Windows.Forms.Button btnDBTest;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblTipMessage;
    }
}
