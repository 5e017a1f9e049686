/*
 * Exposes a record's values keyed by column name, plus its column list.
 */
namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// 列名をキーとする値を持つアカウント情報。
    /// </summary>
    public interface IAccountInfo
    {
        ReadOnlyDictionary<object> Columns { get; }

        string[] ColumnNames { get; }
    }
}
