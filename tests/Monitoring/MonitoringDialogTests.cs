/*
 * Builds lanes in the database and drives the monitoring dialogs directly: the exit password
 * check, the free-space correction, offline record extraction, the camera list read, plate
 * correction and the hand-held terminal UDP listener. For each camera model, Lanes writes a
 * camera, an entry channel and a temporary-card permission under one workstation for this host and
 * one area, with a tick-based suffix on the names. Its helpers close message boxes while
 * collecting their texts, move WinForms posted calls onto the test thread, and find controls by
 * name. Tests that use the progress dialog call PostsComeToThisThread before creating their form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DallaVia;
using DallaVia.SDK_PelbeLix;
using Db_Models;
using Db_Services;
using Net_Devices;
using Xunit;
using ZendeVia;
using ZendeVia.Tcc;

namespace Tests.ZendeVia.Monitoring
{
    /// <summary>
    /// Entry lanes of this workstation, one per camera model given (01, 04 and 11), whose cameras
    /// are on this machine (127.0.0.1), where the camera stand-ins answer, or at another address.
    /// </summary>
    public class Lanes
    {
        /// <summary>An address that is not on this machine (a documentation address): no camera answers.</summary>
        public static readonly IPAddress Elsewhere = IPAddress.Parse("203.0.113.9");

        /// <summary>
        /// Channels[i] is the lane for Cameras[i], in the order the models were given, and every
        /// channel belongs to Area.
        /// </summary>
        public readonly Tcc_AreaInfo Area;
        public readonly Tcc_ChannelInfo[] Channels;
        public readonly Tcc_DeviceInfo[] Cameras;

        public Lanes(params string[] models)
            : this(IPAddress.Loopback, models)
        {
        }

        /// <summary>
        /// Camera i gets MachineNo i + 1 and its channel gets Remark i + 1, so models 01, 04, 11
        /// get 1, 2, 3; each channel uses its camera as DeviceMain.
        /// </summary>
        public Lanes(IPAddress camerasAt, params string[] models)
        {
            string hostName;
            Tcc_DevicesThread.GetLocalIP(out hostName);
            // Ticks modulo 1000000 give at most six digits. Two Lanes built in the same tick share
            // the tag but still get distinct Guids.
            string tag = (DateTime.Now.Ticks % 1000000).ToString();
            Tcc_WorkstationInfo station = new Tcc_WorkstationInfo { WorkStationID = Guid.NewGuid(), WorkStationName = "岗亭" + tag, HostName = hostName };
            // The counts of 50 give the area its size; the place-number test expects 50 as its
            // upper bound.
            Area = new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = "区域" + tag, VehicleCount = 50, TempCount = 50, SpareCount = 50, GroudSensorCount = 50, BigAreaL = true, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" };
            Tests.DallaVia.GateFlowTests.Insert(new Tcc_WorkstationInfoService(), station);
            Tests.DallaVia.GateFlowTests.Insert(new Tcc_AreaInfoService(), Area);
            Cameras = models.Select((model, i) => new Tcc_DeviceInfo { DeviceID = Guid.NewGuid(), DeviceName = "相机" + model + "_" + tag, DeviceModel = model, DeviceType = "01", ConnectMode = "01", DeviceIP = camerasAt.ToString(), MachineNo = i + 1 }).ToArray();
            Channels = Cameras.Select((camera, i) => new Tcc_ChannelInfo(Guid.NewGuid()) { ChannelName = "监控车道" + camera.DeviceModel + "_" + tag, InOutSign = "01", OpenMode = "03", TempCardTypeCode = "", UseState = "01", DeviceMain = camera.DeviceID, AreaID = Area.AreaID, WorkStationID = station.WorkStationID, Remark = (i + 1).ToString() }).ToArray();
            foreach (Tcc_DeviceInfo camera in Cameras)
                Tests.DallaVia.GateFlowTests.Insert(new Tcc_DeviceInfoService(), camera);
            foreach (Tcc_ChannelInfo channel in Channels)
            {
                Tests.DallaVia.GateFlowTests.Insert(new Tcc_ChannelInfoService(), channel);
                Tests.DallaVia.GateFlowTests.Insert(new Tcc_TempUserPurviewService(), new Tcc_TempUserPurviewInfo("36", channel.ChannelID, ""));
            }
        }

        /// <summary>Runs act while closing each message box it opens; returns their texts.</summary>
        public static List<string> DismissMessageBoxes(Action act)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks only while this thread pumps messages, so boxes are closed
            // only while act is running a loop, as a modal message box does.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // Boxes are found by the type name MessageBoxForm, and their text is read from
                    // the private field msgbox_text. ToList copies the list first because Close
                    // changes Application.OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                act();
            }
            // The timer is disposed once act returns, so a box opened later is not closed.
            return texts;
        }

        /// <summary>
        /// Makes this thread the one that runs WinForms' posted calls (a BackgroundWorker's
        /// progress and completion, which close the loading and progress dialogs), as the window
        /// thread is in the program. Mono sends them all to the thread that built the process's
        /// first control, which in a test run may be an earlier test's or a lane flow's thread.
        /// </summary>
        public static void PostsComeToThisThread()
        {
            // If the private static field invoke_control is not there, the assignment is skipped
            // and posted calls go where they went before.
            FieldInfo invoker = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            Control control = new Control();
            // CreateControl gives the control a handle on this thread, which is what ties posted
            // calls to it.
            control.CreateControl();
            if (invoker != null)
                invoker.SetValue(null, control);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }

    [Collection("Db_Manager")]
    public class MonitoringDialogTests
    {
        static MonitoringDialogTests()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
        }

        [Fact]
        public void ExitPasswordRefusesAWrongOne()
        {
            // A password of its own (mode 1), kept encrypted as the parameter screen saves it.
            using (Form_Exit_OnLineConfirm form = new Form_Exit_OnLineConfirm())
            {
                // In mode 1 the form checks typed text against the encrypted password given here.
                form.initPassword(1, Tcc_UserLibriary.CommFun.DES.EncryptDES("8888"));
                form.Show();
                TextBox box = Lanes.Find<TextBox>(form, "textPassword");
                Button ok = Lanes.Find<Button>(form, "btnOK");
                box.Text = "1234";
                // A wrong password shows one box with this text, leaves DialogResult unset and
                // clears the text box.
                Assert.Equal(new[] { "密码错误，不能退出在线监控" }, Lanes.DismissMessageBoxes(ok.PerformClick));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Equal(string.Empty, box.Text);
                box.Text = "8888";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // Mode 0: the password of the operator on duty.
            Pub_OptInfo opt = new Pub_OptInfo(Guid.NewGuid(), "M" + DateTime.Now.Ticks % 100000000, "值班员", Tcc_UserLibriary.CommFun.DES.EncryptDES("4321"), Pub_Admin.OptID);
            using (Pub_OptInfoService service = new Pub_OptInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, opt));
            // Mode 0 checks against the logged-in operator, so this login must succeed; OptLogout
            // in the finally block leaves no one logged in for later tests.
            Assert.True(Pub_OptInfoService.OptLogin(opt.OptCode, "4321", Tcc_UserLibriary.CommFun.DES.DecryptDES));
            try
            {
                using (Form_Exit_OnLineConfirm form = new Form_Exit_OnLineConfirm())
                {
                    form.initPassword(0, string.Empty);
                    form.Show();
                    TextBox box = Lanes.Find<TextBox>(form, "textPassword");
                    Button ok = Lanes.Find<Button>(form, "btnOK");
                    box.Text = "8888";
                    // In mode 0, 8888 is refused because only the operator's own password counts.
                    Assert.Single(Lanes.DismissMessageBoxes(ok.PerformClick));
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                    box.Text = "4321";
                    ok.PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                Pub_OptInfoService.OptLogout();
            }
        }

        [Fact]
        public void PlaceNumberCorrectsTheAreasFreeSpaces()
        {
            Lanes lanes = new Lanes("04");
            using (Form_Change_PlaceNum form = new Form_Change_PlaceNum())
            {
                form.Show();
                ComboBox areas = Lanes.Find<ComboBox>(form, "cbxArea");
                areas.SelectedItem = lanes.Area.AreaName;
                NumericUpDown count = Lanes.Find<NumericUpDown>(form, "numSpareCount");
                Assert.Equal(50m, count.Maximum);
                count.Value = 7;
                Lanes.Find<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Counted by ground sensors, the free count follows the sensor count on the next refresh.
            Tcc_AreaInfo saved = Tcc_AreaInfoService.ReadAreaInfo(lanes.Area.AreaID);
            // Both the sensor count and the free count take the value 7.
            Assert.Equal(7, saved.GroudSensorCount);
            Assert.Equal(7, saved.SpareCount);
        }

        [Fact]
        public void OffLineRecordsReportThatNoCameraAnswers()
        {
            // Three lanes, one for each model, all point at the unreachable address, so every
            // connect fails.
            Lanes lanes = new Lanes(Lanes.Elsewhere, "01", "04", "11");
            Lanes.PostsComeToThisThread();
            using (Form_GetOffLineRecord form = new Form_GetOffLineRecord())
            {
                form.Show();
                ListView channels = Lanes.Find<ListView>(form, "lvChannel");
                foreach (ListViewItem item in channels.Items)
                    item.Checked = lanes.Channels.Any(c => c.ChannelID == ((Tcc_ChannelInfo)item.Tag).ChannelID);
                Assert.Equal(3, channels.CheckedItems.Count);

                // The progress dialog runs the extraction lane by lane and closes when it is done.
                Lanes.Find<Button>(form, "btnOffLine").PerformClick();
                // The dialog, read from the private field progess, is no longer visible, so the
                // extraction has ended by the time PerformClick returns.
                Form_Progress progress = (Form_Progress)typeof(Form_GetOffLineRecord)
                    .GetField("progess", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.False(progress.Visible);
                // Lane by lane in the list's order: the last one checked is the last that failed to connect.
                string last = ((Tcc_ChannelInfo)channels.CheckedItems[2].Tag).ChannelName;
                // LabelStr holds the last step's text: the failure for the third checked lane,
                // with its name and the address.
                Assert.Equal(string.Format("连接【{0} - {1}】失败", last, Lanes.Elsewhere), progress.LabelStr);
                Assert.Empty(Lanes.Find<ListView>(form, "lvRecord").Items);
                form.Close();
            }
        }

        [Fact]
        public void AnOffLinePaidExitWithAPictureKeepsIt()
        {
            // The camera SDK calls the form back with a paid exit and its panorama picture.
            new Lanes("11");
            // The callback path needs temp_interface, which is created from the script first.
            Tests.Forms.ChargeInfoFormTests.CreateTableFromScript("temp_interface");
            Lanes.PostsComeToThisThread();
            // CurOptInfo is set directly, without a login.
            Pub_OptInfoService.CurOptInfo = new Pub_OptInfo(Guid.NewGuid(), "888888", "系统管理员");
            // The plate is 京G followed by the ticks modulo 100000 in five digits, so ticks ending
            // 00042 give 京G00042. The time is yyyyMMddHHmmss plus three digits, 17 characters,
            // which fit the 24-byte buffers.
            string plate = "京G" + (DateTime.Now.Ticks % 100000).ToString("D5"), time = DateTime.Now.ToString("yyyyMMddHHmmss") + "123";
            var pay = new PelbeLix_SDK.T_VehPayRsp { acPlate = new byte[16], acEntryTime = new byte[24], acExitTime = new byte[24], uiRequired = 50 };
            Encoding.Default.GetBytes(plate).CopyTo(pay.acPlate, 0);
            Encoding.Default.GetBytes(time).CopyTo(pay.acEntryTime, 0);
            Encoding.Default.GetBytes(time).CopyTo(pay.acExitTime, 0);
            byte[] jpeg;
            using (Bitmap bmp = new Bitmap(64, 48))
            using (MemoryStream ms = new MemoryStream())
            {
                // A small blank bitmap saved as JPEG gives real image bytes for the panorama
                // picture.
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            // The array is pinned so the address handed to the callback stays valid until Free
            // below.
            GCHandle pinned = GCHandle.Alloc(jpeg, GCHandleType.Pinned);
            using (Form_GetOffLineRecord form = new Form_GetOffLineRecord())
            {
                form.Show();
                // The callback is invoked directly, with no connect before it, so the private
                // CurrentDeviceIp is set by hand.
                typeof(Form_GetOffLineRecord).GetField("CurrentDeviceIp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "127.0.0.1");
                var pic = new PelbeLix_SDK.T_PicInfo { uiPanoramaPicLen = (uint)jpeg.Length, ptPanoramaPicBuff = pinned.AddrOfPinnedObject() };
                // The argument array follows FGetOffLinePayRecordCB's parameters: handle 0, a zero
                // byte, the payment struct and its marshalled size, the picture, and a null
                // pointer.
                object[] args = { 0, (byte)0, pay, (uint)Marshal.SizeOf(pay), pic, IntPtr.Zero };
                Assert.Equal(0, typeof(Form_GetOffLineRecord).GetMethod("FGetOffLinePayRecordCB", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args));
                form.Close();
            }
            pinned.Free();
            // The record is found by plate and by the time with a dot after its 14 digits, so a
            // time ending in 123 becomes yyyyMMddHHmmss.123.
            Report_VehicleInOutInfo saved = DallaViaervices.ReadVehicleInOutInfo(plate, time.Insert(14, "."));
            // The saved exit picture must exist under the image root under its stored relative
            // name.
            Assert.True(File.Exists(Path.Combine(Tcc_UserLibriary.CommFun.ImageHelper.CUR_IMAGEHEAD, saved.OutImageFile)), saved.OutImageFile);
        }

        [Fact]
        public void OffLineRecordsBeforeMonitoringTryEachLaneCamera()
        {
            // The first lane's failed connection (300 ms) leaves time to start watching; lanes
            // that earlier tests left are put out of use.
            using (Tcc_ChannelInfoService service = new Tcc_ChannelInfoService())
                service.ExecuteSQL("update Tcc_ChannelInfo set UseState = {0}", "02");
            // Four lanes at the unreachable address; the first failure may come before the watcher
            // attaches.
            Lanes lanes = new Lanes(Lanes.Elsewhere, "04", "01", "04", "11");
            Lanes.PostsComeToThisThread();
            List<string> labels = new List<string>();
            // The timer looks for the progress dialog and stops once it has hooked the worker, so
            // the handler is added only once.
            using (System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 20 })
            {
                // What the progress dialog shows, step by step.
                watch.Tick += delegate
                {
                    Form_Progress progress = Application.OpenForms.OfType<Form_Progress>().FirstOrDefault();
                    if (progress == null)
                        return;
                    watch.Stop();
                    // Each progress report records the label's text at that moment.
                    progress.Worker.ProgressChanged += delegate { labels.Add(progress.LabelStr); };
                };
                watch.Start();
                // As the menu does before monitoring opens when OnLineGetCameraRecord is "1".
                using (Form_GetOffLineBeforeOnLine pwd = new Form_GetOffLineBeforeOnLine())
                {
                    // The labels are checked right after Show returns, so the extraction runs to
                    // its end within this call.
                    pwd.Show();
                }
            }
            // Skip(1) leaves out the first lane, whose failure can come before the handler is
            // attached.
            foreach (Tcc_ChannelInfo lane in lanes.Channels.Skip(1))
                Assert.Contains(string.Format("连接【{0} - {1}】失败", lane.ChannelName, Lanes.Elsewhere), labels);
            Assert.Equal(string.Format("提取{0}脱机记录完成,正在释放资源...", Lanes.Elsewhere), labels.Last());
        }

        [Fact]
        public void ReadingALanesListAsksItsCamera()
        {
            // A camera on this machine answers that it holds no list; one elsewhere does not answer.
            Lanes here = new Lanes("04");
            // This second Lanes makes its own workstation and area, with one lane at the
            // unreachable address.
            Lanes elsewhere = new Lanes(Lanes.Elsewhere, "04");
            using (Form_Tcc_ReadVehicleNo form = new Form_Tcc_ReadVehicleNo())
            {
                form.Show();
                ListView channels = Lanes.Find<ListView>(form, "lvChannel");
                // Each pair holds a Lanes and the one message its read must show.
                foreach (var read in new[] { Tuple.Create(here, "设备暂无黑白名单！"), Tuple.Create(elsewhere, "获取设备黑白名单失败！") })
                {
                    foreach (ListViewItem item in channels.Items)
                        item.Checked = ((Tcc_ChannelInfo)item.Tag).ChannelID == read.Item1.Channels[0].ChannelID;
                    Assert.Equal(new[] { read.Item2 }, Lanes.DismissMessageBoxes(Lanes.Find<Button>(form, "btnRead").PerformClick));
                    Assert.Empty(Lanes.Find<ListView>(form, "lvWRecord").Items);
                }
                form.Close();
            }
        }

        [Fact]
        public void APlateCorrectionWithNoEntryRecordListedChangesNothing()
        {
            // The plate screen's entry query got no list (as when it fails), so no record is chosen;
            // the operator types a plate and presses 纠错.
            using (UpdateForm form = new UpdateForm())
            {
                form.Show();
                // DoEvents lets the form's start-up work run before the plate is typed.
                Application.DoEvents();
                Lanes.Find<TextBox>(form, "textVehicleNo").Text = "粤B12345";
                // No box appears and the form stays open, so the click changes nothing when no
                // record has been chosen.
                Assert.Empty(Lanes.DismissMessageBoxes(Lanes.Find<Button>(form, "button1").PerformClick));
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void HandHeldTerminalListenerKeepsWhatATerminalSends()
        {
            // The listener starts on port 27008, the port the loop below sends to.
            UdpMobileMng.getInstance().InintUdpoInfo(27008);
            try
            {
                using (UdpClient terminal = new UdpClient())
                {
                    byte[] data = Encoding.Default.GetBytes("粤B12345");
                    MobileData got = null;
                    // Up to 50 tries 100 ms apart, about 5 seconds in all, resend the plate, since
                    // the listener may not be bound yet when the first datagram goes out.
                    for (int i = 0; i < 50 && got == null; i++)
                    {
                        terminal.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, 27008));
                        Thread.Sleep(100);
                        // MobileList is keyed by the sender's address and is read under
                        // MobileManager.TelLock.
                        lock (MobileManager.TelLock)
                            got = (MobileData)MobileManager.MobileList["127.0.0.1"];
                    }
                    Assert.NotNull(got);
                    Assert.Equal("粤B12345", got.ReceiveData);
                }
            }
            finally
            {
                // Setting StopFlag in the finally block stops the listener even when an assertion
                // fails.
                UdpMobileMng.StopFlag = true;
            }
            // Stopped, the port is let go.
            Thread.Sleep(1000);
            // Binding the port again works only after the listener has closed its socket; while
            // that socket is still open, this constructor throws a SocketException.
            using (UdpClient again = new UdpClient(new IPEndPoint(IPAddress.Any, 27008)))
                Assert.NotNull(again);
        }
    }
}
