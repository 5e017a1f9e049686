/*
 * Turns the text returned by a catalog-information CGI into an HdrInfoData that holds a result
 * code and, on success, one HdrInfoItem per registered channel. Analyze walks channels 1 to 16,
 * uses GetValue to fetch eleven keyed fields for each, skips unregistered channels and cleans
 * camera titles before building items. The outcome is all or nothing.
 */
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	///カタログ情報CGI結果解析クラス（NV-QR200、NV-QR100)
	/// </summary>
	public class HdrInfoCgiRetAnalyzerNv200 : ICgiRetAnalyzer
	{
		#region ICgiRetAnalyzer メンバ

		///<summary>
		///CGI返却値から情報部を解析します
		/// </summary>
		/// <param name="cgi">返却値のCGI文字列</param>
		/// <param name="statusCode">HTTPのステータスコード</param>
		/// <returns>解析結果情報</returns>
		public object Analyze(string cgi, HttpStatusCode statusCode)
		{
			// The result is NG for any non-OK HTTP status, AnalyzeNG when the body fails to parse,
			// and otherwise OK; the collection stays null unless the result is OK.
			CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.NG;
			Collection<HdrInfoItem> collection = null;
			if (statusCode == HttpStatusCode.OK)
			{
				result = CatalogInfoCallCgiResult.AnalyzeNG;

				Collection<HdrInfoItem> tmp = new Collection<HdrInfoItem>();

				// Each key takes the channel as two digits; for example, channel 3 gives
				// CAM_MODEL_03CH. The index order here is the order in which values are passed to
				// HdrInfoItem.
				string[] fmts = new string[]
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
				string[] values = new string[fmts.Length];

				// The "\\\\" entry is two backslash characters, so a doubled backslash becomes one
				// space, while any lone backslash is removed after the loop.
				string[] replaceList = new string[]
				{
					"!",  "^",  "@",  "[",  "]",  "\\\\", "$",  "%",  "'",  "=",
					"~",  "`",  "{",  "}",  "<",  ">",  "|",  "_",
				};

				bool isOk = true;
				// Chはとりあえず16chとする
				for (short ch = 0; (ch < 16) && (isOk != false); ++ch)
				{
					// CH情報をch数だけ取得する
					short readCh = (short)(ch + 1);
					for (int i = 0; i < fmts.Length; ++i)
					{
						// A single missing key ends parsing of all channels and turns the whole
						// result into AnalyzeNG.
						if (!GetValue(cgi, readCh, fmts[i], ref values[i]))
						{
							APLog.Print("Nd400",
										APLog.LogLevel.Error,
									"HdrInfoCgiRetAnalyzerNv200.Analyze() " + fmts[i] + " 不正(null)");
							isOk = false;
							break;
						}
					}

					// ハイフンだった場合は本格登録されていないch
					// アドレスが空の場合は本格登録されていないch
					if ((isOk) && 
						(!"--".Equals(values[4])) &&
						(!string.IsNullOrEmpty(values[5])))
					{
						// A channel counts as registered only when its model (index 4) is not "--"
						// and its address (index 5) is not empty; other channels are skipped
						// without failing the result.
						try
						{

							// カメラタイトル取得
							// 不正文字列の置換
							string title = values[3];
							foreach (string replace in replaceList)
							{
								// For example, the title A!B\C becomes A B\C in this loop and A BC
								// once the lone backslash is removed.
								title = title.Replace(replace, " ");
							}
							title = title.Replace(@"\", "");

							if (!title.Equals(values[3]))
							{
								APLog.Print(
									"Nd400",
									APLog.LogLevel.Error,
									"HdrInfoCgiRetAnalyzerNv200.Analyze() ch=" + readCh + ", カメラタイトル変更[" + values[3] + "]-->[" + title + "]");
							}


							HdrInfoItem item = new HdrInfoItem(readCh, values[0], values[1], values[2], title, values[4], values[5], values[6], values[7], values[8],values[9],values[10]);
							tmp.Add(item);
						}
						catch (System.ArgumentException argex)
						{
							// 原因不明だが、引数エラーになってログがおびただしくかつ応答も返ってこないので引数に渡す文字列を確認する
							APLog.Print(
								"Nd400",
								APLog.LogLevel.Error,
								"HdrInfoCgiRetAnalyzerNv200.Analyze() ★ArgumentException ex=" + argex.Message);
							isOk = false;
							// This break leaves the channel loop, so a rejected item discards the
							// channels already collected.
							break;
						}
					}
				}
				if (isOk)
				{
					collection = tmp;
					result = CatalogInfoCallCgiResult.OK;
				}
			}
			return new HdrInfoData(result, collection);
		}


		///<summary>
		///CGI返却値から情報部を解析します
		/// </summary>
		/// <param name="cgiReturn">CGI戻り値</param>
		/// <param name="ch">チャンネル番号</param>
		/// <param name="fmt">検索文字フォーマット</param>
		/// <param name="value">返却値</param>
		/// <returns>true:成功,false:返却値なし</returns>
		private static bool GetValue(string cgiReturn, short ch, string fmt, ref string value)
		{
			const string CR = "\r\n";

			value = string.Empty;

			string start = string.Format(fmt, ch);
			string find = AnalyzeHelper.Find(cgiReturn, start, CR);

			if (find != null)
			{
				value = find;
				return true;
			}
			return false;
		}
		#endregion
	}
}
