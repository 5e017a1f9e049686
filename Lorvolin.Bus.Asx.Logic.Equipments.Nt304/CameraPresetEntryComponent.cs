/*
 * Registers a camera preset on an Nt304 encoder. PresetEntry puts the preset number and the
 * channel's encoder number into CGI arguments and posts Preset_Entry_Cgi_Nt304, using the
 * connection settings of the Nt304Component given at construction. The reply object is returned to
 * the caller as PresetEntryInfoCommon.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// CameraPresetEntryComponentクラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        /// <summary>機器共通部品</summary>
        private Nt304Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast throws InvalidCastException for other equipment types, so the component
            // only works with an Nt304Component.
            _equipment = (Nt304Component)equipment;
        }

        #region Implement Function
        /// <summary>
        /// プリセットエントリー
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="presetNo">プリセットNo</param>
        /// <param name="activeX">アクティブX</param>
        /// <returns></returns>
        public virtual object PresetEntry(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPresetEntryComponent.PresetEntry()");

            // CGI引数作成
            string[] args = new string[2];
            args[0] = presetNo.ToString();
            // chNo is only a key into EncoderChDictionary; the device receives that entry's
            // ChNumber, placed after the preset number.
            args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();

            // プリセットエントリーCGIを送信し、結果を返す。
            PresetEntryInfoCommon presetEntryResult = (PresetEntryInfoCommon)ControlCgiSender.PostEquipmentCgiRet(
                                      _equipment.HostName
                                    , _equipment.HttpPort
                                    , _equipment.UserName
                                    , _equipment.Password
                                    , _equipment.ProxySetting
                                    , _equipment.ProxyName
                                    , _equipment.ProxyPort
                                    , _equipment.HealthCheckResult
                                    , "Preset_Entry_Cgi_Nt304"
                                    , args);


            // The explicit cast throws InvalidCastException if the sender returns another type; a
            // null reply passes through unchanged.
            return presetEntryResult;
        }
        #endregion
    }
}
