/*
 * Starts and stops automatic camera movements (auto pan, auto track, preset sequence, auto sort,
 * patrol) on channels of an Nd400 equipment. The constructor loads the equipment's camera list
 * once. Each operation first calls CheckDirectCamera. If the channel maps to a camera whose
 * GetTarget is 2, the call goes to that camera's own command object. Otherwise a named CGI request
 * is posted to the equipment, with the channel number as its single argument. PatrolExtend has no
 * CGI path, so it only ever forwards.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;



namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400 {
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand {
        #region 定数

        /// <summary>
        /// Name passed to QueryCommand, so the forwarded command is the camera's own component
        /// registered under this same name, which the callers then cast to ICameraAutoPan.
        /// </summary>
        private const string COMMAND_NAME = "CameraAutoPan";

        #endregion 定数

        #region メンバ変数

        /// <summary>
        /// Set by a hard cast in the constructor, so passing any IEquipment that is not an
        /// Nd400Component throws InvalidCastException there.
        /// </summary>
        private Nd400Component _equipment = null;
        /// <summary>
        /// The initial empty collection is replaced through the out parameter in the constructor,
        /// and nothing in this class reloads it, so CheckDirectCamera only sees cameras known at
        /// construction time.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #endregion メンバ変数

        public CameraAutoPanComponent(IEquipment equipment) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.CameraAutoPanComponent()");
            _equipment = (Nd400Component)equipment;
            Camera camera = new Camera();
            // Keyed by the equipment id, so the list holds the cameras tied to this Nd400 and
            // their channel ids.
            camera.GetCameraList(_equipment.EquipmentId, out _cameraModels);
        }

        #region ICameraAutoPan メンバー

        /// <summary>
        /// オートパンの開始を行います。
        /// </summary>
        public virtual void AutoPan(int chNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.AutoPan()");

            // ダイレクトモード対応
            ICommand directCamera;
            // When a match is found but its command is null, nothing is sent and the method still
            // returns, so there is no CGI fallback in that case.
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    // Throws InvalidCastException if the queried command does not implement
                    // ICameraAutoPan.
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.AutoPan(chNo, activeX);
                }
                return;
            }

            // The channel number is the only CGI argument, for example chNo 3 gives { "3" }.
            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            // Connection details, proxy settings and HealthCheckResult are read from _equipment on
            // every call, so changes made to the equipment after construction apply to the next
            // request.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                    _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                    _equipment.HealthCheckResult, "AutoPan_Cgi", _equipment.Uid, args);
        }

        /// <summary>
        /// オートトラッキングの開始を行います。
        /// </summary>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.AutoTrack()");

            // ダイレクトモード対応
            ICommand directCamera;
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.AutoTrack(chNo, activeX);
                }
                return;
            }

            // Same path as AutoPan, but the request is named "AutoTrack_Cgi".
            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                        _equipment.HealthCheckResult, "AutoTrack_Cgi", _equipment.Uid, args);
        }

        /// <summary>
        /// プリセットシーケンスの開始を行います。
        /// </summary>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.PresetSequence()");

            // ダイレクトモード対応
            ICommand directCamera;
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.PresetSequence(chNo, activeX);
                }
                return;
            }

            // Same path as AutoPan, but the request is named "PresetSeq_Cgi".
            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                        _equipment.HealthCheckResult, "PresetSeq_Cgi", _equipment.Uid, args);
        }

        /// <summary>
        /// オートソートの開始を行います。
        /// </summary>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.AutoSort()");

            // ダイレクトモード対応
            ICommand directCamera;
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.AutoSort(chNo, activeX);
                }
                return;
            }

            // Same path as AutoPan, but the request is named "AutoSort_Cgi".
            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                        _equipment.HealthCheckResult, "AutoSort_Cgi", _equipment.Uid, args);
        }

        /// <summary>
        /// パトロールの開始を行います。
        /// </summary>
        public virtual void Patrol(int chNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.Patrol()");

            // ダイレクトモード対応
            ICommand directCamera;
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.Patrol(chNo, activeX);
                }
                return;
            }

            // Same path as AutoPan, but the request is named "Patrol_Cgi".
            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                        _equipment.HealthCheckResult, "Patrol_Cgi", _equipment.Uid, args);
        }

        /// <summary>
        /// パトロール番号を指定して、パトロールの開始を行います。
        /// </summary>
        public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.PatrolExtend()");

            // ダイレクトモード対応
            ICommand directCamera;
            // patrolNo reaches only the direct camera. For any other channel the call does
            // nothing, since no CGI request is posted here.
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.PatrolExtend(chNo, patrolNo, activeX);
                }
            }
        }

        /// <summary>
        /// パトロール等の終了を行います。
        /// </summary>
        public virtual void End(int chNo, IVideoActiveX activeX) {
            APLog.Print("Nd400", APLog.LogLevel.Information, "CameraAutoPanComponent.End()");

            // ダイレクトモード対応
            ICommand directCamera;
            if (CheckDirectCamera(chNo, out directCamera)) {
                if (directCamera != null) {
                    ICameraAutoPan iCameraAutoPan = (ICameraAutoPan)directCamera;
                    iCameraAutoPan.End(chNo, activeX);
                }
                return;
            }

            // One end request, "AutoPan_End_Cgi", is used to stop whichever of the movements above
            // was started, because End takes only the channel.
            string[] args = { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                        _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                        _equipment.HealthCheckResult, "AutoPan_End_Cgi", _equipment.Uid, args);
        }

        #endregion ICameraAutoPan メンバー

        /// <summary>
        /// ダイレクトモードに設定されたカメラかどうかを検索する
        /// </summary>
        /// <param name="chNo">指定したチャンネル番号</param>
        /// <param name="command">コマンド</param>
        /// <returns>
        ///  true  : 指定したチャンネル番号がダイレクトモードに設定されている
        ///  false : ダイレクトモードではない
        /// </returns>
        private bool CheckDirectCamera(int chNo, out ICommand command) {
            // Defaults mean "not direct", so a channel with no matching camera returns false with
            // a null command.
            bool ret = false;
            command = null;
            // For example, with cameras on channel 3 (GetTarget 2) and channel 4 (GetTarget 0),
            // chNo 3 returns true with channel 3's command, and chNo 4 returns false.
            foreach (CameraModel cameraModel in _cameraModels) {
                // Both conditions must hold. A camera on the right channel with any other
                // GetTarget value is skipped, and the loop keeps looking.
                if (cameraModel.ChannelId == chNo && cameraModel.GetTarget == 2) {
                    // The lookup uses the camera's own CameraId rather than the Nd400's id, so the
                    // returned command drives the camera itself.
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    ret = true;
                    // Stops at the first match, so if two cameras share a channel, the one earlier
                    // in the list wins.
                    break;
                }
            }
            return ret;
        }
    }
}
