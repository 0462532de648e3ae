namespace ZendeVia.FunModule
{
    partial class ModuleView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pbxMenu;
        private System.Windows.Forms.Label lblMenuName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbxMenu = new System.Windows.Forms.PictureBox();
            this.lblMenuName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxMenu
            // 
            this.pbxMenu.Location = new System.Drawing.Point(0, 0);
            this.pbxMenu.Name = "pbxMenu";
            this.pbxMenu.Size = new System.Drawing.Size(80, 80);
            this.pbxMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxMenu.TabIndex = 0;
            this.pbxMenu.TabStop = false;
            this.pbxMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModuleView_MouseDown);
            this.pbxMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ModuleView_MouseUp);
            // 
            // lblMenuName
            // 
            this.lblMenuName.AutoSize = true;
            this.lblMenuName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMenuName.Location = new System.Drawing.Point(-4, 94);
            this.lblMenuName.Name = "lblMenuName";
            this.lblMenuName.Size = new System.Drawing.Size(101, 21);
            this.lblMenuName.TabIndex = 1;
            this.lblMenuName.Text = "MenuName";
            this.lblMenuName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ModuleView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblMenuName);
            this.Controls.Add(this.pbxMenu);
            this.Name = "ModuleView";
            this.Size = new System.Drawing.Size(100, 127);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
