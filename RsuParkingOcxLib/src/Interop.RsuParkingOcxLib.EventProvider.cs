/*
 * Bridges the control's COM event source to .NET delegates through the connection-point pattern.
 * The first handler added looks up the connection point on the container given to the constructor.
 * Each handler then gets its own sink helper, advised on that point, which holds the delegate and
 * the cookie that Advise returned. Removing a handler finds its helper and unadvises that cookie;
 * if it was the last helper, the connection point is released, so a later add starts over through
 * Init. Every add and remove locks this instance, so the list and the connection point always
 * change together.
 */
namespace RsuParkingOcxLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DRsuParkingOcxEvents_EventProvider : _DRsuParkingOcxEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per added handler, in the order they were added; null until the first add and
        /// again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet set up or already released, and the add methods test it to decide
        /// whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid guid = new Guid(new byte[] { 0x66, 0x7c, 0xbb, 0xdf, 0x7d, 13, 0x65, 0x44, 0x91, 0xa5, 0xa4, 0xa2, 0xa1, 0x41, 0xf9, 0xb3 });
            // The GUID picks which outgoing interface's connection point to find; a failing
            // HRESULT from the container surfaces as an exception here.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            // A fresh list each time, so nothing survives from before a release.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnRsuNotify(_DRsuParkingOcxEvents_OnRsuNotifyEventHandler _DRsuParkingOcxEvents_OnRsuNotifyEvent)
        {
            _DRsuParkingOcxEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                int num;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DRsuParkingOcxEvents_SinkHelper();
                // The helper joins the list only after Advise succeeds, so a failed Advise leaves
                // no entry without a cookie to unadvise.
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                // Each helper carries one delegate, so adding the same handler twice makes two
                // registrations, and each needs its own remove.
                helper.m_OnRsuNotifyDelegate = _DRsuParkingOcxEvents_OnRsuNotifyEvent;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnRsuNotify(_DRsuParkingOcxEvents_OnRsuNotifyEventHandler _DRsuParkingOcxEvents_OnRsuNotifyEvent)
        {
            Monitor.Enter(this);
            try
            {
                int num;
                int num2;
                if (this.m_aEventSinkHelpers != null)
                {
                    // Count taken before removal: it is 1 exactly when the matching helper is the
                    // only one left.
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    while (num2 < num)
                    {
                        _DRsuParkingOcxEvents_SinkHelper helper = (_DRsuParkingOcxEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                        // Delegate equality compares target and method, and helpers that hold only
                        // an OnRsuData delegate are skipped.
                        bool flag = (helper.m_OnRsuNotifyDelegate != null) && helper.m_OnRsuNotifyDelegate.Equals(_DRsuParkingOcxEvents_OnRsuNotifyEvent);
                        if (flag)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(num2);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                // With no sinks left, the COM reference is released and both
                                // fields are reset, so the next add runs Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed per call; a call that matches
                            // nothing changes nothing.
                            break;
                        }
                        num2++;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnRsuNotify, except that the helper stores the data delegate.
        /// </summary>
        public void add_OnRsuData(_DRsuParkingOcxEvents_OnRsuDataEventHandler _DRsuParkingOcxEvents_OnRsuDataEvent)
        {
            _DRsuParkingOcxEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                int num;
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DRsuParkingOcxEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out num);
                helper.m_dwCookie = num;
                helper.m_OnRsuDataDelegate = _DRsuParkingOcxEvents_OnRsuDataEvent;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_OnRsuNotify, matching on the data delegate instead.
        /// </summary>
        public void remove_OnRsuData(_DRsuParkingOcxEvents_OnRsuDataEventHandler _DRsuParkingOcxEvents_OnRsuDataEvent)
        {
            Monitor.Enter(this);
            try
            {
                int num;
                int num2;
                if (this.m_aEventSinkHelpers != null)
                {
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    while (num2 < num)
                    {
                        _DRsuParkingOcxEvents_SinkHelper helper = (_DRsuParkingOcxEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                        bool flag = (helper.m_OnRsuDataDelegate != null) && helper.m_OnRsuDataDelegate.Equals(_DRsuParkingOcxEvents_OnRsuDataEvent);
                        if (flag)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(num2);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (num <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        num2++;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public _DRsuParkingOcxEvents_EventProvider(object container)
        {
            // Only stores the container; no COM call happens until the first add. The cast throws
            // if the object is not a connection point container.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // C# cannot call Finalize directly, so it is invoked by reflection, which dispatches
            // to this instance's override; SuppressFinalize then keeps the GC from running it
            // again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
