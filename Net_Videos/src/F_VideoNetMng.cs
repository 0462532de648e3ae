/*
 * Holds a stand-by IVideoNetMng implementation and the interop declarations for IPNC_SDK.dll.
 * F_VideoNetMng only stores its constructor arguments and answers every operation with -1.
 * F_VideoSdk gathers constants, marshalled structures, callback delegate types and imported
 * functions; most functions take the camera's IP string as the key. Recognition data arrives as a
 * raw buffer in a SnapDataCallback, and the parse and save-to-JPEG imports accept that same
 * pointer and size directly. The structures mirror native layouts byte for byte, so field order,
 * types and fixed array sizes must stay as they are.
 */
using Db_Models;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Net_Videos
{    
    /// <summary>
    /// Every member returns -1 and nothing changes logHandle, so LogHandle always reads -1 for this
    /// type.
    /// </summary>
    public class F_VideoNetMng : IVideoNetMng
    {
        private Tcc_ChannelInfo channelInfo;
        private Tcc_DeviceInfo deviceInfo;
        private string imageSavePath;
        private int logHandle = -1;

        public F_VideoNetMng( Tcc_ChannelInfo channelInfo , Tcc_DeviceInfo deviceInfo , string imageSavePath )
        {
            this.channelInfo = channelInfo;
            this.deviceInfo = deviceInfo;
            // Stored as given; there is no fallback for an empty path here.
            this.imageSavePath = imageSavePath;
        }

		public Tcc_ChannelInfo ChannelInfo
		{
			get { return channelInfo; }
		}

		public Tcc_DeviceInfo DeviceInfo
		{
			get { return deviceInfo; }
		}

		public string ImageSavePath
		{
			get { return imageSavePath; }
		}

		public int LogHandle
		{
			get { return logHandle; }
		}

		public int Net_Init()
		{
			return -1;
		}

		public int Net_Login()
		{
			return -1;
		}
		public int Net_Init(System.Windows.Forms.Control parent) { return -1; }
		public int Net_FindDevices(ref int deviceNum, ref string deviceIPList, int timeOut) { return -1; }
		public int Net_Logout() { return -1; }
		public int Net_StartRealPlay() { return -1; }
		public int Net_StopRealPlay() { return -1; }
		public int Net_SnapDataCallback() { return -1; }
		public int Net_SetDateTime(DateTime newDateTime) { return -1; }
		public int Net_CaptureImage(string pathFileName, int nQuality) { return -1; }
		public int Net_SetVirtualLoop(byte[] parameters) { return -1; }
		public int Net_GetPlateResult(ref TH_PlateResultImage PlateResult) { return -1; }
		public int Net_GetVideoVersion(ref byte[] version) { return -1; }
		public int Net_ForceTrigger() { return -1; }
		public int Net_AddOneWhiteList(BlackWhiteInfoList infoList) { return -1; }
		public int Net_DeleteOneWhiteList(BlackWhiteInfoList infoList) { return -1; }
		public int Net_SetIoOutput(short chnID, short output, int dalay) { return -1; }
		public int Net_Cleanup() { return -1; }
	}

    /// <summary>
    /// Only constants, static members, nested types and imports, so it is used through the type
    /// name. Delegates passed to the Register functions must stay referenced, for example in a
    /// field, while registered, or the garbage collector can collect them and native code is left
    /// holding a dangling pointer. StringBuilder arguments need their capacity set before the call
    /// because native code writes into that buffer.
    /// </summary>
    public class F_VideoSdk
    {
        /// <summary>
        /// All imports but RtlMoveMemory bind to this name; the library is loaded at the first
        /// call, so it must be findable by the process then.
        /// </summary>
        public const string SdkDLLName = "IPNC_SDK.dll";
        /// <summary>
        /// Mutable statics rather than constants, so they cannot serve as case labels in a switch.
        /// </summary>
        public static int S_OK = 0;
        public static int S_False = 1;
        /// <summary>
        /// Also fixes the body size of an ITC message, giving 8 header bytes plus 896, 904 bytes in
        /// all.
        /// </summary>
        public const int MAX_ITC_MSG_LEN = 896;                      // RFID 每组最大长度
        /// <summary>
        /// Sizes the reserve tail of the version structure, which comes to 255 + 128 = 383 bytes.
        /// </summary>
        public const int MAX_RESERVE_LEN = 128;                      // 预留的最大长度
        public const int DEVICE_D1_WIDTH = 736;                      // 设备码流宽度
        public const int DEVICE_D1_HEIGHT = 416;                     // 设备码流高度
        public const int DEVICE_HD_WIDTH = 1888;                     // 设备码流宽度
        public const int DEVICE_HD_HEIGHT = 1048;                    // 设备码流高度

        /// <summary>
        /// Seven consecutive ints, 28 bytes, embedded inline in TS_LPRResult; C# structs default to
        /// sequential layout, so no attribute is needed.
        /// </summary>
        public struct TS_timeStamp
        {
            public int year;                    // 时间戳 - 年
            public int mon;                     // 时间戳 - 月
            public int day;                     // 时间戳 - 日
            public int hour;                    // 时间戳 - 时
            public int min;                     // 时间戳 - 分
            public int sec;                     // 时间戳 - 秒
            public int msec;                    // 时间戳 - 毫秒

            /// <summary>
            /// Drops msec. Out-of-range fields, such as mon = 0 in a struct never filled, make the
            /// DateTime constructor throw ArgumentOutOfRangeException.
            /// </summary>
            public System.DateTime TimeStampString
            {
                get 
                {
                    return new System.DateTime(year, mon, day, hour, min, sec);
                }
            }
        }       //时间戳

        /// <summary>
        /// Implicit values run from PC_UNKNOWN = 0 to PC_GREEN = 5.
        /// </summary>
        public enum LPRPlateColor
        {
            PC_UNKNOWN,
            PC_BLUE,                //蓝牌
            PC_YELLOW,              //黄牌
            PC_WHITE,               //白牌
            PC_BLACK,               //黑牌
            PC_GREEN,               //绿牌
        }

        //码流类型
        public enum STREAM_TYPE
        {
            /// <summary>
            /// Numbering starts at 1, so the second member is 2 and STREAM_TYPE_MAX is 3.
            /// </summary>
            STREAM_TYPE_H264_1920X1080 = 1,		// 认证相机 H264
            STREAM_TYPE_H264_720X400,			// 辅流相机 H264
            STREAM_TYPE_MAX             // 最大标识                 
        }

        ///< 系统版本配置结构体
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct S_IPNC_DEV_System_Version_Config
        {
            /// <summary>
            /// Inlined as 255 bytes; the array must be allocated at this length before passing the
            /// struct by ref, since the marshaller rejects a shorter embedded array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
            public byte[] fileSysVersion;               ///< 系统版本号
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_RESERVE_LEN)]
            public byte[] reserve;                      ///< 预留
        };

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct S_IPNC_Dev_Itc_Msg_Body
        {
            /// <summary>
            /// Same rule as other fixed buffers: allocate all 896 bytes before the struct goes to
            /// native code.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ITC_MSG_LEN)]
            public byte[] msgBuffer;
        }

        public enum ITC_MSG_TYPE
        {
            /// <summary>
            /// Explicit 1 and 2; ITC_MSG_TYPE_MAX follows as 3.
            /// </summary>
            ITC_MSG_TYPE_GET_CFG = 1,
            ITC_MSG_TYPE_SET_CFG = 2,
            ITC_MSG_TYPE_MAX    //最大标识
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct S_IPNC_Dev_Itc_Msg_Head
        {
            /// <summary>
            /// Two ints, 8 bytes, placed before the body.
            /// </summary>
            public int msgType;
            public int msgBodyLen;
        }

        /// <summary>
        /// Header and body sit back to back with no padding, 904 bytes, passed by ref to
        /// IPNC_ITC_API_SetItcInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct S_IPNC_Dev_Itc_Msg
        {
            //Send msg to napu,输入的是base64编码
           public S_IPNC_Dev_Itc_Msg_Head head;
           public S_IPNC_Dev_Itc_Msg_Body body;
        };
        //设备识别抓拍详细结果
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TS_LPRResult
        {
            public int isSnap;          //0 - 视频触发, 1 - 软触发, 2 - 巡检, 4 - 回溯
            public int bHasDetect;
            /// <summary>
            /// A plain int; read as LPRPlateColor, values outside 0 to 5 have no name.
            /// </summary>
            public int Color;
            public int Type;
            /// <summary>
            /// 22 bytes of text from offset 16; since an int follows, 2 padding bytes come next,
            /// putting snap_mode at offset 40.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
            public byte[] wszRec;
            public int snap_mode;       //使用枚举类型：VZ_SNAP_MODE  vzconstant.h
            /// <summary>
            /// Embedded by value, so its 28 bytes occupy offsets 44 to 72 rather than sitting
            /// behind a pointer.
            /// </summary>
            public TS_timeStamp time_stamp;
            public int absolute_stamp;
            public int nConfidence;
            /// <summary>
            /// Its 16 bytes fill offsets 80 to 96, ending the structure at 96 bytes.
            /// </summary>
            public TS_recROI rcLocation;
        };

        // 车牌识别结构
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        //设备识别结果
        public struct TS_SnapResult
        {
            /// <summary>
            /// This 96-byte result comes first in the structure that IPNC_NET_API_PraseRecvSnapData
            /// fills by ref from a callback buffer.
            /// </summary>
            public TS_LPRResult lprResult;
            /// <summary>
            /// 20 bytes after the 96-byte result, 116 bytes in all; both fixed arrays, 22 and 20
            /// bytes, must be allocated before the parse call.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] deviceIp;
        };

        // 识别数据回调函数声明
        public delegate void SnapDataCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser);

        // 设备搜索回调函数声明
        public delegate void DeviceSearchCallback(IntPtr pRecvDataBuffer, int dwBufSize, IntPtr pUser);

        // 设备状态变化上报回调函数声明
        public delegate void DeviceStatusCallback(string strDeviceIp, int port, int deviceStatus, IntPtr pUser);

        //识别区域坐标
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TS_recROI
        {
            /// <summary>
            /// Four ints, 16 bytes, with origin first and then size; filled by
            /// IPNC_ALG_API_GetAlgorithmRoiRect and embedded in TS_LPRResult.
            /// </summary>
            public int m_rectRegion_x;
            public int m_rectRegion_y;
            public int m_rectRegion_width;
            public int m_rectRegion_height;
        };

        // 识别区域坐标结构体
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TS_RoiDirection
        {
            /// <summary>
            /// A single int, 4 bytes, filled by ref by IPNC_ALG_API_GetAlgorithmRoiDirection.
            /// </summary>
            public int m_run_param_direction;
        };

        //初始化
        [DllImport(SdkDLLName, EntryPoint = "IPNC_API_Init")]
        public static extern int IPNC_API_Init();

        //终止化
        [DllImport(SdkDLLName, EntryPoint = "IPNC_API_Cleanup")]
        public static extern int IPNC_API_Cleanup();

        // 注册设备搜索回调
        [DllImport(SdkDLLName, EntryPoint = "LED_NET_API_RegisterDeviceSearchCallback")]
        public static extern int LED_NET_API_RegisterDeviceSearchCallback(DeviceSearchCallback pSearchDataCallBack, int isTransferDataByMsg, IntPtr pUser);

        // 取消注册设备搜索回调
        [DllImport(SdkDLLName, EntryPoint = "LED_NET_API_UnregisterDeviceSearchCallback")]
        public static extern int LED_NET_API_UnregisterDeviceSearchCallback();

        // 搜索设备
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_DeviceSearch")]
        public static extern int IPNC_NET_API_DeviceSearch(ref int pDeviceNum, StringBuilder pDeviceIP, int timeout);

        // 注册设备状态变化上报回调
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_RegisterDeviceStatusCallBack")]
        public static extern int IPNC_NET_API_RegisterDeviceStatusCallBack(DeviceStatusCallback pDeviceStatusCallBack, IntPtr pUser);

        // 取消注册设备状态变化上报回调
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_UnregisterDeviceStatusCallBack")]
        public static extern int IPNC_NET_API_UnregisterDeviceStatusCallBack();

        // 注册识别数据回调
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_RegisterSnapDataCallBack")]
        public static extern int IPNC_NET_API_RegisterSnapDataCallBack(SnapDataCallback pSnapDataCallback, int isTransferDataByMsg, IntPtr puser);

        // 取消注册识别数据回调
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_UnregisterSnapDataCallBack")]
        public static extern int IPNC_NET_API_UnregisterSnapDataCallBack(SnapDataCallback pSnapDataCallback);

        // 连接设备
        [DllImport(SdkDLLName, EntryPoint = "IPNC_MEDIA_API_ConnectDevice")]
        public static extern int IPNC_MEDIA_API_ConnectDevice([In] string strDeviceIp);

        // 断开设备
        [DllImport(SdkDLLName, EntryPoint = "IPNC_MEDIA_API_DisconnectDevice")]
        public static extern int IPNC_MEDIA_API_DisconnectDevice([In] string strDeviceIp);

        // 开始预览
        [DllImport(SdkDLLName, EntryPoint = "IPNC_MEDIA_API_RealPlay_Start")]
        public static extern int IPNC_MEDIA_API_RealPlay_Start([In] string strDeviceIp, int streamType, IntPtr hParentWnd);

        // 停止预览
        [DllImport(SdkDLLName, EntryPoint = "IPNC_MEDIA_API_RealPlay_Stop")]
        public static extern int IPNC_MEDIA_API_RealPlay_Stop([In] string strDeviceIp, int streamType, IntPtr hParentWnd);

        // 开启识别数据接收
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_StartRecvSnapData")]
        public static extern int IPNC_NET_API_StartRecvSnapData();

        // 关闭识别数据接收
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_StopRecvSnapData")]
        public static extern int IPNC_NET_API_StopRecvSnapData();

        // 保存识别数据JPEG图
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_SaveRecvSnapDataToJPEG")]
        public static extern int IPNC_NET_API_SaveRecvSnapDataToJPEG(IntPtr pRecvDataBuffer, int dwRecvBufSize, [In] string pPicFileName);

        // 手动抓拍
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_ExecuteManualSnap")]
        public static extern int IPNC_NET_API_ExecuteManualSnap([In] string strDeviceIp);

        // 拼接设备识别数据
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_PraseRecvSnapData")]
        public static extern int IPNC_NET_API_PraseRecvSnapData(IntPtr pRecvDataBuffer, int dwRecvBufSize, ref TS_SnapResult pSnapResult);

        // 执行设备软重启命令
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_ExecuteDeviceReboot")]
        public static extern int IPNC_NET_API_ExecuteDeviceReboot([In] string strDeviceIp);

        // 获取识别区域
        [DllImport(SdkDLLName, EntryPoint = "IPNC_ALG_API_GetAlgorithmRoiRect")]
        public static extern int IPNC_ALG_API_GetAlgorithmRoiRect([In] string strDeviceIp, ref TS_recROI ts_recROI, int timeout);

        // 获取算法识别方向
        [DllImport(SdkDLLName, EntryPoint = "IPNC_ALG_API_GetAlgorithmRoiDirection")]
        public static extern int IPNC_ALG_API_GetAlgorithmRoiDirection([In] string strDeviceIp, ref TS_RoiDirection ts_RoiDirection, int timeout);

        // 设置虚拟线圈
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_SetVirturlCoil")]
        public static extern int IPNC_NET_API_SetVirturlCoil([In] string strDeviceIp, IntPtr hParentWnd, int start_x, int start_y, int width, int height);

        // 设置检测框方向（显示框的方向指示）
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_SetDrawArrowDirection")]
        public static extern int IPNC_NET_API_SetDrawArrowDirection([In] string strDeviceIp, IntPtr hParentWnd, int drawArrowDirection);

        // 设置绘制线框形状
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_SetDrawRectWndType")]
        public static extern int IPNC_NET_API_SetDrawRectWndType([In] string strDeviceIp, IntPtr hParentWnd, int drawRectWndType);

        // 开始绘制检测线框区域
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_SetStartDrawRectFlag")]
        public static extern int IPNC_NET_API_SetStartDrawRectFlag([In] string strDeviceIp, IntPtr hParentWnd, int enable);

        // 设置消息 
        [DllImport(SdkDLLName, EntryPoint = "IPNC_ITC_API_SetItcInfo")]
        public static extern int IPNC_ITC_API_SetItcInfo([In] string strDeviceIp, ref S_IPNC_Dev_Itc_Msg itcMsg, int timeout);

        //执行设备校时
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_ExecuteDeviceCheckTime")]
        public static extern int IPNC_NET_API_ExecuteDeviceCheckTime([In] string strDeviceIp, int checkTimeType);

        //SD卡格式化
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_ExecuteFormatSDCard")]
        public static extern int IPNC_NET_API_ExecuteFormatSDCard([In] string strDeviceIp);

        // 重置设备配置接口 
        // 设置设备复位配置
        [DllImport(SdkDLLName, EntryPoint = "IPNC_SYS_API_DeviceResetConfig")]
        public static extern int IPNC_SYS_API_DeviceResetConfig([In] string strDeviceIp);

        // 获取SDK版本号
        [DllImport(SdkDLLName, EntryPoint = "IPNC_NET_API_GetSDKVersion")]
        public static extern int IPNC_NET_API_GetSDKVersion(StringBuilder pSdkVersion);

        // 获取设备的软件版本
        [DllImport(SdkDLLName, EntryPoint = "IPNC_ALG_API_GetSystemVersion")]
        public static extern int IPNC_ALG_API_GetSystemVersion([In] string strDeviceIp, ref S_IPNC_DEV_System_Version_Config pSystemVersionCfg, int timeout);

        //拷贝内存
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
        public static extern void RtlMoveMemory(IntPtr Destination, IntPtr Source, int Length);


    }
}
