namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ取得先タイプ定義（CameraModel.GetTarget の値）
    /// </summary>
    public enum GetTargetCode
    {
        /// <summary>
        /// ライブ（レコーダー経由で取得する）
        /// </summary>
        LIVE = 1,

        /// <summary>
        /// NAS（カメラから直接取得する）
        /// </summary>
        NAS = 2,
    }
}
