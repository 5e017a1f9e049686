/*
 * Abstract base for device components implementing IEquipment. It holds a device's identity,
 * connection settings, health-check status, overall frame rate and a per-device command cache. A
 * device is either standalone, with child ID 0, or one of a recorder's devices, which shares the
 * recorder's equipment ID and is told apart by its child ID and kind. One of the two Load
 * overloads is called first, and the child overload also reads the parent's proxy flag and the
 * system proxy address. AfterLogOn then stores the frame rate and, for standalone devices only,
 * copies device credentials from the logged-on user's access level. Host name and HTTP port are
 * not assigned in this class. QueryCommand answers NotImplemented before Load, while GetInfo needs
 * Load to have run.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器コンポーネントの基底クラスです。
    /// 独立した機器（カメラ・エンコーダ）はこのクラスを、レコーダは<see cref="ExistingRecorder"/>を継承します。
    /// </summary>
    public abstract class IndependEquipment : IEquipment
    {
        #region フィールド

        /// <summary>機器ID（レコーダ配下の機器は親機器のID）</summary>
        protected int _equipmentId;

        /// <summary>レコーダ配下の機器のID（独立した機器は0）</summary>
        protected int _childId;

        /// <summary>レコーダ配下の機器の種別（"Camera"/"Encoder"、独立した機器はnull）</summary>
        protected string _childKind;

        /// <summary>機器種別情報</summary>
        protected EquipmentType _equipmentType;

        /// <summary>バージョン</summary>
        protected string _version;

        /// <summary>ホスト名(IPアドレス)</summary>
        protected string _hostName = string.Empty;

        /// <summary>HTTPポート番号</summary>
        protected int _httpPort;

        /// <summary>ログインユーザー名</summary>
        protected string _userName = string.Empty;

        /// <summary>ログインパスワード</summary>
        protected string _password = string.Empty;

        /// <summary>プロキシ設定(true:使用する)</summary>
        protected bool _proxySetting;

        /// <summary>プロキシサーバ名</summary>
        protected string _proxyName = string.Empty;

        /// <summary>プロキシポート番号</summary>
        protected int _proxyPort;

        /// <summary>ヘルスチェック結果</summary>
        protected HealthCheckStatus _healthCheckStatus = HealthCheckStatus.OK;

        /// <summary>全体FPS値</summary>
        protected int _allFrameRate;

        /// <summary>生成済みコマンドの情報（コマンド名毎）</summary>
        private Dictionary<string, CommandInfo> _commandInfo = new Dictionary<string, CommandInfo>();

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器IDを取得します。
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
        }

        /// <summary>
        /// レコーダ配下の機器のIDを取得します。
        /// </summary>
        public int ChildId
        {
            get { return _childId; }
        }

        /// <summary>
        /// ホスト名を取得します。
        /// </summary>
        public string HostName
        {
            get { return _hostName; }
        }

        /// <summary>
        /// HTTPポート番号を取得します。
        /// </summary>
        public int HttpPort
        {
            get { return _httpPort; }
        }

        /// <summary>
        /// ログインユーザー名を取得します。
        /// </summary>
        public string UserName
        {
            get { return _userName; }
        }

        /// <summary>
        /// ログインパスワードを取得します。
        /// </summary>
        public string Password
        {
            get { return _password; }
        }

        /// <summary>
        /// プロキシ設定を取得します。
        /// </summary>
        public bool ProxySetting
        {
            get { return _proxySetting; }
        }

        /// <summary>
        /// プロキシサーバ名を取得します。
        /// </summary>
        public string ProxyName
        {
            get { return _proxyName; }
        }

        /// <summary>
        /// プロキシポート番号を取得します。
        /// </summary>
        public int ProxyPort
        {
            get { return _proxyPort; }
        }

        /// <summary>
        /// ヘルスチェック結果を取得または設定します。
        /// </summary>
        public virtual HealthCheckStatus HealthCheckResult
        {
            get { return _healthCheckStatus; }
            set { _healthCheckStatus = value; }
        }

        /// <summary>
        /// 全体FPS値を取得します。
        /// </summary>
        public int AllFrameRate
        {
            get { return _allFrameRate; }
        }

        /// <summary>
        /// 生成済みコマンドの情報（コマンド名毎）を取得します。
        /// </summary>
        public Dictionary<string, CommandInfo> CommandInfo
        {
            // Returns the cache object itself, not a copy; QueryCommand locks and fills this same
            // dictionary.
            get { return _commandInfo; }
        }

        #endregion

        #region IEquipment メンバ

        /// <summary>
        /// インスタンスの初期化を処理します。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">バージョン</param>
        public virtual void Load(int id, EquipmentType equipmentType, string version)
        {
            APLog.Print("Equipments", APLog.LogLevel.Debug, "IndependEquipment.Load() id=" + id);
            // This overload leaves the child ID at its default 0, which marks the device as
            // standalone for AfterLogOn, and it does not touch the proxy fields.
            _equipmentId = id;
            _equipmentType = equipmentType;
            _version = version;
        }

        /// <summary>
        /// レコーダ配下の機器としてインスタンスの初期化を処理します。
        /// プロキシ設定は親機器の設定を使用します。
        /// </summary>
        /// <param name="parentId">親機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">バージョン</param>
        /// <param name="kind">機器の種別（"Camera"/"Encoder"）</param>
        /// <param name="childId">配下の機器のID</param>
        public virtual void Load(int parentId, EquipmentType equipmentType, string version, string kind, int childId)
        {
            APLog.Print("Equipments", APLog.LogLevel.Debug, "IndependEquipment.Load() parentId=" + parentId + ", " + kind + "=" + childId);
            // The parent recorder's ID becomes this device's equipment ID, so the pair of
            // equipment ID and child ID identifies the device: recorder 5 with camera 3 gives 5
            // and 3.
            _equipmentId = parentId;
            _equipmentType = equipmentType;
            _version = version;
            _childKind = kind;
            _childId = childId;

            // 親機器のプロキシ設定を読み込む
            EquipmentModel equipmentModel;
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            // Reads the parent recorder's record from the database; its UseHttpFlag decides
            // whether this device goes through the proxy.
            equipmentInfo.GetEquipmentInfo(parentId, out equipmentModel);
            _proxySetting = equipmentModel.UseHttpFlag;
            // When the flag is off, the proxy name and port keep their earlier values, which are
            // empty and 0 unless set before.
            if (_proxySetting)
            {
                SystemSettingModel systemSettingModel;
                SystemSetting systemSetting = new SystemSetting();
                systemSetting.GetSystemSetting(out systemSettingModel);
                _proxyName = systemSettingModel.HttpProxyAddress;
                // A null address in the system settings is turned into an empty string.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                }
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }
        }

        /// <summary>
        /// ログオン後に呼び出される処理です。
        /// 独立した機器へのログインにはログオンユーザーの機器アクセスレベルのIDとパスワードを使用します。
        /// </summary>
        /// <param name="allFrameRate">全体FPS値</param>
        public virtual void AfterLogOn(int allFrameRate)
        {
            _allFrameRate = allFrameRate;

            // レコーダ配下の機器はカメラ毎のIDとパスワードをLoadで読み込み済み
            if (_childId == 0)
            {
                AccessLevelInfo accessLevelInfo = PermissionController.Instance.LogOnUserInfo.AccessLevelInfo;
                _userName = accessLevelInfo.EquipmentLogId;
                _password = accessLevelInfo.EquipmentLogPass;
            }
        }

        /// <summary>
        /// 映像表示用ActiveXコントロールを生成します。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">コントロール種別</param>
        /// <returns>映像表示用ActiveXコントロール</returns>
        public abstract IVideoActiveX NewVideoActiveX(int cameraId, string type);

        /// <summary>
        /// コマンドを問い合わせます。
        /// 機器情報XMLに登録されたコマンドは機器毎に一度だけ生成し、以後は同じコマンドを返します。
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <param name="queryParameter">クエリーパラメータ</param>
        /// <returns>コマンド情報（未登録のコマンドはNotImplemented）</returns>
        public CommandInfo QueryCommand(string name, IQueryParameter queryParameter)
        {
            // Locking the dictionary makes lookup and insertion one step, so two threads asking
            // for the same new name get the same command object.
            lock (_commandInfo)
            {
                CommandInfo commandInfo;
                // A cached entry is returned as first stored, including the query parameter given
                // then: QueryCommand("X", p1) followed by QueryCommand("X", p2) returns the entry
                // holding p1.
                if (_commandInfo.TryGetValue(name, out commandInfo))
                {
                    return commandInfo;
                }

                // Before Load, or for a name the device type does not list, a fresh NotImplemented
                // result is returned and nothing is cached, so the same name can succeed later.
                if (_equipmentType == null || !_equipmentType.ContainsCommandName(name))
                {
                    return new CommandInfo(CommandStatus.NotImplemented, null, null);
                }

                // The command is created with this device passed in, once per name per device.
                ICommand command = _equipmentType.NewCommand(name, this);
                commandInfo = new CommandInfo(CommandStatus.Ok, command, queryParameter);
                // The entry is added only after NewCommand returns, so a factory that throws
                // leaves nothing in the cache.
                _commandInfo.Add(name, commandInfo);
                return commandInfo;
            }
        }

        /// <summary>
        /// 機器情報XMLの情報を取得します。
        /// </summary>
        /// <param name="name">情報名</param>
        /// <param name="additionalInfo">拡張情報（未使用）</param>
        /// <returns>情報（登録されていない場合はnull）</returns>
        public string GetInfo(string name, object additionalInfo)
        {
            string value;
            // The found flag is ignored and whatever TryGetInfo leaves in value is returned.
            // Unlike QueryCommand there is no null check on _equipmentType, so Load must come
            // first.
            _equipmentType.TryGetInfo(name, out value);
            return value;
        }

        #endregion
    }
}
