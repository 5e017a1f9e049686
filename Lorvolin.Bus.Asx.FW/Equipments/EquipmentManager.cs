/*
 * Keeps a process-wide registry of equipment: the equipment types read from an XML file, and the
 * equipment objects built for the keys that callers register. Keys go into a static dictionary
 * through AddEquipmentKey, and the static lookups for cameras, ID validity and time conversion
 * read only that dictionary, so they work without the singleton. Instance creates the single
 * manager on first access, and its constructor runs Load. Load re-reads the file at XmlPathName
 * and rebuilds both the type list and the equipment dictionary from the keys registered at that
 * moment, so keys and path must be set before Instance or Load is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機器管理クラス
    /// </summary>
    public class EquipmentManager
    {
        /// <summary> 最大の実体カタログ名分岐数 </summary>
        private const int MaxDispCatalogName = 100;

        /// <summary> classコントラクタ </summary>
        private EquipmentManager()
        {
            // Runs under the lock in Instance. If Load throws, the exception leaves Instance and
            // _equipmentManager stays null, so the next access tries again.
            Load();
        }

        /// <summary>
        /// 機器のロード
        /// </summary>
        public void Load()
        {
            // 機器管理リスト
            _equipments = new Dictionary<int, IEquipment>();

            // それぞれの機器種別
            _equipmentTypes = new Collection<EquipmentType>();

            // 機器情報XMLの読み込み
            _reader = new XmlDocument();
            // Both collections are replaced before reading, so a call that throws partway leaves
            // them empty or partly filled. The file is read from the current XmlPathName, so a
            // changed path takes effect on the next call.
            _reader.Load(_fileName);

            // 機器種別リスト
            XmlDocument doc = (XmlDocument)_reader.Clone();
            // GetElementsByTagName matches every element named equipment at any depth, in document
            // order; that order later decides which type FindEquipmentType picks first.
            XmlNodeList list = doc.GetElementsByTagName("equipment");
            for (int i = 0; i < list.Count; i++)
            {
                XmlElement element = (XmlElement)list.Item(i);
                _equipmentTypes.Add(new EquipmentType(element));
            }

            // 機器リストコントロールがnullでなければ、機器に情報を設定
            if (_equpimentList != null)
            {
                // Each registered key becomes one equipment, whose type is chosen by catalog name
                // and version. FindEquipmentType throws ArgumentException when no type fits, which
                // aborts the whole load.
                Dictionary<int, EquipmentKey>.Enumerator enumerator = _equpimentList.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int id = enumerator.Current.Value.Id;
                    string name = enumerator.Current.Value.Name;
                    string version = enumerator.Current.Value.Version;

                    //機器種別取得
                    EquipmentType equipmentType = FindEquipmentType(name, version);

                    //機器の生成
                    IEquipment equipment = equipmentType.NewEquipment();
                    // The key's own version is passed, not the matched type's version, which may
                    // be lower.
                    equipment.Load(id, equipmentType, version);

                    //機器管理リストに機器管理を追加
                    _equipments.Add(id, equipment);
                }
            }
        }

        /// <summary>
        /// クエリー発行メソッド
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="name">クエリー名</param>
        /// <param name="queryParameter">クエリーパラメータ</param>
        public CommandInfo QueryCommand(int id, string name, IQueryParameter queryParameter)
        {
            // GetEquipment throws ArgumentException for an ID with no built equipment, including
            // keys added after the last Load.
            IEquipment equipment = GetEquipment(id);
            return equipment.QueryCommand(name, queryParameter);
        }

        /// <summary>
        /// 映像ActiveX生成メソッド
        /// </summary>
        /// <param name="equipmentId">機器id</param>
        /// <param name="cameraId">カメラid</param>
        /// <param name="type">映像種別("Jpeg" "Jpeg-X" "Mpeg" "H264")</param>
        public IVideoActiveX NewVideoActiveX(int equipmentId, int cameraId, string type)
        {
            IEquipment equipment = GetEquipment(equipmentId);
            return equipment.NewVideoActiveX(cameraId, type);
        }

        /// <summary>
        /// 情報取得メソッド
        /// </summary>
        /// <param name="id">機器id</param>
        /// <param name="name">情報名</param>
        /// <param name="additionalInfo">拡張情報(詳しくは各機器種別による各カタログ情報参考)</param>
        public string GetInfo(int id, string name, Object additionalInfo = null)
        {
            IEquipment equipment = GetEquipment(id);
            return equipment.GetInfo(name, additionalInfo);
        }

        /// <summary>
        /// 機器情報取得
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="version">カタログバージョン</param>
        /// <returns>機器情報</returns>
        public EquipmentType GetEquipmentType(string catalogName, string version)
        {
            // Uses the same lookup as Load: exact catalog name and the first type whose version
            // does not exceed the requested one. It throws ArgumentException instead of returning
            // null.
            return FindEquipmentType(catalogName, version);
        }

        /// <summary>
        /// 指定機器情報取得
        /// </summary>
        /// <param name="type">機器種別情報</param>
        /// <returns>機器情報(複数含む可能性あり)</returns>
        public Collection<EquipmentType> FindEquipmentTypeCollection(string type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            Collection<EquipmentType> retval = new Collection<EquipmentType>();
            // Linear scan in XML order; types without a Type entry are skipped, and the match is
            // exact and case-sensitive. No match gives an empty collection, never null.
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                EquipmentType equipmentType = _equipmentTypes[i];
                string infoValue;
                if (equipmentType.TryGetInfo("Type", out infoValue))
                {
                    if (type.Equals(infoValue))
                    {
                        retval.Add(equipmentType);
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// 指定情報取得 機器種別情報、独立性
        /// </summary>
        /// <param name="type">機器種別情報</param>
        /// <param name="independenceType">独立性</param>
        /// <returns>機器情報(複数含む可能性あり)</returns>
        public Collection<EquipmentType> FindEquipmentTypeCollection(string type, string independenceType)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            else if (independenceType == null)
            {
                throw new ArgumentNullException("independenceType");
            }
            Collection<EquipmentType> retval = new Collection<EquipmentType>();
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                EquipmentType equipmentType = _equipmentTypes[i];
                string infoValue1;
                string infoValue2;
                // Both entries must exist and match exactly; a type lacking IndependenceType is
                // skipped even when its Type matches.
                if (equipmentType.TryGetInfo("Type", out infoValue1))
                {
                    if (type.Equals(infoValue1))
                    {
                        if (equipmentType.TryGetInfo("IndependenceType", out infoValue2))
                        {
                            if (independenceType.Equals(infoValue2))
                            {
                                retval.Add(equipmentType);
                            }
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// 機器IDを取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>機器ID</returns>
        public static int GetParentEquipmentId(int cameraId)
        {
            // Scans keys in dictionary enumeration order and returns the first equipment whose
            // FromId yields a camera key. Only registered keys are consulted, not the loaded
            // equipment.
            Dictionary<int, EquipmentKey>.Enumerator enumerator = _equpimentList.GetEnumerator();
            while (enumerator.MoveNext())
            {
                EquipmentKey equip = enumerator.Current.Value;
                CameraKey cam = equip.FromId(cameraId);
                if (cam != null)
                {
                    return equip.Id;
                }
            }
            throw new ArgumentException("カメラID:" + cameraId + "は親の機器が存在しない");
        }

        /// <summary>
        /// 機器が保持しているカメラキー情報を列挙で返す
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <returns>カメラキー情報を列挙</returns>
        public static Collection<CameraKey> GetChildCameraKeyCollection(int id)
        {
            // An unregistered ID throws ArgumentException rather than returning an empty
            // collection.
            if (_equpimentList.ContainsKey(id))
            {
                EquipmentKey equip = _equpimentList[id];
                return equip.CameraKeys;
            }
            throw new ArgumentException("機器ID:" + id + "は機器管理に登録されていない");
        }

        /// <summary>
        /// チャンネルからカメラキーを検索する
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="channel">チャンネル番号</param>
        /// <returns>カメラキー情報</returns>
        public static CameraKey GetCameraKeyFromChannel(int id, int channel)
        {
            if (_equpimentList.ContainsKey(id))
            {
                EquipmentKey equip = _equpimentList[id];
                // A key with no CameraKeys collection yields null rather than an exception; only
                // an unregistered equipment ID throws.
                if (equip.CameraKeys != null)
                {
                    return equip.FromChannel(channel);
                }
                else
                {
                    return null;
                }
            }
            throw new ArgumentException("機器ID:" + id + "は機器管理に登録されていない");
        }

        /// <summary>
        /// カメラIDからカメラキーを検索する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラキー情報</returns>
        public static CameraKey GetCameraKeyFromId(int equipmentId, int cameraId)
        {
            // Same rules as GetCameraKeyFromChannel, but the camera is matched by ID through
            // FromId.
            if (_equpimentList.ContainsKey(equipmentId))
            {
                EquipmentKey equip = _equpimentList[equipmentId];
                if (equip.CameraKeys != null)
                {
                    return equip.FromId(cameraId);
                }
                else
                {
                    return null;
                }
            }
            throw new ArgumentException("機器ID:" + equipmentId + "は機器管理に登録されていない");
        }

        /// <summary>
        /// 実体機器/独立した仮想機器の出荷時実体カタログ名からカタログ名をを検索する
        /// </summary>
        /// <param name="dispCatalogName">実体カタログ名</param>
        /// <param name="independent">独立した仮想機器の場合はtrue</param>
        /// <returns>実体機器/独立仮想機器カタログ名、見つからない場合はnull</returns>
        public string FindCatalogName(string dispCatalogName, bool independent)
        {
            string retval = null;

            // Stops at the first type, in XML order, whose display names contain dispCatalogName;
            // the retval == null test is what ends the scan.
            for (int i = 0; i < _equipmentTypes.Count && retval == null; ++i)
            {
                EquipmentType equipmentType = _equipmentTypes[i];

                string independenceTypeValue = equipmentType.GetInfo("IndependenceType");
                bool hit = false;
                // Only the exact strings "True" and "False" count, so "true" or an empty value
                // matches neither branch.
                if (independent)
                {
                    if ("True".Equals(independenceTypeValue))
                    {
                        hit = true;
                    }
                }
                else
                {
                    if ("False".Equals(independenceTypeValue))
                    {
                        hit = true;
                    }
                }

                if (hit)
                {
                    // Checks DispCatalogName1 through DispCatalogName100 without stopping at a
                    // gap, so the names need not be numbered consecutively; j = 0 gives
                    // DispCatalogName1. The inner break only leaves this loop, and the outer loop
                    // then ends on retval.
                    for (int j = 0; j < MaxDispCatalogName; ++j)
                    {
                        string infoName;
                        string infoValue;
                        infoName = string.Format(null, "DispCatalogName{0}", (j + 1));
                        if (equipmentType.TryGetInfo(infoName, out infoValue))
                        {
                            if (infoValue.Equals(dispCatalogName))
                            {
                                retval = equipmentType.CatalogName;
                                break;
                            }
                        }
                    }
                }
            }

            return retval;

        }

        /// <summary>
        /// ローカルタイムからGMT時間へ変換する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="localTime">変換元ローカルタイム</param>
        /// <returns>変換したGMT時間</returns>
        public static DateTime ToGmt(int equipmentId, DateTime localTime)
        {
            // Throws the same ArgumentException as ToAsDateTime for an unregistered equipment.
            return ToAsDateTime(equipmentId, localTime).Gmt;
        }

        /// <summary>
        /// ローカルタイムから統一標準時間へ変換する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="localTime">変換元ローカルタイム</param>
        /// <returns>変換した統一標準時間</returns>
        public static AsDateTime ToAsDateTime(int equipmentId, DateTime localTime)
        {
            if (_equpimentList.ContainsKey(equipmentId))
            {
                EquipmentKey equip = _equpimentList[equipmentId];
                TimeInfo timeInfo = equip.TimeInfo;
                if (timeInfo != null)
                {
                    // サマータイム反映処理
                    bool isDst = false;
                    // DST applies when localTime lies in the closed window [on + 1 hour, off] of
                    // some pair; testing localTime - 1h against [on, off - 1h] is the same test.
                    // Example with on at 02:00 and off at 02:00: local 02:30 on the on day gives
                    // 01:30 < 02:00, so no DST; 03:00 gives 02:00, so DST; local 02:00 on the off
                    // day gives 01:00 <= 01:00, still DST.
                    if (timeInfo.SummertimeType != TimeInfo.SummertimeTypes.None)
                    {
                        // サマータイム判定の為に、実施間隔も１時間前をチェックする為に１時間戻して比較
                        DateTime dstCheckTime = localTime.AddHours(-1.0);
                        DateTime?[] summerTimeOnDatetimes = timeInfo.GetSummertimeOnDateTimes();
                        DateTime?[] summerTimeOffDatetimes = timeInfo.GetSummertimeOffDateTimes();
                        // Pairs are matched by index, so the off array must be at least as long as
                        // the on array. A pair with either end null is ignored, and the first
                        // matching pair ends the search.
                        for (int i = 0; i < summerTimeOnDatetimes.Length; i++)
                        {
                            DateTime? dstOnDateTime = summerTimeOnDatetimes[i];
                            DateTime? dstOffDateTime = summerTimeOffDatetimes[i];
                            if ((dstOnDateTime != null) && (dstOffDateTime != null))
                            {
                                // サマータイム判定の為に、実施間隔も１時間前をチェック
                                DateTime summerTimeOffDatetime = dstOffDateTime.Value.AddHours(-1.0);
                                if (dstOnDateTime <= dstCheckTime && dstCheckTime <= summerTimeOffDatetime)
                                {
                                    // サマータイムを適用
                                    isDst = true;
                                    break;
                                }
                            }
                        }
                    }
                    // The zone and DST flag are handed to AsDateTime.FromLocalTime, which performs
                    // the conversion.
                    return AsDateTime.FromLocalTime(localTime, timeInfo.TimeZone, isDst);
                }
                else
                {
                    // Without TimeInfo there is no zone or DST lookup, and the value is built from
                    // localTime with 0 and false.
                    return new AsDateTime(localTime, 0, false);
                }
            }
            throw new ArgumentException("機器ID:" + equipmentId + "は機器管理に登録されていない");
        }

        /// <summary>
        /// 指定機器が機器情報XMLに存在している機器なのかを確認する
        /// </summary>
        /// <param name="equipmentId">機器id</param>
        /// <returns>true:指定機器が機器情報XMLに存在する機器になっている,false:指定機器が機器情報XMLに存在しない機器になっている</returns>
        public static bool IsValidEquipmentId(int equipmentId)
        {
            // Checks only the registered keys, so an ID added after the last Load counts as valid
            // here. QueryCommand, GetInfo and NewVideoActiveX still treat it as unknown until Load
            // runs again.
            bool retVal = false;
            if (_equpimentList.ContainsKey(equipmentId))
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// 機器管理(singleton)
        /// </summary>
        public static EquipmentManager Instance
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both saw null from building two managers.
                if (null == _equipmentManager)
                {
                    lock (_syncRoot)
                    {
                        if (null == _equipmentManager)
                        {
                            _equipmentManager = new EquipmentManager();
                        }
                    }
                }
                return _equipmentManager;
            }
        }

        /// <summary> XMLファイルのファイル名取得 </summary>
        public static string XmlPathName
        {
            get { return _fileName; }
            // Changing the path after the instance exists has no effect until Load is called
            // again.
            set { _fileName = value; }
        }

        /// <summary>
        /// 機器を追加する
        /// </summary>
        /// <param name="key">機器キー情報</param>
        public static void AddEquipmentKey(EquipmentKey key)
        {
            // Keys must be unique by Id: null throws ArgumentNullException, and a repeated Id
            // throws ArgumentException while the existing key stays in place. A new key only
            // yields built equipment on the next Load.
            if (key != null)
            {
                if (!_equpimentList.ContainsKey(key.Id))
                {
                    _equpimentList.Add(key.Id, key);
                }
                else
                {
                    throw new ArgumentException("機器ID:" + key.Id + "は既に登録されている");
                }
            }
            else
            {
                throw new ArgumentNullException("key");
            }
        }

        /// <summary>
        /// 機器キーリストクリアメソッド
        /// </summary>
        public static void ClearEquipmentKeyList()
        {
            // Clears only the keys; equipment already built in the instance stays until Load
            // rebuilds from the now empty list.
            _equpimentList.Clear();
        }

        /// <summary>
        /// 機器群にアクセスする
        /// </summary>
        public Dictionary<int, IEquipment> Equipments
        {
            get
            {
                // Returns the live dictionary. A later Load assigns a new one, so a reference
                // taken before that still holds the old set.
                return _equipments;
            }
        }


        /// <summary>
        /// 機器取得
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <returns>対応した機器</returns>
        private IEquipment GetEquipment(int id)
        {
            // An ID present with a null value is treated the same as an absent one.
            if (_equipments.ContainsKey(id))
            {
                IEquipment equip = _equipments[id];
                if (equip != null)
                {
                    return equip;
                }
            }
            throw new ArgumentException("機器ID:" + id + "は、機器管理に登録されていない");
        }

        /// <summary>
        /// 機器種別検索
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="version">対象バージョン</param>
        private EquipmentType FindEquipmentType(string catalogName, string version)
        {
            EquipmentType retval = null;	//結果値
            // The requested version must parse, or ArgumentException is thrown before any type is
            // examined.
            int[] targetVersionNumbers = GetVersionNumber(version);

            if (targetVersionNumbers == null)
            {
                throw new ArgumentException("バージョン:" + version + "が不正");
            }

            // Types are tried in XML order, and the first whose catalog name matches exactly and
            // whose version is not above the requested one wins, not the highest such version.
            // Example: the request "2.10" parses to [2, '1', '0']. A type "2.20" gives 2 == 2,
            // then '2' > '1', so it is rejected; "1.50" gives 1 < 2 and is accepted at once;
            // "2.10" stays equal in every part and is accepted.
            for (int i = 0; i < _equipmentTypes.Count; ++i)
            {
                if (_equipmentTypes[i].CatalogName == catalogName)
                {
                    EquipmentType target = null;
                    // Every type with the matching catalog name must have a parsable version, or
                    // the lookup throws even when a later type would fit.
                    int[] eqVeersionNumbers = GetVersionNumber(_equipmentTypes[i].Version);

                    if (eqVeersionNumbers == null)
                    {
                        throw new ArgumentException("バージョン:" + _equipmentTypes[i].Version + "が不正");
                    }

                    // Compares component by component: a lower component accepts the type, an
                    // equal one keeps it as a candidate and moves on, and a higher one rejects it.
                    // Both arrays always have three entries.
                    for (int j = 0; j < targetVersionNumbers.Length; ++j)
                    {
                        if (eqVeersionNumbers[j] < targetVersionNumbers[j])
                        {
                            target = _equipmentTypes[i];
                            break;
                        }
                        else if (eqVeersionNumbers[j] == targetVersionNumbers[j])
                        {
                            target = _equipmentTypes[i];
                        }
                        else
                        {
                            target = null;
                            break;
                        }
                    }

                    if (target != null)
                    {
                        retval = target;
                        break;
                    }

                }
            }
            if (retval == null)
            {
                throw new ArgumentException("機器名:" + catalogName + " バージョン:" + version + "の情報が機器情報XMLに存在しない");
            }

            return retval;
        }

        /// <summary>
        /// バージョン番号を配列にして返す
        /// </summary>
        /// <param name="version">変換前バージョン番号文字列  Mm.NN以外の場合は、nullを返す</param>
        /// <returns>変換後バージョン番号</returns>
        private static int[] GetVersionNumber(string version)
        {
            // Accepts only major.MM where MM is exactly two characters, returning the major number
            // and the two minor characters as character codes; "1.0A" gives [1, '0', 'A']. Digits
            // therefore sort below letters, and ToUpper makes "a" compare like "A". Anything else,
            // such as "1.2" or "1.2.3", returns null.
            string[] vers = version.Split('.');
            int major;
            string minorStr;
            int minorTop;
            int minorLast;
            if (vers.Length == 2)
            {
                if ((int.TryParse(vers[0], out major)) &&
                    (vers[1].Length == 2)
                    )
                {
                    // 英字は大文字に揃えて大小判定
                    minorStr = vers[1].ToUpper();
                    minorTop = minorStr[0];
                    minorLast = minorStr[1];

                    return new int[3] { major, minorTop, minorLast };
                }
            }

            // 不正値は、バージョン取得失敗
            return null;
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        private static EquipmentManager _equipmentManager = null;

        /// <summary>
        /// 機器管理辞書群
        /// </summary>
        private Dictionary<int, IEquipment> _equipments;

        /// <summary>
        /// 機器種別情報
        /// </summary>
        private Collection<EquipmentType> _equipmentTypes;

        /// <summary>
        /// XMLリーダ
        /// </summary>
        private XmlDocument _reader;

        /// <summary>
        /// ファイル名取得
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\Equipments.xml";

        /// <summary>
        /// 機器リストコントロールDictionary
        /// </summary>
        private static Dictionary<int, EquipmentKey> _equpimentList = new Dictionary<int, EquipmentKey>();

        /// <summary>
        /// 同期オブジェクト
        /// </summary>
        private static Object _syncRoot = new Object();
    }
}
