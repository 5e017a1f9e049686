namespace Lorvolin.Bus.Asx.FW
{
    /// <summary>
    /// ロジック層（DBアクセス等）の処理結果の値。
    /// </summary>
    public static class LogicResult
    {
        /// <summary>成功</summary>
        public const int SUCCESS = 0;
    }
}
