/*
 * Declares the managed view of an existing COM automation interface so .NET code can call a COM
 * object through the runtime's interop layer. Every member is a runtime-supplied stub with no
 * managed body: a call crosses into the COM object, and any state behind the properties and
 * methods lives there, not in managed code. Strings cross as BSTR, bool as VARIANT_BOOL, DateTime
 * as an OLE Automation DATE and object as VARIANT. Most methods end with an optional in/out retry
 * counter, typed int in the first group and byte from SetXsd_ onward. The missing-XML-comment
 * warning is switched off for the public members here and restored after the namespace.
 */
#pragma warning disable CS1591


namespace TCPIPLedDisplay
{
    /// <summary>
    /// FHidden only hides the interface in type-library browsers and does not change how calls are
    /// made. The Guid must stay the exact interface ID the COM object answers to in QueryInterface;
    /// casting a wrapper to this interface throws InvalidCastException when the object does not
    /// report it. With no InterfaceType attribute the runtime treats the interface as dual and
    /// calls members through vtable slots that follow IDispatch's, in declaration order. Adding,
    /// removing or reordering any member or accessor shifts every later slot, and calls then land
    /// on the wrong COM method.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.Guid("E3727A45-9DA4-49C6-BC67-DF0D7DBBB658")]
    [global::System.Runtime.InteropServices.ComImport]
    public interface NEtLedDisplay___v0
    {
        /// <summary>
        /// The first vtable slot after IUnknown's three and IDispatch's four methods belongs to
        /// this getter: slot 7 counting from zero, with the setter at 8. The property and both
        /// accessors carry the same DispId because IDispatch tells a read from a write by invoke
        /// kind, not by ID. The byte type limits the value to 0–255, so an int variable holding
        /// 260, cast to byte in the default unchecked context, arrives as 4.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027077)]
        byte DevAddress
        {
            // PreserveSig is not set, so the runtime checks the HRESULT. A failure code from the
            // COM object is thrown as an exception, and the byte callers receive is the method's
            // retval.
            [global::System.Runtime.InteropServices.DispId(1745027077)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // [In] on the value copies it to the COM side only, and nothing flows back from the
            // call. This setter sits in slot 8, directly after the getter, because the accessors
            // are laid out in the order they are written.
            [global::System.Runtime.InteropServices.DispId(1745027077)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The value is a 16-bit signed value in the range -32768 to 32767, passed without
        /// conversion in either direction. Its accessors take slots 9 and 10, continuing the count
        /// from DevAddress.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027076)]
        short TccDataDelay
        {
            // Like every getter in this interface, this one takes no arguments and hands back the
            // COM retval. A failing HRESULT turns into an exception instead of a default value.
            [global::System.Runtime.InteropServices.DispId(1745027076)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // Changing this setter's parameter type to int would change the slot's signature while
            // the COM side still expects a 16-bit argument, so the declared type has to match the
            // COM definition exactly.
            [global::System.Runtime.InteropServices.DispId(1745027076)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The property reads and writes a string through BSTR marshaling in both directions. Its
        /// accessors are slots 11 and 12.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027075)]
        string InitProtocolHead
        {
            // The marshaler builds a managed string from the returned BSTR and frees the BSTR, so
            // callers hold an ordinary string and own no unmanaged memory. A null BSTR comes back
            // as a null string.
            [global::System.Runtime.InteropServices.DispId(1745027075)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The managed string is copied into a newly allocated BSTR for the call and freed by
			// the marshaler afterwards. Both [In] and MarshalAs must stay on the value parameter
			// for the string to cross as a BSTR.
			[global::System.Runtime.InteropServices.DispId(1745027075)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// It takes and returns nothing, so a failing HRESULT, thrown as an exception, is the only
        /// sign of trouble. Its DispId is far from the property IDs, and the dispatch IDs follow no
        /// declaration order, so the vtable position comes from where this line sits, slot 13.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809353)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Connect();

        /// <summary>
        /// It has no arguments and no result, like Connect. The two sit between InitProtocolHead's
        /// setter and NetworkIP's getter at slot 14, so moving either one shifts every member below
        /// them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809354)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Disconnect();

        /// <summary>
        /// The property carries a string as a BSTR both ways, in slots 15 and 16. Nothing in the
        /// declaration checks the text's format; whatever string is assigned reaches the COM object
        /// as is.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027074)]
        string NetworkIP
        {
            // Attribute order on an accessor has no effect, so return: before MethodImpl here
            // behaves the same as the other getters. The returned BSTR becomes a managed string,
            // and a null BSTR becomes null.
            [global::System.Runtime.InteropServices.DispId(1745027074)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // The value is marshaled in only, as a temporary BSTR freed after the call returns.
            [global::System.Runtime.InteropServices.DispId(1745027074)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The value is a 32-bit signed int. Nothing here restricts it to 0–65535, so any port
        /// range check is left to the COM object or the caller. Its accessors are slots 17 and 18.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027073)]
        int NetworkPort
        {
            // The getter passes the int retval straight through after the HRESULT check.
            [global::System.Runtime.InteropServices.DispId(1745027073)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // The setter takes the value by value with [In], so the caller's variable is never
            // modified.
            [global::System.Runtime.InteropServices.DispId(1745027073)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// The last property, a byte, in slots 19 and 20. Methods start after it, so the next
        /// declaration is slot 21.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1745027072)]
        byte OnlineFlag
        {
            // Any value 0–255 the COM object holds comes back unchanged, and no conversion to bool
            // happens here.
            [global::System.Runtime.InteropServices.DispId(1745027072)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // Values above 255 can't be passed without a cast; an int variable holding 257 casts
            // to 1 in the default unchecked context.
            [global::System.Runtime.InteropServices.DispId(1745027072)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [param: global::System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// DevAddr is [In, Out] by ref: the caller's byte is sent, and whatever the COM object
        /// writes is copied back into the same variable. TryCount is optional with default 3.
        /// Because this is a ComImport interface, C# accepts ReadAddress(ref addr) and passes 3
        /// through a hidden temporary, whose written-back value is then lost. Passing ref n with n
        /// = 5 sends 5 and leaves n holding the callee's value afterward. The int result is the
        /// retval, not the HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809366)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int ReadAddress([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref byte DevAddr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// OldAddr and NewAddr are both bytes passed by value, so swapping them still compiles and
        /// only the argument order tells them apart. TryCount is the same int in/out counter with
        /// default 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809367)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int WriteAddress([global::System.Runtime.InteropServices.In] byte OldAddr, [global::System.Runtime.InteropServices.In] byte NewAddr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// DateTime is marshaled as an OLE Automation DATE, sent in and copied back by ref. A DATE
        /// carries no time zone, so the value returned in TimeVal has DateTimeKind.Unspecified
        /// whatever Kind the caller passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809368)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int ReadTime([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] ref global::System.DateTime TimeVal, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// TimeVal goes over as a DATE by value. The conversion does not adjust for Kind, so a UTC
        /// DateTime is sent as its clock reading with no shift to local time.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809369)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int WriteTime([global::System.Runtime.InteropServices.In] global::System.DateTime TimeVal, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// The only parameter is the optional in/out TryCount, so InitSystem() with no arguments
        /// sends 3. The int retval comes back as the result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809370)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int InitSystem([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// This has the same single-counter signature as InitSystem. A caller reusing one int
        /// variable for several of these calls must reset it each time, because every call may
        /// leave a different value in it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809371)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int ClearProgram([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// It takes only the optional int counter and returns an int. Omitting the counter always
        /// sends 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809372)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int TestScreen([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// Mode is a required byte passed by value. The optional TryCount comes after it, so
        /// DeviceOnline(m) is valid and sends m with a counter of 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809373)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DeviceOnline([global::System.Runtime.InteropServices.In] byte Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// This has the counter-only pattern again, with int TryCount and an int result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809374)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int LoadAutoInfo([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// It takes the optional in/out int counter only. The DispIds of this group rise by one per
        /// member, but slot order still follows the declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809375)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int LoadProgram([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// Both parameters are optional and [In, Out] by ref: Mode defaults to 2 and TryCount to 3.
        /// LoadPlateRemain() sends 2 and 3; supplying only a Mode variable keeps TryCount at 3. Any
        /// value the COM side writes back into Mode replaces the caller's byte when a variable was
        /// passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809376)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int LoadPlateRemain([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)2)] ref byte Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(3)] ref int TryCount);
        /// <summary>
        /// Index is a 16-bit short and ptr_Area a 32-bit int, both by value. The bool result
        /// crosses as VARIANT_BOOL and arrives as true or false. It has no retry counter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809377)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool SetAreaInfo([global::System.Runtime.InteropServices.In] short Index, [global::System.Runtime.InteropServices.In] int ptr_Area);
        /// <summary>
        /// The single int argument is passed by value. The bool result is converted from
        /// VARIANT_BOOL, and a failing HRESULT still throws rather than yielding false.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809378)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool SetProgramInfo([global::System.Runtime.InteropServices.In] int ptr_Pro);
        /// <summary>
        /// It returns nothing. Index is a short and New_Content is marshaled as a temporary BSTR.
        /// Errors surface only as exceptions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809379)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SetDisplayAreaContent([global::System.Runtime.InteropServices.In] short Index, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string New_Content);
        /// <summary>
        /// The lower-case name is used as it stands. For vtable calls only the slot and signature
        /// matter, not the C# name, while late-bound callers looking it up by name depend on it. It
        /// returns a bool through VARIANT_BOOL with no arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809380)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool status();
        /// <summary>
        /// Mode is optional with default 0 and passed [In, Out] by ref, so StartSearch() sends 0. A
        /// passed variable receives any value the COM object writes. The bool result is the retval.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809381)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool StartSearch([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)0)] ref byte Mode);
        /// <summary>
        /// It has no parameters and no result. Its slot comes directly after StartSearch's.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809382)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void StopSearch();
        /// <summary>
        /// The four address strings are separate [In] BSTR parameters of the same type, so the
        /// compiler can't catch them being given in the wrong order. NewPort is an int by value.
        /// MacStr is optional and [In, Out] by ref as a BSTR: the caller's string is sent, and the
        /// variable is replaced by a new managed string built from the BSTR that comes back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809383)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int WriteIpInfo([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string OldIPStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewIpStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewMaskStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string NewGateStr, [global::System.Runtime.InteropServices.In] int NewPort, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue(""), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string MacStr);
        /// <summary>
        /// DataStr goes in as a BSTR and DelayPv as a 16-bit short. The result is a BSTR converted
        /// to a managed string, null if the COM side returns a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809397)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string SendData2Dev_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.In] short DelayPv);
        /// <summary>
        /// It takes no arguments. The string result is built from the returned BSTR, which the
        /// marshaler frees, so the caller just holds the managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809398)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string ReceiveDataFCom_();
        /// <summary>
        /// MacStr is sent in only as a BSTR, and there is no result. Unlike WriteIpInfo's MacStr,
        /// nothing is copied back here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809400)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RestartByUDP([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string MacStr);
        /// <summary>
        /// The bool argument is marshaled as VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809403)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void SetAutoAdjustTime([global::System.Runtime.InteropServices.In] bool AutoFlag);
        /// <summary>
        /// It takes no arguments and returns a BSTR turned into a managed string.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809404)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		string GetLocalMachineIP();
        /// <summary>
        /// From here TryCount is a byte, not an int. Because by-ref arguments must match exactly,
        /// passing an int variable with ref does not compile, and callers need a byte variable or
        /// must omit it to get 3. The xsd argument is a byte passed by value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809406)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SetXsd_([global::System.Runtime.InteropServices.In] byte xsd, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Mode is a required byte, and the byte TryCount is optional with default 3. It returns an
        /// int retval.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809408)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SetWelcomeInfo_([global::System.Runtime.InteropServices.In] byte Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Mode is a short here, unlike the byte Mode elsewhere in the interface. A byte variable
        /// widens implicitly, but the COM side receives a 16-bit argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809410)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int OpenTheBrake_([global::System.Runtime.InteropServices.In] short Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// CommandDx is a byte by value and DataStr an [In] BSTR, followed by the optional byte
        /// counter. The DispId jumps from the previous member's, and IDs run one per member from
        /// here through CarPlateError_.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809438)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int PlaySpeech_([global::System.Runtime.InteropServices.In] byte CommandDx, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Its only parameter is the optional byte counter, so LskIn2002SE_() sends 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809439)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int LskIn2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Money is a 32-bit int by value ahead of the byte counter, and the full int range is
        /// allowed by the declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809440)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int LskOut2002SE_([global::System.Runtime.InteropServices.In] int Money, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Days is an int by value, and the counter is an optional byte defaulting to 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809441)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int YkIn2002SE_([global::System.Runtime.InteropServices.In] int Days, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It has the same shape as YkIn2002SE_ but its own slot, so the two can be swapped at a
        /// call site without a compile error.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809442)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int YkOut2002SE_([global::System.Runtime.InteropServices.In] int Days, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Money is an int by value, then the optional in/out byte counter, with an int result.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809443)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int CzkIn2002SE_([global::System.Runtime.InteropServices.In] int Money, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// PayMoney and Remain are both ints by value, so their order is checked only by position.
        /// CzkOut2002SE_(r, p) compiles as readily as CzkOut2002SE_(p, r).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809444)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int CzkOut2002SE_([global::System.Runtime.InteropServices.In] int PayMoney, [global::System.Runtime.InteropServices.In] int Remain, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// This is the first of a run of counter-only members. Each takes just the optional byte
        /// TryCount and returns an int, so they differ only by slot and DispId.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809445)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int NoMoneyInOut2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It is counter-only. A byte variable passed here may hold a new value afterward, because
        /// the counter is copied back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809446)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int NoDayCountInOut2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes the optional byte counter alone and returns the int retval.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809447)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int NoIn2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// This has the counter-only signature. Omitting the argument sends 3 through a temporary.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809448)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int NoOut2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes just the optional in/out byte counter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809449)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int InvalidCardInOut2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It is counter-only with an int result, and a failing HRESULT throws.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809450)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int HaveNoCard2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes the optional byte counter, default 3, and returns an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809451)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int ReadCardValid2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// This is another counter-only member, in the slot directly after ReadCardValid2002SE_.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809452)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int HandInCard2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes only the optional in/out byte counter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809453)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int ForbidReadCard2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It is counter-only and returns an int retval.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809454)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int NoHandInFee2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes the optional byte counter alone, and its DispId is one above the previous
        /// member's.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809455)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int NoTimeOut2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// This has the counter-only signature, with the same default of 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809456)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int TimeOut2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It is the last of the counter-only run before a string-taking member.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809457)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int ReadCardPosInValid2002SE_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// DataStr is an [In] BSTR, followed by the optional byte counter. A null string is sent as
        /// a null BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809458)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SetTCSound_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes only the optional byte counter and returns an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809459)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int PlayFullSet_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// CarNoStr is a BSTR, Days an int and Mode a byte, all by value, then the optional
        /// counter. Mode is required here because the optional counter follows it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809460)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SoundYKCarNoAndDays_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In] int Days, [global::System.Runtime.InteropServices.In] byte Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Apart from the counter, it takes only CarNoStr, with no days argument.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809461)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SoundLSKCarNoAndDays_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// TimeVal and MoneyPv are two ints by value, so their order is not checked by the
        /// compiler. CarNoStr is sent as a BSTR.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809462)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SoundCarTimeMoney_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In] int TimeVal, [global::System.Runtime.InteropServices.In] int MoneyPv, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It is counter-only, and it closes the run of consecutive DispIds.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809463)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int CarPlateError_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// The result is marshaled as a VARIANT, so the caller gets a boxed managed value chosen by
        /// the VARIANT's type. VT_I4 becomes a boxed int, VT_BSTR a string and VT_EMPTY null, so
        /// check the type before unboxing. Mode is a byte by value, and the counter is the optional
        /// byte.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809524)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		object OpenOrCloseTheDoor_([global::System.Runtime.InteropServices.In] byte Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Level is a byte by value, from 0 to 255 by its type. The optional counter follows with
        /// its default of 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809586)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SetSoundLevel_([global::System.Runtime.InteropServices.In] byte Level, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes an int msval by value and returns nothing. Like every call here it does not
        /// return to the caller until the COM method finishes.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809651)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void msDelay([global::System.Runtime.InteropServices.In] int msval);
        /// <summary>
        /// PayMoney is an object marshaled as a VARIANT whose type follows the boxed value: 12
        /// becomes VT_I4, 12.5 VT_R8, a string VT_BSTR and null VT_EMPTY. RemainMoney and TimeVal
        /// are ints and InOutFlag a byte, all by value, then the optional byte counter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809710)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SoundCZKCarNoAndMoney_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In] int RemainMoney, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object PayMoney, [global::System.Runtime.InteropServices.In] int TimeVal, [global::System.Runtime.InteropServices.In] byte InOutFlag, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It has exactly the same parameter list as SoundCZKCarNoAndMoney_, with its own DispId
        /// and slot, so calling one in place of the other compiles without warning. PayMoney is
        /// again passed as a VARIANT built from the boxed value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809778)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int Sound_New_CZKCarNoAndMoney_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In] int RemainMoney, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object PayMoney, [global::System.Runtime.InteropServices.In] int TimeVal, [global::System.Runtime.InteropServices.In] byte InOutFlag, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Its signature matches SoundYKCarNoAndDays_: a BSTR, an int, a required byte Mode and the
        /// optional byte counter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809780)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int Sound_New_YKCarNoAndDays_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In] int Days, [global::System.Runtime.InteropServices.In] byte Mode, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Its signature matches SoundLSKCarNoAndDays_: only CarNoStr and the optional byte
        /// counter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809782)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int Sound_New_LSKCarNoAndDays_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// Its signature matches SoundCarTimeMoney_. TimeVal and MoneyPv are both ints, so only
        /// their position distinguishes them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809784)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int Sound_New_CarTimeMoney_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string CarNoStr, [global::System.Runtime.InteropServices.In] int TimeVal, [global::System.Runtime.InteropServices.In] int MoneyPv, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// DataStr goes in as a BSTR, with the optional byte counter after it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809855)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SSetCompany_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// LedStr is a BSTR, and sTime and Etime are DateTimes sent by value as DATE values with no
        /// time zone, so swapping them still compiles. TryCount defaults to 1 here rather than 3,
        /// so SLoadLedInfo_(s, a, b) sends a counter of 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809856)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SLoadLedInfo_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string LedStr, [global::System.Runtime.InteropServices.In] global::System.DateTime sTime, [global::System.Runtime.InteropServices.In] global::System.DateTime Etime, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)1)] ref byte TryCount);
        /// <summary>
        /// It is counter-only, with the usual default of 3.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809857)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SCancelSetCompany_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// It takes only the optional byte counter and returns an int retval.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809858)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int SCancelLedInfo_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
        /// <summary>
        /// DataStr is an [In] BSTR and TryCount the optional byte counter. This is the last
        /// declared member, so a new member appended after it is the only change that leaves every
        /// existing slot where it is.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(1610809933)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int PlayAndShowCarNo_([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string DataStr, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.DefaultParameterValue((byte)3)] ref byte TryCount);
    }
}

#pragma warning restore CS1591
