namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器管理の状態定義
    /// </summary>
    public static class EquipmentStatus
    {
        /// <summary>
        /// 機器プラグインの開始状態（IEquipment.AfterLogOn に渡す値）
        /// </summary>
        public enum StartStatus
        {
            /// <summary>
            /// ログオン処理（設定アプリは映像を受信しないので全体フレームレートは 0）
            /// </summary>
            LogOnProcess = 0,
        }
    }
}
