/*
 * Starts and stops the automatic camera motions of an Np1000 device by posting one control CGI per
 * call. Each acting method builds a one-element array holding a mode token and passes it to
 * ControlCgiSender.PostEquipmentCgi. The call also carries a CGI name and the equipment's host,
 * port, credentials, proxy settings and current health check result. AutoPan, AutoTrack and
 * PresetSequence start a mode, and End sends the off token. AutoSort, Patrol and PatrolExtend only
 * write a debug log and post nothing.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// Np1000のカメラオートパンのコンポーネントクラスです。
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        /// <summary>機器オブジェクト</summary>
        private Np1000Component _equipment;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for equipment that is not an Np1000Component,
            // so this component can only be built for that device type.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.CameraAutoPanComponent()");

            // 機器オブジェクト格納
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// オートパン操作の開始をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void AutoPan(int chNo, IVideoActiveX activeX)
        {
            // Posts the atpan token under the AutoPan_Cgi_Np1000 CGI name. The method returns
            // after a single post; nothing repeats it or records that auto pan is running.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoPan()");

            // CGI引数のセット
            string[] param = new string[]{
                "atpan"
            };

            // 送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_Cgi_Np1000", param);
        }

        /// <summary>
        /// オートトラック操作の開始をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
        {
            // Follows the same pattern as AutoPan, using the attrack token and the
            // AutoTrack_Cgi_Np1000 CGI name.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoTrack()");

            // CGI引数のセット
            string[] param = new string[]{
                "attrack"
            };

            // 送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoTrack_Cgi_Np1000", param);
        }

        /// <summary>
        /// プリセットシーケンス操作の開始をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
        {
            // Follows the same pattern as AutoPan, using the seq token and the
            // PresetSeq_Cgi_Np1000 CGI name.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.PresetSequence()");

            // CGI引数のセット
            string[] param = new string[]{
                "seq"
            };

            // 送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "PresetSeq_Cgi_Np1000", param);
        }

        /// <summary>
        /// 自動選別操作の開始をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX)
        {
            // Only logs; no CGI is sent, so calling this leaves the camera's current motion
            // unchanged.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoSort()");
        }

        /// <summary>
        /// パトロール操作の開始をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Patrol(int chNo, IVideoActiveX activeX)
        {
            // Logs only, like AutoSort, and posts no CGI.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.Patrol()");
        }

        /// <summary>
        /// パトロール拡張操作の開始をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="patrolNo">パトロール番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.PatrolExtend()");
        }

        /// <summary>
        /// オートパン系操作の終了をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            // One off token under AutoPan_End_Cgi_Np1000 serves as the end command for auto pan,
            // auto track and preset sequence alike. The component keeps no record of which mode
            // was started.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

            // CGI引数のセット
            string[] param = new string[]{
                "off"
            };

            // 送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_End_Cgi_Np1000", param);
        }
    }
}
