namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// イメージエリアの再生状態（ImageAreaUC.PlayState）の呼び名
    /// </summary>
    public static class PlayStateKind
    {
        /// <summary>
        /// 再生停止中（ライブ）
        /// </summary>
        public const ImageAreaUC.PlayStateType Stop = ImageAreaUC.PlayStateType.Live;
    }

    /// <summary>
    /// イメージエリアの再生状態（GetPlayStateTypeObject）の呼び名
    /// </summary>
    public static class PlayBackStateType
    {
        /// <summary>
        /// 再生していない待機状態（ライブ）
        /// </summary>
        public const ImageAreaUC.PlayStateType STANDBY_STATE = ImageAreaUC.PlayStateType.Live;
    }
}
