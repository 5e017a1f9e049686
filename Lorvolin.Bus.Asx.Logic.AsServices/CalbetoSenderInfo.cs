/*
 * Holds the sender record, read from the last 24 bytes of a packet or built from a string when a
 * packet lacks it. Multi-byte fields are big-endian, and the date and time bytes are BCD. The time
 * zone is a sign byte, hours and minutes, followed by a summer-time flag. Properties turn these
 * into a camera number, an offset in minutes, a boolean flag and a GMT time via AsDateTime.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 送信者情報クラス
    /// </summary>
    public class CalbetoSenderInfo
    {
        #region 定数定義
        /// <summary>
        /// Also used by CalbetoAlarmData to recognise the 44-byte (20 + 24) packet layout.
        /// </summary>
        public const int DataSize = 24;
        #endregion

        #region フィールド
        private ushort _idInfo;
        private ushort _size;
        private string _macAddr;
        private ushort _camNo;

        private byte _year;		// 年 ( BCD 形式 )
        private byte _month;	// 月
        private byte _day;		// 日
        private byte _hour;		// 時
        private byte _min;		// 分
        private byte _sec;		// 秒
        private byte _tmz;		// タイムゾーンの正負 ( 0 : 東経(+), 1 : 西経(-) )
        private byte _tmzHour;	// GMT との時差時間
        private byte _tmzMin;	// GMT との時差分
        private byte _summer;	// サマータイム実施フラグ ( 0 : 無, 1 : 有 )
        #endregion

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalbetoSenderInfo(string macAddress)
        {
            // Id 2 makes IsOk return true and the camera number is 1. The date and time-zone
            // fields stay zero.
            _idInfo = 2;
            _macAddr = macAddress;

            _camNo = 1;
        }

        public CalbetoSenderInfo(byte[] receivedData)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // Counting from the end works for both 44-byte and longer packets. Record bytes 22–23
            // are not read. An array shorter than 24 bytes gives a negative offset, and
            // BitConverter throws.
            int offset = receivedData.Length - DataSize;

            _idInfo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, offset + 0));
            _size = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, offset + 2));
            // Six bytes written as uppercase two-digit hex, joined by hyphens.
            _macAddr = string.Format(null, "{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", 
                receivedData[offset + 4], receivedData[offset + 5], receivedData[offset + 6],
                receivedData[offset + 7], receivedData[offset + 8], receivedData[offset + 9]);
            _camNo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, offset + 10));

            _year = receivedData[offset + 12];
            _month = receivedData[offset + 13];
            _day = receivedData[offset + 14];
            _hour = receivedData[offset + 15];
            _min = receivedData[offset + 16];
            _sec = receivedData[offset + 17];

            _tmz = receivedData[offset + 18];
            _tmzHour = receivedData[offset + 19];
            _tmzMin = receivedData[offset + 20];

            _summer = receivedData[offset + 21];
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 送信者情報受信フラグの判定
        /// </summary>
        public bool IsOk()
        {
            if (_idInfo == 2)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// MACアドレス
        /// </summary>
        public string MacAddress
        {
            get { return _macAddr; }
        }

        /// <summary>
        /// カメラ番号
        /// </summary>
        public ushort CameraNo
        {
            get { return _camNo; }
        }

        /// <summary>
        /// GMT
        /// </summary>
        public DateTime Gmt
        {
            get
            {
                // BCD bytes are decoded and 2000 is added to the year. An invalid BCD byte decodes
                // to 0, and a month or day of 0 makes the DateTime constructor throw. That also
                // happens for an instance built by the string constructor, whose fields stay zero.
                int year = 2000 + CalbetoAlarmData.BcdToDec(_year);
                DateTime srcDateTime = new DateTime(year, CalbetoAlarmData.BcdToDec(_month), CalbetoAlarmData.BcdToDec(_day),
                    CalbetoAlarmData.BcdToDec(_hour), CalbetoAlarmData.BcdToDec(_min), CalbetoAlarmData.BcdToDec(_sec));

                return Lorvolin.Bus.Asx.FW.DateLib.AsDateTime.FromLocalTime(srcDateTime, this.TimeZone, this.Summertime).Gmt;
            }
        }

        /// <summary>
        /// タイムゾーン
        /// </summary>
        public int TimeZone
        {
            get
            {
                // Total offset in minutes, negated when the sign byte is 0. For example, 9 hours 0
                // minutes gives -540 with sign 0 and 540 with sign 1.
                int timeZone = (_tmzHour * 60) + _tmzMin;
                return (_tmz == 0) ? -timeZone : timeZone;
            }
        }

        /// <summary>
        /// サマータイム実施フラグ
        /// </summary>
        public bool Summertime
        {
            get
            {
                // Any nonzero byte counts as true.
                return (_summer == 0) ? false : true;
            }
        }

        /// <summary>
        /// 受信パケット出力
        /// </summary>
        public override string ToString()
        {
            // Prints the raw bytes, so BCD fields appear as their decimal byte values; a year byte
            // of 0x25 shows as 37.
            System.Text.StringBuilder strBld = new System.Text.StringBuilder(base.ToString());
            strBld.Append("*** CalbetoSenderInfo ↓ ***\r\n")
                .Append("IdInfo:" + this._idInfo.ToString() + "\r\n")
                .Append("Size:" + this._size + "\r\n")
                .Append("MacAddr:" + this._macAddr + "\r\n")
                .Append("CamNo:" + this._camNo + "\r\n")
                .Append("Year:" + this._year + "\r\n")
                .Append("Month:" + this._month + "\r\n")
                .Append("Day:" + this._day + "\r\n")
                .Append("Hour:" + this._hour + "\r\n")
                .Append("Min:" + this._min + "\r\n")
                .Append("Sec:" + this._sec + "\r\n")
                .Append("Tmz:" + this._tmz + "\r\n")
                .Append("TmzHour:" + this._tmzHour + "\r\n")
                .Append("TmzMin:" + this._tmzMin + "\r\n")
                .Append("Summer:" + this._summer + "\r\n")
                .Append("*** CalbetoSenderInfo ↑ ***\r\n");
            return strBld.ToString();
        }
        #endregion
    }
}
