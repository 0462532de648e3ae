using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Net_Devices;
using Xunit;

namespace Tests.NetDevices
{
    /// <summary>
    /// UdpCmdExecutor against a controller on 127.0.0.1 that answers one datagram: 0x19, the
    /// command's protocol byte, two bytes, its serial number (4 bytes) and a result byte.
    /// </summary>
    public class UdpCmdExecutorTests
    {
        private static CmdResultState exec(uint serial, byte result, out byte[] request)
        {
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)device.Client.LocalEndPoint).Port;
                Task<byte[]> answer = new Task<byte[]>(() =>
                {
                    IPEndPoint from = null;
                    byte[] rq = device.Receive(ref from);
                    byte[] reply = new byte[] { 0x19, rq[1], 0, 0 }.Concat(BitConverter.GetBytes(serial)).Concat(new byte[] { result }).ToArray();
                    device.Send(reply, reply.Length, from);
                    return rq;
                }, TaskCreationOptions.LongRunning);
                answer.Start();
                byte[] response;
                CmdResultState state = new UdpCmdExecutor("127.0.0.1", port, serial.ToString()).ExecHWCommand(0xb2, new byte[] { 0x17, 0xb2, 0, 0, 5, 6 }, out response);
                request = answer.Result;
                return state;
            }
        }

        [Fact]
        public void TheControllersResultByteDecidesACommandWithAResult()
        {
            byte[] request;
            Assert.Equal(CmdResultState.csSuccess, exec(0x12345678, 0x01, out request));
            // The command goes out with its CRC over everything after the first four bytes.
            Assert.Equal(new byte[] { 0x17, 0xb2, 0, 0, 5, 6 }.Concat(LedCalcCRC.Get_CRC16(new byte[] { 5, 6 }, 2)), request);
            Assert.Equal(CmdResultState.csFailed, exec(0x12345679, 0x00, out request));
        }
    }
}
