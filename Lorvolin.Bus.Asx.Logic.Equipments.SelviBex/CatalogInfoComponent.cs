/*
 * Builds catalog results for the Hdr, Summer and terminal screens without sending any request,
 * even though the class imports the CGI library. Each method only checks that the connection is
 * not null and then returns a result marked Success. The result is built from the method's
 * arguments or from defaults.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
	/// SelviBexのカタログ情報を取得や返送をするクラスです。
	/// </summary>
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{
        #region ICatalogInfo メンバ

        /// <summary>
		/// Hdr画面のカタログ情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP通信設定情報</param>
		/// <param name="dispCatalogName">画面表示用のカタログファイル名</param>
		/// <param name="catalogName">送信要求のカタログファイル名</param>
		/// <returns>Hdrカタログ情報</returns>
		public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName)
		{
            APLog.Print("SelviBex", APLog.LogLevel.Function, "CatalogInfoComponent.GetHdrInfo()");

            // The connection is checked but not otherwise read, so this guard is the only way a
            // call can fail.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            //データを作成
            Collection<HdrInfoItem> tempHdrInfoItemList = new Collection<HdrInfoItem>();
            // A null display name gives an empty list that is still reported as Success;
            // catalogName is not checked and may pass through as null.
            if (dispCatalogName != null)
            {
                // The item is given the fixed first value 1 together with both names as they were
                // passed in.
                HdrInfoItem tempHdrInfoItem = new HdrInfoItem(1, dispCatalogName, catalogName);
                tempHdrInfoItemList.Add(tempHdrInfoItem);
            }

            //返却
            return new HdrInfoData(CatalogInfoCallCgiResult.Success, tempHdrInfoItemList);
		}

        /// <summary>
		/// Summer画面のカタログ情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP通信設定情報</param>
		/// <returns>Summerカタログ情報</returns>
		public SummerInfoData GetSummerInfo(HttpConnection connection)
		{
            APLog.Print("SelviBex", APLog.LogLevel.Function, "CatalogInfoComponent.GetSummerInfo()");

            // As in GetHdrInfo, the connection matters only for this null check.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            //データを作成
            SummerInfoItem tempSummerInfoItem = new SummerInfoItem();

            //返却
            return new SummerInfoData(CatalogInfoCallCgiResult.Success, tempSummerInfoItem);
		}

        /// <summary>
		/// 端末設定画面のカタログ情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP通信設定情報</param>
		/// <returns>端末設定カタログ情報</returns>
		public TerminalInfoData GetTerminalInfo(HttpConnection connection)
		{
            APLog.Print("SelviBex", APLog.LogLevel.Function, "CatalogInfoComponent.GetTerminalInfo()");

            // This follows the same guard as the other two methods.
            if (connection == null)
            {
                // The result reports Success but carries null in place of item data.
                throw new ArgumentNullException("connection");
            }

            //返却
            return new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);
		}

        #endregion
    }
}
