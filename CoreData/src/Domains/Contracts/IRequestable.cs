/*
 * Declares the capability for a single resource addressed by integer id: a path builder plus a
 * callback-based typed fetch.
 */
using System;

namespace CoreData.Domains.Contracts
{
    public interface IRequestable : INetworkable, ICapabilityType
    {
        String ResourcePath(int id);
    }

    public interface IRequestable<T> : IRequestable, INetworkable, ICapabilityType
    {
        /// <summary>
        /// The id is the same one passed to ResourcePath.
        /// </summary>
        void Get(Int32 id, Action<T> success, Action<Exception> error, bool IgnoreCache);
    }
}
