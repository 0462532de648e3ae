/*
 * Declares the managed face of a COM ActiveX control: the class has no managed bodies, so the
 * runtime routes each call to the registered control object and ties each event subscription to
 * the control's outgoing event interface. VzLPRClientOpen returns an int, the same type every
 * lprHandle parameter takes, and VzLPRClientClose takes one back. A second group of members works
 * through a short winIndex instead, and VzLPRClientStartPlay is the member that takes both.
 * Strings cross as BSTRs. The events at the end are how the control calls back into managed code.
 */
namespace PelriVel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the class id the runtime uses to create the control when this class is
    /// constructed, so it must match the registered control. FCanCreate and FControl mark it as
    /// creatable and as a control. ComSourceInterfaces takes a null-separated list ending in a
    /// double null, here naming one event interface. ClassInterfaceType.None stops the runtime from
    /// generating a class interface, so members are reached through the implemented interfaces.
    /// </summary>
    [ComImport, Guid("CD72B5E0-33C4-425D-A950-26E76E03C67B"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("PelriVel._DVZLPRClientCtrlEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class VZLPRClientCtrlClass : _DVZLPRClientCtrl, VZLPRClientCtrl, _DVZLPRClientCtrlEvents_Event
    {
        /// <summary>
        /// -552 is the standard OLE dispatch id for an about box, which is why it is the only
        /// negative id here. Every other member uses the positive ids its control assigns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// The parameter keeps its declared name nSytle. The managed side checks no range and
        /// passes any short value through.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        public virtual extern void SetWindowStyle([In] short nSytle);
        /// <summary>
        /// All four arguments go to the control unchecked. port is a signed 16-bit short, so 8080
        /// passes directly, while 40000 only fits as unchecked((short)40000), which is -25536.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(3)]
        public virtual extern int VzLPRClientOpen([In, MarshalAs(UnmanagedType.BStr)] string strIP, [In] short port, [In, MarshalAs(UnmanagedType.BStr)] string strUserName, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);
        /// <summary>
        /// The class holds no fields, so nothing on the managed side tracks open handles. Closing
        /// twice, or closing a value that VzLPRClientOpen never returned, goes straight to the
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(4)]
        public virtual extern bool VzLPRClientClose([In] int lprHandle);
        /// <summary>
        /// This is the only member taking both an lprHandle and a winIndex. Members such as
        /// VzLPRClientStopPlay and VzLPRClientCaptureImg take a winIndex alone and name no handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(5)]
        public virtual extern int VzLPRClientStartPlay([In] int lprHandle, [In] short winIndex);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(6)]
        public virtual extern bool VzLPRClientStopPlay([In] short winIndex);
        /// <summary>
        /// saveDir is sent as a BSTR. The bool is marshaled by the runtime, so callers pass plain
        /// true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(7)]
        public virtual extern void SetIsSaveFullImage([In] int lprHandle, [In] bool bSave, [In, MarshalAs(UnmanagedType.BStr)] string saveDir);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(8)]
        public virtual extern bool VzLPRClientCaptureImg([In] short winIndex, [In, MarshalAs(UnmanagedType.BStr)] string strImgPath);
        /// <summary>
        /// DispId 9 is skipped between this member and VzLPRClientCaptureImg. Late-bound callers
        /// dispatch on these ids, so renumbering any member would route calls to a different method
        /// of the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(10)]
        public virtual extern short VzLPRClientForceTrigger([In] short winIndex);
        /// <summary>
        /// The short result is handed back exactly as the control returns it; this class never
        /// turns a status into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(11)]
        public virtual extern short VzLPRClientGetIOOutput([In] short winIndex, [In] short chnId);
        /// <summary>
        /// winIndex, chnId and output are all short and sit side by side, so a swapped argument
        /// order still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(12)]
        public virtual extern short VzLPRClientSetIOOutput([In] short winIndex, [In] short chnId, [In] short output);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(13)]
        public virtual extern short VzLPRClientIsConnected([In] int lprHandle);
        /// <summary>
        /// This serial group is addressed by winIndex. The Ex members further down address a port
        /// by lprHandle plus a serialHandle instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(14)]
        public virtual extern short VzLPRSerialStart([In] short nSerialPort, [In] short winIndex);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(15)]
        public virtual extern short VzLPRSerialStop([In] short winIndex);
        /// <summary>
        /// strData and nDataLen are separate arguments, and nothing here derives the length from
        /// the string. The caller supplies both, for example "ABCDE" with nDataLen 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x10)]
        public virtual extern short VzLPRSerialSend([In] short winIndex, [In, MarshalAs(UnmanagedType.BStr)] string strData, [In] short nDataLen);
        /// <summary>
        /// The whitelist members put lprHandle last, while most later members put it first.
        /// lCustomerID and lprHandle are both int, so a positional mix-up is not caught at compile
        /// time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        public virtual extern short VzLPRClientAddWlist([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int lCustomerID, [In] bool bEnable, [In, MarshalAs(UnmanagedType.BStr)] string strOverdule, [In] bool bUsingTimeSeg, [In] bool bAlarm, [In, MarshalAs(UnmanagedType.BStr)] string strPlateCode, [In] int lprHandle);
        /// <summary>
        /// Compared with VzLPRClientAddWlist this adds lVehicleID. That makes three ints,
        /// lCustomerID, lVehicleID and lprHandle, that can be swapped without a compile error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x12)]
        public virtual extern short VzLPRClientUpdateWlist([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int lCustomerID, [In] bool bEnable, [In, MarshalAs(UnmanagedType.BStr)] string strOverdule, [In] bool bUsingTimeSeg, [In] bool bAlarm, [In, MarshalAs(UnmanagedType.BStr)] string strPlateCode, [In] int lVehicleID, [In] int lprHandle);
        /// <summary>
        /// lprHandle lacks [In] here. For an int passed by value, in is already the default
        /// direction, so it marshals like the other handle parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x13)]
        public virtual extern short VzLPRClientDeleteWlist([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(20)]
        public virtual extern short VzLPRClientQueryWlistByPlate([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int lprHandle);
        /// <summary>
        /// Returns int, where the other Custom members return short. lCustomerID on the update and
        /// delete members below is also an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x15)]
        public virtual extern int VzLPRClientAddWlistCustom([In, MarshalAs(UnmanagedType.BStr)] string strName, [In, MarshalAs(UnmanagedType.BStr)] string strCode, [In, MarshalAs(UnmanagedType.BStr)] string reserved, [In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x16)]
        public virtual extern short VzLPRClientUpdateWlistCustom([In, MarshalAs(UnmanagedType.BStr)] string strName, [In, MarshalAs(UnmanagedType.BStr)] string strCode, [In, MarshalAs(UnmanagedType.BStr)] string reserved, [In] int lCustomerID, [In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x17)]
        public virtual extern short VzLPRClientDeleteWlistCustom([In] int lCustomerID, [In] int lprHandle);
        /// <summary>
        /// Has the same signature as VzLPRClientDeleteWlistCustom, so calling the wrong one
        /// compiles without complaint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x18)]
        public virtual extern short VzLPRClientDeleteWlistCustomAndPlate([In] int lCustomerID, [In] int lprHandle);
        /// <summary>
        /// DispId 0x19 is skipped before this member. The three colours cross as plain ints with no
        /// conversion on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1a)]
        public virtual extern void VzLPRSetCtlColor([In] int bkColor, [In] int borderColor, [In] int activeBorderColor);
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the native copy,
        /// so callers get an ordinary string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VzLPRGetSerialNumber([In] int lprHandle);
        /// <summary>
        /// Pairs with VzLPRReadUserData. The event list also has GetUserDataCB, whose name matches
        /// this pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1c)]
        public virtual extern short VzLPRWriteUserData([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string strData);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1d)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VzLPRReadUserData([In] int lprHandle);
        /// <summary>
        /// The date-time travels as a string both here and in VzLPRSetDateTime. This class neither
        /// parses nor formats it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VzLPRGetDateTime([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1f)]
        public virtual extern short VzLPRSetDateTime([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string strDateTime);
        /// <summary>
        /// Mixes ints (serialPort, baudRate) with shorts (parity, dataBits, stopBit). A baud rate
        /// such as 115200 exceeds a short, which is why it is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x20)]
        public virtual extern short VzLPRSetSerialParameter([In] int lprHandle, [In] int serialPort, [In] int baudRate, [In] short parity, [In] short dataBits, [In] short stopBit);
        /// <summary>
        /// VzLPRSetOfflineCheck and VzLPRCancelOfflineCheck take only a handle. The events
        /// SetOfflineCheckCB and CancelOfflineCheckCB carry matching names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x21)]
        public virtual extern short VzLPRSetOfflineCheck([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x22)]
        public virtual extern short VzLPRCancelOfflineCheck([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x23)]
        public virtual extern bool VzLPRGetIsSaveFullImg([In] int lprHandle);
        /// <summary>
        /// Pairs with VzLPRStopSaveRealData, which takes just the handle. The file name is passed
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x24)]
        public virtual extern short VzLPRSaveRealData([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string sFileName);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x25)]
        public virtual extern short VzLPRStopSaveRealData([In] int lprHandle);
        /// <summary>
        /// VzLPRQueryRecordByTimeAndPlate, VzLPRQueryCountByTimeAndPlate and
        /// VzLPRQueryPageRecordByTimeAndPlate share the same three strings: startTime, endTime and
        /// keyword.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x26)]
        public virtual extern short VzLPRQueryRecordByTimeAndPlate([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string startTime, [In, MarshalAs(UnmanagedType.BStr)] string endTime, [In, MarshalAs(UnmanagedType.BStr)] string keyword);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x27)]
        public virtual extern short VzLPRQueryPlateRecordByID([In] int lprHandle, [In] int plateID);
        /// <summary>
        /// Unlike its short-returning neighbours, this returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(40)]
        public virtual extern int VzLPRQueryCountByTimeAndPlate([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string startTime, [In, MarshalAs(UnmanagedType.BStr)] string endTime, [In, MarshalAs(UnmanagedType.BStr)] string keyword);
        /// <summary>
        /// Adds int start and end to the three strings of the count query. This class does not
        /// check them against each other or against any count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x29)]
        public virtual extern short VzLPRQueryPageRecordByTimeAndPlate([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string startTime, [In, MarshalAs(UnmanagedType.BStr)] string endTime, [In, MarshalAs(UnmanagedType.BStr)] string keyword, [In] int start, [In] int end);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2a)]
        public virtual extern short VzLPRSetLoadOfflinePlate([In] int lprHandle, [In] bool bLoadPlate, [In] bool bLoadImg);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2b)]
        public virtual extern short VzLPRGetGPIOValue([In] int lprHandle, [In] short gpioIn);
        /// <summary>
        /// duration is a short, so the largest value it can carry is 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2c)]
        public virtual extern short VzLPRSetIOOutputAuto([In] int lprHandle, [In] short uChnId, [In] short duration);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2d)]
        public virtual extern short VzLPRSetIsSavePlateImage([In] int lprHandle, [In] bool bSave, [In, MarshalAs(UnmanagedType.BStr)] string saveDir);
        /// <summary>
        /// VzLPRStartFindDevice returns a short, while VzLPRStopFindDevice returns nothing. The
        /// FindDevice event shares their name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2e)]
        public virtual extern short VzLPRStartFindDevice();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2f)]
        public virtual extern void VzLPRStopFindDevice();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x30)]
        public virtual extern short VzLPRSetOsdParam([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string osdText);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x31)]
        public virtual extern short VzLPRLoadImageById([In] int lprHandle, [In] int id, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
        /// <summary>
        /// Takes only the handle, with no plate or customer argument, unlike the other whitelist
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(50)]
        public virtual extern short VzLPRWhiteListClear([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x33)]
        public virtual extern short VzLPRSetIsOutputRealtimeResult([In] int lprHandle, [In] bool bOutput);
        /// <summary>
        /// Adds bEnableTM, bEnableOverdule, strTMEnable and strComment to the VzLPRClientAddWlist
        /// arguments, giving twelve in all. Several bools sit next to each other, so position alone
        /// decides which flag is which.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x34)]
        public virtual extern short VzLPRClientAddWlistEx([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int lCustomerID, [In] bool bEnable, [In] bool bEnableTM, [In] bool bEnableOverdule, [In, MarshalAs(UnmanagedType.BStr)] string strTMEnable, [In, MarshalAs(UnmanagedType.BStr)] string strOverdule, [In] bool bUsingTimeSeg, [In] bool bAlarm, [In, MarshalAs(UnmanagedType.BStr)] string strPlateCode, [In, MarshalAs(UnmanagedType.BStr)] string strComment, [In] int lprHandle);
        /// <summary>
        /// Takes the same twelve arguments as VzLPRClientAddWlistEx plus lVehicleID before
        /// lprHandle, thirteen in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x35)]
        public virtual extern short VzLPRClientUpdateWlistEx([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int lCustomerID, [In] bool bEnable, [In] bool bEnableTM, [In] bool bEnableOverdule, [In, MarshalAs(UnmanagedType.BStr)] string strTMEnable, [In, MarshalAs(UnmanagedType.BStr)] string strOverdule, [In] bool bUsingTimeSeg, [In] bool bAlarm, [In, MarshalAs(UnmanagedType.BStr)] string strPlateCode, [In, MarshalAs(UnmanagedType.BStr)] string strComment, [In] int lVehicleID, [In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x36)]
        public virtual extern short VzLPRSetOutputImgMode([In] int lprHandle, [In] short sizeMode, [In] short quality);
        /// <summary>
        /// The int it returns is the type VzLPRSerialStopEx and VzLPRSerialSendEx take as
        /// serialHandle. Both of those also need the lprHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x37)]
        public virtual extern int VzLPRSerialStartEx([In] int lprHandle, [In] short nSerialPort);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x38)]
        public virtual extern short VzLPRSerialStopEx([In] int lprHandle, [In] int serialHandle);
        /// <summary>
        /// As with VzLPRSerialSend, the length is a separate short that the caller keeps in step
        /// with strData.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x39)]
        public virtual extern short VzLPRSerialSendEx([In] int lprHandle, [In] int serialHandle, [In, MarshalAs(UnmanagedType.BStr)] string strData, [In] short nDataLen);
        /// <summary>
        /// Takes no handle, unlike the other getters that return strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VzLPRGetVersion();
        /// <summary>
        /// The LED members form set/get pairs, VzLPRSetLEDLightControlMode with
        /// VzLPRGetLEDLightControlMode and VzLPRSetLEDLightLevel with VzLPRGetLEDLightLevel. Their
        /// values are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3b)]
        public virtual extern short VzLPRSetLEDLightControlMode([In] int lprHandle, [In] short ledCtrl);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(60)]
        public virtual extern short VzLPRGetLEDLightControlMode([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3d)]
        public virtual extern short VzLPRGetLEDLightLevel([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3e)]
        public virtual extern short VzLPRSetLEDLightLevel([In] int lprHandle, [In] short level);
        /// <summary>
        /// The province travels as a BSTR. VzLPRGetSupportedProvinces and VzLPRGetCurProvince
        /// return strings, and the events GetSupportedProvincesCB and GetCurProvinceCB carry
        /// matching names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3f)]
        public virtual extern short VzLPRPresetProvince([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string province);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VzLPRGetSupportedProvinces([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x41)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VzLPRGetCurProvince([In] int lprHandle);
        /// <summary>
        /// Like VzLPRClientDeleteWlist, it omits [In] on lprHandle, which makes no difference for a
        /// by-value int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x42)]
        public virtual extern int VzLPRClientQueryWlistCount([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, int lprHandle);
        /// <summary>
        /// startIndex and nCount are ints passed unchecked. For example, startIndex 20 with nCount
        /// 10 names the eleven-through-twentieth window only as far as the control reads it that
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x43)]
        public virtual extern short VzLPRClientQueryLimitWlistByPlate([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int startIndex, [In] int nCount, [In] int lprHandle);
        /// <summary>
        /// Takes two independent flags, one for the full image and one for the clip image.
        /// VzLPRSaveLastFullImage and VzLPRSaveLastClipImage take a path for each kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x44)]
        public virtual extern short VzLPRSetIsSaveLastImage([In] int lprHandle, [In] bool bSaveFullImg, [In] bool bSaveClipImg);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x45)]
        public virtual extern short VzLPRSaveLastFullImage([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string strFullImgPath);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(70)]
        public virtual extern short VzLPRSaveLastClipImage([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string strClipImgPath);
        /// <summary>
        /// Takes the same twelve arguments as VzLPRClientAddWlistEx.
        /// VzLPRClientRemoveWlistFromArray and VzLPRClientBatchImportWlistFromArray take only the
        /// handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x47)]
        public virtual extern short VzLPRClientAddWlistToArray([In, MarshalAs(UnmanagedType.BStr)] string strPlateID, [In] int lCustomerID, [In] bool bEnable, [In] bool bEnableTM, [In] bool bEnableOverdule, [In, MarshalAs(UnmanagedType.BStr)] string strTMEnable, [In, MarshalAs(UnmanagedType.BStr)] string strOverdule, [In] bool bUsingTimeSeg, [In] bool bAlarm, [In, MarshalAs(UnmanagedType.BStr)] string strPlateCode, [In, MarshalAs(UnmanagedType.BStr)] string strComment, [In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x48)]
        public virtual extern short VzLPRClientRemoveWlistFromArray([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x49)]
        public virtual extern short VzLPRClientBatchImportWlistFromArray([In] int lprHandle);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4a)]
        public virtual extern short VzLPRSetDGResultEnable([In] int lprHandle, [In] bool bEnable);
        /// <summary>
        /// Has the same signature as VzLPRLoadGroupClipImageById, with both sn and imgPath as
        /// strings, so a swapped call compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4b)]
        public virtual extern short VzLPRLoadGroupFullImageById([In] int lprHandle, [In] int id, [In, MarshalAs(UnmanagedType.BStr)] string sn, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4c)]
        public virtual extern short VzLPRLoadGroupClipImageById([In] int lprHandle, [In] int id, [In, MarshalAs(UnmanagedType.BStr)] string sn, [In, MarshalAs(UnmanagedType.BStr)] string imgPath);
        /// <summary>
        /// The password crosses as a plain BSTR, like every other string here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4d)]
        public virtual extern short VzLPRSetUserPwd([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string pwd);
        /// <summary>
        /// The spelling Channal is part of the member name and must be kept for callers that bind
        /// by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4e)]
        public virtual extern short VzLPRRegisterTcpServerChannal([In] int lprHandle);
        /// <summary>
        /// dataLen is an int here, where the serial send members use a short length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4f)]
        public virtual extern int VzLPRSendTcpServerData([In] int lprHandle, [In, MarshalAs(UnmanagedType.BStr)] string data, [In] int dataLen);

        /// <summary>
        /// The events have no managed body. Adding or removing a handler goes through the
        /// _DVZLPRClientCtrlEvents_Event interface this class implements, and the runtime ties it
        /// to the outgoing interface named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_CarNumEventHandler CarNum;

        public virtual extern event _DVZLPRClientCtrlEvents_NetStatusEventHandler NetStatus;

        public virtual extern event _DVZLPRClientCtrlEvents_VideoChnStatusEventHandler VideoChnStatus;

        public virtual extern event _DVZLPRClientCtrlEvents_IOEventHandler IOStatus;

        public virtual extern event _DVZLPRClientCtrlEvents_FlushChildWndEventHandler FlushChildWnd;

        public virtual extern event _DVZLPRClientCtrlEvents_CarPlateFoundEventHandler CarPlateFound;

        /// <summary>
        /// QueryRecordCb, QueryCount and QueryRecordTotalCb carry names that match the record query
        /// members above.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_QueryRecordCbEventHandler QueryRecordCb;

        public virtual extern event _DVZLPRClientCtrlEvents_QueryCountEventHandler QueryCount;

        public virtual extern event _DVZLPRClientCtrlEvents_CarPlateFoundExEventHandler CarPlateFoundEx;

        /// <summary>
        /// Shares its name with VzLPRGetGPIOValue.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_GPIOValueEventHandler GPIOValue;

        /// <summary>
        /// SerialData and SerialDataEx match the winIndex-based and handle-based serial groups by
        /// name.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_SerialDataEventHandler SerialData;

        public virtual extern event _DVZLPRClientCtrlEvents_SerialDataExEventHandler SerialDataEx;

        public virtual extern event _DVZLPRClientCtrlEvents_FindDeviceEventHandler FindDevice;

        /// <summary>
        /// No member in this class carries a matching name for this callback.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_ModifyDeviceNetInfoCallBackHandler ModifyDeviceNetInfoCallBack;

        public virtual extern event _DVZLPRClientCtrlEvents_SetLEDLightLevelCBEventHandler SetLEDLightLevelCB;

        public virtual extern event _DVZLPRClientCtrlEvents_GetLargeIOStateCBEventHandler GetLargeIOStateCB;

        public virtual extern event _DVZLPRClientCtrlEvents_GetPictureDataCBEventHandler GetPictureDataCB;

        public virtual extern event _DVZLPRClientCtrlEvents_USBSerialNumberCBEventHandler USBSerialNumberCB;

        public virtual extern event _DVZLPRClientCtrlEvents_GetUserDataCBEventHandler GetUserDataCB;

        /// <summary>
        /// GetDateTimeCB and SetDateTimeCB match the two date-time members by name.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_GetDateTimeCBEventHandler GetDateTimeCB;

        public virtual extern event _DVZLPRClientCtrlEvents_SetDateTimeCBEventHandler SetDateTimeCB;

        public virtual extern event _DVZLPRClientCtrlEvents_SetSerialParameterCBEventHandler SetSerialParameterCB;

        public virtual extern event _DVZLPRClientCtrlEvents_SetOfflineCheckCBEventHandler SetOfflineCheckCB;

        public virtual extern event _DVZLPRClientCtrlEvents_CancelOfflineCheckCBEventHandler CancelOfflineCheckCB;

        public virtual extern event _DVZLPRClientCtrlEvents_SaveRealDataCBEventHandler SaveRealDataCB;

        public virtual extern event _DVZLPRClientCtrlEvents_SetLoadOfflinePlateCBEventHandler SetLoadOfflinePlateCB;

        public virtual extern event _DVZLPRClientCtrlEvents_PlateInfoEventHandler PlateInfo;

        public virtual extern event _DVZLPRClientCtrlEvents_SetIOOutputAutoCBEventHandler SetIOOutputAutoCB;

        /// <summary>
        /// GetOnlineImageEx and HistoryPlateInfo are declared like every other event; each one is
        /// reached only through a handler added by the caller.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_GetOnlineImageExEventHandler GetOnlineImageEx;

        public virtual extern event _DVZLPRClientCtrlEvents_HistoryPlateInfoEventHandler HistoryPlateInfo;

        public virtual extern event _DVZLPRClientCtrlEvents_ConnectServerCallbackHandler ConnectServerCallback;

        public virtual extern event _DVZLPRClientCtrlEvents_QueryRecordTotalCbEventHandler QueryRecordTotalCb;

        public virtual extern event _DVZLPRClientCtrlEvents_GetSupportedProvincesCBEventHandler GetSupportedProvincesCB;

        public virtual extern event _DVZLPRClientCtrlEvents_GetCurProvinceCBEventHandler GetCurProvinceCB;

        /// <summary>
        /// Shares its name with VzLPRClientQueryLimitWlistByPlate.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_GetLimitWhiteListCBEventHandler GetLimitWhiteListCB;

        /// <summary>
        /// Shares its name with the TCP server members VzLPRRegisterTcpServerChannal and
        /// VzLPRSendTcpServerData.
        /// </summary>
        public virtual extern event _DVZLPRClientCtrlEvents_GetTcpServerDataCBEventHandler GetTcpServerDataCB;
    }
}
