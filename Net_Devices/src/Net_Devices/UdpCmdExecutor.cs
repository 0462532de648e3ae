/*
 * Runs UDP commands for one device, given by its IP, port and serial. ExecHWCommand creates a
 * UdpSocketNetMng on first use and reuses it, passing the serial parsed as UInt32 and a cached
 * endpoint.
 */
using System;
using System.Net;

namespace Net_Devices
{
    public class UdpCmdExecutor
    {
        string deviceSerial;
        string deviceIP;
        int devicePort;
        public UdpCmdExecutor(string deviceIP, int devicePort, string deviceSerial)
        {
            this.deviceIP = deviceIP;
            this.devicePort = devicePort;
            this.deviceSerial = deviceSerial;
        }

        /// <summary>
        /// 硬件命令执行单元;
        /// </summary>
        /// <param name="cmdID"></param>
        /// <param name="cmd_Data"></param>
        /// <param name="responseData"></param>
        /// <returns></returns>
        public CmdResultState ExecHWCommand(byte cmdID, byte[] cmd_Data, out byte[] responseData)
        {
            if (udpSocketNetMng == null)
            {
                udpSocketNetMng = new UdpSocketNetMng();
            }
            // The serial is parsed again on every call, and UInt32.Parse throws unless it is a
            // decimal number in range.
            return udpSocketNetMng.ExecCmd(cmdID, cmd_Data, UInt32.Parse(deviceSerial), deviceIPE, out responseData);
        }


        /// <summary>
        /// Built on first access and cached for this instance. IPAddress.Parse throws
        /// FormatException on a malformed address.
        /// </summary>
        private IPEndPoint deviceIPE
        {
            get
            {
                if (_deviceIPE == null)
                {
                    IPAddress ip = IPAddress.Parse(this.deviceIP);
                    _deviceIPE = new IPEndPoint(ip, this.devicePort);
                }
                return _deviceIPE;
            }
        }
        private IPEndPoint _deviceIPE;
        private UdpSocketNetMng udpSocketNetMng;
    }
}
