/*
 * The lane's "open" button: the video cell snaps a picture and shows it here. The operator gives a
 * reason and confirms; the barrier of the lane's camera (and of the devices sharing its machine
 * number) is opened and the opening is written to the abnormal-record log with the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;
using Db_Services;

namespace DallaVia.FormUI
{
    public class ManualOpenDoorForm : Form
    {
        private Label labelChannel;
        private Label labelCause;
        private ComboBox cboxCause;
        private PictureBox pictureVehicleImage;
        private Button btOK;
        private Button btCancel;
        /// <summary>
        /// Init's arguments are kept in these fields for btOK_Click; the empty default means the
        /// log gets an empty picture name, not null, if Init was never called.
        /// </summary>
        private string imageFileName = string.Empty;
        private Tcc_ChannelInfo channelInfo;
        private Tcc_DeviceInfo deviceInfo;

        public ManualOpenDoorForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        public void Init(string imageFileName, Tcc_ChannelInfo channelInfo, Tcc_DeviceInfo deviceInfo)
        {
            this.imageFileName = imageFileName;
            this.channelInfo = channelInfo;
            this.deviceInfo = deviceInfo;
            this.labelChannel.Text = "车道：" + (channelInfo != null ? channelInfo.ChannelName : string.Empty);
            this.pictureVehicleImage.Image = BigImageForm.LoadImage(imageFileName);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The combo box keeps its default editable style, so the reason may be one of the four
            // listed or free text; spaces alone count as empty.
            string cause = this.cboxCause.Text.Trim();
            if (cause.Length == 0)
            {
                MessageBox.Show(this, "请输入开闸原因", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // With no device the barrier is not driven, but the opening is still logged.
                if (this.deviceInfo != null)
                {
                    DallaViaervices.OpenCloseChannel(this.deviceInfo.DeviceID, 0, 1);
                }
                string channelName = this.channelInfo != null ? this.channelInfo.ChannelName : string.Empty;
                // A missing channel logs an empty name and in/out sign instead of failing.
                string inOutSign = this.channelInfo != null ? this.channelInfo.InOutSign : string.Empty;
                // The reason is stored behind the fixed prefix, e.g. "人工开闸:设备故障", together with
                // the snapped picture; if the open call throws, this save is skipped.
                Report_NovelRecordService.SaveSysOptLog(string.Empty, channelName, inOutSign, "人工开闸:" + cause, this.imageFileName);
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            // Also reached after a caught error, so the dialog closes with OK whether or not the
            // opening and the log succeeded.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelChannel = new Label();
            this.labelCause = new Label();
            this.cboxCause = new ComboBox();
            this.pictureVehicleImage = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.labelChannel.Location = new Point(12, 16);
            this.labelChannel.Size = new Size(290, 20);
            this.labelCause.Text = "开闸原因";
            this.labelCause.Location = new Point(12, 56);
            this.labelCause.Size = new Size(70, 20);
            this.cboxCause.Location = new Point(90, 52);
            this.cboxCause.Size = new Size(210, 24);
            this.cboxCause.Items.AddRange(new object[] { "无牌车", "识别错误", "特殊车辆", "设备故障" });
            this.pictureVehicleImage.Location = new Point(320, 12);
            this.pictureVehicleImage.Size = new Size(320, 240);
            this.pictureVehicleImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureVehicleImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureVehicleImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "开闸";
            this.btOK.Location = new Point(12, 210);
            this.btOK.Size = new Size(120, 40);
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.Text = "取消";
            this.btCancel.Location = new Point(150, 210);
            this.btCancel.Size = new Size(120, 40);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(652, 264);
            this.Controls.AddRange(new Control[] { this.labelChannel, this.labelCause, this.cboxCause, this.pictureVehicleImage, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "人工开闸";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
