/*
 * Holds the state and counts of an ASX search. Outside code can read them, but only code in the
 * same assembly can create the object or change its values, because the constructor and every
 * setter are internal. A new instance starts as NotStarted, with the match count and maximum
 * search number at -1 and the loop count at 0.
 */
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// ASX検索処理での、検索実行状況確認用オブジェクトです。
    /// </summary>
    public class SearchResultStatus
    {
        /// <summary>
        ///構築されたループ処理数を取得します。
        /// </summary>
        private int _searchResultGetCount;

        /// <summary>
        /// 検索実行状況の列挙子
        /// </summary>
        private SearchProcessStatus _status;

        /// <summary>
        /// ＤＢのヒット件数を取得します。
        /// （最大検索数を越えた場合、最大検索数止まりとなります。）
        /// </summary>
        private int _searchMatchCount = -1;

        /// <summary>
        /// 最大検索数を取得します。
        /// </summary>
        private int _maxSearchNum = -1;

        /// <summary>
        /// 内部向けコンストラクタです。
        /// </summary>
        internal SearchResultStatus()
        {
            // The value -1 means a count is not yet known, which keeps it apart from a real count
            // of zero.
            _status = SearchProcessStatus.NotStarted;
            _searchMatchCount = -1;
            _maxSearchNum = -1;
        }

        /// <summary>
        /// 検索実行状況を取得します。
        /// </summary>
        public SearchProcessStatus Status
        {
            get { return _status; }
            internal set { _status = value; }
        }

        /// <summary>
        /// DBヒット件数を取得します。
        /// </summary>
        public int SearchMatchCount
        {
            // Per the field's note, this stops at the maximum when there are more hits; the getter
            // itself does no capping.
            get { return _searchMatchCount; }
            internal set { _searchMatchCount = value; }
        }

        /// <summary>
        /// 最大検索数を取得します。
        /// </summary>
        public int MaxSearchNum
        {
            get { return _maxSearchNum; }
            internal set { _maxSearchNum = value; }
        }

        /// <summary>
        /// 構築されたループ処理数を取得します。
        /// </summary>
        public int SearchResultGetCount
        {
            // The constructor never sets this field, so it reads 0 until it is assigned.
            get { return _searchResultGetCount; }
            internal set { _searchResultGetCount = value; }
        }
    }
}
