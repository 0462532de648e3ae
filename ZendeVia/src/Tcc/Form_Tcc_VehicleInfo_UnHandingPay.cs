/*
 * 恢复缴费: opened by the restore form when a suspended vehicle that is in the lot owes a fee for its
 * stay. It shows the stay and the fee and collects it: the payment is saved as a centre-charge
 * record up to the time charged, so the vehicle is not charged for that time again, and restoring
 * it afterwards owes nothing for it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Db_Models;
using Db_Services;

namespace ZendeVia.Tcc
{
    public class Form_Tcc_VehicleInfo_UnHandingPay : Form
    {
        private Report_VehicleInInfo vehicleInInfo;
        private Tcc_VehicleInfo vehicleInfo;
        private DateTime outTime;
        private decimal money;

        private Label labelInfo;
        private Label labelMoney;
        private Button btnPay;
        private Button btnCancel;

        public Form_Tcc_VehicleInfo_UnHandingPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// inInfo: the vehicle's in-lot record; vehicle: the vehicle to restore; outTime: the end
        /// of the time charged; money: the fee owed.
        /// </summary>
        public void Init(Report_VehicleInInfo inInfo, Tcc_VehicleInfo vehicle, DateTime outTime, decimal money)
        {
            this.vehicleInInfo = inInfo;
            this.vehicleInfo = vehicle;
            this.outTime = outTime;
            this.money = money;
            this.labelInfo.Text = string.Format("车牌：{0}\r\n入场时间：{1}\r\n计费截止：{2}",
                vehicle.VehicleNo, inInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss"), outTime.ToString("yyyy-MM-dd HH:mm:ss"));
            this.labelMoney.Text = string.Format("应缴金额：{0} 元", money);
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            Report_CenterChargeInfo chargeInfo = new Report_CenterChargeInfo(this.vehicleInInfo, Pub_OptInfoService.CurOptInfo);
            chargeInfo.ChargeTime = this.outTime;
            chargeInfo.OutTime = this.outTime;
            chargeInfo.TimeLength = Math.Abs((int)(this.outTime - this.vehicleInInfo.InTime).TotalMinutes);
            chargeInfo.TimeLengthShow = Report_CenterChargeInfo.GetTimeLengthShow(chargeInfo.TimeLength);
            chargeInfo.MustMoney = this.money;
            chargeInfo.ChargeMoney = this.money;
            chargeInfo.Remark = "恢复补缴";
            using (Report_CenterChargeService service = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService)
            {
                service.OptOneDataInfo(DataOptType.Insert, chargeInfo);
            }
            Report_SysLogService.SaveSysOptLog(string.Format("车辆{0}恢复补缴费用{1}元", this.vehicleInfo.VehicleNo, this.money));
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelInfo = new Label();
            this.labelMoney = new Label();
            this.btnPay = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.labelInfo.Location = new Point(12, 12);
            this.labelInfo.Size = new Size(320, 60);

            this.labelMoney.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.labelMoney.Location = new Point(12, 80);
            this.labelMoney.Size = new Size(320, 24);

            this.btnPay.Location = new Point(156, 115);
            this.btnPay.Size = new Size(80, 27);
            this.btnPay.Text = "收费";
            this.btnPay.Click += new EventHandler(this.btnPay_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(252, 115);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "取消";

            this.AcceptButton = this.btnPay;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 154);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelMoney);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "恢复缴费";
            this.ResumeLayout(false);
        }
    }
}
