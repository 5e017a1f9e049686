/*
 * Turns requests to start or stop a camera's automatic movement modes into single CGI posts to
 * that camera. Each start method checks general auto-mode support and then the support for its own
 * mode. The checks use the camera's catalog name and version; if either fails, the method returns
 * without sending anything. When both pass, it builds a one-element argument array holding a mode
 * keyword and posts it. The post uses the host, port, credentials, proxy settings and health-check
 * result read from the equipment object kept at construction.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// オートパン操作同期CGI組み立てを行なうクラス
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        #region メソッド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            // The entry log is written before any capability check, so a call appears in the DEBUG
            // log even when the camera turns out not to support it.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.CameraAutoPanComponent()");
            // The cast throws InvalidCastException for any other IEquipment type. A null argument
            // passes the cast and fails later, with a NullReferenceException on the first member
            // access in any method.
            _equipment = (CapabilityCameraComponent)equipment;
        }
        #endregion

        #region ICameraAutoPan メンバ

        #region CAM オートパン操作

        /// <summary>
        /// オートパンを開始するように要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void AutoPan(int chNo,IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoPan()");
            // Each auto mode needs the general auto-mode support and then its own feature check.
            // Either one failing sends nothing.
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // The auto-pan check runs only after the general auto-mode check has passed, so both
            // must be true before anything is sent.
            if (false == CapabilityInfoCommon.CheckAutoPanFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            string []args = new string[1];
            // Every auto mode uses a single mode keyword as its only argument; End sends "off" to
            // a separate end CGI.
            args[0] = "atpan";
            // Connection details are read from _equipment at the moment of each call, so changes
            // made to that shared object affect the next post. Nothing from the post is returned
            // to the caller.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_Cgi_CapabilityCamera", args);
        }

        /// <summary>
        /// オートトラックを開始するように要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
        {
            // AutoTrack follows the same check-then-post order as AutoPan. Only the feature check,
            // the keyword and the CGI name differ.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoTrack()");
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // For auto-tracking, the general auto-mode check and this tracking check must both
            // pass.
            if (false == CapabilityInfoCommon.CheckAutoTrackFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            string[] args = new string[1];
            // The keyword is fixed, so repeated calls send an identical request each time.
            args[0] = "attrack";
            // The credentials and proxy data passed here are the same set that every other method
            // in this class sends.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoTrack_Cgi_CapabilityCamera", args);
        }

        /// <summary>
        /// プリセットシーケンスを開始するように要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
        {
            // The preset sequence is started by the camera itself; this method passes no preset
            // numbers, only the mode keyword.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PresetSequence()");
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // A camera that supports auto modes may still lack preset sequences. This check stops
            // the post in that case.
            if (false == CapabilityInfoCommon.CheckPresetSequenceFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }

            string []args = new string[1];
            args[0] = "seq";
            // The call posts under its own CGI name, separate from the one AutoPan uses.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "PresetSeq_Cgi_CapabilityCamera", args);
        }

        /// <summary>
        /// オートソートを開始するように要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoSort()");
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // The sort feature is checked on its own, so passing the auto-pan or patrol checks
            // does not enable it.
            if (false == CapabilityInfoCommon.CheckAutoSortFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }

            string []args = new string[1];
            args[0] = "sort";
            // The post uses the same connection fields as the other modes, so every mode reaches
            // the same host and port.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoSort_Cgi_CapabilityCamera", args);
        }

        /// <summary>
        /// プレトロールを開始するように要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void Patrol(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.Patrol()");
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // The patrol check differs from the one in PatrolExtend, so a camera can support one
            // of these calls and not the other.
            if (false == CapabilityInfoCommon.CheckPatrolFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            string []args = new string[1];
            // Patrol and PatrolExtend share the same CGI and differ only in the keyword.
            args[0] = "patrol";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Patrol_Cgi_CapabilityCamera", args);
        }

        /// <summary>
        /// 昼/夜パトロールを開始するように要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="patrolNo">昼/夜パトロールパターン番号</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PatrolExtend()");
            // Both patrol variants need the general auto-mode check first, in the same way as the
            // other modes.
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // Passing CheckPatrolExtendFunction says nothing about which patrolNo values the
            // camera accepts; the switch below alone maps the number.
            if (false == CapabilityInfoCommon.CheckPatrolExtendFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            string []args = new string[1];
            // Only 2, 3 and 4 set a keyword. Any other patrolNo leaves args[0] null, and that null
            // array is still posted.
            switch (patrolNo) {
                // For example, patrolNo 3 reaches case 3, sets args to { "patrol3" }, and that
                // array is posted to the Patrol CGI.
                case 2:
                    args[0] = "patrol2";
                    break;
                case 3:
                    args[0] = "patrol3";
                    break;
                case 4:
                    args[0] = "patrol4";
                    break;
                // The default branch leaves the array as it was created, so execution still
                // reaches the post below.
                default:
                    break;
            }
            
            // The CGI name here is identical to the one in Patrol, so the two patrol calls reach
            // the camera through the same request and differ only in args[0].
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Patrol_Cgi_CapabilityCamera", args);
        }

        /// <summary>
        /// オートパン/オートトラック/プリセットシーケンス/オートソート/プレトロールの終了を要求する
        /// </summary>
        /// <param name="chNo">オートパンを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            // End can be called when no mode is running. It still posts "off" whenever auto modes
            // are supported.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.End()");
            // End checks only the general auto-mode support, so it can stop any of the modes
            // whatever feature checks they passed.
            if (false == CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // The "off" keyword is the only argument. Which mode is being stopped is never sent.
            string[] args =new string[1];
            args[0] = "off";
            // End posts to its own end CGI name rather than to any mode's start CGI.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_End_Cgi_CapabilityCamera", args);
        }
        #endregion

        #endregion

        #endregion

        #region フィールド
        /// <summary>
        /// Assigned only in the constructor and only read after that. Every method takes its
        /// catalog name, version and connection settings from this one reference.
        /// </summary>
        private CapabilityCameraComponent _equipment;
        #endregion
    }
}
