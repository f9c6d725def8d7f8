/*
 * Test fixture that runs a throwaway MariaDB server for the whole test run. The constructor
 * installs a data folder, picks a free port, starts mariadbd, pings until it answers, creates the
 * possd database from db/schema.sql, and then sets the module's connection string. Execute and
 * Scalar open a new connection per call through the System.Data.SqlClient stubs, so the tests'
 * T-SQL goes through the same rewriting as the module's own SQL. Dispose kills the server and
 * deletes the folder.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Valvovo.PosSmartDevice.Tests
{
    /// <summary>
    /// Starts a private MariaDB on 127.0.0.1 in a temporary data folder, loads db/schema.sql and
    /// points the module's connection string at it; stops it when the tests end.
    /// </summary>
    public sealed class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// A random folder per fixture keeps parallel runs from sharing data files or a socket.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "possd-test-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public DatabaseFixture()
        {
            string data = Path.Combine(dir, "data"), socket = Path.Combine(dir, "sock");
            Directory.CreateDirectory(dir);
            // Normal root authentication lets the command-line clients below log in as root
            // without a password.
            Run("mariadb-install-db", $"--no-defaults --datadir={data} --auth-root-authentication-method=normal");

            // Binding port 0 makes the OS pick a free port. The listener is stopped at once, so
            // mariadbd can bind that port next.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            server = Process.Start(new ProcessStartInfo(Tool("mariadbd"),
                $"--no-defaults --datadir={data} --socket={socket} --port={port} --bind-address=127.0.0.1 --user=root --skip-grant-tables --skip-log-bin")
            { RedirectStandardError = true, RedirectStandardOutput = true });
            // Both redirected streams are drained asynchronously, so the server never blocks
            // writing to a full pipe.
            server.BeginErrorReadLine();
            server.BeginOutputReadLine();

            string client = $"--no-defaults --socket={socket} -uroot";
            // Pings every 100 ms. If the server still does not answer when i reaches 301, after
            // about 30 seconds of waiting, the fixture throws.
            for (int i = 0; Run("mariadb-admin", client + " ping", throwOnError: false) != 0; i++)
            {
                if (i > 300) throw new InvalidOperationException("mariadbd did not start");
                Thread.Sleep(100);
            }
            Run("mariadb", client + " -e \"CREATE DATABASE possd\"");
            // The schema file is fed to the client through standard input.
            Run("mariadb", client + " possd", File.ReadAllText(SchemaPath()));

            // The tests connect over TCP to the chosen port; skip-grant-tables means no password
            // is checked.
            Valvovo.Net.App.FileInfo.ConnectionString = $"Server=127.0.0.1;Port={port};Database=possd;User ID=root;";
        }

        /// <summary>Runs one statement on the test database with @p0, @p1, ... as its values.</summary>
        public static int Execute(string sql, params object[] values) => Run(sql, values, command => command.ExecuteNonQuery());

        /// <summary>The first column of the first row of a query.</summary>
        public static object Scalar(string sql, params object[] values) => Run(sql, values, command => command.ExecuteScalar());

        private static T Run<T>(string sql, object[] values, Func<SqlCommand, T> run)
        {
            using (var connection = new SqlConnection(Valvovo.Net.App.FileInfo.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return run(command);
            }
        }

        public void Dispose()
        {
            // Exceptions are swallowed so cleanup goes on if the server has already exited or the
            // folder is still in use.
            try { server.Kill(); server.WaitForExit(10000); } catch (InvalidOperationException) { }
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static string SchemaPath()
        {
            // Walks up from the test binaries' folder until a db/schema.sql is found.
            for (var folder = new DirectoryInfo(AppContext.BaseDirectory); folder != null; folder = folder.Parent)
            {
                string path = Path.Combine(folder.FullName, "db", "schema.sql");
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("db/schema.sql");
        }

        private static string Tool(string name)
        {
            // Falls back to the bare name, which Process.Start then looks up on PATH.
            foreach (var folder in new[] { "/usr/sbin", "/usr/bin", "/usr/local/bin" })
                if (File.Exists(Path.Combine(folder, name))) return Path.Combine(folder, name);
            return name;
        }

        private static int Run(string tool, string arguments, string input = null, bool throwOnError = true)
        {
            var info = new ProcessStartInfo(Tool(tool), arguments)
            { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(info))
            {
                // Closing standard input gives the client end-of-input, so it finishes after the
                // script.
                process.StandardInput.Write(input ?? "");
                process.StandardInput.Close();
                // Standard error is read in the background while standard output is read to the
                // end, so neither pipe can fill and stall the child.
                var error = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (throwOnError && process.ExitCode != 0)
                    throw new InvalidOperationException($"{tool} {arguments}: {error.Result}");
                return process.ExitCode;
            }
        }
    }

    /// <summary>
    /// Any class marked [Collection("Database")] shares one DatabaseFixture, created once and
    /// disposed after the last of them.
    /// </summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
