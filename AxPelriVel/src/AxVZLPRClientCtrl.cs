/*
 * Hosts in Windows Forms the ActiveX control named by the CLSID in its ClsidAttribute, and exposes
 * that control's COM interface as ordinary .NET members. AxHost creates the control,
 * AttachInterfaces casts it to PelriVel._DVZLPRClientCtrl and keeps it in ocx, and from then on
 * each property and method passes its arguments straight to ocx and returns the control's result
 * without change. While ocx is null, each of them throws InvalidActiveXStateException instead.
 * Events go the other way: CreateSink registers an AxVZLPRClientCtrlEventMulticaster on the
 * control's _DVZLPRClientCtrlEvents connection point, and the internal RaiseOn methods invoke the
 * .NET delegates that subscribers manage through lock-free add and remove accessors. DetachSink
 * ends that registration.
 */
namespace AxPelriVel
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The CLSID here must be the same one passed as a string to the base constructor below.
    /// DesignTimeVisible(true) lets designers list and place the control like any other Windows
    /// Forms component.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{cd72b5e0-33c4-425d-a950-26e76e03c67b}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxVZLPRClientCtrl : System.Windows.Forms.AxHost
    {
        
        /// <summary>
        /// The typed COM interface of the live control. AttachInterfaces sets it, and it stays null
        /// until then, or after that if the cast there fails. Every public property and method
        /// checks it first and throws InvalidActiveXStateException when it is null, so none of them
        /// can be used before the control exists.
        /// </summary>
        private PelriVel._DVZLPRClientCtrl ocx;
        
        /// <summary>
        /// The sink object registered with the control's event connection point in CreateSink. It
        /// is built with a reference to this control. Once created it is not read anywhere else in
        /// this class.
        /// </summary>
        private AxVZLPRClientCtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Records the connection-point registration made in CreateSink, so that DetachSink can
        /// call Disconnect on it. It stays null if CreateSink failed before the cookie was
        /// assigned.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for OnLPRPlateInfoOut, null while there are no subscribers. Each event
        /// below has a field like this one. Only its add and remove accessors write it, and only
        /// its matching RaiseOn method reads it to call the subscribers.
        /// </summary>
        private _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler onLPRPlateInfoOutEvent;

        private _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler onLPRPlateImgOutEvent;

        private _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler onLPRCommonNotifyEvent;

        private _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler onLPRPlateInfoOutExEvent;

        private _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler onLPRWlistInfoOutEvent;

        private _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler onLPRQueryPlateInfoOutEvent;

        private _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler onLPROfflinePlateInfoOutEvent;

        private _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler onLPRPlateInfoOutEx2Event;

        private _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler onLPRFindDeviceInfoOutEvent;

        private _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler onLPRSerialRecvDataEvent;

        private _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler onLPRWlistInfoOutExEvent;

        /// <summary>
        /// This is the only backing field typed as plain System.EventHandler. Subscribers to
        /// DbClick therefore receive a bare EventArgs and not a control-specific event-argument
        /// class.
        /// </summary>
        private System.EventHandler onDbClickEvent;

        private _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler onLPRQueryPlateInfoOutExEvent;

        private _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler onGPIORecvEvent;

        private _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler onLPRPlateGrouptInfoOutEvent;

        private _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler onTcpServerRecvEvent;
        
        /// <summary>
        /// The string passed to AxHost is the CLSID that AxHost uses to create the ActiveX
        /// instance. It must stay identical to the ClsidAttribute on the class, or the designer and
        /// the runtime would refer to different controls.
        /// </summary>
        public AxVZLPRClientCtrl() : 
                base("cd72b5e0-33c4-425d-a950-26e76e03c67b")
        {
            // Registers AboutBox as the handler AxHost calls when its about-box action is used.
            // That call still needs ocx, so it throws until AttachInterfaces has set ocx.
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// DispId 9 ties this property to the dispatch member of the same number on the control's
        /// interface. Hidden serialization keeps the designer from writing its value into the
        /// form's initialization code. That matters because both accessors throw until ocx exists.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short CurrentWin {
            // The getter reports ActiveXInvokeKind.PropertyGet in its exception, so the failure
            // can be told apart from a failed set. Otherwise it returns the control's short value
            // as it is.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentWin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentWin;
            }
            // The setter passes value to the control without any range check. Which short values
            // are accepted is up to the control.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentWin", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentWin = value;
            }
        }

        /// <summary>
        /// Subscribers are kept without a lock. Each accessor takes a snapshot of the field, builds
        /// a new delegate from it, and installs the result with Interlocked.CompareExchange,
        /// retrying if another thread changed the field in between. Delegates are immutable, so a
        /// RaiseOn call already holding the old delegate keeps invoking the old list while the
        /// field moves on.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler OnLPRPlateInfoOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler handler;
                // This snapshot is both the base for the new delegate and the value that
                // CompareExchange compares against. A change made by another thread after this
                // read is therefore detected instead of being overwritten.
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler handler2 = this.onLPRPlateInfoOutEvent;
                do
                {
                    handler = handler2;
                    // Combine returns a new delegate with value appended, and leaves handler
                    // unchanged. If value is null the result is handler itself, so adding null
                    // changes nothing. Adding the same handler twice makes it run twice on each
                    // raise.
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler)System.Delegate.Combine(handler, value);
                    // CompareExchange stores handler3 only if the field still equals handler, and
                    // returns whatever the field held before the call. Example: two threads both
                    // read null. One stores A; the other's exchange then returns A, which differs
                    // from its snapshot null, so it loops and combines A with its own handler.
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            // Removal uses the same snapshot-and-exchange loop as add. Concurrent adds and removes
            // therefore never lose each other's changes.
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler handler2 = this.onLPRPlateInfoOutEvent;
                do
                {
                    handler = handler2;
                    // Delegate.Remove drops the last occurrence of value from the list. A handler
                    // added twice needs two removes, and a handler never added leaves the list as
                    // it was, so the exchange succeeds with no change. Removing the final
                    // subscriber leaves null, which the RaiseOn method treats as having nobody to
                    // call.
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Uses the same lock-free accessors on onLPRPlateImgOutEvent. RaiseOnOnLPRPlateImgOut
        /// delivers it with a _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent argument.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler OnLPRPlateImgOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler handler2 = this.onLPRPlateImgOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateImgOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler handler2 = this.onLPRPlateImgOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateImgOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateImgOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRCommonNotifyEvent and delivered only through RaiseOnOnLPRCommonNotify.
        /// Its add and remove loops work the same way as those of OnLPRPlateInfoOut.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler OnLPRCommonNotify
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler handler2 = this.onLPRCommonNotifyEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRCommonNotifyEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler handler2 = this.onLPRCommonNotifyEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRCommonNotifyEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRCommonNotifyEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRPlateInfoOutExEvent. It is a separate event from OnLPRPlateInfoOut with
        /// its own field and argument type, so subscribing to one does not subscribe to the other.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler OnLPRPlateInfoOutEx
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler handler2 = this.onLPRPlateInfoOutExEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateInfoOutExEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler handler2 = this.onLPRPlateInfoOutExEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateInfoOutExEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRWlistInfoOutEvent and raised by RaiseOnOnLPRWlistInfoOut. It keeps its
        /// own subscriber list apart from OnLPRWlistInfoOutEx.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler OnLPRWlistInfoOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler handler2 = this.onLPRWlistInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRWlistInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler handler2 = this.onLPRWlistInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRWlistInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRQueryPlateInfoOutEvent and raised by RaiseOnOnLPRQueryPlateInfoOut. It is
        /// separate from OnLPRQueryPlateInfoOutEx, which has its own field and argument type.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler OnLPRQueryPlateInfoOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler handler2 = this.onLPRQueryPlateInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRQueryPlateInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler handler2 = this.onLPRQueryPlateInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRQueryPlateInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPROfflinePlateInfoOutEvent. Subscribing touches only this delegate field
        /// and makes no call to the control.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler OnLPROfflinePlateInfoOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler handler2 = this.onLPROfflinePlateInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPROfflinePlateInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler handler2 = this.onLPROfflinePlateInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPROfflinePlateInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRPlateInfoOutEx2Event, with its own argument type. It is independent of
        /// both OnLPRPlateInfoOut and OnLPRPlateInfoOutEx.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler OnLPRPlateInfoOutEx2
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler handler2 = this.onLPRPlateInfoOutEx2Event;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateInfoOutEx2Event, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler handler2 = this.onLPRPlateInfoOutEx2Event;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2EventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateInfoOutEx2Event, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRFindDeviceInfoOutEvent and raised by RaiseOnOnLPRFindDeviceInfoOut.
        /// Subscribers can be added before the control exists, because these accessors never read
        /// ocx.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler OnLPRFindDeviceInfoOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler handler2 = this.onLPRFindDeviceInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRFindDeviceInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler handler2 = this.onLPRFindDeviceInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRFindDeviceInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRSerialRecvDataEvent and raised by RaiseOnOnLPRSerialRecvData, using the
        /// same compare-and-swap add and remove.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler OnLPRSerialRecvData
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler handler2 = this.onLPRSerialRecvDataEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRSerialRecvDataEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler handler2 = this.onLPRSerialRecvDataEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRSerialRecvDataEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRWlistInfoOutExEvent, with an argument type separate from that of
        /// OnLPRWlistInfoOut.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler OnLPRWlistInfoOutEx
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler handler2 = this.onLPRWlistInfoOutExEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRWlistInfoOutExEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler handler2 = this.onLPRWlistInfoOutExEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRWlistInfoOutExEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Uses the plain System.EventHandler type and the field onDbClickEvent. RaiseOnDbClick
        /// calls it with whatever EventArgs instance it is given.
        /// </summary>
        public event System.EventHandler DbClick
        {
            add
            {
                System.EventHandler handler;
                System.EventHandler handler2 = this.onDbClickEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (System.EventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onDbClickEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                System.EventHandler handler;
                System.EventHandler handler2 = this.onDbClickEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (System.EventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onDbClickEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRQueryPlateInfoOutExEvent and raised by RaiseOnOnLPRQueryPlateInfoOutEx.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler OnLPRQueryPlateInfoOutEx
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler handler2 = this.onLPRQueryPlateInfoOutExEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRQueryPlateInfoOutExEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler handler2 = this.onLPRQueryPlateInfoOutExEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRQueryPlateInfoOutExEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onGPIORecvEvent and raised by RaiseOnOnGPIORecv, with the same lock-free
        /// subscription loop.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler OnGPIORecv
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler handler;
                _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler handler2 = this.onGPIORecvEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnGPIORecvEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onGPIORecvEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler handler;
                _DVZLPRClientCtrlEvents_OnGPIORecvEventHandler handler2 = this.onGPIORecvEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnGPIORecvEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onGPIORecvEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onLPRPlateGrouptInfoOutEvent. The event, field and RaiseOn method all share
        /// the spelling PlateGroupt, so a rename must change all three together.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler OnLPRPlateGrouptInfoOut
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler handler2 = this.onLPRPlateGrouptInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateGrouptInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler handler;
                _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler handler2 = this.onLPRPlateGrouptInfoOutEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onLPRPlateGrouptInfoOutEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }

        /// <summary>
        /// Backed by onTcpServerRecvEvent and raised by RaiseOnOnTcpServerRecv. It is the last of
        /// the events, each of which follows this same pattern.
        /// </summary>
        public event _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler OnTcpServerRecv
        {
            add
            {
                _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler handler;
                _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler handler2 = this.onTcpServerRecvEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler)System.Delegate.Combine(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onTcpServerRecvEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
            remove
            {
                _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler handler;
                _DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler handler2 = this.onTcpServerRecvEvent;
                do
                {
                    handler = handler2;
                    var handler3 = (_DVZLPRClientCtrlEvents_OnTcpServerRecvEventHandler)System.Delegate.Remove(handler, value);
                    handler2 = System.Threading.Interlocked.CompareExchange(ref this.onTcpServerRecvEvent, handler3, handler);
                }
                while ((handler2 != handler));
            }
        }
        
        /// <summary>
        /// Besides direct calls, AxHost reaches this method through the delegate registered in the
        /// constructor. Every method below repeats the same null check on ocx and reports
        /// ActiveXInvokeKind.MethodInvoke.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Passes nSytle through to the control as it is, with no return value, so there is nothing
        /// here to show whether the style was accepted.
        /// </summary>
        public virtual void SetWindowStyle(short nSytle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetWindowStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetWindowStyle(nSytle);
        }
        
        /// <summary>
        /// Passes the four arguments in their given order and returns the control's int without
        /// interpreting it. Many methods below take an int named lprHandle; this wrapper does not
        /// check or store any value between calls.
        /// </summary>
        public virtual int VzLPRClientOpen(string strIP, short port, string strUserName, string strPassword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientOpen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is kept in a local only to return it; no checks or conversions happen in
            // between.
            int retVal =  this.ocx.VzLPRClientOpen(strIP, port, strUserName, strPassword);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's bool for the given lprHandle. This wrapper keeps no record of open
        /// or closed values, so closing twice goes to the control both times.
        /// </summary>
        public virtual bool VzLPRClientClose(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.VzLPRClientClose(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Takes both an lprHandle and a short winIndex, while the stop call below takes only
        /// winIndex. Any link between the two indexes is held by the control, not by this class.
        /// </summary>
        public virtual int VzLPRClientStartPlay(int lprHandle, short winIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientStartPlay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.VzLPRClientStartPlay(lprHandle, winIndex);
            return retVal;
        }
        
        /// <summary>
        /// Needs only the window index; the bool result comes straight from the control.
        /// </summary>
        public virtual bool VzLPRClientStopPlay(short winIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientStopPlay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.VzLPRClientStopPlay(winIndex);
            return retVal;
        }
        
        /// <summary>
        /// The only save setter here that returns void. VzLPRSetIsSavePlateImage, by contrast,
        /// returns a short from the control.
        /// </summary>
        public virtual void SetIsSaveFullImage(int lprHandle, bool bSave, string saveDir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIsSaveFullImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetIsSaveFullImage(lprHandle, bSave, saveDir);
        }
        
        /// <summary>
        /// Passes strImgPath as given, with no path checks in this wrapper. The bool result is the
        /// control's.
        /// </summary>
        public virtual bool VzLPRClientCaptureImg(short winIndex, string strImgPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientCaptureImg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.VzLPRClientCaptureImg(winIndex, strImgPath);
            return retVal;
        }
        
        /// <summary>
        /// Window-indexed, like the play calls. The short result is returned as it is.
        /// </summary>
        public virtual short VzLPRClientForceTrigger(short winIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientForceTrigger", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientForceTrigger(winIndex);
            return retVal;
        }
        
        /// <summary>
        /// Window-indexed and paired with the setter below. VzLPRSetIOOutputAuto, by contrast,
        /// takes an lprHandle.
        /// </summary>
        public virtual short VzLPRClientGetIOOutput(short winIndex, short chnId) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientGetIOOutput", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientGetIOOutput(winIndex, chnId);
            return retVal;
        }
        
        /// <summary>
        /// Passes the window index, channel and output value through without any range check in
        /// this class.
        /// </summary>
        public virtual short VzLPRClientSetIOOutput(short winIndex, short chnId, short output) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientSetIOOutput", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientSetIOOutput(winIndex, chnId, output);
            return retVal;
        }
        
        /// <summary>
        /// Returns a short rather than a bool, so callers must compare against whatever values the
        /// control uses.
        /// </summary>
        public virtual short VzLPRClientIsConnected(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientIsConnected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientIsConnected(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Opens serial traffic by window index. The lprHandle-based variants are
        /// VzLPRSerialStartEx, VzLPRSerialStopEx and VzLPRSerialSendEx below.
        /// </summary>
        public virtual short VzLPRSerialStart(short nSerialPort, short winIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSerialStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSerialStart(nSerialPort, winIndex);
            return retVal;
        }
        
        /// <summary>
        /// Stops by window index only; no serial state is tracked here.
        /// </summary>
        public virtual short VzLPRSerialStop(short winIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSerialStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSerialStop(winIndex);
            return retVal;
        }
        
        /// <summary>
        /// strData and nDataLen are passed separately. This wrapper does not compare nDataLen with
        /// strData.Length, so the two must agree before the call.
        /// </summary>
        public virtual short VzLPRSerialSend(short winIndex, string strData, short nDataLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSerialSend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSerialSend(winIndex, strData, nDataLen);
            return retVal;
        }
        
        /// <summary>
        /// lprHandle comes last here, unlike most methods, which take it first. Several
        /// neighbouring parameters share a type (strings, bools), so swapping them still compiles
        /// and silently sends the wrong fields.
        /// </summary>
        public virtual short VzLPRClientAddWlist(string strPlateID, int lCustomerID, bool bEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientAddWlist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientAddWlist(strPlateID, lCustomerID, bEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Same parameter order as VzLPRClientAddWlist, with lVehicleID added just before the
        /// trailing lprHandle.
        /// </summary>
        public virtual short VzLPRClientUpdateWlist(string strPlateID, int lCustomerID, bool bEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, int lVehicleID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientUpdateWlist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientUpdateWlist(strPlateID, lCustomerID, bEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, lVehicleID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Takes the plate string and then lprHandle, the same trailing-handle order as the add and
        /// update calls.
        /// </summary>
        public virtual short VzLPRClientDeleteWlist(string strPlateID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientDeleteWlist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientDeleteWlist(strPlateID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Returns only the control's short. This method itself hands back no list entries.
        /// </summary>
        public virtual short VzLPRClientQueryWlistByPlate(string strPlateID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientQueryWlistByPlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientQueryWlistByPlate(strPlateID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int, while its update and delete counterparts return a short. Callers should
        /// keep the full int.
        /// </summary>
        public virtual int VzLPRClientAddWlistCustom(string strName, string strCode, string reserved, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientAddWlistCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.VzLPRClientAddWlistCustom(strName, strCode, reserved, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// lCustomerID and lprHandle are both int and sit next to each other at the end, so
        /// swapping them is not caught by the compiler.
        /// </summary>
        public virtual short VzLPRClientUpdateWlistCustom(string strName, string strCode, string reserved, int lCustomerID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientUpdateWlistCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientUpdateWlistCustom(strName, strCode, reserved, lCustomerID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Same adjacent pair of ints as the update call; the order is lCustomerID first, then
        /// lprHandle.
        /// </summary>
        public virtual short VzLPRClientDeleteWlistCustom(int lCustomerID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientDeleteWlistCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientDeleteWlistCustom(lCustomerID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Same signature as VzLPRClientDeleteWlistCustom but a different control member. Choosing
        /// the wrong one compiles without complaint.
        /// </summary>
        public virtual short VzLPRClientDeleteWlistCustomAndPlate(int lCustomerID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientDeleteWlistCustomAndPlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientDeleteWlistCustomAndPlate(lCustomerID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Takes raw ints and does no conversion from System.Drawing.Color. Callers must build each
        /// int in the encoding the control expects.
        /// </summary>
        public virtual void VzLPRSetCtlColor(int bkColor, int borderColor, int activeBorderColor) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetCtlColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.VzLPRSetCtlColor(bkColor, borderColor, activeBorderColor);
        }
        
        /// <summary>
        /// Returns the control's string unchanged; no parsing or trimming happens here.
        /// </summary>
        public virtual string VzLPRGetSerialNumber(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.VzLPRGetSerialNumber(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// strData is sent as given. The matching read is VzLPRReadUserData.
        /// </summary>
        public virtual short VzLPRWriteUserData(int lprHandle, string strData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRWriteUserData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRWriteUserData(lprHandle, strData);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's string as it is; nothing here checks its length or content.
        /// </summary>
        public virtual string VzLPRReadUserData(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRReadUserData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.VzLPRReadUserData(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// The time is returned as a string and never parsed into DateTime here. Its format is
        /// whatever the control produces.
        /// </summary>
        public virtual string VzLPRGetDateTime(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetDateTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.VzLPRGetDateTime(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Expects strDateTime as a string in the control's own format. Nothing here formats or
        /// validates it.
        /// </summary>
        public virtual short VzLPRSetDateTime(int lprHandle, string strDateTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetDateTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetDateTime(lprHandle, strDateTime);
            return retVal;
        }
        
        /// <summary>
        /// serialPort is an int here, whereas VzLPRSerialStart takes a short nSerialPort. parity,
        /// dataBits and stopBit are passed on without checks.
        /// </summary>
        public virtual short VzLPRSetSerialParameter(int lprHandle, int serialPort, int baudRate, short parity, short dataBits, short stopBit) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetSerialParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetSerialParameter(lprHandle, serialPort, baudRate, parity, dataBits, stopBit);
            return retVal;
        }
        
        /// <summary>
        /// Forwards only lprHandle. The counterpart below takes the same single argument.
        /// </summary>
        public virtual short VzLPRSetOfflineCheck(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetOfflineCheck", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetOfflineCheck(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Mirrors VzLPRSetOfflineCheck and returns the control's short.
        /// </summary>
        public virtual short VzLPRCancelOfflineCheck(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRCancelOfflineCheck", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRCancelOfflineCheck(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// A getter that takes an lprHandle, although SetIsSaveFullImage, the setter with the
        /// matching name, also takes a directory.
        /// </summary>
        public virtual bool VzLPRGetIsSaveFullImg(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetIsSaveFullImg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal =  this.ocx.VzLPRGetIsSaveFullImg(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// sFileName is passed as given. Stopping is a separate call, VzLPRStopSaveRealData.
        /// </summary>
        public virtual short VzLPRSaveRealData(int lprHandle, string sFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSaveRealData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSaveRealData(lprHandle, sFileName);
            return retVal;
        }
        
        /// <summary>
        /// Takes only lprHandle; nothing here checks that a save had been started.
        /// </summary>
        public virtual short VzLPRStopSaveRealData(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRStopSaveRealData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRStopSaveRealData(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// startTime and endTime are strings that are never parsed here. keyword is passed as
        /// given.
        /// </summary>
        public virtual short VzLPRQueryRecordByTimeAndPlate(int lprHandle, string startTime, string endTime, string keyword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRQueryRecordByTimeAndPlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRQueryRecordByTimeAndPlate(lprHandle, startTime, endTime, keyword);
            return retVal;
        }
        
        /// <summary>
        /// Takes an int plateID and returns only the control's short.
        /// </summary>
        public virtual short VzLPRQueryPlateRecordByID(int lprHandle, int plateID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRQueryPlateRecordByID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRQueryPlateRecordByID(lprHandle, plateID);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int count computed by the control from the same filters as the paged query
        /// below.
        /// </summary>
        public virtual int VzLPRQueryCountByTimeAndPlate(int lprHandle, string startTime, string endTime, string keyword) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRQueryCountByTimeAndPlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.VzLPRQueryCountByTimeAndPlate(lprHandle, startTime, endTime, keyword);
            return retVal;
        }
        
        /// <summary>
        /// Adds start and end to the filters of the unpaged query. Nothing here checks that start
        /// does not exceed end or that either falls inside the count.
        /// </summary>
        public virtual short VzLPRQueryPageRecordByTimeAndPlate(int lprHandle, string startTime, string endTime, string keyword, int start, int end) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRQueryPageRecordByTimeAndPlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRQueryPageRecordByTimeAndPlate(lprHandle, startTime, endTime, keyword, start, end);
            return retVal;
        }
        
        /// <summary>
        /// Two independent bools are passed in the order bLoadPlate, then bLoadImg.
        /// </summary>
        public virtual short VzLPRSetLoadOfflinePlate(int lprHandle, bool bLoadPlate, bool bLoadImg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetLoadOfflinePlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetLoadOfflinePlate(lprHandle, bLoadPlate, bLoadImg);
            return retVal;
        }
        
        /// <summary>
        /// gpioIn is passed as a short index with no range check here.
        /// </summary>
        public virtual short VzLPRGetGPIOValue(int lprHandle, short gpioIn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetGPIOValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRGetGPIOValue(lprHandle, gpioIn);
            return retVal;
        }
        
        /// <summary>
        /// Unlike VzLPRClientSetIOOutput, this takes an lprHandle and a duration, both forwarded as
        /// they are.
        /// </summary>
        public virtual short VzLPRSetIOOutputAuto(int lprHandle, short uChnId, short duration) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetIOOutputAuto", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetIOOutputAuto(lprHandle, uChnId, duration);
            return retVal;
        }
        
        /// <summary>
        /// Returns a short, unlike the void SetIsSaveFullImage, though the parameters are the same.
        /// </summary>
        public virtual short VzLPRSetIsSavePlateImage(int lprHandle, bool bSave, string saveDir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetIsSavePlateImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetIsSavePlateImage(lprHandle, bSave, saveDir);
            return retVal;
        }
        
        /// <summary>
        /// Takes no lprHandle. Its short result comes from the control.
        /// </summary>
        public virtual short VzLPRStartFindDevice() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRStartFindDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRStartFindDevice();
            return retVal;
        }
        
        /// <summary>
        /// Void, so this wrapper gives no indication of whether a search was running.
        /// </summary>
        public virtual void VzLPRStopFindDevice() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRStopFindDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.VzLPRStopFindDevice();
        }
        
        /// <summary>
        /// osdText is passed as given, with no length or character checks here.
        /// </summary>
        public virtual short VzLPRSetOsdParam(int lprHandle, string osdText) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetOsdParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetOsdParam(lprHandle, osdText);
            return retVal;
        }
        
        /// <summary>
        /// id and imgPath are passed through; nothing here checks the path.
        /// </summary>
        public virtual short VzLPRLoadImageById(int lprHandle, int id, string imgPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRLoadImageById", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRLoadImageById(lprHandle, id, imgPath);
            return retVal;
        }
        
        /// <summary>
        /// Takes only lprHandle. Nothing asks for confirmation before the call goes to the control.
        /// </summary>
        public virtual short VzLPRWhiteListClear(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRWhiteListClear", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRWhiteListClear(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// A single bool switch, forwarded as it is.
        /// </summary>
        public virtual short VzLPRSetIsOutputRealtimeResult(int lprHandle, bool bOutput) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetIsOutputRealtimeResult", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetIsOutputRealtimeResult(lprHandle, bOutput);
            return retVal;
        }
        
        /// <summary>
        /// Twelve arguments, with lprHandle last. Neighbouring bools and strings make the order
        /// easy to get wrong without any compiler error.
        /// </summary>
        public virtual short VzLPRClientAddWlistEx(string strPlateID, int lCustomerID, bool bEnable, bool bEnableTM, bool bEnableOverdule, string strTMEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, string strComment, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientAddWlistEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientAddWlistEx(strPlateID, lCustomerID, bEnable, bEnableTM, bEnableOverdule, strTMEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, strComment, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Same order as VzLPRClientAddWlistEx, with lVehicleID inserted just before the trailing
        /// lprHandle.
        /// </summary>
        public virtual short VzLPRClientUpdateWlistEx(string strPlateID, int lCustomerID, bool bEnable, bool bEnableTM, bool bEnableOverdule, string strTMEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, string strComment, int lVehicleID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientUpdateWlistEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientUpdateWlistEx(strPlateID, lCustomerID, bEnable, bEnableTM, bEnableOverdule, strTMEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, strComment, lVehicleID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// sizeMode and quality are shorts passed without range checks.
        /// </summary>
        public virtual short VzLPRSetOutputImgMode(int lprHandle, short sizeMode, short quality) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetOutputImgMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetOutputImgMode(lprHandle, sizeMode, quality);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int; VzLPRSerialStopEx and VzLPRSerialSendEx take an int serialHandle after
        /// lprHandle. This wrapper keeps neither value.
        /// </summary>
        public virtual int VzLPRSerialStartEx(int lprHandle, short nSerialPort) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSerialStartEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.VzLPRSerialStartEx(lprHandle, nSerialPort);
            return retVal;
        }
        
        /// <summary>
        /// Both arguments are ints in the order lprHandle, then serialHandle, so swapping them
        /// still compiles.
        /// </summary>
        public virtual short VzLPRSerialStopEx(int lprHandle, int serialHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSerialStopEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSerialStopEx(lprHandle, serialHandle);
            return retVal;
        }
        
        /// <summary>
        /// As with VzLPRSerialSend, strData and nDataLen are not checked against each other here.
        /// </summary>
        public virtual short VzLPRSerialSendEx(int lprHandle, int serialHandle, string strData, short nDataLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSerialSendEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSerialSendEx(lprHandle, serialHandle, strData, nDataLen);
            return retVal;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's string as it is.
        /// </summary>
        public virtual string VzLPRGetVersion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.VzLPRGetVersion();
            return retVal;
        }
        
        /// <summary>
        /// ledCtrl is forwarded as a short and can be read back with VzLPRGetLEDLightControlMode.
        /// </summary>
        public virtual short VzLPRSetLEDLightControlMode(int lprHandle, short ledCtrl) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetLEDLightControlMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetLEDLightControlMode(lprHandle, ledCtrl);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's short value unchanged.
        /// </summary>
        public virtual short VzLPRGetLEDLightControlMode(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetLEDLightControlMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRGetLEDLightControlMode(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Reads the level, which VzLPRSetLEDLightLevel writes.
        /// </summary>
        public virtual short VzLPRGetLEDLightLevel(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetLEDLightLevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRGetLEDLightLevel(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// level goes to the control without any range check here.
        /// </summary>
        public virtual short VzLPRSetLEDLightLevel(int lprHandle, short level) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetLEDLightLevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetLEDLightLevel(lprHandle, level);
            return retVal;
        }
        
        /// <summary>
        /// province is a string passed as given. Nothing here compares it with the result of
        /// VzLPRGetSupportedProvinces.
        /// </summary>
        public virtual short VzLPRPresetProvince(int lprHandle, string province) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRPresetProvince", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRPresetProvince(lprHandle, province);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's string with no splitting into items.
        /// </summary>
        public virtual string VzLPRGetSupportedProvinces(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetSupportedProvinces", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.VzLPRGetSupportedProvinces(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Returns the control's string unchanged.
        /// </summary>
        public virtual string VzLPRGetCurProvince(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRGetCurProvince", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal =  this.ocx.VzLPRGetCurProvince(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Returns an int count, while the limited query below takes startIndex and nCount ints.
        /// </summary>
        public virtual int VzLPRClientQueryWlistCount(string strPlateID, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientQueryWlistCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.VzLPRClientQueryWlistCount(strPlateID, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// startIndex and nCount are passed without checks against the count from
        /// VzLPRClientQueryWlistCount.
        /// </summary>
        public virtual short VzLPRClientQueryLimitWlistByPlate(string strPlateID, int startIndex, int nCount, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientQueryLimitWlistByPlate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientQueryLimitWlistByPlate(strPlateID, startIndex, nCount, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Two bools, full image first and clip image second.
        /// </summary>
        public virtual short VzLPRSetIsSaveLastImage(int lprHandle, bool bSaveFullImg, bool bSaveClipImg) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetIsSaveLastImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetIsSaveLastImage(lprHandle, bSaveFullImg, bSaveClipImg);
            return retVal;
        }
        
        /// <summary>
        /// strFullImgPath is passed as given.
        /// </summary>
        public virtual short VzLPRSaveLastFullImage(int lprHandle, string strFullImgPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSaveLastFullImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSaveLastFullImage(lprHandle, strFullImgPath);
            return retVal;
        }
        
        /// <summary>
        /// strClipImgPath is passed as given, with the same shape as the full-image call.
        /// </summary>
        public virtual short VzLPRSaveLastClipImage(int lprHandle, string strClipImgPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSaveLastClipImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSaveLastClipImage(lprHandle, strClipImgPath);
            return retVal;
        }
        
        /// <summary>
        /// Same twelve parameters in the same order as VzLPRClientAddWlistEx. This wrapper keeps no
        /// array of its own, so anything that builds up between calls is held by the control.
        /// </summary>
        public virtual short VzLPRClientAddWlistToArray(string strPlateID, int lCustomerID, bool bEnable, bool bEnableTM, bool bEnableOverdule, string strTMEnable, string strOverdule, bool bUsingTimeSeg, bool bAlarm, string strPlateCode, string strComment, int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientAddWlistToArray", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientAddWlistToArray(strPlateID, lCustomerID, bEnable, bEnableTM, bEnableOverdule, strTMEnable, strOverdule, bUsingTimeSeg, bAlarm, strPlateCode, strComment, lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Takes only lprHandle and holds no local state.
        /// </summary>
        public virtual short VzLPRClientRemoveWlistFromArray(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientRemoveWlistFromArray", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientRemoveWlistFromArray(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// Takes only lprHandle. Which entries are imported is decided entirely by the control.
        /// </summary>
        public virtual short VzLPRClientBatchImportWlistFromArray(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRClientBatchImportWlistFromArray", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRClientBatchImportWlistFromArray(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// A single bool, forwarded as it is.
        /// </summary>
        public virtual short VzLPRSetDGResultEnable(int lprHandle, bool bEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetDGResultEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetDGResultEnable(lprHandle, bEnable);
            return retVal;
        }
        
        /// <summary>
        /// id, sn and imgPath are passed through unchanged. The clip-image variant below has the
        /// same signature.
        /// </summary>
        public virtual short VzLPRLoadGroupFullImageById(int lprHandle, int id, string sn, string imgPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRLoadGroupFullImageById", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRLoadGroupFullImageById(lprHandle, id, sn, imgPath);
            return retVal;
        }
        
        /// <summary>
        /// Same parameters as VzLPRLoadGroupFullImageById but a different control member.
        /// </summary>
        public virtual short VzLPRLoadGroupClipImageById(int lprHandle, int id, string sn, string imgPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRLoadGroupClipImageById", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRLoadGroupClipImageById(lprHandle, id, sn, imgPath);
            return retVal;
        }
        
        /// <summary>
        /// pwd is passed on as a plain string; it is neither stored nor transformed here.
        /// </summary>
        public virtual short VzLPRSetUserPwd(int lprHandle, string pwd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSetUserPwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRSetUserPwd(lprHandle, pwd);
            return retVal;
        }
        
        /// <summary>
        /// Takes only lprHandle. Data arrives through the OnTcpServerRecv event, whose delivery
        /// depends on the sink from CreateSink.
        /// </summary>
        public virtual short VzLPRRegisterTcpServerChannal(int lprHandle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRRegisterTcpServerChannal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short retVal =  this.ocx.VzLPRRegisterTcpServerChannal(lprHandle);
            return retVal;
        }
        
        /// <summary>
        /// data and dataLen are passed separately with no consistency check, and the int result is
        /// returned as it is.
        /// </summary>
        public virtual int VzLPRSendTcpServerData(int lprHandle, string data, int dataLen) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VzLPRSendTcpServerData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal =  this.ocx.VzLPRSendTcpServerData(lprHandle, data, dataLen);
            return retVal;
        }

        /// <summary>
        /// Builds the event sink and connects it to the control's _DVZLPRClientCtrlEvents
        /// connection point. It reads this.ocx, so it depends on AttachInterfaces having set it.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster receives this control instance; the cookie below uses the
                // multicaster as the sink object.
                this.eventMulticaster = new AxVZLPRClientCtrlEventMulticaster(this);
                // ConnectionPointCookie finds the connection point for the given event interface
                // on ocx and registers the sink with it. Any exception here is caught and
                // discarded, which can leave cookie null.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PelriVel._DVZLPRClientCtrlEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Ends the registration made in CreateSink by calling Disconnect on the cookie.
        /// </summary>
        protected override void DetachSink() {
            try {
                // If cookie was never assigned, or disconnecting fails, the exception is caught
                // and discarded, and this method returns normally.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Stores the control's typed interface so that every wrapper above can call it.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // GetOcx returns the underlying ActiveX object, and the cast requires it to
                // implement PelriVel._DVZLPRClientCtrl. Any exception is discarded, which leaves
                // ocx null, so each later property or method call throws
                // InvalidActiveXStateException.
                this.ocx = ((PelriVel._DVZLPRClientCtrl)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Internal, so it can be called only from within this assembly. With no subscribers the
        /// field is null and the call does nothing. Otherwise every subscriber runs in the order
        /// added, and an exception from one stops the ones after it.
        /// </summary>
        internal void RaiseOnOnLPRPlateInfoOut(object sender, _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEvent e) {
            if ((this.onLPRPlateInfoOutEvent != null)) {
                this.onLPRPlateInfoOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRPlateImgOut in the same way; sender and e are passed on unchanged.
        /// </summary>
        internal void RaiseOnOnLPRPlateImgOut(object sender, _DVZLPRClientCtrlEvents_OnLPRPlateImgOutEvent e) {
            if ((this.onLPRPlateImgOutEvent != null)) {
                this.onLPRPlateImgOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRCommonNotify; it does nothing when no handler is subscribed.
        /// </summary>
        internal void RaiseOnOnLPRCommonNotify(object sender, _DVZLPRClientCtrlEvents_OnLPRCommonNotifyEvent e) {
            if ((this.onLPRCommonNotifyEvent != null)) {
                this.onLPRCommonNotifyEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRPlateInfoOutEx, which is separate from OnLPRPlateInfoOut.
        /// </summary>
        internal void RaiseOnOnLPRPlateInfoOutEx(object sender, _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutExEvent e) {
            if ((this.onLPRPlateInfoOutExEvent != null)) {
                this.onLPRPlateInfoOutExEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRWlistInfoOut with the given argument object.
        /// </summary>
        internal void RaiseOnOnLPRWlistInfoOut(object sender, _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutEvent e) {
            if ((this.onLPRWlistInfoOutEvent != null)) {
                this.onLPRWlistInfoOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRQueryPlateInfoOut; handlers run on whatever thread calls this method.
        /// </summary>
        internal void RaiseOnOnLPRQueryPlateInfoOut(object sender, _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutEvent e) {
            if ((this.onLPRQueryPlateInfoOutEvent != null)) {
                this.onLPRQueryPlateInfoOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPROfflinePlateInfoOut; sender is whatever the caller passes in, not
        /// necessarily this control.
        /// </summary>
        internal void RaiseOnOnLPROfflinePlateInfoOut(object sender, _DVZLPRClientCtrlEvents_OnLPROfflinePlateInfoOutEvent e) {
            if ((this.onLPROfflinePlateInfoOutEvent != null)) {
                this.onLPROfflinePlateInfoOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRPlateInfoOutEx2, with the same null check before invoking.
        /// </summary>
        internal void RaiseOnOnLPRPlateInfoOutEx2(object sender, _DVZLPRClientCtrlEvents_OnLPRPlateInfoOutEx2Event e) {
            if ((this.onLPRPlateInfoOutEx2Event != null)) {
                this.onLPRPlateInfoOutEx2Event(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRFindDeviceInfoOut to its subscribers.
        /// </summary>
        internal void RaiseOnOnLPRFindDeviceInfoOut(object sender, _DVZLPRClientCtrlEvents_OnLPRFindDeviceInfoOutEvent e) {
            if ((this.onLPRFindDeviceInfoOutEvent != null)) {
                this.onLPRFindDeviceInfoOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRSerialRecvData, passing e on unchanged.
        /// </summary>
        internal void RaiseOnOnLPRSerialRecvData(object sender, _DVZLPRClientCtrlEvents_OnLPRSerialRecvDataEvent e) {
            if ((this.onLPRSerialRecvDataEvent != null)) {
                this.onLPRSerialRecvDataEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRWlistInfoOutEx, separate from OnLPRWlistInfoOut.
        /// </summary>
        internal void RaiseOnOnLPRWlistInfoOutEx(object sender, _DVZLPRClientCtrlEvents_OnLPRWlistInfoOutExEvent e) {
            if ((this.onLPRWlistInfoOutExEvent != null)) {
                this.onLPRWlistInfoOutExEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers DbClick with a plain EventArgs.
        /// </summary>
        internal void RaiseOnDbClick(object sender, System.EventArgs e) {
            if ((this.onDbClickEvent != null)) {
                this.onDbClickEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRQueryPlateInfoOutEx to its subscribers.
        /// </summary>
        internal void RaiseOnOnLPRQueryPlateInfoOutEx(object sender, _DVZLPRClientCtrlEvents_OnLPRQueryPlateInfoOutExEvent e) {
            if ((this.onLPRQueryPlateInfoOutExEvent != null)) {
                this.onLPRQueryPlateInfoOutExEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnGPIORecv; it does nothing when no handler is subscribed.
        /// </summary>
        internal void RaiseOnOnGPIORecv(object sender, _DVZLPRClientCtrlEvents_OnGPIORecvEvent e) {
            if ((this.onGPIORecvEvent != null)) {
                this.onGPIORecvEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnLPRPlateGrouptInfoOut, with the PlateGroupt spelling shared by its event and
        /// field.
        /// </summary>
        internal void RaiseOnOnLPRPlateGrouptInfoOut(object sender, _DVZLPRClientCtrlEvents_OnLPRPlateGrouptInfoOutEvent e) {
            if ((this.onLPRPlateGrouptInfoOutEvent != null)) {
                this.onLPRPlateGrouptInfoOutEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Delivers OnTcpServerRecv, the last of the event relays, in the same way as the others.
        /// </summary>
        internal void RaiseOnOnTcpServerRecv(object sender, _DVZLPRClientCtrlEvents_OnTcpServerRecvEvent e) {
            if ((this.onTcpServerRecvEvent != null)) {
                this.onTcpServerRecvEvent(sender, e);
            }
        }
    }
}
