/*
 * Declares the WebMedia control's settings as properties of _DWebMedia, each bound to a fixed
 * DispId from 1 to 83. A caller reads or writes a setting by that number, so the name and the
 * order of declaration carry no meaning to the control; only the number and the value type do.
 * Most settings are int or string, with one short and one double.
 */
namespace WEBMEDIALib {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The control's properties, read and written through IDispatch by DispId like the methods.
  /// </summary>
  public partial interface _DWebMedia {
    /// <summary>
    /// The DispIds run in ordinal order of the names, from AccessType at 1 to Volume at 83, with
    /// upper case before lower (HTTPPullUrl at 22 comes before HealthCheckTime at 28). Renumbering
    /// one sends its reads and writes to another setting.
    /// </summary>
    [DispId(1)]
    int AccessType { get; set; }
    [DispId(2)]
    string AudioHealthCheckUrl { get; set; }
    /// <summary>
    /// This is the only short property, so a value passed here must fit in 16 bits: 40000 will not
    /// convert to short without a cast, and after an unchecked cast it arrives as -25536.
    /// </summary>
    [DispId(3)]
    short AudioMode { get; set; }
    [DispId(4)]
    string AudioMyPortString { get; set; }
    [DispId(5)]
    int AudioTransMethod { get; set; }
    [DispId(6)]
    int AudioTransSendMethod { get; set; }
    [DispId(7)]
    int AudioUDPPort { get; set; }
    [DispId(8)]
    int AvmdFrameValid { get; set; }
    [DispId(9)]
    string DstHost { get; set; }
    [DispId(10)]
    int DstUDPPort { get; set; }
    [DispId(11)]
    int EleZoom { get; set; }
    [DispId(12)]
    int ErrorConcealment { get; set; }
    /// <summary>
    /// This is the only floating-point property, so a fractional value such as 1.5 reaches the
    /// control intact, where every int setting takes only whole numbers.
    /// </summary>
    [DispId(13)]
    double FastPlay { get; set; }
    [DispId(14)]
    int FixUDPPort { get; set; }
    /// <summary>
    /// The date is held as a string, not a DateTime; its format is whatever the control accepts,
    /// and this declaration does not check it.
    /// </summary>
    [DispId(15)]
    string FrameDate { get; set; }
    [DispId(16)]
    int FrameMsec { get; set; }
    [DispId(17)]
    int FrameTimeZone { get; set; }
    [DispId(18)]
    string GetLiveFrameRateCgi { get; set; }
    [DispId(19)]
    string H264PullUrl { get; set; }
    [DispId(20)]
    string H264StartUrl { get; set; }
    [DispId(21)]
    string H264StopUrl { get; set; }
    [DispId(22)]
    string HTTPPullUrl { get; set; }
    [DispId(23)]
    string HTTPPushStopUrl { get; set; }
    [DispId(24)]
    string HTTPPushUrl { get; set; }
    [DispId(25)]
    string HTTPSpkrUrl { get; set; }
    [DispId(26)]
    string HTTPStartSendUrl { get; set; }
    [DispId(27)]
    string HTTPStopSendUrl { get; set; }
    [DispId(28)]
    int HealthCheckTime { get; set; }
    [DispId(29)]
    string HealthCheckUrl { get; set; }
    [DispId(30)]
    int HttpPort { get; set; }
    [DispId(31)]
    int HttpTimeout { get; set; }
    [DispId(32)]
    int ImageFormat { get; set; }
    [DispId(33)]
    string JPEGPullUrl { get; set; }
    [DispId(34)]
    string JPEGPushStopUrl { get; set; }
    [DispId(35)]
    string JPEGPushUrl { get; set; }
    [DispId(36)]
    int LeaveImageEnable { get; set; }
    [DispId(37)]
    int MPEG4DecHeight { get; set; }
    [DispId(38)]
    int MPEG4DecMode { get; set; }
    [DispId(39)]
    int MPEG4DecWidth { get; set; }
    [DispId(40)]
    string MPEG4PullUrl { get; set; }
    [DispId(41)]
    string MPEG4StopUrl { get; set; }
    [DispId(42)]
    string MPEG4Url { get; set; }
    [DispId(43)]
    int MPEG4ViewMode { get; set; }
    [DispId(44)]
    int MaxViewRate { get; set; }
    [DispId(45)]
    int MicrophoneVolume { get; set; }
    [DispId(46)]
    string MultiCastAddr { get; set; }
    [DispId(47)]
    int MultiCastMode { get; set; }
    /// <summary>
    /// Switch-like settings such as Mute are typed int, not bool, so the caller passes a number
    /// rather than true or false.
    /// </summary>
    [DispId(48)]
    int Mute { get; set; }
    [DispId(49)]
    string MyPortString { get; set; }
    [DispId(50)]
    string NextFrameDate { get; set; }
    [DispId(51)]
    int NextFrameTimeZone { get; set; }
    [DispId(52)]
    string ProxyName { get; set; }
    [DispId(53)]
    int ProxyPort { get; set; }
    [DispId(54)]
    string RTPStartSendUrl { get; set; }
    [DispId(55)]
    string RTPStopSendUrl { get; set; }
    [DispId(56)]
    string RTPStopUrl { get; set; }
    [DispId(57)]
    string RTPUrl { get; set; }
    [DispId(58)]
    string RTSPDstHost { get; set; }
    [DispId(59)]
    string RTSPPathName { get; set; }
    [DispId(60)]
    int RateEstimateMode { get; set; }
    [DispId(61)]
    int RecordGapTime { get; set; }
    [DispId(62)]
    string RecordNo { get; set; }
    [DispId(63)]
    int RecorderType { get; set; }
    [DispId(64)]
    int RetryCount { get; set; }
    [DispId(65)]
    int RetryTime { get; set; }
    [DispId(66)]
    int ShowMode { get; set; }
    [DispId(67)]
    int ShowStreamStatus { get; set; }
    [DispId(68)]
    int TransMethod { get; set; }
    [DispId(69)]
    int TraceLineColor { get; set; }
    [DispId(70)]
    int TraceLineSize { get; set; }
    [DispId(71)]
    int TraceLineValid { get; set; }
    [DispId(72)]
    int UDPPort { get; set; }
    [DispId(73)]
    int UseRecordGapEvent { get; set; }
    [DispId(74)]
    int VMREnable { get; set; }
    [DispId(75)]
    int VmdEnable { get; set; }
    [DispId(76)]
    int VoiceBitRate { get; set; }
    [DispId(77)]
    int VoiceBuffer { get; set; }
    [DispId(78)]
    int VoiceFormat { get; set; }
    [DispId(79)]
    int VoiceInterval { get; set; }
    [DispId(80)]
    int VoiceSendBitRate { get; set; }
    [DispId(81)]
    int VoiceSendFormat { get; set; }
    [DispId(82)]
    int VoiceSendInterval { get; set; }
    [DispId(83)]
    int Volume { get; set; }
  }
}
