/*
 * Carries one hardware error reported through EquipmentListener.HardwareError and classifies it as
 * a camera disconnect, a camera connect, or neither. The constructor classifies it once by
 * comparing the error's category and message ID against numbered pairs kept as equipment info in
 * EquipmentManager. Disconnect pairs are checked first, and connect pairs only if no disconnect
 * pair matched. The result is fixed for the life of the object and read through CameraState.
 */
using System;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// <see cref="EquipmentListener"/>クラスの<see cref="EquipmentListener.HardwareError"/>イベントのイベントデータを表すクラス
    /// <seealso cref="EquipmentListener.HardwareError"/>
    /// </summary>
    //-------------------------------------------------------------------------
    public class HardwareErrorEventArgs : System.EventArgs
    //-------------------------------------------------------------------------
    {
        //JPN:カメラ切断・接続の情報の最大数。(for文で回す上限)
        //ENG:Max camera connection info. It is the upper limit that run with the for sentence.
        private const int MAX_CAMERACONNECTIONINFO = 100;

        /// <summary>
        /// Built from the GMT time, time zone and summertime flag; only this combined value is
        /// kept.
        /// </summary>
        private AsDateTime _date;
        private int _equipmentId;
        private int _cameraId;
        private string _message;
        private CameraConnectionState _cameraConnectionState;

        // [JPN]
        // 概要：コンストラクタ
        // [ENG]
        // Function : Constructor
        // Argument : category - HardwareErrorの分類
        //          : messageId - HardwareErrorのメッセージ
        //-------------------------------------------------------------------------
        public HardwareErrorEventArgs(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId,
            string message, int category, int messageId)
        //-------------------------------------------------------------------------
        {
            _date = new AsDateTime(gmt, timeZone, summertime);
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            _message = message;

            // The category and message ID are used only here and are not stored, so CameraState is
            // the only trace of them on the object.
            _cameraConnectionState = CheckCameraConnectionState(equipmentId, category, messageId);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.HardwareError"/>イベントのDateプロパティ
        /// </summary>
        public AsDateTime Date
        //---------------------------------------------------------------------
        {
            get { return _date; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.HardwareError"/>イベントのEquipmentIdプロパティ
        /// </summary>
        public int EquipmentId
        //---------------------------------------------------------------------
        {
            get { return _equipmentId; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.HardwareError"/>イベントのCameraIdプロパティ
        /// </summary>
        public int CameraId
        //---------------------------------------------------------------------
        {
            get { return _cameraId; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.HardwareError"/>イベントのMessageプロパティ
        /// </summary>
        public string Message
        //---------------------------------------------------------------------
        {
            get { return _message; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// CameraState
        /// </summary>
        public CameraConnectionState CameraState
        //---------------------------------------------------------------------
        {
            get { return _cameraConnectionState; }
        }

        // [JPN]
        // 概要：該当のHardwareErrorがカメラ接続のパターンかカメラ切断のパターンか調べる。
        // [ENG]
        // Function : Check whether the corresponding HardwareError is a camera connection pattern or a camera disconnection pattern.
        // Function Back : CameraConnectionState
        // Argument : category - HardwareErrorの分類
        //          : messageId - HardwareErrorのメッセージ
        //-------------------------------------------------------------------------
        private CameraConnectionState CheckCameraConnectionState(int equipmentId, int category, int messageId)
        //-------------------------------------------------------------------------
        {
            // Stays NotChanged when no pair matches. This method never produces NODEVICE.
            CameraConnectionState retVal = CameraConnectionState.NotChanged;

            // カメラ切断のパターンに該当するか
            for (int i = 0; i < MAX_CAMERACONNECTIONINFO; i++)
            {
                int index = i + 1;

                // An ArgumentException from the lookup or the conversion is taken as the end of
                // the configured list and stops the scan. Other exceptions are not caught here,
                // such as a FormatException from a malformed hex value.
                try
                {
                    string disconnCategory = EquipmentManager.Instance.GetInfo(equipmentId,
                        "CameraDisconnectHardwareErrorCategory" + index.ToString(), null);
                    string disconnMessageId = EquipmentManager.Instance.GetInfo(equipmentId,
                        "CameraDisconnectHardwareErrorMessageId" + index.ToString(), null);

                    // Both values are read as hexadecimal and must fit in a byte. For example,
                    // "1A" becomes 26 and matches a category of 26.
                    byte dCategory = Convert.ToByte(disconnCategory, 16); // 数値に変換
                    byte dMessageId = Convert.ToByte(disconnMessageId, 16); // 数値に変換

                    // The category and the message ID must match the same numbered pair. A
                    // category match in one pair and a message match in another does not count.
                    if (dCategory == category && dMessageId == messageId)
                    {
                        // カメラ切断のパターンに該当した
                        retVal = CameraConnectionState.Disconnected;
                        // The first matching pair decides, and the connect pairs are then skipped.
                        // An error listed as both a disconnect and a connect therefore reports
                        // Disconnected.
                        break;
                    }
                }
                catch (ArgumentException)
                {
                    // 最後まで回りきった
                    break;
                }
            }

            // The connect list is searched only when no disconnect pair matched.
            if (retVal == CameraConnectionState.NotChanged)
            {
                // カメラ接続のパターンに該当するか
                for (int i = 0; i < MAX_CAMERACONNECTIONINFO; i++)
                {
                    int index = i + 1;

                    try
                    {
                        string connCategory = EquipmentManager.Instance.GetInfo(equipmentId,
                            "CameraConnectHardwareErrorCategory" + index.ToString(), null);
                        string connMessageId = EquipmentManager.Instance.GetInfo(equipmentId,
                            "CameraConnectHardwareErrorMessageId" + index.ToString(), null);

                        byte cCategory = Convert.ToByte(connCategory, 16); // 数値に変換
                        byte cMessageId = Convert.ToByte(connMessageId, 16); // 数値に変換

                        if (cCategory == category && cMessageId == messageId)
                        {
                            // カメラ接続のパターンに該当した
                            retVal = CameraConnectionState.Connected;
                            break;
                        }
                    }
                    catch (ArgumentException)
                    {
                        // 最後まで回りきった
                        break;
                    }
                }
            }

            return retVal;
        }

        //JPN:カメラの切断・接続状態
        public enum CameraConnectionState
        {
            // どちらにも該当しない
            NotChanged,

            // 接続
            Connected,

            // 切断
            Disconnected,

            // No Device発生（被写体検知）：カメラアイコンの表示・消去を行わない
            NODEVICE,

            // 画面(MainAP)が使う呼び名：どちらにも該当しない
            None = NotChanged,

            // 画面(MainAP)が使う呼び名：切断
            NoConnection = Disconnected,
            /// <summary>
            /// These names are aliases that share underlying values, so Cutoff == Disconnected is
            /// true. Putting two aliases of one value as labels in the same switch does not
            /// compile.
            /// </summary>
            Cutoff = Disconnected,
            Lost = Disconnected,

            // 画面(MainAP)が使う呼び名：接続
            Normal = Connected,
            Connect_Behind = Connected,
            Restoration = Connected
        }
    }
}
