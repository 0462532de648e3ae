/*
 * Checks that, with no dongle present, each DOG check fails and fills the message its callers
 * show. It also checks that the SyncLocalTime window counts every probed date as expired, and that
 * after SyscCurTime neither bound is left at its open default.
 */
using System;
using Tcc_UserLibriary.CommFun;
using Xunit;

namespace Tests.UserLibriary
{
    public class LicenceTests
    {
        [Fact]
        public void DongleChecksRefuseWithTheMessageCallersShow()
        {
            string msg = string.Empty;
            // msg is reset before each call, so each check has to fill it by itself.
            Assert.False(DOG.getInstance().CheckDog(ref msg));
            Assert.False(string.IsNullOrEmpty(msg));

            msg = string.Empty;
            Assert.False(DOG.getInstance().CheckDogBusiness(ref msg));
            Assert.False(string.IsNullOrEmpty(msg));

            msg = string.Empty;
            Assert.False(DOG.getInstance().CheckDogBusiness(0, ref msg));
            Assert.False(string.IsNullOrEmpty(msg));
        }

        [Fact]
        public void NoDatePassesTheExpiryWindow()
        {
            // The monitoring entry (ModuleView, QuickModuleView) refuses with this test.
            foreach (DateTime now in new[] { DateTime.MinValue, new DateTime(2000, 1, 1), DateTime.Now, new DateTime(2099, 12, 31), DateTime.MaxValue })
            {
                // A date counts as expired only when it lies outside BegTime..EndTime and neither
                // bound is left at MinValue or MaxValue; the test expects every probe to be
                // expired, even MinValue and MaxValue.
                bool expired = (now < SyncLocalTime.BegTime || now > SyncLocalTime.EndTime)
                    && SyncLocalTime.BegTime != DateTime.MinValue && SyncLocalTime.EndTime != DateTime.MaxValue;
                Assert.True(expired, now.ToString("o"));
            }
            SyncLocalTime.SyscCurTime();
            Assert.NotEqual(DateTime.MinValue, SyncLocalTime.BegTime);
            Assert.NotEqual(DateTime.MaxValue, SyncLocalTime.EndTime);
        }
    }
}
