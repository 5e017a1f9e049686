/*
 * Supplies catalog data for an NT304 encoder without contacting it. Each method checks that
 * connection is not null and then builds a result marked Succeeded from constants and its
 * arguments. Camera information is a fixed list of four channels, while the summary-manager and
 * terminal results carry a default item or none.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// NT304ネットワークカメラ カタログ取得 コンポーネント クラス
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo
    {
        #region private フィールド
        /// <summary>
        /// エンコーダカメラ数
        /// </summary>
        private const int EncoderCameraCount = 4;
        #endregion

        #region public メソッド

        /// <summary>
        /// カメラ情報取得処理
        /// </summary>
        /// <param name="connection">HTTP接続クラス</param>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        /// <param name="catalogName">カタログ名</param>
        /// <returns>カメラ情報データクラス</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "CatalogInfoComponent.GetHdrInfo()");
            if (connection == null)
            {
                // A null connection throws ArgumentNullException before anything is built; this is
                // the only failure these methods report.
                throw new System.ArgumentNullException("connection");
            }

            Collection<HdrInfoItem> hdrInfoItemList = new Collection<HdrInfoItem>();

            // A null dispCatalogName yields an empty item list, yet the result is still Succeeded.
            if (dispCatalogName != null)
            {
                // Channels 1 to EncoderCameraCount (4) each get an item with the same display and
                // catalog names, so the list has four entries whenever dispCatalogName is set.
                for (short ch = 1; ch <= EncoderCameraCount; ch++)
                {
                    HdrInfoItem hdrInfoItem = new HdrInfoItem(ch, dispCatalogName, catalogName);
                    hdrInfoItemList.Add(hdrInfoItem);
                }
            }
            HdrInfoData hdrInfoData = new HdrInfoData(CatalogInfoCallCgiResult.Succeeded, hdrInfoItemList);
            return hdrInfoData;
        }

        /// <summary>
        /// サママネージャ情報取得処理
        /// </summary>
        /// <param name="connection">HTTP接続クラス</param>
        /// <returns>サマサーバマネージャ情報データクラス</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "CatalogInfoComponent.GetSummerInfo()");
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // A default-constructed SummerInfoItem is returned as is, alongside Succeeded.
            SummerInfoItem summerInfoItem = new SummerInfoItem();

            SummerInfoData summerInfoData = new SummerInfoData(CatalogInfoCallCgiResult.Succeeded, summerInfoItem);
            return summerInfoData;
        }

        /// <summary>
        /// クライアント情報取得処理
        /// </summary>
        /// <param name="connection">HTTP接続クラス</param>
        /// <returns>クライアント情報データクラス</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "CatalogInfoComponent.GetTerminalInfo()");
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // Callers get a null item together with Succeeded, not an empty collection.
            TerminalInfoData terminalInfoData = new TerminalInfoData(CatalogInfoCallCgiResult.Succeeded, null);
            return terminalInfoData;
        }
        #endregion
    }
}
