using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
	/// <summary>
	/// 接続名(Default、Master、Temp)に対応するDBの接続文字列を保持するクラス。
	/// 接続文字列は定数定義xml(constants.xml)の「DBConnectString.接続名」から読み込みます。
	/// </summary>
	public class DBConnectString
	{
		/// <summary>
		/// 接続文字列
		/// </summary>
		private string _connectionString;

		/// <summary>
		/// 接続名を指定して接続文字列を読み込む。
		/// </summary>
		/// <param name="connectionName">接続名</param>
		public DBConnectString(string connectionName)
		{
			_connectionString = ConstantManager.Instance.GetAsString("DBConnectString." + connectionName);
		}

		/// <summary>
		/// 接続文字列を取得する。
		/// </summary>
		public string ConnectionString
		{
			get { return _connectionString; }
		}
	}
}
