/*
 * Holds a UTC instant together with an offset in minutes and a daylight-saving flag, and rebuilds
 * local time from them on demand as UTC plus the offset plus one hour when the flag is set.
 * FromLocalTime applies the inverse step, and FromNow and the single-argument constructor derive
 * the offset from the machine's own zone. Serialization writes and reads the three fields under
 * matching keys. The string helpers format as yyyy/MM/dd HH:mm:ss with an optional :fff, and
 * GetDateTimeFromString reads that same layout back by character position.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.FW.DateLib
{
	/// <summary>
	/// 時間情報を保持し、その時点でのタイムゾーン・サマータイムなどの情報を返します。
	/// </summary>
	[Serializable()]
	public sealed class AsDateTime : ISerializable
	{
		/// <summary>
		///  GMTを格納します。
		/// </summary>
		DateTime _gmt;
		/// <summary>
		///  タイムゾーンを格納します。
		/// </summary>
		int _timeZone;
		/// <summary>
		///  サマータイムのフラグを格納します。
		/// </summary>
		bool _summerTime;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public AsDateTime(DateTime gmt, int timeZone, bool summertime)
		{
			_gmt = gmt;
			_timeZone = timeZone;
			_summerTime = summertime;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public AsDateTime(DateTime gmt)
		{
			// Treats the argument as machine-local time: ToUniversalTime gives UTC, and the
			// local-minus-UTC span gives the current offset, which includes the extra hour during
			// DST. Example: a zone at +600 minutes in DST gives a span of 600, so timeZone becomes
			// 540 and summertime true, and LocalTime later adds 540 minutes plus one hour to
			// return the original value.
			DateTime localTime = gmt;
			bool summertime = localTime.IsDaylightSavingTime();
			DateTime utcTime = localTime.ToUniversalTime();
			TimeSpan span = localTime - utcTime;
			int timeZone = 0;
			if (summertime)
			{
				timeZone = (int)span.TotalMinutes - 60;
			}
			else
			{
				timeZone = (int)span.TotalMinutes;
			}
			_gmt = utcTime;
			_timeZone = timeZone;
			_summerTime = summertime;
		}


		/// <summary>
		/// 指定された <paramref name="info"/> を使用して、SerializationInfo オブジェクトのターゲットにオブジェクトをシリアル化します。
		/// </summary>
		/// <param name="info">ターゲットに関する情報を運ぶオブジェクト。</param>
		/// <param name="context">シリアル化スチーム関係先情報を保持しているオブジェクト。</param>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			info.AddValue("gmt", _gmt);
			info.AddValue("timeZone", _timeZone);
			info.AddValue("summertime", _summerTime);
		}

		/// <summary>
		/// 指定したシリアル情報のストリームストリームから、逆シリアルで
		/// AsDateTime クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="info">SerializationInfo オブジェクト。
		/// (逆シリアル化対象オブジェクトに関する必要なデータをシリアル化・格納ストア)</param>
		/// <param name="context">格納・ストアシリアル化した情報に関連つけられている任意のコンテキスト</param>
		private AsDateTime(SerializationInfo info, StreamingContext context)
		{
			// These keys must match the ones written in GetObjectData; a formatter calls this
			// private constructor when it rebuilds an instance.
			_gmt = (DateTime)info.GetValue("gmt", typeof(DateTime));
			_timeZone = (int)info.GetValue("timeZone", typeof(int));
			_summerTime = (bool)info.GetValue("summertime", typeof(bool));
		}


		/// <summary>
		/// GMTへのゲッターです。
		/// </summary>
		public DateTime Gmt
		{
			get { return _gmt; }
		}

		/// <summary>
		/// サマータイム設定を得ます。
		/// サマータイム中である場合はtrueを返します。
		/// </summary>
		public bool Summertime
		{
			get { return _summerTime; }
		}

		/// <summary>
		/// タイムゾーンを分単位で得ます。
		/// たとえば、日本時間で表記している場合は
		/// TimeZone == 9 * 60
		/// となります。
		/// </summary>
		public int TimeZone
		{
			get { return _timeZone; }
		}

		/// <summary>
		/// デバイスで設定されているローカルタイムを返します。
		/// </summary>
		public DateTime LocalTime
		{
			get
			{
				// Inverse of FromLocalTime: add the offset in minutes, then one more hour when the
				// DST flag is set. For example, timeZone 540 with summertime true moves UTC
				// forward by 600 minutes.
				DateTime localTime = _gmt.AddMinutes(_timeZone);
				if (_summerTime)
				{
					localTime = localTime.AddHours(1);
				}
				return localTime;
			}
		}

		/// <summary>
		///  文字列から時刻を取得します。
		/// </summary>
		/// <param name="time">時刻を表す文字列</param>
		/// <param name="ignoreMillisecond">ミリ秒部分を無視するかどうか</param>
		/// <returns>取得した時刻</returns>
		public static DateTime GetDateTimeFromString(string time, bool ignoreMillisecond)
		{
			int year;
			int month;
			int day;
			int hour;
			int minute;
			int second;
			// Reads fixed character positions in the GetGmtString layout; only the digit fields
			// are checked, not the separators. A null, short or non-numeric string falls through
			// to the ArgumentException below, and an out-of-range field such as month 13 throws
			// from the DateTime constructor.
			if (!string.IsNullOrEmpty(time) && time.Length >= 19 &&
				int.TryParse(time.Substring(0, 4), out year) &&
				int.TryParse(time.Substring(5, 2), out month) &&
				int.TryParse(time.Substring(8, 2), out day) &&
				int.TryParse(time.Substring(11, 2), out hour) &&
				int.TryParse(time.Substring(14, 2), out minute) &&
				int.TryParse(time.Substring(17, 2), out second))
			{
				if (ignoreMillisecond == true)
				{
					return new DateTime(year, month, day, hour, minute, second);
				}
				int milliSecond;
				// Milliseconds need at least 23 characters with three digits at positions 20 to
				// 22; without them the method throws instead of defaulting to zero.
				if (time.Length >= 23 && int.TryParse(time.Substring(20, 3), out milliSecond))
				{
					return new DateTime(year, month, day, hour, minute, second, milliSecond);
				}
			}
			throw new ArgumentException("時刻:" + time + "が不正");
		}
		/// <summary>
		/// localTimeから作る
		/// </summary>
		/// <param name="localTime">デバイスで設定されているローカルタイム</param>
		/// <param name="timeZone">タイムゾーン</param>
		/// <param name="summertime">サマータイム</param>
		/// <returns>AsDateTime</returns>
		public static AsDateTime FromLocalTime(DateTime localTime, int timeZone, bool summertime)
		{
			// Subtracts the offset and, in DST, one more hour, so FromLocalTime(x, t, s).LocalTime
			// gives back x.
			DateTime gmt = localTime.AddMinutes(-timeZone);
			if (summertime)
			{
				gmt = gmt.AddHours(-1);
			}

			return new AsDateTime(gmt, timeZone, summertime);
		}

		/// <summary>
		/// 現在時刻で作る
		/// </summary>
		/// <returns>AsDateTime</returns>
		public static AsDateTime FromNow()
		{
			DateTime localTime = DateTime.Now;
			bool summertime = localTime.IsDaylightSavingTime();
			DateTime utcTime = localTime.ToUniversalTime();
			TimeSpan span = localTime - utcTime;
			// Uses the same offset derivation as the single-argument constructor, starting from
			// the current clock.
			int timeZone = (int)span.TotalMinutes;
			if (summertime)
			{
				timeZone -= 60;
			}
			return new AsDateTime(utcTime, timeZone, summertime);
		}

		/// <summary>
		/// GMTを文字列に変換します。
		/// ignoreMillisecond == true ならばミリ秒部分は無視されます。
		/// </summary>
		/// <returns>文字列に変換されたGMT</returns>
		public string GetGmtString(bool ignoreMillisecond)
		{
			if (ignoreMillisecond)
			{
				// The zero-padded fields produce the layout that GetDateTimeFromString reads back;
				// the millisecond form appends a colon and three digits.
				return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
					_gmt.Year, _gmt.Month, _gmt.Day, _gmt.Hour, _gmt.Minute, _gmt.Second);
			}
			else
			{
				return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
					_gmt.Year, _gmt.Month, _gmt.Day, _gmt.Hour, _gmt.Minute, _gmt.Second, _gmt.Millisecond);
			}
		}

		/// <summary>
		/// ローカルタイムを文字列に変換します。
		/// ignoreMillisecond == true ならばミリ秒部分は無視されます。
		/// </summary>
		/// <returns>文字列に変換されたローカルタイム</returns>
		public string GetLocalTimeString(bool ignoreMillisecond)
		{
			// Formats the derived LocalTime, not the stored UTC value, in the same layout as
			// GetGmtString.
			DateTime local = LocalTime;
			if (ignoreMillisecond)
			{
				return string.Format(null,
					"{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}",
					local.Year, local.Month, local.Day, local.Hour, local.Minute, local.Second);
			}
			else
			{
				return string.Format(null, "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
					local.Year, local.Month, local.Day, local.Hour, local.Minute, local.Second, local.Millisecond);
			}
		}
	}
}
