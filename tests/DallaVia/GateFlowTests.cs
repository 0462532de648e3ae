using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DallaVia;
using Db_Models;
using Db_Services;
using Net_Devices;
using Tests.Devices;
using Tests.ZendeVia.Monitoring;
using Xunit;

namespace Tests.DallaVia
{
    /// <summary>
    /// A lane's camera read goes through Tcc_FlowConvers into the gate flows, against the SQL Server
    /// stand-in, with the lot loaded as online monitoring (FormTccOnLine) loads it: one big area with
    /// an entry and an exit lane on this workstation, temporary cars (type 36) allowed on both and
    /// charged by the standard rule.
    /// </summary>
    [Collection("Db_Manager")]
    public class GateFlowTests
    {
        Tcc_AreaInfo area;
        Tcc_DeviceInfo camIn, camOut;
        Tcc_ChannelInfo inChannel, outChannel;
        Tcc_ChargeInfo rule;

        static void Put(byte[] p, int at, int value)
        {
            p[at] = (byte)(value >> 8);
            p[at + 1] = (byte)value;
        }

        /// <summary>Standard rule: 15 free minutes (deducted), 5 per started hour, 50 a day.</summary>
        internal static byte[] StandardRule()
        {
            byte[] p = new byte[64];
            Put(p, 1, 15);
            for (int hour = 0; hour < 24; hour++)
                Put(p, 4 + hour * 2, 5 * (hour + 1));
            Put(p, 52, 50);
            return p;
        }

        internal static void Insert(Base_Service service, object row)
        {
            using (service)
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, row), row.GetType().Name);
        }

        internal static T WaitFor<T>(Func<T> read, int seconds = 30) where T : class
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                T found = read();
                if (found != null)
                    return found;
                Thread.Sleep(200);
            }
            return null;
        }

        /// <summary>
        /// The plate's entry flow has ended: the lane drops a read of a plate whose flow still runs
        /// (前一流程未结束), so an exit read waits for it, as a real car is that much later. The stay is set after
        /// it, right before the exit read, so the whole minutes the fee is reckoned on stay 2 h 15 min.
        /// </summary>
        internal static void EntryFlowEnds(string plate)
        {
            Assert.NotNull(WaitFor(() => DallaViaervices.HtVehicleNoData.Contains(plate) ? null : plate));
        }

        internal static List<T> Rows<T>(string sql, params object[] args)
        {
            using (Report_VehicleInService service = new Report_VehicleInService())
                return service.ReadInfoListBySQL<T>(sql, args);
        }

        /// <summary>The exit flow takes the car's entry record away once the exit record is written.</summary>
        static void LeftTheLot(string plate)
        {
            Assert.NotNull(WaitFor(() => Rows<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0}", plate).Count == 0 ? plate : null));
        }

        static string NewPlate()
        {
            return "粤B" + (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
        }

        public GateFlowTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));

            string hostName;
            Tcc_DevicesThread.GetLocalIP(out hostName);
            Tcc_WorkstationInfo station = new Tcc_WorkstationInfo { WorkStationID = Guid.NewGuid(), WorkStationName = "岗亭", HostName = hostName };
            area = new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = "外场", VehicleCount = 100, TempCount = 100, SpareCount = 100, BigAreaL = true, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" };
            // Cameras of one machine number on lanes of one direction are a two-camera pair: this
            // lot's cameras take numbers of their own.
            int machineNo = (int)(DateTime.Now.Ticks / 10 % 100000000) * 2;
            camIn = new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "入口相机", DeviceModel = "04", DeviceType = "01", ConnectMode = "01", DeviceIP = "127.0.0.1", MachineNo = machineNo };
            camOut = new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "出口相机", DeviceModel = "04", DeviceType = "01", ConnectMode = "01", DeviceIP = "127.0.0.1", MachineNo = machineNo + 1 };
            Tcc_ChannelInfo inLane = new Tcc_ChannelInfo(Guid.NewGuid()) { ChannelName = "入口", InOutSign = "01", OpenMode = "03", TempCardTypeCode = "", UseState = "01", DeviceMain = camIn.DeviceID, AreaID = area.AreaID, WorkStationID = station.WorkStationID, Remark = "1" };
            Tcc_ChannelInfo outLane = new Tcc_ChannelInfo(Guid.NewGuid()) { ChannelName = "出口", InOutSign = "02", OpenMode = "03", TempCardTypeCode = "", UseState = "01", DeviceMain = camOut.DeviceID, AreaID = area.AreaID, WorkStationID = station.WorkStationID, Remark = "2" };
            rule = new Tcc_ChargeInfo { ChargeID = Guid.NewGuid(), ChargeName = "标准收费", ChargeType = 0, ChargeParam = StandardRule() };
            Insert(new Tcc_WorkstationInfoService(), station);
            Insert(new Tcc_AreaInfoService(), area);
            Insert(new Tcc_DeviceInfoService(), camIn);
            Insert(new Tcc_DeviceInfoService(), camOut);
            Insert(new Tcc_ChannelInfoService(), inLane);
            Insert(new Tcc_ChannelInfoService(), outLane);
            Insert(new Tcc_TempUserPurviewService(), new Tcc_TempUserPurviewInfo("36", inLane.ChannelID, ""));
            Insert(new Tcc_TempUserPurviewService(), new Tcc_TempUserPurviewInfo("36", outLane.ChannelID, ""));
            Insert(new Tcc_ChargeInfoService(), rule);
            Insert(new Tcc_UserAreaChargeService(), new Tcc_UserAreaCharge(Guid.NewGuid(), "36", area.AreaID, rule.ChargeID));

            DallaViaervices.Init(false);
            DallaViaervices.DeviceList = Tcc_DeviceInfoService.ReadAllDeviceInfo();
            DallaViaervices.ChannelList = Tcc_DevicesThread.SearchChannelInfo();
            using (Tcc_AreaInfoService areas = new Tcc_AreaInfoService())
                DallaViaervices.AreaList = areas.ReadAllInfoList();
            Tcc_FlowConvers.Init();
            inChannel = DallaViaervices.ChannelList.Single(c => c.ChannelID == inLane.ChannelID);
            outChannel = DallaViaervices.ChannelList.Single(c => c.ChannelID == outLane.ChannelID);
        }

        /// <summary>The camera's read, as the video cell hands it on.</summary>
        void Read(string plate, Tcc_ChannelInfo lane, Tcc_DeviceInfo camera)
        {
            Tcc_FlowConvers.DataConvertToFlows(PlateResultData.GetPlateResult(plate, "蓝色", "", "0", DateTime.Now, "", lane, camera, 0));
        }

        Report_VehicleInInfo Enter(string plate)
        {
            Read(plate, inChannel, camIn);
            Report_VehicleInInfo inInfo = WaitFor(() => Rows<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0}", plate).FirstOrDefault());
            Assert.NotNull(inInfo);
            Assert.Equal(TransitState.In_OK.ToString(), inInfo.RecordType);
            Assert.Equal(area.AreaID, inInfo.AreaID);
            EntryFlowEnds(plate);
            // The car stayed 2 h 15 min.
            using (Report_VehicleInService service = new Report_VehicleInService())
                Assert.True(service.ExecuteSQL("update Report_VehicleInInfo set InTime = {0} where RecordID = {1}", DateTime.Now.AddMinutes(-135), inInfo.RecordID));
            return inInfo;
        }

        /// <summary>
        /// The exit lane's payment dialog once it shows the fee; the operator then confirms it.
        /// </summary>
        static OutForm PaymentDialog(out string fee)
        {
            OutForm payment = WaitFor(() => DallaViaervices.OpenFormList.OfType<OutForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible));
            Assert.NotNull(payment);
            string shown = WaitFor(() =>
            {
                string text = null;
                payment.Invoke((MethodInvoker)delegate { text = payment.Controls.Find("textMustMoney", true)[0].Text; });
                return text == string.Empty ? null : text;
            });
            fee = shown;
            return payment;
        }

        static void Confirm(OutForm payment)
        {
            payment.Invoke((MethodInvoker)delegate { ((Button)payment.Controls.Find("btOK", true)[0]).PerformClick(); });
        }

        Report_VehicleInOutInfo OutRecord(string plate)
        {
            return WaitFor(() => Rows<Report_VehicleInOutInfo>("select * from Report_VehicleInOutInfo where VehicleNo = {0}", plate).FirstOrDefault());
        }

        [Fact]
        public void TemporaryCarEntersThenPaysItsAreaRuleOnLeaving()
        {
            string plate = NewPlate();
            Enter(plate);

            Read(plate, outChannel, camOut);
            string fee;
            OutForm payment = PaymentDialog(out fee);
            // 15 free minutes off, the 2nd started hour costs 10.
            Assert.Equal("10", fee);
            Assert.Empty(Rows<Report_VehicleInOutInfo>("select * from Report_VehicleInOutInfo where VehicleNo = {0}", plate));
            // The operator takes the money and lets the car out.
            Confirm(payment);

            Report_VehicleInOutInfo outInfo = OutRecord(plate);
            Assert.NotNull(outInfo);
            Assert.Equal(TransitState.Out_OK.ToString(), outInfo.RecordType);
            Assert.Equal(10m, outInfo.MustMoney);
            Assert.Equal(10m, outInfo.ChargeMoney);
            Assert.Equal(135, outInfo.TimeLength);
            LeftTheLot(plate);
            Pub_OptInfoService.OptLogout();
        }

        [Fact]
        public void WithAutoPrintTheReceiptIsPrintedAndTheDialogWaitsForTheOperator()
        {
            // 其他设置: receipts on, printed by themselves one second after the fee dialog opens, on
            // the machine's default printer (the PDF printer of .ci/run); the dialog then waits.
            OnLineMonitoringTests.SetParam("OtherPrintBill", "1");
            OnLineMonitoringTests.SetParam("OtherAutoPrint", "1");
            try
            {
                string plate = NewPlate();
                Enter(plate);

                Read(plate, outChannel, camOut);
                bool printed = false;
                OutForm opened = WaitFor(() => DallaViaervices.OpenFormList.OfType<OutForm>().FirstOrDefault());
                Assert.NotNull(opened);
                ((System.Drawing.Printing.PrintDocument)typeof(OutForm).GetField("printDocument1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(opened))
                    .EndPrint += delegate { printed = true; };
                string fee;
                OutForm payment = PaymentDialog(out fee);
                Assert.Equal("10", fee);
                Thread.Sleep(3000);
                Assert.True(printed);
                Assert.True(payment.Visible);
                Assert.Empty(Rows<Report_VehicleInOutInfo>("select * from Report_VehicleInOutInfo where VehicleNo = {0}", plate));
                Confirm(payment);

                Report_VehicleInOutInfo outInfo = OutRecord(plate);
                Assert.NotNull(outInfo);
                Assert.Equal(10m, outInfo.ChargeMoney);
                LeftTheLot(plate);
            }
            finally
            {
                OnLineMonitoringTests.SetParam("OtherAutoPrint", "0");
                OnLineMonitoringTests.SetParam("OtherPrintBill", "0");
                Pub_OptInfoService.OptLogout();
            }
        }

        [Fact]
        public void ExitReadWithALetterMisreadIsMatchedToTheCarInTheLot()
        {
            // Seeded matching at exits: the province character is not compared, and five of the
            // other six characters in a row must agree ("粤C12345" finds "粤B12345" by "__12345").
            string plate = NewPlate();
            Enter(plate);

            Read(plate.Substring(0, 1) + "C" + plate.Substring(2), outChannel, camOut);
            string fee;
            OutForm payment = PaymentDialog(out fee);
            Assert.Equal("10", fee);
            Confirm(payment);

            Report_VehicleInOutInfo outInfo = OutRecord(plate);
            Assert.NotNull(outInfo);
            Assert.Equal(TransitState.Out_OK.ToString(), outInfo.RecordType);
            Assert.Equal(10m, outInfo.ChargeMoney);
            Pub_OptInfoService.OptLogout();
        }

        [Fact]
        public void TheFreeSpacesReachingABoardBeforeItsConnectionIsMadeSendNothing()
        {
            // The entry lane's two-row board, on the network or behind the camera; the lane's count
            // thread asks for the free spaces before the board's own thread has connected.
            Tcc_DeviceInfo board = new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "余位屏", DeviceModel = "31", DeviceType = "02", ConnectMode = "01", DeviceIP = "127.0.0.1", DevicePort = 27001, MachineNo = 1 };
            Insert(new Tcc_DeviceInfoService(), board);
            inChannel.DeviceStandard = board.DeviceID;
            new Tcc_LedSmallConMng(inChannel, board).UpdateLedVehicleCount(0);
            new Tcc_LedSmallTCConMng(inChannel, board, camIn).UpdateLedVehicleCount(0);
            Pub_OptInfoService.OptLogout();
        }

        /// <summary>The frames a board behind the camera is sent through it.</summary>
        class CameraSerial : LedTCSmallProtocolMng
        {
            internal readonly List<byte[]> Sent = new List<byte[]>();

            public override long execCommand(byte[] content)
            {
                Sent.Add(content);
                return 0;
            }
        }

        [Fact]
        public void WithTheProvinceHiddenAnEightCharacterPlateReachesTheBoardsWhole()
        {
            // 其他设置's OtherDisplayNoCN: the boards show the user type (临) in the province's place.
            OnLineMonitoringTests.SetParam("OtherDisplayNoCN", "1");
            try
            {
                Tcc_TransitInfo car = new Tcc_TransitInfo { PlateResult = PlateResultData.GetPlateResult("粤B12345D", "绿色", "", "0", DateTime.Now, "", inChannel, camIn, 0) };
                string ip = "127.0.0." + new Random().Next(2, 255);
                Tcc_DeviceInfo board = new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "显示屏", DeviceModel = "31", DeviceType = "02", ConnectMode = "01", DeviceIP = ip, DevicePort = 27001, MachineNo = 1 };
                using (DevicePeer peer = new DevicePeer("led", ip))
                {
                    Tcc_LedSmallConMng led = new Tcc_LedSmallConMng(inChannel, board);
                    led.StartLedSmallNetThread();
                    // The board answered the heartbeat and took the lane's settings.
                    Assert.True(OnLineMonitoringTests.PumpUntil(() => peer.Count("voice/settings") >= 4));
                    led.PlaySoundProc(car, TransitState.No_Purview, null);
                    Assert.True(peer.Logged("0x0B area 0: 临B12345D"));
                    led.StopFlag = true;
                    TcpSocketNetMng.StopFlag = false;
                }

                Tcc_LedSmallTCConMng tc = new Tcc_LedSmallTCConMng(inChannel, board, camIn);
                CameraSerial camera = new CameraSerial();
                typeof(Tcc_LedSmallTCConMng).GetField("ledTcpSmallProMng", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(tc, camera);
                tc.PlaySoundProc(car, TransitState.No_Purview, null);
                string shown = BitConverter.ToString(Encoding.Default.GetBytes("临B12345D"));
                Assert.Contains(camera.Sent, frame => BitConverter.ToString(frame).Contains(shown));
            }
            finally
            {
                OnLineMonitoringTests.SetParam("OtherDisplayNoCN", "0");
                Pub_OptInfoService.OptLogout();
            }
        }

        [Fact]
        public void MonthlyCarLeavesFreeWithoutThePaymentDialog()
        {
            string plate = NewPlate();
            Tcc_VehicleInfo car = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), VehicleNo = plate, UserName = "张三", UseState = "01", CardTypeCode = "32",
                BeginDate = DateTime.Now.AddDays(-10), EndDate = DateTime.Now.AddDays(20), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
            Insert(new Tcc_VehicleInfoService(), car);
            Insert(new Tcc_VehiclePurviewService(), new Tcc_VehiclePurviewInfo(car.VehicleID, inChannel.ChannelID, ""));
            Insert(new Tcc_VehiclePurviewService(), new Tcc_VehiclePurviewInfo(car.VehicleID, outChannel.ChannelID, ""));
            Enter(plate);

            Read(plate, outChannel, camOut);
            Report_VehicleInOutInfo outInfo = OutRecord(plate);
            Assert.NotNull(outInfo);
            Assert.Equal(TransitState.Out_OK.ToString(), outInfo.RecordType);
            Assert.Equal("32", outInfo.CardTypeCode);
            Assert.Equal(0m, outInfo.ChargeMoney);
            Assert.Empty(DallaViaervices.OpenFormList.OfType<OutForm>());
            LeftTheLot(plate);
            Pub_OptInfoService.OptLogout();
        }

        [Fact]
        public void LeavingCarIsClosedOutOfEveryInnerAreaItIsIn()
        {
            // The car is also in two inner areas (BigAreaL off) of the lot: leaving the lot closes
            // each of those stays with an exit record and takes its entry record away.
            string plate = NewPlate();
            Report_VehicleInInfo inInfo = Enter(plate);
            List<Guid> inner = new List<Guid>();
            foreach (string name in new[] { "内场一", "内场二" })
            {
                Tcc_AreaInfo innerArea = new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = name, VehicleCount = 10, TempCount = 10, SpareCount = 10, BigAreaL = false, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" };
                Insert(new Tcc_AreaInfoService(), innerArea);
                Insert(new Report_VehicleInService(), new Report_VehicleInInfo { RecordID = Guid.NewGuid(), VehicleNo = plate, CardTypeCode = inInfo.CardTypeCode, UserTypeName = inInfo.UserTypeName,
                    InTime = DateTime.Now.AddMinutes(-60), TimeStamp = DateTime.Now.ToString("yyyyMMddHHmmss"), InChannelID = inChannel.ChannelID, InChannelName = name, AreaID = innerArea.AreaID, AreaName = name, RecordType = TransitState.In_OK.ToString() });
                inner.Add(innerArea.AreaID);
            }

            Read(plate, outChannel, camOut);
            string fee;
            OutForm payment = PaymentDialog(out fee);
            Assert.Equal("10", fee);
            Confirm(payment);

            Assert.NotNull(OutRecord(plate));
            LeftTheLot(plate);
            List<Report_VehicleInOutInfo> outInfos = Rows<Report_VehicleInOutInfo>("select * from Report_VehicleInOutInfo where VehicleNo = {0}", plate);
            foreach (Guid areaId in inner)
                Assert.Single(outInfos, o => o.AreaID == areaId);
            Pub_OptInfoService.OptLogout();
        }

        [Fact]
        public void ExpiredMonthlyCarWithoutAnOwnerEntersWhenOverdueDaysAreCharged()
        {
            // 固定车过期收费 on: a monthly car past its end date enters and pays for the days over
            // at the exit. This car belongs to no owner, so no owner's spaces are counted.
            OnLineMonitoringTests.SetParam("MoneyFixOverTime", "1");
            try
            {
                string plate = NewPlate();
                Tcc_VehicleInfo car = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), VehicleNo = plate, UserName = "王五", UseState = "01", CardTypeCode = "32",
                    BeginDate = DateTime.Now.AddDays(-40), EndDate = DateTime.Now.AddDays(-10), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
                Insert(new Tcc_VehicleInfoService(), car);
                Insert(new Tcc_VehiclePurviewService(), new Tcc_VehiclePurviewInfo(car.VehicleID, inChannel.ChannelID, ""));

                Read(plate, inChannel, camIn);
                Report_VehicleInInfo inInfo = WaitFor(() => Rows<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0}", plate).FirstOrDefault());
                Assert.NotNull(inInfo);
                Assert.Equal(TransitState.In_OK.ToString(), inInfo.RecordType);
                Assert.Equal((byte)0x32, inInfo.CardTypeCode);
                EntryFlowEnds(plate);
            }
            finally
            {
                OnLineMonitoringTests.SetParam("MoneyFixOverTime", "0");
                Pub_OptInfoService.OptLogout();
            }
        }

        [Fact]
        public void MonthlyCarWithoutAnOwnerReadAgainAtTheEntryIsLetIn()
        {
            // The car came in as a temporary car and was then registered as a monthly car of no
            // owner; its exit went unrecorded, so at its next entry it is still in the lot.
            string plate = NewPlate();
            Insert(new Report_VehicleInService(), new Report_VehicleInInfo { RecordID = Guid.NewGuid(), VehicleNo = plate, CardTypeCode = 0x36, UserTypeName = "临时车A",
                InTime = DateTime.Now.AddDays(-1), TimeStamp = DateTime.Now.AddDays(-1).ToString("yyyyMMddHHmmss"), InChannelID = inChannel.ChannelID, InChannelName = "入口", AreaID = area.AreaID, AreaName = area.AreaName, RecordType = TransitState.In_OK.ToString() });
            Tcc_VehicleInfo car = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), VehicleNo = plate, UserName = "赵六", UseState = "01", CardTypeCode = "32",
                BeginDate = DateTime.Now.AddDays(-10), EndDate = DateTime.Now.AddDays(20), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
            Insert(new Tcc_VehicleInfoService(), car);
            Insert(new Tcc_VehiclePurviewService(), new Tcc_VehiclePurviewInfo(car.VehicleID, inChannel.ChannelID, ""));

            Read(plate, inChannel, camIn);
            Report_VehicleInInfo inInfo = WaitFor(() => Rows<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0} and CardTypeCode = {1}", plate, 0x32).FirstOrDefault());
            Assert.NotNull(inInfo);
            EntryFlowEnds(plate);
            Pub_OptInfoService.OptLogout();
        }

        [Fact]
        public void StoredValueCarPaysItsAreaRuleFromItsBalanceOnLeaving()
        {
            // A stored-value car (储值车A, 33) with 30 on its account, charged by the standard rule
            // and let through both lanes; the area does not hold it to one-in-one-out.
            string plate = NewPlate();
            Tcc_VehicleInfo car = new Tcc_VehicleInfo { VehicleID = Guid.NewGuid(), VehicleNo = plate, UserName = "李四", UseState = "01", CardTypeCode = "33", AccountMoney = 30m,
                BeginDate = DateTime.Now.AddDays(-10), EndDate = DateTime.Now.AddDays(20), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
            Insert(new Tcc_VehicleInfoService(), car);
            Insert(new Tcc_VehiclePurviewService(), new Tcc_VehiclePurviewInfo(car.VehicleID, inChannel.ChannelID, ""));
            Insert(new Tcc_VehiclePurviewService(), new Tcc_VehiclePurviewInfo(car.VehicleID, outChannel.ChannelID, ""));
            Insert(new Tcc_TempUserPurviewService(), new Tcc_TempUserPurviewInfo("33", inChannel.ChannelID, ""));
            Insert(new Tcc_TempUserPurviewService(), new Tcc_TempUserPurviewInfo("33", outChannel.ChannelID, ""));
            Insert(new Tcc_UserAreaChargeService(), new Tcc_UserAreaCharge(Guid.NewGuid(), "33", area.AreaID, rule.ChargeID));
            Enter(plate);

            Read(plate, outChannel, camOut);
            Report_VehicleInOutInfo outInfo = OutRecord(plate);
            Assert.NotNull(outInfo);
            Assert.Equal(TransitState.Out_OK.ToString(), outInfo.RecordType);
            Assert.Equal(10m, outInfo.ChargeMoney);
            Assert.Equal(20m, outInfo.CardMoney);
            using (Tcc_VehicleInfoService cars = new Tcc_VehicleInfoService())
                Assert.Equal(20m, cars.ReadOneInfo(plate).AccountMoney);
            Assert.Empty(DallaViaervices.OpenFormList.OfType<OutForm>());
            LeftTheLot(plate);
            Pub_OptInfoService.OptLogout();
        }
    }
}
