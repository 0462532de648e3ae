/*
 * Runs the day-total thread against the database. Each test charge is an exit by the
 * administrator; the test waits until the thread marks it totalled (TotalFlat = 1) with an area
 * set, then reads the administrator's day total for that area and the charge's date. The second
 * charge is saved straight into the area the first was given. So its day total must grow by
 * exactly one count and by its amount.
 */
using System;
using DallaVia;
using Db_Models;
using Db_Services;
using Xunit;

namespace Tests.DallaVia
{
    /// <summary>
    /// The daily totals the main window starts (OptDayTotal_Thread): an exit charge of the
    /// administrator recorded without an area before the start is put in the big area, added to
    /// that area's day total and marked totalled; a later charge there adds onto that total.
    /// </summary>
    [Collection("Db_Manager")]
    public class DayTotalTests
    {
        internal static Report_VehicleInOutInfo Charge(decimal money, Guid areaId)
        {
            DateTime now = DateTime.Now;
            // The plate's five digits come from the clock's microseconds modulo 100000, so
            // separate runs rarely share a plate.
            Report_VehicleInOutInfo charge = new Report_VehicleInOutInfo
            {
                VehicleNo = "粤B" + (now.Ticks / 10 % 100000).ToString("D5"), CardTypeCode = "36", RecordType = TransitState.Out_OK.ToString(),
                OutOptCode = Pub_OptInfoService.AdminOptCode, InTime = now.AddHours(-2), OutTime = now, ChargeTime = now,
                PayBegTime = now, PayEndTime = now, MustMoney = money, ChargeMoney = money, AreaID = areaId
            };
            using (Report_VehicleInOutService service = new Report_VehicleInOutService())
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, charge));
            return charge;
        }

        static Report_OptDayTotalInfo DayTotalOf(Report_VehicleInOutInfo charge)
        {
            // The thread totals charges on its own schedule, so this polls every 200 ms for up to
            // 60 seconds until the row shows as totalled.
            Report_VehicleInOutInfo totalled = GateFlowTests.WaitFor(() =>
            {
                using (Report_VehicleInOutService service = new Report_VehicleInOutService())
                    return service.ReadFirstInfoBySQL<Report_VehicleInOutInfo>(null,
                        "select * from Report_VehicleInOutInfo where RecordID = {0} and TotalFlat = 1", charge.RecordID);
            }, 60);
            Assert.NotNull(totalled);
            // The area stored on the totalled row, not the one in the charge, selects the total,
            // so a charge saved with Guid.Empty is found under the area it was given.
            Assert.NotEqual(Guid.Empty, totalled.AreaID);
            using (Report_OptDayTotalService totals = new Report_OptDayTotalService())
                return totals.ReadOneInfo(totalled.AreaID, Pub_OptInfoService.AdminOptCode, charge.ChargeTime.Date);
        }

        [Fact]
        public void ChargesWithoutAreaAddUpInTheBigAreasDayTotal()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            GateFlowTests.Insert(new Tcc_AreaInfoService(), new Tcc_AreaInfo { AreaID = Guid.NewGuid(), AreaName = "外场", VehicleCount = 100, TempCount = 100, SpareCount = 100, BigAreaL = true, ShowCountMode = "01", FullInMode = "01", ForbidInAction = "01" });

            OptDayTotal_Thread thread = new OptDayTotal_Thread();
            thread.StartThread();
            try
            {
                Report_OptDayTotalInfo first = DayTotalOf(Charge(10, Guid.Empty));
                // Other charges made today may already be in this total, so only a lower bound
                // holds here.
                Assert.True(first.TempACount >= 1 && first.TempAMoney >= 10);
                Report_OptDayTotalInfo second = DayTotalOf(Charge(7, first.AreaID));
                Assert.Equal(first.TempACount + 1, second.TempACount);
                Assert.Equal(first.TempAMoney + 7, second.TempAMoney);
            }
            finally
            {
                // This is set in finally so the thread's flag is raised even when an assertion
                // fails.
                thread.StopFlag = true;
            }
        }
    }
}
