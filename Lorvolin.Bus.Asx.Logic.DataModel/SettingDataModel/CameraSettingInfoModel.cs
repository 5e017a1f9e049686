/*
 * Mutable record of an integer ID, an integer icon state and an X/Y coordinate pair, each property
 * a direct pass-through to its field.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region データクラス
    /// <summary>
    /// 地図エディターのカメラ情報データクラス
    /// </summary>
    public class CameraSettingInfoModel
    {
        #region フィールド定義
        /// <summary>地図上の機器ID</summary>
        private int _cameraId;
        /// <summary>カメラアイコン状態</summary>
        private int _cameraIconStatus;
        /// <summary>カメラ位置位置X</summary>
        private int _cameraXCoordinates;
        /// <summary>カメラ位置位置y</summary>
        private int _cameraYCoordinates;
        #endregion
        #region プロパティ
        /// <summary>
        /// 地図上の機器IDのgetter/setter
        /// </summary>
        public int OriginCameraId
        {
            // The property is named OriginCameraId but reads and writes the field _cameraId; they
            // are the same value.
            get { return _cameraId; }
            set { _cameraId = value; }
        }
        /// <summary>
        /// カメラアイコン状態のgetter/setter
        /// </summary>
        public int CameraIconStatus
        {
            // Stored as a plain int with no range check, and no mapping of its values appears
            // here.
            get { return _cameraIconStatus; }
            set { _cameraIconStatus = value; }
        }
        /// <summary>
        /// カメラ位置X座標のgetter/setter
        /// </summary>
        public int CameraXCoordinates
        {
            // X and Y are set independently and both default to 0, so an instance whose
            // coordinates are never set sits at the origin.
            get { return _cameraXCoordinates; }
            set { _cameraXCoordinates = value; }
        }
        /// <summary>
        /// カメラ位置Y座標のgetter/setter
        /// </summary>
        public int CameraYCoordinates
        {
            get { return _cameraYCoordinates; }
            set { _cameraYCoordinates = value; }
        } 
        #endregion
    } 
    #endregion
}
