/*
 * Defines the event payloads and handler delegates that report a clicked camera and its equipment
 * to the main screen, plus a variant that also carries an AUX relay operation. The base class
 * takes all six values in its constructor and exposes them only through getters, so a payload
 * cannot change after it is raised. The AUX class passes the six shared values to the base
 * constructor and stores just the AUX number and the on/off flag itself. No value is checked:
 * names may be null and the ids, channel and type may be any int.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// マップのカメラアイコンのクリックを主画面に知らせるイベントのハンドラ
    /// </summary>
    public delegate void MainApEquipmentEventHandler(object sender, MainApEquipmentEventArgs e);

    /// <summary>
    /// マップのカメラアイコンからAUX操作を主画面に知らせるイベントのハンドラ
    /// </summary>
    public delegate void MainApEquipmentAuxEventHandler(object sender, MainApEquipmentAuxEventArgs e);

    /// <summary>
    /// カメラ（と機器）を知らせるイベントのデータ
    /// </summary>
    public class MainApEquipmentEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards, so every handler of one
        /// event sees the same values.
        /// </summary>
        private string _cameraName;
        private int _cameraId;
        private int _cameraCh;
        private string _equipmentName;
        private int _equipmentId;
        private int _equipmentType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラのチャンネル</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        public MainApEquipmentEventArgs(string cameraName, int cameraId, int cameraCh,
                                        string equipmentName, int equipmentId, int equipmentType)
        {
            this._cameraName = cameraName;
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._equipmentName = equipmentName;
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
        }

        /// <summary>カメラ名</summary>
        public string CameraName
        {
            get { return this._cameraName; }
        }

        /// <summary>カメラID</summary>
        public int CameraId
        {
            get { return this._cameraId; }
        }

        /// <summary>カメラのチャンネル</summary>
        public int CameraCh
        {
            get { return this._cameraCh; }
        }

        /// <summary>機器名</summary>
        public string EquipmentName
        {
            get { return this._equipmentName; }
        }

        /// <summary>機器ID</summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>機器タイプ</summary>
        public int EquipmentType
        {
            get { return this._equipmentType; }
        }
    }

    /// <summary>
    /// カメラのAUX操作を知らせるイベントのデータ
    /// </summary>
    public class MainApEquipmentAuxEventArgs : MainApEquipmentEventArgs
    {
        /// <summary>
        /// Stored exactly as passed; no range check is made here, so a handler that uses it as an
        /// index must check it itself.
        /// </summary>
        private int _auxNo;
        private bool _auxOperationType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラのチャンネル</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="auxNo">AUXの番号</param>
        /// <param name="auxOperationType">true:リレーオン　false:リレーオフ</param>
        public MainApEquipmentAuxEventArgs(string cameraName, int cameraId, int cameraCh,
                                           string equipmentName, int equipmentId, int equipmentType,
                                           int auxNo, bool auxOperationType)
            : base(cameraName, cameraId, cameraCh, equipmentName, equipmentId, equipmentType)
        {
            // The base constructor has already run through the base(...) call, so the camera and
            // equipment values are set before these two.
            this._auxNo = auxNo;
            this._auxOperationType = auxOperationType;
        }

        /// <summary>AUXの番号</summary>
        public int AuxNo
        {
            get { return this._auxNo; }
        }

        /// <summary>true:リレーオン　false:リレーオフ</summary>
        public bool AuxOperationType
        {
            get { return this._auxOperationType; }
        }
    }
}
