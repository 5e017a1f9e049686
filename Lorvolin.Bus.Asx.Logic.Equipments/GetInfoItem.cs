/*
 * Holds one record of getinfo data: a MAC address, a catalog name looked up through
 * EquipmentManager, a display name and two version strings. Both constructors reject null for the
 * four common strings with ArgumentNullException, then fill the fields once. After construction,
 * only CatalogName can be changed.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// getinfo受付CGIの取得情報の１レコードを保持するクラス.
	/// </summary>
	public class GetInfoItem
	{
		// フィールド.
		string _macAddress;
		string _version;
		string _catalogName;
		string _dispCatalogName;
		string _dispVersion;
		
		// メソッド.
		
		/// <summary>
		/// getinfo受付CGIの取得情報の１レコードを保持するクラスの初期化処理.
		/// </summary>
		/// <param name="macAddress">MacAddress</param>
		/// <param name="version">Version</param>
		/// <remarks>特になし。</remarks>
		public GetInfoItem(string macAddress, string name, string version, string asVersion) {
			// パラメータチェック
			if (macAddress == null) throw new ArgumentNullException("macAddress");
			if (name == null) throw new ArgumentNullException("name");
			if (version == null) throw new ArgumentNullException("version");
			if (asVersion == null) throw new ArgumentNullException("asVersion");
			// 初期化
			_macAddress = macAddress;
			// Version takes asVersion, while DispVersion (set below) takes version, so the two
			// version parameters end up in different properties.
			_version = asVersion;
			_dispCatalogName = name;
			// CatalogName is whatever FindCatalogName returns for name, while name itself is kept
			// unchanged as DispCatalogName.
			_catalogName = EquipmentManager.Instance.FindCatalogName(name, true);
			_dispVersion = version;
		}
		/// <summary>
		/// Runs the same null checks and catalog lookup as the four-argument constructor, but the
		/// display name comes from dispCatalogName, which is not null-checked and may be stored as
		/// null.
		/// </summary>
		public GetInfoItem(string macAddress, string name, string version, string asVersion, string dispCatalogName) {
			// パラメータチェック
			if (macAddress == null) throw new ArgumentNullException("macAddress");
			if (name == null) throw new ArgumentNullException("name");
			if (version == null) throw new ArgumentNullException("version");
			if (asVersion == null) throw new ArgumentNullException("asVersion");
			// 初期化
			_macAddress = macAddress;
			_version = asVersion;
			_dispCatalogName = dispCatalogName;
			_catalogName = EquipmentManager.Instance.FindCatalogName(name, true);
			_dispVersion = version;
		}
		
		/// <summary>
		/// MacAddressへのアクセッサです.
		/// </summary>
		public string MacAddress {
			get { return _macAddress; }
		}
		
		/// <summary>
		/// Versionへのアクセッサです.
		/// </summary>
		public string Version {
			get { return _version; }
		}
		
		/// <summary>
		/// 装置カタログ情報への問い合わせには用いないフレンドリー名が含まれたCatalogName
		/// </summary>
		public string CatalogName {
			get { return _catalogName; }
			// The setter lets a caller replace the looked-up catalog name after construction.
			set { _catalogName = value; }
		}
		
		/// <summary>
		/// 装置表示名
		/// </summary>
		public string DispCatalogName {
			get { return _dispCatalogName; }
		}
		
		/// <summary>
		/// 表示用バージョン
		/// </summary>
		public string DispVersion {
			get { return _dispVersion; }
		}
	}
}
