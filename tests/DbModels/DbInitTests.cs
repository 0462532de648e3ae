/*
 * Points the process-wide connection string at a freshly named database and creates the schema
 * with InitDb. It then round-trips a vehicle, an area and two lanes through their services. The
 * OwnDatabase collection disables parallel runs, so no other test sees the changed string. The
 * finally block restores the previous string before dropping the database, and a failed drop is
 * swallowed.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Db_Models;
using Db_Services;
using Xunit;

namespace Tests.DbModels
{
    /// <summary>
    /// Db_Manager.SqlConnectString is process-wide: tests that point it at a database of their own run
    /// in this collection, alone, after the others.
    /// </summary>
    [CollectionDefinition("OwnDatabase", DisableParallelization = true)]
    public class OwnDatabaseCollection
    {
    }

    /// <summary>
    /// Runs against the SQL Server stand-in on 127.0.0.1:1433 (stubs/SqlServer/start.sh), in a fresh
    /// database that is dropped afterwards.
    /// </summary>
    [Collection("OwnDatabase")]
    public class DbInitTests
    {
        [Fact]
        public void InitDbCreatesEveryTableAndTheNewModelsRoundTrip()
        {
            // The suffix is the first eight hex digits of a new Guid, so each run names its own
            // database.
            string database = "Park81_m006_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string previous = Db_Manager.SqlConnectString;
            Db_Manager.SqlConnectString = string.Format("Server=127.0.0.1; Database={0}; User ID=Sa; Password=;Connect Timeout=30", database);
            try
            {
                CreateAndRoundTrip();
            }
            finally
            {
                // Restored before Drop, so later tests get their own connection back even if the
                // drop throws.
                Db_Manager.SqlConnectString = previous;
                Drop(database);
            }
        }

        private static void Drop(string database)
        {
            try
            {
                // Pooled connections can keep the database in use; clearing every pool first lets
                // DROP DATABASE go through.
                SqlConnection.ClearAllPools();
                using (var master = new SqlConnection("Server=127.0.0.1; Database=master; User ID=Sa; Password=;Connect Timeout=30"))
                using (var drop = new SqlCommand("DROP DATABASE [" + database + "]", master))
                {
                    master.Open();
                    drop.ExecuteNonQuery();
                }
            }
            catch (SqlException)
            {
                // a database left behind does not change the result
            }
        }

        private static void CreateAndRoundTrip()
        {
            // Here 0 is required, whereas the shift and login tests only rule out -1.
            Assert.Equal(0, Db_Manager.InitDb());

            // every Table<T> of Db_Service exists and is empty
            using (var db = new Db_Service())
            {
                // Reflection picks up every public instance field whose type is Table<T>, so a
                // table added to Db_Service is checked without editing this test.
                var tables = typeof(Db_Service).GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(Table<>)).ToList();
                // Without this check, an empty list would let the loop below pass without checking
                // anything.
                Assert.NotEmpty(tables);
                foreach (var f in tables)
                    Assert.Equal(0, ((IQueryable)f.GetValue(db)).Cast<object>().Count());
            }

            // a vehicle saved and read back by plate, as the vehicle forms do
            var vehicle = new Tcc_VehicleInfo
            {
                VehicleNo = "粤B12345", UserNo = "0001", UserName = "张三", DeptCode = "01", UseState = "01",
                CardTypeCode = "32", BeginDate = new DateTime(2026, 1, 1), EndDate = new DateTime(2026, 12, 31, 23, 59, 59),
                Photos = new byte[] { 1, 2, 3, 0, 255 }, Foregifts = 100m, AccountMoney = 12.5m, OpenRule = "01",
                PublishTime = new DateTime(2026, 1, 1), ChangeTime = new DateTime(2026, 1, 2, 10, 0, 0), VehicleColor = "蓝色"
            };
            // Saved through the static method, then read back by plate through a separate service
            // instance.
            Tcc_VehicleInfoService.SaveVehicleInfo(vehicle);
            using (var service = new Tcc_VehicleInfoService())
            {
                Tcc_VehicleInfo back = service.ReadOneInfo("粤B12345");
                Assert.NotNull(back);
                // The row read back carries the same VehicleID as the object that was saved.
                Assert.Equal(vehicle.VehicleID, back.VehicleID);
                Assert.Equal("张三", back.UserName);
                Assert.Equal(12.5m, back.AccountMoney);
                // The seconds in EndDate check that the time part survives storage.
                Assert.Equal(new DateTime(2026, 12, 31, 23, 59, 59), back.EndDate);
                // The photo bytes include 0 and 255, checking that binary content comes back
                // unchanged.
                Assert.Equal(new byte[] { 1, 2, 3, 0, 255 }, back.Photos);
            }

            // the big area with its card type lists, as parameter setup creates it
            var area = new Tcc_AreaInfo
            {
                AreaName = "大车场区域", VehicleCount = 9000, FixCount = 3000, TempCount = 6000, SpareCount = 9000,
                ControlApb = true, ControlCardTypes = new byte[] { 0x32, 0x36 }, NoCountCardTypes = new byte[0],
                FullCardTypes = new byte[0], ShowCountMode = "01", FullInMode = "02", BigAreaL = true, ForbidInAction = "01"
            };
            Tcc_AreaInfoService.SaveAreaInfo(area);
            // ReadAreaInfo takes no key; in the fresh database it must return the area just saved.
            Tcc_AreaInfo big = Tcc_AreaInfoService.ReadAreaInfo();
            Assert.Equal(area.AreaID, big.AreaID);
            Assert.True(big.ControlApb);
            Assert.Equal(new byte[] { 0x32, 0x36 }, big.ControlCardTypes);
            // GetBigArealID must list this area's ID and nothing else.
            Assert.Equal(new[] { area.AreaID }, Tcc_AreaInfoService.GetBigArealID());

            // IDENTITY keys: each new lane gets the next Id from the database
            using (var service = new Tcc_ChannelInfoService())
            {
                // ChannelID is set by the caller, while Id is left for the database to assign.
                var first = new Tcc_ChannelInfo { ChannelID = Guid.NewGuid(), ChannelName = "入口1", AreaID = area.AreaID };
                var second = new Tcc_ChannelInfo { ChannelID = Guid.NewGuid(), ChannelName = "出口1", AreaID = area.AreaID };
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, first));
                Assert.True(service.OptOneDataInfo(DataOptType.Insert, second));
                // After insert, each object holds the identity the database gave it, and the
                // second lane's Id is one above the first.
                Assert.True(first.Id > 0);
                Assert.Equal(first.Id + 1, second.Id);
                Assert.Equal("出口1", service.ReadOneInfo(second.ChannelID).ChannelName);
            }
        }
    }
}
