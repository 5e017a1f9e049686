namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// パスワードの入力チェック（半角英数字）
    /// </summary>
    public class CheckUserPassword : CheckInputBase
    {
        /// <summary>
        /// パスワードの入力チェックの初期化
        /// </summary>
        /// <param name="text">パスワード</param>
        /// <param name="minLength">最小文字数</param>
        /// <param name="maxLength">最大文字数</param>
        public CheckUserPassword(string text, int minLength, int maxLength)
            : base(text, minLength, maxLength)
        {
        }

        /// <summary>
        /// 半角英数字のみ使用可能
        /// </summary>
        protected override bool IsValidChar(char c)
        {
            return IsAlphanumeric(c);
        }
    }
}
