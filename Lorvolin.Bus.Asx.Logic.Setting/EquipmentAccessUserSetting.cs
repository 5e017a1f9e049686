/*
 * Converts between the rows of T_MEQUIP_ACC_LEVEL held in SqlEquipmentAccessUserSetting's typed
 * dataset and AccessLevelInfo objects keyed by access level. Each public method creates a new
 * data-access component and passes one of its ExecTrans methods to DBConnection.ExecTransCommand.
 * It then reads the dataset or property that the callback filled. Updating is a read-merge-write
 * sequence: the table is reloaded, SyncMEquipAccLevel merges the caller's list into it, and the
 * write callback turns the resulting row states into SQL. Passwords are TDes-encrypted on the way
 * into a row and decrypted on the way out, with the stored text used as it is when decoding fails.
 */
using System;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Data;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Information management class with equipment access level and a user.
    /// </summary>
    public class EquipmentAccessUserSetting
    {
        #region const strings

        private const string ARGUMENT_NAME_ACCESS_LEVEL = "accessLevel";
        private const string ARGUMENT_NAME_ACCESS_LEVELS = "accessLevels";

        private const string EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_NOT_REGIST_BY_DB =
            "Access level is not registered by Database(T_MEQUIP_ACC_LEVEL).";

        private const string EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_UNDELETABLE =
            "Access level({0}) is undeletable.";

        #endregion

        #region public methods

        /// <summary>
        /// Gets equipment access level information from DataBase.
        /// </summary>
        /// <param name="accessLevels">Equipment access level information to acquire.</param>
        public void GetEquipmentAccessLevelInfoList(out SortedList<int, AccessLevelInfo> accessLevels)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "EquipmentAccessLevelSetting.GetEquipmentAccessLevelInfoList()");

            accessLevels = new SortedList<int, AccessLevelInfo>();

            using (SqlEquipmentAccessUserSetting sqlAccessLv = new SqlEquipmentAccessUserSetting())
            {
                DBConnection.ExecTransCommandCallback execCommand;
                execCommand = new DBConnection.ExecTransCommandCallback(sqlAccessLv.GetEquipmentAccessLevelInfoExecTrans);

                // The callback clears T_MEQUIP_ACC_LEVEL and reloads it from the database, so the
                // loop below sees only rows from this query.
                DBConnection.ExecTransCommand(execCommand);

                // AdminUserAccessLevel is -1 when no loaded row has DELETE_ENABLE_FLG false,
                // including when the table is empty. Such data is rejected here and nothing is
                // returned.
                if (sqlAccessLv.AdminUserAccessLevel == SqlEquipmentAccessUserSetting.InvalidAccessLevel)
                {
                    throw new IllegalDBDataException(EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_NOT_REGIST_BY_DB);
                }

                AccessLevelInfo level;
                foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow accRow
                    in sqlAccessLv.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Rows)
                {
                    level = new AccessLevelInfo();
                    GetMEquipmentAccessLevelRowValues(accRow, level);
                    // SortedList.Add throws if two rows share an ACCESS_LEVEL. Because the key is
                    // the level itself, the list comes out in ascending level order, which is the
                    // order SyncMEquipAccLevel expects on the way back in.
                    accessLevels.Add(level.AccessLevel, level);
                }
            }
        }

        /// <summary>
        /// Updates equipment access level information with dbConnect. 
        /// </summary>
        /// <param name="accessLevels">Equipment access level information to update.</param>
        public RetValue UpdateEquipmentAccessLevelInfoList(SortedList<int, AccessLevelInfo> accessLevels)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "EquipmentAccessLevelSetting.UpdateEquipmentAccessLevelInfoList()");

            if (accessLevels == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_ACCESS_LEVELS);
            }

            using (SqlEquipmentAccessUserSetting sqlAccessLv = new SqlEquipmentAccessUserSetting())
            {
                // - Acquires a access level from DataBase.
                DBConnection.ExecTransCommandCallback execCommand;
                // The current database rows must be loaded first. Rows loaded this way start
                // unchanged, so after the merge only rows the sync touched carry Added, Modified
                // or Deleted state.
                execCommand = new DBConnection.ExecTransCommandCallback(sqlAccessLv.GetEquipmentAccessLevelInfoExecTrans);
                DBConnection.ExecTransCommand(execCommand);

                // - Syncronize a table value and a structure array item of the tables.
                SyncMEquipAccLevel(sqlAccessLv.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL, accessLevels);
                
                // - Updates a access level table in DataBase.
                execCommand = new DBConnection.ExecTransCommandCallback(sqlAccessLv.UpdateEquipmentAccessLevelInfoExecTrans);
                // This second callback reads the row states left by the sync and runs deletes,
                // then inserts, then updates against the database.
                DBConnection.ExecTransCommand(execCommand);
            }

            // Failures surface as exceptions, so every return from this method is NORMAL.
            return RetValue.NORMAL;
        }

        /// <summary>
        /// Gets equipment access level usage status.
        /// </summary>
        /// <param name="accessLevel">Equipment access level for report operation.</param>
        /// <returns>Equipment access level usage status.</returns>
        public EquipmentAccessUserUsageStatus ConfirmEquipmentAccessLevelUsage(AccessLevelInfo accessLevel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "EquipmentAccessLevelSetting.ConfirmEquipmentAccessLevelUsage()");

            if (accessLevel == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_ACCESS_LEVEL);
            }

            using (SqlEquipmentAccessUserSetting sqlAccessLv = new SqlEquipmentAccessUserSetting())
            {
                // - Create report operation target data.
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELDataTable accessLevelTable;
                accessLevelTable = sqlAccessLv.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL;
                // The usage query reads the level from Rows[0], so the table is emptied first and
                // holds only the row built below.
                accessLevelTable.Clear();

                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow accessLevelRow;
                accessLevelRow = accessLevelTable.NewT_MEQUIP_ACC_LEVELRow();
                // Only ACCESS_LEVEL from this row is used by the usage query. The row itself is
                // never written to the database by this method.
                SetMEquipmentAccessLevelRowValues(accessLevelRow, accessLevel);
                accessLevelRow.INS_DATETIME = DateTime.Now;
                accessLevelRow.UPD_DATETIME = DateTime.Now;
                accessLevelTable.AddT_MEQUIP_ACC_LEVELRow(accessLevelRow);

                // - Confirm the status of usage of the target access level.
                DBConnection.ExecTransCommandCallback execCommand;
                execCommand = new DBConnection.ExecTransCommandCallback(sqlAccessLv.GetEquipmentAccessLevelUsage);
                DBConnection.ExecTransCommand(execCommand);
                // NotUse when no T_MUSER row has this level, UsedByUser when at least one does.
                return sqlAccessLv.EquipmentAccessLevelUsage;
            }
        }

        /// <summary>
        /// Gets equipment access level information of admin from DataBase.
        /// </summary>
        /// <param name="accessLevel">Equipment access level information to acquire.</param>
        public void GetEquipmentAccessLevelInfoAdmin(out AccessLevelInfo accessLevel)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "EquipmentAccessLevelSetting.GetEquipmentAccessLevelInfoList()");

            accessLevel = new AccessLevelInfo();

            using (SqlEquipmentAccessUserSetting sqlAccessLv = new SqlEquipmentAccessUserSetting())
            {
                DBConnection.ExecTransCommandCallback execCommand;
                // This loads rows from the admin query into the same T_MEQUIP_ACC_LEVEL table used
                // by the list query.
                execCommand = new DBConnection.ExecTransCommandCallback(sqlAccessLv.GetAdminEquipmentAccessLevelInfoExecTrans);

                DBConnection.ExecTransCommand(execCommand);

                if (sqlAccessLv.AdminUserAccessLevel == SqlEquipmentAccessUserSetting.InvalidAccessLevel)
                {
                    throw new IllegalDBDataException(EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_NOT_REGIST_BY_DB);
                }

                // Each row overwrites the same accessLevel object, so when the query returns
                // several rows, the last one read is what the caller gets.
                foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow accRow
                    in sqlAccessLv.EquipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Rows)
                {
                    GetMEquipmentAccessLevelRowValues(accRow, accessLevel);
                }
            }
        }


        #endregion

        #region private methods

        /// <summary>
        /// Gets equipment access level from TDS.(T_MEQUIP_ACC_LEVEL)
        /// </summary>
        /// <param name="lvRow">Equipment access level from TDS.</param>
        /// <param name="level">EquipmentAccessLevelInfo ref.</param>
        private void GetMEquipmentAccessLevelRowValues(
            EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow,
            AccessLevelInfo level)
        {
            string loginPass = null;    // TDes暗号化項目

            // Any exception from decoding is caught. A value that cannot be decoded is taken as
            // plain text and returned unchanged.
            try
            {
                // - Back to the original character string from password TDesEnc.
                DBCommon.TDesToString(lvRow.EQUIPMENT_LOG_PASS, out loginPass);
            }
            catch
            {
                // - The set value is assumed to be a plain field when it fails TDesEnc decode.
                loginPass = lvRow.EQUIPMENT_LOG_PASS;
            }

            level.AccessLevel = lvRow.ACCESS_LEVEL;
            level.EquipmentLogId = lvRow.EQUIPMENT_LOG_ID;
            level.EquipmentLogPass = loginPass;
            // DeleteEnableFlag false marks the row that AdminUserAccessLevel treats as the admin
            // level.
            level.DeleteEnableFlag = lvRow.DELETE_ENABLE_FLG;
        }

        /// <summary>
        /// Sets equipment access level row of TDS.(T_MEQUIP_ACC_LEVEL)
        /// </summary>
        /// <param name="lvRow">Equipment access level row of TDS.</param>
        /// <param name="level">Equipment access level.</param>
        private void SetMEquipmentAccessLevelRowValues(
            EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow,
            AccessLevelInfo level)
        {
            string loginPass = null;    // TDes暗号化項目

            // A null or empty password is stored as given, without encryption. Any other value is
            // encrypted before it reaches the row.
            if (!string.IsNullOrEmpty(level.EquipmentLogPass))
            {
                // - Switches a password plaintext to TDesEnc encrypted data.
                DBCommon.StringToTDes(level.EquipmentLogPass, out loginPass);
            }
            else
            {
                loginPass = level.EquipmentLogPass;
            }

            lvRow.ACCESS_LEVEL = level.AccessLevel;
            lvRow.EQUIPMENT_LOG_ID = level.EquipmentLogId;
            lvRow.EQUIPMENT_LOG_PASS = loginPass;
            lvRow.DELETE_ENABLE_FLG = level.DeleteEnableFlag;
        }

        /// <summary>
        /// T_MEQUIP_ACC_LEVELとSortedListの同期
        /// </summary>
        /// <param name="tmEquipmentAccLevel"></param>
        /// <param name="accessLevels"></param>
        private void SyncMEquipAccLevel(EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELDataTable tmEquipmentAccLevel, SortedList<int, AccessLevelInfo> accessLevels)
        {
            // テーブルの行をアクセスレベル順に取得する。
            DataRow[] accLevelRows = tmEquipmentAccLevel.Select("", tmEquipmentAccLevel.ACCESS_LEVELColumn.ColumnName);

            // 初期化
            int tableIndex = 0;
            // A two-way merge walks the table rows, sorted by ACCESS_LEVEL, alongside
            // accessLevels.Values in key order. It relies on each value's AccessLevel matching its
            // key so that both sequences ascend by level.
            int sortedListIndex = 0;

            // Each pass advances at least one index or throws. Example: table {1,2,4} and list
            // {1,3,4}: 1=1 updates row 1. Then 3>2 deletes row 2. Then 3<4 adds level 3. Finally
            // 4=4 updates row 4.
            while(tableIndex < accLevelRows.Length || sortedListIndex < accessLevels.Count)
            {
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow tableRow = null;
                AccessLevelInfo level = null;

                // 0 means the same level is on both sides. 1 means a list entry has no row and
                // must be added. 2 means a row has no list entry and must be deleted.
                int syncStatus = 0;

                if (tableIndex < accLevelRows.Length)
                {
                    tableRow = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow)accLevelRows[tableIndex];
                }
                else
                {
                    // With the table rows used up, every remaining list entry is added.
                    syncStatus = 1;
                }

                if (sortedListIndex < accessLevels.Count)
                {
                    level = accessLevels.Values[sortedListIndex];
                }
                else
                {
                    // With the list used up, every remaining table row is deleted. The loop
                    // condition guarantees tableRow is set here.
                    syncStatus = 2;
                }

                if (tableRow != null
                    && level != null)
                {
                    if (level.AccessLevel == tableRow.ACCESS_LEVEL)
                    {
                        syncStatus = 0;
                    }
                    else if (level.AccessLevel < tableRow.ACCESS_LEVEL)
                    {
                        syncStatus = 1;
                    }
                    else if (level.AccessLevel > tableRow.ACCESS_LEVEL)
                    {
                        syncStatus = 2;
                    }
                }

                switch (syncStatus)
                {
                    case 0: // テーブルにSortedListの内容を反映させる。
                        SetMEquipmentAccessLevelRowValues(tableRow, level);
                        tableIndex++;
                        sortedListIndex++;
                        break;

                    case 1: // Data.DataTableに行追加
                        // accLevelRows was captured before the loop, so rows appended here are not
                        // visited again by the walk.
                        EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow newRow = tmEquipmentAccLevel.NewT_MEQUIP_ACC_LEVELRow();
                        SetMEquipmentAccessLevelRowValues(newRow, level);
                        // The insert command has no datetime parameters, so these placeholder
                        // values are not sent to the database.
                        newRow.INS_DATETIME = DateTime.MinValue;
                        newRow.UPD_DATETIME = DateTime.MinValue;
                        tmEquipmentAccLevel.AddT_MEQUIP_ACC_LEVELRow(newRow);
                        sortedListIndex++;
                        break;

                    case 2: // Data.DataTableから行削除

                        // 削除可能な行のみに対応しているため、削除不可フラグが設定されていたら、例外
                        if (tableRow.DELETE_ENABLE_FLG)
                        {
                            // Delete only marks a loaded row as Deleted. It stays in the table so
                            // the write pass can find its original values.
                            tableRow.Delete();
                            tableIndex++;
                        }
                        else
                        {
                            // A row whose DELETE_ENABLE_FLG is false, such as the admin level,
                            // cannot be removed by leaving it out of the list. The whole update
                            // stops here instead.
                            string Message = string.Format(EXCEPTION_MESSAGE_EQUIPMENT_ACCESS_LEVEL_UNDELETABLE, tableRow.ACCESS_LEVEL);
                            throw new InvalidOperationException(Message);
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
