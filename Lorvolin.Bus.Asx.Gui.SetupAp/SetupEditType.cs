namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 設定編集区分定義
    /// </summary>
    public enum SetupEditType
    {
        /// <summary>
        /// 追加
        /// </summary>
        AddType = 0,
        /// <summary>
        /// 変更
        /// </summary>
        UpdateType = 1,
    }
}
