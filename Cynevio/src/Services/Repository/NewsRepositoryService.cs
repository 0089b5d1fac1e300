/*
 * Pages News rows newest first by Create_Date. Paginate overrides the PaginableRepositoryService
 * base, takes m_locker and delegates to Paginate_Unsafe. That method builds the sort key news =>
 * news.Create_Date as an expression tree and applies Skip and Take to the sorted table.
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
    /// RepositoryService for class: News
    /// </summary>
    public class NewsRepositoryService : PaginableRepositoryService<News>, INewsRepositoryService, IPaginableRepositoryService<News>
    {
        public NewsRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {

        }

        override public List<News> Paginate(int limit, int offset)
        {
            lock (m_locker) {
                return Paginate_Unsafe(limit, offset);
            }
        }
        
        List<News> Paginate_Unsafe(int limit, int offset)
        {
            var table = m_Connection.Table<News>();
            
            // The lambda is typed Func<News, long>, so Create_Date must be a long property.
            ParameterExpression item = Expression.Parameter(typeof(News), "news");
            
            // Skip comes before Take; for example, limit 10 with offset 20 returns the 21st
            // through 30th newest items, fewer if the table runs out.
            return table.OrderByDescending(
                Expression.Lambda<Func<News, long>>(
                    Expression.Property(
                        item,
                        typeof(News).GetMethod("get_Create_Date")
                    ),
                    item
                )
            ).Skip(offset).Take(limit).ToList();
        }
    }
}
