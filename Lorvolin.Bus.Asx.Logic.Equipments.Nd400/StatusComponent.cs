/*
 * Keeps an Nd400 recorder session alive on a background thread. While the equipment holds a UID,
 * it sends the status CGI at most once per second and stores the reply. When a status call fails,
 * it drops the UID, raises a disconnect event and switches to periodic re-login attempts until a
 * new UID is obtained. StartStatusCgi launches the loop, and StopStatusCgi asks it to end, waits
 * for it and resets all state through Initialize, which the constructor also calls. The loop and
 * its caller share the stop flag, the last login result, the stored status and the equipment's
 * Uid.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
  /// <summary>
  /// ステータス取得クラス
  /// </summary>
  public class StatusComponent : IDisposable
  {
    //更新間隔
    private const int SLEEP_INTERVAL = 50;
    
    //ステータス制御確認CGI送信間隔
    private const int STATUS_INTERVAL = 1000;

    //リトライインターバル
    private const int RETRY_INTERVAL = 10000;

    //[ネットワーク切断時]最初のリトライインターバルの最小値[ms]
    private const int FIRST_RETRY_INTERVAL_MIN = 0;
    //[ネットワーク切断時]最初のリトライインターバルの最大値[ms]
    private const int FIRST_RETRY_INTERVAL_MAX = 10000;
    //[ネットワーク切断時]最初のリトライインターバルの初期値[ms]
    private const int FIRST_RETRY_INTERVAL_DEFAULT = 1000;
    
    //Nd400ComponentのDataModelComponent
    private Nd400Component _equipment;

    //Nd400ComponentのStatusComponentスレッド
    private Thread _sendStatusThread;
    
    //Nd400ComponentのStatusComponentスレッド停止フラグ
    private bool _threadStopFlag;

    //ログイン結果
    private LogOnResult _logonResult;

    // ステータス情報
    private StatusInfoData _statusInfo;

    /// <summary>
    /// リトライインターバル
    /// </summary>
    private int _retryInterval;

    /// <summary>
    /// [ネットワーク切断時]最初のリトライインターバル
    /// </summary>
    private int _firstRetryInterval;

    // 最終送信時刻
    private DateTime _lastSendTime = DateTime.MinValue;

    #region プロパティ

    /// <summary>
    /// ステータス情報
    /// </summary>
    public StatusInfoData Data
    {
      // Returns whichever reference the status loop stored last, so two reads in a row may see
      // different objects.
      get { return _statusInfo; }
      set { _statusInfo = value; }
    }

    /// <summary>
    /// ステータス情報取得スレッド生存フラグ
    /// </summary>
    public bool IsAlive
    {
      // This is false before the first start and after StopStatusCgi, because Initialize sets the
      // thread field back to null.
      get { return (_sendStatusThread != null && _sendStatusThread.IsAlive); }
    }

    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="equipment">機器</param>
    public StatusComponent(IEquipment equipment)
    {
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StatusComponent() Start");
      // Any IEquipment that is not an Nd400Component throws InvalidCastException here.
      _equipment = (Nd400Component)equipment;
      Initialize();
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StatusComponent() End");
    }

    /// <summary>
    /// ステータス取得スレッドを開始する
    /// </summary>
    /// <param name="result">ログイン結果</param>
    public void StartStatusCgi(LogOnResult result)
    {
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StartStatusCgi() Start");
      _threadStopFlag = false;
      // The given result becomes the baseline for the retry branch, so a retry that fails with
      // this same result raises no further event.
      _logonResult = result;
      // If a loop is still running, only the flag and the baseline are updated and no second
      // thread is created.
      if (_sendStatusThread == null || !_sendStatusThread.IsAlive)
      {
        _sendStatusThread = new Thread(new ThreadStart(SendStatusThread));
        _sendStatusThread.IsBackground = true;
        _sendStatusThread.Start();
      }
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StartStatusCgi() End");
    }

    /// <summary>
    /// ステータス取得スレッドを停止する
    /// </summary>
    public void StopStatusCgi()
    {
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi() Start");
      // The flag is only read by the loop between steps, so a stop requested during a CGI call
      // takes effect once that call returns.
      _threadStopFlag = true;
      if (_sendStatusThread != null && _sendStatusThread.IsAlive)
      {
        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi Join Start");
        // Join blocks until the loop exits; calling this from the status thread itself, for
        // example from a handler of an event the loop fires, would wait forever.
        _sendStatusThread.Join();
        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi Join End");
      }
      // The reset runs after Join so that the loop never runs on top of freshly reset state.
      Initialize();
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.StopStatusCgi() End");
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Initialize()
    {
      _statusInfo = new StatusInfoData();
      _threadStopFlag = false;
      _logonResult = LogOnResult.None;
      _sendStatusThread = null;
      // MinValue makes the first elapsed time very large, so the first pass sends the status CGI
      // or retries the login at once.
      _lastSendTime = DateTime.MinValue;
      _retryInterval = RETRY_INTERVAL;
      // Example: a configured 30000 lies outside 0–10000 and becomes 1000, while 500 is kept as it
      // is.
      _firstRetryInterval = ConstantManager.Instance.GetAsInt("SleepTimeForRetryLogin");
      if (_firstRetryInterval < FIRST_RETRY_INTERVAL_MIN || _firstRetryInterval > FIRST_RETRY_INTERVAL_MAX)
      {
        _firstRetryInterval = FIRST_RETRY_INTERVAL_DEFAULT;
      }
    }

    /// <summary>
    /// ステータス取得スレッド
    /// </summary>
    private void SendStatusThread()
    {
      // The login call fills this through ref; it is copied to the equipment only when that login
      // succeeds.
      string uid = null;
      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() Start");

      while (true)
      {
        try
        {
          if (_threadStopFlag)
          {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
            break;
          }
          // The loop also ends on its own when the equipment's health check reports NG, leaving
          // IsAlive false without StopStatusCgi.
          if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
          {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
            break;
          }

          TimeSpan elapsed = DateTime.Now - _lastSendTime;

          if (!string.IsNullOrEmpty(_equipment.Uid))
          {
            // Example: with a send at t=0 and 50 ms sleeps, the next status CGI goes out on the
            // first pass after t=1000 ms.
            if (elapsed.TotalMilliseconds > STATUS_INTERVAL)
            {
              APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得開始");
              HttpConnection connection = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);
              StatusInfoData statusInfo = StatusCgiSender.SendStatusCgi(_equipment.Uid, connection);
              _lastSendTime = DateTime.Now;

              // Rechecked after the blocking call so that a stop or NG arriving meanwhile discards
              // the reply instead of acting on it.
              if (_threadStopFlag)
              {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                break;
              }
              if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
              {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                break;
              }

              if (statusInfo.StatusResultInfo == StatusResultInfo.OK)
              {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得OK");
              }
              else
              {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ステータス取得NG");
                // Clearing the Uid makes the next pass take the re-login branch instead of sending
                // status.
                _equipment.Uid = string.Empty;
                _logonResult = LogOnResult.NetworkError;
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Disconnected, LogOnResult.NetworkError);
                // Only the first re-login after a status failure uses the configured shorter
                // delay. For example, with 1000 it comes 1 s after the failed call, and later
                // attempts come every 10 s.
                _retryInterval = _firstRetryInterval;
              }

              // The lock is taken on the instance that is about to be replaced.
              lock (_statusInfo)
              {
                _statusInfo = statusInfo;
              }
            }
          }
          else if (elapsed.TotalMilliseconds > _retryInterval)
          {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログイン開始");
            // The interval is reset before the attempt, so every retry after this one waits
            // RETRY_INTERVAL.
            _retryInterval = RETRY_INTERVAL;
            LogOnResult loginResult = RecorderLogOnCgiSender.AcquireRecorderUId(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, ref uid);
            // The delay is timed from the end of the login call, so a slow call does not shorten
            // the gap before the next attempt.
            _lastSendTime = DateTime.Now;

            if (_threadStopFlag)
            {
              APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
              break;
            }
            if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
            {
              APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
              break;
            }

            if (loginResult == LogOnResult.OK)
            {
              APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログインOK");
              // The Recovered event is raised before the new Uid is stored, so handlers still see
              // the empty Uid.
              _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Recovered, loginResult);
              _equipment.Uid = uid;
            }
            else if (loginResult != _logonResult)
            {
              APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログインNG(前回と違う) LogOnResult:" + loginResult);
              // A disconnect event is raised only when the failure reason changes, so repeated
              // identical failures every 10 s stay silent.
              _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Disconnected, loginResult);
            }
            else
            {
              APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() リトライログインNG(前回と同じ) LogOnResult:" + loginResult);
            }
            // Storing the result makes it the baseline that the next failed retry is compared
            // with.
            _logonResult = loginResult;
          }

          // This is the polling period; the one-second and retry delays are measured against
          // _lastSendTime, not counted in sleeps.
          Thread.Sleep(SLEEP_INTERVAL);
        }
        catch (Exception ex)
        {
          APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
          // If this call returns instead of throwing, the loop goes straight into its next pass
          // without the sleep.
          ExceptionManager.Instance.ThrowException(ex);
        }
      }

      APLog.Print("Nd400", APLog.LogLevel.DEBUG, "StatusComponent.SendStatusThread() End");
    }

    /// <summary>
    /// リソースを解放する
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// リソースを解放する
    /// </summary>
    /// <param name="disposing">マネージリソースを解放する場合true</param>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing && _sendStatusThread != null)
      {
        // The thread is aborted rather than signalled through the stop flag and joined as in
        // StopStatusCgi.
        _sendStatusThread.Abort();
        _sendStatusThread = null;
      }
    }
  }
}
