/*
 * Turns the reply of the Nt304 log-on CGI into a LogOnInfo. Analyze checks the HTTP status, strips
 * HTML tags from the body, splits it into key=value pairs and reads UID. A negative UID selects an
 * error code; otherwise ImageFormat and, for MPEG-4/H.264, sDelivery choose SetMulticast,
 * SetManualUnicast, SetAutoUnicast or SetJpeg to fill in ports, delivery mode and audio settings.
 * Each helper starts from a fresh NG result. Audio keys are read as a nested chain, so one missing
 * key skips all later ones, and numeric values go through int.Parse, which throws on malformed
 * text.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// LogOn(st_condition.cgi)のコードです
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region 定数宣言
        /// <summary>符号化方式</summary>
        private const string Jpeg = "jpeg";
        private const string Mpeg4 = "mpeg-4";
        private const string Mpeg4_2 = "mpeg-4_2";
        private const string H264 = "h264";
        private const string H264_2 = "h264_2";

        /// <summary>送信方式</summary>
        private const string Multicast = "multi";
        private const string AutoUnicast = "uni";
        private const string ManualUnicast = "uni_manual";

        /// <summary>UDPポート番号の最大値</summary>
        private const int MaxUdpPort = 58531;
        #endregion

        #region マルチキャストアドレス設定取得に使用
        /// <summary>
        /// aEnable values. SetAudioMode treats "1" and "in" both as input, and "inouta" and
        /// "inout_full" both as Interactive.
        /// </summary>
        private const string AUDIO_OFF = "0";
        private const string AUDIO_IN = "1";
        private const string AUDIO_IN_2 = "in";
        private const string AUDIO_OUT = "out";
        private const string AUDIO_INOUT = "inout";//inout_half
        private const string AUDIO_INTERACTIVE = "inouta";//inoutaエコーキャンセルあり,inoutはエコーキャンセルなし
        private const string AUDIO_INTERACTIVE_FULL = "inout_full";//inoutaエコーキャンセルあり,inoutはエコーキャンセルなし

        /// <summary>
        /// ImageCaptureMode values recognised by SetJpeg; any other value leaves the field at its
        /// default.
        /// </summary>
        private const string IMAGE_CAPTURE_MODE_VGA = "vga";
        private const string IMAGE_CAPTURE_MODE_D1 = "d1";

        /// <summary>
        /// iMultiAuto values 0 to 3, mapped by SetMulticastAutoSetting; anything else becomes None.
        /// </summary>
        private const string MULTICAST_AUTO_SETTING_OFF = "0";
        private const string MULTICAST_AUTO_SETTING_ON = "1";
        private const string MULTICAST_AUTO_SETTING_ON_IMAGE = "2";
        private const string MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";


        #endregion

        #region 共通
        /// <summary>CGI結果を分析、処理する</summary>
        /// <param name="cgi">CGIから受け取った文字列</param>
        /// <param name="statusCode">HttpコネクションのResponse.StatusCode</param>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.Analyze()");
            LogOnInfo result = new LogOnInfo();
            // NG is the fallback. It is returned unchanged for any status other than OK or
            // Unauthorized, for an empty body, for an unknown format or delivery, and when
            // ImageFormat or sDelivery is missing.
            result.Result = LogOnResult.NG;
            if (statusCode == HttpStatusCode.OK)
            {
                if (!string.IsNullOrEmpty(cgi))
                {
                    string html = ClearHtmlTag(cgi);
                    Dictionary<string, string> dic = SplitString(html);

                    // 応答判定
                    if (dic.ContainsKey("UID"))
                    {
                        string uid = dic["UID"];
                        // int.Parse throws FormatException on a non-numeric UID, and that
                        // exception is not caught here.
                        int uidValue = int.Parse(uid);
                        // 異常応答判定
                        if (uidValue >= 0)
                        {
                            // A UID of zero or more counts as a successful log-on; the stream
                            // settings are then chosen by ImageFormat.
                            if (dic.ContainsKey("ImageFormat"))
                            {
                                switch (dic["ImageFormat"])
                                {
                                    // MPEG-4/H.264
                                    case Mpeg4:
                                    case Mpeg4_2:
                                    case H264:
                                    case H264_2:
                                        // Without sDelivery the MPEG-4/H.264 case leaves the NG
                                        // result in place.
                                        if (dic.ContainsKey("sDelivery"))
                                        {
                                            switch (dic["sDelivery"])
                                            {
                                                // マルチキャスト
                                                case Multicast:
                                                    result = SetMulticast(dic, uid);
                                                    break;
                                                // 手動ユニキャス
                                                case ManualUnicast:
                                                    result = SetManualUnicast(dic, uid);
                                                    break;
                                                // 自動ユニキャス
                                                case AutoUnicast:
                                                    result = SetAutoUnicast(dic, uid);
                                                    break;
                                                default:
                                                    result.Result = LogOnResult.NG;
                                                    break;
                                            }
                                        }
                                        break;
                                    // MJPEG
                                    case Jpeg:
                                        // JPEG takes no delivery key; SetJpeg succeeds whenever
                                        // this branch is reached.
                                        result = SetJpeg(dic, uid);
                                        break;
                                    default:
                                        result.Result = LogOnResult.NG;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Codes -1 to -4 map to specific errors; any other negative value
                            // gives NG.
                            switch (uidValue)
                            {
                                case -1:
                                    result.Result = LogOnResult.UserExcess;
                                    break;
                                case -2:
                                    result.Result = LogOnResult.StreamTypeMismatchError;
                                    break;
                                case -3:
                                    result.Result = LogOnResult.StreamTypeOffError;
                                    break;
                                case -4:
                                    result.Result = LogOnResult.CHError;
                                    break;
                                default:
                                    result.Result = LogOnResult.NG;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A reply with no UID key at all is reported the same way as code -1, as
                        // UserExcess.
                        result.Result = LogOnResult.UserExcess;
                    }
                }
            }
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                // A 401 reply is reported as an authentication error without looking at the body.
                result.Result = LogOnResult.UserAttestationError;
            }
            return result;
        }
        #endregion

        #region マルチキャスト
        /// <summary>
        /// マルチキャスト
        /// </summary>
        /// <param name="dic">内訳</param>
        /// <returns>取得配信方式</returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetMulticast()");
            LogOnInfo result = new LogOnInfo();
            result.Result = LogOnResult.NG;
            StringBuilder multiAdd = new StringBuilder();
            if (dic.ContainsKey("iMultiAdd1"))
            {
                multiAdd.Append(dic["iMultiAdd1"]);
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    multiAdd.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        multiAdd.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            multiAdd.Append("." + dic["iMultiAdd4"]);
                            if (dic.ContainsKey("iMultiPort"))
                            {
                                result.UdpPort = int.Parse(dic["iMultiPort"]);
                                result.MulticastAddress = multiAdd.ToString();
                                result.Delivery = Delivery.Multicast;
                                result.Uid = uid;

                                // Ok is set once the address and port are read; the auto-setting
                                // and audio keys that follow are optional.
                                result.Result = LogOnResult.Ok;

                                // Each of the four codec auto-settings is read on its own, so a
                                // missing one does not affect the others.
                                if (dic.ContainsKey("iMultiAuto"))
                                {
                                    // マルチキャストオートMpeg-4
                                    result.MultiAutoSettingMode_Mpeg_1 = SetMulticastAutoSetting(dic["iMultiAuto"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_mpeg_2"))
                                {
                                    // マルチキャストオートmpeg-4_2
                                    result.MultiAutoSettingMode_Mpeg_2 = SetMulticastAutoSetting(dic["iMultiAuto_mpeg_2"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    // マルチキャストオートH.264
                                    result.MultiAutoSettingMode_H264_1 = SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    // マルチキャストオートh264_2
                                    result.MultiAutoSettingMode_H264_2 = SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }

                                // The audio keys form a chain: a missing key stops all later ones,
                                // and the audio port is set only at the end.
                                if (dic.ContainsKey("aEnable"))
                                {
                                    result.AudioMode = SetAudioMode(dic["aEnable"]);
                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        result.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            result.InInterval = int.Parse(dic["aInterval"]);
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                result.OutInterval = int.Parse(dic["aOutInterval"]);
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    result.OutPort = int.Parse(dic["aOutPort"]);
                                                    // The audio port is the video port plus 1000; for
                                                    // example, iMultiPort 37004 gives 38004. It is set
                                                    // only when aOutPort is also present.
                                                    result.AudioUdpPort = result.UdpPort + 1000;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// マルチキャストオート
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
            // Only "0" to "3" are recognised; anything else, including a numeric-looking value
            // such as "4", yields None.
            switch (info)
            {
                case MULTICAST_AUTO_SETTING_OFF:
                    return MultiAutoSetting.Off;
                case MULTICAST_AUTO_SETTING_ON:
                    return MultiAutoSetting.On;
                case MULTICAST_AUTO_SETTING_ON_IMAGE:
                    return MultiAutoSetting.On_image;
                case MULTICAST_AUTO_SETTING_OFF_IMAGE:
                    return MultiAutoSetting.Off_image;
                default:
                    break;
            }
            //未対応
            return MultiAutoSetting.None;
        }

        #endregion

        #region 自動ユニキャスト
        /// <summary>
        /// 自動ユニキャスト
        /// </summary>
        /// <param name="dic">内訳</param>
        /// <returns>取得配信方式</returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetAutoUnicast()");
            LogOnInfo result = new LogOnInfo();
            result.Result = LogOnResult.NG;
            result.Delivery = Delivery.AutoUnicast;
            // The video port is not read from the reply; it comes from RandomUdpPort. The result
            // is Ok even when the reply has no further keys.
            int udpPort = RandomUdpPort.NextPortNumber();

            result.UdpPort = udpPort;
            result.Uid = uid;

            result.Result = LogOnResult.Ok;

            if (dic.ContainsKey("aEnable"))
            {
                // 音声通信1
                result.AudioMode = SetAudioMode(dic["aEnable"]);
                if (dic.ContainsKey("aBitrate"))
                {
                    // 音声通信ビットレート
                    result.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                    if (dic.ContainsKey("aInterval"))
                    {
                        // 音声通信インターバル
                        result.InInterval = int.Parse(dic["aInterval"]);
                        // The audio port is offset from the video port by MPEG4Port_MaxValue minus
                        // MPEG4Port_MinValue. With 40000 and 30000, a video port of 32000 gives
                        // 42000. It is set once aInterval exists, before the output keys are
                        // checked.
                        result.AudioUdpPort = udpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            // 音声通信出力インターバル
                            result.OutInterval = int.Parse(dic["aOutInterval"]);
                            if (dic.ContainsKey("aOutPort"))
                            {
                                // 音声通信出力ポート
                                result.OutPort = int.Parse(dic["aOutPort"]);
                            }
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region 手動ユニキャスト
        /// <summary>
        /// 手動ユニキャスト
        /// </summary>
        /// <param name="dic">内訳</param>
        /// <returns>取得配信方式</returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetManualUnicast()");
            LogOnInfo result = new LogOnInfo();
            result.Result = LogOnResult.NG;

            // UDPポート
            if (dic.ContainsKey("iUniPort"))
            {
                // iUniPort is the only required key; without it nothing is set and NG is returned.
                result.UdpPort = int.Parse(dic["iUniPort"]);
                result.Delivery = Delivery.ManualUnicast;
                result.Uid = uid;

                result.Result = LogOnResult.Ok;

                if (dic.ContainsKey("aEnable"))
                {
                    // 音声通信1
                    result.AudioMode = SetAudioMode(dic["aEnable"]);
                    if (dic.ContainsKey("aBitrate"))
                    {
                        // 音声通信ビットレート
                        result.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                        if (dic.ContainsKey("aInterval"))
                        {
                            // 音声通信インターバル
                            result.InInterval = int.Parse(dic["aInterval"]);
                            if (dic.ContainsKey("aInPort"))
                            {
                                // 音声通信ポート
                                result.AudioUdpPort = int.Parse(dic["aInPort"]);
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    // 音声通信出力インターバル
                                    result.OutInterval = int.Parse(dic["aOutInterval"]);
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        // 音声通信出力ポート
                                        result.OutPort = int.Parse(dic["aOutPort"]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region Jpeg
        /// <summary>
        /// Jpeg
        /// </summary>
        /// <param name="dic">内訳</param>
        /// <returns>取得配信方式</returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetJpeg()");
            LogOnInfo result = new LogOnInfo();
            result.Result = LogOnResult.NG;
            // JPEG needs no key to succeed: Delivery, Uid and Ok are set unconditionally.
            result.Delivery = Delivery.DualJpeg;
            result.Uid = uid;

            result.Result = LogOnResult.Ok;

            // 映像品質のindex番号
            if (dic.ContainsKey("ImageCaptureMode"))
            {
                // Values other than vga and d1 leave ImageCaptureMode at its default.
                switch (dic["ImageCaptureMode"])
                {
                    case IMAGE_CAPTURE_MODE_VGA:
                        result.ImageCaptureMode = ImageCapture.ModeVGA;
                        break;
                    case IMAGE_CAPTURE_MODE_D1:
                        result.ImageCaptureMode = ImageCapture.ModeD1;
                        break;
                }
            }

            if (dic.ContainsKey("aEnable"))
            {
                // 音声通信1
                result.AudioMode = SetAudioMode(dic["aEnable"]);
                if (dic.ContainsKey("aBitrate"))
                {
                    // 音声通信ビットレート
                    result.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                    if (dic.ContainsKey("aInterval"))
                    {
                        // 音声通信インターバル
                        result.InInterval = int.Parse(dic["aInterval"]);
                        // aInPort also gates the output keys, so without it aOutInterval and
                        // aOutPort are ignored.
                        if (dic.ContainsKey("aInPort"))
                        {
                            // 音声通信ポート
                            result.AudioUdpPort = int.Parse(dic["aInPort"]);
                            if (dic.ContainsKey("aOutInterval"))
                            {
                                // 音声通信出力インターバル
                                result.OutInterval = int.Parse(dic["aOutInterval"]);
                                if (dic.ContainsKey("aOutPort"))
                                {
                                    // 音声通信出力ポート
                                    result.OutPort = int.Parse(dic["aOutPort"]);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region Common
        /// <summary>
        /// Htmlタグをクリアします
        /// </summary>
        /// <param name="html">htmlタグと文字列の入った文字</param>
        /// <returns>cginame=参照値</returns>
        private static string ClearHtmlTag(string html)
        {
            string result;

            //script start - end tag
            //scriptタグの外部参照を考慮し、閉じタグの<script>～</noscript>を含めます
            Regex regSc = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            //other tags
            Regex RegTag = new Regex("<.*?>", RegexOptions.Singleline);

            // Script and noscript blocks are removed first, because their bodies may hold '<' or
            // '>' that the general pattern would pair wrongly. The lazy, case-insensitive match
            // runs from <script or <noscript to the first following text ending in script>, across
            // lines.
            result = regSc.Replace(html, "");

            // Every remaining <...> is then removed lazily, leaving only the text between tags;
            // for example, "<p>UID=3</p>" becomes "UID=3".
            result = RegTag.Replace(result, "");

            return result;
        }

        /// <summary>
        /// cginame=参照値を分解します
        /// </summary>
        /// <param name="cgiRetStr"></param>
        /// <returns></returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> summary = new Dictionary<string, string>();

            string[] stringRetBuf;
            string[] changeStringBuf;
            string[] splitChanges;

            const string rn = "\n";
            const string n = "\r\n";

            stringRetBuf = new string[] { rn, n };
            changeStringBuf = new string[] { "=" };

            // Lines are split on \n or \r\n with empty lines dropped; Trim later removes any
            // leftover spaces.
            splitChanges = cgiRetStr.Split(stringRetBuf, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in splitChanges)
            {
                // Because empty entries are removed, "a==b" yields a and b, "key=" and "=v" each
                // yield one part and are skipped, and "a=b=c" keeps only a and b.
                string[] retBuf = item.Split(changeStringBuf, StringSplitOptions.RemoveEmptyEntries);

                // データ数が2未満の場合無視する
                if (retBuf.Length >= 2)
                {
                    // Dictionary.Add throws ArgumentException if a key appears twice in the reply.
                    // Keys are case-sensitive, so "uid" would not satisfy the UID check.
                    summary.Add(retBuf[0].Trim(), retBuf[1].Trim());
                }
            }

            return summary;
        }

        /// <summary>
        /// 音声通信ビットレート
        /// </summary>
        /// <param name="bitrate"></param>
        /// <returns></returns>
        private static int SetAudioBitrate(int bitrate)
        {
            // Only 32 maps to 0; every other value maps to 1.
            if (bitrate == 32)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// 音声通信1
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private static AudioMode SetAudioMode(string info)
        {
            // Unrecognised strings fall back to Off instead of failing the log-on.
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.Off;
                case AUDIO_IN:
                    return AudioMode.In;
                case AUDIO_IN_2:
                    return AudioMode.In;
                case AUDIO_OUT:
                    return AudioMode.Out;
                case AUDIO_INOUT:
                    return AudioMode.InOut;
                case AUDIO_INTERACTIVE:
                    return AudioMode.Interactive;
                case AUDIO_INTERACTIVE_FULL:
                    return AudioMode.Interactive;

                default:
                    break;
            }
            //未対応
            return AudioMode.Off;
        }
        #endregion
    }
}
