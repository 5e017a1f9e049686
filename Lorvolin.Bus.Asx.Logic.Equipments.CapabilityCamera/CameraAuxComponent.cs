/*
 * Turns a capability camera's auxiliary output on or off by posting a named control CGI to the
 * camera. The constructor keeps the equipment object. Each call first checks aux support from the
 * display catalog name and version, then reads the host, port, credentials, proxy and health-check
 * data from that object at send time.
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
    /// <summary>
    /// Switches an auxiliary output; the channel and aux numbers are not used in the command.
    /// </summary>
    public class CameraAuxComponent : ICameraAux
    {
        private CapabilityCameraComponent _equipment;

        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAuxComponent.CameraAuxComponent()");
            // The cast throws InvalidCastException here if the equipment is not a
            // CapabilityCameraComponent, so callers must pass that type.
            _equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// "no" is sent for On and "nc" for Off; both calls do nothing when the model and version
        /// do not support aux.
        /// </summary>
        public virtual void On(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAuxComponent.On() ip=" + _equipment.HostName);

            // Support is checked on every call, so a later change to the equipment's Version is
            // taken into account.
            if (CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version) == false)
                return;

            string[] args = new string[1];
            args[0] = "no";

            // The equipment's current connection and proxy settings travel with the CGI name and
            // the one-element argument array.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                      _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Aux_On_Cgi_CapabilityCamera", args);
        }

        public virtual void Off(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraAuxComponent.Off() ip=" + _equipment.HostName);

            if (CapabilityInfoCommon.CheckAuxFunction(_equipment.DispCatalogName, _equipment.Version) == false)
                return;
 
            string[] args = new string[1];
            args[0] = "nc";

            // This is the same sender call as On; only the CGI name and the argument value differ.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                      _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Aux_Off_Cgi_CapabilityCamera", args);
        }
    }
}
