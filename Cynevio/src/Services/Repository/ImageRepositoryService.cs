/*
 * Stores StaticImage rows and selects one either at random or by type. FindType sends
 * StaticImage_Type.Random to Random. It matches any other value by its lowercase enum name against
 * the Type column. Both paths take m_locker around their query. Both return the first row of their
 * query, or null when the table holds no match.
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
    /// RepositoryService for class: StaticImage
    /// </summary>
    public class ImageRepositoryService : RepositoryService<StaticImage>, IImageRepositoryService
    {
        public ImageRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }
        
        public StaticImage Random()
        {
            lock (m_locker) {
                try {
                    return Random_Unsafe ();
                } catch (Exception e) {
                    throw e;
                }
            }
        }

        /// <summary>
        /// Runs without locking; it is only called from Random, which holds m_locker.
        /// </summary>
        StaticImage Random_Unsafe()
        {
            var table = m_Connection.Table<StaticImage>();
            ParameterExpression item = Expression.Parameter(typeof(StaticImage), "x");
            
            // The sort key is a fresh Guid.NewGuid call that does not read the row, and the first
            // row after that ordering is returned, or null for an empty table.
            return table.OrderBy(
                Expression.Lambda<Func<StaticImage, Guid>>(
                    Expression.Call(
                        null,
                        typeof(Guid).GetMethod("NewGuid")
                    ),
                    item
                )
            ).FirstOrDefault();            
        }

        public StaticImage FindType(StaticImage_Type type)
        {
            // Checked before the name conversion, so the Type column is never searched for
            // "random"; Random takes the lock itself, so this return happens before the lock
            // below.
            if (type == StaticImage_Type.Random) {
                return Random ();
            }

            // As in ContentRepositoryService, an undefined enum value makes GetName return null
            // and ToLower throw.
            var stringType = Enum.GetName(typeof(StaticImage_Type), type).ToLower();
            
            lock (m_locker) {
                try {
                    return FindType_Unsafe (stringType);
                } catch (Exception e) {
                    throw e;
                }
            }
        }
        
        StaticImage FindType_Unsafe(string stringType)
        {
            var table = m_Connection.Table<StaticImage>();
            ParameterExpression item = Expression.Parameter(typeof(StaticImage), "x");
            
            // Needs the Type getter to return string to match the string constant; only the first
            // matching row is returned.
            return table.Where(
                Expression.Lambda<Func<StaticImage, bool>>(
                    Expression.Equal(
                        Expression.Property(
                            item,
                            typeof(StaticImage).GetMethod("get_Type")
                        ),
                        Expression.Constant(stringType)
                    ),
                    item
                )
            ).FirstOrDefault();
        }
    }
}
