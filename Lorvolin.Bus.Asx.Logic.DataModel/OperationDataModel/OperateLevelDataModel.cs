/*
 * Mutable pair of an integer level and its display name, each property passing straight through to
 * its field.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 操作レベルデータクラス
    /// </summary>
    public class OperateLevelDataModel
    {
        #region フィールド定義
        /// <summary>操作レベル</summary>
        private int _operateLevel;
        /// <summary>操作レベル名称</summary>
        private string _operateLevelName;
        #endregion

        #region プロパティ
        /// <summary>
        /// 操作レベルのgetter/setter
        /// </summary>
        public int OperateLevel
        {
            get
            {
                return _operateLevel;
            }
            set
            {
                // Any int is accepted, including negatives, and no check ties the level to the
                // name.
                _operateLevel = value;
            }
        }
        /// <summary>
        /// 操作レベル名称のgetter/setter
        /// </summary>
        public string OperateLevelName
        {
            get
            {
                // Returns null until set, since the field has no initializer.
                return _operateLevelName;
            }
            set
            {
                _operateLevelName = value;
            }
        }
        #endregion
    }
}
