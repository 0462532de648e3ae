/*
 * The local Access database db\Imagepath.mdb beside the program: its ImageTable (ID, source file,
 * target name) queues captured pictures for MoveImage_Thread to move into image storage.
 * AccessHelper runs one statement per connection; AccessClass keeps one connection open for the
 * mover thread until CloseLocalDb. Both go through the Jet OLE DB provider, which only Windows has
 * (Mono's OleDb is not implemented and aborts the program when a connection is finalized), so
 * nothing is opened while the database file is absent: the queue then counts as empty.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Db_Models;

namespace DallaVia
{
    public static class AccessHelper
    {
        internal static string DbFileName
        {
            get { return Path.Combine(Path.Combine(Application.StartupPath, "db"), "Imagepath.mdb"); }
        }

        internal static string ConnectString
        {
            get { return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", DbFileName); }
        }

        /// <summary>Rows of the query, or null when the database is absent or the query fails.</summary>
        public static DataTable GetDataTableFromDB(string sql)
        {
            if (!File.Exists(DbFileName))
            {
                return null;
            }
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectString))
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn))
                {
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    return table;
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
                return null;
            }
        }

        /// <summary>Rows changed, or -1 when the database is absent or the statement fails.</summary>
        public static int ExcuteSql(string sql)
        {
            if (!File.Exists(DbFileName))
            {
                return -1;
            }
            try
            {
                using (OleDbConnection conn = new OleDbConnection(ConnectString))
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    conn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                exceptInfo.WriteExceptLogToTxt();
                return -1;
            }
        }
    }

    public static class AccessClass
    {
        private static readonly object dbLock = new object();
        private static OleDbConnection localDb;

        /// <summary>The open connection, opened on first use; null while the database is absent.</summary>
        private static OleDbConnection openLocalDb()
        {
            if (localDb != null && localDb.State == ConnectionState.Open)
            {
                return localDb;
            }
            if (!File.Exists(AccessHelper.DbFileName))
            {
                return null;
            }
            localDb = new OleDbConnection(AccessHelper.ConnectString);
            localDb.Open();
            return localDb;
        }

        /// <summary>Rows changed, or -1 when the database is absent or the statement fails.</summary>
        public static int ExcuteSql_Ex(string sql)
        {
            lock (dbLock)
            {
                try
                {
                    OleDbConnection conn = openLocalDb();
                    if (conn == null)
                    {
                        return -1;
                    }
                    using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                    {
                        return cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    CloseLocalDb();
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                    return -1;
                }
            }
        }

        /// <summary>
        /// Reads the first queued row of ImageTable: its ID, source file and target name. False
        /// when the queue is empty, the database absent or the read fails.
        /// </summary>
        public static bool GetDataTableFromDB_Ex(ref long Rid, ref string SourceStr, ref string DescStr)
        {
            lock (dbLock)
            {
                try
                {
                    OleDbConnection conn = openLocalDb();
                    if (conn == null)
                    {
                        return false;
                    }
                    using (OleDbCommand cmd = new OleDbCommand("select top 1 * from ImageTable order by ID", conn))
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            return false;
                        }
                        Rid = Convert.ToInt64(reader[0]);
                        SourceStr = Convert.ToString(reader[1]);
                        DescStr = Convert.ToString(reader[2]);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    CloseLocalDb();
                    SysExceptInfo exceptInfo = new SysExceptInfo(ex);
                    exceptInfo.WriteExceptLogToTxt();
                    return false;
                }
            }
        }

        public static void CloseLocalDb()
        {
            lock (dbLock)
            {
                if (localDb != null)
                {
                    try
                    {
                        localDb.Close();
                        localDb.Dispose();
                    }
                    catch
                    {
                    }
                    localDb = null;
                }
            }
        }
    }
}
