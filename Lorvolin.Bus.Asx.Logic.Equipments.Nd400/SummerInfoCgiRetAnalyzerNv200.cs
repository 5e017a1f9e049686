/*
 * Parses the text body of a summer-time CGI response and returns a SummerInfoData holding a result
 * code and, on success, a SummerInfoItem. Only an HTTP 200 body is examined. It must contain
 * S_TIME and TMZ, then five ON_ and five OFF_ fields for each of ten periods, then sixty-four
 * numbered TMZ entries. AnalyzeHelper.Find reads each value up to a CRLF. The result is HttpError
 * for any other HTTP status, Exception for a missing key or a rejected item, and Success only when
 * SummerInfoItem is built.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// サマータイム情報取得のCGI戻り値解析用クラス
    /// </summary>
    public class SummerInfoCgiRetAnalyzerNv200 : ICgiRetAnalyzer
    {
        /// <summary>
        /// CGI戻り値解析
        /// </summary>
        /// <param name="cgi">戻り値(予定ファイルの詳細情報)</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <returns>サマータイム情報取得結果</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            CatalogInfoCallCgiResult catalogResult = CatalogInfoCallCgiResult.HttpError;
            SummerInfoItem resultData = null;
            if (statusCode == HttpStatusCode.OK)
            {
                // From here the result stays Exception unless SummerInfoItem is constructed, so a
                // missing key and a rejected item report the same code.
                catalogResult = CatalogInfoCallCgiResult.Exception;
                string end = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");
                        
                // A missing S_TIME or TMZ ends parsing with only a log entry.
                if (end != null)
                {
                    // タイムゾーンの取得
                    string timeZone = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
                    if (timeZone != null)
                    {
                        // 録画機サマータイム情報取得
                        // "ON_YY"
                        string[] onStr = new string[] 
                        {
                            "ON_YY",
                            "ON_MM",
                            "ON_DD",
                            "ON_H",
                            "ON_M"
                        };

                        // "OFF_YY"
                        string[] offStr = new string[]
                        {
                            "OFF_YY",
                            "OFF_MM",
                            "OFF_DD",
                            "OFF_H",
                            "OFF_M"
                        };
                        // サマータイム1～サマータイム10
                        string[][] dateOn = new string[10][]; 
                        string[][] dateOff = new string[10][];
                        bool allStrNotNull = true;
                        // Keys carry the 1-based period number: index 0 reads ON_YY1 through
                        // OFF_M1, and index 9 reads ON_YY10 through OFF_M10. A break leaves only
                        // the inner loop, so after a missing ON key the same period's OFF keys are
                        // still read. The outer condition then stops before the next period.
                        for (var cntDay = 0; cntDay < 10 && allStrNotNull != false; cntDay++)
                        {
                            // Each period's array holds its values in the order of the key arrays
                            // above.
                            dateOn[cntDay] = new string[offStr.Length];
                            for (var cntStr = 0; cntStr < onStr.Length; cntStr++)
                            {
                                string cgiKey = onStr[cntStr] + (cntDay + 1);
                                string oneResult = AnalyzeHelper.Find(cgi, cgiKey, "\r\n");
                                
                                if (oneResult == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzerNv200 " + cgiKey + "不正(null)");
                                    allStrNotNull = false;
                                    break;
                                }
                                else
                                {
                                    dateOn[cntDay][cntStr] = oneResult;
                                }
                            }
                            dateOff[cntDay] = new string[offStr.Length];
                            for (var cntStr = 0; cntStr < offStr.Length; cntStr++)
                            {
                                string cgiKey = offStr[cntStr] + (cntDay + 1);
                                string oneResult = AnalyzeHelper.Find(cgi, cgiKey, "\r\n");
                                
                                if (oneResult == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzerNv200 " + cgiKey + "不正(null)");
                                    allStrNotNull = false;
                                    break;
                                }
                                else
                                {
                                    dateOff[cntDay][cntStr] = oneResult;
                                }
                            }
                        }
                        // Reached with all ten periods fully read; the timezone list is read only
                        // after that.
                        if (allStrNotNull)
                        {
                            string[] timeZoneList = new string[64];
                            // Reads TMZ1 to TMZ64 into indexes 0 to 63. A missing key is logged
                            // and stops the scan, leaving that entry and every later one null.
                            for (var cntDay = 0; cntDay < 64; cntDay++)
                            {
                                string cgiKey = "TMZ" + (cntDay + 1);
                                string oneResult = AnalyzeHelper.Find(cgi, cgiKey, "\r\n");
                               
                                if (oneResult == null)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzerNv200 " + cgiKey + "不正(null)");
                                    allStrNotNull = false;
                                    break;
                                }
                                else
                                {
                                    timeZoneList[cntDay] = oneResult;
                                }
                            }
                            try
                            {
                                // TimeZoneType.Gmt is passed for every response this analyzer
                                // handles. An ArgumentException from the constructor is logged and
                                // leaves the result at Exception with no item; other exceptions
                                // propagate.
                                resultData = new SummerInfoItem(timeZone, end, dateOn, dateOff, timeZoneList, TimeZoneType.Gmt);
                                catalogResult = CatalogInfoCallCgiResult.Success;
                            }
                            catch (ArgumentException ex)
                            {
                                APLog.Print("Nd400", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzerNv200 ex=" + ex.Message);
                            }
                        }
                    }
                    else
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzerNv200 TMZ不正(null)");
                    }
                }
                else
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "SummerInfoCgiRetAnalyzerNv200 S_TIME不正(null)");
                }
            }
            // resultData is null unless the result is Success.
            return new SummerInfoData(catalogResult, resultData);
        }
    } // class SummerInfoCgiRetAnalyzerNv200
} // namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
