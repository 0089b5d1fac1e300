/*
 * Declares the capability to fetch a whole collection: the untyped form supplies its path, and the
 * typed form delivers the list.
 */
using System;
using System.Collections.Generic;

namespace CoreData.Domains.Contracts
{
    public interface ICollectable : INetworkable, ICapabilityType
    {
        String CollectionPath();
    }

    public interface ICollectable<T> : ICollectable, INetworkable, ICapabilityType
    {
        /// <summary>
        /// Results and failures arrive through the two callbacks, not a return value.
        /// </summary>
        void GetCollection(Action<List<T>> success, Action<Exception> error, bool IgnoreCache);
    }
}
