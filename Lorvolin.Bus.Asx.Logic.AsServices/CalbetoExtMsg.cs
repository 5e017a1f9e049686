/*
 * Holds the extension part of a full alarm packet: an 8-byte header at bytes 20–27 followed by
 * ASCII text. The byte constructor reads a big-endian id and size, the category and the message
 * id. It then takes text bounded by the declared size, the 512 cap and the array length. The
 * parameterless constructor stands in for packets without an extension, with id 1 and empty text.
 * IsOk accepts only id 1 with a size from 12 to 512.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 警報拡張メッセージクラス
    /// </summary>
    public class CalbetoExtMsg
    {
        #region 定数定義
        public const int MaxDataSize = 512;
        public const int MinDataSize = 12;
        #endregion

        #region フィールド
        private ushort _idInfo;
        private ushort _size;
        private byte _category;
        private byte _msgId;
        private string _msgData;
        #endregion

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CalbetoExtMsg()
        {
            _idInfo = 1;
            _msgData = "";
        }

        public CalbetoExtMsg(byte[] receivedData)
        {
            if (receivedData == null)
            {
                throw new ArgumentNullException("receivedData");
            }

            // The id and size are big-endian fields at bytes 20–21 and 22–23, and category and
            // message id are single bytes at 24 and 25. A caller must pass at least 26 bytes, or
            // BitConverter or the index throws.
            _idInfo = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, 20));
            _size = CalbetoAlarmData.ChangeEndian(BitConverter.ToUInt16(receivedData, 22));
            _category = receivedData[24];
            _msgId = receivedData[25];

            // Bytes 26–27 are not read, and the text starts at byte 28.
            int baseMsgSize = 8;

            int index = 20 + baseMsgSize;

            // The size counts the 8 header bytes. For example, size 20 in a 40-byte packet gives
            // min(20 - 8, 40 - 28) = 12 text bytes. Size 600 is first capped at 512, leaving at
            // most 504.
            int msgDataSize;
            if( _size < MaxDataSize )
            {
                msgDataSize = _size;
            }
            else
            {
                msgDataSize = MaxDataSize;
            }
            msgDataSize = msgDataSize - baseMsgSize;

            if( msgDataSize > receivedData.Length - index )
            {
                msgDataSize = receivedData.Length - index;
            }

            if( msgDataSize < 0 )
            {
                msgDataSize = 0;
            }
            
            // Text ends at the first zero byte, or at the end of the span if there is none.
            int nullIndex = 0;
            for (; nullIndex < msgDataSize; nullIndex++)
            {
                if (receivedData[index + nullIndex] == 0)
                {
                    break;
                }
            }

            _msgData = System.Text.Encoding.ASCII.GetString(receivedData, index, nullIndex);
        }


        #endregion

        #region メソッド

        /// <summary>
        /// 警報拡張メッセージ受信フラグの判定
        /// </summary>
        public bool IsOk()
        {
            // The default instance has size 0, so it never passes this check.
            if (_idInfo == 1 && MinDataSize <= _size && _size <= MaxDataSize)
            {
                return true;
            }

            return false;
        }

        public byte Category
        {
            get { return _category; }
        }

        public byte MsgId
        {
            get { return _msgId; }
        }

        /// <summary>
        /// アラーム送信時のメッセージ
        /// </summary>
        public string MsgData
        {
            get { return _msgData; }
        }

        public ushort Size
        {
            get { return _size; }
        }

        #endregion

        public override string ToString()
        {
            System.Text.StringBuilder strBld = new System.Text.StringBuilder(base.ToString());
            strBld.Append("*** CalbetoExtMsg ↓ ***\r\n")
                .Append("IdInfo:" + this._idInfo.ToString() + "\r\n")
                .Append("Size:" + this._size + "\r\n")
                .Append("Category:" + this._category + "\r\n")
                .Append("MsgId:" + this._msgId + "\r\n")
                .Append("MsgData:" + this._msgData + "\r\n")
                .Append("*** CalbetoExtMsg ↑ ***\r\n");
            return strBld.ToString();
        }
    }
}
