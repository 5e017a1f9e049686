/*
 * Prepares and runs one client application's session against the service layer. Initialize checks
 * that the remote service answers, then registers an equipment key for each equipment record and
 * for each camera marked as a target, through EquipmentManager. AfterLogOn derives this
 * application's share of the reception frame rate, passes it to every equipment in
 * EquipmentManager's dictionary, and starts health checks for permitted equipment that answers.
 * AfterLogOff stops those checks, and Uninitialize saves a registry key. The only state held is
 * the application type given to the constructor, which decides the frame-rate share and which
 * registry key is saved.
 */
using System;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using System.Net.Sockets;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 論理アーキテクチャ層のメイン処理
    /// シングルスレッドとして動作する。
    /// </summary>
    public sealed class AsLogicMain
    {
        #region Fields

        /// <summary>
        /// 起動アプリケーションタイプ
        /// </summary>
        private AppType _appType;

        #endregion // Fields

        /// <summary>
        /// 起動アプリケーションタイプ
        /// </summary>
        public enum AppType
        {
            /// <summary>
            /// 運用監視
            /// </summary>
            Operation,

            /// <summary>
            /// 全駆動監視
            /// </summary>
            FullOperation,

            /// <summary>
            /// ＬＶ監視
            /// </summary>
            LiveMonitor,

            /// <summary>
            /// その他(※EX9000ではContorolのみ)
            /// </summary>
            Other,

            /// <summary>
            /// 運用監視アプリケーション(MainAP)
            /// </summary>
            MainAP,

            /// <summary>
            /// ＬＶ監視画面の映像エリア
            /// </summary>
            Live,

            /// <summary>
            /// 運用監視画面の映像エリア
            /// </summary>
            ASM,

            /// <summary>
            /// 運用監視画面のカメラ映像エリア
            /// </summary>
            Cam,

            /// <summary>
            /// 運用監視全画面表示の映像エリア
            /// </summary>
            MAIN_AP_APPTYPE
        };

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appType">起動アプリケーションタイプ</param>
        public AsLogicMain(AppType appType)
        {
            // Only LiveMonitor takes the live-monitor share of the frame rate; every other type
            // takes the operation share. Other also skips the registry save in Uninitialize.
            _appType = appType;
        }
        #endregion // Constructor

        #region PublicMethods
        /// <summary>
        /// Fw境界WCF通信準備/DB接続チェック/管理情報取得メソッド
        /// </summary>
        public void Initialize()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AsLogicMain.Initialize()");

            //例外情報収集
            ExceptionManager _exceptionManager = ExceptionManager.Instance;

            //エラーイベント通知
            ErrorEventManager _errEventManager = ErrorEventManager.Instance;

            // The direct cast throws InvalidCastException if the client registered under this name
            // is not a ServiceRemoteObject.
            ServiceRemoteObject serviceRemoteObject =
                (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");

            // WCF接続確認
            try
            {
                // A false health check and a SocketException both surface as AsServiceException,
                // so callers handle one failure type. Other exception types pass through
                // unchanged.
                if (!serviceRemoteObject.HealthCheck())
                {
                    throw new AsServiceException("サービスが終了している");
                }
            }
            catch (SocketException exc)
            {
                // The socket exception is kept only in the trace log, not attached to the
                // exception thrown.
                APLog.Print("TRACE", APLog.LogLevel.Trace, exc.ToString());
                throw new AsServiceException("サービス呼び出しに失敗");
            }

            //機器情報読み込み
            EquipmentInfo eqinfo = new EquipmentInfo();
            Collection<EquipmentModel> equipmentList;

            // Only a return code of 0 loads equipment. Any other code lets the method return
            // normally with nothing registered.
            if (eqinfo.GetEquipmentList(out equipmentList) == 0)
            {
                for (int i = 0; i < equipmentList.Count; i++)
                {
                    EquipmentModel equipmnt = equipmentList[i];
                    // The ten numbered summer-time properties are copied into parallel arrays, so
                    // index n of each array holds slot n+1. Slots the model leaves unset stay
                    // null.
                    DateTime?[] summerOnDatetime = new DateTime?[10];
                    DateTime?[] summerOffDatetime = new DateTime?[10];
                    summerOnDatetime[0] = equipmnt.SummerOnDateTime1;
                    summerOnDatetime[1] = equipmnt.SummerOnDateTime2;
                    summerOnDatetime[2] = equipmnt.SummerOnDateTime3;
                    summerOnDatetime[3] = equipmnt.SummerOnDateTime4;
                    summerOnDatetime[4] = equipmnt.SummerOnDateTime5;
                    summerOnDatetime[5] = equipmnt.SummerOnDateTime6;
                    summerOnDatetime[6] = equipmnt.SummerOnDateTime7;
                    summerOnDatetime[7] = equipmnt.SummerOnDateTime8;
                    summerOnDatetime[8] = equipmnt.SummerOnDateTime9;
                    summerOnDatetime[9] = equipmnt.SummerOnDateTime10;
                    summerOffDatetime[0] = equipmnt.SummerOffDateTime1;
                    summerOffDatetime[1] = equipmnt.SummerOffDateTime2;
                    summerOffDatetime[2] = equipmnt.SummerOffDateTime3;
                    summerOffDatetime[3] = equipmnt.SummerOffDateTime4;
                    summerOffDatetime[4] = equipmnt.SummerOffDateTime5;
                    summerOffDatetime[5] = equipmnt.SummerOffDateTime6;
                    summerOffDatetime[6] = equipmnt.SummerOffDateTime7;
                    summerOffDatetime[7] = equipmnt.SummerOffDateTime8;
                    summerOffDatetime[8] = equipmnt.SummerOffDateTime9;
                    summerOffDatetime[9] = equipmnt.SummerOffDateTime10;

                    // Convert.ToByte throws OverflowException when the time zone type is outside 0
                    // to 255.
                    TimeInfo timeinfo = new TimeInfo(
                        equipmnt.TimeZone,
                        Convert.ToByte(equipmnt.TimeZoneType),
                        summerOnDatetime,
                        summerOffDatetime);

                    // カメラ情報取得
                    Camera camera = new Camera();
                    Collection<CameraModel> cameraModelCollection;
                    Collection<CameraKey> cameraKeyCollection = new Collection<CameraKey>();
                    // If the camera list cannot be read, the equipment is still registered below,
                    // with an empty camera key collection.
                    if (camera.GetCameraList(equipmnt.EquipmentId, out cameraModelCollection) == 0)
                    {
                        for (int j = 0; j < cameraModelCollection.Count; j++)
                        {
                            int cameraId = cameraModelCollection[j].CameraId;
                            short channelId = Convert.ToInt16(cameraModelCollection[j].ChannelId);
                            // A GetTarget value of 2 marks a target camera. Every camera gets a
                            // CameraKey in its parent's collection, and target cameras also get
                            // their own EquipmentKey keyed by camera id, with null time info and
                            // no camera list.
                            bool isGetTarget = cameraModelCollection[j].GetTarget == 2;
                            int timeZone = Convert.ToInt32(cameraModelCollection[j].TimeZone);
                            cameraKeyCollection.Add(new CameraKey(cameraId, channelId, isGetTarget, timeZone));
                            if (isGetTarget)
                            {
                                string catalogName = cameraModelCollection[j].CatalogName;
                                string versionNo = cameraModelCollection[j].VersionNo;
                                EquipmentManager.AddEquipmentKey(new EquipmentKey(cameraId, catalogName, versionNo, null, null));
                            }
                        }
                    }

                    EquipmentManager.AddEquipmentKey(new EquipmentKey(
                        equipmnt.EquipmentId,
                        equipmnt.CatalogName,
                        equipmnt.VersionNo,
                        timeinfo,
                        cameraKeyCollection
                        ));
                }
            }
        }

        /// <summary>
        /// ネットワークの稼動状態監視開始
        /// </summary>
        public void AfterLogOn()
        {
            SystemSettingModel systemSettingModel;
            SystemSetting systemSetting = new SystemSetting();
            // The return code is ignored, and the model is used whatever it reports.
            systemSetting.GetSystemSetting(out systemSettingModel);

            //フレームレート計算
            int frameRate;
            int smax = systemSettingModel.OpeMonitorMax;
            int lmax = systemSettingModel.LiveMonitorMax;
            //運用監視/LV監視同数の場合は折半
            if (smax.Equals(lmax))
            {
                // With equal maximum counts, both application types get half the scaled rate, not
                // rounded. For example, a ReceptionFrameRate of 30 gives 3000 / 2 = 1500. This
                // branch also covers both counts being 0.
                frameRate = systemSettingModel.ReceptionFrameRate * 100 / 2;
            }
            else
            {
                //最大公約数算出
                int t1 = smax;
                int t2 = lmax;
                // Euclid's algorithm leaves the greatest common divisor in t1, so the two counts
                // can be reduced to their smallest ratio. For example, 4 and 2 reduce to 2 and 1.
                while (t2 != 0)
                {
                    int w = t1 % t2;
                    t1 = t2;
                    t2 = w;
                }
                smax = smax / t1;
                lmax = lmax / t1;

                // The scaled rate is split into smax + lmax equal parts. For example, with counts
                // 2 and 1 and a rate of 25, frame is 2500 / 3 = 833. LiveMonitor gets 833 and the
                // other types get 1666, which become 830 and 1660 after rounding. If one count is
                // 0, its application gets 0 and the other gets the whole rate.
                int frame = systemSettingModel.ReceptionFrameRate * 100 / (smax + lmax);
                if (_appType == AppType.LiveMonitor)
                {
                    frameRate = frame * lmax;
                }
                else
                {
                    frameRate = frame * smax;
                }

                //10の位で切り捨て
                frameRate = (frameRate / 10) * 10;
            }

            Dictionary<int, IEquipment> equipmentList = EquipmentManager.Instance.Equipments;
            Dictionary<int, IEquipment>.Enumerator enumo = equipmentList.GetEnumerator();
            Collection<IEquipment> beforeLogOnEquipmentList = new Collection<IEquipment>();
            // Every equipment receives the frame rate, whatever the user's permissions. Only
            // equipment whose key is among the logged-on user's enabled cameras, and whose
            // HealthCheck query returns Success, goes into the health-check list.
            while (enumo.MoveNext())
            {
                int key = enumo.Current.Key;
                IEquipment equipment = enumo.Current.Value;
                equipment.AfterLogOn(frameRate);
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, key))
                {
                    CommandInfo healthCheckCommandInfo = equipment.QueryCommand("HealthCheck", null);
                    if (healthCheckCommandInfo.CommandStatus == CommandStatus.Success)
                    {
                        beforeLogOnEquipmentList.Add(equipment);
                    }
                }
            }

            // The list may be empty when no equipment qualifies.
            HealthCheckManager.Instance.PrepareHealthCheck(beforeLogOnEquipmentList);
        }

        /// <summary>
        /// ネットワークの稼動状態監視停止
        /// </summary>
        public void AfterLogOff()
        {
            // This ends the monitoring that PrepareHealthCheck set up in AfterLogOn.
            HealthCheckManager.Instance.StopHealthCheck();
        }

        /// <summary>
        /// レジストリ情報保存
        /// </summary>
        public void Uninitialize()
        {
            if (_appType != AppType.Other)
            {
                // The constant name is built from the enum name; for example, LiveMonitor looks up
                // "LiveMonitor_SaveRegistry". The value of that constant names the registry key
                // that is saved.
                string appType = _appType.ToString() + "_SaveRegistry";
                string registry = ConstantManager.Instance.GetAsString(appType);
                RegistryFolder.Instance.GetKey(registry).Save();
            }
        }

        #endregion // PublicMethods
    }
}
