namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 設定ロジック（ユーザ情報の追加・編集）の戻り値定義
    /// </summary>
    public enum ReturnValue
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        NORMAL = 0,

        /// <summary>
        /// 重複エラー（登録不可）
        /// </summary>
        OUT_OF_DUPLICATION = 2,
    }
}
