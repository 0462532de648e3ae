/*
 * Checks that a search answer raised through AxLEDDisplayEventMulticaster reaches a handler on the
 * AxLEDDisplay wrapper, with the wrapper as sender and the IP, port and MAC carried in the event
 * object.
 */
using AxNetLedDisplay;
using Xunit;

namespace Tests.Interop
{
    public class LedDisplaySearchTests
    {
        [Fact]
        public void ASearchAnswerFromTheControlReachesTheFormsHandler()
        {
            using (AxLEDDisplay display = new AxLEDDisplay("{00000000-0000-0000-0000-000000000001}"))
            {
                object sender = null;
                __LEDDisplay_SearchIPCallBackEvent found = null;
                display.SearchIPCallBack += (s, e) => { sender = s; found = e; };
                new AxLEDDisplayEventMulticaster(display).SearchIPCallBack("127.0.0.1", "255.0.0.0", "127.0.0.254", 5005, "P10", "00-11-22-33-44-55");
                Assert.Same(display, sender);
                Assert.Equal("127.0.0.1", found.devIp);
                Assert.Equal(5005, found.port);
                Assert.Equal("00-11-22-33-44-55", found.macStr);
            }
        }
    }
}
