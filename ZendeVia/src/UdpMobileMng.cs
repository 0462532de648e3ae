/*
 * The UDP listener for hand-held terminals (mobile entry management): FormTccOnLine.Init starts it
 * on port 27008 and FormTccOnLine's closing sets StopFlag. Each datagram a terminal sends is kept in
 * Net_Devices.MobileManager.MobileList as a MobileData under the terminal's IP, the latest one
 * replacing the one before; DallaViaervices.Init empties that list.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Db_Models;
using Net_Devices;

namespace ZendeVia
{
    public class UdpMobileMng
    {
        private static UdpMobileMng instance;
        private static readonly object instanceLock = new object();

        /// <summary>
        /// 置为true时接收线程退出并关闭端口
        /// </summary>
        public static bool StopFlag;

        private Thread receiveThread;
        private UdpClient udpClient;

        private UdpMobileMng()
        {
        }

        public static UdpMobileMng getInstance()
        {
            lock (instanceLock)
            {
                if (instance == null)
                {
                    instance = new UdpMobileMng();
                }
                return instance;
            }
        }

        /// <summary>
        /// 在端口上启动接收线程；已在运行时不再启动
        /// </summary>
        public void InintUdpoInfo(int port)
        {
            if (receiveThread != null && receiveThread.IsAlive)
            {
                if (!StopFlag)
                {
                    return;
                }
                // 上次监控关闭时置了停止标志：等它退出后重新打开端口
                receiveThread.Join();
            }
            StopFlag = false;
            try
            {
                udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, port));
                udpClient.Client.ReceiveTimeout = 500;
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
                return;
            }
            receiveThread = new Thread(new ThreadStart(receiveProc));
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        private void receiveProc()
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (!StopFlag)
            {
                try
                {
                    byte[] data = udpClient.Receive(ref remote);
                    if (data.Length == 0)
                    {
                        continue;
                    }
                    MobileData mobileData = new MobileData();
                    mobileData.RemoteIp = remote.Address.ToString();
                    mobileData.ReceiveData = Encoding.Default.GetString(data);
                    lock (MobileManager.TelLock)
                    {
                        MobileManager.MobileList[mobileData.RemoteIp] = mobileData;
                    }
                }
                catch (SocketException)
                {
                    // 接收超时：再检查停止标志
                }
                catch (Exception ex)
                {
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                }
            }
            udpClient.Close();
        }
        #region 终端设置（设备调试：网络参数、服务器地址、设备地址、地感模式）
        /*
         * The terminal settings Form_Tcc_LedDebug reads and writes. Over UDP (the terminal's port,
         * named by its MAC): P_Down, a two-letter command, the six MAC bytes, the data; the terminal
         * answers P_Up "00" and its data. Over TCP (Exec_YKT_Cmd): P_Down, address twice, 0x3D twice,
         * the data length twice, the data and their XOR; answered P_Up "00" and the data.
         */
        private const int udpSettingPort = 27001;

        private static byte[] udpExchange(string devIp, int port, string cmd, string mac, byte[] data)
        {
            List<byte> frame = new List<byte> { ProtocolHead.P_Down };
            frame.AddRange(Encoding.ASCII.GetBytes(cmd));
            foreach (string part in mac.Split('-', ':'))
            {
                frame.Add(Convert.ToByte(part, 16));
            }
            frame.AddRange(data);
            try
            {
                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = 1000;
                    client.Send(frame.ToArray(), frame.Count, new IPEndPoint(IPAddress.Parse(devIp), port));
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] answer = client.Receive(ref remote);
                    if (answer.Length >= 3 && answer[0] == ProtocolHead.P_Up && answer[1] == 0x30 && answer[2] == 0x30)
                    {
                        byte[] result = new byte[answer.Length - 3];
                        Array.Copy(answer, 3, result, 0, result.Length);
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
            }
            return null;
        }

        private static byte[] ipBytes(string ip)
        {
            return IPAddress.Parse(ip).GetAddressBytes();
        }

        public static bool UdpWriteIpInfo(string devIp, string newIp, string mask, string gateway, int port, string mac)
        {
            List<byte> data = new List<byte>(ipBytes(newIp));
            data.AddRange(ipBytes(mask));
            data.AddRange(ipBytes(gateway));
            return udpExchange(devIp, port, "SI", mac, data.ToArray()) != null;
        }

        /// <summary>
        /// Reads the server the terminal reports to: buff gets its IP (4 bytes) and port (2 bytes,
        /// high byte first).
        /// </summary>
        public static bool UdpReadServerIP(string devIp, string mac, ref byte[] buff)
        {
            byte[] answer = udpExchange(devIp, udpSettingPort, "RS", mac, new byte[0]);
            if (answer == null || answer.Length < 6)
            {
                return false;
            }
            buff = answer;
            return true;
        }

        public static bool UdpWriteServerIP(string devIp, string serverIp, int serverPort, string mac)
        {
            List<byte> data = new List<byte>(ipBytes(serverIp));
            data.Add((byte)(serverPort >> 8));
            data.Add((byte)serverPort);
            return udpExchange(devIp, udpSettingPort, "WS", mac, data.ToArray()) != null;
        }

        private static CmdResultState tccExchange(byte address, string devIp, int port, byte[] data, out byte[] answer)
        {
            List<byte> frame = new List<byte> { ProtocolHead.P_Down, address, address, 0x3D, 0x3D, (byte)data.Length, (byte)data.Length };
            byte xor = 0;
            foreach (byte b in data)
            {
                frame.Add(b);
                xor ^= b;
            }
            frame.Add(xor);
            return new TcpSocketNetMng().Exec_YKT_Cmd(frame.ToArray(), new IPEndPoint(IPAddress.Parse(devIp), port), out answer, ProtocolHead.P_Up, 1);
        }

        /// <summary>
        /// Gives the terminal at devIp the address newAddress (sub-command 0xDE).
        /// </summary>
        public static CmdResultState TCC_WriteAddress(byte newAddress, string devIp, int port)
        {
            byte[] answer;
            return tccExchange(0xFF, devIp, port, new byte[] { 0xDE, newAddress }, out answer);
        }

        /// <summary>
        /// Writes a system setting: setbuff is the sub-command and its data (0xDF: the loop mode).
        /// </summary>
        public static CmdResultState WriteSystemSet(byte[] setbuff, string devIp, int port, byte address)
        {
            byte[] answer;
            return tccExchange(address, devIp, port, setbuff, out answer);
        }

        /// <summary>
        /// Reads the loop-mode byte (sub-command 0xE0); the terminal answers it after P_Up "00".
        /// </summary>
        public static bool ReadSystemSet(string devIp, int port, byte address, ref byte gmode)
        {
            byte[] answer;
            if (tccExchange(address, devIp, port, new byte[] { 0xE0, 0x01 }, out answer) == CmdResultState.csSuccess && answer.Length > 3)
            {
                gmode = answer[3];
                return true;
            }
            return false;
        }
        #endregion
    }
}
