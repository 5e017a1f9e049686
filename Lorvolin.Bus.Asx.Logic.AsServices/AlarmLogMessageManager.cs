/*
 * Builds an in-memory lookup of alarm message texts from two XML files. Load first reads
 * AlarmLogMessages.xml and stores each message element under a key with no MAC and channel 0. It
 * then reads UserAlarmLogMessages.xml and stores each ch element under the enclosing element's
 * MAC, its channel and alarm reason 0. Errors in the first file leave Load; errors in the second
 * are logged and skipped. GetMessage rebuilds the same key through MakeKey and returns the stored
 * text or null, so Load must run before it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラームメッセージ変換用マネージャークラス
    /// </summary>
    public class AlarmLogMessageManager
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        private AlarmLogMessageManager()
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmLogMessageManager.AlarmLogMessageManager()");
        }

        /// <summary>
        /// ファイルロード
        /// </summary>
        public void Load()
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmLogMessageManager.Load()");

            // 設定ファイルをロードしてMapを形成する。
            _alarmLogMessages = new Dictionary<string, string>();

            // XMLDocument取得
            XmlDocument xmlDoc = new XmlDocument();

            // 設定ファイルを読み込み
            xmlDoc.Load(_fileName);

            // message要素リスト取得
            XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName("message");

            string key;
            for (int outIndex = 0; outIndex < xmlNodeList.Count; outIndex++)
            {
                // ハッシュキー、値の取得
                XmlElement messageElement = (XmlElement)xmlNodeList.Item(outIndex);
                // A missing attribute comes back as an empty string.
                string category = messageElement.GetAttribute("category");
                string msgId = messageElement.GetAttribute("msgid");
                string alarmReason = messageElement.GetAttribute("alarmReason");
                string value = "";
                // Only the first text child is taken; an element with only CDATA or child elements
                // keeps an empty text.
                for (int inIndex = 0; inIndex < messageElement.ChildNodes.Count; inIndex++)
                {
                    XmlNode textNode = messageElement.ChildNodes[inIndex];
                    if (textNode.NodeType == XmlNodeType.Text)
                    {
                        // 対象要素からTextNodeを取得(現状、Textは一つだけ存在する想定)
                        value = textNode.Value;
                        break;
                    }
                }

                // カテゴリ、メッセージID、アラーム原因をキーにマップに保持
                // ここで、文字列型で保存されているカテゴリ、メッセージID、アラーム原因を
                // byteの値に変換している。
                byte alarmReasonValue = 0;
                // This guard makes a missing or empty alarmReason count as reason 0, so such
                // entries match lookups made with reason 0.
                if (!string.IsNullOrEmpty(alarmReason))
                {
                    alarmReasonValue = Convert.ToByte(alarmReason, 16);
                }
                // Base-file keys always carry channel 0 and no MAC; for example category "0A",
                // msgid "3" and no alarmReason give "0a_03_00_00_".
                key = MakeKey(Convert.ToByte(category, 16), Convert.ToByte(msgId, 16), alarmReasonValue, null, 0);
                // A duplicate key throws ArgumentException. This part has no try block, so Load
                // stops there with the earlier entries already in the dictionary.
                _alarmLogMessages.Add(key, value);
            }

            // 設定ファイルをロードしてMapを形成する
            xmlDoc = new XmlDocument();
            // The user file is optional. A failure to load it, or any error outside the
            // per-message try blocks, is logged as a warning and the base-file entries stay in
            // place.
            try
            {
                // 設定ファイルを読み込み
                xmlDoc.Load(_userFileName);

                // messages要素リスト取得
                XmlNodeList xmlNodeUserList = xmlDoc.GetElementsByTagName("messages");

                for (int outIndex = 0; outIndex < xmlNodeUserList.Count; outIndex++)
                {
                    XmlElement userMessagesElement = (XmlElement)xmlNodeUserList.Item(outIndex);
                    // Every message and ch under this messages element uses this MAC text exactly
                    // as written; a missing attribute gives an empty MAC.
                    string macAddress = userMessagesElement.GetAttribute("mac_address");

                    // message要素リスト取得
                    XmlNodeList xmlMessageNodeList = userMessagesElement.GetElementsByTagName("message");

                    // GetElementsByTagName on an element returns matching descendants at any
                    // depth, not only direct children.
                    for (int inIndex = 0; inIndex < xmlMessageNodeList.Count; inIndex++)
                    {
                        // ハッシュキー、値の取得
                        XmlElement messageElement = (XmlElement)xmlMessageNodeList.Item(inIndex);
                        string category = messageElement.GetAttribute("category");
                        string msgId = messageElement.GetAttribute("msgid");
                        // A category or msgid that is not valid hex skips only this message, after
                        // a warning.
                        try
                        {
                            byte bCategory = Convert.ToByte(category, 16);
                            byte bMsgId = Convert.ToByte(msgId, 16);

                            // ch要素リスト取得
                            XmlNodeList xmlChNodeList = messageElement.GetElementsByTagName("ch");
                            for (int loopIndex = 0; loopIndex < xmlChNodeList.Count; loopIndex++)
                            {
                                XmlElement chElement = (XmlElement)xmlChNodeList.Item(loopIndex);
                                string channel = chElement.GetAttribute("number");
                                short sChannel;
                                // A ch element whose number does not parse as a 16-bit integer is
                                // skipped without any log entry.
                                if (Int16.TryParse(channel, out sChannel))
                                {
                                    try
                                    {
                                        string value = "";
                                        for (int inElementIndex = 0; inElementIndex < chElement.ChildNodes.Count; inElementIndex++)
                                        {
                                            XmlNode textNode = chElement.ChildNodes[inElementIndex];
                                            if (textNode.NodeType == XmlNodeType.Text)
                                            {
                                                // 対象要素からTextNodeを取得(現状、Textは一つだけ存在する想定)
                                                value = textNode.Value;
                                                break;
                                            }
                                        }

                                        // ハッシュキー、値の取得
                                        string alarmMessageKey = MakeKey(bCategory, bMsgId, 0, macAddress, sChannel);

                                        // 既に同じキーが存在する場合はユーザコメントの設定ファイルの内容は無視する。
                                        if (_alarmLogMessages.ContainsKey(alarmMessageKey) == false)
                                        {
                                            // User keys always use alarm reason 0, so they match
                                            // only lookups with reason 0, the same MAC and the
                                            // same channel. An existing key wins. A base entry
                                            // collides only when the MAC is empty and the channel
                                            // is 0, and a later duplicate inside the user file is
                                            // dropped.
                                            _alarmLogMessages.Add(alarmMessageKey, value);
                                        }
                                    }
                                    catch (Exception tryge)
                                    {
                                        // ハッシュキー、値の取得で失敗した場合は当処理を無視して次の取得に処理を移す。

                                        // ロガー出力
                                        APLog.Print("AlarmLogMessageManager.Load()", APLog.LogLevel.Warn, "ユーザアラームメッセージ読込み失敗:" + tryge.ToString());
                                    }
                                }
                            }
                        }
                        catch (Exception tge)
                        {
                            // ハッシュキー、値の取得で失敗した場合は当処理を無視して次の取得に処理を移す。
                            // ロガー出力
                            APLog.Print("AlarmLogMessageManager.Load()", APLog.LogLevel.Warn, "ユーザアラームメッセージ読込み失敗:" + tge.ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // ユーザのアラームログファイルが未定義の場合はキャッチブロックに入るため、ロガー出力のみ行う。
                APLog.Print("AlarmLogMessageManager.Load()", APLog.LogLevel.Warn, "ユーザアラームメッセージXML 読込み失敗:" + e.ToString());
            }
        }

        /// <summary>
        /// コメント取得
        /// </summary>
        /// <param name="category">カテゴリ番号</param>
        /// <param name="msgId">メッセージId番号</param>
        /// <param name="alarmReason">アラーム原因</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="ch">チャンネル</param>
        /// <returns>コメント</returns>
        public string GetMessage(byte category, byte msgId, byte alarmReason, string macAddress, short ch)
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmLogMessageManager.GetMessage()");

            // 検索キーを作成
            string key = MakeKey(category, msgId, alarmReason, macAddress, ch);

            // The lookup is an exact string match on the built key, so MAC case and separators
            // must equal the stored text. An absent key gives null.
            if (_alarmLogMessages.ContainsKey(key))
            {
                return _alarmLogMessages[key];
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static AlarmLogMessageManager Instance
        {
            get
            {
                // インスタンスは、初回のみ生成する。
                if (_alarmLogMessageManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmLogMessageManager == null)
                        {
                            _alarmLogMessageManager = new AlarmLogMessageManager();
                        }
                    }
                }

                // AlarmLogMessageManagerインスタンス返却
                return _alarmLogMessageManager;
            }
        }

        /// <summary>
        /// キーを作る。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="msgId">メッセージ</param>
        /// <param name="alamReason">アラーム原因</param>
        /// <param name="macAddress">MACアドレス</param>
        /// <param name="ch">チャンネル</param>
        /// <returns>キー(16進数文字列)</returns>
        private static string MakeKey(byte category, byte msgId, byte alamReason, string macAddress, short ch)
        {
            // A null MAC is treated as empty, so GetMessage with a null MAC and channel 0 reaches
            // base-file entries.
            string mac = "";
            if (macAddress != null)
            {
                mac = macAddress;
            }
            // Example: category 10, msgId 3, reason 0, channel 5 and an empty MAC give
            // "0a_03_00_05_". A channel of 123 prints as "123", and -1 prints as "-01".
            return string.Format("{0:x2}_{1:x2}_{2:x2}_{3:d2}_{4}", category, msgId, alamReason, ch, mac);
        }

        #region プロパティ

        /// <summary>
        /// XMLファイルパス名管理プロパティ
        /// </summary>
        public static string XmlPathName
        {
            // Changing either path affects only the next Load; entries already loaded stay.
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// ユーザXMLファイルパス名管理プロパティ
        /// </summary>
        public static string UserXmlPathName
        {
            get { return _userFileName; }
            set { _userFileName = value; }
        }

        #endregion

        #region フィールド
        /// <summary>
        /// Null until Load runs, and GetMessage uses it without a check.
        /// </summary>
        private Dictionary<string, string> _alarmLogMessages;
        private static AlarmLogMessageManager _alarmLogMessageManager;
        private static Object _syncRoot = new Object();

        /// <summary>ファイル名(フルパス)</summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\" + "AlarmLogMessages.xml";
        /// <summary>ファイル名(ユーザAlarm用)</summary>
        private static string _userFileName = ConstantManager.GetUserXmlPath() + @"\" + "UserAlarmLogMessages.xml";
        #endregion
    }
}
