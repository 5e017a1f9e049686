/*
 * Reports and triggers the state of hosted services for remote callers. HealthCheck fetches two
 * executors by key from the ServiceManager singleton and logs whether each is still running.
 * InitializeSyteTix fetches the SyteTix executor and runs its startup initialization. Both methods
 * log their entry and turn any exception into an error log, so callers get false or nothing
 * instead of an exception.
 */
namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    using System;
    using Lorvolin.Bus.Asx.FW.APLogLib;

    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting clients call these methods on the hosting
    /// process's instance through a proxy.
    /// </summary>
    public class ServiceRemoteObject : MarshalByRefObject
    {
        #region Method

        /// <summary>
        /// Healthチェック
        /// </summary>
        /// <returns>処理ステータス</returns>
        public bool HealthCheck()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "ServiceRemoteObject.HealthCheck()");

            try
            {
                FW.Services.IServiceExecutor executorPAR = Service.ServiceManager.Instance.GetServiceExecutor("SyteTix");
                // A service counts as started when IsEnd is false.
                bool is_start_par = !executorPAR.IsEnd();
                APLog.Print("ServiceRemoteObject.HealthCheck()", APLog.LogLevel.INFO, "アラーム受信サービス起動:" + (is_start_par ? "OK" : "NG")) ;

                FW.Services.IServiceExecutor executorAD = Service.ServiceManager.Instance.GetServiceExecutor("AutoDeleter");
                bool is_start_ad = !executorAD.IsEnd();
                APLog.Print("ServiceRemoteObject.HealthCheck()", APLog.LogLevel.INFO, "自動削除サービス起動:" + (is_start_ad ? "OK" : "NG"));
                // Both must be running: SyteTix up but AutoDeleter ended returns false.
                return is_start_par && is_start_ad;
            }
            catch (System.Exception ex)
            {
                APLog.Print("ServiceRemoteObject", APLog.LogLevel.ERROR, ex.ToString());
            }

            // Reached only when the lookup or an IsEnd call threw.
            return false;
        }

        /// <summary>
        /// アラーム受信初期化処理
        /// </summary>
        public void InitializeSyteTix()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "ServiceRemoteObject.Initialize()");

            try
            {
                FW.Services.IServiceExecutor executor = Service.ServiceManager.Instance.GetServiceExecutor("SyteTix");
                // The cast throws if the executor is not a SyteTix; the catch below
                // logs it instead.
                SyteTix alarm = (SyteTix)executor;
                alarm.InitializeWhileStarting();
            }
            catch (System.Exception ex)
            {
                APLog.Print("ServiceRemoteObject", APLog.LogLevel.ERROR, ex.ToString());
            }
        }

        #endregion
    }
}
