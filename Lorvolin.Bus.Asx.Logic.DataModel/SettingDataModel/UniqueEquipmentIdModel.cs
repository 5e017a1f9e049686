namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// [DataModel]
    /// 機器IDの重複チェック処理の結果を返します。
    /// (アプリケーション間データ受渡し)
    /// </summary>
    public class UniqueEquipmentIdModel
    {
        /// <summary>
        /// 機器テーブルの設定機器ID
        /// </summary>
        private int _equipmentId;
        /// <summary>
        /// 結果
        /// </summary>
        private int _result;
        /// <summary>
        /// 機器テーブルの設定番号
        /// </summary>
        private int _tableNumber;

        /// <summary>
        /// 機器テーブルの設定機器ID
        /// </summary>
        public int EquipmentId
        {
            // Holds the checked equipment ID as given, with no validation.
            set { _equipmentId = value; }
            get { return _equipmentId; }
        }

        /// <summary>
        /// 結果
        /// </summary>
        public int Result
        {
            // Result is a bare int; its meaning is set by whoever fills it in, not by this class.
            set { _result = value; }
            get { return _result; }
        }
        
        /// <summary>
        /// 機器テーブルの設定番号
        /// </summary>
        public int SetTableNumber
        {
            // The property name SetTableNumber differs from its field _tableNumber; both refer to
            // the same value.
            set { _tableNumber= value; }
            get { return _tableNumber; }
        }
    }
}
