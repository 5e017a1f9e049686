/*
 * Sends a CGI request to a fixed host and port over HTTP, with optional Basic credentials and an
 * optional proxy, and retries it on failure. The constructor fixes the host, port, credentials and
 * proxy once; every Send call shares the URL prefix and proxy it computes. Send checks its
 * arguments, then makes up to retryFrequency + 1 attempts. Each attempt either returns the HTTP
 * status and body synchronously or hands the request to AsynchronousSend, whose callback
 * AsynchronousResponse only logs and closes the response. Transport failures on the last attempt
 * reach the caller as WebException, while an HTTP error response is reported through statusCode.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// HTTPでの通信を実現するクラス
    /// </summary>
    public class HttpConnection
    {
        /// <summary> プロキシ </summary>
        private IWebProxy _proxy;
        /// <summary>
        /// Null when useProxy was false or when the constructor could not build the WebProxy; Send
        /// assigns it to every request, and a null proxy there means a direct connection.
        /// </summary>
        public IWebProxy Proxy
        {
            get { return _proxy; }
        }

        /// <summary> プロキシ使用フラグ </summary>
        private bool _useProxy;
        public bool UseProxy
        {
            get { return _useProxy; }
        }

        /// <summary> URLプレフィックス </summary>
        private string _urlPrefix;

        /// <summary> ホスト名 </summary>
        private string _hostName;
        public string HostName { get { return _hostName; } }

        /// <summary> ポート番号 </summary>
        private int _port;
        public int Port { get { return _port; } }

        /// <summary> ユーザーID </summary>
        private string _userId;
        public string UserId { get { return _userId; } }

        /// <summary> パスワード </summary>
        private string _password;
        public string Password { get { return _password; } }

        /// <summary> プロキシホスト名 </summary>
        private string _proxyHostName;
        public string ProxyHostName { get { return _proxyHostName; } }

        /// <summary> プロキシポート </summary>
        private int _proxyPort;
        public int ProxyPort { get { return _proxyPort; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">送信先のホスト名</param>
        /// <param name="port">送信先のポート番号</param>
        public HttpConnection(string hostName, int port)
            : this(hostName, port, null, 0, false, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">送信先のホスト名</param>
        /// <param name="port">送信先のポート番号</param>
        /// <param name="proxyHostName">プロキシのホスト名</param>
        /// <param name="proxyPort">プロキシのポート番号</param>
        /// <param name="useProxy">プロキシ使用フラグ</param>
        public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy)
            : this(hostName, port, proxyHostName, proxyPort, useProxy, null, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">送信先のホスト名</param>
        /// <param name="port">送信先のポート番号</param>
        /// <param name="proxyHostName">プロキシのホスト名</param>
        /// <param name="proxyPort">プロキシのポート番号</param>
        /// <param name="useProxy">プロキシ使用フラグ</param>
        /// <param name="userID">BASIC認証のユーザID</param>
        public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy, string userID)
            : this(hostName, port, proxyHostName, proxyPort, useProxy, userID, null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">送信先のホスト名</param>
        /// <param name="port">送信先のポート番号</param>
        /// <param name="proxyHostName">プロキシのホスト名</param>
        /// <param name="proxyPort">プロキシのポート番号</param>
        /// <param name="useProxy">プロキシ使用フラグ</param>
        /// <param name="userID">BASIC認証のユーザID</param>
        /// <param name="password">BASIC認証のパスワード</param>
        public HttpConnection(string hostName, int port, string proxyHostName, int proxyPort, bool useProxy, string userID, string password)
        {
            _hostName = hostName;
            _port = port;
            _userId = userID;
            _password = password;

            _useProxy = useProxy;
            _proxyHostName = proxyHostName;
            _proxyPort = proxyPort;

            // A UriFormatException from WebProxy is only logged, so _proxy stays null; Send then
            // refuses with a "Bad proxy" WebException rather than the constructor failing.
            try
            {
                if (_useProxy)
                {
                    _proxy = new WebProxy(proxyHostName, proxyPort);
                }
            }
            catch (UriFormatException ex)
            {
                APLog.Print("HttpConnection", APLog.LogLevel.Debug, "HttpConnection() ex=" + ex.Message);
            }
            _urlPrefix = "http://" + _hostName + ":" + _port;
        }

        /// <summary>
        /// cgiの送信を行う
        /// </summary>
        /// <param name="cgiSentence">送信するcgi文章</param>
        /// <param name="timeout">タイムアウト秒数(ミリ秒)</param>
        /// <param name="retryFrequency">リトライ回数</param>
        /// <param name="retryWaitingTime">リトライ時の待機時間(ミリ秒)</param>
        /// <param name="statusCode">送信に成功したときの応答の内容(Http)</param>
        /// <param name="cgiRetSentence">送信に成功したときの応答の内容(Cgi)</param>
        public void Send(string cgiSentence, int timeout, int retryFrequency, int retryWaitingTime,
            out HttpStatusCode statusCode, out string cgiRetSentence)
        {
            // Defaults: HTTP error responses are retried like any other failure, and the call is
            // synchronous.
            Send(cgiSentence, timeout, retryFrequency, retryWaitingTime, 
                false, out statusCode, out cgiRetSentence, false);
        }

        /// <summary>
        /// cgiの送信を行う
        /// </summary>
        /// <param name="cgiSentence">送信するcgi文章</param>
        /// <param name="timeout">タイムアウト秒数(ミリ秒)</param>
        /// <param name="retryFrequency">リトライ回数</param>
        /// <param name="retryWaitingTime">リトライ時の待機時間(ミリ秒)</param>
        /// <param name="notRetryAtStatusNG">ステータスコード期待値以外の場合リトライしない(true:リトライしない)</param>
        /// <param name="statusCode">送信に成功したときの応答の内容(Http)</param>
        /// <param name="cgiRetSentence">送信に成功したときの応答の内容(Cgi)</param>
        /// <param name="threadActionMode">非同期通信モード(true:非同期通信)</param>
        public void Send(string cgiSentence, int timeout, int retryFrequency, int retryWaitingTime,
            bool notRetryAtStatusNG, out HttpStatusCode statusCode, out string cgiRetSentence, bool threadActionMode)
        {
            // All validation happens before any network work; an empty string is also reported as
            // ArgumentNullException.
            if (String.IsNullOrEmpty(cgiSentence))
            {
                throw new ArgumentNullException("cgiSentence");
            }

            // Only zero is rejected here; the value is later assigned to HttpWebRequest.Timeout in
            // milliseconds.
            if (timeout == 0)
            {
                throw new ArgumentException("タイムアウト値に無効な値が含まれています。");
            }

            // Zero means a single attempt; n allows up to n + 1 attempts.
            if (retryFrequency < 0)
            {
                throw new ArgumentException("リトライ回数に無効な値が含まれています。");
            }

            // _proxy can be null here only when the constructor failed to build it. The error is
            // raised as a WebException with status Timeout, the same type and status used for
            // other send failures.
            if (_useProxy)
            {
                if (_proxy == null)
                {
                    throw new WebException("Bad proxy", WebExceptionStatus.Timeout);
                }
            }

            // A path that cannot form a valid absolute URI with the prefix is logged and turned
            // into a WebException before the first attempt, so it is never retried.
            Uri uri = null;
            try
            {
                uri = new Uri(_urlPrefix + cgiSentence);
            }
            catch (Exception ex)
            {
                APLog.Print("HttpConnection", APLog.LogLevel.Debug, "Send() ex=" + ex.ToString());
                throw new WebException("Bad URI:" + _urlPrefix + cgiSentence, WebExceptionStatus.Timeout);
            }

            // Asynchronous mode returns these values unchanged; an HTTP error response replaces
            // only statusCode, so the body stays empty.
            statusCode = HttpStatusCode.InternalServerError;
            cgiRetSentence = String.Empty;
            // Attempt i runs from 0 to retryFrequency; each attempt either breaks out after a
            // response, continues through the outer catch, or throws on the final attempt.
            for (int i = 0; i < retryFrequency + 1; i++)
            {
                StreamReader streamReader = null;
                try
                {
                    // A new request is created for each attempt because an HttpWebRequest can be
                    // sent only once; KeepAlive false closes the connection after each exchange.
                    HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(uri);
                    httpReq.KeepAlive = false;
                    APLog.Print("HttpConnection", APLog.LogLevel.Information, "Send() cgi:" + _urlPrefix + cgiSentence);

                    // Credentials are registered for this exact URI under the Basic scheme only; a
                    // null password becomes an empty string, and a null user ID sends no
                    // credentials.
                    if (_userId != null)
                    {
                        var credentialCache = new CredentialCache();
                        string pw = String.Empty;
                        if (_password != null) { pw = _password; }
                        credentialCache.Add(new Uri(_urlPrefix + cgiSentence), "Basic", new NetworkCredential(_userId, pw));
                        httpReq.PreAuthenticate = true;
                        httpReq.Credentials = credentialCache;
                    }

                    httpReq.Timeout = timeout;
                    httpReq.Proxy = _proxy;
                    HttpWebResponse httpRes = null;

                    // 通信方式(非同期)
                    if (threadActionMode)
                    {
                        AsynchronousSend(httpReq);
                        break;
                    }

                    // 通信方式(同期)
                    try
                    {
                        // GetResponse throws WebException for error status codes as well as
                        // transport failures; both cases land in the catch below.
                        httpRes = (HttpWebResponse)httpReq.GetResponse();

                        // 送信結果HTTPステータスコードを格納する
                        statusCode = httpRes.StatusCode;
                        APLog.Print("HttpConnection", APLog.LogLevel.Information, "Send() Http StatusCode:"
                             + statusCode.ToString());

                        streamReader = new StreamReader(httpRes.GetResponseStream());

                        // 送信結果CGI文章を格納する
                        cgiRetSentence = streamReader.ReadToEnd();
                        APLog.Print("HttpConnection", APLog.LogLevel.Information, "Send() " + cgiRetSentence);
                    }
                    catch (WebException wex)
                    {
                        // No response object means no HTTP reply was received; rethrowing sends
                        // the failure to the outer catch, where it is retried.
                        if (wex.Response == null)
                        {
                            APLog.Print("HttpConnection", APLog.LogLevel.Information, "Send() ex.Response=null");
                            throw;
                        }
                        HttpWebResponse res = (HttpWebResponse)wex.Response;

                        // 送信結果HTTPステータスコードを格納する
                        statusCode = res.StatusCode;
                        res.Close();
                        APLog.Print("HttpConnection", APLog.LogLevel.Information, "Send() Http StatusCode:"
                             + statusCode.ToString());
                        // With notRetryAtStatusNG the loop ends and returns the error status.
                        // Otherwise earlier attempts rethrow to be retried, while the last attempt
                        // falls through to the break and returns the status without throwing.
                        // Example with retryFrequency 2 and three 500 replies: attempts 0 and 1
                        // sleep and retry, and attempt 2 returns InternalServerError with an empty
                        // body.
                        if (notRetryAtStatusNG)
                        {
                            break;
                        }
                        else if (i != retryFrequency)
                        {
                            throw;
                        }
                    }
                    finally
                    {
                        // Closes the successful response; the error response was already closed in
                        // the catch.
                        try
                        {
                            if (httpRes != null) { httpRes.Close(); }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                    // Reached after a successful read or an accepted HTTP error response, so no
                    // further attempts are made.
                    break;
                }
                catch (Exception ex)
                {
                    APLog.Print("HttpConnection", APLog.LogLevel.Debug, "Send() ex=" + ex.ToString());
                    // Sleeps only between attempts: never when only one attempt is allowed, and
                    // not after the final one.
                    if (retryFrequency + 1 != 1)
                    {
                        if (i != retryFrequency)
                        {
                            Thread.Sleep(retryWaitingTime);
                        }
                    }

                    // On the final attempt, anything not exactly of type WebException, subclasses
                    // included, is wrapped in a WebException with status Timeout and the original
                    // as inner exception; a WebException is rethrown unchanged. Earlier attempts
                    // swallow the exception and the loop continues.
                    if (i == retryFrequency)
                    {
                        APLog.Print("HttpConnection", APLog.LogLevel.Debug, "Send() リトライ失敗");
                        // WEBException以外はWEBExceptionに変換
                        if (ex.GetType() != typeof(WebException))
                        {
                            throw new WebException(ex.Message, ex, WebExceptionStatus.Timeout, null);
                        }
                        else
                        {
                            APLog.Print("HttpConnection", APLog.LogLevel.Debug, "Send() ★NotWebException ex=" + ex.ToString());
                            throw;
                        }
                    }
                }
                finally
                {
                    // Closed after every attempt, whether it succeeded, will be retried or is
                    // throwing.
                    if (streamReader != null) { streamReader.Close(); }
                }
            }
        }

        /// <summary>
        /// 非同期 送信依頼
        /// </summary>
        /// <param name="webReq">WebRequest</param>
        private void AsynchronousSend(WebRequest webReq)
        {
            try
            {
                APLog.Print("HttpConnection", APLog.LogLevel.Information, "AsynchronousSend() ☆スレッドCGI送信開始 CGI:" + webReq.RequestUri.ToString());
                // The request itself is passed as the state object so the callback can call
                // EndGetResponse on it; a failure to start is only logged, so Send never learns of
                // it.
                AsyncCallback AckCompleteDelegate = new AsyncCallback(AsynchronousResponse);
                webReq.BeginGetResponse(AckCompleteDelegate, webReq);
            }
            catch (Exception ex)
            {
                APLog.Print("HttpConnection", APLog.LogLevel.Information, "AsynchronousSend() ★スレッドCGI送信開始失敗 ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// スレッド送信応答受信
        /// </summary>
        /// <param name="result">非同期操作の結果</param>
        private void AsynchronousResponse(IAsyncResult result)
        {
            // Runs on a callback thread once the response or error is ready. The outcome is only
            // logged and never reported back to Send, and an error response carried by a
            // WebException is closed as well.
            try
            {
                HttpWebRequest webReq = (HttpWebRequest)result.AsyncState;
                HttpWebResponse httpWebResponse = (HttpWebResponse)webReq.EndGetResponse(result);
                APLog.Print("HttpConnection", APLog.LogLevel.Information, "AsynchronousResponse() ☆スレッドCGI送信応答 Http StatusCode:"
                     + httpWebResponse.StatusCode.ToString() + " 応答CGI:" + httpWebResponse.ResponseUri.ToString());
                httpWebResponse.Close();
            }
            catch (Exception ex)
            {
                APLog.Print("HttpConnection", APLog.LogLevel.Information, "AsynchronousResponse() ★スレッドCGI送信応答失敗 ex=" + ex.ToString());
                WebException wex = ex as WebException;
                if (wex != null && wex.Response != null) { wex.Response.Close(); }
            }
        }
    }
}
