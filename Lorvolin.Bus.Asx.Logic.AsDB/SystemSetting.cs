/*
 * Reads the system settings through SqlSystemSetting and returns them either as the raw table or
 * mapped into a SystemSettingModel. The table overload runs the SqlSystemSetting callback inside
 * DBConnection.ExecTransCommand and reports success by whether a table came back. The model
 * overload calls the table overload and copies the first row's columns into the model.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Data;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    public class SystemSetting : IDisposable
    {
        private SqlSystemSetting _sqlSystemSetting;


        public SystemSetting()
        {
            _sqlSystemSetting = new SqlSystemSetting();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Disposes the SqlSystemSetting once and clears the reference, so a repeated
                // Dispose does nothing.
                if (_sqlSystemSetting != null)
                {
                    _sqlSystemSetting.Dispose();
                    _sqlSystemSetting = null;
                }
            }
        }

        /// <summary>
        /// システム設定情報を戻す
        /// </summary>
        /// <param name="systemSettingTable">システム設定情報</param>
        /// <returns></returns>
        public int GetSystemSetting(out DataTable systemSettingTable)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "SystemSetting.GetSystemSetting(DataTable)");

            int ret = 0;
            systemSettingTable = null;

            // システム設定情報を取得		
            DBConnection.ExecTransCommandCallback libCallback = _sqlSystemSetting.GetSystemSettingExecTrans;
            DBConnection.ExecTransCommand(libCallback);
            systemSettingTable = _sqlSystemSetting.SystemSettingInfoTable;

            // The status depends only on whether a table came back: null gives 1, and any table,
            // even an empty one, gives 0.
            if (systemSettingTable == null)
            {
                ret = 1;
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// システム設定情報を戻す
        /// </summary>
        /// <param name="systemSettingModel">システム設定情報</param>
        /// <returns></returns>
        public int GetSystemSetting(out SystemSettingModel systemSettingModel)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "SystemSetting.GetSystemSetting(SystemSettingModel)");

            DataTable systemSettingTable = null;
            // The model is created up front, so a failed read returns a default-filled model
            // rather than null.
            systemSettingModel = new SystemSettingModel();

            // システム設定情報を取得
            Int32 result = -9999;
            result = GetSystemSetting(out systemSettingTable);


            // Mapping runs only when the status equals CONST_RESULT_SUCCESS and a table exists;
            // otherwise the model keeps its defaults and the status is returned as is.
            if (result == DBCommon.CONST_RESULT_SUCCESS && systemSettingTable != null)
            {
                // モデル格納
                systemSettingModel.ManagementSeq = Convert.ToInt32(systemSettingTable.Rows[0]["MANAGEMENT_SEQ"]);
                systemSettingModel.AutoLogOnFlag = (bool)systemSettingTable.Rows[0]["AUTO_LOGIN_FLG"];
                systemSettingModel.AuthenticationFlag = (bool)systemSettingTable.Rows[0]["AUTHENTICATION_FLG"];
                systemSettingModel.LimitDaysFlag = (bool)systemSettingTable.Rows[0]["LIMIT_DAYS_FLG"];
                systemSettingModel.AutoLogOnUserSeq = Convert.ToInt32(systemSettingTable.Rows[0]["AUTO_LOGIN_USER_SEQ"]);
                systemSettingModel.LimitDays = Convert.ToInt32(systemSettingTable.Rows[0]["LIMIT_DAYS"]);
                systemSettingModel.AutoLiveSwitchFlag = (bool)systemSettingTable.Rows[0]["AUTO_LIVE_SWITCH_FLG"];
                systemSettingModel.AutoLiveScreenCount = Convert.ToInt32(systemSettingTable.Rows[0]["AUTO_LIVE_SCREEN_COUNT"]);
                systemSettingModel.AutoRetTime = Convert.ToInt32(systemSettingTable.Rows[0]["AUTO_RET_TIME"]);
                systemSettingModel.TroubleDispFlag = (bool)systemSettingTable.Rows[0]["TROUBLE_DISP_FLG"];
                systemSettingModel.HttpProxyAddress = systemSettingTable.Rows[0]["HTTP_PROXY_ADDRESS"].ToString();
                systemSettingModel.HttpProxyPortNo = Convert.ToInt32(systemSettingTable.Rows[0]["HTTP_PROXY_PORT_NO"]);
                systemSettingModel.FtpProxyAddress = systemSettingTable.Rows[0]["FTP_PROXY_ADDRESS"].ToString();
                systemSettingModel.FtpProxyPortNo = Convert.ToInt32(systemSettingTable.Rows[0]["FTP_PROXY_PORT_NO"]);
                systemSettingModel.FtpMode = (bool)systemSettingTable.Rows[0]["FTP_MODE"];
                systemSettingModel.OriginalAlarmReceptionFlag = (bool)systemSettingTable.Rows[0]["ORIGINAL_ALARM_RECEPT_FLG"];
                systemSettingModel.OriginalPortNo = Convert.ToInt32(systemSettingTable.Rows[0]["ORIGINAL_PORT_NO"]);
                systemSettingModel.LogAutoDelFlag = (bool)systemSettingTable.Rows[0]["LOG_AUTO_DEL_FLG"];
                systemSettingModel.LogSaveDays = Convert.ToInt32(systemSettingTable.Rows[0]["LOG_SAVE_DAYS"]);
                systemSettingModel.MonitorUseFlag = (bool)systemSettingTable.Rows[0]["MONITOR_USE_FLG"];
                systemSettingModel.StartMonitorStatus = Convert.ToInt32(systemSettingTable.Rows[0]["START_MONITOR_STATUS"]);
                systemSettingModel.StartGroupSeq = Convert.ToInt32(systemSettingTable.Rows[0]["START_GROUP_SEQ"]);
                systemSettingModel.StartSequenceSeq = Convert.ToInt32(systemSettingTable.Rows[0]["START_SEQUENCE_SEQ"]);
                systemSettingModel.SequenceInterval = Convert.ToInt32(systemSettingTable.Rows[0]["SEQUENCE_INTERVAL"]);
                systemSettingModel.ControlUseFlag = (bool)systemSettingTable.Rows[0]["CONTROL_USE_FLG"];
                systemSettingModel.ComportNo = systemSettingTable.Rows[0]["COM_PORT_NO"].ToString();
                systemSettingModel.ReceptionFrameRate = Convert.ToInt32(systemSettingTable.Rows[0]["RECEPT_FRAME_RATE"]);
                systemSettingModel.AlarmDispFlag = (bool)systemSettingTable.Rows[0]["ALARM_DISP_FLG"];
                // Column and property names differ here and below: the DISP_TEXT columns fill the
                // CameraTitle properties, and the BUZZER_COUNT columns fill the SoundOutStatus
                // properties.
                systemSettingModel.CameraTitleUseFlag = (bool)systemSettingTable.Rows[0]["DISP_TEXT_FLG"];
                systemSettingModel.CameraTitleFontSize = Convert.ToInt32(systemSettingTable.Rows[0]["DISP_TEXT_FONT_SIZ"]);
                systemSettingModel.CameraTitlePosition = Convert.ToInt32(systemSettingTable.Rows[0]["DISP_TEXT_POSITION"]);
                systemSettingModel.OpeMonitorMax = Convert.ToInt32(systemSettingTable.Rows[0]["OPE_MONITOR_MAX"]);
                systemSettingModel.LiveMonitorMax = Convert.ToInt32(systemSettingTable.Rows[0]["LIVE_MONITOR_MAX"]);
                systemSettingModel.AlarmSoundOutStatus = Convert.ToInt32(systemSettingTable.Rows[0]["ALARM_BUZZER_COUNT"]);
                systemSettingModel.TroubleSoundOutStatus = Convert.ToInt32(systemSettingTable.Rows[0]["TROUBLE_BUZZER_COUNT"]);
            }

            return result;
        }
    }
}
