/*
 * Keeps a TCP link to the lane's ETC controller and speaks its binary protocol. Each frame is a
 * start marker, frame number, data length, command byte, data and XOR check byte. StartETCThread
 * starts one thread that connects once and another that each second resends the head of
 * RepeatDataList until a reply clears it or its count runs out. manager_TCPMessageReceived checks
 * frames with CheckDataFormat, answers heartbeats itself and passes other data to per-channel
 * delegates in DallaViaervices. byteStartPayFlow is set from the peer's frame numbers and numbers
 * the next trade-control frame.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using NetWork.TCP;
using NetWork;
using ThoughtWorks.QRCode.Codec;
using Db_Services;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using Db_Models;
using Tcc_UserLibriary;

using EPayClient.entity;
using DallaVia.LcdManager;

namespace DallaVia
{
    /// <summary>
    /// One instance serves one controller address. The channel id given to StartETCThread becomes
    /// the key the receive handler uses to find the lane's delegates.
    /// </summary>
    public class Tcc_ETCPayMng
    {
        #region 字段属性及构造函数

        /// <summary>
        /// Field sizes of a frame: with an empty data area a frame is 2+1+2+1+1 = 7 bytes, the
        /// minimum CheckDataFormat accepts. The data area starts at offset 6 and the check byte
        /// follows it.
        /// </summary>
        private const long iSTXLen = 2;                //起始位
        private const long iRSCTLLen = 1;	            //帧顺序控制
        private const long iDataLen = 2;               //数据区长度
        private const long iCMDLen = 1;	                //命令
        private const long iXorLen = 1;				//校验位，确认校验和(DATA区，CMD位异或为一个字节)

        /// <summary>
        /// The receive switch matches the incoming codes below. The outgoing codes are written into
        /// frames and also cast to TCPClient.CommandType to tag each send.
        /// </summary>
        private const byte CMD_TRADE_CONTROL = 0xC6;        //发送交易控制
        private const byte CMD_LANE_PASS = 0xE1;            //车道放行
        private const byte CMD_OUT_RESULT_REPLY = 0xE2;     //出口扣款结果回复
        private const byte CMD_TRADE_CONTROL_RECV = 0xE6;   //接收交易控制
        private const byte CMD_HEART = 0xF0;                //心跳
        private const byte CMD_ETC_INFO = 0xF1;             //通知车辆OBE信息
        private const byte CMD_OUT_RESULT = 0xF2;           //出口扣款结果

        /// <summary>
        /// Created lazily by initTcpClient and set back to null by StopETCThread. Every send method
        /// checks it for null and Connected first, so sends while disconnected are silently
        /// dropped.
        /// </summary>
        private NetWork.TCP.TCPClientManager manager;
        private Thread etcSendThread = null;            // 重复发送线程
        private Thread etcThread;                       // etc线程

        private string epayIp;
        private string epayPort;

        /// <summary>
        /// Read by both worker threads: once true, initTcpClient will not connect and the resend
        /// loop exits on its next pass, within about a second.
        /// </summary>
        public bool stopFlag = false;

        private NetWork.Log logHelper = new NetWork.Log("TCPClient.txt");
        /// <summary>
        /// Serialises the handling of whole received frames, so parsing, delegate calls and
        /// byteStartPayFlow updates from overlapping receive callbacks do not interleave.
        /// </summary>
        public object receive_lock = new object();

        /// <summary>
        /// Frame number carried by the next trade-control frame. It is set to the peer's number
        /// plus one after a heartbeat reply, a lane-pass send or a result reply, and is incremented
        /// after each trade-control send. As a byte, 0xFF plus one wraps to 0x00.
        /// </summary>
        private byte byteStartPayFlow;     //通讯帧号

        /// <summary>
        /// Milliseconds added to a queued frame's due time after each send. The resend loop only
        /// looks once a second, so the real gaps are a little longer.
        /// </summary>
        public int timeOut = 1500;
        /// <summary>
        /// Pending resends, guarded by objRepeatLock. Only the first entry is ever resent, and both
        /// methods that queue clear the list first, so it holds at most one frame.
        /// </summary>
        private List<RepeatData> RepeatDataList = new List<RepeatData>();               //重发数据集合
        public object objRepeatLock = new object();                                      //重发数据集合锁

        /// <summary>
        /// Start marker copied into every hand-built frame. It is not covered by the check byte.
        /// </summary>
        private byte[] byteSTX = new byte[] { 0x55, 0xaa };                              //起始位

        /// <summary>
        /// ETCIP
        /// </summary>
        public string EtcIp
        {
            get
            {
                return epayIp;
            }
        }

        /// <summary>
        /// ETCPort
        /// </summary>
        public string EtcPort
        {
            get
            {
                return epayPort;
            }
        }

        /// <summary>
        /// The port comes from the global ETCServerPort setting. If it or the IP is empty, both
        /// worker threads return at once and nothing connects.
        /// </summary>
        public Tcc_ETCPayMng(string etcServerIP)
        {
            epayIp = etcServerIP;
            epayPort = Tcc_GeneralParams.ETCServerPort;
        }

        /// <summary>
        /// Passed unchanged as the first argument to every lane delegate the receive handler calls;
        /// this class never reads it otherwise.
        /// </summary>
        public IntPtr Handle { get; set; }

        #endregion

        #region 服务器连接


        /// <summary>
        /// The channel id goes to both threads. initTcpClient builds the client id "ETC"+channelID
        /// from it, and the receive handler strips "ETC" back off to key the delegate tables. Both
        /// are background threads, so they do not keep the process alive.
        /// </summary>
        public void StartETCThread(string channelID)
        {
            etcThread = new Thread(new ParameterizedThreadStart(initTcpClient));
            etcThread.IsBackground = true;
            etcThread.Start(channelID);

            etcSendThread = new Thread(new ParameterizedThreadStart(RepeatSendMessage));
            etcSendThread.IsBackground = true;
            etcSendThread.Start(channelID);
        }


        /// <summary>
        /// The stop flag is set before the client is torn down, so the resend loop stops. Nulling
        /// manager makes later sends no-ops. Because stopFlag stays true, calling StartETCThread
        /// again on this instance will not reconnect.
        /// </summary>
        public void StopETCThread()
        {
            stopFlag = true;
            if (manager != null)
            {
                manager.CancelConnect();
                manager.DisConnect();
                manager = null;
            }
        }

        /// <summary>
        /// Runs once on its own thread. It creates and wires the client only when none exists, then
        /// connects and sets a 10-second heartbeat interval. A null channel id, a stop request or
        /// an empty address returns without connecting. Socket, null-reference and port-number
        /// errors are logged, not thrown.
        /// </summary>
        private void initTcpClient(object obj)
        {
            try
            {
                if (obj == null)
                {
                    return;
                }
                if (stopFlag || epayIp.Equals("") || epayPort.Equals(""))
                {
                    return;
                }
                if (manager == null)
                {
                    manager = new TCPClientManager("ETC" + obj.ToString());
                    manager.TCPClientConnected += new TCPClientConnectedEventHandler(manager_TCPClientConnected);
                    manager.TCPMessageReceived += new TCPMessageReceivedEventHandler(manager_TCPMessageReceived);
                    manager.TCPClientDisConnected4Pulse += new TCPClientDisConnected4PulseEventHandler(manager_TCPClientDisConnected4Pulse);
                    manager.TCPClientDisConnected += new TCPClientDisConnectedEventHandler(manager_TCPClientDisConnected);

                    manager.Connect(epayIp, int.Parse(epayPort));
                    manager.Pulse = 10;     //设置心跳检测时间为10秒
                }
            }
            catch (SocketException smex)
            {
                logHelper.WriteLine("连接服务器异常：" + smex.Message);
            }
            catch (NullReferenceException nrex)
            {
                logHelper.WriteLine("连接服务器异常：" + nrex.Message);
            }
            catch (FormatException fex)
            {
                logHelper.WriteLine("连接服务器异常：" + fex.Message);
            }
            catch (OverflowException oex)
            {
                logHelper.WriteLine("连接服务器异常：" + oex.Message);
            }
        }

        /// <summary>
        /// Loops once a second until stopped. Under objRepeatLock it looks only at the head entry;
        /// once its due time has passed, it sends the frame again, moves the due time on by timeOut
        /// and counts one send off, removing the entry at zero. The send result is ignored, so a
        /// failed resend still uses up a count. Example: an entry queued with SendCount 2 goes out
        /// again about 1.5 to 2.5 seconds later, once more after a similar gap, and is then
        /// dropped, unless a reply removes it first.
        /// </summary>
        private void RepeatSendMessage(object obj)
        {
            while (true)
            {
                if (stopFlag || epayIp.Equals("") || epayPort.Equals(""))
                {
                    break;
                }
                lock (objRepeatLock)
                {
                    if (RepeatDataList.Count > 0 && RepeatDataList[0] != null && DateTime.Now > RepeatDataList[0].dtNow)
                    {

                        // The frame is resent with its stored command byte as the CommandType, the
                        // same tag the first send used.
                        SendMessageReturn(RepeatDataList[0].byteData, (TCPClient.CommandType)RepeatDataList[0].byteCommon);
                        if (RepeatDataList[0].byteCommon == CMD_TRADE_CONTROL)
                        {
                            Db_Models.SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", epayIp), string.Format("重复发送数据[交易控制]:{0}", ToHexString(RepeatDataList[0].byteData)));
                        }
                        else if (RepeatDataList[0].byteCommon == CMD_OUT_RESULT)
                        {
                            Db_Models.SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", epayIp), string.Format("重复发送数据[车道放行]:{0}", ToHexString(RepeatDataList[0].byteData)));
                        }
                        else if (RepeatDataList[0].byteCommon == CMD_OUT_RESULT_REPLY)
                        {
                            Db_Models.SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", epayIp), string.Format("重复发送数据[出口扣款结果回复]:{0}\r\n",ToHexString(RepeatDataList[0].byteData)));
                        }
                        RepeatDataList[0].dtNow = DateTime.Now.AddMilliseconds(timeOut);
                        RepeatDataList[0].SendCount = RepeatDataList[0].SendCount - 1;
                        if (RepeatDataList[0].SendCount <= 0)
                        {
                            RepeatDataList.RemoveAt(0);
                        }
                    }
                }
                Thread.Sleep(1000);
            }


        }



        /// <summary>
        /// These connection handlers are subscribed in initTcpClient but take no action.
        /// </summary>
        void manager_TCPClientConnected(string csID, TCPClientConnectedEventArgs args)
        {
        }
        void manager_TCPClientDisConnected(string csID, TCPClientDisConnectedEventArgs args)
        {
           
            
        }
        void manager_TCPClientDisConnected4Pulse(string csID, int uid)
        {
           
            
        }
        /// <summary>
        /// Handles one received buffer. It copies the buffer, picks the remote IP for log file
        /// names (falling back to the configured IP) and derives the channel key from csID. Then,
        /// under receive_lock, it checks the frame and dispatches on its command byte. Frames
        /// failing the length or XOR check are logged and dropped, unknown commands are ignored,
        /// and handler exceptions are logged rather than rethrown.
        /// </summary>
        void manager_TCPMessageReceived(string csID, TCPMessageReceivedEventArgs args)
        {
            

            byte[] bytedata = new byte[args.Data.Length];
            Array.Copy(args.Data, 0, bytedata, 0, bytedata.Length);

            string strIp = epayIp;
            if (args != null && args.End != null && args.End.RemoteIP != null)
            {
                strIp = args.End.RemoteIP.ToString();
            }

            // csID is "ETC"+channelID as set in initTcpClient, so removing "ETC" gives the key of
            // the lane's entries in the DallaViaervices delegate tables.
            string strUid = csID.Replace("ETC", "");

            lock (receive_lock)
            {
                List<byte[]> byteList;
                if (!CheckDataFormat(bytedata, out byteList))
                {
                    SysExceptInfo.WriteLogToTxt("etclog", "数据格式不正确");

                    return;
                }
                try
                {
                    // The list order is fixed by CheckDataFormat: marker, frame number, length,
                    // command, data, check byte.
                    byte[] byteSTX = byteList[0];                   //起始位
                    byte byteRSCTL = byteList[1][0];                //帧顺序控制
                    byte[] byteDataLen = byteList[2];               //数据区长度
                    byte byteCommandType = byteList[3][0];          //交互命令字
                    byte[] byteData = byteList[4];                  //数据内容

                    switch (byteCommandType)
                    {
                        case CMD_HEART:   //心跳
                            SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}_heart", strIp), string.Format("接收数据[心跳]:{0}", ToHexString(bytedata)));
                            // The reply echoes the peer's frame number. Only after it is sent is
                            // the heartbeat timer refreshed and the next trade-control number set
                            // to that number plus one; for example, 0x07 gives 0x08.
                            byte[] sendHeart = SaveHeartCommand(byteRSCTL);
                            int heartResSnd = SendMessageReturn(sendHeart, (TCPClient.CommandType)byteCommandType);
                            if (heartResSnd > 0)
                            {
                                SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}_heart", strIp), string.Format("发送数据[心跳]:{0}\r\n", ToHexString(sendHeart)));
                                this.manager.UpdateHeart();
                                
                                byteStartPayFlow = 0x01;
                                byteStartPayFlow += byteRSCTL;
                            }
                            break;
                        case CMD_TRADE_CONTROL_RECV: //交易控制
                            SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", strIp), string.Format("接收数据[交易控制]:{0}\r\n", ToHexString(bytedata)));
                            //移除待发数据
                            bool lockFlag = false;
                            try
                            {
                                // Entering with a ref flag lets the finally block release the lock
                                // only if it was really taken. Dropping the queued trade-control
                                // frame stops the resend loop once the controller has replied.
                                Monitor.Enter(objRepeatLock, ref lockFlag);
                                if (RepeatDataList != null && RepeatDataList.Count > 0)
                                {
                                    for (int i = 0; i < RepeatDataList.Count; i++)
                                    {
                                        if (RepeatDataList[i].byteCommon == CMD_TRADE_CONTROL)
                                        {
                                            RepeatDataList.RemoveAt(i);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (lockFlag)
                                {
                                    Monitor.Exit(objRepeatLock);
                                }
                            }

                            // The lane's handler is found by channel key and called with only the
                            // data area (marker, length, command and check byte removed) and the
                            // peer's frame number.
                            if (DallaViaervices.lanePayControlDel.ContainsKey(strUid) && DallaViaervices.lanePayControlDel[strUid] != null)
                            {
                                DallaViaervices.lanePayControlDel[strUid](this.Handle, byteData, byteRSCTL);
                            }

                            break;
                        case CMD_ETC_INFO:   //通知车辆OBE信息，即入口信息
                            SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", strIp), string.Format("接收数据[ETC信息]:{0}", ToHexString(bytedata)));
                            // Vehicle info frames touch no pending resends; they are only passed
                            // to the lane's handler.
                            if (DallaViaervices.etcInfoDel.ContainsKey(strUid) && DallaViaervices.etcInfoDel[strUid] != null)
                            {
                                DallaViaervices.etcInfoDel[strUid](this.Handle, byteData, byteRSCTL);
                            }
                            break;
                        case CMD_OUT_RESULT: //出口扣款结果
                            SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", strIp), string.Format("接收数据[出口扣款结果]:{0}", ToHexString(bytedata)));
                            //移除待发数据
                            bool lockFlag2 = false;
                            try
                            {
                                Monitor.Enter(objRepeatLock, ref lockFlag2);
                                if (RepeatDataList != null && RepeatDataList.Count > 0)
                                {
                                    for (int i = 0; i < RepeatDataList.Count; i++)
                                    {
                                        if (RepeatDataList[i].byteCommon == CMD_OUT_RESULT_REPLY)
                                        {
                                            RepeatDataList.RemoveAt(i);
                                        }
                                    }
                                }
                            }
                            finally
                            {
                                if (lockFlag2)
                                {
                                    Monitor.Exit(objRepeatLock);
                                }
                            }
                            // The charge result goes to the lane's handler with the same data-area
                            // and frame-number arguments as the other handlers.
                            if (DallaViaervices.outChargeResultDel.ContainsKey(strUid) && DallaViaervices.outChargeResultDel[strUid] != null)
                            {
                                DallaViaervices.outChargeResultDel[strUid](this.Handle, byteData, byteRSCTL);
                            }
                            break;

                    }
                }
                catch (Exception ex)
                {
                    logHelper.WriteLine("接收消息异常：" + ex.Message);
                }
            }
        }


        /// <summary>
        /// Fire-and-forget send used by the JSON methods below. Nothing is sent and no error is
        /// raised when the client is missing or disconnected.
        /// </summary>
        public void sendMessage(byte[] sendBt)
        {
            if (manager != null && manager.Connected)
            {
                manager.Send(sendBt);
            }
        }

        /// <summary>
        /// Returns the manager's result when connected and 0 otherwise. Callers that test for a
        /// value above zero therefore treat a missing connection as a failed send.
        /// </summary>
        public int SendMessageReturn(byte[] sendBt, TCPClient.CommandType comm)
        {
            if (manager != null && manager.Connected)
            {
                return manager.SendReturn(sendBt, comm);
            }
            return 0;
        }

        /// <summary>
        /// Same connection guard as sendMessage; when the guard fails, the callback is never
        /// invoked.
        /// </summary>
        public void SendAsync(byte[] data, AsyncCallback callback)
        {
            if (manager != null && manager.Connected)
            {
                manager.SendAsync(data, callback);
            }
        }



        /// <summary>
        /// Builds a bill for the queried order with zero amounts, state 0 and a message telling the
        /// driver to scan and pay at the exit. When HtPrice holds transit info for the channel,
        /// amounts, duration and the entry record id replace the defaults and state becomes 1. The
        /// bill goes out as UTF-8 JSON without the binary frame header or check byte.
        /// </summary>
        private void QueryPrice(QueryPrice price)
        {
            //发送账单
            BoLinkServer.entity.QueryOrderResult bill = new BoLinkServer.entity.QueryOrderResult();
            bill.data_target = "cloud";
            bill.derate_duration = 0;
            bill.derate_money = 0;
            bill.duration = 0;
            bill.errmsg = "请到出口扫码支付";
            bill.free_out_time = 0;
            bill.order_id = price.order_id;
            bill.park_id = price.park_id;
            bill.price = "0";
            bill.query_order_no = price.query_order_no;
            bill.query_time = UTC.ConvertDateTimeToInt(DateTime.Now);
            bill.service_name = price.service_name;
            bill.state = 0;//0：未知  1：未支付 2：已支付  3：已过期无法支付4：额度为 0 无需支付 100：不属于本系统
            bill.total = "0";

            if (DallaViaervices.HtPrice.ContainsKey(price.channel_id))
            {
                Tcc_TransitInfo tt = (Tcc_TransitInfo)DallaViaervices.HtPrice[price.channel_id];
                // total takes MustMoney and price takes ChargeMoney, each in its default string
                // form.
                bill.total = tt.OutInfo.MustMoney + "";
                bill.price = tt.OutInfo.ChargeMoney + "";
                bill.duration = tt.OutInfo.TimeLength;
                if (tt.InInfo != null)
                {
                    bill.order_id = tt.InInfo.RecordID.ToString();
                }
                bill.state = 1;
            }

            byte[] m_sendBytes = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(bill));
            sendMessage(m_sendBytes);
        }

 

        /// <summary>
        /// The JSON is built by concatenation: parktimes is written as a bare number and the other
        /// values as quoted strings. Like QueryPrice, it sends unframed UTF-8 text over the ETC
        /// socket.
        /// </summary>
        private void UploadPrice(string carnum, int parktimes, string money, string channelid, string orderid)
        {
                   
           string json="{\"service_name\":\"upload_price\",\"carnum\":\""+carnum+"\",\"parktimes\":"+parktimes+",\"money\":\""+money+"\",\"channelid\":\""+channelid+"\",\"orderid\":\""+orderid+"\"}";
           byte[] sendBytes = Encoding.UTF8.GetBytes(json);
           sendMessage(sendBytes);
        }

   
        /// <summary>
        /// Serialises the vehicle-out record to JSON and sends it unframed through sendMessage.
        /// </summary>
        private void ETCBarPay(BoLinkServer.entity.VehicleOut vout)
        {
            SysExceptInfo.WriteLogToTxt(">>>>>>>>>>>>>>>>>>>>>下发无感支付命令");
            byte[] m_sendBytes = Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(vout));
            sendMessage(m_sendBytes);
        }


        /// <summary>
        /// Looks up the lane's NoCarNumInDelegate by the lower-cased channel id and calls it with
        /// the plate when the entry is not null.
        /// </summary>
        private void NoCarNumIn(string carnum, string channelid)
        {
            if (DallaViaervices.HtNoCarNumInDel[channelid.ToLower()] != null)
            {
                NoCarNumInDelegate eve = (NoCarNumInDelegate)DallaViaervices.HtNoCarNumInDel[channelid.ToLower()];
                eve(carnum);
            }
        }

        #endregion

        #region 协议转换

        /// <summary>
        /// Parses the buffer as one frame starting at offset 0. The length field is read with
        /// BitConverter (machine byte order, little-endian on x86) and the data area is copied. The
        /// check byte after it must equal SaveXor over frame number, length bytes, command and
        /// data; the marker's value is never compared. On success the six parts are returned in
        /// frame order and any bytes after the check byte are ignored. Example: 55 AA 01 01 00 C6
        /// 00 C6 passes, since 01^01^00^C6^00 = C6.
        /// </summary>
        private bool CheckDataFormat(byte[] data, out List<byte[]> dstByteList)
        {
            dstByteList = new List<byte[]>();
            try
            {
                if (data == null || data.Length <= 0)
                {
                    return false;
                }
                // 帧长度至少7byte
                if (data.Length < iSTXLen + iRSCTLLen + iDataLen + iCMDLen + iXorLen)
                {
                    return false;
                }
                byte[] byteSTX = new byte[iSTXLen];
                byte[] byteRSCTL = new byte[iRSCTLLen];
                byte[] byteDataLen = new byte[iDataLen];        // 有效数据区数据长度，是ushort
                byte[] byteCommandType = new byte[iCMDLen];     //交互命令字
                byte[] ExclusiveOr = new byte[iXorLen];

                //起始位
                Array.Copy(data, 0, byteSTX, 0, iSTXLen);
                //帧顺序控制
                Array.Copy(data, iSTXLen, byteRSCTL, 0, iRSCTLLen);
                //数据区长度
                Array.Copy(data, iSTXLen + iRSCTLLen, byteDataLen, 0, iDataLen);
                //交互命令字
                Array.Copy(data, iSTXLen + iRSCTLLen + iDataLen, byteCommandType, 0, iCMDLen);

                int iDataLen2 = BitConverter.ToUInt16(byteDataLen, 0);

                byte[] byteData = new byte[iDataLen2];
                // A declared length larger than the buffer makes this copy throw before the check
                // below runs; the catch block turns that into false as well.
                Array.Copy(data, iSTXLen + iRSCTLLen + iDataLen + iCMDLen, byteData, 0, iDataLen2);

                if (data.Length < iSTXLen + iRSCTLLen + iDataLen + iCMDLen + iDataLen2 + iXorLen)
                {
                    return false;
                }

                Array.Copy(data, iSTXLen + iRSCTLLen + iDataLen + iCMDLen + iDataLen2, ExclusiveOr, 0, iXorLen);

                byte byteXor = SaveXor(byteRSCTL[0], byteDataLen, byteCommandType[0], byteData);

                // ExclusiveOr always has length 1 here, so the frame is accepted exactly when the
                // computed and received check bytes match.
                if (ExclusiveOr.Length > 0 && byteXor == ExclusiveOr[0])
                {
                    dstByteList.Add(byteSTX);
                    dstByteList.Add(byteRSCTL);
                    dstByteList.Add(byteDataLen);
                    dstByteList.Add(byteCommandType);
                    dstByteList.Add(byteData);
                    dstByteList.Add(ExclusiveOr);

                    return true;
                }


            }
            catch
            {

            }
            return false;


        }

        #region 命令造包

        /// <summary>
        /// 心跳包
        /// </summary>
        public byte[] SaveHeartCommand(byte byteRSCTL)
        {
            // The heartbeat reply echoes the peer's frame number and uses command byte 0xE0, which
            // has no named constant here. Its 6-byte data area has status and restart both 0, so
            // the frame is 6+7 = 13 bytes.
            byte[] byteHead = new byte[2] { 0x55, 0xaa };

            byte[] byteData = HeartDataCommand(0, 0);

            byte[] byteDataLen = BitConverter.GetBytes(Convert.ToUInt16(byteData.Length));

            byte byteCommandType = 0xE0;


            byte[] sendbytes = SaveSendCommand(byteHead, byteRSCTL, byteDataLen, byteCommandType, byteData);

            return sendbytes;
        }

        /// <summary>
        /// 创建心跳数据域
        /// </summary>
        private byte[] HeartDataCommand(byte status, byte restart)
        {
            // Data area layout: status at byte 0, the current time as 4 bytes of seconds from
            // ConvertDateTimeToInt at bytes 1 to 4, and the restart flag at byte 5.
            byte[] byteData = new byte[6];
            byteData[0] = status;
            byte[] byteTime = BitConverter.GetBytes(ConvertDateTimeToInt(DateTime.Now));
            Array.Copy(byteTime, 0, byteData, 1, byteTime.Length);
            byteData[5] = restart;
            return byteData;
        }

        /// <summary>
        /// 组织公用帧
        /// </summary>
        private byte[] SaveSendCommand(byte[] byteHead, byte byteFlow, byte[] byteDataLen, byte byteCommandType, byte[] byteData)
        {
            // Lays out marker, frame number, length bytes, command, data and check byte in that
            // order. The array is sized for exactly these parts, which for a 2-byte marker and
            // 2-byte length is the data length plus 7.
            byte[] byteCmd = new byte[byteHead.Length + 1 + byteDataLen.Length + 1 + byteData.Length + 1];
            Array.Copy(byteHead, 0, byteCmd, 0, byteHead.Length);
            byteCmd[byteHead.Length] = byteFlow;
            Array.Copy(byteDataLen, 0, byteCmd, byteHead.Length + 1, byteDataLen.Length);
            byteCmd[byteHead.Length + 1 + byteDataLen.Length] = byteCommandType;
            Array.Copy(byteData, 0, byteCmd, byteHead.Length + 1 + byteDataLen.Length + 1, byteData.Length);

            // The check byte covers everything except the marker, the same bytes CheckDataFormat
            // checks on receipt.
            byte xor = SaveXor(byteFlow, byteDataLen, byteCommandType, byteData);

            byteCmd[byteHead.Length + 1 + byteDataLen.Length + 1 + byteData.Length] = xor;

            return byteCmd;
        }

        /// <summary>
        /// 发送交易控制命令
        /// </summary>
        public void SendStartPayCommand(byte byteCtrl)
        {
            try
            {
                // The data area is the single control byte, so the frame is 8 bytes. It is built
                // by hand in the SaveSendCommand layout, with byteStartPayFlow as its frame
                // number. Example: frame number 01 and control byte 01 give length bytes 01 00 and
                // check byte 01^01^00^C6^01 = C7.
                byte[] dataLen = new byte[] { byteCtrl };

                #region    * Send *

                byte byteFlow = byteStartPayFlow;
                byte[] sendbytes = new byte[2 + 5 + dataLen.Length];
                Array.Copy(byteSTX, 0, sendbytes, 0, byteSTX.Length);
                sendbytes[byteSTX.Length] = byteFlow;

                byte[] byteDataLen = BitConverter.GetBytes((UInt16)dataLen.Length);
                Array.Copy(byteDataLen, 0, sendbytes, byteSTX.Length + 1, byteDataLen.Length);
                sendbytes[byteSTX.Length + 1 + byteDataLen.Length] = CMD_TRADE_CONTROL;


                Array.Copy(dataLen, 0, sendbytes, byteSTX.Length + 1 + byteDataLen.Length + 1, dataLen.Length);

                byte byteXor = SaveXor(byteFlow, byteDataLen, 0xC6, dataLen);

                sendbytes[byteSTX.Length + 1 + byteDataLen.Length + 1 + dataLen.Length] = byteXor;

                int snd = SendMessageReturn(sendbytes, (TCPClient.CommandType)CMD_TRADE_CONTROL);     //发送并返回发送长度,大于0则发送成功,-902则发送超时
                // Only a successful send is queued, replacing anything pending. The controller's
                // trade-control reply removes it; otherwise it is resent up to twice.
                if (snd > 0)
                {
                    lock (objRepeatLock)
                    {
                        RepeatDataList.Clear();
                        RepeatDataList.Add(new RepeatData() { byteCommon = CMD_TRADE_CONTROL, byteData = sendbytes, dtNow = DateTime.Now.AddMilliseconds(timeOut), SendCount = 2 });
                    }
                    SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", epayIp), string.Format("发送数据[交易控制]:{0}", ToHexString(sendbytes)));
                }

                // The number advances whether or not the send succeeded, so a retry by the caller
                // carries the next number.
                byteStartPayFlow++;


                #endregion

            }
            catch (Exception ex)
            {
                logHelper.WriteLine("发送消息异常：" + ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// 发送出口扣款命令
        /// </summary>
        public void SendOutChargeCommand(OutCharge outCharge, byte byteRSCTL)
        {
            try
            {
                // Builds a 54-byte data area: result 1, OBU id 4, station type 1, plate 12,
                // transaction id 8, entry transaction id 8, entry time 4, payable 4, real 4,
                // discount 4 and transaction time 4. It sends this as a lane-pass frame with the
                // caller's frame number and queues no resend. A conversion error, such as a Result
                // or Station_Type outside 0 to 255, is caught and logged, and nothing is sent.
                byte byteResult = Convert.ToByte(outCharge.Result.ToString());

                byte[] byteOBUID = new byte[4];
                // OBUID is read as hex pairs into a zero-filled 4-byte field: "0A1B2C3D" gives 0A
                // 1B 2C 3D, a shorter string leaves the remaining bytes 0, and an odd last digit
                // is ignored.
                for (int i = 0; i < outCharge.OBUID.Length / 2; i++)
                {
                    byteOBUID[i] = Convert.ToByte(outCharge.OBUID.Substring(i * 2, 2), 16);
                }

                byte byteStation_Type = Convert.ToByte(outCharge.Station_Type);

                byte[] bytePlate = new byte[12];
                // The plate is encoded with the system's default ANSI code page and zero-padded to
                // 12 bytes.
                byte[] bytePlateOrg = Encoding.Default.GetBytes(outCharge.Vehicle_plate);
                Array.Copy(bytePlateOrg, 0, bytePlate, 0, bytePlateOrg.Length);

                byte[] byteTransID = new byte[8];
                // TransID and Entry_TransID fill their 8-byte fields from up to 16 hex digits in
                // the same way.
                for (int i = 0; i < outCharge.TransID.Length / 2; i++)
                {
                    byteTransID[i] = Convert.ToByte(outCharge.TransID.Substring(i * 2, 2), 16);
                }
                byte[] byteEntry_TransID = new byte[8];
                for (int i = 0; i < outCharge.Entry_TransID.Length / 2; i++)
                {
                    byteEntry_TransID[i] = Convert.ToByte(outCharge.Entry_TransID.Substring(i * 2, 2), 16);
                }
                byte[] byteEntry_Time = BitConverter.GetBytes(ConvertDateTimeToInt(outCharge.Entry_Time));
                byte[] byteAccount_Payable = new byte[4];
                // Amounts are multiplied by 100, rounded to whole numbers and written as Int32 in
                // BitConverter's byte order; 12.50 becomes 1250, bytes E2 04 00 00 on x86.
                byte[] byteAccount_Payable_tmp = BitConverter.GetBytes(Convert.ToInt32(outCharge.Account_Payable * 100));
                Array.Copy(byteAccount_Payable_tmp, 0, byteAccount_Payable, 0, byteAccount_Payable_tmp.Length);

                byte[] byteAccount_Real = new byte[4];
                byte[] byteAccount_Real_tmp = BitConverter.GetBytes(Convert.ToInt32(outCharge.Account_Real * 100));
                Array.Copy(byteAccount_Real_tmp, 0, byteAccount_Real, 0, byteAccount_Real_tmp.Length);

                byte[] byteAmount_Discount = new byte[4];
                byte[] byteAmount_Discount_tmp = BitConverter.GetBytes(Convert.ToInt32(outCharge.Amount_Discount * 100));
                Array.Copy(byteAmount_Discount_tmp, 0, byteAmount_Discount, 0, byteAmount_Discount_tmp.Length);

                byte[] byteTrans_Time = new byte[4];
                byteTrans_Time = BitConverter.GetBytes(ConvertDateTimeToInt(DateTime.Now));

                List<byte[]> byteArrayList = new List<byte[]>();
                byteArrayList.Add(new byte[] { byteResult });
                byteArrayList.Add(byteOBUID);
                byteArrayList.Add(new byte[] { byteStation_Type });
                byteArrayList.Add(bytePlate);
                byteArrayList.Add(byteTransID);
                byteArrayList.Add(byteEntry_TransID);
                byteArrayList.Add(byteEntry_Time);
                byteArrayList.Add(byteAccount_Payable);
                byteArrayList.Add(byteAccount_Real);
                byteArrayList.Add(byteAmount_Discount);
                byteArrayList.Add(byteTrans_Time);


                byte[] byteData = SaveByteArray(byteArrayList);


                byte[] sendbytes = new byte[2 + 5 + byteData.Length];
                Array.Copy(byteSTX, 0, sendbytes, 0, byteSTX.Length);
                sendbytes[byteSTX.Length] = byteRSCTL;

                byte[] byteDataLen = BitConverter.GetBytes((UInt16)byteData.Length);
                Array.Copy(byteDataLen, 0, sendbytes, byteSTX.Length + 1, byteDataLen.Length);
                sendbytes[byteSTX.Length + 1 + byteDataLen.Length] = CMD_LANE_PASS;


                Array.Copy(byteData, 0, sendbytes, byteSTX.Length + 1 + byteDataLen.Length + 1, byteData.Length);

                byte byteXor = SaveXor(byteRSCTL, byteDataLen, 0xE1, byteData);

                sendbytes[byteSTX.Length + 1 + byteDataLen.Length + 1 + byteData.Length] = byteXor;

                int snd = SendMessageReturn(sendbytes, (TCPClient.CommandType)CMD_LANE_PASS);     //发送并返回发送长度,大于0则发送成功,-902则发送超时
                if (snd > 0)
                {
                    SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", epayIp), string.Format("发送数据[车道放行]:{0}", ToHexString(sendbytes)));
                }

                // Sets the next trade-control number to the caller's number plus one, as the
                // heartbeat handler does.
                byteStartPayFlow = 0x01;
                byteStartPayFlow += byteRSCTL;

            }
            catch (Exception ex)
            {
                logHelper.WriteLine("发送消息异常：" + ex.Message + ex.StackTrace);
            }
        }

        public void SendOutChargeResultResponseCommand(byte[] byteTransID, byte[] byteVehicle_plate, byte byteRSCTL)
        {
            try
            {
                // The data area is a result byte of 0 followed by the caller's transaction id and
                // plate bytes, passed through unchanged, so its length is 1 plus their combined
                // length.
                byte byteResult = 0x00;


                List<byte[]> byteArrayList = new List<byte[]>();
                byteArrayList.Add(new byte[] { byteResult });
                byteArrayList.Add(byteTransID);
                byteArrayList.Add(byteVehicle_plate);
                byte[] byteData = SaveByteArray(byteArrayList);


                byte[] sendbytes = new byte[2 + 5 + byteData.Length];
                Array.Copy(byteSTX, 0, sendbytes, 0, byteSTX.Length);
                sendbytes[byteSTX.Length] = byteRSCTL;

                byte[] byteDataLen = BitConverter.GetBytes((UInt16)byteData.Length);
                Array.Copy(byteDataLen, 0, sendbytes, byteSTX.Length + 1, byteDataLen.Length);
                sendbytes[byteSTX.Length + 1 + byteDataLen.Length] = CMD_OUT_RESULT_REPLY;


                Array.Copy(byteData, 0, sendbytes, byteSTX.Length + 1 + byteDataLen.Length + 1, byteData.Length);

                byte byteXor = SaveXor(byteRSCTL, byteDataLen, 0xe2, byteData);

                sendbytes[byteSTX.Length + 1 + byteDataLen.Length + 1 + byteData.Length] = byteXor;

                int snd = SendMessageReturn(sendbytes, (TCPClient.CommandType)CMD_OUT_RESULT_REPLY);     //发送并返回发送长度,大于0则发送成功,-902则发送超时
                // Unlike the trade-control send, this frame is queued only when sending fails,
                // including when there is no connection. It replaces anything pending and is then
                // tried up to twice more.
                if (snd > 0)
                {
                    SysExceptInfo.WriteLogToTxt(string.Format("etclog_{0}", epayIp), string.Format("发送数据[出口扣款结果回复]:{0}\r\n", ToHexString(sendbytes)));
                }
                else //加入待重发列表
                {
                    lock (objRepeatLock)
                    {
                        RepeatDataList.Clear();
                        RepeatDataList.Add(new RepeatData() { byteCommon = CMD_OUT_RESULT_REPLY, byteData = sendbytes, dtNow = DateTime.Now.AddMilliseconds(timeOut), SendCount = 2 });
                    }
                }
                byteStartPayFlow = 0x01;
                byteStartPayFlow += byteRSCTL;

            }
            catch (Exception ex)
            {
                logHelper.WriteLine("发送消息异常：" + ex.Message + ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Turns pairs of hex digits into bytes: "0A1B" gives 0A 1B, and an odd trailing digit is
        /// dropped.
        /// </summary>
        private byte[] ConvertHexString(string source)
        {
            byte[] ret = new byte[source.Length / 2];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = Convert.ToByte(source.Substring(i * 2, 2), 16);
            }

            return ret;
        }

        /// <summary>
        /// 将byte集合转为byte
        /// </summary>
        private byte[] SaveByteArray(List<byte[]> byteList)
        {

            // Joins the arrays in list order; the send methods rely on this order to put each
            // field at its protocol offset.
            long length = 0;
            foreach (byte[] b in byteList)
            {
                length += b.Length;
            }

            int start = 0;

            byte[] finalByte = new byte[length];

            foreach (byte[] b in byteList)
            {
                Array.Copy(b, 0, finalByte, start, b.Length);
                start += b.Length;
            }

            return finalByte;
        }

        /// <summary>
        /// 类型转换，byte转16进制字符串
        /// </summary>
        private string ToHexString(byte[] byteData)
        {
            // Produces uppercase two-digit hex with no separators, so 55 AA becomes "55AA"; it is
            // used for log text.
            string hexString = string.Empty;
            for (int i = 0; i < byteData.Length; i++)
            {
                hexString += byteData[i].ToString("X2");
            }
            return hexString;
        }

        /// <summary>
        /// 异或检验
        /// </summary>
        private byte SaveXor(byte byteRSCTL, byte[] byteDataLen, byte byteCMD, byte[] byteData)
        {
            // Starts from the frame number and XORs in each length byte, the command and every
            // data byte, leaving out the marker. Order does not matter for XOR, but both sides
            // must cover the same fields.
            byte byteXor = (byte)(byteRSCTL);
            foreach (byte b in byteDataLen)
            {
                byteXor = (byte)(byteXor ^ b);
            }

            byteXor = (byte)(byteXor ^ byteCMD);
            foreach (byte b in byteData)
            {
                byteXor = (byte)(byteXor ^ b);
            }

            return (byte)(byteXor);
        }

        public int ConvertDateTimeToInt(DateTime time)
        {
            // The epoch start is converted from UTC to local time, so a local time yields seconds
            // since the Unix epoch. With a +8 hour offset the start becomes 08:00 local, and a
            // local time ten seconds later gives 10. The int cast drops fractions of a second.
            double intResult = 0;
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            intResult = (time - startTime).TotalSeconds;
            return (int)intResult;
        }
        #endregion

        #region 结构定义
        public enum VehicleState : byte
        {
            /// <summary>
            /// 有效车属性
            /// </summary>
            OK = 0x00,
            /// <summary>
            /// 黑名单车
            /// </summary>
            Black = 0x00,
            /// <summary>
            /// OBU、CARD通讯异常
            /// </summary>
            VehicelCardError = 0x01
        }

        /// <summary>
        /// One pending resend. byteCommon is the frame's command byte, used for log labels and for
        /// matching replies; byteData is the complete frame; dtNow is the next due time; SendCount
        /// is how many resends remain.
        /// </summary>
        public class RepeatData
        {
            public byte byteCommon { get; set; }

            public byte[] byteData { get; set; }

            public DateTime dtNow { get; set; }

            public int SendCount { get; set; }


        }

        /// <summary>
        /// Input to SendOutChargeCommand: the id strings are hex, amounts are multiplied by 100 on
        /// the wire, and Entry_Time is sent as epoch seconds.
        /// </summary>
        public class OutCharge
        {
            public int Result { get; set; }
            public string OBUID { get; set; }
            public int Station_Type { get; set; }
            public string Vehicle_plate { get; set; }
            public string TransID { get; set; }
            public string Entry_TransID { get; set; }
            public DateTime Entry_Time { get; set; }
            public decimal Account_Payable { get; set; }
            public decimal Account_Real { get; set; }
            public decimal Amount_Discount { get; set; }
            public DateTime Trans_Time { get; set; }
        }


        #endregion
    }
}
