// Stand-in for Microsoft SQL Server, for this project only (SQL Server cannot run here).
// A console server on 127.0.0.1 that speaks the subset of TDS 7.4 that Mono's System.Data.SqlClient
// uses (pre-login without encryption, SQL login, SQL batches, sp_executesql and stored-procedure RPCs,
// transaction requests, attention, SqlBulkCopy's bulk load) and executes the project's T-SQL on
// SQLite through Mono.Data.Sqlite, one database file per database (Engine.cs translates the T-SQL).
// Usage: mono SqlServerStandIn.exe --port 1433 --data <folder> --user sa --password <pwd>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        public static string DataDir = "data", User = "sa", Password = "";

        static void Main(string[] args)
        {
            int port = 1433;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": DataDir = args[i + 1]; break;
                    case "--user": User = args[i + 1]; break;
                    case "--password": Password = args[i + 1]; break;
                }
            }
            DataDir = Path.GetFullPath(DataDir);
            Directory.CreateDirectory(DataDir);
            if (Engine.DbFile("master") == null)
                File.WriteAllBytes(Path.Combine(DataDir, "master.db"), new byte[0]);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>Builds a TDS token stream (little-endian).</summary>
    class W
    {
        public MemoryStream M = new MemoryStream();
        public int LastDone = -1;
        public void B(int v) { M.WriteByte((byte)v); }
        public void U16(int v) { B(v); B(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Bytes(byte[] b) { M.Write(b, 0, b.Length); }
        public void BStr(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsStr(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>Writes a token whose body is preceded by its 2-byte length.</summary>
        public void Token(int token, Action<W> body)
        {
            var w = new W();
            body(w);
            B(token);
            U16((int)w.M.Length);
            w.M.WriteTo(M);
        }

        public void Done(int token, int status, int curCmd, long count)
        {
            LastDone = (int)M.Length;
            B(token); U16(status); U16(curCmd); I64(count);
        }

        public void Error(int number, int cls, string msg)
        {
            Token(0xAA, w => { w.I32(number); w.B(1); w.B(cls); w.UsStr(msg); w.BStr("STANDIN"); w.BStr(""); w.I32(1); });
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Token(0xE3, w => { w.B(type); w.BStr(newValue); w.BStr(oldValue); });
        }

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            Token(0xE3, w => { w.B(type); w.B(newValue.Length); w.Bytes(newValue); w.B(oldValue.Length); w.Bytes(oldValue); });
        }
    }

    /// <summary>Reads a TDS message (little-endian).</summary>
    class R
    {
        public byte[] D; public int P;
        public R(byte[] d, int p) { D = d; P = p; }
        public bool End { get { return P >= D.Length; } }
        public int B() { return D[P++]; }
        public int U16() { int v = D[P] | D[P + 1] << 8; P += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(D, P); P += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(D, P); P += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(D, P, b, 0, n); P += n; return b; }
        public string BStr() { int n = B(); return Encoding.Unicode.GetString(Bytes(n * 2)); }
        public string UsStr() { int n = U16(); return Encoding.Unicode.GetString(Bytes(n * 2)); }
        public void SkipAllHeaders() { P += BitConverter.ToInt32(D, P); }
    }

    /// <summary>A TDS data type as read from TYPE_INFO.</summary>
    class TypeInfo
    {
        public int Type, Len;
        public bool Plp { get { return Len == 0xFFFF && (Type == 0xE7 || Type == 0xA7 || Type == 0xA5 || Type == 0xEF || Type == 0xAF || Type == 0xAD); } }
        public bool Long { get { return Type == 0x63 || Type == 0x23 || Type == 0x22; } }
        public bool Unicode { get { return Type == 0xE7 || Type == 0xEF || Type == 0x63; } }
        public bool Ansi { get { return Type == 0xA7 || Type == 0xAF || Type == 0x23; } }

        public static TypeInfo Read(R r, bool colMetadata)
        {
            var t = new TypeInfo { Type = r.B() };
            switch (t.Type)
            {
                case 0x30: t.Len = 1; break;          // INT1
                case 0x32: t.Len = 1; break;          // BIT
                case 0x34: t.Len = 2; break;          // INT2
                case 0x38: t.Len = 4; break;          // INT4
                case 0x3D: case 0x3E: case 0x7F: t.Len = 8; break; // DATETIME, FLT8, INT8
                case 0x26: case 0x68: case 0x6F: case 0x6D: t.Len = r.B(); break; // INTN BITN DATETIMN FLTN
                case 0x22: case 0x23: case 0x63:     // IMAGE TEXT NTEXT
                    t.Len = r.I32();
                    if (t.Type != 0x22) r.P += 5;
                    if (colMetadata) { int parts = r.B(); for (int i = 0; i < parts; i++) r.UsStr(); }
                    break;
                default:                              // NVARCHAR BIGVARCHR BIGVARBIN NCHAR BIGCHAR BIGBINARY
                    t.Len = r.U16();
                    if (t.Unicode || t.Ansi) r.P += 5;
                    break;
            }
            return t;
        }

        /// <summary>Reads one value of this type (an RPC parameter or a bulk-load row column).</summary>
        public object Value(R r, bool row)
        {
            byte[] data;
            switch (Type)
            {
                case 0x30: return r.B();
                case 0x32: return r.B() != 0;
                case 0x34: return (short)r.U16();
                case 0x38: return r.I32();
                case 0x7F: return r.I64();
                case 0x3D: return DateTimeValue(r, 8);
                case 0x3E: return BitConverter.Int64BitsToDouble(r.I64());
                case 0x26:
                    {
                        int n = r.B();
                        return n == 0 ? null : n == 1 ? r.B() : n == 2 ? (short)r.U16() : n == 4 ? (object)r.I32() : r.I64();
                    }
                case 0x68: { int n = r.B(); return n == 0 ? null : (object)(r.B() != 0); }
                case 0x6F: { int n = r.B(); return n == 0 ? null : DateTimeValue(r, n); }
                case 0x6D:
                    {
                        int n = r.B();
                        if (n == 0) return null;
                        if (n == 4) return (double)BitConverter.ToSingle(r.Bytes(4), 0);
                        return BitConverter.Int64BitsToDouble(r.I64());
                    }
            }
            if (Long)
            {
                if (row)
                {
                    int ptr = r.B();
                    if (ptr == 0) return null;
                    r.P += ptr + 8;
                }
                int n = r.I32();
                if (n == -1) return null;
                data = r.Bytes(n);
            }
            else if (Plp)
            {
                long total = r.I64();
                if (total == -1) return null;
                var ms = new MemoryStream();
                for (int n = r.I32(); n != 0; n = r.I32()) ms.Write(r.Bytes(n), 0, n);
                data = ms.ToArray();
            }
            else
            {
                int n = r.U16();
                if (n == 0xFFFF) return null;
                data = r.Bytes(n);
            }
            if (Unicode) return Encoding.Unicode.GetString(data);
            if (Ansi) return Engine.Gbk.GetString(data);
            return data;
        }

        static DateTime DateTimeValue(R r, int n)
        {
            if (n == 4) return new DateTime(1900, 1, 1).AddDays(r.U16()).AddMinutes(r.U16());
            int days = r.I32();
            uint ticks = (uint)r.I32();
            return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * 10000000.0 / 300));
        }
    }

    /// <summary>One client connection.</summary>
    class Session
    {
        /// <summary>Chinese_PRC_CI_AS: VARCHAR parameters then arrive in GBK.</summary>
        public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };
        readonly TcpClient tcp;
        readonly NetworkStream ns;
        readonly Engine engine = new Engine();
        string loginDb = "master";
        long tranId;
        int packetId;

        public Session(TcpClient c) { tcp = c; ns = c.GetStream(); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    int type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    // The reset-connection flag here only rolls back and returns to the login
                    // database, while SQL Server also resets the rest of the session state, such
                    // as temporary tables and SET options.
                    if ((status & 0x08) != 0) { engine.Rollback(); engine.Db = loginDb; }
                    var o = new W();
                    switch (type)
                    {
                        case 0x12: PreLogin(o); break;
                        case 0x10: if (!Login(new R(msg, 0), o)) { Send(o); return; } break;
                        case 0x01: Batch(new R(msg, 0), o); break;
                        case 0x03: Rpc(new R(msg, 0), o); break;
                        case 0x0E: TransMgr(new R(msg, 0), o); break;
                        case 0x07: engine.BulkLoad(new R(msg, 0), o); break;
                        // An attention is answered at once with a DONE carrying the
                        // attention-acknowledge bit, and nothing is cancelled, because each
                        // request has already been answered before the next message is read; SQL
                        // Server stops the running request.
                        case 0x06: o.Done(0xFD, 0x20, 0, 0); break;
                        default: o.Error(50000, 20, "Unsupported TDS packet " + type); o.Done(0xFD, 2, 0, 0); break;
                    }
                    engine.Release();
                    Send(o);
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException)) Console.Error.WriteLine(e);
            }
            finally
            {
                engine.Rollback();
                engine.Release();
                tcp.Close();
            }
        }

        byte[] ReadMessage(out int type, out int status)
        {
            var ms = new MemoryStream();
            type = status = 0;
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFull(h, 8)) return null;
                int len = h[2] << 8 | h[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                if (first) { type = h[0]; status = h[1]; first = false; }
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            for (int got = 0; got < n;)
            {
                int k = ns.Read(b, got, n - got);
                if (k <= 0) return false;
                got += k;
            }
            return true;
        }

        void Send(W o)
        {
            byte[] data = o.M.ToArray();
            // Packets are always cut at 4096 bytes and their SPID bytes stay zero, whatever packet
            // size the login asked for, while SQL Server uses the negotiated packet size and its
            // own session id.
            const int max = 4096 - 8;
            int pos = 0;
            do
            {
                int n = Math.Min(max, data.Length - pos);
                bool last = pos + n >= data.Length;
                var p = new byte[n + 8];
                p[0] = 0x04; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = (byte)++packetId;
                Array.Copy(data, pos, p, 8, n);
                ns.Write(p, 0, p.Length);
                pos += n;
            } while (pos < data.Length);
        }

        void PreLogin(W o)
        {
            // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, MARS, terminator.
            byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            // Encryption is always answered as not supported and the client's own pre-login
            // options are never read, while SQL Server can offer TLS.
            int[] ids = { 0, 1, 2, 4 };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                o.B(ids[i]); o.B(off >> 8); o.B(off); o.B(0); o.B(opts[i].Length);
                off += opts[i].Length;
            }
            o.B(0xFF);
            foreach (var b in opts) o.Bytes(b);
        }

        bool Login(R r, W o)
        {
            Func<int, string> str = at =>
            {
                int ib = r.D[at] | r.D[at + 1] << 8, cch = r.D[at + 2] | r.D[at + 3] << 8;
                return Encoding.Unicode.GetString(r.D, ib, cch * 2);
            };
            string user = str(40);
            int ibPwd = r.D[44] | r.D[45] << 8, cchPwd = r.D[46] | r.D[47] << 8;
            var pwd = new byte[cchPwd * 2];
            for (int i = 0; i < pwd.Length; i++)
            {
                int b = r.D[ibPwd + i] ^ 0xA5;
                pwd[i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            string db = str(68);
            if (db == "") db = "master";
            // Only the one login given on the command line exists, with the user name compared
            // without case and the password compared exactly; other login fields such as packet
            // size are ignored, while SQL Server checks its own logins.
            if (!string.Equals(user, Program.User, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pwd) != Program.Password)
            {
                o.Error(18456, 14, "Login failed for user '" + user + "'.");
                o.Done(0xFD, 2, 0, 0);
                return false;
            }
            if (Engine.DbFile(db) == null)
            {
                o.Error(4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
                o.Error(18456, 14, "Login failed for user '" + user + "'.");
                o.Done(0xFD, 2, 0, 0);
                return false;
            }
            loginDb = engine.Db = db;
            o.EnvChange(1, db, "master");
            o.EnvChange(7, Collation, new byte[0]);
            o.Token(0xAD, w =>
            {
                w.B(1); w.B(0x74); w.B(0); w.B(0); w.B(4);
                w.BStr("Microsoft SQL Server"); w.B(15); w.B(0); w.B(0x07); w.B(0xD0);
            });
            o.Done(0xFD, 0, 0, 0);
            return true;
        }

        void Batch(R r, W o)
        {
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(r.D, r.P, r.D.Length - r.P);
            engine.Execute(sql, new Dictionary<string, object>(), o, 0xFD);
            if (o.LastDone < 0) o.Done(0xFD, 0, 0, 0);
            else o.M.GetBuffer()[o.LastDone + 1] &= 0xFE; // the last DONE has no MORE bit
        }

        void Rpc(R r, W o)
        {
            r.SkipAllHeaders();
            int n = r.U16();
            string proc = null;
            // Only procedure id 10 (sp_executesql) is run; any other id, and any procedure sent by
            // name, gets error 2812, where SQL Server would run an existing procedure.
            if (n == 0xFFFF) { if (r.U16() != 10) proc = "sp id"; }
            else proc = Encoding.Unicode.GetString(r.Bytes(n * 2));
            r.U16();
            // sp_executesql: the statement, then the parameter declaration, then the named values.
            string stmt = null;
            var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; !r.End; i++)
            {
                string name = r.BStr();
                r.B();
                object v = TypeInfo.Read(r, false).Value(r, false);
                // The second parameter, the declaration, is skipped, so parameter types come only
                // from the values sent; no output parameter values are sent back and the return
                // status is always 0, unlike SQL Server.
                if (i == 0) stmt = (string)v;
                else if (i > 1) prms[name] = v;
            }
            if (proc != null)
            {
                o.Error(2812, 16, "Could not find stored procedure '" + proc + "'.");
                o.Done(0xFE, 2, 0, 0);
                return;
            }
            engine.Execute(stmt, prms, o, 0xFF);
            o.B(0x79); o.I32(0);
            o.Done(0xFE, 0, 0, 0);
        }

        void TransMgr(R r, W o)
        {
            r.SkipAllHeaders();
            // Only begin, commit and rollback requests act; any other request, such as a save
            // point, gets a plain DONE, and the isolation level and transaction name are never
            // read.
            int req = r.U16();
            byte[] id = BitConverter.GetBytes(tranId);
            try
            {
                if (req == 5)
                {
                    engine.Begin();
                    id = BitConverter.GetBytes(++tranId);
                    o.EnvChange(8, id, new byte[0]);
                }
                else if (req == 7) { engine.Commit(); o.EnvChange(9, new byte[0], id); }
                else if (req == 8) { engine.Rollback(); o.EnvChange(10, new byte[0], id); }
                o.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                o.Error(3902, 16, e.Message);
                o.Done(0xFD, 2, 0, 0);
            }
        }
    }
}
