namespace ZendeVia.Report
{
    partial class Form_Report_LossOptLogInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_LossOptLogInfo));
            this.btnQuery = new System.Windows.Forms.Button();
            this.cbxColumnCombobox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxOptName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbxVehicleModel = new System.Windows.Forms.ComboBox();
            this.cbxUseState = new System.Windows.Forms.ComboBox();
            this.cbxUserCardType = new System.Windows.Forms.ComboBox();
            this.cbxCommon = new System.Windows.Forms.ComboBox();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(959, 550);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(959, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(33, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(926, 511);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.Controls.Add(this.cbxCommon);
            this.groupBoxEdit.Controls.Add(this.cbxVehicleModel);
            this.groupBoxEdit.Controls.Add(this.cbxUseState);
            this.groupBoxEdit.Controls.Add(this.cbxUserCardType);
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.btnQuery);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.cbxColumnCombobox);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.cbxOptName);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(926, 82);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(31, 39);
            this.splitter1.Size = new System.Drawing.Size(2, 511);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(31, 511);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 82);
            this.panelDataGrid.Size = new System.Drawing.Size(926, 429);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(926, 429);
            // 
            // btnQuery
            // 
            this.btnQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.BackgroundImage")));
            this.btnQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Location = new System.Drawing.Point(541, 46);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 30);
            this.btnQuery.TabIndex = 24;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // cbxColumnCombobox
            // 
            this.cbxColumnCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxColumnCombobox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxColumnCombobox.FormattingEnabled = true;
            this.cbxColumnCombobox.Location = new System.Drawing.Point(283, 50);
            this.cbxColumnCombobox.Name = "cbxColumnCombobox";
            this.cbxColumnCombobox.Size = new System.Drawing.Size(98, 25);
            this.cbxColumnCombobox.TabIndex = 23;
            this.cbxColumnCombobox.SelectedValueChanged += new System.EventHandler(this.cbxColumnCombobox_SelectedValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(223, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 22;
            this.label5.Text = "选择条件";
            // 
            // cbxOptName
            // 
            this.cbxOptName.FormattingEnabled = true;
            this.cbxOptName.Location = new System.Drawing.Point(87, 51);
            this.cbxOptName.Name = "cbxOptName";
            this.cbxOptName.Size = new System.Drawing.Size(96, 25);
            this.cbxOptName.TabIndex = 21;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 17);
            this.label4.TabIndex = 20;
            this.label4.Text = "操 作 员";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(430, 17);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(107, 23);
            this.dtpEndTime.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(404, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 18;
            this.label3.Text = "至";
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.Checked = false;
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(282, 17);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.ShowCheckBox = true;
            this.dtpBegTime.Size = new System.Drawing.Size(116, 23);
            this.dtpBegTime.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(223, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 16;
            this.label2.Text = "发生时间";
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(87, 18);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(96, 23);
            this.txtCarnum.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "车牌号码";
            // 
            // cbxVehicleModel
            // 
            this.cbxVehicleModel.FormattingEnabled = true;
            this.cbxVehicleModel.Location = new System.Drawing.Point(393, 50);
            this.cbxVehicleModel.Name = "cbxVehicleModel";
            this.cbxVehicleModel.Size = new System.Drawing.Size(110, 25);
            this.cbxVehicleModel.TabIndex = 31;
            this.cbxVehicleModel.Visible = false;
            // 
            // cbxUseState
            // 
            this.cbxUseState.FormattingEnabled = true;
            this.cbxUseState.Location = new System.Drawing.Point(393, 50);
            this.cbxUseState.Name = "cbxUseState";
            this.cbxUseState.Size = new System.Drawing.Size(110, 25);
            this.cbxUseState.TabIndex = 30;
            this.cbxUseState.Visible = false;
            // 
            // cbxUserCardType
            // 
            this.cbxUserCardType.FormattingEnabled = true;
            this.cbxUserCardType.Location = new System.Drawing.Point(393, 51);
            this.cbxUserCardType.Name = "cbxUserCardType";
            this.cbxUserCardType.Size = new System.Drawing.Size(110, 25);
            this.cbxUserCardType.TabIndex = 29;
            this.cbxUserCardType.Visible = false;
            // 
            // cbxCommon
            // 
            this.cbxCommon.FormattingEnabled = true;
            this.cbxCommon.Location = new System.Drawing.Point(393, 50);
            this.cbxCommon.Name = "cbxCommon";
            this.cbxCommon.Size = new System.Drawing.Size(142, 25);
            this.cbxCommon.TabIndex = 32;
            this.cbxCommon.Visible = false;
            // 
            // Form_Report_LossOptLogInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 550);
            this.Name = "Form_Report_LossOptLogInfo";
            this.Text = "Form_Report_LossOptLogInfo";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxColumnCombobox;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxOptName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.ComboBox cbxVehicleModel;
        private System.Windows.Forms.ComboBox cbxUseState;
        private System.Windows.Forms.ComboBox cbxUserCardType;
        private System.Windows.Forms.ComboBox cbxCommon;
    }
}
