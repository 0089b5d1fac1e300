/*
 * Extends the StaticContent repository with a lookup returning one item for a StaticContent_Type.
 */
using CoreData.Services.Repository;


using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
	public interface IContentRepositoryService 
		: IRepositoryService<Cynevio.Domains.StaticContent>
	{
		StaticContent FindType(Cynevio.Domains.StaticContent_Type type);
	}
}
