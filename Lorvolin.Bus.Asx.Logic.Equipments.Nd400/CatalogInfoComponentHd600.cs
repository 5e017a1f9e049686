/*
 * Reads catalog information from a recorder over HTTP by calling named CGIs through
 * CgiSender.Instance and casting the returned object to the expected data type. All three methods
 * throw ArgumentNullException for a null connection and turn a WebException into a result that
 * carries an error code and null data, so network failures reach callers as values rather than
 * exceptions. GetTerminalInfo additionally logs on with RecorderLogOnCgiSender to obtain a UID,
 * passes it to its CGI and then releases it; a failed logon gives TerminalInfoError. The class
 * holds no fields, so each call depends only on its arguments.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	public class CatalogInfoComponentHd600 : ICatalogInfo, ICommand
    {
        #region Catalog情報取得(HDR)

        /// <summary>
        /// Catalog情報取得(HDR)
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <param name="dispCatalogName">Catalog表示名</param>
        /// <param name="catalogName">Catalog名</param>
        /// <returns>HdrInfoData</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CatalogInfoComponentHd600.GetHdrInfo()");

            // Checked before any request, so a missing connection fails at once as an exception
            // instead of becoming an error result.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            HdrInfoData result;
            try
            {
                // The object CallCgi returns for this CGI name must be an HdrInfoData; any other
                // type throws InvalidCastException, which propagates because only WebException is
                // handled below.
                result = (HdrInfoData)CgiSender.Instance.CallCgi(
                                    connection,
                                    "HD600HdrInfo_Cgi",
                                    CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.ALL, "CatalogInfoComponentHd600.GetHdrInfo() ★WebException ex=" + ex.Message);

                // A network failure becomes CatalogInfoCallCgiResult.Error with null data, so
                // callers must check the result code before reading the data.
                result = new HdrInfoData(CatalogInfoCallCgiResult.Error, null);
            }

            return result;
        }

        #endregion

        #region Catalog情報取得(サマー)

        /// <summary>
        /// Catalog情報取得(サマー)
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <returns>SummerInfoData</returns>
        public SummerInfoData GetSummerInfo(FW.CgiLib.HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CatalogInfoComponentHd600.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SummerInfoData result;
            try
            {
                // Same pattern as GetHdrInfo with a different CGI name and result type; no UID is
                // sent.
                result = (SummerInfoData)CgiSender.Instance.CallCgi(
                                    connection,
                                    "ND400AsGetInfo_Cgi",
                                    CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.ALL, "CatalogInfoComponentHd600.GetSummerInfo() ★WebException ex=" + ex.Message);

                result = new SummerInfoData(CatalogInfoCallCgiResult.Error, null);
            }

            return result;
        }

        #endregion

        #region Catalog情報取得(接続端末設定)

        /// <summary>
        /// Catalog情報取得(接続端末設定)
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <returns>TerminalInfoData</returns>
        public TerminalInfoData GetTerminalInfo(FW.CgiLib.HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CatalogInfoComponentHd600.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            TerminalInfoData result;
            try
            {
                // UID取得
                string uid = string.Empty;
                // AcquireRecorderUId writes the UID into uid by reference; the terminal CGI is
                // called only when it returns AcquireUidSuccess.
                LogOnResult logon = RecorderLogOnCgiSender.AcquireRecorderUId(connection.HostName,
                                                                              connection.Port,
                                                                              connection.UserId,
                                                                              connection.Password,
                                                                              connection.UseProxy,
                                                                              connection.ProxyHostName,
                                                                              connection.ProxyPort,
                                                                              ref uid);
                if (logon == LogOnResult.AcquireUidSuccess)
                {
                    // Unlike the other two queries, this CGI takes the UID as an extra argument
                    // ahead of the random value.
                    result = (TerminalInfoData)CgiSender.Instance.CallCgi(
                                        connection,
                                        "HD600TerminalInfo_Cgi",
                                        uid, CgiSender.GetRandomValue);

                    // UID取得後、ログアウト実行
                    RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName,
                                                          connection.Port,
                                                          connection.UseProxy,
                                                          connection.ProxyHostName,
                                                          connection.ProxyPort,
                                                          uid);
                }
                else
                {
                    // A failed logon and a WebException both give TerminalInfoError with null
                    // data, so the code alone does not tell the caller which step failed.
                    result = new TerminalInfoData(CatalogInfoCallCgiResult.TerminalInfoError, null);
                }
            }
            catch (WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.ALL, "CatalogInfoComponentHd600.GetTerminalInfo() ★WebException ex=" + ex.Message);

                // A WebException from the logon, the query or the release call lands here and
                // yields the same code as a failed logon.
                result = new TerminalInfoData(CatalogInfoCallCgiResult.TerminalInfoError, null);
            }

            return result;
        }

        #endregion
	}
}
