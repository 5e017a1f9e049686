/*
 * Parses one received alarm packet into a base message, an extension message and sender info,
 * classifies the kind of alarm and collects the channels it concerns. The constructor picks the
 * layout from the packet length. Parts a layout lacks get defaults: the sender is looked up by IP
 * in the equipment table, and the extension message is left empty. A full packet instead has each
 * part checked in turn, and any failure throws InvalidReceivedDataException with a log text and a
 * reason. GetKind needs _extMsg already set. IsCameraNoOk and SetChannels read the kind it sets,
 * so the constructor's order of steps matters. The static BcdToDec and ChangeEndian helpers are
 * also used by the message part classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.AsServices;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 警報受信データ管理クラス
    /// </summary>
    public class CalbetoAlarmData
    {
        #region フィールド
        /// <summary>
        /// 警報基本メッセージ
        /// </summary>
        private CalbetoBaseMsg _baseMsg;

        /// <summary>
        /// 警報拡張メッセージ
        /// </summary>
        private CalbetoExtMsg _extMsg;

        /// <summary>
        /// 送信者情報 (モニタ側検出)
        /// </summary>
        private CalbetoSenderInfo _senderInfo;

        /// <summary>
        /// 警報の種類
        /// </summary>
        private CalbetoKind _kind;

        /// <summary>
        /// チャンネル
        /// </summary>
        private Collection<short> _channels = new Collection<short>();

        /// <summary>
        /// メッセージ種類(6項目中どれか)
        /// </summary>
        private MessageType _messageType;
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        /// <param name="equipmentInfoTable">モニタより取得した機器情報一覧</param>
        public CalbetoAlarmData(byte[] receivedData, Dictionary<string, SyteTix.AlarmEquipmentInfo> equipmentInfoTable)
        {
            string log;
            // Stays BadFormat unless a branch replaces it; only NoMatchEquipment, BadCategory and
            // BadMessageId are set anywhere.
            InvalidReceivedDataReason reason = InvalidReceivedDataReason.BadFormat;

            // 受信データ内容からメッセージ種類を取得する。
            _messageType = GetMessageType(receivedData);

            string ipAddress;
            switch (_messageType)
            {
                case MessageType.Base: // 基本メール受信
                    _baseMsg = new CalbetoBaseMsg(receivedData);

                    ipAddress = _baseMsg.IPAddress;
                    // A 20-byte packet carries no sender record, so its IP is compared with each
                    // equipment entry, and the first match in dictionary enumeration order wins.
                    // The entry key goes into the string constructor, which sets camera number 1,
                    // so the channel list becomes {1}.
                    foreach (KeyValuePair<string, SyteTix.AlarmEquipmentInfo> kvp in equipmentInfoTable)
                    {
                        if (ipAddress == kvp.Value.IPAddress)
                        {
                            _senderInfo = new CalbetoSenderInfo(kvp.Key);
                            _extMsg = new CalbetoExtMsg();
                            _kind = GetKind(MessageType.Base);
                            SetChannels(_kind, _senderInfo.CameraNo, _extMsg.MsgData);
                            return;
                        }
                    }
                    log = "IPADDRESS:" + ipAddress;
                    reason = InvalidReceivedDataReason.NoMatchEquipment;
                    break;
                case MessageType.BaseAndSenderInfo:// 基本メール＋送信者情報受信
                    _baseMsg = new CalbetoBaseMsg(receivedData);
                    // The sender record is the last 24 bytes of the packet. Only its id is checked
                    // in this branch; the base message's IsOk is not called.
                    _senderInfo = new CalbetoSenderInfo(receivedData);
                    if (_senderInfo.IsOk())
                    {
                        _extMsg = new CalbetoExtMsg();
                        _kind = GetKind(MessageType.BaseAndSenderInfo);
                        SetChannels(_kind, _senderInfo.CameraNo, _extMsg.MsgData);
                        return;
                    }
                    log = "Sender Info NG";
                    break;
                case MessageType.All:    // 全メール受信
                    _baseMsg = new CalbetoBaseMsg(receivedData);
                    // Parts are validated in packet order, and the first failure decides the log
                    // text.
                    if (_baseMsg.IsOk())
                    {
                        _extMsg = new CalbetoExtMsg(receivedData);
                        if (_extMsg.IsOk())
                        {
                            _senderInfo = new CalbetoSenderInfo(receivedData);
                            if (_senderInfo.IsOk())
                            {
                                _kind = GetKind(MessageType.All);
                                // Only Alarm, Emergency and Ptz are accepted. BadCategory maps to
                                // its own reason, and every other kind falls through to "MessageId
                                // NG".
                                if (_kind == CalbetoKind.Alarm || _kind == CalbetoKind.Emergency || _kind == CalbetoKind.Ptz)
                                {
                                    if (IsCameraNoOk())
                                    {
                                        // For Emergency this fails when the message text is not 8
                                        // or 16 characters long or has no bit set. For the other
                                        // kinds it adds the camera number.
                                        if (SetChannels(_kind, _senderInfo.CameraNo, _extMsg.MsgData))
                                        {
                                            return;
                                        }
                                        log = "Channel NG";
                                        break;
                                    }
                                    log = "Camera No NG";
                                    break;
                                }
                                if (_kind == CalbetoKind.BadCategory)
                                {
                                    log = "Category NG";
                                    reason = InvalidReceivedDataReason.BadCategory;
                                    break;
                                }
                                log = "MessageId NG";
                                reason = InvalidReceivedDataReason.BadMessageId;
                                break;
                            }
                            log = "Sender Info NG";
                            break;
                        }
                        log = "Ext Message NG";
                        break;
                    }
                    log = "Base Message NG";
                    break;
                default:
                    log = "Length NG";
                    break;
            }
            // Reached only through a break; every accepted path has already returned.
            throw new InvalidReceivedDataException(log, reason, 0, 0);
        }

        /// <summary>
        /// 受信したデータから警報メッセージの種類を取得する
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        private static MessageType GetMessageType(byte[] receivedData)
        {
            // A 20-byte packet is Base, and a 44-byte (20 + 24) packet is BaseAndSenderInfo. A
            // packet of at least 32 bytes (20 + 12) is All. Because the 44-byte test comes first,
            // a 44-byte packet is never treated as All. Any other length gives Error.
            int baseMsgSize = 20;
            if (receivedData.Length == baseMsgSize)
            {
                return MessageType.Base;
            }
            if (receivedData.Length == baseMsgSize + CalbetoSenderInfo.DataSize)
            {
                return MessageType.BaseAndSenderInfo;
            }
            if (receivedData.Length >= baseMsgSize + CalbetoExtMsg.MinDataSize)
            {
                return MessageType.All;
            }
            return MessageType.Error;
        }

        /// <summary>
        /// アラーム種別を判定する
        /// </summary>
        /// <param name="msgType">受信メッセージ種別</param>
        /// <returns>アラーム種別</returns>
        private CalbetoKind GetKind(MessageType msgType)
        {
            CalbetoKind kind;
            switch (msgType)
            {
                case MessageType.Base:
                    kind = CalbetoKind.Alarm;
                    break;
                case MessageType.BaseAndSenderInfo:
                    kind = CalbetoKind.Alarm;
                    break;
                case MessageType.All:
                    kind = CalbetoKind.BadMessageId;
                    // The category must be a key in AlarmCategoryManager, or the kind is
                    // BadCategory. Otherwise the kind is the first range in the table's
                    // enumeration whose inclusive Min..Max holds MsgId. For example, MsgId 5 with
                    // a range 0..9 mapped to Alarm gives Alarm; if no range holds MsgId, the kind
                    // stays BadMessageId.
                    if (AlarmCategoryManager.Instance.ContainsCategoryKey(_extMsg.Category))
                    {
                        Dictionary<CalbetoKind, AlarmCategoryManager.RangeData> categoryRangeTable = AlarmCategoryManager.Instance.GetRangeTable(_extMsg.Category);
                        foreach (KeyValuePair<CalbetoKind, AlarmCategoryManager.RangeData> kvp in categoryRangeTable)
                        {
                            if (_extMsg.MsgId >= kvp.Value.Min && _extMsg.MsgId <= kvp.Value.Max)
                            {
                                kind = kvp.Key;
                                break;
                            }
                        }
                    }
                    else
                    {
                        kind = CalbetoKind.BadCategory;
                    }
                    break;
                default:
                    kind = CalbetoKind.Error;
                    break;
            }
            return kind;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 警報基本メッセージ
        /// </summary>
        public CalbetoBaseMsg BaseMsg
        {
            get { return _baseMsg; }
        }

        /// <summary>
        ///警報拡張メッセージ
        /// </summary>
        public CalbetoExtMsg ExtMsg
        {
            get { return _extMsg; }
        }
        /// <summary>
        /// 送信者情報 (モニタ側検出)
        /// </summary>
        public CalbetoSenderInfo SenderInfo
        {
            get { return _senderInfo; }
        }

        /// <summary>
        /// 0-2-0で来た場合NOTIFY_R_NOPSTATUSを返して無視するかどうかの判断に使用する
        /// </summary>
        public byte Category
        {
            // For Base and BaseAndSenderInfo packets the extension message is the default
            // instance, so this and MsgId return 0.
            get { return _extMsg.Category; }
        }

        /// <summary>
        /// 0-2-0で来た場合NOTIFY_R_NOPSTATUSを返して無視するかどうかの判断に使用する
        /// </summary>
        public byte MsgId
        {
            get { return _extMsg.MsgId; }
        }

        /// <summary>
        /// 受信メッセージ種別
        /// </summary>
        public MessageType ReceiveMessageType
        {
            get { return _messageType; }
        }

        /// <summary>
        /// MACアドレス
        /// </summary>
        public string MacAddress
        {
            get { return _senderInfo.MacAddress; }
        }

        /// <summary>
        /// チャンネル
        /// </summary>
        public Collection<short> Channels
        {
            get { return _channels; }
        }

        /// <summary>
        /// エミージェンシー時のメッセージ情報取得
        /// </summary>
        public string Message
        {
            get { return _extMsg.MsgData; }
        }

        /// <summary>
        /// アラームの種類
        /// </summary>
        public CalbetoKind Kind
        {
            get { return _kind; }
        }

        /// <summary>
        /// For Base and BaseAndSenderInfo: if the top three bits are 001 (0x20–0x3F), the whole
        /// byte is returned, e.g. 0x25 gives 0x25; otherwise only the top three bits are returned,
        /// shifted down, e.g. 0x65 gives 3. For All, only category 2 with MsgId 0 yields the
        /// shifted bits, so 0x25 gives 1 there; every other case returns 0.
        /// </summary>
        public byte AlarmReason
        {
            get
            {
                if (_messageType == MessageType.Base || _messageType == MessageType.BaseAndSenderInfo)
                {
                    if (((int)_baseMsg.AlarmType & 0xe0) == 0x20)
                    {
                        return _baseMsg.AlarmType;
                    }
                    return (byte)(_baseMsg.AlarmType >> 5);
                }
                else // _messageType == MessageType.All
                {
                    if (_extMsg.Category == 2 && _extMsg.MsgId == 0)
                    {
                        return (byte)(_baseMsg.AlarmType >> 5);
                    }
                }
                return 0;
            }
        }

        #endregion

        #region メソッド

        public override string ToString()
        {
            // Starts with the type name from base.ToString. All three parts are non-null after a
            // successful construction, since every accepted path sets them.
            System.Text.StringBuilder strBld = new System.Text.StringBuilder(base.ToString());
            strBld.Append("*** CalbetoAlarmData ↓ ***\r\n")
                .Append(this._baseMsg.ToString())
                .Append(this._extMsg.ToString())
                .Append(this._senderInfo.ToString());
            for (int i = 0; i < _channels.Count; i++)
            {
                strBld.Append("channel:" + _channels[i] + "\r\n");
            }
            strBld.Append("Kind:" + this.Kind + "\r\n");
            strBld.Append("*** CalbetoAlarmData ↑ ***\r\n");

            return strBld.ToString();
        }
        #endregion

        #region その他メソッド

        /// <summary>
        /// カメラ番号の妥当性を判定する
        /// </summary>
        private bool IsCameraNoOk()
        {
            // Kind reads _kind, so this is valid only after GetKind. Ptz accepts any camera
            // number, and Emergency requires 0 because its channels come from the message bits.
            // Every other kind requires a nonzero camera.
            if (Kind == CalbetoKind.Ptz)
            {
                return true;
            }
            if (Kind == CalbetoKind.Emergency)
            {
                return _senderInfo.CameraNo == 0;
            }
            return _senderInfo.CameraNo != 0;
        }

        /// <summary>
        /// エミージェンシー時のチャンネルフラグを取得
        /// </summary>
        /// <param name="message"></param>
        private static ulong GetEmargencyChannelFlag(string message)
        {
            // Reads each character as one hex digit, most significant first; a non-hex character
            // counts as 0. For example, "0000000A" gives 0xA. Past 16 characters the highest
            // digits would shift out of the ulong, but SetChannels passes only 8 or 16.
            ulong flag = 0;

            byte[] charCodeArray = System.Text.Encoding.ASCII.GetBytes(message);

            for (int i = 0; i < charCodeArray.Length; i++)
            {
                flag = flag << 4;

                ulong num = charCodeArray[i];
                if (0x30 <= num && num <= 0x39)
                {
                    num -= '0';
                }
                else if (0x41 <= num && num <= 0x46)
                {
                    num = 10 + (num - 'A');
                }
                else if (0x61 <= num && num <= 0x66)
                {
                    num = 10 + (num - 'a');
                }
                else
                {
                    num = 0;
                }
                flag |= num;
            }
            return (flag);
        }

        /// <summary>
        /// For Emergency, 8 characters give 32 channel bits and 16 give 64, with bit n meaning
        /// channel n+1; "00000005" gives channels 1 and 3. It returns false when no bit is set. For
        /// other kinds the camera number is added, and Convert.ToInt16 throws OverflowException
        /// above 32767.
        /// </summary>
        private bool SetChannels(CalbetoKind alarmKind, ushort cameraNo, string message)
        {
            if (alarmKind == CalbetoKind.Emergency)
            {
                int channelCount = 0;
                switch (message.Length)
                {
                    case 8: channelCount = 32; break;
                    case 16: channelCount = 64; break;
                    default: return false;
                }
                ulong flag = GetEmargencyChannelFlag(message);
                for (short cn = 0; cn < channelCount; cn++)
                {
                    if (0 != (flag & 0x0001))
                    {
                        _channels.Add((short)(cn + 1));
                    }
                    flag = flag >> 1;
                }
                return 0 < _channels.Count;
            }
            else
            {
                _channels.Add(Convert.ToInt16(cameraNo));
                return true;
            }
        }

        /// <summary>
        /// BCD形式の値を10進値に変更する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int BcdToDec(byte value)
        {
            // Reads the hex digits as a decimal number, so 0x25 gives "25", which is 25. A nibble
            // above 9, as in 0x1A ("1a"), fails to parse and gives 0.
            string hexString = value.ToString("x");
            int ret;
            if (Int32.TryParse(hexString, out ret))
            {
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// intのバイトオーダを変更する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static uint ChangeEndian(uint value)
        {
            // Reverses the four bytes, e.g. 0x12345678 becomes 0x78563412. BitConverter uses host
            // byte order, so on a little-endian host this yields the value of a big-endian field.
            byte[] dataBuf = BitConverter.GetBytes(value);

            Array.Reverse(dataBuf);

            return BitConverter.ToUInt32(dataBuf, 0);
        }

        /// <summary>
        /// shortのバイトオーダを変更する
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ushort ChangeEndian(ushort value)
        {
            // Same swap for two bytes: 0x1234 becomes 0x3412.
            byte[] dataBuf = BitConverter.GetBytes(value);

            Array.Reverse(dataBuf);

            return BitConverter.ToUInt16(dataBuf, 0);
        }
        #endregion
    }
}
