/*
 * Checks a user's credentials with a SqlSettingAuthentication created in the constructor. It
 * places the user ID and password on that instance, passes its SettingAuthenticationExecTrans
 * method as a callback to DBConnection.ExecTransCommand, then reads back the result code and admin
 * flag it holds. The same instance serves every call until Dispose sets it to null.
 */
using System;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// 認証ビジネスクラス。
	/// </summary>
	public class SettingAuthentication : IDisposable
	{
		#region フィールド
		private SqlSettingAuthentication _sqlSettingAuthentication;
		#endregion フィールド

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingAuthentication()
		{
			_sqlSettingAuthentication = new SqlSettingAuthentication();
		}
		#endregion コンストラクタ

		#region パブリックメソッド
		/// <summary>
		/// 【IDisposable.Dispose実装】インスタンス破棄
		/// </summary>
		/// <returns>無し</returns>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// インスタンスの破棄
		/// </summary>
		/// <param name="disposing">実破棄フラグ(true:実破棄)</param>
		/// <returns>無し</returns>
		/// <remarks>
		/// このクラスがsealedクラスである場合、メソッドは privateである必要があります。
		/// </remarks>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_sqlSettingAuthentication != null)
				{
					_sqlSettingAuthentication.Dispose();
					_sqlSettingAuthentication = null;
				}
			}
		}

		/// <summary>
		/// ユーザ認証チェック
		/// </summary>
		/// <param name="userId">ユーザID</param>
		/// <param name="password">パスワード</param>
		/// <param name="adminFlag">ユーザ権限フラグ</param>
		/// <returns>チェック結果</returns>
		/// <remarks>
		/// 指定されたパスワードをデータベースに登録されたパスワードと比較し、
		/// またパスワード有効期限切れチェックを行い成否結果を返却する。
		/// </remarks>
		public int UserAuthentication(string userId, string password, out bool adminFlag)
		{
			APLog.Print("TRACE", APLog.LogLevel.Trace, "SettingAuthentication.UserAuthentication()");

			// The out flag starts false and is overwritten with the instance's AdminFlag only
			// after the callback has run.
			adminFlag = false;
			// 引数(userId)の検査
			if (userId == null)
			{
				throw new ArgumentNullException("userId");
			}
			// 引数(password)の検査
			if (password == null)
			{
				throw new ArgumentNullException("password");
			}

			// Both values must be set before the callback is passed, since ExecTransCommand
			// receives nothing but the callback. They stay on the instance until the next call
			// overwrites them or Dispose releases it.
			_sqlSettingAuthentication.UserId   = userId;
			_sqlSettingAuthentication.Password = password;

			// [認証]結果判定情報取得
			DBConnection.ExecTransCommandCallback callbackAuthentication;
			callbackAuthentication    = _sqlSettingAuthentication.SettingAuthenticationExecTrans;
			DBConnection.ExecTransCommand(callbackAuthentication);

			adminFlag = _sqlSettingAuthentication.AdminFlag;
			// The instance's result code is returned unchanged; no mapping of its values happens
			// here.
			return _sqlSettingAuthentication.Result;
		}
		#endregion パブリックメソッド
	}
}
