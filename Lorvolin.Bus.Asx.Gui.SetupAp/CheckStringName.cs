namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 名称（グループ名・マップ名・カメラ名など）の入力チェック
    /// </summary>
    public class CheckStringName : CheckInputBase
    {
        /// <summary>
        /// 名称の入力チェックの初期化
        /// </summary>
        /// <param name="text">名称</param>
        /// <param name="minLength">最小文字数</param>
        /// <param name="maxLength">最大文字数</param>
        public CheckStringName(string text, int minLength, int maxLength)
            : base(text, minLength, maxLength)
        {
        }

        /// <summary>
        /// 制御文字以外は使用可能
        /// </summary>
        protected override bool IsValidChar(char c)
        {
            return !char.IsControl(c);
        }

        /// <summary>
        /// 空白だけの名称はエラー
        /// </summary>
        protected override bool CheckValue()
        {
            return this.Text.Length == 0 || this.Text.Trim().Length != 0;
        }
    }
}
