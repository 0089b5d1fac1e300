/*
 * Stores Link rows through the generic RepositoryService and exposes them as
 * ILinkRepositoryService, adding no queries of its own; the constructor only forwards its
 * dependencies to the base.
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
    /// RepositoryService for class: Link
    /// </summary>
    public class LinkRepositoryService : RepositoryService<Link>, ILinkRepositoryService
    {
        public LinkRepositoryService (ISQLiteConnectionFactory factory, IStorageService storage) : base(factory, storage)
        {
        }
    }
}
