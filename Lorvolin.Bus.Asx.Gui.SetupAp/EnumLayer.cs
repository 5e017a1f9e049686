namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// ログ出力の階層名（APLog の分類）定義
    /// </summary>
    public static class EnumLayer
    {
        /// <summary>
        /// 設定アプリ
        /// </summary>
        public const string SetupAP = "SetupAp";
    }
}
