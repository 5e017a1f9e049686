/*
 * Exposes the column names used by a collection of account records.
 */
namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// アカウント情報のコレクション。
    /// </summary>
    public interface IAccountInfoCollection
    {
        string[] ColumnNames { get; }
    }
}
