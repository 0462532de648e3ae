/*
 * Forwards callbacks from a COM event source to .NET delegates. The sealed class implements the
 * _DVZLPRClientCtrlEvents interface and keeps one public delegate field for each of its sixteen
 * callback methods. When the source calls a method, the method reads its own field once and, if
 * the field is set, passes every argument through unchanged. Code in the same assembly creates the
 * helper, assigns the fields it needs and may store a value in m_dwCookie; fields left null turn
 * the matching callback into a no-op.
 */
using System.Runtime.InteropServices;
namespace PelriVel
{
    /// <summary>
    /// FHidden keeps the class out of type-library browsing, and ClassInterfaceType.None stops COM
    /// from generating a class interface, so COM callers see the object only through the event
    /// interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DVZLPRClientCtrlEvents_SinkHelper : _DVZLPRClientCtrlEvents
    {
        /// <summary>
        /// Each delegate field pairs with the callback method of the same stem, for example
        /// m_OnLPRPlateInfoOutDelegate with OnLPRPlateInfoOut. The fields are public and can be
        /// replaced at any time; a field that holds a combined delegate makes its callback run
        /// every handler in order.
        /// </summary>
        public _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler m_OnLPRPlateInfoOutDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler m_OnLPRPlateImgOutDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler m_OnLPRCommonNotifyDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler m_OnLPRPlateInfoOutExDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler m_OnLPRWlistInfoOutDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler m_OnLPRQueryPlateInfoOutDelegate;

        public _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler m_OnLPROfflinePlateInfoOutDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler m_OnLPRPlateInfoOutEx2Delegate;

        public _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler m_OnLPRFindDeviceInfoOutDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler m_OnLPRSerialRecvDataDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler m_OnLPRWlistInfoOutExDelegate;

        public _DVZLPRClientCtrlEvents_DbClickEventHandler m_DbClickDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler m_OnLPRQueryPlateInfoOutExDelegate;

        public _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler m_OnGPIORecvDelegate;

        public _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler m_OnLPRPlateGrouptInfoOutDelegate;

        public _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler m_OnTcpServerRecvDelegate;

        /// <summary>
        /// The constructor sets this public slot to zero, and nothing in this class reads it; it is
        /// kept alongside the delegates for code that needs a number tied to this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards 12 arguments, ending with strVehicleSign and nPriValue, in the order they
        /// arrive and without checking or converting any of them, so null strings or negative
        /// shorts reach the handler unchanged.
        /// </summary>
        public void OnLPRPlateInfoOut(string strLicense, string strColor, short wColor, short recType, short nTime, short nConfidence, short nBrightness, int nSize, short nImageWidth, short nImageHeight, string strVehicleSign, short nPriValue)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler onLPRPlateInfoOutDelegate = this.m_OnLPRPlateInfoOutDelegate;
            // The field is copied to a local before the test, so the null check and the call use
            // the same delegate even if another thread clears the field between them; reading the
            // field twice could throw NullReferenceException.
            if (onLPRPlateInfoOutDelegate != null)
            {
                // Any exception thrown by a handler is not caught here and goes back to whoever
                // raised the event.
                onLPRPlateInfoOutDelegate(strLicense, strColor, wColor, recType, nTime, nConfidence, nBrightness, nSize, nImageWidth, nImageHeight, strVehicleSign, nPriValue);
                return;
            }
        }

        /// <summary>
        /// Forwards the two path strings and the short result as received, or does nothing when no
        /// handler is set.
        /// </summary>
        public void OnLPRPlateImgOut(string strPicPath, string strVideoPath, short nResult)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler onLPRPlateImgOutDelegate = this.m_OnLPRPlateImgOutDelegate;
            if (onLPRPlateImgOutDelegate != null)
            {
                onLPRPlateImgOutDelegate(strPicPath, strVideoPath, nResult);
                return;
            }
        }

        /// <summary>
        /// Hands strNotify and wValue to the notify handler; both reach it unchanged, even when the
        /// string is null.
        /// </summary>
        public void OnLPRCommonNotify(string strNotify, short wValue)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler onLPRCommonNotifyDelegate = this.m_OnLPRCommonNotifyDelegate;
            if (onLPRCommonNotifyDelegate != null)
            {
                onLPRCommonNotifyDelegate(strNotify, wValue);
                return;
            }
        }

        /// <summary>
        /// Takes the same 12 arguments as OnLPRPlateInfoOut plus strJsonResult, inserted just
        /// before nPriValue, making 13. The handler must accept them in that order; the JSON text
        /// is passed along without being parsed.
        /// </summary>
        public void OnLPRPlateInfoOutEx(string strLicense, string strColor, short wColor, short recType, short nTime, short nConfidence, short nBrightness, int nSize, short nImageWidth, short nImageHeight, string strVehicleSign, string strJsonResult, short nPriValue)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler onLPRPlateInfoOutExDelegate = this.m_OnLPRPlateInfoOutExDelegate;
            if (onLPRPlateInfoOutExDelegate != null)
            {
                onLPRPlateInfoOutExDelegate(strLicense, strColor, wColor, recType, nTime, nConfidence, nBrightness, nSize, nImageWidth, nImageHeight, strVehicleSign, strJsonResult, nPriValue);
                return;
            }
        }

        /// <summary>
        /// Forwards ten arguments, mixing ints, strings and three bools, in the order received to
        /// the delegate with the matching signature.
        /// </summary>
        public void OnLPRWlistInfoOut(int LPRMsg, string strAllowListNo, bool bPlateWhitelist, string strBlockListNo, bool bBlockPlateList, bool bAllowIO, string strIgLicense, int nCount, string socketName, string socketBuff)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler onLPRWlistInfoOutDelegate = this.m_OnLPRWlistInfoOutDelegate;
            if (onLPRWlistInfoOutDelegate != null)
            {
                onLPRWlistInfoOutDelegate(LPRMsg, strAllowListNo, bPlateWhitelist, strBlockListNo, bBlockPlateList, bAllowIO, strIgLicense, nCount, socketName, socketBuff);
                return;
            }
        }

        /// <summary>
        /// Forwards 14 arguments: the 11 values that OnLPRPlateInfoOut also receives up to
        /// strVehicleSign, then time, nPriValue and the int playbackFinished.
        /// </summary>
        public void OnLPRQueryPlateInfoOut(string strLicense, string strColor, short wColor, short recType, short nTime, short nConfidence, short nBrightness, int nSize, short nImageWidth, short nImageHeight, string strVehicleSign, string time, short nPriValue, int playbackFinished)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler onLPRQueryPlateInfoOutDelegate = this.m_OnLPRQueryPlateInfoOutDelegate;
            if (onLPRQueryPlateInfoOutDelegate != null)
            {
                onLPRQueryPlateInfoOutDelegate(strLicense, strColor, wColor, recType, nTime, nConfidence, nBrightness, nSize, nImageWidth, nImageHeight, strVehicleSign, time, nPriValue, playbackFinished);
                return;
            }
        }

        /// <summary>
        /// Forwards 13 arguments; after strVehicleSign come labels and labelsNum where the plain
        /// plate callback has nPriValue. The string and the short are passed separately, and
        /// neither is checked against the other.
        /// </summary>
        public void OnLPROfflinePlateInfoOut(string strLicense, string strColor, short wColor, short recType, short nTime, short nConfidence, short nBrightness, int nSize, short nImageWidth, short nImageHeight, string strVehicleSign, string labels, short labelsNum)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler onLPROfflinePlateInfoOutDelegate = this.m_OnLPROfflinePlateInfoOutDelegate;
            if (onLPROfflinePlateInfoOutDelegate != null)
            {
                onLPROfflinePlateInfoOutDelegate(strLicense, strColor, wColor, recType, nTime, nConfidence, nBrightness, nSize, nImageWidth, nImageHeight, strVehicleSign, labels, labelsNum);
                return;
            }
        }

        /// <summary>
        /// The widest plate-info callback, with 19 arguments: the 12 from OnLPRPlateInfoOut, then
        /// three shorts, three strings and nVehType, all passed straight through.
        /// </summary>
        public void OnLPRPlateInfoOutEx2(string strLicense, string strColor, short wColor, short recType, short nTime, short nConfidence, short nBrightness, int nSize, short nImageWidth, short nImageHeight, string strVehicleSign, short nPriValue, short nLettersCount, short nAngle, short PCU, string PPInterval, string CPInterval, string lptime, short nVehType)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler onLPRPlateInfoOutEx2Delegate = this.m_OnLPRPlateInfoOutEx2Delegate;
            if (onLPRPlateInfoOutEx2Delegate != null)
            {
                onLPRPlateInfoOutEx2Delegate(strLicense, strColor, wColor, recType, nTime, nConfidence, nBrightness, nSize, nImageWidth, nImageHeight, strVehicleSign, nPriValue, nLettersCount, nAngle, PCU, PPInterval, CPInterval, lptime, nVehType);
                return;
            }
        }

        /// <summary>
        /// Forwards the address string, the port and three int values as received.
        /// </summary>
        public void OnLPRFindDeviceInfoOut(string strIP, int nPort, int nChnCount, int nDeviceType, int nDevSts)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler onLPRFindDeviceInfoOutDelegate = this.m_OnLPRFindDeviceInfoOutDelegate;
            if (onLPRFindDeviceInfoOutDelegate != null)
            {
                onLPRFindDeviceInfoOutDelegate(strIP, nPort, nChnCount, nDeviceType, nDevSts);
                return;
            }
        }

        /// <summary>
        /// Forwards nMsg, the two strings and nLength. nLength travels separately from the strings
        /// and is not compared with either string's length.
        /// </summary>
        public void OnLPRSerialRecvData(int nMsg, string sSerialIndex, string sProtocol, int nLength)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler onLPRSerialRecvDataDelegate = this.m_OnLPRSerialRecvDataDelegate;
            if (onLPRSerialRecvDataDelegate != null)
            {
                onLPRSerialRecvDataDelegate(nMsg, sSerialIndex, sProtocol, nLength);
                return;
            }
        }

        /// <summary>
        /// Forwards 14 arguments in an order that interleaves bools and strings; swapping any two
        /// of the same type in a handler would compile yet bind the wrong value.
        /// </summary>
        public void OnLPRWlistInfoOutEx(int LPRMsg, string strAllowListNo, bool bPlateWhitelist, bool bPlateGrouplist, bool bPlateVehTypelist, string strBlockListNo, string strVehSanpNum, bool bBlockPlateList, bool bPlateCarVtypelist, string strGroupListNo, string strCarVtypeNo, int nCount, string strSocketName, string szSocketBuff)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler onLPRWlistInfoOutExDelegate = this.m_OnLPRWlistInfoOutExDelegate;
            if (onLPRWlistInfoOutExDelegate != null)
            {
                onLPRWlistInfoOutExDelegate(LPRMsg, strAllowListNo, bPlateWhitelist, bPlateGrouplist, bPlateVehTypelist, strBlockListNo, strVehSanpNum, bBlockPlateList, bPlateCarVtypelist, strGroupListNo, strCarVtypeNo, nCount, strSocketName, szSocketBuff);
                return;
            }
        }

        /// <summary>
        /// The only callback without arguments; it just runs the click handler when one is set.
        /// </summary>
        public void DbClick()
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_DbClickEventHandler dbClickDelegate = this.m_DbClickDelegate;
            if (dbClickDelegate != null)
            {
                dbClickDelegate();
                return;
            }
        }

        /// <summary>
        /// Same as OnLPRQueryPlateInfoOut with labels appended as the 15th argument.
        /// </summary>
        public void OnLPRQueryPlateInfoOutEx(string strLicense, string strColor, short wColor, short recType, short nTime, short nConfidence, short nBrightness, int nSize, short nImageWidth, short nImageHeight, string strVehicleSign, string time, short nPriValue, int playbackFinished, string labels)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler onLPRQueryPlateInfoOutExDelegate = this.m_OnLPRQueryPlateInfoOutExDelegate;
            if (onLPRQueryPlateInfoOutExDelegate != null)
            {
                onLPRQueryPlateInfoOutExDelegate(strLicense, strColor, wColor, recType, nTime, nConfidence, nBrightness, nSize, nImageWidth, nImageHeight, strVehicleSign, time, nPriValue, playbackFinished, labels);
                return;
            }
        }

        /// <summary>
        /// Forwards three ints unchanged; the helper gives no meaning to their values.
        /// </summary>
        public void OnGPIORecv(int GPIOMsg, int gpioState, int gpioChannel)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler onGPIORecvDelegate = this.m_OnGPIORecvDelegate;
            if (onGPIORecvDelegate != null)
            {
                onGPIORecvDelegate(GPIOMsg, gpioState, gpioChannel);
                return;
            }
        }

        /// <summary>
        /// Forwards 24 arguments. The handler must keep the exact positions: nImageWidth is 22nd,
        /// nResultSize 23rd and nImageHeight 24th, so width and height are not adjacent.
        /// </summary>
        public void OnLPRPlateGrouptInfoOut(string strLicense, string strColor, string strCarModel, short wColor, string strGroupInfo, string strGroup, short nGrouptv, short nGrouptd, int nDescribeID, string strDescribeInfo, short nAlarmtd, string szAlarmInfo, string szAlarmType, string szPeccancyInfo, short nlptype, string szTime, string mark, short nPriValue, short nConfidence, int nImageSize, string szPath, short nImageWidth, int nResultSize, short nImageHeight)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler onLPRPlateGrouptInfoOutDelegate = this.m_OnLPRPlateGrouptInfoOutDelegate;
            if (onLPRPlateGrouptInfoOutDelegate != null)
            {
                onLPRPlateGrouptInfoOutDelegate(strLicense, strColor, strCarModel, wColor, strGroupInfo, strGroup, nGrouptv, nGrouptd, nDescribeID, strDescribeInfo, nAlarmtd, szAlarmInfo, szAlarmType, szPeccancyInfo, nlptype, szTime, mark, nPriValue, nConfidence, nImageSize, szPath, nImageWidth, nResultSize, nImageHeight);
                return;
            }
        }

        /// <summary>
        /// Forwards nMsg, the JSON string and the int context. Unlike the other callbacks it has no
        /// return after the call, but it also ends right after the handler runs.
        /// </summary>
        public void OnTcpServerRecv(int nMsg, string pJson, int context)
        {
            global::PelriVel.
                        _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler onTcpServerRecvDelegate = this.m_OnTcpServerRecvDelegate;
            if (onTcpServerRecvDelegate != null)
            {
                onTcpServerRecvDelegate(nMsg, pJson, context);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the helper and connect it to an event
        /// source.
        /// </summary>
        internal _DVZLPRClientCtrlEvents_SinkHelper()
        {
            // These assignments write the values the fields would hold by default anyway, so a new
            // helper starts with every callback ignored until a delegate is stored.
            this.m_dwCookie = 0;
            this.m_OnLPRPlateInfoOutDelegate = null;
            this.m_OnLPRPlateImgOutDelegate = null;
            this.m_OnLPRCommonNotifyDelegate = null;
            this.m_OnLPRPlateInfoOutExDelegate = null;
            this.m_OnLPRWlistInfoOutDelegate = null;
            this.m_OnLPRQueryPlateInfoOutDelegate = null;
            this.m_OnLPROfflinePlateInfoOutDelegate = null;
            this.m_OnLPRPlateInfoOutEx2Delegate = null;
            this.m_OnLPRFindDeviceInfoOutDelegate = null;
            this.m_OnLPRSerialRecvDataDelegate = null;
            this.m_OnLPRWlistInfoOutExDelegate = null;
            this.m_DbClickDelegate = null;
            this.m_OnLPRQueryPlateInfoOutExDelegate = null;
            this.m_OnGPIORecvDelegate = null;
            this.m_OnLPRPlateGrouptInfoOutDelegate = null;
            this.m_OnTcpServerRecvDelegate = null;
        }
    }

}
