/*
 * xUnit creates one ServiceFixture for the "Service" collection before its first test and disposes
 * it after the last. It starts a separate database process, hosts the Solvatec service in this
 * process and hands out one client channel shared by all tests. Tests set up and inspect data
 * directly through the static Execute and Query helpers, which open their own connections with the
 * configured "Conexion" string.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using Xunit;

namespace JalroNor.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on the port of the tests' "Conexion" with db/Solvatec.sql,
    /// and the Solvatec service on a port of its own, and calls the service as a client does.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        private const string Address = "http://localhost:18080/Solvatec.svc";
        private readonly Process database;
        private readonly ServiceHost host;
        private readonly ChannelFactory<ISolvatec> factory;

        public ISolvatec Service { get; private set; }

        public ServiceFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "db", "Solvatec.sql"))) root = Path.GetDirectoryName(root);
            // The name of the output folder's parent is taken as the build configuration, so
            // SqlServer.dll is loaded from the same configuration.
            string configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            // Data Source must read "host,port"; without a comma, indexing [1] throws.
            string port = new SqlConnectionStringBuilder(ConnectionString).DataSource.Split(',')[1];
            database = Process.Start(new ProcessStartInfo("dotnet")
            {
                Arguments = string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll"), port, Path.Combine(root, "db", "Solvatec.sql")),
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the process writes its first line, so no test connects before the
            // database is ready. Later output is not read.
            database.StandardOutput.ReadLine();

            // The service and the client use the same binding and address.
            host = new ServiceHost(typeof(Solvatec));
            host.AddServiceEndpoint(typeof(ISolvatec), new BasicHttpBinding(), Address);
            host.Open();
            factory = new ChannelFactory<ISolvatec>(new BasicHttpBinding(), Address);
            Service = factory.CreateChannel();
        }

        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["Conexion"].ConnectionString; }
        }

        /// <summary>Runs SQL with its values as @p0, @p1 ...</summary>
        public static void Execute(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            using (SqlCommand command = Command(connection, sql, values))
                command.ExecuteNonQuery();
        }

        public static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            using (SqlCommand command = Command(connection, sql, values))
                new SqlDataAdapter(command).Fill(table);
            return table;
        }

        private static SqlCommand Command(SqlConnection connection, string sql, object[] values)
        {
            connection.Open();
            SqlCommand command = new SqlCommand(sql, connection);
            // Values are named @p0, @p1 and so on by their position. A null is replaced with
            // DBNull so the parameter is sent as NULL.
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        public void Dispose()
        {
            // The client factory is closed first, then the host, and last the database process is
            // killed.
            factory.Close();
            host.Close();
            database.Kill();
        }
    }

    /// <summary>
    /// Test classes marked [Collection("Service")] share this one fixture and do not run in
    /// parallel with each other.
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
