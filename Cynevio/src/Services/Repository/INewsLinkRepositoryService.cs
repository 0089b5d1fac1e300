/*
 * Extends the NewsLink repository with retrieval and bulk insert by news id; InsertAll takes the
 * id last.
 */
using CoreData.Services.Repository;

using System.Collections.Generic;

using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
	public interface INewsLinkRepositoryService 
		: IRepositoryService<Cynevio.Domains.NewsLink>
	{
		List<Cynevio.Domains.NewsLink> FindAll(int newsId);

		void InsertAll(List<Cynevio.Domains.NewsLink> entities, int ParentNewsID);
	}
}
