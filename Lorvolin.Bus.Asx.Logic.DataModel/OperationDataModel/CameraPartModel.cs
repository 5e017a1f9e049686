/*
 * Plain mutable record of one integer sequence key and two boolean flags, with each property
 * reading or writing its own backing field directly and no constructor beyond the default one.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// カメラ部品データモデル
    /// </summary>
    public class CameraPartModel
    {
        #region フィールド定義
        /// <summary>カメラ部品Seq</summary>
        private int _cameraPartSeq;
        /// <summary>全件表示フラグ</summary>
        private bool _allEnabledFlag;
        /// <summary>削除フラグ</summary>
        private bool _deleteFlag;
        #endregion

        #region プロパティ定義
        /// <summary>
        /// カメラ部品Seqのgetter/setter
        /// </summary>
        public int CameraPartSeq
        {
            get
            {
                // New instances return 0 here until a value is set, and the setter makes no range
                // or uniqueness check.
                return _cameraPartSeq;
            }
            set
            {
                _cameraPartSeq = value;
            }
        }
        /// <summary>
        /// 全件表示フラグのgetter/setter
        /// </summary>
        public bool AllEnabledFlag
        {
            get
            {
                return _allEnabledFlag;
            }
            set
            {
                // Both flags default to false and are independent of each other and of the
                // sequence value, so setting one never changes another.
                _allEnabledFlag = value;
            }
        }
        /// <summary>
        /// 削除フラグのgetter/setter
        /// </summary>
        public bool DeleteFlag
        {
            get
            {
                return _deleteFlag;
            }
            set
            {
                _deleteFlag = value;
            }
        } 
        #endregion
    }
}
