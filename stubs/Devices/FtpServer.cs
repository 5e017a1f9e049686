// Stand-in for the FTP server of the recorders (downloads of recordings): the smallest FTP the
// download code's FtpWebRequest needs. Log-on with the recorder's user and password, only while
// FTP_On keeps it open (530 otherwise); passive (PASV/EPSV) or active (PORT/EPRT) data connections;
// SIZE and RETR of MASTER_DATA/<file>, whose content the recorder cuts from the recordings it holds
// (550 when it recorded nothing there).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>A recorder's FTP server on 127.0.0.1:ftpPort.</summary>
    internal sealed class FtpServer
    {
        private readonly Recorder _recorder;
        private readonly TcpListener _listener;

        public FtpServer(Recorder recorder)
        {
            _recorder = recorder;
            _listener = new TcpListener(IPAddress.Loopback, recorder.FtpPort);
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(delegate ()
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    Thread session = new Thread(delegate () { Serve(client); });
                    session.IsBackground = true;
                    session.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                writer.WriteLine("220 Recorder FTP ready");

                string user = null;
                bool loggedOn = false;
                string directory = "/";
                TcpListener passive = null;
                IPEndPoint active = null;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    string command = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string argument = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
                    if (!loggedOn && command != "USER" && command != "PASS" && command != "QUIT")
                    {
                        writer.WriteLine("530 Not logged in");
                        continue;
                    }
                    switch (command)
                    {
                        case "USER":
                            user = argument;
                            writer.WriteLine("331 Password required");
                            break;
                        case "PASS":
                            loggedOn = _recorder.FtpOpen && user == _recorder.User && argument == _recorder.Password;
                            _recorder.Log("ftp log-on " + user + (loggedOn ? "" : " refused"));
                            writer.WriteLine(loggedOn ? "230 Logged on" : "530 Login incorrect");
                            break;
                        case "SYST":
                            writer.WriteLine("215 UNIX Type: L8");
                            break;
                        case "PWD":
                        case "XPWD":
                            writer.WriteLine("257 \"" + directory + "\" is the current directory");
                            break;
                        // CWD takes any path and answers 250 without checking that the directory
                        // exists, where an FTP server answers 550 for a directory it does not
                        // have; only the MASTER_DATA check in RecordingFile later limits what SIZE
                        // and RETR find.
                        case "CWD":
                            directory = Combine(directory, argument);
                            writer.WriteLine("250 Directory changed");
                            break;
                        case "CDUP":
                            directory = Combine(directory, "..");
                            writer.WriteLine("250 Directory changed");
                            break;
                        // TYPE, MODE and STRU get 200 whatever their argument, and RETR sends the
                        // file byte for byte even after TYPE A, whereas an FTP server converts
                        // ASCII transfers and answers 504 for parameters it does not support.
                        case "TYPE":
                        case "MODE":
                        case "STRU":
                        case "OPTS":
                        case "NOOP":
                            writer.WriteLine("200 OK");
                            break;
                        case "PASV":
                        case "EPSV":
                            passive = new TcpListener(IPAddress.Loopback, 0);
                            passive.Start();
                            active = null;
                            int port = ((IPEndPoint)passive.LocalEndpoint).Port;
                            writer.WriteLine(command == "PASV"
                                ? "227 Entering Passive Mode (127,0,0,1," + (port / 256) + "," + (port % 256) + ")"
                                : "229 Entering Extended Passive Mode (|||" + port + "|)");
                            break;
                        case "PORT":
                        case "EPRT":
                            active = Parse(command, argument);
                            passive = null;
                            writer.WriteLine(active == null ? "501 Syntax error" : "200 OK");
                            break;
                        case "SIZE":
                        case "RETR":
                            byte[] file = RecordingFile(Combine(directory, argument));
                            if (file == null)
                            {
                                writer.WriteLine("550 No such file");
                            }
                            else if (command == "SIZE")
                            {
                                writer.WriteLine("213 " + file.Length);
                            }
                            else
                            {
                                writer.WriteLine("150 Opening BINARY mode data connection");
                                Send(file, passive, active);
                                passive = null;
                                _recorder.Log("ftp sent " + argument + " (" + file.Length + " bytes)");
                                writer.WriteLine("226 Transfer complete");
                            }
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Goodbye");
                            return;
                        // LIST, NLST, STOR, DELE and the other commands of a full FTP server get
                        // 502 here, so a client can only fetch files whose names it already knows.
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        /// <summary>The recording file at path, which must lie in a MASTER_DATA folder.</summary>
        private byte[] RecordingFile(string path)
        {
            int slash = path.LastIndexOf('/');
            if (!path.Substring(0, Math.Max(slash, 0)).EndsWith("/MASTER_DATA"))
            {
                return null;
            }
            return _recorder.MakeFile(path.Substring(slash + 1));
        }

        private static void Send(byte[] file, TcpListener passive, IPEndPoint active)
        {
            TcpClient data;
            if (passive != null)
            {
                data = passive.AcceptTcpClient();
                passive.Stop();
            }
            else
            {
                data = new TcpClient();
                data.Connect(active);
            }
            using (data)
            {
                data.GetStream().Write(file, 0, file.Length);
            }
        }

        /// <summary>PORT h1,h2,h3,h4,p1,p2 or EPRT |1|address|port|.</summary>
        private static IPEndPoint Parse(string command, string argument)
        {
            try
            {
                if (command == "PORT")
                {
                    string[] n = argument.Split(',');
                    return new IPEndPoint(IPAddress.Parse(n[0] + "." + n[1] + "." + n[2] + "." + n[3]), int.Parse(n[4]) * 256 + int.Parse(n[5]));
                }
                string[] e = argument.Split(argument[0]);
                return new IPEndPoint(IPAddress.Parse(e[2]), int.Parse(e[3]));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Combine(string directory, string path)
        {
            string combined = path.StartsWith("/") ? path : directory.TrimEnd('/') + "/" + path;
            StringBuilder result = new StringBuilder();
            foreach (string part in combined.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (part == "..")
                {
                    int last = result.ToString().LastIndexOf('/');
                    result.Length = Math.Max(last, 0);
                }
                else if (part != ".")
                {
                    result.Append('/').Append(part);
                }
            }
            return result.Length == 0 ? "/" : result.ToString();
        }
    }
}
