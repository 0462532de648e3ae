/*
 * Lets an operator pick lanes, a day range and a record kind, then pulls offline records off each
 * lane's camera inside a Form_Progress dialog and writes them to the parking database.
 * White_List_SDK cameras are read synchronously by index: getParkingRecord handles entry lanes,
 * and getChargeRecord handles exit lanes and then deletes what it saved. PelbeLix_SDK cameras push
 * records into FGetOffLineImageCBEx and FGetOffLinePayRecordCB while doGetOffLine waits on a
 * countdown. Photos for White_List_SDK records come back as window messages that DefWndProc turns
 * into image-path updates. CurrentDeviceIp, CurChannelName, progess and orderNo are shared by the
 * worker, the callbacks and the UI thread, and Load must register callbacks before any extraction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Db_Models;
using Db_Services;
using DallaVia;
using DallaVia.Sdk_F;
using DallaVia.SDK_PelbeLix;
using DallaVia.Threads;
using Tcc_UserLibriary;
using Tcc_UserLibriary.CommFun;

namespace ZendeVia.Tcc
{
    /// <summary>
    /// Holds the lane list on top and the fetched-record list below, and owns native SDK
    /// registrations that live from Load to FormClosing. The Dispose override does not touch them,
    /// so they are released by closing the form rather than by disposing it.
    /// </summary>
    public class Form_GetOffLineRecord : Form
    {
        #region===全局变量===
        /// <summary>
        /// Every lane from ChannelDataService, reloaded by initListView; each lane row's Tag points
        /// at one of these objects.
        /// </summary>
        private List<Tcc_ChannelInfo> channelList;
        private Tcc_ChannelInfoService channelDataService = null;
        private Report_VehicleInOutService inOutService = null;
        /// <summary>
        /// Running row number for lvRecord. Each click resets it to 0, and it is only incremented
        /// inside the lambdas handed to BeginInvoke, so it changes on the UI thread and counts rows
        /// in the order the UI thread adds them.
        /// </summary>
        private int orderNo;
        /// <summary>
        /// A new dialog is created by each click. The worker code and both PelbeLix callbacks write
        /// LabelStr and call Worker.ReportProgress on it, so it must exist before doGetOffLine or a
        /// callback runs.
        /// </summary>
        private Form_Progress progess;
        /// <summary>
        /// Lanes that were checked when the button was pressed; doGetOffLine walks this copy, so
        /// changing checks during a run has no effect on it.
        /// </summary>
        private List<Tcc_ChannelInfo> selectChannelList;
        /// <summary>
        /// Start and end bounds as 14-digit strings. The count call and every by-index call receive
        /// the same pair together with OffLineFlag, so indices 0..count-1 always refer to the same
        /// filtered set of records.
        /// </summary>
        private string OffLineBegTime;
        private string OffLineEndTime;
        /// <summary>
        /// SelectedIndex of cbxRecordType (0, 1 or 2 in item order), passed unchanged to the
        /// White_List_SDK count and by-index calls.
        /// </summary>
        private int OffLineFlag;
        /// <summary>
        /// Countdown for PelbeLix_SDK waits. doGetOffLine sets it to MAX_PelbeLix_SDK and lowers it by
        /// one every 100 ms, and each PelbeLix callback puts it back to MAX_PelbeLix_SDK. The wait
        /// therefore ends about 3 seconds after the last callback; with no callbacks at all it
        /// lasts exactly 30 ticks.
        /// </summary>
        private int PelbeLix_SDK_Over;
        /// <summary>
        /// Delegates handed to native code are kept in fields so the garbage collector does not
        /// reclaim them while PelbeLix_SDK still holds the function pointers. Both are created once
        /// and never cleared.
        /// </summary>
        private PelbeLix_SDK.FGetOffLineImageCBEx fGetOffLineImageCBExRouter;
        private PelbeLix_SDK.FGetOffLinePayRecordCB fGetOffLinePayRecordCBRouter;
        /// <summary>
        /// Static struct-and-buffer pairs, each buffer sized with Marshal.SizeOf of its struct. The
        /// record buffers are converted by ByteToStruct into a fresh struct before each by-index
        /// call, and the message buffers are the copy targets in DefWndProc. Being static, they are
        /// shared by every instance of this form.
        /// </summary>
        private static White_List_SDK.payload_man_get_parking_one_record_ex parkingRecord =new White_List_SDK.payload_man_get_parking_one_record_ex();
        private static byte[] inRecordBuffer = new byte[Marshal.SizeOf(parkingRecord)];
        private static White_List_SDK.payload_man_get_charge_one_record_ex chargeRecord = new White_List_SDK.payload_man_get_charge_one_record_ex();
        private static byte[] infoBuffer = new byte[Marshal.SizeOf(chargeRecord)];
        private static IPNC_SDK.COPYDATASTRUCT recvMsgBody = new IPNC_SDK.COPYDATASTRUCT();//相机发来的数据
        /// <summary>
        /// Receives the bytes at a message's LParam; DefWndProc zeroes it with MemsetByteArray
        /// before each copy so nothing from an earlier message remains.
        /// </summary>
        private static byte[] recvMsgBuffer = new byte[Marshal.SizeOf(recvMsgBody)];
        private static White_List_SDK.OffLineRecord_Ex offLineRecord_Ex = new White_List_SDK.OffLineRecord_Ex();
        /// <summary>
        /// Copy target for the payload that a message's lpData points at, also zeroed before each
        /// copy.
        /// </summary>
        private static byte[] recvMsgBodyBuffer_p = new byte[Marshal.SizeOf(offLineRecord_Ex)];
        /// <summary>
        /// IP of the lane being extracted, set just before that lane is read. moveJpegImageFile and
        /// both PelbeLix callbacks build paths from it at call time, so a callback that fires after
        /// the next lane has started files its data under the newer IP.
        /// </summary>
        private string CurrentDeviceIp = string.Empty;//当前相机IP
        /// <summary>
        /// 30 ticks of 100 ms each: 3 seconds without callbacks before a PelbeLix_SDK lane is treated
        /// as finished.
        /// </summary>
        private int MAX_PelbeLix_SDK = 30;//最大SDK等待计数，每次100毫秒
        /// <summary>
        /// Lane name that moveJpegImageFile writes onto each resized image through
        /// PicThumbnail.SetPicDescription.
        /// </summary>
        private string CurChannelName = string.Empty;//当前车道名称
        /// <summary>
        /// Cache behind imageSavePath; an empty string means the setting has not been read yet.
        /// </summary>
        private string _imageSavePath = string.Empty;
        /// <summary>
        /// Result of PelbeLix_SDK.Net_Init, where -1 means it has not been called yet.
        /// ConnectDevice_PelbeLix calls Net_Init only while this value is negative and accepts 0 or
        /// 3. FormClosing calls Net_UNinit only when the value is 0.
        /// </summary>
        private int PelbeLix_SDK_Init = -1;
        /// <summary>
        /// Separate locks for the two PelbeLix callbacks. Each callback runs one call at a time, but
        /// an image callback and a pay-record callback can still overlap because they take
        /// different locks.
        /// </summary>
        private object objGetOffLineImageCBLock = new object();
        private object objGetOffLinePayRecordCBLock = new object();
        /// <summary>
        /// Kept in a field for the same reason as the PelbeLix delegates: native code holds the
        /// pointer from registration until UnregisterCallBackFunction.
        /// </summary>
        private White_List_SDK.GetSaveJpegDataCallback m_pGetSaveJpegCallBack;
        /// <summary>
        /// 脱机记录消息内存：按指针保存并释放(64位进程中指针放不进int)
        /// </summary>
        private IntPtr offlineRecordMsgMemory = IntPtr.Zero;
        #endregion   
        #region===构造函数===
        /// <summary>
        /// Only builds the controls; SDK registration waits for Load because it needs the window
        /// handle.
        /// </summary>
        public Form_GetOffLineRecord()
        {
            InitializeComponent();
            this.Icon = Tcc_FlowConvers.MainIcon;
        }
        #endregion
        #region===属性===
        /// <summary>
        /// 
        /// 车道
        /// </summary>
        private Tcc_ChannelInfoService ChannelDataService
        {
            // Created on first read from Data_Provide and reused afterwards; the as-cast yields
            // null if the provider returns a different service type.
            get
            {
                if (channelDataService == null)
                {
                    channelDataService = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
                }
                return channelDataService;
            }
            set
            {
                channelDataService = value;
            }
        }
        /// <summary>
        /// 
        /// 出入场记录
        /// </summary>
        private Report_VehicleInOutService InOutService
        {
            // Same lazy pattern; saveChargeRecord uses this service for its duplicate check before
            // inserting an exit record.
            get
            {
                if (inOutService == null)
                {
                    inOutService = Data_Provide<Report_VehicleInOutInfo>.GetService() as Report_VehicleInOutService;
                }
                return inOutService;
            }
            set
            {
                inOutService = value;
            }
        }
        #endregion
        #region===方法===
        /// <summary>
        /// 
        /// 初始化车道信息
        /// </summary>
        private void initListView()
        {
            // Cleared first so a repeated call replaces the rows instead of appending duplicates.
            this.lvChannel.Items.Clear();
            channelList = ChannelDataService.ReadAllInfoList();
            foreach (Tcc_ChannelInfo channel in channelList)
            {
                // Cell order matches the lvChannel headers: lane name, in/out sign name, main
                // device, area, workstation.
                ListViewItem item = new ListViewItem(
                    new string[]
                    {
                        channel.ChannelName,
                        Pub_ConstItemService.GetItemName("InOutSign",channel.InOutSign),
                        Tcc_DeviceInfoService.GetDeviceName(channel.DeviceMain),
                        Tcc_AreaInfoService.GetAreaName(channel.AreaID),
                        Tcc_WorkstationInfoService.GetWorkStationName(channel.WorkStationID)
                    }
                );
                // btnOffLine_Click reads the channel back from Tag for every checked row.
                item.Tag = channel;
                this.lvChannel.Items.Add(item);
            }
        }
        #region===SDK===
        /// <summary>
        /// 
        /// 初始化脱机记录
        /// </summary>
        private void Init_OffLine()
        {
            // The delegate is stored in its field before registration so the pointer given to
            // native code stays reachable for the whole registration.
            m_pGetSaveJpegCallBack = new White_List_SDK.GetSaveJpegDataCallback(GetSaveJpegDataCallback);//实例化回调函数    
            RegisterOffLineCallBackFunction();
        }
        /// <summary>
        /// 
        /// 回调
        /// </summary>
        private void RegisterOffLineCallBackFunction()
        {
            // The form's Handle is passed along with the delegate. Reading Handle forces the
            // window handle to exist, and Load is where this runs.
            long status = White_List_SDK.WHITE_LIST_API_RegisterGetSaveJpegCallBack(m_pGetSaveJpegCallBack, 1, this.Handle);
            // Allocates 1024 bytes of unmanaged memory, stores the address as an int in
            // White_List_SDK and hands it to the SDK. The block stays allocated until
            // UnregisterCallBackFunction frees it.
            offlineRecordMsgMemory = Marshal.AllocHGlobal(1024);
            White_List_SDK.m_hOfflineRecordMsgMemoryHandle = unchecked((int)offlineRecordMsgMemory.ToInt64());
            status = White_List_SDK.WHITE_LIST_API_SetOfflineRecordMsgMemoryHandle(White_List_SDK.m_hOfflineRecordMsgMemoryHandle);
        }
        /// <summary>
        /// 
        /// 取消回调函数
        /// </summary>
        private void UnregisterCallBackFunction()
        {
            // The block is freed only when the stored address is non-zero, and the address is then
            // reset to 0, so a second unregister does not free the same block again.
            if (offlineRecordMsgMemory != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(offlineRecordMsgMemory);
                offlineRecordMsgMemory = IntPtr.Zero;
                White_List_SDK.m_hOfflineRecordMsgMemoryHandle = 0;
            }
            // Runs after the memory is released; FormClosing is the only caller.
            long status = White_List_SDK.WHITE_LIST_API_UnregisterGetSaveJpegCallBack(m_pGetSaveJpegCallBack);
        }
        /// <summary>
        /// 
        /// 获取图片回调函数
        /// </summary>
        /// <param name="pRecvDataBuffer"></param>
        /// <param name="dwBufSize"></param>
        /// <param name="pUser"></param>
        private void GetSaveJpegDataCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser)
        {
            //保存jpeg的路径是c:/txxxxx.jpg
            White_List_SDK.m_strJpegSavePath = "c:\\" + DateTime.Now.Ticks + ".jpg";
            //获取到的jpeg数据放在缓存里
            byte[] jpegDataBuffer = new byte[dwBufSize];
            // The native bytes are first copied into a managed array. The file name comes from
            // DateTime.Now.Ticks, and the chosen path is also stored in
            // White_List_SDK.m_strJpegSavePath.
            Marshal.Copy(pRecvDataBuffer, jpegDataBuffer, 0, jpegDataBuffer.Length);
            //将获取到的jpeg数据保存成图片
            FileStream jpgStream = System.IO.File.Create(White_List_SDK.m_strJpegSavePath);
            // Writes exactly dwBufSize bytes; a size of zero produces an empty file.
            jpgStream.Write(jpegDataBuffer, 0, dwBufSize);
            jpgStream.Close();
        }
        /// <summary>
        /// 
        /// 获取入场记录
        /// </summary>
        private void getParkingRecord(string deviceIp)
        {
            // Reads entry records from a connected White_List_SDK camera by taking a count and
            // then reading each index in turn. Each record is matched to a lane through the IP
            // stored in the record, merged with any existing in-park record, saved and listed.
            // recordNumdNum stays 0 until the count call fills it, so the catch block reports
            // against whatever count was reached.
            int recordNumdNum = 0;
            try
            {
                //通过IP获取脱机记录个数
                if (White_List_SDK.WHITE_LIST_API_GetParkingRecordNum_Ex(deviceIp, this.OffLineBegTime, this.OffLineEndTime, OffLineFlag, ref recordNumdNum) == IPNC_SDK.S_OK)
                {
                    // Invoke blocks until the UI thread has set the maximum, so the per-record
                    // ReportProgress calls that follow stay within the bar's range.
                    MethodInvoker mi_SetMax = () =>
                    {
                        this.progess.progressBar.Maximum = recordNumdNum;
                    };
                    this.Invoke(mi_SetMax);
                    //等待进度条刷出所有
                    Thread.Sleep(500);
                    // A count of 0 skips the loop and goes straight to the disconnect sequence.
                    if (recordNumdNum > 0)
                    {
                        for (int i = 0; i < recordNumdNum; i++)
                        {
                            //获取一条
                            parkingRecord = (White_List_SDK.payload_man_get_parking_one_record_ex)ByteToStruct.ByteToParkingRecord(inRecordBuffer);
                            // Uses index i with the same time range and flag as the count call;
                            // any non-OK result ends the loop as a network failure.
                            if (White_List_SDK.WHITE_LIST_API_GetParkingRecord_ByIndex_Ex(deviceIp, i, OffLineBegTime, OffLineEndTime, OffLineFlag, ref parkingRecord) == IPNC_SDK.S_OK)
                            {
                                // Fixed-size byte fields are decoded with the system ANSI code
                                // page up to the length GetByteArrayStrLen reports, which gives
                                // the plate, the entry time string and the entry IP.
                                var byteLen = DownVideoF.GetByteArrayStrLen(parkingRecord.info.entrancePlateNo, parkingRecord.info.entrancePlateNo.GetLength(0));
                                string entranceNo = Encoding.Default.GetString(parkingRecord.info.entrancePlateNo, 0, byteLen);
                                byteLen = DownVideoF.GetByteArrayStrLen(parkingRecord.info.entranceTime, parkingRecord.info.entranceTime.GetLength(0));
                                string strEntranceTime = Encoding.Default.GetString(parkingRecord.info.entranceTime, 0, byteLen);
                                byteLen = DownVideoF.GetByteArrayStrLen(parkingRecord.info.entranceIp, parkingRecord.info.entranceIp.GetLength(0));
                                string strEntranceIp = Encoding.Default.GetString(parkingRecord.info.entranceIp, 0, byteLen);
                                string strCardType = DownVideoF.GetStrCardType(parkingRecord.info.cardType);//获取记录类型
                                string entranceNoColor = "";

                                // The entry time string becomes a DateTime for the card-type
                                // validity check and for the generated plate result.
                                DateTime markNumFirstTime = White_List_SDK.GetFormatTime(strEntranceTime);
                                //这里细分，车牌类型，入场时间，是否有入口回来的，通过IP来判断车道类型
                                Tcc_DeviceInfo info = Tcc_DeviceInfoService.ReadInfoByIP(strEntranceIp);//入场设备
                                Tcc_ChannelInfo curChannelInfo = null;
                                if (info != null)
                                {
                                    curChannelInfo = DallaViaervices.ReadChannelInfo(info.DeviceID);
                                    if (curChannelInfo != null)
                                    {
                                        // Existing in-park record for this plate in this area;
                                        // whether it exists decides between a plain entry and the
                                        // merge below.
                                        Report_VehicleInInfo oldInfo = DallaViaervices.ReadVehicleInInfo(curChannelInfo.AreaID, entranceNo);
                                        //生成流水
                                        Tcc_PlateResult plateResult = PlateResultData.GetPlateResult(entranceNo, "蓝色", entranceNoColor, "1", markNumFirstTime, strEntranceTime, curChannelInfo, info, 2);
                                        plateResult.CardTypeCode = strCardType;
                                        plateResult.RecordType = "0";
                                        Tcc_AreaInfo curAreaInfo = Tcc_AreaInfoService.ReadAreaInfo(curChannelInfo.AreaID);


                                        Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(plateResult.VehicleNo);
                                        Pub_UseBaseInfo useInfo = null;
                                        string userTypeName = string.Empty;
                                        // For a registered vehicle inside BeginDate..EndDate, the
                                        // vehicle's own code wins. Outside that window, codes 33,
                                        // 34, 35 and 3A are kept, and any other code is mapped by
                                        // GetMonthToTempCardTypeCode, which also returns a type
                                        // name in userTypeName.
                                        if (vehicleInfo != null)
                                        {
                                            //车类设定
                                            if (markNumFirstTime >= vehicleInfo.BeginDate && markNumFirstTime <= vehicleInfo.EndDate)
                                            {
                                                plateResult.CardTypeCode = vehicleInfo.CardTypeCode;
                                            }
                                            else
                                            {
                                                //如果是月固定车，则无须转月临
                                                switch (vehicleInfo.CardTypeCode)
                                                {
                                                    case "33"://月固定:33
                                                    case "34"://季固定：34
                                                    case "35"://半年固定：35
                                                    case "3A"://年固定：3A
                                                        plateResult.CardTypeCode = vehicleInfo.CardTypeCode;
                                                        break;
                                                    default:
                                                        plateResult.CardTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out userTypeName);
                                                        break;
                                                }
                                            }
                                            //人员信息
                                            useInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);
                                        }


                                        // inInfo stores the card code as a number, which is why it
                                        // is formatted as hex below.
                                        Report_VehicleInInfo inInfo = new Report_VehicleInInfo(plateResult, curAreaInfo, useInfo, Pub_OptInfoService.CurOptInfo);
                                        // A name from the mapping wins. Otherwise the name is
                                        // looked up from the numeric code written as upper-case
                                        // hex, e.g. 54 becomes "36" and 58 becomes "3A".
                                        if (userTypeName != string.Empty)
                                        {
                                            inInfo.UserTypeName = userTypeName;
                                        }
                                        else
                                        {
                                            inInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(Convert.ToString(inInfo.CardTypeCode, 16).ToUpper());
                                        }

                                        // Both the lane name and the remark mark the row as built
                                        // from an offline record.
                                        inInfo.InChannelName += "(脱机)";
                                        inInfo.Remark = "脱机入场";//修改备注为脱机入场
                                        // With no existing in-park record, the entry is saved and
                                        // the camera is asked for its photo. DefWndProc's handler
                                        // for offline images is what later writes a photo path
                                        // onto an entry record through updateInImage.
                                        if (oldInfo == null)
                                        {
                                            //如果之前没入场，则入场一次
                                            //做月转临处理
                                            if (useInfo != null)
                                                doOnePMProcess(ref inInfo, useInfo);
                                            // Saved only after doOnePMProcess, which may have
                                            // changed inInfo's card type and name.
                                            DallaViaervices.SaveVehicleInInfo(inInfo);
                                            //获取入场图片
                                            White_List_SDK.WHITE_LIST_API_GetParkingRecordPicture(deviceIp, strEntranceTime, entranceNo);
                                        }
                                        else
                                        {
                                            // Both branches close one of the two entries as an
                                            // in/out record with zero duration, OutTime equal to
                                            // InTime and empty exit fields. Either way the area
                                            // keeps exactly one open entry for the plate.
                                            Report_VehicleInOutInfo _info = new Report_VehicleInOutInfo();
                                            // When the stored entry is later than the offline one,
                                            // the offline entry goes straight into the in/out
                                            // table and the stored in-park record stays. Example:
                                            // stored 10:00 and offline 08:00 give a closed
                                            // 08:00-to-08:00 row, and the 10:00 entry stays open.
                                            if (oldInfo.InTime > inInfo.InTime)//新的时间比老的大，则保留新的
                                            {
                                                _info.AreaID = inInfo.AreaID;
                                                _info.AreaName = inInfo.AreaName;
                                                _info.CardNo = inInfo.CardNo;
                                                // The in/out table stores the card code as a hex
                                                // string, e.g. 54 becomes "36".
                                                _info.CardTypeCode = inInfo.CardTypeCode.ToString("X");
                                                _info.DeptName = inInfo.DeptName;
                                                _info.InChannelName = inInfo.InChannelName;
                                                _info.InImageFile = inInfo.InImageFile;
                                                _info.InOptCode = inInfo.InOptCode;
                                                _info.InOptName = inInfo.InOptName;
                                                _info.InTime = inInfo.InTime;
                                                _info.OutTime = inInfo.InTime;
                                                _info.RecordType = plateResult.RecordType;    // 0   
                                                _info.TimeLength = 0;
                                                _info.TimeLengthShow = "";
                                                _info.VehicleNo = inInfo.VehicleNo;
                                                _info.UserTypeName = inInfo.UserTypeName;
                                                _info.UserNo = inInfo.UserNo;
                                                _info.UserName = inInfo.UserName;
                                                _info.PayEndTime = inInfo.InTime;//支付结束时间
                                                _info.PayBegTime = inInfo.InTime;//支付开始时间
                                                _info.ChargeTime = inInfo.InTime;//支付时间
                                                _info.OutOptCode = "";//收费操作员编码
                                                _info.OutChannelName = "";//出场车道
                                                _info.OutOptName = "";
                                                _info.OutTimeStamp = "";//出场时间戳 
                                                DallaViaervices.SaveVehicleInOutInfo(_info);
                                            }
                                            else//留下最近时间的一条记录
                                            {
                                                // When the offline entry is at or after the stored
                                                // one, the stored entry is closed and removed from
                                                // the in-park table using its own TimeStamp, and the
                                                // offline entry becomes the open one. The in and out
                                                // times come from oldInfo, while the plate, user and
                                                // pay times come from inInfo.
                                                _info.AreaID = oldInfo.AreaID;
                                                _info.AreaName = oldInfo.AreaName;
                                                _info.CardNo = oldInfo.CardNo;
                                                _info.CardTypeCode = oldInfo.CardTypeCode.ToString("X");
                                                _info.DeptName = oldInfo.DeptName;
                                                _info.InChannelName = oldInfo.InChannelName;
                                                _info.InImageFile = oldInfo.InImageFile;
                                                _info.InOptCode = oldInfo.InOptCode;
                                                _info.InOptName = oldInfo.InOptName;
                                                _info.InTime = oldInfo.InTime;
                                                _info.OutTime = oldInfo.InTime;
                                                _info.RecordType = plateResult.RecordType;    // 0   
                                                _info.TimeLength = 0;
                                                _info.TimeLengthShow = "";
                                                _info.VehicleNo = inInfo.VehicleNo;
                                                _info.UserTypeName = inInfo.UserTypeName;
                                                _info.UserNo = inInfo.UserNo;
                                                _info.UserName = inInfo.UserName;
                                                _info.PayEndTime = inInfo.InTime;//支付结束时间
                                                _info.PayBegTime = inInfo.InTime;//支付开始时间
                                                _info.ChargeTime = inInfo.InTime;//支付时间
                                                _info.OutOptCode = "";//收费操作员编码
                                                _info.OutChannelName = "";//出场车道
                                                _info.OutOptName = "";
                                                _info.OutTimeStamp = "";//出场时间戳 
                                                DallaViaervices.SaveVehicleInOutInfo(_info);
                                                //删除在场记录
                                                DallaViaervices.DeleteHisVehicleInInfo(oldInfo, oldInfo.TimeStamp);
                                                //保存进场记录
                                                DallaViaervices.SaveVehicleInInfo(inInfo);
                                            }
                                        }
                                        // The list row is queued with BeginInvoke and the loop
                                        // does not wait for it; orderNo is incremented on the UI
                                        // thread when the row is added.
                                        MethodInvoker mi_show = () =>
                                        {
                                            orderNo++;
                                            addRecordToListView(inInfo.UserName, inInfo.VehicleNo, inInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss"), inInfo.UserTypeName, inInfo.InChannelName, "0");
                                        };
                                        this.BeginInvoke(mi_show);
                                        // After the third of ten records the label reads 3/10.
                                        progess.LabelStr = string.Format("{0}/{1}", i + 1, recordNumdNum);
                                        progess.Worker.ReportProgress(i + 1);
                                    }
                                }
                            }
                            else
                            {
                                //网络异常，结束
                                progess.LabelStr = string.Format("{0}网络异常", deviceIp);
                                // Fills the bar to the end before leaving the loop; the disconnect
                                // steps below still run.
                                progess.Worker.ReportProgress(recordNumdNum);
                                break;
                            }
                        }
                    }
                    //提取结束,关闭连接IP
                    progess.LabelStr = string.Format("{0}提取完成", deviceIp);
                    // Reached whenever the count call returned S_OK, including after a network
                    // failure broke the loop.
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
            }
            catch (Exception ex)
            {
                // Any exception ends this lane. The label is set, the exception itself is dropped,
                // and doGetOffLine carries on with the next lane.
                progess.LabelStr = string.Format("{0}提取过程中出现未知异常，请检查相机连接是否正常", deviceIp);
                progess.Worker.ReportProgress(recordNumdNum);
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// 
        /// 获取出场记录
        /// </summary>
        private void getChargeRecord(string deviceIp)
        {
            // Reads paid exit records from a connected White_List_SDK camera by index. Each valid
            // record is saved through saveChargeRecord and queued in
            // OffLineImage_Thread.OffLineList. After the loop, and only if no read failed, every
            // queued record is deleted from the camera and the queue is cleared.
            int recordNumdNum = 0;
            try
            {
                if (White_List_SDK.WHITE_LIST_API_GetChargeRecordNum_Ex(deviceIp, this.OffLineBegTime, this.OffLineEndTime, OffLineFlag, ref recordNumdNum) == IPNC_SDK.S_OK)
                {
                    MethodInvoker mi_SetMax = () =>
                    {
                        this.progess.progressBar.Maximum = recordNumdNum;
                    };
                    // Synchronous, so the bar's maximum is in place before the per-record reports
                    // start.
                    this.Invoke(mi_SetMax);
                    //等待进度条刷出所有
                    Thread.Sleep(500);
                    if (recordNumdNum > 0)
                    {
                        // isError marks a failed read; errCount counts records skipped for a zero
                        // time.
                        bool isError = false;
                        int errCount = 0;//失败条数
                        for (int i = 0; i < recordNumdNum; i++)
                        {
                            //获取一条
                            chargeRecord = (White_List_SDK.payload_man_get_charge_one_record_ex)ByteToStruct.ByteToChargeRecord(infoBuffer);
                            if (White_List_SDK.WHITE_LIST_API_GetChargeRecord_ByIndex_Ex(deviceIp, i, OffLineBegTime, OffLineEndTime, OffLineFlag, ref chargeRecord) == IPNC_SDK.S_OK)
                            {
                                // Decodes plate, entry time, entry IP, exit plate, exit time and
                                // exit IP from fixed byte fields using the ANSI code page.
                                var byteLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.entrancePlateNo, chargeRecord.info.entrancePlateNo.GetLength(0));
                                string entranceNo = Encoding.Default.GetString(chargeRecord.info.entrancePlateNo, 0, byteLen);
                                byteLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.entranceTime, chargeRecord.info.entranceTime.GetLength(0));
                                string strEntranceTime = Encoding.Default.GetString(chargeRecord.info.entranceTime, 0, byteLen);
                                byteLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.entranceIp, chargeRecord.info.entranceIp.GetLength(0));
                                string strEntranceIp = Encoding.Default.GetString(chargeRecord.info.entranceIp, 0, byteLen);
                                string strCardType = DownVideoF.GetStrCardType(chargeRecord.info.cardType);//获取记录类型
                                byteLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.exitPlateNo, chargeRecord.info.exitPlateNo.GetLength(0));
                                string exitPlateNo = Encoding.Default.GetString(chargeRecord.info.exitPlateNo, 0, byteLen);
                                byteLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.exitTime, chargeRecord.info.exitTime.GetLength(0));
                                string exitTime = Encoding.Default.GetString(chargeRecord.info.exitTime, 0, byteLen);
                                if (strEntranceTime.Equals("00000000000000.000"))//换算入场时间,因为脱机数据有可能没提到入场记录.这时进场记录时间会变成00000000000000.000
                                {
                                    // Example: an all-zero entry time with exit time T becomes T,
                                    // which gives a zero-minute stay in saveChargeRecord.
                                    strEntranceTime = exitTime;
                                }
                                byteLen = DownVideoF.GetByteArrayStrLen(chargeRecord.info.exitIp, chargeRecord.info.exitIp.GetLength(0));
                                string strExitIp = Encoding.Default.GetString(chargeRecord.info.exitIp, 0, byteLen);

                                // Money stays 0 for card types outside this list. For listed types
                                // the raw amount is used only when it is below UInt16.MaxValue,
                                // and it is divided by 10 when MoneyDecimal is 1: raw 125 becomes
                                // 12.5, while raw 65535 stays 0.
                                decimal chargeMoney = 0;
                                switch (strCardType)
                                {
                                    case "36":
                                    case "37":
                                    case "38":
                                    case "39":
                                    case "43":
                                    case "44":
                                    case "45":
                                    case "46":
                                        if (chargeRecord.info.chargeMoney < UInt16.MaxValue)
                                            chargeMoney = chargeRecord.info.chargeMoney;

                                        if (Tcc_GeneralParams.MoneyDecimal == 1)
                                            chargeMoney = chargeMoney / 10;
                                        break;
                                }

                                // A time that still starts with 0 after the substitution counts as
                                // a failure. The record is neither saved nor queued, so it stays
                                // on the camera.
                                if (strEntranceTime.StartsWith("0") || exitTime.StartsWith("0"))
                                {
                                    errCount++;
                                    progess.LabelStr = String.Format("{0}/{1}，失败{2}条", i + 1, recordNumdNum, errCount);
                                    progess.Worker.ReportProgress(i + 1);
                                    continue;
                                }
                                //计入记录表
                                saveChargeRecord(entranceNo, strEntranceTime, strEntranceIp, strCardType, exitPlateNo, exitTime, strExitIp, chargeMoney);
                                //计入缓冲表--为了方便删除相机
                                lock (OffLineImage_Thread.OffLineList)
                                {
                                    OffLineImage_Thread.OffLineList.Add(new OffLine(strExitIp, exitTime));
                                }
                                progess.LabelStr = String.Format("{0}/{1},失败{2}条", i + 1, recordNumdNum, errCount);
                                progess.Worker.ReportProgress(i + 1);

                            }
                            else
                            {
                                progess.LabelStr = string.Format("{0}网络异常", deviceIp);
                                progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                isError = true;
                                break;
                            }
                        }
                        //删除记录
                        if (OffLineImage_Thread.OffLineList.Count() > 0 && !isError)
                        {
                            // The bar is rescaled to the queue length for the delete pass.
                            MethodInvoker mi_SetMax2 = () =>
                            {
                                this.progess.progressBar.Maximum = OffLineImage_Thread.OffLineList.Count();
                            };
                            this.Invoke(mi_SetMax2);

                            // 1-based position in the queue, used in the label, e.g. 4/12.
                            int i = 0;//当前数
                            int delErrCount = 0;//失败条数
                            lock (OffLineImage_Thread.OffLineList)
                            {
                                foreach (OffLine offLine in OffLineImage_Thread.OffLineList)
                                {
                                    i++;
                                    // A record counts as deleted only when both the record and its
                                    // picture were removed; failures are counted but not retried.
                                    if (deleteChargeRecord(offLine.DeviceIp, offLine.TimeStamp))
                                    {
                                        progess.LabelStr = String.Format("正在删除相机{0}记录...{1}/{2},失败{3}", offLine.DeviceIp, i, OffLineImage_Thread.OffLineList.Count(), delErrCount);
                                        progess.Worker.ReportProgress(i);
                                    }
                                    else
                                    {
                                        delErrCount++;
                                        progess.LabelStr = String.Format("正在删除相机{0}记录...{1}/{2},失败{3}", offLine.DeviceIp, i, OffLineImage_Thread.OffLineList.Count(), delErrCount);
                                        progess.Worker.ReportProgress(i);
                                    }
                                }
                                // Cleared even when some deletions failed, so those records remain on
                                // the camera for a later run to read again.
                                OffLineImage_Thread.OffLineList.Clear();
                            }
                        }
                    }
                    //提取结束,关闭连接IP
                    progess.LabelStr = string.Format("{0}提取完成", deviceIp);
                    // Same disconnect sequence as getParkingRecord, again reached only after a
                    // successful count call.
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
            }
            catch (Exception ex)
            {
                // Exceptions are handled as in getParkingRecord: the label is set and the next
                // lane follows.
                progess.LabelStr = string.Format("{0}提取过程中出现未知异常，请检查相机连接是否正常", deviceIp);
                progess.Worker.ReportProgress(progess.progressBar.Maximum);
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// 
        /// 删除记录 和图片
        /// </summary>
        /// <param name="strDeviceIp"></param>
        /// <param name="strExitTime"></param>
        /// <returns></returns>
        private bool deleteChargeRecord(string strDeviceIp, string strExitTime)
        {
            // Both deletions are always attempted. Record and picture both removed gives true;
            // record removed but picture not gives false; record not removed gives false whatever
            // happened to the picture. Each success is written to the per-device text log.
            bool isRecord = false;//删除记录成功否
            bool isPicture = false;//删除图片成功否
            //删除记录
            int Status = White_List_SDK.WHITE_LIST_API_DeleteOneChargeRecord(strDeviceIp, strExitTime);
            if (Status == IPNC_SDK.S_OK)
            {
                isRecord = true;
                SysExceptInfo.WriteLogToTxt(strDeviceIp, string.Format("{0}删除相机出场记录成功{1}", strDeviceIp, strExitTime));
            }

            //删除图片
            Status = White_List_SDK.WHITE_LIST_API_DeleteChargeRecordPicture(strDeviceIp, strExitTime);
            if (Status == IPNC_SDK.S_OK)
            {
                isPicture = true;
                SysExceptInfo.WriteLogToTxt(strDeviceIp, string.Format("{0}删除相机出场记录图片成功{1}", strDeviceIp, strExitTime));
            }
            if (isRecord)
            {
                return isPicture;
            }
            return false;
        }
        /// <summary>
        /// 
        /// 保存脱机记录
        /// </summary>
        /// <param name="entranceNo"></param>
        /// <param name="strEntranceTime"></param>
        /// <param name="strEntranceIp"></param>
        /// <param name="strCardType"></param>
        /// <param name="exitPlateNo"></param>
        /// <param name="exitTime"></param>
        /// <param name="strExitIp"></param>
        /// <returns></returns>
        private void saveChargeRecord(string entranceNo, string strEntranceTime, string strEntranceIp, string strCardType, string exitPlateNo, string exitTime, string strExitIp, decimal chargeMoney)
        {
            // Builds one finished in/out record from an exit reading and fills in lanes, user and
            // card type from the database. It inserts the record unless a row with the same exit
            // time stamp and plate already exists; on insert it also links the entry, requests the
            // exit photo and clears the in-park entry. The entry is looked up by plate and the
            // exact entry time string.
            Report_VehicleInInfo inInfo = DallaViaervices.ReadVehicleInInfo(entranceNo, strEntranceTime);//进场记录
            Report_VehicleInOutInfo outInfo = new Report_VehicleInOutInfo();//出口收费记录
            Tcc_ChannelInfo outChannelInfo = null;//出场通道
            Pub_UseBaseInfo userInfo = null;//人员
            Tcc_AreaInfo curAreaInfo = null;//车场

            outInfo.TotalFlat = 0;//超时纠正次数
            // Amount due and amount paid are both chargeMoney, and the balance is 0.
            outInfo.RecordType = "Out_OK";//记录类型
            outInfo.Remark = "脱机记录";
            outInfo.VehicleNo = exitPlateNo;
            outInfo.MustMoney = chargeMoney;//应收金额
            outInfo.ChargeMoney = chargeMoney;//实收金额
            outInfo.CardMoney = 0;//余额

            // Times are parsed from the camera strings by White_List_SDK.GetFormatTime; the pay
            // window runs from entry to exit.
            outInfo.InTime = White_List_SDK.GetFormatTime(strEntranceTime);//入场时间
            outInfo.OutTime = White_List_SDK.GetFormatTime(exitTime);//出上时间
            outInfo.ChargeTime = outInfo.OutTime;//收费时间
            // The current operator fills both operator slots; the entry operator is replaced below
            // when the entry record is found.
            outInfo.InOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            outInfo.InOptName = Pub_OptInfoService.CurOptInfo.OptName;
            outInfo.OutOptCode = Pub_OptInfoService.CurOptInfo.OptCode;
            outInfo.OutOptName = Pub_OptInfoService.CurOptInfo.OptName;
            outInfo.PayBegTime = outInfo.InTime;//开始收费时间
            outInfo.PayEndTime = outInfo.OutTime;//收费结束时间
            // Duration in whole minutes, taken as an absolute value, so an exit earlier than the
            // entry still gives a positive length.
            TimeSpan timeSpan = outInfo.OutTime - outInfo.InTime;
            outInfo.TimeLength = Math.Abs((int)timeSpan.TotalMinutes);//停车时长
            outInfo.OutTimeStamp = exitTime;//出场时间戳
            // Example: entry 08:15 and exit 10:40 give 145 minutes, so Hour is 2 and minu is 25,
            // shown as 2小时25分钟. 120 minutes shows 2小时, and 45 minutes shows 45分钟.
            if (outInfo.TimeLength >= 60)
            {
                int Hour = (int)timeSpan.TotalHours;
                int minu = outInfo.TimeLength % 60;
                if (minu > 0)
                {
                    outInfo.TimeLengthShow = string.Format("{0}小时{1}分钟", Hour, minu);
                }
                else
                {
                    outInfo.TimeLengthShow = string.Format("{0}小时", Hour);
                }

            }
            else
            {
                outInfo.TimeLengthShow = string.Format("{0}分钟", outInfo.TimeLength);
            }
            // The code is tried as a temporary type first and then as a fixed type; if neither
            // knows it, CardTypeCode and UserTypeName are left unset.
            Tcc_TempUserTypeInfo tempCardType = DallaViaervices.ReadTempUserTypeInfo(strCardType);//按所有用户类型查找
            Tcc_FixUserTypeInfo fixCardType = null;
            if (tempCardType != null)
            {
                outInfo.CardTypeCode = strCardType;
                outInfo.UserTypeName = tempCardType.CardTypeName;
            }
            else
            {
                fixCardType = DallaViaervices.ReadFixUserTypeInfo(strCardType);
                if (fixCardType != null)
                {
                    outInfo.CardTypeCode = strCardType;
                    outInfo.UserTypeName = fixCardType.CardTypeName;
                }
            }
            Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(exitPlateNo);
            // User fields default to empty strings and are filled only for a registered vehicle.
            outInfo.UserNo = string.Empty;
            outInfo.UserName = string.Empty;
            outInfo.DeptName = string.Empty;
            if (vehicleInfo != null)
            {
                userInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);
                outInfo.UserNo = vehicleInfo.UserNo;
                outInfo.UserName = vehicleInfo.UserName;
                outInfo.DeptName = Pub_DeptInfoService.ReadDeptName(vehicleInfo.DeptCode);
                // Applies to a registered vehicle whose code is a temporary type. Codes 33, 34, 35
                // and 3A switch the record to the vehicle's own code but keep the temporary type's
                // name. Any other code keeps the code and replaces 临时 with 月临 in the type name.
                if (tempCardType != null)
                {
                    //如果是月固定车，则无须转月临
                    switch (vehicleInfo.CardTypeCode)
                    {
                        case "33"://月固定:33
                        case "34"://季固定：34
                        case "35"://半年固定：35
                        case "3A"://年固定：3A
                            outInfo.CardTypeCode = vehicleInfo.CardTypeCode;
                            outInfo.UserTypeName = tempCardType.CardTypeName;
                            break;
                        default:
                            outInfo.UserTypeName = outInfo.UserTypeName.Replace("临时", "月临");
                            break;
                    }
                }
            }
            // The entry lane name comes from the entry IP here and is replaced by the stored
            // entry's lane name when that entry exists.
            Tcc_DeviceInfo devInfo = Tcc_DeviceInfoService.ReadInfoByIP(strEntranceIp);
            if (devInfo != null)
            {
                Tcc_ChannelInfo _inChannelInfo = DallaViaervices.ReadChannelInfo(devInfo.DeviceID);
                if (_inChannelInfo != null)
                {
                    outInfo.InChannelName = _inChannelInfo.ChannelName;
                }
            }
            // devInfo now holds the exit device, and it is this exit device that goes into the
            // plate result and transit info below.
            devInfo = Tcc_DeviceInfoService.ReadInfoByIP(strExitIp);
            if (devInfo != null)
            {
                outChannelInfo = DallaViaervices.ReadChannelInfo(devInfo.DeviceID);
                if (outChannelInfo != null)
                {
                    // The area comes from the exit lane. Without a known exit lane, AreaID and
                    // AreaName stay unset and saveTempData receives Guid.Empty.
                    curAreaInfo = DallaViaervices.ReadAreaInfo(outChannelInfo.AreaID);
                    outInfo.OutChannelName = outChannelInfo.ChannelName + "(脱机)";
                    outInfo.AreaID = outChannelInfo.AreaID;
                    outInfo.AreaName = Tcc_AreaInfoService.GetAreaName(outChannelInfo.AreaID);
                }
            }
            // A found entry supplies the lane name, photo and operator.
            if (inInfo != null)
            {
                outInfo.InChannelName = inInfo.InChannelName;
                outInfo.InImageFile = inInfo.InImageFile;
                outInfo.InOptCode = inInfo.InOptCode;
                outInfo.InOptName = inInfo.InOptName;
            }
            
            outInfo.OutChannelName += "(脱机)";
            outInfo.FreeCause = string.Empty;
            // Duplicate check on exit time stamp plus plate. An existing row means nothing is
            // written and no photo is requested, but the list still shows the record.
            Report_VehicleInOutInfo hisInfo = this.InOutService.ReadFirstInfoBySQL<Report_VehicleInOutInfo>(null, "select * from Report_VehicleInOutInfo where OutTimeStamp={0} and VehicleNo={1} ", new string[] { exitTime, exitPlateNo });
            if (hisInfo == null)
            {
                DallaViaervices.SaveVehicleInOutInfo(outInfo);
                if (inInfo == null)
                {
                    // Without an entry record, the exit record's own id goes into both id slots.
                    DallaViaervices.saveTempData(outInfo.RecordID, outInfo.RecordID, outChannelInfo == null ? Guid.Empty : outChannelInfo.ChannelID);
                }
                else
                {
                    DallaViaervices.saveTempData(inInfo.RecordID, outInfo.RecordID, outChannelInfo == null ? Guid.Empty : outChannelInfo.ChannelID);
                }

                //对之前未获取到出场相片的纠正
                //获取出场相片
                White_List_SDK.WHITE_LIST_API_GetChargeRecordPicture(strExitIp, exitTime, exitPlateNo);
                //保存老停车场记录
                Tcc_PlateResult plateObj = PlateResultData.GetPlateResult(outInfo.VehicleNo, "", "", outInfo.CardTypeCode, outInfo.OutTime, outInfo.OutTimeStamp, outChannelInfo, devInfo, 2);
                // The transit info is built from the exit reading. Its InInfo is passed to
                // DeleteHisVehicleInInfo together with the entry time string, and the same object
                // then goes to doOnePMVehicleInfo.
                Tcc_TransitInfo tranInfo = new Tcc_TransitInfo(plateObj, vehicleInfo, userInfo, null, devInfo, outChannelInfo, curAreaInfo, tempCardType, fixCardType, Pub_OptInfoService.CurOptInfo, null, null);

                DallaViaervices.DeleteHisVehicleInInfo(tranInfo.InInfo, strEntranceTime);
                DallaViaervices.doOnePMVehicleInfo(tranInfo);
            }
            // The list row shows the paid amount in the money column.
            MethodInvoker mi_show = () =>
            {
                orderNo++;
                addRecordToListView(outInfo.UserName, exitPlateNo, outInfo.OutTime.ToString("yyyy-MM-dd HH:mm:ss"), outInfo.UserTypeName, outInfo.OutChannelName, outInfo.ChargeMoney + "");
            };
            this.BeginInvoke(mi_show);
        }
        /// <summary>
        /// 
        /// 更新脱机记录
        /// </summary>
        /// <param name="exitIp"></param>
        /// <param name="exitPlateNo"></param>
        /// <param name="exitTime"></param>
        /// <param name="outImageFile"></param>
        private void updateChargeRecord(string exitIp, string exitPlateNo, string exitTime, string outImageFile)
        {
            // Finds the exit record by plate and by the exit time string that saveChargeRecord
            // stored as OutTimeStamp. The caller must format the time the same way: 14 digits, a
            // dot, 3 digits. exitIp takes no part in the lookup.
            Report_VehicleInOutInfo outInfo = DallaViaervices.ReadVehicleInOutInfo(exitPlateNo, exitTime);
            if (outInfo != null)
                outInfo.OutImageFile = outImageFile;
            DallaViaervices.SaveVehicleInOutInfo(DataOptType.Update, outInfo);
        }
        /// <summary>
        /// 
        /// 更新入场图片
        /// </summary>
        /// <param name="inImageFile"></param>
        /// <param name="vehicleNo"></param>
        /// <param name="strEntranceTime"></param>
        private void updateInImage(string inImageFile, string vehicleNo, string strEntranceTime)
        {
            try
            {
                // The entry is found by plate and entry time string, and a missing record leaves
                // nothing to update. Exceptions are logged rather than raised, so DefWndProc's
                // message handling is not interrupted.
                Report_VehicleInInfo inInfo = DallaViaervices.ReadVehicleInInfo(vehicleNo, strEntranceTime);
                if (inInfo != null)
                {
                    inInfo.InImageFile = inImageFile;
                    DallaViaervices.SaveVehicleInInfo(DataOptType.Update, inInfo);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }

        }
        #endregion


        #endregion
        #region===事件===
        private void btnOffLine_Click(object sender, EventArgs e)
        {
            // Clears the previous results and numbering before a new run.
            this.lvRecord.Items.Clear();
            this.orderNo = 0;

            // Whole-day bounds: the begin string ends in 000000 and the end string in 235959 on
            // the chosen days.
            OffLineBegTime = dtpBegTime.Value.ToString("yyyyMMdd000000");
            OffLineEndTime = dtpEndTime.Value.ToString("yyyyMMdd235959");
            OffLineFlag = this.cbxRecordType.SelectedIndex;
            selectChannelList = new List<Tcc_ChannelInfo>();
            foreach (ListViewItem item in this.lvChannel.Items)
            {
                if (item.Checked)
                { selectChannelList.Add(item.Tag as Tcc_ChannelInfo); }
            }
            // With no lane checked, a message is shown and no dialog opens.
            if (selectChannelList.Count <= 0)
            {
                SysMessageBox.ShowMessageBoxInfo(this, string.Format("请选择要提取的车道"));
                return;
            }

            // A new progress dialog per run, starting at 0 of 100 until the first count call
            // rescales it.
            progess = new Form_Progress();
            progess.progressBar.Maximum = 100;
            progess.progressBar.Minimum = 0;
            progess.progressBar.Value = 0;
            // doGetOffLine is handed to the dialog, and ShowDialog blocks this handler until the
            // dialog closes. The extraction methods make UI changes through Invoke and
            // BeginInvoke, so they are written to run off the UI thread.
            progess.doProgessEvent = new Progess(this.doGetOffLine);
            progess.doRefreshData = null;
            progess.Title = "正在提取脱机记录，请耐心等待...";
            progess.ShowDialog();
        }
        private int doGetOffLine()
        {
            // Visits the saved lanes in order. Exit lanes (02, 03) and entry lanes (01) pick their
            // path from DeviceModel: 01 and 04 go through White_List_SDK, and 11 goes through
            // PelbeLix_SDK. Any other sign or model is passed over without a label.
            Tcc_DeviceInfo deviceInfo = null;
            string tipStr;
            foreach (Tcc_ChannelInfo chnInfo in selectChannelList)
            {
                CurChannelName = chnInfo.ChannelName;
                // Main device of the lane; its IP is what the connection uses.
                deviceInfo = Tcc_DeviceInfoService.ReadDeviceInfo(chnInfo.DeviceMain);
                tipStr = string.Format("【{0} - {1}】", CurChannelName, deviceInfo.DeviceIP);
                progess.LabelStr = string.Format("正在连接{0}", tipStr);
                progess.Worker.ReportProgress(0);
                switch (chnInfo.InOutSign)
                {
                    case "02"://出口
                    case "03":
                        switch (deviceInfo.DeviceModel)
                        {
                            case "01"://车牌(读卡型)
                            case "04":
                                // getChargeRecord runs only after a successful connect; a failed
                                // connect shows a label and moves on to the next lane.
                                if (White_List_SDK.WHITE_LIST_API_ConnectDevice(deviceInfo.DeviceIP) == IPNC_SDK.S_OK)
                                {
                                    progess.LabelStr = string.Format("连接{0}成功", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    CurrentDeviceIp = deviceInfo.DeviceIP;
                                    this.getChargeRecord(deviceInfo.DeviceIP);//在这里全部获取完成再删除，解决一些相机不删除记录问题。
                                }
                                else
                                {
                                    progess.LabelStr = string.Format("连接{0}失败", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    Thread.Sleep(300);
                                }
                                break;
                            case "11"://千眼狼
                                int tHandle = ConnectDevice_PelbeLix(deviceInfo.DeviceIP);
                                if (tHandle != -1)
                                {
                                    progess.LabelStr = string.Format("连接{0}成功", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    CurrentDeviceIp = deviceInfo.DeviceIP;
                                    // Waits on the countdown while the callbacks deliver records.
                                    // Each callback resets the counter, so a steady stream keeps
                                    // the wait going and 3 quiet seconds end it.
                                    PelbeLix_SDK_Over = MAX_PelbeLix_SDK;//最大等待回调时间3秒
                                    while (PelbeLix_SDK_Over > 0)
                                    {
                                        PelbeLix_SDK_Over--;
                                        Thread.Sleep(100);
                                    }
                                    //获取完成后关闭连接
                                    DisconnectDevice_PelbeLix(tHandle);
                                    // These labels mirror the White_List_SDK path; the disconnect
                                    // itself has already happened just above.
                                    progess.LabelStr = string.Format("{0}提取完成", tipStr);
                                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                    Thread.Sleep(500);
                                    progess.LabelStr = string.Format("正在断开{0}", tipStr);
                                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                    Thread.Sleep(300);
                                    progess.LabelStr = string.Format("{0}断开成功", tipStr);
                                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                    Thread.Sleep(300);
                                }
                                else
                                {
                                    progess.LabelStr = string.Format("连接{0}失败", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    Thread.Sleep(300);
                                }
                                break;
                        }
                        break;
                    case "01"://入口
                        switch (deviceInfo.DeviceModel)
                        {
                            case "01"://车牌摄像机
                            case "04":
                                if (White_List_SDK.WHITE_LIST_API_ConnectDevice(deviceInfo.DeviceIP) == IPNC_SDK.S_OK)
                                {
                                    progess.LabelStr = string.Format("连接{0}成功", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    CurrentDeviceIp = deviceInfo.DeviceIP;
                                    // Entry lanes on White_List_SDK cameras take the entry-record
                                    // path.
                                    this.getParkingRecord(deviceInfo.DeviceIP);
                                }
                                else
                                {
                                    progess.LabelStr = string.Format("连接{0}失败", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    Thread.Sleep(300);
                                }
                                break;
                            case "11"://千眼狼摄像机
                                int tHandle = ConnectDevice_PelbeLix(deviceInfo.DeviceIP);
                                if (tHandle != -1)
                                {
                                    progess.LabelStr = string.Format("连接{0}成功", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    CurrentDeviceIp = deviceInfo.DeviceIP;
                                    // Same countdown wait as for exit lanes.
                                    PelbeLix_SDK_Over = MAX_PelbeLix_SDK;//最大等待回调时间3秒
                                    //获取完成后关闭连接
                                    while (PelbeLix_SDK_Over > 0)
                                    {
                                        PelbeLix_SDK_Over--;
                                        Thread.Sleep(100);
                                    }
                                    DisconnectDevice_PelbeLix(tHandle);
                                    progess.LabelStr = string.Format("{0}提取完成", tipStr);
                                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                    Thread.Sleep(500);
                                    progess.LabelStr = string.Format("正在断开{0}", tipStr);
                                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                    Thread.Sleep(300);
                                    progess.LabelStr = string.Format("{0}断开成功", tipStr);
                                    progess.Worker.ReportProgress(progess.progressBar.Maximum);
                                    Thread.Sleep(300);
                                }
                                else
                                {
                                    progess.LabelStr = string.Format("连接{0}失败", tipStr);
                                    progess.Worker.ReportProgress(0);
                                    Thread.Sleep(300);
                                }
                                break;
                        }
                        break;
                }
            }

            // The return value is always -1.
            return -1;
        }
        private void Form_GetOffLineRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the jpeg callback and its unmanaged memory; PelbeLix_SDK is shut down only
            // when Net_Init returned 0.
            UnregisterCallBackFunction();
            if (PelbeLix_SDK_Init == 0)
            {
                PelbeLix_SDK.Net_UNinit();
            }
        }
        private void Form_GetOffLineRecord_Load(object sender, EventArgs e)
        {
            // The default range runs from one month back to today.
            this.dtpBegTime.Value = this.dtpBegTime.Value.AddMonths(-1);
            initListView();
            // Registration runs after the lane list loads; it needs the window handle, which
            // exists by the time Load runs.
            Init_OffLine();
            // Index 0 selects the first record-type item.
            this.cbxRecordType.SelectedIndex = 0;
        }
        protected override void DefWndProc(ref Message m)
        {
            // Message 74 is the Windows WM_COPYDATA message, so LParam points at a COPYDATASTRUCT
            // whose dwData gives the payload kind and whose lpData points at the payload. Messages
            // handled here are not passed on to the base handler.
            switch (m.Msg)
            {
                case 74://消息通知类型
                    //接收脱机记录的图片等信息--这里可以通过相机IP和拍照记录时间来匹配出入场记录
                    DownVideoF.MemsetByteArray(recvMsgBuffer, recvMsgBuffer.Length);
                    // Copies the fixed struct size from LParam into the zeroed buffer before
                    // converting it.
                    Marshal.Copy(m.LParam, recvMsgBuffer, 0, recvMsgBuffer.Length);
                    recvMsgBody = (IPNC_SDK.COPYDATASTRUCT)ByteToStruct.ByteToCopyData(recvMsgBuffer);
                    // Only payload kind 6 is acted on; other kinds are dropped.
                    int num = (int)recvMsgBody.dwData;
                    switch (num)
                    {
                        case 6://有脱机记录
                            DownVideoF.MemsetByteArray(recvMsgBodyBuffer_p, recvMsgBodyBuffer_p.Length);
                            // Reads an OffLineRecord_Ex-sized block from lpData; the payload is
                            // used only when isGetSucc equals GET_OFFLINE_RECORD_SUCC.
                            Marshal.Copy(recvMsgBody.lpData, recvMsgBodyBuffer_p, 0, recvMsgBodyBuffer_p.Length);
                            offLineRecord_Ex = (White_List_SDK.OffLineRecord_Ex)ByteToStruct.ByteToOffLineRecord(recvMsgBodyBuffer_p);
                            if (offLineRecord_Ex.isGetSucc == White_List_SDK.GET_OFFLINE_RECORD_SUCC)
                            {
                                //获取结果
                                int byteLen = DownVideoF.GetByteArrayStrLen(offLineRecord_Ex.filePath, offLineRecord_Ex.filePath.GetLength(0));
                                string savePath = Encoding.Default.GetString(offLineRecord_Ex.filePath, 0, byteLen);
                                // The saved image is moved under the image root when its path
                                // contains CurrentDeviceIp; otherwise the original path is stored.
                                savePath = moveJpegImageFile(savePath);
                                // Plate bytes are decoded with the ANSI code page and every NUL is
                                // removed.
                                string entranceNo = Encoding.Default.GetString(offLineRecord_Ex.record.entrance_plate_no).Replace("\0", "");
                                // The time stamp fields are joined as a 4-digit year, then 2-digit
                                // month, day, hour, minute and second, then a dot and 3-digit
                                // milliseconds. For example, 09:05:03 and 7 ms end in 090503.007,
                                // the same shape as the camera strings stored elsewhere.
                                White_List_SDK.TS_timeStamp strEntranceTime = offLineRecord_Ex.record.entrance_time_stamp;
                                //00000000000000.000 日期转换
                                string strEntranceTime_Ts = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}.{6:D3}",
                                    strEntranceTime.year, strEntranceTime.mon, strEntranceTime.day, strEntranceTime.hour, strEntranceTime.min, strEntranceTime.sec, strEntranceTime.msec);
                                // An exit record updates the in/out row found by exit plate and
                                // exit time; any other record updates the entry found by entrance
                                // plate and entry time.
                                if (offLineRecord_Ex.record.flag == 1) //表示有出场记录
                                {
                                    string exitPlateNo = Encoding.Default.GetString(offLineRecord_Ex.record.exit_plate_no).Replace("\0", "");
                                    White_List_SDK.TS_timeStamp strExitTime = offLineRecord_Ex.record.exit_time_stamp;
                                    string strExitIp = Encoding.Default.GetString(offLineRecord_Ex.record.exitIp).Replace("\0", "");
                                    string strExitTime_Ts = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}.{6:D3}",
                                        strExitTime.year, strExitTime.mon, strExitTime.day, strExitTime.hour, strExitTime.min, strExitTime.sec, strExitTime.msec);
                                    updateChargeRecord(strExitIp, exitPlateNo, strExitTime_Ts, savePath);
                                }
                                else
                                {
                                    updateInImage(savePath, entranceNo, strEntranceTime_Ts);
                                }
                            }
                            break;
                    }
                    break;
                case 1026://退出回调函数
                    // Sets a static stop flag on White_List_SDK; this message is not passed on
                    // either.
                    White_List_SDK.m_isForceStopGetParkingRecord = true;
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        #region===QY_SDK===
        private string imageSavePath//图片保存路径
        {
            get
            {
                // Read once from the general parameters, falling back to D:\Pic\ when the setting
                // is empty; a non-empty value is then kept for the life of the form.
                if (_imageSavePath == string.Empty)
                {
                    _imageSavePath = Tcc_GeneralParams.GetTccGeneralParam("ImageSavePath");
                    if (_imageSavePath == string.Empty)
                    {
                        _imageSavePath = "D:\\Pic\\";
                    }
                }
                return _imageSavePath;
            }
        }
        /// <summary>
        /// 
        /// 移动图片位置--将图片移至下载目录并剪裁
        /// </summary>
        /// <param name="sourceFileName"></param>
        /// <returns></returns>
        private string moveJpegImageFile(string sourceFileName)
        {
            // Paths that do not contain CurrentDeviceIp are returned unchanged, so only images
            // from the lane being extracted are moved. Example: an image at ...\<ip>\x.jpg gets a
            // thumbnail copy at <image root>\<ip>\<current yyyy-MM-dd_HH>\x.jpg, and the relative
            // <ip>\<hour>\x.jpg is returned.
            int pos = sourceFileName.IndexOf(CurrentDeviceIp);
            if (pos < 0)
            {
                return sourceFileName;
            }
            // The hour folder is named from the current time, not from the capture time.
            string tempFilePath = Path.Combine(CurrentDeviceIp, DateTime.Now.ToString("yyyy-MM-dd_HH"));
            string tempFileName = Path.GetFileName(sourceFileName);
            string tempFileDir = Path.Combine(ImageHelper.CUR_IMAGEHEAD, tempFilePath);
            // A failed create is logged, and the thumbnail step below still runs.
            if (!Directory.Exists(tempFileDir))
            {
                try
                {
                    Directory.CreateDirectory(tempFileDir);
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                }
            }
            string returnFile = Path.Combine(tempFilePath, tempFileName);
            string tempFileFullName = Path.Combine(tempFileDir, tempFileName);
            try
            {
                // The source is deleted only after the thumbnail has been written and labelled
                // with the lane name; a failed thumbnail leaves the source in place.
                if (PicThumbnail.GetPicThumbnail(sourceFileName, tempFileFullName, 355, 640, 80))
                {
                    //加车道描述
                    PicThumbnail.SetPicDescription(tempFileFullName, CurChannelName, "");
                    System.IO.File.Delete(sourceFileName);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exInfo = new SysExceptInfo(ex);
                exInfo.WriteExceptLogToTxt();
            }
            // The relative path is returned whether or not the move succeeded, so stored paths are
            // relative to ImageHelper.CUR_IMAGEHEAD.
            return returnFile;
        }

        private void addRecordToListView(string username,string vehicleNo, string time, string cardType, string channelName, string chargeMoney)
        {
            // Touches lvRecord, so it must run on the UI thread, and callers reach it through
            // BeginInvoke. Cell order matches the lvRecord headers: number, person, plate, time,
            // vehicle type, lane, money.
            ListViewItem item = new ListViewItem(
                    new string[]
                    {
                        orderNo+"",
                        username,
                        vehicleNo,
                        time,
                        cardType,
                        channelName,
                        chargeMoney
                    }
                );
            this.lvRecord.Items.Add(item);
        }
        /// <summary>
        /// 
        /// 右键菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsCheck_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Select all checks every row, and any item other than the first two clears every
            // check.
            if (e.ClickedItem == this.tsmSelectAll)//全选
            {
                foreach (ListViewItem item in this.lvChannel.Items)
                {
                    item.Checked = true;
                }
            }
            else if (e.ClickedItem == this.tsmFx)
            {
                // Invert flips each row's check.
                foreach (ListViewItem item in this.lvChannel.Items)
                {
                    if (item.Checked)
                    {
                        item.Checked = false;
                    }
                    else
                    {
                        item.Checked = true;
                    }
                }
            }
            else//全不选
            {
                foreach (ListViewItem item in this.lvChannel.Items)
                {
                    item.Checked = false;
                }
            }
        }
        /// <summary>
        /// 
        /// 月转临处理
        /// </summary>
        /// <param name="info"></param>
        private void doOnePMProcess(ref Report_VehicleInInfo info, Pub_UseBaseInfo userInfo)
        {
            // Reads the vehicle count for this area and user. The entry is converted when that
            // count reaches the user's VehicleCount allowance: with an allowance of 2, a count of
            // 2 converts and a count of 1 leaves it alone.
            int vehicleCount = DallaViaervices.ReadVehiclerCount(info.AreaID, info.UserNo);
            if (vehicleCount >= userInfo.VehicleCount)
            {
                //这里不用再修改为月固定类型了，只有当入场时是月固定类型则说明车在场内，故不再另行判断
                string cardTypeName = string.Empty;
                // The byte code is turned into a 2-digit hex string, mapped, and parsed back from
                // hex, so 0x36 goes in as "36". The returned name has 临时 replaced by 月临.
                string cardTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(info.CardTypeCode.ToString("X2"), out cardTypeName);
                info.CardTypeCode = Convert.ToByte(cardTypeCode, 16);
                info.UserTypeName = cardTypeName.Replace("临时", "月临");
            }
        }
        private void BtClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region==千眼狼脱机记录获取==
        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="deviceIp"></param>
        /// <returns></returns>
        private int ConnectDevice_PelbeLix(string deviceIp)
        {
            try
            {
                // Net_Init runs once per form, and 0 or 3 counts as ready. Any other result
                // returns -1 and stays stored in PelbeLix_SDK_Init.
                if (PelbeLix_SDK_Init < 0)
                {
                    PelbeLix_SDK_Init = PelbeLix_SDK.Net_Init();
                    if (PelbeLix_SDK_Init != 0 && PelbeLix_SDK_Init != 3)
                    {
                        return -1;
                    }
                }

                // The method returns the camera handle, or -1 when adding, connecting or anything
                // in between fails.
                int tHandle = PelbeLix_SDK.Net_AddCamera(deviceIp);
                if (tHandle != -1)
                {
                    if (PelbeLix_SDK.Net_ConnCamera(tHandle, (ushort)30000, (ushort)1) == 0)
                    {
                        //创建回调实例
                        if (fGetOffLineImageCBExRouter == null)
                        {
                            // Each delegate is created once, on the first successful connection
                            // in this form's lifetime; both are registered with every new handle.
                            fGetOffLineImageCBExRouter = new PelbeLix_SDK.FGetOffLineImageCBEx(this.FGetOffLineImageCBEx);
                        }
                        //注册回调--脱机图片
                        PelbeLix_SDK.Net_RegOffLineImageRecvEx(tHandle, fGetOffLineImageCBExRouter, IntPtr.Zero);
                        if (fGetOffLinePayRecordCBRouter == null)
                        {
                            fGetOffLinePayRecordCBRouter = new PelbeLix_SDK.FGetOffLinePayRecordCB(this.FGetOffLinePayRecordCB);
                        }
                        PelbeLix_SDK.Net_RegOffLinePayRecord(tHandle, fGetOffLinePayRecordCBRouter, IntPtr.Zero);
                        return tHandle;
                    }
                    else
                    {
                        // On a failed connect the camera is disconnected and removed again so the
                        // handle is not left behind.
                        PelbeLix_SDK.Net_DisConnCamera(tHandle);
                        PelbeLix_SDK.Net_DelCamera(tHandle);
                        return -1;
                    }
                }
                else
                {
                    PelbeLix_SDK.Net_DelCamera(tHandle);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged by message only and reported as -1.
                SysExceptInfo.WriteLogToTxt(ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// 
        /// 断开连接
        /// </summary>
        /// <param name="tHandle"></param>
        /// <returns></returns>
        private bool DisconnectDevice_PelbeLix(int tHandle)
        {
            // Disconnects and removes the camera; the result is always true.
            PelbeLix_SDK.Net_DisConnCamera(tHandle);
            PelbeLix_SDK.Net_DelCamera(tHandle);
            return true;
        }
        /// <summary>
        /// 
        /// 获取通讯协议的文件名
        /// </summary>
        /// <param name="deviceIp"></param>
        /// <param name="sourceFileName"></param>
        /// <param name="tempFileName"></param>
        /// <returns></returns>
        private string getImageFileName(string deviceIp, string sourceFileName, string tempFileName)
        {
            string returnFile = string.Empty;
            try
            {
                int pos = sourceFileName.IndexOf(deviceIp);
                if (pos < 0) { return sourceFileName; }
                string tempFilePath = Path.Combine(deviceIp, DateTime.Now.ToString("yyyy-MM-dd_HH"));
                returnFile = Path.GetFileName(tempFileName);
                if (returnFile != null && !returnFile.Equals(string.Empty))
                    returnFile = Path.Combine(tempFilePath, returnFile);
                return returnFile;
            }
            catch
            {
                return returnFile;
            }
        }


        /// <summary>
        /// 
        /// 脱机图片回调
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="uiImageId"></param>
        /// <param name="tImageInfo"></param>
        /// <param name="tPicInfo"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref PelbeLix_SDK.T_ImageUserInfo tImageInfo, ref PelbeLix_SDK.T_PicInfo tPicInfo, IntPtr obj)
        {
            // Handles one offline image from a PelbeLix_SDK camera by saving the panorama and plate
            // pictures. On an entry lane it also turns the plate into an entry record using the
            // same merge rules as getParkingRecord. Returns 0, or -1 after logging an exception.
            lock (objGetOffLineImageCBLock)
            {
                try
                {
                    // Resetting the countdown keeps doGetOffLine waiting while images keep
                    // arriving.
                    PelbeLix_SDK_Over = MAX_PelbeLix_SDK;
                    // The IP comes from the shared field, not from tHandle.
                    string tempIp = CurrentDeviceIp;
                    string tempPath = Application.StartupPath + "\\PelbeLixImage\\" + tempIp;
                    if (!Directory.Exists(tempPath))
                    { Directory.CreateDirectory(tempPath); }
                    if (tImageInfo.ucViolateCode == 0)//0 表示正常抓拍的数据,1 表示抓拍了违章的数据
                    {
                        // Snap time and plate are decoded with the ANSI code page, and NULs are
                        // stripped.
                        string csDate = Encoding.Default.GetString(tImageInfo.acSnapTime);
                        string strKey = Encoding.Default.GetString(tImageInfo.szLprResult).Replace("\0", "");
                        string entranceNo = strKey;
                        //20180413105350.049
                        string tempCsDate = csDate.Replace("\0", "");
                        string fileName = string.Empty;
                        // The first 17 characters are read as digit groups of 4, 2, 2, 2, 2, 2 and
                        // 3 for year, month, day, hour, minute, second and millisecond. A shorter
                        // or non-numeric value throws and ends up in the catch.
                        DateTime markNumFirstTime = new DateTime(int.Parse(tempCsDate.Substring(0, 4)), int.Parse(tempCsDate.Substring(4, 2)), int.Parse(tempCsDate.Substring(6, 2)), int.Parse(tempCsDate.Substring(8, 2)), int.Parse(tempCsDate.Substring(10, 2)), int.Parse(tempCsDate.Substring(12, 2)), int.Parse(tempCsDate.Substring(14, 3)));
                        // Used as the file name, with _plate added for the vehicle close-up.
                        string tempTime = markNumFirstTime.ToString("yyyy_MMdd_HHmm_ss_fff");

                        // fileName is set only when there is a panorama; without one it stays
                        // empty and the later steps carry an empty path.
                        if (tPicInfo.ptPanoramaPicBuff != IntPtr.Zero && tPicInfo.uiPanoramaPicLen != 0)
                        {
                            byte[] picData = new byte[tPicInfo.uiPanoramaPicLen];
                            Marshal.Copy(tPicInfo.ptPanoramaPicBuff, picData, 0, (int)tPicInfo.uiPanoramaPicLen);
                            string picName = string.Format("{0}\\{1}.jpg", tempPath, tempTime);
                            fileName = picName;
                            FileStream fsPicPath = new FileStream(picName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                            fsPicPath.Write(picData, 0, (int)tPicInfo.uiPanoramaPicLen);
                            fsPicPath.Close();
                            fsPicPath.Dispose();
                        }
                        if (tPicInfo.ptVehiclePicBuff != IntPtr.Zero && tPicInfo.uiVehiclePicLen != 0)
                        {
                            byte[] picData = new byte[tPicInfo.uiVehiclePicLen];
                            Marshal.Copy(tPicInfo.ptVehiclePicBuff, picData, 0, (int)tPicInfo.uiVehiclePicLen);
                            string picName = string.Format("{0}\\{1}_plate.jpg", tempPath, tempTime);
                            FileStream fsPicPath = new FileStream(picName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                            fsPicPath.Write(picData, 0, (int)tPicInfo.uiVehiclePicLen);
                            fsPicPath.Close();
                            fsPicPath.Dispose();
                        }


                        //转存入场记录，有些脱机记录没有入场记录，故，这里需要处理一下
                        Tcc_DeviceInfo del = Tcc_DeviceInfoService.ReadInfoByIP(tempIp);
                        // Nothing is recorded when the current IP maps to no device or no lane,
                        // but the pictures are already on disk.
                        if (del != null)
                        {
                            //获取车道信息
                            Tcc_ChannelInfo curChannelInfo = DallaViaervices.ReadChannelInfo(del.DeviceID);
                            if (curChannelInfo != null)
                            {
                                //这里需要将IMAGEHEAD的图片移到通讯IP地址
                                //移动图片位置 
                                fileName = moveJpegImageFile(fileName);
                                fileName = getImageFileName(tempIp, fileName, fileName);
                                // Only entry lanes create records here; on other lanes the image
                                // is saved and moved but nothing is written.
                                if (curChannelInfo.InOutSign == "01")//如果是入口
                                {
                                    Report_VehicleInInfo oldInfo = DallaViaervices.ReadVehicleInInfo(curChannelInfo.AreaID, entranceNo);
                                    //生成流水
                                    Tcc_PlateResult plateResult = PlateResultData.GetPlateResult(entranceNo, "蓝色", fileName, "1", markNumFirstTime, tempCsDate, curChannelInfo, del, 2);
                                    plateResult.CardTypeCode = "36";//默认脱机为全日制月固定车
                                    plateResult.RecordType = "0";
                                    Tcc_AreaInfo curAreaInfo = Tcc_AreaInfoService.ReadAreaInfo(curChannelInfo.AreaID);

                                    Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(plateResult.VehicleNo);
                                    Pub_UseBaseInfo useInfo = null;
                                    string userTypeName = string.Empty;
                                    if (vehicleInfo != null)
                                    {
                                        //车类设定
                                        if (markNumFirstTime >= vehicleInfo.BeginDate && markNumFirstTime <= vehicleInfo.EndDate)
                                        {
                                            plateResult.CardTypeCode = vehicleInfo.CardTypeCode;
                                        }
                                        else
                                        {
                                            //如果是月固定车，则无须转月临
                                            switch (vehicleInfo.CardTypeCode)
                                            {
                                                case "33"://月固定:33
                                                case "34"://季固定：34
                                                case "35"://半年固定：35
                                                case "3A"://年固定：3A
                                                    plateResult.CardTypeCode = vehicleInfo.CardTypeCode;
                                                    break;
                                                default:
                                                    plateResult.CardTypeCode = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out userTypeName);
                                                    break;
                                            }
                                        }
                                        //人员信息
                                        useInfo = Pub_UseBaseInfoService.ReadUserInfo(vehicleInfo.UserID);
                                    }
                                    Report_VehicleInInfo inInfo = new Report_VehicleInInfo(plateResult, curAreaInfo, useInfo, Pub_OptInfoService.CurOptInfo);
                                    if (userTypeName != string.Empty)
                                    {
                                        inInfo.UserTypeName = userTypeName;
                                    }
                                    else
                                    {
                                        inInfo.UserTypeName = Pub_ConstItemService.GetUserTypeName(Convert.ToString(inInfo.CardTypeCode, 16).ToUpper());
                                    }

                                    inInfo.InChannelName += "(脱机)";
                                    inInfo.Remark = "脱机入场";//修改备注为脱机入场
                                    // Same merge as getParkingRecord, except that no photo is
                                    // requested afterwards.
                                    if (oldInfo == null)
                                    {
                                        //如果之前没入场，则入场一次
                                        //做月转临处理
                                        if (useInfo != null)
                                            doOnePMProcess(ref inInfo, useInfo);
                                        DallaViaervices.SaveVehicleInInfo(inInfo);
                                    }
                                    else
                                    {
                                        Report_VehicleInOutInfo _info = new Report_VehicleInOutInfo();
                                        if (oldInfo.InTime > inInfo.InTime)//新的时间比老的大，则保留新的
                                        {
                                            _info.AreaID = inInfo.AreaID;
                                            _info.AreaName = inInfo.AreaName;
                                            _info.CardNo = inInfo.CardNo;
                                            _info.CardTypeCode = inInfo.CardTypeCode.ToString("X");
                                            _info.DeptName = inInfo.DeptName;
                                            _info.InChannelName = inInfo.InChannelName;
                                            _info.InImageFile = inInfo.InImageFile;
                                            _info.InOptCode = inInfo.InOptCode;
                                            _info.InOptName = inInfo.InOptName;
                                            _info.InTime = inInfo.InTime;
                                            _info.OutTime = inInfo.InTime;
                                            _info.RecordType = plateResult.RecordType;    // 0   
                                            _info.TimeLength = 0;
                                            _info.TimeLengthShow = "";
                                            _info.VehicleNo = inInfo.VehicleNo;
                                            _info.UserTypeName = inInfo.UserTypeName;
                                            _info.UserNo = inInfo.UserNo;
                                            _info.UserName = inInfo.UserName;
                                            _info.PayEndTime = inInfo.InTime;//支付结束时间
                                            _info.PayBegTime = inInfo.InTime;//支付开始时间
                                            _info.ChargeTime = inInfo.InTime;//支付时间
                                            _info.OutOptCode = "";//收费操作员编码
                                            _info.OutChannelName = "";//出场车道
                                            _info.OutTimeStamp = "";//出场时间戳 
                                            DallaViaervices.SaveVehicleInOutInfo(_info);
                                        }
                                        else//留下最近时间的一条记录
                                        {
                                            _info.AreaID = oldInfo.AreaID;
                                            _info.AreaName = oldInfo.AreaName;
                                            _info.CardNo = oldInfo.CardNo;
                                            _info.CardTypeCode = oldInfo.CardTypeCode.ToString("X");
                                            _info.DeptName = oldInfo.DeptName;
                                            _info.InChannelName = oldInfo.InChannelName;
                                            _info.InImageFile = oldInfo.InImageFile;
                                            _info.InOptCode = oldInfo.InOptCode;
                                            _info.InOptName = oldInfo.InOptName;
                                            _info.InTime = oldInfo.InTime;
                                            _info.OutTime = oldInfo.InTime;
                                            _info.RecordType = plateResult.RecordType;    // 0   
                                            _info.TimeLength = 0;
                                            _info.TimeLengthShow = "";
                                            _info.VehicleNo = inInfo.VehicleNo;
                                            _info.UserTypeName = inInfo.UserTypeName;
                                            _info.UserNo = inInfo.UserNo;
                                            _info.UserName = inInfo.UserName;
                                            _info.PayEndTime = inInfo.InTime;//支付结束时间
                                            _info.PayBegTime = inInfo.InTime;//支付开始时间
                                            _info.ChargeTime = inInfo.InTime;//支付时间
                                            _info.OutOptCode = "";//收费操作员编码
                                            _info.OutChannelName = "";//出场车道
                                            _info.OutOptName = "";
                                            _info.OutTimeStamp = "";//出场时间戳 
                                            DallaViaervices.SaveVehicleInOutInfo(_info);
                                            //删除在场记录
                                            DallaViaervices.DeleteHisVehicleInInfo(oldInfo, oldInfo.TimeStamp);
                                            //保存进场记录
                                            DallaViaervices.SaveVehicleInInfo(inInfo);
                                        }
                                    }
                                    // The list row is queued for the UI thread; this callback
                                    // makes no progress report.
                                    MethodInvoker mi_show = () =>
                                    {
                                        orderNo++;
                                        addRecordToListView(inInfo.UserName, inInfo.VehicleNo, inInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss"), inInfo.UserTypeName,inInfo.InChannelName, "0");
                                    };
                                    this.BeginInvoke(mi_show);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Images with a non-zero violation code only update the label.
                        progess.LabelStr = string.Format("{0}非正常车辆", tempIp);
                    }
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// 
        /// 脱机记录回调
        /// </summary>
        /// <param name="tHandle"></param>
        /// <param name="ucType"></param>
        /// <param name="ptVehPayInfo"></param>
        /// <param name="uiLen"></param>
        /// <param name="ptPicInfo"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref PelbeLix_SDK.T_VehPayRsp ptVehPayInfo, uint uiLen, ref PelbeLix_SDK.T_PicInfo ptPicInfo, IntPtr obj)
        {
            // Handles one paid exit record from a PelbeLix_SDK camera and sends it through
            // saveChargeRecord and updateChargeRecord like a White_List_SDK exit. The plate is
            // used for both entry and exit.
            lock (objGetOffLinePayRecordCBLock)
            {
                try
                {
                    PelbeLix_SDK_Over = MAX_PelbeLix_SDK;
                    string tempIp = CurrentDeviceIp;
                    string tempPath = Application.StartupPath + "\\PelbeLixImage\\" + tempIp;
                    if (!Directory.Exists(tempPath))
                    { Directory.CreateDirectory(tempPath); }

                    string strEntranceNo = Encoding.Default.GetString(ptVehPayInfo.acPlate).Replace("\0", "");
                    string strEntranceTime = Encoding.Default.GetString(ptVehPayInfo.acEntryTime).Replace("\0", "");
                    string strExitTime = Encoding.Default.GetString(ptVehPayInfo.acExitTime).Replace("\0", "");
                    // The required amount is in tenths and is always divided by 10, so 125 becomes
                    // 12.5; the MoneyDecimal setting is not consulted here.
                    decimal chargeMoney = ptVehPayInfo.uiRequired / (decimal)10;
                    string exitPlateNo = strEntranceNo;
                    string entranceNo = strEntranceNo;
                    // A 17-digit time gets a dot after the 14th digit, the shape saveChargeRecord
                    // and the duplicate check expect. Fewer than 17 characters throws, and the
                    // exception is logged.
                    strEntranceTime = strEntranceTime.Substring(0, 14) + "." + strEntranceTime.Substring(14, 3);
                    strExitTime = strExitTime.Substring(0, 14) + "." + strExitTime.Substring(14, 3);
                    // The card type starts as 36, so the switch below always copies the amount
                    // into chargeMoney2; the vehicle check afterwards changes only the type.
                    string strCardType = "36";
                    string exitIp = string.Empty;
                    decimal chargeMoney2 = 0;
                    switch (strCardType)
                    {
                        case "36":
                        case "37":
                        case "38":
                        case "39":
                        case "43":
                        case "44":
                        case "45":
                        case "46":
                            chargeMoney2 = chargeMoney;
                            break;
                    }
                    if (strEntranceTime.Equals("00000000000000.000"))//换算入场时间,因为脱机数据有可能没提到入场记录.这时进场记录时间会变成00000000000000.000
                    {
                        strEntranceTime = strExitTime;
                    }
                    string entrancePicPath = string.Empty;
                    string exitPicPath = tempIp;
                    string tempCsDate = strExitTime;
                    //20180413105350.049
                    DateTime markNumFirstTime = new DateTime(int.Parse(tempCsDate.Substring(0, 4)), int.Parse(tempCsDate.Substring(4, 2)), int.Parse(tempCsDate.Substring(6, 2)), int.Parse(tempCsDate.Substring(8, 2)), int.Parse(tempCsDate.Substring(10, 2)), int.Parse(tempCsDate.Substring(12, 2)), int.Parse(tempCsDate.Substring(15, 3)));
                    string tempTime = markNumFirstTime.ToString("yyyy_MMdd_HHmm_ss_fff");
                    string fileName = string.Format("{0}\\{1}.jpg", tempPath, tempTime);
                    // The panorama is written and moved as in FGetOffLineImageCBEx.
                    if (ptPicInfo.ptPanoramaPicBuff != IntPtr.Zero && ptPicInfo.uiPanoramaPicLen != 0)
                    {
                        byte[] picData = new byte[ptPicInfo.uiPanoramaPicLen];
                        Marshal.Copy(ptPicInfo.ptPanoramaPicBuff, picData, 0, (int)ptPicInfo.uiPanoramaPicLen);
                        File.WriteAllBytes(fileName, picData);
                        fileName = moveJpegImageFile(fileName);
                    }
                    fileName = getImageFileName(exitPicPath, fileName, fileName);
                    //***获取车辆入场信息***
                    Tcc_VehicleInfo vehicleInfo = DallaViaervices.ReadVehicleInfo(exitPlateNo);
                    // Same validity rule as the entry paths. Here exitIp is only the slot that
                    // receives the mapped type name.
                    if (vehicleInfo != null)
                    {
                        if (markNumFirstTime >= vehicleInfo.BeginDate && markNumFirstTime <= vehicleInfo.EndDate)
                        {
                            strCardType = vehicleInfo.CardTypeCode;
                        }
                        else
                        {
                            //如果是月固定车，则无须转月临
                            switch (vehicleInfo.CardTypeCode)
                            {
                                case "33"://月固定:33
                                case "34"://季固定：34
                                case "35"://半年固定：35
                                case "3A"://年固定：3A
                                    strCardType = vehicleInfo.CardTypeCode;
                                    break;
                                default:
                                    strCardType = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out exitIp);
                                    break;
                            }
                        }
                    }
                    // The entry IP argument is empty and the exit IP is the current camera's IP,
                    // so saveChargeRecord finds the exit lane by IP but no entry lane.
                    saveChargeRecord(entranceNo, strEntranceTime, entrancePicPath, strCardType, exitPlateNo, strExitTime, exitPicPath, chargeMoney2);
                    // Writes the computed image path onto the record saved just before, found
                    // again by plate and exit time.
                    updateChargeRecord(exitPicPath, exitPlateNo, strExitTime, fileName);
                }
                catch (Exception ex)
                {
                    SysExceptInfo exInfo = new SysExceptInfo(ex);
                    exInfo.WriteExceptLogToTxt();
                    return -1;
                }
            }
            return 0;
        }
        #endregion
        #endregion
        #region===窗体设计===
        /// <summary>
        /// Container for components such as the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvChannel;
        private System.Windows.Forms.ColumnHeader ChannelName;
        private System.Windows.Forms.ColumnHeader InOutSign;
        private System.Windows.Forms.ColumnHeader DeviceMain;
        private System.Windows.Forms.ColumnHeader AreaName;
        private System.Windows.Forms.ColumnHeader WorkStationID;
        private System.Windows.Forms.Button btnOffLine;
        private System.Windows.Forms.DateTimePicker dtpBegTime;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxRecordType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView lvRecord;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ContextMenuStrip cmsCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsmFx;
        private System.Windows.Forms.ToolStripMenuItem tsmUnSelect;
        private System.Windows.Forms.Button BtClose;

        /// <summary>
        /// Disposes only the designer components; the SDK callbacks and unmanaged memory are
        /// released in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires Load, FormClosing, the two buttons and the context menu.
        /// The item order of cbxRecordType fixes the OffLineFlag values 0, 1 and 2. The column
        /// order of lvRecord, with columnHeader7 first, matches the cells addRecordToListView
        /// writes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_GetOffLineRecord));
            this.lvChannel = new System.Windows.Forms.ListView();
            this.ChannelName = new System.Windows.Forms.ColumnHeader();
            this.InOutSign = new System.Windows.Forms.ColumnHeader();
            this.DeviceMain = new System.Windows.Forms.ColumnHeader();
            this.AreaName = new System.Windows.Forms.ColumnHeader();
            this.WorkStationID = new System.Windows.Forms.ColumnHeader();
            this.cmsCheck = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFx = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOffLine = new System.Windows.Forms.Button();
            this.dtpBegTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxRecordType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lvRecord = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.BtClose = new System.Windows.Forms.Button();
            this.cmsCheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvChannel
            // 
            this.lvChannel.BackColor = System.Drawing.Color.White;
            this.lvChannel.CheckBoxes = true;
            this.lvChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ChannelName,
            this.InOutSign,
            this.DeviceMain,
            this.AreaName,
            this.WorkStationID});
            this.lvChannel.ContextMenuStrip = this.cmsCheck;
            this.lvChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvChannel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvChannel.FullRowSelect = true;
            this.lvChannel.GridLines = true;
            this.lvChannel.Location = new System.Drawing.Point(0, 0);
            this.lvChannel.MultiSelect = false;
            this.lvChannel.Name = "lvChannel";
            this.lvChannel.Size = new System.Drawing.Size(860, 125);
            this.lvChannel.TabIndex = 1;
            this.lvChannel.UseCompatibleStateImageBehavior = false;
            this.lvChannel.View = System.Windows.Forms.View.Details;
            // 
            // ChannelName
            // 
            this.ChannelName.Text = "车道名称";
            this.ChannelName.Width = 150;
            // 
            // InOutSign
            // 
            this.InOutSign.Text = "出入标识";
            this.InOutSign.Width = 100;
            // 
            // DeviceMain
            // 
            this.DeviceMain.Text = "主控设备";
            this.DeviceMain.Width = 120;
            // 
            // AreaName
            // 
            this.AreaName.Text = "所属区域";
            this.AreaName.Width = 120;
            // 
            // WorkStationID
            // 
            this.WorkStationID.Text = "所属工作站";
            this.WorkStationID.Width = 270;
            // 
            // cmsCheck
            // 
            this.cmsCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectAll,
            this.tsmFx,
            this.tsmUnSelect});
            this.cmsCheck.Name = "cmsCheck";
            this.cmsCheck.Size = new System.Drawing.Size(113, 70);
            this.cmsCheck.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsCheck_ItemClicked);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.Size = new System.Drawing.Size(112, 22);
            this.tsmSelectAll.Text = "全选";
            // 
            // tsmFx
            // 
            this.tsmFx.Name = "tsmFx";
            this.tsmFx.Size = new System.Drawing.Size(112, 22);
            this.tsmFx.Text = "反选";
            // 
            // tsmUnSelect
            // 
            this.tsmUnSelect.Name = "tsmUnSelect";
            this.tsmUnSelect.Size = new System.Drawing.Size(112, 22);
            this.tsmUnSelect.Text = "全不选";
            // 
            // btnOffLine
            // 
            this.btnOffLine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffLine.BackgroundImage")));
            this.btnOffLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOffLine.FlatAppearance.BorderSize = 0;
            this.btnOffLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOffLine.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOffLine.Location = new System.Drawing.Point(554, 136);
            this.btnOffLine.Name = "btnOffLine";
            this.btnOffLine.Size = new System.Drawing.Size(75, 30);
            this.btnOffLine.TabIndex = 2;
            this.btnOffLine.Text = "开始提取";
            this.btnOffLine.UseVisualStyleBackColor = true;
            this.btnOffLine.Click += new System.EventHandler(this.btnOffLine_Click);
            // 
            // dtpBegTime
            // 
            this.dtpBegTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpBegTime.Location = new System.Drawing.Point(84, 141);
            this.dtpBegTime.Name = "dtpBegTime";
            this.dtpBegTime.Size = new System.Drawing.Size(103, 23);
            this.dtpBegTime.TabIndex = 3;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpEndTime.Location = new System.Drawing.Point(223, 141);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(103, 23);
            this.dtpEndTime.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(196, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "到";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "提取时间段";
            // 
            // cbxRecordType
            // 
            this.cbxRecordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRecordType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxRecordType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxRecordType.FormattingEnabled = true;
            this.cbxRecordType.Items.AddRange(new object[] {
            "全部",
            "未提取",
            "已提取"});
            this.cbxRecordType.Location = new System.Drawing.Point(407, 141);
            this.cbxRecordType.Name = "cbxRecordType";
            this.cbxRecordType.Size = new System.Drawing.Size(121, 25);
            this.cbxRecordType.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(349, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "记录类型";
            // 
            // lvRecord
            // 
            this.lvRecord.BackColor = System.Drawing.Color.White;
            this.lvRecord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvRecord.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lvRecord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvRecord.FullRowSelect = true;
            this.lvRecord.GridLines = true;
            this.lvRecord.Location = new System.Drawing.Point(0, 181);
            this.lvRecord.Name = "lvRecord";
            this.lvRecord.Size = new System.Drawing.Size(860, 427);
            this.lvRecord.TabIndex = 9;
            this.lvRecord.UseCompatibleStateImageBehavior = false;
            this.lvRecord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "序号";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "人员姓名";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "车牌";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "时间";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "车类";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "车道";
            this.columnHeader4.Width = 122;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "收费金额";
            this.columnHeader5.Width = 150;
            // 
            // BtClose
            // 
            this.BtClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtClose.BackgroundImage")));
            this.BtClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtClose.FlatAppearance.BorderSize = 0;
            this.BtClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtClose.Location = new System.Drawing.Point(635, 137);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(75, 30);
            this.BtClose.TabIndex = 2;
            this.BtClose.Text = "关  闭";
            this.BtClose.UseVisualStyleBackColor = true;
            this.BtClose.Click += new System.EventHandler(this.BtClose_Click);
            // 
            // Form_GetOffLineRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(242)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(860, 608);
            this.Controls.Add(this.lvRecord);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxRecordType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.dtpBegTime);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.btnOffLine);
            this.Controls.Add(this.lvChannel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form_GetOffLineRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提取脱机记录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_GetOffLineRecord_FormClosing);
            this.Load += new System.EventHandler(this.Form_GetOffLineRecord_Load);
            this.cmsCheck.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
