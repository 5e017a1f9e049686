namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 運用画面の起動時モニタ表示区分定義（レジストリ AS100_Setting\OpeStartMonitor の値）
    /// </summary>
    public enum StartupMonitor
    {
        /// <summary>
        /// 通常起動（運用画面で接続する）
        /// </summary>
        AUTO_CONNECT = 0,

        /// <summary>
        /// 全画面起動
        /// </summary>
        FULL_SCREEN = 1,
    }
}
