/*
 * Mutable record of three integers: its own sequence key, a camera-part sequence key and a camera
 * ID. Each is exposed through a property that stores or returns its field with no validation.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// カメラ部品表示対象カメラ情報データモデル
    /// </summary>
    public class EnableCameraInfoModel
    {
        #region フィールド定義
        /// <summary>カメラ部品表示対象カメラ情報Seq</summary>
        private int _enableCameraSeq;
        /// <summary>カメラ部品Seq</summary>
        private int _cameraPartSeq;
        /// <summary>カメラID</summary>
        private int _cameraId;
        #endregion

        #region プロパティ定義
        /// <summary>
        /// カメラ部品表示対象カメラ情報Seqのgetter/setter
        /// </summary>
        public int EnableCameraSeq
        {
            get
            {
                return _enableCameraSeq;
            }
            set
            {
                _enableCameraSeq = value;
            }
        }
        /// <summary>
        /// カメラ部品Seqのgetter/setter
        /// </summary>
        public int CameraPartSeq
        {
            get
            {
                return _cameraPartSeq;
            }
            set
            {
                // This class holds no reference to a CameraPartModel instance; the link is only
                // this copied integer, so nothing here keeps it in step if the other record's key
                // changes.
                _cameraPartSeq = value;
            }
        }
        /// <summary>
        /// カメラIDのgetter/setter
        /// </summary>
        public int CameraId
        {
            get
            {
                return _cameraId;
            }
            set
            {
                _cameraId = value;
            }
        } 
        #endregion
    }
}
