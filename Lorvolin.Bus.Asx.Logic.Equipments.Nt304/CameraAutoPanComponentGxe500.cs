/*
 * Implements ICameraAutoPan for an NT304 encoder channel by posting control CGIs. Each operation
 * looks up the channel's EncoderChInfo by the chNo key and builds a two-element values array
 * holding a command word and the encoder channel number. It passes that array, together with the
 * equipment's host, credentials, proxy and current health-check result, to
 * ControlCgiSender.PostEquipmentCgi under a CGI template name. The activeX argument is not used by
 * any method here. Patrol and PatrolExtend share the Patrol_Cgi_Nt304 template and differ only in
 * the command word.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Nt304;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// CameraAutoPary接続用CAA-500コード
    /// </summary>
    public class CameraAutoPanComponentGxe500 : ICameraAutoPan
    {
        private const string LOGNAME = "Nt304";

        /// <summary>
        /// Set by a cast in the constructor, which throws if the equipment is not an
        /// Nt304Component.
        /// </summary>
        Nt304Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraAutoPanComponentGxe500(IEquipment equipment)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.CameraAutoPanComponent()");
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// AutoPan実行
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void AutoPan(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoPan()");
            // Example: if key 1 maps to a record with ChNumber 2, the values are {"atpan", "2"}. A
            // chNo that is not in the dictionary throws out to the caller, because nothing here
            // catches it.
            string[] values = { "atpan", _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
            // The argument order here is user, password, proxy setting, proxy name, proxy port.
            // This differs from the HttpConnection constructor order used by AudioStatusComponent.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_Cgi_Nt304",
                values);
        }

        /// <summary>
        /// AutoTrack実行
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoTrack()");
            // The attrack command word goes with the PresetAttrack template, not with the AutoPan
            // one.
            string[] values = { "attrack", _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
            
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "PresetAttrack_Cgi_Nt304",
                values);
        }

        /// <summary>
        /// PresetSequence実行
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PresetSequence()");
            // The seq command word selects the preset sequence under its own template.
            string[] values = { "seq", _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "PresetSeq_Cgi_Nt304",
                values);
        }

        /// <summary>
        /// AutoSort実行
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoSort()");
            //不要
        }


        /// <summary>
        /// Patrol実行
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void Patrol(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.Patrol()");
            // The plain patrol word is patrol number 1. Patrols 2 to 4 go through PatrolExtend
            // with the same template.
            string[] values = { "patrol", _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Patrol_Cgi_Nt304",
                values);
        }

        /// <summary>
        /// Patrol実行（2〜4）
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="patrolNo"></param>
        /// <param name="activeX"></param>
        /// <remarks>代表版のみ</remarks>
        public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PatrolExtend()");
            string[] values = new string[2];
            // patrolNo 2, 3 and 4 map to the command words patrol2, patrol3 and patrol4.
            switch (patrolNo)
            {
                case 2:
                    values[0] = "patrol2";
                    break;
                case 3:
                    values[0] = "patrol3";
                    break;
                case 4:
                    values[0] = "patrol4";
                    break;
                default:
                    break;
            }
            // The channel is filled in after the switch, so it is always the second value, as in
            // the other commands.
            values[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Patrol_Cgi_Nt304",
                values);
        }

        /// <summary>
        /// AutoPan終了
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraAutoPanComponent.End()");
            // Sends the off word under the AutoPan_End template. It does not check which mode was
            // started.
            string[] values = { "off", _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "AutoPan_End_Cgi_Nt304",
                values);
        }
    }
}
