using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// hdrinfo受付CGIの取得情報クラスです。
	/// </summary>
	public class HdrInfoData
	{
		// フィールド.
		CatalogInfoCallCgiResult _result;
		/// <summary>
		/// Result and Items have no setters; Items is stored as passed, and may be null.
		/// </summary>
		Collection<HdrInfoItem> _hdrInfoItems;
		
		// メソッド.
		
		/// <summary>
		/// hdrinfo受付CGIの取得情報クラスの初期化処理.
		/// </summary>
		/// <param name="result">CgiResult</param>
		/// <param name="hdrInfoItems">CgiResultItem</param>
		public HdrInfoData(CatalogInfoCallCgiResult result, Collection<HdrInfoItem> hdrInfoItems) {
			_result = result;
			_hdrInfoItems = hdrInfoItems;
		}
		
		/// <summary>
		/// CallCgiの結果（レスポンスコード）へのアクセッサです.
		/// </summary>
		public CatalogInfoCallCgiResult Result {
			get { return _result; }
		}
		
		/// <summary>
		/// CgiResultItemへのアクセッサです.
		/// </summary>
		public Collection<HdrInfoItem> Items {
			get { return _hdrInfoItems; }
		}
	}
}
