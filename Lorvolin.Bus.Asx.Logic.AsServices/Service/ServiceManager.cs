/*
 * Keeps one process-wide table of services by name and runs each service's Execute on its own
 * background thread. Services are registered first. Start then initializes them one at a time,
 * launches a thread for each and records the threads. Stop signals every service and afterwards
 * joins all recorded threads. The dictionary also serves as the lock for registration, lookup and
 * both loops.
 */
namespace Lorvolin.Bus.Asx.Logic.AsServices.Service
{
    using System.Collections.Generic;
    using System.Threading;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Services;

    /// <summary>
    /// サービス (IServiceExecutor) を名前で保持し、それぞれを専用スレッドで実行する管理クラス（シングルトン）
    /// </summary>
    public class ServiceManager
    {
        #region Field

        /// <summary>
        /// Built by the static initializer, so Instance returns the same non-null object for the
        /// whole process.
        /// </summary>
        private static ServiceManager _instance = new ServiceManager();
        /// <summary>
        /// Keyed by executor.Name; Dictionary.Add throws ArgumentException on a repeated name and
        /// keeps the first registration.
        /// </summary>
        private Dictionary<string, IServiceExecutor> _executors = new Dictionary<string, IServiceExecutor>();
        private List<Thread> _threads = new List<Thread>();

        #endregion

        #region Property

        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static ServiceManager Instance
        {
            get { return _instance; }
        }

        #endregion

        #region Method

        /// <summary>
        /// サービスを登録する
        /// </summary>
        /// <param name="executor">サービス</param>
        public void AddServiceExecutor(IServiceExecutor executor)
        {
            lock (_executors)
            {
                _executors.Add(executor.Name, executor);
            }
        }

        /// <summary>
        /// 名前でサービスを取得する（未登録の名前は KeyNotFoundException）
        /// </summary>
        /// <param name="name">サービス名</param>
        /// <returns>サービス</returns>
        public IServiceExecutor GetServiceExecutor(string name)
        {
            lock (_executors)
            {
                return _executors[name];
            }
        }

        /// <summary>
        /// 登録されたサービスを初期化し、それぞれの Execute を専用スレッドで開始する
        /// </summary>
        /// <param name="executeArgs">実行引数</param>
        public void Start(string[] executeArgs)
        {
            lock (_executors)
            {
                foreach (IServiceExecutor executor in _executors.Values)
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "ServiceManager.Start() " + executor.Name);
                    // Initialize runs on the calling thread before that service's thread exists;
                    // if it throws, the loop ends and services started earlier keep running.
                    executor.Initialize(executeArgs);

                    Thread thread = new Thread(executor.Execute);
                    thread.Name = executor.Name;
                    thread.IsBackground = true;
                    thread.Start();
                    _threads.Add(thread);
                }
            }
        }

        /// <summary>
        /// すべてのサービスを終了し、実行スレッドの終了を待つ
        /// </summary>
        public void Stop()
        {
            lock (_executors)
            {
                foreach (IServiceExecutor executor in _executors.Values)
                {
                    APLog.Print("TRACE", APLog.LogLevel.INFO, "ServiceManager.Stop() " + executor.Name);
                    // Every service is told to stop before any join, so they wind down together; a
                    // service whose Execute does not return after Stop keeps the Join below
                    // waiting.
                    executor.Stop();
                }
            }

            // The join runs outside the lock, so lookups and registrations from other threads are
            // not blocked while services finish.
            foreach (Thread thread in _threads)
            {
                thread.Join();
            }
            // Cleared so that a later Start records only its own threads.
            _threads.Clear();
        }

        #endregion
    }
}
