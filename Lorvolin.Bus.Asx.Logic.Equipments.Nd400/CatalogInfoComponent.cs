/*
 * Fetches three kinds of information from an ND400 device by calling named CGI endpoints through
 * the shared CgiSender instance and casting each reply to its typed data class. Each method logs
 * its entry, rejects a null connection, and turns a System.Net.WebException into a result object
 * with a null payload instead of letting it escape. Terminal information also needs a recorder
 * UID, which is acquired first and released after its CGI call.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// カタログ情報取得機器コンポーネント
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {

        /// <summary>
        /// HDR情報の取得
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="dispCatalogName"></param>
        /// <param name="catalogName"></param>
        /// <returns></returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CatalogInfoComponent.GetHdrInfo()");
            // A null connection is the only case that throws from these methods on purpose, and it
            // is checked after the entry log line is written.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            HdrInfoData info;
            try
            {
                // The cast assumes the sender returns an HdrInfoData for this CGI name, and any
                // other exception, such as a failed cast, still propagates.
                info = (HdrInfoData)CgiSender.Instance.CallCgi(connection, "ND400HdrInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Information, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message);
                // A network failure becomes a ReadCgiFailure result, so callers check Result
                // rather than catching exceptions.
                info = new HdrInfoData(CatalogInfoCallCgiResult.ReadCgiFailure, null);
            }

            return info;
        }

        /// <summary>
        /// サマー情報の取得
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CatalogInfoComponent.GetSummerInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SummerInfoData info;
            try
            {
                info = (SummerInfoData)CgiSender.Instance.CallCgi(connection, "ND400SummerInfo_Cgi", CgiSender.GetRandomValue);

                // Any result other than Success triggers a second CGI, ND400AsGetInfo_Cgi, whose
                // reply replaces the first whatever its outcome, and a WebException from either
                // call ends as ReadCgiFailure.
                if (info.Result != CatalogInfoCallCgiResult.Success)
                {
                    info = (SummerInfoData)CgiSender.Instance.CallCgi(connection, "ND400AsGetInfo_Cgi", CgiSender.GetRandomValue);
                }

            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Information, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
                info = new SummerInfoData(CatalogInfoCallCgiResult.ReadCgiFailure, null);
            }
            return info;
        }

        /// <summary>
        /// 端末情報の取得
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CatalogInfoComponent.GetTerminalInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            TerminalInfoData info;
            string uid;
            try
            {   
                uid = string.Empty;
                // uid starts empty and is filled through ref by the log-on call, and it is used
                // only when that call returns Normal.
                LogOnResult loginResult = RecorderLogOnCgiSender.AcquireRecorderUId(connection.HostName, connection.Port, connection.UserId, connection.Password, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, ref uid);
                if (loginResult == LogOnResult.Normal)
                {
                    info = (TerminalInfoData)CgiSender.Instance.CallCgi(connection, "ND400TerminalInfo_Cgi", uid, CgiSender.GetRandomValue);
                    // The UID is released only after the terminal CGI has returned, so the call
                    // runs while the UID is held.
                    RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, uid);
                }
                else
                {
                    // Every log-on result other than Normal is reported as AccessCountOver.
                    info = new TerminalInfoData(CatalogInfoCallCgiResult.AccessCountOver, null);
                }
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Information, "CatalogInfoComponent.GetTerminalInfo() ★WebException ex=" + ex.Message);
                // Unlike the other two methods, a WebException here also maps to AccessCountOver,
                // so Result alone cannot tell a network failure from a refused log-on.
                info = new TerminalInfoData(CatalogInfoCallCgiResult.AccessCountOver, null);
            }
            return info;
        }
    }

}
