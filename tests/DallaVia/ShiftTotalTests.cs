/*
 * Seeds one open shift for a fresh operator and three entry records, runs the shift-total thread,
 * and expects the shift's temporary-car count to be one. The signed-in operator is process-wide:
 * it is swapped for the test operator before the shift is built and restored in finally. The
 * thread reports the recount through its callback, which sets an event the test waits on.
 */
using System;
using System.Threading;
using DallaVia;
using Db_Models;
using Db_Services;
using Xunit;

namespace Tests.DallaVia
{
    /// <summary>
    /// The shift totals the online monitoring starts (ChangeClass_Thread): on a recount request
    /// the signed-in operator's open shift record gets the entries that operator recorded since
    /// taking over.
    /// </summary>
    [Collection("Db_Manager")]
    public class ShiftTotalTests
    {
        /// <summary>
        /// The plate suffix is the microsecond count mod 100000, padded to five digits; for
        /// example, 42 becomes 00042.
        /// </summary>
        static void Entry(string optCode, DateTime inTime)
        {
            GateFlowTests.Insert(new Report_VehicleInService(), new Report_VehicleInInfo
            {
                VehicleNo = "粤C" + (DateTime.Now.Ticks / 10 % 100000).ToString("D5"), UserTypeName = "临时车A",
                InTime = inTime, InOptCode = optCode, RecordType = TransitState.In_OK.ToString()
            });
        }

        [Fact]
        public void ShiftCountsOnlyTheEntriesOfItsOperatorSinceTakingOver()
        {
            Assert.NotEqual(-1, Db_Manager.InitDb());
            Db_Manager.InitConst();
            string optCode = "班" + (DateTime.Now.Ticks / 10 % 100000).ToString("D5");
            Pub_OptInfo signedIn = Pub_OptInfoService.CurOptInfo;
            // The recount takes the open shifts of the operator signed in.
            Pub_OptInfoService.CurOptInfo = new Pub_OptInfo(Guid.NewGuid(), optCode, "交班员");
            Report_ChangeClassInfo shift = new Report_ChangeClassInfo(Pub_OptInfoService.CurOptInfo);
            // With the shift accepted an hour ago, the entry 30 minutes ago falls inside it and
            // the one two hours ago falls before it. The admin's entry belongs to another
            // operator, so exactly one entry should count.
            shift.AcceptTime = DateTime.Now.AddHours(-1);
            GateFlowTests.Insert(new Report_ChangeClassService(), shift);
            Entry(optCode, DateTime.Now.AddMinutes(-30));
            // before the shift, and another operator's
            Entry(optCode, DateTime.Now.AddHours(-2));
            Entry(Pub_OptInfoService.AdminOptCode, DateTime.Now.AddMinutes(-10));

            ChangeClass_Thread thread = new ChangeClass_Thread();
            ManualResetEvent recounted = new ManualResetEvent(false);
            thread.UpdateChangeClassDel = () => recounted.Set();
            // The recount is requested before the thread starts.
            thread.NeedNewTotal = true;
            thread.StartThread();
            try
            {
                // Waits up to 60 seconds for the callback; a false result fails the test instead
                // of hanging it.
                Assert.True(recounted.WaitOne(60000));
            }
            finally
            {
                // Set in finally so the thread is told to stop even when the wait failed.
                thread.StopFlag = true;
                Pub_OptInfoService.CurOptInfo = signedIn;
            }
            // The shift is read back from the database by RecordID, not taken from the local
            // object.
            using (Report_ChangeClassService service = new Report_ChangeClassService())
                Assert.Equal(1, service.ReadOneInfo(shift.RecordID).TempCardCount);
        }
    }
}
