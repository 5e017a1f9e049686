/*
 * Defines a typed DataSet with two tables: T_MEQUIPMENT with seventy columns and T_MCAMERA with
 * twenty-four, each with its own typed table and row class. The DataSet constructor creates both
 * tables, and each table constructor builds its columns through the shared AddColumn helper. Row
 * properties read value-type columns through the shared GetTypedValue, which throws
 * StrongTypingException on DBNull, while string properties return null. No key, constraint,
 * relation or default is declared, so new rows hold DBNull everywhere and duplicate IDs are
 * accepted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器設定用の型付きデータセット（機器接続情報 T_MEQUIPMENT、カメラ情報 T_MCAMERA）
    /// </summary>
    [DesignerCategory("code")]
    public partial class EquipmentSettingDataSet : DataSet
    {
        /// <summary>
        /// Typed reference to the equipment table. It is set once in InitClass and exposed through
        /// T_MEQUIPMENT, so callers get the typed class without casting Tables[0].
        /// </summary>
        private T_MEQUIPMENTDataTable tableT_MEQUIPMENT;

        /// <summary>
        /// Typed reference to the camera table. InitClass adds it second, so it sits at Tables[1].
        /// </summary>
        private T_MCAMERADataTable tableT_MCAMERA;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EquipmentSettingDataSet()
        {
            // InitClass runs between BeginInit and EndInit, so both tables are added while the
            // DataSet is in its initializing state.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// 機器接続情報
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public T_MEQUIPMENTDataTable T_MEQUIPMENT
        {
            get { return this.tableT_MEQUIPMENT; }
        }

        /// <summary>
        /// カメラ情報
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public T_MCAMERADataTable T_MCAMERA
        {
            get { return this.tableT_MCAMERA; }
        }

        private void InitClass()
        {
            // DataSetName becomes the root element name when the set is written to or read from
            // XML.
            this.DataSetName = "EquipmentSettingDataSet";
            this.tableT_MEQUIPMENT = new T_MEQUIPMENTDataTable();
            // The equipment table is added first and so has index 0 in Tables. Code that indexes
            // Tables by number depends on this order.
            base.Tables.Add(this.tableT_MEQUIPMENT);
            this.tableT_MCAMERA = new T_MCAMERADataTable();
            // Both tables have an EQUIPMENT_ID column, but no DataRelation or constraint links
            // them. A camera row may therefore name an equipment ID that has no matching equipment
            // row.
            base.Tables.Add(this.tableT_MCAMERA);
        }

        /// <summary>
        /// Used by the InitClass of both table classes. It creates a column with no expression,
        /// maps it as an XML element, adds it to the table and returns it so the caller can keep it
        /// in a field.
        /// </summary>
        private static DataColumn AddColumn(DataTable table, string columnName, Type dataType)
        {
            DataColumn column = new DataColumn(columnName, dataType, null, MappingType.Element);
            // Adding a column gives it the next free ordinal, so the order of the AddColumn calls
            // sets every column index. A duplicate name within one table makes Columns.Add throw
            // DuplicateNameException.
            table.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Used by both row classes for every value-type column. Callers then unbox the returned
        /// object to the column's exact type.
        /// </summary>
        private static object GetTypedValue(DataRow row, DataColumn column)
        {
            // Checked first because DBNull.Value cannot be unboxed to int, byte, short, float,
            // long, bool or DateTime. Without this check the caller's cast would fail with a less
            // helpful InvalidCastException.
            if (row.IsNull(column))
            {
                // The message takes its table name from row.Table, so one helper can name either
                // T_MEQUIPMENT or T_MCAMERA as well as the failing column. The inner exception is
                // null.
                throw new StrongTypingException("テーブル '" + row.Table.TableName + "' の列 '" + column.ColumnName + "' の値は DBNull です。", null);
            }
            // Returns the stored boxed value unchanged. Each property's unboxing cast must match
            // the column's DataType exactly, so changing a column type in InitClass also means
            // changing its property cast.
            return row[column];
        }

        /// <summary>
        /// 機器接続情報（T_MEQUIPMENT）のデータテーブル
        /// </summary>
        public partial class T_MEQUIPMENTDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Fields for the seventy columns, declared in the same order that InitClass adds them.
            /// Each is assigned once there and read through the matching ...Column property.
            /// </summary>
            private DataColumn columnEQUIPMENT_ID;
            private DataColumn columnCATALOG_NAME;
            private DataColumn columnDISP_CATALOG_NAME;
            private DataColumn columnVERSION_NO;
            private DataColumn columnEQUIPMENT_NAME;
            private DataColumn columnEQUIPMENT_TYPE;
            private DataColumn columnIP_ADDRESS;
            private DataColumn columnHTTP_PORT_NO;
            private DataColumn columnFTP_PORT_NO;
            private DataColumn columnMAC_ADDRESS;
            private DataColumn columnTIME_ZONE;
            private DataColumn columnTIME_ZONE_TYPE;
            /// <summary>
            /// Ten numbered ON/OFF DateTime pairs follow, from SUMMER_ON_DATETIME1 to
            /// SUMMER_OFF_DATETIME10, twenty columns in all. Each of these columns has its own
            /// Is...Null and Set...Null helpers on the row.
            /// </summary>
            private DataColumn columnSUMMER_ON_DATETIME1;
            private DataColumn columnSUMMER_OFF_DATETIME1;
            private DataColumn columnSUMMER_ON_DATETIME2;
            private DataColumn columnSUMMER_OFF_DATETIME2;
            private DataColumn columnSUMMER_ON_DATETIME3;
            private DataColumn columnSUMMER_OFF_DATETIME3;
            private DataColumn columnSUMMER_ON_DATETIME4;
            private DataColumn columnSUMMER_OFF_DATETIME4;
            private DataColumn columnSUMMER_ON_DATETIME5;
            private DataColumn columnSUMMER_OFF_DATETIME5;
            private DataColumn columnSUMMER_ON_DATETIME6;
            private DataColumn columnSUMMER_OFF_DATETIME6;
            private DataColumn columnSUMMER_ON_DATETIME7;
            private DataColumn columnSUMMER_OFF_DATETIME7;
            private DataColumn columnSUMMER_ON_DATETIME8;
            private DataColumn columnSUMMER_OFF_DATETIME8;
            private DataColumn columnSUMMER_ON_DATETIME9;
            private DataColumn columnSUMMER_OFF_DATETIME9;
            private DataColumn columnSUMMER_ON_DATETIME10;
            private DataColumn columnSUMMER_OFF_DATETIME10;
            private DataColumn columnUSE_HTTP_FLG;
            private DataColumn columnUSE_FTP_FLG;
            /// <summary>
            /// These are byte columns, so the row setters' byte parameter limits values to 0
            /// through 255.
            /// </summary>
            private DataColumn columnLIVE_RESOLUTION_SCREEN1;
            private DataColumn columnLIVE_RESOLUTION_SCREEN4;
            /// <summary>
            /// Thirty-two long columns, TERMINAL1_CAM1_64 to TERMINAL32_CAM1_64, each 64 bits wide.
            /// Their ordinals run from 36 to 67.
            /// </summary>
            private DataColumn columnTERMINAL1_CAM1_64;
            private DataColumn columnTERMINAL2_CAM1_64;
            private DataColumn columnTERMINAL3_CAM1_64;
            private DataColumn columnTERMINAL4_CAM1_64;
            private DataColumn columnTERMINAL5_CAM1_64;
            private DataColumn columnTERMINAL6_CAM1_64;
            private DataColumn columnTERMINAL7_CAM1_64;
            private DataColumn columnTERMINAL8_CAM1_64;
            private DataColumn columnTERMINAL9_CAM1_64;
            private DataColumn columnTERMINAL10_CAM1_64;
            private DataColumn columnTERMINAL11_CAM1_64;
            private DataColumn columnTERMINAL12_CAM1_64;
            private DataColumn columnTERMINAL13_CAM1_64;
            private DataColumn columnTERMINAL14_CAM1_64;
            private DataColumn columnTERMINAL15_CAM1_64;
            private DataColumn columnTERMINAL16_CAM1_64;
            private DataColumn columnTERMINAL17_CAM1_64;
            private DataColumn columnTERMINAL18_CAM1_64;
            private DataColumn columnTERMINAL19_CAM1_64;
            private DataColumn columnTERMINAL20_CAM1_64;
            private DataColumn columnTERMINAL21_CAM1_64;
            private DataColumn columnTERMINAL22_CAM1_64;
            private DataColumn columnTERMINAL23_CAM1_64;
            private DataColumn columnTERMINAL24_CAM1_64;
            private DataColumn columnTERMINAL25_CAM1_64;
            private DataColumn columnTERMINAL26_CAM1_64;
            private DataColumn columnTERMINAL27_CAM1_64;
            private DataColumn columnTERMINAL28_CAM1_64;
            private DataColumn columnTERMINAL29_CAM1_64;
            private DataColumn columnTERMINAL30_CAM1_64;
            private DataColumn columnTERMINAL31_CAM1_64;
            private DataColumn columnTERMINAL32_CAM1_64;
            /// <summary>
            /// INS_DATETIME and UPD_DATETIME are the last two columns, at ordinals 68 and 69.
            /// Nothing in this class fills them in automatically.
            /// </summary>
            private DataColumn columnINS_DATETIME;
            private DataColumn columnUPD_DATETIME;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public T_MEQUIPMENTDataTable()
            {
                // The name is set before InitClass, so the table is already named while its
                // columns are created; ReadXml matches elements to tables by this name.
                this.TableName = "T_MEQUIPMENT";
                // BeginInit and EndInit put the table into its initializing state and take it out
                // again around the column setup.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            #region 列
            /// <summary>
            /// Each ...Column property returns the DataColumn created in InitClass. Passing it to
            /// IsNull or to the row indexer avoids a lookup by column name.
            /// </summary>
            public DataColumn EQUIPMENT_IDColumn { get { return this.columnEQUIPMENT_ID; } }
            public DataColumn CATALOG_NAMEColumn { get { return this.columnCATALOG_NAME; } }
            public DataColumn DISP_CATALOG_NAMEColumn { get { return this.columnDISP_CATALOG_NAME; } }
            public DataColumn VERSION_NOColumn { get { return this.columnVERSION_NO; } }
            public DataColumn EQUIPMENT_NAMEColumn { get { return this.columnEQUIPMENT_NAME; } }
            /// <summary>
            /// EQUIPMENT_TYPE is stored as a byte, so the row setter accepts only 0 to 255.
            /// </summary>
            public DataColumn EQUIPMENT_TYPEColumn { get { return this.columnEQUIPMENT_TYPE; } }
            public DataColumn IP_ADDRESSColumn { get { return this.columnIP_ADDRESS; } }
            public DataColumn HTTP_PORT_NOColumn { get { return this.columnHTTP_PORT_NO; } }
            public DataColumn FTP_PORT_NOColumn { get { return this.columnFTP_PORT_NO; } }
            public DataColumn MAC_ADDRESSColumn { get { return this.columnMAC_ADDRESS; } }
            /// <summary>
            /// TIME_ZONE is an int and TIME_ZONE_TYPE is a byte. These columns only store the
            /// numbers and do no time arithmetic.
            /// </summary>
            public DataColumn TIME_ZONEColumn { get { return this.columnTIME_ZONE; } }
            public DataColumn TIME_ZONE_TYPEColumn { get { return this.columnTIME_ZONE_TYPE; } }
            /// <summary>
            /// The SUMMER column properties come in ON/OFF pairs by number, ten pairs in all, in
            /// the same order as the fields.
            /// </summary>
            public DataColumn SUMMER_ON_DATETIME1Column { get { return this.columnSUMMER_ON_DATETIME1; } }
            public DataColumn SUMMER_OFF_DATETIME1Column { get { return this.columnSUMMER_OFF_DATETIME1; } }
            public DataColumn SUMMER_ON_DATETIME2Column { get { return this.columnSUMMER_ON_DATETIME2; } }
            public DataColumn SUMMER_OFF_DATETIME2Column { get { return this.columnSUMMER_OFF_DATETIME2; } }
            public DataColumn SUMMER_ON_DATETIME3Column { get { return this.columnSUMMER_ON_DATETIME3; } }
            public DataColumn SUMMER_OFF_DATETIME3Column { get { return this.columnSUMMER_OFF_DATETIME3; } }
            public DataColumn SUMMER_ON_DATETIME4Column { get { return this.columnSUMMER_ON_DATETIME4; } }
            public DataColumn SUMMER_OFF_DATETIME4Column { get { return this.columnSUMMER_OFF_DATETIME4; } }
            public DataColumn SUMMER_ON_DATETIME5Column { get { return this.columnSUMMER_ON_DATETIME5; } }
            public DataColumn SUMMER_OFF_DATETIME5Column { get { return this.columnSUMMER_OFF_DATETIME5; } }
            public DataColumn SUMMER_ON_DATETIME6Column { get { return this.columnSUMMER_ON_DATETIME6; } }
            public DataColumn SUMMER_OFF_DATETIME6Column { get { return this.columnSUMMER_OFF_DATETIME6; } }
            public DataColumn SUMMER_ON_DATETIME7Column { get { return this.columnSUMMER_ON_DATETIME7; } }
            public DataColumn SUMMER_OFF_DATETIME7Column { get { return this.columnSUMMER_OFF_DATETIME7; } }
            public DataColumn SUMMER_ON_DATETIME8Column { get { return this.columnSUMMER_ON_DATETIME8; } }
            public DataColumn SUMMER_OFF_DATETIME8Column { get { return this.columnSUMMER_OFF_DATETIME8; } }
            public DataColumn SUMMER_ON_DATETIME9Column { get { return this.columnSUMMER_ON_DATETIME9; } }
            public DataColumn SUMMER_OFF_DATETIME9Column { get { return this.columnSUMMER_OFF_DATETIME9; } }
            public DataColumn SUMMER_ON_DATETIME10Column { get { return this.columnSUMMER_ON_DATETIME10; } }
            public DataColumn SUMMER_OFF_DATETIME10Column { get { return this.columnSUMMER_OFF_DATETIME10; } }
            /// <summary>
            /// USE_HTTP_FLG and USE_FTP_FLG are bool columns. The table does not tie them to
            /// HTTP_PORT_NO or FTP_PORT_NO.
            /// </summary>
            public DataColumn USE_HTTP_FLGColumn { get { return this.columnUSE_HTTP_FLG; } }
            public DataColumn USE_FTP_FLGColumn { get { return this.columnUSE_FTP_FLG; } }
            public DataColumn LIVE_RESOLUTION_SCREEN1Column { get { return this.columnLIVE_RESOLUTION_SCREEN1; } }
            public DataColumn LIVE_RESOLUTION_SCREEN4Column { get { return this.columnLIVE_RESOLUTION_SCREEN4; } }
            /// <summary>
            /// TERMINAL1_CAM1_64Column to TERMINAL32_CAM1_64Column return the long columns at
            /// ordinals 36 to 67.
            /// </summary>
            public DataColumn TERMINAL1_CAM1_64Column { get { return this.columnTERMINAL1_CAM1_64; } }
            public DataColumn TERMINAL2_CAM1_64Column { get { return this.columnTERMINAL2_CAM1_64; } }
            public DataColumn TERMINAL3_CAM1_64Column { get { return this.columnTERMINAL3_CAM1_64; } }
            public DataColumn TERMINAL4_CAM1_64Column { get { return this.columnTERMINAL4_CAM1_64; } }
            public DataColumn TERMINAL5_CAM1_64Column { get { return this.columnTERMINAL5_CAM1_64; } }
            public DataColumn TERMINAL6_CAM1_64Column { get { return this.columnTERMINAL6_CAM1_64; } }
            public DataColumn TERMINAL7_CAM1_64Column { get { return this.columnTERMINAL7_CAM1_64; } }
            public DataColumn TERMINAL8_CAM1_64Column { get { return this.columnTERMINAL8_CAM1_64; } }
            public DataColumn TERMINAL9_CAM1_64Column { get { return this.columnTERMINAL9_CAM1_64; } }
            public DataColumn TERMINAL10_CAM1_64Column { get { return this.columnTERMINAL10_CAM1_64; } }
            public DataColumn TERMINAL11_CAM1_64Column { get { return this.columnTERMINAL11_CAM1_64; } }
            public DataColumn TERMINAL12_CAM1_64Column { get { return this.columnTERMINAL12_CAM1_64; } }
            public DataColumn TERMINAL13_CAM1_64Column { get { return this.columnTERMINAL13_CAM1_64; } }
            public DataColumn TERMINAL14_CAM1_64Column { get { return this.columnTERMINAL14_CAM1_64; } }
            public DataColumn TERMINAL15_CAM1_64Column { get { return this.columnTERMINAL15_CAM1_64; } }
            public DataColumn TERMINAL16_CAM1_64Column { get { return this.columnTERMINAL16_CAM1_64; } }
            public DataColumn TERMINAL17_CAM1_64Column { get { return this.columnTERMINAL17_CAM1_64; } }
            public DataColumn TERMINAL18_CAM1_64Column { get { return this.columnTERMINAL18_CAM1_64; } }
            public DataColumn TERMINAL19_CAM1_64Column { get { return this.columnTERMINAL19_CAM1_64; } }
            public DataColumn TERMINAL20_CAM1_64Column { get { return this.columnTERMINAL20_CAM1_64; } }
            public DataColumn TERMINAL21_CAM1_64Column { get { return this.columnTERMINAL21_CAM1_64; } }
            public DataColumn TERMINAL22_CAM1_64Column { get { return this.columnTERMINAL22_CAM1_64; } }
            public DataColumn TERMINAL23_CAM1_64Column { get { return this.columnTERMINAL23_CAM1_64; } }
            public DataColumn TERMINAL24_CAM1_64Column { get { return this.columnTERMINAL24_CAM1_64; } }
            public DataColumn TERMINAL25_CAM1_64Column { get { return this.columnTERMINAL25_CAM1_64; } }
            public DataColumn TERMINAL26_CAM1_64Column { get { return this.columnTERMINAL26_CAM1_64; } }
            public DataColumn TERMINAL27_CAM1_64Column { get { return this.columnTERMINAL27_CAM1_64; } }
            public DataColumn TERMINAL28_CAM1_64Column { get { return this.columnTERMINAL28_CAM1_64; } }
            public DataColumn TERMINAL29_CAM1_64Column { get { return this.columnTERMINAL29_CAM1_64; } }
            public DataColumn TERMINAL30_CAM1_64Column { get { return this.columnTERMINAL30_CAM1_64; } }
            public DataColumn TERMINAL31_CAM1_64Column { get { return this.columnTERMINAL31_CAM1_64; } }
            public DataColumn TERMINAL32_CAM1_64Column { get { return this.columnTERMINAL32_CAM1_64; } }
            /// <summary>
            /// The two timestamp columns are the table's last, at ordinals 68 and 69.
            /// </summary>
            public DataColumn INS_DATETIMEColumn { get { return this.columnINS_DATETIME; } }
            public DataColumn UPD_DATETIMEColumn { get { return this.columnUPD_DATETIME; } }
            #endregion

            /// <summary>行数</summary>
            [Browsable(false)]
            public int Count
            {
                // Same value as Rows.Count, which still includes rows marked Deleted until changes
                // are accepted. An empty table gives 0.
                get { return this.Rows.Count; }
            }

            /// <summary>指定位置の行</summary>
            public T_MEQUIPMENTRow this[int index]
            {
                // The cast holds because NewRowFromBuilder builds every row in this table. An
                // index outside 0 to Count-1 throws from the Rows indexer.
                get { return (T_MEQUIPMENTRow)this.Rows[index]; }
            }

            /// <summary>行を追加します</summary>
            public void AddT_MEQUIPMENTRow(T_MEQUIPMENTRow row)
            {
                // Rows.Add throws if the row already belongs to this table or to another one, so
                // each row from NewT_MEQUIPMENTRow should be added exactly once.
                this.Rows.Add(row);
            }

            /// <summary>新しい行を作成します</summary>
            public T_MEQUIPMENTRow NewT_MEQUIPMENTRow()
            {
                // The new row stays detached until it is added, and all seventy of its columns
                // hold DBNull. Every value-type column that will later be read has to be assigned
                // first.
                return (T_MEQUIPMENTRow)this.NewRow();
            }

            /// <summary>行の列挙子</summary>
            public virtual IEnumerator GetEnumerator()
            {
                // Yields the rows in Rows order as object. A foreach loop that declares
                // T_MEQUIPMENTRow as its variable type casts each row.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this when it copies the table, so copies are created as this class
            /// with its column properties.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new T_MEQUIPMENTDataTable();
            }

            /// <summary>
            /// Called by NewRow and whenever rows are loaded, so every row in this table is a
            /// T_MEQUIPMENTRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T_MEQUIPMENTRow(builder);
            }

            /// <summary>
            /// Lets DataTable create arrays of the typed row class, for example for the results of
            /// Select.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(T_MEQUIPMENTRow);
            }

            private void InitClass()
            {
                // EQUIPMENT_ID takes ordinal 0. Like every column here it allows DBNull and has no
                // default or uniqueness rule, so duplicate IDs are accepted.
                this.columnEQUIPMENT_ID = AddColumn(this, "EQUIPMENT_ID", typeof(int));
                // CATALOG_NAME and DISP_CATALOG_NAME are separate string columns, and nothing here
                // copies one into the other.
                this.columnCATALOG_NAME = AddColumn(this, "CATALOG_NAME", typeof(string));
                this.columnDISP_CATALOG_NAME = AddColumn(this, "DISP_CATALOG_NAME", typeof(string));
                // VERSION_NO is kept as a string, so sorting by it is by text: "10" comes before
                // "9".
                this.columnVERSION_NO = AddColumn(this, "VERSION_NO", typeof(string));
                this.columnEQUIPMENT_NAME = AddColumn(this, "EQUIPMENT_NAME", typeof(string));
                // EQUIPMENT_TYPE is a byte column at ordinal 5. A value outside 0 to 255 written
                // through the raw indexer is rejected by the column.
                this.columnEQUIPMENT_TYPE = AddColumn(this, "EQUIPMENT_TYPE", typeof(byte));
                // IP_ADDRESS (ordinal 6) and MAC_ADDRESS (ordinal 9) are free strings, and no
                // format is checked here.
                this.columnIP_ADDRESS = AddColumn(this, "IP_ADDRESS", typeof(string));
                // HTTP_PORT_NO and FTP_PORT_NO are int columns at ordinals 7 and 8, and no port
                // range is enforced here.
                this.columnHTTP_PORT_NO = AddColumn(this, "HTTP_PORT_NO", typeof(int));
                this.columnFTP_PORT_NO = AddColumn(this, "FTP_PORT_NO", typeof(int));
                this.columnMAC_ADDRESS = AddColumn(this, "MAC_ADDRESS", typeof(string));
                // TIME_ZONE is an int at ordinal 10, and TIME_ZONE_TYPE is a byte at ordinal 11.
                this.columnTIME_ZONE = AddColumn(this, "TIME_ZONE", typeof(int));
                this.columnTIME_ZONE_TYPE = AddColumn(this, "TIME_ZONE_TYPE", typeof(byte));
                // The twenty SUMMER columns take ordinals 12 to 31, alternating ON and OFF. Pair n
                // has its ON column at 10 + 2n and its OFF column at 11 + 2n, so pair 3 sits at 16
                // and 17.
                this.columnSUMMER_ON_DATETIME1 = AddColumn(this, "SUMMER_ON_DATETIME1", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME1 = AddColumn(this, "SUMMER_OFF_DATETIME1", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME2 = AddColumn(this, "SUMMER_ON_DATETIME2", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME2 = AddColumn(this, "SUMMER_OFF_DATETIME2", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME3 = AddColumn(this, "SUMMER_ON_DATETIME3", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME3 = AddColumn(this, "SUMMER_OFF_DATETIME3", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME4 = AddColumn(this, "SUMMER_ON_DATETIME4", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME4 = AddColumn(this, "SUMMER_OFF_DATETIME4", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME5 = AddColumn(this, "SUMMER_ON_DATETIME5", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME5 = AddColumn(this, "SUMMER_OFF_DATETIME5", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME6 = AddColumn(this, "SUMMER_ON_DATETIME6", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME6 = AddColumn(this, "SUMMER_OFF_DATETIME6", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME7 = AddColumn(this, "SUMMER_ON_DATETIME7", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME7 = AddColumn(this, "SUMMER_OFF_DATETIME7", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME8 = AddColumn(this, "SUMMER_ON_DATETIME8", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME8 = AddColumn(this, "SUMMER_OFF_DATETIME8", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME9 = AddColumn(this, "SUMMER_ON_DATETIME9", typeof(DateTime));
                this.columnSUMMER_OFF_DATETIME9 = AddColumn(this, "SUMMER_OFF_DATETIME9", typeof(DateTime));
                this.columnSUMMER_ON_DATETIME10 = AddColumn(this, "SUMMER_ON_DATETIME10", typeof(DateTime));
                // SUMMER_OFF_DATETIME10 ends the summer block at ordinal 31.
                this.columnSUMMER_OFF_DATETIME10 = AddColumn(this, "SUMMER_OFF_DATETIME10", typeof(DateTime));
                // The two bool flags take ordinals 32 and 33.
                this.columnUSE_HTTP_FLG = AddColumn(this, "USE_HTTP_FLG", typeof(bool));
                this.columnUSE_FTP_FLG = AddColumn(this, "USE_FTP_FLG", typeof(bool));
                // LIVE_RESOLUTION_SCREEN1 and LIVE_RESOLUTION_SCREEN4 are byte columns at ordinals
                // 34 and 35.
                this.columnLIVE_RESOLUTION_SCREEN1 = AddColumn(this, "LIVE_RESOLUTION_SCREEN1", typeof(byte));
                this.columnLIVE_RESOLUTION_SCREEN4 = AddColumn(this, "LIVE_RESOLUTION_SCREEN4", typeof(byte));
                // TERMINALn_CAM1_64 sits at ordinal 35 + n, so TERMINAL1 is at 36 and TERMINAL32
                // is at 67. Each holds a signed 64-bit long.
                this.columnTERMINAL1_CAM1_64 = AddColumn(this, "TERMINAL1_CAM1_64", typeof(long));
                this.columnTERMINAL2_CAM1_64 = AddColumn(this, "TERMINAL2_CAM1_64", typeof(long));
                this.columnTERMINAL3_CAM1_64 = AddColumn(this, "TERMINAL3_CAM1_64", typeof(long));
                this.columnTERMINAL4_CAM1_64 = AddColumn(this, "TERMINAL4_CAM1_64", typeof(long));
                this.columnTERMINAL5_CAM1_64 = AddColumn(this, "TERMINAL5_CAM1_64", typeof(long));
                this.columnTERMINAL6_CAM1_64 = AddColumn(this, "TERMINAL6_CAM1_64", typeof(long));
                this.columnTERMINAL7_CAM1_64 = AddColumn(this, "TERMINAL7_CAM1_64", typeof(long));
                this.columnTERMINAL8_CAM1_64 = AddColumn(this, "TERMINAL8_CAM1_64", typeof(long));
                this.columnTERMINAL9_CAM1_64 = AddColumn(this, "TERMINAL9_CAM1_64", typeof(long));
                this.columnTERMINAL10_CAM1_64 = AddColumn(this, "TERMINAL10_CAM1_64", typeof(long));
                this.columnTERMINAL11_CAM1_64 = AddColumn(this, "TERMINAL11_CAM1_64", typeof(long));
                this.columnTERMINAL12_CAM1_64 = AddColumn(this, "TERMINAL12_CAM1_64", typeof(long));
                this.columnTERMINAL13_CAM1_64 = AddColumn(this, "TERMINAL13_CAM1_64", typeof(long));
                this.columnTERMINAL14_CAM1_64 = AddColumn(this, "TERMINAL14_CAM1_64", typeof(long));
                this.columnTERMINAL15_CAM1_64 = AddColumn(this, "TERMINAL15_CAM1_64", typeof(long));
                this.columnTERMINAL16_CAM1_64 = AddColumn(this, "TERMINAL16_CAM1_64", typeof(long));
                this.columnTERMINAL17_CAM1_64 = AddColumn(this, "TERMINAL17_CAM1_64", typeof(long));
                this.columnTERMINAL18_CAM1_64 = AddColumn(this, "TERMINAL18_CAM1_64", typeof(long));
                this.columnTERMINAL19_CAM1_64 = AddColumn(this, "TERMINAL19_CAM1_64", typeof(long));
                this.columnTERMINAL20_CAM1_64 = AddColumn(this, "TERMINAL20_CAM1_64", typeof(long));
                this.columnTERMINAL21_CAM1_64 = AddColumn(this, "TERMINAL21_CAM1_64", typeof(long));
                this.columnTERMINAL22_CAM1_64 = AddColumn(this, "TERMINAL22_CAM1_64", typeof(long));
                this.columnTERMINAL23_CAM1_64 = AddColumn(this, "TERMINAL23_CAM1_64", typeof(long));
                this.columnTERMINAL24_CAM1_64 = AddColumn(this, "TERMINAL24_CAM1_64", typeof(long));
                this.columnTERMINAL25_CAM1_64 = AddColumn(this, "TERMINAL25_CAM1_64", typeof(long));
                this.columnTERMINAL26_CAM1_64 = AddColumn(this, "TERMINAL26_CAM1_64", typeof(long));
                this.columnTERMINAL27_CAM1_64 = AddColumn(this, "TERMINAL27_CAM1_64", typeof(long));
                this.columnTERMINAL28_CAM1_64 = AddColumn(this, "TERMINAL28_CAM1_64", typeof(long));
                this.columnTERMINAL29_CAM1_64 = AddColumn(this, "TERMINAL29_CAM1_64", typeof(long));
                this.columnTERMINAL30_CAM1_64 = AddColumn(this, "TERMINAL30_CAM1_64", typeof(long));
                this.columnTERMINAL31_CAM1_64 = AddColumn(this, "TERMINAL31_CAM1_64", typeof(long));
                // The last of the thirty-two long columns, at ordinal 67.
                this.columnTERMINAL32_CAM1_64 = AddColumn(this, "TERMINAL32_CAM1_64", typeof(long));
                // INS_DATETIME and UPD_DATETIME end the table at ordinals 68 and 69, seventy
                // columns in all.
                this.columnINS_DATETIME = AddColumn(this, "INS_DATETIME", typeof(DateTime));
                this.columnUPD_DATETIME = AddColumn(this, "UPD_DATETIME", typeof(DateTime));
            }
        }

        /// <summary>
        /// 機器接続情報（T_MEQUIPMENT）の行
        /// </summary>
        public partial class T_MEQUIPMENTRow : DataRow
        {
            /// <summary>
            /// Typed reference to the owning table, taken once in the constructor, so each property
            /// reaches its column object without casting Table again.
            /// </summary>
            private T_MEQUIPMENTDataTable tableT_MEQUIPMENT;

            /// <summary>
            /// The constructor is internal, so rows are made only through the table's
            /// NewRowFromBuilder, which passes in the builder.
            /// </summary>
            internal T_MEQUIPMENTRow(DataRowBuilder rb)
                : base(rb)
            {
                // The builder has already linked the row to its table, so Table is the
                // T_MEQUIPMENTDataTable that created it.
                this.tableT_MEQUIPMENT = (T_MEQUIPMENTDataTable)this.Table;
            }

            #region 列の値（値型の列がDBNullの場合はStrongTypingException、文字列の列はnull）
            /// <summary>
            /// Value-type getters go through GetTypedValue and throw StrongTypingException on
            /// DBNull. Setters write through the row indexer, which for an attached row marks its
            /// RowState as changed.
            /// </summary>
            public int EQUIPMENT_ID { get { return (int)GetTypedValue(this, this.tableT_MEQUIPMENT.EQUIPMENT_IDColumn); } set { this[this.tableT_MEQUIPMENT.EQUIPMENT_IDColumn] = value; } }
            /// <summary>
            /// String getters test IsNull first, so DBNull reads as null and never throws.
            /// </summary>
            public string CATALOG_NAME { get { return this.IsNull(this.tableT_MEQUIPMENT.CATALOG_NAMEColumn) ? null : (string)this[this.tableT_MEQUIPMENT.CATALOG_NAMEColumn]; } set { this[this.tableT_MEQUIPMENT.CATALOG_NAMEColumn] = value; } }
            public string DISP_CATALOG_NAME { get { return this.IsNull(this.tableT_MEQUIPMENT.DISP_CATALOG_NAMEColumn) ? null : (string)this[this.tableT_MEQUIPMENT.DISP_CATALOG_NAMEColumn]; } set { this[this.tableT_MEQUIPMENT.DISP_CATALOG_NAMEColumn] = value; } }
            /// <summary>
            /// VERSION_NO comes back as text, so comparing two versions compares strings and not
            /// numbers.
            /// </summary>
            public string VERSION_NO { get { return this.IsNull(this.tableT_MEQUIPMENT.VERSION_NOColumn) ? null : (string)this[this.tableT_MEQUIPMENT.VERSION_NOColumn]; } set { this[this.tableT_MEQUIPMENT.VERSION_NOColumn] = value; } }
            public string EQUIPMENT_NAME { get { return this.IsNull(this.tableT_MEQUIPMENT.EQUIPMENT_NAMEColumn) ? null : (string)this[this.tableT_MEQUIPMENT.EQUIPMENT_NAMEColumn]; } set { this[this.tableT_MEQUIPMENT.EQUIPMENT_NAMEColumn] = value; } }
            /// <summary>
            /// The getter unboxes the stored byte. The setter takes a byte, so the value is already
            /// within 0 to 255.
            /// </summary>
            public byte EQUIPMENT_TYPE { get { return (byte)GetTypedValue(this, this.tableT_MEQUIPMENT.EQUIPMENT_TYPEColumn); } set { this[this.tableT_MEQUIPMENT.EQUIPMENT_TYPEColumn] = value; } }
            /// <summary>
            /// IP_ADDRESS returns the stored string exactly as it is, with no trimming or format
            /// check.
            /// </summary>
            public string IP_ADDRESS { get { return this.IsNull(this.tableT_MEQUIPMENT.IP_ADDRESSColumn) ? null : (string)this[this.tableT_MEQUIPMENT.IP_ADDRESSColumn]; } set { this[this.tableT_MEQUIPMENT.IP_ADDRESSColumn] = value; } }
            /// <summary>
            /// Port getters use GetTypedValue, so a port that was never set throws instead of
            /// reading as 0.
            /// </summary>
            public int HTTP_PORT_NO { get { return (int)GetTypedValue(this, this.tableT_MEQUIPMENT.HTTP_PORT_NOColumn); } set { this[this.tableT_MEQUIPMENT.HTTP_PORT_NOColumn] = value; } }
            public int FTP_PORT_NO { get { return (int)GetTypedValue(this, this.tableT_MEQUIPMENT.FTP_PORT_NOColumn); } set { this[this.tableT_MEQUIPMENT.FTP_PORT_NOColumn] = value; } }
            /// <summary>
            /// MAC_ADDRESS, like the other string properties, returns null when the column holds
            /// DBNull.
            /// </summary>
            public string MAC_ADDRESS { get { return this.IsNull(this.tableT_MEQUIPMENT.MAC_ADDRESSColumn) ? null : (string)this[this.tableT_MEQUIPMENT.MAC_ADDRESSColumn]; } set { this[this.tableT_MEQUIPMENT.MAC_ADDRESSColumn] = value; } }
            /// <summary>
            /// The getter throws on DBNull, so callers that may meet it should test
            /// IsNull(table.TIME_ZONEColumn) before reading.
            /// </summary>
            public int TIME_ZONE { get { return (int)GetTypedValue(this, this.tableT_MEQUIPMENT.TIME_ZONEColumn); } set { this[this.tableT_MEQUIPMENT.TIME_ZONEColumn] = value; } }
            /// <summary>
            /// TIME_ZONE_TYPE is returned as a raw byte; this class does no enum conversion.
            /// </summary>
            public byte TIME_ZONE_TYPE { get { return (byte)GetTypedValue(this, this.tableT_MEQUIPMENT.TIME_ZONE_TYPEColumn); } set { this[this.tableT_MEQUIPMENT.TIME_ZONE_TYPEColumn] = value; } }
            /// <summary>
            /// Summer-time getters throw on DBNull. When a column may have been cleared with
            /// SetSUMMER_ON_DATETIME1Null, check IsSUMMER_ON_DATETIME1Null before reading.
            /// </summary>
            public DateTime SUMMER_ON_DATETIME1 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME1Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME1Column] = value; } }
            /// <summary>
            /// Each OFF getter behaves like its ON partner. Nothing here checks that the OFF time
            /// comes after the ON time.
            /// </summary>
            public DateTime SUMMER_OFF_DATETIME1 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME1Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME1Column] = value; } }
            public DateTime SUMMER_ON_DATETIME2 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME2Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME2Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME2 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME2Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME2Column] = value; } }
            public DateTime SUMMER_ON_DATETIME3 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME3Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME3Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME3 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME3Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME3Column] = value; } }
            public DateTime SUMMER_ON_DATETIME4 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME4Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME4Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME4 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME4Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME4Column] = value; } }
            public DateTime SUMMER_ON_DATETIME5 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME5Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME5Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME5 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME5Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME5Column] = value; } }
            public DateTime SUMMER_ON_DATETIME6 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME6Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME6Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME6 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME6Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME6Column] = value; } }
            public DateTime SUMMER_ON_DATETIME7 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME7Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME7Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME7 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME7Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME7Column] = value; } }
            public DateTime SUMMER_ON_DATETIME8 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME8Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME8Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME8 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME8Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME8Column] = value; } }
            public DateTime SUMMER_ON_DATETIME9 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME9Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME9Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME9 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME9Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME9Column] = value; } }
            public DateTime SUMMER_ON_DATETIME10 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME10Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME10Column] = value; } }
            public DateTime SUMMER_OFF_DATETIME10 { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME10Column); } set { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME10Column] = value; } }
            /// <summary>
            /// The flags are read through GetTypedValue, so a flag that was never set throws
            /// instead of reading as false.
            /// </summary>
            public bool USE_HTTP_FLG { get { return (bool)GetTypedValue(this, this.tableT_MEQUIPMENT.USE_HTTP_FLGColumn); } set { this[this.tableT_MEQUIPMENT.USE_HTTP_FLGColumn] = value; } }
            public bool USE_FTP_FLG { get { return (bool)GetTypedValue(this, this.tableT_MEQUIPMENT.USE_FTP_FLGColumn); } set { this[this.tableT_MEQUIPMENT.USE_FTP_FLGColumn] = value; } }
            /// <summary>
            /// Both resolution values are bytes, read with an exact unboxing cast.
            /// </summary>
            public byte LIVE_RESOLUTION_SCREEN1 { get { return (byte)GetTypedValue(this, this.tableT_MEQUIPMENT.LIVE_RESOLUTION_SCREEN1Column); } set { this[this.tableT_MEQUIPMENT.LIVE_RESOLUTION_SCREEN1Column] = value; } }
            public byte LIVE_RESOLUTION_SCREEN4 { get { return (byte)GetTypedValue(this, this.tableT_MEQUIPMENT.LIVE_RESOLUTION_SCREEN4Column); } set { this[this.tableT_MEQUIPMENT.LIVE_RESOLUTION_SCREEN4Column] = value; } }
            /// <summary>
            /// TERMINAL getters unbox a long and throw when the column was never set. Call
            /// IsTERMINAL1_CAM1_64Null first when the value may be DBNull.
            /// </summary>
            public long TERMINAL1_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL1_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL1_CAM1_64Column] = value; } }
            public long TERMINAL2_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL2_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL2_CAM1_64Column] = value; } }
            public long TERMINAL3_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL3_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL3_CAM1_64Column] = value; } }
            public long TERMINAL4_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL4_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL4_CAM1_64Column] = value; } }
            public long TERMINAL5_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL5_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL5_CAM1_64Column] = value; } }
            public long TERMINAL6_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL6_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL6_CAM1_64Column] = value; } }
            public long TERMINAL7_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL7_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL7_CAM1_64Column] = value; } }
            public long TERMINAL8_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL8_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL8_CAM1_64Column] = value; } }
            public long TERMINAL9_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL9_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL9_CAM1_64Column] = value; } }
            public long TERMINAL10_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL10_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL10_CAM1_64Column] = value; } }
            public long TERMINAL11_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL11_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL11_CAM1_64Column] = value; } }
            public long TERMINAL12_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL12_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL12_CAM1_64Column] = value; } }
            public long TERMINAL13_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL13_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL13_CAM1_64Column] = value; } }
            public long TERMINAL14_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL14_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL14_CAM1_64Column] = value; } }
            public long TERMINAL15_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL15_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL15_CAM1_64Column] = value; } }
            public long TERMINAL16_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL16_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL16_CAM1_64Column] = value; } }
            public long TERMINAL17_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL17_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL17_CAM1_64Column] = value; } }
            public long TERMINAL18_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL18_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL18_CAM1_64Column] = value; } }
            public long TERMINAL19_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL19_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL19_CAM1_64Column] = value; } }
            public long TERMINAL20_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL20_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL20_CAM1_64Column] = value; } }
            public long TERMINAL21_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL21_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL21_CAM1_64Column] = value; } }
            public long TERMINAL22_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL22_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL22_CAM1_64Column] = value; } }
            public long TERMINAL23_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL23_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL23_CAM1_64Column] = value; } }
            public long TERMINAL24_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL24_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL24_CAM1_64Column] = value; } }
            public long TERMINAL25_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL25_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL25_CAM1_64Column] = value; } }
            public long TERMINAL26_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL26_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL26_CAM1_64Column] = value; } }
            public long TERMINAL27_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL27_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL27_CAM1_64Column] = value; } }
            public long TERMINAL28_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL28_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL28_CAM1_64Column] = value; } }
            public long TERMINAL29_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL29_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL29_CAM1_64Column] = value; } }
            public long TERMINAL30_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL30_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL30_CAM1_64Column] = value; } }
            public long TERMINAL31_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL31_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL31_CAM1_64Column] = value; } }
            /// <summary>
            /// The last TERMINAL property. All thirty-two follow the same pattern of reading
            /// through GetTypedValue.
            /// </summary>
            public long TERMINAL32_CAM1_64 { get { return (long)GetTypedValue(this, this.tableT_MEQUIPMENT.TERMINAL32_CAM1_64Column); } set { this[this.tableT_MEQUIPMENT.TERMINAL32_CAM1_64Column] = value; } }
            /// <summary>
            /// The timestamps are plain DateTime columns. Setting them is up to the caller, because
            /// nothing here fills them in.
            /// </summary>
            public DateTime INS_DATETIME { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.INS_DATETIMEColumn); } set { this[this.tableT_MEQUIPMENT.INS_DATETIMEColumn] = value; } }
            /// <summary>
            /// Like INS_DATETIME, UPD_DATETIME throws on read while it holds DBNull.
            /// </summary>
            public DateTime UPD_DATETIME { get { return (DateTime)GetTypedValue(this, this.tableT_MEQUIPMENT.UPD_DATETIMEColumn); } set { this[this.tableT_MEQUIPMENT.UPD_DATETIMEColumn] = value; } }
            #endregion

            #region NULL値の判定と設定
            /// <summary>
            /// Is...Null checks the stored value for DBNull without reading it, which makes it the
            /// guard to call before the matching getter.
            /// </summary>
            public bool IsSUMMER_ON_DATETIME1Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME1Column); }
            /// <summary>
            /// Set...Null stores Convert.DBNull, which is DBNull.Value. After that, the matching
            /// getter throws until a new value is assigned.
            /// </summary>
            public void SetSUMMER_ON_DATETIME1Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME1Column] = Convert.DBNull; }
            /// <summary>
            /// OFF helpers work the same way as ON helpers. Clearing one column of a pair leaves
            /// its partner untouched.
            /// </summary>
            public bool IsSUMMER_OFF_DATETIME1Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME1Column); }
            public void SetSUMMER_OFF_DATETIME1Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME1Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME2Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME2Column); }
            public void SetSUMMER_ON_DATETIME2Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME2Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME2Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME2Column); }
            public void SetSUMMER_OFF_DATETIME2Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME2Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME3Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME3Column); }
            public void SetSUMMER_ON_DATETIME3Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME3Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME3Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME3Column); }
            public void SetSUMMER_OFF_DATETIME3Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME3Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME4Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME4Column); }
            public void SetSUMMER_ON_DATETIME4Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME4Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME4Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME4Column); }
            public void SetSUMMER_OFF_DATETIME4Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME4Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME5Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME5Column); }
            public void SetSUMMER_ON_DATETIME5Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME5Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME5Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME5Column); }
            public void SetSUMMER_OFF_DATETIME5Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME5Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME6Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME6Column); }
            public void SetSUMMER_ON_DATETIME6Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME6Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME6Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME6Column); }
            public void SetSUMMER_OFF_DATETIME6Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME6Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME7Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME7Column); }
            public void SetSUMMER_ON_DATETIME7Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME7Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME7Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME7Column); }
            public void SetSUMMER_OFF_DATETIME7Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME7Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME8Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME8Column); }
            public void SetSUMMER_ON_DATETIME8Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME8Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME8Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME8Column); }
            public void SetSUMMER_OFF_DATETIME8Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME8Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME9Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME9Column); }
            public void SetSUMMER_ON_DATETIME9Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME9Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME9Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME9Column); }
            public void SetSUMMER_OFF_DATETIME9Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME9Column] = Convert.DBNull; }
            public bool IsSUMMER_ON_DATETIME10Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME10Column); }
            public void SetSUMMER_ON_DATETIME10Null() { this[this.tableT_MEQUIPMENT.SUMMER_ON_DATETIME10Column] = Convert.DBNull; }
            public bool IsSUMMER_OFF_DATETIME10Null() { return this.IsNull(this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME10Column); }
            public void SetSUMMER_OFF_DATETIME10Null() { this[this.tableT_MEQUIPMENT.SUMMER_OFF_DATETIME10Column] = Convert.DBNull; }
            /// <summary>
            /// The TERMINAL helpers follow the same pattern for all thirty-two long columns.
            /// </summary>
            public bool IsTERMINAL1_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL1_CAM1_64Column); }
            /// <summary>
            /// Clearing a TERMINAL column to DBNull is not the same as setting it to 0. After
            /// clearing, IsTERMINAL1_CAM1_64Null returns true and the getter throws.
            /// </summary>
            public void SetTERMINAL1_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL1_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL2_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL2_CAM1_64Column); }
            public void SetTERMINAL2_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL2_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL3_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL3_CAM1_64Column); }
            public void SetTERMINAL3_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL3_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL4_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL4_CAM1_64Column); }
            public void SetTERMINAL4_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL4_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL5_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL5_CAM1_64Column); }
            public void SetTERMINAL5_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL5_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL6_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL6_CAM1_64Column); }
            public void SetTERMINAL6_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL6_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL7_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL7_CAM1_64Column); }
            public void SetTERMINAL7_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL7_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL8_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL8_CAM1_64Column); }
            public void SetTERMINAL8_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL8_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL9_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL9_CAM1_64Column); }
            public void SetTERMINAL9_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL9_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL10_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL10_CAM1_64Column); }
            public void SetTERMINAL10_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL10_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL11_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL11_CAM1_64Column); }
            public void SetTERMINAL11_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL11_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL12_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL12_CAM1_64Column); }
            public void SetTERMINAL12_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL12_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL13_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL13_CAM1_64Column); }
            public void SetTERMINAL13_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL13_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL14_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL14_CAM1_64Column); }
            public void SetTERMINAL14_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL14_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL15_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL15_CAM1_64Column); }
            public void SetTERMINAL15_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL15_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL16_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL16_CAM1_64Column); }
            public void SetTERMINAL16_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL16_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL17_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL17_CAM1_64Column); }
            public void SetTERMINAL17_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL17_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL18_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL18_CAM1_64Column); }
            public void SetTERMINAL18_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL18_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL19_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL19_CAM1_64Column); }
            public void SetTERMINAL19_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL19_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL20_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL20_CAM1_64Column); }
            public void SetTERMINAL20_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL20_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL21_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL21_CAM1_64Column); }
            public void SetTERMINAL21_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL21_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL22_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL22_CAM1_64Column); }
            public void SetTERMINAL22_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL22_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL23_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL23_CAM1_64Column); }
            public void SetTERMINAL23_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL23_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL24_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL24_CAM1_64Column); }
            public void SetTERMINAL24_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL24_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL25_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL25_CAM1_64Column); }
            public void SetTERMINAL25_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL25_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL26_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL26_CAM1_64Column); }
            public void SetTERMINAL26_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL26_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL27_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL27_CAM1_64Column); }
            public void SetTERMINAL27_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL27_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL28_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL28_CAM1_64Column); }
            public void SetTERMINAL28_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL28_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL29_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL29_CAM1_64Column); }
            public void SetTERMINAL29_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL29_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL30_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL30_CAM1_64Column); }
            public void SetTERMINAL30_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL30_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL31_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL31_CAM1_64Column); }
            public void SetTERMINAL31_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL31_CAM1_64Column] = Convert.DBNull; }
            public bool IsTERMINAL32_CAM1_64Null() { return this.IsNull(this.tableT_MEQUIPMENT.TERMINAL32_CAM1_64Column); }
            /// <summary>
            /// Within this row class, only the summer-time and TERMINAL columns have these helpers.
            /// Other columns are tested with IsNull and their column property.
            /// </summary>
            public void SetTERMINAL32_CAM1_64Null() { this[this.tableT_MEQUIPMENT.TERMINAL32_CAM1_64Column] = Convert.DBNull; }
            #endregion
        }

        /// <summary>
        /// カメラ情報（T_MCAMERA）のデータテーブル
        /// </summary>
        public partial class T_MCAMERADataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Fields for the twenty-four camera columns, declared in InitClass order, ordinals 0
            /// to 23.
            /// </summary>
            private DataColumn columnCAMERA_ID;
            private DataColumn columnCAMERA_NAME;
            /// <summary>
            /// CHANNEL_ID is a short and not an int, so its property cast must stay short.
            /// </summary>
            private DataColumn columnCHANNEL_ID;
            /// <summary>
            /// EQUIPMENT_ID ties a camera to an equipment row by value only; no relation enforces
            /// the link.
            /// </summary>
            private DataColumn columnEQUIPMENT_ID;
            private DataColumn columnCATALOG_NAME;
            private DataColumn columnDISP_CATALOG_NAME;
            /// <summary>
            /// ENC_CHANNEL_ID is also a short column, at ordinal 6.
            /// </summary>
            private DataColumn columnENC_CHANNEL_ID;
            private DataColumn columnVERSION_NO;
            private DataColumn columnCAMERA_LOG_ID;
            /// <summary>
            /// CAMERA_LOG_PASS is a plain string column, and its value is stored and returned
            /// unchanged.
            /// </summary>
            private DataColumn columnCAMERA_LOG_PASS;
            private DataColumn columnIP_ADDRESS;
            private DataColumn columnHTTP_PORT_NO;
            private DataColumn columnFTP_PORT_NO;
            private DataColumn columnGET_TARGET;
            private DataColumn columnPAN_TILT_TYPE;
            private DataColumn columnTIME_ZONE;
            private DataColumn columnRESOLUTION_TYPE;
            /// <summary>
            /// FRAME_RATE is the only float column in either table.
            /// </summary>
            private DataColumn columnFRAME_RATE;
            private DataColumn columnCOMPRESS_TYPE;
            private DataColumn columnAUDIO_BIT_RATE;
            private DataColumn columnAUDIO_INTERVAL;
            private DataColumn columnSTREAM_TYPE;
            /// <summary>
            /// The timestamp columns sit at ordinals 22 and 23.
            /// </summary>
            private DataColumn columnINS_DATETIME;
            private DataColumn columnUPD_DATETIME;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public T_MCAMERADataTable()
            {
                // The name is set before InitClass, so the table is already named while its
                // columns are created; ReadXml matches elements to tables by this name.
                this.TableName = "T_MCAMERA";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            #region 列
            /// <summary>
            /// Each property returns the column created in InitClass, for use with IsNull and the
            /// row indexer.
            /// </summary>
            public DataColumn CAMERA_IDColumn { get { return this.columnCAMERA_ID; } }
            public DataColumn CAMERA_NAMEColumn { get { return this.columnCAMERA_NAME; } }
            /// <summary>
            /// CHANNEL_IDColumn is the short column at ordinal 2.
            /// </summary>
            public DataColumn CHANNEL_IDColumn { get { return this.columnCHANNEL_ID; } }
            /// <summary>
            /// This EQUIPMENT_IDColumn is a different DataColumn object from the one in
            /// T_MEQUIPMENT, even though both are named EQUIPMENT_ID. Using a column with a row
            /// from another table throws ArgumentException.
            /// </summary>
            public DataColumn EQUIPMENT_IDColumn { get { return this.columnEQUIPMENT_ID; } }
            public DataColumn CATALOG_NAMEColumn { get { return this.columnCATALOG_NAME; } }
            public DataColumn DISP_CATALOG_NAMEColumn { get { return this.columnDISP_CATALOG_NAME; } }
            public DataColumn ENC_CHANNEL_IDColumn { get { return this.columnENC_CHANNEL_ID; } }
            public DataColumn VERSION_NOColumn { get { return this.columnVERSION_NO; } }
            public DataColumn CAMERA_LOG_IDColumn { get { return this.columnCAMERA_LOG_ID; } }
            public DataColumn CAMERA_LOG_PASSColumn { get { return this.columnCAMERA_LOG_PASS; } }
            public DataColumn IP_ADDRESSColumn { get { return this.columnIP_ADDRESS; } }
            public DataColumn HTTP_PORT_NOColumn { get { return this.columnHTTP_PORT_NO; } }
            public DataColumn FTP_PORT_NOColumn { get { return this.columnFTP_PORT_NO; } }
            public DataColumn GET_TARGETColumn { get { return this.columnGET_TARGET; } }
            public DataColumn PAN_TILT_TYPEColumn { get { return this.columnPAN_TILT_TYPE; } }
            public DataColumn TIME_ZONEColumn { get { return this.columnTIME_ZONE; } }
            public DataColumn RESOLUTION_TYPEColumn { get { return this.columnRESOLUTION_TYPE; } }
            public DataColumn FRAME_RATEColumn { get { return this.columnFRAME_RATE; } }
            public DataColumn COMPRESS_TYPEColumn { get { return this.columnCOMPRESS_TYPE; } }
            public DataColumn AUDIO_BIT_RATEColumn { get { return this.columnAUDIO_BIT_RATE; } }
            public DataColumn AUDIO_INTERVALColumn { get { return this.columnAUDIO_INTERVAL; } }
            public DataColumn STREAM_TYPEColumn { get { return this.columnSTREAM_TYPE; } }
            public DataColumn INS_DATETIMEColumn { get { return this.columnINS_DATETIME; } }
            public DataColumn UPD_DATETIMEColumn { get { return this.columnUPD_DATETIME; } }
            #endregion

            /// <summary>行数</summary>
            [Browsable(false)]
            public int Count
            {
                // Same value as Rows.Count, which includes deleted rows that have not yet been
                // accepted.
                get { return this.Rows.Count; }
            }

            /// <summary>指定位置の行</summary>
            public T_MCAMERARow this[int index]
            {
                // The cast is safe because NewRowFromBuilder builds every row in this table. An
                // index outside 0 to Count-1 throws from Rows.
                get { return (T_MCAMERARow)this.Rows[index]; }
            }

            /// <summary>行を追加します</summary>
            public void AddT_MCAMERARow(T_MCAMERARow row)
            {
                // Each row from NewT_MCAMERARow should be added only once, because Rows.Add throws
                // for a row that already belongs to a table.
                this.Rows.Add(row);
            }

            /// <summary>新しい行を作成します</summary>
            public T_MCAMERARow NewT_MCAMERARow()
            {
                // The new row stays detached, and all twenty-four columns are DBNull until they
                // are set.
                return (T_MCAMERARow)this.NewRow();
            }

            /// <summary>行の列挙子</summary>
            public virtual IEnumerator GetEnumerator()
            {
                // Yields the rows in Rows order, typed as object.
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Makes copies of the table come back as T_MCAMERADataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new T_MCAMERADataTable();
            }

            /// <summary>
            /// Called for every row this table creates, which the typed casts depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new T_MCAMERARow(builder);
            }

            /// <summary>
            /// Gives the row type that DataTable uses when it builds typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(T_MCAMERARow);
            }

            private void InitClass()
            {
                // CAMERA_ID takes ordinal 0. No primary key is set, so Rows.Find throws
                // MissingPrimaryKeyException and duplicate camera IDs are accepted.
                this.columnCAMERA_ID = AddColumn(this, "CAMERA_ID", typeof(int));
                this.columnCAMERA_NAME = AddColumn(this, "CAMERA_NAME", typeof(string));
                // CHANNEL_ID (ordinal 2) and ENC_CHANNEL_ID (ordinal 6) are shorts, with a range
                // of -32768 to 32767.
                this.columnCHANNEL_ID = AddColumn(this, "CHANNEL_ID", typeof(short));
                this.columnEQUIPMENT_ID = AddColumn(this, "EQUIPMENT_ID", typeof(int));
                this.columnCATALOG_NAME = AddColumn(this, "CATALOG_NAME", typeof(string));
                this.columnDISP_CATALOG_NAME = AddColumn(this, "DISP_CATALOG_NAME", typeof(string));
                this.columnENC_CHANNEL_ID = AddColumn(this, "ENC_CHANNEL_ID", typeof(short));
                this.columnVERSION_NO = AddColumn(this, "VERSION_NO", typeof(string));
                // CAMERA_LOG_ID and CAMERA_LOG_PASS are string columns at ordinals 8 and 9.
                this.columnCAMERA_LOG_ID = AddColumn(this, "CAMERA_LOG_ID", typeof(string));
                this.columnCAMERA_LOG_PASS = AddColumn(this, "CAMERA_LOG_PASS", typeof(string));
                // IP_ADDRESS, HTTP_PORT_NO and FTP_PORT_NO share their names and types with
                // equipment-table columns, but they are separate columns holding this table's own
                // values.
                this.columnIP_ADDRESS = AddColumn(this, "IP_ADDRESS", typeof(string));
                this.columnHTTP_PORT_NO = AddColumn(this, "HTTP_PORT_NO", typeof(int));
                this.columnFTP_PORT_NO = AddColumn(this, "FTP_PORT_NO", typeof(int));
                // GET_TARGET, PAN_TILT_TYPE, RESOLUTION_TYPE and COMPRESS_TYPE are byte columns at
                // ordinals 13, 14, 16 and 18.
                this.columnGET_TARGET = AddColumn(this, "GET_TARGET", typeof(byte));
                this.columnPAN_TILT_TYPE = AddColumn(this, "PAN_TILT_TYPE", typeof(byte));
                // TIME_ZONE here is an int at ordinal 15.
                this.columnTIME_ZONE = AddColumn(this, "TIME_ZONE", typeof(int));
                this.columnRESOLUTION_TYPE = AddColumn(this, "RESOLUTION_TYPE", typeof(byte));
                // A float keeps about seven significant digits, so a rate of 7.5 is stored exactly
                // while 0.1 is stored as the nearest float.
                this.columnFRAME_RATE = AddColumn(this, "FRAME_RATE", typeof(float));
                this.columnCOMPRESS_TYPE = AddColumn(this, "COMPRESS_TYPE", typeof(byte));
                // AUDIO_BIT_RATE, AUDIO_INTERVAL and STREAM_TYPE are int columns at ordinals 19 to
                // 21.
                this.columnAUDIO_BIT_RATE = AddColumn(this, "AUDIO_BIT_RATE", typeof(int));
                this.columnAUDIO_INTERVAL = AddColumn(this, "AUDIO_INTERVAL", typeof(int));
                this.columnSTREAM_TYPE = AddColumn(this, "STREAM_TYPE", typeof(int));
                // The timestamps end the table at ordinals 22 and 23, twenty-four columns in all.
                this.columnINS_DATETIME = AddColumn(this, "INS_DATETIME", typeof(DateTime));
                this.columnUPD_DATETIME = AddColumn(this, "UPD_DATETIME", typeof(DateTime));
            }
        }

        /// <summary>
        /// カメラ情報（T_MCAMERA）の行
        /// </summary>
        public partial class T_MCAMERARow : DataRow
        {
            /// <summary>
            /// Typed reference to the owning camera table, taken once when the row is built.
            /// </summary>
            private T_MCAMERADataTable tableT_MCAMERA;

            /// <summary>
            /// The constructor is internal, so only the table's NewRowFromBuilder makes these rows.
            /// </summary>
            internal T_MCAMERARow(DataRowBuilder rb)
                : base(rb)
            {
                // The cast matches because the builder ties the row to the T_MCAMERADataTable that
                // created it.
                this.tableT_MCAMERA = (T_MCAMERADataTable)this.Table;
            }

            #region 列の値（値型の列がDBNullの場合はStrongTypingException、文字列の列はnull）
            /// <summary>
            /// CAMERA_ID unboxes an int through GetTypedValue. An ID that was never set throws
            /// StrongTypingException naming T_MCAMERA.
            /// </summary>
            public int CAMERA_ID { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.CAMERA_IDColumn); } set { this[this.tableT_MCAMERA.CAMERA_IDColumn] = value; } }
            /// <summary>
            /// A DBNull camera name reads as null.
            /// </summary>
            public string CAMERA_NAME { get { return this.IsNull(this.tableT_MCAMERA.CAMERA_NAMEColumn) ? null : (string)this[this.tableT_MCAMERA.CAMERA_NAMEColumn]; } set { this[this.tableT_MCAMERA.CAMERA_NAMEColumn] = value; } }
            /// <summary>
            /// Unboxes a short. Because the cast is exact, the column must stay typeof(short) for
            /// this getter to work.
            /// </summary>
            public short CHANNEL_ID { get { return (short)GetTypedValue(this, this.tableT_MCAMERA.CHANNEL_IDColumn); } set { this[this.tableT_MCAMERA.CHANNEL_IDColumn] = value; } }
            /// <summary>
            /// Read the same way as CAMERA_ID, and the value is not checked against T_MEQUIPMENT.
            /// </summary>
            public int EQUIPMENT_ID { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.EQUIPMENT_IDColumn); } set { this[this.tableT_MCAMERA.EQUIPMENT_IDColumn] = value; } }
            public string CATALOG_NAME { get { return this.IsNull(this.tableT_MCAMERA.CATALOG_NAMEColumn) ? null : (string)this[this.tableT_MCAMERA.CATALOG_NAMEColumn]; } set { this[this.tableT_MCAMERA.CATALOG_NAMEColumn] = value; } }
            public string DISP_CATALOG_NAME { get { return this.IsNull(this.tableT_MCAMERA.DISP_CATALOG_NAMEColumn) ? null : (string)this[this.tableT_MCAMERA.DISP_CATALOG_NAMEColumn]; } set { this[this.tableT_MCAMERA.DISP_CATALOG_NAMEColumn] = value; } }
            /// <summary>
            /// ENC_CHANNEL_ID is read like CHANNEL_ID, as an exact short.
            /// </summary>
            public short ENC_CHANNEL_ID { get { return (short)GetTypedValue(this, this.tableT_MCAMERA.ENC_CHANNEL_IDColumn); } set { this[this.tableT_MCAMERA.ENC_CHANNEL_IDColumn] = value; } }
            public string VERSION_NO { get { return this.IsNull(this.tableT_MCAMERA.VERSION_NOColumn) ? null : (string)this[this.tableT_MCAMERA.VERSION_NOColumn]; } set { this[this.tableT_MCAMERA.VERSION_NOColumn] = value; } }
            public string CAMERA_LOG_ID { get { return this.IsNull(this.tableT_MCAMERA.CAMERA_LOG_IDColumn) ? null : (string)this[this.tableT_MCAMERA.CAMERA_LOG_IDColumn]; } set { this[this.tableT_MCAMERA.CAMERA_LOG_IDColumn] = value; } }
            /// <summary>
            /// Returns the stored string exactly as it is, or null for DBNull; no conversion
            /// happens here.
            /// </summary>
            public string CAMERA_LOG_PASS { get { return this.IsNull(this.tableT_MCAMERA.CAMERA_LOG_PASSColumn) ? null : (string)this[this.tableT_MCAMERA.CAMERA_LOG_PASSColumn]; } set { this[this.tableT_MCAMERA.CAMERA_LOG_PASSColumn] = value; } }
            public string IP_ADDRESS { get { return this.IsNull(this.tableT_MCAMERA.IP_ADDRESSColumn) ? null : (string)this[this.tableT_MCAMERA.IP_ADDRESSColumn]; } set { this[this.tableT_MCAMERA.IP_ADDRESSColumn] = value; } }
            /// <summary>
            /// Port getters throw on DBNull instead of returning 0.
            /// </summary>
            public int HTTP_PORT_NO { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.HTTP_PORT_NOColumn); } set { this[this.tableT_MCAMERA.HTTP_PORT_NOColumn] = value; } }
            public int FTP_PORT_NO { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.FTP_PORT_NOColumn); } set { this[this.tableT_MCAMERA.FTP_PORT_NOColumn] = value; } }
            /// <summary>
            /// The byte getters for GET_TARGET, PAN_TILT_TYPE, RESOLUTION_TYPE and COMPRESS_TYPE
            /// return the raw stored numbers.
            /// </summary>
            public byte GET_TARGET { get { return (byte)GetTypedValue(this, this.tableT_MCAMERA.GET_TARGETColumn); } set { this[this.tableT_MCAMERA.GET_TARGETColumn] = value; } }
            public byte PAN_TILT_TYPE { get { return (byte)GetTypedValue(this, this.tableT_MCAMERA.PAN_TILT_TYPEColumn); } set { this[this.tableT_MCAMERA.PAN_TILT_TYPEColumn] = value; } }
            public int TIME_ZONE { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.TIME_ZONEColumn); } set { this[this.tableT_MCAMERA.TIME_ZONEColumn] = value; } }
            public byte RESOLUTION_TYPE { get { return (byte)GetTypedValue(this, this.tableT_MCAMERA.RESOLUTION_TYPEColumn); } set { this[this.tableT_MCAMERA.RESOLUTION_TYPEColumn] = value; } }
            /// <summary>
            /// Unboxes a float. Assigning the result to a double widens it without changing the
            /// stored value.
            /// </summary>
            public float FRAME_RATE { get { return (float)GetTypedValue(this, this.tableT_MCAMERA.FRAME_RATEColumn); } set { this[this.tableT_MCAMERA.FRAME_RATEColumn] = value; } }
            public byte COMPRESS_TYPE { get { return (byte)GetTypedValue(this, this.tableT_MCAMERA.COMPRESS_TYPEColumn); } set { this[this.tableT_MCAMERA.COMPRESS_TYPEColumn] = value; } }
            /// <summary>
            /// AUDIO_BIT_RATE and AUDIO_INTERVAL are read as ints and throw when they were never
            /// set.
            /// </summary>
            public int AUDIO_BIT_RATE { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.AUDIO_BIT_RATEColumn); } set { this[this.tableT_MCAMERA.AUDIO_BIT_RATEColumn] = value; } }
            public int AUDIO_INTERVAL { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.AUDIO_INTERVALColumn); } set { this[this.tableT_MCAMERA.AUDIO_INTERVALColumn] = value; } }
            /// <summary>
            /// STREAM_TYPE is an int, read the same way.
            /// </summary>
            public int STREAM_TYPE { get { return (int)GetTypedValue(this, this.tableT_MCAMERA.STREAM_TYPEColumn); } set { this[this.tableT_MCAMERA.STREAM_TYPEColumn] = value; } }
            /// <summary>
            /// The timestamps are read like the other value columns and throw while they hold
            /// DBNull. When unsure, callers should test IsNull(table.INS_DATETIMEColumn) first.
            /// </summary>
            public DateTime INS_DATETIME { get { return (DateTime)GetTypedValue(this, this.tableT_MCAMERA.INS_DATETIMEColumn); } set { this[this.tableT_MCAMERA.INS_DATETIMEColumn] = value; } }
            public DateTime UPD_DATETIME { get { return (DateTime)GetTypedValue(this, this.tableT_MCAMERA.UPD_DATETIMEColumn); } set { this[this.tableT_MCAMERA.UPD_DATETIMEColumn] = value; } }
            #endregion

            #region NULL値の判定と設定
            #endregion
        }
    }
}
