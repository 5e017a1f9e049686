/*
 * Connects programs on one machine over .NET Remoting TCP channels bound to 127.0.0.1. The first
 * Instance access registers a single client channel. A program that serves an object calls
 * RegisterRemoteObject. Other programs get a proxy with GetRemoteObjectClient, probe it with
 * CheckRemoteObjectClient, or poll for the service object with WaitUntilStartingService. Server
 * and client read port and type from the same constant keys built from the object name, so both
 * ends must see the same constants for that name.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.RemoteObjects
{
    /// <summary>
    /// .NET Remotingによるアプリケーション間通信を管理するクラス。シングルトンクラス。
    /// リモートオブジェクト名ごとに、定数定義xmlの「RemoteObject.(名前).Port」のポートと
    /// 「RemoteObject.(名前).Type」の型を使い、ループバックアドレスだけで通信する。
    /// </summary>
    public class RemoteObjectManager
    {
        #region 定数

        /// <summary>
        /// 通信に使うアドレス(ループバック)。
        /// </summary>
        private const string LOOPBACK_ADDRESS = "127.0.0.1";
        /// <summary>
        /// サービスのリモートオブジェクト名。
        /// </summary>
        private const string SERVICE_REMOTE_OBJECT_NAME = "ServiceRemoteObject";
        /// <summary>
        /// サービス起動確認の間隔[ms]。
        /// </summary>
        private const int SERVICE_CHECK_INTERVAL_MS = 1000;

        #endregion

        #region インスタンス変数

        /// <summary>
        /// 同期処理オブジェクト。
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// RemoteObjectManagerのインスタンス。
        /// </summary>
        private static RemoteObjectManager _remoteObjectManager;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。他アプリのリモートオブジェクトを呼び出すクライアントチャネルを登録する。
        /// </summary>
        private RemoteObjectManager()
        {
            IDictionary properties = new Hashtable();
            properties["name"] = "RemoteObjectClient";
            // Remoting refuses a second channel with the same name, so this registration must run
            // only once per process, which the singleton provides.
            ChannelServices.RegisterChannel(new TcpClientChannel(properties, null), false);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// RemoteObjectManagerのインスタンスを取得する。
        /// </summary>
        public static RemoteObjectManager Instance
        {
            get
            {
                if (_remoteObjectManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_remoteObjectManager == null)
                        {
                            _remoteObjectManager = new RemoteObjectManager();
                        }
                    }
                }
                return _remoteObjectManager;
            }
        }

        #endregion

        #region 外部メソッド

        /// <summary>
        /// 自アプリのリモートオブジェクトを公開する。
        /// オブジェクト名のポートでループバックアドレスだけを待ち受ける。
        /// </summary>
        /// <param name="name">リモートオブジェクト名</param>
        public void RegisterRemoteObject(string name)
        {
            APLog.Print("RemoteObjectManager", APLog.LogLevel.Info, "RegisterRemoteObject() " + name);

            IDictionary properties = new Hashtable();
            // The object name doubles as the channel name, so each published object gets its own
            // server channel on its own configured port.
            properties["name"] = name;
            properties["port"] = GetPort(name);
            // bindTo makes the listener accept connections only on the loopback interface.
            properties["bindTo"] = LOOPBACK_ADDRESS;
            ChannelServices.RegisterChannel(new TcpServerChannel(properties, null), false);

            // In Singleton mode one server-side object answers every client call; it is created on
            // first use.
            RemotingConfiguration.RegisterWellKnownServiceType(GetRemoteObjectType(name), name, WellKnownObjectMode.Singleton);
        }

        /// <summary>
        /// 他アプリのリモートオブジェクトのプロキシを取得する。通信は最初の呼び出しで行う。
        /// </summary>
        /// <param name="name">リモートオブジェクト名</param>
        /// <returns>リモートオブジェクトのプロキシ</returns>
        public object GetRemoteObjectClient(string name)
        {
            string url = string.Format("tcp://{0}:{1}/{2}", LOOPBACK_ADDRESS, GetPort(name), name);
            return Activator.GetObject(GetRemoteObjectType(name), url);
        }

        /// <summary>
        /// 他アプリのリモートオブジェクトが呼び出せるか確認する。
        /// </summary>
        /// <param name="name">リモートオブジェクト名</param>
        /// <returns>呼び出せる場合はtrue</returns>
        public bool CheckRemoteObjectClient(string name)
        {
            try
            {
                // The cast requires the configured type to derive from MarshalByRefObject.
                // GetLifetimeService on the proxy then makes a real round trip to the server,
                // which is what lets this probe detect whether the server is there.
                MarshalByRefObject client = (MarshalByRefObject)GetRemoteObjectClient(name);
                // 公開側へ届く呼び出しを一度行う
                client.GetLifetimeService();
                return true;
            }
            catch (RemotingException ex)
            {
                // These connection failures are expected while the server is still starting, so
                // they are logged only at Debug and turned into false. Exception types other than
                // these three are not caught.
                APLog.Print("RemoteObjectManager", APLog.LogLevel.Debug, "CheckRemoteObjectClient() " + name + " " + ex.Message);
            }
            catch (SocketException ex)
            {
                APLog.Print("RemoteObjectManager", APLog.LogLevel.Debug, "CheckRemoteObjectClient() " + name + " " + ex.Message);
            }
            catch (IOException ex)
            {
                APLog.Print("RemoteObjectManager", APLog.LogLevel.Debug, "CheckRemoteObjectClient() " + name + " " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// サービスのリモートオブジェクトが呼び出せるようになるまで待つ。
        /// 待ち時間の上限は定数「RemoteObject.ServiceWaitTime」[秒]。
        /// </summary>
        public static void WaitUntilStartingService()
        {
            // The limit is read in seconds and compared with milliseconds. Elapsed counts only the
            // sleeps, not the time each probe takes.
            int waitTime = ConstantManager.Instance.GetAsInt("RemoteObject.ServiceWaitTime");
            int elapsed = 0;
            while (!Instance.CheckRemoteObjectClient(SERVICE_REMOTE_OBJECT_NAME))
            {
                // Example: with a limit of 3, probes run at elapsed 0, 1000, 2000 and 3000 ms,
                // then the timeout is logged and the method returns without throwing, just as on
                // success. A limit of 0 or less gives one probe only.
                if (elapsed >= waitTime * 1000)
                {
                    APLog.Print("RemoteObjectManager", APLog.LogLevel.Error, "WaitUntilStartingService() timeout");
                    return;
                }
                Thread.Sleep(SERVICE_CHECK_INTERVAL_MS);
                elapsed += SERVICE_CHECK_INTERVAL_MS;
            }
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// リモートオブジェクト名のポート番号を定数定義から取得する。
        /// </summary>
        private static int GetPort(string name)
        {
            return ConstantManager.Instance.GetAsInt("RemoteObject." + name + ".Port");
        }

        /// <summary>
        /// リモートオブジェクト名の型を定数定義(アセンブリ修飾名)から取得する。
        /// </summary>
        private static Type GetRemoteObjectType(string name)
        {
            // With throwOnError true, a wrong or unloadable type name throws instead of returning
            // null. The name must be assembly-qualified unless the type lives in the calling
            // assembly or mscorlib.
            return Type.GetType(ConstantManager.Instance.GetAsString("RemoteObject." + name + ".Type"), true);
        }

        #endregion
    }
}
