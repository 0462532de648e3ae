/*
 * Stands in for a lane view on the monitoring screen. It is a docked group box with a stretched
 * background picture above a bottom strip of buttons and a plate text box, all created disabled.
 * The constructor builds the controls first and then tries to replace the built-in background with
 * an image file. Every lane-control method of the interface returns at once, VideoView hands back
 * the control itself, and StopFlag only stores what callers set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Net_Devices;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary.Language;
using Tcc_UserLibriary.LedSmall;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;
using Tcc_UserLibriary.Flow;
using Tcc_UserLibriary.CarRes;

using System.IO;
using Tcc_UserLibriary.VoiceSvr;


namespace DallaVia
{
    public class UserControlVideoEmpty : UserControl,IVideoMngInterface
    {

        /// <summary>
        /// Backing field of StopFlag; nothing in this class reads it, so setting it stops no work
        /// here.
        /// </summary>
        private bool stopFlag = false;



        /// <summary>
        ///		Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panelButton;
        /// <summary>
        /// InitializeComponent sets Enabled to false on all four buttons and attaches no Click
        /// handlers here, so none of them can act.
        /// </summary>
        private System.Windows.Forms.Button btCloseChannel;
        private System.Windows.Forms.Button btOpenChannel;
        private System.Windows.Forms.Button btManualInOut;
        private System.Windows.Forms.Button btForceTrigger;
        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.TextBox textVehicleNo;
        /// <summary>
        /// Starts with the built-in resource background; initImage may replace it with the image
        /// file.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureEmptyJpg;


        public UserControlVideoEmpty()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Has to follow InitializeComponent, which creates pictureEmptyJpg; if called earlier,
            // the assignment would throw inside initImage's try and be swallowed, leaving the
            // built-in background.
            initImage();
     
        }

        /// <summary>
        /// 无牌控制器界面
        /// </summary>
        public System.Windows.Forms.UserControl VideoView
        {
            get
            {
                // The host places this same instance on screen, so no separate view object is
                // needed.
                return this;
            }
        }

        /// <summary>
        /// 停止相关线程或进程的标记
        /// </summary>
        public bool StopFlag
        {
            get
            {
                return stopFlag;
            }
            set
            {
                stopFlag = value;
            }

        }

        /// <summary>
        /// 初始化背景图片
        /// </summary>
        private void initImage()
        {
            try
            {
                // Both the file check and LoadDefaultImage must pass; if either fails, or anything
                // throws, the built-in background stays.
                if(File.Exists(ImageHelper.DEFAULT_URL))
                {
                    if (ImageHelper.LoadDefaultImage())
                    {
                        // Image.FromFile keeps the file locked for as long as the image is in use.
                        this.pictureEmptyJpg.BackgroundImage = Image.FromFile(ImageHelper.DEFAULT_URL);                      
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="channelInfo"></param>
        public void Init(Tcc_ChannelInfo channelInfo)
        {


        }

        /// <summary>
        /// 无牌控制器不需要连接抓拍机
        /// </summary>
        public void StartVideoNetThread()
        {

        }

        /// <summary>
        /// 无牌控制器不需要连接LED
        /// </summary>
        public void StartLedSmallNetThread()
        {

        }

        /// <summary>
        /// 无牌控制器不需要显示区域空置数
        /// </summary>
        /// <param name="areaInfoList"></param>
        public void UpdateLedVehicleCount(List<Tcc_AreaInfo> areaInfoList)
        {
          
        }

        /// <summary>
        /// 无牌控制器不需要连接后台
        /// </summary>
        public void StartFlowBackDataThread()
        {

        }

        /// <summary>
        /// 无牌控制器不需要等待出口连接结束
        /// </summary>
        public void StartExitConnect()
        {

        }
 
        //断开抓拍机
        public void DisconnectDevice()
        {

        }

        //退出线程
        public void RealPlay_Stop()
        {

        }
        #region Component Designer generated code
        /// <summary>
        ///		Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose call; from a finalizer,
            // disposing is false and they are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///		Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlVideoEmpty));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.pictureEmptyJpg = new System.Windows.Forms.PictureBox();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.textVehicleNo = new System.Windows.Forms.TextBox();
            this.btCloseChannel = new System.Windows.Forms.Button();
            this.btOpenChannel = new System.Windows.Forms.Button();
            this.btManualInOut = new System.Windows.Forms.Button();
            this.btForceTrigger = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panelVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEmptyJpg)).BeginInit();
            this.panelControl.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(151, 192, 254);
            this.groupBox1.Controls.Add(this.panelVideo);
            this.groupBox1.Controls.Add(this.panelControl);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(403, 352);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "无车道信息";
            // 
            // panelVideo
            // 
            this.panelVideo.BackColor = System.Drawing.SystemColors.Control;
            this.panelVideo.Controls.Add(this.pictureEmptyJpg);
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(3, 17);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(397, 299);
            this.panelVideo.TabIndex = 6;
            // 
            // pictureEmptyJpg
            // 
            this.pictureEmptyJpg.BackgroundImage = global::DallaVia.Properties.Resources.在线监控背景;
            this.pictureEmptyJpg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEmptyJpg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEmptyJpg.Location = new System.Drawing.Point(0, 0);
            this.pictureEmptyJpg.Name = "pictureEmptyJpg";
            this.pictureEmptyJpg.Size = new System.Drawing.Size(397, 299);
            this.pictureEmptyJpg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureEmptyJpg.TabIndex = 1;
            this.pictureEmptyJpg.TabStop = false;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.panelButton);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(3, 316);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(397, 33);
            this.panelControl.TabIndex = 5;
            // 
            // panelButton
            // 
            this.panelButton.BackColor = System.Drawing.Color.FromArgb(151, 192, 254);
            this.panelButton.Controls.Add(this.textVehicleNo);
            this.panelButton.Controls.Add(this.btCloseChannel);
            this.panelButton.Controls.Add(this.btOpenChannel);
            this.panelButton.Controls.Add(this.btManualInOut);
            this.panelButton.Controls.Add(this.btForceTrigger);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButton.Location = new System.Drawing.Point(0, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(397, 33);
            this.panelButton.TabIndex = 3;
            // 
            // textVehicleNo
            // 
            this.textVehicleNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textVehicleNo.Enabled = false;
            this.textVehicleNo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textVehicleNo.ForeColor = System.Drawing.Color.Blue;
            this.textVehicleNo.Location = new System.Drawing.Point(147, 6);
            this.textVehicleNo.Name = "textVehicleNo";
            this.textVehicleNo.Size = new System.Drawing.Size(104, 23);
            this.textVehicleNo.TabIndex = 4;
            this.textVehicleNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btCloseChannel
            // 
            this.btCloseChannel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btCloseChannel.Enabled = false;
            this.btCloseChannel.Image = ((System.Drawing.Image)(resources.GetObject("btCloseChannel.Image")));
            this.btCloseChannel.Location = new System.Drawing.Point(330, 6);
            this.btCloseChannel.Name = "btCloseChannel";
            this.btCloseChannel.Size = new System.Drawing.Size(65, 23);
            this.btCloseChannel.TabIndex = 3;
            this.btCloseChannel.Text = "关闸";
            this.btCloseChannel.UseVisualStyleBackColor = true;
            // 
            // btOpenChannel
            // 
            this.btOpenChannel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btOpenChannel.Enabled = false;
            this.btOpenChannel.Image = ((System.Drawing.Image)(resources.GetObject("btOpenChannel.Image")));
            this.btOpenChannel.Location = new System.Drawing.Point(257, 6);
            this.btOpenChannel.Name = "btOpenChannel";
            this.btOpenChannel.Size = new System.Drawing.Size(65, 23);
            this.btOpenChannel.TabIndex = 2;
            this.btOpenChannel.Text = "开闸";
            this.btOpenChannel.UseVisualStyleBackColor = true;
            // 
            // btManualInOut
            // 
            this.btManualInOut.Enabled = false;
            this.btManualInOut.Image = ((System.Drawing.Image)(resources.GetObject("btManualInOut.Image")));
            this.btManualInOut.Location = new System.Drawing.Point(76, 6);
            this.btManualInOut.Name = "btManualInOut";
            this.btManualInOut.Size = new System.Drawing.Size(65, 23);
            this.btManualInOut.TabIndex = 1;
            this.btManualInOut.Text = "人工输入";
            this.btManualInOut.UseVisualStyleBackColor = true;
            // 
            // btForceTrigger
            // 
            this.btForceTrigger.Enabled = false;
            this.btForceTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btForceTrigger.Image")));
            this.btForceTrigger.Location = new System.Drawing.Point(3, 6);
            this.btForceTrigger.Name = "btForceTrigger";
            this.btForceTrigger.Size = new System.Drawing.Size(65, 23);
            this.btForceTrigger.TabIndex = 0;
            this.btForceTrigger.Text = "无牌触发";
            this.btForceTrigger.UseVisualStyleBackColor = true;
            // 
            // UserControlVideoEmpty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UserControlVideoEmpty";
            this.Size = new System.Drawing.Size(403, 352);
            this.groupBox1.ResumeLayout(false);
            this.panelVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEmptyJpg)).EndInit();
            this.panelControl.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelButton.PerformLayout();
            this.ResumeLayout(false);

        }
     
        #endregion
    }
}
