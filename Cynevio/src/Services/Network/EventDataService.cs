/*
 * Loads the event list with a one-hour cache and attaches home and guest team objects to each
 * event. EventDataService hands QueryCollection_Event to the base collection fetch. The query's
 * Resolve_ChildDependencies starts an asynchronous team lookup and returns without waiting for it,
 * so the teams are set on the events later.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using Cirrious.CrossCore;
using CoreData.Services.Repository;
using System.Linq;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;

namespace Cynevio.Services.Network
{
    public class QueryCollection_Event : QueryCollection<Event>
    {
        public QueryCollection_Event(ICollectable CapabilityType)
            : base(CapabilityType)
        { }

        /// <summary>
        /// Fetches the team collection once, then matches each nonzero Home_ID and Guest_ID against
        /// it; an ID not found in the list is requested by itself. An ID of 0 leaves that side
        /// untouched, and a null or empty event list skips the team fetch entirely.
        /// </summary>
        private async System.Threading.Tasks.Task Resolve_ChildDependencies_Async(List<Event> data)
        {
            if (data == null || data.Count == 0)
                return;

            ITeamDataService teamDataService = Mvx.Resolve<ITeamDataService>();

            var team_list = await teamDataService.GetCollection();

            foreach (Event game in data)
            {
                if (game.Home_ID != 0)
                {
                    game.Home = team_list.Where(x => x.ID == game.Home_ID).FirstOrDefault();

                    if (game.Home == null)
                        game.Home = await teamDataService.Get(game.Home_ID);
                }

                if (game.Guest_ID != 0)
                {
                    game.Guest = team_list.Where(x => x.ID == game.Guest_ID).FirstOrDefault();

                    if (game.Guest == null)
                        game.Guest = await teamDataService.Get(game.Guest_ID);
                }
            }
        }
        /// <summary>
        /// Being async void, the method returns to the caller at its first await; any exception
        /// from the task is caught and dropped, so a failed lookup leaves Home or Guest as they
        /// were.
        /// </summary>
        private async void LoadDataAsyncBlock(System.Func<System.Threading.Tasks.Task> action)
        {
            try
            {
                await action();
            }
            catch(Exception)
            { }
        }

        public override void Resolve_ChildDependencies(List<Event> data)
        {
            this.LoadDataAsyncBlock(() => Resolve_ChildDependencies_Async(data));
        }
    }

    public class EventDataService : DataService<Event>, IEventDataService, ICollectable<Event>
    {
        public EventDataService(IMvxJsonRestClient restClient, IRepositoryService<Event> repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            this.Cache_Duration = CacheDuration.ONE_HOUR;
        }

        public void GetCollection(Action<List<Event>> success, Action<Exception> error, bool IgnoreCache)
        {
            QueryCollection_Event query = new QueryCollection_Event(this);
            base.GetCollection(query, 
                                success,
                                error,
                                IgnoreCache,
                                false);
        }

        #region ICollectable Member
        public string CollectionPath()
        {
            return "events";
        }
        #endregion
    }
}
