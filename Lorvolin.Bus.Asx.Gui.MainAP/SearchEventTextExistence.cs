namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 検索結果の文字（テキスト）の有無（SearchResultItem.TextExistence の値）
    /// </summary>
    /// <remarks>
    /// レコーダーの検索結果は 0、1、2 のどれかを返す。文字の情報を持たない機器は 0 にする。
    /// </remarks>
    public enum SearchEventTextExistence
    {
        /// <summary>
        /// 情報なし
        /// </summary>
        None = 0,
        /// <summary>
        /// 文字あり
        /// </summary>
        TextHave = 1,
        /// <summary>
        /// 文字なし
        /// </summary>
        TextNone = 2
    }
}
