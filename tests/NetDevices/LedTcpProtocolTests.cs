using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Net_Devices;
using Xunit;

namespace Tests.NetDevices
{
    /// <summary>
    /// LedTcpProtocolMng against a small LED screen on 127.0.0.1 that answers the frames it is
    /// sent. Requests are FF FE A5, address, command, response, 2-byte length, data and a CRC
    /// over everything from the command on; replies are 5A FE FF, command, status, 2-byte length,
    /// data and a CRC over everything from the command on.
    /// </summary>
    public class LedTcpProtocolTests
    {
        /// <summary>
        /// Accepts one connection, reads one request and answers it with reply(request).
        /// </summary>
        private static Task<byte[]> screen(TcpListener listener, Func<byte[], byte[]> reply)
        {
            // A thread of its own, so the screen answers at once even while other tests hold the
            // thread pool.
            Task<byte[]> task = new Task<byte[]>(() =>
            {
                using (Socket s = listener.AcceptSocket())
                {
                    byte[] buf = new byte[256];
                    s.ReceiveTimeout = 5000;
                    int n = s.Receive(buf);
                    byte[] request = buf.Take(n).ToArray();
                    s.Send(reply(request));
                    System.Threading.Thread.Sleep(200);
                    return request;
                }
            }, TaskCreationOptions.LongRunning);
            task.Start();
            return task;
        }

        private static byte[] answer(byte cmd, byte status, params byte[] data)
        {
            List<byte> frame = new List<byte> { 0x5A, 0xFE, 0xFF, cmd, status, 0, (byte)data.Length };
            frame.AddRange(data);
            byte[] body = frame.Skip(3).ToArray();
            frame.AddRange(LedCalcCRC.Get_CRC16(body, body.Length));
            return frame.ToArray();
        }

        private static LedTcpProtocolMng mng(TcpListener listener)
        {
            TcpSocketNetMng.htSocketTcp.Clear();
            // The device-debugging form raises the shared stop flag when it closes.
            TcpSocketNetMng.StopFlag = false;
            return new LedTcpProtocolMng("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        }

        [Fact]
        public void ReadMachineNoSendsTheFramedRequestAndReadsTheAddressFromTheReply()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<byte[]> device = screen(listener, rq => answer(rq[4], 0, 7));
                Assert.Equal("07", mng(listener).ReadMachineNo());
                byte[] request = device.Result;
                Assert.Equal(new byte[] { 0xFF, 0xFE, 0xA5, 0xFF, 0x02, 0x00, 0x00, 0x00 }, request.Take(8).ToArray());
                Assert.Equal(LedCalcCRC.Get_CRC16(request.Skip(4).Take(4).ToArray(), 4), request.Skip(8).ToArray());
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AReplyWithABadChecksumGivesNoMachineNo()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<byte[]> device = screen(listener, rq =>
                {
                    byte[] frame = answer(rq[4], 0, 7);
                    frame[frame.Length - 1] ^= 0xFF;
                    return frame;
                });
                Assert.Equal(string.Empty, mng(listener).ReadMachineNo());
                device.Wait();
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void TheScreensStatusByteIsTheResultAndTheNewAddressIsSent()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                Task<byte[]> device = screen(listener, rq => answer(rq[4], (byte)CmdResultState.csBusying));
                Assert.Equal(CmdResultState.csBusying, mng(listener).SetMachineNo(9, 3));
                // address 3, command 1, one data byte: the new address 9.
                Assert.Equal(new byte[] { 0xFF, 0xFE, 0xA5, 3, 1, 0, 0, 1, 9 }, device.Result.Take(9).ToArray());
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
