namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Live表示ストリーム種別（DBのSTREAM_TYPEの値）
    /// </summary>
    public enum StreamType
    {
        /// <summary>切断</summary>
        None = 0,
        /// <summary>切断（別名）</summary>
        UNKNOWN = None,
        /// <summary>自動</summary>
        Auto = 1,
        /// <summary>自動（別名）</summary>
        Unicast = Auto,
        /// <summary>自動（別名）</summary>
        StreamA = Auto,
        /// <summary>自動（別名）</summary>
        DEFAULT = Auto,
        /// <summary>Mpeg4/H264 stream1</summary>
        Mpeg4_H264_1 = 2,
        /// <summary>Mpeg4/H264 stream1（別名）</summary>
        Stream1 = Mpeg4_H264_1,
        /// <summary>Mpeg4/H264 stream1（別名）</summary>
        Auto1 = Mpeg4_H264_1,
        /// <summary>Mpeg4/H264 stream1（別名）</summary>
        MulticastMpeg4 = Mpeg4_H264_1,
        /// <summary>Mpeg4/H264 stream1（別名）</summary>
        MulticastH264 = Mpeg4_H264_1,
        /// <summary>Mpeg4/H264 stream1（別名）</summary>
        StreamB = Mpeg4_H264_1,
        /// <summary>Mpeg4/H264 stream1（別名）</summary>
        DUAL = Mpeg4_H264_1,
        /// <summary>Mpeg4/H264 stream2</summary>
        Mpeg4_H264_2 = 3,
        /// <summary>Mpeg4/H264 stream2（別名）</summary>
        Stream2 = Mpeg4_H264_2,
        /// <summary>Mpeg4/H264 stream2（別名）</summary>
        Auto2 = Mpeg4_H264_2,
        /// <summary>Mpeg4/H264 stream2（別名）</summary>
        MulticastMpeg4Plus = Mpeg4_H264_2,
        /// <summary>Mpeg4/H264 stream2（別名）</summary>
        MulticastH264Plus = Mpeg4_H264_2,
        /// <summary>Mpeg4/H264 stream2（別名）</summary>
        StreamC = Mpeg4_H264_2,
        /// <summary>Mpeg4/H264 stream2（別名）</summary>
        TRIPLE = Mpeg4_H264_2
    }
}
