/*
 * The current-passage panel of the monitoring window: plate, lane, time, vehicle class, owner,
 * department, state, fee and parking time of the record last set in CurTransitInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Db_Models;

namespace Tcc_UserLibriary
{
    public class UserControlTransit : UserControl
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly Label labelVehicleNo = new Label();
        private readonly Label labelChannelName = new Label();
        private readonly Label labelTransitTime = new Label();
        private readonly Label labelCardTypeName = new Label();
        private readonly Label labelUserName = new Label();
        private readonly Label labelDeptName = new Label();
        private readonly Label labelRemark = new Label();
        private readonly Label labelChargeMoney = new Label();
        private readonly Label labelTimeLength = new Label();
        private Label captionUserName;
        private Tcc_TransitShowInfo curTransitInfo;

        public UserControlTransit()
        {
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            addRow("车牌号码", labelVehicleNo);
            addRow("车道名称", labelChannelName);
            addRow("时间", labelTransitTime);
            addRow("车场车类", labelCardTypeName);
            captionUserName = addRow("人员姓名", labelUserName);
            addRow("部门名称", labelDeptName);
            addRow("状态", labelRemark);
            addRow("收费金额", labelChargeMoney);
            addRow("停车时长", labelTimeLength);
            labelVehicleNo.Font = new Font(Font.FontFamily, 16, FontStyle.Bold);
            labelVehicleNo.ForeColor = Color.Blue;
            labelChargeMoney.ForeColor = Color.Red;
            Controls.Add(table);
            Name = "UserControlTransit";
            Size = new Size(553, 338);
        }

        /// <summary>
        /// noShowManName hides the owner's name (the NoShowManName setting).
        /// </summary>
        public void init(bool noShowManName)
        {
            captionUserName.Visible = !noShowManName;
            labelUserName.Visible = !noShowManName;
        }

        public Tcc_TransitShowInfo CurTransitInfo
        {
            get { return curTransitInfo; }
            set
            {
                curTransitInfo = value;
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(showTransitInfo));
                }
                else
                {
                    showTransitInfo();
                }
            }
        }

        private void showTransitInfo()
        {
            Tcc_TransitShowInfo info = curTransitInfo;
            labelVehicleNo.Text = info == null ? string.Empty : info.VehicleNo;
            labelChannelName.Text = info == null ? string.Empty : info.ChannelName;
            labelTransitTime.Text = info == null ? string.Empty : info.TransitTime.ToString("yyyy-MM-dd HH:mm:ss");
            labelCardTypeName.Text = info == null ? string.Empty : info.CardTypeName;
            labelUserName.Text = info == null ? string.Empty : info.UserName;
            labelDeptName.Text = info == null ? string.Empty : info.DeptName;
            labelRemark.Text = info == null ? string.Empty : info.Remark;
            labelChargeMoney.Text = info == null ? string.Empty : info.ChargeMoney.ToString("0.00");
            labelTimeLength.Text = info == null ? string.Empty : info.TimeLengthShow;
        }

        private Label addRow(string caption, Label value)
        {
            Label captionLabel = new Label();
            captionLabel.Text = caption + "：";
            captionLabel.TextAlign = ContentAlignment.MiddleRight;
            captionLabel.Dock = DockStyle.Fill;
            value.Dock = DockStyle.Fill;
            value.TextAlign = ContentAlignment.MiddleLeft;
            int row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.Controls.Add(captionLabel, 0, row);
            table.Controls.Add(value, 1, row);
            captionLabel.AutoSize = value.AutoSize = false;
            captionLabel.Height = value.Height = 28;
            return captionLabel;
        }
    }
}
