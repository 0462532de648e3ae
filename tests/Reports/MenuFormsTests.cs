/*
 * Writes rows into report and management tables through the program's services or plain SQL, then
 * opens the matching WinForms screens to check that they list those rows. The static constructor
 * opens the database once, and each case uses a plate from newPlate so it can filter on rows of
 * its own. shownRows shows a form and, when the form has both a plate box and a search handler,
 * fills the box and calls the handler through reflection, then reads the grid's bound items. The
 * later tests open screens by menu code and drive their controls by name through FormTestHost. A
 * login as the admin operator wraps the first group of reports and is undone in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Db_Models;
using Db_Modelso.Report;
using Db_Services;
using Db_Services.Report;
using Helpers;
using Tcc_UserLibriary.CommFun;
using Tests.Forms;
using Xunit;
using ZendeVia;

namespace Tests.ZendeVia.Reports
{
    /// <summary>
    /// Report and list menu tiles against the SQL Server stand-in: rows go in through the program's
    /// services, then each tile's form is shown as the menu shows it (Init, then Show) and must list them.
    /// </summary>
    [Collection("Db_Manager")]
    public class MenuFormsTests
    {
        static MenuFormsTests()
        {
            // InitDb returns -1 on failure; the report services below need the connection and the
            // constants loaded here.
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        /// <summary>A plate no other test uses.</summary>
        private static string newPlate()
        {
            // Ticks modulo 10^6, padded to six digits: ticks ending in 0042317 give the prefix
            // followed by 042317.
            return "测" + (DateTime.Now.Ticks % 1000000).ToString("D6");
        }

        private static Tcc_VehicleInfo vehicle(string plate)
        {
            // A card of type 32, valid from today for one month, with no balance. Callers add an
            // owner and a state where their screen needs them.
            Tcc_VehicleInfo info = new Tcc_VehicleInfo();
            info.VehicleID = Guid.NewGuid();
            info.VehicleNo = plate;
            info.UserName = "车主" + plate;
            info.CardTypeCode = "32";
            info.BeginDate = DateTime.Now.Date;
            info.EndDate = DateTime.Now.Date.AddMonths(1);
            info.AccountMoney = 0;
            return info;
        }

        /// <summary>
        /// Shows the form as the menu does for a FormBaseInfo screen (Init, then the window), filters
        /// it on the plate when it has a plate box, and gives back the rows its grid shows.
        /// </summary>
        private static List<object> shownRows(FormBaseInfo form, string plate)
        {
            // ShowForm(null) runs the form's Init and shows its window before the plate filter is
            // applied.
            form.ShowForm(null);
            // Private fields and handlers are found by name; forms without a txtCarnum field are
            // read unfiltered.
            FieldInfo txtCarnum = form.GetType().GetField("txtCarnum", BindingFlags.Instance | BindingFlags.NonPublic);
            if (txtCarnum != null && plate != null)
            {
                ((TextBox)txtCarnum.GetValue(form)).Text = plate;
                // GetMethod returns null when btnSearch_Click is absent, so a form that has the
                // box but no such handler throws here.
                form.GetType().GetMethod("btnSearch_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            }
            // Lets pending window messages run before the grid is read.
            Application.DoEvents();
            // DataBoundItem is the object each row was bound to, so callers can cast it to the
            // model type.
            List<object> rows = form.dataGridPager1.CurDataGridView.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList();
            // The form is closed and disposed before the rows are returned; the list holds the
            // bound objects themselves, not the grid rows.
            form.Close();
            form.Dispose();
            return rows;
        }

        [Fact]
        public void ReportTilesListWhatTheirTablesHold()
        {
            // Logs in with the admin operator code, an empty string and the DES decrypt function;
            // the logout in finally runs even when an assertion fails.
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            try
            {
                // 发生金额报表: an account change as the vehicle screens write it.
                string plate = newPlate();
                // GetAccChangeReport builds the account change row for 120 with code 02 from the
                // vehicle, and SaveOneDataInfo must report success.
                using (Report_AccChangeService service = new Report_AccChangeService())
                    Assert.True(service.SaveOneDataInfo(ReportDataMng.GetAccChangeReport(vehicle(plate), 120, "02")));
                // Assert.Single fails on zero rows or on several, so the plate filter has to
                // narrow the report down to this one row.
                Report_AccChangeInfo acc = Assert.IsType<Report_AccChangeInfo>(Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_AccChangeInfo(), plate)));
                Assert.Equal(120m, acc.ChangeMoney);

                // 车辆延期/报停/退租报表: each lists its own kind of business log entry only.
                plate = newPlate();
                // Four log entries for one plate with states 04, 02, 07 and 01. Each screen below
                // must show only its own state, and 01 belongs to none of them.
                ReportDataMng.saveLossOptReport(vehicle(plate), "04", 300);
                ReportDataMng.saveLossOptReport(vehicle(plate), "02");
                ReportDataMng.saveLossOptReport(vehicle(plate), "07");
                ReportDataMng.saveLossOptReport(vehicle(plate), "01");
                Assert.Equal("04", ((Report_LossOptLogInfo)Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_Deny(), plate))).UseState);
                Assert.Equal("02", ((Report_LossOptLogInfo)Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_Handing(), plate))).UseState);
                Assert.Equal("07", ((Report_LossOptLogInfo)Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_BackCard(), plate))).UseState);
            }
            finally
            {
                Pub_OptInfoService.OptLogout();
            }

            // 车辆收费报表: an exit with its charge.
            string outPlate = newPlate();
            Report_VehicleInOutInfo inOut = new Report_VehicleInOutInfo();
            inOut.RecordID = Guid.NewGuid();
            inOut.VehicleNo = outPlate;
            inOut.InTime = DateTime.Now.AddHours(-2);
            // The chained assignment gives all four times the same instant, two hours after
            // InTime.
            inOut.OutTime = inOut.ChargeTime = inOut.PayBegTime = inOut.PayEndTime = DateTime.Now;
            inOut.ChargeMoney = inOut.MustMoney = 10;
            inOut.RecordType = TransitState.Out_OK.ToString();
            using (Report_VehicleInOutService service = new Report_VehicleInOutService())
                Assert.True(service.SaveOneDataInfo(inOut));
            Assert.Equal(10m, ((Report_VehicleInOutInfo)Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_VehicleInOutSql(), outPlate))).ChargeMoney);

            // 场内车辆报表: a vehicle inside; one that was only let in waiting is not listed.
            string inPlate = newPlate();
            // Two entry records for one plate; Single expects the screen to leave out the In_Allow
            // one and list only In_OK.
            foreach (TransitState state in new[] { TransitState.In_OK, TransitState.In_Allow })
            {
                Report_VehicleInInfo inInfo = new Report_VehicleInInfo();
                inInfo.RecordID = Guid.NewGuid();
                inInfo.VehicleNo = inPlate;
                inInfo.InTime = DateTime.Now;
                inInfo.RecordType = state.ToString();
                using (Report_VehicleInService service = new Report_VehicleInService())
                    Assert.True(service.SaveOneDataInfo(inInfo));
            }
            Assert.Equal(TransitState.In_OK.ToString(), ((Report_VehicleInInfo)Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_VehicleInInfo(), inPlate))).RecordType);

            // 一位多车报表: an owner with two vehicles on one place, one of them inside.
            string userNo = "U" + (DateTime.Now.Ticks % 100000000);
            // The second plate gets a 1 appended, so two calls made within the same tick still
            // give different plates.
            string[] onePMPlates = { newPlate(), newPlate() + "1" };
            // Both vehicles share userNo, and the report row for the first plate counts them as
            // "2".
            foreach (string plate in onePMPlates)
            {
                Tcc_VehicleInfo owned = vehicle(plate);
                owned.UserNo = userNo;
                owned.UseState = "01";
                owned.PublishTime = owned.ChangeTime = DateTime.Now;
                using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
                    Assert.True(service.OptOneDataInfo(DataOptType.Insert, owned));
            }
            // Only the first plate has an In_OK entry, so its row reads as entered.
            Report_VehicleInInfo onePMIn = new Report_VehicleInInfo();
            onePMIn.RecordID = Guid.NewGuid();
            onePMIn.VehicleNo = onePMPlates[0];
            onePMIn.UserNo = userNo;
            onePMIn.InTime = DateTime.Now;
            onePMIn.RecordType = TransitState.In_OK.ToString();
            using (Report_VehicleInService service = new Report_VehicleInService())
                Assert.True(service.SaveOneDataInfo(onePMIn));
            global::ZendeVia.GeneralData.Report_OnePMRecord onePM = Assert.IsType<global::ZendeVia.GeneralData.Report_OnePMRecord>(
                Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_OnePMInfo(), onePMPlates[0])));
            Assert.Equal("2", onePM.VehicleCount);
            Assert.Equal("入场", onePM.InOutState);

            // ETC收费报表: an ETC payment as the ETC lane saves it.
            string etcPlate = newPlate();
            Report_EtcPayInfo etc = new Report_EtcPayInfo();
            etc.RecordID = Guid.NewGuid();
            etc.VehicleNo = etcPlate;
            // The OBU id is built from the plate without its first character, so it differs
            // between test runs and the screen's value can be matched.
            etc.OBUID = "OBU" + etcPlate.Substring(1);
            etc.InTime = DateTime.Now.AddHours(-1);
            etc.OutTime = etc.ChargeTime = DateTime.Now;
            etc.ChargeMoney = etc.MustMoney = 5;
            // ETC rows are saved through the static save method that the lane uses, not through a
            // service instance.
            Report_EtcPayInfoService.SaveVehicleInfo(etc);
            Assert.Equal(etc.OBUID, ((Report_EtcPayInfo)Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_EtcPayInfo(), etcPlate))).OBUID);

            // 优惠打折: a discount granted at the exit.
            string discountPlate = newPlate();
            // A 30-minute time discount; the discount screen must list DiscountValue as stored.
            Report_DiscountService.SaveDiscountInfo(timeDiscount(discountPlate, 30));
            Assert.Equal(30, ((Report_Discount)Assert.Single(shownRows(new global::ZendeVia.Tcc.Form_Tcc_Discount(), discountPlate))).DiscountValue);

            // 机器人收费报表: a pay robot's payment, stored as the LCD lane control stores it.
            string robotPlate = newPlate();
            // The raw insert below needs this table, so it is created from the script first if it
            // is not already there.
            createTableFromScript("Report_RobotPay");
            // The insert gives values in column order and ends with 0 for the last column, so it
            // relies on the script's column order; ExecuteNonQuery must report 1 row.
            Assert.Equal(1, SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString,
                "insert into Report_RobotPay values(@order_id,@orderno,@order_money,@receive_money,@channel_name,@carnum,@transtime,0)",
                new SqlParameter[] { new SqlParameter("@order_id", "o" + robotPlate), new SqlParameter("@orderno", "n" + robotPlate), new SqlParameter("@order_money", 8.0),
                                     new SqlParameter("@receive_money", 8.0), new SqlParameter("@channel_name", "出口"), new SqlParameter("@carnum", robotPlate),
                                     new SqlParameter("@transtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) }));
            global::ZendeVia.Report.Report_RobotPayRecord robot = Assert.IsType<global::ZendeVia.Report.Report_RobotPayRecord>(
                Assert.Single(shownRows(new global::ZendeVia.Report.Form_Report_RobotPayForm(), robotPlate)));
            // 8.0, inserted as a double, must come back as 8m in the record.
            Assert.Equal(8m, robot.ReceiveMoney);
        }

        [Fact]
        public void ParkTilesListTheirTables()
        {
            // 临时车权限管理: a temporary card type allowed on a lane.
            Tcc_TempUserPurviewInfo purview = new Tcc_TempUserPurviewInfo();
            // The ChannelID is new, so the Contains check below can find this row among any others
            // in the table.
            purview.CardTypeCode = "3A";
            purview.ChannelID = Guid.NewGuid();
            using (Tcc_TempUserPurviewService service = new Tcc_TempUserPurviewService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, purview));
            using (FormBaseInfo form = new global::ZendeVia.Form_Tcc_TempUserTypeInfo())
            {
                form.ShowForm(null);
                // The form's query is checked apart from the grid; the grid only has to be
                // non-empty.
                Assert.Contains(form.IQueryableDataInfo.Cast<Tcc_TempUserPurviewInfo>(), p => p.ChannelID == purview.ChannelID);
                Assert.NotEmpty(form.dataGridPager1.CurDataGridView.Rows);
                form.Close();
            }

            // 车场设备管理: a camera.
            Tcc_DeviceInfo device = new Tcc_DeviceInfo();
            device.DeviceID = Guid.NewGuid();
            // The device name carries a fresh plate, so the Contains check matches only this
            // device.
            device.DeviceName = "相机" + newPlate();
            device.DeviceType = "01";
            device.DeviceModel = "04";
            device.ConnectMode = "01";
            device.DeviceIP = "127.0.0.1";
            device.DevicePort = 8131;
            using (Tcc_DeviceInfoService service = new Tcc_DeviceInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, device));
            using (FormBaseInfo form = new global::ZendeVia.TccNew.Form_Tcc_DeviceForm())
            {
                form.ShowForm(null);
                Assert.Contains(form.IQueryableDataInfo.Cast<Tcc_DeviceInfo>(), p => p.DeviceName == device.DeviceName);
                Assert.NotEmpty(form.dataGridPager1.CurDataGridView.Rows);
                form.Close();
            }
        }

        /// <summary>A time discount of so many minutes for the plate, as the exit grants it.</summary>
        private static Report_Discount timeDiscount(string plate, int minutes)
        {
            Report_Discount discount = new Report_Discount();
            discount.RecordID = Guid.NewGuid();
            discount.VehicleNo = plate;
            // DiscountType 1 with DiscountValue counted in minutes.
            discount.DiscountType = 1;
            discount.DiscountValue = minutes;
            // All four times are set to now; callers change DiscountTime when they need an earlier
            // time.
            discount.DiscountTime = discount.EffectTime = discount.InTime = discount.OutTime = DateTime.Now;
            return discount;
        }

        private static void search(Form form, string plateBox, string plate)
        {
            // Controls are found by name, and PerformClick runs the form's own search handler.
            FormTestHost.Find<TextBox>(form, plateBox).Text = plate;
            FormTestHost.Find<Button>(form, "btnSearch").PerformClick();
        }

        [Fact]
        public void DiscountSummaryGivesFiveMinutesAsFiveMinutes()
        {
            // Used at an exit a minute ago: its 5 minutes were waived.
            string plate = newPlate();
            Report_Discount discount = timeDiscount(plate, 5);
            // DerateValue 5 and DiscountState 1 record the 5 minutes as applied; the discount time
            // is moved one minute back.
            discount.DerateValue = 5;
            discount.DiscountState = 1;
            discount.DiscountTime = DateTime.Now.AddMinutes(-1);
            Report_DiscountService.SaveDiscountInfo(discount);

            // Opened by menu code 005013 as the menu opens it; Init runs before FormTestHost shows
            // the form.
            FormBaseInfo form = (FormBaseInfo)ChargeInfoFormTests.OpenFromMenu("005013");
            form.Init();
            FormTestHost.Run(form, f =>
            {
                search(f, "txtCarnum", plate);
                // The summary label must end with the waived time given as 5 minutes.
                Assert.EndsWith("实免时间:5分钟", FormTestHost.Find<Label>(f, "label7").Text);
            });
        }

        [Fact]
        public void NovelRecordShowsThePictureOfAPathWithWindowsSeparators()
        {
            string plate = newPlate();
            string folder = "novel" + plate.Substring(1);
            // An image root of this machine, as the ImageSavePath setting names one (online monitoring
            // sets it from there).
            string imageHead = ImageHelper.CUR_IMAGEHEAD;
            // The image root points at a temp folder for this test and is restored in finally.
            ImageHelper.CUR_IMAGEHEAD = Path.Combine(Path.GetTempPath(), "ParkImages");
            string file = Path.Combine(ImageHelper.CUR_IMAGEHEAD, folder, "in.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (Bitmap picture = new Bitmap(16, 12))
                picture.Save(file, ImageFormat.Jpeg);
            Db_Models.Report.Report_NovelRecord record = new Db_Models.Report.Report_NovelRecord();
            record.RecordID = Guid.NewGuid();
            record.VehicleNo = plate;
            record.EffectTime = DateTime.Now.AddMinutes(-1);
            record.InOutSign = "01";
            record.Remark = "车场满位禁止入场";
            // The stored path is relative to the image root and uses a backslash; the screen must
            // join it with the root to load the 16x12 picture.
            record.ImagePath = folder + "\\in.jpg";
            using (Report_NovelRecordService service = new Report_NovelRecordService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, record));

            try
            {
                FormBaseInfo form = (FormBaseInfo)ChargeInfoFormTests.OpenFromMenu("005015");
                form.Init();
                FormTestHost.Run(form, f =>
                {
                    search(f, "txtVehicleNo", plate);
                    // Ticking checkBox1 must show panelImage with the entry picture in pbxIn.
                    FormTestHost.Find<CheckBox>(f, "checkBox1").Checked = true;
                    Assert.True(FormTestHost.Find<Panel>(f, "panelImage").Visible);
                    Image shown = FormTestHost.Find<PictureBox>(f, "pbxIn").Image;
                    Assert.NotNull(shown);
                    // A width of 16 shows that the bitmap saved above is the one that was loaded.
                    Assert.Equal(16, shown.Width);
                });
            }
            finally
            {
                // Recursive delete removes the folder together with the picture.
                Directory.Delete(Path.GetDirectoryName(file), true);
                ImageHelper.CUR_IMAGEHEAD = imageHead;
            }
        }

        /// <summary>
        /// Creates one table of the shipped create script in Park81 when Park81 (made on first start
        /// by Db_Manager.InitDb, which knows only the LINQ tables) does not have it yet.
        /// </summary>
        private static void createTableFromScript(string table)
        {
            // The script is read from a sql folder next to the assembly that defines FormBaseInfo.
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FormBaseInfo).Assembly.Location), "sql", "V81_Create.sql"));
            // Splitting on a newline followed by GO gives the script's batches; Single throws
            // unless exactly one batch creates this table.
            string batch = script.Split(new[] { "\nGO" }, StringSplitOptions.None).Single(b => b.Contains("CREATE TABLE [" + table + "]"));
            try
            {
                // The batch takes no parameters; a SqlException is caught and ignored.
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, batch, new SqlParameter[0]);
            }
            catch (SqlException)
            {
                // already there
            }
        }
    }
}
