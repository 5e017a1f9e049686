/*
 * Turns a playback CGI response body into a PlayCgiRet. It finds the "PLAY_MODE=" and "STEP="
 * markers, reads one character after each as a digit, and sets CgiRet only when both were found.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>Nd400再生CGIレスポンスの解析処理コールバック化。</summary>
	public class PlayCgiRetAnalyzer : ICgiRetAnalyzer
	{
		#region メソッド

		/// <summary><see cref="ICgiRetAnalyzer.Analyze"/>実装。</summary>
		public object
Analyze(string cgi, HttpStatusCode statusCode)
		{
			APLog.Print("Nd400", APLog.LogLevel.Normal, "PlayCgiRetAnalyzer.Analyze()");

			PlayCgiRet deserialized = new PlayCgiRet();

			// A non-OK status or an empty body returns the default object, with CgiRet false and
			// both values -1.
			if (statusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(cgi))
			{
				try
				{
					int findPos = cgi.IndexOf("PLAY_MODE=");
					if (findPos != -1)
					{
						// "PLAY_MODE=" is 10 characters, so findPos+10 is the first character
						// after '='. Only that one digit is read, so "PLAY_MODE=12" yields 1. A
						// non-digit or a body that ends there throws, and the catch below logs it.
						deserialized.PlayMode = Int32.Parse(cgi.Substring(findPos+10, 1));
					}

					findPos = cgi.IndexOf("STEP=");
					if (findPos != -1)
					{
						deserialized.Step = Int32.Parse(cgi.Substring(findPos+5, 1));
					}
		
					if (deserialized.PlayMode != -1 && deserialized.Step != -1)
					{
						deserialized.CgiRet = true;
					}
				}
				catch(Exception e)
				{
					APLog.Print("Nd400", APLog.LogLevel.Error, "PlayCgiRetAnalyzer.Analyze() ★Exception ex="+e.Message);
				}
			}

			return deserialized;
		}


		#endregion メソッド
	}
}
