namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 色形式区分定義（レジストリ AS100_Setting\ColorTypeSetting の値）
    /// </summary>
    public enum ColorType
    {
        /// <summary>
        /// トゥルーカラー
        /// </summary>
        TRUE_COLOR = 0,

        /// <summary>
        /// ハイカラー
        /// </summary>
        HIGH_COLOR = 1,
    }
}
