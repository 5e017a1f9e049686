/*
 * Turns the body of an Nt304 audio status CGI response into a CameraAudioInfo. Analyze first
 * strips HTML markup with ClearHtmlTag, then SplitString breaks the text into key=value pairs.
 * Analyze then reads the aEnable, aOutUID and aOutStatus keys from that map in nested order. The
 * result stays Error unless the HTTP status is OK, the body is non-empty and aEnable is present.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        //------------------------------------------------------------
        // Nt304のCGI戻り値を音声情報クラスへ変換する
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                 "AudioStatusCgiRetAnalyzer.Analyze()");
            // Result starts as Error and only becomes Success once aEnable is found. A non-OK
            // status, a null or empty body, or a body without aEnable therefore all return Error
            // with the other fields untouched.
            CameraAudioInfo retInfo = new CameraAudioInfo();
            retInfo.Result = CameraAudioResult.Error;
            if (HttpStatusCode.OK == statusCode && !string.IsNullOrEmpty(cgi))
            {
                // 不要なタグを削除してからCGIの戻り値を分解する
                string clearCgi = ClearHtmlTag(cgi);
                Dictionary<string, string> cgiMap = SplitString(clearCgi);

                // 音声モードを取得
                if (cgiMap.ContainsKey("aEnable"))
                {
                    // Matching is exact and case-sensitive. An unrecognized value such as "IN"
                    // leaves AudioMode as CameraAudioInfo set it, yet Result below still becomes
                    // Success.
                    switch (cgiMap["aEnable"])
                    {
                        case "0":
                            retInfo.AudioMode = AudioMode.None;
                            break;
                        case "1":
                        case "in": 
                            retInfo.AudioMode = AudioMode.In;
                            break;
                        case "out":
                            retInfo.AudioMode = AudioMode.Out;
                            break;
                        case "inout":
                            retInfo.AudioMode = AudioMode.InOut;
                            break;
                        case "inouta":
                        case "inout_full":
                            retInfo.AudioMode = AudioMode.InOutFull;
                            break;
                        default:
                            break;
                    }

                    retInfo.Result = CameraAudioResult.Success;

                    // 出力装置UID/デバイスIDを取得
                    if (cgiMap.ContainsKey("aOutUID"))
                    {
                        retInfo.OutUid = cgiMap["aOutUID"];

                        // 出力ステータスを取得
                        if (cgiMap.ContainsKey("aOutStatus"))
                        {
                            switch (cgiMap["aOutStatus"])
                            {
                                case "on":
                                    retInfo.OutStatus = OutStatus.On;
                                    break;
                                case "off":
                                    retInfo.OutStatus = OutStatus.Off;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return retInfo;
        }

        /// <summary>
        /// HTML余計なタグを削除する
        /// </summary>
        /// <param name="html">解析対象となる文字列</param>
        /// <returns>解析後の文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed whole, content included, before the generic
            // tag pattern runs; otherwise only their tags would go and the script text, which may
            // contain '=', would be split into pairs. Both patterns are lazy and Singleline, so a
            // tag spanning lines is removed; for example "<b>aEnable=in</b>" becomes "aEnable=in".
            Regex reTag1 = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex reTag2 = new Regex("<.*?>", RegexOptions.Singleline);
            string result;
            result = reTag1.Replace(html, "");
            result = reTag2.Replace(result, "");
            return result;
        }

        /// <summary>
        /// cgiを行ごとに分割、その後"="で分割
        /// </summary>
        /// <param name="cgiRetStr">処理対象の文字列</param>
        /// <returns>結果(Dictionaryに格納して返す)</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> allinfo = new Dictionary<string, string>();
            string[] split_delemitter1 = { "\n", "\r\n" }; //1行ごとに分割する
            string[] split_delemitter2 = { "=" };          //行ごとに"="を区切り文字として分割
            
            // 行でデリミタ分割
            string[] firstRet = cgiRetStr.Split(split_delemitter1, StringSplitOptions.RemoveEmptyEntries);

            // デリミタ分割した文字列をさらに"="で分割をし、
            // Dictionaryに格納する
            foreach (String oneInfo in firstRet)
            {
                // Empty pieces are dropped, so "aOutUID=" yields one piece and is skipped, while
                // "a=b=c" yields three and only "b" is kept as the value.
                String[] secondRet=oneInfo.Split(split_delemitter2,StringSplitOptions.RemoveEmptyEntries);
                
                if (secondRet.Length >= 2)
                {
                    // Keys and values are trimmed, and a key that appears on two lines makes
                    // Dictionary.Add throw ArgumentException, which propagates out of Analyze.
                    allinfo.Add(secondRet[0].Trim(), secondRet[1].Trim());
                }
            }

            return allinfo;
        }
    }
}
