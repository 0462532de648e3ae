/*
 * Manages one lane's TCP link to a display and voice unit at a configured IP on port 60024. It
 * reads each inbound frame's first byte to choose a handler, then answers or records the frame.
 * Outbound frames are a one-byte header followed by UTF-8 text ending in CR LF. The instance is
 * built with a lane and an IP, then StartLcdSmallNetThread connects on a background thread; the
 * connect event pushes the lane's QR code, and callers push spare-space counts and sound cues.
 * Results go to shared tables on DallaViaervices and to the database, and setting StopFlag true
 * tears the link down and blocks further sends.
 */
using NetWork.TCP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using Db_Models;
using System.Windows.Forms;
using System.Threading;
using Tcc_UserLibriary;
using NetWork;
using DallaVia.Bolink;
using DallaVia.LcdManager;
using Helpers;
using System.Data.SqlClient;
using Newtonsoft.Json;

using Db_Services;
using Common;
using Net_Devices;
namespace DallaVia
{
    public class Tcc_LcdSmallControl
    {

        /// <summary>
        /// IP of the unit; an empty string makes initTcpClient return without connecting.
        /// </summary>
        private string deviceIp;
        private bool stopFlag = false;
        /// <summary>
        /// 停止监控线程标志
        /// </summary>
        public bool StopFlag { get => stopFlag;
            // Setting true disconnects, cancels any pending connect and drops the manager, so
            // sendMessage afterwards finds no manager and sends nothing; setting false does not
            // reconnect by itself.
            set
            {
                stopFlag = value;
                if (manager != null && stopFlag)
                {
                    manager.DisConnect();
                    manager.CancelConnect();
                    manager = null;
                }
            }
        }
        /// <summary>
        /// Static, so one lock is shared by every instance and frames from all lanes are processed
        /// one at a time.
        /// </summary>
        public static object receive_lock = new object();
        /// <summary>
        /// 车道信息
        /// </summary>
        public Tcc_ChannelInfo channelInfo;
        /// <summary>
        /// 监控线程
        /// </summary>
        private Thread lcdSmallNetThread = null;
        /// <summary>
        /// TCP管理
        /// </summary>
        TCPClientManager manager = null;
        NetWork.Log logHelper = new NetWork.Log("TCPLCDClient.txt");
        /// <summary>
        /// 余位信息
        /// </summary>
        int spareCount = -1;
        /// <summary>
        /// 通道闸机交互类构造函数
        /// </summary>
        public Tcc_LcdSmallControl()
        {
        }
        /// <summary>
        /// 通道闸机交互类构造函数
        /// </summary>
        /// <param name="channelInfo"></param>
        /// <param name="deviceIp"></param>
        public Tcc_LcdSmallControl(Tcc_ChannelInfo channelInfo, string deviceIp)
        {
            // Registers the lane as disconnected before any connection attempt; the connect and
            // pulse-disconnect handlers read this entry with a bool cast, so it must exist before
            // they run.
            DallaViaervices.ConnectState.Add(channelInfo.ChannelID, false);
            this.channelInfo = channelInfo;
            this.deviceIp = deviceIp;
        }
        /// <summary>
        /// 初始化数据并启动各通道监控线程
        /// </summary>
        public void StartLcdSmallNetThread()
        {
            // Connection setup runs on a background thread so it neither blocks the caller nor
            // keeps the process alive at exit.
            lcdSmallNetThread = new Thread(initTcpClient);
            lcdSmallNetThread.IsBackground = true;
            lcdSmallNetThread.Start();
        }
        /// <summary>
        /// 建立获取远程服务器状态的连接
        /// </summary>
        private void initTcpClient()
        {
            try
            {
                if (stopFlag || deviceIp.Equals(""))
                    return;
                // The manager is created only when none exists; after StopFlag clears it, a new
                // call would build a fresh one.
                if (manager == null)
                {
                    // The manager is named after the lane id, and all four event handlers are
                    // attached before Connect is called.
                    manager = new TCPClientManager("LCD" + channelInfo.ChannelID);
                    manager.TCPMessageReceived += new TCPMessageReceivedEventHandler(manager_TCPMessageReceived);
                    manager.TCPClientDisConnected4Pulse += new TCPClientDisConnected4PulseEventHandler(manager_TCPClientDisConnected4Pulse);
                    manager.TCPClientDisConnected += new TCPClientDisConnectedEventHandler(manager_TCPClientDisConnected);
                    manager.TCPClientConnected += new TCPClientConnectedEventHandler(manager_TCPClientConnected);
                    manager.Connect(deviceIp, 60024);
                }
            }
            catch (SocketException socketErr)
            {
                // Connection failures are only logged; nothing here retries.
                logHelper.WriteLine("连接服务器异常：" + socketErr.Message);
            }
            catch (NullReferenceException nullReference)
            {
                logHelper.WriteLine("连接服务器异常：" + nullReference.Message);
            }
        }
        /// <summary>
        /// 连接播放器
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        void manager_TCPClientConnected(string csID, TCPClientConnectedEventArgs args)
        {
            // Only a false-to-true change is recorded, replacing the entry by remove-then-add, so
            // repeated connect events write one success log entry. The QR code is pushed after
            // every connect event even when stopped, in which case sendMessage discards it.
            if (stopFlag == false)
            {
                if ((bool)DallaViaervices.ConnectState[channelInfo.ChannelID] == false)
                {
                    DallaViaervices.ConnectState.Remove(channelInfo.ChannelID);
                    DallaViaervices.ConnectState.Add(channelInfo.ChannelID, true);
                    DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceIp, CmdResultState.csSuccess);
                }
            }
            /* 连接下发二维码 */
            this.lcdDownloadQrCode();
        }
        /// <summary>
        /// 连接断开
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        void manager_TCPClientDisConnected(string csID, TCPClientDisConnectedEventArgs args)
        {
        }
        /// <summary>
        /// 处理断开
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="uid"></param>
        void manager_TCPClientDisConnected4Pulse(string csID, int uid)
        {
            // Mirrors the connect handler: only a true-to-false change flips the state and logs a
            // timeout, so repeated pulse losses log once. The plain disconnect handler above is
            // empty, so only this pulse event updates the state.
            if (stopFlag == false)
            {
                if ((bool)DallaViaervices.ConnectState[channelInfo.ChannelID] == true)
                {
                    DallaViaervices.ConnectState.Remove(channelInfo.ChannelID);
                    DallaViaervices.ConnectState.Add(channelInfo.ChannelID, false);
                    DallaViaervices.SaveDeviceLogInfo(channelInfo, deviceIp, CmdResultState.csTimeout);
                }
            }
        }
        private void addAuthCode(string authKey, AuthPay authPay)
        {
            // The first authorisation stored for a key wins; later ones with the same key are
            // ignored rather than replacing it.
            if (!DallaViaervices.HtAuthCode.ContainsKey(authKey))
            {
                DallaViaervices.HtAuthCode.Add(authKey, authPay);
            }
        }
        private void NoCarNumIn(string carnum)
        {
            string channelID = channelInfo.ChannelID.ToString();
            // The lane's payment callback is looked up by the channel id as a string and called
            // with the number and 0 only if one is registered and the number is longer than 10
            // characters; an 11-digit number triggers it, a 7-character one does not.
            if (DallaViaervices.HtMobileDel[channelID] != null && carnum.Length > 10)
            {
                MobilePayMoneyDelegate getMoney = (MobilePayMoneyDelegate)DallaViaervices.HtMobileDel[channelID];
                getMoney(carnum, 0);
            }
        }
        /// <summary>
        /// 接收到数据
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        void manager_TCPMessageReceived(string csID, TCPMessageReceivedEventArgs args)
        {
            // The raw frame is published before the lock is taken, so each incoming frame of any
            // lane overwrites it.
            TcpSocketNetMng.receive = args.Data;
            lock (receive_lock)
            {
                try
                {
                    // The first byte selects the handler; an empty payload throws here and ends in
                    // the outer catch's log, and unknown header bytes are ignored without a reply.
                    byte type = args.Data[0];
                    /* 心跳包 AA*/
                    if (type == (byte)0xAA)
                    {//播放器发来的心跳包协议
                        // Heartbeats are passed to manager.UpdateHeart and get no reply.
                        manager.UpdateHeart();
                    }
                    /* 下载二维码的回应 */
                    else if (type == (byte)0xB2)
                    {
                        SysExceptInfo.WriteLogToTxt(deviceIp, string.Format("{0}: LCD download QRCode success",channelInfo.ChannelName));
                    }
                    else if (type == (byte)0xB3)
                    {
                        // Everything after the header byte is the UTF-8 JSON body; the same
                        // stripping is repeated for the 0xCA and 0xEA frames.
                        byte[] length = new byte[args.Data.Length - 1];
                        Array.Copy(args.Data, 1, length, 0, args.Data.Length - 1);
                        string data = System.Text.Encoding.UTF8.GetString(length);
                        SysExceptInfo.WriteLogToTxt("autuPay-->" + data);
                        AuthPay robotCashPay = JsonConvert.DeserializeObject<AuthPay>(data);
                        // The signature is the MD5 of transtime, pay_code, carnum, orderid and
                        // sfmoney joined in that order with no separator, compared
                        // case-insensitively with the sign field.
                        string sing = WxPayAPI.lib.MD5.getMD5STR(robotCashPay.transtime + robotCashPay.pay_code
                                    + robotCashPay.carnum + robotCashPay.orderid + robotCashPay.sfmoney);
                        SysExceptInfo.WriteLogToTxt("sign-->" + sing + "<<<<>>>>>" + robotCashPay.sign);
                        if (sing.ToUpper().Equals(robotCashPay.sign.ToUpper()))
                        {
                            // Stored under the lower-cased order id, so lookups must lower-case
                            // too. The reply is the header, three status bytes and CR LF: 00 for
                            // accepted, FF for a bad signature. A null sign or malformed JSON
                            // throws before any reply is sent.
                            addAuthCode(robotCashPay.orderid.ToLower(),robotCashPay);
                            byte[] sendBt = { 0xb3, 00, 00, 00, 0x0d, 0x0a }; //00：确认收到 FF:验签名不对
                            sendMessage(sendBt);
                        }
                        else
                        {
                            byte[] sendBt = { 0xb3, 0xff, 0xff, 0xff, 0x0d, 0x0a }; //00：确认收到 FF:验签名不对
                            sendMessage(sendBt);
                        }
                    }
                    else if (type == (byte)0xCA)//收到C#返回数据
                    {
                      byte[] length = new byte[args.Data.Length - 1];
                      Array.Copy(args.Data, 1, length, 0, args.Data.Length - 1);
                      string data = System.Text.Encoding.UTF8.GetString(length);
                      SysExceptInfo.WriteLogToTxt("RobotCashPay-->" + data);
                         //{"carnum":"粤A77777","transtime":1551089428,"state":1,"order_id":"hJdNmXFzYBNYoBQK","orderno":"152149768","order_money":"10","receive_money":"10","msg":"ok"}
                         RobotCashPay robotcashpay = JsonConvert.DeserializeObject<RobotCashPay>(data);
                          // Every report is written to Report_RobotPay whatever its state; only
                          // state 1 with a positive new row id queues the row for sync and
                          // publishes a success result.
                          int id=  saveRobotCashPay(robotcashpay);
                        if (robotcashpay.state == 1 && id>0)
                        {
                            DallaViaervices.SaveSyncTable("Report_RobotPay", id + "",1);
                            CmdData.Result result = new CmdData.Result();
                            result.ReturnCode = "10000";
                            result.ReturnMsg = "订单支付成功";
                            result.MsgType = "01";
                            result.PayType = "6";
                            // The indexer overwrites any earlier result for the same order;
                            // results are keyed by order_id, while 0xB3 authorisations use
                            // orderid.
                            DallaViaervices.HtPayResult[robotcashpay.order_id] = result;
                        }
                    }
                    else if (type == (byte)0xEA)//收到C#返回数据
                    {
                        try
                        {
                            byte[] length = new byte[args.Data.Length - 1];
                            Array.Copy(args.Data, 1, length, 0, args.Data.Length - 1);
                            string data = System.Text.Encoding.UTF8.GetString(length);
                            SysExceptInfo.WriteLogToTxt("Telephone-->" + data);
                            TelephoneType telephone = JsonConvert.DeserializeObject<TelephoneType>(data);
                            // Any non-empty number gets the 00 acknowledgement, even when
                            // NoCarNumIn skips it for having 10 characters or fewer; an empty
                            // number gets FF. A null TelNo throws into the inner catch, which logs
                            // it and sends no reply.
                            if (telephone.TelNo.Length > 0)
                            {
                                NoCarNumIn(telephone.TelNo);
                                byte[] sendbt = { 0xEA, 0x00, 0x00, 0x00, 0x0D, 0x0A };
                                sendMessage(sendbt);
                            }
                            else
                            {
                                byte[] sendbt = { 0xEA, 0xff, 0xff, 0xff, 0x0d, 0x0a }; //00：确认收到 FF:验签名不对
                                sendMessage(sendbt);
                            }

                        }
                        catch (Exception ex)
                        {
                            SysExceptInfo.WriteLogToTxt(">>>>>>>>>>>>>>>Telephone>error:" + ex.Message);
                        }
                      


                    }
                }
                catch (Exception ex)
                {
                    logHelper.WriteLine("接收消息异常：" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 向音柱发送消息
        /// </summary>
        /// <param name="sendBt"></param>
        public void sendMessage(Byte[] sendBt)
        {
            // Frames are silently dropped when there is no manager, the link is down or StopFlag
            // is set; callers get no indication.
            if (manager != null)
            {
                if (manager.Connected == true && stopFlag == false)
                {
                    manager.Send(sendBt);
                }
            }
        }
        private string byteToHex(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte b in bytes)
            {
                // Two upper-case hex digits per byte with no separator, e.g. {0xAC, 0x01} gives
                // "AC01".
                builder.AppendFormat("{0:X2}", b);
            }
            return builder.ToString(); ;
        }

        //自定义协议
        public void lcdDownloadQrCode()
        {
            SysExceptInfo.WriteLogToTxt(deviceIp, "下发车道二维码到LCD");
            // The lane's QR URL is read from temp_channelcode; with no matching row ExecuteScalar
            // returns null and nothing is sent.
            object oQrCode = SqlHelper.ExecuteScalar(Db_Manager.SqlConnectString, "select code_url from temp_channelcode where channelid=@channelid",
                new SqlParameter[] { new SqlParameter("@channelid", channelInfo.ChannelID.ToString()) });

            if (oQrCode != null)
            {
                String qrCode = (string)oQrCode;

                // The URL is inserted into the JSON as is; e.g. "abc" gives the 18-byte
                // {"code_url":"abc"} plus CR LF, 20 bytes, framed with 0xB2 to 21 bytes. The unit
                // answers with a 0xB2 frame, which the receive handler only logs.
                byte[] bt_QrCode1 = System.Text.Encoding.UTF8.GetBytes("{\"code_url\":\"" + qrCode + "\"}\r\n");

                byte[] bt_QrCode = new byte[bt_QrCode1.Length + 1];
                bt_QrCode[0] = 0xB2;
                Array.Copy(bt_QrCode1, 0, bt_QrCode, 1, bt_QrCode1.Length);
                sendMessage(bt_QrCode);
            }
        }
        public void uploadVehicleCount()
        {
            // The lane's area is found by AreaID; if none matches, nothing is sent.
            IEnumerable<Tcc_AreaInfo> first = DallaViaervices.AreaList.Where(p => p.AreaID == channelInfo.AreaID);
            if (first.Count() > 0)
            {
                Tcc_AreaInfo areaInfo = first.First();
                // A frame is sent only when the count differs from the last one recorded, and
                // spareCount starts at -1 so the first call sends. The cache is updated before
                // sending, so a count dropped while the link is down is not resent until the count
                // changes.
                if (spareCount == areaInfo.SpareCount) return;
                spareCount = areaInfo.SpareCount;
                // E.g. a count of 25 yields {"lots":"余位:25"} plus CR LF behind the 0xDE header
                // byte.
                byte[] bt_QrCode = System.Text.Encoding.UTF8.GetBytes("{\"lots\":\"余位:" + spareCount + "\"}\r\n");
                byte[] bt_UploadCount = new byte[bt_QrCode.Length + 1];
                bt_UploadCount[0] = 0xDE;
                Array.Copy(bt_QrCode, 0, bt_UploadCount, 1, bt_QrCode.Length);
                sendMessage(bt_UploadCount);
            }
        }

        private int saveRobotCashPay(RobotCashPay cashPay)
        {
            // The insert relies on the table's column order, with the last column set to 0; null
            // fields are sent as DBNull.
            string sql = "insert into Report_RobotPay values(@order_id,@orderno,@order_money,@receive_money,@channel_name,@carnum,@transtime,0)";
            // transtime is converted from its integer form by UTC.ConvertIntToDatetime and passed
            // as text in yyyy-MM-dd HH:mm:ss form.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@order_id", (object)cashPay.order_id ?? DBNull.Value),
                new SqlParameter("@orderno", (object)cashPay.orderno ?? DBNull.Value),
                new SqlParameter("@order_money", (object)cashPay.order_money ?? DBNull.Value),
                new SqlParameter("@receive_money", (object)cashPay.receive_money ?? DBNull.Value),
                new SqlParameter("@channel_name", (object)channelInfo.ChannelName ?? DBNull.Value),
                new SqlParameter("@carnum", (object)cashPay.carnum ?? DBNull.Value),
                new SqlParameter("@transtime", UTC.ConvertIntToDatetime(cashPay.transtime).ToString("yyyy-MM-dd HH:mm:ss"))
            };
            // SCOPE_IDENTITY in the same batch returns the identity of this insert; -1 comes back
            // when there is none, which the 0xCA handler treats as not saved.
            object newId = SqlHelper.ExecuteScalar(Db_Manager.SqlConnectString,
                sql + ";select cast(SCOPE_IDENTITY() as int)", parameters);
            if (newId != null && newId != DBNull.Value)
            {
                return Convert.ToInt32(newId);
            }
            return -1;
        }

        /* 语音控制 */
        public CmdResultState playSound(string carnum,string cardtype,string data,int type)
        {
            // The result is always csSuccess; failures are only logged.
            CmdResultState state = CmdResultState.csSuccess;  
            try
            {
                Lcd lcdInfo = new Lcd();
                lcdInfo.carnum = carnum;
                lcdInfo.cardtype = cardtype;
                lcdInfo.data = data;
                string sendjson = string.Empty;
                byte headType = (byte)0xAC;
                // Type 99 sends data verbatim behind 0xAB; every other type serialises carnum,
                // cardtype and data into JSON behind 0xAC followed by the type as one byte.
                if (type == 99)//空卡入场限制进入入场
                {
                    headType = (byte)0xAB;
                    sendjson = data;
                }
                else {
                    sendjson = JsonConvert.SerializeObject(lcdInfo);
                }
                byte[] bt_play1 = System.Text.Encoding.UTF8.GetBytes(sendjson + "\r\n");
                byte[] bt_play = new byte[bt_play1.Length + 1];
                // The buffer first sized for a one-byte header is replaced by one with a two-byte
                // header for non-99 types; e.g. type 1 with 40 bytes of JSON gives 40 + 2 + 2 = 44
                // bytes. The cast to byte wraps type values above 255.
                if(type != 99)
                {
                    bt_play = new byte[bt_play1.Length + 2];
                    bt_play[0] = headType;//播放语音
                    bt_play[1] = (byte)type;
                    Array.Copy(bt_play1, 0, bt_play, 2, bt_play1.Length);
                }
                else
                {
                    bt_play[0] = headType;//播放语音
                    Array.Copy(bt_play1, 0, bt_play, 1, bt_play1.Length);
                }
                // The complete frame is logged in hex before it is sent.
                SysExceptInfo.WriteLogToTxt("--->" + byteToHex(bt_play));
                sendMessage(bt_play);
            }
            catch (Exception err)
            {
                SysExceptInfo excp = new SysExceptInfo(err);
                excp.WriteExceptLogToTxt();
            }
            return state;
        }
        public void playSound(Tcc_TransitInfo transitInfo, TransitState transitState, Report_VehicleInOutInfo outInfo)
        {
            // A null transitInfo leaves carnum and usertype empty; state cases that do not depend
            // on the user type still play.
            string carnum = string.Empty;
            if (transitInfo != null)
                carnum = transitInfo.PlateResult.VehicleNo;
            string usertype = string.Empty;
            // User type codes 0 to 3 map to the spoken labels; any other code, or a null
            // transitInfo, leaves the label empty.
            switch (transitInfo?.UserTypeCode)
            {
                case 0:
                    usertype = "临时车";
                    break;
                case 1:
                    usertype = "储值车";
                    break;
                case 2:
                    usertype = "月租车";
                    break;
                case 3:
                    usertype = "免费车";
                    break;
            }
            // Each transit state maps to a sound code sent as the type byte; the fail states,
            // No_IGTime, ChggerToMonth and unlisted states play nothing.
            switch (transitState)
            {
                case TransitState.LastIdentifyFail:
                case TransitState.BlackIdentifyFail:
                    break;
                case TransitState.In_OK:
                    switch (transitInfo?.UserTypeCode)
                    {
                        case 0:
                            playSound(carnum, usertype, "", 1);
                            break;
                        case 2:
                            int days = getMonthTermDays(transitInfo.VehicleInfo.EndDate);
                            // Remaining days are sent only when a positive warning threshold is
                            // set and the term ends sooner; e.g. with threshold 7, 3 days left
                            // sends "3" and 10 days left sends "".
                            if (days < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                                playSound(carnum, usertype, "" + days, 2);
                            else
                                playSound(carnum, usertype, "", 2);
                            break;
                        case 3:
                            playSound(carnum, usertype, "", 2);
                            break;
                        case 1:
                            // The balance is sent as an integer string made by Convert.ToInt32.
                            playSound(carnum, usertype, Convert.ToInt32(transitInfo.VehicleInfo.AccountMoney) + "", 3);
                            break;
                        default:
                            break;
                    }
                    break;
                case TransitState.EmptyIn:
                    playSound(carnum, usertype, "", 1);
                    break;
                case TransitState.EmptyOut:
                    playSound(carnum, usertype, "", 5);
                    break;
                case TransitState.LastPatClear:
                    playSound(carnum, usertype, "", 4);
                    break;
                case TransitState.WechatVisitCardIn:
                    playSound(carnum, usertype, "", 6);
                    break;
                case TransitState.BlackEmptyIn:
                    playSound(carnum, usertype, "", 12);
                    break;
                case TransitState.ExitGate:
                    playSound(carnum, usertype, "", 8);
                    break;
                case TransitState.MonthCardOut:
                case TransitState.VisitCardWasteIn:
                case TransitState.CardWasteIn:
                case TransitState.OutCheckForbidden:
                case TransitState.No_InOut:
                case TransitState.LastEntranceGate:
                case TransitState.Blacklist:
                case TransitState.BlackLastPatClear:
                case TransitState.GraceCardOut:
                    playSound(carnum, usertype, "", 7);
                    break;
                case TransitState.GraceCardLost:
                    playSound(carnum, usertype, "", 15);
                    break;
                case TransitState.TempCardLost:
                    playSound(carnum, usertype, "", 13);
                    break;
                case TransitState.Out_OK:
                    switch (transitInfo?.UserTypeCode)
                    {
                        case 0:
                            // Temporary vehicles get an exit sound only when nothing was charged.
                            if (outInfo.ChargeMoney == 0)
                                playSound(carnum, usertype, "", 14);
                            break;
                        case 1:
                            // Charge and balance are multiplied by 100 and joined by "|", e.g.
                            // charge 5.5 and balance 20 give "550|2000".
                            playSound(carnum, usertype, Convert.ToInt32(outInfo.ChargeMoney * 100) + "|"+ Convert.ToInt32(transitInfo.VehicleInfo.AccountMoney * 100), 9);
                            break;
                        case 2:
                            int days = getMonthTermDays(transitInfo.VehicleInfo.EndDate);
                            if (days < Tcc_GeneralParams.LineOverTimeDays && Tcc_GeneralParams.LineOverTimeDays > 0)
                                playSound(carnum, usertype, "" + days, 11);
                            else
                                playSound(carnum, usertype, "", 11);
                            break;
                        case 3:
                            playSound(carnum, usertype, "", 11);
                            break;
                        default:
                            break;
                    }
                    break;
                case TransitState.VisitCardOut:
                    playSound(carnum, usertype, "", 4);
                    break;
                case TransitState.No_IGTime:
                case TransitState.ChggerToMonth:
                    break;
                default:
                    break;
            }
        }
        //获取剩余天数 
        private int getMonthTermDays(DateTime endDate)
        {
            // Both times are turned into tick spans, so the difference is in days with fractions;
            // negative results clamp to 0 and the rest round up, e.g. 2.3 days gives 3.
            System.TimeSpan ts1 = new System.TimeSpan(System.DateTime.Now.Ticks);
            System.TimeSpan ts2 = new System.TimeSpan(endDate.Ticks);
            double ctnow = ts2.TotalDays - ts1.TotalDays;
            if (ctnow < 0)
                ctnow = 0;
            return (int)Math.Ceiling(ctnow);
        }
        /// <summary>
        /// 获取账户余额
        /// </summary>
        /// <param name="cardMoney"></param>
        /// <returns></returns>
        int getAccountMoney(decimal cardMoney)
        {
            // The cast drops the fraction toward zero, e.g. 12.9 gives 12.
            int accountMoney = 0;
            accountMoney = (int)cardMoney;
            return accountMoney;
        }
    }
}
