/*
 * Turns the text body of a search CGI response into a SearchCgiRet using regular expressions.
 * Analyze always records the HTTP status, then needs a STATUS line and a MAX_ITEM_NO line; if the
 * body is empty or either line is missing it returns early without setting AnalyzeSucceed. Once
 * both are found, every line matching the ITEM_DATA pattern becomes a SearchResultItem. The record
 * time of each item is built from the listed play date-time, the time-zone offset and the
 * summer-time flag by the two static helpers, which are public and can also be called on their
 * own.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class SearchCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// Captures a single 0 or 1 after STATUS and '=', allowing at most one whitespace character
        /// on each side of '='; for example "STATUS = 1" gives status "1".
        /// </summary>
        private const string PARSE_TPL_STATUS_REGEX = @"\b(?:STATUS)\s?(?:=)\s?(?<status>\b[01]{1})";
        private const string PARSE_TPL_STATUS_KEY = "status";

        /// <summary>
        /// Captures any run of non-space characters, so a non-numeric value still matches and is
        /// left to the TryParse in Analyze.
        /// </summary>
        private const string PARSE_TPL_MAX_ITEM_NO_REGEX = @"\b(?:MAX_ITEM_NO)\s?(?:=)\s?(?<maxItemNo>\S+)";
        private const string PARSE_TPL_MAX_ITEM_NO_KEY = "maxItemNo";

        /// <summary>
        /// After ITEM_DATA with a one- or two-digit index and '=', the fields come in fixed order,
        /// each separated by an optional comma with at most one space on either side; the third
        /// field is matched but not captured, fileName may be empty, and listedPlayDateTime must be
        /// 12 to 14 digits.
        /// </summary>
        private const string PARSE_TPL_ITEM_DATA_REGEX = @"\b(?:ITEM_DATA[0-9]{1,2})(?:\s?)(?:=)(?:\s?)(?<recordDateTime>\d*)(?:\s?,?\s?)(?<frameNo>\d{1,2})(?:\s?,?\s?)(?:[^\s,]*)(?:\s?,?\s?)(?<cameraNo>\d{1,2})(?:\s?,?\s?)(?<recordTrigger>[^\s,]+)(?:\s?,?\s?)(?<textExistence>[012])(?:\s?,?\s?)(?<recordNo>[^\s,]+)(?:\s?,?\s?)(?<isSummerTime>[01])(?:\s?,?\s?)(?<fileName>[^\s,]*)(?:\s?,?\s?)(?<timeZone>[^\s,]+)(?:\s?,?\s?)(?<listedPlayDateTime>\d{12,14})";
        private const string RESULT_ITEM_KEY_RECORD_DATETIME = "recordDateTime";
        private const string RESULT_ITEM_KEY_FRAME_NO = "frameNo";
        private const string RESULT_ITEM_KEY_CAMERA_NO = "cameraNo";
        private const string RESULT_ITEM_KEY_RECORD_TRIGGER = "recordTrigger";
        private const string RESULT_ITEM_KEY_TEXT_EXISTENCE = "textExistence";
        private const string RESULT_ITEM_KEY_RECORD_NO = "recordNo";
        private const string RESULT_ITEM_KEY_IS_SUMMER_TIME = "isSummerTime";
        private const string RESULT_ITEM_KEY_FILE_NAME = "fileName";
        private const string RESULT_ITEM_KEY_TIME_ZONE = "timeZone";
        private const string RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME = "listedPlayDateTime";

        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "SearchCgiRetAnalyzer.Analyze()");
            SearchCgiRet ret = new SearchCgiRet();
            ret.ResultStatus = statusCode; 
            // 全体のレスポンス取得失敗否定
            if (String.IsNullOrEmpty(cgi))
            {
                return ret;
            }
            
            // STATUS取得
            Regex reg1 = new Regex(PARSE_TPL_STATUS_REGEX);
            Match match1 = reg1.Match(cgi);
            if (match1.Success)
            {
                // The group can only be "0" or "1", so Parse always receives a single digit.
                ret.RequestCompleted = Int32.Parse(match1.Groups[PARSE_TPL_STATUS_KEY].Value);
            }
            else
            {
                return ret;
            }
            
            // MAX_ITEM_NO取得
            Regex reg2 = new Regex(PARSE_TPL_MAX_ITEM_NO_REGEX);
            Match match2 = reg2.Match(cgi);
            if (match2.Success)
            {                
                int tmpNo;
                // For example MAX_ITEM_NO=25 gives 25, while MAX_ITEM_NO=abc gives -1 and still
                // counts as found.
                if (Int32.TryParse(match2.Groups[PARSE_TPL_MAX_ITEM_NO_KEY].Value, out tmpNo))
                {
                    ret.MaxItemNo = tmpNo;
                }
                else
                {
                    ret.MaxItemNo = -1;
                }
            }
            else
            {
                return ret;
            }

            // Set as soon as both header values are found, even if no item line matches below.
            ret.AnalyzeSucceed = true;
            
            // デリミタで分割
            Regex reg3 = new Regex(PARSE_TPL_ITEM_DATA_REGEX);
            // Removing carriage returns lets CRLF and LF bodies both split into lines on '\n'.
            string str = cgi.Replace("\r", "");
            
            foreach (string line in str.Split('\n'))
            {
                // Lines that do not match are skipped without error; Match is not anchored, so the
                // pattern may start anywhere in the trimmed line.
                Match match = reg3.Match(line.Trim());
                if (match.Success)
                {
                    SearchResultItem result = new SearchResultItem();
                    // The frame and camera groups hold one or two digits, so Parse on them cannot
                    // fail.
                    result.FrameNo = Int32.Parse(match.Groups[RESULT_ITEM_KEY_FRAME_NO].Value);
                    result.ChannelId = Int32.Parse(match.Groups[RESULT_ITEM_KEY_CAMERA_NO].Value);
                    result.RecordTrigger = match.Groups[RESULT_ITEM_KEY_RECORD_TRIGGER].Value;
                    result.TextExistence = Int32.Parse(match.Groups[RESULT_ITEM_KEY_TEXT_EXISTENCE].Value);
                    result.RecordNo = match.Groups[RESULT_ITEM_KEY_RECORD_NO].Value;
                    result.FileName = match.Groups[RESULT_ITEM_KEY_FILE_NAME].Value;
                    int minuteDifference = TimeZone2MinuteDifference(match.Groups[RESULT_ITEM_KEY_TIME_ZONE].Value);
                    // The record time comes from listedPlayDateTime and is combined with the
                    // offset in minutes and the summer-time flag into an AsDateTime.
                    DateTime recordTime = NonDelimiterDateTimeString2DateTime(match.Groups[RESULT_ITEM_KEY_LISTED_PLAY_DATE_TIME].Value);
                    bool isSummerTime = (Int32.Parse(match.Groups[RESULT_ITEM_KEY_IS_SUMMER_TIME].Value) == 1);
                    result.RecordDateTime = new AsDateTime(recordTime, minuteDifference, isSummerTime);

                    ret.ResultItems.Add(result);
                }
            }

            return ret;
        }

        public static int TimeZone2MinuteDifference(string timeZone)
        {
            // Optional sign, a one- or two-digit hour, one optional non-digit separator, then a
            // one- or two-digit minute; "+09:00" gives 9*60+0 = 540 and "-0530" gives -(5*60+30) =
            // -330, while a lone digit such as "9" does not match.
            Regex reg = new Regex(@"(?<sign>[+-]?)(?<hour>[0-2]?[0-9])(?:[^0-9]?)(?<minute>[0-9]?[0-9])");
            Match match = reg.Match(timeZone);
            if (match.Success)
            {
                int result = Int32.Parse(match.Groups["hour"].Value) * 60;
                result += Int32.Parse(match.Groups["minute"].Value);
                // The sign is applied to the sum, so the minutes take the hour's sign.
                result *= (match.Groups["sign"].Value == "-") ? -1 : 1;
                return result;
            }
            // NGは0を返却する。
            return 0;
        }

        public static DateTime NonDelimiterDateTimeString2DateTime(string dateTime)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(dateTime);
            // Insertions count back from the end, so earlier inserts never shift the digits still
            // to be split: 14 digits yyyyMMddHHmmss become yyyy/MM/dd HH:mm:ss, and 12 digits
            // yyMMddHHmmss become yy/MM/dd HH:mm:ss. Input shorter than 10 characters makes the
            // last insert position negative and throws ArgumentOutOfRangeException; Analyze passes
            // only 12 to 14 digits.
            sb.Insert(sb.Length - 2, ":");
            sb.Insert(sb.Length - 5, ":");
            sb.Insert(sb.Length - 8, " ");
            sb.Insert(sb.Length - 11, "/");
            sb.Insert(sb.Length - 14, "/");
            // The century digits are prefixed only as far as needed to make a four-digit year.
            if (dateTime.Length < 14)
            {
                // A 13-digit string gets "2" and a 12-digit one gets "20", so a two-digit year yy
                // becomes 20yy.
                sb.Insert(0, dateTime.Length == 13 ? "2" : "20");
            }
            // DateTime.Parse uses the current culture and throws FormatException if the assembled
            // text is not a valid date, such as one with month 13.
            return DateTime.Parse(sb.ToString());
        }
    }
}
