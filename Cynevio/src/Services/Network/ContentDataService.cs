/*
 * Loads a single StaticContent record chosen by content type, with cached results kept for one
 * month. ContentDataService.Get wraps the requested type in a QueryItem_ByContentType_Data and
 * passes it to the base Get together with the callbacks and the IgnoreCache flag. The query item
 * supplies three steps. Find reads the local repository through FindType. BuildRestRequest maps
 * the type to a fixed endpoint path. SaveData_InRepository upserts whatever the server returns.
 */
using System;

using Cirrious.MvvmCross.Plugins.Network.Rest;

using CoreData.Domains;
using CoreData.Domains.Contracts;
using CoreData.Services.Network;
using CoreData.Services.Network.Builder;
using CoreData.Services.Repository;
using CoreData.Services.Network.QueryData;

using Cynevio.Domains;
using Cynevio.Services.Network;
using Cynevio.Services.Repository;

namespace Cynevio.Services.Network
{
    /// <summary>
    /// Query item for class: StaticContent, selected by content type
    /// </summary>
    public class QueryItem_ByContentType_Data : QueryItem<StaticContent>
    {
        public QueryItem_ByContentType_Data(ICapabilityType CapabilityType) : base(CapabilityType)
        {

        }

        /// <summary>
        /// Set through an object initializer after construction, so it is the enum default until
        /// Get assigns it.
        /// </summary>
        public StaticContent_Type StaticContentType { get; set; }

        override public StaticContent Find(IRepositoryService<StaticContent> Repository)
        {
            // The cast requires the repository to implement IContentRepositoryService and throws
            // InvalidCastException otherwise; FindType yields null when no row of that type is
            // stored.
            return ((IContentRepositoryService) Repository).FindType (StaticContentType);
        }

        override public MvxRestRequest BuildRestRequest(IRequestBuilderService RequestBuilder)
        {
            // Only Handicap and History have endpoints, so requesting any other StaticContent_Type
            // fails while the request is being built.
            switch (StaticContentType) {
                case StaticContent_Type.Handicap:
                    return RequestBuilder.CreateRequest ("static/content/handicap");
                case StaticContent_Type.History:
                    return RequestBuilder.CreateRequest ("static/content/history");
                default:
                    throw new NotImplementedException ("specified type is not implemented");
            }
        }

        override public void SaveData_InRepository (IRepositoryService<StaticContent> Repository, StaticContent data)
        {
            // Uses UpdateOrInsert rather than a plain insert, so fetching the same content again
            // goes through the update-or-insert path instead of always adding a row.
            Repository.UpdateOrInsert (data);
        }
    }

    /// <summary>
    /// DataService for class: StaticContent
    /// </summary>
    public class ContentDataService : DataService<StaticContent>, IContentDataService, IStatic
    {
        public ContentDataService (IMvxJsonRestClient restClient, IRepositoryService<StaticContent> repository, IRequestBuilderService builder) : base (restClient, repository, builder)
        {
            Cache_Duration = CacheDuration.ONE_MONTH;
        }
        
        /// <summary>
        /// The initializer sets the type before the base Get receives the query, so Find and
        /// BuildRestRequest see the requested value.
        /// </summary>
        public void Get(StaticContent_Type StaticContentType, Action<StaticContent> success, Action<Exception> error, bool IgnoreCache = false)
        {
            base.Get (
                new QueryItem_ByContentType_Data(this) {
                    StaticContentType = StaticContentType
                },
                success, 
                error,
                IgnoreCache
            );
        }
    }
}
