namespace ZendeVia
{
    partial class FormTccMainEasy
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

        private void InitializeComponent()
        {
            this.panelMenu = new ZendeVia.FunModule.Newpanel();
            this.panelModule = new System.Windows.Forms.FlowLayoutPanel();
            this.lblOptName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.AutoScroll = true;
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(120, 600);
            // 
            // panelModule
            // 
            this.panelModule.AutoScroll = true;
            this.panelModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModule.Name = "panelModule";
            this.panelModule.Padding = new System.Windows.Forms.Padding(20);
            // 
            // lblOptName
            // 
            this.lblOptName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblOptName.Name = "lblOptName";
            this.lblOptName.Size = new System.Drawing.Size(900, 24);
            this.lblOptName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormTccMainEasy
            // 
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.panelModule);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.lblOptName);
            this.Name = "FormTccMainEasy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormTccMainEasy_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTccMainEasy_FormClosing);
            this.ResumeLayout(false);
        }

        private ZendeVia.FunModule.Newpanel panelMenu;
        private System.Windows.Forms.FlowLayoutPanel panelModule;
        private System.Windows.Forms.Label lblOptName;
    }
}
