using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DallaVia;
using DallaVia.FormUI;
using Db_Models;
using Db_Services;
using Helpers;
using Tcc_UserLibriary;
using Tests.DallaVia;
using Tests.Devices;
using Xunit;
using ZendeVia;
using ZendeVia.FunModule;
using ZendeVia.Tcc;

namespace Tests.ZendeVia.Monitoring
{
    /// <summary>
    /// Online monitoring as the menu opens it: behind the dongle check (which refuses here), the
    /// window is created and initialised, and gets one video cell per lane of this workstation,
    /// whose camera (a stand-in) answers when it is on this machine.
    /// </summary>
    [Collection("Db_Manager")]
    public class OnLineMonitoringTests
    {
        static OnLineMonitoringTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            // The POS terminal table monitoring loads is one that only hand-written SQL uses: it
            // comes from the shipped upgrade script (the stand-in takes its CREATE TABLE alone).
            string script = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(FormTccOnLine).Assembly.Location), "sql", "update.sql"));
            string batch = Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline).Single(b => b.Contains("CREATE TABLE [Tcc_AlipayPosInfo]"));
            try
            {
                SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, batch.Substring(batch.IndexOf("CREATE TABLE")), new SqlParameter[0]);
            }
            catch (SqlException)
            {
                // already there
            }
        }

        static readonly BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Pumps the window's messages until done() holds or the time runs out.</summary>
        internal static bool PumpUntil(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (done())
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        internal static void SetParam(string name, string data)
        {
            using (Tcc_GeneralInfoService service = new Tcc_GeneralInfoService())
            {
                Tcc_GeneralInfo info = service.ReadOneInfo(name, "Tcc_General");
                if (info == null)
                    Assert.True(service.OptOneDataInfo(DataOptType.Insert, new Tcc_GeneralInfo(name, data, "Tcc_General")));
                else
                {
                    info.ParamData = data;
                    Assert.True(service.OptOneDataInfo(DataOptType.Update, info));
                }
            }
            Tcc_GeneralParams.GetTccGeneralList();
        }

        /// <summary>
        /// Online monitoring as the menu opens it (module 000001): behind the dongle check, which
        /// refuses here, the window is created, initialised and shown to the operator on duty.
        /// </summary>
        static FormTccOnLine OpenMonitoring()
        {
            string msg = string.Empty;
            Assert.False(Tcc_UserLibriary.CommFun.DOG.getInstance().CheckDogBusiness(ref msg));
            SetParam("LinePassClose", "1,1," + Tcc_UserLibriary.CommFun.DES.EncryptDES("8888"));
            Assert.True(Pub_OptInfoService.OptLogin(Pub_OptInfoService.AdminOptCode, string.Empty, Tcc_UserLibriary.CommFun.DES.DecryptDES));
            Report_SysLogService.CurModuleInfo = new Pub_FunModuleInfo("000001", "车场在线监控");
            ModuleCollection.InitModuleCollection();
            Lanes.PostsComeToThisThread();
            FormTccOnLine form = (FormTccOnLine)Activator.CreateInstance(typeof(FormTccOnLine).Assembly.GetType(ModuleCollection.module["000001"]));
            form.Init();
            ConstItemDataMng.onLineForm = form;
            form.Show();
            Assert.True(PumpUntil(() => ModuleView.Is_Open_OnLineForm), "view");
            return form;
        }

        static void CloseMonitoring(FormTccOnLine form)
        {
            SetParam("LinePassClose", "0,");
            ConstItemDataMng.ShowCloseConfirmDialog = false;
            form.Close();
            ConstItemDataMng.ShowCloseConfirmDialog = true;
            Assert.True(PumpUntil(() => !Application.OpenForms.OfType<Form_Loading>().Any()), "loading");
            form.Dispose();
            Pub_OptInfoService.OptLogout();
        }

        /// <summary>The query's first row once there is one (window messages taken meanwhile), or null.</summary>
        static T FirstRow<T>(string sql, params object[] args) where T : class
        {
            T row = null;
            PumpUntil(() =>
            {
                using (Report_VehicleInService service = new Report_VehicleInService())
                    row = service.ReadInfoListBySQL<T>(sql, args).FirstOrDefault();
                return row != null;
            });
            return row;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>
        /// The camera's answer to a snap the cell asked for, a picture and no plate, as DefWndProc
        /// hands it to the cell's method for the button that asked (the stand-in makes up none).
        /// </summary>
        static void CameraAnswers(Control cell, string method)
        {
            typeof(UserControlVideo_G).GetMethod(method, Private, null, new[] { typeof(string), typeof(string) }, null)
                .Invoke(cell, new object[] { string.Empty, string.Empty });
        }

        /// <summary>Runs act; the operator answers the dialog T it opens meanwhile.</summary>
        static void Answering<T>(Action<T> answer, Action act) where T : Form
        {
            using (System.Windows.Forms.Timer clerk = new System.Windows.Forms.Timer { Interval = 100 })
            {
                clerk.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null)
                        return;
                    clerk.Stop();
                    answer(dialog);
                };
                clerk.Start();
                act();
            }
        }

        [Fact]
        public void EachLaneGetsItsCameraCellAndAManualEntryGoesIn()
        {
            // Lanes that earlier tests left are put out of use: a grid holds at most 16 cells.
            using (Tcc_ChannelInfoService service = new Tcc_ChannelInfoService())
                service.ExecuteSQL("update Tcc_ChannelInfo set UseState = {0}", "02");
            Lanes lanes = new Lanes("01", "04", "11");
            Lanes offline = new Lanes(Lanes.Elsewhere, "04", "11");
            string softOpen = Tcc_GeneralParams.GetTccGeneralParam("LineSoftOpenBT");
            SetParam("LineSoftOpenBT", "1");
            FormTccOnLine form = OpenMonitoring();
            try
            {
                // One cell per lane of this workstation, in the lanes' order: cameras of models 01
                // and 04 get the G cell, model 11 the PelbeLix cell; spare cells of the grid stay empty.
                TableLayoutPanel grid = (TableLayoutPanel)typeof(FormTccOnLine).GetField("vedioLayout", Private).GetValue(form);
                List<Tcc_ChannelInfo> channels = DallaViaervices.ChannelList;
                Assert.Subset(new HashSet<Guid>(channels.Select(c => c.ChannelID)), new HashSet<Guid>(lanes.Channels.Concat(offline.Channels).Select(c => c.ChannelID)));
                Assert.Equal(grid.RowCount * grid.ColumnCount, grid.Controls.Count);
                Assert.InRange(channels.Count, grid.Controls.Count - grid.ColumnCount + 1, grid.Controls.Count);
                for (int i = 0; i < grid.Controls.Count; i++)
                {
                    string model = i < channels.Count ? Tcc_DeviceInfoService.ReadDeviceInfo(channels[i].DeviceMain).DeviceModel : null;
                    Type expected = model == "01" || model == "04" ? typeof(UserControlVideo_G) : model == "11" ? typeof(UserControlVideo_PelbeLix) : typeof(UserControlVideoEmpty);
                    Assert.Equal(expected, grid.Controls[i].GetType());
                }
                Func<Tcc_ChannelInfo, Control> cellOf = lane => grid.Controls[channels.FindIndex(c => c.ChannelID == lane.ChannelID)];
                Control entryCell = cellOf(lanes.Channels[0]);

                // The cameras on this machine connect, and their cells' buttons come on; the
                // cameras elsewhere do not, and their cells stay off, the PelbeLix one showing the
                // offline picture.
                Assert.True(PumpUntil(() => lanes.Channels.All(lane => Lanes.Find<Button>(cellOf(lane), "btManualInOut").Enabled)
                    && Lanes.Find<PictureBox>(cellOf(offline.Channels[1]), "pictureNetBreak").Visible), "connected");
                Assert.False(Lanes.Find<PictureBox>(cellOf(lanes.Channels[2]), "pictureNetBreak").Visible);
                Assert.All(offline.Channels, lane => Assert.False(Lanes.Find<Button>(cellOf(lane), "btManualInOut").Enabled));
                Assert.All(offline.Channels, lane => Assert.False(Lanes.Find<Button>(cellOf(lane), "btOpenChannel").Enabled));

                // 人工进场 asks the camera for a picture; its answer, a picture and no plate, opens
                // the entry dialog, where the operator types the plate.
                string plate = "粤C" + (DateTime.Now.Ticks % 100000).ToString("D5");
                Answering<ManualInForm>(entry =>
                {
                    Field<TextBox>(entry, "textVehicleNo").Text = plate;
                    Field<Button>(entry, "btOK").PerformClick();
                }, () =>
                {
                    Lanes.Find<Button>(entryCell, "btManualInOut").PerformClick();
                    CameraAnswers(entryCell, "manualInOut");
                    Report_VehicleInInfo inInfo = FirstRow<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0}", plate);
                    Assert.NotNull(inInfo);
                    Assert.Equal(lanes.Channels[0].ChannelID, inInfo.InChannelID);
                    Assert.Equal(TransitState.In_OK.ToString(), inInfo.RecordType);
                });

                // 开闸 likewise: the camera's answer opens the opening dialog; the operator gives
                // the cause, the barrier opens and the opening is logged with it.
                string cause = "无牌车";
                Answering<ManualOpenDoorForm>(door =>
                {
                    Field<ComboBox>(door, "cboxCause").Text = cause;
                    Field<Button>(door, "btOK").PerformClick();
                }, () =>
                {
                    Lanes.Find<Button>(entryCell, "btOpenChannel").PerformClick();
                    CameraAnswers(entryCell, "manualOpenDoor");
                    Assert.NotNull(FirstRow<Db_Models.Report.Report_NovelRecord>("select * from Report_NovelRecord where ChannelName = {0} and Remark = {1}",
                        lanes.Channels[0].ChannelName, "人工开闸:" + cause));
                });

                // Leaving asks for the exit password: a wrong one is refused and monitoring stays open.
                List<string> refused = null;
                Answering<Form_Exit_OnLineConfirm>(confirm =>
                {
                    Lanes.Find<TextBox>(confirm, "textPassword").Text = "1234";
                    refused = Lanes.DismissMessageBoxes(Lanes.Find<Button>(confirm, "btnOK").PerformClick);
                    Lanes.Find<Button>(confirm, "btnCancel").PerformClick();
                }, form.Close);
                Assert.Equal(new[] { "密码错误，不能退出在线监控" }, refused);
                Assert.True(form.Visible);
            }
            finally
            {
                SetParam("LineSoftOpenBT", softOpen);
                CloseMonitoring(form);
            }
        }

        /// <summary>
        /// A lane whose main camera is not configured: its cell shows the offline picture and says
        /// what is missing in its title, with no display or with one connected through the camera.
        /// </summary>
        [Fact]
        public void ACellWhoseLaneHasNoMainCameraShowsItOffline()
        {
            string tag = (DateTime.Now.Ticks % 1000000).ToString();
            Tcc_DeviceInfo display = new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "显示屏" + tag, DeviceModel = "01", DeviceType = "02", ConnectMode = "02", DeviceIP = "127.0.0.1" };
            GateFlowTests.Insert(new Tcc_DeviceInfoService(), display);
            Tcc_ChannelInfo bare = new Tcc_ChannelInfo(Guid.NewGuid()) { ChannelName = "无相机车道" + tag, InOutSign = "01", UseState = "01" };
            Tcc_ChannelInfo withDisplay = new Tcc_ChannelInfo(Guid.NewGuid()) { ChannelName = "无相机车道" + tag, InOutSign = "01", UseState = "01", DeviceSub = display.DeviceID };
            foreach (Tcc_ChannelInfo lane in new[] { bare, withDisplay })
            {
                using (Form host = new Form())
                {
                    UserControlVideo_G cell = new UserControlVideo_G();
                    host.Controls.Add(cell);
                    host.Show();
                    cell.Init(lane);
                    string missing = lane == bare ? "，主控与显示设备未设置" : "，主控设备未配置";
                    Assert.Equal("无相机车道" + tag + " - 入口" + missing, Lanes.Find<Control>(cell, "groupBox1").Text);
                    Assert.True(Lanes.Find<PictureBox>(cell, "pictureNetBreak").Visible);
                }
            }
        }

        /// <summary>
        /// An entry lane and an exit lane whose ETC controller is on this machine; temporary cars
        /// pay the standard rule.
        /// </summary>
        static Lanes EtcLanes()
        {
            using (Tcc_ChannelInfoService service = new Tcc_ChannelInfoService())
                service.ExecuteSQL("update Tcc_ChannelInfo set UseState = {0}", "02");
            Lanes lanes = new Lanes("04", "04");
            Tcc_ChannelInfo exit = lanes.Channels[1];
            exit.InOutSign = "02";
            exit.EtcIP = "127.0.0.1";
            using (Tcc_ChannelInfoService service = new Tcc_ChannelInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Update, exit));
            Tcc_ChargeInfo rule = new Tcc_ChargeInfo { ChargeID = Guid.NewGuid(), ChargeName = "标准收费", ChargeType = 0, ChargeParam = GateFlowTests.StandardRule() };
            GateFlowTests.Insert(new Tcc_ChargeInfoService(), rule);
            GateFlowTests.Insert(new Tcc_UserAreaChargeService(), new Tcc_UserAreaCharge(Guid.NewGuid(), "36", lanes.Area.AreaID, rule.ChargeID));
            return lanes;
        }

        /// <summary>The car came in 2 h 15 min ago and reaches the exit lane: the fee dialog it gets.</summary>
        static OutForm Leaves(Lanes lanes, string plate)
        {
            Tcc_FlowConvers.DataConvertToFlows(PlateResultData.GetPlateResult(plate, "蓝色", "", "0", DateTime.Now, "", lanes.Channels[0], lanes.Cameras[0], 0));
            GateFlowTests.EntryFlowEnds(plate);
            Report_VehicleInInfo inInfo = FirstRow<Report_VehicleInInfo>("select * from Report_VehicleInInfo where VehicleNo = {0}", plate);
            Assert.NotNull(inInfo);
            using (Report_VehicleInService service = new Report_VehicleInService())
                Assert.True(service.ExecuteSQL("update Report_VehicleInInfo set InTime = {0} where RecordID = {1}", DateTime.Now.AddMinutes(-135), inInfo.RecordID));
            Tcc_FlowConvers.DataConvertToFlows(PlateResultData.GetPlateResult(plate, "蓝色", "", "0", DateTime.Now, "", lanes.Channels[1], lanes.Cameras[1], 0));
            OutForm payment = null;
            Assert.True(PumpUntil(() => (payment = DallaViaervices.OpenFormList.OfType<OutForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null), "fee dialog");
            return payment;
        }

        /// <summary>
        /// The operator clicks the button: a press and a release posted to its window, which the
        /// dialog's own loop takes and dispatches as it does a mouse click (a call through Invoke
        /// would run inside the loop's wait for messages instead).
        /// </summary>
        static void Clicks(Button button)
        {
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic,
                null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            IntPtr handle = IntPtr.Zero, at = (IntPtr)(5 << 16 | 5);
            button.Invoke((MethodInvoker)delegate { handle = button.Handle; });
            post.Invoke(null, new object[] { handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at });
            post.Invoke(null, new object[] { handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at });
        }

        [Fact]
        public void WithEtcAndCloudPayOnATemporaryCarStillPaysCashInTheFeeDialog()
        {
            int etcPort = DevicePeer.FreePort(), cloudPort = DevicePeer.FreePort();
            using (DevicePeer etc = new DevicePeer("etc", "127.0.0.1", etcPort.ToString()))
            using (DevicePeer cloud = new DevicePeer("cloudpay", "127.0.0.1", cloudPort.ToString()))
            {
                Lanes lanes = EtcLanes();
                string[] payParams = { "IsEnableETCPay", "ETCServerPort", "BolinkPay", "PayServerIp", "PayServerPort" };
                string[] saved = payParams.Select(name => Tcc_GeneralParams.GetTccGeneralParam(name)).ToArray();
                string[] settings = { "1", etcPort.ToString(), "1", "127.0.0.1", cloudPort.ToString() };
                for (int i = 0; i < payParams.Length; i++)
                    SetParam(payParams[i], settings[i]);
                FormTccOnLine form = null;
                try
                {
                    form = OpenMonitoring();
                    Assert.True(etc.Logged("connected"), "ETC link");
                    Assert.True(cloud.Logged("connected"), "cloud link");

                    // Leaving: the fee dialog starts an ETC trade and gives the cloud the fee;
                    // neither pays, so the dialog stays with the fee.
                    string plate = "粤D" + (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
                    OutForm payment = Leaves(lanes, plate);
                    Assert.True(etc.Logged("got 55AA", "0100C601"), "trade start");
                    Assert.True(cloud.Logged("upload_price", plate), "fee upload");
                    string fee = null;
                    payment.Invoke((MethodInvoker)delegate { fee = payment.Controls.Find("textMustMoney", true)[0].Text; });
                    Assert.Equal("10", fee);
                    Assert.True(payment.Visible);

                    // The operator takes the fee in cash.
                    payment.Invoke((MethodInvoker)delegate { ((Button)payment.Controls.Find("btOK", true)[0]).PerformClick(); });
                    Report_VehicleInOutInfo outInfo = FirstRow<Report_VehicleInOutInfo>("select * from Report_VehicleInOutInfo where VehicleNo = {0}", plate);
                    Assert.NotNull(outInfo);
                    Assert.Equal(TransitState.Out_OK.ToString(), outInfo.RecordType);
                    Assert.Equal(10m, outInfo.ChargeMoney);
                }
                finally
                {
                    for (int i = 0; i < payParams.Length; i++)
                        SetParam(payParams[i], saved[i]);
                    if (form != null)
                        CloseMonitoring(form);
                }
            }
        }

        /// <summary>
        /// The ETC link outlives a fee dialog: each dialog starts and stops the trade once, and
        /// the controller's heartbeats are still answered after a dialog has closed.
        /// </summary>
        [Fact]
        public void EachFeeDialogStartsAndStopsItsEtcTradeOnceAndHeartbeatsGoOn()
        {
            int etcPort = DevicePeer.FreePort();
            using (DevicePeer etc = new DevicePeer("etc", "127.0.0.1", etcPort.ToString()))
            {
                Lanes lanes = EtcLanes();
                string[] saved = { Tcc_GeneralParams.GetTccGeneralParam("IsEnableETCPay"), Tcc_GeneralParams.GetTccGeneralParam("ETCServerPort") };
                SetParam("IsEnableETCPay", "1");
                SetParam("ETCServerPort", etcPort.ToString());
                FormTccOnLine form = null;
                try
                {
                    form = OpenMonitoring();
                    // Frames the controller got: trade start (C6 01), trade stop (C6 00), heartbeat answer (E0).
                    Func<string, int> got = frame => etc.Count("55AA.." + frame);
                    for (int car = 1; car <= 2; car++)
                    {
                        OutForm payment = Leaves(lanes, "粤E" + (DateTime.Now.Ticks / 10 % 10000).ToString("D4") + car);
                        Assert.True(PumpUntil(() => got("0100C601") == car), "trade start");
                        Clicks((Button)payment.Controls.Find("btOK", true)[0]);
                        Assert.True(PumpUntil(() => got("0100C600") == car), "trade stop");
                        int answered = got("0600E0");
                        Assert.True(PumpUntil(() => got("0600E0") >= answered + 2), "heartbeat after dialog " + car);
                    }
                    // No command went unanswered, so none was sent again.
                    Assert.Equal(2, got("0100C601"));
                    Assert.Equal(2, got("0100C600"));
                }
                finally
                {
                    SetParam("IsEnableETCPay", saved[0]);
                    SetParam("ETCServerPort", saved[1]);
                    if (form != null)
                        CloseMonitoring(form);
                }
            }
        }
    }
}
