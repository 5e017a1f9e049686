namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// ログオンユーザーのアカウント情報を読み込み、<see cref="PermissionController"/>へ渡すインターフェース。
    /// </summary>
    public interface IAccountDataProvider
    {
        /// <summary>
        /// アカウント情報を読み込みます。
        /// </summary>
        /// <returns>読み込めた場合は true</returns>
        bool LoadData();

        /// <summary>
        /// アカウント情報を保存します。
        /// </summary>
        bool SaveData();

        /// <summary>
        /// 読み込んだアカウント情報。
        /// </summary>
        AccountDataSet AccountData { get; }
    }
}
