namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 未定義アイテムの値定義
    /// </summary>
    public enum UnknownType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        UNKNOWN = UnknownItem.ItemTypeUnknown,
    }
}
