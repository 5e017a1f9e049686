/*
 * Checks frame-rate text. The base class checks the length bounds, then that every character is
 * '0'-'9', then calls CheckValue to test the inclusive range [minValue, maxValue]. An empty string
 * passes the range step, so whether empty input is accepted depends only on minLength.
 */
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// フレームレートの入力チェック（半角数字、指定の範囲）
    /// </summary>
    public class CheckFrameRate : CheckInputBase
    {
        /// <summary>最小値</summary>
        private int _minValue;
        /// <summary>最大値</summary>
        private int _maxValue;

        /// <summary>
        /// フレームレートの入力チェックの初期化
        /// </summary>
        /// <param name="text">フレームレート</param>
        /// <param name="minLength">最小文字数</param>
        /// <param name="maxLength">最大文字数</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        public CheckFrameRate(string text, int minLength, int maxLength, int minValue, int maxValue)
            : base(text, minLength, maxLength)
        {
            this._minValue = minValue;
            this._maxValue = maxValue;
        }

        /// <summary>
        /// 半角数字のみ使用可能
        /// </summary>
        protected override bool IsValidChar(char c)
        {
            // Accepts ASCII digits only, so full-width digits, signs and spaces fail here and
            // int.Parse below only ever sees plain digits.
            return IsDigit(c);
        }

        /// <summary>
        /// 値が最小値～最大値の範囲内
        /// </summary>
        protected override bool CheckValue()
        {
            // Empty text reaches this point only when minLength is 0.
            if (this.Text.Length == 0)
            {
                return true;
            }
            // A digit string longer than int can hold, possible when maxLength is 10 or more,
            // makes int.Parse throw OverflowException instead of returning false.
            int value = int.Parse(this.Text, CultureInfo.InvariantCulture);
            // Inclusive on both ends: with 1 and 30, "30" passes, "0" and "31" fail, and "05"
            // parses to 5 and passes.
            return this._minValue <= value && value <= this._maxValue;
        }
    }
}
