/*
 * Wraps a COM ActiveX control so it can sit on a Windows Forms surface. The AxHost base creates
 * the COM instance, and AttachInterfaces stores its typed interface in ocx. Each wrapped method
 * checks ocx, then forwards its arguments and returns the result unchanged. Until the control has
 * been created, ocx is null, and every wrapped method throws InvalidActiveXStateException instead
 * of calling through. In the other direction, CreateSink registers an event multicaster as the
 * connection-point sink, and the internal Raise methods pass event arguments to the handlers added
 * through OnRsuNotify or OnRsuData.
 */
namespace AxRsuParkingOcxLib
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Makes OnRsuNotify the event a Windows Forms designer wires up by default. The Clsid
    /// attribute and the base constructor name the same COM class, so both must change together.
    /// </summary>
    [DefaultEvent("OnRsuNotify")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{64d18da7-af3c-4672-8a39-5359934a02c9}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxRsuParkingOcx : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// Typed interface of the live COM instance, null until AttachInterfaces succeeds. Every
        /// wrapper method tests it before calling through.
        /// </summary>
        private RsuParkingOcxLib._DRsuParkingOcx ocx;
        
        /// <summary>
        /// Sink object that CreateSink registers for the control's event interface.
        /// </summary>
        private AxRsuParkingOcxEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle from advising the sink; DetachSink disconnects through it. It stays
        /// null if CreateSink threw before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing multicast delegates for the two events, null while no handler is attached; the
        /// Raise methods read them.
        /// </summary>
        private _DRsuParkingOcxEvents_OnRsuNotifyEventHandler _DRsuParkingOcxEvents_OnRsuNotifyEventHandler1;
        private _DRsuParkingOcxEvents_OnRsuDataEventHandler _DRsuParkingOcxEvents_OnRsuDataEventHandler1;

        /// <summary>
        /// Passes the CLSID to AxHost, which creates that COM class later, when the control itself
        /// is created; the constructor does no COM work.
        /// </summary>
        public AxRsuParkingOcx() : 
                base("64d18da7-af3c-4672-8a39-5359934a02c9")
        {
        }
        
        /// <summary>
        /// The accessors keep handlers in a local delegate field rather than registering them with
        /// COM. Adding the same handler twice makes it run twice, removing drops one occurrence,
        /// and the field returns to null once the last handler is removed.
        /// </summary>
        public event _DRsuParkingOcxEvents_OnRsuNotifyEventHandler OnRsuNotify
        {
            add
            {
                _DRsuParkingOcxEvents_OnRsuNotifyEventHandler1 = ((_DRsuParkingOcxEvents_OnRsuNotifyEventHandler)(System.Delegate.Combine(_DRsuParkingOcxEvents_OnRsuNotifyEventHandler1, value)));
            }
            remove
            {
                _DRsuParkingOcxEvents_OnRsuNotifyEventHandler1 = ((_DRsuParkingOcxEvents_OnRsuNotifyEventHandler)(System.Delegate.Remove(_DRsuParkingOcxEvents_OnRsuNotifyEventHandler1, value)));
            }
        }
        
        /// <summary>
        /// Same accessor pattern as OnRsuNotify, backed by the data-event delegate field.
        /// </summary>
        public event _DRsuParkingOcxEvents_OnRsuDataEventHandler OnRsuData
        {
            add
            {
                _DRsuParkingOcxEvents_OnRsuDataEventHandler1 = ((_DRsuParkingOcxEvents_OnRsuDataEventHandler)(System.Delegate.Combine(_DRsuParkingOcxEvents_OnRsuDataEventHandler1, value)));
            }
            remove
            {
                _DRsuParkingOcxEvents_OnRsuDataEventHandler1 = ((_DRsuParkingOcxEvents_OnRsuDataEventHandler)(System.Delegate.Remove(_DRsuParkingOcxEvents_OnRsuDataEventHandler1, value)));
            }
        }
        
        /// <summary>
        /// Forwards the license string and returns the control's int result unchanged; the wrapper
        /// attaches no meaning to it. The exception names the method and marks it as a method
        /// invocation, as in every wrapper below.
        /// </summary>
        public virtual int GlobalInit(string codeLicense)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GlobalInit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.GlobalInit(codeLicense);
            return retVal;
        }
        
        public virtual void GlobalUninit()
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GlobalUninit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GlobalUninit();
        }
        
        /// <summary>
        /// Returns the control's uint unchanged. Later calls take a uint hHandle, but the wrapper
        /// neither checks handles nor enforces any call order; matching them is up to the caller.
        /// </summary>
        public virtual uint RsuCreate(sbyte type)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuCreate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint retVal = ocx.RsuCreate(type);
            return retVal;
        }
        
        public virtual void RsuDestory(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuDestory", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RsuDestory(hHandle);
        }
        
        public virtual int RsuConnect(uint hHandle, string iP, ushort port)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuConnect(hHandle, iP, port);
            return retVal;
        }
        
        public virtual void RsuClose(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RsuClose(hHandle);
        }
        
        /// <summary>
        /// The sbyte arguments pass straight through, so only values from -128 to 127 can be
        /// expressed. No range check happens here.
        /// </summary>
        public virtual int RsuInit(uint hHandle, sbyte laneMode, sbyte waitTime, sbyte txPower, sbyte idChannel)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuInit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuInit(hHandle, laneMode, waitTime, txPower, idChannel);
            return retVal;
        }
        
        /// <summary>
        /// Both strings are forwarded as given; a null idObu reaches the control without any check
        /// here.
        /// </summary>
        public virtual int RsuContinuedTrading(uint hHandle, string idObu)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuContinuedTrading", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuContinuedTrading(hHandle, idObu);
            return retVal;
        }
        
        public virtual int RsuStopTrading(uint hHandle, string idObu, sbyte typeStop)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuStopTrading", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuStopTrading(hHandle, idObu, typeStop);
            return retVal;
        }
        
        public virtual int RsuCtrlOnOff(uint hHandle, sbyte sth)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuCtrlOnOff", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuCtrlOnOff(hHandle, sth);
            return retVal;
        }
        
        /// <summary>
        /// moneyConsume is unsigned, and the message and time strings are forwarded without parsing
        /// or formatting.
        /// </summary>
        public virtual int RsuAdoptConsumption(uint hHandle, string idObu, uint moneyConsume, string strMsg, string tmIn, string tmOut)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuAdoptConsumption", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuAdoptConsumption(hHandle, idObu, moneyConsume, strMsg, tmIn, tmOut);
            return retVal;
        }
        
        /// <summary>
        /// numRecord is an sbyte, so a count above 127 cannot be passed through this wrapper.
        /// </summary>
        public virtual int RsuTransactionRecord(uint hHandle, string idObu, sbyte numRecord)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuTransactionRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuTransactionRecord(hHandle, idObu, numRecord);
            return retVal;
        }
        
        public virtual int RsuLasttimeTac(uint hHandel, string idObu)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuLasttimeTac", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuLasttimeTac(hHandel, idObu);
            return retVal;
        }
        
        public virtual int RsuSetMmi(uint hHandle, string idObu, sbyte mode)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuSetMmi", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuSetMmi(hHandle, idObu, mode);
            return retVal;
        }
        
        /// <summary>
        /// Each of the following getters takes only a handle and returns just the int the control
        /// produces.
        /// </summary>
        public virtual int RsuGetStatus(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuGetStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuGetStatus(hHandle);
            return retVal;
        }
        
        public virtual int RsuGetIdPsam(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuGetIdPsam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuGetIdPsam(hHandle);
            return retVal;
        }
        
        public virtual int RsuGetIdManu(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuGetIdManu", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuGetIdManu(hHandle);
            return retVal;
        }
        
        public virtual int RsuGetVersion(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuGetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuGetVersion(hHandle);
            return retVal;
        }
        
        public virtual int RsuGetId(uint hHandle)
        {
            if (ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RsuGetId", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.RsuGetId(hHandle);
            return retVal;
        }
        
        /// <summary>
        /// AxHost calls this once the COM instance exists. Advising the multicaster on the event
        /// interface lets the control's events reach it. If either step throws, the exception is
        /// dropped, the cookie may stay null, and no events arrive from the control.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the event multicaster object that will handle the events coming from the ocx.
            try
            {
                this.eventMulticaster = new AxRsuParkingOcxEventMulticaster(this);
                // Create a connection point cookie to handle the connection between the connectionpoint
                // and the event sink
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(RsuParkingOcxLib._DRsuParkingOcxEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Disconnects the sink advised in CreateSink. Any failure is caught and ignored, including
        /// the null cookie left when CreateSink did not finish.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Casts the object created by AxHost to the control's interface. If the cast throws, ocx
        /// stays null and every wrapper method throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((RsuParkingOcxLib._DRsuParkingOcx)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Being internal, it can be called from this assembly to hand a notify event to the
        /// attached handlers. The null check makes it a no-op when no handler is attached.
        /// </summary>
        internal void RaiseOnOnRsuNotify(object sender, _DRsuParkingOcxEvents_OnRsuNotifyEvent e)
        {
            if ((this._DRsuParkingOcxEvents_OnRsuNotifyEventHandler1 != null))
            {
                this._DRsuParkingOcxEvents_OnRsuNotifyEventHandler1(sender, e);
            }
        }
        
        /// <summary>
        /// Same forwarding for data events; a sender or argument of null is passed on as is.
        /// </summary>
        internal void RaiseOnOnRsuData(object sender, _DRsuParkingOcxEvents_OnRsuDataEvent e)
        {
            if ((this._DRsuParkingOcxEvents_OnRsuDataEventHandler1 != null))
            {
                this._DRsuParkingOcxEvents_OnRsuDataEventHandler1(sender, e);
            }
        }
    }
}

namespace AxRsuParkingOcxLib
{
    using System;


    /// <summary>
    /// Holds one notify event: public fields set by the constructor in parameter order, with no
    /// validation.
    /// </summary>
    public class _DRsuParkingOcxEvents_OnRsuNotifyEvent
    {
        
        public uint hHandle;
        
        public int nType;
        
        public string strMessage;

        public _DRsuParkingOcxEvents_OnRsuNotifyEvent(uint hHandle, int nType, string strMessage)
        {
            this.hHandle = hHandle;
            this.nType = nType;
            this.strMessage = strMessage;
        }
    }

    /// <summary>
    /// Holds one data event in the same way; strData is kept as a string and not parsed.
    /// </summary>
    public class _DRsuParkingOcxEvents_OnRsuDataEvent
    {
        
        public uint hHandle;
        
        public int typeData;
        
        public string strData;

        public _DRsuParkingOcxEvents_OnRsuDataEvent(uint hHandle, int typeData, string strData)
        {
            this.hHandle = hHandle;
            this.typeData = typeData;
            this.strData = strData;
        }
    }
    
    /// <summary>
    /// Handler signatures for the OnRsuData and OnRsuNotify events of AxRsuParkingOcx.
    /// </summary>
    public delegate void _DRsuParkingOcxEvents_OnRsuDataEventHandler(object sender, _DRsuParkingOcxEvents_OnRsuDataEvent e);

    public delegate void _DRsuParkingOcxEvents_OnRsuNotifyEventHandler(object sender, _DRsuParkingOcxEvents_OnRsuNotifyEvent e);
}
