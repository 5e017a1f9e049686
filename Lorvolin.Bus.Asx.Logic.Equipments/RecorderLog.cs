using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 機器のログ情報を保持するクラスです。
	/// </summary>
	public class RecorderLog
	{
		#region フィールド
		
		/// <summary>
		/// A plain mutable holder with no checks; every field starts at its default until it is
		/// set.
		/// </summary>
		int _logNo;
		/// <summary>
		/// Stays null until it is assigned.
		/// </summary>
		AsDateTime _logDate;
		string _logProt;
		string _logContent;
		
		#endregion
		
		#region プロパティ
		
		/// <summary>
		/// 対象機器のログNo
		/// を取得、設定します。
		/// </summary>
		public int LogNo
		{
			get
			{
				return _logNo;
			}
			set
			{
				_logNo = value;
			}
		}
		
		/// <summary>
		/// 対象機器のログ発生日時
		/// を取得、設定します。
		/// </summary>
		public AsDateTime LogDate
		{
			get
			{
				return _logDate;
			}
			set
			{
				_logDate = value;
			}
		}
		
		/// <summary>
		/// 対象機器の履歴情報
		/// を取得、設定します。
		/// </summary>
		public string LogProtocol
		{
			get
			{
				return _logProt;
			}
			set
			{
				// LogProtocol is backed by _logProt, so the property name and field name differ.
				_logProt = value;
			}
		}
		
		/// <summary>
		/// 対象機器のイベントログ情報
		/// を取得、設定します。
		/// </summary>
		public string LogContent
		{
			get
			{
				return _logContent;
			}
			set
			{
				_logContent = value;
			}
		}
		
		#endregion
		
		#region メソッド
		
		/// <summary>
		/// RecorderLogの初期化
		/// </summary>
		public RecorderLog()
		{
		}
		
		#endregion
	}
}
