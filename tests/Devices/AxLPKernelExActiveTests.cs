/*
 * Checks that the multicaster relays the control's callbacks as .NET events. A double-click
 * reaches the OnDblClick handler with the control itself as sender. The positional arguments of a
 * plate callback land in the matching fields of the event args. The multicaster is called
 * directly, so no capture device is involved.
 */
using System;
using AxLPKernelExActiveLib;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// The ID-capture control's events, as 001's multicaster hands them to the lane cell.
    /// </summary>
    public class AxLPKernelExActiveTests
    {
        [Fact]
        public void ControlCallbacksReachTheCellsHandlersWithTheControlAsSender()
        {
            using (var control = new AxLPKernelExActive())
            {
                var sink = new AxLPKernelExActiveEventMulticaster(control);
                object clickSender = null;
                _DLPKernelExActiveEvents_VzOnPlateInfoOutEvent plate = null;
                control.OnDblClick += (s, e) => clickSender = s;
                control.VzOnPlateInfoOut += (s, e) => plate = e;

                sink.OnDblClick();
                // Each argument gets a distinct value, so the asserts show which position feeds
                // which field; for example, 90 goes to plateConfidence and 300 to frameStamp.
                sink.VzOnPlateInfoOut("ABC1234", "blue", 1, 2, 90, 4, 5, 6, 7, 8, 100, 200, 300, "127.0.0.1", 9, "/tmp/p.jpg");

                Assert.Same(control, clickSender);
                Assert.Equal("ABC1234", plate.plateLicense);
                Assert.Equal((short)90, plate.plateConfidence);
                Assert.Equal(300, plate.frameStamp);
                Assert.Equal("127.0.0.1", plate.ip);
                Assert.Equal((short)9, plate.channel);
                Assert.Equal("/tmp/p.jpg", plate.imgPath);
            }
        }
    }
}
