/*
 * Stores StaticContent rows and adds a lookup by content type. FindType turns the enum value into
 * its lowercase name, for example Handicap into "handicap". It then takes m_locker and runs
 * FindType_Unsafe, which builds the filter x => x.Type == "handicap" as an expression tree and
 * returns the first matching row, or null if none exists.
 */
using System;
using System.Linq.Expressions;
using System.Linq;

using Cirrious.MvvmCross.Community.Plugins.Sqlite;

using CoreData.Domains;
using CoreData.Services;
using CoreData.Services.Repository;

using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
    /// <summary>
    /// RepositoryService for class: StaticContent
    /// </summary>
    public class ContentRepositoryService : RepositoryService<StaticContent>, IContentRepositoryService
    {
        public ContentRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }

        public StaticContent FindType(StaticContent_Type type)
        {
            // Enum.GetName returns null for a value that is not defined in StaticContent_Type, and
            // ToLower then throws NullReferenceException.
            var stringType = Enum.GetName(typeof(StaticContent_Type), type).ToLower();

            // Serialises this query on m_Connection with every other member that takes the same
            // lock.
            lock (m_locker) {
                try {
                    return FindType_Unsafe (stringType);
                } catch (Exception e) {
                    throw e;
                }
            }
        }

        StaticContent FindType_Unsafe(string stringType)
        {
            var table = m_Connection.Table<StaticContent>();
            // Expression.Equal needs the Type getter to return string so that it matches the
            // string constant; otherwise building the tree throws.
            ParameterExpression item = Expression.Parameter(typeof(StaticContent), "x");
                                 
            return table.Where(
                Expression.Lambda<Func<StaticContent, bool>>(
                    Expression.Equal(
                        Expression.Property(
                            item,
                            typeof(StaticContent).GetMethod("get_Type")
                        ),
                        Expression.Constant(stringType)
                    ),
                    item
                )
            ).FirstOrDefault();
        }
    }
}
