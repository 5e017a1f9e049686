/*
 * Sends a preset-entry request for a channel and preset number. Like the aux and focus components,
 * it loads the equipment's camera list in the constructor. For channels whose camera has GetTarget
 * 2, it forwards to that camera's "CameraEntry" command; otherwise it posts Preset_Entry_Cgi to
 * the recorder itself. The caller gets null when a direct camera has no command. In the other
 * cases it gets a PresetEntryInfoCommon.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System.Collections.ObjectModel;
    using System.Globalization;

    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {

        private const string COMMAND_NAME = "CameraEntry";

        private Nd400Component _equipment;
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

            this._equipment = (Nd400Component)equipment;

            Camera camera = new Camera();
            camera.GetCameraList(this._equipment.EquipmentId, out this._cameraModels);
        }

        public virtual object PresetEntry(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");

            PresetEntryInfoCommon result = null;

            ICommand command;
            // A direct camera with no registered command yields null instead of an OK result, so
            // callers must handle a null return.
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraPresetEntry component = (ICameraPresetEntry)command;

                    // The forwarded result is cast to PresetEntryInfoCommon, and any other
                    // returned type throws InvalidCastException here.
                    result = (PresetEntryInfoCommon)component.PresetEntry(chNo, presetNo, activeX); 

                    return result;
                }
                else
                {
                    return null;
                }
            }

            string[] args = new string[2];
            // Channel 1 with preset 5 gives the arguments "1" and "5", both formatted with
            // CurrentCulture.
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = presetNo.ToString(CultureInfo.CurrentCulture);

            //----CGI送信----
            ControlCgiSender.PostEquipmentCgi(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName,
                    this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "Preset_Entry_Cgi",
                    this._equipment.Uid,
                    args);

            result = new PresetEntryInfoCommon();
            // OK is set as soon as the post returns, and no reply from the recorder is examined.
            // It means the request was sent, not that the device accepted it. If the post throws,
            // the exception reaches the caller instead.
            result.Result = PresetEntryResult.OK;
            return result;
        }

        /// <summary>
        /// Same lookup as CameraAuxComponent.CheckDirectCamera, here querying the "CameraEntry"
        /// command.
        /// </summary>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool isDirect = false;
            command = null;

            foreach (CameraModel model in this._cameraModels)
            {
                if (model.ChannelId == chNo && model.GetTarget == 2)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = (ICommand)commandInfo.Command;
                    isDirect = true;
                    break;
                }
            }

            return isDirect;
        }
    }
}
