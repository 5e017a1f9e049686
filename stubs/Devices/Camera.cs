// Stand-in for the network cameras and encoders (HTTP CGI devices, HTTP Basic authentication).
// Covers: the log-on page that hands out a UID with the stream and audio settings (getuid,
// uidutil; 401 on a wrong user or password, UID=-4 for an encoder channel it lacks), GetInfo
// (model, version, MAC), the capability lines of a capability camera, the audio status page, the
// audio output (audio: the client that talks holds it until it stops), the start of a stream
// (stream_start), and the camera control commands (pan/tilt, position, zoom, focus, iris, auto
// modes, aux, presets, direct control, centering, drag zoom), which it applies to the position
// it keeps per channel and records in its log.
// All answer under /cgi-bin/<name>; Nt304 is an encoder: every request names its channel (ch).
// SelviBex names its parameters in capitals and keeps its UIDs with uidutil (GET, RELEASE).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml;

namespace DeviceStandIn
{
    /// <summary>A camera or encoder.</summary>
    internal sealed class Camera : Device
    {
        /// <summary>Where one camera channel points and what it has stored.</summary>
        private sealed class Head
        {
            public int Pan;
            public int Tilt;
            public int Zoom;
            public int Focus;
            public int Iris;
            public string Auto = "off";
            public string Aux = "off";
            public readonly Dictionary<int, int[]> Presets = new Dictionary<int, int[]>();
        }

        private const int MaxPresetNo = 256;

        private readonly object _sync = new object();
        private readonly Dictionary<int, Head> _heads = new Dictionary<int, Head>();
        private readonly List<int> _uids = new List<int>();
        private readonly int _channels;
        private readonly string _delivery;
        private readonly string _audio;
        private readonly string _capture;
        private readonly string _capability;
        private int _nextUid = 1;
        private int _audioOutUid;

        public Camera(XmlElement setting) : base(setting)
        {
            string channels = setting.GetAttribute("channels");
            _channels = channels.Length == 0 ? 1 : int.Parse(channels);
            _delivery = setting.GetAttribute("delivery");
            _audio = setting.GetAttribute("audio");
            _capture = setting.GetAttribute("capture");
            XmlNode capability = setting.SelectSingleNode("capability");
            _capability = capability == null ? null : capability.InnerText.Replace("\r", "").Replace("\n", "\r\n") + "\r\n";
            for (int ch = 1; ch <= _channels; ch++)
            {
                _heads[ch] = new Head();
            }
        }

        protected override Reply Handle(string path, Dictionary<string, string> query, HttpListenerRequest request)
        {
            string cgi = path.Substring(path.LastIndexOf('/') + 1);
            if (!Authorized(request))
            {
                Log("refused " + cgi + " (authentication)");
                Reply refused = Reply.Error(401, "<HTML><BODY>401 Unauthorized</BODY></HTML>");
                refused.Challenge = Name;
                return refused;
            }
            Log(cgi + " " + Describe(query));

            lock (_sync)
            {
                switch (cgi)
                {
                    case "getuid":
                        return LogOn(query);
                    case "uidutil":
                        string util = Get(query, "util");
                        if (util == "GET")
                        {
                            return LogOn(query);
                        }
                        bool known = util == "RELEASE" ? _uids.Remove(Number(Get(query, "uid"), -1)) : _uids.Contains(Number(Get(query, "uid"), -1));
                        return known ? Reply.Ok("OK\r\n") : Reply.Error(400, "NG\r\n");
                    case "audio_status":
                        return Page("aEnable=" + _audio, "aOutStatus=" + (_audioOutUid != 0 ? "on" : "off"), "aOutUID=" + _audioOutUid);
                    case "audio":
                        return Audio(query);
                    case "getinfo":
                        return Info();
                    case "capability":
                        return _capability == null ? Reply.Error(404, "Not Found") : Reply.Ok(_capability);
                    case "stream_start":
                        return Reply.Ok("OK\r\n");
                }

                Head head;
                string uid = Get(query, "uid");
                if ((uid != null && !_uids.Contains(Number(uid, -1)))
                    || !_heads.TryGetValue(Number(Get(query, "ch"), 1), out head))
                {
                    return Reply.Error(400, "NG\r\n");
                }
                return Control(cgi, query, head) ? Reply.Ok("OK\r\n") : Reply.Error(400, "NG\r\n");
            }
        }

        /// <summary>The log-on page: a new UID and the delivery and audio settings.</summary>
        private Reply LogOn(Dictionary<string, string> query)
        {
            if (Number(Get(query, "ch"), 1) > _channels)
            {
                return Page("UID=-4");
            }
            int uid = _nextUid++;
            _uids.Add(uid);
            if (Family == "SelviBex")
            {
                return Page("UID=" + uid);
            }

            List<string> lines = new List<string>();
            lines.Add("UID=" + uid);
            string format = Get(query, "format") ?? "jpeg";
            lines.Add("ImageFormat=" + format);
            string delivery = Get(query, "delivery") ?? _delivery;
            if (format == "jpeg")
            {
                lines.Add("ImageCaptureMode=" + _capture);
                lines.Add("aInPort=" + (Port + 2000));
            }
            else
            {
                lines.Add("sDelivery=" + delivery);
                if (delivery == "multi")
                {
                    lines.Add("iMultiAdd1=239");
                    lines.Add("iMultiAdd2=192");
                    lines.Add("iMultiAdd3=" + (Port / 100 % 100));
                    lines.Add("iMultiAdd4=" + (Port % 100));
                    lines.Add("iMultiPort=" + (Port + 20000));
                    lines.Add("iMultiAuto=1");
                }
                else if (delivery == "uni_manual")
                {
                    lines.Add("iUniPort=" + (Port + 21000));
                    lines.Add("aInPort=" + (Port + 22000));
                }
            }
            lines.Add("aEnable=" + _audio);
            lines.Add("aBitrate=32");
            lines.Add("aInterval=40");
            lines.Add("aOutInterval=40");
            lines.Add("aOutPort=" + (Port + 23000));
            lines.Add("aEnc=0");
            return Page(lines.ToArray());
        }

        /// <summary>
        /// connect=start|stop with mode=out and the client's UID: the audio output (the client's
        /// microphone to the camera's speaker) is taken by one logged-on client at a time, and only
        /// the one holding it releases it.
        /// </summary>
        private Reply Audio(Dictionary<string, string> query)
        {
            int uid = Number(Get(query, "UID"), -1);
            if (Get(query, "mode") != "out" || !_uids.Contains(uid) || (_audio != "out" && !_audio.StartsWith("inout")))
            {
                return Reply.Error(400, "NG\r\n");
            }
            string connect = Get(query, "connect");
            if (connect == "start" && (_audioOutUid == 0 || _audioOutUid == uid))
            {
                _audioOutUid = uid;
                return Reply.Ok("OK\r\n");
            }
            if (connect == "stop" && _audioOutUid == uid)
            {
                _audioOutUid = 0;
                return Reply.Ok("OK\r\n");
            }
            return Reply.Error(400, "NG\r\n");
        }

        /// <summary>Applies one control command to the channel; false for a value the camera refuses.</summary>
        private static bool Control(string cgi, Dictionary<string, string> query, Head head)
        {
            switch (cgi)
            {
                case "camctrl":
                case "pantilt":
                case "zoom":
                case "focus":
                case "iris":
                case "autopan":
                case "aux":
                    head.Pan += Number(Get(query, "pan"), 0);
                    head.Tilt += Number(Get(query, "tilt"), 0);
                    head.Zoom = Step(head.Zoom, Get(query, "zoom"));
                    head.Focus = Step(head.Focus, Get(query, "focus"));
                    head.Iris = Step(head.Iris, Get(query, "iris"));
                    head.Auto = Get(query, "auto") ?? head.Auto;
                    head.Aux = Get(query, "aux") ?? head.Aux;
                    return true;
                case "camposition":
                case "position":
                case "direct":
                case "centering":
                case "dragzoom":
                    head.Pan = Number(Get(query, "pan") ?? Get(query, "x") ?? Get(query, "sx"), head.Pan);
                    head.Tilt = Number(Get(query, "tilt") ?? Get(query, "y") ?? Get(query, "sy"), head.Tilt);
                    head.Zoom = Number(Get(query, "zoom"), head.Zoom);
                    return true;
                case "preset":
                    return Preset(query, head);
            }
            return false;
        }

        /// <summary>entry=n stores the present position as preset n; move=n goes back to it.</summary>
        private static bool Preset(Dictionary<string, string> query, Head head)
        {
            string entry = Get(query, "entry");
            int no = Number(entry ?? Get(query, "move"), -1);
            if (no < 0 || no > MaxPresetNo)
            {
                return false;
            }
            if (entry != null)
            {
                head.Presets[no] = new int[] { head.Pan, head.Tilt, head.Zoom };
                return true;
            }
            int[] position;
            if (!head.Presets.TryGetValue(no, out position))
            {
                return false;
            }
            head.Pan = position[0];
            head.Tilt = position[1];
            head.Zoom = position[2];
            return true;
        }

        /// <summary>Moves a lens value: up/down or a signed speed; 1, 0, 10 and off reset it.</summary>
        private static int Step(int value, string command)
        {
            switch (command)
            {
                case null:
                case "on":
                case "ON":
                    return value;
                case "up":
                    return value + 1;
                case "down":
                    return value - 1;
                case "1":
                case "0":
                case "10":
                case "off":
                    return 0;
            }
            return value + Number(command, 0);
        }

        private static int Number(string text, int otherwise)
        {
            int value;
            return int.TryParse(text, out value) ? value : otherwise;
        }

        /// <summary>An HTML page of key=value lines, as the cameras answer.</summary>
        private static Reply Page(params string[] lines)
        {
            StringBuilder page = new StringBuilder("<HTML>\r\n<HEAD><TITLE>CGI</TITLE></HEAD>\r\n<BODY>\r\n");
            foreach (string line in lines)
            {
                page.Append(line).Append("\r\n");
            }
            page.Append("</BODY>\r\n</HTML>\r\n");
            return Reply.Ok(page.ToString());
        }
    }
}
