/*
 * Keeps the setup program's session values in one lazily created shared instance. These are the
 * user ID and administrator flag set by callers, the region and language read from the registry,
 * and the last folder used by each file dialog. ReadSetupData must run before Destination, Culture
 * and the folder properties carry real values. Until then they hold 0 or null.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// セットアッププログラムバッファクラス
	/// </summary>
	class SetupData
	{
		#region フィールド

		/// <summary> インスタンス</summary>
		private static SetupData instance;
		/// <summary> ユーザーID </summary>
		private string _userID;
		/// <summary> 管理者フラグ </summary>
		private bool _adminFlag;
		/// <summary> 表示地域 </summary>
		private int _destination;
		/// <summary> 言語 </summary> 
		private string _culture;

		/// <summary>地図ファイル取込ダイアログフォルダバッファ</summary>
		private string _mapOpenDialogDirectory;
		/// <summary>ログ保存ダイアログフォルダバッファ</summary>
		private string _logSaveDialogDirectory;
		/// <summary>レコーダログ保存ダイアログフォルダバッファ</summary>
		private string _recorderLogSaveDialogDirectory;
		/// <summary>機器設定情報保存ダイアログフォルダバッファ</summary>
		private string _setUpDataSaveDialogDirectory;
		/// <summary>機器設定情報取込ポップアップフォルダバッファ</summary>
		private string _setUpDataOpenDialogDirectry;
		/// <summary>コントローラーカメラ番号保存ダイアログフォルダバッファ</summary>
		private string _controlerCameraNumberSaveDialogDirectory;
		/// <summary>コントローラー絞込みボタン番号保存ダイアログフォルダバッファ</summary>
		private string _controlerGroupNumberSaveDialogDirectory;
		/// <summary>コントローラーシーケンス番号保存ダイアログフォルダバッファ</summary>
		private string _controlerSequenceNumberSaveDialogDirectory;
		#endregion

		#region プロパティ

		/// <summary>
		/// ユーザーID 取得／設定プロパティ
		/// </summary>
		public string UserID
		{
			get
			{
				// Only stored here with no default, so it is null until a caller assigns it.
				return _userID;
			}
			set
			{
				_userID = value;
			}
		}

		/// <summary>
		/// 管理者フラグ取得／設定プロパティ
		/// </summary>
		public bool AdminFlag
		{
			get
			{
				// False until a caller sets it. btnDelete_Click in MiddleItemCameraSequence
				// refuses to delete while it is false.
				return _adminFlag;
			}
			set
			{
				_adminFlag = value;
			}
		}

		/// <summary>
		/// 表示地域 取得プロパティ
		/// </summary>
		public int Destination
		{
			get
			{
				// Has no setter and is assigned only by ReadSetupData, so it reads 0 before that
				// call.
				return _destination;
			}
		}

		/// <summary>
		/// 言語 取得プロパティ
		/// </summary>
		public string Culture
		{
			get
			{
				// Set only by ReadSetupData from the LanguageSetting registry value, and null
				// before that call.
				return _culture;
			}
		}

		/// <summary>
		/// 地図ファイル取込ダイアログフォルダバッファ
		/// </summary>
		public string MapOpenDialogDirectory
		{
			get
			{
				// Like the folder buffers below, this starts as null and becomes the desktop path
				// in ReadSetupData. Its setter lets a caller store another folder for later reads.
				return _mapOpenDialogDirectory;
			}
			set
			{
				_mapOpenDialogDirectory = value;
			}
		}

		/// <summary>
		/// ログ保存ダイアログフォルダバッファ
		/// </summary>
		public string LogSaveDialogDirectory
		{
			get
			{
				return _logSaveDialogDirectory;
			}
			set
			{
				_logSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// レコーダログ保存ダイアログフォルダバッファ
		/// </summary>
		public string RecorderLogSaveDialogDirectory
		{
			get
			{
				return _recorderLogSaveDialogDirectory;
			}
			set
			{
				_recorderLogSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// 機器設定情報保存ダイアログフォルダバッファ
		/// </summary>
		public string SetUpDataSaveDialogDirectory
		{
			get
			{
				return _setUpDataSaveDialogDirectory;
			}
			set
			{
				_setUpDataSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// 機器設定情報取込ポップアップフォルダバッファ
		/// </summary>
		public string SetUpDataOpenDialogDirectory
		{
			get
			{
				return _setUpDataOpenDialogDirectry;
			}
			set
			{
				_setUpDataOpenDialogDirectry = value;
			}
		}

		/// <summary>
		/// コントローラーカメラ番号保存ダイアログフォルダバッファ
		/// </summary>
		public string ControlerCameraNumberSaveDialogDirectory
		{
			get
			{
				return _controlerCameraNumberSaveDialogDirectory;
			}
			set
			{
				_controlerCameraNumberSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// コントローラー絞込みボタン番号保存ダイアログフォルダバッファ
		/// </summary>
		public string ControlerGroupNumberSaveDialogDirectory
		{
			get
			{
				return _controlerGroupNumberSaveDialogDirectory;
			}
			set
			{
				_controlerGroupNumberSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// コントローラーシーケンス番号保存ダイアログフォルダバッファ
		/// </summary>
		public string ControlerSequenceNumberSaveDialogDirectory
		{
			get
			{
				return _controlerSequenceNumberSaveDialogDirectory;
			}
			set
			{
				_controlerSequenceNumberSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// インスタンスを取得するプロパティ.(singletonpattern)
		/// </summary>
		public static SetupData Instance
		{
			get
			{
				// The first read creates the instance and later reads return that same object, so
				// every caller shares one set of values.
				if (instance == null)
				{
					instance = new SetupData();
				}
				return instance;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 環境設定値の読み込みメソッド
		/// </summary>
		public void ReadSetupData()
		{
			// The region type comes from RegionType under the AS100_Constant registry key, read as
			// an integer.
			_destination = FW.RegistryLib.RegistryFolder.Instance.GetKey("AS100_Constant").GetIntValue("RegionType");
			// The language comes from LanguageSetting under the AS100_Setting registry key, read
			// as a string.
			_culture = FW.RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LanguageSetting");
			// Every folder buffer starts at the desktop. Calling this method again resets all of
			// them, discarding folders stored through the setters.
			_mapOpenDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_logSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_recorderLogSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_setUpDataSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_setUpDataOpenDialogDirectry = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_controlerCameraNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_controlerGroupNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_controlerSequenceNumberSaveDialogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}
		#endregion
	}
}
