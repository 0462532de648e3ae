using System;
using System.Linq;
using System.Windows.Forms;
using LED_Search_SDK;
using Tests.Forms;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// 设备调试 (002013) against the LED board stand-in running on this machine: the LED tab's
    /// search finds the board, and the form's text reaches it through the board protocol.
    /// </summary>
    [Collection("Db_Manager")]
    public class LedBoardTests
    {
        static LedBoardTests()
        {
            Assert.NotEqual(-1, Db_Services.Db_Manager.InitDb());
            Db_Services.Db_Manager.InitConst();
            ChargeInfoFormTests.CreateTableFromScript("Tcc_AlipayPosInfo");
        }

        [Fact]
        public void TheSearchListsABoardOnThisMachineAndTheFormsTextReachesIt()
        {
            string ip = "127.0.0." + new Random().Next(2, 255);
            using (DevicePeer board = new DevicePeer("led", ip))
            {
                FormTestHost.Run(ChargeInfoFormTests.OpenFromMenu("002013"), f =>
                {
                    Button search = FormTestHost.Find<Button>(f, "btnSearchDevice");
                    LedSearchModule found = FormTestHost.Find<LedSearchModule>(f, "ledSearchModular1");
                    search.PerformClick();
                    ListViewItem row = null;
                    Assert.True(Tests.ZendeVia.Monitoring.OnLineMonitoringTests.PumpUntil(
                        () => (row = found.Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == ip)) != null), "search");
                    search.PerformClick();
                    row.Selected = true;
                    Assert.Equal("显示屏测试:" + ip, FormTestHost.Find<GroupBox>(f, "groupBox1").Text);

                    // The row being edited takes the text; 加载临时信息 sends the checked rows.
                    FormTestHost.Find<TextBox>(f, "customerTextBox2").Text = "欢迎光临";
                    FormTestHost.Find<Button>(f, "btnDynamicRefresh").PerformClick();
                });
                Assert.True(board.Logged("0x0B area", "欢迎光临"));
            }
        }
    }
}
