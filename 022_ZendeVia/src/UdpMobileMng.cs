/*
 * The UDP listener for hand-held terminals (mobile entry management): FormTccOnLine.Init starts it
 * on port 27008 and FormTccOnLine's closing sets StopFlag. Each datagram a terminal sends is kept in
 * Net_Devices.MobileManager.MobileList as a MobileData under the terminal's IP, the latest one
 * replacing the one before; DallaViaervices.Init empties that list.
 */
using System;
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
    }
}
