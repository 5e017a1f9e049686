using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Services
{
    /// <summary>
    /// Starts the service program (out/AsServices.exe) as the README does and stops it; runs SQL
    /// against the database stand-in for the tests' rows.
    /// </summary>
    public sealed class AsServicesProcess : IDisposable
    {
        private readonly Process _process;

        /// <summary>Starts the service and waits until its ServiceRemoteObject answers.</summary>
        /// <param name="timeZone">TZ for the service (its local time of day), or null</param>
        public AsServicesProcess(string timeZone)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.OutDir, "AsServices.exe") + "\"");
            info.WorkingDirectory = TestPaths.OutDir;
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (timeZone != null)
            {
                info.EnvironmentVariables["TZ"] = timeZone;
            }
            _process = Process.Start(info);
            bool started = WaitFor(() => _process.HasExited || RemoteObjectManager.Instance.CheckRemoteObjectClient("ServiceRemoteObject"), 60)
                && !_process.HasExited;
            if (!started)
            {
                Dispose();
                Assert.Fail("the service did not start");
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(10000);
            }
            _process.Dispose();
        }

        /// <summary>Polls the condition every half second until it holds or the seconds pass.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(500);
            }
            return true;
        }

        /// <summary>Runs one statement with parameters given as name, value pairs; returns the first column of the first row.</summary>
        public static object Sql(string text, params object[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            using (SqlCommand command = new SqlCommand(text, connection))
            {
                for (int i = 0; i < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
