/*
 * Turns the HTTP response of the SelviBex log-on CGI into a LogOnInfo. Analyze starts from NG and
 * upgrades to Ok only for a 200 response whose text, after ClearHtmlTag strips script blocks and
 * tags, contains a UID line that SplitString turns into a key/value pair with a non-negative
 * integer value. A 401 maps to UserAttestationError, and every other status stays NG.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// ログオンCGI結果解析クラス.
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// ログオンCGI結果解析.
        /// </summary>
        /// <param name="cgi">Cgi文字列.</param>
        /// <param name="statusCode">HTTPステータスコード.</param>
        /// <returns>ログオン情報.</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            // Example: a 200 response with body "<html><body>UID=12\n</body></html>" becomes
            // "UID=12\n", then the pair UID/12, and the result is Ok with Uid "12".
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG,
                       "LogOnCgiRetAnalyzer.Analyze()");

            LogOnInfo logOnInfo = new LogOnInfo();
            // Every path that does not reach Ok keeps this NG value unless the status is 401.
            logOnInfo.Result = LogOnResult.NG;

            // HTTP OK
            if (HttpStatusCode.OK == statusCode)
            {
                // A 200 response with an empty or null body stays NG and leaves Uid at its
                // default.
                if (!string.IsNullOrEmpty(cgi))
                {
                    // HTML TAGクリア
                    string cgiStr = ClearHtmlTag(cgi);

                    // UID取得
                    Dictionary<string, string> hashtable = SplitString(cgiStr);
                    // A missing UID key falls through to NG with an empty Uid.
                    if (hashtable.ContainsKey("UID"))
                    {
                        // 正常
                        string uidStr = hashtable["UID"];
                        // int.Parse throws on a value that is not an integer or that overflows
                        // Int32, and the exception leaves Analyze. The parsed number is used only
                        // for the sign check.
                        int uid = int.Parse(uidStr, CultureInfo.CurrentCulture);
                        // A negative UID, such as "-1", is treated as a failed log-on.
                        if (uid >= 0)
                        {
                            logOnInfo.Result = LogOnResult.Ok;
                            // The original string is stored, not the parsed number, so formatting
                            // such as "007" stays as sent.
                            logOnInfo.Uid = uidStr;
                            return logOnInfo;
                        }
                    }

                    // 異常
                    logOnInfo.Uid = string.Empty;
                    // Uid is cleared so callers never get a half-read value with an NG result.
                    logOnInfo.Result = LogOnResult.NG;
                }
            }
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                // HttpStatusCode.Unauthorized
                logOnInfo.Result = LogOnResult.UserAttestationError;
            }

            // Reached for an empty 200 body, for 401, and for any other status code.
            return logOnInfo;
        }

        /// <summary>
        /// HTML TAG除去処理.
        /// </summary>
        /// <param name="html">HTML文字列.</param>
        /// <returns>HTML TAG除去結果.</returns>
        private static string ClearHtmlTag(string html)
        {
            // Tags are removed in two passes, and the order of the passes matters.
            string result;

            // ScriptタグをClear
            Regex s = new Regex(
                "<(no)?script.*?script>",
                RegexOptions.Singleline | RegexOptions.IgnoreCase);

            // HTMLタグをClear
            Regex h = new Regex("<.*?>", RegexOptions.Singleline);

            // Whole script and noscript blocks go first, including their content; the tag pass
            // alone would leave the script text behind, where a stray "key=value" line could be
            // read.
            result = s.Replace(html, string.Empty);
            // The lazy match with Singleline removes each tag separately, including tags that span
            // lines, and keeps the text between tags.
            result = h.Replace(result, string.Empty);

            return result;
        }

        /// <summary>
        /// HTML結果文字列分割処理.
        /// </summary>
        /// <param name="cgiRetStr">HTML結果文字列.</param>
        /// <returns>HTML結果分割情報.</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            // Lines are keyed by the text before the first "=".
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // Any "\r" left on a line is removed by the Trim calls below.
            string[] listTagSeparator = { "\n", "\r\n" };

            // 行区切り用
            string[] rowSeparator = { "=" };

            // 文字列を行区切り
            string[] contents = cgiRetStr.Split(
                listTagSeparator,
                StringSplitOptions.RemoveEmptyEntries);

            // Blank lines have already been dropped by RemoveEmptyEntries.
            foreach (string content in contents)
            {
                // =の前後で分割
                string[] rowContents = content.Split(
                    rowSeparator,
                    StringSplitOptions.RemoveEmptyEntries);

                // =が存在しない場合は無視する
                if (rowContents.Length >= 2)
                {
                    // Dictionary.Add throws if the same key appears on two lines. For "A=B=C" the
                    // value is "B", and "UID=" or "=5" leave only one part and are skipped.
                    ret.Add(rowContents[0].Trim(), rowContents[1].Trim());
                }
            }

            // An empty result makes Analyze report NG.
            return ret;
        }
    }
}
