/*
 * Loads teams by ID or as a full list, with a one-month cache, in both callback and awaitable
 * forms. All four methods use the core item and collection queries unchanged; ResourcePath and
 * CollectionPath give the paths for single and list requests.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using System.Threading.Tasks;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using CoreData.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class TeamDataService : DataService<Team>, ITeamDataService, IRequestable<Team>, ICollectable<Team>
    {
        public TeamDataService(IMvxJsonRestClient restClient, IRepositoryService<Team> repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            this.Cache_Duration = CacheDuration.ONE_MONTH;
        }

        #region IRequestable member
        public void Get(int id, Action<Team> success, Action<Exception> error, bool IgnoreCache)
        {
            // Uses the core item query without child resolution; the trailing false is the
            // IgnoreRequest flag, as in the other services.
            base.Get(new QueryItem_ByID<Team>(this, id), success, error, IgnoreCache, false);
        }

        public Task<Team> Get(int id)
        {
            // Awaitable form with both trailing flags false; QueryCollection_Event awaits it for
            // teams missing from the list.
            return base.Get(new QueryItem_ByID<Team>(this, id), false, false);
        }

        public string ResourcePath(int id)
        {
            // Example: ID 12 gives "teams/12".
            return String.Format("teams/{0}", id);
        }
        #endregion

        #region ICollectable member
        public void GetCollection(Action<List<Team>> success, Action<Exception> error, bool IgnoreCache)
        {
            base.GetCollection(new QueryCollection<Team>(this), success, error, IgnoreCache, false);
        }

        public Task<List<Team>> GetCollection()
        {
            return base.GetCollection(new QueryCollection<Team>(this), false, false);
        }

        public string CollectionPath()
        {
            // The fixed width query parameter is sent with every team list request.
            return "teams?width=120";
        }
        #endregion
    }
}
