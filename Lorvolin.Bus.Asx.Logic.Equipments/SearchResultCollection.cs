//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    //=========================================================================
    public class SearchResultCollection : System.Collections.ObjectModel.Collection<SearchResultItem>
    //=========================================================================
    {

        //---------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //---------------------------------------------------------------------
        public SearchResultCollection() : base()
        //---------------------------------------------------------------------
        {
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 指定したコレクションの要素をすべて追加します。
        /// </summary>
        /// <param name="sourceCollection">
        /// 追加元のコレクション。
        /// </param>
        //---------------------------------------------------------------------
        public void Add(SearchResultCollection sourceCollection)
        //---------------------------------------------------------------------
        {
            // Items are copied one by one, in the source's order, through the inherited
            // single-item Add, by reference and with no duplicate check. Passing this same
            // collection as the source fails, because the list grows while it is being enumerated.
            // A null source throws when the foreach starts.
            foreach (SearchResultItem item in sourceCollection)
            {
                // Overload resolution picks Collection<SearchResultItem>.Add here because item is
                // a single element, so this does not call the method recursively.
                this.Add(item);
            }
        }
    }
}
