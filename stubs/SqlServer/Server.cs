// STAND-IN FOR SQL SERVER (not SQL Server): a small TDS 7.4 server that hands every statement to
// SQLite through Mono.Data.Sqlite. It exists only to run the project here, where SQL Server
// can't run; it speaks just enough TDS for Mono's System.Data.SqlClient and accepts any login.
// Start: mono SqlServer.exe <port> <database file> <schema file>   (listens on 127.0.0.1:<port>;
// a missing database file is created from the T-SQL schema file, whose batches may be split by "go").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        static string dbFile;

        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: mono SqlServer.exe <port> <database file> <schema file>");
                return 2;
            }
            try { Start(int.Parse(args[0]), args[1], args[2]); }
            catch (Exception e)
            {
                Console.Error.WriteLine("SQL Server stand-in: " + e.Message);
                return 1;
            }
            return 0;
        }

        static void Start(int port, string db, string schema)
        {
            dbFile = Path.GetFullPath(db);
            if (!File.Exists(dbFile)) Create(schema);
            using (var c = Open())
            using (var cmd = new SqliteCommand("select name from sqlite_master where type='table'", c))
            {
                var tables = new List<string>();
                using (var r = cmd.ExecuteReader()) while (r.Read()) tables.Add(r.GetString(0));
                foreach (var t in tables)
                {
                    cmd.CommandText = "pragma table_info(\"" + t + "\")";
                    using (var r = cmd.ExecuteReader()) while (r.Read()) Sql.ColTypes[r.GetString(1)] = r.GetString(2);
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in (TDS over SQLite) on 127.0.0.1:{0}, database {1}", port, dbFile);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(new Session(client).Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>A connection of its own for each client: WAL, 5 s busy timeout.</summary>
        public static SqliteConnection Open()
        {
            // Journal Mode in the connection string: otherwise Open switches the file back to "delete" mode.
            var c = new SqliteConnection("Data Source=" + dbFile + ";Journal Mode=WAL;Default Timeout=5");
            c.Open();
            using (var cmd = new SqliteCommand("pragma busy_timeout=5000", c)) cmd.ExecuteNonQuery();
            return c;
        }

        /// <summary>Creates the database from the T-SQL schema file, all in one transaction.</summary>
        static void Create(string schema)
        {
            string text = File.ReadAllText(schema);
            try
            {
                using (var c = Open())
                using (var cmd = new SqliteCommand("begin", c))
                {
                    cmd.ExecuteNonQuery();
                    foreach (var batch in Regex.Split(text, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        foreach (var st in Sql.Split(batch))
                        {
                            cmd.CommandText = Sql.Translate(st);
                            try { cmd.ExecuteNonQuery(); }
                            catch (Exception e) { throw new Exception(e.Message + " in: " + cmd.CommandText); }
                        }
                    cmd.CommandText = "commit";
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                foreach (var f in new[] { "", "-wal", "-shm" }) File.Delete(dbFile + f);
                throw;
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them, on its own thread.</summary>
    class Session
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static long tranSeq;

        readonly TcpClient tcp;
        Stream net;
        SqliteConnection db;
        int packetSize = 4096;
        byte[] tran = new byte[0];   // descriptor of the open transaction; empty when none
        readonly MemoryStream buf = new MemoryStream();
        readonly BinaryWriter w;

        public Session(TcpClient tcp)
        {
            this.tcp = tcp;
            w = new BinaryWriter(buf);
        }

        public void Run()
        {
            try
            {
                using (tcp)
                using (db = Program.Open())
                {
                    net = tcp.GetStream();
                    byte type, status;
                    byte[] m;
                    while ((m = Read(out type, out status)) != null)
                    {
                        // The reset flag only rolls back an open transaction here; SQL Server also
                        // resets session state such as SET options and temporary tables.
                        if ((status & 0x08) != 0) Rollback();   // reused pooled connection: reset
                        switch (type)
                        {
                            case 0x12: PreLogin(); break;
                            // Login answers with success for any user and password, unlike SQL
                            // Server, which checks them.
                            case 0x10: Login(m); break;
                            case 0x01: Execute(Encoding.Unicode.GetString(m, I32(m, 0), m.Length - I32(m, 0)), null, false); break;
                            case 0x03: Rpc(m); break;
                            case 0x0E: Tm(m); break;
                            // An attention only gets its acknowledgement. Each request is answered
                            // before the next message is read, so nothing is cancelled.
                            case 0x06: Done(0xFD, 0x20, 0, 0); break;
                            // Other message types, such as bulk load, get an error, where SQL
                            // Server would handle them.
                            default: Error("unsupported TDS message " + type); Done(0xFD, 2, 0, 0); break;
                        }
                        Send();
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }

        // ---- packets ----

        /// <summary>Reads one whole message (all its packets); null at end of stream.</summary>
        byte[] Read(out byte type, out byte status)
        {
            var h = new byte[8];
            var ms = new MemoryStream();
            type = status = 0;
            for (bool first = true; ; first = false)
            {
                if (!Fill(h, 8)) return null;
                if (first) { type = h[0]; status = h[1]; }
                var p = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(p, p.Length)) return null;
                ms.Write(p, 0, p.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        bool Fill(byte[] b, int n)
        {
            for (int o = 0, k; o < n; o += k)
                if ((k = net.Read(b, o, n - o)) <= 0) return false;
            return true;
        }

        /// <summary>Sends the buffered reply as packets of type 4, the last one marked end of message.</summary>
        void Send()
        {
            byte[] d = buf.ToArray();
            buf.SetLength(0);
            if (d.Length == 0) return;
            int max = packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, d.Length - off);
                var p = new byte[n + 8];
                p[0] = 4;
                p[1] = (byte)(off + n >= d.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[5] = 0x33;
                p[6] = id++;
                Buffer.BlockCopy(d, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            } while (off < d.Length);
        }

        static int I32(byte[] b, int p) { return BitConverter.ToInt32(b, p); }
        static int U16(byte[] b, int p) { return b[p] | b[p + 1] << 8; }

        // ---- token writing ----

        static void BVar(BinaryWriter b, string s) { b.Write((byte)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Writes a token that carries a 2-byte length of its body.</summary>
        void Tok(byte token, Action<BinaryWriter> body)
        {
            var ms = new MemoryStream();
            body(new BinaryWriter(ms));
            w.Write(token);
            w.Write((ushort)ms.Length);
            w.Write(ms.ToArray());
        }

        void Env(byte type, byte[] nw, byte[] old)
        {
            Tok(0xE3, b => { b.Write(type); b.Write((byte)nw.Length); b.Write(nw); b.Write((byte)old.Length); b.Write(old); });
        }

        void Env(byte type, string nw, string old)
        {
            Tok(0xE3, b => { b.Write(type); BVar(b, nw); BVar(b, old); });
        }

        void Done(int token, int status, int cmd, long count)
        {
            w.Write((byte)token);
            w.Write((ushort)status);
            w.Write((ushort)cmd);
            w.Write(count);
        }

        void Error(string msg)
        {
            Tok(0xAA, b =>
            {
                b.Write(50000); b.Write((byte)1); b.Write((byte)16);
                b.Write((ushort)msg.Length); b.Write(Encoding.Unicode.GetBytes(msg));
                BVar(b, "OES-STANDIN"); BVar(b, ""); b.Write(1);
            });
        }

        // ---- login ----

        void PreLogin()
        {
            // options VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID (empty), MARS, terminator; data after them
            w.Write(new byte[] {
                0, 0, 26, 0, 6,  1, 0, 32, 0, 1,  2, 0, 33, 0, 1,  3, 0, 34, 0, 0,  4, 0, 34, 0, 1,  0xFF,
                15, 0, 0x07, 0xD0, 0, 0,  2,  0,  0 });
        }

        void Login(byte[] m)
        {
            int size = I32(m, 8);
            string dbName = Encoding.Unicode.GetString(m, U16(m, 68), U16(m, 70) * 2);
            // The requested database is echoed back but ignored, since every session uses the one
            // SQLite file; SQL Server would switch to that database.
            Env(1, dbName.Length > 0 ? dbName : "master", "master");
            Env(7, Collation, new byte[0]);
            Tok(0xAD, b =>
            {
                b.Write((byte)1);
                b.Write(new byte[] { 0x74, 0, 0, 4 });
                BVar(b, "Microsoft SQL Server");
                b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            int ps = size >= 512 && size <= 32767 ? size : 4096;
            Env(4, ps.ToString(), "4096");
            Done(0xFD, 0, 0, 0);
            Send();
            packetSize = ps;
        }

        // ---- transactions ----

        void Exec(string sql)
        {
            using (var cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        void Rollback()
        {
            if (tran.Length == 0) return;
            try { Exec("rollback"); } catch { }
            tran = new byte[0];
        }

        void Tm(byte[] m)
        {
            // Only begin, commit and rollback requests are served, and the isolation level and
            // name sent with a begin are ignored. Savepoints and every other request return an
            // error, though SQL Server supports them.
            int req = U16(m, I32(m, 0));
            try
            {
                var old = tran;
                switch (req)
                {
                    case 5:
                        // begin immediate takes SQLite's write lock at once, so a second session's
                        // begin waits up to the busy timeout and then fails, where SQL Server
                        // would let both start.
                        Exec("begin immediate");
                        tran = BitConverter.GetBytes(Interlocked.Increment(ref tranSeq));
                        Env(8, tran, new byte[0]);
                        break;
                    case 7:
                        Exec("commit");
                        tran = new byte[0];
                        Env(9, new byte[0], old);
                        break;
                    case 8:
                        Rollback();
                        Env(10, new byte[0], old);
                        break;
                    default: throw new Exception("unsupported transaction request " + req);
                }
                Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                Error(e.Message);
                Done(0xFD, 2, 0, 0);
            }
        }

        // ---- requests ----

        void Rpc(byte[] m)
        {
            var ps = new List<KeyValuePair<string, object>>();
            string stmt = null;
            try
            {
                int p = I32(m, 0);
                int nameLen = U16(m, p); p += 2;
                int proc = 0;
                if (nameLen == 0xFFFF) { proc = U16(m, p); p += 2; }
                else
                {
                    if (Encoding.Unicode.GetString(m, p, nameLen * 2).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) proc = 10;
                    p += nameLen * 2;
                }
                // Any RPC other than sp_executesql, stored procedure calls included, is rejected;
                // SQL Server runs them.
                if (proc != 10) throw new Exception("only sp_executesql is supported");
                p += 2;
                for (int i = 0; p < m.Length; i++)
                {
                    string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
                    p += 1 + m[p] * 2 + 1;
                    object v = Value(m, ref p);
                    if (i == 0) stmt = v as string;
                    else if (i > 1 || name.Length > 0 && !name.Equals("@params", StringComparison.OrdinalIgnoreCase))
                        ps.Add(new KeyValuePair<string, object>(name, v));
                }
            }
            catch (Exception e)
            {
                Error(e.Message);
                Done(0xFE, 2, 0, 0);
                return;
            }
            Execute(stmt ?? "", ps, true);
        }

        /// <summary>Reads one RPC parameter value (type info then data) as the value to bind in SQLite.</summary>
        static object Value(byte[] m, ref int p)
        {
            byte t = m[p++];
            int len;
            switch (t)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:   // INTN BITN FLTN MONEYN DATETIMN
                    p++;
                    len = m[p++];
                    if (len == 0) return DBNull.Value;
                    int at = p;
                    p += len;
                    if (t == 0x26) return len == 1 ? m[at] : len == 2 ? BitConverter.ToInt16(m, at) : len == 4 ? I32(m, at) : BitConverter.ToInt64(m, at);
                    if (t == 0x68) return m[at] != 0 ? 1L : 0L;
                    if (t == 0x6D) return len == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
                    // Money and decimal parameters are bound as double, so they lose the exact
                    // fixed-point values SQL Server keeps.
                    if (t == 0x6E) return (double)((len == 4 ? I32(m, at) : (long)I32(m, at) << 32 | (uint)I32(m, at + 4)) / 10000m);
                    DateTime d = len == 4
                        ? new DateTime(1900, 1, 1).AddDays(U16(m, at)).AddMinutes(U16(m, at + 2))
                        : new DateTime(1900, 1, 1).AddDays(I32(m, at)).AddMilliseconds(Math.Round((uint)I32(m, at + 4) * 10 / 3.0));
                    return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case 0x6A: case 0x6C:   // DECIMALN NUMERICN
                    byte scale = m[p + 2];
                    p += 3;
                    len = m[p++];
                    if (len == 0) return DBNull.Value;
                    var mag = new int[4];
                    for (int i = 0; i < len - 1; i++) mag[i / 4] |= m[p + 1 + i] << (8 * (i % 4));
                    var dec = new decimal(mag[0], mag[1], mag[2], m[p] == 0, scale);
                    p += len;
                    return (double)dec;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // (N)VARCHAR (N)CHAR VARBINARY BINARY
                    int max = U16(m, p);
                    p += 2;
                    if (t != 0xA5 && t != 0xAD) p += 5;
                    byte[] b;
                    if (max == 0xFFFF)   // PLP: total length, chunks, 0 terminator
                    {
                        if (BitConverter.ToInt64(m, p) == -1) { p += 8; return DBNull.Value; }
                        p += 8;
                        var ms = new MemoryStream();
                        for (int n; (n = I32(m, p)) != 0; p += n) { p += 4; ms.Write(m, p, n); }
                        p += 4;
                        b = ms.ToArray();
                    }
                    else
                    {
                        len = U16(m, p);
                        p += 2;
                        if (len == 0xFFFF) return DBNull.Value;
                        b = new byte[len];
                        Buffer.BlockCopy(m, p, b, 0, len);
                        p += len;
                    }
                    if (t == 0xE7 || t == 0xEF) return Encoding.Unicode.GetString(b);
                    // Non-Unicode char and varchar data is decoded as UTF-8 here, while SQL Server
                    // reads it in the code page of its collation.
                    if (t == 0xA7 || t == 0xAF) return Encoding.UTF8.GetString(b);
                    return b;
                // Parameter types outside this list, such as uniqueidentifier or datetime2, are
                // rejected rather than converted.
                default: throw new Exception("unsupported parameter type 0x" + t.ToString("X2"));
            }
        }

        /// <summary>Runs a batch (or sp_executesql's statement) statement by statement; stops at the first error.</summary>
        void Execute(string text, List<KeyValuePair<string, object>> ps, bool rpc)
        {
            var stmts = Sql.Split(text);
            bool failed = false;
            try
            {
                for (int i = 0; i < stmts.Count; i++)
                    Run(stmts[i], ps, rpc ? 0xFF : 0xFD, rpc || i < stmts.Count - 1 ? 1 : 0);
                if (stmts.Count == 0 && !rpc) Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                failed = true;
                Error(e.Message.Replace("\r\n", ": ").Replace("\n", ": "));
                if (!rpc) Done(0xFD, 2, 0, 0);
            }
            if (!rpc) return;
            if (!failed) { w.Write((byte)0x79); w.Write(0); }
            Done(0xFE, failed ? 2 : 0, 0, 0);
        }

        void Run(List<string> st, List<KeyValuePair<string, object>> ps, int token, int more)
        {
            string kw = st[0].ToLowerInvariant();
            using (var cmd = new SqliteCommand(Sql.Translate(st), db))
            {
                cmd.CommandTimeout = 5;
                if (ps != null)
                    foreach (var p in ps) cmd.Parameters.Add(new SqliteParameter(p.Key, p.Value));
                // Only a statement whose first word is select returns a result set; any other
                // replies with just a row count, even with an OUTPUT clause.
                if (kw == "select") { Query(cmd, st, token, more); return; }
                int n = cmd.ExecuteNonQuery();
                int cc = kw == "insert" ? 0xC3 : kw == "update" ? 0xC5 : kw == "delete" ? 0xC4 : 0;
                Done(token, more | (cc != 0 ? 0x10 : 0), cc, cc != 0 ? n : 0);
            }
        }

        /// <summary>Runs a select and sends COLMETADATA, the rows and DONE with the row count.</summary>
        void Query(SqliteCommand cmd, List<string> st, int token, int more)
        {
            var rows = new List<object[]>();
            string[] decl, names;
            using (var r = cmd.ExecuteReader())
            {
                int n = r.FieldCount;
                decl = new string[n];
                names = new string[n];
                for (int i = 0; i < n; i++) { decl[i] = r.GetDataTypeName(i); names[i] = r.GetName(i); }
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                    {
                        try { row[i] = r.GetValue(i); }
                        catch { try { row[i] = r.GetString(i); } catch { row[i] = null; } }
                    }
                    rows.Add(row);
                }
            }
            var items = Sql.Items(st);
            if (items != null && items.Count != decl.Length) items = null;
            var cols = new Col[decl.Length];
            for (int i = 0; i < cols.Length; i++)
            {
                Col c = !string.IsNullOrEmpty(decl[i]) ? Col.FromDecl(decl[i]) : items != null ? Sql.Infer(items[i]) : null;
                c = c ?? Sql.FromValues(rows, i);
                c.Name = names[i];
                if (string.IsNullOrEmpty(decl[i]) && items != null && Sql.Alias(items[i]) == null && !Sql.IsColumn(items[i])) c.Name = "";
                foreach (var row in rows)
                {
                    row[i] = Sql.Conv(row[i], c);
                    if (row[i] is string && ((string)row[i]).Length > 4000) c.Max = true;
                }
                cols[i] = c;
            }
            w.Write((byte)0x81);
            w.Write((ushort)cols.Length);
            foreach (var c in cols)
            {
                w.Write(0);
                w.Write((ushort)9);
                switch (c.Kind)
                {
                    case K.Int: w.Write(new byte[] { 0x26, 4 }); break;
                    case K.Big: w.Write(new byte[] { 0x26, 8 }); break;
                    case K.Bit: w.Write(new byte[] { 0x68, 1 }); break;
                    case K.Money: w.Write(new byte[] { 0x6E, 8 }); break;
                    case K.Flt: w.Write(new byte[] { 0x6D, 8 }); break;
                    case K.Date: w.Write(new byte[] { 0x6F, 8 }); break;
                    case K.Dec: w.Write(new byte[] { 0x6A, 17, c.P, c.S }); break;
                    // Every other column is described as nvarchar, 8000 bytes or max, with one
                    // fixed collation, even where SQL Server would send varchar, char or binary.
                    default: w.Write((byte)0xE7); w.Write((ushort)(c.Max ? 0xFFFF : 8000)); w.Write(Collation); break;
                }
                BVar(w, c.Name);
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < cols.Length; i++) WriteValue(cols[i], row[i]);
            }
            Done(token, more | 0x10, 0xC1, rows.Count);
        }

        void WriteValue(Col c, object v)
        {
            if (v == null)
            {
                if (c.Kind != K.Str) w.Write((byte)0);
                else if (c.Max) w.Write(-1L);
                else w.Write((ushort)0xFFFF);
                return;
            }
            switch (c.Kind)
            {
                case K.Int: w.Write((byte)4); w.Write((int)v); break;
                case K.Big: w.Write((byte)8); w.Write((long)v); break;
                case K.Bit: w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
                case K.Flt: w.Write((byte)8); w.Write((double)v); break;
                case K.Money:
                    long mv = (long)((decimal)v * 10000);
                    w.Write((byte)8); w.Write((int)(mv >> 32)); w.Write((int)mv);
                    break;
                case K.Date:
                    var d = (DateTime)v;
                    long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    if (ticks >= 25920000) { ticks = 0; days++; }
                    w.Write((byte)8); w.Write(days); w.Write((int)ticks);
                    break;
                case K.Dec:
                    var dv = (decimal)v;
                    var bits = decimal.GetBits(decimal.Truncate(Math.Abs(dv) * (decimal)Math.Pow(10, c.S)));
                    w.Write((byte)17); w.Write((byte)(dv < 0 ? 0 : 1));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                default:
                    var b = Encoding.Unicode.GetBytes((string)v);
                    if (!c.Max) { w.Write((ushort)b.Length); w.Write(b); break; }
                    w.Write((long)b.Length);
                    if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                    w.Write(0);
                    break;
            }
        }
    }
}
