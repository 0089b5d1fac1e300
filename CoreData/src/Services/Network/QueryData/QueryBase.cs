/*
 * Common base for queries: holds the capability used to build requests, plus a UseRepository flag,
 * on by default, that lets DataService bypass the repository cache.
 */
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;
using CoreData.Services.Network.Builder;
using CoreData.Services;


namespace CoreData.Services.Network.QueryData
{
	public abstract class QueryBase 
	{
		//###### Members
		protected ICapabilityType m_CapabilityType;
		public bool UseRepository { get; set; }


		public QueryBase(ICapabilityType CapabilityType)
		{
			UseRepository = true;
			m_CapabilityType = CapabilityType;
		}

		public abstract MvxRestRequest 
		BuildRestRequest(IRequestBuilderService RequestBuilder);

	}
}
