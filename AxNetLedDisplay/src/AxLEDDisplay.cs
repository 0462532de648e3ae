/*
 * Windows Forms host of the LED control: it connects AxLEDDisplayEventMulticaster to the control's
 * __LEDDisplay event source and raises SearchIPCallBack with a __LEDDisplay_SearchIPCallBackEvent.
 * The control's CLSID is not among these files, so the form that hosts it passes it in.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace AxNetLedDisplay
{
    [DefaultEvent("SearchIPCallBack"), DesignTimeVisible(true)]
    public class AxLEDDisplay : AxHost
    {
        /// <summary>
        /// The control's underlying object, taken from GetOcx in AttachInterfaces; CreateSink hooks
        /// the event sink to it, so it must be set before CreateSink runs.
        /// </summary>
        private object ocx;
        private AxLEDDisplayEventMulticaster eventMulticaster;
        /// <summary>
        /// The connection that CreateSink makes from the control's __LEDDisplay events to
        /// eventMulticaster; DetachSink uses it to disconnect.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        private __LEDDisplay_SearchIPCallBackEventHandler searchIPCallBackHandler;

        public AxLEDDisplay(string clsid) : base(clsid)
        {
        }

        public event __LEDDisplay_SearchIPCallBackEventHandler SearchIPCallBack
        {
            // This adds a handler without a lock. It reads the current list, combines the new
            // handler into a copy, and stores the copy only if the field still holds what was
            // read. If another thread changed the field in between, CompareExchange returns the
            // newer list and the loop retries with it. For example, two threads adding A and B at
            // once both end with A and B in the list.
            add
            {
                __LEDDisplay_SearchIPCallBackEventHandler handler2;
                __LEDDisplay_SearchIPCallBackEventHandler handler = this.searchIPCallBackHandler;
                do
                {
                    handler2 = handler;
                    __LEDDisplay_SearchIPCallBackEventHandler value2 = (__LEDDisplay_SearchIPCallBackEventHandler) Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref this.searchIPCallBackHandler, value2, handler2);
                }
                while (handler != handler2);
            }
            // This retry loop works like add, but it uses Delegate.Remove. Removing a handler that
            // is not in the list leaves the list as it was.
            remove
            {
                __LEDDisplay_SearchIPCallBackEventHandler handler2;
                __LEDDisplay_SearchIPCallBackEventHandler handler = this.searchIPCallBackHandler;
                do
                {
                    handler2 = handler;
                    __LEDDisplay_SearchIPCallBackEventHandler value2 = (__LEDDisplay_SearchIPCallBackEventHandler) Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref this.searchIPCallBackHandler, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// eventMulticaster calls this when the control reports a found device. With no subscribers
        /// the report is dropped.
        /// </summary>
        internal void RaiseOnSearchIPCallBack(object sender, __LEDDisplay_SearchIPCallBackEvent e)
        {
            if (this.searchIPCallBackHandler != null)
            {
                this.searchIPCallBackHandler(sender, e);
            }
        }

        /// <summary>
        /// Any exception from GetOcx is swallowed, so ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        protected override void CreateSink()
        {
            try
            {
                // The multicaster holds this host so it can call RaiseOnSearchIPCallBack.
                this.eventMulticaster = new AxLEDDisplayEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(NetLedDisplay.__LEDDisplay));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If CreateSink failed, cookie is null, and the exception from Disconnect is swallowed.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }
    }

    public delegate void __LEDDisplay_SearchIPCallBackEventHandler(object sender, __LEDDisplay_SearchIPCallBackEvent e);

    /// <summary>
    /// This holds one device's network settings as the control reported them, taken field for field
    /// from the constructor.
    /// </summary>
    public class __LEDDisplay_SearchIPCallBackEvent
    {
        public string devIp;
        public string mask;
        public string gateStr;
        public int port;
        public string otherStr;
        public string macStr;

        public __LEDDisplay_SearchIPCallBackEvent(string devIp, string mask, string gateStr, int port, string otherStr, string macStr)
        {
            this.devIp = devIp;
            this.mask = mask;
            this.gateStr = gateStr;
            this.port = port;
            this.otherStr = otherStr;
            this.macStr = macStr;
        }
    }
}
