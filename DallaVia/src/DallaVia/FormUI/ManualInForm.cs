/*
 * A car at an entry (or passage) lane whose plate was not read: the operator types the plate and
 * picks the temporary car type, and the video cell sends them down the entry flow. VehicleNo and
 * CardTypeCode are read after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;
using Db_Services;

namespace DallaVia.FormUI
{
    /// <summary>
    /// This form is shown modally and read after ShowDialog returns, so Init has to be called
    /// before the dialog opens.
    /// </summary>
    public class ManualInForm : Form
    {
        /// <summary>Card type offered first when it exists, as the video cell's default.</summary>
        private const string DefaultCardTypeCode = "36";

        private Label labelVehicleNo;
        private TextBox textVehicleNo;
        private Label labelCardType;
        private ComboBox cboxCardType;
        private PictureBox pictureVehicleImage;
        private Button btOK;
        private Button btCancel;

        public ManualInForm()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// imgFileName is the picture shown; sourceImageFile is the camera's own file, which the
        /// caller deletes on Cancel.
        /// </summary>
        public void Init(string imgFileName, string sourceImageFile)
        {
            this.pictureVehicleImage.Image = BigImageForm.LoadImage(imgFileName);
            // The list starts empty so a failed read below still leaves one to bind: the error
            // goes to the text log, the combo box shows nothing and CardTypeCode falls back to the
            // default code.
            List<Tcc_TempUserTypeInfo> types = new List<Tcc_TempUserTypeInfo>();
            try
            {
                types = Tcc_TempUserTypeService.ReadInfoList();
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            this.cboxCardType.DisplayMember = "CardTypeName";
            this.cboxCardType.ValueMember = "CardTypeCode";
            this.cboxCardType.DataSource = types;
            // FindIndex returns -1 when no type has the default code; the item the binding
            // selected first then stays selected.
            int index = types.FindIndex(p => p.CardTypeCode == DefaultCardTypeCode);
            if (index >= 0)
            {
                this.cboxCardType.SelectedIndex = index;
            }
        }

        /// <summary>The plate typed, trimmed and in upper case.</summary>
        public string VehicleNo
        {
            // Example: " ab123 " becomes "AB123"; input of spaces only gives an empty string,
            // which btOK_Click refuses.
            get { return this.textVehicleNo.Text.Trim().ToUpper(); }
        }

        /// <summary>The chosen temporary card type; "36" when the list is empty.</summary>
        public string CardTypeCode
        {
            get
            {
                // SelectedItem is null when the list is empty or nothing is chosen, and the
                // as-cast then also yields null.
                Tcc_TempUserTypeInfo type = this.cboxCardType.SelectedItem as Tcc_TempUserTypeInfo;
                return type != null ? type.CardTypeCode : DefaultCardTypeCode;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // OK has no DialogResult of its own, so returning here keeps the dialog open; Enter
            // reaches this check too, through AcceptButton.
            if (this.VehicleNo.Length == 0)
            {
                MessageBox.Show(this, "请输入车牌号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Focus goes back to the plate box so the operator can type straight away.
                this.textVehicleNo.Focus();
                return;
            }
            // Setting DialogResult on the modal form ends ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelVehicleNo = new Label();
            this.textVehicleNo = new TextBox();
            this.labelCardType = new Label();
            this.cboxCardType = new ComboBox();
            this.pictureVehicleImage = new PictureBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.labelVehicleNo.Text = "车牌号码";
            this.labelVehicleNo.Location = new Point(12, 20);
            this.labelVehicleNo.Size = new Size(70, 20);
            this.textVehicleNo.Font = new Font(this.Font.FontFamily, 16F, FontStyle.Bold);
            this.textVehicleNo.Location = new Point(90, 12);
            this.textVehicleNo.Size = new Size(200, 32);
            this.labelCardType.Text = "车辆类型";
            this.labelCardType.Location = new Point(12, 68);
            this.labelCardType.Size = new Size(70, 20);
            this.cboxCardType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxCardType.Location = new Point(90, 64);
            this.cboxCardType.Size = new Size(200, 24);
            this.pictureVehicleImage.Location = new Point(320, 12);
            this.pictureVehicleImage.Size = new Size(320, 240);
            this.pictureVehicleImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureVehicleImage.BorderStyle = BorderStyle.FixedSingle;
            this.pictureVehicleImage.DoubleClick += delegate(object s, EventArgs e) { BigImageForm.ShowBigImage(s); };
            this.btOK.Text = "确定入场";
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
            this.Controls.AddRange(new Control[] { this.labelVehicleNo, this.textVehicleNo, this.labelCardType, this.cboxCardType, this.pictureVehicleImage, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "人工入场";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
