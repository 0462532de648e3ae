/*
 * Tests that drive the owner screen (004004) and the screens its buttons open, then check the log,
 * account-change and vehicle rows they leave behind. Operate clicks a button on the owner screen
 * and handles the screen that opens from a timer tick; the timer is started before the click and
 * disposed only after the click returns. Failures inside the tick are kept and rethrown
 * afterwards, together with the button's name. Each test creates its own owner and vehicles, using
 * a five-digit tag built from the clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary.CommFun;
using Tests.DallaVia;
using Tests.Forms;
using Tests.ZendeVia.Monitoring;
using Xunit;
using ZendeVia;

namespace Tests.ZendeVia
{
    /// <summary>
    /// 人员基本信息管理 (menu 004004): its buttons open 延期/充值/报停/恢复/注销 for the chosen
    /// owner, and each writes the rows its report (005017, 005001, 005018, 005019) reads. 恢复 lists
    /// a suspended vehicle saved without a model as 未知.
    /// </summary>
    [Collection("Db_Manager")]
    public class OwnerButtonsTests
    {
        /// <summary>
        /// Runs once, before the first test here: it prepares the database and logs in the admin
        /// operator.
        /// </summary>
        static OwnerButtonsTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
        }

        /// <summary>Clicks the owner screen's button, then, in the screen it opens, ticks the plate and clicks its action.</summary>
        static void Operate(Form owners, string button, string plate, string action, Action<FormBaseInfo> fill)
        {
            // An exception thrown inside the Tick handler would not reach the test, so it is
            // stored here and rethrown once the click returns.
            Exception failure = null;
            using (Timer dialog = new Timer { Interval = 300 })
            {
                dialog.Tick += (s, e) =>
                {
                    // The dialog is the first visible FormBaseInfo other than the owner screen;
                    // until one appears, the tick does nothing and the timer keeps polling every
                    // 300 ms.
                    FormBaseInfo form = Application.OpenForms.OfType<FormBaseInfo>().FirstOrDefault(f => f != owners && f.Visible);
                    if (form == null) return;
                    // Stopped before acting, so that a later tick cannot handle the same dialog a
                    // second time.
                    dialog.Stop();
                    try
                    {
                        // Single fails if the plate is missing from the grid or appears twice.
                        DataGridViewRow row = form.dataGridPager1.CurDataGridView.Rows.Cast<DataGridViewRow>().Single(r => ((Tcc_VehicleInfo)r.DataBoundItem).VehicleNo == plate);
                        row.Cells["colSelectCheck"].Value = true;
                        if (fill != null) fill(form);
                        FormTestHost.Find<Button>(form, action).PerformClick();
                    }
                    catch (Exception ex) { failure = ex; }
                    // The dialog is closed even when a step failed, so that the click on the owner
                    // screen can return.
                    form.Close();
                };
                dialog.Start();
                FormTestHost.Find<Button>(owners, button).PerformClick();
            }
            if (failure != null) throw new Exception(button + ": " + failure.Message, failure);
        }

        static Report_LossOptLogInfo[] Logs(string plate)
        {
            return GateFlowTests.Rows<Report_LossOptLogInfo>("select * from Report_LossOptLogInfo where VehicleNo = {0}", plate).ToArray();
        }

        [Fact]
        public void RestoreShowsASuspendedVehicleWithoutModelAsUnknown()
        {
            // This tag is built the same way as the one in JoinedScreensTests: the last five
            // digits of the clock in microseconds.
            string tag = (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
            Pub_UseBaseInfo owner = new Pub_UseBaseInfo { UserNo = "7" + tag + "01", UserName = "车主" + tag, DeptCode = "", Tels = "13900000000", BirthDate = DateTime.Now, VehicleCount = 1 };
            string plate = "粤M" + tag;
            GateFlowTests.Insert(new Pub_UseBaseInfoService(), owner);
            // Suspended (报停), and saved by 004001 with no model chosen.
            Tcc_VehicleInfo car = VehicleInfoFormTests.Vehicle(plate, owner.UserID, owner.UserNo, owner.UserName);
            // "02" is the suspended state.
            car.UseState = "02";
            car.VehicleModel = null;
            GateFlowTests.Insert(new Tcc_VehicleInfoService(), car);

            // As the owner screen's 恢复 opens it for the chosen person; the model cell as the grid formats it.
            Form_Pub_UseBaseInfo.userInfo = owner;
            // Assigned inside the callback and read after the form has been disposed.
            object model = null;
            List<string> boxes;
            using (Form_Tcc_VehicleInfo_UnHanding form = new Form_Tcc_VehicleInfo_UnHanding())
                boxes = Lanes.DismissMessageBoxes(() =>
                {
                    form.Init();
                    model = form.dataGridPager1.CurDataGridView.Rows.Cast<DataGridViewRow>().Single(r => ((Tcc_VehicleInfo)r.DataBoundItem).VehicleNo == plate).Cells["VehicleModel"].FormattedValue;
                });
            // userInfo is static, so it is cleared to keep this owner from leaking into other
            // tests.
            Form_Pub_UseBaseInfo.userInfo = null;
            // The vehicle is deleted before the assertions, so it is cleaned up even when they
            // fail.
            using (Tcc_VehicleInfoService vehicles = new Tcc_VehicleInfoService())
                vehicles.OptOneDataInfo(DataOptType.Delete, vehicles.ReadOneInfoByCarNum(plate));
            Assert.Equal("未知", model);
            Assert.Empty(boxes);
        }

        [Fact]
        public void OwnersButtonsExtendTopUpSuspendRestoreAndCancelAVehicle()
        {
            string tag = (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
            Pub_UseBaseInfo owner = new Pub_UseBaseInfo { UserNo = "6" + tag + "01", UserName = "车主" + tag, DeptCode = "", Tels = "13900000000", BirthDate = DateTime.Now, VehicleCount = 1 };
            string plate = "粤K" + tag, stored = "粤L" + tag;
            // Day-end of ten days from today; the extension's logged end date is expected to be
            // this date plus three months, also at day-end.
            DateTime end = DateFormat.GetDayEndDate(DateTime.Today.AddDays(10));
            GateFlowTests.Insert(new Pub_UseBaseInfoService(), owner);
            // A monthly and a stored-value vehicle as 004001 saves them (saving there is behind the dongle check).
            foreach (string[] v in new[] { new[] { plate, "32" }, new[] { stored, "33" } })
            {
                Tcc_VehicleInfo car = VehicleInfoFormTests.Vehicle(v[0], owner.UserID, owner.UserNo, owner.UserName);
                // Card type "32" is the monthly vehicle and "33" the stored-value one.
                car.CardTypeCode = v[1];
                GateFlowTests.Insert(new Tcc_VehicleInfoService(), car);
            }

            Lanes.PostsComeToThisThread();
            FormBaseInfo owners = BaseFormTests.OpenFromMenu("004004");
            FormTestHost.Run(owners, f =>
            {
                FormTestHost.Find<Control>(f, "cbxSearchUserNo").Text = owner.UserNo;
                FormTestHost.Find<Button>(f, "btnSearch").PerformClick();
                // The search must load the owner, whose name then shows in textUserName.
                Assert.Equal(owner.UserName, FormTestHost.Find<TextBox>(f, "textUserName").Text);

                // 延期: three months, paid with 300. The dialog's action button is named "button1".
                Operate(f, "btnDeny", plate, "button1", d =>
                {
                    FormTestHost.Find<RadioButton>(d, "rdoThreeMonth").Checked = true;
                    FormTestHost.Find<TextBox>(d, "txtMoney").Text = "300";
                });
                // 充值 goes to the stored-value vehicle, with 50.
                Operate(f, "btnRecharge", stored, "btnRecharge", d => FormTestHost.Find<TextBox>(d, "txtMoney").Text = "50");
                Operate(f, "btnHanding", plate, "btnHanding", null);
                Assert.Equal("02", GateFlowTests.Rows<Tcc_VehicleInfo>("select * from Tcc_VehicleInfo where VehicleNo = {0}", plate).Single().UseState);
                // The restore dialog's action button is also named btnHanding.
                Operate(f, "btnUnHanding", plate, "btnHanding", null);
                // 注销 with an amount of 20, which is logged as -20 below.
                Operate(f, "btnBackCard", plate, "btnBackCard", d => FormTestHost.Find<TextBox>(d, "txtMoney").Text = "20");
            });
            // Cleared because userInfo is static and shared with other tests.
            Form_Pub_UseBaseInfo.userInfo = null;

            // 延期 04 (005017), 报停 02 (005018), 恢复 03, 注销 07 (005019), in turn; 充值 05.
            Assert.Equal(new[] { "04", "02", "03", "07" }, Logs(plate).OrderBy(l => l.ChangeTime).Select(l => l.UseState));
            Assert.Equal(DateFormat.GetDayEndDate(end.AddMonths(3)), Logs(plate).Single(l => l.UseState == "04").EndDate);
            Assert.Equal("05", Logs(stored).Single().UseState);
            // 005001: the extension's fee (延期 02), the top-up (充值 03) and the cancellation's amount.
            Report_AccChangeInfo[] money = GateFlowTests.Rows<Report_AccChangeInfo>("select * from Report_AccChangeInfo where VehicleNo in ({0}, {1})", plate, stored).OrderBy(a => a.ChangeTime).ToArray();
            // Each entry reads "plate type amount"; for example, "粤K12345 02 300" for the
            // extension when the tag is 12345.
            Assert.Equal(new[] { plate + " 02 300", stored + " 03 50", plate + " 04 -20" }, money.Select(a => a.VehicleNo + " " + a.ChangeType + " " + decimal.ToInt32(a.ChangeMoney)));
            // The top-up of 50 must also reach the vehicle's AccountMoney.
            Assert.Equal(50m, GateFlowTests.Rows<Tcc_VehicleInfo>("select * from Tcc_VehicleInfo where VehicleNo = {0}", stored).Single().AccountMoney);
            // After 注销, the monthly vehicle's row is gone.
            Assert.Empty(GateFlowTests.Rows<Tcc_VehicleInfo>("select * from Tcc_VehicleInfo where VehicleNo = {0}", plate));
        }
    }
}
