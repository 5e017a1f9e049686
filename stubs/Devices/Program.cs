// Stand-in for the cameras, encoders and recorders (HTTP CGI devices, FTP for recorder downloads):
// starts every device of DeviceStandIn.xml on its 127.0.0.1 port(s), gives the recorders their
// recordings from DeviceStandIn.recordings.txt, prints one "ready" line and runs until it is ended.
//   mono DeviceStandIn.exe [--config file.xml] [--recordings file.txt] [--port-offset n]
// --port-offset moves every port of the settings (devices, FTP, cameras on recorder channels) by n,
// for a second copy on the same machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace DeviceStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            string config = Path.Combine(here, "DeviceStandIn.xml");
            string recordings = Path.Combine(here, "DeviceStandIn.recordings.txt");
            int offset = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--config") config = args[i + 1];
                else if (args[i] == "--recordings") recordings = args[i + 1];
                else if (args[i] == "--port-offset") offset = int.Parse(args[i + 1]);
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(config);
            foreach (XmlAttribute port in doc.SelectNodes("//@port | //@ftpPort"))
            {
                if (port.Value != "0")
                {
                    port.Value = (int.Parse(port.Value) + offset).ToString(CultureInfo.InvariantCulture);
                }
            }
            List<Device> devices = new List<Device>();
            Dictionary<string, Recorder> recorders = new Dictionary<string, Recorder>();
            foreach (XmlElement element in doc.DocumentElement.ChildNodes.OfType())
            {
                if (element.Name == "recorder")
                {
                    Recorder recorder = new Recorder(element);
                    recorders[recorder.Name] = recorder;
                    devices.Add(recorder);
                }
                else if (element.Name == "camera")
                {
                    devices.Add(new Camera(element));
                }
            }

            // recorder channel yyyy-MM-dd HH:mm:ss seconds trigger text
            foreach (string line in File.ReadAllLines(recordings))
            {
                string[] f = Regex.Split(line.Trim(), @"\s+");
                if (f.Length < 7 || f[0].StartsWith("#") || !recorders.ContainsKey(f[0]))
                {
                    continue;
                }
                DateTime start = DateTime.ParseExact(f[2] + " " + f[3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                recorders[f[0]].AddRecording(int.Parse(f[1]), start, int.Parse(f[4]), f[5], int.Parse(f[6]));
            }

            try
            {
                foreach (Device device in devices)
                {
                    device.Start();
                    Recorder recorder = device as Recorder;
                    if (recorder != null)
                    {
                        new FtpServer(recorder).Start();
                    }
                    Console.WriteLine("{0} ({1}): http 127.0.0.1:{2}{3}", device.Name, device.Family, device.Port,
                        recorder != null ? ", ftp 127.0.0.1:" + recorder.FtpPort : "");
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("DeviceStandIn: " + ex.Message);
                return 1;
            }
            Console.WriteLine("ready");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static IEnumerable<XmlElement> OfType(this XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null) yield return element;
            }
        }
    }
}
