/*
 * Parses the reply to the camera table CGI into a TerminalInfoData holding a result code and a
 * list of numbered entries. The parser takes the text between the parenthesis after "CAM_TBL" and
 * the next ");". It reads each pair of digits in it as one value, numbering the entries from 1 and
 * keeping at most 32.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
  /// <summary>
  /// カメラテーブル情報のCGIレスポンス解析
  /// </summary>
  public class TerminalInfoCgiRetAnalyzer : ICgiRetAnalyzer
  {
    #region ICgiRetAnalyzer メンバ

    /// <summary>
    /// カメラテーブル情報のCGIレスポンス解析
    /// </summary>
    /// <param name="cgi">CGIレスポンスボディ</param>
    /// <param name="statusCode">HTTPレスポンスステータスコード</param>
    /// <returns>カメラテーブル情報取得結果データ</returns>
    public object Analyze(string cgi, HttpStatusCode statusCode)
    {
      CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.Unknown;
      Collection<TerminalInfoItem> items = new Collection<TerminalInfoItem>();

      if (statusCode == HttpStatusCode.OK)
      {
        // The marker must appear after the first character; a body that begins with "CAM_TBL" is
        // left as Unknown.
        int tablePos = cgi.IndexOf("CAM_TBL");
        if (tablePos > 0)
        {
          int start = cgi.IndexOf("(", tablePos);
          int end = start < 0 ? -1 : cgi.IndexOf(");", start);
          // If the opening parenthesis or the closing ");" is missing, end is -1 and this test
          // fails.
          if (start < end)
          {
            // 括弧内の文字列を取り出す
            string tableData = cgi.Substring(start + 1, end - start - 1);
            // Each non-overlapping pair of adjacent digits is one value. Example: "01,12,5" yields
            // 01 and 12, while the lone 5 is skipped.
            Regex regex = new Regex("[0-9][0-9]", RegexOptions.IgnoreCase);
            MatchCollection matches = regex.Matches(tableData);
            if (matches.Count > 0)
            {
              result = CatalogInfoCallCgiResult.OK;
              // Matches beyond the 32nd are ignored.
              for (int i = 0; i < 32 && i < matches.Count; i++)
              {
                ulong value;
                if (ulong.TryParse(matches[i].Value, out value))
                {
                  // Entry numbers follow match order. Example: "(07,03);" gives entry 1 with 7 and
                  // entry 2 with 3.
                  TerminalInfoItem item = new TerminalInfoItem(i + 1, new Nullable<ulong>(value));
                  items.Add(item);
                }
                else
                {
                  // On a parse failure the entries added so far stay in the list while the result
                  // becomes Unknown.
                  result = CatalogInfoCallCgiResult.Unknown;
                  break;
                }
              }
            }
          }
        }
      }

      return new TerminalInfoData(result, items);
    }

    #endregion
  }
}
