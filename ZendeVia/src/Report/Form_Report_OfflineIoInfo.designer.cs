namespace ZendeVia.Report
{
    partial class Form_Report_OfflineIoInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxColumnCombobox;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxOptName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.ComboBox cbxVehicleTypeName;
        private System.Windows.Forms.ComboBox cbxUserCardType;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtValue;
        private System.Windows.Forms.Button btnQuery;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_OfflineIoInfo));
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxColumnCombobox = new System.Windows.Forms.ComboBox();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.cbxVehicleTypeName = new System.Windows.Forms.ComboBox();
            this.cbxUserCardType = new System.Windows.Forms.ComboBox();
            this.txtValue = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.btnQuery = new System.Windows.Forms.Button();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(972, 547);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(972, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(31, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(941, 508);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.cbxVehicleTypeName);
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.cbxUserCardType);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.txtValue);
            this.groupBoxEdit.Controls.Add(this.cbxColumnCombobox);
            this.groupBoxEdit.Controls.Add(this.btnQuery);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.cbxOptName);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(941, 81);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(29, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 508);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(29, 508);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Size = new System.Drawing.Size(941, 427);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(941, 427);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(304, 17);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.Size = new System.Drawing.Size(99, 23);
            this.dtpBegTime.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "车牌号码";
            // 
            // cbxColumnCombobox
            // 
            this.cbxColumnCombobox.FormattingEnabled = true;
            this.cbxColumnCombobox.Location = new System.Drawing.Point(304, 48);
            this.cbxColumnCombobox.Name = "cbxColumnCombobox";
            this.cbxColumnCombobox.Size = new System.Drawing.Size(99, 25);
            this.cbxColumnCombobox.TabIndex = 33;
            this.cbxColumnCombobox.SelectedValueChanged += new System.EventHandler(this.cbxColumnCombobox_SelectedValueChanged);
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(89, 15);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(114, 23);
            this.txtCarnum.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(249, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "选择条件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(249, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 26;
            this.label2.Text = "识别时间";
            // 
            // cbxOptName
            // 
            this.cbxOptName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOptName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOptName.FormattingEnabled = true;
            this.cbxOptName.Location = new System.Drawing.Point(89, 46);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(114, 25);
            this.cbxOptName.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(407, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "至";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 17);
            this.label4.TabIndex = 30;
            this.label4.Text = "操 作 员";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(428, 17);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(97, 23);
            this.dtpEndTime.TabIndex = 29;
            // 
            // cbxVehicleTypeName
            // 
            this.cbxVehicleTypeName.FormattingEnabled = true;
            this.cbxVehicleTypeName.Location = new System.Drawing.Point(415, 48);
            this.cbxVehicleTypeName.Name = "cbxVehicleTypeName";
            this.cbxVehicleTypeName.Size = new System.Drawing.Size(110, 25);
            this.cbxVehicleTypeName.TabIndex = 35;
            this.cbxVehicleTypeName.Visible = false;
            // 
            // cbxUserCardType
            // 
            this.cbxUserCardType.FormattingEnabled = true;
            this.cbxUserCardType.Location = new System.Drawing.Point(415, 46);
            this.cbxUserCardType.Name = "cbxUserCardType";
            this.cbxUserCardType.Size = new System.Drawing.Size(110, 25);
            this.cbxUserCardType.TabIndex = 34;
            this.cbxUserCardType.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.EmptyMessage = null;
            this.txtValue.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtValue.ErrorIcon")));
            this.txtValue.ErrorMessage = null;
            this.txtValue.Location = new System.Drawing.Point(415, 48);
            this.txtValue.Name = "txtValue";
            this.txtValue.RegexExpression = null;
            this.txtValue.Size = new System.Drawing.Size(110, 23);
            this.txtValue.TabIndex = 33;
            this.txtValue.WordWrap = false;
            // 
            // btnQuery
            // 
            this.btnQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.BackgroundImage")));
            this.btnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Location = new System.Drawing.Point(549, 39);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 30);
            this.btnQuery.TabIndex = 32;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // Form_Report_OfflineIoInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 547);
            this.Name = "Form_Report_OfflineIoInfo";
            this.Text = "Form_Report_OfflineIoInfo";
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
