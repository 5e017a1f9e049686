using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// AudioStatusInfoクラス
    /// </summary>
    public class AudioStatusInfo : ICameraStatus
    {
        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="equipment">Equipmentインスタンス</param>
        public AudioStatusInfo(FW.Equipments.IEquipment equipment)
        {
            // Fails with InvalidCastException if the equipment is not an Np1000Component.
            _equipment = (Np1000Component)(object)equipment;
        }
		/// <summary>
		/// 音声情報をGet
		/// </summary>
		/// <param name="ch">表示チャンネル</param>
		/// <returns>音声情報</returns>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            // The fields are copied into a new object while the lock is held, so the caller gets a
            // consistent snapshot even if the shared AudioInfo changes afterwards.
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "GetCameraStatusInfo.AcquisitionAudioInfo()");

            // 返すためのオブジェクト
            CameraAudioInfo tmpCameraAudioInfo = new CameraAudioInfo();

            // _equipment内のオブジェクトにアクセスするため、ロック
            lock (_equipment.AudioStatus.AudioInfo)
            {

                // 音声取得結果をセット
                tmpCameraAudioInfo.Result = _equipment.AudioStatus.AudioInfo.Result;
                AudioMode mode = _equipment.AudioStatus.AudioInfo.AudioMode;

                // マルチキャスト配信の場合は音声出力を無効にする
                if (_equipment.LogOnInfo.Delivery == Delivery.MulticastJpeg)
                {
                    // This changes only the returned copy, not the shared AudioInfo.
                    // Under multicast, Out becomes Disable and both bidirectional modes become In.
                    // Other modes are left as they are.
                    switch (mode)
                    {
                        case AudioMode.Out:
                            mode = AudioMode.Disable;
                            break;
                        case AudioMode.BidirectionalHalf:
                        case AudioMode.BidirectionalFull:
                            mode = AudioMode.In;
                            break;
                    }

                }

                // 音声モードをセット
                tmpCameraAudioInfo.AudioMode = mode;

                // 出力状態をセット
                tmpCameraAudioInfo.OutStatus = _equipment.AudioStatus.AudioInfo.OutStatus;

                // 出力UIDをセット
                tmpCameraAudioInfo.OutUid = _equipment.AudioStatus.AudioInfo.OutUid;

            }

            // The returned object is separate from the shared AudioInfo, so the caller can read it
            // without locking.
            return tmpCameraAudioInfo;
        }
    }
}
