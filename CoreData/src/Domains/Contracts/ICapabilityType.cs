namespace CoreData.Domains.Contracts
{
    /// <summary>
    /// Marker of what a data service can do; queries hold the service under this type.
    /// </summary>
    public interface ICapabilityType
    {
    }

    /// <summary>
    /// The service may ask the web service.
    /// </summary>
    public interface INetworkable : ICapabilityType
    {
    }

    /// <summary>
    /// Stored rows younger than the service's Cache_Duration may answer a call.
    /// </summary>
    public interface ICacheable : ICapabilityType
    {
    }
}
