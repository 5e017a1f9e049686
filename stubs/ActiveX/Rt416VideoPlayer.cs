// Stand-in for the Rt416Video ActiveX control (the COM object behind AxRt416Video.
// AxCRt416VideoControl, reached through Rt416Video.IRt416VideoControl): a player that keeps the
// recorder address, port, channel and password it is told, its state (stopped, live, playing,
// paused), the play position and the volume, and draws a blank picture.
using System;
using System.Globalization;

namespace ActiveXStandIn
{
    public sealed class Rt416VideoPlayer : Rt416Video.IRt416VideoControl
    {
        /// <summary>Play position format of FrameDate.</summary>
        private const string DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";

        private DateTime _position;

        public string IPAddress { get; set; }
        public int Port { get; set; }
        public short Channel { get; set; }
        public string Password { get; set; }
        public short ExtendInfo { get; set; }
        public uint BackColor { get; set; }

        /// <summary>There is no window of its own.</summary>
        public int HWND
        {
            get { return 0; }
        }

        public VideoState State { get; private set; }

        public int Volume { get; private set; }

        /// <summary>The play position while playing or paused; empty otherwise.</summary>
        public string FrameDate
        {
            get
            {
                bool played = State == VideoState.Playing || State == VideoState.Paused;
                return played ? _position.ToString(DATE_FORMAT, CultureInfo.InvariantCulture) : string.Empty;
            }
        }

        /// <summary>0 stopped, 1 paused, 2 playing, 3 live.</summary>
        public int PlayerState
        {
            get
            {
                switch (State)
                {
                    case VideoState.Paused: return 1;
                    case VideoState.Playing: return 2;
                    case VideoState.Live: return 3;
                    default: return 0;
                }
            }
        }

        public void StartLive() { State = VideoState.Live; }
        public int StopLive() { State = VideoState.Stopped; return 0; }
        public int StartPlay(DateTime playTime) { _position = playTime; State = VideoState.Playing; return 0; }
        public int StopPlay() { State = VideoState.Stopped; return 0; }
        public int Pause() { return Played(VideoState.Paused); }
        public int Resume() { return Played(VideoState.Playing); }
        public int FramePlay() { return Played(VideoState.Paused); }
        public int FastPlay(int step) { return Played(VideoState.Playing); }

        /// <summary>Steps one frame (a second) forward (1) or back (0) and pauses there.</summary>
        public int Skip(int skipType)
        {
            _position = _position.AddSeconds(skipType == 1 ? 1 : -1);
            return Played(VideoState.Paused);
        }

        public void SetVolume(int lVolume) { Volume = lVolume; }
        public void CameraPanTilt(short sAction) { }
        public void CameraFocus(short sAction) { }
        public void CameraZoom(short sAction) { }
        public void CameraIris(short sAction) { }
        public void CameraAutoPan(short sAction) { }
        public void CameraPreset(short sAction, short sPoint) { }
        public void CameraAUX(short sAction, short sAUXNo) { }
        public void CameraPad(short sX, short sY) { }
        public void CameraDirectControl(string strDirectCommand) { }

        /// <summary>Play commands work only on a play in progress (-1 otherwise).</summary>
        private int Played(VideoState state)
        {
            if (State != VideoState.Playing && State != VideoState.Paused)
            {
                return -1;
            }
            State = state;
            return 0;
        }
    }
}
