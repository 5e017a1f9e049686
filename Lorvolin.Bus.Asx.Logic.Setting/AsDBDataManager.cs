namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定画面向けDB処理の戻り値定義クラス
    /// </summary>
    public class AsDBDataManager
    {
        /// <summary>
        /// 処理結果
        /// </summary>
        public enum RetCommunication
        {
            /// <summary>
            /// 正常終了
            /// </summary>
            Success = 0,
        }

        /// <summary>
        /// SQL実行結果
        /// </summary>
        public enum RetSqlCommunication
        {
            /// <summary>
            /// 該当データなし（更新なし）
            /// </summary>
            RetValNoUpdate = 1,

            /// <summary>
            /// 重複エラー
            /// </summary>
            RetValRepetitionErr = 2,
        }

        /// <summary>
        /// エラー結果
        /// </summary>
        public enum RetErrMessage
        {
            /// <summary>
            /// 該当行なし
            /// </summary>
            RetValNoLine = 1,
        }

        /// <summary>
        /// 確認結果
        /// </summary>
        public enum RetValmessage
        {
            /// <summary>
            /// 使用中のため削除に確認が必要
            /// </summary>
            ErrDeleteCancel = 1,
        }

        /// <summary>
        /// 例外結果
        /// </summary>
        public enum RetExceptionMessage
        {
            /// <summary>
            /// 外部キー制約違反
            /// </summary>
            ErrForeignKey = -2,
        }
    }
}
