namespace ZendeVia
{
    partial class Form_Tcc_AreaInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_AreaInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.textTempCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textVehicleCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.textAreaName = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textFixCount = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.comBoxShowCountMode = new System.Windows.Forms.ComboBox();
            this.comBoxFullInMode = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBoxControlApb = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listViewControlCardTypes = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewNoCountCardTypes = new System.Windows.Forms.ListView();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listViewFullCardTypes = new System.Windows.Forms.ListView();
            this.checkBoxBigAreaL = new System.Windows.Forms.CheckBox();
            this.cbxAction = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.groupBoxEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.groupBoxEdit.Controls.Add(this.cbxAction);
            this.groupBoxEdit.Controls.Add(this.label4);
            this.groupBoxEdit.Controls.Add(this.checkBoxBigAreaL);
            this.groupBoxEdit.Controls.Add(this.groupBox3);
            this.groupBoxEdit.Controls.Add(this.groupBox2);
            this.groupBoxEdit.Controls.Add(this.groupBox1);
            this.groupBoxEdit.Controls.Add(this.comBoxFullInMode);
            this.groupBoxEdit.Controls.Add(this.label7);
            this.groupBoxEdit.Controls.Add(this.comBoxShowCountMode);
            this.groupBoxEdit.Controls.Add(this.label5);
            this.groupBoxEdit.Controls.Add(this.label6);
            this.groupBoxEdit.Controls.Add(this.textFixCount);
            this.groupBoxEdit.Controls.Add(this.label2);
            this.groupBoxEdit.Controls.Add(this.label3);
            this.groupBoxEdit.Controls.Add(this.textVehicleCount);
            this.groupBoxEdit.Controls.Add(this.textAreaName);
            this.groupBoxEdit.Controls.Add(this.label1);
            this.groupBoxEdit.Controls.Add(this.textTempCount);
            this.groupBoxEdit.Size = new System.Drawing.Size(827, 309);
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
            this.panelDataGrid.Location = new System.Drawing.Point(0, 309);
            this.panelDataGrid.Size = new System.Drawing.Size(827, 111);
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.Size = new System.Drawing.Size(827, 111);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(342, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 23);
            this.label1.TabIndex = 28;
            this.label1.Text = "临时车总位数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textTempCount
            // 
            this.textTempCount.EmptyMessage = null;
            this.textTempCount.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textTempCount.ErrorIcon")));
            this.textTempCount.ErrorMessage = null;
            this.textTempCount.IsValidate = true;
            this.textTempCount.Location = new System.Drawing.Point(443, 101);
            this.textTempCount.MaxLength = 6;
            this.textTempCount.Name = "textTempCount";
            this.textTempCount.RegexExpression = null;
            this.textTempCount.Size = new System.Drawing.Size(150, 21);
            this.textTempCount.TabIndex = 24;
            this.textTempCount.Tag = "InitEvent";
            this.textTempCount.Validate = Tcc_UserLibriary.CustomerTextBox.ValidateMethod.Normal;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(319, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 23);
            this.label2.TabIndex = 34;
            this.label2.Text = "车场车位总数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 23);
            this.label3.TabIndex = 33;
            this.label3.Text = "车场区域名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textVehicleCount
            // 
            this.textVehicleCount.EmptyMessage = null;
            this.textVehicleCount.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textVehicleCount.ErrorIcon")));
            this.textVehicleCount.ErrorMessage = null;
            this.textVehicleCount.Location = new System.Drawing.Point(444, 25);
            this.textVehicleCount.MaxLength = 6;
            this.textVehicleCount.Name = "textVehicleCount";
            this.textVehicleCount.RegexExpression = null;
            this.textVehicleCount.Size = new System.Drawing.Size(150, 21);
            this.textVehicleCount.TabIndex = 32;
            this.textVehicleCount.Tag = "InitEvent";
            // 
            // textAreaName
            // 
            this.textAreaName.AllowEmpty = false;
            this.textAreaName.EmptyMessage = "车场区域名称不能为空，请输入。";
            this.textAreaName.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textAreaName.ErrorIcon")));
            this.textAreaName.ErrorMessage = null;
            this.textAreaName.IsValidate = true;
            this.textAreaName.Location = new System.Drawing.Point(114, 25);
            this.textAreaName.MaxLength = 20;
            this.textAreaName.Name = "textAreaName";
            this.textAreaName.RegexExpression = null;
            this.textAreaName.Size = new System.Drawing.Size(150, 21);
            this.textAreaName.TabIndex = 31;
            this.textAreaName.Tag = "InitEvent";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(-11, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 23);
            this.label5.TabIndex = 38;
            this.label5.Text = "剩余车位显示模式";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(342, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 23);
            this.label6.TabIndex = 37;
            this.label6.Text = "固定车总位数";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textFixCount
            // 
            this.textFixCount.EmptyMessage = null;
            this.textFixCount.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textFixCount.ErrorIcon")));
            this.textFixCount.ErrorMessage = null;
            this.textFixCount.Location = new System.Drawing.Point(443, 64);
            this.textFixCount.MaxLength = 6;
            this.textFixCount.Name = "textFixCount";
            this.textFixCount.RegexExpression = null;
            this.textFixCount.Size = new System.Drawing.Size(150, 21);
            this.textFixCount.TabIndex = 35;
            this.textFixCount.Tag = "InitEvent";
            // 
            // comBoxShowCountMode
            // 
            this.comBoxShowCountMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxShowCountMode.FormattingEnabled = true;
            this.comBoxShowCountMode.Location = new System.Drawing.Point(114, 64);
            this.comBoxShowCountMode.Name = "comBoxShowCountMode";
            this.comBoxShowCountMode.Size = new System.Drawing.Size(150, 20);
            this.comBoxShowCountMode.TabIndex = 39;
            this.comBoxShowCountMode.Tag = "InitEvent";
            // 
            // comBoxFullInMode
            // 
            this.comBoxFullInMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxFullInMode.FormattingEnabled = true;
            this.comBoxFullInMode.Location = new System.Drawing.Point(114, 100);
            this.comBoxFullInMode.Name = "comBoxFullInMode";
            this.comBoxFullInMode.Size = new System.Drawing.Size(150, 20);
            this.comBoxFullInMode.TabIndex = 41;
            this.comBoxFullInMode.Tag = "InitEvent";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(-11, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 23);
            this.label7.TabIndex = 40;
            this.label7.Text = "满位入场模式";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxControlApb
            // 
            this.checkBoxControlApb.AutoSize = true;
            this.checkBoxControlApb.Location = new System.Drawing.Point(12, 0);
            this.checkBoxControlApb.Name = "checkBoxControlApb";
            this.checkBoxControlApb.Size = new System.Drawing.Size(96, 16);
            this.checkBoxControlApb.TabIndex = 42;
            this.checkBoxControlApb.Text = "控制一进一出";
            this.checkBoxControlApb.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listViewControlCardTypes);
            this.groupBox1.Controls.Add(this.checkBoxControlApb);
            this.groupBox1.Location = new System.Drawing.Point(653, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 274);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            // 
            // listViewControlCardTypes
            // 
            this.listViewControlCardTypes.CheckBoxes = true;
            this.listViewControlCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewControlCardTypes.Location = new System.Drawing.Point(3, 17);
            this.listViewControlCardTypes.Name = "listViewControlCardTypes";
            this.listViewControlCardTypes.Size = new System.Drawing.Size(137, 254);
            this.listViewControlCardTypes.TabIndex = 43;
            this.listViewControlCardTypes.UseCompatibleStateImageBehavior = false;
            this.listViewControlCardTypes.View = System.Windows.Forms.View.List;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewNoCountCardTypes);
            this.groupBox2.Location = new System.Drawing.Point(7, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 128);
            this.groupBox2.TabIndex = 47;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "不计车位车场车类设置(勾选表示不计车位)";
            // 
            // listViewNoCountCardTypes
            // 
            this.listViewNoCountCardTypes.CheckBoxes = true;
            this.listViewNoCountCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewNoCountCardTypes.Location = new System.Drawing.Point(3, 17);
            this.listViewNoCountCardTypes.Name = "listViewNoCountCardTypes";
            this.listViewNoCountCardTypes.Size = new System.Drawing.Size(273, 108);
            this.listViewNoCountCardTypes.TabIndex = 43;
            this.listViewNoCountCardTypes.UseCompatibleStateImageBehavior = false;
            this.listViewNoCountCardTypes.View = System.Windows.Forms.View.List;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listViewFullCardTypes);
            this.groupBox3.Location = new System.Drawing.Point(326, 172);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(279, 128);
            this.groupBox3.TabIndex = 48;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "满位允许入场车场车类(勾选表示允许入场)";
            // 
            // listViewFullCardTypes
            // 
            this.listViewFullCardTypes.CheckBoxes = true;
            this.listViewFullCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFullCardTypes.Location = new System.Drawing.Point(3, 17);
            this.listViewFullCardTypes.Name = "listViewFullCardTypes";
            this.listViewFullCardTypes.Size = new System.Drawing.Size(273, 108);
            this.listViewFullCardTypes.TabIndex = 43;
            this.listViewFullCardTypes.UseCompatibleStateImageBehavior = false;
            this.listViewFullCardTypes.View = System.Windows.Forms.View.List;
            // 
            // checkBoxBigAreaL
            // 
            this.checkBoxBigAreaL.AutoSize = true;
            this.checkBoxBigAreaL.Location = new System.Drawing.Point(365, 140);
            this.checkBoxBigAreaL.Name = "checkBoxBigAreaL";
            this.checkBoxBigAreaL.Size = new System.Drawing.Size(228, 16);
            this.checkBoxBigAreaL.TabIndex = 49;
            this.checkBoxBigAreaL.Text = "是否大车场(勾选大车场，反之小车场)";
            this.checkBoxBigAreaL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxBigAreaL.UseVisualStyleBackColor = true;
            // 
            // cbxAction
            // 
            this.cbxAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAction.FormattingEnabled = true;
            this.cbxAction.Location = new System.Drawing.Point(114, 138);
            this.cbxAction.Name = "cbxAction";
            this.cbxAction.Size = new System.Drawing.Size(150, 20);
            this.cbxAction.TabIndex = 51;
            this.cbxAction.Tag = "InitEvent";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 23);
            this.label4.TabIndex = 50;
            this.label4.Text = "满位后入场";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_Tcc_AreaInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(845, 459);
            this.Name = "Form_Tcc_AreaInfo";
            this.Text = "车场区域管理";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.groupBoxEdit.ResumeLayout(false);
            this.groupBoxEdit.PerformLayout();
            this.panelDataGrid.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textTempCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textFixCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textVehicleCount;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textAreaName;
        private System.Windows.Forms.ComboBox comBoxShowCountMode;
        private System.Windows.Forms.ComboBox comBoxFullInMode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBoxControlApb;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView listViewControlCardTypes;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listViewNoCountCardTypes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView listViewFullCardTypes;
        private System.Windows.Forms.CheckBox checkBoxBigAreaL;
        private System.Windows.Forms.ComboBox cbxAction;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;


    }
}
