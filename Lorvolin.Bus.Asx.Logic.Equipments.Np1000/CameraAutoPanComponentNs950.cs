/*
 * Sends camera motion commands (auto pan, auto track, preset sequence, patrol and stop) to an
 * NP1000 camera over HTTP. Each command method logs its name and then makes one
 * ControlCgiSender.PostEquipmentCgi call with a one-token string array and a request name. The
 * host, port, credentials, proxy values and health-check result come from the Np1000Component
 * given to the constructor. They are read when each command runs, so a command uses whatever that
 * component holds at that moment. chNo and activeX are accepted by every method but none of them
 * reads either one.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// NS950カメラのオートパン実装クラス
    /// </summary>
    public class CameraAutoPanComponentNs950 : ICameraAutoPan, ICommand
    {
        /// <summary>機器コンポーネント</summary>
        private Np1000Component _equipment = null;
        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器コンポーネント</param>
        public CameraAutoPanComponentNs950(IEquipment equipment)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.CameraAutoPanComponentNs950()");
            // The cast throws InvalidCastException for any other IEquipment. A null argument
            // passes the cast, so it fails only later, on the first command that reads _equipment.
            _equipment = (Np1000Component)equipment;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// オートパン開始
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void AutoPan(int chNo,IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.AutoPan()");
            // The command is sent as a single token, and the request name string travels with it.
            // How the token and the name become an actual request is decided inside
            // ControlCgiSender.
            string[] str = { "atpan" };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_Cgi_Np1000",str);
        }
        
        /// <summary>
        /// オートトラック開始
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.AutoTrack()");
            // Same call shape as AutoPan; only the token and the request name differ.
            string[] str = { "attrack" };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoTrack_Cgi_Np1000", str);
        }
        
        /// <summary>
        /// プリセットシーケンス開始
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.PresetSequence()");
            // The preset sequence uses the token "seq" under its own request name.
            string[] str = { "seq" };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "PresetSeq_Cgi_Np1000", str);
        }
        
        /// <summary>
        /// オートソート開始
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void AutoSort(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.AutoSort()");

        }
        /// <summary>
        /// パトロール開始
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void Patrol(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.Patrol()");
            // Patrol sends the plain "patrol" token. PatrolExtend reuses the same request name for
            // its numbered variants.
            string[] str = { "patrol" };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Patrol_Cgi_Np1000",str);
        }        

        /// <summary>
        /// パトロール開始拡張
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="patrolNo">パトロール番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void PatrolExtend(int chNo,int patrolNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.PatrolExtend()");

            // The array is built with one empty slot, which the switch fills. Example: patrolNo 3
            // posts {"patrol3"} under "Patrol_Cgi_Np1000". Any value other than 2, 3 or 4 leaves
            // str[0] null, and the array is still posted.
            string[] str = new string[1];
            switch (patrolNo)
            {
                case 2:
                    str[0] = "patrol2";
                    break;
                case 3:
                    str[0] = "patrol3";
                    break;
                case 4:
                    str[0] = "patrol4";
                    break;
            }
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Patrol_Cgi_Np1000",str);
        }
        /// <summary>
        /// オートパン停止
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="activeX">ActivXインスタンス</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraAutoPanComponentNs950.End()");
            // End sends the token "off" under a request name separate from the one used to start
            // auto pan.
            string[] str = { "off" };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_End_Cgi_Np1000", str);
        }
        #endregion
    }
}
