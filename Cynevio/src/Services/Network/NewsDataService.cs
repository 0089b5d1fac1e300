/*
 * Loads news items singly by ID, as a full list, or one page at a time, with a one-hour cache.
 * Single items go through QueryItem_News_ByID. When saving an item, that query stores its links in
 * a separate link repository, and it reattaches them when a loaded item has none. It also refuses
 * a cached item whose Content is null. List and page fetches use the core query classes, so no
 * links are stored or reattached for them.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using System.Linq;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using Cirrious.CrossCore;
using Cynevio.Services.Repository;
using CoreData.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class QueryItem_News_ByID : QueryItem_ByID<News>
    {
        public QueryItem_News_ByID(IRequestable CapabilityType, int  NeededID)
            : base(CapabilityType, NeededID)
        { }

        public override void Resolve_ChildDependencies(News data)
        {
            // Only items without links are filled in; when the link repository returns null, Links
            // stays null.
            if (data != null && !data.HasLinks)
            {
                IEnumerable<NewsLink> links = Mvx.Resolve<INewsLinkRepositoryService>().FindAll(data.ID);
                data.Links = links == null ? null : links.ToList();                        
            }
        }

        public override void SaveData_InRepository(IRepositoryService<News> Repository, News data)
        {
            // The item is saved first, then its links keyed by the item ID, so a later cache hit
            // can reload them in Resolve_ChildDependencies.
            base.SaveData_InRepository(Repository, data);
            if (data != null && data.HasLinks)
            {
                Mvx.Resolve<INewsLinkRepositoryService>().InsertAll(data.Links, data.ID);
            }
        }

        public override bool ShouldUseCache(News cached_entity, CacheDuration Cache_Duration)
        {
            // Both the base freshness check and a non-null Content are required, so a fresh cached
            // item with no Content is not served from the cache.
            return base.ShouldUseCache(cached_entity, Cache_Duration) && cached_entity.Content != null;
        }
    }

    public class NewsDataService : DataService<News>, INewsDataService, IRequestable<News>, ICollectable<News>, IPaginatable<News>
    {
        public NewsDataService(IMvxJsonRestClient restClient, INewsRepositoryService repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            this.Cache_Duration = CacheDuration.ONE_HOUR;
        }

        #region IRequestble member
        public void Get(int id, Action<News> success, Action<Exception> error, bool IgnoreCache)
        {
            QueryItem_News_ByID query = new QueryItem_News_ByID(this, id);
            base.Get(query, 
                    success,
                    error, 
                    IgnoreCache, 
                    false);
        }

        public void Get(int id, Action<News> success, Action<Exception> error)
        {
            // IgnoreCache defaults to false.
            this.Get(id, success, error, false);
        }
        #endregion

        #region ICollectable member
        public void GetCollection(Action<List<News>> success, Action<Exception> error, bool IgnoreCache)
        {
            // Plain core query, so items come back without the link handling of
            // QueryItem_News_ByID.
            QueryCollection<News> query = new QueryCollection<News>(this);
            base.GetCollection(query, success, error, IgnoreCache, false);
        }
     
        public string CollectionPath()
        {
            return "news";
        }
        #endregion

        #region IPaginatable member
        public void GetCollection(int limit, int offset, Action<List<News>> success, Action<Exception> error, bool IgnoreCache, bool IgnoreRequest)
        {
            // The pagination query carries limit and offset; IgnoreRequest is passed straight to
            // the base fetch.
            QueryCollection<News> query = new QueryCollection_Paginable<News>(this, limit, offset);
            base.GetCollection(query, success, error, IgnoreCache, IgnoreRequest);
        }

        public void GetCollection(int limit, int offset, Action<List<News>> success, Action<Exception> error, bool IgnoreCache)
        {
            this.GetCollection(limit, offset, success, error, IgnoreCache, false);
        }

        public string CollectionPath(int limit, int offset)
        {
            // Example: limit 10 and offset 20 give "news?limit=10&offset=20".
            return String.Format("news?limit={0}&offset={1}", limit, offset);
        }
        #endregion

        #region IRequestable method
        public string ResourcePath(int id)
        {
            // Example: ID 5 gives "news/5".
            return String.Format("news/{0}", id);
        }
        #endregion
    }
}
