//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// カメラの音声関係の情報を扱うクラス。
    /// </summary>
    //-------------------------------------------------------------------------
    public class CameraAudioInfo
    //-------------------------------------------------------------------------
    {
        private AudioMode _audioMode;
        private OutStatus _outStatus;
        /// <summary>
        /// Result starts at CameraAudioResult.Ng here and is set to Ng again in the constructor. A
        /// new instance therefore reports Ng until a caller stores another result.
        /// </summary>
        private CameraAudioResult _cameraStatusResult = CameraAudioResult.Ng;
        /// <summary>
        /// Holds whatever identifier string the caller assigns; the class itself never parses or
        /// checks it.
        /// </summary>
        private string _outUid;

        //---------------------------------------------------------------------
        /// <summary>
        /// AudioModeプロパティを取得、設定します。 
        /// </summary>
        /// <value>
        /// 取得、設定するAudioModeプロパティの設定値を取得、設定します。
        /// </value>
        public AudioMode AudioMode
        //---------------------------------------------------------------------
        {
            get { return _audioMode; }
            // Setters store the value without validation, so any enum value is accepted, including
            // one outside the declared members.
            set { _audioMode = value; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// OutStatusプロパティを取得、設定します。 
        /// </summary>
        /// <value>
        /// 取得、設定するOutStatusプロパティの設定値を取得、設定します。
        /// </value>
        public OutStatus OutStatus
        //---------------------------------------------------------------------
        {
            get { return _outStatus; }
            set { _outStatus = value; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Resultプロパティを取得、設定します。
        /// </summary>
        /// <value>
        /// 取得、設定するResultプロパティ設定値を取得、設定します。
        /// </value>
        public CameraAudioResult Result
        //---------------------------------------------------------------------
        {
            get { return _cameraStatusResult; }
            set { _cameraStatusResult = value; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// OutUIDプロパティを取得、設定します。
        /// </summary>
        /// <value>
        /// 取得、設定するOutUIDプロパティ設定値を取得、設定します。
        /// </value>
        public string OutUid
        //---------------------------------------------------------------------
        {
            get { return _outUid; }
            set { _outUid = value; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// カメラの音声情報を表すクラスのコンストラクタ。
        /// 初期値を設定します。
        /// </summary>
        public CameraAudioInfo()
        //---------------------------------------------------------------------
        {
            // The defaults describe the state before any status has been read: result Ng, audio
            // mode and output both Off, and no output identifier.
            _cameraStatusResult = CameraAudioResult.Ng;
            _audioMode = AudioMode.Off;
            _outStatus = OutStatus.Off;
            // Starts as an empty string rather than null, so reading OutUid on a fresh instance
            // gives a usable string. A caller can still set it to null through the setter.
            _outUid = string.Empty;
        }
    }
}
