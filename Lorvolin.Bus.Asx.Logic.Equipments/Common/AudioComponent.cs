/*
 * Forwards audio commands for a live video to the WebMedia ActiveX control held by the given
 * IVideoActiveX. Starting and stopping reception both copy the wrapper's MuteLevel into the
 * control's Mute property. Starting and stopping sending call the control's StartSend and
 * StopSend, and volume adjustment copies VolumeLevel into Volume. The class keeps no state and the
 * constructor ignores the equipment, so each call acts only on the control passed in. Each method
 * logs the value it applies and then casts AxHost to AxWebMedia, so a hosted control of any other
 * type makes the cast throw InvalidCastException.
 */
using AxWEBMEDIALib;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 音声の受信/送信コマンド（Audio）。
    /// ライブ表示中の映像コントロールに、音声の受信（ミュート解除/ミュート）、送信（マイク開始/停止）、
    /// 音量を指示します。送受信のURLと音声の形式はライブ開始時に各機器のLiveComponentが設定済みです。
    /// </summary>
    public class AudioComponent : IAudio, ICommand
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器（コマンドは映像コントロールにだけ指示するため保持しない）</param>
        public AudioComponent(IEquipment equipment)
        {
        }

        /// <summary>
        /// 音声受信を開始します（映像コントロールのミュートレベルを反映）。
        /// </summary>
        /// <param name="activeX">映像コントロール</param>
        public void StartReceive(IVideoActiveX activeX)
        {
            // The method does not choose a mute value itself: the caller sets activeX.MuteLevel
            // first, and the next line pushes that level to the control.
            APLog.Print("Equipments", APLog.LogLevel.Debug, "AudioComponent.StartReceive() mute=" + activeX.MuteLevel);
            ((AxWebMedia)activeX.AxHost).Mute = activeX.MuteLevel;
        }

        /// <summary>
        /// 音声受信を停止します（映像コントロールのミュートレベルを反映）。
        /// </summary>
        /// <param name="activeX">映像コントロール</param>
        public void StopReceive(IVideoActiveX activeX)
        {
            // The body matches StartReceive, so whether audio ends up muted depends only on the
            // MuteLevel the caller stored, not on which of the two methods is called.
            APLog.Print("Equipments", APLog.LogLevel.Debug, "AudioComponent.StopReceive() mute=" + activeX.MuteLevel);
            ((AxWebMedia)activeX.AxHost).Mute = activeX.MuteLevel;
        }

        /// <summary>
        /// 音声送信を開始します。
        /// </summary>
        /// <param name="activeX">映像コントロール</param>
        public void StartSend(IVideoActiveX activeX)
        {
            // Sending takes no value, so the camera ID is logged instead of a level.
            APLog.Print("Equipments", APLog.LogLevel.Debug, "AudioComponent.StartSend() cameraId=" + activeX.CameraId);
            ((AxWebMedia)activeX.AxHost).StartSend();
        }

        /// <summary>
        /// 音声送信を停止します。
        /// </summary>
        /// <param name="activeX">映像コントロール</param>
        public void StopSend(IVideoActiveX activeX)
        {
            // The control's StopSend is called whatever the current send state is, since no state
            // is checked here.
            APLog.Print("Equipments", APLog.LogLevel.Debug, "AudioComponent.StopSend() cameraId=" + activeX.CameraId);
            ((AxWebMedia)activeX.AxHost).StopSend();
        }

        /// <summary>
        /// 音量を映像コントロールの設定値に合わせます。
        /// </summary>
        /// <param name="activeX">映像コントロール</param>
        public void AdjustedVolume(IVideoActiveX activeX)
        {
            // Volume is copied as is from VolumeLevel with no range check here, so any limit comes
            // from the wrapper or the control.
            APLog.Print("Equipments", APLog.LogLevel.Debug, "AudioComponent.AdjustedVolume() volume=" + activeX.VolumeLevel);
            ((AxWebMedia)activeX.AxHost).Volume = activeX.VolumeLevel;
        }
    }
}
