/*
 * Copies one encoder channel's audio send/receive state from the shared Nt304Component into a new
 * CameraAudioInfo for the caller. The copy is taken while holding a lock on that channel's
 * AudioInfo object. For MPEG delivery the stored audio mode is first narrowed to a one-way or
 * transmit-only mode, so both the caller and later readers see the narrowed value.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// NT304ネットワークカメラ 音声送受信状態情報
    /// </summary>
    public class AudioStatusInfo : ICameraStatus
    {
        private Nt304Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インターフェイス</param>
        public AudioStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment, so this class works
            // only with an Nt304Component.
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// 音声送受信状態取得
        /// </summary>
        /// <param name="ch">エンコーダチャンネル番号</param>
        /// <returns>音声送受信状態</returns>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"AudioStatusInfo.AcquisitionAudioInfo()");
            CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();
            lock (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo)
            {
                cameraAudioInfo.Result = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.Result;
                // Under MPEG delivery, Bidirection becomes ReceiverOnly and both transceiver
                // variants become TransceiverOnly. The new mode is written back into the shared
                // AudioInfo, not only into the returned copy. Other modes pass through unchanged.
                if (_equipment.EncoderChDictionary[ch].LogOnInfo.Delivery == Nt304.Delivery.Mpeg)
                {
                    switch (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode)
                    {
                        case AudioMode.Bidirection:
                            _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.ReceiverOnly;
                            break;
                        case AudioMode.TransceiverDominant:
                        case AudioMode.TransceiverBalanced:
                            _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.TransceiverOnly;
                            break;
                    }
                }
                cameraAudioInfo.AudioMode = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode;
                cameraAudioInfo.OutStatus = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutStatus;
                cameraAudioInfo.OutUid = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutUid;
            }
            return cameraAudioInfo;
        }
    }
}
