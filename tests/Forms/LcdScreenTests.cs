/*
 * Talks to LedTcpSmallProtocolMng over a loopback TcpListener on a free port. The screen helper
 * accepts one connection on its own task, reads one line for each expected answer, writes that
 * answer back, and returns the lines it received. The first test checks that a note and a
 * parameter read go out as NOTE and READPARAM lines and that the JSON answer fills
 * LCD_ParamerInfo. The second never accepts, and expects an empty answer and a failed read. Both
 * clear the shared TcpSocketNetMng.htSocketTcp table before and after.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DallaVia;
using Net_Devices;
using Xunit;

namespace Tests.Forms
{
    /// <summary>
    /// The LCD tab of the device-debugging form: its screen (LedTcpSmallProtocolMng on the media
    /// port) on 127.0.0.1 gets one text line per command and answers one line.
    /// </summary>
    public class LcdScreenTests
    {
        /// <summary>
        /// A screen that answers each command line in turn and gives back the lines it got.
        /// </summary>
        private static Task<List<string>> screen(TcpListener listener, params string[] answers)
        {
            // The task is created without starting and is started below; LongRunning gives it a
            // thread of its own, since AcceptTcpClient blocks until the client connects.
            Task<List<string>> task = new Task<List<string>>(() =>
            {
                List<string> lines = new List<string>();
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // With a 5-second receive timeout, ReadLine throws instead of hanging when a
                    // command never arrives, and the exception surfaces from device.Result.
                    client.ReceiveTimeout = 5000;
                    StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                    foreach (string answer in answers)
                    {
                        // An answer is sent only after its command line has been read, so the
                        // replies come in step with the requests.
                        lines.Add(reader.ReadLine());
                        byte[] reply = Encoding.UTF8.GetBytes(answer + "\r\n");
                        client.GetStream().Write(reply, 0, reply.Length);
                    }
                    // The pause keeps the connection open after the last reply so the client can
                    // read it before the socket closes.
                    System.Threading.Thread.Sleep(500);
                }
                return lines;
            }, TaskCreationOptions.LongRunning);
            task.Start();
            return task;
        }

        [Fact]
        public void NoteAndParametersGoToTheScreenAndItsAnswersComeBack()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                TcpSocketNetMng.htSocketTcp.Clear();
                // The device-debugging form raises the shared stop flag when it closes.
                TcpSocketNetMng.StopFlag = false;
                // The second answer is the JSON that ReadLCDparamer parses into parkid, channelid
                // and fourGmodel.
                Task<List<string>> device = screen(listener, "OK", "{\"parkid\":\"P1\",\"channelid\":\"3\",\"fourGmodel\":1,\"show\":0}");
                LedTcpSmallProtocolMng lcd = new LedTcpSmallProtocolMng("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false);

                string note = "{\"key\":\"lineone\",\"value\":\"欢迎光临\"}";
                Assert.Equal("OK", lcd.WriteLCDLoadNote(note));
                LCD_ParamerInfo param = new LCD_ParamerInfo();
                Assert.True(lcd.ReadLCDparamer(ref param));
                Assert.Equal("P1", param.parkid);
                Assert.Equal("3", param.channelid);
                Assert.Equal(1, param.fourGmodel);

                // Result waits for the task. The lines show the wire format, a keyword, a space
                // and then the JSON, with READPARAM sending an empty object.
                Assert.Equal(new[] { "NOTE " + note, "READPARAM {}" }, device.Result);
            }
            finally
            {
                listener.Stop();
                TcpSocketNetMng.htSocketTcp.Clear();
            }
        }

        [Fact]
        public void AScreenThatDoesNotAnswerIsAFailure()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                TcpSocketNetMng.htSocketTcp.Clear();
                // The listener is running but nothing accepts or replies, so the write gets an
                // empty string and the read returns false.
                LedTcpSmallProtocolMng lcd = new LedTcpSmallProtocolMng("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false);
                Assert.Equal(string.Empty, lcd.WriteLCDClearPic(1));
                LCD_ParamerInfo param = new LCD_ParamerInfo();
                Assert.False(lcd.ReadLCDparamer(ref param));
            }
            finally
            {
                listener.Stop();
                TcpSocketNetMng.htSocketTcp.Clear();
            }
        }
    }
}
