/*
 * Loads the table rows, then loads the teams and joins the two, giving each row its team, its
 * position and its text and background colors. GetCollection chains the two fetches. The team list
 * is requested inside the table fetch's success callback with the same IgnoreCache flag.
 * MapCollections runs before the caller's success callback, and a failure in either fetch goes to
 * the same error callback.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using System.Collections.Generic;
using System.Linq;
using CoreData.Services.Network;
using CoreData.Domains.Contracts;
using Cynevio.Domains;
using CoreData.Services.Repository;
using CoreData.Services.Network.Builder;
using CoreData.Services.Network.QueryData;
using Cirrious.CrossCore;
using Cirrious.CrossCore.UI;

namespace Cynevio.Services.Network
{
    public class TableDataService : DataService<Table>, ITableDataService, ICollectable<Table>
    {
        public TableDataService(IMvxJsonRestClient restClient, IRepositoryService<Table> repository, IRequestBuilderService builder)
            : base(restClient, repository, builder)
        {
            this.Cache_Duration = CacheDuration.ONE_DAY;
        }

        /// <summary>
        /// Sets each row's position from its index in the server order, starting at 1, and links it
        /// to the team of its TeamID.
        /// </summary>
        private static List<Table> MapCollections(List<Table> tableResult, List<Team> teamResult)
        {
            // ToList makes a new list holding the same row objects, so the rows passed in are
            // changed as well.
            List<Table> result = tableResult.ToList<Table>();
            // The counter advances for every row, matched or not, so an unmatched row keeps its
            // place but gets no Position or colors; if the second row has no team, the third still
            // gets position 3.
            Int32 position = 1;
            foreach (Table table in result)
            {
                foreach (Team team in teamResult)
                {
                    //set data to table
                    if (team.ID == table.TeamID)
                    {
                        table.Team = team;
                        table.Position = position;

                        // A Favorite value of exactly 1 selects the colored text MvxColor(238, 28,
                        // 37); any other value gets black.
                        if (table.Favorite == 1)
                            table.TextColor = new MvxColor(238, 28, 37);
                        else
                            table.TextColor = new MvxColor(0, 0, 0);

                        // Background depends only on position: 1 and 2 share one color, 3 has its
                        // own, 18 to 20 share a third, and every other position, such as 4 or 21,
                        // is white.
                        switch (position)
                        {
                            case 1:
                            case 2:
                                table.BackgroundColor = new MvxColor(208, 219, 194);
                                break;
                            case 3:
                                table.BackgroundColor = new MvxColor(255, 250, 194);
                                break;
                            case 18:
                            case 19:
                            case 20:
                                table.BackgroundColor = new MvxColor(242, 162, 163);
                                break;
                            default:
                                table.BackgroundColor = new MvxColor(255, 255, 255);
                                break;
                        }
                        // Stops at the first team with a matching ID, so a later duplicate ID is
                        // ignored.
                        break;
                    }
                }
                position++;
            }

            return result;
        }
        #region ICollectable member
        public void GetCollection(Action<List<Table>> success, Action<Exception> error, bool IgnoreCache)
        {
            // Resolved once here and captured by the callbacks below.
            ITeamDataService TeamDataService = Mvx.Resolve<ITeamDataService>();
            base.GetCollection(new QueryCollection<Table>(this),
                               delegate(List<Table> tableResult)
                               {
                                   // Runs only after the table fetch succeeds; the team fetch uses
                                   // the same IgnoreCache flag and error callback.
                                   TeamDataService.GetCollection(delegate(List<Team> teamResult)
                                                                 {
                                                                     List<Table> mapResult = TableDataService.MapCollections(tableResult, teamResult);
                                                                     success(mapResult);
                                                                 },
                                                                 error,
                                                                 IgnoreCache);
                               },
                               error,
                               IgnoreCache, false);
        }

        public string CollectionPath()
        {
            return "table";
        }
        #endregion
    }
}
