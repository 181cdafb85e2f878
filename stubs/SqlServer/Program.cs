// A plain stand-in for SQL Server for the APS client (stubs/SqlServer): a TDS 7.4 server on 127.0.0.1 that runs
// what Mono's System.Data.SqlClient sends on a SQLite file. It holds no logic of the real database's procedures.
// Usage: SqlServer [port=14330] [database file=aps.db] [sql files...]
// A new database file gets the schema: schema.sql, then every other schema-*.sql (copied beside the program).
// The sql files (test data) then run through the same T-SQL rewriter as the client's batches. It creates
// h_ExecLog (the log of every exec) and h_ICMaxNum (K3 GetICMaxNum counters) itself.
// Prints "listening on <port>" when ready.
using System.Net;
using System.Net.Sockets;

static class Program
{
    static int Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
        string dbFile = Path.GetFullPath(args.Length > 1 ? args[1] : "aps.db");
        bool isNew = !File.Exists(dbFile) || new FileInfo(dbFile).Length == 0;
        string file = null;
        try
        {
            using (var eng = new Engine(dbFile))
            {
                if (isNew)
                {
                    var dir = AppContext.BaseDirectory;
                    var schemas = Directory.GetFiles(dir, "schema-*.sql").OrderBy(f => f, StringComparer.Ordinal).ToList();
                    schemas.Insert(0, Path.Combine(dir, "schema.sql"));
                    foreach (var f in schemas.Where(File.Exists))
                    {
                        file = f;
                        eng.Script(File.ReadAllText(f));
                    }
                }
                file = null;
                eng.Script(Engine.OwnTables);
                foreach (var f in args.Skip(2))
                {
                    file = f;
                    eng.Script("begin");
                    eng.Run(File.ReadAllText(f), out string error);
                    if (error != null) throw new InvalidOperationException(error);
                    eng.Script("commit");
                }
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine((file != null ? file + ": " : "") + e.Message);
            if (isNew)
            {
                Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                File.Delete(dbFile);
            }
            return 1;
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on " + port);
        for (int spid = 51; ; spid = spid >= 30000 ? 51 : spid + 1)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            var session = new TdsSession(client, dbFile, spid);
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }
}
