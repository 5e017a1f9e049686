namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// プリセット登録結果
    /// </summary>
    public enum PresetEntryResult
    {
        /// <summary>成功</summary>
        OK = 0,
        /// <summary>プリセット登録失敗</summary>
        ComInvError = 1,
        /// <summary>プリセット登録失敗（別名）</summary>
        BOTH_POS_NG_SAVE = ComInvError
    }
}
