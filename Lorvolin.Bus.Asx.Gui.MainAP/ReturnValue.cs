using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 情報取得（Logic.AsDB）の戻り値：コントローラ番号・機器情報の取得
    /// </summary>
    public static class ReturnValue
    {
        /// <summary>正常</summary>
        public const int OK = DBConst.RET_OK;
    }

    /// <summary>
    /// 情報取得（Logic.AsDB）の戻り値：機器・カメラ情報の取得
    /// </summary>
    public static class AsResult
    {
        /// <summary>正常</summary>
        public const int Success = DBConst.RET_OK;
    }

    /// <summary>
    /// 情報取得（Logic.AsDB）の戻り値：機器・カメラ・グループ・マップの一覧の取得
    /// </summary>
    public static class EquipmentErrWrap
    {
        /// <summary>正常</summary>
        public const int ERR_NORMAL = DBConst.RET_OK;
    }

    /// <summary>
    /// 機器タイプ（T_MEQUIPMENT.EQUIPMENT_TYPE）
    /// </summary>
    public static class EquipmentTypeCode
    {
        /// <summary>レコーダー</summary>
        public const int Recorder = (int)DBEquipmentType.Recorder;
    }
}
