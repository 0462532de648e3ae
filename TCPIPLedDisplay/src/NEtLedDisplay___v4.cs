/*
 * Declares a COM interface through which managed code calls an existing COM object that exposes
 * device settings, connect and disconnect calls, and many device commands. The interface has no
 * managed body: the runtime routes each call through COM, matching members by the GUID and
 * dispatch IDs given here. Strings cross as BSTRs, DateTime values as COM dates, object values as
 * VARIANTs, and bool as a COM boolean. Most command methods take an optional TryCount passed by
 * reference, so the COM side can read it and write a value back. Shared state lives in the COM
 * object behind the properties, not in this file.
 */
using System;
namespace TCPIPLedDisplay
{
    /// <summary>
    /// ComImport marks the interface as defined elsewhere in COM, so the runtime builds a wrapper
    /// around a COM object instead of expecting a managed implementation, and the interface cannot
    /// be implemented by an ordinary managed class.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("A51E4A39-EA6F-4C9F-AB63-851D2EE7BE65")]
    [System.Runtime.InteropServices.TypeLibType((short)16)]
    public interface NEtLedDisplay___v4
    {
        /// <summary>
        /// The property and both of its accessors carry the same dispatch ID, as COM expects for a
        /// get/put pair; a byte holds only 0 to 255, so any larger address cannot be set through
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        byte DevAddress { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027077)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027077)][param: System.Runtime.InteropServices.In]set; }
        /// <summary>
        /// Typed as short, so only values from -32768 to 32767 can be read or written; what unit
        /// the COM side applies to the value is not shown here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027076)]
        short TccDataDelay { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027076)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027076)][param: System.Runtime.InteropServices.In]set; }
        /// <summary>
        /// The string is marshaled as a BSTR both ways: the getter returns a new managed string
        /// built from the COM side's BSTR, and the setter hands over a BSTR built from the managed
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027075)]
        string InitProtocolHead { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027075)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027075)][param: System.Runtime.InteropServices.In][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }
        /// <summary>
        /// Takes no arguments and returns nothing, so any endpoint it uses has to come from state
        /// already held by the COM object, such as values set through the properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809353)]
        void Connect();
        /// <summary>
        /// Returns void, so a caller gets no result code from it; a failure on the COM side can
        /// surface only as an exception raised by the interop layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809354)]
        void Disconnect();
        /// <summary>
        /// Held as a BSTR string, not a parsed address, so the COM side, not this declaration,
        /// decides whether a given text is accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027074)]
        string NetworkIP { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027074)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027074)][param: System.Runtime.InteropServices.In][param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]set; }
        /// <summary>
        /// Declared as a 32-bit int although a TCP or UDP port fits in 0 to 65535; values outside
        /// that span are not rejected by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        int NetworkPort { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027073)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027073)][param: System.Runtime.InteropServices.In]set; }
        /// <summary>
        /// A byte read and written through the same dispatch ID; the declaration places no limit on
        /// it beyond the 0 to 255 range of a byte.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        byte OnlineFlag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027072)]get;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][System.Runtime.InteropServices.DispId(1745027072)][param: System.Runtime.InteropServices.In]set; }
        /// <summary>
        /// DevAddr is In and Out by reference: the caller's byte goes to the COM side and whatever
        /// it writes back replaces the caller's variable. TryCount is Optional with a default of 3
        /// and also In/Out, so a C# caller may leave it out on this COM interface, and a passed
        /// variable may come back changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809366)]
        int ReadAddress([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]ref byte DevAddr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// OldAddr and NewAddr are In only, so only TryCount can be written back; the int result is
        /// whatever the COM side returns, and no meaning for its values is defined here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809367)]
        int WriteAddress([System.Runtime.InteropServices.In]byte OldAddr, [System.Runtime.InteropServices.In]byte NewAddr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// DateTime is marshaled as a COM DATE in both directions, which carries no time zone and
        /// may round fine fractions of a second, so a value read back may differ slightly from what
        /// was sent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809368)]
        int ReadTime([System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]ref DateTime TimeVal, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// TimeVal is In only and sent as a COM DATE; unlike ReadTime, the caller's DateTime is
        /// never updated by this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809369)]
        int WriteTime([System.Runtime.InteropServices.In]DateTime TimeVal, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Its only parameter is the optional TryCount, so a caller can invoke it with no arguments
        /// and get the default of 3; the int result comes straight from the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809370)]
        int InitSystem([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Takes only the optional TryCount with default 3, like InitSystem; the declaration puts
        /// no precondition on the order in which these commands are called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809371)]
        int ClearProgram([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Same shape as the calls above it: optional by-reference int TryCount defaulting to 3,
        /// and an int result from the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809372)]
        int TestScreen([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Mode is an In-only byte, so it is never written back; TryCount keeps the optional int
        /// form with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809373)]
        int DeviceOnline([System.Runtime.InteropServices.In]byte Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Another command with only the optional int TryCount; if the COM side changes TryCount,
        /// the caller's variable sees the change after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809374)]
        int LoadAutoInfo([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Same optional int TryCount pattern with default 3; the result is returned unchanged from
        /// the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809375)]
        int LoadProgram([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// Both parameters are optional In/Out by-reference: Mode defaults to the byte 2 and
        /// TryCount to 3, so a call with no arguments sends those two values, and either passed
        /// variable may come back changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809376)]
        int LoadPlateRemain([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)2)]ref byte Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue(3)]ref int TryCount);
        /// <summary>
        /// ptr_Area is passed as a 32-bit int, not as a managed pointer or IntPtr, so the caller
        /// must supply a value that already fits in 32 bits; the bool result crosses as a COM
        /// boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809377)]
        bool SetAreaInfo([System.Runtime.InteropServices.In]short Index, [System.Runtime.InteropServices.In]int ptr_Area);
        /// <summary>
        /// Takes a single 32-bit int, like SetAreaInfo's second argument, and returns a COM
        /// boolean; no TryCount is offered, so no retry count can be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809378)]
        bool SetProgramInfo([System.Runtime.InteropServices.In]int ptr_Pro);
        /// <summary>
        /// Index is a short and New_Content is sent as a BSTR; the method returns void, so the
        /// caller gets no status back through this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809379)]
        void SetDisplayAreaContent([System.Runtime.InteropServices.In]short Index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.In]string New_Content);
        /// <summary>
        /// Lower-case name and no parameters; the call goes by dispatch ID, so the name's case
        /// matters only to managed callers, while the bool result crosses as a COM boolean.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809380)]
        bool status();
        /// <summary>
        /// Mode is optional and In/Out by reference with default byte 0, so a call with no argument
        /// sends 0, and a passed variable may be rewritten by the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809381)]
        bool StartSearch([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)0)]ref byte Mode);
        /// <summary>
        /// Takes nothing and returns nothing; the declaration does not require StartSearch to have
        /// been called first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809382)]
        void StopSearch();
        /// <summary>
        /// The four address strings go over as BSTRs and NewPort as an int; MacStr is an optional
        /// In/Out BSTR by reference, so the caller may omit it or pass a variable the COM side can
        /// overwrite with a new string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809383)]
        int WriteIpInfo([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string OldIPStr, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string NewIpStr, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string NewMaskStr, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string NewGateStr, [System.Runtime.InteropServices.In]int NewPort, [System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.DefaultParameterValue("")][System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]ref string MacStr);
        /// <summary>
        /// DataStr goes in as a BSTR and a new BSTR comes back as the result; DelayPv is a short,
        /// so delays outside the short range cannot be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809397)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SendData2Dev_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string DataStr, [System.Runtime.InteropServices.In]short DelayPv);
        /// <summary>
        /// No arguments; returns a BSTR built on the COM side, which reaches the caller as a new
        /// managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809398)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ReceiveDataFCom_();
        /// <summary>
        /// MacStr is In only here, unlike in WriteIpInfo, so the caller's string is never replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809400)]
        void RestartByUDP([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string MacStr);
        /// <summary>
        /// AutoFlag crosses as a COM boolean and the call returns void, so the caller gets no
        /// confirmation through this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809403)]
        void SetAutoAdjustTime([System.Runtime.InteropServices.In]bool AutoFlag);
        /// <summary>
        /// Returns a BSTR from the COM side; this declaration does not parse or check it as an
        /// address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809404)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLocalMachineIP();
        /// <summary>
        /// From here on TryCount is a byte, not an int, though it still defaults to 3; callers must
        /// pass a byte variable, and retry counts above 255 cannot be expressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809406)]
        int SetXsd_([System.Runtime.InteropServices.In]byte xsd, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Mode is an In-only byte; TryCount follows the byte form with default 3 and may be
        /// written back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809408)]
        int SetWelcomeInfo_([System.Runtime.InteropServices.In]byte Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Mode is a short here, not a byte as in the neighbouring members, so callers must pass a
        /// short-compatible value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809410)]
        int OpenTheBrake_([System.Runtime.InteropServices.In]short Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// CommandDx is a byte and DataStr a BSTR, both In only, so only the byte TryCount can
        /// change during the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809438)]
        int PlaySpeech_([System.Runtime.InteropServices.In]byte CommandDx, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string DataStr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Starts a run of commands whose names end in 2002SE_; this one and several below take
        /// only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809439)]
        int LskIn2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Money is an In-only 32-bit int; the declaration does not limit its sign or size, so any
        /// checking of amounts happens on the COM side or in callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809440)]
        int LskOut2002SE_([System.Runtime.InteropServices.In]int Money, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Days is an In-only int with no range enforced here; TryCount is the optional byte
        /// defaulting to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809441)]
        int YkIn2002SE_([System.Runtime.InteropServices.In]int Days, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Same signature as YkIn2002SE_, with a separate dispatch ID, so swapping the two in a
        /// call goes to a different COM member with no compile error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809442)]
        int YkOut2002SE_([System.Runtime.InteropServices.In]int Days, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Same shape as LskOut2002SE_: an In-only int Money followed by the optional byte
        /// TryCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809443)]
        int CzkIn2002SE_([System.Runtime.InteropServices.In]int Money, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Takes two In-only ints, PayMoney then Remain; both are ints, so passing them in the
        /// wrong order compiles without warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809444)]
        int CzkOut2002SE_([System.Runtime.InteropServices.In]int PayMoney, [System.Runtime.InteropServices.In]int Remain, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Takes only the optional byte TryCount with default 3; the result int is returned as the
        /// COM side gives it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809445)]
        int NoMoneyInOut2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount; the many look-alike signatures in this group differ
        /// only by name and dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809446)]
        int NoDayCountInOut2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809447)]
        int NoIn2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3; it may be written back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809448)]
        int NoOut2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809449)]
        int InvalidCardInOut2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809450)]
        int HaveNoCard2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809451)]
        int ReadCardValid2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809452)]
        int HandInCard2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809453)]
        int ForbidReadCard2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809454)]
        int NoHandInFee2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809455)]
        int NoTimeOut2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Only the optional byte TryCount with default 3; this is the last of the parameterless
        /// 2002SE_ members apart from ReadCardPosInValid2002SE_.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809456)]
        int TimeOut2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Last of the 2002SE_ run, again taking only the optional byte TryCount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809457)]
        int ReadCardPosInValid2002SE_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// DataStr goes in as a BSTR; TryCount is the optional byte defaulting to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809458)]
        int SetTCSound_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string DataStr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Takes only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809459)]
        int PlayFullSet_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// CarNoStr is a BSTR, Days an int and Mode a byte, all In only; the same argument list
        /// appears on Sound_New_YKCarNoAndDays_ under another dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809460)]
        int SoundYKCarNoAndDays_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.In]int Days, [System.Runtime.InteropServices.In]byte Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// CarNoStr is the only value argument, sent as a BSTR; Sound_New_LSKCarNoAndDays_ has the
        /// same signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809461)]
        int SoundLSKCarNoAndDays_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// TimeVal and MoneyPv are both ints, so a swapped pair compiles silently;
        /// Sound_New_CarTimeMoney_ shares this signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809462)]
        int SoundCarTimeMoney_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.In]int TimeVal, [System.Runtime.InteropServices.In]int MoneyPv, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Takes only the optional byte TryCount with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809463)]
        int CarPlateError_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Unlike the other commands it returns object, marshaled from a COM VARIANT, so callers
        /// must check the returned type before casting it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809524)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object OpenOrCloseTheDoor_([System.Runtime.InteropServices.In]byte Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Level is an In-only byte, limited to 0 to 255 by its type; TryCount follows the byte
        /// form with default 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809586)]
        int SetSoundLevel_([System.Runtime.InteropServices.In]byte Level, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Takes an int and returns nothing, with no TryCount; the call goes through COM like every
        /// other member here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809651)]
        void msDelay([System.Runtime.InteropServices.In]int msval);
        /// <summary>
        /// PayMoney is declared as object and marshaled as a VARIANT, while RemainMoney and TimeVal
        /// are ints, so the COM side receives whatever VARIANT type the boxed value maps to;
        /// InOutFlag is an In-only byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809710)]
        int SoundCZKCarNoAndMoney_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.In]int RemainMoney, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object PayMoney, [System.Runtime.InteropServices.In]int TimeVal, [System.Runtime.InteropServices.In]byte InOutFlag, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Same argument list and marshaling as SoundCZKCarNoAndMoney_, including the VARIANT
        /// PayMoney, but bound to its own dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809778)]
        int Sound_New_CZKCarNoAndMoney_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.In]int RemainMoney, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object PayMoney, [System.Runtime.InteropServices.In]int TimeVal, [System.Runtime.InteropServices.In]byte InOutFlag, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Mirrors SoundYKCarNoAndDays_ argument for argument under a different dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809780)]
        int Sound_New_YKCarNoAndDays_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.In]int Days, [System.Runtime.InteropServices.In]byte Mode, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Mirrors SoundLSKCarNoAndDays_ under a different dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809782)]
        int Sound_New_LSKCarNoAndDays_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Mirrors SoundCarTimeMoney_, with the same two int arguments that can be swapped without
        /// a compile error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809784)]
        int Sound_New_CarTimeMoney_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string CarNoStr, [System.Runtime.InteropServices.In]int TimeVal, [System.Runtime.InteropServices.In]int MoneyPv, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// DataStr goes in as a BSTR; TryCount is the optional byte defaulting to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809855)]
        int SSetCompany_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string DataStr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Both times go in as COM DATE values, and TryCount here defaults to 1, not 3, so a call
        /// that leaves it out sends a different default than the neighbouring members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809856)]
        int SLoadLedInfo_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string LedStr, [System.Runtime.InteropServices.In]DateTime sTime, [System.Runtime.InteropServices.In]DateTime Etime, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)1)]ref byte TryCount);
        /// <summary>
        /// Takes only the optional byte TryCount, defaulting to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809857)]
        int SCancelSetCompany_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// Takes only the optional byte TryCount, defaulting to 3, unlike SLoadLedInfo_'s default
        /// of 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809858)]
        int SCancelLedInfo_([System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
        /// <summary>
        /// DataStr goes in as a BSTR and TryCount is the optional byte defaulting to 3; this is the
        /// last member declared on the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809933)]
        int PlayAndShowCarNo_([System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]string DataStr, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.In, System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.DefaultParameterValue((byte)3)]ref byte TryCount);
    }
}
