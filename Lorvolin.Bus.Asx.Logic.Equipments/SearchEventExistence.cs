namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索条件の有無
    /// </summary>
    /// <remarks>
    /// The Nd400 searches send the name of the value as the CGI parameter (ToString().ToUpper()):
    /// OFF, ON, BOTH. Enum.ToString picks among equal values by a binary search over the names in
    /// declaration order, so the order below puts OFF, ON and Both where that search lands.
    /// </remarks>
    public enum SearchEventExistence
    {
        /// <summary>なし（別名）</summary>
        None = 0,
        /// <summary>なし（別名）</summary>
        Off = None,
        /// <summary>なし</summary>
        OFF = None,
        /// <summary>あり（別名）</summary>
        Existence = 1,
        /// <summary>あり（別名）</summary>
        Valid = Existence,
        /// <summary>あり（別名）</summary>
        NotOutput = Existence,
        /// <summary>あり</summary>
        ON = Existence,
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
