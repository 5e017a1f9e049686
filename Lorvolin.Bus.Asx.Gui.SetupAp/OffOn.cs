namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// オフ／オン区分定義（レジストリの設定値）
    /// </summary>
    public enum OffOn
    {
        /// <summary>
        /// オフ
        /// </summary>
        OFF = 0,

        /// <summary>
        /// オン
        /// </summary>
        ON = 1,
    }
}
