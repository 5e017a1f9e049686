/*
 * Parses the reply to the summer-time information CGI into a SummerInfoData holding a result code
 * and an optional SummerInfoItem. It reads the S_TIME and TMZ values, then ten numbered sets of ON
 * and OFF date and time tags, then 64 numbered TMZ entries. It then builds the item from them.
 * AnalyzeHelper.Find supplies each value as the text up to the next CRLF, and a null from it
 * counts as a missing tag.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
  /// <summary>
  /// サマータイム情報のCGIレスポンス解析
  /// </summary>
  public class SummerInfoCgiRetAnalyzer : ICgiRetAnalyzer
  {
    #region ICgiRetAnalyzer メンバ

    /// <summary>
    /// サマータイム情報のCGIレスポンス解析
    /// </summary>
    /// <param name="cgi">CGIレスポンスボディ</param>
    /// <param name="statusCode">HTTPレスポンスステータスコード</param>
    /// <returns>サマータイム情報のCGIレスポンス解析</returns>
    public object Analyze(string cgi, HttpStatusCode statusCode)
    {
      // Error is kept only for a non-200 status. A 200 reply starts as AllNG and becomes OK only
      // when the item is built.
      CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.Error;
      SummerInfoItem item = null;

      if (statusCode == HttpStatusCode.OK)
      {
        result = CatalogInfoCallCgiResult.AllNG;

        string sTime = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");

        if (sTime != null)
        {
          string tmz = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");

          if (tmz != null)
          {
            string[] onTagBase = { "ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M" };
            string[] offTagBase = { "OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M" };
            // Row i holds the five values of the (i+1)th entry in the order year, month, day,
            // hour, minute.
            string[][] onTag = new string[10][];
            string[][] offTag = new string[10][];

            bool analyzeSuccess = true;
            // The outer loop stops after the first entry that has a missing tag, leaving later
            // rows null.
            for (int i = 0; i < 10 && analyzeSuccess != false; i++)
            {
              onTag[i] = new string[offTagBase.Length];
              for (int j = 0; j < onTagBase.Length; j++)
              {
                // Example: i=0, j=0 gives "ON_YY1" and i=9, j=4 gives "ON_M10"; the OFF loop below
                // builds "OFF_YY1" and so on in the same way.
                string tagData = onTagBase[j] + (i + 1);
                string analyzedOnData = AnalyzeHelper.Find(cgi, tagData, "\r\n");
                if (analyzedOnData == null)
                {
                  APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SummerInfoCgiRetAnalyzer " + tagData + "不正(null)");
                  analyzeSuccess = false;
                  break;
                }
                onTag[i][j] = analyzedOnData;
              }

              // The OFF tags of an entry are still read even when an ON tag of the same entry was
              // missing.
              offTag[i] = new string[offTagBase.Length];
              for (int j = 0; j < offTagBase.Length; j++)
              {
                string tagData = offTagBase[j] + (i + 1);
                string analyzedOffData = AnalyzeHelper.Find(cgi, tagData, "\r\n");
                if (analyzedOffData == null)
                {
                  APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SummerInfoCgiRetAnalyzer " + tagData + "不正(null)");
                  analyzeSuccess = false;
                  break;
                }
                offTag[i][j] = analyzedOffData;
              }
            }

            if (analyzeSuccess == true)
            {
              // Zone names are read as TMZ1 through TMZ64 into slots 0 to 63.
              string[] zoneInfo = new string[64];
              for (int i = 0; i < 64; i++)
              {
                string tagData = "TMZ" + (i + 1);
                string analyzedData = AnalyzeHelper.Find(cgi, tagData, "\r\n");
                if (analyzedData == null)
                {
                  APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SummerInfoCgiRetAnalyzer " + tagData + "不正(null)");
                  analyzeSuccess = false;
                  break;
                }
                zoneInfo[i] = analyzedData;
              }

              try
              {
                // The item is built after the zone loop whether or not that loop broke early, and
                // an ArgumentException from the constructor is caught below.
                item = new SummerInfoItem(tmz, sTime, onTag, offTag, zoneInfo);
                result = CatalogInfoCallCgiResult.OK;
              }
              catch (ArgumentException argEx)
              {
                // After a caught ArgumentException, the result stays AllNG and the item stays
                // null.
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SummerInfoCgiRetAnalyzer ex=" + argEx.Message);
              }
            }
          }
          else
          {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SummerInfoCgiRetAnalyzer TMZ不正(null)");
          }
        }
        else
        {
          APLog.Print("Nd400", APLog.LogLevel.DEBUG, "SummerInfoCgiRetAnalyzer S_TIME不正(null)");
        }
      }

      // The result is always wrapped, even on failure, so callers check its result code rather
      // than testing for null.
      return new SummerInfoData(result, item);
    }

    #endregion
  }
}
