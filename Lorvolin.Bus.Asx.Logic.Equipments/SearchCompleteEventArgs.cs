/*
 * Reports the outcome of a finished recording search to SearchComplete subscribers: the target
 * equipment, the hit count, the retrieved count and the final SearchProcessStatus. The constructor
 * sets all four values, and the properties only read them back, so they cannot change afterwards.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 録画映像検索処理の完了を通知する
	/// SearchCompleteイベントで使用するEventArgsクラスです。
	/// </summary>
	public class SearchCompleteEventArgs : EventArgs
	{
		// フィールド
		SearchTargetEquipmentInfo _targetEquipment;
		int _searchMatchCount;
		int _searchResultGetCount;
		SearchProcessStatus _searchResultStatus;

		/// <summary>
		/// SearchCompleteEventArgsクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="targetEquipment">検索対象機器情報</param>
		/// <param name="searchMatchCount">検索ヒット件数</param>
		/// <param name="searchResultGetCount">検索結果取得件数</param>
		/// <param name="searchResultStatus">検索結果ステータス</param>
		public SearchCompleteEventArgs(SearchTargetEquipmentInfo targetEquipment, int searchMatchCount,
									   int searchResultGetCount, SearchProcessStatus searchResultStatus)
		{
			// Values are stored exactly as passed with no checks, so a null target or a negative
			// count reaches subscribers unchanged.
			_targetEquipment = targetEquipment;
			_searchMatchCount = searchMatchCount;
			_searchResultGetCount = searchResultGetCount;
			_searchResultStatus = searchResultStatus;
		}

		#region プロパティ
		/// <summary>
		/// 検索対象機器情報を取得します。
		/// </summary>
		public SearchTargetEquipmentInfo TargetEquipment
		{
			get { return _targetEquipment; }
		}

		/// <summary>
		/// 検索ヒット件数を取得します。
		/// </summary>
		public int SearchMatchCount
		{
			get { return _searchMatchCount; }
		}

		/// <summary>
		/// 検索結果取得件数を取得します。
		/// </summary>
		public int SearchResultGetCount
		{
			get { return _searchResultGetCount; }
		}

		/// <summary>
		/// 検索結果ステータスを取得します。
		/// </summary>
		public SearchProcessStatus SearchResultStatus
		{
			// Subscribers have to read this status, not the counts, to tell completion from
			// failure, truncation or cancellation.
			get { return _searchResultStatus; }
		}
		#endregion
	}
}
