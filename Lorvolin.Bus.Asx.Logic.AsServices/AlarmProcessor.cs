using System;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム処理を行います。
    /// </summary>
    public interface IAlarmProcessor
    {
        /// <summary>
        /// 機器由来のアラーム処理を行います。
        /// </summary>
        /// <param name="receivedDataInfo"></param>
        /// <param name="map"></param>
        void Process(ReceivedDataInfo receivedDataInfo, bool map);

        /// <summary>
        /// 処理可能ならtrue。
        /// </summary>
        /// <param name="receivedDataInfo"></param>
        /// <returns></returns>
        bool CanProcess(ReceivedDataInfo receivedDataInfo);
    }

    /// <summary>
    /// 機器由来のアラームに関するXMLフォーマットのエラーです。
    /// </summary>
    public class InvalidReceivedDataException : Exception
    {
        /// <summary>
        /// These fields are set only in the constructor and exposed only through getters, so the
        /// reason and IDs stay fixed after the exception is created.
        /// </summary>
        private InvalidReceivedDataReason _reason;
        private int _equipmentId;
        private int _cameraId;

        /// <summary>
        /// 原因。
        /// </summary>
        public InvalidReceivedDataReason Reason
        {
            get { return _reason; }
        }
        /// <summary>
        /// 機器ID。IDが取得できなかった場合は0。
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
        }
        /// <summary>
        /// カメラID。IDが取得できなかった場合は0。
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// The message goes to the base Exception while the reason and IDs are kept as separate
        /// values, so a handler can branch on Reason without parsing text. Callers pass 0 for any
        /// ID not read from the data.
        /// </summary>
        public InvalidReceivedDataException(string message, InvalidReceivedDataReason reason, int equipmentId, int cameraId)
            : base(message)
        {
            this._reason = reason;
            this._equipmentId = equipmentId;
            this._cameraId = cameraId;
        }
    }

    /// <summary>
    /// 機器由来のアラームに関するXMLフォーマットのエラーの原因です。
    /// </summary>
    public enum InvalidReceivedDataReason
    {
        /// <summary>
        /// XMLフォーマットが不正でデータを分析できませんでした。
        /// </summary>
        BadFormat,
        /// <summary>
        /// アラーム処理に存在しない分類で一部分析を終了しました。
        /// </summary>
        BadCategory,
        /// <summary>
        /// アラーム処理に存在しないメッセージIDで一部分析を終了しました。
        /// </summary>
        BadMessageId,
        /// <summary>
        /// 該当する機器がデータベースに登録されていません。
        /// </summary>
        NoMatchEquipment,
        /// <summary>
        /// アラーム処理には未実装です。
        /// </summary>
        NopAlarm,
    }
}
