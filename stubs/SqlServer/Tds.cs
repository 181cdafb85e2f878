// A plain stand-in for SQL Server (stubs/SqlServer), part 1 of 3: the TDS 7.4 side, as Mono's
// System.Data.SqlClient speaks it. One thread per connection: PRELOGIN (no encryption), LOGIN7 (any login),
// SQL batches (answered with COLMETADATA/ROW/DONE per statement), transaction manager requests (begin/commit/
// rollback as real SQLite transactions), errors as ERROR tokens (class 16). Answers are split into packets of
// the size that LOGIN7 asked for.
using System.Net.Sockets;
using System.Text;

sealed class TdsSession
{
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // Chinese_PRC_CI_AS
    static long tranSeq;
    readonly TcpClient client;
    readonly Stream ns;
    readonly int spid;
    readonly string dbFile;
    int packetSize = 4096;
    long tranId;
    Engine eng;
    MemoryStream buf = new MemoryStream();
    BinaryWriter w;

    public TdsSession(TcpClient client, string dbFile, int spid)
    {
        this.client = client;
        this.dbFile = dbFile;
        this.spid = spid;
        ns = client.GetStream();
        w = new BinaryWriter(buf, Encoding.Unicode);
    }

    public void Run()
    {
        try
        {
            using (client)
            using (eng = new Engine(dbFile))
            {
                byte type, status;
                byte[] data;
                while ((data = Read(out type, out status)) != null)
                {
                    if ((status & 0x08) != 0 && eng.InTran)
                    {
                        eng.Script("rollback");
                    }
                    // Only batches and transaction requests reach the engine. RPC requests, which
                    // SqlClient sends for parameterized or stored-procedure commands, get an error
                    // here where SQL Server would run them.
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(data); break;
                        case 0x01: Batch(data); break;
                        case 0x0E: TranManager(data); break;
                        case 0x06: Done(0x20, 0, 0); break;
                        default: Error("不支持的请求类型 0x" + type.ToString("X2") + "(只支持 SQL 批处理)。"); break;
                    }
                    Flush();
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
        {
        }
    }

    // Reads one message (all packets up to EOM); null at end of stream.
    byte[] Read(out byte type, out byte status)
    {
        var msg = new MemoryStream();
        var hdr = new byte[8];
        type = status = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadFull(hdr, 8))
            {
                return null;
            }
            if (first)
            {
                type = hdr[0];
                status = hdr[1];
            }
            var body = new byte[(hdr[2] << 8 | hdr[3]) - 8];
            if (!ReadFull(body, body.Length))
            {
                return null;
            }
            msg.Write(body, 0, body.Length);
            if ((hdr[1] & 0x01) != 0)
            {
                return msg.ToArray();
            }
        }
    }

    bool ReadFull(byte[] b, int n)
    {
        for (int got = 0, r; got < n; got += r)
        {
            if ((r = ns.Read(b, got, n - got)) <= 0)
            {
                return false;
            }
        }
        return true;
    }

    // Sends the buffered tokens as type-4 packets no larger than the negotiated size.
    void Flush()
    {
        var data = buf.ToArray();
        buf.SetLength(0);
        if (data.Length == 0)
        {
            return;
        }
        int chunk = packetSize - 8;
        byte id = 1;
        for (int off = 0; ; off += chunk, id++)
        {
            int len = Math.Min(chunk, data.Length - off);
            bool last = off + len >= data.Length;
            var p = new byte[len + 8];
            p[0] = 4;
            p[1] = (byte)(last ? 1 : 0);
            p[2] = (byte)((len + 8) >> 8);
            p[3] = (byte)(len + 8);
            p[4] = (byte)(spid >> 8);
            p[5] = (byte)spid;
            p[6] = id;
            Array.Copy(data, off, p, 8, len);
            ns.Write(p, 0, p.Length);
            if (last) break;
        }
        ns.Flush();
    }

    void PreLogin()
    {
        // VERSION(6), ENCRYPTION(1)=NOT_SUP, INSTOPT(1)=0, THREADID(4), MARS(1)=0, terminator
        byte[] opts = { 0, 1, 2, 3, 4 };
        byte[] lens = { 6, 1, 1, 4, 1 };
        int off = opts.Length * 5 + 1;
        for (int i = 0; i < opts.Length; i++)
        {
            w.Write(opts[i]);
            w.Write((byte)(off >> 8)); w.Write((byte)off);
            w.Write((byte)0); w.Write(lens[i]);
            off += lens[i];
        }
        w.Write((byte)0xFF);
        w.Write(new byte[] { 11, 0, 0x08, 0x34, 0, 0 });
        w.Write((byte)0x02);
        w.Write((byte)0);
        w.Write(spid);
        w.Write((byte)0);
    }

    /// <summary>
    /// Any user name and password are accepted here. The database name is only echoed back in the
    /// environment change, and every database is served from the one SQLite file, unlike SQL
    /// Server, which checks both the login and the database.
    /// </summary>
    void Login(byte[] d)
    {
        int req = BitConverter.ToInt32(d, 8);
        int dbOff = BitConverter.ToUInt16(d, 68), dbLen = BitConverter.ToUInt16(d, 70);
        string dbName = dbLen > 0 ? Encoding.Unicode.GetString(d, dbOff, dbLen * 2) : "APS";
        EnvString(1, dbName, "master");
        EnvBytes(7, Collation, new byte[0]);
        string prog = "Microsoft SQL Server";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        BVarChar(prog);
        w.Write(new byte[] { 11, 0, 0x08, 0x34 });
        int size = req <= 0 ? 4096 : Math.Clamp(req, 512, 32767);
        EnvString(4, size.ToString(), packetSize.ToString());
        Done(0, 0, 0);
        Flush();
        packetSize = size;
    }

    void Batch(byte[] d)
    {
        int hdr = BitConverter.ToInt32(d, 0);
        if (hdr < 4 || hdr > d.Length) hdr = 0;
        var results = eng.Run(Encoding.Unicode.GetString(d, hdr, d.Length - hdr), out string error);
        for (int i = 0; i < results.Count; i++)
        {
            var r = results[i];
            if (r.Cols != null)
            {
                ColMetadata(r.Cols);
                foreach (var row in r.Rows)
                {
                    Row(r.Cols, row);
                }
            }
            bool more = i < results.Count - 1 || error != null;
            Done((ushort)((r.HasCount ? 0x10 : 0) | (more ? 0x01 : 0)), r.CurCmd, r.Count);
        }
        if (error != null)
        {
            Error(error);
        }
        else if (results.Count == 0)
        {
            Done(0, 0, 0);
        }
    }

    void TranManager(byte[] d)
    {
        int pos = BitConverter.ToInt32(d, 0);
        int req = BitConverter.ToUInt16(d, pos);
        pos += 2;
        try
        {
            if (req == 5)
            {
                Begin();
            }
            else if (req == 7 || req == 8)
            {
                if (eng.InTran)
                {
                    eng.Script(req == 7 ? "commit" : "rollback");
                }
                EnvBytes((byte)(req == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(tranId));
                pos += 1 + (pos < d.Length ? d[pos] * 2 : 0);
                if (pos < d.Length && (d[pos] & 1) != 0)
                {
                    Begin();
                }
            }
            Done(0, 0, 0);
        }
        catch (InvalidOperationException e)
        {
            Error(e.Message);
        }
    }

    void Begin()
    {
        // begin immediate takes SQLite's write lock at once. While one connection holds a
        // transaction, another that begins one or writes waits up to the 30-second busy timeout
        // and then fails, whereas SQL Server locks only what is touched.
        eng.Script("begin immediate");
        tranId = Interlocked.Increment(ref tranSeq);
        EnvBytes(8, BitConverter.GetBytes(tranId), new byte[0]);
    }

    void ColMetadata(Column[] cols)
    {
        w.Write((byte)0x81);
        w.Write((ushort)cols.Length);
        foreach (var c in cols)
        {
            w.Write(0);
            w.Write((ushort)0x0001);
            switch (c.Kind)
            {
                case Kind.I4: w.Write((byte)0x26); w.Write((byte)4); break;
                case Kind.I8: w.Write((byte)0x26); w.Write((byte)8); break;
                case Kind.F8: w.Write((byte)0x6D); w.Write((byte)8); break;
                case Kind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case Kind.Dt: w.Write((byte)0x6F); w.Write((byte)8); break;
                case Kind.Dec: w.Write((byte)0x6A); w.Write(DecLen(c.Prec)); w.Write(c.Prec); w.Write(c.Scale); break;
                default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
            }
            BVarChar(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name);
        }
    }

    static byte DecLen(byte prec)
    {
        return (byte)(prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17);
    }

    void Row(Column[] cols, object[] row)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < cols.Length; i++)
        {
            object v = row[i];
            var c = cols[i];
            if (v == null)
            {
                if (c.Kind == Kind.Str) w.Write((ushort)0xFFFF); else w.Write((byte)0);
                continue;
            }
            switch (c.Kind)
            {
                case Kind.I4: w.Write((byte)4); w.Write((int)v); break;
                case Kind.I8: w.Write((byte)8); w.Write((long)v); break;
                case Kind.F8: w.Write((byte)8); w.Write((double)v); break;
                case Kind.Bit: w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); break;
                case Kind.Dt:
                    var dt = (DateTime)v;
                    w.Write((byte)8);
                    w.Write((dt.Date - new DateTime(1900, 1, 1)).Days);
                    w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case Kind.Dec:
                    decimal m = Math.Round((decimal)v, c.Scale, MidpointRounding.AwayFromZero);
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(m) * Pow10(c.Scale)));
                    int len = DecLen(c.Prec);
                    w.Write((byte)len);
                    w.Write((byte)(m < 0 ? 0 : 1));
                    for (int k = 0; k < (len - 1) / 4; k++) w.Write(k < 3 ? bits[k] : 0);
                    break;
                default:
                    string s = (string)v;
                    // Strings longer than 4000 characters are cut to 4000 here, where SQL Server
                    // returns the whole value of an nvarchar(max) column.
                    if (s.Length > 4000) s = s.Substring(0, 4000);
                    w.Write((ushort)(s.Length * 2));
                    w.Write(Encoding.Unicode.GetBytes(s));
                    break;
            }
        }
    }

    static decimal Pow10(int n)
    {
        decimal p = 1;
        while (n-- > 0) p *= 10;
        return p;
    }

    void Done(ushort status, ushort curCmd, long count)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write(curCmd);
        w.Write(count);
    }

    void Error(string msg)
    {
        if (msg.Length > 4000) msg = msg.Substring(0, 4000);
        string server = "SqlServerStandIn";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // Every error goes out with number 50000 and state 1, so callers cannot tell errors apart
        // by SqlException.Number as they could with SQL Server's own error numbers.
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)msg.Length);
        w.Write(Encoding.Unicode.GetBytes(msg));
        BVarChar(server);
        BVarChar("");
        w.Write(1);
        Done(0x02, 0, 0);
    }

    void EnvString(byte type, string newV, string oldV)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + 1 + newV.Length * 2 + 1 + oldV.Length * 2));
        w.Write(type);
        BVarChar(newV);
        BVarChar(oldV);
    }

    void EnvBytes(byte type, byte[] newV, byte[] oldV)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + 1 + newV.Length + 1 + oldV.Length));
        w.Write(type);
        w.Write((byte)newV.Length);
        w.Write(newV);
        w.Write((byte)oldV.Length);
        w.Write(oldV);
    }

    void BVarChar(string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }
}
