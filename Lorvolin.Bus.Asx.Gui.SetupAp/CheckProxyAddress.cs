/*
 * Checks a proxy host name or IP address: CheckInputBase.CheckInputData tests the length bounds,
 * then each character through IsValidChar, then CheckValue, which rejects misplaced dots.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// アドレス（ホスト名または IP アドレス）の入力チェック
    /// </summary>
    public class CheckProxyAddress : CheckInputBase
    {
        /// <summary>
        /// アドレスの入力チェックの初期化
        /// </summary>
        /// <param name="text">アドレス</param>
        /// <param name="minLength">最小文字数</param>
        /// <param name="maxLength">最大文字数</param>
        public CheckProxyAddress(string text, int minLength, int maxLength)
            : base(text, minLength, maxLength)
        {
        }

        /// <summary>
        /// 半角英数字と「-」「.」「_」が使用可能
        /// </summary>
        protected override bool IsValidChar(char c)
        {
            // "proxy-1.local" passes, while a space or colon fails.
            return IsAlphanumeric(c) || c == '-' || c == '.' || c == '_';
        }

        /// <summary>
        /// 「.」で始まる・終わる、または「.」が続くアドレスはエラー
        /// </summary>
        protected override bool CheckValue()
        {
            // Empty text gets here only when minLength is 0, because the length check runs first.
            if (this.Text.Length == 0)
            {
                return true;
            }
            // ".a", "a." and "a..b" fail; "a.b" passes.
            return !this.Text.StartsWith(".") && !this.Text.EndsWith(".") && !this.Text.Contains("..");
        }
    }
}
