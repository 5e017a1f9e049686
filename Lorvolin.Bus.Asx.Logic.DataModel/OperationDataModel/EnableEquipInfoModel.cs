namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// コントローラの運用可能監視機器情報
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class EnableEquipInfoModel
    {
        /// <summary>
        /// コントローラの運用可能監視機器情報シーケンス
        /// </summary>
        private int _enableEquipSeq;

        /// <summary>
        /// カメラ部品シーケンス
        /// </summary>
        private int _cameraPartSeq;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// コントローラの運用可能監視機器情報シーケンス
        /// </summary>
        public int EnableEquipSeq
        {
            get { return _enableEquipSeq; }
            // Only code in this assembly or a derived type can assign the sequence; other callers
            // can read it but not change it.
            protected internal set { _enableEquipSeq = value; }
        }

        /// <summary>
        /// カメラ部品シーケンス
        /// </summary>
        public int CameraPartSeq
        {
            // Defaults to 0 until set, so an unset camera part sequence is indistinguishable from
            // an explicit 0.
            get { return _cameraPartSeq; }
            set { _cameraPartSeq = value; }
        }
        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
    }
}
