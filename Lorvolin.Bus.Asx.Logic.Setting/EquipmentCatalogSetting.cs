/*
 * Queries a networked recorder, encoder or camera over HTTP for its catalog details and combines
 * them into one EquipmentCatalogInfo while a WorkProgressDialog shows progress.
 * BeginGetEquipmentCatalogSetting stores the target, reads proxy settings when asked and attaches
 * workProgressDialog_DoWork to the dialog's DoWork event. The dialog then runs that handler, which
 * sends GetInfo, HdrInfo, SummerInfo and TerminalInfo requests in that fixed order, each with its
 * own retry loop, and checks for cancellation between steps. Cameras, and cameras listed under a
 * recorder, may also have capability data fetched, checked and registered. The caller reads Result
 * and EquipmentCatalogInfo after the work ends; any early return leaves EquipmentCatalogInfo null
 * and Result not Ok.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 対象機器情報オブジェクトを情報取得処理
    /// </summary>
    public class EquipmentCatalogSetting
    {
        #region 列挙子
        /// <summary>
        /// 各設定の結果情報
        /// </summary>
        public enum ResultType : int
        {
            /// <summary>
            /// 取得/設定成功
            /// </summary>
            Ok = 0,
            /// <summary>
            /// 非対応バージョン
            /// </summary>
            BadVersion,
            /// <summary>
            /// 非対応機器
            /// </summary>
            NotSupport,
            /// <summary>
            /// 取得/設定失敗
            /// </summary>
            NG,
            /// <summary>
            /// 権限なし
            /// </summary>
            Unauthorized,
            /// <summary>
            /// 機器登録画面で入力した【オフラインの機器】のポートで取得したが
            /// オンラインの機器の当該ポートに繋がっているのでアカウント情報を登録しようとした場合の結果
            /// 機器登録後ログオンすると使えなくなるので
            /// </summary>
            TerminalError,
        }

        /// <summary>
        /// 何を取得対象にするか
        /// </summary>
        public enum GetTarget : int
        {
            /// <summary>
            /// レコーダーが取得対象
            /// </summary>
            Recorder = 0,
            /// <summary>
            /// カメラが取得対象
            /// </summary>
            Camera
        }

        /// <summary>
        /// 機器カタログ情報取得の編集モード
        /// </summary>
        public enum EditType : int
        {
            /// <summary>
            /// 追加
            /// </summary>
            AddType = 0,
            /// <summary>
            /// 更新
            /// </summary>
            UpdateType = 1,
        }
        #endregion

        /// <summary>
        /// Static, so every instance of this class shares one lock. It guards the reset of
        /// _equipmentCatalogInfo in the DoWork handler and the read in the EquipmentCatalogInfo
        /// property.
        /// </summary>
        private static object _syncRoot = new object();

        /// <summary>
        /// Address and port of the device itself. Cameras found under a recorder get their own
        /// connections, built from their HdrInfo entries rather than from these fields.
        /// </summary>
        private string _hostName = null;
        private int _port;
        /// <summary>
        /// When false, the two proxy fields keep their defaults (null and 0), because
        /// BeginGetEquipmentCatalogSetting reads system settings only when proxy use is requested.
        /// </summary>
        private bool _useProxy;
        // HTTPプロキシ
        private string _proxyHostName;
        // HTTPプロキシ
        private int _proxyPort;
        /// <summary>
        /// Assigned only after all four catalog requests succeed, so it is null from the start of
        /// each run until the very end.
        /// </summary>
        private EquipmentCatalogInfo _equipmentCatalogInfo;
        /// <summary>
        /// CheckResult and CheckCatalogName compare this with &gt;, so the numeric order of
        /// ResultType members matters: Ok 0, BadVersion 1, NotSupport 2, NG 3, Unauthorized 4,
        /// TerminalError 5.
        /// </summary>
        private ResultType _result;
        /// <summary>
        /// Supplies the cancellation flag to CheckCancel and receives every ReportProgress call. It
        /// must be set before DoWork runs, which BeginGetEquipmentCatalogSetting does.
        /// </summary>
        private WorkProgressDialog _workProgressDialog;

        /// <summary>
        /// Chooses the GetInfo request form, whether the camera capability path runs, and whether
        /// the recorder-only camera scan runs.
        /// </summary>
        private EquipmentHardwareType _equipmentType;
        /// <summary>
        /// One of "Recorder", "Encoder" or "Camera". It is the key used to look up candidate
        /// equipment types in EquipmentManager.
        /// </summary>
        private string _equipmentTypeString;
        /// <summary>
        /// Add and update modes use different rules for fetching capability data of cameras under a
        /// recorder.
        /// </summary>
        private EditType _editType;
        /// <summary>
        /// In recorder runs, GetTarget.Camera makes cameras listed in HdrInfo get their capability
        /// data probed as well.
        /// </summary>
        private GetTarget _defaultGetTarget;
        /// <summary>
        /// Read only in the recorder update path, where its DispCatalogName and CameraList are
        /// compared with the device's answers. It must be non-null there.
        /// </summary>
        private EquipmentModel _datEquipmentInfo;

        /// <summary>
        /// BackgroundWorkerの初期化構文
        /// </summary>
        /// <param name="type">機器の種類</param>
        /// <param name="workProgressDialog">WorkProgressDialog</param>
        /// <param name="hostName">ホスト名</param>
        /// <param name="port">ポート</param>
        /// <param name="useProxy">プロキシを使用するか</param>
        public void BeginGetEquipmentCatalogSetting(EquipmentHardwareType type, WorkProgressDialog workProgressDialog, string hostName, int port, bool useProxy, EquipmentModel equipmentInfo, GetTarget defaultGetTarget, EditType edit)
        {
            // Only stores state and subscribes the handler; no network traffic happens in this
            // method. The requests run later, when the dialog raises DoWork.
            _hostName = hostName;
            _port = port;
            _useProxy = useProxy;
            _equipmentType = type;
            _datEquipmentInfo = equipmentInfo;
            _defaultGetTarget = defaultGetTarget;
            _editType = edit;

            // Maps the hardware type to the lookup key used later with
            // EquipmentManager.FindEquipmentTypeCollection.
            switch (type)
            {
                case EquipmentHardwareType.Recorder:
                    _equipmentTypeString = "Recorder";
                    break;
                case EquipmentHardwareType.Encoder:
                    _equipmentTypeString = "Encoder";
                    break;
                case EquipmentHardwareType.Camera:
                    _equipmentTypeString = "Camera";
                    break;
                // Any other hardware type throws before the handler is attached, so the dialog
                // never runs work for it.
                default:
                    throw new ArgumentException("EquipmentHardwareType");
            }

            // プロキシの設定を取得
            SystemSettingModel datSystemSetting = null;
            // Proxy host and port come from the stored system settings, not from the caller.
            if (useProxy)
            {
                SystemSetting systemSetting = new SystemSetting();
                // A failed settings read is logged and thrown as IllegalDBDataException, again
                // before the handler is attached.
                if (systemSetting.GetSystemSetting(out datSystemSetting) != DBCommon.CONST_RESULT_SUCCESS)
                {
                    APLog.Print("EquipmentCatalogSetting.GetEquipmentCatalogSetting()", APLog.LogLevel.Error, "設定取得失敗");
                    throw new IllegalDBDataException("Cannot get data from system setting. " +
                            "at EquipmentCatalogSetting.BeginGetEquipmentCatalogSetting()");
                }
                _proxyHostName = datSystemSetting.HttpProxyAddress;
                _proxyPort = datSystemSetting.HttpProxyPortNo;
            }
            // += adds a new subscription on every call, so call this method once per dialog. The
            // dialog field is stored right after.
            workProgressDialog.DoWork += workProgressDialog_DoWork;
            _workProgressDialog = workProgressDialog;
        }

        /// <summary>
        /// 情報取得処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressDialog_DoWork(object sender, DoWorkEventArgs e)
        {
            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace, "workProgressDialog_DoWork");
            // Starts as NG so that any early return reports failure. CheckResult and
            // CheckCatalogName may later lower it, and Authorization or TerminalError replace it.
            _result = ResultType.NG;
            // リトライ回数
            int retryFrequency = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryFrequency");
            // リトライ時の待ち時間
            int retryWaitingTime = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryWaitintTime");
            // The device credentials come from the logged-on user's access level. When nobody is
            // logged on, empty strings are passed instead.
            string ID = "";
            string PW = "";
            if (PermissionController.Instance.LogOnUserInfo != null)
            {
                ID = PermissionController.Instance.LogOnUserInfo.AccessLevelInfo.EquipmentLogId;
                PW = PermissionController.Instance.LogOnUserInfo.AccessLevelInfo.EquipmentLogPass;
            }
            // This single connection serves GetInfo, the Capability request and the three
            // catalogInfo requests for the main device.
            HttpConnection httpConnection = new HttpConnection(_hostName, _port, _proxyHostName, _proxyPort,
                                _useProxy, ID, PW);

            // The previous run's object is cleared under the shared lock, so readers never see
            // data from an earlier run while this one is in progress.
            lock (_syncRoot)
            {
                _equipmentCatalogInfo = null;
            }
            // The loop makes retryFrequency + 1 attempts. Each attempt reports (20 /
            // (retryFrequency + 2)) * (i + 1) percent with integer division. With retryFrequency 3
            // that is 4, 8, 12 and 16. With retryFrequency 19 or more the step is 0.
            GetInfoData getInfoData = null;
            // GetInfoCGIを送信(設定した回数だけリトライあり)
            for (int i = 0; i < (retryFrequency + 1); ++i)
            {
                // 進捗割り合いは GetInfoは10% Capability情報は10%とする
                ReportProgress((20 / (retryFrequency + 2)) * (i + 1));

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // The third argument 0 selects the first request form. Recorders also try the form
                // with 1 when this one does not end the loop.
                getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, _equipmentType, 0);

                // These four results are final answers from the device, so retrying cannot change
                // them. Any other result, such as Fail or CommError, falls through to the next
                // attempt after the wait.
                if (getInfoData.Result == CatalogInfoCallCgiResult.OK ||
                    getInfoData.Result == CatalogInfoCallCgiResult.AccessError ||
                    getInfoData.Result == CatalogInfoCallCgiResult.NotAcceptable ||
                    getInfoData.Result == CatalogInfoCallCgiResult.Authorization)
                {
                    break;
                }

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // レコーダの場合はGetInfoのonam=1も送る
                if (_equipmentType == EquipmentHardwareType.Recorder)
                {
                    // The same break rule applies to the second form. If both forms fail, the loop
                    // waits and then retries both.
                    getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, _equipmentType, 1);

                    if (getInfoData.Result == CatalogInfoCallCgiResult.OK ||
                        getInfoData.Result == CatalogInfoCallCgiResult.AccessError ||
                        getInfoData.Result == CatalogInfoCallCgiResult.NotAcceptable ||
                        getInfoData.Result == CatalogInfoCallCgiResult.Authorization)
                    {
                        break;
                    }
                    // キャンセルの確認
                    if (CheckCancel(ref e))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★キャンセルの為終了");
                        return;
                    }
                }

                // 待ち
                Thread.Sleep(retryWaitingTime);
            }

            // After the loop, getInfoData holds the last attempt's answer, successful or not. It
            // is null only when the loop ran zero times, which happens when retryFrequency is
            // below 0.
            if (getInfoData == null)
            {
                throw new ArgumentNullException("getInfoData");
            }
            // CheckResult turns a failure into a ResultType. For example, three CommError attempts
            // lower Result from NG to NotSupport, and the run ends here.
            if (CheckResult(getInfoData.Result, ref e) == false)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "workProgressDialog_DoWork ★GetInfo取得失敗の為終了");
                return;
            }
            // カタログ名のチェック
            if (CheckCatalogName(getInfoData.Item) == false)
            {
                // 対象機器がカメラでないのでスルーする
                if (_equipmentType != EquipmentHardwareType.Camera)
                {
                    // CheckCatalogName has already set Result to NotSupport or BadVersion.
                    // Recorders and encoders stop here; only cameras go on to the capability path.
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★独立カメラ登録以外の為Capability情報を取得せず終了");
                    return;
                }
                // GetInfoで取得したmodelnameがDG-,WV-で始まらない場合スルーする
                if (!getInfoData.Item.DispCatalogName.StartsWith("DG-") &&
                    !getInfoData.Item.DispCatalogName.StartsWith("WV-") && // CV-N1用
                    !getInfoData.Item.DispCatalogName.StartsWith("BB-")) // SD追加開発
                {
                    // Only display names with one of the three listed prefixes continue. Others
                    // end with the Result that CheckCatalogName set.
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★DG,WV品番でない為Capability情報を取得せず終了");
                    return;
                }
                // キャリブレーション情報がコレクションにあるか確認
                if (CapabilityInfoCommon.ExistCapabilityInfo(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                {
                    // コンバート済データからカメラ判定
                    if (!CapabilityInfoCommon.CheckCamera(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        // Capability data for this name and version is already stored, so the
                        // three checks read the stored data without contacting the camera again.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                        return;
                    }
                    // コンバート済データから信頼性検査
                    if (!CapabilityInfoCommon.CheckDefaultPanTiltType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        // Each failed check ends the run with Result still at the value
                        // CheckCatalogName chose.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                        return;
                    }
                    if (!CapabilityInfoCommon.CheckDefaultCompressType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                        return;
                    }
                }
                else
                {
                    // Capabilityを送信
                    CapabilityInfoItem capabilityItem = CapabilityCgiSender.Send(httpConnection);
                    // No stored data exists for this model, so it is requested from the camera
                    // over the main connection. Any result other than Succeed ends the run.
                    if (capabilityItem.Result != CapabilityCgiResult.Succeed)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報取得失敗の為終了");
                        return;
                    }
                    // Capabilityの信頼性検査
                    if (!CapabilityInfoCommon.CheckCamera(capabilityItem.ConvertedData))
                    {
                        // The freshly received data must pass the same three checks as stored
                        // data. AddTemp below stores it only after all three pass.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                        return;
                    }
                    if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityItem.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                        return;
                    }
                    if (!CapabilityInfoCommon.CheckDefaultCompressType(capabilityItem.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                            "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                        return;
                    }

                    // キャリブレーション情報の更新
                    CapabilityInfoManager.Instance.AddTemp(getInfoData.Item.DispCatalogName, getInfoData.Item.Version, capabilityItem.Data);

                }

                // VersionチェックでCapabilityCameraとしてEquipmentManagerに登録があるか確認
                getInfoData.Item.CatalogName = "IND_CAPABILITY_CAMERA";
            }

            // On the camera path, CatalogName has just been replaced with "IND_CAPABILITY_CAMERA",
            // so the lookup below finds that generic type instead of a model-specific one.
            // Progress jumps to 20 whichever attempt the GetInfo loop stopped on.
            ReportProgress(20);

            // 対象機器のComponent生成
            // EquipmentManagerから対象機器Componentを取得
            Collection<EquipmentType> equipInfos = EquipmentManager.Instance.FindEquipmentTypeCollection(_equipmentTypeString);

            // The first equipment type of this hardware kind whose CatalogName matches and which
            // offers a "CatalogInfo" command supplies the object used for the next three requests.
            ICatalogInfo catalogInfo = null;
            for (int i = 0; i < equipInfos.Count; ++i)
            {
                if (equipInfos[i].CatalogName == getInfoData.Item.CatalogName &&
                    equipInfos[i].ContainsTypeCommandName("CatalogInfo"))
                {
                    catalogInfo = (ICatalogInfo)equipInfos[i].NewTypeCommand("CatalogInfo");
                    break;
                }
            }

            // 共通処理の為IND_CAPABILITY_NVRやIND_CAPABILITY_RECORDERを生成できない
            if (catalogInfo == null)
            {
                // No matching type was found. NotSupport is assigned directly here, so it replaces
                // even a BadVersion set earlier.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "workProgressDialog_DoWork ★CatalogInfoComponent生成できない為終了");
                _result = ResultType.NotSupport;
                return;
            }


            // HdrInfoCGIのGET(設定した回数だけリトライあり)
            HdrInfoData hdrInfo = null;
            // Unlike GetInfo, every non-OK answer is retried here. Progress reads 20 + (20 /
            // (retryFrequency + 2)) * (i + 1); with retryFrequency 3 that gives 24 up to 36.
            for (int i = 0; i < (retryFrequency + 1); ++i)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "HdrInfo ループ:" + i);

                // 進捗割り合いは HdrInfoは10% Capability情報は20%とする
                ReportProgress(20 + (20 / (retryFrequency + 2)) * (i + 1));

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // Both the display name and the possibly rewritten catalog name are passed, so a
                // capability camera is queried under "IND_CAPABILITY_CAMERA".
                hdrInfo = catalogInfo.GetHdrInfo(httpConnection,
                    getInfoData.Item.DispCatalogName, getInfoData.Item.CatalogName);

                if (hdrInfo.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // 待ち
                Thread.Sleep(retryWaitingTime);
            }

            // As with GetInfo, hdrInfo is null only when the loop ran zero times.
            if (hdrInfo == null)
            {
                throw new ArgumentNullException("hdrInfo");
            }
            // The last attempt's result goes through the same mapping as GetInfo.
            if (CheckResult(hdrInfo.Result, ref e) == false)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "workProgressDialog_DoWork ★HdrInfo取得失敗の為終了");
                return;
            }

            ReportProgress(40);

            // SummerInfoCGIのGET(設定した回数だけリトライあり)
            SummerInfoData summerInfo = null;
            // The step is 10 / (retryFrequency + 2). With retryFrequency 3 that is 2, giving 42,
            // 44, 46 and 48. With 9 or more it is 0.
            for (int i = 0; i < (retryFrequency + 1); ++i)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "SummerInfo ループ:" + i);

                // 進捗割り合いは SummerInfoは10%とする
                ReportProgress(40 + (10 / (retryFrequency + 2)) * (i + 1));

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // Uses the same connection and catalogInfo object as HdrInfo, and retries only
                // until OK.
                summerInfo = catalogInfo.GetSummerInfo(httpConnection);
                if (summerInfo.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // 待ち
                Thread.Sleep(retryWaitingTime);
            }

            // Null only when the loop ran zero times.
            if (summerInfo == null)
            {
                throw new ArgumentNullException("summerInfo");
            }
            if (CheckResult(summerInfo.Result, ref e) == false)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "workProgressDialog_DoWork ★サマータイム情報取得失敗の為終了");
                return;
            }


            // Progress is fixed at 50 before TerminalInfo, whatever attempt SummerInfo stopped on.
            ReportProgress(50);

            // TerminalInfoCGIのGET(設定した回数だけリトライあり)
            TerminalInfoData terminalInfo = null;
            // Same retry and progress pattern as SummerInfo, starting from 50. With retryFrequency
            // 3 it reports 52 up to 58.
            for (int i = 0; i < (retryFrequency + 1); ++i)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "terminalInfo ループ:" + i);

                // 進捗割り合いは TerminalInfoは10%とする
                ReportProgress(50 + (10 / (retryFrequency + 2)) * (i + 1));

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // The third catalogInfo request, sent over the same connection.
                terminalInfo = catalogInfo.GetTerminalInfo(httpConnection);
                if (terminalInfo.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }

                // キャンセルの確認
                if (CheckCancel(ref e))
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    return;
                }

                // 待ち
                Thread.Sleep(retryWaitingTime);
            }

            // Null only when the loop ran zero times.
            if (terminalInfo == null)
            {
                throw new ArgumentNullException("terminalInfo");
            }
            if (CheckResult(terminalInfo.Result, ref e) == false)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "workProgressDialog_DoWork ★端子アラーム情報取得失敗の為終了");
                return;
            }

            // From here on, failures in the camera scans no longer end the run. They only adjust
            // individual HdrInfo items.
            ReportProgress(60);

            // レコーダーの場合更にカメラCapabilityを取得//
            if (_equipmentType == EquipmentHardwareType.Recorder)
            {
                // Recorder-only step. Add mode walks every camera in HdrInfo. Update mode does so
                // only when the stored model's display name matches the device's GetInfo display
                // name. Encoders and cameras go straight to the final check.
                if (_editType == EditType.AddType)
                {
                    // i counts items for progress, reported as 60 + (30 / (Count + 2)) * (i + 1).
                    // With 4 items the step is 5, giving 65, 70, 75 and 80. With 29 or more items
                    // the step is 0.
                    int i = 0;
                    // HdrInfoから抜けたカメラ情報に対してGetInfoとCapabilityを取得
                    foreach (HdrInfoItem hdrInfoItem in hdrInfo.Items)
                    {
                        // キャンセルの確認
                        if (CheckCancel(ref e))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                "workProgressDialog_DoWork ★キャンセルの為終了");
                            return;
                        }
                        // CAPABILITY CAMERAの取得作業
                        // 進捗割り合いは Capability情報のみ20%とする
                        ReportProgress(60 + (30 / (hdrInfo.Items.Count + 2)) * (i + 1));
                        ++i;
                        // Only items the recorder reports as "other", and whose display name has a
                        // listed prefix, are considered. Their CatalogName is changed in place.
                        // hdrInfo.Items go into EquipmentCatalogInfo, so the changed name is what
                        // callers see.
                        if (hdrInfoItem.CatalogName.Equals("other"))
                        {
                            if (hdrInfoItem.DispCatalogName.StartsWith("DG-") ||
                                hdrInfoItem.DispCatalogName.StartsWith("WV-") || // CV-N1用
                                hdrInfoItem.DispCatalogName.StartsWith("BB-") || // SD追加開発
                                hdrInfoItem.DispCatalogName.StartsWith("**-") || // ネットワークカメラ
                                hdrInfoItem.DispCatalogName.StartsWith("i-PRO") // i-Pro用
                                )
                            {
                                // 独立カメラと扱い
                                hdrInfoItem.CatalogName = "CAPABILITY_CAMERA";
                                // レコーダー下のカメラはレコーダーのみ取得の場合のみ
                                // カメラの場合はレコーダー下のレコーダーだけにしているので処理しない
                                if (_defaultGetTarget == GetTarget.Camera)
                                {
                                    // Capabilityを送信
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                        "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                    // ホスト名、ポート、Userid,Passwordを指定
                                    HttpConnection httpConnectionCa = new HttpConnection(hdrInfoItem.IPAddress,
                                        hdrInfoItem.Port, null, 0, false,
                                        hdrInfoItem.UserId, hdrInfoItem.Password);
                                    // キャリブレーション情報がコレクションにあるか確認
                                    if (CapabilityInfoCommon.ExistCapabilityInfo(hdrInfoItem.DispCatalogName))
                                    {
                                        // カメラでない場合この段階で独立カメラにしない
                                        if (!CapabilityInfoCommon.CheckCamera(hdrInfoItem.DispCatalogName,
                                            hdrInfoItem.Version))
                                        {
                                            // ExistCapabilityInfo is given only the display name
                                            // here, while CheckCamera also takes the version. If
                                            // the stored data says the model is not a camera, the
                                            // item goes back to "other".
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                                "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                            hdrInfoItem.CatalogName = "other";
                                        }
                                    }
                                    else
                                    {
                                        // The request goes directly to the camera's address, port
                                        // and credentials from its HdrInfo item, without the
                                        // proxy.
                                        CapabilityInfoItem capabilityItem = CapabilityCgiSender.Send(httpConnectionCa);
                                        // If the request fails, the item keeps
                                        // "CAPABILITY_CAMERA", nothing is stored, and the loop
                                        // moves on to the next item.
                                        if (capabilityItem.Result == CapabilityCgiResult.Succeed)
                                        {
                                            // Capabilityの信頼性検査
                                            // カメラでない場合この段階で独立カメラにしない
                                            if (!CapabilityInfoCommon.CheckCamera(capabilityItem.ConvertedData))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                                    "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                // A reply showing the device is not a camera returns
                                                // the item to "other".
                                                hdrInfoItem.CatalogName = "other";
                                            }
                                            else
                                            {
                                                // Data passing both format checks is stored with
                                                // AddTemp. Failing either check leaves the name as
                                                // "CAPABILITY_CAMERA" with no stored data.
                                                if (CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityItem.ConvertedData)
                                                    && CapabilityInfoCommon.CheckDefaultCompressType(capabilityItem.ConvertedData))
                                                {
                                                    // レコーダー下に関してはここで登録
                                                    CapabilityInfoManager.Instance.AddTemp(hdrInfoItem.DispCatalogName,
                                                        hdrInfoItem.Version, capabilityItem.Data);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // カメラの登録の場合
                else if (_datEquipmentInfo.DispCatalogName.Equals(getInfoData.Item.DispCatalogName))
                {
                    // Update mode uses the same per-item progress steps and prefix rule as add
                    // mode.
                    int i = 0;
                    // HdrInfoから抜けたカメラ情報に対してGetInfoとCapabilityを取得
                    foreach (HdrInfoItem hdrInfoItem in hdrInfo.Items)
                    {
                        // キャンセルの確認
                        if (CheckCancel(ref e))
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                "workProgressDialog_DoWork ★キャンセルの為終了");
                            return;
                        }
                        // CAPABILITY CAMERAの取得作業
                        // 進捗割り合いは Capability情報のみ20%とする
                        ReportProgress(60 + (30 / (hdrInfo.Items.Count + 2)) * (i + 1));
                        ++i;
                        if (hdrInfoItem.CatalogName.Equals("other"))
                        {
                            if (hdrInfoItem.DispCatalogName.StartsWith("DG-") ||
                                hdrInfoItem.DispCatalogName.StartsWith("WV-") || // CV-N1用
                                hdrInfoItem.DispCatalogName.StartsWith("BB-") || // SD追加開発
                                hdrInfoItem.DispCatalogName.StartsWith("**-") || // ネットワークカメラ
                                hdrInfoItem.DispCatalogName.StartsWith("i-PRO") // i-Pro用
                                )
                            {
                                // 独立カメラと扱い
                                hdrInfoItem.CatalogName = "CAPABILITY_CAMERA";
                                // A camera already registered on this channel, with the same IP
                                // address and display name, is handled by its stored GetTarget.
                                // Any other camera falls back to _defaultGetTarget, as in add
                                // mode. A registered match whose GetTarget is not 2 gets no
                                // capability request.
                                if (_datEquipmentInfo.CameraList.ContainsKey((int)hdrInfoItem.Channel) &&
                                    _datEquipmentInfo.CameraList[(int)hdrInfoItem.Channel].IPAddress.Equals(hdrInfoItem.IPAddress) &&
                                    _datEquipmentInfo.CameraList[(int)hdrInfoItem.Channel].DispCatalogName.Equals(hdrInfoItem.DispCatalogName))
                                {
                                    // カメラ登録画面でレコーダー下カメラ選択の場合
                                    if (_datEquipmentInfo.CameraList[(int)hdrInfoItem.Channel].GetTarget == 2)
                                    {
                                        // Capabilityを送信
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                            "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                        // ホスト名、ポート、Userid,Passwordを指定
                                        HttpConnection httpConnectionCa = new HttpConnection(hdrInfoItem.IPAddress,
                                            hdrInfoItem.Port, null, 0, false,
                                            hdrInfoItem.UserId, hdrInfoItem.Password);
                                        // キャリブレーション情報がコレクションにあるか確認
                                        if (CapabilityInfoCommon.ExistCapabilityInfo(hdrInfoItem.DispCatalogName))
                                        {
                                            // Same stored-data check as add mode: a non-camera
                                            // model returns to "other".
                                            if (!CapabilityInfoCommon.CheckCamera(hdrInfoItem.DispCatalogName,
                                                hdrInfoItem.Version))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                                    "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                hdrInfoItem.CatalogName = "other";
                                            }
                                        }
                                        else
                                        {
                                            // Same request-and-check sequence as add mode, over a
                                            // direct connection to the camera.
                                            CapabilityInfoItem capabilityItem = CapabilityCgiSender.Send(httpConnectionCa); if (capabilityItem.Result == CapabilityCgiResult.Succeed)
                                            {
                                                // Capabilityの信頼性検査
                                                // カメラでない場合この段階で独立カメラにしない
                                                if (!CapabilityInfoCommon.CheckCamera(capabilityItem.ConvertedData))
                                                {
                                                    // A reply showing the device is not a camera returns
                                                    // the item to "other".
                                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                                        "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                    hdrInfoItem.CatalogName = "other";
                                                }
                                                else
                                                {
                                                    // Stored only when both format checks pass, as in
                                                    // add mode.
                                                    if (CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityItem.ConvertedData)
                                                        && CapabilityInfoCommon.CheckDefaultCompressType(capabilityItem.ConvertedData))
                                                    {
                                                        // レコーダー下に関してはここで登録
                                                        CapabilityInfoManager.Instance.AddTemp(hdrInfoItem.DispCatalogName,
                                                            hdrInfoItem.Version, capabilityItem.Data);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                                else if (_defaultGetTarget == GetTarget.Camera)
                                {
                                    // Capabilityを送信
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                        "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                    // ホスト名、ポート、Userid,Passwordを指定
                                    HttpConnection httpConnectionCa = new HttpConnection(hdrInfoItem.IPAddress,
                                        hdrInfoItem.Port, null, 0, false,
                                        hdrInfoItem.UserId, hdrInfoItem.Password);
                                    // キャリブレーション情報がコレクションにあるか確認
                                    if (CapabilityInfoCommon.ExistCapabilityInfo(hdrInfoItem.DispCatalogName))
                                    {
                                        // カメラでない場合この段階で独立カメラにしない
                                        if (!CapabilityInfoCommon.CheckCamera(hdrInfoItem.DispCatalogName,
                                            hdrInfoItem.Version))
                                        {
                                            // The fallback for unregistered or changed cameras
                                            // repeats the add-mode logic exactly.
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                                "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                            hdrInfoItem.CatalogName = "other";
                                        }
                                    }
                                    else
                                    {
                                        CapabilityInfoItem capabilityItem = CapabilityCgiSender.Send(httpConnectionCa);
                                        // A failed request leaves the item as "CAPABILITY_CAMERA"
                                        // without stored data.
                                        if (capabilityItem.Result == CapabilityCgiResult.Succeed)
                                        {
                                            // Capabilityの信頼性検査
                                            // カメラでない場合この段階で独立カメラにしない
                                            if (!CapabilityInfoCommon.CheckCamera(capabilityItem.ConvertedData))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                                                    "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                hdrInfoItem.CatalogName = "other";
                                            }
                                            else
                                            {
                                                // Both format checks must pass before AddTemp stores
                                                // the data.
                                                if (CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityItem.ConvertedData)
                                                    && CapabilityInfoCommon.CheckDefaultCompressType(capabilityItem.ConvertedData))
                                                {
                                                    // レコーダー下に関してはここで登録
                                                    CapabilityInfoManager.Instance.AddTemp(hdrInfoItem.DispCatalogName,
                                                        hdrInfoItem.Version, capabilityItem.Data);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // キャンセルの確認
            if (CheckCancel(ref e))
            {
                // Final cancellation check. Cancelling here still discards everything fetched, and
                // EquipmentCatalogInfo stays null.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace,
                    "workProgressDialog_DoWork ★キャンセルの為終了");
                return;
            }

            // The four results are combined only now, so any earlier return leaves
            // EquipmentCatalogInfo null.
            ReportProgress(90);
            // 4種類の情報をEquipmentCatalogInfoにセット
            _equipmentCatalogInfo = new EquipmentCatalogInfo(getInfoData.Item, hdrInfo.Items, summerInfo.Item, terminalInfo.Items);
            ReportProgress(100);
            // Ok is assigned only after the catalog object exists, so a Result of Ok always comes
            // with a non-null EquipmentCatalogInfo.
            _result = ResultType.Ok;
        }

        /// <summary>
        /// EquipmentCatalogInfo生成後に取得できる
        /// 対象機器情報オブジェクト
        /// </summary>
        public EquipmentCatalogInfo EquipmentCatalogInfo
        {
            get
            {
                // This lock pairs with the reset at the start of DoWork.
                lock (_syncRoot)
                {
                    return _equipmentCatalogInfo;
                }
            }
        }

        /// <summary>
        /// 各設定の結果
        /// </summary>
        public ResultType Result
        {
            get
            {
                // Read without the lock. The value is only final once the dialog's work has
                // finished.
                return _result;
            }
        }

        #region プライベートメソッド

        /// <summary>
        /// キャンセルの確認
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CheckCancel(ref DoWorkEventArgs e)
        {
            // A pending cancel marks the DoWork arguments as cancelled. Every caller then returns
            // at once without changing Result.
            if (_workProgressDialog.CancellationPending)
            {
                e.Cancel = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 結果情報によるResultTypeの設定
        /// </summary>
        /// <param name="result">GetInfo/HdrInfo/SummerInfo/TerminalInfoのいずれかの結果</param>
        /// <param name="e"></param>
        /// <returns>成功:true 失敗:false</returns>
        private bool CheckResult(CatalogInfoCallCgiResult result, ref DoWorkEventArgs e)
        {
            // Keeps the lower ResultType, except Authorization and TerminalError, which overwrite
            // it. For example, NG (3) with CommError becomes NotSupport (2); BadVersion (1) with
            // Fail stays BadVersion; BadVersion with Authorization becomes Unauthorized.
            switch (result)
            {
                // Only OK returns true, and Result is left untouched.
                case CatalogInfoCallCgiResult.OK:
                    return true;
                // Fail and AccessError can only bring Result down to NG. A lower value already set
                // is kept.
                case CatalogInfoCallCgiResult.Fail:
                    if (_result > ResultType.NG)
                    {
                        _result = ResultType.NG;
                    }
                    return false;
                case CatalogInfoCallCgiResult.AccessError:
                    if (_result > ResultType.NG)
                    {
                        _result = ResultType.NG;
                    }
                    return false;
                // CommError, NotAcceptable and XmlParserError all lower Result to NotSupport,
                // unless it is already lower.
                case CatalogInfoCallCgiResult.CommError:
                    if (_result > ResultType.NotSupport)
                    {
                        _result = ResultType.NotSupport;
                    }
                    return false;
                case CatalogInfoCallCgiResult.NotAcceptable:
                    if (_result > ResultType.NotSupport)
                    {
                        _result = ResultType.NotSupport;
                    }
                    return false;
                case CatalogInfoCallCgiResult.XmlParserError:
                    if (_result > ResultType.NotSupport)
                    {
                        _result = ResultType.NotSupport;
                    }
                    return false;
                // Unconditional assignment, so Unauthorized replaces even BadVersion or
                // NotSupport.
                case CatalogInfoCallCgiResult.Authorization:
                    _result = ResultType.Unauthorized;
                    return false;
                case CatalogInfoCallCgiResult.TerminalError:
                    _result = ResultType.TerminalError;
                    return false;
                // Any result not listed above is treated like Fail.
                default:
                    if (_result > ResultType.NG)
                    {
                        _result = ResultType.NG;
                    }
                    return false;
            }
        }

        /// <summary>
        /// getInfo項目からカタログ名を取得しバージョン確認
        /// </summary>
        /// <param name="item"></param>
        /// <returns>OK:true NG:false</returns>
        private bool CheckCatalogName(GetInfoItem item)
        {
            // kaなしの品番か取得失敗しているかのケース(除外対象) 
            if (item.CatalogName == null)
            {
                // A null catalog name lowers Result to NotSupport. The camera path in DoWork may
                // still continue after this false return.
                if (_result > ResultType.NotSupport)
                {
                    _result = ResultType.NotSupport;
                }
                return false;
            }

            try
            {
                // Only the exception matters here; the returned type is discarded. An
                // ArgumentException from the lookup counts as BadVersion.
                EquipmentManager.Instance.GetEquipmentType(item.CatalogName, item.Version);
                return true;
            }
            catch (ArgumentException)
            {
                // BadVersion (1) ranks below NotSupport and NG, so it replaces either of them.
                if (_result > ResultType.BadVersion)
                {
                    _result = ResultType.BadVersion;
                }

                return false;
            }
        }

        /// <summary>
        /// 進捗の報告
        /// </summary>
        /// <param name="percent"></param>
        private void ReportProgress(int percent)
        {
            // Each report is also logged at trace level, then passed to the dialog with no user
            // state.
            APLog.Print("EquipmentCatalogSetting.ReportProgress()", APLog.LogLevel.Trace, "進捗:" + percent);
            _workProgressDialog.ReportProgress(percent, null);
        }

        #endregion プライベートメソッド
    }
}
