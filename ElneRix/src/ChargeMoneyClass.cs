/*
 * Computes a vehicle's parking fee from a binary tariff block whose first byte picks one of four
 * schemes: an hourly price table, a fixed fee per period, a two-band day/night tariff, or timed
 * charging with a cap. The public GetCardMoneyByTime overloads load or receive that block,
 * dispatch on the byte, and turn the integer result into a decimal, dividing by 10 when
 * moneyDecimal is 1. Some schemes also read payment history, either earlier paid out-records or a
 * stored per-vehicle charge row, so they charge only what is left under a rolling or calendar-day
 * cap. They then write the new charge time and amount back through UpdateTempPayInfo. The static
 * XSDmoneyDecimal, set by the decimal overloads before dispatch, scales history amounts, and most
 * calculations log exceptions and return the amount reached so far.
 */
using System;
using Db_Models;
using Helpers;
using System.Data.SqlClient;
using Db_Services;
using System.Collections.Generic;

namespace ElneRix
{
    /// <summary>
    /// Apart from the static XSDmoneyDecimal scale, the only field is the 1440-minute day constant,
    /// so a new instance can be created for each call, as Update24HourPayTime_new does.
    /// </summary>
    public class ChargeMoneyClass
    {
        /// <summary>
        /// 更新收费时间
        /// </summary>
        /// <param name="NewTime">收费时间</param>
        /// <param name="CarNo">车牌号</param>
        /// <param name="Money">已收费金额</param>
        public void UpdatePayTime(DateTime NewTime,string CarNo, int Money)
        {
            // Stores a vehicle's last charge time and amount through the Tcc_TwofourCharge
            // service. The service is disposed in the finally block, so it is released whether the
            // update succeeds or the exception is only logged.
            Tcc_TwofourChargeService service = Data_Provide<Tcc_TwofourCharge>.GetService() as Tcc_TwofourChargeService;
            try
            {
                // The record built here carries the plate, the new charge time and the amount
                // already paid, and replaces the vehicle's stored values.
                Tcc_TwofourCharge ent = new Tcc_TwofourCharge(CarNo,NewTime, Money);
                service.OptOneDataInfo(DataOptType.Update, ent);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets no sign that the
                // stored charge time was left unchanged.
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            finally
            {
                service.Dispose();
            }
        }
  
        //处理累计缴费问题
        /// <summary>
        /// 24小时内是否缴费
        /// </summary>
        /// <param name="CarInTime">进场时间</param>
        /// <param name="CarNo">车牌号</param>
        /// <param name="JGPV">计费间隔分钟数</param>
        /// <returns>有缴费记录时返回缴费时间加间隔，否则返回进场时间</returns>
        private DateTime IsPayMoney24Hour(DateTime CarInTime, string CarNo, long JGPV)
        {
            // Starts from the entry time, so a vehicle with no stored charge record, or a read
            // that throws, is charged from its entry.
            DateTime InTime = CarInTime;
            Tcc_TwofourChargeService service = Data_Provide<Tcc_TwofourCharge>.GetService() as Tcc_TwofourChargeService;
            try
            {
                // Reads the one stored charge record for this plate. A null result means no
                // earlier charge is on file.
                Tcc_TwofourCharge entity = service.ReadOneInfo(CarNo);
                if (entity != null)
                {
                    InTime = entity.ChargeTime;
                    // The next chargeable window begins JGPV minutes after the last recorded
                    // charge. For example, a charge at 08:00 with JGPV 1440 returns 08:00 on the
                    // following day, and GetOneTimesMoney charges nothing before then.
                    InTime = InTime.AddMinutes(JGPV);
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            finally
            {
                service.Dispose();
            }
            return InTime;
        }
        /// <summary>
        /// Unlike IsPayMoney24Hour, this returns the stored charge time unshifted and passes back
        /// the amount already paid through HavePay. The timed-charging modes 2 and 3 use that pair
        /// to top up toward the cap.
        /// </summary>
        private DateTime IsPayMoney24HourNew(DateTime CarInTime, string CarNo, ref int HavePay)
        {
            DateTime InTime = CarInTime;
            // HavePay is reset first, so it is 0 whenever no record exists or the read throws, and
            // the caller then treats the window as unpaid.
            HavePay = 0;
            Tcc_TwofourChargeService service = Data_Provide<Tcc_TwofourCharge>.GetService() as Tcc_TwofourChargeService;
            try
            {
                Tcc_TwofourCharge entity = service.ReadOneInfo(CarNo);
                if (entity != null)
                {
                    InTime = entity.ChargeTime;
                    HavePay = entity.ChargeMoney;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            finally
            {
                service.Dispose();
            }
            return InTime;
        }
       
        /// <summary>
        /// 计算某段时间某单位的花费
        /// </summary>
        /// <param name="AllTime">总时间</param>
        /// <param name="UnitTime">单位时长</param>
        /// <param name="UnitPay">单位时价</param>
        /// <returns></returns>
        private Int64 GetPayTimeMoney(Int64 AllTime, long UnitTime, long UnitPay)
        {
            // Charges one UnitPay for every started UnitTime. For example, 130 minutes with a
            // 60-minute unit at 5 is 2 whole units plus a 10-minute remainder, so 3 units and 15.
            Int64 Total = 0;

            // Integer division gives the whole units, and the remainder kept in AllTime decides
            // whether one more started unit is added. A UnitTime of 0 makes the division throw
            // DivideByZeroException, which the calling method's catch logs.
            int nCCC = (int)(AllTime / UnitTime);
            AllTime = AllTime % UnitTime;

            if (AllTime > 0)
            {
                nCCC++;
            }
            // nCCC stays 0 or below only when AllTime was 0 or negative, so a non-positive
            // duration costs nothing.
            if (nCCC > 0)
            {
                Total = UnitPay * nCCC;
            }

            return Total;
        }
        /// <summary>
        /// 计算某段时间某单位的花费
        /// </summary>
        /// <param name="TPayTime">总时间</param>
        /// <param name="HeadTime">首时长</param>
        /// <param name="HeadPay">首时价</param>
        /// <param name="UnitTime">单位时长</param>
        /// <param name="UnitPay">单位时价</param>
        /// <param name="HeadFlag">首时长表识</param>
        /// <param name="PayNetTime">下次收费时间</param>
        /// <returns></returns>
        private Int64 GetPayTimeMoney(Int64 TPayTime, Int64 HeadTime, Int64 HeadPay, long UnitTime, long UnitPay, bool HeadFlag, ref Int64 PayNetTime, int PayNextFlag)
        {
            // PayNetTime is cleared first, so it stays 0 unless PayNextFlag is 1. Callers rely on
            // this to know when no prepaid minutes carry into the next segment.
            PayNetTime = 0;

            int nCCC = 0;
            Int64 ZZZTime = 0;
            Int64 HavePay = 0;
            // HeadFlag true means the first period has not been charged yet in this stay. It is
            // then priced once at HeadPay and its length is removed from the time to bill. With
            // HeadFlag false the whole TPayTime is billed in units.
            if (HeadFlag)
            {
                HavePay = HeadPay;
                TPayTime -= HeadTime;
                // When the stay is shorter than the first period, PayNetTime is the negative
                // remainder with its sign reversed. Example: 45 minutes against a 60-minute first
                // period gives 15. Only the first-period price is then charged.
                if (TPayTime < 0)
                {
                    if (PayNextFlag == 1)
                    {
                        PayNetTime = -TPayTime;
                    }
                }
            }
            // Returns only the first-period price, or 0 without a first period, when no unit
            // length or unit price is set or when the first period already covers all the time.
            if ((UnitTime == 0) || (UnitPay == 0) || (TPayTime <= 0))
            {
                return HavePay;
            }
            // Counts started units after the first period. For example, 100 remaining minutes with
            // a 30-minute unit at 2 is 3 whole units plus 10 minutes, so 4 units and 8 are added.
            nCCC = (int)(TPayTime / UnitTime);
            if ((TPayTime % UnitTime) > 0)
            {
                nCCC++;
            }


            HavePay += nCCC * UnitPay;
            if (PayNextFlag == 1)
            {
                // The minutes paid for minus the minutes used are the prepaid credit. With 4 units
                // of 30 minutes against 100 minutes, 120 - 100 gives 20. The day/night and timed
                // schemes push their time cursor forward by this credit and subtract it from the
                // time still to charge.
                ZZZTime = UnitTime * nCCC;
                PayNetTime = ZZZTime - TPayTime;
            }

            return HavePay;
        }
      
        /// <summary>
        /// Static scale for amounts read from the payment history: 10 when amounts carry one
        /// decimal place (moneyDecimal 1), otherwise 1. Because it is static, every instance shares
        /// the value last set by a decimal GetCardMoneyByTime overload, and the Guid-only long
        /// overload uses whatever value is current.
        /// </summary>
        private static byte XSDmoneyDecimal = 1;
        /// <summary>
        /// 计时收费
        /// </summary>
        /// <param name="chargeParam">收费参数</param>
        /// <param name="Car_In">进场时间</param>
        /// <param name="Car_Out">出场时间</param>
        /// <param name="FirstFlag">是否是第一段时间，如果是，应该扣除首时长</param>
        /// <returns></returns>
        private long GetMoneyBytime(byte[] chargeParam, DateTime Car_In, DateTime Car_Out, bool FirstFlag)
        {
            // Prices the remaining time of a stay for GetSetTimeMoney mode 1: an optional first
            // period at its own price, then started units. shicang first holds the first-period
            // minutes and is later reused as the running amount.
            long shicang = 0; // 首时长
            long TP = 0;// 停车时长
            long UnitTime = 0;  // 单位时长
            long UnitPay = 0;   // 单位时价
            long HeadTime = 0;    // 首时长
            long HeadPay = 0;     // 首时价
            long MaxMoney = 0;   // 最大收费限值
            try
            {
                // Whole-minute difference from GetParkingTime. A zero or negative duration skips
                // all pricing and returns 0.
                TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                if (TP > 0)
                {
                    // Each setting is a 16-bit value stored high byte first, read as high byte
                    // times 256 plus low byte. For example, bytes 1 and 44 give 300.
                    UnitTime = (chargeParam[4] * 256 + chargeParam[5]) * 1;  // 单位时长
                    UnitPay = (chargeParam[6] * 256 + chargeParam[7]) * 1;   // 单位时价
                    HeadTime = chargeParam[10] * 256 + chargeParam[11];    // 首时长
                    shicang = chargeParam[12] * 256 + chargeParam[13];   // 首时长
                    HeadPay = chargeParam[8] * 256 + chargeParam[9];     // 首时价
                    // The first period is stored as hours in bytes 10-11 and extra minutes in
                    // bytes 12-13. For example, 1 hour and 30 minutes become 90 minutes.
                    HeadTime = HeadTime * 60 + shicang;

                    // shicang is reset here and holds money from this point on.
                    shicang = 0;
                    // With FirstFlag the first period is removed from the time and charged at
                    // HeadPay. If that leaves no time, the result is just HeadPay.
                    if (FirstFlag)
                    {
                        TP -= HeadTime;
                        shicang = HeadPay;
                    }
                    if (TP > 0)
                    {
                        // Example: 200 minutes with a 60-minute first period at 10 and 30-minute
                        // units at 3 leaves 140 minutes, which is 5 started units costing 15, so
                        // the result is 25.
                        long temphave = GetPayTimeMoney(TP, UnitTime, UnitPay);
                        shicang += temphave;
                        if (shicang > MaxMoney && MaxMoney > 0)
                        {
                            shicang = MaxMoney;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return shicang;
        }
        /// <summary>
        /// 是否是0元收费
        /// </summary>
        /// <param name="carNo"></param>
        /// <returns></returns>
        private bool IsPayMoneyZero(DateTime CarInTime, string CarNo)
        {
            // Tells whether the vehicle already has a charged out-record whose out time falls on
            // the same calendar day as CarInTime. Same-day is judged by SQL Server datediff(day,
            // ...) being 0.
            bool PP = false;
            try
            {
                // The plate goes through SqlText so its single quotes are doubled inside the
                // literal. Only records with a positive MustMoney count.
                string SQL = "select * from Report_VehicleInOutInfo where VehicleNo = '" + SqlText(CarNo) + "'";
                // CarInTime is inserted with the culture-dependent DateTime.ToString format, so
                // the server must be able to read that format as a date.
                SQL += " and MustMoney > 0 and datediff(day,OutTime,'" + CarInTime.ToString() + "') = 0";
                Report_VehicleInOutService service = new Report_VehicleInOutService();
                List<Report_VehicleInOutInfo> Ulist = service.ReadInfoListBySQL<Report_VehicleInOutInfo>(SQL);
                service.Dispose();
                // Any matching row makes the result true. A failed query is logged and leaves the
                // result false, so the same-day scheme then counts from the entry day's midnight.
                if (Ulist.Count > 0)
                {
                    PP = true;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return PP;
        }
        /// <summary>
        /// 计算时长
        /// </summary>
        /// <param name="StartTime">进场时间</param>
        /// <param name="EndTime">出场时间</param>
        /// <returns></returns>
        public long GetParkingTime(DateTime StartTime, DateTime EndTime)
        {
            // Each instant is truncated to whole minutes since DateTime.MinValue before
            // subtracting, so seconds are dropped per timestamp. For example, 10:00:59 to 10:01:00
            // counts as 1 minute, 10:00:00 to 10:00:59 as 0, and an end before the start gives a
            // negative result.
            TimeSpan StartTS = new TimeSpan(StartTime.Ticks);
            TimeSpan EndTS = new TimeSpan(EndTime.Ticks);
            return (Int64)EndTS.TotalMinutes - (Int64)StartTS.TotalMinutes;
        }
        /// <summary>
        /// Minutes in a day. It is used both as the length of a charged day and as the 24-hour
        /// window for payment history.
        /// </summary>
        private int ONEDAYMINUTE = 1440;
        //找出最后一个缴费时间
        private DateTime FindLastPay(DateTime OutTime, string CarNoStr, ref long HavePay,ref long StopTime)
        {
            // Returns the current time when no record is found or the query fails. HavePay and
            // StopTime are reset below, so those cases report nothing paid.
            DateTime LastTime = DateTime.Now;
            Tcc_GeneralInfoService generalService = new Tcc_GeneralInfoService();
            // Reads a general setting by key. Its ParamData turns the time-span check for records
            // inside the 24-hour window on (1, the default when the row is missing) or off.
            Tcc_GeneralInfo enttt = generalService.ReadOneInfo("ShenZhenShouFei", "Tcc_General");
            StopTime = 0;
            HavePay = 0;
            int ShouFei = 1;
            //如果已经缴费时间不足表订单制表时间，则不再叠加时长

            if (enttt != null)
            {
                // int.Parse sits outside the try, so non-numeric ParamData throws to the calling
                // method instead of being logged here.
                ShouFei = int.Parse(enttt.ParamData);
            }
            try
            {
                //首先先读出最后的交易时间
                string SQL = "select * from Report_VehicleInOutInfo where VehicleNo = '" + SqlText(CarNoStr) + "'";
                // Selects this vehicle's charged records that left after OutTime, in entry order.
                // The loop below treats them as a timeline.
                SQL += " and MustMoney > 0 and OutTime > '" + OutTime.ToString() + "' order by InTime";
                Report_VehicleInOutService service = new Report_VehicleInOutService();
                List<Report_VehicleInOutInfo> Ulist = service.ReadInfoListBySQL<Report_VehicleInOutInfo>(SQL);
                service.Dispose();
                if(Ulist.Count > 0)
                {
                    // KK marks the oldest record still in the window that runs up to record MM.
                    // LastTime is that window's start, StopTime its summed parked minutes and
                    // HavePay its summed paid amount.
                    int KK = 0;
                    for(int MM = 0;MM < Ulist.Count;MM++)
                    {
                        if(MM == 0)
                        {
                            KK = MM;
                            LastTime = Ulist[MM].InTime;
                            StopTime = Ulist[MM].TimeLength;
                            // ChargeMoney is scaled by XSDmoneyDecimal and truncated to long. For
                            // example, 2.5 becomes 25 with scale 10 but 2 with scale 1.
                            HavePay = (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal);
                        }
                        else
                        {
                            // Adding this record would bring the window to a full day of parked
                            // minutes, so the window must move forward.
                            if (StopTime + Ulist[MM].TimeLength >= ONEDAYMINUTE)
                            {
                                // The window held only record KK, so it restarts at record MM with
                                // that record's time and amount alone.
                                if (MM == (KK + 1))
                                {
                                    LastTime = Ulist[MM].InTime;
                                    StopTime = Ulist[MM].TimeLength;
                                    HavePay = (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal);
                                    KK = MM;
                                }
                                else
                                {
                                    // Otherwise the oldest record is dropped and MM is added,
                                    // sliding the window by one record. For example, lengths 600,
                                    // 600, 600: the third record pushes 1200 + 600 past 1440, so
                                    // record 0 is dropped, leaving 1200 minutes starting at record
                                    // 1.
                                    LastTime = Ulist[KK + 1].InTime;
                                    StopTime = StopTime + (long)Ulist[MM].TimeLength -(long)Ulist[KK].TimeLength;
                                    HavePay = HavePay + (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal) - (long)(Ulist[KK].ChargeMoney * XSDmoneyDecimal);
                                    KK++;
                                }
                            }
                            else
                            {
                                //如果还在24内时间内
                                if (ShouFei == 1)
                                {
                                    // With the setting at 1, the window also moves when the clock
                                    // time from its start to this record's exit reaches a day,
                                    // even if the summed parked minutes stay below 1440. Two
                                    // 60-minute stays 23 hours apart are an example.
                                    if (GetParkingTime(LastTime, Ulist[MM].OutTime) >= ONEDAYMINUTE)
                                    {
                                        if (MM == (KK + 1))
                                        {
                                            LastTime = Ulist[MM].InTime;
                                            StopTime = Ulist[MM].TimeLength;
                                            HavePay = (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal);
                                            KK = MM;
                                        }
                                        else
                                        {
                                            LastTime = Ulist[KK + 1].InTime;
                                            StopTime = StopTime + (long)Ulist[MM].TimeLength - (long)Ulist[KK].TimeLength;
                                            HavePay = HavePay + (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal) - (long)(Ulist[KK].ChargeMoney * XSDmoneyDecimal);
                                            KK++;
                                        }
                                    }
                                    else
                                    {
                                        // Still inside one day both by summed minutes and by
                                        // elapsed span, so this record's time and money join the
                                        // window.
                                        HavePay = HavePay + (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal);
                                        StopTime = StopTime + (long)Ulist[MM].TimeLength;
                                    }
                                }
                                else
                                {
                                    // With the span check off, any record that keeps the summed
                                    // minutes under a day is added to the window.
                                    HavePay = HavePay + (long)(Ulist[MM].ChargeMoney * XSDmoneyDecimal);
                                    StopTime = StopTime + (long)Ulist[MM].TimeLength;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return LastTime;
        }
        //找出最后一个缴费时间
        private DateTime FindLastPay_New(DateTime OutTime, string CarNoStr, ref long HavePay, ref long StopTime)
        {
            // Same sliding 24-hour window as FindLastPay, but over a wider query. The plate goes
            // in as a SQL parameter and the setting's service is disposed right after the read.
            // GetSetTimeMoney mode 1 uses the result to charge only what is left under the cap.
            DateTime LastTime = DateTime.Now;
            Tcc_GeneralInfoService service = new Tcc_GeneralInfoService();
            Tcc_GeneralInfo enttt = service.ReadOneInfo("ShenZhenShouFei", "Tcc_General");
            service.Dispose();
            StopTime = 0;
            HavePay = 0;
            int ShouFei = 1;
            //如果已经缴费时间不足表订单制表时间，则不再叠加时长

            if (enttt != null)
            {
                // This parse is outside the try, so a non-numeric setting throws to
                // GetSetTimeMoney, whose catch logs it.
                ShouFei = int.Parse(enttt.ParamData);
            }
            try
            {
                //首先先读出最后的交易时间
                string SQL = "select InTime,TimeLength,ChargeMoney,OutTime from Report_VehicleInOutInfo where VehicleNo = @VehicleNo";
                // The first part of the query takes this vehicle's out-records with a positive
                // ChargeMoney that left after OutTime.
                SQL += " and ChargeMoney > 0 and OutTime > '" + OutTime.ToString() + "'";
                SQL += " union ";
                // The second part adds central-payment records for the same vehicle and entry
                // time. They count only when the matching out-record is completed ('Out_OK'), and
                // they take that record's exit time.
                SQL += "select a.InTime,a.TimeLength,a.ChargeMoney,b.OutTime from Report_CenterChargeInfo a , dbo.Report_VehicleInOutInfo b";
                SQL += " where a.VehicleNo = b.VehicleNo and a.InTime = b.InTime and a.VehicleNo = @VehicleNo";
                SQL += " and a.ChargeMoney > 0 and b.OutTime > '" + OutTime.ToString() + "' and b.RecordType = 'Out_OK'";
                // The ORDER BY applies to the whole UNION. UNION also drops rows that are
                // identical in both parts, so one payment recorded in both places counts once.
                SQL += " order by InTime";
                System.Data.DataTable Utable = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, SQL, new SqlParameter[] { VehicleNoParameter(CarNoStr) });
                if (Utable != null)
                {
                    if (Utable.Rows.Count > 0)
                    {
                        // Copies each column into an array by parsing its string form. A null cell
                        // becomes an empty string that fails to parse, and the catch then leaves
                        // HavePay and StopTime at 0 and the result at the current time.
                        DateTime[] InTime = new DateTime[Utable.Rows.Count];
                        DateTime[] OutTime1 = new DateTime[Utable.Rows.Count];
                        Int64[] TimeLength = new Int64[Utable.Rows.Count];
                        decimal[] ChargeMoney = new decimal[Utable.Rows.Count];
                        string ADD = "";
                        for(int LL = 0;LL < Utable.Rows.Count;LL++)
                        {
                            ADD = Utable.Rows[LL]["InTime"].ToString();
                            InTime[LL] = System.DateTime.Parse(ADD);
                            ADD = Utable.Rows[LL]["OutTime"].ToString();
                            OutTime1[LL] = System.DateTime.Parse(ADD);
                            ADD = Utable.Rows[LL]["TimeLength"].ToString();
                            TimeLength[LL] = Int64.Parse(ADD);
                            ADD = Utable.Rows[LL]["ChargeMoney"].ToString();
                            ChargeMoney[LL] = decimal.Parse(ADD);
                        }


                        // From here the window logic matches FindLastPay: KK is the oldest record
                        // in the window, and the window moves forward whenever adding record MM
                        // would reach a day.
                        int KK = 0;
                        for (int MM = 0; MM < Utable.Rows.Count ; MM++)
                        {
                            if (MM == 0)
                            {
                                KK = MM;
                                LastTime = InTime[MM];
                                StopTime = TimeLength[MM];
                                HavePay = (long)(ChargeMoney[MM] * XSDmoneyDecimal);
                            }
                            else
                            {
                                // The summed parked minutes would reach 1440, so either restart at
                                // MM or drop record KK and add MM.
                                if (StopTime + TimeLength[MM] >= ONEDAYMINUTE)
                                {
                                    if (MM == (KK + 1))
                                    {
                                        LastTime = InTime[MM];
                                        StopTime = TimeLength[MM];
                                        HavePay = (long)(ChargeMoney[MM] * XSDmoneyDecimal);
                                        KK = MM;
                                    }
                                    else
                                    {
                                        // Sliding by one: the window now starts at the record
                                        // after KK, loses that record's minutes and money, and
                                        // gains those of MM.
                                        LastTime = InTime[KK + 1];
                                        StopTime = StopTime + TimeLength[MM] - TimeLength[KK];
                                        HavePay = HavePay + (long)(ChargeMoney[MM] * XSDmoneyDecimal) - (long)(ChargeMoney[KK] * XSDmoneyDecimal);
                                        KK++;
                                    }
                                }
                                else
                                {
                                    if (ShouFei == 1)
                                    {
                                        // With the setting at 1, an elapsed span of a day or more
                                        // from the window start to this record's exit also moves
                                        // the window.
                                        if (GetParkingTime(LastTime, OutTime1[MM]) >= ONEDAYMINUTE)
                                        {
                                            if (MM == (KK + 1))
                                            {
                                                LastTime = InTime[MM];
                                                StopTime = TimeLength[MM];
                                                HavePay = (long)(ChargeMoney[MM] * XSDmoneyDecimal);
                                                KK = MM;
                                            }
                                            else
                                            {
                                                LastTime = InTime[KK + 1];
                                                StopTime = StopTime + TimeLength[MM] - TimeLength[KK];
                                                HavePay = HavePay + (long)(ChargeMoney[MM] * XSDmoneyDecimal) - (long)(ChargeMoney[KK] * XSDmoneyDecimal);
                                                KK++;
                                            }
                                        }
                                        else
                                        {
                                            // Within a day on both counts, so this record's scaled
                                            // amount and minutes accumulate in the window.
                                            HavePay = HavePay + (long)(ChargeMoney[MM] * XSDmoneyDecimal);
                                            StopTime = StopTime + TimeLength[MM];
                                        }
                                    }
                                    else
                                    {
                                        HavePay = HavePay + (long)(ChargeMoney[MM] * XSDmoneyDecimal);
                                        StopTime = StopTime + TimeLength[MM];
                                    }
                                }
                            }
                        }
                    }

                    Utable = null;

                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return LastTime;
        }
        /// <summary>
        /// 普通固定金额计时收费
        /// </summary>
        /// <param name="chargeParam">收费参数</param>
        /// <param name="Car_In">进场时间</param>
        /// <param name="Car_Out">出场时间</param>
        /// <returns></returns>
        private long GetStandardMoney(byte[] chargeParam, DateTime Car_In, DateTime Car_Out)
        {
            // Hourly price table scheme: bytes 1-2 hold free minutes, byte 3 a flag, bytes 4-51
            // twenty-four hourly prices and bytes 52-53 the per-day cap.
            long Money = 0;
            long TP = 0;        // 停车时长
            long countTime = 0; // 统计时长
            bool IsShouFei = false; // 是否收费
            long FangFv = 0;        // 封顶费用

            long[] dTime = new long[24]; // 前24小时时长
            try
            {
                FangFv = chargeParam[52] * 256 + chargeParam[53]; // 封顶费用
                countTime = chargeParam[1] * 256 + chargeParam[2];   // 免费时长
                int i;
                int j = 4;
                for (i = 0; i < 24; i++)
                {
                    // dTime[i] is the price for a stay that ends in hour i+1, read from bytes 4+2i
                    // and 5+2i. The loop ends after byte 51.
                    dTime[i] = chargeParam[j] * 256 + chargeParam[j + 1];
                    j += 2;
                }
                // Flag 1 makes the free minutes only a grace period: a longer stay is charged from
                // entry. With any other value the free minutes are deducted first.
                if (chargeParam[3] == (byte)1)
                {
                    IsShouFei = true;
                }

                // A zero cap returns 0 whatever the stay, because all pricing sits inside this
                // check.
                if (FangFv > 0)
                {
                    TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                    // Stays within the free minutes are free in both flag modes.
                    if (TP <= countTime)
                    {
                        return 0;
                    }
                    if (!IsShouFei)
                    {
                        TP -= countTime;
                    }

                    if (TP > 0)
                    {
                        // Whole days are charged at the cap and the rest is priced by the hour it
                        // reaches. For example, 1530 minutes with a cap of 50 gives one day (50)
                        // plus 90 minutes. That reaches hour 2, so dTime[1] is added, limited to
                        // 50.
                        i = (int)(TP / ONEDAYMINUTE);
                        TP = TP % ONEDAYMINUTE;
                        Money = i * FangFv;
                        i = (int)(TP / 60);
                        TP = TP % 60;
                        if (TP > 0) i++;
                        i--;
                        // Each hourly price is itself limited to the per-day cap before being
                        // added.
                        if (dTime[i] > FangFv)
                        {
                            Money += FangFv;
                        }
                        else
                        {
                            Money += dTime[i];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return Money;
        }
        /// <summary>
        /// 一日一次固定金额收费
        /// </summary>
        /// <param name="chargeParam">收费参数</param>
        /// <param name="Car_In">进场时间</param>
        /// <param name="Car_Out">出场时间</param>
        /// <returns></returns>
        private long GetOneTimesMoney(byte[] chargeParam, DateTime Car_In, DateTime Car_Out,string CarNoStr)
        {
            // Fixed amount per period: bytes 4-5 hold the amount, 1-2 free minutes, 6-7 the mode
            // and 8-9 the period length in hours.
            long Money = 0;
            long countTime = 0;
            long UseTime = 0;
            long TimeType = 0;
            long TP = 0;
            long TempTime = 0;
            DateTime LastTime;
            int ccc = 0;
            try
            {
                UseTime = chargeParam[4] * 256 + chargeParam[5];   // 交易金额
                countTime = chargeParam[1] * 256 + chargeParam[2];   // 免费时长值
                TimeType = chargeParam[6] * 256 + chargeParam[7];  // 时长类型值
                TempTime = (chargeParam[8] * 256 + chargeParam[9]) * 60;  // 时长类型值
                // A period of 0 hours, which gives under 60 minutes, falls back to a full day of
                // 1440 minutes.
                if (TempTime < 60)
                {
                    TempTime = ONEDAYMINUTE;
                }
                TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                // Free minutes apply only when set. A stay within them is zeroed and costs
                // nothing, but a longer stay is charged from entry with no deduction.
                if ((countTime > 0) && (TP <= countTime))
                {
                    TP = 0;
                }

                if (TP > 0)
                {
                    switch (TimeType)
                    {
                        // Mode 0 charges per calendar day. It counts started days from midnight of
                        // the entry day, or from the next midnight if the vehicle already paid
                        // that day.
                        case 0:
                            // 同天收费
                            //是否手快离开
                            if (IsPayMoneyZero(Car_In, CarNoStr))
                            {
                                // Round-tripping through ToLongDateString and Parse drops the time
                                // of day, leaving midnight. Both steps use the current culture.
                                LastTime = System.DateTime.Parse(Car_In.AddDays(1).ToLongDateString());
                            }
                            else
                            {
                                LastTime = System.DateTime.Parse(Car_In.ToLongDateString());
                            }

                            // Example: entry 22:00 on day 1 and exit 02:00 on day 3 with no
                            // earlier payment gives 3000 minutes from midnight of day 1. That is 2
                            // days and 120 minutes, so 3 amounts. If the count start is not before
                            // the exit, no day is charged.
                            if (LastTime < Car_Out)
                            {
                                TP = GetParkingTime(LastTime, Car_Out);  // 停车时长
                                ccc = (int)(TP / ONEDAYMINUTE);
                                if ((TP % ONEDAYMINUTE) > 0)
                                {
                                    ccc++;
                                }
                            }
                            Money = UseTime * ccc;
                            break;
                        // Mode 1 charges per rolling period starting from the last stored charge.
                        // IsPayMoney24Hour returns that charge time plus one period, or the entry
                        // time when nothing is stored.
                        case 1:
                            //如果出场时间已经超出规定时间了，则480时间内不再收费
                            LastTime = IsPayMoney24Hour(Car_In, CarNoStr, TempTime);
            
                            // An exit before the paid window ends costs nothing and stores
                            // nothing.
                            if (LastTime <= Car_Out)
                            {
                                // Billing starts at whichever is later, the end of the paid window
                                // or the entry, and LastTime is aligned to that start.
                                if (LastTime > Car_In)
                                {
                                    Car_In = LastTime;
                                }
                                else
                                {
                                    LastTime = Car_In;
                                }

                                TP = GetParkingTime(Car_In, Car_Out);  // 停车时长

                                // Started periods are counted. For example, a 1440-minute period
                                // with entry 10:00 day 1 and exit 12:00 day 2 is 1560 minutes, so
                                // 2 periods.
                                ccc = (int)(TP /  TempTime);
                                TP = TP % TempTime;
                                if (TP > 0)
                                {
                                    ccc++;
                                }

                                Money = UseTime * ccc;

                                if (ccc > 0)
                                {
                                    // TempTime is reused as the offset to the last charged period,
                                    // so LastTime moves to that period's start: 10:00 on day 2 in
                                    // the example.
                                    TempTime = (ccc - 1) * TempTime;
                                    LastTime = LastTime.AddMinutes(TempTime);
                                }

                                if (Money > 0)
                                {
                                    // Stores the last period's start time and the amount charged,
                                    // so the next exit within that period is already covered.
                                    UpdateTempPayInfo(CarNoStr, LastTime,(int)Money);         // 更新24小时停车订单
                                }
                            }
                            break;
                        case 2:
                            // Mode 2 charges the amount once for any stay beyond the free minutes.
                            // Any other mode value leaves the amount at 0.
                            Money = UseTime;     // 月卡、临时卡
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return Money;
        }
        /// <summary>
        /// 昼夜固定金额计时收费
        /// </summary>
        /// <param name="chargeParam">收费参数</param>
        /// <param name="Car_In">进场时间</param>
        /// <param name="Car_Out">出场时间</param>
        /// <returns></returns>
        private long GetDaynightMoney(byte[] chargeParam, DateTime Car_In, DateTime Car_Out)
        {
            // Two-band day/night scheme. Bytes 4-11 hold two boundaries as hours and minutes. Each
            // band has its own unit length and price, cap, first-period price and length, and
            // minimum, and bytes 52-53 cap the amount for each day.
            long countTime = 0; // 免费时长
            long FFFF = 0;      // 封顶
            long TP = 0;        // 停车时长

            long zoomTotal = 0; // 时段金额合计
            long DaysMoney = 0; // 整日封顶金额
            long[] DayTime = new long[2];
            bool[] huafenFlag = new bool[2];    // 两个时段的首时长标识
            bool IsShouFei = false; // 是否收费

            // 首时长
            long[] DayP_HTime = new long[2];

            // 首时价
            long[] DayP_HPay = new long[2];

            // 单位时长
            long[] DayP_Time = new long[2];

            // 单位金额
            long[] DayP_Pay = new long[2];

            // 封顶
            long[] DayP_MaxMoney = new long[2];

            // 封底
            long[] DayP_MinPay = new long[2];

            long YY = 0;


            long howTime = 0;

            long DY1 = 0;
            long DY2 = 0;
            int CCC = 0;
            int CHAhua = 0;
            int DDDD = 0;

            long NextPayTime = 0;
            int NNNN = 0;
            long KKKK = 0;
            long HavePayTime = 0;
            long TempTime = 0;
            int ChargeTotal = 0;
            int ChargeNumber = 0;
            try
            {
                FFFF = chargeParam[52] * 256 + chargeParam[53];    // 封顶
                countTime = chargeParam[1] * 256 + chargeParam[2];    // 免费时长
                if (chargeParam[3] == (byte)1)  // 是否收费标志
                {
                    IsShouFei = true;
                }

                DayTime[0] = chargeParam[4] * 256 + chargeParam[5];    // 分段时间
                YY = chargeParam[6] * 256 + chargeParam[7];    // 分段时间
                DayTime[0] = DayTime[0] * 60 + YY;

                DayTime[1] = chargeParam[8] * 256 + chargeParam[9];   // 分段时间
                YY = chargeParam[10] * 256 + chargeParam[11];    // 分段时间
                DayTime[1] = DayTime[1] * 60 + YY;

                DayP_Time[0] = chargeParam[12] * 256 + chargeParam[13];    // 第1时段单位时长
                DayP_Pay[0] = chargeParam[14] * 256 + chargeParam[15];    // 第1时段单位金额
                DayP_Time[1] = chargeParam[16] * 256 + chargeParam[17];    // 第2时段单位时长
                DayP_Pay[1] = chargeParam[18] * 256 + chargeParam[19];    // 第2时段单位金额

                DayP_MaxMoney[0] = chargeParam[20] * 256 + chargeParam[21];    // 第1时段封顶
                DayP_MaxMoney[1] = chargeParam[22] * 256 + chargeParam[23];    // 第2时段封顶

                DayP_HPay[0] = chargeParam[24] * 256 + chargeParam[25];    // 第1时段首时价
                DayP_HPay[1] = chargeParam[26] * 256 + chargeParam[27];    // 第2时段首时价

                DayP_HTime[0] = chargeParam[28] * 256 + chargeParam[29];    // 第1时段首时长
                YY = chargeParam[30] * 256 + chargeParam[31];    // 第1时段首时长
                DayP_HTime[0] = DayP_HTime[0] * 60 + YY;

                DayP_HTime[1] = chargeParam[32] * 256 + chargeParam[33];    // 第2时段首时长
                YY = chargeParam[34] * 256 + chargeParam[35];    // 第2时段首时长
                DayP_HTime[1] = DayP_HTime[1] * 60 + YY;

                DayP_MinPay[0] = chargeParam[36] * 256 + chargeParam[37]; // 最小收费
                DayP_MinPay[1] = chargeParam[38] * 256 + chargeParam[39]; // 最小收费

                // PayModel selects how first-period prices are applied in the loops below.
                // PayNextTime is passed as PayNextFlag, so it decides whether prepaid minutes
                // carry across segments.
                ChargeTotal = PayHelper.PayModel();
                ChargeNumber = PayHelper.PayNextTime();

                TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                // Stays within the free minutes are free.
                if (TP <= countTime)
                {
                    return 0;
                }
                // 不是必须免费
                if (!IsShouFei)
                {
                    TP -= countTime;
                    if (countTime > 0)
                    {
                        // When free minutes are deducted, the entry moves forward by the same
                        // amount, so bands are measured from the end of the free time.
                        Car_In = Car_In.AddMinutes(countTime);
                    }
                }
                // a1 is the entry's minute of the day, Hour*60 + Minute. For example, 13:25 gives
                // 805. It serves as the running clock cursor below.
                Int64 a1 = Car_In.Hour * ONEDAYMINUTE / 24 + Car_In.Minute;  //分钟数
                // huafenFlag[k] says band k's first period has not yet been charged in this stay.
                huafenFlag[0] = true;
                huafenFlag[1] = true;


                //--------------------------------1天收费判断------------------
                //-------被划分固定时间内（与方案收费时间点重合）                
                DaysMoney = 0;
                // With a daily cap, each whole 24 hours is charged at the cap and only the rest
                // walks through the bands. For example, 1600 minutes with a cap of 30 gives 30
                // plus 160 minutes. Full days also clear both first-period flags.
                if (FFFF > 0)
                {
                    DY1 = (Int64)(TP / ONEDAYMINUTE);
                    TP = TP % ONEDAYMINUTE;
                    if (DY1 > 0)
                    {
                        CCC = (int)FFFF;
                        DaysMoney = DY1 * CCC;

                        huafenFlag[0] = false;
                        huafenFlag[1] = false;
                    }
                }



                //----把位置调换
                if ((DayTime[0] != DayTime[1]) && DayTime[1] == 0)
                {
                    DayTime[1] = ONEDAYMINUTE;
                }
                NNNN = 0;
                // The boundaries are sorted so DayTime[0] <= DayTime[1], and NNNN records a swap.
                // Band k always covers the span that starts at its own configured boundary.
                // Example: 20:00 and 08:00 become 480 and 1200 with NNNN 1, so 08:00-20:00 uses
                // band 1 and the rest uses band 0.
                if (DayTime[0] > DayTime[1])
                {
                    DY2 = DayTime[0];
                    DayTime[0] = DayTime[1];
                    DayTime[1] = DY2;
                    NNNN = 1;
                }
                CCC = 0;
                CHAhua = 0;
                howTime = 0;
                NextPayTime = 0;
                KKKK = 0;

                // Each loop pass walks three segments: a1 to DayTime[0], DayTime[0] to DayTime[1],
                // and DayTime[1] to the next day's DayTime[0]. Each segment is priced, limited to
                // its band's cap and minimum, and then a1 wraps into the day. The cases differ
                // only in how first-period prices are charged.
                switch (ChargeTotal)
                {
                    case 1:
                        // Mode 1: the first period is charged once per stay, in the first segment
                        // reached. Both flags are cleared there, so no other band adds a
                        // first-period price.
                        while (TP > 0)
                        {
                            if (a1 < DayTime[0])
                            {
                                KKKK = 0;
                                // Minutes before the first sorted boundary belong to the band that
                                // starts at the later boundary, which is band 1-NNNN.
                                DDDD = 1-NNNN;
                                if (huafenFlag[DDDD])
                                {
                                    // The first-period price is taken here and its minutes
                                    // skipped. Because the flag is now false, GetPayTimeMoney
                                    // bills the rest of the segment in units only.
                                    KKKK = DayP_HPay[DDDD];
                                    TP -= DayP_HTime[DDDD];
                                    a1 += DayP_HTime[DDDD];
                                    huafenFlag[0] = false;
                                    huafenFlag[1] = false;
                                }

                                if (a1 < DayTime[0] && TP > 0)
                                {
                                    // CCC is the part of the remaining stay inside this segment:
                                    // up to the boundary, or all of TP if the stay ends sooner.
                                    if (a1 + TP > DayTime[0])
                                    {
                                        CCC = (int)(DayTime[0] - a1);
                                    }
                                    else
                                    {
                                        CCC = (int)TP;
                                    }
                                    HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                    DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                    KKKK += HavePayTime;
                                    // The segment's total, first period included, is limited to
                                    // the band's cap and then raised to the band's minimum.
                                    if (KKKK > DayP_MaxMoney[DDDD])
                                    {
                                        KKKK = (int)DayP_MaxMoney[DDDD];
                                    }
                                    if (KKKK < DayP_MinPay[DDDD])
                                    {
                                        KKKK = (int)DayP_MinPay[DDDD];
                                    }
                                    // The cursor moves to the boundary plus any prepaid minutes,
                                    // and TP drops by the billed and prepaid minutes. For example,
                                    // 100 minutes billed in 30-minute units leaves 20 prepaid, so
                                    // the next segment starts 20 minutes after the boundary.
                                    a1 = DayTime[0] + NextPayTime;
                                    TP = TP - CCC - NextPayTime;
                                }
                                // howTime collects the outer segments and CHAhua the middle one.
                                // Only their sum is used at the end.
                                howTime += KKKK;
                            }

                            if (TP > 0 && a1 < DayTime[1])
                            {
                                KKKK = 0;
                                // Minutes between the two boundaries belong to band NNNN.
                                DDDD = NNNN;
                                if (huafenFlag[DDDD])
                                {
                                    KKKK = DayP_HPay[DDDD];
                                    TP -= DayP_HTime[DDDD];
                                    a1 += DayP_HTime[DDDD];
                                    huafenFlag[0] = false;
                                    huafenFlag[1] = false;
                                }

                                if (TP > 0 && a1 < DayTime[1])
                                {
                                    if (a1 + TP > DayTime[1])
                                    {
                                        CCC = (int)(DayTime[1] - a1);
                                    }
                                    else
                                    {
                                        CCC = (int)TP;
                                    }
                                    HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                    DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                    KKKK += HavePayTime;
                                    if (KKKK > DayP_MaxMoney[DDDD])
                                    {
                                        KKKK = (int)DayP_MaxMoney[DDDD];
                                    }
                                    if (KKKK < DayP_MinPay[DDDD])
                                    {
                                        KKKK = (int)DayP_MinPay[DDDD];
                                    }
                                    a1 = DayTime[1] + NextPayTime;
                                    TP = TP - CCC - NextPayTime;
                                }
                                CHAhua += (int)KKKK;
                            }

                            // The third segment runs from the later boundary to the earlier
                            // boundary on the next day, so its end is 1440 plus DayTime[0].
                            TempTime = ONEDAYMINUTE + DayTime[0];
                            if (TP > 0 && a1 < TempTime)
                            {
                                KKKK = 0;
                                DDDD = 1 - NNNN;
                                if (huafenFlag[DDDD])
                                {
                                    KKKK = DayP_HPay[DDDD];
                                    TP -= DayP_HTime[DDDD];
                                    a1 += DayP_HTime[DDDD];
                                    huafenFlag[0] = false;
                                    huafenFlag[1] = false;
                                }

                                if (TP > 0 && a1 < TempTime)
                                {
                                    // Here the test uses >= so a stay ending exactly at the next
                                    // day's boundary is billed in full within this segment.
                                    if (a1 + TP >= TempTime)
                                    {
                                        CCC = (int)(TempTime - a1);
                                    }
                                    else
                                    {
                                        CCC = (int)TP;
                                    }
                                    HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                    DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                    KKKK += HavePayTime;
                                    if (KKKK > DayP_MaxMoney[DDDD])
                                    {
                                        KKKK = (int)DayP_MaxMoney[DDDD];
                                    }
                                    if (KKKK < DayP_MinPay[DDDD])
                                    {
                                        KKKK = (int)DayP_MinPay[DDDD];
                                    }
                                    TP = TP - CCC - NextPayTime;
                                    a1 = DayTime[0] + NextPayTime;
                                }
                                howTime += KKKK;
                            }

                            // Wraps the cursor back into 0-1439 so the next pass starts with the
                            // first segment of the following day.
                            a1 = a1 % ONEDAYMINUTE;

                        }
                        break;
                    case 2:
                        // Mode 2: each band's first period is charged once per stay, the first
                        // time that band is entered. Only that band's flag is cleared.
                        while (TP > 0)
                        {
                            if (a1 < DayTime[0])
                            {
                                DDDD = 1-NNNN;
                                KKKK = 0;
                                if (huafenFlag[DDDD])
                                {
                                    KKKK = DayP_HPay[DDDD];
                                    TP -= DayP_HTime[DDDD];
                                    a1 += DayP_HTime[DDDD];
                                    // Clearing only this band's flag means entering the other band
                                    // later still adds its own first-period price once.
                                    huafenFlag[DDDD] = false;
                                }

                                if (TP > 0 && a1 < DayTime[0])
                                {
                                    if (a1 + TP > DayTime[0])
                                    {
                                        CCC = (int)(DayTime[0] - a1);
                                    }
                                    else
                                    {
                                        CCC = (int)TP;
                                    }
                                    HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                    DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                    KKKK += HavePayTime;
                                    if (KKKK > DayP_MaxMoney[DDDD])
                                    {
                                        KKKK = (int)DayP_MaxMoney[DDDD];
                                    }
                                    if (KKKK < DayP_MinPay[DDDD])
                                    {
                                        KKKK = (int)DayP_MinPay[DDDD];
                                    }
                                    // Same cursor and time step as mode 1: to the boundary plus
                                    // prepaid minutes.
                                    a1 = DayTime[0] + NextPayTime;
                                    TP = TP - CCC - NextPayTime;
                                }
                                howTime += KKKK;
                            }

                            // The middle segment uses band NNNN, and its first-period price is
                            // added on first entry to that band.
                            if (TP > 0 && a1 < DayTime[1])
                            {
                                DDDD = NNNN;
                                KKKK = 0;
                                if (huafenFlag[DDDD])
                                {
                                    KKKK = DayP_HPay[DDDD];
                                    TP -= DayP_HTime[DDDD];
                                    a1 += DayP_HTime[DDDD];
                                    huafenFlag[DDDD] = false;
                                }

                                if (TP > 0 && a1 < DayTime[1])
                                {
                                    if (a1 + TP > DayTime[1])
                                    {
                                        CCC = (int)(DayTime[1] - a1);
                                    }
                                    else
                                    {
                                        CCC = (int)TP;
                                    }
                                    HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                    DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                    KKKK += HavePayTime;
                                    if (KKKK > DayP_MaxMoney[DDDD])
                                    {
                                        KKKK = (int)DayP_MaxMoney[DDDD];
                                    }
                                    if (KKKK < DayP_MinPay[DDDD])
                                    {
                                        KKKK = (int)DayP_MinPay[DDDD];
                                    }
                                    a1 = DayTime[1] + NextPayTime;
                                    TP = TP - CCC - NextPayTime;
                                }
                                CHAhua += (int)KKKK;
                            }

                            TempTime = ONEDAYMINUTE + DayTime[0];
                            if (TP > 0 && a1 < TempTime)
                            {
                                DDDD = 1 - NNNN;
                                KKKK = 0;
                                if (huafenFlag[DDDD])
                                {
                                    // In this segment the first-period price is added to howTime
                                    // directly rather than to KKKK.
                                    howTime += DayP_HPay[DDDD];
                                    TP -= DayP_HTime[DDDD];
                                    a1 += DayP_HTime[DDDD];
                                    huafenFlag[DDDD] = false;
                                }

                                if (TP > 0 && a1 < TempTime)
                                {
                                    if (a1 + TP >= TempTime)
                                    {
                                        CCC = (int)(TempTime - a1);
                                    }
                                    else
                                    {
                                        CCC = (int)TP;
                                    }
                                    HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                    DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                    KKKK += HavePayTime;
                                    if (KKKK > DayP_MaxMoney[DDDD])
                                    {
                                        KKKK = (int)DayP_MaxMoney[DDDD];
                                    }
                                    if (KKKK < DayP_MinPay[DDDD])
                                    {
                                        KKKK = (int)DayP_MinPay[DDDD];
                                    }
                                    TP = TP - CCC - NextPayTime;
                                    a1 = DayTime[0] + NextPayTime;
                                }
                                howTime += KKKK;
                            }
                            a1 = a1 % ONEDAYMINUTE;
                        }
                        break;
                    case 3:
                        // Mode 3: nothing is taken in advance. GetPayTimeMoney applies the first
                        // period itself when the band's flag is still set, and the flag is cleared
                        // afterwards, so each band charges its first period once per stay.
                        while (TP > 0)
                        {
                            if (a1 < DayTime[0])
                            {
                                DDDD = 1-NNNN;
                                if ((TP + a1) > DayTime[0])
                                {
                                    CCC = (int)(DayTime[0] - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }

                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                // In these modes the limits apply to each segment's full amount,
                                // first period included.
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                howTime += HavePayTime;
                                // Cleared after pricing, so the band's next segment on a later day
                                // is billed in units only.
                                huafenFlag[DDDD] = false;
                                a1 = DayTime[0] + NextPayTime;
                                TP = TP - CCC - NextPayTime;
                            }

                            if ((TP > 0) && (a1 < DayTime[1]))
                            {
                                DDDD = NNNN;
                                if ((TP + a1) > DayTime[1])
                                {
                                    CCC = (int)(DayTime[1] - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                huafenFlag[DDDD] = false;
                                CHAhua += (int)HavePayTime;
                                a1 = DayTime[1] + NextPayTime;
                                TP = TP - CCC - NextPayTime;
                            }

                            TempTime = ONEDAYMINUTE + DayTime[0];
                            if ((TP > 0) && (a1 < TempTime))
                            {
                                DDDD = 1 - NNNN;
                                if ((TP + a1) >= TempTime)
                                {
                                    CCC = (int)(TempTime - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                howTime += HavePayTime;
                                huafenFlag[DDDD] = false;
                                TP = TP - CCC - NextPayTime;
                                a1 = DayTime[0] + NextPayTime;
                            }

                            a1 = a1 % ONEDAYMINUTE;
                        }
                        break;
                    case 4:
                        // Mode 4 passes true for the first-period flag on every segment, so each
                        // segment in each band starts with its band's first-period price, even on
                        // later days.
                        while (TP > 0)
                        {
                            if (a1 < DayTime[0])
                            {
                                DDDD = 1 - NNNN;
                                if ((TP + a1) > DayTime[0])
                                {
                                    CCC = (int)(DayTime[0] - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], true, ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                howTime += HavePayTime;
                                // This flag is cleared but never read in this mode, because every
                                // call passes true.
                                huafenFlag[DDDD] = false;

                                a1 = DayTime[0] + NextPayTime;
                                TP = TP - CCC - NextPayTime;
                            }

                            if ((TP > 0) && (a1 < DayTime[1]))
                            {
                                DDDD = NNNN;
                                if ((TP + a1) > DayTime[1])
                                {
                                    CCC = (int)(DayTime[1] - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], true, ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                huafenFlag[DDDD] = false;
                                CHAhua += (int)HavePayTime;

                                a1 = DayTime[1] + NextPayTime;
                                TP = TP - CCC - NextPayTime;
                            }

                            TempTime = ONEDAYMINUTE + DayTime[0];
                            if ((TP > 0) && (a1 < TempTime))
                            {
                                DDDD = 1 - NNNN;
                                if ((TP + a1) >= TempTime)
                                {
                                    CCC = (int)(TempTime - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], true, ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                howTime += HavePayTime;
                                huafenFlag[DDDD] = false;
                                TP = TP - CCC - NextPayTime;
                                a1 = DayTime[0] + NextPayTime;
                            }

                            a1 = a1 % ONEDAYMINUTE;
                        }
                        break;
                    default:
                        // Any other mode value: the first segment of the stay charges its band's
                        // first period, and both flags are then cleared. After that every segment
                        // is billed in units only.
                        while (TP > 0)
                        {
                            if (a1 < DayTime[0])
                            {
                                DDDD = 1 - NNNN;
                                if ((TP + a1) > DayTime[0])
                                {
                                    CCC = (int)(DayTime[0] - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                howTime += HavePayTime;
                                // Clearing both flags after any segment means no later band sees a
                                // first-period price.
                                huafenFlag[0] = false;
                                huafenFlag[1] = false;

                                a1 = DayTime[0] + NextPayTime;
                                TP = TP - CCC - NextPayTime;
                            }

                            if ((TP > 0) && (a1 < DayTime[1]))
                            {
                                if ((TP + a1) > DayTime[1])
                                {
                                    CCC = (int)(DayTime[1] - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                // Here the band is picked after the segment length, which is
                                // equivalent because DDDD is only used in the call below.
                                DDDD = NNNN;
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                CHAhua += (int)HavePayTime;

                                huafenFlag[0] = false;
                                huafenFlag[1] = false;
                                a1 = DayTime[1] + NextPayTime;
                                TP = TP - CCC - NextPayTime;
                            }

                            TempTime = ONEDAYMINUTE + DayTime[0];
                            if ((TP > 0) && (a1 < TempTime))
                            {
                                if ((TP + a1) >= TempTime)
                                {
                                    CCC = (int)(TempTime - a1);
                                }
                                else
                                {
                                    CCC = (int)TP;
                                }
                                DDDD = 1 - NNNN;
                                HavePayTime = GetPayTimeMoney(CCC, DayP_HTime[DDDD], DayP_HPay[DDDD],
                                DayP_Time[DDDD], DayP_Pay[DDDD], huafenFlag[DDDD], ref NextPayTime, ChargeNumber);
                                if (HavePayTime > DayP_MaxMoney[DDDD])
                                {
                                    HavePayTime = (int)DayP_MaxMoney[DDDD];
                                }
                                if (HavePayTime < DayP_MinPay[DDDD])
                                {
                                    HavePayTime = (int)DayP_MinPay[DDDD];
                                }
                                howTime += HavePayTime;

                                huafenFlag[0] = false;
                                huafenFlag[1] = false;
                                TP = TP - CCC - NextPayTime;
                                a1 = DayTime[0] + NextPayTime;
                            }

                            a1 = a1 % ONEDAYMINUTE;
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }

            // An exception inside the loops still reaches this sum, with whatever segment amounts
            // were reached. The combined segments are limited by the daily cap and then added to
            // the whole-day charges. For example, one day at 30 plus segments totalling 40 gives
            // 30 + 30 = 60.
            zoomTotal = CHAhua + howTime;
            if ((FFFF > 0) && (zoomTotal > FFFF))
            {
                zoomTotal = FFFF;
            }

            DaysMoney += zoomTotal;
            return DaysMoney;
        }
        /// <summary>
        /// 计算使用时长金额
        /// </summary>
        /// <param name="chargeParam">收费参数</param>
        /// <param name="Car_In">进场时间</param>
        /// <param name="Car_Out">出场时间</param>
        /// <returns></returns>
        private long GetUseTimeMoney(byte[] chargeParam, DateTime Car_In, DateTime Car_Out)
        {
            // First-period-plus-units pricing. Bytes 4-5 hold the unit length, 6-7 the unit price,
            // 8-9 the first-period price and 10-13 the first period in hours and minutes.
            // GetSetTimeMoney uses it when no cap is set.
            long Money = 0;
            long countTime = 0; // 免费时长
            long UseUnitTime = 0;    // 单位时长
            long UseUnitPay = 0;     // 单位金额
            long OwnTime = 0;   // 首时长
            long TP = 0;        // 停车时长
            bool IsShouFei = false; // 是否收费
            long FirstMoney = 0;    // 首时金额
            int UseNumTotal = 0;
            try
            {
                UseUnitTime = chargeParam[4] * 256 + chargeParam[5];     // 单位时长
                UseUnitPay = chargeParam[6] * 256 + chargeParam[7];     // 单位金额
                countTime = chargeParam[1] * 256 + chargeParam[2];     // 免费时长
                OwnTime = chargeParam[10] * 256 + chargeParam[11];   // 首时长（小时）
                decimal a = chargeParam[12] * 256 + chargeParam[13];   // 首时长（分钟）
                FirstMoney = chargeParam[8] * 256 + chargeParam[9];    // 首金额

                OwnTime = OwnTime * 60 + (long)a;  // 首时长
                if (chargeParam[3] == (byte)1)
                {
                    IsShouFei = true;
                }

                Money = 0;
                TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                // Stays within the free minutes are free. Flag byte 3 set to 1 charges a longer
                // stay from entry without deducting them.
                if (TP <= countTime)
                {
                    return 0;
                }

                if (!IsShouFei)
                {
                    TP -= countTime;
                }


                // A zero unit length makes the whole charge 0, even if a first-period price is
                // set.
                if ((TP > 0) && (UseUnitTime > 0))
                {
                    // The first-period price is charged whenever time remains, even if the stay is
                    // shorter than the first period.
                    TP -= OwnTime;
                    Money = FirstMoney;
                    if ((TP > 0) && (UseUnitTime > 0))
                    {
                        // Example: 150 minutes with a 60-minute first period at 10 and 30-minute
                        // units at 3 leaves 90 minutes. That is 3 units, so 10 + 9 = 19.
                        UseNumTotal = (int)(TP / UseUnitTime);

                        TP = TP % UseUnitTime;

                        if (TP > 0)
                        {
                            UseNumTotal++;
                        }
                        Money += UseUnitPay * UseNumTotal;
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return Money;
        }

        /// <summary>
        /// 设置时间计时收费
        /// </summary>
        /// <param name="chargeParam">收费参数</param>
        /// <param name="Car_In">进场时间</param>
        /// <param name="Car_Out">出场时间</param>
        /// <returns></returns>
        private long GetSetTimeMoney(byte[] chargeParam, DateTime Car_In, DateTime Car_Out, string CarNoStr)
        {
            // Capped timed charging. Bytes 52-53 hold the cap, 14-15 a cross-day surcharge and
            // 16-17 the mode. A zero cap falls back to GetUseTimeMoney. Modes 0-3 differ in how
            // days and earlier payments count against the cap.
            long Money = 0;
            long countTime = 0; // 免费时长
            long TP = 0;        // 停车时长
            long UnitPay = 0;   // 单位金额
            long HeadTime = 0;  // 首时长
            long HeadPay = 0;   // 首时金额
            long UnitTime = 0;  // 单位时长
            long TempMoney = 0; // 本段金额

            long FangDingPay = 0;   // 封顶金额
            bool IsShouFei = false; // 是否收费
            // Starts true so the first priced slice in modes 2 and 3 includes the first period. It
            // is cleared once that slice is charged.
            bool HeadFlag = true;   // 首时长标识
            long Time2Start = 0;    // 跨日附加金额
            long Time2End = 0;      // 计费方式

            // The cross-day surcharge in mode 0 applies only when this value is 0.
            long T_Zero = PayHelper.ZeroMoney();// 无车出场 不算跨下一个日计费时长

            long PayNextOut = 0;    // 下次收费时间

            int HCCC = 0;
            DateTime NextTime;
            int CHAhua = 0;

            try
            {

                FangDingPay = chargeParam[52] * 256 + chargeParam[53];     // 封顶金额
                UnitTime = chargeParam[4] * 256 + chargeParam[5];    // 单位时长
                UnitPay = chargeParam[6] * 256 + chargeParam[7];    // 单位金额

                countTime = chargeParam[1] * 256 + chargeParam[2];    // 免费时长
                HeadTime = chargeParam[10] * 256 + chargeParam[11];   // 首时长（小时）
                decimal a = chargeParam[12] * 256 + chargeParam[13];   // 首时长（分钟）
                HeadTime = HeadTime * 60 + (long)a;
                HeadPay = chargeParam[8] * 256 + chargeParam[9];     // 首时价

                if (chargeParam[3] == (byte)1)
                {
                    IsShouFei = true;
                }

                Time2Start = chargeParam[14] * 256 + chargeParam[15];    // 跨日附加金额
                Time2End = chargeParam[16] * 256 + chargeParam[17];    // 计费方式
               

                if (FangDingPay == 0)
                {
                  
                    Money = GetUseTimeMoney(chargeParam, Car_In, Car_Out);
                }
                else
                {
                  
                    switch ((int)Time2End)
                    {
                        case 0:
                            // Mode 0: each whole 24 hours costs the cap. A shorter stay is priced
                            // with its first period and units, limited to the cap.
                            TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                            if (TP <= countTime)
                            {
                                return 0;
                            }
                            if (!IsShouFei)
                            {
                                TP -= countTime;
                            }

                            if (TP <= 0)
                            {
                                break;
                            }


                            HCCC = (int)(TP / ONEDAYMINUTE);

                            if (HCCC > 0)
                            {
                                // Whole days take the cap each. Only the remainder is priced in
                                // units, without a first period.
                                Money = FangDingPay * HCCC;
                                TP = TP % ONEDAYMINUTE;
                            }
                            else
                            {
                                // Without a whole day, the first period's minutes are removed. A
                                // stay within them stops at the break below with just the
                                // first-period price.
                                TP -= HeadTime;
                                Money = HeadPay;
                            }
                            if (TP <= 0)
                            {
                                break;
                            }
                            // Example: 150 minutes with a 60-minute first period at 10, 60-minute
                            // units at 5 and a cap of 40 gives 2 units costing 10. The
                            // first-period price is moved into TempMoney, giving 20 before the
                            // cap.
                            TempMoney = GetPayTimeMoney(TP, UnitTime, UnitPay);
                            if (HCCC == 0)
                            {
                                TempMoney += HeadPay;
                                Money = 0;
                            }
                            // The surcharge applies when the exit's time of day is not later than
                            // the entry's, that is, when the stay crossed midnight. For example,
                            // entry 22:00 and exit 06:00 compare 79200 >= 21600 seconds.
                            if (Time2Start > 0 && TP > 0)
                            {
                                long InSecond = Car_In.Hour * 3600 + Car_In.Minute * 60 + Car_In.Second;
                                long OutSecond = Car_Out.Hour * 3600 + Car_Out.Minute * 60 + Car_Out.Second;
                                if (InSecond >= OutSecond && T_Zero == 0)
                                {
                                    TempMoney += Time2Start;
                                }
                            }
                            // The remainder's amount, surcharge included, is limited to one cap
                            // before being added to the whole-day charges.
                            if (TempMoney > FangDingPay)
                            {
                                TempMoney = FangDingPay;
                            }
                            Money += TempMoney;
                            break;
                        case 1:
                            TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                            // Mode 1: a stay of a day or more pays the cap for each whole day, and
                            // the entry moves forward by those days. The remainder is priced by
                            // GetMoneyBytime with its first period, limited to one cap, unless it
                            // is within the free minutes.
                            CHAhua = (int)TP;
                            if (CHAhua >= ONEDAYMINUTE)
                            {
                                HCCC = CHAhua / ONEDAYMINUTE;
                                Money = HCCC * FangDingPay;
                                Car_In = Car_In.AddDays(HCCC);
                                TP = TP % ONEDAYMINUTE;
                                if (TP <= countTime)
                                {
                                    TP = 0;
                                }
                                if (TP <= 0)
                                {
                                    break;
                                }
                                // Because Car_In was moved by the whole days, this prices only the
                                // remaining part of the stay.
                                Int64 Yy = GetMoneyBytime(chargeParam, Car_In, Car_Out, true);
                                if (Yy > FangDingPay)
                                {
                                    Yy = FangDingPay;
                                }
                                Money = Money + Yy;
                            }
                            else
                            {
                                // Under a day, a stay within the free minutes is free, and a
                                // longer one is priced without deducting them.
                                if (TP <= countTime)
                                {
                                    TP = 0;
                                }
                                if (TP <= 0)
                                {
                                    break;
                                }
                                Int64 PayNetTime = 0;
                                Int64 NewYy = 0;
                                Int64 Yy = 0;
                                // Looks at paid records that left during the 24 hours before this
                                // exit. FindLastPay_New returns the start of its window and that
                                // window's paid amount and parked minutes.
                                DateTime ChaTime = Car_Out.AddDays(-1);
                                DateTime LastTime = FindLastPay_New(ChaTime, CarNoStr, ref NewYy, ref PayNetTime);
                                // A window starting before that 24-hour mark means the earlier
                                // payments do not count, so this stay is priced fresh up to one
                                // cap. With no records the current time comes back, which normally
                                // skips this branch and leaves nothing paid.
                                if (ChaTime > LastTime)
                                {
                                    Yy = GetMoneyBytime(chargeParam, Car_In, Car_Out, true);
                                    if (Yy > FangDingPay)
                                    {
                                        Yy = FangDingPay;
                                    }
                                    Money = Yy;
                                    break;
                                }

                                // PayNetTime here holds the window's summed parked minutes. A full
                                // day of them means the window is used up, so this stay is priced
                                // fresh.
                                if (PayNetTime >= ONEDAYMINUTE)
                                {
                                    Yy = GetMoneyBytime(chargeParam, Car_In, Car_Out, true);
                                    if (Yy > FangDingPay)
                                    {
                                        Yy = FangDingPay;
                                    }
                                    Money = Yy;
                                    break;
                                }
                                // The cap is already paid within the window, so this exit costs
                                // nothing.
                                if (NewYy >= FangDingPay)
                                {
                                    break;
                                }
                                Int64 TUUU = GetMoneyBytime(chargeParam, Car_In, Car_Out, true);
                                // Only the part still under the cap is charged. For example, a cap
                                // of 40 with 30 already paid and 25 for this stay gives 10.
                                Yy = NewYy + TUUU;
                                if (Yy > FangDingPay)
                                {
                                    Yy = FangDingPay - NewYy;
                                }
                                else
                                {
                                    Yy = TUUU;
                                }
                                Money = Yy;
                                break;
                            }
                            break;
                        case 2:
                        case 3:
                            // Modes 2 and 3 use the stored charge time and paid amount: mode 2
                            // works with rolling 24-hour windows, and mode 3 with calendar days
                            // starting at midnight.
                            TP = GetParkingTime(Car_In, Car_Out);  // 停车时长
                            if (TP <= countTime)
                            {
                                return 0;
                            }
                            if (!IsShouFei)
                            {
                                TP -= countTime;
                                // Deducting free minutes also moves the entry, so every window is
                                // measured from the end of the free time.
                                Car_In = Car_In.AddMinutes(countTime);
                            }
                            if (TP <= 0)
                            {
                                return 0;
                            }
                            // PayTime keeps the total chargeable minutes for the overall cap at
                            // the end. Free slices are subtracted from it below.
                            Int64 PayTime = TP;
                            int PayNext = PayHelper.PayNextTime();


                            int PayMoney = 0;
                            // TTime is the last stored charge time, or the entry if none is
                            // stored, and PayMoney the amount already paid in that window.
                            DateTime TTime = IsPayMoney24HourNew(Car_In, CarNoStr, ref PayMoney);
                            if (Time2End == 3)
                            {
                                // Mode 3 drops the time of day, so the paid window runs from that
                                // day's midnight.
                                TTime = System.DateTime.Parse(TTime.ToString("yyyy-MM-dd 00:00:00"));
                            }
                            // A stored charge time after the exit means this stay is already
                            // covered.
                            if (TTime > Car_Out)
                            {
                                return 0;
                            }
                            DateTime YccCar = TTime.AddDays(1);
                            // The entry falls after the paid window, so a new window starts at the
                            // entry. Mode 2 ends it one day later, mode 3 at the next midnight,
                            // and nothing counts as paid yet.
                            if (Car_In >= YccCar)
                            {
                                PayMoney = 0;
                                if (Time2End == 3)
                                {
                                    YccCar = System.DateTime.Parse(Car_In.AddDays(1).ToString("yyyy-MM-dd 00:00:00"));
                                }
                                else
                                {
                                    YccCar = Car_In.AddDays(1);
                                }
                                TTime = Car_In;
                            }
                            else
                            {
                                // Otherwise billing starts at the later of the entry and the
                                // stored charge time.
                                if (TTime > Car_In)
                                {
                                    Car_In = TTime;
                                }
                            }
                            Money =0;
                            Int64 MMMMoney = 0;

                            // The first slice ends at whichever comes first, the window end or the
                            // exit.
                            if (YccCar > Car_Out)
                            {
                                YccCar = Car_Out;
                            }

                            TP = GetParkingTime(Car_In, YccCar);
                            if (Time2End == 3)
                            {
                                Car_In = YccCar;
                            }
                            else
                            {
                                // Mode 2 moves the cursor by the slice length. Mode 3 jumps to the
                                // window end, which is the next midnight.
                                Car_In = Car_In.AddMinutes(TP);
                            }

                            if (TP > 0)
                            {
                                // While the window is under the cap, the slice is priced with its
                                // first period and topped up only to the cap. For example, a cap
                                // of 40 with 30 paid and a slice worth 25 gives 10.
                                if (PayMoney < FangDingPay)
                                {
                                    MMMMoney = GetPayTimeMoney(TP, HeadTime, HeadPay, UnitTime, UnitPay, HeadFlag, ref PayNextOut, PayNext);
                                    if (MMMMoney > FangDingPay)
                                    {
                                        MMMMoney = FangDingPay;
                                    }
                                    if (MMMMoney + PayMoney > FangDingPay)
                                    {
                                        MMMMoney = FangDingPay - PayMoney;
                                    }
                                    Money = MMMMoney;
                                    PayMoney += (int)MMMMoney;
                                    HeadFlag = false;
                                }
                                else
                                {
                                    // The window already paid the cap, so the slice is free and
                                    // its minutes drop out of the overall cap's day count.
                                    PayTime -= TP;
                                }
                            }
                            // Any prepaid minutes from the first slice are skipped before the rest
                            // of the stay is priced.
                            NextTime = Car_In.AddMinutes(PayNextOut);
                            if (NextTime < Car_Out)
                            {
                                TP = GetParkingTime(NextTime, Car_Out);
                                if (TP > 0)
                                {
                                    TTime = Car_In;
                                    // Whole days after the first slice cost the cap each, and
                                    // TTime moves by those days to become the stored charge time.
                                    HCCC = (int)(TP / ONEDAYMINUTE);
                                    TP = TP % ONEDAYMINUTE;

                                    if (HCCC > 0)
                                    {
                                        Money += HCCC * FangDingPay;
                                        PayMoney = (int)FangDingPay;
                                        TTime = TTime.AddDays(HCCC);
                                        HeadFlag = false;
                                    }

                                    if (TP > 0)
                                    {

                                        // PayMoney becomes the amount for the last partial day,
                                        // limited to the cap. It is stored as paid in the window
                                        // that starts at TTime.
                                        PayMoney = (int)GetPayTimeMoney(TP, HeadTime, HeadPay, UnitTime, UnitPay, HeadFlag, ref PayNextOut, PayNext);
                                        if (PayMoney > FangDingPay)
                                        {
                                            PayMoney = (int)FangDingPay;
                                        }
                                        Money += PayMoney;
                                    }
                                }
                            }

                            if (PayTime > 0)
                            {
                                // The total is limited to one cap per started day of chargeable
                                // time. For example, 1500 minutes is 2 days, so at most twice the
                                // cap.
                                HCCC = (int)(PayTime / ONEDAYMINUTE);
                                PayTime = PayTime % ONEDAYMINUTE;
                                if (PayTime > 0)
                                {
                                    HCCC++;
                                }
                                FangDingPay = FangDingPay * HCCC;
                                if (Money > FangDingPay)
                                {
                                    Money = FangDingPay;
                                }
                            }
                            if (Money > 0)
                            {
                                // Stores the window start and paid amount, so a later exit within
                                // the same window is charged only up to the cap.
                                UpdateTempPayInfo(CarNoStr, TTime, PayMoney);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return Money;
          
        }

        /// <summary>
        /// 通用方案的计费方法用于主进程计费
        /// </summary>
        /// <param name="chargeID">收费方案ID</param>
        /// <param name="CarNoStr">车牌号</param>
        /// <param name="InTime">进场时间</param>
        /// <param name="OutTime">出场时间</param>
        /// <returns Money>收费总额</returns>
        public long GetCardMoneyByTime(Guid chargeID, string CarNoStr, DateTime InTime, DateTime OutTime)
        {
            // Loads the tariff by ID and dispatches on its first byte: 0 the price table, 1 fixed
            // per-period, 2 day/night, 3 capped timed, any other value the price table. It does
            // not set XSDmoneyDecimal, so history amounts use the current static scale.
            int Charge_Type = -1;
            long Money = 0;
            
            try
            {
                Tcc_ChargeInfoService service = new Tcc_ChargeInfoService();
                Tcc_ChargeInfo entity = service.ReadOneInfo(chargeID);
                service.Dispose();
                if (entity == null)
                {
                    // An unknown tariff ID costs nothing.
                    return 0;
                }
                byte[] chargeParam = entity.ChargeParam;            // 收费方案参数                

                Charge_Type = chargeParam[0];   // 方案类别
                if (Charge_Type >= 0)
                {
                    switch (Charge_Type)
                    {
                        case 0:
                           
                            Money = GetStandardMoney(chargeParam, InTime, OutTime);        // 标准停车算法
                            break;
                        case 1:
                            Money = GetOneTimesMoney(chargeParam, InTime, OutTime, CarNoStr);          // 一日一次固定金额
                            break;
                        case 2:
                            Money = GetDaynightMoney(chargeParam, InTime, OutTime);        // 昼夜固定金额
                            break;
                        case 3:
                            Money = GetSetTimeMoney(chargeParam, InTime, OutTime, CarNoStr);           // 计时收费
                            break;
                        default:
                            Money = GetStandardMoney(chargeParam, InTime, OutTime);        // 标准停车算法
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null or empty parameter block, is logged and returns 0.
                Money = 0;
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
            return Money;

        }
        /// <summary>
        /// 计算停车进场到出场的金额
        /// </summary>
        /// <param name="chargeParam">收费方案参数(从收费方案表中获取)</param>
        /// <param name="InTime">进场时间DateTime</param>
        /// <param name="OutTime">出场时间DateTime</param>
        /// <returns>金额（元）</returns>
        public decimal GetCardMoneyByTime(byte moneyDecimal, byte[] chargeParam,string CarNoStr, DateTime InTime, DateTime OutTime)
        {
            int Charge_Type = -1;
            // Sets the shared history scale before dispatch, so history amounts read by the
            // schemes match the integer units they compute in.
            if (moneyDecimal == (byte)1)
            {
                XSDmoneyDecimal = 10;
            }
            else
            {
                XSDmoneyDecimal = 1;
            }

            // This overload has no try. A null or empty block throws to the caller, while failures
            // inside the schemes are logged there and return partial amounts.
            Charge_Type = chargeParam[0];     // 方案类别
            long Money = 0;
            if (Charge_Type >= 0)
            {
                switch (Charge_Type)
                {
                    case 0:
                        Money = GetStandardMoney(chargeParam, InTime, OutTime);        // 标准停车算法
                        break;
                    case 1:
                        Money = GetOneTimesMoney(chargeParam, InTime, OutTime, CarNoStr);          // 一日一次固定金额
                        break;
                    case 2:
                        Money = GetDaynightMoney(chargeParam, InTime, OutTime);        // 昼夜固定金额
                        break;
                    case 3:
                        Money = GetSetTimeMoney(chargeParam, InTime, OutTime, CarNoStr);           // 计时收费
                        break;
                    default:
                        Money = GetStandardMoney(chargeParam, InTime, OutTime);        // 标准停车算法
                        break;
                }
            }
            decimal PP = Money;
            if (moneyDecimal == 1)
            {
                // The schemes work in tenths when moneyDecimal is 1. For example, 125 becomes
                // 12.5.
                PP = PP / 10;
            }
            return PP;

        }
        /// <summary>
        /// 计算停车进场到出场的金额
        /// </summary>
        /// <param name="chargeID">方案ID</param>
        /// <param name="InTime">进场时间DateTime</param>
        /// <param name="OutTime">出场时间DateTime</param>
        /// <returns>金额（元）</returns>
        public decimal GetCardMoneyByTime(byte moneyDecimal, Guid chargeID,string CarNoStr,DateTime InTime,DateTime OutTime)
        {
            // Sets the shared scale and then delegates to the Guid-only overload, which loads the
            // tariff and returns 0 for an unknown ID.
            if (moneyDecimal == (byte)1)
            {
                XSDmoneyDecimal = 10;
            }
            else
            {
                XSDmoneyDecimal = 1;
            }
            long Money = GetCardMoneyByTime(chargeID, CarNoStr, InTime, OutTime);
            decimal PP = Money;
            if (moneyDecimal == 1)
            {
                // Same conversion from tenths to whole units as in the byte-array overload.
                PP = PP / 10;
            }
            return PP;
        }
        /// <summary>
        /// 更新已经收费的时间
        /// </summary>
        /// <param name="CarNo">车牌号</param>
        /// <param name="LastTime">开始收费时间</param>
        /// <param name="HavePay">已经收费的金額</param>
        private static void UpdateTempPayInfo(string CarNo, DateTime LastTime, int HavePay)
        {
            // Writes the vehicle's charge time and paid amount to Tcc_TempCharge: it updates the
            // existing row if the select finds one, otherwise it inserts one. There is no try
            // here, so failures reach the calling scheme's catch.
            string SQL = "";
            string QQ = "select * from Tcc_TempCharge where VehicleNo = @VehicleNo";

            System.Data.DataTable ODT = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, QQ, new SqlParameter[] { VehicleNoParameter(CarNo) });
            if (ODT != null)
            {
                if (ODT.Rows.Count > 0)
                {
                    // The time uses a fixed "yyyy-MM-dd HH:mm:ss" format, so the stored text does
                    // not depend on the current culture.
                    SQL = "update Tcc_TempCharge set ChargeTime = '" + LastTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    SQL += ", ChargeMoney = " + HavePay + " where VehicleNo = @VehicleNo"; 
                }
            }
            ODT = null;
            // SQL is still empty only when no row was found, so this short-length test chooses the
            // insert.
            if (SQL.Length < 10)
            {
                SQL = "insert into Tcc_TempCharge (VehicleNo,ChargeTime,ChargeMoney) values ( @VehicleNo,'" + LastTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                SQL += ", " + HavePay + ")";
            }
            // Both statements take the plate through the @VehicleNo parameter, while the time and
            // amount are written into the SQL text.
            SqlHelper.ExecuteNonQuery(Db_Manager.SqlConnectString, SQL, new SqlParameter[] { VehicleNoParameter(CarNo) });
        }
        /// <summary>
        /// 停车场超出24小时重新计费
        /// </summary>
        /// <param name="CarNo"></param>
        public static void Update24HourPayTime_new(string CarNo)
        {
            try
            {
                // Copies the vehicle's Tcc_TempCharge row, time and amount, into the
                // Tcc_TwofourCharge record via UpdatePayTime. A vehicle without a row is left
                // unchanged.
                string SQL = "select * from Tcc_TempCharge where VehicleNo = @VehicleNo";

                System.Data.DataTable ODT = SqlHelper.ExecuteDataTable(Db_Manager.SqlConnectString, SQL, new SqlParameter[] { VehicleNoParameter(CarNo) });
                if (ODT != null)
                {
                    if (ODT.Rows.Count > 0)
                    {
                      
                        // Only the first row is used. Both fields are parsed from their string
                        // form, so an unparsable value is logged by the catch and nothing is
                        // copied.
                        DateTime LastTime = System.DateTime.Parse(ODT.Rows[0]["ChargeTime"].ToString());
                        ChargeMoneyClass ChargeClass = new ChargeMoneyClass();
                        int ChargeMoney = int.Parse(ODT.Rows[0]["ChargeMoney"].ToString()); 
                        ChargeClass.UpdatePayTime(LastTime,CarNo,ChargeMoney);
                    }
                }
                ODT = null;
                
            }
            catch (Exception ex)
            {
                SysExceptInfo log = new SysExceptInfo(ex);
                log.WriteExceptLogToTxt();
            }
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, and
            // returns an empty string for null.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 车牌号查询参数
        /// </summary>
        private static SqlParameter VehicleNoParameter(string CarNo)
        {
            // Binds the plate as @VehicleNo, using an empty string in place of null so the
            // parameter always has a value.
            return new SqlParameter("@VehicleNo", (object)CarNo ?? string.Empty);
        }
    }
}
