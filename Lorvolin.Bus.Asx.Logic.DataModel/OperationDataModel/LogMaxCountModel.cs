namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// コントローラの操作ログ情報 最大件数取得用
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class LogMaxCountModel
    {
        /// <summary>
        /// ログ最大登録数
        /// </summary>
        private int _maxRegistCount;

        /// <summary>
        /// ログ最大検索数
        /// </summary>
        private int _maxDispCount;

        /// <summary>
        /// 削除ログ件数
        /// </summary>
        private int _deleteLogCount;

        /// <summary>
        /// ログ最大登録数
        /// </summary>
        public int MaxRegisterCount
        {
            // Property name MaxRegisterCount differs from the field _maxRegistCount; both refer to
            // the same value.
            get { return _maxRegistCount; }
            set { _maxRegistCount = value; }
        }

        /// <summary>
        /// ログ最大検索数
        /// </summary>
        public int MaxDispCount
        {
            // Holds the search limit, separate from the registration limit; neither is checked
            // against the other.
            get { return _maxDispCount; }
            set { _maxDispCount = value; }
        }

        /// <summary>
        /// 削除ログ件数
        /// </summary>
        public int DeleteLogCount
        {
            // Starts at 0 until assigned; no relation to the other counts is enforced.
            get { return _deleteLogCount; }
            set { _deleteLogCount = value; }
        }
    }
}
