/*
 * Loads the log-on account data for one user: the user id is set, then SqlLogOnUserInfo's load
 * step runs through DBConnection.ExecTransCommand, and then each access-level row's
 * EQUIPMENT_LOG_PASS value is passed through DBCommon.TDesToString and written back. UserId and
 * AccountData both read and write the single SqlLogOnUserInfo created in the constructor, so
 * UserId must be set before LoadData and AccountData is read after it. Dispose passes disposal on
 * to that instance.
 */
using System;
using System.Data;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	/// DBユーザーを管理する <see cref="LogOnUserInfoProvider"/> クラスです。	
	/// </summary>
	public class LogOnUserInfoProvider :  IAccountDataProvider, IDisposable
	{
		/// <summary>
		/// DBからユーザー情報に関わる処理を担う <see cref="SqlLogOnUserInfo"/> オブジェクトを管理します。
		/// </summary>
		private SqlLogOnUserInfo _sqlLogOnUserInfo;

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public LogOnUserInfoProvider()
		{
			// [SqlLogOnUserInfo] を初期化。
			_sqlLogOnUserInfo = new SqlLogOnUserInfo();
		}

		/// <summary>
		/// ユーザーIDを取得または設定します。
		/// </summary>
		public string UserId
		{
			get { return _sqlLogOnUserInfo.UserId; }
			set { _sqlLogOnUserInfo.UserId = value; }
		}

		/// <summary>
		/// ユーザー情報を取得に関する処理を実行します。
		/// </summary>
		/// <returns>ユーザー情報が取得できた場合は true、それ以外は false を返します。</returns>
		public bool LoadData()
		{
			// Only null is rejected here; an empty string goes on to the database load.
			if (UserId == null)
			{
				throw new InvalidOperationException("'UserId' property is Null.");
			}

            // 設定データの取得
            DBConnection.ExecTransCommandCallback TransCommand = new DBConnection.ExecTransCommandCallback(_sqlLogOnUserInfo.LoadLogOnUserInfoExecTrans);
            // The callback fills the data set that AccountData exposes, which the loop below then
            // reads.
            DBConnection.ExecTransCommand(TransCommand);

            foreach (AccountDataSet.T_MEQUIP_ACC_LEVELRow row in (AccountDataSet.T_MEQUIP_ACC_LEVELRow[])AccountData.T_MEQUIP_ACC_LEVEL.Select())
            {
                try
                {
                    string buf = null;
                    // If this fails, the row keeps its stored value and only a Debug line is
                    // logged, so one bad row neither stops the loop nor makes LoadData return
                    // false.
                    DBCommon.TDesToString(row.EQUIPMENT_LOG_PASS, out buf);
                    row.EQUIPMENT_LOG_PASS = buf;
                }
                catch
                {
                    APLog.Print("AsDB", APLog.LogLevel.Debug, "LogOnUserInfoProvider.LoadData() : Password decorde error(T_MEQUIP_ACC_LEVELRow).");
                }
            }
            // Marks the rewritten values as the rows' unchanged state, so the replaced passwords
            // do not count as pending edits.
            AccountData.T_MEQUIP_ACC_LEVEL.AcceptChanges();

			// Every path that does not throw returns true.
			return true;
		}

		/// <summary>
		/// The true argument makes any call to SaveData a compile-time error.
		/// </summary>
		[Obsolete("This method is unsupported.", true)]
		public bool SaveData()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// ユーザー情報を取得します。
		/// </summary>
		public AccountDataSet AccountData
		{
			get{ return _sqlLogOnUserInfo.AccountData; }
		}

		#region IDisposable メンバー

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				_sqlLogOnUserInfo.Dispose();
			}
		}

		#endregion
	}
}
