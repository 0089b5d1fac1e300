/*
 * Query for one page of a list: reads the page from a paginating repository, requests the
 * capability's limit/offset path, and upserts the results so other stored pages remain.
 */
using System;
using System.Collections.Generic;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;
using CoreData.Services.Network.Builder;
using CoreData.Services.Repository;

namespace CoreData.Services.Network.QueryData
{
	public class QueryCollection_Paginable<T> : QueryCollection<T> 
		where T : EntityBase, new()
	{
		//###### Members

		public int Limit { get; set; }
		public int Offset { get; set; }


		//###### Impl
		public QueryCollection_Paginable(
			IPaginatable CapabilityType, 
			int limit, int offset) : base (CapabilityType)
		{
			Limit = limit;
			Offset = offset;
		}


		public override List<T> Find(
			IRepositoryService<T> Repository
		){
			// Throws unless the repository also implements the paginating interface.
			if (!(Repository is IPaginableRepositoryService<T>))
				throw new Exception("Paginable RepositoryService needed");
			return ((IPaginableRepositoryService<T>)Repository).Paginate(Limit, Offset);
		}	

		public override MvxRestRequest
		BuildRestRequest(IRequestBuilderService RequestBuilder)
		{
			return RequestBuilder.Collection(Limit, Offset,  
				m_CapabilityType as IPaginatable);
		}

		public override void SaveData_InRepository(
			IRepositoryService<T> Repository, List<T> data){
			//update or insert
			foreach(var entity in data){
				Repository.UpdateOrInsert (entity);
			}
		}

		//limit & expire duration
		public override bool ShouldUseCache(
			List<T> cached_entities, 
			CacheDuration Cache_Duration)
		{
			// A page is served from cache only when it is full and fresh; e.g. with Limit 20 and
			// 15 stored rows, it requests again even if all 15 are recent.
			return (cached_entities.Count >= Limit) && 
				base.ShouldUseCache (cached_entities, Cache_Duration);
		}

	}
}
