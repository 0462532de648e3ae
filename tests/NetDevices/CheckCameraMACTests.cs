/*
 * Tests that CheckCameraMAC.CheckCameraC_MAC returns false when asked about a camera at 127.0.0.1.
 */
using Net_Devices;
using Xunit;

namespace Tests.NetDevices
{
    public class CheckCameraMACTests
    {
        [Fact]
        public void TheLicenceCheckRefusesACameraItCannotVerify()
        {
            Assert.False(CheckCameraMAC.CheckCameraC_MAC("127.0.0.1"));
        }
    }
}
