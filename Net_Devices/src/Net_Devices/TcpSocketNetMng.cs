/*
 * Sends command frames to networked devices over TCP and waits for their replies, with one method
 * per device protocol. Most exec methods look up a cached SocketTcpInfo in the static htSocketTcp
 * table by device address and rebuild the socket when it is missing or flagged as failed. They
 * then send through socketSendData and poll socketReadData, or the static receive buffer, in short
 * sleeps until a reply arrives or a cycle limit runs out. A header scan locates the reply, which
 * is mapped to a CmdResultState. Any exception in an exec method closes its socket and sets
 * IsError, so a cached entry for that address is reconnected on its next use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Db_Models;
using System.Net;
using System.Collections;

namespace Net_Devices
{
    public class TcpSocketNetMng
    {
        #region 私有变量定义

        /// <summary>
        /// Passed to every WriteExceptLogToTxt call in this class.
        /// </summary>
        private bool saveErrorLog = false;
        /// <summary>
        /// Upper bound on the bytes socketReadData asks for in one Receive call; a larger backlog
        /// is read in several chunks.
        /// </summary>
        private const int MaxBuffCount = 256;
        /// <summary>
        /// Connection cache shared by all instances. Keys are the device address string, with the
        /// channel ID appended in the channel overload of ExecLcdCommand, and values are
        /// SocketTcpInfo. Entries are added only after a successful Connect and are removed only
        /// just before being replaced.
        /// </summary>
        public static Hashtable htSocketTcp = new Hashtable();
        private static bool stopFlag = false;
        /// <summary>
        /// Static, so setting it stops the wait loops of every instance; each wait loop except the
        /// one in ExecTelCmd checks it before each sleep.
        /// </summary>
        public static bool StopFlag
        {
            get { return TcpSocketNetMng.stopFlag; }
            set
            {
                if (TcpSocketNetMng.stopFlag != value)
                {
                    TcpSocketNetMng.stopFlag = value;
                }
            }
        }
        /// <summary>
        /// Reply buffer polled by both ExecLcdCommand overloads, which reset it to null after
        /// accepting a reply; this class never assigns it anything but null.
        /// </summary>
        public static byte[] receive = null;
        #endregion



        #region 声音盒通讯回应

        /// <summary>
        /// Finds the first occurrence of header byte P_Up followed by a matching status pair and
        /// returns the reply from that point on. Example: [0x00, P_Up, 0x30, 0x30, 0x05] gives
        /// [P_Up, 0x30, 0x30, 0x05].
        /// </summary>
        private byte[] responseSoundData(byte[] receBytes, byte P_Up)
        {
            // Stops two short of the end so that i + 1 and i + 2 stay in range; input shorter than
            // three bytes therefore never matches and gives null.
            for (int i = 0; i < receBytes.Length - 2; i++)
            {
                if (receBytes[i] == P_Up)
                {
                    // Only the pairs 0x30 0x30 and 0x31 0x31 are accepted after the header byte,
                    // so byte 1 of any returned array is 0x30 or 0x31.
                    if ((receBytes[i + 1] == 0x30 && receBytes[i + 2] == 0x30) || (receBytes[i + 1] == 0x31 && receBytes[i + 2] == 0x31))
                    {
                        // Leading bytes before the header are cut off. The copy runs to the end of
                        // the input, so in callers the result keeps the unused zero tail of their
                        // 128-byte buffer; a header at 5 yields 123 bytes.
                        if (i != 0)
                        {
                            byte[] responseData = new byte[receBytes.Length - i];
                            Array.Copy(receBytes, i, responseData, 0, receBytes.Length - i);
                            return responseData;
                        }
                        else
                        {
                            return receBytes;
                        }
                    }
                }
            }

            // Null tells the caller that no header was found; every caller then returns
            // csHeadErrorReceive.
            return null;
        }
        #endregion
        #region 声音盒通讯

        /// <summary>
        /// 判断是否心跳连接
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <returns></returns>
        public bool IsHeartCmdData(byte[] cmd_Data)
        {
            // A heartbeat has 0x14 at byte 4 and 0xFF or 0x00 at byte 8. Both index checks always
            // run, so cmd_Data needs at least nine bytes or an IndexOutOfRangeException is thrown;
            // the exec methods call this inside their try blocks.
            bool isHeartCon = true;
            if (cmd_Data[4] != 0x14)
                isHeartCon = false;
            if (cmd_Data[8] != 0xFF && cmd_Data[8] != 0x00)
                isHeartCon = false;
            return isHeartCon;
        }


        /// <summary>
        /// 声音盒通讯命令
        /// </summary>
        /// <param name="cmd_Data">发送数据</param>
        /// <param name="deviceIPE">发送命令的IP地址</param>
        /// <param name="responseData">接收数据</param>
        /// <returns></returns>

        public CmdResultState ExecSoundCmd(byte[] cmd_Data, IPEndPoint deviceIPE, out byte[] responseData, byte P_Up)
        {


            // Connections are cached per IP address only, so the port in deviceIPE does not select
            // a different socket; a fresh SocketTcpInfo is used when none is cached.
            string deviceIpKey = deviceIPE.Address.ToString();
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }

            // Assigned before the try so the out parameter is set on every path, the catch
            // included.
            responseData = null;
            // Stays csFailed when no reply arrives or an exception is caught.
            CmdResultState cmdState = CmdResultState.csFailed;

            try
            {
                // A cached socket that failed earlier is replaced, not reused; every place that
                // sets IsError has already closed the old socket.
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // One-second timeouts bound any blocking Send or Receive on this socket.
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        // Stored only after a successful connect, so a first-time connect failure
                        // leaves no entry in the table.
                        htSocketTcp[deviceIpKey] = socketTcpInfo;

                        // The 50 ms pause lets bytes that arrive right after connecting be caught
                        // by the drain below.
                        Thread.Sleep(50);

                        // The return value is discarded: this empties anything already waiting so
                        // it cannot be mistaken for the reply to the command sent next.
                        socketReadData(socketTcpInfo);
                    }
                }
                // Also reached by a cached, unflagged socket that has lost its connection; a
                // failing Connect lands in the catch.
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                // Fixed 128-byte collection buffer; bytes beyond that are dropped by the Math.Min
                // below, without an error.
                byte[] receTotalBytes = new byte[128];
                int receTotalIndex = 0;
                byte[] receBytes = null;

                int waitCycleCount = 20;//控制器回应数据，循环接收等待时间(防止粘包等网络不稳定情况)
                // Wait budget is 20 × 40 ms = 800 ms for a normal command and 10 × 40 ms = 400 ms
                // for a heartbeat, plus read time.
                if (IsHeartCmdData(cmd_Data))//如果是心跳连接的超出等待时间就退出程序
                {
                    waitCycleCount = 10;
                }
                for (int i = 0; i < waitCycleCount; i++)
                {
                    if (StopFlag)
                        break;
                    Thread.Sleep(40);
                    // socketReadData returns whatever is waiting at that moment, possibly a
                    // fragment, so one reply can span several iterations.
                    receBytes = socketReadData(socketTcpInfo);
                    // Every non-empty read is appended, however short.
                    if (receBytes != null && receBytes.Length > 0)
                    {
                        // Example: with 120 bytes gathered and a 20-byte read, copyCount is
                        // min(20, 8) = 8 and the other 12 bytes are lost.
                        int copyCount = Math.Min(receBytes.Length, receTotalBytes.Length - receTotalIndex);
                        Array.Copy(receBytes, 0, receTotalBytes, receTotalIndex, copyCount);
                        receTotalIndex = receTotalIndex + copyCount;
                    }
                    else
                    {
                        // An empty read after some data is taken as the end of the reply; empty
                        // reads before any data only keep the loop waiting.
                        if (receTotalIndex > 0)
                        {
                            break;
                        }
                    }
                }
                // No data at all leaves cmdState at csFailed and responseData null.
                if (receTotalIndex > 0)
                {
                    responseData = responseSoundData(receTotalBytes, P_Up);
                    if (responseData == null)
                    {
                        // On a header miss the whole 128-byte buffer, zero tail included, is
                        // handed back as the response.
                        responseData = receTotalBytes;
                        return CmdResultState.csHeadErrorReceive;
                    }
                    if (responseData != null && responseData.Length > 2)
                    {
                        //第二位是03表示就没有收到数据；02表示数据发完没有收到回应；01请求丢包
                        if (responseData[1] == 0x30)
                        {
                            // Reached when the header is followed by 0x30 0x30; a 0x31 0x31 match
                            // falls to csCRCErrorSend.
                            cmdState = CmdResultState.csSuccess;
                        }
                        else
                        {
                            cmdState = CmdResultState.csCRCErrorSend;
                        }

                    }
                    else
                    {
                        cmdState = CmdResultState.csCRCErrorReceive;
                    }
                }

                // Reached after a timeout as well as after a reply, so a silent device does not
                // force a reconnect on the next call.
                socketTcpInfo.IsError = false;
            }
            catch (Exception ex)
            {
                // The socket is closed and dropped, but a cached SocketTcpInfo stays in the table,
                // so the next call to this address sees IsError and builds a new socket.
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return cmdState;

        }
        #endregion

        #region 一卡通通讯
        /// <summary>
        /// 一卡通通讯专用函数
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <param name="deviceIPE"></param>
        /// <param name="responseData"></param>
        /// <param name="TCC_Up"></param>
        /// <param name="IsAnswer"></param>
        /// <returns></returns>
        public CmdResultState Exec_YKT_Cmd(byte[] cmd_Data, IPEndPoint deviceIPE, out byte[] responseData, byte TCC_Up, byte IsAnswer)
        {
            // Same connect, drain, send and poll sequence as ExecSoundCmd, keyed by IP address.
            // The differences are the IsAnswer shortcut and a stricter status test.
            string deviceIpKey = deviceIPE.Address.ToString();
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }

            responseData = null;
            CmdResultState cmdState = CmdResultState.csFailed;

            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {

                        // Removing before assigning leaves the table in the same state as a plain
                        // overwrite would.
                        if (htSocketTcp[deviceIpKey] != null)
                        {
                            htSocketTcp.Remove(deviceIpKey);
                        }
                        htSocketTcp[deviceIpKey] = socketTcpInfo;

                        Thread.Sleep(50);

                        socketReadData(socketTcpInfo);
                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    //这步很关键，重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                // With IsAnswer 0 nothing is read after sending; responseData is a one-byte array
                // holding 0, so callers still get a non-null result.
                if (IsAnswer == 0)//不需要应答的直接返回正确结果
                {
                    responseData = new byte[1];
                    cmdState = CmdResultState.csSuccess;
                }
                else
                {
                    byte[] receTotalBytes = new byte[128];
                    int receTotalIndex = 0;
                    byte[] receBytes = null;

                    int waitCycleCount = 20;//控制器回应数据，循环接收等待时间(防止粘包等网络不稳定情况)
                    // Same budget as ExecSoundCmd: 800 ms, or 400 ms for a heartbeat.
                    if (IsHeartCmdData(cmd_Data))//如果是心跳连接的超出等待时间就退出程序
                    {
                        waitCycleCount = 10;
                    }
                    for (int i = 0; i < waitCycleCount; i++)
                    {
                        if (StopFlag)
                            break;
                        Thread.Sleep(40);
                        receBytes = socketReadData(socketTcpInfo);
                        if (receBytes != null && receBytes.Length > 0)
                        {
                            int copyCount = Math.Min(receBytes.Length, receTotalBytes.Length - receTotalIndex);
                            Array.Copy(receBytes, 0, receTotalBytes, receTotalIndex, copyCount);
                            receTotalIndex = receTotalIndex + copyCount;
                        }
                        else
                        {
                            if (receTotalIndex > 0)
                            {
                                break;
                            }
                        }
                    }
                    if (receTotalIndex > 0)
                    {
                        // The header byte searched for here is TCC_Up.
                        responseData = responseSoundData(receTotalBytes, TCC_Up);
                        if (responseData == null)
                        {
                            responseData = receTotalBytes;
                            return CmdResultState.csHeadErrorReceive;
                        }
                            if (responseData != null && responseData.Length > 2)
                            {
                                //第二位是03表示就没有收到数据；02表示数据发完没有收到回应；01请求丢包
                                if (responseData[1] == 0x30 && responseData[2]==0x30)
                                {
                                    // Both bytes after the header must be 0x30; a 0x31 0x31 match
                                    // is reported as csCRCErrorSend.
                                    cmdState = CmdResultState.csSuccess;
                                }
                                else
                                {
                                    cmdState = CmdResultState.csCRCErrorSend;
                                }

                            }
                            else
                            {
                                cmdState = CmdResultState.csCRCErrorReceive;
                            }
                    }

                }
                // A timeout without data still counts as a healthy connection, so the socket is
                // kept.
                socketTcpInfo.IsError = false;
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return cmdState;

        }
        #endregion


        #region 发送命令和接收响应并返回

        /// <summary>
        /// 发送命令和接收响应并返回
        /// </summary>
        /// <param name="cmd_Data">发送命令数据</param>
        /// <param name="deviceIPE">设备IP地址</param>
        /// <param name="responseData">控制器回应命令数据</param>
        /// <returns>命令执行结果</returns>
        public CmdResultState ExecCmd(byte[] cmd_Data, IPEndPoint deviceIPE, out byte[] responseData)
        {


            // Unlike ExecSoundCmd, the drain after connecting runs without the 50 ms pause, and
            // the reply is a length-prefixed frame checked by CRC16.
            string deviceIpKey = deviceIPE.Address.ToString();
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }

            responseData = null;
            CmdResultState cmdState = CmdResultState.csFailed;

            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        if (htSocketTcp[deviceIpKey] != null)
                        {
                            htSocketTcp.Remove(deviceIpKey);
                        }
                        htSocketTcp[deviceIpKey] = socketTcpInfo;

                        socketReadData(socketTcpInfo);
                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                byte[] receBytes = null;

                // A heartbeat command waits at most 10 × 10 ms = 100 ms.
                int waitCycleCount = 50;//控制器回应数据，循环接收等待时间(防止粘包等网络不稳定情况)
                if (IsHeartCmdData(cmd_Data))//如果是心跳连接的超出等待时间就退出程序
                {
                    waitCycleCount = 10;
                }
                // Polls up to 50 × 10 ms. Each read is appended to the earlier ones, and the
                // wait stops once 9 bytes or more have been gathered.
                for (int i = 0; i < waitCycleCount; i++)
                {
                    if (StopFlag)
                        break;
                    Thread.Sleep(10);
                    byte[] readBytes = socketReadData(socketTcpInfo);
                    if (readBytes != null && readBytes.Length > 0)
                        receBytes = receBytes == null ? readBytes : receBytes.Concat(readBytes).ToArray();
                    // Nine bytes is the smallest frame the length formula below allows, with zero
                    // data bytes. Polling can therefore stop before a longer frame has fully
                    // arrived.
                    if (receBytes != null && receBytes.Length >= 9)
                    {
                        break;
                    }
                }
                // A reply of four bytes or fewer is ignored and the result stays csFailed.
                if (receBytes != null && receBytes.Length > 4)
                {
                    // Searches for the 0x5A 0xFE 0xFF header and drops anything before it; with no
                    // header the raw bytes are returned as csHeadErrorReceive.
                    responseData = responseDataBytes(receBytes);
                    if (responseData == null)
                    {
                        responseData = receBytes;
                        return CmdResultState.csHeadErrorReceive;
                    }

                    // Frame length is the big-endian count in bytes 5 and 6 plus nine. Example:
                    // 0x00 0x04 gives 4 + 9 = 13. Fewer than seven bytes gives -1.
                    int dataLen = responseData.Length >= 7 ? (responseData[5] << 8) + responseData[6] + 9 : -1;
                    // A declared length longer than what was received, including a frame still
                    // arriving when polling stopped, is reported as csCRCErrorReceive.
                    if (dataLen < 0 || dataLen > responseData.Length)
                    {
                        cmdState = CmdResultState.csCRCErrorReceive;
                    }
                    else
                    {
                        // Bytes after the declared frame are discarded, so the CRC check sees
                        // exactly one frame.
                        byte[] recCmd = new byte[dataLen];
                        Array.Copy(responseData, recCmd, dataLen);
                        responseData = recCmd;

                        if (Commu_Funs.CheckDataCRC16(responseData))
                        {
                            // Byte 3 must echo byte 4 of the command. If it does, byte 4 of the
                            // reply is cast directly to CmdResultState; otherwise the result stays
                            // csFailed.
                            if (responseData != null && responseData.Length > 4 && responseData[3] == cmd_Data[4])
                            {
                                cmdState = (CmdResultState)responseData[4];
                            }
                        }
                        else
                        {
                            cmdState = CmdResultState.csCRCErrorReceive;
                        }
                    }
                }

                socketTcpInfo.IsError = false;
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return cmdState;
        }


        #endregion

        #region 发送命令，并且不接收反回结果
        /// <summary>
        /// 发送命令，并且不接收反回结果
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <param name="deviceIPE"></param>
        /// <returns></returns>
        public CmdResultState ExecCmdNoResponse(byte[] cmd_Data, IPEndPoint deviceIPE)
        {
            // Connects and drains like ExecCmd, then sends without reading anything back.
            string deviceIpKey = deviceIPE.Address.ToString();
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }
            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        if (htSocketTcp[deviceIpKey] != null)
                        {
                            htSocketTcp.Remove(deviceIpKey);
                        }
                        htSocketTcp[deviceIpKey] = socketTcpInfo;

                        socketReadData(socketTcpInfo);

               
                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);
                socketTcpInfo.IsError = false;
                // Success only means no exception was raised; socketSendData skips a disconnected
                // socket silently, which also ends here.
                return CmdResultState.csSuccess;
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
                // Any failure in connecting or sending yields csFailed and flags the entry for
                // rebuilding.
                return CmdResultState.csFailed;
            }
        }
        #endregion

        #region 发送LCD屏专用的命令并且把接收的反馈到byte[]中

        /// <summary>
        /// 发送LCD屏专用的命令并且把接收的反馈到byte[]中
        /// </summary>
        /// <param name="cmd_Data">发送数据</param>
        /// <param name="deviceIPE">设备IP地址</param>
        /// <param name="responseData">响应的数据</param>
        /// <returns>成功返回 true 失败则返回 false</returns>
        public CmdResultState ExecLCDCmd(byte[] cmd_Data, IPEndPoint deviceIPE, out byte[] responseData,int NoneBack)
        {


            // There is no drain or pause after connecting here, so bytes already waiting on the
            // socket are counted as part of the reply.
            string deviceIpKey = deviceIPE.Address.ToString();
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }

            responseData = null;
            CmdResultState cmdState = CmdResultState.csFailed;

            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        if (htSocketTcp[deviceIpKey] != null)
                        {
                            htSocketTcp.Remove(deviceIpKey);
                        }
                        htSocketTcp[deviceIpKey] = socketTcpInfo;
                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                byte[] receBytes = null;

                // Polls up to 50 × 10 ms and stops once at least four bytes have gathered; the
                // wait runs even when NoneBack is 0.
                int waitCycleCount = 50;//控制器回应数据，循环接收等待时间(防止粘包等网络不稳定情况)
                for (int i = 0; i < waitCycleCount; i++)
                {
                    if (StopFlag)
                        break;
                    Thread.Sleep(10);
                    byte[] readBytes = socketReadData(socketTcpInfo);
                    if (readBytes != null && readBytes.Length > 0)
                        receBytes = receBytes == null ? readBytes : receBytes.Concat(readBytes).ToArray();
                    if (receBytes != null && receBytes.Length >= 4)
                    {
                        break;
                    }
                }
                // A non-zero NoneBack demands a reply of at least four bytes, copied whole into
                // responseData. NoneBack 0 reports csSuccess whatever arrived and leaves
                // responseData null.
                if (NoneBack != 0)
                {
                    if (receBytes != null && receBytes.Length >= 4)
                    {
                        responseData = new byte[receBytes.Length];
                        Array.Copy(receBytes, 0, responseData, 0, receBytes.Length);
                        cmdState = CmdResultState.csSuccess;
                    }
                }
                else
                {
                    cmdState = CmdResultState.csSuccess;
                }

                socketTcpInfo.IsError = false;
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return cmdState;
        }


        #endregion

        #region 设置LCD屏驱动器标准数据

        /// <summary>
        /// 设置LCD屏驱动器标准数据
        /// </summary>
        /// <param name="cmd_Data">发送数据</param>
        /// <param name="deviceIPE">设备IP地址</param>
        /// <returns>收到回应返回1 没有则返回0</returns>
        public byte ExecCmdToBiaoZhun(byte[] cmd_Data, IPEndPoint deviceIPE)
        {

            // Returns 1 as soon as any byte arrives within 16 × 50 ms = 800 ms after sending,
            // otherwise 0. The content of the reply is not examined, and an exception also yields
            // 0.
            string deviceIpKey = deviceIPE.Address.ToString();
            byte zb_data =0;
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }
            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        htSocketTcp[deviceIpKey] = socketTcpInfo;

                        Thread.Sleep(50);

                        socketReadData(socketTcpInfo);
                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);


                byte[] receBytes = null;


                int waitCycleCount = 16;//控制器回应数据，循环接收等待时间(防止粘包等网络不稳定情况)
                for (int i = 0; i < waitCycleCount; i++)
                {
                    if (StopFlag)
                        break;
                    Thread.Sleep(50);
                    receBytes = socketReadData(socketTcpInfo);
                    if (receBytes != null && receBytes.Length > 0)
                    {
                        // The first non-empty read ends the wait.
                        zb_data = 0x01;
                        break;
                    }
                }
                socketTcpInfo.IsError = false;
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return zb_data;
        }
        #endregion


        #region 发送LCD命令并带反回值判断
        /// <summary>
        /// 发送LCD命令并带反回值判断
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <param name="channel"></param>
        /// <param name="deviceIPE"></param>
        /// <returns></returns>
        public CmdResultState ExecLcdCommand(byte[] cmd_Data, Tcc_ChannelInfo channel, IPEndPoint deviceIPE)
        {
            // The cache key is the address string with the channel ID appended and no separator,
            // so each channel keeps its own socket to the same endpoint.
            string deviceIpKey = deviceIPE.Address.ToString();
            CmdResultState cmdResult = CmdResultState.csFailed;
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey + channel.ChannelID.ToString()];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }

            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        htSocketTcp[deviceIpKey + channel.ChannelID.ToString()] = socketTcpInfo;

                        // No drain follows, because the reply is never read from this socket.
                        Thread.Sleep(50);


                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                byte[] receBytes = null;
                // Polls the static receive buffer, not the socket, 10 times at 50 ms (about 500
                // ms); any non-empty content counts as the reply.
                for (int i = 0; i < 10; i++)
                {
                    if (StopFlag)
                        break;
                    Thread.Sleep(50);
                    receBytes = receive;
                    if (receBytes != null && receBytes.Length > 0)
                    {
                        break;
                    }
                }

                socketTcpInfo.IsError = false;
                if (receBytes != null && receBytes.Length > 0)
                {
                    cmdResult = CmdResultState.csSuccess;
                    // Clearing the shared buffer keeps this reply from satisfying the next LCD
                    // command.
                    receive = null;
                }
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return cmdResult;
        }

        #endregion

        #region 发送LCD屏专用的命令并判断receive中的反馈
        /// <summary>
        /// 发送LCD屏专用的命令并判断receive中的反馈
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <param name="deviceIPE"></param>
        /// <returns></returns>
        public CmdResultState ExecLcdCommand(byte[] cmd_Data, IPEndPoint deviceIPE)
        {
            // Same as the channel overload but keyed by address alone. The buffered reply counts
            // only when its first byte is one of five accepted values.
            string deviceIpKey = deviceIPE.Address.ToString();
            CmdResultState cmdResult = CmdResultState.csFailed;
            SocketTcpInfo socketTcpInfo = (SocketTcpInfo)htSocketTcp[deviceIpKey];
            if (socketTcpInfo == null)
            {
                socketTcpInfo = new SocketTcpInfo();
            }

            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        htSocketTcp[deviceIpKey] = socketTcpInfo;

                        Thread.Sleep(50);


                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                byte[] receBytes = null;
                for (int i = 0; i < 10; i++)
                {
                    if (StopFlag)
                        break;
                    Thread.Sleep(50);
                    receBytes = receive;
                    if (receBytes != null && receBytes.Length > 0)
                    {
                        break;
                    }
                }

                socketTcpInfo.IsError = false;
                if (receBytes != null && receBytes.Length > 0)
                {
                    // Any other first byte leaves the result at csFailed and leaves receive
                    // untouched for the next reader.
                    if (receBytes[0] == 0xaa || receBytes[0] == 0xab || receBytes[0] == 0xac || receBytes[0] == 0xb2 || receBytes[0] == 0xb3)
                    {
                        // Both the local copy and the shared receive field are cleared here.
                        receBytes = null;
                        receive = null;
                        cmdResult = CmdResultState.csSuccess;
                    }
                }
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            return cmdResult;
        }
        #endregion

        #region 电话通讯
        /// <summary>
        /// 电话通讯命令
        /// </summary>
        /// <param name="cmd_Data">发送数据</param>
        /// <param name="deviceIPE">发送命令的IP地址</param>
        /// <param name="responseData">接收数据</param>
        /// <returns></returns>
        public CmdResultState ExecTelCmd(byte[] cmd_Data, IPEndPoint deviceIPE, out byte[] responseData,byte P_Up)
        {
            string deviceIpKey = deviceIPE.Address.ToString();
            // A fresh SocketTcpInfo on every call that is never stored in htSocketTcp, so each
            // telephone command opens its own connection and the finally block closes it.
            SocketTcpInfo socketTcpInfo = new SocketTcpInfo();

            responseData = null;
            CmdResultState cmdState = CmdResultState.csFailed;

            try
            {
                if (socketTcpInfo.SocketTcp == null || socketTcpInfo.IsError)
                {
                    socketTcpInfo.SocketTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
                    socketTcpInfo.SocketTcp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                    if (socketTcpInfo.SocketTcp.Connected)
                    {
                        Thread.Sleep(50);

                        socketReadData(socketTcpInfo);
                    }
                }
                if (!socketTcpInfo.SocketTcp.Connected)
                {
                    //重连
                    socketTcpInfo.SocketTcp.Connect(deviceIPE);
                }
                socketSendData(socketTcpInfo, cmd_Data);

                byte[] receTotalBytes = new byte[128];
                int receTotalIndex = 0;
                byte[] receBytes = null;

                // Waits up to 30 × 40 ms = 1.2 s and, unlike the other wait loops, does not check
                // StopFlag.
                int waitCycleCount = 30;//控制器回应数据，循环接收等待时间(防止粘包等网络不稳定情况)
                for (int i = 0; i < waitCycleCount; i++)
                {
                    Thread.Sleep(40);
                    receBytes = socketReadData(socketTcpInfo);
                    if (receBytes != null && receBytes.Length > 0)
                    {
                        int copyCount = Math.Min(receBytes.Length, receTotalBytes.Length - receTotalIndex);
                        Array.Copy(receBytes, 0, receTotalBytes, receTotalIndex, copyCount);
                        receTotalIndex = receTotalIndex + copyCount;
                    }
                    else
                    {
                        if (receTotalIndex > 0)
                        {
                            break;
                        }
                    }
                }
                if (receTotalIndex > 0)
                {
                    // Same header scan and status mapping as ExecSoundCmd, using P_Up as the
                    // header byte.
                    responseData = responseSoundData(receTotalBytes,P_Up);
                    if (responseData == null)
                    {
                        responseData = receTotalBytes;
                        return CmdResultState.csHeadErrorReceive;
                    }
                    if (responseData != null && responseData.Length > 2)
                    {
                        //第二位是03表示就没有收到数据；02表示数据发完没有收到回应；01请求丢包
                        if (responseData[1] == 0x30)
                        {
                            cmdState = CmdResultState.csSuccess;
                        }
                        else
                        {
                            cmdState = CmdResultState.csCRCErrorSend;
                        }

                    }
                    else
                    {
                        cmdState = CmdResultState.csCRCErrorReceive;
                    }
                }

                socketTcpInfo.IsError = false;
            }
            catch (Exception ex)
            {
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
            }
            finally
            {
                    // This runs after the header-error return and after the catch, so no socket
                    // outlives the call.
                    if (socketTcpInfo.SocketTcp != null)
                    {
                        socketTcpInfo.SocketTcp.Close();
                        socketTcpInfo.SocketTcp = null;
                    }
            }

            return cmdState;

        }
        #endregion


        #region ExecCmd() 公用方法

        /// <summary>
        /// 数据头部检验
        /// </summary>
        /// <param name="receBytes">接受数据</param>
        /// <returns></returns>
        private byte[] responseDataBytes(byte[] receBytes)
        {
            // Same scan as responseSoundData but for the fixed header 0x5A 0xFE 0xFF. Input
            // shorter than three bytes gives null, and a header at index 0 returns the input array
            // itself.
            for (int i = 0; i < receBytes.Length - 2; i++)
            {
                if (receBytes[i] == 0x5A && receBytes[i + 1] == 0xFE && receBytes[i + 2] == 0xFF)
                {
                    if (i != 0)
                    {
                        byte[] responseData = new byte[receBytes.Length - i];
                        Array.Copy(receBytes, i, responseData, 0, receBytes.Length - i);
                        return responseData;
                    }
                    else
                    {
                        return receBytes;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 发送Socket tcp网络数据
        /// </summary>
        /// <returns></returns>
        private void socketSendData(SocketTcpInfo socketTcpInfo, byte[] data)
        {
            // A null or empty payload is skipped without touching the socket.
            if (data == null || data.Length == 0)
                return;
            try
            {
                // A disconnected socket is skipped without an error, so the caller goes on to wait
                // for a reply that was never requested.
                if (socketTcpInfo.SocketTcp.Connected)
                {
                    socketTcpInfo.SocketTcp.Send(data);
                }
            }
            catch (Exception ex)
            {
                // This clears the socket reference on failure and passes the error on to the
                // caller, whose own catch handles it.
                if (socketTcpInfo.SocketTcp != null)
                {
                    socketTcpInfo.SocketTcp.Close();
                    socketTcpInfo.SocketTcp = null;
                }
                socketTcpInfo.IsError = true;
                SysExceptInfo exception = new SysExceptInfo(ex);
                exception.WriteExceptLogToTxt(saveErrorLog);
                throw;
            }

        }


        /// <summary>
        /// 读取套接字中等待的所有数据
        /// </summary>
        /// <returns>返回读取到数据; 没有则为NULL</returns>
        private byte[] socketReadData(SocketTcpInfo socketTcpInfo)
        {
            // Returns null only when there is no socket. When nothing is waiting it returns an
            // empty array, which is why callers test both null and Length.
            if (socketTcpInfo == null || socketTcpInfo.SocketTcp == null)
            {
                return null;
            }
            MemoryStream desStream = new MemoryStream();
            int bytesRead;
            // Reads what Available reports, capped at 256 bytes per pass, until nothing is
            // pending. Example: 600 waiting bytes are read as 256, 256 and 88.
            while ((bytesRead = socketTcpInfo.SocketTcp.Available) > 0)
            {
                int desReadCount = 0;
                if (bytesRead > MaxBuffCount)
                {
                    bytesRead = MaxBuffCount;
                }
                byte[] bytes = new byte[bytesRead];
                try
                {
                    desReadCount = socketTcpInfo.SocketTcp.Receive(bytes, bytesRead, SocketFlags.None);

                }
                catch (Exception ex)
                {
                    // On a receive failure the socket is closed and flagged but not set to null.
                    // The next Available check on the closed socket throws, which carries the
                    // failure to the calling method's catch.
                    if (socketTcpInfo.SocketTcp != null)
                    {
                        socketTcpInfo.SocketTcp.Close();
                    }
                    socketTcpInfo.IsError = true;
                    SysExceptInfo exception = new SysExceptInfo(ex);
                    exception.WriteExceptLogToTxt(saveErrorLog);

                }
                // After a failed Receive, desReadCount is 0, so nothing is appended.
                desStream.Write(bytes, 0, desReadCount);
            }
            return desStream.ToArray();

        }


        #endregion


    }
}
