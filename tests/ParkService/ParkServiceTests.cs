/*
 * Hosts the fee service in-process as a WebServiceHost on a free loopback port, posts signed JSON
 * to its operations and checks both the JSON reply and the rows that the service stores. The
 * static constructor opens the database and the host once for the class. Post sends one request
 * and parses the reply, and CalcMoney adds the time stamp and an MD5 sign over time, plate and
 * calctype. Each test makes its own plate from the clock and inserts its own charge rule, area
 * link, vehicle or entry record through the program's services, so tests do not pick up each
 * other's rows. Expected fees come from ChargeMoneyClass, and the service reports them in
 * hundredths, so a fee of 12.5 comes back as 1250.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Text;
using System.ServiceModel;
using Db_Models;
using Db_Modelso.Lantalia;
using Db_Services;
using Db_Services.Tcc;
using DallaVia;
using ElneRix;
using Newtonsoft.Json.Linq;
using ParkService;
using Xunit;

namespace Tests.ParkService
{
    /// <summary>
    /// The REST fee service (009 MyParkService) hosted as ParkSystem.exe.config describes it (a WebServiceHost
    /// with a webHttpBinding endpoint at the base address), on a free local port, over the Park81 database
    /// of the SQL Server stand-in. Requests are signed as the terminals sign them (Common.MD5).
    /// </summary>
    [Collection("Db_Manager")]
    public class ParkServiceTests
    {
        /// <summary>
        /// Set once by the static constructor; every request goes to this address followed by the
        /// operation name.
        /// </summary>
        static readonly string BaseAddress;

        static ParkServiceTests()
        {
            // InitDb returns -1 on failure; InitConst then loads the constants that the fee code
            // reads, such as Tcc_GeneralParams.MoneyDecimal.
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            // Port 0 lets the OS pick a free port, and the listener is stopped again at once so
            // the web host can bind that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            BaseAddress = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            WebServiceHost host = new WebServiceHost(typeof(MyParkService), new Uri(BaseAddress));
            // An empty relative address puts the endpoint at the base address itself, so each
            // operation is reached at BaseAddress plus its name.
            ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(IMyParkService), new WebHttpBinding(), "");
            endpoint.Behaviors.Add(new WebHttpWrapped.WrappedJsonWebHttpBehavior());
            host.Open();
        }

        static JObject Post(string operation, JObject body)
        {
            // GetResponse throws WebException on a non-success HTTP status, so a service fault
            // fails the test rather than yielding a JObject.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseAddress + operation);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            using (Stream stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return JObject.Parse(reader.ReadToEnd());
        }

        static JObject CalcMoney(string carnum, int calctype, string sign = null)
        {
            // The sign covers this exact text, which is also sent as trans_time, so both must come
            // from one ToString call.
            string time = DateTime.Now.ToString("yyyyMMddHHmmss");
            // A sign passed in replaces the computed one; that is how the test sends a wrong sign.
            // The calctype int is appended to the string as decimal text.
            return Post("CalcMoney", new JObject { ["trans_time"] = time, ["carnum"] = carnum, ["calctype"] = calctype,
                ["sign"] = sign ?? Common.MD5.getMD5STR(time + carnum + calctype) });
        }

        static string Plate()
        {
            // Ticks modulo 10^8, padded to 8 digits: ticks ending in 0012345678 give the prefix
            // followed by 12345678.
            return "粤T" + (DateTime.Now.Ticks % 100000000).ToString("D8");
        }

        /// <summary>A standard rule: 15 free minutes, 5 a started hour (10 for the 2nd, ...), 50 at most a day.</summary>
        static Tcc_ChargeInfo HourlyRule()
        {
            // Byte layout used here: byte 2 holds the free minutes, byte 5 + 2·hour holds the
            // price of that started hour, and byte 53 holds the daily cap.
            byte[] p = new byte[64];
            p[2] = 15;
            // Hour h, counted from 0, costs 5·(h+1): p[5]=5, p[7]=10, p[9]=15, up to p[51]=120 for
            // the 24th hour. The bytes between these stay 0.
            for (int hour = 0; hour < 24; hour++)
                p[5 + hour * 2] = (byte)(5 * (hour + 1));
            p[53] = 50;
            return new Tcc_ChargeInfo { ChargeName = "标准收费", ChargeType = 0, ChargeParam = p };
        }

        /// <summary>A temporary car (card type 36, 临时车A) parked in an area whose rule is stored in Tcc_ChargeInfo.</summary>
        static Tcc_ChargeInfo ParkTempCar(string plate, DateTime inTime)
        {
            // Each call inserts a fresh rule and a fresh area, so the quote for this plate can
            // only come from them.
            Tcc_ChargeInfo rule = HourlyRule();
            Guid areaID = Guid.NewGuid();
            using (Tcc_ChargeInfoService service = new Tcc_ChargeInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, rule));
            // The area link names the card type as the text "36", while the entry record below
            // stores 0x36 as a number.
            using (Tcc_UserAreaChargeService service = new Tcc_UserAreaChargeService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, new Tcc_UserAreaCharge(Guid.NewGuid(), "36", areaID, rule.ChargeID)));
            // An In_OK entry record in the new area; the test with a plate that has no such record
            // shows the service needs one to quote.
            Report_VehicleInInfo inInfo = new Report_VehicleInInfo { RecordID = Guid.NewGuid(), VehicleNo = plate, CardTypeCode = 0x36,
                InTime = inTime, AreaID = areaID, RecordType = TransitState.In_OK.ToString() };
            using (Report_VehicleInService service = new Report_VehicleInService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, inInfo));
            return rule;
        }

        [Fact]
        public void CalcMoneyQuotesTheRuleFeeAndStoresTheOrder()
        {
            string plate = Plate();
            DateTime inTime = DateTime.Now.AddMinutes(-150);
            Tcc_ChargeInfo rule = ParkTempCar(plate, inTime);
            // The expected fee comes from the program's own calculator for the same rule and
            // times; 150 minutes under the hourly rule must cost more than 0.
            decimal fee = new ChargeMoneyClass().GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, rule.ChargeID, plate, inTime, DateTime.Now);
            Assert.True(fee > 0);

            JObject order = CalcMoney(plate, 5);
            Assert.Equal("SUCCESS", (string)order["result_code"]);
            // total_fee is in hundredths and truncated by the int cast, so a fee of 15 is sent as
            // 1500.
            Assert.Equal((int)(fee * 100), (int)order["total_fee"]);
            Assert.Equal(inTime.ToString("yyyy-MM-dd HH:mm:ss"), (string)order["intime"]);
            // The orderno in the reply is the key of the stored order. OrderType echoes calctype
            // 5, and PayState is 0 until ChargeFinish sets it to 1.
            Tcc_OrderInfo stored = Tcc_OrderInfoService.ReadOrderInfo((string)order["orderno"]);
            Assert.Equal(plate, stored.VehicleNo);
            Assert.Equal((int)(fee * 100), stored.OrderMoney);
            Assert.Equal(5, stored.OrderType);
            Assert.Equal(0, stored.PayState);

            // A wrong sign is refused, and a car with no entry record gets no order.
            JObject refused = CalcMoney(plate, 5, "0123456789abcdef0123456789abcdef");
            // A well-formed 32-hex-digit sign that is not the MD5 of the fields is refused with
            // FAIL.
            Assert.Equal("FAIL", (string)refused["result_code"]);
            Assert.Equal("签名错误", (string)refused["error_msg"]);
            // Appending X gives a plate that has no entry record, so the reply has no orderno.
            JObject notIn = CalcMoney(Plate() + "X", 5);
            Assert.Equal("FAIL", (string)notIn["result_code"]);
            Assert.Equal("无入场记录", (string)notIn["error_msg"]);
            Assert.Null((string)notIn["orderno"]);
        }

        [Fact]
        public void DenyMoneyQuotesAMonthlyCarsRenewal()
        {
            string plate = Plate();
            // Card type 32 costs 150 for a one-month cycle, so a renewal of 3 months is quoted at
            // 3 × 150 = 450.
            Tcc_MonthChargeRuleService.SaveMonthChargeRule(new Tcc_MonthChargeRule { RecordID = Guid.NewGuid(), CardTypeCode = "32", CardMoney = 150, Cycle = 1 });
            // The card is still valid for 10 more days, so no temporary stay is owed and temp_fee
            // must be 0.
            Tcc_VehicleInfo vehicle = new Tcc_VehicleInfo { VehicleNo = plate, UserNo = "U" + plate.Substring(2), UseState = "01", CardTypeCode = "32",
                BeginDate = DateTime.Today.AddMonths(-1), EndDate = DateTime.Today.AddDays(10), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, vehicle));

            string time = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Because the left operand is already a string, months 3 and calctype 1 are appended
            // as the text "31", not added to give 4.
            JObject order = Post("DenyMoney", new JObject { ["trans_time"] = time, ["carnum"] = plate, ["months"] = 3, ["calctype"] = 1,
                ["sign"] = Common.MD5.getMD5STR(time + plate + 3 + 1) });
            Assert.Equal("SUCCESS", (string)order["result_code"]);
            Assert.Equal(450, (int)order["total_fee"]);
            Assert.Equal(0, (int)order["temp_fee"]);
            Tcc_OrderInfo stored = Tcc_OrderInfoService.ReadOrderInfo((string)order["orderno"]);
            Assert.Equal(450, stored.OrderMoney);
            // The stored order type is 3 even though calctype was 1.
            Assert.Equal(3, stored.OrderType);
        }

        [Fact]
        public void DenyMoneyOwesEachStayOfAnExpiredCardOnce()
        {
            string plate = Plate();
            string userNo = "U" + plate.Substring(2);
            Tcc_MonthChargeRuleService.SaveMonthChargeRule(new Tcc_MonthChargeRule { RecordID = Guid.NewGuid(), CardTypeCode = "32", CardMoney = 150, Cycle = 1 });
            // The card ran out two days ago, so stays since then are owed as a temporary car.
            Tcc_VehicleInfo vehicle = new Tcc_VehicleInfo { VehicleNo = plate, UserNo = userNo, UseState = "01", CardTypeCode = "32",
                BeginDate = DateTime.Today.AddMonths(-2), EndDate = DateTime.Today.AddDays(-2), PublishTime = DateTime.Now, ChangeTime = DateTime.Now };
            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, vehicle));
            // An inner area where the card, run out, is charged as a monthly-temporary car (36).
            Tcc_AreaInfo area = new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = "内场" + plate, BigAreaL = false, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" };
            using (Tcc_AreaInfoService service = new Tcc_AreaInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, area));
            Tcc_ChargeInfo rule = HourlyRule();
            using (Tcc_ChargeInfoService service = new Tcc_ChargeInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, rule));
            using (Tcc_UserAreaChargeService service = new Tcc_UserAreaChargeService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, new Tcc_UserAreaCharge(Guid.NewGuid(), "36", area.AreaID, rule.ChargeID)));
            // Parked 150 minutes, and a second car of the same owner that has only just come in.
            DateTime inTime = DateTime.Now.AddMinutes(-150);
            // Two entries of the same owner: one 150 minutes ago and one just now. The owed
            // temp_fee must equal the fee of the older stay alone.
            foreach (DateTime at in new[] { inTime, DateTime.Now })
                using (Report_VehicleInService service = new Report_VehicleInService())
                    Assert.True(service.OptOneDataInfo(DataOptType.Insert, new Report_VehicleInInfo { RecordID = Guid.NewGuid(), VehicleNo = plate, UserNo = userNo,
                        CardTypeCode = 0x32, InTime = at, AreaID = area.AreaID, RecordType = TransitState.In_OK.ToString() }));
            // The fee is computed for the 150-minute stay only, with the same rule the area
            // applies to type 36.
            decimal fee = new ChargeMoneyClass().GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, rule.ChargeID, plate, inTime, DateTime.Now);
            Assert.True(fee > 0);

            string time = DateTime.Now.ToString("yyyyMMddHHmmss");
            JObject order = Post("DenyMoney", new JObject { ["trans_time"] = time, ["carnum"] = plate, ["months"] = 1, ["calctype"] = 1,
                ["sign"] = Common.MD5.getMD5STR(time + plate + 1 + 1) });
            Assert.Equal("SUCCESS", (string)order["result_code"]);
            Assert.Equal((int)(fee * 100), (int)order["temp_fee"]);
            // The total is one month of 150 plus the temporary fee in hundredths, for example 150
            // + 1500 = 1650 for a fee of 15.
            Assert.Equal(150 + (int)(fee * 100), (int)order["total_fee"]);
        }

        [Fact]
        public void ChargeFinishMarksTheOrderPaid()
        {
            string plate = Plate();
            // A 135-minute stay makes CalcMoney issue an order, which is then paid.
            ParkTempCar(plate, DateTime.Now.AddMinutes(-135));
            string orderno = (string)CalcMoney(plate, 5)["orderno"];

            string time = DateTime.Now.ToString("yyyyMMddHHmmss");
            // The sign covers time, order number, paystate, sfmoney, paychannel and trade number
            // as concatenated text; a sign passed in replaces it.
            Func<string, string, JObject> finish = (no, sign) => Post("ChargeFinish", new JObject { ["trans_time"] = time, ["orderno"] = no,
                ["paystate"] = 1, ["sfmoney"] = 1000, ["paychannel"] = 2, ["tradeno"] = "T20261218001",
                ["sign"] = sign ?? Common.MD5.getMD5STR(time + no + 1 + 1000 + 2 + "T20261218001") });

            JObject result = finish(orderno, null);
            Assert.Equal("SUCCESS", (string)result["result_code"]);
            Tcc_OrderInfo paid = Tcc_OrderInfoService.ReadOrderInfo(orderno);
            // The stored order takes its pay state, amount, channel and trade number from the
            // request fields.
            Assert.Equal(1, paid.PayState);
            Assert.Equal(1000, paid.SfMoney);
            Assert.Equal(2, paid.ZfType);
            Assert.Equal("T20261218001", paid.TradeNo);

            // These failures are reported in result_msg, not in the error_msg that CalcMoney uses,
            // and both come back with an HTTP success.
            Assert.Equal("签名失败", (string)finish(orderno, "bad")["result_msg"]);
            Assert.Equal("处理失败", (string)finish("no-such-order", null)["result_msg"]);
        }
    }
}
