namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// ログイン結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>初期値</summary>
        NoOperation = 0,
        /// <summary>正常</summary>
        Ok = 1,
        /// <summary>ユーザ認証エラー</summary>
        UserAttestationError = 2,
        /// <summary>Portが開けない</summary>
        PortCompositeError = 3,
        /// <summary>接続ユーザー数オーバー</summary>
        UserExcess = 4,
        /// <summary>接続タイムアウト</summary>
        Timeout = 5,
        /// <summary>ビデオロスト</summary>
        ActivexVideoLossError = 6,
        /// <summary>RTSPエラー</summary>
        ActivexRtspError = 7,
        /// <summary>その他理由でログオンできなかった</summary>
        NG = 8,
        /// <summary>ストリームタイプが合っていない</summary>
        StreamTypeMismatchError = 9,
        /// <summary>ストリームタイプが未設定</summary>
        StreamTypeOffError = 10
    }

    /// <summary>
    /// 配信方式
    /// </summary>
    public enum Delivery
    {
        /// <summary>multicast</summary>
        Multicast = 0,
        /// <summary>unicast(auto)</summary>
        AutoUnicast = 1,
        /// <summary>unicast(manual)</summary>
        ManualUnicast = 2,
        /// <summary>dual jpeg</summary>
        DualJpeg = 3,
        /// <summary>multicast jpeg</summary>
        MulticastJpeg = 4
    }

    /// <summary>
    /// 映像の転送方式
    /// </summary>
    public enum TransMethod
    {
        /// <summary>UDP(HTTP経由)</summary>
        UdpHttpUdp = 0,
        /// <summary>RTSP/RTP/UDP</summary>
        RtspRtpUdp = 1
    }

    /// <summary>
    /// 表示方式
    /// </summary>
    public enum ShowMode
    {
        /// <summary>画面に合わせる</summary>
        FIT = 0
    }

    /// <summary>
    /// マルチキャストモード
    /// </summary>
    public enum MultiCastMode
    {
        /// <summary>ユニキャスト</summary>
        Unicast = 0,
        /// <summary>マルチキャスト</summary>
        Multicast = 1
    }

    /// <summary>
    /// 音声形式
    /// </summary>
    public enum VoiceFormatMethod
    {
        /// <summary>PCM</summary>
        PCM = 0
    }

    /// <summary>
    /// 音声受信の転送方式
    /// </summary>
    public enum VoiceTransMethod
    {
        /// <summary>HTTP</summary>
        HTTP = 0,
        /// <summary>UDP</summary>
        UDP = 1
    }

    /// <summary>
    /// 音声送信の転送方式
    /// </summary>
    public enum VoiceSendTransMethod
    {
        /// <summary>HTTP</summary>
        HTTP = 0,
        /// <summary>UDP</summary>
        UDP = 1
    }

    /// <summary>
    /// 音切れ防止
    /// </summary>
    public enum ErrorConcealment
    {
        /// <summary>使用しない</summary>
        OFF = 0,
        /// <summary>使用する</summary>
        ON = 1
    }

    /// <summary>
    /// UDPポートの固定
    /// </summary>
    public enum FixUDPPort
    {
        /// <summary>固定しない</summary>
        No = 0,
        /// <summary>固定する</summary>
        Yes = 1
    }

    /// <summary>
    /// 映像コントロールのMonitorプロパティの値
    /// </summary>
    public static class Monitor
    {
        /// <summary>スマート表示</summary>
        public const int Smart = 1;
    }
}
