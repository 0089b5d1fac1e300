/*
 * Query for a whole entity list: reads all repository rows, requests the capability's collection
 * path and replaces the table with the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;
using CoreData.Services.Network.Builder;
using CoreData.Services.Repository;

namespace CoreData.Services.Network.QueryData
{
	public class QueryCollection<T> : QueryBase 
		where T : EntityBase, new()
	{

		//###### Impl
		public QueryCollection(ICollectable CapabilityType) : base (CapabilityType)
		{
		}


		//###### Members

		public virtual List<T> Find(
			IRepositoryService<T> Repository
		){
			return Repository.FindAll();
		}

		public override MvxRestRequest
		BuildRestRequest(IRequestBuilderService RequestBuilder)
		{
			return RequestBuilder.Collection(
				m_CapabilityType as ICollectable);
		}

		public virtual void SaveData_InRepository(
			IRepositoryService<T> Repository, List<T> data){
			Repository.Clear_And_InsertAll(data);
		}

		public virtual void Resolve_ChildDependencies(List<T> data){

		}

		public virtual bool ShouldUseCache(
			List<T> cached_entities, 
			CacheDuration Cache_Duration)
		{
			// An empty list never counts as cached. Otherwise every entity must be younger than
			// the duration in seconds and the capability must be ICacheable, or the result is
			// false. E.g. with a duration of 3600, one entity stamped two hours ago forces a
			// request.
			if (cached_entities.Count () == 0)
				return false;

			//validate cache lifetime
			foreach (var entity in cached_entities) {
				if (m_CapabilityType is ICacheable) {
					if (entity.Timestamp > DateTime.Now.Subtract (TimeSpan.FromSeconds ((int)Cache_Duration)))
						continue;
				}
				return false;
			}
			return true;
		}
	}
}
