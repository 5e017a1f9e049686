using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
	/// <summary>
	/// 機器の時刻補正に用いる情報
	/// </summary>
	public class TimeInfo
	{
		/// <summary>
		/// サマータイムタイプの値
		/// </summary>
		public static class SummertimeTypes
		{
			/// <summary>サマータイムなし</summary>
			public const byte None = 0;
		}

		/// <summary>
		/// 対象機器のタイムゾーン
		/// </summary>
		private int _timeZone;

		/// <summary>
		/// 対象機器のサマータイムタイプ
		/// </summary>
		byte _summertimeType;

		/// <summary>
		/// 対象機器のサマータイム開始情報（1月から12月）
		/// </summary>
		private DateTime?[] _summertimeOnDateTimes;

		/// <summary>
		/// 対象機器のサマータイム終了情報（1月から12月）
		/// </summary>
		private DateTime?[] _summertimeOffDateTimes;

		/// <summary>
		/// 全てのフィールドを指定することによって初期化
		/// </summary>
		/// <param name="timeZone">_timeZone</param>
		/// <param name="summertimeType">_summertimeType</param>
		/// <param name="summertimeOnDateTimes">_summertimeOnDateTimes</param>
		/// <param name="summertimeOffDateTimes">_summertimeOffDateTimes</param>
		public TimeInfo(int timeZone,
			byte summertimeType,
			DateTime?[] summertimeOnDateTimes,
			DateTime?[] summertimeOffDateTimes)
		{
			// The arrays are kept by reference and returned as they are, so a caller's changes are
			// visible to everyone holding this instance.
			_timeZone = timeZone;
			_summertimeType = summertimeType;
			_summertimeOnDateTimes = summertimeOnDateTimes;
			_summertimeOffDateTimes = summertimeOffDateTimes;
		}

		/// <summary>
		/// 機器のタイムゾーンを取得します。
		/// </summary>
		/// <value>
		/// 機器のタイムゾーン
		/// </value>
		public int TimeZone
		{
			get { return _timeZone; }
		}

		/// <summary>
		/// 機器のサマータイムタイプを取得します。
		/// </summary>
		/// <value>
		/// 機器のサマータイムタイプ
		/// </value>
		public byte SummertimeType
		{
			get { return _summertimeType; }
		}

		/// <summary>
		/// サマータイム開始データの配列を得る。
		/// </summary>
		/// <returns>
		/// サマータイム開始データの配列
		/// </returns>
		public DateTime?[] GetSummertimeOnDateTimes()
		{
			// Holds one entry per month, January to December. A null entry means that month has no
			// start time.
			return _summertimeOnDateTimes;
		}

		/// <summary>
		/// サマータイム終了データの配列を得る。
		/// </summary>
		/// <returns>
		/// サマータイム終了データの配列
		/// </returns>
		public DateTime?[] GetSummertimeOffDateTimes()
		{
			return _summertimeOffDateTimes;
		}
	}
}
