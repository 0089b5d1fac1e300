/*
 * Returns the list of links through the generic collection query, with CollectionPath supplying
 * the path the query is built from and a one-month cache lifetime set at construction.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using CoreData.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class LinkDataService : DataService<Link>, ILinkDataService, ICollectable<Link>
    {
        public LinkDataService(IMvxJsonRestClient restClient, IRepositoryService<Link> repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            // Links change rarely, so they are cached for a month.
            this.Cache_Duration = CacheDuration.ONE_MONTH;
        }

        public void GetCollection(Action<List<Link>> success, Action<Exception> error, bool IgnoreCache)
        {
            // Uses the plain collection query, whose endpoint is CollectionPath, "links".
            base.GetCollection(new QueryCollection<Link>(this), success, error, IgnoreCache, false);
        }

        #region ICollectable member
        /// <summary>
        /// This path has no query parameters, unlike the paginated paths of the news and ticker
        /// services, so every call fetches the whole list.
        /// </summary>
        public string CollectionPath()
        {
            return "links";
        }
        #endregion
    }
}
