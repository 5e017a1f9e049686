/*
 * Maps names to replacement names using before/after pairs read from namechange.xml in the
 * application XML folder. A single lazily created instance loads the file once, in its
 * constructor, into a dictionary. GetAfterName looks names up there and returns the input
 * unchanged when no mapping exists. Because the file is read only on first use of Instance, later
 * edits to the file are not picked up.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class NameChangeManager
    {
        private const string ELEMENT_NAME = "name";
        private const string ATTRIBUTE_BEFORE = "before";
        private const string ATTRIBUTE_AFTER = "after";

        /// <summary>
        /// Built during type initialization from ConstantManager's XML path plus the fixed file
        /// name.
        /// </summary>
        private static string _fileName =
            ConstantManager.GetApplicationXmlPath() + "\\" + "namechange.xml";

        private static NameChangeManager _nameConversionManager;
        private static object _syncRoot = new object();

        /// <summary>
        /// Maps each before attribute value to its after attribute value; filled only by Load.
        /// </summary>
        private Dictionary<string, string> _xmlTable = new Dictionary<string, string>();

        #region 生成

        private NameChangeManager()
        {
            const string methodName = "NameChangeManager()";
            APLog.Print("NameChangeManager", APLog.LogLevel.Info, methodName);
            Load();
        }

        private void Load()
        {
            const string methodName = "Load()";
            APLog.Print("NameChangeManager", APLog.LogLevel.Info, methodName);

            try
            {
                _xmlTable.Clear();

                XmlDocument docXml = new XmlDocument();
                // A null resolver stops the document load from fetching external resources such as
                // DTDs or external entities.
                docXml.XmlResolver = null;
                docXml.Load(_fileName);
                // Matches every element named "name" at any depth; each one is read with
                // GetAttribute, which returns an empty string for a missing attribute.
                XmlNodeList nodeXml = docXml.GetElementsByTagName(ELEMENT_NAME);
                for (int i = 0; i < nodeXml.Count; i++)
                {
                    XmlElement elementName = (XmlElement)nodeXml.Item(i);
                    string before = elementName.GetAttribute(ATTRIBUTE_BEFORE);
                    string after = elementName.GetAttribute(ATTRIBUTE_AFTER);

                    // The first pair for a key wins: with before="A" after="B" followed by
                    // before="A" after="C", A maps to B and the second pair is only logged.
                    if (!_xmlTable.ContainsKey(before))
                    {
                        _xmlTable.Add(before, after);
                    }
                    else
                    {
                        APLog.Print("NameChangeManager", APLog.LogLevel.Info, methodName + " キーが重複しています。before=" + before);
                    }
                }
            }
            catch (Exception e)
            {
                // A missing or malformed file is logged rather than thrown. Any pairs added before
                // the failure are kept, and every other lookup falls back to the input name.
                APLog.Print("NameChangeManager", APLog.LogLevel.Info, methodName + " ロード失敗[" + _fileName + "]を確認してください。ex=" + e.ToString());
            }
        }

        /// <summary>
        /// ユーティリティクラスのインスタンスを取得する
        /// </summary>
        public static NameChangeManager Instance
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both saw null from each constructing an
                // instance.
                if (_nameConversionManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_nameConversionManager == null)
                        {
                            _nameConversionManager = new NameChangeManager();
                        }
                    }
                }
                return _nameConversionManager;
            }
        }
        #endregion

        public string GetAfterName(string before)
        {
            const string methodName = "GetAfterName()";
            APLog.Print("NameChangeManager", APLog.LogLevel.Info, methodName);

            // Null or empty input skips the lookup. With the pairs above, GetAfterName("A") gives
            // "B", while an unmapped "X" comes back as "X".
            if (!String.IsNullOrEmpty(before)
                && _xmlTable.ContainsKey(before))
            {
                return _xmlTable[before];
            }
            return before;
        }
    }
}
