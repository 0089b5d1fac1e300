/*
 * Fetches the BannerAdvert collection through the shared DataService base, which receives the REST
 * client, repository and request builder, and keeps cached results for one month. GetCollection
 * hands this service, as the ICollectable, to a QueryCollection and passes that query to the base
 * call along with the callbacks and the IgnoreCache flag.
 */
using System;
using System.Collections.Generic;

using Cirrious.MvvmCross.Plugins.Network.Rest;

using CoreData.Domains;
using CoreData.Domains.Contracts;

using CoreData.Services.Network;
using CoreData.Services.Network.Builder;
using CoreData.Services.Repository;
using CoreData.Services.Network.QueryData;

using Cynevio.Services.Network;
using Cynevio.Services.Repository;
using Cynevio.Domains;

using Cynevio;

namespace Cynevio.Services.Network
{
    /// <summary>
    /// DataService for class: BannerAdvert
    /// </summary>
    public class AdvertDataService : DataService<BannerAdvert>, IAdvertDataService, ICollectable<BannerAdvert>
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Cynevio.Services.Network.AdvertDataService"/> class.
        /// </summary>
        /// <param name="restClient">Rest client.</param>
        /// <param name="repository">Repository.</param>
        public AdvertDataService (IMvxJsonRestClient restClient, IRepositoryService<BannerAdvert> repository, IRequestBuilderService builder) : base (restClient, repository, builder)
        {
            // One month of caching is set here, after the base constructor has run.
            Cache_Duration = CacheDuration.ONE_MONTH;
        }
        
        /// <summary>
        /// Declared with new rather than override, so a caller holding the object as
        /// DataService&lt;BannerAdvert&gt; reaches the base GetCollection, not this overload.
        /// </summary>
        new public void GetCollection(Action<List<BannerAdvert>> success, Action<Exception> error, bool IgnoreCache = false)
        {
            GetCollection(new QueryCollection<BannerAdvert>(this), success, error, IgnoreCache);
        }
        
        /// <summary>
        /// Relative path of the banner collection, returned as a fixed string.
        /// </summary>
        public string CollectionPath()
        {
            return "ad/banner";
        }
    }
}
