namespace Lorvolin.Bus.Asx.FW.Services
{
    /// <summary>
    /// Lifecycle of a background service. Initialize receives the process arguments before Execute
    /// runs. Stop asks the service to end, and IsEnd reports whether it has ended. The two are
    /// separate, so a caller can poll IsEnd after calling Stop. Name identifies the service.
    /// </summary>
    public interface IServiceExecutor
    {
        /// <summary>
        /// サービス初期処理.
        /// </summary>
        /// <param name="executeArgs">サーバのパラメタ</param>
        void Initialize(string[] executeArgs);
        /// <summary>
        /// サービス実行処理.
        /// </summary>
        void Execute();
        /// <summary>
        /// サービス終了.
        /// </summary>
        void Stop();
        /// <summary>
        /// サービス終了しているフラー.
        /// </summary>
        bool IsEnd();
        /// <summary>
        /// サービス名を取得する.
        /// </summary>
        string Name { get;}
    }
}
