/*
 * Loads the system setting table from the database, using a SQL command whose text comes from the
 * component's resources. The constructor runs InitializeComponent, which builds that command and
 * two connections. GetSystemSettingExecTrans runs the command through a caller-supplied
 * DBConnection and stores the result in SystemSettingInfoTable. It throws when the connection is
 * null or the table has no rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	///		システム設定混合クラス
	/// </summary>
	public class SqlSystemSetting : Component
	{
		
		#region フィールド
		
		/// <summary>
		/// Bound to sqlConnection2 by InitializeComponent; the shown code hands the command to
		/// DBConnection.ExecLoadTable rather than opening that connection itself.
		/// </summary>
		private System.Data.SqlClient.SqlCommand SqlGetSystemSetting;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlConnection sqlConnection2;

		/// <summary>
		///		システム設定クラス
		/// </summary>
		private SystemSettingModel _dataParamSystemSettingModel;

		/// <summary>
		///		システム設定テーブル
		/// </summary>
		private DataTable _systemSettingInfoTable;

		#endregion フィールド

		#region　メソッド

		/// <summary>
		///		コンポーネントで使用されている各オブジェクトのインスタンスを生成
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlSystemSetting));
			this.SqlGetSystemSetting = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
			// 
			// SqlGetSystemSetting
			// 
			this.SqlGetSystemSetting.CommandText = resources.GetString("SqlGetSystemSetting.CommandText");
			this.SqlGetSystemSetting.Connection = this.sqlConnection2;
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID=" +
				"sa";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlConnection2
			// 
			this.sqlConnection2.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID=" +
				"sa";
			this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;

		}
	
		/// <summary>
		///		コンストラクタ
		/// </summary>
		public SqlSystemSetting()
		{	
			InitializeComponent();
		}

		#endregion	

		#region Property

		/// <summary>
		///		システム設定クラス
		/// </summary>
		public SystemSettingModel SystemSettingDataModel
		{
			get
			{
				// The model is created on first read; assigning null through the setter makes the
				// next read create a fresh one.
				if (_dataParamSystemSettingModel == null)
				{
					_dataParamSystemSettingModel = new SystemSettingModel();
				}
				return _dataParamSystemSettingModel;
			}
			set
			{
				_dataParamSystemSettingModel = value;
			}
		}

		/// <summary>
		///		SystemSettingInfoTable値セットテーブル
		/// </summary>
		public System.Data.DataTable SystemSettingInfoTable
		{
			get
			{
				return _systemSettingInfoTable;
			}
			set
			{
				_systemSettingInfoTable = value;
			}
		}

		#endregion

		#region Public Methods
	
		/// <summary>
		///		システム設定情報テーブルを取得する
		/// </summary>
		public void GetSystemSettingExecTrans(DBConnection dbConnect)
		{
			// メソッド開始
			APLog.Print("AsDB",APLog.LogLevel.Debug,"SqlSystemSetting.GetSystemSettingExecTrans()");

			// パラメータをクリアする
			SystemSettingInfoTable	= null;

			//----処理開始
			try
			{				
				
				// パラメータ取得
				// プロパティにパラメータを設定する
				//パラメータは、なし

				// 常設のSQLをセットする
				SqlSystemSetting	sqlSystemSetting	= new SqlSystemSetting();
				// The command comes from a separate new instance, whose constructor loads the
				// command text from resources. Because the property was cleared first, it stays
				// null if any step below throws.
				SqlCommand			sqlCommand			= sqlSystemSetting.SqlGetSystemSetting;

				//データベース接続オブジェクトのインスタンスがない場合は、エラー
				if ( dbConnect == null )
				{
					throw (new ArgumentNullException("dbConnect"));
				}
				// The table is read back under the same name passed here. Only a result with at
				// least one row is stored; zero rows throw ArgumentException.
				DataSet dataSet = dbConnect.ExecLoadTable("SYSTEMSETTING",sqlCommand);

				//トランザクション処理はしている前提
				if ( dataSet.Tables["SYSTEMSETTING"].Rows.Count > 0 )
				{
					// システム設定テーブルをプロパティに設定
					SystemSettingInfoTable = dataSet.Tables["SYSTEMSETTING"];
				}
				else
				{
					throw (new ArgumentException("システム設定マスタにデータが存在しない"));
				}
			}
			catch
			{
				//スロー
				throw;
			}

		}
		#endregion

	}
}
