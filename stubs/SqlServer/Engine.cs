// A plain stand-in for SQL Server (stubs/SqlServer), part 2 of 3: the engine. One per client connection, on its own
// SQLite connection (Microsoft.Data.Sqlite + raw SQLitePCL calls). It splits a batch into statements, rewrites
// each (Rewriter.cs) and runs it; `exec NAME args` is logged to h_ExecLog and answers the rows of the table/view
// NAME if there is one; the K3 batch `declare @X int set @X=0 exec GetICMaxNum 'T', @X output ... select ltrim(@X)`
// answers the next number for T from h_ICMaxNum. Column types come from the schema's declared types; a column
// with none (an expression) takes its type from its values ('yyyy-MM-dd HH:mm:ss' text counts as a datetime).
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

enum Kind { I4, I8, F8, Dec, Bit, Dt, Str }

sealed class Column
{
    public string Name;
    public Kind Kind;
    public byte Prec = 18, Scale = 4;
}

sealed class StmtResult
{
    public Column[] Cols;          // null: no result set
    public List<object[]> Rows;
    public long Count;
    public bool HasCount;
    public ushort CurCmd;
}

sealed class Engine : IDisposable
{
    const RegexOptions IC = RegexOptions.IgnoreCase | RegexOptions.Singleline;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex IsoRx = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");
    public const string OwnTables =
        "create table if not exists h_ExecLog(HID integer primary key autoincrement, HProc nvarchar(100), HArgs nvarchar(4000), HTime datetime);" +
        "create table if not exists h_ICMaxNum(FTableName nvarchar(100) collate nocase primary key, FMaxNum bigint);";
    readonly SqliteConnection conn;
    readonly sqlite3 db;

    public Engine(string file)
    {
        conn = new SqliteConnection("Data Source=" + file + ";Pooling=False");
        conn.Open();
        db = conn.Handle;
        raw.sqlite3_busy_timeout(db, 30000);
    }

    public void Dispose()
    {
        conn.Dispose();
    }

    public bool InTran => raw.sqlite3_get_autocommit(db) == 0;

    // Runs SQL as SQLite has it (schema files, transaction control). A decimal column is declared `decimal real(p,s)`:
    // SQLite then keeps its values as reals, so that they divide with their fraction, as SQL Server's decimals do.
    public void Script(string sql)
    {
        // Decimal and numeric columns hold binary floating-point reals here, so their values can
        // pick up rounding error, unlike SQL Server, whose decimals are exact.
        sql = Regex.Replace(sql, @"\b(decimal|numeric)\s*\(", "$1 real(", IC);
        if (raw.sqlite3_exec(db, sql) != 0)
        {
            throw new InvalidOperationException(raw.sqlite3_errmsg(db).utf8_to_string());
        }
    }

    // Runs a T-SQL batch; stops at the first failing statement and returns its message in error.
    public List<StmtResult> Run(string batch, out string error)
    {
        var res = new List<StmtResult>();
        error = null;
        try
        {
            var k3 = Regex.Match(batch, @"^\s*declare\s+@(\w+)\s+int\s+set\s+@\1\s*=\s*0\s+exec(?:ute)?\s+GetICMaxNum\s+('(?:[^']|'')*')(.*?)\s*select\s+ltrim\s*\(\s*@\1\s*\)\s*;?\s*$", IC);
            if (k3.Success)
            {
                Log("GetICMaxNum", k3.Groups[2].Value + k3.Groups[3].Value);
                string t = k3.Groups[2].Value;
                Raw("insert into h_ICMaxNum(FTableName,FMaxNum) values(" + t + ",1000) on conflict(FTableName) do update set FMaxNum=FMaxNum+1", null);
                var rows = new List<StmtResult>();
                Raw("select ltrim(FMaxNum) from h_ICMaxNum where FTableName=" + t, rows);
                rows[0].Cols[0].Name = "";
                res.Add(rows[0]);
                return res;
            }
            foreach (string stmt in Rewriter.Split(batch))
            {
                var ex = Regex.Match(stmt, @"^\s*exec(?:ute)?\s+(?:\[?dbo\]?\.)?\[?([\w#]+)\]?\s*(.*?)\s*$", IC);
                if (!ex.Success)
                {
                    Raw(Rewriter.Rewrite(stmt), res);
                    continue;
                }
                string name = ex.Groups[1].Value;
                // Each exec also inserts a row into h_ExecLog, inside the client's open
                // transaction if there is one, so a rollback removes it.
                Log(name, ex.Groups[2].Value);
                var found = new List<StmtResult>();
                // No procedure runs here. A name that matches a table or view returns that table's
                // rows, and any other name returns an empty result without error, where SQL Server
                // would run the stored procedure or raise an error for an unknown one.
                Raw("select name from sqlite_master where type in ('table','view') and name=" + Quote(name) + " collate nocase", found);
                if (found[0].Rows.Count > 0)
                {
                    Raw("select * from \"" + found[0].Rows[0][0] + "\"", res);
                }
                else
                {
                    res.Add(new StmtResult());
                }
            }
        }
        catch (Exception e)
        {
            error = e.Message;
        }
        return res;
    }

    void Log(string name, string args)
    {
        Raw("insert into h_ExecLog(HProc,HArgs,HTime) values(" + Quote(name) + "," + Quote(args.Trim()) + ",datetime('now','localtime'))", null);
    }

    static string Quote(string s)
    {
        return "'" + s.Replace("'", "''") + "'";
    }

    // Runs SQLite SQL (one or more statements); adds one result per statement to res (when res is not null).
    void Raw(string sql, List<StmtResult> res)
    {
        while (!string.IsNullOrWhiteSpace(sql))
        {
            string text = sql;
            if (raw.sqlite3_prepare_v2(db, text, out sqlite3_stmt st, out sql) != raw.SQLITE_OK)
            {
                throw new InvalidOperationException(raw.sqlite3_errmsg(db).utf8_to_string());
            }
            using (st)
            {
                if (st.IsInvalid)
                {
                    continue;
                }
                int n = raw.sqlite3_column_count(st), rc;
                var rows = new List<object[]>();
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var r = new object[n];
                    for (int i = 0; i < n; i++)
                    {
                        switch (raw.sqlite3_column_type(st, i))
                        {
                            case raw.SQLITE_INTEGER: r[i] = raw.sqlite3_column_int64(st, i); break;
                            case raw.SQLITE_FLOAT: r[i] = raw.sqlite3_column_double(st, i); break;
                            case raw.SQLITE_NULL: r[i] = null; break;
                            default: r[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                        }
                    }
                    rows.Add(r);
                }
                if (rc != raw.SQLITE_DONE)
                {
                    throw new InvalidOperationException(raw.sqlite3_errmsg(db).utf8_to_string());
                }
                if (res == null)
                {
                    continue;
                }
                if (n > 0)
                {
                    res.Add(MakeSet(st, n, rows));
                    continue;
                }
                var dml = Regex.Match(text, @"^\s*(insert|update|delete)", IC);
                res.Add(new StmtResult
                {
                    HasCount = dml.Success,
                    Count = dml.Success ? raw.sqlite3_changes(db) : 0,
                    CurCmd = (ushort)(!dml.Success ? 0 : dml.Groups[1].Value.ToLowerInvariant() == "insert" ? 0xC3 : dml.Groups[1].Value.ToLowerInvariant() == "update" ? 0xC5 : 0xC4)
                });
            }
        }
    }

    // One type per column: the declared type where the schema gives one, else inferred from the values.
    static StmtResult MakeSet(sqlite3_stmt st, int n, List<object[]> rows)
    {
        var cols = new Column[n];
        for (int i = 0; i < n; i++)
        {
            var c = cols[i] = new Column { Name = raw.sqlite3_column_name(st, i).utf8_to_string() ?? "" };
            var d = Regex.Match((raw.sqlite3_column_decltype(st, i).utf8_to_string() ?? "").ToLowerInvariant(), @"^\s*(\w+)[\s\w]*(?:\(\s*(\d+)\s*(?:,\s*(\d+))?)?");
            switch (d.Groups[1].Value)
            {
                case "int": case "smallint": case "tinyint": c.Kind = Kind.I4; break;
                case "bigint": case "integer": c.Kind = Kind.I8; break;
                case "float": case "real": case "double": c.Kind = Kind.F8; break;
                case "bit": case "boolean": c.Kind = Kind.Bit; break;
                case "datetime": case "date": case "smalldatetime": case "datetime2": c.Kind = Kind.Dt; break;
                case "decimal": case "numeric": case "money":
                    c.Kind = Kind.Dec;
                    if (d.Groups[2].Success) c.Prec = (byte)Math.Clamp(int.Parse(d.Groups[2].Value), 1, 38);
                    // A bare decimal or numeric column goes out as decimal(18,4) here, whereas SQL
                    // Server gives a bare decimal a scale of 0.
                    c.Scale = (byte)(d.Groups[3].Success ? Math.Min(int.Parse(d.Groups[3].Value), c.Prec) : d.Groups[2].Success ? 0 : 4);
                    break;
                case "nvarchar": case "varchar": case "nchar": case "char": case "text": case "ntext": c.Kind = Kind.Str; break;
                default:
                    // An expression column is typed from the values in this one result. Only whole
                    // numbers give bigint, and no non-null values give a string, whatever type SQL
                    // Server would derive from the expression.
                    bool anyD = false, anyS = false, any = false, allDt = true;
                    foreach (var r in rows)
                    {
                        any |= r[i] != null;
                        anyD |= r[i] is double;
                        anyS |= r[i] is string;
                        allDt &= r[i] == null || r[i] is string && IsoRx.IsMatch((string)r[i]);
                    }
                    c.Kind = !any ? Kind.Str : allDt ? Kind.Dt : anyS ? Kind.Str : anyD ? Kind.F8 : Kind.I8;
                    break;
            }
            foreach (var r in rows)
            {
                try
                {
                    r[i] = Convert(r[i], c);
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    throw new InvalidOperationException("列 " + c.Name + " 的值 '" + r[i] + "' 不能转换为 " + c.Kind + "。");
                }
            }
        }
        return new StmtResult { Cols = cols, Rows = rows, Count = rows.Count, HasCount = true, CurCmd = 0xC1 };
    }

    static object Convert(object v, Column c)
    {
        if (v == null)
        {
            return null;
        }
        string s = v as string;
        if (s != null && s.Trim() == "" && c.Kind != Kind.Str)
        {
            v = c.Kind == Kind.Dt ? (object)"1900-01-01" : 0L;
        }
        switch (c.Kind)
        {
            case Kind.I4: return checked((int)ToLong(v));
            case Kind.I8: return ToLong(v);
            case Kind.F8: return v is string ? double.Parse((string)v, NumberStyles.Float, Inv) : System.Convert.ToDouble(v);
            case Kind.Dec: return v is string ? decimal.Parse((string)v, NumberStyles.Float, Inv) : System.Convert.ToDecimal(v);
            case Kind.Bit: return v is string ? ((string)v).Trim().ToLowerInvariant() is "true" or "1" : System.Convert.ToDouble(v) != 0;
            case Kind.Dt: return v is string ? DateTime.Parse((string)v, Inv, DateTimeStyles.AllowWhiteSpaces) : throw new FormatException();
            default: return v is double ? ((double)v).ToString("R", Inv) : System.Convert.ToString(v, Inv);
        }
    }

    static long ToLong(object v)
    {
        if (v is long)
        {
            return (long)v;
        }
        double d = v is string ? double.Parse((string)v, NumberStyles.Float, Inv) : (double)v;
        return checked((long)Math.Round(d));
    }
}
