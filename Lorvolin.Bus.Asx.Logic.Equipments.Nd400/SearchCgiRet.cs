/*
 * Holds the outcome of a search CGI call: HTTP status, whether analysis succeeded, a completion
 * flag, the highest item number and the result collection.
 */
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// 検索命令情報（返却）
	/// </summary>
	public class SearchCgiRet
	{
        /// <summary>
        /// 件数不明
        /// </summary>
        public const int UnknownMaxItemNo = -1;

        /// <summary>
        /// リクエスト完了値
        /// </summary>
        public const int RequestComplete = 0;

        private HttpStatusCode _resultStatus;
        private bool _analyzeSucceed;
        private int _requestCompleted;
        private int _maxItemNo;
        private SearchResultCollection _resultItems;

		/// <summary>
		/// コンストラクタ（new演算を封鎖する）
		/// </summary>
		internal SearchCgiRet()
		{
			// 返却系情報の初期化
			_resultStatus = HttpStatusCode.Accepted;
			// A new instance starts with status Accepted, completion 0 (equal to RequestComplete),
			// MaxItemNo 0 rather than UnknownMaxItemNo, AnalyzeSucceed false by default, and an
			// empty result collection. The constructor is internal, so only this assembly creates
			// instances.
			_requestCompleted = RequestComplete;
			_maxItemNo = 0;
			_resultItems = new SearchResultCollection();
		}

		#region プロパティ

		/// <summary>
		/// 検索結果ステータス
		/// </summary>
		public HttpStatusCode ResultStatus
		{
			get
			{
				return _resultStatus;
			}
			set
			{
				_resultStatus = value;
			}
		}

        /// <summary>
        /// 検索結果解析実施結果（true=成功／false=失敗）
        /// </summary>
        public bool AnalyzeSucceed
        {
            get
            {
                return _analyzeSucceed;
            }
            set
            {
                _analyzeSucceed = value;
            }

        }

        /// <summary>
        /// リクエスト完了（0=コンプリート／非0=未コンプリート）
        /// </summary>
		public int RequestCompleted
		{
			get
			{
				return _requestCompleted;
			}
			set
			{
				_requestCompleted = value;
			}
		}

        /// <summary>
        /// 最大アイテム番号（-1で件数不明）
        /// </summary>
		public int MaxItemNo
		{
			get
			{
				return _maxItemNo;
			}
			set
			{
				_maxItemNo = value;
			}
		}

        /// <summary>
        /// 該当件数
        /// </summary>
		public SearchResultCollection ResultItems
		{
			get
			{
				// There is no setter, so the collection reference created in the constructor
				// cannot be replaced, and callers work with that same instance.
				return _resultItems;
			}
		}
		#endregion プロパティ
	}
}
