/*
 * Sends a preset registration CGI for one NT304 encoder channel. PresetSet looks up the channel's
 * record in EncoderChDictionary and posts the preset number and encoder channel number under the
 * Preset_Set_Cgi_Nt304 template. It uses the same ControlCgiSender path as the auto-pan commands.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Nt304;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// CameraPreset登録制御用クラス
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet
    {
        private const string LOGNAME = "Nt304";

        Nt304Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraPresetSetComponent.CameraPresetSetComponent()");
            this._equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// プリセット登録CGI送信
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="presetNo"></param>
        /// <param name="activeX"></param>
        public virtual void PresetSet(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "CameraPresetSetComponent.PresetSet()");
            // Example: presetNo 5 on a record with ChNumber 3 posts {"5", "3"}. A missing chNo key
            // throws to the caller.
            string[] values = { presetNo.ToString(), _equipment.EncoderChDictionary[chNo].ChNumber.ToString() };
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Preset_Set_Cgi_Nt304",
                values);
        }
    }
}
