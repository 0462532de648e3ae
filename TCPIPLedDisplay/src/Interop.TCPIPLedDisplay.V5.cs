/*
 * Declares the COM interface through which managed code calls an external component. It exposes
 * properties such as DevAddress, NetworkIP, NetworkPort and OnlineFlag, plus Connect, Disconnect
 * and a long run of device commands. No member has a managed body: each is an InternalCall stub,
 * and the runtime forwards the call to the wrapped COM object. Along the way it marshals strings
 * as BSTR, DateTime as an OLE Automation DATE, bool as VARIANT_BOOL and object as VARIANT. Most
 * commands take an optional in/out TryCount and return an int that is separate from the HRESULT; a
 * failing HRESULT is raised as an exception. The GUID, the DispIds and the order of the members
 * form the binary contract with the component and must keep matching it.
 */
namespace TCPIPLedDisplay {
    
    
    /// <summary>
    /// With ComImport and no InterfaceType attribute, the runtime treats this interface as dual.
    /// Early-bound calls go through vtable slots, which follow the order in which members are
    /// declared here, and late-bound calls use the DispIds. Inserting, removing or reordering any
    /// member shifts every later slot, so calls land on the wrong native method with no
    /// compile-time warning. The GUID is the interface identifier requested when a COM object is
    /// cast to this type; if the component does not answer to it, the cast throws
    /// InvalidCastException. FHidden only hides the interface in type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("4E18996B-FCA4-4826-807F-666DB144C767")]
    public interface NEtLedDisplay___v5 {

        /// <summary>
        /// DevAddress is a single byte, so it holds 0 to 255. The same DispId appears on the
        /// property and on both accessors, and all three copies have to change together, or
        /// late-bound gets and sets would address different members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        byte DevAddress { [System.Runtime.InteropServices.DispIdAttribute(1745027077)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispIdAttribute(1745027077)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] set; }

        /// <summary>
        /// TccDataDelay is a 16-bit signed value, from -32768 to 32767. Assigning an int needs an
        /// explicit cast, and in an unchecked context that cast wraps: 40000 becomes 40000 - 65536
        /// = -25536 before the value ever reaches the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        short TccDataDelay { [System.Runtime.InteropServices.DispIdAttribute(1745027076)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispIdAttribute(1745027076)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] set; }

        /// <summary>
        /// InitProtocolHead is marshalled as a BSTR both ways. The getter hands back a managed
        /// string built from the BSTR the component returns, and the setter sends the managed
        /// string as a BSTR. Nothing on the managed side checks its content or length.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string InitProtocolHead { [System.Runtime.InteropServices.DispIdAttribute(1745027075)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispIdAttribute(1745027075)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

        /// <summary>
        /// Connect returns nothing, so the only way it can report trouble is a failing HRESULT. The
        /// runtime raises that as a COMException or a mapped exception type, and callers that need
        /// to react must catch it rather than test a result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect();

        /// <summary>
        /// Disconnect has its own DispId and no parameters. The interface enforces no pairing with
        /// Connect, so nothing here stops a Disconnect without a prior Connect, or two Connects in
        /// a row.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disconnect();

        /// <summary>
        /// NetworkIP is plain text carried as a BSTR. No parsing or address validation happens on
        /// the managed side, so a malformed string reaches the component unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string NetworkIP { [System.Runtime.InteropServices.DispIdAttribute(1745027074)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispIdAttribute(1745027074)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

        /// <summary>
        /// NetworkPort is a 32-bit int with no range check in this declaration. Values outside 0 to
        /// 65535, or negative numbers, are passed through to the component as they are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int NetworkPort { [System.Runtime.InteropServices.DispIdAttribute(1745027073)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispIdAttribute(1745027073)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] set; }

        /// <summary>
        /// OnlineFlag is a byte property with its own DispId. Whatever the component stores is read
        /// back as a raw number from 0 to 255, and the interface gives those values no meaning.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        byte OnlineFlag { [System.Runtime.InteropServices.DispIdAttribute(1745027072)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.InteropServices.DispIdAttribute(1745027072)] [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute()] set; }

        /// <summary>
        /// Both parameters of ReadAddress are in/out by reference: DevAddr and TryCount are sent
        /// with their current values, and whatever the component writes back replaces the caller's
        /// variables after the call. TryCount is marked Optional with a default of 3. For a
        /// ComImport method, C# lets callers omit it, or pass a value without ref; the compiler
        /// then passes a temporary, and any value written back to it is discarded. The int result
        /// is the method's return value, distinct from the HRESULT that decides whether an
        /// exception is thrown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReadAddress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref byte DevAddr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// WriteAddress passes OldAddr and NewAddr by value, so only TryCount can come back
        /// changed. TryCount is an int in this member and in the others up to LoadPlateRemain, so
        /// passing a byte variable by ref there does not compile; from SetXsd_ onward the reverse
        /// holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int WriteAddress([System.Runtime.InteropServices.InAttribute()] byte OldAddr, [System.Runtime.InteropServices.InAttribute()] byte NewAddr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// TimeVal crosses as an OLE Automation DATE, a double counting days from a fixed epoch,
        /// with the fraction carrying the time of day. The conversion keeps millisecond precision
        /// at best and drops DateTimeKind, so the DateTime written back always comes out with Kind
        /// Unspecified.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReadTime([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.DateTime TimeVal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// WriteTime passes TimeVal by value through the same DATE conversion. No time-zone offset
        /// travels with a DATE, so a UTC DateTime and a local DateTime with the same clock reading
        /// arrive at the component as the identical number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int WriteTime([System.Runtime.InteropServices.InAttribute()] System.DateTime TimeVal, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// InitSystem, ClearProgram, TestScreen, LoadAutoInfo and LoadProgram all share the same
        /// shape: only an optional in/out int TryCount defaulting to 3, and an int result. Because
        /// their signatures are identical, the compiler cannot catch a call to the wrong one; only
        /// the DispId and vtable slot behind each name tell them apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int InitSystem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ClearProgram([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int TestScreen([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// DeviceOnline takes Mode as a byte by value, placed before the optional TryCount. Mode is
        /// required, and any byte from 0 to 255 is passed on without a check here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DeviceOnline([System.Runtime.InteropServices.InAttribute()] byte Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LoadAutoInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LoadProgram([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// In LoadPlateRemain, Mode is itself an optional in/out byte defaulting to 2, and it comes
        /// before TryCount. A positional call that supplies only a retry value puts that number in
        /// Mode instead. For example, LoadPlateRemain(5) sends Mode = 5 and TryCount = 3; use the
        /// named argument TryCount: 5 to leave Mode at 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LoadPlateRemain([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(2)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] [System.Runtime.InteropServices.OptionalAttribute()] ref int TryCount);

        /// <summary>
        /// Index is a 16-bit short, and ptr_Area crosses as a plain 32-bit integer. The marshaller
        /// treats ptr_Area as a number only and pins or copies nothing alongside it. The bool
        /// result comes back as a VARIANT_BOOL, where any nonzero value reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetAreaInfo([System.Runtime.InteropServices.InAttribute()] short Index, [System.Runtime.InteropServices.InAttribute()] int ptr_Area);

        /// <summary>
        /// SetProgramInfo takes a single ptr_Pro, marshalled the same way as ptr_Area: a 32-bit
        /// integer by value, with nothing else sent with it. The bool result follows the
        /// VARIANT_BOOL conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SetProgramInfo([System.Runtime.InteropServices.InAttribute()] int ptr_Pro);

        /// <summary>
        /// SetDisplayAreaContent returns void, and both arguments go by value: Index as a short and
        /// New_Content as a BSTR. No result flows back, so the only sign of failure is an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDisplayAreaContent([System.Runtime.InteropServices.InAttribute()] short Index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string New_Content);

        /// <summary>
        /// The managed name plays no part in binding; the vtable slot and the DispId decide which
        /// native member runs. The lowercase status therefore stays as written, and renaming it
        /// affects only managed callers. It returns a VARIANT_BOOL converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool status();

        /// <summary>
        /// StartSearch has one optional in/out byte Mode, defaulting to 0 when omitted, and the
        /// component may overwrite the caller's variable. The result is a bool, not the int status
        /// used by most other commands, so the two kinds of results cannot be compared directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool StartSearch([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(0)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte Mode);

        /// <summary>
        /// StopSearch has no parameters and no result. Nothing in the interface ties it to
        /// StartSearch, so calling it without a running search is not prevented here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopSearch();

        /// <summary>
        /// WriteIpInfo sends the four strings as BSTRs and NewPort as an int, all by value. Only
        /// MacStr is in/out, and when it is omitted an empty string is sent. After the call, the
        /// caller's MacStr variable holds the string the component handed back. NewPort has no
        /// range check here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int WriteIpInfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OldIPStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewIpStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewMaskStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewGateStr, [System.Runtime.InteropServices.InAttribute()] int NewPort, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.OptionalAttribute()] ref string MacStr);

        /// <summary>
        /// SendData2Dev_ sends DataStr as a BSTR and DelayPv as a 16-bit short, so a delay above
        /// 32767 cannot be expressed without wrapping. The BSTR the component returns is converted
        /// to a managed string, and it is the method's return value rather than an out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string SendData2Dev_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [System.Runtime.InteropServices.InAttribute()] short DelayPv);

        /// <summary>
        /// ReceiveDataFCom_ takes no arguments and returns whatever BSTR the component produces as
        /// a managed string. The caller gets no count or status alongside it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string ReceiveDataFCom_();

        /// <summary>
        /// Unlike in WriteIpInfo, MacStr here is by value, so nothing is written back to the
        /// caller. The method is void, so failures show only as exceptions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RestartByUDP([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MacStr);

        /// <summary>
        /// AutoFlag is marshalled as a VARIANT_BOOL, with true sent as -1 and false as 0, not as a
        /// one-byte C bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAutoAdjustTime([System.Runtime.InteropServices.InAttribute()] bool AutoFlag);

        /// <summary>
        /// GetLocalMachineIP returns the string the component builds, converted from a BSTR.
        /// Nothing here parses it, so callers that need an IPAddress must parse it and handle
        /// failure themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetLocalMachineIP();

        /// <summary>
        /// From SetXsd_ onward, TryCount is a byte defaulting to (byte)3, with a range of 0 to 255.
        /// An int variable cannot be passed by ref to it: with int n = 3, the call SetXsd_(1, ref
        /// n) is rejected by the compiler, while omitting ref and passing a value uses a temporary.
        /// The xsd argument is a byte by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetXsd_([System.Runtime.InteropServices.InAttribute()] byte xsd, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SetWelcomeInfo_ takes Mode as a byte by value, followed by the byte TryCount. It returns
        /// the component's int result without interpretation on this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetWelcomeInfo_([System.Runtime.InteropServices.InAttribute()] byte Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// OpenTheBrake_ types Mode as a short, unlike the byte Mode of its siblings. A byte
        /// argument widens implicitly, but an int still needs a cast, and casting 70000 to short
        /// gives 70000 - 65536 = 4464.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OpenTheBrake_([System.Runtime.InteropServices.InAttribute()] short Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// PlaySpeech_ sends CommandDx as a byte and DataStr as a BSTR, by value. Only TryCount can
        /// be written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809438)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PlaySpeech_([System.Runtime.InteropServices.InAttribute()] byte CommandDx, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// The members ending in 2002SE_ that have no data parameters take only the optional byte
        /// TryCount, just as this one does. Each is bound by its own DispId and slot, so identical
        /// signatures leave the compiler no way to catch a mix-up between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LskIn2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// LskOut2002SE_ passes Money as a 32-bit int by value. Nothing on the managed side checks
        /// its sign or scale.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809440)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LskOut2002SE_([System.Runtime.InteropServices.InAttribute()] int Money, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// YkIn2002SE_ passes Days as a 32-bit int by value, with no range check here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int YkIn2002SE_([System.Runtime.InteropServices.InAttribute()] int Days, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// YkOut2002SE_ has the same parameter list as YkIn2002SE_ and differs only in its DispId
        /// and slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int YkOut2002SE_([System.Runtime.InteropServices.InAttribute()] int Days, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// CzkIn2002SE_ has the same shape as LskOut2002SE_: one int Money and the byte TryCount.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809443)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CzkIn2002SE_([System.Runtime.InteropServices.InAttribute()] int Money, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// PayMoney and Remain are both int, so swapping them in a positional call compiles
        /// silently. Named arguments make the order explicit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809444)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CzkOut2002SE_([System.Runtime.InteropServices.InAttribute()] int PayMoney, [System.Runtime.InteropServices.InAttribute()] int Remain, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// NoMoneyInOut2002SE_ through ReadCardPosInValid2002SE_ take only the optional byte
        /// TryCount, and each is distinguished from the others only by its binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809445)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NoMoneyInOut2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809446)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NoDayCountInOut2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809447)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NoIn2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809448)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NoOut2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809449)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int InvalidCardInOut2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809450)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int HaveNoCard2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809451)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReadCardValid2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809452)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int HandInCard2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809453)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ForbidReadCard2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809454)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NoHandInFee2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809455)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NoTimeOut2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809456)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int TimeOut2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        [System.Runtime.InteropServices.DispIdAttribute(1610809457)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReadCardPosInValid2002SE_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SetTCSound_ sends DataStr as a BSTR by value, and only TryCount returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetTCSound_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// PlayFullSet_ has no data argument; it takes only TryCount and returns the component's
        /// int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809459)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PlayFullSet_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// CarNoStr is a BSTR, Days an int and Mode a byte, all by value. The Sound_New_ variant
        /// further down has exactly this parameter list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809460)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SoundYKCarNoAndDays_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] int Days, [System.Runtime.InteropServices.InAttribute()] byte Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SoundLSKCarNoAndDays_ takes only CarNoStr besides TryCount; no day count is passed,
        /// despite its name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809461)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SoundLSKCarNoAndDays_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// TimeVal here is an int rather than a DateTime, so it is not converted through the DATE
        /// format as in ReadTime and WriteTime. MoneyPv is an int as well, so swapping the two
        /// arguments compiles silently.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SoundCarTimeMoney_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] int TimeVal, [System.Runtime.InteropServices.InAttribute()] int MoneyPv, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// CarPlateError_ has only the byte TryCount and returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809463)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CarPlateError_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// OpenOrCloseTheDoor_ returns its result as a VARIANT converted to object. The managed
        /// type depends on the variant type the component sets: VT_I4 becomes int, and VT_EMPTY
        /// becomes null. Callers should test the type before casting instead of assuming the int
        /// used by its siblings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809524)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object OpenOrCloseTheDoor_([System.Runtime.InteropServices.InAttribute()] byte Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// Level is a byte, 0 to 255. Any clamping to a narrower range would have to happen in the
        /// component, since nothing here restricts it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809586)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetSoundLevel_([System.Runtime.InteropServices.InAttribute()] byte Level, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// msDelay returns nothing and takes msval as an int. The call is synchronous, so the
        /// calling thread waits until the component's method returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809651)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void msDelay([System.Runtime.InteropServices.InAttribute()] int msval);

        /// <summary>
        /// PayMoney is an object marshalled as a VARIANT: an int travels as VT_I4, a double as
        /// VT_R8, a decimal as VT_DECIMAL and a string as VT_BSTR. Which of these the component
        /// accepts is decided on its side. RemainMoney and TimeVal are ints, and InOutFlag is a
        /// byte.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809710)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SoundCZKCarNoAndMoney_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] int RemainMoney, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PayMoney, [System.Runtime.InteropServices.InAttribute()] int TimeVal, [System.Runtime.InteropServices.InAttribute()] byte InOutFlag, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// Sound_New_CZKCarNoAndMoney_ has the same parameter list as SoundCZKCarNoAndMoney_,
        /// including the VARIANT PayMoney. Only the DispId and slot differ, so calling the wrong
        /// one compiles silently.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809778)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Sound_New_CZKCarNoAndMoney_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] int RemainMoney, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PayMoney, [System.Runtime.InteropServices.InAttribute()] int TimeVal, [System.Runtime.InteropServices.InAttribute()] byte InOutFlag, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// Sound_New_YKCarNoAndDays_ mirrors SoundYKCarNoAndDays_ argument for argument, with its
        /// own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809780)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Sound_New_YKCarNoAndDays_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] int Days, [System.Runtime.InteropServices.InAttribute()] byte Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// Sound_New_LSKCarNoAndDays_ mirrors SoundLSKCarNoAndDays_, taking only CarNoStr and
        /// TryCount.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809782)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Sound_New_LSKCarNoAndDays_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// Sound_New_CarTimeMoney_ mirrors SoundCarTimeMoney_, with TimeVal and MoneyPv both as
        /// plain ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809784)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Sound_New_CarTimeMoney_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [System.Runtime.InteropServices.InAttribute()] int TimeVal, [System.Runtime.InteropServices.InAttribute()] int MoneyPv, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SSetCompany_ sends DataStr as a BSTR by value, and only TryCount may come back changed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809855)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SSetCompany_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SLoadLedInfo_ is the only member whose TryCount defaults to 1 rather than 3, so omitting
        /// it sends 1. sTime and Etime both cross as DATE values, and nothing here checks that
        /// sTime comes before Etime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809856)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SLoadLedInfo_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LedStr, [System.Runtime.InteropServices.InAttribute()] System.DateTime sTime, [System.Runtime.InteropServices.InAttribute()] System.DateTime Etime, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(1)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SCancelSetCompany_ takes only the byte TryCount, defaulting to 3 when omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809857)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SCancelSetCompany_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// SCancelLedInfo_ has the same shape as SCancelSetCompany_ and is distinguished from it
        /// only by its DispId and slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809858)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SCancelLedInfo_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);

        /// <summary>
        /// PlayAndShowCarNo_ is the last declared slot. A member added after it binds only if the
        /// component places the same method at the matching slot with the matching DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809933)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PlayAndShowCarNo_([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] [System.Runtime.InteropServices.OptionalAttribute()] ref byte TryCount);
    }
}
