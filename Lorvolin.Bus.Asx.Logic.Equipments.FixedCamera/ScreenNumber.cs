namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 1画面表示の画面数
    /// </summary>
    public enum OneScreen
    {
        /// <summary>1画面</summary>
        OneScreen = 1
    }

    /// <summary>
    /// 4画面表示の画面数
    /// </summary>
    public enum FourScreen
    {
        /// <summary>4画面</summary>
        FourScreen = 4
    }

    /// <summary>
    /// 9画面表示の画面数
    /// </summary>
    public enum NineScreen
    {
        /// <summary>9画面</summary>
        NineScreen = 9
    }

    /// <summary>
    /// 16画面表示の画面数
    /// </summary>
    public enum SixteenScreen
    {
        /// <summary>16画面</summary>
        SixteenScreen = 16
    }
}
