/*
 * Holds the outcome of one search request: the HTTP status, whether parsing the reply worked, a
 * completion code, the highest item number and the found items, all settable except the item
 * collection.
 */
#region using
using System.Net;
#endregion

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    public class SearchCgiRet
    {
        #region Public Constants

        /// <summary>
        /// Value for MaxItemNo when the item count is not known; the constructor starts MaxItemNo
        /// at 0, not this value.
        /// </summary>
        public const int UnknownMaxItemNo = -1;

        /// <summary>
        /// The constructor also sets RequestCompleted to 0, so a new instance already equals this
        /// value.
        /// </summary>
        public const int RequestComplete = 0;

        #endregion

        #region Private Members

        private HttpStatusCode _resultStatus;

        private bool _analyzeSucceed;

        private int _requestCompleted;

        private int _maxItemNo;

        private SearchResultCollection _resultItems;

        #endregion

        #region Public Properties

        public HttpStatusCode ResultStatus
        {
            get { return _resultStatus; }
            set { _resultStatus = value; }
        }

        public bool AnalyzeSucceed
        {
            get { return _analyzeSucceed;}
            set { _analyzeSucceed = value; }
        }

        public int RequestCompleted
        {
            get { return _requestCompleted; }
            set { _requestCompleted = value; }
        }

        public int MaxItemNo
        {
            get { return _maxItemNo; }
            set { _maxItemNo = value; }
        }

        /// <summary>
        /// No setter: the collection is created once in the constructor and is never null, so
        /// callers add to it in place.
        /// </summary>
        public SearchResultCollection ResultItems
        {
            get { return _resultItems; }
        }

        #endregion

        #region Constructor

        internal SearchCgiRet()
        {
            _resultStatus = HttpStatusCode.Accepted;
            _requestCompleted = 0;
            _maxItemNo = 0;
            _resultItems = new SearchResultCollection();
        }
        #endregion
    }
}
