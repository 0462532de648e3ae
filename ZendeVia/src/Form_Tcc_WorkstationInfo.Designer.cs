namespace ZendeVia
{
    partial class Form_Tcc_WorkstationInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_WorkstationInfo));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textHostName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textWorkStationName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.textRemark = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.btnGetLocalIp = new System.Windows.Forms.Button();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(845, 459);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(845, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(18, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(827, 420);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.btnGetLocalIp);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.textRemark);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.textHostName);
            this.groupBoxEdit.Controls.Add(this.textWorkStationName);
            this.groupBoxEdit.Size = new System.Drawing.Size(827, 104);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(16, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 420);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(16, 420);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 104);
            this.panelDataGrid.Size = new System.Drawing.Size(827, 316);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(827, 316);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(313, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 23);
            this.label2.TabIndex = 34;
            this.label2.Text = "电脑名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 23);
            this.label3.TabIndex = 33;
            this.label3.Text = "电脑命名";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textHostName
            // 
            this.textHostName.EmptyMessage = null;
            this.textHostName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textHostName.ErrorIcon")));
            this.textHostName.ErrorMessage = null;
            this.textHostName.Location = new System.Drawing.Point(413, 26);
            this.textHostName.Name = "textHostName";
            this.textHostName.RegexExpression = null;
            this.textHostName.Size = new System.Drawing.Size(150, 21);
            this.textHostName.TabIndex = 32;
            this.textHostName.Tag = "InitEvent";
            // 
            // textWorkStationName
            // 
            this.textWorkStationName.AllowEmpty = false;
            this.textWorkStationName.EmptyMessage = "工作站名称不能为空，请输入。";
            this.textWorkStationName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textWorkStationName.ErrorIcon")));
            this.textWorkStationName.ErrorMessage = null;
            this.textWorkStationName.IsValidate = true;
            this.textWorkStationName.Location = new System.Drawing.Point(108, 26);
            this.textWorkStationName.Name = "textWorkStationName";
            this.textWorkStationName.RegexExpression = null;
            this.textWorkStationName.Size = new System.Drawing.Size(150, 21);
            this.textWorkStationName.TabIndex = 31;
            this.textWorkStationName.Tag = "InitEvent";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 23);
            this.label4.TabIndex = 36;
            this.label4.Text = "备      注";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textRemark
            // 
            this.textRemark.EmptyMessage = null;
            this.textRemark.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textRemark.ErrorIcon")));
            this.textRemark.ErrorMessage = null;
            this.textRemark.Location = new System.Drawing.Point(108, 67);
            this.textRemark.Name = "textRemark";
            this.textRemark.RegexExpression = null;
            this.textRemark.Size = new System.Drawing.Size(455, 21);
            this.textRemark.TabIndex = 35;
            this.textRemark.Tag = "InitEvent";
            // 
            // btnGetLocalIp
            // 
            this.btnGetLocalIp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGetLocalIp.BackgroundImage")));
            this.btnGetLocalIp.Location = new System.Drawing.Point(570, 23);
            this.btnGetLocalIp.Name = "btnGetLocalIp";
            this.btnGetLocalIp.Size = new System.Drawing.Size(89, 23);
            this.btnGetLocalIp.TabIndex = 37;
            this.btnGetLocalIp.Text = "获取电脑名称";
            this.btnGetLocalIp.UseVisualStyleBackColor = true;
            this.btnGetLocalIp.Click += new System.EventHandler(this.btnGetLocalIp_Click);
            // 
            // Form_Tcc_WorkstationInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(845, 459);
            this.Name = "Form_Tcc_WorkstationInfo";
            this.Text = "车场电脑管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textHostName;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textWorkStationName;
        private System.Windows.Forms.Label label4;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textRemark;
        private System.Windows.Forms.Button btnGetLocalIp;
    }
}
