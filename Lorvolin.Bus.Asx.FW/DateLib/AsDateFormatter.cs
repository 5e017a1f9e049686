/*
 * Turns an AsDateTime into display text. It shifts the GMT value by the stored time-zone minutes,
 * plus one hour in summer time, and then formats the date and time parts separately. The date part
 * follows the AsDateFormat chosen at construction. The time part is zero-padded, optionally drops
 * the seconds, switches to 12-hour form with AM or PM when 24-hour mode is off, and is prefixed
 * with an asterisk in summer time. Each private helper applies the same shift itself, so the date
 * and time stay consistent when the shift crosses midnight.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.DateLib
{
    /// <summary>
    /// 表示用の年月日時間フォーマットに変換するクラス。
    /// </summary>
    public class AsDateFormatter
    {
        #region インスタンス変数
        /// <summary>
        /// 年月日フォーマット
        /// </summary>
        private AsDateFormat _format;

        /// <summary>
        /// 時間表示モード(true:24時間 false:12時間)
        /// </summary>
        private bool _hour24Mode;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="format">年月日フォーマット</param>
        /// <param name="hour24Mode">時間表示モード(true:24時間 false:12時間)</param>
        public AsDateFormatter(AsDateFormat format, bool hour24Mode)
        {
            _format = format;
            _hour24Mode = hour24Mode;
        }
        #endregion

        #region 外部メソッド
        /// <summary>
        /// 年月日時間を文字列にして返す。
        /// </summary>
        /// <param name="date">表示対象の年月日時間</param>
        /// <param name="dateSeparator">年月日の区切り</param>
        /// <param name="timeSeparator">時間の区切り</param>
        /// <returns>年月日時間文字列</returns>
        public string FormatDateTime(AsDateTime date, string dateSeparator, string timeSeparator)
        {
            if (date == null)
            {
                throw new ArgumentNullException("date");
            }
            if (dateSeparator == null)
            {
                throw new ArgumentNullException("dateSeparator");
            }
            if (timeSeparator == null)
            {
                throw new ArgumentNullException("timeSeparator");
            }

            // Produces the date, one space, then the time with seconds. Passing true to
            // MakeTimeSeparator keeps the seconds, despite the parameter's name.
            return this.MakeDateSeparator(date, dateSeparator) + " " + this.MakeTimeSeparator(date, timeSeparator, true);
        }

        /// <summary>
        /// 年月日時間を文字列にして返す。
        /// </summary>
        /// <param name="date">表示対象の年月日時間</param>
        /// <returns>年月日時間文字列</returns>
        public string FormatDateTime(AsDateTime date)
        {
            if (date == null)
            {
                throw new ArgumentNullException("date");
            }

            // Uses "/" and ":" as separators, the same ones FormatTimeWithoutSecond uses.
            return this.FormatDateTime(date, "/", ":");
        }

        /// <summary>
        /// 年月日時間を簡略化した文字列にして返す。
        /// （ここでは秒なし）
        /// </summary>
        /// <param name="date">表示対象の年月日時間</param>
        /// <returns>年月日時間文字列</returns>
        public string FormatTimeWithoutSecond(AsDateTime date)
        {
            if (date == null)
            {
                throw new ArgumentNullException("date");
            }

            // Passing false drops the seconds, giving for example "09:05", or "*10:05" in summer
            // time.
            return this.MakeDateSeparator(date, "/") + " " + this.MakeTimeSeparator(date, ":", false);
        }

        /// <summary>
        /// 時間の区切り付き文字列を生成する
        /// </summary>
        /// <param name="date">表示対象の年月日時間</param>
        /// <param name="timeSeparator">時間の区切り</param>
        /// <param name="withoutSecond">秒編集有りの場合(true)</param>
        private string MakeTimeSeparator(AsDateTime date, string timeSeparator, bool withoutSecond)
        {
            TimeSpan addTime;
            if (date.Summertime)
            {
                // TimeSpan(hours, minutes, seconds) treats TimeZone as minutes. For example, 540
                // minutes in summer time adds 10 hours, so 23:30 GMT shows as 09:30. A negative
                // TimeZone shifts backwards.
                addTime = new TimeSpan(1, date.TimeZone, 0);
            }
            else
            {
                addTime = new TimeSpan(0, date.TimeZone, 0);
            }
            DateTime tempGmt = date.Gmt.Add(addTime);

            addTime = TimeSpan.Zero;

            //24時間表示のみ使用するので12時間表示時の変更なし
            int hour = tempGmt.Hour;
            string dateString = "";
            // _hour24Mode is true for 24-hour display; the suffix and 1 to 12 conversion run only when it
            // is false. For example, hour 13 becomes "01 PM" and hour 0 becomes "12 AM".
            if (!_hour24Mode)
            {
                if ((0 <= hour && hour < 12) || hour == 24)
                {
                    dateString = " AM";
                }
                else
                {
                    dateString = " PM";
                }

                if (12 < hour && hour < 24)
                {
                    hour -= 12;
                }
                else if (hour == 24 || hour == 0)
                {
                    hour = 12;
                }
            }

            // Hours, minutes and seconds below 10 get a leading zero, for example 9 becomes "09".
            // Padding happens after the 12-hour conversion.
            string hourString = hour.ToString();
            if (hourString.Length == 1)
            {
                hourString = "0" + hour.ToString();
            }

            string minuteString = tempGmt.Minute.ToString();
            if (minuteString.Length == 1)
            {
                minuteString = "0" + minuteString;
            }

            string secondString = tempGmt.Second.ToString();
            if (secondString.Length == 1)
            {
                secondString = "0" + secondString;
            }
            // A true value here means the seconds are included. In summer time the string starts
            // with "*", for example "*09:05:07", and the AM/PM suffix, which is empty in 24-hour
            // mode, always comes last.
            if (withoutSecond)
            {
                if (date.Summertime)
                {
                    return ("*" + hourString + timeSeparator + minuteString + timeSeparator + secondString + dateString);
                }
                else
                {
                    return (hourString + timeSeparator + minuteString + timeSeparator + secondString + dateString);
                }
            }
            else
            {
                if (date.Summertime)
                {
                    return ("*" + hourString + timeSeparator + minuteString + dateString);
                }
                else
                {
                    return (hourString + timeSeparator + minuteString + dateString);
                }
            }
        }

        /// <summary>
        /// 年月日の区切り付き文字列を生成する
        /// </summary>
        /// <param name="date">表示対象の年月日時間</param>
        /// <param name="dateSeparator">年月日の区切り</param>
        private string MakeDateSeparator(AsDateTime date, string dateSeparator)
        {
            // Three-letter English month names, indexed by month minus one, used by the two Mmm
            // formats.
            string[] monthNames =
            { 
                "Jan",
                "Feb",
                "Mar",
                "Apr",
                "May",
                "Jun",
                "Jul",
                "Aug",
                "Sep",
                "Oct",
                "Nov",
                "Dec"
            };
            TimeSpan addTime;
            if (date.Summertime)
            {
                addTime = new TimeSpan(1, date.TimeZone, 0);
            }
            else
            {
                addTime = new TimeSpan(0, date.TimeZone, 0);
            }
            // Uses the same shift as MakeTimeSeparator, so a shift past midnight also moves the
            // date. For example, 20:00 GMT with TimeZone 300 prints the next day.
            DateTime tempGmt = date.Gmt.Add(addTime);

            addTime = TimeSpan.Zero;

            // The year is not padded, while month and day get a leading zero when they have one
            // digit.
            string yearString = tempGmt.Year.ToString();
            string monthString = tempGmt.Month.ToString();
            if (monthString.Length == 1)
            {
                monthString = "0" + monthString;
            }
            string dayString = tempGmt.Day.ToString();
            if (dayString.Length == 1)
            {
                dayString = "0" + dayString;
            }

            string dateString = "";

            // A format value not listed below leaves the date part empty, so the full result then
            // starts with the separating space.
            switch (_format)
            {
                // YYYY年MM月DD日
                case AsDateFormat.Yyyymmdd:
                    dateString = yearString + dateSeparator + monthString + dateSeparator + dayString;
                    break;
                // MM月DD日YYYY年
                case AsDateFormat.Mmddyyyy:
                    dateString = monthString + dateSeparator + dayString + dateSeparator + yearString;
                    break;
                // DD日MM月YYYY年
                case AsDateFormat.Ddmmyyyy:
                    dateString = dayString + dateSeparator + monthString + dateSeparator + yearString;
                    break;
                // Mmm[Jan-Dec]DD日YYYY年
                case AsDateFormat.Mmmddyyyy:
                    // monthString was padded earlier, so int.Parse turns "03" back into 3, which
                    // selects "Mar".
                    dateString = monthNames[int.Parse(monthString) - 1] + dateSeparator + dayString + dateSeparator + yearString;
                    break;
                // DDMmm[Jan-Dec]YYYY年
                case AsDateFormat.Ddmmmyyyy:
                    dateString = dayString + dateSeparator + monthNames[int.Parse(monthString) - 1] + dateSeparator + yearString;
                    break;
            }

            return dateString;
        }
        #endregion
    }
}
