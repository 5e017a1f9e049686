/*
 * An abstract port-number check shared by the HTTP and equipment port checks, which only forward
 * their constructor arguments. The base class checks the length, then that every character is a
 * digit, then this class's range test. An empty string passes the range test when minLength allows
 * it.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// ポート番号の入力チェック（半角数字、1～65535）
    /// </summary>
    public abstract class CheckPortNo : CheckInputBase
    {
        /// <summary>ポート番号の最小値</summary>
        private const int MIN_PORT_NO = 1;
        /// <summary>ポート番号の最大値</summary>
        private const int MAX_PORT_NO = 65535;

        /// <summary>
        /// ポート番号の入力チェックの初期化
        /// </summary>
        /// <param name="text">ポート番号</param>
        /// <param name="minLength">最小文字数（0 のときは未入力を許す）</param>
        /// <param name="maxLength">最大文字数</param>
        protected CheckPortNo(string text, int minLength, int maxLength)
            : base(text, minLength, maxLength)
        {
        }

        /// <summary>
        /// 半角数字のみ使用可能
        /// </summary>
        protected override bool IsValidChar(char c)
        {
            // Digits only, so the later parse never meets signs or separators.
            return IsDigit(c);
        }

        /// <summary>
        /// 入力されたポート番号は 1～65535
        /// </summary>
        protected override bool CheckValue()
        {
            // Empty input gets here only when minLength is 0; it is treated as not entered and
            // accepted.
            if (this.Text.Length == 0)
            {
                return true;
            }
            // Invariant culture, so the result does not depend on the regional settings; leading
            // zeros are allowed.
            int portNo = int.Parse(this.Text, System.Globalization.CultureInfo.InvariantCulture);
            // "0" and "65536" fail, "1" and "65535" pass, and "080" passes as 80.
            return MIN_PORT_NO <= portNo && portNo <= MAX_PORT_NO;
        }
    }
}
