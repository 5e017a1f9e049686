/*
 * Runs SQL Server maintenance for a settings database. It backs up and restores the database
 * through stored procedures, loads a stored registry-settings row into properties and updates
 * monitor counts from it, drops that table, checks a backup file's internal name against this
 * package, and switches xp_cmdshell. Callers set the path and setting properties, call a method,
 * then read Result, which holds a DBTypes.DBResult code or a procedure's return value. Import,
 * export and ChangeCmdShell open their own connection in the shared _conn field and close it in
 * finally. The other methods run on a DBConnection passed in by the caller. The SqlCommand objects
 * are built once in InitializeComponent and reused, so parameter values stay set between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Data.SqlClient;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// Instance fields carry inputs and results from one call to the next, and each self-connecting
	/// method replaces _conn, so an instance keeps state across calls.
	/// </summary>
	public class SqlMaintenance
		: Component
	{
		#region "変数定義"

		/// <summary>
		/// SQLタイムアウト時間
		/// </summary>
		private const int			TIME_OUT_NUM = 200;
		/// <summary>
		/// Import and export use this as CommandTimeout, which gives backup and restore
		/// Int32.MaxValue seconds instead of the command's default.
		/// </summary>
		private const int			TIME_OUT_NUM_MAX = Int32.MaxValue;

		#region "オペレータ監視数、ライブ監視数使用挙動関連変数"

		/// <summary>
		/// レジストリから取得したフィールド数
		/// </summary>
		private const int			FIELD_COUNT_REGISTRY = 4;

		/// <summary>
		/// オペレータ監視数の最大値
		/// </summary>
		private const int			OPE_MONITOR_MAX = 16;

		/// <summary>
		/// ライブ監視数の最小値
		/// </summary>
		private const int			LIVE_MONITORE_MIN = 0;

		/// <summary>
		/// オペレータ監視数デフォルト値
		/// </summary>
		private const int			OPE_MONITOR_DEFAULT = 4;

		/// <summary>
		/// ライブ監視数デフォルト値
		/// </summary>
		private const int			LIVE_MONITORE_DEFAULT = 16;

		#endregion

		#region "バックアップフォーマット変更対応"
		/// <summary>
		/// E1用のバックアップバージョン値
		/// </summary>
		private const string BACKUP_LINEUP_VALUE_E1 = "10";

		/// <summary>
		/// E2用のバックアップバージョン値
		/// </summary>
		private const string BACKUP_LINEUP_VALUE_E2 = "20";


		#endregion

		/// <summary>
		/// master db名
		/// </summary>
		private const string		MASTER_DB_NAME = "Master";

		/// <summary>
		/// default db名
		/// </summary>
		private const string		DEFAULT_DB_NAME = "Default";

		/// <summary>
		/// (I/F共通)フルパス(ファイルパス+ファイル名）
		/// </summary>
		private string				_filePath;

		/// <summary>
		/// (業務画面)上記、CSVファイルフルパス
		/// </summary>
		private string				_csvFilePath;

		/// <summary>
		/// (業務画面)上記、XMLファイルフルパス
		/// </summary>
		private string				_xmlFilePath;

		/// <summary>
		/// 言語設定値（日、英...）
		/// </summary>
		private string				_languageValue;

		/// <summary>
		/// 日時フォーマット設定値（西暦、和暦）
		/// </summary>
		private int					_dateFormatValue;

		/// <summary>
		/// 時刻フォーマット設定値（24、12）
		/// </summary>
		private int					_hourFormatValue;

		/// <summary>
		/// 処理結果
		/// </summary>
		private int					_result;

		/// <summary>
		/// SQL接続
		/// </summary>
		private SqlConnection			_conn;

		/// <summary>
		/// SQLSERVERのデータファイルのパスのディレクトリ
		/// </summary>
		private string				_datafilePath;

		/// <summary>
		/// バックアップ内部名称
		/// </summary>
		private string				_backUpName;

		/// <summary>
		/// 実行区分
		/// </summary>
		private string				_backupExeDistinction;

		/// <summary>
		/// ＤＢバージョン
		/// </summary>
		private string				_backupDbVersion;

		/// <summary>
		/// ログ件数
		/// </summary>
		private int					_logCount;

		/// <summary>
		/// 実行区分
		/// </summary>
		private string				_exeDistinction;

		/// <summary>
		/// ＤＢバージョン
		/// </summary>
		private string				_dbVersion;

		/// <summary>
		/// 表示色
		/// </summary>
		private int					_colorType;

		/// <summary>
		/// ＳＱＬビルドバッチファイルパス
		/// </summary>
		private string				_BackupCommandFilePath;

		/// <summary>
		/// 音声ライブ再生設定値
		/// </summary>
		private int					_audioLivePlay;

		/// <summary>
		/// オペレータ監視数
		/// </summary>
		private int					_opeMonitorMax;

		/// <summary>
		/// 最大ライブ監視数
		/// </summary>
		private int					_liveMonitorMax;

		/// <summary>
		/// HD300リフレッシュレート
		/// </summary>
		private int					_HD300RefreshRate;

		/// <summary>
		/// ライブRT416のパスワード
		/// </summary>
		private string				_liveRt416Password;

		/// <summary>
		/// 操作許可時の起動時モニター画面設定値
		/// </summary>
		private int					_opeStartMonitor;

		#endregion

		#region 変数定義終了

		/// <summary>
		/// フォルダパスプロパティ
		/// </summary>
		public string FilePath
		{
			get
			{
				// Import and export send this as the backup file path, and GetBackUpName reads the
				// backup's internal name from the same file.
				return	_filePath;
			}
			set
			{
				_filePath = value;
			}
		}

		/// <summary>
		/// フォルダパスプロパティ
		/// </summary>
		public string DataFilePath
		{
			get
			{
				return	_datafilePath;
			}
			set
			{
				_datafilePath = value;
			}
		}

		/// <summary>
		/// CSVフォルダパスプロパティ
		/// </summary>
		public string CsvFilePath
		{
			get
			{
				return	_csvFilePath;
			}
			set
			{
				_csvFilePath = value;
			}
		}

		/// <summary>
		/// XMLフォルダパスプロパティ
		/// </summary>
		public string XmlFilePath
		{
			get
			{
				return	_xmlFilePath;
			}
			set
			{
				_xmlFilePath = value;
			}
		}

		/// <summary>
		/// 言語設定値プロパティ
		/// </summary>
		public string LanguageValue
		{
			get
			{
				return	_languageValue;
			}
			set
			{
				_languageValue = value;
			}
		}

		/// <summary>
		/// 日時フォーマット設定値プロパティ
		/// </summary>
		public int DateFormatValue
		{
			get
			{
				return	_dateFormatValue;
			}
			set
			{
				_dateFormatValue = value;
			}
		}

		/// <summary>
		/// 時刻フォーマット設定値プロパティ
		/// </summary>
		public int HourFormatValue
		{
			get
			{
				return	_hourFormatValue;
			}
			set
			{
				_hourFormatValue = value;
			}
		}

		/// <summary>
		/// 実行区分プロパティ
		/// </summary>
		public string ExeDistinction
		{
			get
			{
				return	_exeDistinction;
			}
			set
			{
				_exeDistinction = value;
			}
		}

		/// <summary>
		/// DBバージョンプロパティ
		/// </summary>
		public string DBVersion
		{
			get
			{
				return	_dbVersion;
			}
			set
			{
				_dbVersion = value;
			}
		}

		/// <summary>
		/// ログ件数プロパティ
		/// </summary>
		public int LogCount
		{
			get
			{
				return	_logCount;
			}
			set
			{
				_logCount = value;
			}
		}

		/// <summary>
		/// 処理結果
		/// </summary>
		public int Result
		{
			get
			{
				// Holds a DBTypes.DBResult value cast to int, or the integer a stored procedure
				// returned through its @result parameter.
				return	_result;
			}
			set
			{
				_result = value;
			}
		}

		/// <summary>
		/// 表示色
		/// </summary>
		public int ColorType
		{
			get
			{
				return	_colorType;
			}
			set
			{
				_colorType = value;
			}
		}

		/// <summary>
		/// バックアップDBのDBバージョンプロパティ
		/// </summary>
		public string BackupDBVersion
		{
			get
			{
				// Set only by SplitBackUpName, so it stays null until
				// CheckVersionAgreementExecTrans has parsed a well-formed backup name.
				return	_backupDbVersion;
			}
		}

		/// <summary>
		/// バックアップDBの実行区分プロパティ
		/// </summary>
		public string BackupExeDistinction
		{
			get
			{
				return	_backupExeDistinction;
			}
		}

		/// <summary>
		/// ＳＱＬビルドバッチファイルパス
		/// </summary>
		public string BackupCommandFilePath
		{
			get
			{
				return	_BackupCommandFilePath;
			}
			set
			{
				_BackupCommandFilePath = value;
			}
		}

		/// <summary>
		/// 音声ライブ再生設定値
		/// </summary>
		public int AudioLivePlay
		{
			get
			{
				return	_audioLivePlay;
			}
			set
			{
				_audioLivePlay = value;
			}
		}

		/// <summary>
		/// オペレーター監視数
		/// </summary>
		public int OpeMonitorMax
		{
			get
			{
				return _opeMonitorMax;
			}
			set
			{
				_opeMonitorMax = value;
			}
		}

		/// <summary>
		/// ライブ監視数
		/// </summary>
		public int LiveMonitorMax
		{
			get
			{
				return _liveMonitorMax;
			}
			set
			{
				_liveMonitorMax = value;
			}
		}


		/// <summary>
		/// HD300リフレッシュレート
		/// </summary>
		public int HD300RefreshRate
		{
			get
			{
				return	_HD300RefreshRate;
			}
			set
			{
				_HD300RefreshRate = value;
			}
		}

		/// <summary>
		/// ライブRT416のパスワード
		/// </summary>
		public string LiveRt416Password
		{
			get
			{
				return _liveRt416Password;
			}
			set
			{
				_liveRt416Password = value;
			}
		}

		/// <summary>
		/// 操作許可時の起動時モニター画面設定値
		/// </summary>
		public int OpeStartMonitor
		{
			get
			{
				return _opeStartMonitor;
			}
			set
			{
				_opeStartMonitor = value;
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SqlMaintenance()
		{
			// Must run before any other method, because every method reads command objects that
			// are created only here.
			InitializeComponent();
		}


		/// <summary>
		/// データインポートの実行
		/// </summary>
		public void ImportDBData()
		{
			APLog.Print( APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.ImportDbDataExecTrans()" );

			SqlDataReader objSqlDR = null;
			// Result starts as ExceptionError so that a non-SQL exception escaping this method
			// still leaves a failure code behind.
			Result = (int)DBTypes.DBResult.ExceptionError;

			try
			{
				SqlCommand objSCmd = spDataImport;
				// DataFilePath goes to the restore procedure as @DataBasePath, the SQL Server
				// data-file directory, next to the backup file path.
				objSCmd.Parameters["@filePath"].Value = FilePath;
				objSCmd.Parameters["@DataBasePath"].Value = DataFilePath;

				try
				{
					// Restore connects through the MASTER_DB_NAME connection string, while export
					// and ChangeCmdShell use DEFAULT_DB_NAME.
					string connString = DBConnection.GetConnectionString(MASTER_DB_NAME);

					_conn = new SqlConnection(connString);
					if (_conn == null)
					{
						throw new ArgumentNullException("_conn");
					}
					_conn.Open();

					objSCmd.Connection = _conn;
					objSCmd.CommandTimeout = TIME_OUT_NUM_MAX;

					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Verbose, DBConnection.GetApLogString(objSCmd) );
					objSqlDR = objSCmd.ExecuteReader();
					// The reader is closed at once because ADO.NET fills ReturnValue and Output
					// parameters only after the reader is closed. Reading @result before this
					// point would not give the procedure's status.
					objSqlDR.Close();
					Result = (int)objSCmd.Parameters["@result"].Value;
				}
				catch (SqlException ex)
				{
					StringBuilder			messageText = new StringBuilder();

					messageText.Append(ex.ToString());

					for (int i = 0; i < ex.Errors.Count; i++)
					{
						messageText.Append("|").Append(ex.Errors[i].ToString());
					}

					// Each SqlError is appended after a "|" separator. The exception is not
					// rethrown, so the caller learns of the failure only through Result being
					// DBConnectError.
					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Error, messageText.ToString() );

					Result = (int)DBTypes.DBResult.DBConnectError;
				}
				catch
				{
					// Exceptions other than SqlException pass through unchanged, leaving Result as
					// ExceptionError.
					throw;
				}
				finally
				{
					// Closes the connection on success and on every failure path. _conn keeps the
					// closed object afterwards.
					if (_conn != null)
					{
						_conn.Close();
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				// Catches the case where an exception struck between ExecuteReader and the Close
				// call above.
				if (objSqlDR != null && !objSqlDR.IsClosed)
				{
					objSqlDR.Close();
				}
			}
		}


		/// <summary>
		/// データエクスポートの実行
		/// </summary>
		public void ExportDBData()
		{
			APLog.Print( APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.ExportDbDataExecTrans()" );

			SqlDataReader objSqlDR = null;
			// Same pattern as ImportDBData: a failure code first, then the procedure's return
			// value on success.
			Result = (int)DBTypes.DBResult.ExceptionError;

			try
			{
				SqlCommand objSCmd = spDataExport;
				objSCmd.Parameters["@filePath"].Value = FilePath;
				objSCmd.Parameters["@languageValue"].Value = LanguageValue;
				objSCmd.Parameters["@datetimeFormatValue"].Value = DateFormatValue;
				objSCmd.Parameters["@hourFormatValue"].Value = HourFormatValue;
				// Joins the two parts with a dash, for example "10" and "2.0" give "10-2.0". This
				// is the two-part form that SplitBackUpName later splits on '-'.
				objSCmd.Parameters["@version"].Value = ExeDistinction + "-" + DBVersion;
				objSCmd.Parameters["@colorType"].Value = ColorType;
				objSCmd.Parameters["@audioLivePlay"].Value = AudioLivePlay;
				objSCmd.Parameters["@hdRefreshRate"].Value = HD300RefreshRate;
				objSCmd.Parameters["@liveRt416Password"].Value = LiveRt416Password;
				objSCmd.Parameters["@opeStartMonitor"].Value = OpeStartMonitor;

				try
				{
					// Unlike restore, backup connects through the DEFAULT_DB_NAME connection
					// string.
					string connString = DBConnection.GetConnectionString(DEFAULT_DB_NAME);

					_conn = new SqlConnection(connString);
					if (_conn == null)
					{
						throw new ArgumentNullException("_conn");
					}
					_conn.Open();

					objSCmd.Connection = _conn;
					objSCmd.CommandTimeout = TIME_OUT_NUM_MAX;

					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Verbose, DBConnection.GetApLogString(objSCmd) );
					objSqlDR = objSCmd.ExecuteReader();
					objSqlDR.Close();
					Result = (int)objSCmd.Parameters["@result"].Value;
				}
				catch (SqlException ex)
				{
					StringBuilder			messageText = new StringBuilder();

					messageText.Append(ex.ToString());

					for (int i = 0; i < ex.Errors.Count; i++)
					{
						messageText.Append("|").Append(ex.Errors[i].ToString());
					}

					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Error, messageText.ToString() );

					Result = (int)DBTypes.DBResult.DBConnectError;
				}
				catch
				{
					throw;
				}
				finally
				{
					if (_conn != null)
					{
						_conn.Close();
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				if (objSqlDR != null && !objSqlDR.IsClosed)
				{
					objSqlDR.Close();
				}
			}
		}


		/// <summary>
		/// レジストリ設定を取得
		/// </summary>
		public void GetRegistrySettingExecTrans(DBConnection connection)
		{
			APLog.Print( APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.GetRegistrySettingExecTrans()" );

			// Fails fast on a missing connection, before Result is touched, so Result keeps its
			// previous value.
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			Result = (int)DBTypes.DBResult.ExceptionError;

			try
			{
				SqlCommand objSCmd = sqlGetRegistrySetting;
				// The query selects every column of T_TREGISTRY_SETTING, and the columns are read
				// by name below.
				SqlDataReader objSqlDR = connection.ExecQuery(objSCmd);

				try
				{
					// Only the first row is used. An empty table gives DataGetError and changes no
					// property.
					if (objSqlDR.Read())
					{
						LanguageValue	= objSqlDR["LANGUAGE"].ToString();
						// Each column is turned into a string and then parsed. A NULL value
						// becomes "", and Convert.ToInt32("") throws FormatException, which the
						// general catch logs as DataGetError and rethrows.
						DateFormatValue	= Convert.ToInt32(objSqlDR["DATE_FORMAT"].ToString());
						HourFormatValue	= Convert.ToInt32(objSqlDR["HOUR_FORMAT"].ToString());
						ColorType		= Convert.ToInt32(objSqlDR["COLOR_TYPE"].ToString());
						AudioLivePlay	= Convert.ToInt32(objSqlDR["AUDIO_LIVE_PLAY"].ToString());

						HD300RefreshRate = Convert.ToInt32(objSqlDR["HD300_REFRESH_RATE"].ToString());

						LiveRt416Password = objSqlDR["LIVE_RT416_PASSWORD"].ToString();

						OpeStartMonitor = Convert.ToInt32(objSqlDR["OPE_START_MONITOR"].ToString());


						// These two columns may be NULL. NULL leaves the count at 0, and 0 later
						// means the value is absent.
						int monitorOpeMax = 0;
						if (objSqlDR["OPE_MONITOR_MAX"] != System.DBNull.Value)
						{
							monitorOpeMax = Convert.ToInt32(objSqlDR["OPE_MONITOR_MAX"].ToString());
						}
						int monitorLiveMax = 0;
						if (objSqlDR["LIVE_MONITOR_MAX"] != System.DBNull.Value)
						{
							monitorLiveMax = Convert.ToInt32(objSqlDR["LIVE_MONITOR_MAX"].ToString());
						}

						// Closed on the success path before the settings classes run, so the
						// finally block only has work to do after an exception.
						objSqlDR.Close();

						SystemSetting systemSetting = new SystemSetting();
						SystemSettingModel systemSettingModel;
						systemSetting.GetSystemSetting( out systemSettingModel );
						// When MonitorUseFlag is false, the default counts are written before any
						// stored counts.
						bool monitorUseFlag = systemSettingModel.MonitorUseFlag;


						MaxMonitorSetting maxMonitorSetting = new MaxMonitorSetting();
						MaxMonitorSettingModel maxMonitorSettingModel = new MaxMonitorSettingModel();

						//監視数使用フラグが無効の場合、監視数をデフォルト値に更新
						if( ! monitorUseFlag )
						{
							//監視数をデフォルト値に更新
							maxMonitorSettingModel.OpeMonitorMax = OPE_MONITOR_DEFAULT;
							// Written as defaults 4 and 16. If stored counts follow below, they
							// overwrite these in the same call.
							maxMonitorSettingModel.LiveMonitorMax = LIVE_MONITORE_DEFAULT;
							maxMonitorSetting.UpdateMaxMonitorSetting(maxMonitorSettingModel);

							//監視数使用フラグを更新
							maxMonitorSetting.UpdateMonitorUseFlg();
						}

						//監視数が取得できた場合のみ更新
						if (!monitorOpeMax.Equals(0) && !monitorLiveMax.Equals(0))
						{

							//監視数記録用モデルに値を格納
							maxMonitorSettingModel.OpeMonitorMax = monitorOpeMax;
							// The if above needs both counts nonzero, so OPE 8 with a NULL LIVE
							// writes neither. On LINEUP_E2 the live count is stored as 0 whatever
							// the row holds. For example, OPE 8 and LIVE 12 are saved as 8 and 0
							// on E2, and as 8 and 12 elsewhere.
							if( ! ConstantManager.Lineup.Equals( ConstantManager.LineupValue.LINEUP_E2 ) )
							{
								maxMonitorSettingModel.LiveMonitorMax = monitorLiveMax;
							}
							else
							{
								maxMonitorSettingModel.LiveMonitorMax = 0;
							}

							maxMonitorSetting.UpdateMaxMonitorSetting(maxMonitorSettingModel);
						}
						// Success is reported even when neither monitor update ran.
						Result = (int)DBTypes.DBResult.Success;
					}
					else
					{
						Result = (int)DBTypes.DBResult.DataGetError;
					}
				}
				catch (SqlException ex)
				{
					StringBuilder			messageText = new StringBuilder();

					messageText.Append(ex.ToString());

					for (int i = 0; i < ex.Errors.Count; i++)
					{
						messageText.Append("|").Append(ex.Errors[i].ToString());
					}

					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Error, messageText.ToString() );

					Result = (int)DBTypes.DBResult.DataGetError;
					// The caller gets both DataGetError in Result and the rethrown exception.
					throw;
				}
				catch (Exception ex)
				{
					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Error, ex.ToString() );

					Result = (int)DBTypes.DBResult.DataGetError;

					throw;
				}
				finally
				{
					// Closes the reader only when an exception left it open. On the normal path it
					// was already closed after its columns were read.
					if ( ! objSqlDR.IsClosed)
					{
						objSqlDR.Close();
					}
				}
			}
			catch
			{
				throw;
			}
		}


		/// <summary>
		/// レジストリ設定削除
		/// </summary>
		public void DropRegistryTableExecTrans( DBConnection connection )
		{
			APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.DropRegistryTableExecTrans()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			SqlDataReader objSqlDR = null;

			try
			{
				// The procedure's @result is never read and Result is left unchanged. Any failure
				// is logged and rethrown.
				SqlCommand objSCmd = spDropRegistryTable;
				objSqlDR = connection.ExecQuery(objSCmd);
				objSqlDR.Close();
			}
			catch (Exception ex)
			{
				APLog.Print(APLog.TRACE, APLog.LogLevel.Error, ex.ToString());
				throw;
			}
			finally
			{
				if (objSqlDR != null && !objSqlDR.IsClosed)
				{
					objSqlDR.Close();
				}
			}
		}

		/// <summary>
		/// 取得対象のバックアップと現在のパッケージのLineup種別の一致確認・バックアップのE2判定・バージョンの一致確認
		/// </summary>
		public void CheckVersionAgreementExecTrans(DBConnection connection)
		{
			APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.GetVersionInfoExecTrans()");

			//バックアップのDB内部名称を"_backUpName"に格納
			GetBackUpName(connection, out _backUpName);
			// The lineup versions "10" and "20" form the set of backup version values that may
			// differ between this package and the backup.
			Collection<string> lineupFlags = new Collection<string>();
			lineupFlags.Add(BACKUP_LINEUP_VALUE_E1);
			lineupFlags.Add(BACKUP_LINEUP_VALUE_E2);

			//インポート処理中断条件
			//	自身とバックアップの実行区分が共にLineup値ではなく、
			//	かつ、両者の実行区分が一致していない場合
			if (SplitBackUpName(_backUpName))
			{
				// The backup fails only when the two values differ and at least one is outside
				// that set. Own "10" with backup "20" passes. Own "10" with backup "30" fails. Own
				// "30" with backup "30" passes.
				if (
						(
							(!lineupFlags.Contains(ExeDistinction)
							|| !lineupFlags.Contains(_backupExeDistinction))
						)
						&& (!_backupExeDistinction.Equals(ExeDistinction))
					)
				{
					Result = (int)DBTypes.DBResult.BackupFileInvalid;
					return;
				}
			}
			else
			{
				// A name without exactly one dash, or an empty name, is rejected without comparing
				// versions.
				Result = (int)DBTypes.DBResult.BackupFileInvalid;
				return;
			}

			// Versions are compared as numbers, not as strings. The backup passes only when the
			// installed DBVersion is at or above it. For example, installed "2.1" against backup
			// "2.0" gives Success, and installed "6.0" against backup "10.0" gives BackupFileInvalid.
			if (Convert.ToDecimal(DBVersion) >= Convert.ToDecimal(_backupDbVersion))
			{
				// A version that Convert.ToDecimal cannot parse, such as "2.0.1", throws
				// FormatException before this point and leaves Result at its earlier value.
				Result = (int)DBTypes.DBResult.Success;
				return;
			}
			else
			{
				Result = (int)DBTypes.DBResult.BackupFileInvalid;
			}

		}

		/// <summary>
		/// xp_cmdshellの有効状態を変更
		/// </summary>
		public void ChangeCmdShell(int stateFlag)
		{
			APLog.Print( APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.ChangeXpCmdShell()" );

			SqlDataReader objSqlDR = null;
			// This method starts from a failure code like the others, but it never throws. Its
			// outer catch logs the exception and keeps the code.
			Result = (int)DBTypes.DBResult.ExceptionError;

			try
			{
				SqlCommand sqlCmd = spXpCmdShell;
				// The flag goes to SP_XpCmdShellStateChange unchanged. Its meaning is defined by
				// the procedure.
				sqlCmd.Parameters["@stateFlag"].Value = stateFlag;

				try
				{
					string connString = DBConnection.GetConnectionString(DEFAULT_DB_NAME);
					_conn = new SqlConnection(connString);
					if (_conn == null)
					{
						throw new ArgumentNullException("_conn");
					}
					_conn.Open();
					// No CommandTimeout is set here, so this command keeps its default timeout,
					// unlike import and export.
					sqlCmd.Connection = _conn;

					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Verbose, DBConnection.GetApLogString(sqlCmd) );
					objSqlDR = sqlCmd.ExecuteReader();
					objSqlDR.Close();
					Result = (int)sqlCmd.Parameters["@result"].Value;
				}
				catch (SqlException ex)
				{
					StringBuilder			messageText = new StringBuilder();

					messageText.Append(ex.ToString());

					for (int i = 0; i < ex.Errors.Count; i++)
					{
						messageText.Append("|").Append(ex.Errors[i].ToString());
					}

					APLog.Print( APLog.SQLTRACE, APLog.LogLevel.Error, messageText.ToString() );

					// SQL errors give DBConnectError. Other errors are rethrown to the outer catch
					// below, which logs them and leaves Result as ExceptionError.
					Result = (int)DBTypes.DBResult.DBConnectError;
				}
				catch
				{
					throw;
				}
				finally
				{
					if (_conn != null)
					{
						_conn.Close();
					}
				}
			}
			catch (Exception e)
			{
				// The exception is not rethrown. Callers must check Result to find out whether the
				// state changed.
				APLog.Print(APLog.TRACE, APLog.LogLevel.Error, e.ToString());
			}
			finally
			{
				if (objSqlDR != null && !objSqlDR.IsClosed)
				{
					objSqlDR.Close();
				}
			}
		}

		#region プライベートメソッド

		/// <summary>
		/// データファイルから内部名称を取得
		/// </summary>
		private void GetBackUpName(DBConnection connection, out string backUpName)
		{
			APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "SqlMaintenance.GetBackUpName()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			SqlDataReader objSqlDR = null;
			int result = (int)DBTypes.DBResult.ExceptionError;
			// The out value is set first so that it holds "" on every exit path, including thrown
			// ones.
			backUpName = "";

			try
			{
				SqlCommand objSCmd = spGetBackUpVersion;
				objSCmd.Parameters["@filePath"].Value = FilePath;
				// @backUpName is an Output parameter. The procedure fills it, and it is read back
				// only when @result reports Success.
				objSCmd.Parameters["@backUpName"].Value = "";

				objSqlDR = connection.ExecQuery(objSCmd);
				// The reader is closed before reading @result, because ADO.NET fills Output and
				// ReturnValue parameters only after the reader is closed.
				objSqlDR.Close();
				result = (int)objSCmd.Parameters["@result"].Value;

				if (result == (int)DBTypes.DBResult.Success)
				{
					backUpName = objSCmd.Parameters["@backUpName"].Value.ToString();
				}
				else
				{
					// A non-Success status becomes an ArgumentException. The catch-all below
					// rethrows it, so CheckVersionAgreementExecTrans stops without setting Result.
					throw new ArgumentException("バックアップファイル内部名称が取得できません");
				}
			}
			catch (SqlException ex)
			{
				StringBuilder messageText = new StringBuilder();

				// エラーメッセージの作成
				messageText.Append(ex.Message);

				// This log uses ex.Message rather than ex.ToString, so no stack trace is written,
				// unlike the public methods.
				for (int i = 0; i < ex.Errors.Count; i++)
				{
					messageText.Append("|").Append(ex.Errors[i].ToString());
				}

				APLog.Print(APLog.SQLTRACE, APLog.LogLevel.Error, messageText.ToString());
				throw;
			}
			catch
			{
				throw;
			}
			finally
			{
				if (objSqlDR != null && !objSqlDR.IsClosed)
				{
					objSqlDR.Close();
				}
			}
		}

		/// <summary>
		/// バックアップ内部名称を分割し、実行区分、バージョンを取得
		/// </summary>
		private bool SplitBackUpName(string targetString)
		{
			APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "SplitBackUpName()");

			try
			{
				// "10-2.0" splits into "10" and "2.0" and returns true. "10-2.0-1" gives three
				// parts and "" gives one, so both return false. A null name throws inside the try
				// and also returns false.
				string[] splitString = targetString.Split('-');

				if (splitString.Length != 2)
				{
					return false;
				}

				// Both fields are assigned only on success. A failed split leaves the values from
				// any earlier parse in place.
				_backupExeDistinction = splitString[0];
				_backupDbVersion = splitString[1];
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// コマンド権限情報に音声カテゴリを登録する
		/// </summary>
		private void UpdateCommandInfo(DBConnection connection)
		{
			APLog.Print(APLog.TRACE, APLog.LogLevel.Debug, "UpdateCommandInfo()");
			try
			{
				SqlCommand objSCmd = sqlUpdateCommandInfo;
				// Runs the same INSERT four times, for operate levels 1, 2, 3 and 4, and each run
				// adds an 'audio' category row. Only SqlException is logged here before it is
				// rethrown.
				for (int i = 1; i < 5; i++)
				{
					objSCmd.Parameters["@commandLevel"].Value = i;
					connection.ExecCommand(objSCmd);
				}
			}
			catch (SqlException ex)
			{
				StringBuilder messageText = new StringBuilder();

				// エラーメッセージの作成
				messageText.Append(ex.Message);

				for (int i = 0; i < ex.Errors.Count; i++)
				{
					messageText.Append("|").Append(ex.Errors[i].ToString());
				}

				APLog.Print(APLog.SQLTRACE, APLog.LogLevel.Error, messageText.ToString());
				throw;
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// These command objects are created and configured once in InitializeComponent. The
		/// methods only fill parameter values and attach connections.
		/// </summary>
		private System.Data.SqlClient.SqlCommand spDataExport;
		private System.Data.SqlClient.SqlCommand spLogExport;
		private System.Data.SqlClient.SqlCommand spDataImport;
		private System.Data.SqlClient.SqlCommand spLogImport;
		private System.Data.SqlClient.SqlCommand sqlGetRegistrySetting;
		private System.Data.SqlClient.SqlCommand spDropRegistryTable;
		private System.Data.SqlClient.SqlCommand spTruncateLogInfo;
		private System.Data.SqlClient.SqlCommand spGetBackUpVersion;
		private System.Data.SqlClient.SqlCommand spXpCmdShell;
		private System.Data.SqlClient.SqlCommand sqlGetLogInfoCount;
		private System.Data.SqlClient.SqlCommand sqlGetVersionInfo;
		private System.Data.SqlClient.SqlConnection sqlConnection4;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommandInfo;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlMaintenance));
			this.spDataExport = new System.Data.SqlClient.SqlCommand();
			this.spLogExport = new System.Data.SqlClient.SqlCommand();
			this.spDataImport = new System.Data.SqlClient.SqlCommand();
			this.spLogImport = new System.Data.SqlClient.SqlCommand();
			this.sqlGetRegistrySetting = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection4 = new System.Data.SqlClient.SqlConnection();
			this.spDropRegistryTable = new System.Data.SqlClient.SqlCommand();
			this.spTruncateLogInfo = new System.Data.SqlClient.SqlCommand();
			this.spGetBackUpVersion = new System.Data.SqlClient.SqlCommand();
			this.spXpCmdShell = new System.Data.SqlClient.SqlCommand();
			this.sqlGetLogInfoCount = new System.Data.SqlClient.SqlCommand();
			this.sqlGetVersionInfo = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommandInfo = new System.Data.SqlClient.SqlCommand();
			//
			// spDataExport
			//
			this.spDataExport.CommandText = "SP_BackUpDataBase";
			this.spDataExport.CommandType = System.Data.CommandType.StoredProcedure;
			this.spDataExport.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@filePath", System.Data.SqlDbType.NVarChar, 500),
            new System.Data.SqlClient.SqlParameter("@languageValue", System.Data.SqlDbType.NVarChar, 100),
            new System.Data.SqlClient.SqlParameter("@datetimeFormatValue", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@hourFormatValue", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@version", System.Data.SqlDbType.VarChar, 128),
            new System.Data.SqlClient.SqlParameter("@colorType", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@audioLivePlay", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@hdRefreshRate", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@liveRt416Password", System.Data.SqlDbType.NVarChar, 255),
            new System.Data.SqlClient.SqlParameter("@opeStartMonitor", System.Data.SqlDbType.Int)});
			//
			// spLogExport
			//
			this.spLogExport.CommandText = "SP_LogInfoExport";
			this.spLogExport.CommandType = System.Data.CommandType.StoredProcedure;
			this.spLogExport.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@csvFilePath", System.Data.SqlDbType.NVarChar, 1000),
            new System.Data.SqlClient.SqlParameter("@xmlFilePath", System.Data.SqlDbType.NVarChar, 1000),
            new System.Data.SqlClient.SqlParameter("@connectionString", System.Data.SqlDbType.NVarChar, 1000),
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@bcpFilePath", System.Data.SqlDbType.NVarChar, 1000)});
			//
			// spDataImport
			//
			this.spDataImport.CommandText = "SP_RestorDataBase";
			this.spDataImport.CommandType = System.Data.CommandType.StoredProcedure;
			this.spDataImport.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@filePath", System.Data.SqlDbType.NVarChar, 500),
            new System.Data.SqlClient.SqlParameter("@DataBasePath", System.Data.SqlDbType.NVarChar, 500),
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
			//
			// spLogImport
			//
			this.spLogImport.CommandText = "SP_LogInfoImport";
			this.spLogImport.CommandType = System.Data.CommandType.StoredProcedure;
			this.spLogImport.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@csvFilePath", System.Data.SqlDbType.NVarChar, 1000),
            new System.Data.SqlClient.SqlParameter("@xmlFilePath", System.Data.SqlDbType.NVarChar, 1000),
            new System.Data.SqlClient.SqlParameter("@connectionString", System.Data.SqlDbType.NVarChar, 1000),
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@bcpFilePath", System.Data.SqlDbType.NVarChar, 1000)});
			//
			// sqlGetRegistrySetting
			//
			this.sqlGetRegistrySetting.CommandText = "SELECT          T_TREGISTRY_SETTING.*\r\nFROM            T_TREGISTRY_SETTING";
			this.sqlGetRegistrySetting.Connection = this.sqlConnection4;
			//
			// sqlConnection4
			//
			this.sqlConnection4.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID" +
				"=sa";
			this.sqlConnection4.FireInfoMessageEventOnUserErrors = false;
			//
			// spDropRegistryTable
			//
			this.spDropRegistryTable.CommandText = "SP_DropRegistryTable";
			this.spDropRegistryTable.CommandType = System.Data.CommandType.StoredProcedure;
			this.spDropRegistryTable.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
			//
			// spTruncateLogInfo
			//
			this.spTruncateLogInfo.CommandText = "SP_LogInfoTruncate";
			this.spTruncateLogInfo.CommandType = System.Data.CommandType.StoredProcedure;
			this.spTruncateLogInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
			//
			// spGetBackUpVersion
			//
			this.spGetBackUpVersion.CommandText = "SP_GetBackUpVersion";
			this.spGetBackUpVersion.CommandType = System.Data.CommandType.StoredProcedure;
			this.spGetBackUpVersion.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@filePath", System.Data.SqlDbType.NVarChar, 500),
            new System.Data.SqlClient.SqlParameter("@backUpName", System.Data.SqlDbType.VarChar, 128, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
			//
			// spXpCmdShell
			//
			this.spXpCmdShell.CommandText = "SP_XpCmdShellStateChange";
			this.spXpCmdShell.CommandType = System.Data.CommandType.StoredProcedure;
			this.spXpCmdShell.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@stateFlag", System.Data.SqlDbType.Int),
            new System.Data.SqlClient.SqlParameter("@result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
			//
			// sqlGetLogInfoCount
			//
			this.sqlGetLogInfoCount.CommandText = "SELECT          COUNT(*) AS COUNT\r\nFROM            T_TLOG_INFO";
			//
			// sqlGetVersionInfo
			//
			this.sqlGetVersionInfo.CommandText = resources.GetString("sqlGetVersionInfo.CommandText");
			this.sqlGetVersionInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@exeDistinction", System.Data.SqlDbType.NVarChar, 100, "EXE_DISTINCTION"),
            new System.Data.SqlClient.SqlParameter("@dbVersion", System.Data.SqlDbType.NVarChar, 100, "DB_VERSION")});
			//
			// sqlUpdateCommandInfo
			//
			this.sqlUpdateCommandInfo.CommandText = "INSERT INTO T_MENABLE_COMMAND_INFO\r\n                      (OPERATE_LEVEL, COMMAND_CAT" +
				"EGORY_NAME)\r\nVALUES         (@commandLevel, N\'audio\')";
			this.sqlUpdateCommandInfo.Connection = this.sqlConnection4;
			this.sqlUpdateCommandInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@commandLevel", System.Data.SqlDbType.Int, 4, "OPERATE_LEVEL")});
		}
	}
}
