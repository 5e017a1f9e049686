/*
 * Sends the recorder status CGI and parses its key=value reply into a StatusInfoData.
 * StatusCgiSender calls CgiSender with the given session UID and a random value, turning a
 * WebException into a NetworkCommonFailed result. StatusCgiRetAnalyzer reads a fixed chain of keys
 * from the body through StrFind and reports Success only when all the fixed keys are found; the
 * per-channel keys may stop early without failing the parse. Any other outcome returns a fresh
 * object marked Unanalyzable, so a partly filled result never leaves it.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// レコーダーの状態を取得するCGI送信クラスです。
    /// </summary>
    public static class StatusCgiSender
    {
        /// <summary>
        /// ステータス取得のCGIを送信します。
        /// </summary>
        /// <param name="recorderUId">制御対象のレコーダーUID</param>
        /// <param name="connect">CGIの送信に使用するHTTPコネクション</param>
        /// <returns>取得したレコーダーの状態情報</returns>
        public static StatusInfoData SendStatusCgi(string recorderUId, HttpConnection connect)
        {
            APLog.Print("Nd400", APLog.LogLevel.Trace, "StatusCgiSender.SendStatusCgi()");
            // Starts from an empty StatusInfoData so that a WebException can still return an
            // object carrying NetworkCommonFailed; any other exception propagates to the caller.
            StatusInfoData ret = new StatusInfoData();

            try
            {
                //CGIの送信
                ret = (StatusInfoData)CgiSender.Instance.CallCgi(connect, "ND400_Status_Cgi",
                    recorderUId,
                    CgiSender.GetRandomValue);
            }
            catch (System.Net.WebException e)
            {
                //★WebException
                APLog.Print("Nd400", APLog.LogLevel.Trace, "StatusCgiSender.SendStatusCgi() ★WebException ex=" + e.Message);
                //引数をNetworkErrorとしてインスタンスを生成する
                ret.StatusResultInfo = StatusResultInfo.NetworkCommonFailed;
                return ret;
            }



            return ret;
        }
    }

    /// <summary>
    /// CGIの結果を解析して、返り値用のオブジェクトを作成/返却します。
    /// </summary>
    public class StatusCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region メンバ変数
        /// <summary>
        /// " CR LF"型文字列
        /// </summary>
        private const string STATUS_LF = "\r\n";

        /// <summary>
        /// カメラチャンネルの最大値。(ND400カテゴリのため、64離を上限に)
        /// </summary>
        private const int MAX_CAMCH = 64;
        #endregion

        #region メソッド
        /// <summary>
        /// CGIの結果を解析して、返り値用のオブジェクトを作成/返却します。
        /// </summary>
        /// <param name="cgi">HTTP通信の結果受け取った文字列</param>
        /// <param name="statusCode">HTTP通信の結果返された状態コード</param>
        /// <returns>解析したCGIの結果のオブジェクト</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            APLog.Print("Nd400", APLog.LogLevel.Trace, "StatusCgiRetAnalyzer.Analyze()");

            // Starts as Unanalyzable; only a reply that passes every check below becomes Success.
            StatusInfoData retInfo = new StatusInfoData();
            retInfo.StatusResultInfo = StatusResultInfo.Unanalyzable;
            int val;

            // 正常終了した場合
            if ((statusCode == System.Net.HttpStatusCode.OK) && (!string.IsNullOrEmpty(cgi))
                && StrFind("LIVE_PLAY=", STATUS_LF, cgi, out val))
            {
                // Keys are read in a fixed nested order, and any missing key abandons the parse;
                // each key is matched as a plain substring anywhere in the body, so its first
                // occurrence wins.
                retInfo.LivePlay = val;   // LIVE/PLAY

                if (StrFind("REC=", STATUS_LF, cgi, out val))
                {
                    retInfo.RecordChannelAll = val;   // 収録中か?
                    Dictionary<int, int> recChList = new Dictionary<int,int>();   // 録画映像ch
                    Dictionary<int, int> recAudioList = new Dictionary<int,int>();   // 録画音声ch
                    Dictionary<int, int> liveChList = new Dictionary<int,int>();   // ライブ音声ch
                    string camKeyword = string.Empty;
                    // Reads REC_nnCH, AUDIO_nnCH and LIVE_AUDIO_nnCH for channels 1 to 64 and
                    // stops at the first missing key, so channels after a gap are not read.
                    // Example: if AUDIO_03CH= is absent, RecordChannel holds channels 1 to 3 while
                    // both audio dictionaries hold 1 and 2.
                    for (int i = 1; i <= MAX_CAMCH; i++)
                    {
                        // {0:D2} pads the channel number to two digits, so channel 5 gives
                        // "REC_05CH=".
                        camKeyword = string.Format("REC_{0:D2}" + "CH=", i);
                        if (!StrFind(camKeyword, STATUS_LF, cgi, out val))
                        {
                            break;
                        }
                        recChList.Add(i, val);

                        camKeyword = string.Format("AUDIO_{0:D2}" + "CH=", i);
                        if (!StrFind(camKeyword, STATUS_LF, cgi, out val))
                        {
                            break;
                        }
                        recAudioList.Add(i, val);

                        camKeyword = string.Format("LIVE_AUDIO_{0:D2}" + "CH=", i);
                        if (!StrFind(camKeyword, STATUS_LF, cgi, out val))
                        {
                            break;
                        }
                        liveChList.Add(i, val);
                    }
                    // The dictionaries are keyed by channel number and are empty when channel 1 is
                    // missing.
                    retInfo.RecordChannel = recChList;
                    retInfo.AudioCameraChannel = recAudioList;
                    retInfo.LiveAudioChannel = liveChList;

                    if (StrFind("COPY=", STATUS_LF, cgi, out val))
                    {
                        retInfo.Copy = val;   // コピー状態
                        if (StrFind("BUSY=", STATUS_LF, cgi, out val))
                        {
                            retInfo.Busy = val;   // コピー・削除の処理状態
                            if (StrFind("DELETE=", STATUS_LF, cgi, out val))
                            {
                                retInfo.Delete = val;   // 録画の削除状態
                                if (StrFind("ALARM=", STATUS_LF, cgi, out val))
                                {
                                    retInfo.Alarm = val;   // アラームメッセージ表示情報
                                    if (StrFind("ERR=", STATUS_LF, cgi, out val))
                                    {
                                        retInfo.Err = val;   // メッセージ表示情報
                                        if (StrFind("ALARM_MSGNO=", STATUS_LF, cgi, out val))
                                        {
                                            retInfo.AlarmMsg = val;   // アラームメッセージ番号
                                            if (StrFind("PLAY_MODE=", STATUS_LF, cgi, out val))
                                            {
                                                retInfo.PlayMode = val;   // プレイ動作ステータス
                                                if (StrFind("PLAY_SPEED=", STATUS_LF, cgi, out val))
                                                {
                                                    retInfo.PlaySpeed = val;    // 再生スピードステータス
                                                    if (StrFind("SD_DATA=", STATUS_LF, cgi, out val))
                                                    {
                                                        retInfo.ImageData = val;    // SDインポート可能状態, SD画像情報存在
                                                        if (StrFind("SD_BTN=", STATUS_LF, cgi, out val))
                                                        {
                                                            retInfo.SDRecordButton = val; //SD録画実施状態
                                                            if (StrFind("EM_REC=", STATUS_LF, cgi, out val))
                                                            {
                                                                retInfo.EmergencyRecord = val; //非常警報録画実施状態
                                                                if (StrFind("ALM_SUS=", STATUS_LF, cgi, out val))
                                                                {
                                                                    retInfo.AlarmControl = val; //アラーム中断状態
                                                                    if (StrFind("PLAY_SDMODE=", STATUS_LF, cgi, out val))
                                                                    {
                                                                        retInfo.SDPlayMode = val;   // プレイ動作ステータス(SDモード)
                                                                        // Success is set only after PLAY_SDMODE, the last
                                                                        // key of the chain, has been read.
                                                                        retInfo.StatusResultInfo = StatusResultInfo.Success;
                                                                        return retInfo;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Any failure returns a new object rather than the partly filled one, so callers never
            // see values from an incomplete parse.
            retInfo = new StatusInfoData();
            retInfo.StatusResultInfo = StatusResultInfo.Unanalyzable;
            return retInfo;
        }
        #endregion

        #region メソッド（privateメソッド）
        /// <summary>
        /// CGIの解析に使用する文字列検索用メソッドです。
        /// </summary>
        /// <param name="KeyWord">パラメータ名(英語,数字,ハイフン使用)</param>
        /// <param name="KeyWordEnd">キーワードの終わりにつける文字列（ChangeLine）</param>
        /// <param name="cgiRetStr">CGIからの戻り情報</param>
        /// <param name="info">CGIから取得した該当キーワードの数値</param>
        /// <returns>true:取得正常終了  false:取得異常</returns>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, out int info)
        {
            string strRet = cgiRetStr;
            info = 0;

            int keyLeng = KeyWord.Length;

            // Finds the first occurrence of the keyword anywhere in the text and reads the
            // characters up to the next terminator after it.
            int index = strRet.IndexOf(KeyWord);
            // An empty keyword is treated as not found.
            if ((index != -1) && (0 < keyLeng))
            {
                strRet = strRet.Substring(index + keyLeng);
                // Example: for "REC=1\r\nCOPY=0\r\n" and keyword "REC=", the rest is
                // "1\r\nCOPY=0\r\n", the terminator sits at index 1 and info becomes 1.
                int strLeng = strRet.IndexOf(KeyWordEnd);
                if ((0 < strLeng) && (strLeng != -1))
                {
                    // int.Parse throws FormatException on a non-numeric value, and Analyze does
                    // not catch it.
                    info = int.Parse(strRet.Substring(0, strLeng));
                    return true;
                }
                else
                {
                    // A key found with an empty value, or with no terminator after it, counts as
                    // found with the value 0.
                    info = 0;
                    return true;
                }
            }
            else
            {
                // false makes Analyze abandon the parse and return an Unanalyzable result.
                return false;
            }
        }
        #endregion
    }
}
