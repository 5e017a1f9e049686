/*
 * Loads alarm-discard rules from AlarmNop.xml and answers whether a given alarm matches one of
 * them. Load turns each nop element into a hyphen-joined key of five segments and keeps the keys
 * in one list. IsNopAlarm and IsNopAlarmForNoExtMsg build keys for the alarm from most to least
 * specific and look each one up, stopping at the first hit. All callers share the single instance
 * returned by Instance. The table starts empty, so every check returns false until Load has run.
 */
using System;
using System.Xml;
using System.Collections;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 警報破棄を管理するクラス（シングルトン）
    /// </summary>
    internal class AlarmNopManager
    {
        #region 定数定義
        // クラス名
        private const string CLASS_NAME = "AlarmNopManager";
        // 警報破棄テーブル
        private static string _fileAlarmNopName = ConstantManager.GetApplicationXmlPath() + @"\AlarmNop.xml";
        // エレメント
        private const string ELEMENT_NOP = "nop";
        // 属性
        private const string ATTRIBUTE_CATEGORY = "category";
        private const string ATTRIBUTE_MESSAGE = "message";
        private const string ATTRIBUTE_ALARM = "alarm";
        private const string ATTRIBUTE_IP = "ip_adr";
        private const string ATTRIBUTE_CH = "ch";
        // 区切り文字
        private const string SPLIT_CHAR = "-";
        #endregion

        #region フィールド
        /// <summary>
        /// Created on first access to Instance and kept for the life of the process.
        /// </summary>
        private static AlarmNopManager _alarmNopManager = null;
        /// <summary>
        /// Guards only the creation step in Instance; Load and the lookups take no lock.
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// One key per nop element, in file order, each built by MakeAlarmNopString.
        /// ArrayList.Contains compares whole strings for equality, so a key matches only when every
        /// character agrees; duplicate rules do no harm.
        /// </summary>
        private ArrayList _alarmNopTable = new ArrayList();
        #endregion

        /// <summary>
        /// コンストラクタ
        /// デフォルトコンストラクタを不可視入りさせる
        /// </summary>
        private AlarmNopManager()
        {
            APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "AlarmNopManager()");
        }

        /// <summary>
        /// 警報破棄テーブルの読み込み処理
        /// </summary>
        public void Load()
        {
            APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "Load()");

            // 警報破棄テーブルの初期化
            _alarmNopTable.Clear();

            //XMLドキュメントをロードする
            XmlDocument doc = new XmlDocument();
            // With no resolver, the document does not fetch external resources such as a
            // referenced DTD.
            doc.XmlResolver = null;
            // Load throws if the file is missing or malformed. The table was already cleared, so
            // after such a failure no alarm is discarded until a later Load succeeds.
            doc.Load(_fileAlarmNopName);

            //指定したタグ名(<nop>)のある要素をすべて取得する
            XmlNodeList list = doc.GetElementsByTagName(ELEMENT_NOP);

            // フィルタ条件のテーブル化
            for (int i = 0; i < list.Count; i++)
            {
                XmlElement element = (XmlElement)list.Item(i);
                // GetAttribute returns an empty string for a missing attribute, and
                // StringBuilder.Append(null) adds nothing. An omitted attribute therefore yields
                // the same empty segment as a null passed at lookup, which makes it a wildcard.
                string category = element.GetAttribute(ATTRIBUTE_CATEGORY);
                string message = element.GetAttribute(ATTRIBUTE_MESSAGE);
                string alarm = element.GetAttribute(ATTRIBUTE_ALARM);
                string ip = element.GetAttribute(ATTRIBUTE_IP);
                string ch = element.GetAttribute(ATTRIBUTE_CH);
                // Values are stored exactly as written. IsNopAlarm writes message as two uppercase
                // hex digits and the other numbers in decimal, so message="0A" matches byte 10,
                // but "10" or "0a" never does.
                string alarmNopString = this.MakeAlarmNopString(category, message, alarm, ip, ch);
                _alarmNopTable.Add(alarmNopString);
                APLog.Print(CLASS_NAME, FW.APLogLib.APLog.LogLevel.DEBUG, "Load() _alarmNopTable data=" + alarmNopString);
            }
        }

        /// <summary>
        /// アラームマネージャのインスタンスを取得
        /// </summary>
        public static AlarmNopManager Instance
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating an
                // instance.
                if (_alarmNopManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmNopManager == null)
                        {
                            _alarmNopManager = new AlarmNopManager();
                        }
                    }
                }
                return _alarmNopManager;
            }
        }

        /// <summary>
        /// 警報破棄テーブルに対して、指定された警報を破棄するかどうかを判定する処理
        /// </summary>
        /// <param name="category"></param>
        /// <param name="message"></param>
        /// <param name="alarm"></param>
        /// <param name="ip"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public bool IsNopAlarm(byte category, byte message, byte alarm, string ip, ushort ch)
        {
            APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "IsNopAlarm()");

            // 指定された警報の属性値を文字列化する
            string categoryString = category.ToString();
            // Message uses "X2" format while category, alarm and channel use plain decimal, so
            // rules in the file must follow the same formats.
            string messageString = message.ToString("X2");
            string alarmString = alarm.ToString();
            string ipString = ip;
            string chString = ch.ToString();

            // 警報破棄テーブルに含まれているか判定
            string makeAlarmNopString = this.MakeAlarmNopString(categoryString, messageString, alarmString, ipString, chString);
            // Tries the fully specific key first. For example, category 1, message 0x0A, alarm 3
            // and channel 5 give "1-0A-3-<ip>-5".
            bool isFilter = _alarmNopTable.Contains(makeAlarmNopString);

            // 【チャンネル単体での指定なし】
            if (!isFilter)
            {
                // IP 単位で破棄する 
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, messageString, alarmString, ipString, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            // This is the alarm-level key with IP and channel left empty, e.g. "1-0A-3--".
            if (!isFilter)
            {
                // ALARM 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, messageString, alarmString, null, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            // From here on the alarm segment stays empty, so these rules match any alarm number
            // under the message, e.g. "1-0A--<ip>-5".
            if (!isFilter)
            {
                // メッセージ＋IP＋CH 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, messageString, null, ipString, chString);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            if (!isFilter)
            {
                // メッセージ＋IP 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, messageString, null, ipString, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            if (!isFilter)
            {
                // メッセージ 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, messageString, null, null, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            // Category-level keys leave message and alarm empty. The last one tried is "1----",
            // which discards every alarm of category 1.
            if (!isFilter)
            {
                // カテゴリ＋IP＋CH 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, null, null, ipString, chString);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            if (!isFilter)
            {
                // カテゴリ＋IP 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, null, null, ipString, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            if (!isFilter)
            {
                // カテゴリ 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(categoryString, null, null, null, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            // アラーム破棄の場合はログ出力
            if (isFilter)
            {
                // The message is printed in decimal here, but the matched key below shows it in
                // hex.
                APLog.Print(CLASS_NAME, FW.APLogLib.APLog.LogLevel.DEBUG, "IsNopAlarm() category=" + category.ToString() + ", message=" + message.ToString() + ", alarm=" + alarm.ToString() + ", ip=" + ip + ", ch=" + ch.ToString());
                // Because the checks stop at the first hit, makeAlarmNopString holds exactly the
                // rule that matched.
                APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "IsNopAlarm() アラーム破棄:" + makeAlarmNopString);
            }

            return isFilter;
        }

        /// <summary>
        /// 警報破棄テーブルに対して、指定された警報を破棄するかどうかを判定する処理
        /// </summary>
        /// <param name="alarm"></param>
        /// <param name="ip"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        public bool IsNopAlarmForNoExtMsg(byte alarm, string ip, ushort ch)
        {
            // Used for alarms without an extension message, so category and message are always
            // empty. Alarm 3 on channel 5 tries "--3-<ip>-5", then "--3-<ip>-", then "--3--". A
            // rule with a category or message set never matches here, and rules with an empty
            // alarm segment are never tried.
            APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "IsNopAlarmForNoExtMsg()");

            // 指定された警報の属性値を文字列化する
            string alarmString = alarm.ToString();
            string ipString = ip;
            string chString = ch.ToString();

            // 警報破棄テーブルに含まれているか判定
            string makeAlarmNopString = this.MakeAlarmNopString(null, null, alarmString, ipString, chString);
            bool isFilter = _alarmNopTable.Contains(makeAlarmNopString);

            // 【チャンネル単体での指定なし】
            if (!isFilter)
            {
                // IP 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(null, null, alarmString, ipString, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            if (!isFilter)
            {
                // ALARM 単位で破棄する
                makeAlarmNopString = this.MakeAlarmNopString(null, null, alarmString, null, null);
                isFilter = _alarmNopTable.Contains(makeAlarmNopString);
            }

            // アラーム破棄の場合はログ出力
            if (isFilter)
            {
                APLog.Print(CLASS_NAME, FW.APLogLib.APLog.LogLevel.DEBUG, "IsNopAlarmForNoExtMsg() alarm=" + alarm.ToString() + ", ip=" + ip + ", ch=" + ch.ToString());
                APLog.Print(CLASS_NAME, APLog.LogLevel.DEBUG, "IsNopAlarmForNoExtMsg() アラーム破棄:" + makeAlarmNopString);
            }
            return isFilter;
        }

        /// <summary>
        /// 警報破棄テーブル検索用の文字列を生成する
        /// </summary>
        /// <param name="category"></param>
        /// <param name="message"></param>
        /// <param name="alarm"></param>
        /// <param name="ip"></param>
        /// <param name="ch"></param>
        /// <returns></returns>
        private string MakeAlarmNopString(string category, string message, string alarm, string ip, string ch)
        {
            // Always yields five segments joined by four hyphens, with null or empty parts adding
            // nothing. For example, ("2", null, null, null, null) gives "2----".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(category);
            sb.Append(SPLIT_CHAR);
            sb.Append(message);
            sb.Append(SPLIT_CHAR);
            sb.Append(alarm);
            sb.Append(SPLIT_CHAR);
            sb.Append(ip);
            sb.Append(SPLIT_CHAR);
            sb.Append(ch);
            return sb.ToString();
        }
    }
}
