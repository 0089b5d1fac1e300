/*
 * Extends the Feed repository with list retrieval and bulk insertion, both scoped by a ticker id.
 */
using CoreData.Services.Repository;

using System.Collections.Generic;

using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
	public interface IFeedRepositoryService
		: IRepositoryService<Cynevio.Domains.Feed>
	{
		List<Cynevio.Domains.Feed> FindAll(int tickerId);

		void InsertAll(int tickerId, List<Cynevio.Domains.Feed> entities);
	}
}
