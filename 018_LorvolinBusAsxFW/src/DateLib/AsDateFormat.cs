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
    }
}
