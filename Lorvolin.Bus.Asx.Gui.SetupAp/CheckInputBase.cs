using System;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 入力文字列チェックの基本クラス
    /// </summary>
    public abstract class CheckInputBase
    {
        #region フィールド
        /// <summary>チェック対象の文字列</summary>
        private string _text;
        /// <summary>最小文字数</summary>
        private int _minLength;
        /// <summary>最大文字数</summary>
        private int _maxLength;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 入力文字列チェックの初期化
        /// </summary>
        /// <param name="text">チェック対象の文字列</param>
        /// <param name="minLength">最小文字数</param>
        /// <param name="maxLength">最大文字数</param>
        protected CheckInputBase(string text, int minLength, int maxLength)
        {
            // null は空文字列として扱う
            this._text = (text == null) ? string.Empty : text;
            this._minLength = minLength;
            this._maxLength = maxLength;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// チェック対象の文字列
        /// </summary>
        protected string Text
        {
            get { return this._text; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <returns>true：正常 / false：エラー</returns>
        public bool CheckInputData()
        {
            // 文字数チェック
            if (this._text.Length < this._minLength || this._maxLength < this._text.Length)
            {
                return false;
            }

            // 文字種チェック
            foreach (char c in this._text)
            {
                if (!this.IsValidChar(c))
                {
                    return false;
                }
            }

            // 値の範囲チェック
            return this.CheckValue();
        }

        /// <summary>
        /// 使用可能な文字か判定する
        /// </summary>
        /// <param name="c">判定する文字</param>
        /// <returns>true：使用可能 / false：使用不可</returns>
        protected abstract bool IsValidChar(char c);

        /// <summary>
        /// 文字数・文字種チェック後の値のチェック（既定はチェックなし）
        /// </summary>
        /// <returns>true：正常 / false：エラー</returns>
        protected virtual bool CheckValue()
        {
            return true;
        }

        /// <summary>
        /// 半角英数字か判定する
        /// </summary>
        /// <param name="c">判定する文字</param>
        /// <returns>true：半角英数字 / false：それ以外</returns>
        protected static bool IsAlphanumeric(char c)
        {
            return ('0' <= c && c <= '9') || ('a' <= c && c <= 'z') || ('A' <= c && c <= 'Z');
        }

        /// <summary>
        /// 半角数字か判定する
        /// </summary>
        /// <param name="c">判定する文字</param>
        /// <returns>true：半角数字 / false：それ以外</returns>
        protected static bool IsDigit(char c)
        {
            return ('0' <= c && c <= '9');
        }
        #endregion
    }
}
