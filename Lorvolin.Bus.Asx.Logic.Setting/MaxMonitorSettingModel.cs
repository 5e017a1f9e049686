namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 最大監視数モデル(アプリケーション間データ受渡し)
    /// </summary>
    public class MaxMonitorSettingModel
    {
        /// <summary>
        /// 操作・分析用_最大監視数
        /// </summary>
        private int _opeMonitorMax;

        /// <summary>
        /// ライブ用監視数
        /// </summary>
        private int _liveMonitorMax;

        /// <summary>
        /// 操作・分析最大監視数取得
        /// </summary>
        public int OpeMonitorMax
        {
            // Starts at 0 until assigned; no upper bound is enforced here.
            get { return _opeMonitorMax; }
            set { _opeMonitorMax = value; }
        }

        /// <summary>
        /// ライブ用最大監視数取得
        /// </summary>
        public int LiveMonitorMax
        {
            // Independent of OpeMonitorMax; neither value limits the other.
            get { return _liveMonitorMax; }
            set { _liveMonitorMax = value; }
        }
    }
}
