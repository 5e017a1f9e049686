/*
 * Decodes the fixed 20-byte base part of a received alarm message into fields. The constructor
 * copies bytes by position: 0–3 form the sender IP address, 4–5 a log number, and 6–11 the date
 * and time fields. Bytes 12–19 are single-byte fields such as alarm type, camera number and the
 * extension flag. The date and time are decoded only when Gmt is read, and IsOk reports the
 * extension flag.
 */
using System;
using System.Text;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 基本部情報クラス
    /// </summary>
    public class CalbetoBaseMsg
    {
        /// <summary>基本部のデータサイズは20byteに固定されている</summary>
        public const int DataSize = 20;

        /// <summary>送信元IPアドレス</summary>
        private string _ipAddress;
        /// <summary>ログ番号</summary>
        private UInt16 _logNo;
        /// <summary>年</summary>
        private byte _year;
        /// <summary>月</summary>
        private byte _month;
        /// <summary>日</summary>
        private byte _day;
        /// <summary>時</summary>
        private byte _hour;
        /// <summary>分</summary>
        private byte _minuites;
        /// <summary>秒</summary>
        private byte _second;
        /// <summary>アラーム種別</summary>
        private byte _alarmType;
        /// <summary>カメラ番号</summary>
        private byte _cameraNo;
        /// <summary>予約領域01項</summary>
        private byte _padding;
        /// <summary>拡張部有無（最上位ビット）</summary>
        private byte _extendMsgFlag;
        /// <summary>画像有無</summary>
        private byte _imageFlag;
        /// <summary>画像枚数</summary>
        private byte _imageNum;
        /// <summary>画像レート</summary>
        private byte _frameRate;
        /// <summary>予備録画数</summary>
        private byte _beforeNum;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalbetoBaseMsg(byte[] receivedData)
        {
            // Null throws ArgumentNullException. An array shorter than DataSize throws from the
            // indexing or the BitConverter call below, and bytes after index 19 are ignored.
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // Each of the first four bytes is written in decimal, joined by dots.
            _ipAddress = string.Format("{0}.{1}.{2}.{3}", receivedData[0], receivedData[1], receivedData[2], receivedData[3]);
            // BitConverter reads the two bytes in the machine's byte order, and the result then
            // passes through CalbetoAlarmData.ChangeEndian.
            _logNo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, 4));
            // The date and time bytes are kept raw here and converted only in Gmt.
            _year = receivedData[6];
            _month = receivedData[7];
            _day = receivedData[8];
            _hour = receivedData[9];
            _minuites = receivedData[10];
            _second = receivedData[11];
            _alarmType = receivedData[12];
            _cameraNo = receivedData[13];
            _padding = receivedData[14];
            _extendMsgFlag = receivedData[15];
            _imageFlag = receivedData[16];
            _imageNum = receivedData[17];
            _frameRate = receivedData[18];
            _beforeNum = receivedData[19];
        }

        /// <summary>
        /// 処理可能をチェックします。
        /// </summary>
        /// <returns>true ：可 , false : 不可</returns>
        public bool IsOk()
        {
            // 拡張部フラグの取得
            return DoesExistExtendMsg();
        }

        /// <summary>
        /// 拡張部の存在有無を返す
        /// </summary>
        /// <returns>true : 存在する、false：存在しない</returns>
        public bool DoesExistExtendMsg()
        {
            // Only the top bit counts: 0x80 or 0x81 gives true, while 0x7F or 0x00 gives false.
            // IsOk returns this same result.
            return (0 < (_extendMsgFlag & 0x80));
        }

        /// <summary>
        /// 送信元IPアドレスを返す
        /// </summary>
        public string IPAddress
        {
            get
            {
                return _ipAddress;
            }
        }

        /// <summary>
        /// アラーム種別を返す
        /// </summary>
        public byte AlarmType
        {
            get
            {
                return _alarmType;
            }
        }

        /// <summary>
        /// GMTを返す
        /// </summary>
        public DateTime Gmt
        {
            get
            {
                // Each raw byte goes through CalbetoAlarmData.BcdToDec, and 2000 is added to the
                // year result.
                int Year = 2000 + CalbetoAlarmData.BcdToDec(_year);
                // Recomputed on every read. Values out of range for DateTime, such as month 0,
                // make the constructor throw ArgumentOutOfRangeException.
                DateTime Gmt = new DateTime(Year, CalbetoAlarmData.BcdToDec(_month), CalbetoAlarmData.BcdToDec(_day),
                                            CalbetoAlarmData.BcdToDec(_hour), CalbetoAlarmData.BcdToDec(_minuites), CalbetoAlarmData.BcdToDec(_second));
                return Gmt;
            }
        }

        /// <summary>
        /// 文字列化メソッド
        /// </summary>
        public override string ToString()
        {
            // Starts with the type name from object.ToString and lists the stored raw bytes, so
            // the date fields appear undecoded.
            StringBuilder sbResult = new StringBuilder(base.ToString());
            sbResult.Append("*** CalbetoBaseMsg ↓ ***\r\n")
                .Append("IpAddress:" + _ipAddress.ToString() + "\r\n")
                .Append("LogNo:" + _logNo + "\r\n")
                .Append("Year:" + _year + "\r\n")
                .Append("Month:" + _month + "\r\n")
                .Append("Day:" + _day + "\r\n")
                .Append("Hour:" + _hour + "\r\n")
                .Append("Minuites:" + _minuites + "\r\n")
                .Append("Second:" + _second + "\r\n")
                .Append("AlarmType:" + _alarmType + "\r\n")
                .Append("CameraNo:" + _cameraNo + "\r\n")
                .Append("Padding:" + _padding + "\r\n")
                .Append("ExtendMsgFlag:" + _extendMsgFlag + "\r\n")
                .Append("ImageFlag:" + _imageFlag + "\r\n")
                .Append("ImageNum:" + _imageNum + "\r\n")
                .Append("FrameRate:" + _frameRate + "\r\n")
                .Append("BeforeNum:" + _beforeNum + "\r\n")
                .Append("*** CalbetoBaseMsg ↑ ***\r\n");
            return sbResult.ToString();
        }
    }
}
