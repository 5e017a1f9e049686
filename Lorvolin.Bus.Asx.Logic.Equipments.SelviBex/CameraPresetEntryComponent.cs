/*
 * Registers a camera preset. PresetEntry turns the preset number into text with ToString, with no
 * range check here, and sends it as the only argument of the preset-entry CGI through
 * PostEquipmentCgiRet. The call uses the host, port, credentials and proxy settings of the
 * SelviBex equipment given to the constructor, and the reply is returned to the caller as a
 * PresetEntryInfoCommon.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using Lorvolin.Bus.Asx.FW.APLogLib;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// CameraPresetEntryクラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        /// <summary>
        /// Set once in the constructor. The cast throws InvalidCastException if the equipment is
        /// not a SelviBexComponent.
        /// </summary>
        private SelviBexComponent _equipment;  //親コンポーネント

        /// <summary>
        /// Component生成
        /// </summary>
        /// <param name="equipment">機器情報クラス</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            this._equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// プリセット登録
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="activeX">ActiveXキー</param>
        /// <returns>プリセット情報クラス</returns>
        public virtual object PresetEntry(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPresetEntryComponent.PresetEntry()");
            //引数を文字列に変換
            string[] args = new string[] { presetNo.ToString() };

            //登録処理
            Lorvolin.Bus.Asx.Logic.Equipments.Common.PresetEntryInfoCommon ret =
                (Lorvolin.Bus.Asx.Logic.Equipments.Common.PresetEntryInfoCommon)Lorvolin.Bus.Asx.Logic.Equipments.Common.ControlCgiSender.PostEquipmentCgiRet(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Preset_Entry_Cgi_SelviBex",
                args);

            // The cast above throws InvalidCastException if the reply is of another type; a null
            // reply passes the cast and is returned as null.
            return ret;
        }
    }
}
