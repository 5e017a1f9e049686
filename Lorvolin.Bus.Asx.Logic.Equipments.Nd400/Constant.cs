namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// カメラ画像の圧縮形式（DBのCOMPRESS_TYPEの値）
    /// </summary>
    public enum NdCompType
    {
        /// <summary>JPEG</summary>
        JPEG = 1,
        /// <summary>MPEG4</summary>
        MPEG = 2,
        /// <summary>H.264</summary>
        H264 = 3
    }

    /// <summary>
    /// 映像コントロールへ渡す圧縮方式（プロトコル用の値）
    /// </summary>
    public enum NdImageType
    {
        /// <summary>JPEG</summary>
        JPEG = 0,
        /// <summary>MPEG4</summary>
        MPEG_NORMAL = 1,
        /// <summary>H.264</summary>
        H264 = 2
    }

    /// <summary>
    /// 映像コントロールへ渡す音声形式
    /// </summary>
    public enum NdAudioType
    {
        /// <summary>G.726</summary>
        G726 = 0
    }

    /// <summary>
    /// フレームレート推定指標
    /// </summary>
    public enum NdEstimateType
    {
        /// <summary>再接続</summary>
        RECONNECTION = 0
    }

    /// <summary>
    /// ネットワークアクセス方式
    /// </summary>
    public enum NdAccessType
    {
        /// <summary>プロキシ未使用</summary>
        NotSetProxy = 0,
        /// <summary>プロキシ使用</summary>
        SetProxy = 1
    }

    /// <summary>
    /// 接続方式
    /// </summary>
    public enum NdConMethodType
    {
        /// <summary>自動</summary>
        AUTO = 0,
        /// <summary>MPEG4をHTTPで受信</summary>
        MPEG4_HTTP = 1
    }

    /// <summary>
    /// 表示方式
    /// </summary>
    public enum NdShowType
    {
        /// <summary>最新画表示</summary>
        LATEST = 0
    }

    /// <summary>
    /// 音声の転送方式
    /// </summary>
    public enum NdTransportType
    {
        /// <summary>HTTP</summary>
        HTTP = 0,
        /// <summary>UDP</summary>
        UDP = 1
    }

    /// <summary>
    /// マルチキャストの使用
    /// </summary>
    public enum NdCastType
    {
        /// <summary>ユニキャスト</summary>
        NOUSE = 0
    }

    /// <summary>
    /// UDPポートの変更方式
    /// </summary>
    public enum NdChangePortType
    {
        /// <summary>自動チェンジポート</summary>
        AUTO = 0
    }

    /// <summary>
    /// 音切れ防止の使用
    /// </summary>
    public enum NdEccorType
    {
        /// <summary>使用する</summary>
        USE = 1
    }

    /// <summary>
    /// 音声ビットレート
    /// </summary>
    public enum VoiceCompressType
    {
        /// <summary>通常</summary>
        Noraml = 0
    }

    /// <summary>
    /// ライブ映像の取得先（DBのGET_TARGETの値）
    /// </summary>
    public enum ImageSorce
    {
        /// <summary>レコーダー配信</summary>
        Recorder = 1,
        /// <summary>カメラ配信</summary>
        Camera = 2
    }

    /// <summary>
    /// 映像の取得先（DBのGET_TARGETの値）
    /// </summary>
    public enum GetTarget
    {
        /// <summary>レコーダー</summary>
        Recorder = 1,
        /// <summary>カメラ直接</summary>
        Camera = 2
    }

    /// <summary>
    /// カメラ制御の送信先（DBのGET_TARGETの値）
    /// </summary>
    public enum GetTargetDef
    {
        /// <summary>レコーダー経由</summary>
        Recorder = 1,
        /// <summary>カメラ直接制御</summary>
        DirectControl = 2
    }

    /// <summary>
    /// パンチルト座標変換の定数
    /// </summary>
    public enum CameraPanTiltParamDef
    {
        /// <summary>中心からの変化量の上限</summary>
        ChangeValue = 15
    }

    /// <summary>
    /// 映像コントロールの画像形式
    /// </summary>
    public enum eImageFormat
    {
        /// <summary>JPEG</summary>
        EImgFormat_JPEG = 0,
        /// <summary>MPEG4</summary>
        EImgFormat_MPEG4 = 1,
        /// <summary>H.264</summary>
        EImgFormat_H264 = 2
    }

    /// <summary>
    /// フレームレート推定指標
    /// </summary>
    public enum eRateEstimateMode
    {
        /// <summary>登録値</summary>
        EMode_Register = 0
    }

    /// <summary>
    /// 音声指定
    /// </summary>
    public enum eAudioMode
    {
        /// <summary>音声なし</summary>
        EAudio_Disable = 0
    }

    /// <summary>
    /// ネットワークアクセス指定時の動作
    /// </summary>
    public enum eAccessType
    {
        /// <summary>通常</summary>
        AccessType_Normal = 0,
        /// <summary>プロキシ経由</summary>
        AccessType_Proxy = 1
    }

    /// <summary>
    /// 転送モード
    /// </summary>
    public enum eTransMethod
    {
        /// <summary>PULL転送</summary>
        ETrans_Pull = 0
    }

    /// <summary>
    /// 画像表示モード
    /// </summary>
    public enum eShowMode
    {
        /// <summary>画像のみ</summary>
        EShow_ImageOnly = 0
    }

    /// <summary>
    /// MPEG4デコーダ設定
    /// </summary>
    public enum eMPEG4DecoderMode
    {
        /// <summary>ユーザー指定</summary>
        EMPEG4DecMode_User = 0
    }

    /// <summary>
    /// MPEG4表示モード
    /// </summary>
    public enum eMPEG4ViewMode
    {
        /// <summary>縮小表示</summary>
        EMPEG4ViewMode_Reduction = 0
    }

    /// <summary>
    /// 電子ズーム
    /// </summary>
    public enum eEleZoom
    {
        /// <summary>走動線に追従</summary>
        EEleZoom_FollowLine = 0
    }

    /// <summary>
    /// レコーダー種別
    /// </summary>
    public enum eRecorderType
    {
        /// <summary>HD600</summary>
        ERecType_HD600 = 0
    }

    /// <summary>
    /// VMD枠の種別
    /// </summary>
    public enum eVmdFrameType
    {
        /// <summary>有効枠</summary>
        EVmdFrameType_Alive = 0
    }

    /// <summary>
    /// VMD目盛り線の色
    /// </summary>
    public enum eVmdScaleLineColor
    {
        /// <summary>白</summary>
        EVmdScaleLineColor_White = 16777215
    }
}
