/*
 * Keeps capability catalogue entries in memory and persists them as an XML array in
 * capabilityinfo.xml. Each entry is keyed by catalogue name plus a version cut to a configured
 * number of decimals. Load fills the committed dictionary from the file, AddTemp stages entries in
 * a second dictionary that Search consults first, and Update merges the staged entries over the
 * committed ones, rewrites the file and clears the stage. Each entry's Data text is parsed once
 * into name=value pairs, so Search can answer per-subkey queries and return comma-separated values
 * as trimmed arrays. JoinFile appends the XML to a backup file behind a fixed-size ASCII header,
 * and SplitFile cuts it back out.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// Capability情報管理クラス
    /// </summary>
    public class CapabilityInfoManager
    {
        // シングルトン用
        private static object _syncRoot = new Object();

        /// <summary>
        /// ファイル名：capabilityinfo.xml
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\capabilityinfo.xml";

        /// <summary>
        /// Created once by Instance under _syncRoot.
        /// </summary>
        private static CapabilityInfoManager _capabilityManager = null;

        /// <summary>
        /// Committed entries, which match the file after Load or Update. Keys come from
        /// MakeKey(name, version).
        /// </summary>
        private Dictionary<string, CapabilityInfoItem> _xmlInfoDictionary;
        /// <summary>
        /// Staged entries from AddTemp. Search looks here first, Update moves them into
        /// _xmlInfoDictionary, and DeleteTemp discards them.
        /// </summary>
        private Dictionary<string, CapabilityInfoItem> _xmlInfoDictionaryTemp;
        /// <summary>
        /// Number of version digits kept after the first dot in a key. It is read in Load. Before
        /// Load it is 0, so keys keep only the part of the version before the dot.
        /// </summary>
        private int _digit;

        // バックアップファイルの開始文字列
        private const string _startKey = "ASM100BACKUP";
        // バージョン情報の桁数
        private const string _versionDigit = "00000";
        // ファイルサイズの桁数
        private const string _sizeDigit = "0000000000";
        // 加工前のバックアップデータファイルの拡張子
        private const string _tempBackupExtension = ".tempBak";
        // 加工後のcapabilityinfo.xmlファイルの拡張子
        private const string _tempXmlExtension = ".tempXml";

        /// <summary>
        /// バックアップファイルのヘッダ部のバイト数
        /// </summary>
        private readonly int _headerSize = _startKey.Length + (_versionDigit.Length * 4) + _sizeDigit.Length;

        /// <summary>
        /// Private so the only instance comes from Instance.
        /// </summary>
        private CapabilityInfoManager()
        {
            // Both dictionaries start empty, so Search and MakeKey work even before Load has run.
            this._xmlInfoDictionary = new Dictionary<string, CapabilityInfoItem>();
            this._xmlInfoDictionaryTemp = new Dictionary<string, CapabilityInfoItem>();
        }

        ~CapabilityInfoManager()
        {
        }

        /// <summary>
        /// XMLの読み込み
        /// </summary>
        public void Load()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Load()");

            try
            {
                // Staged entries are discarded along with committed ones. A load that fails
                // partway keeps only the entries added before the failure.
                this._xmlInfoDictionary.Clear();
                this._xmlInfoDictionaryTemp.Clear();

                // Must be set before the MakeKey calls below, because it decides how each version
                // is truncated.
                this._digit = ConstantManager.Instance.GetAsInt("CapabilityVersionDigit");

                // デシリアライザの作成
                XmlSerializer xs = new XmlSerializer(typeof(CapabilityInfoItem[]));

                // ファイルを開く
                FileStream fs = new System.IO.FileStream(_fileName, System.IO.FileMode.Open);

                // XMLファイルから読み込み、逆シリアル化する
                CapabilityInfoItem[] CapabilityInfoData = (CapabilityInfoItem[])xs.Deserialize(fs);

                string key;
                // Items that map to the same key keep only the first one. For example, with _digit
                // 1 the versions 1.23 and 1.24 both become key 'name_1.2'.
                foreach (var item in CapabilityInfoData)
                {
                    key = MakeKey(item.Name, item.Version);
                    if (!_xmlInfoDictionary.ContainsKey(key))
                    {
                        // A Data text that repeats a name makes SplitString throw, which ends the
                        // load in the catch below.
                        item.ConvertedData = SplitString(item.Data);
                        _xmlInfoDictionary.Add(key, item);
                    }
                }

                fs.Close();

                // A file holding an empty array is deleted rather than kept.
                if (_xmlInfoDictionary.Count <= 0)
                {
                    this.DeleteFile();
                }
            }
            catch (Exception ex)
            {
                // A missing file or malformed XML is only logged. Callers see the same state as
                // after an empty load.
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Load() ★ex="+ex.ToString()); ;
            }
        }

        /// <summary>
        /// Singleton CapabilityInfo Manager
        /// </summary>
        public static CapabilityInfoManager Instance
        {
            get
            {
                // The inner check repeats the test after taking the lock, so two threads that both
                // saw null still create only one instance.
                if (_capabilityManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_capabilityManager == null)
                        {
                            _capabilityManager = new CapabilityInfoManager();
                        }
                    }
                }
                return _capabilityManager;
            }
        }

        /// <summary>
        /// Capability情報登録
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <param name="data"></param>
        public void AddTemp(string dispCatalogName, string version, string data)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Add()");

            // The truncated version is part of the key. With _digit 1, staging version 1.25
            // therefore replaces a staged 1.21.
            string key = this.MakeKey(dispCatalogName, version);
            // Removing first lets Add below replace the entry instead of throwing on a duplicate
            // key.
            if (this._xmlInfoDictionaryTemp.ContainsKey(key) == true)
            {
                this._xmlInfoDictionaryTemp.Remove(key);
            }

            // 更新仮情報として登録する
            CapabilityInfoItem item = new CapabilityInfoItem();
            item.Name = dispCatalogName;
            item.Version = version;
            item.Data = data;
            // Parsed immediately, so a malformed Data (repeated name, or null) throws out of
            // AddTemp before anything is staged.
            item.ConvertedData = SplitString(data);
            this._xmlInfoDictionaryTemp.Add(key, item);
        }

        /// <summary>
        /// Capability情報を削除
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        public void Delete(string dispCatalogName, string version)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Delete()");

            // The entry is removed from both the stage and the committed set. The file on disk
            // stays as it is until Update rewrites it.
            string key = this.MakeKey(dispCatalogName, version);
            if (this._xmlInfoDictionaryTemp.ContainsKey(key) == true)
            {
                this._xmlInfoDictionaryTemp.Remove(key);
            }
            if (this._xmlInfoDictionary.ContainsKey(key) == true)
            {
                this._xmlInfoDictionary.Remove(key);
            }
        }

        /// <summary>
        /// Capability情報のTemp情報を削除
        /// </summary>
        public void DeleteTemp()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Delete()");

            if (this._xmlInfoDictionaryTemp.Count > 0)
            {
                this._xmlInfoDictionaryTemp.Clear();
            }
        }

        /// <summary>
        /// Capability情報更新
        /// </summary>
        /// <returns>True（成功）</returns>
        public bool Update()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Update()");

            try
            {
                // A staged entry replaces a committed one that has the same key.
                foreach (var item in this._xmlInfoDictionaryTemp)
                {
                    if (this._xmlInfoDictionary.ContainsKey(item.Key) == true)
                    {
                        this._xmlInfoDictionary.Remove(item.Key);
                    }
                    this._xmlInfoDictionary.Add(item.Key, item.Value);
                }

                // The array is sized after the merge, so it holds every committed entry exactly
                // once.
                CapabilityInfoItem[] capaInfoListtemp = new CapabilityInfoItem[this._xmlInfoDictionary.Count];

                int count = 0;
                foreach (var item in this._xmlInfoDictionary)
                {
                    capaInfoListtemp[count++] = item.Value;
                }

                XmlSerializer xs = new XmlSerializer(typeof(CapabilityInfoItem[]));
                
                // ファイルを開く
                FileStream fs = new System.IO.FileStream(_fileName, System.IO.FileMode.Create);
                xs.Serialize(fs, capaInfoListtemp);

                fs.Close();

                // The stage is cleared only after the write succeeds. On an exception it is kept,
                // although the merge into the committed dictionary has already happened.
                this._xmlInfoDictionaryTemp.Clear();

                // If the merged set is empty, the file just written is removed again.
                if (_xmlInfoDictionary.Count <= 0)
                {
                    this.DeleteFile();
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false.
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Update() ★ex="+ex.ToString()); ;
            }

            return false;
        }

        /// <summary>
        /// Capability情報の検索
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        public bool Search(string dispCatalogName, string version)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");

            // The key must match exactly, with the version truncated the same way. Staged and
            // committed entries count equally.
            string key = this.MakeKey(dispCatalogName, version);

            // 更新仮情報を検索
            if (this._xmlInfoDictionaryTemp.ContainsKey(key) == true)
            {
                return true;
            }
            if (this._xmlInfoDictionary.ContainsKey(key) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Capability情報の検索
        /// </summary>
        /// <param name="dispCatalogName"></param>
        public bool Search(string dispCatalogName)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");

            // With a null version, MakeKey gives 'name_', so this becomes a prefix match over
            // every version of that name. For example, 'Cam' gives 'Cam_', which matches 'Cam_1.2'
            // but not 'Camera_1.2'.
            string key = this.MakeKey(dispCatalogName, null);

            // 更新仮情報を検索
            foreach( var item in this._xmlInfoDictionaryTemp.Keys)
            {
                // The length guard keeps Substring from throwing on keys shorter than the prefix.
                if (item.Length >= key.Length)
                {
                    string retKey = item.Substring(0, key.Length);
                    if (key == retKey)
                    {
                        return true;
                    }

                }
            }

            foreach (var item in this._xmlInfoDictionary.Keys)
            {
                if (item.Length >= key.Length)
                {
                    string retKey = item.Substring(0, key.Length);
                    if (key == retKey)
                    {
                        return true;
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Capability情報の検索
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <param name="subKey"></param>
        public bool Search(string dispCatalogName, string version, string subKey)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");

            // Matching is by the 'name_' prefix, as in the single-argument overload.
            string key = this.MakeKey(dispCatalogName, null);

            // 更新仮情報を検索
            foreach (var item in this._xmlInfoDictionaryTemp.Keys)
            {
                if (item.Length >= key.Length)
                {
                    string retKey = item.Substring(0, key.Length);
                    if (key == retKey)
                    {
                        // Only the first matching staged key is examined. If its pairs lack
                        // subKey, the loop stops and the committed entries are searched instead of
                        // other staged versions.
                        if (this._xmlInfoDictionaryTemp[item].ConvertedData.ContainsKey(subKey) == false)
                        {
                            break;
                        }
                        return true;
                    }

                }
            }

            foreach (var item in this._xmlInfoDictionary.Keys)
            {
                if (item.Length >= key.Length)
                {
                    string retKey = item.Substring(0, key.Length);
                    if (key == retKey)
                    {
                        // Likewise, only the first matching committed key decides. A missing
                        // subKey ends in false.
                        if (this._xmlInfoDictionary[item].ConvertedData.ContainsKey(subKey) == false)
                        {
                            break;
                        }
                        return true;
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Capability情報の検索（配列で取得）
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <param name="subKey"></param>
        /// <param name="arrayData"></param>
        public bool Search(string dispCatalogName, string version, string subKey, out string[] arrayData)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");

            arrayData = null;
            // The key is a name prefix. In each dictionary only the first key with that prefix is
            // used.
            string key = this.MakeKey(dispCatalogName, null);
            bool isFind = false;
            string targetKey = null;

            // 更新仮情報を検索
            foreach (var item in this._xmlInfoDictionaryTemp.Keys)
            {
                if (item.Length >= key.Length)
                {
                    string retKey = item.Substring(0, key.Length);
                    if (key == retKey)
                    {
                        targetKey = item;
                        isFind = true;
                        break;
                    }
                    
                }
            }
            // A staged entry that lacks subKey does not end the search; the committed entries are
            // tried next.
            if ((isFind == true) && (this._xmlInfoDictionaryTemp[targetKey].ConvertedData.ContainsKey(subKey) == true))
            {
                // 更新仮情報から該当するサブキーの値を取得する
                string valueStr = this._xmlInfoDictionaryTemp[targetKey].ConvertedData[subKey];
                // The value is split on commas and each piece trimmed. For example, 'a, b ,c'
                // gives ["a","b","c"], and an empty value gives one empty element.
                arrayData = valueStr.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }
                return true;
            }
            // arrayData stays null unless a value is found.
            arrayData = null;

            isFind = false;
            targetKey = null;

            // カタログ情報管理キーを検索
            foreach (var item in this._xmlInfoDictionary.Keys)
            {
                if (item.Length >= key.Length)
                {
                    string retKey = item.Substring(0, key.Length);
                    if (key == retKey)
                    {
                        targetKey = item;
                        isFind = true;
                        break;
                    }
                }
            }
            // Same rule as for the staged entries: the first committed match must contain subKey.
            if ((isFind == true) && (this._xmlInfoDictionary[targetKey].ConvertedData.ContainsKey(subKey) == true))
            {
                // カタログ情報から該当するサブキーの値を取得する
                string valueStr = this._xmlInfoDictionary[targetKey].ConvertedData[subKey];
                arrayData = valueStr.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }
                return true;
            }

            return false;

        }

        /// <summary>
        /// Capability情報の検索
        /// </summary>
        /// <param name="capabilityDictionary"></param>
        /// <param name="subKey"></param>
        /// <param name="arrayData"></param>
        public bool Search(Dictionary<string, string> capabilityDictionary, string subKey, out string[] arrayData)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.Search()");

            arrayData = null;

            // Works on a pair dictionary supplied by the caller, such as an item's ConvertedData,
            // rather than on the manager's own entries.
            if (capabilityDictionary.ContainsKey(subKey) == true)
            {
                // カタログ情報から該当するサブキーの値を取得する
                string valueStr = capabilityDictionary[subKey];
                arrayData = valueStr.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Capability情報取得
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, CapabilityInfoItem> GetCapabilityInfoAll()
        {
            // Returns the live dictionary, not a copy, so a caller's changes affect Search and the
            // next Update.
            return _xmlInfoDictionary;
        }

        /// <summary>
        /// カタログの中身を分割し、Dictionary作成
        /// </summary>
        /// <param name="cgiRetStr"></param>
        /// <returns></returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> convertData = new Dictionary<string, string>();
            string[]       lineSplits;             // 改行コードで分割
            string[]       valueArray;
            string[]	   delimiters = { "=" };   // 区切り文字

            // Splits on CRLF or LF and drops blank lines.
            lineSplits = cgiRetStr.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach( string str in lineSplits )
            {
                // Each line is split on every '=' with empty pieces dropped. For example, ' a = 1
                // ' gives key 'a' and value '1', while 'a=b=c' keeps only 'b'. Lines with no '='
                // or an empty side are skipped, and a repeated key makes Add throw.
                valueArray = str.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                if (valueArray.Length >= 2)
                {
                    convertData.Add(valueArray[0].Trim(), valueArray[1].Trim());
                }
            }

            return convertData;
        }

        /// <summary>
        /// 登録用、検索用のKeyを作成する
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public string MakeKey(string dispCatalogName, string version)
        {
            // Worked example: version '2.345' gives 'Name_2' with _digit 0, 'Name_2.3' with 1 and
            // 'Name_2.34' with 2. Any other _digit, a version with no dot, or a version starting
            // with a dot keeps the whole version.
            string key = string.Empty;

            if (string.IsNullOrEmpty(version) == false)
            {
                key = version;
                try
                {
                    int index = key.IndexOf(".");
                    if (index > 0)
                    {
                        switch (_digit)
                        {
                            case 0:
                                key = key.Substring(0, index);
                                break;
                            case 1:
                                // If fewer digits follow the dot than requested, Substring throws;
                                // for example, '2.3' with _digit 2. The catch logs it, and key
                                // keeps the full version.
                                key = key.Substring(0, index + 2);
                                break;
                            case 2:
                                key = key.Substring(0, index + 3);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.MakeKey() ★ex="+ex.ToString()); ;
                }
            }
            // A null or empty version gives 'name_', which is the prefix that the name-only
            // searches compare against.
            return string.Format("{0}_{1}", dispCatalogName, key);
        }

        /// <summary>
        /// バックアップファイルにCapabilityinfo.xmlファイルを結合する
        /// </summary>
        /// <param name="backupPath">バックアップファイルのサスペンドファイル名</param>
        /// <returns>False(結合に失敗した)</returns>
        public bool JoinFile(String backupPath)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.JoinFile()");

            String tempPath = null;
            FileStream tempFs = null;
            FileStream xmlFs = null;
            FileStream backupFs = null;

            // With no XML to attach, the backup is left untouched and the call still reports
            // success.
            if (!File.Exists(_fileName))
            {
                return true;
            }

            try
            {
                // The joined data is built in a sibling file with a .tempBak extension, so the
                // original backup stays intact until the copy completes.
                tempPath = Path.ChangeExtension(backupPath, _tempBackupExtension);

                backupFs = new FileStream(backupPath, FileMode.Open, FileAccess.Read);
                xmlFs = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
                tempFs = new FileStream(tempPath, FileMode.Create, FileAccess.Write);

                // ファイルのバージョンを取得
                Assembly assebmly = Assembly.GetEntryAssembly();
                // The header records the file version of the entry assembly.
                FileVersionInfo ver = FileVersionInfo.GetVersionInfo(assebmly.Location);

                // 桁を合わせる
                string version = ver.FileMajorPart.ToString(_versionDigit) +
                                ver.FileMinorPart.ToString(_versionDigit) +
                                ver.FileBuildPart.ToString(_versionDigit) +
                                ver.FilePrivatePart.ToString(_versionDigit);
                string size = backupFs.Length.ToString(_sizeDigit);
                String strData = _startKey + version + size;

                // 文字をbyteに変換
                byte[] data = Encoding.ASCII.GetBytes(strData);

                tempFs.Write(data, 0, data.Length);

                // バックアップファイルを取得
                int readData;
                // Copied byte by byte, first the backup body and then the XML. The layout is
                // therefore header, backup, XML.
                while ((readData = backupFs.ReadByte()) != -1)
                {
                    tempFs.WriteByte((byte)readData);
                }

                // Capabilityinfoを取得
                while ((readData = xmlFs.ReadByte()) != -1)
                {
                    tempFs.WriteByte((byte)readData);
                }

                tempFs.Close();
                xmlFs.Close();
                backupFs.Close();

                // The original is replaced only after all three streams are closed. File.Move
                // would fail if backupPath still existed.
                File.Delete(backupPath);
                File.Move(tempPath, backupPath);

                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.JoinFile() ★ex="+ex.ToString()); ;

                // Streams are closed on the error path too, so the files are not left locked.
                if (tempFs != null) { tempFs.Close(); }
                if (xmlFs != null) { xmlFs.Close(); }
                if (backupFs != null) { backupFs.Close(); }

                if( tempPath != null && File.Exists(backupPath))
                {
                    // On failure the temp file is removed only while the original backup still
                    // exists.
                    File.Delete(tempPath);
                }

            }
            // Reached only when an exception was caught.
            return false;
        }


        /// <summary>
        /// バックアップファイルからCapabilityinfo.xmlファイルに相当するデータを分割し、Capabilityinfo.xmlファイル相当ファイル名とバックアップファイルを元のサイズにする
        /// </summary>
        /// <param name="backupPath">バックアップファイルのサスペンドファイル名</param>
        /// <returns>Capabilityinfo.xmlファイル相当ファイル名</returns>
        public String SplitFile(String backupPath)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.SplitFile()");

            String tempPath = null;
            String capaInfopath = null;
            FileStream tempFs = null;
            FileStream backupFs = null;
            FileStream xmlFs = null;
            String result = null;

            try
            {
                // Both working files are named from backupPath by changing its extension.
                tempPath = Path.ChangeExtension(backupPath, _tempBackupExtension);
                capaInfopath = Path.ChangeExtension(backupPath, _tempXmlExtension);

                backupFs = new FileStream(backupPath, FileMode.Open, FileAccess.Read);
                tempFs = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
                xmlFs = new FileStream(capaInfopath, FileMode.Create, FileAccess.Write);

                // ヘッダ部を取得
               
                byte[] data = new byte[this._headerSize];
                // Reads the 42-byte header. A shorter file leaves zero bytes in the buffer, which
                // then fail the key or size checks below.
                backupFs.Read(data, 0, data.Length);
                string header = Encoding.ASCII.GetString(data);

                // ヘッダ部から各情報部分を取得する
                string startKeyStr = header.Substring(0, _startKey.Length);
                // The version field is skipped. Only the 10-digit size at offset 32 (12 + 4 × 5)
                // is parsed.
                string xmlSizeStr = header.Substring(_startKey.Length + (_versionDigit.Length * 4), _sizeDigit.Length);

                // パースして整数変換する
                int xmlSize;

                // ヘッダ部が存在するか、XML情報のサイズが読み取れるか、XML情報のサイズがファイルサイズの範囲内に収まっているか
                if ((startKeyStr == _startKey) &&
                   int.TryParse(xmlSizeStr, out xmlSize) &&
                   (this._headerSize + xmlSize) < backupFs.Length)
                {
                    // XML情報以外より前の部分を取得
                    int readData;
                    // The check requires header plus body to be strictly shorter than the file, so
                    // at least one XML byte must follow. Otherwise null is returned and nothing is
                    // replaced. The first xmlSize bytes after the header restore the backup body
                    // that JoinFile wrote.
                    for (int i = 0; i < xmlSize; i++)
                    {
                        readData = backupFs.ReadByte();
                        tempFs.WriteByte((byte)readData);
                    }

                    // XML情報部分を取得
                    while ((readData = backupFs.ReadByte()) != -1)
                    {
                        // Everything after the body is the appended XML.
                        xmlFs.WriteByte((byte)readData);
                    }

                    tempFs.Close();
                    xmlFs.Close();
                    backupFs.Close();

                    // The backup is restored to its pre-join content. The XML stays at the
                    // .tempXml path for the caller, for example to pass to ChangeCapabilityFile.
                    File.Delete(backupPath);
                    File.Move(tempPath, backupPath);

                    result = capaInfopath;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.SplitFile() ★ex="+ex.ToString()); ;

            }
            finally
            {
                // Closing a second time after the success path is harmless. On the other paths
                // this releases the files.
                if (tempFs != null) { tempFs.Close(); tempFs.Dispose(); }
                if (xmlFs != null) { xmlFs.Close(); xmlFs.Dispose(); }
                if (backupFs != null) { backupFs.Close(); backupFs.Dispose(); }
            }
     
            // null means the header was absent or invalid, or an error was logged. Otherwise it is
            // the path of the extracted XML.
            return result;
        }

        /// <summary>
        /// capabilityinfo.xmlを削除
        /// </summary>
        /// <returns>True（成功）</returns>
        public bool DeleteFile()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.DeleteFile()");

            try
            {
                // A missing file counts as success.
                if (File.Exists(_fileName))
                {
                    File.Delete(_fileName);
                }

                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.DeleteFile() ★ex="+ex.ToString()); ;
            }
            return false;
        }

        /// <summary>
        /// 指定したファイルを削除
        /// </summary>
        /// <param name="path">削除対象パス</param>
        /// <returns>True（成功）</returns>
        public bool DeleteFile(string path)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.DeleteFile(path)");

            try
            {
                // As above, a path that does not exist is reported as success.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.DeleteFile(path) ★ex="+ex.ToString()); ;
            }
            return false;
        }

        /// <summary>
        /// 指定したファイルのパスをcapabilityinfo.xmlに差し替える
        /// </summary>
        /// <param name="path">差し替え元パス</param>
        /// <returns>True（成功）</returns>
        public bool ChangeCapabilityFile(string path)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.ChangeCapabilityFile(path)");

            try
            {
                // A path that does not exist changes nothing and returns true. Otherwise the
                // current file is deleted first, because File.Move fails when the destination
                // exists. Only the file is swapped: the dictionaries keep their contents until
                // Load runs again.
                if (File.Exists(path))
                {
                    if (File.Exists(_fileName))
                    {
                        File.Delete(_fileName);
                    }
                    File.Move(path, _fileName);
                }

                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("FW", APLog.LogLevel.Debug, "CapabilityInfoManager.ChangeCapabilityFile() ★ex="+ex.ToString()); ;
            }
            return false;
        }
    }
}
