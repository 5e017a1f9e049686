using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// Manages search of multiple equipment.<br />
    /// カメラ・機器をまたぐ検索を管理するクラスです。
    /// </summary>
    public class SearchManager : System.ComponentModel.Component
    {
        #region Consts
        /////////////////////////////////////////////////////////////////////////
        //Consts

        /// <summary>
        /// Processing result, an event or the summary of VMD
        /// </summary>
        public const int AllTargetSummary = 0;

        /// <summary>
        /// The number of the target search result is unknown.
        /// </summary>
        public const int UnknownMatchItemNo = -1;

        /// <summary>
        /// Maximum thread count to search.
        /// </summary>
        private const int MAX_SEARCH_THREAD = 3;

        /// <summary>
        /// A setup parameter name of a maximum search result
        /// </summary>
        private const string CONST_KEY_MAX_SEARCH_NUM = "MaxSearchNum";

        /// <summary>
        /// Authorization command key of the event search
        /// </summary>
        private const string COMMAND_KEY_EVENT_SEARCH = "EventSearch";

        /// <summary>
        /// Authorization command key of SD backup search
        /// </summary>
        private const string COMMAND_KEY_SD_SEARCH = "EventSearch";

        /// <summary>
        /// Authorization command key of VMD search
        /// </summary>
        private const string COMMAND_KEY_VMD_SEARCH = "VmdSearch";



        #endregion

        #region Fields
        /// <summary>
        /// If search is completed.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Search conditions
        /// </summary>
        private SearchCondition searchCondition;

        /// <summary>
        /// A list of watting search equipments.
        /// </summary>
        private SearchTargetEquipmentInfoCollection waitingEquipmentList;

        /// <summary>
        /// A list of searching equipments. 
        /// </summary>
        private SearchTargetEquipmentInfoCollection searchingEquipmentList;

        /// <summary>
        /// A list of descontinued search equipments.
        /// </summary>
        private SearchTargetEquipmentInfoCollection completeEquipmentList;

        /// <summary>
        /// A list of search status of each equipment.
        /// </summary>
        private Dictionary<int, SearchProcessStatus> equipmentSearchStatusList;

        /// <summary>
        /// lists of search result of each equioment.
        /// </summary>
        private Dictionary<int, SearchResultCollection> equipmentResultCollectionList;

        /// <summary>
        /// lists of Maximum search result of each equioment.
        /// </summary>
        private Dictionary<int, int> maxSearchNums;

        /// <summary>
        /// lists of Search result count of each equioment.
        /// </summary>
        private Dictionary<int, int> searchMatchCounts;

        /// <summary>
        /// List of the number of available search results for each equipment.
        /// </summary>
        private Dictionary<int, int> searchResultGetCounts;

        /// <summary>
        /// A list of search equipment to access to the DB.
        /// </summary>
        private Collection<ISearch> searchingComponentList;

        /// <summary>
        /// A search machine controling list to access to the DB
        /// </summary>
        private Collection<IVmdSearch> vmdSearchComponentList;


        #endregion

        #region Constructors & Destructors

        /// <summary>
        ///  Constructor
        /// </summary>
        public SearchManager() : base()
        {
            this.InitializeComponent();

            InitializeFields();
        }

        /// <summary>
        /// Adds a component including a class to the component class having the IContainer interface.<br />
        /// IContainer インターフェース持つコンポーネントクラスにクラスの入ったコンポーネントを追加します。。
        /// </summary>
        /// <param name="container">Container of the component (コンポーネントのコンテナ)</param>
        public SearchManager(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for support of the Windows.Forms Class Composition Designer.
            /// Windows.Forms クラス コンポジション デザイナのサポートに必要です。
            /// 
            container.Add(this);

            this.InitializeComponent();

            InitializeFields();
        }
        #endregion

        /// <summary>
        /// Gets the value that indicates an execution status of EventSearch, SD BackupSearch, or VmdSearch.<br />
        /// イベント検索・ＳＤバックアップ検索・ＶＭＤ検索の実行状態を示す値を取得します。
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this._isBusy;
            }
        }

        #region Methods

        /// <summary>
        /// Starts to search events, SD backups or VMD of multiple cameras.
        /// </summary>
        /// <param name="searchTargetList">List of the equipment given to search.</param>
        /// <param name="condition">The condition of search</param>
        public void BeginSearch(SearchTargetEquipmentInfoCollection searchTargetList, SearchCondition condition)
        {
            APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.BeginSearch()");

            // A second call made while a search is still running is logged and dropped, and the
            // running search keeps its lists.
            if (this._isBusy)
            {
                APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.BeginSearch : Method call overlapped.");
                return;
            }

            ///The argument check
            if (searchTargetList == null)
            {
                throw new ArgumentNullException("targetEquipment");
            }
            if (condition == null)
            {
                throw new ArgumentNullException("condition");
            }
            // Throws before any state changes, so a bad target list leaves the manager idle and
            // its previous results readable.
            CheckTargetId(searchTargetList);
          

            ///processing start.
            this._isBusy = true;
            // The caller's list is cloned so it stays unchanged while equipment is taken off the
            // working copy.
            this.waitingEquipmentList = (SearchTargetEquipmentInfoCollection)searchTargetList.Clone();
            this.searchCondition = (SearchCondition)condition.Clone();
            this.searchingEquipmentList.Clear();
            this.completeEquipmentList.Clear();
            this.equipmentSearchStatusList.Clear();
            this.equipmentResultCollectionList.Clear();
            this.maxSearchNums.Clear();
            this.searchMatchCounts.Clear();
            this.searchResultGetCounts.Clear();

            // The total result limit is shared across the equipment. CheckTargetId has already
            // rejected an empty list, so the division below never divides by zero.
            int maxResult = ConstantManager.Instance.GetAsInt(CONST_KEY_MAX_SEARCH_NUM);
            int quotient = maxResult / searchTargetList.Count;
            int remainder = maxResult % searchTargetList.Count;

            foreach (SearchTargetEquipmentInfo info in searchTargetList)
            {
                this.equipmentSearchStatusList.Add(info.EquipmentId, SearchProcessStatus.WAIT);
                // Only the first equipment gets the remainder. For example, 1000 split over 3
                // gives 334, 333 and 333, which adds back up to exactly 1000.
                this.maxSearchNums.Add(info.EquipmentId, quotient + remainder);
                remainder = 0; // After second time , set remainder to 0.
                // UnknownMatchItemNo stays in place until the search complete event reports the
                // real count.
                this.searchMatchCounts.Add(info.EquipmentId, UnknownMatchItemNo);
                this.searchResultGetCounts.Add(info.EquipmentId, 0);
                this.equipmentResultCollectionList.Add(info.EquipmentId, new SearchResultCollection());
            }
            // At most MAX_SEARCH_THREAD searches run at the same time. Equipment that is refused
            // permission goes straight to the complete list, so it does not fill one of the slots.
            while (this.searchingEquipmentList.Count < MAX_SEARCH_THREAD & this.waitingEquipmentList.Count > 0)
            {
                StartEquipmentSearch();
            }
            // If every equipment was refused permission, no search is running and nothing will
            // ever clear the busy flag, so it is cleared here.
            if (this.searchingEquipmentList.Count == 0)
            {
                this._isBusy = false;
            }
        }

        /// <summary>
        /// Request to abort the searching.
        /// </summary>
        public void CancelSearch()
        {
            APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.CancelSearch()");
            if (_isBusy)
            {
                // Uses the same lock as the complete handler, so the queue cannot be drained while
                // a finished search is starting the next one.
                lock (this.waitingEquipmentList)
                {
                    while (this.waitingEquipmentList.Count > 0)
                    {
                        SearchTargetEquipmentInfo info = this.waitingEquipmentList[0];
                        this.waitingEquipmentList.RemoveAt(0);
                        this.completeEquipmentList.Add(info);
                        // Equipment that never started is marked CANCEL. Searches already running
                        // report their own final status through the complete event.
                        this.equipmentSearchStatusList[info.EquipmentId] = SearchProcessStatus.CANCEL;
                    }
                    switch (this.searchCondition.SearchType)
                    {
                        case SearchCondition.KindOfSearch.Event:
                            // searchCom_SearchComplete removes items from this list under the same
                            // lock. That handler must not run on this thread during Cancel, or the
                            // loop would fail with a collection-modified error.
                            foreach (ISearch search in this.searchingComponentList)
                            {
                                search.Cancel();
                            }
                            break;
                        case SearchCondition.KindOfSearch.Vmd:
                            foreach (IVmdSearch search in this.vmdSearchComponentList)
                            {
                                search.Cancel();
                            }
                            break;
                        case SearchCondition.KindOfSearch.None:
                            APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.CancelSearch() searchType");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the status of EventSearch, SD BackupSearch, or VmdSearch of specified COMvisionGeniOS.<br />
        /// COMvisionGet の 指定機器のイベント検索・ＳＤバックアップ検索・ＶＭＤ検索の実行状態を取得
        /// </summary>
        /// <param name="equipmentId">The ID of a targeted equipment. (対象の機器ＩＤ)</param>
        /// <returns>Status information. (The identification of the device is set to the equipmentId parameter)(機器の識別はequipmentIdに設定)</returns>
        /// <exception cref="System.Data.DataException">[E-ASG-501][B-AS3-010] Invalid equipment information: Invalid equipment information was set. or [E-ASG-500][B-AS3-010] Inner DB Error</exception>
        public SearchResultStatus GetSearchStatus(int equipmentId)
        {
            string Message = string.Format("SearchManager.GetSearchStatus({0})", equipmentId);
            APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, Message);

            // Status can be read only for equipment in the most recent BeginSearch. Data from
            // earlier runs was cleared when that search started.
            if (this.equipmentSearchStatusList.ContainsKey(equipmentId))
            {
                SearchResultStatus status = new SearchResultStatus();
                status.Status = this.equipmentSearchStatusList[equipmentId];
                status.SearchMatchCount = this.searchMatchCounts[equipmentId];
                status.MaxSearchNum = this.maxSearchNums[equipmentId];
                status.SearchResultGetCount = this.searchResultGetCounts[equipmentId];
                return status;
            }
            else
            {

                string msg = string.Format("Equipment ID({0}) is not search target.", equipmentId);
                throw new ArgumentException(msg, "equipmentId");
            }
        }

        /// <summary>
        /// Gets the search results of specified COMvison.<br />
        /// COMvision の 指定機器の検索結果を取得しError. 
        /// </summary>
        /// <param name="equipmentId">The ID of a targeted equipment. (対象の機器ＩＤ)</param>
        /// <returns>Results of search (Equipment identification is specified by the equipmentId parameter)(機器の識別はequipmentIdに設定)</returns>
        /// <exception cref="System.Data.DataException">[E-ASG-501][B-AS3-010] Invalid equipment information: Invalid equipment information was set. or [E-ASG-500][B-AS3-010] Inner DB Error 無効な機器情報 ：無効な機器情報が設定された　または内部ＤＢエラー。</exception>
        public SearchResultItem[] GetSearchResult(int equipmentId)
        {
            string Message = string.Format("SearchManager.GetSearchResult({0})", equipmentId);
            APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, Message);
            lock (this.equipmentResultCollectionList)
            {
                SearchResultCollection collection;
                // The summary drains every equipment's buffer into one merged array. Each
                // per-equipment buffer is cleared as it is merged.
                if (equipmentId == AllTargetSummary)
                {
                    collection = new SearchResultCollection();
                    foreach (SearchResultCollection eachCollection in this.equipmentResultCollectionList.Values)
                    {
                        collection.Add(eachCollection);
                        eachCollection.Clear();
                    }
                }
                else if (this.equipmentResultCollectionList.ContainsKey(equipmentId))
                {
                    collection = this.equipmentResultCollectionList[equipmentId];
                }
                else
                {
                    string msg = string.Format("Equipment ID({0}) is not search target.", equipmentId);
                    throw new ArgumentException(msg, "equipmentId");
                }
                SearchResultItem[] results = new SearchResultItem[collection.Count];
                collection.CopyTo(results, 0);
                // Results are handed over only once: each call returns what has arrived since the
                // previous call and then empties the buffer.
                collection.Clear();
                return results;
            }
        }

        /// <summary>
        /// Initialize of field variable
        /// </summary>
        private void InitializeFields()
        {
            this._isBusy = false;
            // Stays null until the first BeginSearch. CancelSearch locks it only while busy, so it
            // is never locked while null.
            this.waitingEquipmentList = null;
            this.searchingEquipmentList = new SearchTargetEquipmentInfoCollection();
            this.completeEquipmentList = new SearchTargetEquipmentInfoCollection();
            this.equipmentSearchStatusList = new Dictionary<int, SearchProcessStatus>();
            this.equipmentResultCollectionList = new Dictionary<int, SearchResultCollection>();
            this.searchingComponentList = new Collection<ISearch>();
            this.maxSearchNums = new Dictionary<int, int>();
            this.searchMatchCounts = new Dictionary<int, int>();
            this.searchResultGetCounts = new Dictionary<int, int>();
            this.vmdSearchComponentList = new Collection<IVmdSearch>();
        }


        /// <summary>
        /// To confirm that the target equipment is registered right.
        /// </summary>
        /// <param name="searchTargetList">Target list of search</param>
        private void CheckTargetId(SearchTargetEquipmentInfoCollection searchTargetList)
        {
            // An empty target list is rejected here, which also keeps BeginSearch from dividing by
            // zero.
            if (searchTargetList.Count > 0)
            {
                foreach (SearchTargetEquipmentInfo info in searchTargetList)
                {
                    int equipmentId = info.EquipmentId;
                    if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
                    {
                        // Each equipment must list at least one camera, and every camera listed
                        // must be registered to that equipment.
                        if (info.TargetCameraIdList.Count > 0)
                        {
                            //It ckecks that the camera registered in COMvisionGeni OS DB is specified for the SearchTargetEquipmentInfo.
                            foreach (int cameraId in info.TargetCameraIdList)
                            {
                                if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) == null)
                                {
                                    string msg = string.Format("Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).", cameraId);
                                    throw new ArgumentException(msg, "searchTargetList");
                                }
                            }
                        }
                        else
                        {
                            string msg = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId);
                            throw new ArgumentException(msg, "searchTargetList");
                        }
                    }
                    else
                    {
                        string msg = string.Format("Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).", equipmentId);
                        throw new ArgumentException(msg, "searchTargetList");
                    }
                }
            }
            else
            {
                throw new ArgumentException("Equipment is not stored to 'searchTargetList' parameter.", "searchTargetList");
            }
        }

        /// <summary>
        /// It starts search.
        /// </summary>
        /// <returns>Successfulness of starting</returns>
        private bool StartEquipmentSearch()
        {
            // Callers make sure the queue is not empty; indexing an empty queue would throw.
            lock (this.waitingEquipmentList)
            {
                //Data aquisition.
                SearchTargetEquipmentInfo targetEquipment = this.waitingEquipmentList[0];
                this.waitingEquipmentList.RemoveAt(0);

                //Authorize.
                QueryCommandParameter info = new QueryCommandParameter();
                info.EquipmentId = targetEquipment.EquipmentId;
                CommandInfo commandInfo;
                string key;
                switch (this.searchCondition.SearchType)
                {
                    case SearchCondition.KindOfSearch.Event:
                        // Both keys hold the same value, so event searches and SD backup searches
                        // are checked against the same permission.
                        key = searchCondition.SdBackupSearch == SearchEventExistence.None ? COMMAND_KEY_EVENT_SEARCH : COMMAND_KEY_SD_SEARCH;
                        if (PermissionController.Instance.QueryCommand(key, info, out commandInfo))
                        {
                            ISearch searchCom = (ISearch)commandInfo.Command;
                            StartSearch(searchCom, null, targetEquipment);
                            return true;
                        }
                        break;
                    case SearchCondition.KindOfSearch.Vmd:
                        key = COMMAND_KEY_VMD_SEARCH;
                        if (PermissionController.Instance.QueryCommand(key, info, out commandInfo))
                        {
                            IVmdSearch  vmdSearchCom = (IVmdSearch)commandInfo.Command;
                            StartSearch(null, vmdSearchCom, targetEquipment);
                            return true;
                        }
                        break;
                    case SearchCondition.KindOfSearch.None:
                        APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.StartEquipmentSearch() searchType");
                        break;
                }
                // Refused permission, or no search type, ends the equipment here as UNAUTHORIZED
                // without using a search slot.
                this.equipmentSearchStatusList[targetEquipment.EquipmentId] = SearchProcessStatus.UNAUTHORIZED;
                this.completeEquipmentList.Add(targetEquipment);
                return false;
            }
        }

        #region Event handler
        /// <summary>
        /// EventSearchComponent.SearchProgressに対してイベント登録を行うメソッドです。<br />
        /// 本メソッドは進捗状況を登録します。COMvision の　イベント検索での進捗状況を取得します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchCom_SearchProgress(object sender, SearchProgressEventArgs e)
        {
            // Raised by the search component, possibly on another thread. The buffer is shared
            // with GetSearchResult and is locked the same way here.
            int equipmentId = e.TargetEquipment.EquipmentId;
            this.equipmentSearchStatusList[equipmentId] = e.SearchProcessStatus;
            lock (this.equipmentResultCollectionList)
            {
                this.equipmentResultCollectionList[equipmentId].Add(e.SearchResultDataList);
            }
        }

        /// <summary>
        /// EventSearchComponent.SearchCompleteに対してイベント登録を行うメソッドです。<br />
        /// 本メソッドは検索状況をEventSearchComponentから取得します。COMvision の　イベント検索での検索状況を取得します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchCom_SearchComplete(object sender, SearchCompleteEventArgs e)
        {
            // Completions from several equipments and CancelSearch are handled one at a time under
            // this lock.
            lock(this.waitingEquipmentList)
            {
                switch (this.searchCondition.SearchType)
                {
                    case SearchCondition.KindOfSearch.Event:        
                        ISearch searchCom = (ISearch)sender;
                        // Unsubscribing lets the same component instance be reused without
                        // delivering events twice.
                        searchCom.SearchProgress -= new EventHandler<SearchProgressEventArgs>(this.searchCom_SearchProgress);
                        searchCom.SearchComplete -= new EventHandler<SearchCompleteEventArgs>(this.searchCom_SearchComplete);
                        this.searchingComponentList.Remove(searchCom);
                        break;
                    case SearchCondition.KindOfSearch.Vmd:
                        IVmdSearch vmdSearchCom = (IVmdSearch)sender;
                        vmdSearchCom.SearchProgress -= new EventHandler<SearchProgressEventArgs>(this.searchCom_SearchProgress);
                        vmdSearchCom.SearchComplete -= new EventHandler<SearchCompleteEventArgs>(this.searchCom_SearchComplete);
                        this.vmdSearchComponentList.Remove(vmdSearchCom);
                        break;
                    case SearchCondition.KindOfSearch.None:                        
                        APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.searchCom_SearchComplete() searchType");
                        break;
                }

                SearchTargetEquipmentInfo targetEquipment = e.TargetEquipment;
                this.searchingEquipmentList.Remove(targetEquipment);
                this.completeEquipmentList.Add(targetEquipment);
                this.equipmentSearchStatusList[targetEquipment.EquipmentId] = e.SearchResultStatus;
                this.searchMatchCounts[targetEquipment.EquipmentId] = e.SearchMatchCount;
                this.searchResultGetCounts[targetEquipment.EquipmentId] = e.SearchResultGetCount;
                // Refills the freed slot from the queue. The busy flag clears only after the last
                // running search completes.
                while (this.searchingEquipmentList.Count < MAX_SEARCH_THREAD & this.waitingEquipmentList.Count > 0)
                {
                    StartEquipmentSearch();
                }
                if (this.searchingEquipmentList.Count == 0)
                {
                    this._isBusy = false;
                }

            }
        }

        #endregion

        /// <summary>
        /// Subscribes to the events before Execute, so a search that finishes at once still reports
        /// its progress and completion.
        /// </summary>
        private void StartSearch(ISearch searchCom, IVmdSearch vmdSearchCom, SearchTargetEquipmentInfo targetEquipment)
        {       
            switch (searchCondition.SearchType)
            {
                case SearchCondition.KindOfSearch.Event:
                    if (searchCom != null)
                    {                                     
                        searchCom.MaxSearchNum = this.maxSearchNums[targetEquipment.EquipmentId];                        
                        this.searchingComponentList.Add(searchCom);
                        searchCom.SearchProgress += new EventHandler<SearchProgressEventArgs>(this.searchCom_SearchProgress);
                        searchCom.SearchComplete += new EventHandler<SearchCompleteEventArgs>(this.searchCom_SearchComplete);
                        this.searchingEquipmentList.Add(targetEquipment);
                        this.equipmentSearchStatusList[targetEquipment.EquipmentId] = SearchProcessStatus.START;

                        //Sets the time of the adjustment of the equipment to the equipment of the search condition.
                        SearchCondition cond = new SearchCondition(this.searchCondition);
                        // Each equipment gets its own copy of the condition, with the start and
                        // end times converted to that equipment's time.
                        cond.StartTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.StartTime.LocalTime);
                        cond.EndTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.EndTime.LocalTime);

                        searchCom.Execute(targetEquipment, cond);
                    }
                    break;
                case SearchCondition.KindOfSearch.Vmd:
                    if (vmdSearchCom != null)
                    {
                        vmdSearchCom.MaxSearchNum = this.maxSearchNums[targetEquipment.EquipmentId];                        
                        this.vmdSearchComponentList.Add(vmdSearchCom);
                        vmdSearchCom.SearchProgress += new EventHandler<SearchProgressEventArgs>(this.searchCom_SearchProgress);
                        vmdSearchCom.SearchComplete += new EventHandler<SearchCompleteEventArgs>(this.searchCom_SearchComplete);
                        this.searchingEquipmentList.Add(targetEquipment);
                        this.equipmentSearchStatusList[targetEquipment.EquipmentId] = SearchProcessStatus.START;

                        //Sets the time of the adjustment of the equipment to the equipment of the search condition.
                        SearchCondition cond = new SearchCondition(this.searchCondition);
                        cond.StartTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.StartTime.LocalTime);
                        cond.EndTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.EndTime.LocalTime);

                        vmdSearchCom.Execute(targetEquipment, cond);
                    }
                    break;
                case SearchCondition.KindOfSearch.None:                
                    APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "SearchManager.StartSearch() searchType");
                    break;
            }
         


        }

        #endregion

        #region "Component Designer generated code"

        /// <summary>
        /// Required for support of the Windows.Forms Class Composition Designer.<br />
        /// Windows.Forms クラス コンポジション デザイナのサポートに必要です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">The resource is discharged when this is true.
        /// Resources are released only when this is false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes a component.
        /// </summary>
        private void InitializeComponent()
        {
            //
            //Node: The following procedure is necessary for the Class Composition Designer.
            //Class Composition Designer を利用するのに必要です。
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
