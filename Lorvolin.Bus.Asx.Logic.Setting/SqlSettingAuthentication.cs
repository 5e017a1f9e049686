using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using DBConnection = Lorvolin.Bus.Asx.FW.DBConnectionLib.DBConnection;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	///     設定機能の認証処理クラス。
	/// </summary>
	/// <remarks>
	///     設定機能の認証処理を行います。
	/// </remarks>
	public class SqlSettingAuthentication : Component
	{
		#region メンバ変数の定義

		/// <summary>
		///     使用可能コマンドマスタの機能名を格納する定数
		/// </summary>
		private const string REFER_SETTING_STRING = "referSetting";

		/// <summary>
		///     内部の SqlConnection オブジェクトを格納するプロパティ
		/// </summary>
		private SqlConnection sqlConnection;

		/// <summary>
		///     内部の SqlCommand オブジェクトを格納するプロパティ
		/// </summary>
		private SqlCommand sqlAuthentication;

		/// <summary>
		///     ユーザＩＤを格納するメンバ変数。
		/// </summary>
		/// <remarks>
		///     内部用の変数。
		/// </remarks>
		private string _userId;

		/// <summary>
		///     パスワードを格納するメンバ変数。
		/// </summary>
		/// <remarks>
		///     内部用の変数。
		/// </remarks>
		private string _password;

		/// <summary>
		///     管理者フラグを格納するメンバ変数。
		/// </summary>
		/// <remarks>
		///     内部用の変数。
		/// </remarks>
		private bool _adminFlag;

		/// <summary>
		///     処理結果を格納するメンバ変数。
		/// </summary>
		/// <remarks>
		///     内部用の変数。
		/// </remarks>
		private int _result;

		#endregion

		#region コンストラクタの定義

		/// <summary>
		///     SqlClient 対応の設定機能の認証処理クラスを初期化する。
		/// </summary>
		public SqlSettingAuthentication()
		{
			InitializeComponent();
		}
		#endregion

		#region メソッドの定義
		/// <summary>
		///     コンポーネント デザイナで作成したメソッド。このメソッドを削除または変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlSettingAuthentication));
			//
			// sqlConnection
			//
			sqlConnection = new SqlConnection();
			sqlConnection.ConnectionString = "Data Source=dbhost1.example\\AS100;Initial Catalog=ASDB;User ID=sa";
			sqlConnection.FireInfoMessageEventOnUserErrors = false;

			// 
			// sqlAuthentication
			// 
			sqlAuthentication = new SqlCommand();
			sqlAuthentication.CommandText = resources.GetString("sqlAuthentication.CommandText");
			sqlAuthentication.Connection = sqlConnection;
			sqlAuthentication.Parameters.AddRange(new SqlParameter[]{
				new SqlParameter("@userId", SqlDbType.NVarChar, 14, "USER_ID"),
				new SqlParameter("@password", SqlDbType.NVarChar, 100, "PASSWORD"),
				new SqlParameter("@referSettingCommand", SqlDbType.NVarChar, 50)});
		}
		#endregion
		#region プロパティの定義
		/// <summary>
		///     ユーザＩＤを指定、取得する。
		/// </summary>
		/// <remarks>
		///     内部でメンバ変数のアクセサを呼び出す。
		/// </remarks>
		public string UserId
		{
			get { return _userId; }
			set { _userId = value; }
		}

		/// <summary>
		///     パスワードを指定、取得する。
		/// </summary>
		/// <remarks>
		///     内部でメンバ変数のアクセサを呼び出す。
		/// </remarks>
		public string Password
		{
			get { return _password; }
			set { _password = value; }
		}

		/// <summary>
		///     管理者フラグを指定、取得する。
		/// </summary>
		/// <remarks>
		///     内部でメンバ変数のアクセサを呼び出す。
		///		true：管理者、false：非管理者
		/// </remarks>
		public bool AdminFlag
		{
			get { return _adminFlag; }
			set { _adminFlag = value; }
		}

		/// <summary>
		///     処理結果を指定、取得する。
		/// </summary>
		/// <remarks>
		///     内部でメンバ変数のアクセサを呼び出す。
		///		0：認証ＯＫ、0以外：認証ＮＧ
		/// </remarks>
		public int Result
		{
			get { return _result; }
			set { _result = value; }
		}

		#endregion

		#region パブリックメソッドの定義

		/// <summary>
		///     認証を行う。
		/// </summary>
		/// <param name="dbConnect">
		///     [in]DbConnection。
		/// </param>
		public void SettingAuthenticationExecTrans(DBConnection dbConnect)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlSettingAuthentication.SettingAuthenticationExecTrans()");

			try
			{
				string ciphertext;
				// Only the converted ciphertext is sent as the password parameter, never the plain
				// text.
				DBCommon.StringToTDes(Password, out ciphertext);

				//引数指定
				SqlCommand args = sqlAuthentication;
				// The shared command keeps the values from the previous call, so all three
				// parameters are set again on every call.
				args.Parameters["@referSettingCommand"].Value = REFER_SETTING_STRING;
				args.Parameters["@userId"].Value = UserId;
				args.Parameters["@passWord"].Value = ciphertext;
				// 実行
				if (dbConnect == null) throw (new ArgumentNullException("dbConnect"));
				// If ExecQuery throws, the reader is never assigned and the inner finally is not
				// entered.
				SqlDataReader sqlDataReader = dbConnect.ExecQuery(args);
				try
				{
					// Only the first row is read. When no row comes back, Result is set to 1 and
					// AdminFlag to false, which counts as a failed non-admin login.
					if (sqlDataReader.Read())
					{
						// データ取り込み
						Result = Convert.ToInt32(sqlDataReader["RESULT"]);
						AdminFlag = Convert.ToBoolean(sqlDataReader["ADMIN_FLG"]);
					}
					else
					{
						// データなし
						Result = 1;
						AdminFlag = false;
					}

					// 管理者権限があるのに認証ＮＧの場合
					if ((AdminFlag == true) && (Result != 0))
						throw new IllegalDBDataException("使用可能コマンドマスタに管理者の「referSetting」権限がない");

				}
				catch
				{
					throw;
				}
				finally
				{
					// The reader is closed whether the reads succeed or throw.
					if (!sqlDataReader.IsClosed)
						sqlDataReader.Close();
				}
			}
			catch
			{
				throw;
			}
		}
		#endregion
	}
}
