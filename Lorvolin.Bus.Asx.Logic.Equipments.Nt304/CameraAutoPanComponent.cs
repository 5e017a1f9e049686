/*
 * Sends Nt304 camera auto-motion requests as single CGI posts. Each method except PatrolExtend
 * looks up the encoder channel for chNo and builds a two-item argument array: a mode word, then
 * that encoder's channel number. It passes the array, together with the device's host,
 * credentials, proxy settings and health-check result, to ControlCgiSender under a CGI name that
 * belongs to that method. The only state is the equipment reference set in the constructor, so the
 * methods may be called in any order. End sends the "off" word whichever mode was started.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラのオートパン制御を行う
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        /// <summary>
        /// Supplies the connection settings and the channel map read on every call; it is assigned
        /// once in the constructor.
        /// </summary>
        private Nt304Component _equipment;



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器操作部コンポーネント</param>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.CameraAutoPanComponent()");

            // The cast throws InvalidCastException for any other IEquipment implementation, so
            // this component works only with an Nt304Component.
            _equipment = (Nt304Component)equipment;

        }

        /// <summary>
        /// オートパンを行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void AutoPan(int chNo, IVideoActiveX activeX)
        {
          
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoPan()");

            // Index 0 holds the mode word and index 1 the channel number; every sending method in
            // this class uses this two-slot layout.
            string[] arg = new string[2];

            arg[0] = "atpan";
            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            // chNo must be a key of EncoderChDictionary; the value sent is the encoder entry's
            // ChNumber, not chNo itself.
            arg[1] = encoderCh.ChNumber.ToString();

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "AutoPan_Cgi_Nt304", arg);
        }

        /// <summary>
        /// オートトラッキングを行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoTrack()");

            string[] arg = new string[2];

            // Same layout as AutoPan, but with the "attrack" word and sent under the PresetAttrack
            // CGI name.
            arg[0] = "attrack";
            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            arg[1] = encoderCh.ChNumber.ToString();

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "PresetAttrack_Cgi_Nt304", arg);


        }

        /// <summary>
        /// プリセットシーケンスを行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
        {
            
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PresetSequence()");

            string[] arg = new string[2];

            // Same two-slot layout, with the "seq" word for preset sequence.
            arg[0] = "seq";
            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            arg[1] = encoderCh.ChNumber.ToString();

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "PresetSeq_Cgi_Nt304", arg);

        }

        /// <summary>
        /// オートソートを行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX)
        {
          
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.AutoSort()");

            string[] arg = new string[2];

            // The "sort" word selects auto sort; only the word and the CGI name differ from
            // AutoPan.
            arg[0] = "sort";
            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            arg[1] = encoderCh.ChNumber.ToString();

            //CGIを呼び出し。
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "AutoSort_Cgi_Nt304", arg);
        }

        /// <summary>
        /// 巡回を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void Patrol(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.Patrol()");

            string[] arg = new string[2];

            // The "patrol" word goes out under its own CGI name; this method has no patrol number,
            // unlike PatrolExtend.
            arg[0] = "patrol";
            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            arg[1] = encoderCh.ChNumber.ToString();

            //CGIを呼び出し。
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "Patrol_Cgi_Nt304", arg);
        }

        /// <summary>
        /// 巡回(拡張)を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="patrolNo">巡回番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX)
        {

            // Only logs, so a caller gets no error and no request reaches the camera.
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.PatrolExtend()");

            // カメラ未対応
        }

        /// <summary>
        /// 各オートパン機能を停止する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {

            
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraAutoPanComponent.End()");


            string[] arg = new string[2];

            // The "off" word uses a CGI name separate from AutoPan's. The class keeps no record of
            // the running mode, so End sends the same request after any of the modes above.
            arg[0] = "off";
            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            arg[1] = encoderCh.ChNumber.ToString();

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "AutoPan_End_Cgi_Nt304", arg);
        }
    }
}
