namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex.UiAccess
{
    /// <summary>
    /// 電子ズームモード
    /// </summary>
    public enum WebVideoEleZoomMode
    {
        /// <summary>無効</summary>
        Disabled = 0,
        /// <summary>有効</summary>
        Enabled = 1
    }

    /// <summary>
    /// MPEG4デコード幅
    /// </summary>
    public enum WebVideoMpeg4DecWidth
    {
        /// <summary>QVGA</summary>
        AxQVGA = 320,
        /// <summary>VGA</summary>
        AxVGA = 640
    }

    /// <summary>
    /// MPEG4デコード高さ
    /// </summary>
    public enum WebVideoMpeg4DecHeight
    {
        /// <summary>QVGA</summary>
        AxQVGA = 240,
        /// <summary>VGA</summary>
        AxVGA = 480
    }

    /// <summary>
    /// レコーダー種別
    /// </summary>
    public enum WebVideoRecorderType
    {
        /// <summary>映像のみ</summary>
        AxRecVideo = 0
    }

    /// <summary>
    /// ネットワークアクセス方式
    /// </summary>
    public enum WebVideoAccessType
    {
        /// <summary>HTTP</summary>
        AxHTTP = 0,
        /// <summary>HTTPプロキシ経由</summary>
        AxHTTPProxy = 1
    }

    /// <summary>
    /// 画像形式
    /// </summary>
    public enum WebVideoImageFormat
    {
        /// <summary>JPEG</summary>
        AxJPEG = 0
    }

    /// <summary>
    /// フレームレート推定指標
    /// </summary>
    public enum WebVideoRateEstimateMode
    {
        /// <summary>制御なし</summary>
        AxNoControl = 0
    }

    /// <summary>
    /// 転送方式
    /// </summary>
    public enum WebVideoTransMethod
    {
        /// <summary>標準</summary>
        AxStandard = 0
    }

    /// <summary>
    /// 表示方式
    /// </summary>
    public enum WebVideoShowMode
    {
        /// <summary>最新画表示</summary>
        UnlockImage = 0
    }

    /// <summary>
    /// マルチキャストモード
    /// </summary>
    public enum WebVideoMultiCastMode
    {
        /// <summary>自ポートのみ</summary>
        AxOnlyMyPort = 0
    }

    /// <summary>
    /// 最大表示レート
    /// </summary>
    public enum WebVideoMaxViewRate
    {
        /// <summary>制限なし</summary>
        AxTenMillonView = 10000000
    }

    /// <summary>
    /// ヘルスチェック周期（秒）
    /// </summary>
    public enum WebVideoHealthCheckTime
    {
        /// <summary>30秒</summary>
        AxCheckTime30 = 30
    }
}
