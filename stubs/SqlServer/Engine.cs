// Part of the SQL Server stand-in (see Program.cs): translates the T-SQL forms that this project sends
// into SQLite and runs them, one SQLite file <name>.db per database in the data folder. The declared
// column types (int, varchar(n), datetime, bit, image) and their nullability stay in each database's
// own schema, which is the catalog the result metadata is read back from.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error sent to the client as an ERROR token with a SQL Server error number.</summary>
    class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>
    /// Decimal and numeric columns are read back as Float and sent as 8-byte floating point values.
    /// SQL Server sends them as exact decimal values with their precision and scale.
    /// </summary>
    enum Kind { Int, BigInt, Bit, DateTime, Float, Str, Bin }

    class Col
    {
        public string Name = "";
        public Kind Kind;
        public int Size = 4000;
        public bool Nullable = true, Identity;
    }

    class Engine
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        public static readonly Encoding Gbk = Encoding.GetEncoding(936);
        public string Db = "master";
        SqliteConnection conn;
        string connDb, bulkTable;
        bool inTran;

        public static string DbFile(string name)
        {
            foreach (string f in Directory.GetFiles(Program.DataDir, "*.db"))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                    return f;
            return null;
        }

        SqliteConnection Conn()
        {
            if (conn != null && !inTran && !string.Equals(connDb, Db, StringComparison.OrdinalIgnoreCase)) Release();
            if (conn == null)
            {
                string f = DbFile(Db);
                if (f == null) throw new SqlError(911, "Database '" + Db + "' does not exist. Make sure that the name is entered correctly.");
                conn = new SqliteConnection("Data Source=" + f + ";Version=3;Default Timeout=10");
                conn.Open();
                connDb = Db;
                NonQuery("PRAGMA foreign_keys=ON");
            }
            return conn;
        }

        /// <summary>Closes the SQLite file between requests, unless a transaction is open.</summary>
        public void Release()
        {
            if (conn != null && !inTran) { conn.Dispose(); conn = null; }
        }

        public void Begin() { Conn(); if (!inTran) NonQuery("BEGIN"); inTran = true; }
        public void Commit() { if (inTran) { inTran = false; NonQuery("COMMIT"); } }
        public void Rollback()
        {
            if (!inTran) return;
            inTran = false;
            try { NonQuery("ROLLBACK"); } catch { }
        }

        int NonQuery(string sql, params object[] args)
        {
            using (var c = Conn().CreateCommand())
            {
                c.CommandText = sql;
                for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("@p" + i, args[i]);
                return c.ExecuteNonQuery();
            }
        }

        object Scalar(string sql, params object[] args)
        {
            using (var c = Conn().CreateCommand())
            {
                c.CommandText = sql;
                for (int i = 0; i < args.Length; i++) c.Parameters.AddWithValue("@p" + i, args[i]);
                object v = c.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        /// <summary>Runs a batch (or an sp_executesql statement); each statement ends with a DONE
        /// (doneToken 0xFD) or DONEINPROC (0xFF) token. The first error ends the batch.</summary>
        public void Execute(string batch, Dictionary<string, object> prms, W o, int doneToken)
        {
            // In SQL Server, a statement-level error such as a key or constraint violation ends
            // only that statement, and the batch goes on. Here, any error stops all the remaining
            // statements.
            foreach (string stmt in Split(batch))
            {
                try
                {
                    Statement(stmt.Trim(), prms, o, doneToken);
                }
                catch (Exception e)
                {
                    SqlError se = e as SqlError ?? Map(e);
                    o.Error(se.Number, 16, se.Message);
                    o.Done(doneToken, 0x03, 0, 0);
                    return;
                }
            }
        }

        static SqlError Map(Exception e)
        {
            string m = e.Message;
            int n = m.Contains("UNIQUE") || m.Contains("PRIMARY KEY") ? 2627 : m.Contains("FOREIGN KEY") ? 547
                : m.Contains("NOT NULL") ? 515 : m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207
                : m.Contains("already exists") ? 2714 : m.Contains("syntax error") ? 102 : 50000;
            return new SqlError(n, m.Replace(Environment.NewLine, " "));
        }

        /// <summary>Splits a batch at ';' and before lines that start with USE or ALTER DATABASE.</summary>
        static List<string> Split(string sql)
        {
            var parts = new List<string>();
            var sb = new StringBuilder();
            char q = '\0';
            foreach (char c in sql)
            {
                if (q != '\0') { if (c == q) q = '\0'; }
                else if (c == '\'') q = '\'';
                else if (c == '[') q = ']';
                else if (c == ';') { parts.Add(sb.ToString()); sb.Clear(); continue; }
                sb.Append(c);
            }
            parts.Add(sb.ToString());
            var res = new List<string>();
            foreach (string p in parts)
            {
                var cur = new StringBuilder();
                foreach (string line in p.Split('\n'))
                {
                    if (Regex.IsMatch(line, @"^\s*(use\s|alter\s+database\s)", I))
                    {
                        res.Add(cur.ToString()); cur.Clear();
                        res.Add(line);
                    }
                    else cur.Append(line).Append('\n');
                }
                res.Add(cur.ToString());
            }
            return res.Where(s => s.Trim().Length > 0).ToList();
        }

        void Statement(string s, Dictionary<string, object> prms, W o, int tok)
        {
            Match m;
            if ((m = Regex.Match(s, @"^if\s+exists\s*\(\s*select\s+\*\s+from\s+(?:master\.(?:dbo)?\.)?sysdatabases\s+where\s+name\s*=\s*(@\w+|N?'(?:[^']|'')*')\s*\)\s*select\s+1\s+else\s+select\s+0$", I)).Success)
            {
                int exists = DbFile(Arg(m.Groups[1].Value, prms)) != null ? 1 : 0;
                Result(o, tok, new[] { new Col { Kind = Kind.Int, Nullable = false } }, new List<object[]> { new object[] { exists } });
            }
            else if ((m = Regex.Match(s, @"^create\s+database\s+(\[(?:[^\]]|\]\])+\]|\w+)", I)).Success)
            {
                string name = Ident(m.Groups[1].Value);
                if (DbFile(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                File.WriteAllBytes(Path.Combine(Program.DataDir, name + ".db"), new byte[0]);
                o.Done(tok, 0x01, 0, 0);
            }
            else if ((m = Regex.Match(s, @"^use\s+(\[(?:[^\]]|\]\])+\]|\w+)$", I)).Success)
            {
                string name = Ident(m.Groups[1].Value);
                if (DbFile(name) == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
                o.EnvChange(1, name, Db);
                Db = name;
                o.Done(tok, 0x01, 0, 0);
            }
            else if (Regex.IsMatch(s, @"^alter\s+database\s", I))
            {
                o.Done(tok, 0x01, 0, 0);   // SET OFFLINE / ONLINE: nothing to do
            }
            else if ((m = Regex.Match(s, @"^(backup|restore)\s+database\s+(\[(?:[^\]]|\]\])+\]|\w+)\s+(?:to|from)\s+disk\s*=\s*(@\w+|N?'(?:[^']|'')*')", I)).Success)
            {
                string name = Ident(m.Groups[2].Value), file = Arg(m.Groups[3].Value, prms).Replace('\\', '/');
                string dbFile = DbFile(name);
                try
                {
                    if (m.Groups[1].Value.ToLowerInvariant() == "backup")
                    {
                        if (dbFile == null) throw new SqlError(911, "Database '" + name + "' does not exist.");
                        // Backup writes a plain copy of the SQLite file, not a SQL Server backup
                        // set, so only this engine's restore can read it back.
                        File.Copy(dbFile, file, true);
                    }
                    else
                    {
                        File.Copy(file, dbFile ?? Path.Combine(Program.DataDir, name + ".db"), true);
                    }
                }
                catch (IOException e)
                {
                    throw new SqlError(3201, "Cannot open backup device '" + file + "'. " + e.Message);
                }
                catch (UnauthorizedAccessException e)
                {
                    throw new SqlError(3201, "Cannot open backup device '" + file + "'. " + e.Message);
                }
                o.Done(tok, 0x01, 0, 0);
            }
            else if ((m = Regex.Match(s, @"^set\s+fmtonly\s+on\s+(select\s.*?)\s+set\s+fmtonly\s+off\s+exec\s+\S*sp_tablecollations_100\b", I)).Success)
            {
                // SqlBulkCopy: the table's columns, then one collation row per column (NULL = none).
                Col[] cols = Run(Rewrite(m.Groups[1].Value) + " LIMIT 0", prms, o, tok);
                var rows = cols.Select((c, i) => new object[] { i + 1, c.Name, null, null }).ToList();
                Result(o, tok, new[] { new Col { Kind = Kind.Int, Name = "colid" }, new Col { Kind = Kind.Str, Name = "name", Size = 128 },
                    new Col { Kind = Kind.Str, Name = "tds_collation", Size = 5 }, new Col { Kind = Kind.Str, Name = "collation_name", Size = 128 } }, rows);
            }
            else if ((m = Regex.Match(s, @"^insert\s+bulk\s+([\w\.\[\]]+)", I)).Success)
            {
                bulkTable = Ident(m.Groups[1].Value.Split('.').Last());
                o.Done(tok, 0x01, 0, 0);
            }
            else if (Regex.IsMatch(s, @"^create\s+proc(edure)?\s", I))
            {
                // Stored procedures cannot be created here: this always answers with error 102,
                // where SQL Server would create the procedure.
                throw new SqlError(102, "Incorrect syntax near 'as'.");
            }
            else
            {
                s = Rewrite(s);
                if ((m = Regex.Match(s, @"^create\s+table\s+([\w\[\]]+)\s*\((.*)\)$", I)).Success)
                    s = CreateTable(m.Groups[1].Value, m.Groups[2].Value);
                else if ((m = Regex.Match(s, @"^alter\s+table\s+([\w\[\]]+)\s+add\s+(constraint\s+\w+\s+foreign\s+key\s.*)$", I)).Success)
                {
                    AddForeignKey(Ident(m.Groups[1].Value), m.Groups[2].Value);
                    o.Done(tok, 0x01, 0, 0);
                    return;
                }
                else if ((m = Regex.Match(s, @"^insert\s+into\s+([\w\[\]]+)\s+values\s*\((.*)\)$", I)).Success)
                {
                    // An INSERT without a column list leaves out the identity column.
                    string table = Ident(m.Groups[1].Value), identity = Identity(table);
                    var names = TableInfo(table).Select(c => c[1]).ToList();
                    if (identity != null && SplitTop(m.Groups[2].Value).Count == names.Count - 1)
                        s = "insert into [" + table + "] (" + string.Join(", ", names.Where(n => n != identity).Select(n => "[" + n + "]")) + ") values (" + m.Groups[2].Value + ")";
                }
                Run(s, prms, o, tok);
            }
        }

        static string Ident(string s)
        {
            s = s.Trim();
            return s.StartsWith("[") ? s.Substring(1, s.Length - 2).Replace("]]", "]") : s;
        }

        static string Arg(string s, Dictionary<string, object> prms)
        {
            if (s.StartsWith("@"))
            {
                object v;
                if (!prms.TryGetValue(s, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + s + "\".");
                return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            if (s.StartsWith("N") || s.StartsWith("n")) s = s.Substring(1);
            return s.Substring(1, s.Length - 2).Replace("''", "'");
        }

        /// <summary>T-SQL to SQLite text: cast('..' as datetime), dbo. and master.. prefixes, N'..',
        /// @@IDENTITY, @@TRANCOUNT, (NON)CLUSTERED and a leading SELECT TOP n.</summary>
        string Rewrite(string s)
        {
            s = Regex.Replace(s, @"cast\s*\(\s*'([^']*)'\s+as\s+datetime\s*\)", m => "'" + DateText(ParseDate(m.Groups[1].Value)) + "'", I);
            var sb = new StringBuilder();
            int pos = 0;
            while (pos < s.Length)
            {
                int q = s.IndexOf('\'', pos);
                if (q < 0) q = s.Length;
                string code = s.Substring(pos, q - pos);
                code = Regex.Replace(code, @"(\[dbo\]|\bdbo)\s*\.\s*|\bmaster\s*\.\.", "", RegexOptions.IgnoreCase);
                // last_insert_rowid() belongs to the SQLite connection, so once the connection has
                // been released and reopened it gives 0. SQL Server keeps @@IDENTITY for the whole
                // session. It also gives the rowid of inserts into tables without an identity
                // column, where SQL Server gives NULL.
                code = Regex.Replace(code, @"@@identity\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
                code = Regex.Replace(code, @"@@trancount\b", inTran ? "1" : "0", RegexOptions.IgnoreCase);
                code = Regex.Replace(code, @"\b(non)?clustered\b", "", RegexOptions.IgnoreCase);
                if (q < s.Length) code = Regex.Replace(code, @"(?<![\w@#$])N$", "");
                sb.Append(code);
                if (q >= s.Length) break;
                int end = q + 1;
                while (end < s.Length && (s[end] != '\'' || (end + 1 < s.Length && s[end + 1] == '\'' && ++end > 0))) end++;
                end = Math.Min(end + 1, s.Length);
                sb.Append(s, q, end - q);
                pos = end;
            }
            s = sb.ToString().Trim();
            Match t = Regex.Match(s, @"^(select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s+", I);
            if (t.Success) s = t.Groups[1].Value + s.Substring(t.Length) + " LIMIT " + t.Groups[2].Value;
            return s;
        }

        /// <summary>Splits at commas outside parentheses and quotes.</summary>
        static List<string> SplitTop(string s)
        {
            var res = new List<string>();
            int depth = 0, start = 0;
            bool quote = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') quote = !quote;
                else if (quote) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) { res.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            res.Add(s.Substring(start));
            return res;
        }

        /// <summary>CREATE TABLE: an identity column that is the primary key becomes INTEGER PRIMARY KEY
        /// AUTOINCREMENT; other columns keep their declared type; strings compare case-insensitively
        /// as under a _CI_ collation; unique and foreign key constraints are kept.</summary>
        static string CreateTable(string table, string body)
        {
            var cols = new List<string>();
            var constraints = new List<string>();
            List<string> pk = null;
            foreach (string part in SplitTop(body))
            {
                string t = part.Trim();
                Match m = Regex.Match(t, @"^constraint\s+\w+\s+primary\s+key\s*\((.*)\)$", I);
                if (m.Success) pk = m.Groups[1].Value.Split(',').Select(x => Ident(Regex.Replace(x, @"\s+(asc|desc)$", "", RegexOptions.IgnoreCase))).ToList();
                else if (Regex.IsMatch(t, @"^constraint\s", I)) constraints.Add(t);
                else cols.Add(t);
            }
            var defs = new List<string>();
            foreach (string c in cols)
            {
                Match m = Regex.Match(c, @"^([\w\[\]]+)\s+(\w+(?:\s*\([^)]*\))?)(.*)$", I);
                string name = Ident(m.Groups[1].Value), type = m.Groups[2].Value, rest = m.Groups[3].Value;
                bool identity = Regex.IsMatch(rest, @"\bidentity\b", RegexOptions.IgnoreCase);
                // The seed and increment of identity(seed, increment) are dropped. A column that
                // becomes INTEGER PRIMARY KEY AUTOINCREMENT therefore starts at 1 and steps by 1,
                // whatever seed and increment were declared. An identity column outside a
                // single-column primary key gets no automatic values at all.
                rest = Regex.Replace(rest, @"\bidentity\s*(\(\s*\d+\s*,\s*\d+\s*\))?", "", RegexOptions.IgnoreCase);
                bool inPk = pk != null && pk.Any(p => p.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (identity && inPk && pk.Count == 1)
                {
                    defs.Add("[" + name + "] INTEGER PRIMARY KEY AUTOINCREMENT");
                    pk = null;
                    continue;
                }
                // SQLite's NOCASE folds only ASCII letters, so non-ASCII letters still compare
                // case-sensitively, unlike under a SQL Server _CI_ collation.
                if (Regex.IsMatch(type, "char|text", RegexOptions.IgnoreCase)) type += " COLLATE NOCASE";
                if ((inPk || identity) && !Regex.IsMatch(rest, @"\bnot\s+null\b", RegexOptions.IgnoreCase))
                    rest = Regex.Replace(rest, @"\bnull\b", "", RegexOptions.IgnoreCase) + " NOT NULL";
                defs.Add("[" + name + "] " + type + rest);
            }
            if (pk != null) defs.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(p => "[" + p + "]")) + ")");
            defs.AddRange(constraints);
            return "CREATE TABLE [" + Ident(table) + "] (" + string.Join(", ", defs) + ")";
        }

        /// <summary>ALTER TABLE .. ADD CONSTRAINT .. FOREIGN KEY: SQLite only takes foreign keys in
        /// CREATE TABLE, so the constraint is added to the table's stored definition.</summary>
        void AddForeignKey(string table, string constraint)
        {
            string sql = (string)Scalar("select sql from sqlite_master where type='table' and lower(name)=lower(@p0)", table);
            if (sql == null) throw new SqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            Match r = Regex.Match(constraint, @"references\s+([\w\[\]]+)", I);
            if (r.Success && Scalar("select name from sqlite_master where type='table' and lower(name)=lower(@p0)", Ident(r.Groups[1].Value)) == null)
                throw new SqlError(1767, "Foreign key references invalid table '" + Ident(r.Groups[1].Value) + "'.");
            sql = sql.Substring(0, sql.LastIndexOf(')')) + ", " + constraint.Trim() + ")";
            long version = Convert.ToInt64(Scalar("PRAGMA schema_version"));
            NonQuery("PRAGMA writable_schema=ON");
            NonQuery("update sqlite_master set sql=@p0 where type='table' and lower(name)=lower(@p1)", sql, table);
            NonQuery("PRAGMA schema_version=" + (version + 1));
            NonQuery("PRAGMA writable_schema=OFF");
        }

        /// <summary>Rows of PRAGMA table_info: cid, name, type, notnull, default, pk.</summary>
        List<string[]> TableInfo(string table)
        {
            var res = new List<string[]>();
            using (var c = Conn().CreateCommand())
            {
                c.CommandText = "PRAGMA table_info([" + table + "])";
                using (var r = c.ExecuteReader())
                    while (r.Read())
                        res.Add(Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i), CultureInfo.InvariantCulture)).ToArray());
            }
            return res;
        }

        string Identity(string table)
        {
            string sql = (string)Scalar("select sql from sqlite_master where type='table' and lower(name)=lower(@p0)", table);
            if (sql == null || sql.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) < 0) return null;
            return TableInfo(table).Where(c => c[5] == "1").Select(c => c[1]).FirstOrDefault();
        }

        static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime) return DateText((DateTime)v);
            if (v is bool) return (bool)v ? 1L : 0L;
            return v;
        }

        static string DateText(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture); }

        /// <summary>Reads DateTime.ToString() of the invariant, en-US or zh-CN culture, or ISO text.</summary>
        static DateTime ParseDate(string s)
        {
            DateTime d;
            foreach (var c in new[] { CultureInfo.InvariantCulture, CultureInfo.CurrentCulture, new CultureInfo("zh-CN") })
                if (DateTime.TryParse(s, c, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>Runs one SQLite statement; returns the result's columns (null when it has none).</summary>
        Col[] Run(string sql, Dictionary<string, object> prms, W o, int tok)
        {
            using (var cmd = Conn().CreateCommand())
            {
                cmd.CommandText = sql;
                foreach (Match p in Regex.Matches(sql, @"(?<!@)@\w+"))
                {
                    object v;
                    if (prms.TryGetValue(p.Value, out v) && !cmd.Parameters.Contains(p.Value))
                        cmd.Parameters.AddWithValue(p.Value, ToSqlite(v));
                }
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount == 0)
                    {
                        string verb = Regex.Match(sql, @"^\w+").Value.ToLowerInvariant();
                        int curCmd = verb == "insert" ? 0xC3 : verb == "update" ? 0xC5 : verb == "delete" ? 0xC4 : 0;
                        if (curCmd != 0) o.Done(tok, 0x11, curCmd, Math.Max(0, r.RecordsAffected));
                        else o.Done(tok, 0x01, 0, 0);
                        return null;
                    }
                    int n = r.FieldCount;
                    DataTable schema = null;
                    try { schema = r.GetSchemaTable(); } catch { }
                    var rows = new List<object[]>();
                    while (r.Read())
                    {
                        var v = new object[n];
                        for (int i = 0; i < n; i++)
                        {
                            try { v[i] = r.IsDBNull(i) ? null : r.GetValue(i); }
                            catch { v[i] = null; }
                        }
                        rows.Add(v);
                    }
                    var cols = new Col[n];
                    for (int i = 0; i < n; i++)
                    {
                        string decl = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
                        var c = cols[i] = new Col { Name = r.GetName(i) };
                        if (schema != null)
                        {
                            DataRow row = schema.Rows[i];
                            c.Nullable = !(row["AllowDBNull"] is bool) || (bool)row["AllowDBNull"];
                            c.Identity = row["IsAutoIncrement"] is bool && (bool)row["IsAutoIncrement"];
                            if (c.Identity) c.Nullable = false;
                        }
                        object first = rows.Select(x => x[i]).FirstOrDefault(x => x != null);
                        if (decl.Contains("char") || decl.Contains("text"))
                        {
                            Match size = Regex.Match(decl, @"\((\d+)\)");
                            c.Kind = Kind.Str;
                            c.Size = size.Success ? int.Parse(size.Groups[1].Value) : 4000;
                        }
                        else if (decl.Contains("bigint")) c.Kind = Kind.BigInt;
                        else if (decl.Contains("int")) c.Kind = Kind.Int;
                        else if (decl.Contains("date") || decl.Contains("time")) c.Kind = Kind.DateTime;
                        else if (decl == "bit") c.Kind = Kind.Bit;
                        else if (decl.Contains("image") || decl.Contains("binary") || decl.Contains("blob")) c.Kind = Kind.Bin;
                        else if (decl.Contains("float") || decl.Contains("real") || decl.Contains("double") || decl.Contains("decimal") || decl.Contains("numeric")) c.Kind = Kind.Float;
                        else
                        {
                            // An expression: typed by its values.
                            c.Nullable = true;
                            if (!Regex.IsMatch(c.Name, @"^[A-Za-z_]\w*$")) c.Name = "";
                            c.Kind = first is string ? Kind.Str : first is byte[] ? Kind.Bin : first is double || first is float || first is decimal ? Kind.Float
                                : first is DateTime ? Kind.DateTime : first is bool ? Kind.Bit
                                : rows.Any(x => x[i] != null && (Convert.ToInt64(x[i]) > int.MaxValue || Convert.ToInt64(x[i]) < int.MinValue)) ? Kind.BigInt : Kind.Int;
                        }
                        if (rows.Any(x => x[i] == null)) c.Nullable = true;
                        // SQLite does not enforce the length in varchar(n), so a longer value is
                        // stored, and the reported size widens to the longest value, up to 4000.
                        // SQL Server would reject such an insert with a truncation error.
                        if (c.Kind == Kind.Str)
                            c.Size = Math.Min(4000, Math.Max(Math.Max(c.Size, 1), rows.Select(x => x[i] == null ? 0 : Text(x[i]).Length).DefaultIfEmpty(0).Max()));
                    }
                    Result(o, tok, cols, rows);
                    return cols;
                }
            }
        }

        static string Text(object v)
        {
            if (v is DateTime) return DateText((DateTime)v);
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is byte[]) return Gbk.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>COLMETADATA, ROWs and DONE of one result set (declared NOT NULL int, bit and
        /// datetime columns as the fixed types, others as the nullable ones).</summary>
        static void Result(W o, int tok, Col[] cols, List<object[]> rows)
        {
            o.B(0x81);
            o.U16(cols.Length);
            foreach (Col c in cols)
            {
                o.I32(0);
                o.U16((c.Nullable ? 0x01 : 0) | 0x04 | (c.Identity ? 0x10 : 0));
                switch (c.Kind)
                {
                    case Kind.Int: if (c.Nullable) { o.B(0x26); o.B(4); } else o.B(0x38); break;
                    case Kind.BigInt: if (c.Nullable) { o.B(0x26); o.B(8); } else o.B(0x7F); break;
                    case Kind.Bit: if (c.Nullable) { o.B(0x68); o.B(1); } else o.B(0x32); break;
                    case Kind.DateTime: if (c.Nullable) { o.B(0x6F); o.B(8); } else o.B(0x3D); break;
                    case Kind.Float: o.B(0x6D); o.B(8); break;
                    case Kind.Str: o.B(0xE7); o.U16(c.Size * 2); o.Bytes(Session.Collation); break;
                    case Kind.Bin: o.B(0xA5); o.U16(0xFFFF); break;
                }
                o.BStr(c.Name);
            }
            foreach (object[] row in rows)
            {
                o.B(0xD1);
                for (int i = 0; i < cols.Length; i++) Value(o, cols[i], row[i]);
            }
            o.Done(tok, 0x11, 0xC1, rows.Count);
        }

        static void Value(W o, Col c, object v)
        {
            if (v == null)
            {
                if (c.Kind == Kind.Str) o.U16(0xFFFF);
                else if (c.Kind == Kind.Bin) o.I64(-1);
                else o.B(0);
                return;
            }
            switch (c.Kind)
            {
                case Kind.Int: if (c.Nullable) o.B(4); o.I32(Convert.ToInt32(v, CultureInfo.InvariantCulture)); break;
                case Kind.BigInt: if (c.Nullable) o.B(8); o.I64(Convert.ToInt64(v, CultureInfo.InvariantCulture)); break;
                case Kind.Bit: if (c.Nullable) o.B(1); o.B(Convert.ToBoolean(v is string ? (object)((string)v != "0") : v) ? 1 : 0); break;
                case Kind.Float: o.B(8); o.I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, CultureInfo.InvariantCulture))); break;
                case Kind.DateTime:
                    {
                        DateTime d = v is DateTime ? (DateTime)v : ParseDate(Text(v));
                        int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / 10000000);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        if (c.Nullable) o.B(8);
                        o.I32(days); o.I32((int)ticks);
                        break;
                    }
                case Kind.Str:
                    {
                        string s = Text(v);
                        if (s.Length > c.Size) s = s.Substring(0, c.Size);
                        o.U16(s.Length * 2); o.Bytes(Encoding.Unicode.GetBytes(s));
                        break;
                    }
                case Kind.Bin:
                    {
                        byte[] b = v as byte[] ?? Gbk.GetBytes(Text(v));
                        o.I64(b.Length);
                        if (b.Length > 0) { o.I32(b.Length); o.Bytes(b); }
                        o.I32(0);
                        break;
                    }
            }
        }

        /// <summary>The BulkLoad message that follows INSERT BULK: COLMETADATA, ROWs, DONE.</summary>
        public void BulkLoad(R r, W o)
        {
            bool own = !inTran;
            int count = 0;
            try
            {
                if (bulkTable == null) throw new SqlError(4022, "Bulk load data was expected but not sent.");
                Begin();
                var types = new List<TypeInfo>();
                SqliteCommand cmd = null;
                while (!r.End)
                {
                    int token = r.B();
                    if (token == 0x81)
                    {
                        var names = new List<string>();
                        int n = r.U16();
                        for (int i = 0; i < n; i++)
                        {
                            r.I32(); r.U16();
                            types.Add(TypeInfo.Read(r, true));
                            names.Add(r.BStr());
                        }
                        cmd = conn.CreateCommand();
                        cmd.CommandText = "insert into [" + bulkTable + "] (" + string.Join(", ", names.Select(x => "[" + x + "]")) + ") values ("
                            + string.Join(", ", names.Select((x, i) => "@p" + i)) + ")";
                    }
                    else if (token == 0xD1)
                    {
                        cmd.Parameters.Clear();
                        for (int i = 0; i < types.Count; i++) cmd.Parameters.AddWithValue("@p" + i, ToSqlite(types[i].Value(r, true)));
                        cmd.ExecuteNonQuery();
                        count++;
                    }
                    else break;
                }
                if (own) Commit();
                o.Done(0xFD, 0x10, 0, count);
            }
            catch (Exception e)
            {
                if (own) Rollback();
                SqlError se = e as SqlError ?? Map(e);
                o.Error(se.Number, 16, se.Message);
                o.Done(0xFD, 0x02, 0, 0);
            }
            bulkTable = null;
        }
    }
}
