/*
 * Base record for account data: each subclass supplies a fixed list of column names through
 * ColumnNames, and these are paired with values in a ReadOnlyDictionary created once per instance.
 * Values come from a DataRow, from an object array in column order, or from nothing at all.
 * Equality is tested through CompareTo, which the collection lookups and the enabled-camera check
 * rely on. Dispose is an empty hook that subclasses can extend through Dispose(bool).
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using System.Data;


namespace Lorvolin.Bus.Asx.FW.Account
{
    public class AccountInfo : IAccountInfo, IComparable<IAccountInfo>, IDisposable
    {
        private ReadOnlyDictionary<object> _columns;
        const int COMPARE_OBJECT_MATCH = 0;
        const int COMPARE_OBJECT_UNMATCH = -1;

        #region Constructor
        internal AccountInfo()
        {
            _columns = new ReadOnlyDictionary<object>(this.ColumnNames);
        }

        internal AccountInfo(object[] values)
        {
            _columns = new ReadOnlyDictionary<object>(this.ColumnNames, values);
        }

        internal AccountInfo(DataRow accountDataRow)
        {
            // ColumnNames is virtual, and subclass arrays are assigned by field initializers
            // before this constructor body runs, so the override's names are used here. On
            // AccountInfo itself the list is empty and no values are read.
            int tableCount = this.ColumnNames.Length;
            object[] values = new object[tableCount];
            for (int tableLoop = 0; tableLoop < tableCount; tableLoop++)
            {
                // The DataRow indexer throws ArgumentException if the row's table has no column
                // with that name.
                values[tableLoop] = accountDataRow[this.ColumnNames[tableLoop]];
            }

            _columns = new ReadOnlyDictionary<object>(this.ColumnNames, values);
        }
        #endregion

        #region Disposable Interface Method
        /// <summary>
        /// オブジェクトのリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// <see cref="Dispose()" />メソッドから呼び出されます。
        /// </summary>
        /// <param name="disposing">Disposeメソッドにより解放する場合はtrue。それ以外はfalse。</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region Comparable Interface Method

        public int CompareTo(IAccountInfo other)
        {
            int retValue = COMPARE_OBJECT_MATCH;
            foreach (string columnName in this.ColumnNames)
            {
                // A null value on other matches anything, so a partly filled probe matches on its
                // set columns only. The result is 0 on a full match and -1 otherwise, never
                // positive, so it serves as an equality test rather than an ordering.
                if (!(this.Columns[columnName].Equals(other.Columns[columnName])) && other.Columns[columnName] != null)
                {
                    retValue = COMPARE_OBJECT_UNMATCH;
                    break;
                }
            }

            return retValue;
        }
        #endregion

        public ReadOnlyDictionary<object> Columns
        {
            get { return _columns; }
        }

        public virtual string[] ColumnNames
        {
            get { return new string[] { }; }
        }

        public bool Readonly
        {
            get { return _columns.ReadOnly; }
            internal set { _columns.ReadOnly = value; }
        }
    }
}
