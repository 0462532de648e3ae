/*
 * Works out what a pass holder still owes once monthly passes have lapsed. checkPay loads every
 * vehicle registered to the user. Only when the user has a vehicle recorded in the lot does it sum
 * CalcCarMoney over those vehicles and join their descriptions. CalcCarMoney finds the vehicle's
 * entry record. It then charges either the overtime after a central charge, or the temporary-card
 * fee from the later of pass expiry and entry up to now.
 */
using Db_Models;
using Db_Services;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace DallaVia.LcdManager
{
    public class DenyPay
    {

        /// <summary>
        /// Returns the total owed, and through payDesc one description for each vehicle that owes
        /// money. Both stay zero or empty when no 'In_OK' entry record exists for the user's
        /// UserNo.
        /// </summary>
        public decimal checkPay(Tcc_VehicleInfo vehicleInfo,out string payDesc)
        {
            DateTime inTime = DateTime.Now;
            DateTime outTime = DateTime.Now;
            payDesc = string.Empty;

            Tcc_VehicleInfoService vs = new Tcc_VehicleInfoService();
            List<Tcc_VehicleInfo> list = vs.ReadInfoListByUserID(vehicleInfo.UserID).ToList<Tcc_VehicleInfo>();

            int inCount = (int)Helpers.SqlHelper.ExecuteScalar(Db_Manager.SqlConnectString,
                "select count(1) from Report_VehicleInInfo where UserNo=@UserNo and RecordType='In_OK'",
                new SqlParameter("@UserNo", vehicleInfo.UserNo));

            decimal hasPayMoney = new decimal(0);
            //如果是在场车。
            if (inCount > 0)
            {

                decimal recMoney = new decimal(0);
                string tempPayDesc = string.Empty;
                // Every vehicle of the user is priced, not only the one in the lot. Valid passes
                // return 0, so only lapsed vehicles add to the sum.
                foreach (Tcc_VehicleInfo v in list)
                {
                    tempPayDesc = string.Empty;
                    recMoney = CalcCarMoney(v, out inTime, out outTime, out tempPayDesc);
                    hasPayMoney += recMoney;
                    payDesc += tempPayDesc;
                }
            }

            return hasPayMoney;
        }

        /// <summary>
        /// 计算该车牌的未缴费。
        /// </summary>
        /// <param name="vehicle"></param>
        /// <param name="inTime"></param>
        /// <param name="outTime"></param>
        /// <returns></returns>
        private decimal CalcCarMoney(Tcc_VehicleInfo vehicle, out DateTime inTime, out DateTime outTime, out string payDesc)
        {
            payDesc = string.Empty;
            inTime = DateTime.Now;
            outTime = DateTime.Now;

            // A pass that ends now or later owes nothing.
            if (vehicle.EndDate >= DateTime.Now)
            {
                return 0;
            }

            // Card types 3E and 41 are never charged here.
            if (vehicle.CardTypeCode.Equals("3E") || vehicle.CardTypeCode.Equals("41"))
            {
                return 0;
            }

            decimal result = 0;
            string tempCarCardCode = string.Empty;
            // The monthly card type is mapped to its temporary-card counterpart, whose charge
            // standard prices the lapsed time.
            string tmpCarCode = DallaViaervices.GetMonthToTempCardTypeCode(vehicle.CardTypeCode, out tempCarCardCode);
            Report_VehicleInService rvs = new Report_VehicleInService();

            // Single quotes in the plate are doubled so the plate stays inside the SQL string
            // literal. If no entry record matches, the result stays 0.
            Report_VehicleInInfo inInfo = rvs.ReadOneInfoListBySQL(string.Format(" where VehicleNo='{0}' and AreaID in(select AreaID from Tcc_AreaInfo where BigAreaL=1)", (vehicle.VehicleNo ?? string.Empty).Replace("'", "''")));

            Tcc_ChannelInfoService sc = Data_Provide<Tcc_ChannelInfo>.GetService() as Tcc_ChannelInfoService;
            Tcc_AreaInfoService ss = Data_Provide<Tcc_AreaInfo>.GetService() as Tcc_AreaInfoService;

            if (inInfo != null)
            {

                Tcc_ChannelInfo cinfo = sc.ReadOneInfo(inInfo.InChannelID);

                Report_CenterChargeInfo centerCharge = null;
                // When IsCenterCharge returns true and fills centerCharge, billing runs from
                // centerCharge.ChargeTime through GetOverChargeMoney instead of from entry.
                bool isCenter = DallaViaervices.IsCenterCharge(inInfo.VehicleNo, inInfo.InTime, inInfo.AreaID, ref centerCharge);
                if (isCenter)
                {
                    Report_CenterChargeInfo chargeInfo = new Report_CenterChargeInfo(inInfo, Pub_OptInfoService.CurOptInfo);
                    //需要到缴费金额。
                    Db_Modelso.Report.Report_Discount discount = null;
                    inTime = centerCharge.ChargeTime;
                    outTime = DateTime.Now;
                    if (centerCharge != null)
                    {
                        result = DallaViaervices.GetOverChargeMoney(ref discount, centerCharge.ChargeTime, chargeInfo);
                        if (result > 0)
                        {
                            int timeLength = Db_Modelso.DateTimeFormat.GetParkingTime(centerCharge.ChargeTime, chargeInfo.ChargeTime);
                            // The description is appended only when money is owed; the span it
                            // shows runs from centerCharge.ChargeTime to chargeInfo.ChargeTime.
                            payDesc += vehicle.VehicleNo + "超时" + Report_CenterChargeInfo.GetTimeLengthShow(timeLength)  + ",需缴费" + result + "元；";
                        }
                    }
                }
                else
                {
                    inTime = inInfo.InTime;
                    outTime = DateTime.Now;

                    // Billing starts at the later of pass expiry and entry. For example, entry at
                    // 08:00 with the pass ending at 10:00 and now 12:00 bills 10:00 to 12:00,
                    // while entry at 11:00 bills 11:00 to 12:00.
                    if (vehicle.EndDate > inInfo.InTime)
                    {
                        inTime = vehicle.EndDate;
                    }
                    else
                    {
                        inTime = inInfo.InTime;
                    }

                    // Under 60 absolute seconds, or with no entry channel found, no price is
                    // computed.
                    int timeSecond = Math.Abs((int)(outTime - inTime).TotalSeconds);
                    if (cinfo != null && timeSecond >= 60)
                    {
                        // The charge standard depends on the temporary card type and the entry
                        // channel's area; Guid.Empty means none is set, which leaves the result at
                        // 0.
                        Guid chargeID = DallaViaervices.GetChargeID(tmpCarCode, cinfo.AreaID);
                        if (chargeID != Guid.Empty)
                        {
                            ElneRix.ChargeMoneyClass chargeClass = new ElneRix.ChargeMoneyClass();
                            result = chargeClass.GetCardMoneyByTime(Tcc_GeneralParams.MoneyDecimal,
                                chargeID,
                                vehicle.VehicleNo,
                                inTime,
                                outTime);

                            if (result > 0)
                            {
                                TimeSpan ts = outTime - inTime;
                                double span = ts.TotalSeconds;
                                span = Math.Abs(span);

                                // The duration is shown in whole minutes of the billed span.
                                payDesc += vehicle.VehicleNo + "停车"   + Report_CenterChargeInfo.GetTimeLengthShow(Math.Abs((int)ts.TotalMinutes))  + ",需缴费" + result + "元；";
                            }

                        }

                    }

                }
            }

            return result;
        }
    }
}
