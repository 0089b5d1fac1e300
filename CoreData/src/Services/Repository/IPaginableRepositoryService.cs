/*
 * Adds limit/offset paging to the repository contract and returns each page as a list.
 */
using System;
using System.Collections.Generic;

using CoreData.Domains.Contracts;

namespace CoreData.Services.Repository
{
    public interface IPaginableRepositoryService<T>
        : IRepositoryService<T> where T : EntityBase
    {
        List<T> Paginate(Int32 limit, Int32 offset);
    }
}
