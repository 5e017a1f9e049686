/*
 * Drives a camera's zoom by posting control CGI requests to the equipment's host. Wide and Tele
 * post their command at once, then a self re-arming one-shot timer reposts it every _interval
 * milliseconds. The zoom keeps moving until End, Reset or the next Wide or Tele stops the timer.
 * Reset posts a single command with no repeat. Every public method first checks the camera's
 * catalog name and version for zoom support and returns when it is absent, and the timer is
 * guarded by lock(this).
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    public class CameraZoomComponent : ICameraZoom
    {
        /// <summary>
        /// Command name and arguments posted by TimerStart and by every timer tick; Wide, Tele and
        /// Reset overwrite them only after stopping the timer.
        /// </summary>
        private string _cgiName;
        private string[] _args;
        private CapabilityCameraComponent _equipment;
        /// <summary>
        /// Per instance, so each camera's zoom has its own timer and starting or ending zoom on
        /// one camera leaves another camera's timer alone.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// Milliseconds between repeated posts; with 1000, a Tele ended after 3.5 s posts at about
        /// 0, 1, 2 and 3 s, four requests in all.
        /// </summary>
        private int _interval = 1000;

        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.CameraZoomComponent()");
            _equipment = (CapabilityCameraComponent)equipment;
        }

        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.Wide() ip=" + _equipment.HostName);

            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName,_equipment.Version) == false)
                return;

            // Stopping first ends any zoom already repeating, so switching from Tele to Wide never
            // keeps resending the old direction.
            StopTimer();

            _args = new string[1];
            _args[0] = "down";
            _cgiName = "Zoom_Wide_Cgi_CapabilityCamera";

            TimerStart();
        }

        public virtual void Tele(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.Tele() ip=" + _equipment.HostName);

            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName,_equipment.Version) == false)
                return;

            StopTimer();

            _args = new string[1];
            _args[0] = "up";
            _cgiName = "Zoom_Tele_Cgi_CapabilityCamera";

            TimerStart();
        }

        public void Reset(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.Reset() ip=" + _equipment.HostName);

            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName,_equipment.Version) == false)
                return;

            // Reset needs a second, separate capability check on top of zoom support.
            if (CapabilityInfoCommon.CheckZoomResetFunction(_equipment.DispCatalogName, _equipment.Version) == false)
                return;

            StopTimer();

            _args = new string[1];
            _args[0] = "1";
            _cgiName = "Zoom_Reset_Cgi_CapabilityCamera";

            // Posted once with no timer, so Reset never repeats.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
        }

        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.End() ip=" + _equipment.HostName);

            if (CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName,_equipment.Version) == false)
                return;

            StopTimer();
        }

        private void TimerStart()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.TimerStart() cgi=" + this._cgiName);

            // The first post goes out before the timer exists, so the camera reacts immediately
            // rather than after one interval.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);

            lock(this)
            {
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // AutoReset false makes each tick fire once; ZoomClock re-enables the timer only
                // after its post returns, so its requests never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            lock(this)
            {
                // Elapsed runs on a thread-pool thread and may race StopTimer; under the same
                // lock, a null check means a tick arriving after a stop sends nothing and does not
                // re-arm.
                if(_timer != null)
                {
                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraZoomComponent.ZoomClock() cgi=" + this._cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
                    _timer.Enabled = true;
                }
            }
        }

        private void StopTimer()
        {
            lock(this)
            {
                if(_timer != null)
                {
                    // Disposing stops further ticks, and the null is the signal ZoomClock checks.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

    }
}
