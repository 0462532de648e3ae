using System.Windows.Forms;
using StyleWinForm.TabControls;
using Tcc_UserLibriary;

namespace ZendeVia
{
    partial class FormTccOnLine
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panelVideos;
        private Splitter splitter1;
        private Splitter splitter2;
        private Panel panelPage;
        private TabPage tabPage01;
        private TabPage tabPage02;
        private TabPage tabPage03;
        private Splitter splitter3;
        private Panel panelData;
        private Panel panelTransit;
        private Tcc_UserLibriary.UserControlTransit userControlTransit1;
        private TabControlEx tabControl1;
        private Panel panelChangeClass;
        private Button btChangeClass;
        private Button btClose;
        private Button btPrint;
        private Tcc_UserLibriary.DataGridPager dataGridPager3;
        private Tcc_UserLibriary.DataGridPager dataGridPager2;
        private Panel panelShortCut;
        private Timer timer1;
        private TabPage tabPage04;
        private DataGridPager dataGridPager4;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private Timer timer2;
        private StatusStrip statusStrip1;
        private Timer timer3;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Timer timer4;
        private MyGroupBox groupBox3;
        private MyGroupBox groupBox2;
        private CommListView commListView1;
        private MyGroupBox groupBox1;

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTccOnLine));
            this.panelVideos = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new Tcc_UserLibriary.MyGroupBox(this.components);
            this.panelPage = new System.Windows.Forms.Panel();
            this.tabControl1 = new StyleWinForm.TabControls.TabControlEx();
            this.tabPage01 = new System.Windows.Forms.TabPage();
            this.panelTransit = new System.Windows.Forms.Panel();
            this.userControlTransit1 = new Tcc_UserLibriary.UserControlTransit();
            this.tabPage04 = new System.Windows.Forms.TabPage();
            this.dataGridPager4 = new Tcc_UserLibriary.DataGridPager();
            this.tabPage02 = new System.Windows.Forms.TabPage();
            this.panelShortCut = new System.Windows.Forms.Panel();
            this.tabPage03 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new Tcc_UserLibriary.MyGroupBox(this.components);
            this.dataGridPager2 = new Tcc_UserLibriary.DataGridPager();
            this.groupBox2 = new Tcc_UserLibriary.MyGroupBox(this.components);
            this.dataGridPager3 = new Tcc_UserLibriary.DataGridPager();
            this.panelChangeClass = new System.Windows.Forms.Panel();
            this.btClose = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btChangeClass = new System.Windows.Forms.Button();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panelData = new System.Windows.Forms.Panel();
            this.commListView1 = new Tcc_UserLibriary.CommListView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.panelPage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage01.SuspendLayout();
            this.panelTransit.SuspendLayout();
            this.tabPage04.SuspendLayout();
            this.tabPage02.SuspendLayout();
            this.tabPage03.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panelChangeClass.SuspendLayout();
            this.panelData.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVideos
            // 
            this.panelVideos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(192)))), ((int)(((byte)(254)))));
            this.panelVideos.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelVideos.Location = new System.Drawing.Point(0, 0);
            this.panelVideos.Name = "panelVideos";
            this.panelVideos.Size = new System.Drawing.Size(425, 660);
            this.panelVideos.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(425, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 660);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // timer2
            // 
            this.timer2.Interval = 200;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Interval = 5000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.groupBox1.Controls.Add(this.panelPage);
            this.groupBox1.Controls.Add(this.splitter3);
            this.groupBox1.Controls.Add(this.panelData);
            this.groupBox1.Controls.Add(this.splitter2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(427, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 660);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车辆进出记录";
            // 
            // panelPage
            // 
            this.panelPage.Controls.Add(this.tabControl1);
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPage.Location = new System.Drawing.Point(3, 275);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(567, 382);
            this.panelPage.TabIndex = 6;
            // 
            // tabControl1
            // 
            this.tabControl1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.tabControl1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.tabControl1.Controls.Add(this.tabPage01);
            this.tabControl1.Controls.Add(this.tabPage04);
            this.tabControl1.Controls.Add(this.tabPage02);
            this.tabControl1.Controls.Add(this.tabPage03);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 30);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowClose = false;
            this.tabControl1.Size = new System.Drawing.Size(567, 382);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            this.tabControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseUp);
            // 
            // tabPage01
            // 
            this.tabPage01.BackColor = System.Drawing.Color.Transparent;
            this.tabPage01.Controls.Add(this.panelTransit);
            this.tabPage01.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage01.Location = new System.Drawing.Point(4, 34);
            this.tabPage01.Name = "tabPage01";
            this.tabPage01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage01.Size = new System.Drawing.Size(559, 344);
            this.tabPage01.TabIndex = 0;
            this.tabPage01.Text = "车辆进出信息";
            // 
            // panelTransit
            // 
            this.panelTransit.Controls.Add(this.userControlTransit1);
            this.panelTransit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTransit.Location = new System.Drawing.Point(3, 3);
            this.panelTransit.Name = "panelTransit";
            this.panelTransit.Size = new System.Drawing.Size(553, 338);
            this.panelTransit.TabIndex = 0;
            // 
            // userControlTransit1
            // 
            this.userControlTransit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userControlTransit1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.userControlTransit1.Location = new System.Drawing.Point(0, 0);
            this.userControlTransit1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.userControlTransit1.Name = "userControlTransit1";
            this.userControlTransit1.Size = new System.Drawing.Size(553, 338);
            this.userControlTransit1.TabIndex = 0;
            // 
            // tabPage04
            // 
            this.tabPage04.Controls.Add(this.dataGridPager4);
            this.tabPage04.Location = new System.Drawing.Point(4, 34);
            this.tabPage04.Name = "tabPage04";
            this.tabPage04.Size = new System.Drawing.Size(559, 344);
            this.tabPage04.TabIndex = 3;
            this.tabPage04.Text = "设备日志信息";
            this.tabPage04.UseVisualStyleBackColor = true;
            // 
            // dataGridPager4
            // 
            this.dataGridPager4.CurPageCount = 0;
            this.dataGridPager4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPager4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridPager4.IsShowPage = false;
            this.dataGridPager4.Location = new System.Drawing.Point(0, 0);
            this.dataGridPager4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dataGridPager4.Name = "dataGridPager4";
            this.dataGridPager4.NoShowFields = "";
            this.dataGridPager4.PageRowNum = 100;
            this.dataGridPager4.PrintDesc = "";
            this.dataGridPager4.PrintTitle = "";
            this.dataGridPager4.SelectColumn = false;
            this.dataGridPager4.Size = new System.Drawing.Size(559, 344);
            this.dataGridPager4.TabIndex = 7;
            // 
            // tabPage02
            // 
            this.tabPage02.Controls.Add(this.panelShortCut);
            this.tabPage02.Location = new System.Drawing.Point(4, 34);
            this.tabPage02.Name = "tabPage02";
            this.tabPage02.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage02.Size = new System.Drawing.Size(559, 344);
            this.tabPage02.TabIndex = 1;
            this.tabPage02.Text = "快捷操作";
            this.tabPage02.UseVisualStyleBackColor = true;
            // 
            // panelShortCut
            // 
            this.panelShortCut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.panelShortCut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShortCut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelShortCut.Location = new System.Drawing.Point(3, 3);
            this.panelShortCut.Name = "panelShortCut";
            this.panelShortCut.Size = new System.Drawing.Size(553, 338);
            this.panelShortCut.TabIndex = 0;
            // 
            // tabPage03
            // 
            this.tabPage03.Controls.Add(this.groupBox3);
            this.tabPage03.Controls.Add(this.groupBox2);
            this.tabPage03.Controls.Add(this.panelChangeClass);
            this.tabPage03.Location = new System.Drawing.Point(4, 34);
            this.tabPage03.Name = "tabPage03";
            this.tabPage03.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage03.Size = new System.Drawing.Size(559, 344);
            this.tabPage03.TabIndex = 2;
            this.tabPage03.Text = "车位、换班信息";
            this.tabPage03.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.groupBox3.Controls.Add(this.dataGridPager2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(553, 98);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "车场车位信息(所有车场)";
            // 
            // dataGridPager2
            // 
            this.dataGridPager2.CurPageCount = 0;
            this.dataGridPager2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPager2.IsShowPage = false;
            this.dataGridPager2.Location = new System.Drawing.Point(3, 22);
            this.dataGridPager2.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridPager2.Name = "dataGridPager2";
            this.dataGridPager2.NoShowFields = "";
            this.dataGridPager2.PageRowNum = 100;
            this.dataGridPager2.PrintDesc = "";
            this.dataGridPager2.PrintTitle = "";
            this.dataGridPager2.SelectColumn = false;
            this.dataGridPager2.Size = new System.Drawing.Size(547, 73);
            this.dataGridPager2.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.groupBox2.Controls.Add(this.dataGridPager3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(3, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(553, 180);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "上班汇总信息(当前操作员)";
            // 
            // dataGridPager3
            // 
            this.dataGridPager3.CurPageCount = 0;
            this.dataGridPager3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridPager3.IsShowPage = false;
            this.dataGridPager3.Location = new System.Drawing.Point(3, 22);
            this.dataGridPager3.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridPager3.Name = "dataGridPager3";
            this.dataGridPager3.NoShowFields = "";
            this.dataGridPager3.PageRowNum = 100;
            this.dataGridPager3.PrintDesc = "";
            this.dataGridPager3.PrintTitle = "";
            this.dataGridPager3.SelectColumn = false;
            this.dataGridPager3.Size = new System.Drawing.Size(547, 155);
            this.dataGridPager3.TabIndex = 6;
            // 
            // panelChangeClass
            // 
            this.panelChangeClass.Controls.Add(this.btClose);
            this.panelChangeClass.Controls.Add(this.btPrint);
            this.panelChangeClass.Controls.Add(this.btChangeClass);
            this.panelChangeClass.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelChangeClass.Location = new System.Drawing.Point(3, 281);
            this.panelChangeClass.Name = "panelChangeClass";
            this.panelChangeClass.Size = new System.Drawing.Size(553, 60);
            this.panelChangeClass.TabIndex = 1;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btClose.ForeColor = System.Drawing.Color.Red;
            this.btClose.Location = new System.Drawing.Point(388, 12);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(160, 37);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "退出监控";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btPrint
            // 
            this.btPrint.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btPrint.ForeColor = System.Drawing.Color.Blue;
            this.btPrint.Location = new System.Drawing.Point(209, 11);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(153, 37);
            this.btPrint.TabIndex = 1;
            this.btPrint.Text = "打印换班小票";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btChangeClass
            // 
            this.btChangeClass.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btChangeClass.ForeColor = System.Drawing.Color.Blue;
            this.btChangeClass.Location = new System.Drawing.Point(23, 11);
            this.btChangeClass.Name = "btChangeClass";
            this.btChangeClass.Size = new System.Drawing.Size(155, 37);
            this.btChangeClass.TabIndex = 0;
            this.btChangeClass.Text = "换班登录";
            this.btChangeClass.UseVisualStyleBackColor = true;
            this.btChangeClass.Click += new System.EventHandler(this.btChangeClass_Click);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(3, 272);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(567, 3);
            this.splitter3.TabIndex = 5;
            this.splitter3.TabStop = false;
            // 
            // panelData
            // 
            this.panelData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(192)))), ((int)(((byte)(254)))));
            this.panelData.Controls.Add(this.commListView1);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelData.Location = new System.Drawing.Point(3, 21);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(567, 251);
            this.panelData.TabIndex = 4;
            // 
            // commListView1
            // 
            this.commListView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            this.commListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commListView1.Location = new System.Drawing.Point(0, 0);
            this.commListView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.commListView1.Name = "commListView1";
            this.commListView1.Size = new System.Drawing.Size(567, 251);
            this.commListView1.TabIndex = 5;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(3, 19);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(567, 2);
            this.splitter2.TabIndex = 1;
            this.splitter2.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusStrip1.BackgroundImage")));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(427, 639);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(573, 21);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel1.LinkVisited = true;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 0);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolStripStatusLabel2.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabel2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabel2.Image")));
            this.toolStripStatusLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel2.LinkVisited = true;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(16, 16);
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // FormTccOnLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panelVideos);
            this.DoubleBuffered = true;
            this.Name = "FormTccOnLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "停车场在线监控";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTccOnLine_FormClosing);
            this.Load += new System.EventHandler(this.FormTccOnLine_Load);
            this.groupBox1.ResumeLayout(false);
            this.panelPage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage01.ResumeLayout(false);
            this.panelTransit.ResumeLayout(false);
            this.tabPage04.ResumeLayout(false);
            this.tabPage02.ResumeLayout(false);
            this.tabPage03.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panelChangeClass.ResumeLayout(false);
            this.panelData.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
