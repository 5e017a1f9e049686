/*
 * Hands callers a copy of the camera audio status held by the equipment's AudioStatus.
 * GetAudioInfo reads Result, AudioMode, OutStatus and OutUid under a lock on that status object.
 * When the logon delivery is DualJpeg, it narrows the mode so that no output direction is offered.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// ステータス情報を取得するクラス。
    /// </summary>
    public class AudioStatusInfo:ICameraStatus, ICommand
    {
        private FixedCameraComponent _equipment = null;

        /// <summary>
        /// AudioStatusInfoオブジェクトの初期化を行います
        /// </summary>
        /// <param name="equipment">AudioStatus生成稼動元</param>
        public AudioStatusInfo(IEquipment equipment)
        {
            _equipment = (FixedCameraComponent)equipment;
        }

        /// <summary>
        /// カメラ情報を返します。
        /// </summary>
        /// <returns>カメラ情報</returns>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "GetCameraStatusInfo.AcquisitionAudioInfo()");

            // 送信用インスタンス初期化
            CameraAudioInfo sendRet = new CameraAudioInfo();

            // 主たる要素の排他処理
            lock (_equipment.AudioStatus.AudioInfo)
            {
                // Each field is copied into sendRet, so later changes to the shared status object
                // never reach the caller.
                sendRet.Result = _equipment.AudioStatus.AudioInfo.Result;
                AudioMode mode = _equipment.AudioStatus.AudioInfo.AudioMode;

                // jpeg配信時は、Out要求を送信しない。
                if (_equipment.LogOnInfo.Delivery == Delivery.DualJpeg)
                {
                    // Example: InOutFull and InOutHalf become In, and Out becomes Off. In and Off
                    // pass through unchanged.
                    switch (mode)
                    {
                        case AudioMode.Out:
                            // Only the returned copy gets the reduced mode; the shared status
                            // object keeps the real one.
                            mode = AudioMode.Off;
                            break;
                        case AudioMode.InOutHalf:
                        case AudioMode.InOutFull:
                            mode = AudioMode.In;
                            break;
                    }
                }

                sendRet.AudioMode = mode;
                sendRet.OutStatus = _equipment.AudioStatus.AudioInfo.OutStatus;
                sendRet.OutUid = _equipment.AudioStatus.AudioInfo.OutUid;
            }

            return sendRet;
        }

    }
}
