namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// RegistryKeyの参照用インターフェース。
    /// </summary>
    public interface IRegistryKey
    {
        /// <summary>
        /// 文字列型データを取得する。
        /// </summary>
        /// <param name="key">取得したい文字列型データのキー値</param>
        /// <returns>文字列型データ</returns>
        string GetStringValue(string key);
    }
}
