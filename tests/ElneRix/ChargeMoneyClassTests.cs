using System;
using Db_Models;
using Db_Services;
using ElneRix;
using Xunit;

namespace Tests.ElneRix
{
    /// <summary>
    /// Fee calculation (ChargeMoneyClass) for the charge rules the program stores in Tcc_ChargeInfo.
    /// Amounts are in the rule's units (yuan, or jiao when moneyDecimal is 1).
    /// </summary>
    [Collection("Db_Manager")]
    public class ChargeMoneyClassTests
    {
        static readonly DateTime In = new DateTime(2026, 3, 2, 10, 0, 0);

        static void Put(byte[] p, int at, int value)
        {
            p[at] = (byte)(value >> 8);
            p[at + 1] = (byte)value;
        }

        /// <summary>Standard rule (type 0): free minutes, charge-all flag, price by started hour, daily cap.</summary>
        static byte[] StandardRule(int freeMinutes, bool chargeAllWhenOver, int cap)
        {
            byte[] p = new byte[64];
            p[0] = 0;
            Put(p, 1, freeMinutes);
            p[3] = (byte)(chargeAllWhenOver ? 1 : 0);
            for (int hour = 0; hour < 24; hour++)
                Put(p, 4 + hour * 2, 5 * (hour + 1));
            Put(p, 52, cap);
            return p;
        }

        [Fact]
        public void StoredRuleGivesTheFeeForAStay()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Tcc_ChargeInfo rule = new Tcc_ChargeInfo { ChargeName = "标准收费", ChargeType = 0, ChargeParam = StandardRule(15, false, 50) };
            using (Tcc_ChargeInfoService service = new Tcc_ChargeInfoService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, rule));

            ChargeMoneyClass charge = new ChargeMoneyClass();
            // 2 h 15 min minus 15 free minutes is the 2nd started hour: 10.
            Assert.Equal(10, charge.GetCardMoneyByTime(rule.ChargeID, "粤A12345", In, In.AddMinutes(135)));
            Assert.Equal(0, charge.GetCardMoneyByTime(Guid.NewGuid(), "粤A12345", In, In.AddMinutes(135)));
        }

        [Fact]
        public void StandardRuleFreeTimeHoursAndDailyCap()
        {
            ChargeMoneyClass charge = new ChargeMoneyClass();
            Func<byte[], int, decimal> fee = (rule, minutes) => charge.GetCardMoneyByTime(0, rule, "粤A12345", In, In.AddMinutes(minutes));
            byte[] deductFree = StandardRule(15, false, 50);
            byte[] chargeAll = StandardRule(15, true, 50);

            Assert.Equal(0, fee(deductFree, 15));
            Assert.Equal(5, fee(deductFree, 75));      // 60 charged minutes: 1st hour
            Assert.Equal(10, fee(chargeAll, 75));      // all 75 minutes: 2nd hour
            Assert.Equal(50, fee(chargeAll, 23 * 60)); // 23rd hour costs 115, held to the cap
            Assert.Equal(65, fee(chargeAll, 1440 + 150)); // one day at the cap + 3rd hour
            // moneyDecimal 1: the rule is in jiao, the fee comes back in yuan
            Assert.Equal(6.5m, charge.GetCardMoneyByTime(1, chargeAll, "粤A12345", In, In.AddMinutes(1440 + 150)));
        }

        [Fact]
        public void TimedRuleFirstPeriodUnitsOvernightSurchargeAndCap()
        {
            byte[] p = new byte[64];
            p[0] = 3;
            Put(p, 4, 30);   // unit: 30 minutes
            Put(p, 6, 2);    // 2 a unit
            Put(p, 8, 5);    // first period costs 5
            Put(p, 10, 1);   // first period: 1 hour
            Put(p, 14, 3);   // 3 more when the stay crosses midnight
            Put(p, 52, 20);  // cap a day
            ChargeMoneyClass charge = new ChargeMoneyClass();
            Func<DateTime, int, decimal> fee = (from, minutes) => charge.GetCardMoneyByTime(0, p, "粤A12345", from, from.AddMinutes(minutes));

            Assert.Equal(9, fee(In, 120));                          // 5 + 2 units
            Assert.Equal(16, fee(In.Date.AddHours(22), 180));      // 5 + 4 units + 3 overnight
            Assert.Equal(20, fee(In, 23 * 60));                     // capped
            Assert.Equal(28, fee(In, 1440 + 120));                  // a day at the cap + 4 units
        }

        [Fact]
        public void DayNightRuleStartsTheNextPeriodAfterTheMinutesTheFirstPeriodPaidFor()
        {
            byte[] p = new byte[64];
            p[0] = 2;
            Put(p, 4, 8);    // day from 08:00
            Put(p, 8, 20);   // to 20:00
            Put(p, 12, 30);  // day: 2 a 30 minutes, first hour 5
            Put(p, 14, 2);
            Put(p, 24, 5);
            Put(p, 28, 1);
            Put(p, 16, 60);  // night: 1 an hour, first hour 3
            Put(p, 18, 1);
            Put(p, 26, 3);
            Put(p, 32, 1);
            Put(p, 20, 100); // period caps
            Put(p, 22, 100);
            // 其他设置: first period once in each period (DayNight 3), next charge after the paid time
            object dayNight = DB_ConnectMng.htConfig["DayNight"], payNext = DB_ConnectMng.htConfig["PayNextTime"];
            DB_ConnectMng.htConfig["DayNight"] = "3";
            DB_ConnectMng.htConfig["PayNextTime"] = "1";
            try
            {
                DateTime from = In.Date.AddHours(7.5);
                // 07:30-08:30 the night's first hour (3), 08:30-10:00 the day's first hour and a unit (5 + 2)
                Assert.Equal(10, new ChargeMoneyClass().GetCardMoneyByTime(0, p, "粤A12345", from, from.AddMinutes(150)));
            }
            finally
            {
                DB_ConnectMng.htConfig["DayNight"] = dayNight;
                DB_ConnectMng.htConfig["PayNextTime"] = payNext;
            }
        }

        [Fact]
        public void OneTimeRuleChargesPerCalendarDayOrOnce()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            byte[] p = new byte[64];
            p[0] = 1;
            Put(p, 1, 30);   // 30 free minutes
            Put(p, 4, 8);    // 8 a time
            ChargeMoneyClass charge = new ChargeMoneyClass();
            DateTime morning = new DateTime(2026, 3, 2, 8, 0, 0);
            Func<int, decimal> fee = minutes => charge.GetCardMoneyByTime(0, p, "粤B54321", morning, morning.AddMinutes(minutes));

            // mode 0: once per calendar day touched, counted from the entry day's midnight
            Assert.Equal(0, fee(30));
            Assert.Equal(8, fee(60));
            Assert.Equal(16, fee(26 * 60));   // 08:00 to 10:00 the next day
            // mode 2: once, however long
            Put(p, 6, 2);
            Assert.Equal(8, fee(26 * 60));
        }
    }
}
