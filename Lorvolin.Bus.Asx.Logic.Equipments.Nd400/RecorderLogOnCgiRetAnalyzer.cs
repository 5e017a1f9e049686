/*
 * Parses the Nd400 recorder's reply to the login CGI into a RecorderLogOnInfoData. Analyze tries
 * three markers in the body in a fixed order: an authentication key, then a UID, then an AS60_ERR
 * code. StrFind cuts out the text between a marker and its terminator for each attempt.
 * SetLoginResultErr maps the error code onto a LogOnResult. Any HTTP status other than OK is
 * reported as an unreachable host, whatever the body holds.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
  /// <summary>
  /// 接続時レコーダログインのCGIレスポンス解析
  /// </summary>
  public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
  {
    #region 定数

    /// <summary>
    /// （排他）台数オーバー
    /// </summary>
    private const string EXCESS_ERR = "\"01\"";

    /// <summary>
    /// （排他）すでに使用中のユーザID又は認証情報が誤っています
    /// </summary>
    private const string USER_ERR = "\"02\"";

    /// <summary>
    /// （ネットワーク制御）
    /// </summary>
    private const string NWIMPOSSIBLE_ERR = "\"03\"";

    /// <summary>
    /// （排他）他のホストが使用中
    /// </summary>
    private const string HOST_ERR = "\"04\"";

    /// <summary>
    /// 本体の状態
    /// </summary>
    private const string CONFIG_ERR = "\"06\"";

    /// <summary>
    /// （排他）現在計測開始、計測停止操作中の為、通信できません
    /// </summary>
    private const string MEASUREMENT_ERR = "\"07\"";

    /// <summary>
    /// （排他）現在他のクライアントで設定を変更中です
    /// </summary>
    private const string CONFIG_USER_ERR = "\"09\"";

    /// <summary>
    /// （排他）現在システムの起動中です
    /// </summary>
    private const string REBOOTING_ERR = "\"10\"";

    /// <summary>
    /// （排他）スリープ状態の為、後ほど再接続して下さい
    /// </summary>
    private const string SLEEP_ERR = "\"11\"";

    /// <summary>
    /// （排他）再生中のため、ご利用になれません
    /// </summary>
    private const string PLAY_ONRY_ERR = "\"12\"";

    /// <summary>
    /// （排他）計測記録が利用できません
    /// </summary>
    private const string NO_DISK_ERR = "\"13\"";

    /// <summary>
    /// （排他）かんたんIP設定中です。
    /// </summary>
    private const string IP_EASY_SETTING_ERR = "\"14\"";

    /// <summary>
    /// （排他）設定変更通知準備中です。
    /// </summary>
    private const string CHANGE_SETTING_ERR = "\"15\"";

    /// <summary>
    /// （排他）停電からの復帰直後です。
    /// </summary>
    private const string BLACKOUT_ERR = "\"16\"";

    /// <summary>
    /// システムエラー
    /// </summary>
    private const string SYSTEM_ERR = "\"99\"";

    /// <summary>
    /// 装置からの戻り値解析で使用している文字列
    /// </summary>
    private const string OTHER_ERR = "-1";

    #endregion

    /// <summary>
    /// 装置からの戻り値を解析し、各エラー情報タイプを返します。
    /// </summary>
    /// <param name="cgi">CGI</param>
    /// <param name="statusCode">CGI戻り値</param>
    /// <returns>RecorderLogOnInfoData型オブジェクト</returns>
    public object Analyze(string cgi, HttpStatusCode statusCode)
    {
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "RecorderLogOnCgiRetAnalyzer.Analyze()");

      // The object is returned even when no marker matches; any field the branches below do not
      // set keeps the value RecorderLogOnInfoData gives it on construction.
      RecorderLogOnInfoData data = new RecorderLogOnInfoData();
      string cgiRetSubStr = string.Empty;

      //CGIの解析
      if (HttpStatusCode.OK == statusCode)//サーバ到達OK
      {
        // A 200 reply with an empty or null body sets nothing, so the caller gets the freshly
        // built data object.
        if (!string.IsNullOrEmpty(cgi))
        {
          // Order matters: if a body carried both a key and a UID, only the key would be taken,
          // because the else-if chain stops at the first marker StrFind accepts.
          if (StrFind("strKey = \"", "\"",
            cgi, out cgiRetSubStr))
          {
            // A key reply fills only the key fields and leaves LoginResult unset, unlike the UID
            // and error branches.
            data.AttestationFlg = true;
            data.KeyCode = cgiRetSubStr;
          }
          else if (StrFind("UID=", "&",
                 cgi, out cgiRetSubStr)) // UID取得?
          {
            data.RecUID = cgiRetSubStr;
            // A UID is the only outcome this method treats as a successful login.
            data.LoginResult = LogOnResult.OK;
          }
          else if (StrFind("AS60_ERR=", ";",
                 cgi, out cgiRetSubStr)) // AS60_ERR
          {
            // Example: a body containing AS60_ERR="02"; yields the substring "\"02\"" with its
            // quotes, which matches USER_ERR and becomes LogOnResult.UnAuthorization.
            data.LoginResult = SetLoginResultErr(cgiRetSubStr);
          }
        }
      }
      else//サーバ到達NG
      {
        // Any non-200 status, including redirects and server errors, maps to InvalidHostName and
        // the body is not read at all.
        data.LoginResult = LogOnResult.InvalidHostName;
      }

      return data;
    }

    /// <summary>
    /// 部分文字抽出を行う。
    /// </summary>
    /// <param name="KeyWord">検索文字列</param>
    /// <param name="KeyWordEnd">検索終了文字列</param>
    /// <param name="cgiRetStr">設定対象文字列</param>
    /// <param name="info">検索結果</param>
    /// <returns>true:抽出できた false:できなかった</returns>
    private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, out string info)
    {
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "RecorderLogOnCgiRetAnalyzer.StrFind()");

      string cgiRetDataManage = cgiRetStr;
      // Cleared first so that info is defined on every false path, since it is an out parameter.
      info = string.Empty;

      int kwLen = KeyWord.Length;                   // キーワード文字列長
      int kwPos = cgiRetDataManage.IndexOf(KeyWord);// 解析対象文字列の中でキーワードの存在する先頭位置（先頭-0）
      // An empty keyword is refused even though IndexOf would find it at position 0.
      if (-1 < kwPos && 0 < kwLen)
      {
        // Example: keyword "UID=" in "x&UID=1234&P=5" is found at 2, so the rest becomes
        // "1234&P=5" and the terminator "&" lies at 4, giving "1234".
        cgiRetDataManage = cgiRetDataManage.Substring(kwPos + kwLen);
        int cgiRetEndPos = cgiRetDataManage.IndexOf(KeyWordEnd); // 検索終了文字列の位置
        // A terminator at position 0 means an empty value, and it is rejected like a missing
        // terminator, so a successful extraction always has at least one character.
        if (0 < cgiRetEndPos && -1 != cgiRetEndPos)
        {
          info = cgiRetDataManage.Substring(0, cgiRetEndPos);
          // 「-1」で返ってきたらエラーの可能性あり。
          // （マネージャ経由は設定値でエラーを返すため）
          // どっちにしても、正常データが戻っていないので失敗として処理する
          if (false == OTHER_ERR.Equals(info))
          {
            // On the "-1" path info still holds "-1" when false comes back; the callers only read
            // it after a true result.
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// ログイン可否チェックのCGIに対して、エラーコードを解析し、
    /// LogOnResult型を返します。
    /// </summary>
    /// <param name="ErrCode">エラーコード</param>
    /// <returns>LogOnResult型オブジェクト</returns>
    private static LogOnResult SetLoginResultErr(string ErrCode)
    {
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "RecorderLogOnCgiRetAnalyzer.SetLoginResultErr()");

      LogOnResult loginResult;

      string errCode = ErrCode;

      // The codes are compared with their double quotes included, so an unquoted value such as 02
      // falls through to OtherErr.
      switch (errCode)
      {
        case EXCESS_ERR:       // 台数オーバー
          loginResult = LogOnResult.ExcessException;//接続台数が最大数を超えている
          break;
        case USER_ERR:          // ユーザIDに対して認証が不正
          loginResult = LogOnResult.UnAuthorization; //ユーザー認証でエラーが発生
          break;
        case NWIMPOSSIBLE_ERR: // （ネットワーク制御）
          loginResult = LogOnResult.ChangingOver;    // 切替中
          break;
        case HOST_ERR:         // （排他）他のホストが使用中
          loginResult = LogOnResult.AnotherHostChangingOver;
          break;
        case CONFIG_ERR:       // 本体の状態
          loginResult = LogOnResult.RecorderNotAvailable;
          break;
        case MEASUREMENT_ERR: // （排他）現在計測開始、計測停止操作中の為、通信できません
          loginResult = LogOnResult.MeasurementError;
          break;
        case CONFIG_USER_ERR: // （排他）現在他のクライアントで設定を変更中
          loginResult = LogOnResult.ConfigUserError;
          break;
        case REBOOTING_ERR: // （排他）現在システムの起動中
          loginResult = LogOnResult.Rebooting;
          break;
        case SLEEP_ERR: // （排他）スリープ状態の為、後ほど再接続して下さい
          loginResult = LogOnResult.Sleep;
          break;
        case PLAY_ONRY_ERR: // （排他）再生中のため、ご利用になれません
          loginResult = LogOnResult.PlayOnly;
          break;
        case NO_DISK_ERR: // （排他）計測記録が利用できません
          loginResult = LogOnResult.NoRecordingDisk;
          break;
        case IP_EASY_SETTING_ERR: // （排他）かんたんIP設定中です。
          loginResult = LogOnResult.KantanIpSetting;
          break;
        case CHANGE_SETTING_ERR: // （排他）設定変更通知準備中です。
          loginResult = LogOnResult.PreparationChangeSetting;
          break;
        case BLACKOUT_ERR: // （排他）停電からの復帰直後です。
          loginResult = LogOnResult.BlacklOutReturn;
          break;
        case SYSTEM_ERR: // システムエラー
          loginResult = LogOnResult.SystemError;
          break;

        // Any code not listed above, including "05" and "08", maps to OtherErr.
        default:
          loginResult = LogOnResult.OtherErr;
          break;
      }
      return loginResult;
    }
  }
}
