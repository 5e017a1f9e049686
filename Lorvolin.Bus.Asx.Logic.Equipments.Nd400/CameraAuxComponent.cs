/*
 * Turns an auxiliary output of a recorder channel on or off. The constructor casts the equipment
 * to Nd400Component and loads that equipment's camera list once. On and Off then ask
 * CheckDirectCamera whether the channel belongs to a camera whose GetTarget is 2. If it does, the
 * call goes to the "CameraAux" command registered for that camera and nothing is posted to the
 * recorder. Otherwise the recorder's own Aux_On_Cgi or Aux_Off_Cgi is posted with the channel and
 * an AUX label.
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

    public class CameraAuxComponent : ICameraAux, ICommand
    {
        private const string COMMAND_NAME = "CameraAux";

        private Nd400Component _equipment;
        /// <summary>
        /// The constructor replaces this list with the one GetCameraList returns through its out
        /// parameter. Nothing here reloads it, so cameras added later are not seen until a new
        /// component is built.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        public CameraAuxComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAuxComponent.CameraAuxComponent()");

            // The cast throws InvalidCastException for any other IEquipment, so this component
            // works only with Nd400Component.
            this._equipment = (Nd400Component)equipment;

            Camera camera = new Camera();
            camera.GetCameraList(this._equipment.EquipmentId, out this._cameraModels);
        }

        public virtual void On(int chNo,int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAuxComponent.On()");
            ICommand command;

            // A direct camera with no registered command still returns early. The request is then
            // dropped rather than sent to the recorder CGI.
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraAux component = (ICameraAux)command;

                    component.On(chNo, auxNo, activeX);  
                }
                return;
            }

            //変数設定
            string[] args = new string[2];
            // Channel 3 with aux 2 gives the arguments "3" and "AUX2". Both numbers are formatted
            // with CurrentCulture.
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = "AUX" + auxNo.ToString(CultureInfo.CurrentCulture);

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
                    "Aux_On_Cgi",
                    this._equipment.Uid,
                    args);
        }

        /// <summary>
        /// Off mirrors On step for step, and only the CGI name differs, so a change to one usually
        /// belongs in both.
        /// </summary>
        public virtual void Off(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraAuxComponent.Off()");
            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraAux component = (ICameraAux)command;

                    component.Off(chNo, auxNo, activeX);
                }
                return;
            }

            //変数設定
            string[] args = new string[2];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = "AUX" + auxNo.ToString(CultureInfo.CurrentCulture);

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
                    "Aux_Off_Cgi",
                    this._equipment.Uid,
                    args);
        }

        /// <summary>
        /// Returns true for the first camera whose ChannelId equals chNo and whose GetTarget is 2,
        /// and sets command to that camera's "CameraAux" command object, which may be null. Returns
        /// false with command null when nothing matches, including when the list is empty. Later
        /// matches on the same channel are ignored.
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
