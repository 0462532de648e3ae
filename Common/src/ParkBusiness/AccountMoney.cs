/*
 * Works out the parking fee a vehicle owes at exit from its plate and exit time. CalcMoney reads
 * the plate's entry record and registered card. It bills the stay as a temporary card when there
 * is no registration, the card type is a temporary user type, or a long-term card is configured to
 * pay under a substitute type. Otherwise monthToTemphCardType decides whether a long-term card is
 * billed as temporary around its validity period, and may adjust the times. The result is the fee
 * in hundredths, truncated to an int, or a negative code.
 */
using System;
using System.Collections.Generic;
using Db_Models;
using Db_Services;
using Db_Services.Report;
using Db_Modelso.Report;
using Db_Services.Tcc;
using DallaVia;
using ElneRix;

namespace ParkBusiness
{
    public class AccountMoney
    {
        /// <summary>
        /// After the call, inInfo holds the first entry record the service returns for carnum,
        /// possibly with a changed card type or entry time. outTime may also have been moved.
        /// </summary>
        public int CalcMoney(ref Report_VehicleInInfo inInfo,string carnum,DateTime outTime)
        {
            Tcc_VehicleInfo vehicleInfo = null;

            using (Report_VehicleInService service = new Report_VehicleInService())
            {
                List<Report_VehicleInInfo> inInfoList = service.ReadInfoListByVehicleNo(carnum);
                if (inInfoList.Count > 0)
                {
                    inInfo = inInfoList[0];
                }
                else
                {
                    return -3;  //无入场记录
                }
            }

            using (Tcc_VehicleInfoService service = new Tcc_VehicleInfoService())
            {
                vehicleInfo = service.ReadOneInfoByCarNum(carnum);
            }

            byte cardtype = inInfo.CardTypeCode;
            string cardstr = cardtype.ToString("X2");

            // A fixed operator is stamped on the charge record built from the entry record.
            Pub_OptInfo user = new Pub_OptInfo();
            user.OptCode = "888888";
            user.OptName = "管理员";
            Report_CenterChargeInfo outInfo = new Report_CenterChargeInfo(inInfo, user);
            Report_CenterChargeInfo chargeInfo = null;
            Report_Discount discount=null;

            // True when the stay was already paid at a center charge point. In that case
            // chargeInfo is filled, and billing below starts from chargeInfo.ChargeTime instead of
            // the entry time.
            bool ischarge=DallaVia.DallaViaervices.IsCenterCharge(inInfo.VehicleNo,inInfo.InTime,inInfo.AreaID,ref chargeInfo);
            // && binds tighter than ||, so a missing registration goes straight to temporary
            // billing. For a registered car, CheckTempUser runs first and CheckCardType only if it
            // fails. CheckCardType can replace inInfo.CardTypeCode with a substitute type.
            if (vehicleInfo == null || vehicleInfo != null && (this.CheckTempUser(vehicleInfo.CardTypeCode) || this.CheckCardType(vehicleInfo.CardTypeCode, ref inInfo)))
            {   //临时卡计费
                string ct = inInfo.CardTypeCode.ToString("X2");
                decimal totalCost = 0;
                if(ischarge)
                {
                    totalCost = DallaViaervices.GetOverChargeMoney(ref discount,chargeInfo.ChargeTime, outInfo);
                }
                else
                {
                    // Without a center payment, any discount on record for the plate is read and
                    // passed by ref into the charge calculation.
                    discount = Db_Services.Report.Report_DiscountService.ReadOneDiscount(carnum);
                    totalCost = DallaViaervices.GetChargeMoney(null, ref discount,outInfo);
                }
                // A -1 from the charge service means no charge method was found, and it is passed
                // straight back.
                if (totalCost == -1)
                    return -1;   //未找到收费方式

                // Converts to hundredths and truncates: a cost of 12.345 becomes 1234.5, then
                // 1234.
                return (int)(totalCost * 100);
            }
            else if (monthToTemphCardType(ref inInfo, vehicleInfo, ref outTime))
            {  //长期卡转临时卡
                string description = string.Empty;
                // Maps the long-term card type to the temporary type it is billed as. The
                // description is not used here.
                string cardType = DallaViaervices.GetMonthToTempCardTypeCode(vehicleInfo.CardTypeCode, out description);
                decimal totalCost = 0;
               
                if (ischarge)
                {
                    totalCost = DallaViaervices.GetOverChargeMoney(carnum,cardType,inInfo.AreaID,chargeInfo.ChargeTime,outTime);
                }
                else
                {
                    // Both times may have been adjusted by monthToTemphCardType. outTime may be
                    // clipped or shortened, and inInfo.InTime may have been moved to the card's
                    // end date.
                    totalCost = DallaViaervices.GetChargeMoney(carnum, cardType, inInfo.AreaID, inInfo.InTime,outTime);
                }
                if (totalCost == -1)
                    return -1;   //未找到收费方式

                return (int)(totalCost * 100);
            }
            // Reached for a registered long-term card whose stay its validity covers, or whose
            // dates match none of the conversion cases.
            return -2;  //是免费车且未转为临时卡，不用计费
        }

       /// <summary>
       /// 检查卡片是否是有收费的长期卡,特殊收费的卡类型有等同收费的卡类型
       /// </summary>
       /// <param name="cardType"></param>
       /// <returns>true有特殊收费</returns>
        private bool CheckCardType(string cardType,ref Report_VehicleInInfo inInfo)
        {
            bool status = false;
            // Only card types 32, 3B, 3C and 3D qualify, each only when its own Tcc_GeneralParams
            // flag is set. Matching is exact and case-sensitive. The substitute type setting is
            // parsed as hex, so a value that is not hex or is above FF throws.
            switch (cardType)
            {
                case "32" :
                    if (Tcc_GeneralParams.MonthAPay)
                    {
                        inInfo.CardTypeCode = Convert.ToByte(Tcc_GeneralParams.MonthAPayCardType, 16);
                        status = true;
                    }
                    break;
                case "3B" :
                    if (Tcc_GeneralParams.MonthBPay)
                    {
                        inInfo.CardTypeCode = Convert.ToByte(Tcc_GeneralParams.MonthBPayCardType, 16);
                        status = true;
                    }
                    break;
                case "3C" :
                    if (Tcc_GeneralParams.MonthCPay)
                    {
                        inInfo.CardTypeCode = Convert.ToByte(Tcc_GeneralParams.MonthCPayCardType, 16);
                        status = true;
                    }
                    break;
                case "3D" :
                    if (Tcc_GeneralParams.MonthDPay)
                    {
                        inInfo.CardTypeCode = Convert.ToByte(Tcc_GeneralParams.MonthDPayCardType, 16);
                        status = true;
                    }
                    break;
                default :
                    break;
            }

            return status;
        }

        /// <summary>
        /// 检查卡片是否是进出过卡
        /// </summary>
        /// <param name="cardType"></param>
        /// <returns>false没有进出过卡</returns>
        private bool CheckSaveUser(string cardType)
        {
            // True only for codes 33, 34, 35 and 3A. The match is exact and case-sensitive.
            bool flag = cardType == "33" || cardType == "34" || cardType == "35" || cardType == "3A";
            return flag;
        }
         
        private bool CheckTempUser(string cardType)
        {
            using (Tcc_TempUserTypeService service = new Tcc_TempUserTypeService())
            {
                // A card type counts as temporary when the temporary user type table holds a
                // record for it.
                return service.ReadOneInfo(cardType) != null;
            }
        }

        /// <summary>
        /// 转临时卡
        /// </summary>
        /// <param name="inInfo"></param>
        /// <param name="vehicleInfo"></param>
        /// <param name="transitTime"></param>
        /// <returns></returns>
        private bool monthToTemphCardType(ref Report_VehicleInInfo inInfo, Tcc_VehicleInfo vehicleInfo, ref DateTime transitTime)
        {
            bool isTempCard = false;
            // With no entry record, or an entry later than the charge time, nothing is converted
            // and the result is false.
            if (inInfo != null && inInfo.InTime <= transitTime)
            {
                // In this branch isTempCard stays false, so CalcMoney returns -2 for such a card.
                if (vehicleInfo.EndDate < vehicleInfo.BeginDate)
                {
                    //一次性卡，采用现有的计算方法
                }
                else
                {
                    //1,如果计费时间<=开卡时间，入场时间<开卡时间 则临时卡计费
                    //2,如果计费时间在卡有效期之内，入场时间<=开卡时间 则临时卡计费,且计费时间=开卡时间
                    //3,如果发卡时间<计费时间<=结束时间, 入场时间 >开卡时间则临时卡计费
                    //4,计费时间 > 结束时间, 入场时间 >开卡时间  则临时卡计费, 计费时间=计费时间-(结束时间-开卡时间)
                    //5,如果发卡时间<计费时间<=结束时间, 入场时间 >开卡时间，  则临时卡计费
                    //6,如果计费时间 > 结束时间, 入场时间 <= 结束时间
                    //7,计费时间>结束时间且入场时间<开卡时间,计费时间=结束时间
                    //8,如果计费时间不在卡期间之内且入场时间大于开卡时间           
                    if (transitTime <= vehicleInfo.BeginDate && inInfo.InTime < vehicleInfo.BeginDate)
                    {//1
                        // Case 1: the whole stay falls before the card starts, so times stay
                        // unchanged. Each later check is guarded by !isTempCard, so the first
                        // matching case wins.
                        isTempCard = true;
                    }
                    // Clipping the charge time back to BeginDate bills only the part of the stay
                    // before the card began.
                    if (!isTempCard && transitTime >= vehicleInfo.BeginDate && transitTime <= vehicleInfo.EndDate && inInfo.InTime < vehicleInfo.BeginDate)
                    {//2
                        transitTime = vehicleInfo.BeginDate;
                        isTempCard = true;
                    }
                    if (!isTempCard && transitTime > vehicleInfo.EndDate && inInfo.InTime < vehicleInfo.BeginDate)
                    {//3,4
                        // The stay covers the whole validity period, so its length is taken off
                        // the charge time. Example: begin 08:00, end 10:00, entry 07:00, exit
                        // 12:00. The period is 7200 s, so the charge time becomes 10:00 and three
                        // hours are billed, the hours outside validity.
                        TimeSpan span= vehicleInfo.EndDate-vehicleInfo.BeginDate;
                        int seconds=(int)span.TotalSeconds;
                        transitTime = transitTime.AddSeconds(-seconds);
                        isTempCard = true;
                    }
                    if (!isTempCard && transitTime>vehicleInfo.EndDate && inInfo.InTime>=vehicleInfo.BeginDate && inInfo.InTime<=vehicleInfo.EndDate)
                    {//5
                        // Entry inside the validity period and exit after it: moving the entry
                        // time to EndDate bills only the time after expiry.
                        inInfo.InTime = vehicleInfo.EndDate;
                        isTempCard = true;
                    }
                    // An entry after expiry is billed with times unchanged. An entry at or after
                    // BeginDate with a charge time at or before EndDate matches no case, and the
                    // card covers that stay.
                    if (!isTempCard && transitTime > vehicleInfo.EndDate && inInfo.InTime > vehicleInfo.EndDate)//6
                    {//6
                        isTempCard = true;
                    }
                    if (isTempCard)
                    {
                        // For any converted stay, a OnePM record can push the charge time later.
                        // It needs PayEndTime at or after BeginDate and a charge time after
                        // BeginDate, and it adds PayEndTime minus BeginDate. Example: BeginDate
                        // 08:00 and PayEndTime 09:00 add 3600 s. Fractional seconds are dropped by
                        // the int cast.
                        Tcc_OnePMVehicleInfo onePMVehicle=Tcc_OnePMVehicleInfoService.ReadOnePMVehicleInfo(vehicleInfo.VehicleNo);
                        if (onePMVehicle != null && transitTime > vehicleInfo.BeginDate && vehicleInfo.BeginDate <= onePMVehicle.PayEndTime)
                        {
                            //7调整缴费时间
                            TimeSpan span = onePMVehicle.PayEndTime - vehicleInfo.BeginDate;
                            int seconds = (int)span.TotalSeconds;
                            transitTime = transitTime.AddSeconds(seconds);
                        }
                    }
                }
            }

            return isTempCard;
        }
    }
}
