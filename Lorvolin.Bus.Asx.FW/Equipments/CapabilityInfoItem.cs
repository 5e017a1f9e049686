/*
 * Carries one capability entry: a name, a version string, the encrypted payload in Data, and two
 * values kept out of XML serialization, the decrypted key/value pairs and the result state.
 * Initialize resets every field to its empty value and is also run by the constructor, so a new
 * instance starts with empty strings, an empty dictionary and NoOperation.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// <para>CapabilityCGIで取得する情報の収録クラス</para>
    /// </summary>
    public class CapabilityInfoItem
    {

        #region フィールド
        /// <summary>
        /// ディスプレイカタログ情報名
        /// </summary>
        private string _dispCatalogName;
  
        /// <summary>
        /// データのバージョン情報
        /// </summary>
        private string _version;
        /// <summary>
        /// 暗号化されたデータ
        /// </summary>
        private string _data;
        /// <summary>
        /// 復号化されたデータ
        /// </summary>
        private Dictionary<string, string> _convertedData = new Dictionary<string, string>();
        /// <summary>
        /// 取得結果
        /// </summary>
        private CapabilityCgiResult _result;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// CapabilityInfoItemクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CapabilityInfoItem()
        {
            // The field initializer for _convertedData runs before this call, so the Clear inside
            // Initialize always has a dictionary to work on here.
            Initialize();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ディスプレイカタログ情報名
        /// </summary>
        public string Name
        {
            get
            {
                return _dispCatalogName;
            }
            set
            {
                _dispCatalogName = value;
            }
        }

        /// <summary>
        /// データのバージョン情報
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        /// <summary>
        /// 暗号化されたデータ
        /// </summary>
        public string Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// 復号化されたデータ
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string> ConvertedData
        {
            // Excluded from XML serialization because XmlSerializer cannot handle Dictionary
            // types; only Name, Version and Data are written to XML.
            get
            {
                return _convertedData;
            }
            set
            {
                _convertedData = value;
            }
        }

        /// <summary>
        /// 取得結果
        /// </summary>
        [XmlIgnore]
        public CapabilityCgiResult Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize()
        {
            _result = CapabilityCgiResult.NoOperation;
            _version = string.Empty;
            _dispCatalogName = string.Empty;
            // The dictionary is cleared in place, not replaced, so a dictionary assigned through
            // ConvertedData and shared elsewhere is emptied too; if null was assigned, this throws
            // NullReferenceException.
            _convertedData.Clear();
            _data = string.Empty;
        }
        #endregion
    }
}
