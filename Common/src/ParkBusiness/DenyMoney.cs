/*
 * Computes what a registered vehicle owes to renew its card: the recharge price for some months
 * plus parking fees for stays still recorded as inside. CalcDenyMoney loads the card and its
 * monthly rule, builds the recharge amount, then queries the matching entry records. calcMoney
 * bills each of those stays, either as overtime after a center payment or at the temporary rate
 * for the converted card type. The two amounts come back as an array, and a pair of equal negative
 * values is an error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Db_Models;
using Db_Modelso.Lantalia;
using Db_Services;
using Db_Services.Report;
using Db_Services.Tcc;
using DallaVia;
using ElneRix;

namespace ParkBusiness
{
    public class DenyMoney
    {
        /// <summary>
        /// 计算补缴和当前金额
        /// </summary>
        /// <param name="vehicle">返回的卡信息</param>
        /// <param name="carnum">车牌号</param>
        /// <param name="month">要充值的月份</param>
        /// <returns>int[]:0特权卡充值金额1特权卡已停时间临客卡计费金额</returns>
        public int[] CalcDenyMoney(ref Tcc_VehicleInfo vehicle, string carnum,int month)
        {
            int monthMoney = 0;
            using (Tcc_VehicleInfoService vehicleService = new Tcc_VehicleInfoService())
            using (Report_VehicleInService inService = new Report_VehicleInService())
            {
            // Only cards in use state "01" count. The first one returned goes back through
            // vehicle, and when there is none the result is {-1, -1}.
            List<Tcc_VehicleInfo> vehicleList = vehicleService.ReadInfoListByUseStateAndCarnum("01", carnum);
            if (vehicleList.Count > 0)
            {
                vehicle = vehicleList[0];
            }
            else
            {
                return new int[2]{-1,-1};  //未找到卡
            }
            Tcc_MonthChargeRule monthRule = Tcc_MonthChargeRuleService.ReadOrderInfo(vehicle.CardTypeCode);
            if (monthRule == null)
                return new int[2] { -2, -2 }; //未找到充值规则

            // The recharge amount is CardMoney times the months requested. Unlike the parking fee,
            // it is not scaled to hundredths.
            monthMoney += monthRule.CardMoney * month;
            // Records are matched by the card's user number, not the plate, with record type In_OK
            // by enum name, in areas whose BigAreaL is 0. Single quotes in UserNo are doubled so
            // they stay inside the SQL literal. A null UserNo is matched as an empty string.
            List<Report_VehicleInInfo> myVehicleList = inService.ReadInfoListBySQL<Report_VehicleInInfo>(string.Format("select * from Report_VehicleInInfo where UserNo='{0}' and RecordType = '{1}' and AreaID in(select AreaID from Tcc_AreaInfo where BigAreaL=0)",(vehicle.UserNo ?? string.Empty).Replace("'", "''"),Db_Models.TransitState.In_OK.ToString()), new object[0]);
            int money = 0;
            // With no such records the parking fee is 0.
            if (myVehicleList.Count > 0)
            {
               money = calcMoney(vehicle, myVehicleList);
            }

            return new int[2] { monthMoney, money };
            }

        }

        private int calcMoney(Tcc_VehicleInfo v,List<Report_VehicleInInfo> myVehicleList)
        {
            DateTime startTime = DateTime.Now;
            DateTime endTime=DateTime.Now;
            // A card still valid now owes nothing for any of its records.
            if (v.EndDate >= DateTime.Now)
            {
                return 0;
            }
            // Card types 3E and 41 owe nothing either.
            if (v.CardTypeCode.Equals("3E") || v.CardTypeCode.Equals("41"))
            {
                return 0;
            }
            decimal totalMoney =0;
            decimal moeny=0;
            string description = string.Empty;
            // Every stay is billed under the temporary card type this long-term card converts to.
            string cardType = DallaViaervices.GetMonthToTempCardTypeCode(v.CardTypeCode,out description);
            foreach (Report_VehicleInInfo inInfo in myVehicleList)
            {
                Report_CenterChargeInfo chargeInfo=null;
                moeny = 0;
                bool ischarge = DallaVia.DallaViaervices.IsCenterCharge(inInfo.VehicleNo, inInfo.InTime, inInfo.AreaID,ref chargeInfo);
                if (ischarge)
                {
                    startTime = chargeInfo.ChargeTime;
                    endTime = DateTime.Now;
                    if (chargeInfo != null)
                    {
                        // Stays within GetCenterOverTime minutes of the center payment owe
                        // nothing. Beyond that, seconds are rounded up to whole minutes, minutes
                        // up to whole hours, and each hour costs GetOverTimeMoney. Example: 3725 s
                        // gives 63 minutes, which gives 2 hours.
                        int centerOverTime = DallaViaervices.GetCenterOverTime();
                        TimeSpan overTimespan = endTime - startTime;
                        //未超时不计费
                        if (overTimespan.TotalSeconds > centerOverTime * 60)
                        {
                            double tempTime = overTimespan.TotalSeconds;//总秒数
                            int overTotalTime = (int)((tempTime % 60) == 0 ? (tempTime / 60) : (tempTime / 60) + 1);
                            int overHours = overTotalTime / 60;
                            if ((overTotalTime % 60) > 0)
                            {
                                overHours++;
                            }
                            moeny = (decimal)(overHours * DallaViaervices.GetOverTimeMoney());
                        }
                        else
                        {
                            moeny=0;
                        }
                    }
                }
                else
                {
                    // For an unpaid stay, billing starts at the later of the entry time and the
                    // card's end date, and runs until now.
                    startTime = inInfo.InTime;
                    endTime = DateTime.Now;
                    if (v.EndDate > inInfo.InTime)
                    {
                        startTime = v.EndDate;
                    }
                    TimeSpan temp = endTime - startTime;
                    // Math.Abs counts the span regardless of sign. Stays under a minute are free.
                    int seconds = Math.Abs((int)temp.TotalSeconds);
                    if (seconds >= 60)
                    {
                        Guid chargeID = DallaViaervices.GetChargeID(cardType, inInfo.AreaID);
                        // Guid.Empty means no charge rule exists for this card type and area, so
                        // the stay adds nothing.
                        if (chargeID != Guid.Empty)
                        {
                            ChargeMoneyClass cmClass = new ChargeMoneyClass();
                            moeny = cmClass.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal, chargeID, v.VehicleNo, startTime, endTime);
                        }
                    }
                }
                totalMoney += moeny;
            }
            // The total is returned in hundredths and truncated, so 7.255 becomes 725.
            return (int)(totalMoney*100);
        }
    }
}
