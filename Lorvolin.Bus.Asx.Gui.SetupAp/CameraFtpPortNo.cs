namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ情報の FTP ポート番号欄の値定義
    /// （カメラ取得先[NAS]時は圧縮指定 取得方法を保持する）
    /// </summary>
    public enum CameraFtpPortNo
    {
        /// <summary>
        /// 未使用（非配信）
        /// </summary>
        NONEUSE = CompressTypeCode.COMPRESSTYPE_NONE,
    }
}
