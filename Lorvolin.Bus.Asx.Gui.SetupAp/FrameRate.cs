namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// フレームレート選択値の定義
    /// </summary>
    public enum FrameRate
    {
        /// <summary>
        /// 未定義
        /// </summary>
        Unknown = UnknownItem.ItemTypeUnknown,
    }
}
