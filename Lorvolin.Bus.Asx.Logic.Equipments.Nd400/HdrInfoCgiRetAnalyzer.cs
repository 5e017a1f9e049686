/*
 * Parses a CGI response that lists per-channel camera settings into an HdrInfoData result. Analyze
 * reads eleven keys for each of channels 1 to 64 through GetValue, which builds each key name and
 * calls AnalyzeHelper.Find with a CRLF delimiter. Channels whose model is not "--" and whose
 * address is non-empty become HdrInfoItem entries with a cleaned title. A non-OK HTTP status gives
 * Failed. A missing key or a rejected item gives AnalyzeFailed with no items. Only a full pass
 * gives Successful with the collected items.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Net;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class HdrInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            // Failed with null items remains the outcome for any HTTP status other than OK.
            CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.Failed;
            Collection<HdrInfoItem> items = null;

            if (statusCode == System.Net.HttpStatusCode.OK)
            {
                // Stays AnalyzeFailed unless every channel parses.
                result = CatalogInfoCallCgiResult.AnalyzeFailed;

                Collection<HdrInfoItem> workItems = new Collection<HdrInfoItem>();
                // Order matters: HdrInfoItem receives the values by index, and indexes 4 (model)
                // and 5 (address) decide whether a channel is kept.
                string[] targetKeyFmts = new string[]
                                          {
                                              "LIVE_RATE_{0:D2}CH", "LIVE_COMP_{0:D2}CH",
                                              "CAM_TYPE_{0:D2}CH", "CAM_TITLE_{0:D2}CH",
                                              "CAM_MODEL_{0:D2}CH", "CAM_ADD_{0:D2}CH",
                                              "CAM_HPORT_{0:D2}CH", "CAM_USER_{0:D2}CH",
                                              "CAM_PWD_{0:D2}CH", 
                                              "CAM_AUDIO_BITRATE_{0:D2}CH", "CAM_AUDIO_INTERVAL_{0:D2}CH"
                                          };
                string[] values = new string[targetKeyFmts.Length];
                // Characters replaced by a space in camera titles. The double-backslash entry is a
                // pair of backslashes, so a doubled backslash becomes one space before single
                // backslashes are deleted below.
                string[] replaceKeywords = new string[] {
                                                           "!", "^", "@","[","]","\\\\",
                                                           "$", "%", "'","=","~","`",
                                                           "{","}","<",">","|","_"
                            };

                bool ok = true;
                // Stops after channel 64 or at the first failure. The inner break leaves only the
                // key loop; this condition then ends the channel loop.
                for (short iCh = 0; iCh < 64 && ok != false; iCh++)
                {
                    // Key names are 1-based: iCh 0 gives ch 1 and key LIVE_RATE_01CH.
                    short ch = (short)(iCh + 1);
                    for (int iFmt = 0; iFmt < targetKeyFmts.Length; iFmt++)
                    {
                        if (false == GetValue(cgi, ch, targetKeyFmts[iFmt], out values[iFmt]))
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "HdrInfoCgiRetAnalyzer.Analyze() " + targetKeyFmts[iFmt] + " 不正(null)");
                            ok = false;
                            break;
                        }
                    }

                    // A channel with model "--" or an empty address is skipped without failing the
                    // parse.
                    if (ok
                        && (false == "--".Equals(values[4]) && false == string.IsNullOrEmpty(values[5])))
                    {
                        try
                        {
                            string cameraTitle = values[3];
                            // Example: the title "Gate_1!" becomes "Gate 1 ".
                            foreach (string word in replaceKeywords)
                            {
                                cameraTitle = cameraTitle.Replace(word, " ");
                            }
                            // Runs after the list above, so any doubled backslash is already a
                            // space and each single backslash left is dropped.
                            cameraTitle = cameraTitle.Replace("\\", "");
                            if (false == cameraTitle.Equals(values[3]))
                            {
                                APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "HdrInfoCgiRetAnalyzerHd600.Analyze() ch=" + ch +
                                    ", カメラタイトル変更[" + values[3] + "]-->[" + cameraTitle + "]");
                            }
                            HdrInfoItem hdrInfoItem =
                                new HdrInfoItem(ch,
                                values[0], values[1], values[2], cameraTitle, values[4], values[5],
                                values[6], values[7], values[8],
                                values[9], values[10]);
                            workItems.Add(hdrInfoItem);
                        }
                        catch (System.ArgumentException e)
                        {
                            // An ArgumentException while building the item fails the whole
                            // response, and this break leaves the channel loop directly.
                            APLog.Print("Nd400", APLog.LogLevel.Debug,
                                "HdrInfoCgiRetAnalyzer.Analyze() ★ArgumentException ex=" + e.Message);
                            ok = false;
                            break;
                        }
                    }
                }

                // All or nothing: a failure discards the items already collected.
                if (ok)
                {
                    items = workItems;
                    result = CatalogInfoCallCgiResult.Successful;
                }
            }

            HdrInfoData data = new HdrInfoData(result, items);
            return data;
        }

        private static bool GetValue(string cgiReturn, short ch, string fmt, out string value)
        {
            // Empty rather than null when the key is missing; the caller stops on false either
            // way.
            value = string.Empty;

            // D2 pads the channel to two digits: ch 7 gives CAM_TITLE_07CH and ch 64 gives
            // CAM_TITLE_64CH.
            string key = string.Format(fmt, ch);
            // A value at the very end of the response with no trailing CRLF counts as missing.
            string item = AnalyzeHelper.Find(cgiReturn, key, "\r\n");
            if (item != null)
            {
                value = item;
                return true;
            }

            return false;
        }
    }
}
