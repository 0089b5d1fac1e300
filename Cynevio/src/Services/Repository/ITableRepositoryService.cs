/*
 * Extends the Table repository with an id lookup named Find_WithChild and a parameterless FindAll
 * list.
 */
using CoreData.Services.Repository;

using System.Collections.Generic;

using Cynevio.Domains;

namespace Cynevio.Services.Repository
{
	public interface ITableRepositoryService 
		: IRepositoryService<Cynevio.Domains.Table>
	{
		Cynevio.Domains.Table Find_WithChild(int id);
		List<Cynevio.Domains.Table> FindAll();
	}
}
