namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// エンコーダチャンネルの圧縮形式（DBのCOMPRESS_TYPEの値）
    /// </summary>
    public enum ImageFormat
    {
        /// <summary>JPEG</summary>
        JPEG = 1,
        /// <summary>MPEG4</summary>
        MPEG4 = 2,
        /// <summary>H.264</summary>
        H264 = 3
    }

    /// <summary>
    /// JPEGの解像度（DBのRESOLUTION_TYPEの値）
    /// </summary>
    public enum JpegResolution
    {
        /// <summary>QVGA</summary>
        QVGA = 2,
        /// <summary>VGA</summary>
        VGA = 3,
        /// <summary>4VGA</summary>
        XVGA = 4
    }

    /// <summary>
    /// NT304のログ定義
    /// </summary>
    public static class Nt304LogDef
    {
        /// <summary>ログのカテゴリ名</summary>
        public const string CAMERALOGICNAME = "Nt304";
    }
}
