/*
 * Pulls one value out of a CGI response written as key=value entries: Find locates the first
 * "key=" and returns the text up to the next end delimiter, or null if the key or the delimiter is
 * absent.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// CGI返却値解析ヘルパ
	/// </summary>
	public sealed class AnalyzeHelper
	{
		private AnalyzeHelper()
		{

		}

		/// <summary>
		/// キー検索
		/// </summary>
		/// <param name="cgiReturn">CGI返却値</param>
		/// <param name="key">キー（返却＝は仮定して探している）</param>
		/// <param name="endDelimiter">値の終焉文字列</param>
		/// <returns>値。keyが見つからなかった場合はnull</returns>
        public static string Find(string cgiReturn, string key, string endDelimiter)
        {
            if (null == key)
            {
                throw new ArgumentNullException("key");
            }
            if (null != cgiReturn)
            {
                // Matching is by substring and the first hit wins, so key B also matches inside an
                // earlier "AB=".
                int start = cgiReturn.IndexOf(key + "=");
                if (0 <= start)
                {
                    int end = cgiReturn.IndexOf(endDelimiter, start);
                    if (start < end)
                    {
                        int fixupLen = key.Length +1;
                        int valueStart = start + fixupLen;
                        // Example: for "A=1\r\nB=22\r\n" and key B, start is 5, end is 9 and
                        // valueStart is 7, so the result is "22".
                        return cgiReturn.Substring(valueStart, end - valueStart);
                    }
                }
            }

            return null;
        }
    }
}
