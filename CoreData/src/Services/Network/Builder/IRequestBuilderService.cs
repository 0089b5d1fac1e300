/*
 * Turns capability contracts into MvxRestRequest objects, one for a resource id, a whole
 * collection, or a limit/offset page.
 */
using CoreData.Domains.Contracts;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore;
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;

namespace CoreData.Services.Network.Builder
{
    public interface IRequestBuilderService
    {
        MvxRestRequest Get(Int32 id, IRequestable Capability);
        MvxRestRequest Collection(ICollectable Capability);
        MvxRestRequest Collection(Int32 limit, Int32 offset, IPaginatable Capability);

        /// <summary>
        /// Builds a request from a raw parameter string instead of a capability.
        /// </summary>
        MvxRestRequest CreateRequest(string URL_Params);
    }
}
