using System;
using Db_Models;
using Db_Modelso.Lantalia;
using Db_Services;
using Db_Services.Tcc;
using Entity;
using ParkBusiness.Entity;

namespace ParkBusiness
{
    /// <summary>
    /// 订单管理: quotes a fee (AccountMoney / DenyMoney), keeps it as a Tcc_OrderInfo order and
    /// marks the order paid when the payment is reported. Amounts are in fen, as CalcMoney returns them.
    /// </summary>
    public class OrderManager
    {
        /// <summary>
        /// 月卡续期 (Tcc_OrderInfo.OrderType)
        /// </summary>
        private const int DenyOrderType = 3;

        /// <summary>
        /// 停车费订单: calctype is the order type the caller asks for (Tcc_OrderInfo.OrderType)
        /// </summary>
        public static ParkOrder CreateOrder(string carnum, int calctype)
        {
            ParkOrder order = new ParkOrder();
            order.carnum = carnum;
            Report_VehicleInInfo inInfo = null;
            DateTime now = DateTime.Now;
            int money = new AccountMoney().CalcMoney(ref inInfo, carnum, now);
            if (money < 0)
            {
                order.result_code = "FAIL";
                order.error_msg = money == -3 ? "无入场记录" : money == -1 ? "未找到收费方式" : "免费车辆，不用计费";
                return order;
            }
            order.orderno = SaveOrder(carnum, money, inInfo.InTime, now, calctype);
            order.total_fee = money;
            order.intime = inInfo.InTime.ToString("yyyy-MM-dd HH:mm:ss");
            order.parktime = ((int)(now - inInfo.InTime).TotalMinutes).ToString();
            order.result_code = "SUCCESS";
            return order;
        }

        /// <summary>
        /// 月卡续期订单: the months' rent plus the parking owed since the card ran out
        /// </summary>
        public static DenyOrder CreateDenyOrder(string carnum, int months)
        {
            DenyOrder order = new DenyOrder();
            order.carnum = carnum;
            Tcc_VehicleInfo vehicle = null;
            int[] money = new DenyMoney().CalcDenyMoney(ref vehicle, carnum, months);
            if (money[0] < 0)
            {
                order.result_code = "FAIL";
                order.error_msg = money[0] == -1 ? "未找到卡" : "未找到充值规则";
                return order;
            }
            DateTime now = DateTime.Now;
            order.total_fee = money[0] + money[1];
            order.temp_fee = money[1];
            order.overtime = vehicle.EndDate.ToString("yyyy-MM-dd HH:mm:ss");
            order.orderno = SaveOrder(vehicle.VehicleNo, order.total_fee, now, now, DenyOrderType);
            order.result_code = "SUCCESS";
            return order;
        }

        /// <summary>
        /// 支付完成: the order takes the paid amount, pay state, channel and trade number
        /// </summary>
        public static bool UpdateOrder(string orderno, int sfmoney, int paystate, int paychannel, string tradeno)
        {
            Tcc_OrderInfo orderInfo = Tcc_OrderInfoService.ReadOrderInfo(orderno);
            if (orderInfo == null)
                return false;
            orderInfo.SfMoney = sfmoney;
            orderInfo.PayState = paystate;
            orderInfo.ZfType = paychannel;
            orderInfo.TradeNo = tradeno;
            orderInfo.PayTime = DateTime.Now;
            return SaveOrderInfo(DataOptType.Update, orderInfo);
        }

        private static bool SaveOrderInfo(DataOptType optType, Tcc_OrderInfo orderInfo)
        {
            using (Tcc_OrderInfoService service = new Tcc_OrderInfoService())
            {
                return service.OptOneDataInfo(optType, orderInfo);
            }
        }

        private static string SaveOrder(string carnum, int money, DateTime inTime, DateTime chargeTime, int orderType)
        {
            Tcc_OrderInfo orderInfo = new Tcc_OrderInfo();
            orderInfo.OrderNo = Guid.NewGuid().ToString("N");
            orderInfo.VehicleNo = carnum;
            orderInfo.OrderMoney = money;
            orderInfo.InTime = inTime;
            orderInfo.ChargeTime = chargeTime;
            orderInfo.PayTime = chargeTime;
            orderInfo.OrderType = orderType;
            if (!SaveOrderInfo(DataOptType.Insert, orderInfo))
                throw new InvalidOperationException("订单保存失败");
            return orderInfo.OrderNo;
        }
    }
}
