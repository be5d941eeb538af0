// A stand-in for SQL Server, so that the Solvatec service runs and is tested on a machine without it.
// It listens on 127.0.0.1, speaks the part of TDS 7.4 that System.Data.SqlClient sends (Tds.cs),
// turns SQL Server's dialect, as the service writes it, into SQLite's (Dialect.cs), and hands the
// real work to SQLite through Microsoft.Data.Sqlite: one database file for the process's life, in WAL
// mode, and one SQLite connection for each client connection (Session.cs).
// Usage: SqlServer <port> <file.sql>...   The files run in SQLite's dialect at start, in order.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            int port = int.Parse(args[0]);
            string path = Path.Combine(Path.GetTempPath(), "solvatec-" + Guid.NewGuid().ToString("N") + ".db");
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { foreach (string f in new[] { path, path + "-wal", path + "-shm" }) File.Delete(f); };
            string connectionString = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 60 }.ToString();

            using (Session setup = new Session(connectionString))
            {
                setup.Run("PRAGMA journal_mode=WAL");
                for (int i = 1; i < args.Length; i++)
                    setup.Run(File.ReadAllText(args[i]));
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    using (client)
                    using (Session session = new Session(connectionString))
                    {
                        try { session.Serve(client.GetStream()); }
                        catch (IOException) { }
                    }
                }) { IsBackground = true }.Start();
            }
        }
    }
}
