/*
 * Defines a typed DataSet with one table, T_MEQUIP_ACC_LEVEL, which has six columns: an int, two
 * strings, a bool and two DateTime values. The DataSet constructor builds the table, and the
 * table's own constructor creates the columns. The table's overrides make NewRow, copies of the
 * table and row arrays use the typed row class. The row class reads value-type columns through a
 * helper that throws StrongTypingException on DBNull, and reads string columns through one that
 * turns DBNull into null. No key, constraint or default is declared, so duplicate rows are
 * accepted and a new row holds DBNull in every column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器アクセスレベル設定用の型付きデータセット（機器アクセスレベルマスタ T_MEQUIP_ACC_LEVEL）
    /// </summary>
    [DesignerCategory("code")]
    public partial class EquipmentAccessUserSettingDataSet : DataSet
    {
        /// <summary>
        /// Assigned only in InitClass, so the property returns the one table added there, which is
        /// Tables[0].
        /// </summary>
        private T_MEQUIP_ACC_LEVELDataTable tableT_MEQUIP_ACC_LEVEL;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EquipmentAccessUserSettingDataSet()
        {
            // BeginInit and EndInit keep the DataSet in its initializing state while InitClass
            // adds the table.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// 機器アクセスレベルマスタ
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public T_MEQUIP_ACC_LEVELDataTable T_MEQUIP_ACC_LEVEL
        {
            get { return this.tableT_MEQUIP_ACC_LEVEL; }
        }

        private void InitClass()
        {
            // DataSetName becomes the root element name when the set is written to or read from
            // XML.
            this.DataSetName = "EquipmentAccessUserSettingDataSet";
            this.tableT_MEQUIP_ACC_LEVEL = new T_MEQUIP_ACC_LEVELDataTable();
            // Adding the table to base.Tables attaches it to this set. The field keeps a typed
            // reference so callers need no cast.
            base.Tables.Add(this.tableT_MEQUIP_ACC_LEVEL);
        }

        /// <summary>
        /// 機器アクセスレベルマスタのデータテーブル
        /// </summary>
        public partial class T_MEQUIP_ACC_LEVELDataTable : DataTable, IEnumerable
        {
            private DataColumn columnACCESS_LEVEL;
            private DataColumn columnEQUIPMENT_LOG_ID;
            private DataColumn columnEQUIPMENT_LOG_PASS;
            private DataColumn columnDELETE_ENABLE_FLG;
            private DataColumn columnINS_DATETIME;
            private DataColumn columnUPD_DATETIME;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public T_MEQUIP_ACC_LEVELDataTable()
            {
                // The name is set before the columns are created, so the table is already named
                // while it is being built; ReadXml matches elements to tables by this name.
                this.TableName = "T_MEQUIP_ACC_LEVEL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>アクセスレベル列</summary>
            public DataColumn ACCESS_LEVELColumn
            {
                get { return this.columnACCESS_LEVEL; }
            }

            /// <summary>機器ログインID列</summary>
            public DataColumn EQUIPMENT_LOG_IDColumn
            {
                get { return this.columnEQUIPMENT_LOG_ID; }
            }

            /// <summary>機器ログインパスワード列</summary>
            public DataColumn EQUIPMENT_LOG_PASSColumn
            {
                get { return this.columnEQUIPMENT_LOG_PASS; }
            }

            /// <summary>削除可能フラグ列</summary>
            public DataColumn DELETE_ENABLE_FLGColumn
            {
                get { return this.columnDELETE_ENABLE_FLG; }
            }

            /// <summary>登録日時列</summary>
            public DataColumn INS_DATETIMEColumn
            {
                get { return this.columnINS_DATETIME; }
            }

            /// <summary>更新日時列</summary>
            public DataColumn UPD_DATETIMEColumn
            {
                get { return this.columnUPD_DATETIME; }
            }

            /// <summary>行数</summary>
            [Browsable(false)]
            public int Count
            {
                // Same value as Rows.Count, which still includes rows that were deleted but not
                // yet accepted. An empty table gives 0.
                get { return this.Rows.Count; }
            }

            /// <summary>指定位置の行</summary>
            public T_MEQUIP_ACC_LEVELRow this[int index]
            {
                // The cast succeeds because NewRowFromBuilder makes every row of this table a
                // T_MEQUIP_ACC_LEVELRow. An index outside 0 to Count-1 throws from Rows.
                get { return (T_MEQUIP_ACC_LEVELRow)this.Rows[index]; }
            }

            /// <summary>行を追加します</summary>
            public void AddT_MEQUIP_ACC_LEVELRow(T_MEQUIP_ACC_LEVELRow row)
            {
                // The row must come from this table's NewT_MEQUIP_ACC_LEVELRow and be added only
                // once. Rows.Add throws if the row already belongs to a table, this one included.
                this.Rows.Add(row);
            }

            /// <summary>新しい行を作成します</summary>
            public T_MEQUIP_ACC_LEVELRow NewT_MEQUIP_ACC_LEVELRow()
            {
                // NewRow goes through NewRowFromBuilder, so the cast holds. The row stays detached
                // until it is added, and every column holds DBNull.
                return (T_MEQUIP_ACC_LEVELRow)this.NewRow();
            }

            /// <summary>行の列挙子</summary>
            public virtual IEnumerator GetEnumerator()
            {
                // Yields the rows in Rows order, typed as object.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this when it copies the table, so copies are created as this typed
            /// class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new T_MEQUIP_ACC_LEVELDataTable();
            }

            /// <summary>
            /// Every row this table creates goes through this method, and that is what makes the
            /// typed casts elsewhere safe.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T_MEQUIP_ACC_LEVELRow(builder);
            }

            /// <summary>
            /// Tells DataTable which element type to use when it builds row arrays, for example for
            /// the results of Select.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(T_MEQUIP_ACC_LEVELRow);
            }

            private void InitClass()
            {
                // The order of these calls fixes the ordinals: ACCESS_LEVEL is 0 and UPD_DATETIME
                // is 5. The null argument means no column is computed from an expression, and
                // MappingType.Element writes each value as its own XML element.
                this.columnACCESS_LEVEL = new DataColumn("ACCESS_LEVEL", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnACCESS_LEVEL);
                this.columnEQUIPMENT_LOG_ID = new DataColumn("EQUIPMENT_LOG_ID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_LOG_ID);
                this.columnEQUIPMENT_LOG_PASS = new DataColumn("EQUIPMENT_LOG_PASS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEQUIPMENT_LOG_PASS);
                // Like the other columns, DELETE_ENABLE_FLG allows DBNull and has no default
                // value.
                this.columnDELETE_ENABLE_FLG = new DataColumn("DELETE_ENABLE_FLG", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnDELETE_ENABLE_FLG);
                this.columnINS_DATETIME = new DataColumn("INS_DATETIME", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnINS_DATETIME);
                this.columnUPD_DATETIME = new DataColumn("UPD_DATETIME", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnUPD_DATETIME);
            }
        }

        /// <summary>
        /// 機器アクセスレベルマスタの行
        /// </summary>
        public partial class T_MEQUIP_ACC_LEVELRow : DataRow
        {
            /// <summary>
            /// The owning table is cached so that each property can use the table's column objects
            /// without casting this.Table every time.
            /// </summary>
            private T_MEQUIP_ACC_LEVELDataTable tableT_MEQUIP_ACC_LEVEL;

            internal T_MEQUIP_ACC_LEVELRow(DataRowBuilder rb)
                : base(rb)
            {
                // The builder has already tied the row to its table, so the cast matches the table
                // that created the row.
                this.tableT_MEQUIP_ACC_LEVEL = (T_MEQUIP_ACC_LEVELDataTable)this.Table;
            }

            /// <summary>アクセスレベル</summary>
            public int ACCESS_LEVEL
            {
                // Reading this before a value is assigned throws StrongTypingException, because
                // new rows start out as DBNull.
                get { return (int)this.GetTypedValue(this.tableT_MEQUIP_ACC_LEVEL.ACCESS_LEVELColumn); }
                set { this[this.tableT_MEQUIP_ACC_LEVEL.ACCESS_LEVELColumn] = value; }
            }

            /// <summary>機器ログインID</summary>
            public string EQUIPMENT_LOG_ID
            {
                // Unlike the value-type columns, a DBNull login ID reads as null and does not
                // throw.
                get { return this.GetString(this.tableT_MEQUIP_ACC_LEVEL.EQUIPMENT_LOG_IDColumn); }
                set { this[this.tableT_MEQUIP_ACC_LEVEL.EQUIPMENT_LOG_IDColumn] = value; }
            }

            /// <summary>機器ログインパスワード（TDES暗号化文字列）</summary>
            public string EQUIPMENT_LOG_PASS
            {
                get { return this.GetString(this.tableT_MEQUIP_ACC_LEVEL.EQUIPMENT_LOG_PASSColumn); }
                set { this[this.tableT_MEQUIP_ACC_LEVEL.EQUIPMENT_LOG_PASSColumn] = value; }
            }

            /// <summary>削除可能フラグ</summary>
            public bool DELETE_ENABLE_FLG
            {
                // This flag has no null form: DBNull throws instead of reading as false.
                get { return (bool)this.GetTypedValue(this.tableT_MEQUIP_ACC_LEVEL.DELETE_ENABLE_FLGColumn); }
                set { this[this.tableT_MEQUIP_ACC_LEVEL.DELETE_ENABLE_FLGColumn] = value; }
            }

            /// <summary>登録日時</summary>
            public DateTime INS_DATETIME
            {
                // Callers that may meet DBNull should test row.IsNull(table.INS_DATETIMEColumn)
                // before reading, because the getter throws.
                get { return (DateTime)this.GetTypedValue(this.tableT_MEQUIP_ACC_LEVEL.INS_DATETIMEColumn); }
                set { this[this.tableT_MEQUIP_ACC_LEVEL.INS_DATETIMEColumn] = value; }
            }

            /// <summary>更新日時</summary>
            public DateTime UPD_DATETIME
            {
                get { return (DateTime)this.GetTypedValue(this.tableT_MEQUIP_ACC_LEVEL.UPD_DATETIMEColumn); }
                set { this[this.tableT_MEQUIP_ACC_LEVEL.UPD_DATETIMEColumn] = value; }
            }

            // 値型の列：DBNullの場合はStrongTypingExceptionとなる
            private object GetTypedValue(DataColumn column)
            {
                // The check runs before the indexer because the callers' unboxing casts would fail
                // on DBNull.Value with InvalidCastException. This exception names the column
                // instead.
                if (this.IsNull(column))
                {
                    throw new StrongTypingException("テーブル 'T_MEQUIP_ACC_LEVEL' の列 '" + column.ColumnName + "' の値は DBNull です。", null);
                }
                return this[column];
            }

            // 文字列の列：DBNullの場合はnull
            private string GetString(DataColumn column)
            {
                // DBNull becomes null; any other value is cast to string, which matches the
                // column's type.
                return this.IsNull(column) ? null : (string)this[column];
            }
        }
    }
}
