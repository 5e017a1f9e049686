/*
 * Loads the alarm category definitions from AlarmCategory.xml into a table keyed by category byte.
 * Each entry maps an alarm kind (Alarm, Error or Emergency) to a min/max byte range. A single
 * instance is reached through Instance. Load must be called on it before GetRangeTable or
 * ContainsCategoryKey, because the table is created only inside Load. Each category element holds
 * one child element per kind: its name attribute selects the kind, and its min and max attributes
 * give the range.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラームカテゴリマネージャークラス
    /// </summary>
    internal class AlarmCategoryManager
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        private AlarmCategoryManager()
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmCategoryManager.AlarmCategoryManager()");
        }

        /// <summary>
        /// ファイルロード
        /// </summary>
        public void Load()
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmCategoryManager.Load()");

            // A fresh table replaces any earlier one, so calling Load again drops categories no
            // longer in the file. If parsing throws part way, the table keeps only the categories
            // completed before the failure.
            _categoryTable = new Dictionary<byte, CategoryData>();

            // XMLDocument取得
            XmlDocument xmlDoc = new XmlDocument();

            // 設定ファイルを読み込み
            xmlDoc.Load(_fileCategoryName);

            // category要素リスト取得
            XmlNodeList categoryList = xmlDoc.GetElementsByTagName(ELEMENT_CATEGORY);

            // 各カテゴリ毎に値をテーブルに保持
            for (int outloop = 0; outloop < categoryList.Count; outloop++)
            {
                // Every element named category anywhere in the document is read, whatever its
                // nesting depth.
                XmlElement categoryElement = (XmlElement)categoryList.Item(outloop);
                CategoryData data = new CategoryData();

                // The category value is parsed as decimal, unlike min and max below, which are
                // hexadecimal: value "10" gives category 10, while min "10" gives 16. Byte.Parse
                // throws on a missing, non-numeric or over-255 value, which aborts Load.
                byte category = Byte.Parse(categoryElement.GetAttribute(ATTRIBUTE_VALUE));
                for (int inloop = 0; inloop < categoryElement.ChildNodes.Count; inloop++)
                {
                    // Every child node of a category must be an element, because the cast fails on
                    // any other node type.
                    XmlElement typeElement = (XmlElement)categoryElement.ChildNodes.Item(inloop);
                    string name = typeElement.GetAttribute(ATTRIBUTE_NAME);
                    // Hexadecimal: min "1F" becomes 31, and values above FF throw
                    // OverflowException.
                    byte min = Convert.ToByte(typeElement.GetAttribute(ATTRIBUTE_MIN), 16);
                    byte max = Convert.ToByte(typeElement.GetAttribute(ATTRIBUTE_MAX), 16);
                    RangeData rangeData = new RangeData();
                    rangeData.Min = min;
                    rangeData.Max = max;

                    // xmlから読み取った文字列を元に警報の種類を決定
                    CalbetoKind kind = CalbetoKind.BadMessageId;
                    // Names are matched case-sensitively against alarm, error and emergency.
                    // Anything else, including a missing name, throws and aborts Load, so the
                    // BadMessageId default never reaches the table.
                    switch (name)
                    {
                        case NAME_ALARM:
                            kind = CalbetoKind.Alarm;
                            break;
                        case NAME_ERROR:
                            kind = CalbetoKind.Error;
                            break;
                        case NAME_EMERGENCY:
                            kind = CalbetoKind.Emergency;
                            break;
                        default:
                            throw new ArgumentException("name属性の値が異常です。");
                    }
                    // A second child with the same kind inside one category throws from
                    // Dictionary.Add.
                    data.Add(kind, rangeData);
                }
                // A repeated category value throws here in the same way.
                _categoryTable.Add(category, data);
            }
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static AlarmCategoryManager Instance
        {
            // Double-checked creation: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both saw null from each creating one. The new
            // instance is not loaded yet.
            get
            {
                // インスタンスは、初回のみ生成する。
                if (_alarmCategoryManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmCategoryManager == null)
                        {
                            _alarmCategoryManager = new AlarmCategoryManager();
                        }
                    }
                }

                // AlarmCategoryManagerインスタンス返却
                return _alarmCategoryManager;
            }
        }

        /// <summary>
        /// カテゴリ毎のマップデータ取得
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <returns>マップデータ(KEY:警報の種類、VALUE:メッセージID範囲)</returns>
        public Dictionary<CalbetoKind, AlarmCategoryManager.RangeData> GetRangeTable(byte category)
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmCategoryManager.GetTable()");

            // An unknown category returns null rather than throwing, so callers must test for null
            // or call ContainsCategoryKey first.
            if (_categoryTable.ContainsKey(category))
            {
                // Returns the category's own dictionary, so any change a caller makes to it is
                // seen by every later lookup.
                return _categoryTable[category].GetValue();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// マップに任意のカテゴリーが格納されているかをチェックする。
        /// </summary>
        /// <param name="category">カテゴリー値</param>
        /// <returns>マップに引数で指定したカテゴリーが格納されている場合はtrue</returns>
        public bool ContainsCategoryKey(byte category)
        {
            return _categoryTable.ContainsKey(category);
        }

        #region アラームカテゴリ定義用データクラス

        /// <summary>
        /// メッセージIDの範囲を保持するデータクラス
        /// </summary>
        public class RangeData
        {
            /// <summary>
            /// Min and Max are stored exactly as given; nothing here compares them.
            /// </summary>
            private byte _min;
            /// <summary>
            /// 範囲の最小値を管理するプロパティ
            /// </summary>
            public byte Min
            {
                get { return _min; }
                set { _min = value; }
            }

            private byte _max;
            /// <summary>
            /// 範囲の最大値を管理するプロパティ
            /// </summary>
            public byte Max
            {
                get { return _max; }
                set { _max = value; }
            }
        }

        /// <summary>
        /// 警報の種類ごとにメッセージIDの範囲を保持するデータクラス
        /// </summary>
        public class CategoryData
        {
            private Dictionary<CalbetoKind, RangeData> _rangeTable = new Dictionary<CalbetoKind, RangeData>();

            /// <summary>
            /// 値参照
            /// </summary>
            /// <returns>警報の種類ごとのメッセージID範囲</returns>
            public Dictionary<CalbetoKind, RangeData> GetValue()
            {
                return _rangeTable;
            }

            /// <summary>
            /// データ追加
            /// </summary>
            public void Add(CalbetoKind key, RangeData data)
            {
                _rangeTable.Add(key, data);
            }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Built once when the type is initialized, from the application XML folder plus a
        /// backslash and the file name.
        /// </summary>
        private static string _fileCategoryName = ConstantManager.GetApplicationXmlPath() + @"\" + "AlarmCategory.xml";
        private Dictionary<byte, CategoryData> _categoryTable;
        private static AlarmCategoryManager _alarmCategoryManager;
        private static Object _syncRoot = new Object();
        #endregion

        #region AlarmCategory.xmlの定数
        private const string ELEMENT_CATEGORY = "category";
        private const string ELEMENT_TYPE = "type";
        private const string ATTRIBUTE_VALUE = "value";
        private const string ATTRIBUTE_NAME = "name";
        private const string ATTRIBUTE_MIN = "min";
        private const string ATTRIBUTE_MAX = "max";
        private const string NAME_ALARM = "alarm";
        private const string NAME_ERROR = "error";
        private const string NAME_EMERGENCY = "emergency";
        #endregion
    }
}
