/*
 * Registers a camera preset by posting the preset entry CGI with the preset number and returning
 * the sender's reply as a PresetEntryInfoCommon. Before sending, it checks that the model and
 * version support presets at all and support that particular number; if either check fails it
 * returns null, so callers must handle null.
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
    /// プリセットエントリー操作同期CGI組み立てを行なうクラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        #region メソッド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast throws InvalidCastException for any other equipment type, and this field
            // supplies every value used in the request.
            _equipment = (CapabilityCameraComponent)equipment;
        }
        #endregion

        #region ICameraPresetEntry メンバ

        #region CAM プリセット操作

        /// <summary>
        /// プリセットエントリー群への登録を要求する
        /// </summary>
        /// <param name="chNo">プリセットエントリーを実行するビデオアクティブX</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual object PresetEntry(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPresetEntryComponent.PresetEntry()");
            if (false == CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return null;
            }
            // The general preset check passes first, then this per-number check decides whether
            // presetNo is valid for the model, so an unsupported number is rejected without a
            // request.
            if (false == CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
            {
                // 未サポートの場合は抜ける
                return null;
            }

            string []args = new string[1];
            args[0] = presetNo.ToString();
            // The cast throws InvalidCastException if the sender returns another type; a null
            // return passes through as null.
            PresetEntryInfoCommon myResult = (PresetEntryInfoCommon)ControlCgiSender.PostEquipmentCgiRet(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                "Preset_Entry_Cgi_CapabilityCamera", args);
            return myResult;
        }
        #endregion

        #endregion

        #endregion

        #region フィールド
        private CapabilityCameraComponent _equipment;
        #endregion
    }
}
