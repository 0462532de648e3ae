/*
 * Wraps a COM ActiveX control in a Windows Forms host so .NET code can call it through typed
 * members. Each public property and method checks that the control's interface has been obtained,
 * then passes the call to it. Most device commands come in two overloads: one takes a
 * caller-supplied retry count, and the other calls the same interface method by reflection with a
 * fixed default count and drops whatever the control writes back to it. AxHost creates the control
 * and then calls AttachInterfaces, which fills ocx, and CreateSink, which subscribes to its
 * events; DetachSink ends that subscription. Events from the control reach callers through the
 * SearchIPCallBack event, whose handler list is updated without locks.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AxTCPIPLedDisplay
{
    /// <summary>
    /// DefaultEvent makes the forms designer pick SearchIPCallBack when a handler is generated for
    /// this control. The Clsid attribute gives the same class id that the constructor passes to
    /// AxHost, so the designer and the runtime create the same COM class.
    /// </summary>
    [DefaultEvent("SearchIPCallBack"), AxHost.Clsid("{c65d4ad0-709f-4710-b08b-ab4bf98cd995}"), DesignTimeVisible(true)]
    public class AxNEtLedDisplay : AxHost
    {
        /// <summary>
        /// The control's dispatch interface, set only by AttachInterfaces. It stays null until
        /// AxHost has created the control, or if the cast there failed; every member that reads it
        /// throws InvalidActiveXStateException in that state rather than a NullReferenceException.
        /// </summary>
        private TCPIPLedDisplay._NEtLedDisplay ocx;
        /// <summary>
        /// Sink object created in CreateSink and handed to the connection point, so the control's
        /// outgoing calls have a .NET receiver that holds a reference back to this host.
        /// </summary>
        private AxNEtLedDisplayEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection-point subscription made in CreateSink; DetachSink disconnects it. It is null
        /// if CreateSink never ran or threw before the assignment.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate for SearchIPCallBack. The add and remove accessors replace it only
        /// through Interlocked.CompareExchange, and RaiseOnSearchIPCallBack invokes whatever list
        /// it holds.
        /// </summary>
        private __NEtLedDisplay_SearchIPCallBackEventHandler searchIPCallBackHandler;

        /// <summary>
        /// The string is the class id AxHost uses to create the control. Nothing else happens here,
        /// so ocx remains null until AxHost later runs AttachInterfaces.
        /// </summary>
        public AxNEtLedDisplay() : base("C65D4AD0-709F-4710-B08B-AB4BF98CD995")
        {
        }

        /// <summary>
        /// Hidden serialization stops the designer from writing this value into generated
        /// initialisation code, so it must be set in code once the control exists. DispId fixes the
        /// automation member id this property maps to on the COM side.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030005)]
        public virtual byte DevAddress
        {
            get
            {
                // Property get or set before the control exists would otherwise dereference null;
                // the exception names the member and the kind of access, which the same check
                // repeats for every property and method below.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DevAddress", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Forwarded unchanged; any range checking on the byte value happens inside the
                // control, not here.
                return this.ocx.DevAddress;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DevAddress", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DevAddress = value;
            }
        }

        /// <summary>
        /// Passed to the control as a short with no local validation; negative or large values
        /// reach the control as given.
        /// </summary>
        [DispId(0x68030004), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TccDataDelay
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TccDataDelay", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TccDataDelay;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TccDataDelay", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TccDataDelay = value;
            }
        }

        /// <summary>
        /// A string pass-through. A null assignment is forwarded to the control as is, and what it
        /// does with it depends on the control.
        /// </summary>
        [DispId(0x68030003), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string InitProtocolHead
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InitProtocolHead", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InitProtocolHead;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("InitProtocolHead", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InitProtocolHead = value;
            }
        }

        /// <summary>
        /// Also hidden from designer serialization, so an IP entered in the property grid is not
        /// saved into the form; set it at runtime, before Connect if the connection uses it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030002)]
        public virtual string NetworkIP
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NetworkIP", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NetworkIP;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NetworkIP", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NetworkIP = value;
            }
        }

        /// <summary>
        /// An int pass-through with no check against the 0 to 65535 port range; any out-of-range
        /// value is left to the control.
        /// </summary>
        [DispId(0x68030001), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NetworkPort
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NetworkPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NetworkPort;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NetworkPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NetworkPort = value;
            }
        }

        /// <summary>
        /// Readable and writable like the others; this wrapper neither caches it nor raises any
        /// event when it changes, so each read goes back to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x68030000)]
        public virtual byte OnlineFlag
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OnlineFlag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnlineFlag;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OnlineFlag", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnlineFlag = value;
            }
        }

        /// <summary>
        /// Subscribers are stored in searchIPCallBackHandler, not in an AxHost event table, and
        /// they are invoked only when RaiseOnSearchIPCallBack is called. Adding or removing a
        /// handler does not need ocx, so it works before the control is created.
        /// </summary>
        public event __NEtLedDisplay_SearchIPCallBackEventHandler SearchIPCallBack
        {
            add
            {
                __NEtLedDisplay_SearchIPCallBackEventHandler searchiPCallBackEventHandler2;
                // Takes a snapshot of the current list; the loop below retries until no other
                // thread has replaced the list between this read and the exchange.
                __NEtLedDisplay_SearchIPCallBackEventHandler searchiPCallBackEventHandler = this.searchIPCallBackHandler;
                do
                {
                    // Keeps the snapshot the new list is built from, so the exchange can tell
                    // whether the field still holds it.
                    searchiPCallBackEventHandler2 = searchiPCallBackEventHandler;
                    // Delegate.Combine returns a new multicast list and leaves the snapshot
                    // unchanged. With an empty field, Combine(null, A) is just A.
                    __NEtLedDisplay_SearchIPCallBackEventHandler value2 = (__NEtLedDisplay_SearchIPCallBackEventHandler) Delegate.Combine(searchiPCallBackEventHandler2, value);
                    // Stores the new list only if the field still equals the snapshot, and returns
                    // what the field held. Example: the field is null and A is added; if the
                    // exchange returns null the loop ends; if another thread stored B first, it
                    // returns B, the loop repeats with B and stores Combine(B, A).
                    searchiPCallBackEventHandler = Interlocked.CompareExchange(ref this.searchIPCallBackHandler, value2, searchiPCallBackEventHandler2);
                }
                while (searchiPCallBackEventHandler != searchiPCallBackEventHandler2);
            }
            remove
            {
                __NEtLedDisplay_SearchIPCallBackEventHandler searchiPCallBackEventHandler2;
                // Same snapshot-and-retry scheme as add, so a concurrent add and remove cannot
                // overwrite each other.
                __NEtLedDisplay_SearchIPCallBackEventHandler searchiPCallBackEventHandler = this.searchIPCallBackHandler;
                do
                {
                    searchiPCallBackEventHandler2 = searchiPCallBackEventHandler;
                    // Delegate.Remove takes out the last occurrence of the handler. Removing a
                    // handler that is not in the list gives back the same list, and removing the
                    // only one gives null.
                    __NEtLedDisplay_SearchIPCallBackEventHandler value2 = (__NEtLedDisplay_SearchIPCallBackEventHandler) Delegate.Remove(searchiPCallBackEventHandler2, value);
                    // Fails and loops again if another thread changed the list after the snapshot;
                    // the loop ends once the exchange sees the list it started from.
                    searchiPCallBackEventHandler = Interlocked.CompareExchange(ref this.searchIPCallBackHandler, value2, searchiPCallBackEventHandler2);
                }
                while (searchiPCallBackEventHandler != searchiPCallBackEventHandler2);
            }
        }

        /// <summary>
        /// Forwarded with no return value, so this wrapper reports no success or failure; the
        /// status method is the only member here that returns a bare bool from the control without
        /// arguments.
        /// </summary>
        public virtual void Connect()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Connect();
        }

        /// <summary>
        /// Forwarded the same way as Connect. If ocx is null it throws before reaching the control,
        /// even though nothing was connected.
        /// </summary>
        public virtual void Disconnect()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }

        /// <summary>
        /// Overload without a retry count. It calls the interface method by reflection so the
        /// second ref argument can be filled with a default of 3 without the caller supplying a
        /// variable.
        /// </summary>
        public virtual int ReadAddress(ref byte devAddr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Reflection passes ref arguments through the array, so devAddr is boxed into slot 0
            // and the boxed int 3 stands in for the ref int retry count that the typed overload
            // takes.
            object[] parameters = new object[] { devAddr, 3 };
            // Second name for the same array, not a copy, so reading parameters after Invoke shows
            // whatever the call wrote into objArray.
            object[] objArray = parameters;
            // MethodInfo.Invoke writes the callee's final ref values back into the argument array.
            // An exception thrown by the control arrives wrapped in TargetInvocationException, and
            // the (int) unboxing requires the returned object to be a boxed int.
            int num = (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("ReadAddress").Invoke(this.ocx, objArray);
            // Copies the address the control wrote into slot 0 back to the caller. Example:
            // devAddr of 1 goes in, the control stores 7 in slot 0, and the caller's variable
            // becomes 7; the value in slot 1 is dropped.
            devAddr = (byte) parameters[0];
            return num;
        }

        /// <summary>
        /// Typed overload: the control can change both devAddr and tryCount, and both changes reach
        /// the caller's variables directly through ref.
        /// </summary>
        public virtual int ReadAddress(ref byte devAddr, ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadAddress(ref devAddr, ref tryCount);
        }

        /// <summary>
        /// Retry-defaulting overload for changing a device address. Neither byte is checked here,
        /// so equal old and new values are still sent to the control.
        /// </summary>
        public virtual int WriteAddress(byte oldAddr, byte newAddr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The 3 is boxed as int to match the ref int retry count of the typed overload; the
            // value the control writes back to it is dropped with the array.
            object[] parameters = new object[] { oldAddr, newAddr, 3 };
            object[] objArray = parameters;
            // Returns the control's int result unchanged; the wrapper gives no meaning to
            // particular values and treats none as an error.
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("WriteAddress").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Lets the caller choose the retry count and read back any value the control leaves in
        /// tryCount.
        /// </summary>
        public virtual int WriteAddress(byte oldAddr, byte newAddr, ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteAddress", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteAddress(oldAddr, newAddr, ref tryCount);
        }

        /// <summary>
        /// Reads the device clock into timeVal, using the same reflection pattern as ReadAddress so
        /// that an out value can still come back without a retry variable.
        /// </summary>
        public virtual int ReadTime(ref DateTime timeVal)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // DateTime is a value type, so the array holds a boxed copy and the caller's variable
            // changes only after the explicit copy-back below.
            object[] parameters = new object[] { timeVal, 3 };
            object[] objArray = parameters;
            int num = (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("ReadTime").Invoke(this.ocx, objArray);
            // Unboxes slot 0 after the call. If the control stored something other than a DateTime
            // there, this cast throws InvalidCastException after the device command has already
            // run.
            timeVal = (DateTime) parameters[0];
            return num;
        }

        /// <summary>
        /// Typed counterpart: timeVal and tryCount are passed as real ref parameters, so no
        /// unboxing step is needed.
        /// </summary>
        public virtual int ReadTime(ref DateTime timeVal, ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadTime(ref timeVal, ref tryCount);
        }

        /// <summary>
        /// Sends timeVal as given; this wrapper converts neither time zone nor precision, and the
        /// timeVal in the array is not read back after the call.
        /// </summary>
        public virtual int WriteTime(DateTime timeVal)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Slot 0 is a boxed copy of timeVal and slot 1 the default retry count of 3 as int,
            // matching the typed overload's ref int.
            object[] parameters = new object[] { timeVal, 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("WriteTime").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload; the caller gets back whatever retry value the control leaves in
        /// tryCount.
        /// </summary>
        public virtual int WriteTime(DateTime timeVal, ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteTime(timeVal, ref tryCount);
        }

        /// <summary>
        /// A command with no arguments of its own, so the array holds only the default retry count.
        /// </summary>
        public virtual int InitSystem()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InitSystem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Boxed int 3 fills the single ref int parameter; after Invoke the array is discarded,
            // so any retry value the control returns is lost.
            object[] parameters = new object[] { 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("InitSystem").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Same command with a caller-owned retry variable, useful when the remaining count after
        /// the call matters.
        /// </summary>
        public virtual int InitSystem(ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InitSystem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InitSystem(ref tryCount);
        }

        /// <summary>
        /// Same single-argument reflection pattern as InitSystem: boxed int 3 as the retry count,
        /// and the int result unboxed and returned.
        /// </summary>
        public virtual int ClearProgram()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearProgram", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("ClearProgram").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of ClearProgram; the control's result is returned unchanged.
        /// </summary>
        public virtual int ClearProgram(ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearProgram", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ClearProgram(ref tryCount);
        }

        /// <summary>
        /// Reflection pattern with a default retry count of 3 and no other arguments; the control's
        /// int result comes back unchanged.
        /// </summary>
        public virtual int TestScreen()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TestScreen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("TestScreen").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload forwarding the caller's retry variable by reference.
        /// </summary>
        public virtual int TestScreen(ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TestScreen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TestScreen(ref tryCount);
        }

        /// <summary>
        /// mode is passed through without a range check; only the retry count is defaulted.
        /// </summary>
        public virtual int DeviceOnline(byte mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeviceOnline", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // mode is boxed as a byte and the retry count as an int, matching the parameter types
            // of the typed overload.
            object[] parameters = new object[] { mode, 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("DeviceOnline").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload; mode goes by value and only tryCount can come back changed.
        /// </summary>
        public virtual int DeviceOnline(byte mode, ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeviceOnline", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeviceOnline(mode, ref tryCount);
        }

        /// <summary>
        /// Defaults the retry count to 3 through reflection, like the other argument-free commands.
        /// </summary>
        public virtual int LoadAutoInfo()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadAutoInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("LoadAutoInfo").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of LoadAutoInfo.
        /// </summary>
        public virtual int LoadAutoInfo(ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadAutoInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadAutoInfo(ref tryCount);
        }

        /// <summary>
        /// Defaults the retry count to 3 and returns the control's int result.
        /// </summary>
        public virtual int LoadProgram()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadProgram", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("LoadProgram").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of LoadProgram with caller-owned retry count.
        /// </summary>
        public virtual int LoadProgram(ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadProgram", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadProgram(ref tryCount);
        }

        /// <summary>
        /// Unlike the other short overloads, this one also fixes mode, to 2, because the typed
        /// overload takes mode by reference and the caller supplies none here.
        /// </summary>
        public virtual int LoadPlateRemain()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadPlateRemain", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // mode and retry count are boxed as byte and int to match ref byte and ref int; both
            // written-back values are discarded.
            object[] parameters = new object[] { (byte) 2, 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("LoadPlateRemain").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Both mode and tryCount are ref, so the control can change either, and the caller sees
        /// those changes.
        /// </summary>
        public virtual int LoadPlateRemain(ref byte mode, ref int tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LoadPlateRemain", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadPlateRemain(ref mode, ref tryCount);
        }

        /// <summary>
        /// ptr_Area is an int passed straight through; this wrapper neither allocates nor pins
        /// anything behind it, so whatever it refers to must stay valid for as long as the control
        /// uses it.
        /// </summary>
        public virtual bool SetAreaInfo(short index, int ptr_Area)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAreaInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's bool directly; index is not checked against any range here.
            return this.ocx.SetAreaInfo(index, ptr_Area);
        }

        /// <summary>
        /// Like SetAreaInfo, forwards an int the control treats as its own reference; the wrapper
        /// does not manage the memory it points to.
        /// </summary>
        public virtual bool SetProgramInfo(int ptr_Pro)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetProgramInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetProgramInfo(ptr_Pro);
        }

        /// <summary>
        /// No return value, so this wrapper reports no failure; a null new_Content is forwarded
        /// unchanged.
        /// </summary>
        public virtual void SetDisplayAreaContent(short index, string new_Content)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDisplayAreaContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDisplayAreaContent(index, new_Content);
        }

        /// <summary>
        /// Lower-case name as exposed by the control. A bool read with no arguments and no retry
        /// count.
        /// </summary>
        public virtual bool status()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("status", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.status();
        }

        /// <summary>
        /// Reflection overload that supplies mode as byte 0, because the typed StartSearch takes
        /// mode by reference and has no other parameters.
        /// </summary>
        public virtual bool StartSearch()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartSearch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Only one slot is needed: the boxed byte 0 for the ref mode parameter. Any mode the
            // control writes back is dropped with the array.
            object[] parameters = new object[] { (byte) 0 };
            object[] objArray = parameters;
            // The result is unboxed as bool, unlike the int results of the device commands, so a
            // non-bool return would throw InvalidCastException here.
            return (bool) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("StartSearch").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload; the caller's mode variable sees any change the control makes.
        /// </summary>
        public virtual bool StartSearch(ref byte mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartSearch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StartSearch(ref mode);
        }

        /// <summary>
        /// Forwarded with no result. Events from the control, if any, reach handlers through
        /// RaiseOnSearchIPCallBack, not through this call.
        /// </summary>
        public virtual void StopSearch()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StopSearch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StopSearch();
        }

        /// <summary>
        /// Overload that supplies an empty string for the ref macStr argument, so callers that do
        /// not need the MAC text can omit it.
        /// </summary>
        public virtual int WriteIpInfo(string oldIPStr, string newIpStr, string newMaskStr, string newGateStr, int newPort)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteIpInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // newPort is boxed as int and the last slot is an empty string for ref macStr;
            // whatever the control puts in that slot is not returned to the caller.
            object[] parameters = new object[] { oldIPStr, newIpStr, newMaskStr, newGateStr, newPort, "" };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("WriteIpInfo").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload: macStr goes in by reference, so any text the control writes to it
        /// reaches the caller's variable.
        /// </summary>
        public virtual int WriteIpInfo(string oldIPStr, string newIpStr, string newMaskStr, string newGateStr, int newPort, ref string macStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteIpInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteIpInfo(oldIPStr, newIpStr, newMaskStr, newGateStr, newPort, ref macStr);
        }

        /// <summary>
        /// Returns the control's string directly; delayPv is a short passed without checks. There
        /// is no retry-defaulting overload for this member.
        /// </summary>
        public virtual string SendData2Dev_(string dataStr, short delayPv)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SendData2Dev_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SendData2Dev_(dataStr, delayPv);
        }

        /// <summary>
        /// String returned straight from the control; there are no arguments and no retry count.
        /// </summary>
        public virtual string ReceiveDataFCom_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReceiveDataFCom_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReceiveDataFCom_();
        }

        /// <summary>
        /// Forwards the string unchanged with no check on its format; the call returns nothing, so
        /// the result cannot be confirmed here.
        /// </summary>
        public virtual void RestartByUDP(string macStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RestartByUDP", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RestartByUDP(macStr);
        }

        /// <summary>
        /// A void setter; the flag is not stored on this wrapper, so reading it back has to go
        /// through the control, which this class does not expose.
        /// </summary>
        public virtual void SetAutoAdjustTime(bool autoFlag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAutoAdjustTime", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAutoAdjustTime(autoFlag);
        }

        /// <summary>
        /// The result comes from the control, not from .NET networking APIs, and is returned as the
        /// control formats it.
        /// </summary>
        public virtual string GetLocalMachineIP()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetLocalMachineIP", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLocalMachineIP();
        }

        /// <summary>
        /// From this member on, the retry count is a byte instead of an int, so the default 3 is
        /// boxed as byte.
        /// </summary>
        public virtual int SetXsd_(byte xsd)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetXsd_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // xsd and the retry count are both boxed as byte to match the typed overload's byte
            // xsd and ref byte tryCount.
            object[] parameters = new object[] { xsd, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SetXsd_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload; tryCount is a ref byte, so values above 255 cannot be passed.
        /// </summary>
        public virtual int SetXsd_(byte xsd, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetXsd_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetXsd_(xsd, ref tryCount);
        }

        /// <summary>
        /// Same byte-based default retry count as SetXsd_; mode is forwarded unchecked.
        /// </summary>
        public virtual int SetWelcomeInfo_(byte mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWelcomeInfo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Slot 1 is (byte)3, not int, because this command's retry parameter is a ref byte.
            object[] parameters = new object[] { mode, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SetWelcomeInfo_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SetWelcomeInfo_.
        /// </summary>
        public virtual int SetWelcomeInfo_(byte mode, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetWelcomeInfo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetWelcomeInfo_(mode, ref tryCount);
        }

        /// <summary>
        /// mode here is a short, unlike the byte modes of other commands; it is boxed as short so
        /// its type matches the typed overload.
        /// </summary>
        public virtual int OpenTheBrake_(short mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenTheBrake_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short mode and the byte retry count are boxed with their own types; mixing them
            // up would change the argument types reflection checks.
            object[] parameters = new object[] { mode, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("OpenTheBrake_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of OpenTheBrake_.
        /// </summary>
        public virtual int OpenTheBrake_(short mode, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenTheBrake_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenTheBrake_(mode, ref tryCount);
        }

        /// <summary>
        /// Two value arguments plus the defaulted byte retry count; dataStr may be null and is
        /// forwarded as is.
        /// </summary>
        public virtual int PlaySpeech_(byte commandDx, string dataStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PlaySpeech_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Argument order in the array must follow the typed signature: commandDx, dataStr,
            // then the retry count.
            object[] parameters = new object[] { commandDx, dataStr, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("PlaySpeech_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of PlaySpeech_.
        /// </summary>
        public virtual int PlaySpeech_(byte commandDx, string dataStr, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PlaySpeech_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlaySpeech_(commandDx, dataStr, ref tryCount);
        }

        /// <summary>
        /// No value arguments; the byte retry count defaults to 3.
        /// </summary>
        public virtual int LskIn2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LskIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A single boxed byte fills the ref byte retry parameter.
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("LskIn2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of LskIn2002SE_.
        /// </summary>
        public virtual int LskIn2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LskIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LskIn2002SE_(ref tryCount);
        }

        /// <summary>
        /// money is passed as an int with no sign or range check.
        /// </summary>
        public virtual int LskOut2002SE_(int money)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LskOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // money in slot 0, boxed byte 3 for the retry count in slot 1.
            object[] parameters = new object[] { money, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("LskOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of LskOut2002SE_.
        /// </summary>
        public virtual int LskOut2002SE_(int money, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LskOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LskOut2002SE_(money, ref tryCount);
        }

        /// <summary>
        /// days forwarded as an int without checks; the retry count defaults to byte 3.
        /// </summary>
        public virtual int YkIn2002SE_(int days)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("YkIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { days, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("YkIn2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of YkIn2002SE_.
        /// </summary>
        public virtual int YkIn2002SE_(int days, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("YkIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.YkIn2002SE_(days, ref tryCount);
        }

        /// <summary>
        /// Same shape as YkIn2002SE_: days plus a defaulted byte retry count.
        /// </summary>
        public virtual int YkOut2002SE_(int days)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("YkOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { days, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("YkOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of YkOut2002SE_.
        /// </summary>
        public virtual int YkOut2002SE_(int days, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("YkOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.YkOut2002SE_(days, ref tryCount);
        }

        /// <summary>
        /// money forwarded as an int; the retry count defaults to byte 3.
        /// </summary>
        public virtual int CzkIn2002SE_(int money)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CzkIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { money, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("CzkIn2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of CzkIn2002SE_.
        /// </summary>
        public virtual int CzkIn2002SE_(int money, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CzkIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CzkIn2002SE_(money, ref tryCount);
        }

        /// <summary>
        /// Both amounts go through unchanged; this wrapper does not check that remain and payMoney
        /// agree with each other.
        /// </summary>
        public virtual int CzkOut2002SE_(int payMoney, int remain)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CzkOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Order matters: payMoney, remain, then the byte retry count, matching the typed
            // signature.
            object[] parameters = new object[] { payMoney, remain, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("CzkOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of CzkOut2002SE_.
        /// </summary>
        public virtual int CzkOut2002SE_(int payMoney, int remain, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CzkOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CzkOut2002SE_(payMoney, remain, ref tryCount);
        }

        /// <summary>
        /// Argument-free command with a defaulted byte retry count; the result is unboxed as int.
        /// </summary>
        public virtual int NoMoneyInOut2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoMoneyInOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("NoMoneyInOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of NoMoneyInOut2002SE_.
        /// </summary>
        public virtual int NoMoneyInOut2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoMoneyInOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.NoMoneyInOut2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command, same reflection pattern as NoMoneyInOut2002SE_.
        /// </summary>
        public virtual int NoDayCountInOut2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoDayCountInOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("NoDayCountInOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of NoDayCountInOut2002SE_.
        /// </summary>
        public virtual int NoDayCountInOut2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoDayCountInOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.NoDayCountInOut2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int NoIn2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("NoIn2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of NoIn2002SE_.
        /// </summary>
        public virtual int NoIn2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoIn2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.NoIn2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int NoOut2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("NoOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of NoOut2002SE_.
        /// </summary>
        public virtual int NoOut2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.NoOut2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int InvalidCardInOut2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InvalidCardInOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("InvalidCardInOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of InvalidCardInOut2002SE_.
        /// </summary>
        public virtual int InvalidCardInOut2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InvalidCardInOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InvalidCardInOut2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int HaveNoCard2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HaveNoCard2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("HaveNoCard2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of HaveNoCard2002SE_.
        /// </summary>
        public virtual int HaveNoCard2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HaveNoCard2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HaveNoCard2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int ReadCardValid2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadCardValid2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("ReadCardValid2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of ReadCardValid2002SE_.
        /// </summary>
        public virtual int ReadCardValid2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadCardValid2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadCardValid2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int HandInCard2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HandInCard2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("HandInCard2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of HandInCard2002SE_.
        /// </summary>
        public virtual int HandInCard2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HandInCard2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.HandInCard2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int ForbidReadCard2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ForbidReadCard2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("ForbidReadCard2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of ForbidReadCard2002SE_.
        /// </summary>
        public virtual int ForbidReadCard2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ForbidReadCard2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ForbidReadCard2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int NoHandInFee2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoHandInFee2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("NoHandInFee2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of NoHandInFee2002SE_.
        /// </summary>
        public virtual int NoHandInFee2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoHandInFee2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.NoHandInFee2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int NoTimeOut2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoTimeOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("NoTimeOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of NoTimeOut2002SE_.
        /// </summary>
        public virtual int NoTimeOut2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("NoTimeOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.NoTimeOut2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int TimeOut2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TimeOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("TimeOut2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of TimeOut2002SE_.
        /// </summary>
        public virtual int TimeOut2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TimeOut2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TimeOut2002SE_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command; only the retry count is supplied.
        /// </summary>
        public virtual int ReadCardPosInValid2002SE_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadCardPosInValid2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("ReadCardPosInValid2002SE_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of ReadCardPosInValid2002SE_.
        /// </summary>
        public virtual int ReadCardPosInValid2002SE_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ReadCardPosInValid2002SE_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReadCardPosInValid2002SE_(ref tryCount);
        }

        /// <summary>
        /// dataStr forwarded as given, with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int SetTCSound_(string dataStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTCSound_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { dataStr, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SetTCSound_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SetTCSound_.
        /// </summary>
        public virtual int SetTCSound_(string dataStr, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTCSound_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetTCSound_(dataStr, ref tryCount);
        }

        /// <summary>
        /// Argument-free command with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int PlayFullSet_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PlayFullSet_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("PlayFullSet_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of PlayFullSet_.
        /// </summary>
        public virtual int PlayFullSet_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PlayFullSet_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayFullSet_(ref tryCount);
        }

        /// <summary>
        /// Three value arguments plus the defaulted byte retry count, so the array has four slots.
        /// </summary>
        public virtual int SoundYKCarNoAndDays_(string carNoStr, int days, byte mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundYKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // days is boxed as int and mode as byte; keeping those types lets reflection match the
            // typed signature.
            object[] parameters = new object[] { carNoStr, days, mode, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SoundYKCarNoAndDays_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SoundYKCarNoAndDays_.
        /// </summary>
        public virtual int SoundYKCarNoAndDays_(string carNoStr, int days, byte mode, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundYKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SoundYKCarNoAndDays_(carNoStr, days, mode, ref tryCount);
        }

        /// <summary>
        /// Only carNoStr and the defaulted byte retry count are sent.
        /// </summary>
        public virtual int SoundLSKCarNoAndDays_(string carNoStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundLSKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { carNoStr, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SoundLSKCarNoAndDays_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SoundLSKCarNoAndDays_.
        /// </summary>
        public virtual int SoundLSKCarNoAndDays_(string carNoStr, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundLSKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SoundLSKCarNoAndDays_(carNoStr, ref tryCount);
        }

        /// <summary>
        /// timeVal here is an int, not a DateTime as in ReadTime and WriteTime; it is forwarded
        /// unchanged with moneyPv.
        /// </summary>
        public virtual int SoundCarTimeMoney_(string carNoStr, int timeVal, int moneyPv)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundCarTimeMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Four slots in signature order: car string, time int, money int, byte retry count.
            object[] parameters = new object[] { carNoStr, timeVal, moneyPv, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SoundCarTimeMoney_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SoundCarTimeMoney_.
        /// </summary>
        public virtual int SoundCarTimeMoney_(string carNoStr, int timeVal, int moneyPv, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundCarTimeMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SoundCarTimeMoney_(carNoStr, timeVal, moneyPv, ref tryCount);
        }

        /// <summary>
        /// Argument-free command with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int CarPlateError_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CarPlateError_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("CarPlateError_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of CarPlateError_.
        /// </summary>
        public virtual int CarPlateError_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CarPlateError_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CarPlateError_(ref tryCount);
        }

        /// <summary>
        /// Returns object, not int, because the typed interface member does; callers have to
        /// interpret or cast the result themselves.
        /// </summary>
        public virtual object OpenOrCloseTheDoor_(byte mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenOrCloseTheDoor_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { mode, (byte) 3 };
            object[] objArray = parameters;
            // No cast on the Invoke result, so whatever the control returns, including null,
            // reaches the caller unchanged.
            return typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("OpenOrCloseTheDoor_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload; also returns the control's object as is.
        /// </summary>
        public virtual object OpenOrCloseTheDoor_(byte mode, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OpenOrCloseTheDoor_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenOrCloseTheDoor_(mode, ref tryCount);
        }

        /// <summary>
        /// level is forwarded as a byte with no range check; the retry count defaults to byte 3.
        /// </summary>
        public virtual int SetSoundLevel_(byte level)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSoundLevel_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { level, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SetSoundLevel_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SetSoundLevel_.
        /// </summary>
        public virtual int SetSoundLevel_(byte level, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSoundLevel_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSoundLevel_(level, ref tryCount);
        }

        /// <summary>
        /// The delay runs inside the control on the calling thread; on the UI thread the form
        /// cannot repaint or take input until it returns.
        /// </summary>
        public virtual void msDelay(int msval)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("msDelay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.msDelay(msval);
        }

        /// <summary>
        /// payMoney is typed object, so any value, boxed or not, is passed on as given; the other
        /// amounts are ints and inOutFlag a byte.
        /// </summary>
        public virtual int SoundCZKCarNoAndMoney_(string carNoStr, int remainMoney, object payMoney, int timeVal, byte inOutFlag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundCZKCarNoAndMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Six slots in signature order, the last being the byte retry count; payMoney goes
            // into the array as the object it already is.
            object[] parameters = new object[] { carNoStr, remainMoney, payMoney, timeVal, inOutFlag, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SoundCZKCarNoAndMoney_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SoundCZKCarNoAndMoney_ with the same object-typed payMoney.
        /// </summary>
        public virtual int SoundCZKCarNoAndMoney_(string carNoStr, int remainMoney, object payMoney, int timeVal, byte inOutFlag, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SoundCZKCarNoAndMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SoundCZKCarNoAndMoney_(carNoStr, remainMoney, payMoney, timeVal, inOutFlag, ref tryCount);
        }

        /// <summary>
        /// Same parameter list and reflection pattern as SoundCZKCarNoAndMoney_, but it calls a
        /// different interface member.
        /// </summary>
        public virtual int Sound_New_CZKCarNoAndMoney_(string carNoStr, int remainMoney, object payMoney, int timeVal, byte inOutFlag)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_CZKCarNoAndMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { carNoStr, remainMoney, payMoney, timeVal, inOutFlag, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("Sound_New_CZKCarNoAndMoney_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of Sound_New_CZKCarNoAndMoney_.
        /// </summary>
        public virtual int Sound_New_CZKCarNoAndMoney_(string carNoStr, int remainMoney, object payMoney, int timeVal, byte inOutFlag, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_CZKCarNoAndMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Sound_New_CZKCarNoAndMoney_(carNoStr, remainMoney, payMoney, timeVal, inOutFlag, ref tryCount);
        }

        /// <summary>
        /// Same arguments as SoundYKCarNoAndDays_ but a different interface member; the retry count
        /// defaults to byte 3.
        /// </summary>
        public virtual int Sound_New_YKCarNoAndDays_(string carNoStr, int days, byte mode)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_YKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { carNoStr, days, mode, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("Sound_New_YKCarNoAndDays_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of Sound_New_YKCarNoAndDays_.
        /// </summary>
        public virtual int Sound_New_YKCarNoAndDays_(string carNoStr, int days, byte mode, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_YKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Sound_New_YKCarNoAndDays_(carNoStr, days, mode, ref tryCount);
        }

        /// <summary>
        /// Same shape as SoundLSKCarNoAndDays_: car string plus a defaulted byte retry count.
        /// </summary>
        public virtual int Sound_New_LSKCarNoAndDays_(string carNoStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_LSKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { carNoStr, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("Sound_New_LSKCarNoAndDays_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of Sound_New_LSKCarNoAndDays_.
        /// </summary>
        public virtual int Sound_New_LSKCarNoAndDays_(string carNoStr, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_LSKCarNoAndDays_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Sound_New_LSKCarNoAndDays_(carNoStr, ref tryCount);
        }

        /// <summary>
        /// Same arguments as SoundCarTimeMoney_, sent to a separate interface member.
        /// </summary>
        public virtual int Sound_New_CarTimeMoney_(string carNoStr, int timeVal, int moneyPv)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_CarTimeMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { carNoStr, timeVal, moneyPv, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("Sound_New_CarTimeMoney_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of Sound_New_CarTimeMoney_.
        /// </summary>
        public virtual int Sound_New_CarTimeMoney_(string carNoStr, int timeVal, int moneyPv, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sound_New_CarTimeMoney_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Sound_New_CarTimeMoney_(carNoStr, timeVal, moneyPv, ref tryCount);
        }

        /// <summary>
        /// dataStr forwarded unchanged with the default byte retry count.
        /// </summary>
        public virtual int SSetCompany_(string dataStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SSetCompany_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { dataStr, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SSetCompany_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SSetCompany_.
        /// </summary>
        public virtual int SSetCompany_(string dataStr, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SSetCompany_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SSetCompany_(dataStr, ref tryCount);
        }

        /// <summary>
        /// The only short overload here whose default retry count is 1 instead of 3; sTime and
        /// etime are sent as given, and nothing checks that the start precedes the end.
        /// </summary>
        public virtual int SLoadLedInfo_(string ledStr, DateTime sTime, DateTime etime)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SLoadLedInfo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The two DateTime values are boxed copies; slot 3 is (byte)1, the retry count this
            // overload uses.
            object[] parameters = new object[] { ledStr, sTime, etime, (byte) 1 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SLoadLedInfo_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload; the caller chooses the retry count instead of the default of 1.
        /// </summary>
        public virtual int SLoadLedInfo_(string ledStr, DateTime sTime, DateTime etime, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SLoadLedInfo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SLoadLedInfo_(ledStr, sTime, etime, ref tryCount);
        }

        /// <summary>
        /// Argument-free command with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int SCancelSetCompany_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SCancelSetCompany_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SCancelSetCompany_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SCancelSetCompany_.
        /// </summary>
        public virtual int SCancelSetCompany_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SCancelSetCompany_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SCancelSetCompany_(ref tryCount);
        }

        /// <summary>
        /// Argument-free command with the byte retry count defaulted to 3.
        /// </summary>
        public virtual int SCancelLedInfo_()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SCancelLedInfo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("SCancelLedInfo_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of SCancelLedInfo_.
        /// </summary>
        public virtual int SCancelLedInfo_(ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SCancelLedInfo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SCancelLedInfo_(ref tryCount);
        }

        /// <summary>
        /// dataStr forwarded unchanged with the default byte retry count.
        /// </summary>
        public virtual int PlayAndShowCarNo_(string dataStr)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PlayAndShowCarNo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] parameters = new object[] { dataStr, (byte) 3 };
            object[] objArray = parameters;
            return (int) typeof(TCPIPLedDisplay._NEtLedDisplay).GetMethod("PlayAndShowCarNo_").Invoke(this.ocx, objArray);
        }

        /// <summary>
        /// Typed overload of PlayAndShowCarNo_.
        /// </summary>
        public virtual int PlayAndShowCarNo_(string dataStr, ref byte tryCount)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PlayAndShowCarNo_", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PlayAndShowCarNo_(dataStr, ref tryCount);
        }

        /// <summary>
        /// Internal entry that forwards a search callback to SearchIPCallBack subscribers, passing
        /// sender and the event object on unchanged. It does not check ocx, so it works whatever
        /// the control's state.
        /// </summary>
        internal void RaiseOnSearchIPCallBack(object sender, __NEtLedDisplay_SearchIPCallBackEvent e)
        {
            // With no subscribers the field is null and the event is dropped without error.
            if (this.searchIPCallBackHandler != null)
            {
                this.searchIPCallBackHandler(sender, e);
            }
        }

        /// <summary>
        /// AxHost calls this once the underlying control exists; it is the only place ocx is
        /// assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast succeeds only if the COM object supports the dispatch interface. If
                // GetOcx or the cast throws, the empty catch leaves ocx null, and later members
                // report InvalidActiveXStateException.
                this.ocx = (TCPIPLedDisplay._NEtLedDisplay) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Subscribes to the control's events; it relies on AttachInterfaces having set ocx first.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster gets this host so it has a way back to this instance when the
                // control raises events.
                this.eventMulticaster = new AxNEtLedDisplayEventMulticaster(this);
                // Connects the sink to the control's event interface. If ocx is null or the
                // connection fails, the exception is caught and ignored, and no events arrive;
                // cookie stays null if this constructor threw.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TCPIPLedDisplay.__NEtLedDisplay));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Ends the event subscription made in CreateSink when AxHost tears the control down.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null and this call throws; the catch swallows
                // that and any disconnect error, so teardown goes on either way.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
    }
}
