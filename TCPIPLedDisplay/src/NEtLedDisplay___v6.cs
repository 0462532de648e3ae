/*
 * Declares the managed view of a COM interface exposed by an external object. Its settings cover a
 * device address, a delay value, a protocol header string, a network IP and port, and an online
 * flag, and its calls connect, disconnect and send commands. No member has a body: the runtime
 * forwards every call to the COM object behind the interface, so all behaviour lives there. Most
 * commands return an int and take an optional by-reference TryCount that defaults to 3. TryCount
 * is an int in the earlier methods and a byte from SetXsd_ onward. Strings cross the boundary as
 * BSTRs and object arguments as VARIANTs.
 */
using System;
using System.Runtime.InteropServices;

namespace TCPIPLedDisplay
{
    /// <summary>
    /// ComImport without an InterfaceType attribute makes the runtime treat this as a dual
    /// interface. Early-bound calls then go through vtable slots in declaration order, so
    /// inserting, removing or reordering members misroutes calls. The Guid must equal the IID the
    /// COM object answers to, or casting the object to this interface throws InvalidCastException.
    /// FHidden only hides the interface in type-library browsers.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("E55CE633-87F2-48CD-BBB4-179EA7B97AAF")]
    public interface NEtLedDisplay___v6
    {
        /// <summary>
        /// Each DispId is the dispatch identifier used when the object is called late-bound through
        /// IDispatch, and it must match the implementation's. Every member here has a distinct one.
        /// This property is a byte, so values are limited to 0 through 255.
        /// </summary>
        [DispId(1745027077)]
        byte DevAddress { get; set; }
        /// <summary>
        /// A short value, so it is limited to -32768 through 32767 before it reaches the object.
        /// </summary>
        [DispId(1745027076)]
        short TccDataDelay { get; set; }

        /// <summary>
        /// Each accessor carries its own MarshalAs, so the getter returns a BSTR and the setter
        /// passes one in without copying it back.
        /// </summary>
        [DispId(1745027075)]
        string InitProtocolHead { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from Connect surfaces as a COMException
        /// rather than a return value. The same holds for every method here.
        /// </summary>
        [DispId(1610809353)]
        void Connect();

        [DispId(1610809354)]
        void Disconnect();

        [DispId(1745027074)]
        string NetworkIP { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Nothing on the managed side checks the port range; the int is handed to the object
        /// unchanged.
        /// </summary>
        [DispId(1745027073)]
        int NetworkPort { get; set; }

        [DispId(1745027072)]
        byte OnlineFlag { get; set; }

        /// <summary>
        /// Both parameters are [In, Out] ref, so whatever the object leaves in DevAddr and TryCount
        /// is marshaled back into the caller's variables. Because this is a ComImport interface, C#
        /// lets a caller write ReadAddress(ref addr) and supplies a temporary TryCount holding 3.
        /// </summary>
        [DispId(1610809366)]
        int ReadAddress([In, Out] ref byte DevAddr, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809367)]
        int WriteAddress([In] byte OldAddr, [In] byte NewAddr, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        /// <summary>
        /// DateTime crosses COM as an OLE Automation DATE, which carries no DateTimeKind or time
        /// zone.
        /// </summary>
        [DispId(1610809368)]
        int ReadTime([In, Out] ref DateTime TimeVal, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809369)]
        int WriteTime([In] DateTime TimeVal, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809370)]
        int InitSystem([In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809371)]
        int ClearProgram([In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809372)]
        int TestScreen([In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809373)]
        int DeviceOnline([In] byte Mode, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809374)]
        int LoadAutoInfo([In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        [DispId(1610809375)]
        int LoadProgram([In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        /// <summary>
        /// Both optional refs are positional. Passing a TryCount therefore also needs a Mode, which
        /// defaults to 2, unless a named argument is used.
        /// </summary>
        [DispId(1610809376)]
        int LoadPlateRemain([In, Out, Optional, DefaultParameterValue((byte)2)] ref byte Mode, [In, Out, Optional, DefaultParameterValue(3)] ref int TryCount);

        /// <summary>
        /// The area argument is a plain int passed by value. The bool result arrives as a
        /// VARIANT_BOOL converted to true or false.
        /// </summary>
        [DispId(1610809377)]
        bool SetAreaInfo([In] short Index, [In] int ptr_Area);

        [DispId(1610809378)]
        bool SetProgramInfo([In] int ptr_Pro);

        [DispId(1610809379)]
        void SetDisplayAreaContent([In] short Index, [In, MarshalAs(UnmanagedType.BStr)] string New_Content);

        /// <summary>
        /// The lower-case name must be used as written; early-bound calls resolve by vtable slot
        /// and late-bound ones by this DispId.
        /// </summary>
        [DispId(1610809380)]
        bool status();

        /// <summary>
        /// Mode is optional and by reference and defaults to 0, so the object's value for it is
        /// copied back to the caller.
        /// </summary>
        [DispId(1610809381)]
        bool StartSearch([In, Out, Optional, DefaultParameterValue((byte)0)] ref byte Mode);

        [DispId(1610809382)]
        void StopSearch();

        /// <summary>
        /// The four address strings and the port are input only. MacStr is optional, and because it
        /// is [In, Out] the caller's string can be replaced after the call.
        /// </summary>
        [DispId(1610809383)]
        int WriteIpInfo([In, MarshalAs(UnmanagedType.BStr)] string OldIPStr, [In, MarshalAs(UnmanagedType.BStr)] string NewIpStr, [In, MarshalAs(UnmanagedType.BStr)] string NewMaskStr, [In, MarshalAs(UnmanagedType.BStr)] string NewGateStr, [In] int NewPort, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string MacStr);

        /// <summary>
        /// DelayPv is a 16-bit short, and the reply comes back as a BSTR converted to a managed
        /// string.
        /// </summary>
        [DispId(1610809397)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SendData2Dev_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In] short DelayPv);

        [DispId(1610809398)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ReceiveDataFCom_();

        [DispId(1610809400)]
        void RestartByUDP([In, MarshalAs(UnmanagedType.BStr)] string MacStr);

        [DispId(1610809403)]
        void SetAutoAdjustTime([In] bool AutoFlag);

        [DispId(1610809404)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLocalMachineIP();

        /// <summary>
        /// TryCount becomes a ref byte from here on with default (byte)3. Passing an int variable
        /// by ref to these methods does not compile.
        /// </summary>
        [DispId(1610809406)]
        int SetXsd_([In] byte xsd, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809408)]
        int SetWelcomeInfo_([In] byte Mode, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809410)]
        int OpenTheBrake_([In] short Mode, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// CommandDx is a byte and DataStr a BSTR; the optional TryCount follows the byte
        /// convention.
        /// </summary>
        [DispId(1610809438)]
        int PlaySpeech_([In] byte CommandDx, [In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809439)]
        int LskIn2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809440)]
        int LskOut2002SE_([In] int Money, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809441)]
        int YkIn2002SE_([In] int Days, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809442)]
        int YkOut2002SE_([In] int Days, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809443)]
        int CzkIn2002SE_([In] int Money, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// PayMoney and Remain are two separate 32-bit ints, each passed by value.
        /// </summary>
        [DispId(1610809444)]
        int CzkOut2002SE_([In] int PayMoney, [In] int Remain, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809445)]
        int NoMoneyInOut2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809446)]
        int NoDayCountInOut2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809447)]
        int NoIn2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809448)]
        int NoOut2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809449)]
        int InvalidCardInOut2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809450)]
        int HaveNoCard2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809451)]
        int ReadCardValid2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809452)]
        int HandInCard2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809453)]
        int ForbidReadCard2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809454)]
        int NoHandInFee2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809455)]
        int NoTimeOut2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809456)]
        int TimeOut2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809457)]
        int ReadCardPosInValid2002SE_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809458)]
        int SetTCSound_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809459)]
        int PlayFullSet_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// CarNoStr goes as a BSTR, and Days and Mode are passed by value ahead of the optional
        /// TryCount.
        /// </summary>
        [DispId(1610809460)]
        int SoundYKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int Days, [In] byte Mode, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809461)]
        int SoundLSKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809462)]
        int SoundCarTimeMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int TimeVal, [In] int MoneyPv, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809463)]
        int CarPlateError_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// Unlike its neighbours, this returns an object marshaled from a VARIANT. Callers must
        /// check its runtime type before casting, and an empty VARIANT arrives as null.
        /// </summary>
        [DispId(1610809524)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object OpenOrCloseTheDoor_([In] byte Mode, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809586)]
        int SetSoundLevel_([In] byte Level, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// Takes an int and returns nothing; any failure comes back only as an exception.
        /// </summary>
        [DispId(1610809651)]
        void msDelay([In] int msval);

        /// <summary>
        /// PayMoney is an object sent as a VARIANT, so any VARIANT-compatible value such as an int,
        /// double or string can be passed. The implementation alone determines what it accepts.
        /// </summary>
        [DispId(1610809710)]
        int SoundCZKCarNoAndMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int RemainMoney, [In, MarshalAs(UnmanagedType.Struct)] object PayMoney, [In] int TimeVal, [In] byte InOutFlag, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// The signature is identical to SoundCZKCarNoAndMoney_ but the DispId differs, so the two
        /// are separate calls on the object.
        /// </summary>
        [DispId(1610809778)]
        int Sound_New_CZKCarNoAndMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int RemainMoney, [In, MarshalAs(UnmanagedType.Struct)] object PayMoney, [In] int TimeVal, [In] byte InOutFlag, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809780)]
        int Sound_New_YKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int Days, [In] byte Mode, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809782)]
        int Sound_New_LSKCarNoAndDays_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809784)]
        int Sound_New_CarTimeMoney_([In, MarshalAs(UnmanagedType.BStr)] string CarNoStr, [In] int TimeVal, [In] int MoneyPv, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809855)]
        int SSetCompany_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// The optional TryCount here defaults to 1, not 3 as elsewhere. sTime and Etime both cross
        /// as OLE Automation DATEs.
        /// </summary>
        [DispId(1610809856)]
        int SLoadLedInfo_([In, MarshalAs(UnmanagedType.BStr)] string LedStr, [In] DateTime sTime, [In] DateTime Etime, [In, Out, Optional, DefaultParameterValue((byte)1)] ref byte TryCount);

        [DispId(1610809857)]
        int SCancelSetCompany_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        [DispId(1610809858)]
        int SCancelLedInfo_([In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);

        /// <summary>
        /// The last member, so it occupies the final vtable slot; new members must be added after
        /// it to keep earlier slots unchanged.
        /// </summary>
        [DispId(1610809933)]
        int PlayAndShowCarNo_([In, MarshalAs(UnmanagedType.BStr)] string DataStr, [In, Out, Optional, DefaultParameterValue((byte)3)] ref byte TryCount);
    }
}
