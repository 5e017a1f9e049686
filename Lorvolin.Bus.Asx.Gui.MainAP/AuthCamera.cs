using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 使用可能カメラ（EnableCameras.Contains）の種別：ライブ表示の権限
    /// </summary>
    public static class AuthCamera
    {
        /// <summary>機器</summary>
        public const int Equipment = EnableCamera.LayerEquipmentId;
        /// <summary>カメラのライブ映像</summary>
        public const int LiveImage = EnableCamera.LayerCameraId;
    }

    /// <summary>
    /// 使用可能カメラ（EnableCameras.Contains）の種別：検索対象の権限
    /// </summary>
    public static class AccessControlType
    {
        /// <summary>機器（広域）</summary>
        public const int WideArea = EnableCamera.LayerEquipmentId;
        /// <summary>カメラ</summary>
        public const int Camera = EnableCamera.LayerCameraId;
    }

    /// <summary>
    /// VMD検索エリアの座標（IVmdSearch.GetVmdArea の配列の位置）
    /// </summary>
    public enum AreaCoordinate
    {
        /// <summary>左上X（配列の0番目、1番目は左上Y）</summary>
        UpperLeftX = 0,
        /// <summary>右下X（配列の2番目、3番目は右下Y）</summary>
        LowerRightX = 2
    }
}
