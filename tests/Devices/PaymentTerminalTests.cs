using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EPayClient.sdk;
using Tests.Forms;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// A payment terminal (TWParkDev) on this machine, opened from 设备调试's 小蓝盒 tab and asked
    /// for a payment as the exit's payment dialog (OutForm.StartAliPosPay) asks it.
    /// </summary>
    [Collection("Db_Manager")]
    public class PaymentTerminalTests
    {
        static PaymentTerminalTests()
        {
            Assert.NotEqual(-1, Db_Services.Db_Manager.InitDb());
            Db_Services.Db_Manager.InitConst();
            ChargeInfoFormTests.CreateTableFromScript("Tcc_AlipayPosInfo");
        }

        [Fact]
        public void ATerminalOnThisMachineOpensAndAnswersAPaymentUnpaid()
        {
            string ip = "127.0.0." + new Random().Next(2, 255);
            FormTestHost.Run(ChargeInfoFormTests.OpenFromMenu("002013"), f =>
            {
                FormTestHost.Find<TabControl>(f, "tabControlEx1").SelectedIndex = 3;
                FormTestHost.Find<TextBox>(f, "txtIp").Text = ip;
                FormTestHost.Find<Button>(f, "btnAddDevice").PerformClick();
                ListView terminals = FormTestHost.Find<ListView>(f, "listView2");
                ListViewItem row = terminals.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == ip);
                row.Selected = true;
                FormTestHost.Find<Button>(f, "btnOpenDev").PerformClick();
                // The first column holds the terminal's device id once it is open.
                int aliDevId = int.Parse(row.SubItems[0].Text);
                Assert.True(aliDevId > 0);

                int pStatus = 1, pBusy = -1;
                Assert.Equal(0, TWParkDev.TWGetStatus(aliDevId, ref pStatus, ref pBusy));
                Assert.Equal(0, pStatus);
                int lpBuffSize = 256;
                IntPtr intPtr = Marshal.AllocHGlobal(lpBuffSize);
                int ret = TWParkDev.TWScanAndPay(aliDevId, 1000, "粤B12345", 0, intPtr, ref lpBuffSize, 60 * 1000);
                Marshal.FreeHGlobal(intPtr);
                // Not paid, and above 2: the payment dialog does not ask again.
                Assert.True(ret > 2, "payment answered " + ret);

                // Removing the terminal closes it and deletes its row.
                FormTestHost.Find<Button>(f, "btnRemoveDevice").PerformClick();
                Assert.DoesNotContain(terminals.Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == ip);
            });
        }
    }
}
