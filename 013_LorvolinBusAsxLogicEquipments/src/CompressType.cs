namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 圧縮形式（DBのCOMPRESS_TYPEの値）
    /// </summary>
    public enum CompressType
    {
        /// <summary>JPEG</summary>
        JPEG = 0,
        /// <summary>JPEG（別名）</summary>
        Jpeg = JPEG,
        /// <summary>JPEG（別名）</summary>
        MJPEG = JPEG,
        /// <summary>MPEG4</summary>
        MPEG4 = 1,
        /// <summary>MPEG4（別名）</summary>
        Mpeg4 = MPEG4,
        /// <summary>H.264</summary>
        H264 = 2
    }
}
