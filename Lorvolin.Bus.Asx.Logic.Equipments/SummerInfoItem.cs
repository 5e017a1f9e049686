/*
 * Turns the string values from the summer-time information CGI into a time zone in minutes, a
 * summertime type, start and end date tables and per-camera time zones. The full constructor
 * parses everything up front and throws ArgumentException on malformed input, so a built instance
 * holds only converted values. Unset date slots are null and unset camera slots stay 0, and the
 * getters return the internal arrays themselves.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// サマータイム情報取得CGIの取得情報（タイムゾーン、サマータイム設定、カメラ毎のタイムゾーン）を保持するクラス.
	/// </summary>
	public class SummerInfoItem
	{
		#region フィールド

		/// <summary>タイムゾーン（分）</summary>
		int _timeZone;

		/// <summary>サマータイム方式</summary>
		SummertimeType _summertimeType = SummertimeType.Out;

		/// <summary>サマータイム開始日時</summary>
		DateTime?[] _summertimeOnDateTimes = new DateTime?[CatalogInfoHelper.MaxSummertimeNumber];

		/// <summary>サマータイム終了日時</summary>
		DateTime?[] _summertimeOffDateTimes = new DateTime?[CatalogInfoHelper.MaxSummertimeNumber];

		/// <summary>カメラ毎のタイムゾーン（分）</summary>
		int[] _cameraTimeZones = new int[CatalogInfoHelper.MaxChannels];

		/// <summary>タイムゾーンの基準</summary>
		TimeZoneType _timeZoneType = TimeZoneType.Gmt;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// サマータイム情報なし（タイムゾーン0、サマータイムなし）で初期化します。
		/// </summary>
		public SummerInfoItem()
		{
		}

		/// <summary>
		/// サマータイム情報取得CGIの値で初期化します。
		/// </summary>
		/// <param name="timeZone">TMZ（分）</param>
		/// <param name="summertimeType">S_TIME（0:なし 1:切り替えない 2:自動）</param>
		/// <param name="onDateTimes">サマータイム開始日時（[設定番号][年(下2桁),月,日,時,分]）</param>
		/// <param name="offDateTimes">サマータイム終了日時（[設定番号][年(下2桁),月,日,時,分]）</param>
		/// <param name="cameraTimeZones">カメラ毎のTMZ（分）</param>
		/// <exception cref="ArgumentException">値の書式が不正。</exception>
		public SummerInfoItem(string timeZone, string summertimeType, string[][] onDateTimes, string[][] offDateTimes, string[] cameraTimeZones)
			: this(timeZone, summertimeType, onDateTimes, offDateTimes, cameraTimeZones, TimeZoneType.Gmt)
		{
		}

		/// <summary>
		/// サマータイム情報取得CGIの値で初期化します。
		/// </summary>
		/// <param name="timeZone">TMZ（分）</param>
		/// <param name="summertimeType">S_TIME（0:なし 1:切り替えない 2:自動）</param>
		/// <param name="onDateTimes">サマータイム開始日時（[設定番号][年(下2桁),月,日,時,分]）</param>
		/// <param name="offDateTimes">サマータイム終了日時（[設定番号][年(下2桁),月,日,時,分]）</param>
		/// <param name="cameraTimeZones">カメラ毎のTMZ（分）</param>
		/// <param name="timeZoneType">タイムゾーンの基準</param>
		/// <exception cref="ArgumentException">値の書式が不正。</exception>
		public SummerInfoItem(string timeZone, string summertimeType, string[][] onDateTimes, string[][] offDateTimes, string[] cameraTimeZones, TimeZoneType timeZoneType)
		{
			// The time zone is parsed first, so a null or non-numeric value throws before any
			// other field is set; "-300" gives -300 minutes.
			_timeZone = ToMinutes(timeZone);
			_summertimeType = CatalogInfoHelper.ToSummertimeType(summertimeType);
			_timeZoneType = timeZoneType;
			// The loop always fills all MaxSummertimeNumber slots: rows missing from the input
			// become null, and rows beyond that count are ignored.
			for (int i = 0; i < CatalogInfoHelper.MaxSummertimeNumber; i++)
			{
				_summertimeOnDateTimes[i] = ToDateTime(onDateTimes, i);
				_summertimeOffDateTimes[i] = ToDateTime(offDateTimes, i);
			}
			// At most min(MaxChannels, cameraTimeZones.Length) entries are copied; with a null
			// array or a null entry the slot keeps 0, which cannot be told apart from a real zero
			// offset.
			for (int i = 0; i < _cameraTimeZones.Length && cameraTimeZones != null && i < cameraTimeZones.Length; i++)
			{
				if (cameraTimeZones[i] != null)
				{
					_cameraTimeZones[i] = ToMinutes(cameraTimeZones[i]);
				}
			}
		}

		#endregion

		#region プロパティ・メソッド

		/// <summary>タイムゾーン（分）を取得します。</summary>
		public int TimeZone
		{
			get { return _timeZone; }
		}

		/// <summary>サマータイム方式を取得します。</summary>
		public SummertimeType SummertimeType
		{
			get { return _summertimeType; }
		}

		/// <summary>タイムゾーンの基準を取得します。</summary>
		public TimeZoneType TimeZoneType
		{
			get { return _timeZoneType; }
		}

		/// <summary>サマータイム開始日時（設定なしはnull）を取得します。</summary>
		public DateTime?[] GetSummertimeOnDateTimes()
		{
			// The method returns the field itself, so a caller that changes an element also
			// changes this object.
			return _summertimeOnDateTimes;
		}

		/// <summary>サマータイム終了日時（設定なしはnull）を取得します。</summary>
		public DateTime?[] GetSummertimeOffDateTimes()
		{
			return _summertimeOffDateTimes;
		}

		/// <summary>カメラ毎のタイムゾーン（分、チャンネル1が先頭）を取得します。</summary>
		public int[] GetCameraTimeZones()
		{
			return _cameraTimeZones;
		}

		/// <summary>
		/// タイムゾーンの文字列を分に変換します。
		/// </summary>
		private static int ToMinutes(string value)
		{
			int minutes;
			// int.TryParse also returns false for null, so a missing TMZ throws the same
			// ArgumentException as a non-number.
			if (!int.TryParse(value, out minutes))
			{
				throw new ArgumentException("タイムゾーン:" + value + "は数値でない");
			}
			return minutes;
		}

		/// <summary>
		/// [年(下2桁),月,日,時,分]の文字列を日時に変換します。全て0の場合は設定なし(null)です。
		/// </summary>
		private static DateTime? ToDateTime(string[][] dateTimes, int index)
		{
			// A null table, a row index past the end of the table or a null row all mean no
			// setting for that slot.
			if (dateTimes == null || index >= dateTimes.Length || dateTimes[index] == null)
			{
				return null;
			}
			string[] parts = dateTimes[index];
			int[] values = new int[5];
			for (int i = 0; i < values.Length; i++)
			{
				// Each row needs at least five integer parts; a shorter row or a non-number
				// throws, while any parts after the fifth are ignored.
				if (i >= parts.Length || !int.TryParse(parts[i], out values[i]))
				{
					throw new ArgumentException("サマータイム日時が不正");
				}
			}
			// Only month and day are tested, so a row with month 0 or day 0 is unset even when its
			// year or time is non-zero.
			if (values[1] == 0 || values[2] == 0)
			{
				return null;
			}
			try
			{
				// The two-digit year is offset by 2000, so a year part of 12 gives 2012; seconds
				// are always 0.
				return new DateTime(2000 + values[0], values[1], values[2], values[3], values[4], 0);
			}
			catch (ArgumentOutOfRangeException ex)
			{
				// Out-of-range parts such as month 13 or hour 24 are rethrown as
				// ArgumentException, with the original kept as the inner exception, so callers see
				// one exception type for every bad row.
				throw new ArgumentException("サマータイム日時が不正", ex);
			}
		}

		#endregion
	}
}
