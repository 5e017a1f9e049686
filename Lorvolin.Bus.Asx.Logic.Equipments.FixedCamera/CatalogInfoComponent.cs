/*
 * Answers catalog queries for a fixed camera without sending any request. Each method first
 * rejects a null connection with ArgumentNullException. It then returns an OK result built from
 * its arguments or from defaults: a one-item or empty HDR list, a default summer item, or null
 * terminal data.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Collections.ObjectModel;


namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// カタログ情報を取得するクラスです
    /// </summary>
    public class CatalogInfoComponent:ICatalogInfo, ICommand
    {
        /// <summary>
        /// カメラのHDR情報を獲得する
        /// </summary>
        /// <param name="connection">HttpCommunicationServiceを使用して、アクセスを開始するために必要なHTTP通信を行います</param>
        /// <param name="dispCatalogName">表示カタログ名</param>
        /// <param name="catalogName">カタログ名</param>
        /// <returns>HDR情報データ</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection,
                                      string dispCatalogName,
                                      string catalogName)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "CatalogInfoComponent.GetHdrInfo()");

            // All three methods apply this same null check before building their result.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Stays empty when dispCatalogName is null, so callers get a collection either way and
            // never null.
            Collection<HdrInfoItem> hdrInfoItems = new Collection<HdrInfoItem>();

            //表示カタログ名が取得できない場合は、仕様上HDR情報が無い主旨なので、空のコレクションを返却
            if (dispCatalogName != null)
            {
                // Only dispCatalogName is tested; catalogName is passed on even when null. The
                // item is built with 1 as its first argument.
                HdrInfoItem item = new HdrInfoItem((short)1, dispCatalogName, catalogName);
                hdrInfoItems.Add(item);
            }

            // Result is OK whether or not an item was added.
            return new HdrInfoData(CatalogInfoCallCgiResult.OK, hdrInfoItems);
        }

        /// <summary>
        /// カメラのサマー情報を獲得する
        /// </summary>
        /// <param name="connection">HttpCommunicationServiceを使用して、アクセスを開始するために必要なHTTP通信を行います</param>
        /// <returns>サマー情報データ</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // A default item is returned with OK; nothing is read from the camera.
                SummerInfoItem summerInfoItem = new SummerInfoItem();

                return new SummerInfoData(CatalogInfoCallCgiResult.OK, summerInfoItem);
            }
            catch (WebException ex)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
                return new SummerInfoData(CatalogInfoCallCgiResult.Timeout, null);
            }
        }

        /// <summary>
        /// カメラのリバース情報を獲得する
        /// </summary>
        /// <param name="connection">HttpCommunicationServiceを使用して、アクセスを開始するために必要なHTTP通信を行います</param>
        /// <returns>データ返却</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // リバース情報はカメラへ問い合わせず、空にして返す。
            return new TerminalInfoData(CatalogInfoCallCgiResult.OK, null);
        }
    }
}
