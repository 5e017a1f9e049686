using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 録画検索条件を保持するクラスです。
	/// </summary>
	public class SearchCondition : ICloneable
	{
		#region フィールド

		private AsDateTime _startTime;	// 検索に利用する録画確認時刻（開始時刻)
		private AsDateTime _endTime;	// 検索に利用する録画確認時刻（終了時刻)
		/// <summary>
		/// The only field with an explicit default of 0; the default constructor does not reset it.
		/// </summary>
		private int _baseCh = 0;		// カメラ画像表示の基板を示す

		// 字幕に関する録画有無の設定　（Nopもあり）
		private SearchEventExistence _emergencySearch;	// 録画情報（エマージェンシー録画　On/Off検索）
		private SearchEventExistence _manualSearch;		// 録画情報（マニュアル録画　On/Off検索）
		private SearchEventExistence _scheduleSearch;	// 録画情報（スケジュール録画　On/Off検索）
		private SearchEventExistence _trmSearch;		// 録画情報（トリガー録画　On/Off検索:TRM)
		private SearchEventExistence _comSearch;		// 録画情報（制御機器録画　On/Off検索:COM)
		private SearchEventExistence _camAlmSearch;		// 録画情報（カメラアラーム録画　On/Off検索）
		private SearchEventExistence _vmdSearch;		// 録画情報（VMD録画　On/Off検索）
		private SearchEventExistence _lossSearch;		// 録画情報（ビデオロス録画　On/Off検索）
		private SearchEventExistence _textSearch;		// メモ情報（漢字コード）

		// 字幕に関する録画有無の設定　（Nopなし）
		private SearchEventExistence _sdBackupSearch;	// 録画情報（バックアップ録画　検索）

		// ＶＭＤ映像録画検索条件（画面毎に入りようだと判断）
		private Collection<int[]> _vmdCoordinates = new Collection<int[]>();
		/// <summary>
		/// Initialized here and again in the default constructor; the copy constructor overwrites
		/// both values.
		/// </summary>
		private KindOfSearch _searchType = KindOfSearch.None;	// 検索シーケンスの情報

		// ＩＶＭＤへの対応
		private SearchEventExistence _iVMDtrmSearch;		// 録画情報（ＩＶＭＤトリガー録画　On/Off検索:TRM)
		private SearchEventExistence _leftDetectSearch;		// 録画情報（小荷物遺留検知  On/Off検索）
		private SearchEventExistence _directionDetectSearch;// 録画情報（逆方向検知　On/Off検索）
		private SearchEventExistence _interferenceDetectSearch;	// 録画情報（ 干渉検知  On/Off検索）
		private SearchEventExistence _motionDetectSearch;	// 録画情報（異常動体検知  On/Off検索）
		private SearchEventExistence _retentionDetectSearch;// 録画情報（ 滞留検知  On/Off検索）

		/// <summary>
		/// Sensitive1 to Sensitive4 and MaskInterval are plain ints with no range check.
		/// </summary>
		private int _sensitive1;								// 測定値
		private int _sensitive2;								// 測定値
		private int _sensitive3;								// 測定値
		private int _sensitive4;								// 測定値
		private int _maskInterval;								// 同一物検知許容時間

		#endregion

		#region プロパティ
		/// <summary>
		/// 検索に利用する録画確認時刻
		/// （開始時刻）に関するプロパティです。DateTime型で、公開されています。
		/// </summary>
		public AsDateTime StartTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}

		/// <summary>
		/// 検索に利用する録画確認時刻
		/// （終了時刻）に関するプロパティです。DateTime型で、公開されています。
		/// </summary>
		public AsDateTime EndTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}


		/// <summary>
		/// カメラ画像表示の基板を示す
		/// </summary>
		public int BaseCh
		{
			get { return _baseCh; }
			set { _baseCh = value; }
		}

		/// <summary>
		/// 録画情報（エマージェンシー録画　On/Off検索）にセットします。
		/// </summary>
		public SearchEventExistence EmergencySearch
		{
			get { return _emergencySearch; }
			set { _emergencySearch = value; }
		}

		/// <summary>
		/// 録画情報（マニュアル録画　On/Off検索）にセットします。
		/// </summary>
		public SearchEventExistence ManualSearch
		{
			get { return _manualSearch; }
			set { _manualSearch = value; }
		}

		/// <summary>
		/// 録画情報（スケジュール録画　On/Off検索）にセットします。
		/// </summary>
		public SearchEventExistence ScheduleSearch
		{
			get { return _scheduleSearch; }
			set { _scheduleSearch = value; }
		}

		/// <summary>
		/// 録画情報（トリガー録画　On/Off検索:TRM)にセットします。
		/// </summary>
		public SearchEventExistence TrmSearch
		{
			get { return _trmSearch; }
			set { _trmSearch = value; }
		}

		/// <summary>
		/// 録画情報（制御機器録画　On/Off検索:COM)にセットします。
		/// </summary>
		public SearchEventExistence ComSearch
		{
			get { return _comSearch; }
			set { _comSearch = value; }
		}

		/// <summary>
		/// 録画情報（カメラアラーム録画　On/Off検索）にセットします。
		/// </summary>
		public SearchEventExistence CamAlmSearch
		{
			get { return _camAlmSearch; }
			set { _camAlmSearch = value; }
		}

		/// <summary>
		/// 録画情報（VMD録画　On/Off検索）にセットします。
		/// </summary>
		public SearchEventExistence VmdSearch
		{
			get { return _vmdSearch; }
			set { _vmdSearch = value; }
		}

		/// <summary>
		/// 録画情報（ビデオロス録画　On/Off検索）にセットします。
		/// </summary>
		public SearchEventExistence LossSearch
		{
			get { return _lossSearch; }
			set { _lossSearch = value; }
		}
		
		/// <summary>
		/// メモ情報（漢字コード）にセットします。
		/// </summary>
		public SearchEventExistence TextSearch
		{
			get { return _textSearch; }
			set { _textSearch = value; }
		}

		/// <summary>
		/// 録画情報（バックアップ録画　OFF:ON/OFF検索）にセットします。
		/// </summary>
		public SearchEventExistence SdBackupSearch
		{
			get { return _sdBackupSearch; }
			set { _sdBackupSearch = value; }
		}

		/// <summary>
		///  ＶＭＤ座標情報にセットします。
		/// </summary>
		public Collection<int[]> VmdCoordinates
		{
			get { return _vmdCoordinates; }
			// The setter accepts null, and a later Clone would then copy that null.
			set { _vmdCoordinates = value; }
		}

		/// <summary>
		/// アプリケーション側での検索のシーケンスを制御する情報にセットします。
		/// </summary>
		public KindOfSearch SearchType
		{
			get { return _searchType; }
			set { _searchType = value; }
		}

		/// <summary>
		/// 録画情報（ＩＶＭＤトリガー録画　On/Off検索:TRM)
		/// </summary>
		public SearchEventExistence iVMDtrmSearch
		{
			get { return _iVMDtrmSearch; }
			set { _iVMDtrmSearch = value; }
		}

		/// <summary>
		/// 録画情報（小荷物遺留検知  On/Off検索)
		/// </summary>
		public SearchEventExistence LeftDetectSearch
		{
			get { return _leftDetectSearch; }
			set { _leftDetectSearch = value; }
		}

		/// <summary>
		/// 録画情報（逆方向検知　On/Off検索)
		/// </summary>
		public SearchEventExistence DirectionDetectSearch
		{
			get { return _directionDetectSearch; }
			set { _directionDetectSearch = value; }
		}

		/// <summary>
		/// 録画情報（ 干渉検知  On/Off検索)
		/// </summary>
		public SearchEventExistence InterferenceDetectSearch
		{
			get { return _interferenceDetectSearch; }
			set { _interferenceDetectSearch = value; }
		}

		/// <summary>
		/// 録画情報（異常動体検知  On/Off検索)
		/// </summary>
		public SearchEventExistence MotionDetectSearch
		{
			get { return _motionDetectSearch; }
			set { _motionDetectSearch = value; }
		}

		/// <summary>
		/// 録画情報（ 滞留検知  On/Off検索)
		/// </summary>
		public SearchEventExistence RetentionDetectSearch
		{
			get { return _retentionDetectSearch; }
			set { _retentionDetectSearch = value; }
		}

		/// <summary>
		/// 測定値1を取得、設定します。
		/// </summary>
		public int Sensitive1
		{
			get { return _sensitive1; }
			set { _sensitive1 = value; }
		}

		/// <summary>
		/// 測定値2を取得、設定します。
		/// </summary>
		public int Sensitive2
		{
			get { return _sensitive2; }
			set { _sensitive2 = value; }
		}

		/// <summary>
		/// 測定値3を取得、設定します。
		/// </summary>
		public int Sensitive3
		{
			get { return _sensitive3; }
			set { _sensitive3 = value; }
		}

		/// <summary>
		/// 測定値4を取得、設定します。
		/// </summary>
		public int Sensitive4
		{
			get { return _sensitive4; }
			set { _sensitive4 = value; }
		}

		/// <summary>
		/// 同一物検知を取得、設定します。
		/// </summary>
		public int MaskInterval
		{
			get { return _maskInterval; }
			set { _maskInterval = value; }
		}

		#endregion
		
		#region SearchBaseクラスの自動実装部分

		/// <summary>
		/// SearchConditionの初期化処理
		/// </summary>
		/// <remarks>特になし</remarks>
		public SearchCondition()
		{
			// Both times are set by separate FromNow calls, so start and end may differ slightly
			// and form an almost empty range.
			_startTime = AsDateTime.FromNow();
			_endTime = AsDateTime.FromNow();
			_emergencySearch = SearchEventExistence.Off;
			_manualSearch = SearchEventExistence.Off;
			_scheduleSearch = SearchEventExistence.Off;
			_trmSearch = SearchEventExistence.Off;
			_comSearch = SearchEventExistence.Off;
			_camAlmSearch = SearchEventExistence.Off;
			_vmdSearch = SearchEventExistence.Off;
			_lossSearch = SearchEventExistence.Off;
			// Text search starts at Nop, while every other search flag starts at Off.
			_textSearch = SearchEventExistence.Nop;
			_sdBackupSearch = SearchEventExistence.Off;

			// Replaces the collection created by the field initializer, so each instance gets its
			// own empty collection.
			_vmdCoordinates = new Collection<int[]>();		// ＶＭＤ映像録画検索条件

			_searchType = KindOfSearch.None;
			_iVMDtrmSearch = SearchEventExistence.Off;
			_leftDetectSearch = SearchEventExistence.Off;
			_directionDetectSearch = SearchEventExistence.Off;
			_interferenceDetectSearch = SearchEventExistence.Off;
			_motionDetectSearch = SearchEventExistence.Off;
			_retentionDetectSearch = SearchEventExistence.Off;

			_sensitive1 = 0;	// 測定値
			_sensitive2 = 0;	// 測定値
			_sensitive3 = 0;	// 測定値
			_sensitive4 = 0;	// 測定値
			_maskInterval = 0;	// 同一物検知許容時間
		}

		/// <summary>
		/// SearchConditionのコピー処理.
		/// 引数がnullの場合は例外を投げる。
		/// </summary>
		/// <param name="condition">検索条件のインスタンス</param>
		/// <remarks>特になし</remarks>
		public SearchCondition(SearchCondition condition)
		{
			if (condition != null)
			{
				// The times are rebuilt from LocalTime, so a change to the source's time objects
				// does not reach the copy.
				_startTime = new AsDateTime(condition.StartTime.LocalTime);
				_endTime = new AsDateTime(condition.EndTime.LocalTime);
				_baseCh = condition.BaseCh;
				_emergencySearch = condition.EmergencySearch;
				_manualSearch = condition.ManualSearch;
				_scheduleSearch = condition.ScheduleSearch;
				_trmSearch = condition.TrmSearch;
				_comSearch = condition.ComSearch;
				_camAlmSearch = condition.CamAlmSearch;
				_vmdSearch = condition.VmdSearch;
				_lossSearch = condition.LossSearch;
				_textSearch = condition.TextSearch;
				_sdBackupSearch = condition.SdBackupSearch;
				// The collection and each int array are copied, so the clone and the source do not
				// share coordinates; a null collection stays null.
				if (condition.VmdCoordinates != null)
				{
					_vmdCoordinates = new Collection<int[]>();
					foreach (int[] coordinate in condition.VmdCoordinates)
					{
						_vmdCoordinates.Add(coordinate == null ? null : (int[])coordinate.Clone());
					}
				}
				else
				{
					_vmdCoordinates = null;
				}
				_searchType = condition.SearchType;

				_iVMDtrmSearch = condition.iVMDtrmSearch;
				_leftDetectSearch = condition.LeftDetectSearch;
				_directionDetectSearch = condition.DirectionDetectSearch;
				_interferenceDetectSearch = condition.InterferenceDetectSearch;
				_motionDetectSearch = condition.MotionDetectSearch;
				_retentionDetectSearch = condition.RetentionDetectSearch;

				_sensitive1 = condition.Sensitive1;
				_sensitive2 = condition.Sensitive2;
				_sensitive3 = condition.Sensitive3;
				_sensitive4 = condition.Sensitive4;
				_maskInterval = condition.MaskInterval;
			}
			else
			{
				// Null is rejected, matching the summary above.
				throw new ArgumentNullException("condition");
			}
		}

		#region ICloneable メンバ

		/// <summary>
		/// 検索条件情報のクローンを生成します。
		/// </summary>
		/// <returns>
		/// 検索条件情報のクローンを返します。
		/// </returns>
		public object Clone()
		{
			// Clone makes the same copy as the copy constructor: the times and
			// VmdCoordinates are fresh.
			SearchCondition data = new SearchCondition(this);
			return data;
		}

		#endregion

		/// <summary>
		/// 検索条件に予定時刻も指定するかどうかを決める区分
		/// </summary>
		public enum KindOfSearch
		{
			/// <summary>トリガー以外の録画映像検索</summary>
			None,
			/// <summary>トリガー映像の録画映像検索
			/// （トリガー時刻検索）</summary>
			Event,
			/// <summary>ＶＭＤ映像の録画映像検索
			/// （ＶＭＤ枠毎検索）</summary>
			Vmd
		}

		#endregion
	}
}
