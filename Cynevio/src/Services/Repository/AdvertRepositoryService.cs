/*
 * Stores BannerAdvert rows through the generic RepositoryService and exposes them as
 * IBannerAdRepositoryService, adding no queries of its own; the SQLite connection factory and
 * storage service go straight to the base constructor.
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
    /// RepositoryService for class: BannerAdvert
    /// </summary>
    public class AdvertRepositoryService : RepositoryService<BannerAdvert>, IBannerAdRepositoryService
    {
        public AdvertRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }
    }
}
