/*
 * Tests the lane LED board manager against a fake board on a loopback listener. board() accepts
 * one connection on a background task, keeps the first chunk it receives, and sends back whatever
 * its callback builds. It then returns the request so the test can check it after the manager call
 * has returned. mng() resets the static socket table and stop flag before each manager is built,
 * so every test starts from the same process-wide state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DallaVia;
using Net_Devices;
using Xunit;

namespace Tests.DallaVia
{
    /// <summary>
    /// The lane's network LED/voice board (Tcc_LedSmallConMng's LedTcpSmallProtocolMng) on
    /// 127.0.0.1: display frames (FF FE A5 ...) are answered 5A FE FF, command, status, length,
    /// CRC; voice and settings frames (leading P_Down) are answered P_Up 30 30.
    /// </summary>
    public class LedTcpSmallProtocolTests
    {
        /// <summary>
        /// Returns the task rather than the bytes: reading Result blocks until the board has
        /// answered and slept, so checks on the request come after the manager call.
        /// </summary>
        private static Task<byte[]> board(TcpListener listener, Func<byte[], byte[]> reply)
        {
            Task<byte[]> task = new Task<byte[]>(() =>
            {
                using (Socket s = listener.AcceptSocket())
                {
                    byte[] buf = new byte[256];
                    // Without a timeout, a manager that never sends would leave this task blocked
                    // in Receive. With it, Receive throws after 5 seconds and Result rethrows the
                    // error.
                    s.ReceiveTimeout = 5000;
                    int n = s.Receive(buf);
                    byte[] request = buf.Take(n).ToArray();
                    // A null answer sends nothing; the second test relies on this to make the
                    // manager wait in vain.
                    byte[] answer = reply(request);
                    if (answer != null)
                        s.Send(answer);
                    // Keeps the connection open for a second after replying, before the using
                    // block closes it.
                    System.Threading.Thread.Sleep(1000);
                    return request;
                }
            }, TaskCreationOptions.LongRunning);
            task.Start();
            return task;
        }

        private static LedTcpSmallProtocolMng mng(TcpListener listener)
        {
            // htSocketTcp is static; clearing it keeps entries from an earlier test out of this
            // manager.
            TcpSocketNetMng.htSocketTcp.Clear();
            // The device-debugging form raises the shared stop flag when it closes.
            TcpSocketNetMng.StopFlag = false;
            // As Tcc_LedSmallConMng builds it: the board's IP and port, plates with 学/使/挂 marked.
            return new LedTcpSmallProtocolMng("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, true);
        }

        [Fact]
        public void OnlineHeartbeatIsADisplayFrameAndTheBoardsStatusComesBack()
        {
            // Port 0 lets the system pick a free port, which mng() reads back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<byte[]> device = board(listener, rq =>
                {
                    // The reply echoes request byte 4 as its command byte, followed by three zero
                    // bytes. The CRC is computed over the four bytes after the three-byte head and
                    // appended.
                    List<byte> frame = new List<byte> { 0x5A, 0xFE, 0xFF, rq[4], 0, 0, 0 };
                    byte[] body = frame.Skip(3).ToArray();
                    frame.AddRange(LedCalcCRC.Get_CRC16(body, body.Length));
                    return frame.ToArray();
                });
                Assert.Equal(CmdResultState.csSuccess, mng(listener).SetMachineOnline(3, 0xFF));
                // Only the first nine bytes are compared; the 3 and 0xFF passed to
                // SetMachineOnline appear at indexes 3 and 8.
                Assert.Equal(new byte[] { 0xFF, 0xFE, 0xA5, 3, 0x14, 0x00, 0x00, 0x01, 0xFF }, device.Result.Take(9).ToArray());
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void VoiceSettingsGoOutWithP_DownAndAreTakenOnlyWhenTheBoardAnswers()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<byte[]> device = board(listener, rq => new byte[] { ProtocolHead.P_Up, 0x30, 0x30, 0x00 });
                Assert.Equal(CmdResultState.csSuccess, mng(listener).SetWelcomeInfo(3, 0));
                Assert.Equal(ProtocolHead.P_Down, device.Result[0]);

                // A second board on the same listener reads the request but never answers, so the
                // call must not report success.
                device = board(listener, rq => null);
                Assert.NotEqual(CmdResultState.csSuccess, mng(listener).SetWelcomeInfo(3, 0));
                // Waits for the board task so its socket is closed before the listener stops.
                device.Wait();
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
