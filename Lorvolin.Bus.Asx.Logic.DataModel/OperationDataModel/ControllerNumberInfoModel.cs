namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// ※次に開かれる画面はシーケンス番号があれば利用する
    /// コントローラ番号情報モデル
    /// (
    /// アプリケーション間データ受渡し
    /// (制御クラス＜＝＞運用画面制御クラス）
    /// )
    /// </summary>
    public class ControllerNumberInfoModel
    {
        /// <summary>
        /// 制御するシーケンスID
        /// （運用画面黙示的制御の時に利用可能性あり）
        /// </summary>
        private int _controllerSequenceId;

        /// <summary>
        /// 制御するグループID        
        /// （運用画面黙示的制御の時に利用可能性あり））
        /// </summary>
        private int _controllerGroupId;

        /// <summary>
        /// 制御するカメラID
        /// （運用画面黙示的制御の時に利用可能性あり）
        /// </summary>
        private int _controllerCameraId;

        /// <summary>
        /// 制御するシーケンスID
        /// （運用画面黙示的制御の時に利用可能性あり）
        /// </summary>
        public int ControllerSequenceId
        {
            // An unset ID reads as 0, which callers cannot tell apart from an explicit 0.
            get { return _controllerSequenceId; }
            set { _controllerSequenceId = value; }
        }

        /// <summary>
        /// 制御するグループID        
        /// （運用画面黙示的制御の時に利用可能性あり））
        /// </summary>
        public int ControllerGroupId
        {
            // Group ID is stored independently of the sequence and camera IDs; nothing here keeps
            // the three consistent.
            get { return _controllerGroupId; }
            set { _controllerGroupId = value; }
        }

        /// <summary>
        /// 制御するカメラID
        /// （運用画面黙示的制御の時に利用可能性あり）
        /// </summary>
        public int ControllerCameraId
        {
            // Camera ID, like the other two, is a plain int with no range check.
            get { return _controllerCameraId; }
            set { _controllerCameraId = value; }
        }
    }
  }
