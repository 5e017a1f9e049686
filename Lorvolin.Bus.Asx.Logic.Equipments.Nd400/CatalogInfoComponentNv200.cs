/*
 * Fetches three kinds of catalog data from a recorder over HTTP by calling named CGIs through the
 * shared CgiSender instance and casting each returned object to the matching data type. Each
 * method rejects a null connection with ArgumentNullException. Each also turns a WebException into
 * a result object that carries an error code and no data, so the exception does not reach the
 * caller. Terminal info alone needs a recorder UId: the method logs on first, calls the CGI with
 * that UId, then releases it.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.FW.Common;

    /// <summary>
    /// カタログ情報を取得するための機能を提供します。(HD600型)
    /// </summary>
    /// <remarks>
    /// 本機能はHD600型機を想定して実装していますが、不具合が発生した場合、
    /// 別モデル専用のConpoCatalogInfoを作ってください。共通化することは禁止します。
    /// </remarks>
    public class CatalogInfoComponentNv200 : ICatalogInfo, ICommand
    {
        /// <summary>
        /// HDR情報を取得します。
        /// </summary>
        /// <param name="connection">HTTPコネクション</param>
        /// <param name="dispCatalogName">CatalogName(表示) 未使用</param>
        /// <param name="catalogName">CGI名</param>
        /// <returns>取得結果(XML元データ)</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName)
        {
            // Entry trace, written at Error level like every message in this class.
            APLog.Print("Nd400", APLog.LogLevel.Error, "CatalogInfoComponentNv200.GetHdrInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            HdrInfoData ret;

            try
            {
                // CgiSender.GetRandomValue is passed after the CGI name, and the cast expects the
                // CGI registered as "NV200HdrInfo_Cgi" to yield an HdrInfoData.
                ret = (HdrInfoData)CgiSender.Instance.CallCgi(connection, "NV200HdrInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Error, "CatalogInfoComponentNv200.GetHdrInfo() ★WebException ex=" + ex.Message);
                // A network failure becomes HttpError with null data, so callers must check the
                // result code rather than catch an exception.
                ret = new HdrInfoData(CatalogInfoCallCgiResult.HttpError, null);
            }

            return ret;
        }

        /// <summary>
        /// サマー情報を取得します。
        /// </summary>
        /// <param name="connection">HTTPコネクション</param>
        /// <returns>取得結果(XML元データ)</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "CatalogInfoComponentNv200.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SummerInfoData ret;

            try
            {
                ret = (SummerInfoData)CgiSender.Instance.CallCgi(connection, "NV200AsGetInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Error, "CatalogInfoComponentNv200.GetSummerInfo() ★WebException ex=" + ex.Message);
                // Same pattern as the HDR call: HttpError with null data instead of the exception.
                ret = new SummerInfoData(CatalogInfoCallCgiResult.HttpError, null);
            }

            return ret;
        }

        /// <summary>
        /// ターミナル情報を取得します。
        /// </summary>
        /// <param name="connection">HTTPコネクション</param>
        /// <returns>取得結果(XML元データ)</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "CatalogInfoComponentNv200.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            TerminalInfoData ret;

            try
            {
                // Starts empty and is filled through the ref argument by AcquireRecorderUId.
                string recorderUId = string.Empty;
                var ret2 = RecorderLogOnCgiSender.AcquireRecorderUId(
                    connection.HostName, connection.Port, connection.UserId, connection.Password,
                    connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, ref recorderUId);

                // Only a Success log-on result leads to the terminal-info CGI call; any other
                // result is reported as AuthorizationError, and the CGI is never contacted.
                if (ret2 == Equipments.Common.LogOnResult.Success)
                {
                    ret = (TerminalInfoData)CgiSender.Instance.CallCgi(connection, "NV200TerminalInfo_Cgi", recorderUId, CgiSender.GetRandomValue);

                    // The UId is released right after the CGI returns, so it is held only for this
                    // one call.
                    RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, recorderUId);
                }
                else
                {
                    ret = new TerminalInfoData(CatalogInfoCallCgiResult.AuthorizationError, null);
                }
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Error, "CatalogInfoComponentNv200.GetTerminalInfo() ★WebException ex=" + ex.Message);
                // Unlike the other two methods, a WebException here is reported as
                // AuthorizationError. It covers failures in the log-on, the CGI call or the
                // release.
                ret = new TerminalInfoData(CatalogInfoCallCgiResult.AuthorizationError, null);
            }

            return ret;
        }
    }
}
