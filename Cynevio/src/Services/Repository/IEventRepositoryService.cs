/*
 * Extends the Event repository contract with a parameterless FindAll returning a List of events.
 */
using CoreData.Services.Repository;

using System.Collections.Generic;

using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
	public interface IEventRepositoryService 
		: IRepositoryService<Cynevio.Domains.Event>
    {
		List<Cynevio.Domains.Event> FindAll();
	}
}
