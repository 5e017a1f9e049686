/*
 * Switches a SelviBex camera's auxiliary output on or off by posting a named control CGI through
 * ControlCgiSender. Each call reads the host, port, credentials, proxy settings and health-check
 * result from the SelviBex equipment held since construction, along with the UID from its log-on
 * info. On and Off both read LogOnInfo.Uid, so LogOnInfo has to be set before either is called.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// カメラ補助情報制御クラス.
    /// </summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        /// <summary>
        /// Connection settings are read from this object on every call rather than copied here, so
        /// each command uses the equipment's values at the moment it is sent.
        /// </summary>
        private SelviBexComponent _equipment;
        /// <summary>
        /// カメラ補助情報制御クラス.
        /// </summary>
        /// <param name="equipment">機器クラス.</param>
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG,
                "CameraAuxComponent.CameraAuxComponent()");

            // The cast throws InvalidCastException if any other IEquipment is passed, so this
            // component only works with an SelviBexComponent.
            _equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// カメラ補助情報ON操作処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="auxNo">補助情報番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void On(int chNo, int auxNo, IVideoActiveX activeX)
        {
            // chNo, auxNo and activeX are not used in building the request; On and Off post the
            // same settings and differ only in the argument and CGI name.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraAuxComponent.On()");
            // A single fixed argument is sent for the on state; Off sends a different fixed value
            // to its own CGI.
            string[] Args = { "NO" };
            // Besides the shared connection values, this call passes the log-on UID before the
            // argument array; the preset and zoom components do not pass it.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_On_Cgi_SelviBex",
                _equipment.LogOnInfo.Uid,
                Args);
        }

        /// <summary>
        /// カメラ補助情報OFF操作処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="auxNo">補助情報番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void Off(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraAuxComponent.Off()");
            // The off state uses its own fixed argument with the Aux_Off CGI name; otherwise the
            // request is built exactly as in On.
            string[] Args = { "NC" };
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_Off_Cgi_SelviBex",
                _equipment.LogOnInfo.Uid,
                Args);
        }
    }
}
