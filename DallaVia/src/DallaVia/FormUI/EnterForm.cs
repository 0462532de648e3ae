/*
 * The operator's answer to an entry (or no-money exit) the flows cannot settle alone: a full lot,
 * a non-blue plate, a same-owner car. The flow thread blocks on ShowDialog; OK lets the car
 * through, Cancel refuses it. OutClose lets another thread cancel a dialog left open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;

namespace DallaVia
{
    public class EnterForm : Form
    {
        private Label labelVehicleNo;
        private Label labelInfo;
        private PictureBox pictureVehicleImage;
        private Button btOK;
        private Button btCancel;

        public EnterForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// Shows the plate, lane, user type and the state the flow reached; the title names the
        /// kind of confirmation asked for.
        /// </summary>
        public void Init(Tcc_TransitInfo transitInfo, TransitState transitState, FormType formType)
        {
            this.Text = formType.ToString();
            this.labelVehicleNo.Text = transitInfo.PlateResult.VehicleNo;
            string userType = string.Empty;
            if (transitInfo.TempUserTypeInfo != null)
            {
                userType = transitInfo.TempUserTypeInfo.CardTypeName;
            }
            else if (transitInfo.FixUserTypeInfo != null)
            {
                userType = transitInfo.FixUserTypeInfo.CardTypeName;
            }
            string channelName = transitInfo.ChannelInfo != null ? transitInfo.ChannelInfo.ChannelName : string.Empty;
            this.labelInfo.Text = string.Format("车道：{0}\r\n车辆类型：{1}\r\n识别时间：{2}\r\n状态：{3}",
                channelName, userType, transitInfo.PlateResult.TransitTime.ToString("yyyy-MM-dd HH:mm:ss"),
                Tcc_TransitInfo.GetTransitStateName(transitState));
            this.pictureVehicleImage.Image = BigImageForm.LoadImage(transitInfo.PlateResult.VehicleImageFile);
        }

        /// <summary>
        /// Cancels the dialog from any thread; the flow then treats the car as refused.
        /// </summary>
        public void OutClose()
        {
            MethodInvoker mi = delegate
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(mi);
            }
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
            this.labelInfo.Size = new Size(300, 90);
            this.pictureVehicleImage.Location = new Point(320, 12);
            this.pictureVehicleImage.Size = new Size(320, 240);
            this.pictureVehicleImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureVehicleImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureVehicleImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "允许通行";
            this.btOK.Location = new Point(12, 210);
            this.btOK.Size = new Size(120, 40);
            this.btOK.DialogResult = DialogResult.OK;
            this.btCancel.Text = "禁止通行";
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
            this.ResumeLayout(false);
        }
    }
}
