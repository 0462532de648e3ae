/*
 * Maps the native SDK of the PelbeLix plate cameras (lane model "11") into .NET as one static
 * class, in the form of IPNC_SDK and White_List_SDK beside it: enums passed as ints or bytes,
 * byte-packed structures, P/Invoke declarations and callback delegate types. A camera is added by
 * IP and then named by the int handle Net_AddCamera returns; every call gives 0 for success and an
 * error code otherwise. Results come back through the registered callbacks, which the native side
 * keeps only as function pointers, so callers hold each delegate in a field.
 */
using System;
using System.Runtime.InteropServices;

namespace DallaVia.SDK_PelbeLix
{
    public static class PelbeLix_SDK
    {
        /// <summary>
        /// Every DllImport in the class loads this one library.
        /// </summary>
        public const string SdkDLLName = "PelbeLix_SDK.dll";

        #region Import_C_Code_Enum

        /// <summary>
        /// Result of the list calls; Error_Ok is the 0 every call gives on success.
        /// </summary>
        public enum T_ErrorCode
        {
            Error_Ok = 0,
        }

        /// <summary>
        /// Connection codes logged by the video panel; it starts from DC_UNDEFINED_ERROR so the
        /// first real code is always written to the device log.
        /// </summary>
        public enum E_ReturnCode
        {
            DC_UNDEFINED_ERROR = -1,
        }

        /// <summary>
        /// ucViolateCode of a picture: 0 is a normal snap, anything else a violation snap.
        /// </summary>
        public enum E_TrafficEvent
        {
            DC_NONE_VIOLATE = 0,
        }

        /// <summary>
        /// ucPlateColor of a recognised plate; 0 is an unknown colour.
        /// </summary>
        public enum E_PLATECOLOR
        {
            DC_BLUE_PLATE = 1,
            DC_YELLOW_PLATE = 2,
            DC_WHITE_PLATE = 3,
            DC_BLACK_PLATE = 4,
            DC_GREEN_PLATE = 5,
            DC_YELLOW_GREEN_PLATE = 6,
        }

        /// <summary>
        /// List kind and the Lprnew flag sent with a list file: NEW (1) adds the file's entries,
        /// WHITE (2) is the flag for any list that is not BLACK, as Form_Tcc_ReadVehicleNo sends
        /// 1 for mode 2 and 2 otherwise.
        /// </summary>
        public enum T_PlateRiver
        {
            NORMAL = 0,
            NEW = 1,
            BLACK = 2,
            WHITE = 2,
        }

        /// <summary>
        /// LprMode of a list file: which plates it covers (1, new-energy plates as well).
        /// </summary>
        public enum T_Lprmode
        {
            ON_REQ = 1,
        }

        #endregion

        #region Import_C_Code_Structure

        /// <summary>
        /// One list entry given to Net_BlackWhiteListSetup: plate, start and end time
        /// (yyyyMMddHHmmss), each 16 bytes of text, 48 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_LprResult
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] LprResult;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] StartTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] EndTime;
        }

        /// <summary>
        /// The list file an entry is written to, with the number of entries given: 4 + 256 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_BlackWhiteListCount
        {
            public uint uiCount;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucLplPath;
        }

        /// <summary>
        /// A list file sent to a camera by Net_BlackWhiteListSend: mode, add/delete flag, path.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_BlackWhiteList
        {
            public byte LprMode;
            public byte Lprnew;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucLplPath;
        }

        /// <summary>
        /// Asks a camera to write its list into the file at aucLplPath.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_GetBlackWhiteList
        {
            public byte LprCode;
            public byte LprMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] aucLplPath;
        }

        /// <summary>
        /// Bytes passed through the camera's RS-485 port: dataLen of the 0x400 are used.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_RS485Data
        {
            public byte rs485Id;
            public ushort dataLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x400)]
            public byte[] data;
        }

        /// <summary>
        /// RS-485 port settings: port, function, baud rate code, data bits, stop bits, parity.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_RS485Setup
        {
            public byte ucIndex;
            public byte ucFunction;
            public byte ucBaudRate;
            public byte ucDataBits;
            public byte ucStopBits;
            public byte ucCheckOut;
        }

        /// <summary>
        /// Barrier command: ucState 1 opens, 0 closes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_ControlGate
        {
            public byte ucState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ucReserved;
        }

        /// <summary>
        /// Camera clock setting, with display formats and time zone.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_DCTimeSetup
        {
            public ushort usYear;
            public byte ucMonth;
            public byte ucDay;
            public byte ucHour;
            public byte ucMinute;
            public byte ucSecond;
            public byte ucTimeFmt;
            public byte ucDayFmt;
            public byte ucTimeZone;
        }

        /// <summary>
        /// Passed to Net_ImageSnap; the picture itself comes back through the image callback.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_FrameInfo
        {
        }

        /// <summary>
        /// Recognition result of a live picture: violation code, plate text, vehicle size and
        /// plate colour (an E_PLATECOLOR value).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_ImageUserInfo2
        {
            public byte ucViolateCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szLprResult;
            public byte ucVehicleSize;
            public byte ucPlateColor;
        }

        /// <summary>
        /// Recognition result of an offline picture: violation code, snap time as 17 digits
        /// (yyyyMMddHHmmssfff) and plate text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_ImageUserInfo
        {
            public byte ucViolateCode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] acSnapTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szLprResult;
        }

        /// <summary>
        /// The two JPEGs of a picture, panorama and vehicle close-up, as native buffers valid only
        /// during the callback.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_PicInfo
        {
            public uint uiPanoramaPicLen;
            public uint uiVehiclePicLen;
            public IntPtr ptPanoramaPicBuff;
            public IntPtr ptVehiclePicBuff;
        }

        /// <summary>
        /// A paid exit recorded by the camera while offline: plate, entry and exit time as 17
        /// digits, amounts due and prepaid in tenths.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_VehPayRsp
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] acPlate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] acEntryTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] acExitTime;
            public uint uiRequired;
            public uint uiPrepaid;
        }

        /// <summary>
        /// Network settings of a camera; the address is in network byte order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_NetSetup
        {
            public uint uiIPAddress;
        }

        /// <summary>
        /// A camera's answer to a network search.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct T_RcvMsg
        {
            public T_NetSetup tNetSetup;
        }

        #endregion

        #region Import_C_Function

        [DllImport(SdkDLLName)]
        public static extern int Net_Init();
        [DllImport(SdkDLLName)]
        public static extern int Net_UNinit();

        /// <summary>
        /// Adds the camera at this IP to the SDK and returns its handle, or -1.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int Net_AddCamera(String strDeviceIp);
        [DllImport(SdkDLLName)]
        public static extern int Net_DelCamera(int tHandle);
        [DllImport(SdkDLLName)]
        public static extern int Net_ConnCamera(int tHandle, ushort usTimeout, ushort usMode);
        [DllImport(SdkDLLName)]
        public static extern int Net_DisConnCamera(int tHandle);
        /// <summary>
        /// 0 while the camera is connected, an error code otherwise.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int Net_QueryConnState(int tHandle);

        [DllImport(SdkDLLName)]
        public static extern int Net_StartVideo(int tHandle, int niStreamType, IntPtr hWnd);
        [DllImport(SdkDLLName)]
        public static extern int Net_StopVideo(int tHandle);

        [DllImport(SdkDLLName)]
        public static extern int Net_SaveImageToJpeg(int tHandle, String strSavePath);
        [DllImport(SdkDLLName)]
        public static extern int Net_SaveJpgFile(int tHandle, String strFileName);
        [DllImport(SdkDLLName)]
        public static extern int Net_ImageSnap(int tHandle, ref T_FrameInfo ptImageSnap);

        [DllImport(SdkDLLName)]
        public static extern int Net_GateSetup(int tHandle, ref T_ControlGate ptControlGate);
        [DllImport(SdkDLLName)]
        public static extern int Net_RS485Setup(int tHandle, ref T_RS485Setup ptRS485Setup);
        [DllImport(SdkDLLName)]
        public static extern int Net_SendRS485Data(int tHandle, ref T_RS485Data ptRS485Data);
        [DllImport(SdkDLLName)]
        public static extern int Net_TimeSetup(int tHandle, ref T_DCTimeSetup ptTimeSetup);

        [DllImport(SdkDLLName)]
        public static extern int Net_RegOffLineClient(int tHandle);
        [DllImport(SdkDLLName)]
        public static extern int Net_RegImageRecv2(FGetImageCB2 fCb);
        [DllImport(SdkDLLName)]
        public static extern int Net_RegOffLineImageRecvEx(int tHandle, FGetOffLineImageCBEx fCb, IntPtr obj);
        [DllImport(SdkDLLName)]
        public static extern int Net_RegOffLinePayRecord(int tHandle, FGetOffLinePayRecordCB fCb, IntPtr obj);

        /// <summary>
        /// Writes one list entry into the file named by ptBlackWhiteListCount; needs no camera.
        /// </summary>
        [DllImport(SdkDLLName)]
        public static extern int Net_BlackWhiteListSetup(ref T_LprResult ptLprResult, ref T_BlackWhiteListCount ptBlackWhiteListCount);
        [DllImport(SdkDLLName)]
        public static extern int Net_BlackWhiteListSend(int tHandle, ref T_BlackWhiteList ptBlackWhiteList);
        [DllImport(SdkDLLName)]
        public static extern int Net_GetBlackWhiteList(int tHandle, ref T_GetBlackWhiteList ptGetBlackWhiteList);
        [DllImport(SdkDLLName)]
        public static extern int Net_DeleteAllBlackWhiteList(int tHandle);

        #endregion

        #region Callback

        public delegate int FGetImageCB2(int tHandle, uint uiImageId, ref T_ImageUserInfo2 tImageInfo, ref T_PicInfo tPicInfo);
        public delegate int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj);
        public delegate int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref T_VehPayRsp ptVehPayInfo, uint uiLen, ref T_PicInfo ptPicInfo, IntPtr obj);
        public delegate int FNetFindDeviceCallback(ref T_RcvMsg ptFindDevice, IntPtr obj);

        #endregion

        /// <summary>
        /// Swaps the byte order of an address, network order to host order and back.
        /// </summary>
        public static uint Reverse_uint(uint uiNum)
        {
            return ((uiNum & 0x000000FF) << 24) | ((uiNum & 0x0000FF00) << 8) | ((uiNum & 0x00FF0000) >> 8) | ((uiNum & 0xFF000000) >> 24);
        }

        /// <summary>
        /// Dotted text of an address whose first byte is the highest: 0xC0A80164 gives 192.168.1.100.
        /// </summary>
        public static string IntToIp(uint uiIp)
        {
            return string.Format("{0}.{1}.{2}.{3}", (uiIp >> 24) & 0xFF, (uiIp >> 16) & 0xFF, (uiIp >> 8) & 0xFF, uiIp & 0xFF);
        }
    }
}
