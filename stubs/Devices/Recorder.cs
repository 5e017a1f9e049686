// Stand-in for the network recorders of families ND400, HD600 and NV200 (HTTP CGI devices,
// /cgi-bin/<name>.cgi, parameters UID, CAM, ...). Covers: log-on with the key step (start.cgi hands
// out a key, login.cgi checks the user and password enciphered with it and hands out a UID, or
// AS60_ERR "01" when all its users are taken and "02" for a wrong user or password),
// screen/logout, the status lines, the catalog (getinfo, hdrinfo, summer time, terminal table),
// event and VMD search with search and list polling over the recordings it holds, play commands
// and the play state, captions, SD commands, FTP_On (which opens its FTP server for a while) and
// control of the cameras on its channels, which it records in its log. Recorders need no HTTP
// authentication; every command after log-on names the UID.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace DeviceStandIn
{
    /// <summary>One recording a recorder holds (a line of DeviceStandIn.recordings.txt).</summary>
    internal sealed class Recording
    {
        public int Channel;
        public DateTime Start;
        public int Seconds;
        public string Trigger;
        public int Text;
        public string RecordNo;

        public DateTime End { get { return Start.AddSeconds(Seconds); } }
    }

    /// <summary>A recorder.</summary>
    internal sealed class Recorder : Device
    {
        /// <summary>One logged-on user and the search it runs.</summary>
        private sealed class Session
        {
            public DateTime LastSeen;
            public List<Recording> Results;
            public bool Busy;
            public int Page;
        }

        private const int PageItems = 16;
        private const int CryptSize = 32;
        private static readonly TimeSpan SessionLife = TimeSpan.FromMinutes(2);
        private static readonly TimeSpan FtpOpenTime = TimeSpan.FromMinutes(5);

        /// <summary>The recording triggers a search names as parameters (ON or OFF).</summary>
        private static readonly string[] Triggers =
        {
            "CMU", "TRM", "COM", "EMG", "MAN", "SCH", "SD", "VMD", "LOSS", "IVMD", "LEFT", "DIR", "INTR", "MOTION", "STAY",
        };

        private readonly object _sync = new object();
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly HashSet<string> _keys = new HashSet<string>();
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();
        private readonly List<XmlElement> _channels = new List<XmlElement>();
        private readonly List<Recording> _recordings = new List<Recording>();
        private readonly Random _random = new Random();
        private readonly int _maxUsers;
        private readonly int _timeZone;
        private int _nextUid = 1001;
        private int _playMode;
        private int _playStep = 1;
        private string _playDate = string.Empty;
        private int _sdData;
        private DateTime _ftpUntil = DateTime.MinValue;

        public Recorder(XmlElement setting) : base(setting)
        {
            FtpPort = int.Parse(setting.GetAttribute("ftpPort"));
            _maxUsers = int.Parse(setting.GetAttribute("maxUsers"));
            _timeZone = Minutes(setting.GetAttribute("timezone"));
            ChannelCount = Family == "ND400" ? 64 : 16;
            foreach (XmlElement channel in setting.GetElementsByTagName("channel"))
            {
                _channels.Add(channel);
            }
        }

        public int FtpPort { get; private set; }
        public int ChannelCount { get; private set; }

        /// <summary>True while FTP_On keeps the recorder's FTP server open.</summary>
        public bool FtpOpen
        {
            get { lock (_sync) { return DateTime.Now < _ftpUntil; } }
        }

        /// <summary>Takes this recorder's lines of the recordings file.</summary>
        public void AddRecording(int channel, DateTime start, int seconds, string trigger, int text)
        {
            Recording recording = new Recording();
            recording.Channel = channel;
            recording.Start = start;
            recording.Seconds = seconds;
            recording.Trigger = trigger;
            recording.Text = text;
            recording.RecordNo = (_recordings.Count + 1).ToString("000000");
            _recordings.Add(recording);
        }

        protected override Reply Handle(string path, Dictionary<string, string> query, HttpListenerRequest request)
        {
            string cgi = path.StartsWith("/cgi-bin/") ? path.Substring("/cgi-bin/".Length) : string.Empty;
            Log(cgi + " " + Describe(query));
            lock (_sync)
            {
                switch (cgi)
                {
                    case "start.cgi":
                        return StartLogOn();
                    case "login.cgi":
                        return LogOn(query);
                    case "getinfo.cgi":
                        return Info();
                    case "hdrinfo.cgi":
                        return HdrInfo();
                    case "summer_info.cgi":
                    case "as_get_info.cgi":
                        return SummerInfo();
                }

                Session session = FindSession(Get(query, "uid"));
                if (session == null)
                {
                    return Reply.Error(403, "AS60_ERR=\"05\";");
                }
                switch (cgi)
                {
                    case "screen.cgi":
                        return Reply.Ok("OK\r\n");
                    case "logout.cgi":
                        _sessions.Remove(Get(query, "uid"));
                        return Reply.Ok("OK\r\n");
                    case "status.cgi":
                        return Status();
                    case "terminal_info.cgi":
                        return TerminalInfo();
                    case "search.cgi":
                    case "vmd_search.cgi":
                        return Search(session, query, cgi == "vmd_search.cgi");
                    case "search_polling.cgi":
                        session.Busy = false;
                        return SearchLines(0, session.Results == null ? 0 : session.Results.Count, null);
                    case "list_request.cgi":
                        session.Page = Is(Get(query, "page"), "CURRENT") ? 0 : session.Page + 1;
                        session.Busy = true;
                        return SearchLines(1, session.Results == null ? 0 : session.Results.Count, null);
                    case "list_polling.cgi":
                        return ListPage(session);
                    case "search_clear.cgi":
                        session.Results = null;
                        return SearchLines(0, 0, null);
                    case "play.cgi":
                    case "play_mask.cgi":
                    case "play_rate.cgi":
                        return Play(query);
                    case "camera.cgi":
                        return Frame();
                    case "play_info.cgi":
                        return Reply.Ok("PLAY_MODE=" + _playMode + "\r\n");
                    case "text.cgi":
                        return Text(query);
                    case "sd_clear.cgi":
                        return Reply.Ok("OK\r\n");
                    case "sd_backup.cgi":
                        _sdData = Is(Get(query, "cmd"), "QUERY") && _recordings.Any(r => r.Trigger == "SD") ? 1 : 0;
                        return Reply.Ok("OK\r\n");
                    case "ftp_on.cgi":
                        _ftpUntil = DateTime.Now + FtpOpenTime;
                        return Reply.Ok("OK\r\n");
                    case "camctrl.cgi":
                        return Channel(Get(query, "cam")) == null ? Reply.Error(400, "NG\r\n") : Reply.Ok("OK\r\n");
                }
                return Reply.Error(404, "Not Found");
            }
        }

        #region log-on

        /// <summary>The key the client enciphers the user and password with.</summary>
        private Reply StartLogOn()
        {
            const string letters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            StringBuilder key = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                key.Append(letters[_random.Next(letters.Length)]);
            }
            _keys.Add(key.ToString());
            return Reply.Ok("<HTML><SCRIPT>\r\nvar strKey = \"" + key + "\";\r\n</SCRIPT></HTML>\r\n");
        }

        private Reply LogOn(Dictionary<string, string> query)
        {
            string key = Get(query, "key") ?? string.Empty;
            if (!_keys.Remove(key)
                || Get(query, "user") != Crypt(key, User)
                || Get(query, "pass") != Crypt(key, Password))
            {
                Log("log-on refused (user or password)");
                return Reply.Ok("<HTML><SCRIPT>\r\nAS60_ERR=\"02\";\r\n</SCRIPT></HTML>\r\n");
            }
            DropIdleSessions();
            if (_sessions.Count >= _maxUsers)
            {
                Log("log-on refused (users)");
                return Reply.Ok("<HTML><SCRIPT>\r\nAS60_ERR=\"01\";\r\n</SCRIPT></HTML>\r\n");
            }
            string uid = (_nextUid++).ToString(CultureInfo.InvariantCulture);
            _sessions[uid] = new Session { LastSeen = DateTime.Now };
            return Reply.Ok("<HTML><SCRIPT>\r\nlocation.replace(\"screen.cgi?UID=" + uid + "&r=0\");\r\n</SCRIPT></HTML>\r\n");
        }

        /// <summary>The recorder's cipher of a user name or password with the log-on key (hex).</summary>
        private static string Crypt(string key, string word)
        {
            byte[] plain = new byte[CryptSize];
            byte[] bytes = Encoding.ASCII.GetBytes(word);
            Array.Copy(bytes, plain, Math.Min(bytes.Length, CryptSize));
            byte previous = 0;
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < CryptSize; i++)
            {
                byte c = i == 0 ? plain[i] : (byte)(plain[i] ^ previous);
                foreach (char k in key)
                {
                    c = (byte)((c ^ k) - k);
                }
                previous = c;
                hex.Append(c.ToString("x2"));
            }
            return hex.ToString();
        }

        private Session FindSession(string uid)
        {
            DropIdleSessions();
            Session session;
            if (uid == null || !_sessions.TryGetValue(uid, out session))
            {
                return null;
            }
            session.LastSeen = DateTime.Now;
            return session;
        }

        private void DropIdleSessions()
        {
            foreach (string uid in _sessions.Where(s => DateTime.Now - s.Value.LastSeen > SessionLife).Select(s => s.Key).ToList())
            {
                _sessions.Remove(uid);
            }
        }

        #endregion

        #region status and catalog

        private Reply Status()
        {
            StringBuilder text = new StringBuilder();
            Line(text, "LIVE_PLAY", _playMode == 0 ? 0 : 1);
            Line(text, "REC", _channels.Count > 0 ? 1 : 0);
            for (int ch = 1; ch <= ChannelCount; ch++)
            {
                string nn = ch.ToString("00");
                Line(text, "REC_" + nn + "CH", Channel(ch.ToString()) != null ? 1 : 0);
                Line(text, "AUDIO_" + nn + "CH", 0);
                Line(text, "LIVE_AUDIO_" + nn + "CH", 0);
            }
            Line(text, "COPY", 0);
            Line(text, "BUSY", 0);
            Line(text, "DELETE", 0);
            Line(text, "ALARM", 0);
            Line(text, "ERR", 0);
            Line(text, "ALARM_MSGNO", 0);
            Line(text, "PLAY_MODE", _playMode);
            Line(text, "PLAY_SPEED", _playStep);
            Line(text, "SD_DATA", _sdData);
            Line(text, "SD_BTN", 0);
            Line(text, "EM_REC", 0);
            Line(text, "ALM_SUS", 0);
            Line(text, "PLAY_SDMODE", 0);
            return Reply.Ok(text.ToString());
        }

        /// <summary>The cameras on the channels: address, model, title, stream and audio.</summary>
        private Reply HdrInfo()
        {
            StringBuilder text = new StringBuilder();
            for (int ch = 1; ch <= ChannelCount; ch++)
            {
                string nn = ch.ToString("00") + "CH";
                XmlElement channel = Channel(ch.ToString());
                Func<string, string, string> get = (name, otherwise) => channel == null ? otherwise : channel.GetAttribute(name);
                Line(text, "LIVE_RATE_" + nn, get("rate", "0"));
                Line(text, "LIVE_COMP_" + nn, get("comp", ""));
                Line(text, "CAM_TYPE_" + nn, get("type", "1"));
                Line(text, "CAM_TITLE_" + nn, get("title", ""));
                Line(text, "CAM_MODEL_" + nn, get("model", "--"));
                Line(text, "CAM_ADD_" + nn, get("address", ""));
                Line(text, "CAM_HPORT_" + nn, get("port", "0"));
                Line(text, "CAM_USER_" + nn, get("user", ""));
                Line(text, "CAM_PWD_" + nn, get("password", ""));
                Line(text, "CAM_AUDIO_BITRATE_" + nn, 32);
                Line(text, "CAM_AUDIO_INTERVAL_" + nn, 40);
            }
            return Reply.Ok(text.ToString());
        }

        /// <summary>Time zone (minutes east of GMT) and the ten summer-time periods (none set).</summary>
        private Reply SummerInfo()
        {
            StringBuilder text = new StringBuilder();
            Line(text, "S_TIME", 0);
            Line(text, "TMZ", _timeZone);
            for (int i = 1; i <= 10; i++)
            {
                foreach (string name in new[] { "ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M", "OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M" })
                {
                    Line(text, name + i, 0);
                }
            }
            for (int i = 1; i <= 64; i++)
            {
                Line(text, "TMZ" + i, _timeZone);
            }
            return Reply.Ok(text.ToString());
        }

        /// <summary>
        /// The terminal table: ND400 and NV200 list the channel of each terminal (CAM_TBL, two digits
        /// each, 00 for none); HD600 lists 16 entries per channel (REC_TBL), the first set for a
        /// channel that has a camera.
        /// </summary>
        private Reply TerminalInfo()
        {
            List<string> entries = new List<string>();
            if (Family == "HD600")
            {
                for (int ch = 1; ch <= ChannelCount; ch++)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        entries.Add(i == 0 && Channel(ch.ToString()) != null ? "01" : "00");
                    }
                }
                return Reply.Ok("<HTML>\r\nREC_TBL(" + string.Join(",", entries) + ");\r\n</HTML>\r\n");
            }
            int terminals = Family == "NV200" ? 9 : 32;
            for (int i = 0; i < terminals; i++)
            {
                entries.Add(i < _channels.Count ? int.Parse(_channels[i].GetAttribute("no")).ToString("00") : "00");
            }
            return Reply.Ok("<HTML>\r\nCAM_TBL(" + string.Join(",", entries) + ");\r\n</HTML>\r\n");
        }

        #endregion

        #region search

        /// <summary>
        /// Starts a search over the recordings held: the channels flagged '1' in ch, the period
        /// start..end (yyMMddHHmmss, recorder time) and, for an event search, the triggers whose
        /// parameter is ON; a VMD search takes the motion recordings.
        /// </summary>
        private Reply Search(Session session, Dictionary<string, string> query, bool vmd)
        {
            DateTime start = Date(Get(query, "start"));
            DateTime end = Date(Get(query, "end"));
            string channels = Get(query, "ch") ?? string.Empty;
            HashSet<string> triggers = new HashSet<string>();
            if (vmd)
            {
                triggers.Add("VMD");
            }
            foreach (string trigger in Triggers)
            {
                if (Is(Get(query, trigger), "ON"))
                {
                    triggers.Add(trigger);
                }
            }
            session.Results = _recordings
                .Where(r => r.Channel <= channels.Length && channels[r.Channel - 1] == '1')
                .Where(r => triggers.Contains(r.Trigger) && r.Start < end && r.End > start)
                .OrderBy(r => r.Start)
                .ToList();
            session.Busy = true;
            session.Page = 0;
            Log("search found " + session.Results.Count);
            return SearchLines(1, 0, null);
        }

        /// <summary>One page of the results (ITEM_DATAnn lines), after list_request asked for it.</summary>
        private Reply ListPage(Session session)
        {
            List<Recording> results = session.Results ?? new List<Recording>();
            if (session.Busy)
            {
                return SearchLines(1, results.Count, null);
            }
            int pages = Math.Max(1, (results.Count + PageItems - 1) / PageItems);
            int first = session.Page % pages * PageItems;
            return SearchLines(0, results.Count, results.Skip(first).Take(PageItems).ToList());
        }

        private Reply SearchLines(int status, int count, List<Recording> items)
        {
            StringBuilder text = new StringBuilder();
            Line(text, "STATUS", status);
            Line(text, "MAX_ITEM_NO", count);
            for (int i = 0; items != null && i < items.Count; i++)
            {
                Recording r = items[i];
                DateTime gmt = r.Start.AddMinutes(-_timeZone);
                Line(text, "ITEM_DATA" + (i + 1).ToString("00"), string.Join(",",
                    r.Start.ToString("yyyyMMddHHmmss"), "0", "30", r.Channel.ToString(), r.Trigger, r.Text.ToString(),
                    r.RecordNo, "0", "REC" + r.RecordNo, Zone(_timeZone), gmt.ToString("yyMMddHHmmss")));
            }
            return Reply.Ok(text.ToString());
        }

        #endregion

        #region play, text

        /// <summary>Play commands and their state: PLAY_MODE 0 stop, 1 play, 2 reverse, 3 fast, 4 rewind, 5 pause.</summary>
        private Reply Play(Dictionary<string, string> query)
        {
            string step = Get(query, "step");
            string cmd = Get(query, "cmd");
            switch (cmd == null ? null : cmd.ToUpperInvariant())
            {
                case "PLAY":
                    _playMode = 1;
                    _playStep = 1;
                    break;
                case "BPLAY":
                    _playMode = 2;
                    _playStep = 1;
                    break;
                case "FF":
                case "REW":
                    int mode = Is(cmd, "FF") ? 3 : 4;
                    _playStep = step != null ? int.Parse(step) : (_playMode == mode ? Math.Min(_playStep + 1, 5) : 1);
                    _playMode = mode;
                    break;
                case "PAUSE":
                case "NEXTFRAME":
                case "PREVFRAME":
                    _playMode = 5;
                    break;
                case "STOP":
                    _playMode = 0;
                    _playStep = 1;
                    break;
                case null:
                    break;
                default:
                    // GOTODATE, GOTOLAST, skips and jumps move the play position and keep playing.
                    _playMode = _playMode == 0 ? 1 : _playMode;
                    break;
            }
            // The position moves to a date only (GMT "yyMMddHHmmss" and hundredths); AS60_UNKNOWN leaves it.
            string date = Get(query, "date");
            _playDate = date != null && date.Length >= 12 && Date(date.Substring(0, 12)) != DateTime.MinValue ? date : _playDate;
            return Reply.Ok("PLAY_MODE=" + _playMode + "\r\nSTEP=" + _playStep + "\r\n");
        }

        /// <summary>The picture a video control pulls while it plays: the play position (device local time) and its zone.</summary>
        private Reply Frame()
        {
            if (_playDate.Length < 12)
            {
                return Reply.Error(404, "NG\r\n");
            }
            StringBuilder text = new StringBuilder();
            Line(text, "FRAME_DATE", Date(_playDate.Substring(0, 12)).AddMinutes(_timeZone).ToString("yyyy/MM/dd HH:mm:ss:fff", CultureInfo.InvariantCulture));
            Line(text, "TMZ", _timeZone);
            return Reply.Ok(text.ToString());
        }

        /// <summary>Captions per recording and time: CMD=GET answers TEXT= (URL-encoded), CMD=SET stores it.</summary>
        private Reply Text(Dictionary<string, string> query)
        {
            string key = Get(query, "rec") + "/" + Get(query, "time");
            if (Is(Get(query, "cmd"), "SET"))
            {
                _texts[key] = Get(query, "text") ?? string.Empty;
                return Reply.Ok("OK\r\n");
            }
            string text;
            return Reply.Ok("TEXT=" + Uri.EscapeDataString(_texts.TryGetValue(key, out text) ? text : string.Empty) + "\r\n");
        }

        #endregion

        #region download

        /// <summary>
        /// The file FTP serves for MASTER_DATA/CC_yyMMddHHmmss_MMSS_ff_00_00.n3r (.n3a for audio):
        /// channel CC from the start (recorder time) for MMSS, cut from the recordings held (ff 80:
        /// the SD recordings, 00: the others), one line a second; null when nothing was recorded.
        /// </summary>
        public byte[] MakeFile(string fileName)
        {
            string[] parts = fileName.Split('_', '.');
            DateTime start;
            int channel, length;
            if (parts.Length != 7 || !int.TryParse(parts[0], out channel) || parts[2].Length < 3
                || !DateTime.TryParseExact(parts[1], "yyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out start)
                || !int.TryParse(parts[2], out length) || (parts[6] != "n3r" && parts[6] != "n3a"))
            {
                return null;
            }
            int seconds = length / 100 * 60 + length % 100;
            bool sd = parts[3] == "80";
            StringBuilder text = new StringBuilder();
            text.AppendFormat("RECORDING {0} ch={1:00} from={2:yyyy-MM-dd HH:mm:ss} seconds={3} {4}\r\n",
                Name, channel, start, seconds, parts[6] == "n3a" ? "audio" : "video");
            bool any = false;
            lock (_sync)
            {
                for (int s = 0; s < seconds; s++)
                {
                    DateTime at = start.AddSeconds(s);
                    Recording r = _recordings.FirstOrDefault(x => x.Channel == channel && (x.Trigger == "SD") == sd && x.Start <= at && at < x.End);
                    if (r != null)
                    {
                        text.AppendFormat("{0:yyyy-MM-dd HH:mm:ss} ch{1:00} rec={2} {3}\r\n", at, channel, r.RecordNo, r.Trigger);
                        any = true;
                    }
                }
            }
            return any ? Encoding.ASCII.GetBytes(text.ToString()) : null;
        }

        #endregion

        #region helpers

        /// <summary>The setting of a channel that has a camera, or null.</summary>
        private XmlElement Channel(string no)
        {
            return _channels.FirstOrDefault(c => c.GetAttribute("no") == no && int.Parse(no) <= ChannelCount);
        }

        private static bool Is(string value, string expected)
        {
            return string.Equals(value, expected, StringComparison.OrdinalIgnoreCase);
        }

        private static void Line(StringBuilder text, string name, object value)
        {
            text.Append(name).Append('=').Append(value).Append("\r\n");
        }

        private static DateTime Date(string value)
        {
            DateTime date;
            return DateTime.TryParseExact(value, "yyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        /// <summary>"+0900" -> 540.</summary>
        private static int Minutes(string zone)
        {
            int value = int.Parse(zone.Substring(1, 2)) * 60 + int.Parse(zone.Substring(3, 2));
            return zone[0] == '-' ? -value : value;
        }

        private static string Zone(int minutes)
        {
            return (minutes < 0 ? "-" : "+") + (Math.Abs(minutes) / 60).ToString("00") + (Math.Abs(minutes) % 60).ToString("00");
        }

        #endregion
    }
}
