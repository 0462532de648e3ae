namespace ZendeVia
{
    partial class Form_Tcc_CenterCharge
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tcc_CenterCharge));
            this.panelData = new System.Windows.Forms.Panel();
            this.panelDataGrid = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelDataList = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelTransitInfo = new System.Windows.Forms.Panel();
            this.txtBjMoney = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textDiscount = new System.Windows.Forms.TextBox();
            this.textCardMoney = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btNo = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.cboxUserTypeName = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cboxFreeCause = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.checkDiscount = new System.Windows.Forms.CheckBox();
            this.textChargeMoney = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboxChargeKind = new System.Windows.Forms.ComboBox();
            this.textTimeLengthShow = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textMustMoney = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textTransitTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelJpeg = new System.Windows.Forms.Panel();
            this.pictureInInfoImage = new System.Windows.Forms.PictureBox();
            this.dataGridPager1 = new Tcc_UserLibriary.DataGridPager();
            this.groupBoxQuery = new System.Windows.Forms.GroupBox();
            this.chkpay = new System.Windows.Forms.CheckBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btQuery = new System.Windows.Forms.Button();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.textQueryNo = new Tcc_UserLibriary.CustomerTextBox.CustomerTextBox(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelData.SuspendLayout();
            this.panelDataGrid.SuspendLayout();
            this.panelDataList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelTransitInfo.SuspendLayout();
            this.panelJpeg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInInfoImage)).BeginInit();
            this.groupBoxQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Controls.Add(this.panelDataGrid);
            this.panelData.Controls.Add(this.groupBoxQuery);
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(924, 609);
            this.panelData.TabIndex = 2;
            // 
            // panelDataGrid
            // 
            this.panelDataGrid.Controls.Add(this.splitter1);
            this.panelDataGrid.Controls.Add(this.panelDataList);
            this.panelDataGrid.Controls.Add(this.dataGridPager1);
            this.panelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataGrid.Location = new System.Drawing.Point(0, 60);
            this.panelDataGrid.Name = "panelDataGrid";
            this.panelDataGrid.Size = new System.Drawing.Size(924, 549);
            this.panelDataGrid.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 216);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(924, 3);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // panelDataList
            // 
            this.panelDataList.Controls.Add(this.groupBox1);
            this.panelDataList.Controls.Add(this.splitter2);
            this.panelDataList.Controls.Add(this.panelJpeg);
            this.panelDataList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDataList.Location = new System.Drawing.Point(0, 219);
            this.panelDataList.Name = "panelDataList";
            this.panelDataList.Size = new System.Drawing.Size(924, 330);
            this.panelDataList.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(211, 230, 251);
            this.groupBox1.Controls.Add(this.panelTransitInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(417, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(507, 330);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "临时车收费";
            // 
            // panelTransitInfo
            // 
            this.panelTransitInfo.BackColor = System.Drawing.Color.FromArgb(211, 230, 251);
            this.panelTransitInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTransitInfo.Controls.Add(this.txtBjMoney);
            this.panelTransitInfo.Controls.Add(this.label6);
            this.panelTransitInfo.Controls.Add(this.textDiscount);
            this.panelTransitInfo.Controls.Add(this.textCardMoney);
            this.panelTransitInfo.Controls.Add(this.label5);
            this.panelTransitInfo.Controls.Add(this.btNo);
            this.panelTransitInfo.Controls.Add(this.btOK);
            this.panelTransitInfo.Controls.Add(this.cboxUserTypeName);
            this.panelTransitInfo.Controls.Add(this.label18);
            this.panelTransitInfo.Controls.Add(this.cboxFreeCause);
            this.panelTransitInfo.Controls.Add(this.label17);
            this.panelTransitInfo.Controls.Add(this.checkDiscount);
            this.panelTransitInfo.Controls.Add(this.textChargeMoney);
            this.panelTransitInfo.Controls.Add(this.label16);
            this.panelTransitInfo.Controls.Add(this.cboxChargeKind);
            this.panelTransitInfo.Controls.Add(this.textTimeLengthShow);
            this.panelTransitInfo.Controls.Add(this.label10);
            this.panelTransitInfo.Controls.Add(this.label11);
            this.panelTransitInfo.Controls.Add(this.textMustMoney);
            this.panelTransitInfo.Controls.Add(this.label15);
            this.panelTransitInfo.Controls.Add(this.textTransitTime);
            this.panelTransitInfo.Controls.Add(this.label4);
            this.panelTransitInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTransitInfo.ForeColor = System.Drawing.Color.Black;
            this.panelTransitInfo.Location = new System.Drawing.Point(3, 17);
            this.panelTransitInfo.Name = "panelTransitInfo";
            this.panelTransitInfo.Size = new System.Drawing.Size(501, 310);
            this.panelTransitInfo.TabIndex = 2;
            // 
            // txtBjMoney
            // 
            this.txtBjMoney.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBjMoney.ForeColor = System.Drawing.Color.Black;
            this.txtBjMoney.Location = new System.Drawing.Point(344, 217);
            this.txtBjMoney.Name = "txtBjMoney";
            this.txtBjMoney.ReadOnly = true;
            this.txtBjMoney.Size = new System.Drawing.Size(129, 23);
            this.txtBjMoney.TabIndex = 102;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(254, 216);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 101;
            this.label6.Text = "补交金额(元)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textDiscount
            // 
            this.textDiscount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textDiscount.ForeColor = System.Drawing.Color.Red;
            this.textDiscount.Location = new System.Drawing.Point(100, 123);
            this.textDiscount.MaxLength = 3;
            this.textDiscount.Name = "textDiscount";
            this.textDiscount.ReadOnly = true;
            this.textDiscount.Size = new System.Drawing.Size(121, 23);
            this.textDiscount.TabIndex = 100;
            this.textDiscount.Text = "100";
            this.textDiscount.TextChanged += new System.EventHandler(this.showCenterChargeInfo);
            this.textDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textDiscount_KeyPress);
            // 
            // textCardMoney
            // 
            this.textCardMoney.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textCardMoney.ForeColor = System.Drawing.Color.Black;
            this.textCardMoney.Location = new System.Drawing.Point(344, 169);
            this.textCardMoney.Name = "textCardMoney";
            this.textCardMoney.ReadOnly = true;
            this.textCardMoney.Size = new System.Drawing.Size(129, 23);
            this.textCardMoney.TabIndex = 99;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(254, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.TabIndex = 98;
            this.label5.Text = "车上余额(元)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btNo
            // 
            this.btNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btNo.BackgroundImage")));
            this.btNo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btNo.FlatAppearance.BorderSize = 0;
            this.btNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btNo.Location = new System.Drawing.Point(274, 262);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(87, 30);
            this.btNo.TabIndex = 97;
            this.btNo.Text = "免费";
            this.btNo.UseVisualStyleBackColor = true;
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            // 
            // btOK
            // 
            this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOK.BackgroundImage")));
            this.btOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btOK.FlatAppearance.BorderSize = 0;
            this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOK.ForeColor = System.Drawing.Color.Black;
            this.btOK.Location = new System.Drawing.Point(132, 262);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(89, 30);
            this.btOK.TabIndex = 96;
            this.btOK.Text = "收费";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // cboxUserTypeName
            // 
            this.cboxUserTypeName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxUserTypeName.ForeColor = System.Drawing.Color.Black;
            this.cboxUserTypeName.FormattingEnabled = true;
            this.cboxUserTypeName.Location = new System.Drawing.Point(100, 26);
            this.cboxUserTypeName.Name = "cboxUserTypeName";
            this.cboxUserTypeName.Size = new System.Drawing.Size(121, 25);
            this.cboxUserTypeName.TabIndex = 95;
            this.cboxUserTypeName.SelectedIndexChanged += new System.EventHandler(this.showCenterChargeInfo);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(11, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 23);
            this.label18.TabIndex = 94;
            this.label18.Text = "车场车类";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxFreeCause
            // 
            this.cboxFreeCause.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxFreeCause.ForeColor = System.Drawing.Color.Black;
            this.cboxFreeCause.FormattingEnabled = true;
            this.cboxFreeCause.Location = new System.Drawing.Point(100, 219);
            this.cboxFreeCause.Name = "cboxFreeCause";
            this.cboxFreeCause.Size = new System.Drawing.Size(121, 25);
            this.cboxFreeCause.TabIndex = 93;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(11, 217);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 23);
            this.label17.TabIndex = 92;
            this.label17.Text = "免费原因";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkDiscount
            // 
            this.checkDiscount.AutoSize = true;
            this.checkDiscount.BackColor = System.Drawing.SystemColors.Window;
            this.checkDiscount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkDiscount.ForeColor = System.Drawing.Color.Red;
            this.checkDiscount.Location = new System.Drawing.Point(13, 125);
            this.checkDiscount.Name = "checkDiscount";
            this.checkDiscount.Size = new System.Drawing.Size(82, 21);
            this.checkDiscount.TabIndex = 90;
            this.checkDiscount.Text = "折扣率(%)";
            this.checkDiscount.UseVisualStyleBackColor = false;
            this.checkDiscount.CheckedChanged += new System.EventHandler(this.showCenterChargeInfo);
            // 
            // textChargeMoney
            // 
            this.textChargeMoney.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textChargeMoney.ForeColor = System.Drawing.Color.Red;
            this.textChargeMoney.Location = new System.Drawing.Point(344, 123);
            this.textChargeMoney.Name = "textChargeMoney";
            this.textChargeMoney.ReadOnly = true;
            this.textChargeMoney.Size = new System.Drawing.Size(129, 23);
            this.textChargeMoney.TabIndex = 89;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(254, 122);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 23);
            this.label16.TabIndex = 88;
            this.label16.Text = "实收金额(元)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboxChargeKind
            // 
            this.cboxChargeKind.Enabled = false;
            this.cboxChargeKind.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxChargeKind.ForeColor = System.Drawing.Color.Black;
            this.cboxChargeKind.FormattingEnabled = true;
            this.cboxChargeKind.Location = new System.Drawing.Point(100, 169);
            this.cboxChargeKind.Name = "cboxChargeKind";
            this.cboxChargeKind.Size = new System.Drawing.Size(121, 25);
            this.cboxChargeKind.TabIndex = 87;
            // 
            // textTimeLengthShow
            // 
            this.textTimeLengthShow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textTimeLengthShow.ForeColor = System.Drawing.Color.Red;
            this.textTimeLengthShow.Location = new System.Drawing.Point(100, 74);
            this.textTimeLengthShow.Name = "textTimeLengthShow";
            this.textTimeLengthShow.ReadOnly = true;
            this.textTimeLengthShow.Size = new System.Drawing.Size(121, 23);
            this.textTimeLengthShow.TabIndex = 86;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(11, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 23);
            this.label10.TabIndex = 85;
            this.label10.Text = "停车时长";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(11, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 23);
            this.label11.TabIndex = 84;
            this.label11.Text = "收费方式";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textMustMoney
            // 
            this.textMustMoney.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textMustMoney.ForeColor = System.Drawing.Color.Red;
            this.textMustMoney.Location = new System.Drawing.Point(344, 74);
            this.textMustMoney.Name = "textMustMoney";
            this.textMustMoney.ReadOnly = true;
            this.textMustMoney.Size = new System.Drawing.Size(129, 23);
            this.textMustMoney.TabIndex = 83;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(254, 73);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 23);
            this.label15.TabIndex = 82;
            this.label15.Text = "应收金额(元)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textTransitTime
            // 
            this.textTransitTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textTransitTime.ForeColor = System.Drawing.Color.Black;
            this.textTransitTime.Location = new System.Drawing.Point(344, 26);
            this.textTransitTime.Name = "textTransitTime";
            this.textTransitTime.ReadOnly = true;
            this.textTransitTime.Size = new System.Drawing.Size(129, 23);
            this.textTransitTime.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(254, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 37;
            this.label4.Text = "入场时间";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(414, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 330);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // panelJpeg
            // 
            this.panelJpeg.BackColor = System.Drawing.Color.FromArgb(232, 242, 253);
            this.panelJpeg.Controls.Add(this.pictureInInfoImage);
            this.panelJpeg.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelJpeg.Location = new System.Drawing.Point(0, 0);
            this.panelJpeg.Name = "panelJpeg";
            this.panelJpeg.Size = new System.Drawing.Size(414, 330);
            this.panelJpeg.TabIndex = 4;
            // 
            // pictureInInfoImage
            // 
            this.pictureInInfoImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureInInfoImage.BackgroundImage")));
            this.pictureInInfoImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureInInfoImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureInInfoImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureInInfoImage.Location = new System.Drawing.Point(0, 0);
            this.pictureInInfoImage.Name = "pictureInInfoImage";
            this.pictureInInfoImage.Size = new System.Drawing.Size(414, 330);
            this.pictureInInfoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureInInfoImage.TabIndex = 2;
            this.pictureInInfoImage.TabStop = false;
            // 
            // dataGridPager1
            // 
            this.dataGridPager1.CurPageCount = 0;
            this.dataGridPager1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridPager1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGridPager1.IsShowPage = false;
            this.dataGridPager1.Location = new System.Drawing.Point(0, 0);
            this.dataGridPager1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridPager1.Name = "dataGridPager1";
            this.dataGridPager1.NoShowFields = "";
            this.dataGridPager1.PageRowNum = 20000;
            this.dataGridPager1.PrintDesc = "";
            this.dataGridPager1.PrintTitle = "";
            this.dataGridPager1.SelectColumn = false;
            this.dataGridPager1.Size = new System.Drawing.Size(924, 219);
            this.dataGridPager1.TabIndex = 5;
            // 
            // groupBoxQuery
            // 
            this.groupBoxQuery.BackColor = System.Drawing.Color.FromArgb(211, 230, 251);
            this.groupBoxQuery.Controls.Add(this.chkpay);
            this.groupBoxQuery.Controls.Add(this.btCancel);
            this.groupBoxQuery.Controls.Add(this.btQuery);
            this.groupBoxQuery.Controls.Add(this.dtpBegTime);
            this.groupBoxQuery.Controls.Add(this.label1);
            this.groupBoxQuery.Controls.Add(this.dtpEndTime);
            this.groupBoxQuery.Controls.Add(this.textQueryNo);
            this.groupBoxQuery.Controls.Add(this.label3);
            this.groupBoxQuery.Controls.Add(this.label2);
            this.groupBoxQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxQuery.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxQuery.Location = new System.Drawing.Point(0, 0);
            this.groupBoxQuery.Name = "groupBoxQuery";
            this.groupBoxQuery.Size = new System.Drawing.Size(924, 60);
            this.groupBoxQuery.TabIndex = 0;
            this.groupBoxQuery.TabStop = false;
            // 
            // chkpay
            // 
            this.chkpay.AutoSize = true;
            this.chkpay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkpay.Location = new System.Drawing.Point(602, 28);
            this.chkpay.Name = "chkpay";
            this.chkpay.Size = new System.Drawing.Size(75, 21);
            this.chkpay.TabIndex = 51;
            this.chkpay.Text = "超时收费";
            this.chkpay.UseVisualStyleBackColor = true;
            this.chkpay.CheckedChanged += new System.EventHandler(this.chkpay_CheckedChanged);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCancel.Location = new System.Drawing.Point(794, 18);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(85, 30);
            this.btCancel.TabIndex = 50;
            this.btCancel.Text = "退出";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btQuery
            // 
            this.btQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btQuery.BackgroundImage")));
            this.btQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btQuery.FlatAppearance.BorderSize = 0;
            this.btQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btQuery.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btQuery.Location = new System.Drawing.Point(700, 19);
            this.btQuery.Name = "btQuery";
            this.btQuery.Size = new System.Drawing.Size(85, 30);
            this.btQuery.TabIndex = 48;
            this.btQuery.Text = "查询";
            this.btQuery.UseVisualStyleBackColor = true;
            this.btQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpBegTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegTime.Location = new System.Drawing.Point(69, 23);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.Size = new System.Drawing.Size(166, 23);
            this.dtpBegTime.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(434, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 42;
            this.label1.Text = "车牌号码";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(265, 23);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(162, 23);
            this.dtpEndTime.TabIndex = 47;
            // 
            // textQueryNo
            // 
            this.textQueryNo.EmptyMessage = null;
            this.textQueryNo.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject("textQueryNo.ErrorIcon")));
            this.textQueryNo.ErrorMessage = null;
            this.textQueryNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textQueryNo.Location = new System.Drawing.Point(490, 23);
            this.textQueryNo.Name = "textQueryNo";
            this.textQueryNo.RegexExpression = null;
            this.textQueryNo.Size = new System.Drawing.Size(97, 23);
            this.textQueryNo.TabIndex = 43;
            this.textQueryNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textQueryNo_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(241, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 46;
            this.label3.Text = "至";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 44;
            this.label2.Text = "入场时间";
            // 
            // Form_Tcc_CenterCharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(211, 230, 251);
            this.ClientSize = new System.Drawing.Size(924, 609);
            this.Controls.Add(this.panelData);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Tcc_CenterCharge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中央收费管理";
            this.Shown += new System.EventHandler(this.UpdateForm_Shown);
            this.panelData.ResumeLayout(false);
            this.panelDataGrid.ResumeLayout(false);
            this.panelDataList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panelTransitInfo.ResumeLayout(false);
            this.panelTransitInfo.PerformLayout();
            this.panelJpeg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureInInfoImage)).EndInit();
            this.groupBoxQuery.ResumeLayout(false);
            this.groupBoxQuery.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelData;
        private System.Windows.Forms.GroupBox groupBoxQuery;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private Tcc_UserLibriary.CustomerTextBox.CustomerTextBox textQueryNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btQuery;
        private System.Windows.Forms.Panel panelDataGrid;
        private Tcc_UserLibriary.DataGridPager dataGridPager1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelDataList;
        private System.Windows.Forms.Panel panelJpeg;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.PictureBox pictureInInfoImage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelTransitInfo;
        private System.Windows.Forms.TextBox textTransitTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboxChargeKind;
        private System.Windows.Forms.TextBox textTimeLengthShow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textMustMoney;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textChargeMoney;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkDiscount;
        private System.Windows.Forms.ComboBox cboxFreeCause;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboxUserTypeName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btNo;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.TextBox textCardMoney;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textDiscount;
        private System.Windows.Forms.CheckBox chkpay;
        private System.Windows.Forms.TextBox txtBjMoney;
        private System.Windows.Forms.Label label6;

    }
}
