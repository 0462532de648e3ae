namespace ZendeVia.DataOpt
{
    partial class Data_DbInit_Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Data_DbInit_Form));
            this.btnDBInit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnDBInit
            // 
            this.btnDBInit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDBInit.BackgroundImage")));
            this.btnDBInit.Location = new System.Drawing.Point(98, 42);
            this.btnDBInit.Margin = new System.Windows.Forms.Padding(5);
            this.btnDBInit.Name = "btnDBInit";
            this.btnDBInit.Size = new System.Drawing.Size(201, 68);
            this.btnDBInit.TabIndex = 0;
            this.btnDBInit.Text = "更新数据库表";
            this.btnDBInit.UseVisualStyleBackColor = true;
            this.btnDBInit.Click += new System.EventHandler(this.btnDBInit_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(386, 55);
            this.label1.TabIndex = 1;
            this.label1.Text = "温馨提示：该功能只会更新菜单数据和系统常量数据，不会重置系统设置、设备、车道、车辆等相关数据";
            // 
            // Data_DbInit_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(410, 221);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDBInit);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "Data_DbInit_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data_DbInit_Form";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDBInit;
        private System.Windows.Forms.Label label1;
    }
}
