/*
 * Sends one command to a device over UDP and waits for one reply. One socket per device serial is
 * kept in a static Hashtable that all instances share. ExecCmd appends a CRC16 and creates the
 * socket when it is missing or flagged after an error. It then sends, receives with 1-second
 * timeouts and checks the reply's start byte, echoed command byte and device serial. Any exception
 * closes the socket, flags the entry so the next call rebuilds it, logs the error and yields
 * csFailed.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Db_Models;

namespace Net_Devices
{
    public class UdpSocketNetMng
    {
        /// <summary>
        /// Keyed by the device address boxed as UInt32, so the key type must stay UInt32 for
        /// lookups to match.
        /// </summary>
        private static Hashtable htSocketUdp = new Hashtable();
        /// <summary>
        /// Per instance. ReceiveFrom overwrites it with the actual sender of each reply.
        /// </summary>
        EndPoint remote = null;
        /// <summary>
        /// 硬件指令执行器;注意responseData;（集控器RF卡类操作必须在非CQU线程执行;）
        /// </summary>
        /// <param name="cmdID"></param>
        /// <param name="cmd_Data"></param>
        /// <param name="deviceAddr"></param>
        /// <param name="responseData"></param>
        /// <returns></returns>
        public CmdResultState ExecCmd(byte cmdID, byte[] cmd_Data, UInt32 deviceAddr, IPEndPoint deviceIPE, out byte[] responseData)
        {
            //1 连接对象维护
            SocketUdpInfo socketUdpInfo = (SocketUdpInfo)htSocketUdp[deviceAddr];
            // A new entry is added to the table only once its socket is created below.
            if (socketUdpInfo == null)
            {
                socketUdpInfo = new SocketUdpInfo();
            }
            responseData = null;
            CmdResultState cmdState = CmdResultState.csFailed;
            byte[] sendData = Commu_Funs.CmdDataAddCRC16(cmd_Data);
            try
            {
                if (remote == null)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    remote = (EndPoint)(sender);
                }
                //2 套接字初始化
                if (socketUdpInfo.SocketUdp == null || socketUdpInfo.IsError)
                {
                    socketUdpInfo.SocketUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    // A receive timeout throws SocketException, which goes to the catch block and
                    // marks the socket as errored.
                    socketUdpInfo.SocketUdp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketUdpInfo.SocketUdp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    htSocketUdp[deviceAddr] = socketUdpInfo;
                }

                //3 指令发送
                socketUdpInfo.SocketUdp.SendTo(sendData, sendData.Length, SocketFlags.None, deviceIPE);
                // responseData gets this whole 64-byte array, not trimmed to the received length.
                byte[] receiveBuf = new byte[64];
                int length = socketUdpInfo.SocketUdp.ReceiveFrom(receiveBuf, ref remote);
                //4 返回数据处理
                if ((length > 0) && (receiveBuf[0] == 0x19) && (sendData[1] == receiveBuf[1]))
                {
                    UInt32 dev_Id = Commu_Funs.BytesToDevSN(receiveBuf);
                    if (dev_Id == deviceAddr)
                    {
                        responseData = receiveBuf;
                        byte protocol = sendData[1];
                        // For these command bytes, success also needs status byte 8 to be 0x01.
                        // Example: for command 0x40 with reply byte 8 = 0x00, responseData is set
                        // but the result is csFailed.
                        if (protocol == 0xb2 || protocol == 0x40 || protocol == 0x50 || protocol == 0x52 || protocol == 0x54 || protocol == 0x90)
                        {
                            if (receiveBuf[8] == 0x01)
                            {
                                cmdState = CmdResultState.csSuccess;
                            }
                        }
                        else
                        {
                            cmdState = CmdResultState.csSuccess;
                        }
                    }
                }
                // Cleared after any completed send and receive, even if the reply did not match.
                socketUdpInfo.IsError = false;
                return cmdState;
            }
            catch (Exception ex)
            {
                //UDP通信异常；
                if (socketUdpInfo.SocketUdp != null)
                {
                    // Shutdown can throw on an unconnected UDP socket; that is ignored so Close
                    // still runs.
                    try
                    {
                        socketUdpInfo.SocketUdp.Shutdown(SocketShutdown.Both);
                    }
                    catch (SocketException)
                    {
                    }
                    socketUdpInfo.SocketUdp.Close();
                }
                // The entry stays in the table, and the flag makes the next call create a fresh
                // socket.
                socketUdpInfo.IsError = true;
                SysExceptInfo exceptionInfo = new SysExceptInfo(ex);
                exceptionInfo.WriteExceptLogToTxt();
            }
            return cmdState;

        }
    }

    /// <summary>
    /// Socket and error flag for one device address, stored in UdpSocketNetMng's shared table.
    /// </summary>
    public class SocketUdpInfo
    {
        private Socket socketUdp;
        private bool isError;
        public Socket SocketUdp
        {
            get { return socketUdp; }
            set { socketUdp = value; }
        }

        public bool IsError
        {
            get { return isError; }
            set { isError = value; }
        }
    }



}
