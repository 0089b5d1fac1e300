/*
 * Stores Feed rows grouped by the ticker they belong to. InsertAll stamps every entity with the
 * given tickerId and then hands the list to the base InsertAll. FindAll takes m_locker and returns
 * every row whose TickerId equals the argument, using the filter x => x.TickerId == tickerId built
 * as an expression tree.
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
    /// RepositoryService for class: Feed
    /// </summary>
    public class FeedRepositoryService : RepositoryService<Feed>, IFeedRepositoryService
    {
        public FeedRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {

        }

        public List<Feed> FindAll(int tickerId)
        {
            lock (m_locker) {
                try {
                    return FindAll_Unsafe (tickerId);
                } catch(Exception e) {
                    throw e;
                }
            }
        }

        List<Feed> FindAll_Unsafe(int tickerId)
        {
            var table = m_Connection.Table<Feed>();
            // Expression.Constant(tickerId) is an int, so TickerId must be an int property for
            // Expression.Equal to accept the pair.
            ParameterExpression item = Expression.Parameter(typeof(Feed), "x");
            
            return table.Where(
                Expression.Lambda<Func<Feed, bool>>(
                    Expression.Equal(
                        Expression.Property(
                            item,
                            typeof(Feed).GetMethod("get_TickerId")
                        ),
                        Expression.Constant(tickerId)
                    ),
                    item
                )
            ).ToList();
        }
        
        /// <summary>
        /// Mutates the caller's objects in place, overwriting any TickerId they already carried;
        /// for example, passing 7 makes all of them belong to ticker 7.
        /// </summary>
        public void InsertAll(int tickerId, List<Feed> entities)
        {
            foreach (var item in entities) {
                item.TickerId = tickerId;
            }
        
            // No rows are removed before this insert, so rows already stored for the ticker stay
            // alongside the new ones as far as this method is concerned.
            base.InsertAll (entities);
        }
    }
}
