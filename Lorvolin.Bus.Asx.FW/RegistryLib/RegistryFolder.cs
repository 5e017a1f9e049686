using System.Xml;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
	/// <summary>
	/// アプリケーション間の情報共有を行うクラス。
	/// アプリケーションXMLパス\RegistryLib.xmlから指定されたキーの値を取得する。
	/// </summary>
	public sealed class RegistryFolder
	{
		/// <summary>
		/// インスタンスのロックをかけるオブジェクト。
		/// </summary>
		private static object _syncRoot = new object();
		/// <summary>
		/// レジストリフォルダのインスタンス。
		/// </summary>
		private static RegistryFolder _registryFolder;
		/// <summary>
		/// RegistryFolderが管理するKeyを持つ変数。
		/// </summary>
		private Dictionary<string, RegistryKey> _keys = new Dictionary<string, RegistryKey>();
		/// <summary>
		/// ファイル名、ファイルパスを含む。
		/// </summary>
		private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\RegistryLib.xml";
		/// <summary>
		/// XmlのReader。
		/// </summary>
		private XmlDocument _reader;
		/// <summary>
		/// シングルトン[拡張可能]
		/// コンストラクタ処理。
		/// 外部から呼べないようにprivate。
		/// </summary>
		private RegistryFolder()
		{
			// Loading happens in the constructor, so a missing or invalid RegistryLib.xml makes
			// the first Instance access throw.
			Load();
		}
		/// <summary>
		/// インスタンスを返す。
		/// </summary>
		public static RegistryFolder Instance
		{
			// Uses double-checked locking. The field is not volatile, so other threads can see the
			// instance without taking the lock.
			get
			{
				// インスタンスNULLの場合
				if (_registryFolder == null)
				{
					// スレッド制御
					lock (_syncRoot)
					{
						// 現行スレッドがインスタンスNULLの場合
						if (_registryFolder == null)
						{
							// レジストリフォルダのインスタンスを生成し、返す。
							_registryFolder = new RegistryFolder();
						}
					}
				}
				// レジストリフォルダのインスタンスを返す。
				return _registryFolder;
			}
		}
		/// <summary>
		/// 引数で指定したキー名から値を取得する。
		/// </summary>
		/// <param name="name">キー名</param> 
		public RegistryKey GetKey(string name)
		{
			// Dictionary変数を返す。
			return (RegistryKey)this._keys[name];
		}

		/// <summary>
		/// Xmlパス名を獲得または指定する。
		/// </summary>
		public static string XmlPathName
		{
			get
			{
				return _fileName;
			}
			set
			{
				// The instance has already loaded the file, so a change only affects later Load
				// calls.
				_fileName = value;
			}
		}
		/// <summary>
		/// Xmlファイルを読み込む。
		/// </summary>
		public void Load()
		{
			// 読み取りファイルにXmlを指定
			_reader = new XmlDocument();
			// 外部エンティティを解決しない
			_reader.XmlResolver = null;
			// ファイル名から読み込む
			_reader.Load(_fileName);
			// key情報を初期化
			this._keys = new Dictionary<string, RegistryKey>();

			// Xmlファイルの内容をコピー
			XmlDocument doc = (XmlDocument)this._reader.Clone();
			// "key"の名前を取得
			XmlNodeList ndList = doc.GetElementsByTagName("key");

			// キーの数だけ繰る
			for (int i = 0; i < ndList.Count; i++)
			{
				// キーをエレメントに変換して取出し
				XmlElement element = (XmlElement)ndList.Item(i);
				// エレメントからname属性を取得
				string nodename = element.GetAttribute("name");
				// レジストリキーのインスタンスを生成する。
				RegistryKey key = new RegistryKey();
				// レジストリキーに要素と読み込み階層を指定する。
				key.Load(element, true);
				// キー名と対象とするkeyの追加を追加。
				this._keys.Add(nodename, key);
			}
		}
		/// <summary>
		/// Xmlを読み込む
		/// </summary>
		/// <param name="key">キー名</param> 
		public void Load(string key)
		{
			// 読み取りファイルにXmlを指定
			this._reader = new XmlDocument();
			// XmlDocument
			XmlDocument doc = (XmlDocument)this._reader.Clone();
			// 外部エンティティを解決しない
			doc.XmlResolver = null;
			// key情報を初期化
			this._keys = new Dictionary<string, RegistryKey>();
			// XmlDocumentのlistを初期化
			doc.Load(_fileName);
			XmlNodeList ndList = doc.GetElementsByTagName("key");
			for (int i = 0; i < ndList.Count; i++)
			{
				XmlElement element = (XmlElement)ndList.Item(i);
				string nodename = element.GetAttribute("name");
				if (nodename == key)
				{
					// キー名と対象とするキーが一致していたら
					RegistryKey regi = new RegistryKey();
					// 読み込み階層を指定せず、RegistryKeyのLoad関数に入力。
					regi.Load(element, false);
					// Keys loaded this way use false as the hierarchy argument, unlike the full
					// Load.
					this._keys.Add(nodename, regi);
				}
			}
		}
		/// <summary>
		/// Xmlを保存する。
		/// </summary>
		public void Save()
		{
			// RegistryFolder変数のkeysを解析
			Dictionary<string, RegistryKey>.Enumerator keys = this._keys.GetEnumerator();
			// RegistryFolder変数のkeysの内容を指定
			while (keys.MoveNext())
			{
				// Saving is delegated to each key. This class itself writes no file.
				RegistryKey key = keys.Current.Value;
				// Xmlファイルの保存関数を呼ぶ
				key.Save();
			}
		}
	}
}
