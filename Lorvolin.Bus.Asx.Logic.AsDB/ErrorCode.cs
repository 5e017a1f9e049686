namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DB操作結果コード(各取得メソッドの戻り値 0:正常)
    /// </summary>
    public static class ErrorCode
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// 正常終了
        /// </summary>
        public const int OK = SUCCESS;
    }
}
