namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声出力状態
    /// </summary>
    public enum OutStatus
    {
        /// <summary>出力オフ</summary>
        Off = 0,
        /// <summary>出力オフ（別名）</summary>
        OFF = Off,
        /// <summary>出力オフ（別名）</summary>
        Release = Off,
        /// <summary>出力オフ（別名）</summary>
        none = Off,
        /// <summary>出力オフ（別名）</summary>
        InitValue = Off,
        /// <summary>出力オン</summary>
        On = 1,
        /// <summary>出力オン（別名）</summary>
        ON = On,
        /// <summary>出力オン（別名）</summary>
        Push = On,
        /// <summary>出力オン（別名）</summary>
        Hold = On,
        /// <summary>出力オン（別名）</summary>
        HaveOutSight = On,
        /// <summary>他のクライアントが出力中</summary>
        Bandwidth = 2,
        /// <summary>他のクライアントが出力中（別名）</summary>
        REJECT = Bandwidth,
        /// <summary>他のクライアントが出力中（別名）</summary>
        NG = Bandwidth,
        /// <summary>他のクライアントが出力中（別名）</summary>
        GetOutSight = Bandwidth,
        /// <summary>スピーカーアイコンなし</summary>
        NoSpklIcon = 3
    }
}
