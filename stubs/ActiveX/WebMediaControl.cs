// Stand-in for the WEBMEDIA video ActiveX control (the COM object behind AxWEBMEDIALib.AxWebMedia,
// reached through WEBMEDIALib._DWebMedia): a renderer that keeps every property it is told
// (addresses, ports, stream URLs, formats), its state (stopped, live, playing, paused), the play
// position, the user, VMD areas and settings it is given, and draws a blank picture. The
// pictures it takes while playing come from the pull URL of its format: their date and zone. The
// microphone (StartSend/StopSend) asks the camera for its audio output at the send URLs it was given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;

namespace ActiveXStandIn
{
    /// <summary>What a video control is doing.</summary>
    public enum VideoState { Stopped, Live, Playing, Paused }

    public sealed class WebMediaControl : WEBMEDIALib._DWebMedia
    {
        private readonly Dictionary<int, int[]> _vmdAreas = new Dictionary<int, int[]>();
        private readonly Dictionary<string, int[]> _settings = new Dictionary<string, int[]>();

        /// <summary>Live, play or stopped, as the last start or stop call left it.</summary>
        public VideoState State { get; private set; }

        /// <summary>Whether the microphone is being sent (StartSend granted by the camera, until StopSend).</summary>
        public bool Sending { get; private set; }

        /// <summary>The user and password of SetUserAuth (empty when it is switched off).</summary>
        public string UserName { get; private set; }
        public string PassWord { get; private set; }

        /// <summary>The arguments of the last call of a setting method (SetVMDScaleNum, SetAvmdFrameColor, ...).</summary>
        public int[] Setting(string method)
        {
            int[] values;
            return _settings.TryGetValue(method, out values) ? values : null;
        }

        #region Properties: kept as they are set
        public int AccessType { get; set; }
        public string AudioHealthCheckUrl { get; set; }
        public short AudioMode { get; set; }
        public string AudioMyPortString { get; set; }
        public int AudioTransMethod { get; set; }
        public int AudioTransSendMethod { get; set; }
        public int AudioUDPPort { get; set; }
        public int AvmdFrameValid { get; set; }
        public string DstHost { get; set; }
        public int DstUDPPort { get; set; }
        public int EleZoom { get; set; }
        public int ErrorConcealment { get; set; }
        public double FastPlay { get; set; }
        public int FixUDPPort { get; set; }
        public string FrameDate { get; set; }
        public int FrameMsec { get; set; }
        public int FrameTimeZone { get; set; }
        public string GetLiveFrameRateCgi { get; set; }
        public string H264PullUrl { get; set; }
        public string H264StartUrl { get; set; }
        public string H264StopUrl { get; set; }
        public string HTTPPullUrl { get; set; }
        public string HTTPPushStopUrl { get; set; }
        public string HTTPPushUrl { get; set; }
        public string HTTPSpkrUrl { get; set; }
        public string HTTPStartSendUrl { get; set; }
        public string HTTPStopSendUrl { get; set; }
        public int HealthCheckTime { get; set; }
        public string HealthCheckUrl { get; set; }
        public int HttpPort { get; set; }
        public int HttpTimeout { get; set; }
        public int ImageFormat { get; set; }
        public string JPEGPullUrl { get; set; }
        public string JPEGPushStopUrl { get; set; }
        public string JPEGPushUrl { get; set; }
        public int LeaveImageEnable { get; set; }
        public int MPEG4DecHeight { get; set; }
        public int MPEG4DecMode { get; set; }
        public int MPEG4DecWidth { get; set; }
        public string MPEG4PullUrl { get; set; }
        public string MPEG4StopUrl { get; set; }
        public string MPEG4Url { get; set; }
        public int MPEG4ViewMode { get; set; }
        public int MaxViewRate { get; set; }
        public int MicrophoneVolume { get; set; }
        public string MultiCastAddr { get; set; }
        public int MultiCastMode { get; set; }
        public int Mute { get; set; }
        public string MyPortString { get; set; }
        public string NextFrameDate { get; set; }
        public int NextFrameTimeZone { get; set; }
        public string ProxyName { get; set; }
        public int ProxyPort { get; set; }
        public string RTPStartSendUrl { get; set; }
        public string RTPStopSendUrl { get; set; }
        public string RTPStopUrl { get; set; }
        public string RTPUrl { get; set; }
        public string RTSPDstHost { get; set; }
        public string RTSPPathName { get; set; }
        public int RateEstimateMode { get; set; }
        public int RecordGapTime { get; set; }
        public string RecordNo { get; set; }
        public int RecorderType { get; set; }
        public int RetryCount { get; set; }
        public int RetryTime { get; set; }
        public int ShowMode { get; set; }
        public int ShowStreamStatus { get; set; }
        public int TransMethod { get; set; }
        public int TraceLineColor { get; set; }
        public int TraceLineSize { get; set; }
        public int TraceLineValid { get; set; }
        public int UDPPort { get; set; }
        public int UseRecordGapEvent { get; set; }
        public int VMREnable { get; set; }
        public int VmdEnable { get; set; }
        public int VoiceBitRate { get; set; }
        public int VoiceBuffer { get; set; }
        public int VoiceFormat { get; set; }
        public int VoiceInterval { get; set; }
        public int VoiceSendBitRate { get; set; }
        public int VoiceSendFormat { get; set; }
        public int VoiceSendInterval { get; set; }
        public int Volume { get; set; }
        #endregion

        #region Methods the wrapper calls
        public int StartLive() { State = VideoState.Live; return 0; }
        public int StopLive() { State = VideoState.Stopped; return 0; }
        public int StopLiveCompel() { State = VideoState.Stopped; return 0; }

        /// <summary>
        /// Plays from the given time ("yyyy/MM/dd HH:mm:ss", GMT as the drivers give it): the picture
        /// taken for it (NextImageSync) keeps its own date and zone, else the time is the play position.
        /// </summary>
        public int StartPlay(string time)
        {
            if (string.IsNullOrEmpty(NextFrameDate))
            {
                FrameDate = time;
                FrameTimeZone = 0;
            }
            State = VideoState.Playing;
            return 0;
        }
        public int StopPlay() { State = VideoState.Stopped; return 0; }
        public int Pause() { if (State != VideoState.Stopped) State = VideoState.Paused; return 0; }

        /// <summary>
        /// Takes the next picture from the pull URL of the image format (its host at HttpPort): the
        /// answer's FRAME_DATE and TMZ become the date and zone of the picture shown and of the next.
        /// </summary>
        public int NextImageSync()
        {
            if (State != VideoState.Stopped) State = VideoState.Paused;
            string url = ImageFormat == 0 ? JPEGPullUrl : ImageFormat == 1 ? MPEG4PullUrl : H264PullUrl;
            if (string.IsNullOrEmpty(url))
            {
                return 0;
            }
            UriBuilder uri = new UriBuilder(url);
            uri.Port = HttpPort > 0 ? HttpPort : uri.Port;
            try
            {
                using (WebClient client = new WebClient())
                {
                    foreach (string line in client.DownloadString(uri.Uri).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (line.StartsWith("FRAME_DATE=")) NextFrameDate = FrameDate = line.Substring("FRAME_DATE=".Length);
                        if (line.StartsWith("TMZ=")) NextFrameTimeZone = FrameTimeZone = int.Parse(line.Substring("TMZ=".Length));
                    }
                }
            }
            catch (WebException)
            {
                // No picture there: the dates stay as they were.
            }
            return 0;
        }

        /// <summary>Drops the pictures not shown yet (the picture shown keeps its date).</summary>
        public int ClearBuffer() { NextFrameDate = string.Empty; return 0; }
        public int ClearImage() { return 0; }
        public int ShowImage() { return 0; }

        /// <summary>Starts the microphone: the start-send URL of the send method (0 RTP, 1 HTTP) at HttpPort, as the user of SetUserAuth.</summary>
        public int StartSend()
        {
            Sending = Send(AudioTransSendMethod == 0 ? RTPStartSendUrl : HTTPStartSendUrl);
            return Sending ? 0 : -1;
        }

        /// <summary>Stops the microphone (the stop-send URL) when it is being sent.</summary>
        public int StopSend()
        {
            if (Sending)
            {
                Send(AudioTransSendMethod == 0 ? RTPStopSendUrl : HTTPStopSendUrl);
                Sending = false;
            }
            return 0;
        }

        private bool Send(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            UriBuilder uri = new UriBuilder(url);
            uri.Port = HttpPort > 0 ? HttpPort : uri.Port;
            try
            {
                using (WebClient client = new WebClient())
                {
                    if (!string.IsNullOrEmpty(UserName))
                    {
                        client.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(UserName + ":" + PassWord));
                    }
                    client.DownloadString(uri.Uri);
                    return true;
                }
            }
            catch (WebException)
            {
                // Refused by the camera (or none there).
                return false;
            }
        }

        public int SetUserAuth(string UserName, string PassWord, bool mode)
        {
            this.UserName = mode ? UserName : string.Empty;
            this.PassWord = mode ? PassWord : string.Empty;
            return 0;
        }

        public int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, int ptn) { _vmdAreas[lAreaNo] = new int[] { lULX, lULY, lDRX, lDRY }; return 0; }
        public int GetVMDArea(int lAreaNo, int lPoint) { int[] area; return _vmdAreas.TryGetValue(lAreaNo, out area) ? area[lPoint] : -1; }
        public int DeleteVMDArea(int lAreaNo) { return _vmdAreas.Remove(lAreaNo) ? 0 : -1; }
        public int SetVMDScaleNum(int lXScaleNum, int lYScaleNum) { _settings["SetVMDScaleNum"] = new int[] { lXScaleNum, lYScaleNum }; return 0; }
        public int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY) { _settings["SetVMDScaleMAX"] = new int[] { minX, minY, maxX, maxY }; return 0; }
        public int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved) { _settings["SetVMDAreaPattern" + lAreaNo] = new int[] { lPatternNo, lOrder, lReserved }; return 0; }
        public int SetAvmdFrameConfig(int lFrameType, int lID) { _settings["SetAvmdFrameConfig" + lFrameType] = new int[] { lID }; return 0; }
        public int SetAvmdFrameColor(int lFrameType, int lColor) { _settings["SetAvmdFrameColor" + lFrameType] = new int[] { lColor }; return 0; }
        public int SetAvmdFrameEdgeSize(int lFrameType, int lWidth) { _settings["SetAvmdFrameEdgeSize" + lFrameType] = new int[] { lWidth }; return 0; }
        public int SetTitle(int id, string text, int x, int y, int align, string font, int size, int foreColor, int borderColor, int style) { return 0; }
        public int DeleteTitle(int id) { return 0; }

        /// <summary>The picture shown: blank, of the decode size, with the play position as its date.</summary>
        public stdole.StdPicture GetImageData(out string FrameDate, out int TimeMode)
        {
            FrameDate = this.FrameDate ?? string.Empty;
            TimeMode = 0;
            return new BlankPicture(MPEG4DecWidth > 0 ? MPEG4DecWidth : 320, MPEG4DecHeight > 0 ? MPEG4DecHeight : 240);
        }
        #endregion

        #region Methods nobody calls
        /// <summary>
        /// Every member in this region throws NotSupportedException in this stub, whereas the real
        /// control does not answer calls on its own interface with a .NET NotSupportedException.
        /// </summary>
        int WEBMEDIALib._DWebMedia.StartAllPlay() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.StopAllPlay() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.JpegOneView(string val) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.Suspend() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.NextImage() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.PrevImage() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.StartFile() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.StopFile() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.Jump(string val) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.Save() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.Print() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetAlarm(int lAlarmID, int lfileID) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.ViewFull(int mode) { throw new NotSupportedException(); }
        void WEBMEDIALib._DWebMedia.ThinningOut() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetImageDataPrint(int Buffer) { throw new NotSupportedException(); }
        void WEBMEDIALib._DWebMedia.OLEDrag() { throw new NotSupportedException(); }
        void WEBMEDIALib._DWebMedia.ABRepeat(string TimeA, string TimeB, int mode) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.PrevImageSync() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.CloseFile() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.MPEG4OneView(string startVal, string stopVal) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.StartLive2() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.StopLive2() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetMaskScale(int lULX, int lULY, int lXFCnt, int lYFCnt, int lXWdth, int lYWdth, int lHWdth, int lSWdth, int lMskPtn) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetMaskArea(int lXFNum, int lYFNum, int lDspPtn) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetMaskArea(int lXFNum, int lYFNum) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.DeleteMaskArea() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetMenuItem(int menuID, string menuItem) { throw new NotSupportedException(); }
        string WEBMEDIALib._DWebMedia.GetMenuItem(int menuID) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SaveFile(string FileName) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetUserAuth(ref string UserName, ref string PassWord, ref bool mode) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetAvmdSensingAreaFrontSize(int lWidth, int lHeight) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetAvmdSensingAreaFrontSize(int lDirect) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetAvmdSensingImageDraw(int lAreaNum, int lFigureNum, int lFigureType, int lApexNum, string strApexPoint) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.DeleteAvmdSensingFigure(int lFigureNum) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetAvmdSensingFigureCount(int lArea) { throw new NotSupportedException(); }
        string WEBMEDIALib._DWebMedia.GetAvmdSensingDraw(int lAreaNum, int lFigureNum) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetAvmdSensingValidArea(int lArea1, int lArea2, int lArea3, int lArea4, int lArea5, int lArea6, int lArea7, int lArea8, int lArea9, int lArea10, int lArea11, int lArea12, int lArea13, int lArea14, int lArea15, int lArea16) { throw new NotSupportedException(); }
        string WEBMEDIALib._DWebMedia.GetAvmdSensingPaint(int lType) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetDepthAreaFrontSize(int lWidth, int lHeight) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetDepthAreaFrontSize(int lDirect) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetDepthFrame(int lFrameID, int lLeftTopX, int lLeftTopY, int lWidth, int lHeight) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetDepthFrame(int lFrameID, int lPos) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.DeleteDepthAllFrame() { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetDepthResult(int lDelPoint1, int lDelPoint2, int lPointX, int lPointY, int lWidth, int lHeight) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetAvmdFrameAreaFrontSize(int lWidth, int lHeight) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetAvmdFrameAreaFrontSize(int lDirect) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetAvmdFrameColor(int lFrameType) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.GetAvmdFrameEdgeSize(int lFrameType) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetAvmdSensingEdgeColor(int lAreaNo, int lColor, int lTrans) { throw new NotSupportedException(); }
        int WEBMEDIALib._DWebMedia.SetAvmdSensingFillColor(int lAreaNo, int lColor, int lTrans) { throw new NotSupportedException(); }
        #endregion
    }

    /// <summary>
    /// The still image the control hands back: a blank bitmap.
    /// </summary>
    public sealed class BlankPicture : stdole.StdPicture
    {
        private readonly Bitmap _bitmap;

        public BlankPicture(int width, int height)
        {
            _bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(_bitmap))
            {
                graphics.Clear(Color.Black);
            }
        }

        public IntPtr Handle
        {
            // Each read makes a new GDI bitmap from _bitmap, and the caller must free it with
            // DeleteObject; a real OLE picture instead returns the one handle it keeps and owns
            // itself, so repeated reads give the same handle.
            get { return _bitmap.GetHbitmap(); }
        }
    }
}
