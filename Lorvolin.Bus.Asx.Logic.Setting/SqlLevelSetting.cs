/*
 * Reads and rewrites, per operate level, which command categories are enabled in
 * T_MENABLE_COMMAND_INFO. GetLevelSettingExecTrans groups the query rows into a dictionary keyed
 * by level. Callers can read or replace that dictionary through LevelSettingDictionary.
 * UpdateLevelSettingExecTrans then writes it back by deleting each level's rows and inserting its
 * categories again. Both methods run their commands through the DBConnection they are given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

using DBConnection = Lorvolin.Bus.Asx.FW.DBConnectionLib.DBConnection;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	///     権限設定用の機能にアクセスするクラス。
	/// </summary>
	/// <remarks>
	///     権限設定にかかわる処理を制御します。
	///		権限レベルの取得を行います。
	/// </remarks>
	public class SqlLevelSetting : Component
	{
		#region メンバ変数の定義
		/// <summary>
		///     メンバ変数のコンポーネントコレクション
		/// </summary>
		private IContainer components;

		/// <summary>
		///     内部の SqlConnection オブジェクトを格納するプロパティ
		/// </summary>
		private SqlConnection sqlConnection;

		/// <summary>
		///     内部の SqlCommand オブジェクトを格納するプロパティ
		/// </summary>
		private SqlCommand sqlGetLevelSettingInfo;

		/// <summary>
		///     内部の SqlCommand オブジェクトを格納するプロパティ
		/// </summary>
		private SqlCommand sqlClearEnableCommandInfo;

		/// <summary>
		///     内部の SqlCommand オブジェクトを格納するプロパティ
		/// </summary>
		private SqlCommand sqlInsertEnableCommandInfo;

		/// <summary>
		///     権限レベルを格納するメンバ変数。
		/// </summary>
		/// <remarks>
		///     内部用の変数。
		/// </remarks>
		private Dictionary<int, LevelSettingModel> _levelSettingDictionary;
		#endregion

		#region メソッドの定義
		/// <summary>
		///     リソースをクリーンアップ
		/// </summary>
		/// <param name="disposing">
		///     true: マネージ、アンマネージの両方のリソースを開放
		///			false: アンマネージリソースのみ
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);

			// The connection and the commands are disposed only on explicit disposal, not when
			// called from a finalizer.
			if (disposing && sqlConnection != null)
				sqlConnection.Dispose();

			if (disposing && sqlGetLevelSettingInfo != null)
				sqlGetLevelSettingInfo.Dispose();

			if (disposing && sqlClearEnableCommandInfo != null)
				sqlClearEnableCommandInfo.Dispose();

			if (disposing && sqlInsertEnableCommandInfo != null)
				sqlInsertEnableCommandInfo.Dispose();
		}

		/// <summary>
		///     コンポーネント デザイナで作成したメソッド。このメソッドを削除または変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlLevelSetting));
			//
			// sqlConnection
			//
			sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = "Data Source=dbhost1.example\\AS100;Initial Catalog=ASDB;Persist Security Info=True;User ID=sa";
			sqlConnection.FireInfoMessageEventOnUserErrors = false;

			//
			// sqlGetLevelSettingInfo
			//
			sqlGetLevelSettingInfo = new SqlCommand();
			sqlGetLevelSettingInfo.CommandText = resources.GetString("sqlGetLevelSettingInfo.CommandText");
			sqlGetLevelSettingInfo.Connection = sqlConnection;

			//
			// sqlClearEnableCommandInfo
			//
			sqlClearEnableCommandInfo = new SqlCommand();
			sqlClearEnableCommandInfo.CommandText = "DELETE FROM T_MENABLE_COMMAND_INFO" + Environment.NewLine
													+ "WHERE           (OPERATE_LEVEL = @OPERATE_LEVEL)";
			sqlClearEnableCommandInfo.Connection = sqlConnection;
			sqlClearEnableCommandInfo.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@OPERATE_LEVEL", SqlDbType.Int, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OPERATE_LEVEL", DataRowVersion.Original, null)});

			//
			// sqlInsertEnableCommandInfo
			//
			sqlInsertEnableCommandInfo = new SqlCommand();
			sqlInsertEnableCommandInfo.CommandText = "INSERT INTO T_MENABLE_COMMAND_INFO" + Environment.NewLine +
													 "                      (OPERATE_LEVEL, COMMAND_CATEGORY_NAME)" + Environment.NewLine +
													 "VALUES         (@OPERATE_LEVEL,@COMMAND_CATEGORY_NAME)";
			sqlInsertEnableCommandInfo.Connection = sqlConnection;
			sqlInsertEnableCommandInfo.Parameters.AddRange(new SqlParameter[] {
				new SqlParameter("@OPERATE_LEVEL", SqlDbType.Int, 4, "OPERATE_LEVEL"),
				new SqlParameter("@COMMAND_CATEGORY_NAME", SqlDbType.NVarChar, 50, "COMMAND_CATEGORY_NAME")});
		}
		#endregion
		#region コンストラクタの定義


		/// <summary>
		///     SQL 権限設定用の機能にアクセスするクラスを初期化する。
		/// </summary>
		public SqlLevelSetting()
		{
			InitializeComponent();
		}


		/// <summary>
		///     指定した SQL 権限設定用の機能にアクセスするクラスを初期化する。
		/// </summary>
		/// <param name="container">SQL 権限設定用の機能にアクセスするクラスのコンテナ</param>
		public SqlLevelSetting(IContainer container)
		{
			// The null check comes before container.Add, so a failed call leaves nothing
			// registered.
			if (container == null) throw (new ArgumentNullException("container"));

			container.Add(this);
			InitializeComponent();
		}
		#endregion

		#region プロパティの定義
		/// <summary>
		///     権限レベルを指定、取得する。
		/// </summary>
		/// <remarks>
		///     内部でメンバ変数のアクセサを呼び出す。
		/// </remarks>
		/// <value>権限レベルごとの権限設定情報</value>
		public Dictionary<int, LevelSettingModel> LevelSettingDictionary
		{
			get { return _levelSettingDictionary; }
			set { _levelSettingDictionary = value; }
		}
		#endregion
		#region パブリックメソッドの定義
		/// <summary>
		///     権限レベル情報の取得を行う。
		/// </summary>
		/// <param name="dbConnect">
		///     [in]DbConnection。
		/// </param>
		public void GetLevelSettingExecTrans(DBConnection dbConnect)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlLevelSetting.GetLevelSettingExecTrans()");
			if (dbConnect == null) throw (new ArgumentNullException("dbConnect"));

			SqlDataReader mySqlDataReader = null;

			try
			{
				// The query command, whose text comes from the class resources, is taken from a
				// fresh instance rather than this one.
				SqlLevelSetting mySqlLevelSettingCommand = new SqlLevelSetting();
				SqlCommand args;

				//引数指定
				args = mySqlLevelSettingCommand.sqlGetLevelSettingInfo;

				//実行
				mySqlDataReader = dbConnect.ExecQuery(args);

				// The dictionary is replaced on every call, so a query with no rows leaves an
				// empty dictionary, not null and not the previous contents.
				_levelSettingDictionary = new Dictionary<int, LevelSettingModel>();
				// データベース内の実データを取得
				if (mySqlDataReader.HasRows == true)
				{
					LevelSettingModel myLocalMode = new LevelSettingModel();
					// The value -1 means no row has been read yet, which keeps the first row from
					// flushing an empty model.
					int operateLevelTmp = -1;
					string operateLevelNameTmp = "";
					int operateLevel = 0;
					string operateLevelName = "";

					// レコードを取得
					while (mySqlDataReader.Read())
					{
						// 権限レベルを取得
						operateLevel = Convert.ToInt32(mySqlDataReader["OPERATE_LEVEL"]);
						operateLevelName = Convert.ToString(mySqlDataReader["OPERATE_LEVEL_NAME"]);

						// A change of level flushes the finished group. For rows
						// (1,A),(1,B),(2,C), the third row adds level 1 with [A,B] and starts a
						// new model holding C. Rows of one level must be consecutive: a level that
						// shows up again later would be added twice, and Dictionary.Add throws
						// ArgumentException.
						if ((operateLevelTmp != operateLevel) && (operateLevelTmp != -1))
						{
							myLocalMode.OperatorLevel = operateLevelTmp;
							myLocalMode.OperatorLevelName = operateLevelNameTmp;
							_levelSettingDictionary.Add(myLocalMode.OperatorLevel, myLocalMode);

							myLocalMode = new LevelSettingModel();
						}
						string categoryName = "";
						// A null or DBNull category converts to an empty string and is skipped.
						// Such a level still gets an entry, with an empty collection.
						categoryName = Convert.ToString(mySqlDataReader["COMMAND_CATEGORY_NAME"]);
						// カテゴリーが存在すればリストに追加
						if (!String.IsNullOrEmpty(categoryName))
						{
							myLocalMode.CategoryCollection.Add(categoryName);
						}
						operateLevelTmp = operateLevel;
						operateLevelNameTmp = operateLevelName;
					}

					// The last group is never followed by a level change, so it is added after the
					// loop ends.
					myLocalMode.OperatorLevel = operateLevelTmp;
					myLocalMode.OperatorLevelName = operateLevelNameTmp;
					_levelSettingDictionary.Add(myLocalMode.OperatorLevel, myLocalMode);
				}
			}
			finally
			{
				// The reader is closed even when a conversion or Add throws.
				if (mySqlDataReader != null)
					mySqlDataReader.Close();
			}
		}

		/// <summary>
		///     権限レベルの更新を行う。
		/// </summary>
		/// <param name="dbConnect">
		///     [in]DbConnection。
		/// </param>
		public void UpdateLevelSettingExecTrans(DBConnection dbConnect)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlLevelSetting.UpdateLevelSettingExecTrans()");

			// LevelSettingDictionary must be set first, either by GetLevelSettingExecTrans or by
			// the setter.
			foreach (int operarLevel in _levelSettingDictionary.Keys)
			{
				// Deleting before inserting makes the stored list replace the rows in the table,
				// not add to them. A level with an empty collection ends up with no rows at all.
				sqlClearEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = operarLevel;
				dbConnect.ExecCommand(sqlClearEnableCommandInfo);
				LevelSettingModel levelSetting = _levelSettingDictionary[operarLevel];
				foreach (string category in levelSetting.CategoryCollection)
				{
					// The same command object is reused for every insert, so both parameters are
					// set again on each pass.
					sqlInsertEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = operarLevel;
					sqlInsertEnableCommandInfo.Parameters["@COMMAND_CATEGORY_NAME"].Value = category;
					dbConnect.ExecCommand(sqlInsertEnableCommandInfo);
				}
			}
		}
		#endregion
	}
}
