/*
 * Groups a request switch, a backing repository and a settable cache lifetime for one entity type.
 */
using CoreData.Domains.Contracts;
using CoreData.Services.Repository;
using System;

namespace CoreData.Services.Network
{
    public interface IDataService<T> where T : EntityBase
    {
        Boolean CanRequest { get; set; }

        IRepositoryService<T> Repository { get; }

        CacheDuration Cache_Duration { get; set; }
    }
}
