using System.Collections.Generic;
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
        public TickerRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }

        override public List<Ticker> Paginate(int limit, int offset)
        {
            lock (m_locker) {
                return Paginate_Unsafe(limit, offset);
            }
        }

        /// <summary>
        /// Newest first by Scheduled_At, as the web service pages them, so offset 0 is the latest
        /// ticker.
        /// </summary>
        List<Ticker> Paginate_Unsafe(int limit, int offset)
        {
            return m_Connection.Table<Ticker>().OrderByDescending(ticker => ticker.Scheduled_At).Skip(offset).Take(limit).ToList();
        }
    }
}
