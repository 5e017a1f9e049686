namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器のポート番号（受信ポートなど）の入力チェック
    /// </summary>
    public class CheckEquipmentFtpPortNo : CheckPortNo
    {
        /// <summary>
        /// 機器のポート番号の入力チェックの初期化
        /// </summary>
        /// <param name="text">ポート番号</param>
        /// <param name="minLength">最小文字数</param>
        /// <param name="maxLength">最大文字数</param>
        public CheckEquipmentFtpPortNo(string text, int minLength, int maxLength)
            : base(text, minLength, maxLength)
        {
        }
    }
}
