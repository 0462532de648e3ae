/*
 * Turns the COM object's search-result events into .NET delegate calls. The provider treats the
 * wrapped object as a connection-point container. Each added handler gets its own sink helper,
 * which is advised on the connection point and kept in a list with its cookie. Removal finds a
 * helper by delegate equality and unadvises it by that cookie. When the last helper goes, the
 * connection point is released, so the next add looks it up again.
 */
namespace TCPIPLedDisplay {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __NEtLedDisplay_SinkHelper : __NEtLedDisplay {
        /// <summary>
        /// The COM source calls this for each board that answers a search; if no delegate is set,
        /// the call is dropped.
        /// </summary>
        public void SearchIPCallBack(string IP, string sName, string sMAC, int Status, string _Width, string _Height) {
            if (this.m_SearchIPCallBackDelegate != null) {
                this.m_SearchIPCallBackDelegate(IP, sName, sMAC, Status, _Width, _Height);
            }
        }

        internal __NEtLedDisplay_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_SearchIPCallBackDelegate = null;
        }

        public __NEtLedDisplay_SearchIPCallBackEventHandler m_SearchIPCallBackDelegate;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie;
    }

    internal sealed partial class __NEtLedDisplay_EventProvider : __NEtLedDisplay_Event, IDisposable {
        // Methods
        private void Init() {
            IConnectionPoint ppCP = null;
            Guid gUID = new Guid(new byte[] { 0xed, 0xdb, 0x87, 0x60, 0xd0, 0x71, 0xd9, 0x40, 0x99, 0x27, 0x0b, 170, 0xf7, 160, 0x43, 0xd4 });
            // Looks up the connection point for the event interface named by gUID.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref gUID, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_SearchIPCallBack(__NEtLedDisplay_SearchIPCallBackEventHandler value) {
            // Locking on the provider keeps Init, Advise and list changes from interleaving with
            // removal.
            lock (this) {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                __NEtLedDisplay_SinkHelper helper = new __NEtLedDisplay_SinkHelper();
                int pdwCookie = 0;
                // Every add makes a new sink, so adding one delegate twice gives two advisements,
                // and one remove drops only one of them.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_SearchIPCallBackDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_SearchIPCallBack(__NEtLedDisplay_SearchIPCallBackEventHandler value) {
            lock (this) {
                if (this.m_aEventSinkHelpers != null) {
                    // Count is read before RemoveAt, but the loop breaks right after removing, so
                    // the stale count never indexes the list.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        __NEtLedDisplay_SinkHelper helper = (__NEtLedDisplay_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_SearchIPCallBackDelegate != null) && helper.m_SearchIPCallBackDelegate.Equals(value)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // A count of 1 means the list is now empty, so both fields are cleared
                            // and the next add runs Init again.
                            if (count == 1) {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        // Constructor
        public __NEtLedDisplay_EventProvider(object RCWObj) {
            // The cast throws if the wrapped object does not support connection points.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWObj;
        }

        public void Dispose() {
            // Runs this instance's Finalize through reflection, then suppresses finalization so
            // the collector does not run it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
