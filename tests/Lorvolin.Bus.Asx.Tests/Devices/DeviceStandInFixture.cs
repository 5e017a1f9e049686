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
        private readonly Process _process;
        private readonly XmlDocument _settings = new XmlDocument();
        private readonly StringBuilder _output = new StringBuilder();

        public DeviceStandInFixture()
        {
            _settings.Load(Path.Combine(TestPaths.OutDir, "DeviceStandIn.xml"));

            ManualResetEvent ready = new ManualResetEvent(false);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.OutDir, "DeviceStandIn.exe") + "\"");
            info.WorkingDirectory = TestPaths.OutDir;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            _process = new Process { StartInfo = info };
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
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            if (!ready.WaitOne(30000))
            {
                Dispose();
                throw new InvalidOperationException("The device stand-in did not start: " + Output);
            }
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

        public int Port(string device)
        {
            return int.Parse(Setting(device, "port"));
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

    /// <summary>Tests that talk to the device stand-in share one running copy of it.</summary>
    [CollectionDefinition("Devices")]
    public class DevicesCollection : ICollectionFixture<DeviceStandInFixture>
    {
    }
}
