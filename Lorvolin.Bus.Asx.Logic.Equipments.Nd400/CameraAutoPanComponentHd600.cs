/*
 * Sends pan, track, preset-sequence, sort, patrol and stop requests for one channel of the
 * equipment, either to a camera's own command or as a CGI post to the equipment. The constructor
 * loads the equipment's camera list once. Every channel method except PatrolExtend first asks
 * CheckDirectCamera whether a camera on that channel has GetTarget 2; if so, it forwards the same
 * call to the command registered for that camera under "CameraAutoPan" and returns. Otherwise the
 * channel number is formatted as the single parameter and posted under a per-operation CGI name,
 * together with the equipment's host, credentials, proxy settings, health-check result and UID.
 * PatrolExtend always takes the CGI path.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// カメラ制御部品（AP-HD600用）
    /// </summary>
    public class CameraAutoPanComponentHd600 : ICameraAutoPan, ICommand
    {

        #region フィールド
        /// <summary>
        /// Command name that CheckDirectCamera passes to EquipmentManager together with a camera ID
        /// to look up that camera's own auto-pan command.
        /// </summary>
        private const string COMMAND_NAME = "CameraAutoPan";
        /// <summary>
        /// Equipment this component acts for, cast once in the constructor. Each CGI post reads its
        /// host, port, credential and proxy properties at call time rather than copying them here.
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>カメラモデルリスト</summary>
		private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        /// <param name="equipment">機器情報</param>
        public CameraAutoPanComponentHd600(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.CameraAutoPanComponentHd600()");
            // The cast throws InvalidCastException when the equipment is not an Nd400Component, so
            // this component can only be built for that equipment type.
            _equipment = (Nd400Component)equipment;

            // The camera list is read once for this equipment ID and assigned to _cameraModels
            // through the out parameter, replacing the empty collection from the field
            // initializer. CheckDirectCamera only ever sees this snapshot.
            Camera camera = new Camera();
            camera.GetCameraList(_equipment.EquipmentId, out _cameraModels);
        }
        #endregion


        #region ICameraAutoPan メンバ
        /// <summary>AutoPan処理を行います</summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">カメラ情報</param>
        public virtual void AutoPan(int chNo, IVideoActiveX activeX)
        {
            // Each channel method follows the same two-way routing: it uses a direct camera
            // command when CheckDirectCamera matches the channel, and a CGI post through the
            // equipment otherwise.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.AutoPan()");

            ICommand directCommand;
            //カメラ直接制御チェック
            if (CheckDirectCamera(chNo, out directCommand))
            {
                //カメラ直接制御
                if (directCommand != null)
                {
                    // The direct command is used through ICameraAutoPan, so the same operation is
                    // forwarded with the unchanged channel number and video control.
                    ICameraAutoPan cmd = directCommand as ICameraAutoPan;
                    cmd.AutoPan(chNo, activeX);
                }
                // Returning here even when directCommand is null means a channel that has a direct
                // camera never falls back to the CGI path.
                return;
            }

            // The channel number is the only CGI parameter; for example, chNo 3 becomes the string
            // "3".
            string[] parameters = new string[1];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            //スイッチ経由制御
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "AutoPan_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);
        }
        /// <summary>
        /// Same routing as AutoPan: AutoTrack is forwarded on the direct path, and "AutoTrack_Cgi"
        /// is posted with the channel number otherwise.
        /// </summary>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.AutoTrack()");

            ICommand directCommand;
            //カメラ直接制御チェック
            if (CheckDirectCamera(chNo, out directCommand))
            {
                //カメラ直接制御
                if (directCommand != null)
                {
                    ICameraAutoPan cmd = directCommand as ICameraAutoPan;
                    cmd.AutoTrack(chNo, activeX);
                }
                return;
            }

            string[] parameters = new string[1];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            //スイッチ経由制御
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "AutoTrack_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);
        }
        /// <summary>
        /// Same routing as AutoPan: PresetSequence is forwarded on the direct path, and
        /// "PresetSeq_Cgi" is posted with the channel number otherwise.
        /// </summary>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.PresetSequence()");

            ICommand directCommand;
            //カメラ直接制御チェック
            if (CheckDirectCamera(chNo, out directCommand))
            {
                //カメラ直接制御
                if (directCommand != null)
                {
                    ICameraAutoPan cmd = directCommand as ICameraAutoPan;
                    cmd.PresetSequence(chNo, activeX);
                }
                return;
            }

            string[] parameters = new string[1];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            //スイッチ経由制御
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "PresetSeq_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);
        }
        /// <summary>
        /// Same routing as AutoPan: AutoSort is forwarded on the direct path, and "AutoSort_Cgi" is
        /// posted with the channel number otherwise.
        /// </summary>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.AutoSort()");

            ICommand directCommand;
            //カメラ直接制御チェック
            if (CheckDirectCamera(chNo, out directCommand))
            {
                //カメラ直接制御
                if (directCommand != null)
                {
                    ICameraAutoPan cmd = directCommand as ICameraAutoPan;
                    cmd.AutoSort(chNo, activeX);
                }
                return;
            }

            string[] parameters = new string[1];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            //スイッチ経由制御
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "AutoSort_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);
        }
        /// <summary>
        /// Same routing as AutoPan: Patrol is forwarded on the direct path, and "Patrol_Cgi" is
        /// posted with the channel number otherwise.
        /// </summary>
        public virtual void Patrol(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.Patrol()");

            ICommand directCommand;
            //カメラ直接制御チェック
            if (CheckDirectCamera(chNo, out directCommand))
            {
                //カメラ直接制御
                if (directCommand != null)
                {
                    ICameraAutoPan cmd = directCommand as ICameraAutoPan;
                    cmd.Patrol(chNo, activeX);
                }
                return;
            }

            string[] parameters = new string[1];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            //スイッチ経由制御
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "Patrol_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);
        }
        /// <summary>
        /// Unlike the other operations, PatrolExtend has no direct-camera check. It always posts
        /// "PatrolExtend_Cgi" to the equipment, even for a channel whose camera has GetTarget 2.
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponentHd600.PatrolExtend()");

            // The second parameter names the patrol route; for example, chNo 5 with patrolNo 3
            // gives the parameters {"5", "PATROL3"}.
            string[] parameters = new string[2];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            switch (patrolNo)
            {
                case 2:
                    parameters[1] = "PATROL2";
                    break;
                case 3:
                    parameters[1] = "PATROL3";
                    break;
                case 4:
                    parameters[1] = "PATROL4";
                    break;
                // Any patrolNo other than 2, 3 or 4, including 1, leaves parameters[1] null, and
                // the post is still sent with that null entry.
                default:
                    break;
            }
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "PatrolExtend_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);
        }
        /// <summary>
        /// Stops the running operation on the channel. On the direct path the camera command's End
        /// is called; otherwise "AutoPan_End_Cgi" is posted with the channel number.
        /// </summary>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

            ICommand directCommand;
            //カメラ直接制御チェック
            if (CheckDirectCamera(chNo, out directCommand))
            {
                //カメラ直接制御
                if (directCommand != null)
                {
                    ICameraAutoPan cmd = directCommand as ICameraAutoPan;
                    cmd.End(chNo, activeX);
                }
                return;
            }

            string[] parameters = new string[1];
            parameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
            //スイッチ経由制御
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "AutoPan_End_Cgi",
                                                                    _equipment.Uid,
                                                                    parameters);

        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// Scans the camera snapshot for a camera whose ChannelId equals chNo and whose GetTarget
        /// is 2. It returns true with that camera's command from EquipmentManager, or false with
        /// command null when nothing matches, which includes an empty list.
        /// </summary>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool result = false;
            command = null;
            foreach (CameraModel camera in _cameraModels)
            {
                if ((camera.ChannelId == chNo) && (camera.GetTarget == 2))
                {
                    // The lookup uses the camera's ID and COMMAND_NAME. info.Command is taken
                    // without checking CommandStatus, so the result is true whatever the command
                    // holds, and each caller checks it for null before forwarding.
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    command = info.Command;
                    result = true;
                    // Only the first matching camera counts; later cameras on the same channel are
                    // ignored.
                    break;
                }
            }
            return result;
        }

        #endregion

    }
}
