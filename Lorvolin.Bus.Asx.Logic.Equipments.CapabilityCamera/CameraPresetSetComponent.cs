/*
 * Sends a camera's preset-store command. The constructor binds the component to one
 * CapabilityCameraComponent, whose host, port, credentials, proxy settings and health-check result
 * feed the post. PresetSet checks capability and then posts a single, non-repeating command with
 * the preset number as its only argument.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    public class CameraPresetSetComponent : ICameraPresetSet
    {
        private CapabilityCameraComponent _equipment;

        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.CameraPresetSetComponent()");
            // The cast throws InvalidCastException at construction for any other IEquipment type.
            _equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// Saves the current position as preset presetNo once the model supports presets and the
        /// number is in its range.
        /// </summary>
        public virtual void PresetSet(int chNo, int presetNo ,IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.PresetSet()");

            // Both checks fail silently: an unsupported model or a rejected number returns with
            // nothing posted and no exception.
            if (CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version) == false)
                return;
            // The number is judged together with the model name and version.
            if (CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo) == false)
                return;

            string[] args = new string[1];
            // Sent as a plain decimal, for example 5 becomes "5".
            args[0] = presetNo.ToString("d");

            // No timer is involved here, unlike zoom or pan/tilt; one post is the whole operation.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                      _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Preset_Set_Cgi_CapabilityCamera", args);
        }
    }
}
