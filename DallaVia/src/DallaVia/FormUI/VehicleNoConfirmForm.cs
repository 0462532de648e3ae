/*
 * In queue mode a lane's next read waits for the operator: the flow shows the plate and picture
 * and goes on with OK, or drops the read with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;

namespace DallaVia.FormUI
{
    /// <summary>
    /// OK and Cancel end the dialog through their DialogResult, and Enter and Esc do the same
    /// through AcceptButton and CancelButton.
    /// </summary>
    public class VehicleNoConfirmForm : Form
    {
        private Label labelVehicleNo;
        private Label labelInfo;
        private PictureBox pictureVehicleImage;
        private Button btOK;
        private Button btCancel;

        public VehicleNoConfirmForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// The title is the FormType name, a missing ChannelInfo shows an empty lane, and the read
        /// time is shown as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public void Init(Tcc_PlateResult plateResult, FormType formType)
        {
            this.Text = formType.ToString();
            this.labelVehicleNo.Text = plateResult.VehicleNo;
            string channelName = plateResult.ChannelInfo != null ? plateResult.ChannelInfo.ChannelName : string.Empty;
            this.labelInfo.Text = string.Format("车道：{0}\r\n识别时间：{1}", channelName, plateResult.TransitTime.ToString("yyyy-MM-dd HH:mm:ss"));
            this.pictureVehicleImage.Image = BigImageForm.LoadImage(plateResult.VehicleImageFile);
        }

        private void InitializeComponent()
        {
            this.labelVehicleNo = new Label();
            this.labelInfo = new Label();
            this.pictureVehicleImage = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.labelVehicleNo.Font = new Font(this.Font.FontFamily, 20F, FontStyle.Bold);
            this.labelVehicleNo.ForeColor = Color.Blue;
            this.labelVehicleNo.Location = new Point(12, 12);
            this.labelVehicleNo.Size = new Size(300, 40);
            this.labelInfo.Location = new Point(12, 60);
            this.labelInfo.Size = new Size(300, 60);
            this.pictureVehicleImage.Location = new Point(320, 12);
            this.pictureVehicleImage.Size = new Size(320, 240);
            this.pictureVehicleImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureVehicleImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureVehicleImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "确定";
            this.btOK.Location = new Point(12, 210);
            this.btOK.Size = new Size(120, 40);
            this.btOK.DialogResult = DialogResult.OK;
            this.btCancel.Text = "取消";
            this.btCancel.Location = new Point(150, 210);
            this.btCancel.Size = new Size(120, 40);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(652, 264);
            this.Controls.AddRange(new Control[] { this.labelVehicleNo, this.labelInfo, this.pictureVehicleImage, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
