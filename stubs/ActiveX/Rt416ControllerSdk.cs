// Stand-in for the Rt416 controller SDK (the COM object behind Rt416Controller.
// CRt416ControllerControlClass): it logs on to the recorders of Rt416Recorder.xml, searches and
// downloads their recordings, resets their alarm and error, starts and stops their recording,
// reports their state, and raises the SDK's events (SearchProgress/SearchCompleted,
// DownloadProgress/DownloadCompleted, Signal for lost video) from the state the recorders keep.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Rt416Controller;

namespace ActiveXStandIn
{
    /// <summary>One recorder and what it keeps; shared by every SDK object that logs on to it.</summary>
    public sealed class Rt416Recorder
    {
        public string Password, LivePassword, Version, Mac;
        public int MaxUsers, Channels, Sessions;
        public bool Alarm, Error, Recording;
        public List<int> VideoLoss = new List<int>();
        public List<Recording> Recordings = new List<Recording>();

        private static Dictionary<string, Rt416Recorder> _recorders;

        /// <summary>The recorder at address:port, or null (recorders are read once from Rt416Recorder.xml).</summary>
        public static Rt416Recorder Find(string address, int port)
        {
            lock (typeof(Rt416Recorder))
            {
                if (_recorders == null)
                {
                    _recorders = Load(Path.Combine(Path.GetDirectoryName(typeof(Rt416Recorder).Assembly.Location), "Rt416Recorder.xml"));
                }
                Rt416Recorder recorder;
                return _recorders.TryGetValue(address + ":" + port, out recorder) ? recorder : null;
            }
        }

        private static Dictionary<string, Rt416Recorder> Load(string path)
        {
            Dictionary<string, Rt416Recorder> recorders = new Dictionary<string, Rt416Recorder>();
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement element in document.SelectNodes("/recorders/recorder"))
            {
                Rt416Recorder recorder = new Rt416Recorder();
                recorder.Password = element.GetAttribute("password");
                recorder.LivePassword = element.GetAttribute("livePassword");
                recorder.Version = element.GetAttribute("version");
                recorder.Mac = element.GetAttribute("mac");
                recorder.MaxUsers = int.Parse(element.GetAttribute("maxUsers"));
                recorder.Channels = int.Parse(element.GetAttribute("channels"));
                recorder.Alarm = element.GetAttribute("alarm") == "1";
                recorder.Error = element.GetAttribute("error") == "1";
                recorder.Recording = element.GetAttribute("recording") == "1";
                foreach (string ch in element.GetAttribute("videoLoss").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    recorder.VideoLoss.Add(int.Parse(ch));
                }
                foreach (XmlElement item in element.SelectNodes("recording"))
                {
                    DateTime start = DateTime.ParseExact(item.GetAttribute("start"), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    recorder.Recordings.Add(new Recording(start, start.AddSeconds(int.Parse(item.GetAttribute("seconds"))),
                        int.Parse(item.GetAttribute("ch")), int.Parse(item.GetAttribute("type"))));
                }
                recorders.Add(element.GetAttribute("address") + ":" + element.GetAttribute("port"), recorder);
            }
            return recorders;
        }
    }

    /// <summary>A recording: its time span, channel and type (1 manual, 2 schedule, 4 trigger, 5 VMD, 6 communication).</summary>
    public sealed class Recording
    {
        public readonly DateTime Start, End;
        public readonly int Ch, Type;

        public Recording(DateTime start, DateTime end, int ch, int type)
        {
            Start = start;
            End = end;
            Ch = ch;
            Type = type;
        }

        /// <summary>The search request bit of the type (VMD and communication are asked for as 16 and 8).</summary>
        public int RequestBit
        {
            get { return Type == 5 ? 16 : Type == 6 ? 8 : Type; }
        }
    }

    public sealed class Rt416ControllerSdk : IRt416ControllerControl, _IRt416ControllerControlEvents_Event
    {
        /// <summary>Login answers: wrong password, too many users, no recorder at the address.</summary>
        public const int ERROR_PASSWORD = -65536;
        public const int ERROR_TOOMANYUSER = -65552;
        public const int ERROR_CONNECT = -1;

        /// <summary>Search results: all found, or more than the maximum.</summary>
        public const int SEARCH_OK = 0;
        public const int SEARCH_OVER = 2;

        /// <summary>Download progress states: a file starts, a file is written.</summary>
        public const int DOWNLOAD_START = 0;
        public const int DOWNLOADED = 1;

        /// <summary>Signal state of a channel whose video is lost.</summary>
        public const int VIDEO_LOSS = 1;

        private Rt416Recorder _recorder;
        private volatile bool _cancel;

        public event _IRt416ControllerControlEvents_DownloadProgressEventHandler DownloadProgress;
        public event _IRt416ControllerControlEvents_DownloadCompletedEventHandler DownloadCompleted;
        public event _IRt416ControllerControlEvents_ErrorEventHandler Error;
        public event _IRt416ControllerControlEvents_SearchProgressEventHandler SearchProgress;
        public event _IRt416ControllerControlEvents_SearchCompletedEventHandler SearchCompleted;
        public event _IRt416ControllerControlEvents_ExceptionEventHandler Exception;
        public event _IRt416ControllerControlEvents_SignalEventHandler Signal;

        /// <summary>Whether the recorder's notices (Signal) are raised.</summary>
        public bool Report { get; set; }

        /// <summary>The recorder this object is logged on to, or null.</summary>
        public Rt416Recorder Recorder
        {
            get { return _recorder; }
        }

        public int Login(string ip, ushort port, string password)
        {
            Logout();
            Rt416Recorder recorder = Rt416Recorder.Find(ip, port);
            if (recorder == null)
            {
                return ERROR_CONNECT;
            }
            lock (recorder)
            {
                if (password != recorder.Password && password != recorder.LivePassword)
                {
                    return ERROR_PASSWORD;
                }
                if (recorder.Sessions >= recorder.MaxUsers)
                {
                    return ERROR_TOOMANYUSER;
                }
                recorder.Sessions++;
            }
            _recorder = recorder;
            if (Report)
            {
                // The recorder's notices come on a thread of their own, after the logon.
                ThreadPool.QueueUserWorkItem(delegate
                {
                    foreach (int ch in recorder.VideoLoss)
                    {
                        if (Signal != null) Signal(ch, VIDEO_LOSS);
                    }
                });
            }
            return 0;
        }

        public bool Logout()
        {
            Rt416Recorder recorder = _recorder;
            if (recorder == null)
            {
                return false;
            }
            lock (recorder)
            {
                recorder.Sessions--;
            }
            _recorder = null;
            return true;
        }

        public bool GetRecorderInfo(out string version, out string mac)
        {
            version = _recorder == null ? null : _recorder.Version;
            mac = _recorder == null ? null : _recorder.Mac;
            return _recorder != null;
        }

        /// <summary>
        /// Reports the recordings from start to end on the channels (bit ch-1) and of the types
        /// asked for, at most max of them, then the end of the search.
        /// </summary>
        public bool Search(DateTime start, DateTime end, int type, int ch, int max)
        {
            if (_recorder == null)
            {
                return false;
            }
            List<Recording> found = Find(start, end, ch, type);
            int total = Math.Min(found.Count, max);
            for (int i = 0; i < total; i++)
            {
                if (SearchProgress != null)
                {
                    SearchProgress(found[i].Start, found[i].Ch, found[i].Type);
                }
            }
            if (SearchCompleted != null)
            {
                SearchCompleted(found.Count > max ? SEARCH_OVER : SEARCH_OK, total);
            }
            return true;
        }

        /// <summary>
        /// Writes the recordings from start to end on the channels (bit ch-1) into savePath, one file
        /// each, reporting the start of each file and that it was written, then the end; the call returns at once.
        /// </summary>
        public bool Download(DateTime start, DateTime end, int ch, string savePath)
        {
            if (_recorder == null)
            {
                return false;
            }
            List<Recording> files = Find(start, end, ch, -1);
            _cancel = false;
            new Thread(delegate()
            {
                for (int i = 0; i < files.Count && !_cancel; i++)
                {
                    Recording recording = files[i];
                    if (DownloadProgress != null) DownloadProgress(i + 1, files.Count, DOWNLOAD_START);
                    string name = string.Format(CultureInfo.InvariantCulture, "CH{0:D2}_{1:yyyyMMddHHmmss}.dat", recording.Ch, recording.Start);
                    File.WriteAllText(Path.Combine(savePath, name), string.Format(CultureInfo.InvariantCulture,
                        "{0:yyyy/MM/dd HH:mm:ss} {1:yyyy/MM/dd HH:mm:ss} {2} {3}", recording.Start, recording.End, recording.Ch, recording.Type));
                    if (DownloadProgress != null) DownloadProgress(i + 1, files.Count, DOWNLOADED);
                }
                if (DownloadCompleted != null) DownloadCompleted();
            }).Start();
            return true;
        }

        public bool CancelDownload()
        {
            _cancel = true;
            return true;
        }

        public bool ResetAlarm()
        {
            return Change(delegate(Rt416Recorder recorder) { recorder.Alarm = false; });
        }

        public bool ResetError()
        {
            return Change(delegate(Rt416Recorder recorder) { recorder.Error = false; });
        }

        public bool StartRecording()
        {
            return Change(delegate(Rt416Recorder recorder) { recorder.Recording = true; });
        }

        public bool StopRecording()
        {
            return Change(delegate(Rt416Recorder recorder) { recorder.Recording = false; });
        }

        /// <summary>The channels that record (bit ch-1), none while recording is stopped.</summary>
        public bool GetRecordingChInfo(ref int ch)
        {
            if (_recorder == null)
            {
                return false;
            }
            ch = _recorder.Recording ? (1 << _recorder.Channels) - 1 : 0;
            return true;
        }

        public bool GetAlarmErrorInfo(ref bool alarm, ref bool Error)
        {
            if (_recorder == null)
            {
                return false;
            }
            alarm = _recorder.Alarm;
            Error = _recorder.Error;
            return true;
        }

        public void PlayerStartup(int handle)
        {
        }

        public void PlayerCleanup()
        {
        }

        public void Close()
        {
            Logout();
        }

        /// <summary>Recordings from start to end on the channels of the mask, of the types of the mask (-1: all), by time.</summary>
        private List<Recording> Find(DateTime start, DateTime end, int chMask, int typeMask)
        {
            List<Recording> found = new List<Recording>();
            foreach (Recording recording in _recorder.Recordings)
            {
                if (recording.End >= start && recording.Start <= end && (chMask & (1 << (recording.Ch - 1))) != 0
                    && (typeMask & recording.RequestBit) != 0)
                {
                    found.Add(recording);
                }
            }
            found.Sort(delegate(Recording a, Recording b) { return a.Start.CompareTo(b.Start); });
            return found;
        }

        private bool Change(Action<Rt416Recorder> change)
        {
            Rt416Recorder recorder = _recorder;
            if (recorder == null)
            {
                return false;
            }
            lock (recorder)
            {
                change(recorder);
            }
            return true;
        }
    }
}
