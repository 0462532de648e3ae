using System.Windows.Forms;
using Db_Models;
using Net_Videos;
using Xunit;

namespace Tests.NetVideos
{
    public class VideoNetMngTests
    {
        private static Tcc_DeviceInfo camera()
        {
            Tcc_DeviceInfo device = new Tcc_DeviceInfo();
            device.DeviceIP = "127.0.0.1";
            device.DevicePort = 80;
            return device;
        }

        [Fact]
        public void ACameraControlThatIsNotThereLeavesTheManagerOffline()
        {
            using (Form host = new Form())
            {
                IVideoNetMng mng = new C_VideoNetMng(new Tcc_ChannelInfo(), camera(), System.IO.Path.GetTempPath());
                Assert.Equal(0, mng.Net_Init(host));
                Assert.Equal(-1, mng.Net_Login());
                Assert.True(mng.LogHandle <= 0);
                // Without a connection the device calls do nothing.
                Assert.Equal(0, mng.Net_StartRealPlay());
                Assert.Equal(0, mng.Net_ForceTrigger());
                Assert.Equal(0, mng.Net_Cleanup());
            }
        }

        [Fact]
        public void TheManagerWithNoDeviceBehindItRefusesEveryCall()
        {
            IVideoNetMng mng = new F_VideoNetMng(new Tcc_ChannelInfo(), camera(), "");
            Assert.Equal(-1, mng.Net_Init());
            Assert.Equal(-1, mng.Net_Login());
            Assert.Equal(-1, mng.LogHandle);
            Assert.Equal(-1, mng.Net_StartRealPlay());
        }
    }
}
