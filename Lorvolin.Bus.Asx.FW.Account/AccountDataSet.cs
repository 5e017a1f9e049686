/*
 * Builds an in-memory account DataSet of six named tables. Four are subclasses with fixed columns,
 * three of them with typed row classes, and two are plain DataTables made by NewTable. Every
 * column list is an array of alternating names and types fed through AddColumns. The typed tables
 * override the DataTable factory methods so that copies and new rows keep their classes, and the
 * accessors fetch each table by name and cast it.
 */
using System;
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// ログオンユーザーのアカウント情報(型付きデータセット)。
    /// 各テーブルには参照する列だけを定義し、読み込み時の他の列はDataTable.Loadが追加します。
    /// </summary>
    public class AccountDataSet : DataSet
    {
        /// <summary>
        /// Each name added to Tables must be unique, or DataSet throws DuplicateNameException. It
        /// must also match the string the accessor below uses, or that accessor returns null.
        /// </summary>
        public AccountDataSet()
        {
            this.DataSetName = "AccountDataSet";
            this.Tables.Add(new T_MUSERDataTable());
            this.Tables.Add(new T_MEQUIP_ACC_LEVELDataTable());
            this.Tables.Add(NewTable("T_MOPERATE_LEVEL", "OPERATE_LEVEL", typeof(int)));
            // Two name and type pairs give two columns: OPERATE_LEVEL as int and
            // COMMAND_CATEGORY_NAME as string.
            this.Tables.Add(NewTable("T_MENABLE_COMMAND_INFO", "OPERATE_LEVEL", typeof(int), "COMMAND_CATEGORY_NAME", typeof(string)));
            this.Tables.Add(new T_MCAMERA_PARTDataTable());
            this.Tables.Add(new T_MENABLE_HW_INFODataTable());
        }

        #region テーブル
        public T_MUSERDataTable T_MUSER
        {
            get { return (T_MUSERDataTable)this.Tables["T_MUSER"]; }
        }

        public T_MEQUIP_ACC_LEVELDataTable T_MEQUIP_ACC_LEVEL
        {
            get { return (T_MEQUIP_ACC_LEVELDataTable)this.Tables["T_MEQUIP_ACC_LEVEL"]; }
        }

        public DataTable T_MOPERATE_LEVEL
        {
            get { return this.Tables["T_MOPERATE_LEVEL"]; }
        }

        public DataTable T_MENABLE_COMMAND_INFO
        {
            get { return this.Tables["T_MENABLE_COMMAND_INFO"]; }
        }

        public T_MCAMERA_PARTDataTable T_MCAMERA_PART
        {
            get { return (T_MCAMERA_PARTDataTable)this.Tables["T_MCAMERA_PART"]; }
        }

        public T_MENABLE_HW_INFODataTable T_MENABLE_HW_INFO
        {
            get { return (T_MENABLE_HW_INFODataTable)this.Tables["T_MENABLE_HW_INFO"]; }
        }
        #endregion

        /// <summary>
        /// テーブル名と(列名, 型)の組から列を定義する。
        /// </summary>
        private static DataTable NewTable(string tableName, params object[] columns)
        {
            DataTable table = new DataTable(tableName);
            AddColumns(table, columns);
            return table;
        }

        private static void AddColumns(DataTable table, object[] columns)
        {
            // Steps by two over name and type pairs: for {"A", typeof(int), "B", typeof(string)}
            // the loop index is 0, then 2. An odd-length array throws IndexOutOfRangeException at
            // the last name, and a pair given in the wrong order throws InvalidCastException.
            for (int loop = 0; loop < columns.Length; loop += 2)
            {
                table.Columns.Add((string)columns[loop], (Type)columns[loop + 1]);
            }
        }

        #region T_MUSER
        public class T_MUSERDataTable : DataTable
        {
            public T_MUSERDataTable() : base("T_MUSER")
            {
                AddColumns(this, new object[] { "USER_SEQ", typeof(int), "USER_ID", typeof(string), "PASSWORD", typeof(string),
                    "ACCESS_LEVEL", typeof(int), "OPERATE_LEVEL", typeof(int), "CAMERA_PART_SEQ", typeof(int) });
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder creates every row of this table as a
            /// T_MUSERRow.
            /// </summary>
            public T_MUSERRow this[int index]
            {
                get { return (T_MUSERRow)this.Rows[index]; }
            }

            /// <summary>
            /// CreateInstance lets Clone and Copy return this subclass, and GetRowType with
            /// NewRowFromBuilder makes the rows that DataTable creates come out as T_MUSERRow.
            /// </summary>
            protected override DataTable CreateInstance() { return new T_MUSERDataTable(); }
            protected override Type GetRowType() { return typeof(T_MUSERRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new T_MUSERRow(builder); }
        }

        public class T_MUSERRow : DataRow
        {
            internal T_MUSERRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These are unboxing casts, so a DBNull in the column throws InvalidCastException
            /// instead of returning 0.
            /// </summary>
            public int ACCESS_LEVEL { get { return (int)this["ACCESS_LEVEL"]; } }
            public int OPERATE_LEVEL { get { return (int)this["OPERATE_LEVEL"]; } }
            public int CAMERA_PART_SEQ { get { return (int)this["CAMERA_PART_SEQ"]; } }
        }
        #endregion

        #region T_MEQUIP_ACC_LEVEL
        public class T_MEQUIP_ACC_LEVELDataTable : DataTable
        {
            public T_MEQUIP_ACC_LEVELDataTable() : base("T_MEQUIP_ACC_LEVEL")
            {
                AddColumns(this, new object[] { "ACCESS_LEVEL", typeof(int), "EQUIPMENT_LOG_ID", typeof(string), "EQUIPMENT_LOG_PASS", typeof(string) });
            }

            protected override DataTable CreateInstance() { return new T_MEQUIP_ACC_LEVELDataTable(); }
            protected override Type GetRowType() { return typeof(T_MEQUIP_ACC_LEVELRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new T_MEQUIP_ACC_LEVELRow(builder); }
        }

        public class T_MEQUIP_ACC_LEVELRow : DataRow
        {
            internal T_MEQUIP_ACC_LEVELRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Setting this writes into the row, so an Unchanged row becomes Modified until
            /// AcceptChanges is called.
            /// </summary>
            public string EQUIPMENT_LOG_PASS
            {
                get { return (string)this["EQUIPMENT_LOG_PASS"]; }
                set { this["EQUIPMENT_LOG_PASS"] = value; }
            }
        }
        #endregion

        #region T_MCAMERA_PART
        public class T_MCAMERA_PARTDataTable : DataTable
        {
            public T_MCAMERA_PARTDataTable() : base("T_MCAMERA_PART")
            {
                AddColumns(this, new object[] { "CAMERA_PART_SEQ", typeof(int), "CAMERA_PART_NAME", typeof(string),
                    "ALL_ENABLED_FLG", typeof(bool), "DELETE_ENABLE_FLG", typeof(bool) });
            }

            protected override DataTable CreateInstance() { return new T_MCAMERA_PARTDataTable(); }
            protected override Type GetRowType() { return typeof(T_MCAMERA_PARTRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new T_MCAMERA_PARTRow(builder); }
        }

        public class T_MCAMERA_PARTRow : DataRow
        {
            internal T_MCAMERA_PARTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// A DBNull here also throws InvalidCastException rather than reading as false.
            /// </summary>
            public bool ALL_ENABLED_FLG { get { return (bool)this["ALL_ENABLED_FLG"]; } }
        }
        #endregion

        #region T_MENABLE_HW_INFO
        public class T_MENABLE_HW_INFODataTable : DataTable
        {
            public T_MENABLE_HW_INFODataTable() : base("T_MENABLE_HW_INFO")
            {
                AddColumns(this, new object[] { "CAMERA_PART_SEQ", typeof(int), "HW_TYPE", typeof(int), "HW_ID", typeof(int) });
            }

            /// <summary>
            /// Only CreateInstance is overridden, so Clone and Copy keep this class, but its rows
            /// are plain DataRow objects with no typed accessors.
            /// </summary>
            protected override DataTable CreateInstance() { return new T_MENABLE_HW_INFODataTable(); }
        }
        #endregion
    }
}
