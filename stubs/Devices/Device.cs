// Stand-in for the cameras, encoders and recorders (HTTP CGI devices): the HTTP side every stand-in
// device shares. One HttpListener per device on 127.0.0.1:<port> reads the CGI path and query and
// passes them to the device; every request is written to the device's log, which a test reads
// back from http://127.0.0.1:<port>/standin/log (the stand-in's own URL, not a device CGI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DeviceStandIn
{
    /// <summary>The answer of one CGI request.</summary>
    internal sealed class Reply
    {
        public int Status = 200;
        public string Body = string.Empty;
        public string Challenge;

        public static Reply Ok(string body) { return new Reply { Body = body }; }

        public static Reply Error(int status, string body) { return new Reply { Status = status, Body = body }; }
    }

    /// <summary>One stand-in device listening on its own port.</summary>
    internal abstract class Device
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _log = new List<string>();
        private readonly string _info;

        protected Device(XmlElement setting)
        {
            Name = setting.GetAttribute("name");
            Family = setting.GetAttribute("family");
            Port = int.Parse(setting.GetAttribute("port"));
            User = setting.GetAttribute("user");
            Password = setting.GetAttribute("password");
            _info = "NAME=" + setting.GetAttribute("model") + "\r\nVERSION=" + setting.GetAttribute("version")
                + "\r\nAS_VERSION=" + setting.GetAttribute("version") + "\r\nMAC=" + setting.GetAttribute("mac") + "\r\n";
        }

        public string Name { get; private set; }
        public string Family { get; private set; }
        public int Port { get; private set; }
        public string User { get; private set; }
        public string Password { get; private set; }

        /// <summary>GetInfo: the model (catalog name), firmware version and MAC address, one a line.</summary>
        protected Reply Info()
        {
            return Reply.Ok(_info);
        }

        /// <summary>Answers one CGI request; path is e.g. "/cgi-bin/status.cgi", parameter names in any case.</summary>
        protected abstract Reply Handle(string path, Dictionary<string, string> query, HttpListenerRequest request);

        public virtual void Start()
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Adds a line to this device's log (what it received and did).</summary>
        public void Log(string line)
        {
            lock (_log)
            {
                _log.Add(line);
            }
            Console.WriteLine(Name + ": " + line);
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        private void Serve(HttpListenerContext context)
        {
            Reply reply;
            string path = context.Request.Url.AbsolutePath;
            Dictionary<string, string> query = ParseQuery(context.Request.Url.Query);
            try
            {
                if (path == "/standin/log")
                {
                    reply = ServeLog(query);
                }
                else
                {
                    reply = Handle(path, query, context.Request);
                }
            }
            catch (Exception ex)
            {
                Log("error " + path + " " + ex.Message);
                reply = Reply.Error(500, "ERROR");
            }

            HttpListenerResponse response = context.Response;
            response.StatusCode = reply.Status;
            response.ContentType = "text/html";
            response.KeepAlive = false;
            if (reply.Challenge != null)
            {
                response.AddHeader("WWW-Authenticate", "Basic realm=\"" + reply.Challenge + "\"");
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.Body);
            response.ContentLength64 = bytes.Length;
            try
            {
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The client gave up (timeout); nothing to do.
            }
        }

        /// <summary>Lines logged so far, one a line; clear=1 empties the log after reading.</summary>
        private Reply ServeLog(Dictionary<string, string> query)
        {
            StringBuilder text = new StringBuilder();
            lock (_log)
            {
                foreach (string line in _log)
                {
                    text.Append(line).Append("\n");
                }
                if (Get(query, "clear") == "1")
                {
                    _log.Clear();
                }
            }
            return Reply.Ok(text.ToString());
        }

        /// <summary>True when the request carries HTTP Basic credentials of this device.</summary>
        protected bool Authorized(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string pair;
            try
            {
                pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return false;
            }
            return pair == User + ":" + Password;
        }

        /// <summary>The value of a query parameter, or null when it was not sent.</summary>
        protected static string Get(Dictionary<string, string> query, string name)
        {
            string value;
            return query.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>The query as "name=value" pairs in the order sent, without the random value (r).</summary>
        protected static string Describe(Dictionary<string, string> query)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in query)
            {
                if (string.Equals(pair.Key, "r", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                text.Append(text.Length == 0 ? "" : " ").Append(pair.Key).Append('=').Append(pair.Value);
            }
            return text.ToString();
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in query.TrimStart('?').Split('&'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                int equal = part.IndexOf('=');
                string name = equal < 0 ? part : part.Substring(0, equal);
                string value = equal < 0 ? string.Empty : part.Substring(equal + 1);
                values[Uri.UnescapeDataString(name)] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return values;
        }
    }
}
