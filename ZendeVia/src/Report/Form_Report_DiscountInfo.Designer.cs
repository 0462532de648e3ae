namespace ZendeVia.Report
{
    partial class Form_Report_DiscountInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Report_DiscountInfo));
            this.cbxOpt = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCarnum = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.CbYHType = new System.Windows.Forms.ComboBox();
            this.CbYHStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Size = new System.Drawing.Size(1092, 627);
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Size = new System.Drawing.Size(1092, 39);
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Size = new System.Drawing.Size(890, 588);
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.groupBoxEdit.Controls.Add(this.CbYHType);
            this.groupBoxEdit.Controls.Add(this.CbYHStatus);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.txtCarnum);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.cbxOpt);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.btnSearch);
            this.groupBoxEdit.Controls.Add(this.dtpBegTime);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.dtpEndTime);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxEdit.Size = new System.Drawing.Size(890, 84);
            // 
            // splitter1
            // 
            this.splitter1.Size = new System.Drawing.Size(2, 588);
            // 
            // panelTree1
            // 
            this.panelTree1.Size = new System.Drawing.Size(200, 588);
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Location = new System.Drawing.Point(0, 84);
            this.panelDataGrid.Size = new System.Drawing.Size(890, 504);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(233)))), ((int)(((byte)(251)))));
            this.dataGridPager1.Size = new System.Drawing.Size(890, 504);
            // 
            // cbxOpt
            // 
            this.cbxOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxOpt.FormattingEnabled = true;
            this.cbxOpt.Location = new System.Drawing.Point(280, 17);
            this.cbxOpt.Name = "cbxOpt";
            this.cbxOpt.Size = new System.Drawing.Size(121, 25);
            this.cbxOpt.TabIndex = 52;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(222, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 17);
            this.label5.TabIndex = 51;
            this.label5.Text = "操 作 员";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSearch.BackgroundImage")));
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(797, 14);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 30);
            this.btnSearch.TabIndex = 50;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(76, 49);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.ShowCheckBox = true;
            this.dtpBegTime.Size = new System.Drawing.Size(175, 23);
            this.dtpBegTime.TabIndex = 47;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "发生时间";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(280, 48);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(186, 23);
            this.dtpEndTime.TabIndex = 49;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(257, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 48;
            this.label3.Text = "至";
            // 
            // txtCarnum
            // 
            this.txtCarnum.EmptyMessage = null;
            this.txtCarnum.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("txtCarnum.ErrorIcon")));
            this.txtCarnum.ErrorMessage = null;
            this.txtCarnum.Location = new System.Drawing.Point(76, 17);
            this.txtCarnum.MaxLength = 8;
            this.txtCarnum.Name = "txtCarnum";
            this.txtCarnum.RegexExpression = null;
            this.txtCarnum.Size = new System.Drawing.Size(118, 23);
            this.txtCarnum.TabIndex = 54;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 53;
            this.label1.Text = "车牌号码";
            // 
            // CbYHType
            // 
            this.CbYHType.DisplayMember = "DisplayField";
            this.CbYHType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYHType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbYHType.FormattingEnabled = true;
            this.CbYHType.Location = new System.Drawing.Point(508, 17);
            this.CbYHType.Name = "CbYHType";
            this.CbYHType.Size = new System.Drawing.Size(121, 25);
            this.CbYHType.TabIndex = 58;
            this.CbYHType.ValueMember = "ValueField";
            // 
            // CbYHStatus
            // 
            this.CbYHStatus.DisplayMember = "DisplayField";
            this.CbYHStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbYHStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbYHStatus.FormattingEnabled = true;
            this.CbYHStatus.Location = new System.Drawing.Point(700, 17);
            this.CbYHStatus.Name = "CbYHStatus";
            this.CbYHStatus.Size = new System.Drawing.Size(78, 25);
            this.CbYHStatus.TabIndex = 59;
            this.CbYHStatus.ValueMember = "ValueField";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(662, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 55;
            this.label6.Text = "状态";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(505, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 17);
            this.label7.TabIndex = 56;
            this.label7.Text = "合计:0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(446, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 57;
            this.label4.Text = "优惠类型";
            // 
            // Form_Report_DiscountInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 627);
            this.Name = "Form_Report_DiscountInfo";
            this.Text = "Form_Report_DiscountInfo";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox cbxOpt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox txtCarnum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CbYHType;
        private System.Windows.Forms.ComboBox CbYHStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
    }
}
