using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.Forms
{
    /// <summary>
    /// The device-debugging form (menu 002013): it opens with its device tabs, and the LED row
    /// editor follows the board type.
    /// </summary>
    [Collection("Db_Manager")]
    public class LedDebugFormTests
    {
        static LedDebugFormTests()
        {
            Assert.NotEqual(-1, Db_Services.Db_Manager.InitDb());
            Db_Services.Db_Manager.InitConst();
            // The 小蓝盒 tab lists this table, which only the sql scripts create.
            ChargeInfoFormTests.CreateTableFromScript("Tcc_AlipayPosInfo");
        }

        [Fact]
        public void OpensWithItsTabsAndLaysOutTheRowsOfTheBoardType()
        {
            Form form = ChargeInfoFormTests.OpenFromMenu("002013");
            FormTestHost.Run(form, f =>
            {
                TabControl tabs = FormTestHost.Find<TabControl>(f, "tabControlEx1");
                Assert.Equal(new[] { "华光LED屏", "LCD屏", "台湾LED屏", "小蓝盒" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());

                // Two-row board on opening: rows 1 and 2 preview, rows 3 and 4 are off.
                Assert.True(FormTestHost.Find<TextBox>(f, "textBox2").Visible);
                Assert.False(FormTestHost.Find<CheckBox>(f, "checkBox3").Enabled);

                FormTestHost.Find<ComboBox>(f, "CbLedType").SelectedIndex = 1;
                Assert.True(FormTestHost.Find<CheckBox>(f, "checkBox4").Checked);
                Assert.Equal("第4行信息预览", FormTestHost.Find<TextBox>(f, "textBox4").Text);

                // The last row checked, row 1, is the one edited: its text goes to its preview box.
                FormTestHost.Find<TextBox>(f, "customerTextBox2").Text = "欢迎光临";
                Assert.Equal("欢迎光临", FormTestHost.Find<TextBox>(f, "textBox1").Text);
            });
        }

        [Fact]
        public void StayTimeBoxesHearNumbersOnly()
        {
            Form form = ChargeInfoFormTests.OpenFromMenu("002013");
            FormTestHost.Run(form, f =>
            {
                // 节目停留时间 and 停留时间 read their number on each change: a number is still clamped,
                // a letter or a number past int does not reach them.
                TextBox programStay = FormTestHost.Find<TextBox>(f, "customerTextBox3");
                programStay.Text = "300";
                Assert.Equal("255", programStay.Text);
                programStay.Text = "25a";
                programStay.Text = "99999999999";
                TextBox stay = FormTestHost.Find<TextBox>(f, "txtStopTimes");
                stay.Text = "5000";
                Assert.Equal("3200", stay.Text);
                stay.Text = "5a";
            });
        }
    }
}
