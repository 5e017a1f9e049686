/*
 * Mutable flat record pairing a camera's ID, name and area number with an equipment ID and
 * equipment name, each property a direct pass-through to its field.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// グループ設定情報データクラス
    /// </summary>
    public class GroupSettingInfoModel
    {
        #region フィールド定義
        /// <summary>カメラID</summary>
        private int _cameraId;
        /// <summary>カメラ名称</summary>
        private string _cameraName;
        /// <summary>エリア番号</summary>
        private int _areaNo;
        /// <summary>受信機ID</summary>
        private int _equipmentId;

        /// <summary>受信機名称</summary>
        private string _equipmentName;
        #endregion

        #region プロパティ
        /// <summary>
        /// カメラIDのgetter/setter
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            // There is no validation: any int, including 0 or a negative, is kept as given.
            set { _cameraId = value; }
        }
        /// <summary>
        /// カメラ名称のgetter/setter
        /// </summary>
        public string CameraName
        {
            get { return _cameraName; }
            // String properties stay null until assigned.
            set { _cameraName = value; }
        }
        /// <summary>
        /// エリア番号のgetter/setter
        /// </summary>
        public int AreaNo
        {
            get { return _areaNo; }
            // The area number is stored as is, with no range check.
            set { _areaNo = value; }
        }

        /// <summary>
        /// 受信機IDのgetter/setter
        /// </summary>
        public int EquipmentId
        {
            get
            {
                return _equipmentId;
            }
            set
            {
                // The equipment ID and name are stored separately. Changing one never updates the
                // other, so the two can disagree if only one is set.
                _equipmentId = value;
            }
        }

        /// <summary>
        /// 受信機名称のgetter/setter
        /// </summary>
        public string EquipmentName
        {
            get
            {
                return _equipmentName;
            }
            set
            {
                _equipmentName = value;
            }
        } 
        #endregion
    }
}
