/*
 * Connects one lane's PelbeLix camera, keeps that connection alive and turns each recognition
 * callback into a plate result queued on DataConvert_Thread. Init must run first: it reads the
 * channel's devices, creates or shares the display managers and registers this panel's delegates
 * in DallaViaervices tables keyed by device ID, device IP or channel ID. After Init,
 * StartVideoNetThread and StartLedSmallNetThread can start. The video thread retries the camera
 * every 3 seconds and, once connected, starts a loop that pushes vehicle counts to the displays.
 * Buttons and payment-screen requests set signalFlat before forcing a snapshot, so the image
 * callback knows whether to keep the recognised plate or replace it. stopFlag is shared by all
 * loops; setting it ends them and releases the camera.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DallaVia.FormUI;
using DallaVia.SDK_PelbeLix;
using Db_Models;
using Db_Services;
using Net_Devices;
using Tcc_UserLibriary;
using DallaVia.Threads;
using Tcc_UserLibriary.CommFun;

namespace DallaVia
{
    public partial class UserControlVideo_PelbeLix : UserControl, IVideoMngInterface
    {

        #region -- 参数 --  

        /// <summary>
        /// Read without locking by the connect loop, the count loop and the UI dispatch helpers;
        /// set only through StopFlag so the display managers and plateResultData get the same
        /// value.
        /// </summary>
        private bool stopFlag;

        private Tcc_DeviceInfo ledDeviceInfo;
        private Tcc_LcdSmallControl lcdmng;

        /// <summary>
        /// Raised by UpdateLedVehicleCount and cleared by SendVechicleCount, so several requests
        /// between two polls collapse into one display refresh.
        /// </summary>
        bool NeedUpdateVehicleCount;
        /// <summary>
        /// Time of the latest camera or manual result; it names the saved image, is passed into the
        /// result record and is the start point for the elapsed time shown by showOpenTime.
        /// </summary>
        private DateTime resultTime;
        /// <summary>
        /// True only after a connect and video start succeed, or after a state query returns 0;
        /// together with logHandle &gt;= 0 it gates gate control, snapshots and the live-video
        /// versus offline-picture swap.
        /// </summary>
        private bool DeviceConnected;

        Tcc_ChannelInfo channelInfo;
        Tcc_DeviceInfo deviceInfo;

        Tcc_DeviceInfo captureDeviceInfo;
        private Tcc_DeviceInfo standardDeviceInfo;

        Tcc_LedSmallTCConMng ledTcStandardConMng  ;
        Tcc_LedSmallTCConMng ledTcSmallConMng ;

        PlateResultData plateResultData;
        /// <summary>
        /// Filled in Init but sent to the camera only by the logHandle setter, each time a valid
        /// handle is assigned.
        /// </summary>
        PelbeLix_SDK.T_RS485Setup PelbeLix_485Set = new PelbeLix_SDK.T_RS485Setup();
        /// <summary>
        /// Captured in Init on the UI thread so the background connect thread can hand the panel's
        /// window to Net_StartVideo without touching the control itself.
        /// </summary>
        private IntPtr videoHandle;
        Tcc_LedSmallConMng ledSmallConMng;
        Tcc_LedSmallConMng ledStandardConMng;

        private Thread videoNetThread;
        /// <summary>
        /// Holds the callback delegate given to Net_RegImageRecv2; the field keeps it referenced
        /// for as long as this panel lives.
        /// </summary>
        private PelbeLix_SDK.FGetImageCB2 fGetImageCB2;

        /// <summary>
        /// -1 means no camera; any other value is a handle from Net_AddCamera. Assign through
        /// logHandle rather than this field when the button, display and RS-485 side effects are
        /// wanted.
        /// </summary>
        private int _logHandle = -1;
        private string _imageSavePath = string.Empty;

        /// <summary>
        /// Starts 31 seconds in the past so the first pass of videoClientStartPlay already passes
        /// its 3-second check and connects at once.
        /// </summary>
        private DateTime lastDateTime = DateTime.Now.AddSeconds(-31);

        /// <summary>
        /// Last connection code that was written to the device log; an entry is written only when
        /// the code changes, so a camera that stays offline is logged once rather than every 3
        /// seconds.
        /// </summary>
        private PelbeLix_SDK.E_ReturnCode eCode = PelbeLix_SDK.E_ReturnCode.DC_UNDEFINED_ERROR;
        /// <summary>
        /// Serialises the query, add and connect steps in videoClientOpen_PelbeLix so one handle is
        /// never being checked and replaced at the same time.
        /// </summary>
        private object PelbeLix_lock = new object();

        /// <summary>
        /// Passed from button handlers to the manual dialogs through fields, because the
        /// parameterless thread entry manualOpenDoor() and doManualToFlows read them rather than
        /// taking arguments.
        /// </summary>
        private string imageFileName;
        private string sourceFileName;
        /// <summary>
        /// Both start 6 seconds back so the first click is never blocked by the 3-second debounce;
        /// forceOptLastTime is shared by the snapshot and manual-input buttons, so using either
        /// blocks both.
        /// </summary>
        private DateTime openLastTime = DateTime.Now.AddSeconds(-6);
        private DateTime forceOptLastTime = DateTime.Now.AddSeconds(-6);
        private string currentVehicleNo = string.Empty;
        /// <summary>
        /// Login handle from Vz_Login; snapshots are taken only while it is greater than 0.
        /// </summary>
        short captureHandler;
        /// <summary>
        /// Seconds the tip label stays up; timeTip ticks every 1000 ms and counts it down from 3.
        /// </summary>
        private int tipTime = 3;
        /// <summary>
        /// 0 keeps the recognised plate, 10 is set by btForceTrigger_Click and 11 by the
        /// payment-screen paths; the image callback reads it and sets it back to 0.
        /// </summary>
        private int signalFlat = 0;
        /// <summary>
        /// Plate supplied by LCDNoCarNumIn or MobileTelNo; used as the result plate when signalFlat
        /// is 11.
        /// </summary>
        private string lcdCarnum = string.Empty;
        /// <summary>
        /// Filled by TWOpen through its ref argument when the payment terminal opens.
        /// </summary>
        private int aliDevId = -1;
        /// <summary>
        /// Folder where the callback writes each panorama image before Tcc_MoveJpegFile relocates
        /// it.
        /// </summary>
        private static string strImageDir = Application.StartupPath + "\\image";
        #endregion -- 参数 -- 

        #region -- 构造函数 -- 

        /// <summary>
        /// Builds only the designer controls; no device, delegate or thread exists until Init is
        /// called.
        /// </summary>
        public UserControlVideo_PelbeLix()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the panel itself so the host can place it on a form through IVideoMngInterface.
        /// </summary>
        public UserControl VideoView
        {
            get { return this; }
        }

        /// <summary>
        /// Pushes the flag to the display managers and plateResultData, so Init must have run
        /// before it is set, because plateResultData is used without a null check.
        /// </summary>
        public bool StopFlag
        {
            get { return stopFlag; }
            set
            {
                stopFlag = value;

                if (ledSmallConMng != null)
                {
                    ledSmallConMng.StopFlag = stopFlag;
                }
                if (ledStandardConMng != null)
                {
                    ledStandardConMng.StopFlag = stopFlag;
                }
                plateResultData.StopFlag = stopFlag;

                // Stopping closes the camera right away, or as soon as a connect step in progress
                // finishes; the loops end on their next pass because they test stopFlag.
                if (stopFlag)
                {
                    videoClientClose();
                }
            }
        }

        /// <summary>
        /// Reads the lane's devices, builds the display managers, registers delegates in the shared
        /// DallaViaervices tables and initialises the SDK; it runs on the UI thread before any of
        /// the Start methods.
        /// </summary>
        public void Init(Tcc_ChannelInfo channelInfo)
        {
            // Stored here and applied by the logHandle setter whenever a camera handle becomes
            // valid, so a reconnect reapplies the same RS-485 settings.
            PelbeLix_485Set.ucIndex = 0;
            PelbeLix_485Set.ucFunction = 0x00;
            PelbeLix_485Set.ucBaudRate = 0x02;
            PelbeLix_485Set.ucDataBits = 8;
            PelbeLix_485Set.ucStopBits = 0;
            PelbeLix_485Set.ucCheckOut = 0;
            this.channelInfo = channelInfo;
            setbtManualInOut(channelInfo);
            groupBox1.Text = getChannelName(channelInfo);
            // Main device of the lane, the camera; null leaves the panel showing the offline
            // picture and the title suffix added below.
            this.deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceMain);

            // Display on the sub device: ConnectMode "02" gets its own Tcc_LedSmallTCConMng that
            // is later given the camera handle; other modes share one Tcc_LedSmallConMng per
            // display IP through HtLedSmallConMng, so two lanes on the same display reuse one
            // manager.
            if (channelInfo.DeviceSub != Guid.Empty)
            {
                this.ledDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceSub);

                if (ledDeviceInfo.ConnectMode == "02")
                {
                        this.ledTcSmallConMng = new Tcc_LedSmallTCConMng(this.channelInfo, ledDeviceInfo,deviceInfo);
                }
                else
                {
                    if (DallaViaervices.HtLedSmallConMng[ledDeviceInfo.DeviceIP] != null)
                    {
                        ledSmallConMng = (Tcc_LedSmallConMng)DallaViaervices.HtLedSmallConMng[ledDeviceInfo.DeviceIP];
                    }
                    else
                    {
                        ledSmallConMng = new Tcc_LedSmallConMng(this.channelInfo, ledDeviceInfo);
                        DallaViaervices.HtLedSmallConMng[ledDeviceInfo.DeviceIP] = ledSmallConMng;
                    }
                }
            }

            // The standard display gets a manager of the type matching its ConnectMode; unlike the
            // sub display it is never shared between lanes.
            if (channelInfo.DeviceStandard != Guid.Empty)
            {
                this.standardDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceStandard);

                if (standardDeviceInfo.ConnectMode == "02")
                {
                        ledTcStandardConMng = new Tcc_LedSmallTCConMng(this.channelInfo, standardDeviceInfo,deviceInfo);
                }
                else
                {
                    ledStandardConMng = new Tcc_LedSmallConMng(this.channelInfo, standardDeviceInfo);
                }
            }

            // Needs channelInfo and deviceInfo already read, because a successful login stores a
            // delegate under the main device IP.
            initSnapCapture();

            plateResultData = new PlateResultData(this.channelInfo, deviceInfo);
            setVideoVisible();
            if(this.channelInfo !=null){
                // A lane with a UseLcd value registers its LCD refresh and mobile-payment
                // delegates under its channel ID, so other components can reach this lane's
                // payment screen.
                if(this.channelInfo.UseLcd!=null&&!this.channelInfo.UseLcd.Equals("")){
                         DallaViaervices.HtLcdDel[this.channelInfo.ChannelID.ToString()] = new LCDPayMoneyDelegate(sendLCDVehicleNo);
                         DallaViaervices.HtLcdIPInfo[this.channelInfo.ChannelID.ToString()] = this.channelInfo.UseLcd;
                         this.lcdmng = new Tcc_LcdSmallControl(this.channelInfo,this.channelInfo.UseLcd);
                         DallaViaervices.HtMobileDel[channelInfo.ChannelID.ToString()] = new MobilePayMoneyDelegate(MobileTelNo);
                }
                // With BolinkPay set to "1" a no-plate entry request for this channel is routed to
                // LCDNoCarNumIn.
                if (Tcc_GeneralParams.GetTccGeneralParam("BolinkPay").Equals("1"))
                {
                    DallaViaervices.HtNoCarNumInDel[this.channelInfo.ChannelID.ToString()] = new NoCarNumInDelegate(LCDNoCarNumIn);
                }
                // Opening the payment terminal runs on its own thread so Init does not wait for
                // the port.
                if(DallaViaervices.AliPos.ContainsKey(this.channelInfo.ChannelID.ToString())){
                      Thread thread = new Thread(StartAliPosPay);
                      thread.Start();
                }
            }
                  
            plateResultData = new PlateResultData(this.channelInfo, deviceInfo);
            setVideoVisible();
            string msg = string.Empty;
            // The gate delegate for the main device goes to the camera path; without a main device
            // the offline picture fills the video panel.
            if (this.deviceInfo != null)
            {
                DallaViaervices.HtOpenChannelDel[this.deviceInfo.DeviceID] = new OpenChannelDelegate(openCloseChannelDelegateProc);
            }
            else
            {
                msg = ", 主控设备未配置";
                pictureNetBreak.Visible = true;
                pictureNetBreak.Dock = DockStyle.Fill;
            }

            // The display device gets its own gate delegate, and the sound delegate is keyed by
            // the main device ID in ConnectMode "02" but by the display device ID otherwise.
            if (this.ledDeviceInfo != null)
            {
                DallaViaervices.HtOpenChannelDel[this.ledDeviceInfo.DeviceID] = new OpenChannelDelegate(openEtcDelegateProc);

                if (ledDeviceInfo.ConnectMode == "02")
                {
                    if (this.deviceInfo != null)
                    {
                        DallaViaervices.HtPlaySoundDel[this.deviceInfo.DeviceID] = new PlaySoundDelegate(playSoundProc);
                    }
                }
                else
                {
                    DallaViaervices.HtPlaySoundDel[this.ledDeviceInfo.DeviceID] = new PlaySoundDelegate(playSoundProc);
                }
            }
            else if (msg != string.Empty)
            {
                msg = ", 主控与显示设备未设置";
            }
            else
            {
                msg = "，显示设备未设置";
            }
            if (msg != string.Empty)
            {
                groupBox1.Text += msg;
            }

            try
            {
                // Net_Init runs only while the shared Sdk_PelbeLix_init is negative, so the first
                // panel initialises the SDK and later panels reuse that result.
                if (DallaViaervices.Sdk_PelbeLix_init < 0)
                {
                    DallaViaervices.Sdk_PelbeLix_init = PelbeLix_SDK.Net_Init();
                }
                // Reading Handle here, on the UI thread, creates the window handle before the
                // background thread needs it.
                this.videoHandle = this.video_PelbeLix_Client1.Handle;
            }
            catch (Exception ex)
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
            fGetImageCB2 = DallaViaervices.video_PelbeLix_FGetImageCB2;
        }  

        /// <summary>
        /// The background flag lets the process exit even while the connect loop is still sleeping.
        /// </summary>
        public void StartVideoNetThread()
        {
            this.videoNetThread = new Thread(videoClientStartPlay);
            this.videoNetThread.IsBackground = true;
            this.videoNetThread.Start();
        }

        /// <summary>
        /// Starts the network thread of each display manager that Init created; managers left null
        /// are skipped.
        /// </summary>
        public void StartLedSmallNetThread()
        {
            if (ledTcSmallConMng != null)
            {
                ledTcSmallConMng.StartLedSmallNetThread();
            }
            if (ledTcStandardConMng != null)
            {
                ledTcStandardConMng.StartLedSmallNetThread();
            }
            if (ledSmallConMng != null)
            {
                ledSmallConMng.StartLedSmallNetThread();
            }
            if (ledStandardConMng != null)
            {
                ledStandardConMng.StartLedSmallNetThread();
            }
            if(lcdmng !=null){
                this.lcdmng.StartLcdSmallNetThread();
            }
        }


        /// <summary>
        /// Runs the count loop on its own background thread so the connect loop is never held up by
        /// display updates.
        /// </summary>
        private void StartUpdateVechcleCountThread()
        {
            Thread thread = new Thread(SendVechicleCount);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Waits 3 seconds, then polls every 10 ms; only entrance lanes ("01") act on the flag,
        /// which is cleared before the updates so a request arriving during them triggers one more
        /// pass.
        /// </summary>
        private void SendVechicleCount()
        {
            Thread.Sleep(3000);
            while (!stopFlag)
            {
                if (NeedUpdateVehicleCount && channelInfo.InOutSign == "01")
                {
                    NeedUpdateVehicleCount = false;
                    if (channelInfo.InOutSign == "01" && ledSmallConMng != null)
                    {
                        ledSmallConMng.UpdateLedVehicleCount(0);
                    }
                    if (ledTcStandardConMng != null)
                    {
                        // The standard display manager is given the current camera handle before
                        // each update.
                        if (this._logHandle >= 0&&ledTcStandardConMng!=null)
                        {
                            ledTcStandardConMng.PelbeLixCamId = this._logHandle;
                        }
                        ledTcStandardConMng.UpdateLedVehicleCount(0);
                    }
                    if (ledStandardConMng != null)
                    {
                        ledStandardConMng.UpdateLedVehicleCount(1);
                    }
                }

                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The area list is ignored; the call only raises the flag picked up by SendVechicleCount.
        /// </summary>
        public void UpdateLedVehicleCount(List<Tcc_AreaInfo> areaInfoList)
        {
            this.NeedUpdateVehicleCount = true;
        }

        /// <summary>
        /// Only exit lanes ("02") start the flow-back thread of plateResultData.
        /// </summary>
        public void StartFlowBackDataThread()
        {
            if (channelInfo.InOutSign == "02")
            {
                if (plateResultData != null)
                {
                    plateResultData.StartFlowBackDataThread();
                }
            }
        }

        /// <summary>
        /// Side effects run only when the value changes: buttons follow the new handle and
        /// DeviceConnected, the TC display managers receive the handle, and a valid handle gets the
        /// RS-485 settings. For example, -1 to 5 while DeviceConnected is still false disables the
        /// buttons until setButtonEnable(true) runs after the connect.
        /// </summary>
        private int logHandle
        {
            get
            {
                return this._logHandle;
            }

            set
            {
                if (this._logHandle != value)
                {
                    this._logHandle = value;
                    this.setButtonEnable(value >= 0 && DeviceConnected);
                    if (ledTcSmallConMng != null)
                    {
                        ledTcSmallConMng.PelbeLixCamId = this._logHandle;
                    }
                    if (ledTcStandardConMng != null)
                    {
                        ledTcStandardConMng.PelbeLixCamId = this._logHandle;
                    }

                    if (this._logHandle >= 0)
                    {
                        PelbeLix_SDK.Net_RS485Setup(_logHandle, ref PelbeLix_485Set);
                    }
                }
            }
        }

        /// <summary>
        /// Read once from the ImageSavePath parameter and cached; an empty parameter falls back to
        /// C:\Pic\, which is then cached too.
        /// </summary>
        private string imageSavePath
        {
            get
            {
                if (this._imageSavePath == string.Empty)
                {
                    this._imageSavePath = Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath");
                    if (this._imageSavePath == string.Empty)
                    {
                        this._imageSavePath = "C:\\Pic\\";
                    }
                }
                return this._imageSavePath;
            }
        }

        #endregion -- 构造函数 -- 

        #region -- 主控板处理 -- 

        /// <summary>
        /// Gate commands for the display device go to the shared display manager when one exists
        /// and are dropped otherwise.
        /// </summary>
        private void openEtcDelegateProc(short chnId, short output)
        {
            if (ledSmallConMng != null)
            {
                ledSmallConMng.OpenEtcDelegateProc(chnId, output);
            }
        }

        /// <summary>
        /// Mode "02" plays through the per-panel TC manager and writes a log line; other modes play
        /// through the shared display manager.
        /// </summary>
        private void playSoundProc(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            if (ledDeviceInfo.ConnectMode == "02")
            {
                if (ledTcSmallConMng != null)
                {
                    ledTcSmallConMng.PlaySoundProc(transitInfo, transitState, outInfo);
                }
                SysExceptInfo.WriteLogToTxt(ledDeviceInfo.DeviceIP, "相机播报语音");
            }
            else
            {
                if (ledSmallConMng != null)
                {
                    ledSmallConMng.PlaySoundProc(transitInfo, transitState, outInfo);
                }
            }
        }

        // 获取车道名称
        private string getChannelName(Tcc_ChannelInfo channelInfo)
        {
            if (channelInfo == null)
            {
                return string.Empty;
            }
            string str = string.Empty;
            switch (channelInfo.InOutSign)
            {
                case "01":
                    str = "入口";
                    break;
                case "02":
                    str = "出口";
                    break;
                case "04":
                    str = "过道";
                    break;
                case "05":
                    str = "未知";
                    break;
            }
            return channelInfo.ChannelName + "-" + str;
        }

        /// <summary>
        /// Entrance and exit lanes get matching button captions; other signs keep the designer
        /// text.
        /// </summary>
        private void setbtManualInOut(Tcc_ChannelInfo channelInfo)
        {
            if (channelInfo == null)
            {
                btManualInOut.Text = "人工输入";
                btForceTrigger.Text = "手动触发";
                return;
            }
            switch (channelInfo.InOutSign)
            {
                case "01":
                    btManualInOut.Text = "人工进场";
                    btForceTrigger.Text = "抓拍进场";
                    break;
                case "02":
                    btManualInOut.Text = "人工出场";
                    btForceTrigger.Text = "抓拍出场";
                    break;
            }
        }

        /// <summary>
        /// The live video panel is shown and docked only when a main device is configured.
        /// </summary>
        private void setVideoVisible()
        {
            if (deviceInfo == null)
            {
                return;
            }
            this.video_PelbeLix_Client1.Visible = true;
            this.video_PelbeLix_Client1.Dock = DockStyle.Fill;
        }

        private delegate void SetButtonEnableThread();
        /// <summary>
        /// Runs on the UI thread through Invoke. Enabling also checks two parameters:
        /// LineGetPlateByAction decides the snapshot button and LineSoftOpenBT decides the open and
        /// close buttons. Disabling touches only the snapshot and manual buttons. An Invoke
        /// failure, such as before the handle exists, is logged.
        /// </summary>
        private void setButtonEnable(bool btEnable)
        {
            SetButtonEnableThread th = new SetButtonEnableThread(() =>
            {
                btForceTrigger.Enabled = btEnable;
                btManualInOut.Enabled = btEnable;

                if (btEnable)
                {
                    btForceTrigger.Enabled = Tcc_GeneralParams.GetTccGeneralParam("LineGetPlateByAction").Equals("1");
                    btEnable = Tcc_GeneralParams.GetTccGeneralParam("LineSoftOpenBT").Equals("1");
                    btOpenChannel.Enabled = btEnable;
                    btCloseChannel.Enabled = btEnable;
                }
            });
            try
            {
                this.Invoke(th);
            }
            catch (Exception ex)
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
        }

        // 打开、关闭 通道
        private void openCloseChannelDelegateProc(short chnId, short output)
        {
            videoClientSetIOOutput(chnId, output);
        }

        #endregion -- 主控板处理 -- 

        #region -- 视频处理 -- 

        /// <summary>
        /// When the main device cannot open the gate itself the command goes to the display
        /// device's relay by its ConnectMode; otherwise it goes to the camera, and only while it is
        /// connected and not stopping. chnId is used only on the display path.
        /// </summary>
        private void videoClientSetIOOutput(short chnId, short output)
        {
            if (deviceInfo == null)
            {
                return;
            }
            if (!deviceInfo.CanOpen)
            {
                if (ledDeviceInfo != null)
                {
                    if (ledDeviceInfo.ConnectMode == "02")
                    {
                        if (ledTcSmallConMng != null)
                        {
                            ledTcSmallConMng.OpenEtcDelegateProc(chnId, output);
                        }
                    }
                    else
                    {
                        if (ledSmallConMng != null)
                        {
                            ledSmallConMng.OpenEtcDelegateProc(chnId, output);
                        }
                    }
                }
                return;
            }
            if (stopFlag || logHandle < 0 || !DeviceConnected)
            {
                return;
            }
            PelbeLix_SDK.T_ControlGate controlGate = new PelbeLix_SDK.T_ControlGate();
            // The reserved array is given a value so the struct has a buffer when passed to the
            // SDK.
            controlGate.ucReserved = new byte[3];

            try
            {
                // 0x01 开闸，0x00 关闸
                if (output == 0x01)
                {
                    controlGate.ucState = 0x01;
                }
                else
                    controlGate.ucState = 0x00;
                PelbeLix_SDK.Net_GateSetup(_logHandle, ref controlGate);
            }
            catch (Exception ex)
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
        }

        /// <summary>
        /// Does nothing when no main device is configured; otherwise asks the camera for a
        /// snapshot.
        /// </summary>
        private void videoClientForceTrigger()
        {
            if (deviceInfo == null)
            {
                return;
            }
            clientForceTrigger_PelbeLix();
        }

        /// <summary>
        /// Called from the camera callback thread, so the text is set through the text box's
        /// Invoke.
        /// </summary>
        public void showVehicleNo(string vehicleNo)
        {
            ShowVehicleNoThread th = new ShowVehicleNoThread(() =>
            {
                textVehicleNo.Text = vehicleNo;
            });
            textVehicleNo.Invoke(th);
        }

        private delegate void ShowVehicleNoThread();
        /// <summary>
        /// Shows the time since resultTime in the title; for example 1.25 seconds gives "1秒250毫秒".
        /// A negative span, such as after a clock change, leaves the title unchanged.
        /// </summary>
        public void showOpenTime()
        {
            ShowVehicleNoThread th = new ShowVehicleNoThread(() =>
            {
                TimeSpan ts = DateTime.Now - resultTime;
                int totalSeconds = (int)ts.TotalSeconds;
                if (totalSeconds >= 0)
                {
                    int millSeconds = (int)ts.TotalMilliseconds % 1000;
                    groupBox1.Text = getChannelName(channelInfo) + string.Format("    本次流程耗时：{0}秒{1}毫秒", totalSeconds, millSeconds);
                }
            });
            groupBox1.Invoke(th);
        }

        /// <summary>
        /// Starts the count loop, then checks every 50 ms and attempts a connect or health check
        /// every 3 seconds. lastDateTime is set after the attempt returns, so after a connect that
        /// blocks up to 30 seconds the next try is still 3 seconds later.
        /// </summary>
        private void videoClientStartPlay()
        {
            this.StartUpdateVechcleCountThread();

            while (!stopFlag)
            {
                if ((DateTime.Now - this.lastDateTime).TotalSeconds >= 3)
                {
                    this.videoClientOpen_PelbeLix();
                    this.lastDateTime = DateTime.Now;
                    showVideoPlayUI_PelbeLix();
                }
                Thread.Sleep(50);
            }
            // A stop that arrived while a connect step held the lock releases the camera here.
            videoClientClose();
        }

        private delegate void ShowVideoThread();
        /// <summary>
        /// Swaps between live video and the offline picture on the UI thread, based on the current
        /// handle and DeviceConnected.
        /// </summary>
        private void showVideoPlayUI_PelbeLix()
        {
            if (stopFlag)
            {
                return;
            }
            ShowVideoThread videoThread = new ShowVideoThread(() =>
            {
                video_PelbeLix_Client1.Visible = this.logHandle >= 0 && DeviceConnected;
                pictureNetBreak.Visible = !video_PelbeLix_Client1.Visible;
                if (pictureNetBreak.Visible)
                {
                    pictureNetBreak.Dock = DockStyle.Fill;
                }
            });

            // Invoke is skipped before the handle exists or while stopping, so a panel that is
            // closing is not redrawn.
            if (this.IsHandleCreated && !stopFlag)
            {
                this.Invoke(videoThread);
            }
        }

        /// <summary>
        /// With a handle it checks the connection state; without one it adds, connects and starts
        /// the camera. A failure at any step sets logHandle back to -1, so the next pass 3 seconds
        /// later starts again from Net_AddCamera.
        /// </summary>
        private void videoClientOpen_PelbeLix()
        {
            if (deviceInfo == null)
            {
                return;
            }
            if (stopFlag)
            {
                return;
            }
            lock (this.PelbeLix_lock)
            {
                if (this._logHandle >= 0)
                {
                    // A non-zero state stops, disconnects and deletes the camera before dropping
                    // the handle, and the next pass adds the camera again.
                    int code = PelbeLix_SDK.Net_QueryConnState(_logHandle);
                    if (code != 0)
                    {
                        if (code != (int)eCode)
                        {
                            DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, CmdResultState.csTimeout);
                            eCode = (PelbeLix_SDK.E_ReturnCode)code;
                        }
             
                        PelbeLix_SDK.Net_StopVideo(_logHandle);
                        PelbeLix_SDK.Net_DisConnCamera(_logHandle);
                        PelbeLix_SDK.Net_DelCamera(_logHandle);
                        DeviceConnected = false;
                        logHandle = -1;
                    }
                    else
                    {
                        if (code != (int)eCode)
                        {
                            DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, CmdResultState.csSuccess);
                            eCode = (PelbeLix_SDK.E_ReturnCode)code;
                        }
                        DeviceConnected = true;
                        // Called on every healthy check, so the buttons follow any change to the
                        // two button parameters within about 3 seconds.
                        setButtonEnable(true);
                    }
                }
                else
                {
                    try
                    {
                        // Goes through the property, so a valid handle immediately gets the RS-485
                        // settings while the buttons stay off until the connect succeeds.
                        logHandle = PelbeLix_SDK.Net_AddCamera(this.deviceInfo.DeviceIP);
                        Console.WriteLine("---InOutSign:" + channelInfo.InOutSign + " 线程ID:" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " 添加相机后-----相机句柄：" + _logHandle.ToString() + "-----time:" + System.DateTime.Now.ToString());
                        if (_logHandle != -1)
                        {
                            if (!Directory.Exists(imageSavePath))
                            {
                                Directory.CreateDirectory(imageSavePath);
                            }
                            // The save folder is created before the SDK is given it for this
                            // handle.
                            PelbeLix_SDK.Net_SaveImageToJpeg(_logHandle, imageSavePath);
                        }
                        else
                        {
                            DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, CmdResultState.csTimeout);
                        }
                        if (_logHandle != -1)
                        {
                            // 尝试连接，30秒超时，如果成功则保持连接。
                            int result = PelbeLix_SDK.Net_ConnCamera(_logHandle, 30000, 1);
                            if (result != 0)
                            {
                                // The handle is deleted before it is cleared so the SDK does not
                                // keep a camera this panel no longer tracks.
                                PelbeLix_SDK.Net_DelCamera(_logHandle);
                                if (result != (int)eCode)
                                {
                                    DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, CmdResultState.csTimeout);
                                    eCode = (PelbeLix_SDK.E_ReturnCode)result;
                                }
                                DeviceConnected = false;
                                logHandle = -1;
                            }
                            else
                            {
                                eCode = (PelbeLix_SDK.E_ReturnCode)result;
                                if (ledTcSmallConMng != null)
                                {
                                    ledTcSmallConMng.PelbeLixCamId = this._logHandle;
                                }
                                if (ledTcStandardConMng != null)
                                {
                                    ledTcStandardConMng.PelbeLixCamId = this._logHandle;
                                }

                                // Stores this panel's handler under its camera handle in the
                                // shared table, before video starts.
                                DallaViaervices.HtPelbeLixCallBackDel[this._logHandle] = new video_PelbeLix_FGetImageCB2Delegate(video_PelbeLix_FGetImageCB2);

                                // Video goes into the panel whose window handle Init captured; a
                                // failure here disconnects and deletes the camera again.
                                result = PelbeLix_SDK.Net_StartVideo(_logHandle, 0, this.videoHandle);
                                if (result != 0)
                                {
                                    PelbeLix_SDK.Net_DisConnCamera(_logHandle);
                                    PelbeLix_SDK.Net_DelCamera(_logHandle);
                                    DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, CmdResultState.csTimeout);
                                    DeviceConnected = false;
                                    logHandle = -1;
                                }
                                else
                                {
                                    DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceInfo, CmdResultState.csSuccess);
                                    DeviceConnected = true;
                                    setButtonEnable(true);
                                    //设置时间
                                    PelbeLix_SDK.T_DCTimeSetup timeSetup = new PelbeLix_SDK.T_DCTimeSetup();
                                    timeSetup.usYear = (ushort)DateTime.Now.Year;
                                    timeSetup.ucMonth = (byte)DateTime.Now.Month;
                                    timeSetup.ucDay = (byte)DateTime.Now.Day;
                                    timeSetup.ucHour = (byte)DateTime.Now.Hour;
                                    timeSetup.ucMinute = (byte)DateTime.Now.Minute;
                                    timeSetup.ucSecond = (byte)DateTime.Now.Second;
                                    timeSetup.ucTimeFmt = 0;
                                    timeSetup.ucDayFmt = 0;
                                    timeSetup.ucTimeZone = 20;
                                    PelbeLix_SDK.Net_TimeSetup(_logHandle, ref timeSetup);
                                    // The offline-client and image callback registrations run only
                                    // after video has started; the registration result is written
                                    // to the console but not checked.
                                    PelbeLix_SDK.Net_RegOffLineClient(this._logHandle);
                                    int regResult = PelbeLix_SDK.Net_RegImageRecv2(fGetImageCB2);
                                    Console.WriteLine("---InOutSign:" + channelInfo.InOutSign + " 线程ID:" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " regResult:" + regResult.ToString() + " 注册回调后-----相机句柄：" + _logHandle.ToString() + "-----time:" + System.DateTime.Now.ToString());
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                        sysExceptInfo.WriteExceptLogToTxt();
                    }
                }
            }
        }

        /// <summary>
        /// Stops video, disconnects and deletes the camera only when a handle exists; assigning -1
        /// through logHandle also disables the buttons. While the connect thread holds the lock
        /// it returns at once, and that thread releases the camera when its loop ends.
        /// </summary>
        private void videoClientClose()
        {
            if (!Monitor.TryEnter(this.PelbeLix_lock))
            {
                return;
            }
            if (this.logHandle >= 0 && _logHandle != -1)
            {
                try
                {
                    PelbeLix_SDK.Net_StopVideo(this._logHandle);
                    PelbeLix_SDK.Net_DisConnCamera(this._logHandle);
                    PelbeLix_SDK.Net_DelCamera(this._logHandle);
                    this.DeviceConnected = false;
                    this.logHandle = -1;
                }
                catch (Exception ex)
                {
                    SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                    sysExceptInfo.WriteExceptLogToTxt();
                }
            }
            Monitor.Exit(this.PelbeLix_lock);
        }

        /// <summary>
        /// 强制触发抓拍
        /// </summary>
        private void clientForceTrigger_PelbeLix()
        {
            // A snapshot is requested only while the camera is connected; otherwise the request is
            // dropped.
            if (this.logHandle < 0 || !DeviceConnected)
            {
                return;
            }

            try
            {
                PelbeLix_SDK.T_FrameInfo frameInfo = new PelbeLix_SDK.T_FrameInfo();
                PelbeLix_SDK.Net_ImageSnap(_logHandle, ref frameInfo);
                // 向相机发送信号，请求抓拍图片。 同时也会回调video_PelbeLix_FGetImageCB2 结简信息给此软件
            }
            catch (Exception ex)
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
        }

        #region -- 接收云迪相机推送的图片信息 -- 
        // 图片识别主动上传
        private int video_PelbeLix_FGetImageCB2(int tHandle,
                                               uint uiImageId,
                                               ref PelbeLix_SDK.T_ImageUserInfo2 tImageInfo,
                                               ref PelbeLix_SDK.T_PicInfo tPicInfo)
        {
            Console.WriteLine("---InOutSign:" + channelInfo.InOutSign + " 线程ID:" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + " 收到回调信息后-----相机句柄：" + _logHandle.ToString() + "-----time:" + System.DateTime.Now.ToString());
            if (tHandle != _logHandle)
            {
                return -1;
            }
            if (tImageInfo.ucViolateCode != (byte)PelbeLix_SDK.E_TrafficEvent.DC_NONE_VIOLATE)
            {
                return -1;
            }
            if (tPicInfo.ptPanoramaPicBuff == IntPtr.Zero || tPicInfo.uiPanoramaPicLen == 0)
            {
                return -1;
            }

            if (!Directory.Exists(strImageDir))
            {
                Directory.CreateDirectory(strImageDir);
            }
            bool isLockOn = false;
            try
            {
                Monitor.Enter("video_PelbeLix_FGetImageCB2", ref isLockOn);
                resultTime = DateTime.Now;
                // The plate bytes are decoded with the system default code page and trailing NULs
                // are stripped.
                string vehicleNo = System.Text.Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                string vehicleColor = string.Empty;
                // The vehicle size code is passed on unchanged as the vehicle type text.
                int vehicleType = tImageInfo.ucVehicleSize;
                // Each known plate colour code gets a colour name; any other code becomes "未识别".
                switch (tImageInfo.ucPlateColor)
                {
                    case (byte)PelbeLix_SDK.E_PLATECOLOR.DC_BLUE_PLATE:
                        vehicleColor = "蓝色";
                        break;
                    case (byte)PelbeLix_SDK.E_PLATECOLOR.DC_YELLOW_PLATE:
                        vehicleColor = "黄色";
                        break;
                    case (byte)PelbeLix_SDK.E_PLATECOLOR.DC_WHITE_PLATE:
                        vehicleColor = "白色";
                        break;
                    case (byte)PelbeLix_SDK.E_PLATECOLOR.DC_BLACK_PLATE:
                        vehicleColor = "黑色";
                        break;
                    case (byte)PelbeLix_SDK.E_PLATECOLOR.DC_GREEN_PLATE:
                        vehicleColor = "绿色";
                        break;
                    case (byte)PelbeLix_SDK.E_PLATECOLOR.DC_YELLOW_GREEN_PLATE:
                        vehicleColor = "黄绿";
                        break;
                    default:
                        vehicleColor = "未识别";
                        break;
                }
                byte[] byteData = new byte[tPicInfo.uiPanoramaPicLen];
                Marshal.Copy(tPicInfo.ptPanoramaPicBuff, byteData, 0, (int)tPicInfo.uiPanoramaPicLen);
                // Named by resultTime to the millisecond; FileMode.Create overwrites a file with
                // the same name, so two results in the same millisecond share one file.
                string vehicleImageFile = string.Format("{0}\\{1}.jpg", strImageDir, resultTime.ToLocalTime().ToString("yyyyMMddHHmmssfff"));
                FileStream writer = new FileStream(vehicleImageFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                writer.Write(byteData, 0, (int)tPicInfo.uiPanoramaPicLen);
                writer.Close();
                writer.Dispose();
                // Moves the image into the lane's folder and returns that source path; the path
                // handed on to the flow is then shortened by getImageFileName.
                string sourceImageFile = Tcc_MoveJpegFile.moveJpegImageFile(vehicleImageFile, channelInfo.ChannelName, vehicleNo); // 图片路径，车道，车牌

                vehicleImageFile = getImageFileName(vehicleImageFile);

                // 11 replaces the plate with the one from the payment screen. 10 marks a no-plate
                // snapshot: entrance and passage lanes take a number from ReadNoVehicleCount,
                // while exit lanes open the manual exit dialog and return without queuing a
                // result. Both force the colour to blue.
                if (signalFlat == 11)
                {
                    vehicleNo = lcdCarnum ;
                    vehicleColor = "蓝色";
                }
                else if (signalFlat == 10)
                {
                    vehicleColor = "蓝色";
                    if (this.channelInfo.InOutSign == "01" ||
                        this.channelInfo.InOutSign == "04")
                    {
                        var no = DallaViaervices.ReadNoVehicleCount();

                        vehicleNo = no;
                    }
                    if (this.channelInfo.InOutSign == "02" ||
                        this.channelInfo.InOutSign == "03")
                    {
                        signalFlat = 0;
                        noVehicleNoOut(vehicleColor, vehicleImageFile, sourceImageFile,vehicleType.ToString());
                        return 0;
                    }
                }
                // Cleared here so the next camera-pushed result keeps its recognised plate.
                signalFlat = 0;
                showVehicleNo(vehicleNo);

                var r = PlateResultData.GetPlateResult(vehicleNo, vehicleColor, vehicleImageFile, vehicleType.ToString(), resultTime, string.Empty, channelInfo, deviceInfo, 1);
                DataConvert_Thread.AddPlateResult(r);
            }
            finally
            {
                if (isLockOn)
                {
                    Monitor.Exit("video_PelbeLix_FGetImageCB2");
                }
            }
            // The short pause comes after the lock is released.
            Thread.Sleep(10);
            return 0;
        }
        #endregion -- 接收云迪相机推送的图片信息 -- 

        #endregion -- 视频处理 --

        private void sendPlateResultToFlow(Tcc_PlateResult plateResult)
        {
            try
            {
                PlateResultData plateResultData = new PlateResultData(plateResult);
                plateResultData.StartThread();
            }
            catch (Exception ex)
            {
                SysExceptInfo sysExceptInfo = new SysExceptInfo(ex);
                sysExceptInfo.WriteExceptLogToTxt();
            }
        }

        #region -- 按钮点击事件 -- 
        /// <summary>
        /// Allows one use per 3 seconds; Math.Abs also blocks after the clock moves back. The
        /// camera saves a JPEG, the image is moved into the lane folder and the manual open dialog
        /// is shown; if the save fails no dialog appears, though the debounce time is still
        /// updated.
        /// </summary>
        private void btOpenChannel_Click(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - openLastTime;
            if (Math.Abs(ts.TotalSeconds) < 3)
            {
                ShowTipMsg();
                return;
            }
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdk_pic", deviceInfo.DeviceIP);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            string vehicleImageFile = Path.Combine(dir, DateTime.Now.ToString("yyyy_MMdd_HHmm_ss_fff") + ".jpg");

            if (PelbeLix_SDK.Net_SaveJpgFile(_logHandle, vehicleImageFile) == 0 && File.Exists(vehicleImageFile))
            {
                string sourceImageFile = Tcc_MoveJpegFile.moveJpegImageFile(vehicleImageFile, channelInfo.ChannelName, "无"); // 图片路径，车道，车牌
                vehicleImageFile = getImageFileName(vehicleImageFile);
                manualOpenDoor(vehicleImageFile, sourceImageFile);
            }
            openLastTime = DateTime.Now;
        }

        /// <summary>
        /// Sends a close command right away, with no debounce and no image.
        /// </summary>
        private void btCloseChannel_Click(object sender, EventArgs e)
        {
            videoClientSetIOOutput(0, 0);
        }

        /// <summary>
        /// 人工开闸
        /// </summary>
        /// <param name="imgFileName">图片地址</param>
        private void manualOpenDoor(string imgFileName, string sourceImageFile)
        {
            this.imageFileName = imgFileName;
            this.sourceFileName = sourceImageFile;
            Thread thread = new Thread(manualOpenDoor);
            thread.Start();
        }

        /// <summary>
        /// Runs on a worker thread but shows the dialog through Invoke on the UI thread.
        /// OpenFormCount stays raised while it is open, so btManualInOut will not open a second
        /// manual dialog.
        /// </summary>
        private void manualOpenDoor()
        {
            MethodInvoker methodDelegate = new MethodInvoker(() =>
            {
                Report_SysLogService.SaveSysOptLog("人工开闸");
                using (ManualOpenDoorForm frmOpenDoor = new ManualOpenDoorForm())
                {
                    frmOpenDoor.Init(this.imageFileName, this.channelInfo, this.deviceInfo);
                    DallaViaervices.OpenFormCount++;
                    frmOpenDoor.ShowDialog();
                    frmOpenDoor.Dispose();
                    this.imageFileName = string.Empty;
                    DallaViaervices.OpenFormCount--;
                }
            });
            this.Invoke(methodDelegate);
        }

        /// <summary>
        /// signalFlat is set before the snapshot so the callback it triggers treats the result as a
        /// no-plate vehicle.
        /// </summary>
        private void btForceTrigger_Click(object sender, EventArgs e)
        {
            if (Math.Abs((DateTime.Now - this.forceOptLastTime).TotalSeconds) < 3)
            {
                ShowTipMsg();
                return;
            }
            signalFlat = 10;
            videoClientForceTrigger();

            this.forceOptLastTime = DateTime.Now;
        }      

        /// <summary>
        /// Skipped while any manual dialog is open; the debounce time moves only when the dialog
        /// path actually runs.
        /// </summary>
        private void btManualInOut_Click(object sender, EventArgs e)
        {
            if (Math.Abs((DateTime.Now - this.forceOptLastTime).TotalSeconds) < 3)
            {
                ShowTipMsg();
                return;
            }
            if (DallaViaervices.OpenFormCount <= 0)
            {
                manualInOut();

                this.forceOptLastTime = DateTime.Now;
            }
        }


        // 主动识别触发抓拍
        private void manualInOut()
        {
            if (deviceInfo == null)
            {
                return;
            }
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdk_pic", deviceInfo.DeviceIP);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            string vehicleImageFile = Path.Combine(dir, DateTime.Now.ToString("yyyy_MMdd_HHmm_ss_fff") + ".jpg");

            if (PelbeLix_SDK.Net_SaveJpgFile(_logHandle, vehicleImageFile) == 0 && File.Exists(vehicleImageFile))
            {
                string sourceImageFile = Tcc_MoveJpegFile.moveJpegImageFile(vehicleImageFile, channelInfo.ChannelName, "无"); // 图片路径，车道，车牌
                vehicleImageFile = getImageFileName(vehicleImageFile);
                if (DallaViaervices.OpenFormCount <= 0)
                {
                    this.imageFileName = vehicleImageFile;
                    this.sourceFileName = sourceImageFile;
                    string cardTypeCode = string.Empty;
                    getSelectVehicleNo(vehicleImageFile, sourceImageFile, string.Empty, out cardTypeCode);
                }
            }
        }

        /// <summary>
        /// Turns a path that contains the device IP into DeviceIP\yyyy-MM-dd_HH\file name, using
        /// the current hour rather than the file's own time. A path without the IP is returned
        /// unchanged; an exception returns whatever was built so far, which is empty if the file
        /// name was never reached.
        /// </summary>
        private string getImageFileName(string sourceFileName)
        {
            string imgFileName = string.Empty;
            try
            {
                int idx = sourceFileName.IndexOf(deviceInfo.DeviceIP);
                if (idx < 0)
                {
                    return sourceFileName;
                }
                string relativePath = Path.Combine(deviceInfo.DeviceIP, DateTime.Now.ToString("yyyy-MM-dd_HH"));
                imgFileName = Path.GetFileName(sourceFileName);
                if (imgFileName != null && !imgFileName.Equals(string.Empty))
                {
                    imgFileName = Path.Combine(relativePath, imgFileName);
                }
                return imgFileName;
            }
            catch
            {
                return imgFileName;
            }
        }

        // 出口无车牌无驶离车辆，手工获取车牌
        private void noVehicleNoOut(string vehicleColor, string vehicleImageFile, string sourceImageFile,string vehicleType)
        {
            Thread th = new Thread(() =>
            {
                string cardTypeCode = string.Empty; //无牌，临时卡，带收费无牌，非收费无牌
                string vehicleNo = string.Empty;

                MethodInvoker methodDelegate = new MethodInvoker(() =>
                {
                    using (ManualOutForm form = new ManualOutForm())
                    {
                        form.Init(vehicleImageFile, sourceImageFile, "无", channelInfo.AreaID);
                        DallaViaervices.OpenFormCount++;
                        var dRes = form.ShowDialog();
                        if (dRes == DialogResult.OK)
                        {
                            vehicleNo = form.CurItemInfo.VehicleNo;

                            // The number is formatted as two uppercase hex digits, for example 10
                            // becomes "0A".
                            cardTypeCode = form.CurItemInfo.CardTypeCode.ToString("X2");     // 车辆类型 1为免费车，2为政策车， 3时长月卡车，4次数月卡车，5为储值卡车
                            if (vehicleNo == string.Empty)
                            {
                                DallaViaervices.OpenFormCount--;
                                return;
                            }

                            resultTime = DateTime.Now;
                            var r = PlateResultData.GetPlateResult(vehicleNo, vehicleColor, vehicleImageFile, vehicleType, resultTime, DateFormat.getNowFormatTime(), channelInfo, deviceInfo, 2);
                            r.ManualVehicleNo = true;
                            r.CardTypeCode = cardTypeCode;
                            DataConvert_Thread.AddPlateResult(r);
                        }
                        else
                        {
                            Tcc_MoveJpegFile.DeleteTempFile(sourceImageFile);
                        }
                        DallaViaervices.OpenFormCount--;
                    }
                });

                this.BeginInvoke(methodDelegate);
            });
            th.Start();
        }

        /// <summary>
        /// Shows the plate, then queues a manual result using the image stored in imageFileName and
        /// a fixed blue colour. An empty plate only clears the display.
        /// </summary>
        private void doManualToFlows(string vehicleNo, string cardTypeCode)
        {
            currentVehicleNo = vehicleNo;
            this.showVehicleNo(vehicleNo);
            if (vehicleNo == string.Empty)
            {
                return;
            }

            resultTime = DateTime.Now;
            // Type "17" goes to plates longer than 8 characters when they start with "WJ", and to
            // other plates longer than 7; for example an 8-character plate without "WJ" gives
            // "17", a 7-character one gives "1".
            string vehicleType = "1";
            if (vehicleNo.Substring(0, 2).Equals("WJ"))
            {
                if (vehicleNo.Length > 8)
                {
                    vehicleType = "17";
                }
            }
            else if (vehicleNo.Length > 7)
            {
                vehicleType = "17";
            }
            var r = PlateResultData.GetPlateResult(vehicleNo, "蓝色", this.imageFileName, vehicleType, resultTime, DateFormat.getNowFormatTime(), channelInfo, deviceInfo, 2);
            r.ManualVehicleNo = true;
            r.CardTypeCode = cardTypeCode;
            DataConvert_Thread.AddPlateResult(r);
        }

        /// <summary>
        /// Picks the dialog from the lane kind: entrance and passage use ManualInForm, exits ("02",
        /// "03") use ManualOutForm. Invoke waits for the dialog, so the returned plate is what the
        /// operator entered; any other lane kind opens nothing and returns an empty plate.
        /// </summary>
        private string getSelectVehicleNo(string imgFileName, string sourceImageFile, string noVehicleNo, out string cardTypeCode)
        {
            string vehicleNo = string.Empty;
            cardTypeCode = "36";
            string codeType = "36";
            switch (channelInfo.InOutSign)
            {
                case "01":
                case "04":
                    {
                        MethodInvoker methodDelegate = new MethodInvoker(() =>
                     {
                         using (ManualInForm form = new ManualInForm())
                         {
                             Thread.Sleep(200);
                             form.Init(imgFileName, sourceImageFile);
                             DallaViaervices.OpenFormCount++;
                             if (form.ShowDialog() == DialogResult.OK)
                             {
                                 vehicleNo = form.VehicleNo;
                                 codeType = form.CardTypeCode;

                                 doManualToFlows(vehicleNo, codeType);
                             }
                             else
                             {
                                 // Cancelling deletes the moved source image so abandoned manual
                                 // captures are not kept.
                                 Tcc_MoveJpegFile.DeleteTempFile(sourceImageFile);
                             }
                             form.Dispose();
                             DallaViaervices.OpenFormCount--;
                         }
                     });
                        this.Invoke(methodDelegate);
                    }
                    break;
                case "02":
                case "03":
                    {
                        MethodInvoker methodDelegate = new MethodInvoker(() =>
                     {
                         using (ManualOutForm form = new ManualOutForm())
                         {
                             form.Init(imgFileName, sourceImageFile, noVehicleNo, channelInfo.AreaID);
                             DallaViaervices.OpenFormCount++;
                             if (form.ShowDialog() == DialogResult.OK)
                             {
                                 vehicleNo = form.CurItemInfo.VehicleNo;
                                 codeType = form.CurItemInfo.CardTypeCode.ToString("X2");

                                 doManualToFlows(vehicleNo, codeType);
                             }
                             else
                             {
                                 Tcc_MoveJpegFile.DeleteTempFile(sourceImageFile);
                             }
                             form.Dispose();
                             DallaViaervices.OpenFormCount--;
                         }
                     });
                        this.Invoke(methodDelegate);
                    }
                    break;
            }
            return vehicleNo;
        }
        #endregion -- 按钮点击事件 --

        /// <summary>
        /// 断开线路，并初始化连接线程
        /// </summary>
        public void StartExitConnect()
        {
            // Stops only the LCD manager; the camera and the other displays keep running.
            if (this.lcdmng != null) { this.lcdmng.StopFlag = true; }
        }

        /// <summary>
        /// 断开线路,以备关闭软件
        /// </summary>
        public void DisconnectDevice()
        {
        }

        #region -- 视频处理 -- 
        public void RealPlay_Stop()
        {
        }

        /// <summary>
        /// Shown only while the timer is off, so repeated clicks do not extend it. The label is
        /// made as wide as the panel, which puts Left at 0, and is centred vertically; three 1000
        /// ms ticks hide it after about 3 seconds.
        /// </summary>
        private void ShowTipMsg()
        {
            if (!this.timeTip.Enabled)
            {
                this.lblMessage.Width = this.Width;
                this.lblMessage.Left = (this.Width - this.lblMessage.Width) / 2;
                this.lblMessage.Top = (this.Height - this.lblMessage.Height) / 2;
                this.lblMessage.Visible = true;
                tipTime = 3;
                this.timeTip.Enabled = true;
            }
        }

        /// <summary>
        /// Counts down the seconds left and hides the label at zero.
        /// </summary>
        private void timeTip_Tick(object sender, EventArgs e)
        {
            tipTime--;
            if (tipTime <= 0)
            {
                this.timeTip.Enabled = false;
                this.lblMessage.Visible = false;
            }
        }

        // 调整视频组件大小
        private void video_PelbeLix_Client1_Resize(object sender, EventArgs e)
        {
            resetCaptureSize();
        }

        #endregion -- 视频处理 -- 

        #region 初始化证件识别仪
        /// <summary>
        /// Exit lanes with a capture device log in through the ActiveX control, on port 80 unless
        /// the device has its own port. On success the control shows live view and
        /// SnapCaptureIDCard is stored in HtCaptureData under the main device IP.
        /// </summary>
        private void initSnapCapture()
        {
            if (channelInfo.DeviceCaptue != Guid.Empty)
            {
                captureDeviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(channelInfo.DeviceCaptue);
                if (captureDeviceInfo != null && channelInfo.InOutSign == "02")
                {
                    string userName = Tcc_GeneralParams.GetTccGeneralParam("LoginCameraName");
                    string pwd = Tcc_GeneralParams.GetTccGeneralParam("LoginCameraPwd");
                    short port = 80;
                    if (captureDeviceInfo.DevicePort != 0)
                    {
                        port = (short)captureDeviceInfo.DevicePort;
                    }
                    captureHandler = axLPKernelExActive1.Vz_Login(captureDeviceInfo.DeviceIP, port, userName, pwd, true, userName, pwd, true, 0);
                    if (captureHandler > 0)
                    {
                        DallaViaervices.SaveDeviceLogInfo(channelInfo, captureDeviceInfo, CmdResultState.csSuccess);
                        axLPKernelExActive1.Visible = true;
                        axLPKernelExActive1.Vz_StartRealplay(captureHandler, 0, 0);
                        DallaViaervices.HtCaptureData[this.deviceInfo.DeviceIP] = new SnapIDCardDelegate(SnapCaptureIDCard);
                    }
                }
            }
        }

        /// <summary>
        /// Saves a frame under CUR_IMAGEHEAD\yyyyMMdd\capture device IP, named to the second, and
        /// stamps the lane and plate onto it. On success the HtCaptureData entry for this lane then
        /// holds the image path instead of the delegate; errors are shown in a message box.
        /// </summary>
        private void SnapCaptureIDCard(string vehicleNo)
        {
            try
            {
                if (captureHandler > 0 )
                {
                    string captureImageName = Path.Combine(ImageHelper.CUR_IMAGEHEAD, DateTime.Now.ToString("yyyyMMdd"), captureDeviceInfo.DeviceIP);
                    if (!Directory.Exists(captureImageName)) { Directory.CreateDirectory(captureImageName); }
                    captureImageName = Path.Combine(captureImageName, DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg");
                    if (axLPKernelExActive1.Vz_CapturePic(captureHandler, 0, captureImageName) == 0)
                    {
                        Tcc_UserLibriary.PicThumbnail.SetPicDescription(captureImageName, channelInfo.ChannelName, vehicleNo, 18, 920);
                        DallaViaervices.HtCaptureData[this.deviceInfo.DeviceIP] = captureImageName;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓拍证件出现异常" + ex.Message);
            }
        }
        /// <summary>
        /// Double-click toggles the capture view between filling the panel and its corner size.
        /// </summary>
        private void axLPKernelExActive1_OnDblClick(object sender, EventArgs e)
        {
            if (axLPKernelExActive1.Dock == DockStyle.Fill)
            {
                axLPKernelExActive1.Dock = DockStyle.None;
                resetCaptureSize();
            }
            else
            {
                axLPKernelExActive1.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// Sets the capture view to one third of the panel and places it top-right; for a 488×385
        /// panel that is 162×128 at Left 326.
        /// </summary>
        private void resetCaptureSize()
        {
            axLPKernelExActive1.Width = this.Width / 3;
            axLPKernelExActive1.Height = this.Height / 3;
            axLPKernelExActive1.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            axLPKernelExActive1.Top = 0;
            axLPKernelExActive1.Left = this.Width - axLPKernelExActive1.Width;
        }
        #endregion



        /// <summary>
        /// 刷新小屏
        /// </summary>
        private void sendLCDVehicleNo(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo, int type)
        {
            if (lcdmng != null)
            {
                if (type == 99)
                {
                    if (transitInfo.InInfo != null)
                    {
                        DallaVia.LcdManager.LcdQrcode lcdQrcode = new DallaVia.LcdManager.LcdQrcode();
                        lcdQrcode.carnum = transitInfo.PlateResult.VehicleNo;
                        lcdQrcode.in_time = transitInfo.InInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss");
                        lcdQrcode.order_id = transitInfo.InInfo.RecordID.ToString();
                        lcdQrcode.sfmoney = (int)(outInfo.ChargeMoney * 100);
                        lcdQrcode.timeLength = outInfo.TimeLength;
                        if (Tcc_GeneralParams.GetTccGeneralParam("CcbJhPay").Equals("1"))
                        {
                            string tccid = transitInfo.InInfo.RecordID.ToString().ToLower();
                            for (int i = 0; i < 40; i++)
                            {
                                if (DallaViaervices.HtCodeUrl.ContainsKey(tccid))
                                {
                                    lcdQrcode.code_url = DallaViaervices.HtCodeUrl[tccid].ToString();
                                    DallaViaervices.HtCodeUrl.Remove(tccid);
                                    break;
                                }
                                Thread.Sleep(50);
                            }
                            SysExceptInfo.WriteLogToTxt("code_url:" + lcdQrcode.code_url);
                        }
                        lcdmng.playSound("", "", Newtonsoft.Json.JsonConvert.SerializeObject(lcdQrcode), 99);
                    }
                }
                else
                {
                    lcdmng.playSound(transitInfo, transitState, outInfo);
                }
            }

        }

        /// <summary>
        /// The plate is stored before the snapshot so the callback, seeing signalFlat 11, uses it
        /// as the result plate.
        /// </summary>
        private void LCDNoCarNumIn(string carnum)
        {
            lcdCarnum = carnum;
            signalFlat = 11;
            videoClientForceTrigger();
        }
         /// <summary>
        /// 手机付款
        /// </summary>
        /// <param name="carnum"></param>
        /// <param name="Money"></param>
        private void MobileTelNo(string carnum, int Money)
        {
            lcdCarnum = carnum;
            signalFlat = 11;
            videoClientForceTrigger();
        }
        /// <summary>
        /// Opens the terminal on the port configured for this channel; the 32-byte buffer passed to
        /// TWOpen is freed right after the call, and only a 0 result stores the device ID in
        /// AliPosId.
        /// </summary>
        private void StartAliPosPay()
        {
            SysExceptInfo.WriteLogToTxt("启动支付宝小蓝盒支付Thread");
            string com = DallaViaervices.AliPos[channelInfo.ChannelID.ToString()].ToString();
            IntPtr RetData = Marshal.AllocHGlobal(32);
            var Result = EPayClient.sdk.TWParkDev.TWOpen(com, 5566, RetData, ref aliDevId);
            Marshal.FreeHGlobal(RetData);
            if (Result == 0)
            {
                SysExceptInfo.WriteLogToTxt("支付宝小蓝盒启动成功");
                DallaViaervices.AliPosId.Add(channelInfo.ChannelID.ToString(), aliDevId);
            }
            else
            {
                SysExceptInfo.WriteLogToTxt("支付宝小蓝盒启动失败:" + Result);
            }
        }
    }
}
