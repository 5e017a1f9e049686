/*
 * Generic list of account items that builds its elements by reflection, from a DataTable, an array
 * of DataRows or value arrays, and tracks which collection owns each item. Every constructor first
 * locates three non-public constructors on T, so a missing one fails before any row is read.
 * Column names come from the source table's schema unless a subclass overrides ColumnNames. The
 * Collection overrides keep each item's ParentCollection in step with membership, and an item that
 * already has a parent is not added.
 */
using System;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Common;
using System.Data;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class AccountInfoCollection<T> : Collection<AccountInfoCollectionItem>, IAccountInfoCollection where T : AccountInfoCollectionItem
    {
        private string[] _columnNames;
        private ConstructorInfo itemConstructorInfo;
        private ConstructorInfo itemConstructorInfoFromDataRow;
        private ConstructorInfo itemConstructorInfoFromObjectArray;
        private bool _readOnly = true;

        public AccountInfoCollection()
        {
            this.getItemConstructorInfo();
            _columnNames = new string[] { };
        }

        public AccountInfoCollection(DataTable sourceTable)
        {
            this.getItemConstructorInfo();
            this.LoadSchema(sourceTable);
            // Rows are read through the table's DefaultView, so its sort and row filter decide
            // which rows load and in what order.
            foreach (DataRowView row in sourceTable.DefaultView)
            {
                this.LoadItem(row.Row);
            }
        }

        public AccountInfoCollection(DataRow[] sourceRows)
        {
            this.getItemConstructorInfo();
            // The schema is read from the first row's table, so the array must hold at least one
            // row.
            this.LoadSchema(sourceRows[0].Table);
            foreach (DataRow row in sourceRows)
            {
                this.LoadItem(row);
            }
        }

        // Item追加時にParentCollectionを設定します
        protected override void InsertItem(int index, AccountInfoCollectionItem item)
        {
            // An item whose ParentCollection is already set is skipped without error, so an item
            // sits in one collection at a time and adding it twice has no effect.
            if(item.ParentCollection == null)   // 存在チェック
            {
                base.InsertItem(index, item);
                item.ParentCollection = this;
            }
        }

        protected override void SetItem(int index, AccountInfoCollectionItem item)
        {
            if (index < this.Items.Count)
            {
                // The item being replaced is detached before base.SetItem stores the new one.
                this.Items[index].ParentCollection = null;
            }

            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            if (index < this.Items.Count)
            {
                this.Items[index].ParentCollection = null;
            }
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (AccountInfoCollectionItem item in this.Items)
            {
                item.ParentCollection = null;
            }

            base.ClearItems();
        }

        public T this[IAccountInfo other]
        {
            get
            {
                // Linear search that returns the first item whose CompareTo against other gives 0,
                // or null when none matches.
                foreach (T item in this.Items)
                {
                    if (item.CompareTo(other) == 0)
                    {
                        return item;
                    }
                }

                return null;
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            internal set { _readOnly = value; }
        }

        #region IAccountInfoCollection メンバ

        public virtual string[] ColumnNames
        {
            get { return _columnNames; }
        }

        protected virtual void LoadSchema(DataTable sourceTable)
        {
            // Copies every column name of the table in column order; a subclass that overrides
            // ColumnNames reports its own list instead.
            this._columnNames = new string[sourceTable.Columns.Count];
            for (int loop = 0; loop < sourceTable.Columns.Count; loop++)
            {
                this._columnNames[loop] = sourceTable.Columns[loop].ColumnName;
            }
        }

        protected virtual void LoadItem(DataRow sourceRow)
        {
            // Calls T's (collection, DataRow) constructor, then Add, which goes through the
            // InsertItem override above.
            T item = (T)itemConstructorInfoFromDataRow.Invoke(new object[] { this, sourceRow });
            base.Add(item);

        }
        #endregion

        internal T AddNewItem(object[] values)
        {
            T item = (T)itemConstructorInfoFromObjectArray.Invoke(new object[] { this, values });
            base.Add(item);
            return item;
        }

        internal T NewItem()
        {
            // Builds an item bound to this collection without adding it to the list.
            T item = (T)itemConstructorInfo.Invoke(new object[] { this });
            return item;
        }

        #region private method

        private void getItemConstructorInfo()
        {
            // Only non-public instance constructors are searched. A constructor qualifies when its
            // first parameter's type implements IAccountInfoCollection, and its second parameter,
            // if it has one, decides whether it fills the DataRow slot or the object[] slot.
            ConstructorInfo[] constructorInfo = typeof(T).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (ConstructorInfo info in constructorInfo)
            {
                ParameterInfo[] paramInfos = info.GetParameters();
                if (paramInfos.Length >= 1 && paramInfos[0].ParameterType.GetInterface(typeof(IAccountInfoCollection).FullName) != null)
                {
                    if (paramInfos.Length == 1)
                    {
                        itemConstructorInfo = info;
                    }
                    else if (paramInfos.Length == 2)
                    {
                        if (paramInfos[1].ParameterType.Equals(typeof(DataRow)))
                        {
                            itemConstructorInfoFromDataRow = info;
                        }
                        else if (paramInfos[1].ParameterType.Equals(typeof(object[])))
                        {
                            itemConstructorInfoFromObjectArray = info;
                        }
                    }
                }
            }
            // All three shapes are required: (collection), (collection, DataRow) and (collection,
            // object[]). If any is absent, a FormatException naming T is thrown.
            if (itemConstructorInfo == null || itemConstructorInfoFromDataRow == null || itemConstructorInfoFromObjectArray == null)
            {
                string message = string.Format("コレクションアイテム {0} には、AccountInfoCollection で使用するために必要なコンストラクタが定義されていません。", typeof(T).FullName);
                throw new System.FormatException(message);
            }
        }
        #endregion

    }
}
