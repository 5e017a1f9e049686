/*
 * Runs three database maintenance jobs on a WorkProgressDialog worker: backing up to a file the
 * user picks, restoring from such a file, and resetting to a default backup. SaveDBData,
 * LoadDBData and InitializeDBData only check their arguments, set file paths on the shared
 * SqlMaintenance instance and subscribe the matching DoWork handler. The real work happens when
 * the dialog raises DoWork. Restore and reset stop two Windows services, switch the command shell
 * setting on, restart SQL Server, import the backup and rewrite the stored settings. Their finally
 * blocks start the services again and switch the setting off. Each step leaves a numeric code in
 * Result, so a maintainer must keep the codes 0, 1, 2, 3 and 5 consistent across the helpers.
 */
#region Using Directives
using System;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.IO;
using System.ServiceProcess;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Threading;
using System.Data.SqlClient;
#endregion
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// データベースメンテナンスクラスです
    /// </summary>
    public class DatabaseMaintenance : IDisposable
    {
        #region 宣言部

        /// <summary>
        /// SQL Server サービス名
        /// </summary>
        private const string SQL_SERVICE_NAME = "MSSQL$AS100";

        /// <summary>
        /// 自動削除サービス名
        /// </summary>
        private const string AUTO_DELETE_SERVICE_NAME = "AutoDeleter";

        /// <summary>
        /// アラーム受信サービス名
        /// </summary>
        private const string ALARM_RECEIVER_SERVICE_NAME = "SyteTix";

        /// <summary>
        /// LanguageKey名
        /// </summary>
        private const string LANGUAGE_KEY_NAME = "LanguageSetting";

        /// <summary>
        /// DataTimeKey名
        /// </summary>
        private const string DATETIME_FORMAT_KEY_NAME = "DateFormatSetting";

        /// <summary>
        /// HourKey名
        /// </summary>
        private const string HOUR_FORMAT_KEY_NAME = "TimeFormatSetting";

        /// <summary>
        /// LanguageKey名(初期)
        /// </summary>
        private const string LANGUAGE_CONST_KEY_NAME = "LanguageDefault";

        /// <summary>
        /// DataTimeKey名(初期)
        /// </summary>
        private const string DATETIME_FORMAT_CONST_KEY_NAME = "DateFormatDefault";

        /// <summary>
        /// HourKey名(初期)
        /// </summary>
        private const string HOUR_FORMAT_CONST_KEY_NAME = "TimeFormatDefault";

        /// <summary>
        /// データファイルKey名
        /// </summary>
        private const string DATA_FILE_KEY_NAME = "SQLPath";

        /// <summary>
        /// ログファイルフォーマット
        /// </summary>
        private const string LOG_TABLE_FORMAT = "tlogInfo.xml";

        /// <summary>
        /// XMLシステムKey名
        /// </summary>
        private const string XML_SYSTEM_KEY_NAME = "AS100_Setting";

        /// <summary>
        /// XMLシステムKey名(初期)
        /// </summary>
        private const string XML_SYSTEM_CONST_KEY_NAME = "AS100_Constant";

        /// <summary>
        /// XMLデータKey名
        /// </summary>
        private const string XML_DATA_KEY_NAME = "SQLServer";

        /// <summary>
        /// DB初期化用ファイル
        /// </summary>
        private const string INITIALIZE_DB_FILE = "default.bak";

        /// <summary>
        /// バックアップ用TEMPファイル
        /// </summary>
        private const string TEMP_DB_FILE = "temp.bak";

        /// <summary>
        /// ServiceController
        /// </summary>
        private ServiceController _serviceController;

        /// <summary>
        /// RegistryKey
        /// </summary>
        private RegistryKey _key;

        /// <summary>
        /// SqlMaintenance
        /// </summary>
        private SqlMaintenance _sqlMaintenance = new SqlMaintenance();

        /// <summary>
        /// CmdShell on
        /// </summary>
        private const int CMDSHELL_ON = 1;

        /// <summary>
        /// CmdShell off
        /// </summary>
        private const int CMDSHELL_OFF = 0;

        /// <summary>
        /// E2の場合のライブ監視画面同時表示上限値
        /// ※復元データが他機種の場合のみ使用。E2のバックアップファイルからE2にリストアしても使用しない
        /// </summary>
        private int LIVE_MONITOR_MAX_E2;

        /// <summary>
        /// E2の型識別を表す値
        /// </summary>
        private string BACKUP_LINEUP_E2 = "20";

        /// <summary>
        /// カラータイプの保存キー
        /// </summary>
        private const string COLOR_TYPE_KEY_NAME = "ColorTypeSetting";
        /// <summary>
        /// カラータイプの保存キー(初期)
        /// </summary>
        private const string COLOR_TYPE_CONST_KEY_NAME = "ColorTypeDefault";

        /// <summary>
        /// ライブ音声再生の保存キー
        /// </summary>
        private const string AUDIO_LIVE_PLAY_KEY_NAME = "AudioLivePlay";
        /// <summary>
        /// ライブ音声再生の保存キー(初期)
        /// </summary>
        private const string AUDIO_LIVE_PLAY_CONST_KEY_NAME = "AudioLivePlayDefault";

        /// <summary>
        /// カメラメンテナンス画面(LumixHD300のリフレッシュレートを設定する)
        /// のリフレッシュレートの保存キー
        /// </summary>
        private const string HD300_REFRESH_RATE_KEY_NAME = "HD300RefreshRate";
        /// <summary>
        /// カメラメンテナンス画面(LumixHD300のリフレッシュレートを設定する)
        /// のリフレッシュレートの保存キー(初期)
        /// </summary>
        private const string HD300_REFRESH_RATE_CONST_KEY_NAME = "HD300RefreshRateDefault";

        /// <summary>
        /// ライブ画面の録画している場合の映像出力変更禁止機能
        /// でのカメラ設定維持にてRT416に設定するパスワードの保存キー
        /// </summary>
        private const string LIVE_RT416_PASSWORD_KEY_NAME = "LiveRT416Password";
        /// <summary>
        /// ライブ画面の録画している場合の映像出力変更禁止機能
        /// でのカメラ設定維持にてRT416に設定するパスワードの保存キー(初期)
        /// </summary>
        private const string LIVE_RT416_PASSWORD_CONST_KEY_NAME = "LiveRT416PasswordDefault";

        /// <summary>
        /// ライブ画面の録画している場合の録画画質設定(4004)での
        /// RT416の演算設定でのRT416の録画画質に連動設定するビデオ出力方式の保存キー
        /// </summary>
        private const string RT416_VIDEO_SYSTEM_KEY_NAME = "RT416VideoSystem";
        /// <summary>
        /// ライブ画面の録画している場合の録画画質設定(4004)での
        /// RT416の演算設定でのRT416の録画画質に連動設定するビデオ出力方式の保存キー(初期)
        /// </summary>
        private const string RT416_VIDEO_SYSTEM_CONST_KEY_NAME = "RT416VideoSystemDefault";

        /// <summary>
        /// 起動モニタリング表示プルダウンの保存キー
        /// </summary>
        private const string OPE_START_MONITOR_KEY_NAME = "OpeStartMonitor";
        /// <summary>
        /// 起動モニタリング表示プルダウンの保存キー(初期)
        /// </summary>
        private const string OPE_START_MONITOR_CONST_KEY_NAME = "OpeStartMonitorDefault";

        #endregion

        #region メンバ変数
        /// <summary>
        /// RegistryからのLanguage値
        /// </summary>
        private string _languageValue;

        /// <summary>
        /// RegistryからのDateTimeFormat値
        /// </summary>
        private int _datetimeFormatValue;

        /// <summary>
        /// RegistryからのHourFormat値
        /// </summary>
        private int _hourFormatValue;

        /// <summary>
        /// WorkProgressDialog
        /// </summary>
        private WorkProgressDialog _workProgressDialog;

        /// <summary>
        /// 結果
        /// </summary>
        private int _result;

        /// <summary>
        /// 結果
        /// </summary>
        public int Result
        {
            // Written by the DoWork handlers as each step finishes. 0 means success, and any other
            // value is the code of the step that stopped the run.
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        /// <summary>
        /// 保存ファイルパス
        /// </summary>
        private string _saveFilePath;

        /// <summary>
        /// カラータイプ
        /// </summary>
        private int _colorType;

        /// <summary>
        /// ライブ音声再生
        /// </summary>
        private int _audioLivePlay;

        /// <summary>
        /// フルスクリーン表示プルダウンのリフレッシュレート
        /// </summary>
        private int _HD300RefreshRate;

        /// <summary>
        /// Live RT416のパスワード
        /// </summary>
        private string _liveRT416Password;

        /// <summary>
        /// 起動モニタリング表示プルダウン
        /// </summary>
        private int _opeStartMonitor;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DatabaseMaintenance()
        {
            #region コンストラクタ ロジック

            // プロダクト情報等の取得
            GetExeVersionInfo();

            #endregion
        }

        /// <summary>
        /// After using this class, you must call Dispose
        /// </summary>
        public void Dispose()
        {
            // Releases the SqlMaintenance instance and the cached ServiceController.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing == true path releases anything. With false, the method does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each field is set to null after disposal, so a second Dispose call skips it
                // instead of disposing it again.
                if (_sqlMaintenance != null)
                {
                    _sqlMaintenance.Dispose();
                    this._sqlMaintenance = null;
                }
                if (_serviceController != null)
                {
                    _serviceController.Dispose();
                    this._serviceController = null;
                }
            }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// データベースをデスクトップにバックアップします
        /// </summary>
        /// <param name="saveFilePath">保存先フォルダのパス</param>
        /// <param name="workProgressDialog">WorkProgressDialog画面のインスタンス</param>
        public void SaveDBData(string saveFilePath,
                               WorkProgressDialog workProgressDialog)
        {
            // Does not back up anything itself. It prepares state that
            // workProgressDialog_SaveDoWork uses later, when the dialog raises DoWork.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.SaveDbData()");
            
            #region パラメータチェック

            // Null and "" are both rejected before any state is changed.
            if (string.IsNullOrEmpty(saveFilePath))
            {
                throw new ArgumentException("パラメータsaveFilePathに設定された値が無効です。");
            }

            if (workProgressDialog == null)
            {
                throw new ArgumentNullException("パラメータworkProgressDialogにNullがセットされています");
            }

            #endregion

            // エクスポート用のTMPパス
            _sqlMaintenance.FilePath = GetTempDbPath();

            // The destination is kept in a field because the DoWork handler has no parameter to
            // receive it. The handler copies or moves the temporary backup to this path.
            _saveFilePath = saveFilePath;

            // イベントハンドラ登録
            workProgressDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(workProgressDialog_SaveDoWork);

            // The dialog is stored for ReportProgress, which every handler calls. It must be set
            // before DoWork fires. Each call to a public method adds one more DoWork subscription
            // to the dialog it is given.
            _workProgressDialog = workProgressDialog;
        }

        /// <summary>
        /// データベースの復元操作を行います
        /// </summary>
        /// <param name="loadFilePath">データファイル</param>
        /// <param name="workProgressDialog">WorkProgressDialog画面のインスタンス</param>
        public void LoadDBData(string loadFilePath,
            WorkProgressDialog workProgressDialog)
        {
            // Prepares a restore that workProgressDialog_LoadDoWork carries out later. The same
            // fields as SaveDBData are reused, with a different meaning.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.LoadDbData()");
           
            #region パラメータチェック

            // Null and "" are both rejected before any state is changed.
            if (string.IsNullOrEmpty(loadFilePath))
            {
                throw new ArgumentException("パラメータloadFilePathに設定された値が無効です。");
            }

            if (workProgressDialog == null)
            {
                throw new ArgumentNullException("パラメータworkProgressDialogにNullがセットされています");
            }

            #endregion

            // The database data folder comes from the SQLPath value under the SQLServer key. It is
            // read now, on the calling thread, before the restore runs.
            _sqlMaintenance.DataFilePath = GetDataFilePath();

            // The user's file is copied to this temporary path before anything is imported, so the
            // user's file itself is only read.
            _sqlMaintenance.FilePath = GetTempDbPath();

            // In the restore flow, _saveFilePath holds the file to read from, not a destination.
            _saveFilePath = loadFilePath;

            // イベントハンドラ登録
            workProgressDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(workProgressDialog_LoadDoWork);

            _workProgressDialog = workProgressDialog;
        }

        /// <summary>
        /// データベースを初期化します
        /// </summary>
        /// <param name="workProgressDialog">WorkProgressDialog画面のインスタンス</param>
        public void InitializeDBData(WorkProgressDialog workProgressDialog)
        {
            // Prepares a reset that workProgressDialog_InitializeDoWork carries out later.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.InitializeDbData()");
            
            #region パラメータチェック

            if (workProgressDialog == null)
            {
                throw new ArgumentNullException("パラメータworkProgressDialogにNullがセットされています");
            }

            #endregion

            // Unlike a restore, FilePath points at default.bak in the backup folder. The reset
            // handler imports that file in place and never deletes it.
            _sqlMaintenance.FilePath = GetInitializeDbPath();
            _sqlMaintenance.DataFilePath = GetDataFilePath();

            // イベントハンドラ登録
            workProgressDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(workProgressDialog_InitializeDoWork);

            _workProgressDialog = workProgressDialog;
        }
        #endregion

        #region サービス制御
        /// <summary>
        /// 指定したサービスを、停止します
        /// </summary>
        /// <param name="serviceName">指定したサービス</param>
        /// <returns>0:正常　2:非正常</returns>
        private int StopWindowsService(string serviceName)
        {
            // Returns 0 when the service ends up Stopped and 2 otherwise. Restore and reset pass a
            // nonzero value straight into Result.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.StopWindowsService()");
            // This placeholder is never returned, because every path below assigns 0 or 2.
            int result = -9999;
            try
            {
                // サービス停止
                if (_serviceController != null)
                {
                    // 停止対象のサービスを確認する
                    if (_serviceController.ServiceName != serviceName)
                    {
                        // One controller is cached per instance. When a different service is asked
                        // for, the old controller is disposed and replaced, so at most one
                        // controller is held at a time.
                        _serviceController.Dispose();
                        _serviceController = new ServiceController(serviceName);
                    }
                }
                else
                {
                    _serviceController = new ServiceController(serviceName);
                }

                // サービスが起動済みなら停止
                if (_serviceController.Status != ServiceControllerStatus.Stopped
                    && _serviceController.CanStop)
                {
                    _serviceController.Stop();
                    // WaitForStatus is called without a timeout, so this blocks the worker thread
                    // until the service reports Stopped.
                    _serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                }

                // ステータス確認
                if (_serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    result = 2;
                }
                else
                {
                    result = 0;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged and mapped to 2, including the one raised when no
                // service with this name exists.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, ex.ToString());
                result = 2;
                return result;
            }
        }

        /// <summary>
        /// 指定したサービスを、開始します
        /// </summary>
        /// <param name="serviceName">指定したサービス</param>
        /// <returns>0:正常　3:非正常</returns>
        private int StartWindowsService(string serviceName)
        {
            // Returns 0 when the service ends up Running and 3 otherwise. The controller is cached
            // the same way as in StopWindowsService.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.StartWindowsService()");
            int result = -9999;
            try
            {
                //サービス開始
                if (_serviceController != null)
                {
                    // 開始対象のサービスを確認する
                    if (_serviceController.ServiceName != serviceName)
                    {
                        _serviceController.Dispose();
                        _serviceController = new ServiceController(serviceName);
                    }
                }
                else
                {
                    _serviceController = new ServiceController(serviceName);
                }

                // Only a fully Stopped service is started. A service in a pending state is left
                // alone, and the check below then returns 3 unless it has already reached Running.
                if (_serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    _serviceController.Start();
                    // Blocks without a timeout until the service reports Running.
                    _serviceController.WaitForStatus(ServiceControllerStatus.Running);
                }

                // ステータス確認
                if (_serviceController.Status != ServiceControllerStatus.Running)
                {
                    result = 3;
                }
                else
                {
                    result = 0;
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged and mapped to 3.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, ex.ToString());
                result = 3;
                return result;
            }
        }

        #endregion

        #region Private メソッド

        /// <summary>
        /// SQLServerのサービスを再起動します
        /// </summary>
        /// <returns></returns>
        private int RestartSqlServerService()
        {
            // If the stop fails, its 2 is returned and no start is attempted. If the stop
            // succeeds, the start's 0 or 3 is returned. For example, stop → 0 and start → 3 gives
            // 3, which callers treat as a failed restart.
            int result = -9999;
            result = StopWindowsService(SQL_SERVICE_NAME);

            if (result == 0) 
            {
                result = StartWindowsService(SQL_SERVICE_NAME);
            }

            return result;
        }

        /// <summary>
        /// Settingレジストリ値を取得します
        /// </summary>
        private void GetSettingRegValue()
        {
            // Loads the current user settings into the member fields. The backup reads them here
            // before handing them to SqlMaintenance.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.GetSettingRegValue()");

            GeRegValue(XML_SYSTEM_KEY_NAME);
        }

        /// <summary>
        /// Constantレジストリ値を取得します
        /// </summary>
        private void GetConstantRegValue()
        {
            // Loads the default values into the same member fields. This overwrites any current
            // settings held there.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.GetConstantRegValue()");
            
            GeRegValue(XML_SYSTEM_CONST_KEY_NAME);
        }

        /// <summary>
        /// レジストリ値を取得します
        /// </summary>
        /// <param name="xmlKeyName">キー</param>
        private void GeRegValue(string xmlKeyName)
        {
            // Replaces the shared _key field. GetDataFilePath and SetRegValue also replace it, so
            // no caller can rely on _key still pointing here.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.GetSettingRegValue()");
            //レジストリ値を取得

            _key = RegistryFolder.Instance.GetKey(xmlKeyName);

            // Any key name other than the two constants leaves every field unchanged.
            switch (xmlKeyName)
            {
                case XML_SYSTEM_KEY_NAME:   // AS100_Setting

                    // The Setting case reads the plain value names.
                    _languageValue = _key.GetStringValue(LANGUAGE_KEY_NAME);
                    _datetimeFormatValue = _key.GetIntValue(DATETIME_FORMAT_KEY_NAME);
                    _hourFormatValue = _key.GetIntValue(HOUR_FORMAT_KEY_NAME);
                    _colorType = _key.GetIntValue(COLOR_TYPE_KEY_NAME);
                    _audioLivePlay = _key.GetIntValue(AUDIO_LIVE_PLAY_KEY_NAME);
                    _HD300RefreshRate = _key.GetIntValue(HD300_REFRESH_RATE_KEY_NAME);
                    _liveRT416Password = _key.GetStringValue(LIVE_RT416_PASSWORD_KEY_NAME);
                    _opeStartMonitor = _key.GetIntValue(OPE_START_MONITOR_KEY_NAME);
                    break;

                case XML_SYSTEM_CONST_KEY_NAME: // AS100_Constant

                    // The Constant case reads the *Default value names into the same fields. This
                    // lets IntializeRegistryValue write the defaults back under the plain names.
                    _languageValue = _key.GetStringValue(LANGUAGE_CONST_KEY_NAME);
                    _datetimeFormatValue = _key.GetIntValue(DATETIME_FORMAT_CONST_KEY_NAME);
                    _hourFormatValue = _key.GetIntValue(HOUR_FORMAT_CONST_KEY_NAME);
                    _colorType = _key.GetIntValue(COLOR_TYPE_CONST_KEY_NAME);
                    _audioLivePlay = _key.GetIntValue(AUDIO_LIVE_PLAY_CONST_KEY_NAME);
                    _HD300RefreshRate = _key.GetIntValue(HD300_REFRESH_RATE_CONST_KEY_NAME);
                    _liveRT416Password = _key.GetStringValue(LIVE_RT416_PASSWORD_CONST_KEY_NAME);
                    _opeStartMonitor = _key.GetIntValue(OPE_START_MONITOR_CONST_KEY_NAME);
                    break;
            }
        }

        /// <summary>
        /// データベースファイルのパスを取得します
        /// </summary>
        /// <returns></returns>
        private string GetDataFilePath()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.GetDataFilePath()");
            
            // Also overwrites _key. The caller only uses the returned string.
            _key = RegistryFolder.Instance.GetKey(XML_DATA_KEY_NAME);
            return _key.GetStringValue(DATA_FILE_KEY_NAME);
        }

        /// <summary>
        ///  Settingレジストリ値を設定する
        /// </summary>
        private int SetSettingRegValue()
        {
            // Writes the settings that GetRegistryData loaded from the restored database into the
            // Setting key. It must run after GetRegistryData has filled SqlMaintenance.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.SetSettingRegValue()");

            try
            {
                SetRegValue(XML_SYSTEM_KEY_NAME, _sqlMaintenance.LanguageValue, _sqlMaintenance.DateFormatValue, _sqlMaintenance.HourFormatValue,_sqlMaintenance.ColorType,
                            _sqlMaintenance.AudioLivePlay, _sqlMaintenance.HD300RefreshRate, _sqlMaintenance.LiveRt416Password, _sqlMaintenance.OpeStartMonitor );
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, ex.ToString());
                // A write failure is logged and reported as 5, instead of ending the restore with
                // an exception.
                return 5;
            }

            return 0;
        }

        /// <summary>
        /// レジストリ値を設定する
        /// </summary>
        /// <param name="xmlKeyName">キー</param>
        private void SetRegValue(string xmlKeyName,
                                string languageValue,
                                int datetimeValue,
                                int hourValue,
                                int colorType,
                                int audioLivePlay,
                                int HD300RefreshRate,
                                string liveRt416Password,
                                int opeStartMonitor)
        {
            // The two cases write the same eight values, differing only in the value names used.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.SetRegValue()");

            _key = RegistryFolder.Instance.GetKey(xmlKeyName);

            // For any key name other than the two constants, nothing is written, but the key is
            // still saved.
            switch (xmlKeyName)
            {
                case XML_SYSTEM_KEY_NAME:   // AS100_Setting
                    _key.SetStringValue(LANGUAGE_KEY_NAME, languageValue);
                    _key.SetIntValue(DATETIME_FORMAT_KEY_NAME, datetimeValue);
                    _key.SetIntValue(HOUR_FORMAT_KEY_NAME, hourValue);

                    _key.SetIntValue(COLOR_TYPE_KEY_NAME, colorType);
                    _key.SetIntValue(AUDIO_LIVE_PLAY_KEY_NAME, audioLivePlay);
                    _key.SetIntValue(HD300_REFRESH_RATE_KEY_NAME, HD300RefreshRate);
                    _key.SetStringValue(LIVE_RT416_PASSWORD_KEY_NAME, liveRt416Password);
                    _key.SetIntValue(OPE_START_MONITOR_KEY_NAME, opeStartMonitor);

                    break;

                case XML_SYSTEM_CONST_KEY_NAME: // AS100_Constant
                    _key.SetStringValue(LANGUAGE_CONST_KEY_NAME, languageValue);
                    _key.SetIntValue(DATETIME_FORMAT_CONST_KEY_NAME, datetimeValue);
                    _key.SetIntValue(HOUR_FORMAT_CONST_KEY_NAME, hourValue);

                    _key.SetIntValue(COLOR_TYPE_CONST_KEY_NAME, colorType);
                    _key.SetIntValue(AUDIO_LIVE_PLAY_CONST_KEY_NAME, audioLivePlay);
                    _key.SetIntValue(HD300_REFRESH_RATE_CONST_KEY_NAME, HD300RefreshRate);
                    _key.SetStringValue(LIVE_RT416_PASSWORD_CONST_KEY_NAME, liveRt416Password);
                    _key.SetIntValue(OPE_START_MONITOR_CONST_KEY_NAME, opeStartMonitor);

                    break;
            }

            // Writes are saved once, after all values are set, rather than after each value.
            _key.Save();
        }

        /// <summary>
        /// 初期化のレジストリ値を設定する
        /// </summary>
        private int IntializeRegistryValue()
        {
            // Resets the user settings by copying the defaults from the Constant key into the
            // Setting key. The read must come first because it fills the fields that SetRegValue
            // receives.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.IntializeRegistryValue()");

            try
            {
                GetConstantRegValue();
                // These fields were just refilled from the *Default values by GetConstantRegValue.
                SetRegValue(XML_SYSTEM_KEY_NAME, _languageValue, _datetimeFormatValue, _hourFormatValue, _colorType,
                            _audioLivePlay, _HD300RefreshRate, _liveRT416Password, _opeStartMonitor);
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.ERROR, ex.ToString());
                return 5;
            }

            return 0;
        }

        /// <summary>
        /// リストアするDatabaseファイルから、リジストリの値を取得
        /// </summary>
        private int GetRegistryData()
        {
            // Reads the settings stored inside the restored database into SqlMaintenance's
            // properties, through a transaction callback.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.GetRegistryData()");

            try
            {
                DBConnection.ExecTransCommandCallback callback =
                    _sqlMaintenance.GetRegistrySettingExecTrans;
                // The callback reports its outcome through SqlMaintenance.Result rather than a
                // return value. That result is returned when no exception occurs.
                DBConnection.ExecTransCommand(callback);
            }
            catch (Exception ex)
            {
                // An exception is logged and returns 5, the same code as a registry write failure.
                APLog.Print("TRACE", APLog.LogLevel.ERROR, ex.ToString());
                return 5;
            }

            return _sqlMaintenance.Result;
        }

        /// <summary>
        /// リストア_RegistryTableファイルを削除
        /// </summary>
        private int DropRegistryData()
        {
            // Runs without a try block, so an exception from the transaction reaches the restore
            // handler's catch and is rethrown.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.DropRegistryData()");
            DBConnection.ExecTransCommandCallback callback =
                _sqlMaintenance.DropRegistryTableExecTrans;
            DBConnection.ExecTransCommand(callback);

            return _sqlMaintenance.Result;
        }

        /// <summary>
        /// DB初期化用のバックアップファイルパス取得
        /// </summary>
        /// <returns>バックアップファイルパス</returns>
        private static string GetInitializeDbPath()
        {
            // For example, if GetBackupPath returns "D:\Backup", this returns
            // "D:\Backup\default.bak".
            return ConstantManager.GetBackupPath() + "\\" + INITIALIZE_DB_FILE;
        }

        /// <summary>
        /// バックアップ用TEMPファイルパスを取得する
        /// </summary>
        /// <returns></returns>
        private static string GetTempDbPath()
        {
            // The TEMP environment variable is used when it is set. Otherwise the backup folder is
            // used, so the path is never built on a null folder.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");

            if (tempPath == null)
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            // For example, TEMP = "C:\Tmp" gives "C:\Tmp\temp.bak".
            return tempPath + "\\" + TEMP_DB_FILE;
        }

        /// <summary>
        /// DBファイルパスを取得する
        /// </summary>
        /// <returns></returns>
        private static string GetDatabaseFilePath()
        {
            // Uses the same folder choice as GetTempDbPath but returns only the folder.
            // ApplyOldDatabase receives this as its working directory.
            string tempPath = System.Environment.GetEnvironmentVariable("TEMP");

            if (tempPath == null)
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            return tempPath;
        }

        /// <summary>
        /// DBバージョンチェック
        /// </summary>
        /// <returns></returns>
        private int CheckVersionAgreement()
        {
            // Runs before any service is touched. A nonzero result ends a restore or reset right
            // away, and the finally block then starts services that are still running.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.CheckVersionAgreement()");
            DBConnection.ExecTransCommandCallback callback =
                _sqlMaintenance.CheckVersionAgreementExecTrans;
            DBConnection.ExecTransCommand(callback);

            return _sqlMaintenance.Result;
        }

        /// <summary>
        /// exeのバージョン、識別番号を取得メソッド
        /// </summary>
        private void GetExeVersionInfo()
        {
            // exeのバージョン取得
            try
            {
                // The line-up enum is turned into its integer, then into text. An enum whose value
                // is 20 becomes "20", which is the form BACKUP_LINEUP_E2 is compared against.
                ConstantManager.LineupValue lineup = ConstantManager.Lineup;

                _sqlMaintenance.ExeDistinction = Convert.ToInt32(lineup).ToString();
                _sqlMaintenance.DBVersion = DB_VERSION;
            }
            catch
            {
                // Any failure becomes an ArgumentException. Because the constructor calls this
                // method, no instance is created in that case.
                throw new ArgumentException("exeのバージョンが取得できません");
            }
        }

        /// <summary>
        /// DBバージョンの定数用文字列
        /// </summary>
        private const string DB_VERSION = "6.0";

        #endregion

        #region Private Events

        /// <summary>
        /// [バックアップ]ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressDialog_SaveDoWork(object sender,
                                            System.ComponentModel.DoWorkEventArgs e)
        {
            // Backup order: read the settings, hand them to SqlMaintenance, export to the
            // temporary file, join the capability data into it, then deliver it to the user's
            // path.
            try
            {
                // Loads the current settings into the member fields, which are copied into
                // SqlMaintenance below.
                GetSettingRegValue();
                ReportProgress(20);

                // These assignments must happen before ExportDBData, since SqlMaintenance holds
                // the values only through these properties.
                _sqlMaintenance.LanguageValue = _languageValue;
                _sqlMaintenance.DateFormatValue = _datetimeFormatValue;
                _sqlMaintenance.HourFormatValue = _hourFormatValue;

                _sqlMaintenance.ColorType = _colorType;
                _sqlMaintenance.AudioLivePlay = _audioLivePlay;
                _sqlMaintenance.HD300RefreshRate = _HD300RefreshRate;
                _sqlMaintenance.LiveRt416Password = _liveRT416Password;
                _sqlMaintenance.OpeStartMonitor = _opeStartMonitor;

                // No work runs between 40 and 60. Both values are reported back to back.
                ReportProgress(40);

                ReportProgress(60);

                // Writes the export to FilePath, which was set to the temporary path by
                // SaveDBData.
                _sqlMaintenance.ExportDBData();

                ReportProgress(80);

                // A nonzero export result skips delivery and becomes the final Result.
                Result = _sqlMaintenance.Result;

                // Only a successful export is joined with the capability data and handed to the
                // user.
                if (Result == 0)
                {
                    try
                    {
                        // Bakファイルに、capability.xmlの内容を結合
                        CapabilityInfoManager.Instance.JoinFile(_sqlMaintenance.FilePath);
                        
                        // コピー先に既にファイルが存在する場合、コピーして上書きします
                        FileInfo fileInfo = new FileInfo(_saveFilePath);
                        // If the destination exists, it is overwritten by a copy. Otherwise the
                        // temporary file is moved.
                        if (fileInfo.Exists)
                        {
                            // After a Copy the temporary file still exists, and the finally block
                            // deletes it. After a Move it is already gone, and File.Delete does
                            // nothing for a missing file.
                            File.Copy(_sqlMaintenance.FilePath, _saveFilePath, true);
                        }
                        else
                        {                        
                            //DBファイル(tmp)をユーザが選択したパスにバックアップファイル(bak)として保存する。
                            File.Move(_sqlMaintenance.FilePath, _saveFilePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while joining, copying or moving is reported as 1.
                        APLog.Print("FileCopyError", APLog.LogLevel.ERROR, ex.ToString());
                        Result = 1;
                    }
                    finally
                    {
                        //一時ファイルの削除
                        File.Delete(_sqlMaintenance.FilePath);
                    }
                }
            }
            catch
            {
                // Exceptions from reading settings or exporting are rethrown unchanged, after the
                // finally block runs.
                throw;
            }
            finally
            {
                // 100% is reported even on failure, followed by a one-second pause before the
                // handler returns.
                ReportProgress(100);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// [リストア]ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressDialog_LoadDoWork(object sender,
                                            System.ComponentModel.DoWorkEventArgs e)
        {
            // Holds the result of restarting the services in finally. It is kept separate so a
            // successful restart does not overwrite an earlier failure in Result.
            int result2 = -9999;

            // A leftover temporary file from an earlier run is removed before the copy.
            if (File.Exists(_sqlMaintenance.FilePath))
            {
                File.Delete(_sqlMaintenance.FilePath);
            }

            int bytData;
            FileStream srcStream = null;
            FileStream resultStream = null;
            string rollbackFilePath = null;
            try
            {
                try
                {
                    // The source is opened read-only with FileShare.Read, so other readers are
                    // allowed. The temporary file is created or truncated.
                    srcStream = new FileStream(_saveFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    resultStream = new FileStream(_sqlMaintenance.FilePath, FileMode.Create, FileAccess.ReadWrite);

                    // Copies one byte at a time until ReadByte returns -1 at end of file.
                    while ((bytData = srcStream.ReadByte()) != -1)
                    {
                        resultStream.WriteByte((byte)bytData);
                    }

                    // Both streams are closed before SplitFile works on the copied file.
                    srcStream.Close();  // 復元用BAKファイルを閉じる
                    resultStream.Close(); // アプリのテンポラリDatabaseファイルを閉じる

                    // 復元用BAKファイルからcapability.xmlの内容を抽出する
                    rollbackFilePath = CapabilityInfoManager.Instance.SplitFile(_sqlMaintenance.FilePath);

                }
                catch (Exception ex)
                {
                    // Any failure while copying or splitting gives 1. The return still runs the
                    // finally block.
                    APLog.Print("FileCopyError", APLog.LogLevel.ERROR, ex.ToString());
                    Result = 1;
                    return;
                }

                // The version check runs before any service is stopped. A mismatch ends the
                // restore with that result.
                Result = CheckVersionAgreement();
                if (Result != 0)
                {
                    return;
                }
                ReportProgress(10);

                // AutoDeleter is stopped before SyteTix, and on failure the second
                // one is never attempted. Both must be down before SQL Server is restarted.
                Result = StopWindowsService(AUTO_DELETE_SERVICE_NAME);
                // AutoDeleter is stopped before SyteTix. If AutoDeleter fails, SyteTix is not
                // attempted, and Result 2 keeps finally from starting either service.
                if (Result == 0)
                {
                    Result = StopWindowsService(ALARM_RECEIVER_SERVICE_NAME);
                    if (Result != 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                // Both services are stopped at this point.
                ReportProgress(20);

                // Switched on before SQL Server restarts. The finally block switches it off on
                // every path.
                _sqlMaintenance.ChangeCmdShell(CMDSHELL_ON);
                if (_sqlMaintenance.Result != 0)
                {
                    // A failure here is reported as 1, not as SqlMaintenance's own code.
                    Result = 1;
                    return;
                }
                ReportProgress(30);

                // Result 2 means the SQL Server stop failed, and finally then skips starting the
                // other services. Result 3 means the start failed, and finally still restarts
                // them.
                Result = RestartSqlServerService();
                if (Result != 0)
                {
                    //サービス再起動に失敗したのでリターンコードは2
                    return;
                }

                // No work runs between 40 and 50.
                ReportProgress(40);

                ReportProgress(50);
                // コンスタントの復元
                ApplyOldDatabaseSetting applyOld = new ApplyOldDatabaseSetting();
                // Receives the temporary copy, the TEMP or backup folder, the running exe's
                // line-up and the version recorded for the backup. Its return code selects the
                // branch below.
                Result = applyOld.ApplyOldDatabase(_sqlMaintenance.FilePath, GetDatabaseFilePath(), _sqlMaintenance.ExeDistinction, _sqlMaintenance.BackupDBVersion);

                switch (Result)
                {
                    // Only APPLY imports the backup into the database.
                    case (int)ApplyOldDatabaseSetting.ReturnCode.APPLY:

                        // Clearing the ADO.NET pools drops pooled connections opened before the
                        // restart, so later connections are newly opened.
                        SqlConnection.ClearAllPools();

                        // DB外部ファイルのインポート
                        _sqlMaintenance.ImportDBData();

                        // A failed import ends the restore with SqlMaintenance's own code.
                        if (_sqlMaintenance.Result != 0)
                        {
                            Result = _sqlMaintenance.Result;
                            return;
                        }
                        break;

                    // ABORT ends the restore with Result left at the ABORT code.
                    case (int)ApplyOldDatabaseSetting.ReturnCode.ABORT:
                        return;
                    // Any other code falls through and is treated as success, because Result is
                    // set to 0 below.
                    default:
                        break;
                }

                // ここまで到達した場合はリストア成功として0を代入する
                Result = 0;
                
                // This branch runs only when the running exe's line-up text equals "20".
                if (_sqlMaintenance.ExeDistinction.Equals(BACKUP_LINEUP_E2))
                {
                    applyOld.UpdateLiveMonitorMax(LIVE_MONITOR_MAX_E2);
                }

                ReportProgress(60);
                ReportProgress(70);


                //レジストリ
                if (Result == 0)
                {
                    // Reads the settings stored in the restored database. A nonzero result ends
                    // the restore before the Setting key is written.
                    Result = GetRegistryData();
                    // リストアしたデータをレジストリへ登録
                    if (Result == 0)
                    {
                        // A write failure leaves 5 in Result, but the code below still drops the
                        // table and switches the capability file.
                        Result = SetSettingRegValue();
                    }
                    else
                    {
                        //GetRegistryDataに失敗したので復元失敗
                        return;
                    }
                    ReportProgress(75);
                    ReportProgress(80);
                }
                else
                {
                    //DB復元モードが失敗したので復元失敗。
                    return;
                }
                // Its returned result is not stored. An exception from it is rethrown by the
                // catch.
                DropRegistryData();

                // 90% marks the point after the settings have been written back.
                ReportProgress(90);

                // リストアできると、CapalibityManagerのインスタンスが初期化された時に、バックアップ用のXMLを使用する
                CapabilityInfoManager.Instance.ChangeCapabilityFile(rollbackFilePath);

            }
            catch 
            {
                throw;
            }
            finally
            {
                // AutoDeleteとAlarmReceiverサービスの再起動
                if (Result != 2)
                {
                    // Services are started unless Result is 2, meaning a stop or the SQL Server
                    // stop failed. SyteTix is started only if AutoDeleter started.
                    result2 = StartWindowsService(AUTO_DELETE_SERVICE_NAME);
                    if (result2 == 0)
                    {
                        result2 = StartWindowsService(ALARM_RECEIVER_SERVICE_NAME);
                    }
                    if (result2 != 0)
                    {
                        // A start failure (3) replaces whatever Result held, including a success.
                        Result = result2;
                    }
                }

                // Runs on every path, including early returns and rethrown exceptions.
                _sqlMaintenance.ChangeCmdShell(CMDSHELL_OFF);

                //一時ファイルの削除
                if (resultStream != null)
                {
                    // resultStream is non-null only once the temporary file was opened. In that
                    // case it is disposed and the temporary copy removed.
                    resultStream.Dispose();

                    File.Delete(_sqlMaintenance.FilePath);
                }

                // Database退避ファイルを削除
                CapabilityInfoManager.Instance.DeleteFile(rollbackFilePath);

                // 100% is reported even on failure, followed by a one-second pause.
                ReportProgress(100);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// [初期化]ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressDialog_InitializeDoWork(object sender,
                                            System.ComponentModel.DoWorkEventArgs e)
        {
            // Holds the service restart result separately from Result, as in the restore handler.
            int result2 = -9999;
            try
            {
                // default.bak must exist. Otherwise FileNotFoundException escapes after the
                // finally block runs.
                if (!File.Exists(_sqlMaintenance.FilePath))
                {
                    throw new FileNotFoundException("初期化用バックアップファイルが存在しない");
                }

                // A version mismatch ends the reset before any service is stopped.
                Result = CheckVersionAgreement();
                if (Result != 0)
                {
                    return;
                }
                ReportProgress(10);

                // Same stop order as a restore: AutoDeleter first, then SyteTix, returning 2 on
                // the first failure.
                Result = StopWindowsService(AUTO_DELETE_SERVICE_NAME);
                if (Result == 0)
                {
                    Result = StopWindowsService(ALARM_RECEIVER_SERVICE_NAME);
                    if (Result != 0)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                ReportProgress(20);

                // Switched on before SQL Server restarts and switched off again in finally.
                _sqlMaintenance.ChangeCmdShell(CMDSHELL_ON);
                if (_sqlMaintenance.Result != 0)
                {
                    // Reported as 1, matching the restore handler.
                    Result = 1;
                    return;
                }
                ReportProgress(30);

                // A failed stop returns 2, and finally then leaves the services down. A failed
                // start returns 3, and finally restarts them.
                Result = RestartSqlServerService();
                if (Result != 0)
                {
                    //サービス再起動に失敗したので戻り値2
                    return;
                }
                ReportProgress(40);

                // Drops pooled connections from before the restart before importing.
                SqlConnection.ClearAllPools();

                // DB外部ファイルのインポート
                _sqlMaintenance.ImportDBData();

                // A failed import ends the reset with SqlMaintenance's code.
                if (_sqlMaintenance.Result != 0)
                {
                    Result = _sqlMaintenance.Result;
                    return;
                }
                ReportProgress(60);

                // Result is still the 0 from the restart at this point, so the reset continues.
                if (Result != 0)
                {
                    return;
                }
                ReportProgress(80);

                //レジストリ
                Result = IntializeRegistryValue();

                // Result now holds 0 or the 5 from IntializeRegistryValue.
                ReportProgress(90);

            }
            catch 
            {
                throw;
            }
            finally
            {
                // AutoDeleteとAlarmReceiverサービスの再起動
                if (Result != 2)
                {
                    // Restarts AutoDeleter, then SyteTix, unless Result is 2. A start failure
                    // overwrites Result with 3.
                    result2 = StartWindowsService(AUTO_DELETE_SERVICE_NAME);
                    if (result2 == 0)
                    {
                        result2 = StartWindowsService(ALARM_RECEIVER_SERVICE_NAME);
                    }
                    if (result2 != 0)
                    {
                        Result = result2;
                    }
                }

                // Switched off on every path. Unlike a restore, no temporary file is deleted,
                // because default.bak is used in place.
                _sqlMaintenance.ChangeCmdShell(CMDSHELL_OFF);
                
                // 100% is reported even on failure, followed by a one-second pause.
                ReportProgress(100);
                Thread.Sleep(1000);
            }
        }
        #endregion

        #region 進捗状態更新
        /// <summary>
        /// 進捗状態更新
        /// </summary>
        /// <param name="percent"></param>
        private void ReportProgress(int percent)
        {
            // Logs each step, then forwards it to the dialog with no user state.
            APLog.Print("DataBaseMaintenance.ReportProgress()", APLog.LogLevel.DEBUG, "進捗:" + percent);
            // _workProgressDialog is set only by one of the three public methods. It must be
            // called before DoWork fires.
            _workProgressDialog.ReportProgress(percent, null);
        }
        #endregion
    }
}
