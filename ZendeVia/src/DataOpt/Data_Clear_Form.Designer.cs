namespace ZendeVia.DataOpt
{
    partial class Data_Clear_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Data_Clear_Form));
            this.chkHanding = new System.Windows.Forms.CheckBox();
            this.chkCenterRecord = new System.Windows.Forms.CheckBox();
            this.chkVehicleInOut = new System.Windows.Forms.CheckBox();
            this.chkOptLog = new System.Windows.Forms.CheckBox();
            this.chkVehicleIn = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkDiscount = new System.Windows.Forms.CheckBox();
            this.chkDevice = new System.Windows.Forms.CheckBox();
            this.chkTotal = new System.Windows.Forms.CheckBox();
            this.chkCharge = new System.Windows.Forms.CheckBox();
            this.chkFX = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpBeginTime = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkHanding
            // 
            this.chkHanding.AutoSize = true;
            this.chkHanding.Location = new System.Drawing.Point(150, 100);
            this.chkHanding.Name = "chkHanding";
            this.chkHanding.Size = new System.Drawing.Size(96, 16);
            this.chkHanding.TabIndex = 4;
            this.chkHanding.Text = "车辆操作记录";
            this.chkHanding.UseVisualStyleBackColor = true;
            // 
            // chkCenterRecord
            // 
            this.chkCenterRecord.AutoSize = true;
            this.chkCenterRecord.Location = new System.Drawing.Point(150, 70);
            this.chkCenterRecord.Name = "chkCenterRecord";
            this.chkCenterRecord.Size = new System.Drawing.Size(96, 16);
            this.chkCenterRecord.TabIndex = 3;
            this.chkCenterRecord.Text = "中央收费记录";
            this.chkCenterRecord.UseVisualStyleBackColor = true;
            // 
            // chkVehicleInOut
            // 
            this.chkVehicleInOut.AutoSize = true;
            this.chkVehicleInOut.Location = new System.Drawing.Point(23, 100);
            this.chkVehicleInOut.Name = "chkVehicleInOut";
            this.chkVehicleInOut.Size = new System.Drawing.Size(72, 16);
            this.chkVehicleInOut.TabIndex = 2;
            this.chkVehicleInOut.Text = "收费记录";
            this.chkVehicleInOut.UseVisualStyleBackColor = true;
            // 
            // chkOptLog
            // 
            this.chkOptLog.AutoSize = true;
            this.chkOptLog.Location = new System.Drawing.Point(297, 70);
            this.chkOptLog.Name = "chkOptLog";
            this.chkOptLog.Size = new System.Drawing.Size(96, 16);
            this.chkOptLog.TabIndex = 1;
            this.chkOptLog.Text = "系统操作日志";
            this.chkOptLog.UseVisualStyleBackColor = true;
            // 
            // chkVehicleIn
            // 
            this.chkVehicleIn.AutoSize = true;
            this.chkVehicleIn.Location = new System.Drawing.Point(23, 70);
            this.chkVehicleIn.Name = "chkVehicleIn";
            this.chkVehicleIn.Size = new System.Drawing.Size(72, 16);
            this.chkVehicleIn.TabIndex = 0;
            this.chkVehicleIn.Text = "场内记录";
            this.chkVehicleIn.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkDiscount);
            this.groupBox2.Controls.Add(this.chkDevice);
            this.groupBox2.Controls.Add(this.chkTotal);
            this.groupBox2.Controls.Add(this.chkCharge);
            this.groupBox2.Controls.Add(this.chkFX);
            this.groupBox2.Controls.Add(this.chkCenterRecord);
            this.groupBox2.Controls.Add(this.chkHanding);
            this.groupBox2.Controls.Add(this.chkOptLog);
            this.groupBox2.Controls.Add(this.chkVehicleInOut);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.chkVehicleIn);
            this.groupBox2.Controls.Add(this.dtpEndTime);
            this.groupBox2.Controls.Add(this.dtpBeginTime);
            this.groupBox2.Location = new System.Drawing.Point(7, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(503, 201);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "条件清理";
            // 
            // chkDiscount
            // 
            this.chkDiscount.AutoSize = true;
            this.chkDiscount.Location = new System.Drawing.Point(297, 130);
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.Size = new System.Drawing.Size(96, 16);
            this.chkDiscount.TabIndex = 17;
            this.chkDiscount.Text = "优惠打折记录";
            this.chkDiscount.UseVisualStyleBackColor = true;
            // 
            // chkDevice
            // 
            this.chkDevice.AutoSize = true;
            this.chkDevice.Location = new System.Drawing.Point(23, 161);
            this.chkDevice.Name = "chkDevice";
            this.chkDevice.Size = new System.Drawing.Size(72, 16);
            this.chkDevice.TabIndex = 16;
            this.chkDevice.Text = "设备日志";
            this.chkDevice.UseVisualStyleBackColor = true;
            this.chkDevice.Visible = false;
            // 
            // chkTotal
            // 
            this.chkTotal.AutoSize = true;
            this.chkTotal.Location = new System.Drawing.Point(297, 100);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Size = new System.Drawing.Size(72, 16);
            this.chkTotal.TabIndex = 15;
            this.chkTotal.Text = "统计数据";
            this.chkTotal.UseVisualStyleBackColor = true;
            // 
            // chkCharge
            // 
            this.chkCharge.AutoSize = true;
            this.chkCharge.Location = new System.Drawing.Point(150, 130);
            this.chkCharge.Name = "chkCharge";
            this.chkCharge.Size = new System.Drawing.Size(96, 16);
            this.chkCharge.TabIndex = 14;
            this.chkCharge.Text = "发生金额记录";
            this.chkCharge.UseVisualStyleBackColor = true;
            // 
            // chkFX
            // 
            this.chkFX.AutoSize = true;
            this.chkFX.Location = new System.Drawing.Point(23, 130);
            this.chkFX.Name = "chkFX";
            this.chkFX.Size = new System.Drawing.Size(72, 16);
            this.chkFX.TabIndex = 12;
            this.chkFX.Text = "授权车辆";
            this.chkFX.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(234, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "至";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "时间段";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(262, 30);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(152, 21);
            this.dtpEndTime.TabIndex = 1;
            // 
            // dtpBeginTime
            // 
            this.dtpBeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginTime.Location = new System.Drawing.Point(68, 30);
            this.dtpBeginTime.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpBeginTime.Size = new System.Drawing.Size(152, 21);
            this.dtpBeginTime.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Location = new System.Drawing.Point(269, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearAll.BackgroundImage")));
            this.btnClearAll.Location = new System.Drawing.Point(397, 216);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 30);
            this.btnClearAll.TabIndex = 6;
            this.btnClearAll.Text = "全部清理";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Visible = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(30, 223);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(48, 16);
            this.chkAll.TabIndex = 7;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnClear
            // 
            this.btnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClear.BackgroundImage")));
            this.btnClear.Location = new System.Drawing.Point(152, 215);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 30);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "清理";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // Data_Clear_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(517, 258);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Data_Clear_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data_Clear_Form";
            this.Load += new System.EventHandler(this.Data_Clear_Form_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkCenterRecord;
        private System.Windows.Forms.CheckBox chkVehicleInOut;
        private System.Windows.Forms.CheckBox chkOptLog;
        private System.Windows.Forms.CheckBox chkVehicleIn;
        private System.Windows.Forms.CheckBox chkHanding;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.DateTimePicker dtpBeginTime;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkFX;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.CheckBox chkCharge;
        private System.Windows.Forms.CheckBox chkTotal;
        private System.Windows.Forms.CheckBox chkDiscount;
        private System.Windows.Forms.CheckBox chkDevice;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Button btnClear;
    }
}
