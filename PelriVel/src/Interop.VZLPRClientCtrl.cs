/*
 * Declares a COM dispatch interface of an existing control for .NET callers, so each C# call is
 * routed by its DispId through IDispatch::Invoke rather than through a vtable. No logic lives
 * here. The runtime builds each call from these signatures and attributes, packing short, int and
 * bool arguments into VARIANTs and strings into BSTRs. Most members take an int lprHandle
 * argument. The order of calls and the meaning of every returned short, int, bool or string are
 * set by the COM object, not by this declaration.
 */
namespace PelriVel
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means .NET supplies no implementation. Casting a runtime-callable wrapper to this
    /// interface issues QueryInterface with the Guid above, and the cast throws
    /// InvalidCastException if the object doesn't answer to that IID. A failing HRESULT from Invoke
    /// surfaces as a COMException.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("9D66017E-65FB-42CE-8095-1E440607EC4E"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DVZLPRClientCtrl
    {
        /// <summary>
        /// -552 is the standard OLE dispatch ID reserved for an about box (DISPID_ABOUTBOX), so
        /// this call goes to the control's stock about-box entry rather than to a custom ID.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
        [DispId(2)]
        void SetWindowStyle(short nSytle);
        /// <summary>
        /// port is a signed 16-bit value, so only 0 to 32767 can be written as a positive short. A
        /// larger number needs an unchecked cast, for example (short)50000 becomes -15536, and the
        /// control decides how it reads that bit pattern.
        /// </summary>
        [DispId(3)]
        int VzLPRClientOpen([MarshalAs(UnmanagedType.BStr)] string strIP, short port, [MarshalAs(UnmanagedType.BStr)] string strUserName, [MarshalAs(UnmanagedType.BStr)] string strPassword);
        [DispId(4)]
        bool VzLPRClientClose(int lprHandle);
        [DispId(5)]
        int VzLPRClientStartPlay(int lprHandle, short winIndex);
        /// <summary>
        /// Unlike VzLPRClientStartPlay, this member takes only the window index and no lprHandle.
        /// </summary>
        [DispId(6)]
        bool VzLPRClientStopPlay(short winIndex);
        [DispId(7)]
        void SetIsSaveFullImage(int lprHandle, bool bSave, [MarshalAs(UnmanagedType.BStr)] string saveDir);
        [DispId(8)]
        bool VzLPRClientCaptureImg(short winIndex, [MarshalAs(UnmanagedType.BStr)] string strImgPath);
        /// <summary>
        /// Both accessors share DispId 9. A read is sent as a property get and an assignment as a
        /// property put under the same ID.
        /// </summary>
        [DispId(9)]
        short CurrentWin { [DispId(9)] get; [DispId(9)] set; }
        [DispId(10)]
        short VzLPRClientForceTrigger(short winIndex);
        [DispId(11)]
        short VzLPRClientGetIOOutput(short winIndex, short chnId);
        [DispId(12)]
        short VzLPRClientSetIOOutput(short winIndex, short chnId, short output);
        [DispId(13)]
        short VzLPRClientIsConnected(int lprHandle);
        [DispId(14)]
        short VzLPRSerialStart(short nSerialPort, short winIndex);
        [DispId(15)]
        short VzLPRSerialStop(short winIndex);
        /// <summary>
        /// The DispIds mix hex and decimal literals, but only their values matter: 0x10 is 16 and
        /// follows 15, and the 20 further down equals 0x14. Reusing a number would send two C#
        /// members to the same dispatch entry.
        /// </summary>
        [DispId(0x10)]
        short VzLPRSerialSend(short winIndex, [MarshalAs(UnmanagedType.BStr)] string strData, short nDataLen);
        /// <summary>
        /// Dispatch arguments are passed by position. Reordering these eight parameters in C# would
        /// hand the control different values without any compile-time error, and here lprHandle
        /// comes last.
        /// </summary>
        [DispId(0x11)]
        short VzLPRClientAddWlist([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lCustomerID, bool bEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, int lprHandle);
        [DispId(0x12)]
        short VzLPRClientUpdateWlist([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lCustomerID, bool bEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, int lVehicleID, int lprHandle);
        [DispId(0x13)]
        short VzLPRClientDeleteWlist([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lprHandle);
        [DispId(20)]
        short VzLPRClientQueryWlistByPlate([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lprHandle);
        [DispId(0x15)]
        int VzLPRClientAddWlistCustom([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strCode, [MarshalAs(UnmanagedType.BStr)] string reserved, int lprHandle);
        [DispId(0x16)]
        short VzLPRClientUpdateWlistCustom([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strCode, [MarshalAs(UnmanagedType.BStr)] string reserved, int lCustomerID, int lprHandle);
        [DispId(0x17)]
        short VzLPRClientDeleteWlistCustom(int lCustomerID, int lprHandle);
        [DispId(0x18)]
        short VzLPRClientDeleteWlistCustomAndPlate(int lCustomerID, int lprHandle);
        [DispId(0x1a)]
        void VzLPRSetCtlColor(int bkColor, int borderColor, int activeBorderColor);
        /// <summary>
        /// For string results the marshaler turns the returned BSTR into a .NET string and frees
        /// the BSTR, so callers get an ordinary managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1b)]
        string VzLPRGetSerialNumber(int lprHandle);
        [DispId(0x1c)]
        short VzLPRWriteUserData(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string strData);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1d)]
        string VzLPRReadUserData(int lprHandle);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(30)]
        string VzLPRGetDateTime(int lprHandle);
        [DispId(0x1f)]
        short VzLPRSetDateTime(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string strDateTime);
        /// <summary>
        /// Parity, data bits and stop bits travel as 16-bit shorts, while the serial port and baud
        /// rate travel as 32-bit ints.
        /// </summary>
        [DispId(0x20)]
        short VzLPRSetSerialParameter(int lprHandle, int serialPort, int baudRate, short parity, short dataBits, short stopBit);
        [DispId(0x21)]
        short VzLPRSetOfflineCheck(int lprHandle);
        [DispId(0x22)]
        short VzLPRCancelOfflineCheck(int lprHandle);
        [DispId(0x23)]
        bool VzLPRGetIsSaveFullImg(int lprHandle);
        [DispId(0x24)]
        short VzLPRSaveRealData(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string sFileName);
        [DispId(0x25)]
        short VzLPRStopSaveRealData(int lprHandle);
        [DispId(0x26)]
        short VzLPRQueryRecordByTimeAndPlate(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string startTime, [MarshalAs(UnmanagedType.BStr)] string endTime, [MarshalAs(UnmanagedType.BStr)] string keyword);
        [DispId(0x27)]
        short VzLPRQueryPlateRecordByID(int lprHandle, int plateID);
        /// <summary>
        /// Unlike the short-returning query members near it, this one returns an int, so its result
        /// can exceed 32767.
        /// </summary>
        [DispId(40)]
        int VzLPRQueryCountByTimeAndPlate(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string startTime, [MarshalAs(UnmanagedType.BStr)] string endTime, [MarshalAs(UnmanagedType.BStr)] string keyword);
        [DispId(0x29)]
        short VzLPRQueryPageRecordByTimeAndPlate(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string startTime, [MarshalAs(UnmanagedType.BStr)] string endTime, [MarshalAs(UnmanagedType.BStr)] string keyword, int start, int end);
        [DispId(0x2a)]
        short VzLPRSetLoadOfflinePlate(int lprHandle, bool bLoadPlate, bool bLoadImg);
        [DispId(0x2b)]
        short VzLPRGetGPIOValue(int lprHandle, short gpioIn);
        [DispId(0x2c)]
        short VzLPRSetIOOutputAuto(int lprHandle, short uChnId, short duration);
        [DispId(0x2d)]
        short VzLPRSetIsSavePlateImage(int lprHandle, bool bSave, [MarshalAs(UnmanagedType.BStr)] string saveDir);
        /// <summary>
        /// This takes no lprHandle, and its partner VzLPRStopFindDevice returns nothing.
        /// </summary>
        [DispId(0x2e)]
        short VzLPRStartFindDevice();
        [DispId(0x2f)]
        void VzLPRStopFindDevice();
        [DispId(0x30)]
        short VzLPRSetOsdParam(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string osdText);
        [DispId(0x31)]
        short VzLPRLoadImageById(int lprHandle, int id, [MarshalAs(UnmanagedType.BStr)] string imgPath);
        [DispId(50)]
        short VzLPRWhiteListClear(int lprHandle);
        [DispId(0x33)]
        short VzLPRSetIsOutputRealtimeResult(int lprHandle, bool bOutput);
        /// <summary>
        /// This has twelve positional parameters, with lprHandle last. The Update form below adds
        /// lVehicleID just before lprHandle, giving thirteen.
        /// </summary>
        [DispId(0x34)]
        short VzLPRClientAddWlistEx([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lCustomerID, bool bEnable, bool bEnableTM, bool bEnableOverdule, [MarshalAs(UnmanagedType.BStr)] string strTMEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, [MarshalAs(UnmanagedType.BStr)] string strComment, int lprHandle);
        [DispId(0x35)]
        short VzLPRClientUpdateWlistEx([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lCustomerID, bool bEnable, bool bEnableTM, bool bEnableOverdule, [MarshalAs(UnmanagedType.BStr)] string strTMEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, [MarshalAs(UnmanagedType.BStr)] string strComment, int lVehicleID, int lprHandle);
        [DispId(0x36)]
        short VzLPRSetOutputImgMode(int lprHandle, short sizeMode, short quality);
        /// <summary>
        /// Returns an int, while VzLPRSerialStart above returns a short. The Stop and Send members
        /// that follow take an int serialHandle alongside lprHandle.
        /// </summary>
        [DispId(0x37)]
        int VzLPRSerialStartEx(int lprHandle, short nSerialPort);
        [DispId(0x38)]
        short VzLPRSerialStopEx(int lprHandle, int serialHandle);
        /// <summary>
        /// nDataLen is a short, so the largest positive length this signature can express is 32767.
        /// </summary>
        [DispId(0x39)]
        short VzLPRSerialSendEx(int lprHandle, int serialHandle, [MarshalAs(UnmanagedType.BStr)] string strData, short nDataLen);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x3a)]
        string VzLPRGetVersion();
        [DispId(0x3b)]
        short VzLPRSetLEDLightControlMode(int lprHandle, short ledCtrl);
        [DispId(60)]
        short VzLPRGetLEDLightControlMode(int lprHandle);
        [DispId(0x3d)]
        short VzLPRGetLEDLightLevel(int lprHandle);
        [DispId(0x3e)]
        short VzLPRSetLEDLightLevel(int lprHandle, short level);
        [DispId(0x3f)]
        short VzLPRPresetProvince(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string province);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x40)]
        string VzLPRGetSupportedProvinces(int lprHandle);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x41)]
        string VzLPRGetCurProvince(int lprHandle);
        [DispId(0x42)]
        int VzLPRClientQueryWlistCount([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lprHandle);
        [DispId(0x43)]
        short VzLPRClientQueryLimitWlistByPlate([MarshalAs(UnmanagedType.BStr)] string strPlateID, int startIndex, int nCount, int lprHandle);
        [DispId(0x44)]
        short VzLPRSetIsSaveLastImage(int lprHandle, bool bSaveFullImg, bool bSaveClipImg);
        [DispId(0x45)]
        short VzLPRSaveLastFullImage(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string strFullImgPath);
        [DispId(70)]
        short VzLPRSaveLastClipImage(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string strClipImgPath);
        /// <summary>
        /// Its parameter list is identical in types and order to VzLPRClientAddWlistEx; only the
        /// DispId differs. A call meant for one cannot reach the other.
        /// </summary>
        [DispId(0x47)]
        short VzLPRClientAddWlistToArray([MarshalAs(UnmanagedType.BStr)] string strPlateID, int lCustomerID, bool bEnable, bool bEnableTM, bool bEnableOverdule, [MarshalAs(UnmanagedType.BStr)] string strTMEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, [MarshalAs(UnmanagedType.BStr)] string strComment, int lprHandle);
        [DispId(0x48)]
        short VzLPRClientRemoveWlistFromArray(int lprHandle);
        [DispId(0x49)]
        short VzLPRClientBatchImportWlistFromArray(int lprHandle);
        /// <summary>
        /// bEnable goes as a VARIANT boolean in the dispatch call, as do the other bool parameters.
        /// </summary>
        [DispId(0x4a)]
        short VzLPRSetDGResultEnable(int lprHandle, bool bEnable);
        [DispId(0x4b)]
        short VzLPRLoadGroupFullImageById(int lprHandle, int id, [MarshalAs(UnmanagedType.BStr)] string sn, [MarshalAs(UnmanagedType.BStr)] string imgPath);
        [DispId(0x4c)]
        short VzLPRLoadGroupClipImageById(int lprHandle, int id, [MarshalAs(UnmanagedType.BStr)] string sn, [MarshalAs(UnmanagedType.BStr)] string imgPath);
        [DispId(0x4d)]
        short VzLPRSetUserPwd(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string pwd);
        [DispId(0x4e)]
        short VzLPRRegisterTcpServerChannal(int lprHandle);
        /// <summary>
        /// dataLen is an int here, unlike the short length used by the serial send members, so
        /// lengths above 32767 can be passed. The result is also an int.
        /// </summary>
        [DispId(0x4f)]
        int VzLPRSendTcpServerData(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string data, int dataLen);
    }
}
