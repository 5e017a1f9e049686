/*
 * Reads and writes text tied to a recording on an ExistingRecorder through CGI calls, keyed by the
 * player's record number and current frame time. GetText first asks PlayInfoGet_Cgi for the play
 * mode and fetches text with GetText_Cgi only when the recorder is paused, while SetText sends
 * URL-encoded text with SetText_Cgi. Both throw on a null ActiveX or one whose EquipmentId
 * differs, skip the network when the recorder is disconnected or has no Uid, and take their
 * timestamp from GetCgiTimef.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// 字幕情報取得部品クラス
    /// </summary>
    public class TextComponent : IText, ICommand
    {
        /// <summary>
        /// PlayMode value that GetText requires before asking for text; any other mode returns
        /// NotRecordMode.
        /// </summary>
        private const int REC_MODE_PAUSE = 5;

        private Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder _equipment = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException for any equipment that is not an
            // ExistingRecorder.
            _equipment = (ExistingRecorder)equipment;
        }

        /// <summary>
        /// 字幕情報取得
        /// </summary>
        /// <param name="activeX">プレーヤーのActiveX</param>
        /// <param name="text">字幕情報</param>
        /// <returns>処理結果</returns>
        public TextRet GetText(IVideoActiveX activeX, out string text)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "TextComponent.GetText()");

            // text stays null on every path except a GetText_Cgi call that returns a non-null
            // result.
            text = null;
            TextRet ret = TextRet.IsUncorresponding;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (_equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            // A disconnected health state or an empty Uid skips all CGI calls and returns
            // IsUncorresponding.
            if (_equipment.HealthCheckResult != HealthCheckStatus.DISCONNECT
                && !String.IsNullOrEmpty(_equipment.Uid))
            {
                try
                {
                    HttpConnection conn = new HttpConnection(
                        _equipment.HostName, _equipment.HttpPort, 
                        _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);

                    //再生モードチェック
                    TextCgiRet cgiRet = (TextCgiRet)CgiSender.Instance.CallCgi(
                        conn, "PlayInfoGet_Cgi",
                        _equipment.Uid, CgiSender.GetRandomValue);

                    // A null play-info result leaves ret at IsUncorresponding.
                    if (cgiRet != null)
                    {
                        //pause時のみ実行する
                        if (cgiRet.PlayMode == REC_MODE_PAUSE)
                        {
                            string numCgiTimef = GetCgiTimef(activeX);

                            // A null or empty timestamp, from a missing frame date or a parse
                            // failure logged in GetCgiTimef, ends here with IsUncorresponding and
                            // no second CGI call.
                            if (!String.IsNullOrEmpty(numCgiTimef))
                            {
                                // Reuses cgiRet for the text request; the record number comes from
                                // the player's AxWebMedia host, so another host type throws
                                // InvalidCastException, which the catch below does not handle.
                                cgiRet = (TextCgiRet)CgiSender.Instance.CallCgi(
                                    conn, "GetText_Cgi",
                                    _equipment.Uid, ((AxWEBMEDIALib.AxWebMedia)activeX.AxHost).RecordNo, 
                                    numCgiTimef, CgiSender.GetRandomValue);
                                if (cgiRet != null)
                                {
                                    text = cgiRet.Text;
                                    ret = TextRet.Success;
                                }
                            }
                        }
                        else
                        {
                            ret = TextRet.NotRecordMode;
                        }
                    }
                }
                catch (System.Net.WebException webEx)
                {
                    // A WebException from either call is logged and leaves ret at
                    // IsUncorresponding, since ret is only changed after the calls return.
                    APLog.Print("Nd300", APLog.LogLevel.WARN,
                         "TextComponent.GetText() ex=" + webEx.Message);
                }
            }

            return ret;
        }

        /// <summary>
        /// 字幕情報登録
        /// </summary>
        /// <param name="activeX">プレーヤーのActiveX</param>
        /// <param name="text">字幕情報</param>
        /// <returns>処理結果</returns>
        public TextRet SetText(IVideoActiveX activeX, string text)
        {
            APLog.Print("Nd300", APLog.LogLevel.DEBUG, "TextComponent.SetText()");

            string urlEncodeText = "";
            TextRet ret = TextRet.IsUncorresponding;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (_equipment.EquipmentId != activeX.EquipmentId)
            {
                throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.DISCONNECT
                && !String.IsNullOrEmpty(_equipment.Uid))
            {
                // Null or empty text is still sent, as an empty parameter.
                if (!String.IsNullOrEmpty(text))
                {
                    urlEncodeText = System.Web.HttpUtility.UrlEncode(text);
                }

                try
                {
                    // Unlike GetText, no play-mode check is made here; only a usable frame
                    // timestamp is needed.
                    string numCgiTimef = GetCgiTimef(activeX);

                    if (!String.IsNullOrEmpty(numCgiTimef))
                    {
                        HttpConnection conn = new HttpConnection(
                            _equipment.HostName, _equipment.HttpPort, 
                            _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);

                        CgiSender.Instance.CallCgi(
                            conn, "SetText_Cgi",
                            _equipment.Uid, ((AxWEBMEDIALib.AxWebMedia)activeX.AxHost).RecordNo, 
                            numCgiTimef, urlEncodeText, CgiSender.GetRandomValue);
                        // Success is set once CallCgi returns without throwing; its return value
                        // is not inspected.
                        ret = TextRet.Success;
                    }
                }
                catch (System.Net.WebException webEx)
                {
                    APLog.Print("Nd300", APLog.LogLevel.WARN,
                         "TextComponent.SetText() ex=" + webEx.Message);
                }
            }

            return ret;
        }

        /// <summary>
        /// 再生開始日時の取得（数値型）
        /// </summary>
        /// <param name="activeX">プレーヤーのActiveX</param>
        /// <returns>再生開始日時(yymmddhhmmssmse)</returns>
        private static string GetCgiTimef(IVideoActiveX activeX)
        {
            string result = null;
            try
            {
                // ActiveXから機器の再生日時を取得
                AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

                // An empty FrameDate returns null, which both callers treat as nothing to do.
                if (!String.IsNullOrEmpty(axWebMedia.FrameDate))
                {
                    //機器のタイムゾーンを元に「Gmt」プロパティに基準協定世界時(UTC)に変換された「FrameDate」の値が入る
                    System.DateTime wDateTime = AsDateTime.GetDateTimeFromString(axWebMedia.FrameDate, true);
                    AsDateTime tmpTime = AsDateTime.FromLocalTime(wDateTime, axWebMedia.FrameTimeZone, false);
                    // The string is then built as yyyyMMddHHmmss, cut to yyMMddHHmmss by dropping
                    // the century digits, and FrameMsec is appended padded to two digits: 7
                    // becomes '07', while a three-digit value stays three digits, so the result is
                    // normally 14 characters.
                    wDateTime = tmpTime.Gmt;
                    
                    // CGIに渡すのは世界標準時
                    result = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", wDateTime.Year, wDateTime.Month, wDateTime.Day, wDateTime.Hour, wDateTime.Minute, wDateTime.Second);

                    // 西暦の最初の2文字を削除する
                    result = result.Remove(0, 2);

                    // 整数で取得
                    result = result + axWebMedia.FrameMsec.ToString("00");
                }
            }
            catch (ArgumentException argEx)
            {
                // Exceptions derived from ArgumentException, including the null and out-of-range
                // forms, are logged at DEBUG and turned into a null result; other exception types
                // propagate to the caller.
                APLog.Print(
                    "Nd300", 
                    APLog.LogLevel.DEBUG, 
                    "TextComponent.GetCgiTimef() ex=" + argEx.Message);
                result = null;
            }

            return result;
        }
    }
}
