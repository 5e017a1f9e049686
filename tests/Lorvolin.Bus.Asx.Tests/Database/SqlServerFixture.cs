using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>
    /// Starts the SQL Server stand-in (out/SqlServerStandIn.exe) on the port of the "Default"
    /// connection string (aplxml/constants.xml) with a fresh ASDB in a temp folder, and stops it at
    /// the end. Use it through the "Database" collection: [Collection("Database")] on a test class,
    /// and take SqlServerFixture in its constructor when the test needs ResetDatabase().
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private Process _server;

        public SqlServerFixture()
        {
            DataFolder = Path.Combine(Path.GetTempPath(), "asdb-" + Guid.NewGuid().ToString("N"));
            SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder(DBConnection.GetConnectionString("Default"));
            string[] source = cs.DataSource.Split(',');
            Port = source.Length > 1 ? int.Parse(source[1]) : 1433;
            Start();
        }

        /// <summary>The folder of the database files.</summary>
        public string DataFolder { get; private set; }

        public int Port { get; private set; }

        /// <summary>Stops the stand-in and starts it again on a fresh database (the schema script's rows only).</summary>
        public void ResetDatabase()
        {
            Stop();
            Start();
        }

        private void Start()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.OutDir, "SqlServerStandIn.exe") + "\" -port " + Port + " -data \"" + DataFolder + "\" -fresh");
            info.WorkingDirectory = TestPaths.OutDir;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            _server = Process.Start(info);
            try
            {
                Process server = _server;
                string line = server.StandardOutput.ReadLine();
                if (line == null || !line.Contains("listening"))
                {
                    throw new InvalidOperationException("the SQL Server stand-in did not start on port " + Port + ": " + server.StandardError.ReadToEnd());
                }
                Thread drain = new Thread(() =>
                {
                    while (server.StandardOutput.ReadLine() != null) { }
                });
                drain.IsBackground = true;
                drain.Start();
                Thread errors = new Thread(() =>
                {
                    string e;
                    while ((e = server.StandardError.ReadLine()) != null) Console.Error.WriteLine("[sql stand-in] " + e);
                });
                errors.IsBackground = true;
                errors.Start();
            }
            catch
            {
                Stop();
                throw;
            }
        }

        private void Stop()
        {
            SqlConnection.ClearAllPools();
            if (_server != null)
            {
                if (!_server.HasExited)
                {
                    _server.Kill();
                    _server.WaitForExit(10000);
                }
                _server.Dispose();
                _server = null;
            }
        }

        public void Dispose()
        {
            Stop();
            try
            {
                Directory.Delete(DataFolder, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>The tests that need the database share one stand-in.</summary>
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<SqlServerFixture>
    {
    }
}
