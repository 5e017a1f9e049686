namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索条件の有無
    /// </summary>
    public enum SearchEventExistence
    {
        /// <summary>なし</summary>
        Off = 0,
        /// <summary>なし（別名）</summary>
        OFF = Off,
        /// <summary>なし（別名）</summary>
        None = Off,
        /// <summary>あり</summary>
        ON = 1,
        /// <summary>あり（別名）</summary>
        Existence = ON,
        /// <summary>あり（別名）</summary>
        Valid = ON,
        /// <summary>あり（別名）</summary>
        NotOutput = ON,
        /// <summary>あり（別名）</summary>
        Exist = ON,
        /// <summary>あり（別名）</summary>
        Event = ON,
        /// <summary>あり（別名）</summary>
        ExistInSd = ON,
        /// <summary>あり（別名）</summary>
        ExistInBothHddAndSd = ON,
        /// <summary>あり（別名）</summary>
        AlreadyExist = ON,
        /// <summary>両方</summary>
        Both = 2,
        /// <summary>両方（別名）</summary>
        Nop = Both
    }
}
