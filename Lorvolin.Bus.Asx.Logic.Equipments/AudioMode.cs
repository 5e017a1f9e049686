namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声モード
    /// </summary>
    public enum AudioMode
    {
        /// <summary>送受信オフ</summary>
        Off = 0,
        /// <summary>送受信オフ（別名）</summary>
        None = Off,
        /// <summary>送受信オフ（別名）</summary>
        Disable = Off,
        /// <summary>送受信オフ（別名）</summary>
        Stop = Off,
        /// <summary>送受信オフ（別名）</summary>
        INACTIVE = Off,
        /// <summary>送受信オフ（別名）</summary>
        ReceiverOnly = Off,
        /// <summary>送受信オフ（別名）</summary>
        AudioOutputOff_MicInputOff = Off,
        /// <summary>送受信オフ（別名）</summary>
        Notsupport = Off,
        /// <summary>受信のみ</summary>
        In = 1,
        /// <summary>受信のみ（別名）</summary>
        ReceiveMode = In,
        /// <summary>受信のみ（別名）</summary>
        Spkr = In,
        /// <summary>受信のみ（別名）</summary>
        TransceiverOnly = In,
        /// <summary>受信のみ（別名）</summary>
        AudioOutputOn_MicInputOff = In,
        /// <summary>送信のみ</summary>
        Out = 2,
        /// <summary>送信のみ（別名）</summary>
        SendOnlyMode = Out,
        /// <summary>送信のみ（別名）</summary>
        Mic = Out,
        /// <summary>送信のみ（別名）</summary>
        Bidirection = Out,
        /// <summary>送信のみ（別名）</summary>
        AudioOutputOff_MicInputOn = Out,
        /// <summary>受送信ともに可能（半二重）</summary>
        Inout = 3,
        /// <summary>受送信ともに可能（半二重）（別名）</summary>
        InOut = Inout,
        /// <summary>受送信ともに可能（半二重）（別名）</summary>
        InOutHalf = Inout,
        /// <summary>受送信ともに可能（半二重）（別名）</summary>
        BidirectionalHalf = Inout,
        /// <summary>受送信ともに可能（半二重）（別名）</summary>
        SendReceiveMode = Inout,
        /// <summary>受送信ともに可能（半二重）（別名）</summary>
        SpkrTwr = Inout,
        /// <summary>受送信ともに可能（半二重）（別名）</summary>
        TransceiverDominant = Inout,
        /// <summary>相互通話可能（全二重）</summary>
        Interactive = 4,
        /// <summary>相互通話可能（全二重）（別名）</summary>
        InOutFull = Interactive,
        /// <summary>相互通話可能（全二重）（別名）</summary>
        BidirectionalFull = Interactive,
        /// <summary>相互通話可能（全二重）（別名）</summary>
        Sync = Interactive,
        /// <summary>相互通話可能（全二重）（別名）</summary>
        TalkButtonMode = Interactive,
        /// <summary>相互通話可能（全二重）（別名）</summary>
        Twr = Interactive,
        /// <summary>相互通話可能（全二重）（別名）</summary>
        TransceiverBalanced = Interactive,
        /// <summary>その他</summary>
        Other = 5,
        /// <summary>未対応の音声モード</summary>
        UnsupportedAudioMode = 6
    }
}
