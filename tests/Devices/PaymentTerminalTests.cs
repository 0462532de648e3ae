using System;
using System.Runtime.InteropServices;
using EPayClient.sdk;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// The exit lane's payment terminal (TWParkDev) as UserControlVideo_G.StartAliPosPay opens it,
    /// with no terminal on the network.
    /// </summary>
    public class PaymentTerminalTests
    {
        [Fact]
        public void OpeningATerminalThatIsNotThereFailsAndGivesNoDeviceId()
        {
            int aliDevId = -1;
            IntPtr puser = Marshal.AllocHGlobal(32);
            int iret = TWParkDev.TWOpen("127.0.0.1", 5566, puser, ref aliDevId);
            Marshal.FreeHGlobal(puser);

            Assert.NotEqual(0, iret);
            Assert.Equal(-1, aliDevId);
            Assert.False(string.IsNullOrEmpty(TWParkDev.TWGetLastErrorDesc()));
        }
    }
}
