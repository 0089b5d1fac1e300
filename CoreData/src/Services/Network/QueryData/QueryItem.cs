/*
 * Base for single-entity queries: subclasses define the lookup and the save, while the default
 * cache test and the dependency hook live here.
 */
using System;
using Cirrious.MvvmCross.Plugins.Network.Rest;
using CoreData.Domains.Contracts;
using CoreData.Services.Network.Builder;
using CoreData.Services.Repository;

namespace CoreData.Services.Network.QueryData
{
	public abstract class QueryItem<T> : QueryBase
		where T : EntityBase, new()
	{
		public QueryItem(ICapabilityType CapabilityType) : base(CapabilityType)
		{
		}

		public abstract T Find(
			IRepositoryService<T> Repository
		);

		public virtual void Resolve_ChildDependencies(T data)
		{

		}

		public virtual bool ShouldUseCache(
			T cached_entity, 
			CacheDuration Cache_Duration)
		{
			// A null entity, or a capability that isn't ICacheable, means no cache; otherwise the
			// entity is fresh if it was stamped within the duration in seconds.
			if (m_CapabilityType is ICacheable && cached_entity != null) {
				return cached_entity.Timestamp 
				> DateTime.Now.Subtract (TimeSpan.FromSeconds ((int)Cache_Duration)); 
			}
			return false;
		}

		public abstract void SaveData_InRepository
		(IRepositoryService<T> Repository, T data);
	}
}
