/*
 * Screen split counts, each value equal to its number of screens; ScreenError is 0.
 */
namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 画面分割数
    /// </summary>

    public enum SettingScreenCount
    {
        Screen1 = 1,
        Screen4 = 4,
        Screen9 = 9,
        Screen16 = 16,
        ScreenError = 0
    }

}
