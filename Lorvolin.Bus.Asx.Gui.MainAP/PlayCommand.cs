namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 再生系のリモコンボタンの操作（ImageAreaUC が機器の IPlay の同名メソッドを呼ぶ）
    /// </summary>
    public enum PlayCommand
    {
        /// <summary>再生開始</summary>
        StartPlay,
        /// <summary>再生停止</summary>
        StopPlay,
        /// <summary>一時停止</summary>
        Pause,
        /// <summary>逆再生</summary>
        BackPlay,
        /// <summary>早送り</summary>
        FastPlay,
        /// <summary>早戻し</summary>
        BackFastPlay,
        /// <summary>コマ送り</summary>
        FramePlay,
        /// <summary>コマ戻し</summary>
        BackFramePlay,
        /// <summary>スキップ</summary>
        Skip,
        /// <summary>逆スキップ</summary>
        BackSkip,
        /// <summary>ジャンプ</summary>
        Jump,
        /// <summary>逆ジャンプ</summary>
        BackJump,
        /// <summary>最新画像へ</summary>
        GoToLast
    }
}
