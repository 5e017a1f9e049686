/*
 * Sends a camera preset-set command for one channel. If the camera list loaded at construction
 * holds a camera on that channel with GetTarget equal to 2, the call goes to that camera's
 * CameraSet command object; otherwise one Preset_Set_Cgi post carrying channel and preset number
 * goes to the recorder. No timer or per-call state is kept, so each call stands on its own.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// CameraSetクエリを実現するクラス
	/// </summary>
	public class CameraPresetSetComponent
		:ICameraPresetSet
	{
        /// <summary>設定コマンド名</summary>
        private const string COMMAND_NAME = "CameraSet";
		/// <summary>保持ND400</summary>
		private Nd400Component _equipment = null;
        /// <summary>カメラのリスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">接続先ND400</param>
		public CameraPresetSetComponent( IEquipment equipment )
		{
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.CameraPresetSetComponent()");

			// The cast throws InvalidCastException for any equipment that is not an
			// Nd400Component; the CGI post reads its connection settings from it.
			_equipment = (Nd400Component)equipment;

            // カメラのリストを取得
            Camera camera = new Camera();
            // Fetched only once, so routing decisions use the list as it was when the instance was
            // built.
            camera.GetCameraList(_equipment.EquipmentId, out _cameraModels);
		}

		/// <summary>
		/// [プリセット設定]機能実行メソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号ID(1～16)</param>
		/// <param name="presetNo">プリセット番号(0～254)</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void PresetSet( int chNo, int presetNo, IVideoActiveX activeX )
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraPresetSetComponent.PresetSet()");

            ICommand command;
            // A matching direct camera returns here even with a null command, in which case
            // nothing is sent at all.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraPresetSet component = (ICameraPresetSet)command;
                    component.PresetSet(chNo, presetNo, activeX);
                }
                return;
            }

            // カメラプリセット位置設定
            string[] param = new string[2];
            // Arguments go in channel-then-preset order; neither value is range-checked here, so
            // chNo 3 and presetNo 12 simply become "3" and "12".
            param[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);              // チャンネル
            param[1] = presetNo.ToString(System.Globalization.CultureInfo.CurrentCulture);           // プリセットテーブルNo.

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
                                                      _equipment.HttpPort, 
                                                      _equipment.UserName, 
                                                      _equipment.Password,
                                                      _equipment.ProxySetting,
                                                      _equipment.ProxyName,
                                                      _equipment.ProxyPort,
                                                      _equipment.HealthCheckResult, 
                                                      "Preset_Set_Cgi", 
                                                      _equipment.Uid, 
                                                      param);
		}

        /// <summary>ダイレクトのカメラかどうか確認し、カメラ制御コマンドを返す！</summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラ制御コマンド(out)</param>
        /// <returns>ダイレクトのカメラの場合true</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool ret = false;
            command = null;
            // The first camera on the channel with GetTarget equal to 2 wins; an empty list or no
            // match sends the call down the CGI path.
            foreach (CameraModel camera in _cameraModels)
            {
                if (camera.ChannelId == chNo && 
                    camera.GetTarget == 2)
                {
                    // Looked up on every call under the command name CameraSet; a null Command
                    // leads the caller to do nothing.
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    ret = true;
                    break;
                }
            }

            return ret;
        }
    }
}
