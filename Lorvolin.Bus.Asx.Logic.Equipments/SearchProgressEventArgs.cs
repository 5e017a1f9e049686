/*
 * Event data for the SearchProgress event, carrying the searched equipment, the search process
 * status and the results gathered so far. All three values are set once in the constructor and
 * exposed read-only, with no null checks, so a handler gets exactly the references the raiser
 * passed in.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 録画映像検索処理の進捗状況を通知する
	/// SearchProgressイベントで使用するEventArgsクラスです。
	/// </summary>
	public class SearchProgressEventArgs : EventArgs
	{
		// フィールド
		SearchTargetEquipmentInfo _targetEquipment;
		SearchProcessStatus _searchProcessStatus;
		SearchResultCollection _searchResultDataList;
		
		/// <summary>
		/// SearchProgressEventArgsクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="targetEquipment">検索対象機器情報</param>
		/// <param name="searchProcessStatus">検索処理ステータス</param>
		/// <param name="searchResultDataList">検索結果情報</param>
		/// <remarks>特になし</remarks>
		public SearchProgressEventArgs(SearchTargetEquipmentInfo targetEquipment, SearchProcessStatus searchProcessStatus,
									   SearchResultCollection searchResultDataList)
		{
			// The references are stored as given and not copied, so later changes to the result
			// collection by the raiser are visible through SearchResultDataList.
			_targetEquipment = targetEquipment;
			_searchProcessStatus = searchProcessStatus;
			_searchResultDataList = searchResultDataList;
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
		/// 検索処理ステータスを取得します。
		/// </summary>
		public SearchProcessStatus SearchProcessStatus
		{
			get { return _searchProcessStatus; }
		}
		
		/// <summary>
		/// 検索結果情報を取得します。
		/// </summary>
		public SearchResultCollection SearchResultDataList
		{
			get { return _searchResultDataList; }
		}
		
		#endregion
	}
}
