/*
 * Restores settings from an older backup database and updates a live-monitor limit, passing each
 * request to one SqlApplyOldDatabaseSetting helper. Both public methods first copy their inputs
 * into the helper's properties, then hand one of the helper's methods to
 * DBConnection.ExecTransCommand as a callback and read the outcome back from the helper's Result
 * property. The property assignments must therefore happen before the callback runs. The helper is
 * created with the object and released by Dispose.
 */
using System;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class ApplyOldDatabaseSetting : IDisposable
    {
        /// <summary>
        /// Shared by both public methods and set to null by Dispose, so these methods can only be
        /// used before disposal.
        /// </summary>
        private SqlApplyOldDatabaseSetting _sqlApplyOldDatabaseSetting = new SqlApplyOldDatabaseSetting();

        /// <summary>
        /// Lineup codes as they arrive in backupDBLineup; the switch below turns each into its
        /// label, for example "10" becomes "E1".
        /// </summary>
        private const string LINEUP_L1_VALUE = "1";
        private const string LINEUP_L2_VALUE = "2";
        private const string LINEUP_L3_VALUE = "3";
        private const string LINEUP_L4_VALUE = "4";
        private const string LINEUP_E1_VALUE = "10";
        private const string LINEUP_E2_VALUE = "20";

        /// <summary>
        /// ApplyOldDatabaseの戻り値（ApplyOK(7):旧データベースを移行済み）
        /// </summary>
        public enum ReturnCode
        {
            /// <summary>
            /// 旧データベースの移行なし：バックアップファイルをそのまま復元する
            /// </summary>
            APPLY = (int)MaintenanceRet.NotApply,

            /// <summary>
            /// 異常終了：復元を中止する
            /// </summary>
            ABORT = (int)RetValue.Error,
        }

        public int ApplyOldDatabase(string backupFilePath, string databaseFilePass, string backupDBLineup, string backupDBVersion)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ApplyOldDatabaseSetting.ApplyOldDatabase()");
            _sqlApplyOldDatabaseSetting.BackupFilePath = backupFilePath;
            _sqlApplyOldDatabaseSetting.DatabaseFilePath = databaseFilePass;
            _sqlApplyOldDatabaseSetting.BackupDBVersion = backupDBVersion;

            // Any code other than the six constants, including null, reaches the default branch
            // and leaves lineup null, which is still passed to the helper.
            string lineup = null;
            switch (backupDBLineup)
            {
                case LINEUP_L1_VALUE:
                    lineup = "L1";
                    break;
                case LINEUP_L2_VALUE:
                    lineup = "L2";
                    break;
                case LINEUP_L3_VALUE:
                    lineup = "L3";
                    break;
                case LINEUP_L4_VALUE:
                    lineup = "L4";
                    break;
                case LINEUP_E1_VALUE:
                    lineup = "E1";
                    break;
                case LINEUP_E2_VALUE:
                    lineup = "E2";
                    break;
                default:
                    break;
            }
            _sqlApplyOldDatabaseSetting.BackupDBLineup = lineup;

            // Starts as Error so that, when CreateTempDatabase does not report Normal, the
            // transaction is skipped and Error is returned.
            int retValue = (int)RetValue.Error;
            try
            {
                //注:BusASXTに対するコネクションプーリングのクリア(この処理を発行しないと一時データベース作成でSQLExceptionが発生する)
                SqlConnection.ClearAllPools();

                if (_sqlApplyOldDatabaseSetting.CreateTempDatabase().Equals(RetValue.Normal))
                {
                    // The helper's method runs inside ExecTransCommand, and its outcome is only
                    // available afterwards through Result.
                    DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlApplyOldDatabaseSetting.ApplyOldDatabaseExecTrans;
                    DBConnection.ExecTransCommand(ctcCurrentData);
                    retValue = _sqlApplyOldDatabaseSetting.Result;
                }
            }
            catch (Exception e)
            {
                // Any exception from pool clearing, temporary database creation or the transaction
                // is logged and returned as Error rather than thrown.
                APLog.Print("TRACE", APLog.LogLevel.Error, e.ToString());
                return (int)RetValue.Error;
            }

            return retValue;
        }

        /// <summary>
        /// Stores the new limit on the helper before the transaction callback reads it, then
        /// returns the helper's Result; unlike ApplyOldDatabase it catches no exceptions.
        /// </summary>
        public int UpdateLiveMonitorMax(int liveMonitorMax)
        {
            //AP LOG書き出し（トレース）
            APLog.Print("TRACE", APLog.LogLevel.Info, "ApplyOldDatabaseSetting.ApplyOldDatabase()");
            _sqlApplyOldDatabaseSetting.LiveMonitorMax = liveMonitorMax;

            DBConnection.ExecTransCommandCallback ctcCurrentData = _sqlApplyOldDatabaseSetting.UpdateLiveMonitorMax;
            DBConnection.ExecTransCommand(ctcCurrentData);

            return _sqlApplyOldDatabaseSetting.Result;
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            // このインスタンスによって保持されているマネージ リソースとアンマネージ リソースを解放します。
            Dispose(true);

            // このインスタンスは既に破棄されたため、ファイナライザを再度呼び出す必要はありません。
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing branch does work; setting the field to null makes a second Dispose
        /// call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlApplyOldDatabaseSetting != null)
                {
                    _sqlApplyOldDatabaseSetting.Dispose();
                    _sqlApplyOldDatabaseSetting = null;
                }
            }
        }

        #endregion
    }
}
