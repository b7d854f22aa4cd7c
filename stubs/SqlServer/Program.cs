// SQL Server stand-in: plays SQL Server Express (TDS on TCP 1433 of every address of the machine, SQL Browser on UDP 1434) for the unchanged System.Data.SqlClient.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Environment.GetEnvironmentVariable("SQLSTANDIN_DATA");
            string scripts = Environment.GetEnvironmentVariable("SQLSTANDIN_SCRIPTS");
            int port = 1433;
            bool exitWithStdin = false;
            for (int i = 0; i < args.Length; i++)
            {
                string next = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--data": data = next; i++; break;
                    case "--scripts": scripts = next; i++; break;
                    case "--port": port = int.Parse(next); i++; break;
                    // Stops when standard input closes, i.e. when the process that started it is gone.
                    case "--exit-with-stdin": exitWithStdin = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServer [--data DIR] [--scripts DIR] [--port N] [--exit-with-stdin]");
                        return 2;
                }
            }
            if (string.IsNullOrEmpty(data)) data = Path.Combine(Directory.GetCurrentDirectory(), "data");
            if (string.IsNullOrEmpty(scripts)) scripts = FindDb(Directory.GetCurrentDirectory()) ?? FindDb(AppContext.BaseDirectory);
            if (scripts == null) { Console.Error.WriteLine("warning: no db folder found; use --scripts DIR"); scripts = ""; }
            data = Path.GetFullPath(data);
            Directory.CreateDirectory(data);

            var engine = new Engine.SqlEngine(data, scripts);
            var server = new TdsServer(engine, port);
            var stop = new ManualResetEventSlim();
            if (exitWithStdin) new Thread(() => { while (Console.In.Read() != -1) { } stop.Set(); }) { IsBackground = true }.Start();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); }))
            {
                server.Start();
                Console.WriteLine("listening on port " + port);
                stop.Wait();
            }
            server.Stop();
            ((object)engine as IDisposable)?.Dispose();
            return 0;
        }

        static string FindDb(string start)
        {
            for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
            {
                string db = Path.Combine(d.FullName, "db");
                if (Directory.Exists(db)) return db;
            }
            return null;
        }
    }
}
