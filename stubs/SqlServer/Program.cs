// Stand-in for SQL Server, NOT SQL Server. SQL Server can't be had on these machines, so this small program speaks
// the TDS protocol that Mono's System.Data.SqlClient talks (PRELOGIN without encryption, LOGIN7, SQL batches,
// RPC sp_executesql, transaction requests) on 127.0.0.1:1433, rewrites each T-SQL statement lightly and hands it
// to PostgreSQL, which does the real work; results go back with SQL Server's types. Databases are PostgreSQL
// databases of the same name in lower case; CREATE DATABASE / USE / DROP DATABASE / BACKUP DATABASE and the login's
// database check are answered here. Settings (environment): STANDIN_PORT (1433), STANDIN_PG (Npgsql connection
// string without Database; default: the local socket, the current user).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    static class Program
    {
        public static string PgBase;
        static readonly HashSet<string> compatDone = new HashSet<string>();
        static readonly ConcurrentDictionary<string, string> names = new ConcurrentDictionary<string, string>();

        static void Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
            int port = int.Parse(Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "1433");
            PgBase = Environment.GetEnvironmentVariable("STANDIN_PG")
                ?? "Host=/var/run/postgresql;Username=" + Environment.UserName + ";Timeout=30;Command Timeout=0;Include Error Detail=true";
            if (!DatabaseExists("master")) CreateDatabase("master");
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("stand-in for SQL Server listening on 127.0.0.1:" + port + " (PostgreSQL behind it)");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        public static void Log(string s) { lock (names) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); }

        public static NpgsqlConnection Open(string db)
        {
            var c = new NpgsqlConnection(PgBase + ";Database=" + db);
            c.Open();
            try { using (var ping = new NpgsqlCommand("select 1", c)) ping.ExecuteScalar(); }
            catch (Exception) { c.Dispose(); NpgsqlConnection.ClearAllPools(); c = new NpgsqlConnection(PgBase + ";Database=" + db); c.Open(); }
            lock (compatDone)
            {
                if (compatDone.Add(db))
                {
                    using (var cmd = new NpgsqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "compat.sql")), c))
                        cmd.ExecuteNonQuery();
                    using (var cmd = new NpgsqlCommand("select name from standin_names", c))
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) names.TryAdd(r.GetString(0).ToLowerInvariant(), r.GetString(0));
                }
            }
            return c;
        }

        static object Admin(string sql, string name)
        {
            using (var c = new NpgsqlConnection(PgBase + ";Database=postgres"))
            {
                c.Open();
                using (var cmd = new NpgsqlCommand(sql, c))
                {
                    if (name != null) cmd.Parameters.AddWithValue("n", name);
                    return cmd.ExecuteScalar();
                }
            }
        }

        public static bool DatabaseExists(string db) => Admin("select 1 from pg_database where datname = @n", db) != null;
        public static void CreateDatabase(string db)
        {
            Admin("create database \"" + db.Replace("\"", "\"\"") + "\"", null);
            lock (compatDone) compatDone.Remove(db);   // a new database (also one dropped outside) needs the compat script
            Open(db).Dispose();
        }
        public static void DropDatabase(string db)
        {
            lock (compatDone) compatDone.Remove(db);
            Admin("drop database \"" + db.Replace("\"", "\"\"") + "\" with (force)", null);
            NpgsqlConnection.ClearAllPools();
        }

        // Identifiers as CREATE TABLE wrote them: result columns keep that case (PostgreSQL folds to lower case).
        public static void RememberNames(NpgsqlConnection c, IEnumerable<string> idents)
        {
            foreach (string n in idents.Distinct())
            {
                if (!names.TryAdd(n.ToLowerInvariant(), n)) continue;
                using (var cmd = new NpgsqlCommand("insert into standin_names values (@n) on conflict do nothing", c))
                {
                    cmd.Parameters.AddWithValue("n", n);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static string NameCase(string pgName, Dictionary<string, string> local)
        {
            if (pgName == "?column?") return "";
            if (local.TryGetValue(pgName, out string s)) return s;
            return names.TryGetValue(pgName, out s) ? s : pgName;
        }
    }

    /// <summary>Writes TDS tokens into a buffer.</summary>
    class TdsWriter
    {
        public readonly MemoryStream S = new MemoryStream();
        public void B(int v) => S.WriteByte((byte)v);
        public void U16(int v) { B(v); B(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Bytes(byte[] b) => S.Write(b, 0, b.Length);
        public void BVarChar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public long Pos => S.Length;
        public void PatchU16(long at, int v) { var b = S.GetBuffer(); b[at] = (byte)v; b[at + 1] = (byte)(v >> 8); }

        public void EnvChange(int type, byte[] newV, byte[] oldV)
        {
            B(0xE3); U16(1 + 2 + newV.Length + oldV.Length); B(type);
            B(type == 7 || type >= 8 ? newV.Length : newV.Length / 2); Bytes(newV);
            B(type == 7 || type >= 8 ? oldV.Length : oldV.Length / 2); Bytes(oldV);
        }
        public void EnvChange(int type, string newV, string oldV) =>
            EnvChange(type, Encoding.Unicode.GetBytes(newV), Encoding.Unicode.GetBytes(oldV));

        public void Done(int token, int status, int curCmd, long rows) { B(token); U16(status); U16(curCmd); I64(rows); }

        public void Message(bool error, int number, int cls, string msg, string proc = "")
        {
            B(error ? 0xAA : 0xAB);
            long at = Pos; U16(0);
            I32(number); B(1); B(cls); USVarChar(msg); BVarChar("STANDIN"); BVarChar(proc); I32(1);
            PatchU16(at, (int)(Pos - at - 2));
        }
    }

    class Param { public string Name; public object Value; public bool IsString; }

    class StandInException : Exception
    {
        public int Number, Class;
        public StandInException(int number, int cls, string msg) : base(msg) { Number = number; Class = cls; }
    }

    /// <summary>One client connection.</summary>
    class Session
    {
        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // LCID 0x0804 (code page 936), CI, AS
        static int nextSpid = 51;
        static long nextTx = 1;
        readonly TcpClient client;
        readonly NetworkStream net;
        readonly int spid = Interlocked.Increment(ref nextSpid);
        int packetSize = 4096;
        string dbName, loginDb;   // the database as the client named it, PostgreSQL's name is its lower case
        NpgsqlConnection pg;
        long txId;                // 0: no transaction
        long lastRowCount;

        public Session(TcpClient c) { client = c; net = c.GetStream(); client.NoDelay = true; }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] msg = ReadMessage(out int type, out int status);
                    if (msg == null) break;
                    // A reset here only rolls back an open transaction and goes back to the
                    // login's database. SET options, temporary tables and the like stay as they
                    // were. Both reset flags roll the transaction back, including the one with
                    // which SQL Server keeps the transaction open.
                    if ((status & 0x18) != 0) ResetConnection();
                    var w = new TdsWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: if (!Login(msg, w)) { Send(w); return; } break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        case 0x0E: TransactionRequest(msg, w); break;
                        // An attention is only acknowledged. A request runs to its end before the
                        // next message is read, so nothing is left to cancel.
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                        default: w.Message(true, 50000, 16, "Unsupported TDS request " + type); w.Done(0xFD, 2, 0, 0); break;
                    }
                    Send(w);
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Program.Log("session " + spid + ": " + e); }
            finally { pg?.Dispose(); client.Dispose(); }
        }

        byte[] ReadMessage(out int type, out int status)
        {
            var ms = new MemoryStream();
            type = status = 0;
            var h = new byte[8];
            do
            {
                if (!ReadFull(h, 8)) return null;
                type = h[0]; status = h[1] | (status & 0x18);
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
            } while ((status & 1) == 0);
            return ms.ToArray();
        }

        bool ReadFull(byte[] b, int n)
        {
            int got = 0;
            while (got < n) { int r = net.Read(b, got, n - got); if (r <= 0) return false; got += r; }
            return true;
        }

        void Send(TdsWriter w, int type = 0x04)
        {
            byte[] data = w.S.ToArray();
            int max = packetSize - 8, off = 0, id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = (byte)type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = (byte)id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
        }

        void PreLogin(TdsWriter w)
        {
            // VERSION 10.50.1600, ENCRYPTION NOT_SUP, INSTOPT "", THREADID, MARS off
            byte[][] opts = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.B(i); w.B(off >> 8); w.B(off); w.B(opts[i].Length >> 8); w.B(opts[i].Length);
                off += opts[i].Length;
            }
            w.B(0xFF);
            foreach (var o in opts) w.Bytes(o);
        }

        bool Login(byte[] m, TdsWriter w)
        {
            int clientPacket = BitConverter.ToInt32(m, 8);
            string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string db = Field(68);
            if (db.Length == 0) db = "master";
            // Only the database is checked at login. Any user name and password are accepted,
            // where SQL Server refuses a failed login with error 18456.
            if (!Program.DatabaseExists(db.ToLowerInvariant()))
            {
                w.Message(true, 4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
                w.Done(0xFD, 2, 0, 0);
                return false;
            }
            pg = Program.Open(db.ToLowerInvariant());
            dbName = loginDb = db;
            if (clientPacket >= 512 && clientPacket <= 32767) packetSize = clientPacket;
            w.EnvChange(1, db, "master");
            w.Message(false, 5701, 0, "Changed database context to '" + db + "'.");
            w.EnvChange(7, Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.EnvChange(4, packetSize.ToString(), "4096");
            // LOGINACK: SQL interface, TDS 7.3B, "Microsoft SQL Server" program name is not claimed: version 10.50.1600
            long at = w.Pos;
            w.B(0xAD); w.U16(0); w.B(1);
            w.B(0x73); w.B(0x0B); w.B(0x00); w.B(0x03);
            w.BVarChar("SQL Server stand-in");
            w.B(10); w.B(50); w.B(0x06); w.B(0x40);
            w.PatchU16(at + 1, (int)(w.Pos - at - 3));
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        void ResetConnection()
        {
            if (txId != 0) { Exec("ROLLBACK"); txId = 0; }
            if (dbName != loginDb) SwitchDb(loginDb, null);
        }

        static int SkipHeaders(byte[] m) => m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;

        void Batch(byte[] m, TdsWriter w)
        {
            int off = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, off, m.Length - off);
            RunSql(sql, new List<Param>(), w, false);
            w.Done(0xFD, 0, 0, 0);
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            int nameLen = r.U16();
            string proc = nameLen == 0xFFFF ? "#" + r.U16() : r.Str(nameLen);
            r.U16();
            var ps = new List<Param>();
            while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
            {
                string name = r.Str(r.B());
                r.B();
                bool isString;
                object v = r.TypedValue(out isString);
                ps.Add(new Param { Name = name, Value = isString ? ((string)v).Replace("\0", "") : v, IsString = isString });
            }
            if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string sql = ps[0].Value as string ?? "";
                // The second sp_executesql parameter, the declaration list, is dropped. Parameter
                // types come from the values sent and from the retries in Query, not from the
                // declarations.
                var rest = ps.Skip(2).ToList();
                RunSql(sql, rest, w, true);
            }
            else
            {
                // Any other procedure runs as an EXEC statement that names the sent parameters in
                // order, so it goes through the same rewriting as a batch.
                string call = proc + " " + string.Join(", ", ps.Select(p => p.Name));
                RunSql("EXEC " + call, ps, w, true);
            }
            // The return status is always 0, and no output parameter value is ever sent back. SQL
            // Server returns output parameters in RETURNVALUE tokens.
            w.B(0x79); w.I32(0);
            w.Done(0xFE, 0, 0, 0);
        }

        void TransactionRequest(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            int req = r.U16();
            byte[] Desc(long id) => BitConverter.GetBytes(id);
            try
            {
                switch (req)
                {
                    case 5: // begin
                        if (txId == 0) { Exec("BEGIN"); txId = Interlocked.Increment(ref nextTx); }
                        w.EnvChange(8, Desc(txId), new byte[0]);
                        break;
                    case 7: // commit
                    case 8: // rollback (to a savepoint when named)
                        string name = r.Str(r.B());
                        if (req == 8 && name.Length > 0) { Exec("ROLLBACK TO SAVEPOINT " + Ident(name)); break; }
                        if (txId != 0) Exec(req == 7 ? "COMMIT" : "ROLLBACK");
                        w.EnvChange(req == 7 ? 9 : 10, new byte[0], Desc(txId));
                        txId = 0;
                        break;
                    case 9: // save
                        Exec("SAVEPOINT " + Ident(r.Str(r.B())));
                        break;
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                Error(w, e);
                w.Done(0xFD, 2, 0, 0);
            }
        }

        static string Ident(string s) => "\"" + s.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        void Exec(string sql)
        {
            using (var cmd = new NpgsqlCommand(sql, pg)) cmd.ExecuteNonQuery();
        }

        void Error(TdsWriter w, Exception e)
        {
            int number = 50000, cls = 16;
            string msg = e.Message;
            if (e is StandInException se) { number = se.Number; cls = se.Class; }
            else if (e is PostgresException pe)
            {
                msg = pe.MessageText + (pe.Detail != null ? " (" + pe.Detail + ")" : "");
                switch (pe.SqlState)
                {
                    // Only these SQLSTATEs get a SQL Server error number. Any other PostgreSQL
                    // error is sent as 50000, and the message text is PostgreSQL's, not SQL
                    // Server's.
                    case "23505": number = 2627; msg = "Violation of PRIMARY KEY or UNIQUE KEY constraint '" + Program.NameCase(pe.ConstraintName ?? "", new Dictionary<string, string>()) + "'. " + msg; break;
                    case "23503": number = 547; break;
                    case "23502": number = 515; break;
                    case "22001": number = 8152; break;
                    case "42P01": number = 208; break;
                    case "42703": number = 207; break;
                    case "42P07": number = 2714; break;
                    case "22012": number = 8134; break;
                    case "40P01": number = 1205; cls = 13; break;
                    case "22P02": case "22007": case "22008": number = 245; break;
                }
            }
            Program.Log("[" + spid + "] error " + number + ": " + msg);
            w.Message(true, number, cls, msg);
        }

        /// <summary>Runs a T-SQL batch statement by statement; stops at the first error, as a batch-aborting error does.</summary>
        void RunSql(string sql, List<Param> ps, TdsWriter w, bool inProc)
        {
            int doneToken = inProc ? 0xFF : 0xFD;
            foreach (var stmt in TSql.Split(sql))
            {
                Program.Log("[" + spid + " " + dbName + "] " + stmt.Text.Trim() + (ps.Count > 0 ? "  -- " + string.Join(", ", ps.Select(p => p.Name + "=" + (p.Value is DBNull ? "NULL" : p.Value))) : ""));
                try
                {
                    RunStatement(stmt, ps, w, doneToken);
                }
                catch (Exception e)
                {
                    Error(w, e);
                    w.Done(doneToken, 3, 0, 0);
                    return;
                }
            }
        }

        void RunStatement(TSql.Statement st, List<Param> ps, TdsWriter w, int doneToken)
        {
            string k1 = st.Word(0), k2 = st.Word(1);
            switch (k1)
            {
                case "USE": SwitchDb(st.Name(1), w); w.Done(doneToken, 1, 0, 0); return;
                // These are accepted and do nothing. SET options take no effect, PRINT sends no
                // message, and DECLARE makes no variable. GO, which SQL Server itself rejects as a
                // client-tool separator, is passed over.
                case "SET": case "PRINT": case "GO": case "DECLARE": w.Done(doneToken, 1, 0, 0); return;
                case "BEGIN":
                    // Transactions do not nest here. A BEGIN inside a transaction changes nothing,
                    // and the first COMMIT or ROLLBACK ends the whole transaction. SQL Server
                    // counts @@TRANCOUNT and commits only at the outermost COMMIT.
                    if (k2 == "TRAN" || k2 == "TRANSACTION" || k2 == "")
                    { if (txId == 0) { Exec("BEGIN"); txId = Interlocked.Increment(ref nextTx); } w.Done(doneToken, 1, 0, 0); return; }
                    break;
                case "COMMIT": case "ROLLBACK":
                    if (txId != 0) Exec(k1);
                    txId = 0; w.Done(doneToken, 1, 0, 0); return;
                case "ALTER":
                    // ALTER DATABASE is accepted and changes nothing.
                    if (k2 == "DATABASE") { w.Done(doneToken, 1, 0, 0); return; }
                    break;
                case "CREATE":
                    if (k2 == "DATABASE")
                    {
                        string db = st.Name(2);
                        if (Program.DatabaseExists(db.ToLowerInvariant()))
                            throw new StandInException(1801, 16, "Database '" + db + "' already exists. Choose a different database name.");
                        Program.CreateDatabase(db.ToLowerInvariant());
                        w.Done(doneToken, 1, 0, 0); return;
                    }
                    break;
                case "DROP":
                    if (k2 == "DATABASE")
                    {
                        string db = st.Name(2);
                        if (!Program.DatabaseExists(db.ToLowerInvariant()))
                            throw new StandInException(3701, 11, "Cannot drop the database '" + db + "', because it does not exist or you do not have permission.");
                        Program.DropDatabase(db.ToLowerInvariant());
                        w.Done(doneToken, 1, 0, 0); return;
                    }
                    break;
                case "BACKUP":
                    // The file written is a pg_dump archive in its custom format, not a SQL Server
                    // backup.
                    Backup(st); w.Done(doneToken, 1, 0, 0); return;
            }
            Query(st, ps, w, doneToken);
        }

        void SwitchDb(string db, TdsWriter w)
        {
            if (!Program.DatabaseExists(db.ToLowerInvariant()))
                throw new StandInException(911, 16, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            if (txId != 0) { Exec("ROLLBACK"); txId = 0; }
            pg.Dispose();
            pg = Program.Open(db.ToLowerInvariant());
            w?.EnvChange(1, db, dbName);
            w?.Message(false, 5701, 0, "Changed database context to '" + db + "'.");
            dbName = db;
        }

        // BACKUP DATABASE x TO DISK = 'path': a pg_dump of the database behind it, written to that path.
        void Backup(TSql.Statement st)
        {
            string db = st.Name(2).ToLowerInvariant();
            string path = st.Tokens.Where(t => t.Kind == TSql.K.Str).Select(t => t.Text.Substring(1, t.Text.Length - 2).Replace("''", "'")).FirstOrDefault();
            if (path == null) throw new StandInException(3206, 16, "No entry in sysdevices for backup device. Update sysdevices and rerun statement.");
            path = path.Replace('\\', '/');
            string dir = Path.GetDirectoryName(path);
            if (!Program.DatabaseExists(db)) throw new StandInException(911, 16, "Database '" + db + "' does not exist.");
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                throw new StandInException(3201, 16, "Cannot open backup device '" + path + "'. Operating system error 3(The system cannot find the path specified.).");
            var b = new NpgsqlConnectionStringBuilder(Program.PgBase);
            var psi = new System.Diagnostics.ProcessStartInfo("pg_dump") { RedirectStandardError = true };
            foreach (var a in new[] { "-h", b.Host, "-p", b.Port.ToString(), "-U", b.Username, "-Fc", "-f", path, db }) psi.ArgumentList.Add(a);
            if (b.Password != null) psi.Environment["PGPASSWORD"] = b.Password;
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new StandInException(3013, 16, "BACKUP DATABASE is terminating abnormally. " + err);
            }
        }

        void Query(TSql.Statement st, List<Param> ps, TdsWriter w, int doneToken)
        {
            // PostgreSQL text holds no U+0000 (SQL Server's does): literals, and text parameters (Rpc), go without it.
            string sql = TSql.Rewrite(st, lastRowCount).Replace("\0", "");
            // PostgreSQL aborts the whole transaction on any error, while SQL Server keeps it open
            // after most statement errors. A savepoint around each statement inside a transaction
            // lets a failed statement roll back alone.
            bool savepoint = txId != 0;
            for (int attempt = 0; ; attempt++)
            {
                if (savepoint) Exec("SAVEPOINT standin_stmt");
                try
                {
                    using (var cmd = new NpgsqlCommand(sql, pg))
                    {
                        foreach (var p in ps)
                        {
                            var np = new NpgsqlParameter { ParameterName = p.Name.TrimStart('@') };
                            if (p.Value is DBNull) np.Value = DBNull.Value;
                            else if (attempt == 0 && p.IsString) { np.NpgsqlDbType = NpgsqlDbType.Unknown; np.Value = p.Value; }
                            else if (attempt == 1 && p.IsString) { np.NpgsqlDbType = NpgsqlDbType.Text; np.Value = p.Value; }
                            else if (attempt == 2 && !(p.Value is byte[])) { np.NpgsqlDbType = NpgsqlDbType.Unknown; np.Value = Convert.ToString(p.Value, CultureInfo.InvariantCulture); }
                            else np.Value = p.Value;
                            cmd.Parameters.Add(np);
                        }
                        using (var r = cmd.ExecuteReader())
                            SendResults(r, st, sql, w, doneToken);
                    }
                    if (savepoint) Exec("RELEASE SAVEPOINT standin_stmt");
                    if (st.Word(0) == "CREATE" || st.Word(0) == "ALTER") Program.RememberNames(pg, st.Identifiers());
                    return;
                }
                catch (PostgresException e) when (attempt < 2 && ps.Count > 0 && (e.SqlState == "42P18" || e.SqlState == "42883" || e.SqlState == "42804" || e.SqlState == "42725"))
                {
                    // The parameter types: untyped strings first (PostgreSQL infers them from the context, as SQL
                    // Server converts), then text, then every value as an untyped string.
                    if (savepoint) Exec("ROLLBACK TO SAVEPOINT standin_stmt");
                }
                catch (PostgresException e) when (e.SqlState == "42804" && e.MessageText.StartsWith("UNION types") && sql != TSql.QuoteSelectedNumbers(sql))
                {
                    // A number meets a string column in a UNION: SQL Server converts, here the number goes as a string.
                    if (savepoint) Exec("ROLLBACK TO SAVEPOINT standin_stmt");
                    sql = TSql.QuoteSelectedNumbers(sql);
                    attempt--;
                }
                catch
                {
                    if (savepoint) Exec("ROLLBACK TO SAVEPOINT standin_stmt");
                    throw;
                }
            }
        }

        void SendResults(NpgsqlDataReader r, TSql.Statement st, string sql, TdsWriter w, int doneToken)
        {
            do
            {
                if (r.FieldCount == 0)
                {
                    int n = r.RecordsAffected;
                    lastRowCount = Math.Max(n, 0);
                    w.Done(doneToken, n >= 0 ? 0x11 : 0x01, 0, Math.Max(n, 0));
                    continue;
                }
                var rows = new List<object[]>();
                // Each result set is read whole before any of it is sent, because column types and
                // lengths are chosen from all of its values.
                while (r.Read()) { var v = new object[r.FieldCount]; r.GetValues(v); rows.Add(v); }
                var local = st.Identifiers().GroupBy(s => s.ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First());
                var unnamed = TSql.UnnamedColumns(sql);
                System.Collections.ObjectModel.ReadOnlyCollection<Npgsql.Schema.NpgsqlDbColumn> schema = null;
                var cols = new ColumnWriter[r.FieldCount];
                w.B(0x81); w.U16(cols.Length);
                for (int i = 0; i < cols.Length; i++)
                {
                    Type t = r.GetFieldType(i);
                    string typeName = r.GetDataTypeName(i);
                    if (t == typeof(long))
                    {
                        schema = schema ?? r.GetColumnSchema();
                        bool computed = schema[i].TableOID == 0;
                        // A bigint that belongs to no table (TableOID 0), such as count(*), goes
                        // out as int when every value fits. This matches SQL Server, which gives
                        // COUNT an int.
                        if (computed && rows.All(x => x[i] is DBNull || (long)x[i] >= int.MinValue && (long)x[i] <= int.MaxValue)) t = typeof(int);
                    }
                    cols[i] = new ColumnWriter(t, typeName, rows.Select(x => x[i]));
                    w.I32(0); w.U16(0x0009);
                    cols[i].TypeInfo(w);
                    w.BVarChar(unnamed.Contains(r.GetName(i)) ? "" : Program.NameCase(r.GetName(i), local));
                }
                foreach (var row in rows)
                {
                    w.B(0xD1);
                    for (int i = 0; i < cols.Length; i++) cols[i].Value(w, row[i]);
                }
                lastRowCount = rows.Count;
                w.Done(doneToken, 0x11, 0xC1, rows.Count);
            } while (r.NextResult());
        }
    }

    /// <summary>How one result column goes out in SQL Server's types.</summary>
    class ColumnWriter
    {
        enum T { Int, Bit, Float, Decimal, DateTime, Date, Time, Guid, NVarChar, VarBinary }
        readonly T kind;
        readonly int len, scale;
        readonly bool max;
        static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

        public ColumnWriter(Type t, string pgType, IEnumerable<object> values)
        {
            var vals = values.Where(v => !(v is DBNull)).ToList();
            if (t == typeof(short)) { kind = T.Int; len = 2; }
            else if (t == typeof(int)) { kind = T.Int; len = 4; }
            else if (t == typeof(long)) { kind = T.Int; len = 8; }
            else if (t == typeof(bool)) { kind = T.Bit; len = 1; }
            else if (t == typeof(double)) { kind = T.Float; len = 8; }
            else if (t == typeof(float)) { kind = T.Float; len = 4; }
            else if (t == typeof(decimal)) { kind = T.Decimal; len = 17; scale = vals.Select(v => (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max(); }
            else if (t == typeof(DateTime) && pgType == "date") kind = T.Date;
            else if (t == typeof(DateTime)) { kind = T.DateTime; len = 8; }
            else if (t == typeof(TimeSpan)) { kind = T.Time; len = 5; }
            else if (t == typeof(Guid)) { kind = T.Guid; len = 16; }
            else if (t == typeof(byte[])) { kind = T.VarBinary; max = vals.Any(v => ((byte[])v).Length > 8000); }
            else { kind = T.NVarChar; max = vals.Any(v => Text(v).Length > 4000); }
        }

        static string Text(object v) => v is string s ? s : Convert.ToString(v, CultureInfo.InvariantCulture);

        public void TypeInfo(TdsWriter w)
        {
            switch (kind)
            {
                case T.Int: w.B(0x26); w.B(len); break;
                case T.Bit: w.B(0x68); w.B(1); break;
                case T.Float: w.B(0x6D); w.B(len); break;
                // Every decimal column goes out with precision 38 and the largest scale among its
                // values, not the declared precision and scale. For example, values 1.5 and 2.25
                // give scale 2.
                case T.Decimal: w.B(0x6A); w.B(17); w.B(38); w.B(scale); break;
                case T.DateTime: w.B(0x6F); w.B(8); break;
                case T.Date: w.B(0x28); break;
                case T.Time: w.B(0x29); w.B(7); break;
                case T.Guid: w.B(0x24); w.B(16); break;
                case T.VarBinary: w.B(0xA5); w.U16(max ? 0xFFFF : 8000); break;
                // Text columns always go as nvarchar with the fixed collation and a declared
                // length of 8000 bytes. A column becomes nvarchar(max) when one of its values
                // passes 4000 characters. Varchar and nvarchar columns are not told apart.
                case T.NVarChar: w.B(0xE7); w.U16(max ? 0xFFFF : 8000); w.Bytes(Collation); break;
            }
        }

        public void Value(TdsWriter w, object v)
        {
            bool isNull = v is DBNull || v == null;
            if (kind == T.NVarChar || kind == T.VarBinary)
            {
                byte[] data = isNull ? null : kind == T.NVarChar ? Encoding.Unicode.GetBytes(Text(v)) : (byte[])v;
                if (!max) { if (data == null) w.U16(0xFFFF); else { w.U16(data.Length); w.Bytes(data); } return; }
                if (data == null) { w.I64(-1); return; }
                w.I64(data.Length);
                if (data.Length > 0) { w.I32(data.Length); w.Bytes(data); }
                w.I32(0);
                return;
            }
            if (isNull) { w.B(0); return; }
            switch (kind)
            {
                case T.Int:
                    w.B(len);
                    long l = Convert.ToInt64(v);
                    if (len == 2) w.U16((int)l); else if (len == 4) w.I32((int)l); else w.I64(l);
                    break;
                case T.Bit: w.B(1); w.B((bool)v ? 1 : 0); break;
                case T.Float:
                    w.B(len);
                    if (len == 4) w.Bytes(BitConverter.GetBytes((float)v)); else w.Bytes(BitConverter.GetBytes((double)v));
                    break;
                case T.Decimal:
                    {
                        decimal d = (decimal)v;
                        int[] bits = decimal.GetBits(d);
                        int s = (bits[3] >> 16) & 0xFF;
                        var mag = new BigInteger((uint)bits[0]) | new BigInteger((uint)bits[1]) << 32 | new BigInteger((uint)bits[2]) << 64;
                        mag *= BigInteger.Pow(10, scale - s);
                        byte[] b = mag.ToByteArray();
                        w.B(17); w.B(d < 0 ? 0 : 1);
                        var m = new byte[16];
                        Buffer.BlockCopy(b, 0, m, 0, Math.Min(16, b.Length));
                        w.Bytes(m);
                        break;
                    }
                case T.DateTime:
                    {
                        // Every timestamp goes out as SQL Server datetime, rounded to 1/300 s, and
                        // UTC values are first turned to local time. For example, 23:59:59.999
                        // gives 25,920,000 three-hundredths, which is a whole day, so it becomes
                        // midnight of the next day.
                        DateTime dt = v is DateTime x ? (x.Kind == DateTimeKind.Utc ? x.ToLocalTime() : x) : ((DateTimeOffset)v).LocalDateTime;
                        int days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                        long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (t300 >= 300L * 86400) { days++; t300 = 0; }
                        w.B(8); w.I32(days); w.I32((int)t300);
                        break;
                    }
                case T.Date:
                    {
                        int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
                        w.B(3); w.B(days); w.B(days >> 8); w.B(days >> 16);
                        break;
                    }
                case T.Time:
                    {
                        long ticks = ((TimeSpan)v).Ticks % TimeSpan.TicksPerDay;
                        w.B(5); w.I32((int)ticks); w.B((int)(ticks >> 32));
                        break;
                    }
                case T.Guid: w.B(16); w.Bytes(((Guid)v).ToByteArray()); break;
            }
        }
    }

    /// <summary>Reads RPC parameters (TYPE_INFO and value) into CLR values.</summary>
    class TdsReader
    {
        readonly byte[] m;
        public int Pos;
        public TdsReader(byte[] m, int pos) { this.m = m; Pos = pos; }
        public int B() => m[Pos++];
        public int U16() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(m, Pos); Pos += 8; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(m, Pos, b, 0, n); Pos += n; return b; }
        public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public object TypedValue(out bool isString)
        {
            isString = false;
            int type = B();
            switch (type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return (short)B();
                case 0x32: return B() != 0;
                case 0x34: return (short)U16();
                case 0x38: return I32();
                case 0x7F: return I64();
                case 0x3B: return BitConverter.ToSingle(Take(4), 0);
                case 0x3E: return BitConverter.ToDouble(Take(8), 0);
                case 0x3C: return Money8();
                case 0x7A: return I32() / 10000m;
                case 0x3D: return DateTime8();
                case 0x3A: { int days = U16(), mins = U16(); return Base1900.AddDays(days).AddMinutes(mins); }
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
                    {
                        B();
                        int n = B();
                        if (n == 0) return DBNull.Value;
                        switch (type)
                        {
                            case 0x24: return new Guid(Take(16));
                            case 0x68: return B() != 0;
                            case 0x26: return n == 1 ? (short)B() : n == 2 ? (short)U16() : n == 4 ? (object)I32() : I64();
                            case 0x6D: return n == 4 ? (object)BitConverter.ToSingle(Take(4), 0) : BitConverter.ToDouble(Take(8), 0);
                            case 0x6E: return n == 4 ? I32() / 10000m : Money8();
                            default: if (n == 4) { int days = U16(), mins = U16(); return Base1900.AddDays(days).AddMinutes(mins); } return DateTime8();
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        B(); B(); int scale = B();
                        int n = B();
                        if (n == 0) return DBNull.Value;
                        bool pos = B() == 1;
                        var mag = new BigInteger(Take(n - 1), isUnsigned: true);
                        decimal d = (decimal)mag;
                        d /= (decimal)BigInteger.Pow(10, scale);
                        return pos ? d : -d;
                    }
                case 0x28: { int n = B(); if (n == 0) return DBNull.Value; return DateTime.MinValue.AddDays(Day3()); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = B();
                        int n = B();
                        if (n == 0) return DBNull.Value;
                        int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        byte[] tb = Take(tlen);
                        long units = 0;
                        for (int i = tlen - 1; i >= 0; i--) units = units << 8 | tb[i];
                        long ticks = units * (long)Math.Pow(10, 7 - scale);
                        if (type == 0x29) return new TimeSpan(ticks);
                        DateTime dt = DateTime.MinValue.AddDays(Day3()).AddTicks(ticks);
                        if (type == 0x2A) return dt;
                        int offset = (short)U16();
                        return DateTime.SpecifyKind(dt, DateTimeKind.Utc).ToLocalTime();
                    }
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        int maxLen = U16();
                        Encoding enc = Encoding.Unicode;
                        if (type == 0xA7 || type == 0xAF) enc = CodePage(Take(5));
                        else if (type == 0xE7 || type == 0xEF) Take(5);
                        byte[] data;
                        if (maxLen == 0xFFFF) data = Plp();
                        else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                        if (data == null) return DBNull.Value;
                        if (type == 0xA5 || type == 0xAD) return data;
                        isString = true;
                        return enc.GetString(data);
                    }
                case 0x22: case 0x23: case 0x63:
                    {
                        I32();
                        Encoding enc = type == 0x63 ? Encoding.Unicode : null;
                        if (type != 0x22) { var c = Take(5); enc = enc ?? CodePage(c); }
                        int n = I32();
                        if (n == -1) return DBNull.Value;
                        byte[] data = Take(n);
                        if (type == 0x22) return data;
                        isString = true;
                        return enc.GetString(data);
                    }
                case 0xF1:
                    {
                        if (B() != 0) { Str(B()); Str(B()); Str(U16()); }
                        byte[] data = Plp();
                        if (data == null) return DBNull.Value;
                        isString = true;
                        return Encoding.Unicode.GetString(data);
                    }
                default: throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2"));
            }
        }

        int Day3() { int d = B(); d |= B() << 8; d |= B() << 16; return d; }
        decimal Money8() { int hi = I32(); uint lo = (uint)I32(); return ((long)hi << 32 | lo) / 10000m; }
        DateTime DateTime8()
        {
            int days = I32(); uint t300 = (uint)I32();
            return Base1900.AddDays(days).AddTicks((long)Math.Round(t300 * (double)TimeSpan.TicksPerSecond / 300 / 10000) * 10000);
        }
        static Encoding CodePage(byte[] collation)
        {
            int lcid = collation[0] | collation[1] << 8 | (collation[2] & 0x0F) << 16;
            // Only these LCIDs get their own code page. Any other collation is read as code page
            // 1252, where SQL Server would use that collation's code page.
            int cp = lcid == 0x0804 || lcid == 0x1004 ? 936 : lcid == 0x0404 || lcid == 0x0C04 ? 950 : lcid == 0x0411 ? 932 : lcid == 0x0412 ? 949 : 1252;
            return Encoding.GetEncoding(cp);
        }
        byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            while (true) { int n = I32(); if (n == 0) break; ms.Write(Take(n), 0, n); }
            return ms.ToArray();
        }
    }
}
