namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// 監視機器情報・カメラ情報
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class CameraGroupDataModel
    {               
        /// <summary>
        /// 監視機器／監視機器連携カメラ名
        /// </summary>
        private string _cameraName;

        /// <summary>
        /// チャンネルID
        /// </summary>
        private int _channelId;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;
               
        /// <summary>
        /// 機器・カタログ名称
        /// </summary>
        private string _catalogName;

        /// <summary>
        /// 機器・バージョン
        /// </summary>
        private string _versionNo;

        /// <summary>
        /// 「機器定義」取得対象
        /// </summary>
        private int _getTarget;

        /// <summary>
        /// パン・チルトタイプ
        /// </summary>
        private int _panTiltType;

        /// <summary>
        /// 圧縮方式
        /// </summary>
        private int _compressType;

        /// <summary>
        /// カメラグループ情報シーケンス
        /// </summary>
        private int _groupInfoSeq;

        /// <summary>
        /// カメラグループシーケンス
        /// </summary>
        private int _groupSeq;

        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// エリア番号
        /// </summary>
        private int _areaNo;

        /// <summary>
        /// 監視機器／監視機器連携カメラ名
        /// </summary>
        public string CameraName
        {
            // May be null; no default name is assigned here.
            get { return _cameraName; }
            set { _cameraName = value; }
        }
        
        /// <summary>
        /// チャンネルID
        /// </summary>
        public int ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            // Holds the equipment ID as given; no range or existence check happens on assignment.
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }        

        /// <summary>
        /// 機器・カタログ名称
        /// </summary>
        public string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        /// <summary>
        /// 機器・バージョン
        /// </summary>
        public string VersionNo
        {
            get { return _versionNo; }
            set { _versionNo = value; }
        }

        /// <summary>
        /// 「機器定義」取得対象
        /// </summary>
        public int GetTarget
        {
            // Stored as a plain int with no validation, so any value passes through unchanged.
            get { return _getTarget; }
            set { _getTarget = value; }
        }

        /// <summary>
        /// パン・チルトタイプ
        /// </summary>
        public int PanTiltType
        {
            get { return _panTiltType; }
            set { _panTiltType = value; }
        }

        /// <summary>
        /// 圧縮方式
        /// </summary>
        public int CompressType
        {
            get { return _compressType; }
            set { _compressType = value; }
        }

        /// <summary>
        /// カメラグループ情報シーケンス
        /// </summary>
        public int GroupInfoSeq
        {
            // Group info sequence and group sequence are separate fields; setting one never
            // updates the other.
            get { return _groupInfoSeq; }
            set { _groupInfoSeq = value; }
        }

        /// <summary>
        /// カメラグループシーケンス
        /// </summary>
        public int GroupSeq
        {
            get { return _groupSeq; }
            set { _groupSeq = value; }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraId
        {
            // Camera ID is independent of EquipmentId here; callers must keep the pair consistent
            // themselves.
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// エリア番号
        /// </summary>
        public int AreaNo
        {
            // Every numeric field in this model starts at 0 when not set.
            get { return _areaNo; }
            set { _areaNo = value; }
        }
    }
}
