using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
	/// <summary>機器カタログ名とバージョンで機器の種類を識別するキー</summary>
	public class EquipmentTypeKey
	{
		/// <summary>
		///  機器カタログ名
		/// </summary>
		private string _catalogName;
		/// <summary>
		/// バージョン
		/// </summary>
		private string _version;

		/// <summary>
		/// 機器カタログ名とバージョンをと指定して<see>EquipmentTypeKey</see>クラスを初期化します。
		/// </summary>
		/// <param name="catalogName">機器カタログ名</param>
		/// <param name="version">バージョン</param>
		public EquipmentTypeKey(string catalogName, string version)
		{
			// Both values are required. Empty strings are accepted.
			if (catalogName == null)
			{
				throw new ArgumentNullException("catalogName");
			}
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}

			// Equals and GetHashCode are not overridden, so two keys with the same values are
			// still different dictionary keys.
			_catalogName = catalogName;
			_version = version;
		}

		/// <summary>
		/// 機器カタログ名を取得します、
		/// この名前で各機器を区別します。
		/// </summary>
		public string CatalogName
		{
			get { return _catalogName; }
		}

		/// <summary>
		/// バージョンを取得します。
		/// </summary>
		public string Version
		{
			get { return _version; }
		}
	}
}
