namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 解像度種別（DBのRESOLUTION_TYPEの値）
    /// </summary>
    public enum ResolutionType
    {
        /// <summary>切断</summary>
        None = 0,
        /// <summary>切断（別名）</summary>
        NONE = None,
        /// <summary>切断（別名）</summary>
        UNKNOWN = None,
        /// <summary>自動</summary>
        Auto = 1,
        /// <summary>QVGA (320×240)</summary>
        Qvga = 2,
        /// <summary>QVGA (320×240)（別名）</summary>
        QVGA = Qvga,
        /// <summary>QVGA (320×240)（別名）</summary>
        QVGA_320x240 = Qvga,
        /// <summary>VGA (640×480)</summary>
        Vga = 3,
        /// <summary>VGA (640×480)（別名）</summary>
        VGA = Vga,
        /// <summary>VGA (640×480)（別名）</summary>
        VGA_480x360 = Vga,
        /// <summary>4VGA (1280×960)</summary>
        FourVga = 4,
        /// <summary>4VGA (1280×960)（別名）</summary>
        SXVGA = FourVga,
        /// <summary>4VGA (1280×960)（別名）</summary>
        HD_1280x720 = FourVga,
        /// <summary>QXGA (2048×1536)</summary>
        Qxga = 5,
        /// <summary>QXGA (2048×1536)（別名）</summary>
        QXGA = Qxga,
        /// <summary>SVGA (800×600)</summary>
        Svga = 6,
        /// <summary>XGA (1024×768)</summary>
        Xga = 7,
        /// <summary>QQVGA (160×120)</summary>
        QQVGA_160x120 = 8,
        /// <summary>JPEG配信</summary>
        JPEG = 9
    }
}
