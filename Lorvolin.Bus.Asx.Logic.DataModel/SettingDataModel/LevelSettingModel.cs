/*
 * Holds one operator level for passing between applications: its number, its display name and a
 * collection of category name strings. The category collection starts empty rather than null, so
 * entries can be added to a new instance right away. The setter accepts any replacement, including
 * null.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// [DataModel]
    /// オペレータレベルモデル
    /// (アプリケーション間データ受渡し)
    /// </summary>
    public  class LevelSettingModel
    {
        /// <summary>
        /// オペレータレベル
        /// </summary>
        private int _operatorLevel;

        /// <summary>
        /// オペレータレベル名称
        /// </summary>
        private string _operatorLevelName;

        /// <summary>
        /// カテゴリコレクション
        /// </summary>
        private Collection<string> _categoryCollection = new Collection<string>();

        /// <summary>
        /// オペレータレベル
        /// </summary>
        public int OperatorLevel
        {
            get { return _operatorLevel; }
            set { _operatorLevel = value; }
        }

        /// <summary>
        /// オペレータレベル名称
        /// </summary>
        public string OperatorLevelName
        {
            get { return _operatorLevelName; }
            set { _operatorLevelName = value; }
        }

        /// <summary>
        /// カテゴリコレクション
        /// </summary>
        public Collection<string> CategoryCollection
        {
            get { return _categoryCollection; }
            // Replaces the whole collection reference, and entries in the earlier collection are
            // not carried over.
            set { _categoryCollection = value; }
        }
    }
}
