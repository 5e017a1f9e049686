/*
 * Parses a recorder's CGI response into a TerminalInfoData holding up to 32 numbered two-digit
 * values, taken from the parenthesised list after the CAM_TBL marker. Every early exit returns
 * NgReceivedCgiError with an empty list, and Success is set only when at least one two-digit match
 * exists.
 */
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// raveeのcam_tbl.契約番号列挙のCGI結果を解析するクラス。
    /// </summary>
    public class TerminalInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzerメンバ

        /// <summary>
        /// CGI結果を解析する。
        /// </summary>
        /// <param name="cgi">CGI結果</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <returns>解析結果のTerminalInfoDataオブジェクト。</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.NgReceivedCgiError;
            Collection<TerminalInfoItem> infoList = new Collection<TerminalInfoItem>();

            // CGIが正常に取得できていなかったら返しちゃう
            if (statusCode != System.Net.HttpStatusCode.OK)
            {
                return new TerminalInfoData(result, infoList);
            }

            // 契約番号列挙部分のみ抽出
            int index = cgi.IndexOf("CAM_TBL");
            // A marker found at position 0 is rejected the same way as a missing one.
            if (index <= 0)
            {
                return new TerminalInfoData(result, infoList);
            }

            int numIndex = cgi.IndexOf("(", index);
            if (numIndex < 0)
            {
                return new TerminalInfoData(result, infoList);
            }

            // IndexOf returns -1 when no closing ');' follows, which makes the check below true.
            int endIndex = cgi.IndexOf(");", numIndex);
            if (numIndex >= endIndex)
            {
                return new TerminalInfoData(result, infoList);
            }

            // Takes the text strictly between the parentheses, e.g. '(01,23,45);' gives
            // '01,23,45'.
            string numCgi = cgi.Substring(numIndex + 1, (endIndex - numIndex - 1));

            // 数値抜き出し
            Regex regex = new Regex("[0-9][0-9]", RegexOptions.IgnoreCase);
            // Matches are non-overlapping digit pairs, so '123' yields only '12' and '1234' yields
            // '12' and '34'.
            MatchCollection matches = regex.Matches(numCgi);
            if(matches.Count <= 0)
            {
                return new TerminalInfoData(result, infoList);
            }

            result = CatalogInfoCallCgiResult.Success;
            // Matches past the 32nd are ignored, and item numbers are 1-based, so the first pair
            // becomes item 1.
            for (int i = 0; (i < 32) && (i < matches.Count); i++)
            {
                ulong number;
                if (ulong.TryParse(matches[i].Value, out number))
                {
                    TerminalInfoItem item = new TerminalInfoItem(i + 1, number);
                    infoList.Add(item);
                }
                else
                {
                    // Items already added stay in the list even though the result reverts to the
                    // error value.
                    result = CatalogInfoCallCgiResult.NgReceivedCgiError;
                    break;
                }
            }

            return new TerminalInfoData(result, infoList);
        }

        #endregion
    }
}
