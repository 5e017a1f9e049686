/*
 * Stores the current camera position as a numbered preset on a SelviBex camera by posting one
 * control CGI with the preset number as its argument. The request is built from the connection,
 * credential, proxy and health-check values of the equipment given to the constructor. No log-on
 * UID is included in this request.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// カメラプリセットセット制御クラス.
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        /// <summary>
        /// Read again on each PresetSet call, so the values in force when the command is issued are
        /// the ones used.
        /// </summary>
        private SelviBexComponent _equipment;
        /// <summary>
        /// カメラプリセットセット制御クラス.
        /// </summary>
        /// <param name="equipment">機器クラス.</param>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG,
                "CameraPresetSetComponent.CameraPresetSetComponent()");

            // Throws InvalidCastException unless the equipment is an SelviBexComponent.
            _equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// カメラプリセットセットコマンド処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="presetNo">プリセット番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void PresetSet(int chNo, int presetNo, IVideoActiveX activeX)
        {
            // chNo and activeX are not used; only presetNo reaches the request.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.PresetSet()");
            // The number is sent as plain text, for example preset 5 becomes the single argument
            // "5"; no range check is made here.
            string[] Args = { presetNo.ToString() };
            // The argument array comes straight after the CGI name, with no UID between them.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Preset_Set_Cgi_SelviBex",
                Args);
        }
    }
}
