#pragma warning disable 1591

namespace TCPIPLedDisplay
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and Guid tell the runtime to QueryInterface for this IID when the COM object is
    /// cast to the interface. With no InterfaceType attribute, the interface is treated as dual and
    /// calls go through the vtable, not by name. The declared order of members and accessors must
    /// therefore match the native layout exactly, or a call will reach a different native method.
    /// TypeLibType only records the type library's hidden flag.
    /// </summary>
    [ComImport()]
    [Guid("BFF7CE16-F25F-4218-83C4-971436589377")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface NEtLedDisplay___v2
    {
        
        /// <summary>
        /// The get and put accessors carry the property's own DispId, because IDispatch uses one
        /// dispatch id for both directions of a property. Only late-bound callers use these ids.
        /// </summary>
        [DispId(1745027077)]
        byte DevAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
            // The setter takes the new byte by value. Keep get declared before set, since each
            // accessor fills its own vtable slot in this order.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The value is a 16-bit signed value in both directions, so values beyond plus or minus
        /// 32767 cannot be passed.
        /// </summary>
        [DispId(1745027076)]
        short TccDataDelay
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The value is marshaled as a BSTR both ways. The getter returns a new managed string
        /// built from the BSTR that native code hands back.
        /// </summary>
        [DispId(1745027075)]
        string InitProtocolHead
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Connect takes no arguments and has no return value. Without PreserveSig, a failing
        /// HRESULT from native code is raised as a COMException, which makes an exception the only
        /// error signal here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        void Connect();
        
        /// <summary>
        /// Like Connect, any failure surfaces only as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        void Disconnect();
        
        /// <summary>
        /// The address is held as a BSTR string and is not parsed or checked on the managed side.
        /// </summary>
        [DispId(1745027074)]
        string NetworkIP
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A 32-bit integer, so the interface itself puts no limit on it to fit a port range.
        /// </summary>
        [DispId(1745027073)]
        int NetworkPort
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is a byte that callers can both read and write. Its meaning is defined by the
        /// native object.
        /// </summary>
        [DispId(1745027072)]
        byte OnlineFlag
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DevAddr is in/out, so the native side can write its result back into the caller's byte
        /// variable. TryCount is optional with a default of 3, and it too is passed by reference,
        /// so its value may change after the call. The int return is the native method's retval;
        /// the HRESULT is turned into an exception instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        int ReadAddress([In()] [Out()] ref byte DevAddr, [Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// Both addresses go in by value. Only TryCount comes back by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        int WriteAddress([In()] byte OldAddr, [In()] byte NewAddr, [Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// TimeVal crosses as an OLE DATE in both directions, so the DateTime read back has DATE
        /// precision and no DateTimeKind information.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        int ReadTime([In()] [Out()] ref DateTime TimeVal, [Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// The time is passed by value as an OLE DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        int WriteTime([In()] DateTime TimeVal, [Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// This is the first of several commands that take only the optional int TryCount (default
        /// 3) and return an int status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        int InitSystem([Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        int ClearProgram([Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        int TestScreen([Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// Mode is a byte passed by value ahead of the optional TryCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        int DeviceOnline([In()] byte Mode, [Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        int LoadAutoInfo([Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        int LoadProgram([Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// Both parameters are optional and by reference. Mode defaults to 2 and TryCount to 3, and
        /// the native side may rewrite either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        int LoadPlateRemain([Optional] [DefaultParameterValue((byte)2)] [In()] [Out()] ref byte Mode, [Optional] [DefaultParameterValue(3)] [In()] [Out()] ref int TryCount);
        
        /// <summary>
        /// Index is a 16-bit value and ptr_Area is a 32-bit int. The bool result is marshaled from
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        bool SetAreaInfo([In()] short Index, [In()] int ptr_Area);
        
        /// <summary>
        /// This takes a single 32-bit int and returns bool marshaled from VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        bool SetProgramInfo([In()] int ptr_Pro);
        
        /// <summary>
        /// The content goes in as a BSTR for the area chosen by the 16-bit Index. No result is
        /// returned, so only an exception signals failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        void SetDisplayAreaContent([In()] short Index, [In(), MarshalAs(UnmanagedType.BStr)] string New_Content);
        
        /// <summary>
        /// The lowercase name does not affect binding. Only its slot position and DispId matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        bool status();
        
        /// <summary>
        /// Mode is optional with a default of 0 and is passed by reference. The bool result comes
        /// from VARIANT_BOOL. StopSearch follows in the next slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809381)]
        bool StartSearch([Optional] [DefaultParameterValue((byte)0)] [In()] [Out()] ref byte Mode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        void StopSearch();
        
        /// <summary>
        /// The four address strings and the port go in by value. MacStr is an optional in/out BSTR,
        /// so the native side can replace the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809383)]
        int WriteIpInfo([In(), MarshalAs(UnmanagedType.BStr)] string OldIPStr, [In(), MarshalAs(UnmanagedType.BStr)] string NewIpStr, [In(), MarshalAs(UnmanagedType.BStr)] string NewMaskStr, [In(), MarshalAs(UnmanagedType.BStr)] string NewGateStr, [In()] int NewPort, [Optional] [DefaultParameterValue("")] [In(), MarshalAs(UnmanagedType.BStr)] [Out()] ref string MacStr);
        
        /// <summary>
        /// This sends DataStr with a 16-bit DelayPv and returns the native reply as a new string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809397)]
        string SendData2Dev_([In(), MarshalAs(UnmanagedType.BStr)] string DataStr, [In()] short DelayPv);
        
        /// <summary>
        /// Takes no arguments and returns whatever BSTR the native side produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809398)]
        string ReceiveDataFCom_();
        
        /// <summary>
        /// Takes only the MAC text as a BSTR. No status is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        void RestartByUDP([In(), MarshalAs(UnmanagedType.BStr)] string MacStr);
        
        /// <summary>
        /// AutoFlag is marshaled as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        void SetAutoAdjustTime([In()] bool AutoFlag);
        
        /// <summary>
        /// The address text comes back as a BSTR. It is not validated on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(1610809404)]
        string GetLocalMachineIP();
        
        /// <summary>
        /// From here on, TryCount is a byte rather than an int. When the argument is passed
        /// explicitly, callers must supply a byte variable, and an int will not compile against
        /// these members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809406)]
        int SetXsd_([In()] byte xsd, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809408)]
        int SetWelcomeInfo_([In()] byte Mode, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Mode here is a 16-bit short, unlike the byte Mode parameters elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809410)]
        int OpenTheBrake_([In()] short Mode, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// CommandDx and DataStr go in by value, followed by the optional byte TryCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809438)]
        int PlaySpeech_([In()] byte CommandDx, [In(), MarshalAs(UnmanagedType.BStr)] string DataStr, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// This starts a run of 2002SE_ commands. Each takes at most one or two int values before
        /// the optional byte TryCount and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809439)]
        int LskIn2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Money is a 32-bit int passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809440)]
        int LskOut2002SE_([In()] int Money, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Days is a 32-bit int passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809441)]
        int YkIn2002SE_([In()] int Days, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809442)]
        int YkOut2002SE_([In()] int Days, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809443)]
        int CzkIn2002SE_([In()] int Money, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// The two ints are passed in the order PayMoney, then Remain. Swapping the arguments would
        /// still compile, because both are int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809444)]
        int CzkOut2002SE_([In()] int PayMoney, [In()] int Remain, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809445)]
        int NoMoneyInOut2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809446)]
        int NoDayCountInOut2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809447)]
        int NoIn2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809448)]
        int NoOut2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809449)]
        int InvalidCardInOut2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Like its neighbours, this command has no arguments besides the optional TryCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809450)]
        int HaveNoCard2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809451)]
        int ReadCardValid2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809452)]
        int HandInCard2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809453)]
        int ForbidReadCard2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809454)]
        int NoHandInFee2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809455)]
        int NoTimeOut2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809456)]
        int TimeOut2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809457)]
        int ReadCardPosInValid2002SE_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// DataStr is marshaled as a BSTR before the optional byte TryCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809458)]
        int SetTCSound_([In(), MarshalAs(UnmanagedType.BStr)] string DataStr, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809459)]
        int PlayFullSet_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// CarNoStr, Days and Mode are all passed by value. Sound_New_YKCarNoAndDays_ further down
        /// has an identical signature but a separate slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809460)]
        int SoundYKCarNoAndDays_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In()] int Days, [In()] byte Mode, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809461)]
        int SoundLSKCarNoAndDays_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// TimeVal and MoneyPv are both int, so argument order cannot be checked by the compiler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809462)]
        int SoundCarTimeMoney_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In()] int TimeVal, [In()] int MoneyPv, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809463)]
        int CarPlateError_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// The result is a VARIANT surfaced as object, so callers have to inspect its runtime type
        /// before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809524)]
        object OpenOrCloseTheDoor_([In()] byte Mode, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Level is a byte passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809586)]
        int SetSoundLevel_([In()] byte Level, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// This takes a single 32-bit value and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809651)]
        void msDelay([In()] int msval);
        
        /// <summary>
        /// PayMoney is marshaled as a VARIANT, so the boxed type the caller passes decides the
        /// variant type that native code receives. RemainMoney and TimeVal are plain ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809710)]
        int SoundCZKCarNoAndMoney_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In()] int RemainMoney, [In(), MarshalAs(UnmanagedType.Struct)] object PayMoney, [In()] int TimeVal, [In()] byte InOutFlag, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// This has the same signature as SoundCZKCarNoAndMoney_ but its own DispId and vtable
        /// slot, so the two are separate native methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809778)]
        int Sound_New_CZKCarNoAndMoney_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In()] int RemainMoney, [In(), MarshalAs(UnmanagedType.Struct)] object PayMoney, [In()] int TimeVal, [In()] byte InOutFlag, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809780)]
        int Sound_New_YKCarNoAndDays_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In()] int Days, [In()] byte Mode, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809782)]
        int Sound_New_LSKCarNoAndDays_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Parameters match SoundCarTimeMoney_, and it is bound to a different native slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809784)]
        int Sound_New_CarTimeMoney_([In(), MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In()] int TimeVal, [In()] int MoneyPv, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809855)]
        int SSetCompany_([In(), MarshalAs(UnmanagedType.BStr)] string DataStr, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Here TryCount defaults to 1 rather than 3. sTime and Etime both cross as OLE DATE
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809856)]
        int SLoadLedInfo_([In(), MarshalAs(UnmanagedType.BStr)] string LedStr, [In()] DateTime sTime, [In()] DateTime Etime, [Optional] [DefaultParameterValue((byte)1)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// Takes only the optional byte TryCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809857)]
        int SCancelSetCompany_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809858)]
        int SCancelLedInfo_([Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
        
        /// <summary>
        /// This is the last declared member and maps to the final vtable slot this interface
        /// describes. Any member added must follow the native layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809933)]
        int PlayAndShowCarNo_([In(), MarshalAs(UnmanagedType.BStr)] string DataStr, [Optional] [DefaultParameterValue((byte)3)] [In()] [Out()] ref byte TryCount);
    }
}
