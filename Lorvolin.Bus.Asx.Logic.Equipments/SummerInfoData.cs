/*
 * Pairs the result code of a clockinfo CGI call with the one SummerInfoItem it produced. Both are
 * stored as given, with no null checks, and are read-only afterwards.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
	/// clockinfo受付CGIの取得情報クラスです。
	/// </summary>
	public class SummerInfoData
    {
        #region フィールド
        CatalogInfoCallCgiResult _result;
		SummerInfoItem _summerInfoItem;
        #endregion

        #region メソッド
        /// <summary>
		/// clockinfo受付CGIの取得情報クラスの初期化処理.
		/// </summary>
		/// <param name="result">CgiResult</param>
		/// <param name="summerInfoItem">CgiResultItem</param>
		public SummerInfoData(CatalogInfoCallCgiResult result, SummerInfoItem summerInfoItem)
        {
            // The item is kept even when the result code reports a failure, so callers should
            // check Result before reading Item.
            _result = result;
            _summerInfoItem = summerInfoItem;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// CallCgiの結果（レスポンスコード）へのアクセッサです.
        /// </summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
        }

        /// <summary>
        /// CgiResultItemへのアクセッサです.
        /// </summary>
        public SummerInfoItem Item
        {
            get { return _summerInfoItem; }
        }
        #endregion
    }
}
