namespace Lorvolin.Bus.Asx.Logic
{
    /// <summary>
    /// データベース操作 (Logic.AsDB) の戻り値です。
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// 正常終了 (SUCCESS と同じ値)
        /// </summary>
        public const int OK = SUCCESS;
    }
}
