/*
 * Moves the camera to a stored preset by sending a load command through the video control behind
 * the supplied ActiveX wrapper. Nothing is returned.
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
    public class CameraPresetSetComponentRt416: ICameraPresetSet, FW.Common.ICommand
    {
        const Int16 OPERATION_STATUS_LODE = 1;    // 操作状態：LODE

        private Rt416Component _equipment = null;         // 機器個別クラスオブジェクト

        public CameraPresetSetComponentRt416(IEquipment equipment)
        {
            APLog.Print("Rt416"
                , APLog.LogLevel.DEBUG, "CameraPresetSetComponentRt416.CameraPresetSetComponentRt416()");

            // The cast throws InvalidCastException if the equipment is not an Rt416Component.
            this._equipment = (Rt416Component)equipment;
        }

        public virtual void PresetSet(int chNo, int presetNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraPresetSetComponentRt416.PresetSet()");

            // 引数のチェック
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // 機器ドライバへコマンド送信
            Rt416VideoControl rt416VideoControlForPresetOp = (Rt416VideoControl)activeX.AxHost;
            // This is the same CameraPreset call the entry component makes, but with code 1, which
            // loads the preset instead of saving it. presetNo is narrowed to Int16 there too.
            rt416VideoControlForPresetOp.CameraPreset(OPERATION_STATUS_LODE, (Int16)presetNo);
        }
    }
}
