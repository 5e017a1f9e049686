/*
 * Loads and saves the max monitor settings, and updates the monitor use flag, by handing one
 * method of a single SqlMaxMonitorSetting helper to DBConnection.ExecTransCommand as a callback.
 * None of the callbacks takes the settings model as an argument. The model therefore moves through
 * the helper's MaxMonitorSettingModel property: it is assigned before the update runs and read
 * after the get runs. Every public method uses the same helper instance, which Dispose releases
 * and sets to null.
 */
using System;
using System.Data.SqlClient;
using System.Data.Sql;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DBConnection = Lorvolin.Bus.Asx.FW.DBConnectionLib.DBConnection;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	///     マックスモニターのビジネスロジック
	/// </summary>
	public class MaxMonitorSetting : IDisposable
	{
		/// <summary>
		///     sqlクラス
		/// </summary>
		private SqlMaxMonitorSetting _sqlMaxMonitorSetting = new SqlMaxMonitorSetting();

		#region public

		/// <summary>
		///     マックスモニター情報の取得を行う
		/// </summary>
		/// <param name="maxMonitorSettingModel">maxモニター情報</param>
		/// <exception cref="IllegalDBDataException">DBデータ不適切</exception>
		/// <exception cref="SqlExecuteException">ＳＱＬ実行エラー</exception>
		/// <exception cref="SqlNoDataFoundException">データが一件も見つかりません</exception>
		public void GetMaxMonitorSetting(out MaxMonitorSettingModel maxMonitorSettingModel)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "MaxMonitorSetting.GetMaxMonitorSetting()");
			DBConnection.ExecTransCommandCallback callback = _sqlMaxMonitorSetting.GetMaxMonitor;
			DBConnection.ExecTransCommand(callback);
			// The model is only filled in while the callback runs, so it must be read after
			// ExecTransCommand returns.
			maxMonitorSettingModel = _sqlMaxMonitorSetting.MaxMonitorSettingModel;
		}

		/// <summary>
		///     マックスモニター設定の更新を行う
		/// </summary>
		/// <param name="maxMonitorSettingModel">マックスモニター情報</param>
		public void UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitorSettingModel)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "MaxMonitorSetting.UpdateMaxMonitorSetting()");
			// The model has to be stored on the helper before the callback runs, because the
			// callback has no other way to receive it.
			_sqlMaxMonitorSetting.MaxMonitorSettingModel = maxMonitorSettingModel;
			DBConnection.ExecTransCommandCallback callback = _sqlMaxMonitorSetting.UpdateMaxMonitor;
			DBConnection.ExecTransCommand(callback);
		}

		/// <summary>
		///     モニター使用フラグの更新を行う
		/// </summary>
		public void UpdateMonitorUseFlg()
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "MaxMonitorSetting.UpdateMonitorUseFlg()");
			DBConnection.ExecTransCommandCallback callback = _sqlMaxMonitorSetting.UpdateMonitorUseFlg;
			DBConnection.ExecTransCommand(callback);
		}

		#endregion

		#region Dispose処理

		/// <summary>
		///     リソースの解放
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// ファイナライズを抑止
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///     リソースの解放
		/// </summary>
		/// <param name="disposing">アンマネージリソースも開放するか</param>
		/// <remarks>
		///     デストラクタ内で解放する場合は引数をFalse。
		///     明示的解放の場合は引数をTrue。
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			// The helper is released only on explicit disposal.
			if (disposing)
			{
				//マネージリソースの解放
				if (_sqlMaxMonitorSetting != null)
				{
					_sqlMaxMonitorSetting.Dispose();
					// Setting the field to null makes a second Dispose call do nothing. After
					// that, any public method fails on the null helper.
					_sqlMaxMonitorSetting = null;
				}
			}
		}
		#endregion
	}
}
