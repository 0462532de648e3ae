/*
 * A read plate that matches a special-plate pattern is not fuzz-matched; with
 * SpecialNoVehicleShowDialog on, the operator confirms or corrects it here. VehicleNo is the plate
 * to use after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;

namespace DallaVia.FormUI
{
    public class MatchSpecialVehicleForm : Form
    {
        private TextBox textVehicleNo;
        private Label labelVehicleNo;
        private PictureBox pictureVehicleImage;
        private Button btOK;
        private Button btCancel;

        public MatchSpecialVehicleForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        public void Init(Tcc_PlateResult plateResult)
        {
            // The read plate is filled in so the operator only corrects what is wrong.
            this.textVehicleNo.Text = plateResult.VehicleNo;
            this.pictureVehicleImage.Image = BigImageForm.LoadImage(plateResult.VehicleImageFile);
        }

        /// <summary>The plate as the operator left it, trimmed.</summary>
        public string VehicleNo
        {
            // Unlike ManualInForm, letter case is kept as typed.
            get { return this.textVehicleNo.Text.Trim(); }
        }

        /// <summary>
        /// Bound to OK and, through AcceptButton, to Enter; it closes with OK only when a plate is
        /// given.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Input of spaces only counts as empty; returning without a DialogResult keeps the
            // dialog open until a plate is given or Cancel is pressed.
            if (this.VehicleNo.Length == 0)
            {
                MessageBox.Show(this, "请输入车牌号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelVehicleNo = new Label();
            this.textVehicleNo = new TextBox();
            this.pictureVehicleImage = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.labelVehicleNo.Text = "车牌号码";
            this.labelVehicleNo.Location = new Point(12, 18);
            this.labelVehicleNo.Size = new Size(70, 20);
            this.textVehicleNo.Font = new Font(this.Font.FontFamily, 16F, FontStyle.Bold);
            this.textVehicleNo.Location = new Point(90, 12);
            this.textVehicleNo.Size = new Size(200, 32);
            this.pictureVehicleImage.Location = new Point(320, 12);
            this.pictureVehicleImage.Size = new Size(320, 240);
            this.pictureVehicleImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureVehicleImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureVehicleImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "确定";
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
            this.Controls.AddRange(new Control[] { this.labelVehicleNo, this.textVehicleNo, this.pictureVehicleImage, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "特殊车牌确认";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
