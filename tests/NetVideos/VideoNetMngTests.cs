using System.Runtime.InteropServices;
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
                // The temp folder gives the manager a writable directory, and the form is the host
                // that Net_Init takes.
                IVideoNetMng mng = new C_VideoNetMng(new Tcc_ChannelInfo(), camera(), System.IO.Path.GetTempPath());
                Assert.Equal(0, mng.Net_Init(host));
                Assert.Equal(-1, mng.Net_Login());
                // A handle of zero or below is how the test reads that no login took place.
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

        [Fact]
        public void AChargeRecordIsAskedOfTheCameraByIndex()
        {
            // The record has the camera's layout, that of DallaVia's copy of the same SDK.
            Assert.Equal(Marshal.SizeOf(typeof(global::DallaVia.White_List_SDK.chargeRecordInfo)), Marshal.SizeOf(typeof(F_WhiteListSdk.chargeRecordInfo)));
            // The camera on this machine holds no charge record, and says so when asked for the first.
            int count = -1;
            // The count starts at -1, so a 0 after the call shows that the API wrote it.
            Assert.Equal(F_WhiteListSdk.S_OK, F_WhiteListSdk.WHITE_LIST_API_GetChargeRecordNum("127.0.0.1", 0, "", ref count));
            Assert.Equal(0, count);
            F_WhiteListSdk.payload_man_get_charge_one_record record = new F_WhiteListSdk.payload_man_get_charge_one_record();
            // Index 0 is asked for while the count is 0, so S_False is expected.
            Assert.Equal(F_WhiteListSdk.S_False, F_WhiteListSdk.WHITE_LIST_API_GetChargeRecord_ByIndex("127.0.0.1", 0, ref record));
        }
    }
}
