/*
 * Persistable link entity that pairs a display label with its target from JSON.
 */
using Newtonsoft.Json;
using CoreData.Domains.Contracts;

namespace Cynevio.Domains
{
	public class Link : EntityBase
	{
		[JsonProperty("label")]
		public string Label { get; set; }

		[JsonProperty("link")]
		public string Link_Ref{ get; set; }
	}
}
