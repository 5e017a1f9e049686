using System;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// 装置カタログ情報ヘルパクラス。
    /// </summary>
    //-------------------------------------------------------------------------
    public sealed class CatalogInfoHelper
    //-------------------------------------------------------------------------
    {
        //JPN: 面数
        //ENG: Number of surfaces
        public const short MaxChannels = 64;
        //JPN: サマータイムの設定数
        //ENG: Number of summertime settings
        public const int MaxSummertimeNumber = 10;
        //JPN: ND300系の面数
        //ENG: ND300 series of surfaces
        public const short Nd300Channels = 32;
        //JPN: HD309系の面数
        //ENG: Number of surfaces in HD309
        public const short Hd309Channels = 9;
        //JPN: HD316系の面数
        //ENG: Number of HD316 series surfaces
        public const short Hd316Channels = 16;
        //JPN: ND400系の面数
        //ENG: ND400 series of surfaces
        public const short Nd400Channels = 64;
        //JPN: NV200系の面数
        //ENG: NV200 line of surfaces
        public const short Nv200Channels = 16;
        //JPN: HD600系の面数
        //ENG: HD600 series number of surfaces
        public const short Hd600Channels = 16;
        //JPN: 端子毎記録装置の接続可能装置数
        //ENG: Number of equipment that can be connected per terminal recording device
        public const int MaxTerminalNumber = 32;
        //JPN: ND200系の接続可能装置数
        //ENG: Number of connectable devices of ND200 series
        public const short Nd200TerminalNumber = 16;
        //JPN: ND300系接続可能装置数
        //ENG: ND300 connection number of devices systems
        public const short Nd300TerminalNumber = 16;
        //JPN: ND400系接続可能装置数
        //ENG: The ND400 can be connected number of equipment
        public const short Nd400TerminalNumber = 32;
        //JPN: HD600系接続可能装置数
        //ENG: HD600 connection number of devices based
        public const short Hd600TerminalNumber = 16;
        //JPN: NV200系接続可能装置数
        //ENG: The NV200 can be connected number of equipment
        public const short Nv200TerminalNumber = 9;

        //---------------------------------------------------------------------
        /// <summary>
        /// クラスのコンストラクタ。
        /// </summary>
        //---------------------------------------------------------------------
        private CatalogInfoHelper()
        //---------------------------------------------------------------------
        {
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// パンチルト種別変換。
        /// </summary>
        /// <param name="panTiltType">
        /// パンチルト種別。
        /// </param>
        /// <returns>
        /// <see cref="PanTiltType"/>
        /// </returns>
        /// <exception cref="ArgumentException">
        /// パンチルト種別の書式が不正。
        /// </exception>
        //---------------------------------------------------------------------
        public static PanTiltType ToPanTiltType(string panTiltType)
        //---------------------------------------------------------------------
        {
            int value;
            // Codes 1 to 17 map to Fixed or PanTiltOk; any other number, including 0 and
            // negatives, also gives PanTiltOk.
            if (int.TryParse(panTiltType, out value))
            {
                switch (value)
                {
                    //JPN: チルト不可 (固定カメラ)
                    //ENG: Tilt disable (fixed camera)
                    case 1:
                        return PanTiltType.Fixed;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 2:
                        return PanTiltType.PanTiltOk;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 3:
                        return PanTiltType.PanTiltOk;
                    //JPN: チルト不可 (固定カメラ)
                    //ENG: Tilt disable (fixed camera)
                    case 4:
                        return PanTiltType.Fixed;
                    //JPN: ホットスポット (固定カメラ)
                    //ENG: Hot spots (fixed camera)
                    case 5:
                        return PanTiltType.Fixed;
                    //JPN: パノラマ (固定カメラ)
                    //ENG: Panorama (fixed camera)
                    case 6:
                        return PanTiltType.Fixed;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 7:
                        return PanTiltType.PanTiltOk;
                    //JPN: エンコーダモデル (固定カメラ)
                    //ENG: Encoder model (fixed camera)
                    case 8:
                        return PanTiltType.Fixed;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 9:
                        return PanTiltType.PanTiltOk;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 10:
                        return PanTiltType.PanTiltOk;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 11:
                        return PanTiltType.PanTiltOk;
                    //JPN: パンチルト (使用可)
                    //ENG: Pan and tilt (in use)
                    case 12:
                        return PanTiltType.PanTiltOk;
                    //JPN: 複数センサ (固定カメラ)
                    //ENG: Multiple sensor (fixed camera)
                    case 13:
                        return PanTiltType.Fixed;
                    //JPN: パンフェード (使用可)
                    //ENG: Pan fade (in use)
                    case 14:
                        return PanTiltType.PanTiltOk;
                    //JPN: 振り子 (使用可)
                    //ENG: Pendulum (in use)
                    case 15:
                        return PanTiltType.PanTiltOk;
                    //JPN: チルト自動反転 (使用可)
                    //ENG: Tilt automatic inversion (in use)
                    case 16:
                        return PanTiltType.PanTiltOk;
                    //JPN: フリップ/ミラー (使用可)
                    //ENG: Flip / mirror (in use)
                    case 17:
                        return PanTiltType.PanTiltOk;
                    // An unknown code falls back to PanTiltOk, so a new device code is treated as
                    // able to pan and tilt.
                    default:
                        //JPN: 不正な値の場合、パンチルト (使用可)を返す
                        //ENG: If an invalid value, (in use) to return the pan-tilt
                        return PanTiltType.PanTiltOk;
                }
            }
            else
            {
                // Only text that is not an integer throws; null and empty text also land here.
                throw new ArgumentException("パンチルトかどうか:" + panTiltType + "は数値でない");
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 圧縮形式変換。
        /// </summary>
        /// <param name="compressType">
        /// 圧縮形式。
        /// </param>
        /// <returns>
        /// <see cref="CompressType"/>
        /// </returns>
        /// <exception cref="ArgumentException">
        /// 圧縮形式の書式が不正。
        /// </exception>
        //---------------------------------------------------------------------
        public static CompressType ToCompressType(string compressType)
        //---------------------------------------------------------------------
        {
            if (compressType == null)
            {
                throw new ArgumentNullException("compressType");
            }

            // Matching is exact and case-sensitive, so "jpeg" or "H.264" throws.
            if ("JPEG".Equals(compressType))
            {
                return CompressType.Jpeg;
            }
            else if ("MPEG4".Equals(compressType))
            {
                return CompressType.Mpeg4;
            }
            else if ("H264".Equals(compressType))
            {
                return CompressType.H264;
            }
            else if (compressType.Length == 0)
            {
                return CompressType.Mpeg4;
            }
            else
            {
                throw new ArgumentException("圧縮形式:" + compressType + "は無効な値");
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 解像度種別変換。
        /// </summary>
        /// <param name="resolutionType">
        /// 解像度種別。
        /// </param>
        /// <returns>
        /// <see cref="ResolutionType"/>
        /// </returns>
        /// <exception cref="ArgumentException">
        /// 解像度種別が不正。
        /// </exception>
        //---------------------------------------------------------------------
        public static ResolutionType ToResolutionType(string resolutionType)
        //---------------------------------------------------------------------
        {
            int value;
            // Only codes 0 to 6 are accepted; any other number or non-numeric text throws
            // ArgumentException.
            if (int.TryParse(resolutionType, out value))
            {
                switch (value)
                {
                    //JPN: 切断
                    //ENG: cut
                    case 0:
                        return ResolutionType.None;
                    //JPN: 自動
                    //ENG: automatic
                    case 1:
                        return ResolutionType.Auto;
                    //JPN: QVGA (320×240 / 176×144)
                    //ENG: QVGA (320×240 / 176×144)
                    case 2:
                        return ResolutionType.Qvga;
                    //JPN: VGA (640×480)
                    //ENG: VGA (640 × 480)
                    case 3:
                        return ResolutionType.Vga;
                    //JPN: 4VGA (1280×960)
                    //ENG: 4VGA (1,280 × 960)
                    case 4:
                        return ResolutionType.FourVga;
                    //JPN: QXGA (2048×1536)
                    //ENG: QXGA (2048 x 1536)
                    case 5:
                        return ResolutionType.Qxga;
                    //JPN: SVGA (800×600)
                    //ENG: SVGA (800 x 600 )
                    case 6:
                        return ResolutionType.Svga;
                    default:
                        throw new ArgumentException("解像度:" + resolutionType + "は無効な値");
                }
            }
            else
            {
                throw new ArgumentException("解像度:" + resolutionType + "は数値でない");
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// フレームレート変換。
        /// </summary>
        /// <param name="frameRate">
        /// フレームレート。
        /// </param>
        /// <returns>
        /// フレームレート。
        /// </returns>
        /// <exception cref="ArgumentException">
        /// フレームレートの書式が不正。
        /// </exception>
        //---------------------------------------------------------------------
        public static float ToFrameRate(string frameRate)
        //---------------------------------------------------------------------
        {
            // "ALL" means 30 frames per second; other values are stored as tenths of a frame.
            if ("ALL".Equals(frameRate))
            {
                return 30.0f;
            }

            float number;
            if (float.TryParse(frameRate, out number))
            {
                // The value is in tenths, so "75" gives 7.5 and "300" gives 30; parsing follows
                // the current culture's number format.
                return (float)((double)number / 10);
            }
            else
            {
                throw new ArgumentException("LiveRate不正:" + frameRate);
            }
        }
        
        //---------------------------------------------------------------------
        /// <summary>
        /// Live表示ストリーム種別変換。
        /// </summary>
        /// <param name="streamType">
        /// Live表示ストリーム種別。
        /// </param>
        /// <returns>
        /// <see cref="StreamType"/>
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Live表示ストリーム種別が不正。
        /// </exception>
        //---------------------------------------------------------------------
        public static StreamType ToStreamType(string streamType)
        //---------------------------------------------------------------------
        {
            int value;
            // Only codes 0 to 3 are accepted; anything else throws ArgumentException.
            if (int.TryParse(streamType, out value))
            {
                switch (value)
                {
                    //JPN: 切断
                    //ENG: cut
                    case 0:
                        return StreamType.None;
                    //JPN: 自動
                    //ENG: automatic
                    case 1:
                        return StreamType.Auto;
                    //JPN: Mpeg4/H264stream1
                    //ENG: Mpeg4 / H264stream1
                    case 2:
                        return StreamType.Mpeg4_H264_1;
                    //JPN: Mpeg4/H264stream2
                    //ENG: Mpeg4 / H264stream2
                    case 3:
                        return StreamType.Mpeg4_H264_2;
                    default:
                        throw new ArgumentException("ストリーム種別:" + streamType + "は無効な値");
                }
            }
            else
            {
                throw new ArgumentException("ストリーム種別:" + streamType + "は数値でない");
            }
        }

        /// <summary>
        /// サマータイム方式変換。
        /// </summary>
        /// <param name="summertimeType">サマータイム方式。</param>
        /// <returns>
        /// <see cref="SummertimeType"/>
        /// </returns>
        /// <exception cref="ArgumentException">
        /// サマータイム方式が不正。
        /// </exception>
        public static SummertimeType ToSummertimeType(string summertimeType)
        {
            int value;
            // Only codes 0 to 2 are accepted; 0 is Out, 1 is In, 2 is Auto.
            if (int.TryParse(summertimeType, out value))
            {
                switch (value)
                {
                    //JPN: サマータイム設定なし
                    //ENG: No summertime setting
                    case 0:
                        return SummertimeType.Out;
                    //JPN: 時間を切り替えない
                    //ENG: To not change the time
                    case 1:
                        return SummertimeType.In;
                    //JPN: 日時で自動的に切り替え
                    //ENG: Automatically switches the time set
                    case 2:
                        return SummertimeType.Auto;
                    default:
                        throw new ArgumentException("サマータイム型:" + summertimeType + "は無効な値");
                }
            }
            else
            {
                throw new ArgumentException("サマータイム型:" + summertimeType + "は数値でない");
            }
        }
    }
}
