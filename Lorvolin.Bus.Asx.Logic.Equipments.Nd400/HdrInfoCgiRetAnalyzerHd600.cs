/*
 * Turns the text body of the HDR-info CGI response into an HdrInfoData holding one HdrInfoItem for
 * each of channels 1 to 16. Analyze picks the result code from the HTTP status and from whether
 * every keyed value is present. A non-OK status gives ParseError. A missing key, or an
 * ArgumentException while building an item, gives AnalyzeError. Only when all 16 channels are
 * built does it give Success. GetValue builds each key from a format and a channel number and
 * looks it up in the body. Camera titles are cleaned of listed characters before storing, and the
 * item list is returned only on success, otherwise null.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Net;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;

    /// <summary>
    /// カタログ情報取得(HD600型)のCGIの応答を解析するための機能を提供します。
    /// </summary>
    public class HdrInfoCgiRetAnalyzerHd600 : ICgiRetAnalyzer
    {
        /// <summary>
        /// HDR情報取得(NV200型：NV200_hdr_info.cgi)のCGI呼び出し結果を解析します。
        /// </summary>
        /// <param name="cgi">CGIの戻り値</param>
        /// <param name="statusCode">CGIのレスポンスステータスコード</param>
        /// <returns>
        /// CGI操作結果。
        /// <see cref="Lorvolin.Bus.Asx.Logic.Equipments.Nd400.HdrInfoData" />型インスタンスとして返却します。
        /// </returns>
        /// <remarks>
        /// 解析結果の実体は<see cref="Lorvolin.Bus.Asx.Logic.Equipments.Nd400.HdrInfoData" />クラスとして返却します。
        /// </remarks>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            // カタログ情報呼出CGI実行結果
            var cgiResult = CatalogInfoCallCgiResult.ParseError;

            // カタログ情報(HDR)情報一覧
            Collection<HdrInfoItem> hdrInfoItems = null;

            // A non-OK status skips parsing entirely and leaves ParseError with a null item list.
            if (statusCode == HttpStatusCode.OK)
            {
                // From here on, any failure reports AnalyzeError, which separates a readable
                // response with missing content from an HTTP failure.
                cgiResult = CatalogInfoCallCgiResult.AnalyzeError;

                // カタログ情報(HDR)情報一覧
                var items = new Collection<HdrInfoItem>();

                // 取得データ
                var formats = new string[]
                {
                    "LIVE_RATE_{0:D2}CH",
                    "LIVE_COMP_{0:D2}CH",
                    "CAM_TYPE_{0:D2}CH",
                    "CAM_TITLE_{0:D2}CH",
                    "CAM_MODEL_{0:D2}CH",
                    "CAM_ADD_{0:D2}CH",
                    "CAM_HPORT_{0:D2}CH",
                    "CAM_USER_{0:D2}CH",
                    "CAM_PWD_{0:D2}CH",
                    "CAM_AUDIO_BITRATE_{0:D2}CH",
                    "CAM_AUDIO_INTERVAL_{0:D2}CH"
                };
                // Holds one slot per entry of formats, at the same index, and is refilled by
                // GetValue for every channel. Slot 3 is the title, and slots 9 and 10 are the
                // audio bitrate and interval.
                var cams = new string[]
                {
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty
                };
                // Each entry is replaced with a space in the camera title. The verbatim @"\\"
                // entry is two backslash characters, so a lone backslash is not matched here and
                // is removed after this loop.
                var ngWords = new string[]
                {
                    "!",
                    "^",
                    "@",
                    "[",
                    "]",
                    @"\\",
                    "$",
                    "%",
                    "'",
                    "=",
                    "~",
                    "`",
                    "{",
                    "}",
                    "<",
                    ">",
                    "|",
                    "_"
                };

                // CG-SYSTEMレスポンスHTMLの内容取得
                bool isAllItemsFetched = true; // T:全各項目取得完了 F:どこかの取得に失敗した→エラー
                // ch runs 0 to 15 and maps to channels 1 to 16. The loop condition also stops the
                // channel loop as soon as a lookup or an item build fails.
                for (short ch = 0; ch < 16 && isAllItemsFetched != false; ++ch)
                {
                    var currentChannel = (short)(ch + 1);

                    for (int i = 0; i < formats.Length; ++i)
                    {
                        // Missing any of the 11 keys for any channel fails the whole response, not
                        // just this channel.
                        if (GetValue(cgi, currentChannel, formats[i], ref cams[i]) != true)
                        {
                            APLog.Print(
                                "Nd400",
                                APLog.LogLevel.Error,
                                "HdrInfoCgiRetAnalyzerHd600.Analyze() " + formats[i] + " 不正(null)");
                            // not found
                            isAllItemsFetched = false;
                            // This break leaves only the format loop; the outer loop condition
                            // then ends the channel loop, and no item is built for this channel.
                            break;
                        }
                    }

                    if (isAllItemsFetched)
                    {
                        try
                        {
                            ////
                            // <Camera_xCH>内のNG文字列を除去します。
                            //  現キーは、NGワードを直接キーとしているため、NG文字列が <Camera_xCH>内に存在する場合は、そのままの文字列が、
                            //  追記されてしまう。ので、NG文字はあらかじめ除去してから、HdrInfoItem>クラスに渡しています。
                            ////
                            string cameraTitle = cams[3];
                            // Example: "Gate_[A]" becomes "Gate  A ", with "_", "[" and "]" each
                            // turned into a space.
                            foreach (string ngWord in ngWords)
                            {
                                cameraTitle = cameraTitle.Replace(ngWord, " ");
                            }

                            // Single backslashes are deleted outright rather than replaced with a
                            // space.
                            cameraTitle = cameraTitle.Replace("\\", string.Empty);
                            // Logs only when cleaning changed the title, showing the value before
                            // and after.
                            if (!cameraTitle.Equals(cams[3]))
                            {
                                APLog.Print(
                                    "Nd400",
                                    APLog.LogLevel.Error,
                                    "HdrInfoCgiRetAnalyzerHd600.Analyze() ch=" + currentChannel + ", カメラタイトル変更[" + cams[3] + "]-->[" + cameraTitle + "]");
                            }

                            // カタログ情報(HDR)情報
                            var item = new HdrInfoItem(
                                currentChannel,
                                CatalogInfoHelper.ToFrameRate("0").ToString(new CultureInfo("ja-JP")),
                                CatalogInfoHelper.ToCompressType("H264").ToString(),
                                "2",
                                cameraTitle,
                                "other",
                                "0.0.0.0",
                                "0",
                                string.Empty,
                                string.Empty,
                                cams[9],
                                cams[10]);

                            // 解析結果追加
                            items.Add(item);
                        }
                        catch (ArgumentException e)
                        {
                            APLog.Print(
                                "Nd400",
                                APLog.LogLevel.Error,
                                "HdrInfoCgiRetAnalyzerHd600.Analyze() ex=" + e.Message);
                            // 失敗
                            isAllItemsFetched = false;
                            // This break sits in the channel loop itself, so it ends the channel
                            // loop at once.
                            break;
                        }
                    }
                }

                // Items gathered for earlier channels are discarded on failure, so the result
                // holds either all 16 channels or a null list.
                if (isAllItemsFetched)
                {
                    hdrInfoItems = items;
                    cgiResult = CatalogInfoCallCgiResult.Success;
                }
            }

            // 解析結果オブジェクトの生成&返却
            return new HdrInfoData(cgiResult, hdrInfoItems);
        }

        /// <summary>
        /// CGIの戻り値から指定のフォーマットの値を取得します。
        /// </summary>
        /// <param name="cgiReturn">CGIの戻り値</param>
        /// <param name="ch">チャネル</param>
        /// <param name="fmt">フォーマット</param>
        /// <param name="value">取得した値</param>
        /// <returns>T:取得できた F:取得できなかった</returns>
        private static bool GetValue(string cgiReturn, short ch, string fmt, ref string value)
        {
            // [Temp:取得予定の項目(文字列)]
            string temp = string.Format(null, fmt, ch);

            // The key comes from string.Format with a null provider, so the current culture
            // applies. D2 pads to two digits, so channel 7 with "CAM_TITLE_{0:D2}CH" gives
            // "CAM_TITLE_07CH". Find receives that key and "\r\n". A null result counts as the key
            // being absent and leaves value as it was.
            var v = AnalyzeHelper.Find(cgiReturn, temp, "\r\n");

            if (v != null)
            {
                value = v;
                return true;
            }

            return false;
        }
    }
}
