/*
 * Persistable link of a news article, tied to it through NewsId.
 */
using Newtonsoft.Json;
using CoreData.Domains.Contracts;

namespace Cynevio.Domains
{
	public class NewsLink : EntityBase
	{	
		[JsonProperty("link")]
		public string Link_Ref{ get; set; }

		public int NewsId { get; set; }
	}
}
