/*
 * Stores Team rows through the generic RepositoryService and exposes them as
 * ITeamRepositoryService, adding no queries of its own beyond the base.
 */
using System.Linq.Expressions;

using Cirrious.MvvmCross.Community.Plugins.Sqlite;

using CoreData.Domains;
using CoreData.Services;
using CoreData.Services.Repository;

using Cynevio.Domains;

using Cirrious.CrossCore;

namespace Cynevio.Services.Repository
{
    /// <summary>
    /// RepositoryService for class: Team
    /// </summary>
    public class TeamRepositoryService : RepositoryService<Team>, ITeamRepositoryService
    {
        public TeamRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }
    }
}
