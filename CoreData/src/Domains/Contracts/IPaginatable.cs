/*
 * Adds limit and offset paging to the collection capability, both for building the path and for
 * fetching one typed page.
 */
using System;
using System.Collections.Generic;

namespace CoreData.Domains.Contracts
{
    public interface IPaginatable : ICollectable, INetworkable, ICapabilityType
    {
        /// <summary>
        /// Overloads the inherited parameterless CollectionPath with paging arguments.
        /// </summary>
        String CollectionPath(int limit, int offset);
    }

    public interface IPaginatable<T> : IPaginatable, ICollectable, INetworkable, ICapabilityType
    {
        /// <summary>
        /// Takes IgnoreRequest as well as IgnoreCache; results come back only through the
        /// callbacks.
        /// </summary>
        void GetCollection(int limit, int offset, Action<List<T>> success, Action<Exception> error, bool IgnoreCache, bool IgnoreRequest);
    }
}
