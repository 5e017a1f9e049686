/*
 * Answers catalog queries for an RT416 without contacting the device. The header list is built
 * locally as sixteen fixed camera entries, the summary is a newly constructed empty item and the
 * terminal info is null, each wrapped with the Ok result.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using AxRt416Video;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	/// <summary>
	/// 設備共通操作クラス :
	/// 設備情報取得
	/// </summary>
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{
		#region 定数定義

		/// <summary>
		/// Number of header entries built in GetHdrInfo; entry i (counting from 0) is titled "Cam"
		/// plus i+1 and numbered i+1, so the list runs from Cam1/1 to Cam16/16.
		/// </summary>
		private const int MAX_CHANNEL_RT416 = 16;	//機器最大カメラ接続台数

		#endregion

		#region メンバ関数

		#region ICatalogInfo メンバ関数

		/// <summary>
		/// CAMカタログInfo取得関数
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="dispCatalogName"></param>
		/// <param name="catalogName"></param>
		/// <returns></returns>
		public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName)
		{
			// The list is the same on every call, because it is built only from MAX_CHANNEL_RT416.
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CatalogInfoComponent.GetHdrInfo()");
            
			//カメラ名リスト
			Collection<HdrInfoItem> hdrList = new Collection<HdrInfoItem>();
			//カメラ分ループ
			for (int i = 0; i < MAX_CHANNEL_RT416; i++)
			{
				// カメラIDが未設定のときは、Cam[(カメラ番号)]がセットされている
				String strTitle = "Cam" + (i + 1).ToString();
				// The channel number is cast to short; the largest value here is 16, so it fits.
				HdrInfoItem item = new HdrInfoItem(strTitle, (short)(i + 1));
				hdrList.Add(item);
			}

			// The result is always Ok, since no request is made that could fail.
			return new HdrInfoData(CatalogInfoCallCgiResult.Ok, hdrList);
		}

		/// <summary>
		/// CAMサマリInfo取得関数
		/// </summary>
		/// <param name="connection"></param>
		/// <returns></returns>
		public SummerInfoData GetSummerInfo(HttpConnection connection)
		{
			// Callers get a non-null SummerInfoItem with the Ok result even though the device is
			// not queried.
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CatalogInfoComponent.GetSummerInfo()");

			//通信を行わずCgiResult.Okで返す

			return new SummerInfoData(CatalogInfoCallCgiResult.Ok, new SummerInfoItem());
		}
		
		/// <summary>
		/// MACアドレスの整合性のチェック
		/// </summary>
		/// <param name="macAddress"></param>
		/// <returns></returns>
		private static Boolean IsOkMacAddress(String macAddress)
		{
			bool ret = false;

			if (macAddress.Length == 17)
			{
				int i;
				for (i = 2; i < macAddress.Length; i += 3)
				{
					if (macAddress[i] != '-')
					{
						// 「-」ではないのでアウト
						break;
					}
					try
					{
						int fromBase = 16;
						int startIndex = i - 2;
						string sub = macAddress.Substring(startIndex, 2);
						Convert.ToByte(sub, fromBase);
					}
					catch (OverflowException)
					{
						// Byteの範囲を超えたのでアウト
						break;
					}
					catch (FormatException)
					{
						// 16進数値を変換できないのでアウト
						break;
					}
					catch (ArgumentException)
					{
						// 進数がおかしいのでアウト
						break;
					}
				}
				if (macAddress.Length <= i)
				{
					// 全部チェック終わり
					ret = true;
				}
			}

			return ret;
		}

		/// <summary>
		/// バージョン情報の整形
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		private static String FixVersion(String version)
		{
			int i = version.IndexOf(".");
			return version.Substring(0, i) + "." + version.Substring(i + 1, 2);
		}

		/// <summary>
		/// バージョン情報の整合性チェック
		/// </summary>
		/// <param name="version"></param>
		/// <returns></returns>
		private static Boolean IsOkVersion(String version)
		{
			if (4 <= version.Length)
			{
				int i = version.IndexOf('.');
				if (1 <= i && i < version.Length)
				{
					// メジャー部は数字？
					String major = version.Substring(0, i);
					int n;
					if (int.TryParse(major, out n) == true)
					{
						// マイナー部の長さは2
						String minor = version.Substring(i + 1);
						if (minor.Length == 2)
						{
							if ('0' <= minor[0] && minor[0] <= '9' || 'A' <= minor[0] && minor[0] <= 'Y')
							{
								if ('0' <= minor[1] && minor[1] <= '9' || 'A' <= minor[1] && minor[1] <= 'Y')
								{
									// マイナー部は「0～9」か「A～Y」の組み合わせ
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// CAM端末情報取得関数
		/// </summary>
		/// <param name="connection"></param>
		/// <returns></returns>
		public TerminalInfoData GetTerminalInfo(HttpConnection connection)
		{
			APLog.Print("Nt304", APLog.LogLevel.Infomation, "CatalogInfoComponent.GetTerminalInfo()");
			// The null check is the only way this method fails; otherwise it returns Ok with null
			// data, so callers receive a null item on success.
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			//通信を行わずCgiResult.Okで返す
			return new TerminalInfoData(CatalogInfoCallCgiResult.Ok, null);
		}

		#endregion

		#endregion
	}
}
