using CoreData.Services.Repository;

namespace Cynevio.Services.Repository
{
	/// <summary>
	/// Repository for teams.
	/// </summary>
	public interface ITeamRepositoryService
		: IRepositoryService<Cynevio.Domains.Team>
	{
	}
}
