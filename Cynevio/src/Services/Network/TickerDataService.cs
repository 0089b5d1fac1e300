/*
 * Loads tickers and their feed entries, with caching switched off for this service. GetLastTicker
 * asks for a one-item page at offset 0, then requests that ticker by ID through
 * QueryItem_Ticker_ByID_Data. That query saves the ticker's feeds in the feed repository,
 * reattaches them from there, and refuses a cached ticker marked incomplete. ClearCache empties
 * the feed repository and then the ticker repository.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using System.Linq;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using Cirrious.CrossCore;
using CoreData.Services.Repository;
using Cynevio.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class QueryItem_Ticker_ByID_Data : QueryItem_ByID<Ticker>
    {
        public QueryItem_Ticker_ByID_Data(IRequestable CapabilityType, int NeededID)
            : base(CapabilityType, NeededID)
        { }

        #region QueryItem_ByID Methods
        public override void Resolve_ChildDependencies(Ticker data)
        {
            // Replaces Feeds with what the feed repository holds for this ticker ID, whether or
            // not Feeds was already set.
            if (data != null)
            {
                IFeedRepositoryService feedRepo = Mvx.Resolve<IFeedRepositoryService>();
                data.Feeds = feedRepo.FindAll(data.ID);
            }
        }

        public override void SaveData_InRepository(IRepositoryService<Ticker> Repository, Ticker data)
        {
            // The ticker is saved first; its feeds are saved only when there is at least one,
            // keyed by the ticker ID.
            base.SaveData_InRepository(Repository, data);
            if (data != null && data.Feeds != null && data.Feeds.Count > 0)
            {
                IFeedRepositoryService feedRepo = Mvx.Resolve<IFeedRepositoryService>();
                feedRepo.InsertAll(data.ID, data.Feeds);
            }
        }

        public override bool ShouldUseCache(Ticker cached_entity, CacheDuration Cache_Duration)
        {
            // A ticker with Is_Incomplete set is not served from the cache, even when the base
            // check would accept it.
            return base.ShouldUseCache(cached_entity, Cache_Duration) && cached_entity.Is_Incomplete == false;
        }
        #endregion
    }

    public class TickerDataService : DataService<Ticker>, ITickerDataService, IRequestable<Ticker>, IPaginatable<Ticker>
    {
        public TickerDataService(IMvxJsonRestClient restClient, ITickerRepositoryService repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            // With NO_CACHE, the ticker is meant to be fetched again on each request while a match is
            // live.
            this.Cache_Duration = CacheDuration.NO_CACHE;
        }

        #region IRequestble member
        public void GetLastTicker(Action<Ticker> success, Action<Exception> error)
        {
            // Example: limit 1 and offset 0 request "ticker?limit=1&offset=0"; only the first
            // entry's ID is used afterward.
            this.GetCollection(1, 0, delegate(System.Collections.Generic.List<Ticker> tickerList)
            {
                // With no ticker at all the answer is null.
                Ticker lastTickerData = tickerList.FirstOrDefault();
                if (lastTickerData == null)
                    success(null);
                else
                    this.Get(lastTickerData.ID, success, error, false);
            }, error, false, false);
        }

        public void ClearCache()
        {
            // Feeds are cleared together with tickers, since loaded tickers take their feeds from
            // the feed repository.
            Mvx.Resolve<IFeedRepositoryService>().Clear();
            base.Repository.Clear();
        }
        #endregion

        #region IPaginatable member
        public void GetCollection(int limit, int offset, Action<List<Ticker>> success, Action<Exception> error, bool IgnoreCache, bool IgnoreRequest)
        {
            QueryCollection<Ticker> query = new QueryCollection_Paginable<Ticker>(this, limit, offset);
            base.GetCollection(query, success, error, IgnoreCache, IgnoreRequest);
        }

        public string CollectionPath(int limit, int offset)
        {
            return String.Format("ticker?limit={0}&offset={1}", limit, offset);
        }

        /// <summary>
        /// List path without paging parameters.
        /// </summary>
        public string CollectionPath()
        {
            return "ticker";
        }
        #endregion

        #region IRequestable member
        public void Get(int id, Action<Ticker> success, Action<Exception> error, bool IgnoreCache)
        {
            // Uses the ticker item query so feeds are saved and reattached with the ticker.
            base.Get(new QueryItem_Ticker_ByID_Data(this,id), success, error, IgnoreCache, false);
        }

        public string ResourcePath(int id)
        {
            // Example: ID 3 gives "ticker/3".
            return String.Format("ticker/{0}", id);
        }
        #endregion
    }
}
