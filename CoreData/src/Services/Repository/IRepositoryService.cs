/*
 * Storage contract per entity type: lookup by id, single and bulk writes, clearing, a row count
 * and a cache lifetime.
 */
using System;
using System.Collections.Generic;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using CoreData.Domains.Contracts;

namespace CoreData.Services.Repository
{
    public interface IRepositoryService<T> where T : EntityBase
    {
        /// <summary>
        /// Read-only here, while IDataService exposes a settable Cache_Duration.
        /// </summary>
        CacheDuration Cache_LifeTime { get; }

        T Find(Int32 id);
        List<T> FindAll();

        void Insert(T entity);
        void InsertAll(List<T> entities);
        /// <summary>
        /// Clears the stored set and inserts the given list in one call.
        /// </summary>
        void Clear_And_InsertAll(List<T> entities);
        void UpdateOrInsert(T entity);

        void Update(T entity);
        void Delete(T entity);

        void Clear();

        Int32 Count { get; }
    }
}
