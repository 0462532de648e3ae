/*
 * Maps a native camera library into .NET as one static class: Win32 message constants, enums
 * passed as ints, byte-packed structures that copy the library's memory layouts, P/Invoke
 * declarations, callback delegate types, and public static fields that any part of the program can
 * read or set. Data reaches managed code in one of two ways, chosen by an int flag when a callback
 * is registered: a delegate call with a raw buffer pointer and length, or a message. That raw
 * buffer can then be given to the parse or JPEG-save imports. Calls aimed at one camera name it by
 * its IP string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Drawing;
using ThoughtWorks.QRCode.Codec;
using Db_Services;
using Tcc_UserLibriary;
using ElneRix;
using Db_Models;
namespace DallaVia
{
    /// <summary>
    /// Static, so it has no instances: all state below is process-wide and shared by every thread
    /// and form that touches it.
    /// </summary>
    public  static partial class IPNC_SDK
    {
        /// <summary>
        /// Every DllImport in the class loads this one path. It must be a const because attribute
        /// arguments have to be compile-time constants, so moving the DLL means changing only this
        /// string.
        /// </summary>
        public const string SdkDLLName = @"\Sdk_F\IPNC_SDK.dll";

        #region Import_C_Code_Define

        /// <summary>
        /// Standard Win32 message for passing a block of bytes between windows; its lParam points
        /// to a COPYDATASTRUCT.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// Start of the message range Windows leaves to applications, so the two notify messages
        /// below, WM_USER + 1 = 0x0401 and WM_USER + 2 = 0x0402, cannot collide with system
        /// messages.
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int WM_NOTIFY_FORCE_STOP_GET_WHITE_LIST = WM_USER + 1;
        public const int WM_NOTIFY_FORCE_STOP_GET_PARKING_RECORD = WM_USER + 2;
        public const int DEVICE_PARAM_TRANSPORT_TIMEOUT = 5;
        public const int ITC_MSG_GET_DEFAULT_TIMEOUT = 3;
        public const int DEVICE_D1_WIDTH = 736;
        public const int DEVICE_D1_HEIGHT = 416;
        public const int DEVICE_HD_WIDTH = 1888;
        public const int DEVICE_HD_HEIGHT = 1048;

        #endregion

        #region Import_C_Code_Enum

        /// <summary>
        /// Each member has an explicit value, so an incoming int is matched by its number, not its
        /// position; reordering members changes nothing, but editing a number does.
        /// </summary>
        public enum NET_SDK_DLL_MSG
        {
            NET_SDK_DLL_MSG_SNAP_DATA = 1,
            NET_SDK_DLL_MSG_SNAP_RESULT = 2,
            NET_SDK_DLL_MSG_DEVICE_STATUS = 3,
            NET_SDK_DLL_MSG_TYPE_SEARCH_DATA = 4, 
            NET_SDK_DLL_MSG_SAVE_JPEG_UPLOAD = 5,
            NET_SDK_DLL_MSG_RECORD_INFO_UPLOAD = 6, 
            NET_SDK_DLL_MSG_BAT_SEND_WHITE_LIST_RESULT = 7,
        }


        /// <summary>
        /// The two modes for the isTransferDataByMsg argument of the Register...Callback imports: 0
        /// delivers through the delegate, 1 as a message.
        /// </summary>
        public enum SDK_TRANSFER_DATA_TYPE
        {
            SDK_TRANSFER_DATA_TYPE_BY_CALL_BACK = 0,
            SDK_TRANSFER_DATA_TYPE_BY_MSG = 1,
        }

        /// <summary>
        /// Values 1 and 2 line up with the online and offline deviceStatus codes noted above
        /// DeviceStatusCallback, so a cast to PLAYER_STATUS names them; MAX is one past the last
        /// real state.
        /// </summary>
        public enum PLAYER_STATUS
        {
            PLAYER_STATUS_UNKNOWN = 0,
            PLAYER_STATUS_IS_ONLINE = 1,
            PLAYER_STATUS_IS_OFFLINE = 2,
            PLAYER_STATUS_MAX = 3,

        }

        /// <summary>
        /// Cast to int for the streamType argument of RealPlay_Start and RealPlay_Stop; MAX is one
        /// past the last real type, not a stream.
        /// </summary>
        public enum STREAM_TYPE
        {
            STREAM_TYPE_H264_1920X1080 = 1,
            STREAM_TYPE_H264_720X400 = 2,
            STREAM_TYPE_MAX = 3,
        }

     

        #endregion

        #region Import_C_Code_Structure

        //WM_COPYDATA消息所使用的结构
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Mirrors the Win32 COPYDATASTRUCT: dwData is a tag the sender chooses, and cbData is
            /// the byte count of the block at lpData. That block belongs to the sender and stays
            /// valid only while WM_COPYDATA is being handled, so copy out what is needed before
            /// returning.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }
      

        /// <summary>
        /// Pack = 1 removes padding, so the managed and native layouts agree byte for byte: 32 + 4
        /// + 4 = 40 bytes. The IP arrives as raw bytes, not a string, so callers decode it
        /// themselves.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct DeviceStatus_S
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] deviceIp;
            public int port;
            public int deviceStatus;
        }

        /// <summary>
        /// Filled by IPNC_ALG_API_GetSystemVersion: a 256-byte version text field followed by 128
        /// reserved bytes, 384 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_IPNC_DEV_System_Version_Config
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] fileSysVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] reserve;
        }


        /// <summary>
        /// Request and reply unit for IPNC_ITC_API_SetItcInfo and GetItcInfo: an 8-byte head, then
        /// an 896-byte body, 904 bytes with Pack = 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_IPNC_Dev_Itc_Msg
        {
            public S_IPNC_Dev_Itc_Msg_Head head;
            public S_IPNC_Dev_Itc_Msg_Body body;
        }

        /// <summary>
        /// Every payload struct below fits in this body: the largest,
        /// payload_man_remote_485_touchuan_req, needs 4 + 256 = 260 of the 896 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_IPNC_Dev_Itc_Msg_Body
        {
            // ITC_MSG_MSG_BODY_LEN = 896
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 896)]
            public byte[] msgBuffer;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct S_IPNC_Dev_Itc_Msg_Head
        {
            /// <summary>
            /// An ITC_MSG_TYPE value cast to int, naming the operation the body belongs to.
            /// </summary>
            public int msgType;
            /// <summary>
            /// Count of meaningful bytes at the start of msgBuffer, from 0 up to the 896 the body
            /// holds. A single-int payload such as payload_man_remote_ctrl_barrier_req would give
            /// 4.
            /// </summary>
            public int msgBodyLen;
        }

        /// <summary>
        /// One recognition result. With Pack = 1 it takes 16 bytes of leading ints, 32 of plate
        /// text, 4 of snap_mode, 28 of time stamp, 8 more of ints and 16 of region, 104 bytes in
        /// all, and it sits at offset zero of TS_SnapResult.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct TS_LPRResult
        {
            public int isSnap;    //大于0 代表抓拍到车牌，且车牌置信度 > device设置的置信度
            public int bHasDetect;   //大于0, 表示LPR 检测到车牌，不管置信数是否大于device的设置

            public int Color;
            public int Type;

            /// <summary>
            /// Plate text kept as 32 raw bytes, so the caller chooses the decoding; the marshaler
            /// copies exactly 32 bytes no matter where the text ends.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] wszRec;

            public int snap_mode;

            /// <summary>
            /// Stored inline, not as a pointer: seven ints in order from year to msec, 28 bytes.
            /// </summary>
            public TS_timeStamp time_stamp;

            public int absolute_stamp;

            public int nConfidence; //LPR置信度

            public TS_recROI rcLocation;   // 车牌区域
        }

        
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct TS_RoiDirection
        {
            public int m_run_param_direction;
        }


        /// <summary>
        /// Origin plus size, not two corners: a box from x = 100 to x = 300 has m_rectRegion_width
        /// 200. GetAlgorithmRoiRect fills one, and its four ints come in the same order as the
        /// start_x, start_y, width and height arguments of SetVirturlCoil.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct TS_recROI
        {
            public int m_rectRegion_x;      //起点x坐标
            public int m_rectRegion_y;      //起点Y坐标
            public int m_rectRegion_width;    //区域的宽度
            public int m_rectRegion_height;   //区域的高度
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct TS_timeStamp
        {
            public int year;
            public int mon;
            public int day;
            public int hour;
            public int min;
            public int sec;
            public int msec;
        }

        /// <summary>
        /// Written by IPNC_NET_API_PraseRecvSnapData from a raw snap buffer: the 104-byte plate
        /// result, then 32 bytes of device IP and 256 of file path, 392 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct TS_SnapResult
        {
            public TS_LPRResult lprResult;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] deviceIp;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] filePath;
        }

        /// <summary>
        /// Each of these three single-int payloads is 4 bytes and fits in
        /// S_IPNC_Dev_Itc_Msg_Body.msgBuffer. Their names match the
        /// SET_ONLINE_GUDING_CAR_OPEN_DOOR, SET_ONLINE_LINSHI_CAR_OPEN_DOOR and
        /// REMOTE_CRTL_BARRIER_REQ message types.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct payload_man_online_guding_car_open_door_req
        {
            public int enable;
        }
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct payload_man_online_linshi_car_open_door_req
        {
            public int enable;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct payload_man_remote_ctrl_barrier_req
        {
            public int enable;
        }

        /// <summary>
        /// len says how many of the 256 content bytes are used, so it stays within 0 to 256; the
        /// whole struct is 260 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct payload_man_remote_485_touchuan_req
        {
            public int len;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] content;
        }


        #endregion


        #region Import_Th_C_Function

        // Base
        [DllImport(SdkDLLName)]
        public static extern int IPNC_API_Init();
        [DllImport(SdkDLLName)]
        public static extern int IPNC_API_Cleanup();

        // SaveJpeg
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_StartRecvSnapData();

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_StopRecvSnapData();

        /// <summary>
        /// Like every import here, no CharSet or CallingConvention is given, so String arguments go
        /// out as ANSI char pointers and the call uses the platform default convention. The buffer
        /// pointer and size have the same shape as the first two SnapDataCallback arguments.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SaveRecvSnapDataToJPEG(
            IntPtr pRecvDataBuffer,     //[in] 抓拍数据缓冲区
            int dwRecvBufSize,          //[in] 抓怕数据缓冲区大小
            String pPicFileName);       //[in] 保存抓怕图片文件路径

        // Media
        [DllImport(SdkDLLName)]
        public static extern int IPNC_MEDIA_API_RealPlay_Start(
            String strDeviceIp,     //[in] 设备 IP
            int streamType,         //[in] 主或者辅码流
            IntPtr hParentWnd);     //[in] 播放视频数据的窗口句柄


        /// <summary>
        /// Takes the same three arguments as RealPlay_Start. hParentWnd is a native window handle
        /// such as Control.Handle; reading Handle creates the WinForms window if needed and belongs
        /// on the UI thread.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_MEDIA_API_RealPlay_Stop(
           String strDeviceIp,     //[in] 设备 IP
           int streamType,         //[in] 主或者辅码流
           IntPtr hParentWnd);     //[in] 播放视频数据的窗口句柄

        // Baisc
        // Device Search
        [DllImport(SdkDLLName)]
        public static extern int LED_NET_API_RegisterDeviceSearchCallback(
               DeviceSearchCallback pSearchDataCallBack,    //[in] 用户反馈搜索到设备数据  
               int isTransferDataByMsg,                      //[in] 回传抓拍数据方式 0:Call Back, 1: Send Msg
               IntPtr pUser                                 //[in]用户传入的句柄
               );

        [DllImport(SdkDLLName)]
        public static extern int LED_NET_API_UnregisterDeviceSearchCallback();

        //[range][in]传入的pDeviceIP的长度，最好是1280

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_DeviceSearch(ref int pDeviceNum, StringBuilder pDeviceIP, int timeout);

        //Device Status
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_RegisterDeviceStatusCallBack(
                        DeviceStatusCallback pDeviceStatusCallBack,  //[in] 设备状态回调
                        IntPtr pUser);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_UnregisterDeviceStatusCallBack();

        // Notice Data Callback
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_RegisterSnapDataCallBack(
                        SnapDataCallback pSnapDataCallback,    //[in]用户反馈抓拍数据  
                        int isTransferDataByMsg,                //[in]回传抓拍数据方式 0:Call Back, 1: Send Msg
                        IntPtr puser);                           //[in]用户传入的句柄

        /// <summary>
        /// Takes the same delegate that was registered. Any delegate given to a Register import
        /// must be held in a field until the matching Unregister: the native side keeps only a
        /// function pointer, so the garbage collector may reclaim the delegate while native code
        /// still calls it.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_UnregisterSnapDataCallBack(
            SnapDataCallback pSnapDataCallback);    //[in]用户反馈抓拍数据 

        [DllImport(SdkDLLName)]
        public static extern int IPNC_MEDIA_API_ConnectDevice(
            String  strDeviceIp);     //[in] 设备 IP

        [DllImport(SdkDLLName)]
        public static extern int IPNC_MEDIA_API_DisconnectDevice(
           String strDeviceIp);     //[in] 设备 IP

        [DllImport(SdkDLLName)]
        public static extern int IPNC_MEDIA_API_StartExitConnect(
             String strDeviceIp);     //[in] 设备 IP

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_ExecuteManualSnap(String strDeviceIp);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_ExecuteDeviceReboot(String strDeviceIp);

        /// <summary>
        /// pSnapResult goes by ref: the marshaler copies the struct in, lets native code fill it,
        /// then copies it back, building fresh managed arrays of the fixed sizes.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_PraseRecvSnapData(
                         IntPtr pRecvDataBuffer,     //[in] 抓拍数据缓冲区
                         int dwRecvBufSize,         //[in] 抓怕数据缓冲区大小
                         ref TS_SnapResult pSnapResult);      //[out] 抓拍结果

        // Msg Memory
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetSnapResultMsgMemoryHandle(int hSnapResultMsgMemoryHandle);
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetDeviceStatusMsgMemoryHandle(int hDeviceStatusMsgMemoryHandle);
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetBatSendWhiteListResultMsgMemoryHandle(
            int hDeviceStatusMsgMemoryHandle);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_IsDeviceFileSystemVersionAbove(string strDeviceIp, int timeout, int version1, int version2, int version3);


        /// <summary>
        /// Process-wide holders for the three values passed to the Set...MsgMemoryHandle imports;
        /// each starts at 0 and keeps whatever was last assigned.
        /// </summary>
        public static int m_hSnapResultMsgMemoryHandle = 0;
        public static int m_hDeviceStatusMsgMemoryHandle = 0;
        public static int m_hBatSendWhiteListResultMsgMemoryHandle = 0;


        // White List Bat Send
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_ConnectDevice_ForSendBatWhiteList(
                                            String strDeviceIp,                  //[in] 设备 IP
                                            int batSendListNum,                  //[in] 发送的名单数目
                                            int connTimeoutMs);                  //[in]连接的超时时间ms

        /// <summary>
        /// pListBuffer is a raw pointer, so the marshaler neither copies nor frees it: the caller
        /// allocates the block, for example with Marshal.AllocHGlobal, keeps it valid through the
        /// call and frees it afterwards. Judging by the parameters, this call comes between
        /// ConnectDevice_ForSendBatWhiteList, which is given the entry count, and
        /// DisconnectDevice_ForSendBatWhiteList.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SendBatWhiteList(
                                             String strDeviceIp,                 //[in] 设备 IP
                                             IntPtr pListBuffer,                  //[in] 发送的名单列表缓冲
                                             int listBufferLen);                  //[in]发送的名单列表缓冲的长度

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_DisconnectDevice_ForSendBatWhiteList(
                                            String strDeviceIp);     //[in] 设备 IP

        // IPNC Base Config
        [DllImport(SdkDLLName)]
        public static extern int IPNC_SYS_API_DeviceResetConfig(String strDeviceIp);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_ExecuteDeviceCheckTime(String strDeviceIp);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_ALG_API_GetSystemVersion(
               String strDeviceIp,     //[in] 设备 IP
               ref S_IPNC_DEV_System_Version_Config systemVersionCfg,
               int timeout);

        /// <summary>
        /// itcMsg goes by ref, so its head and body are copied to native memory before the call and
        /// back afterwards. A msgBuffer shorter than the declared 896 makes marshaling throw an
        /// ArgumentException.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_ITC_API_SetItcInfo(
                String strDeviceIp,     //[in] 设备 IP
                ref S_IPNC_Dev_Itc_Msg itcMsg,
                int timeout);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_ExecuteFormatSDCard(String strDeviceIp);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_ALG_API_GetAlgorithmRoiRect(
                String strDeviceIp,     //[in] 设备 IP
                ref TS_recROI ts_recROI,
                int timeout);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_ALG_API_GetAlgorithmRoiDirection(
                String strDeviceIp,     //[in] 设备 IP
                ref TS_RoiDirection ts_RoiDirection,
                int timeout);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetVirturlCoil(
                         String strDeviceIp,     //[in] 设备 IP
                         IntPtr hParentWnd,
                         int start_x,
                         int start_y,
                         int width,
                         int height);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetDrawArrowDirection(
                     String strDeviceIp,     //[in] 设备 IP
                     IntPtr hParentWnd,
                     int drawArrowDirection);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetDrawRectWndType(
                 String strDeviceIp,     //[in] 设备 IP
                 IntPtr hParentWnd,
                 int drawRectWndType);
        
        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_SetStartDrawRectFlag(
                 String strDeviceIp,     //[in] 设备 IP
                 IntPtr hParentWnd,
                 int enable);

        [DllImport(SdkDLLName)]
        public static extern int IPNC_NET_API_EnableSdkLog(
                         int enable);

        /// <summary>
        /// Same message layout as SetItcInfo. Because itcMsg is by ref, whatever the caller sets in
        /// the head is seen by native code, and the reply is copied back into the same struct.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int IPNC_ITC_API_GetItcInfo(
                String strDeviceIp,     //[in] 设备 IP
                ref S_IPNC_Dev_Itc_Msg itcMsg,
                int enable);
        //END_Import_Th_C_Function
        #endregion

        public enum ITC_MSG_TYPE
        {

            /* Config msg download and upload */
            ITC_MSG_TYPE_GET_CFG = 0x0001,/*IN :none,  OUT: struct ITC_Config */
            /// <summary>
            /// Every member has an explicit value, so the codes run without gaps from 0x0001 to
            /// 0x003B (59) and reordering lines changes nothing. Editing a number changes what
            /// msgType carries; 0x34 and 0x0034 are the same value, only written differently.
            /// </summary>
            ITC_MSG_TYPE_SET_CFG = 0x0002,/*IN :struct ITC_Config OUT: none */

            /* record delete */
            ITC_MSG_TYPE_CONDITON_DELETE_RECORD = 0x0003,/*IN :selete condition OUT: none */   //先没用
            ITC_MSG_TYPE_DELETE_ALL_RECORD = 0x0004,/*IN :none  OUT: delete recordnum */         //先没用

            /*get data file len*/
            ITC_MSG_TYPE_DOWNLOAD_FILE_LEN = 0x0005,/*IN : filename OUT :file len or error code*/

            ITC_MSG_TYPE_GET_DATABASE_RECORD_COUNT = 0x0006,//先没用  

            ITC_MSG_TYPE_GET_DATABASE_ONE_RECORD = 0x0007,//先没用

            ITC_MSG_TYPE_SET_DATABASE_ONE_RECORD = 0x0008,//先没用

            ITC_MSG_TYPE_REMOTE_CRTL_BARRIER_REQ = 0x0009,/*IN : remote ctrl OUT :recordnum */

            ITC_MSG_TYPE_GET_PARKING_RECORD_COUNT = 0x000A,/*IN : none OUT :GET_PARKING_RECORD_COUNT_STRUCT[0] */

            ITC_MSG_TYPE_GET_PARKING_RECORD_ONE_RECORD = 0x000B,/*IN : filename OUT :GET_PARKING_RECORD_COUNT_STRUCT[num] */

            ITC_MSG_TYPE_CONDITON_DELETE_PARKING_RECORD = 0x000C,/*IN :selete condition OUT: none */   //先没用

            ITC_MSG_TYPE_DELETE_ALL_PARKING_RECORD = 0x000D,/*IN :none  OUT: delete recordnum */         //先没用

            ITC_MSG_TYPE_PARKING_DOWNLOAD_FILE_LEN = 0x000E,/*IN : filename OUT :file len or error code*/ //先没用

            ITC_MSG_TYPE_GET_CHARGE_RECORD_COUNT = 0x000F,/*IN : none OUT :GET_PARKING_RECORD_COUNT_STRUCT[0] */

            ITC_MSG_TYPE_GET_CHARGE_RECORD_ONE_RECORD = 0x0010,/*IN : filename OUT :GET_PARKING_RECORD_COUNT_STRUCT[num] */

            ITC_MSG_TYPE_CONDITON_DELETE_CHARGE_RECORD = 0x0011,/*IN :selete condition OUT: none */   //先没用

            ITC_MSG_TYPE_DELETE_ALL_CHARGE_RECORD = 0x0012,/*IN :none  OUT: delete recordnum */         //先没用

            ITC_MSG_TYPE_DOWNLOAD_FILE_LEN_FOR_CHARGE_RECORD = 0x0013,/*IN : filename OUT :file len or error code*/

            ITC_MSG_TYPE_DOWNLOAD_FILE_LEN_FOR_CHARGE_RULE = 0x0014,/*IN : filename OUT :file len or error code*/

            ITC_MSG_TYPE_DOWNLOAD_FILE_LEN_FOR_CHARGE_PLATE_TYPE = 0x0015,/*IN : filename OUT :file len or error code*/

            /*CHARGE INFO*/
            ITC_MSG_TYPE_CHARGE_GET_PARAM = 0x0016,/*IN :none OUT: payload_child_online_charge_acco_param_config_info */
            ITC_MSG_TYPE_CHARGE_SET_PARAM = 0x0017,/*IN : payload_child_online_charge_acco_param_config_info OUT : None */

            ITC_MSG_TYPE_GET_OFFLINE_MODE = 0x0018,/*IN : None *OUT : payload_child_offline_mode_time */
            ITC_MSG_TYPE_SET_OFFLINE_MODE = 0x0019,/*IN : payload_child_offline_mode_time OUT : None */

            ITC_MSG_TYPE_GET_CHARGE_RULE = 0x001a,/*IN :none OUT: payload_child_online_charge_acco_param_config_info */
            ITC_MSG_TYPE_SET_CHARGE_RULE = 0x001b,/*IN : payload_child_online_charge_acco_param_config_info OUT : None */

            ITC_MSG_TYPE_GET_PLATE_CHARGE_TYPE = 0x001c,/*IN :none OUT: payload_child_online_charge_acco_param_config_info */
            ITC_MSG_TYPE_SET_PLATE_CHARGE_TYPE = 0x001d,/*IN : payload_child_online_charge_acco_param_config_info OUT : None */

            /*删除文件相关*/
            ITC_MSG_TYPE_DELETE_PARKING_RECORD_JPEG = 0x001e,
            ITC_MSG_TYPE_DELETE_CHARGE_RECORD_JPEG = 0x001f, 

            /*DEVICE IS SNAP PICTURE SAVE ?  (0:not save 1:save)*/
            ITC_MSG_TYPE_GET_IS_SNAP_PICTURE_SAVE = 0x0020,    
            ITC_MSG_TYPE_SET_IS_SNAP_PICTURE_SAVE = 0x0021,

            /*0:disable phone shake 1: eenable phone shake*/
            ITC_MSG_TYPE_GET_IS_ENABLE_PHONE_SHAKE = 0x0022,   
            ITC_MSG_TYPE_SET_IS_ENABLE_PHONE_SHAKE = 0x0023, 
            //白名单
            ITC_MSG_TYPE_GET_WHITLE_LIST_RECORD_COUNT = 0x0024,

            ITC_MSG_TYPE_GET_ONE_WHITLE_LIST_RECORD = 0x0025,

            ITC_MSG_TYPE_CLEAR_WHITLE_LIST_RECORD_LIST_ARRAY = 0x0026,

            ITC_MSG_TYPE_ADD_WHITE_LIST_BAT_RECORD = 0x0027,

            ITC_MSG_TYPE_GET_IS_NO_VALID_TIME_ENTER_EXIT = 0x0028,   //先没用
            ITC_MSG_TYPE_SET_IS_NO_VALID_TIME_ENTER_EXIT = 0x0029,  //先没用

            ITC_MSG_TYPE_NO_PLATE_PHONE_SHAKE = 0x002A,

            ITC_MSG_TYPE_GET_ENABLE_REPEAT_ENTER = 0x002B,/*临停入场: 0:车辆在离开，离开中，不能进场；
													    1:车辆在离开，离开中，可以进场 */
            ITC_MSG_TYPE_SET_ENABLE_REPEAT_ENTER = 0x002C,
            ITC_MSG_TYPE_GET_OPEN_DOOR_LEVEL_TIME = 0x002D,/*保存10天*/
            ITC_MSG_TYPE_SET_OPEN_DOOR_LEVEL_TIME = 0x002E,/*保存10天*/

            ITC_MSG_TYPE_REMOTE_CRTL_CAR_LIST_REQ = 0x002F,/*IN : remote ctrl OUT :recordnum */

            ITC_MSG_TYPE_GET_PARKING_RECORD_COUNT_EX = 0x0030,/*IN : none OUT :GET_PARKING_RECORD_COUNT_STRUCT[0] */

            ITC_MSG_TYPE_GET_CHARGE_RECORD_COUNT_EX = 0x0031,/*IN : none OUT :GET_PARKING_RECORD_COUNT_STRUCT[0] */

            ITC_MSG_TYPE_GET_PARKING_RECORD_ONE_RECORD_EX = 0x0032,/*IN : filename OUT :GET_PARKING_RECORD_COUNT_STRUCT[num] */

            ITC_MSG_TYPE_GET_CHARGE_RECORD_ONE_RECORD_EX = 0x0033,/*IN : filename OUT :GET_PARKING_RECORD_COUNT_STRUCT[num] */

            //离线相关
            ITC_MSG_TYPE_GET_OFFLINE_STATUS = 0x34,

            /*在线车辆*/
            ITC_MSG_TYPE_GET_ONLINE_GUDING_CAR_OPEN_DOOR = 0x35,
            ITC_MSG_TYPE_SET_ONLINE_GUDING_CAR_OPEN_DOOR = 0x36,

            ITC_MSG_TYPE_GET_ONLINE_LINSHI_CAR_OPEN_DOOR = 0x37,
            ITC_MSG_TYPE_SET_ONLINE_LINSHI_CAR_OPEN_DOOR = 0x38,

            /*军警车辆免费功能*/
            ITC_MSG_TYPE_GET_ARMY_POLICE_MIANFEI = 0x39,
            ITC_MSG_TYPE_SET_ARMY_POLICE_MIANFEI = 0x3A,

            ITC_MSG_TYPE_REMOTE_485_TOUCHUAN_REQ = 0x3B,

        }

        /// <summary>
        /// Repeats four ITC_MSG_TYPE members with the same values, 0x35 to 0x38. Being a separate
        /// enum type, converting between the two goes through int, and for the same name the two
        /// int values are always equal.
        /// </summary>
        public enum Itc_Config
        { 
            /*在线车辆*/
            ITC_MSG_TYPE_GET_ONLINE_GUDING_CAR_OPEN_DOOR = 0x35,
            ITC_MSG_TYPE_SET_ONLINE_GUDING_CAR_OPEN_DOOR = 0x36,

            ITC_MSG_TYPE_GET_ONLINE_LINSHI_CAR_OPEN_DOOR = 0x37,
            ITC_MSG_TYPE_SET_ONLINE_LINSHI_CAR_OPEN_DOOR = 0x38,
        }

        /// <summary>
        /// Plain public static fields, not constants, so any code can reassign them and every
        /// reader sees the change.
        /// </summary>
        public static bool REMOTE_CTRL_BARRIER_OFF = false;
        public static bool REMOTE_CTRL_BARRIER_ON = true;

        /// <summary>
        /// Named ints for status checks. As static fields rather than const, they cannot serve as
        /// switch case labels.
        /// </summary>
        public static int S_OK = 0;
        public static int S_False = 1;

        /// <summary>
        /// Process-wide flag, false at start; nothing in this class changes it.
        /// </summary>
        public static bool m_isRemoteCarrieryOn = false;

        /// <summary>
        /// One current device address for the whole process, empty until assigned. Every caller
        /// shares it, so switching devices changes it for all readers.
        /// </summary>
        public static string m_currDeviceIp = "";
        //Incorrect : 1
        //Correct : 0
        public delegate void DeviceSearchCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser);

        //device status
        //    NET_SDK_DEVICE_IS_ONLINE = 1,            
        //    NET_SDK_DEVICE_IS_OFFLINE = 2,
        public delegate void DeviceStatusCallback(String strDeviceIp, int port, int deviceStatus, IntPtr pUser);

        // Notice Data
        public delegate void SnapDataCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser);


        /// <summary>
        /// Two separate flags, both false at start, so "started" and "succeeded" can be recorded
        /// independently; nothing in this class sets either.
        /// </summary>
        public static bool Is_Start_InitF_Sdk = false;
        public static bool Is_Start_InitF_Sdk_Success = false;

        /// <summary>
        /// Single static object for lock statements. Every caller that locks it is serialized with
        /// every other caller, across all threads, and it is public so other classes can take the
        /// same lock.
        /// </summary>
        public static object VirturlCoilLock = new object();
    }
}
