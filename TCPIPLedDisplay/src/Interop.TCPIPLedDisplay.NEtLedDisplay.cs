/*
 * Declares the managed view of an unmanaged COM object's interface, so that C# code can set
 * connection and device properties and call device commands through COM interop. Every member is
 * InternalCall under ComImport, so no managed code runs; each access becomes a call into the COM
 * object, and the runtime marshaler converts strings to BSTR, DateTime to an OLE Automation DATE,
 * bool to VARIANT_BOOL and object to VARIANT. Without PreserveSig, a failing HRESULT surfaces as
 * an exception, and a declared return value is the method's out-retval result. Most command
 * methods take a TryCount by reference and return an int.
 */
namespace TCPIPLedDisplay {
    /// <summary>
    /// ComImport means this declaration never creates the object. Casting an existing COM object to
    /// this type makes the runtime call QueryInterface with the GUID below, and an
    /// InvalidCastException follows if the object does not support it. The interface takes the
    /// default dual type, so calls go through vtable slots in declaration order. Reordering,
    /// removing or inserting members shifts every later slot and sends calls to the wrong unmanaged
    /// method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4304)))]
    [global::System.Runtime.InteropServices.GuidAttribute("91EC83F1-F705-4015-8742-FABB207A16EE")]
    public interface _NEtLedDisplay {
        /// <summary>
        /// The type is byte, so the value is limited to 0–255. Assigning a C# int needs an explicit
        /// cast, and in an unchecked context (byte)300 wraps to 44 before it reaches the object.
        /// The getter and setter carry the property's DispId, so late-bound callers reach both
        /// through that one id.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        byte DevAddress { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027077)]get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027077)][param: global::System.Runtime.InteropServices.InAttribute()]set; }

        /// <summary>
        /// A 16-bit signed value with a range of -32768 to 32767, so an int must be cast to short
        /// first. Each get or set is a separate call into the object, and the object decides what a
        /// set does.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        short TccDataDelay { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027076)]get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027076)][param: global::System.Runtime.InteropServices.InAttribute()]set; }

        /// <summary>
        /// The value crosses as a BSTR in both directions. The setter builds a temporary BSTR from
        /// the C# string for the call. The getter turns the returned BSTR into a new managed string
        /// and frees the unmanaged copy, so two reads give two distinct string instances.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string InitProtocolHead { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027075)][return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027075)][param: global::System.Runtime.InteropServices.InAttribute()][param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// Connect has no arguments and no return value, so the caller learns of a failure only
        /// through the exception the runtime raises from a failing HRESULT. Callers that must keep
        /// running should catch COMException around this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        void Connect();
        
        /// <summary>
        /// Like Connect, it reports failure only by throwing. It does not release the COM object:
        /// the runtime callable wrapper keeps its reference until the wrapper is collected or
        /// released with Marshal.ReleaseComObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        void Disconnect();
        
        /// <summary>
        /// There is no format check on the managed side. Any text assigned here, including text
        /// that is not an address, is passed to the object as a BSTR, and any validation is up to
        /// the object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string NetworkIP { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027074)][return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027074)][param: global::System.Runtime.InteropServices.InAttribute()][param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]set; }

        /// <summary>
        /// Declared as a 32-bit int, so values outside 0–65535 are not rejected by this declaration
        /// or by the marshaler. They pass unchanged to the object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        int NetworkPort { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027073)]get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027073)][param: global::System.Runtime.InteropServices.InAttribute()]set; }

        /// <summary>
        /// A read-write byte like DevAddress, and separate from the DeviceOnline method. Because
        /// callers can also set it, code that reads it should not assume only the object changed
        /// it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        byte OnlineFlag { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027072)]get; [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)][global::System.Runtime.InteropServices.DispIdAttribute(1745027072)][param: global::System.Runtime.InteropServices.InAttribute()]set; }

        /// <summary>
        /// The int result is the method's out-retval value, not the HRESULT, which is turned into
        /// an exception on failure. DevAddr is In and Out, so the caller must pass a byte variable;
        /// a ref int will not compile. The variable's current value is sent, and the variable holds
        /// whatever the object writes back. The metadata records 3 as TryCount's default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        int ReadAddress([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref byte DevAddr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// OldAddr and NewAddr are in-only bytes, each 0–255, so nothing the callee does to them
        /// reaches the caller. Only TryCount is copied back, and the int result comes from the
        /// out-retval slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        int WriteAddress([global::System.Runtime.InteropServices.InAttribute()] byte OldAddr, [global::System.Runtime.InteropServices.InAttribute()] byte NewAddr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// A DateTime marshals as an OLE Automation DATE, which is a double counting days. The
        /// conversion keeps no DateTimeKind and drops ticks finer than a millisecond, so a value
        /// read back will not always equal the one passed in. TimeVal is In as well as Out, so the
        /// initial value is also sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        int ReadTime([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref System.DateTime TimeVal, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// TimeVal is in-only and crosses as a DATE with no zone information. Passing DateTime.Now
        /// sends local time and DateTime.UtcNow sends UTC time, and the object cannot tell the two
        /// apart.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        int WriteTime([global::System.Runtime.InteropServices.InAttribute()] System.DateTime TimeVal, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// This group, from ReadAddress to LoadPlateRemain, declares TryCount as int, while the
        /// later underscore-suffixed members declare it as byte. A ref argument must match exactly,
        /// so one shared counter variable cannot serve both groups.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        int InitSystem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// The call is synchronous: the calling thread waits until the object returns or the
        /// runtime throws. If the caller reuses a TryCount variable, that variable can carry a
        /// value written back by this call into the next one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        int ClearProgram([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// This has the same shape as ClearProgram, with only a by-reference TryCount. Because
        /// TryCount is copied back, reset it before each call whenever the declared default of 3 is
        /// intended.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        int TestScreen([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// Mode is an in-only byte (0–255), and TryCount here is an int passed by reference. This
        /// method is a separate member from the OnlineFlag property, and calling it does not by
        /// itself change what this declaration reports for that property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        int DeviceOnline([global::System.Runtime.InteropServices.InAttribute()] byte Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// The only argument is the by-reference int TryCount. A failing HRESULT throws instead of
        /// returning, so the int result is meaningful only when the call completes normally.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809374)]
        int LoadAutoInfo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// This call carries no content itself. The only members here that accept area or program
        /// data are SetAreaInfo, SetProgramInfo and SetDisplayAreaContent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809375)]
        int LoadProgram([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// Both parameters are In and Out, with defaults of 2 for Mode and 3 for TryCount. Mode is
        /// a byte and TryCount an int, so each needs a variable of its own exact type, and both may
        /// hold new values after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        int LoadPlateRemain([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(2)))] ref byte Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(3)] ref int TryCount);
        
        /// <summary>
        /// Index is a 16-bit short. ptr_Area is an ordinary 32-bit int passed by value, and the
        /// marshaler does not treat it as an address. The bool result crosses as a VARIANT_BOOL,
        /// where 0 becomes false and any other value becomes true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        bool SetAreaInfo([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] int ptr_Area);
        
        /// <summary>
        /// This takes a single int by value and returns a VARIANT_BOOL mapped to bool. It takes no
        /// TryCount, so there is nothing for the object to write back to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        bool SetProgramInfo([global::System.Runtime.InteropServices.InAttribute()] int ptr_Pro);
        
        /// <summary>
        /// Index uses the same short type as SetAreaInfo's Index. New_Content is sent as a
        /// temporary BSTR. Because the method is void, a failure reaches the caller only as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        void SetDisplayAreaContent([global::System.Runtime.InteropServices.InAttribute()] short Index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string New_Content);
        
        /// <summary>
        /// The name is lower-case as declared, and C# callers must match that case exactly. The
        /// result crosses as a VARIANT_BOOL: VARIANT_TRUE (-1) becomes true and 0 becomes false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        bool status();
        
        /// <summary>
        /// Mode is a byte passed by reference with a recorded default of 0, and the object can
        /// write a new value back into it. The bool result is the out-retval value, and a failing
        /// HRESULT throws instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        bool StartSearch([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(0)))] ref byte Mode);
        
        /// <summary>
        /// This method takes nothing and returns nothing, so it gives no status value. Any failure
        /// arrives as a COMException from the runtime.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        void StopSearch();
        
        /// <summary>
        /// The four address strings are in-only BSTRs, and NewPort is a 32-bit int. MacStr is In
        /// and Out, so its current text is sent, and afterward the caller's variable holds a new
        /// managed string built from whatever BSTR the object leaves there. The int result is the
        /// out-retval value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809383)]
        int WriteIpInfo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OldIPStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewIpStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewMaskStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewGateStr, [global::System.Runtime.InteropServices.InAttribute()] int NewPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string MacStr);
        
        /// <summary>
        /// DataStr goes out as a BSTR and DelayPv as a short, so delays above 32767 need a
        /// different call. The returned BSTR becomes a new managed string, and a null BSTR comes
        /// back as a null reference.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809397)]
        string SendData2Dev_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.InAttribute()] short DelayPv);
        
        /// <summary>
        /// This method takes no arguments and returns a BSTR converted to a managed string. A null
        /// BSTR arrives as null, so check for null before using the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809398)]
        string ReceiveDataFCom_();
        
        /// <summary>
        /// MacStr is in-only, so the caller's string is not changed. Because the method is void,
        /// success cannot be confirmed from the return value, and failure shows only as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809400)]
        void RestartByUDP([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string MacStr);
        
        /// <summary>
        /// A C# bool crosses as a VARIANT_BOOL: true is sent as -1 and false as 0. The object
        /// receives no other values from this parameter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809403)]
        void SetAutoAdjustTime([global::System.Runtime.InteropServices.InAttribute()] bool AutoFlag);
        
        /// <summary>
        /// The BSTR result is converted to a string without any parsing. Callers that need an
        /// IPAddress must parse it themselves and handle a null or unparsable result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809404)]
        string GetLocalMachineIP();
        
        /// <summary>
        /// This starts the members whose TryCount is a byte with a default of (byte)3. Callers need
        /// a byte variable for it, and an int counter will not bind to this ref parameter. xsd is
        /// an in-only byte (0–255).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809406)]
        int SetXsd_([global::System.Runtime.InteropServices.InAttribute()] byte xsd, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Mode is an in-only byte. TryCount is a byte passed by reference, and the object may
        /// change it. The int result comes back through out-retval.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809408)]
        int SetWelcomeInfo_([global::System.Runtime.InteropServices.InAttribute()] byte Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Mode is a short while TryCount is a byte, so one call mixes two widths. A literal Mode
        /// fits without a cast, but an int variable must be cast with (short), and in an unchecked
        /// context (short)40000 wraps to -25536.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809410)]
        int OpenTheBrake_([global::System.Runtime.InteropServices.InAttribute()] short Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// CommandDx is an in-only byte and DataStr a temporary BSTR, sent in that order. This is
        /// one of the few byte-TryCount members that takes both a numeric code and text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809438)]
        int PlaySpeech_([global::System.Runtime.InteropServices.InAttribute()] byte CommandDx, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The only argument is the byte TryCount. The members ending in 2002SE_ each take at most
        /// two int values before TryCount, and CzkOut2002SE_ is the only one that takes two.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        int LskIn2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Money is a 32-bit whole number, so a fractional amount must be converted before the
        /// call. Negative values are not rejected by this declaration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809440)]
        int LskOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] int Money, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Days is a 32-bit int passed by value, and the marshaler does not range-check it.
        /// Negative or zero values reach the object as given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809441)]
        int YkIn2002SE_([global::System.Runtime.InteropServices.InAttribute()] int Days, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The signature is identical to YkIn2002SE_, with the same int Days and byte TryCount, but
        /// this is a separate vtable slot and DispId. Calling one in place of the other compiles
        /// without any warning.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        int YkOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] int Days, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This mirrors LskOut2002SE_, with a single int Money, but sits in a different slot. Only
        /// the member name decides which unmanaged method runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809443)]
        int CzkIn2002SE_([global::System.Runtime.InteropServices.InAttribute()] int Money, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// PayMoney and Remain are both ints in that order, so swapping them compiles silently.
        /// Named arguments make the order explicit, as in CzkOut2002SE_(PayMoney: 500, Remain:
        /// 1200, TryCount: ref t) with t declared as byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809444)]
        int CzkOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] int PayMoney, [global::System.Runtime.InteropServices.InAttribute()] int Remain, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// From here through ReadCardPosInValid2002SE_, each member takes only the byte TryCount.
        /// These members differ only in which slot and DispId they invoke, so the member name is
        /// the whole command.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809445)]
        int NoMoneyInOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This has the same shape as NoMoneyInOut2002SE_. Because TryCount is copied back, reset a
        /// shared counter between consecutive calls in this group.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809446)]
        int NoDayCountInOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// No data is passed besides TryCount. A failing HRESULT throws, so the int result is only
        /// seen when the object reports success at the COM level.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809447)]
        int NoIn2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This has the same shape as NoIn2002SE_ but occupies the next slot. Confusing the two
        /// compiles silently, as with every parameterless pair in this group.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809448)]
        int NoOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Only TryCount crosses. The int result is the out-retval value, and any meaning it
        /// carries comes from the object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809449)]
        int InvalidCardInOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This has the same single byte-ref shape. The calling thread waits until the object
        /// returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809450)]
        int HaveNoCard2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Only the by-reference byte TryCount is passed, and its default of 3 is recorded in the
        /// metadata.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809451)]
        int ReadCardValid2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This has the same shape as its neighbours. Because the call is synchronous, a slow
        /// object response holds up the thread that made the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809452)]
        int HandInCard2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Only TryCount crosses. As with every member in this group, a COM-level failure appears
        /// as an exception rather than as a particular return value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809453)]
        int ForbidReadCard2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This takes the single by-reference byte TryCount. Its result is an int from the
        /// out-retval slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809454)]
        int NoHandInFee2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This has the same shape as TimeOut2002SE_ just below, so the member name alone selects
        /// between them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809455)]
        int NoTimeOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Only TryCount is passed. It is In as well as Out, so the value the caller passes in is
        /// also sent to the object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809456)]
        int TimeOut2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This is the last of the parameterless 2002SE_ members. Only the byte TryCount crosses,
        /// in both directions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809457)]
        int ReadCardPosInValid2002SE_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// DataStr is sent as a temporary BSTR that the marshaler frees after the call. TryCount is
        /// a byte passed by reference with a default of 3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809458)]
        int SetTCSound_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// No data is passed besides TryCount. The int result comes back through out-retval, and
        /// failures throw.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809459)]
        int PlayFullSet_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The arguments are CarNoStr as a BSTR, Days as an int and Mode as a byte, in that order,
        /// followed by TryCount. Sound_New_YKCarNoAndDays_ declares exactly the same list.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809460)]
        int SoundYKCarNoAndDays_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] int Days, [global::System.Runtime.InteropServices.InAttribute()] byte Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// CarNoStr is the only data argument and is sent as an in-only BSTR.
        /// Sound_New_LSKCarNoAndDays_ has the same signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809461)]
        int SoundLSKCarNoAndDays_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Here TimeVal is a plain int, not a DateTime as in ReadTime and WriteTime, so nothing is
        /// converted to a DATE. TimeVal and MoneyPv are adjacent ints, and swapping them compiles
        /// without warning.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809462)]
        int SoundCarTimeMoney_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] int TimeVal, [global::System.Runtime.InteropServices.InAttribute()] int MoneyPv, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Only TryCount crosses. The int result and any exception are the caller's only feedback
        /// from this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809463)]
        int CarPlateError_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The result is a VARIANT converted to object, and its managed type follows the VARIANT's
        /// type tag: VT_I4 becomes a boxed int, VT_BSTR a string and VT_EMPTY null. Use
        /// Convert.ToInt32 rather than an (int) unboxing cast, because unboxing a boxed short as
        /// int throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809524)]
        object OpenOrCloseTheDoor_([global::System.Runtime.InteropServices.InAttribute()] byte Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// Level is an in-only byte (0–255). Any limit tighter than that range is up to the object,
        /// not this declaration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809586)]
        int SetSoundLevel_([global::System.Runtime.InteropServices.InAttribute()] byte Level, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This takes a 32-bit int and returns nothing. The call is synchronous, so the calling
        /// thread stays inside it until the object returns.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809651)]
        void msDelay([global::System.Runtime.InteropServices.InAttribute()] int msval);
        
        /// <summary>
        /// PayMoney is an object marshaled as a VARIANT, so its boxed type decides what the object
        /// receives: 5 goes as VT_I4, 5.0 as VT_R8, a string as VT_BSTR and null as VT_EMPTY.
        /// RemainMoney and TimeVal are ints, and InOutFlag is a byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809710)]
        int SoundCZKCarNoAndMoney_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] int RemainMoney, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object PayMoney, [global::System.Runtime.InteropServices.InAttribute()] int TimeVal, [global::System.Runtime.InteropServices.InAttribute()] byte InOutFlag, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This has exactly the parameter list of SoundCZKCarNoAndMoney_, including the VARIANT
        /// PayMoney, but is a separate member with its own DispId and slot. Callers must choose
        /// between the two explicitly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809778)]
        int Sound_New_CZKCarNoAndMoney_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] int RemainMoney, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object PayMoney, [global::System.Runtime.InteropServices.InAttribute()] int TimeVal, [global::System.Runtime.InteropServices.InAttribute()] byte InOutFlag, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The parameter list matches SoundYKCarNoAndDays_: a string, an int Days and a byte Mode,
        /// then TryCount. Only the slot differs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809780)]
        int Sound_New_YKCarNoAndDays_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] int Days, [global::System.Runtime.InteropServices.InAttribute()] byte Mode, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The parameter list matches SoundLSKCarNoAndDays_, with just CarNoStr and TryCount. It is
        /// invoked through a different slot.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809782)]
        int Sound_New_LSKCarNoAndDays_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// The parameter list matches SoundCarTimeMoney_, with TimeVal and MoneyPv as adjacent
        /// ints, so argument order must be kept by hand here too.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809784)]
        int Sound_New_CarTimeMoney_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.InAttribute()] int TimeVal, [global::System.Runtime.InteropServices.InAttribute()] int MoneyPv, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// DataStr is sent as an in-only BSTR. TryCount is a byte passed by reference with a
        /// default of 3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809855)]
        int SSetCompany_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// sTime and Etime cross as DATE values, and nothing on the managed side checks that sTime
        /// precedes Etime. Its TryCount default is 1, the only TryCount default in this interface
        /// that is not 3.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809856)]
        int SLoadLedInfo_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string LedStr, [global::System.Runtime.InteropServices.InAttribute()] System.DateTime sTime, [global::System.Runtime.InteropServices.InAttribute()] System.DateTime Etime, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(1)))] ref byte TryCount);
        
        /// <summary>
        /// Unlike SSetCompany_, this takes no data, only TryCount. Its int result comes back
        /// through out-retval.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809857)]
        int SCancelSetCompany_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// This takes only TryCount, and its default is 3, not the 1 recorded on SLoadLedInfo_.
        /// Code that relies on defaults therefore sends different counts to these two members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809858)]
        int SCancelLedInfo_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
        
        /// <summary>
        /// DataStr is sent as a BSTR. This is the last declared slot, so any member added after it
        /// must match the object's own vtable layout at that position, or calls will reach the
        /// wrong unmanaged method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809933)]
        int PlayAndShowCarNo_([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(((byte)(3)))] ref byte TryCount);
    }
}
