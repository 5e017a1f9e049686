namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// カメラ一覧・グループ一覧で使う値
    /// </summary>
    public static class CameraListParam
    {
        /// <summary>
        /// グループの画面数
        /// </summary>
        public enum ScreenCount
        {
            /// <summary>1画面</summary>
            ONESCREEN = 1,
            /// <summary>4画面</summary>
            FOURSCREEN = 4,
            /// <summary>9画面</summary>
            NINESCREEN = 9,
            /// <summary>16画面</summary>
            SIXTEEN = 16
        }

        /// <summary>
        /// カメラのパンチルト種別（T_MCAMERA.PAN_TILT_TYPE）
        /// </summary>
        public enum PanTiltType
        {
            /// <summary>パンチルトあり（機器ツリーのアイコン3）</summary>
            WIDE = 1,
            /// <summary>パンチルトなし（機器ツリーのアイコン4）</summary>
            PANTILT = 2
        }
    }
}
