/*
 * Keeps one process-wide dictionary of arbitrary objects, keyed by equipment ID, stream type and
 * child ID. It supports add with replace, lookup, an existence check, single delete and clear. The
 * three IDs are joined into one string key. Each public method writes a debug log line and then
 * works on the dictionary under the same static lock used to create the instance, so each
 * operation completes without interference from other threads.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// MultiAutoLogonInfo管理クラス。
    /// シングルトンクラス。
    /// </summary>
    public class MultiAutoLogOnInfoManager
    {
        #region インスタンス変数

        /// <summary>
        /// MultiAutoLogonInfoManagerのインスタンス。
        /// </summary>
        private static MultiAutoLogOnInfoManager _multiAutoLogonManager = null;
        /// <summary>
        /// ユニークな構造体オブジェクトを一意に識別するキーを格納したディクショナリー。
        /// </summary>
        private Dictionary<string, object> _InfoDictionary = null;
        /// <summary>
        /// 同期処理オブジェクト。
        /// </summary>
        private static object _syncRoot = new object();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private MultiAutoLogOnInfoManager()
        {
            _InfoDictionary = new Dictionary<string, object>();
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~MultiAutoLogOnInfoManager()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// MultiAutoLogonInfoManagerのインスタンスを取得する。
        /// </summary>
        public static MultiAutoLogOnInfoManager Instance
        {
            get
            {
                if (null == _multiAutoLogonManager)
                {
                    //マルチスレッド時に非意図的に複数生成されるのを防止するため、排他制御を行う
                    lock (_syncRoot)
                    {
                        if (null == _multiAutoLogonManager)
                        {
                            // Creation happens inside the lock, and the dictionary operations
                            // below take the same lock, so concurrent Add and Delete calls from
                            // several threads are serialized.
                            _multiAutoLogonManager = new MultiAutoLogOnInfoManager();
                        }
                    }
                }

                return _multiAutoLogonManager;
            }
        }
        #endregion

        #region 外部メソッド

        /// <summary>
        /// 構造体オブジェクトをディクショナリオブジェクトに登録する。
        /// <param name="equipmentId">MultiAutoLogOnInfoが配置されている機材を一意に識別するためのID</param>
        /// <param name="streamType">ストリーム種別</param>
        /// <param name="childId">各機材に存在する入力映像素材出力系・各録画器のエンコーダを一意に識別するためのID</param>
        /// <param name="data">構造体オブジェクト</param>
        /// </summary>
        public void Add(string equipmentId, string streamType, string childId, object data)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.Add()");

            //同一キーのオブジェクトが存在した場合に例外とならないようにチェックする
            string key = MakeKey(equipmentId, streamType, childId);
            // Any existing entry for the key is removed first, so a repeated Add replaces the old
            // object instead of throwing, and the last call wins.
            lock (_syncRoot)
            {
                if (true == this._InfoDictionary.ContainsKey(key))
                {
                    this._InfoDictionary.Remove(key);
                }
                this._InfoDictionary.Add(key, data);
            }
        }
        /// <summary>
        /// ディクショナリオブジェクトから構造体のオブジェクトを取得する。
        /// <param name="equipmentId">MultiAutoLogOnInfoが配置されている機材を一意に識別するためのID</param>
        /// <param name="streamType">ストリーム種別</param>
        /// <param name="childId">各機材に存在する入力映像素材出力系・各録画器のエンコーダを一意に識別するためのID</param>
        /// </summary>
        public object GetValue(string equipmentId, string streamType, string childId)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.GetValue()");

            string key = MakeKey(equipmentId, streamType, childId);
            object returnValue;
            lock (_syncRoot)
            {
                // TryGetValue sets returnValue to null when the key is absent. A null result
                // therefore means either the key is not registered or it was registered with null;
                // Search tells the two apart.
                this._InfoDictionary.TryGetValue(key, out returnValue);
            }

            return returnValue;
        }
        /// <summary>
        /// ディクショナリオブジェクトから構造体オブジェクトを削除する。
        /// <param name="equipmentId">MultiAutoLogOnInfoが配置されている機材を一意に識別するためのID</param>
        /// <param name="streamType">ストリーム種別</param>
        /// <param name="childId">各機材に存在する入力映像素材出力系・各録画器のエンコーダを一意に識別するためのID</param>
        /// </summary>
        public void Delete(string equipmentId, string streamType, string childId)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.Delete()");

            string key = MakeKey(equipmentId, streamType, childId);
            lock (_syncRoot)
            {
                // Deleting a key that is not registered does nothing.
                if (true == this._InfoDictionary.ContainsKey(key))
                {
                    this._InfoDictionary.Remove(key);
                }
            }
        }
        /// <summary>
        /// ディクショナリオブジェクト内の全構造体オブジェクトを削除する。
        /// </summary>
        public void DeleteAll()
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.DeleteAll()");

            lock (_syncRoot)
            {
                if (0 < this._InfoDictionary.Count)
                {
                    this._InfoDictionary.Clear();
                }
            }
        }
        /// <summary>
        ///  ディクショナリオブジェクトから構造体のオブジェクトを検索する。
        /// <param name="equipmentId">MultiAutoLogOnInfoが配置されている機材を一意に識別するためのID</param>
        /// <param name="streamType">ストリーム種別</param>
        /// <param name="childId">各機材に存在する入力映像素材出力系・各録画器のエンコーダを一意に識別するためのID</param>
        /// </summary>
        public bool Search (string equipmentId, string streamType, string childId)
        {
            APLog.Print("FW", APLog.LogLevel.Debug, "MultiAutoLogonInfoManager.Search()");

            string key = MakeKey(equipmentId, streamType, childId);
            lock (_syncRoot)
            {
                // Reports only whether the key is present; a key registered with a null object
                // still returns true.
                if (true == this._InfoDictionary.ContainsKey(key))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
        #region 内部メソッド

        /// <summary>
        /// ディクショナリーのキー名を生成する。
        /// <param name="equipmentId">MultiAutoLogOnInfoが配置されている機材を一意に識別するためのID</param>
        /// <param name="streamType">ストリーム種別</param>
        /// <param name="childId">各機材に存在する入力映像素材出力系・各録画器のエンコーダを一意に識別するためのID</param>
        /// </summary>
        private string MakeKey(string equipmentId, string streamType, string childId)
        {
            // For example, ("10", "main", "2") gives "10_main_2". A null part formats as an empty
            // string, so (null, "main", "2") gives "_main_2".
            return string.Format("{0}_{1}_{2}", equipmentId, streamType, childId);
        }
        #endregion
    }
}
