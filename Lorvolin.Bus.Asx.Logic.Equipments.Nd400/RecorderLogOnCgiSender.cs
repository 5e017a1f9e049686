/*
 * Logs on to and off from the recorder through a sequence of CGI calls. Each operation builds its
 * own HttpConnection. AcquireRecorderUId sends the start CGI. When that response requests
 * authentication, it sends the user name and password, each encrypted by crypt with the returned
 * key code. On success it stores the issued user ID and sends one screen CGI with it.
 * ReleaseRecorderUId sends the logout CGI for such an ID. Both methods time themselves with
 * Environment.TickCount and log the elapsed milliseconds, and they catch only WebException, so
 * other exceptions reach the caller.
 */
using System;
using System.Net;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// レビューサーバーログオン・ログオフCGI送信クラス
    /// </summary>
    public static class RecorderLogOnCgiSender
    {
        // EXCRYPTで利用している暗号鍵の長さ
        private const int CRYPTSIZ = 32;

        /// <summary>
        /// 録画機へのログオン及びユーザーID取得
        /// </summary>
        /// <param name="hostName">ロードキャリアにアクセスするためのホスト名</param>
        /// <param name="httpPort">ロードキャリアにアクセスするためのHTTPポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="recorderPass">パスワード</param>
        /// <param name="proxySetting">プロキシを使用する使用する場合:true、しない場合:false</param>
        /// <param name="proxyName">プロキシサーバ</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="recorderUId">録画機にログオンした際、録画機が付与したユーザーID</param>
        /// <returns>ログオン結果</returns>
        public static LogOnResult AcquireRecorderUId(
            string hostName,
            int httpPort,
            string userName,
            string recorderPass,
            bool proxySetting,
            string proxyName,
            int proxyPort,
            ref string recorderUId)
        {
            // The elapsed time is a difference of int tick values, which stays correct across a
            // TickCount wrap for spans shorter than about 24.8 days.
            int startTime = Environment.TickCount;   // 計測開始を設定
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() Start");
            RecorderLogOnInfoData info = new RecorderLogOnInfoData();
            // Cleared before any call so that a rejected or failed logon leaves the caller with an
            // empty ID.
            recorderUId = string.Empty;
            try
            {
                // The same connection object carries every CGI of this logon.
                HttpConnection hc = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting);

                // レビューサーバ接続開始通知CGI
                info = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                    hc,
                    "ND400_Start_Cgi",
                    CgiSender.GetRandomValue);

                // When the start response does not request authentication, the login CGI is
                // skipped and the start response's own LoginResult decides the outcome. The key
                // code from the start response encrypts both credentials and is also sent back
                // with them.
                if (info.AttestationFlg)
                {
                    // ユーザー名の暗号化
                    string sendUserName = crypt(info.KeyCode, userName);
                    // パスワードの暗号化
                    string sendPassWord = crypt(info.KeyCode, recorderPass);
                    // レビューサーバ接続依頼CGI
                    info = (RecorderLogOnInfoData)CgiSender.Instance.CallCgi(
                        hc,
                        "ND400_Login_Cgi",
                        sendUserName,
                        sendPassWord,
                        info.KeyCode,
                        CgiSender.GetRandomValue);
                }

                // info is whichever response was assigned last, so Success can come from either
                // the start or the login CGI.
                if (info.LoginResult == LogOnResult.Success)
                {
                    // Set before the screen CGI, whose return value is ignored; if that CGI throws
                    // WebException, the caller gets ConnectFail while recorderUId already holds
                    // the ID.
                    recorderUId = info.RecUID;
                    // レビューサーバ周期通信CGI
                    CgiSender.Instance.CallCgi(
                        hc,
                        "ND400_Screen_Cgi",
                        info.RecUID,
                        CgiSender.GetRandomValue);
                }
            }
            catch (WebException ex)
            {
                int endTime = Environment.TickCount; // 計測終了を設定
                int useTime = endTime - startTime;               // 計測終了-お開始
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() ★WebException ex=" + ex.Message);
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() time=" + useTime);
                // A network failure at any of the steps maps to ConnectFail, however far the
                // sequence got.
                return LogOnResult.ConnectFail;
            }
            int endTime2 = Environment.TickCount; // 計測終了を設定
            int useTime2 = endTime2 - startTime;               // 計測終了-お開始
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.AcquireRecorderUId() End time=" + useTime2);
            return info.LoginResult;
        }

        /// <summary>
        /// 録画機からのログアウト
        /// </summary>
        /// <param name="hostName">ロードキャリアにアクセスするためのホスト名</param>
        /// <param name="httpPort">ロードキャリアにアクセスするためのHTTPポート番号</param>
        /// <param name="proxySetting">プロキシを使用する使用する場合:true、しない場合:false</param>
        /// <param name="proxyName">プロキシサーバ</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="recorderUId">録画機にログオンした際、録画機が付与したユーザーID</param>
        public static void ReleaseRecorderUId(string hostName, int httpPort, bool proxySetting, string proxyName, int proxyPort, string recorderUId)
        {
            int startTime = Environment.TickCount;   // 計測開始を設定
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() Start");
            try
            {
                 // The logout uses a new connection; nothing from the logon connection is kept
                 // between the two methods.
                 HttpConnection hc = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting);
                // レビューサーバ接続中止依頼CGI
                CgiSender.Instance.CallCgi(
                    hc,
                    "ND400_Logout_Cgi",
                    recorderUId,
                    CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                int endTime = Environment.TickCount; // 計測終了を設定
                int useTime = endTime - startTime;               // 計測終了-お開始
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() ★WebException ex=" + ex.Message);
                APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() time=" + useTime);
                
                // 通信障害中に録画機にアクセスできなくなると、ここに入ってきた時点で動きが停止するため
                // 再度デッドロック状態になる。なので、ここでは例外をスローしない。ただし、LogOffLogOnThread.ReleaseRecorder側では例外キャッチの条件分岐有り。
            }
            int endTime2 = Environment.TickCount; // 計測終了を設定
            int useTime2 = endTime2 - startTime;               // 計測終了-お開始
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.ReleaseRecorderUId() End time=" + useTime2);
        }

        /// <summary>
        /// 共通鍵の入力文字列を暗号化して暗号文字列を出力
        /// </summary>
        /// <param name="codeKey">暗号鍵</param>
        /// <param name="codeWord">暗号化したい文字列</param>
        /// <returns>暗号文字列</returns>
        private static string crypt(string codeKey, string codeWord)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiSender.crypt()");
            // The output is always CRYPTSIZ bytes, so the hex string is always 64 characters.
            // codeWord must encode to at most CRYPTSIZ ASCII bytes or Array.Copy throws
            // ArgumentException. The unused tail of word stays zero and is still encrypted, and
            // non-ASCII characters are encoded as '?'.
            byte[] result = new byte[CRYPTSIZ];
            byte[] word = new byte[CRYPTSIZ];
            
            // 比較の対象文字取得し暗号化
            byte[] code = Encoding.ASCII.GetBytes(codeWord);

            // 32バイトの配列を作成して、不足分は0を追加する。
            Array.Copy(code, word, code.Length);
            code.Initialize();

            // 暗号化実施
            StringBuilder sb1 = new StringBuilder();
            // Each byte is XORed with the previous output byte, then passed through every key
            // character t in order as (cc XOR t) minus t, wrapping mod 256. With key "B" (0x42)
            // and word "A": i=0 gives (0x41^0x42)-0x42 = 0x03-0x42 = 0xC1. For i=1 the word byte
            // is 0, so cc = 0xC1, then (0xC1^0x42)-0x42 = 0x83-0x42 = 0x41, and the output begins
            // "c141".
            for (int i = 0; i < CRYPTSIZ; i++)
            {
                // 先頭に現在の文字をセット、２文字目以降は文字にひとつ前の文字をXOR
                byte cc = word[i];
                if (i != 0)
                {
                    cc = (byte)(cc ^ result[i - 1]);
                }

                // An empty key skips this loop, leaving only the chaining XOR with the previous
                // output byte.
                for (int j = 0; j < codeKey.Length; j++)
                {
                    // 処理文字切出
                    code = Encoding.ASCII.GetBytes(codeKey.Substring(j, 1));
                    byte text = code[0];
                    cc = (byte)((cc ^ text) - text);
                }
                result[i] = cc;
                // Each byte becomes exactly two lowercase hex digits, zero-padded.
                sb1.Append(string.Format(null, "{0:x2}", result[i]));
            }
            return sb1.ToString();
        }
    } // class RecorderLogOnCgiSender
} // namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
