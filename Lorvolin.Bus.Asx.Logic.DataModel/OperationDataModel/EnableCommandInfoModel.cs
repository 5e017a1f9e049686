namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// コントローラの運用可能コマンド情報
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class EnableCommandInfoModel
    {
        /// <summary>
        /// コントローラの運用可能コマンド情報シーケンス
        /// </summary>
        private int _commandSeq;

        /// <summary>
        /// 操作レベル
        /// </summary>
        private int _operateLevel;

        /// <summary>
        /// コマンド分類名称
        /// </summary>
        private string _commandCategoryName;

        /// <summary>
        /// コントローラの運用可能コマンド情報シーケンス
        /// </summary>
        public int CommandSeq
        {
            // Setter is protected internal, so outside the assembly only derived types can assign
            // the command sequence.
            protected internal set { _commandSeq = value; }
            get { return _commandSeq; }
        }
        /// <summary>
        /// 操作レベル
        /// </summary>
        public int OperateLevel
        {
            // The operate level follows the same rule: readable anywhere, assignable only inside
            // the assembly or a subclass.
            protected internal set { _operateLevel = value; }
            get { return _operateLevel; }
        }
        /// <summary>
        /// コマンド分類名称
        /// </summary>
        public string CommandCategoryName
        {
            // Category name has an ordinary public setter and may be null.
            get { return _commandCategoryName; }
            set { _commandCategoryName = value; }
        }
    }
}
