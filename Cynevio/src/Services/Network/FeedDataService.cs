/*
 * Fetches a ticker's feed entries from the network, using a path built from a ticker ID and a feed
 * ID, and stores them under that ticker. GetSince builds a QueryCollection_Feed_Data_Since, which
 * turns off repository use, returns an empty Find result and refuses the cache. It then builds its
 * own request path and saves the result through the feed repository, keyed by the ticker ID.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using CoreData.Services.Repository;
using Cynevio.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class QueryCollection_Feed_Data_Since : QueryCollection<Feed>
    {
        public int TickerID { get; set; }
        public int FeedID { get; set; }

        public QueryCollection_Feed_Data_Since(ICollectable CapabilityType, int Ticker_ID, int Feed_ID)
            : base(CapabilityType)
        {
            // With the repository off and Find returning an empty list, stored feed rows never
            // answer this query.
            this.UseRepository = false;
            this.TickerID = Ticker_ID;
            this.FeedID = Feed_ID;
        }

        #region Query Methods
        public override List<Feed> Find(IRepositoryService<Feed> Repository)
        {
            return new List<Feed>();
        }

        public override MvxRestRequest BuildRestRequest(IRequestBuilderService RequestBuilder)
        {
            // Example: ticker 7 and feed 42 give "ticker/feed/7/last/42", which is handed to the
            // request builder.
            string path = String.Format("ticker/feed/{0}/last/{1}", TickerID, FeedID);
            return RequestBuilder.CreateRequest(path);
        }

        public override bool ShouldUseCache(List<Feed> cached_entities, CacheDuration Cache_Duration)
        {
            return false;
        }

        public override void SaveData_InRepository(IRepositoryService<Feed> Repository, List<Feed> data)
        {
            // The cast holds when the repository is the IFeedRepositoryService that
            // FeedDataService's constructor requires; InsertAll needs the ticker ID to file the
            // entries.
            IFeedRepositoryService feedRepo = (IFeedRepositoryService)Repository;
            feedRepo.InsertAll(TickerID, data);
        }
        #endregion
    }

    public class FeedDataService : DataService<Feed>, IFeedDataService, ICollectable<Feed>
    {
        public FeedDataService(IMvxJsonRestClient restClient, IFeedRepositoryService repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            this.Cache_Duration = CacheDuration.ONE_DAY;
        }

        public void GetSince(int tickerId, int feedId, Action<List<Feed>> success, Action<Exception> error)
        {
            QueryCollection_Feed_Data_Since query = new QueryCollection_Feed_Data_Since(this, tickerId, feedId);
            // IgnoreCache is passed as true, matching the query's own refusal of the cache.
            base.GetCollection(query, success, error, true, false);
        }

        #region ICollectable Member
        /// <summary>
        /// Both explicit ICollectable members throw, so this service is only usable through
        /// GetSince, whose query builds its own path.
        /// </summary>
        void ICollectable<Feed>.GetCollection(Action<List<Feed>> success, Action<Exception> error, bool IgnoreCache)
        {
            throw new NotSupportedException();
        }

        string ICollectable.CollectionPath()
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
