/*
 * Switches an auxiliary output of an Nt304 camera channel on or off by posting a named control CGI
 * through ControlCgiSender. Both commands take the host, port, credentials, proxy and health-check
 * settings from the Nt304Component given to the constructor. They differ only in the CGI name and
 * the first argument.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    ///<summary>
    ///カメラ補助クラスです。
    ///</summary>
    public class CameraAuxComponent : ICameraAux, ICommand
    {
        //--------------------------------------------------------------------------------
        // 詳細:クラス変数
        //--------------------------------------------------------------------------------
        private Nt304Component _equipment;

        //--------------------------------------------------------------------------------
        // 詳細:コンストラクタ
        //--------------------------------------------------------------------------------
        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraAuxComponent.CameraAuxComponent()");
            // The cast requires an Nt304Component; any other IEquipment throws
            // InvalidCastException here rather than at the first command.
            _equipment = (Nt304Component)equipment;
        }

        //--------------------------------------------------------------------------------
        // 詳細:オン
        //--------------------------------------------------------------------------------
        public virtual void On(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraAuxComponent.On()");

            // Arguments are positional: first the fixed "no" marker, then the auxiliary number,
            // then the device channel number looked up from the caller's chNo through
            // EncoderChDictionary, so chNo must be a key there.
            string[] args = { "no", auxNo.ToString(), _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_On_Cgi_Nt304",
                args);
        }

        //--------------------------------------------------------------------------------
        // 詳細:オフ
        //--------------------------------------------------------------------------------
        public virtual void Off(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraAuxComponent.Off()");

            // Same layout as On with "nc" as the first argument, so both commands address the
            // auxiliary number and channel in the same way.
            string[] args = { "nc", auxNo.ToString(), _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Aux_Off_Cgi_Nt304",
                args);
        }
    }
}
