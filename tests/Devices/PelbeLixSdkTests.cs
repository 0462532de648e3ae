using System;
using System.IO;
using System.Text;
using DallaVia.SDK_PelbeLix;
using Xunit;

namespace Tests.Devices
{
    /// <summary>
    /// The PelbeLix (lane model "11") wrapper against the native SDK stand-in, called as the lane
    /// panel, the list download and Form_Tcc_ReadVehicleNo call it. Only cameras at an address on
    /// this machine answer.
    /// </summary>
    public class PelbeLixSdkTests
    {
        [Fact]
        public void OnlyACameraOnThisMachineConnects()
        {
            Assert.Equal(0, PelbeLix_SDK.Net_Init());
            int handle = PelbeLix_SDK.Net_AddCamera("127.0.0.1");
            // Adding a camera only registers an address and returns a handle, so the unreachable
            // address gets a non-negative handle too; whether a camera answers shows only at
            // connect time.
            int elsewhere = PelbeLix_SDK.Net_AddCamera("203.0.113.9");
            Assert.True(handle > -1);
            Assert.True(elsewhere > -1);
            try
            {
                // The connection state query reports 0 and the gate command succeeds only after
                // this connect has succeeded.
                Assert.Equal((int)PelbeLix_SDK.T_ErrorCode.Error_Ok, PelbeLix_SDK.Net_ConnCamera(handle, 30 * 1000, 1));
                Assert.Equal(0, PelbeLix_SDK.Net_QueryConnState(handle));
                // ucReserved is given its three bytes explicitly, and the same struct is reused
                // below for the camera that does not answer.
                var gate = new PelbeLix_SDK.T_ControlGate { ucState = 0x01, ucReserved = new byte[3] };
                Assert.Equal(0, PelbeLix_SDK.Net_GateSetup(handle, ref gate));
                Assert.Equal(0, PelbeLix_SDK.Net_DisConnCamera(handle));
                // After disconnecting, the state query no longer reports 0 for the same handle.
                Assert.NotEqual(0, PelbeLix_SDK.Net_QueryConnState(handle));

                // The camera at the other address fails to connect, and a gate command on its
                // handle fails as well.
                Assert.NotEqual((int)PelbeLix_SDK.T_ErrorCode.Error_Ok, PelbeLix_SDK.Net_ConnCamera(elsewhere, 30 * 1000, 1));
                Assert.NotEqual(0, PelbeLix_SDK.Net_GateSetup(elsewhere, ref gate));
            }
            finally
            {
                // Both handles are deleted here, so this runs even when an assertion above throws.
                Assert.Equal(0, PelbeLix_SDK.Net_DelCamera(handle));
                Assert.Equal(0, PelbeLix_SDK.Net_DelCamera(elsewhere));
            }
            // A deleted handle is gone: the panel adds the camera again on its next pass.
            Assert.NotEqual(0, PelbeLix_SDK.Net_DelCamera(handle));
        }

        [Fact]
        public void AListEntryIsWrittenAsTheLineTheListReaderParses()
        {
            Assert.Equal(0, PelbeLix_SDK.Net_Init());
            // A GUID in the file name keeps runs from sharing a file; the SDK call writes it, and
            // the finally block deletes it.
            string file = Path.Combine(Path.GetTempPath(), "QYlpr_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                Assert.Equal((int)PelbeLix_SDK.T_ErrorCode.Error_Ok, AddToFile("ABC1234", "20250101080000", "20261231235959", file));
                Assert.Equal(0, AddToFile("XYZ789", "20250201000000", "20250301000000", file));

                // Each call adds one line, so two calls give two lines.
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                // prefix&plate@begin$end, as Form_Tcc_ReadVehicleNo.AddWhiteListInfo2List reads it
                string[] entry = lines[1].Split('&')[1].Split('@');
                Assert.Equal("XYZ789", entry[0]);
                Assert.Equal(new[] { "20250201000000", "20250301000000" }, entry[1].Split('$'));
                // The first line gets only a length check: a prefix, '&', the 7-character plate,
                // '@', two 14-digit times and '$' come to at least 38 characters.
                Assert.True(lines[0].Length > 30);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The buffers as DownVideoF.AddBlackWhiteListToFiles fills them.
        /// </summary>
        private static int AddToFile(string plateNo, string begin, string end, string path)
        {
            // Each field is a fixed 16-byte buffer. The text is copied in from index 0 and the
            // tail stays zero, and text longer than 16 bytes in Encoding.Default makes CopyTo
            // throw.
            var plate = new PelbeLix_SDK.T_LprResult { LprResult = new byte[16], StartTime = new byte[16], EndTime = new byte[16] };
            Encoding.Default.GetBytes(plateNo).CopyTo(plate.LprResult, 0);
            Encoding.Default.GetBytes(begin).CopyTo(plate.StartTime, 0);
            Encoding.Default.GetBytes(end).CopyTo(plate.EndTime, 0);
            // uiCount 1 sends one entry per call; the file path goes into a 256-byte buffer, so a
            // longer path throws on CopyTo.
            var list = new PelbeLix_SDK.T_BlackWhiteListCount { uiCount = 1, aucLplPath = new byte[256] };
            Encoding.Default.GetBytes(path).CopyTo(list.aucLplPath, 0);
            return PelbeLix_SDK.Net_BlackWhiteListSetup(ref plate, ref list);
        }
    }
}
