/*
 * An account record that can remember which collection holds it. Its constructors hand an empty
 * start, a data row or a value array straight to the base class, and only code in the same
 * assembly can set the parent.
 */
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// <see cref="AccountInfoCollection{T}"/> に入るアカウント情報。
    /// 所属するコレクションはコレクションへの追加時に設定されます。
    /// </summary>
    public class AccountInfoCollectionItem : AccountInfo
    {
        private IAccountInfoCollection _parentCollection;

        #region Constructor
        internal AccountInfoCollectionItem() : base() { }

        internal AccountInfoCollectionItem(DataRow accountDataRow) : base(accountDataRow) { }

        internal AccountInfoCollectionItem(object[] values) : base(values) { }
        #endregion

        public IAccountInfoCollection ParentCollection
        {
            get { return _parentCollection; }
            // The parent is whatever was last assigned here; nothing in this class sets it, so it
            // stays null until outside code in the assembly does.
            internal set { _parentCollection = value; }
        }
    }
}
