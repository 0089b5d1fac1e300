using CoreData.Domains.Contracts;

namespace Cynevio.Services.Network
{
    /// <summary>
    /// A static resource (content page, image) that may be requested and cached.
    /// </summary>
    public interface IStatic : INetworkable, ICacheable, ICapabilityType
    {
    }
}
