/*
 * 收费测试: opened from the charge rule forms with the rule on screen (ChargeInfo, saved or not).
 * The user types an entry and an exit time (and a plate, which rules counted per day use); the fee
 * is computed from the rule's parameters by ElneRix.ChargeMoneyClass and shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DallaVia;
using Db_Models;
using ElneRix;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// ChargeInfo must be assigned before the form loads, because OnLoad reads it for the rule
    /// label.
    /// </summary>
    public class Form_Tcc_ChargeTest : Form
    {
        /// <summary>
        /// The rule to test.
        /// </summary>
        public Tcc_ChargeInfo ChargeInfo { get; set; }

        private Label labelRule;
        private Label labelIn;
        private Label labelOut;
        private Label labelVehicleNo;
        private DateTimePicker dtpInTime;
        private DateTimePicker dtpOutTime;
        private TextBox txtVehicleNo;
        private Button btnCalc;
        private Button btnClose;
        private Label labelMoney;

        public Form_Tcc_ChargeTest()
        {
            InitializeComponent();
            DateTime now = DateTime.Now;
            // Defaults to a one-hour stay ending now, so pressing Calculate straight away gives
            // the fee for one hour.
            this.dtpInTime.Value = now.AddHours(-1);
            this.dtpOutTime.Value = now;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.ChargeInfo != null)
            {
                this.labelRule.Text = "收费标准：" + this.ChargeInfo.ChargeName;
            }
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            // With no rule or no parameters there is nothing to compute, so the click does nothing
            // and shows no message.
            if (this.ChargeInfo == null || this.ChargeInfo.ChargeParam == null || this.ChargeInfo.ChargeParam.Length == 0)
            {
                return;
            }
            DateTime inTime = this.dtpInTime.Value;
            DateTime outTime = this.dtpOutTime.Value;
            // Equal times pass this check, giving a zero-length stay.
            if (outTime < inTime)
            {
                SysMessageBox.ShowMessageBoxStop(this, "出场时间不能早于入场时间！");
                return;
            }
            ChargeMoneyClass chargeMoney = new ChargeMoneyClass();
            // The plate is trimmed before it is passed on. Tcc_GeneralParams.MoneyDecimal is
            // passed as the first argument.
            decimal money = chargeMoney.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, this.ChargeInfo.ChargeParam,
                this.txtVehicleNo.Text.Trim(), inTime, outTime);
            TimeSpan span = outTime - inTime;
            this.labelMoney.Text = string.Format("停车时长：{0}  收费金额：{1} 元",
                Report_CenterChargeInfo.GetTimeLengthShow((int)span.TotalMinutes), money);
        }

        private void InitializeComponent()
        {
            this.labelRule = new Label();
            this.labelIn = new Label();
            this.labelOut = new Label();
            this.labelVehicleNo = new Label();
            this.dtpInTime = new DateTimePicker();
            this.dtpOutTime = new DateTimePicker();
            this.txtVehicleNo = new TextBox();
            this.btnCalc = new Button();
            this.btnClose = new Button();
            this.labelMoney = new Label();
            this.SuspendLayout();

            this.labelRule.Location = new Point(12, 12);
            this.labelRule.Size = new Size(400, 20);

            this.labelIn.Location = new Point(12, 44);
            this.labelIn.Size = new Size(70, 20);
            this.labelIn.Text = "入场时间";
            this.dtpInTime.Format = DateTimePickerFormat.Custom;
            this.dtpInTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpInTime.Location = new Point(90, 40);
            this.dtpInTime.Size = new Size(180, 21);

            this.labelOut.Location = new Point(12, 76);
            this.labelOut.Size = new Size(70, 20);
            this.labelOut.Text = "出场时间";
            this.dtpOutTime.Format = DateTimePickerFormat.Custom;
            this.dtpOutTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpOutTime.Location = new Point(90, 72);
            this.dtpOutTime.Size = new Size(180, 21);

            this.labelVehicleNo.Location = new Point(12, 108);
            this.labelVehicleNo.Size = new Size(70, 20);
            this.labelVehicleNo.Text = "车牌号";
            this.txtVehicleNo.Location = new Point(90, 104);
            this.txtVehicleNo.Size = new Size(180, 21);

            this.btnCalc.Location = new Point(290, 40);
            this.btnCalc.Size = new Size(80, 27);
            this.btnCalc.Text = "计算";
            this.btnCalc.Click += new EventHandler(this.btnCalc_Click);

            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(290, 72);
            this.btnClose.Size = new Size(80, 27);
            this.btnClose.Text = "关闭";

            this.labelMoney.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.labelMoney.Location = new Point(12, 140);
            this.labelMoney.Size = new Size(400, 24);

            this.AcceptButton = this.btnCalc;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(424, 176);
            this.Controls.Add(this.labelRule);
            this.Controls.Add(this.labelIn);
            this.Controls.Add(this.dtpInTime);
            this.Controls.Add(this.labelOut);
            this.Controls.Add(this.dtpOutTime);
            this.Controls.Add(this.labelVehicleNo);
            this.Controls.Add(this.txtVehicleNo);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.labelMoney);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "收费测试";
            this.ResumeLayout(false);
        }
    }
}
