namespace Lorvolin.Bus.Asx.FW.DateLib
{
    /// <summary >
    /// AsDateFormatクラス
    /// </summary>
    public enum AsDateFormat : int
    {
        /// yyyymmdd
        Yyyymmdd,
        /// mmddyyyy
        Mmddyyyy,
        /// mmm-dd-yyyy
        Mmmddyyyy,
        /// dd/mm/yyyy
        Ddmmyyyy,
        /// dd-mmm-yyyy
        Ddmmmyyyy,
        /// yyyymmdd（別名）
        YMD = Yyyymmdd,
        /// yyyymmdd（別名）
        YearMonthDay = Yyyymmdd,
        /// yyyymmdd（別名：標準形式）
        Standard = Yyyymmdd,
        /// yyyymmdd（別名：西暦）
        AD = Yyyymmdd,
        /// yyyymmdd（別名：数値形式）
        Numeric = Yyyymmdd,
        /// yyyymmdd（別名：未設定時の既定値）
        NotSet = Yyyymmdd,
        /// mmddyyyy（別名）
        MDY = Mmddyyyy,
        /// mmddyyyy（別名）
        MonthDayYear = Mmddyyyy,
        /// mmm-dd-yyyy（別名）
        MMDY = Mmmddyyyy,
        /// mmm-dd-yyyy（別名）
        MMMDayYear = Mmmddyyyy,
        /// dd/mm/yyyy（別名）
        DMY = Ddmmyyyy,
        /// dd/mm/yyyy（別名）
        DayMonthYear = Ddmmyyyy,
        /// dd-mmm-yyyy（別名）
        DMMY = Ddmmmyyyy,
        /// dd-mmm-yyyy（別名）
        DayMMMYear = Ddmmmyyyy,
    }
}
