/*
 * Runs one lane's camera panel. Init reads the lane and its devices, builds the display, LCD,
 * payment and ID-capture helpers, registers this panel's handlers in the shared DallaViaervices
 * tables, and connects the camera through IPNC_SDK. Camera results reach DefWndProc as Windows
 * copy-data messages; snap results are parsed, their images moved, and a Tcc_PlateResult is queued
 * to DataConvert_Thread, while signalFlat decides whether a snap came from an operator button, an
 * LCD request or normal traffic. Status messages set logHandle, which enables or disables the
 * buttons and switches between live video and the offline picture. After streaming starts, a
 * background loop deletes camera parking records and refreshes display counts until StopFlag is
 * set.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Db_Models;
using Tcc_UserLibriary.CommFun;
using Db_Services;
using System.Drawing;
using DallaVia.FormUI;
using System.Collections.Generic;
using System.Threading;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using DallaVia.Sdk_F;
using DallaVia.Threads;
using Net_Devices;
using Helpers;
using System.Linq;
using LitJson;
using Newtonsoft.Json;
using DallaVia.LcdManager;
using EPayClient.sdk;


namespace DallaVia
{
    public partial class UserControlVideo_G : UserControl, IVideoMngInterface
    {
        /// <summary>
        /// This ITC message and its byte buffer are static, so every panel instance shares them.
        /// remoteCarrieryCtrl and remoteOpenTheDoor rebuild them only while holding the openDoor
        /// lock, so barrier commands from two lanes at once do not mix their payloads.
        /// </summary>
        public static IPNC_SDK.S_IPNC_Dev_Itc_Msg itcMsg = new IPNC_SDK.S_IPNC_Dev_Itc_Msg();
        public static byte[] itcMsgBuffer = new byte[Marshal.SizeOf(itcMsg)];
        int inoutcount = 1;
        private static string openDoor = "openDoor";
        /// <summary>
        /// Each receive buffer below is sized with Marshal.SizeOf of the struct it holds, and all
        /// of them are static, so every panel shares them. DefWndProc touches them only inside lock
        /// (m_Lock), which lets only one lane parse a message at a time.
        /// </summary>
        private static IPNC_SDK.COPYDATASTRUCT recvMsgBody = new IPNC_SDK.COPYDATASTRUCT();
        private static byte[] recvMsgBuffer = new byte[Marshal.SizeOf(recvMsgBody)];
        private static White_List_SDK.OffLineRecord_Ex offLineRecord_Ex = new White_List_SDK.OffLineRecord_Ex();
        private static byte[] recvMsgBodyBuffer_p = new byte[Marshal.SizeOf(offLineRecord_Ex)];
        private static IPNC_SDK.TS_SnapResult snapResult = new IPNC_SDK.TS_SnapResult();
        private static byte[] recvMsgBodyBuffer = new byte[Marshal.SizeOf(snapResult)];
        private static IPNC_SDK.DeviceStatus_S deviceStatusInfo = new IPNC_SDK.DeviceStatus_S();
        private static byte[] recvMsgBodyBuffer_status = new byte[Marshal.SizeOf(deviceStatusInfo)];
        /// <summary>
        /// TWParkDev.TWOpen fills this through its ref argument. It stays -1 until an open
        /// succeeds; on success it is published in DallaViaervices.AliPosId under this channel's
        /// id.
        /// </summary>
        private int aliDevId = -1;
        private bool stopFlag = false;
        /// <summary>
        /// The setter pushes the flag to each display manager that exists and to plateResultData.
        /// plateResultData is created only in Init, so setting StopFlag before Init throws. The
        /// background loops in this class poll stopFlag to end, and DefWndProc ignores every
        /// message once it is true.
        /// </summary>
        public bool StopFlag
        {
            set
            {
                this.stopFlag = value;                
                if (this.ledSmallConMng != null)
                {
                    this.ledSmallConMng.StopFlag = this.stopFlag;
                }
                if (this.ledStandardConMng != null)
                {
                    this.ledStandardConMng.StopFlag = this.stopFlag;
                }
                this.plateResultData.StopFlag = this.stopFlag;
            }
            get { return this.stopFlag; }
        }
        /// <summary>
        /// Holds the time the current plate result was taken. showOpenTime measures the elapsed
        /// flow time from it, and the manual paths reset it to DateTime.Now.
        /// </summary>
        DateTime resultTime;
        private int _logHandle;


        public UserControlVideo_G()
        {
            InitializeComponent();
        }

        public UserControl VideoView
        {
            get { return this; }
        }

        /// <summary>
        /// Must run before StartVideoNetThread and the other Start methods, because it reads
        /// deviceInfo, creates plateResultData and connects the camera. The main device is read
        /// before the display devices so camera-connected displays can be tied to it, and
        /// init_Sdk_F runs last, after every handler is registered, for a lane with a main device.
        /// </summary>
        public void Init(Tcc_ChannelInfo channelInfo)
        {
            // The video background image is replaced only when the file exists and
            // ImageHelper.LoadVedioImage also succeeds.
            if (File.Exists(ImageHelper.VEDIO_URL))
            {
                if (ImageHelper.LoadVedioImage())
                {
                    this.video_F_Client1.BackgroundImage = Image.FromFile(ImageHelper.VEDIO_URL);
                }
            }
            this.channelInfo = channelInfo;
            // This per-lane counter is stored under "channels_" plus ChnlD, with a default of "1",
            // and it numbers the renamed images in DefWndProc's isUpJG branch. A non-numeric
            // stored value makes int.Parse throw, which stops Init at this point.
            inoutcount = int.Parse(Tcc_GeneralParams.GetTccGeneralParam("channels_" + this.channelInfo.ChnlD, "1"));
            this.setbtManualInOut(channelInfo);

            this.groupBox1.Text = getChannelName(channelInfo);

            this.deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);
            if (channelInfo.DeviceSub != Guid.Empty)
            {
                this.ledDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceSub);
                // ConnectMode "02" (camera connection, per the existing comment) drives the
                // display through the main camera, so the TC manager receives both device records.
                // Other modes talk to the display directly.
                if (ledDeviceInfo.ConnectMode == "02")//相机连接
                {
                    ledTcSmallConMng = new Tcc_LedSmallTCConMng(this.channelInfo, ledDeviceInfo, deviceInfo);
                }
                else
                {
                    // Directly connected small displays are shared per display IP through
                    // HtLedSmallConMng. Two lanes on one display therefore reuse a single manager;
                    // the first lane to initialise creates and stores it.
                    if (DallaViaervices.HtLedSmallConMng[ledDeviceInfo.DeviceIP] != null)
                    {
                        this.ledSmallConMng = (Tcc_LedSmallConMng)DallaViaervices.HtLedSmallConMng[ledDeviceInfo.DeviceIP];
                    }
                    else
                    {
                        this.ledSmallConMng = new Tcc_LedSmallConMng(this.channelInfo, ledDeviceInfo);
                        DallaViaervices.HtLedSmallConMng[ledDeviceInfo.DeviceIP] = this.ledSmallConMng;
                    }
                }
            }

            // The standard display is not shared: each lane creates its own manager, even when
            // another lane uses the same IP.
            if (channelInfo.DeviceStandard != Guid.Empty)
            {
                this.standardDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceStandard);
                if (standardDeviceInfo.ConnectMode == "02")//相机连接
                {
                    this.ledTcStandardConMng = new Tcc_LedSmallTCConMng(this.channelInfo, standardDeviceInfo, deviceInfo);
                }
                else
                {
                    this.ledStandardConMng = new Tcc_LedSmallConMng(this.channelInfo, standardDeviceInfo);
                }
            }
            
            // Needs channelInfo and deviceInfo set above, because initSnapCapture keys its
            // delegate by the main device IP.
            initSnapCapture();//初始化身份证抓拍
            this.plateResultData = new PlateResultData(this.channelInfo, this.deviceInfo);
            this.setVideoVisible();
            if (this.channelInfo != null)
            {
                // Other parts of the program reach this panel only through these global tables,
                // keyed by channel id. Assigning through the indexer means a later panel with the
                // same channel id replaces the entry.
                DallaViaervices.HtDeleteParkingRecordDel[this.channelInfo.ChannelID] = new DeleteParkingRecordDelegate(deleteParkingRecordProc);
                // The LCD and mobile-pay handlers are registered only when UseLcd is non-empty.
                // The same value is given to Tcc_LcdSmallControl and stored in HtLcdIPInfo.
                if (this.channelInfo.UseLcd != null && !this.channelInfo.UseLcd.Equals(""))
                {
                    DallaViaervices.HtLcdDel[this.channelInfo.ChannelID.ToString()] = new LCDPayMoneyDelegate(sendLCDVehicleNo);
                    DallaViaervices.HtLcdIPInfo[this.channelInfo.ChannelID.ToString()] = this.channelInfo.UseLcd;
                    lcdmng = new Tcc_LcdSmallControl(this.channelInfo, this.channelInfo.UseLcd);
                    DallaViaervices.HtMobileDel[channelInfo.ChannelID.ToString()] = new MobilePayMoneyDelegate(MobileTelNo);
                
                }
                // When the BolinkPay parameter is "1", no-plate entry requests from elsewhere come
                // back through LCDNoCarNumIn, which forces a snap tagged with signalFlat 11.
                if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
                {
                    DallaViaervices.HtNoCarNumInDel[this.channelInfo.ChannelID.ToString()] = new NoCarNumInDelegate(LCDNoCarNumIn);
                }

                // The payment box is opened by a blocking native call on its own thread, and Init
                // does not wait for it to finish.
                if (DallaViaervices.AliPos.ContainsKey(this.channelInfo.ChannelID.ToString()))
                {
                    Thread loadThread = new Thread(StartAliPosPay);
                    loadThread.Start();
                }

            }
            // Collects a suffix for the group box title that names the missing devices. It stays
            // empty when both the main device and the display device exist.
            string noDeviceYype = string.Empty;
            if (this.deviceInfo != null)
            {
                // Barrier requests from elsewhere are keyed by the main device id and end up in
                // videoClientSetIOOutput.
                DallaViaervices.HtOpenChannelDel[deviceInfo.DeviceID] = new OpenChannelDelegate(openCloseChannelDelegateProc);
            }
            else
            {
                noDeviceYype = "，主控设备未配置";

                this.pictureNetBreak.Visible = true;
                this.pictureNetBreak.Dock = DockStyle.Fill;
            }
            // Sound requests are keyed by the main device id when the display is camera-connected,
            // because the camera plays them, and by the display's own id otherwise.
            if (this.ledDeviceInfo != null)
            {
                if (ledDeviceInfo.ConnectMode == "02")
                {
                    if (this.deviceInfo != null)
                    {
                        DallaViaervices.HtPlaySoundDel[deviceInfo.DeviceID] = new PlaySoundDelegate(playSoundProc);
                    }
                }
                else
                {
                    DallaViaervices.HtPlaySoundDel[ledDeviceInfo.DeviceID] = new PlaySoundDelegate(playSoundProc);
                }
            }
            else
            {
                // Reached when there is no display device. A suffix that is already set means the
                // main device is missing too, so the combined text replaces it.
                if (noDeviceYype != string.Empty)
                {
                    noDeviceYype = "，主控与显示设备未设置";
                }
                else
                {
                    noDeviceYype = "，显示设备未设置";
                }
            }
            if (noDeviceYype != string.Empty)
            {
                this.groupBox1.Text = this.groupBox1.Text + noDeviceYype;
            }
            if (this.deviceInfo != null)
            {
                init_Sdk_F();
            }
        }
        /// <summary>
        /// Runs on the thread started in Init. The 32-byte unmanaged block is passed to TWOpen as
        /// its user pointer and freed as soon as the call returns. Only a zero return counts as
        /// success.
        /// </summary>
        private void StartAliPosPay()
        {
            SysExceptInfo.WriteLogToTxt("启动支付宝小蓝盒支付Thread");
            string pos = DallaViaervices.AliPos[channelInfo.ChannelID.ToString()].ToString();

            IntPtr puser = Marshal.AllocHGlobal(32);
            int iret = TWParkDev.TWOpen(pos, 5566, puser, ref aliDevId);
            Marshal.FreeHGlobal(puser);

            if (iret == 0)
            {
                SysExceptInfo.WriteLogToTxt("支付宝小蓝盒启动成功");

                DallaViaervices.AliPosId.Add(channelInfo.ChannelID.ToString(), aliDevId);
            }
            else
            {
                SysExceptInfo.WriteLogToTxt("支付宝小蓝盒启动失败:" + iret);
            }
        }

        /// <summary>
        /// 启动控制主机网络线程
        /// </summary>
        public void StartVideoNetThread()
        {
            // Connection watching runs on a background thread so it cannot keep the process alive;
            // videoClientStartPlay describes what it waits for.
            this.videoNetThread = new Thread(videoClientStartPlay);
            this.videoNetThread.IsBackground = true;
            this.videoNetThread.Start();
        }
        /// <summary>
        /// 启动显示屏网络线程
        /// </summary>
        public void StartLedSmallNetThread()
        {
            // Each display manager that Init created starts its own network thread, and managers
            // that were not created are skipped. A small-display manager shared through
            // HtLedSmallConMng receives this call once for each lane that uses it.
            if (this.ledTcSmallConMng != null)
            {
                this.ledTcSmallConMng.StartLedSmallNetThread();
            }
            if (this.ledTcStandardConMng != null)
            {
                this.ledTcStandardConMng.StartLedSmallNetThread();
            }
            if (this.ledSmallConMng != null)
            {
                this.ledSmallConMng.StartLedSmallNetThread();
            }
            if (this.ledStandardConMng != null)
            {
                this.ledStandardConMng.StartLedSmallNetThread();
            }
            if (this.lcdmng != null)
            {
                this.lcdmng.StartLcdSmallNetThread();
            }
        }
        /// <summary>
        /// 更新显示屏车位数
        /// </summary>
        /// <param name="areaInfoList"></param>
        public void UpdateLedVehicleCount(List<Tcc_AreaInfo> areaInfoList)
        {
            // The list is not read. The call only raises a flag that the loop in doSuccessOperate
            // checks every 10 ms, so the standard displays refresh their counts on the next pass
            // rather than during this call.
            this.NeedUpdateVehicleCount = true;
        }
        private bool NeedUpdateVehicleCount = true;
        /// <summary>
        /// 启动出口时记录计费数据
        /// </summary>
        public void StartFlowBackDataThread()
        {

            // Only exit lanes with InOutSign "02" start the billing-data thread; lanes with "03"
            // do not.
            if (this.channelInfo.InOutSign == "02" && this.plateResultData != null)
            {
                this.plateResultData.StartFlowBackDataThread();
            }
        }
        private Tcc_ChannelInfo channelInfo;
        private Tcc_DeviceInfo deviceInfo;
        private Tcc_DeviceInfo ledDeviceInfo;
        private Tcc_DeviceInfo captureDeviceInfo;//抓拍证件设备
        private Tcc_DeviceInfo standardDeviceInfo;
        private PlateResultData plateResultData;

        private IntPtr videoHandle;
        /// <summary>
        /// Callbacks handed to the SDK in registerCallBackFunction, kept referenced here.
        /// </summary>
        private IPNC_SDK.DeviceSearchCallback pDeviceSearchCallback;
        private IPNC_SDK.SnapDataCallback pSnapDataCallback;
        private IPNC_SDK.DeviceStatusCallback pDeviceStatusCallback;
        private Tcc_LedSmallConMng ledSmallConMng;
        private Tcc_LedSmallConMng ledStandardConMng;
        private Tcc_LedSmallTCConMng ledTcStandardConMng;
        private Tcc_LedSmallTCConMng ledTcSmallConMng;
        private Tcc_LcdSmallControl lcdmng;
        private Thread videoNetThread;

        /// <summary>
        /// A value above zero means the camera is connected. The setter calls setButtonEnable only
        /// when the value changes, so repeated online messages do not post the button update again.
        /// DefWndProc and init_Sdk_F write this value, and every command path checks it before
        /// talking to the camera.
        /// </summary>
        private int logHandle
        {
            set
            {
                if (this._logHandle != value)
                {
                    this._logHandle = value;
                    this.setButtonEnable(value > 0);
                }
            }
            get
            {
                return this._logHandle;
            }
        }
        /// <summary>
        /// Holds the last SDK return code from the one-time start block in init_Sdk_F. Panels that
        /// skip that block keep the default value.
        /// </summary>
        int retInit;
        /// <summary>
        /// 抓拍ID标识
        /// </summary>
        int signalFlat = 0;
        Thread OpenUiThread;
        string imageFileName;
        string sourceFileName;
        private string _imageSavePath = string.Empty;
        /// <summary>
        /// Read lazily from the ImageSavePath parameter, with a fixed default folder used while the
        /// parameter is empty. Once a value is cached it is not read again.
        /// </summary>
        string imageSavePath
        {
            get
            {
                if (this._imageSavePath == string.Empty)
                {
                    this._imageSavePath = Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath");
                    if (this._imageSavePath == string.Empty)
                    {
                        this._imageSavePath = "D:\\Pic";
                    }
                }
                return this._imageSavePath;
            }
        }


        #region 委托
        private void openEtcDelegateProc(Int16 chnId, Int16 output)
        {
        }
        /// <summary>
        /// Camera-connected displays (ConnectMode "02") play sound through the TC manager; others
        /// use the directly connected small-display manager. ledDeviceInfo is non-null here because
        /// Init registers this handler only when a display device exists.
        /// </summary>
        private void playSoundProc(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            if (this.ledDeviceInfo.ConnectMode == "02")
            {
                if (this.ledTcSmallConMng != null)
                {
                    this.ledTcSmallConMng.PlaySoundProc(transitInfo, transitState, outInfo);
                }
                SysExceptInfo.WriteLogToTxt(ledDeviceInfo.DeviceIP, "相机播报语音");
            }
            else if (this.ledSmallConMng != null)
            {
                this.ledSmallConMng.PlaySoundProc(transitInfo, transitState, outInfo);
            }
        }

        #endregion

        #region 头部标题处理部分
        /// <summary>
        /// 显示车道名称
        /// </summary>
        /// <param name="channelInfo"></param>
        /// <returns></returns>
        private string getChannelName(Tcc_ChannelInfo channelInfo)
        {
            if (channelInfo == null)
            {
                return string.Empty;
            }
            string inOutDesc = string.Empty;
            // An unlisted code leaves the description empty, so a lane named "A" with code "06" is
            // titled "A - ".
            switch (channelInfo.InOutSign)
            {
                case "01":   //入口
                    inOutDesc = "入口";
                    break;
                case "02":   //出口
                    inOutDesc = "出口";
                    break;
                case "03":   //中央收费出口
                    inOutDesc = "中央收费出口";
                    break;
                case "04":   //过道
                    inOutDesc = "过道";
                    break;
                case "05":
                    inOutDesc = "未知";
                    break;
                default:
                    break;
            }
            return channelInfo.ChannelName + " - " + inOutDesc;
        }
        /// <summary>
        /// 检查显示人工判读按钮显示内容
        /// </summary>
        private void setbtManualInOut(Tcc_ChannelInfo channelInfo)
        {
            if (channelInfo == null)
            {
                this.btManualInOut.Text = "人工输入";
                this.btForceTrigger.Text = "手动触发";
            }

            // Only entry ("01") and exit ("02") lanes relabel the two buttons; other codes keep
            // the designer texts.
            switch (channelInfo.InOutSign)
            {
                case "01":  //入口
                    this.btManualInOut.Text = "人工进场";
                    this.btForceTrigger.Text = "抓拍进场";
                    break;
                case "02":  //出口
                    this.btManualInOut.Text = "人工出场";
                    this.btForceTrigger.Text = "抓拍出场";
                    break;
            }
        }
        #endregion

        #region 视频处理部分
        /// <summary>
        /// 显示监视视频组件
        /// </summary>
        private void setVideoVisible()
        {
            // Without a main device the video panel stays hidden, and Init shows the offline
            // picture instead.
            if (this.deviceInfo == null)
            {
                return;
            }

            this.video_F_Client1.Visible = true;
            this.video_F_Client1.Dock = DockStyle.Fill;

            // The ID-capture control gets a third of the panel's size here and again in
            // resetCaptureSize. For example, a 440×352 panel gives 146×117.
            this.axLPKernelExActive1.Width = this.Width / 3;
            this.axLPKernelExActive1.Height = this.Height / 3;
        }

        private delegate void SetButtonEnableThread();
        //按钮可用控制
        private void setButtonEnable(bool btEnable)
        {
            // Called from any thread through the logHandle setter, so the changes are posted to
            // the UI thread with BeginInvoke. If the control handle does not exist yet, the
            // exception is only logged and the buttons keep their designer state, where all are
            // disabled.
            SetButtonEnableThread setButtonDel = new SetButtonEnableThread(delegate
            {
                this.btForceTrigger.Enabled = btEnable;
                this.btManualInOut.Enabled = btEnable;
                if (btEnable)
                {
                    // When online, each button follows its own parameter and overrides the two
                    // assignments above. Convoy follows LineMotorcade, force trigger follows
                    // LineGetPlateByAction, and open/close follow LineSoftOpenBT; each is enabled
                    // only for "1".
                    this.btnQueue.Enabled = Tcc_GeneralParams.GetTccGeneralParam("LineMotorcade").Equals("1");
                    this.btForceTrigger.Enabled = Tcc_GeneralParams.GetTccGeneralParam("LineGetPlateByAction").Equals("1");
                    string manual = Tcc_GeneralParams.GetTccGeneralParam("CanManualInOut");
                    // CanManualInOut works the other way round: manual entry is enabled only when
                    // the value is "0". An empty value counts as "0", so an unset parameter leaves
                    // the button enabled.
                    if (manual == string.Empty) { manual = "0"; }
                    this.btManualInOut.Enabled = manual.Equals("0");

                    // The captured parameter btEnable is reused here; from this point on it
                    // controls only the open and close buttons.
                    btEnable = Tcc_GeneralParams.GetTccGeneralParam("LineSoftOpenBT").Equals("1");
                    this.btOpenChannel.Enabled = btEnable;
                    this.btCloseChannel.Enabled = btEnable;
                }
                else
                {
                    this.btnQueue.Enabled = false;
                    this.btOpenChannel.Enabled = false;
                    this.btCloseChannel.Enabled = false;
                }
            }
            );
            try
            {
                this.BeginInvoke(setButtonDel);
            }
            catch (Exception ex)
            {
                SysExceptInfo e = new SysExceptInfo(ex);
                e.WriteExceptLogToTxt();
            }
        }
        #endregion

        #region 手动开闸处理部分
        /// <summary>
        /// Entry point for barrier requests that arrive from elsewhere through HtOpenChannelDel.
        /// </summary>
        private void openCloseChannelDelegateProc(Int16 chnId, Int16 output)
        {
            videoClientSetIOOutput(chnId, output);
        }
        /// <summary>
        /// 开闸线程控制
        /// </summary>
        private void openChannelDoor()
        {
            while (true)
            {
                if (this.openList.Count > 0)
                {
                    videoClientSetIOOutput(0, this.openList[0]);
                    this.openList.Remove(0);
                }
                Thread.Sleep(5);
            }
        }
        private List<Int16> openList = new List<Int16>();
        /// <summary>
        /// 根据视频彩色模块控制开闸
        /// </summary>
        /// <param name="output"></param>
        private void videoClientSetIOOutput(Int16 chnId, Int16 output)
        {
            // Without a main device there is no barrier control at all.
            if (this.deviceInfo == null)
            {
                return;
            }

            // When the camera cannot drive the barrier itself, the request goes to the display
            // controller instead. Camera-connected mode "02" uses the TC manager; other modes use
            // the small-display manager. The method returns either way, so the stop and connection
            // checks below never apply on this path.
            if (this.deviceInfo.CanOpen == false)
            {
                if (this.ledDeviceInfo != null)
                {
                    if (this.ledDeviceInfo.ConnectMode == "02")
                    {
                        if (this.ledTcSmallConMng != null)
                        {
                            this.ledTcSmallConMng.OpenEtcDelegateProc(chnId, output);
                        }
                    }
                    else if (this.ledSmallConMng != null)
                    {
                        this.ledSmallConMng.OpenEtcDelegateProc(chnId, output);
                    }
                }
                return;
            }
            // The camera path requires the panel to be running and the camera to be online.
            // Otherwise the request is dropped without a log entry.
            if (this.stopFlag
                || logHandle <= 0)
            {
                return;
            }

            try
            {
                // Only DoorSign.Open opens the barrier; any other output value is sent as a close.
                if (output == (int)Tcc_ChannelInfo.DoorSign.Open)
                {
                    this.remoteCarrieryCtrl(this.deviceInfo.DeviceIP, true);
                }
                else
                {
                    this.remoteCarrieryCtrl(this.deviceInfo.DeviceIP, false);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo e = new SysExceptInfo(ex);
                e.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Asks the camera for a manual snap. The plate arrives later as a copy-data message in
        /// DefWndProc, so callers set signalFlat first to tell that handler what the snap is for.
        /// Nothing is sent while the camera is offline.
        /// </summary>
        private void videoClientForceTrigger()
        {
            if (this.deviceInfo == null)
            {
                return;
            }
            if (logHandle <= 0)
            {
                return;
            }
            try
            {
                IPNC_SDK.IPNC_NET_API_ExecuteManualSnap(deviceInfo.DeviceIP);
            }
            catch (Exception ex)
            {
                SysExceptInfo e = new SysExceptInfo(ex);
                e.WriteExceptLogToTxt();
            }
        }

        #endregion


        /// <summary>
        /// Maps the camera's isSnap bit field to a single snap mode, and the first match wins.
        /// Exactly 3 gives 3; then bit 0x01 gives 1, bit 0x02 or zero gives 2, 0x04 gives 4, 0x08
        /// gives 8, and 0x20 gives 9. For example, 5 gives 1 because 0x01 is tested before 0x04, 6
        /// gives 2, 16 gives 0, and any negative value gives 0.
        /// </summary>
        private int GetIntSnapMode(int index)
        {
            if (index >= 0)
            {
                switch (index)
                {
                    case 3: return 3;  //感应抓拍
                }
                if ((index & 0x01) > 0) //触发下载
                    return 1;
                else if ((index & 0x02) > 0 || index == 0)
                    return 2;
                else if ((index & 0x04) > 0) // 调试结果
                    return 4;
                else if ((index & 0x08) > 0)
                    return 8;
                else if ((index & 0x20) > 0)
                    return 9;
            }
            return 0;
        }

        /// <summary>
        /// Camera results arrive as Windows copy-data messages (0x004A); this.Handle is also handed
        /// to the SDK in registerCallBackFunction. Once stopFlag is set, every message is dropped,
        /// including messages that would otherwise reach the base handler.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {


            if (!this.stopFlag)
            {
                switch (m.Msg)
                {
                    case 0x004A:

                        // The lock is static because the buffers it guards are static. It stops
                        // one lane's parsing from overwriting another lane's half-read message.
                        lock (UserControlVideo_G.m_Lock)
                        {
                            // The buffer is cleared before the COPYDATASTRUCT at LParam is copied
                            // in and converted. Its dwData carries the message type, and lpData
                            // points at the body parsed below.
                            DownVideoF.MemsetByteArray(UserControlVideo_G.recvMsgBuffer, UserControlVideo_G.recvMsgBuffer.Length);
                            Marshal.Copy(m.LParam, UserControlVideo_G.recvMsgBuffer, 0, UserControlVideo_G.recvMsgBuffer.Length);
                            UserControlVideo_G.recvMsgBody = (IPNC_SDK.COPYDATASTRUCT)ByteToStruct.ByteToCopyData(UserControlVideo_G.recvMsgBuffer);

                            int msgType = (int)recvMsgBody.dwData;


                            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format(">>>>>>>收到消息类型{0}", msgType));


                            switch ((IPNC_SDK.IPNC_DEV_ITC_MSG)msgType)
                            {
                                // Everything in this branch is inside try/catch, so a malformed
                                // result is logged and dropped rather than escaping the window
                                // procedure.
                                case IPNC_SDK.IPNC_DEV_ITC_MSG.IPNC_DEV_ITC_MSG_SNAP_RESULT:// 收到识别结果
                                    {
                                        try
                                        {
                                            DownVideoF.MemsetByteArray(recvMsgBodyBuffer, recvMsgBodyBuffer.Length);
                                            Marshal.Copy(recvMsgBody.lpData, recvMsgBodyBuffer, 0, recvMsgBodyBuffer.Length);
                                            snapResult = (IPNC_SDK.TS_SnapResult)ByteToStruct.ByteToSnapResult(recvMsgBodyBuffer);

                                            // The plate text is decoded with the system default
                                            // code page and its NUL padding is removed. The image
                                            // path is cut to the length GetByteArrayStrLen
                                            // reports.
                                            string wszRec = System.Text.Encoding.Default.GetString(snapResult.lprResult.wszRec).Replace("\0", "");
                                            int filePathLen = DownVideoF.GetByteArrayStrLen(snapResult.filePath, snapResult.filePath.GetLength(0));
                                            string wszImg = System.Text.Encoding.Default.GetString(snapResult.filePath, 0, filePathLen);
                                            string vehicleType = UserControlVideo_G.snapResult.lprResult.Type.ToString();
                                            // Types 17 and 18 are both recorded as "17", while
                                            // GetVehicleColor still receives the raw type.
                                            if (UserControlVideo_G.snapResult.lprResult.Type == 18 || UserControlVideo_G.snapResult.lprResult.Type == 17)
                                            {
                                                vehicleType = "17";
                                            }
                                            string color = Lantalia_F_CmdDataWListInfo.GetVehicleColor(UserControlVideo_G.snapResult.lprResult.Color, UserControlVideo_G.snapResult.lprResult.Type.ToString());
                                            // A result without an image path is logged and dropped
                                            // before any record is made.
                                            if (wszImg == null || wszImg.Equals(""))
                                            {
                                                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}无图片，不处理{1}", deviceInfo.DeviceIP, wszRec));
                                                return;
                                            }
                                            IPNC_SDK.TS_timeStamp time_stamp = UserControlVideo_G.snapResult.lprResult.time_stamp;
                                            // Years of 1753 or less, or 9999 and above, are logged
                                            // as an empty time stamp and the result is dropped.
                                            if (time_stamp.year <= 1753 || time_stamp.year >= 9999)
                                            {
                                                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}时间戳为空，不处理该消息{1}", deviceInfo.DeviceIP, wszRec));
                                                return;
                                            }

                                            string now = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
                                            // Camera time with milliseconds padded to three
                                            // digits; for example, a msec of 7 ends the text in
                                            // ".007". This goes into the plate result as the
                                            // in-time text, while resultTime holds the PC clock.
                                            string vehicleInTime = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}.{6:D3}", time_stamp.year, time_stamp.mon, time_stamp.day, time_stamp.hour, time_stamp.min, time_stamp.sec, time_stamp.msec);
                                            string destFileName = string.Empty;
                                            // When isUpJG is "1", the image is renamed into the
                                            // camera's folder using the pattern below; otherwise
                                            // Tcc_MoveJpegFile chooses the name.
                                            if (ImageHelper.isUpJG == "1")
                                            {
                                                // The last field is the millisecond as unpadded
                                                // text: 7 stays "7", 45 stays "45", and 123 is cut
                                                // to "12". A string argument ignores the D2 format,
                                                // so this field is one or two characters long.
                                                string imgDate = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}{6:D2}", time_stamp.year, time_stamp.mon, time_stamp.day, time_stamp.hour, time_stamp.min, time_stamp.sec, time_stamp.msec > 99 ? (time_stamp.msec + "").Substring(0, 2) : (time_stamp.msec + ""));
                                                string strimgDate = wszImg.Remove(wszImg.LastIndexOf("\\"));
                                                string cdID = Tcc_GeneralParams.GetTccGeneralParam("TCCCKID");
                                                if (this.channelInfo.InOutSign == "01")
                                                {
                                                    cdID = Tcc_GeneralParams.GetTccGeneralParam("TCCJKID");
                                                }
                                                // The name is built from the camera image's folder,
                                                // the time text, cdID (TCCCKID, or TCCJKID on entry
                                                // lanes "01"), ChnlD and the running counter,
                                                // followed by "_0_0_0_0.jpg".
                                                string imgresultDate = (strimgDate + "\\" +
                                                    imgDate +
                                                   cdID +
                                                   this.channelInfo.ChnlD +
                                                   this.inoutcount +
                                                   "_0_0_0_0.jpg");
                                                // The counter advances once per renamed image and
                                                // lives only in memory; Init reloads it from the
                                                // stored parameter.
                                                inoutcount = inoutcount + 1;

                                                destFileName = Tcc_UserLibriary.Tcc_MoveJpegFile.moveJpegImageFile(wszImg, imgresultDate, channelInfo.ChannelName, wszRec, color);
                                            }
                                            else
                                            {
                                                destFileName = Tcc_UserLibriary.Tcc_MoveJpegFile.moveJpegImageFile(wszImg, channelInfo.ChannelName, wszRec);
                                            }
                                            // When the camera path contains the device IP, the
                                            // stored name becomes a relative path under that IP;
                                            // see getImageFileName.
                                            wszImg = this.getImageFileName(wszImg, destFileName);
                                            // Converting through the seconds-only text drops the
                                            // milliseconds from resultTime.
                                            resultTime = DateTime.Parse(now);
                                            string vehicleNo = wszRec;
                                            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("车牌:{0}|图片:{1}|时间:{2}|颜色:{3}|抓拍模式:{4}", vehicleNo, wszImg, resultTime, color, UserControlVideo_G.snapResult.lprResult.isSnap));
                                            // The snap mode selects the handling. signalFlat holds
                                            // the last operator or LCD request: 1 force trigger, 2
                                            // manual in/out, 5 manual open, 11 LCD entry. It is
                                            // set before videoClientForceTrigger and cleared when
                                            // a matching result is used. Cases that break continue
                                            // to the common record path at the end; cases that
                                            // return hand the result to a dialog or another
                                            // handler.
                                            switch (GetIntSnapMode(UserControlVideo_G.snapResult.lprResult.isSnap))
                                            {
                                                case 1: //触发抓拍
                                                    signalFlat = 0;
                                                    break;
                                                // Modes 2 and 3 share the signalFlat handling. Mode
                                                // 3 first queues an extra plate result marked 3, so
                                                // a mode-3 snap that also reaches the common path
                                                // queues two results.
                                                case 2: 
                                                case 3:       //感应抓拍
                                                    if (GetIntSnapMode(UserControlVideo_G.snapResult.lprResult.isSnap) == 3)
                                                    {
                                                        Tcc_PlateResult sensorplateResult = PlateResultData.GetPlateResult(vehicleNo, color, wszImg, UserControlVideo_G.snapResult.lprResult.Type.ToString(), resultTime, vehicleInTime, channelInfo, deviceInfo, 3);
                                                        DataConvert_Thread.AddPlateResult(sensorplateResult);
                                                    }
                                                    // Values 3 and 4, and any unlisted value, leave
                                                    // signalFlat unchanged and send the result on to the
                                                    // common path.
                                                    switch (signalFlat)
                                                    {
                                                        case 3: //高清抓拍证件,未使用
                                                            break;
                                                        case 4:
                                                            break;
                                                        case 1: //正常进出的抓拍
                                                            signalFlat = 0;
                                                            // A normal snap with no plate gets a generated
                                                            // number from ReadNoVehicleCount on entry or passage
                                                            // lanes. On exit lanes the operator is asked for the
                                                            // plate through noVehicleNoOut, and no record is
                                                            // queued here.
                                                            if (vehicleNo == string.Empty)
                                                            {
                                                                if (channelInfo.InOutSign == "01" || channelInfo.InOutSign == "04")
                                                                {
                                                                    vehicleNo = DallaViaervices.ReadNoVehicleCount();
                                                                }
                                                                if (channelInfo.InOutSign == "02" || channelInfo.InOutSign == "03")
                                                                {
                                                                    noVehicleNoOut(color, wszImg, destFileName, UserControlVideo_G.snapResult.lprResult.Type.ToString());
                                                                    return;
                                                                }
                                                            }
                                                            break;
                                                        // Manual in/out replaces the automatic record
                                                        // entirely with the operator's dialog.
                                                        case 2: //手动进出的抓拍
                                                            signalFlat = 0;
                                                            manualInOut(wszImg, destFileName);
                                                            return;
                                                        case 5://手动开闸
                                                            signalFlat = 0;
                                                            manualOpenDoor(wszImg, destFileName);
                                                            return;
                                                        // The camera's reading is replaced by the plate from
                                                        // the LCD or mobile request. lcdCarnum is not
                                                        // cleared here, so it keeps the last value.
                                                        case 11://LCD触发抓拍
                                                            signalFlat = 0;
                                                            vehicleNo = lcdCarnum;
                                                            break;
                                                    }
                                                    break;
                                                // When UseNonlicetOpen is 1, every mode-4 snap is
                                                // recorded through AutoOpenDoor and the handler
                                                // returns. Otherwise, an empty plate on exit lanes
                                                // either shows the QR code on the display (LedQrcode
                                                // "1") or asks the operator. On other lanes it shows
                                                // the QR code and returns, or falls back to a
                                                // generated number.
                                                case 4:      //调试抓拍
                                                    signalFlat = 0;
                                                    if (channelInfo.UseNonlicetOpen == 1)
                                                    {
                                                        if (vehicleNo == string.Empty)
                                                        {
                                                            vehicleNo = DallaViaervices.ReadNoVehicleCount();
                                                        }
                                                        AutoOpenDoor(vehicleNo, wszImg);
                                                        return;
                                                    }
                                                    else if (channelInfo.InOutSign == "02" || channelInfo.InOutSign == "03")
                                                    {
                                                        if (vehicleNo == string.Empty)
                                                        {
                                                            if (Tcc_GeneralParams.GetTccGeneralParam("LedQrcode").Equals("1"))
                                                            {
                                                                //出口二维码对接
                                                                if (this.ledDeviceInfo.ConnectMode == "02")
                                                                {
                                                                    if (this.ledTcSmallConMng != null)
                                                                    {
                                                                        this.ledTcSmallConMng.PlayInQrcodeProc(this.channelInfo);
                                                                    }
                                                                }
                                                                else if (this.ledSmallConMng != null)
                                                                {
                                                                    this.ledSmallConMng.PlayInQrcodeProc(this.channelInfo);
                                                                }
                                                            }
                                                            else
                                                                noVehicleNoOut(color, wszImg, destFileName, UserControlVideo_G.snapResult.lprResult.Type.ToString());
                                                            return;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (vehicleNo == string.Empty)
                                                        {
                                                            if (Tcc_GeneralParams.GetTccGeneralParam("LedQrcode").Equals("1"))
                                                            {
                                                                //入口二维码对接
                                                                if (this.ledDeviceInfo.ConnectMode == "02")
                                                                {
                                                                    if (this.ledTcSmallConMng != null)
                                                                    {
                                                                        this.ledTcSmallConMng.PlayInQrcodeProc(this.channelInfo);
                                                                    }
                                                                }
                                                                else if (this.ledSmallConMng != null)
                                                                {
                                                                    this.ledSmallConMng.PlayInQrcodeProc(this.channelInfo);
                                                                }
                                                                return;
                                                            }
                                                            vehicleNo = DallaViaervices.ReadNoVehicleCount();
                                                        }
                                                    }
                                                    break;
                                                // Mode 9 adjusts the ground-sensor counters and then
                                                // still queues the plate through the common path.
                                                case 9:
                                                    calcGroudSensorSpareCount();
                                                    break;
                                            }
                                            // Common path: show the plate, write an operation log,
                                            // and queue the result. Modes 0 and 8 arrive here
                                            // directly with the camera's reading.
                                            this.currentVehicleNo = vehicleNo;
                                            this.showVehicleNo(vehicleNo);
                                            Helpers.SqlHelper.Addlog_Datable(Db_Services.Db_Manager.SqlConnectString, "相机识别到车牌:" + vehicleNo, Pub_OptInfoService.CurOptInfo.OptName);
                                            Tcc_PlateResult plateResult = PlateResultData.GetPlateResult(vehicleNo, color, wszImg, vehicleType, resultTime, vehicleInTime, channelInfo, deviceInfo, GetIntSnapMode(UserControlVideo_G.snapResult.lprResult.isSnap));
                                            DataConvert_Thread.AddPlateResult(plateResult);
                                            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}消息接收结束", wszRec, now, deviceInfo.DeviceIP));
                                        }
                                        catch (Exception ex)
                                        {
                                            SysExceptInfo err = new SysExceptInfo(ex);
                                            err.WriteExceptLogToTxt();
                                        }
                                    }
                                    break;
                                // Unlike the snap branch, the device-status branch is not wrapped
                                // in try/catch.
                                case IPNC_SDK.IPNC_DEV_ITC_MSG.IPNC_DEV_ITC_MSG_DEVICE_STATUS_RESULT:// 获取到设备状态
                                    {
                                        DownVideoF.MemsetByteArray(recvMsgBodyBuffer_status, recvMsgBodyBuffer_status.Length);
                                        Marshal.Copy(recvMsgBody.lpData, recvMsgBodyBuffer_status, 0, recvMsgBodyBuffer_status.Length);
                                        deviceStatusInfo = (IPNC_SDK.DeviceStatus_S)ByteToStruct.ByteToDeviceStatus(recvMsgBodyBuffer_status);
                                        int i = DownVideoF.GetByteArrayStrLen(deviceStatusInfo.deviceIp, deviceStatusInfo.deviceIp.GetLength(0));
                                        string deviceIp = System.Text.Encoding.Default.GetString(deviceStatusInfo.deviceIp, 0, i);

                                        CmdResultState resultState = CmdResultState.csUnknown;
                                        // A deviceStatus of 1 is logged as online, and any other
                                        // value as offline. Setting logHandle here updates the
                                        // buttons through its setter whenever the value changes.
                                        if (deviceStatusInfo.deviceStatus == 1)
                                        {
                                            logHandle = 1;
                                            resultState = CmdResultState.csSuccess;
                                            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}获取到设备状态在线", deviceInfo.DeviceIP));
                                        }
                                        else
                                        {
                                            logHandle = 0;
                                            resultState = CmdResultState.csFailed;
                                            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}获取到设备状态离线", deviceInfo.DeviceIP));
                                        }
                                        // A state of OK ends the wait loop in
                                        // videoClientStartPlay.
                                        this.curCarmeraState = resultState;
                                        if (!this.stopFlag)
                                        {
                                            // The first status message after creation only records
                                            // the state; doSuccessOperate shows the UI and logs
                                            // once streaming starts. Later messages switch the
                                            // offline picture and write a device log entry.
                                            if (!this.FirstState)
                                            {
                                                this.showVideoPlayUI_G();
                                                DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, resultState);
                                            }
                                        }
                                        this.FirstState = false;
                                    }
                                    break;
                            }
                        }
                        break;
                    default:
                        base.DefWndProc(ref m);
                        break;
                }
            }
        }

        //计算地感车位
        private void calcGroudSensorSpareCount()
        {
            // Works on the channel's own area, and does nothing if that area is not in AreaList.
            Tcc_AreaInfo curArea = DallaViaervices.AreaList.FirstOrDefault(
                p => p.AreaID == this.channelInfo.AreaID);
            if (curArea != null)
            {
                // Entry lanes ("01") subtract one from GroudSensorCount with a floor of 0, and all
                // other lanes add one with a ceiling of VehicleCount. For example, a count of 50
                // in a 50-space area stays 50 on exit.
                if (Tcc_GeneralParams.ShowSmallAreaVehicleCount)    //分车位，需要加计算大区车位
                {
                    if (curArea.BigAreaL)
                    {
                        string sqlText = "";
                        if (this.channelInfo.InOutSign == "01")
                        {
                            sqlText = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                    " when (GroudSensorCount - 1) <0 then " +
                                    " 0 " +
                                    " else " +
                                    " GroudSensorCount - 1 end";
                        }
                        else
                        {
                            sqlText = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                    " when (GroudSensorCount + 1) > VehicleCount then " +
                                    " VehicleCount " +
                                    " else " +
                                    " GroudSensorCount + 1 end";
                        }
                        sqlText = sqlText +
                            "  where AreaID = @AreaID";
                        SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, sqlText,
                            new SqlParameter[] { new SqlParameter("@AreaID", this.channelInfo.AreaID) });
                    }
                    else
                    {
                        // In small-area mode with a non-big area, the small area moves as above
                        // and the first area flagged BigAreaL moves the opposite way. So an entry
                        // decrements the small area and increments the big one.
                        string sqlText2 = "";
                        string sqlText3 = "";
                        if (this.channelInfo.InOutSign == "01")
                        {
                            sqlText2 = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                     " when (GroudSensorCount - 1) <0 then " +
                                     " 0 " +
                                     " else " +
                                     " GroudSensorCount - 1 end ";
                            sqlText3 = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                     " when (GroudSensorCount + 1) > VehicleCount then " +
                                     " VehicleCount " +
                                     " else " +
                                     " GroudSensorCount + 1 end ";
                        }
                        else
                        {
                            sqlText2 = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                     " when (GroudSensorCount + 1) > VehicleCount then " +
                                     " VehicleCount " +
                                     " else " +
                                     " GroudSensorCount + 1 end ";
                            sqlText3 = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                        " when (GroudSensorCount - 1) < 0 then " +
                                        " 0 " +
                                        " else " +
                                        " GroudSensorCount - 1 end ";
                        }

                        sqlText2 = sqlText2 +
                            " where AreaID = @AreaID";
                        SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, sqlText2,
                            new SqlParameter[] { new SqlParameter("@AreaID", this.channelInfo.AreaID) });

                        Tcc_AreaInfo bigArea = DallaViaervices.AreaList.FirstOrDefault(
                            p => p.BigAreaL);
                        if (bigArea != null)
                        {
                            sqlText3 = sqlText3 +
                               " where AreaID = @AreaID";
                            SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, sqlText3,
                                new SqlParameter[] { new SqlParameter("@AreaID", bigArea.AreaID) });
                        }
                    }
                }
                else
                {
                    // Without small-area mode only a big area is updated; a non-big area changes
                    // nothing.
                    if (curArea.BigAreaL)
                    {
                        string sqlText = "";
                        if (this.channelInfo.InOutSign == "01")
                        {
                            sqlText = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                    " when (GroudSensorCount - 1) <0 then " +
                                    " 0 " +
                                    " else " +
                                    " GroudSensorCount - 1 end ";
                        }
                        else
                        {
                            sqlText = "update Tcc_AreaInfo set GroudSensorCount = case " +
                                    " when (GroudSensorCount + 1) > VehicleCount then " +
                                    " VehicleCount " +
                                    " else " +
                                    " GroudSensorCount + 1 end ";
                        }
                        sqlText = sqlText +
                            " where AreaID = @AreaID";
                        SqlHelper.ExecuteNonQuery(Db_Services.Db_Manager.SqlConnectString, sqlText,
                            new SqlParameter[] { new SqlParameter("@AreaID", this.channelInfo.AreaID) });
                    }
                }
            }
        }
        /// <summary>
        /// Returns the source path unchanged when it does not contain the device IP. Otherwise it
        /// returns a relative path: the device IP, a folder for the current hour named
        /// yyyy-MM-dd_HH, then tempFileName's file name. An empty file name gives an empty result,
        /// and an exception returns whatever was built so far.
        /// </summary>
        private string getImageFileName(string sourceFileName, string tempFileName)
        {
            string destFileName = string.Empty;
            try
            {

                int index = sourceFileName.IndexOf(deviceInfo.DeviceIP);
                if (index < 0)
                {
                    return sourceFileName;
                }

                string subPath = Path.Combine(deviceInfo.DeviceIP, DateTime.Now.ToString("yyyy-MM-dd_HH"));

                destFileName = Path.GetFileName(tempFileName);
                if (destFileName != null && !destFileName.Equals(string.Empty))
                {
                    destFileName = Path.Combine(subPath, destFileName);
                }

                return destFileName;
            }
            catch
            {
                return destFileName;
            }
        }

        private object sound_lock = new object();

        private DateTime cmdLastDateTime = DateTime.Now.AddSeconds(-3);

        /// <summary>
        /// Holds the last camera state reported by a status message.
        /// </summary>
        private CmdResultState curCarmeraState = CmdResultState.csUnknown;
        private bool FirstState = true;
        /// <summary>
        /// Both throttle stamps start six seconds in the past, so the first click after start-up
        /// always passes the three-second check.
        /// </summary>
        private DateTime openLastTime = DateTime.Now.AddSeconds(-6);
        private DateTime forceOptLastTime = DateTime.Now.AddSeconds(-6);


        //强制开道闸
        private void btOpenChannel_Click(object sender, System.EventArgs e)
        {
            // A click within three seconds of the last accepted one only shows the tip. Because of
            // Math.Abs, a click is also refused when the clock has moved back by less than three
            // seconds.
            if (Math.Abs((DateTime.Now - this.openLastTime).TotalSeconds) < 3)
            {
                this.ShowTipMsg();
                return;
            }
            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, "人工点击" + btOpenChannel.Text + "按钮");
            // Open does not switch the barrier directly. It forces a snap tagged 5, and DefWndProc
            // then opens ManualOpenDoorForm with the captured image.
            this.signalFlat = 5;
            this.videoClientForceTrigger();
            this.openLastTime = DateTime.Now;//处理每三秒操作一次
        }

        private void btCloseChannel_Click(object sender, System.EventArgs e)
        {
            // Close goes straight to the barrier, with no snap and no throttling.
            this.videoClientSetIOOutput(0, (int)Tcc_ChannelInfo.DoorSign.Close);

            this.openEtcDelegateProc(0, 0);
        }

        //强制触发
        private void btForceTrigger_Click(object sender, System.EventArgs e)
        {
            // Force trigger and manual in/out share forceOptLastTime, so pressing either one
            // within three seconds of the other shows the tip.
            if (Math.Abs((DateTime.Now - this.forceOptLastTime).TotalSeconds) < 3)
            {
                this.ShowTipMsg();
                return;
            }
            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, "人工点击" + btForceTrigger.Text + "按钮");
            // Tag 1 sends a mode-2/3 result down the normal path, where a missing plate is handled
            // by lane type.
            this.signalFlat = 1;
            this.videoClientForceTrigger();
            this.forceOptLastTime = DateTime.Now;
        }

        /// <summary>
        /// The last plate shown on the panel, from either the camera or a manual dialog.
        /// </summary>
        private string currentVehicleNo = string.Empty;
        /// <summary>
        /// Asks the operator for the plate of an exit vehicle the camera could not read. The thread
        /// only posts the dialog to the UI thread with BeginInvoke and ends, so DefWndProc is not
        /// blocked. A manual result (mode 2) is queued only after OK with a non-empty plate.
        /// </summary>
        private void noVehicleNoOut(string vehicleColor, string vehicleImageFile, string sourceImageFile, string vehicleType)
        {
            Thread autoThread = new Thread(delegate()
            {
                string cardTypeCode = string.Empty;
                string vehicleNo = string.Empty;
                MethodInvoker visibleDel = new MethodInvoker(delegate()
                {

                    using (ManualOutForm manualOut = new ManualOutForm())
                    {
                        try
                        {

                            manualOut.Init(vehicleImageFile, sourceImageFile, "无", channelInfo.AreaID);
                            // OpenFormCount counts open manual dialogs across the program; it is
                            // raised before ShowDialog and lowered after the dialog is handled.
                            DallaViaervices.OpenFormCount++;
                            if (manualOut.ShowDialog() == DialogResult.OK)
                            {
                                vehicleNo = manualOut.CurItemInfo.VehicleNo;
                                // The card type code is written as two upper-case hex digits; for
                                // example, 10 becomes "0A".
                                cardTypeCode = manualOut.CurItemInfo.CardTypeCode.ToString("X2");
                                if (vehicleNo == String.Empty)
                                {
                                    DallaViaervices.OpenFormCount--;
                                    return;
                                }
                                resultTime = DateTime.Now;
                                Tcc_PlateResult plateResult = PlateResultData.GetPlateResult(vehicleNo, vehicleColor, vehicleImageFile, vehicleType, resultTime, DateFormat.getNowFormatTime(), channelInfo, deviceInfo, 2);
                                plateResult.ManualVehicleNo = true;
                                plateResult.CardTypeCode = cardTypeCode;
                                DataConvert_Thread.AddPlateResult(plateResult);
                            }
                            else
                            {
                                // Cancel deletes the temporary image file that was passed in as
                                // sourceImageFile.
                                Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(sourceImageFile);
                            }
                            DallaViaervices.OpenFormCount--;
                        }
                        catch { }
                    }
                }
                );
                this.BeginInvoke(visibleDel);
            }
            );
            autoThread.Start();
        }

        //人工进出
        private void btManualInOut_Click(object sender, System.EventArgs e)
        {
            if (Math.Abs((DateTime.Now - this.forceOptLastTime).TotalSeconds) < 3)
            {
                this.ShowTipMsg();
                return;
            }
            SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, "人工点击" + btManualInOut.Text + "按钮");
            // Tag 2 makes the next mode-2/3 result open the manual in/out dialog instead of
            // creating a record.
            this.signalFlat = 2;
            this.videoClientForceTrigger();
            this.forceOptLastTime = DateTime.Now;
        }
        
        /// <summary>
        /// 手动进出车
        /// </summary>
        /// <param name="imgFileName"></param>
        /// <param name="sourceImageFile"></param>
        private void manualInOut(string imgFileName, string sourceImageFile)
        {
            // closeForm runs first. The image names reach the thread through fields, so a second
            // call before the thread reads them replaces them.
            DallaViaervices.closeForm();
            this.imageFileName = imgFileName;
            this.sourceFileName = sourceImageFile;
           OpenUiThread = new Thread(this.manualInOut);
            OpenUiThread.IsBackground = true;
            OpenUiThread.Start();
        }
        /// <summary>
        /// The dialog is posted asynchronously, and doManualToFlows queues the record from inside
        /// it; the plate returned here is not used.
        /// </summary>
        private void manualInOut()
        {
            string cardTypeCode = string.Empty;
            string vehicleNo = getSelectVehicleNo(this.imageFileName, this.sourceFileName, string.Empty, out cardTypeCode);
        }
        /// <summary>
        /// Shows the plate even when it is empty, then stops if it is empty. The vehicle type is
        /// "17" for plates longer than seven characters, or longer than eight when the plate starts
        /// with "WJ", and "1" otherwise; an eight-character plate gives "17" unless it starts with
        /// "WJ". The colour is fixed to "蓝色" and the image comes from the imageFileName field.
        /// </summary>
        private void doManualToFlows(string vehicleNo, string cardTypeCode)
        {
            this.currentVehicleNo = vehicleNo;
            this.showVehicleNo(vehicleNo);
            if (vehicleNo == string.Empty)
            {
                return;
            }
            resultTime = DateTime.Now;
            string vehicleType = "1";
            if (vehicleNo.Substring(0, 2).Equals("WJ"))
            {
                if (vehicleNo.Length > 8)
                {
                    vehicleType = "17";
                }
            }
            else
            {
                if(vehicleNo.Length > 7)
                {
                vehicleType = "17";
                }
            }
            Tcc_PlateResult plateResult = PlateResultData.GetPlateResult(vehicleNo, "蓝色", imageFileName, vehicleType, resultTime, DateFormat.getNowFormatTime(), channelInfo, deviceInfo, 2);
            plateResult.ManualVehicleNo = true;
            plateResult.CardTypeCode = cardTypeCode;
            DataConvert_Thread.AddPlateResult(plateResult);
        }
        /// <summary>
        /// Chooses the dialog by lane type: entry and passage lanes use ManualInForm, and exit
        /// lanes use ManualOutForm with noVehicleNo passed through. Both are posted with
        /// BeginInvoke, so this returns without waiting for the operator, and the plate reaches the
        /// flow through doManualToFlows rather than the return value. Other lane codes show no
        /// dialog.
        /// </summary>
        private string getSelectVehicleNo(string imgFileName, string sourceImageFile, string noVehicleNo, out string cardTypeCode)
        {

            string vehicleNo = string.Empty;
            // "36" is only a default; each dialog supplies its own code before doManualToFlows
            // runs.
            cardTypeCode = "36";
            string codeType = "36";

            #region 进出口选人工判断窗口
            switch (channelInfo.InOutSign)
            {
                case "01":  //进口
                case "04":  //过道

                    MethodInvoker visibleDelIn = new MethodInvoker(delegate()
                    {
                        using (ManualInForm manualIn = new ManualInForm())
                        {
                            // This 200 ms pause runs on the UI thread before the entry dialog
                            // opens.
                            Thread.Sleep(200);
                            try
                            {
                                manualIn.Init(imgFileName, sourceImageFile);
                                DallaViaervices.OpenFormCount++;
                                if (manualIn.ShowDialog() == DialogResult.OK)
                                {
                                    vehicleNo = manualIn.VehicleNo;
                                    codeType = manualIn.CardTypeCode;
                                    this.doManualToFlows(vehicleNo, codeType);
                                }
                                else
                                {
                                    Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(sourceImageFile);
                                }
                            }
                            catch { }
                            manualIn.Dispose();
                            DallaViaervices.OpenFormCount--;
                        }
                    }
                    );
                    this.BeginInvoke(visibleDelIn);
                    break;
                case "02":      //出口
                case "03":      //中央收费出口
                    MethodInvoker visibleDelOut = new MethodInvoker(delegate()
                    {
                        using (ManualOutForm manualOut = new ManualOutForm())
                        {
                            try
                            {
                                // The exit dialog also receives the area id. Its card type is a
                                // number formatted as two hex digits, unlike the entry dialog's
                                // string.
                                manualOut.Init(imgFileName, sourceImageFile, noVehicleNo, channelInfo.AreaID);
                                DallaViaervices.OpenFormCount++;
                                if (manualOut.ShowDialog() == DialogResult.OK)
                                {
                                    vehicleNo = manualOut.CurItemInfo.VehicleNo;
                                    codeType = manualOut.CurItemInfo.CardTypeCode.ToString("X2");
                                    this.doManualToFlows(vehicleNo, codeType);
                                }
                                else
                                {
                                    Tcc_UserLibriary.Tcc_MoveJpegFile.DeleteTempFile(sourceImageFile);
                                }
                                manualOut.Dispose();
                                DallaViaervices.OpenFormCount--;
                            }
                            catch { }
                        }
                    }
                    );
                    this.BeginInvoke(visibleDelOut);
                    break;
            }
            #endregion
            return vehicleNo;
        }


        #region 手动开闸
        /// <summary>
        /// Passes the image name to the thread through imageFileName; this thread is not marked as
        /// background.
        /// </summary>
        private void manualOpenDoor(string imgFileName, string sourceImageFile)
        {
            this.imageFileName = imgFileName;
            this.sourceFileName = sourceImageFile;
            Thread openDoorThread = new Thread(this.manualOpenDoor);
            openDoorThread.Start();
        }
        /// <summary>
        /// Opens ManualOpenDoorForm on the UI thread with the stored image and device. The
        /// operation log entry is written before the dialog, and imageFileName is cleared after it
        /// closes.
        /// </summary>
        private void manualOpenDoor()
        {
            MethodInvoker visibleDel = new MethodInvoker(delegate()
            {
                Db_Services.Report_SysLogService.SaveSysOptLog("人工开闸");
                using (ManualOpenDoorForm manualOpenDoor = new ManualOpenDoorForm())
                {
                    try
                    {
                        manualOpenDoor.Init(this.imageFileName, this.channelInfo, this.deviceInfo);
                        DallaViaervices.OpenFormCount++;
                        manualOpenDoor.ShowDialog();
                        manualOpenDoor.Dispose();
                        this.imageFileName = string.Empty;
                        DallaViaervices.OpenFormCount--;
                    }
                    catch { }
                }
            }
            );
            this.BeginInvoke(visibleDel);
        }
        #endregion


        /// <summary>
        /// A value of 1 means convoy mode is off. Each click sends the all-barrier command with the
        /// opposite state and flips the value.
        /// </summary>
        private int doorQueue = 1;
        private void btnQueue_Click(object sender, EventArgs e)
        {
            // Turning convoy mode on sends enable 1 and paints the button red. The button and flag
            // change even if the camera refuses, because remoteOpenTheDoor only logs the result.
            if (doorQueue == 1)
            {
                remoteOpenTheDoor(this.deviceInfo.DeviceIP, true);
                
                btnQueue.BackColor = Color.Red;
                btnQueue.ForeColor = Color.White;
                btnQueue.FlatStyle = FlatStyle.Flat;
                doorQueue = 0;
            }
            else
            {
                remoteOpenTheDoor(this.deviceInfo.DeviceIP, false);
                btnQueue.BackColor = Color.Transparent;
                btnQueue.ForeColor = Color.Black;
                btnQueue.FlatStyle = FlatStyle.Standard;
                doorQueue = 1;
            }
            
        }

        /// <summary>
        /// 取消视频采集，用户退出系统调用
        /// </summary>
        public void StartExitConnect()
        {
            // A captureHandler above zero means initSnapCapture logged in, so the ID-capture
            // stream and its login are closed first.
            if (captureHandler > 0)
            {
                this.axLPKernelExActive1.Vz_StopRealplay(captureHandler);
                this.axLPKernelExActive1.Vz_Logout(captureHandler);
            }
            // This only requests the exit; DisconnectDevice and RealPlay_Stop are separate calls,
            // and the return codes are only logged.
            int ret = IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(this.deviceInfo.DeviceIP);
            SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, "准备关闭相机连接：返回" + ret);
            if (this.lcdmng != null)
            {
                this.lcdmng.StopFlag = true;
            }
        }
        /// <summary>
        /// 关闭视频采集
        /// </summary>
        public void DisconnectDevice()
        {
            int ret = IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(this.deviceInfo.DeviceIP);
            SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, "断开相机连接：返回" + ret);
        }
        /// <summary>
        /// 停止视频显示
        /// </summary>
        public void RealPlay_Stop()
        {
            // Stops the secondary-video stream that videoClientStartPlay started in
            // video_F_Client1.
            int ret = IPNC_SDK.IPNC_MEDIA_API_RealPlay_Stop(this.deviceInfo.DeviceIP, (int)ChnType.CHN_SECONDARY_VIDEO, video_F_Client1.Handle);
            SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, "停止视频播放：返回" + ret);
        }

        /// <summary>
        /// 显示车牌信息
        /// </summary>
        /// <param name="vehicleNo"></param>
        public void showVehicleNo(string vehicleNo)
        {
            // Posts the update to the text box's UI thread, so it can be called from camera and
            // dialog threads.
            MethodInvoker showVehicleNoDel = new MethodInvoker(
                delegate()
                {
                    this.textVehicleNo.Text = vehicleNo;                    
                }
            );
            this.textVehicleNo.BeginInvoke(showVehicleNoDel);
        }

        /// <summary>
        /// 仅显示当次开闸时间
        /// </summary>
        public void showOpenTime()
        {
            // Shows the time since resultTime in the title; for 2.345 s the title gains "2秒345毫秒".
            // A negative span of a second or more leaves the title unchanged.
            MethodInvoker showVehicleNoDel = new MethodInvoker(
                delegate()
                {
                    TimeSpan curTime = DateTime.Now - this.resultTime;
                    int appUseTime = (int)curTime.TotalSeconds;
                    if (appUseTime >= 0)
                    {
                        int mSeconds = (int)curTime.TotalMilliseconds % 1000;
                        this.groupBox1.Text = getChannelName(channelInfo)
                            + string.Format("    本次流程耗时：{0}秒{1}毫秒", appUseTime, mSeconds);
                    }
                }
            );
            this.groupBox1.BeginInvoke(showVehicleNoDel);
        }
        //搜索设备
        private void deviceSearchCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser)
        {
            // Stores the last search reply as text in IPNC_SDK.m_currDeviceIp, decoded with the
            // default code page and including any padding bytes.
            byte[] recvDataBuffer = new byte[dwBufSize];
            Marshal.Copy(pRecvDataBuffer, recvDataBuffer, 0, recvDataBuffer.Length);
            string tmpRecvDataBuff = System.Text.Encoding.Default.GetString(recvDataBuffer);
            IPNC_SDK.m_currDeviceIp = tmpRecvDataBuff;
        }

        //抓拍消息
        private void snapDataCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser)
        {
            // Writes the raw callback buffer to disk before parsing it, named as imageSavePath
            // directly followed by the current tick count and ".jpg". The parsed result is not
            // passed on; plate handling happens in DefWndProc.
            string imgName = this.imageSavePath + DateTime.Now.Ticks + ".jpg";
            System.Text.StringBuilder completeFileName = new System.Text.StringBuilder(imgName);

            byte[] recvMsg = new byte[dwBufSize];
            Marshal.Copy(pRecvDataBuffer, recvMsg, 0, recvMsg.Length);
            FileStream fileImg = File.Create(imgName);
            fileImg.Write(recvMsg, 0, dwBufSize);
            fileImg.Close();
            IPNC_SDK.TS_SnapResult snapResult;
            snapResult = new IPNC_SDK.TS_SnapResult();
            int nRet = IPNC_SDK.IPNC_NET_API_PraseRecvSnapData(pRecvDataBuffer, dwBufSize, ref snapResult);
            if (nRet != IPNC_SDK.S_OK)
                return;
            string txt = System.Text.Encoding.Default.GetString(snapResult.lprResult.wszRec);
        }

        //设备状态消息
        private void deviceStatusCallback(string strDeviceIp, int port, int deviceStatus, IntPtr pUser)
        {
            string strStatus;
            if (deviceStatus == 1)
            {
                strStatus = "在线";
            }
            else
            {
                strStatus = "离线";
            }
            string msg = strDeviceIp + " " + strStatus;
        }



        //注册回调函数
        private void registerCallBackFunction()
        {
            // Registers the search, snap-data and status callbacks, passing this control's handle
            // as user data. The return codes are only logged, so a failed registration does not
            // stop init_Sdk_F.
            pDeviceSearchCallback = new IPNC_SDK.DeviceSearchCallback(deviceSearchCallback);
            int retSet = IPNC_SDK.LED_NET_API_RegisterDeviceSearchCallback(
                pDeviceSearchCallback,
                1,
                this.Handle);
            if (retSet != IPNC_SDK.S_OK)
            {
                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}注册设备搜索失败", deviceInfo.DeviceIP));
            }
            else
            {
                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}注册设备搜索成功", deviceInfo.DeviceIP));
            }

            pSnapDataCallback = new IPNC_SDK.SnapDataCallback(snapDataCallback);
            int ret = IPNC_SDK.IPNC_NET_API_RegisterSnapDataCallBack(
                pSnapDataCallback,
                1,
                this.Handle);
            if (ret != IPNC_SDK.S_OK)
            {
                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}注册抓拍数据回调失败", deviceInfo.DeviceIP));
            }
            else
            {
                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}注册抓拍数据回调成功", deviceInfo.DeviceIP));
            }

            pDeviceStatusCallback = new IPNC_SDK.DeviceStatusCallback(deviceStatusCallback);
            int retS = IPNC_SDK.IPNC_NET_API_RegisterDeviceStatusCallBack(
                pDeviceStatusCallback,
                this.Handle);
            if (retS != IPNC_SDK.S_OK)
            {
                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}注册设备状态回调失败", deviceInfo.DeviceIP));
            }
            else
            {
                SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}注册设备状态回调成功", deviceInfo.DeviceIP));
            }

            // Each memory handle is a 1024-byte unmanaged block kept in a static IPNC_SDK field
            // and handed to the SDK. The first panel that reaches this point allocates the blocks;
            // later panels reuse them.
            if (IPNC_SDK.m_hSnapResultMsgMemoryHandle == 0)
            {
                IPNC_SDK.m_hSnapResultMsgMemoryHandle = (int)Marshal.AllocHGlobal(1024);
            }
            if (IPNC_SDK.m_hSnapResultMsgMemoryHandle > 0)
            {
                int nRet = IPNC_SDK.IPNC_NET_API_SetSnapResultMsgMemoryHandle(IPNC_SDK.m_hSnapResultMsgMemoryHandle);
                if (nRet != IPNC_SDK.S_OK)
                {
                    SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}设置抓拍结果消息句柄失败", deviceInfo.DeviceIP));

                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}设置抓拍结果消息句柄成功", deviceInfo.DeviceIP));
                }
            }
            if (IPNC_SDK.m_hDeviceStatusMsgMemoryHandle == 0)
            {
                IPNC_SDK.m_hDeviceStatusMsgMemoryHandle = (int)Marshal.AllocHGlobal(1024);
            }
            if (IPNC_SDK.m_hDeviceStatusMsgMemoryHandle > 0)
            {
                int nRet = IPNC_SDK.IPNC_NET_API_SetDeviceStatusMsgMemoryHandle(IPNC_SDK.m_hDeviceStatusMsgMemoryHandle);
                if (nRet != IPNC_SDK.S_OK)
                {
                    SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}设置设备状态消息句柄失败", deviceInfo.DeviceIP));
                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}设置设备状态消息句柄成功", deviceInfo.DeviceIP));
                }
            }
            if (IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle == 0)
            {
                IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle = (int)Marshal.AllocHGlobal(1024);
            }
            if (IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle > 0)
            {
                int nRet = IPNC_SDK.IPNC_NET_API_SetBatSendWhiteListResultMsgMemoryHandle(IPNC_SDK.m_hBatSendWhiteListResultMsgMemoryHandle);
                if (nRet != IPNC_SDK.S_OK)
                {
                    SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}设置批量下载黑白名单消息句柄失败", deviceInfo.DeviceIP));
                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(deviceInfo.DeviceIP, string.Format("{0}设置批量下载黑白名单消息句柄成功", deviceInfo.DeviceIP));
                }

            }
        }

        //初始化 监视地线程
        private void init_Sdk_F()
        {
            // SDK start-up runs once per process. The first panel sets Is_Start_InitF_Sdk before
            // initialising, so later panels skip this block. Is_Start_InitF_Sdk_Success is set
            // afterwards whatever the return codes were.
            if (IPNC_SDK.Is_Start_InitF_Sdk == false)
            {
                IPNC_SDK.Is_Start_InitF_Sdk = true;
                retInit = IPNC_SDK.IPNC_API_Init();
                if (retInit != IPNC_SDK.S_OK)
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}IPNC_SDK 初始化失败", deviceInfo.DeviceIP));
                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}IPNC_SDK 初始化成功", deviceInfo.DeviceIP));
                }
                retInit = IPNC_SDK.IPNC_NET_API_StartRecvSnapData();
                if (retInit != IPNC_SDK.S_OK)
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}启动抓拍图片接收处理失败", deviceInfo.DeviceIP));
                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}启动抓拍图片接收处理成功", deviceInfo.DeviceIP));
                }

                retInit = White_List_SDK.WHITE_LIST_API_Init();
                if (retInit != IPNC_SDK.S_OK)
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}启动黑白名单初始化失败", deviceInfo.DeviceIP));
                }
                else
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}启动黑白名单初始化成功", deviceInfo.DeviceIP));
                }

                IPNC_SDK.Is_Start_InitF_Sdk_Success = true;
            }

            int index = 20;
            while (IPNC_SDK.Is_Start_InitF_Sdk_Success == false && !StopFlag)
            {
                Thread.Sleep(100);
                index++;
                if (index > 20)
                {
                    break;
                }
            }

            // Every panel registers the callbacks and connects its own camera. Connecting sets
            // logHandle, and the setter then enables the buttons.
            if (IPNC_SDK.Is_Start_InitF_Sdk_Success == true)
            {
                registerCallBackFunction();
                this.videoHandle = this.video_F_Client1.Handle;
                // retInit holds this panel's last start-up return code; a panel that skipped the
                // start-up block keeps the default value.
                if (this.retInit == IPNC_SDK.S_OK)
                {
                    if (IPNC_SDK.IPNC_MEDIA_API_ConnectDevice(this.deviceInfo.DeviceIP) == IPNC_SDK.S_OK)
                    {
                        SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}连接成功", deviceInfo.DeviceIP));
                        this.logHandle = 1;
                        #region 启动视频监视
                        // A 200 ms pause before the per-IP open permissions are read.
                        System.Threading.Thread.Sleep(200);

                        // The month-card and temp-card online-open settings are stored under the
                        // device IP plus "M" and "T" for other code to read.
                        int monthPermit = Tcc_GeneralParams.GetMonthCardOnLineOpen(this.deviceInfo.DeviceIP);
                        int tempPermit = Tcc_GeneralParams.GetTempCardOnLineOpen(this.deviceInfo.DeviceIP);

                        DallaViaervices.HtOnLineOpen[this.deviceInfo.DeviceIP + "M"] = monthPermit;
                        DallaViaervices.HtOnLineOpen[this.deviceInfo.DeviceIP + "T"] = tempPermit;

                        #endregion
                        // Resets the title to the plain lane name, which removes any suffix Init
                        // added for a missing display.
                        this.groupBox1.Text = string.Format("{0}", getChannelName(channelInfo));
                    }
                    else
                    {
                        SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}连接失败", deviceInfo.DeviceIP));
                        this.logHandle = 0;
                    }
                }
            }
        }

        //设置虚拟线圈
        private void setVirturlCoil()
        {
            // Runs on the video thread after streaming starts. The shared VirturlCoilLock lets
            // only one panel at a time read and draw its region.
            Thread.Sleep(2000);
            lock (IPNC_SDK.VirturlCoilLock)
            {
                // Up to three attempts. An attempt succeeds only if both reads and all four
                // drawing calls succeed; any failure moves on to the next attempt.
                for (int i = 0; i < 3; i++)//重试3次，获取线圈值 线圈 通道 3
                {
                    Thread.Sleep(200);
                    IPNC_SDK.TS_recROI recVirturlCoil = new IPNC_SDK.TS_recROI();
                    int retVirturlCoil = IPNC_SDK.IPNC_ALG_API_GetAlgorithmRoiRect(this.deviceInfo.DeviceIP, ref recVirturlCoil, (int)ChnType.CHN_OVERLAY);

                    IPNC_SDK.TS_RoiDirection tsRoiDirection = new IPNC_SDK.TS_RoiDirection();
                    Thread.Sleep(100);
                    int retRoiDirection = IPNC_SDK.IPNC_ALG_API_GetAlgorithmRoiDirection(deviceInfo.DeviceIP, ref tsRoiDirection, (int)ChnType.CHN_OVERLAY);
                    if (retVirturlCoil == IPNC_SDK.S_OK && retRoiDirection == IPNC_SDK.S_OK)
                    {
                        #region 设置线圈值

                        // Coordinates are scaled by 736/1888 horizontally and 416/1048 vertically
                        // using integer division. For example, an x of 944 becomes 368 and a y of
                        // 524 becomes 208.
                        int x = recVirturlCoil.m_rectRegion_x * 736 / 1888;
                        int y = recVirturlCoil.m_rectRegion_y * 416 / 1048;
                        int width = recVirturlCoil.m_rectRegion_width * 736 / 1888;
                        int height = recVirturlCoil.m_rectRegion_height * 416 / 1048;

                        IntPtr handle = this.videoHandle;

                        // The four calls run in order (coil rectangle, draw type, arrow direction,
                        // start drawing), and each runs only if the previous one returned S_OK.
                        int t = IPNC_SDK.IPNC_NET_API_SetVirturlCoil(this.deviceInfo.DeviceIP, handle, x, y, width, height);
                        if (t == IPNC_SDK.S_OK)
                        {
                            t = IPNC_SDK.IPNC_NET_API_SetDrawRectWndType(this.deviceInfo.DeviceIP, handle, (int)IPNC_SDK.IPNC_PATH_DRAW_WNDTYPE.IPNC_PATH_DRAWTYPE_COIL);
                            if (t == IPNC_SDK.S_OK)
                            {
                                t = IPNC_SDK.IPNC_NET_API_SetDrawArrowDirection(this.deviceInfo.DeviceIP, handle, tsRoiDirection.m_run_param_direction);
                                if (t == IPNC_SDK.S_OK)
                                {
                                    t = IPNC_SDK.IPNC_NET_API_SetStartDrawRectFlag(this.deviceInfo.DeviceIP, handle, 1);
                                    if (t == IPNC_SDK.S_OK)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Reached through HtDeleteParkingRecordDel. It only stores the time stamp; the loop in
        /// doSuccessOperate deletes the record on its next pass.
        /// </summary>
        private void deleteParkingRecordProc(string strEntranceTime)
        {
            this.strEntranceTime = strEntranceTime;
        }
        //删除入场记录和图片
        private void deleteParkingRecord()
        {
            // While the camera is offline the time stamp stays pending until a pass runs while
            // connected. An empty stamp means nothing is pending.
            if (logHandle <= 0)
                return;
            if (strEntranceTime == string.Empty)
                return;
            // The record and the picture are deleted separately, each up to three times with 50 ms
            // between attempts; a zero return counts as success. The time stamp is cleared
            // afterwards even if every attempt failed, so a failed delete is not tried again.
            for (int i = 0; i < 3; i++)//重试3次，删除入场记录
            {
                SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("删除相机入场记录时间戳{0}", strEntranceTime));
                int ret = White_List_SDK.WHITE_LIST_API_DeleteOneParkingRecord(this.deviceInfo.DeviceIP, strEntranceTime);
                if (ret == 0)
                {
                    break;
                }
                Thread.Sleep(50);
            }

            for (int i = 0; i < 3; i++)//重试3次，删除入场图片
            {
                SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("删除相机入场图片记录时间戳{0}", strEntranceTime));
                int ret = White_List_SDK.WHITE_LIST_API_DeleteParkingRecordPicture(this.deviceInfo.DeviceIP, strEntranceTime);
                if (ret == 0)
                {
                    break;
                }
                Thread.Sleep(50);
            }
            this.strEntranceTime = string.Empty;
        }
        //开始监视
        private void videoClientStartPlay()
        {

            // Starts the secondary stream into the handle saved in init_Sdk_F. It then polls every
            // 10 ms, with no time limit, until a status message sets curCarmeraState to OK or the
            // panel stops.
            IPNC_SDK.IPNC_MEDIA_API_RealPlay_Start(this.deviceInfo.DeviceIP, (int)ChnType.CHN_SECONDARY_VIDEO, this.videoHandle);
            while (!this.stopFlag)
            {
                Thread.Sleep(10);
                if (this.curCarmeraState == CmdResultState.csSuccess)
                {
                    break;
                }
            }
            // The post-connection work runs once, on this thread, and is skipped if the panel
            // stopped first.
            if (!this.stopFlag)
            {
                doSuccessOperate();
            }
        }
        /// <summary>
        /// Static, so every panel takes the same lock in DefWndProc.
        /// </summary>
        private static object m_Lock = new object();

        #region 监视相关处理
        /// <summary>
        /// Starts the maintenance loop, then sets up the virtual coil on the current thread, which
        /// waits at least two seconds. Only after that does it show the video and log the device
        /// state.
        /// </summary>
        private void doSuccessOperate()
        {
            //删除停车记录线程
            Thread deleteParkingRecordThread = new Thread(delegate()
            {
                // The loop starts after 3 s and then runs every 10 ms until stopFlag is set. Each
                // pass handles any pending parking-record deletion first, then the display-count
                // refresh requested by UpdateLedVehicleCount. The flag is cleared before the
                // refresh, so a request that arrives during the refresh causes another pass.
                Thread.Sleep(3000);
                while (!this.stopFlag)
                {
                    this.deleteParkingRecord();
                    if (NeedUpdateVehicleCount)
                    {
                        NeedUpdateVehicleCount = false;
                        if (this.ledTcStandardConMng != null)
                        {
                            // Only standard displays receive count updates, each called with 0.
                            this.ledTcStandardConMng.UpdateLedVehicleCount(0);
                        }
                        if (this.ledStandardConMng != null)
                        {
                            this.ledStandardConMng.UpdateLedVehicleCount(0);
                        }
                    }
                    Thread.Sleep(10);
                }
            });
            deleteParkingRecordThread.IsBackground = true;
            deleteParkingRecordThread.Start();

            //设置虚拟线圈
            this.setVirturlCoil();

            this.showVideoPlayUI_G();
            DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, curCarmeraState);
        }

        private delegate void ShowVideoThread();

        /// <summary>
        /// The video panel is shown when connected and the offline picture otherwise. The change is
        /// posted only if the control handle exists, and errors from BeginInvoke are ignored.
        /// </summary>
        private void showVideoPlayUI_G()
        {
            ShowVideoThread showVideo = new ShowVideoThread(() =>
            {
                this.video_F_Client1.Visible = logHandle > 0;
                this.pictureNetBreak.Visible = !(this.video_F_Client1.Visible);
                if (this.pictureNetBreak.Visible)
                {
                    this.pictureNetBreak.Dock = DockStyle.Fill;
                }
            });
            if (this.IsHandleCreated)
            {
                try
                {
                    this.BeginInvoke(showVideo);
                }
                catch { }
            }
        }
        #endregion
        #region 外部透出功能

        /// <summary>
        /// 远程控制栏杆开关
        /// </summary>
        private void remoteCarrieryCtrl(string strDeviceIp, bool isOpenCarriery)
        {
            // Builds a remote barrier request in the shared static message. It clears the buffer,
            // resets the struct from it, writes the request to ByteToStruct.reqMsgPtr, copies that
            // memory into the body, and finally sets the type and body length.
            try
            {
                // The static openDoor string is the lock object for all panels and for
                // remoteOpenTheDoor as well.
                lock (UserControlVideo_G.openDoor)
                {
                    SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}相机开闸", deviceInfo.DeviceIP));

                    DownVideoF.MemsetByteArray(UserControlVideo_G.itcMsgBuffer, UserControlVideo_G.itcMsgBuffer.Length);
                    UserControlVideo_G.itcMsg = (IPNC_SDK.S_IPNC_Dev_Itc_Msg)ByteToStruct.ByteToDevItc(UserControlVideo_G.itcMsgBuffer);

                    IPNC_SDK.payload_man_remote_ctrl_barrier_req reqInfo = new IPNC_SDK.payload_man_remote_ctrl_barrier_req();

                    if (isOpenCarriery) reqInfo.enable = 1;
                    else reqInfo.enable = 0;

                    // Within this class, reqMsgPtr is written only inside the openDoor lock.
                    Marshal.StructureToPtr(reqInfo, ByteToStruct.reqMsgPtr, false);

                    // Copies msgBuffer.Length bytes from reqMsgPtr; msgBodyLen below tells the
                    // camera how much of that is the request.
                    Marshal.Copy(ByteToStruct.reqMsgPtr, UserControlVideo_G.itcMsg.body.msgBuffer, 0, UserControlVideo_G.itcMsg.body.msgBuffer.Length);
                    UserControlVideo_G.itcMsg.head.msgType = (int)IPNC_SDK.IPNC_DEV_ITC_MSG.PAYLOAD_MSGTYPE_REMOTE_CTRL_BARRIER;
                    UserControlVideo_G.itcMsg.head.msgBodyLen = Marshal.SizeOf(reqInfo);
                    System.Int64 ret = IPNC_SDK.IPNC_ITC_API_SetItcInfo(strDeviceIp, ref UserControlVideo_G.itcMsg, (int)IPNC_SDK.IPNC_API_USER_MSGTYPE.BUSINESS_MSGTYPE_ITC);
                    if (ret != IPNC_SDK.S_OK)
                    {
                        SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}相机远程控制开闸失败", deviceInfo.DeviceIP));
                    }
                    else
                    {
                        SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}相机远程控制开闸成功", deviceInfo.DeviceIP));
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo err = new SysExceptInfo(ex);
                err.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        ///远程控制栏杆
        /// </summary>
        /// <param name="strDeviceIp"></param>
        /// <param name="isOpenCarriery"></param>
        private void remoteOpenTheDoor(string strDeviceIp, bool isOpenCarriery)
        {
            // Built the same way as remoteCarrieryCtrl but with the all-barrier message type, used
            // for convoy mode; enable 1 turns it on and 0 turns it off.
            try
            {
                lock (UserControlVideo_G.openDoor)
                {
                    DownVideoF.MemsetByteArray(UserControlVideo_G.itcMsgBuffer, UserControlVideo_G.itcMsgBuffer.Length);
                    UserControlVideo_G.itcMsg = (IPNC_SDK.S_IPNC_Dev_Itc_Msg)ByteToStruct.ByteToDevItc(UserControlVideo_G.itcMsgBuffer);

                    IPNC_SDK.payload_man_remote_ctrl_barrier_req reqInfo = new IPNC_SDK.payload_man_remote_ctrl_barrier_req();

                    if (isOpenCarriery) reqInfo.enable = 1;
                    else reqInfo.enable = 0;

                    Marshal.StructureToPtr(reqInfo, ByteToStruct.reqMsgPtr, false);

                    Marshal.Copy(ByteToStruct.reqMsgPtr, UserControlVideo_G.itcMsg.body.msgBuffer, 0, UserControlVideo_G.itcMsg.body.msgBuffer.Length);
                    UserControlVideo_G.itcMsg.head.msgType = (int)IPNC_SDK.IPNC_DEV_ITC_MSG.PAYLOAD_MSGTYPE_REMOTE_CTRL_ALL_BARRIER;
                    UserControlVideo_G.itcMsg.head.msgBodyLen = Marshal.SizeOf(reqInfo);
                    System.Int64 ret = IPNC_SDK.IPNC_ITC_API_SetItcInfo(strDeviceIp, ref UserControlVideo_G.itcMsg, (int)IPNC_SDK.IPNC_API_USER_MSGTYPE.BUSINESS_MSGTYPE_ITC);
                    if (ret != IPNC_SDK.S_OK)
                    {
                        SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}相机远程控制道闸车队模式开关闸失败", deviceInfo.DeviceIP));
                    }
                    else
                    {
                        SysExceptInfo.WriteLogToTxt(this.deviceInfo.DeviceIP, string.Format("{0}相机远程控制道闸车队模式开关闸成功", deviceInfo.DeviceIP));
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo err = new SysExceptInfo(ex);
                err.WriteExceptLogToTxt();
            }
        }
        #endregion

        #region 人工开闸功能
        //自动开闸处理方法
        private void AutoOpenDoor(string vehicleNo, string inImageFile)
        {
            // Records a no-plate vehicle as "非法开闸" on lanes with UseNonlicetOpen, using the
            // operator currently logged in. Entry and passage lanes fill the in-side fields and
            // exit lanes the out-side fields; other lane codes keep only the constructor values.
            Report_VehicleInOutInfo outInfo = new Report_VehicleInOutInfo(this.channelInfo, vehicleNo, "", "0", "非法开闸");
            switch (this.channelInfo.InOutSign)
            {
                case "01":  //进口
                case "04":  //过道

                    outInfo.InImageFile = inImageFile;
                    outInfo.InOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                    outInfo.InOptName = Pub_OptInfoService.CurOptInfo.OptName;
                    outInfo.InTime = DateTime.Now;
                    outInfo.AreaID = channelInfo.AreaID;
                    outInfo.AreaName = Tcc_AreaInfoService.GetAreaName(channelInfo.AreaID);
                    outInfo.RecordType = TransitState.NotVehicleIn.ToString();
                    outInfo.InChannelName = channelInfo.ChannelName;
                    break;
                case "02":  //出口
                case "03":  //中央收费出口
                    outInfo.OutImageFile = inImageFile;
                    outInfo.OutOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
                    outInfo.OutOptName = Pub_OptInfoService.CurOptInfo.OptName;
                    outInfo.OutTime = DateTime.Now;
                    outInfo.AreaID = channelInfo.AreaID;
                    outInfo.AreaName = Tcc_AreaInfoService.GetAreaName(channelInfo.AreaID);
                    outInfo.OutChannelName = channelInfo.ChannelName;
                    outInfo.RecordType = TransitState.NotVehicleOut.ToString();
                    break;
            }

            Tcc_TransitInfo transitInfo = new Tcc_TransitInfo();
            transitInfo.OutInfo = outInfo;
            transitInfo.DeviceInfo = this.deviceInfo;
            transitInfo.ChannelInfo = this.channelInfo;
            // The plate result is fixed to colour "蓝色", type "36" and mode 2, with the current
            // time used for both the result time and the in-time text.
            Tcc_PlateResult plateResult = PlateResultData.GetPlateResult(vehicleNo, "蓝色", inImageFile, "36", DateTime.Now, DateTime.Now.ToString("yyyyMMddHHmmss"), channelInfo, deviceInfo, 2);
            transitInfo.PlateResult = plateResult;
            // Saves the record first, then moves the image, then reads the area info. The display
            // delegate runs last, and only when ShowTransitInfoDel has been registered.
            DallaViaervices.SaveVehicleInOutInfo(outInfo);//保存记录
            Tcc_UserLibriary.Tcc_MoveJpegFile.saveImageFile(plateResult);//移动临时文件
            transitInfo.AreaInfo = Tcc_AreaInfoService.ReadAreaInfo(channelInfo.AreaID);//读取区域信息
            transitInfo.IsTempUser = true;
            transitInfo.TempUserTypeInfo = new Tcc_TempUserTypeInfo("0", "非法开闸");

            if (DallaViaervices.ShowTransitInfoDel != null)
            {
                Tcc_TransitShowInfo showInfo = DallaViaervices.GetShowTransitInfo(transitInfo);
                showInfo.Remark = "非法开闸";
                DallaViaervices.ShowTransitInfoDel(showInfo);
            }
        }

        /// <summary>
        /// Keeps the ID-capture view in the top-right corner when the video panel is resized.
        /// </summary>
        private void video_F_Client1_Resize(object sender, EventArgs e)
        {
            this.resetCaptureSize();
        }
        #endregion

        #region 抓拍身份证
        /// <summary>
        /// Logs into the ID-capture camera only on exit lanes ("02") with a capture device
        /// configured, using LoginCameraName and LoginCameraPwd for both credential pairs. On
        /// success the stream starts and SnapCaptureIDCard is published under the main device IP.
        /// </summary>
        private void initSnapCapture()
        {

            if (this.channelInfo.DeviceCaptue != Guid.Empty)
            {
                this.captureDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(this.channelInfo.DeviceCaptue);
                if (this.captureDeviceInfo != null)
                {
                    if (this.channelInfo.InOutSign == "02")
                    {
                        string filename = Tcc_GeneralParams.GetTccGeneralParam("LoginCameraName");
                        string pwd = Tcc_GeneralParams.GetTccGeneralParam("LoginCameraPwd");
                        // The port defaults to 80 when the device record holds 0. Other ports are
                        // cast to short, so a value such as 40000 becomes -25536.
                        short dvrport = 80;
                        if (this.captureDeviceInfo.DevicePort != 0)
                        {
                            dvrport = (short)this.captureDeviceInfo.DevicePort;
                        }
                        captureHandler = axLPKernelExActive1.Vz_Login(this.captureDeviceInfo.DeviceIP, dvrport, filename, pwd, true, filename, pwd, true, 0);
                        if (captureHandler > 0)
                        {
                            DallaViaervices.SaveDeviceLogInfo(channelInfo, captureDeviceInfo, CmdResultState.csSuccess);
                            this.axLPKernelExActive1.Visible = true;
                            axLPKernelExActive1.Vz_StartRealplay(captureHandler, 0, 0);

                            DallaViaervices.HtCaptureDel[this.deviceInfo.DeviceIP] = new SnapIDCardDelegate(SnapCaptureIDCard);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Login handle from Vz_Login. A value above zero means logged in, and every capture call
        /// checks this.
        /// </summary>
        private short captureHandler;
        /// <summary>
        /// 抓拍身份证
        /// </summary>
        /// <param name="vehicleNo"></param>
        private void SnapCaptureIDCard(string vehicleNo)
        {
            
            // Saves to CUR_IMAGEHEAD, then yyyyMMdd, then the capture device IP, with the name
            // yyyyMMddHHmmss.jpg, creating the folder if needed; two snaps in the same second get
            // the same name. A zero return from Vz_CapturePic counts as success: the lane name and
            // plate are then written onto the picture, and its path is published in HtCaptureData
            // under the main device IP.
            try
            {
                if (captureHandler > 0)
                {
                    
                    string savePath = Path.Combine(ImageHelper.CUR_IMAGEHEAD, DateTime.Now.ToString("yyyyMMdd"), this.captureDeviceInfo.DeviceIP);
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }
                    string imgName = Path.Combine(savePath, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                    if (this.axLPKernelExActive1.Vz_CapturePic(captureHandler, 0, imgName) == 0)
                    {
                        Tcc_UserLibriary.PicThumbnail.SetPicDescription(imgName, this.channelInfo.ChannelName, vehicleNo, 18, 920);
                        DallaViaervices.HtCaptureData[this.deviceInfo.DeviceIP] = imgName;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓拍证件出现异常" + ex.Message);
            }
            
        }

        /// <summary>
        /// A double-click toggles the capture view between filling the panel and its third-size
        /// corner.
        /// </summary>
        private void axLPKernelExActive1_OnDblClick(object sender, EventArgs e)
        {
            if (this.axLPKernelExActive1.Dock == DockStyle.Fill)
            {
                this.axLPKernelExActive1.Dock = DockStyle.None;
                this.resetCaptureSize();
            }
            else
            {
                this.axLPKernelExActive1.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Sets one third of the control's size, anchored to the top right. For example, a 440×352
        /// control gives 146×117 at Left 294.
        /// </summary>
        private void resetCaptureSize()
        {
            this.axLPKernelExActive1.Width = this.Width / 3;
            this.axLPKernelExActive1.Height = this.Height / 3;
            this.axLPKernelExActive1.Anchor = (System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top);
            this.axLPKernelExActive1.Top = 0;
            this.axLPKernelExActive1.Left = this.Width - this.axLPKernelExActive1.Width;
        }
        #endregion

        #region 停车场引导屏幕播报
        private string strEntranceTime = string.Empty;

        /// <summary>
        /// Payment-start requests build a JSON QR payload for the LCD, but only for vehicles that
        /// have an entry record. Every other request type is forwarded unchanged to
        /// lcdmng.playSound. Nothing happens without an LCD manager.
        /// </summary>
        private void sendLCDVehicleNo(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo, int type)
        {
            if (this.lcdmng != null)
            {
                if (type == (int)ControllerState.ControllerType.StartPayMoney)
                {
                    if (transitInfo.InInfo != null)//只有进入车才可获取LCD播报
                    {
                        LcdQrcode code = new LcdQrcode();
                        code.carnum = transitInfo.PlateResult.VehicleNo;
                        code.in_time = transitInfo.InInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss");
                        code.order_id = transitInfo.InInfo.RecordID.ToString();
                        // The fee in cents, truncated: 12.50 becomes 1250 and 12.345 becomes 1234.
                        code.sfmoney = (int)(outInfo.ChargeMoney * new decimal(100));
                        code.timeLength = outInfo.TimeLength;
                        // With CcbJhPay "1", waits up to 40 × 50 ms (about two seconds) for a code
                        // URL to appear in HtCodeUrl under this record id in lower case. The entry
                        // is removed once read; if none arrives in time, code_url keeps its
                        // default.
                        if (Tcc_GeneralParams.GetTccGeneralParam("CcbJhPay").Equals("1"))
                        {
                            string code1 = transitInfo.InInfo.RecordID.ToString().ToLower();
                            for (int i = 0; i < 40; i++)
                            {
                                if (DallaViaervices.HtCodeUrl.ContainsKey(code1))
                                {
                                    code.code_url = DallaViaervices.HtCodeUrl[code1].ToString();
                                    DallaViaervices.HtCodeUrl.Remove(code1);
                                    break;
                                }
                                Thread.Sleep(50);
                            }
                            SysExceptInfo.WriteLogToTxt( "code_url:"+code.code_url);
                        }
                        // Serialised with Newtonsoft.Json and sent as the payload of a
                        // StartPayMoney message.
                        string jsondata = JsonConvert.SerializeObject(code);
                        this.lcdmng.playSound("", "", jsondata, ControllerState.ControllerType.StartPayMoney);
                    }
                }
                else
                {
                    this.lcdmng.playSound(transitInfo, transitState, outInfo);
                }
            }
        }
        /// <summary>
        /// 无车牌接收数据
        /// </summary>
        /// <param name="carnum"></param>
        private void LCDNoCarNumIn(string carnum)
        {
            // Stores the plate and tags the next snap with 11, so the snap handler replaces the
            // camera's reading with this plate. If the camera is offline no snap is forced, and
            // the tag stays set for the next mode-2/3 result.
            this.lcdCarnum = carnum;
            this.signalFlat = 11;//标识LCD触发进场
            this.videoClientForceTrigger();
        }

        /// <summary>
        /// Works the same way as LCDNoCarNumIn; the amount is not used.
        /// </summary>
        private void MobileTelNo(string carnum,int Money)
        {
            this.lcdCarnum = carnum;
            this.signalFlat = 11;//标识LCD触发进场
            this.videoClientForceTrigger();
        }

        private string lcdCarnum = string.Empty;
        #endregion

        /// <summary>
        /// Seconds left before the throttle tip hides; the designer sets the timer to tick once per
        /// second.
        /// </summary>
        private int tipTime = 3;

        /// <summary>
        /// Shows the tip only if it is not already showing, so repeated refused clicks do not
        /// restart the countdown. The label is as wide as the control, which puts its Left at 0,
        /// and it is centred vertically.
        /// </summary>
        private void ShowTipMsg()
        {
            if (!this.timeTip.Enabled)
            {
                this.lblMessage.Width = this.Width;
                this.lblMessage.Left = (this.Width - this.lblMessage.Width) / 2;
                this.lblMessage.Top = (this.Height - this.lblMessage.Height) / 2;
                this.lblMessage.Visible = true;
                this.tipTime = 3;
                this.timeTip.Enabled = true;
            }
        }
        /// <summary>
        /// Counts down from 3 at one tick per second and hides the tip at zero, about three seconds
        /// after it appeared.
        /// </summary>
        private void timeTip_Tick(object sender, EventArgs e)
        {
            this.tipTime--;
            if (this.tipTime <= 0)
            {
                timeTip.Enabled = false;
                this.lblMessage.Visible = false;
            }
        }
    }
}
