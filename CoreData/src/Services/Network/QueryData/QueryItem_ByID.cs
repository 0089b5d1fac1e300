/*
 * Query for one entity by ID: looks it up in the repository, requests the capability's resource
 * path for that ID, and upserts the response.
 */
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;
using CoreData.Services.Network.Builder;
using CoreData.Services.Repository;

namespace CoreData.Services.Network.QueryData
{
	public class QueryItem_ByID<T> : QueryItem<T> 
		where T : EntityBase, new()
	{

		//###### Members

		public int ID {get; set;}


		//###### Impl
		public QueryItem_ByID(IRequestable CapabilityType, int NeededID) : base (CapabilityType)
		{
			ID = NeededID;
		}


		//###### Impl

		public override T Find(
			IRepositoryService<T> Repository
		){
			return Repository.Find(ID);
		}	

		public override MvxRestRequest
		BuildRestRequest(IRequestBuilderService RequestBuilder)
		{
			return RequestBuilder.Get(ID, 
				m_CapabilityType as IRequestable);
		}

		public override void SaveData_InRepository
		(IRepositoryService<T> Repository, T data){
			// The upsert keeps other rows intact; the entity's ID decides whether the row is
			// inserted or updated.
			Repository.UpdateOrInsert (data);
		}

	}
}
