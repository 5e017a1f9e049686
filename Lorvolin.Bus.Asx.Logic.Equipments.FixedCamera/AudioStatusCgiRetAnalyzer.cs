/*
 * Turns the body of the camera's audio status CGI reply into a CameraAudioInfo. Analyze parses
 * only when the HTTP status is OK and the body is non-empty. It first strips script blocks and
 * markup with ClearHtmlTag. It then splits the remaining text into key=value pairs with
 * SplitString and maps the aEnable, aOutUID and aOutStatus entries onto the result. Every other
 * reply comes back with Result still Unknown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 音声ステータスCGI応答情報
    /// </summary>
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// CGI応答のアナライズ処理
        /// </summary>
        /// <param name="cgi">カメラの応答</param>
        /// <param name="statusCode">アクセス結果</param>
        /// <returns>解析後の音声ステータス情報</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusCgiRetAnalyzer.Analyze()");

            //返却用クラス作成
            CameraAudioInfo audioInfo = new CameraAudioInfo();
            // Unknown is what the caller gets for a non-OK status, an empty body, or a body with
            // no aEnable line.
            audioInfo.Result = CameraAudioResult.Unknown;

            //カメラのレスポンスコードが200(正常)かつ、戻り値があったらParse処理を実行する
            if (HttpStatusCode.OK == statusCode && !String.IsNullOrEmpty(cgi))
            {
                string clearedCgi = ClearHtmlTag(cgi);

                // Example: a cleaned body of aEnable=inout, aOutUID=U1 and aOutStatus=on on three
                // lines yields AudioMode InOutHalf, Result OK, OutUid U1 and OutStatus ON.
                Dictionary<string, string> response = SplitString(clearedCgi);

                //格納すべきKeyが存在した、格納する
                if (response.ContainsKey("aEnable"))
                {
                    switch (response["aEnable"])
                    {
                        case "0":
                            audioInfo.AudioMode = AudioMode.Off;
                            break;
                        case "1":
                        // Both "1" and "in" are read as input-only.
                        case "in":
                            audioInfo.AudioMode = AudioMode.In;
                            break;
                        case "out":
                            audioInfo.AudioMode = AudioMode.Out;
                            break;
                        case "inout":
                            audioInfo.AudioMode = AudioMode.InOutHalf;
                            break;
                        case "inout_full":
                            audioInfo.AudioMode = AudioMode.InOutFull;
                            break;
                    }

                    // Result becomes OK whenever aEnable is present, even when its value matched
                    // no case above; AudioMode then keeps the CameraAudioInfo default.
                    audioInfo.Result = CameraAudioResult.OK;

                    //CGI結果が正常の場合のみ、他の項目を取得
                    if (response.ContainsKey("aOutUID"))
                    {
                        // aOutStatus is read only inside this branch, so without an aOutUID line
                        // both OutUid and OutStatus keep their defaults.
                        audioInfo.OutUid = response["aOutUID"];

                        //CGI結果が正常の場合のみ、他の項目を取得
                        if (response.ContainsKey("aOutStatus"))
                        {
                            switch (response["aOutStatus"])
                            {
                                case "on":
                                    audioInfo.OutStatus = OutStatus.ON;
                                    break;
                                case "off":
                                    audioInfo.OutStatus = OutStatus.OFF;
                                    break;
                                // Values other than on and off leave OutStatus at its default.
                                default:
                                    break;
                            }
                        }
                    }
                }

            }
            return audioInfo;
        }

        /// <summary>
        /// 応答メッセージに含まれるhtmlタグを削除するメソッド
        /// </summary>
        /// <param name="html">カメラからの応答</param>
        /// <returns>clear済みの文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            string str;
            // Removes whole script and noscript blocks, content included, ignoring case. It
            // matches lazily up to the first text ending in script>. Singleline lets a block span
            // several lines.
            Regex regex = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Runs second, on what the first pattern left. It drops any remaining tag but keeps
            // the text between tags. Example: <body>aEnable=1<br>\n</body> becomes aEnable=1\n.
            Regex regex2 = new Regex("<.*?>", RegexOptions.Singleline);
            str = regex.Replace(html, "");
            return regex2.Replace(str, "");
        }

        /// <summary>
        /// 渡された文字列をparseし、Dictionaryに格納するメソッド
        /// </summary>
        /// <param name="cgiRetStr">カメラからの応答</param>
        /// <returns>Dictionaryに格納された結果</returns>
        private static Dictionary<string,string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> dicRet = new Dictionary<string, string>();

            // 行で分解
            string[] retLines = { "\n", "\r\n" };
            
            // Empty lines are dropped. A stray \r left on a line is removed by the Trim calls
            // below.
            string[] retStrArr = cgiRetStr.Split(retLines, StringSplitOptions.RemoveEmptyEntries);

            // イコールで分解
            string[] separatorArr = { "=" };

            foreach (string retStr in retStrArr)
            {
                // With RemoveEmptyEntries, a=b=c gives three parts of which only a and b are used,
                // and key= gives one part and is skipped.
                string[] aStrings = retStr.Split(separatorArr, StringSplitOptions.RemoveEmptyEntries);

                // 要素が1つの場合は処理しない
                if (aStrings.Length < 2)
                {
                    continue;
                }

                // Add throws ArgumentException when the same key appears on two lines, and that
                // exception leaves Analyze.
                dicRet.Add(aStrings[0].Trim(), aStrings[1].Trim());
            }

            return dicRet;
        }
    }
}
