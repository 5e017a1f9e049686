/*
 * Decides whether an alarm popup is shown or suppressed as a repeat. Load reads AlarmMasking.xml
 * into _xmlTable, mapping keys of the form category-message-alarm to a suppression time in seconds
 * for entries switched ON. IsAlarmPopup and IsAlarmPopupForNoExtMsg build keys in the same form
 * from a received alarm. For a configured key, CheckTimeOver keeps in _timeTable, per key, IP
 * address and channel, the time until which repeats are suppressed. Both tables belong to the
 * single instance from Instance and are changed without locking.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 警報重複抑制マネージャークラス
    /// </summary>
    internal class AlarmMaskingManager
    {
        #region フィールド

        /// <summary>ファイル名(フルパス)</summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\" + "AlarmMasking.xml";

        /// <summary>抑制警報リスト</summary>
        private Dictionary<String, int> _xmlTable = new Dictionary<String, int>();

        /// <summary>抑制時間管理テーブル</summary>
        private Dictionary<String, DateTime> _timeTable = new Dictionary<String, DateTime>();

        /// <summary>警報重複抑制マネージャーインスタンス</summary>
        private static AlarmMaskingManager _alarmMaskingManager;

        /// <summary>静的メソッド用オブジェクト</summary>
        private static object _syncRoot = new Object();

        #endregion

        #region 定数

        /// <summary>AlarmMasking.xml重複抑制情報のタグ名</summary>
        private const string ELEMENT_MASKING = "masking";

        /// <summary>AlarmMasking.xml重複抑制情報の有効スイッチ有効の属性名</summary>
        private const string ATTRIBUTE_EFFECT = "effect";

        /// <summary>AlarmMasking.xml重複抑制情報の抑制時間の属性名</summary>
        private const string ATTRIBUTE_TIME = "time";

        /// <summary>AlarmMasking.xml重複抑制情報のカテゴリの属性名</summary>
        private const string ATTRIBUTE_CATEGORY = "category";

        /// <summary>AlarmMasking.xml重複抑制情報のメッセージIDの属性名</summary>
        private const string ATTRIBUTE_MESSAGE = "message";

        /// <summary>AlarmMasking.xml重複抑制情報のアラーム原因の属性名</summary>
        private const string ATTRIBUTE_ALARM = "alarm";

        /// <summary>スプリットキャラ</summary>
        private const string SPLIT_CHAR = "-";

        /// <summary>有効スイッチがONの値</summary>
        private const string EFFECT_ON = "ON";

        #endregion

        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        private AlarmMaskingManager()
        {
            // ロガー出力
            APLog.Print("AlarmMaskingManager",
                        APLog.LogLevel.Trace,
                        "AlarmMaskingManager()");
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ファイルロード
        /// </summary>
        public void Load()
        {
            // ロガー出力
            APLog.Print("AlarmMaskingManager",
                        APLog.LogLevel.Trace,
                        "Load()");

            // Both tables are cleared first, so a reload also ends every running suppression
            // window. If the file cannot be read, the failure is only logged and nothing is
            // suppressed afterwards.
            try
            {
                // テーブルをクリア
                _xmlTable.Clear();
                _timeTable.Clear();

                // XMLロード
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(_fileName);

                // AlarmMaskingの全xml情報を保管
                XmlNodeList maskingList = xmlDoc.GetElementsByTagName(ELEMENT_MASKING);
                for (int maskingindex = 0; maskingindex < maskingList.Count; maskingindex++)
                {
                    // AlarmMaskingのxml情報を保管
                    XmlElement elementAlarmMasking = (XmlElement)maskingList.Item(maskingindex);

                    // AlarmMaskingの抑制情報を抽出
                    string effect = elementAlarmMasking.GetAttribute(ATTRIBUTE_EFFECT);
                    string time = elementAlarmMasking.GetAttribute(ATTRIBUTE_TIME);
                    // The attribute texts go into the key unchanged, so they must match the
                    // formats IsAlarmPopup produces: category and alarm in decimal, message as two
                    // uppercase hex digits, e.g. category="3" message="0A" alarm="2". An empty
                    // alarm gives a category-message entry that covers every alarm reason. Empty
                    // category and message give an entry used only by IsAlarmPopupForNoExtMsg.
                    string category = elementAlarmMasking.GetAttribute(ATTRIBUTE_CATEGORY);
                    string message = elementAlarmMasking.GetAttribute(ATTRIBUTE_MESSAGE);
                    // Only an effect of exactly "ON", case-sensitive, enables the entry; anything
                    // else is logged and skipped.
                    string alarm = elementAlarmMasking.GetAttribute(ATTRIBUTE_ALARM);

                    // AlarmMaskingの有効化がONの場合のみ
                    if (effect == EFFECT_ON)
                    {
                        // テーブルに登録するデータを作成
                        string data = MakeAlarmInfo(new string[] { category, message, alarm });

                        // テーブルに追加
                        try
                        {
                            // 抑制時間範囲のチェック
                            int times = Convert.ToInt32(time);
                            // Only whole numbers from 5 to 60 inclusive are kept: "4" is logged
                            // and dropped, while "60" is kept. A non-numeric time, or a key
                            // already added by an earlier element, throws and is caught below, so
                            // the first entry for a key wins.
                            if (5 <= times && times <= 60)
                            {
                                _xmlTable.Add(data, times);

                                // ロガー出力
                                APLog.Print("AlarmMaskingManager",
                                        APLog.LogLevel.Trace,
                                        "Load() テーブルに追加 data=" + data);
                            }
                            else
                            {
                                // ロガー出力
                                APLog.Print("AlarmMaskingManager",
                                        APLog.LogLevel.Trace,
                                        "Load() テーブルに追加失敗 抑制時間範囲エラー time=" + time);
                            }
                        }
                        catch (Exception e)
                        {
                            // ロガー出力
                            APLog.Print("AlarmMaskingManager",
                                        APLog.LogLevel.Trace,
                                        "Load() テーブルに追加失敗 data=" + data +
                                        ", ex=" + e.ToString());
                        }
                    }
                    else
                    {
                        // ロガー出力
                        APLog.Print("AlarmMaskingManager",
                                    APLog.LogLevel.Trace,
                                    "Load() 有効スイッチがON以外です。effect=" + effect);
                    }
                }
            }
            catch (Exception e)
            {
                // ロガー出力
                APLog.Print("AlarmMaskingManager",
                            APLog.LogLevel.Trace,
                            "Load() ロード失敗[" + _fileName + "]を確認してください。" +
                            "ex=" + e.ToString());
            }
        }

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static AlarmMaskingManager Instance
        {
            // Double-checked creation under _syncRoot; the instance starts with empty tables until
            // Load runs.
            get
            {
                // インスタンスは、初回のみ生成する。
                if (_alarmMaskingManager == null)
                {
                    lock(_syncRoot)
                    {
                        if (_alarmMaskingManager == null)
                        {
                            // 警報重複抑制マネージャーインスタンス生成
                            _alarmMaskingManager = new AlarmMaskingManager();
                        }
                    }
                }

                // 警報重複抑制マネージャーインスタンス返却
                return _alarmMaskingManager;
            }
        }

        /// <summary>
        /// アラームポップアップ判定
        /// </summary>
        /// <param name="byteCategory">カテゴリ</param>
        /// <param name="byteMessage">メッセージID</param>
        /// <param name="byteAlarm">アラーム原因</param>
        /// <param name="ip">受信アラームのIPアドレス</param>
        /// <param name="ushortCh">受信アラームのチャンネル</param>
        /// <returns>true:する、false:抑制</returns>
        public bool IsAlarmPopup(byte byteCategory, byte byteMessage, byte byteAlarm, string ip, ushort ushortCh)
        {
            // ロガー出力
            APLog.Print("AlarmMaskingManager",
                        APLog.LogLevel.Trace,
                        "IsAlarmPopup()");

            // 文字列に変換
            string category = byteCategory.ToString();
            // These formats must match the XML keys. Example: category 3, message 0x0A and alarm 2
            // give "3-0A-2", then "3-0A-" for the second check.
            string message = byteMessage.ToString("X2");
            string alarm = byteAlarm.ToString();
            string ch = ushortCh.ToString();

            // The entry including the alarm reason is checked first, and suppression there decides
            // the result. If it allows the popup, the category-message entry is still checked, so
            // both must allow it. The first entry's timer has by then already been started or
            // renewed, even if the second check suppresses.
            string data = MakeAlarmInfo(new string[] { category, message, alarm });

            // カテゴリメッセージ、アラーム原因
            if (!CheckAlarmPopup(data, ip, ch))
            {
                return false;
            }

            // カテゴリメッセージ
            data = MakeAlarmInfo(new string[] { category, message, null });

            // カテゴリメッセージのチェック
            return CheckAlarmPopup(data, ip, ch);
        }

        /// <summary>
        /// 拡張メッセージなしアラームのポップアップ判定(４，７，８専用)
        /// </summary>
        /// <param name="byteAlarm">アラーム原因</param>
        /// <param name="ip">受信アラームのIPアドレス</param>
        /// <param name="ushortCh">受信アラームのチャンネル</param>
        /// <returns>true:する、false:抑制</returns>
        public bool IsAlarmPopupForNoExtMsg(byte byteAlarm, string ip, ushort ushortCh)
        {
            // ロガー出力
            APLog.Print("AlarmMaskingManager",
                        APLog.LogLevel.Trace,
                        "IsAlarmPopupForNoExtMsg()");

            // 文字列に変換
            string alarm = byteAlarm.ToString();
            string ch = ushortCh.ToString();

            // Only the alarm reason goes into the key, giving "--2" for reason 2, so only masking
            // entries with empty category and message apply.
            string data = MakeAlarmInfo(new string[] { null, null, alarm });

            return CheckAlarmPopup(data, ip, ch);
        }

        /// <summary>
        /// アラームポップアップチェック
        /// </summary>
        /// <param name="alarmInfo">検索キー</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ch">チャンネル</param>
        /// <returns>true:する、false:抑制</returns>
        private bool CheckAlarmPopup(string alarmInfo, string ip, string ch)
        {
            // An alarm whose key is not configured always pops up and leaves no entry in
            // _timeTable.
            bool popup = true;

            if (_xmlTable.ContainsKey(alarmInfo))
            {
                // 抑制時間検索
                popup = CheckTime(alarmInfo, ip, ch);
            }

            return popup;
        }

        /// <summary>
        /// 配列に入っている項目をスプリットキャラで繋げる
        /// </summary>
        /// <param name="alarmInfoList">アラーム情報</param>
        /// <returns>項目を繋げた文字列</returns>
        private string MakeAlarmInfo(string[] alarmInfoList)
        {
            StringBuilder data = new StringBuilder();

            // A null item appends nothing while the separators stay, so {"3", "0A", null} gives
            // "3-0A-" and {null, null, "2"} gives "--2".
            data.Append(alarmInfoList[0]);

            for (int index = 1; index < alarmInfoList.Length; index++)
            {
                data.Append(SPLIT_CHAR);
                data.Append(alarmInfoList[index]);
            }

            return data.ToString();
        }

        /// <summary>
        /// 抑制時間チェック
        /// </summary>
        /// <param name="alarmInfo">アラーム情報</param>
        /// <param name="ip">IPアドレス</param>
        /// <param name="ch">チャンネル</param>
        /// <returns>true:する、false:抑制</returns>
        private bool CheckTime(string alarmInfo, string ip, string ch)
        {
            // テーブルに登録するデータを作成
            String data = alarmInfo + SPLIT_CHAR + ip + SPLIT_CHAR + ch;

            // 抑制时间取得
            int time = _xmlTable[alarmInfo];

            // The time-table key adds the IP and channel after the alarm key. Each device and
            // channel therefore has its own window, while all share the configured length.
            return CheckTimeOver(data, time);
        }

        /// <summary>
        /// 抑制時間チェック
        /// </summary>
        /// <param name="key">検索キー</param>
        /// <param name="time">抑制時間</param>
        /// <returns>true:する、false:抑制</returns>
        private bool CheckTimeOver(string key, int time)
        {
            // Example with a 10-second time: the first alarm at t=0 pops up and stores t=10. One
            // at t=5 is suppressed and leaves t=10 unchanged, so repeats never extend the window.
            // One at t=10 or later pops up and stores a new end 10 seconds on.
            if (_timeTable.ContainsKey(key))
            {
                // 現在時刻と設定時間超過チェック
                if(DateTime.Now < _timeTable[key])
                {
                    // ロガー出力
                    APLog.Print("AlarmMaskingManager",
                                APLog.LogLevel.Trace,
                                "CheckTimeOver() ポップアップなし key=" + key);
                    return false;
                }
                else
                {
                    // ロガー出力
                    APLog.Print("AlarmMaskingManager",
                                APLog.LogLevel.Trace,
                                "CheckTimeOver() ポップアップあり(更新) key=" + key + ", time=" + time.ToString());

                    // Uses local clock time; the stored value is the moment from which the next
                    // repeat may pop up again.
                    _timeTable[key] = DateTime.Now.AddSeconds(time);
                }
            }
            else
            {
                // ロガー出力
                APLog.Print("AlarmMaskingManager",
                            APLog.LogLevel.Trace,
                            "CheckTimeOver() ポップアップあり(追加) key=" + key + ", time=" + time.ToString());

                // Entries are removed only by Load, so the table grows with each distinct key, IP
                // and channel seen.
                _timeTable.Add(key, DateTime.Now.AddSeconds(time));
            }

            return true;
        }

        #endregion
    }
}
