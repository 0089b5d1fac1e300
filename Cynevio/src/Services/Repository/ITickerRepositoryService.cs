using CoreData.Services.Repository;

namespace Cynevio.Services.Repository
{
	/// <summary>
	/// Repository for tickers, read page by page.
	/// </summary>
	public interface ITickerRepositoryService
		: IPaginableRepositoryService<Cynevio.Domains.Ticker>
	{
	}
}
