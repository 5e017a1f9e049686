namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 異常處理結果.
    /// </summary>
    public enum ExceptionHandleResult
    {
        /// <summary>
        /// 正常終了.
        /// </summary>
        Normal,
        /// <summary>
        /// 異常は、継続不能.
        /// </summary>
        Critical,
        /// <summary>
        /// 異常は、中断不能.
        /// </summary>
        Illegal
    }
}
