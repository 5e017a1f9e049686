/*
 * Parses the text body of a camera log-on CGI response into a LogOnInfo that holds the delivery
 * method, ports, image capture mode and audio settings. Analyze first maps the HTTP status. It
 * then strips HTML tags, splits the remaining lines into key=value pairs and reads the UID. A
 * negative UID selects an error result, and a non-negative one dispatches on ImageFormat and
 * sDelivery to one of four builders. Each builder creates and returns a new LogOnInfo that
 * replaces the default one, using small shared mappers for codes. The generic class reuses this
 * parsing and copies the result by property name into a type the caller chooses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// LogOnCGIレスポンス解析クラス
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region メンバフィールド

        /// <summary>
        /// Values of the ImageFormat key. The four MPEG-4/H.264 values share the streaming branch
        /// of Analyze, jpeg goes to SetJpeg, and anything else gives NG.
        /// </summary>
        private const string Jpeg = "jpeg";
        private const string Mpeg4 = "mpeg-4";
        private const string Mpeg4_2 = "mpeg-4_2";
        private const string h264 = "h264";
        private const string h264_2 = "h264_2";
        /// <summary>
        /// Values of the sDelivery key, which pick the builder for streaming formats. Matching is
        /// exact and case-sensitive.
        /// </summary>
        private const string Multicast = "multi";
        private const string AutoUnicast = "uni";
        private const string ManualUnicast = "uni_manual";

        private const int MaxUdpPort = 58531;

        /// <summary>
        /// Values of the aEnable key. Both "1" and "in" mean input audio.
        /// </summary>
        private const string AUDIO_OFF = "0";
        private const string AUDIO_IN_1 = "1";
        private const string AUDIO_IN_IN = "in";
        private const string AUDIO_OUT = "out";
        private const string AUDIO_INOUT = "inout";
        private const string AUDIO_INTERACTIVE = "inout_full";

        /// <summary>
        /// Values of ImageCaptureMode. Each SD variant maps to the same mode as its plain form.
        /// </summary>
        private const string IMAGE_CAPTURE_MODE_13 = "1.3m";
        private const string IMAGE_CAPTURE_MODE_13_SD = "1.3msd";
        private const string IMAGE_CAPTURE_MODE_30 = "3m";
        private const string IMAGE_CAPTURE_MODE_30_SD = "3msd";

        /// <summary>
        /// Values of the four iMultiAuto keys read in SetMulticast.
        /// </summary>
        private const string MULTICAST_AUTO_SETTING_OFF = "0";
        private const string MULTICAST_AUTO_SETTING_ON = "1";
        private const string MULTICAST_AUTO_SETTING_ON_IMAGE = "2";
        private const string MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";

        /// <summary>
        /// Values of the aEnc key.
        /// </summary>
        private const string AUDIO_CODEC_G726 = "0";
        private const string AUDIO_CODEC_G711 = "1";

        #endregion

        #region ICgiRetAnalyzerメンバ

        /// <summary>
        /// レスポンスを解析する
        /// </summary>
        /// <param name="cgi"></param>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            APLog.Print("CapabilityCamera",
                APLog.LogLevel.INFO,
                "LogOnCgiRetAnalyzer.Analyze()");

            // Starts as NG, so any path that assigns nothing reports NG. Such paths include an
            // empty body, a missing ImageFormat and a missing sDelivery.
            LogOnInfo logOnInfo = new LogOnInfo();

            logOnInfo.Result = LogOnResult.NG;

            //LogOnのCGIが正常に送信できた場合
            if (HttpStatusCode.OK == statusCode)
            {
                // A 200 response with a null or empty body skips parsing and stays NG.
                if (!string.IsNullOrEmpty(cgi))
                {
                    //カメラの動画配信方式判定用に、“より配信方式に近いテキスト文字列”を作る。
                    string clearString = ClearHtmlTag(cgi);
                    // SplitString throws ArgumentException if a key repeats in the body, and that
                    // exception leaves Analyze.
                    Dictionary<string, string> dic = SplitString(clearString);

                    //UIDを取得できた場合
                    if (dic.ContainsKey("UID"))
                    {
                        // The builders store the raw UID string, so "007" is kept as "007" even
                        // though it parses as 7. int.Parse throws FormatException on non-numeric
                        // text.
                        string uid = dic["UID"];
                        int _uid = int.Parse(uid);

                        //UIDは0以上の正の値なら正常なログオン
                        if (0 <= _uid)
                        {
                            //jpegかmpeg4かを判定する
                            if (dic.ContainsKey("ImageFormat"))
                            {
                                // An ImageFormat key is required. Without it the result stays NG
                                // even when the UID is valid.
                                switch (dic["ImageFormat"])
                                {
                                    //mpeg4配信の場合、同時配信分以外のmulticast情報を入手
                                    case Mpeg4:
                                    case Mpeg4_2:
                                    case h264:
                                    case h264_2:
                                        // For streaming formats, a missing sDelivery key also
                                        // leaves the result at NG.
                                        if (dic.ContainsKey("sDelivery"))
                                        {
                                            switch (dic["sDelivery"])
                                            {
                                                case Multicast:
                                                    // Each builder returns a fresh LogOnInfo, which
                                                    // replaces the default object.
                                                    logOnInfo = SetMulticast(dic, uid);
                                                    break;

                                                case ManualUnicast:
                                                    logOnInfo = SetManualUnicast(dic, uid);
                                                    break;

                                                case AutoUnicast:
                                                    logOnInfo = SetAutoUnicast(dic, uid);
                                                    break;

                                                default:
                                                    logOnInfo.Result = LogOnResult.NG;
                                                    break;
                                            }
                                        }
                                        break;

                                    //jpeg配信の場合
                                    case Jpeg:
                                        logOnInfo = SetJpeg(dic, uid);
                                        break;

                                    default:
                                        logOnInfo.Result = LogOnResult.NG;
                                        break;
                                }
                            }
                        }
                        //負の値なら異常ログオン
                        else
                        {
                            // Negative UIDs are error codes. -1, -2 and -3 each map to a specific
                            // result, and any other value, for example -5, gives NG.
                            switch (_uid)
                            {
                                //ユーザー数超過
                                case -1:
                                    logOnInfo.Result = LogOnResult.UserExcess;
                                    break;

                                //ストリーム促進エラー
                                case -2:
                                    logOnInfo.Result = LogOnResult.StreamTypeMismatchError;
                                    break;

                                //ストリーム配信停止エラー
                                case -3:
                                    logOnInfo.Result = LogOnResult.StreamTypeOffError;
                                    break;

                                default:
                                    logOnInfo.Result = LogOnResult.NG;
                                    break;
                            }

                        }
                    }
                    else
                    {
                        // A response with no UID line is reported as too many users, not as NG.
                        logOnInfo.Result = LogOnResult.UserExcess;
                    }
                }
            }

            //ログオン認証エラーの場合
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                // HTTP 401 is the only status other than 200 that has its own result. For example,
                // 404 or 500 give NG.
                logOnInfo.Result = LogOnResult.UserAttestationError;
            }
            //それ以外
            else
            {
                logOnInfo.Result = LogOnResult.NG;
            }

            return logOnInfo;
        }

        #endregion

        /// <summary>
        /// マルチキャストの情報をセットする
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CapabilityCamera",
                APLog.LogLevel.INFO,
                "LogOnCgiRetAnalyzer.SetMulticast()");

            LogOnInfo logOnInfo = new LogOnInfo();

            // Stays NG unless all four address parts and iMultiPort are present. A partial address
            // returns NG with no fields set.
            logOnInfo.Result = LogOnResult.NG;

            StringBuilder strAdd = new StringBuilder();
            if (dic.ContainsKey("iMultiAdd1"))
            {
                strAdd.Append(dic["iMultiAdd1"]);
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    strAdd.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        strAdd.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            strAdd.Append("." + dic["iMultiAdd4"]);
                            if (dic.ContainsKey("iMultiPort"))
                            {
                                // int.Parse throws if the port is not numeric.
                                logOnInfo.UdpPort = int.Parse(dic["iMultiPort"]);
                                logOnInfo.MulticastAddress = strAdd.ToString();
                                logOnInfo.Delivery = Delivery.Multicast;
                                logOnInfo.Uid = uid;
                                logOnInfo.Result = LogOnResult.Ok;

                                //Multi自動設定_MPEG-4_1 (拡張CGIパラメータ)
                                if (dic.ContainsKey("iMultiAuto"))
                                {
                                    // Each of the four auto-setting keys is read independently of
                                    // the others. An unmatched value becomes
                                    // MultiAutoSetting.None.
                                    logOnInfo.MultiAutoSettingMode_Mpeg_1 = SetMulticastAutoSetting(dic["iMultiAuto"]);
                                }
                                //Multi自動設定_MPEG-4_2 (拡張CGIパラメータ)
                                if (dic.ContainsKey("iMultiAuto_mpeg_2"))
                                {
                                    logOnInfo.MultiAutoSettingMode_Mpeg_2 = SetMulticastAutoSetting(dic["iMultiAuto_mpeg_2"]);
                                }
                                //Multi自動設定_H.264_1 (拡張CGIパラメータ)
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_1 = SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }
                                //Multi自動設定_H.264_2 (拡張CGIパラメータ)
                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_2 = SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }

                                // Audio keys form a chain in which each key is read only when the
                                // previous one exists. For example, a missing aBitrate skips the
                                // interval, audio port and output settings.
                                if (dic.ContainsKey("aEnable"))
                                {
                                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);

                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            logOnInfo.InInterval = int.Parse(dic["aInterval"]);
                                            // The audio port is the video port plus 1000, so 50000
                                            // gives 51000. It is set only when aInterval is
                                            // present.
                                            logOnInfo.AudioUdpPort = logOnInfo.UdpPort + 1000;

                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                logOnInfo.OutInterval = int.Parse(dic["aOutInterval"]);

                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    logOnInfo.OutPort = int.Parse(dic["aOutPort"]);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The codec is read whether or not aEnable is present, but only
                                // after a complete address and port.
                                if (dic.ContainsKey("aEnc"))
                                {
                                    logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
                                }
                            }
                        }
                    }
                }
            }
            return logOnInfo;
        }

        /// <summary>
        /// マニュアルUnicastの情報をセットする
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CapabilityCamera",
                APLog.LogLevel.INFO,
                "LogOnCgiRetAnalyzer.SetManualUnicast()");

            LogOnInfo logOnInfo = new LogOnInfo();

            // Without iUniPort, the result is NG with no other fields set.
            logOnInfo.Result = LogOnResult.NG;

            //マニュアルUnicastの場合
            if (dic.ContainsKey("iUniPort"))
            {
                // For manual unicast, the video port comes from the response.
                logOnInfo.UdpPort = int.Parse(dic["iUniPort"]);
                logOnInfo.Delivery = Delivery.ManualUnicast;
                logOnInfo.Uid = uid;
                logOnInfo.Result = LogOnResult.Ok;

                // Uses the same chained audio reading as multicast. The differences are that the
                // audio port comes from aInPort and is read only after aInterval.
                if (dic.ContainsKey("aEnable"))
                {
                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);

                    if (dic.ContainsKey("aBitrate"))
                    {
                        logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                        if (dic.ContainsKey("aInterval"))
                        {
                            logOnInfo.InInterval = int.Parse(dic["aInterval"]);

                            if (dic.ContainsKey("aInPort"))
                            {
                                logOnInfo.AudioUdpPort = int.Parse(dic["aInPort"]);

                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    logOnInfo.OutInterval = int.Parse(dic["aOutInterval"]);

                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        logOnInfo.OutPort = int.Parse(dic["aOutPort"]);
                                    }
                                }
                            }
                        }
                    }
                }
                // The codec is read independently of the audio chain.
                if (dic.ContainsKey("aEnc"))
                {
                    logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
                }
            }
            return logOnInfo;
        }

        /// <summary>
        /// 自動Unicastの情報をセットする
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CapabilityCamera",
                APLog.LogLevel.INFO,
                "LogOnCgiRetAnalyzer.SetAutoUnicast()");

            LogOnInfo logOnInfo = new LogOnInfo();

            logOnInfo.Result = LogOnResult.NG;

            // The video port is chosen locally by RandomUdpPort, not read from the response.
            int udpPort = RandomUdpPort.NextPortNumber();
            logOnInfo.UdpPort = udpPort;

            logOnInfo.Delivery = Delivery.AutoUnicast;
            logOnInfo.Uid = uid;
            // The result is Ok whatever keys the response holds, because no key is required on
            // this path.
            logOnInfo.Result = LogOnResult.Ok;

            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                // Places the audio port one range width, taken from the two constants, above the
                // video port. With a minimum of 10000, a maximum of 20000 and video port 12345,
                // the audio port is 22345. Unlike multicast, it is set as soon as aEnable exists.
                logOnInfo.AudioUdpPort = logOnInfo.UdpPort + (ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"));

                // Chained as in the other builders. There is no aInPort key here because the audio
                // port is computed.
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = int.Parse(dic["aInterval"]);

                        if (dic.ContainsKey("aOutInterval"))
                        {
                            logOnInfo.OutInterval = int.Parse(dic["aOutInterval"]);

                            if (dic.ContainsKey("aOutPort"))
                            {
                                logOnInfo.OutPort = int.Parse(dic["aOutPort"]);
                            }
                        }
                    }
                }
            }
            if (dic.ContainsKey("aEnc"))
            {
                logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
            }
            return logOnInfo;
        }

        /// <summary>
        /// Jpegの情報をセットする
        /// UdpPortの設定は不要(コネクション張る必要ない）
        /// UIDが不要（CGI引数にUIDいらない)
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CapabilityCamera",
                APLog.LogLevel.INFO,
                "LogOnCgiRetAnalyzer.SetJpeg()");

            LogOnInfo logOnInfo = new LogOnInfo();

            logOnInfo.Result = LogOnResult.NG;
            // A JPEG log-on ends Ok whatever keys follow and sets no UdpPort.
            logOnInfo.Delivery = Delivery.DualJpeg;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;

            if (dic.ContainsKey("ImageCaptureMode"))
            {
                // An unmatched capture mode leaves ImageCaptureMode at its default value.
                switch (dic["ImageCaptureMode"])
                {
                    case IMAGE_CAPTURE_MODE_13:
                    case IMAGE_CAPTURE_MODE_13_SD:
                        logOnInfo.ImageCaptureMode = ImageCapture.Mode13;
                        break;
                    case IMAGE_CAPTURE_MODE_30:
                    case IMAGE_CAPTURE_MODE_30_SD:
                        logOnInfo.ImageCaptureMode = ImageCapture.Mode3;
                        break;
                    default:
                        break;
                }
            }

            // The audio chain matches manual unicast, with aInPort giving the audio port.
            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);

                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = int.Parse(dic["aInterval"]);

                        if (dic.ContainsKey("aInPort"))
                        {
                            logOnInfo.AudioUdpPort = int.Parse(dic["aInPort"]);

                            if (dic.ContainsKey("aOutInterval"))
                            {
                                logOnInfo.OutInterval = int.Parse(dic["aOutInterval"]);

                                if (dic.ContainsKey("aOutPort"))
                                {
                                    logOnInfo.OutPort = int.Parse(dic["aOutPort"]);
                                }
                            }
                        }
                    }
                }
            }
            if (dic.ContainsKey("aEnc"))
            {
                logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
            }
            return logOnInfo;
        }

        //string型CGIレスポンスの解析に不要なHTMLタグのみを削除する
        private static string ClearHtmlTag(string html)
        {
            //<script>～</script>を除去する
            Regex reg1 = new Regex("<(no)?script.*?script>",
                                   RegexOptions.IgnoreCase | RegexOptions.Singleline);

            //<～>を除去する
            Regex reg2 = new Regex("<.*?>", RegexOptions.Singleline);

            // Script and noscript blocks are removed first, together with their content. This
            // keeps their inner text from surviving when the second pattern strips bare tags. For
            // example, "<b>UID=5</b>" becomes "UID=5".
            string ret = reg1.Replace(html, "");
            ret = reg2.Replace(ret, "");

            return ret;
        }

        //dictionaryにCGIレスポンスを分割して入れる
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> cgiRetDic = new Dictionary<string, string>();

            string[] strLine;
            string[] strWord;
            // Lines are split on LF or CRLF and empty lines are dropped. Trim later removes
            // leftover whitespace from keys and values.
            string[] sep1 = { "\n", "\r\n" };
            string[] sep2 = { "=" };

            //[改行]と[\n]で分割して、配列へ格納する。
            strLine = cgiRetStr.Split(sep1, StringSplitOptions.RemoveEmptyEntries);

            // "UID=3" gives key UID and value 3. "key=" yields one part and is skipped. "a=b=c"
            // keeps only b as the value.
            foreach (var item in strLine)
            {
                //[=]で分割して、配列へ格納する。
                strWord = item.Split(sep2, StringSplitOptions.RemoveEmptyEntries);

                //dictionaryにキー、バリューを格納していく
                if (2 <= strWord.Length)
                {
                    // Dictionary.Add throws on a repeated key, so a duplicated line aborts the
                    // whole parse.
                    cgiRetDic.Add(strWord[0].Trim(), strWord[1].Trim());
                }
            }

            return cgiRetDic;
        }

        /// <summary>
        /// Maps an iMultiAuto code to its enum value. Any unmatched value, including null, gives
        /// None.
        /// </summary>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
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
            return MultiAutoSetting.None;
        }

        /// <summary>
        /// "0" and any unlisted value both give None.
        /// </summary>
        private static AudioMode SetAudioMode(string info)
        {
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.None;
                case AUDIO_IN_1:
                case AUDIO_IN_IN:
                    return AudioMode.In;
                case AUDIO_OUT:
                    return AudioMode.Out;
                case AUDIO_INOUT:
                    return AudioMode.InOut;
                case AUDIO_INTERACTIVE:
                    return AudioMode.Interactive;
                default:
                    return AudioMode.None;
            }
        }

        //8kbps=>1
        //32kbps=>0
        private static int SetAudioBitrate(int bitrate)
        {
            // Only exactly 32 maps to 0. Every other value, such as 8 or 64, maps to 1.
            return bitrate == 32 ? 0 : 1;
        }

        //G726=>0
        //G711=>1
        private static AudioCodecType SetAudioCodec(string codec)
        {
            // Unlisted codes give None.
            switch (codec)
            {
                case AUDIO_CODEC_G726:
                    return AudioCodecType.G726;
                case AUDIO_CODEC_G711:
                    return AudioCodecType.G711;
                default:
                    return AudioCodecType.None;
            }
        }
    }

    /// <summary>
    /// LogOnCGIレスポンス解析クラス（自前のLogOnInfoを持つ機種向け）
    /// 解析は上のクラスで行い、結果を同名のプロパティへ写す（列挙値は名前で写す）。
    /// </summary>
    /// <typeparam name="TLogOnInfo">機種のLogOnInfo</typeparam>
    public class LogOnCgiRetAnalyzer<TLogOnInfo> : ICgiRetAnalyzer where TLogOnInfo : new()
    {
        /// <summary>
        /// レスポンスを解析する
        /// </summary>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            // Parsing is delegated to the non-generic analyzer, whose Analyze returns a LogOnInfo.
            object logOnInfo = new LogOnCgiRetAnalyzer().Analyze(cgi, statusCode);
            TLogOnInfo result = new TLogOnInfo();
            // GetProperties lists public properties of the target type. Target properties with no
            // same-named LogOnInfo property keep their default values.
            foreach (System.Reflection.PropertyInfo to in typeof(TLogOnInfo).GetProperties())
            {
                System.Reflection.PropertyInfo from = typeof(LogOnInfo).GetProperty(to.Name);
                if (from != null)
                {
                    object value = from.GetValue(logOnInfo, null);
                    // Enum values are converted by name, so LogOnResult.Ok becomes the target enum
                    // member named Ok. Enum.Parse throws ArgumentException if the target enum
                    // lacks that name.
                    to.SetValue(result, to.PropertyType.IsEnum ? Enum.Parse(to.PropertyType, value.ToString()) : value, null);
                }
            }
            // Returned as object to fit the interface. Callers cast it to TLogOnInfo.
            return result;
        }
    }
}
