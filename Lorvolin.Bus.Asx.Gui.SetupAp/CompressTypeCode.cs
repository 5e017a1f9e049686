namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ取得先[NAS]時の圧縮指定 取得方法定義
    /// </summary>
    public enum CompressTypeCode
    {
        /// <summary>
        /// 非配信（JPEG を取得する。解像度・フレームレートを指定する）
        /// </summary>
        COMPRESSTYPE_NONE = 0,
    }
}
