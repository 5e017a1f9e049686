/*
 * Supplies HDR catalog, summer and terminal information without using the connection beyond a null
 * check. Each method throws ArgumentNullException for a null connection. Otherwise it builds its
 * result from its own arguments or empty items and reports Successful, unless a WebException is
 * caught.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {

	/// <summary>
	/// CatalogInfo情報管理クラスのデフォルト実装です。
	/// </summary>
	public class CatalogInfoComponent : ICatalogInfo, ICommand {

		/// <summary>
		/// HDRカタログ情報取得
		/// </summary>
		/// <param name="connection">HTTPコネクション</param>
		/// <param name="dispCatalogName">表示用カメラ機種名</param>
		/// <param name="catalogName">カタログファイル名(ex.catalog.json)</param>
		/// <returns>ＨＤＲカタログ情報</returns>
		public HdrInfoData GetHdrInfo(HttpConnection connection, String dispCatalogName, String catalogName) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo()");

			if (connection == null) {

				throw new ArgumentNullException("connection");
			}

			// HDR対応
			Collection<HdrInfoItem> outputItems = new Collection<HdrInfoItem>();

			// 対象カタログ有
			if (dispCatalogName != null) {
				// The item gets number 1 and pairs the display name with the catalog file name; a
				// null display name yields an empty list, still marked Successful.
				HdrInfoItem temporaryItem = new HdrInfoItem(1, dispCatalogName, catalogName);
				outputItems.Add(temporaryItem);
			}

			return new HdrInfoData(CatalogInfoCallCgiResult.Successful, outputItems);
		}

		/// <summary>
		/// サマー情報取得
		/// </summary>
		/// <param name="connection">HTTPコネクション</param>
		/// <returns>サマー情報</returns>
		public SummerInfoData GetSummerInfo(HttpConnection connection) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo()");

			if (connection == null) {

				throw new ArgumentNullException("connection");
			}

			try {

				// The result carries a newly built SummerInfoItem; nothing is read from the
				// connection.
				SummerInfoItem outputItems = new SummerInfoItem();
				return new SummerInfoData(CatalogInfoCallCgiResult.Successful, outputItems);

			} catch (WebException ex) {

				APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);

				// On a WebException the result is Error with null data, so callers must check the
				// result before reading the item.
				return new SummerInfoData(CatalogInfoCallCgiResult.Error, null);
			}
		}

		/// <summary>
		///  アップデート後端末情報取得
		/// </summary>
		/// <param name="connection">HTTPコネクション</param>
		/// <returns>アップデート後端末情報</returns>
		public TerminalInfoData GetTerminalInfo(HttpConnection connection) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CatalogInfoComponent.GetTerminalInfo()");

			if (connection == null) {

				throw new ArgumentNullException("connection");
			}

			// Terminal info is reported as Successful with null data, so callers must not expect
			// an item.
			return new TerminalInfoData(CatalogInfoCallCgiResult.Successful, null);
		}
	}
}
