/*
 * Holds the CGI command definitions read from an XML file and sends them over an HttpConnection.
 * On the first read of Instance, the constructor calls Load. Load parses every cgi element of the
 * file named by XmlPath into a CgiData keyed by its id attribute, together with its param elements
 * and its first analyser element. CallCgi looks up an id and turns the string attributes into
 * timeout and retry settings, with fallbacks. It then builds the query with MakeCgiString, sends
 * it, and passes the body and status to an ICgiRetAnalyzer created by name when one is configured.
 * XmlPath must be set before Instance is first read, because a later change only matters after an
 * explicit Load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml;
using System.Net;

using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{

    /// <summary>
    /// CGIが使用する値を保持しているクラス。
    /// </summary>
    /// <example>
    /// <code>
    /// CgiSender.XmlPath = strFileName;
    /// int freq = CgiSender.Instance.GetRetryFrequency(id);
    /// </code>
    /// </example>
    public class CgiSender
    {

        #region シングルトン

        /// <summary>
        /// Singleton化した本クラスのオブジェクト
        /// </summary>
        static private CgiSender _cgiSender = null;

        /// <summary>
        /// Singleton化のためのオブジェクト
        /// </summary>
        static private object _syncRoot = new object();

        /// <summary>
        /// protected コンストラクタ<br/>
        /// デフォルトXMLファイルの呼出しを行います。<br/>
        /// </summary>
        protected CgiSender()
        {
            //Xmlファイル読込（Xmlファイルは事前に記入しておく。）
            Load();
        }

        /// <summary>
        /// Singletonのインスタンス取得用プロパティ。
        /// </summary>
        /// <value>CgiSenderクラスのインスタンス</value>
        static public CgiSender Instance
        {
            get
            {
                // Double-checked locking. The unlocked null test skips the lock once the instance
                // exists. The second test inside the lock keeps two threads that both saw null
                // from each building an instance and loading the file twice.
                if (_cgiSender == null)
                {
                    lock (_syncRoot)
                    {
                        if (_cgiSender == null)
                        {
                            // Creating the instance runs Load. If the file is missing or
                            // malformed, the first read of Instance throws, _cgiSender stays null,
                            // and a later read tries again.
                            _cgiSender = new CgiSender();
                        }
                    }
                }
                return _cgiSender;
            }
        }

        /// <summary>
        /// XMLファイル<br/>
        /// ファイル未設定時はデフォルトを指定します。
        /// </summary>
        /// <value>XMLファイル名</value>
        static public string XmlPath
        {
            // Only the path is stored here and the dictionary is not refreshed. A value set after
            // the singleton exists takes effect on the next Load call.
            set { _fileName = value; }
            get { return _fileName; }
        }

        #endregion

        //CGIコマンドマネージャの保持情報階層構造
        //CGIコマンドマネージャ（Xmlファイル）
        //  CGIクラス1（属性：ID、URL、タイムアウト、処理継続可否、統合フラグ）
        //      パラメータ（属性：name、value）
        //          パラメータ1（属性：name + message）
        //          パラメータ2（属性：name + message）
        //      パラメータ
        //          パラメータ1（属性：name + message）
        //  CGIクラス2（属性：ID、URL、タイムアウト、処理継続可否、統合フラグ）
        //      パラメータ（属性：name、value）
        //          パラメータ1（属性：name + message）
        //      パラメータ
        //          パラメータ1（属性：name + message）


        //-----------------------
        // 変数宣言
        //-----------------------
        /// <summary>
        /// Cgiデータ格納変数
        /// </summary>
        private Dictionary<string, CgiData> _cgiDataDictionary;



        //-----------------------
        // ファイル名デフォルト値
        //-----------------------
        /// <summary>
        /// CGI設定ファイル名
        /// </summary>
        static private string _fileName = ConstantManager.GetApplicationXmlPath() + @"\CgiLib.xml";


        #region パブリックメソッド

        /// <summary>
        /// リトライ回数を取得する
        /// </summary>
        /// <param name="id">リトライ回数を取得するCGIのID</param>
        /// <returns>リトライ回数</returns>
        public int GetRetryFrequency(string id)
        {
            // An unknown id throws KeyNotFoundException. There is no fallback here: a missing
            // retry_frequency attribute reads as an empty string, and int.Parse then throws
            // FormatException instead of giving CallCgi's default of 2.
            CgiData cgiData = _cgiDataDictionary[id];

            string strRetryFrequency = cgiData.RetryFrequencyValue;

            return int.Parse(strRetryFrequency);
        }

        /// <summary>
        /// リトライ間隔を取得する
        /// </summary>
        /// <param name="id">リトライ間隔を取得するCGIのID</param>
        /// <returns>リトライ間隔</returns>
        public int GetRetryWaitingTime(string id)
        {
            // Same lookup rules as GetRetryFrequency. An unknown id throws KeyNotFoundException,
            // and an absent retry_waiting_time attribute makes int.Parse throw instead of giving
            // CallCgi's 3000 default.
            CgiData cgiData = _cgiDataDictionary[id];

            string strRetryWaitingTime = cgiData.RetryWaitingTimeValue;

            return int.Parse(strRetryWaitingTime);
        }

        /// <summary>
        /// 指定されたファイルから設定情報を読み込み、CgiSenderオブジェクト各値に設定する。
        /// </summary>
        public void Load()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources named in the file, such as a DTD, are not
            // fetched while loading.
            doc.XmlResolver = null;
            // The file is parsed before the dictionary is replaced. If loading fails, the
            // previously loaded entries stay in place.
            doc.Load(_fileName);


            // A fresh dictionary is built on each call, so reloading drops ids removed from the
            // file instead of merging them. If a later Add throws, the object keeps only the
            // entries read up to that point.
            _cgiDataDictionary = new Dictionary<string, CgiData>();

            // GetElementsByTagName matches cgi elements at any depth, in document order, not just
            // children of the root.
            XmlNodeList listCgi = doc.GetElementsByTagName("cgi");
            if (listCgi != null)
            {
                for (int i = 0; i < listCgi.Count; i++)
                {
                    XmlElement elemment = (XmlElement)listCgi[i];
                    string id = elemment.GetAttribute("id");
                    // Add throws ArgumentException when two cgi elements share an id. An element
                    // without an id attribute is stored under the empty string.
                    _cgiDataDictionary.Add(id, new CgiData(elemment));
                }
            }
        }


        /// <summary>
        ///  CGI送信処理を行う。
        /// </summary>
        /// <param name="httpConnection">HTTPコネクション</param>
        /// <param name="id">使用するCGIコマンドのID</param>
        /// <returns>CGI戻り値解析後の情報</returns>
        public object CallCgi(HttpConnection httpConnection, string id)
        {
            // Passes a null args array. Every param with an empty value attribute in the XML is
            // therefore sent as name= with nothing after it.
            return CallCgi(httpConnection, id, (string[])null);
        }


        /// <summary>
        ///  CGI送信処理を行う。
        /// </summary>
        /// <param name="httpConnection">HTTPコネクション</param>
        /// <param name="id">使用するCGIコマンドのID</param>
        /// <param name="args">送信するパラメータの可変長の値のリスト、可変長パラメータを使用する場合はLoadのパラメータにはタイムアウト値を含まない</param>
        /// <returns>CGI戻り値解析後の情報</returns>
        public object CallCgi(HttpConnection httpConnection, string id, params string[] args)
        {

            // A magnification of 1 keeps the configured timeout unchanged, and no extra parameter
            // dictionary is added.
            return CallCgi(httpConnection, id, 1F, null, args);
        }


        /// <summary>
        ///  CGI送信処理を行う。
        /// </summary>
        /// <param name="httpConnection">HTTPコネクション</param>
        /// <param name="id">使用するCGIコマンドのID</param>
        /// <param name="magnification">タイムアウト設定値に対しての倍率※(ズーム中のPTZ操作の為追加）</param>
        /// <param name="args">送信するパラメータの可変長の値のリスト、可変長パラメータを使用する場合はLoadのパラメータにはタイムアウト値を含まない</param>
        /// <returns>CGI戻り値解析後の情報</returns>
        public object CallCgi(HttpConnection httpConnection, string id, float magnification, params string[] args)
        {
            // Delegates with no parameter dictionary. The magnification only scales the timeout.
            return CallCgi(httpConnection, id, magnification, null, args);
        }

        /// <summary>
        /// CGI送信処理を行う。
        /// </summary>
        /// <param name="httpConnection">HTTPコネクション</param>
        /// <param name="id">使用するCGIコマンドのID</param>
        /// <param name="magnification">タイムアウト設定値に対しての倍率※(ズーム中のPTZ操作の為追加）</param>
        /// <param name="args">送信するパラメータの可変長の値のリスト、可変長パラメータを使用する場合はLoadのパラメータにはタイムアウト値を含まない</param>
        /// <param name="parameters">リクエストパラメータコレクション</param>
        /// <returns>CGI戻り値解析後の情報</returns>
        public object CallCgi(HttpConnection httpConnection, string id, float magnification, Dictionary<string, string> parameters, params string[] args)
        {
            if (httpConnection == null)
            {
                throw new ArgumentNullException("conn");
            }
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }
            //※(ズーム中のPTZ操作の為追加）
            if (magnification == 0)
            {
                // Zero is rejected because it would scale every configured timeout to 0. Fractions
                // are accepted, and the scaled timeout is truncated to int later.
                throw new ArgumentException("無効な値が含まれています。");
            }

            // Checked explicitly so that an unknown id surfaces as an ArgumentException with the
            // id in its message, not as a KeyNotFoundException.
            if (_cgiDataDictionary.ContainsKey(id) == false)
            {
                throw new ArgumentException("存在しないID:" + id + "が指定されています。");
            }

            CgiData cgiData = _cgiDataDictionary[id];

            string url = cgiData.Url;
            // All settings arrive as raw attribute strings, empty when the attribute is absent.
            // Each is converted below only when non-empty; otherwise the default declared next is
            // kept.
            string strTimeOut = cgiData.TimeOutValue;
            string strRetryFrequency = cgiData.RetryFrequencyValue;
            string strRetryWaitingTime = cgiData.RetryWaitingTimeValue;
            string strNotRetryAtStatusNG = cgiData.NotRetryAtStatusNGValue;
            string strThreadActionMod = cgiData.ThreadActionModeValue;


            //TimeOutタグが指定されていない場合は3秒
            int timeOut = 3000;
            //retry_frequencyタグが指定されていない場合は2
            int intRetryFrequency = 2;
            //retry_waiting_timeタグが指定されていない場合は3秒
            int retryWaitingTime = 3000;

            // Both flags are presence flags: any non-empty attribute value turns them on.
            bool notRetryAtStatusNG = false;
            bool threadActionMode = false;


            // thread_action_mode="false" or "0" still enables the mode, since only emptiness is
            // tested. not_retry_at_status_ng below follows the same rule.
            if (!String.IsNullOrEmpty(strThreadActionMod))
                threadActionMode = true;


            if (strTimeOut.Length != 0)
            {
                // Example: timeout="2000" with magnification 2.5 gives 5000; with 0.3333 it gives
                // 666.6, truncated to 666. A non-numeric attribute makes Int32.Parse throw
                // FormatException before anything is sent.
                timeOut = (int)(Int32.Parse(strTimeOut) * magnification);
            }
            if (strRetryFrequency.Length != 0)
            {
                // An explicit retry_frequency of 0 replaces the default of 2. What a count of 0
                // means is decided by HttpConnection.Send.
                intRetryFrequency = Int32.Parse(strRetryFrequency);
            }
            if (strRetryWaitingTime.Length != 0)
            {
                retryWaitingTime = Int32.Parse(strRetryWaitingTime);
            }
            if (string.IsNullOrEmpty(strNotRetryAtStatusNG) == false)
            {
                notRetryAtStatusNG = true;
            }


            //CGI文字列を作る
            string cgi = MakeCgiString(url, cgiData.ParamDataCollection, parameters, args);

            string bodyStr = "";
            HttpStatusCode statusCode;
            // Send fills statusCode and bodyStr through out parameters, so the empty string
            // assigned to bodyStr above is overwritten by the call.
            httpConnection.Send(cgi, timeOut, intRetryFrequency, retryWaitingTime, notRetryAtStatusNG, out statusCode, out bodyStr, threadActionMode);

            //取得したCGIデータを解析し、結果を返す
            AnalyzerData analyzerData = cgiData.AnalyzerData;
            // Without an analyser element the call returns null even when the send succeeds, so
            // callers that need the response must configure one.
            if (analyzerData != null)
            {
                string assemblyName = analyzerData.Assembly;
                string className = analyzerData.ClassName;
                // A new analyser object is requested from InstanceCreator on every call. The path
                // is the assembly directory plus the configured assembly file, and the class is
                // named by the type attribute. The cast throws InvalidCastException if that class
                // does not implement ICgiRetAnalyzer.
                ICgiRetAnalyzer analyzer = (ICgiRetAnalyzer)InstanceCreator.FromName(ConstantManager.GetAssemblyPath() + "\\" + assemblyName, className);
                return analyzer.Analyze(bodyStr, statusCode);
            }

            return null;

        }


        /// <summary>
        ///  CGI送信処理（リトライしない）を行う。
        ///  ｴﾗｰ応答ﾁｪｯｸ
        /// </summary>
        /// <param name="httpConnection">HTTPコネクション</param>
        /// <param name="id">使用するCGIコマンドのID</param>
        /// <param name="args">送信するパラメータの可変長の値のリスト</param>
        /// <returns>CGI戻り値解析後の情報</returns>
        public object CallCgiNotRetry(HttpConnection httpConnection, string id, params string[] args)
        {
            if (httpConnection == null)
            {
                throw new ArgumentNullException("conn");
            }
            if (string.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }

            if (_cgiDataDictionary.ContainsKey(id) == false)
            {
                throw new ArgumentException("存在しないID:" + id + "が指定されています。");
            }

            CgiData cgiData = _cgiDataDictionary[id];
            // Only timeout is read from the entry. The retry count, wait time, status flag and
            // thread mode are ignored and forced off in the Send call below.
            string strTimeOut = cgiData.TimeOutValue;
            //TimeOutタグが指定されていない場合は3秒
            int timeOut = 3000;
            if (strTimeOut.Length != 0)
            {
                // No magnification applies here, so timeout="2000" is passed on as 2000.
                timeOut = Int32.Parse(strTimeOut);
            }

            string url = cgiData.Url;


            //cgi文字列を作る
            string cgi = MakeCgiString(url, cgiData.ParamDataCollection, null, args);

            string bodyStr = "";
            HttpStatusCode statusCode;
            // Zero retries, zero wait and false for both flags give a single attempt, whatever the
            // CGI entry configures.
            httpConnection.Send(cgi, timeOut, 0, 0, false, out statusCode, out bodyStr, false);

            //取得したCGIデータを解析し、結果を返す
            AnalyzerData analyzerData = cgiData.AnalyzerData;
            if (analyzerData != null)
            {
                string assemblyName = analyzerData.Assembly;
                string className = analyzerData.ClassName;
                // Same by-name analyser creation as CallCgi, so both methods interpret the
                // response in the same way.
                ICgiRetAnalyzer analyzer = (ICgiRetAnalyzer)InstanceCreator.FromName(ConstantManager.GetAssemblyPath() + "\\" + assemblyName, className);
                return analyzer.Analyze(bodyStr, statusCode);
            }

            return null;
        }

        #endregion

        #region プライベートメソッド

        ///<summary>
        /// CGI文字列生成
        ///</summary>
        ///<param name="url">送信先URL</param>
        ///<param name="paramDataCollection">パラメータのコレクション</param>
        ///<param name="parameters">データストレージ</param>
        ///<param name="args">送信するパラメータの可変長の値のリスト</param>
        ///<returns>送信先URLと、mimeとパラメータの文字列</returns>
        private static string MakeCgiString(string url, Collection<ParamData> paramDataCollection, Dictionary<string, string> parameters, params string[] args)
        {
            //argsの索引用カウント
            int paramsCnt = 0;

            //CGI文字列を作る
            StringBuilder strBld = new StringBuilder(url);

            // The result has the form url, then ?, then the XML params joined by &, then the
            // dictionary pairs. Example: params a="1" and b with an empty value, args ["7"] and
            // dictionary {c:3} give url?a=1&b=7&c=3.
            if (paramDataCollection.Count > 0)
            {
                strBld.Append("?");
                for (int i = 0; i < paramDataCollection.Count; i++)
                {
                    string paramName = paramDataCollection[i].Name;
                    string paramValue = paramDataCollection[i].Value;
                    // Only params with an empty value attribute consume args, in order. Params
                    // with a fixed value never do, so args[0] always goes to the first
                    // empty-valued param.
                    if (paramValue.Length == 0)
                    {
                        // When args run out, the name is still written as name= with an empty
                        // value. Surplus args are ignored.
                        if (args != null && paramsCnt < args.Length)
                        {
                            paramValue = args[paramsCnt];
                            paramsCnt++;
                        }
                       

                        strBld.Append(paramName);
                        strBld.Append("=");
                        strBld.Append(paramValue);
                    }
                    else
                    {
                        strBld.Append(paramName);
                        strBld.Append("=");
                        strBld.Append(paramValue);

                    }

                    //最後の文字でなければ&を付加する
                    if (i < paramDataCollection.Count - 1)
                    {
                        // This & separates XML params only; the dictionary loop below supplies its
                        // own leading &.
                        strBld.Append("&");
                    }
                }
            }

            if (parameters != null)
            {
                // A true connector means the next pair directly follows ?, so it must not get a
                // leading &.
                bool connector = false;
                // "?" is added only when there are no XML params, since args alone never start
                // the query.
                if (paramDataCollection.Count == 0)
                {
                    connector = true;
                    // An empty dictionary still adds the ?, so the result is url? with nothing
                    // after it.
                    strBld.Append("?");
                }
                foreach (var param in parameters)
                {
                    string paramName = param.Key;
                    string paramValue = param.Value;


                    // After XML params, every pair starts with &. With no XML params, only the
                    // first pair after ? skips it, because connector is cleared after each pair.
                    if (connector == false)
                    {
                        strBld.Append("&");
                    }
                    strBld.Append(paramName);
                    strBld.Append("=");
                    strBld.Append(paramValue);

                    connector = false;

                }
            }

            // Names and values are appended as given; no URL encoding happens here.
            return strBld.ToString();
        }

        #endregion


        #region プライベートクラス

        /// <summary>
        /// パラメータクラス
        /// </summary>
        private class ParamData
        {
            //-----------------------
            // 変数宣言
            //-----------------------

            private string _name;

            private string _value;

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="elemParam">XML情報</param>
            public ParamData(XmlElement elemParam)
            {
                // Absent attributes read as empty strings. An empty value marks a param to be
                // filled from args.
                _name = elemParam.GetAttribute("name");
                _value = elemParam.GetAttribute("value");
            }

            #endregion

            #region プロパティ

            /// <summary>
            /// 名前プロパティ
            /// </summary>
            public string Name
            {
                get
                {
                    return _name;
                }
            }

            /// <summary>
            /// 値プロパティ
            /// </summary>
            public string Value
            {
                get
                {
                    return _value;
                }
            }

            #endregion
        }

        /// <summary>
        /// 後処理解析クラス
        /// </summary>
        private class AnalyzerData
        {
            //-----------------------
            // 変数宣言
            //-----------------------

            private string _assembly;

            private string _className;

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="elemAnalyser">XML情報</param>
            public AnalyzerData(XmlElement elemAnalyser)
            {
                _assembly = elemAnalyser.GetAttribute("assembly");
                // The class name comes from the type attribute of the analyser element.
                _className = elemAnalyser.GetAttribute("type");
            }

            #endregion

            #region プロパティ

            /// <summary>
            /// アセンブリのプロパティ
            /// </summary>
            public string Assembly
            {
                get
                {
                    return _assembly;
                }
            }

            /// <summary>
            /// クラス名のプロパティ
            /// </summary>
            public string ClassName
            {
                get
                {
                    return _className;
                }
            }

            #endregion
        }

        /// <summary>
        /// Cgiクラス
        /// </summary>
        private class CgiData
        {
            //-----------------------
            // 変数宣言
            //-----------------------

            private string _url;

            private string _timeOutValue;

            private string _retryFrequencyValue;

            private string _retryWaitingTimeValue;

            private string _notRetryAtStatusNGValue;

            private string _threadActionModeValue;

            /// <summary>
            /// Filled once in the constructor and returned directly by ParamDataCollection, so
            /// callers share this collection instance.
            /// </summary>
            private Collection<ParamData> _paramDataCollection = new Collection<ParamData>();

            private AnalyzerData _analyzerData;

            #region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="elemCgi">XML情報</param>
            public CgiData(XmlElement elemCgi)
            {
                // Every setting is kept as the raw attribute string, empty when absent. CallCgi
                // and the getter methods decide the defaults and the parsing.
                _url = elemCgi.GetAttribute("url");
                _timeOutValue = elemCgi.GetAttribute("timeout");
                _retryFrequencyValue = elemCgi.GetAttribute("retry_frequency");
                _retryWaitingTimeValue = elemCgi.GetAttribute("retry_waiting_time");
                _notRetryAtStatusNGValue = elemCgi.GetAttribute("not_retry_at_status_ng");
                _threadActionModeValue = elemCgi.GetAttribute("thread_action_mode");


                // Searches all descendants, so param elements nested anywhere under this cgi
                // element are collected in document order. That order decides which args each
                // param consumes.
                XmlNodeList paramNodeList = elemCgi.GetElementsByTagName("param");
                if (paramNodeList != null)
                {
                    XmlElement elemParam;
                    for (int i = 0; i < paramNodeList.Count; i++)
                    {
                        elemParam = (XmlElement)paramNodeList.Item(i);
                        _paramDataCollection.Add(new ParamData(elemParam));
                    }
                }


                XmlNodeList analyserNodeList = elemCgi.GetElementsByTagName("analyser");
                // Only the first analyser element is used; any further ones are ignored.
                if (analyserNodeList != null && 0 < analyserNodeList.Count)
                {
                    XmlElement elemAnalyser = (XmlElement)analyserNodeList.Item(0);


                    _analyzerData = new AnalyzerData(elemAnalyser);
                }
            }

            #endregion

            #region プロパティ

            /// <summary>
            /// URLのプロパティ
            /// </summary>
            public string Url
            {
                get
                {
                    return _url;
                }
            }

            /// <summary>
            /// Timeout値のプロパティ
            /// </summary>
            public string TimeOutValue
            {
                get
                {
                    return _timeOutValue;
                }
            }

            /// <summary>
            /// リトライ回数のプロパティ
            /// </summary>
            public string RetryFrequencyValue
            {
                get
                {
                    return _retryFrequencyValue;
                }
            }

            /// <summary>
            /// リトライ間隔のプロパティ
            /// </summary>
            public string RetryWaitingTimeValue
            {
                get
                {
                    return _retryWaitingTimeValue;
                }
            }

            /// <summary>
            /// エラー時リトライ停止フラグのプロパティ
            /// </summary>
            public string NotRetryAtStatusNGValue
            {
                get
                {
                    return _notRetryAtStatusNGValue;
                }
            }

            /// <summary>
            /// スレッド方式のプロパティ
            /// </summary>
            public string ThreadActionModeValue
            {
                get
                {
                    return _threadActionModeValue;
                }
            }

            /// <summary>
            /// パラメータコレクションのプロパティ
            /// </summary>
            public Collection<ParamData> ParamDataCollection
            {
                get
                {
                    return _paramDataCollection;
                }
            }

            /// <summary>
            /// 後処理コレクションのプロパティ
            /// </summary>
            public AnalyzerData AnalyzerData
            {
                get
                {
                    return _analyzerData;
                }
            }

            #endregion
        }

        #endregion

        public static string GetRandomValue
        {
            get
            {

                Random rnd = new Random();
                // The result is the sum of a value in 0..9999, the current millisecond (0..999)
                // and the managed thread id, all non-negative. Example: 9800 + 500 + 12 = 10312.
                int value = rnd.Next(10000) + DateTime.Now.Millisecond + System.Threading.Thread.CurrentThread.ManagedThreadId;
                // The remainder keeps the result in 0..9999, so 10312 becomes 312. There is no
                // zero padding, so it is returned as "312", not "0312".
                value %= 10000;
                return value.ToString();
            }
        }


    }
}
