/*
 * Reads and writes the operation and live monitor maximums kept in the T_MSYSTEM_SETTING row whose
 * MANAGEMENT_SEQ is 1, and sets a monitor-use flag. Three SqlCommand objects are built once in
 * InitializeComponent and reused on every call, and each public method runs one of them through
 * the caller's DBConnection. The MaxMonitorSettingModel instance is the shared state:
 * GetMaxMonitor fills it from the database and UpdateMaxMonitor writes its current values back, so
 * a caller typically reads, changes the model, then updates. Failures inside the database step are
 * logged under SQLTRACE and rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	//-------------------------------------------------------
	// 機　能：最大モニター数設定SQLコマンドクラス
	//-------------------------------------------------------
	public class SqlMaxMonitorSetting : System.ComponentModel.Component
	{
		#region コンポーネント

		private System.ComponentModel.IContainer components;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlCommand sqlGetMaxMonitor;
		private System.Data.SqlClient.SqlCommand sqlUpdateMaxMonitor;
		private System.Data.SqlClient.SqlCommand sqlUpdateUseFlg;

		//コンストラクタ
		public SqlMaxMonitorSetting()
		{
			//
			// このクラスは Windows フォーム デザイナにより必要とされます。
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Registers this component with the container before initializing, so disposing the
		/// container also disposes this object; a null container is rejected before anything is
		/// registered.
		/// </summary>
		public SqlMaxMonitorSetting(System.ComponentModel.IContainer container)
		{
			if (container == null) 
				throw new System.ArgumentNullException("container");
			container.Add(this);

			//
			// このクラスは Windows フォーム デザイナにより必要とされます。
			//
			InitializeComponent();
		}		

		/// <summary>
		/// Disposes the designer container only when called through Dispose(), not from a
		/// finalizer, then lets Component finish its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlGetMaxMonitor = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateMaxMonitor = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateUseFlg = new System.Data.SqlClient.SqlCommand();
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=dbserver.example\\AS100;Initial Catalog=ASDB;Integrated Security=True";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlGetMaxMonitor
			// 
			this.sqlGetMaxMonitor.CommandText = "SELECT          OPE_MONITOR_MAX, LIVE_MONITOR_MAX, MANAGEMENT_SEQ\r\nFROM            T_MSYSTEM_SETTING\r\nWHERE           (MANAGEMENT_SEQ = 1)";
			this.sqlGetMaxMonitor.Connection = this.sqlConnection1;
			// 
			// sqlUpdateMaxMonitor
			// 
			this.sqlUpdateMaxMonitor.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                LIVE_MONITOR_MAX = @maxLiveMonitor, \r\n                      OPE_MONITOR_MAX = @maxOpeMonitor\r\nWHERE           (MANAGEMENT_SEQ = 1)";
			this.sqlUpdateMaxMonitor.Connection = this.sqlConnection1;
			this.sqlUpdateMaxMonitor.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
				new System.Data.SqlClient.SqlParameter("@maxLiveMonitor", System.Data.SqlDbType.Int, 4, "LIVE_MONITOR_MAX"),
				new System.Data.SqlClient.SqlParameter("@maxOpeMonitor", System.Data.SqlDbType.Int, 4, "OPE_MONITOR_MAX")});
			// 
			// sqlUpdateUseFlg
			// 
			this.sqlUpdateUseFlg.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                MONITOR_USE_FLG = 'true'";
			this.sqlUpdateUseFlg.Connection = this.sqlConnection1;
		}

		#endregion // コンポーネント
	
		#region プロパティ
		/// <summary>
		/// 最大台数設定
		/// </summary>
		public MaxMonitorSettingModel MaxMonitorSettingModel
		{
			get
			{
				return this._maxMonitorSettingModel;
			}
			set
			{
				this._maxMonitorSettingModel = value;
			}
		}
		/// <summary>
		/// Starts as an empty model, so Get and Update work before a caller assigns one; assigning
		/// null makes UpdateMaxMonitor, and GetMaxMonitor when a row exists, throw
		/// NullReferenceException, which is logged and rethrown.
		/// </summary>
		private MaxMonitorSettingModel _maxMonitorSettingModel = new MaxMonitorSettingModel();
		#endregion // プロパティ

		#region Default
		/// <summary>
		/// モニターの最大表示数を取得する
		/// </summary>
		/// <param name="connection">DBコネクション</param>
		public void GetMaxMonitor(
			DBConnection connection)
		{
			if (connection == null) 
				throw new System.ArgumentNullException("connection");
			
			//ＳＱＬ文生成
			System.Data.SqlClient.SqlCommand command = this.sqlGetMaxMonitor;
			// Declared outside the try so the finally block can close the reader even when reading
			// or parsing fails.
			System.Data.SqlClient.SqlDataReader sqlDataReader = null;
			
			try
			{
				sqlDataReader = connection.ExecQuery(
					command
					);

				//該当データが存在する場合
				if (sqlDataReader.HasRows)
				{
					//データを取得
					// MANAGEMENT_SEQ = 1 で取得しているので、必ず1件となる
					sqlDataReader.Read();
					
					//データーをセット
					this._maxMonitorSettingModel.OpeMonitorMax
						= int.Parse(sqlDataReader["OPE_MONITOR_MAX"].ToString());
					// Each value goes through ToString and int.Parse, so a stored 8 becomes "8"
					// and then 8, while a NULL column gives an empty string and a FormatException.
					// Ope is assigned first, so a failure here leaves OpeMonitorMax already
					// changed. With no row at all, both values keep what the model held before.
					this._maxMonitorSettingModel.LiveMonitorMax
						= int.Parse(sqlDataReader["LIVE_MONITOR_MAX"].ToString());
				}

			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{
				//エラー出力
				StringBuilder builder = new StringBuilder();
				builder.Append(sqlEx.ToString());
				// Appends every server error in the collection after a pipe, so one log entry
				// holds the full exception text followed by each individual error.
				for (int i = 0; i < sqlEx.Errors.Count; i++)
				{
					builder.Append("|").Append(sqlEx.Errors[i].ToString());
				}
				APLog.Print("SQLTRACE", APLog.LogLevel.Error
							, builder.ToString());

				//異常終了
				throw;
			}
			catch (Exception ex)
			{
				APLog.Print("SQLTRACE", APLog.LogLevel.Error
							, ex.ToString());

				// Non-SQL failures, such as a FormatException from int.Parse, are logged as plain
				// text and rethrown with their original stack.
				throw;
			}
			finally
			{
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		/// <summary>
		/// 最大台数設定
		/// </summary>
		/// <param name="connection">DBコネクション</param>
		public void UpdateMaxMonitor(
			DBConnection connection)
		{
			if (connection == null) 
				throw new System.ArgumentNullException("connection");

			//ＳＱＬ文生成
			System.Data.SqlClient.SqlCommand command = this.sqlUpdateMaxMonitor;
			System.Data.SqlClient.SqlDataReader sqlDataReader = null;

			try
			{	
				//各パラメータにモデルの値をセットする				
				command.Parameters["@maxOpeMonitor"].Value = this._maxMonitorSettingModel.OpeMonitorMax;
				// Parameters are found by name, so their order in AddRange does not matter; the
				// single UPDATE then writes both values to the MANAGEMENT_SEQ = 1 row together.
				command.Parameters["@maxLiveMonitor"].Value = this._maxMonitorSettingModel.LiveMonitorMax;
							
				//更新
				sqlDataReader = connection.ExecQuery(command);
							
			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{
				//エラー出力
				StringBuilder builder = new StringBuilder();
				builder.Append(sqlEx.ToString());
				for (int i = 0; i < sqlEx.Errors.Count; i++)
				{
					builder.Append("|").Append(sqlEx.Errors[i].ToString());
				}
				APLog.Print("SQLTRACE", APLog.LogLevel.Error
							, builder.ToString());

				//異常終了
				throw;
			}
			catch (Exception ex)
			{
				APLog.Print("SQLTRACE", APLog.LogLevel.Error
							, ex.ToString());

				throw;
			}
			finally
			{
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}

		/// <summary>
		/// モニター使用フラグ更新
		/// </summary>
		/// <param name="connection">DBコネクション</param>
		public void UpdateMonitorUseFlg(
			DBConnection connection)
		{
			if (connection == null) 
				throw new System.ArgumentNullException("connection");
			
			//ＳＱＬ文生成
			System.Data.SqlClient.SqlCommand command = this.sqlUpdateUseFlg;
			// The command has no WHERE clause, so MONITOR_USE_FLG becomes 'true' in every row of
			// T_MSYSTEM_SETTING, not only the MANAGEMENT_SEQ = 1 row.
			System.Data.SqlClient.SqlDataReader sqlDataReader = null;
			
			try
			{			
				//更新
				sqlDataReader = connection.ExecQuery(command);
			}
			catch (System.Data.SqlClient.SqlException sqlEx)
			{
				//エラー出力
				StringBuilder builder = new StringBuilder();
				builder.Append(sqlEx.ToString());
				for (int i = 0; i < sqlEx.Errors.Count; i++)
				{
					builder.Append("|").Append(sqlEx.Errors[i].ToString());
				}
				APLog.Print("SQLTRACE", APLog.LogLevel.Error
							, builder.ToString());

				//異常終了
				throw;
			}
			catch (Exception ex)
			{
				APLog.Print("SQLTRACE", APLog.LogLevel.Error
							, ex.ToString());

				throw;
			}
			finally
			{
				if (sqlDataReader != null) sqlDataReader.Close();
			}
		}
		#endregion // Default
	}
}
