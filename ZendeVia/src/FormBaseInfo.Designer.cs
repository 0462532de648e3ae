namespace ZendeVia
{
    partial class FormBaseInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBaseInfo));
            this.panelDataMng = new System.Windows.Forms.Panel();
            this.panelDataEdit = new System.Windows.Forms.Panel();
            this.panelDataGrid = new System.Windows.Forms.Panel();
            this.groupBoxEdit = new System.Windows.Forms.GroupBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelTree1 = new System.Windows.Forms.Panel();
            this.dataGridPager1 = new Tcc_UserLibriary.DataGridPager();
            this.dataOptButton1 = new Tcc_UserLibriary.DataOptButton();
            this.panelDataMng.SuspendLayout();
            this.panelDataEdit.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDataMng
            // 
            this.panelDataMng.Controls.Add(this.panelDataEdit);
            this.panelDataMng.Controls.Add(this.splitter1);
            this.panelDataMng.Controls.Add(this.panelTree1);
            this.panelDataMng.Controls.Add(this.dataOptButton1);
            this.panelDataMng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataMng.Location = new System.Drawing.Point(0, 0);
            this.panelDataMng.Name = "panelDataMng";
            this.panelDataMng.Size = new System.Drawing.Size(889, 416);
            this.panelDataMng.TabIndex = 18;
            // 
            // panelDataEdit
            // 
            this.panelDataEdit.Controls.Add(this.panelDataGrid);
            this.panelDataEdit.Controls.Add(this.groupBoxEdit);
            this.panelDataEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataEdit.Location = new System.Drawing.Point(202, 39);
            this.panelDataEdit.Name = "panelDataEdit";
            this.panelDataEdit.Size = new System.Drawing.Size(687, 377);
            this.panelDataEdit.TabIndex = 23;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Controls.Add(this.dataGridPager1);
            this.panelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGrid.Location = new System.Drawing.Point(0, 81);
            this.panelDataGrid.Name = "panelDataGrid";
            this.panelDataGrid.Size = new System.Drawing.Size(687, 296);
            this.panelDataGrid.TabIndex = 20;
            // 
            // groupBoxEdit
            // 
            this.groupBoxEdit.BackColor = System.Drawing.Color.FromArgb(222, 238, 251);
            this.groupBoxEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.groupBoxEdit.Name = "groupBoxEdit";
            this.groupBoxEdit.Size = new System.Drawing.Size(687, 81);
            this.groupBoxEdit.TabIndex = 18;
            this.groupBoxEdit.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 39);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 377);
            this.splitter1.TabIndex = 22;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // panelTree1
            // 
            this.panelTree1.BackColor = System.Drawing.Color.FromArgb(193, 217, 255);
            this.panelTree1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTree1.Location = new System.Drawing.Point(0, 39);
            this.panelTree1.Name = "panelTree1";
            this.panelTree1.Size = new System.Drawing.Size(200, 377);
            this.panelTree1.TabIndex = 21;
            this.panelTree1.Visible = false;
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.CurPageCount = 0;
            this.dataGridPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPager1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridPager1.IsShowPage = true;
            this.dataGridPager1.Location = new System.Drawing.Point(0, 0);
            this.dataGridPager1.Name = "dataGridPager1";
            this.dataGridPager1.PageRowNum = 50;
            this.dataGridPager1.PrintDesc = "";
            this.dataGridPager1.PrintTitle = "";
            this.dataGridPager1.SelectColumn = false;
            this.dataGridPager1.Size = new System.Drawing.Size(687, 296);
            this.dataGridPager1.TabIndex = 20;
            // 
            // dataOptButton1
            // 
            this.dataOptButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataOptButton1.Location = new System.Drawing.Point(0, 0);
            this.dataOptButton1.Name = "dataOptButton1";
            this.dataOptButton1.Size = new System.Drawing.Size(889, 39);
            this.dataOptButton1.TabIndex = 9;
            // 
            // FormBaseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 416);
            this.Controls.Add(this.panelDataMng);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBaseInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormBaseInfoDemo";
            this.panelDataMng.ResumeLayout(false);
            this.panelDataEdit.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panelDataMng;
        public Tcc_UserLibriary.DataOptButton dataOptButton1;
        public System.Windows.Forms.Panel panelDataEdit;
        public System.Windows.Forms.GroupBox groupBoxEdit;
        public System.Windows.Forms.Splitter splitter1;
        public System.Windows.Forms.Panel panelTree1;
        public System.Windows.Forms.Panel panelDataGrid;
        public Tcc_UserLibriary.DataGridPager dataGridPager1;
    }
}
