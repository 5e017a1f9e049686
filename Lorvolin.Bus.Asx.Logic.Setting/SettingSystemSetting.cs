/*
 * Reads and writes the single system-setting row, one settings screen at a time. Each Get method
 * fetches the row through DBConnection.ExecTransCommand, takes the first row of
 * SystemSettingInfoTable, and copies that screen's columns into a new model. Numbers go through
 * ToInt, so a NULL becomes 0. Each Update method packs only its own screen's columns into a
 * name-to-value dictionary, stores it in _updateValues, and runs UpdateSystemSettingExecTrans.
 * That step re-reads the row, overwrites just those columns and writes the row back, so columns
 * owned by other screens keep their stored values. The instance owns one SqlSystemSetting, which
 * every method uses, so Dispose must be the last call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// システム設定情報（T_MSYSTEM_SETTING）を設定画面ごとの単位で取得・更新するクラスです。
    /// 取得・更新はSqlSystemSettingで行います。
    /// </summary>
    public class SettingSystemSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// システム設定情報テーブルを操作するクラス
        /// </summary>
        private SqlSystemSetting _sqlSystemSetting;

        /// <summary>
        /// 更新する列名と値
        /// </summary>
        private Dictionary<string, object> _updateValues;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingSystemSetting()
        {
            // Created once per instance and shared by every Get and Update; the table it fills is
            // read after each fetch, and Dispose releases it.
            _sqlSystemSetting = new SqlSystemSetting();
        }

        #endregion コンストラクタ

        #region 基本設定（ユーザ認証）

        /// <summary>
        /// 基本設定情報（自動ログイン、ユーザ認証、パスワード有効日数）を取得します
        /// </summary>
        /// <param name="basicInfo">基本設定情報</param>
        public void GetSystemInfo(out BasicSettingModel basicInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetSystemInfo()");

            // The row is queried again on every call rather than cached, so each Get reflects what
            // is stored at that moment.
            DataRow row = GetSystemSettingRow();
            basicInfo = new BasicSettingModel();
            // ManagementSeq is read for the caller, but UpdateSystemInfo does not send it back, so
            // its stored value is never changed here.
            basicInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            // Flag columns use Convert.ToBoolean directly, not ToInt, so a NULL flag throws
            // InvalidCastException instead of defaulting. A numeric value maps nonzero to true,
            // for example 1 gives true and 0 gives false.
            basicInfo.AutoLogOnFlag = Convert.ToBoolean(row["AUTO_LOGIN_FLG"]);
            basicInfo.AuthenticationFlag = Convert.ToBoolean(row["AUTHENTICATION_FLG"]);
            basicInfo.LimitDaysFlag = Convert.ToBoolean(row["LIMIT_DAYS_FLG"]);
            basicInfo.AutoLogOnUserSeq = ToInt(row["AUTO_LOGIN_USER_SEQ"]);
            basicInfo.LimitDays = ToInt(row["LIMIT_DAYS"]);
        }

        /// <summary>
        /// 基本設定情報を更新します
        /// </summary>
        /// <param name="basicInfo">基本設定情報</param>
        public void UpdateSystemInfo(BasicSettingModel basicInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateSystemInfo()");

            if (basicInfo == null)
            {
                throw new ArgumentNullException("basicInfo");
            }

            // Keys must match the table's column names exactly. A misspelt key only fails later,
            // in UpdateSystemSettingExecTrans, when the row indexer rejects it. Adding the same
            // key twice throws ArgumentException here.
            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("AUTO_LOGIN_FLG", basicInfo.AutoLogOnFlag);
            values.Add("AUTHENTICATION_FLG", basicInfo.AuthenticationFlag);
            values.Add("LIMIT_DAYS_FLG", basicInfo.LimitDaysFlag);
            values.Add("AUTO_LOGIN_USER_SEQ", basicInfo.AutoLogOnUserSeq);
            values.Add("LIMIT_DAYS", basicInfo.LimitDays);
            // Only these five columns change; every other column of the row is written back as
            // re-read inside the same transaction.
            UpdateSystemSetting(values);
        }

        #endregion 基本設定（ユーザ認証）

        #region パフォーマンス設定

        /// <summary>
        /// パフォーマンス設定情報（取込フレーム数）を取得します
        /// </summary>
        /// <param name="performanceInfo">パフォーマンス設定情報</param>
        public void GetPerformanceInfo(out PerformanceSettingModel performanceInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetPerformanceInfo()");

            DataRow row = GetSystemSettingRow();
            performanceInfo = new PerformanceSettingModel();
            performanceInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            // A NULL frame rate comes back as 0 through ToInt, so the caller cannot tell an unset
            // value from a stored zero.
            performanceInfo.ReceptionFrameRate = ToInt(row["RECEPT_FRAME_RATE"]);
        }

        /// <summary>
        /// パフォーマンス設定情報を更新します
        /// </summary>
        /// <param name="performanceInfo">パフォーマンス設定情報</param>
        public void UpdatePerformanceInfo(PerformanceSettingModel performanceInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdatePerformanceInfo()");

            if (performanceInfo == null)
            {
                throw new ArgumentNullException("performanceInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("RECEPT_FRAME_RATE", performanceInfo.ReceptionFrameRate);
            UpdateSystemSetting(values);
        }

        #endregion パフォーマンス設定

        #region イベント設定（アラーム・故障）

        /// <summary>
        /// アラーム発生時の設定情報を取得します
        /// </summary>
        /// <param name="alarmInfo">アラーム設定情報</param>
        public void GetAlarmInfo(out AlarmSettingModel alarmInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetAlarmInfo()");

            DataRow row = GetSystemSettingRow();
            alarmInfo = new AlarmSettingModel();
            alarmInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            alarmInfo.AlarmDispFlag = Convert.ToBoolean(row["ALARM_DISP_FLG"]);
            // The property and column names differ, so this pairing must stay in step with the
            // matching Add in UpdateAlarmInfo.
            alarmInfo.AlarmSoundOutStatus = ToInt(row["ALARM_BUZZER_COUNT"]);
            alarmInfo.AutoLiveSwitchFlag = Convert.ToBoolean(row["AUTO_LIVE_SWITCH_FLG"]);
            alarmInfo.AutoLiveScreenCount = ToInt(row["AUTO_LIVE_SCREEN_COUNT"]);
            alarmInfo.AutoRetTime = ToInt(row["AUTO_RET_TIME"]);
            alarmInfo.AutoMapSwitchFlag = Convert.ToBoolean(row["AUTO_MAP_SWITCH_FLG"]);
        }

        /// <summary>
        /// アラーム発生時の設定情報を更新します
        /// </summary>
        /// <param name="alarmInfo">アラーム設定情報</param>
        public void UpdateAlarmInfo(AlarmSettingModel alarmInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateAlarmInfo()");

            if (alarmInfo == null)
            {
                throw new ArgumentNullException("alarmInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("ALARM_DISP_FLG", alarmInfo.AlarmDispFlag);
            values.Add("ALARM_BUZZER_COUNT", alarmInfo.AlarmSoundOutStatus);
            values.Add("AUTO_LIVE_SWITCH_FLG", alarmInfo.AutoLiveSwitchFlag);
            values.Add("AUTO_LIVE_SCREEN_COUNT", alarmInfo.AutoLiveScreenCount);
            values.Add("AUTO_RET_TIME", alarmInfo.AutoRetTime);
            values.Add("AUTO_MAP_SWITCH_FLG", alarmInfo.AutoMapSwitchFlag);
            UpdateSystemSetting(values);
        }

        /// <summary>
        /// 故障発生時の設定情報を取得します
        /// </summary>
        /// <param name="errorInfo">故障設定情報</param>
        public void GetErrorInfo(ref ErrorSettingModel errorInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetErrorInfo()");

            DataRow row = GetSystemSettingRow();
            // Although the parameter is ref, the incoming object is replaced with a new model, so
            // whatever the caller passed is neither read nor changed.
            errorInfo = new ErrorSettingModel();
            errorInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            errorInfo.TroubleDispFlag = Convert.ToBoolean(row["TROUBLE_DISP_FLG"]);
            errorInfo.TroubleSoundOutStatus = ToInt(row["TROUBLE_BUZZER_COUNT"]);
        }

        /// <summary>
        /// 故障発生時の設定情報を更新します
        /// </summary>
        /// <param name="errorInfo">故障設定情報</param>
        public void UpdateErrorInfo(ErrorSettingModel errorInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateErrorInfo()");

            if (errorInfo == null)
            {
                throw new ArgumentNullException("errorInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("TROUBLE_DISP_FLG", errorInfo.TroubleDispFlag);
            values.Add("TROUBLE_BUZZER_COUNT", errorInfo.TroubleSoundOutStatus);
            UpdateSystemSetting(values);
        }

        #endregion イベント設定（アラーム・故障）

        #region モニタ設定

        /// <summary>
        /// ライブモニタ設定情報を取得します
        /// </summary>
        /// <param name="liveMonitorInfo">ライブモニタ設定情報</param>
        public void GetLiveMonitorInfo(out LiveMonitorSettingModel liveMonitorInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetLiveMonitorInfo()");

            DataRow row = GetSystemSettingRow();
            liveMonitorInfo = new LiveMonitorSettingModel();
            liveMonitorInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            liveMonitorInfo.MonitorUseFlag = Convert.ToBoolean(row["MONITOR_USE_FLG"]);
            liveMonitorInfo.StartMonitorStatus = ToInt(row["START_MONITOR_STATUS"]);
            liveMonitorInfo.StartGroupSeq = ToInt(row["START_GROUP_SEQ"]);
            liveMonitorInfo.StartSequenceSeq = ToInt(row["START_SEQUENCE_SEQ"]);
            liveMonitorInfo.SequenceInterval = ToInt(row["SEQUENCE_INTERVAL"]);
        }

        /// <summary>
        /// ライブモニタ設定情報を更新します
        /// </summary>
        /// <param name="liveMonitorInfo">ライブモニタ設定情報</param>
        public void UpdateLiveMonitorInfo(LiveMonitorSettingModel liveMonitorInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateLiveMonitorInfo()");

            if (liveMonitorInfo == null)
            {
                throw new ArgumentNullException("liveMonitorInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("MONITOR_USE_FLG", liveMonitorInfo.MonitorUseFlag);
            values.Add("START_MONITOR_STATUS", liveMonitorInfo.StartMonitorStatus);
            values.Add("START_GROUP_SEQ", liveMonitorInfo.StartGroupSeq);
            values.Add("START_SEQUENCE_SEQ", liveMonitorInfo.StartSequenceSeq);
            values.Add("SEQUENCE_INTERVAL", liveMonitorInfo.SequenceInterval);
            UpdateSystemSetting(values);
        }

        #endregion モニタ設定

        #region 通信設定

        /// <summary>
        /// 通信基本設定情報（プロキシ、FTPモード）を取得します
        /// </summary>
        /// <param name="networkInfo">通信基本設定情報</param>
        public void GetNetworkInfo(ref NetworkSettingModel networkInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetNetworkInfo()");

            DataRow row = GetSystemSettingRow();
            // As in GetErrorInfo, the ref argument is overwritten with a new model rather than
            // filled in place.
            networkInfo = new NetworkSettingModel();
            networkInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            // DBNull.ToString() returns an empty string, so a NULL address reaches the caller as
            // "" and not as null.
            networkInfo.HttpProxyAddress = row["HTTP_PROXY_ADDRESS"].ToString();
            networkInfo.HttpProxyPortNo = ToInt(row["HTTP_PROXY_PORT_NO"]);
            networkInfo.FtpProxyAddress = row["FTP_PROXY_ADDRESS"].ToString();
            networkInfo.FtpProxyPortNo = ToInt(row["FTP_PROXY_PORT_NO"]);
            networkInfo.FtpMode = Convert.ToBoolean(row["FTP_MODE"]);
        }

        /// <summary>
        /// 通信基本設定情報を更新します
        /// </summary>
        /// <param name="networkInfo">通信基本設定情報</param>
        public void UpdateNetworkInfo(NetworkSettingModel networkInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateNetworkInfo()");

            if (networkInfo == null)
            {
                throw new ArgumentNullException("networkInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            // A null address is stored as database NULL, while "" is stored as an empty string. A
            // NULL read by GetNetworkInfo and saved unchanged therefore comes back as an empty
            // string.
            values.Add("HTTP_PROXY_ADDRESS", networkInfo.HttpProxyAddress);
            values.Add("HTTP_PROXY_PORT_NO", networkInfo.HttpProxyPortNo);
            values.Add("FTP_PROXY_ADDRESS", networkInfo.FtpProxyAddress);
            values.Add("FTP_PROXY_PORT_NO", networkInfo.FtpProxyPortNo);
            values.Add("FTP_MODE", networkInfo.FtpMode);
            UpdateSystemSetting(values);
        }

        /// <summary>
        /// アラーム受信設定情報を取得します
        /// </summary>
        /// <param name="originalInfo">アラーム受信設定情報</param>
        public void GetOriginalAlarmNotificationInfo(ref OriginalAlarmSettingModel originalInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetOriginalAlarmNotificationInfo()");

            DataRow row = GetSystemSettingRow();
            // The ref argument is replaced with a new model, so the caller's original instance is
            // discarded.
            originalInfo = new OriginalAlarmSettingModel();
            originalInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            originalInfo.OriginalAlarmReceptionFlag = Convert.ToBoolean(row["ORIGINAL_ALARM_RECEPT_FLG"]);
            originalInfo.OriginalPortNo = ToInt(row["ORIGINAL_PORT_NO"]);
        }

        /// <summary>
        /// アラーム受信設定情報を更新します
        /// </summary>
        /// <param name="originalInfo">アラーム受信設定情報</param>
        public void UpdateOriginalAlarmNotificationInfo(OriginalAlarmSettingModel originalInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateOriginalAlarmNotificationInfo()");

            if (originalInfo == null)
            {
                throw new ArgumentNullException("originalInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("ORIGINAL_ALARM_RECEPT_FLG", originalInfo.OriginalAlarmReceptionFlag);
            values.Add("ORIGINAL_PORT_NO", originalInfo.OriginalPortNo);
            UpdateSystemSetting(values);
        }

        /// <summary>
        /// コントローラ設定情報（通信ポート）を取得します
        /// </summary>
        /// <param name="controllerInfo">コントローラ設定情報</param>
        public void GetControllerInfo(out ControllerSettingModel controllerInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetControllerInfo()");

            DataRow row = GetSystemSettingRow();
            controllerInfo = new ControllerSettingModel();
            controllerInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            controllerInfo.ControlUseFlag = Convert.ToBoolean(row["CONTROL_USE_FLG"]);
            // A NULL port comes back as "" via DBNull.ToString(). UpdateControllerInfo then writes
            // it as "" unless the caller sets null.
            controllerInfo.ComportNo = row["COM_PORT_NO"].ToString();
        }

        /// <summary>
        /// コントローラ設定情報を更新します
        /// </summary>
        /// <param name="controllerInfo">コントローラ設定情報</param>
        public void UpdateControllerInfo(ControllerSettingModel controllerInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateControllerInfo()");

            if (controllerInfo == null)
            {
                throw new ArgumentNullException("controllerInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("CONTROL_USE_FLG", controllerInfo.ControlUseFlag);
            values.Add("COM_PORT_NO", controllerInfo.ComportNo);
            UpdateSystemSetting(values);
        }

        #endregion 通信設定

        #region メンテナンス設定

        /// <summary>
        /// ログ自動削除設定情報を取得します
        /// </summary>
        /// <param name="autoDeleteInfo">ログ自動削除設定情報</param>
        public void GetAutoDeleteInfo(ref AutoDeleteSettingModel autoDeleteInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.GetAutoDeleteInfo()");

            DataRow row = GetSystemSettingRow();
            // The ref argument is replaced with a new model; the instance passed in is not used.
            autoDeleteInfo = new AutoDeleteSettingModel();
            autoDeleteInfo.ManagementSeq = ToInt(row["MANAGEMENT_SEQ"]);
            autoDeleteInfo.LogAutoDelFlag = Convert.ToBoolean(row["LOG_AUTO_DEL_FLG"]);
            autoDeleteInfo.LogSaveDays = ToInt(row["LOG_SAVE_DAYS"]);
        }

        /// <summary>
        /// ログ自動削除設定情報を更新します
        /// </summary>
        /// <param name="autoDeleteInfo">ログ自動削除設定情報</param>
        public void UpdateAutoDeleteInfo(AutoDeleteSettingModel autoDeleteInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingSystemSetting.UpdateAutoDeleteInfo()");

            if (autoDeleteInfo == null)
            {
                throw new ArgumentNullException("autoDeleteInfo");
            }

            Dictionary<string, object> values = new Dictionary<string, object>();
            values.Add("LOG_AUTO_DEL_FLG", autoDeleteInfo.LogAutoDelFlag);
            values.Add("LOG_SAVE_DAYS", autoDeleteInfo.LogSaveDays);
            UpdateSystemSetting(values);
        }

        #endregion メンテナンス設定

        #region IDisposable メンバ

        /// <summary>
        /// 使用したリソースを開放する
        /// </summary>
        public void Dispose()
        {
            // Releases the owned SqlSystemSetting; SuppressFinalize stops finalization, since the
            // cleanup has already run.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを開放する
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup runs only on the explicit Dispose path. Setting the field to null
            // makes a second Dispose do nothing.
            if (disposing)
            {
                if (_sqlSystemSetting != null)
                {
                    _sqlSystemSetting.Dispose();
                    _sqlSystemSetting = null;
                }
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// システム設定情報（1行）を取得します
        /// </summary>
        /// <returns>システム設定情報の行</returns>
        private DataRow GetSystemSettingRow()
        {
            // GetSystemExecTrans is handed to ExecTransCommand, which supplies the connection. The
            // fetched data lands in SystemSettingInfoTable and is read only after the call
            // returns.
            DBConnection.ExecTransCommand(_sqlSystemSetting.GetSystemExecTrans);
            // Only the first row is used and any further rows are ignored. An empty table makes
            // Rows[0] throw IndexOutOfRangeException, so every Get and Update needs the row to
            // exist.
            return _sqlSystemSetting.SystemSettingInfoTable.Rows[0];
        }

        /// <summary>
        /// 指定した列の値を置き換えてシステム設定情報を更新します
        /// </summary>
        /// <param name="values">列名と値</param>
        private void UpdateSystemSetting(Dictionary<string, object> values)
        {
            // The callback passed to ExecTransCommand receives only a DBConnection, so the columns
            // reach it through this field. The field must therefore be set before the call, and
            // one instance can run only one update at a time. It keeps the last dictionary after
            // the call returns.
            _updateValues = values;
            DBConnection.ExecTransCommand(UpdateSystemSettingExecTrans);
        }

        /// <summary>
        /// 同じトランザクションで現在のシステム設定情報を取得し、_updateValuesの列を置き換えて更新します
        /// </summary>
        /// <param name="dbConnect">DBへのコネクション</param>
        private void UpdateSystemSettingExecTrans(DBConnection dbConnect)
        {
            // The row is read again inside the same callback and connection as the write, so
            // unchanged columns carry their latest stored values rather than ones from an earlier
            // Get. For example, UpdatePerformanceInfo sends only RECEPT_FRAME_RATE, so the alarm
            // and network columns are written back exactly as just read.
            _sqlSystemSetting.GetSystemExecTrans(dbConnect);
            DataRow row = _sqlSystemSetting.SystemSettingInfoTable.Rows[0];
            foreach (KeyValuePair<string, object> value in _updateValues)
            {
                // A null value becomes DBNull.Value, so the column is stored as database NULL. A
                // key that names no column makes the row indexer throw, and the write below is
                // then never reached.
                row[value.Key] = (value.Value == null) ? (object)DBNull.Value : value.Value;
            }
            // Runs after all column edits and before the write, so it sees the new values.
            _sqlSystemSetting.SetSystemSettingType();
            // The write uses the same dbConnect as the read above, so the read and the write share
            // one connection.
            _sqlSystemSetting.UpdateSystemInfoExecTrans(dbConnect);
        }

        /// <summary>
        /// 数値列の値（NULLは0）
        /// </summary>
        private static int ToInt(object value)
        {
            // DBNull gives 0, and anything else goes through Convert.ToInt32. For example, a
            // decimal 30 gives 30, and a decimal 2.5 gives 2, because it rounds to the even
            // number. A value outside the Int32 range throws OverflowException.
            return (value is DBNull) ? 0 : Convert.ToInt32(value);
        }

        #endregion プライベートメソッド
    }
}
