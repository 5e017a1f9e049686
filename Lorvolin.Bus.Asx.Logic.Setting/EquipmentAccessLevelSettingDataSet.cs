/*
 * Declares an internal class with no members, fields or behavior.
 */
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    class EquipmentAccessLevelSettingDataSet
    {
    }
}
