/*
 * Runs the program's database layer end to end against a live SQL Server. Each test copies
 * Db_Manager's connection string with a randomized catalog name. A DataContext then creates that
 * database from the model types it has touched, the test works in it, and a finally block deletes
 * it. One test goes through LINQ to SQL inserts, queries, updates and deletes, using a fresh
 * context for each step so every step reads what the earlier one committed. The other checks
 * SqlCommand parameters, the types of scalar results and the column types a SqlDataAdapter gives a
 * DataTable.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using Db_Models;
using Xunit;

namespace Tests.SqlServer
{
    /// <summary>
    /// The program's database work (Mono's SqlClient and LINQ to SQL over the 006 models) against the SQL Server
    /// stand-in on 127.0.0.1:1433 (stubs/SqlServer/start.sh, started by .ci/run). Each test works in a database of
    /// its own and drops it at the end.
    /// </summary>
    public class DatabaseTests
    {
        // The program's connection string (Db_Manager; no settings file here), pointed at a database of the test's own.
        static string ConnectString(string database)
        {
            // Starting from the program's own string keeps its server, login and other options;
            // only the catalog is replaced.
            var b = new SqlConnectionStringBuilder(Db_Services.Db_Manager.SqlConnectString);
            // Eight hex digits of a new Guid make each call's database name distinct, so a
            // database left behind by an earlier failed run never clashes and DatabaseExists
            // starts out false.
            b.InitialCatalog = database + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            return b.ConnectionString;
        }

        /// <summary>
        /// Both money fields get the same amount, OutTime is two hours after InTime to match the
        /// 120 TimeLength, and RecordID is a new Guid; ID is left for the database to assign.
        /// </summary>
        static Report_VehicleInOutInfo Record(string vehicleNo, decimal money, DateTime when) => new Report_VehicleInOutInfo
        {
            RecordID = Guid.NewGuid(), VehicleNo = vehicleNo, InTime = when, OutTime = when.AddHours(2), ChargeTime = when,
            PayBegTime = when, PayEndTime = when, ChargeMoney = money, MustMoney = money, TimeLength = 120,
            InChannelName = "入口一", Remark = "临时车"
        };

        [Fact]
        public void DataContextCreatesTheDatabaseThenInsertsQueriesUpdatesAndDeletes()
        {
            string cs = ConnectString("Tests_Linq");
            var db = new DataContext(cs);
            // Touching a table type adds it to the context's mapping, which is what CreateDatabase
            // builds tables from, so every type the test uses must be touched before creation.
            db.GetTable<Report_VehicleInOutInfo>();
            db.GetTable<Tcc_ChannelInfo>();
            Assert.False(db.DatabaseExists());
            db.CreateDatabase();
            // Everything after creation sits in the try, so the finally drops the database even
            // when an assertion throws.
            try
            {
                Assert.True(db.DatabaseExists());
                var when = new DateTime(2026, 3, 4, 5, 6, 7);
                // Each phase uses a new context so later reads come from the database and not from
                // the tracking cache of the context that wrote the rows.
                using (var ctx = new DataContext(cs))
                {
                    var a = Record("粤B12345", 12.5m, when);
                    var b = Record("京A00001", 7.25m, when.AddDays(1));
                    ctx.GetTable<Report_VehicleInOutInfo>().InsertAllOnSubmit(new[] { a, b });
                    ctx.GetTable<Tcc_ChannelInfo>().InsertOnSubmit(new Tcc_ChannelInfo { ChannelID = Guid.NewGuid(), ChannelName = "出口", CardTypeCodes = new byte[] { 1, 2, 3 } });
                    ctx.SubmitChanges();
                    // ID is generated by the database and written back into the objects by
                    // SubmitChanges; the test expects the two rows inserted together to get
                    // consecutive values, a before b.
                    Assert.True(a.ID > 0);
                    Assert.Equal(a.ID + 1, b.ID);
                }
                using (var ctx = new DataContext(cs))
                {
                    var t = ctx.GetTable<Report_VehicleInOutInfo>();
                    // The lambda is translated into an SQL where clause; the row is matched on the
                    // server.
                    var first = t.First(r => r.VehicleNo == "粤B12345");
                    Assert.Equal("入口一", first.InChannelName);
                    Assert.Equal(when, first.InTime);
                    Assert.Equal(12.5m, first.ChargeMoney);
                    // b's InTime is one day later, so ordering by InTime descending and taking one
                    // gives its plate.
                    Assert.Equal(new[] { "京A00001" }, t.OrderByDescending(r => r.InTime).Take(1).Select(r => r.VehicleNo).ToArray());
                    Assert.Equal(2, t.Count());
                    // 12.5 + 7.25 = 19.75, summed by the server.
                    Assert.Equal(19.75m, t.Sum(r => r.ChargeMoney));
                    var plates = new[] { "京A00001", "沪C99999" };
                    // Contains on a local array becomes an IN list; only one of the two plates was
                    // inserted.
                    Assert.Equal(1, t.Count(r => plates.Contains(r.VehicleNo)));
                    // string.Contains becomes a LIKE match, which only the first plate satisfies.
                    Assert.Equal(1, t.Count(r => r.VehicleNo.Contains("B123")));
                    // The byte array goes through a binary column and comes back with the same
                    // three bytes.
                    Assert.Equal(new byte[] { 1, 2, 3 }, ctx.GetTable<Tcc_ChannelInfo>().Single().CardTypeCodes);

                    // first is tracked by ctx, so these property changes are found and written as
                    // an update by the next SubmitChanges, together with the delete.
                    first.ChargeMoney = 30m;
                    first.Remark = "已缴费";
                    t.DeleteOnSubmit(t.Single(r => r.VehicleNo == "京A00001"));
                    ctx.SubmitChanges();
                }
                using (var ctx = new DataContext(cs))
                {
                    // A third context reads back what the second committed: one row, with the new
                    // amount and remark.
                    var left = ctx.GetTable<Report_VehicleInOutInfo>().ToList();
                    Assert.Single(left);
                    Assert.Equal(30m, left[0].ChargeMoney);
                    Assert.Equal("已缴费", left[0].Remark);
                }
            }
            finally
            {
                // The first context holds the connection string, so it can drop the randomized
                // catalog.
                db.DeleteDatabase();
            }
        }

        [Fact]
        public void SqlCommandWithParametersGivesTypedScalarsAndADataTable()
        {
            string cs = ConnectString("Tests_Ado");
            var db = new DataContext(cs);
            // Only the report table is needed here, so it is the only type touched before
            // CreateDatabase.
            db.GetTable<Report_VehicleInOutInfo>();
            db.CreateDatabase();
            try
            {
                // The row is written through LINQ to SQL and then read back through plain ADO.NET
                // on the same database.
                using (var ctx = new DataContext(cs))
                {
                    ctx.GetTable<Report_VehicleInOutInfo>().InsertOnSubmit(Record("粤B12345", 12.5m, new DateTime(2026, 3, 4)));
                    ctx.SubmitChanges();
                }
                using (var conn = new SqlConnection(cs))
                {
                    conn.Open();
                    // count(*) comes back as an int boxed in an object, so the unboxing cast has
                    // to be to int exactly.
                    var count = new SqlCommand("select count(*) from Report_VehicleInOutInfo where VehicleNo = @no", conn);
                    // An explicitly typed parameter is sent with the declared type and size
                    // instead of one inferred from the value.
                    count.Parameters.Add(new SqlParameter("@no", SqlDbType.VarChar, 32) { Value = "粤B12345" });
                    Assert.Equal(1, (int)count.ExecuteScalar());

                    // isnull turns the null sum of an empty match into 0, so the scalar can always
                    // be unboxed as decimal.
                    var money = new SqlCommand("select isnull(sum(ChargeMoney), 0) from Report_VehicleInOutInfo where InTime >= @from", conn);
                    // AddWithValue infers the SQL type from the DateTime; the one row's InTime is
                    // later than this bound.
                    money.Parameters.AddWithValue("@from", new DateTime(2026, 1, 1));
                    Assert.Equal(12.5m, (decimal)money.ExecuteScalar());

                    var select = new SqlCommand("select top 10 ID, RecordID, VehicleNo, InTime, ChargeMoney from Report_VehicleInOutInfo where InChannelName = @name order by InTime desc", conn);
                    select.Parameters.Add(new SqlParameter("@name", SqlDbType.NVarChar, 80) { Value = "入口一" });
                    var table = new DataTable();
                    // The adapter fills the table with columns typed from the result set's schema,
                    // which the asserts below check one by one.
                    new SqlDataAdapter(select).Fill(table);
                    Assert.Equal(1, table.Rows.Count);
                    Assert.Equal(typeof(int), table.Columns["ID"].DataType);
                    Assert.Equal(typeof(Guid), table.Columns["RecordID"].DataType);
                    Assert.Equal(typeof(DateTime), table.Columns["InTime"].DataType);
                    Assert.Equal(typeof(decimal), table.Columns["ChargeMoney"].DataType);
                    Assert.Equal("粤B12345", table.Rows[0]["VehicleNo"]);
                }
            }
            finally
            {
                db.DeleteDatabase();
            }
        }
    }
}
