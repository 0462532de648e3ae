/*
 * Exercises the transit record models without a database. It covers Tcc_TransitInfo built from a
 * plate result plus optional vehicle, channel and type records, and the display and flow-back rows
 * built from it. It also covers the state-name lookup and the in/out record made from an exit
 * passage and its entry. Plate() fixes one passage time and timestamp, so derived fields can be
 * checked against known values. Transit() passes only the vehicle and the two user-type records,
 * leaving the other arguments null.
 */
using System;
using System.Linq;
using Db_Models;
using Xunit;

namespace Tests.DbModels
{
    public class TransitInfoTests
    {
        private static Tcc_PlateResult Plate(string vehicleNo)
        {
            return new Tcc_PlateResult { VehicleNo = vehicleNo, TransitTime = new DateTime(2026, 1, 2, 8, 30, 0), TimeStamp = "T1" };
        }

        private static Tcc_TransitInfo Transit(Tcc_VehicleInfo vehicle, Tcc_TempUserTypeInfo temp, Tcc_FixUserTypeInfo fix)
        {
            return new Tcc_TransitInfo(Plate("粤B12345"), vehicle, null, null, null, null, null, temp, fix, null, null, null);
        }

        [Fact]
        public void UserTypeCodeFollowsCardTypeAndVehicleRecord()
        {
            var vehicle = new Tcc_VehicleInfo { VehicleNo = "粤B12345" };

            // temporary types: 0, or 1 for a stored-value code with a vehicle record
            Assert.Equal(1, Transit(vehicle, new Tcc_TempUserTypeInfo("34", "储值车"), null).UserTypeCode);
            // The same stored-value code without a vehicle record falls back to 0.
            Assert.Equal(0, Transit(null, new Tcc_TempUserTypeInfo("34", "储值车"), null).UserTypeCode);
            // A different temporary code with a vehicle record also gives 0.
            Assert.Equal(0, Transit(vehicle, new Tcc_TempUserTypeInfo("36", "临时车A"), null).UserTypeCode);

            // fixed types: 2, or 3 for a free-car code with a vehicle record
            Assert.Equal(3, Transit(vehicle, null, new Tcc_FixUserTypeInfo("3E", "免费车")).UserTypeCode);
            // With no vehicle record the result is 2, even for a free-car type.
            Assert.Equal(2, Transit(null, null, new Tcc_FixUserTypeInfo("41", "免费车")).UserTypeCode);
            // A vehicle record with the monthly code 32 stays at 2.
            Assert.Equal(2, Transit(vehicle, null, new Tcc_FixUserTypeInfo("32", "月租车")).UserTypeCode);
        }

        [Fact]
        public void CardTypeCodeIsReadFromTheTypeRecordOfThePassage()
        {
            // With no type records at all, the passage counts as temporary and reports code 36.
            var temp = Transit(null, null, null);
            Assert.True(temp.IsTempUser);
            Assert.Equal("36", temp.CardTypeCode);

            // When both records are given, the fixed one decides: IsTempUser is false and the code
            // is the fixed type's 32.
            var fix = Transit(null, new Tcc_TempUserTypeInfo("33", "储值车"), new Tcc_FixUserTypeInfo("32", "月租车"));
            Assert.False(fix.IsTempUser);
            // Assigning 41 does not change what the getter returns; it still reads the type
            // record's 32.
            fix.CardTypeCode = "41";
            Assert.Equal("32", fix.CardTypeCode);
            // PayEndTime equals the plate's transit time of 08:30, and TimeStamp comes from the
            // plate.
            Assert.Equal(new DateTime(2026, 1, 2, 8, 30, 0), fix.PayEndTime);
            Assert.Equal("T1", fix.TimeStamp);
        }

        [Fact]
        public void EveryTransitStateHasTheTextShownToOperators()
        {
            Assert.Equal("正常入场", Tcc_TransitInfo.GetTransitStateName(TransitState.In_OK));
            Assert.Equal("正常出场", Tcc_TransitInfo.GetTransitStateName(TransitState.Out_OK));
            Assert.Equal("间隔时间内识别无效", Tcc_TransitInfo.GetTransitStateName(TransitState.No_IGTime));
            Assert.Equal("临时车超时自动入场", Tcc_TransitInfo.GetTransitStateName(TransitState.LSKIn));
            // An undefined value gives an empty string rather than throwing.
            Assert.Equal(string.Empty, Tcc_TransitInfo.GetTransitStateName((TransitState)999));

            // Since unknown values give empty text, any defined state without a name shows up
            // here, so a new enum member needs a name as well.
            var unnamed = Enum.GetValues(typeof(TransitState)).Cast<TransitState>()
                .Where(s => Tcc_TransitInfo.GetTransitStateName(s) == string.Empty).ToList();
            Assert.Empty(unnamed);
        }

        [Fact]
        public void ShowInfoTakesEntryImageOnEntryLanesAndKeyFromTheTransit()
        {
            var plate = Plate("粤B12345");
            plate.VehicleImageFile = "in.jpg";
            // On an entry lane the plate's image goes to InImageFile.
            plate.RecordType = "1";
            var channel = new Tcc_ChannelInfo { ChannelName = "入口1", InOutSign = InOutSign.In };
            var transit = new Tcc_TransitInfo(plate, null, null, null, null, channel, null, null, null, null, null, null) { Remark = "正常入场" };

            var show = new Tcc_TransitShowInfo(transit);

            Assert.Equal(transit.RecordID, show.RecordID);
            Assert.Equal("粤B12345", show.VehicleNo);
            Assert.Equal("入口1", show.ChannelName);
            Assert.Equal("in.jpg", show.InImageFile);
            // The unused side is an empty string, not null.
            Assert.Equal(string.Empty, show.OutImageFile);
            // Even without a transit, a display row gets a non-empty RecordID.
            Assert.NotEqual(Guid.Empty, new Tcc_TransitShowInfo(null).RecordID);
        }

        [Fact]
        public void FlowBackRowIsKeyedOnlyWhenThePlateHasANumber()
        {
            var device = new Tcc_DeviceInfo();
            var plate = Plate("粤B12345");
            plate.DeviceInfo = device;

            var row = new Tcc_FlowBackDataInfo(plate);
            Assert.NotEqual(Guid.Empty, row.RecordID);
            Assert.Equal(device.DeviceID, row.DeviceID);
            Assert.Equal("粤B12345", row.VehicleNo);

            // An empty plate number leaves RecordID at Guid.Empty.
            Assert.Equal(Guid.Empty, new Tcc_FlowBackDataInfo(Plate("")).RecordID);
        }

        [Fact]
        public void ExitRecordOfAVisitCarriesTheEntryAndTheStayLength()
        {
            var plate = Plate("粤B12345");
            // The exact stay from 10:00:59 to 12:16:01 is 2 h 15 min 2 s, yet the expected length
            // below is 136 minutes, shown as 2小时16分钟.
            plate.TransitTime = new DateTime(2026, 1, 2, 12, 16, 1);
            var exit = new Tcc_TransitInfo(plate, null, null, null, null, new Tcc_ChannelInfo { ChannelName = "出口1" }, null,
                new Tcc_TempUserTypeInfo("36", "临时车A"), null, null, null, null);
            var entry = new Report_VehicleInInfo { VehicleNo = "粤B12345", InTime = new DateTime(2026, 1, 2, 10, 0, 59), InChannelName = "入口1" };

            // The entry is passed by ref: when it is null, the constructor assigns a new entry
            // record, as the second case checks.
            var visit = new Report_VehicleInOutInfo(exit, ref entry);

            Assert.Equal(exit.RecordID, visit.RecordID);
            Assert.Equal("入口1", visit.InChannelName);
            Assert.Equal("出口1", visit.OutChannelName);
            Assert.Equal(136, visit.TimeLength);
            Assert.Equal("2小时16分钟", visit.TimeLengthShow);
            // The pay window runs from the entry's InTime to the exit's transit time.
            Assert.Equal(entry.InTime, visit.PayBegTime);
            Assert.Equal(plate.TransitTime, visit.PayEndTime);

            // without an entry record one is made from the exit passage: a stay of no time
            Report_VehicleInInfo none = null;
            var unknown = new Report_VehicleInOutInfo(exit, ref none);
            // The record created from the exit passage gives a stay of 0 minutes.
            Assert.NotNull(none);
            Assert.Equal(0, unknown.TimeLength);
            Assert.Equal("0分钟", unknown.TimeLengthShow);
        }
    }
}
