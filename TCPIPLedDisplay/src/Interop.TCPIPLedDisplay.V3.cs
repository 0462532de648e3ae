/*
 * Declares a hidden COM interface through which managed code drives a device object that lives
 * outside .NET. The runtime supplies every member body and forwards each call to that COM object,
 * so this declaration holds no state or logic of its own. Settings such as address, network
 * endpoint, delays and flags are properties on the COM object, and the methods sit beside them on
 * the same instance. Many methods return an int or bool and take an optional by-reference TryCount
 * that usually defaults to 3. Strings cross as BSTRs, DateTime values as COM DATEs and object
 * values as VARIANTs.
 */
namespace TCPIPLedDisplay
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID: casting a COM object to this type triggers QueryInterface with
    /// it, and the cast throws InvalidCastException if the object refuses. With no InterfaceType
    /// attribute the interface is dual, so early-bound calls go through vtable slots assigned in
    /// declaration order. Reordering, inserting or deleting any member shifts every later slot and
    /// sends calls to the wrong native method. The DispIds serve late binding through IDispatch,
    /// and FHidden only marks the interface as hidden from type browsers.
    /// </summary>
    [ComImport, Guid("D39421A0-2F92-47B3-A51D-5BE973BC6708"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface NEtLedDisplay___v3
    {
        /// <summary>
        /// Each property takes two vtable slots, getter then setter, in the order written. Both
        /// accessors reuse the property's DispId because IDispatch tells a get from a put by invoke
        /// kind, not by ID. As a byte, DevAddress spans only 0 to 255.
        /// </summary>
        [DispId(0x68030005)]
        byte DevAddress { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030005)] [param: In] set; }

        /// <summary>
        /// TccDataDelay is a 16-bit signed value, so it spans -32768 to 32767. An unchecked cast
        /// wraps instead of failing: (short)40000 arrives as -25536.
        /// </summary>
        [DispId(0x68030004)]
        short TccDataDelay { [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// The getter builds a new managed string from the BSTR the COM object returns, and the
        /// marshaler frees that BSTR. The setter hands over a BSTR copy of the managed string.
        /// </summary>
        [DispId(0x68030003)]
        string InitProtocolHead { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030003)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// Connect and Disconnect take no arguments and return nothing. Without PreserveSig, a
        /// failing HRESULT from either call surfaces as a COMException. The interface itself
        /// enforces no order between these calls and the others.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect();
        [DispId(0x6003000A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disconnect();
        /// <summary>
        /// NetworkIP is carried as plain text. Nothing on the managed side parses or validates the
        /// address before it reaches the COM object.
        /// </summary>
        [DispId(0x68030002)]
        string NetworkIP { [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x68030002)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        /// <summary>
        /// Any int is accepted here. Whatever range checking applies to NetworkPort happens inside
        /// the COM object, if at all.
        /// </summary>
        [DispId(0x68030001)]
        int NetworkPort { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x68030000)]
        byte OnlineFlag { [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }

        /// <summary>
        /// DevAddr is in/out, so the read address comes back through the caller's variable rather
        /// than the return value. For COM interfaces C# lets callers omit TryCount and its ref
        /// keyword. The compiler then passes a temporary holding 3 and discards anything written
        /// back to it.
        /// </summary>
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadAddress([In, Out] ref byte DevAddr, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// OldAddr and NewAddr go by value. Only TryCount can be written back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030017)]
        int WriteAddress([In] byte OldAddr, [In] byte NewAddr, [In, Optional, DefaultParameterValue(3), Out] ref int TryCount);
        /// <summary>
        /// The DateTime crosses as an OLE Automation DATE in both directions. The value read from
        /// the device replaces the caller's TimeVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030018)]
        int ReadTime([Out, In] ref DateTime TimeVal, [Optional, In, Out, DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// TimeVal is passed by value as a DATE, so the caller's variable never changes here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030019)]
        int WriteTime([In] DateTime TimeVal, [Out, In, Optional, DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// This method takes only the optional TryCount, and so do ClearProgram, TestScreen,
        /// LoadAutoInfo and LoadProgram. The declaration gives their int results no fixed meaning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001A)]
        int InitSystem([Optional, Out, In, DefaultParameterValue(3)] ref int TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001B)]
        int ClearProgram([Optional, DefaultParameterValue(3), Out, In] ref int TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001C)]
        int TestScreen([Out, In, Optional, DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// Mode goes by value, while TryCount keeps the usual default of 3.
        /// </summary>
        [DispId(0x6003001D), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int DeviceOnline([In] byte Mode, [In, Optional, DefaultParameterValue(3), Out] ref int TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001E)]
        int LoadAutoInfo([Out, In, Optional, DefaultParameterValue(3)] ref int TryCount);
        [DispId(0x6003001F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int LoadProgram([In, Optional, DefaultParameterValue(3), Out] ref int TryCount);
        /// <summary>
        /// Both parameters are optional and in/out. An omitted Mode is passed as 2, unlike the 0
        /// default of StartSearch below.
        /// </summary>
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int LoadPlateRemain([Optional, DefaultParameterValue((byte)2), In, Out] ref byte Mode, [In, Optional, DefaultParameterValue(3), Out] ref int TryCount);
        /// <summary>
        /// ptr_Area crosses as a bare 32-bit integer, so interop neither copies nor pins anything
        /// it refers to. The bool result is marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030021)]
        bool SetAreaInfo([In] short Index, [In] int ptr_Area);
        /// <summary>
        /// As with SetAreaInfo, ptr_Pro is passed through as a plain integer with no marshaling of
        /// what it names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030022)]
        bool SetProgramInfo([In] int ptr_Pro);
        /// <summary>
        /// Returns nothing, so a failure can only show up as a COMException.
        /// </summary>
        [DispId(0x60030023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetDisplayAreaContent([In] short Index, [In, MarshalAs(UnmanagedType.BStr)] string New_Content);
        /// <summary>
        /// Takes no arguments and reports through a VARIANT_BOOL-marshaled bool.
        /// </summary>
        [DispId(0x60030024), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool status();
        /// <summary>
        /// Mode is optional and in/out, and defaults to 0. StartSearch and StopSearch share no
        /// state on the managed side.
        /// </summary>
        [DispId(0x60030025), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool StartSearch([In, Optional, DefaultParameterValue((byte)0), Out] ref byte Mode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030026)]
        void StopSearch();
        /// <summary>
        /// The four address strings and the port go in by value. MacStr is the only in/out string,
        /// so the COM object may replace the caller's string. If MacStr is omitted, any value
        /// written back is lost.
        /// </summary>
        [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int WriteIpInfo([In, MarshalAs(UnmanagedType.BStr)] string OldIPStr, [In, MarshalAs(UnmanagedType.BStr)] string NewIpStr, [MarshalAs(UnmanagedType.BStr), In] string NewMaskStr, [In, MarshalAs(UnmanagedType.BStr)] string NewGateStr, [In] int NewPort, [MarshalAs(UnmanagedType.BStr), In, Out, DefaultParameterValue(""), Optional] ref string MacStr);
        /// <summary>
        /// DataStr goes out as a BSTR and the reply comes back as a new managed string. DelayPv is
        /// a 16-bit signed value.
        /// </summary>
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SendData2Dev_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In] short DelayPv);
        /// <summary>
        /// Takes no input, and the returned BSTR is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030036)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReceiveDataFCom_();
        /// <summary>
        /// Returns nothing. MacStr is passed in only.
        /// </summary>
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RestartByUDP([In, MarshalAs(UnmanagedType.BStr)] string MacStr);
        /// <summary>
        /// The bool is marshaled as VARIANT_BOOL, so true reaches the COM object as -1 and false as
        /// 0.
        /// </summary>
        [DispId(0x6003003B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAutoAdjustTime([In] bool AutoFlag);
        /// <summary>
        /// The string is produced inside the COM object and returned as a BSTR.
        /// </summary>
        [DispId(0x6003003C), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLocalMachineIP();
        /// <summary>
        /// From here on TryCount is a ref byte rather than a ref int. Passing an int variable no
        /// longer compiles, and the count spans only 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003003E)]
        int SetXsd_([In] byte xsd, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x60030040), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetWelcomeInfo_([In] byte Mode, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Here Mode is a short, unlike the byte Mode taken elsewhere in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030042)]
        int OpenTheBrake_([In] short Mode, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// CommandDx goes by value and DataStr as a BSTR, ahead of the usual byte TryCount.
        /// </summary>
        [DispId(0x6003005E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int PlaySpeech_([In] byte CommandDx, [In, MarshalAs(UnmanagedType.BStr)] string DataStr, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// This and the other 2002SE_ methods take either only TryCount or one or two int values
        /// before it. Every one of them defaults TryCount to 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003005F)]
        int LskIn2002SE_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Money is a by-value 32-bit int.
        /// </summary>
        [DispId(0x60030060), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int LskOut2002SE_([In] int Money, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030061)]
        int YkIn2002SE_([In] int Days, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030062)]
        int YkOut2002SE_([In] int Days, [Optional, Out, In, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x60030063), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CzkIn2002SE_([In] int Money, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// PayMoney and Remain are both ints by value. Swapping them still compiles, so argument
        /// order matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030064)]
        int CzkOut2002SE_([In] int PayMoney, [In] int Remain, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x60030065), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int NoMoneyInOut2002SE_([Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        [DispId(0x60030066), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int NoDayCountInOut2002SE_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030067)]
        int NoIn2002SE_([Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030068)]
        int NoOut2002SE_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030069)]
        int InvalidCardInOut2002SE_([Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        [DispId(0x6003006A), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int HaveNoCard2002SE_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x6003006B), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadCardValid2002SE_([Optional, Out, In, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003006C)]
        int HandInCard2002SE_([Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003006D)]
        int ForbidReadCard2002SE_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x6003006E), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int NoHandInFee2002SE_([Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        [DispId(0x6003006F), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int NoTimeOut2002SE_([In, Optional, Out, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030070)]
        int TimeOut2002SE_([Optional, DefaultParameterValue((byte)3), In, Out] ref byte TryCount);
        [DispId(0x60030071), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReadCardPosInValid2002SE_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// DataStr is passed in as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030072)]
        int SetTCSound_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In, Optional, DefaultParameterValue((byte)3), Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030073)]
        int PlayFullSet_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// CarNoStr, Days and Mode are positional and typed string, int and byte, in that order.
        /// </summary>
        [DispId(0x60030074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SoundYKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int Days, [In] byte Mode, [In, Optional, DefaultParameterValue((byte)3), Out] ref byte TryCount);
        [DispId(0x60030075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SoundLSKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In, Optional, DefaultParameterValue((byte)3), Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030076)]
        int SoundCarTimeMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int TimeVal, [In] int MoneyPv, [In, Optional, DefaultParameterValue((byte)3), Out] ref byte TryCount);
        [DispId(0x60030077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CarPlateError_([Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        /// <summary>
        /// The result is a VARIANT unboxed to object. Its managed type follows the VARIANT type the
        /// COM object sets: VT_I4 yields an int and VT_EMPTY yields null. Test the type before
        /// casting.
        /// </summary>
        [DispId(0x600300B4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object OpenOrCloseTheDoor_([In] byte Mode, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Level is a byte, so it spans 0 to 255.
        /// </summary>
        [DispId(0x600300F2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetSoundLevel_([In] byte Level, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Takes a millisecond count as an int and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030133)]
        void msDelay([In] int msval);
        /// <summary>
        /// PayMoney is marshaled as a VARIANT whose type follows what the caller boxed. A boxed int
        /// becomes VT_I4, a double VT_R8 and a decimal VT_DECIMAL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003016E)]
        int SoundCZKCarNoAndMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int RemainMoney, [In, MarshalAs(UnmanagedType.Struct)] object PayMoney, [In] int TimeVal, [In] byte InOutFlag, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// The parameter list matches SoundCZKCarNoAndMoney_ exactly. This is still a separate
        /// method with its own DispId and vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600301B2)]
        int Sound_New_CZKCarNoAndMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int RemainMoney, [In, MarshalAs(UnmanagedType.Struct)] object PayMoney, [In] int TimeVal, [In] byte InOutFlag, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x600301B4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Sound_New_YKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int Days, [In] byte Mode, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x600301B6)]
        int Sound_New_LSKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// TimeVal and MoneyPv are plain ints, so a caller can swap them without a compile error.
        /// </summary>
        [DispId(0x600301B8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Sound_New_CarTimeMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int TimeVal, [In] int MoneyPv, [In, Optional, DefaultParameterValue((byte)3), Out] ref byte TryCount);
        [DispId(0x600301FF), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SSetCompany_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
        /// <summary>
        /// TryCount defaults to 1 here, not 3. sTime and Etime each cross as OLE Automation DATE
        /// values.
        /// </summary>
        [DispId(0x60030200), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SLoadLedInfo_([MarshalAs(UnmanagedType.BStr), In] string LedStr, [In] DateTime sTime, [In] DateTime Etime, [Out, In, Optional, DefaultParameterValue((byte)1)] ref byte TryCount);
        /// <summary>
        /// Takes only the optional TryCount, and SCancelLedInfo_ below does the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030201)]
        int SCancelSetCompany_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        [DispId(0x60030202), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SCancelLedInfo_([Out, In, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Holds the final vtable slot in this declaration, and DataStr is passed in as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003024D)]
        int PlayAndShowCarNo_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [Optional, DefaultParameterValue((byte)3), Out, In] ref byte TryCount);
    }
}
