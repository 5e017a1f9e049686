/*
 * Turns a CGI response body into a TextCgiRet by reading it as KEY=value lines. A status other
 * than 200, or a null body, gives null instead of an object. Keys other than PLAY_MODE and TEXT
 * are ignored.
 */
using System;
using System.Net;
using System.Web;

using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 再生情報取得CGI・テキスト取得CGIの応答（PLAY_MODE=n、TEXT=文字列の行）を解析するクラスです。
	/// </summary>
	public class TextCgiRetAnalyzer : ICgiRetAnalyzer
	{
		/// <summary>
		/// 応答を解析します。
		/// </summary>
		/// <param name="cgi">CGIレスポンスボディ</param>
		/// <param name="statusCode">HTTPレスポンスステータスコード</param>
		/// <returns>TextCgiRet（HTTP 200以外はnull）</returns>
		public object Analyze(string cgi, HttpStatusCode statusCode)
		{
			if (statusCode != HttpStatusCode.OK || cgi == null)
			{
				return null;
			}

			TextCgiRet ret = new TextCgiRet();
			// Removing every "\r" first lets CRLF and LF bodies split into the same lines.
			foreach (string line in cgi.Replace("\r", "").Split('\n'))
			{
				int separator = line.IndexOf('=');
				// A line with no '=', or one that starts with '=', has no key and is skipped.
				if (separator <= 0)
				{
					continue;
				}
				string key = line.Substring(0, separator).Trim();
				string value = line.Substring(separator + 1).Trim();
				int playMode;
				// A PLAY_MODE value that is not an integer falls through to the TEXT test, fails
				// it and is ignored, so PlayMode stays -1. A repeated key overwrites the earlier
				// value.
				if (key == "PLAY_MODE" && int.TryParse(value, out playMode))
				{
					ret.PlayMode = playMode;
				}
				else if (key == "TEXT")
				{
					ret.Text = HttpUtility.UrlDecode(value);
				}
			}
			return ret;
		}
	}
}
