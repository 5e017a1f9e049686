/*
 * Builds a snapshot of the camera's audio status for a caller. GetAudioInfo copies the result,
 * audio mode and output fields from the equipment's shared AudioInfo object. When the login's
 * delivery target is Ap, it first maps some audio modes to others.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
	/// <summary>
	/// AudioStatus情報管理クラスのデフォルト実装です。
	/// </summary>
	public class AudioStatusInfo : ICameraStatus, ICommand {

		private CapabilityCameraComponent _equipment;

		/// <summary>
		/// AudioStatus情報管理クラスのコンストラクタです。
		/// </summary>
		/// <param name="equipment">Equipmentの参照です。</param>
		public AudioStatusInfo(IEquipment equipment) {

			_equipment = (CapabilityCameraComponent)equipment;
		}


		/// <summary>
		/// AudioStatusの音声情報を取得する
		/// </summary>
		/// <param name="ch">CH番号</param>
		/// <returns>音声情報</returns>
		public CameraAudioInfo GetAudioInfo(int ch) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "GetCameraStatusInfo.AcquisitionAudioInfo()");

			CameraAudioInfo ret = new CameraAudioInfo();

			// Locks the shared AudioInfo object so the four fields are read as one consistent set,
			// with respect to any other code that locks the same object.
			lock (_equipment.AudioStatus.AudioInfo) {

				ret.Result = _equipment.AudioStatus.AudioInfo.Result;
				var mode = _equipment.AudioStatus.AudioInfo.AudioMode;
				
				// 配信先が専用端末の場合、音声出力状態変換を行う
				if (_equipment.LogOnInfo.Delivery == Delivery.Ap) {
					// Only three modes change: both off becomes Other, and one on with one off
					// becomes UnsupportedAudioMode; every other mode passes through unchanged.
					switch (mode) {
						case AudioMode.AudioOutputOff_MicInputOff:		// 音声出力オフ, マイク入力オフ
							mode = AudioMode.Other;
							break;
						case AudioMode.AudioOutputOn_MicInputOff:		// 音声出力オン, マイク入力オフ
						case AudioMode.AudioOutputOff_MicInputOn:		// 音声出力オフ, マイク入力オン
							mode = AudioMode.UnsupportedAudioMode;
							break;
					}
				}
				ret.AudioMode = mode;
				ret.OutStatus = _equipment.AudioStatus.AudioInfo.OutStatus;
				ret.OutUid = _equipment.AudioStatus.AudioInfo.OutUid;
			}
	
			return ret;
		}
	}
}
