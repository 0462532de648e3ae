namespace DallaVia
{
    partial class UserControlVideo_G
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlVideo_G));
            this.timeTip = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new Tcc_UserLibriary.MyGroupBox(this.components);
            this.panelVideo = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.video_F_Client1 = new System.Windows.Forms.Panel();
            this.pictureNetBreak = new System.Windows.Forms.PictureBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnQueue = new System.Windows.Forms.Button();
            this.textVehicleNo = new System.Windows.Forms.TextBox();
            this.btCloseChannel = new System.Windows.Forms.Button();
            this.btOpenChannel = new System.Windows.Forms.Button();
            this.btManualInOut = new System.Windows.Forms.Button();
            this.btForceTrigger = new System.Windows.Forms.Button();
            this.axLPKernelExActive1 = new AxLPKernelExActiveLib.AxLPKernelExActive();
            this.groupBox1.SuspendLayout();
            this.panelVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNetBreak)).BeginInit();
            this.panelControl.SuspendLayout();
            this.panelButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axLPKernelExActive1)).BeginInit();
            this.SuspendLayout();
            // 
            // timeTip
            // 
            this.timeTip.Interval = 1000;
            this.timeTip.Tick += new System.EventHandler(this.timeTip_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.groupBox1.Controls.Add(this.panelVideo);
            this.groupBox1.Controls.Add(this.panelControl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 352);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "车道名称";
            // 
            // panelVideo
            // 
            this.panelVideo.BackColor = System.Drawing.Color.Transparent;
            this.panelVideo.BackgroundImage = global::DallaVia.Properties.Resources.在线监控背景;
            this.panelVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelVideo.Controls.Add(this.lblMessage);
            this.panelVideo.Controls.Add(this.video_F_Client1);
            this.panelVideo.Controls.Add(this.pictureNetBreak);
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(3, 19);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(434, 304);
            this.panelVideo.TabIndex = 6;
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = System.Drawing.Color.Black;
            this.lblMessage.Location = new System.Drawing.Point(33, 148);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(347, 39);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "每3秒内只能操作一次人工触发";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMessage.Visible = false;
            // 
            // video_F_Client1
            // 
            this.video_F_Client1.BackColor = System.Drawing.Color.Transparent;
            this.video_F_Client1.BackgroundImage = global::DallaVia.Properties.Resources.在线监控背景;
            this.video_F_Client1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.video_F_Client1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.video_F_Client1.Location = new System.Drawing.Point(3, 3);
            this.video_F_Client1.Name = "video_F_Client1";
            this.video_F_Client1.Size = new System.Drawing.Size(184, 105);
            this.video_F_Client1.TabIndex = 2;
            this.video_F_Client1.Resize += new System.EventHandler(this.video_F_Client1_Resize);
            // 
            // pictureNetBreak
            // 
            this.pictureNetBreak.Image = ((System.Drawing.Image)(resources.GetObject("pictureNetBreak.Image")));
            this.pictureNetBreak.Location = new System.Drawing.Point(247, 0);
            this.pictureNetBreak.Name = "pictureNetBreak";
            this.pictureNetBreak.Size = new System.Drawing.Size(184, 105);
            this.pictureNetBreak.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureNetBreak.TabIndex = 1;
            this.pictureNetBreak.TabStop = false;
            this.pictureNetBreak.Visible = false;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.panelButton);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(3, 323);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(434, 26);
            this.panelControl.TabIndex = 5;
            // 
            // panelButton
            // 
            this.panelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(159)))), ((int)(((byte)(238)))));
            this.panelButton.Controls.Add(this.btnQueue);
            this.panelButton.Controls.Add(this.textVehicleNo);
            this.panelButton.Controls.Add(this.btCloseChannel);
            this.panelButton.Controls.Add(this.btOpenChannel);
            this.panelButton.Controls.Add(this.btManualInOut);
            this.panelButton.Controls.Add(this.btForceTrigger);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButton.Location = new System.Drawing.Point(0, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(434, 26);
            this.panelButton.TabIndex = 3;
            // 
            // btnQueue
            // 
            this.btnQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQueue.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnQueue.Enabled = false;
            this.btnQueue.FlatAppearance.BorderSize = 0;
            this.btnQueue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQueue.ForeColor = System.Drawing.Color.White;
            this.btnQueue.Location = new System.Drawing.Point(257, 2);
            this.btnQueue.Name = "btnQueue";
            this.btnQueue.Size = new System.Drawing.Size(70, 23);
            this.btnQueue.TabIndex = 23;
            this.btnQueue.Text = "车队模式";
            this.btnQueue.UseVisualStyleBackColor = false;
            this.btnQueue.Click += new System.EventHandler(this.btnQueue_Click);
            // 
            // textVehicleNo
            // 
            this.textVehicleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textVehicleNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textVehicleNo.ForeColor = System.Drawing.Color.Black;
            this.textVehicleNo.Location = new System.Drawing.Point(139, 2);
            this.textVehicleNo.Name = "textVehicleNo";
            this.textVehicleNo.ReadOnly = true;
            this.textVehicleNo.Size = new System.Drawing.Size(115, 26);
            this.textVehicleNo.TabIndex = 0;
            this.textVehicleNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btCloseChannel
            // 
            this.btCloseChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCloseChannel.BackColor = System.Drawing.Color.RoyalBlue;
            this.btCloseChannel.Enabled = false;
            this.btCloseChannel.FlatAppearance.BorderSize = 0;
            this.btCloseChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCloseChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btCloseChannel.ForeColor = System.Drawing.Color.White;
            this.btCloseChannel.Location = new System.Drawing.Point(383, 2);
            this.btCloseChannel.Name = "btCloseChannel";
            this.btCloseChannel.Size = new System.Drawing.Size(50, 23);
            this.btCloseChannel.TabIndex = 3;
            this.btCloseChannel.Text = "关闸";
            this.btCloseChannel.UseVisualStyleBackColor = false;
            this.btCloseChannel.Click += new System.EventHandler(this.btCloseChannel_Click);
            // 
            // btOpenChannel
            // 
            this.btOpenChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOpenChannel.BackColor = System.Drawing.Color.RoyalBlue;
            this.btOpenChannel.Enabled = false;
            this.btOpenChannel.FlatAppearance.BorderSize = 0;
            this.btOpenChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOpenChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOpenChannel.ForeColor = System.Drawing.Color.White;
            this.btOpenChannel.Location = new System.Drawing.Point(330, 2);
            this.btOpenChannel.Name = "btOpenChannel";
            this.btOpenChannel.Size = new System.Drawing.Size(50, 23);
            this.btOpenChannel.TabIndex = 2;
            this.btOpenChannel.Text = "开闸";
            this.btOpenChannel.UseVisualStyleBackColor = false;
            this.btOpenChannel.Click += new System.EventHandler(this.btOpenChannel_Click);
            // 
            // btManualInOut
            // 
            this.btManualInOut.BackColor = System.Drawing.Color.RoyalBlue;
            this.btManualInOut.Enabled = false;
            this.btManualInOut.FlatAppearance.BorderSize = 0;
            this.btManualInOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btManualInOut.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btManualInOut.ForeColor = System.Drawing.Color.White;
            this.btManualInOut.Location = new System.Drawing.Point(69, 2);
            this.btManualInOut.Name = "btManualInOut";
            this.btManualInOut.Size = new System.Drawing.Size(65, 23);
            this.btManualInOut.TabIndex = 1;
            this.btManualInOut.Text = "人工输入";
            this.btManualInOut.UseVisualStyleBackColor = false;
            this.btManualInOut.Click += new System.EventHandler(this.btManualInOut_Click);
            // 
            // btForceTrigger
            // 
            this.btForceTrigger.BackColor = System.Drawing.Color.RoyalBlue;
            this.btForceTrigger.Enabled = false;
            this.btForceTrigger.FlatAppearance.BorderSize = 0;
            this.btForceTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btForceTrigger.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btForceTrigger.ForeColor = System.Drawing.Color.White;
            this.btForceTrigger.Location = new System.Drawing.Point(1, 2);
            this.btForceTrigger.Name = "btForceTrigger";
            this.btForceTrigger.Size = new System.Drawing.Size(65, 23);
            this.btForceTrigger.TabIndex = 22;
            this.btForceTrigger.Text = "无牌触发";
            this.btForceTrigger.UseVisualStyleBackColor = false;
            this.btForceTrigger.Click += new System.EventHandler(this.btForceTrigger_Click);
            // 
            // axLPKernelExActive1
            // 
            this.axLPKernelExActive1.Enabled = true;
            this.axLPKernelExActive1.Location = new System.Drawing.Point(0, 0);
            this.axLPKernelExActive1.Name = "axLPKernelExActive1";
            this.axLPKernelExActive1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axLPKernelExActive1.OcxState")));
            this.axLPKernelExActive1.Size = new System.Drawing.Size(100, 50);
            this.axLPKernelExActive1.TabIndex = 0;
            // 
            // UserControlVideo_G
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UserControlVideo_G";
            this.Size = new System.Drawing.Size(440, 352);
            this.groupBox1.ResumeLayout(false);
            this.panelVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureNetBreak)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axLPKernelExActive1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Tcc_UserLibriary.MyGroupBox groupBox1;
        private System.Windows.Forms.Button btCloseChannel;
        private System.Windows.Forms.Button btOpenChannel;
        private System.Windows.Forms.Button btManualInOut;
        /// <summary>
        /// 高清视频控件
        /// </summary>
        private System.Windows.Forms.Panel video_F_Client1;
        private System.Windows.Forms.Button btForceTrigger;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.TextBox textVehicleNo;
        private System.Windows.Forms.PictureBox pictureNetBreak;
        private System.Windows.Forms.Button btnQueue;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Timer timeTip;
        private AxLPKernelExActiveLib.AxLPKernelExActive axLPKernelExActive1;
    }
}
