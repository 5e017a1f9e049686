using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// getinfo受付CGIの取得情報クラスです。
	/// </summary>
	public class GetInfoData
	{
		// フィールド.
		CatalogInfoCallCgiResult _result;
		/// <summary>
		/// Result has a setter but Item does not, so the response code can be changed afterwards
		/// while the item stays fixed.
		/// </summary>
		GetInfoItem _getInfoItem;
		
		// メソッド.
		
		/// <summary>
		/// getinfo受付CGIの取得情報クラスの初期化処理.
		/// </summary>
		/// <param name="result">CgiResult</param>
		/// <param name="getInfoItem">CgiResultItem</param>
		public GetInfoData(CatalogInfoCallCgiResult result, GetInfoItem getInfoItem) {
			_result = result;
			_getInfoItem = getInfoItem;
		}
		
		/// <summary>
		/// CallCgiの結果（レスポンスコード）へのアクセッサです.
		/// </summary>
		public CatalogInfoCallCgiResult Result {
			// Null is never rejected; the item passed in may be null as well.
			get { return _result; }
			// The only writable member of this class.
			set { _result = value; }
		}
		
		/// <summary>
		/// CgiResultItemへのアクセッサです.
		/// </summary>
		public GetInfoItem Item {
			get { return _getInfoItem; }
		}
	}
}
