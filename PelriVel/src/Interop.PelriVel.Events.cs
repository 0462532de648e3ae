/*
 * Declares the managed view of a COM dispatch interface through which a native control calls back
 * into .NET, plus one delegate type for each of its sixteen members. The native side fires a
 * callback by calling IDispatch::Invoke with the member's DispId, and the runtime routes that call
 * to the member carrying the same DispId, not by its position or name. Each delegate repeats its
 * member's parameters in the same order, so a handler can take the arguments unchanged. None of
 * these types holds state or requires a call order.
 */
namespace PelriVel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the interface ID the native side calls through. With
    /// InterfaceIsIDispatch every call arrives through IDispatch rather than a vtable slot, so
    /// reordering members here is harmless, but changing a DispId stops that callback from reaching
    /// its member.
    /// </summary>
    [Guid("4FA3A6BC-9299-46BE-8761-DA394AB3D6BE"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DVZLPRClientCtrlEvents
    {
        /// <summary>
        /// On this and every member below, PreserveSig with a void return means no HRESULT is
        /// turned into an exception. The runtime's COM interop supplies the body, so there is no C#
        /// implementation. BStr parameters arrive as BSTRs and are converted to managed strings.
        /// </summary>
        [PreserveSig, DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPRPlateInfoOut([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
        /// <summary>
        /// Has exactly the same parameter list as OnLPRPlateInfoOutEx, including imgPath. Only the
        /// DispId, 13 here against 10, tells the two apart, so a handler bound to one never sees
        /// the other.
        /// </summary>
        [PreserveSig, DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPROfflinePlateInfoOut([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
        /// <summary>
        /// Takes OnLPRPlateInfoOut's list and inserts imgPath between carColor and ip; resultType
        /// stays last.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void OnLPRPlateInfoOutEx([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
        /// <summary>
        /// In eighth position, where the other plate callbacks take int time, this member takes int
        /// plateID, so a handler adapted from them must not read it as a time. It also adds four
        /// short plate edge values, a second image path and plateTime as a string.
        /// </summary>
        [DispId(14), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPRPlateInfoOutEx2([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int plateID, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, short plateLeft, short plateTop, short plateRight, short plateBottom, [MarshalAs(UnmanagedType.BStr)] string imgPlatePath, [MarshalAs(UnmanagedType.BStr)] string plateTime, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
        /// <summary>
        /// Takes only three arguments: an image path, ip and resultType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8), PreserveSig]
        void OnLPRPlateImgOut([MarshalAs(UnmanagedType.BStr)] string imagePath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
        /// <summary>
        /// The bool parameters have no MarshalAs, so COM interop's default applies: they arrive as
        /// VARIANT_BOOL and are converted to managed bool. strOverdule is passed as a string.
        /// </summary>
        [DispId(11), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPRWlistInfoOut(int lVehicleID, [MarshalAs(UnmanagedType.BStr)] string strPlateID, bool bEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, int lCustomerID, [MarshalAs(UnmanagedType.BStr)] string strCustomerName, [MarshalAs(UnmanagedType.BStr)] string strCustomerCode);
        /// <summary>
        /// Extends OnLPRWlistInfoOut with bEnableTM and bEnableOverdule after bEnable, strTMEnable
        /// before strOverdule, and strPlateComment after strPlateCode. It has its own DispId, 17,
        /// so it arrives separately from the shorter form.
        /// </summary>
        [DispId(17), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPRWlistInfoOutEx(int lVehicleID, [MarshalAs(UnmanagedType.BStr)] string strPlateID, bool bEnable, bool bEnableTM, bool bEnableOverdule, [MarshalAs(UnmanagedType.BStr)] string strTMEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, [MarshalAs(UnmanagedType.BStr)] string strPlateComment, int lCustomerID, [MarshalAs(UnmanagedType.BStr)] string strCustomerName, [MarshalAs(UnmanagedType.BStr)] string strCustomerCode);
        /// <summary>
        /// Same as OnLPRPlateInfoOutEx with int plateID appended after resultType. Unlike Ex2,
        /// where plateID takes time's place, this member keeps time and adds plateID.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void OnLPRQueryPlateInfoOut([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType, int plateID);
        /// <summary>
        /// Appends plateDateTime after plateID, so both the int time and a string date-time arrive
        /// in one call.
        /// </summary>
        [DispId(19), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPRQueryPlateInfoOutEx([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType, int plateID, [MarshalAs(UnmanagedType.BStr)] string plateDateTime);
        /// <summary>
        /// The two port values and SL/SH all arrive as int, not short.
        /// </summary>
        [PreserveSig, DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLPRFindDeviceInfoOut([MarshalAs(UnmanagedType.BStr)] string szIPAddr, int usPort1, int usPort2, int SL, int SH);
        /// <summary>
        /// Carries two handles, lSerialHandle first and lHandle last, with the received text and ip
        /// between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16), PreserveSig]
        void OnLPRSerialRecvData(int lSerialHandle, [MarshalAs(UnmanagedType.BStr)] string recvData, [MarshalAs(UnmanagedType.BStr)] string ip, int lHandle);
        /// <summary>
        /// Passes only ip and a short nNotify; the meaning of the nNotify values is not defined in
        /// this interface.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void OnLPRCommonNotify([MarshalAs(UnmanagedType.BStr)] string ip, short nNotify);
        /// <summary>
        /// All three arguments are int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20), PreserveSig]
        void OnGPIORecv(int handle, int nGPIOId, int nVal);
        /// <summary>
        /// Takes twenty-four arguments: eleven exit fields, then the same eleven in the same order
        /// for the entry side, then lprHandle and recordType. Reading an entry field at an exit
        /// position shifts every value after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig, DispId(21)]
        void OnLPRPlateGrouptInfoOut([MarshalAs(UnmanagedType.BStr)] string exitIP, [MarshalAs(UnmanagedType.BStr)] string exitName, [MarshalAs(UnmanagedType.BStr)] string exitSN, short exitDGType, [MarshalAs(UnmanagedType.BStr)] string exitLicense, [MarshalAs(UnmanagedType.BStr)] string exitColor, short exitPlateType, short exitConfidence, int exitPlateID, [MarshalAs(UnmanagedType.BStr)] string exitPlateTime, short exitResultType, [MarshalAs(UnmanagedType.BStr)] string entryIP, [MarshalAs(UnmanagedType.BStr)] string entryName, [MarshalAs(UnmanagedType.BStr)] string entrySN, short entryDGType, [MarshalAs(UnmanagedType.BStr)] string entryLicense, [MarshalAs(UnmanagedType.BStr)] string entryColor, short entryPlateType, short entryConfidence, int entryPlateID, [MarshalAs(UnmanagedType.BStr)] string entryPlateTime, short entryResultType, int lprHandle, short recordType);
        /// <summary>
        /// recvData arrives as a converted string alongside a separate int dataLen; nothing here
        /// ties dataLen to the string's Length.
        /// </summary>
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), PreserveSig]
        void OnTcpServerRecv(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string recvData, int dataLen);
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DispId(18), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DbClick();
    }
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of any COM type export, so they serve
    /// managed code only. This one takes no arguments, matching DbClick.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_DbClickEventHandler();
    /// <summary>
    /// Mirrors OnGPIORecv: three int parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler(int handle, int nGPIOId, int nVal);
    /// <summary>
    /// The BStr attributes copy the interface member's. On a delegate they only take effect if the
    /// delegate itself is marshaled to native code.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler([MarshalAs(UnmanagedType.BStr)] string ip, short nNotify);
    /// <summary>
    /// Mirrors OnLPRFindDeviceInfoOut's five parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler([MarshalAs(UnmanagedType.BStr)] string szIPAddr, int usPort1, int usPort2, int SL, int SH);
    /// <summary>
    /// Has the same thirteen parameters as the Ex delegate below. C# still treats the two as
    /// distinct types: one method can be bound to either, but an instance of one cannot be assigned
    /// to the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
    /// <summary>
    /// Mirrors the twenty-four-parameter member, with exit fields before entry fields.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler([MarshalAs(UnmanagedType.BStr)] string exitIP, [MarshalAs(UnmanagedType.BStr)] string exitName, [MarshalAs(UnmanagedType.BStr)] string exitSN, short exitDGType, [MarshalAs(UnmanagedType.BStr)] string exitLicense, [MarshalAs(UnmanagedType.BStr)] string exitColor, short exitPlateType, short exitConfidence, int exitPlateID, [MarshalAs(UnmanagedType.BStr)] string exitPlateTime, short exitResultType, [MarshalAs(UnmanagedType.BStr)] string entryIP, [MarshalAs(UnmanagedType.BStr)] string entryName, [MarshalAs(UnmanagedType.BStr)] string entrySN, short entryDGType, [MarshalAs(UnmanagedType.BStr)] string entryLicense, [MarshalAs(UnmanagedType.BStr)] string entryColor, short entryPlateType, short entryConfidence, int entryPlateID, [MarshalAs(UnmanagedType.BStr)] string entryPlateTime, short entryResultType, int lprHandle, short recordType);
    /// <summary>
    /// Three parameters, matching OnLPRPlateImgOut.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler([MarshalAs(UnmanagedType.BStr)] string imagePath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
    /// <summary>
    /// Twelve parameters and no imgPath, unlike the Ex variants.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
    /// <summary>
    /// The eighth parameter is plateID, not time, as in the interface member.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int plateID, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, short plateLeft, short plateTop, short plateRight, short plateBottom, [MarshalAs(UnmanagedType.BStr)] string imgPlatePath, [MarshalAs(UnmanagedType.BStr)] string plateTime, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
    /// <summary>
    /// Thirteen parameters, identical to the offline delegate's list.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType);
    /// <summary>
    /// plateID comes after resultType, and time stays in eighth position.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType, int plateID);
    /// <summary>
    /// Ends with plateDateTime after plateID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler([MarshalAs(UnmanagedType.BStr)] string license, [MarshalAs(UnmanagedType.BStr)] string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, [MarshalAs(UnmanagedType.BStr)] string imgPath, [MarshalAs(UnmanagedType.BStr)] string ip, short resultType, int plateID, [MarshalAs(UnmanagedType.BStr)] string plateDateTime);
    /// <summary>
    /// lSerialHandle comes first and lHandle last.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler(int lSerialHandle, [MarshalAs(UnmanagedType.BStr)] string recvData, [MarshalAs(UnmanagedType.BStr)] string ip, int lHandle);
    /// <summary>
    /// Ten parameters; its bools have no MarshalAs, like the interface member.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler(int lVehicleID, [MarshalAs(UnmanagedType.BStr)] string strPlateID, bool bEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, int lCustomerID, [MarshalAs(UnmanagedType.BStr)] string strCustomerName, [MarshalAs(UnmanagedType.BStr)] string strCustomerCode);
    /// <summary>
    /// Fourteen parameters in the interface member's order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler(int lVehicleID, [MarshalAs(UnmanagedType.BStr)] string strPlateID, bool bEnable, bool bEnableTM, bool bEnableOverdule, [MarshalAs(UnmanagedType.BStr)] string strTMEnable, [MarshalAs(UnmanagedType.BStr)] string strOverdule, bool bUsingTimeSeg, bool bAlarm, [MarshalAs(UnmanagedType.BStr)] string strPlateCode, [MarshalAs(UnmanagedType.BStr)] string strPlateComment, int lCustomerID, [MarshalAs(UnmanagedType.BStr)] string strCustomerName, [MarshalAs(UnmanagedType.BStr)] string strCustomerCode);
    /// <summary>
    /// Passes recvData together with a separate dataLen.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler(int lprHandle, [MarshalAs(UnmanagedType.BStr)] string recvData, int dataLen);
}
