namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 圧縮形式（DBのCOMPRESS_TYPEの値: Np1000とNt304が読む1:JPEG 2:MPEG4 3:H.264、0は未設定）
    /// </summary>
    public enum CompressType
    {
        /// <summary>JPEG</summary>
        JPEG = 1,
        /// <summary>JPEG（別名）</summary>
        Jpeg = JPEG,
        /// <summary>JPEG（別名）</summary>
        MJPEG = JPEG,
        /// <summary>MPEG4</summary>
        MPEG4 = 2,
        /// <summary>MPEG4（別名）</summary>
        Mpeg4 = MPEG4,
        /// <summary>H.264</summary>
        H264 = 3
    }
}
