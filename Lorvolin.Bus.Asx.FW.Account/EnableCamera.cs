namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// 使用可能カメラ(T_MENABLE_HW_INFO.HW_TYPE)の種別。
    /// </summary>
    public static class EnableCamera
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        public const int LayerEquipmentId = 0;

        /// <summary>
        /// カメラID
        /// </summary>
        public const int LayerCameraId = 1;
    }
}
