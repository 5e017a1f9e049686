/*
 * Hosts a video and audio ActiveX control in a Windows Forms AxHost and forwards every property
 * read or write and every method call to one _DWebMedia object held in ocx. That object comes from
 * AttachInterfaces, which first takes AxHost's own object from GetOcx and otherwise creates an
 * instance of the class configured under a key built from the control's CLSID. CreateHandle runs
 * that attach whenever ocx is still null. Until ocx is set, the private Ocx gate throws for every
 * call and names the member and whether it was a get, set or invoke. Control events come in
 * through a sink that CreateSink registers on the _DWebMediaEvents connection point, and its
 * callbacks reach the public events through the internal RaiseOn methods; DetachSink removes the
 * registration. After the control come three small enums whose names match int properties, and
 * five event argument classes that carry button, shift, x and y.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WEBMEDIALib;

namespace AxWEBMEDIALib
{
	/// <summary>
	/// Wraps the WEBMEDIA ActiveX control in the same way AxCRt416VideoControl wraps Rt416Video. All
	/// work is delegated to ocx, which is filled in AttachInterfaces; until then every property and
	/// method throws InvalidActiveXStateException.
	/// </summary>
	[DefaultEvent("MouseDownEvent")]
	[DesignTimeVisible(true)]
	[AxHost.Clsid("{a7afdaa0-61a7-4089-b6bd-22a5829ef3a4}")]
	public class AxWebMedia : AxHost
	{
		/// <summary>
		/// The control object that every wrapper member uses. It stays null until an attach
		/// succeeds, because AttachInterfaces assigns it only on success. A failed attach therefore
		/// leaves the old value, and callers get InvalidActiveXStateException from Ocx rather than
		/// a NullReferenceException.
		/// </summary>
		private _DWebMedia ocx;

		/// <summary>
		/// Sink object that CreateSink hands to the connection point. It is built with a reference
		/// to this control so that its callbacks can call the RaiseOn methods, and this field keeps
		/// it referenced for as long as the control lives.
		/// </summary>
		private AxWebMediaEventMulticaster eventMulticaster;

		/// <summary>
		/// Registration handle returned by the connection point, which DetachSink uses to
		/// disconnect. It is set only when CreateSink gets past the ConnectionPointCookie
		/// constructor, so it can stay null; the call in DetachSink then throws, and the catch
		/// there discards the exception.
		/// </summary>
		private ConnectionPointCookie cookie;

		/// <summary>
		/// The CLSID string must match the one in the AxHost.Clsid attribute above.
		/// </summary>
		public AxWebMedia() : base("a7afdaa0-61a7-4089-b6bd-22a5829ef3a4")
		{
		}

		#region Properties
		// Read from and written to the control on every access; no value is cached here.
		[DispId(1)]
		public virtual int AccessType { get { return Ocx("AccessType", AxHost.ActiveXInvokeKind.PropertyGet).AccessType; } set { Ocx("AccessType", AxHost.ActiveXInvokeKind.PropertySet).AccessType = value; } }
		/// <summary>
		/// Each property passes its own name and PropertyGet or PropertySet to Ocx, and that name
		/// only labels the exception. When a property is added or renamed, the string must change
		/// with it, or a call made before attach reports the wrong member. DispIds run from 1 to 83
		/// in the order the properties are listed.
		/// </summary>
		[DispId(2)]
		public virtual string AudioHealthCheckUrl { get { return Ocx("AudioHealthCheckUrl", AxHost.ActiveXInvokeKind.PropertyGet).AudioHealthCheckUrl; } set { Ocx("AudioHealthCheckUrl", AxHost.ActiveXInvokeKind.PropertySet).AudioHealthCheckUrl = value; } }
		/// <summary>
		/// AudioMode is typed short, unlike the int properties around it, so an int variable needs
		/// an explicit cast before it can be assigned.
		/// </summary>
		[DispId(3)]
		public virtual short AudioMode { get { return Ocx("AudioMode", AxHost.ActiveXInvokeKind.PropertyGet).AudioMode; } set { Ocx("AudioMode", AxHost.ActiveXInvokeKind.PropertySet).AudioMode = value; } }
		[DispId(4)]
		public virtual string AudioMyPortString { get { return Ocx("AudioMyPortString", AxHost.ActiveXInvokeKind.PropertyGet).AudioMyPortString; } set { Ocx("AudioMyPortString", AxHost.ActiveXInvokeKind.PropertySet).AudioMyPortString = value; } }
		[DispId(5)]
		public virtual int AudioTransMethod { get { return Ocx("AudioTransMethod", AxHost.ActiveXInvokeKind.PropertyGet).AudioTransMethod; } set { Ocx("AudioTransMethod", AxHost.ActiveXInvokeKind.PropertySet).AudioTransMethod = value; } }
		[DispId(6)]
		public virtual int AudioTransSendMethod { get { return Ocx("AudioTransSendMethod", AxHost.ActiveXInvokeKind.PropertyGet).AudioTransSendMethod; } set { Ocx("AudioTransSendMethod", AxHost.ActiveXInvokeKind.PropertySet).AudioTransSendMethod = value; } }
		[DispId(7)]
		public virtual int AudioUDPPort { get { return Ocx("AudioUDPPort", AxHost.ActiveXInvokeKind.PropertyGet).AudioUDPPort; } set { Ocx("AudioUDPPort", AxHost.ActiveXInvokeKind.PropertySet).AudioUDPPort = value; } }
		[DispId(8)]
		public virtual int AvmdFrameValid { get { return Ocx("AvmdFrameValid", AxHost.ActiveXInvokeKind.PropertyGet).AvmdFrameValid; } set { Ocx("AvmdFrameValid", AxHost.ActiveXInvokeKind.PropertySet).AvmdFrameValid = value; } }
		[DispId(9)]
		public virtual string DstHost { get { return Ocx("DstHost", AxHost.ActiveXInvokeKind.PropertyGet).DstHost; } set { Ocx("DstHost", AxHost.ActiveXInvokeKind.PropertySet).DstHost = value; } }
		[DispId(10)]
		public virtual int DstUDPPort { get { return Ocx("DstUDPPort", AxHost.ActiveXInvokeKind.PropertyGet).DstUDPPort; } set { Ocx("DstUDPPort", AxHost.ActiveXInvokeKind.PropertySet).DstUDPPort = value; } }
		[DispId(11)]
		public virtual int EleZoom { get { return Ocx("EleZoom", AxHost.ActiveXInvokeKind.PropertyGet).EleZoom; } set { Ocx("EleZoom", AxHost.ActiveXInvokeKind.PropertySet).EleZoom = value; } }
		[DispId(12)]
		public virtual int ErrorConcealment { get { return Ocx("ErrorConcealment", AxHost.ActiveXInvokeKind.PropertyGet).ErrorConcealment; } set { Ocx("ErrorConcealment", AxHost.ActiveXInvokeKind.PropertySet).ErrorConcealment = value; } }
		/// <summary>
		/// FastPlay is the only double property; its value passes to and from the control
		/// unchanged, and nothing here checks its range.
		/// </summary>
		[DispId(13)]
		public virtual double FastPlay { get { return Ocx("FastPlay", AxHost.ActiveXInvokeKind.PropertyGet).FastPlay; } set { Ocx("FastPlay", AxHost.ActiveXInvokeKind.PropertySet).FastPlay = value; } }
		[DispId(14)]
		public virtual int FixUDPPort { get { return Ocx("FixUDPPort", AxHost.ActiveXInvokeKind.PropertyGet).FixUDPPort; } set { Ocx("FixUDPPort", AxHost.ActiveXInvokeKind.PropertySet).FixUDPPort = value; } }
		[DispId(15)]
		public virtual string FrameDate { get { return Ocx("FrameDate", AxHost.ActiveXInvokeKind.PropertyGet).FrameDate; } set { Ocx("FrameDate", AxHost.ActiveXInvokeKind.PropertySet).FrameDate = value; } }
		[DispId(16)]
		public virtual int FrameMsec { get { return Ocx("FrameMsec", AxHost.ActiveXInvokeKind.PropertyGet).FrameMsec; } set { Ocx("FrameMsec", AxHost.ActiveXInvokeKind.PropertySet).FrameMsec = value; } }
		[DispId(17)]
		public virtual int FrameTimeZone { get { return Ocx("FrameTimeZone", AxHost.ActiveXInvokeKind.PropertyGet).FrameTimeZone; } set { Ocx("FrameTimeZone", AxHost.ActiveXInvokeKind.PropertySet).FrameTimeZone = value; } }
		/// <summary>
		/// Despite its Get prefix this is an ordinary string property with both a getter and a
		/// setter, not a method.
		/// </summary>
		[DispId(18)]
		public virtual string GetLiveFrameRateCgi { get { return Ocx("GetLiveFrameRateCgi", AxHost.ActiveXInvokeKind.PropertyGet).GetLiveFrameRateCgi; } set { Ocx("GetLiveFrameRateCgi", AxHost.ActiveXInvokeKind.PropertySet).GetLiveFrameRateCgi = value; } }
		[DispId(19)]
		public virtual string H264PullUrl { get { return Ocx("H264PullUrl", AxHost.ActiveXInvokeKind.PropertyGet).H264PullUrl; } set { Ocx("H264PullUrl", AxHost.ActiveXInvokeKind.PropertySet).H264PullUrl = value; } }
		[DispId(20)]
		public virtual string H264StartUrl { get { return Ocx("H264StartUrl", AxHost.ActiveXInvokeKind.PropertyGet).H264StartUrl; } set { Ocx("H264StartUrl", AxHost.ActiveXInvokeKind.PropertySet).H264StartUrl = value; } }
		[DispId(21)]
		public virtual string H264StopUrl { get { return Ocx("H264StopUrl", AxHost.ActiveXInvokeKind.PropertyGet).H264StopUrl; } set { Ocx("H264StopUrl", AxHost.ActiveXInvokeKind.PropertySet).H264StopUrl = value; } }
		[DispId(22)]
		public virtual string HTTPPullUrl { get { return Ocx("HTTPPullUrl", AxHost.ActiveXInvokeKind.PropertyGet).HTTPPullUrl; } set { Ocx("HTTPPullUrl", AxHost.ActiveXInvokeKind.PropertySet).HTTPPullUrl = value; } }
		[DispId(23)]
		public virtual string HTTPPushStopUrl { get { return Ocx("HTTPPushStopUrl", AxHost.ActiveXInvokeKind.PropertyGet).HTTPPushStopUrl; } set { Ocx("HTTPPushStopUrl", AxHost.ActiveXInvokeKind.PropertySet).HTTPPushStopUrl = value; } }
		[DispId(24)]
		public virtual string HTTPPushUrl { get { return Ocx("HTTPPushUrl", AxHost.ActiveXInvokeKind.PropertyGet).HTTPPushUrl; } set { Ocx("HTTPPushUrl", AxHost.ActiveXInvokeKind.PropertySet).HTTPPushUrl = value; } }
		[DispId(25)]
		public virtual string HTTPSpkrUrl { get { return Ocx("HTTPSpkrUrl", AxHost.ActiveXInvokeKind.PropertyGet).HTTPSpkrUrl; } set { Ocx("HTTPSpkrUrl", AxHost.ActiveXInvokeKind.PropertySet).HTTPSpkrUrl = value; } }
		[DispId(26)]
		public virtual string HTTPStartSendUrl { get { return Ocx("HTTPStartSendUrl", AxHost.ActiveXInvokeKind.PropertyGet).HTTPStartSendUrl; } set { Ocx("HTTPStartSendUrl", AxHost.ActiveXInvokeKind.PropertySet).HTTPStartSendUrl = value; } }
		[DispId(27)]
		public virtual string HTTPStopSendUrl { get { return Ocx("HTTPStopSendUrl", AxHost.ActiveXInvokeKind.PropertyGet).HTTPStopSendUrl; } set { Ocx("HTTPStopSendUrl", AxHost.ActiveXInvokeKind.PropertySet).HTTPStopSendUrl = value; } }
		[DispId(28)]
		public virtual int HealthCheckTime { get { return Ocx("HealthCheckTime", AxHost.ActiveXInvokeKind.PropertyGet).HealthCheckTime; } set { Ocx("HealthCheckTime", AxHost.ActiveXInvokeKind.PropertySet).HealthCheckTime = value; } }
		[DispId(29)]
		public virtual string HealthCheckUrl { get { return Ocx("HealthCheckUrl", AxHost.ActiveXInvokeKind.PropertyGet).HealthCheckUrl; } set { Ocx("HealthCheckUrl", AxHost.ActiveXInvokeKind.PropertySet).HealthCheckUrl = value; } }
		[DispId(30)]
		public virtual int HttpPort { get { return Ocx("HttpPort", AxHost.ActiveXInvokeKind.PropertyGet).HttpPort; } set { Ocx("HttpPort", AxHost.ActiveXInvokeKind.PropertySet).HttpPort = value; } }
		[DispId(31)]
		public virtual int HttpTimeout { get { return Ocx("HttpTimeout", AxHost.ActiveXInvokeKind.PropertyGet).HttpTimeout; } set { Ocx("HttpTimeout", AxHost.ActiveXInvokeKind.PropertySet).HttpTimeout = value; } }
		/// <summary>
		/// This is a plain int, not ImageFormatPm, so the enum needs a cast:
		/// (int)ImageFormatPm.JPEG_MPEG4 writes 1. Reading returns whatever int the control holds,
		/// whether or not the enum defines it.
		/// </summary>
		[DispId(32)]
		public virtual int ImageFormat { get { return Ocx("ImageFormat", AxHost.ActiveXInvokeKind.PropertyGet).ImageFormat; } set { Ocx("ImageFormat", AxHost.ActiveXInvokeKind.PropertySet).ImageFormat = value; } }
		[DispId(33)]
		public virtual string JPEGPullUrl { get { return Ocx("JPEGPullUrl", AxHost.ActiveXInvokeKind.PropertyGet).JPEGPullUrl; } set { Ocx("JPEGPullUrl", AxHost.ActiveXInvokeKind.PropertySet).JPEGPullUrl = value; } }
		[DispId(34)]
		public virtual string JPEGPushStopUrl { get { return Ocx("JPEGPushStopUrl", AxHost.ActiveXInvokeKind.PropertyGet).JPEGPushStopUrl; } set { Ocx("JPEGPushStopUrl", AxHost.ActiveXInvokeKind.PropertySet).JPEGPushStopUrl = value; } }
		[DispId(35)]
		public virtual string JPEGPushUrl { get { return Ocx("JPEGPushUrl", AxHost.ActiveXInvokeKind.PropertyGet).JPEGPushUrl; } set { Ocx("JPEGPushUrl", AxHost.ActiveXInvokeKind.PropertySet).JPEGPushUrl = value; } }
		[DispId(36)]
		public virtual int LeaveImageEnable { get { return Ocx("LeaveImageEnable", AxHost.ActiveXInvokeKind.PropertyGet).LeaveImageEnable; } set { Ocx("LeaveImageEnable", AxHost.ActiveXInvokeKind.PropertySet).LeaveImageEnable = value; } }
		[DispId(37)]
		public virtual int MPEG4DecHeight { get { return Ocx("MPEG4DecHeight", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4DecHeight; } set { Ocx("MPEG4DecHeight", AxHost.ActiveXInvokeKind.PropertySet).MPEG4DecHeight = value; } }
		[DispId(38)]
		public virtual int MPEG4DecMode { get { return Ocx("MPEG4DecMode", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4DecMode; } set { Ocx("MPEG4DecMode", AxHost.ActiveXInvokeKind.PropertySet).MPEG4DecMode = value; } }
		[DispId(39)]
		public virtual int MPEG4DecWidth { get { return Ocx("MPEG4DecWidth", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4DecWidth; } set { Ocx("MPEG4DecWidth", AxHost.ActiveXInvokeKind.PropertySet).MPEG4DecWidth = value; } }
		[DispId(40)]
		public virtual string MPEG4PullUrl { get { return Ocx("MPEG4PullUrl", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4PullUrl; } set { Ocx("MPEG4PullUrl", AxHost.ActiveXInvokeKind.PropertySet).MPEG4PullUrl = value; } }
		[DispId(41)]
		public virtual string MPEG4StopUrl { get { return Ocx("MPEG4StopUrl", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4StopUrl; } set { Ocx("MPEG4StopUrl", AxHost.ActiveXInvokeKind.PropertySet).MPEG4StopUrl = value; } }
		[DispId(42)]
		public virtual string MPEG4Url { get { return Ocx("MPEG4Url", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4Url; } set { Ocx("MPEG4Url", AxHost.ActiveXInvokeKind.PropertySet).MPEG4Url = value; } }
		[DispId(43)]
		public virtual int MPEG4ViewMode { get { return Ocx("MPEG4ViewMode", AxHost.ActiveXInvokeKind.PropertyGet).MPEG4ViewMode; } set { Ocx("MPEG4ViewMode", AxHost.ActiveXInvokeKind.PropertySet).MPEG4ViewMode = value; } }
		[DispId(44)]
		public virtual int MaxViewRate { get { return Ocx("MaxViewRate", AxHost.ActiveXInvokeKind.PropertyGet).MaxViewRate; } set { Ocx("MaxViewRate", AxHost.ActiveXInvokeKind.PropertySet).MaxViewRate = value; } }
		[DispId(45)]
		public virtual int MicrophoneVolume { get { return Ocx("MicrophoneVolume", AxHost.ActiveXInvokeKind.PropertyGet).MicrophoneVolume; } set { Ocx("MicrophoneVolume", AxHost.ActiveXInvokeKind.PropertySet).MicrophoneVolume = value; } }
		[DispId(46)]
		public virtual string MultiCastAddr { get { return Ocx("MultiCastAddr", AxHost.ActiveXInvokeKind.PropertyGet).MultiCastAddr; } set { Ocx("MultiCastAddr", AxHost.ActiveXInvokeKind.PropertySet).MultiCastAddr = value; } }
		[DispId(47)]
		public virtual int MultiCastMode { get { return Ocx("MultiCastMode", AxHost.ActiveXInvokeKind.PropertyGet).MultiCastMode; } set { Ocx("MultiCastMode", AxHost.ActiveXInvokeKind.PropertySet).MultiCastMode = value; } }
		[DispId(48)]
		public virtual int Mute { get { return Ocx("Mute", AxHost.ActiveXInvokeKind.PropertyGet).Mute; } set { Ocx("Mute", AxHost.ActiveXInvokeKind.PropertySet).Mute = value; } }
		[DispId(49)]
		public virtual string MyPortString { get { return Ocx("MyPortString", AxHost.ActiveXInvokeKind.PropertyGet).MyPortString; } set { Ocx("MyPortString", AxHost.ActiveXInvokeKind.PropertySet).MyPortString = value; } }
		[DispId(50)]
		public virtual string NextFrameDate { get { return Ocx("NextFrameDate", AxHost.ActiveXInvokeKind.PropertyGet).NextFrameDate; } set { Ocx("NextFrameDate", AxHost.ActiveXInvokeKind.PropertySet).NextFrameDate = value; } }
		[DispId(51)]
		public virtual int NextFrameTimeZone { get { return Ocx("NextFrameTimeZone", AxHost.ActiveXInvokeKind.PropertyGet).NextFrameTimeZone; } set { Ocx("NextFrameTimeZone", AxHost.ActiveXInvokeKind.PropertySet).NextFrameTimeZone = value; } }
		[DispId(52)]
		public virtual string ProxyName { get { return Ocx("ProxyName", AxHost.ActiveXInvokeKind.PropertyGet).ProxyName; } set { Ocx("ProxyName", AxHost.ActiveXInvokeKind.PropertySet).ProxyName = value; } }
		[DispId(53)]
		public virtual int ProxyPort { get { return Ocx("ProxyPort", AxHost.ActiveXInvokeKind.PropertyGet).ProxyPort; } set { Ocx("ProxyPort", AxHost.ActiveXInvokeKind.PropertySet).ProxyPort = value; } }
		[DispId(54)]
		public virtual string RTPStartSendUrl { get { return Ocx("RTPStartSendUrl", AxHost.ActiveXInvokeKind.PropertyGet).RTPStartSendUrl; } set { Ocx("RTPStartSendUrl", AxHost.ActiveXInvokeKind.PropertySet).RTPStartSendUrl = value; } }
		[DispId(55)]
		public virtual string RTPStopSendUrl { get { return Ocx("RTPStopSendUrl", AxHost.ActiveXInvokeKind.PropertyGet).RTPStopSendUrl; } set { Ocx("RTPStopSendUrl", AxHost.ActiveXInvokeKind.PropertySet).RTPStopSendUrl = value; } }
		[DispId(56)]
		public virtual string RTPStopUrl { get { return Ocx("RTPStopUrl", AxHost.ActiveXInvokeKind.PropertyGet).RTPStopUrl; } set { Ocx("RTPStopUrl", AxHost.ActiveXInvokeKind.PropertySet).RTPStopUrl = value; } }
		[DispId(57)]
		public virtual string RTPUrl { get { return Ocx("RTPUrl", AxHost.ActiveXInvokeKind.PropertyGet).RTPUrl; } set { Ocx("RTPUrl", AxHost.ActiveXInvokeKind.PropertySet).RTPUrl = value; } }
		[DispId(58)]
		public virtual string RTSPDstHost { get { return Ocx("RTSPDstHost", AxHost.ActiveXInvokeKind.PropertyGet).RTSPDstHost; } set { Ocx("RTSPDstHost", AxHost.ActiveXInvokeKind.PropertySet).RTSPDstHost = value; } }
		[DispId(59)]
		public virtual string RTSPPathName { get { return Ocx("RTSPPathName", AxHost.ActiveXInvokeKind.PropertyGet).RTSPPathName; } set { Ocx("RTSPPathName", AxHost.ActiveXInvokeKind.PropertySet).RTSPPathName = value; } }
		/// <summary>
		/// Also an int: RateEstimateMode.Off casts to 0, and any other number is passed on the same
		/// way, because nothing here checks it against the enum.
		/// </summary>
		[DispId(60)]
		public virtual int RateEstimateMode { get { return Ocx("RateEstimateMode", AxHost.ActiveXInvokeKind.PropertyGet).RateEstimateMode; } set { Ocx("RateEstimateMode", AxHost.ActiveXInvokeKind.PropertySet).RateEstimateMode = value; } }
		[DispId(61)]
		public virtual int RecordGapTime { get { return Ocx("RecordGapTime", AxHost.ActiveXInvokeKind.PropertyGet).RecordGapTime; } set { Ocx("RecordGapTime", AxHost.ActiveXInvokeKind.PropertySet).RecordGapTime = value; } }
		[DispId(62)]
		public virtual string RecordNo { get { return Ocx("RecordNo", AxHost.ActiveXInvokeKind.PropertyGet).RecordNo; } set { Ocx("RecordNo", AxHost.ActiveXInvokeKind.PropertySet).RecordNo = value; } }
		[DispId(63)]
		public virtual int RecorderType { get { return Ocx("RecorderType", AxHost.ActiveXInvokeKind.PropertyGet).RecorderType; } set { Ocx("RecorderType", AxHost.ActiveXInvokeKind.PropertySet).RecorderType = value; } }
		[DispId(64)]
		public virtual int RetryCount { get { return Ocx("RetryCount", AxHost.ActiveXInvokeKind.PropertyGet).RetryCount; } set { Ocx("RetryCount", AxHost.ActiveXInvokeKind.PropertySet).RetryCount = value; } }
		[DispId(65)]
		public virtual int RetryTime { get { return Ocx("RetryTime", AxHost.ActiveXInvokeKind.PropertyGet).RetryTime; } set { Ocx("RetryTime", AxHost.ActiveXInvokeKind.PropertySet).RetryTime = value; } }
		[DispId(66)]
		public virtual int ShowMode { get { return Ocx("ShowMode", AxHost.ActiveXInvokeKind.PropertyGet).ShowMode; } set { Ocx("ShowMode", AxHost.ActiveXInvokeKind.PropertySet).ShowMode = value; } }
		[DispId(67)]
		public virtual int ShowStreamStatus { get { return Ocx("ShowStreamStatus", AxHost.ActiveXInvokeKind.PropertyGet).ShowStreamStatus; } set { Ocx("ShowStreamStatus", AxHost.ActiveXInvokeKind.PropertySet).ShowStreamStatus = value; } }
		[DispId(68)]
		public virtual int TransMethod { get { return Ocx("TransMethod", AxHost.ActiveXInvokeKind.PropertyGet).TransMethod; } set { Ocx("TransMethod", AxHost.ActiveXInvokeKind.PropertySet).TransMethod = value; } }
		[DispId(69)]
		public virtual int TraceLineColor { get { return Ocx("TraceLineColor", AxHost.ActiveXInvokeKind.PropertyGet).TraceLineColor; } set { Ocx("TraceLineColor", AxHost.ActiveXInvokeKind.PropertySet).TraceLineColor = value; } }
		[DispId(70)]
		public virtual int TraceLineSize { get { return Ocx("TraceLineSize", AxHost.ActiveXInvokeKind.PropertyGet).TraceLineSize; } set { Ocx("TraceLineSize", AxHost.ActiveXInvokeKind.PropertySet).TraceLineSize = value; } }
		[DispId(71)]
		public virtual int TraceLineValid { get { return Ocx("TraceLineValid", AxHost.ActiveXInvokeKind.PropertyGet).TraceLineValid; } set { Ocx("TraceLineValid", AxHost.ActiveXInvokeKind.PropertySet).TraceLineValid = value; } }
		[DispId(72)]
		public virtual int UDPPort { get { return Ocx("UDPPort", AxHost.ActiveXInvokeKind.PropertyGet).UDPPort; } set { Ocx("UDPPort", AxHost.ActiveXInvokeKind.PropertySet).UDPPort = value; } }
		[DispId(73)]
		public virtual int UseRecordGapEvent { get { return Ocx("UseRecordGapEvent", AxHost.ActiveXInvokeKind.PropertyGet).UseRecordGapEvent; } set { Ocx("UseRecordGapEvent", AxHost.ActiveXInvokeKind.PropertySet).UseRecordGapEvent = value; } }
		[DispId(74)]
		public virtual int VMREnable { get { return Ocx("VMREnable", AxHost.ActiveXInvokeKind.PropertyGet).VMREnable; } set { Ocx("VMREnable", AxHost.ActiveXInvokeKind.PropertySet).VMREnable = value; } }
		[DispId(75)]
		public virtual int VmdEnable { get { return Ocx("VmdEnable", AxHost.ActiveXInvokeKind.PropertyGet).VmdEnable; } set { Ocx("VmdEnable", AxHost.ActiveXInvokeKind.PropertySet).VmdEnable = value; } }
		[DispId(76)]
		public virtual int VoiceBitRate { get { return Ocx("VoiceBitRate", AxHost.ActiveXInvokeKind.PropertyGet).VoiceBitRate; } set { Ocx("VoiceBitRate", AxHost.ActiveXInvokeKind.PropertySet).VoiceBitRate = value; } }
		[DispId(77)]
		public virtual int VoiceBuffer { get { return Ocx("VoiceBuffer", AxHost.ActiveXInvokeKind.PropertyGet).VoiceBuffer; } set { Ocx("VoiceBuffer", AxHost.ActiveXInvokeKind.PropertySet).VoiceBuffer = value; } }
		[DispId(78)]
		public virtual int VoiceFormat { get { return Ocx("VoiceFormat", AxHost.ActiveXInvokeKind.PropertyGet).VoiceFormat; } set { Ocx("VoiceFormat", AxHost.ActiveXInvokeKind.PropertySet).VoiceFormat = value; } }
		[DispId(79)]
		public virtual int VoiceInterval { get { return Ocx("VoiceInterval", AxHost.ActiveXInvokeKind.PropertyGet).VoiceInterval; } set { Ocx("VoiceInterval", AxHost.ActiveXInvokeKind.PropertySet).VoiceInterval = value; } }
		[DispId(80)]
		public virtual int VoiceSendBitRate { get { return Ocx("VoiceSendBitRate", AxHost.ActiveXInvokeKind.PropertyGet).VoiceSendBitRate; } set { Ocx("VoiceSendBitRate", AxHost.ActiveXInvokeKind.PropertySet).VoiceSendBitRate = value; } }
		[DispId(81)]
		public virtual int VoiceSendFormat { get { return Ocx("VoiceSendFormat", AxHost.ActiveXInvokeKind.PropertyGet).VoiceSendFormat; } set { Ocx("VoiceSendFormat", AxHost.ActiveXInvokeKind.PropertySet).VoiceSendFormat = value; } }
		[DispId(82)]
		public virtual int VoiceSendInterval { get { return Ocx("VoiceSendInterval", AxHost.ActiveXInvokeKind.PropertyGet).VoiceSendInterval; } set { Ocx("VoiceSendInterval", AxHost.ActiveXInvokeKind.PropertySet).VoiceSendInterval = value; } }
		[DispId(83)]
		public virtual int Volume { get { return Ocx("Volume", AxHost.ActiveXInvokeKind.PropertyGet).Volume; } set { Ocx("Volume", AxHost.ActiveXInvokeKind.PropertySet).Volume = value; } }
		#endregion

		#region Methods
		// The control's int result is returned unchanged; callers read it themselves.
		public virtual int StartLive() { return Ocx("StartLive", AxHost.ActiveXInvokeKind.MethodInvoke).StartLive(); }
		/// <summary>
		/// Each method below passes its own name with MethodInvoke to Ocx, so a call made before
		/// attach throws InvalidActiveXStateException before any argument reaches the control.
		/// </summary>
		public virtual int StopLive() { return Ocx("StopLive", AxHost.ActiveXInvokeKind.MethodInvoke).StopLive(); }
		public virtual int StopLiveCompel() { return Ocx("StopLiveCompel", AxHost.ActiveXInvokeKind.MethodInvoke).StopLiveCompel(); }
		/// <summary>
		/// time is handed to the control exactly as given; no parsing, format check or null check
		/// happens here.
		/// </summary>
		public virtual int StartPlay(string time) { return Ocx("StartPlay", AxHost.ActiveXInvokeKind.MethodInvoke).StartPlay(time); }
		public virtual int StopPlay() { return Ocx("StopPlay", AxHost.ActiveXInvokeKind.MethodInvoke).StopPlay(); }
		public virtual int Pause() { return Ocx("Pause", AxHost.ActiveXInvokeKind.MethodInvoke).Pause(); }
		public virtual int NextImageSync() { return Ocx("NextImageSync", AxHost.ActiveXInvokeKind.MethodInvoke).NextImageSync(); }
		public virtual int ClearBuffer() { return Ocx("ClearBuffer", AxHost.ActiveXInvokeKind.MethodInvoke).ClearBuffer(); }
		public virtual int ClearImage() { return Ocx("ClearImage", AxHost.ActiveXInvokeKind.MethodInvoke).ClearImage(); }
		public virtual int ShowImage() { return Ocx("ShowImage", AxHost.ActiveXInvokeKind.MethodInvoke).ShowImage(); }
		public virtual int StartSend() { return Ocx("StartSend", AxHost.ActiveXInvokeKind.MethodInvoke).StartSend(); }
		public virtual int StopSend() { return Ocx("StopSend", AxHost.ActiveXInvokeKind.MethodInvoke).StopSend(); }
		/// <summary>
		/// UserName, PassWord and mode go straight to the control, and this wrapper keeps no copy
		/// of them.
		/// </summary>
		public virtual int SetUserAuth(string UserName, string PassWord, bool mode) { return Ocx("SetUserAuth", AxHost.ActiveXInvokeKind.MethodInvoke).SetUserAuth(UserName, PassWord, mode); }
		public virtual int GetVMDArea(int lAreaNo, int lPoint) { return Ocx("GetVMDArea", AxHost.ActiveXInvokeKind.MethodInvoke).GetVMDArea(lAreaNo, lPoint); }
		/// <summary>
		/// Arguments are forwarded in the order area number, upper-left x and y, lower-right x and
		/// y, then ptn. Nothing here checks that the corners are ordered or fall inside any range.
		/// </summary>
		public virtual int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, int ptn) { return Ocx("SetVMDArea", AxHost.ActiveXInvokeKind.MethodInvoke).SetVMDArea(lAreaNo, lULX, lULY, lDRX, lDRY, ptn); }
		public virtual int DeleteVMDArea(int lAreaNo) { return Ocx("DeleteVMDArea", AxHost.ActiveXInvokeKind.MethodInvoke).DeleteVMDArea(lAreaNo); }
		public virtual int SetVMDScaleNum(int lXScaleNum, int lYScaleNum) { return Ocx("SetVMDScaleNum", AxHost.ActiveXInvokeKind.MethodInvoke).SetVMDScaleNum(lXScaleNum, lYScaleNum); }
		public virtual int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY) { return Ocx("SetVMDScaleMAX", AxHost.ActiveXInvokeKind.MethodInvoke).SetVMDScaleMAX(minX, minY, maxX, maxY); }
		public virtual int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved) { return Ocx("SetVMDAreaPattern", AxHost.ActiveXInvokeKind.MethodInvoke).SetVMDAreaPattern(lAreaNo, lPatternNo, lOrder, lReserved); }
		public virtual int SetAvmdFrameConfig(int lFrameType, int lID) { return Ocx("SetAvmdFrameConfig", AxHost.ActiveXInvokeKind.MethodInvoke).SetAvmdFrameConfig(lFrameType, lID); }
		public virtual int SetAvmdFrameColor(int lFrameType, int lColor) { return Ocx("SetAvmdFrameColor", AxHost.ActiveXInvokeKind.MethodInvoke).SetAvmdFrameColor(lFrameType, lColor); }
		public virtual int SetAvmdFrameEdgeSize(int lFrameType, int lWidth) { return Ocx("SetAvmdFrameEdgeSize", AxHost.ActiveXInvokeKind.MethodInvoke).SetAvmdFrameEdgeSize(lFrameType, lWidth); }
		/// <summary>
		/// All ten arguments are forwarded in their declared order. Colors and style are plain
		/// ints, so a System.Drawing.Color has to be turned into an int by the caller before it is
		/// passed.
		/// </summary>
		public virtual int SetTitle(int id, string text, int x, int y, int align, string font, int size, int foreColor, int borderColor, int style) { return Ocx("SetTitle", AxHost.ActiveXInvokeKind.MethodInvoke).SetTitle(id, text, x, y, align, font, size, foreColor, borderColor, style); }
		public virtual int DeleteTitle(int id) { return Ocx("DeleteTitle", AxHost.ActiveXInvokeKind.MethodInvoke).DeleteTitle(id); }

		/// <summary>
		/// The still image the control shows, with its frame date and time mode.
		/// </summary>
		public virtual Image GetImageData(out string FrameDate, out int TimeMode)
		{
			// This call assigns FrameDate and TimeMode before the null test below, so the caller
			// receives them even when no picture comes back and the method returns null.
			// Image.FromHbitmap makes a new GDI+ bitmap, which the caller owns and should dispose.
			stdole.StdPicture picture = Ocx("GetImageData", AxHost.ActiveXInvokeKind.MethodInvoke).GetImageData(out FrameDate, out TimeMode);
			// Mono's AxHost has no GetPictureFromIPicture; the picture's bitmap handle is read as Windows does.
			return picture == null ? null : Image.FromHbitmap(picture.Handle);
		}
		#endregion

		#region Events
		/// <summary>
		/// Events whose argument types begin with _DWebMediaEvents_ carry data from the control,
		/// while the EventHandler events carry none. Each event is raised only from its RaiseOn
		/// method below, so none of them fires unless CreateSink connected the sink.
		/// </summary>
		public event _DWebMediaEvents_OLEDragDropEventHandler OLEDragDrop;
		public event _DWebMediaEvents_OLEDragOverEventHandler OLEDragOver;
		public event _DWebMediaEvents_ErrEventHandler Err;
		public event _DWebMediaEvents_OLEStartDragEventHandler OLEStartDrag;
		/// <summary>
		/// The Event suffix on MouseMoveEvent, MouseDownEvent, MouseUpEvent, MouseWheelEvent and
		/// ClickEvent keeps them apart from the inherited Control events MouseMove, MouseDown,
		/// MouseUp, MouseWheel and Click, so they do not hide those events.
		/// </summary>
		public event _DWebMediaEvents_MouseMoveEventHandler MouseMoveEvent;
		/// <summary>
		/// MouseDownEvent is the class's DefaultEvent, the event a designer wires up when the
		/// control is double-clicked.
		/// </summary>
		public event _DWebMediaEvents_MouseDownEventHandler MouseDownEvent;
		public event _DWebMediaEvents_MouseUpEventHandler MouseUpEvent;
		public event _DWebMediaEvents_DblClickEventHandler DblClick;
		/// <summary>
		/// EventHandler events such as ImageReady pass no data of their own, so a handler has to
		/// read properties or call GetImageData for details.
		/// </summary>
		public event EventHandler ImageReady;
		public event EventHandler FileTop;
		public event EventHandler FileEnd;
		public event EventHandler RecordStart;
		public event EventHandler RecordEnd;
		public event _DWebMediaEvents_MenuSelectEventHandler MenuSelect;
		public event _DWebMediaEvents_MouseWheelEventEventHandler MouseWheelEvent;
		public event EventHandler RecordFinish;
		public event _DWebMediaEvents_ClickEventHandler ClickEvent;
		public event _DWebMediaEvents_AudioErrEventHandler AudioErr;
		#endregion

		/// <summary>
		/// AxHost calls this after AttachInterfaces, so ocx is already set when the connection
		/// point is looked up. If it fails the error is dropped and no events are raised.
		/// </summary>
		protected override void CreateSink()
		{
			// Both steps share one catch. If the connection fails after the multicaster is built,
			// eventMulticaster is set but cookie stays null, and no events arrive.
			try
			{
				this.eventMulticaster = new AxWebMediaEventMulticaster(this);
				// Registers the multicaster on the control's _DWebMediaEvents connection point;
				// DetachSink later uses the returned cookie to unregister it.
				this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DWebMediaEvents));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Unregisters the sink that CreateSink made. Every exception is dropped, so detaching
		/// never fails, including when cookie is null because no sink was made. cookie is not
		/// cleared afterwards, so a later call runs Disconnect again.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				this.cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Where AxHost made no COM object (Mono creates none), the control is the object made from
		/// the class that constants.xml names for this CLSID (ComClass.{clsid}).
		/// </summary>
		protected override void AttachInterfaces()
		{
			// Any exception from the lookup, type resolution, creation or cast is caught here, and
			// ocx keeps its earlier value. A failed attach therefore shows up later as
			// InvalidActiveXStateException from the wrappers, and CreateHandle tries again on its
			// next call.
			try
			{
				// GetOcx returns the object AxHost created, or null, and only a null result leads
				// to the configured class. The key uses the same CLSID as the constructor and the
				// attribute: ComClass.{a7afdaa0-61a7-4089-b6bd-22a5829ef3a4}. Type.GetType runs
				// with throwOnError true, so a missing or unresolvable name throws instead of
				// returning null. CreateInstance needs a public parameterless constructor, and the
				// cast throws if the object does not implement _DWebMedia.
				this.ocx = (_DWebMedia)(GetOcx() ?? Activator.CreateInstance(Type.GetType(Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsString("ComClass.{a7afdaa0-61a7-4089-b6bd-22a5829ef3a4}"), true)));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Mono's AxHost throws NotSupportedException here, since it creates no COM object and no
		/// window for it. The control is attached here instead and keeps no window of its own; no
		/// sink is made, as Mono's ConnectionPointCookie throws even from its finalizer.
		/// </summary>
		protected override void CreateHandle()
		{
			// Attaches only while ocx is null. Once attached, later handle requests do nothing,
			// and while attach keeps failing, each request tries it again.
			if (this.ocx == null)
			{
				AttachInterfaces();
			}
		}

		/// <summary>
		/// Gate used by every property, every method and GetImageData. name and kind only label the
		/// exception: reading Volume before attach, for example, throws
		/// InvalidActiveXStateException with "Volume" and PropertyGet. Once ocx is set, the gate
		/// returns that same object every time.
		/// </summary>
		private _DWebMedia Ocx(string name, AxHost.ActiveXInvokeKind kind)
		{
			if (this.ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException(name, kind);
			}
			return this.ocx;
		}

		#region RaiseOn
		// Called by the multicaster; each does nothing when no handler is subscribed.
		internal void RaiseOnOLEDragDrop(object sender, _DWebMediaEvents_OLEDragDropEvent e) { if (this.OLEDragDrop != null) this.OLEDragDrop(sender, e); }
		/// <summary>
		/// sender and e are forwarded exactly as the sink passes them, so handlers see whatever
		/// sender the sink chose.
		/// </summary>
		internal void RaiseOnOLEDragOver(object sender, _DWebMediaEvents_OLEDragOverEvent e) { if (this.OLEDragOver != null) this.OLEDragOver(sender, e); }
		internal void RaiseOnErr(object sender, _DWebMediaEvents_ErrEvent e) { if (this.Err != null) this.Err(sender, e); }
		internal void RaiseOnOLEStartDrag(object sender, _DWebMediaEvents_OLEStartDragEvent e) { if (this.OLEStartDrag != null) this.OLEStartDrag(sender, e); }
		internal void RaiseOnMouseMoveEvent(object sender, _DWebMediaEvents_MouseMoveEvent e) { if (this.MouseMoveEvent != null) this.MouseMoveEvent(sender, e); }
		internal void RaiseOnMouseDownEvent(object sender, _DWebMediaEvents_MouseDownEvent e) { if (this.MouseDownEvent != null) this.MouseDownEvent(sender, e); }
		internal void RaiseOnMouseUpEvent(object sender, _DWebMediaEvents_MouseUpEvent e) { if (this.MouseUpEvent != null) this.MouseUpEvent(sender, e); }
		internal void RaiseOnDblClick(object sender, _DWebMediaEvents_DblClickEvent e) { if (this.DblClick != null) this.DblClick(sender, e); }
		internal void RaiseOnImageReady(object sender, EventArgs e) { if (this.ImageReady != null) this.ImageReady(sender, e); }
		internal void RaiseOnFileTop(object sender, EventArgs e) { if (this.FileTop != null) this.FileTop(sender, e); }
		internal void RaiseOnFileEnd(object sender, EventArgs e) { if (this.FileEnd != null) this.FileEnd(sender, e); }
		internal void RaiseOnRecordStart(object sender, EventArgs e) { if (this.RecordStart != null) this.RecordStart(sender, e); }
		internal void RaiseOnRecordEnd(object sender, EventArgs e) { if (this.RecordEnd != null) this.RecordEnd(sender, e); }
		internal void RaiseOnMenuSelect(object sender, _DWebMediaEvents_MenuSelectEvent e) { if (this.MenuSelect != null) this.MenuSelect(sender, e); }
		internal void RaiseOnMouseWheelEvent(object sender, _DWebMediaEvents_MouseWheelEventEvent e) { if (this.MouseWheelEvent != null) this.MouseWheelEvent(sender, e); }
		internal void RaiseOnRecordFinish(object sender, EventArgs e) { if (this.RecordFinish != null) this.RecordFinish(sender, e); }
		internal void RaiseOnClickEvent(object sender, _DWebMediaEvents_ClickEvent e) { if (this.ClickEvent != null) this.ClickEvent(sender, e); }
		internal void RaiseOnAudioErr(object sender, _DWebMediaEvents_AudioErrEvent e) { if (this.AudioErr != null) this.AudioErr(sender, e); }
		#endregion
	}

	/// <summary>
	/// Inside AxWebMedia the simple name AccessType binds to the property, not to this enum, so
	/// code there must write AxWEBMEDIALib.AccessType. The property is an int, so
	/// (int)AccessType.Proxy gives 2.
	/// </summary>
	public enum AccessType
	{
		Router = 1,
		Proxy = 2
	}

	/// <summary>
	/// Values for the int ImageFormat property: JPEG is 0 and JPEG_MPEG4 is 1. The property accepts
	/// any int, so nothing enforces these values.
	/// </summary>
	public enum ImageFormatPm
	{
		JPEG = 0,
		JPEG_MPEG4 = 1
	}

	/// <summary>
	/// Defines only Off. Like AccessType, its name matches an int property of AxWebMedia, and
	/// casting any other int to it is allowed and gives an unnamed value.
	/// </summary>
	public enum RateEstimateMode
	{
		Off = 0
	}

	/// <summary>
	/// Holds one click from the control: button and shift as short, x and y as int, all set once by
	/// the constructor.
	/// </summary>
	public class _DWebMediaEvents_ClickEvent
	{
		/// <summary>
		/// The fields are public and writable, and every handler of one event receives the same
		/// object, so a change made by one handler is seen by the handlers after it.
		/// </summary>
		public short button;
		public short shift;
		public int x;
		public int y;

		/// <summary>
		/// Argument order matches field order: button, shift, x, y. Swapping x and y compiles
		/// without complaint, since both are int.
		/// </summary>
		public _DWebMediaEvents_ClickEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// Same four fields and constructor as the click class. These five classes share no base type,
	/// so a handler written for one cannot take another.
	/// </summary>
	public class _DWebMediaEvents_DblClickEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DWebMediaEvents_DblClickEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public class _DWebMediaEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DWebMediaEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public class _DWebMediaEvents_MouseMoveEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DWebMediaEvents_MouseMoveEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public class _DWebMediaEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DWebMediaEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
}
