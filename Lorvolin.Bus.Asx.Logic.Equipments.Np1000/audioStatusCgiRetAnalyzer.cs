/*
 * Turns the HTTP response of the camera's audio-status CGI into a CameraAudioInfo. The body has
 * its script blocks and tags removed, is split into lines, and each "key=value" line is stored in
 * a dictionary. The keys aEnable, aOutUID and aOutStatus then set the audio mode, the UID sending
 * output and its push state.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// AudioStatusCGI返却値解析クラス
    /// </summary>
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
		/// <summary>
		/// AudioStatusCGIの解析
		/// </summary>
		/// <param name="cgi">応答文字列</param>
        /// <param name="statusCode">CGIレスポンス</param>
		/// <returns>AudioStatusCGIの解析結果</returns>
        public Object Analyze(string cgi, HttpStatusCode statusCode)
        {
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "AudioStatusCgiRetAnalyzer.Analyze()");

            CameraAudioInfo info = new CameraAudioInfo();

            // Stays NG for a non-200 status, an empty body, or a body without aEnable.
            info.Result = CameraAudioResult.NG;

            // A null or empty body is rejected here, so the helper methods always receive text.
            if (HttpStatusCode.OK == statusCode && !String.IsNullOrEmpty(cgi))
            {
                // HTMLタグの除去
                string str = ClearHtmlTag(cgi);

                // 行分解・要素分解
                Dictionary<string, string> dic = SplitString(str);

                // 比較
                if (dic.ContainsKey("aEnable"))
                {
                    // Both "0" and "1" are accepted, alongside the word forms. Any other value
                    // leaves AudioMode as the new CameraAudioInfo had it, yet the result is still
                    // OK.
                    switch (dic["aEnable"])
                    {
                        case "0":
                            info.AudioMode = AudioMode.Disable;
                            break;

                        case "1":
                        case "in":
                            info.AudioMode = AudioMode.In;
                            break;

                        case "out":
                            info.AudioMode = AudioMode.Out;
                            break;

                        case "inout":
                            info.AudioMode = AudioMode.BidirectionalHalf;
                            break;

                        case "inout_full":
                            info.AudioMode = AudioMode.BidirectionalFull;
                            break;
                    }

                    info.Result = CameraAudioResult.OK;

                    // 配信中UIDのチェック
                    if (dic.ContainsKey("aOutUID"))
                    {
                        // aOutStatus is read only when aOutUID is present; "on" maps to Push and
                        // "off" to Release, and other values leave OutStatus unset.
                        info.OutUid = dic["aOutUID"];

                        // PUSH状態のチェック
                        if (dic.ContainsKey("aOutStatus"))
                        {
                            switch (dic["aOutStatus"])
                            {
                                case "on":
									info.OutStatus = OutStatus.Push;
                                    break;

                                case "off":
									info.OutStatus = OutStatus.Release;
                                    break;
                            }
                        }
                    }
                }

            }

            return info;
        }

        /// <summary>
        /// HTMLタグの除去
        /// </summary>
        /// <param name="html">処理対象文字列</param>
        /// <returns>処理後文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            string str = null;

            // The lazy match removes each <script>…</script> or <noscript>…</noscript> block,
            // content included, up to its first closing "script>"; the casing of the tags does not
            // matter.
            Regex rx1 = new Regex("<(no)?script.*?script>",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Strips every remaining tag, even across line breaks, but keeps the text between
            // tags, so "<p>aEnable=in</p>" becomes "aEnable=in".
            Regex rx2 = new Regex("<.*?>",
                RegexOptions.Singleline);

            // scriptタグ除去
            str = rx1.Replace(html, "");

            // その他タグ(Metaタグ,HTMLタグ,divタグなど)除去
            str = rx2.Replace(str, "");

            return str;
        }

        /// <summary>
        /// 行分解・要素分解
        /// </summary>
        /// <param name="cgiRetStr">処理対象文字列</param>
        /// <returns>処理後文字列</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // 改行コードで行の分解
            string[] strLine = { "\n", "\r\n" };
            // Splits on both Unix and Windows line endings and drops blank lines.
            string[] line = cgiRetStr.Split(strLine, StringSplitOptions.RemoveEmptyEntries);

            string[] strEqual = { "=" };

            // イコール記号で各要素に分解
            foreach (string tmpStr in line)
            {
                // With empty entries removed, "a=b=c" yields a and b (c is ignored), "a==b" still
                // yields a and b, and "=b" or "a=" yields fewer than two parts and is skipped.
                string[] tmpLine = tmpStr.Split(strEqual, StringSplitOptions.RemoveEmptyEntries);

                // 要素が2以上の場合は分解可能のため、
                // ディクショナリに要素保存する
                if (tmpLine.Length >= 2)
                {
                    // Dictionary.Add throws ArgumentException if the same trimmed key appears on
                    // two lines.
                    dic.Add(tmpLine[0].Trim(), tmpLine[1].Trim());
                }
            }

            return dic;
        }
    }
}
