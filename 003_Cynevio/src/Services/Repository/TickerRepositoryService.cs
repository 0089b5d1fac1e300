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
    /// RepositoryService for class: Ticker
    /// </summary>
    public class TickerRepositoryService : PaginableRepositoryService<Ticker>, ITickerRepositoryService
    {
        /// <summary>
        /// Inherits paging from PaginableRepositoryService with no override of its own.
        /// </summary>
        public TickerRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }
    }
}
