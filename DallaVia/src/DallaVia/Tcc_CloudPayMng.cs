/*
 * Keeps one TCP link to the cloud pay server, whose IP and port are read once from the general
 * parameters when the object is built. StartCloudThread connects on a background thread. It also
 * registers UploadPrice, and optionally CloudBarPay, as delegates on DallaViaervices so that
 * other flows can send through this link. Incoming frames are decoded and dispatched by their
 * service_name into shared tables on DallaViaervices (HtPayResult, HtCodeUrl, HtRecharging) or
 * into per-channel no-plate delegates. All outgoing data passes through sendMessage, which drops
 * it while the link is down. StopCloudThread sets stopFlag and tears the client down.
 */
using System;
using System.Net.Sockets;
using System.Web;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BoLinkServer.entity;
using Db_Services;
using LitJson;
using Newtonsoft.Json;
using NetWork;
using NetWork.TCP;
using Db_Models;
using DallaVia.CmdData;

namespace DallaVia
{
    public class Tcc_CloudPayMng
    {
        /// <summary>
        /// Created only by initTcpClient and set back to null by StopCloudThread, so every user
        /// must check it for null first.
        /// </summary>
        private TCPClientManager manager;
        /// <summary>
        /// Static, so message handling is serialized across every instance of this class, not just
        /// this one.
        /// </summary>
        public static Object receive_lock = new Object();

        NetWork.Log logHelper = new NetWork.Log("TCPClient" + ".txt");

        #region Cloud Business
        private Thread cloudThread;
        private string epayIp;
        private string epayPort;
        /// <summary>
        /// Read only at the start of initTcpClient; once set, a later connect attempt returns at
        /// once. Nothing here clears it again.
        /// </summary>
        public bool stopFlag;
        public Tcc_CloudPayMng()
        {
            // Both values are read once here, so changing the parameters later has no effect until
            // a new instance is built.
            epayIp = Tcc_GeneralParams.GetTccGeneralParam("PayServerIp");
            epayPort = Tcc_GeneralParams.GetTccGeneralParam("PayServerPort");
        }
        /// <summary>
        /// 开启独立线程（云项目）
        /// </summary>
        public void StartCloudThread()
        {
            // The connect runs off the caller's thread, and IsBackground lets the process exit
            // without waiting for it.
            cloudThread = new Thread(initTcpClient);
            cloudThread.IsBackground = true;
            cloudThread.Start();
            // The price delegate is registered whether or not the connection succeeds; while
            // disconnected, uploads are dropped silently by sendMessage.
            DallaViaervices.uploadPriceDel = new UploadPrice(UploadPrice);

            // CloudBarPay is registered only when BarPay or CcbPay is "1"; otherwise the delegate
            // on DallaViaervices is left as it was.
            if (Tcc_GeneralParams.GetTccGeneralParam("BarPay").Equals("1") ||
                Tcc_GeneralParams.GetTccGeneralParam("CcbPay").Equals("1"))
            {
                DallaViaervices.cloudBarPay = new CloudBarPay(CloudBarPay);
            }
        }
        /// <summary>
        /// 关闭线程
        /// </summary>
        public void StopCloudThread()
        {
            stopFlag = true;
            // The steps run in order: cancel any pending connect, close the link, then drop the
            // reference so sendMessage stops sending.
            if (manager != null)
            {
                manager.CancelConnect();
                manager.DisConnect();
                manager = null;
            }
        }
        /// <summary>
        /// 初始化tcp客户端
        /// </summary>
        private void initTcpClient()
        {
            try
            {
                // An empty IP or port means no cloud server is set up, so the method returns
                // without connecting.
                if(stopFlag ||
                    (epayIp.Equals("")) || (epayPort.Equals("")))
                {
                    return;
                }
                if (manager == null)
                {
                    // The client id is "CLOUD" followed by the time down to the second, so each
                    // new client gets its own id.
                    manager = new TCPClientManager("CLOUD" + DateTime.Now.ToString("yyyyMMddHHmmss"));
                    // Handlers are attached before Connect so that no early connect or receive
                    // event is missed.
                    manager.TCPClientConnected += manager_TCPClientConnected;
                    manager.TCPMessageReceived += manager_TCPMessageReceived;
                    manager.TCPClientDisConnected4Pulse += manager_TCPClientDisConnected4Pulse;
                    manager.TCPClientDisConnected += manager_TCPClientDisConnected;
                    manager.Connect(epayIp, int.Parse(epayPort));
                }
            }
            catch (SocketException e)
            {
                logHelper.WriteLine("连接服务器异常：" + e.Message);
            }
            catch (NullReferenceException e)
            {
                logHelper.WriteLine("连接服务器异常：" + e.Message);
            }
            catch (FormatException e)
            {
                logHelper.WriteLine("连接服务器异常：" + e.Message);
            }
            catch (OverflowException e)
            {
                logHelper.WriteLine("连接服务器异常：" + e.Message);
            }
        }
        /// <summary>
        /// tcp连接通知
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        private void manager_TCPClientConnected(string csID, TCPClientConnectedEventArgs args)
        {
        }

        //接到断开连接通知
        /// <summary>
        /// 接到断开连接
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        private void manager_TCPClientDisConnected(string csID, TCPClientDisConnectedEventArgs args)
        {

        }
        /// <summary>
        /// 接到断开连接
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="uid"></param>
        private void manager_TCPClientDisConnected4Pulse(string csID, int uid)
        {

        }
        /// <summary>
        /// 接到服务器消息
        /// </summary>
        /// <param name="csID"></param>
        /// <param name="args"></param>
        private void manager_TCPMessageReceived(string csID, TCPMessageReceivedEventArgs args)
        {
            // Every byte except the final one is decoded; for example, a 51-byte frame becomes 50
            // bytes of UTF-8 text.
            byte[] receiveBt = new byte[args.Data.Length - 1];
            Array.Copy(args.Data, 0, receiveBt, 0, receiveBt.Length);
            string str = Encoding.UTF8.GetString(receiveBt);
            SysExceptInfo.WriteLogToTxt("cloudlog", str);
            // Dispatch is serialized so the shared DallaViaervices tables are not changed by two
            // frames at once.
            lock (receive_lock)
            {
                // The text is URL-decoded before JSON parsing, so escapes such as %xx and '+' are
                // turned back into characters first.
                str = HttpUtility.UrlDecode(str);
                try
                {
                    JsonData dataJsonData = JsonMapper.ToObject(str);
                    // Unknown service names fall through and are ignored; a missing key throws,
                    // and the catch below logs it.
                    switch (dataJsonData["service_name"].ToString())
                    {
                        case "heart":
                            // A heartbeat only refreshes the manager's heart state; no reply is
                            // sent from here.
                            manager.UpdateHeart();
                            break;
                        case "nolicence_in_park":
                            NoCarNumIn((string)dataJsonData["car_number"],
                                (string)dataJsonData["channel_id"]);
                            break;
                        #region 缴费
                        case "outpark":
                            VehicleOutNotifyResult result = JsonConvert.DeserializeObject<VehicleOutNotifyResult>(str);
                            // State 1 stores ReturnCode "10000"; any other state stores "40004".
                            // Both are keyed by order_id, and the indexer overwrites an earlier
                            // result for the same order.
                            if (result.state == 1)
                            {
                                Result payRes = new Result();
                                payRes.ReturnCode = "10000";
                                payRes.ReturnMsg = "订单支付成功";
                                payRes.MsgType = "01";
                                payRes.PayType = result.pay_channel;
                                DallaViaervices.HtPayResult[result.order_id] = payRes;
                            }
                            else
                            {
                                Result payRes = new Result();
                                payRes.ReturnCode = "40004";
                                payRes.ReturnMsg = "订单支付失败";
                                payRes.MsgType = "01";
                                payRes.PayType = result.pay_channel;
                                DallaViaervices.HtPayResult[result.order_id] = payRes;
                            }
                            break;
                        #endregion
                        #region 计时
                        //查询计费
                        case "jh_qrcode":
                            // The old entry is removed first, so a repeated orderid replaces its
                            // URL instead of making Add throw.
                            if (DallaViaervices.HtCodeUrl.ContainsKey(dataJsonData["orderid"].ToString()))
                            {
                                DallaViaervices.HtCodeUrl.Remove(dataJsonData["orderid"].ToString());
                            }
                            DallaViaervices.HtCodeUrl.Add(dataJsonData["orderid"].ToString(), dataJsonData["code_url"].ToString());
                            break;
                        //计时打折
                        case "re_charging":
                            // The key is the channel id joined directly to the plate; for example,
                            // channelid "A1" and carnum "X123" give "A1X123".
                            string key = ((string)dataJsonData["channelid"]) + ((string)dataJsonData["carnum"]);
                            logHelper.WriteLine("收到打折信息：" + key);
                            DallaViaervices.HtRecharging[key] = "re_charging";
                            break;
                        #endregion
                    }

                }
                catch (Exception e)
                {
                    // Any parse or dispatch failure is logged and that one frame is dropped; the
                    // link stays open.
                    logHelper.WriteLine("接收消息异常：" + e.Message);
                }
            }
        }

        /// <summary>
        /// Every outgoing message funnels through here; data is dropped silently when there is no
        /// client or it is not connected.
        /// </summary>
        public void sendMessage(byte[] sendBt)
        {
            if (manager != null && manager.Connected)
            {
                manager.Send(sendBt);
            }
        }

        #region 计时/打折
        /// <summary>
        /// 查询订单费用
        /// </summary>
        /// <param name="price"></param>
        private void QueryPrice(EPayClient.entity.QueryPrice price)
        {
            //处理查询费用的请求，发送查询费用结果
            BoLinkServer.entity.QueryOrderResult queryOrderResult = new QueryOrderResult();
            // The defaults describe an unpaid, unknown order (state 0, price "0", message to pay
            // at the exit); they are replaced below only when the channel has a stored transit.
            queryOrderResult.data_target = "cloud";//兼容以前版本
            queryOrderResult.derate_duration = 0;
            queryOrderResult.derate_money = 0;
            queryOrderResult.duration = 0;
            queryOrderResult.errmsg = "请到出口扫码支付";
            queryOrderResult.free_out_time = 0;
            queryOrderResult.order_id = price.order_id;
            queryOrderResult.park_id = price.park_id;
            queryOrderResult.price = "0";
            queryOrderResult.query_order_no = price.query_order_no;
            queryOrderResult.query_time = DallaVia.LcdManager.UTC.ConvertDateTimeToInt(DateTime.Now);
            queryOrderResult.service_name = price.service_name;
            queryOrderResult.state = 0;
            queryOrderResult.total = "0";
            // When HtPrice holds the channel, its OutInfo supplies total, price and duration, and
            // state becomes 1. The order id is replaced by InInfo.RecordID only when InInfo
            // exists.
            if (DallaViaervices.HtPrice.ContainsKey(price.channel_id))
            {
                Tcc_TransitInfo transitInfo = (Tcc_TransitInfo)DallaViaervices.HtPrice[price.channel_id];
                queryOrderResult.total = transitInfo.OutInfo.MustMoney + "";
                queryOrderResult.price = transitInfo.OutInfo.ChargeMoney + "";
                queryOrderResult.duration = transitInfo.OutInfo.TimeLength;
                if (transitInfo.InInfo != null)
                {
                    queryOrderResult.order_id = transitInfo.InInfo.RecordID + "";
                }
                queryOrderResult.state = 1;
            }
            byte[] sendBt = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(queryOrderResult));
            sendMessage(sendBt);
        }
        private void UploadPrice(string carnum, int parktimes, string money, string channelid, string orderid)
        {
            // The JSON is built by hand: parktimes goes in unquoted as a number and the other
            // values as quoted strings. For example, carnum "X1", parktimes 30 and money "5" give
            // …"carnum":"X1","parktimes":30,"money":"5"….
            string netJson = "{\"service_name\":\"upload_price\",\"carnum\":\"" + carnum
                + "\",\"parktimes\":" + parktimes + ",\"money\":\"" + money
                + "\",\"channelid\":\"" + channelid + "\",\"orderid\":\"" + orderid+"\"}";
            byte[] sendBt = Encoding.UTF8.GetBytes(netJson);
            sendMessage(sendBt);
        }
        #endregion
        #region 银行卡/银联扫码支付
        private void CloudBarPay(VehicleOut vout)
        {
            SysExceptInfo.WriteLogToTxt(">>>>>>>>>>>>>>>>>>>>>下发无感支付命令");
            // The whole VehicleOut object is serialized with Newtonsoft.Json and sent as the
            // automatic-payment order.
            byte[] sendBt = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(vout));
            sendMessage(sendBt);
        }
        private void NoCarNumIn(string carnum, string channelid)
        {
            // The channel id is lowercased for the lookup; when no delegate is registered for it,
            // the car number is ignored.
            if (DallaViaervices.HtNoCarNumInDel[channelid.ToLower()] != null)
            {
                NoCarNumInDelegate invokeMethod = (NoCarNumInDelegate)DallaViaervices.HtNoCarNumInDel[channelid.ToLower()];
                invokeMethod(carnum);
            }
        }
        #endregion
        #endregion
    }
}
