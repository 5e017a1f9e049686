using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>
    /// Starts the device stand-in (out/DeviceStandIn.exe, the cameras, encoders and recorders of
    /// DeviceStandIn.xml on 127.0.0.1) once for the tests of the "Devices" collection and ends it
    /// after them. Tests take the ports and credentials of a device from its settings by name.
    /// </summary>
    public sealed class DeviceStandInFixture : IDisposable
    {
        private readonly XmlDocument _settings = new XmlDocument();
        private readonly StringBuilder _output = new StringBuilder();
        private Process _process;

        public DeviceStandInFixture()
        {
            _settings.Load(Path.Combine(TestPaths.OutDir, "DeviceStandIn.xml"));

            // Another copy (another test run on this machine) may hold the ports of the settings:
            // the stand-in then ends at once, and the next try moves every port.
            for (int attempt = 0; attempt < 5; attempt++)
            {
                PortOffset = attempt * 1000;
                if (Start())
                {
                    return;
                }
            }
            throw new InvalidOperationException("The device stand-in did not start: " + Output);
        }

        /// <summary>How far the stand-in moved the ports of its settings (0 unless they were taken).</summary>
        public int PortOffset { get; private set; }

        private bool Start()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.OutDir, "DeviceStandIn.exe") + "\" --port-offset " + PortOffset);
            info.WorkingDirectory = TestPaths.OutDir;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            _process = new Process { StartInfo = info, EnableRaisingEvents = true };
            DataReceivedEventHandler collect = delegate (object sender, DataReceivedEventArgs e)
            {
                lock (_output)
                {
                    _output.AppendLine(e.Data);
                }
                if (e.Data == "ready")
                {
                    ready.Set();
                }
            };
            _process.OutputDataReceived += collect;
            _process.ErrorDataReceived += collect;
            _process.Exited += delegate { ready.Set(); };
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            if (ready.WaitOne(30000) && !_process.HasExited)
            {
                return true;
            }
            Dispose();
            return false;
        }

        /// <summary>What the stand-in printed so far.</summary>
        public string Output
        {
            get { lock (_output) { return _output.ToString(); } }
        }

        /// <summary>A setting of the named device, e.g. Setting("nd400", "port").</summary>
        public string Setting(string device, string name)
        {
            XmlElement element = (XmlElement)_settings.SelectSingleNode("/devices/*[@name='" + device + "']");
            return element.GetAttribute(name);
        }

        /// <summary>The HTTP port of the named device (FtpPort: its FTP port).</summary>
        public int Port(string device)
        {
            return int.Parse(Setting(device, "port")) + PortOffset;
        }

        public int FtpPort(string device)
        {
            return int.Parse(Setting(device, "ftpPort")) + PortOffset;
        }

        /// <summary>The lines the named device logged (what it received and did); clear empties its log.</summary>
        public string[] Log(string device, bool clear = false)
        {
            using (WebClient client = new WebClient())
            {
                string text = client.DownloadString("http://127.0.0.1:" + Port(device) + "/standin/log" + (clear ? "?clear=1" : ""));
                return text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                    _process.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
                // Already ended.
            }
        }
    }

    /// <summary>Tests that talk to the device stand-in share one running copy of it, and of the database stand-in for the equipment rows.</summary>
    [CollectionDefinition("Devices")]
    public class DevicesCollection : ICollectionFixture<DeviceStandInFixture>, ICollectionFixture<Database.SqlServerFixture>
    {
    }
}
