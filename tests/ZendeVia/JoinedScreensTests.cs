/*
 * Tests that open screens through the menu, drive their controls and then read back the database
 * rows those screens wrote. The static constructor prepares the database and logs in the admin
 * operator once, before any test here runs. The helpers insert an area, a lane with its camera, or
 * a vehicle, each named with the five-digit Tag so that rows from this run can be told apart. Each
 * test inserts its rows, passes a callback to FormTestHost.Run that fills fields and clicks
 * buttons, and then queries the stored rows through GateFlowTests.Rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using Tcc_UserLibriary;
using Tests.DallaVia;
using Tests.Forms;
using Tests.ZendeVia.Monitoring;
using Xunit;
using ZendeVia;

namespace Tests.ZendeVia
{
    /// <summary>
    /// The first commit's screens that the menu now opens, each through its tile: the two fee
    /// settings (002009, 002016) add a stored row, the overtime one also renames it; lane rights (004005) grants a lane;
    /// quick authorisation (004006) picks a vehicle for an extension; the download (005011) and
    /// offline (005021) reports list what the program writes and filter it with 查询.
    /// </summary>
    [Collection("Db_Manager")]
    public class JoinedScreensTests
    {
        /// <summary>
        /// Runs once, before the first test in the class. InitDb returning -1 counts as a failed
        /// database setup. Every test here relies on the admin login that follows.
        /// </summary>
        static JoinedScreensTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            // CurModuleInfo is static state that every test here shares; it is set once to the
            // lane-rights module (004005).
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("004005", "车道授权", 3);
        }

        /// <summary>
        /// Ticks divided by 10 are microseconds, and the modulo keeps their last five digits,
        /// zero-padded. For example, ticks ending ...01234567 give 123456 after the division, which
        /// becomes "23456". The value is computed once per run, so every row created by these tests
        /// carries the same Tag.
        /// </summary>
        static readonly string Tag = (DateTime.Now.Ticks / 10 % 100000).ToString("D5");

        static Tcc_AreaInfo NewArea(string name)
        {
            // Each area gets a fresh Guid; its name is the caller's text with Tag appended.
            Tcc_AreaInfo area = new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = name + Tag, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" };
            GateFlowTests.Insert(new Tcc_AreaInfoService(), area);
            return area;
        }

        /// <summary>A lane with its camera, as the lane screen stores them.</summary>
        static Tcc_ChannelInfo NewLane(string name)
        {
            // MachineNo is Tag times ten plus the name's length. With Tag "23456" and "授权道" (three
            // characters), it is 234563. The largest value, 99999 × 10 plus the length, still fits
            // in an int.
            Tcc_DeviceInfo cam = new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "相机" + name, DeviceModel = "04", DeviceType = "01", ConnectMode = "01", DeviceIP = "127.0.0.1", MachineNo = int.Parse(Tag) * 10 + name.Length };
            // The lane points at the camera through DeviceMain and is left without an area or
            // workstation (Guid.Empty).
            Tcc_ChannelInfo lane = new Tcc_ChannelInfo(Guid.NewGuid()) { ChannelName = name + Tag, InOutSign = "01", OpenMode = "03", TempCardTypeCode = "", UseState = "01", DeviceMain = cam.DeviceID, AreaID = Guid.Empty, WorkStationID = Guid.Empty, Remark = "" };
            // The camera is stored before the lane that refers to it.
            GateFlowTests.Insert(new Tcc_DeviceInfoService(), cam);
            GateFlowTests.Insert(new Tcc_ChannelInfoService(), lane);
            return lane;
        }

        /// <summary>A monthly vehicle not yet given lanes (state 03), as the vehicle import leaves it.</summary>
        static Tcc_VehicleInfo NewVehicle(string plate)
        {
            // UseState "03" is the state that lane rights is expected to change to "01". The dates
            // run from five days ago to twenty days ahead, so the vehicle is currently valid.
            Tcc_VehicleInfo car = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), UserNo = "9" + Tag + "00", UserName = "车主" + Tag, DeptCode = "", VehicleNo = plate, UseState = "03", CardTypeCode = "32",
                VehicleModel = "01", VehicleColor = "蓝色", OpenRule = "01", StationNo = "", OptCode = Pub_OptInfoService.AdminOptCode, PublishOptCode = Pub_OptInfoService.AdminOptCode,
                BeginDate = DateTime.Today.AddDays(-5), EndDate = DateTime.Today.AddDays(20), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
            GateFlowTests.Insert(new Tcc_VehicleInfoService(), car);
            return car;
        }

        [Fact]
        public void FeeSettingsLinkACardTypeAndAreaToARule()
        {
            Tcc_AreaInfo area = NewArea("费区");
            // A rule is stored first so that the fee screen's rule combo can select it by
            // ChargeID.
            Tcc_ChargeInfo rule = new Tcc_ChargeInfo { ChargeID = Guid.NewGuid(), ChargeName = "规则" + Tag, ChargeType = 0, ChargeParam = GateFlowTests.StandardRule() };
            GateFlowTests.Insert(new Tcc_ChargeInfoService(), rule);
            FormTestHost.Run(BaseFormTests.OpenFromMenu("002009"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                // Insert puts the form into insert mode before the fields are filled, so the save
                // that follows adds a row.
                form.dataOptButton1.btInsert.PerformClick();
                DialogTests.Field<ComboBox>(f, "cbxCardType").SelectedIndex = 0;
                DialogTests.Field<ComboBox>(f, "cbxArea").SelectedValue = area.AreaID;
                DialogTests.Field<ComboBox>(f, "cbxChargeInfo").SelectedValue = rule.ChargeID;
                DialogTests.Field<TextBox>(f, "txtRemark").Text = "新";
                form.dataOptButton1.btSave.PerformClick();
            });
            // The area is new to this run, so Single also checks that the save wrote exactly one
            // link row.
            Tcc_UserAreaCharge stored = GateFlowTests.Rows<Tcc_UserAreaCharge>("select * from Tcc_UserAreaCharge where AreaID = {0}", area.AreaID).Single();
            Assert.Equal(rule.ChargeID, stored.ChargeID);
            Assert.Equal("新", stored.Remark);
        }

        [Fact]
        public void OvertimeFeeSettingsStoreARuleWithItsAreaAndRenameIt()
        {
            Tcc_AreaInfo area = NewArea("超时区");
            string name = "超时" + Tag;
            FormTestHost.Run(BaseFormTests.OpenFromMenu("002016"), f =>
            {
                FormBaseInfo form = (FormBaseInfo)f;
                // This screen may already open in insert mode; clicking Insert only when it does
                // not keeps the test from depending on that.
                if (form.DataOperateType != DataOptType.Insert)
                    form.dataOptButton1.btInsert.PerformClick();
                DialogTests.Field<ComboBox>(f, "cbxCardType").SelectedIndex = 0;
                DialogTests.Field<ComboBox>(f, "cbxArea").SelectedValue = area.AreaID;
                DialogTests.Field<TextBox>(f, "txtChargeName").Text = name;
                // The first save stores the rule and its area link. The second save, with the
                // edited name, has to update that same rule, because the test finds only one link
                // for the area.
                form.dataOptButton1.btSave.PerformClick();
                DialogTests.Field<TextBox>(f, "txtChargeName").Text = name + "改";
                form.dataOptButton1.btSave.PerformClick();
            });
            Tcc_UserAreaCharge_C link = GateFlowTests.Rows<Tcc_UserAreaCharge_C>("select * from Tcc_UserAreaCharge_C where AreaID = {0}", area.AreaID).Single();
            Tcc_ChargeInfo stored = GateFlowTests.Rows<Tcc_ChargeInfo>("select * from Tcc_ChargeInfo where ChargeID = {0}", link.ChargeID).Single();
            Assert.Equal(name + "改", stored.ChargeName);
            // The stored rule must have ChargeGroup 1.
            Assert.Equal(1, stored.ChargeGroup);
        }

        [Fact]
        public void LaneRightsGrantTheCheckedLaneToTheCheckedVehicle()
        {
            // Called before the lanes, vehicle and screen are created.
            Lanes.PostsComeToThisThread();
            Tcc_ChannelInfo lane = NewLane("授权道");
            Tcc_VehicleInfo car = NewVehicle("粤L" + Tag);
            FormTestHost.Run(ChargeInfoFormTests.OpenFromMenu("004005"), f =>
            {
                DialogTests.Field<TextBox>(f, "txtCarnum").Text = car.VehicleNo;
                DialogTests.Field<Button>(f, "btnSearch").PerformClick();
                DataGridView grid = DialogTests.Field<DataGridPager>(f, "dataGridPager1").CurDataGridView;
                // The plate contains Tag, so the search has to find only the vehicle created
                // above.
                Assert.Equal(1, grid.Rows.Count);
                // The first cell is the row's check box; ticking it marks the vehicle for
                // authorisation.
                grid.Rows[0].Cells[0].Value = true;
                // Each list item carries its Tcc_ChannelInfo in Tag, so the lane is found by
                // ChannelID rather than by text.
                DialogTests.Field<ListView>(f, "lvChannel").Items.Cast<ListViewItem>().Single(i => ((Tcc_ChannelInfo)i.Tag).ChannelID == lane.ChannelID).Checked = true;
                DialogTests.Field<Button>(f, "btnAuth").PerformClick();
            });
            Assert.Single(GateFlowTests.Rows<Tcc_VehiclePurviewInfo>("select * from Tcc_VehiclePurviewInfo where VehicleID = {0} and ChannelID = {1}", car.VehicleID, lane.ChannelID));
            // Granting a lane moves the vehicle from "03" to "01".
            Assert.Equal("01", GateFlowTests.Rows<Tcc_VehicleInfo>("select * from Tcc_VehicleInfo where VehicleID = {0}", car.VehicleID).Single().UseState);
        }

        [Fact]
        public void QuickAuthorisationPicksAVehicleAndOffersAMonthAfterItsEndDate()
        {
            Tcc_VehicleInfo car = NewVehicle("粤Q" + Tag);
            FormTestHost.Run(ChargeInfoFormTests.OpenFromMenu("004006"), f =>
            {
                DialogTests.Field<TextBox>(f, "txtSearchVehicleNo").Text = car.VehicleNo;
                DialogTests.Field<Button>(f, "btnSearch").PerformClick();
                DataGridView grid = DialogTests.Field<DataGridView>(f, "dgvVehicle");
                Assert.Equal(1, grid.Rows.Count);
                // Clearing the selection and then setting CurrentCell makes the row current, and
                // the screen fills the date pickers from it.
                grid.ClearSelection();
                grid.CurrentCell = grid.Rows[0].Cells["VehicleNo"];
                Assert.Equal(car.BeginDate.Date, DialogTests.Field<DateTimePicker>(f, "dtpBegDenyTime").Value.Date);
                // The offered end is one month after the vehicle's end date. With an end date
                // twenty days from today, that is one month after that day.
                Assert.Equal(car.EndDate.AddMonths(1).Date, DialogTests.Field<DateTimePicker>(f, "dtpEndDenyTime").Value.Date);
            });
        }

        [Fact]
        public void DownloadRecordsListTheWhiteListCommandsOfAVehicle()
        {
            Tcc_ChannelInfo lane = NewLane("下载道");
            Tcc_VehicleInfo car = NewVehicle("粤W" + Tag);
            // The lane right that the white-list command is built from; it is never stored.
            Tcc_VehiclePurviewInfo right = new Tcc_VehiclePurviewInfo(car.VehicleID, lane.ChannelID, "");
            // As lane rights writes it when it grants a lane.
            global::DallaVia.Tcc_CommandDataMng.CreateSaveWListCommandInfo(car, right, lane, DeviceCmdLevel.Level_Max, "增加白名单", 0);
            FormTestHost.Run(BaseFormTests.OpenFromMenu("005011"), f =>
            {
                // Fills the plate box, clicks query and returns the private curPageInfos list that
                // the query filled.
                Func<string, List<Tcc_CommandDataInfo>> query = text =>
                {
                    DialogTests.Field<TextBox>(f, "txtCarnum").Text = text;
                    DialogTests.Field<Button>(f, "btnQuery").PerformClick();
                    return DialogTests.Field<List<Tcc_CommandDataInfo>>(f, "curPageInfos");
                };
                // The command's ID is "01_" followed by the plate.
                Assert.Equal("01_" + car.VehicleNo, query(car.VehicleNo).Single().CommandID);
                // Adding "X" to the plate matches no command, so the filter is by plate and not an
                // empty default.
                Assert.Empty(query(car.VehicleNo + "X"));
            });
        }

        [Fact]
        public void OfflineRecordsListTheReadRecordsOfACardType()
        {
            Tcc_ChannelInfo lane = NewLane("脱机道");
            string[] plates = { "粤M" + Tag, "粤N" + Tag };
            // Two offline records on the same lane; only the second (i == 1) is a temporary user.
            for (int i = 0; i < 2; i++)
            {
                // The pass time is an hour ago, so it falls before the moment the report is
                // queried.
                Tcc_PlateResult plate = new Tcc_PlateResult { VehicleNo = plates[i], CardNo = "", TransitTime = DateTime.Now.AddHours(-1), VehicleType = "00", ChannelInfo = lane };
                Tcc_TransitInfo transit = new Tcc_TransitInfo(plate, null, null, null, null, lane, null,
                    new Tcc_TempUserTypeInfo { CardTypeCode = "36", CardTypeName = "临时车A" }, new Tcc_FixUserTypeInfo { CardTypeCode = "32", CardTypeName = "月租车A" },
                    Pub_OptInfoService.CurOptInfo, null, null) { IsTempUser = i == 1 };
                GateFlowTests.Insert(new Report_OfflineIoService(), new Report_OfflineIoInfo(transit));
            }
            FormTestHost.Run(BaseFormTests.OpenFromMenu("005021"), f =>
            {
                // Both plates contain Tag, so this text alone would match both records.
                DialogTests.Field<TextBox>(f, "txtCarnum").Text = Tag;
                DialogTests.Field<ComboBox>(f, "cbxColumnCombobox").SelectedValue = "UserTypeName";
                ComboBox type = DialogTests.Field<ComboBox>(f, "cbxUserCardType");
                // FindIndex returns -1 when no item has that name, which leaves no type selected.
                type.SelectedIndex = type.Items.Cast<Pub_ConstItemInfo>().ToList().FindIndex(t => t.ItemName == "月租车A");
                DialogTests.Field<Button>(f, "btnQuery").PerformClick();
                // Only the record with IsTempUser false is expected to carry "月租车A", so only
                // plates[0] remains.
                Assert.Equal(plates[0], DialogTests.Field<List<Report_OfflineIoInfo>>(f, "curPageInfos").Single().VehicleNo);
            });
        }
    }
}
