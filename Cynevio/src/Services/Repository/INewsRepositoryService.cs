using CoreData.Services.Repository;

namespace Cynevio.Services.Repository
{
	/// <summary>
	/// Repository for news, read newest first page by page.
	/// </summary>
	public interface INewsRepositoryService
		: IPaginableRepositoryService<Cynevio.Domains.News>
	{
	}
}
