using CoreData.Services.Repository;

namespace Cynevio.Services.Repository
{
	/// <summary>
	/// Repository for the links of the menu.
	/// </summary>
	public interface ILinkRepositoryService
		: IRepositoryService<Cynevio.Domains.Link>
	{
	}
}
