/*
 * Holds one received alarm together with the equipment ID, the camera IDs it applies to and a
 * popup flag. The time properties read through AlarmData. Gmt comes from BaseMsg when
 * ReceiveMessageType is Base and from SenderInfo otherwise. TimeZone and Summertime always come
 * from SenderInfo. AlarmData must therefore be set before any of them, or ToString, is used.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 受信パケット情報クラス
    /// </summary>
    public class ReceivedDataInfo
    {
        #region フィールド

        /// <summary>受信アラームデータ</summary>
        private CalbetoAlarmData _alarmData;

        /// <summary>機器ID</summary>
        private int _equipmentId;

        /// <summary>カメラIDリスト</summary>
        private Collection<int> _cameraIdList = new Collection<int>();

        /// <summary>ポップアップ有無</summary>
        private bool _popup;

        #endregion

        #region プロパティ

        /// <summary>受信アラームデータを返す</summary>
        public CalbetoAlarmData AlarmData
        {
            get { return _alarmData; }
            set { _alarmData = value; }
        }

        /// <summary>機器IDを返す</summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        /// <summary>カメラIDリスト返す</summary>
        public Collection<int> CameraIdList
        {
            // There is no setter: the collection exists from construction and is filled through
            // AddCameraId, and callers get that same live collection.
            get { return _cameraIdList; }
        }

        /// <summary>カメラIDを追加する</summary>
        public void AddCameraId(int cameraId)
        {
            _cameraIdList.Add(cameraId);
        }

        /// <summary>GMT を返す</summary>
        public DateTime Gmt
        {
            get 
            {
                // Only Gmt switches source; for a Base message, TimeZone and Summertime still read
                // SenderInfo.
                if (_alarmData.ReceiveMessageType == MessageType.Base)
                {
                    return _alarmData.BaseMsg.Gmt;
                }
                else
                {
                    return _alarmData.SenderInfo.Gmt;
                }
            }
        }

        /// <summary>時差を返す</summary>
        public int TimeZone
        {
            get { return _alarmData.SenderInfo.TimeZone; }
        }

        /// <summary>サマータイム値を返す</summary>
        public bool Summertime
        {
            get { return _alarmData.SenderInfo.Summertime; }
        }

        #endregion

        #region メソッド

        /// <summary>
        ///文字列化メソッド
        /// </summary>
        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder(base.ToString());
            sbResult.Append("*** ReceivedDataInfo ↓ ***\r\n")
                .Append(_alarmData.ToString())
                .Append("EquipmentId:" + _equipmentId.ToString() + "\r\n");
            // One line per camera ID, in the order they were added.
            for (int index = 0; index < _cameraIdList.Count; index++)
            {
                sbResult.Append("CameraIdList[" + index + "]:" + _cameraIdList[index] + "\r\n");
            }
            sbResult.Append("*** ReceivedDataInfo ↑ ***\r\n");
            return sbResult.ToString();
        }

        /// <summary>
        /// ポップアップ許可フラグプロパティ
        /// </summary>
        public bool Popup
        {
            get { return _popup; }
            set { _popup = value; }
        }

        #endregion

    }
}
