/*
 * Builds a VehicleOut exit notice from an exit report record in three variants: a plain cash
 * notice, one tied to an entry record and a spare-space count, and one drawn from live transit
 * data. Each variant copies the entry and exit times as second counts, operator codes, duration,
 * plate, free reason and amounts. The two richer variants choose the payment type from the auth
 * code. ConvertDateTimeToInt supplies every timestamp.
 */
using BoLinkServer.entity;
using Db_Models;
using EPayClient.entity;
using System;

namespace DallaVia.Bolink
{
    public class BolinkHelper
    {
        /// <summary>
        /// This plain variant has no auth code, no order id and zero free spaces, and sends channel
        /// names rather than channel IDs, so pay_type stays cash.
        /// </summary>
        public static VehicleOut OutInfoToVehicleOut(Report_VehicleInOutInfo outInfo)
        {
            VehicleOut vehicle = new VehicleOut();
            vehicle.in_time = (int)ConvertDateTimeToInt(outInfo.InTime);
            vehicle.out_time = (int)ConvertDateTimeToInt(outInfo.OutTime);
            vehicle.uid = outInfo.InOptCode;
            vehicle.duration = outInfo.TimeLength;
            vehicle.car_type = outInfo.CardTypeCode == "37" ? "大车" : "小车";
            vehicle.c_type = "通道扫牌";
            vehicle.out_type = "通道扫牌";
            vehicle.pay_type = "cash";
            vehicle.auth_code = "";
            vehicle.empty_plot = 0;
            // Decimal amounts become text through string concatenation, so their format follows
            // the decimal's own ToString.
            vehicle.total = outInfo.ChargeMoney + "";
            vehicle.order_id = string.Empty;
            vehicle.car_number = outInfo.VehicleNo;
            vehicle.freereasons = outInfo.FreeCause;
            vehicle.out_channel_id = outInfo.OutChannelName;
            vehicle.in_channel_id = outInfo.InChannelName;
            vehicle.amount_receivable = outInfo.MustMoney + "";
            vehicle.ouid = outInfo.OutOptCode;
            vehicle.car_type = "";
            return vehicle;
        }

        /// <summary>
        /// This variant is tied to an entry record: order_id is the entry record's Guid and
        /// empty_plot is the given spare count. AuthCode must not be null, because Equals is called
        /// on it.
        /// </summary>
        public static VehicleOut OutInfoToVehicleOut(string AuthCode,int SpareCount, Guid InRecordId,Report_VehicleInOutInfo outInfo)
        {
            VehicleOut vehicle = new VehicleOut();
            
            vehicle.empty_plot = SpareCount;
            vehicle.order_id = InRecordId.ToString();
            vehicle.in_time = (int)ConvertDateTimeToInt(outInfo.InTime);
            vehicle.out_time = (int)ConvertDateTimeToInt(outInfo.OutTime);
            vehicle.uid = outInfo.InOptCode;
            vehicle.duration = outInfo.TimeLength;
            vehicle.car_type = outInfo.CardTypeCode == "37" ? "大车" : "小车";
            vehicle.c_type = "通道扫牌";
            vehicle.out_type = "通道扫牌";
            vehicle.pay_type = "cash";
            vehicle.auth_code = "";
            vehicle.total = outInfo.ChargeMoney + "";
            vehicle.car_number = outInfo.VehicleNo;
            vehicle.freereasons = outInfo.FreeCause;
            vehicle.out_channel_id = outInfo.OutChannelName;
            vehicle.in_channel_id = outInfo.InChannelName;
            vehicle.amount_receivable = outInfo.MustMoney + "";
            vehicle.ouid = outInfo.OutOptCode;
            vehicle.car_type = "";
            // A non-empty code is passed on with pay_type sweepcode, and an empty string gives
            // wallet, so this overload returns only those two payment types.
            if (!AuthCode.Equals(""))
            {
                vehicle.auth_code =AuthCode;
                vehicle.pay_type = "sweepcode";
            }
            else
            {
                vehicle.pay_type = "wallet";
            }
            return vehicle;
        }

        /// <summary>
        /// This transit-based variant tags the notice as cloud_barpay and takes entry time, order
        /// id and spare count from transitInfo rather than from outInfo. AuthCode must not be null
        /// here either.
        /// </summary>
        public static VehicleOut OutInfoToVehicleOut(string AuthCode, Tcc_TransitInfo transitInfo, Report_VehicleInOutInfo outInfo)
        {
            VehicleOut vehicle = new VehicleOut();
            vehicle.service_name = "cloud_barpay";
            vehicle.empty_plot = transitInfo.AreaInfo.SpareCount;
            vehicle.order_id = transitInfo.InInfo != null ? transitInfo.InInfo.RecordID.ToString() : string.Empty;
            vehicle.in_time = (int)ConvertDateTimeToInt(transitInfo.InInfo != null ? transitInfo.InInfo.InTime : outInfo.InTime);
            vehicle.out_time = (int)ConvertDateTimeToInt(outInfo.OutTime);
            vehicle.uid = outInfo.InOptCode;
            vehicle.duration = outInfo.TimeLength;
            vehicle.car_type = outInfo.CardTypeCode == "37" ? "大车" : "小车";
            vehicle.c_type = "通道扫牌";
            vehicle.out_type = "通道扫牌";
            vehicle.pay_type = "cash";
            vehicle.auth_code = "";
            vehicle.total = outInfo.ChargeMoney + "";
            vehicle.car_number = outInfo.VehicleNo;
            vehicle.freereasons = outInfo.FreeCause;
            // This variant sends channel IDs, not channel names as the other two overloads do.
            vehicle.out_channel_id = transitInfo.ChannelInfo.ChannelID.ToString();
            if(transitInfo.InInfo!=null)
            {
                vehicle.in_channel_id = transitInfo.InInfo.InChannelID.ToString();
            }
            vehicle.amount_receivable = outInfo.MustMoney + "";
            vehicle.ouid = outInfo.OutOptCode;
            vehicle.car_type = "";
            if (!AuthCode.Equals(""))
            {
                vehicle.auth_code = AuthCode;
                vehicle.pay_type = "sweepcode";
            }
            else
            {
                vehicle.pay_type = "wallet";
            }
            return vehicle;
        }
        /// <summary>
        /// 时间转换
        /// </summary>
        public static int ConvertDateTimeToInt(DateTime time)
        {
            double intResult = 0;
            // The Unix epoch is converted to local clock time, so subtracting a local DateTime
            // gives seconds since the epoch. For example, a time 90.7 s past the epoch returns 90,
            // because the cast drops the fraction.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            intResult = (time - startTime).TotalSeconds;
            // Second counts beyond the int range cannot be represented.
            return (int)intResult;
        }
    }
}
