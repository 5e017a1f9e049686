/*
 * Data-access component that owns the typed dataset and the designer-built SqlCommands for
 * T_MEQUIP_ACC_LEVEL and T_MUSER. Its internal ExecTrans methods take a DBConnection and are run
 * by callers through DBConnection.ExecTransCommand. The load methods replace the table contents.
 * The update method turns the table's row states into deletes, inserts and updates, in that order.
 * The usage method counts users holding the level in the table's first row. Results stay on the
 * instance and are read back through the dataset, EquipmentAccessLevelUsage and
 * AdminUserAccessLevel, so one instance must carry the data from load to write.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// EquipmentAccessLevelSetting のデザイン性をサポートするデータ アクセス コンポーネントです。
    /// </summary>
    public partial class SqlEquipmentAccessUserSetting : Component
    {
        #region const values

        /// <summary>
        /// AdminUserAccessLevel returns this value when no undeletable row is loaded, and callers
        /// compare against it to detect that case.
        /// </summary>
        public const int InvalidAccessLevel = -1;

        #endregion

        #region private members

        /// <summary>
        /// Written only by GetEquipmentAccessLevelUsage, which resets it to NotUse before querying.
        /// </summary>
        private EquipmentAccessUserUsageStatus _equipmentAccessLevelUsage;

        #endregion

        #region コンストラクタ

        public SqlEquipmentAccessUserSetting()
        {
            // この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        public SqlEquipmentAccessUserSetting(IContainer container)
        {
            ///
            /// このクラスがサポートする Windows フォーム デザイナ機能を使用するために必要。
            ///
            container.Add(this);

            InitializeComponent();
        }

        #endregion

        #region public properties

        public EquipmentAccessUserSettingDataSet EquipmentAccessLevelSettingDS
        {
            get { return equipmentAccessLevelSettingDs; }
        }

        public EquipmentAccessUserUsageStatus EquipmentAccessLevelUsage
        {
            get { return _equipmentAccessLevelUsage; }
        }

        public int AdminUserAccessLevel
        {
            get
            {
                // Example: rows (level 1, flag false) and (level 5, flag true) yield 1. If no row
                // matches, -1 is returned.
                int adminUserAccessLevel = -1;

                // 管理者権限レベル(削除不可=true)
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELDataTable dataTable = equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL;
                string filter = String.Format("{0} = false", dataTable.DELETE_ENABLE_FLGColumn.ColumnName);
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow[] foundRows;
                // Select with no row-state argument returns current rows only, so rows already
                // marked Deleted are not considered. With several undeletable rows, the first one
                // returned wins.
                foundRows = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow[])dataTable.Select(filter);
                if (0 < foundRows.Length)
                {
                    adminUserAccessLevel = foundRows[0].ACCESS_LEVEL;
                }

                return adminUserAccessLevel;
            }
        }

        #endregion

        #region internal methods

        internal void GetEquipmentAccessLevelInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlEquipmentAccessLevelSetting.GetEquipmentAccessLevelInfoExecTrans()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetEquipmentAccessLevelInfo))
            {
                // Without clearing first, Load would add to or merge with rows left over from an
                // earlier load or sync.
                equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Clear();
                equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Load(reader);
            }
        }

        internal void UpdateEquipmentAccessLevelInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlEquipmentAccessLevelSetting.UpdateEquipmentAccessLevelInfoExecTrans()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Each step selects its rows by row state. Deleting first also moves users off removed
            // levels before any other change is written.
            DeleteTMEquipmentAccessLevel(dbConnect);
            InsertTMEquipmentAccessLevel(dbConnect);
            UpdateTMEquipmentAccessLevel(dbConnect);
        }

        internal void GetEquipmentAccessLevelUsage(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlEquipmentAccessLevelSetting.GetEquipmentAccessLevelUsage()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            _equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.NotUse;

            // アクセスレベルの利用状況を取得
            DataRow accessLevelRow = equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Rows[0];
            SetSqlCommandParametersFromDataRow(sqlGetEquipmentAccessLevelUsageFromUser, accessLevelRow);
            using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetEquipmentAccessLevelUsageFromUser))
            {
                // アクセスレベルを利用するユーザの数を取得
                try
                {
                    // COUNT(*) always returns exactly one row, and SQL Server returns it as int,
                    // which is what the cast expects.
                    reader.Read();
                    if ((int)reader["USAGES"] > 0)
                    {
                        // ユーザに利用されているアクセスレベル
                        _equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.UsedByUser;
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
        }

        internal void GetAdminEquipmentAccessLevelInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlEquipmentAccessLevelSetting.GetAdminEquipmentAccessLevelInfoExecTrans()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetAdminEquipmentAccessLevelInfo))
            {
                equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Clear();
                equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Load(reader);
            }
        }

        #endregion

        #region private functions

        // T_MEQUIP_ACC_LEVELにINSERT
        private void InsertTMEquipmentAccessLevel(DBConnection dbConnect)
        {
            // Added rows are the ones SyncMEquipAccLevel appended for levels that have no database
            // row.
            foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow accessLevelRow
                in equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL
                .Select("", "", DataViewRowState.Added))
            {
                SetSqlCommandParametersFromDataRow(sqlInsertEquipmentAccessLevelInfo, accessLevelRow);

                // inserts new access level into DataBase.
                dbConnect.ExecCommand(sqlInsertEquipmentAccessLevelInfo);
            }
        }

        // T_MEQUIP_ACC_LEVELをUPDATE
        private void UpdateTMEquipmentAccessLevel(DBConnection dbConnect)
        {
            // Parameters are filled with the Default, that is current, values. ACCESS_LEVEL is the
            // same in the current and original versions here, because the sync only updates rows
            // whose level already matched.
            foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow accessLevelRow
                in equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL
                .Select("", "", DataViewRowState.ModifiedCurrent))
            {
                SetSqlCommandParametersFromDataRow(sqlUpdateEquipmentAccessLevelInfo, accessLevelRow);

                // updates access level record of DataBase.
                dbConnect.ExecCommand(sqlUpdateEquipmentAccessLevelInfo);
            }
        }

        // T_MEQUIP_ACC_LEVELをDELETE
        private void DeleteTMEquipmentAccessLevel(DBConnection dbConnect)
        {
            // This parameter has no source column, so the per-row copy below leaves this value
            // untouched. It is computed once from the rows that are not deleted.
            sqlUpdateUserInfo.Parameters["@DEFAULT_ACCESS_LEVEL"].Value = AdminUserAccessLevel;

            foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow accessLevelRow
                in equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL
                .Select("", "", DataViewRowState.Deleted))
            {
                // ユーザが指定のアクセスレベルを参照している場合は、管理者のアクセスレベルに変更する
                SetSqlCommandParametersFromDataRow(sqlUpdateUserInfo, accessLevelRow, DataRowVersion.Original);
                // Users holding the level being removed are moved to the admin level before the
                // level row itself is deleted.
                dbConnect.ExecCommand(sqlUpdateUserInfo);

                // 指定のアクセスレベルを削除
                SetSqlCommandParametersFromDataRow(sqlDeleteEquipmentAccessLevelInfo, accessLevelRow, DataRowVersion.Original);
                dbConnect.ExecCommand(sqlDeleteEquipmentAccessLevelInfo);
            }
        }

        // SqlCommand.Parameters.Valueに、原データとなるDataRowのデータをセットする
        private void SetSqlCommandParametersFromDataRow(SqlCommand command, DataRow sourceRow)
        {
            SetSqlCommandParametersFromDataRow(command, sourceRow, DataRowVersion.Default);
        }

        private void SetSqlCommandParametersFromDataRow(SqlCommand command, DataRow sourceRow, DataRowVersion rowVer)
        {
            DataTable sourceTable = sourceRow.Table;
            foreach (SqlParameter sqlParam in command.Parameters)
            {
                // Parameters whose SourceColumn is not in the table are skipped, keeping whatever
                // value they already hold.
                if (sourceTable.Columns.Contains(sqlParam.SourceColumn))
                {
                    sqlParam.Value = sourceRow[sqlParam.SourceColumn, rowVer];
                }
            }
        }

        #endregion
    }
}
