/*
 * Declares the managed projection of an external COM interface, identified by its GUID. Through
 * it, .NET code reads and writes connection settings such as IP, port and device address, opens
 * and closes the connection, and issues commands that carry an optional retry count. No member has
 * a managed body: the runtime forwards each call to the COM object that implements the interface,
 * marshalling strings as BSTRs and DateTime values as OLE Automation dates. Callers obtain an
 * object by casting a COM instance to this type, and the cast succeeds only if that object answers
 * QueryInterface for this GUID.
 */
namespace TCPIPLedDisplay
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface is treated as dual, so early-bound
    /// calls go through the vtable in declaration order. Members must keep their current order and
    /// signatures, or calls will land on the wrong native slot. The DispId values serve late-bound
    /// IDispatch callers and must match the object's type library.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("43F1C8CE-5CA7-4A46-9DA4-785FD36AF24D")]
    public interface NEtLedDisplay___v1
    {
        /// <summary>
        /// A property's getter and setter share one DispId because IDispatch tells them apart by
        /// invoke flags rather than by separate IDs. The value is a single byte, so only 0 through
        /// 255 can be expressed from managed code.
        /// </summary>
        [DispId(0x68030005)]
        byte DevAddress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)] [param: In] set; }

        /// <summary>
        /// Marshalled as a 16-bit signed integer, so managed values are limited to -32768 through
        /// 32767.
        /// </summary>
        [DispId(0x68030004)]
        short TccDataDelay { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In] set; }

        /// <summary>
        /// String properties cross the boundary as BSTRs: the setter hands over a BSTR copy of the
        /// managed string, and the getter converts the returned BSTR into a new managed string.
        /// </summary>
        [DispId(0x68030003)]
        string InitProtocolHead { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Connect and Disconnect take no arguments and return nothing, so a failure reaches
        /// managed code only as a COMException raised from a failing HRESULT.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();
        [DispId(0x68030002)]
        string NetworkIP { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030002)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030001)]
        int NetworkPort { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [param: In] set; }

        [DispId(0x68030000)]
        byte OnlineFlag { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] [param: In] set; }

        /// <summary>
        /// TryCount is optional with a default of 3 and is marshalled in both directions. Because
        /// the interface is ComImport, C# lets callers omit it or pass a plain value; the compiler
        /// then supplies a temporary, and anything written back is discarded. DevAddr is also
        /// in/out, so the caller's variable can be overwritten by the COM side.
        /// </summary>
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadAddress([In, Out] ref byte DevAddr, [DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteAddress([In] byte OldAddr, [In] byte NewAddr, [DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        /// <summary>
        /// DateTime arguments marshal as OLE Automation DATE values, a double counting days from a
        /// fixed epoch, so DateTime.Kind and sub-millisecond precision are not carried across.
        /// </summary>
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadTime([In, Out] ref DateTime TimeVal, [DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        int WriteTime([In] DateTime TimeVal, [DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        /// <summary>
        /// The commands from here through LoadProgram share one shape: an optional int TryCount
        /// defaulting to 3 and an int result whose meaning is defined by the COM implementation.
        /// </summary>
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        int InitSystem([DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        int ClearProgram([DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        int TestScreen([DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall)]
        int DeviceOnline([In] byte Mode, [DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadAutoInfo([DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001f)]
        int LoadProgram([DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        /// <summary>
        /// Both parameters are optional: Mode defaults to 2 and TryCount to 3. Mode is a ref byte,
        /// so a caller passing its own variable may find it changed after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030020)]
        int LoadPlateRemain([DefaultParameterValue((byte) 2), Optional, In, Out] ref byte Mode, [DefaultParameterValue(3), Optional, In, Out] ref int TryCount);
        /// <summary>
        /// ptr_Area, like ptr_Pro below, is a plain 32-bit integer, so the marshaller copies
        /// nothing it refers to, and only the COM side interprets the number. Index is a 16-bit
        /// short.
        /// </summary>
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetAreaInfo([In] short Index, [In] int ptr_Area);
        [DispId(0x60030022), MethodImpl(MethodImplOptions.InternalCall)]
        bool SetProgramInfo([In] int ptr_Pro);
        /// <summary>
        /// Returns nothing, so the only sign of failure is an exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030023)]
        void SetDisplayAreaContent([In] short Index, [MarshalAs(UnmanagedType.BStr), In] string New_Content);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030024)]
        bool status();
        /// <summary>
        /// Mode is an optional in/out byte defaulting to 0, and the bool result is marshalled from
        /// a VARIANT_BOOL.
        /// </summary>
        [DispId(0x60030025), MethodImpl(MethodImplOptions.InternalCall)]
        bool StartSearch([DefaultParameterValue((byte) 0), Optional, In, Out] ref byte Mode);
        [DispId(0x60030026), MethodImpl(MethodImplOptions.InternalCall)]
        void StopSearch();
        /// <summary>
        /// The four address strings go in as BSTRs and the port as a 32-bit int. MacStr is the only
        /// in/out argument and is optional, so passing a variable lets the caller read back
        /// whatever string the COM side leaves in it.
        /// </summary>
        [DispId(0x60030027), MethodImpl(MethodImplOptions.InternalCall)]
        int WriteIpInfo([MarshalAs(UnmanagedType.BStr), In] string OldIPStr, [MarshalAs(UnmanagedType.BStr), In] string NewIpStr, [MarshalAs(UnmanagedType.BStr), In] string NewMaskStr, [MarshalAs(UnmanagedType.BStr), In] string NewGateStr, [In] int NewPort, [DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Optional, In, Out] ref string MacStr);
        /// <summary>
        /// The returned BSTR becomes a new managed string. DelayPv is a 16-bit value passed
        /// alongside the data string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SendData2Dev_([MarshalAs(UnmanagedType.BStr), In] string DataStr, [In] short DelayPv);
        /// <summary>
        /// Takes nothing and returns a BSTR converted to a managed string, so a caller that never
        /// sent data still receives whatever string the COM side produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReceiveDataFCom_();
        [DispId(0x60030038), MethodImpl(MethodImplOptions.InternalCall)]
        void RestartByUDP([MarshalAs(UnmanagedType.BStr), In] string MacStr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003b)]
        void SetAutoAdjustTime([In] bool AutoFlag);
        [DispId(0x6003003c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLocalMachineIP();
        /// <summary>
        /// From here on, the trailing-underscore commands take TryCount as a byte rather than an
        /// int, and the default is still 3. Since ref arguments must match exactly, an int variable
        /// that worked with the earlier commands cannot be passed by ref to these.
        /// </summary>
        [DispId(0x6003003e), MethodImpl(MethodImplOptions.InternalCall)]
        int SetXsd_([In] byte xsd, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030040), MethodImpl(MethodImplOptions.InternalCall)]
        int SetWelcomeInfo_([In] byte Mode, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        /// <summary>
        /// Mode here is a short, unlike the byte Mode of neighbouring commands: a byte argument
        /// widens implicitly, but an int argument needs an explicit cast.
        /// </summary>
        [DispId(0x60030042), MethodImpl(MethodImplOptions.InternalCall)]
        int OpenTheBrake_([In] short Mode, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x6003005e), MethodImpl(MethodImplOptions.InternalCall)]
        int PlaySpeech_([In] byte CommandDx, [In, MarshalAs(UnmanagedType.BStr)] string DataStr, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x6003005f), MethodImpl(MethodImplOptions.InternalCall)]
        int LskIn2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030060)]
        int LskOut2002SE_([In] int Money, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030061)]
        int YkIn2002SE_([In] int Days, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030062), MethodImpl(MethodImplOptions.InternalCall)]
        int YkOut2002SE_([In] int Days, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030063), MethodImpl(MethodImplOptions.InternalCall)]
        int CzkIn2002SE_([In] int Money, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030064), MethodImpl(MethodImplOptions.InternalCall)]
        int CzkOut2002SE_([In] int PayMoney, [In] int Remain, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030065)]
        int NoMoneyInOut2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030066)]
        int NoDayCountInOut2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030067)]
        int NoIn2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030068), MethodImpl(MethodImplOptions.InternalCall)]
        int NoOut2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030069), MethodImpl(MethodImplOptions.InternalCall)]
        int InvalidCardInOut2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006a)]
        int HaveNoCard2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x6003006b), MethodImpl(MethodImplOptions.InternalCall)]
        int ReadCardValid2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x6003006c), MethodImpl(MethodImplOptions.InternalCall)]
        int HandInCard2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x6003006d), MethodImpl(MethodImplOptions.InternalCall)]
        int ForbidReadCard2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x6003006e), MethodImpl(MethodImplOptions.InternalCall)]
        int NoHandInFee2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003006f)]
        int NoTimeOut2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030070)]
        int TimeOut2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030071)]
        int ReadCardPosInValid2002SE_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030072), MethodImpl(MethodImplOptions.InternalCall)]
        int SetTCSound_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030073)]
        int PlayFullSet_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030074), MethodImpl(MethodImplOptions.InternalCall)]
        int SoundYKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int Days, [In] byte Mode, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030075), MethodImpl(MethodImplOptions.InternalCall)]
        int SoundLSKCarNoAndDays_([MarshalAs(UnmanagedType.BStr), In] string CarNoStr, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030076), MethodImpl(MethodImplOptions.InternalCall)]
        int SoundCarTimeMoney_([MarshalAs(UnmanagedType.BStr), In] string CarNoStr, [In] int TimeVal, [In] int MoneyPv, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030077), MethodImpl(MethodImplOptions.InternalCall)]
        int CarPlateError_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        /// <summary>
        /// The result is marshalled from a VARIANT into an object, so callers must check its
        /// runtime type before using it; a VT_EMPTY result arrives as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600300b4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object OpenOrCloseTheDoor_([In] byte Mode, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x600300f2), MethodImpl(MethodImplOptions.InternalCall)]
        int SetSoundLevel_([In] byte Level, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        /// <summary>
        /// Like every member here, the call is synchronous: the managed thread waits until the COM
        /// method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030133)]
        void msDelay([In] int msval);
        /// <summary>
        /// PayMoney is typed object and marshalled as a VARIANT, so the runtime picks the VARIANT
        /// type from the boxed value; for example, a boxed int becomes VT_I4 and a boxed double
        /// becomes VT_R8. RemainMoney and TimeVal are fixed 32-bit ints, and InOutFlag is a byte.
        /// </summary>
        [DispId(0x6003016e), MethodImpl(MethodImplOptions.InternalCall)]
        int SoundCZKCarNoAndMoney_([MarshalAs(UnmanagedType.BStr), In] string CarNoStr, [In] int RemainMoney, [MarshalAs(UnmanagedType.Struct), In] object PayMoney, [In] int TimeVal, [In] byte InOutFlag, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        /// <summary>
        /// Same parameter list and marshalling as SoundCZKCarNoAndMoney_, reached through its own
        /// DispId and vtable slot, so PayMoney again takes its VARIANT type from the boxed value.
        /// </summary>
        [DispId(0x600301b2), MethodImpl(MethodImplOptions.InternalCall)]
        int Sound_New_CZKCarNoAndMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int RemainMoney, [In, MarshalAs(UnmanagedType.Struct)] object PayMoney, [In] int TimeVal, [In] byte InOutFlag, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600301b4)]
        int Sound_New_YKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int Days, [In] byte Mode, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600301b6)]
        int Sound_New_LSKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x600301b8)]
        int Sound_New_CarTimeMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int TimeVal, [In] int MoneyPv, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x600301ff), MethodImpl(MethodImplOptions.InternalCall)]
        int SSetCompany_([MarshalAs(UnmanagedType.BStr), In] string DataStr, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        /// <summary>
        /// Unlike its neighbours, TryCount here defaults to 1. sTime and Etime marshal as OLE
        /// Automation dates like the other DateTime parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030200)]
        int SLoadLedInfo_([MarshalAs(UnmanagedType.BStr), In] string LedStr, [In] DateTime sTime, [In] DateTime Etime, [DefaultParameterValue((byte) 1), Optional, In, Out] ref byte TryCount);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030201)]
        int SCancelSetCompany_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        [DispId(0x60030202), MethodImpl(MethodImplOptions.InternalCall)]
        int SCancelLedInfo_([DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
        /// <summary>
        /// As the last member it occupies the final vtable slot. New members belong after it, never
        /// between existing ones, so that earlier slots stay aligned with the COM object.
        /// </summary>
        [DispId(0x6003024d), MethodImpl(MethodImplOptions.InternalCall)]
        int PlayAndShowCarNo_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [DefaultParameterValue((byte) 3), Optional, In, Out] ref byte TryCount);
    }
}
