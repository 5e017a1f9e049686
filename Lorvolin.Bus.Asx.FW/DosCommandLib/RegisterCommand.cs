/*
 * Registers a fixed list of COM components (filter .ax files, .ocx controls and two DLLs) by
 * running regsvr32 once per file through the shared DosCommand instance. The class keeps no state
 * besides its lazily created instance, so callers reach it through Instance and call
 * RegisterComponent. Each file path is relative, so it is resolved by the command that DosCommand
 * runs rather than against this assembly's folder.
 */
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.DosCommandLib
{
    /// <summary>
    /// コンポーネント登録クラス
    /// </summary>
    public class RegisterCommand
    {
        /// <summary>
        /// Stays null until the first read of Instance creates the object.
        /// </summary>
        private static RegisterCommand _registerCommand = null;

        /// <summary>
        /// private コンストラクタ
        /// </summary>
        private RegisterCommand()
        {
        }

        /// <summary>
        /// RegisterCommandのインスタンスを返す
        /// </summary>
        /// <returns></returns>
        public static RegisterCommand Instance
        {
            get
            {
                // No lock is taken. The object carries no state, so any instance is
                // interchangeable with another.
                if (_registerCommand == null)
                {
                    _registerCommand = new RegisterCommand();
                }

                return _registerCommand;
            }
        }

        /// <summary>
        /// コンポーネント登録
        /// </summary>
        public void RegisterComponent()
        { 
            // Only the entry is logged. Nothing in this method records whether a registration
            // succeeded.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "RegisterCommand.RegisterComponent()");

            // ActiveX登録
            DosCommand.Instance.Execute("regsvr32 /s .\\G726HTTPReceiverAS.ax");
            // The /s switch makes regsvr32 run silently without its message boxes. The files are
            // registered one call at a time, in the order listed.
            DosCommand.Instance.Execute("regsvr32 /s .\\G726HTTPReceiverPlayAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726HttpSenderAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726RTPRPHAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\G726RTPSPHAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\H264RTPRPH.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\HTTPReceiverAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\HTTPReceiverPushAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MP4RTPRPHAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MPEG4VideoDecoder2AS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MSRLRTPReceiverAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MSRLRTPReceiverAudioAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\MSRLRTPSenderAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\pg726dec.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\pg726enc.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\PlaybackAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\PMCK264DecodeFilterAS.ax");
            DosCommand.Instance.Execute("regsvr32 /s .\\RTSPReceiverAS.ax");
            
            // ActiveXコントロール登録
            DosCommand.Instance.Execute("regsvr32 /s .\\HDVideo.ocx");
            // The .ocx controls are registered after all the .ax filters.
            DosCommand.Instance.Execute("regsvr32 /s .\\WebAudioAS.ocx");
            DosCommand.Instance.Execute("regsvr32 /s .\\WebMediaAS.ocx");
            DosCommand.Instance.Execute("regsvr32 /s .\\WebVideoAS.ocx");

            //DLL登録
            DosCommand.Instance.Execute("regsvr32 /s .\\Rt416Controller.dll");
            // The DLLs are registered last, through the same regsvr32 call pattern as the files
            // above.
            DosCommand.Instance.Execute("regsvr32 /s .\\Rt416Video.dll");

        }
    }
}
