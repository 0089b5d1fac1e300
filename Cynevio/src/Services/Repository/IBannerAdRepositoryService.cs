using CoreData.Services.Repository;

namespace Cynevio.Services.Repository
{
	/// <summary>
	/// Repository for banner adverts.
	/// </summary>
	public interface IBannerAdRepositoryService
		: IRepositoryService<Cynevio.Domains.BannerAdvert>
	{
	}
}
