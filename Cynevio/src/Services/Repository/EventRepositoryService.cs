/*
 * Stores Event rows and adds FindAll, which takes m_locker and returns every event sorted by
 * Scheduled_At. The sort key is built by hand as the expression game => game.Scheduled_At before
 * being handed to the SQLite table query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// RepositoryService for class: Event
    /// </summary>
    public class EventRepositoryService : RepositoryService<Event>, IEventRepositoryService
    {
        public EventRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }

        public List<Event> FindAll()
        {
            lock (m_locker) {
                try {
                    return FindAll_Unsafe ();
                } catch(Exception e) {
                    throw e;
                }
            }
        }

        protected List<Event> FindAll_Unsafe()
        {
            var table = m_Connection.Table<Event>();
            // The lambda is typed Func<Event, long>, so Scheduled_At must be a long property or
            // Expression.Lambda throws.
            ParameterExpression item = Expression.Parameter(typeof(Event), "game");
            
            // Ascending order puts the earliest scheduled event first; an empty table yields an
            // empty list, not null.
            return table.OrderBy(
                Expression.Lambda<Func<Event, long>>(
                    Expression.Property(
                        item,
                        typeof(Event).GetMethod("get_Scheduled_At")
                ),
                    item
                )
            ).ToList();
        }
    }
}
