/*
 * 延期缴费: opened by the vehicle extension form when a monthly vehicle that is still in the lot has
 * run past its end date and overdue charging (MoneyFixOverTime) is on. It lists, for each of the
 * owner's vehicles in the lot, the time charged and the fee owed, and collects the total: each
 * line is saved as a centre-charge record up to the time charged, so the vehicle is not charged for
 * that time again, and the next extension of the vehicle owes nothing for it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Db_Models;
using Db_Services;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    public class Form_Tcc_VehicleInfo_DenyPay : Form
    {
        private List<Tcc_DenyPayInfo> payList;
        private Tcc_VehicleInfo vehicleInfo;
        private DateTime outTime;
        private decimal amount;

        private Label labelVehicle;
        private DataGridView gridPay;
        private Label labelAmount;
        private Button btnPay;
        private Button btnCancel;

        public Form_Tcc_VehicleInfo_DenyPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// payList: one line per vehicle in the lot; vehicleList: all of the owner's vehicles;
        /// vehicle: the vehicle picked for the extension; outTime: the end of the time charged;
        /// amount: the total owed.
        /// </summary>
        public void Init(List<Tcc_DenyPayInfo> payList, List<Tcc_VehicleInfo> vehicleList, Tcc_VehicleInfo vehicle, DateTime outTime, decimal amount)
        {
            this.payList = payList;
            this.vehicleInfo = vehicle;
            this.outTime = outTime;
            this.amount = amount;

            this.labelVehicle.Text = string.Format("车主：{0}  车牌：{1}  有效止日：{2}  登记车辆：{3}辆",
                vehicle.UserNo, vehicle.VehicleNo, vehicle.EndDate.ToString("yyyy-MM-dd"), vehicleList.Count);
            this.gridPay.Rows.Clear();
            foreach (Tcc_DenyPayInfo item in payList)
            {
                this.gridPay.Rows.Add(item.VehicleInfo.VehicleNo, item.EnterTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    item.OutTime.ToString("yyyy-MM-dd HH:mm:ss"), item.OverMoney.ToString());
            }
            this.labelAmount.Text = string.Format("应缴金额：{0} 元", amount);
        }

        /// <summary>
        /// Saves one centre-charge record per line that owes money, charged up to the line's end
        /// time, with the current operator, and closes the dialog with OK.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            using (Report_CenterChargeService service = Data_Provide<Report_CenterChargeInfo>.GetService() as Report_CenterChargeService)
            {
                foreach (Tcc_DenyPayInfo item in this.payList)
                {
                    if (item.OverMoney <= 0 || item.VehicleInInfo == null)
                    {
                        continue;
                    }
                    Report_CenterChargeInfo chargeInfo = new Report_CenterChargeInfo(item.VehicleInInfo, Pub_OptInfoService.CurOptInfo);
                    chargeInfo.ChargeTime = item.OutTime;
                    chargeInfo.OutTime = item.OutTime;
                    chargeInfo.TimeLength = Math.Abs((int)(item.OutTime - item.VehicleInInfo.InTime).TotalMinutes);
                    chargeInfo.TimeLengthShow = Report_CenterChargeInfo.GetTimeLengthShow(chargeInfo.TimeLength);
                    chargeInfo.MustMoney = item.OverMoney;
                    chargeInfo.ChargeMoney = item.OverMoney;
                    chargeInfo.Remark = "延期补缴";
                    service.OptOneDataInfo(DataOptType.Insert, chargeInfo);
                }
            }
            Report_SysLogService.SaveSysOptLog(string.Format("车辆{0}延期补缴费用{1}元", this.vehicleInfo.VehicleNo, this.amount));
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelVehicle = new Label();
            this.gridPay = new DataGridView();
            this.labelAmount = new Label();
            this.btnPay = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridPay)).BeginInit();
            this.SuspendLayout();

            this.labelVehicle.Location = new Point(12, 12);
            this.labelVehicle.Size = new Size(560, 20);

            this.gridPay.AllowUserToAddRows = false;
            this.gridPay.AllowUserToDeleteRows = false;
            this.gridPay.ReadOnly = true;
            this.gridPay.RowHeadersVisible = false;
            this.gridPay.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridPay.Location = new Point(12, 38);
            this.gridPay.Size = new Size(560, 180);
            this.gridPay.Columns.Add("VehicleNo", "车牌号");
            this.gridPay.Columns.Add("EnterTime", "计费起始时间");
            this.gridPay.Columns.Add("OutTime", "计费截止时间");
            this.gridPay.Columns.Add("OverMoney", "超期费用");

            this.labelAmount.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.labelAmount.Location = new Point(12, 230);
            this.labelAmount.Size = new Size(300, 24);

            this.btnPay.Location = new Point(396, 228);
            this.btnPay.Size = new Size(80, 27);
            this.btnPay.Text = "收费";
            this.btnPay.Click += new EventHandler(this.btnPay_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(492, 228);
            this.btnCancel.Size = new Size(80, 27);
            this.btnCancel.Text = "取消";

            this.AcceptButton = this.btnPay;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 267);
            this.Controls.Add(this.labelVehicle);
            this.Controls.Add(this.gridPay);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "延期缴费";
            ((System.ComponentModel.ISupportInitialize)(this.gridPay)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
