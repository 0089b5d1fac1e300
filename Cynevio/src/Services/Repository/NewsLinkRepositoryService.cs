/*
 * Stores the links attached to a news item, keyed by NewsId. FindAll takes m_locker and returns
 * the links whose NewsId matches, through the expression-tree filter x => x.NewsId == newsId.
 * InsertAll replaces a news item's whole link set. It deletes the current links and then upserts
 * the new ones inside one SQLite transaction.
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
    /// RepositoryService for class: NewsLink
    /// </summary>
    public class NewsLinkRepositoryService : RepositoryService<NewsLink>, INewsLinkRepositoryService
    {
        public NewsLinkRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }

        public List<NewsLink> FindAll(int newsId)
        {
            lock (m_locker) {
                return FindAll_Unsafe (newsId);
            }
        }
        
        /// <summary>
        /// Takes no lock itself, so it is called only where m_locker is already held.
        /// </summary>
        List<NewsLink> FindAll_Unsafe(int newsId)
        {
            var table = m_Connection.Table<NewsLink>();
            ParameterExpression item = Expression.Parameter(typeof(NewsLink), "x");
            
            return table.Where(
                Expression.Lambda<Func<NewsLink, bool>>(
                    Expression.Equal(
                        Expression.Property(
                            item,
                            typeof(NewsLink).GetMethod("get_NewsId")
                        ),
                        Expression.Constant(newsId)
                    ),
                    item
                )
             ).ToList();
        }

        public void InsertAll(List<NewsLink> entities, int ParentNewsID)
        {
            lock (m_locker) {
                // Inside the lock only the _Unsafe variants are used; with sqlite-net's
                // RunInTransaction an exception rolls back both the deletes and the inserts
                // together.
                m_Connection.RunInTransaction(() => {
                    // Delete old entries
                    var itemsForDelete = FindAll_Unsafe (ParentNewsID);
                    
                    foreach(var item in itemsForDelete){
                        Delete_Unsafe(item);
                    }
                    
                    // Insert new ones
                    foreach(var item in entities){
                        // Overwrites whatever NewsId the incoming link carried, so every new
                        // entity belongs to ParentNewsID.
                        item.NewsId = ParentNewsID;
                        UpdateOrInsert_Unsafe(item);
                    }
                });
            }
        }        
    }
}
