namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// サマータイム方式
    /// </summary>
    public enum SummertimeType
    {
        /// <summary>サマータイム設定なし</summary>
        Out = 0,
        /// <summary>時間を切り替えない</summary>
        In = 1,
        /// <summary>日時で自動的に切り替え</summary>
        Auto = 2
    }
}
