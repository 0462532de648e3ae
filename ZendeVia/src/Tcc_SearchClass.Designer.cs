namespace ZendeVia
{
    partial class Tcc_SearchClass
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tcc_SearchClass));
            this.button2 = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.BtnClear = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Cb7AndOr = new System.Windows.Forms.ComboBox();
            this.Cb6AndOr = new System.Windows.Forms.ComboBox();
            this.Cb5AndOr = new System.Windows.Forms.ComboBox();
            this.Cb4AndOr = new System.Windows.Forms.ComboBox();
            this.Cb3AndOr = new System.Windows.Forms.ComboBox();
            this.Cb2AndOr = new System.Windows.Forms.ComboBox();
            this.Cb7OpChar = new System.Windows.Forms.ComboBox();
            this.Cb6OpChar = new System.Windows.Forms.ComboBox();
            this.Cb5OpChar = new System.Windows.Forms.ComboBox();
            this.CbFiles7Name = new System.Windows.Forms.ComboBox();
            this.Cb4OpChar = new System.Windows.Forms.ComboBox();
            this.CbFiles6Name = new System.Windows.Forms.ComboBox();
            this.CbFiles5Name = new System.Windows.Forms.ComboBox();
            this.Cb3OpChar = new System.Windows.Forms.ComboBox();
            this.CbFiles4Name = new System.Windows.Forms.ComboBox();
            this.Cb2OpChar = new System.Windows.Forms.ComboBox();
            this.CbFiles3Name = new System.Windows.Forms.ComboBox();
            this.CbFiles2Name = new System.Windows.Forms.ComboBox();
            this.Cb1OpChar = new System.Windows.Forms.ComboBox();
            this.CbFiles1Name = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Dt3Timer = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.Dt2Timer = new System.Windows.Forms.DateTimePicker();
            this.Dt1Timer = new System.Windows.Forms.DateTimePicker();
            this.Dt5Timer = new System.Windows.Forms.DateTimePicker();
            this.Dt4Timer = new System.Windows.Forms.DateTimePicker();
            this.Dt6Timer = new System.Windows.Forms.DateTimePicker();
            this.Dt7Timer = new System.Windows.Forms.DateTimePicker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Txt1Value = new System.Windows.Forms.TextBox();
            this.Txt2Value = new System.Windows.Forms.TextBox();
            this.Txt3Value = new System.Windows.Forms.TextBox();
            this.Txt4Value = new System.Windows.Forms.TextBox();
            this.Txt5Value = new System.Windows.Forms.TextBox();
            this.Txt6Value = new System.Windows.Forms.TextBox();
            this.Txt7Value = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.No;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(408, 383);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 30);
            this.button2.TabIndex = 17;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(112, 383);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 30);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClear.BackgroundImage")));
            this.BtnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnClear.FlatAppearance.BorderSize = 0;
            this.BtnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClear.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnClear.Location = new System.Drawing.Point(260, 383);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(80, 30);
            this.BtnClear.TabIndex = 16;
            this.BtnClear.Text = "清除";
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Txt7Value);
            this.groupBox1.Controls.Add(this.Txt6Value);
            this.groupBox1.Controls.Add(this.Txt5Value);
            this.groupBox1.Controls.Add(this.Txt4Value);
            this.groupBox1.Controls.Add(this.Txt3Value);
            this.groupBox1.Controls.Add(this.Txt2Value);
            this.groupBox1.Controls.Add(this.Txt1Value);
            this.groupBox1.Controls.Add(this.Cb7AndOr);
            this.groupBox1.Controls.Add(this.Cb6AndOr);
            this.groupBox1.Controls.Add(this.Cb5AndOr);
            this.groupBox1.Controls.Add(this.Cb4AndOr);
            this.groupBox1.Controls.Add(this.Cb3AndOr);
            this.groupBox1.Controls.Add(this.Cb2AndOr);
            this.groupBox1.Controls.Add(this.Cb7OpChar);
            this.groupBox1.Controls.Add(this.Cb6OpChar);
            this.groupBox1.Controls.Add(this.Cb5OpChar);
            this.groupBox1.Controls.Add(this.CbFiles7Name);
            this.groupBox1.Controls.Add(this.Cb4OpChar);
            this.groupBox1.Controls.Add(this.CbFiles6Name);
            this.groupBox1.Controls.Add(this.CbFiles5Name);
            this.groupBox1.Controls.Add(this.Cb3OpChar);
            this.groupBox1.Controls.Add(this.CbFiles4Name);
            this.groupBox1.Controls.Add(this.Cb2OpChar);
            this.groupBox1.Controls.Add(this.CbFiles3Name);
            this.groupBox1.Controls.Add(this.CbFiles2Name);
            this.groupBox1.Controls.Add(this.Cb1OpChar);
            this.groupBox1.Controls.Add(this.CbFiles1Name);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Dt2Timer);
            this.groupBox1.Controls.Add(this.Dt4Timer);
            this.groupBox1.Controls.Add(this.Dt7Timer);
            this.groupBox1.Controls.Add(this.Dt1Timer);
            this.groupBox1.Controls.Add(this.Dt3Timer);
            this.groupBox1.Controls.Add(this.Dt5Timer);
            this.groupBox1.Controls.Add(this.Dt6Timer);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(577, 361);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            // 
            // Cb7AndOr
            // 
            this.Cb7AndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb7AndOr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb7AndOr.FormattingEnabled = true;
            this.Cb7AndOr.Location = new System.Drawing.Point(16, 310);
            this.Cb7AndOr.Name = "Cb7AndOr";
            this.Cb7AndOr.Size = new System.Drawing.Size(69, 28);
            this.Cb7AndOr.TabIndex = 1;
            this.Cb7AndOr.SelectedIndexChanged += new System.EventHandler(this.Cb7AndOr_SelectedIndexChanged);
            // 
            // Cb6AndOr
            // 
            this.Cb6AndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb6AndOr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb6AndOr.FormattingEnabled = true;
            this.Cb6AndOr.Location = new System.Drawing.Point(16, 265);
            this.Cb6AndOr.Name = "Cb6AndOr";
            this.Cb6AndOr.Size = new System.Drawing.Size(69, 28);
            this.Cb6AndOr.TabIndex = 1;
            this.Cb6AndOr.SelectedIndexChanged += new System.EventHandler(this.Cb6AndOr_SelectedIndexChanged);
            // 
            // Cb5AndOr
            // 
            this.Cb5AndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb5AndOr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb5AndOr.FormattingEnabled = true;
            this.Cb5AndOr.Location = new System.Drawing.Point(16, 221);
            this.Cb5AndOr.Name = "Cb5AndOr";
            this.Cb5AndOr.Size = new System.Drawing.Size(69, 28);
            this.Cb5AndOr.TabIndex = 1;
            this.Cb5AndOr.SelectedIndexChanged += new System.EventHandler(this.Cb5AndOr_SelectedIndexChanged);
            // 
            // Cb4AndOr
            // 
            this.Cb4AndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb4AndOr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb4AndOr.FormattingEnabled = true;
            this.Cb4AndOr.Location = new System.Drawing.Point(16, 177);
            this.Cb4AndOr.Name = "Cb4AndOr";
            this.Cb4AndOr.Size = new System.Drawing.Size(69, 28);
            this.Cb4AndOr.TabIndex = 1;
            this.Cb4AndOr.SelectedIndexChanged += new System.EventHandler(this.Cb4AndOr_SelectedIndexChanged);
            // 
            // Cb3AndOr
            // 
            this.Cb3AndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb3AndOr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb3AndOr.FormattingEnabled = true;
            this.Cb3AndOr.Location = new System.Drawing.Point(16, 133);
            this.Cb3AndOr.Name = "Cb3AndOr";
            this.Cb3AndOr.Size = new System.Drawing.Size(69, 28);
            this.Cb3AndOr.TabIndex = 1;
            this.Cb3AndOr.SelectedIndexChanged += new System.EventHandler(this.Cb3AndOr_SelectedIndexChanged);
            // 
            // Cb2AndOr
            // 
            this.Cb2AndOr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb2AndOr.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb2AndOr.FormattingEnabled = true;
            this.Cb2AndOr.Location = new System.Drawing.Point(16, 89);
            this.Cb2AndOr.Name = "Cb2AndOr";
            this.Cb2AndOr.Size = new System.Drawing.Size(69, 28);
            this.Cb2AndOr.TabIndex = 1;
            this.Cb2AndOr.SelectedIndexChanged += new System.EventHandler(this.Cb2AndOr_SelectedIndexChanged);
            // 
            // Cb7OpChar
            // 
            this.Cb7OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb7OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb7OpChar.FormattingEnabled = true;
            this.Cb7OpChar.Location = new System.Drawing.Point(260, 310);
            this.Cb7OpChar.Name = "Cb7OpChar";
            this.Cb7OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb7OpChar.TabIndex = 1;
            // 
            // Cb6OpChar
            // 
            this.Cb6OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb6OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb6OpChar.FormattingEnabled = true;
            this.Cb6OpChar.Location = new System.Drawing.Point(260, 265);
            this.Cb6OpChar.Name = "Cb6OpChar";
            this.Cb6OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb6OpChar.TabIndex = 1;
            // 
            // Cb5OpChar
            // 
            this.Cb5OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb5OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb5OpChar.FormattingEnabled = true;
            this.Cb5OpChar.Location = new System.Drawing.Point(260, 221);
            this.Cb5OpChar.Name = "Cb5OpChar";
            this.Cb5OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb5OpChar.TabIndex = 1;
            // 
            // CbFiles7Name
            // 
            this.CbFiles7Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles7Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles7Name.FormattingEnabled = true;
            this.CbFiles7Name.Location = new System.Drawing.Point(107, 309);
            this.CbFiles7Name.Name = "CbFiles7Name";
            this.CbFiles7Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles7Name.TabIndex = 1;
            this.CbFiles7Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles7Name_SelectedIndexChanged);
            // 
            // Cb4OpChar
            // 
            this.Cb4OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb4OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb4OpChar.FormattingEnabled = true;
            this.Cb4OpChar.Location = new System.Drawing.Point(260, 177);
            this.Cb4OpChar.Name = "Cb4OpChar";
            this.Cb4OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb4OpChar.TabIndex = 1;
            // 
            // CbFiles6Name
            // 
            this.CbFiles6Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles6Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles6Name.FormattingEnabled = true;
            this.CbFiles6Name.Location = new System.Drawing.Point(107, 265);
            this.CbFiles6Name.Name = "CbFiles6Name";
            this.CbFiles6Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles6Name.TabIndex = 1;
            this.CbFiles6Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles6Name_SelectedIndexChanged);
            // 
            // CbFiles5Name
            // 
            this.CbFiles5Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles5Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles5Name.FormattingEnabled = true;
            this.CbFiles5Name.Location = new System.Drawing.Point(107, 221);
            this.CbFiles5Name.Name = "CbFiles5Name";
            this.CbFiles5Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles5Name.TabIndex = 1;
            this.CbFiles5Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles5Name_SelectedIndexChanged);
            // 
            // Cb3OpChar
            // 
            this.Cb3OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb3OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb3OpChar.FormattingEnabled = true;
            this.Cb3OpChar.Location = new System.Drawing.Point(260, 133);
            this.Cb3OpChar.Name = "Cb3OpChar";
            this.Cb3OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb3OpChar.TabIndex = 1;
            // 
            // CbFiles4Name
            // 
            this.CbFiles4Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles4Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles4Name.FormattingEnabled = true;
            this.CbFiles4Name.Location = new System.Drawing.Point(107, 177);
            this.CbFiles4Name.Name = "CbFiles4Name";
            this.CbFiles4Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles4Name.TabIndex = 1;
            this.CbFiles4Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles4Name_SelectedIndexChanged);
            // 
            // Cb2OpChar
            // 
            this.Cb2OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb2OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb2OpChar.FormattingEnabled = true;
            this.Cb2OpChar.Location = new System.Drawing.Point(260, 89);
            this.Cb2OpChar.Name = "Cb2OpChar";
            this.Cb2OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb2OpChar.TabIndex = 1;
            // 
            // CbFiles3Name
            // 
            this.CbFiles3Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles3Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles3Name.FormattingEnabled = true;
            this.CbFiles3Name.Location = new System.Drawing.Point(107, 133);
            this.CbFiles3Name.Name = "CbFiles3Name";
            this.CbFiles3Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles3Name.TabIndex = 1;
            this.CbFiles3Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles3Name_SelectedIndexChanged);
            // 
            // CbFiles2Name
            // 
            this.CbFiles2Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles2Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles2Name.FormattingEnabled = true;
            this.CbFiles2Name.Location = new System.Drawing.Point(107, 89);
            this.CbFiles2Name.Name = "CbFiles2Name";
            this.CbFiles2Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles2Name.TabIndex = 1;
            this.CbFiles2Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles2Name_SelectedIndexChanged);
            // 
            // Cb1OpChar
            // 
            this.Cb1OpChar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb1OpChar.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Cb1OpChar.FormattingEnabled = true;
            this.Cb1OpChar.Location = new System.Drawing.Point(260, 45);
            this.Cb1OpChar.Name = "Cb1OpChar";
            this.Cb1OpChar.Size = new System.Drawing.Size(90, 28);
            this.Cb1OpChar.TabIndex = 1;
            // 
            // CbFiles1Name
            // 
            this.CbFiles1Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbFiles1Name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CbFiles1Name.FormattingEnabled = true;
            this.CbFiles1Name.Location = new System.Drawing.Point(107, 45);
            this.CbFiles1Name.Name = "CbFiles1Name";
            this.CbFiles1Name.Size = new System.Drawing.Size(131, 28);
            this.CbFiles1Name.TabIndex = 1;
            this.CbFiles1Name.SelectedIndexChanged += new System.EventHandler(this.CbFiles1Name_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label3.Location = new System.Drawing.Point(372, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "值";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(16, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "逻辑关系";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label2.Location = new System.Drawing.Point(260, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "操作符";
            // 
            // Dt3Timer
            // 
            this.Dt3Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt3Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt3Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt3Timer.Location = new System.Drawing.Point(372, 134);
            this.Dt3Timer.Name = "Dt3Timer";
            this.Dt3Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt3Timer.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label1.Location = new System.Drawing.Point(107, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "内容";
            // 
            // Dt2Timer
            // 
            this.Dt2Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt2Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt2Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt2Timer.Location = new System.Drawing.Point(372, 90);
            this.Dt2Timer.Name = "Dt2Timer";
            this.Dt2Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt2Timer.TabIndex = 2;
            // 
            // Dt1Timer
            // 
            this.Dt1Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt1Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt1Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt1Timer.Location = new System.Drawing.Point(372, 46);
            this.Dt1Timer.Name = "Dt1Timer";
            this.Dt1Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt1Timer.TabIndex = 2;
            // 
            // Dt5Timer
            // 
            this.Dt5Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt5Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt5Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt5Timer.Location = new System.Drawing.Point(372, 222);
            this.Dt5Timer.Name = "Dt5Timer";
            this.Dt5Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt5Timer.TabIndex = 2;
            // 
            // Dt4Timer
            // 
            this.Dt4Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt4Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt4Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt4Timer.Location = new System.Drawing.Point(372, 178);
            this.Dt4Timer.Name = "Dt4Timer";
            this.Dt4Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt4Timer.TabIndex = 2;
            // 
            // Dt6Timer
            // 
            this.Dt6Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt6Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt6Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt6Timer.Location = new System.Drawing.Point(372, 266);
            this.Dt6Timer.Name = "Dt6Timer";
            this.Dt6Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt6Timer.TabIndex = 2;
            // 
            // Dt7Timer
            // 
            this.Dt7Timer.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.Dt7Timer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Dt7Timer.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Dt7Timer.Location = new System.Drawing.Point(372, 311);
            this.Dt7Timer.Name = "Dt7Timer";
            this.Dt7Timer.Size = new System.Drawing.Size(182, 26);
            this.Dt7Timer.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Txt1Value
            // 
            this.Txt1Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt1Value.Location = new System.Drawing.Point(372, 48);
            this.Txt1Value.MaxLength = 128;
            this.Txt1Value.Name = "Txt1Value";
            this.Txt1Value.Size = new System.Drawing.Size(182, 23);
            this.Txt1Value.TabIndex = 3;
            // 
            // Txt2Value
            // 
            this.Txt2Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt2Value.Location = new System.Drawing.Point(372, 92);
            this.Txt2Value.MaxLength = 128;
            this.Txt2Value.Name = "Txt2Value";
            this.Txt2Value.Size = new System.Drawing.Size(182, 23);
            this.Txt2Value.TabIndex = 3;
            // 
            // Txt3Value
            // 
            this.Txt3Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt3Value.Location = new System.Drawing.Point(372, 136);
            this.Txt3Value.MaxLength = 128;
            this.Txt3Value.Name = "Txt3Value";
            this.Txt3Value.Size = new System.Drawing.Size(182, 23);
            this.Txt3Value.TabIndex = 3;
            // 
            // Txt4Value
            // 
            this.Txt4Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt4Value.Location = new System.Drawing.Point(372, 180);
            this.Txt4Value.MaxLength = 128;
            this.Txt4Value.Name = "Txt4Value";
            this.Txt4Value.Size = new System.Drawing.Size(182, 23);
            this.Txt4Value.TabIndex = 3;
            // 
            // Txt5Value
            // 
            this.Txt5Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt5Value.Location = new System.Drawing.Point(372, 224);
            this.Txt5Value.MaxLength = 128;
            this.Txt5Value.Name = "Txt5Value";
            this.Txt5Value.Size = new System.Drawing.Size(182, 23);
            this.Txt5Value.TabIndex = 3;
            // 
            // Txt6Value
            // 
            this.Txt6Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt6Value.Location = new System.Drawing.Point(372, 268);
            this.Txt6Value.MaxLength = 128;
            this.Txt6Value.Name = "Txt6Value";
            this.Txt6Value.Size = new System.Drawing.Size(182, 23);
            this.Txt6Value.TabIndex = 3;
            // 
            // Txt7Value
            // 
            this.Txt7Value.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Txt7Value.Location = new System.Drawing.Point(372, 313);
            this.Txt7Value.MaxLength = 128;
            this.Txt7Value.Name = "Txt7Value";
            this.Txt7Value.Size = new System.Drawing.Size(182, 23);
            this.Txt7Value.TabIndex = 3;
            // 
            // Tcc_SearchClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(601, 426);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.BtnClear);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Tcc_SearchClass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "查询条件设置";
            this.Load += new System.EventHandler(this.Tcc_SearchClass_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button BtnClear;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Cb1OpChar;
        private System.Windows.Forms.ComboBox CbFiles1Name;
        private System.Windows.Forms.ComboBox Cb2AndOr;
        private System.Windows.Forms.DateTimePicker Dt1Timer;
        private System.Windows.Forms.DateTimePicker Dt2Timer;
        private System.Windows.Forms.ComboBox Cb2OpChar;
        private System.Windows.Forms.ComboBox CbFiles2Name;
        private System.Windows.Forms.ComboBox Cb3AndOr;
        private System.Windows.Forms.ComboBox Cb3OpChar;
        private System.Windows.Forms.ComboBox CbFiles3Name;
        private System.Windows.Forms.DateTimePicker Dt3Timer;
        private System.Windows.Forms.ComboBox Cb4AndOr;
        private System.Windows.Forms.ComboBox Cb4OpChar;
        private System.Windows.Forms.ComboBox CbFiles4Name;
        private System.Windows.Forms.DateTimePicker Dt4Timer;
        private System.Windows.Forms.ComboBox Cb5AndOr;
        private System.Windows.Forms.ComboBox Cb5OpChar;
        private System.Windows.Forms.ComboBox CbFiles5Name;
        private System.Windows.Forms.DateTimePicker Dt5Timer;
        private System.Windows.Forms.ComboBox Cb6AndOr;
        private System.Windows.Forms.ComboBox Cb6OpChar;
        private System.Windows.Forms.ComboBox CbFiles6Name;
        private System.Windows.Forms.DateTimePicker Dt6Timer;
        private System.Windows.Forms.ComboBox Cb7AndOr;
        private System.Windows.Forms.ComboBox Cb7OpChar;
        private System.Windows.Forms.ComboBox CbFiles7Name;
        private System.Windows.Forms.DateTimePicker Dt7Timer;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox Txt7Value;
        private System.Windows.Forms.TextBox Txt6Value;
        private System.Windows.Forms.TextBox Txt5Value;
        private System.Windows.Forms.TextBox Txt4Value;
        private System.Windows.Forms.TextBox Txt3Value;
        private System.Windows.Forms.TextBox Txt2Value;
        private System.Windows.Forms.TextBox Txt1Value;
    }
}
