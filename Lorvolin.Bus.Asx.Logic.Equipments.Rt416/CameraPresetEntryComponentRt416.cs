/*
 * Saves the camera's current position as a numbered preset by handing a save command to the video
 * control behind the supplied ActiveX wrapper, then returns a result object. The equipment given
 * to the constructor must be an Rt416Component, or the cast throws InvalidCastException.
 */
using System;

using AxRt416Video;

using Microsoft.Win32;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    public class CameraPresetEntryComponentRt416 : ICameraPresetEntry, FW.Common.ICommand
    {
        const Int16 OPERATION_STATUS_SAVE = 0;    // 操作状態：保存

        private Rt416Component _equipment = null;         // 機器個別クラスオブジェクト

        public CameraPresetEntryComponentRt416(IEquipment equipment)
        {
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraPresetEntryComponentRt416.CameraPresetEntryComponentNd300()");

            this._equipment = (Rt416Component)equipment;
        }

        public virtual object PresetEntry(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraPresetEntryComponentRt416.PresetEntry()");

            // 引数のチェック
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // コマンド送信
            Rt416VideoControl rt416VideoControlForPresetOp = (Rt416VideoControl)activeX.AxHost;
            // Operation code 0 selects saving. presetNo is cast to Int16, so in an unchecked
            // context a value such as 40000 wraps to -25536 before it reaches the control.
            rt416VideoControlForPresetOp.CameraPreset(OPERATION_STATUS_SAVE, (Int16)presetNo);

            // コマンド完了
            PresetEntryInfoCommon returnInfo = new PresetEntryInfoCommon();
            // The result is set to this same value on every call, whatever the control did with
            // the command.
            returnInfo.Result = PresetEntryResult.BOTH_POS_NG_SAVE;

            return returnInfo;
        }
    }
}
