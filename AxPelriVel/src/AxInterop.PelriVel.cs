/*
 * Receives the licence plate control's COM event callbacks and turns each one into a .NET event
 * raised on the owning AxVZLPRClientCtrl wrapper. Each callback copies its arguments, in the order
 * received, into a matching event object. It then passes that object to the parent's matching
 * RaiseOn method, with the parent as sender. The class adds no logic and no filtering between the
 * two. The only state is the parent reference, set at construction, so the parent must exist
 * before any callback is delivered.
 */
namespace AxPelriVel
{
    /// <summary>
    /// ClassInterfaceType.None stops a class interface being generated for COM, so COM sees this
    /// object only through the event interface it implements.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxVZLPRClientCtrlEventMulticaster: PelriVel._DVZLPRClientCtrlEvents
    {
        /// <summary>
        /// Assigned once and read by every callback; if a null parent were passed in, the first
        /// event would throw a NullReferenceException instead of being forwarded.
        /// </summary>
        private AxVZLPRClientCtrl parent;
        
        /// <summary>
        /// Ties this event sink to one wrapper; all events from the control are routed back to that
        /// same instance.
        /// </summary>
        public AxVZLPRClientCtrlEventMulticaster(AxVZLPRClientCtrl parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Basic plate read: carries no image path, unlike the Ex variants, and the time arrives as
        /// an int.
        /// </summary>
        public virtual void OnLPRPlateInfoOut(string license, string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, string ip, short resultType)
        {
            _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEvent e = new _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEvent(license, color, colorIndex, nType, confidence, bright, nDirection, time, carBright, carColor, ip, resultType);
            this.parent.RaiseOnOnLPRPlateInfoOut(this.parent, e);
        }
        
        /// <summary>
        /// Forwards only the image path, the device ip and the result type.
        /// </summary>
        public virtual void OnLPRPlateImgOut(string imagePath, string ip, short resultType)
        {
            _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent e = new _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent(imagePath, ip, resultType);
            this.parent.RaiseOnOnLPRPlateImgOut(this.parent, e);
        }
        
        /// <summary>
        /// nNotify is passed through unchanged; its meaning is left to the handlers of the raised
        /// event.
        /// </summary>
        public virtual void OnLPRCommonNotify(string ip, short nNotify)
        {
            _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEvent e = new _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEvent(ip, nNotify);
            this.parent.RaiseOnOnLPRCommonNotify(this.parent, e);
        }
        
        /// <summary>
        /// Same fields as the basic plate read, plus imgPath inserted just before ip, so argument
        /// order differs from OnLPRPlateInfoOut after carColor.
        /// </summary>
        public virtual void OnLPRPlateInfoOutEx(string license, string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, string imgPath, string ip, short resultType)
        {
            _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent e = new _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent(license, color, colorIndex, nType, confidence, bright, nDirection, time, carBright, carColor, imgPath, ip, resultType);
            this.parent.RaiseOnOnLPRPlateInfoOutEx(this.parent, e);
        }
        
        /// <summary>
        /// One call per whitelist entry; the flags and strings, including the strOverdule field,
        /// are copied without checks or parsing.
        /// </summary>
        public virtual void OnLPRWlistInfoOut(int lVehicleID, string strPlateID, bool bEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, int lCustomerID, string strCustomerName, string strCustomerCode)
        {
            _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEvent e = new _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEvent(lVehicleID, strPlateID, bEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, lCustomerID, strCustomerName, strCustomerCode);
            this.parent.RaiseOnOnLPRWlistInfoOut(this.parent, e);
        }
        
        /// <summary>
        /// Queried records add plateID as the last argument, after resultType.
        /// </summary>
        public virtual void OnLPRQueryPlateInfoOut(string license, string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, string imgPath, string ip, short resultType, int plateID)
        {
            _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEvent e = new _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEvent(license, color, colorIndex, nType, confidence, bright, nDirection, time, carBright, carColor, imgPath, ip, resultType, plateID);
            this.parent.RaiseOnOnLPRQueryPlateInfoOut(this.parent, e);
        }
        
        /// <summary>
        /// Offline records have the same shape as OnLPRPlateInfoOutEx and are kept apart only by
        /// which Raise method is called.
        /// </summary>
        public virtual void OnLPROfflinePlateInfoOut(string license, string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, string imgPath, string ip, short resultType)
        {
            _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEvent e = new _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEvent(license, color, colorIndex, nType, confidence, bright, nDirection, time, carBright, carColor, imgPath, ip, resultType);
            this.parent.RaiseOnOnLPROfflinePlateInfoOut(this.parent, e);
        }
        
        /// <summary>
        /// In this variant the int position used for time elsewhere holds plateID, and the time
        /// arrives as the string plateTime. The plate rectangle comes as four shorts (left, top,
        /// right, bottom) along with a separate plate image path.
        /// </summary>
        public virtual void OnLPRPlateInfoOutEx2(string license, string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int plateID, short carBright, short carColor, string imgPath, short plateLeft, short plateTop, short plateRight, short plateBottom, string imgPlatePath, string plateTime, string ip, short resultType)
        {
            _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2Event e = new _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2Event(license, color, colorIndex, nType, confidence, bright, nDirection, plateID, carBright, carColor, imgPath, plateLeft, plateTop, plateRight, plateBottom, imgPlatePath, plateTime, ip, resultType);
            this.parent.RaiseOnOnLPRPlateInfoOutEx2(this.parent, e);
        }
        
        /// <summary>
        /// Discovery reply: the address, two ports and the sL and sH values are passed through as
        /// received, one event per reported device.
        /// </summary>
        public virtual void OnLPRFindDeviceInfoOut(string szIPAddr, int usPort1, int usPort2, int sL, int sH)
        {
            _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEvent e = new _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEvent(szIPAddr, usPort1, usPort2, sL, sH);
            this.parent.RaiseOnOnLPRFindDeviceInfoOut(this.parent, e);
        }
        
        /// <summary>
        /// Carries two handles, lSerialHandle and lHandle, which are forwarded side by side
        /// unchanged.
        /// </summary>
        public virtual void OnLPRSerialRecvData(int lSerialHandle, string recvData, string ip, int lHandle)
        {
            _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEvent e = new _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEvent(lSerialHandle, recvData, ip, lHandle);
            this.parent.RaiseOnOnLPRSerialRecvData(this.parent, e);
        }
        
        /// <summary>
        /// Extended whitelist entry: adds the bEnableTM and bEnableOverdule flags, strTMEnable and
        /// strPlateComment to the fields of OnLPRWlistInfoOut.
        /// </summary>
        public virtual void OnLPRWlistInfoOutEx(int lVehicleID, string strPlateID, bool bEnable, bool bEnableTM, bool bEnableOverdule, string strTMEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, string strPlateComment, int lCustomerID, string strCustomerName, string strCustomerCode)
        {
            _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEvent e = new _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEvent(lVehicleID, strPlateID, bEnable, bEnableTM, bEnableOverdule, strTMEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, strPlateComment, lCustomerID, strCustomerName, strCustomerCode);
            this.parent.RaiseOnOnLPRWlistInfoOutEx(this.parent, e);
        }
        
        /// <summary>
        /// The double click has no payload, so a new plain EventArgs is created for every call.
        /// </summary>
        public virtual void DbClick()
        {
            global::System.EventArgs e = new global::System.EventArgs();
            this.parent.RaiseOnDbClick(this.parent, e);
        }
        
        /// <summary>
        /// Like the queried record, but adds plateDateTime as a string while still keeping the int
        /// time argument.
        /// </summary>
        public virtual void OnLPRQueryPlateInfoOutEx(string license, string color, short colorIndex, short nType, short confidence, short bright, short nDirection, int time, short carBright, short carColor, string imgPath, string ip, short resultType, int plateID, string plateDateTime)
        {
            _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEvent e = new _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEvent(license, color, colorIndex, nType, confidence, bright, nDirection, time, carBright, carColor, imgPath, ip, resultType, plateID, plateDateTime);
            this.parent.RaiseOnOnLPRQueryPlateInfoOutEx(this.parent, e);
        }
        
        /// <summary>
        /// Forwards the handle, the GPIO id and its value as plain ints.
        /// </summary>
        public virtual void OnGPIORecv(int handle, int nGPIOId, int nVal)
        {
            _DVZLPRClientCtrlEvents_OnGPIORecvEvent e = new _DVZLPRClientCtrlEvents_OnGPIORecvEvent(handle, nGPIOId, nVal);
            this.parent.RaiseOnOnGPIORecv(this.parent, e);
        }
        
        /// <summary>
        /// Paired record: eleven exit fields come first, then the eleven matching entry fields,
        /// then lprHandle and recordType. The constructor call must keep this exact order, because
        /// many neighbouring arguments share a type and a swap would still compile.
        /// </summary>
        public virtual void OnLPRPlateGrouptInfoOut(string exitIP, string exitName, string exitSN, short exitDGType, string exitLicense, string exitColor, short exitPlateType, short exitConfidence, int exitPlateID, string exitPlateTime, short exitResultType, string entryIP, string entryName, string entrySN, short entryDGType, string entryLicense, string entryColor, short entryPlateType, short entryConfidence, int entryPlateID, string entryPlateTime, short entryResultType, int lprHandle, short recordType)
        {
            _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEvent e = new _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEvent(exitIP, exitName, exitSN, exitDGType, exitLicense, exitColor, exitPlateType, exitConfidence, exitPlateID, exitPlateTime, exitResultType, entryIP, entryName, entrySN, entryDGType, entryLicense, entryColor, entryPlateType, entryConfidence, entryPlateID, entryPlateTime, entryResultType, lprHandle, recordType);
            this.parent.RaiseOnOnLPRPlateGrouptInfoOut(this.parent, e);
        }
        
        /// <summary>
        /// dataLen is forwarded separately from recvData and is not checked against the string's
        /// length.
        /// </summary>
        public virtual void OnTcpServerRecv(int lprHandle, string recvData, int dataLen)
        {
            _DVZLPRClientCtrlEvents_OnTcpServerRecvEvent e = new _DVZLPRClientCtrlEvents_OnTcpServerRecvEvent(lprHandle, recvData, dataLen);
            this.parent.RaiseOnOnTcpServerRecv(this.parent, e);
        }
    }
}
