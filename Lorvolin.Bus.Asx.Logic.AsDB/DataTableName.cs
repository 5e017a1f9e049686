namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// テーブル名定義
    /// </summary>
    public class DataTableName
    {
        /// <summary>
        /// カメラ情報テーブルの名前
        /// </summary>                
        public const string CameraInfo = "CAMERAINFO";
        /// <summary>
        /// 機器情報テーブルの名前
        /// </summary>                
        public const string EquipmentInfo = "EQUIPMENTINFO";
    }
}
