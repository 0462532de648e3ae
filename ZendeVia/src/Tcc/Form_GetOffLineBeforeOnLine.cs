/*
 * Pulls offline entry and exit records from every lane camera and stores them. Load gathers the
 * channels, registers a JPEG callback and a shared message buffer with White_List_SDK, then opens
 * a modal progress dialog whose work delegate visits the channels one by one. Model 01/04 devices
 * are read by index: entry lanes through getParkingRecord, exit lanes through getChargeRecord,
 * which also deletes what it handled from the camera. Model 11 devices push records through two
 * PelbeLix_SDK callbacks while the worker waits for a quiet period. Requested pictures come back
 * later as window messages, which DefWndProc files and attaches to the saved rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DallaVia;
using System.Threading;
using Db_Services;
using Db_Models;
using Db_Modelso.Report;
using Db_Modelso.Lantalia;
using Tcc_UserLibriary.CommFun;
using System.IO;
using DallaVia.Threads;
using ZendeVia.Tcc;
using Tcc_UserLibriary;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Has no controls of its own. Its window handle is passed to the White_List_SDK callback
    /// registration and DefWndProc handles the picture messages, so the form has to stay alive
    /// until every channel is finished. Load runs the whole job synchronously and then closes the
    /// form.
    /// </summary>
    public class Form_GetOffLineBeforeOnLine : Form
    {
        #region 私有字典
        /// <summary>
        /// Filled once by initListView in Load and iterated in order by doGetOffLine. Each
        /// channel's DeviceMain decides which device is connected, so the list must be set before
        /// doOffLine runs.
        /// </summary>
        private List<Tcc_ChannelInfo> channelList;
        Tcc_ChannelInfoService channelDataService;
        Report_VehicleInOutService inOutService;
        /// <summary>
        /// IP of the device currently being extracted. moveJpegImageFile only relocates files whose
        /// path contains it, and the PelbeLix callbacks use it for their image folder and channel
        /// lookup. For model 01/04 devices it is assigned before getParkingRecord or getChargeRecord
        /// runs, so during those calls it holds the IP of the device being read. For model 11 it is
        /// set before the wait loop, while callbacks are
        /// arriving.
        /// </summary>
        private string CurrentDeviceIp = string.Empty;
        private bool ProcessFlag = true;
        /// <summary>
        /// Passed unchanged as the flag argument of every White_List_SDK count and fetch call, so
        /// the count call and the by-index fetches differ only in the index.
        /// </summary>
        private int OffLineFlag = 1;
        /// <summary>
        /// Kept as a field because native code holds the callback pointer after registration; a
        /// delegate held only in a local could be garbage-collected while the SDK still calls it.
        /// UnregisterCallBackFunction needs this same instance.
        /// </summary>
        private White_List_SDK.GetSaveJpegDataCallback m_pGetSaveJpegCallBack;
        /// <summary>
        /// 脱机记录消息内存：按指针保存并释放(64位进程中指针放不进int)
        /// </summary>
        private IntPtr offlineRecordMsgMemory = IntPtr.Zero;
        /// <summary>
        /// Progress dialog created by doOffLine. Extraction code writes LabelStr and then calls
        /// Worker.ReportProgress to show it. Direct changes to progressBar.Maximum are posted with
        /// BeginInvoke because the bar belongs to the dialog's UI thread.
        /// </summary>
        private Form_Progress progess;
        private string CurChannelName = string.Empty;
        /// <summary>
        /// Time window in yyyyMMddHHmmss form. doOffLine sets it before any device is contacted,
        /// and it is passed to every count and fetch call.
        /// </summary>
        private string OffLineBegTime;
        private string OffLineEndTime;
        private String _imageSavePath = String.Empty;
        /// <summary>
        /// Result of PelbeLix_SDK.Net_Init; -1 means it has not been called yet. Whatever Net_Init
        /// returns is kept, so initialization is attempted at most once per form. After a rejected
        /// value, later connects skip straight to Net_AddCamera.
        /// </summary>
        private int PelbeLix_SDK_Init = -1;
        /// <summary>
        /// Idle countdown for model 11 devices. doGetOffLine sets it to MAX_PelbeLix_SDK and
        /// decrements it every 100 ms. Each PelbeLix callback resets it to the maximum, so the device
        /// stays connected until no callback has arrived for the whole window.
        /// </summary>
        private int PelbeLix_SDK_Over = 0;
        /// <summary>
        /// At 100 ms per tick, 30 gives a quiet window of about 3 seconds. A device whose callbacks
        /// never start is disconnected after roughly 3 s, and a callback arriving at tick 25 moves
        /// the disconnect to about 3 s after that callback.
        /// </summary>
        private int MAX_PelbeLix_SDK = 30;
        /// <summary>
        /// Each callback type has its own lock. Image callbacks are serialized with each other and
        /// pay-record callbacks with each other, but an image callback and a pay-record callback
        /// can run at the same time.
        /// </summary>
        private object objGetOffLineImageCBLock = new object();
        private object objGetOffLinePayRecordCBLock = new object();
        private System.ComponentModel.IContainer components;
        #endregion

        #region 变量
        /// <summary>
        /// Static record structs and byte buffers, each buffer sized with Marshal.SizeOf of its
        /// matching struct so it holds exactly one struct. They are shared by every instance of
        /// this form.
        /// </summary>
        static White_List_SDK.payload_man_get_parking_one_record_ex parkingRecord = new White_List_SDK.payload_man_get_parking_one_record_ex();
        /// <summary>
        /// Used only as the source from which getParkingRecord rebuilds parkingRecord before each
        /// by-index fetch.
        /// </summary>
        static byte[] inRecordBuffer = new byte[Marshal.SizeOf(parkingRecord)];
        static White_List_SDK.payload_man_get_charge_one_record_ex chargeRecord = new White_List_SDK.payload_man_get_charge_one_record_ex();
        static byte[] infoBuffer = new byte[Marshal.SizeOf(chargeRecord)];
        /// <summary>
        /// recvMsgBuffer receives the COPYDATASTRUCT that a message-74 LParam points to. DefWndProc
        /// overwrites it for every such message, which works because window messages are handled
        /// one at a time on the UI thread.
        /// </summary>
        static IPNC_SDK.COPYDATASTRUCT recvMsgBody = new IPNC_SDK.COPYDATASTRUCT();
        static byte[] recvMsgBuffer = new byte[Marshal.SizeOf(recvMsgBody)];
        /// <summary>
        /// Receives the payload that recvMsgBody.lpData points to when dwData is 6. Its size sets
        /// how many bytes Marshal.Copy reads from that pointer.
        /// </summary>
        static White_List_SDK.OffLineRecord_Ex offLineRecord_Ex = new White_List_SDK.OffLineRecord_Ex();
        static byte[] recvMsgBodyBuffer_p = new byte[Marshal.SizeOf(offLineRecord_Ex)];
        /// <summary>
        /// Callback delegates for PelbeLix_SDK, kept in fields so the native side keeps a live
        /// target. They are created once while null and registered on every successfully
        /// connected handle of this form.
        /// </summary>
        private DallaVia.SDK_PelbeLix.PelbeLix_SDK.FGetOffLineImageCBEx fGetOffLineImageCBExRouter = null;
        private DallaVia.SDK_PelbeLix.PelbeLix_SDK.FGetOffLinePayRecordCB fGetOffLinePayRecordCBRouter = null;
        #endregion

        /// <summary>
        /// Only sets the icon. All work starts from the Load handler wired in InitializeComponent.
        /// </summary>
        public Form_GetOffLineBeforeOnLine()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }

        /// <summary>
        /// Resolved lazily from Data_Provide on first read and then cached; the setter replaces the
        /// cached instance.
        /// </summary>
        private Tcc_ChannelInfoService ChannelDataService
        {
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
            set { channelDataService = value; }
        }

        /// <summary>
        /// Same lazy pattern. saveChargeRecord uses it for the duplicate check on OutTimeStamp and
        /// VehicleNo.
        /// </summary>
        private Report_VehicleInOutService InOutService
        {
            get
            {
                if (inOutService == null)
                {
                    inOutService = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
                }
                return inOutService;
            }
            set { inOutService = value; }
        }

        /// <summary>
        /// Configured image folder, read from the ImageSavePath general parameter on first use.
        /// </summary>
        private string imageSavePath
        {

            get
            {
                // string.Empty means not loaded yet. An empty configured value falls back to the
                // fixed default, so the parameter lookup is not repeated on later reads.
                if (_imageSavePath == string.Empty)
                {
                    //文件保存的真实路径
                    //获取配置项，图片保存的位置
                    _imageSavePath = Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath");
                    if (_imageSavePath == string.Empty)
                    {
                        _imageSavePath = @"D:\Pic\";
                    }
                }
                return _imageSavePath;
            }
        }

        //查询较验卡等车道
        private void initListView()
        {
            // Loads the channels through Tcc_DevicesThread.SearchChannelInfo. With an empty list
            // no device is contacted, and doGetOffLine only shows its completion message.
            channelList = Tcc_DevicesThread.SearchChannelInfo();
        }

        //初始化脱机上下视频资源
        private void Init_OffLine()
        {
            // The delegate is stored in the field before registration, so the registered instance
            // is also the one later unregistered.
            m_pGetSaveJpegCallBack = new White_List_SDK.GetSaveJpegDataCallback(GetSaveJpegDataCallback);
            RegisterOffLineCallBackFunction();
        }

        //提取脱机记录
        private void RegisterOffLineCallBackFunction()
        {
            // Registers the JPEG callback with this form's Handle. Reading Handle here creates the
            // window handle during Load if it does not exist yet.
            long result = White_List_SDK.WHITE_LIST_API_RegisterGetSaveJpegCallBack(m_pGetSaveJpegCallBack, 1, Handle);
            //注册点击提取脱机和视频记录广播消息的编号   脱机录像20150810
            offlineRecordMsgMemory = Marshal.AllocHGlobal(1024);
            White_List_SDK.m_hOfflineRecordMsgMemoryHandle = unchecked((int)offlineRecordMsgMemory.ToInt64());
            // Hands the SDK the 1024-byte unmanaged block allocated on the line above. The pointer
            // is stored as an int in White_List_SDK and freed in UnregisterCallBackFunction.
            result = White_List_SDK.WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle(White_List_SDK.m_hOfflineRecordMsgMemoryHandle);
        }

        //注销脱机资源
        private void UnregisterCallBackFunction()
        {
            // Frees the block only while the stored value is positive, then zeroes it, so a second
            // call does not free the same block twice.
            if (offlineRecordMsgMemory != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(offlineRecordMsgMemory);
                offlineRecordMsgMemory = IntPtr.Zero;
                White_List_SDK.m_hOfflineRecordMsgMemoryHandle = 0;
            }
            // Unregisters the same delegate instance that was registered. doGetOffLine calls this
            // after the last channel, before Load closes the form.
            long result = White_List_SDK.WHITE_LIST_API_UnregisterGetSaveJpegCallBack(m_pGetSaveJpegCallBack);
        }

        //回调返回出入口机的图片
        private void GetSaveJpegDataCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser)
        {
            // Copies the native JPEG into a managed array and writes it to a file on the C: root
            // named after the current tick count. The path is stored in
            // White_List_SDK.m_strJpegSavePath.
            White_List_SDK.m_strJpegSavePath = "c:\\" + DateTime.Now.Ticks + ".jpg";
            byte[] dataBuffer = new byte[dwBufSize];
            Marshal.Copy(pRecvDataBuffer, dataBuffer, 0, dataBuffer.Length);
            FileStream fs = File.Create(White_List_SDK.m_strJpegSavePath);
            fs.Write(dataBuffer, 0, dwBufSize);
            fs.Close();
        }

        //取相机入场记录
        private void getParkingRecord(string deviceIp)
        {
            // Reads entry records from an entry-lane camera. It asks for the count within the time
            // window, sets the bar maximum, and fetches each index. For each record it decodes the
            // byte fields, stores or merges an entry row and requests the picture. It then
            // disconnects. Pictures come back later through DefWndProc and updateInImage. When the
            // count call does not return S_OK, the device is only disconnected.
            int recordNumdNum = 0;
            try
            {
                //读取出入口记录，返回记录条数
                if (White_List_SDK.WHITE_LIST_API_GetParkingRecordNum_Ex(deviceIp, OffLineBegTime, OffLineEndTime, OffLineFlag, ref recordNumdNum) == IPNC_SDK.S_OK)
                {
                    // progressBar belongs to the UI thread, so the new maximum is posted there.
                    // The 500 ms pause gives the posted change time to apply before progress
                    // values up to the count are reported.
                    MethodInvoker act = delegate()
                    {
                        progess.progressBar.Maximum = recordNumdNum;
                    };
                    this.BeginInvoke(act);
                    Thread.Sleep(500);
                    // A zero count skips straight to the completion and disconnect messages.
                    if (recordNumdNum > 0)
                    {
                        for (int i = 0; i < recordNumdNum; i++)
                        {
                            ProcessFlag = false;
                            // Rebuilds the ref argument from inRecordBuffer through
                            // ByteToParkingRecord on every index, so the SDK fills a freshly built
                            // struct instead of the previous record.
                            parkingRecord = new White_List_SDK.payload_man_get_parking_one_record_ex();
                            parkingRecord = (White_List_SDK.payload_man_get_parking_one_record_ex)DallaVia.Sdk_F.ByteToStruct.ByteToParkingRecord(inRecordBuffer);
                            //通过条目的下标，读取某条出入记录	
                            if (White_List_SDK.WHITE_LIST_API_GetParkingRecord_ByIndex_Ex(deviceIp, i, OffLineBegTime, OffLineEndTime, OffLineFlag, ref parkingRecord) == IPNC_SDK.S_OK)
                            {
                                //获取到出入口记录
                                int strEntranceNoLen = DownVideoF.GetByteArrayStrLen(parkingRecord.info.entrancePlateNo, parkingRecord.info.entrancePlateNo.GetLength(0));
                                // Each field is a fixed-size byte array. GetByteArrayStrLen
                                // supplies how many bytes to decode, and Encoding.Default decodes
                                // them with the system ANSI code page.
                                string strEntranceNo = Encoding.Default.GetString(parkingRecord.info.entrancePlateNo, 0, strEntranceNoLen);
                                int strEntranceTimeLen = DownVideoF.GetByteArrayStrLen(parkingRecord.info.entranceTime, parkingRecord.info.entranceTime.GetLength(0));
                                string strEntranceTime = Encoding.Default.GetString(parkingRecord.info.entranceTime, 0, strEntranceTimeLen);
                                int strEntranceIpLen = DownVideoF.GetByteArrayStrLen(parkingRecord.info.entranceIp, parkingRecord.info.entranceIp.GetLength(0));
                                string strEntranceIp = Encoding.Default.GetString(parkingRecord.info.entranceIp, 0, strEntranceIpLen);
                                // The card type number becomes a string that serves as plateInfo's
                                // starting CardTypeCode, used when the vehicle is not registered.
                                string strCardType = DownVideoF.GetStrCardType(parkingRecord.info.cardType);//卡类编号转卡类名称
                                string topicName = string.Empty;
                                // The parsed entry time is passed to GetPlateResult and compared
                                // with the vehicle's validity period below.
                                DateTime enterTime = White_List_SDK.GetFormatTime(strEntranceTime);
                                //通过IP地址取出相机
                                Tcc_DeviceInfo inDevice = Tcc_DeviceInfoService.ReadInfoByIP(strEntranceIp);
                                // The channel comes from the entrance IP inside the record, not
                                // from the connected device. If that device or its channel is not
                                // configured, the record is skipped with no save and no progress
                                // update.
                                Tcc_ChannelInfo inChannle = null;
                                if (inDevice != null)
                                {
                                    inChannle = DallaViaervices.ReadChannelInfo(inDevice.DeviceID);
                                    if (inChannle != null)
                                    {
                                        // Looks for an entry row already open for this plate in
                                        // the same area. Whether one exists decides between a
                                        // plain insert and the merge below.
                                        Report_VehicleInInfo oneInInfo = DallaViaervices.ReadVehicleInInfo(inChannle.AreaID, strEntranceNo);
                                        Tcc_PlateResult plateInfo;
                                        plateInfo = PlateResultData.GetPlateResult(strEntranceNo, "蓝色", topicName, "1", enterTime, strEntranceTime, (Tcc_ChannelInfo)inChannle, (Tcc_DeviceInfo)inDevice, 2);
                                        plateInfo.CardTypeCode = strCardType;
                                        plateInfo.RecordType = "0"; //入场记录

                                        Tcc_AreaInfo areaInfo = Tcc_AreaInfoService.ReadAreaInfo(inChannle.AreaID);
                                        Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(plateInfo.VehicleNo);
                                        Pub_UseBaseInfo userInfo = null;
                                        string tempTypeName = string.Empty;
                                        // Card type rule: inside the vehicle's BeginDate..EndDate
                                        // the registered type is used. Outside it, types 33, 34,
                                        // 35 and 3A are kept and every other type is mapped
                                        // through GetMonthToTempCardTypeCode, which also fills
                                        // tempTypeName. An unregistered vehicle keeps the type
                                        // from the camera record.
                                        if (vehicleInfo != null)
                                        {
                                            if (enterTime >= vehicleInfo.BeginDate && enterTime <= vehicleInfo.EndDate)
                                            {
                                                plateInfo.CardTypeCode = vehicleInfo.CardTypeCode;
                                            }
                                            else
                                            {
                                                switch (vehicleInfo.CardTypeCode)
                                                {
                                                    case "33":
                                                    case "34":
                                                    case "35":
                                                    case "3A":
                                                        {
                                                            plateInfo.CardTypeCode = vehicleInfo.CardTypeCode;
                                                        }
                                                        break;
                                                    default:
                                                        {
                                                            plateInfo.CardTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out tempTypeName);
                                                        }
                                                        break;
                                                }
                                            }

                                            userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);
                                        }
                                        // Built from the plate result, the area, the user (null
                                        // for unregistered vehicles) and the logged-in operator.
                                        // The assignments below override what the constructor
                                        // derived.
                                        Report_VehicleInInfo newInInfo = new Report_VehicleInInfo(plateInfo, areaInfo, userInfo, Pub_OptInfoService.CurOptInfo);
                                        // A name returned by the month-to-temporary mapping takes
                                        // precedence over the catalogue lookup.
                                        if (tempTypeName != string.Empty)
                                        {
                                            newInInfo.UserTypeName = tempTypeName;
                                        }
                                        else
                                        {
                                            // The catalogue is searched by the uppercase hex form
                                            // of the numeric CardTypeCode; for example 58 becomes
                                            // "3A" and 54 becomes "36".
                                            newInInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(Convert.ToString(newInInfo.CardTypeCode, 16).ToUpper());
                                        }
                                        // Suffix and remark let offline entries be told apart from
                                        // live ones in the stored rows.
                                        newInInfo.InChannelName = newInInfo.InChannelName + "(脱机)";
                                        newInInfo.Remark = "脱机入场";
                                        // No open entry: the record is inserted and the camera is
                                        // asked for its picture. The picture later arrives as a
                                        // message with dwData 6 and is attached by updateInImage,
                                        // which finds the row by plate and entry time.
                                        if (oneInInfo == null)
                                        {
                                            DallaViaervices.SaveVehicleInInfo(newInInfo);
                                            //上传记录图片
                                            White_List_SDK.WHITE_LIST_API_GetParkingRecordPicture(deviceIp, strEntranceTime, strEntranceNo);
                                        }
                                        else
                                        {
                                            // An entry is already open, so only one of the two
                                            // stays open, and the older one becomes a pass-through
                                            // in/out row with equal entry and exit times. Example:
                                            // an open entry at 10:00 and an offline entry at 09:30
                                            // turns the 09:30 entry into the pass-through row and
                                            // leaves 10:00 open. With the times reversed, the old
                                            // entry is archived, deleted and replaced by the
                                            // offline one.
                                            Report_VehicleInOutInfo outInfo = new Report_VehicleInOutInfo();
                                            if (oneInInfo.InTime > newInInfo.InTime)
                                            {
                                                outInfo.AreaID = newInInfo.AreaID;
                                                outInfo.AreaName = newInInfo.AreaName;
                                                outInfo.CardNo = newInInfo.CardNo;
                                                // CardTypeCode is numeric on the entry row but a hex
                                                // string on the in/out row, so 54 is stored as "36".
                                                outInfo.CardTypeCode = newInInfo.CardTypeCode.ToString("X");
                                                outInfo.DeptName = newInInfo.DeptName;
                                                outInfo.InChannelName = newInInfo.InChannelName;
                                                outInfo.InImageFile = newInInfo.InImageFile;
                                                outInfo.InOptCode = newInInfo.InOptCode;
                                                outInfo.InOptName = newInInfo.InOptName;
                                                outInfo.InTime = newInInfo.InTime;
                                                // OutTime equals InTime and TimeLength is 0, so the
                                                // row carries no stay duration.
                                                outInfo.OutTime = newInInfo.InTime;
                                                outInfo.RecordType = "0"; //过车[只作为过车记录保存]
                                                outInfo.TimeLength = 0;
                                                outInfo.TimeLengthShow = "";
                                                outInfo.VehicleNo = newInInfo.VehicleNo;
                                                outInfo.UserTypeName = newInInfo.UserTypeName;
                                                outInfo.UserNo = newInInfo.UserNo;
                                                outInfo.UserName = newInInfo.UserName;
                                                outInfo.PayEndTime = newInInfo.InTime;
                                                outInfo.PayBegTime = newInInfo.InTime;
                                                outInfo.ChargeTime = newInInfo.InTime;
                                                outInfo.OutOptCode = "";
                                                outInfo.OutChannelName = "";
                                                outInfo.OutOptName = "";
                                                outInfo.OutTimeStamp = "";
                                                outInfo.ChnlD = "1";
                                                DallaViaervices.SaveVehicleInOutInfo(outInfo);
                                            }
                                            else
                                            {
                                                // Here the existing entry is the older one. Its
                                                // identity and times fill the pass-through row,
                                                // while plate, user and pay times come from the new
                                                // offline entry.
                                                outInfo.AreaID = oneInInfo.AreaID;
                                                outInfo.AreaName = oneInInfo.AreaName;
                                                outInfo.CardNo = oneInInfo.CardNo;
                                                outInfo.CardTypeCode = oneInInfo.CardTypeCode.ToString("X");
                                                outInfo.DeptName = oneInInfo.DeptName;
                                                outInfo.InChannelName = oneInInfo.InChannelName;
                                                outInfo.InImageFile = oneInInfo.InImageFile;
                                                outInfo.InOptCode = oneInInfo.InOptCode;
                                                outInfo.InOptName = oneInInfo.InOptName;
                                                outInfo.InTime = oneInInfo.InTime;
                                                outInfo.OutTime = oneInInfo.InTime;
                                                outInfo.RecordType = "0"; //过车[只作为过车记录保存]
                                                outInfo.TimeLength = 0;
                                                outInfo.TimeLengthShow = "";
                                                outInfo.VehicleNo = newInInfo.VehicleNo;
                                                outInfo.UserTypeName = newInInfo.UserTypeName;
                                                outInfo.UserNo = newInInfo.UserNo;
                                                outInfo.UserName = newInInfo.UserName;
                                                outInfo.PayEndTime = newInInfo.InTime;
                                                outInfo.PayBegTime = newInInfo.InTime;
                                                outInfo.ChargeTime = newInInfo.InTime;
                                                outInfo.OutOptCode = "";
                                                outInfo.OutChannelName = "";
                                                outInfo.OutOptName = "";
                                                outInfo.OutTimeStamp = "";
                                                outInfo.ChnlD = "1";
                                                DallaViaervices.SaveVehicleInOutInfo(outInfo);
                                                // The old entry is removed by its TimeStamp before
                                                // the new one is saved, leaving only the newer entry
                                                // open for this plate.
                                                DallaViaervices.DeleteHisVehicleInInfo(oneInInfo, oneInInfo.TimeStamp);
                                                DallaViaervices.SaveVehicleInInfo(newInInfo);
                                            }
                                            ProcessFlag = true;
                                        }
                                        // Progress moves only for records whose device and channel
                                        // resolved. A skipped record leaves the bar where it was
                                        // until the next saved one.
                                        progess.LabelStr = string.Format("{0}/{1}", i + 1, recordNumdNum);
                                        progess.Worker.ReportProgress(i + 1);
                                    }
                                }
                            }
                            else
                            {
                                // A failed fetch ends the loop for this device. The bar is set to
                                // the count, and the disconnect steps below still run.
                                progess.LabelStr = string.Format("{0}网络异常", deviceIp);
                                progess.Worker.ReportProgress(recordNumdNum);
                                Thread.Sleep(500);
                                break;
                            }
                        }
                    }
                    // Reached after a normal loop end or a fetch failure. It announces completion,
                    // then calls StartExitConnect and DisconnectDevice with 300 ms pauses between
                    // and after the steps.
                    ProcessFlag = true;
                    progess.LabelStr = string.Format("{0}提取完成", deviceIp);
                    progess.Worker.ReportProgress(recordNumdNum);
                    Thread.Sleep(500);
                    progess.LabelStr = string.Format("正在断开{0}", deviceIp);
                    progess.Worker.ReportProgress(recordNumdNum);
                    IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(deviceIp);
                    Thread.Sleep(300);
                    IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(deviceIp);
                    Thread.Sleep(300);
                    progess.LabelStr = string.Format("{0}断开成功", deviceIp);
                    progess.Worker.ReportProgress(recordNumdNum);
                    Thread.Sleep(300);
                }
                else
                {
                    IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(deviceIp);
                    IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(deviceIp);
                }
            }
            catch (Exception e)
            {
                // Any exception abandons the rest of this device. The message is shown, the
                // exception is logged, and the 1 s pause keeps the message readable. The
                // device is still disconnected on this path.
                progess.LabelStr = string.Format("{0}提取过程中出现未知异常，请检查相机连接是否正常", deviceIp);
                progess.Worker.ReportProgress(recordNumdNum);
                SysExceptInfo exceptInfo = new SysExceptInfo(e);
                exceptInfo.WriteExceptLogToTxt();
                IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(deviceIp);
                IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(deviceIp);
                Thread.Sleep(1000);
            }
        }

        //取相机出场记录
        private void getChargeRecord(string deviceIp)
        {
            // Reads exit records: count, fetch by index, decode, compute the charge, save through
            // saveChargeRecord, and queue the exit IP and time in OffLineImage_Thread.OffLineList.
            // Once all indexes are read, each queued record and its picture are deleted from the
            // camera, the list is cleared and the device is disconnected. Records with an unset
            // time are counted as failures, not saved and not queued, so they stay on the camera.
            int recordNumdNum = 0;
            try
            {
                //读取出入口记录，返回记录条数
                if (White_List_SDK.WHITE_LIST_API_GetChargeRecordNum_Ex(deviceIp, OffLineBegTime, OffLineEndTime, OffLineFlag, ref recordNumdNum) == IPNC_SDK.S_OK)
                {
                    // Same BeginInvoke pattern as getParkingRecord. The maximum is replaced again
                    // when the delete pass starts.
                    MethodInvoker act = delegate()
                    {
                        progess.progressBar.Maximum = recordNumdNum;
                    };
                    this.BeginInvoke(act);
                    Thread.Sleep(500);
                    if (recordNumdNum > 0)
                    {
                        // Counts records rejected for unset times; every progress label shows this
                        // total.
                        int recordErrorCount = 0;
                        for (int i = 0; i < recordNumdNum; i++)
                        {
                            // Same rebuild as in getParkingRecord, here from infoBuffer through
                            // ByteToChargeRecord.
                            chargeRecord = new White_List_SDK.payload_man_get_charge_one_record_ex();
                            chargeRecord = (White_List_SDK.payload_man_get_charge_one_record_ex)DallaVia.Sdk_F.ByteToStruct.ByteToChargeRecord(infoBuffer);
                            //通过条目的下标，读取某条出入记录	
                            if (White_List_SDK.WHITE_LIST_API_GetChargeRecord_ByIndex_Ex(deviceIp, i, OffLineBegTime, OffLineEndTime, OffLineFlag, ref chargeRecord) == IPNC_SDK.S_OK)
                            {
                                //获取到出入口记录
                                int strEntranceNoLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.entrancePlateNo, chargeRecord.info.entrancePlateNo.GetLength(0));
                                // Entry plate, entry time, entrance IP, exit plate, exit time and
                                // exit IP are all decoded the same way from fixed-size byte
                                // arrays.
                                string entrancePlateNo = Encoding.Default.GetString(chargeRecord.info.entrancePlateNo, 0, strEntranceNoLen);
                                int strEntranceTimeLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.entranceTime, chargeRecord.info.entranceTime.GetLength(0));
                                string strEntranceTime = Encoding.Default.GetString(chargeRecord.info.entranceTime, 0, strEntranceTimeLen);
                                int strEntranceIpLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.entranceIp, chargeRecord.info.entranceIp.GetLength(0));
                                string strEntranceIp = Encoding.Default.GetString(chargeRecord.info.entranceIp, 0, strEntranceIpLen);
                                string strCardType = DownVideoF.GetStrCardType(chargeRecord.info.cardType);//卡类编号转卡类名称
                                int exitPlateNoLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.exitPlateNo, chargeRecord.info.exitPlateNo.GetLength(0));
                                string exitPlateNo = Encoding.Default.GetString(chargeRecord.info.exitPlateNo, 0, exitPlateNoLen);
                                int exitTimeLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.exitTime, chargeRecord.info.exitTime.GetLength(0));
                                string exitTime = Encoding.Default.GetString(chargeRecord.info.exitTime, 0, exitTimeLen);
                                // An all-zero entry time is replaced by the exit time. The record
                                // then passes the check below and is saved with entry and exit at
                                // the same moment and a 0-minute stay.
                                if (strEntranceTime.Equals("00000000000000.000"))
                                {
                                    strEntranceTime = exitTime;
                                }
                                int exitIpLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.exitIp, chargeRecord.info.exitIp.GetLength(0));
                                string exitDeviceIp = Encoding.Default.GetString(chargeRecord.info.exitIp, 0, exitIpLen);
                                decimal decChargeMoney = decimal.Zero;
                                // Only the listed card types carry a money amount; every other
                                // type is saved with a zero charge.
                                switch (strCardType)
                                {
                                    case "36":
                                    case "37":
                                    case "38":
                                    case "39":
                                    case "43"://(储值卡)
                                    case "44"://(储值卡)
                                    case "45"://(储值卡)
                                    case "46"://(储值卡)
                                        {
                                            // A raw amount of 65535 or more is ignored and the
                                            // charge stays zero. Below that, the raw value is used
                                            // and divided by 10 when MoneyDecimal is 1. Example:
                                            // raw 125 gives 12.5 with MoneyDecimal 1 and 125
                                            // otherwise; raw 65535 gives 0.
                                            if (chargeRecord.info.chargeMoney < 65535)
                                            {
                                                decChargeMoney = (decimal)chargeRecord.info.chargeMoney;
                                            }
                                            if (Tcc_GeneralParams.MoneyDecimal == 1)
                                            {
                                                decChargeMoney = decChargeMoney / 10;
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // A time starting with "0" counts as unset. An all-zero entry time
                                // was already replaced above and passes, while an exit time
                                // beginning with "0" sends the record to the failure branch.
                                if (!(strEntranceTime.StartsWith("0") || exitTime.StartsWith("0")))
                                {
                                    saveChargeRecord(entrancePlateNo, strEntranceTime, strEntranceIp, strCardType, exitPlateNo, exitTime, exitDeviceIp, decChargeMoney);
                                    // Queued right after saveChargeRecord, including records it
                                    // skipped as duplicates, so the delete pass removes every
                                    // record this loop handed to it.
                                    lock (OffLineImage_Thread.OffLineList)
                                    {
                                        OffLineImage_Thread.OffLineList.Add(new OffLine(exitDeviceIp, exitTime));
                                    }
                                }
                                else
                                {
                                    // continue skips the shared progress line below, so this
                                    // branch reports progress itself.
                                    recordErrorCount++;
                                    progess.LabelStr = string.Format("{0}/{1}，失败{2}条", i + 1, recordNumdNum, recordErrorCount);
                                    progess.Worker.ReportProgress(i + 1);
                                    ProcessFlag = false;
                                    continue;
                                }
                                progess.LabelStr = string.Format("{0}/{1},失败{2}条", i + 1, recordNumdNum, recordErrorCount);
                                progess.Worker.ReportProgress(i + 1);
                            }
                            else
                            {
                                progess.LabelStr = string.Format("{0}网络异常", deviceIp);
                                progess.Worker.ReportProgress(recordNumdNum);
                                Thread.Sleep(500);
                                break;
                            }
                        }
                        // Deletion starts only after every index has been read. The list is
                        // static, so it holds everything queued into it up to this point, and it
                        // is cleared when the pass ends.
                        if (OffLineImage_Thread.OffLineList.Count() > 0)
                        {
                            MethodInvoker act1 = delegate()
                            {
                                progess.progressBar.Maximum = OffLineImage_Thread.OffLineList.Count();
                            };
                            this.BeginInvoke(act1);
                            int count = 0;
                            int failCount = 0;
                            // deleteChargeRecord is true only when both the record and its picture
                            // were deleted. Either outcome advances the bar by one and only the
                            // failure count differs.
                            lock (OffLineImage_Thread.OffLineList)
                            {
                                foreach (OffLine oneRecord in OffLineImage_Thread.OffLineList)
                                {
                                    count++;
                                    if (deleteChargeRecord(oneRecord.DeviceIp, oneRecord.TimeStamp))
                                    {
                                        progess.LabelStr = string.Format("正在删除相机{0}记录...{1}/{2},失败{3}", oneRecord.DeviceIp, count, OffLineImage_Thread.OffLineList.Count(), failCount);
                                        progess.Worker.ReportProgress(count);
                                    }
                                    else
                                    {
                                        failCount++;
                                        progess.LabelStr = string.Format("正在删除相机{0}记录...{1}/{2},失败{3}", oneRecord.DeviceIp, count, OffLineImage_Thread.OffLineList.Count(), failCount);
                                        progess.Worker.ReportProgress(count);
                                    }
                                }
                                // Clearing here leaves the shared list empty for the next exit device.
                                OffLineImage_Thread.OffLineList.Clear();
                            }
                        }
                    }
                    // Completion and disconnect follow the same sequence as in getParkingRecord,
                    // but report the bar's current maximum, which after a delete pass is the
                    // queued count.
                    ProcessFlag = true;
                    progess.LabelStr = string.Format("{0}提取完成", deviceIp);
                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                    Thread.Sleep(500);
                    progess.LabelStr = string.Format("正在断开{0}", deviceIp);
                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                    IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(deviceIp);
                    Thread.Sleep(300);
                    IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(deviceIp);
                    Thread.Sleep(300);
                    progess.LabelStr = string.Format("{0}断开成功", deviceIp);
                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                    Thread.Sleep(300);
                }
                else
                {
                    IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(deviceIp);
                    IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(deviceIp);
                }
            }
            catch (Exception e)
            {
                // On exception the rest of this device is abandoned. The message stays visible for
                // 1 s, and the device is still disconnected on this path.
                progess.LabelStr = string.Format("{0}提取过程中出现未知异常，请检查相机连接是否正常", deviceIp);
                progess.Worker.ReportProgress(progess.progressBar.Maximum);
                IPNC_SDK.IPNC_MEDIA_API_StartExitConnect(deviceIp);
                IPNC_SDK.IPNC_MEDIA_API_DisconnectDevice(deviceIp);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Deletes one exit record and then its picture from the camera, both selected by exit time
        /// stamp. Both deletes are always attempted, and each success is logged. Returns true only
        /// when both succeed: a deleted record with a failed picture delete gives false, so it
        /// counts as a failure even though the record is gone.
        /// </summary>
        private bool deleteChargeRecord(string strDeviceIp, string strExitTime)
        {
            bool successFlag = false;
            bool successFlag1 = false;
            int nRes = White_List_SDK.WHITE_LIST_API_DeleteOneChargeRecord(strDeviceIp, strExitTime);
            if (nRes == IPNC_SDK.S_OK)
            {
                successFlag = true;
                SysExceptInfo.WriteLogToTxt(strDeviceIp, string.Format("{0}删除相机出场记录成功{1}", strDeviceIp, strExitTime));
            }
            nRes = White_List_SDK.WHITE_LIST_API_DeleteChargeRecordPicture(strDeviceIp, strExitTime);
            if (nRes == IPNC_SDK.S_OK)
            {

                successFlag1 = true;
                SysExceptInfo.WriteLogToTxt(strDeviceIp, string.Format("{0}删除相机出场记录图片成功{1}", strDeviceIp, strExitTime));
            }
            if (successFlag)
            {
                return successFlag1;
            }
            return false;
        }

        /// <summary>
        /// Builds and stores one exit row from decoded camera fields, links it to its entry,
        /// requests the exit picture and runs the platform handling. Entry details come from the
        /// matching entry row if there is one, otherwise from the entrance device's channel. If an
        /// exit row already exists for the same OutTimeStamp and plate, nothing is stored, so
        /// records read twice are not stored twice.
        /// </summary>
        private void saveChargeRecord(string entrancePlateNo, string strEntranceTime, string strEntranceIp, string strCardType, string exitPlateNo, string exitTime, string exitIp, decimal chargeMoney)
        {
            // Finds the entry row by plate and the exact entry time string. It supplies the entry
            // image, channel and operator below, and its id goes to saveTempData.
            Report_VehicleInInfo inInfo = DallaViaervices.ReadVehicleInInfo(entrancePlateNo, strEntranceTime);

            Report_VehicleInOutInfo outInfo = new Report_VehicleInOutInfo();
            Tcc_ChannelInfo outChannel = null;
            Pub_UseBaseInfo userInfo = null;
            Tcc_AreaInfo areaInfo = null;
            outInfo.TotalFlat = 0;
            outInfo.RecordType = "Out_OK";
            outInfo.Remark = "脱机记录";
            outInfo.VehicleNo = exitPlateNo;
            outInfo.MustMoney = chargeMoney;
            outInfo.ChargeMoney = chargeMoney;
            outInfo.CardMoney = decimal.Zero;
            outInfo.InTime = White_List_SDK.GetFormatTime(strEntranceTime);
            outInfo.OutTime = White_List_SDK.GetFormatTime(exitTime);
            outInfo.ChargeTime = outInfo.OutTime;
            // The logged-in operator is recorded on both the entry and the exit side. A matched
            // entry row replaces the entry operator further down.
            outInfo.InOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            outInfo.InOptName = Pub_OptInfoService.CurOptInfo.OptName;
            outInfo.OutOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            outInfo.OutOptName = Pub_OptInfoService.CurOptInfo.OptName;
            outInfo.PayBegTime = outInfo.InTime;
            outInfo.PayEndTime = outInfo.OutTime;
            // Stay length in whole minutes, made positive with Math.Abs. Example: in at 10:05 and
            // out at 12:20 gives 135 minutes, shown as hours and minutes. Exactly 120 minutes
            // shows hours only, and 45 minutes shows minutes only.
            TimeSpan ts = (outInfo.OutTime - outInfo.InTime);
            outInfo.TimeLength = Math.Abs((int)ts.TotalMinutes);
            outInfo.OutTimeStamp = exitTime;
            if (outInfo.TimeLength >= 60)
            {
                // Hours are truncated from the span, while minutes come from TimeLength % 60, so
                // 135 minutes splits into 2 and 15.
                int iHor = (int)ts.TotalHours;
                int iMin = outInfo.TimeLength % 60;
                if (iMin > 0)
                {
                    outInfo.TimeLengthShow = string.Format("{0}小时{1}分钟", iHor, iMin);
                }
                else
                {
                    outInfo.TimeLengthShow = string.Format("{0}小时", iHor);
                }
            }
            else
            {
                outInfo.TimeLengthShow = string.Format("{0}分钟", outInfo.TimeLength);
            }

            // Temporary types are checked first and fixed types second, so a code found in both
            // tables takes the fixed type's name. If neither table knows the code, CardTypeCode
            // and UserTypeName stay unset.
            Tcc_TempUserTypeInfo tempUserTypeInfo = DallaViaervices.ReadTempUserTypeInfo(strCardType);
            if (tempUserTypeInfo != null)
            {
                outInfo.CardTypeCode = strCardType;
                outInfo.UserTypeName = tempUserTypeInfo.CardTypeName;
            }

            Tcc_FixUserTypeInfo fixUserTypeInfo = DallaViaervices.ReadFixUserTypeInfo(strCardType);
            if (fixUserTypeInfo != null)
            {
                outInfo.CardTypeCode = strCardType;
                outInfo.UserTypeName = fixUserTypeInfo.CardTypeName;
            }

            // The entrance channel supplies the entry channel name and ChnlD. With a known device
            // but no channel, ChnlD falls back to "1". With an unknown device both stay unset
            // unless a matched entry row fills the name later.
            Tcc_DeviceInfo inDevice1 = Tcc_DeviceInfoService.ReadInfoByIP(strEntranceIp);
            if (inDevice1 != null)
            {
                Tcc_ChannelInfo inChannel = DallaViaervices.ReadChannelInfo(inDevice1.DeviceID);
                if (inChannel != null)
                {
                    outInfo.InChannelName = inChannel.ChannelName + "(脱机)";
                    outInfo.ChnlD = inChannel.ChnlD;
                }
                else
                {
                    outInfo.ChnlD = "1";
                }
            }

            // User fields start empty, so unregistered plates are stored with blank user data.
            Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(exitPlateNo);
            outInfo.UserNo = string.Empty;
            outInfo.UserName = string.Empty;
            outInfo.DeptName = string.Empty;
            if (vehicleInfo != null)
            {
                userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);
                outInfo.UserNo = vehicleInfo.UserNo;
                outInfo.UserName = vehicleInfo.UserName;
                outInfo.DeptName = Pub_DeptInfoService.ReadDeptName(vehicleInfo.DeptCode);
                // Adjusts only when the card type is a temporary type. A vehicle registered as 33,
                // 34, 35 or 3A gets its registered code. Any other registered vehicle keeps the
                // temporary code, with "临时" in the type name replaced by "月临".
                if (tempUserTypeInfo != null)
                {
                    if (vehicleInfo.CardTypeCode == "33" || vehicleInfo.CardTypeCode == "34" || vehicleInfo.CardTypeCode == "35" || vehicleInfo.CardTypeCode == "3A")
                    {
                        outInfo.CardTypeCode = vehicleInfo.CardTypeCode;
                        outInfo.UserTypeName = tempUserTypeInfo.CardTypeName;
                    }
                    else
                    {
                        outInfo.UserTypeName = outInfo.UserTypeName.Replace("临时", "月临");
                    }
                }
            }


            // The exit device's channel gives the exit channel name and area. Without a device or
            // channel these stay unset and outChannel stays null, which makes saveTempData receive
            // Guid.Empty as the channel.
            Tcc_DeviceInfo outDevice = Tcc_DeviceInfoService.ReadInfoByIP(exitIp);
            if (outDevice != null)
            {
                outChannel = DallaViaervices.ReadChannelInfo(outDevice.DeviceID);
                if (outChannel != null)
                {
                    areaInfo = DallaViaervices.ReadAreaInfo(outChannel.AreaID);
                    outInfo.OutChannelName = outChannel.ChannelName + "(脱机)";
                    outInfo.AreaID = outChannel.AreaID;
                    outInfo.AreaName = Tcc_AreaInfoService.GetAreaName(outChannel.AreaID);
                }
            }
            // A matched entry row overrides the entry channel name from the entrance device and
            // replaces the current operator as the entry operator.
            if (inInfo != null)
            {
                outInfo.InChannelName = inInfo.InChannelName;
                outInfo.InImageFile = inInfo.InImageFile;
                outInfo.InOptCode = inInfo.InOptCode;
                outInfo.InOptName = inInfo.InOptName;
            }
            outInfo.FreeCause = string.Empty;

            // Duplicate check by exit time stamp and plate; everything below runs only when no
            // such row exists.
            Report_VehicleInOutInfo rd = InOutService.ReadFirstInfoBySQL<Report_VehicleInOutInfo>(null, "select * from Report_VehicleInOutInfo where OutTimeStamp={0} and VehicleNo={1} ", exitTime, exitPlateNo);
            if (rd == null)
            {
                DallaViaervices.SaveVehicleInOutInfo(outInfo);
                if (inInfo == null)
                {
                    // Links the new exit row to its entry row. Guid.Empty is passed when there is
                    // no matched entry row or no exit channel.
                    DallaViaervices.saveTempData(Guid.Empty, outInfo.RecordID, outChannel != null ? outChannel.ChannelID : Guid.Empty);
                }
                else
                {
                    DallaViaervices.saveTempData(inInfo.RecordID, outInfo.RecordID, outChannel != null ? outChannel.ChannelID : Guid.Empty);
                }
                // The exit picture is requested after the row is saved. It arrives later as a
                // message with dwData 6 and flag 1, and updateChargeRecord attaches it by plate
                // and this exit time.
                White_List_SDK.WHITE_LIST_API_GetChargeRecordPicture(exitIp, exitTime, exitPlateNo);
                //平台消费处理
                Tcc_PlateResult resData = PlateResultData.GetPlateResult(outInfo.VehicleNo, "", "", outInfo.CardTypeCode, outInfo.OutTime, outInfo.OutTimeStamp, outChannel, outDevice, 2);
                Tcc_TransitInfo transitIInfo = new Tcc_TransitInfo(resData, vehicleInfo, userInfo, null, outDevice, outChannel, areaInfo, tempUserTypeInfo, fixUserTypeInfo, Pub_OptInfoService.CurOptInfo, null, null);
                DallaViaervices.DeleteHisVehicleInInfo(transitIInfo.InInfo, strEntranceTime);
                DallaViaervices.doOnePMVehicleInfo(transitIInfo);
            }
        }

        /// <summary>
        /// Sets the image path on the exit row found by plate and exit time and saves it as an
        /// edit. The time must be the same string stored in OutTimeStamp: 14 digits, a dot and 3
        /// digits of milliseconds.
        /// </summary>
        private void updateChargeRecord(string exitIp, string exitPlateNo, string exitTime, string outImageFile)
        {
            Report_VehicleInOutInfo outInfo = DallaViaervices.ReadVehicleInOutInfo(exitPlateNo, exitTime);
            if (outInfo != null)
            {
                outInfo.OutImageFile = outImageFile;
            }
            DallaViaervices.SaveVehicleInOutInfo(DataOptType.Update, outInfo);
            ProcessFlag = true;
        }

        /// <summary>
        /// Sets the image path on the entry row found by plate and entry time string. Exceptions
        /// are logged and not rethrown, so a bad picture message does not escape DefWndProc.
        /// </summary>
        private void updateInImage(string inImageFile, string vehicleNo, string strEntranceTime)
        {
            try
            {
                Report_VehicleInInfo inInfo = DallaViaervices.ReadVehicleInInfo(vehicleNo, strEntranceTime);
                if (inInfo != null)
                {
                    inInfo.InImageFile = inImageFile;
                    DallaViaervices.SaveVehicleInInfo(DataOptType.Update, inInfo);
                }
            }
            catch (Exception e)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(e);
                exceptInfo.WriteExceptLogToTxt();
            }
            finally
            {
                // ProcessFlag is reset whether or not the update succeeded.
                ProcessFlag = true;
            }
        }

        //启动脱机处理
        private void doOffLine()
        {
            // The window runs from a fixed start up to the current moment, both in yyyyMMddHHmmss
            // form, and every device is queried with the same pair.
            OffLineBegTime = "20120101000000";
            OffLineEndTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            // The dialog is given doGetOffLine as its work delegate. ShowDialog blocks Load until
            // the dialog closes, so Close in Load runs only afterwards.
            progess = new Form_Progress();
            progess.progressBar.Maximum = 100;
            progess.progressBar.Minimum = 0;
            progess.progressBar.Value = 0;
            progess.doProgessEvent = new Progess(doGetOffLine);
            progess.doRefreshData = null;
            progess.Title = "正在提取脱机记录，请耐心等待...";
            progess.ShowDialog();
        }

        //开始脱机
        private int doGetOffLine()
        {
            // Visits each channel in list order, connects its main device with the SDK chosen by
            // DeviceModel, and extracts according to InOutSign. Unlisted models or signs get only
            // the connecting message. After the last channel the JPEG callback and the message
            // buffer are released. Always returns -1.
            Tcc_DeviceInfo deivice = null;
            foreach (Tcc_ChannelInfo channle in channelList)
            {
                CurChannelName = channle.ChannelName;
                // The channel's main device supplies both the IP and the model that picks the SDK
                // branch.
                deivice = Tcc_DeviceInfoService.ReadDeviceInfo(channle.DeviceMain);
                string channelName = string.Format("【{0} - {1}】", CurChannelName, deivice.DeviceIP);
                progess.LabelStr = string.Format("正在连接{0}", channelName);
                progess.Worker.ReportProgress(0);
                int handle = -1;
                // Models 01 and 04 use the White_List_SDK pull-by-index path and model 11 uses
                // PelbeLix_SDK callbacks. Any other model is passed over.
                switch (deivice.DeviceModel)
                {
                    case "01":
                    case "04":
                        {
                            // InOutSign 02 and 03 both go to the exit-record path and 01 to the
                            // entry-record path.
                            switch (channle.InOutSign)
                            {
                                case "02":
                                case "03":
                                    {
                                        // A failed connect only reports and pauses 300 ms, and the
                                        // loop moves on to the next channel.
                                        if (White_List_SDK.WHITE_LIST_API_ConnectDevice(deivice.DeviceIP) == IPNC_SDK.S_OK)
                                        {
                                            progess.LabelStr = string.Format("连接{0}成功", channelName);
                                            progess.Worker.ReportProgress(0);
                                            CurrentDeviceIp = deivice.DeviceIP;
                                            getChargeRecord(deivice.DeviceIP);
                                        }
                                        else
                                        {
                                            progess.LabelStr = string.Format("连接{0}失败", channelName);
                                            progess.Worker.ReportProgress(0);
                                            Thread.Sleep(300);
                                        }
                                    }
                                    break;
                                case "01":
                                    {
                                        if (White_List_SDK.WHITE_LIST_API_ConnectDevice(deivice.DeviceIP) == IPNC_SDK.S_OK)
                                        {
                                            progess.LabelStr = string.Format("连接{0}成功", channelName);
                                            progess.Worker.ReportProgress(0);
                                            CurrentDeviceIp = deivice.DeviceIP;
                                            getParkingRecord(deivice.DeviceIP);
                                        }
                                        else
                                        {
                                            progess.LabelStr = string.Format("连接{0}失败", channelName);
                                            progess.Worker.ReportProgress(0);
                                            Thread.Sleep(300);
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        break;
                    case "11":
                        {
                            switch (channle.InOutSign)
                            {
                                case "02":
                                case "03":
                                    {
                                        // ConnectDevice_PelbeLix returns -1 on any failure and the
                                        // SDK handle otherwise.
                                        handle = ConnectDevice_PelbeLix(deivice.DeviceIP);
                                        if (handle != -1)
                                        {
                                            progess.LabelStr = string.Format("连接{0}成功", channelName);
                                            progess.Worker.ReportProgress(0);
                                            // Set before the wait, so the callbacks use this
                                            // device's IP for their folders and channel lookup.
                                            CurrentDeviceIp = deivice.DeviceIP;
                                            //等待下载完才断开设备
                                            PelbeLix_SDK_Over = MAX_PelbeLix_SDK;
                                            // Waits in 100 ms steps until the callbacks stop
                                            // resetting the counter. With no callbacks at all, the
                                            // device is disconnected after 30 × 100 ms = 3 s.
                                            while (PelbeLix_SDK_Over > 0)
                                            {
                                                PelbeLix_SDK_Over--;
                                                Thread.Sleep(100);
                                            }
                                            // No record count is read for these devices, so every
                                            // report after the disconnect shows the bar at its
                                            // maximum.
                                            DisconnectDevice_PelbeLix(handle);
                                            progess.LabelStr = string.Format("{0}提取完成", channelName);
                                            progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                            Thread.Sleep(500);
                                            progess.LabelStr = string.Format("正在断开{0}", channelName);
                                            progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                            Thread.Sleep(300);
                                            progess.LabelStr = string.Format("{0}断开成功", channelName);
                                            progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                            Thread.Sleep(300);
                                        }
                                        else
                                        {
                                            progess.LabelStr = string.Format("连接{0}失败", channelName);
                                            progess.Worker.ReportProgress(0);
                                            Thread.Sleep(300);
                                        }
                                        break;
                                    }
                                // Entry lanes use the same connect, wait and disconnect sequence.
                                // Whether records arrive as images or as pay records depends only
                                // on which callback the SDK invokes.
                                case "01":
                                    {
                                        handle = ConnectDevice_PelbeLix(deivice.DeviceIP);
                                        if (handle != -1)
                                        {
                                            progess.LabelStr = string.Format("连接{0}成功", channelName);
                                            progess.Worker.ReportProgress(0);
                                            CurrentDeviceIp = deivice.DeviceIP;
                                            //等待下载完才断开设备
                                            PelbeLix_SDK_Over = MAX_PelbeLix_SDK;
                                            while (PelbeLix_SDK_Over > 0)
                                            {
                                                PelbeLix_SDK_Over--;
                                                Thread.Sleep(100);
                                            }
                                            DisconnectDevice_PelbeLix(handle);
                                            progess.LabelStr = string.Format("{0}提取完成", channelName);
                                            progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                            Thread.Sleep(500);
                                            progess.LabelStr = string.Format("正在断开{0}", channelName);
                                            progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                            Thread.Sleep(300);
                                            progess.LabelStr = string.Format("{0}断开成功", channelName);
                                            progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                            Thread.Sleep(300);
                                        }
                                        else
                                        {
                                            progess.LabelStr = string.Format("连接{0}失败", channelName);
                                            progess.Worker.ReportProgress(0);
                                            Thread.Sleep(300);
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // Released once, after all channels, so the message buffer stays allocated while any
            // device is being read.
            UnregisterCallBackFunction();
            // deivice is the last channel's device, or null when channelList is empty.
            progess.LabelStr = string.Format("提取{0}脱机记录完成,正在释放资源...", deivice != null ? deivice.DeviceIP : string.Empty);
            progess.Worker.ReportProgress(0);
            Thread.Sleep(1000);
            return -1;
        }

        //任务：枚举相机，注册脱机回调，查询出场记录数，查询出场记录信息，查询出场记录图片
        private void Form_GetOffLineRecord_Load(object sender, EventArgs e)
        {
            // Order matters: channels must be loaded and the SDK callback registered before the
            // modal dialog starts extraction. Because ShowDialog blocks, Close runs only after
            // extraction finishes.
            initListView();
            Init_OffLine();
            doOffLine();
            Close();//退出时回调消失
        }

        //窗体消息回调
        protected override void DefWndProc(ref Message m)
        {

            // For message 74 the LParam points to a COPYDATASTRUCT, and dwData 6 carries an
            // offline-record payload with a picture path. The picture is filed by
            // moveJpegImageFile and attached to the exit row when the record flag is 1, otherwise
            // to the entry row. Message 1026 sets the SDK's force-stop flag. Other messages go to
            // the base implementation, while message 74 with any other dwData is consumed without
            // it.
            switch (m.Msg)
            {
                case 74: //平台软件接收消息
                    DallaVia.DownVideoF.MemsetByteArray(recvMsgBuffer, recvMsgBuffer.Length);
                    // LParam is only a pointer, so the fixed-size struct is copied out of
                    // unmanaged memory before conversion.
                    Marshal.Copy(m.LParam, recvMsgBuffer, 0, recvMsgBuffer.Length);
                    recvMsgBody = (IPNC_SDK.COPYDATASTRUCT)DallaVia.Sdk_F.ByteToStruct.ByteToCopyData(recvMsgBuffer);
                    int name = (int)recvMsgBody.dwData;
                    switch (name)
                    {
                        case 6://图片
                            {
                                // Zeroed first, then overwritten with exactly one OffLineRecord_Ex
                                // worth of bytes from lpData.
                                DallaVia.DownVideoF.MemsetByteArray(recvMsgBodyBuffer_p, recvMsgBodyBuffer_p.Length);
                                Marshal.Copy(recvMsgBody.lpData, recvMsgBodyBuffer_p, 0, recvMsgBodyBuffer_p.Length);
                                offLineRecord_Ex = (White_List_SDK.OffLineRecord_Ex)DallaVia.Sdk_F.ByteToStruct.ByteToOffLineRecord(recvMsgBodyBuffer_p);
                                //下载成功并且是入场数据
                                if (offLineRecord_Ex.isGetSucc == White_List_SDK.GET_OFFLINE_RECORD_SUCC)
                                {
                                    // Reached only for successful downloads; this is the picture
                                    // file path carried in the payload.
                                    int strReadLenth1 = DownVideoF.GetByteArrayStrLen(offLineRecord_Ex.filePath, offLineRecord_Ex.filePath.GetLength(0));
                                    string strFileName = Encoding.Default.GetString(offLineRecord_Ex.filePath, 0, strReadLenth1);
                                    // Becomes a path relative to the image store when the file
                                    // belongs to CurrentDeviceIp; otherwise the original path is
                                    // kept and stored.
                                    strFileName = moveJpegImageFile(strFileName);
                                    // Plate bytes are decoded in full with NULs removed, unlike
                                    // the measured-length decoding used by the fetch loops.
                                    string strEntrancePlateNo = Encoding.Default.GetString(offLineRecord_Ex.record.entrance_plate_no).Replace("\0", "");
                                    White_List_SDK.TS_timeStamp entranceTime = offLineRecord_Ex.record.entrance_time_stamp;
                                    // Formats the struct fields like the stored time strings:
                                    // four-digit year, two-digit month, day, hour, minute and
                                    // second, a dot, and three-digit milliseconds. Hour 9, minute
                                    // 5, second 7 and 42 ms end in 090507.042.
                                    string strEntranceTime = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}.{6:D3}", entranceTime.year, entranceTime.mon, entranceTime.day, entranceTime.hour, entranceTime.min, entranceTime.sec, entranceTime.msec);
                                    // Flag 1 marks an exit record, whose exit plate and time
                                    // locate the exit row. Any other flag updates the entry row by
                                    // entry plate and time.
                                    if (offLineRecord_Ex.record.flag == 1)
                                    {
                                        string exitPlateNo = Encoding.Default.GetString(offLineRecord_Ex.record.exit_plate_no).Replace("\0", "");
                                        White_List_SDK.TS_timeStamp exitTime = offLineRecord_Ex.record.exit_time_stamp;
                                        string exitIp = Encoding.Default.GetString(offLineRecord_Ex.record.exitIp).Replace("\0", "");
                                        // Must produce the same string the camera reported as exit
                                        // time, since updateChargeRecord matches OutTimeStamp
                                        // exactly.
                                        string outTimeStamp = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}.{6:D3}", exitTime.year, exitTime.mon, exitTime.day, exitTime.hour, exitTime.min, exitTime.sec, exitTime.msec);
                                        updateChargeRecord(exitIp, exitPlateNo, outTimeStamp, strFileName);
                                    }
                                    else
                                    {
                                        updateInImage(strFileName, strEntrancePlateNo, strEntranceTime);
                                    }
                                }
                                break;
                            }
                    }
                    break;
                // Sets the SDK's force-stop flag and consumes the message.
                case 1026://关闭提取脱机显示框
                    White_List_SDK.m_isForceStopGetParkingRecord = true;
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Moves a downloaded picture into the image store as a resized copy. Only files whose path
        /// contains CurrentDeviceIp are handled; others are returned unchanged. The copy goes to
        /// CUR_IMAGEHEAD\ip\yyyy-MM-dd_HH\name, and the source is deleted only when the copy
        /// succeeded. The returned path is relative to CUR_IMAGEHEAD and is returned even when the
        /// copy failed.
        /// </summary>
        private string moveJpegImageFile(string sourceFileName)
        {
            // IndexOf with an empty CurrentDeviceIp returns 0, so before the first assignment
            // every file is handled and its folder is just the hour folder.
            int index = sourceFileName.IndexOf(CurrentDeviceIp);
            if (index < 0)
            {
                return sourceFileName;
            }
            // The folder follows the current hour, not the capture time; a picture filed at 14:xx
            // lands in a folder ending _14.
            string subDirectory = Path.Combine(CurrentDeviceIp, DateTime.Now.ToString("yyyy-MM-dd_HH"));
            string oldFileName = Path.GetFileName(sourceFileName);
            string imageHead = Path.Combine(ImageHelper.CUR_IMAGEHEAD, subDirectory);
            // A failed directory creation is logged and processing continues.
            if (!Directory.Exists(imageHead))
            {
                try
                {
                    Directory.CreateDirectory(imageHead);
                }
                catch (Exception ex)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
            string newFileName = Path.Combine(subDirectory, oldFileName);
            string bigImageFile = Path.Combine(imageHead, oldFileName);
            try
            {
                // GetPicThumbnail writes the resized copy to bigImageFile. Only on success is the
                // description set to the current channel name and the source deleted, so a failed
                // copy leaves the original file in place.
                if (PicThumbnail.GetPicThumbnail(sourceFileName, bigImageFile, 355, 640, 80))
                {
                    PicThumbnail.SetPicDescription(bigImageFile, CurChannelName, "");
                    File.Delete(sourceFileName);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            // The relative form is what the rows store as their image file.
            return newFileName;
        }

        #region 千野脱机
        /// <summary>
        /// Connects one device through PelbeLix_SDK and returns its handle, or -1 for any failure.
        /// Net_Init runs on the first call only, and results 0 and 3 are accepted. After a
        /// successful connect, missing callbacks are created and both are registered; after a
        /// failed connect the camera is disconnected and removed again. Exceptions are logged by
        /// message only.
        /// </summary>
        private int ConnectDevice_PelbeLix(string deviceIp)
        {
            try
            {
                if (PelbeLix_SDK_Init < 0)
                {
                    PelbeLix_SDK_Init = DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_Init();
                    if (PelbeLix_SDK_Init != 0 && PelbeLix_SDK_Init != 3)//0是已初始化
                    {
                        return -1;
                    }
                }
                // A -1 handle from Net_AddCamera ends the connect attempt.
                int handle = DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_AddCamera(deviceIp);
                if (handle != -1)
                {
                    //1、连接流媒体服务器     
                    if (DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_ConnCamera(handle, 30000, 1) == 0)
                    {
                        // The routers are created only while still null, and every connected
                        // handle of this form gets the callbacks registered.
                        if (fGetOffLineImageCBExRouter == null)
                        {
                            fGetOffLineImageCBExRouter = new DallaVia.SDK_PelbeLix.PelbeLix_SDK.FGetOffLineImageCBEx(FGetOffLineImageCBEx);
                        }
                        DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_RegOffLineImageRecvEx(handle, fGetOffLineImageCBExRouter, IntPtr.Zero);
                        if (fGetOffLinePayRecordCBRouter == null)
                        {
                            fGetOffLinePayRecordCBRouter = new DallaVia.SDK_PelbeLix.PelbeLix_SDK.FGetOffLinePayRecordCB(FGetOffLinePayRecordCB);
                        }
                        DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_RegOffLinePayRecord(handle, fGetOffLinePayRecordCBRouter, IntPtr.Zero);
                        return handle;
                    }
                    else
                    {
                        // The camera added above is disconnected and removed before returning -1.
                        DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_DisConnCamera(handle);
                        DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_DelCamera(handle);
                        return -1;
                    }

                }
                else
                {
                    //1.4释放SDK
                    DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_DelCamera(handle);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo.WriteLogToTxt(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Closes the connection first and releases the camera second, the same order as the
        /// failure path in ConnectDevice_PelbeLix. Always returns true.
        /// </summary>
        private bool DisconnectDevice_PelbeLix(int tHandle)
        {
            //3、关闭视频码流连接       
            DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_DisConnCamera(tHandle);
            //4、释放SDK
            DallaVia.SDK_PelbeLix.PelbeLix_SDK.Net_DelCamera(tHandle);
            return true;
        }

        /// <summary>
        /// Turns an absolute image path into deviceIp\yyyy-MM-dd_HH\file using the current hour. A
        /// source path without the device IP is returned unchanged. On an exception the value built
        /// so far is returned, which may be empty or only the file name.
        /// </summary>
        private string getImageFileName(string deviceIp, string sourceFileName, string tempFileName)
        {
            string strFileName = string.Empty;
            try
            {
                int index = sourceFileName.IndexOf(deviceIp);
                if (index < 0)
                {
                    return sourceFileName;
                }
                string subDirectory = Path.Combine(deviceIp, DateTime.Now.ToString("yyyy-MM-dd_HH"));
                strFileName = Path.GetFileName(tempFileName);
                // An empty or null file name is returned as it is instead of being combined.
                if (strFileName != null && !strFileName.Equals(string.Empty))
                {
                    strFileName = Path.Combine(subDirectory, strFileName);
                }
                return strFileName;
            }
            catch
            {
                return strFileName;
            }
        }

        /// <summary>
        /// Image callback for model 11 devices. It resets the idle countdown, and for normal
        /// vehicles writes the panorama and vehicle pictures to StartupPath\PelbeLixImage\ip. It then
        /// moves the panorama into the image store and, on entry channels, inserts or merges an
        /// entry row the same way getParkingRecord does. Exit-channel images are only written to
        /// disk. Returns 0, or -1 after logging an exception.
        /// </summary>
        private int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_ImageUserInfo tImageInfo, ref DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_PicInfo tPicInfo, IntPtr obj)
        {
            lock (objGetOffLineImageCBLock)
            {
                try
                {
                    // Reset first, so the wait loop in doGetOffLine keeps the device connected
                    // while images are still arriving, even if handling this one fails.
                    PelbeLix_SDK_Over = MAX_PelbeLix_SDK;
                    String strDeviceIp = CurrentDeviceIp;
                    // One folder per device under the application directory, created on demand.
                    String strCurPath = Application.StartupPath + @"\PelbeLixImage\" + strDeviceIp;
                    if (!Directory.Exists(strCurPath))
                    {
                        Directory.CreateDirectory(strCurPath);
                    }
                    // Only ucViolateCode 0 is processed. Any other code only changes the progress
                    // label, without a ReportProgress call.
                    if (tImageInfo.ucViolateCode == 0)//正常车辆
                    {
                        String sTime = Encoding.Default.GetString(tImageInfo.acSnapTime);
                        String plateNo = Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                        String topicName = plateNo;
                        String strEntranceTime = sTime.Replace("\0", "");
                        String strPayTime = sTime.Replace("\0", "");
                        String strOutImageFile2 = String.Empty;
                        // acSnapTime is read as 17 digits: year 0-3, month 4-5, day 6-7, hour 8-9,
                        // minute 10-11, second 12-13 and milliseconds 14-16. A shorter string
                        // throws, and the callback returns -1.
                        DateTime dt = new DateTime(Convert.ToInt32(strEntranceTime.Substring(0, 4)), Convert.ToInt32(strEntranceTime.Substring(4, 2)),
                            Convert.ToInt32(strEntranceTime.Substring(6, 2)), Convert.ToInt32(strEntranceTime.Substring(8, 2)),
                            Convert.ToInt32(strEntranceTime.Substring(10, 2)), Convert.ToInt32(strEntranceTime.Substring(12, 2)),
                            Convert.ToInt32(strEntranceTime.Substring(14, 3)));
                        // File names follow the capture time to the millisecond; 9:05:07.042
                        // produces a name containing 0905_07_042.
                        string timeTemp = dt.ToString("yyyy_MMdd_HHmm_ss_fff");
                        //pic_0：全景图像数据
                        if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                        {
                            // The SDK length bounds the copy. The panorama path is kept in
                            // strOutImageFile2 as the picture for the row, and it stays empty when
                            // no panorama is present.
                            byte[] picData = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, picData, 0, (int)tPicInfo.uiPanoramaPicLen);
                            string strInImageFile = String.Format(@"{0}\{1}.jpg", strCurPath, timeTemp);
                            strOutImageFile2 = strInImageFile;
                            FileStream fs = new FileStream(strInImageFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                            fs.Write(picData, 0, (int)tPicInfo.uiPanoramaPicLen);
                            fs.Close();
                            fs.Dispose();
                        }

                        //pic_1：车辆图像数据
                        if (tPicInfo.ptVehiclePicBuff != IntPtr.Zero && tPicInfo.uiVehiclePicLen != 0)
                        {
                            // The vehicle picture gets the _plate suffix and stays in the device
                            // folder; it is not moved or attached to any row.
                            byte[] picData = new byte[tPicInfo.uiVehiclePicLen];
                            Marshal.Copy(tPicInfo.ptVehiclePicBuff, picData, 0, (int)tPicInfo.uiVehiclePicLen);
                            string strInImageFile = String.Format(@"{0}\{1}_plate.jpg", strCurPath, timeTemp);
                            FileStream fs = new FileStream(strInImageFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                            fs.Write(picData, 0, (int)tPicInfo.uiVehiclePicLen);
                            fs.Close();
                            fs.Dispose();
                        }
                        //图片处理
                        Tcc_DeviceInfo devId = Tcc_DeviceInfoService.ReadInfoByIP(strDeviceIp);
                        // The channel is found from CurrentDeviceIp, so device and channel must be
                        // configured for anything beyond writing files.
                        Tcc_ChannelInfo channelInfo = null;
                        if (devId != null)
                        {
                            channelInfo = DallaViaervices.ReadChannelInfo(devId.DeviceID);
                            if (channelInfo != null)
                            {
                                // Moves the panorama into the image store, then rewrites its path
                                // as deviceIp\hour\file using the current hour.
                                strOutImageFile2 = moveJpegImageFile(strOutImageFile2);
                                strOutImageFile2 = getImageFileName(strDeviceIp, strOutImageFile2, strOutImageFile2);
                                if (channelInfo.InOutSign == "01")//入场
                                {
                                    Report_VehicleInInfo inInfo = DallaViaervices.ReadVehicleInInfo(channelInfo.AreaID, plateNo);
                                    Tcc_PlateResult plateInfo;
                                    // Unlike getParkingRecord, the third argument is the picture
                                    // path, and the card type starts as 36 instead of a type read
                                    // from the camera.
                                    plateInfo = PlateResultData.GetPlateResult(plateNo, "蓝色", strOutImageFile2, "1", dt, strEntranceTime, (Tcc_ChannelInfo)channelInfo, (Tcc_DeviceInfo)devId, 2);
                                    plateInfo.CardTypeCode = "36";
                                    plateInfo.RecordType = "0"; //入场记录
                                    Tcc_AreaInfo areaInfo = Tcc_AreaInfoService.ReadAreaInfo(channelInfo.AreaID);
                                    Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(plateInfo.VehicleNo);
                                    Pub_UseBaseInfo userInfo = null;
                                    string tempTypeName = string.Empty;
                                    // Same card type rule as getParkingRecord: the registered type
                                    // within the validity period; outside it, 33, 34, 35 and 3A
                                    // are kept and other types are mapped.
                                    if (vehicleInfo != null)
                                    {
                                        if (dt >= vehicleInfo.BeginDate && dt <= vehicleInfo.EndDate)
                                        {
                                            plateInfo.CardTypeCode = vehicleInfo.CardTypeCode;
                                        }
                                        else
                                        {
                                            switch (vehicleInfo.CardTypeCode)
                                            {
                                                case "33":
                                                case "34":
                                                case "35":
                                                case "3A":
                                                    {
                                                        plateInfo.CardTypeCode = vehicleInfo.CardTypeCode;
                                                    }
                                                    break;
                                                default:
                                                    {
                                                        plateInfo.CardTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out tempTypeName);
                                                    }
                                                    break;
                                            }
                                        }
                                        userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);
                                    }
                                    Report_VehicleInInfo newInInfo = new Report_VehicleInInfo(plateInfo, areaInfo, userInfo, Pub_OptInfoService.CurOptInfo);
                                    if (tempTypeName != string.Empty)
                                    {
                                        newInInfo.UserTypeName = tempTypeName;
                                    }
                                    else
                                    {
                                        newInInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(Convert.ToString(newInInfo.CardTypeCode, 16).ToUpper());
                                    }
                                    newInInfo.InChannelName = newInInfo.InChannelName + "(脱机)";
                                    newInInfo.Remark = "脱机入场";
                                    // With no open entry, a registered user's entry first passes
                                    // through doOnePMProcess. That can switch it to a temporary
                                    // type when the user already has the allowed number of
                                    // vehicles inside.
                                    if (inInfo == null)
                                    {
                                        if (userInfo != null)
                                        {
                                            //防拼车处理
                                            doOnePMProcess(ref newInInfo, userInfo);
                                        }
                                        DallaViaervices.SaveVehicleInInfo(newInInfo);
                                    }
                                    else
                                    {
                                        // Existing open entry: the older of the two becomes a
                                        // pass-through row with equal entry and exit times, as in
                                        // getParkingRecord.
                                        Report_VehicleInOutInfo outInfo = new Report_VehicleInOutInfo();
                                        if (inInfo.InTime > newInInfo.InTime)
                                        {
                                            outInfo.AreaID = newInInfo.AreaID;
                                            outInfo.AreaName = newInInfo.AreaName;
                                            outInfo.CardNo = newInInfo.CardNo;
                                            outInfo.CardTypeCode = newInInfo.CardTypeCode.ToString("X");
                                            outInfo.DeptName = newInInfo.DeptName;
                                            outInfo.InChannelName = newInInfo.InChannelName;
                                            outInfo.InImageFile = newInInfo.InImageFile;
                                            outInfo.InOptCode = newInInfo.InOptCode;
                                            outInfo.InOptName = newInInfo.InOptName;
                                            outInfo.InTime = newInInfo.InTime;
                                            outInfo.OutTime = newInInfo.InTime;
                                            outInfo.RecordType = "0"; //过车[只作为过车记录保存]
                                            outInfo.TimeLength = 0;
                                            outInfo.TimeLengthShow = "";
                                            outInfo.VehicleNo = newInInfo.VehicleNo;
                                            outInfo.UserTypeName = newInInfo.UserTypeName;
                                            outInfo.UserNo = newInInfo.UserNo;
                                            outInfo.UserName = newInInfo.UserName;
                                            outInfo.PayEndTime = newInInfo.InTime;
                                            outInfo.PayBegTime = newInInfo.InTime;
                                            outInfo.ChargeTime = newInInfo.InTime;
                                            outInfo.OutOptCode = "";
                                            outInfo.OutChannelName = "";
                                            outInfo.OutTimeStamp = "";
                                            DallaViaervices.SaveVehicleInOutInfo(outInfo);
                                        }
                                        else
                                        {
                                            // The old entry is archived into the pass-through row,
                                            // deleted by its TimeStamp, and replaced by the new
                                            // entry.
                                            outInfo.AreaID = inInfo.AreaID;
                                            outInfo.AreaName = inInfo.AreaName;
                                            outInfo.CardNo = inInfo.CardNo;
                                            outInfo.CardTypeCode = inInfo.CardTypeCode.ToString("X");
                                            outInfo.DeptName = inInfo.DeptName;
                                            outInfo.InChannelName = inInfo.InChannelName;
                                            outInfo.InImageFile = inInfo.InImageFile;
                                            outInfo.InOptCode = inInfo.InOptCode;
                                            outInfo.InOptName = inInfo.InOptName;
                                            outInfo.InTime = inInfo.InTime;
                                            outInfo.OutTime = inInfo.InTime;
                                            outInfo.RecordType = "0"; //过车[只作为过车记录保存]
                                            outInfo.TimeLength = 0;
                                            outInfo.TimeLengthShow = "";
                                            outInfo.VehicleNo = newInInfo.VehicleNo;
                                            outInfo.UserTypeName = newInInfo.UserTypeName;
                                            outInfo.UserNo = newInInfo.UserNo;
                                            outInfo.UserName = newInInfo.UserName;
                                            outInfo.PayEndTime = newInInfo.InTime;
                                            outInfo.PayBegTime = newInInfo.InTime;
                                            outInfo.ChargeTime = newInInfo.InTime;
                                            outInfo.OutOptCode = "";
                                            outInfo.OutChannelName = "";
                                            outInfo.OutOptName = "";
                                            outInfo.OutTimeStamp = "";
                                            DallaViaervices.SaveVehicleInOutInfo(outInfo);
                                            DallaViaervices.DeleteHisVehicleInInfo(inInfo, inInfo.TimeStamp);
                                            DallaViaervices.SaveVehicleInInfo(newInInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        progess.LabelStr = string.Format("{0}非正常车辆", strDeviceIp);
                    }
                }
                catch (Exception e)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(e);
                    exceptInfo.WriteExceptLogToTxt();
                    // -1 is returned to the SDK caller after the exception has been logged.
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Pay-record callback for model 11 devices. It decodes the plate, entry and exit times and
        /// the amounts, resolves the card type, and saves an exit row through saveChargeRecord. It
        /// then sets a picture path with updateChargeRecord. The variable contents differ from
        /// their names: strOutTime holds the formatted entry time and strCardType the formatted
        /// exit time. strOutImageFile2 holds the device IP, which saveChargeRecord receives as its
        /// exit IP and updateChargeRecord as exitIp.
        /// </summary>
        private int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_VehPayRsp ptVehPayInfo, uint uiLen, ref DallaVia.SDK_PelbeLix.PelbeLix_SDK.T_PicInfo ptPicInfo, IntPtr obj)
        {
            lock (objGetOffLinePayRecordCBLock)
            {
                try
                {
                    // Reset before any parsing, so the device stays connected while pay records
                    // keep arriving.
                    PelbeLix_SDK_Over = MAX_PelbeLix_SDK;
                    String strDeviceIp = CurrentDeviceIp;
                    String strCurPath = Application.StartupPath + @"\PelbeLixImage\" + strDeviceIp;
                    if (!Directory.Exists(strCurPath))
                    {
                        Directory.CreateDirectory(strCurPath);
                    }
                    //入口车牌
                    String strEntranceNo = Encoding.Default.GetString(ptVehPayInfo.acPlate).Replace("\0", "");
                    String strEntranceTime = Encoding.Default.GetString(ptVehPayInfo.acEntryTime).Replace("\0", "");
                    String strOutTimeStamp = Encoding.Default.GetString(ptVehPayInfo.acExitTime).Replace("\0", "");
                    // Amounts arrive in tenths; uiRequired 125 becomes 12.5.
                    decimal chargeMoney = (decimal)ptVehPayInfo.uiRequired / 10;
                    decimal chargecp = (decimal)ptVehPayInfo.uiPrepaid / 10;
                    String strEntranceNo1 = strEntranceNo;
                    String strOutPlateNo = strEntranceNo;
                    String strOutTime = strEntranceTime;
                    // Inserts a dot after the 14th character to match the stored time strings, so
                    // 17 digits become 14 digits, a dot and 3 digits. A string shorter than 17
                    // characters throws and the callback returns -1.
                    strOutTime = strOutTime.Substring(0, 14) + "." + strOutTime.Substring(14, 3);
                    String strCardType = strOutTimeStamp;
                    strCardType = strCardType.Substring(0, 14) + "." + strCardType.Substring(14, 3);
                    // Starts at 36, so the switch below always takes the listed branch and
                    // chargeMoney1 always equals chargeMoney. A registered vehicle can replace
                    // strBillType later, but by then the amount is already chosen.
                    String strBillType = "36";
                    String devIp = "";
                    decimal chargeMoney1 = new decimal(0);
                    switch (strBillType)
                    {
                        case "36":
                        case "37":
                        case "38":
                        case "39":
                        case "43":
                        case "44":
                        case "45":
                        case "46":
                            {
                                chargeMoney1 = chargeMoney;
                                break;
                            }
                        default:
                            break;
                    }
                    // An all-zero entry time falls back to the exit time, giving an entry and exit
                    // at the same moment.
                    if (strOutTime.Equals("00000000000000.000"))
                    {
                        strOutTime = strCardType;
                    }
                    String strOutImageFile1 = "";
                    String strOutImageFile2 = strDeviceIp;
                    String tempTypeName = string.Empty;
                    // The exit time is parsed from the dotted form, so milliseconds start at index
                    // 15, after the dot.
                    DateTime dt = new DateTime(Convert.ToInt32(strCardType.Substring(0, 4)), Convert.ToInt32(strCardType.Substring(4, 2)),
                            Convert.ToInt32(strCardType.Substring(6, 2)), Convert.ToInt32(strCardType.Substring(8, 2)),
                            Convert.ToInt32(strCardType.Substring(10, 2)), Convert.ToInt32(strCardType.Substring(12, 2)),
                            Convert.ToInt32(strCardType.Substring(15, 3)));
                    string timeTemp = dt.ToString("yyyy_MMdd_HHmm_ss_fff");
                    //pic_2：车辆图像数据
                    String picPath2 = String.Format(@"{0}\{1}.jpg", strCurPath, timeTemp);
                    // Only the expected picture name is computed here, from the exit time, and
                    // this callback writes no picture data. The row gets the relative path
                    // deviceIp\hour\time.jpg.
                    picPath2 = getImageFileName(strDeviceIp, picPath2, picPath2);
                
                    // Mirrors the entry card type rule, but here it chooses the bill type passed
                    // to saveChargeRecord; unregistered plates keep 36.
                    Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(strOutPlateNo);
                    if (vehicleInfo != null)
                    {
                        if (dt >= vehicleInfo.BeginDate && dt <= vehicleInfo.EndDate)
                        {
                            strBillType = vehicleInfo.CardTypeCode;
                        }
                        else
                        {
                            switch (vehicleInfo.CardTypeCode)
                            {
                                case "33":
                                case "34":
                                case "35":
                                case "3A":
                                    {
                                        strBillType = vehicleInfo.CardTypeCode;
                                    }
                                    break;
                                default:
                                    {
                                        strBillType = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out tempTypeName);
                                    }
                                    break;
                            }
                        }
                    }
                    //进场记录
                    saveChargeRecord(strEntranceNo1, strOutTime, devIp, strBillType, strOutPlateNo, strCardType, strOutImageFile2, chargeMoney1);
                    // saveChargeRecord gets an empty entrance IP. updateChargeRecord then sets the
                    // picture path on the row with this plate and exit time, whether it was just
                    // saved or stored earlier.
                    updateChargeRecord(strOutImageFile2, strOutPlateNo, strCardType, picPath2);
                }
                catch (Exception ex)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                    return -1;
                }
                return 0;
            }
        }
        #endregion

        #region 防拼车
        /// <summary>
        /// 防拼车处理(检验车辆数)
        /// </summary>
        /// <param name="info">入场对象</param>
        /// <param name="userInfo">用户对象</param>
        private void doOnePMProcess(ref Report_VehicleInInfo info, Pub_UseBaseInfo userInfo)
        {
            // Counts the vehicles recorded for this user in the area. When the count has reached
            // the user's VehicleCount, the new entry is converted to the mapped temporary type.
            // Example: VehicleCount 2 with 2 counted converts the entry, while 1 counted leaves it
            // unchanged.
            int recordCount = DallaViaervices.ReadVehiclerCount(info.AreaID, info.UserNo);
            if (recordCount >= userInfo.VehicleCount)
            {
                string tempTypeName = string.Empty;
                // The numeric type is formatted as two hex digits for the lookup, so 49 becomes
                // "31", and the returned code is parsed back from hex into the byte field.
                string tempTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(info.CardTypeCode.ToString("X2"), out tempTypeName);
                info.CardTypeCode = Convert.ToByte(tempTypeCode, 16);
                // The mapped name has "临时" replaced by "月临", the same relabelling saveChargeRecord
                // applies to registered vehicles.
                info.UserTypeName = tempTypeName.Replace("临时", "月临");
            }
        }
        #endregion

        #region 释放

        /// <summary>
        /// Standard designer disposal. The SDK callback and the unmanaged block are released in
        /// doGetOffLine, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer setup. Its only behaviour is wiring Load to Form_GetOffLineRecord_Load, which
        /// starts the whole extraction.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_GetOffLineBeforeOnLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 132);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_GetOffLineBeforeOnLine";
            this.Text = "Form_GetOffLineBeforeOnLine";
            this.Load += new System.EventHandler(this.Form_GetOffLineRecord_Load);
            this.ResumeLayout(false);

        }




        #endregion

        #endregion


        /// <summary>
        /// Sets the bar maximum to the queued delete count directly, without BeginInvoke, so it may
        /// only be called on the dialog's UI thread.
        /// </summary>
        private void setOffLineListMaximum()
        {
            progess.progressBar.Maximum = OffLineImage_Thread.OffLineList.Count();
        }
    }
}
